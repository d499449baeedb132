using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using AKServicoTarefaNegocio;
using Microsoft.WindowsAzure.Storage;
using NORNERIO.Util;
using QuavaNix;
using Xunit;

namespace LaudoImagem.Tests.LaudoNet
{
    // LaudoNetClientService (016 over 015) run by stubs/servico: its cycle takes the queued LaudoNet
    // tasks, publishes the exams of the LaudoImagem database (PDF pages to azurite, data to the
    // RenbeNia stand-in) and removes them.
    [Collection("AKServicoTarefa")]
    public class LaudoNetClientServiceTests
    {
        /// <summary>
        /// This name also chooses the run config file read in the first test.
        /// </summary>
        private const string Servico = "LaudoNetClientService";
        private const int cAcaoPublicar = 1, cAcaoRemover = 2;
        /// <summary>
        /// xUnit makes a new instance of the class for each test, so each test has its own
        /// Integracao.
        /// </summary>
        private readonly Integracao integracao = new Integracao();

        private string TokenObter()
        {
            return integracao.Login("1001", 1, "teste-laudonet", 5).Token;
        }

        /// <summary>
        /// The task is queued before the service starts, so the first cycle, which runs at once,
        /// finds it. The return leaves the using, which stops the service, before finally deletes
        /// the task, and the task is deleted even when waiting times out.
        /// </summary>
        private static AKServicoTarefa TarefaExecutar(int pIdAKServicoTarefaAcao, string pExame)
        {
            AKServicoTarefa vTarefa = ServicoEmExecucao.TarefaAdicionar(pIdAKServicoTarefaAcao, pExame);
            try
            {
                using (new ServicoEmExecucao(Servico))
                    return ServicoEmExecucao.TarefaTentadaObter(vTarefa);
            }
            finally
            {
                new AKServicoTarefaErroOcorrencia().RemoverPorIdAKServicoTarefa(vTarefa.IdAKServicoTarefa);
                vTarefa.Remover(vTarefa);
            }
        }

        private static LNExameRemover Remocao(string pExame)
        {
            return new LNExameRemover { Empresa = "1001", ExameNumero = pExame };
        }

        [Fact]
        public void ExamePublicadoComSuasPaginasNoAzureENoRenbeNia()
        {
            // The PDF folder is read from the service's own run config, so the files land where
            // the service looks.
            string vPasta = XDocument.Load(Path.Combine(ServicoEmExecucao.Raiz, "stubs", "servicos", Servico + ".exe.config"))
                .Descendants("add").Single(a => (string)a.Attribute("key") == "PastaPDFOrigem").Attribute("value").Value;
            Directory.CreateDirectory(vPasta);
            // A GUID makes the content unique, so the downloaded blob must come from this run.
            string vConteudo = "%PDF " + Guid.NewGuid().ToString("N");
            // p = 1 and 2 give LN0001_01.pdf and LN0001_02.pdf.
            for (int p = 1; p <= 2; p++)
                File.WriteAllText(Path.Combine(vPasta, "LN0001_0" + p + ".pdf"), vConteudo + " página " + p);

            AKServicoTarefa vTarefa = TarefaExecutar(cAcaoPublicar, "LN0001");

            Assert.Equal("", vTarefa.Erro);
            Assert.Equal((int)eAKServicoTarefaStatus.Executada, vTarefa.IdAKServicoTarefaStatus);
            var vContainer = CloudStorageAccount.DevelopmentStorageAccount.CreateCloudBlobClient().GetContainerReference("lnpdf");
            Assert.Equal(vConteudo + " página 2", vContainer.GetBlockBlobReference("LN0001_02.pdf").DownloadText());
            // A successful removal shows the service published the exam, and it also clears it for
            // the next run.
            Assert.Equal(0, integracao.LNExameRemover(TokenObter(), Remocao("LN0001")).Status.Codigo);
        }

        [Fact]
        public void ExamePublicadoRemovidoDoRenbeNia()
        {
            string vExame = "LN" + Guid.NewGuid().ToString("N").Substring(0, 10);
            string vToken = TokenObter();
            // The exam is published directly, so the removal task has something to remove.
            Assert.Equal(0, integracao.LNExamePublicar(vToken, new LNExamePublicar { Empresa = "1001", ExameNumero = vExame, QuantidadeDePaginas = 1 }).Status.Codigo);

            AKServicoTarefa vTarefa = TarefaExecutar(cAcaoRemover, vExame);

            Assert.Equal((int)eAKServicoTarefaStatus.Executada, vTarefa.IdAKServicoTarefaStatus);
            // A second removal after the service's must fail.
            Assert.NotEqual(0, integracao.LNExameRemover(vToken, Remocao(vExame)).Status.Codigo);
        }

        [Fact]
        public void ExameInexistenteRegistraAFalhaEATarefaFicaNaFila()
        {
            string vExame = "LN" + Guid.NewGuid().ToString("N").Substring(0, 10);

            string vErro = string.Format("O campo Número do exame '{0}' não é válido", vExame);

            AKServicoTarefa vTarefa = TarefaExecutar(cAcaoPublicar, vExame);
            // The text is escaped for SQL before it goes into the filter. This error record is
            // outside TarefaExecutar's cleanup, so the test deletes it itself.
            AKServicoTarefaErro vRegistrado = Assert.Single(new AKServicoTarefaErroCol(string.Format("erro = '{0}'", AKString.TextoParaSQL(vErro)), ""));
            vRegistrado.Remover(vRegistrado);

            Assert.Equal(vErro, vTarefa.Erro);
            Assert.Equal((int)eAKServicoTarefaStatus.Agendada, vTarefa.IdAKServicoTarefaStatus);
            // On failure the task goes back to Agendada, with its next try 10 minutes after the
            // last.
            Assert.Equal(vTarefa.DataUltimaTentativa.Value.AddMinutes(10), vTarefa.DataProximaTentativa.Value);
        }
    }
}
