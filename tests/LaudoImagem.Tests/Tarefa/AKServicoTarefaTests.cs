/*
 * Exercises the task queue's data layer. A task is saved for an action and an owner and read back
 * by id. Tasks are listed, counted and positioned using caller-supplied from, where and order
 * clauses, moved through statuses, and deleted in bulk by action or by status. The fixed lookup
 * lists of actions, statuses and systems are also checked. TarefaAdicionar and cAcaoFinanceiro are
 * shared with the error tests, which build their failing tasks through them. Each test that adds
 * tasks keys them by a fresh GUID owner and removes them before its assertions.
 */
using System;
using System.Linq;
using AKServicoTarefaNegocio;
using NORNERIO.Util;
using Xunit;

namespace LaudoImagem.Tests.Tarefa
{
    // The task queue (010/011) on the AKServicoTarefa database that stubs/start loads.
    [Collection("AKServicoTarefa")]
    public class AKServicoTarefaTests
    {
        /// <summary>
        /// Action id used for most tasks. The paging test's where clause keeps only actions of
        /// system 2, so this action must belong to that system for its three tasks to be found.
        /// </summary>
        internal const int cAcaoFinanceiro = 13;

        /// <summary>
        /// Saves a task for company "1" with the given action and owner. Salvar fills
        /// IdAKServicoTarefa on the same object, and callers use that id to read, remove or attach
        /// errors. An unknown action id throws, as the value 99 shows in the first test.
        /// </summary>
        internal static AKServicoTarefa TarefaAdicionar(int pIdAKServicoTarefaAcao, string pIdProprietario)
        {
            AKServicoTarefa vTarefa = new AKServicoTarefa { IdCOMEmpresa = "1", IdAKServicoTarefaAcao = pIdAKServicoTarefaAcao, IdProprietario = pIdProprietario };
            vTarefa.Salvar(vTarefa);
            return vTarefa;
        }

        /// <summary>
        /// Counts one owner's rows with no ordering and zero paging arguments. Tests use it to
        /// prove that a removal left nothing behind.
        /// </summary>
        private static int TarefasContar(string pIdProprietario)
        {
            return new AKServicoTarefaCol().ObterColecaoCount(String.Format("IdProprietario = '{0}'", AKString.TextoParaSQL(pIdProprietario)), "", 0, 0);
        }

        [Fact]
        public void TarefaEnfileiradaELidaPeloCodigo()
        {
            string vProprietario = Guid.NewGuid().ToString("N");
            AKServicoTarefa vTarefa = TarefaAdicionar(cAcaoFinanceiro, vProprietario);

            // A fresh read by id shows what the save actually stored, including the Ativo status
            // and a next-try date that the test never set.
            AKServicoTarefa vLida = new AKServicoTarefa(vTarefa.IdAKServicoTarefa);
            vLida.Remover(vLida);

            Assert.NotEqual(0, vTarefa.IdAKServicoTarefa);
            Assert.Equal(vProprietario, vLida.IdProprietario);
            Assert.Equal(cAcaoFinanceiro, vLida.IdAKServicoTarefaAcao);
            Assert.Equal((int)eAKServicoTarefaStatus.Ativo, vLida.IdAKServicoTarefaStatus);
            Assert.NotNull(vLida.DataProximaTentativa);
            // Action 99 is refused with a message naming the field and the value, so no task is
            // added for it and nothing needs cleaning up.
            Exception vRecusa = Record.Exception(() => TarefaAdicionar(99, vProprietario));
            Assert.Equal("O campo IdAKServicoTarefaAcao '99' não é válido", vRecusa.Message);
        }

