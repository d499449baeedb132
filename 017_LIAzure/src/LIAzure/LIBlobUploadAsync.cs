/*
 * Uploads local files to Azure blob containers while capping how many uploads run at once and
 * sharing a byte budget among them. AddFILABKContainer starts an upload directly while the running
 * count is below the limit and otherwise queues the item. Each upload chain, when finished, loads
 * a BKArquivos record for the normalized folder and file names, raises AposUploadBlob, then pulls
 * the next queued item itself. The running count, the queue and the per-task byte size are shared
 * by all chains.
 */
using NORNERIO.Azure;
using NORNERIO.Util;
using NORNERIO.Util.AKIOWin32;
using Microsoft.Win32;
using Microsoft.Win32.SafeHandles;
using Microsoft.WindowsAzure.Storage;
using Microsoft.WindowsAzure.Storage.Blob;
using Microsoft.WindowsAzure.Storage.Table;
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Threading;
using System.Threading.Tasks;



namespace LIAzure
{
    public class LIBlobUploadAsync
    {
        private long _MaximoUsoDaBandaPorBytes;
        /// <summary>
        /// Limit of concurrent upload chains; also the divisor that sets the initial per-task byte
        /// size.
        /// </summary>
        private int _QuantidadeMaximaDeItensVez;
        private long _BytePorTask;
        private CloudBlobClient _CloudBlobClient;
        /// <summary>
        /// Starts equal to the concurrency limit and shrinks as the queue drains, so each remaining
        /// task gets a larger share of the bandwidth.
        /// </summary>
        private int _QuantidadeMaximaDeItens;
        /// <summary>
        /// Items waiting while the concurrency limit is reached; drained by finished upload chains,
        /// not by the caller.
        /// </summary>
        private ConcurrentQueue<FILABKContainer> _Restante;
        private AKContentTypeCol _AKContentTypeCol = new AKContentTypeCol(true);
        
        //Atributo dos chuncks do upload
        private const long MAX_STREAM_WRITE_SIZE_IN_BYTES = 4194304L;

        public long MaximoUsoDaBandaPorBytes
        {
            get { return _MaximoUsoDaBandaPorBytes; }
            set { _MaximoUsoDaBandaPorBytes = value; }
        }

        public int QuantidadeMaximaDeItensVez
        {
            get { return _QuantidadeMaximaDeItensVez; }
            set { _QuantidadeMaximaDeItensVez = value; }
        }

        public long BytePorTask
        {
            get { return _BytePorTask; }
            set { _BytePorTask = value; }
        }

        public CloudBlobClient CloudBlobClient
        {
            get { return _CloudBlobClient; }
            set { _CloudBlobClient = value; }
        }

        #region event

        /// <summary>
        /// Raised after every successful upload, carrying AposUploadBlobArgs with the table entity
        /// and original and normalized names.
        /// </summary>
        public event EventHandler AposUploadBlob;

        #endregion

        public LIBlobUploadAsync(long pMaximoUsoDaBandaPorBytes)
        {
            AsyncUploadConstructor(pMaximoUsoDaBandaPorBytes, 10);
        }

        public LIBlobUploadAsync(long pMaximoUsoDaBandaPorBytes , int pQuantidadeMaximaDeItensVez)
        {
            AsyncUploadConstructor(pMaximoUsoDaBandaPorBytes, pQuantidadeMaximaDeItensVez);
        }

        /// <summary>
        /// Number of running upload chains; changed only through Interlocked so concurrent chains
        /// do not lose updates.
        /// </summary>
        private int _countInterno = 0;

        private void AsyncUploadConstructor(long pMaximoUsoDaBandaPorBytes, int pQuantidadeMaximaDeItensVez)
        {
            _MaximoUsoDaBandaPorBytes = pMaximoUsoDaBandaPorBytes;
            _QuantidadeMaximaDeItensVez = pQuantidadeMaximaDeItensVez;
            _QuantidadeMaximaDeItens = pQuantidadeMaximaDeItensVez;
            // For example 10000000 bytes over 10 items gives 1000000 bytes per task; a zero item
            // count throws DivideByZeroException here.
            _BytePorTask = pMaximoUsoDaBandaPorBytes / pQuantidadeMaximaDeItensVez;
            _Restante = new ConcurrentQueue<FILABKContainer>();            
        }

        public async Task AddFILABKContainer(FILABKContainer pFILABKContainer)
        {
            if (_countInterno < _QuantidadeMaximaDeItensVez)
            {
                Interlocked.Increment(ref _countInterno);
                await BKArquivosRestoreUploadAsyncTask(pFILABKContainer); 
            }
            else
            {
                int tentativas = 0;

                // A successful enqueue sets tentativas to 10 to end the loop; a failing one is
                // retried and the exception is rethrown on the tenth failure.
                do
                {
                    try
                    {
                        _Restante.Enqueue(pFILABKContainer);
                        tentativas = 10;
                    }
                    catch (Exception ex)
                    {
                        tentativas++;
                        if (tentativas >= 10) throw ex;
                    }
                } while (tentativas < 10);
            }
        }

