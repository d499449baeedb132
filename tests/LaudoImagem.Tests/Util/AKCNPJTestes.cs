/*
 * Drives AKCNPJ's two-step company lookup. Each test first calls CaptchaObter on the instance,
 * which returns the captcha as a JPEG data URI. On that same instance, Consulta then takes the
 * company number plus the captcha text and returns a PessoaJuridicaReceita. Consultajson returns
 * the same data serialised as JSON. An unknown number makes Consulta throw instead of returning an
 * empty result.
 */
using System;
using NORNERIO.Util;
using Xunit;

namespace LaudoImagem.Tests.Util
{
    // AKCNPJ against the Receita Federal stand-in (stubs/ConsultaWeb), reached through the proxy of App.config.
    public class AKCNPJTestes
    {
        private const string cCaptcha = "K7B2Q"; // the text the stand-in's captcha shows (ConsultaWebDados.xml)

        [Fact]
        public void ConsultaPreencheAEmpresaEOJSONAposOCaptcha()
        {
            AKCNPJ vAKCNPJ = new AKCNPJ();
            string vCaptcha = vAKCNPJ.CaptchaObter();
            Assert.StartsWith("data:image/jpeg;base64,/9j/", vCaptcha);

            // Consulta accepts the punctuated number, while the returned CNPJ holds digits only.
            PessoaJuridicaReceita vEmpresa = vAKCNPJ.Consulta("11.222.333/0001-81", cCaptcha);
            Assert.Equal("11222333000181", vEmpresa.CNPJ);
            Assert.True(vEmpresa.Matriz);
            Assert.Equal("CLINICA DE IMAGEM EXEMPLO LTDA", vEmpresa.RazaoSocial);
            Assert.Equal("86.40-2-05", vEmpresa.AtividadeEconomicaPrimaria.Codigo);
            // Secondary activities come back as a List, hence ConvertAll rather than LINQ.
            Assert.Equal(new[] { "86.40-2-07", "86.40-2-08" }, vEmpresa.AtividadeEconomicaSecundaria.ConvertAll(a => a.Codigo));
            Assert.Equal("Sociedade Empresária Limitada", vEmpresa.NaturezaJuridica.Descricao);
            Assert.Equal("SALA 3", vEmpresa.Complemento);
            Assert.Equal("SÃO PAULO", vEmpresa.Cidade);
            Assert.Equal("SP", vEmpresa.UF);
            Assert.Equal("(11) 3333-4444", vEmpresa.Telefone);
            Assert.Equal("ATIVA", vEmpresa.SituacaoCadastral);

            // Called with the digits-only form, reusing the captcha already fetched by the earlier
            // CaptchaObter.
            Assert.Contains("\"RazaoSocial\":\"CLINICA DE IMAGEM EXEMPLO LTDA\"", vAKCNPJ.Consultajson("11222333000181", cCaptcha));
        }

        [Fact]
        public void ConsultaDeCNPJDesconhecidoDaOErroDaClasse()
        {
            AKCNPJ vAKCNPJ = new AKCNPJ();
            vAKCNPJ.CaptchaObter();
            // The failure surfaces as a plain Exception whose message starts with a fixed prefix.
            Exception vErro = Assert.Throws<Exception>(() => vAKCNPJ.Consulta("11.444.777/0001-61", cCaptcha));
            Assert.StartsWith("Erro ao completar a consulta", vErro.Message);
        }
    }
}
