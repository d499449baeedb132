using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;


namespace LaudoImagemServicosRegistrar
{
    /// <summary>
    /// Trata a leitura das licenças através do banco de dados
    /// </summary>
    public class LILicencaBD
    {
        public LILicencaBD()
        {
            // The struct starts with null lists, so they are created before PreencheStruct adds
            // modules and accessories to them.
            LicVar = new Type_Licença();

            LicVar.MódulosCol = new List<Type_TipoLicença>();
            LicVar.AcessóriosCol = new List<Type_TipoLicença>();
            // Creates a reader over the initial empty 1024-byte buffer so br is never null.
            // OutByteAtualizar replaces it before any real read.
            BinaryReaderAtualizar();
        }

        #region Variavéis

        /// <summary>
        /// Propriedades da Licença
        /// </summary>
        private Type_Licença LicVar;


        /// <summary>
        /// Struct dos módulos e acessórios adicionais
        /// </summary>
        private struct Type_TipoLicença
        {

            private int _Tipo;

            /// <summary>
            /// Código do módulo ou acessório
            /// </summary>
            public int Tipo
            {
                get { return _Tipo; }
                set { _Tipo = value; }
            }

            private short _QTD;
            /// <summary>
            /// Quantidade de licenças adquiridas do módulo ou acessório
            /// </summary>
            public short QTD
            {
                get { return _QTD; }
                set { _QTD = value; }
            }
        }

        /// <summary>
        /// Contém as propriedade de licença do cliente
        /// </summary>
        private struct Type_Licença
        {
            private string _Laboratório;
            /// <summary>
            /// Nome do laboratório
            /// </summary>
            public string Laboratório
            {
                get { return _Laboratório; }
                set 
                {
                    // Values over 100 characters are cut to the first 100, so the 200-character
                    // chunk read for this field can never be stored in full.
                    if (value.Length > 100)
                        this._Laboratório = value.Substring(0, 100);
                    else
                        this._Laboratório = value;
                }
            }

            private string _Responsável;
            /// <summary>
            /// Nome do responsávelpelo laboratório
            /// </summary>
            public string Responsável
            {
                get { return _Responsável; }
                set
                {
                    if (value.Length > 100)
                        this._Responsável = value.Substring(0, 100);
                    else
                        this._Responsável = value;
                }
            }

            private double _Senha;
            /// <summary>
            /// senha de ativação do produto
            /// </summary>
            public double Senha
            {
                get { return _Senha; }
                set { _Senha = value; }
            }

            private double _Contra_Senha;
            /// <summary>
            /// Senha de verificação de integridade da licença
            /// </summary>
            public double Contra_Senha
            {
                get { return _Contra_Senha; }
                set { _Contra_Senha = value; }
            }

            /// <summary>
            /// Número do HD usado para criar a sígnutura de ativação
            /// </summary>
            private string _Num_HD;
            /// <summary>
            /// Número do HD usado para criar a sígnutura de ativação
            /// </summary>
            public string Num_HD
            {
                get { return _Num_HD; }
                set
                {
                    // Limited to 30 characters, half of the 60-character chunk read for it.
                    if (value.Length > 30)
                        this._Num_HD = value.Substring(0, 30);
                    else
                        this._Num_HD = value;
                }
            }

            private double _Sum_HD;
            /// <summary>
            /// Soma do HD para criar a assinatura de ativação
            /// </summary>
            public double Sum_HD
            {
                get { return _Sum_HD; }
                set { _Sum_HD = value; }
            }

            private short _País;
            /// <summary>
            /// Código do país do laboratório
            /// </summary>
            public short País
            {
                get { return _País; }
                set { _País = value; }
            }

            private string _Cod_Cliente;
            /// <summary>
            /// Código do cliente
            /// </summary>
            public string Cod_Cliente
            {
                get { return _Cod_Cliente; }
                set
                {
                    if (value.Length > 100)
                        this._Cod_Cliente = value.Substring(0, 100);
                    else
                        this._Cod_Cliente = value;
                }
            }

            private bool _Instalado;
            /// <summary>
            /// Produto Instalado
            /// </summary>
            public bool Instalado
            {
                get { return _Instalado; }
                set { _Instalado = value; }
            }

