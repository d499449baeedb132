using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.WindowsAzure.Storage;
using Microsoft.WindowsAzure.Storage.Queue;

namespace NORNERIO.Azure
{
    /// <summary>
    /// Every operation builds a new account and client from the connection string. Apart from
    /// listing, creating or removing a named queue, each one works on the queue named in
    /// GlobalNomeFila.
    /// </summary>
    public class QueueStorage : BaseStorage
    {
        /// <summary>
        /// connetionString da conta do Azure Storage
        /// </summary>
        private string _connectionString = string.Empty;
        public string ConnectionString { get { return _connectionString; } set { _connectionString = value; } }      

        /// <summary>
        /// Inicializa a classe com dos parametros(string pNomeFila, string pConnectionString)
        /// </summary>
        /// <param name="pNomeFila"></param>
        /// <param name="pConnectionString"></param>
        public QueueStorage(string pNomeFila, string pConnectionString)
        {
            _connectionString = pConnectionString;
            _GlobalNomeFila = pNomeFila;        
        }

        /// <summary>
        /// Inicializa a classe com dos parametros(string pConnectionString)
        /// </summary>
        /// <param name="pConnectionString"></param>
        public QueueStorage(string pConnectionString)
        {
            _connectionString = pConnectionString;
        }      
        /// <summary>
        /// lista as filas do Azure Storage
        /// </summary>
        /// <returns></returns>
        public QueueResultSegment ListaFilaObter()
        {
            CloudQueueClient queueClient = GetQueueClient();
            // The token is static and shared by all instances. Nothing in this class assigns it,
            // so the listing starts from the first segment.
            var token = GlobalQueueContinuationToken;
            var fila = queueClient.ListQueuesSegmented(token);
            return fila;
        }

        /// <summary>
        /// Retorna uma coleção de mensagens da fial do Azure Storage setada no projeto        
        /// </summary>
        /// <param name="pMessageCount">quantidade de mensagens retornada da fila</param>
        /// <returns></returns>
        public IEnumerable<CloudQueueMessage> ListaMensagemObter(int pMessageCount)
        {
            var lista = ListaMensagemObterPrivado(pMessageCount);
            return lista;
        }
        /// <summary>
        /// Retorna uma coleção de mensagens da fial do Azure Storage setada no projeto e seta o tempo travado da fila
        /// </summary>
        /// <param name="pMessageCount">quantidade de mensagens retornada da fila</param>
        /// <returns></returns>
        public IEnumerable<CloudQueueMessage> ListaMensagemObter(int pMessageCount, TimeSpan pTimeSpan)
        {
            var lista = ListaMensagemObterPrivado(pMessageCount,pTimeSpan);
            return lista;
        }
        /// <summary>
        /// Retorna uma coleção de mensagens da fial do Azure Storage e seta o tempo travado pela aplicação
        /// </summary>
        /// <param name="pQueue">Queue do Azure Storage</param>
        /// <param name="pMessageCount">quantidade de mensagens retornada da fila</param>
        /// <param name="pCallBack">metodo de retorno que posterior a resposta do Serviço</param>
        /// <returns></returns>
        public ICancellableAsyncResult ListaMensagemAsyncObter(CloudQueue pQueue,TimeSpan pTempoTravado, int pMessageCount, AsyncCallback pCallBack)
        {
            var lista = ListaMensagemAsyncObterPrivado(pMessageCount, pTempoTravado,pCallBack, pQueue);
            return lista;
        }

        public async Task<IEnumerable<CloudQueueMessage>> NovoListaMensagemAsyncObter(CloudQueue pQueue, TimeSpan pTempoTravado, int pMessageCount)
        {
            // Null options and operation context mean the client's default request options apply.
            var lista = await pQueue.GetMessagesAsync(pMessageCount, pTempoTravado, null, null);

            IEnumerable<CloudQueueMessage> retorno = lista;

            return retorno;
        }
        /// <summary>
        /// Cria uma Fila do Azure Storage setada no projeto onde Retorna verdadeiro caso sucesso senão caso contrario
        /// </summary>
        /// <param name="pNomeFila">parametro obrigatorio do nome da fila</param>
        /// <returns></returns>
        public bool FilaCriar(string pNomeFila)
        {
            CloudQueueClient queueClient = GetQueueClient();
            CloudQueue queue = queueClient.GetQueueReference(pNomeFila);
            return queue.CreateIfNotExists();
        }

        /// <summary>
        /// remove uma Fila do Azure Storage apartir da string passa por parame       
        /// caso sucesso senão caso contrario
        /// </summary>
        /// <param name="pNomeFila">Nome da fila</param>
        public void FilaRemover(string pNomeFila)
        {
            CloudQueueClient queueClient = GetQueueClient();
            CloudQueue queue = queueClient.GetQueueReference(pNomeFila);
            // Unlike the overload without a name, this does not create the queue first. A missing
            // queue makes Delete throw.
            queue.Delete();
        }
        /// <summary>
        /// remove uma Fila do Azure Storage setada no projeto       
        /// caso sucesso senão caso contrario
        /// </summary>
        public void FilaRemover()
        {
            // GetQueue creates the queue if it is missing, so this Delete always has a queue to
            // remove.
            CloudQueue queue = GetQueue();
            queue.Delete();
        }
        ///<summary>
        ///Cria uma Mensagem em uma fila do Storage setada no projeto
        ///</summary>
        ///<param name="pMensagem">Mensagem</param>
        public void AddMensagem(string pMensagem)
        {        
            // FilaCriar and then GetQueue each send a create-if-missing request before the message
            // is added.
            FilaCriar(GlobalNomeFila);
            MensagemCriarPrivado(pMensagem);
        }
        ///<summary>
        ///Cria uma Mensagem em uma fila do Storage setada no projeto
        ///</summary>
        ///<param name="pMensagem">Mensagem</param>
        public void AddMensagemAsync(string pMensagem)
        {
            FilaCriar(GlobalNomeFila);
            MensagemCriarAsyncPrivado(pMensagem);
        }
        ///<summary>
        ///insere varias Mensagens uma Fila do Storage setada no projeto
        ///</summary>
        ///<param name="pMensagens">coleção das Mensagens</param>
        public void AddMensagemAsync(string[] pMensagens)
        {           
            // Each item is added and waited on in turn, with the queue-creation checks repeated
            // for every item. An empty array adds nothing.
            foreach (string item in pMensagens)
            {
                AddMensagemAsync(item);
            }              
        }

