using System;
using AKBackupClient;
using NORNERIO.Util;
using Xunit;

namespace LaudoImagem.Tests
{
    public class PathHelperTests
    {
        [Fact]
        public void SeparaPastaEArquivoEEscolheOAKIOPeloTamanho()
        {
            // The path is split on backslashes even under Mono on Linux, where System.IO.Path
            // would not split it.
            Assert.Equal(@"C:\Backup\Banco", PathHelper.GetDirectoryName(@"C:\Backup\Banco\banco.BAK"));
            Assert.Equal("banco.BAK", PathHelper.GetFileName(@"C:\Backup\Banco\banco.BAK"));

            // a pasta, e não o caminho inteiro, decide: 247 caracteres ficam no AKIO (o caminho longo: AKIOWin32Tests)
            Assert.IsType<AKIO>(PathHelper.AKIOObter("/" + new string('p', 246) + "/banco.BAK"));
        }
    }
}