            private bool _ÉProvisório;
            /// <summary>
            /// Indica se a licença é provisória
            /// </summary>
            public bool ÉProvisório
            {
                get { return _ÉProvisório; }
                set { _ÉProvisório = value; }
            }

            private short _QTDRemovido;
            /// <summary>
            /// Quantidade de vezes que o produto foi removido
            /// </summary>
            public short QTDRemovido
            {
                get { return _QTDRemovido; }
                set { _QTDRemovido = value; }
            }

            private short _QTDDias;
            /// <summary>
            /// Quantidade de dias da licença
            /// </summary>
            public short QTDDias
            {
                get { return _QTDDias; }
                set { _QTDDias = value; }
            }

            private short _QTDEntradas;
            /// <summary>
            /// Quantidade de vezes que o usuário entrou no produto
            /// </summary>
            public short QTDEntradas
            {
                get { return _QTDEntradas; }
                set { _QTDEntradas = value; }
            }

            private short _DigVerificação;
            /// <summary>
            /// Código de verificação de integridade da licença
            /// </summary>
            public short DigVerificação
            {
                get { return _DigVerificação; }
                set { _DigVerificação = value; }
            }

            private short _QTD_Módulos;
            /// <summary>
            /// Quantidade de módulos da licença
            /// </summary>
            public short QTD_Módulos
            {
                get { return _QTD_Módulos; }
                set { _QTD_Módulos = value; }
            }

            private List<Type_TipoLicença> _MódulosCol;
            /// <summary>
            /// Propriedades dos módulos da licença
            /// </summary>
            public List<Type_TipoLicença> MódulosCol
            {
                get { return _MódulosCol; }
                set { _MódulosCol = value; }
            }

            private short _QTD_Acessórios;
            /// <summary>
            /// Quantidade de acessórios da licença
            /// </summary>
            public short QTD_Acessórios
            {
                get { return _QTD_Acessórios; }
                set { _QTD_Acessórios = value; }
            }

            private List<Type_TipoLicença> _AcessóriosCol;
            /// <summary>
            /// Propriedades dos acessórios da licença
            /// </summary>
            public List<Type_TipoLicença> AcessóriosCol
            {
                get { return _AcessóriosCol; }
                set { _AcessóriosCol = value; }
            }

            private int _QTDTerminalService;
            /// <summary>
            /// Quantidade de instalações pelo terminal service
            /// </summary>
            public int QTDTerminalService
            {
                get { return _QTDTerminalService; }
                set { _QTDTerminalService = value; }
            }

        }


        #endregion

        #region Funções Binary Reader

        /// <summary>
        /// Buffer size para Binary Reader
        /// </summary>
        private const int bufferSize = 1024;

        /// <summary>
        /// Serve para obter os bytes da leitura do Binary Reader
        /// </summary>
        private byte[] outbyte = new byte[1024];

        /// <summary>
        /// Atualiza o tamanho da variável sendo passada para leitura do Binary Reader
        /// </summary>
        private long retval;

        /// <summary>
        /// Serve para retorno da leitura das licenças do banco de dados
        /// </summary>
        IDataReader dataReader;

        /// <summary>
        /// Determina o inicio do indez para o Binary Reader
        /// </summary>
        private long startIndex = 0;

        /// <summary>
        /// Faz a leiura de um arquivo Binário passado para o Binary Reader
        /// </summary>
        System.IO.BinaryReader br;

        /// <summary>
        /// Atualiza a variável de leitura do Binary Reader com os bytes atuais
        /// </summary>
        private void BinaryReaderAtualizar()
        {
            System.IO.Stream stream = new System.IO.MemoryStream(outbyte);
            // Characters are decoded with the current culture's ANSI code page, so the same blob
            // may decode to different text under another culture.
            System.Text.Encoding encode = System.Text.Encoding.GetEncoding(System.Globalization.CultureInfo.CurrentCulture.TextInfo.ANSICodePage);
            br = new System.IO.BinaryReader(stream, encode);
        }
        #endregion

        #region Métodos

