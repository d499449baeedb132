/*
 * Holds the state for one selectable option: selected and enabled flags, display text, a position
 * index, a sale type, the related app service and installer service values, and the text for an
 * accompanying label, text box and button. Every property is a plain get/set over its own field,
 * with no validation and no link between values, so callers must keep them consistent.
 */
namespace LaudoImagemServicosRegistrar.Classes
{
    public class AKAppCheckBox
    {
        #region Valor Padrão das Propriedades

        /// <summary>
        /// Until they are assigned, the bool fields are false and the enum fields hold their zero
        /// value.
        /// </summary>
        private bool _selecionado;
        /// <summary>
        /// The four string fields start empty rather than null, so reading Texto, LabelDoTextBox,
        /// TextBoxTexto or ButtonContent before any assignment yields an empty string.
        /// </summary>
        private string texto = "";
        private eAKPerfilAppModuloTipoVenda tipoVenda;
        private int _index;
        private bool _habilitado;
        private string _labelDoTextBox = string.Empty;
        private string _textBoxTexto = string.Empty;
        private string _buttonContent = string.Empty;
        private eAKAppServico _appServico;
        private eInstaladorServico _eInstaladorServico;
        #endregion

        #region Propriedades

        public bool Selecionado
        {
            get { return _selecionado; }
            set { _selecionado = value; }
        }

        public string Texto
        {
            get { return texto; }
            set { texto = value; }
        }

        public eAKPerfilAppModuloTipoVenda TipoVenda
        {
            get { return tipoVenda; }
            set { tipoVenda = value; }
        }

        public int Index
        {
            get { return _index; }
            set { _index = value; }
        }

        public bool Habilitado
        {
            get { return _habilitado; }
            set { _habilitado = value; }
        }

        public eInstaladorServico EInstaladorServico { get => _eInstaladorServico; set => _eInstaladorServico = value; }

        public string LabelDoTextBox
        {
            get { return _labelDoTextBox; }
            set { _labelDoTextBox = value; }
        }

        public string TextBoxTexto
        {
            get { return _textBoxTexto; }
            set { _textBoxTexto = value; }
        }

        public string ButtonContent
        {
            get { return _buttonContent; }
            set { _buttonContent = value; }
        }

        public eAKAppServico AppServico
        {
            get { return _appServico; }
            set { _appServico = value; }
        }

        #endregion
    }
}
