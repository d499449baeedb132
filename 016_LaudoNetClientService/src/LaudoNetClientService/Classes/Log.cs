/*
 * Writes service events to the Windows event log under one fixed source, registering that source
 * on first use. Each call turns an eLogMensagem value into a fixed Portuguese text through
 * MensagemObter and uses the enum's integer value as the event ID, so the enum numbers also
 * identify the entries in the log.
 */
using System;
using System.Diagnostics;

namespace LaudoNetClientService.Classes
{
    class Log
    {
        EventLog eventLog;
        string servicoNomeLog = "LaudoNetClientService";

        public Log()
        {
            // An empty log name in EventSourceCreationData registers the source under the
            // Application log. The check limits registration to the first run on the machine.
            if (!EventLog.SourceExists(servicoNomeLog))
            {
                EventSourceCreationData eventSourceCreationData = new EventSourceCreationData(servicoNomeLog, String.Empty);
                eventSourceCreationData.MachineName = Environment.MachineName;

                EventLog.CreateEventSource(eventSourceCreationData);
            }

            eventLog = new EventLog();
            eventLog.Source = servicoNomeLog;
        }

        public void LogError(eLogMensagem peLogMensagem, string pMensagemComplemento)
        {
            string Mensagem = MensagemObter(peLogMensagem);
            // The complement goes on its own line after the fixed text, whereas LogWarning appends
            // it with no separator.
            eventLog.WriteEntry((Mensagem + "\r\n" + pMensagemComplemento), EventLogEntryType.Error, (int)peLogMensagem);
        }

        public void LogWarning(eLogMensagem peLogMensagem, string pMensagemComplemento)
        {
            string Mensagem = MensagemObter(peLogMensagem);
            eventLog.WriteEntry(Mensagem + pMensagemComplemento, EventLogEntryType.Warning, (int)peLogMensagem);
        }

        public void LogInformation(eLogMensagem peLogMensagem)
        {
            string Mensagem = MensagemObter(peLogMensagem);
            eventLog.WriteEntry(Mensagem, EventLogEntryType.Information, (int)peLogMensagem);
        }

        public string MensagemObter(eLogMensagem peLogMensagem)
        {
            string Retorno = String.Empty;
            // ErroOutro has no case, so it yields an empty string and callers see only their
            // complement text.
            switch (peLogMensagem)
            {
                case eLogMensagem.ServicoIniciado:
                    Retorno = "Serviço Iniciado.";
                    break;
                case eLogMensagem.ServicoParado:
                    Retorno = "Serviço Parado.";
                    break;
                case eLogMensagem.InicioProcesso:
                    Retorno = "Processo iniciado.";
                    break;
                case eLogMensagem.FimProcesso:
                    Retorno = "Processo finalizado.";
                    break;
                case eLogMensagem.ErroExecutarServico:
                    Retorno = "Ao executar o serviço ocorreu o seguinte erro:";
                    break;
                case eLogMensagem.QuantidadeRegistros:
                    Retorno = "Registros: ";
                    break;
            }

            return Retorno;
        }
    }

    /// <summary>
    /// These numbers are written as event IDs, so changing one changes the ID of new entries.
    /// </summary>
    public enum eLogMensagem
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
