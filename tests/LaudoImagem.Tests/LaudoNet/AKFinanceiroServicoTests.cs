using System.IO;
using System.Linq;
using AKServicoTarefaNegocio;
using Xunit;

namespace LaudoImagem.Tests.LaudoNet
{
    // AKFinanceiroServico (009 over 015) run by stubs/servico: its cycle posts the exam of a queued
    // finance task to the RenbeNia stand-in, which records it in /tmp/renbenia/LancamentoIntegrar.xml.
    [Collection("AKServicoTarefa")]
    public class AKFinanceiroServicoTests
    {
        private const string Registros = "/tmp/renbenia/LancamentoIntegrar.xml";

        private static string[] LancamentosObter(string pExame)
        {
            // A missing file means nothing has been posted yet and counts as no entries. Matching
            // Codigo="<exam>" keeps only that exam's entries.
            return File.Exists(Registros) ? File.ReadAllLines(Registros).Where(l => l.Contains("Codigo=\"" + pExame + "\"")).ToArray() : new string[0];
        }

        [Fact]
        public void LancamentoDoExameIntegradoETarefaConcluida()
        {
            // Counted before the run so the asserts can expect exactly one more entry per exam.
            int vAntes = LancamentosObter("LN0002").Length;
            int vAntesSemData = LancamentosObter("LN0003").Length;
            AKServicoTarefa vTarefa = ServicoEmExecucao.TarefaAdicionar(13, "LN0002");
            AKServicoTarefa vTarefaSemData = ServicoEmExecucao.TarefaAdicionar(13, "LN0003");
            try
            {
                using (new ServicoEmExecucao("AKFinanceiroServico"))
                {
                    vTarefa = ServicoEmExecucao.TarefaTentadaObter(vTarefa);
                    vTarefaSemData = ServicoEmExecucao.TarefaTentadaObter(vTarefaSemData);
                }
            }
            finally
            {
                // Both tasks and their error occurrences are removed even when the service fails
                // to start or a wait times out. The occurrences go before the task they name.
                foreach (AKServicoTarefa lTarefa in new[] { vTarefa, vTarefaSemData })
                {
                    new AKServicoTarefaErroOcorrencia().RemoverPorIdAKServicoTarefa(lTarefa.IdAKServicoTarefa);
                    lTarefa.Remover(lTarefa);
                }
            }

            Assert.Equal("", vTarefa.Erro);
            Assert.Equal((int)eAKServicoTarefaStatus.Concluido, vTarefa.IdAKServicoTarefaStatus);
            // An exam with no date and no category is posted too.
            Assert.Equal("", vTarefaSemData.Erro);
            Assert.Equal(vAntesSemData + 1, LancamentosObter("LN0003").Length);
            Assert.Contains("IdCategoria=\"0\"", LancamentosObter("LN0003").Last());
            string[] vLancamentos = LancamentosObter("LN0002");
            Assert.Equal(vAntes + 1, vLancamentos.Length);
            // Billed to the insurer (Id_FaturarPor 1): its operator is the payer, the exam type the group.
            Assert.Contains("<CedenteSacado CPFCNPJ=\"33444555000102\" Nome=\"Operadora Exemplo\"", vLancamentos.Last());
            Assert.Contains("Valor=\"250.50\"", vLancamentos.Last());
            Assert.Contains("Grupo=\"Endoscopia\" IdCategoria=\"1\"", vLancamentos.Last());
        }
    }
}