        /// <summary>
        /// Obtem o ID do cliente no banco
        /// </summary>
        /// <returns>ID do cliente no banco</returns>
        public string IdCOMEmpresaObter()
        {

            // Only the first row is used, so the loop runs at most once. The blob is read from
            // column ordinal 1 of that row.
            String sql = "SELECT TOP 1 * FROM LI_CIL";
            var db = AKBancoDeDados.bancoDeDados.obterConexao("LaudoImagem");
            DbCommand dbCommand = db.GetSqlStringCommand(sql);
            using (dataReader = db.ExecuteReader(dbCommand))
                while (dataReader.Read())
                    PreencheStruct();
            // When the table has no rows, PreencheStruct never runs and this returns null.
            return LicVar.Cod_Cliente;
        }


        /// <summary>
        /// Obtem o ID do cliente no banco
        /// </summary>
        /// <returns>ID do cliente no banco</returns>
        public string IdCOMEmpresaObter(string pConnString)
        {

            // Same as the parameterless overload, but the connection string is supplied and the
            // database type is fixed to SQL Server.
            String sql = "SELECT TOP 1 * FROM LI_CIL";
            var db = AKBancoDeDados.bancoDeDados.obterConexao(pConnString, AKBancoDeDados.bancoDeDadosConfiguracao.eBancoDeDadosTipo.SQLServer);
            DbCommand dbCommand = db.GetSqlStringCommand(sql);
            using (dataReader = db.ExecuteReader(dbCommand))
                while (dataReader.Read())
                    PreencheStruct();
            return LicVar.Cod_Cliente;
        }


      
        /// <summary>
        /// Preeche as propriedades do Struct
        /// </summary>
        private void PreencheStruct()
        {
            OutByteAtualizar();

            // Field order and widths must match the stored blob exactly, since each read starts
            // where the previous one ended. Text fields are 200 characters (Num_HD 60) and numeric
            // fields are 128 characters of '0'/'1' digits. Disposing br here closes its stream, so
            // another pass relies on OutByteAtualizar building a new reader.
            using (br)
            {
                // Name
                LicVar.Laboratório = GetChunk(200);
                // Title
                LicVar.Responsável = GetChunk(200);
                // Senha
                LicVar.Senha = GetChunkDouble();
                //Contra_Senha
                LicVar.Contra_Senha = GetChunkDouble();
                //Num_HD
                LicVar.Num_HD = GetChunk(60);
                //Sum_HD 
                LicVar.Sum_HD = GetChunkDouble();
                // País
                LicVar.País = GetChunkShort();
                //Cod_Cliente
                LicVar.Cod_Cliente = GetChunk(200);
                //Instalado
                LicVar.Instalado = GetChunkBool();
                //ÉProvisorio
                LicVar.ÉProvisório = GetChunkBool();
                //QTDRemovido
                LicVar.QTDRemovido = GetChunkShort();
                //QTDDias
                LicVar.QTDDias = GetChunkShort();
                //QTDEntradas
                LicVar.QTDEntradas = GetChunkShort();
                //DigVerificação
                LicVar.DigVerificação = GetChunkShort();
                //QTD_Módulos
                LicVar.QTD_Módulos = GetChunkShort();
                // The stored counts drive how many entries are read. A wrong count shifts every
                // later field. The lists are never cleared, so reading again on the same instance
                // appends to them.
                for (int i = 0; i < LicVar.QTD_Módulos; i++)
                {
                    Type_TipoLicença TipoLicenc = new Type_TipoLicença();
                    TipoLicenc.Tipo = GetChunkInt();
                    TipoLicenc.QTD = GetChunkShort();
                    LicVar.MódulosCol.Add(TipoLicenc);
                }
                //QTD_Acessórios
                LicVar.QTD_Acessórios = GetChunkShort();
                for (int i = 0; i < LicVar.QTD_Acessórios; i++)
                {
                    Type_TipoLicença TipoLicenc = new Type_TipoLicença();
                    TipoLicenc.Tipo = GetChunkInt();
                    TipoLicenc.QTD = GetChunkShort();
                    LicVar.AcessóriosCol.Add(TipoLicenc);
                }
                // The terminal service count is an optional trailing field. A blob that ends after
                // the accessories leaves QTDTerminalService unchanged, which is 0 on a new
                // instance.
                if (br.BaseStream.Position != br.BaseStream.Length)
                { LicVar.QTDTerminalService = GetChunkInt(); };
            }

        }

