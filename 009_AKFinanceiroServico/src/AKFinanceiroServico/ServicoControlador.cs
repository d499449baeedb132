/*
 * Runs one polling pass of the financial service. Iniciar gets the company code from the license
 * database and logs in, storing the token and key that ExecutarServico passes with every task, so
 * Iniciar must run first; it logs in again once the configured minutes have passed.
 * ExecutarServico loads a page of due, active financial tasks, runs each through ExecutarTarefa
 * and marks it concluded, or records and logs the failure. Login retries up to three times, and
 * ExecutarTarefa logs in again between its two attempts.
 */
using LaudoNetClient;
using System;
using AKServicoTarefaNegocio;

namespace AKFinanceiroServico
{
    internal class ServicoControlador
    {
        public string Token 
        {
            get
            {
                return _Token;
            }
        }

        public string Chave
        {
            get
            {
                return _Chave;
            }
        }

        public string IdCOMEmpresa
        {
            get
            {
                return _IdCOMEmpresa;
            }
        }

        public int Tempo
        {
            get
            {
                return _Tempo;
            }
            set
            {
                _Tempo = value;
                // 0 falls back to 60000; any other value, negative included, is kept as set.
                if(_Tempo == 0)
                {
                    _Tempo = 60000;
                }
            }
        }

        public int RegistrosPorPagina
        {
            get
            {
                return _registrosPorPagina;
            }
            set
            {
                _registrosPorPagina = value;
                // Same rule as Tempo: 0 falls back to 10.
                if (_registrosPorPagina == 0)
                {
                    _registrosPorPagina = 10;
                }
            }
        }

        private int _Tempo = 60000;
        private int _registrosPorPagina = 10;

        private string _Token;
        private string _Chave;

        private string _IdCOMEmpresa;

        private bool _Iniciado = false;
        /// <summary>
        /// Holds DateTime.MinValue until Login succeeds, and is refreshed by every later login,
        /// including those made inside ExecutarTarefa.
        /// </summary>
        private DateTime _DataUltimoLogin;

        public ServicoControlador()
        {
            this.Tempo = AKFinanceiroServicoConfig.tempo;
            this.RegistrosPorPagina = AKFinanceiroServicoConfig.registrosPorPagina;
        }

        private AKServicoTarefaCol AKServicoTarefaColObterPorTarefasAtivas(int pRegistrosPorPagina)
        {
            string crJOIN = " AKServicoTarefa INNER JOIN AKServicoTarefaAcao on AKServicoTarefa.IdAKServicoTarefaAcao = AKServicoTarefaAcao.IdAKServicoTarefaAcao ";

            System.Text.StringBuilder crSb = new System.Text.StringBuilder();

            // The filter keeps active tasks whose action belongs to the financial system and whose
            // next attempt time is unset or already past; the values come from enum constants, not
            // from task data.
            crSb.AppendFormat(" (AKServicoTarefa.IdAKServicoTarefaStatus = {0}) ", (int)eAKServicoTarefaStatus.Ativo);
            crSb.AppendFormat(" AND (AKServicoTarefaAcao.IdAKServicoTarefaSistema in( {0})) ", (int)eAKServicoTarefaSistema.Financeiro);
            crSb.Append(" AND ((dataProximaTentativa IS NULL) OR (dataProximaTentativa < GETDATE())) ");
            return new AKServicoTarefaCol(crJOIN, crSb.ToString(), string.Empty, 0, pRegistrosPorPagina);
        }

        public void Iniciar()
        {
            var cForcarLogin = new TimeSpan(0, AKFinanceiroServicoConfig.ForcarLoginAposNMinutos, 0);
            var cDecorrido = DateTime.Now.Subtract(_DataUltimoLogin);

            // Example: with ForcarLoginAposNMinutos at 30, a call 31 minutes after the last login
            // logs in again; with 0, any elapsed time exceeds the zero span, so every call logs
            // in.
            if (!_Iniciado || cDecorrido > cForcarLogin)
            {
                _IdCOMEmpresa = new LILicencaBD().IdCOMEmpresaObter();
                Login(this.IdCOMEmpresa);
                // Set only after Login returns, so a failed login leaves the flag false and the
                // next call tries again.
                _Iniciado = true;
            }
        }

