using System.IO;
using System.Reflection;
using System.Web;

namespace NORNERIO.Util
{
	/// <summary>
	/// Classe para recuperar a pasta base da aplicação.
	/// </summary>
	public class AKAppPath : IAKAppPath
	{
	#region Construtores
		/// <summary>
		/// Construtor principal.
		/// </summary>
		public AKAppPath()
		{
			// Web and WebComRota share one implementation. The web variant holds no state and
			// reads HttpContext.Current on each access, so a new instance is enough; the Windows
			// variant is one shared instance.
			AKProjetoTipo projeto = AKProjetoTipo.ObterInstancia();
			switch (projeto.tipo)
			{
				case AKProjetoTipo.eAKProjetoTipo.eAKProjetoTipoWeb:
				case AKProjetoTipo.eAKProjetoTipo.eAKProjetoTipoWebComRota:
					IAKAppPath1 = new AKAppPathWeb();
					break;
				case AKProjetoTipo.eAKProjetoTipo.eAKProjetoTipoWindows:
					IAKAppPath1 = AKAppPathWindows.ObterInstancia();
					break;
			}
		}
	#endregion
	#region Propriedades
		/// <summary>
		/// Retorna o caminho base da aplicação.
		/// <para>No caso de Windows, retorna o caminho onde o .EXE está localizado.</para>
		/// <para>No caso de Web, retorna o caminho da propriedade Server.MapPath("~") do objeto HttpContext.Current.Server.</para>
		/// <para>A string retorna apenas as pastas e sub-pastas, não incluindo o nome do arquivo executável.</para>
		/// </summary>
		public string AppPath
		{
			get
			{
				// The inner paths have no trailing separator, so one is added and callers can
				// append a file name directly, e.g. "C:\App" becomes "C:\App\". An empty web path
				// yields a lone backslash.
				return (IAKAppPath1.AppPath + "\\");
			}
		}
	#endregion


	#region Campos Privados
		IAKAppPath IAKAppPath1;
	#endregion
	}


	/// <summary>
	/// Classe para recuperar o caminho da pasta base da aplicação web em execução.
	/// </summary>
	internal class AKAppPathWeb : IAKAppPath
	{
	#region Construtores
		/// <summary>
		/// Construtor principal.
		/// </summary>
		public AKAppPathWeb()
		{
		}
	#endregion
	#region Campos Públicos
		/// <summary>
		/// Retorna o caminho da pasta base da aplicação web em execução.
		/// </summary>
		public string AppPath
		{
			get
			{
                // Needs a current HTTP request, since HttpContext.Current is used directly. A null
                // MapPath result becomes an empty string.
                if(HttpContext.Current.Server.MapPath("~") != null)
				    return HttpContext.Current.Server.MapPath("~");
                return string.Empty;
			}
		}
	#endregion
	}


	/// <summary>
	/// Classe para recuperar o caminho da pasta base da aplicação Windows em execução.
	/// </summary>
	internal class AKAppPathWindows : IAKAppPath
	{
	#region Construtores
		/// <summary>
		/// Construtor principal.
		/// </summary>
		public AKAppPathWindows()
		{
		}
	#endregion

	#region Singleton
		/// <summary>
		/// Retorna a instância única desta classe.
		/// </summary>
		/// <returns>Instância.</returns>
		public static AKAppPathWindows ObterInstancia()
		{
			return AKAppPathWindowsInterno.instancia;
		}


		/// <summary>
		/// Classes usada para implementar um SingleTon thread safe primeiro ser o inicializador lazy
		/// e segundo porque o C# garante que apenas uma instância daquela classe será criada, e isto
		/// torna ela inerentemente thread safe.
		/// </summary>
		private class AKAppPathWindowsInterno
		{
			internal static readonly AKAppPathWindows instancia = new AKAppPathWindows();
		}
	#endregion
	#region Campos Públicos
		/// <summary>
		/// Retorna o caminho da pasta base da aplicação Windows em execução.
		/// </summary>
		public string AppPath
		{
			get
			{
				// This is the folder of the assembly holding this class. It equals the .exe folder
				// only when both are deployed side by side.
				return Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location); 
			}
		}
	#endregion
	}
}