        [Fact]
        public void TarefasListadasContadasEPosicionadasPorFromWhereEOrdem()
        {
            // As the finance service polls: JOIN in from, GETDATE() in where; a quote in the owner
            // (escaped as ' + char(39) + ') and paging past the first row.
            string vProprietario = "O'" + Guid.NewGuid().ToString("N");
            // Three tasks with increasing ids. Ordering by id descending returns them as
            // vTarefas[2], [1], [0].
            AKServicoTarefa[] vTarefas = Enumerable.Range(0, 3).Select(i => TarefaAdicionar(cAcaoFinanceiro, vProprietario)).ToArray();
            string vFrom = " AKServicoTarefa INNER JOIN AKServicoTarefaAcao on AKServicoTarefa.IdAKServicoTarefaAcao = AKServicoTarefaAcao.IdAKServicoTarefaAcao ";
            string vWhere = String.Format(" (AKServicoTarefaAcao.IdAKServicoTarefaSistema in( 2)) AND IdProprietario = '{0}' AND ((dataProximaTentativa IS NULL) OR (dataProximaTentativa < GETDATE())) ", AKString.TextoParaSQL(vProprietario));
            string vOrdem = "AKServicoTarefa.IdAKServicoTarefa DESC";

            // In descending order the rows come back as vTarefas[2], [1], [0]. The assertion
            // expects vTarefas[1] here, which is the second row.
            AKServicoTarefaCol vPagina = new AKServicoTarefaCol(vFrom, vWhere, vOrdem, 1, 1);
            int vQuantidade = new AKServicoTarefaCol().ObterColecaoCount(vFrom, vWhere, "", 0, 0);
            // The oldest task sits last in descending order. Its expected position of 3 out of 3
            // shows that the index counts from 1.
            int vPosicao = new AKServicoTarefaCol().ObterColecaoIndex(vFrom, vWhere, vOrdem, vTarefas[0].IdAKServicoTarefa);
            // Bulk delete by where clause with an empty from. It removes all three tasks at once,
            // which the zero count confirms.
            new AKServicoTarefa().Remover("", String.Format("IdProprietario = '{0}'", AKString.TextoParaSQL(vProprietario)));

            Assert.Equal(vTarefas[1].IdAKServicoTarefa, Assert.Single(vPagina).IdAKServicoTarefa);
            Assert.Equal(3, vQuantidade);
            Assert.Equal(3, vPosicao);
            Assert.Equal(0, TarefasContar(vProprietario));
        }

        [Fact]
        public void StatusAlteradoEConcluidaNaoMudaMais()
        {
            AKServicoTarefa vTarefa = TarefaAdicionar(cAcaoFinanceiro, Guid.NewGuid().ToString("N"));

            // Executada is requested, but the read-back holds Concluido, and the last-attempt date
            // has been filled in.
            vTarefa.StatusAlterar(vTarefa, eAKServicoTarefaStatus.Executada);
            AKServicoTarefa vLida = new AKServicoTarefa(vTarefa.IdAKServicoTarefa);
            // Once a task is concluded, any further status change is refused with a message naming
            // Concluido. The exception is recorded rather than thrown so that the removal still
            // runs.
            Exception vRecusa = Record.Exception(() => vLida.StatusAlterar(vLida, eAKServicoTarefaStatus.Cancelado));
            vLida.Remover(vLida);

            Assert.Equal((int)eAKServicoTarefaStatus.Concluido, vLida.IdAKServicoTarefaStatus);
            Assert.NotNull(vLida.DataUltimaTentativa);
            Assert.Contains("Concluido", vRecusa.Message);
        }

        [Fact]
        public void TarefasRemovidasPorAcaoEPorStatus()
        {
            // A second action, so that removal by action can be seen hitting only one of the
            // owner's two tasks.
            const int cAcao = 12;
            string vProprietario = Guid.NewGuid().ToString("N");
            TarefaAdicionar(cAcao, vProprietario);
            AKServicoTarefa vCancelada = TarefaAdicionar(cAcaoFinanceiro, vProprietario);
            vCancelada.StatusAlterar(vCancelada, eAKServicoTarefaStatus.Cancelado);

            // Deleting by action 12 takes the first task only. The canceled task remains, so the
            // count is 1.
            new AKServicoTarefa().RemoverPorIdAKServicoTarefaAcao(cAcao);
            int vAposAcao = TarefasContar(vProprietario);
            // Removing every canceled task then takes the second one, leaving a count of 0.
            new AKServicoTarefa().RemoverPorIdAKServicoTarefaStatus((int)eAKServicoTarefaStatus.Cancelado);

            Assert.Equal(1, vAposAcao);
            Assert.Equal(0, TarefasContar(vProprietario));
        }

        [Fact]
        public void ListasDeAcoesStatusESistemas()
        {
            // These lists are expected to hold fixed rows in a fixed order, so the assertions
            // address them by index and by sequence.
            AKServicoTarefaAcaoCol vAcoes = new AKServicoTarefaAcaoCol(true);

            Assert.Equal(13, vAcoes.Count);
            Assert.Equal("FinanceiroIntegrarExame", vAcoes[12].Nome);
            Assert.Equal(2, vAcoes[12].IdAKServicoTarefaSistema);
            Assert.Equal(new[] { "Ativo", "Concluido", "Cancelado" }, new AKServicoTarefaStatusCol(true).Select(s => s.Nome));
            Assert.Equal(new[] { "LaudoNet", "Financeiro" }, new AKServicoTarefaSistemaCol(true).Select(s => s.Nome));
        }
    }
}
