/*
 * Internal helper that gives each data method the Database AKBancoDeDados returns for the name
 * "AKServicoTarefa".
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using AKBancoDeDados;

namespace AKServicoTarefaDados
{
    class bancoDeDados
    {
        public static Database obterConexao()
        {
            return AKBancoDeDados.bancoDeDados.obterConexao("AKServicoTarefa");   
        }
    }
}
