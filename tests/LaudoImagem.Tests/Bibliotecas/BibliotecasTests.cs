/*
 * Checks three shared libraries in isolation. It covers an encryption round trip with a string key
 * and reading an INI file, including duplicates, spaced keys, accented keys and absent keys. It
 * also checks that a backup request missing its server is rejected by validation.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;
using JalneVio;
using LaudoImagemINI;
using NORNERIO.BDBackupRestore;
using Xunit;

namespace LaudoImagem.Tests.Bibliotecas
{
    public class BibliotecasTests
    {
        [Fact]
        public void CryptografiaDevolveOTextoComAMesmaChave()
        {
            // The ciphertext must differ from the input, and a separate instance built with the
            // same key must restore the original text.
            string vCifrado = new Cryptografia("1234").cryptografar("<Empresa IdCOMEmpresa='1234'/>");
            Assert.NotEqual("<Empresa IdCOMEmpresa='1234'/>", vCifrado);
            Assert.Equal("<Empresa IdCOMEmpresa='1234'/>", new Cryptografia("1234").descryptografar(vCifrado));
        }

        [Fact]
        public void INIDoLaudoImagemELidoComOsPadroesDasChavesAusentes()
        {
            string vPasta = Path.Combine(Path.GetTempPath(), "ini-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(vPasta);
            string vArquivo = Path.Combine(vPasta, "LaudoImagem.ini");
            // The file holds a duplicated CONN_LOCAL (the later line, with spaces around '=', is
            // expected to win), an accented VERSÃO_CORREC key and a non-numeric PORTA.
            File.WriteAllLines(vArquivo, new[] { "[LaudoImagem]", "CONN_SERVER=Provider=SQLOLEDB;Data Source=srv", "CONN_LOCAL=antiga", "CONN_LOCAL = local", "VERSÃO_CORREC=7", "DIR_SERVIDOR=C:\\LaudoImagem", "PORTA=abc" },
                Encoding.GetEncoding(CultureInfo.CurrentCulture.TextInfo.ANSICodePage));

            LIINI vINI = new LIINI();
            vINI.INIObter(vArquivo, false);
            Assert.Equal("Provider=SQLOLEDB;Data Source=srv", vINI.CONN_SERVER);
            Assert.Equal("local", vINI.CONN_LOCAL);
            Assert.Equal("7", vINI.VERSAO_CORREC);
            Assert.Equal("", vINI.DIR_PDF);
            // None of these keys is in the file, so each value is a default. The last one begins
            // with the DIR_SERVIDOR given in the file.
            Assert.Equal(new[] { "servidor-laudo.example", "1222", "0", "C:\\LaudoImagem\\ImagensEspeciais\\" },
                new[] { vINI.LISERVIDOR, vINI.LIPORTA, vINI.CDGRAVARTIPO, vINI.DIR_EXAME_TIPO_IMAGEM });

            AKINI vAKINI = new AKINI(vArquivo);
            vAKINI.ArquivoINIObter(vArquivo);
            // The folder C:\LaudoImagem\ does not exist on the test host, so validating the value
            // throws, and the message shows a trailing backslash added to the path.
            Exception vErro = Assert.Throws<Exception>(() => vAKINI.ValorObter("LaudoImagem", "DIR_SERVIDOR", true, true));
            Assert.Equal("Erro ao encontrar a pasta 'C:\\LaudoImagem\\': pasta não encontrada.", vErro.Message);
            vErro = Assert.Throws<Exception>(() => new AKINI(Path.Combine(vPasta, "outro.ini")));
            // A missing file fails in the constructor, and the error code is carried in the
            // exception's Data under "AKErro".
            Assert.Equal("AKTXT000255", vErro.Data["AKErro"]);
        }

        [Fact]
        public void BackupSemServidorERecusadoPelaValidacao()
        {
            BDBackup vBackup = new BDBackup { Usuario = "sa", Senha = "x", BancoDeDados = "LaudoImagem", CaminhoCompletoDoBackup = "/tmp/LaudoImagem.bak" };
            // Servidor is left unset, so validation rejects the request with this message.
            Exception vErro = Assert.Throws<Exception>(() => vBackup.Backup(vBackup));
            Assert.Equal("Preenchimento obrigatório do campo 'Servidor'.", vErro.Message);
        }
    }
}
