/*
 * Wraps the legacy Azure Storage client to get or create blob containers, list them in pages,
 * upload, download and delete block blobs, and add up blob sizes and counts per container or per
 * account. Overloads that take a connection string get an account and a client through the base
 * class's ConexaoObter and ClienteObter, then hand off to the overloads taking a client or
 * container, which make the storage calls. Blob names are built by joining a folder and a file
 * name with a backslash, and upload overloads without a file name take it from the last
 * backslash-separated part of the local path. Read access to one blob is given out as a URI
 * carrying a shared access signature from GetSasForBlob, and BlobObter turns that URI into a blob
 * object. Everything runs synchronously except the two async transfer helpers.
 */
namespace NORNERIO.Azure
{
    using Microsoft.Win32.SafeHandles;
    using Microsoft.WindowsAzure.Storage;
    using Microsoft.WindowsAzure.Storage.Blob;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Diagnostics.Contracts;
    using System.Diagnostics.Tracing;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Runtime.ConstrainedExecution;
    using System.Runtime.Versioning;
    using System.Security;
    using System.Security.Principal;
    using System.Threading.Tasks;

    public class BlobStorage : BaseStorage
    {
        /// <summary>
        /// Only builds a local reference from the name; no request is sent, so a missing container
        /// is not detected here.
        /// </summary>
        public CloudBlobContainer ContainerObter(CloudBlobClient pCloudBlobClient, string pContainerNome)
        {
            CloudBlobContainer container = pCloudBlobClient.GetContainerReference(pContainerNome);
            return container;
        }

        public CloudBlobContainer ContainerObter(string pStorageConnectionString, string pContainerNome, bool pCriarSeNaoExistir)
        {
            CloudBlobContainer container;
            CloudStorageAccount storageAccount = base.ConexaoObter(pStorageConnectionString);
            CloudBlobClient cloudBlobClient = base.ClienteObter(storageAccount);
            // The name is lowercased before use, whereas ContainerCriar(string, string) passes its
            // name through as given.
            pContainerNome = pContainerNome.ToLower();
            if (pCriarSeNaoExistir)
            {
                container = this.ContainerCriar(cloudBlobClient, pContainerNome);
            }
            else
            {
                container = this.ContainerObter(cloudBlobClient, pContainerNome);
            }
            return container;
        }

        public CloudBlobContainer ContainerCriar(string pStorageConnectionString, string pContainerNome)
        {
            CloudStorageAccount storageAccount = base.ConexaoObter(pStorageConnectionString);
            CloudBlobClient cloudBlobClient = base.ClienteObter(storageAccount);
            CloudBlobContainer container = this.ContainerCriar(cloudBlobClient, pContainerNome);
            return container;
        }

        public CloudBlobContainer ContainerCriar(CloudBlobClient pCloudBlobClient, string pContainerNome)
        {
            CloudBlobContainer container;
            container = pCloudBlobClient.GetContainerReference(pContainerNome);
            // The container is created private (no anonymous access) when it is missing; an
            // existing container is left as it is and the same reference is returned either way.
            container.CreateIfNotExists(BlobContainerPublicAccessType.Off, null, null);
            return container;
        }

        public BlobResultSegment ContainerListar(CloudBlobContainer pCloudBlobContainer, string pFiltro, int pMaximoDeItensRetornados, BlobContinuationToken pBlobContinuationToken)
        {
            BlobRequestOptions blobRequestOptions = null;
            OperationContext operationContext = null;
            int? nullable;
            // Zero means no limit is sent, so the service picks the page size; any other value is
            // passed through as the maximum per page.
            if (pMaximoDeItensRetornados == 0)
            {
                nullable = new int?();
            }
            else
            {
                int num = pMaximoDeItensRetornados;
                nullable = new int?(num);
            }
            // Flat listing returns blobs from every virtual folder under the prefix, and
            // BlobListingDetails.All asks for snapshots, metadata and the other extra details too;
            // pass the returned segment's ContinuationToken back in to get the next page, and null
            // to start.
            BlobResultSegment blobResultSegment = pCloudBlobContainer.ListBlobsSegmented(pFiltro, true, BlobListingDetails.All, nullable, pBlobContinuationToken, blobRequestOptions, operationContext);
            return blobResultSegment;
        }

        public CloudBlockBlob BlobObter(CloudBlobClient pCloudBlobClient, string pContainer, string pBlobUrl, int pTempoValidadeTokenMinutos)
        {
            // The container name is lowercased here before the lookup.
            CloudBlobContainer container = this.ContainerObter(pCloudBlobClient, pContainer.ToLower());
            return this.BlobObter(container, pBlobUrl, pTempoValidadeTokenMinutos);
        }

