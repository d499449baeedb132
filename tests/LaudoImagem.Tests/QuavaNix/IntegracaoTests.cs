using System;
using System.Linq;
using QuavaNix;
using Xunit;

namespace LaudoImagem.Tests
{
    // QuavaNix's Integracao against the RenbeNia stand-in (stubs/RenbeNia, data RenbeNia.xml, company 1001).
    public class IntegracaoTests
    {
        private const string Empresa = "1001";
        /// <summary>
        /// xUnit makes a new instance for each test, so no test reuses another's client.
        /// </summary>
        private readonly Integracao integracao = new Integracao();

        // Each test logs in as its own computer, so what it acknowledges starts from the data file.
        private string TokenObter()
        {
            return integracao.Login(Empresa, 1, "teste-" + Guid.NewGuid().ToString("N"), 9).Token;
        }

        [Fact]
        public void Login_DaTokenEChaveAzure()
        {
            LNLogin login = integracao.Login(Empresa, (int)eAKPerfilCOMTipo.Sistema, "teste");
            Assert.Equal((int)Integracao.eAKLNStatus.OK, login.Status.Codigo);
            Assert.NotEmpty(login.Token);
            // The key comes back encrypted under the company id. Decrypting it with that id must
            // give the development storage connection string.
            Assert.Contains("UseDevelopmentStorage=true", new JalneVio.Cryptografia(Empresa).descryptografar(login.Chave));
        }

        [Fact]
        public void AppConfigVersoesELicencas_VemDoServidor()
        {
            string token = TokenObter();
            AKPerfilAppConfig config = integracao.AKPerfilAppConfigObter(token, Empresa, 9);
            Assert.Equal(0, config.Status.Codigo);
            // Single throws on zero or several matches, so each key must appear exactly once.
            Assert.Equal("5", config.ConfiguracoesCol.Single(c => c.Chave == "MaxAKPerfilAppErros").Valor);
            Assert.Equal("SqlServerNpgsql", config.ConexoesCol.Single(c => c.Nome == "LaudoImagem").Provider);

            Aplicativo app = integracao.AKPerfilAppVersaoObter(token, Empresa).Aplicativos.Single(a => a.IdApp == 5);
            Assert.Equal(new[] { 1, 0, 1, 0 }, new[] { app.Major, app.Minor, app.Build, app.Private });
            Assert.Equal("LaudoNetClientService", app.Nome);

            AKPerfilApp licencas = integracao.AKPerfilAppObter(token, Empresa);
            Assert.NotEmpty(licencas.Apps);
        }

        [Fact]
        public void AppReiniciar_PlanoEConfirmacaoDoReinicio()
        {
            string token = TokenObter();
            AplicativoReiniciar plano = integracao.AKPerfilAppReiniciarObter(token, Empresa).AplicativosReiniciar.Single();
            Assert.True(plano.ReiniciarAgora && plano.ReiniciarPeriodicamente);
            Assert.Equal("03:00", plano.ReiniciarPeriodicamenteHorario);
            // The login is for a new computer, so no restart has been recorded yet. This keeps the
            // check true on every run.
            Assert.Null(plano.DataUltimoReinicio);

            AKPerfilAppReiniciarSalvar salvar = new AKPerfilAppReiniciarSalvar { IdCOMEmpresa = Empresa };
            // AppReiniciarSalvar already exists on a new request, so only its fields are set.
            salvar.AppReiniciarSalvar.IdApp = plano.IdApp;
            salvar.AppReiniciarSalvar.IdAppReiniciar = plano.IdAppReiniciar;
            // The fixed date lets the reread below compare the saved value exactly.
            salvar.AppReiniciarSalvar.DataReinicio = new DateTime(2024, 5, 6, 7, 8, 9);
            Assert.Equal(0, integracao.AKPerfilAppReiniciarSalvar(token, salvar).Status.Codigo);

            plano = integracao.AKPerfilAppReiniciarObter(token, Empresa).AplicativosReiniciar.Single();
            // Rereading under the same token shows the save was recorded for this computer.
            Assert.Equal(new DateTime(2024, 5, 6, 7, 8, 9), plano.DataUltimoReinicio);
        }

