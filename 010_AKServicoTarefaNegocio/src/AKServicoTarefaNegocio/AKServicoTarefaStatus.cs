/*
 * A serializable status record with an id, name and description. Each of their setters marks
 * RegistroAlterado true, and only a direct assignment to RegistroAlterado sets the flag back.
 */
using System;
using AKServicoTarefaDados;

namespace AKServicoTarefaNegocio
{
    [Serializable]
    public class AKServicoTarefaStatus : IAKServicoTarefaStatus
    {
        private Int32 _IdAKServicoTarefaStatus;
        private String _Nome = String.Empty;
        private String _Descricao = String.Empty;
        private Boolean _registroAlterado;

        #region Propriedades
        public virtual Int32 IdAKServicoTarefaStatus
        {
            get { return _IdAKServicoTarefaStatus; }
            set { _IdAKServicoTarefaStatus = value; _registroAlterado = true; }
        }
        public virtual String Nome
        {
            get { return _Nome; }
            set { _Nome = value; _registroAlterado = true; }
        }
        public virtual String Descricao
        {
            get { return _Descricao; }
            set { _Descricao = value; _registroAlterado = true; }
        }
        public virtual Boolean RegistroAlterado
        {
            get { return _registroAlterado; }
            set { _registroAlterado = value; }
        }
        #endregion

        #region Construtores
        public AKServicoTarefaStatus() { }
        /// <summary>
        /// Passes this new instance and pCodigo to ObterPorCodigo on a fresh
        /// AKServicoTarefaStatusDados. The constructor sets no property itself, so what the object
        /// holds afterwards depends on that call.
        /// </summary>
        public AKServicoTarefaStatus(Int32 pCodigo)
        {
            AKServicoTarefaDados.AKServicoTarefaStatusDados akServicoTarefaStatusDados = new AKServicoTarefaDados.AKServicoTarefaStatusDados();
            bool encontrado = akServicoTarefaStatusDados.ObterPorCodigo(this, pCodigo);
        }
        #endregion Construtores
    }
}
