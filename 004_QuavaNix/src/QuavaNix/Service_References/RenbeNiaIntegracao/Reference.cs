namespace QuavaNix.RenbeNiaIntegracao {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class RenbeNiaServiceClient : System.ServiceModel.ClientBase<IAKAdmService>, IAKAdmService {
        
        public RenbeNiaServiceClient() {
        }
        
        public RenbeNiaServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public RenbeNiaServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public RenbeNiaServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public RenbeNiaServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public string LancamentoIntegrar(string pToken, string pXmlLancamentos) {
            return base.Channel.LancamentoIntegrar(pToken, pXmlLancamentos);
        }
        
        public System.Threading.Tasks.Task<string> LancamentoIntegrarAsync(string pToken, string pXmlLancamentos) {
            return base.Channel.LancamentoIntegrarAsync(pToken, pXmlLancamentos);
        }
        
        public string PessoaIntegrar(string pToken, string pXmlPessoas) {
            return base.Channel.PessoaIntegrar(pToken, pXmlPessoas);
        }
        
        public System.Threading.Tasks.Task<string> PessoaIntegrarAsync(string pToken, string pXmlPessoas) {
            return base.Channel.PessoaIntegrarAsync(pToken, pXmlPessoas);
        }
        
        public string Consulta(string pToken, string pEmpresa, string pTabela, string pDescricao) {
            return base.Channel.Consulta(pToken, pEmpresa, pTabela, pDescricao);
        }
        
        public System.Threading.Tasks.Task<string> ConsultaAsync(string pToken, string pEmpresa, string pTabela, string pDescricao) {
            return base.Channel.ConsultaAsync(pToken, pEmpresa, pTabela, pDescricao);
        }
        
        public string AKPerfilAppLogErroSalvar(string pToken, string pXmlLogErroSalvar) {
            return base.Channel.AKPerfilAppLogErroSalvar(pToken, pXmlLogErroSalvar);
        }
        
        public System.Threading.Tasks.Task<string> AKPerfilAppLogErroSalvarAsync(string pToken, string pXmlLogErroSalvar) {
            return base.Channel.AKPerfilAppLogErroSalvarAsync(pToken, pXmlLogErroSalvar);
        }
        
        public string AKPerfilConexaoSalvar(string pToken, string pXmlConexaoSalvar) {
            return base.Channel.AKPerfilConexaoSalvar(pToken, pXmlConexaoSalvar);
        }
        
        public System.Threading.Tasks.Task<string> AKPerfilConexaoSalvarAsync(string pToken, string pXmlConexaoSalvar) {
            return base.Channel.AKPerfilConexaoSalvarAsync(pToken, pXmlConexaoSalvar);
        }
        
        public string AKPerfilAppInstalacaoLogSalvar(string pToken, string pXmlInstalacaoLogSalvar) {
            return base.Channel.AKPerfilAppInstalacaoLogSalvar(pToken, pXmlInstalacaoLogSalvar);
        }
        
        public System.Threading.Tasks.Task<string> AKPerfilAppInstalacaoLogSalvarAsync(string pToken, string pXmlInstalacaoLogSalvar) {
            return base.Channel.AKPerfilAppInstalacaoLogSalvarAsync(pToken, pXmlInstalacaoLogSalvar);
        }
        
        public string LNExamePublicar(string pToken, string pXmlLNExamePublicar) {
            return base.Channel.LNExamePublicar(pToken, pXmlLNExamePublicar);
        }
        
        public System.Threading.Tasks.Task<string> LNExamePublicarAsync(string pToken, string pXmlLNExamePublicar) {
            return base.Channel.LNExamePublicarAsync(pToken, pXmlLNExamePublicar);
        }
        
        public string LNExameRemover(string pToken, string pXmlLNExameRemover) {
            return base.Channel.LNExameRemover(pToken, pXmlLNExameRemover);
        }
        
        public System.Threading.Tasks.Task<string> LNExameRemoverAsync(string pToken, string pXmlLNExameRemover) {
            return base.Channel.LNExameRemoverAsync(pToken, pXmlLNExameRemover);
        }
        
        public string Login(string pIdCOMEmpresa, int pIdAKPerfilAppModulo, string pComputador) {
            return base.Channel.Login(pIdCOMEmpresa, pIdAKPerfilAppModulo, pComputador);
        }
        
        public System.Threading.Tasks.Task<string> LoginAsync(string pIdCOMEmpresa, int pIdAKPerfilAppModulo, string pComputador) {
            return base.Channel.LoginAsync(pIdCOMEmpresa, pIdAKPerfilAppModulo, pComputador);
        }
        
        public string LoginComIdAKPerfilApp(string pIdCOMEmpresa, int pIdAKPerfilAppModulo, string pComputador, int pIdAKPerfilApp) {
            return base.Channel.LoginComIdAKPerfilApp(pIdCOMEmpresa, pIdAKPerfilAppModulo, pComputador, pIdAKPerfilApp);
        }
        
        public System.Threading.Tasks.Task<string> LoginComIdAKPerfilAppAsync(string pIdCOMEmpresa, int pIdAKPerfilAppModulo, string pComputador, int pIdAKPerfilApp) {
            return base.Channel.LoginComIdAKPerfilAppAsync(pIdCOMEmpresa, pIdAKPerfilAppModulo, pComputador, pIdAKPerfilApp);
        }
        
        public string BKBackupPastasObter(string pToken, string pIdCOMEmpresa) {
            return base.Channel.BKBackupPastasObter(pToken, pIdCOMEmpresa);
        }
        
        public System.Threading.Tasks.Task<string> BKBackupPastasObterAsync(string pToken, string pIdCOMEmpresa) {
            return base.Channel.BKBackupPastasObterAsync(pToken, pIdCOMEmpresa);
        }
        
        public string BKBancoDeDadosObter(string pToken, string pIdCOMEmpresa) {
            return base.Channel.BKBancoDeDadosObter(pToken, pIdCOMEmpresa);
        }
        
        public System.Threading.Tasks.Task<string> BKBancoDeDadosObterAsync(string pToken, string pIdCOMEmpresa) {
            return base.Channel.BKBancoDeDadosObterAsync(pToken, pIdCOMEmpresa);
        }
        
        public string BKRestoreArquivosObter(string pToken, string pIdCOMEmpresa) {
            return base.Channel.BKRestoreArquivosObter(pToken, pIdCOMEmpresa);
        }
        
        public System.Threading.Tasks.Task<string> BKRestoreArquivosObterAsync(string pToken, string pIdCOMEmpresa) {
            return base.Channel.BKRestoreArquivosObterAsync(pToken, pIdCOMEmpresa);
        }
        
        public string BKRestoreRestauracaoConcluida(string pToken, string pIdCOMEmpresa, int pIdProjeto) {
            return base.Channel.BKRestoreRestauracaoConcluida(pToken, pIdCOMEmpresa, pIdProjeto);
        }
        
        public System.Threading.Tasks.Task<string> BKRestoreRestauracaoConcluidaAsync(string pToken, string pIdCOMEmpresa, int pIdProjeto) {
            return base.Channel.BKRestoreRestauracaoConcluidaAsync(pToken, pIdCOMEmpresa, pIdProjeto);
        }
        
        public string AKPerfilAppConfigObter(string pToken, string pIdCOMEmpresa, int pIdAKPerfilApp) {
            return base.Channel.AKPerfilAppConfigObter(pToken, pIdCOMEmpresa, pIdAKPerfilApp);
        }
        
        public System.Threading.Tasks.Task<string> AKPerfilAppConfigObterAsync(string pToken, string pIdCOMEmpresa, int pIdAKPerfilApp) {
            return base.Channel.AKPerfilAppConfigObterAsync(pToken, pIdCOMEmpresa, pIdAKPerfilApp);
        }
        
        public string AKPerfilAppVersaoObter(string pToken, string pIdCOMEmpresa) {
            return base.Channel.AKPerfilAppVersaoObter(pToken, pIdCOMEmpresa);
        }
        
        public System.Threading.Tasks.Task<string> AKPerfilAppVersaoObterAsync(string pToken, string pIdCOMEmpresa) {
            return base.Channel.AKPerfilAppVersaoObterAsync(pToken, pIdCOMEmpresa);
        }
        
        public string AKPerfilAppReiniciarObter(string pToken, string pIdCOMEmpresa) {
            return base.Channel.AKPerfilAppReiniciarObter(pToken, pIdCOMEmpresa);
        }
        
        public System.Threading.Tasks.Task<string> AKPerfilAppReiniciarObterAsync(string pToken, string pIdCOMEmpresa) {
            return base.Channel.AKPerfilAppReiniciarObterAsync(pToken, pIdCOMEmpresa);
        }
        
        public string AKPerfilAppReiniciarSalvar(string pToken, string pXmlReiniciarSalvar) {
            return base.Channel.AKPerfilAppReiniciarSalvar(pToken, pXmlReiniciarSalvar);
        }
        
        public System.Threading.Tasks.Task<string> AKPerfilAppReiniciarSalvarAsync(string pToken, string pXmlReiniciarSalvar) {
            return base.Channel.AKPerfilAppReiniciarSalvarAsync(pToken, pXmlReiniciarSalvar);
        }
        
        public string AKPerfilAppObter(string pToken, string pIdCOMEmpresa) {
            return base.Channel.AKPerfilAppObter(pToken, pIdCOMEmpresa);
        }
        
        public System.Threading.Tasks.Task<string> AKPerfilAppObterAsync(string pToken, string pIdCOMEmpresa) {
            return base.Channel.AKPerfilAppObterAsync(pToken, pIdCOMEmpresa);
        }
        
        public string AKExecutarObter(string pToken, string pIdCOMEmpresa) {
            return base.Channel.AKExecutarObter(pToken, pIdCOMEmpresa);
        }
        
        public System.Threading.Tasks.Task<string> AKExecutarObterAsync(string pToken, string pIdCOMEmpresa) {
            return base.Channel.AKExecutarObterAsync(pToken, pIdCOMEmpresa);
        }
        
        public string AKExecutarConcluir(string pToken, string pXmlExecutarConcluir) {
            return base.Channel.AKExecutarConcluir(pToken, pXmlExecutarConcluir);
        }
        
        public System.Threading.Tasks.Task<string> AKExecutarConcluirAsync(string pToken, string pXmlExecutarConcluir) {
            return base.Channel.AKExecutarConcluirAsync(pToken, pXmlExecutarConcluir);
        }
    }
}
