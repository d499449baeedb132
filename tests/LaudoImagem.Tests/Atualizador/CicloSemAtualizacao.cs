using System;
using System.IO;
using AKBancoDeDados;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace LaudoImagem.Tests.Atualizador
{
    // A run of AKAppAtualizacaoServico whose first cycle runs every job: LaudoNetClientService is installed with an
    // exe not older than the stand-in's 1.0.1.0 (Npgsql's, file version 5.0.7.0), so nothing is updated; its log
    // folder holds two error files; the tables of the remote SQL actions start empty.
    public sealed class CicloSemAtualizacao : IDisposable
    {
        /// <summary>
        /// Field initializers run before the constructor body, and this one makes PastaServico's
        /// log folder that the loop writes into.
        /// </summary>
        internal readonly AtualizadorCiclo Ciclo = new AtualizadorCiclo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Npgsql.dll"));
        /// <summary>
        /// Unique per run, so the assertions find these errors and no earlier ones.
        /// </summary>
        internal readonly string Marca = Guid.NewGuid().ToString("N");

        public CicloSemAtualizacao()
        {
            for (int i = 1; i <= 2; i++)
                File.WriteAllText(AtualizadorCiclo.PastaServico + "log/LOG" + i + ".txt",
                    string.Format("LaudoNetClientService|||1.0.1.0|||05/03/2024 10:20:3{0}|||{1} {0}|||  at LaudoNetClient.LNTarefaExecutar.Executar ()|||LN000{0}", i, Marca));
            // Emptied first, so every row counted afterwards comes from this cycle.
            AcoesRemover();
            Ciclo.Executar();
        }

        // Rows that a remote SQL action wrote into database pBanco.
        internal static int AcoesObter(string pBanco, int pIdAcao)
        {
            Database vBanco = bancoDeDados.obterConexao(pBanco);
            return Convert.ToInt32(vBanco.ExecuteScalar(vBanco.GetSqlStringCommand("SELECT COUNT(*) FROM AcaoExecutada WHERE IdAcao = " + pIdAcao)));
        }

        private static void AcoesRemover()
        {
            foreach (string lBanco in new[] { "LaudoImagem", "AKServicoTarefa" })
            {
                Database vBanco = bancoDeDados.obterConexao(lBanco);
                vBanco.ExecuteNonQuery(vBanco.GetSqlStringCommand("DELETE FROM AcaoExecutada"));
            }
        }

        public void Dispose()
        {
            Ciclo.Dispose();
            AcoesRemover();
        }
    }
}