        ///<summary>
        ///insere varias Mensagens a uma Fila do Storage setada no projeto 
        ///caso o metodo e chamado varias vezes cria varias filas
        ///</summary>
        ///<param name="pMensagens"></param>
        public void AddMensagem(string[] pMensagens)
        {
            foreach (string item in pMensagens)
            {
                AddMensagem(item);
            }          
        }
        ///<summary>
        ///Obtem uma Mensagens de uma Fila do Storage setada no projeto 
        ///pela uma quantidade de segundos setadas no parametro
        ///</summary>
        ///<param name="pTempoMessage"></param>
        public CloudQueueMessage MensagemObter(TimeSpan pTempoMessage)
        {
            CloudQueue queue = GetQueue();
            // Returns null when no message is visible. The message stays hidden for pTempoMessage
            // and reappears unless it is deleted before then.
            var message = queue.GetMessage(pTempoMessage);
            return message;
        }

        public CloudQueueMessage MensagemObter()
        {
            CloudQueue queue = GetQueue();
            var message = queue.GetMessage();
            return message;
        }  


        ///<summary>
        ///remove uma mensagem da fila praticamente obrigatorio o uso desse metodo
        ///</summary>
        ///<param name="pMensagem"></param>
        public CloudQueueMessage MensagemRemover(CloudQueueMessage pMensagem)
        {
            // The message must come from an earlier get on this queue, because the delete uses its
            // id and pop receipt. It fails once the visibility timeout has expired and the message
            // has been received again.
            var msg = MensagemRemoverPrivado(pMensagem);
            return msg;
        }

        /// <summary>        
        /// retorna a contagem do conjuntos de mensagens da fial do Azure Storage setada no projeto
        /// </summary>        
        /// <returns></returns>
        public int Count()
        {      
            CloudQueue queue = GetQueue();
            // FetchAttributes is needed to fill ApproximateMessageCount. The count is approximate
            // and may include hidden messages. A null count returns 0.
            queue.FetchAttributes();
            int? aprovaximatedInt = queue.ApproximateMessageCount;          
            return aprovaximatedInt.GetValueOrDefault();          
        }
        private IEnumerable<CloudQueueMessage> ListaMensagemObterPrivado(int pMaxMsg, TimeSpan pTempo= new TimeSpan())
        {
            // o tempo padrão para lock e processamento de mensagem da fila e de  30 segundos.
            if (pTempo == TimeSpan.Zero) pTempo = new TimeSpan(0, 0, 30);

            CloudQueue queue = GetQueue();
            var messages = queue.GetMessages(pMaxMsg, pTempo);
            return messages;          
        }

      

        private ICancellableAsyncResult ListaMensagemAsyncObterPrivado(int pMaxMsg, TimeSpan tempoTravado, AsyncCallback pCallBack, CloudQueue pQueue)
        {
            // The queue is passed as the async state so the callback can get it back and call
            // EndGetMessages on it.
            var messages = pQueue.BeginGetMessages(pMaxMsg, tempoTravado, null, null, pCallBack, pQueue);
            return messages;
        }

        private int CountPrivado()
        {
            CloudQueue queue = GetQueue();
            queue.FetchAttributes();
            int? aprovaximatedInt = queue.ApproximateMessageCount;
            return aprovaximatedInt.GetValueOrDefault();
        }

        private CloudQueueMessage MensagemRemoverPrivado(CloudQueueMessage msg)
        {
            CloudQueue queue = GetQueue();      
            queue.DeleteMessage(msg);
            return msg;
        }

        private void MensagemCriarPrivado(string pMensagem)
        {          
            CloudQueue queue = GetQueue();     
            CloudQueueMessage message = new CloudQueueMessage(pMensagem);
            queue.AddMessage(message);
        }

        private void MensagemCriarAsyncPrivado(string pMensagem)
        {     
            CloudQueue queue = GetQueue();
            CloudQueueMessage message = new CloudQueueMessage(pMensagem);
            // This blocks until the add completes, so the "Async" add methods are synchronous.
            // GetResult rethrows the original exception rather than an AggregateException.
            queue.AddMessageAsync(message).GetAwaiter().GetResult();
        }

        private CloudQueueClient GetQueueClient()
        {
            var storageAccount = ConexaoObter(_connectionString);
            return storageAccount.CreateCloudQueueClient();
        }

        public CloudQueue GetQueue()
        {
            CloudQueueClient queueClient = GetQueueClient();
            CloudQueue queue = queueClient.GetQueueReference(GlobalNomeFila);
            // This runs on every call, so each read, write, count or delete first makes a
            // create-if-missing request. The queue therefore always exists before the operation
            // that follows.
            queue.CreateIfNotExists();
            return queue;
        }

        public string GlobalNomeFila { get {return _GlobalNomeFila; }}	    
        public static QueueContinuationToken GlobalQueueContinuationToken { get{return _globalQueueContinuationToken;} }
        private static QueueContinuationToken _globalQueueContinuationToken;
        private string _GlobalNomeFila;
    }
}
