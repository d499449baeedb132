/*
 * Drives one service cycle against AKAppAtualizacao. Iniciar must run first: it reads the customer
 * code from the license database, logs in for a token and key, and updates the profile
 * configuration, doing this only until it succeeds once. Each ExecutarServico call updates
 * applications when the configured interval has passed, always collects error logs and restarts
 * applications, and stops and executes only after an update. An invalid-token error triggers a new
 * login and one retry. The token, key, customer code and last update time live in fields shared by
 * all these steps.
 */
using System;
using AKAppAtualizacaoClient;
using AKAppAtualizacaoServico.Classes;

namespace AKAppAtualizacaoServico
{
    class ServicoControlador
    {
        string _Token;
        string _Chave;
        string _IdCOMEmpresa;
        DateTime? _DataUltimaExecucaoDaAtualizacaoDasAplicacoes;
        bool _Iniciado;
        int _Tempo = 60000;
        int _registrosPorPagina = 10;

        public string Token
        {
            get { return _Token; }
        }
        public string Chave
        {
            get { return _Chave; }
        }
        public string IdCOMEmpresa
        {
            get { return _IdCOMEmpresa; }
        }

        public DateTime? DataUltimaExecucaoDaAtualizacaoDasAplicacoes
        {
            get { return _DataUltimaExecucaoDaAtualizacaoDasAplicacoes; }
            set { _DataUltimaExecucaoDaAtualizacaoDasAplicacoes = value; }
        }

        /// <summary>
        /// Zero becomes 60000. Negative values are kept as given.
        /// </summary>
        public int Tempo
        {
            get { return _Tempo; }
            set
            {
                _Tempo = value;
                if (_Tempo == 0)
                {
                    _Tempo = 60000;
                }
            }
        }

        /// <summary>
        /// Zero becomes 10.
        /// </summary>
        public int RegistrosPorPagina
        {
            get { return _registrosPorPagina; }
            set
            {
                _registrosPorPagina = value;
                if (_registrosPorPagina == 0)
                {
                    _registrosPorPagina = 10;
                }
            }
        }

        public ServicoControlador()
        {
            Tempo = AKAppAtualizacaoServicoConfig.tempo;
            RegistrosPorPagina = AKAppAtualizacaoServicoConfig.registrosPorPagina;
        }

        /// <summary>
        /// _Iniciado is set only after all three steps succeed, so a failure leaves it false and
        /// the next call repeats the whole sequence.
        /// </summary>
        public void Iniciar()
        {
            if (!_Iniciado)
            {
                LILicencaBD LLBD = new LILicencaBD();
                _IdCOMEmpresa = LLBD.IdCOMEmpresaObter();

                Login(_IdCOMEmpresa);

                AKPerfilAppConfigAtualizar(this.Token, this.IdCOMEmpresa, AKAppAtualizacaoServicoConfig.IdAKPerfilApp);
                _Iniciado = true;
            }

        }

        public void ExecutarServico()
        {
            ExecutarTarefa();
        }

        /// <summary>
        /// With no previous run it returns true, so the first cycle always updates. If the last run
        /// was at 10:00 with a 30-minute setting, it returns true from 10:30 on.
        /// </summary>
        bool ExecutarAtualizacaoDasAplicacoes()
        {
            bool retorno = false;
            if (_DataUltimaExecucaoDaAtualizacaoDasAplicacoes.HasValue)
            {
                retorno = (DateTime.Now >= _DataUltimaExecucaoDaAtualizacaoDasAplicacoes.Value.AddMinutes(AKAppAtualizacaoServicoConfig.TempoEmMinutosParaAtualizacaoDeServicos));
            }
            else
            {
                retorno = true;
            }
            return retorno;
        }

        /// <summary>
        /// nLoop ends the loop at 2 after success. The first token error re-logs in, sets nLoop to
        /// 1 and retries. A second token error, or any other error, is rethrown.
        /// </summary>
        void ExecutarTarefa()
        {
            AKAppAtualizacao nAKAppAtualizacao = new AKAppAtualizacao();
            nAKAppAtualizacao.ErroLogRegistrar += OnErroLogRegistrar;

            int nLoop = 0;
            var pExecutarAtualizacaoDasAplicacoes = false;
            do
            {
                try
                {
                    // Reset on every pass. If a token error hits after an update has already run,
                    // the retry normally skips the update, because the last-run time was already
                    // set, and so also skips AppParar and AKExecutar.
                    pExecutarAtualizacaoDasAplicacoes = false;
                    if (ExecutarAtualizacaoDasAplicacoes())
                    {
                        nAKAppAtualizacao.AppAtualizar(IdCOMEmpresa, Token, Chave);
                        DataUltimaExecucaoDaAtualizacaoDasAplicacoes = DateTime.Now;
                        pExecutarAtualizacaoDasAplicacoes = true;
                    }
                    nAKAppAtualizacao.AKPerfilAppLogErroColetar(IdCOMEmpresa, Token);
                    nAKAppAtualizacao.AppReiniciar(IdCOMEmpresa, Token, Chave);

                    if (pExecutarAtualizacaoDasAplicacoes)
                    {
                        nAKAppAtualizacao.AppParar(IdCOMEmpresa, Token, Chave);
                        nAKAppAtualizacao.AKExecutar(IdCOMEmpresa, Token);
                    }
                    nLoop = 2;
                }
                catch (Exception ex)
                {
                    if (nAKAppAtualizacao.ErroETokenInvalido(ex))
                    {
                        Login(this.IdCOMEmpresa);
                        AKPerfilAppConfigAtualizar(this.Token, this.IdCOMEmpresa, AKAppAtualizacaoServicoConfig.IdAKPerfilApp);
                        if (nLoop == 1)
                        {
                            throw ex;
                        }
                        nLoop++;
                    }
                    else
                    {
                        throw ex;
                    }
                }
            }
            while (nLoop < 2);
        }

        /// <summary>
        /// Tries up to three times. The out parameters write the token and key straight into the
        /// fields, and the third failure rethrows its exception.
        /// </summary>
        void Login(string pIdCOMEmpresa)
        {
            AKAppAtualizacao nAKAppAtualizacao = new AKAppAtualizacao();
            int nLoop = 0;
            do
            {
                try
                {
                    nAKAppAtualizacao.Login(pIdCOMEmpresa, out _Token, out _Chave);
                    nLoop = 3;
                }
                catch (Exception ex)
                {
                    nLoop++;
                    if (nLoop == 3)
                    {
                        throw ex;
                    }
                }
            }
            while (nLoop < 3);
        }

        void AKPerfilAppConfigAtualizar(string pToken, string pIdCOMEmpresa, int pIdAKPerfilApp)
        {
            AKAppAtualizacao nAKAppAtualizacao = new AKAppAtualizacao();
            nAKAppAtualizacao.AKPerfilAppConfigAtualizar(pToken, pIdCOMEmpresa, pIdAKPerfilApp);
        }

        /// <summary>
        /// The cast requires the event to be raised with ErrorArgs; any other EventArgs throws
        /// InvalidCastException.
        /// </summary>
        public void OnErroLogRegistrar(object sender, EventArgs e)
        {
            ErrorArgs pErrorArgs = (ErrorArgs)e;
            LogHelper pLogHelper = new LogHelper();
            pLogHelper.Gravar(pErrorArgs);
        }
    }
}
