/*
 * Declares the contracts the utility code shares: internal interfaces that expose an application
 * path, a settable cookie container, culture and resource manager, and the public IAKIO interface
 * that groups drive, folder and file operations. The internal interfaces only carry state through
 * properties, while IAKIO defines operations an implementer must supply.
 */
namespace NORNERIO.Util {
    internal interface IAKAppPath {
        string AppPath { get; }
    }

    internal interface IAKCNPJ {
        /// <summary>
        /// Has a setter, so callers can replace the container that holds the cookies.
        /// </summary>
        System.Net.CookieContainer Cookies { get; set; }
    }

    internal interface IAKCultureInfo {
        System.Globalization.CultureInfo cultureInfo { get; set; }
    }

    public interface IAKIO {
        string[] DrivesObter();
        bool PastaExiste(string pPasta);
        void PastaCriar(string pPasta);
        void PastaRenomear(string pPastaOrigem, string pPastaDestino);
        void PastaRemover(string pPasta);
        string[] PastasObter(string pPasta, string pCaracterCuringa, bool pRetornarPastasESubPastas);
        bool ArquivoExiste(string pPastaArquivo);
        void ArquivoCriar(string pPastaArquivo, string pTexto, System.Text.Encoding pEncoding);
        void ArquivoRenomear(string pPastaArquivoOrigem, string pPastaArquivoDestino);
        void ArquivoRemover(string pPastaArquivo);
        /// <summary>
        /// This overload takes a folder, a wildcard pattern and a subfolder flag, the same inputs
        /// as ArquivosObter, rather than one file path.
        /// </summary>
        void ArquivoRemover(string pasta, string caracterCuringa, bool retornarArquivosDeTodasSubPastas);
        string[] ArquivosObter(string pPasta, string pCaracterCuringa, bool pRetornarArquivosDeTodasSubPastas);
        void ArquivoCopiar(string pPastaArquivoOrigem, string pPastaArquivoDestino);
        AKIO.StructArquivoInfo ArquivoInfoObter(string pPastaArquivo);
    }

    internal interface IAKResource {
        System.Resources.ResourceManager resx { get; set; }
    }
}
