/*
 * Covers the NORNERIO.Util helpers one area per test. The areas are writing and reading the exe's
 * config file, the error log file, and file and folder operations. They also include CPF, CNPJ and
 * CEP validation and formatting, and culture-aware date, decimal and currency parsing. The
 * remaining areas are numbers spelled out in Portuguese, paging arithmetic, Request and Session
 * reads, and image resizing. Failures mostly arrive as plain Exception objects whose
 * Data["AKErro"] holds a code such as EX_CAMPOINVALIDO, so tests assert on that code rather than
 * on the exception type. File tests work inside a fresh temp folder from PastaTemporariaObter.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using System.Web;
using System.Web.SessionState;
using NORNERIO.Util;
using Xunit;

namespace LaudoImagem.Tests.Util
{
    public class AKUtilTests
    {
        /// <summary>
        /// Creates a uniquely named folder under the system temp path through AKIO, so tests never
        /// share files.
        /// </summary>
        private static string PastaTemporariaObter()
        {
            string vPasta = Path.Combine(Path.GetTempPath(), "akutil-" + Guid.NewGuid().ToString("N"));
            AKIO.PastaCriar(vPasta);
            return vPasta;
        }

        [Fact]
        public void AppSettingsEConnectionStringsSaoGravadosELidos()
        {
            string vValor = Guid.NewGuid().ToString("N");
            // The value is a fresh GUID, so the read-back can only match this run's write.
            AKConfigurationManager.AppSettingsGravar("AKTesteGravar", vValor);
            // Mono's RefreshSection reloads no section: the saved file is read back.
            Configuration vConfig = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            Assert.Equal(vValor, vConfig.AppSettings.Settings["AKTesteGravar"].Value);

            // ConnectionStringCriar adds the entry from its parts, then ConnectionStringGravar
            // overwrites it with a full string. The read-back expects the second value.
            AKConfigurationManager.ConnectionStringCriar("AKTeste", "System.Data.SqlClient", "servidor", "banco", "usuario", "senha");
            AKConfigurationManager.ConnectionStringGravar("AKTeste", "System.Data.SqlClient", "Data Source=outro;Initial Catalog=" + vValor);
            ConnectionStringSettings vGravada = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).ConnectionStrings.ConnectionStrings["AKTeste"];
            Assert.Equal("Data Source=outro;Initial Catalog=" + vValor, vGravada.ConnectionString);
            // A missing name raises EX_CAMPOINVALIDO instead of returning null.
            Assert.Equal("EX_CAMPOINVALIDO", Assert.Throws<Exception>(() => AKConfigurationManager.ConnectionStringObter("NaoExiste")).Data["AKErro"]);

            Exception vErro = Assert.Throws<Exception>(() => AKConfigurationManager.AppSettingsObter("ChaveQueNaoExiste"));
            Assert.Equal("Campo 'AppSettings' inválido.", vErro.Message);
            Assert.Equal("EX_CAMPOINVALIDO", vErro.Data["AKErro"]);
            // The String variant takes a default and returns it for a missing key, whereas
            // AppSettingsObter throws for the same key.
            Assert.Equal("padrão", AKConfigurationManager.AppSettingsStringObter("ChaveQueNaoExiste", "padrão"));
        }

        [Fact]
        public void ErroEGravadoEmArquivoELidoDeVolta()
        {
            string vArquivo = Path.Combine(PastaTemporariaObter(), "LOG1.txt");
            // A fixed date with hours, minutes and seconds shows that Data survives the file round
            // trip to the second.
            DateTime vData = new DateTime(2026, 12, 10, 14, 30, 15);
            new AKControleDeErro().Salvar(vArquivo, new AKControleDeErro { Aplicacao = "AKApp", Versao = "1.2.3.4", Data = vData, Erro = "Falhou", StackTrace = "em X", Identificador = "ID9" });

            // The constructor taking a path parses the file back and also records that path in
            // Arquivo.
            AKControleDeErro vLido = new AKControleDeErro(vArquivo);
            Assert.Equal(new object[] { "AKApp", "1.2.3.4", vData, "Falhou", "em X", "ID9", vArquivo },
                new object[] { vLido.Aplicacao, vLido.Versao, vLido.Data, vLido.Erro, vLido.StackTrace, vLido.Identificador, vLido.Arquivo });

            // Salvar refuses to overwrite a file that already exists and reports
            // EX_ARQUIVOJAEXISTE.
            Exception vErro = Assert.Throws<Exception>(() => new AKControleDeErro().Salvar(vArquivo, vLido));
            Assert.Equal("EX_ARQUIVOJAEXISTE", vErro.Data["AKErro"]);
            // The log is overwritten with text the parser cannot read, so the constructor raises
            // EX_LEITURADEARQUIVO.
            File.WriteAllText(vArquivo, "sem separadores");
            Assert.Equal("EX_LEITURADEARQUIVO", Assert.Throws<Exception>(() => new AKControleDeErro(vArquivo)).Data["AKErro"]);
        }

        [Fact]
        public void PastasEArquivosSaoCriadosCopiadosRenomeadosERemovidos()
        {
            string vPasta = PastaTemporariaObter();
            string vSubPasta = Path.Combine(vPasta, "sub");
            AKIO.PastaCriar(vSubPasta);
            string vArquivo = Path.Combine(vSubPasta, "a.txt");
            AKIO.ArquivoCriar(vArquivo, "conteúdo", Encoding.UTF8);
            AKIO.ArquivoCopiar(vArquivo, Path.Combine(vPasta, "b.txt"));
            AKIO.ArquivoRenomear(Path.Combine(vPasta, "b.txt"), Path.Combine(vPasta, "c.txt"));

            // With recursion on, the top folder's c.txt comes before sub's a.txt. b.txt no longer
            // appears because it was renamed.
            Assert.Equal(new[] { Path.Combine(vPasta, "c.txt"), vArquivo }, AKIO.ArquivosObter(vPasta, "*.txt", true));
            // A non-recursive folder listing returns only sub.
            Assert.Equal(new[] { vSubPasta }, AKIO.PastasObter(vPasta, "*", false));
            // The size is the UTF-8 byte count plus the 3-byte byte order mark that Encoding.UTF8
            // writes. "conteúdo" is 9 bytes because ú takes two, so the expected size is 12.
            Assert.Equal(Encoding.UTF8.GetByteCount("conteúdo") + 3, new AKIO().ArquivoInfoObter(vArquivo).Tamanho);

            // Copying a missing source raises EX_ARQUIVONAOENCONTRADO, with a message about the
            // copy.
            Exception vErro = Assert.Throws<Exception>(() => AKIO.ArquivoCopiar(Path.Combine(vPasta, "nao.txt"), Path.Combine(vPasta, "d.txt")));
            Assert.Contains("copiar o arquivo", vErro.Message);
            Assert.Equal("EX_ARQUIVONAOENCONTRADO", vErro.Data["AKErro"]);
            // The missing parent folder is not created for the file. The message quotes the full
            // target path.
            vErro = Assert.Throws<Exception>(() => AKIO.ArquivoCriar(Path.Combine(vPasta, "nao", "a.txt"), "x", Encoding.UTF8));
            Assert.Equal("Pasta ou disco não existe ao criar o arquivo '" + Path.Combine(vPasta, "nao", "a.txt") + "'.", vErro.Message);
            Assert.Equal("EX_NOMEVAZIOOUINVALIDO", Assert.Throws<Exception>(() => AKIO.PastaCriar("")).Data["AKErro"]);

            AKIO.ArquivoRemover(vArquivo);
            Assert.False(AKIO.ArquivoExiste(vArquivo));
            // PastaRemover deletes a folder that still holds c.txt and the sub folder, so it
            // removes contents too.
            AKIO.PastaRemover(vPasta);
            Assert.False(AKIO.PastaExiste(vPasta));
        }

        [Fact]
        public void CPFCNPJECEPSaoValidadosEFormatados()
        {
            // Under the CPF mod-11 rule, the digits 123456789 give weighted sums of 210 and 255.
            // Those sums produce check digits 0 and 9, so -09 passes and -00 fails.
            Assert.True(AKCPF.Validar("123.456.789-09"));
            Assert.False(AKCPF.Validar("123.456.789-00"));
            Assert.Equal("123.456.789-09", AKCPF.NumeroFormatado("12345678909"));
            // A value too short to be a CPF is rejected with the field-invalid message.
            Assert.Equal("Campo 'CPF' inválido.", Assert.Throws<Exception>(() => AKCPF.Numero("111")).Message);

            // For 112223330001 the CNPJ weighted sums are 102 and 120, giving check digits 8 and
            // 1. So /0001-81 passes and /0001-80 fails.
            Assert.True(AKCNPJ.Validar("11.222.333/0001-81"));
            Assert.False(AKCNPJ.Validar("11.222.333/0001-80"));
            Assert.Equal("11.222.333/0001-81", AKCNPJ.NumeroFormatado("11222333000181"));
            Assert.Equal("11222333000181", AKCNPJ.Numero("11.222.333/0001-81"));

            Assert.True(AKCEP.Validar("01310100"));
            // Eight bare digits pass, while a hyphen in the wrong place fails.
            Assert.False(AKCEP.Validar("0131-0100"));
            Assert.Equal("01310-100", AKCEP.NumeroFormatado("01310100"));
            Assert.Throws<Exception>(() => AKCEP.Numero("1234"));
        }

        [Fact]
        public void DatasDecimaisEMoedaSaoConvertidosEValidados()
        {
            // Parsing uses the given culture, so pt-BR reads the day first. The null second
            // argument is what an invalid date returns, as month 13 shows.
            Assert.Equal(new DateTime(2026, 12, 31), AKData.Converter("31/12/2026", null, "pt-BR"));
            Assert.Null(AKData.Converter("31/13/2026", null, "pt-BR"));
            // pt-BR reads the dot as the thousands separator and the comma as the decimal
            // separator. Surrounding spaces and a leading minus are accepted, and text that cannot
            // be parsed gives back the supplied default.
            Assert.Equal(1234.5m, AKDecimal.Converter("1.234,5", 0m, "pt-BR"));
            Assert.Equal(-1234.5m, AKDecimal.Converter(" -1.234,5 ", 0m, "pt-BR"));
            Assert.Equal(7m, AKDecimal.Converter("abc", 7m, "pt-BR"));
            // en-US swaps the two separators.
            Assert.Equal(1234.56m, AKMoeda.Converter("1,234.56", 0m, "en-US"));
            Assert.Equal(-1234.56m, AKMoeda.Converter("-1,234.56", 0m, "en-US"));
            // The formatted text may hold a no-break space after the currency sign, so it is
            // normalised before comparing.
            Assert.Equal("R$ 1.234,56", AKMoeda.MoedaFormatar(1234.56m, "pt-BR").Replace('\u00a0', ' '));
            // MoedaParaSQL writes a dot decimal with no grouping, a form that can be placed
            // straight into SQL text.
            Assert.Equal("1234.56", AKMoeda.MoedaParaSQL(1234.56m));

            // 11 lies above the range 1 to 10. The message names the field first and then the
            // value.
            Exception vErro = Assert.Throws<Exception>(() => AKDecimal.ValidarIntervalo("Valor", 11m, 1m, 10m));
            Assert.Equal("EX_VALORFORADEINTERVALO", vErro.Data["AKErro"]);
            Assert.StartsWith("Valor 'Valor' do campo '11", vErro.Message);
            // A date earlier than the minimum raises its own code, distinct from the range error.
            vErro = Assert.Throws<Exception>(() => AKData.ValidarValorMinimo("Data", new DateTime(2000, 1, 1), new DateTime(2001, 1, 1)));
            Assert.Equal("EX_VALORDOCAMPOMENORQUEMINIMOPERMITIDO", vErro.Data["AKErro"]);
        }

        [Fact]
        public void NumeroEMoedaPorExtenso()
        {
            // Spelling puts "e" between groups, so 2015 becomes dois mil e quinze and 1000100
            // becomes um milhão e cem.
            Assert.Equal("cento e vinte e três", AKNumeroPorExtenso.NumeroPorExtensoObter(123));
            Assert.Equal("dois mil e quinze", AKNumeroPorExtenso.NumeroPorExtensoObter(2015));
            Assert.Equal("um milhão e cem", AKNumeroPorExtenso.NumeroPorExtensoObter(1000100));
            Assert.Equal("dez reais e cinquenta centavos", AKNumeroPorExtenso.NumeroPorExtensoMoedaObter(10.50m));
            // Zero is spelled out rather than returned as empty text.
            Assert.Equal("zero", AKNumeroPorExtenso.NumeroPorExtensoObter(0));
        }

        [Fact]
        public void PaginacaoCalculaPaginasERegistros()
        {
            // 25 records at 10 per page need 3 pages, with the last holding 5. A requested page 9
            // lies past the end and is brought back to 3.
            Assert.Equal(3, AKPaginacao.PaginaCountObter(25, 10));
            Assert.Equal(3, AKPaginacao.PaginaValidaObter(25, 10, 9));

            // With 25 records, current record 15 and pages of 10, the result is 3 pages. The
            // record count and current record are kept as given.
            AKPaginacaoMVC vPorRegistro = new AKPaginacaoMVC(AKPaginacaoMVC.eInicializar.InicializarPorRegistro, 25, 15, 10, 5);
            Assert.Equal(new[] { 3, 25, 15 }, new[] { vPorRegistro.PaginasCount, vPorRegistro.RegistrosCount, vPorRegistro.RegistroAtual });
            // Page 7 of 25 records lies past the last page, so it drops to 3. RegistroAtual comes
            // out as 30, which is page 3 times 10.
            AKPaginacaoMVC vPorPagina = new AKPaginacaoMVC(AKPaginacaoMVC.eInicializar.InicializarPorPagina, 25, 7);
            Assert.Equal(new[] { 3, 3, 30 }, new[] { vPorPagina.PaginasCount, vPorPagina.PaginaAtual, vPorPagina.RegistroAtual });
        }

        [Fact]
        public void RequestESessionSaoLidosDoHttpContext()
        {
            // Under Mono, setting HttpContext.Current hands the process's configuration to System.Web for good:
            // the web reads run in an AppDomain of their own.
            AppDomain vDominio = AppDomain.CreateDomain("web", null, AppDomain.CurrentDomain.SetupInformation);
            // DoCallBack runs a static method with no captured state, which is why the reads live
            // in RequestESessionLer. Unload sits in finally so the domain is dropped even when an
            // assert fails.
            try { vDominio.DoCallBack(RequestESessionLer); }
            finally { AppDomain.Unload(vDominio); }
        }

        private static void RequestESessionLer()
        {
            // The query string id=42&nome=Ana feeds both AKRequest and AKRequestQueryString.
            HttpContext.Current = new HttpContext(new HttpRequest("", "http://localhost/pagina", "id=42&nome=Ana"), new HttpResponse(TextWriter.Null));
            // A bare HttpContext has no session, so an in-process session container is attached by
            // hand.
            SessionStateUtility.AddHttpSessionStateToContext(HttpContext.Current, new HttpSessionStateContainer("s", new SessionStateItemCollection(), new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
            HttpContext.Current.Session["quantidade"] = "7";

            Assert.Equal(42, AKRequest.IntObter("id", 0));
            Assert.Equal("Ana", AKRequestQueryString.StringObter("nome", ""));
            // Missing keys fall back to the supplied default, for both request and session reads.
            Assert.Equal(9, AKRequest.IntObter("ausente", 9));
            // The session holds the string "7", and IntObter converts it to a number.
            Assert.Equal(7, AKSession.IntObter("quantidade", 0));
            Assert.Equal("x", AKSession.StringObter("ausente", "x"));
        }

        [Fact]
        public void ImagemERedimensionadaNoFormatoPedido()
        {
            string vPasta = PastaTemporariaObter();
            string vOrigem = Path.Combine(vPasta, "origem.png");
            // A blank 200 by 100 source. Resizing into a 100 by 100 box must keep each side within
            // the box.
            using (Bitmap vBitmap = new Bitmap(200, 100))
                vBitmap.Save(vOrigem, ImageFormat.Png);

            string vDestino = Path.Combine(vPasta, "destino.jpg");
            AKImagem.Redimensionar(vOrigem, vDestino, ImageFormat.Jpeg, 100, 100);
            using (Image vImagem = Image.FromFile(vDestino))
            {
                // RawFormat confirms that the written file really is JPEG, not a PNG saved under a
                // .jpg name.
                Assert.Equal(ImageFormat.Jpeg, vImagem.RawFormat);
                Assert.True(vImagem.Width <= 100 && vImagem.Height <= 100);
            }
            vDestino = Path.Combine(vPasta, "destino.png");
            // The same source is written again as PNG, to check that the second format is honoured
            // too.
            AKImagem.Redimensionar(vOrigem, vDestino, ImageFormat.Png, 100, 100);
            using (Image vImagem = Image.FromFile(vDestino))
                Assert.Equal(ImageFormat.Png, vImagem.RawFormat);
        }
    }
}
