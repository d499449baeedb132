using Xunit;

namespace LaudoImagem.Tests.LaudoNet
{
    // LaudoNetClient's licence reader: the company id (Cod_Cliente) of the LI_CIL row of the LaudoImagem database.
    public class LILicencaBDTests
    {
        [Fact]
        public void IdDaEmpresaLidoDoLI_CIL()
        {
            // 1001 is the Cod_Cliente of the LI_CIL row the database is loaded with.
            Assert.Equal("1001", new LaudoNetClient.LILicencaBD().IdCOMEmpresaObter());
        }
    }
}
