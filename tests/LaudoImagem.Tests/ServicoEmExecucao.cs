using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using AKServicoTarefaNegocio;

namespace LaudoImagem.Tests
{
    // A service run as the README runs it (stubs/servico: mono-service, its run config
    // stubs/servicos/<Servico>.exe.config) until disposed: its timer runs its cycles, the first at once.
    internal sealed class ServicoEmExecucao : IDisposable
    {
        /// <summary>
        /// Walks up from the test binaries to the folder that holds stubs/servico.
        /// </summary>
        internal static readonly string Raiz = RaizObter();
        private readonly string servico;

        internal ServicoEmExecucao(string pServico)
        {
            servico = pServico;
            // Returns once the script exits, and throws with its output on a non-zero exit code.
            Executar("iniciar");
        }

        public void Dispose()
        {
            Executar("parar");
        }

        // A task queued for company 1001 (the LI_CIL licence's), as the clinic's programs queue it.
        internal static AKServicoTarefa TarefaAdicionar(int pIdAKServicoTarefaAcao, string pIdProprietario)
        {
            AKServicoTarefa vTarefa = new AKServicoTarefa { IdCOMEmpresa = "1001", IdAKServicoTarefaAcao = pIdAKServicoTarefaAcao, IdProprietario = pIdProprietario };
            vTarefa.Salvar(vTarefa);
            return vTarefa;
        }

        // The task as the service's cycle left it once it has tried it (within a minute).
        internal static AKServicoTarefa TarefaTentadaObter(AKServicoTarefa pTarefa)
        {
            // 120 polls of 500 ms make one minute.
            for (int i = 0; i < 120; i++)
            {
                AKServicoTarefa vLida = new AKServicoTarefa(pTarefa.IdAKServicoTarefa);
                // DataUltimaTentativa is set by the first attempt, whether it succeeded or failed.
                if (vLida.DataUltimaTentativa != null)
                    return vLida;
                Thread.Sleep(500);
            }
            throw new TimeoutException("Tarefa não tentada: " + pTarefa.IdAKServicoTarefa);
        }

        // Mono's file event log of the services that stubs/servico runs: one numbered file an event.
        private const string Eventos = "/tmp/laudoimagem/eventlog/Application";

        // The number of the last event logged so far.
        internal static int EventoUltimoObter()
        {
            Directory.CreateDirectory(Eventos);
            // With no events yet, DefaultIfEmpty gives 0, so every later event counts.
            return Directory.GetFiles(Eventos, "*.log").Select(f => int.Parse(Path.GetFileNameWithoutExtension(f))).DefaultIfEmpty().Max();
        }

        // The events of source pFonte after event pDesde, once one of them ends a cycle (its end or its error; within a minute).
        internal static string CicloAguardar(string pFonte, int pDesde)
        {
            for (int i = 0; i < 120; i++, Thread.Sleep(500))
            {
                // The trailing newline stops a source from matching another source whose name
                // begins with its own.
                string vEventos = string.Join("\n", Directory.GetFiles(Eventos, "*.log").Where(f => int.Parse(Path.GetFileNameWithoutExtension(f)) > pDesde)
                    .Select(File.ReadAllText).Where(t => t.Contains("Source: " + pFonte + "\n")));
                if (vEventos.Contains("Processo finalizado.") || vEventos.Contains("Ao executar o serviço"))
                    return vEventos;
            }
            throw new TimeoutException("Ciclo não concluído: " + pFonte);
        }

        private void Executar(string pAcao)
        {
            ProcessStartInfo vInicio = new ProcessStartInfo("bash", "stubs/servico " + pAcao + " " + servico)
            {
                WorkingDirectory = Raiz, UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true
            };
            using (Process vProcesso = Process.Start(vInicio))
            {
                // The output and error text are kept only for the exception message.
                string vSaida = vProcesso.StandardOutput.ReadToEnd() + vProcesso.StandardError.ReadToEnd();
                vProcesso.WaitForExit();
                if (vProcesso.ExitCode != 0)
                    throw new Exception(vSaida);
            }
        }

        private static string RaizObter()
        {
            string vPasta = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(vPasta, "stubs", "servico")))
                vPasta = Path.GetDirectoryName(vPasta.TrimEnd(Path.DirectorySeparatorChar));
            return vPasta;
        }
    }
}
