/*
 * Writes service diagnostics to two places: the Windows event log under a fixed source name, and
 * timestamped text files in a LOG folder under the application path. The constructor registers the
 * event source if it is missing and binds an EventLog to it, which LogError, LogWarning and
 * LogInformation then write through. Those three put the fixed text MensagemObter picks for the
 * eLogMensagem value first and use that value's integer as the event ID. AKLogGravar does not
 * touch the event log; it saves exception details through AKControleDeErro.
 */
using NORNERIO.Util;
using System;
using System.Diagnostics;
using System.Reflection;

namespace AKFinanceiroServico.Classes
{
    internal class Log
    {
        private EventLog eventLog;

        private string servicoNomeLog = "AKFinanceiroServico";

        public Log()
        {
            // An empty log name registers the source in the Application log, and creating a source
            // normally requires administrative rights.
            if (!EventLog.SourceExists(servicoNomeLog))
            {
                EventSourceCreationData eventSourceCreationData = new EventSourceCreationData(servicoNomeLog, string.Empty);
                eventSourceCreationData.MachineName = System.Environment.MachineName;
                EventLog.CreateEventSource(eventSourceCreationData);
            }

            eventLog = new EventLog();
            eventLog.Source = servicoNomeLog;
        }

        public void AKLogGravar(Exception pException, string pIdentificador)
        {
            AKControleDeErro log = new AKControleDeErro();
            AssemblyName assemblyInfo = Assembly.GetEntryAssembly().GetName();
            log.Aplicacao = assemblyInfo.Name;
            log.Data = DateTime.Now;
            log.Erro = pException.Message;
            log.StackTrace = pException.StackTrace;
            log.Versao = assemblyInfo.Version.ToString();
            log.Identificador = pIdentificador;

            AKAppPath vAKAppPath = new AKAppPath();
            // LOG is appended straight to AppPath with no separator added, and each call writes a
            // new file named LOG followed by the current time as 17 digits down to the
            // millisecond.
            string vPastaCaminhoMaisNome = string.Format("{0}LOG", vAKAppPath.AppPath);
            if (!AKIO.PastaExiste(vPastaCaminhoMaisNome))
            {
                AKIO.PastaCriar(vPastaCaminhoMaisNome);
            }
            string vArquivoCaminhoMaisNomeMaisExt = string.Format("{0}\\LOG{1}.txt", vPastaCaminhoMaisNome, System.DateTime.Now.ToString("yyyyMMddHHmmssfff"));
            log.Salvar(vArquivoCaminhoMaisNomeMaisExt, log);
        }

        public void LogError(eLogMensagem peLogMensagem, string pMensagemComplemento)
        {
            var mensagem = MensagemObter(peLogMensagem);
            // Fixed text and complement are separated by a line break; ErroOutro has no text in
            // MensagemObter, so its entries begin with that break followed by the complement.
            eventLog.WriteEntry(mensagem + "\r\n" + pMensagemComplemento, EventLogEntryType.Error, (int)peLogMensagem);
        }

        public void LogWarning(eLogMensagem peLogMensagem, string pMensagemComplemento)
        {
            var mensagem = MensagemObter(peLogMensagem);
            // Unlike LogError, no separator is inserted, so the complement runs directly after the
            // fixed text.
            eventLog.WriteEntry(mensagem + pMensagemComplemento, EventLogEntryType.Warning, (int)peLogMensagem);
        }

        public void LogInformation(eLogMensagem peLogMensagem)
        {
            var mensagem = MensagemObter(peLogMensagem);
            eventLog.WriteEntry(mensagem, EventLogEntryType.Information, (int)peLogMensagem);
        }

        public string MensagemObter(eLogMensagem peLogMensagem)
        {
            string mensagem = string.Empty;
            // Values without a case, such as ErroOutro, return the empty string.
            switch (peLogMensagem)
            {
                case eLogMensagem.ServicoIniciado:
                    mensagem = "Serviço Iniciado.";
                    break;
                case eLogMensagem.ServicoParado:
                    mensagem = "Serviço Parado.";
                    break;
                case eLogMensagem.InicioProcesso:
                    mensagem = "Processo iniciado.";
                    break;
                case eLogMensagem.FimProcesso:
                    mensagem = "Processo finalizado.";
                    break;
                case eLogMensagem.ErroExecutarServico:
                    mensagem = "Ao executar o serviço ocorreu o seguinte erro:";
                    break;
                case eLogMensagem.QuantidadeRegistros:
                    mensagem = "Registros: ";
                    break;
            }

            return mensagem;
        }
    }

    /// <summary>
    /// The explicit values double as event-log event IDs, so renumbering changes the IDs of new
    /// entries.
    /// </summary>
    public enum eLogMensagem : int
    {
        ServicoIniciado = 1,
        ServicoParado = 2,
        ErroExecutarServico = 3,
        ErroOutro = 4,
        InicioProcesso = 5,
        FimProcesso = 6,
        QuantidadeRegistros = 7,
    }

}
