/*
 * Reads the first row of table LI_CIL through the "LaudoImagem" connection, decodes the binary
 * column at index 1 into a Type_Licença value and returns its Cod_Cliente. The column is copied
 * into a byte array of its exact size and read through a BinaryReader using the current culture's
 * ANSI code page. Fields are taken in a fixed order as fixed-width character runs. Most numbers
 * are 128-character runs of '0'/'1' text converted by BinarioParaNumero, and strings are runs with
 * NUL padding and spaces removed.
 */
using System;
using System.Collections.Generic;
using AKBancoDeDados;
using AKServicoTarefaNegocio;
using LaudoNetClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Globalization;

public class LILicencaBD
{
    /// <summary>
    /// Holds the decoded license. The module and accessory lists are created once in the
    /// constructor, so every decoded row appends to the same lists.
    /// </summary>
    Type_Licença LicVar;

    const int bufferSize = 1024;
    /// <summary>
    /// Starts as a 1024-byte scratch buffer. OutByteAtualizar replaces it with an array exactly the
    /// size of the column data.
    /// </summary>
    byte[] outbyte = new byte[bufferSize];

    long retval;
    long startIndex = 0;

    private IDataReader dataReader;
    BinaryReader br;

    /// <summary>
    /// Construtor
    /// </summary>
    public LILicencaBD()
    {
        LicVar = new Type_Licença();
        LicVar.MódulosCol = new List<Type_TipoLicença>();
        LicVar.AcessóriosCol = new List<Type_TipoLicença>();
        BinaryReaderAtualizar();
    }

    private void BinaryReaderAtualizar()
    {
        Stream myStream = new MemoryStream(outbyte);
        System.Text.Encoding enEnc = System.Text.Encoding.GetEncoding(CultureInfo.CurrentCulture.TextInfo.ANSICodePage);
        br = new BinaryReader(myStream, enEnc);
    }

    public string IdCOMEmpresaObter()
    {
        string SQL = "SELECT TOP 1 *" +
                      " FROM LI_CIL";

        Database database = bancoDeDados.obterConexao("LaudoImagem");

        DbCommand cmd = database.GetSqlStringCommand(SQL);
        using (dataReader = database.ExecuteReader(cmd))
        {
            // The query asks for one row. If none comes back, LicVar keeps its default and the
            // method returns null.
            while (dataReader.Read())
            {
                PreencheStruct();
            }
        }

        return LicVar.Cod_Cliente;
    }

    private void PreencheStruct()
    {
        // This must run before the using block because it replaces br with a reader over the
        // freshly read bytes. The using block then disposes that reader when decoding ends.
        OutByteAtualizar();

        using (br)
        {
            LicVar.Laboratório = GetChunk(200);
            LicVar.Responsável = GetChunk(200);
            LicVar.Senha = GetChunkDouble();
            LicVar.Contra_Senha = GetChunkDouble();
            LicVar.Num_HD = GetChunk(60);
            LicVar.Sum_HD = GetChunkDouble();
            LicVar.País = GetChunkShort();
            LicVar.Cod_Cliente = GetChunk(200);

            LicVar.Instalado = GetChunkBool();
            LicVar.ÉProvisório = GetChunkBool();
            LicVar.QTDRemovido = GetChunkShort();
            LicVar.QTDDias = GetChunkShort();
            LicVar.QTDEntradas = GetChunkShort();
            LicVar.DigVerificação = GetChunkShort();
            LicVar.QTD_Módulos = GetChunkShort();

            // Each module is a 128-character binary Tipo followed by a 128-character binary QTD.
            // The count read just before decides how many pairs follow, and a zero count reads
            // none.
            for (int i = 0; i < LicVar.QTD_Módulos; i++)
            {
                Type_TipoLicença módulo = new Type_TipoLicença();
                módulo.Tipo = GetChunkInt();
                módulo.QTD = GetChunkShort();
                LicVar.MódulosCol.Add(módulo);
            }

            LicVar.QTD_Acessórios = GetChunkShort();

            for (int i = 0; i < LicVar.QTD_Acessórios; i++)
            {
                Type_TipoLicença acessório = new Type_TipoLicença();
                acessório.Tipo = GetChunkInt();
                acessório.QTD = GetChunkShort();
                LicVar.AcessóriosCol.Add(acessório);
            }

            // The terminal-service count is an optional trailing field, read only when bytes
            // remain after the accessories.
            if (br.BaseStream.Position != br.BaseStream.Length)
            {
                LicVar.QTDTerminalService = GetChunkInt();
            }
        }
    }

    private void OutByteAtualizar()
    {
        long InicioDoArrayDeByte = 0;
        // Measures the column by reading it in 1024-byte steps while each step fills the buffer.
        // For a 2500-byte column the loop steps return 1024, 1024 and 452, so InicioDoArrayDeByte
        // ends at 2500 and the second read copies the whole column into an array of that size.
        retval = dataReader.GetBytes(1, startIndex, outbyte, 0, bufferSize);
        while (retval == bufferSize)
        {
            retval = dataReader.GetBytes(1, InicioDoArrayDeByte, outbyte, 0, bufferSize);
            InicioDoArrayDeByte += retval;
        }

        outbyte = new byte[InicioDoArrayDeByte];
        retval = dataReader.GetBytes(1, startIndex, outbyte, 0, (int)InicioDoArrayDeByte);
        BinaryReaderAtualizar();
    }

