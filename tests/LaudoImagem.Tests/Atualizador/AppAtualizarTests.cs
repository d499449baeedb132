using System.IO;
using System.Linq;
using System.Xml.Linq;
using Microsoft.WindowsAzure.Storage;
using Microsoft.WindowsAzure.Storage.Blob;
using Xunit;

namespace LaudoImagem.Tests.Atualizador
{
    // AKAppAtualizacaoServico's AppAtualizar run by stubs/servico: LaudoNetClientService is installed with its built
    // exe (file version 0.0.0.0) and the stand-in gives app 5 version 1.0.1.0, whose files are in azurite
    // (container = app name, folder = version). The cycle ends at the service stop, which ServiceController
    // cannot do under Mono; the backup and the swap of the files come after it.
    public class AppAtualizarTests
    {
        [Fact]
        public void VersaoNovaBaixadaEConfigReescritaAteAParadaDoServico()
        {
            string vCompilado = Path.Combine(ServicoEmExecucao.Raiz, "016_LaudoNetClientService", "bin", "Debug", "LaudoNetClientService.exe");
            // Container names must be lower case; the blob folder is the version with '_' for '.'.
            CloudBlobContainer vContainer = CloudStorageAccount.DevelopmentStorageAccount.CreateCloudBlobClient().GetContainerReference("laudonetclientservice");
            vContainer.CreateIfNotExists();
            foreach (string lArquivo in new[] { vCompilado, vCompilado + ".config" })
                vContainer.GetBlockBlobReference("1_0_1_0/" + Path.GetFileName(lArquivo)).UploadFromFile(lArquivo);
            string vVersao = AtualizadorCiclo.PastaServico + "Versoes/1_0_1_0/";

            using (AtualizadorCiclo vCiclo = new AtualizadorCiclo(vCompilado))
            {
                try
                {
                    vCiclo.Executar();
                }
                finally
                {
                    // Removed even when the cycle throws, so a later run does not start with these
                    // blobs.
                    vContainer.DeleteIfExists();
                }

                Assert.Contains(vCiclo.RegistrosNovos("AKPerfilAppInstalacaoLogSalvar"), r => r.Contains("<App IdAKPerfilApp=\"5\" Major=\"1\" Minor=\"0\" Build=\"1\" Private=\"0\"") && r.Contains("EInicio=\"1\""));
                // Sorted because GetFiles gives no fixed order; the two marker files carry the
                // version in their names.
                Assert.Equal(new[] { "Completo_1_0_1_0.txt", "ConfigOK_1_0_1_0.txt", "LaudoNetClientService.exe", "LaudoNetClientService.exe.config" },
                    Directory.GetFiles(vVersao).Select(Path.GetFileName).OrderBy(n => n));
                // The downloaded config gets app 5's connection from the stand-in (AppConfigAtualizar).
                XElement vConexao = XDocument.Load(vVersao + "LaudoNetClientService.exe.config").Descendants("add").Single(a => (string)a.Attribute("name") == "LaudoImagem");
                Assert.Equal("Data Source=127.0.0.1;Initial Catalog=LaudoImagem;User Id=laudoimagem;Password=laudoimagem|SqlServerNpgsql",
                    vConexao.Attribute("connectionString").Value + "|" + vConexao.Attribute("providerName").Value);
                // The backup folder of the installed version is made; the stop's error reaches LogHelper's LOG file.
                Assert.Empty(Directory.GetFileSystemEntries(AtualizadorCiclo.PastaServico + "Versoes/0_0_0_0"));
                // Field 3 is the error message and field 4 the stack.
                Assert.Contains(vCiclo.Logs, l => l[3] == "The method or operation is not implemented." && l[4].Contains("ServicoControlador.ExecutarTarefa"));
                Assert.Contains("Ao executar o serviço ocorreu o seguinte erro:", vCiclo.Eventos);
            }
        }
    }
}
