/*
 * Checks that PathHelper.AKIOObter hands a path of over 300 characters to AKIOWin32, and that on
 * that path AKIOWin32 can create the folder and file, list by pattern, and read back the text
 * through its SafeFileHandle.
 */
using System;
using System.IO;
using System.Text;
using AKBackupClient;
using NORNERIO.Util;
using NORNERIO.Util.AKIOWin32;
using Xunit;

namespace LaudoImagem.Tests
{
    public class AKIOWin32Tests
    {
        [Fact]
        public void CaminhoLongoPassaPeloAKIOWin32()
        {
            string vRaiz = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            // The 200- and 100-character folder names alone, plus the temp root and banco.BAK,
            // take the path well past 300 characters.
            string vPasta = Path.Combine(vRaiz, new string('a', 200), new string('b', 100));
            string vArquivo = Path.Combine(vPasta, "banco.BAK");
            IAKIO vAKIO = PathHelper.AKIOObter(vArquivo);

            Assert.IsType<AKIOWin32>(vAKIO);
            vAKIO.PastaCriar(vPasta);
            vAKIO.ArquivoCriar(vArquivo, "backup do banco", Encoding.UTF8);
            Assert.Equal(new[] { vArquivo }, vAKIO.ArquivosObter(vPasta, "*.BAK", false));
            using (StreamReader vLeitor = new StreamReader(new FileStream(AKIOWin32.SafeFileHandleObter(vArquivo), FileAccess.Read)))
                Assert.Equal("backup do banco", vLeitor.ReadToEnd());
            Directory.Delete(vRaiz, true);
        }
    }
}
