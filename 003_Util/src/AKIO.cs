/*
 * Wraps the System.IO drive, folder and file calls so that every framework exception they raise
 * comes back as an exception built by AKException.ExceptionObter, carrying an error code and a
 * localized action sentence. Each operation is a public static method, and the class also
 * implements IAKIO by explicit members that forward to those statics, so callers can use either
 * form. On failure, an operation calls ObterIOException with an eAKException code, an eAKIOAcao
 * value and the paths involved. ObterIOException asks AcaoObter to fill a resource text with those
 * paths, then hands the text to AKException.ExceptionObter. No state is kept between calls.
 */
using System;
using System.IO;
using System.Text;
namespace NORNERIO.Util
{
	/// <summary>
	/// Holds no fields, so one instance behaves the same as any other and as the static methods;
	/// ArquivoInfoObter is the only operation that needs an instance.
	/// </summary>
	public class AKIO : IAKIO
	{
		#region "enumeracoes"
		/// <summary>
		/// Names the operation that failed; AcaoObter maps each member to a resource text, and for
		/// Obter and Encontrar the member name itself is the resource key.
		/// </summary>
		public enum eAKIOAcao
		{
			/// <summary>
			/// Numbered from zero in declaration order, so EX_ARQUIVOCOPIAR is 11, Obter is 12 and
			/// Encontrar is 13; inserting a member shifts every later value.
			/// </summary>
			EX_DRIVESOBTER = 0,
			EX_PASTAEXISTE,
			EX_PASTACRIAR,
			EX_PASTARENOMEAR,
			EX_PASTAREMOVER,
			EX_PASTASOBTER,
			EX_ARQUIVOEXISTE,
			EX_ARQUIVOCRIAR,
			EX_ARQUIVORENOMEAR,
			EX_ARQUIVOREMOVER,
			EX_ARQUIVOSOBTER,
			EX_ARQUIVOCOPIAR,
			/// <summary>
			/// No method in this class passes Obter or Encontrar; AcaoObter looks them up by
			/// ToString(), so renaming them changes the resource key they read.
			/// </summary>
			Obter,
			Encontrar
		}
		#endregion "enumeracoes"

		#region "estruturas"
		/// <summary>
		/// A reference type despite its name: ArquivoInfoObter fills a fresh instance on each call,
		/// and callers share one object if they pass it around.
		/// </summary>
		public class StructArquivoInfo
		{
			/// <summary>
			/// Local-time copies; the three fields ending in Utc hold the same moments in UTC, so
			/// compare those when clocks or time zones may differ.
			/// </summary>
			public DateTime DataCriacao;
			public DateTime DataUltimoAcesso;
			public DateTime DataAlteracao;
			public DateTime DataCriacaoUtc;
			public DateTime DataUltimoAcessoUtc;
			public DateTime DataAlteracaoUtc;
			/// <summary>
			/// File length in bytes, taken from FileInfo.Length.
			/// </summary>
			public long Tamanho;
		}
		#endregion "estruturas"

		#region "metodos"
		#region "drive"
		/// <summary>
		/// Returns the logical drive roots as the framework lists them; only access and I/O
		/// failures are converted, each with an action that uses no path.
		/// </summary>
		public static string[] DrivesObter()
		{
			try
			{
				return System.IO.Directory.GetLogicalDrives();
			}
			catch (System.UnauthorizedAccessException e) {
				// The one-element array is passed only to fill the params slot; the EX_DRIVESOBTER
				// text in AcaoObter does not read it.
				throw ObterIOException(eAKException.EX_ACESSONAOAUTORIZADO, eAKIOAcao.EX_DRIVESOBTER, new string[] { "" });
			}
			catch (System.IO.IOException e) {
				// Every other I/O failure is reported with the EX_SOMENTELEITURA code, the same
				// mapping used by each method below.
				throw ObterIOException(eAKException.EX_SOMENTELEITURA, eAKIOAcao.EX_DRIVESOBTER, new string[] { "" });
			}
				
		}
		/// <summary>
		/// Explicit interface members are reachable only through an IAKIO reference; each one here
		/// just forwards to the static method of the same name.
		/// </summary>
		string[] IAKIO.DrivesObter() {
            return DrivesObter();
		}
		#endregion "drive"

