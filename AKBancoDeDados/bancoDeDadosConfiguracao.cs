namespace AKBancoDeDados
{
    /// <summary>
    /// Configuração do acesso a dados: o tipo de banco de dados em uso.
    /// </summary>
    public class bancoDeDadosConfiguracao
    {
        public enum eBancoDeDadosTipo
        {
            SQLServer = 1,
            instanciaPropria = 2
        }

        private static readonly bancoDeDadosConfiguracao instancia = new bancoDeDadosConfiguracao();

        public eBancoDeDadosTipo bancoDeDadosTipo { get; } = eBancoDeDadosTipo.SQLServer;

        public static bancoDeDadosConfiguracao obterInstancia()
        {
            return instancia;
        }
    }
}
