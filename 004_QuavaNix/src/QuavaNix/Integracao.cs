/*
 * Every public method follows one pattern. It builds a lambda that serializes its argument with
 * XMLObter where there is one and calls the matching service operation, hands that lambda to
 * Enviar, and passes the returned string to the result type's constructor. Enviar creates and
 * closes a client per call, so the methods share no connection or field state. The reply is turned
 * into an object only after Enviar has returned, outside its try block.
 */
using System;
using System.Runtime.InteropServices;
using QuavaNix.RenbeNiaIntegracao;

namespace QuavaNix
{
    /// <summary>
    /// Integração com o RenbeNia: cada método envia o XML do objeto pelo RenbeNiaServiceClient
    /// (endpoint "RenbeNiaIntegracao.IAKAdmService" do arquivo de configuração) e devolve o retorno carregado.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("51892F24-0742-4C39-A5F7-D814E18D3F29")]
    public class Integracao : IIntegracao
    {
        public enum eAKLNStatus
        {
            OK = 0
        }

        /// <summary>
        /// XMLObter runs inside the lambda, so it executes within Enviar's try block after the
        /// client exists. A null pLancamentos or a failing serialization therefore aborts the
        /// client before the exception propagates.
        /// </summary>
        public Lancamentos LancamentoIntegrar(string pToken, Lancamentos pLancamentos)
        {
            return new Lancamentos(Enviar(c => c.LancamentoIntegrar(pToken, pLancamentos.XMLObter())));
        }

        public Pessoas PessoaIntegrar(string pToken, Pessoas pPessoas)
        {
            return new Pessoas(Enviar(c => c.PessoaIntegrar(pToken, pPessoas.XMLObter())));
        }

        /// <summary>
        /// The enum travels as its numeric value in text, so a member whose value is 3 is sent as
        /// "3". pEmpresa and pDescricao go through unchanged.
        /// </summary>
        public Consulta Consultar(string pToken, string pEmpresa, eTabela peTabela, string pDescricao)
        {
            return new Consulta(Enviar(c => c.Consulta(pToken, pEmpresa, ((int)peTabela).ToString(), pDescricao)));
        }

        /// <summary>
        /// The reply is parsed by AKPerfilAppErros' string constructor, which reads the first
        /// AKPerfilAppErros element. A reply without one yields an object with an empty
        /// IdCOMEmpresa and no entries.
        /// </summary>
        public AKPerfilAppErros AKPerfilAppLogErroSalvar(string pToken, AKPerfilAppErros pAKPerfilAppErros)
        {
            return new AKPerfilAppErros(Enviar(c => c.AKPerfilAppLogErroSalvar(pToken, pAKPerfilAppErros.XMLObter())));
        }

        public AKPerfilAppConfig AKPerfilAppConfigObter(string pToken, string pIdCOMEmpresa, int pIdAKPerfilApp)
        {
            return new AKPerfilAppConfig(Enviar(c => c.AKPerfilAppConfigObter(pToken, pIdCOMEmpresa, pIdAKPerfilApp)));
        }

        public AKPerfilAppVersao AKPerfilAppVersaoObter(string pToken, string pIdCOMEmpresa)
        {
            return new AKPerfilAppVersao(Enviar(c => c.AKPerfilAppVersaoObter(pToken, pIdCOMEmpresa)));
        }

        public AppInstalacaoLog AKPerfilAppInstalacaoLogSalvar(string pToken, AppInstalacaoLog pAppInstalacaoLog)
        {
            return new AppInstalacaoLog(Enviar(c => c.AKPerfilAppInstalacaoLogSalvar(pToken, pAppInstalacaoLog.XMLObter())));
        }

        public LNExamePublicar LNExamePublicar(string pToken, LNExamePublicar pLNExamePublicar)
        {
            return new LNExamePublicar(Enviar(c => c.LNExamePublicar(pToken, pLNExamePublicar.XMLObter())));
        }

        public LNExameRemover LNExameRemover(string pToken, LNExameRemover pLNExameRemover)
        {
            return new LNExameRemover(Enviar(c => c.LNExameRemover(pToken, pLNExameRemover.XMLObter())));
        }

