/*
 * Reads the client code from the license table of the LaudoImagem database. IdCOMEmpresaObter
 * opens a reader over the first row. For that row, PreencheStruct has OutByteAtualizar copy the
 * binary column into a byte buffer and rebuild a BinaryReader over it, then decodes the buffer
 * into the Type_Licença struct held in LicVar. Fields are read as a fixed sequence of fixed-width
 * text chunks, so the order of the GetChunk calls must match the stored layout. Only Cod_Cliente
 * is returned; the other decoded fields stay in LicVar.
 */
using AKBancoDeDados;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.IO;

namespace LaudoNetClient
{
    /// <summary>
    /// Licença LNBD
    /// </summary>
    public class LILicencaBD
    {
       /// <summary>
       /// Filled by PreencheStruct; Cod_Cliente stays null until a row has been read.
       /// </summary>
       Type_Licença LicVar;

        //Estrutura
        private struct Type_TipoLicença
        {
            private int _Tipo;
            public int Tipo
            {
                get { return _Tipo; }
                set { _Tipo = value; }
            }

            private short _QTD;
            public short QTD
            {
                get { return _QTD; }
                set { _QTD = value; }
            }
        }

        private struct Type_Licença
        {
            private string _Laboratório;
            public string Laboratório
            {
                get
                {
                    return _Laboratório;
                }

                set
                {
                    // The chunk read for this field is 200 characters, so text longer than 100
                    // after trimming is cut to 100. GetChunk never returns null, which this Length
                    // check requires.
                    if (value.Length > 100)
                    {
                        _Laboratório = value.Substring(0, 100);
                    }
                    else
                    {
                        _Laboratório = value;
                    }
                }
            }

            private string _Responsável;
            public string Responsável
            {
                get
                {
                    return _Responsável;
                }

                set
                {
                    if (value.Length > 100)
                    {
                        _Responsável = value.Substring(0, 100);
                    }
                    else
                    {
                        _Responsável = value;
                    }
                }
            }

            private double _Senha;
            public double Senha
            {
                get { return _Senha; }
                set { _Senha = value; }
            }

            private double _Contra_Senha;
            public double Contra_Senha
            {
                get { return _Contra_Senha; }
                set { _Contra_Senha = value; }
            }
                //Length=30
            private string _Num_HD;
            public string Num_HD
            {
                get
                {
                    return _Num_HD;
                }

                set
                {
                    // Read as a 60-character chunk, then cut to 30 characters.
                    if (value.Length > 30)
                    {
                        _Num_HD = value.Substring(0, 30);
                    }
                    else
                    {
                        _Num_HD = value;
                    }
                }
            }

            private double _Sum_HD;
            public double Sum_HD
            {
                get { return _Sum_HD; }
                set { _Sum_HD = value; }
            }

            private short _País;
            public short País
            {
                get { return _País; }
                set { _País = value; }
            }
                //max 100
            private string _Cod_Cliente;
            public string Cod_Cliente
            {
                get
                {
                    return _Cod_Cliente;
                }

                set
                {
                    if (value.Length > 100)
                    {
                        _Cod_Cliente = value.Substring(0, 100);
                    }
                    else
                    {
                        _Cod_Cliente = value;
                    }
                }
            }

            private bool _Instalado;
            public bool Instalado
            {
                get { return _Instalado; }
                set { _Instalado = value; }
            }

            private bool _ÉProvisório;
            public bool ÉProvisório
            {
                get { return _ÉProvisório; }
                set { _ÉProvisório = value; }
            }

            private short _QTDRemovido;
            public short QTDRemovido
            {
                get { return _QTDRemovido; }
                set { _QTDRemovido = value; }
            }
            private short _QTDDias;
            public short QTDDias
            {
                get { return _QTDDias; }
                set { _QTDDias = value; }
            }
            private short _QTDEntradas;
            public short QTDEntradas
            {
                get { return _QTDEntradas; }
                set { _QTDEntradas = value; }
            }

            private short _DigVerificação;
            public short DigVerificação
            {         
                get { return _DigVerificação; }
                set  {_DigVerificação = value;} 
            }

