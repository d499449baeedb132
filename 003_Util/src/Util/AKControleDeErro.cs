/*
 * Persists one error record (application, version, date, error text, stack trace, identifier) as a
 * UTF-8 text file of six fields joined by "|||", and loads it back. The path constructor reads a
 * file through Ler. Salvar with a path creates a new file and refuses an existing one, while
 * Salvar without a path overwrites the file named in Arquivo, which only Ler or the path overload
 * set. Both Salvar overloads write the fields of the record passed in, not those of this instance.
 * The date is written with AKData.DataHoraFormatar and read with AKData.Converter, both under
 * pt-Br, so the two must stay in step.
 */
using System;
using System.Text;
using System.Web;

namespace NORNERIO.Util
{
    public class AKControleDeErro
    {
        /// <summary>
        /// Path of the file last loaded or created; it has no setter and is the file the pathless
        /// Salvar overwrites.
        /// </summary>
        private string _Arquivo;
        private string _Aplicacao;
        private string _Versao;
        private DateTime _Data;
        private string _Erro;
        private string _StackTrace;
        private string _Identificador;

        public string Arquivo
        {
            get { return _Arquivo; }
        }

        public string Aplicacao
        {
            get { return _Aplicacao; }
            set { _Aplicacao = value; }
        }

        public string Versao
        {
            get { return _Versao; }
            set { _Versao = value; }
        }

        public DateTime Data
        {
            get { return _Data; }
            set { _Data = value; }
        }

        public string Erro
        {
            get { return _Erro; }
            set { _Erro = value; }
        }

        public string StackTrace
        {
            get { return _StackTrace; }
            set { _StackTrace = value; }
        }

        public string Identificador
        {
            get { return _Identificador; }
            set { _Identificador = value; }
        }


        public AKControleDeErro()
        {
        }

        public AKControleDeErro(string pPastaArquivo)
        {
            Ler(pPastaArquivo);
        }

        private void Ler(string pPastaArquivo)
        {
            // Any failure inside, including the not-found and invalid-date exceptions thrown here,
            // is replaced by EX_LEITURADEARQUIVO carrying the path, so callers never see the
            // specific cause.
            try
            {
                if (!AKIO.ArquivoExiste(pPastaArquivo))
                    throw AKIO.ObterIOException(eAKException.EX_ARQUIVONAOENCONTRADO, AKIO.eAKIOAcao.EX_ARQUIVOEXISTE, pPastaArquivo);

                string hConteudoDoArquivo = string.Empty;
                System.Text.Encoding hEncode = System.Text.Encoding.UTF8;
                using (System.IO.StreamReader hRead = new System.IO.StreamReader(pPastaArquivo, hEncode))
                {
                    hConteudoDoArquivo = hRead.ReadToEnd();
                }

                string[] hSeparador = new string[] { "|||" };
                // Only the outer whitespace is trimmed. A field whose own text contains "|||",
                // such as a stack trace, yields more than six parts, and the read fails.
                string[] hValores = hConteudoDoArquivo.Trim().Split(hSeparador, StringSplitOptions.None);

                if (hValores.Length != 6)
                    throw AKException.ExceptionObter(eAKException.EX_LEITURADEARQUIVO, "", pPastaArquivo);

                _Arquivo = pPastaArquivo;
                _Aplicacao = hValores[0];
                _Versao = hValores[1];
                DateTime? hData = AKData.Converter(hValores[2], null, "pt-Br");
                if (!hData.HasValue)
                    throw AKException.ExceptionObter(eAKException.EX_CAMPOINVALIDO, "Data");
                _Data = hData.Value;
                _Erro = hValores[3];
                _StackTrace = hValores[4];
                _Identificador = hValores[5];
            }
            catch
            {
                throw AKException.ExceptionObter(eAKException.EX_LEITURADEARQUIVO, "", pPastaArquivo);
            }
        }

        public void Salvar(string pPastaArquivo, AKControleDeErro pAKControleDeErro)
        {
            if (AKIO.ArquivoExiste(pPastaArquivo))
                throw AKIO.ObterIOException(eAKException.EX_ARQUIVOJAEXISTE, AKIO.eAKIOAcao.EX_ARQUIVOCRIAR, pPastaArquivo);

            System.Text.Encoding hEn = System.Text.Encoding.UTF8;

            // Arquivo is set before the file is written, so it keeps this path even if creation
            // throws.
            _Arquivo = pPastaArquivo;

            string hConteudo = string.Format("{0}|||{1}|||{2}|||{3}|||{4}|||{5}",
                pAKControleDeErro.Aplicacao,
                pAKControleDeErro.Versao,
                AKData.DataHoraFormatar(pAKControleDeErro.Data, "pt-Br"),
                pAKControleDeErro.Erro,
                pAKControleDeErro.StackTrace,
                pAKControleDeErro.Identificador
                );

            AKIO.ArquivoCriar(pPastaArquivo, hConteudo, hEn);
        }

        public void Salvar(AKControleDeErro pAKControleDeErro)
        {
            if (!AKIO.ArquivoExiste(Arquivo))
                throw AKIO.ObterIOException(eAKException.EX_ARQUIVONAOENCONTRADO, AKIO.eAKIOAcao.EX_ARQUIVOEXISTE, Arquivo);

            System.Text.Encoding hEn = System.Text.Encoding.UTF8;

            string hConteudo = string.Format("{0}|||{1}|||{2}|||{3}|||{4}|||{5}",
                pAKControleDeErro.Aplicacao,
                pAKControleDeErro.Versao,
                AKData.DataHoraFormatar(pAKControleDeErro.Data, "pt-Br"),
                pAKControleDeErro.Erro,
                pAKControleDeErro.StackTrace,
                pAKControleDeErro.Identificador
                );

            // Passing false opens the file for overwrite rather than append, so the whole previous
            // record is replaced.
            System.IO.StreamWriter hCriaArquivoNovo = new System.IO.StreamWriter(Arquivo, false, hEn);
            hCriaArquivoNovo.Write(hConteudo);
            hCriaArquivoNovo.Close();
        }
    }
}
