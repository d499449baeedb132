/*
 * Round-trips ZIPUtil in three cases. A single file is compressed and extracted by its entry name,
 * and a folder is compressed and extracted as a whole. An archive whose entry path climbs out of
 * the target folder must be refused on extraction, and nothing may be written outside that folder.
 * Each test works in its own GUID folder under the temp path and deletes it at the end.
 */
using System;
using System.IO;
using System.IO.Compression;
using AKBackupClient;
using Xunit;

namespace LaudoImagem.Tests
{
    public class ZIPUtilTests
    {
        [Fact]
        public void ArquivoCompactadoVoltaAoDescompactar()
        {
            string vPasta = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(vPasta);
            File.WriteAllText(Path.Combine(vPasta, "banco.BAK"), "backup do banco");

            new ZIPUtil().ArquivoCompactar(Path.Combine(vPasta, "banco.ZIP"), Path.Combine(vPasta, "banco.BAK"), true);
            // The entry is requested by its bare name banco.BAK, so compression stores the file
            // without its folder path. The volta folder does not exist yet and is expected to be
            // created by the extraction.
            new ZIPUtil().ArquivoDescompactar(Path.Combine(vPasta, "banco.ZIP"), "banco.BAK", Path.Combine(vPasta, "volta"), true);

            Assert.Equal("backup do banco", File.ReadAllText(Path.Combine(vPasta, "volta", "banco.BAK")));
            Directory.Delete(vPasta, true);
        }

        [Fact]
        public void PastaCompactadaVoltaAoDescompactar()
        {
            string vPasta = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(vPasta, "exames"));
            File.WriteAllText(Path.Combine(vPasta, "exames", "exame_01.pdf"), "exame 1");
            File.WriteAllText(Path.Combine(vPasta, "exames", "exame_02.pdf"), "exame 2");

            // Files come out directly inside volta rather than under volta/exames, so the folder's
            // contents are stored relative to the folder itself.
            new ZIPUtil().PastaCompactar(Path.Combine(vPasta, "exames.ZIP"), Path.Combine(vPasta, "exames"), true);
            new ZIPUtil().PastaDescompactar(Path.Combine(vPasta, "exames.ZIP"), Path.Combine(vPasta, "volta"), true);

            Assert.Equal("exame 2", File.ReadAllText(Path.Combine(vPasta, "volta", "exame_02.pdf")));
            // Exactly two files confirms that extraction added nothing beyond the folder's
            // contents.
            Assert.Equal(2, Directory.GetFiles(Path.Combine(vPasta, "volta")).Length);
            Directory.Delete(vPasta, true);
        }

        [Fact]
        public void EntradaForaDaPastaDeDestinoERecusada()
        {
            string vPasta = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(vPasta, "destino"));
            // The archive is built directly with ZipArchive so that an entry name can hold "../".
            using (ZipArchive vZip = ZipFile.Open(Path.Combine(vPasta, "x.ZIP"), ZipArchiveMode.Create))
            using (StreamWriter vEntrada = new StreamWriter(vZip.CreateEntry("../fora.txt").Open()))
                vEntrada.Write("fora");

            Exception vErro = Assert.Throws<Exception>(() => new ZIPUtil().ArquivoDescompactar(Path.Combine(vPasta, "x.ZIP"), "fora.txt", Path.Combine(vPasta, "destino"), true));
            Assert.Contains("fora da pasta de destino", vErro.Message);
            // No file appeared one level above the destination, which is where the "../" entry
            // would have landed.
            Assert.False(File.Exists(Path.Combine(vPasta, "fora.txt")));
            Directory.Delete(vPasta, true);
        }
    }
}