            private short _QTD_Módulos;
            public short QTD_Módulos
            {
                get { return _QTD_Módulos; }
                set { _QTD_Módulos = value; }
            }

            /// <summary>
            /// Lists are created once in the constructor and are only appended to afterwards.
            /// </summary>
            private System.Collections.Generic.List<Type_TipoLicença> _MódulosCol;
            public System.Collections.Generic.List<Type_TipoLicença> MódulosCol
            {
                get { return _MódulosCol; }
                set { _MódulosCol = value; }
            }

            private short _QTD_Acessórios;
            public short QTD_Acessórios
            {
                get { return _QTD_Acessórios; }
                set { _QTD_Acessórios = value; }
            }

            private System.Collections.Generic.List<Type_TipoLicença> _AcessóriosCol;
            public System.Collections.Generic.List<Type_TipoLicença> AcessóriosCol
            {
                get { return _AcessóriosCol; }
                set { _AcessóriosCol = value; }
            }

            private int _QTDTerminalService;

            public int QTDTerminalService
            {
                get { return _QTDTerminalService; }
                set { _QTDTerminalService = value; }
            }
        }

        /// <summary>
        /// Construtor
        /// </summary>
        public LILicencaBD()
        {
            // The lists must exist before PreencheStruct adds to them; because LicVar is a field,
            // assignments through it change the stored struct itself rather than a copy.
            LicVar = new Type_Licença();
            LicVar.MódulosCol = new System.Collections.Generic.List<Type_TipoLicença>();
            LicVar.AcessóriosCol = new System.Collections.Generic.List<Type_TipoLicença>();

            // Builds an initial reader over the zero-filled 1024-byte buffer; OutByteAtualizar
            // replaces both before any field is read.
            BinaryReaderAtualizar();
        }

            /// <summary>
            /// Shared state between IdCOMEmpresaObter, OutByteAtualizar and the GetChunk helpers:
            /// dataReader is the open row reader, outbyte holds the copied column bytes and br
            /// decodes them.
            /// </summary>
            private long retval; 
            private const int bufferSize = 1024;
            private long startIndex = 0; 
            private IDataReader dataReader;
            private byte[] outbyte = new byte[bufferSize];
            private BinaryReader br;

        private void BinaryReaderAtualizar()
        {
            Stream vMemStream = new MemoryStream(outbyte);
            // Characters are decoded with the current culture's ANSI code page, so the sizes
            // passed to GetChunk count characters in that encoding.
            var encoding = System.Text.Encoding.GetEncoding(CultureInfo.CurrentCulture.TextInfo.ANSICodePage);
            br = new BinaryReader(vMemStream, encoding);
        }

        /// <summary>
        /// Id COM Empresa Obter.
        /// </summary>
        /// <returns></returns>
        public string IdCOMEmpresaObter()
        {
            //Retorna a primeira e única linha.
            string vSQL = "SELECT TOP 1 * FROM LI_CIL";

            var db = AKBancoDeDados.bancoDeDados.obterConexao("LaudoImagem");
            DbCommand vCommand = db.GetSqlStringCommand(vSQL);
            // The reader is kept in the dataReader field so OutByteAtualizar can reach it, which
            // means decoding has to happen inside the Read loop while the row is current. With no
            // row, LicVar is left untouched and null is returned.
            using (dataReader = db.ExecuteReader(vCommand))
            {
                while (dataReader.Read())
                {
                    PreencheStruct();
                }
            }

            return LicVar.Cod_Cliente;
        }

        //Preenche o tipo LicVar
        void PreencheStruct()
        {
            OutByteAtualizar();
            // Disposing br at the end also closes its memory stream, which is why OutByteAtualizar
            // builds a new reader for every row.
            using (br)
            {
                // Text fields are padded to fixed widths; GetChunk drops NUL characters and trims
                // surrounding whitespace.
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
                // The module list and the accessory list each follow their count; each entry is an
                // int type followed by a short quantity, 256 characters in all.
                for (int i = 0; i < LicVar.QTD_Módulos; i++)
                {
                    Type_TipoLicença vTipoLicença = new Type_TipoLicença();
                    vTipoLicença.Tipo = GetChunkInt();
                    vTipoLicença.QTD = GetChunkShort();
                    LicVar.MódulosCol.Add(vTipoLicença);
                }
                LicVar.QTD_Acessórios = GetChunkShort();
                for (int i = 0; i < LicVar.QTD_Acessórios; i++)
                {
                    Type_TipoLicença vTipoLicença = new Type_TipoLicença();
                    vTipoLicença.Tipo = GetChunkInt();
                    vTipoLicença.QTD = GetChunkShort();
                    LicVar.AcessóriosCol.Add(vTipoLicença);
                }
                // The terminal-service count is optional: it is read only when bytes remain after
                // the accessory list.
                if (br.BaseStream.Position != br.BaseStream.Length)
                {
                    LicVar.QTDTerminalService = GetChunkInt();
                }
            }
        }

