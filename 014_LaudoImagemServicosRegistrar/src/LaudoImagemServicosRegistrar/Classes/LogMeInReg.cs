/*
 * Writes five string values under one HKEY_LOCAL_MACHINE key into a LogMeIn.reg file in the given
 * folder, then imports that file with a silent regedit run. The two stages report separately. A
 * failed write sets Erro, raises OnLogMeInErro and skips the import. A successful write raises
 * OnLogMeInSucesso, and then exactly one of the two merge events follows.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace LaudoImagemServicosRegistrar.Classes
{
    /// <summary>
    /// Registra nesta máquina os dados do suporte remoto (LogMeIn): grava-os no arquivo LogMeIn.reg da pasta dos
    /// instaladores e o mescla no registro do Windows (regedit /s).
    /// </summary>
    public class LogMeInReg
    {
        private const string cChave = @"HKEY_LOCAL_MACHINE\SOFTWARE\LaudoImagem\SuporteRemoto";

        /// <summary>
        /// Cleared at the start of every Registrar call, so afterwards it holds only that call's
        /// failure message, or stays empty.
        /// </summary>
        public string Erro { get; private set; } = string.Empty;

        public event EventHandler OnLogMeInSucesso;
        public event EventHandler OnLogMeInErro;
        public event EventHandler OnLogMeInMescladoSucesso;
        public event EventHandler OnLogMeInMescladoErro;

        public LogMeInReg()
        {
        }

        public void Registrar(string pResponsavel, string pCodigoCliente, string pEmpresa, string pProprietario, string pEstacaoServidor, string pPastaInstaladores)
        {
            Erro = string.Empty;
            string vArquivo = string.Format(@"{0}\LogMeIn.reg", pPastaInstaladores);
            try
            {
                StringBuilder vReg = new StringBuilder();
                // The header line and the blank line after it are what let regedit read the file
                // as a version 5 registry script.
                vReg.AppendLine("Windows Registry Editor Version 5.00").AppendLine();
                vReg.AppendFormat("[{0}]", cChave).AppendLine();
                ValorAdicionar(vReg, "Responsavel", pResponsavel);
                ValorAdicionar(vReg, "CodigoCliente", pCodigoCliente);
                ValorAdicionar(vReg, "Empresa", pEmpresa);
                ValorAdicionar(vReg, "Proprietario", pProprietario);
                ValorAdicionar(vReg, "EstacaoServidor", pEstacaoServidor);
                // Encoding.Unicode writes UTF-16 little-endian with a byte order mark, which is
                // the encoding this header version is saved in.
                File.WriteAllText(vArquivo, vReg.ToString(), Encoding.Unicode);
            }
            catch (Exception ex)
            {
                Erro = ex.Message;
                OnLogMeInErro?.Invoke(this, EventArgs.Empty);
                return;
            }
            OnLogMeInSucesso?.Invoke(this, EventArgs.Empty);

            try
            {
                // /s suppresses regedit's confirmation prompt, and the call blocks until the
                // import ends. A nonzero exit code becomes an exception, so it takes the same
                // error path as a failed start.
                Process vRegedit = Process.Start("regedit.exe", string.Format("/s \"{0}\"", vArquivo));
                vRegedit.WaitForExit();
                if (vRegedit.ExitCode != 0)
                {
                    throw new Exception(string.Format("regedit terminou com o código {0}", vRegedit.ExitCode));
                }
            }
            catch (Exception ex)
            {
                Erro = ex.Message;
                OnLogMeInMescladoErro?.Invoke(this, EventArgs.Empty);
                return;
            }
            OnLogMeInMescladoSucesso?.Invoke(this, EventArgs.Empty);
        }

        private static void ValorAdicionar(StringBuilder pReg, string pNome, string pValor)
        {
            // Backslashes are doubled before quotes are escaped, so the backslash added in front
            // of a quote is not doubled again: Dr "A"\B becomes Dr \"A\"\\B.
            pReg.AppendFormat("\"{0}\"=\"{1}\"", pNome, pValor.Replace(@"\", @"\\").Replace("\"", "\\\"")).AppendLine();
        }
    }
}