    private int GetChunkInt()
    {
        string LinhaBit = GetChunk(128);
        // The double is converted through its string form, so a value above Int32.MaxValue makes
        // Parse throw.
        return Int32.Parse((BinarioParaNumero(LinhaBit).ToString()));
    }

    private short GetChunkShort()
    {
        string LinhaBit = GetChunk(128);
        return Int16.Parse(BinarioParaNumero(LinhaBit).ToString());
    }

    private double GetChunkDouble()
    {
        string LinhaBit = GetChunk(128);
        return BinarioParaNumero(LinhaBit);
    }

    private bool GetChunkBool()
    {
        bool r = false;

        // Unlike the other numeric readers, this parses the run as decimal text rather than as
        // binary. Any non-zero number means true.
        if (Int16.Parse(GetChunk(128)) != 0)
        {
            r = true;
        }

        return r;
    }

    private double BinarioParaNumero(string pBinario)
    {
        double valor = 0;

        // Reads the text as binary with the last character as bit 0, and any character other than
        // '1' counts as zero. For example, "0101" gives 4 + 1 = 5.
        for (int i = pBinario.Length - 1; i >= 0; i--)
            if (pBinario.Substring(i, 1) == "1")
                valor += Math.Pow(2, pBinario.Length - 1 - i);

        return valor;
    }

    private string GetChunk(int pBufferSize)
    {
        // Reads pBufferSize characters with the reader's encoding, then drops NUL padding and
        // surrounding whitespace.
        return (new string(br.ReadChars(pBufferSize))).Replace("\0", "").Trim();
    }

    struct Type_TipoLicença
    {
        int _Tipo;
        public int Tipo { get { return _Tipo; } set { _Tipo = value; } }
        short _QTD;
        public short QTD { get { return _QTD; } set { _QTD = value; } }
    }

    struct Type_Licença
    {
        string _Laboratório;
        /// <summary>
        /// These setters cut strings to 100 characters (30 for Num_HD), so a longer field keeps
        /// only its first part.
        /// </summary>
        public string Laboratório { get { return _Laboratório; } set { if (value.Length > 100) _Laboratório = value.Substring(0, 100); else _Laboratório = value; } }
        string _Responsável;
        public string Responsável { get { return _Responsável; } set { if (value.Length > 100) _Responsável = value.Substring(0, 100); else _Responsável = value; } }
        double _Senha;
        public double Senha { get { return _Senha; } set { _Senha = value; } }
        double _Contra_Senha;
        public double Contra_Senha { get { return _Contra_Senha; } set { _Contra_Senha = value; } }
        string _Num_HD;
        public string Num_HD { get { return _Num_HD; } set { if (value.Length > 30) _Num_HD = value.Substring(0, 30); else _Num_HD = value; } }
        double _Sum_HD;
        public double Sum_HD { get { return _Sum_HD; } set { _Sum_HD = value; } }
        short _País;
        public short País { get { return _País; } set { _País = value; } }
        string _Cod_Cliente;
        public string Cod_Cliente { get { return _Cod_Cliente; } set { if (value.Length > 100) _Cod_Cliente = value.Substring(0, 100); else _Cod_Cliente = value; } }

        bool _Instalado;
        public bool Instalado { get { return _Instalado; } set { _Instalado = value; } }
        bool _ÉProvisório;
        public bool ÉProvisório { get { return _ÉProvisório; } set { _ÉProvisório = value; } }
        short _QTDRemovido;
        public short QTDRemovido { get { return _QTDRemovido; } set { _QTDRemovido = value; } }
        short _QTDDias;
        public short QTDDias { get { return _QTDDias; } set { _QTDDias = value; } }
        short _QTDEntradas;
        public short QTDEntradas { get { return _QTDEntradas; } set { _QTDEntradas = value; } }
        short _DigVerificação;
        public short DigVerificação { get { return _DigVerificação; } set { _DigVerificação = value; } }

        short _QTD_Módulos;
        public short QTD_Módulos { get { return _QTD_Módulos; } set { _QTD_Módulos = value; } }
        List<Type_TipoLicença> _MódulosCol;
        public List<Type_TipoLicença> MódulosCol { get { return _MódulosCol; } set { _MódulosCol = value; } }

        short _QTD_Acessórios;
        public short QTD_Acessórios { get { return _QTD_Acessórios; } set { _QTD_Acessórios = value; } }
        List<Type_TipoLicença> _AcessóriosCol;
        public List<Type_TipoLicença> AcessóriosCol { get { return _AcessóriosCol; } set { _AcessóriosCol = value; } }

        int _QTDTerminalService;
        public int QTDTerminalService { get { return _QTDTerminalService; } set { _QTDTerminalService = value; } }
    }
}
