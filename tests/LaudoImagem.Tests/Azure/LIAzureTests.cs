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

        private static string ChaveObter()
        {
            return new Integracao().Login(Empresa, 1, "teste-liazure", 9).Chave;
        }

        // A Windows folder (\), as the services' settings give it; the run maps it (MONO_IOMAP=all).
        private static string PastaObter()
        {
            string vPasta = Path.Combine(Path.GetTempPath(), "liazure-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(vPasta);
            return vPasta.Replace('/', '\\') + "\\";
        }

        [Fact]
        public void PaginasDoExameSaoPublicadasLidasPelaURLERemovidas()
        {
            string vPasta = PastaObter();
            string vExame = "LN" + Guid.NewGuid().ToString("N").Substring(0, 8);
            for (int p = 1; p <= 2; p++)
                File.WriteAllText(vPasta + string.Format("{0}_{1:D2}.pdf", vExame, p), "%PDF página " + p);

            global::LIAzure.LIAzure vLIAzure = new global::LIAzure.LIAzure(Empresa, ChaveObter());
            Assert.Equal("UseDevelopmentStorage=true", vLIAzure.AzureConnectionString);
            vLIAzure.LNPDFPublicar(vPasta, vExame, 2);

            string vURL = vLIAzure.LNPDFURLObter(vExame, 2);
            using (WebClient vWeb = new WebClient())
            {
                Assert.Equal("%PDF página 2", System.Text.Encoding.UTF8.GetString(vWeb.DownloadData(vURL)));
                vLIAzure.LNPDFRemover(vExame, 2);
                WebException vErro = Assert.Throws<WebException>(() => vWeb.DownloadData(vURL));
                Assert.Equal(HttpStatusCode.NotFound, ((HttpWebResponse)vErro.Response).StatusCode);
            }
        }

        [Fact]
        public void PaginacaoPercorreOsContainersEmSequencia()
        {
            BlobStorage vBlobStorage = new BlobStorage();
            string vArquivo = Path.GetTempFileName();
            string[] vContainers = { "pag" + Guid.NewGuid().ToString("N"), "pag" + Guid.NewGuid().ToString("N") };
            foreach (string vContainer in vContainers)
                for (int i = 1; i <= 2; i++)
                    vBlobStorage.BlobUpload(vArquivo, vBlobStorage.ContainerObter("UseDevelopmentStorage=true", vContainer, true), "", "arquivo" + i + ".txt");

            global::LIAzure.LIAzure vLIAzure = new global::LIAzure.LIAzure(Empresa, ChaveObter());
            AKBlobPaginacao vPaginacao = vLIAzure.PaginarTodos(new AKBlobPaginacao { ContainersPaginacao = vContainers }, "", 3);
            Assert.Equal(3, vPaginacao.Count);
            Assert.Equal(new[] { vContainers[1] }, vPaginacao.ContainersPaginacao);

            vPaginacao = vLIAzure.PaginarTodos(vPaginacao, "", 3);
            Assert.Equal(4, vPaginacao.Select(b => b.Container.Name + "/" + b.Name).Distinct().Count());
        }

        [Fact]
        public void ContaDaEmpresaVemDoBancoLIAzure()
        {
            global::LIAzure.LIAzure vLIAzure = new global::LIAzure.LIAzure(Empresa);
            Assert.Equal(new[] { "UseDevelopmentStorage=true", "http://127.0.0.1:10000/devstoreaccount1" },
                new[] { vLIAzure.AzureConnectionString, vLIAzure.StorageAccountUrl });
        }

        [Fact]
        public void VersaoDoAplicativoEBaixadaComAsSubpastasPeloLoginAtivo()
        {
            BlobStorage vBlobStorage = new BlobStorage();
            string vAplicativo = "App" + Guid.NewGuid().ToString("N").Substring(0, 10);
            CloudBlobContainer vContainer = vBlobStorage.ContainerObter("UseDevelopmentStorage=true", vAplicativo, true);
            string vArquivo = Path.GetTempFileName();
            File.WriteAllText(vArquivo, "versão nova");
            vBlobStorage.BlobUpload(vArquivo, vContainer, "1_0_45_3", "LaudoNetClientService.exe");
            vBlobStorage.BlobUpload(vArquivo, vContainer, "1_0_45_3\\pt-BR", "Recursos.dll");
            vBlobStorage.BlobUpload(vArquivo, vContainer, "1_0_45_2", "Antigo.dll");

            new LIAzureLogin().Login(Empresa, ChaveObter(), true);
            string vPasta = PastaObter();
            new LIBlobStorage().Download(vAplicativo, "1_0_45_3", vPasta + "Versoes\\1_0_45_3", true);

            Assert.Equal("versão nova", File.ReadAllText(vPasta + "Versoes\\1_0_45_3\\LaudoNetClientService.exe"));
            Assert.Equal("versão nova", File.ReadAllText(vPasta + "Versoes\\1_0_45_3\\pt-BR\\Recursos.dll"));
            Assert.False(File.Exists(vPasta + "Versoes\\1_0_45_3\\Antigo.dll"));
        }
    }
}
