// Stand-in for the RenbeNia server, the maker's central WCF service (IAKAdmService) that QuavaNix
// calls: sign-in, app versions and config, restart plans, remote SQL actions, backup projects, exam
// publication, finance posting. Written from QuavaNix's classes (the XML each one writes and reads).
// It answers from the data file it is started with (RenbeNia.xml: companies, their Azure account,
// apps, SQL actions, backup projects, lookup tables; reread when it changes) and from what clients
// sent it (published exams, which can then be removed; people get a new IdPessoa), and
// appends what they send to <records folder>/<Operation>.xml, one <Registro> a call.
// What a client acknowledges (restarts, concluded SQL actions and restores) holds for the token it
// was sent with, so each Login starts again from the data file.
// AKPerfilAppObter is a licence answer: it always says Licenca 0 (refused).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Threading.Tasks;
using System.Xml.Linq;
using JalneVio;
using QuavaNix;
using QuavaNix.RenbeNiaIntegracao;

namespace RenbeNia
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, IncludeExceptionDetailInFaults = true)]
    public class RenbeNiaServico : IAKAdmService
    {
        private const string TokenInvalido = "Token inválido";

        private readonly string _ArquivoDados;
        private readonly string _PastaRegistros;
        private XElement _Dados;
        private DateTime _DadosData;
        private readonly Dictionary<string, Sessao> _Sessoes = new Dictionary<string, Sessao>();

        // What clients sent, per company: published exams ("empresa|exame") and people ("empresa" -> Pessoa).
        private readonly HashSet<string> _ExamesPublicados = new HashSet<string>();
        private int _IdPessoa;

        public RenbeNiaServico(string pArquivoDados, string pPastaRegistros)
        {
            _ArquivoDados = pArquivoDados;
            _PastaRegistros = pPastaRegistros;
        }

        #region Login

        public string Login(string pIdCOMEmpresa, int pIdAKPerfilAppModulo, string pComputador)
        {
            return LoginComIdAKPerfilApp(pIdCOMEmpresa, pIdAKPerfilAppModulo, pComputador, 0);
        }

        public string LoginComIdAKPerfilApp(string pIdCOMEmpresa, int pIdAKPerfilAppModulo, string pComputador, int pIdAKPerfilApp)
        {
            XElement vEmpresa = EmpresaObter(pIdCOMEmpresa);
            string vToken = string.Empty;
            string vChave = string.Empty;
            if (vEmpresa != null)
            {
                vToken = Guid.NewGuid().ToString("N");
                _Sessoes[vToken] = new Sessao(pIdCOMEmpresa, pComputador);
                XElement vConta = new XElement("Empresa", new XAttribute("IdCOMEmpresa", pIdCOMEmpresa), vEmpresa.Element("AzureStorageAccount"));
                vChave = new Cryptografia(pIdCOMEmpresa).cryptografar(Texto(vConta));
            }
            return Texto(new XElement("Retorno",
                new XElement("Dados", new XAttribute("TOKEN", vToken), new XAttribute("Chave", vChave)),
                StatusObter(vEmpresa == null ? "Empresa não cadastrada" : null)));
        }

        #endregion

        #region Aplicativos

        public string AKPerfilAppConfigObter(string pToken, string pIdCOMEmpresa, int pIdAKPerfilApp)
        {
            XElement vRaiz = new XElement("AppConfig", new XAttribute("IdCOMEmpresa", pIdCOMEmpresa), new XAttribute("IdAKPerfilApp", pIdAKPerfilApp));
            return Obter(pToken, pIdCOMEmpresa, vRaiz, (vSessao, vEmpresa) =>
            {
                XElement vApp = AppsObter(vEmpresa).FirstOrDefault(a => (int)a.Attribute("IdApp") == pIdAKPerfilApp);
                if (vApp == null) return "Aplicativo não cadastrado";
                vRaiz.Add(vApp.Elements("Config"), vApp.Elements("Conexao"));
                return null;
            });
        }

        public string AKPerfilConexaoSalvar(string pToken, string pXmlConexaoSalvar)
        {
            // Only recorded: the connections an app gets are those of the data file.
            return Salvar("AKPerfilConexaoSalvar", pToken, pXmlConexaoSalvar, (vSessao, vRequisicao) => null);
        }

        public string AKPerfilAppVersaoObter(string pToken, string pIdCOMEmpresa)
        {
            return PerfilAppObter(pToken, pIdCOMEmpresa, (vSessao, vApp) => new XElement("App", vApp.Attributes()));
        }

        public string AKPerfilAppObter(string pToken, string pIdCOMEmpresa)
        {
            // Licence answer: every app is refused.
            return PerfilAppObter(pToken, pIdCOMEmpresa, (vSessao, vApp) => new XElement("App", vApp.Attributes(), new XAttribute("Licenca", 0)));
        }

        public string AKPerfilAppReiniciarObter(string pToken, string pIdCOMEmpresa)
        {
            return PerfilAppObter(pToken, pIdCOMEmpresa, (vSessao, vApp) =>
            {
                XElement vReiniciar = vApp.Element("Reiniciar");
                if (vReiniciar == null) return null;
                XElement vAplicativo = new XElement("App", vApp.Attributes(), vReiniciar.Attributes());
                string vDataReinicio;
                if (vSessao.Reinicios.TryGetValue(vApp.Attribute("IdApp").Value + "|" + vReiniciar.Attribute("IdAppReiniciar").Value, out vDataReinicio))
                {
                    vAplicativo.SetAttributeValue("ReiniciarAgora", 0);
                    vAplicativo.SetAttributeValue("DataUltimoReinicio", vDataReinicio);
                }
                return vAplicativo;
            });
        }

        public string AKPerfilAppReiniciarSalvar(string pToken, string pXmlReiniciarSalvar)
        {
            return Salvar("AKPerfilAppReiniciarSalvar", pToken, pXmlReiniciarSalvar, (vSessao, vRequisicao) =>
            {
                foreach (XElement lApp in vRequisicao.Elements("App"))
                    vSessao.Reinicios[lApp.Attribute("IdApp").Value + "|" + lApp.Attribute("IdAppReiniciar").Value] = (string)lApp.Attribute("DataReinicio");
                return null;
            });
        }

        public string AKPerfilAppInstalacaoLogSalvar(string pToken, string pXmlInstalacaoLogSalvar)
        {
            return Salvar("AKPerfilAppInstalacaoLogSalvar", pToken, pXmlInstalacaoLogSalvar, (vSessao, vRequisicao) => null);
        }

        public string AKPerfilAppLogErroSalvar(string pToken, string pXmlLogErroSalvar)
        {
            // Each Erro comes back as sent (with its Arquivo, which the updater then deletes).
            return Salvar("AKPerfilAppLogErroSalvar", pToken, pXmlLogErroSalvar, (vSessao, vRequisicao) => null);
        }

        #endregion

        #region Ações SQL

        public string AKExecutarObter(string pToken, string pIdCOMEmpresa)
        {
            XElement vRaiz = new XElement("AKExecutarObter", new XAttribute("IdCOMEmpresa", pIdCOMEmpresa));
            return Obter(pToken, pIdCOMEmpresa, vRaiz, (vSessao, vEmpresa) =>
            {
                vRaiz.Add(new XElement("Acoes", vEmpresa.Elements("Acoes").Elements("Acao")
                    .Where(a => !vSessao.AcoesConcluidas.Contains((int)a.Attribute("IdAcao")))));
                return null;
            });
        }

        public string AKExecutarConcluir(string pToken, string pXmlExecutarConcluir)
        {
            return Salvar("AKExecutarConcluir", pToken, pXmlExecutarConcluir, (vSessao, vRequisicao) =>
            {
                vSessao.AcoesConcluidas.Add((int)vRequisicao.Attribute("IdAcao"));
                return null;
            });
        }

        #endregion

        #region Backup

        public string BKBackupPastasObter(string pToken, string pIdCOMEmpresa)
        {
            return ProjetoObter(pToken, pIdCOMEmpresa, "BKBackup", null);
        }

        public string BKBancoDeDadosObter(string pToken, string pIdCOMEmpresa)
        {
            return ProjetoObter(pToken, pIdCOMEmpresa, "BKBancoDeDados", null);
        }

        public string BKRestoreArquivosObter(string pToken, string pIdCOMEmpresa)
        {
            return ProjetoObter(pToken, pIdCOMEmpresa, "BKRestore", new XAttribute("PastaRestore", string.Empty));
        }

        public string BKRestoreRestauracaoConcluida(string pToken, string pIdCOMEmpresa, int pIdProjeto)
        {
            XElement vRaiz = new XElement("Projeto", new XAttribute("IdCOMEmpresa", pIdCOMEmpresa), new XAttribute("IdProjeto", pIdProjeto));
            return Obter(pToken, pIdCOMEmpresa, vRaiz, (vSessao, vEmpresa) =>
            {
                if (!vEmpresa.Elements("BKRestore").Any(p => (int)p.Attribute("IdProjeto") == pIdProjeto))
                    return "Projeto de restauração não localizado";
                vSessao.RestauracoesConcluidas.Add(pIdProjeto);
                Registrar("BKRestoreRestauracaoConcluida", vSessao, new XElement(vRaiz));
                return null;
            });
        }

        #endregion

        #region LaudoNet, financeiro, pessoas e consulta

        public string LNExamePublicar(string pToken, string pXmlLNExamePublicar)
        {
            return Salvar("LNExamePublicar", pToken, pXmlLNExamePublicar, (vSessao, vRequisicao) =>
            {
                _ExamesPublicados.Add(vSessao.IdCOMEmpresa + "|" + (string)vRequisicao.Attribute("ExameNumero"));
                return null;
            });
        }

        public string LNExameRemover(string pToken, string pXmlLNExameRemover)
        {
            return Salvar("LNExameRemover", pToken, pXmlLNExameRemover, (vSessao, vRequisicao) =>
                _ExamesPublicados.Remove(vSessao.IdCOMEmpresa + "|" + (string)vRequisicao.Attribute("ExameNumero")) ? null : "Exame não publicado");
        }

        public string LancamentoIntegrar(string pToken, string pXmlLancamentos)
        {
            return Salvar("LancamentoIntegrar", pToken, pXmlLancamentos, (vSessao, vRequisicao) => null);
        }

        public string PessoaIntegrar(string pToken, string pXmlPessoas)
        {
            return Salvar("PessoaIntegrar", pToken, pXmlPessoas, (vSessao, vRequisicao) =>
            {
                foreach (XElement lPessoa in vRequisicao.Elements("Pessoa"))
                    if ((int)lPessoa.Attribute("IdPessoa") == 0)
                        lPessoa.SetAttributeValue("IdPessoa", ++_IdPessoa);
                return null;
            });
        }

        public string Consulta(string pToken, string pEmpresa, string pTabela, string pDescricao)
        {
            XElement vRaiz = new XElement("consulta", new XElement("parametros",
                new XAttribute("empresa", pEmpresa), new XAttribute("tabela", pTabela), new XAttribute("descricao", pDescricao)));
            return Obter(pToken, pEmpresa, vRaiz, (vSessao, vEmpresa) =>
            {
                // Items of the table in the data file.
                IEnumerable<XElement> vItens = vEmpresa.Elements("Tabela").Where(t => (string)t.Attribute("Id") == pTabela).Elements("item");
                vRaiz.Add(vItens.Where(i => ((string)i.Attribute("descricao")).IndexOf(pDescricao, StringComparison.OrdinalIgnoreCase) >= 0).ToList());
                return null;
            });
        }

        #endregion

        #region Comum

        // An operation that obtains: pConteudo fills pRaiz and returns null, or returns an error;
        // the reply is pRaiz with its status.
        private string Obter(string pToken, string pIdCOMEmpresa, XElement pRaiz, Func<Sessao, XElement, string> pConteudo)
        {
            Sessao vSessao;
            string vErro = SessaoValidar(pToken, pIdCOMEmpresa, out vSessao);
            if (vErro == null)
                vErro = pConteudo(vSessao, EmpresaObter(vSessao.IdCOMEmpresa));
            pRaiz.Add(StatusObter(vErro));
            return Texto(pRaiz);
        }

        // <PerfilApp IdCOMEmpresa><Apps>pApp of each app of the company (null leaves it out)</Apps>.
        private string PerfilAppObter(string pToken, string pIdCOMEmpresa, Func<Sessao, XElement, XElement> pApp)
        {
            XElement vRaiz = new XElement("PerfilApp", new XAttribute("IdCOMEmpresa", pIdCOMEmpresa));
            return Obter(pToken, pIdCOMEmpresa, vRaiz, (vSessao, vEmpresa) =>
            {
                vRaiz.Add(new XElement("Apps", AppsObter(vEmpresa).Select(a => pApp(vSessao, a))));
                return null;
            });
        }

        // <Projeto IdCOMEmpresa IdProjeto IdProjetoTipo ...> from the company's pElemento (IdProjeto 0: none,
        // or a restore this token concluded).
        private string ProjetoObter(string pToken, string pIdCOMEmpresa, string pElemento, XAttribute pPadrao)
        {
            XElement vRaiz = new XElement("Projeto", new XAttribute("IdCOMEmpresa", pIdCOMEmpresa),
                new XAttribute("IdProjeto", 0), new XAttribute("IdProjetoTipo", 0), pPadrao);
            return Obter(pToken, pIdCOMEmpresa, vRaiz, (vSessao, vEmpresa) =>
            {
                XElement vProjeto = vEmpresa.Element(pElemento);
                if (vProjeto != null && !vSessao.RestauracoesConcluidas.Contains((int)vProjeto.Attribute("IdProjeto")))
                {
                    foreach (XAttribute lAtributo in vProjeto.Attributes())
                        vRaiz.SetAttributeValue(lAtributo.Name, lAtributo.Value);
                    vRaiz.Add(vProjeto.Elements());
                }
                return null;
            });
        }

        // An operation that saves: the reply is the request with every status set. pAcao returns null, or an error.
        private string Salvar(string pOperacao, string pToken, string pXml, Func<Sessao, XElement, string> pAcao)
        {
            XElement vRequisicao = XElement.Parse(pXml);
            Sessao vSessao;
            string vErro = SessaoValidar(pToken, (string)vRequisicao.Attribute("IdCOMEmpresa"), out vSessao);
            if (vErro == null)
                vErro = pAcao(vSessao, vRequisicao);
            if (vErro == null)
                Registrar(pOperacao, vSessao, XElement.Parse(pXml));
            foreach (XElement lStatus in vRequisicao.DescendantsAndSelf("status").ToList())
                lStatus.ReplaceWith(StatusObter(vErro));
            return Texto(vRequisicao);
        }

        private string SessaoValidar(string pToken, string pIdCOMEmpresa, out Sessao pSessao)
        {
            if (!_Sessoes.TryGetValue(pToken ?? string.Empty, out pSessao))
                return TokenInvalido;
            if (pSessao.IdCOMEmpresa != pIdCOMEmpresa)
                return "Empresa inválida";
            return null;
        }

        private void Registrar(string pOperacao, Sessao pSessao, XElement pRecebido)
        {
            XElement vRegistro = new XElement("Registro", new XAttribute("Data", DateTime.Now.ToString("s")),
                new XAttribute("IdCOMEmpresa", pSessao.IdCOMEmpresa), new XAttribute("Computador", pSessao.Computador), pRecebido);
            File.AppendAllText(Path.Combine(_PastaRegistros, pOperacao + ".xml"), Texto(vRegistro) + Environment.NewLine);
        }

        private XElement EmpresaObter(string pIdCOMEmpresa)
        {
            DateTime vData = File.GetLastWriteTimeUtc(_ArquivoDados);
            if (_Dados == null || vData != _DadosData)
            {
                _Dados = XElement.Load(_ArquivoDados);
                _DadosData = vData;
            }
            return _Dados.Elements("Empresa").FirstOrDefault(e => (string)e.Attribute("IdCOMEmpresa") == pIdCOMEmpresa);
        }

        private static IEnumerable<XElement> AppsObter(XElement pEmpresa)
        {
            return pEmpresa.Elements("Apps").Elements("App");
        }

        private static XElement StatusObter(string pErro)
        {
            return new XElement("status", new XAttribute("codigo", pErro == null ? 0 : 1), new XAttribute("mensagem", pErro ?? string.Empty));
        }

        private static string Texto(XElement pElemento)
        {
            return pElemento.ToString(SaveOptions.DisableFormatting);
        }

        #endregion

        #region Task twins of the contract (the host calls the operations above)

        public Task<string> LancamentoIntegrarAsync(string pToken, string pXmlLancamentos) { return Task.FromResult(LancamentoIntegrar(pToken, pXmlLancamentos)); }
        public Task<string> PessoaIntegrarAsync(string pToken, string pXmlPessoas) { return Task.FromResult(PessoaIntegrar(pToken, pXmlPessoas)); }
        public Task<string> ConsultaAsync(string pToken, string pEmpresa, string pTabela, string pDescricao) { return Task.FromResult(Consulta(pToken, pEmpresa, pTabela, pDescricao)); }
        public Task<string> AKPerfilAppLogErroSalvarAsync(string pToken, string pXmlLogErroSalvar) { return Task.FromResult(AKPerfilAppLogErroSalvar(pToken, pXmlLogErroSalvar)); }
        public Task<string> AKPerfilConexaoSalvarAsync(string pToken, string pXmlConexaoSalvar) { return Task.FromResult(AKPerfilConexaoSalvar(pToken, pXmlConexaoSalvar)); }
        public Task<string> AKPerfilAppInstalacaoLogSalvarAsync(string pToken, string pXmlInstalacaoLogSalvar) { return Task.FromResult(AKPerfilAppInstalacaoLogSalvar(pToken, pXmlInstalacaoLogSalvar)); }
        public Task<string> LNExamePublicarAsync(string pToken, string pXmlLNExamePublicar) { return Task.FromResult(LNExamePublicar(pToken, pXmlLNExamePublicar)); }
        public Task<string> LNExameRemoverAsync(string pToken, string pXmlLNExameRemover) { return Task.FromResult(LNExameRemover(pToken, pXmlLNExameRemover)); }
        public Task<string> LoginAsync(string pIdCOMEmpresa, int pIdAKPerfilAppModulo, string pComputador) { return Task.FromResult(Login(pIdCOMEmpresa, pIdAKPerfilAppModulo, pComputador)); }
        public Task<string> LoginComIdAKPerfilAppAsync(string pIdCOMEmpresa, int pIdAKPerfilAppModulo, string pComputador, int pIdAKPerfilApp) { return Task.FromResult(LoginComIdAKPerfilApp(pIdCOMEmpresa, pIdAKPerfilAppModulo, pComputador, pIdAKPerfilApp)); }
        public Task<string> BKBackupPastasObterAsync(string pToken, string pIdCOMEmpresa) { return Task.FromResult(BKBackupPastasObter(pToken, pIdCOMEmpresa)); }
        public Task<string> BKBancoDeDadosObterAsync(string pToken, string pIdCOMEmpresa) { return Task.FromResult(BKBancoDeDadosObter(pToken, pIdCOMEmpresa)); }
        public Task<string> BKRestoreArquivosObterAsync(string pToken, string pIdCOMEmpresa) { return Task.FromResult(BKRestoreArquivosObter(pToken, pIdCOMEmpresa)); }
        public Task<string> BKRestoreRestauracaoConcluidaAsync(string pToken, string pIdCOMEmpresa, int pIdProjeto) { return Task.FromResult(BKRestoreRestauracaoConcluida(pToken, pIdCOMEmpresa, pIdProjeto)); }
        public Task<string> AKPerfilAppConfigObterAsync(string pToken, string pIdCOMEmpresa, int pIdAKPerfilApp) { return Task.FromResult(AKPerfilAppConfigObter(pToken, pIdCOMEmpresa, pIdAKPerfilApp)); }
        public Task<string> AKPerfilAppVersaoObterAsync(string pToken, string pIdCOMEmpresa) { return Task.FromResult(AKPerfilAppVersaoObter(pToken, pIdCOMEmpresa)); }
        public Task<string> AKPerfilAppReiniciarObterAsync(string pToken, string pIdCOMEmpresa) { return Task.FromResult(AKPerfilAppReiniciarObter(pToken, pIdCOMEmpresa)); }
        public Task<string> AKPerfilAppReiniciarSalvarAsync(string pToken, string pXmlReiniciarSalvar) { return Task.FromResult(AKPerfilAppReiniciarSalvar(pToken, pXmlReiniciarSalvar)); }
        public Task<string> AKPerfilAppObterAsync(string pToken, string pIdCOMEmpresa) { return Task.FromResult(AKPerfilAppObter(pToken, pIdCOMEmpresa)); }
        public Task<string> AKExecutarObterAsync(string pToken, string pIdCOMEmpresa) { return Task.FromResult(AKExecutarObter(pToken, pIdCOMEmpresa)); }
        public Task<string> AKExecutarConcluirAsync(string pToken, string pXmlExecutarConcluir) { return Task.FromResult(AKExecutarConcluir(pToken, pXmlExecutarConcluir)); }

        #endregion
    }
}
