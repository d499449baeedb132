/*
 * Enumerations naming service kinds, sale types and app types by fixed integer values.
 */
namespace LaudoImagemServicosRegistrar.Classes
{
    public enum eAKAppServico
    {
        NAO_SE_APLICA = -1,
        AKAppAtualizacaoServico = 9,
        AKBackupBancoDeDadosServico = 6,
        AKBackupEnviarFilaServico = 7,
        AKBackupEscutarServico = 8,
        AKFinanceiroServico = 10,
        LaudoNetClientService = 5,
        AKAppParaleloServico = 11
    }

    public enum eAKPerfilAppModuloTipoVenda
    {
        Nao_se_aplica = -1,
        /// <summary>
        /// Counts on from -1, so SemLicenca is 0, Assinatura 1 and Avaliacao 2.
        /// </summary>
        SemLicenca,
        Assinatura,
        Avaliacao
    }

    public enum eAKPerfilAppTipo
    {
        WebSite = 1,
        /// <summary>
        /// Follows WebSite, so it is 2.
        /// </summary>
        ServcoWindows,
    }
}
