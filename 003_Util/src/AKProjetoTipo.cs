/*
 * Reads the project kind from the AKProjetoTipo app setting and exposes it through one shared
 * instance. "1" maps to Windows and "2" to web with routes. "0", the default "0" passed for a
 * missing key, and any other text all map to web.
 */
namespace NORNERIO.Util
{
    public class AKProjetoTipo
    {
        public enum eAKProjetoTipo
        {
            eAKProjetoTipoWeb         = 0
            ,
            eAKProjetoTipoWindows     = 1
            ,
            eAKProjetoTipoWebComRota  = 2
        }

        private eAKProjetoTipo _tipo;

        private AKProjetoTipo()
        {
            _tipo = eAKProjetoTipoObter();
        }

        public eAKProjetoTipo tipo
        {
            get { return _tipo; }
        }

        public static AKProjetoTipo ObterInstancia()
        {
            return AKProjetoTipoInterno.instancia;
        }

        private eAKProjetoTipo eAKProjetoTipoObter()
        {
            switch (AKConfigurationManager.AppSettingsStringObter("AKProjetoTipo", "0"))
            {
                case "0":
                    return eAKProjetoTipo.eAKProjetoTipoWeb;
                case "1":
                    return eAKProjetoTipo.eAKProjetoTipoWindows;
                case "2":
                    return eAKProjetoTipo.eAKProjetoTipoWebComRota;
                default:
                    return eAKProjetoTipo.eAKProjetoTipoWeb;
            }
        }

        /// <summary>
        /// The single instance lives in a static readonly field, so the setting is read once and
        /// later configuration changes are not picked up.
        /// </summary>
        private class AKProjetoTipoInterno
        {
            internal static readonly AKProjetoTipo instancia = new AKProjetoTipo(); 
        }
    }
}
