using System;
using System.Text;
using System.Resources;

namespace NORNERIO.Util
{
    /// <summary>
    /// Chooses where the ResourceManager lives from AKProjetoTipo: session state for both web
    /// types, one process-wide field for Windows.
    /// </summary>
    public class AKResource : IAKResource
    {
        private IAKResource IAKResource1;

        /// <summary>
        /// Construtor da class de Resource do NORNERIO que válida o tipo de utilização do resource (WEB();Windows;WEBRota)
        /// WEB -> Web
        /// Windows -> Window ou Windows Service
        /// </summary>
        public AKResource()
        {
            AKProjetoTipo AKProjetoTipo1 = AKProjetoTipo.ObterInstancia();
            // eAKProjetoTipoObter only returns these three values, so IAKResource1 is always
            // assigned.
            switch (AKProjetoTipo1.tipo)
            {
                case AKProjetoTipo.eAKProjetoTipo.eAKProjetoTipoWeb:
                case AKProjetoTipo.eAKProjetoTipo.eAKProjetoTipoWebComRota:
                    IAKResource1 = new AKResourceWeb();
                    break;
                case AKProjetoTipo.eAKProjetoTipo.eAKProjetoTipoWindows:
                    IAKResource1 = AKResourceWindows.ObterInstancia();
                    break;
            }
        }

        public ResourceManager resx
        {
            get
            {
                return IAKResource1.resx;
            }
            set
            {
                IAKResource1.resx = value;
            }
        }

        public void ResourceCarregar(Type pResourceType)
        {
            // The base name is the type's full name in its own assembly, matching a resx designer
            // class. This replaces the manager for the whole session or process.
            IAKResource1.resx = new System.Resources.ResourceManager(pResourceType.FullName, pResourceType.Assembly);
        }
        /// <summary>
        /// Obter texto do arquivo de resource já instanciado.
        /// </summary>
        /// <param name="pChave">Chave do texto a ser obtido.</param>
        /// <returns>Texto da chave do arquivo de resource.</returns>
        public string TextoObter(string pChave)
        {
            // resx must have been set first, by ResourceCarregar or the setter. GetString returns
            // null for a missing key.
            AKCultureInfo AKCultureInfo1 = new AKCultureInfo();
            return IAKResource1.resx.GetString(pChave, AKCultureInfo1.cultureInfo);
        }

        /// <summary>
        /// Obter texto do arquivo de resource já instanciado.
        /// </summary>
        /// <param name="pChave">Chave do texto a ser obtido.</param>
        /// <param name="pCultura">Cultura do texto a ser obtido.</param>
        /// <returns>Texto da chave do arquivo de resource.</returns>
        public string TextoObter(string pChave, string pCultura)
        {
            // Passing false ignores user overrides of the culture settings on the machine. An
            // unknown culture name throws CultureNotFoundException.
            System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo(pCultura, false);
            return IAKResource1.resx.GetString(pChave, ci);
        }
    }
}
