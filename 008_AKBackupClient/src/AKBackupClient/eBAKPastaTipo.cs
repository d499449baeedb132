/*
 * Backup folder categories numbered one to seven; BancoBackupZipDestino comes after Outros.
 */
namespace AKBackupClient
{
    public enum eBAKPastaTipo
    {
        Imagem = 1,
        Video = 2,
        Pdf = 3,
        BancoBackup = 4,
        BancoBackupZipOrigem = 5,
        Outros = 6,
        BancoBackupZipDestino = 7
    }
}
