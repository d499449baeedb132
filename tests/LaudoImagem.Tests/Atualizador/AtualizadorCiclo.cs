using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Win32;

namespace LaudoImagem.Tests.Atualizador
{
    // One run of AKAppAtualizacaoServico (006) by stubs/servico until its first cycle ends, with
    // LaudoNetClientService (RenbeNia.xml: app 5, version 1.0.1.0, a restart plan) installed in a folder of its
    // own and registered in Mono's registry as an installer registers it (HKLM\SYSTEM\CurrentControlSet\Services\
    // <name>, ImagePath; tests/run points MONO_REGISTRY_PATH at a folder of the test run) while the service runs.
    public sealed class AtualizadorCiclo : IDisposable
    {
        internal const string Servico = "LaudoNetClientService";
        internal const string PastaServico = "/tmp/laudoimagem-testes/" + Servico + "/";
        /// <summary>
        /// Fixed paths shared by every test, which is why the assembly turns test parallelization
        /// off.
        /// </summary>
        internal const string PastaAtualizador = "/tmp/laudoimagem/AKAppAtualizacaoServico/";   // stubs/servico's run copy
        private const string Registros = "/tmp/renbenia/";
        private const string Chave = @"SYSTEM\CurrentControlSet\Services\" + Servico;

        internal string Eventos;
        // The LOG files LogHelper wrote in the run, by AKControleDeErro field: App, Ver, Data, Erro, Stack, Id.
        internal List<string[]> Logs;
        private Dictionary<string, int> registrosAntes;

        // pExe: the file installed as the service's exe; its file version is the version installed.
        internal AtualizadorCiclo(string pExe)
        {
            // Clears what an earlier run left; File.Copy below throws if the exe is still there.
            Dispose();
            Directory.CreateDirectory(PastaServico + "log");
            File.Copy(pExe, PastaServico + Servico + ".exe");
        }

        internal void Executar()
        {
            // Files already present are excluded below, so Logs holds only this run's.
            string[] vLogsAntes = Directory.CreateDirectory(PastaAtualizador + "LOG").GetFiles().Select(f => f.FullName).ToArray();
            // Line counts per file before the run; RegistrosNovos skips these lines.
            registrosAntes = Directory.GetFiles(Registros, "*.xml").ToDictionary(f => f, f => File.ReadAllLines(f).Length);
            int vDesde = ServicoEmExecucao.EventoUltimoObter();
            using (RegistryKey vChave = Registry.LocalMachine.CreateSubKey(Chave))
            {
                // The path is quoted, as an installer writes ImagePath.
                vChave.SetValue("ImagePath", "\"" + PastaServico + Servico + ".exe\"");
                // Written out now, since the service runs in another process and reads the key
                // from Mono's registry files.
                vChave.Flush();
            }
            try
            {
                using (new ServicoEmExecucao("AKAppAtualizacaoServico"))
                    Eventos = ServicoEmExecucao.CicloAguardar("AKAppAtualizacaoServico", vDesde);
            }
            finally
            {
                // false: no exception when the key is already gone; in finally so the key never
                // outlives the run.
                Registry.LocalMachine.DeleteSubKeyTree(Chave, false);
            }
            string[] vLogs = Directory.GetFiles(PastaAtualizador + "LOG").Except(vLogsAntes).ToArray();
            Logs = vLogs.Select(f => File.ReadAllText(f).Split(new[] { "|||" }, StringSplitOptions.None)).ToList();
            Array.ForEach(vLogs, File.Delete);
        }

        // What clients sent the RenbeNia stand-in during the run (one <Registro> a line).
        internal string[] RegistrosNovos(string pOperacao)
        {
            string vArquivo = Registros + pOperacao + ".xml";
            int vAntes;
            // A file that did not exist before leaves vAntes at 0, so all its lines are new.
            registrosAntes.TryGetValue(vArquivo, out vAntes);
            // Executar must have run first, since registrosAntes is only filled there; a file
            // never written gives an empty array.
            return File.Exists(vArquivo) ? File.ReadAllLines(vArquivo).Skip(vAntes).ToArray() : new string[0];
        }

        public void Dispose()
        {
            // Directory.Delete throws on a missing folder.
            if (Directory.Exists(PastaServico))
                Directory.Delete(PastaServico, true);
        }
    }
}
