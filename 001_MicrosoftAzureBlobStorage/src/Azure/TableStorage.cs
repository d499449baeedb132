using Microsoft.WindowsAzure.Storage;
using Microsoft.WindowsAzure.Storage.Table;

namespace NORNERIO.Azure
{
    public class TableStorage
    {
        /// <summary>
        /// The connection string is stored in a static field. Every instance and every static
        /// method uses whichever constructor ran last.
        /// </summary>
        public TableStorage(string connectionString)
        {
            defaultStorageConnectionString = connectionString;
        }

        /// <summary>
        /// Cria uma tabela caso não exista no Storage
        /// </summary>        
        /// <param name="pNomeTabela">Nome da Tabela</param>
        /// <returns></returns>
        public static bool TabelaCriar(string pNomeTabela)
        {
            var table = TabelaCriar(pNomeTabela, defaultStorageConnectionString);
            return table;
        }

        /// <summary>
        /// Cria uma tabela caso não exista no Storage.
        /// </summary>
        /// <param name="pNomeTabela">Nome da Tabela</param> 
        /// <param name="pStorageConnectionString">Conexão com o Storage</param>
        public static bool TabelaCriar(string pNomeTabela, string pStorageConnectionString)
        {
          
                var storageAccount = CloudStorageAccount.Parse(pStorageConnectionString);

                CloudTableClient tableClient = storageAccount.CreateCloudTableClient();

                CloudTable table = tableClient.GetTableReference(pNomeTabela);
                // Returns true only if the table was created by this call, and false if it already
                // existed.
                return table.CreateIfNotExists();
           
        }

        public static bool TabelaRemover(string pNomeTabela)
        {
              var table = TabelaObter(pNomeTabela);
              // Returns false instead of throwing when the table does not exist.
              return table.DeleteIfExists();
        }

        /// <summary>
        /// Retorna uma tabela gerado na azure do usuario        
        /// </summary>
        /// <param name="pNomeTabela">Nome da Tabela</param>  
        /// <returns></returns>
        public static CloudTable TabelaObter(string pNomeTabela)
        {          
            string storageConnectionString = defaultStorageConnectionString;
            var storageAccount = ConexaoObter(storageConnectionString);
            CloudTableClient tableClient = storageAccount.CreateCloudTableClient();
            // This only builds a reference. The table is not checked or created, so it may not
            // exist.
            CloudTable table = tableClient.GetTableReference(pNomeTabela);
            return table;
        }

        private static CloudStorageAccount ConexaoObter(string pStorageConnectionString)
        {
            var storageAccount = CloudStorageAccount.Parse(pStorageConnectionString);
            return storageAccount;
        }       
        static string defaultStorageConnectionString = string.Empty;
    }
}