        public CloudBlockBlob BlobObter(CloudBlobContainer pCloudBlobContainer, string pBlobUrl, int pTempoValidadeTokenMinutos)
        {
            // The blob object is built from a read-only SAS URI rather than from the container, so
            // requests made through it are authorised by the token and stop working once the token
            // expires after pTempoValidadeTokenMinutos.
            string uri = this.TokenArquivoObter(pCloudBlobContainer, pBlobUrl, pTempoValidadeTokenMinutos);
            Uri blobSasUri = new Uri(uri);
            CloudBlockBlob blockBlob = new CloudBlockBlob(blobSasUri);
            return blockBlob;
        }

        public int CountBlobs(CloudBlobContainer cloudBlobContainer)
        {
            // FetchAttributes must run first so Metadata and Properties.LastModified hold the
            // service's current values.
            cloudBlobContainer.FetchAttributes(null, null, null);
            string text1 = cloudBlobContainer.Metadata.ContainsKey("ItemCount") ? cloudBlobContainer.Metadata["ItemCount"] : string.Empty;
            string text2 = cloudBlobContainer.Metadata.ContainsKey("CountUpdateTime") ? cloudBlobContainer.Metadata["CountUpdateTime"] : string.Empty;
            // adding or removing blobs does not change the container's last-modified time: no cached count is known current
            bool flag = true;
            int num;
            if (string.IsNullOrEmpty(text1) || string.IsNullOrEmpty(text2))
            {
                flag = true;
            }
            else
            {
                // CountUpdateTime holds DateTime ticks written by this method; a value that is not
                // a number makes long.Parse throw.
                DateTime time1 = new DateTime(long.Parse(text2));
                DateTime time2 = cloudBlobContainer.Properties.LastModified.GetValueOrDefault().UtcDateTime;
                // The stamp is taken just before SetMetadata, which itself moves the container's
                // last-modified time, so a stamp from the last recount sits within a few seconds
                // of LastModified; a gap over 5 seconds means something else touched the container
                // since.
                if (Math.Abs(time1.Subtract(time2).TotalSeconds) > 5)
                {
                    flag = true;
                }
            }
            if (flag)
            {
                num = 0;
                // Flat listing counts blobs from every virtual folder; Count enumerates all result
                // pages, so this costs one listing request per page.
                num = cloudBlobContainer.ListBlobs(null, true, BlobListingDetails.Metadata, null, null).Count<IListBlobItem>();
                // Metadata is a dictionary and Add throws on a key that is already there, so each
                // key is removed first.
                if (cloudBlobContainer.Metadata.ContainsKey("ItemCount"))
                {
                    cloudBlobContainer.Metadata.Remove("ItemCount");
                }
                cloudBlobContainer.Metadata.Add("ItemCount", num.ToString());
                if (cloudBlobContainer.Metadata.ContainsKey("CountUpdateTime"))
                {
                    cloudBlobContainer.Metadata.Remove("CountUpdateTime");
                }
                cloudBlobContainer.Metadata.Add("CountUpdateTime", DateTime.UtcNow.Ticks.ToString());
                // A failed metadata write is swallowed: the fresh count is still returned, only
                // the cache on the container is not updated.
                try
                {
                    cloudBlobContainer.SetMetadata(null, null, null);
                }
                catch (Exception)
                {
                }
            }
            else
            {
                num = int.Parse(text1);
            }
            return num;
        }

        /// <summary>
        /// Sends the same listing request as ContainerListar, with zero meaning no page size limit.
        /// </summary>
        public BlobResultSegment ContainerListarPaginacao(CloudBlobContainer pCloudBlobContainer, string pFiltro, int pMaximoDeItensRetornados, int pagina, BlobContinuationToken pBlobContinuationToken)
        {
            BlobRequestOptions blobRequestOptions = null;
            OperationContext operationContext = null;
            int? nullable;
            if (pMaximoDeItensRetornados == 0)
            {
                nullable = new int?();
            }
            else
            {
                int num = pMaximoDeItensRetornados;
                nullable = new int?(num);
            }
            BlobResultSegment blobResultSegment = pCloudBlobContainer.ListBlobsSegmented(pFiltro, true, BlobListingDetails.All, nullable, pBlobContinuationToken, blobRequestOptions, operationContext);
            return blobResultSegment;
        }