        public LNLogin Login(string pIdCOMEmpresa, int pIdAKPerfilAppModulo, string pComputador)
        {
            return new LNLogin(Enviar(c => c.Login(pIdCOMEmpresa, pIdAKPerfilAppModulo, pComputador)));
        }

        /// <summary>
        /// Same as the three-argument overload but routed to LoginComIdAKPerfilApp, so the service
        /// also receives pIdAKPerfilApp.
        /// </summary>
        public LNLogin Login(string pIdCOMEmpresa, int pIdAKPerfilAppModulo, string pComputador, int pIdAKPerfilApp)
        {
            return new LNLogin(Enviar(c => c.LoginComIdAKPerfilApp(pIdCOMEmpresa, pIdAKPerfilAppModulo, pComputador, pIdAKPerfilApp)));
        }

        public BKBackup BKBackupPastasObter(string pToken, string pIdCOMEmpresa)
        {
            return new BKBackup(Enviar(c => c.BKBackupPastasObter(pToken, pIdCOMEmpresa)));
        }

        public BKBancoDeDados BKBancoDeDadosObter(string pToken, string pIdCOMEmpresa)
        {
            return new BKBancoDeDados(Enviar(c => c.BKBancoDeDadosObter(pToken, pIdCOMEmpresa)));
        }

        public BKRestoreArquivosObter BKRestoreArquivosObter(string pToken, string pIdCOMEmpresa)
        {
            return new BKRestoreArquivosObter(Enviar(c => c.BKRestoreArquivosObter(pToken, pIdCOMEmpresa)));
        }

        public BKRestoreRestauracaoConcluida BKRestoreRestauracaoConcluida(string pToken, string pIdCOMEmpresa, int pIdProjeto)
        {
            return new BKRestoreRestauracaoConcluida(Enviar(c => c.BKRestoreRestauracaoConcluida(pToken, pIdCOMEmpresa, pIdProjeto)));
        }

        public AKPerfilAppReiniciar AKPerfilAppReiniciarObter(string pToken, string pIdCOMEmpresa)
        {
            return new AKPerfilAppReiniciar(Enviar(c => c.AKPerfilAppReiniciarObter(pToken, pIdCOMEmpresa)));
        }

        public AKPerfilAppReiniciarSalvar AKPerfilAppReiniciarSalvar(string pToken, AKPerfilAppReiniciarSalvar pAKPerfilAppReiniciarSalvar)
        {
            return new AKPerfilAppReiniciarSalvar(Enviar(c => c.AKPerfilAppReiniciarSalvar(pToken, pAKPerfilAppReiniciarSalvar.XMLObter())));
        }

        public AKPerfilApp AKPerfilAppObter(string pToken, string pIdCOMEmpresa)
        {
            return new AKPerfilApp(Enviar(c => c.AKPerfilAppObter(pToken, pIdCOMEmpresa)));
        }

        public AKExecutar AKExecutarObter(string pToken, string pIdCOMEmpresa)
        {
            return new AKExecutar(Enviar(c => c.AKExecutarObter(pToken, pIdCOMEmpresa)));
        }

        public ExecutarConcluir AKExecutarConcluir(string pToken, ExecutarConcluir pExecutarConcluir)
        {
            return new ExecutarConcluir(Enviar(c => c.AKExecutarConcluir(pToken, pExecutarConcluir.XMLObter())));
        }

        /// <summary>
        /// Runs one operation on a fresh client and closes it before returning the result. Any
        /// exception is caught, including one from the lambda's serialization or from Close itself.
        /// The client is then aborted and the exception rethrown with its original stack trace.
        /// </summary>
        private static string Enviar(Func<RenbeNiaServiceClient, string> pOperacao)
        {
            RenbeNiaServiceClient vCliente = new RenbeNiaServiceClient();
            try
            {
                string vRetorno = pOperacao(vCliente);
                vCliente.Close();
                return vRetorno;
            }
            catch
            {
                // Abort is used instead of Close here because Close on a faulted channel can throw
                // and would replace the original exception.
                vCliente.Abort();
                throw;
            }
        }
    }
}
