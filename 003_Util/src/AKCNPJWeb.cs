using System.Web;
using System.Net;

namespace NORNERIO.Util
{
	/// <summary>
	/// Classe para recuperar e armazenar as variáveis de cookies, no caso de uso de classe em projetos WEB.
	/// Como o recurso de sessões do .Net pode depender de cookies e FormsAuthentication, foi criado um recurso de acesso por cookies paralelo para que o processamento sempre seja feito no mesmo servidor.
	/// </summary>
	internal class AKCNPJWeb : IAKCNPJ
	{
	#region Construtores
		/// <summary>
		/// Construtor principal.
		/// </summary>
		public AKCNPJWeb()
		{
		}
		#endregion
	#region Campos Públicos e métodos
		/// <summary>
		/// CookieContainer usado na comunicação Web.
		/// Como o recurso de sessões do .Net pode depender de cookies e FormsAuthentication, foi criado um recurso de acesso por cookies paralelo para que o processamento sempre seja feito no mesmo servidor.
		/// </summary>
		public CookieContainer Cookies
	{
			get
			{
				// Stored per user session under the key "cookies", so it needs session state
				// enabled. It is null until a container is first assigned.
				if (HttpContext.Current.Session["cookies"] != null)
					return (CookieContainer)HttpContext.Current.Session["cookies"];
				else
					return null;
			}
			set
			{
				// Assigning null removes the container for this session.
				HttpContext.Current.Session["cookies"] = value;
            }
        }
	}
	#endregion
}