		#region "pasta"
		/// <summary>
		/// Returns false instead of throwing for null, empty or invalid paths and when access is
		/// denied, as Directory.Exists does, so no exception mapping is needed.
		/// </summary>
		public static bool PastaExiste(string pPasta)
		{
			return System.IO.Directory.Exists(pPasta);
		}
		bool IAKIO.PastaExiste(string pPasta) {
            return PastaExiste(pPasta);
		}
		/// <summary>
		/// Creates the folder and any missing parent folders; if the folder already exists,
		/// Directory.CreateDirectory succeeds without changing it.
		/// </summary>
		public static void PastaCriar(string pPasta)
		{
			// The catch clauses follow one rule: a derived exception must come before its base.
			// ArgumentNullException precedes ArgumentException, and every System.IO exception
			// precedes IOException, or the compiler rejects the later clause as unreachable.
			try
			{
				// The returned DirectoryInfo is not used; only the side effect of creating the
				// folder matters.
				System.IO.DirectoryInfo di = System.IO.Directory.CreateDirectory(pPasta);
			}
			catch (System.UnauthorizedAccessException e){
				throw ObterIOException(eAKException.EX_ACESSONAOAUTORIZADO, eAKIOAcao.EX_PASTACRIAR, new string[] { pPasta});
			}
			catch (System.ArgumentNullException e)
			{
				throw ObterIOException(eAKException.EX_NOMEVAZIOOUINVALIDO, eAKIOAcao.EX_PASTACRIAR, new string[] { pPasta });
			}
			catch (System.ArgumentException e)
			{
				throw ObterIOException(eAKException.EX_NOMEVAZIOOUINVALIDO, eAKIOAcao.EX_PASTACRIAR, new string[] { pPasta });
			}
			catch (System.IO.PathTooLongException e)
			{
				throw ObterIOException(eAKException.EX_TAMANHOMAXIMODONOME, eAKIOAcao.EX_PASTACRIAR, new string[] { pPasta });
			}
			catch (System.IO.DirectoryNotFoundException e)
			{
				throw ObterIOException(eAKException.EX_PASTAOUDISCONAOEXISTE, eAKIOAcao.EX_PASTACRIAR, new string[] { pPasta });
			}
			catch (System.IO.DriveNotFoundException e)
			{
				throw ObterIOException(eAKException.EX_DRIVENAOENCONTRADO, eAKIOAcao.EX_PASTACRIAR, new string[] { pPasta });
			}
			catch (System.IO.EndOfStreamException e)
			{
				throw ObterIOException(eAKException.EX_LEITURADEARQUIVO, eAKIOAcao.EX_PASTACRIAR, new string[] { pPasta });
			}
			catch (System.IO.FileLoadException e)
			{
				throw ObterIOException(eAKException.EX_LEITURADEARQUIVO, eAKIOAcao.EX_PASTACRIAR, new string[] { pPasta });
			}
			catch (System.IO.FileNotFoundException e)
			{
				throw ObterIOException(eAKException.EX_ARQUIVONAOENCONTRADO, eAKIOAcao.EX_PASTACRIAR, new string[] { pPasta });
			}
			catch (System.IO.IOException e)
			{
				throw ObterIOException(eAKException.EX_SOMENTELEITURA, eAKIOAcao.EX_PASTACRIAR, new string[] { pPasta });
			}
			catch (System.NotSupportedException e)
			{
				throw ObterIOException(eAKException.EX_DOISPONTOSUSADOINDEVIDAMENTE, eAKIOAcao.EX_PASTACRIAR, new string[] { pPasta });
			}
		}
		void IAKIO.PastaCriar(string pPasta)
		{
            PastaCriar(pPasta);
		}
		/// <summary>
		/// Moves or renames a folder with its whole content; both paths travel into the error text,
		/// so the resource for EX_PASTARENOMEAR can show source and target.
		/// </summary>
		public static void PastaRenomear(string pPastaOrigem, string pPastaDestino)
		{
			try
			{
				// Directory.Move throws IOException when the target already exists, which arrives
				// at the EX_SOMENTELEITURA clause below.
				System.IO.Directory.Move(pPastaOrigem, pPastaDestino);
			}
			catch (System.UnauthorizedAccessException e){
				throw ObterIOException(eAKException.EX_ACESSONAOAUTORIZADO, eAKIOAcao.EX_PASTARENOMEAR, new string[] { pPastaOrigem, pPastaDestino });
			}
			catch (System.ArgumentNullException e)
			{
				throw ObterIOException(eAKException.EX_NOMEVAZIOOUINVALIDO, eAKIOAcao.EX_PASTARENOMEAR, new string[] { pPastaOrigem, pPastaDestino });
			}
			catch (System.ArgumentException e)
			{
				throw ObterIOException(eAKException.EX_NOMEVAZIOOUINVALIDO, eAKIOAcao.EX_PASTARENOMEAR, new string[] { pPastaOrigem, pPastaDestino });
			}
			catch (System.IO.PathTooLongException e)
			{
				throw ObterIOException(eAKException.EX_TAMANHOMAXIMODONOME, eAKIOAcao.EX_PASTARENOMEAR, new string[] { pPastaOrigem, pPastaDestino });
			}
			catch (System.IO.DirectoryNotFoundException e)
			{
				throw ObterIOException(eAKException.EX_PASTAOUDISCONAOEXISTE, eAKIOAcao.EX_PASTARENOMEAR, new string[] { pPastaOrigem, pPastaDestino });
			}
			catch (System.IO.DriveNotFoundException e)
			{
				throw ObterIOException(eAKException.EX_DRIVENAOENCONTRADO, eAKIOAcao.EX_PASTARENOMEAR, new string[] { pPastaOrigem, pPastaDestino });
			}
			catch (System.IO.EndOfStreamException e)
			{
				throw ObterIOException(eAKException.EX_LEITURADEARQUIVO, eAKIOAcao.EX_PASTARENOMEAR, new string[] { pPastaOrigem, pPastaDestino });
			}
			catch (System.IO.FileLoadException e)
			{
				throw ObterIOException(eAKException.EX_LEITURADEARQUIVO, eAKIOAcao.EX_PASTARENOMEAR, new string[] { pPastaOrigem, pPastaDestino });
			}
			catch (System.IO.FileNotFoundException e)
			{
				throw ObterIOException(eAKException.EX_ARQUIVONAOENCONTRADO, eAKIOAcao.EX_PASTARENOMEAR, new string[] { pPastaOrigem, pPastaDestino });
			}
			catch (System.IO.IOException e)
			{
				throw ObterIOException(eAKException.EX_SOMENTELEITURA, eAKIOAcao.EX_PASTARENOMEAR, new string[] { pPastaOrigem, pPastaDestino });
			}
			catch (System.NotSupportedException e)
			{
				throw ObterIOException(eAKException.EX_DOISPONTOSUSADOINDEVIDAMENTE, eAKIOAcao.EX_PASTARENOMEAR, new string[] { pPastaOrigem, pPastaDestino });
			}
		}
		void IAKIO.PastaRenomear(string pPastaOrigem, string pPastaDestino) {
            PastaRenomear(pPastaOrigem, pPastaDestino);
		}
		/// <summary>
		/// Deletes the folder with every file and subfolder inside it, because the second argument
		/// of Directory.Delete requests a recursive delete.
		/// </summary>
		public static void PastaRemover(string pPasta)
		{
			try
			{
				// A folder that does not exist raises DirectoryNotFoundException, so this call is
				// not a silent no-op the way File.Delete is.
				System.IO.Directory.Delete(pPasta, true);
			}
			catch (System.UnauthorizedAccessException e){
				throw ObterIOException(eAKException.EX_ACESSONAOAUTORIZADO, eAKIOAcao.EX_PASTAREMOVER, new string[] { pPasta });
			}
			catch (System.ArgumentNullException e)
			{
				throw ObterIOException(eAKException.EX_NOMEVAZIOOUINVALIDO, eAKIOAcao.EX_PASTAREMOVER, new string[] { pPasta });
			}
			catch (System.ArgumentException e)
			{
				throw ObterIOException(eAKException.EX_NOMEVAZIOOUINVALIDO, eAKIOAcao.EX_PASTAREMOVER, new string[] { pPasta });
			}
			catch (System.IO.PathTooLongException e)
			{
				throw ObterIOException(eAKException.EX_TAMANHOMAXIMODONOME, eAKIOAcao.EX_PASTAREMOVER, new string[] { pPasta });
			}
			catch (System.IO.DirectoryNotFoundException e)
			{
				throw ObterIOException(eAKException.EX_PASTAOUDISCONAOEXISTE, eAKIOAcao.EX_PASTAREMOVER, new string[] { pPasta });
			}
			catch (System.IO.DriveNotFoundException e)
			{
				throw ObterIOException(eAKException.EX_DRIVENAOENCONTRADO, eAKIOAcao.EX_PASTAREMOVER, new string[] { pPasta });
			}
			catch (System.IO.EndOfStreamException e)
			{
				throw ObterIOException(eAKException.EX_LEITURADEARQUIVO, eAKIOAcao.EX_PASTAREMOVER, new string[] { pPasta });
			}
			catch (System.IO.FileLoadException e)
			{
				throw ObterIOException(eAKException.EX_LEITURADEARQUIVO, eAKIOAcao.EX_PASTAREMOVER, new string[] { pPasta });
			}
			catch (System.IO.FileNotFoundException e)
			{
				throw ObterIOException(eAKException.EX_ARQUIVONAOENCONTRADO, eAKIOAcao.EX_PASTAREMOVER, new string[] { pPasta });
			}
			catch (System.IO.IOException e)
			{
				throw ObterIOException(eAKException.EX_SOMENTELEITURA, eAKIOAcao.EX_PASTAREMOVER, new string[] { pPasta });
			}
			catch (System.NotSupportedException e)
			{
				throw ObterIOException(eAKException.EX_DOISPONTOSUSADOINDEVIDAMENTE, eAKIOAcao.EX_PASTAREMOVER, new string[] { pPasta });
			}
		}
		void IAKIO.PastaRemover(string pPasta) {
            PastaRemover(pPasta);
		}
		/// <summary>
		/// Lists folder paths under pPasta that match the wildcard, either the direct children only
		/// or every level below when pRetornarPastasESubPastas is true.
		/// </summary>
		public static string[] PastasObter(string pPasta, string pCaracterCuringa, bool pRetornarPastasESubPastas)
		{
			try
			{
				System.IO.SearchOption searchOption;
				string caracterCuringa;
				// An empty pattern means "everything": for example PastasObter(@"C:\dados", "",
				// false) searches with "*" and returns each direct subfolder of C:\dados.
				caracterCuringa = pCaracterCuringa.Length == 0 ? "*" : pCaracterCuringa;
				// AllDirectories walks the whole tree, so on a large tree the result can be long
				// and the walk slow.
				searchOption = pRetornarPastasESubPastas ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly;
				// Returned paths keep the form of pPasta, so a relative pPasta yields relative
				// results.
				return System.IO.Directory.GetDirectories(pPasta, caracterCuringa, searchOption);

			}
			catch (System.ArgumentNullException e)
			{
				throw ObterIOException(eAKException.EX_NOMEVAZIOOUINVALIDO, eAKIOAcao.EX_PASTASOBTER, new string[] { pPasta });
			}
			catch (System.ArgumentException e)
			{
				throw ObterIOException(eAKException.EX_NOMEVAZIOOUINVALIDO, eAKIOAcao.EX_PASTASOBTER, new string[] { pPasta });
			}
			catch (System.IO.DirectoryNotFoundException e)
			{
				throw ObterIOException(eAKException.EX_PASTAOUDISCONAOEXISTE, eAKIOAcao.EX_PASTASOBTER, new string[] { pPasta });
			}
			catch (System.IO.PathTooLongException e)
			{
				throw ObterIOException(eAKException.EX_TAMANHOMAXIMODONOME, eAKIOAcao.EX_PASTASOBTER, new string[] { pPasta });
			}
			catch (System.UnauthorizedAccessException e)
			{
				throw ObterIOException(eAKException.EX_ACESSONAOAUTORIZADO, eAKIOAcao.EX_PASTASOBTER, new string[] { pPasta });
			}
			catch (System.IO.DriveNotFoundException e)
			{
				throw ObterIOException(eAKException.EX_DRIVENAOENCONTRADO, eAKIOAcao.EX_PASTASOBTER, new string[] { pPasta });
			}
			catch (System.IO.EndOfStreamException e)
			{
				throw ObterIOException(eAKException.EX_LEITURADEARQUIVO, eAKIOAcao.EX_PASTASOBTER, new string[] { pPasta });
			}
			catch (System.IO.FileLoadException e)
			{
				throw ObterIOException(eAKException.EX_LEITURADEARQUIVO, eAKIOAcao.EX_PASTASOBTER, new string[] { pPasta });
			}
			catch (System.IO.FileNotFoundException e)
			{
				throw ObterIOException(eAKException.EX_ARQUIVONAOENCONTRADO, eAKIOAcao.EX_PASTASOBTER, new string[] { pPasta });
			}
			catch (System.IO.IOException e)
			{
				throw ObterIOException(eAKException.EX_SOMENTELEITURA, eAKIOAcao.EX_PASTASOBTER, new string[] { pPasta });
			}
			catch (System.NotSupportedException e)
			{
				throw ObterIOException(eAKException.EX_DOISPONTOSUSADOINDEVIDAMENTE, eAKIOAcao.EX_PASTASOBTER, new string[] { pPasta });
			}

		}
		string[] IAKIO.PastasObter(string pPasta, string pCaracterCuringa, bool pRetornarPastasESubPastas) {
            return PastasObter(pPasta, pCaracterCuringa, pRetornarPastasESubPastas);
		}
		#endregion "pasta"

