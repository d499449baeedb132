/*
 * Exercises the blob, table and queue wrappers end to end against a development-storage account.
 * Each test creates its own uniquely named container, table or queue, then drives a full add,
 * read, count and remove cycle through the wrapper. Each assertion checks the storage state after
 * the preceding call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using Microsoft.WindowsAzure.Storage.Blob;
using Microsoft.WindowsAzure.Storage.Table;
using NORNERIO.Azure;
using Xunit;

namespace LaudoImagem.Tests.Azure
{
    /// <summary>
    /// Minimal table entity: the inherited PartitionKey and RowKey plus one string column.
    /// </summary>
    public class Registro : TableEntity
    {
        public string Nome { get; set; }
    }

    // Against azurite (stubs/start), the local Azure Storage emulator.
    public class NORNERIOAzureTests
    {
        private const string Conta = "UseDevelopmentStorage=true";

        static NORNERIOAzureTests()
        {
            // Runs once, before any test in this class uses storage.
            AzureDeleteSemCorpo.Garantir();
        }

        private static string NomeObter(string pPrefixo)
        {
            // The "N" format gives 32 hex digits with no hyphens, so the name is the prefix plus
            // 12 hex characters. "Teste" becomes a 17-character name that differs on every run and
            // does not collide with leftovers from earlier runs.
            return pPrefixo + Guid.NewGuid().ToString("N").Substring(0, 12);
        }

        [Fact]
        public void BlobsSaoEnviadosBaixadosPorTokenContadosERemovidos()
        {
            BlobStorage vBlobStorage = new BlobStorage();
            CloudBlobContainer vContainer = vBlobStorage.ContainerObter(Conta, NomeObter("Teste"), true);
            string vArquivo = Path.Combine(Path.GetTempPath(), NomeObter("laudo") + ".pdf");
            File.WriteAllText(vArquivo, "%PDF-1.4 laudo");

            // The same local file is uploaded twice under different names in the "exames" folder,
            // giving exactly two blobs to count.
            vBlobStorage.BlobUpload(vArquivo, vContainer, "exames", "LN1_01.pdf");
            vBlobStorage.BlobUpload(vArquivo, vContainer, "exames", "LN1_02.pdf");
            Assert.Equal(2, vBlobStorage.CountBlobs(vContainer));
            Assert.Equal(2, vBlobStorage.ContainerArquivosCount(Conta, vContainer.Name));

            // Lookups pass a backslash path while the listing below reports "exames/…", so the
            // test expects both forms to reach the same blob.
            CloudBlockBlob vBlob = vBlobStorage.BlobObter(vContainer, "exames\\LN1_01.pdf", 15);
            string vBaixado = Path.Combine(Path.GetTempPath(), NomeObter("baixado"));
            vBlobStorage.BlobDownload(vBlob, vBaixado);
            Assert.Equal("%PDF-1.4 laudo", File.ReadAllText(vBaixado));
            // The returned token URL must be downloadable by a plain WebClient with no storage
            // credentials.
            using (WebClient vWeb = new WebClient())
                Assert.Equal("%PDF-1.4 laudo", vWeb.DownloadString(vBlobStorage.TokenArquivoObter(vContainer, "exames\\LN1_02.pdf", 15)));
            CloudBlockBlob vReferencia = vContainer.GetBlockBlobReference("exames\\LN1_02.pdf");
            // FetchAttributes loads the stored properties; without it ContentType would not come
            // from the server.
            vReferencia.FetchAttributes();
            Assert.Equal("application/pdf", vReferencia.Properties.ContentType);

            vBlobStorage.BlobRemover(vContainer, "exames", "LN1_01.pdf");
            Assert.Equal(1, vBlobStorage.CountBlobs(vContainer));
            // After removal, a listing from an empty prefix returns only the second blob, with its
            // name joined by a forward slash.
            Assert.Equal(new[] { "exames/LN1_02.pdf" }, vBlobStorage.ContainerListar(vContainer, "", 0, null).Results.Cast<CloudBlockBlob>().Select(b => b.Name));
        }

        [Fact]
        public void RegistrosDeTabelaSaoInseridosConsultadosPorPaginaAtualizadosERemovidos()
        {
            TableStorage<Registro> vTabela = new TableStorage<Registro>(NomeObter("Teste"), Conta);
            // Table keys may not contain a backslash or '#', so these keys check that the wrapper
            // still stores and finds them.
            vTabela.TabelaRegistroAdicionar(new Registro { PartitionKey = "C:\\pasta", RowKey = "a#1", Nome = "um" });
            // Range(2, 4) yields 2 to 5, so the batch adds a#2 to a#5, making five rows in all.
            vTabela.TabelaRegistroAdicionarLotes(Enumerable.Range(2, 4).Select(i => new Registro { PartitionKey = "C:\\pasta", RowKey = "a#" + i, Nome = "n" + i }).ToList());

            Registro vLido = vTabela.TabelaRegistroObter("C:\\pasta", "a#1");
            Assert.Equal("um", vLido.Nome);
            vLido.Nome = "alterado";
            vTabela.TabelaRegistroAtualizar(vLido);
            Assert.Equal("alterado", vTabela.TabelaRegistroObter("C:\\pasta", "a#1").Nome);

            TableContinuationToken vToken = null;
            // Five rows with Take(3) give a first page of 3 and a non-null continuation token.
            // Passing that token back returns the remaining 2.
            List<Registro> vPagina = vTabela.Paginar(new TableQuery<Registro>().Take(3), ref vToken);
            Assert.Equal(3, vPagina.Count);
            Assert.NotNull(vToken);
            Assert.Equal(2, vTabela.Paginar(new TableQuery<Registro>().Take(3), ref vToken).Count);

            vTabela.TabelaRegistroRemover("C:\\pasta", "a#1");
            // Removing a missing row returns a result whose Result is null instead of throwing.
            Assert.Null(vTabela.TabelaRegistroRemover("C:\\pasta", "a#99").Result);
            // Reading a removed row yields an entity with a null PartitionKey rather than a null
            // reference.
            Assert.Null(vTabela.TabelaRegistroObter("C:\\pasta", "a#1").PartitionKey);
            // Five rows minus a#1 leaves 4.
            Assert.Equal(4, vTabela.TabelaRegistrosObter(new TableQuery<Registro>()).Count);
            Assert.True(vTabela.TabelaRemover());
        }

        [Fact]
        public void MensagensDaFilaSaoAdicionadasObtidasContadasERemovidas()
        {
            QueueStorage vFila = new QueueStorage(NomeObter("fila"), Conta);
            vFila.AddMensagem(new[] { "um", "dois" });
            Assert.Equal(2, vFila.Count());

            // The 30-second visibility timeout hides the message from other readers while it is
            // being processed. The first message added, "um", is expected first.
            var vMensagem = vFila.MensagemObter(TimeSpan.FromSeconds(30));
            Assert.Equal("um", vMensagem.AsString);
            vFila.MensagemRemover(vMensagem);
            // Only "dois" remains, though up to 5 are requested.
            Assert.Equal(new[] { "dois" }, vFila.ListaMensagemObter(5).Select(m => m.AsString));
            Assert.Equal(1, vFila.Count());
            vFila.FilaRemover();
        }
    }
}
