/*
 * Records service events in two places: the Windows event log, under a source created on first
 * use, and timestamped text files under the application's LOG folder that hold one
 * AKControleDeErro record per exception. Each eLogMensagem value picks a fixed text and also
 * serves as the event ID. An exception is written once, then again for each flattened inner
 * exception of an AggregateException and once more for its direct InnerException, each to its own
 * file. LogHelper combines both sinks when it reports errors.
 */
using NORNERIO.Util;
using AKAppAtualizacaoClient;
using System;
using System.Diagnostics;
using System.Reflection;

namespace AKAppAtualizacaoServico.Classes
{
    /// <summary>
    /// The numeric values become the event IDs in WriteEntry, so changing them changes the IDs seen
    /// in the event log.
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
        ServicoShutDown = 8,
        ServicoOnElapsedTime = 9,
        WCFAntesLogin = 10
    }
    class Log
    {
        EventLog eventLog;
        string servicoNomeLog = "AKAppAtualizacaoServico";

        /// <summary>
        /// Registers the event source only when it is not already present on this machine, then
        /// binds a new EventLog to it so that the WriteEntry calls need no source argument.
        /// </summary>
        public Log()
        {
            if (!EventLog.SourceExists(servicoNomeLog))
            {
                EventLog.CreateEventSource(new EventSourceCreationData(servicoNomeLog, "") { MachineName = Environment.MachineName });
            }

            eventLog = new EventLog();
            eventLog.Source = servicoNomeLog;
        }

        /// <summary>
        /// Writes the main exception to LOG&lt;timestamp&gt;.txt. Flattened AggregateException
        /// children go to LOG&lt;timestamp&gt;_AGGRE0.txt, _AGGRE1 and so on, and the direct
        /// InnerException goes to LOG&lt;timestamp&gt;_INNER.txt. Only one level of InnerException
        /// is followed.
        /// </summary>
        public void AKLogGravar(Exception pException, string pIdentificador)
        {
            AKAppPath nAKAppPath = new AKAppPath();
            string nLogPath = string.Format("{0}LOG", nAKAppPath.AppPath);
            if (!AKIO.PastaExiste(nLogPath))
                AKIO.PastaCriar(nLogPath);

            // The application name and version recorded in every file come from the entry
            // assembly, not from this library.
            var pAssembly = Assembly.GetEntryAssembly().GetName();
            var pAplicacao = pAssembly.Name;
            var pAplicacaoVersao = pAssembly.Version.ToString();

            // The name is formatted in two passes: the first inserts the folder and a millisecond
            // timestamp and leaves a literal "{0}", which the second pass fills with "", "_AGGRE0"
            // or "_INNER".
            var nNomeArquivo = string.Format("{0}\\LOG{1}{2}.txt", nLogPath, DateTime.Now.ToString("yyyyMMddHHmmssfff"), "{0}");
            var pNomeArquivo = string.Format(nNomeArquivo, "");
            AKControleDeErroGravar(pNomeArquivo, pException, pIdentificador, pAplicacao, pAplicacaoVersao);

            if (pException is AggregateException)
            {
                int aggregateExceptionPosicao = 0;
                foreach (var innerException in ((AggregateException)pException).Flatten().InnerExceptions)
                {
                    var NomeAggregateException = string.Format("_AGGRE{0}", aggregateExceptionPosicao);
                    pNomeArquivo = string.Format(nNomeArquivo, NomeAggregateException);
                    AKControleDeErroGravar(pNomeArquivo, innerException, pIdentificador, pAplicacao, pAplicacaoVersao);
                    aggregateExceptionPosicao++;
                }
            }

            if (pException.InnerException != null)
            {
                pNomeArquivo = string.Format(nNomeArquivo, "_INNER");
                AKControleDeErroGravar(pNomeArquivo, pException.InnerException, pIdentificador, pAplicacao, pAplicacaoVersao);
            }
        }

        public void AKLogGravar(ErrorArgs pErrorArgs)
        {
            AKLogGravar(pErrorArgs.Excecao, pErrorArgs.Identificacao);
        }

        /// <summary>
        /// Copies the message, stack trace and caller identifier into a new AKControleDeErro
        /// stamped with the current time, and lets it save itself to the given file.
        /// </summary>
        private void AKControleDeErroGravar(string pNomeArquivo, Exception pException, string pIdentificador, string pAplicacao, string pAplicacaoVersao)
        {
            AKControleDeErro nAKControleDeErro = new AKControleDeErro();
            nAKControleDeErro.Aplicacao = pAplicacao;
            nAKControleDeErro.Data = DateTime.Now;
            nAKControleDeErro.Erro = pException.Message;
            nAKControleDeErro.StackTrace = pException.StackTrace;
            nAKControleDeErro.Versao = pAplicacaoVersao;
            nAKControleDeErro.Identificador = pIdentificador;
            nAKControleDeErro.Salvar(pNomeArquivo, nAKControleDeErro);
        }

        /// <summary>
        /// The fixed text and the complement are separated by a line break here, while LogWarning
        /// joins them directly.
        /// </summary>
        public void LogError(eLogMensagem peLogMensagem, string pMensagemComplemento)
        {
            string mensagem = this.MensagemObter(peLogMensagem);

            eventLog.WriteEntry(
                mensagem + "\r\n" + pMensagemComplemento,
                System.Diagnostics.EventLogEntryType.Error,
                (int)peLogMensagem);
        }

        public void LogWarning(eLogMensagem peLogMensagem, string pMensagemComplemento)
        {
            string mensagem = this.MensagemObter(peLogMensagem);

            eventLog.WriteEntry(
                mensagem + pMensagemComplemento,
                System.Diagnostics.EventLogEntryType.Warning,
                (int)peLogMensagem);
        }

        public void LogInformation(eLogMensagem peLogMensagem)
        {
            string mensagem = this.MensagemObter(peLogMensagem);

            eventLog.WriteEntry(
                mensagem,
                System.Diagnostics.EventLogEntryType.Information,
                (int)peLogMensagem);
        }

        /// <summary>
        /// Values with no case, such as ErroOutro, return an empty string, so a warning logged with
        /// ErroOutro shows only its complement text.
        /// </summary>
        public string MensagemObter(eLogMensagem peLogMensagem)
        {
            string mensagem = String.Empty;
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
                case eLogMensagem.ServicoShutDown:
                    mensagem = "ShutDown";
                    break;
                case eLogMensagem.ServicoOnElapsedTime:
                    mensagem = "ServicoOnElapsedTime";
                    break;
                case eLogMensagem.WCFAntesLogin:
                    mensagem = "WCFAntesLogin";
                    break;
            }
            return mensagem;
        }
    }
}
