/*
 * Wraps one Azure Table Storage table for entities of type T, with synchronous, Begin/End and
 * Task-based calls to read, insert, replace, upsert, batch-insert and delete rows. Every operation
 * first goes through TabelaObter, which lazily builds and caches a CloudTable from the stored
 * connection string and table name, so the connection string must be set before the first call.
 * Partition and row keys are passed through EncoderHelper's CaracteresEspeciaisRemover before they
 * reach the service, and some write paths then apply CaracteresEspeciaisAdicionar to the caller's
 * entity. A missing row is returned as a freshly constructed T rather than null, and the save and
 * delete paths rely on that to decide what to do.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Microsoft.WindowsAzure.Storage.Auth;
using Microsoft.WindowsAzure.Storage;
using Microsoft.WindowsAzure.Storage.Blob;
using Microsoft.WindowsAzure.Storage.Table;


namespace NORNERIO.Azure
{
    public class TableStorage<T> : BaseStorage
        where T : TableEntity, new()
    {
        #region " ]--> Variaveis__ "

        private string _connectionString = string.Empty;
        private int _MaxRegistros = 10;

        /// <summary>
        /// Written only by TabelaRegistroAsyncCallBack; it holds the result of the last Begin
        /// operation that completed through that callback.
        /// </summary>
        private TableResult retrievedResult;

        private string globalNomeTabela;
        /// <summary>
        /// Cached table reference; null means the next TabelaObter must rebuild it from
        /// globalNomeTabela and _connectionString.
        /// </summary>
        private CloudTable globalTable;

        #endregion

        #region " ]--> Propriedades__ "

        public string NomeTabela
        {
            get
            {
                return globalNomeTabela;
            }
        }

        /// <summary>
        /// Changing this after the table is cached has no effect until TrocarReferenciaTabelaGlobal
        /// clears the cache.
        /// </summary>
        public string ConnectionString
        {
            set
            { _connectionString = value; }
            get
            { return _connectionString; }
        }

        public int MaxRegistros
        {
            set
            { _MaxRegistros = value; }
            get { return _MaxRegistros; }
        }

        #endregion

        #region " ]--> Construtores__ "

        /// <summary>
        /// Leaves the connection string empty, so ConnectionString must be assigned before any call
        /// reaches TabelaObter.
        /// </summary>
        public TableStorage(string pNomeTabela)
        {
            TrocarReferenciaTabelaGlobal(pNomeTabela);
        }

        public TableStorage(string pNomeTabela, string pConnectionString)
        {
            TrocarReferenciaTabelaGlobal(pNomeTabela);
            _connectionString = pConnectionString;
        }

        #endregion


        /// <summary>
        /// Clears the cached CloudTable so the next TabelaObter resolves the new name with the
        /// current connection string and creates that table if it is absent.
        /// </summary>
        public void TrocarReferenciaTabelaGlobal(string pNomeTabela)
        {
            globalNomeTabela = pNomeTabela;
            globalTable = null;
        }


        #region " ]--> Statics__ "

        /// <summary>
        /// ]--> Obtem as tabelas do tablestorage
        /// </summary>
        /// <returns></returns>
        public CloudTable TabelaObter()
        {
            // The first call per table name costs an extra CreateIfNotExists round trip; later
            // calls return the cached instance.
            if (globalTable == null)
            {
                CloudStorageAccount storageAccount = ConexaoObter(_connectionString);
                CloudTableClient tableClient = storageAccount.CreateCloudTableClient();
                globalTable = tableClient.GetTableReference(globalNomeTabela);

                globalTable.CreateIfNotExists();
            }

            return globalTable;
        }

        /// <param name="pStorageConnectionString">DefaultEndpointsProtocol=https;AccountName=&lt;account-name&gt;;AccountKey=&lt;account-key&gt;</param>
        /// <returns></returns>
        public static IEnumerable<CloudTable> ListaTabelasObter(string pStorageConnectionString)
        {
            // Parses the string directly instead of using the instance's ConexaoObter, so it needs
            // no TableStorage object; ListTables enumerates the account's tables.
            var storageAccount = CloudStorageAccount.Parse(pStorageConnectionString);
            var tableClient = storageAccount.CreateCloudTableClient();
            var tables = tableClient.ListTables();

            return tables;
        }

        /// <summary>
        /// Remove uma tabela pelo nome
        /// </summary>
        /// <returns></returns>
        public bool TabelaRemover()
        {
            // Goes through TabelaObter, which runs CreateIfNotExists on first use, before
            // DeleteIfExists; the cached reference is kept after the delete.
            var table = TabelaObter();
            return table.DeleteIfExists();
        }


        #endregion

        #region " ]--> Métodos__ "

        /// <summary>
        /// Reads segments until TakeCount rows are collected or the service reports no more pages,
        /// handing the last continuation token back through the ref so the caller can ask for the
        /// next page. With TakeCount null, queryTake is 0 and the loop ends after one segment
        /// because the count check fails.
        /// </summary>
        public List<T> Paginar(TableQuery<T> query, ref TableContinuationToken pContinuationToken)
        {
            var table = TabelaObter();
            var retorno = new List<T>();
            TableQuerySegment<T> seg = null;
            int queryTake = query.TakeCount ?? 0;

            do
            {
                seg = table.ExecuteQuerySegmented(query, pContinuationToken);

                retorno.AddRange(seg.Results);

                pContinuationToken = seg.ContinuationToken;

                // Example: TakeCount 50 and a first segment of 30 rows lowers Take to 20, so the
                // next segment asks only for what is still missing.
                if ((retorno.Count < queryTake))
                    query.Take(queryTake - retorno.Count);


            } while ((seg.ContinuationToken != null) && (retorno.Count < queryTake));

            // Restores the caller's original Take, because the loop changed it on the shared query
            // object.
            if (queryTake > 0)
                query.Take(queryTake);

            return retorno;
        }

        public TableResult TabelaRegistroAdicionar(ITableEntity pTableEntity)
        {
            var table = TabelaObter();

            // Keys are converted in place on the caller's entity and converted back after the
            // insert, so the caller sees its own key form again.
            CaracteresEspeciaisRemover(pTableEntity);

            TableOperation insertOperation = TableOperation.Insert(pTableEntity);

            var result = table.Execute(insertOperation);

            CaracteresEspeciaisAdicionar(pTableEntity);

            return result;
        }

        public ICancellableAsyncResult TabelaRegistroAsyncAdicionar(ITableEntity pTableEntity, AsyncCallback pCallBack)
        {
            var table = TabelaObter();

            CaracteresEspeciaisRemover(pTableEntity);

            TableOperation insertOperation = TableOperation.Insert(pTableEntity);

            // The table passed as state is what TabelaRegistroAsyncCallBack casts AsyncState back
            // to.
            var result = table.BeginExecute(insertOperation, pCallBack, table);

            // Runs as soon as BeginExecute returns, without waiting for the callback.
            CaracteresEspeciaisAdicionar(pTableEntity);
            
            return result;
        }

        public IList<TableResult> TabelaRegistroAdicionarLotes(List<T> pListTableEntity)
        {
            var table = TabelaObter();

            // Create the batch operation.
            TableBatchOperation batchOperation = new TableBatchOperation();
            var results = new List<TableResult>();

            // Batch size is the list length capped at 100. Example: 250 entities flush at 100 and
            // 200 inside the loop and the last 50 after it; 30 entities flush once when the batch
            // reaches 30. An empty list never enters the loop, so the modulo by zero is never
            // evaluated. Azure Table batches must share one PartitionKey.
            var batchLength = pListTableEntity.Count < 100 ? pListTableEntity.Count : 100;


            for (int i = 0; i < pListTableEntity.Count(); i++)
            {
                var tableEntity = pListTableEntity[i];                

                // Keys stay in converted form on these entities after the method returns.
                CaracteresEspeciaisRemover(tableEntity);

                batchOperation.Insert(tableEntity);



                if (batchOperation.Count % batchLength == 0)
                {
                    results.AddRange(table.ExecuteBatch(batchOperation));
                    batchOperation = new TableBatchOperation();
                }
            }
            
            // Sends the remainder that never reached batchLength.
            if (batchOperation.Count > 0) results.AddRange(table.ExecuteBatch(batchOperation));

            return results;
        }

        public TableResult TabelaRegistroSalvar(ITableEntity pTableEntity)
        {
            var table = TabelaObter();

            CaracteresEspeciaisRemover(pTableEntity);

            // A missing row comes back as new T() with a null or empty PartitionKey, which selects
            // the insert branch; any stored row selects replace.
            ITableEntity retrieveEntity = TabelaRegistroObter(pTableEntity.PartitionKey, pTableEntity.RowKey);

            TableResult result;
            if ((retrieveEntity.PartitionKey == string.Empty) || (retrieveEntity.PartitionKey == null))
            {
                result = TabelaRegistroAdicionar(pTableEntity);
            }
            else
            {
                result = TabelaRegistroAtualizar(pTableEntity);
            }

            return result;
        }

        public TableResult TabelaRegistroAtualizar(ITableEntity pTableEntity)
        {
            var table = TabelaObter();

            CaracteresEspeciaisRemover(pTableEntity);

            // The stored row supplies ETag and Timestamp; Replace is conditional on that ETag, so
            // the write is rejected if the row changed after this read.
            var retrieveEntity = TabelaRegistroObter(pTableEntity.PartitionKey, pTableEntity.RowKey);
            CaracteresEspeciaisRemover(retrieveEntity);

            NormalizarPropriedades(retrieveEntity, pTableEntity);

            TableOperation updateOperation = TableOperation.Replace(pTableEntity);

            var result = table.Execute(updateOperation);


            return result;
        }

        public ICancellableAsyncResult TabelaRegistroAsyncAtualizar(ITableEntity pTableEntity, AsyncCallback pCallBack)
        {
            var table = TabelaObter();

            CaracteresEspeciaisRemover(pTableEntity);

            TableOperation updateOperation = TableOperation.Replace(pTableEntity);

            // Execute the update operation.
            var result = table.BeginExecute(updateOperation, pCallBack, table);

            CaracteresEspeciaisAdicionar(pTableEntity);

            return result;
        }

        public TableResult TabelaRegistroRemover(ITableEntity pTableEntity)
        {
            var result = TabelaRegistroRemover(pTableEntity.PartitionKey, pTableEntity.RowKey);
            return result;

        }

        public TableResult TabelaRegistroRemover(string pPartitionKey, string pRowKey)
        {
            var table = TabelaObter();

            var helper = new EncoderHelper();
            pPartitionKey = helper.CaracteresEspeciaisRemover(pPartitionKey);
            pRowKey = helper.CaracteresEspeciaisRemover(pRowKey);

            var retrieveEntity = TabelaRegistroObter(pPartitionKey, pRowKey);

            // Returned empty when no row matched: a missing row comes back as new T() with a null
            // ETag, which skips the delete.
            var result = new TableResult();

            //// Attempt to execute the above delete operation
            if (retrieveEntity != null && retrieveEntity.ETag != null)
            {
                CaracteresEspeciaisRemover(retrieveEntity);
                // Delete carries the retrieved entity's ETag, so it applies only to the version
                // just read.
                var deleteOperation = TableOperation.Delete(retrieveEntity);
                result = table.Execute(deleteOperation);
            }

            return result;
        }

        /// <summary>
        /// Obtem a cópia dos registros do objeto
        /// </summary>
        /// <returns></returns>
        public List<T> TabelaRegistrosObter(TableQuery<T> query)
        {
            // ExecuteQuery follows continuation tokens itself, so ToList pulls every matching row
            // into memory; keys come back as stored, without CaracteresEspeciaisAdicionar.
            var table = TabelaObter();
            var result = table.ExecuteQuery(query);

            var retorno = result.ToList();

            return retorno;
        }

        /// <summary>
        /// Applies CaracteresEspeciaisAdicionar to each entity's keys in place.
        /// </summary>
        private void TratarKeysEspeciais(List<T> pList)
        {
            pList.ForEach(c => CaracteresEspeciaisAdicionar(c));
        }

        /// <summary>
        /// ]--> Retorna um registro preenchido
        /// ]--> Caso não exista retorna um objeto vazio
        /// </summary>
        /// <param name="pPartitionKey"></param>
        /// <param name="pRowKey"></param>
        /// <returns></returns>
        public T TabelaRegistroAsyncObter(CloudTable pTable, string pPartitionKey, string pRowKey)
        {
            // EndExecute is called right after BeginExecute, so this blocks until the retrieve
            // finishes; it uses the supplied pTable, not the cached one.
            var helper = new EncoderHelper();
            pPartitionKey = helper.CaracteresEspeciaisRemover(pPartitionKey);
            pRowKey = helper.CaracteresEspeciaisRemover(pRowKey);
            
            TableOperation retrieveOperation = TableOperation.Retrieve<T>(pPartitionKey, pRowKey);

            var result = pTable.BeginExecute(retrieveOperation, null, pTable);

            TableResult resultadoObtido = pTable.EndExecute(result);

            T entity = (T)resultadoObtido.Result;

            if (entity != null)
            {
                // Sets the returned keys to the converted values used for the lookup.
                entity.PartitionKey = pPartitionKey;
                entity.RowKey = pRowKey;
            }

            var retornEntidade = entity;
            if (entity == null)
            {
                // A missing row yields a default-constructed T through the new() constraint, which
                // callers detect by its empty keys and null ETag.
                retornEntidade = Activator.CreateInstance<T>();
            }

            return retornEntidade;

        }

        /// <summary>
        /// Task-based form of TabelaRegistroAsyncObter with the same key conversion and empty-T
        /// fallback; its local retrievedResult shadows the field, which stays untouched.
        /// </summary>
        public async Task<T> NovoTabelaRegistroAsyncObter(CloudTable pTable, string pPartitionKey, string pRowKey)
        {
            var helper = new EncoderHelper();
            pPartitionKey = helper.CaracteresEspeciaisRemover(pPartitionKey);
            pRowKey = helper.CaracteresEspeciaisRemover(pRowKey);
            
            TableOperation retrieveOperation = TableOperation.Retrieve<T>(pPartitionKey, pRowKey);            

            var retrievedResult = await pTable.ExecuteAsync(retrieveOperation);

            T entity = (T)retrievedResult.Result;

            if (entity != null)
            {
                entity.PartitionKey = pPartitionKey;
                entity.RowKey = pRowKey;
            }

            var retornEntidade = entity;
            if (entity == null)
            {
                retornEntidade = Activator.CreateInstance<T>();
            }

            return retornEntidade;

        }

        /// <summary>
        /// Recovers the CloudTable from AsyncState and stores the outcome in the field; any
        /// exception from EndExecute is discarded, leaving the previous result in place.
        /// </summary>
        private void TabelaRegistroAsyncCallBack(IAsyncResult ar)
        {
            var table = (CloudTable)ar.AsyncState;


            try
            {
                retrievedResult = table.EndExecute(ar);
            }
            catch (Exception)
            {
            }
        }



        /// <summary>
        /// ]--> Retorna um registro preenchido
        /// ]--> Caso não exista retorna um objeto vazio
        /// </summary>
        /// <param name="pPartitionKey"></param>
        /// <param name="pRowKey"></param>
        /// <returns></returns>
        public T TabelaRegistroObter(string pPartitionKey, string pRowKey)
        {

            // Blocking point lookup by both keys; the save, update and delete paths use it to
            // learn whether a row exists and to get its ETag.
            var table = TabelaObter();

            var helper = new EncoderHelper();
            pPartitionKey = helper.CaracteresEspeciaisRemover(pPartitionKey);
            pRowKey = helper.CaracteresEspeciaisRemover(pRowKey);

            TableOperation retrieveOperation = TableOperation.Retrieve<T>(pPartitionKey, pRowKey);

            // Execute the retrieve operation.
            TableResult retrievedResult = table.Execute(retrieveOperation);

            T entity = (T)retrievedResult.Result;

            if (entity != null)
            {
                entity.PartitionKey = pPartitionKey;
                entity.RowKey = pRowKey;
            }

            var retornEntidade = entity;
            if (entity == null)
            {
                retornEntidade = Activator.CreateInstance<T>();
            }

            return retornEntidade;
        }

        #endregion

        #region " ]--> Internos__ "

        /// <summary>
        /// Copies concurrency metadata from the stored row so the following Replace targets that
        /// exact version.
        /// </summary>
        private void NormalizarPropriedades(ITableEntity retrieveEntity, ITableEntity pTableEntity)
        {
            pTableEntity.ETag = retrieveEntity.ETag;
            pTableEntity.Timestamp = retrieveEntity.Timestamp;
        }

        /// <summary>
        /// Converts keys in place through EncoderHelper; lookups only match when these values equal
        /// the keys the row was stored under.
        /// </summary>
        private void CaracteresEspeciaisRemover(ITableEntity pTableEntity)
        {
            EncoderHelper helper = new EncoderHelper();
            pTableEntity.PartitionKey = helper.CaracteresEspeciaisRemover(pTableEntity.PartitionKey);
            pTableEntity.RowKey = helper.CaracteresEspeciaisRemover(pTableEntity.RowKey);
        }

        private void CaracteresEspeciaisAdicionar(ITableEntity pTableEntity)
        {
            EncoderHelper helper = new EncoderHelper();
            pTableEntity.PartitionKey = helper.CaracteresEspeciaisAdicionar(pTableEntity.PartitionKey);
            pTableEntity.RowKey = helper.CaracteresEspeciaisAdicionar(pTableEntity.RowKey);
        }



        #endregion
    }
}
