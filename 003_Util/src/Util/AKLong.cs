#region Inclusões

using System;

#endregion Inclusões

namespace NORNERIO.Util
{
    /// <summary>
    /// Classe com validações e conversões de números do tipo Long.
    /// </summary>
    /// <remarks>
    /// <pre>
    /// ValidarIntervalo, Valida o intervalo de um número, eAKException.EX_VALORFORADEINTERVALO
    /// ValidarValorMinimo, eAKException.EX_VALORDOCAMPOMENORQUEMINIMOPERMITIDO
    /// ValidarValorMaximo, eAKException.EX_VALORDOCAMPOMAIORQUEMAXIMOPERMITIDO
    /// ValidarTipo, se a string passada é do tipo Long retorna true senão retorna false.
    /// </pre>
    /// </remarks>
    public class AKLong
    {
        /// <summary>
        /// Valida o intervalo de um número de acordo com o valor mínimo e máximo informado.
        /// </summary>
        public static void ValidarIntervalo(string pCampoNomeAmigavel, long pNumero, long pValorMinimo, long pValorMaximo)
        {
            // Both bounds are inclusive. If pValorMinimo exceeds pValorMaximo, every number
            // throws.
            if (pNumero < pValorMinimo || pNumero > pValorMaximo)
                throw AKException.ExceptionObter(eAKException.EX_VALORFORADEINTERVALO, pCampoNomeAmigavel, pNumero.ToString(), pValorMinimo.ToString(), pValorMaximo.ToString());
        }

        /// <summary>
        /// Valida o valor mínimo de um número.
        /// </summary>
        public static void ValidarValorMinimo(string pCampoNomeAmigavel, long pNumero, long pValorMinimo)
        {
            if (pNumero < pValorMinimo)
                throw AKException.ExceptionObter(eAKException.EX_VALORDOCAMPOMENORQUEMINIMOPERMITIDO, pCampoNomeAmigavel, pNumero.ToString(), pValorMinimo.ToString());
        }

        /// <summary>
        /// Valida o valor máximo de um número.
        /// </summary>
        public static void ValidarValorMaximo(string pCampoNomeAmigavel, long pNumero, long pValorMaximo)
        {
            if (pNumero > pValorMaximo)
                throw AKException.ExceptionObter(eAKException.EX_VALORDOCAMPOMAIORQUEMAXIMOPERMITIDO, pCampoNomeAmigavel, pNumero.ToString(), pValorMaximo.ToString());
        }

        /// <summary>
        /// Valida se o número em questão é do tipo long.
        /// </summary>
        public static bool ValidarTipo(string pNumero)
        {
            // The initial value is irrelevant because TryParse always overwrites it.
            long hLong = long.MaxValue;
            // Parses with the current culture and integer style. Surrounding white space and a
            // leading sign pass; thousands separators, decimals, null, empty and out-of-range
            // values fail.
            if (!long.TryParse(pNumero, out hLong))
                return false;

            return true;
        }

        /// <summary>
        /// Faz a conversão do valor long.
        /// </summary>
        public static long Converter(string pValor, long pValorPadrao)
        {
            long hLong;
            // Uses the same parsing rules as ValidarTipo. A valid input equal to pValorPadrao
            // cannot be told apart from a failure.
            if (!long.TryParse(pValor, out hLong))
                return pValorPadrao;

            return hLong;
        }

        public static bool EPositivo(long pValor)
        {
            // Zero is neither positive nor negative.
            bool hRetorno = (pValor > 0);
            return hRetorno;
        }

        public static bool ENegativo(long pValor)
        {
            bool hRetorno = (pValor < 0);
            return hRetorno;
        }

        public static bool EIgualZero(long pValor)
        {
            bool hRetorno = (pValor == 0);
            return hRetorno;
        }

        public static long?[] ArrayConverterParaArrayNullable(long[] pIntAr)
        {
            // The result has the same length and never contains null. A null array throws at
            // Length.
            long?[] hRetorno = new long?[pIntAr.Length];
            for (int hI = 0; hI < pIntAr.Length; hI++)
            {
                hRetorno[hI] = pIntAr[hI];
            }
            return hRetorno;
        }
    }
}