        public void BlobUpload(string pPastaArquivoOrigem, CloudBlobContainer pCloudBlobContainer, string pPastaDestino, string pArquivoDestino)
        {
            string str = this.PastaArquivoUnir(pPastaDestino, pArquivoDestino);
            CloudBlockBlob blockBlobReference = pCloudBlobContainer.GetBlockBlobReference(str);
            // The content type comes from the destination file name; an empty answer is turned
            // into null before it is assigned to the blob.
            AKContentTypeCol col = new AKContentTypeCol(true);
            string contentType = col.AKContentTypeObter(pArquivoDestino);
            contentType = (contentType == string.Empty) ? null : contentType;
            using (FileStream stream = File.OpenRead(pPastaArquivoOrigem))
            {
                blockBlobReference.Properties.ContentType = contentType;
                // The upload overwrites a blob of the same name.
                blockBlobReference.UploadFromStream(stream, null, null, null);
            }
        }

        /// <summary>
        /// Reads the content from the already open handle; pPastaArquivoOrigem is not read in this
        /// overload.
        /// </summary>
        public void BlobUpload(string pPastaArquivoOrigem, CloudBlobContainer pCloudBlobContainer, string pPastaDestino, string pArquivoDestino, SafeFileHandle pSafeFileHandle)
        {
            string str = this.PastaArquivoUnir(pPastaDestino, pArquivoDestino);
            CloudBlockBlob blockBlobReference = pCloudBlobContainer.GetBlockBlobReference(str);
            AKContentTypeCol col = new AKContentTypeCol(true);
            string contentType = col.AKContentTypeObter(pArquivoDestino);
            contentType = (contentType == string.Empty) ? null : contentType;
            using (FileStream stream = new FileStream(pSafeFileHandle, FileAccess.Read))
            {
                blockBlobReference.Properties.ContentType = contentType;
                blockBlobReference.UploadFromStream(stream, null, null, null);
            }
        }

        public void BlobUpload(string pPastaArquivoOrigem, CloudBlobContainer pCloudBlobContainer, string pPastaDestino, SafeFileHandle pSafeFileHandle)
        {
            // Only the file name part of the source path is used, as the destination name; the
            // local folder is dropped.
            PastaArquivo arquivo = this.PastaArquivoObter(pPastaArquivoOrigem);
            this.BlobUpload(pPastaArquivoOrigem, pCloudBlobContainer, pPastaDestino, arquivo.Arquivo, pSafeFileHandle);
        }

        public void BlobUpload(string pPastaArquivoOrigem, CloudBlobContainer pCloudBlobContainer, string pPastaDestino)
        {
            PastaArquivo arquivo = this.PastaArquivoObter(pPastaArquivoOrigem);
            this.BlobUpload(pPastaArquivoOrigem, pCloudBlobContainer, pPastaDestino, arquivo.Arquivo);
        }

        public void BlobUpload(string pPastaArquivoOrigem, CloudBlobContainer pCloudBlobContainer)
        {
            // An empty destination folder puts the blob at the container root under the source
            // file's name.
            this.BlobUpload(pPastaArquivoOrigem, pCloudBlobContainer, string.Empty);
        }

        /// <summary>
        /// Files larger than pByteWriteSize bytes are sent as separate blocks; smaller ones go up
        /// in a single request.
        /// </summary>
        public async Task BlobUploadAsync(CloudBlockBlob pCloudBlockBlob, string pFilePath, int pByteWriteSize)
        {
            BlobRequestOptions blobUploadOptions = new BlobRequestOptions();
            blobUploadOptions.SingleBlobUploadThresholdInBytes = new long?((long)pByteWriteSize);

            // Upload the file.
            await pCloudBlockBlob.UploadFromFileAsync(pFilePath, null, blobUploadOptions, null);
        }

        public void BlobDownload(CloudBlockBlob pCloudBlockBlob, string pPastaArquivoDestino)
        {
            // FileMode.Create replaces any existing file at the destination path.
            using (FileStream stream = new FileStream(pPastaArquivoDestino, FileMode.Create, FileAccess.Write))
            {
                pCloudBlockBlob.DownloadToStream(stream, null, null, null);
            }
        }

        /// <summary>
        /// Writes into the caller's stream and leaves it open; positioning and disposal stay with
        /// the caller.
        /// </summary>
        public void BlobDownload(Stream pStream, CloudBlockBlob pCloudBlockBlob)
        {
            pCloudBlockBlob.DownloadToStream(pStream, null, null, null);
        }

