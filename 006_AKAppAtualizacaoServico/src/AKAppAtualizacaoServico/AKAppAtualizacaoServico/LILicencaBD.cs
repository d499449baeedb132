/*
 * Reads the license record from the first row of table LI_CIL on the "LaudoImagem" connection and
 * returns its customer code. The binary column at ordinal 1 is copied into a byte array of exactly
 * its length and read through a BinaryReader as a sequence of fixed-width character fields.
 * Numeric fields are 128-character strings of '0' and '1' that are converted from base two. The
 * fields dataReader, outbyte and br are shared: IdCOMEmpresaObter sets the reader,
 * OutByteAtualizar fills the buffer and rebuilds the reader over it, and PreencheStruct consumes
 * it in record order.
 */
using AKBancoDeDados;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text;
using System.IO;
using System.Globalization;

public class LILicencaBD
{

    /// <summary>
    /// Setters cut text to 100 characters (30 for Num_HD), so a 200-character chunk keeps only its
    /// first 100 characters after NULs and spaces are removed.
    /// </summary>
    private struct Type_Licença
    {
        private string _Laboratório;
        private string _Responsável;
        private double _Senha;
        private double _Contra_Senha;
        private string _Num_HD;
        private double _Sum_HD;
        private Int16 _País;
        private string _Cod_Cliente;
        private bool _Instalado;
        private bool _ÉProvisório;
        private Int16 _QTDRemovido;
        private Int16 _QTDDias;
        private Int16 _QTDEntradas;
        private Int16 _DigVerificação;
        private Int16 _QTD_Módulos;
        private List<Type_TipoLicença> _MódulosCol;
        private Int16 _QTD_Acessórios;
        private List<Type_TipoLicença> _AcessóriosCol;
        private int _QTDTerminalService;

        public string Laboratório
        {
            get { return _Laboratório; }
            set
            {
                if (value.Length > 100)
                    _Laboratório = value.Substring(0, 100);
                else
                    _Laboratório = value;
            }
        }

        public string Responsável
        {
            get { return _Responsável; }
            set
            {
                if (value.Length > 100)
                    _Responsável = value.Substring(0, 100);
                else
                    _Responsável = value;
            }
        }

        public double Senha
        {
            get { return _Senha; }
            set { _Senha = value; }
        }

        public double Contra_Senha
        {
            get { return _Contra_Senha; }
            set { _Contra_Senha = value; }
        }

        public string Num_HD
        {
            get { return _Num_HD; }
            set
            {
                if (value.Length > 30)
                    _Num_HD = value.Substring(0, 30);
                else
                    _Num_HD = value;
            }
        }

        public double Sum_HD
        {
            get { return _Sum_HD; }
            set { _Sum_HD = value; }
        }

        public Int16 País
        {
            get { return _País; }
            set { _País = value; }
        }

        public string Cod_Cliente
        {
            get { return _Cod_Cliente; }
            set
            {
                if (value.Length > 100)
                    _Cod_Cliente = value.Substring(0, 100);
                else
                    _Cod_Cliente = value;
            }
        }

        public bool Instalado
        {
            get { return _Instalado; }
            set { _Instalado = value; }
        }

        public bool ÉProvisório
        {
            get { return _ÉProvisório; }
            set { _ÉProvisório = value; }
        }

        public Int16 QTDRemovido
        {
            get { return _QTDRemovido; }
            set { _QTDRemovido = value; }
        }

        public Int16 QTDDias
        {
            get { return _QTDDias; }
            set { _QTDDias = value; }
        }

        public Int16 QTDEntradas
        {
            get { return _QTDEntradas; }
            set { _QTDEntradas = value; }
        }

        public Int16 DigVerificação
        {
            get { return _DigVerificação; }
            set { _DigVerificação = value; }
        }

        public Int16 QTD_Módulos
        {
            get { return _QTD_Módulos; }
            set { _QTD_Módulos = value; }
        }

        public List<Type_TipoLicença> MódulosCol
        {
            get { return _MódulosCol; }
            set { _MódulosCol = value; }
        }

        public Int16 QTD_Acessórios
        {
            get { return _QTD_Acessórios; }
            set { _QTD_Acessórios = value; }
        }

        public List<Type_TipoLicença> AcessóriosCol
        {
            get { return _AcessóriosCol; }
            set { _AcessóriosCol = value; }
        }

        public int QTDTerminalService
        {
            get { return _QTDTerminalService; }
            set { _QTDTerminalService = value; }
        }
    }

    /// <summary>
    /// One module or accessory entry, stored in the record as two 128-character binary fields:
    /// type, then quantity.
    /// </summary>
    private struct Type_TipoLicença
    {
        private int _Tipo;
        private Int16 _QTD;

        public int Tipo
        {
            get { return _Tipo; }
            set { _Tipo = value; }
        }

        public Int16 QTD
        {
            get { return _QTD; }
            set { _QTD = value; }
        }
    }

    /// <summary>
    /// Probe size for measuring the blob length in OutByteAtualizar.
    /// </summary>
    private const int bufferSize = 1024;

    private Type_Licença LicVar;
    private long retval;
    /// <summary>
    /// Stays 0 in this class, so every read starts at the beginning of the column.
    /// </summary>
    private long startIndex = 0;
    /// <summary>
    /// Holds the same reader as the local in IdCOMEmpresaObter, because OutByteAtualizar reads the
    /// column through this field.
    /// </summary>
    private IDataReader dataReader = null;
    /// <summary>
    /// Starts at bufferSize bytes and is replaced by an array sized to the blob before parsing.
    /// </summary>
    private Byte[] outbyte = new byte[bufferSize];
    private string ConexaoNome = "LaudoImagem";
    private BinaryReader br;