        private async Task BKArquivosRestoreUploadAsyncTask(FILABKContainer pFILABKContainer)
        {
            NORNERIO.Azure.BlobStorage BlobStorage1 = new NORNERIO.Azure.BlobStorage();
            LIAzureLogin LIAzureLogin1 = new LIAzureLogin();
            NORNERIO.Azure.EncoderHelper EncoderHelper1 = new NORNERIO.Azure.EncoderHelper();

            CloudBlobContainer cloudBlobContainer = BlobStorage1.ContainerObter(LIAzureLogin1.ILIAzureLoginAtivo.AzureConnectionString, pFILABKContainer.Container, true);
          
            PathHelper PathHelper1 = new PathHelper();
            // Drive colons are dropped, backslashes become slashes and the result is lowercased,
            // so "C:\Dados\A.TXT" becomes the blob name "c/dados/a.txt".
            string blobCaminho = pFILABKContainer.Arquivo.Replace(@":", string.Empty).Replace(@"\", @"/").ToLower();
            CloudBlockBlob blob = cloudBlobContainer.GetBlockBlobReference(blobCaminho);
            
            long tamanho = _BytePorTask;
            if (!(_BytePorTask == tamanho))
                tamanho = _BytePorTask;
            // The block size is capped at 4194304 bytes, e.g. a 5000000 share is cut to 4194304;
            // this also keeps the int cast below in range.
            if (tamanho > MAX_STREAM_WRITE_SIZE_IN_BYTES)
                tamanho = MAX_STREAM_WRITE_SIZE_IN_BYTES;
            BlobRequestOptions BlobRequestOptions1 = new BlobRequestOptions();
            blob.StreamWriteSizeInBytes = (int)tamanho;

            FileStream fs;
            // Paths too long for the normal FileStream constructor are opened through a Win32
            // handle instead.
            if (PathHelper1.EPathTooLong(pFILABKContainer.Arquivo))
            {
                SafeFileHandle safeFileHandle = AKIOWin32.SafeFileHandleObter(pFILABKContainer.Arquivo);                
                fs = new FileStream(safeFileHandle, FileAccess.Read);
            }
            else
            {                
                fs = new FileStream(pFILABKContainer.Arquivo, FileMode.Open, FileAccess.Read, FileShare.Read);
            }

            try
            {
                blob.Properties.ContentType = _AKContentTypeCol.AKContentTypeObter(pFILABKContainer.Arquivo);
                await blob.UploadFromStreamAsync(fs);
            }
            finally
            {
                // Closing in finally releases the file even when the upload throws.
                fs.Close();
            }

            string pasta = PathHelper1.GetDirectoryName(pFILABKContainer.Arquivo);
            string arquivo = PathHelper1.GetFileName(pFILABKContainer.Arquivo);
            string pastaSemCaracteresEspeciais = AKString.AcentosRetirar(EncoderHelper1.CaracteresEspeciaisRemover(pasta).ToLower());
            string arquivoSemCaracteresEspeciais = AKString.AcentosRetirar(EncoderHelper1.CaracteresEspeciaisRemover(arquivo).ToLower());
            BKArquivos BKArquivos1 = new BKArquivos();
            BKArquivos1 = await BKArquivos1.NovoObterAsync(pastaSemCaracteresEspeciais, arquivoSemCaracteresEspeciais);
            AposDownloadBlobDisparar(BKArquivos1, pFILABKContainer, pasta, arquivo, pastaSemCaracteresEspeciais, arquivoSemCaracteresEspeciais);

            // When the queue is shorter than the shrinking item count and the concurrency limit is
            // reached, one share is removed and the bytes per task are recomputed: 8000000 bytes
            // over 9 items gives 888888, still under the 4194304 cap.
            if ((_Restante.Count < _QuantidadeMaximaDeItens) && _countInterno >= _QuantidadeMaximaDeItensVez)
            {
                _QuantidadeMaximaDeItens--;
                if (_QuantidadeMaximaDeItens > 0)
                {
                    long div = (_MaximoUsoDaBandaPorBytes / _QuantidadeMaximaDeItens);
                    // If the per-task size had fallen to 1 or less, the whole bandwidth is given
                    // to the next task instead of the divided share.
                    _BytePorTask = (_BytePorTask > 1) ? ((div > MAX_STREAM_WRITE_SIZE_IN_BYTES) ? MAX_STREAM_WRITE_SIZE_IN_BYTES : div) : _MaximoUsoDaBandaPorBytes;
                }
            }

            // The chain continues with the next queued item by recursion; only when the queue is
            // empty does it decrement the running count, letting a new AddFILABKContainer call
            // start a chain directly.
            bool ok = _Restante.TryDequeue(out pFILABKContainer);
            if (ok)
            {
                await BKArquivosRestoreUploadAsyncTask(pFILABKContainer);
            }
            else
            {
                Interlocked.Decrement(ref _countInterno);
            }
        }

        private void AposDownloadBlobDisparar(TableEntity pTableEntity, FILABKContainer pFILABKContainer, string pPasta, string pArquivo, string pPastaSemCaracteresEspeciais, string pArquivoSemCaracteresEspeciais)
        {
            AposUploadBlobArgs arg = new AposUploadBlobArgs();

            arg.TableEntity = pTableEntity;
            arg.FILABKContainer = pFILABKContainer;
            arg.Pasta = pPasta;
            arg.Arquivo = pArquivo;
            arg.PastaSemCaracteresEspeciais = pPastaSemCaracteresEspeciais;
            arg.ArquivoSemCaracteresEspeciais = pArquivoSemCaracteresEspeciais;

            OnAposUploadBlob(arg);
        }

        private void OnAposUploadBlob(EventArgs e)
        {
            // With no subscribers the null-conditional call does nothing.
            AposUploadBlob?.Invoke(this, e);
        }

    }
}