        [Fact]
        public void InstalacaoLog_SalvaOInicioDaInstalacao()
        {
            // App already exists on a new log, so its fields are set in place.
            AppInstalacaoLog log = new AppInstalacaoLog { IdCOMEmpresa = Empresa, Computador = "teste" };
            log.App.IdAKPerfilApp = 5;
            log.App.Major = 2; log.App.Minor = 1; log.App.Build = 45; log.App.Private = 3;
            log.App.Data = new DateTime(2024, 1, 2, 3, 4, 5);
            log.App.EInicio = true;

            log = integracao.AKPerfilAppInstalacaoLogSalvar(TokenObter(), log);
            Assert.Equal(0, log.Status.Codigo);
            // The reply must echo the app id and all four version numbers.
            Assert.Equal(new[] { 5, 2, 1, 45, 3 }, new[] { log.App.IdAKPerfilApp, log.App.Major, log.App.Minor, log.App.Build, log.App.Private });
            Assert.Equal(new DateTime(2024, 1, 2, 3, 4, 5), log.App.Data);
            Assert.True(log.App.EInicio);
        }

        [Fact]
        public void LogErro_RetornoNomeiaCadaArquivo()
        {
            AKPerfilAppErros erros = new AKPerfilAppErros { IdCOMEmpresa = Empresa };
            // Two entries whose Erro has '<', '&' and quotes and whose StackTrace has CRLF, so the
            // text must survive the trip unchanged.
            foreach (string arquivo in new[] { @"C:\Servico\LOG\LOG1.txt", @"C:\Servico\LOG\LOG2.txt" })
                erros.Erros.Add(new AKPerfilAppErro { IdAKPerfilApp = 5, Arquivo = arquivo, Versao = "1.0.1.0", Data = DateTime.Now, Erro = "Falha <x> & 'y'", StackTrace = "em A\r\nem B" });

            erros = integracao.AKPerfilAppLogErroSalvar(TokenObter(), erros);
            // The reply keeps the order of the entries and names each file, and every entry
            // carries its own status.
            Assert.Equal(new[] { @"C:\Servico\LOG\LOG1.txt", @"C:\Servico\LOG\LOG2.txt" }, erros.Erros.Select(e => e.Arquivo));
            Assert.All(erros.Erros, e => Assert.Equal(0, e.Status.Codigo));
            Assert.Equal("Falha <x> & 'y'", erros.Erros[0].Erro);
        }

        [Fact]
        public void LNExame_PublicaERemove()
        {
            string token = TokenObter();
            // A 32-hex-digit exam number that no other run uses.
            string exame = Guid.NewGuid().ToString("N");
            // Nested initializers such as ExameTipo = { ... } fill objects the request already
            // holds rather than replacing them.
            LNExamePublicar publicar = new LNExamePublicar
            {
                Empresa = Empresa, ExameNumero = exame, NomePaciente = "Ana", ExameData = new DateTime(2024, 3, 4), QuantidadeDePaginas = 2, IdAcao = 1,
                ExameTipo = { Id = 7, Nome = "Endoscopia" },
                Paciente = { Id = 11, Nome = "Ana", Email = "ana@x", Senha = "s", AvisarPorEmail = true, DMIdentificacaoTipo = eDMIdentificacaoTipo.Paciente },
                Requisitante = { Id = 12, Nome = "Dr. Rui", DMIdentificacaoTipo = eDMIdentificacaoTipo.Requisitante },
                Procedencia = { Id = 13, Nome = "Clínica", PermitirVisualizar = true, DMIdentificacaoTipo = eDMIdentificacaoTipo.Procedencia },
            };
            publicar = integracao.LNExamePublicar(token, publicar);
            Assert.Equal(0, publicar.Status.Codigo);
            Assert.Equal(new DateTime(2024, 3, 4), publicar.ExameData);
            Assert.Equal("Endoscopia", publicar.ExameTipo.Nome);
            Assert.True(publicar.Paciente.AvisarPorEmail && publicar.Procedencia.PermitirVisualizar);
            Assert.Equal(eDMIdentificacaoTipo.Requisitante, publicar.Requisitante.DMIdentificacaoTipo);

            LNExameRemover remover = new LNExameRemover { Empresa = Empresa, ExameNumero = exame };
            Assert.Equal(0, integracao.LNExameRemover(token, remover).Status.Codigo);
        }

