/*
 * Checks that failed runs of a queued task reach the error tables. Two failures with the same text
 * should share one error row and leave one occurrence each. A special occurrence is registered
 * straight from an action and owner, with no saved task, and is then found by owner and removed
 * along with its error. Each test builds its rows under a fresh GUID so that runs never see each
 * other's data. Each test reads back what it needs and deletes what it made before asserting, so a
 * failed assertion leaves no rows behind.
 */
using System;
using System.Linq;
using AKServicoTarefaNegocio;
using NORNERIO.Util;
using Xunit;

namespace LaudoImagem.Tests.Tarefa
{
    // The task queue's error tables: failed runs, the error registry and its occurrences.
    [Collection("AKServicoTarefa")]
    public class AKServicoTarefaErroTests
    {
        /// <summary>
        /// Occurrences go first because they refer to both the task and the error by id. The task
        /// and then the error can only be removed once nothing points at them.
        /// </summary>
        private static void TarefaComErrosRemover(AKServicoTarefa pTarefa, AKServicoTarefaErro pErro)
        {
            new AKServicoTarefaErroOcorrencia().RemoverPorIdAKServicoTarefa(pTarefa.IdAKServicoTarefa);
            pTarefa.Remover(pTarefa);
            pErro.Remover(pErro);
        }

        [Fact]
        public void ErroAchadoPeloTextoComSuasOcorrenciasPorTarefa()
        {
            // The apostrophe in the text is why the lookup below passes it through
            // AKString.TextoParaSQL. The GUID keeps the text unique, so the lookup by text can
            // only match this test's error.
            string vTexto = "Falha d'" + Guid.NewGuid().ToString("N");
            AKServicoTarefa vTarefa = AKServicoTarefaTests.TarefaAdicionar(AKServicoTarefaTests.cAcaoFinanceiro, Guid.NewGuid().ToString("N"));
            // The same text is registered twice. It should reuse one error row and add two
            // occurrences, which the asserts check as a single error and the pair [id, id].
            vTarefa.RegistrarFalhaDeExecucao(vTarefa, vTexto);
            vTarefa.RegistrarFalhaDeExecucao(vTarefa, vTexto);

            AKServicoTarefaErroCol vErros = new AKServicoTarefaErroCol(String.Format("erro = '{0}'", AKString.TextoParaSQL(vTexto)), "");
            // Occurrences are read here, before the cleanup deletes them.
            int[] vOcorrenciasErros = new AKServicoTarefaErroOcorrencia().ObterColecaoPorIdAKServicoTarefa(vTarefa.IdAKServicoTarefa).Select(o => o.IdAKServicoTarefaErro).ToArray();
            int vIdErro = Assert.Single(vErros).IdAKServicoTarefaErro;
            TarefaComErrosRemover(vTarefa, vErros[0]);

            Assert.Equal(new[] { vIdErro, vIdErro }, vOcorrenciasErros);
        }

        [Fact]
        public void OcorrenciaEspecialAdicionadaAchadaERemovida()
        {
            string vProprietario = Guid.NewGuid().ToString("N");
            string vWhere = String.Format("IdProprietario = '{0}'", vProprietario);

            // The owner GUID goes into both the error text and the owner column. That way the
            // where clause and the later text check each single out this call.
            AKServicoTarefaErroOcorrenciaEspecial vOcorrencia = new AKServicoTarefaErroOcorrenciaEspecial()
                .RegistrarFalhaDeExecucao("E1", "Falha d'" + vProprietario, AKServicoTarefaTests.cAcaoFinanceiro, "1", vProprietario);
            AKServicoTarefaErroOcorrenciaEspecial vAchada = Assert.Single(new AKServicoTarefaErroOcorrenciaEspecialCol(vWhere, ""));
            Assert.Equal(vOcorrencia.IdAKServicoTarefaErroOcorrenciaEspecial, vAchada.IdAKServicoTarefaErroOcorrenciaEspecial);
            vOcorrencia.Remover(vOcorrencia);
            // The error is reached through the found occurrence's IdAKServicoTarefaErroClasse.
            // That member gives an AKServicoTarefaErro object, not an id, so it can be removed
            // directly.
            AKServicoTarefaErro vErro = vAchada.IdAKServicoTarefaErroClasse;
            vErro.Remover(vErro);

            Assert.Equal(AKServicoTarefaTests.cAcaoFinanceiro, vAchada.IdAKServicoTarefaAcao);
            Assert.Equal("Falha d'" + vProprietario, vErro.Erro);
            // Re-querying by owner after removal shows that the occurrence row is gone.
            Assert.Empty(new AKServicoTarefaErroOcorrenciaEspecialCol(vWhere, ""));
        }
    }
}
