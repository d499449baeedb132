/*
 * A serializable task action record whose public setters, except RegistroAlterado, raise a changed
 * flag. It can be built empty or from a code, in which case the data layer's
 * AKServicoTarefaAcaoDados loads it.
 */
using System;
using AKServicoTarefaDados;

namespace AKServicoTarefaNegocio
{
    [Serializable]
    public class AKServicoTarefaAcao : IAKServicoTarefaAcao
    {
        private Int32 _IdAKServicoTarefaAcao;
        private Int32 _IdAKServicoTarefaSistema;
        private String _Nome = String.Empty;
        private String _Descricao = String.Empty;
        private Int32 _MinutosProximaTentativa;
        private Int32 _EnviarEmailAposTentativas;
        /// <summary>
        /// Every setter of the other properties sets this to true, even when the new value equals
        /// the old one; none of them clears it.
        /// </summary>
        private Boolean _registroAlterado;

        #region Propriedades
        public virtual Int32 IdAKServicoTarefaAcao
        {
            get { return _IdAKServicoTarefaAcao; }
            set { _IdAKServicoTarefaAcao = value; _registroAlterado = true; }
        }
        public virtual Int32 IdAKServicoTarefaSistema
        {
            get { return _IdAKServicoTarefaSistema; }
            set { _IdAKServicoTarefaSistema = value; _registroAlterado = true; }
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
        public virtual Int32 MinutosProximaTentativa
        {
            get { return _MinutosProximaTentativa; }
            set { _MinutosProximaTentativa = value; _registroAlterado = true; }
        }
        public virtual Int32 EnviarEmailAposTentativas
        {
            get { return _EnviarEmailAposTentativas; }
            set { _EnviarEmailAposTentativas = value; _registroAlterado = true; }
        }
        public virtual Boolean RegistroAlterado
        {
            get { return _registroAlterado; }
            // This is the only setter that can clear the changed flag, and it leaves the stored
            // values untouched.
            set { _registroAlterado = value; }
        }
        #endregion

        #region Construtores
        public AKServicoTarefaAcao() { }
        public AKServicoTarefaAcao(Int32 pCodigo)
        {
            AKServicoTarefaDados.AKServicoTarefaAcaoDados akServicoTarefaAcaoDados = new AKServicoTarefaDados.AKServicoTarefaAcaoDados();
            // Passes this instance together with pCodigo to ObterPorCodigo, so the data layer can
            // fill this object in place rather than return a new one.
            bool encontrado = akServicoTarefaAcaoDados.ObterPorCodigo(this, pCodigo);
        }
        #endregion Construtores
    }
}
