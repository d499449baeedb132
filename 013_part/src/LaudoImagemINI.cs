/*
 * Parses INI-style text, from a file or from a list of lines, into an in-memory table keyed by
 * section and key. It lets callers read, add and remove entries, and can write the table back out
 * as INI text. AKINI holds the table: ArquivoINIObter and INICarregar fill it, ValorObter and
 * ChaveColObter read it, ChaveValorAdicionar and ChaveValorRemover edit it, and
 * ArquivoINISalvarComo serializes it. ArquivoINISalvar reuses the path and encoding remembered by
 * the last ArquivoINIObter call, so that call must have run first. LIINI builds an AKINI from a
 * file, copies the LaudoImagem section into string properties and fills a few defaults when
 * entries are empty.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

using NORNERIO.Util;

namespace LaudoImagemINI
{
    /// <summary>
    /// Loading never clears the table, so loading a second file or list merges into it, and a
    /// repeated section and key pair takes the later value.
    /// </summary>
    public class AKINI
    {
        /// <summary>
        /// Hashtable key pairing a section with a key. As a struct it is compared field by field,
        /// so two instances with the same text in both fields find the same entry. Case is kept as
        /// given, so "Dir" and "DIR" are different keys.
        /// </summary>
        private struct secaoChave
        {
            public string Secao;
            public string Chave;
        }

        /// <summary>
        /// Stays null when the object was built with the parameterless or list constructor, so
        /// ArquivoINISalvar then has no path to write to.
        /// </summary>
        private string pastaArquivoINI;  //Mantém a última pasta utilizada para facilidade de gravação sem precisar do nome da pasta
        private Encoding encodingINI;   //Mantém a última enconding utilizado para facilidade de gravação sem precisar do encoding

        /// <summary>
        /// Maps secaoChave to the value string. A null value marks a line that had no '=' and is
        /// written back without one.
        /// </summary>
        private Hashtable chaveValorCol = new Hashtable();

        public AKINI()
        { 
        }

        /// <summary>
        /// Reads the file with the ANSI code page of the current culture and throws if the file
        /// does not exist.
        /// </summary>
        public AKINI(string PastaArquivo)
        {
            Encoding Encoding = Encoding.GetEncoding(CultureInfo.CurrentCulture.TextInfo.ANSICodePage);

            this.ArquivoINIObter(PastaArquivo, Encoding);
        }

        public AKINI(string PastaArquivo, Encoding pEncoding)
        {
            this.ArquivoINIObter(PastaArquivo, pEncoding);
        }

        /// <summary>
        /// Loads from lines already in memory and remembers no path or encoding, so only
        /// ArquivoINISalvarComo can write the result.
        /// </summary>
        public AKINI(List<string> pIniParametros)
        {
            this.INICarregar(pIniParametros);
        }

        /// <summary>
        /// Same as the two-argument overload, using the current culture's ANSI code page.
        /// </summary>
        public void ArquivoINIObter(string pPastaArquivo)
        {
            Encoding Encoding = Encoding.GetEncoding(CultureInfo.CurrentCulture.TextInfo.ANSICodePage);

            this.ArquivoINIObter(pPastaArquivo, Encoding);
        }

        /// <summary>
        /// Reads the file line by line. Each line is trimmed and blank lines are skipped; a line
        /// wrapped in brackets opens a section, and any other line becomes one entry in the current
        /// section. Example: "[Geral]" followed by "Pasta = C:\x = y" stores key "Pasta" under
        /// "Geral" with value " C:\x = y", because only the first '=' splits and the value keeps
        /// its leading space.
        /// </summary>
        public void ArquivoINIObter(string pPastaArquivo, Encoding pEncoding)
        {
            // Stored before the existence check, so a failed load still changes where
            // ArquivoINISalvar writes.
            pastaArquivoINI = pPastaArquivo;
            encodingINI = pEncoding;
            TextReader leitorArquivo = null;
            secaoChave singleSecaoChave;
            string leituraLinha;
            string secaoAuxiliar = null;
            string[] tokens;
            string chaveValorAuxiliar;

            if (AKIO.ArquivoExiste(pPastaArquivo))
            {
                try
                {
                    leituraLinha = null;
                    secaoAuxiliar = null;
                    // The using block disposes the reader even when parsing throws.
                    using (leitorArquivo = new StreamReader(pPastaArquivo, pEncoding))
                    {
                        leituraLinha = leitorArquivo.ReadLine();
                        while (leituraLinha != null)
                        {
                            //Retira os espaços vazios das extremidades que forem desnecessários
                            leituraLinha = leituraLinha.Trim();
                            // After trimming, whitespace-only lines are empty too, so they are
                            // skipped.
                            if (leituraLinha != string.Empty)
                            { 
                                //Verifica se está lendo uma nova seção
                                if (leituraLinha.StartsWith("[") && leituraLinha.EndsWith("]"))
                                {
                                    // The section name is the text between the brackets with case
                                    // and inner spaces kept, so "[ Geral ]" becomes " Geral " and
                                    // "[]" becomes an empty name.
                                    secaoAuxiliar = leituraLinha.Substring(1, leituraLinha.Length - 2);
                                }
                                else
                                {
                                    // Limiting the split to two parts keeps any later '=' inside
                                    // the value.
                                    tokens = leituraLinha.Split(new char[] { '=' }, 2);
                                    // The fallback is set once, so every key line before the first
                                    // bracketed line shares the ROOT section, and saving writes
                                    // those lines under a "[ROOT]" header.
                                    if (secaoAuxiliar == null) //Caso a primeira linha do arquivo começar sem setar uma seção conhecida, cria-se uma desconhecida
                                    { 
                                        secaoAuxiliar = "ROOT";
                                    }
                                    singleSecaoChave.Secao = secaoAuxiliar;
                                    // Only the key is trimmed here; the value keeps spaces after
                                    // the '=', and ValorObter trims them on read.
                                    singleSecaoChave.Chave = tokens[0].Trim();
                                    chaveValorAuxiliar = null;
                                    // A line with no '=' gives a single token, so its value stays
                                    // null.
                                    if (tokens.Length > 1)
                                    {
                                        chaveValorAuxiliar = tokens[1];
                                    }
                                    // Indexer assignment overwrites, so a key repeated in the same
                                    // section keeps its last value.
                                    chaveValorCol[singleSecaoChave] = chaveValorAuxiliar;
                                }
                            }
                            leituraLinha = leitorArquivo.ReadLine();
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw (ex);
                }
            }
            else
            {
                // A missing file raises the exception built by AKIO.ObterIOException instead of
                // leaving the table empty.
                throw AKIO.ObterIOException(NORNERIO.Util.eAKException.AKTXT000255, AKIO.eAKIOAcao.Obter, pPastaArquivo);
            }
        }

        /// <summary>
        /// Follows the same rules as ArquivoINIObter, but lines are not trimmed first. A line with
        /// spaces around its brackets is therefore taken as a key line, and a whitespace-only line
        /// becomes an entry with an empty key and null value.
        /// </summary>
        public void INICarregar(List<string> pIniParametros)
        {
            secaoChave singleSecaoChave;
            string leituraLinha;
            string secaoAuxiliar = null;
            string[] tokens;
            string chaveValorAuxiliar;

            try
            {
                leituraLinha = null;
                secaoAuxiliar = null;
                // A null list throws as soon as it is enumerated.
                foreach (string parametro in pIniParametros)
                {
                    leituraLinha = parametro;
                    if (leituraLinha != string.Empty)
                    {
                        //Verifica se está lendo uma nova seção
                        if (leituraLinha.StartsWith("[") && leituraLinha.EndsWith("]"))
                        {
                            secaoAuxiliar = leituraLinha.Substring(1, leituraLinha.Length - 2);
                        }
                        else
                        {
                            tokens = leituraLinha.Split(new char[] { '=' }, 2);
                            if (secaoAuxiliar == null) //Caso a primeira linha do arquivo começar sem setar uma seção conhecida, cria-se uma desconhecida
                            {
                                secaoAuxiliar = "ROOT";
                            }
                            singleSecaoChave.Secao = secaoAuxiliar;
                            singleSecaoChave.Chave = tokens[0].Trim();
                            chaveValorAuxiliar = null;
                            if (tokens.Length > 1)
                            {
                                chaveValorAuxiliar = tokens[1];
                            }
                            chaveValorCol[singleSecaoChave] = chaveValorAuxiliar;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw (ex);
            }
        }

        /// <summary>
        /// Looks up the exact section and key text given, with no case change, and returns the
        /// trimmed value; it never returns null. When pDir is set and the value is not empty, the
        /// value is treated as a folder: a trailing backslash is added, so "C:\Laudo" becomes
        /// "C:\Laudo\".
        /// </summary>
        public string ValorObter(string pSecaoNome, string pChaveNome, bool pDir, bool pMostrarErro)
        {
            secaoChave singleSecao;
            singleSecao.Secao = pSecaoNome;
            singleSecao.Chave = pChaveNome;

            // The cast yields null both for a missing key and for a key stored without a value;
            // the ?? turns both into an empty string.
            string sSaida = (string)chaveValorCol[singleSecao] ?? string.Empty;
            if (sSaida.Length > 0)
            {
                sSaida = sSaida.Trim();
            }
            if (pDir && sSaida.Length > 0)
            {
                if (sSaida.Substring(sSaida.Length - 1, 1) != @"\")
                {
                    sSaida = string.Format(@"{0}\", sSaida);
                }
                // The existence check runs on the path with the backslash added. Without
                // pMostrarErro, a missing folder is returned unchanged.
                if (!AKIO.PastaExiste(sSaida) && pMostrarErro)
                {
                    throw AKIO.ObterIOException(NORNERIO.Util.eAKException.AKTXT000103, AKIO.eAKIOAcao.Encontrar, sSaida);
                }
            }
            return sSaida;
        }

        /// <summary>
        /// Returns the key names of one section in Hashtable enumeration order, which is not file
        /// order, or an empty array when the section has none. The argument is upper-cased before
        /// comparing while stored section names keep their case, so a section read from a file as
        /// "Geral" is matched only if it was written in capitals.
        /// </summary>
        public string[] ChaveColObter(string pSecaoNome)
        {
            ArrayList lista = new ArrayList();
            foreach (secaoChave singleSecaoChave in chaveValorCol.Keys)
            {
                // A null pSecaoNome throws here, on ToUpper.
                if (singleSecaoChave.Secao == pSecaoNome.ToUpper())
                {
                    lista.Add(singleSecaoChave.Chave);
                }
            }
            return (string[])lista.ToArray(typeof(string));
        }

        /// <summary>
        /// Stores both names upper-cased and replaces any existing value for that pair. The Remove
        /// before Add is needed because Hashtable.Add throws on a key that already exists.
        /// ValorObter does not change case, so it finds this entry only when called with upper-case
        /// names.
        /// </summary>
        public void ChaveValorAdicionar(string pSecaoNome, string pChaveNome, string pChaveValor)
        {
            secaoChave singleSecaoChave;
            singleSecaoChave.Secao = pSecaoNome.ToUpper();
            singleSecaoChave.Chave = pChaveNome.ToUpper();

            if (chaveValorCol.ContainsKey(singleSecaoChave))
            {
                chaveValorCol.Remove(singleSecaoChave);
            }
            chaveValorCol.Add(singleSecaoChave, pChaveValor);
        }

        /// <summary>
        /// Stores a null value, which ArquivoINISalvarComo writes as a bare key with no '='.
        /// </summary>
        public void ChaveValorAdicionar(string pSecaoNome, string pChaveNome)
        {
            ChaveValorAdicionar(pSecaoNome, pChaveNome, null);
        }

        /// <summary>
        /// Upper-cases both names like ChaveValorAdicionar, so it removes only entries stored in
        /// capitals; a pair that is not present is ignored.
        /// </summary>
        public void ChaveValorRemover(string pSecaoNome, string pChaveNome)
        {
            secaoChave singleSecaoChave;
            singleSecaoChave.Secao = pSecaoNome.ToUpper();
            singleSecaoChave.Chave = pChaveNome.ToUpper();

            if (chaveValorCol.ContainsKey(singleSecaoChave))
            {
                chaveValorCol.Remove(singleSecaoChave);
            }
        }

        /// <summary>
        /// Uses the current culture's ANSI code page, not the encoding remembered from loading.
        /// </summary>
        public void ArquivoINISalvarComo(string pNovoPastaArquivo)
        {
            Encoding Encoding = Encoding.GetEncoding(CultureInfo.CurrentCulture.TextInfo.ANSICodePage);

            this.ArquivoINISalvarComo(pNovoPastaArquivo, Encoding);
        }

        /// <summary>
        /// Builds the whole file text in memory, then overwrites the target. Sections appear in the
        /// order their first key comes up in Hashtable enumeration, and keys follow enumeration
        /// order, so the layout may differ from the loaded file. Example: section "GERAL" with
        /// A="1" and B null yields "[GERAL]\r\nA=1\r\nB\r\n\r\n".
        /// </summary>
        public void ArquivoINISalvarComo(string pNovoPastaArquivo, Encoding pEncoding)
        {
            TextWriter gravarArquivo;

            ArrayList secoesLista = new System.Collections.ArrayList();
            string chaveValor = string.Empty;
            string textoArquivo = string.Empty;

            //Obtêm as seções
            foreach (secaoChave secao in chaveValorCol.Keys)
            {
                // ArrayList.Contains compares strings by content, so each section name is listed
                // once.
                if (!secoesLista.Contains(secao.Secao))
                {
                    secoesLista.Add(secao.Secao);
                }
            }

            //Obtêm as chaves e seus respectivos valores
            foreach (string currentSecao in secoesLista)
            {
                textoArquivo += "[" + currentSecao + "]" + "\r\n";
                // Scans all keys once per section, so the cost grows with sections times keys.
                foreach (secaoChave currentSecaoChave in chaveValorCol.Keys)
                {
                    if (currentSecaoChave.Secao == currentSecao)
                    {
                        chaveValor = (string)chaveValorCol[currentSecaoChave];
                        // A null value leaves out the '=', so the bare-key form survives a save
                        // and reload. chaveValor is reassigned for every key, so no value carries
                        // over to the next line.
                        if (chaveValor != null)
                        {
                            chaveValor = "=" + chaveValor;
                        }
                        textoArquivo += currentSecaoChave.Chave + chaveValor + "\r\n";
                    }
                }
                // Blank separator line after each section; the loaders skip it on reload.
                textoArquivo += "\r\n";
            }

            //Salva o arquivo
            try
            {
                // The false argument makes StreamWriter overwrite an existing file rather than
                // append, and the using block disposes the writer even if Write fails.
                using (gravarArquivo = new StreamWriter(pNovoPastaArquivo, false, pEncoding))
                {
                    gravarArquivo.Write(textoArquivo);
                    gravarArquivo.Flush();
                    gravarArquivo.Close();
                    gravarArquivo.Dispose();
                }
            }
            catch (Exception ex)
            {
                throw (ex);
            }
        }

        /// <summary>
        /// Writes to the path and encoding remembered by the last ArquivoINIObter call. If neither
        /// was set, StreamWriter receives a null path and throws.
        /// </summary>
        public void ArquivoINISalvar()
        {
            this.ArquivoINISalvarComo(pastaArquivoINI, encodingINI);
        }
    }
    /// <summary>
    /// Holds the LaudoImagem section's settings as strings. The properties only get and set fields,
    /// and INIObter fills them from a file.
    /// </summary>
    public class LIINI
    {
        /// <summary>
        /// Each field stays null until INIObter reaches it. Afterwards it holds a string, possibly
        /// empty, because ValorObter never returns null.
        /// </summary>
        private string _CONN_SERVER;
        private string _CONN_LOCAL;
        private string _VERSAO_CORREC;
        private string _DIR_SVR_VIDEO;
        private string _DIR_SVR;
        private string _DIR_ASSINATURA;
        private string _DIR_TELA;
        private string _DIR_BINARIO;
        private string _DIR_ZIP;
        private string _DIR_HTML;
        private string _DIR_BTN;
        private string _DIR_RPT;
        private string _DIR_IMAGENS;
        private string _DIR_PRE;
        private string _DIR_COLPOSCOPICO_IMG;
        private string _DIR_RPT_LAYOUT;
        private string _DIR_PDF;
        private string _DIR_WAVE;
        private string _DIR_MDB_WEB;
        private string _DIR_TEMP;
        private string _DIR_AUDIO;
        private string _DIR_SWF;
        private string _DIR_JPGTEMP;
        private string _DIR_LAYOUTXML;
        private string _DIR_MENSAGEM;
        private string _DIR_AJUDA;
        private string _DIR_LAYOUT;
        private string _DIR_LAU;
        private string _DIR_SERVIDOR;
        private string _DIR_EXAME_TIPO_IMAGEM;
        private string _LISERVIDOR;
        private string _LIPORTA;
        private string _CDGRAVARTIPO;

        public string CONN_SERVER
        {
            get { return _CONN_SERVER; }
            set { _CONN_SERVER = value; }
        }
        public string CONN_LOCAL
        {
            get { return _CONN_LOCAL; }
            set { _CONN_LOCAL = value; }
        }
        public string VERSAO_CORREC
        {
            get { return _VERSAO_CORREC; }
            set { _VERSAO_CORREC = value; }
        }
        public string DIR_SVR_VIDEO
        {
            get { return _DIR_SVR_VIDEO; }
            set { _DIR_SVR_VIDEO = value; }
        }
        public string DIR_SVR
        {
            get { return _DIR_SVR; }
            set { _DIR_SVR = value; }
        }

        public string DIR_ASSINATURA
        {
            get { return _DIR_ASSINATURA; }
            set { _DIR_ASSINATURA = value; }
        }
        public string DIR_TELA
        {
            get { return _DIR_TELA; }
            set { _DIR_TELA = value; }
        }
        public string DIR_BINARIO
        {
            get { return _DIR_BINARIO; }
            set { _DIR_BINARIO = value; }
        }
        public string DIR_ZIP
        {
            get { return _DIR_ZIP; }
            set { _DIR_ZIP = value; }
        }
        public string DIR_HTML
        {
            get { return _DIR_HTML; }
            set { _DIR_HTML = value; }
        }
        public string DIR_BTN
        {
            get { return _DIR_BTN; }
            set { _DIR_BTN = value; }
        }
        public string DIR_RPT
        {
            get { return _DIR_RPT; }
            set { _DIR_RPT = value; }
        }
        public string DIR_IMAGENS
        {
            get { return _DIR_IMAGENS; }
            set { _DIR_IMAGENS = value; }
        }
        public string DIR_PRE
        {
            get { return _DIR_PRE; }
            set { _DIR_PRE = value; }
        }
        public string DIR_COLPOSCOPICO_IMG
        {
            get { return _DIR_COLPOSCOPICO_IMG; }
            set { _DIR_COLPOSCOPICO_IMG = value; }
        }
        public string DIR_RPT_LAYOUT
        {
            get { return _DIR_RPT_LAYOUT; }
            set { _DIR_RPT_LAYOUT = value; }
        }
        public string DIR_PDF
        {
            get { return _DIR_PDF; }
            set { _DIR_PDF = value; }
        }
        public string DIR_WAVE
        {
            get { return _DIR_WAVE; }
            set { _DIR_WAVE = value; }
        }
        public string DIR_MDB_WEB
        {
            get { return _DIR_MDB_WEB; }
            set { _DIR_MDB_WEB = value; }
        }
        public string DIR_TEMP
        {
            get { return _DIR_TEMP; }
            set { _DIR_TEMP = value; }
        }
        public string DIR_AUDIO
        {
            get { return _DIR_AUDIO; }
            set { _DIR_AUDIO = value; }
        }
        public string DIR_SWF
        {
            get { return _DIR_SWF; }
            set { _DIR_SWF = value; }
        }
        public string DIR_JPGTEMP
        {
            get { return _DIR_JPGTEMP; }
            set { _DIR_JPGTEMP = value; }
        }
        public string DIR_LAYOUTXML
        {
            get { return _DIR_LAYOUTXML; }
            set { _DIR_LAYOUTXML = value; }
        }
        public string DIR_MENSAGEM
        {
            get { return _DIR_MENSAGEM; }
            set { _DIR_MENSAGEM = value; }
        }
        public string DIR_AJUDA
        {
            get { return _DIR_AJUDA; }
            set { _DIR_AJUDA = value; }
        }
        public string DIR_LAYOUT
        {
            get { return _DIR_LAYOUT; }
            set { _DIR_LAYOUT = value; }
        }
        public string DIR_LAU
        {
            get { return _DIR_LAU; }
            set { _DIR_LAU = value; }
        }
        public string DIR_SERVIDOR
        {
            get { return _DIR_SERVIDOR; }
            set { _DIR_SERVIDOR = value; }
        }
        public string DIR_EXAME_TIPO_IMAGEM
        {
            get { return _DIR_EXAME_TIPO_IMAGEM; }
            set { _DIR_EXAME_TIPO_IMAGEM = value; }
        }
        public string LISERVIDOR
        {
            get { return _LISERVIDOR; }
            set { _LISERVIDOR = value; }
        }
        public string LIPORTA
        {
            get { return _LIPORTA; }
            set { _LIPORTA = value; }
        }
        public string CDGRAVARTIPO
        {
            get { return _CDGRAVARTIPO; }
            set { _CDGRAVARTIPO = value; }
        }

        /// <summary>
        /// Loads the file with the current culture's ANSI code page, so a missing file throws
        /// before any field is set. Folder entries get a trailing backslash and, when pMostrarErro
        /// is true, throw if the folder is missing. Such a throw leaves earlier fields set and
        /// later ones unchanged.
        /// </summary>
        public void INIObter(string pPastaArquivo, bool pMostrarErro)
        {
            // Section names are matched with exact case, so the file's header must read
            // "[LaudoImagem]" as written here.
            string secao = "LaudoImagem";
            AKINI laudoImagemINI = new AKINI(pPastaArquivo);
            _CONN_SERVER = laudoImagemINI.ValorObter(secao, "CONN_SERVER", false, pMostrarErro);
            _CONN_LOCAL = laudoImagemINI.ValorObter(secao, "CONN_LOCAL", false, pMostrarErro);
            // This key, like DIR_BINÁRIO and DIR_COLPOSCÓPICO_IMG, contains accented characters.
            // It matches only if the file's bytes decode to the same characters under the current
            // ANSI code page.
            _VERSAO_CORREC = laudoImagemINI.ValorObter(secao, "VERSÃO_CORREC", false, pMostrarErro);
            _DIR_SVR_VIDEO = laudoImagemINI.ValorObter(secao, "DIR_SVR_VIDEO", true, pMostrarErro);
            // DIR_SVR and DIR_EXAME_TIPO_IMAGEM pass false for pMostrarErro, so a missing folder
            // for them never throws; they still get the trailing backslash.
            _DIR_SVR = laudoImagemINI.ValorObter(secao, "DIR_SVR", true, false);
            _DIR_ASSINATURA = laudoImagemINI.ValorObter(secao, "DIR_ASSINATURA", true, pMostrarErro);
            _DIR_TELA = laudoImagemINI.ValorObter(secao, "DIR_TELA", true, pMostrarErro);
            // Read without the folder flag, so unlike most DIR_ entries it gets no trailing
            // backslash and no existence check.
            _DIR_BINARIO = laudoImagemINI.ValorObter(secao, "DIR_BINÁRIO", false, pMostrarErro);
            _DIR_ZIP = laudoImagemINI.ValorObter(secao, "DIR_ZIP", true, pMostrarErro);
            _DIR_HTML = laudoImagemINI.ValorObter(secao, "DIR_HTML", true, pMostrarErro);
            _DIR_BTN = laudoImagemINI.ValorObter(secao, "DIR_BTN", true, pMostrarErro);
            _DIR_RPT = laudoImagemINI.ValorObter(secao, "DIR_RPT", true, pMostrarErro);
            _DIR_IMAGENS = laudoImagemINI.ValorObter(secao, "DIR_IMAGENS", true, pMostrarErro);
            _DIR_PRE = laudoImagemINI.ValorObter(secao, "DIR_PRE", true, pMostrarErro);
            _DIR_COLPOSCOPICO_IMG = laudoImagemINI.ValorObter(secao, "DIR_COLPOSCÓPICO_IMG", true, pMostrarErro);
            _DIR_RPT_LAYOUT = laudoImagemINI.ValorObter(secao, "DIR_RPT_LAYOUT", true, pMostrarErro);
            _DIR_PDF = laudoImagemINI.ValorObter(secao, "DIR_PDF", true, pMostrarErro);
            _DIR_WAVE = laudoImagemINI.ValorObter(secao, "DIR_WAVE", true, pMostrarErro);
            _DIR_MDB_WEB = laudoImagemINI.ValorObter(secao, "DIR_MDB_WEB", true, pMostrarErro);
            _DIR_TEMP = laudoImagemINI.ValorObter(secao, "DIR_TEMP", true, pMostrarErro);
            _DIR_AUDIO = laudoImagemINI.ValorObter(secao, "DIR_AUDIO", true, pMostrarErro);
            _DIR_SWF = laudoImagemINI.ValorObter(secao, "DIR_SWF", true, pMostrarErro);
            _DIR_JPGTEMP = laudoImagemINI.ValorObter(secao, "DIR_JPGTEMP", true, pMostrarErro);
            _DIR_LAYOUTXML = laudoImagemINI.ValorObter(secao, "DIR_LAYOUTXML", true, pMostrarErro);
            _DIR_MENSAGEM = laudoImagemINI.ValorObter(secao, "DIR_MENSAGEM", true, pMostrarErro);
            _DIR_AJUDA = laudoImagemINI.ValorObter(secao, "DIR_AJUDA", true, pMostrarErro);
            _DIR_LAYOUT = laudoImagemINI.ValorObter(secao, "DIR_LAYOUT", true, pMostrarErro);
            _DIR_LAU = laudoImagemINI.ValorObter(secao, "DIR_LAU", true, pMostrarErro);
            _DIR_SERVIDOR = laudoImagemINI.ValorObter(secao, "DIR_SERVIDOR", true, pMostrarErro);
            _DIR_EXAME_TIPO_IMAGEM = laudoImagemINI.ValorObter(secao, "DIR_EXAME_TIPO_IMAGEM", true, false);
            _LISERVIDOR = laudoImagemINI.ValorObter(secao, "SERVIDOR", false, pMostrarErro);
            // Trim cannot fail here because ValorObter returns an empty string rather than null.
            // An empty SERVIDOR entry is replaced by a fixed default host name.
            if (_LISERVIDOR.Trim() == string.Empty)
            {
                _LISERVIDOR = "servidor-laudo.example";
                // ChaveValorAdicionar upper-cases its names, so this default is stored under
                // section LAUDOIMAGEM, separate from the entries read from the file.
                laudoImagemINI.ChaveValorAdicionar(secao, "SERVIDOR", _LISERVIDOR);
            }
            _LIPORTA = laudoImagemINI.ValorObter(secao, "PORTA", false, pMostrarErro);
            // The raw PORTA text goes through AKInt.Converter with 1222 as its second argument.
            // When the result's string form differs from the text read, that string replaces both
            // the property and the table entry.
            string tmpLiPort = AKInt.Converter(_LIPORTA, 1222).ToString();
            if (_LIPORTA != tmpLiPort)
            {
                _LIPORTA = tmpLiPort;
                laudoImagemINI.ChaveValorAdicionar(secao, "PORTA", _LIPORTA);
            }
            _CDGRAVARTIPO = laudoImagemINI.ValorObter(secao, "CDGRAVARTIPO", false, pMostrarErro);
            // Same normalization for CDGRAVARTIPO, with 0 as the second argument.
            string tmpCdgVarTipo = AKInt.Converter(_CDGRAVARTIPO, 0).ToString();
            if (_CDGRAVARTIPO != tmpCdgVarTipo)
            {
                _CDGRAVARTIPO = tmpCdgVarTipo;
                laudoImagemINI.ChaveValorAdicionar(secao, "CDGRAVARTIPO", _CDGRAVARTIPO);
            }
            // Must run after DIR_SERVIDOR is read, because the default is built from it.
            // DIR_SERVIDOR was read as a folder, so it already ends in a backslash when not empty.
            // Example: "D:\Laudo\" gives "D:\Laudo\ImagensEspeciais\", while an empty DIR_SERVIDOR
            // gives the relative "ImagensEspeciais\".
            if (_DIR_EXAME_TIPO_IMAGEM.Trim() == string.Empty)
            {
                _DIR_EXAME_TIPO_IMAGEM = string.Format(@"{0}ImagensEspeciais\", _DIR_SERVIDOR);
                laudoImagemINI.ChaveValorAdicionar(secao, "DIR_EXAME_TIPO_IMAGEM", _DIR_EXAME_TIPO_IMAGEM);
            }
        }
    }
}
