using System.IO;
using System.Linq;
using System.Text;
using LaudoImagemServicosRegistrar.Classes;
using QuavaNix;
using Xunit;

namespace LaudoImagem.Tests.Registrar
{
    // The installer's (014, a WPF exe) classes that touch no WPF type, loaded under Mono: its login from the OLE DB
    // string of the "Banco de Dados" screen against the LaudoImagem database (LI_CIL: company 1001) and the RenbeNia
    // stand-in. ConnStringCSharp is static: one class.
    public class LIServicosRegistrarTests
    {
        private const string ConnStringOleDb = @"Provider=SQLOLEDB.1;Password=""{0}"";Persist Security Info=True;User ID=laudoimagem;Initial Catalog={1};Network Library=DBMSSOCN;Data Source=127.0.0.1";
        private const string Registros = "/tmp/renbenia/AKPerfilConexaoSalvar.xml";

        // Mono's WCF finds an endpoint's contract by name through the types of each loaded assembly, and the types
        // of a WPF exe do not load under Mono: the contract is found (and kept) before this class loads the installer.
        static LIServicosRegistrarTests()
        {
            new Integracao().Login("1001", (int)eAKPerfilCOMTipo.Sistema, "teste");
        }

        [Fact]
        public void Iniciar_EntraComALicencaDoBancoEGravaAsConexoesNoRenbeNia()
        {
            LIServicosRegistrar registrar = new LIServicosRegistrar();
            string eventos = string.Empty;
            registrar.OnLoginCompleto += (s, e) => eventos += "completo;";
            registrar.OnIniciarErro += (s, e) => eventos += "erro;";
            registrar.OnLicencaEndoscopia += (s, e) => eventos += "endoscopia;";

            registrar.Iniciar(string.Format(ConnStringOleDb, "laudoimagem", "LaudoImagem"), @"C:\Program Files\LaudoImagem");
            Assert.True(eventos == "completo;", registrar.Erro);
            Assert.Equal("1001", registrar.IdCOMEmpresa);
            Assert.NotEmpty(registrar.Token);
            Assert.Contains(registrar.AKPerfilAppVersao1.Aplicativos, a => a.IdApp == (int)eAKAppServico.LaudoNetClientService);

            int antes = File.Exists(Registros) ? File.ReadAllLines(Registros).Length : 0;
            registrar.AtualizarConexoesNoAdm(registrar.IdCOMEmpresa, registrar.Token, registrar.Chave);
            Assert.Contains(File.ReadAllLines(Registros).Skip(antes), l => l.Contains("IdAKPerfilApp=\"9\"") && l.Contains("Initial Catalog=AKServicoTarefa"));

            // a database without the licence row's table: the error reaches the screen, no login
            registrar.Iniciar(string.Format(ConnStringOleDb, "laudoimagem", "AKServicoTarefa"), @"C:\Program Files\LaudoImagem");
            Assert.Equal("completo;erro;", eventos);
            Assert.NotEmpty(registrar.Erro);
            Assert.Empty(registrar.Token);
        }

        [Fact]
        public void Mesclar_GravaOLogMeInRegEAvisaPelosEventosDoRegistroJaAssinado()
        {
            string pasta = Path.Combine(Path.GetTempPath(), "logmein-" + Path.GetRandomFileName());
            Directory.CreateDirectory(pasta);
            LogMeInReg logMeIn = new LogMeInReg();
            string eventos = string.Empty;
            logMeIn.OnLogMeInSucesso += (s, e) => eventos += "gravado;";
            logMeIn.OnLogMeInErro += (s, e) => eventos += "erro;";
            logMeIn.OnLogMeInMescladoSucesso += (s, e) => eventos += "mesclado;";
            logMeIn.OnLogMeInMescladoErro += (s, e) => eventos += "mescladoErro;";

            // no regedit here: the .reg is written and the failed merge is reported
            logMeIn.Registrar("Ana", "C1", "Clinica", "Dr", "SRV01", pasta);
            Assert.Equal("gravado;mescladoErro;", eventos);
            Assert.Contains("\"EstacaoServidor\"=\"SRV01\"", File.ReadAllText(Path.Combine(pasta, "LogMeIn.reg"), Encoding.Unicode));
            Assert.NotEmpty(logMeIn.Erro);

            logMeIn.Registrar("Ana", "C1", "Clinica", "Dr", "SRV01", Path.Combine(pasta, "ausente"));
            Assert.Equal("gravado;mescladoErro;erro;", eventos);
        }
    }
}