        public void ExecutarServico()
        {
            var cAKServicoTarefaCol = AKServicoTarefaColObterPorTarefasAtivas(this.RegistrosPorPagina);
            
            foreach (var cAKServicoTarefa in cAKServicoTarefaCol)
            {
                try
                {
                    ExecutarTarefa(cAKServicoTarefa);
                    //Delete ou Atualizar Status
                    cAKServicoTarefa.StatusAlterar(cAKServicoTarefa, eAKServicoTarefaStatus.Concluido);
                }
                catch (System.Exception ex)
                {
                    // A failure rethrown by ExecutarTarefa was already logged there, so it is
                    // recorded on the task and logged a second time here before the loop moves on
                    // to the next task.
                    cAKServicoTarefa.RegistrarFalhaDeExecucao(cAKServicoTarefa, ex.Message);

                    Classes.Log vLog = new Classes.Log();
                    vLog.LogError(Classes.eLogMensagem.ErroOutro, ex.Message);
                    vLog.AKLogGravar(ex, cAKServicoTarefa.IdProprietario);
                    //Trava de solicitaçào por segundo atingida, nào deve tentar executar novas.
                    if (ex.Message == ResourceClientUtil.ExceptionObter(eLaudoNetClientException.MaximumApplicationNumberReached).Message)
                    {
                        // Ends the pass without touching the remaining tasks of the page.
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Tenta executar a tarefa duas vezes, refazendo a autenticaçào entre as tentativas.
        /// </summary>
        /// <param name="pAKServicoTarefa"></param>
        private void ExecutarTarefa(AKServicoTarefa pAKServicoTarefa)
        {
            LaudoNetClient.LNTarefaExecutar vLNTarefaExecutar = new LaudoNetClient.LNTarefaExecutar();
            // A new executor is created for each call, so the handler is attached once and does
            // not accumulate across tasks.
            vLNTarefaExecutar.ErroLogRegistrar += LNTarefaExecutar1_ErroLogRegistrar;
            int vTentativa = 0;
            do
            {
                try
                {
                    vLNTarefaExecutar.TarefaExecutar(this.Token, this.Chave, pAKServicoTarefa);
                    vTentativa = 2;
                }
                catch (System.Exception ex)
                {
                    Classes.Log vLog = new Classes.Log();
                    vLog.LogError(Classes.eLogMensagem.ErroOutro, ex.Message);
                    vLog.AKLogGravar(ex, pAKServicoTarefa.IdProprietario);
                    // Only the request-limit error and messages containing the UnusualProcessor
                    // text get a retry; every other exception leaves at once without a new login.
                    if (ex.Message != ResourceClientUtil.ExceptionObter(eLaudoNetClientException.MaximumApplicationNumberReached).Message && !ex.Message.Contains(ResourceClientUtil.ExceptionObter(eLaudoNetClientException.UnusualProcessor, string.Empty).Message))
                    {
                        throw ex;
                    }
                    else
                    {
                        Login(IdCOMEmpresa);
                    }

                    // Trace: a first retryable failure logs in again, raises vTentativa from 0 to
                    // 1 and loops; a second failure logs in again and then rethrows. Success sets
                    // vTentativa to 2 to leave the loop.
                    if (vTentativa == 1)
                    {
                        throw ex;
                    }
                    else
                    {
                        vTentativa++;
                    }
                }
            } while (vTentativa < 2);
        }

        private void LNTarefaExecutar1_ErroLogRegistrar(object sender, EventArgs e)
        {
            // The cast throws if the event is raised with arguments other than ErrorArgs.
            ErrorArgs ea = (ErrorArgs)e;
            LogHelper logHelper = new LogHelper();
            logHelper.Gravar(ea);
        }

        private void Login(string pIdCOMEmpresa)
        {
            LaudoNetClient.LNTarefaExecutar vLNTarefaExecutar = new LaudoNetClient.LNTarefaExecutar();
            int vTentativa = 0;
            do
            {
                try
                {
                    // The out parameters write straight into the backing fields, so Token and
                    // Chave change as soon as this call succeeds.
                    vLNTarefaExecutar.Login(pIdCOMEmpresa, out _Token, out _Chave);
                    vTentativa = 3;
                }
                catch (System.Exception ex)
                {
                    // Three attempts in all: the first two failures raise the counter to 1 and 2
                    // and retry, and the third rethrows. Success sets it to 3 to exit.
                    vTentativa++;
                    if (vTentativa == 3)
                    {
                        throw ex;
                    }
                }
            } while (vTentativa < 3);
            // Reached only after a successful login; the timestamp is stored before the profile
            // update, so it stays set even if that update throws.
            _DataUltimoLogin = DateTime.Now;

            //Atualiza o sistema contratado do perfil de acesso da licença.
            vLNTarefaExecutar.AKPerfilAppConfigAtualizar(this.Token, pIdCOMEmpresa, AKFinanceiroServicoConfig.IdAKPerfilApp);
        }

    }
}
