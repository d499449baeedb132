using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace LaudoImagem.Tests.Atualizador
{
    // AKAppAtualizacaoServico (006 over 005) run by stubs/servico in a cycle where no registered app needs an
    // update, so every job runs (CicloSemAtualizacao). Starting and stopping a service (ServiceController)
    // throws under Mono on Linux: those errors reach LogHelper's LOG files.
    [Collection("AKServicoTarefa")]
    public class AKAppAtualizacaoServicoTests : IClassFixture<CicloSemAtualizacao>
    {
        /// <summary>
        /// One CicloSemAtualizacao runs before the first test and serves the whole class, so these
        /// tests only read what that single cycle left.
        /// </summary>
        private readonly CicloSemAtualizacao ciclo;

        public AKAppAtualizacaoServicoTests(CicloSemAtualizacao pCiclo)
        {
            ciclo = pCiclo;
        }

        [Fact]
        public void IniciarEntraComAEmpresaDoLI_CILEGravaAConfigDoRenbeNia()
        {
            // The stand-in gives app 9's config only to a login of LI_CIL's company (1001): its registrosPorPagina
            // lands in the run copy's exe.config; its LaudoImagem connection, the same string, is left as it is.
            XElement[] vConfig = XDocument.Load(AtualizadorCiclo.PastaAtualizador + "AKAppAtualizacaoServico.exe.config").Descendants("add").ToArray();
            Assert.Equal("20", vConfig.Single(a => (string)a.Attribute("key") == "registrosPorPagina").Attribute("value").Value);
            Assert.Equal("SqlServerNpgsql", vConfig.Single(a => (string)a.Attribute("name") == "LaudoImagem").Attribute("providerName").Value);
            Assert.Contains("Processo finalizado.", ciclo.Ciclo.Eventos);
        }

        [Fact]
        public void LogErroColetarEnviaOsErrosDoServicoERemoveOsConfirmados()
        {
            string vEnviados = string.Join("", ciclo.Ciclo.RegistrosNovos("AKPerfilAppLogErroSalvar"));
            // The LOG files' day-first dates come back in ISO form: "05/03/2024 10:20:31" is sent
            // as "2024-03-05T10:20:31" and the error as "<Marca> 1".
            for (int i = 1; i <= 2; i++)
                Assert.Contains(string.Format("<Erro IdAKPerfilApp=\"5\" Arquivo=\"{0}log/LOG{1}.txt\" Versao=\"1.0.1.0\" Data=\"2024-03-05T10:20:3{1}\" Erro=\"{2} {1}\"",
                    AtualizadorCiclo.PastaServico, i, ciclo.Marca), vEnviados);
            // Every file the service confirmed is gone, so both were sent and accepted.
            Assert.Empty(Directory.GetFiles(AtualizadorCiclo.PastaServico + "log"));
        }

        [Fact]
        public void AKExecutarRodaAsAcoesEmSeusBancosEAsConclui()
        {
            // The table was emptied before the cycle, so a count of 1 means action 2 ran once in
            // LaudoImagem and action 3 once in AKServicoTarefa.
            Assert.Equal(1, CicloSemAtualizacao.AcoesObter("LaudoImagem", 2));
            Assert.Equal(1, CicloSemAtualizacao.AcoesObter("AKServicoTarefa", 3));
            string vConcluidas = string.Join("", ciclo.Ciclo.RegistrosNovos("AKExecutarConcluir"));
            // All three actions, including 1, which writes no row checked here, must be concluded
            // with code 0.
            Assert.All(new[] { 1, 2, 3 }, a => Assert.Contains("IdAcao=\"" + a + "\"><status codigo=\"0\"", vConcluidas));
        }

        [Fact]
        public void AppReiniciarSegueOPlanoAtePararOServicoERegistraOErro()
        {
            ErroDoServicoVerificar("AppReiniciar");
            // The stop failed, so the restart must not be reported as done.
            Assert.Empty(ciclo.Ciclo.RegistrosNovos("AKPerfilAppReiniciarSalvar"));
        }

        [Fact]
        public void AppPararComALicencaRecusadaTentaPararOServicoERegistraOErro()
        {
            ErroDoServicoVerificar("AppParar");
        }

        // The LOG file (AKControleDeErro: App|||Ver|||dd/MM/yyyy HH:mm:ss|||Erro|||Stack|||Id) of the registered
        // service's stop in pMetodo, which ServiceController cannot do under Mono.
        private void ErroDoServicoVerificar(string pMetodo)
        {
            Assert.Contains(ciclo.Ciclo.Logs, l => l[4].Contains("AKAppAtualizacao." + pMetodo + " ("));
            string[] vLog = ciclo.Ciclo.Logs.First(l => l[4].Contains("AKAppAtualizacao." + pMetodo + " ("));
            // Field 4, the stack, is only searched for the method; the other fields are compared
            // whole.
            Assert.Equal(new[] { "AKAppAtualizacaoServico", "0.0.0.0", "The method or operation is not implemented.", AtualizadorCiclo.Servico },
                new[] { vLog[0], vLog[1], vLog[3], vLog[5] });
            // Only the shape is checked, since the time is the run's own.
            Assert.Matches(@"^\d\d/\d\d/\d{4} \d\d:\d\d:\d\d$", vLog[2]);
        }
    }
}
