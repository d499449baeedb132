/*
 * Stores the current culture in one of two places, chosen when AKCultureInfo is built and reached
 * through its cultureInfo property. Web project types keep it per HTTP session under the key
 * "AKCultureInfo". The Windows type keeps it in one process-wide instance, so a change made
 * through any AKCultureInfo is seen by all later ones. Both stores start from the thread's
 * CurrentCulture.
 */
using System.Globalization;
using System.Threading;
using System.Web;

namespace NORNERIO.Util
{
    /// <summary>
    /// Classe com métodos para lidar com as seguintes informações:
    /// - Região / Cultura da Thread
    /// </summary>
    class AKCultureInfoWeb : IAKCultureInfo
    {
        #region Implementação do IAKCultureInfo

        public CultureInfo cultureInfo
        {
            // Seeds the session on first read with the thread culture at that moment; later
            // changes to the thread culture do not reach this session's value.
            get
            {
                if (HttpContext.Current.Session["AKCultureInfo"] != null)
                    return (CultureInfo)HttpContext.Current.Session["AKCultureInfo"];
                else
                {
                    HttpContext.Current.Session["AKCultureInfo"] = Thread.CurrentThread.CurrentCulture;
                    return (CultureInfo)HttpContext.Current.Session["AKCultureInfo"];
                }
            }
            set { HttpContext.Current.Session["AKCultureInfo"] = value; }
        }

        #endregion

    }

    class AKCultureInfoWindows : IAKCultureInfo
    {
        #region atributos da implementação do IAKCultureInfo

        private CultureInfo _cultureInfo;

        #endregion

        #region métodos da implementação do IAKCultureInfo

        public CultureInfo cultureInfo
        {
            get { return _cultureInfo; }
            set { _cultureInfo = value; }
        }

        #endregion
        #region Singleton

        /// <summary>
        /// Definição da interface exigida pelo padrão "singleton"
        /// </summary>
        /// <returns>Retorna uma instancia unica da classe "AKCultureInfoWindows"</returns>
        public static AKCultureInfoWindows ObterInstancia()
        {
            // The first call runs the nested static initializer, which captures the culture of
            // whichever thread calls first; every call returns that same instance.
            return AKCultureInfoWindowsInterno.instancia;
        }

        /// <summary>
        /// Parte da implementação do padrão "Singleton"
        /// </summary>
        private class AKCultureInfoWindowsInterno
        {
            // Explicit static constructor to tell C# compiler
            // not to mark type as beforefieldinit
            static AKCultureInfoWindowsInterno()
            { }

            public AKCultureInfoWindowsInterno()
            { }

            internal static readonly AKCultureInfoWindows instancia 
                = new AKCultureInfoWindows()
                {
                    cultureInfo = Thread.CurrentThread.CurrentCulture
                };
        }

        #endregion
    }
    #region classe principal que implementa o IAKCultureInfo por meio do "PADRÃO STRATEGY"

    public class AKCultureInfo : IAKCultureInfo
    {
        private IAKCultureInfo IAKCultureInfo;

        /// <summary>
        /// For a tipo outside the three cases the field stays null, and any cultureInfo access then
        /// throws NullReferenceException.
        /// </summary>
        public AKCultureInfo()
        {
            AKProjetoTipo lAKProjetoTipo = AKProjetoTipo.ObterInstancia();

            switch (lAKProjetoTipo.tipo)
            {
                case AKProjetoTipo.eAKProjetoTipo.eAKProjetoTipoWeb:
                case AKProjetoTipo.eAKProjetoTipo.eAKProjetoTipoWebComRota:
                    IAKCultureInfo = new AKCultureInfoWeb();
                    break;
                case AKProjetoTipo.eAKProjetoTipo.eAKProjetoTipoWindows:
                    IAKCultureInfo = AKCultureInfoWindows.ObterInstancia();
                    break;
            }
        }

        #region implementação da interface IAKCultureInfo

        public CultureInfo cultureInfo
        {
            get { return IAKCultureInfo.cultureInfo; }
            set { IAKCultureInfo.cultureInfo = value; }
        }
        #endregion

        public void CultureInfoTrocar(string pCultureInfo)
        {
            // Only replaces the stored value, not the thread's CurrentCulture. An unknown name
            // makes the CultureInfo constructor throw CultureNotFoundException before anything is
            // stored.
            this.IAKCultureInfo.cultureInfo = new CultureInfo(pCultureInfo, true);
        }

    }
    #endregion
}
