using System;
using System.IO;
using Microsoft.Win32.SafeHandles;
namespace NORNERIO.Util.AKIOWin32
{
	/// <summary>
	/// O AKIO dos caminhos longos, que o PathHelper escolhe quando a pasta tem 248 caracteres ou mais.
	/// No Windows o limite é o do Win32 (MAX_PATH); um caminho longo é aberto pelo kernel32 (CreateFileW) com o
	/// prefixo \\?\. No Mono, no Linux, não há kernel32 a chamar nem esse limite: o System.IO do Mono já passa por
	/// uma camada Win32 própria (w32file) que chega às chamadas POSIX, cujo limite é o PATH_MAX (4096), e \\?\
	/// seria só o nome de uma pasta. Por isso a forma mais simples que roda aqui é a verdadeira: as mesmas chamadas
	/// do AKIO, sem prefixo, sobre o caminho inteiro; e o SafeFileHandle é o do arquivo aberto para leitura, como
	/// o CreateFile(GENERIC_READ, FILE_SHARE_READ, OPEN_EXISTING) daria.
	/// </summary>
	public class AKIOWin32 : AKIO
	{
		#region "metodos"
		/// <summary>
		/// The caller owns the returned handle and must dispose it. The file is opened read-only;
		/// FileShare.Read lets others read but not write while it is open. A missing file throws
		/// FileNotFoundException, because FileMode.Open never creates one.
		/// </summary>
		public static SafeFileHandle SafeFileHandleObter(string pPastaArquivo)
		{
			FileStream vArquivo = new FileStream(pPastaArquivo, FileMode.Open, FileAccess.Read, FileShare.Read);

			// o handle passa a ser de quem o pediu (e o FileStream dele o fecha): sem isto o finalizador deste o fecharia antes
			GC.SuppressFinalize(vArquivo);
			return vArquivo.SafeFileHandle;
		}
		#endregion "metodos"
	}
}
