/*
 * Routes exceptions from LaudoNetClient error events and from callers into Log, writing both an
 * event-log error and a file log. Any failure while logging is swallowed so it never reaches the
 * caller.
 */
using LaudoNetClient;
using System;

namespace AKFinanceiroServico
{
    class LogHelper
    {
        public void Gravar(ErrorArgs pErrorArgs)
        {
            Gravar(pErrorArgs.Excecao, pErrorArgs.Identificacao);
        }

        public void Gravar(Exception ex)
        {
            Gravar(ex, string.Empty);
        }

        public void Gravar(Exception ex, string pIdentificador)
        {
            try
            {
                var log = new Classes.Log();
                log.LogError(Classes.eLogMensagem.ErroOutro, ex.Message);
                log.AKLogGravar(ex, pIdentificador);
            }
            catch (Exception)
            {
            }
        }
    }
}
