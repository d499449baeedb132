/*
 * Checks Brazilian CPF numbers and returns them as bare or masked digits. Numero and
 * NumeroFormatado both pass through Validar, which strips spaces, dots and dashes and recomputes
 * the two check digits. An invalid CPF makes Numero throw EX_CAMPOINVALIDO, so NumeroFormatado
 * throws as well.
 */
using System;

namespace NORNERIO.Util
{
    /// <summary>
    /// Valida CPF - Validar
    /// </summary>
    public class AKCPF
    {
        /// <summary>
        /// Recebe um CPF somente com números.
        /// </summary>
        public static string Numero(string pCPF)
        {
            if (Validar(pCPF))
                return LimparString(pCPF);
            else
                throw AKException.ExceptionObter(eAKException.EX_CAMPOINVALIDO, "CPF", pCPF);
        }

        /// <summary>
        /// Recebe um CPF formatado com pontos e traço ###.###.###-##
        /// </summary>
        public static string NumeroFormatado(string pCPF)
        {
            string hCPFLimpo = Numero(pCPF);
            // Going through Int64 drops any leading zero, and the 000 mask puts it back:
            // "01234567890" becomes 1234567890 and then "012.345.678-90".
            return string.Format("{0:000\\.000\\.000\\-00}", Convert.ToInt64(hCPFLimpo));
        }

        /// <summary>
        /// Valida Cpf
        /// Parâmetro -> CPF somente números ou formatado, Exemplo: "12345678909" ou
        /// "123.456.789-09"
        /// </summary>
        public static bool Validar(string pCPF)
        {
            int hSoma = 0;
            int hResto = 0;
            int hPeso = 10;
            int hPesoFinal = 11;

            pCPF = LimparString(pCPF);

            if (pCPF.Length != 11)
                return false;

            try
            {
                // The parse only rejects text that is not a number; its value is discarded.
                Convert.ToInt64(pCPF);
            }
            catch
            {
                return false;
            }

            // Weights 10 down to 2 over the first nine digits. For "12345678909" the sum is 210,
            // and 2100 % 11 is 10, which becomes 0 and matches the tenth digit.
            for (int hI = 0; hI < 9; hI++)
            {
                int hCal = Convert.ToInt32(pCPF.Substring(hI, 1));
                hSoma += (hCal * hPeso);
                hPeso = hPeso - 1;
            }

            // The second check digit weights 11 down to 2 over the first ten digits, including the
            // first check digit. For the same CPF the sum is 255, and 2550 % 11 is 9, which
            // matches the last digit.
            for (int hI = 0; hI < 10; hI++)
            {
                int hCal = Convert.ToInt32(pCPF.Substring(hI, 1));
                hResto += (hCal * hPesoFinal);
                hPesoFinal = hPesoFinal - 1;
            }

            hSoma = (hSoma * 10) % 11;
            hResto = (hResto * 10) % 11;

            hSoma = hSoma == 10 ? 0 : hSoma;
            hResto = hResto == 10 ? 0 : hResto;

            if (pCPF.Substring(9, 1) == hSoma.ToString())
            {
                if (pCPF.Substring(10, 1) == hResto.ToString())
                    return true;
                else
                    return false;
            }
            else
                return false;
        }

        /// <summary>
        /// Remove caractéres "." , "-", " " 
        /// </summary>
        private static string LimparString(string pString)
        {
            pString = pString.Trim();
            pString = pString.Replace(" ", "");
            pString = pString.Replace(".", "");
            pString = pString.Replace("-", "");
            return pString;
        }
    }
}
