using Microsoft.WindowsAzure.Storage.Blob;
using NORNERIO.Azure;
using NORNERIO.Util;

namespace LIAzure
{
    /// <summary>
    /// Versões dos aplicativos na conta Azure Storage do login ativo (LIAzureLogin): o container é o nome do
    /// aplicativo e cada versão ("1_0_45_3") é uma pasta dele.
    /// </summary>
    public class LIBlobStorage
    {
        /// <summary>
        /// Baixa todos os arquivos da versão do aplicativo para a pasta de destino, com as suas subpastas.
        /// </summary>
        /// <param name="pSobrescrever">Baixa de novo os arquivos que já existem na pasta de destino.</param>
        public void Download(string pAplicativoNome, string pVersao, string pPastaDestino, bool pSobrescrever)
        {
            BlobStorage vBlobStorage = new BlobStorage();
            // Login must have run first; otherwise ILIAzureLoginAtivo is null and this throws
            // NullReferenceException.
            CloudBlobContainer vContainer = vBlobStorage.ContainerObter(new LIAzureLogin().ILIAzureLoginAtivo.AzureConnectionString, pAplicativoNome, false);
            string vPrefixo = pVersao + "/";

            // The flat listing returns every blob under the version at any depth. Each item is
            // cast to CloudBlockBlob.
            foreach (IListBlobItem vItem in vContainer.ListBlobs(vPrefixo, true))
            {
                CloudBlockBlob vBlob = (CloudBlockBlob)vItem;
                // Version "1_0_45_3", blob "1_0_45_3/bin/a.dll" and destination "C:\App\" give
                // "C:\App\bin\a.dll".
                string vArquivo = string.Format("{0}\\{1}", pPastaDestino.TrimEnd('\\'), vBlob.Name.Substring(vPrefixo.Length).Replace('/', '\\'));
                string vPasta = vArquivo.Substring(0, vArquivo.LastIndexOf('\\'));

                if (!AKIO.PastaExiste(vPasta)) AKIO.PastaCriar(vPasta);
                if (AKIO.ArquivoExiste(vArquivo))
                {
                    // An existing file is kept unless pSobrescrever is set; if it is, the file is
                    // removed before the download.
                    if (!pSobrescrever) continue;
                    AKIO.ArquivoRemover(vArquivo);
                }
                vBlobStorage.BlobDownload(vBlob, vArquivo);
            }
        }
    }
}