		#region "arquivo"
		/// <summary>
		/// Like PastaExiste, answers false rather than throwing for bad paths or denied access, and
		/// also answers false when the path names a folder.
		/// </summary>
		public static bool ArquivoExiste(string pPastaArquivo)
		{
			return System.IO.File.Exists(pPastaArquivo);
		}
		bool IAKIO.ArquivoExiste(string pPastaArquivo) {
            return ArquivoExiste(pPastaArquivo);
			}
		/// <summary>
		/// Writes pTexto to a new file in the given encoding and refuses to touch a file that is
		/// already there.
		/// </summary>
		public static void ArquivoCriar(string pPastaArquivo, string pTexto, System.Text.Encoding pEncoding)
		{
			try
			{
				// The existence check runs first because the writer below is opened with append
				// set to false, which would otherwise overwrite an existing file.
				if (ArquivoExiste(pPastaArquivo))
                    throw ObterIOException(eAKException.EX_ARQUIVOJAEXISTE, eAKIOAcao.EX_ARQUIVOCRIAR, new string[] { pPastaArquivo });
                // The second argument false means replace, not append; the encoding decides the
                // bytes written and whether a preamble is emitted.
                StreamWriter sw = new System.IO.StreamWriter(pPastaArquivo, false, pEncoding);
				sw.Write(pTexto);
				// Close flushes the buffered text to disk; on success, the file is complete only
				// after this call.
				sw.Close();
			}
			catch (System.UnauthorizedAccessException e){
				throw ObterIOException(eAKException.EX_ACESSONAOAUTORIZADO, eAKIOAcao.EX_ARQUIVOCRIAR, new string[] { pPastaArquivo });
			}
			catch (System.ArgumentNullException e)
			{
				throw ObterIOException(eAKException.EX_NOMEVAZIOOUINVALIDO, eAKIOAcao.EX_ARQUIVOCRIAR, new string[] { pPastaArquivo });
			}
			catch (System.ArgumentException e)
			{
				throw ObterIOException(eAKException.EX_NOMEVAZIOOUINVALIDO, eAKIOAcao.EX_ARQUIVOCRIAR, new string[] { pPastaArquivo });
			}
			catch (System.IO.PathTooLongException e)
			{
				throw ObterIOException(eAKException.EX_TAMANHOMAXIMODONOME, eAKIOAcao.EX_ARQUIVOCRIAR, new string[] { pPastaArquivo });
			}
			catch (System.IO.DirectoryNotFoundException e)
			{
				throw ObterIOException(eAKException.EX_PASTAOUDISCONAOEXISTE, eAKIOAcao.EX_ARQUIVOCRIAR, new string[] { pPastaArquivo });
			}
			catch (System.IO.DriveNotFoundException e)
			{
				throw ObterIOException(eAKException.EX_DRIVENAOENCONTRADO, eAKIOAcao.EX_ARQUIVOCRIAR, new string[] { pPastaArquivo });
			}
			catch (System.IO.EndOfStreamException e)
			{
				throw ObterIOException(eAKException.EX_LEITURADEARQUIVO, eAKIOAcao.EX_ARQUIVOCRIAR, new string[] { pPastaArquivo });
			}
			catch (System.IO.FileLoadException e)
			{
				throw ObterIOException(eAKException.EX_LEITURADEARQUIVO, eAKIOAcao.EX_ARQUIVOCRIAR, new string[] { pPastaArquivo });
			}
			catch (System.IO.FileNotFoundException e)
			{
				throw ObterIOException(eAKException.EX_ARQUIVONAOENCONTRADO, eAKIOAcao.EX_ARQUIVOCRIAR, new string[] { pPastaArquivo });
			}
			catch (System.IO.IOException e)
			{
				throw ObterIOException(eAKException.EX_SOMENTELEITURA, eAKIOAcao.EX_ARQUIVOCRIAR, new string[] { pPastaArquivo });
			}
			catch (System.NotSupportedException e)
			{
				throw ObterIOException(eAKException.EX_DOISPONTOSUSADOINDEVIDAMENTE, eAKIOAcao.EX_ARQUIVOCRIAR, new string[] { pPastaArquivo });
			}
			catch (System.ObjectDisposedException e)
			{
				throw ObterIOException(eAKException.EX_LEITURADEARQUIVO, eAKIOAcao.EX_ARQUIVOCRIAR, new string[] { pPastaArquivo });
			}
		}
		void IAKIO.ArquivoCriar(string pPastaArquivo, string pTexto, System.Text.Encoding pEncoding) {
            ArquivoCriar(pPastaArquivo, pTexto, pEncoding);
		}
		/// <summary>
		/// Moves or renames one file; both paths are kept for the error text, and File.Move raises
		/// IOException when the target exists, which lands in the last clause.
		/// </summary>
		public static void ArquivoRenomear(string pPastaArquivoOrigem, string pPastaArquivoDestino)
		{
			try
			{
				System.IO.File.Move(pPastaArquivoOrigem, pPastaArquivoDestino);
			}
			catch (System.ArgumentNullException e)
			{
				throw ObterIOException(eAKException.EX_NOMEVAZIOOUINVALIDO, eAKIOAcao.EX_ARQUIVORENOMEAR, new string[] { pPastaArquivoOrigem, pPastaArquivoDestino });
			}
			catch (System.ArgumentException e)
			{
				throw ObterIOException(eAKException.EX_NOMEVAZIOOUINVALIDO, eAKIOAcao.EX_ARQUIVORENOMEAR, new string[] { pPastaArquivoOrigem, pPastaArquivoDestino });
			}
			catch (System.UnauthorizedAccessException e)
			{
				throw ObterIOException(eAKException.EX_ACESSONAOAUTORIZADO, eAKIOAcao.EX_ARQUIVORENOMEAR, new string[] { pPastaArquivoOrigem, pPastaArquivoDestino });
			}
			catch (System.IO.FileNotFoundException e)
			{
				throw ObterIOException(eAKException.EX_ARQUIVONAOENCONTRADO, eAKIOAcao.EX_ARQUIVORENOMEAR, new string[] { pPastaArquivoOrigem, pPastaArquivoDestino });
			}
			catch (System.IO.PathTooLongException e)
			{
				throw ObterIOException(eAKException.EX_TAMANHOMAXIMODONOME, eAKIOAcao.EX_ARQUIVORENOMEAR, new string[] { pPastaArquivoOrigem, pPastaArquivoDestino });
			}
			catch (System.IO.DirectoryNotFoundException e)
			{
				throw ObterIOException(eAKException.EX_PASTAOUDISCONAOEXISTE, eAKIOAcao.EX_ARQUIVORENOMEAR, new string[] { pPastaArquivoOrigem, pPastaArquivoDestino });
			}
			catch (System.NotSupportedException e)
			{
				throw ObterIOException(eAKException.EX_DOISPONTOSUSADOINDEVIDAMENTE, eAKIOAcao.EX_ARQUIVORENOMEAR, new string[] { pPastaArquivoOrigem, pPastaArquivoDestino });
			}
			catch (System.IO.DriveNotFoundException e)
			{
				throw ObterIOException(eAKException.EX_DRIVENAOENCONTRADO, eAKIOAcao.EX_ARQUIVORENOMEAR, new string[] { pPastaArquivoOrigem, pPastaArquivoDestino });
			}
			catch (System.IO.EndOfStreamException e)
			{
				throw ObterIOException(eAKException.EX_LEITURADEARQUIVO, eAKIOAcao.EX_ARQUIVORENOMEAR, new string[] { pPastaArquivoOrigem, pPastaArquivoDestino });
			}
			catch (System.IO.FileLoadException e)
			{
				throw ObterIOException(eAKException.EX_LEITURADEARQUIVO, eAKIOAcao.EX_ARQUIVORENOMEAR, new string[] { pPastaArquivoOrigem, pPastaArquivoDestino });
			}
			catch (System.IO.IOException e)
			{
				throw ObterIOException(eAKException.EX_SOMENTELEITURA, eAKIOAcao.EX_ARQUIVORENOMEAR, new string[] { pPastaArquivoOrigem, pPastaArquivoDestino });
			}
		}
		void IAKIO.ArquivoRenomear(string pPastaArquivoOrigem, string pPastaArquivoDestino) {
            ArquivoRenomear(pPastaArquivoOrigem, pPastaArquivoDestino);
			}
		/// <summary>
		/// File.Delete does not throw when the file is missing, so deleting an absent file in an
		/// existing folder succeeds quietly; a missing folder still raises
		/// DirectoryNotFoundException.
		/// </summary>
		public static void ArquivoRemover(string pPastaArquivo)
		{
			try
			{
				System.IO.File.Delete(pPastaArquivo);
			}
			catch (System.ArgumentNullException e)
			{
				throw ObterIOException(eAKException.EX_NOMEVAZIOOUINVALIDO, eAKIOAcao.EX_ARQUIVOREMOVER, new string[] { pPastaArquivo });
			}
			catch (System.ArgumentException e)
			{
				throw ObterIOException(eAKException.EX_NOMEVAZIOOUINVALIDO, eAKIOAcao.EX_ARQUIVOREMOVER, new string[] { pPastaArquivo });
			}
			catch (System.IO.DirectoryNotFoundException e)
			{
				throw ObterIOException(eAKException.EX_PASTAOUDISCONAOEXISTE, eAKIOAcao.EX_ARQUIVOREMOVER, new string[] { pPastaArquivo });
			}
			catch (System.NotSupportedException e)
			{
				throw ObterIOException(eAKException.EX_DOISPONTOSUSADOINDEVIDAMENTE, eAKIOAcao.EX_ARQUIVOREMOVER, new string[] { pPastaArquivo });
			}
			catch (System.IO.PathTooLongException e)
			{
				throw ObterIOException(eAKException.EX_TAMANHOMAXIMODONOME, eAKIOAcao.EX_ARQUIVOREMOVER, new string[] { pPastaArquivo });
			}
			catch (System.UnauthorizedAccessException e){
				throw ObterIOException(eAKException.EX_ACESSONAOAUTORIZADO, eAKIOAcao.EX_ARQUIVOREMOVER, new string[] { pPastaArquivo });
			}
			catch (System.IO.DriveNotFoundException e)
			{
				throw ObterIOException(eAKException.EX_DRIVENAOENCONTRADO, eAKIOAcao.EX_ARQUIVOREMOVER, new string[] { pPastaArquivo });
			}
			catch (System.IO.EndOfStreamException e)
			{
				throw ObterIOException(eAKException.EX_LEITURADEARQUIVO, eAKIOAcao.EX_ARQUIVOREMOVER, new string[] { pPastaArquivo });
			}
			catch (System.IO.FileLoadException e)
			{
				throw ObterIOException(eAKException.EX_LEITURADEARQUIVO, eAKIOAcao.EX_ARQUIVOREMOVER, new string[] { pPastaArquivo });
			}
			catch (System.IO.FileNotFoundException e)
			{
				throw ObterIOException(eAKException.EX_ARQUIVONAOENCONTRADO, eAKIOAcao.EX_ARQUIVOREMOVER, new string[] { pPastaArquivo });
			}
			catch (System.IO.IOException e)
			{
				throw ObterIOException(eAKException.EX_SOMENTELEITURA, eAKIOAcao.EX_ARQUIVOREMOVER, new string[] { pPastaArquivo });
			}
		}
		void IAKIO.ArquivoRemover(string pPastaArquivo) {
            ArquivoRemover(pPastaArquivo);
		}
		/// <summary>
		/// Deletes every file matching the wildcard under pasta, optionally in all subfolders;
		/// subfolders themselves are left in place.
		/// </summary>
		public static void ArquivoRemover(string pasta, string caracterCuringa, bool retornarArquivosDeTodasSubPastas)
		{
			string[] arquivos;

			// The full list is read before any delete, so files created during the loop are not
			// removed, and a pattern error surfaces before anything is deleted.
			arquivos = ArquivosObter(pasta, caracterCuringa, retornarArquivosDeTodasSubPastas);

			// Each file goes through the single-file ArquivoRemover, so a failure stops the loop
			// with that file's path in the error, and files already removed stay removed.
			foreach(string i in arquivos)
				ArquivoRemover(i);
		}
		void IAKIO.ArquivoRemover(string pasta, string caracterCuringa, bool retornarArquivosDeTodasSubPastas) {
            ArquivoRemover(pasta, caracterCuringa, retornarArquivosDeTodasSubPastas);
		}
		/// <summary>
		/// Same search rules as PastasObter, but returns file paths; an empty pattern becomes "*",
		/// so ArquivosObter(@"C:\dados", "", true) returns every file at any depth.
		/// </summary>
		public static string[] ArquivosObter(string pPasta, string pCaracterCuringa, bool pRetornarArquivosDeTodasSubPastas)
		{
			try
			{
				System.IO.SearchOption searchOption;
				string caracterCuringa;
				caracterCuringa = pCaracterCuringa.Length == 0 ? "*" : pCaracterCuringa;
				searchOption = pRetornarArquivosDeTodasSubPastas ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly;
				return System.IO.Directory.GetFiles(pPasta, caracterCuringa, searchOption);
			}
			catch (System.ArgumentNullException e)
			{
				throw ObterIOException(eAKException.EX_NOMEVAZIOOUINVALIDO, eAKIOAcao.EX_ARQUIVOSOBTER, new string[] { pPasta });
			}
			catch (System.ArgumentException e)
			{
				throw ObterIOException(eAKException.EX_NOMEVAZIOOUINVALIDO, eAKIOAcao.EX_ARQUIVOSOBTER, new string[] { pPasta });
			}
			catch (System.IO.DirectoryNotFoundException e)
			{
				throw ObterIOException(eAKException.EX_PASTAOUDISCONAOEXISTE, eAKIOAcao.EX_ARQUIVOSOBTER, new string[] { pPasta });
			}
			catch (System.IO.PathTooLongException e)
			{
				throw ObterIOException(eAKException.EX_TAMANHOMAXIMODONOME, eAKIOAcao.EX_ARQUIVOSOBTER, new string[] { pPasta });
			}
			catch (System.UnauthorizedAccessException e)
			{
				throw ObterIOException(eAKException.EX_ACESSONAOAUTORIZADO, eAKIOAcao.EX_ARQUIVOSOBTER, new string[] { pPasta });
			}
			catch (System.IO.DriveNotFoundException e) {
				throw ObterIOException(eAKException.EX_DRIVENAOENCONTRADO, eAKIOAcao.EX_ARQUIVOSOBTER, new string[] { pPasta });
			}
			catch (System.IO.EndOfStreamException e) {
				throw ObterIOException(eAKException.EX_LEITURADEARQUIVO, eAKIOAcao.EX_ARQUIVOSOBTER, new string[] { pPasta });
			}
			catch (System.IO.FileLoadException e) {
				throw ObterIOException(eAKException.EX_LEITURADEARQUIVO, eAKIOAcao.EX_ARQUIVOSOBTER, new string[] { pPasta });
			}
			catch (System.IO.FileNotFoundException e) {
				throw ObterIOException(eAKException.EX_ARQUIVONAOENCONTRADO, eAKIOAcao.EX_ARQUIVOSOBTER, new string[] { pPasta });
			}
			catch (System.IO.IOException e) {
				throw ObterIOException(eAKException.EX_SOMENTELEITURA, eAKIOAcao.EX_ARQUIVOSOBTER, new string[] { pPasta });
			}
			catch (System.NotSupportedException e) {
				throw ObterIOException(eAKException.EX_DOISPONTOSUSADOINDEVIDAMENTE, eAKIOAcao.EX_ARQUIVOSOBTER, new string[] { pPasta });
			}

		}
		string[] IAKIO.ArquivosObter(string pPasta, string pCaracterCuringa, bool pRetornarArquivosDeTodasSubPastas) {
            return ArquivosObter(pPasta, pCaracterCuringa, pRetornarArquivosDeTodasSubPastas);
			}
		/// <summary>
		/// Copies without overwriting: File.Copy with two arguments raises IOException if the
		/// target exists, which becomes the EX_SOMENTELEITURA code.
		/// </summary>
		public static void ArquivoCopiar(string pPastaArquivoOrigem, string pPastaArquivoDestino)
		{
			try
			{
				File.Copy(pPastaArquivoOrigem, pPastaArquivoDestino);
			}
			catch (System.UnauthorizedAccessException e){
				throw ObterIOException(eAKException.EX_ACESSONAOAUTORIZADO, eAKIOAcao.EX_ARQUIVOCOPIAR, new string[] { pPastaArquivoOrigem, pPastaArquivoDestino });
			}
			catch (System.ArgumentNullException e)
			{
				throw ObterIOException(eAKException.EX_NOMEVAZIOOUINVALIDO, eAKIOAcao.EX_ARQUIVOCOPIAR, new string[] { pPastaArquivoOrigem, pPastaArquivoDestino });
			}
			catch (System.ArgumentException e)
			{
				throw ObterIOException(eAKException.EX_NOMEVAZIOOUINVALIDO, eAKIOAcao.EX_ARQUIVOCOPIAR, new string[] { pPastaArquivoOrigem, pPastaArquivoDestino });
			}
			catch (System.IO.PathTooLongException e)
			{
				throw ObterIOException(eAKException.EX_TAMANHOMAXIMODONOME, eAKIOAcao.EX_ARQUIVOCOPIAR, new string[] { pPastaArquivoOrigem, pPastaArquivoDestino });
			}
			catch (System.IO.DirectoryNotFoundException e)
			{
				throw ObterIOException(eAKException.EX_PASTAOUDISCONAOEXISTE, eAKIOAcao.EX_ARQUIVOCOPIAR, new string[] { pPastaArquivoOrigem, pPastaArquivoDestino });
			}
			catch (System.IO.FileNotFoundException e)
			{
				throw ObterIOException(eAKException.EX_ARQUIVONAOENCONTRADO, eAKIOAcao.EX_ARQUIVOCOPIAR, new string[] { pPastaArquivoOrigem, pPastaArquivoDestino });
			}
			catch (System.IO.DriveNotFoundException e)
			{
				throw ObterIOException(eAKException.EX_DRIVENAOENCONTRADO, eAKIOAcao.EX_ARQUIVOCOPIAR, new string[] { pPastaArquivoOrigem, pPastaArquivoDestino });
			}
			catch (System.IO.EndOfStreamException e)
			{
				throw ObterIOException(eAKException.EX_LEITURADEARQUIVO, eAKIOAcao.EX_ARQUIVOCOPIAR, new string[] { pPastaArquivoOrigem, pPastaArquivoDestino });
			}
			catch (System.IO.FileLoadException e)
			{
				throw ObterIOException(eAKException.EX_LEITURADEARQUIVO, eAKIOAcao.EX_ARQUIVOCOPIAR, new string[] { pPastaArquivoOrigem, pPastaArquivoDestino });
			}
			catch (System.IO.IOException e)
			{
				throw ObterIOException(eAKException.EX_SOMENTELEITURA, eAKIOAcao.EX_ARQUIVOCOPIAR, new string[] { pPastaArquivoOrigem, pPastaArquivoDestino });
			}
			catch (System.NotSupportedException e) {
				throw ObterIOException(eAKException.EX_DOISPONTOSUSADOINDEVIDAMENTE, eAKIOAcao.EX_ARQUIVOCOPIAR, new string[] { pPastaArquivoOrigem, pPastaArquivoDestino });
			}
		}
		void IAKIO.ArquivoCopiar(string pPastaArquivoOrigem, string pPastaArquivoDestino) {
            ArquivoCopiar(pPastaArquivoOrigem, pPastaArquivoDestino);
			}
		/// <summary>
		/// Instance method with no IAKIO counterpart shown here; it reads the file metadata once
		/// and copies it into a new StructArquivoInfo.
		/// </summary>
		public StructArquivoInfo ArquivoInfoObter(string pPastaArquivo)
		{
			StructArquivoInfo retorno = new StructArquivoInfo();
			// Constructing FileInfo does not touch the disk; the properties read below do, so
			// errors appear on those reads and are not converted by ObterIOException.
			FileInfo fi = new FileInfo(pPastaArquivo);

			retorno.DataCriacao = fi.CreationTime;
			retorno.DataAlteracao = fi.LastWriteTime;
			retorno.DataUltimoAcesso = fi.LastAccessTime;
			retorno.DataCriacaoUtc = fi.CreationTimeUtc;
			retorno.DataAlteracaoUtc = fi.LastWriteTimeUtc;
			retorno.DataUltimoAcessoUtc = fi.LastAccessTimeUtc;
			// Length throws FileNotFoundException when the path is missing or names a folder, so
			// this method fails on such paths while the date fields before it do not.
			retorno.Tamanho = fi.Length;

			return retorno;
		}
		#endregion "arquivo"

