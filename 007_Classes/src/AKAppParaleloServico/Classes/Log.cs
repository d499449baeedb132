/*
 * Writes service messages to the Windows event log under one fixed source name, registering that
 * source when it is missing. The constructor must run before any Log* call, because it creates the
 * EventLog and binds it to the source. Each Log* method turns an eLogMensagem value into fixed
 * Portuguese text through MensagemObter. It then writes that text with a severity chosen by the
 * method and the enum's integer value as the event ID.
 */
using System;
using System.Diagnostics;

namespace AKAppParaleloServico.Classes
{
    internal class Log
    {
        /// <summary>
        /// Responsável por gerar logs na máquina dele.
        /// </summary>
        private EventLog eventLog;
        /// <summary>
        /// Source name used by the existence check, the registration and the EventLog binding, so
        /// all three always refer to the same source.
        /// </summary>
        private string servicoNomeLog = "AKAppParalelo";

        /// <summary>
        /// Inicializa o serviço de log.
        /// </summary>
        public Log()
        {
            // Registration only runs when the source is not yet known on this machine, so later
            // constructions reuse the existing source.
            if (!EventLog.SourceExists(servicoNomeLog))
            {
                EventLog.CreateEventSource(new EventSourceCreationData(servicoNomeLog, "") { MachineName = Environment.MachineName });
            }

            // Writes go through this instance, so every Log* method depends on the Source set just
            // below.
            eventLog = new EventLog();

            eventLog.Source = servicoNomeLog;
        }

        /// <summary>
        /// Grava mensagem de Erro no log.
        /// </summary>
        /// <param name="peLogMensagem"></param>
        /// <param name="pMensagemComplemento"></param>
        public void LogError(eLogMensagem peLogMensagem, string pMensagemComplemento)
        {
            string mensagem = MensagemObter(peLogMensagem);

            // The complement is placed on its own line under the fixed text, and the event ID is
            // the enum value, for example 3 for ErroExecutarServico.
            eventLog.WriteEntry(mensagem + "\r\n" + pMensagemComplemento, EventLogEntryType.Error, (int)peLogMensagem);
        }

        /// <summary>
        /// Grava mensagem de Warning no log.
        /// </summary>
        /// <param name="peLogMensagem"></param>
        /// <param name="pMensagemComplemento"></param>
        public void LogWarning(eLogMensagem peLogMensagem, string pMensagemComplemento)
        {
            string mensagem = MensagemObter(peLogMensagem);

            // Unlike LogError, the complement is appended with no separator, so
            // QuantidadeRegistros with "15" writes "Registros: 15".
            eventLog.WriteEntry(mensagem + pMensagemComplemento, EventLogEntryType.Warning, (int)peLogMensagem);
        }

        /// <summary>
        /// Grava mensagem de Información no log.
        /// </summary>
        /// <param name="peLogMensagem"></param>
        public void LogInformation(eLogMensagem peLogMensagem)
        {
            string mensagem = MensagemObter(peLogMensagem);

            // No complement is accepted here, so only the fixed text for the value is written.
            eventLog.WriteEntry(mensagem, EventLogEntryType.Information, (int)peLogMensagem);
        }

        /// <summary>
        /// Retornar a mensagem traduzada.
        /// </summary>
        /// <param name="peLogMensagem"></param>
        /// <returns></returns>
        public string MensagemObter(eLogMensagem peLogMensagem)
        {
            // Enum values with no case below, such as ErroOutro, fall through the switch and
            // return this initial value.
            string mensagem = string.Empty;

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
}