        /// <summary>
        /// Downloads pTamanhoByte bytes starting at an offset equal to the stream's current length,
        /// so each call continues from where the local file ends; e.g. a 4,096-byte file and a size
        /// of 1,024 fetches bytes 4,096 to 5,119.
        /// </summary>
        private async Task BlobDownloadAsync(CloudBlockBlob pItem, System.IO.FileStream pFs, long pTamanhoByte)
        {
            await pItem.DownloadRangeToStreamAsync(pFs, new long?(pFs.Length), new long?(pTamanhoByte));
        }

        public void BlobRemover(CloudBlobContainer pCloudBlobContainer, string pPasta, string pArquivo)
        {
            // The blob name is built the same way as on upload, so the same folder and file name
            // find the same blob.
            string str = this.PastaArquivoUnir(pPasta, pArquivo);
            CloudBlockBlob blockBlobReference = pCloudBlobContainer.GetBlockBlobReference(str);
            this.BlobRemover(blockBlobReference);
        }

        public void BlobRemover(CloudBlobContainer pCloudBlobContainer, string pArquivo)
        {
            this.BlobRemover(pCloudBlobContainer, string.Empty, pArquivo);
        }

        public void BlobRemover(CloudBlockBlob pCloudBlockBlob)
        {
            // A blob that does not exist is not an error here.
            pCloudBlockBlob.DeleteIfExists(DeleteSnapshotsOption.None, null, null, null);
        }

        public int StorageTotalBytes(string pStorageConnectionString)
        {
            int growByteBy = 0;
            CloudStorageAccount storageAccount = base.ConexaoObter(pStorageConnectionString);
            CloudBlobClient cloudBlobClient = base.ClienteObter(storageAccount);
            IEnumerable<CloudBlobContainer> enumerable = cloudBlobClient.ListContainers(null, ContainerListingDetails.None, null, null);
            foreach (CloudBlobContainer container in enumerable)
            {
                // Each container's figure is already capped at int.MaxValue before being added to
                // the int total.
                growByteBy += this.ContainerTotalBytes(cloudBlobClient, container.Name);
            }
            return growByteBy;
        }

        public int ContainerTotalBytes(string pStorageConnectionString, string pContainerNome)
        {
            int growByteBy = 0;
            CloudStorageAccount storageAccount = base.ConexaoObter(pStorageConnectionString);
            CloudBlobClient cloudBlobClient = base.ClienteObter(storageAccount);
            BlobContinuationToken pBlobContinuationToken = null;
            BlobResultSegment segment;
            CloudBlobContainer container = this.ContainerObter(pStorageConnectionString, pContainerNome, false);
            segment = this.ContainerListar(container, "", 10, pBlobContinuationToken);
            // The figure comes from the client overload, which reads every page of the container
            // listing.
            growByteBy = this.ContainerTotalBytes(cloudBlobClient, pContainerNome);
            return growByteBy;
        }

        public int ContainerTotalBytes(CloudBlobClient pCloudBlobClient, string pContainerNome)
        {
            int growByteBy = 0;
            BlobContinuationToken pBlobContinuationToken = null;
            BlobResultSegment segment;
            CloudBlobContainer container = this.ContainerObter(pCloudBlobClient, pContainerNome);
            long totalBytes = 0;
            do
            {
                // Zero as the page size leaves it to the service; the loop keeps requesting pages
                // until no continuation token comes back.
                segment = this.ContainerListar(container, "", 0, pBlobContinuationToken);
                // Only blob items are summed; flat listing means no folder-prefix entries are
                // returned anyway.
                foreach (CloudBlob item in segment.Results.OfType<CloudBlob>())
                {
                    totalBytes += item.Properties.Length;
                }
                pBlobContinuationToken = segment.ContinuationToken;
            }
            while (pBlobContinuationToken != null);
            // The long total is capped to fit the int result: e.g. blobs of 1,000 and 2,500 bytes
            // give 3,500, while 3 GB in total gives 2,147,483,647.
            growByteBy = (int)Math.Min(totalBytes, int.MaxValue);
            return growByteBy;
        }

        public int StorageArquivosCount(string pStorageConnectionString)
        {
            int growByteBy = 0;
            CloudStorageAccount storageAccount = base.ConexaoObter(pStorageConnectionString);
            CloudBlobClient cloudBlobClient = base.ClienteObter(storageAccount);
            IEnumerable<CloudBlobContainer> enumerable = cloudBlobClient.ListContainers(null, ContainerListingDetails.None, null, null);
            foreach (CloudBlobContainer container in enumerable)
            {
                growByteBy += this.ContainerArquivosCount(cloudBlobClient, container.Name);
            }
            return growByteBy;
        }

