namespace AKAppParaleloServico.Classes
{
    /// <summary>
    /// Indicador de mensagens a ser escrito no Log
    /// </summary>
    public enum eLogMensagem
    {
        /// <summary>
        /// Informa que o serviço foi iniciado
        /// </summary>
        ServicoIniciado = 1,

        /// <summary>
        /// Informa que o serviço foi parado
        /// </summary>
        ServicoParado = 2,

        /// <summary>
        /// Erro ao executar o serviço.
        /// </summary>
        ErroExecutarServico = 3,

        /// <summary>
        /// Erro devido outro motivo.
        /// </summary>
        ErroOutro = 4,

        /// <summary>
        /// Em caso de inicio de processo.
        /// </summary>
        InicioProcesso = 5,

        /// <summary>
        /// Em caso de fim de processo.
        /// </summary>
        FimProcesso = 6,
        
        /// <summary>
        /// Em caso de quantidade de registros.
        /// </summary>
        QuantidadeRegistros = 7
    }
}
