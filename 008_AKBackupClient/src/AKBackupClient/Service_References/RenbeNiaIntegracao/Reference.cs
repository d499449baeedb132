#pragma warning disable 1591

namespace AKBackupClient.RenbeNiaIntegracao {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="RenbeNiaIntegracao.IAKAdmService")]
    public interface IAKAdmService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAKAdmService/LancamentoIntegrar", ReplyAction="http://tempuri.org/IAKAdmService/LancamentoIntegrarResponse")]
        void LancamentoIntegrar(string pToken, string pLancamentos);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAKAdmService/LancamentoIntegrar", ReplyAction="http://tempuri.org/IAKAdmService/LancamentoIntegrarResponse")]
        System.Threading.Tasks.Task LancamentoIntegrarAsync(string pToken, string pLancamentos);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAKAdmService/PessoaIntegrar", ReplyAction="http://tempuri.org/IAKAdmService/PessoaIntegrarResponse")]
        string PessoaIntegrar(string pToken, string pPessoas);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAKAdmService/PessoaIntegrar", ReplyAction="http://tempuri.org/IAKAdmService/PessoaIntegrarResponse")]
        System.Threading.Tasks.Task<string> PessoaIntegrarAsync(string pToken, string pPessoas);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAKAdmService/Consulta", ReplyAction="http://tempuri.org/IAKAdmService/ConsultaResponse")]
        string Consulta(string pToken, string pEmpresa, string pTabela, string pDescricao);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAKAdmService/Consulta", ReplyAction="http://tempuri.org/IAKAdmService/ConsultaResponse")]
        System.Threading.Tasks.Task<string> ConsultaAsync(string pToken, string pEmpresa, string pTabela, string pDescricao);
        
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAKAdmService/LNExamePublicar", ReplyAction="http://tempuri.org/IAKAdmService/LNExamePublicarResponse")]
        string LNExamePublicar(string pToken, string pLNExame);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAKAdmService/LNExamePublicar", ReplyAction="http://tempuri.org/IAKAdmService/LNExamePublicarResponse")]
        System.Threading.Tasks.Task<string> LNExamePublicarAsync(string pToken, string pLNExame);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAKAdmService/LNExameRemover", ReplyAction="http://tempuri.org/IAKAdmService/LNExameRemoverResponse")]
        string LNExameRemover(string pToken, string pLNExame);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAKAdmService/LNExameRemover", ReplyAction="http://tempuri.org/IAKAdmService/LNExameRemoverResponse")]
        System.Threading.Tasks.Task<string> LNExameRemoverAsync(string pToken, string pLNExame);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAKAdmService/Login", ReplyAction="http://tempuri.org/IAKAdmService/LoginResponse")]
        string Login(string pIdCOMEmpresa, int pIdAKPerfilAppModulo, string pComputador);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAKAdmService/Login", ReplyAction="http://tempuri.org/IAKAdmService/LoginResponse")]
        System.Threading.Tasks.Task<string> LoginAsync(string pIdCOMEmpresa, int pIdAKPerfilAppModulo, string pComputador);
        
        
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
    }
}
