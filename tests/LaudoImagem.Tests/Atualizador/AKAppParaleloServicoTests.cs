using Xunit;

namespace LaudoImagem.Tests.Atualizador
{
    // AKAppParaleloServico (007) run by stubs/servico: it starts, reads its settings and runs its (empty) cycle.
    public class AKAppParaleloServicoTests
    {
        [Fact]
        public void ServicoIniciaERodaSeuCiclo()
        {
            // Taken before the service starts and handed to CicloAguardar as the starting point,
            // so events of earlier runs are not counted.
            int vDesde = ServicoEmExecucao.EventoUltimoObter();
            string vEventos;
            using (new ServicoEmExecucao("AKAppParaleloServico"))
                vEventos = ServicoEmExecucao.CicloAguardar("AKAppParalelo", vDesde);

            Assert.Contains("Serviço Iniciado.", vEventos);
            Assert.Contains("Processo finalizado.", vEventos);
            // This is the opening of a cycle error message, so its absence means the cycle ran
            // without one.
            Assert.DoesNotContain("Ao executar o serviço", vEventos);
        }
    }
}