        [Fact]
        public void Lancamento_IntegraOLancamentoDoCedenteSacado()
        {
            // One payer with one entry, so Single below checks nothing was added or dropped.
            CedenteSacado sacado = new CedenteSacado { CPFCNPJ = "12345678909", Nome = "Ana" };
            sacado.LancamentoCol.Add(new Lancamento { Codigo = "E1", Data = new DateTime(2024, 3, 4), Descricao = "Ana", Valor = 150.75M, Grupo = "Endoscopia" });
            Lancamentos lancamentos = new Lancamentos { IdCOMEmpresa = Empresa };
            lancamentos.CedenteSacadosCol.Add(sacado);

            lancamentos = integracao.LancamentoIntegrar(TokenObter(), lancamentos);
            Lancamento lancamento = lancamentos.CedenteSacadosCol.Single().LancamentoCol.Single();
            Assert.Equal("12345678909", lancamentos.CedenteSacadosCol[0].CPFCNPJ);
            Assert.Equal(150.75M, lancamento.Valor);
            // A successful entry must carry an empty message, not null.
            Assert.Equal(string.Empty, lancamento.Status.Mensagem);
        }

        [Fact]
        public void AKExecutar_AcaoObtidaEConcluida()
        {
            string token = TokenObter();
            Acao acao = integracao.AKExecutarObter(token, Empresa).Acoes.Single(a => a.IdAcao == 1);
            Assert.Equal(2, acao.IdBD);
            Assert.StartsWith("UPDATE Exame", acao.Instrucao);

            // Concluding needs only the company and the action id.
            ExecutarConcluir concluir = new ExecutarConcluir { IdCOMEmpresa = Empresa, IdAcao = acao.IdAcao };
            Assert.Equal(0, integracao.AKExecutarConcluir(token, concluir).Status.Codigo);
        }

        [Fact]
        public void Backup_PastasBancosERestauracaoConcluida()
        {
            string token = TokenObter();
            BKBackup backup = integracao.BKBackupPastasObter(token, Empresa);
            Assert.Equal(1, backup.IdBAKProjeto);
            // The backup project must have exactly one folder, mapped to container "laudos".
            Assert.Equal("laudos", backup.PastaCol.Single().Container);

            BKBancoDeDados bancos = integracao.BKBancoDeDadosObter(token, Empresa);
            Assert.Equal("LaudoImagem", bancos.BancoCol.Single().BancoDeDados);
            Assert.Equal("bancodedados", bancos.BancoCol[0].PastaCol.Single().Container);
            // The schedule must have one day, starting at 01:00.
            Assert.Equal(new DateTime(2020, 1, 5, 1, 0, 0), bancos.DiaCol.Single().Inicio);

            BKRestoreArquivosObter restore = integracao.BKRestoreArquivosObter(token, Empresa);
            Assert.Equal(3, restore.IdProjeto);
            Assert.Equal(@"C:\LaudoImagem\Restore", restore.PastaRestore);
            // Restoration is confirmed with the project id read just above.
            Assert.Equal(0, integracao.BKRestoreRestauracaoConcluida(token, Empresa, restore.IdProjeto).Status.Codigo);
        }

        [Fact]
        public void PessoaIntegrarEConsultar_DevolvemPessoaEResultado()
        {
            string token = TokenObter();
            string nome = "Pessoa " + Guid.NewGuid().ToString("N");
            Pessoas pessoas = new Pessoas { IdCOMEmpresa = Empresa };
            pessoas.PessoaCol.Add(new Pessoa { Nome = nome, Identificacao = "12345678909", TipoPessoa = "F", Email = "p@x" });

            Pessoa pessoa = integracao.PessoaIntegrar(token, pessoas).PessoaCol.Single();
            Assert.Equal(0, pessoa.Status.Codigo);
            Assert.True(pessoa.IdPessoa > 0);

            // The lowercase fragment "bras" must match just one country, "Brasil".
            Consulta consulta = integracao.Consultar(token, Empresa, eTabela.COMPais, "bras");
            Assert.Equal(0, consulta.Status.Codigo);
            ConsultaResultado resultado = consulta.Resultado.Cast<ConsultaResultado>().Single();
            // The values are compared as objects, so Id must come back as an int equal to 1.
            Assert.Equal(new object[] { 1, "Brasil" }, new object[] { resultado.Id, resultado.Descricao });
        }
    }
}