        /// <summary>
        /// Atualiza a variáveis de byte, lendo o dataReader de licenças para os arquivos de banco de dados
        /// </summary>
        private void OutByteAtualizar()
        {
            // byteStart ends up as the total blob length in bytes. startIndex stays 0, so every
            // read starts at the beginning of the column.
            long byteStart = 0;
            //pega os bytes retornados do banco de dados
            retval = dataReader.GetBytes(1, startIndex, outbyte, (int)0, bufferSize);

            // Sizes the blob by reading 1024-byte chunks until one comes back short. The loop
            // restarts at offset 0, so the first chunk is read twice. Example: a 2500-byte blob
            // gives 1024, 1024 and 452, so byteStart ends at 2500.
            while (retval == bufferSize)
            {
                //verifica quantos bytes esta vindo do banco
                retval = dataReader.GetBytes(1, byteStart, outbyte, (int)0, bufferSize);
                byteStart += retval;
            }
            // The buffer is replaced with one of the measured size, so the stream length equals
            // the blob length and the end-of-stream check in PreencheStruct works.
            outbyte = new byte[byteStart];
            retval = dataReader.GetBytes(1, startIndex, outbyte, (int)0, (int)byteStart);

            // br still wraps the old array, so it must be rebuilt after outbyte is replaced.
            BinaryReaderAtualizar();

        }

        /// <summary>
        /// Obtem um campo inteiro da chave binária da licença
        /// </summary>
        /// <returns>inteiro convertido do binário da chave</returns>
        private int GetChunkInt()
        {
            String data = GetChunk(128);
            double binary = BinarioParaNumero(data);
            // The value goes through its string form before parsing. A chunk worth more than
            // int.MaxValue throws instead of wrapping.
            int coded = int.Parse(binary.ToString());
            return coded;
        }

        /// <summary>
        /// Obtem um campo curto da chave binária da licença
        /// </summary>
        /// <returns>curto convertido do binário da chave</returns>
        private short GetChunkShort()
        {
            String data = GetChunk(128);
            double binary = BinarioParaNumero(data);
            // Values above 32767 throw OverflowException from short.Parse.
            short coded = short.Parse(binary.ToString());
            return coded;
        }

        /// <summary>
        /// Obtem um campo doble da chave binária da licença
        /// </summary>
        /// <returns>doble convertido do binário da chave</returns>
        private double GetChunkDouble()
        {
            String data = GetChunk(128);
            double coded = BinarioParaNumero(data);

            return coded;
        }

        /// <summary>
        /// Obtem um campo boleano da chave binária da licença
        /// </summary>
        /// <returns>boleano convertido do binário da chave</returns>
        private bool GetChunkBool()
        {
            bool ret = false;
            // Unlike the numeric fields, this chunk is parsed as decimal text, not as binary
            // digits. Any nonzero value is true, and text that is not a number within the short
            // range throws.
            short converted = short.Parse(GetChunk(128));
            if (converted != 0) ret = true;

            return ret;
        }

        /// <summary>
        /// Converte o binário da chave em um valor numérico
        /// </summary>
        /// <param name="pBinario">Binário da chave</param>
        /// <returns>Valor numérico convertido do binário da chave</returns>
        private double BinarioParaNumero(String pBinario)
        {
            double ret = 0;
            // Reads the string as base 2 with the most significant digit first, so "101" gives 5.
            // Any character other than '1' counts as 0, and an empty string gives 0. Beyond 53
            // significant bits the double can no longer hold every value exactly.
            for (int i = pBinario.Length - 1; i >= 0; i--)
            {
                if (pBinario.Substring(i, 1) == "1")
                {
                    ret = ret + Math.Pow(2, (int)((pBinario.Length) - 1 - i));
                }
            }
            return ret;
        }

        /// <summary>
        /// Lê um campo de texto da chave binária da licença
        /// </summary>
        /// <param name="pBufferSize">Quantidade de caracteres a ler</param>
        /// <returns>Texto lido, sem caracteres nulos e espaços nas pontas</returns>
        private string GetChunk(int pBufferSize)
        {
            // Reads a number of characters, not bytes. Near the end of the stream it returns fewer
            // characters instead of throwing.
            char[] chars = br.ReadChars(pBufferSize);
            // NUL padding and surrounding whitespace are removed, so a short value stored in a
            // wide field comes back at its real length.
            string data = new string(chars).Replace("\0", "").Trim();
            return data;
        }

        #endregion
    }
}
