/*
 * A serializable record with an id, name and description. Every one of their setters raises a
 * change flag, so RegistroAlterado reports whether any of them was assigned since the flag was
 * last cleared.
 */
using System;
using AKServicoTarefaDados;

namespace AKServicoTarefaNegocio
{
    [Serializable]
    public class AKServicoTarefaSistema : IAKServicoTarefaSistema
    {
        private Int32 _IdAKServicoTarefaSistema;
        private String _Nome = String.Empty;
        private String _Descricao = String.Empty;
        private Boolean _registroAlterado;

        #region Propriedades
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
        public virtual Boolean RegistroAlterado
        {
            get { return _registroAlterado; }
            // Assigning here only overwrites the flag. Setting any other property afterwards turns
            // it true again, even when the value is unchanged.
            set { _registroAlterado = value; }
        }
        #endregion

        #region Construtores
        public AKServicoTarefaSistema() { }
        #endregion Construtores
    }
}
