#pragma warning disable 1591

namespace QuavaNix.RenbeNiaIntegracao {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="RenbeNiaIntegracao.IAKAdmService")]
    public interface IAKAdmService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAKAdmService/LancamentoIntegrar", ReplyAction="http://tempuri.org/IAKAdmService/LancamentoIntegrarResponse")]
        string LancamentoIntegrar(string pToken, string pXmlLancamentos);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAKAdmService/LancamentoIntegrar", ReplyAction="http://tempuri.org/IAKAdmService/LancamentoIntegrarResponse")]
        System.Threading.Tasks.Task<string> LancamentoIntegrarAsync(string pToken, string pXmlLancamentos);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAKAdmService/PessoaIntegrar", ReplyAction="http://tempuri.org/IAKAdmService/PessoaIntegrarResponse")]
        string PessoaIntegrar(string pToken, string pXmlPessoas);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAKAdmService/PessoaIntegrar", ReplyAction="http://tempuri.org/IAKAdmService/PessoaIntegrarResponse")]
        System.Threading.Tasks.Task<string> PessoaIntegrarAsync(string pToken, string pXmlPessoas);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAKAdmService/Consulta", ReplyAction="http://tempuri.org/IAKAdmService/ConsultaResponse")]
        string Consulta(string pToken, string pEmpresa, string pTabela, string pDescricao);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAKAdmService/Consulta", ReplyAction="http://tempuri.org/IAKAdmService/ConsultaResponse")]
        System.Threading.Tasks.Task<string> ConsultaAsync(string pToken, string pEmpresa, string pTabela, string pDescricao);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAKAdmService/AKPerfilAppLogErroSalvar", ReplyAction="http://tempuri.org/IAKAdmService/AKPerfilAppLogErroSalvarResponse")]
        string AKPerfilAppLogErroSalvar(string pToken, string pXmlLogErroSalvar);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAKAdmService/AKPerfilAppLogErroSalvar", ReplyAction="http://tempuri.org/IAKAdmService/AKPerfilAppLogErroSalvarResponse")]
        System.Threading.Tasks.Task<string> AKPerfilAppLogErroSalvarAsync(string pToken, string pXmlLogErroSalvar);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAKAdmService/AKPerfilConexaoSalvar", ReplyAction="http://tempuri.org/IAKAdmService/AKPerfilConexaoSalvarResponse")]
        string AKPerfilConexaoSalvar(string pToken, string pXmlConexaoSalvar);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAKAdmService/AKPerfilConexaoSalvar", ReplyAction="http://tempuri.org/IAKAdmService/AKPerfilConexaoSalvarResponse")]
        System.Threading.Tasks.Task<string> AKPerfilConexaoSalvarAsync(string pToken, string pXmlConexaoSalvar);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAKAdmService/AKPerfilAppInstalacaoLogSalvar", ReplyAction="http://tempuri.org/IAKAdmService/AKPerfilAppInstalacaoLogSalvarResponse")]
        string AKPerfilAppInstalacaoLogSalvar(string pToken, string pXmlInstalacaoLogSalvar);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAKAdmService/AKPerfilAppInstalacaoLogSalvar", ReplyAction="http://tempuri.org/IAKAdmService/AKPerfilAppInstalacaoLogSalvarResponse")]
        System.Threading.Tasks.Task<string> AKPerfilAppInstalacaoLogSalvarAsync(string pToken, string pXmlInstalacaoLogSalvar);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAKAdmService/LNExamePublicar", ReplyAction="http://tempuri.org/IAKAdmService/LNExamePublicarResponse")]
        string LNExamePublicar(string pToken, string pXmlLNExamePublicar);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAKAdmService/LNExamePublicar", ReplyAction="http://tempuri.org/IAKAdmService/LNExamePublicarResponse")]
        System.Threading.Tasks.Task<string> LNExamePublicarAsync(string pToken, string pXmlLNExamePublicar);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAKAdmService/LNExameRemover", ReplyAction="http://tempuri.org/IAKAdmService/LNExameRemoverResponse")]
        string LNExameRemover(string pToken, string pXmlLNExameRemover);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAKAdmService/LNExameRemover", ReplyAction="http://tempuri.org/IAKAdmService/LNExameRemoverResponse")]
        System.Threading.Tasks.Task<string> LNExameRemoverAsync(string pToken, string pXmlLNExameRemover);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAKAdmService/Login", ReplyAction="http://tempuri.org/IAKAdmService/LoginResponse")]
        string Login(string pIdCOMEmpresa, int pIdAKPerfilAppModulo, string pComputador);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAKAdmService/Login", ReplyAction="http://tempuri.org/IAKAdmService/LoginResponse")]
        System.Threading.Tasks.Task<string> LoginAsync(string pIdCOMEmpresa, int pIdAKPerfilAppModulo, string pComputador);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAKAdmService/LoginComIdAKPerfilApp", ReplyAction="http://tempuri.org/IAKAdmService/LoginComIdAKPerfilAppResponse")]
        string LoginComIdAKPerfilApp(string pIdCOMEmpresa, int pIdAKPerfilAppModulo, string pComputador, int pIdAKPerfilApp);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAKAdmService/LoginComIdAKPerfilApp", ReplyAction="http://tempuri.org/IAKAdmService/LoginComIdAKPerfilAppResponse")]
        System.Threading.Tasks.Task<string> LoginComIdAKPerfilAppAsync(string pIdCOMEmpresa, int pIdAKPerfilAppModulo, string pComputador, int pIdAKPerfilApp);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAKAdmService/BKBackupPastasObter", ReplyAction="http://tempuri.org/IAKAdmService/BKBackupPastasObterResponse")]
        string BKBackupPastasObter(string pToken, string pIdCOMEmpresa);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAKAdmService/BKBackupPastasObter", ReplyAction="http://tempuri.org/IAKAdmService/BKBackupPastasObterResponse")]
        System.Threading.Tasks.Task<string> BKBackupPastasObterAsync(string pToken, string pIdCOMEmpresa);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAKAdmService/BKBancoDeDadosObter", ReplyAction="http://tempuri.org/IAKAdmService/BKBancoDeDadosObterResponse")]
        string BKBancoDeDadosObter(string pToken, string pIdCOMEmpresa);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAKAdmService/BKBancoDeDadosObter", ReplyAction="http://tempuri.org/IAKAdmService/BKBancoDeDadosObterResponse")]
        System.Threading.Tasks.Task<string> BKBancoDeDadosObterAsync(string pToken, string pIdCOMEmpresa);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAKAdmService/BKRestoreArquivosObter", ReplyAction="http://tempuri.org/IAKAdmService/BKRestoreArquivosObterResponse")]
        string BKRestoreArquivosObter(string pToken, string pIdCOMEmpresa);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAKAdmService/BKRestoreArquivosObter", ReplyAction="http://tempuri.org/IAKAdmService/BKRestoreArquivosObterResponse")]
        System.Threading.Tasks.Task<string> BKRestoreArquivosObterAsync(string pToken, string pIdCOMEmpresa);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAKAdmService/BKRestoreRestauracaoConcluida", ReplyAction="http://tempuri.org/IAKAdmService/BKRestoreRestauracaoConcluidaResponse")]
        string BKRestoreRestauracaoConcluida(string pToken, string pIdCOMEmpresa, int pIdProjeto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAKAdmService/BKRestoreRestauracaoConcluida", ReplyAction="http://tempuri.org/IAKAdmService/BKRestoreRestauracaoConcluidaResponse")]
        System.Threading.Tasks.Task<string> BKRestoreRestauracaoConcluidaAsync(string pToken, string pIdCOMEmpresa, int pIdProjeto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAKAdmService/AKPerfilAppConfigObter", ReplyAction="http://tempuri.org/IAKAdmService/AKPerfilAppConfigObterResponse")]
        string AKPerfilAppConfigObter(string pToken, string pIdCOMEmpresa, int pIdAKPerfilApp);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAKAdmService/AKPerfilAppConfigObter", ReplyAction="http://tempuri.org/IAKAdmService/AKPerfilAppConfigObterResponse")]
        System.Threading.Tasks.Task<string> AKPerfilAppConfigObterAsync(string pToken, string pIdCOMEmpresa, int pIdAKPerfilApp);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAKAdmService/AKPerfilAppVersaoObter", ReplyAction="http://tempuri.org/IAKAdmService/AKPerfilAppVersaoObterResponse")]
        string AKPerfilAppVersaoObter(string pToken, string pIdCOMEmpresa);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAKAdmService/AKPerfilAppVersaoObter", ReplyAction="http://tempuri.org/IAKAdmService/AKPerfilAppVersaoObterResponse")]
        System.Threading.Tasks.Task<string> AKPerfilAppVersaoObterAsync(string pToken, string pIdCOMEmpresa);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAKAdmService/AKPerfilAppReiniciarObter", ReplyAction="http://tempuri.org/IAKAdmService/AKPerfilAppReiniciarObterResponse")]
        string AKPerfilAppReiniciarObter(string pToken, string pIdCOMEmpresa);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAKAdmService/AKPerfilAppReiniciarObter", ReplyAction="http://tempuri.org/IAKAdmService/AKPerfilAppReiniciarObterResponse")]
        System.Threading.Tasks.Task<string> AKPerfilAppReiniciarObterAsync(string pToken, string pIdCOMEmpresa);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAKAdmService/AKPerfilAppReiniciarSalvar", ReplyAction="http://tempuri.org/IAKAdmService/AKPerfilAppReiniciarSalvarResponse")]
        string AKPerfilAppReiniciarSalvar(string pToken, string pXmlReiniciarSalvar);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAKAdmService/AKPerfilAppReiniciarSalvar", ReplyAction="http://tempuri.org/IAKAdmService/AKPerfilAppReiniciarSalvarResponse")]
        System.Threading.Tasks.Task<string> AKPerfilAppReiniciarSalvarAsync(string pToken, string pXmlReiniciarSalvar);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAKAdmService/AKPerfilAppObter", ReplyAction="http://tempuri.org/IAKAdmService/AKPerfilAppObterResponse")]
        string AKPerfilAppObter(string pToken, string pIdCOMEmpresa);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAKAdmService/AKPerfilAppObter", ReplyAction="http://tempuri.org/IAKAdmService/AKPerfilAppObterResponse")]
        System.Threading.Tasks.Task<string> AKPerfilAppObterAsync(string pToken, string pIdCOMEmpresa);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAKAdmService/AKExecutarObter", ReplyAction="http://tempuri.org/IAKAdmService/AKExecutarObterResponse")]
        string AKExecutarObter(string pToken, string pIdCOMEmpresa);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAKAdmService/AKExecutarObter", ReplyAction="http://tempuri.org/IAKAdmService/AKExecutarObterResponse")]
        System.Threading.Tasks.Task<string> AKExecutarObterAsync(string pToken, string pIdCOMEmpresa);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAKAdmService/AKExecutarConcluir", ReplyAction="http://tempuri.org/IAKAdmService/AKExecutarConcluirResponse")]
        string AKExecutarConcluir(string pToken, string pXmlExecutarConcluir);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAKAdmService/AKExecutarConcluir", ReplyAction="http://tempuri.org/IAKAdmService/AKExecutarConcluirResponse")]
        System.Threading.Tasks.Task<string> AKExecutarConcluirAsync(string pToken, string pXmlExecutarConcluir);
    }
}

#pragma warning restore 1591