		#region "auxiliares"
		/// <summary>
		/// Every catch clause above funnels here; the params array lets callers pass any number of
		/// paths, though all calls in this class pass an explicit array.
		/// </summary>
		public static Exception ObterIOException(eAKException peAKException, eAKIOAcao peAKIOAcao, params string[] pParametros)
		{
			// The action sentence is built before the exception so that the paths are already
			// formatted into it.
			string acao = AcaoObter(peAKIOAcao, pParametros);


            // The action text goes in as the only element of the argument array; the error code
            // decides which AKException message wraps it.
            return AKException.ExceptionObter(peAKException, "", new string[] { acao });
		}
		/// <summary>
		/// Builds the sentence describing the failed operation by reading a resource text named
		/// after the action and filling its placeholders with the given paths.
		/// </summary>
		private static string AcaoObter(eAKIOAcao peAKIOAcao, string[] pParametros)
		{
			// Every branch below assigns acao, so this starting value is always overwritten.
			string acao = string.Empty;

			switch (peAKIOAcao)
			{
				// The drives text is used as is, so any argument passed for this action is
				// ignored.
				case eAKIOAcao.EX_DRIVESOBTER:
                    acao = AKException.ResourceTextoObter("EX_DRIVESOBTER");
					break;
				// Single-path actions fill only {0}; pParametros must hold at least one element or
				// indexing it throws IndexOutOfRangeException.
				case eAKIOAcao.EX_PASTAEXISTE:
                    acao = string.Format(AKException.ResourceTextoObter("EX_PASTAEXISTE"), pParametros[0]);
					break;
				case eAKIOAcao.EX_PASTACRIAR:
					acao = string.Format(AKException.ResourceTextoObter("EX_PASTACRIAR"), pParametros[0]);
					break;
				// Two-path actions read pParametros[0] and pParametros[1]; the resource text is
				// expected to contain {0} and {1}, e.g. source "a" and target "b" fill both slots
				// in that order.
				case eAKIOAcao.EX_PASTARENOMEAR:
                    acao = string.Format(AKException.ResourceTextoObter("EX_PASTARENOMEAR"), pParametros[0], pParametros[1]);
					break;
				case eAKIOAcao.EX_PASTAREMOVER:
                    acao = string.Format(AKException.ResourceTextoObter("EX_PASTAREMOVER"), pParametros[0]);
					break;
				case eAKIOAcao.EX_PASTASOBTER:
                    acao = string.Format(AKException.ResourceTextoObter("EX_PASTASOBTER"), pParametros[0]);
					break;
				// No method in this class passes EX_PASTAEXISTE or EX_ARQUIVOEXISTE, because the
				// existence checks never throw; these branches serve other callers of
				// ObterIOException.
				case eAKIOAcao.EX_ARQUIVOEXISTE:
                    acao = string.Format(AKException.ResourceTextoObter("EX_ARQUIVOEXISTE"), pParametros[0]);
					break;
				case eAKIOAcao.EX_ARQUIVOCRIAR:
                    acao = string.Format(AKException.ResourceTextoObter("EX_ARQUIVOCRIAR"), pParametros[0]);
					break;
				case eAKIOAcao.EX_ARQUIVORENOMEAR:
                    acao = string.Format(AKException.ResourceTextoObter("EX_ARQUIVORENOMEAR"), pParametros[0], pParametros[1]);
					break;
				case eAKIOAcao.EX_ARQUIVOREMOVER:
                    acao = string.Format(AKException.ResourceTextoObter("EX_ARQUIVOREMOVER"), pParametros[0]);
					break;
				case eAKIOAcao.EX_ARQUIVOSOBTER:
                    acao = string.Format(AKException.ResourceTextoObter("EX_ARQUIVOSOBTER"), pParametros[0]);
					break;
				case eAKIOAcao.EX_ARQUIVOCOPIAR:
                    acao = string.Format(AKException.ResourceTextoObter("EX_ARQUIVOCOPIAR"), pParametros[0], pParametros[1]);
					break;
				// Obter and Encontrar share one branch: their enum name is used as the resource
				// key and filled with the first parameter.
				case eAKIOAcao.Obter:
				case eAKIOAcao.Encontrar:
					acao = string.Format(AKException.ResourceTextoObter(peAKIOAcao.ToString()), pParametros[0]);
					break;
				// The cases above cover every declared member, so this branch runs only for a
				// value cast from a number outside the enum, such as (eAKIOAcao)99, whose
				// ToString() is "99".
				default:
					// string.Format with no arguments returns its input unchanged unless it
					// contains braces, so the action text is just the enum's string form.
					acao = string.Format(peAKIOAcao.ToString());
					break;
			}
			
			return acao;
		}
		#endregion "auxiliares"
		#endregion "metodos"
	}
}
