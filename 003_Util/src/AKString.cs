/*
 * Static string helpers for field validation and text conversion. The validation methods throw
 * AKException errors built from an eAKException code, the field's friendly name and, where
 * relevant, extra values such as the actual and allowed lengths. The conversion methods return
 * changed copies of their input, mostly returning an empty string for empty input. Most methods
 * read Length or call Replace on their argument and so throw on null.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Net.Mail;

namespace NORNERIO.Util
{
    public class AKString
    {
        /// <summary>
        /// The required check runs first. After it, an empty text skips the length checks even when
        /// pTamanhoMinimo is above zero, so an optional field may be left blank. With min 3 and max
        /// 10, "ab" throws the minimum error with values 2 and 3, and "" passes when not required.
        /// </summary>
        public static void Validar(string pCampoNomeAmigavel, string pTexto, int pTamanhoMinimo, int pTamanhoMaximo, bool pRequerido)
        {
            if (pRequerido)
                ValidarRequerido(pCampoNomeAmigavel, pTexto);

            if (pTexto.Length > 0)
            {
                if (pTexto.Length < pTamanhoMinimo)
                    throw AKException.ExceptionObter(eAKException.EX_CAMPOMENORQUEMINIMOPERMITIDO, pCampoNomeAmigavel, new string[] { pTexto.Length.ToString(), pTamanhoMinimo.ToString() });
                else
                    if (pTexto.Length > pTamanhoMaximo)
                        throw AKException.ExceptionObter(eAKException.EX_CAMPOMAIORQUEMAXIMOPERMITIDO, pCampoNomeAmigavel, new string[] { pTexto.Length.ToString(), pTamanhoMaximo.ToString() });
            }
        }

        public static void ValidarRequerido(string pCampoNomeAmigavel, string pTexto)
        {
            if (pTexto.Length == 0)
            {
                throw AKException.ExceptionObter(eAKException.EX_PREENCHIMENTOOBRIGATORIODOCAMPO, pCampoNomeAmigavel, null);
            }
        }

        /// <summary>
        /// Transforma todos os texto acentuados em texto sem acento. 
        /// </summary>
        public static string AcentosRetirar(string pTexto)
        {
            if (pTexto.Length > 0)
            {
                string PlainText = pTexto;
                // The two arrays are parallel: each character is replaced by the one at the same
                // index, so both strings must keep the same length and order (48 characters each).
                // Characters not listed pass through unchanged.
                char[] AccentuatedChars = "ÄÅÁÂÀÃäáâàãÉÊËÈéêëèÍÎÏÌíîïìÖÓÔÒÕöóôòõÜÚÛüúûùÇçÑñ".ToCharArray();
                char[] PlainChars = "AAAAAAaaaaaEEEEeeeeIIIIiiiiOOOOOoooooUUUuuuuCcNn".ToCharArray();
                for (int i = 0; i < AccentuatedChars.Length; i++) { PlainText = PlainText.Replace(AccentuatedChars[i], PlainChars[i]); }
                return PlainText;
            }
            else
                return string.Empty;

        }

        /// <summary>
        /// Percent-encodes six characters that have meaning in a URL. "%" is replaced first so that
        /// the percent signs introduced by the later replacements are not encoded again. For
        /// example, "a+b&amp;c" becomes "a%2Bb%26c". Spaces and other characters are left as they
        /// are.
        /// </summary>
        public static string UrlParametrosTratarCaracteresEspeciais(string pParametro)
        {
            if (pParametro.Length > 0)
            {
                string Parametro = pParametro;
                string[,] Caracteres = new string[6, 2];
                Caracteres[0, 0] = "%";
                Caracteres[0, 1] = "%25";
                Caracteres[1, 0] = "+";
                Caracteres[1, 1] = "%2B";
                Caracteres[2, 0] = "/";
                Caracteres[2, 1] = "%2F";
                Caracteres[3, 0] = "?";
                Caracteres[3, 1] = "%3F";
                Caracteres[4, 0] = "#";
                Caracteres[4, 1] = "%23";
                Caracteres[5, 0] = "&";
                Caracteres[5, 1] = "%26";
                for (int i = 0; i < 6; i++) { Parametro = Parametro.Replace(Caracteres[i, 0].ToString(), Caracteres[i, 1].ToString()); }
                return Parametro;
            }
            else
                return string.Empty;
        }

        /// <summary>
        /// Coloca aspas em apóstrofos para uso em consultas SQL.
        /// </summary>
        /// <param name="pTexto">Texto a ser tratado para uso em consultas SQL.</param>
        /// <returns>Texto tratado para ser utilizado em consultas SQL.</returns>
        public static string TextoParaSQL(string pTexto)
        {
            // Each apostrophe becomes ' + char(39) + ' and each double quote becomes ' + char(34)
            // + ', so the result only fits inside a single-quoted SQL literal built by
            // concatenation. For example, O'Neil gives O' + char(39) + 'Neil. The second Replace
            // cannot touch the first one's output, since that output contains no double quotes.
            return pTexto.Replace("'", "' + char(39) + '").Replace("\"", "' + char(34) + '");
        }

        /// <summary>
        /// Converte caracteres especiais para sequencias de escape válidas em XML;
        /// </summary>
        /// <param name="pTexto">Texto normal e com acentuação</param>
        /// <returns>Texto cru sem nenhum caracter especial</returns>
        public static string TextoParaXML(string pTexto)
        {
            if (pTexto.Length > 0)
            {
                string TextoXML = pTexto;
                // "&" must be escaped first. Otherwise the ampersands in the entities added
                // afterwards would be escaped again, turning "<" into "&amp;lt;".
                string[,] Caracteres = new string[5, 2];
                Caracteres[0, 0] = "&";
                Caracteres[0, 1] = "&amp;";
                Caracteres[1, 0] = "\"";
                Caracteres[1, 1] = "&quot;";
                Caracteres[2, 0] = "'";
                Caracteres[2, 1] = "&apos;";
                Caracteres[3, 0] = "<";
                Caracteres[3, 1] = "&lt;";
                Caracteres[4, 0] = ">";
                Caracteres[4, 1] = "&gt;";
                for (int i = 0; i < 5; i++) { TextoXML = TextoXML.Replace(Caracteres[i, 0].ToString(), Caracteres[i, 1].ToString()); }
                return TextoXML;
            }
            else
                return string.Empty;
        }

        /// <summary>
        /// Converte o escape de caracteres especiais para caracteres normais;
        /// </summary>
        /// <param name="pXML">Texto com sequencias de escape de XML</param>
        /// <returns>Texto com os caracteres especiais restaurados</returns>
        public static string XMLParaTexto(string pXML)
        {
            if (pXML.Length > 0)
            {
                string TextoXML = pXML;
                // "&amp;" is decoded last, so "&amp;lt;" comes back as "&lt;" instead of being
                // decoded twice into "<".
                string[,] Caracteres = new string[5, 2];
                Caracteres[0, 0] = "&quot;";
                Caracteres[0, 1] = "\"";
                Caracteres[1, 0] = "&apos;";
                Caracteres[1, 1] = "'";
                Caracteres[2, 0] = "&lt;";
                Caracteres[2, 1] = "<";
                Caracteres[3, 0] = "&gt;";
                Caracteres[3, 1] = ">";
                Caracteres[4, 0] = "&amp;";
                Caracteres[4, 1] = "&";
                for (int i = 0; i < 5; i++) { TextoXML = TextoXML.Replace(Caracteres[i, 0].ToString(), Caracteres[i, 1].ToString()); }
                return TextoXML;
            }
            else
                return string.Empty;
        }

        /// <summary>
        /// Follows the same required/empty rule as Validar: an empty address throws only when
        /// required and otherwise skips the format check.
        /// </summary>
        public static void ValidarEmail(string pCampoNomeAmigavel, string pEmail, bool pRequerido)
        {
            if (pRequerido)
            {
                if (pEmail.Length == 0)
                    throw AKException.ExceptionObter(eAKException.EX_PREENCHIMENTOOBRIGATORIODOCAMPO, pCampoNomeAmigavel, null);
            }

            if (pEmail.Length > 0)
            {
                if (!ValidarEmailTipo(pEmail))
                {
                    throw AKException.ExceptionObter(eAKException.EX_CAMPOINVALIDO, pCampoNomeAmigavel, new string[] { pEmail } );
                }
            }
        }

        /// <summary>
        /// Verifica se o e-mail contem algum erro de estrutura na sua composição.
        /// </summary>
        /// <param name="pEmail">O e-mail que será validado.</param>
        /// <returns>true caso o e-mail seja válido</returns>
        private static bool ValidarEmailTipo(string pEmail)
        {
            try
            {
                MailAddress email = new MailAddress(pEmail);
                return email.Address == pEmail;
            }
            catch
            {
                return false;
            }
        }

        public static void ValidarTelefone(string pCampoNomeAmigavel, string pTelefone, bool pRequerido)
        {
            if (pRequerido)
            {
                if (pTelefone.Length == 0)
                    throw AKException.ExceptionObter(eAKException.EX_PREENCHIMENTOOBRIGATORIODOCAMPO, pCampoNomeAmigavel, null);
            }

            if (pTelefone.Length > 0)
            {
                if (!ValidarTelefoneTipo(pTelefone))
                {
                    throw AKException.ExceptionObter(eAKException.EX_CAMPOINVALIDO, pCampoNomeAmigavel, new string[] { pTelefone });
                }
            }
        }

        /// <summary>
        /// Verifica se o Telefone contem algum erro de estrutura na sua composição.
        /// </summary>
        /// <param name="pTelefone">O Telefone que será validado.</param>
        /// <returns>true caso o Telefone seja válido</returns>
        private static bool ValidarTelefoneTipo(string pTelefone)
        {
            // The pattern is anchored only at the end, so any prefix is accepted as long as the
            // text ends with three or four digits, a hyphen and four digits. For example, "(11)
            // 3456-7890" and "99999-1234" both match.
            string strRegex = @"([9]{1})?([0-9]{3,4})-([0-9]{4})$";
            Regex re = new Regex(strRegex);
            return re.IsMatch(pTelefone);
        }

        public static bool ValidarStringNumerico(string pNumero)
        {
            // Builds a pattern requiring exactly as many digits as the string has characters, so
            // every character must be a digit. For example, "123" is tested against ^\d{3}$. In
            // .NET, \d also matches non-ASCII Unicode digits.
            if (pNumero.Length > 0)
                return Regex.IsMatch(pNumero, @"^\d{" + pNumero.Length.ToString() + "}$");
            else
                return false;
        }

        public static void ValidarExtensaoImagemWeb(string pCampoNomeAmigavel, string pArquivo)
        {
            if (pArquivo.Length == 0)
                throw AKException.ExceptionObter(eAKException.EX_PREENCHIMENTOOBRIGATORIODOCAMPO, pCampoNomeAmigavel, null);
            else
            {
                // Path.GetExtension includes the dot, and ToLower makes the comparison
                // case-insensitive. A name without an extension yields an empty string and is
                // rejected. Only .jpg, .png and .gif pass, so .jpeg is rejected.
                string Extensao = Path.GetExtension(pArquivo).ToLower();
                if ((Extensao != ".jpg") &&
                    (Extensao != ".png") &&
                    (Extensao != ".gif"))
                    throw AKException.ExceptionObter(eAKException.EX_EXTENSAODEARQUIVODEIMAGEMINVALIDA, pCampoNomeAmigavel, null);
            }
        }

        /// <summary>
        /// Método para obter um nome único de arquivo baseado na data:hora:minuto:segundo
        /// </summary>
        public static string ObterNomeUnico()
        {
            DateTime Agora = DateTime.Now;
            // Resolution is one second, so two calls within the same second return the same name.
            // Uses local time with the invariant culture so that the digits are not localised.
            string Unique = Agora.ToString("yyyyMMddHHmmss", System.Globalization.CultureInfo.InvariantCulture);

            return Unique;
        }

        /// <summary>
        /// Método para retornar o texto com a primeira letra maiúscula
        /// </summary>
        public static string StringPrimeiraLetraUppercase(string pTexto)
        {
            if (pTexto.Length > 0)
            {
                // Only the first character is upper-cased, using the current culture. The rest
                // keep their case.
                char[] letters = pTexto.ToCharArray();
                letters[0] = char.ToUpper(letters[0]);
                return new string(letters);
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Método para formatar uma String com a quantidade de Length preenchendo com caracter à esquerda e direita desejado.
        /// </summary>
        public static string FormatarComString(string pValor, int pLength, bool zeroAEsquerda, string pCaracter)
        {
            // Both branches add pLength minus the value's length copies of pCaracter: before the
            // value when padding left, after it when padding right (through a descending loop).
            // For example, "42", 5, left, "0" gives "00042". A value already at least pLength long
            // is returned unchanged, and a multi-character pCaracter makes the result longer than
            // pLength.
            string retorno = string.Empty;

            if (zeroAEsquerda)
            {
                for (int i = 0; i < pLength - pValor.Length; i++)
                    retorno += pCaracter;
                retorno += pValor;
            }
            else
            {
                retorno = pValor;
                for (int i = pLength - 1 - pValor.Length; i >= 0 ; i--)
                    retorno += pCaracter;
            }

            return retorno;
        }

    }
}
