using System.Collections.Generic;
using Microsoft.WindowsAzure.Storage.Blob;

namespace LIAzure
{
    /// <summary>
    /// Página de blobs da paginação do LIAzure: os blobs encontrados, o segmento da última consulta
    /// (com o ContinuationToken para a próxima página) e os containers que ainda faltam percorrer.
    /// </summary>
    public class AKBlobPaginacao : List<CloudBlockBlob>
    {
        /// <summary>
        /// Its ContinuationToken resumes the next page; a null token means this container has no
        /// more blobs.
        /// </summary>
        public BlobResultSegment CurrentBlobResultSegment { get; set; }

        public string[] ContainersPaginacao { get; set; }
    }
}
