using NORNERIO.BDBackupRestore;

namespace LaudoImagemServicosRegistrar.Classes
{
    /// <summary>
    /// Restaura um banco de dados de um arquivo .bak no SQL Server (BDRestore), com os arquivos de dados (.MDF)
    /// e de log (.LDF) nos caminhos informados.
    /// </summary>
    public class BancoDeDadosRestore
    {
        public void Restore(string pServidor, string pUsuario, string pSenha, string pBancoDeDados, string pLogNomeFisico, string pDadosNomeFisico, eBackupTipo peBackupTipo, string pCaminhoCompletoDoBackupCompleto, int pCommandTimeout)
        {
            // os nomes lógicos dos arquivos vêm do próprio .bak (RESTORE FILELISTONLY)
            BDRestore vBDRestore = new BDRestore().Obter(pServidor, pUsuario, pSenha, pBancoDeDados, pCaminhoCompletoDoBackupCompleto);
            vBDRestore.LogNomeFisico = pLogNomeFisico;
            vBDRestore.DadosNomeFisico = pDadosNomeFisico;
            vBDRestore.BackupTipo = peBackupTipo;
            vBDRestore.CommandTimeout = pCommandTimeout;
            vBDRestore.Restore(vBDRestore);
        }
    }
}
