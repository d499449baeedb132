using System;
using QuavaNix;
using QuavaNix.RenbeNiaIntegracao;

namespace LaudoImagemServicosRegistrar.Classes
{
    /// <summary>
    /// Entrada do instalador no RenbeNia: lê a empresa (IdCOMEmpresa) da licença no banco do Laudo e Imagem,
    /// faz o login e obtém as versões dos aplicativos da empresa; grava no RenbeNia as conexões dos serviços.
    /// </summary>
    public class LIServicosRegistrar
    {
        #region Propriedades
        public string IdCOMEmpresa { get; private set; }
        public string Token { get; private set; }
        public string Chave { get; private set; }
        public string Erro { get; private set; }
        public string PastaInstalacao { get; private set; }
        public AKPerfilAppVersao AKPerfilAppVersao1 { get; private set; }
        #endregion

        #region Eventos
        public event EventHandler OnLoginCompleto;
        public event EventHandler OnIniciarErro;
        public event EventHandler OnLicencaEndoscopia;
        #endregion

        #region Iniciar
        /// <summary>
        /// Volta ao início: nenhuma empresa, nenhum login.
        /// </summary>
        public void Iniciar()
        {
            IdCOMEmpresa = string.Empty;
            Token = string.Empty;
            Chave = string.Empty;
            Erro = string.Empty;
            PastaInstalacao = string.Empty;
            AKPerfilAppVersao1 = new AKPerfilAppVersao();
        }

        /// <summary>
        /// Entra com o banco da connection string OLE DB: OnLoginCompleto, OnIniciarErro (Erro) ou,
        /// quando a empresa não tem nenhum serviço do Windows a registrar, OnLicencaEndoscopia.
        /// </summary>
        public void Iniciar(string pConnStringOleDb, string pPastaInstalacao)
        {
            Iniciar();
            PastaInstalacao = pPastaInstalacao;
            try
            {
                ConnStringCSharp.Atualizar(pConnStringOleDb);
                IdCOMEmpresa = new LILicencaBD().IdCOMEmpresaObter(ConnStringCSharp.ConnStringLaudoImagem);

                Integracao vIntegracao = new Integracao();
                LNLogin vLNLogin = vIntegracao.Login(IdCOMEmpresa, (int)eAKPerfilCOMTipo.Sistema, Environment.MachineName);
                if (vLNLogin.Status.Codigo != (int)Integracao.eAKLNStatus.OK)
                {
                    throw new Exception(vLNLogin.Status.Mensagem);
                }
                Token = vLNLogin.Token;
                Chave = vLNLogin.Chave;

                AKPerfilAppVersao1 = vIntegracao.AKPerfilAppVersaoObter(Token, IdCOMEmpresa);
                if (AKPerfilAppVersao1.Status.Codigo != (int)Integracao.eAKLNStatus.OK)
                {
                    throw new Exception(AKPerfilAppVersao1.Status.Mensagem);
                }
            }
            catch (Exception ex)
            {
                Erro = ex.Message;
                OnIniciarErro(this, EventArgs.Empty);
                return;
            }

            if (AKPerfilAppVersao1.Aplicativos.Exists(a => a.IdAppTipo == (int)eAKPerfilAppTipo.ServcoWindows))
            {
                OnLoginCompleto(this, EventArgs.Empty);
            }
            else
            {
                OnLicencaEndoscopia(this, EventArgs.Empty);
            }
        }
        #endregion

        #region AtualizarConexoesNoAdm
        /// <summary>
        /// Grava no RenbeNia as conexões que o instalador grava no .exe.config do serviço de atualização
        /// (LaudoImagem e AKServicoTarefa), para que ele as receba com a sua configuração.
        /// </summary>
        public void AtualizarConexoesNoAdm(string pIdCOMEmpresa, string pToken, string pChave)
        {
            AKPerfilConexoes vAKPerfilConexoes = new AKPerfilConexoes();
            vAKPerfilConexoes.IdCOMEmpresa = pIdCOMEmpresa;
            vAKPerfilConexoes.IdAKPerfilApp = (int)eAKAppServico.AKAppAtualizacaoServico;
            vAKPerfilConexoes.Conexoes.Add(new AKPerfilConexao { Nome = "LaudoImagem", Provider = "System.Data.SqlClient", String = ConnStringCSharp.ConnStringLaudoImagem });
            vAKPerfilConexoes.Conexoes.Add(new AKPerfilConexao { Nome = "AKServicoTarefa", Provider = "System.Data.SqlClient", String = ConnStringCSharp.ConnStringAKServicoTarefa });

            RenbeNiaServiceClient vCliente = new RenbeNiaServiceClient();
            vCliente.AKPerfilConexaoSalvar(pToken, vAKPerfilConexoes.XMLObter());
            vCliente.Close();
        }
        #endregion
    }
}
