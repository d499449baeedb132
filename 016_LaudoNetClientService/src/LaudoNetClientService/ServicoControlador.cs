/*
 * Runs scheduled client-side service tasks against the remote service, using the session Token and
 * Chave obtained by logging in with the company id read from the local license. Iniciar reads that
 * id and logs in once. ExecutarServico then fetches one page of due tasks and runs each through
 * ExecutarTarefa, marking it executed or recording the failure. Token and Chave are written only
 * by Login, which both Iniciar and the retry path in ExecutarTarefa call.
 */
using System;
using System.Text;
using AKServicoTarefaNegocio;
using LaudoNetClient;
using LaudoNetClientService.RenbeNiaIntegracao;

namespace LaudoNetClientService
{
    class ServicoControlador
    {
        public string Token
        {
            get { return _Token; }
        }
        string _Token;

        public string Chave
        {
            get { return _Chave; }
        }
        string _Chave;

        public string IdCOMEmpresa
        {
            get { return _IdCOMEmpresa; }
        }
        string _IdCOMEmpresa;

        bool _Iniciado;

        /// <summary>
        /// A configured 0 falls back to 60000, the field's initial value. RegistrosPorPagina
        /// likewise maps 0 to 10.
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
        int _Tempo = 60000;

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
        int _registrosPorPagina = 10;

        public ServicoControlador()
        {
            Tempo = LaudoNetClientServiceConfig.tempo;
            RegistrosPorPagina = LaudoNetClientServiceConfig.registrosPorPagina;
        }

        private AKServicoTarefaCol AKServicoTarefaColObterPorTarefasAtivas(int pRegistrosPorPagina)
        {
            string De = " AKServicoTarefa"
                      + " INNER JOIN AKServicoTarefaAcao on AKServicoTarefa.IdAKServicoTarefaAcao = AKServicoTarefaAcao.IdAKServicoTarefaAcao ";

            StringBuilder Where = new StringBuilder();
            // Selects only tasks with status Agendada that belong to the Cliente system and whose
            // next-attempt time is unset or already past.
            Where.AppendFormat(" (AKServicoTarefa.IdAKServicoTarefaStatus = {0}) ", (int)eAKServicoTarefaStatus.Agendada);
            Where.AppendFormat(" AND (AKServicoTarefaAcao.IdAKServicoTarefaSistema = {0}) ", (int)eAKServicoTarefaSistema.Cliente);
            Where.Append(" AND ((dataProximaTentativa IS NULL) OR (dataProximaTentativa < GETDATE())) ");

            return new AKServicoTarefaCol(De, Where.ToString(), String.Empty, 0, pRegistrosPorPagina);
        }

        public void Iniciar()
        {
            // _Iniciado is set only after Login returns, so if reading the license or logging in
            // throws, the next call tries again.
            if (!_Iniciado)
            {
                _IdCOMEmpresa = new LILicencaBD().IdCOMEmpresaObter();
                Login(IdCOMEmpresa);
                _Iniciado = true;
            }
        }

        public void ExecutarServico()
        {
            AKServicoTarefaCol AKServicoTarefaCol = AKServicoTarefaColObterPorTarefasAtivas(RegistrosPorPagina);

            foreach (AKServicoTarefa AKServicoTarefa in AKServicoTarefaCol)
            {
                try
                {
                    ExecutarTarefa(AKServicoTarefa);
                    AKServicoTarefa.StatusAlterar(AKServicoTarefa, eAKServicoTarefaStatus.Executada);
                }
                catch (Exception ex)
                {
                    AKServicoTarefa.RegistrarFalhaDeExecucao(AKServicoTarefa, ex.Message);
                    // A communication failure ends the whole batch. The failing task is recorded,
                    // and the remaining tasks in this page are left untouched, so they stay
                    // scheduled.
                    if (ex.Message == ResourceClientUtil.ExceptionObter(eLaudoNetClientException.Comunicacao).Message)
                    {
                        return;
                    }
                }
            }
        }

        private void ExecutarTarefa(AKServicoTarefa pAKServicoTarefa)
        {
            LNTarefaExecutar LNTarefaExecutar = new LNTarefaExecutar();

            int TentativasRealizadas = 0;
            const int TentativasPermitidas = 2;

            // Allows two attempts. A communication error or an integration-service error triggers
            // a fresh Login before the retry, and any other exception is rethrown at once. For
            // example, a first failure logs in and moves the count from 0 to 1; a second failure
            // logs in again and then rethrows.
            do
            {
                try
                {
                    LNTarefaExecutar.TarefaExecutar(this.Token, this.Chave, pAKServicoTarefa);
                    // Setting the counter to the limit ends the loop after a success.
                    TentativasRealizadas = TentativasPermitidas;
                }
                catch (Exception ex)
                {
                    if (ex.Message != ResourceClientUtil.ExceptionObter(eLaudoNetClientException.Comunicacao).Message)
                    {
                        if (!ex.Message.Contains(ResourceClientUtil.ExceptionObter(eLaudoNetClientException.ErroServicoIntegracao, String.Empty).Message))
                        {
                            throw;
                        }
                    }

                    Login(IdCOMEmpresa);
                    if (TentativasRealizadas == TentativasPermitidas - 1)
                    {
                        throw;
                    }
                    TentativasRealizadas++;
                }
            }
            while (TentativasRealizadas < TentativasPermitidas);
        }

        private void Login(string pIdCOMEmpresa)
        {
            LNTarefaExecutar LNTarefaExecutar = new LNTarefaExecutar();

            int tentativasRealizadas = 0;
            const int tentativasPermitidas = 3;

            // Tries three times. The first two failures are swallowed, and the third exception is
            // rethrown to the caller.
            do
            {
                try
                {
                    LNTarefaExecutar.Login(pIdCOMEmpresa, out _Token, out _Chave);
                    tentativasRealizadas = tentativasPermitidas;
                }
                catch (Exception ex)
                {
                    tentativasRealizadas++;
                    if (tentativasRealizadas == tentativasPermitidas)
                    {
                        throw ex;
                    }
                }
            }
            while (tentativasRealizadas < tentativasPermitidas);
        }
    }
}