        /// <summary>
        /// Copies column 1 of the current row into outbyte in two passes: the first measures the
        /// length by reading 1024-byte blocks, and the second reads exactly that many bytes into a
        /// new array. Example for a 2500-byte value: the first read returns 1024, then the loop
        /// reads at offsets 0, 1024 and 2048 and gets 1024, 1024 and 452, so vPosicao ends at 2500
        /// and the final read fills a 2500-byte array.
        /// </summary>
        void OutByteAtualizar()
        {
            // Reset the starting byte for the new BLOB. 
            long vPosicao = 0;

            // Read the bytes into outbyte[] and retain the number of bytes returned.
            retval = dataReader.GetBytes(1, startIndex, outbyte, 0, bufferSize);

            // Continue reading and writing while there are bytes beyond the size of the buffer.
            while (retval == bufferSize)
            {
                retval = dataReader.GetBytes(1, vPosicao, outbyte, 0, bufferSize);

                // Reposition the start index to the end of the last buffer and fill the buffer.
                vPosicao += retval;
            }

            // Sizing the buffer to the measured length makes Position equal Length exactly at the
            // end of the data, which the optional-field check in PreencheStruct relies on.
            outbyte = new byte[vPosicao];

            // Read the bytes into outbyte[] and retain the number of bytes returned.
            retval = dataReader.GetBytes(1, startIndex, outbyte, 0, Convert.ToInt32(vPosicao));
            // A fresh reader is needed because the previous one wraps the old array.
            BinaryReaderAtualizar();
        }
        private int GetChunkInt()
        {
            // Numbers are stored as 128-character strings of binary digits and decoded by
            // BinarioParaNumero.
            string vStr = GetChunk(128);
            // The double is formatted and parsed again, so a value beyond the range of int makes
            // the parse throw.
            return int.Parse(BinarioParaNumero(vStr).ToString());
        }

        private short GetChunkShort()
        {
            string vStr = GetChunk(128);
            return short.Parse(BinarioParaNumero(vStr).ToString());
        }

        private double GetChunkDouble()
        {
            string vStr = GetChunk(128);
            return BinarioParaNumero(vStr);
        }

        private bool GetChunkBool()
        {
            bool vRetorno = false;
            string vStr = GetChunk(128);
            // Unlike the numeric helpers, this chunk is parsed as a decimal short rather than as
            // binary digits; any nonzero value means true, and text that is not a number in short
            // range throws.
            if (short.Parse(vStr)!=0)
            {
                vRetorno = true;
            }
            return vRetorno;
        }

        private double BinarioParaNumero(string pBinario)
        {
            double vRetorno = 0;
            // The rightmost character is worth 2^0. Example: "101" gives vCount 2, so i=2 adds 1
            // and i=0 adds 4, for a result of 5. Characters other than "1" add nothing, and an
            // empty string gives 0.
            int vCount = pBinario.Length - 1;
            for (int i = vCount; i >= 0;i--)
            {
                if (pBinario.Substring(i, 1) == "1")
                {
                    vRetorno += System.Math.Pow(2, vCount - i);
                }
            }
            return vRetorno;
        }

        private string GetChunk(int pBufferSize)
        {    
            // Advances br by pBufferSize characters, so each call consumes the next field; the
            // local outbyte shadows the field of the same name and leaves it untouched.
            char[] outbyte = br.ReadChars(pBufferSize);
            return new string(outbyte).Replace("\0", "").Trim();
        }
    }
}
