namespace LaudoImagemServicosRegistrar.Classes
{
    public enum eInstaladorServico
    {
        LaudoImagemAtualizacaoServico,
        LaudoImagemParaleloServico,
        LaudoImagemBackupServico,
        LaudoImagemLaudoNetServico,
        LaudoImagemServicoTarefa,
        LaudoImagemFinanceiroServico,
        LaudoImagemSuporteRemoto,
        Todos
    }

    public enum eParametroExtraInstalacao
    {
        RUN,
        INSTALL_DIR
    }
}