    #region CONSTRUTOR
    public LILicencaBD()
    {
        LicVar = new Type_Licença();
        LicVar.MódulosCol = new List<Type_TipoLicença>();
        LicVar.AcessóriosCol = new List<Type_TipoLicença>();
        BinaryReaderAtualizar();
    }
    #endregion

    #region Public
    /// <summary>
    /// TOP 1 means the loop runs at most once. With no row, the struct is never filled and
    /// Cod_Cliente stays null.
    /// </summary>
    public string IdCOMEmpresaObter()
    {
        String PesquisaQuery = "SELECT TOP 1 * FROM LI_CIL";

        Microsoft.Practices.EnterpriseLibrary.Data.Database con = bancoDeDados.obterConexao(ConexaoNome);

        DbCommand dbCommand = con.GetSqlStringCommand(PesquisaQuery);

        IDataReader reader = dataReader = con.ExecuteReader(dbCommand);
        using (reader)
        {
            while (dataReader.Read())
                PreencheStruct();
        }
        return LicVar.Cod_Cliente;
    }
    #endregion

    #region Private
    private void BinaryReaderAtualizar()
    {
        Stream str = new MemoryStream(outbyte);
        // With a single-byte ANSI code page each character read consumes one byte, so the chunk
        // widths below are byte counts as well.
        Encoding enc = Encoding.GetEncoding(CultureInfo.CurrentCulture.TextInfo.ANSICodePage);
        br = new BinaryReader(str, enc);
    }

    /// <summary>
    /// The reads must follow the stored layout exactly: 200, 200, then 128-character numeric
    /// fields, with module and accessory counts deciding how many 256-character pairs follow.
    /// Reading out of order shifts every later field.
    /// </summary>
    private void PreencheStruct()
    {
        OutByteAtualizar();
        //BINARYREADER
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
            for (int i = 0; i < LicVar.QTD_Módulos; i++)
            {
                Type_TipoLicença item = new Type_TipoLicença();
                item.Tipo = GetChunkInt();
                item.QTD = GetChunkShort();
                LicVar.MódulosCol.Add(item);
            }

            LicVar.QTD_Acessórios = GetChunkShort();
            for (int i = 0; i < LicVar.QTD_Acessórios; i++)
            {
                Type_TipoLicença item = new Type_TipoLicença();
                item.Tipo = GetChunkInt();
                item.QTD = GetChunkShort();
                LicVar.AcessóriosCol.Add(item);
            }

            // The terminal-service count is optional. It is read only when bytes remain after the
            // accessories, and otherwise stays 0.
            if (br.BaseStream.Position != br.BaseStream.Length)
            {
                LicVar.QTDTerminalService = GetChunkInt();
            }
        }
    }

    /// <summary>
    /// Measures the blob by reading 1024-byte chunks until one comes back short, then reads it
    /// whole. For 2500 bytes: the first read returns 1024; the loop reads 1024 at 0, 1024 at 1024
    /// and 452 at 2048, giving 2500. A 2500-byte array is then filled and wrapped in a new reader.
    /// </summary>
    private void OutByteAtualizar()
    {
        long vStartIndex = 0;
        retval = dataReader.GetBytes(1, startIndex, outbyte, 0, bufferSize);
        while (retval == bufferSize)
        {
            retval = dataReader.GetBytes(1, vStartIndex, outbyte, 0, bufferSize);
            vStartIndex += retval;
        }
        outbyte = new byte[vStartIndex];
        retval = dataReader.GetBytes(1, startIndex, outbyte, 0, (int)(vStartIndex));
        BinaryReaderAtualizar();
    }

    /// <summary>
    /// The base-two value goes through double and its string form before Int32.Parse, so a value
    /// above Int32.MaxValue throws OverflowException.
    /// </summary>
    private Int32 GetChunkInt()
    {
        string vBin = GetChunk(128);
        return (Int32.Parse(BinarioParaNumero(vBin).ToString()));
    }

    private Int16 GetChunkShort()
    {
        string vBin = GetChunk(128);
        return (Int16.Parse(BinarioParaNumero(vBin).ToString()));
    }

    private double GetChunkDouble()
    {
        string vBin = GetChunk(128);
        return BinarioParaNumero(vBin);
    }

    /// <summary>
    /// The chunk is parsed as a decimal Int16, not as base two, so any non-zero digit means true,
    /// and an empty chunk throws FormatException.
    /// </summary>
    private bool GetChunkBool()
    {
        bool Retorno = false;
        if (Int16.Parse(GetChunk(128)) != 0)
            Retorno = true;
        return Retorno;
    }

    /// <summary>
    /// The last character is bit 0 and only '1' adds a power of two. For example, "0110": i=2 adds
    /// 2^1 and i=1 adds 2^2, giving 6.
    /// </summary>
    private double BinarioParaNumero(string pBinario)
    {
        double Retorno = 0;
        for (var i = pBinario.Length - 1; i >= 0; i--)
        {
            if (pBinario.Substring(i, 1) == "1")
                Retorno += Math.Pow(2, (pBinario.Length - 1) - i);
        }
        return Retorno;
    }

    /// <summary>
    /// Reads exactly pBufferSize characters, then removes NUL padding and surrounding whitespace.
    /// </summary>
    private string GetChunk(int pBufferSize)
    {
        return (new string(br.ReadChars(pBufferSize))).Replace("\0", "").Trim();
    }
    #endregion
}
