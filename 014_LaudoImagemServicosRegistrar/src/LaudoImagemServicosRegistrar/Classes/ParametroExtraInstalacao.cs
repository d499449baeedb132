namespace LaudoImagemServicosRegistrar.Classes
{
    /// <summary>
    /// Propriedade pública do msiexec acrescentada à linha de instalação de um instalador.
    /// </summary>
    public static class ParametroExtraInstalacao
    {
        /// <summary>
        /// INSTALL_DIR: a pasta de instalação, no lugar de {0}; RUN: abre o programa ao fim da instalação.
        /// </summary>
        public static string Obter(eParametroExtraInstalacao peParametroExtraInstalacao)
        {
            switch (peParametroExtraInstalacao)
            {
                case eParametroExtraInstalacao.INSTALL_DIR:
                    return "INSTALL_DIR=\"{0}\"";
                default:
                    return "RUN=1";
            }
        }
    }
}