        public int ContainerArquivosCount(string pStorageConnectionString, string pContainerNome)
        {
            int growByteBy = 0;
            CloudStorageAccount storageAccount = base.ConexaoObter(pStorageConnectionString);
            CloudBlobClient cloudBlobClient = base.ClienteObter(storageAccount);
            BlobContinuationToken pBlobContinuationToken = null;
            BlobResultSegment segment;
            CloudBlobContainer container = this.ContainerObter(pStorageConnectionString, pContainerNome, false);
            segment = this.ContainerListar(container, "", 10, pBlobContinuationToken);
            // The count comes from the client overload, which lists the whole container.
            growByteBy = this.ContainerArquivosCount(cloudBlobClient, pContainerNome);
            return growByteBy;
        }

        public int ContainerArquivosCount(CloudBlobClient pCloudBlobClient, string pContainerNome)
        {
            int growByteBy = 0;
            BlobContinuationToken pBlobContinuationToken = null;
            BlobResultSegment segment;
            CloudBlobContainer container = this.ContainerObter(pCloudBlobClient, pContainerNome);
            // Flat listing counts every blob in every virtual folder; Count walks all pages of the
            // listing.
            growByteBy = container.ListBlobs(null, true, BlobListingDetails.None, null, null).Count<IListBlobItem>();
            return growByteBy;
        }

        public string TokenArquivoObter(CloudBlobContainer pCloudBlobContainer, string pCaminhoCompletoArquivo, int pTempoValidadeToken)
        {
            // pCaminhoCompletoArquivo is the blob's name within the container, folder part
            // included.
            CloudBlob blob = pCloudBlobContainer.GetBlockBlobReference(pCaminhoCompletoArquivo);
            string blobToken = GetSasForBlob(blob, SharedAccessBlobPermissions.Read, pTempoValidadeToken);
            return blobToken;
        }

        private PastaArquivo PastaArquivoObter(string pPastaArquivo)
        {
            PastaArquivo arquivo;
            arquivo = new PastaArquivo();
            // The last backslash-separated part is the file name, and the folder is the path with
            // "\" plus that name removed: "C:\dados\a.txt" gives folder "C:\dados" and file
            // "a.txt". With no backslash both parts come out as the whole string.
            string[] strArray = pPastaArquivo.Split(new char[] { '\\' });
            string str = strArray[strArray.Length - 1];
            string str2 = pPastaArquivo.Replace(string.Format(@"\{0}", str), string.Empty);
            arquivo.Pasta = str2;
            arquivo.Arquivo = str;
            return arquivo;
        }

        private string PastaArquivoUnir(string pPastaDestino, string pArquivoDestino)
        {
            string str = this.PastaComBarraFinalObter(pPastaDestino);
            // The folder is trimmed and given a trailing backslash if it is not empty: "docs" and
            // "a.txt" give "docs\a.txt", "docs\" gives the same, and an empty or blank folder
            // gives just "a.txt".
            string str2 = (str.Length > 0) ? string.Format("{0}{1}", str, pArquivoDestino) : pArquivoDestino;
            return str2;
        }

        private string PastaComBarraFinalObter(string pPasta)
        {
            string str = pPasta.Trim();
            if (str.Length > 0)
            {
                if (!str.EndsWith(@"\"))
                {
                    str = string.Format(@"{0}\", str);
                }
            }
            return str;
        }

        /// <summary>
        /// Signs a policy for this one blob with the given permission and returns the blob's URI
        /// with the signature appended, which can be used on its own to reach the blob.
        /// </summary>
        public static string GetSasForBlob(CloudBlob blob, SharedAccessBlobPermissions permission, int sasMinutesValid)
        {
            SharedAccessBlobPolicy policy = new SharedAccessBlobPolicy()
            {
                Permissions = permission,
                SharedAccessStartTime = new DateTimeOffset?((DateTimeOffset)DateTime.UtcNow.AddMinutes(-15.0)),
                SharedAccessExpiryTime = new DateTimeOffset?((DateTimeOffset)DateTime.UtcNow.AddMinutes((double)sasMinutesValid))
            };
            string sas = blob.GetSharedAccessSignature(policy);
            return string.Format(CultureInfo.InvariantCulture, "{0}{1}", new object[] { blob.Uri, sas });
        }

        /// <summary>
        /// Holds a local path split into its folder and its file name, as produced by
        /// PastaArquivoObter.
        /// </summary>
        private struct PastaArquivo
        {
            public string Pasta;
            public string Arquivo;
        }
    }
}
