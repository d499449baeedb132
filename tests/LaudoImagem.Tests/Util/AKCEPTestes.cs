/*
 * Checks that AKCEP looks up a postal code over the web and fills in state, city, district and
 * street. It also checks that an unknown code comes back with a not-found status rather than an
 * exception.
 */
using NORNERIO.Util;
using Xunit;

namespace LaudoImagem.Tests.Util
{
    // AKCEP against the republicavirtual CEP stand-in (stubs/ConsultaWeb), reached through the proxy of App.config.
    public class AKCEPTestes
    {
        [Fact]
        public void LocalizarPreencheOEndereco()
        {
            AKCEP vAKCEP = new AKCEP();
            Assert.True(vAKCEP.Localizar("01001-000"));
            Assert.Equal(AKCEP.CEPStatus.CEPCompleto, vAKCEP.Status);
            Assert.Equal("SP", vAKCEP.UF);
            Assert.Equal("São Paulo", vAKCEP.Cidade);
            Assert.Equal("Sé", vAKCEP.Bairro);
            Assert.Equal("da Sé", vAKCEP.Logradouro);
        }

        [Fact]
        public void CEPDesconhecidoDaNaoEncontrado()
        {
            // Localizar returns a bool, while Obter's result exposes Status directly.
            Assert.Equal(AKCEP.CEPStatus.CEPNaoEncontrado, new AKCEP().Obter("99999-999").Status);
        }
    }
}
