/*
 * Reports an exception to the event log as a warning carrying its message, then to timestamped
 * text files through Log. Any exception thrown while logging is caught and discarded, so a logging
 * failure never reaches the caller.
 */
using NORNERIO.Util;
using AKAppAtualizacaoClient;
using AKAppAtualizacaoServico.Classes;
using System;

namespace AKAppAtualizacaoServico
{
    class LogHelper
    {
        public void Gravar(ErrorArgs pErrorArgs)
        {
            this.Gravar(pErrorArgs.Excecao, pErrorArgs.Identificacao);
        }

        public void Gravar(Exception ex)
        {
            Gravar(ex, string.Empty);
        }

        public void Gravar(Exception ex, string pIdentificador)
        {
            try
            {
                Log pLog = new Log();
                pLog.LogWarning(eLogMensagem.ErroOutro, ex.Message);
                pLog.AKLogGravar(ex, pIdentificador);
            }
            catch (Exception)
            {
            }
        }
    }
}
