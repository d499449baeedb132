/*
 * Tests LIAzure's publishing of an exam's PDF pages, reading them by URL and removing them, its
 * paging across several containers, and where its account comes from, with or without a login key.
 * Folder, exam and container names carry a new GUID each time, so one run never finds another
 * run's blobs.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using LIAzure;
using Microsoft.WindowsAzure.Storage.Blob;
using NORNERIO.Azure;
using QuavaNix;
using Xunit;

namespace LaudoImagem.Tests.Azure
{
    // LIAzure against azurite, with company 1001's account as the RenbeNia stand-in and the LIAzure database give it.
    public class LIAzureTests
    {
        private const string Empresa = "1001";

        static LIAzureTests()
        {
            // Garantir does nothing itself: calling it runs AzureDeleteSemCorpo's static
            // constructor, which gives each DELETE a ContentLength of 0.
            AzureDeleteSemCorpo.Garantir();
        }

        private static string ChaveObter()
        {
            return new Integracao().Login(Empresa, 1, "teste-liazure", 9).Chave;
        }

        // A Windows folder (\), as the services' settings give it; the run maps it (MONO_IOMAP=all).
        private static string PastaObter()
        {
            string vPasta = Path.Combine(Path.GetTempPath(), "liazure-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(vPasta);
            // For example /tmp/liazure-<guid> becomes \tmp\liazure-<guid>\, and the trailing
            // backslash lets file names be appended straight on.
            return vPasta.Replace('/', '\\') + "\\";
        }

        [Fact]
        public void PaginasDoExameSaoPublicadasLidasPelaURLERemovidas()
        {
            string vPasta = PastaObter();
            string vExame = "LN" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // Pages are named exam, underscore, two-digit page, as in LN1a2b3c4d_01.pdf and
            // LN1a2b3c4d_02.pdf.
            for (int p = 1; p <= 2; p++)
                File.WriteAllText(vPasta + string.Format("{0}_{1:D2}.pdf", vExame, p), "%PDF página " + p);

            global::LIAzure.LIAzure vLIAzure = new global::LIAzure.LIAzure(Empresa, ChaveObter());
            Assert.Equal("UseDevelopmentStorage=true", vLIAzure.AzureConnectionString);
            // 2 is the page count, matching the two files just written.
            vLIAzure.LNPDFPublicar(vPasta, vExame, 2);

            string vURL = vLIAzure.LNPDFURLObter(vExame, 2);
            using (WebClient vWeb = new WebClient())
            {
                Assert.Equal("%PDF página 2", System.Text.Encoding.UTF8.GetString(vWeb.DownloadData(vURL)));
                vLIAzure.LNPDFRemover(vExame, 2);
                // After removal the same URL must answer 404, not merely fail.
                WebException vErro = Assert.Throws<WebException>(() => vWeb.DownloadData(vURL));
                Assert.Equal(HttpStatusCode.NotFound, ((HttpWebResponse)vErro.Response).StatusCode);
            }
        }

        [Fact]
        public void PaginacaoPercorreOsContainersEmSequencia()
        {
            BlobStorage vBlobStorage = new BlobStorage();
            string vArquivo = Path.GetTempFileName();
            string[] vContainers = { "pag" + Guid.NewGuid().ToString("N"), "pag" + Guid.NewGuid().ToString("N"), "pag" + Guid.NewGuid().ToString("N") };
            // Three, one and two blobs in pages of two fill exactly three pages, with the second
            // page taking container 1's last blob and container 2's only one.
            int[] vBlobs = { 3, 1, 2 };
            for (int c = 0; c < vContainers.Length; c++)
                for (int i = 1; i <= vBlobs[c]; i++)
                    vBlobStorage.BlobUpload(vArquivo, vBlobStorage.ContainerObter("UseDevelopmentStorage=true", vContainers[c], true), "", "b" + i);

            // The second page ends where the second container ends: the third goes on with the third container.
            global::LIAzure.LIAzure vLIAzure = new global::LIAzure.LIAzure(Empresa, ChaveObter());
            AKBlobPaginacao vPaginacao = new AKBlobPaginacao { ContainersPaginacao = vContainers };
            string[] vPaginas = new string[3];
            for (int p = 0; p < 3; p++)
            {
                // vPaginacao keeps every blob returned so far, so the page just fetched is
                // whatever lies past this count.
                int vAntes = vPaginacao.Count;
                vPaginacao = vLIAzure.PaginarTodos(vPaginacao, "", 2);
                // Container names are random, so each blob is labelled pag1 to pag3 by its
                // container's index.
                vPaginas[p] = string.Join(",", vPaginacao.Skip(vAntes).Select(b => "pag" + (Array.IndexOf(vContainers, b.Container.Name) + 1) + "/" + b.Name));
            }
            Assert.Equal(new[] { "pag1/b1,pag1/b2", "pag1/b3,pag2/b1", "pag3/b1,pag3/b2" }, vPaginas);

            // A new pagination starts at the first blob, wherever an earlier one stopped.
            vLIAzure.PaginarTodos(new AKBlobPaginacao { ContainersPaginacao = vContainers }, "", 1);
            Assert.Equal("b1", vLIAzure.PaginarTodos(new AKBlobPaginacao { ContainersPaginacao = vContainers }, "", 1).Single().Name);
        }

        [Fact]
        public void ContaDaEmpresaVemDoBancoLIAzure()
        {
            global::LIAzure.LIAzure vLIAzure = new global::LIAzure.LIAzure(Empresa);
            Assert.Equal(new[] { "UseDevelopmentStorage=true", "http://127.0.0.1:10000/devstoreaccount1" },
                new[] { vLIAzure.AzureConnectionString, vLIAzure.StorageAccountUrl });
        }
    }
}
