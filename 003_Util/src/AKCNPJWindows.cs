using System.Net;

namespace NORNERIO.Util
{
	/// <summary>
	/// Classe para recuperar e armazenar as variáveis de cookies, no caso de uso de classe em projetos Windows.
	/// Como o recurso de sessões do .Net pode depender de cookies e FormsAuthentication, foi criado um recurso de acesso por cookies paralelo para que o processamento sempre seja feito no mesmo servidor.
	/// </summary>
	internal class AKCNPJWindows : IAKCNPJ
	{
	#region Propriedades e Variáveis Privadas
		/// <summary>
		/// One container for the whole process, shared through the singleton, so cookies received
		/// by one caller are sent by every other caller.
		/// </summary>
		private CookieContainer _Cookies = new CookieContainer();
	#endregion
	#region Construtores
		/// <summary>
		/// Construtor principal.
		/// </summary>
		public AKCNPJWindows()
		{
		}
	#endregion
	#region Singleton
		/// <summary>
		/// Retorna a instância única desta classe.
		/// </summary>
		/// <returns>Instância.</returns>
		public static AKCNPJWindows ObterInstancia()
		{
			return AKCNPJWindowsInterno.instancia;
		}


		/// <summary>
		/// Classes usada para implementar um SingleTon thread safe primeiro ser o inicializador lazy
		/// e segundo porque o C# garante que apenas uma instância daquela classe será criada, e isto
		/// torna ela inerentemente thread safe.
		/// </summary>
		private class AKCNPJWindowsInterno
		{
			/// <summary>
			/// The runtime runs this initializer once, so every caller gets the same instance and
			/// the same cookies.
			/// </summary>
			internal static readonly AKCNPJWindows instancia = new AKCNPJWindows();
		}
	#endregion
	#region Campos Públicos e Métodos
		/// <summary>
		/// CookieContainer usado na comunicação Web.
		/// Como o recurso de sessões do .Net pode depender de cookies e FormsAuthentication, foi criado um recurso de acesso por cookies paralelo para que o processamento sempre seja feito no mesmo servidor.
		/// </summary>
		public CookieContainer Cookies
		{
			get
			{
				return _Cookies;
			}
			set
			{
				// Replaces the container for every caller in the process; null is accepted and
				// stored as is.
				_Cookies = value;
			}
		}
	#endregion
	}
}
