using System;
using System.Globalization;

namespace NORNERIO.Util
{
    public class AKDecimal
    {
        /// <summary>
        /// Verifica se o valor esta no intervalo informado
        /// </summary>
        /// <param name="pCampoNomeAmigavel">Nome do campo para ser utilizado na menssagem da exceção.</param>
        /// <param name="pNumero">Valor do campo a ser validado.</param>
        /// <param name="pValorMinimo">Valor minimo.</param>
        /// <param name="pValorMaximo">Valor máximo.</param>
        public static void ValidarIntervalo(string pCampoNomeAmigavel, decimal pNumero, decimal pValorMinimo, decimal pValorMaximo)
        {
            // Bounds are inclusive. The message shows the value and both limits, formatted in the
            // default culture.
            if (pNumero < pValorMinimo || pNumero > pValorMaximo) throw AKException.ExceptionObter(eAKException.EX_VALORFORADEINTERVALO, pCampoNomeAmigavel, DecimalFormatar(pNumero), DecimalFormatar(pValorMinimo), DecimalFormatar(pValorMaximo));
        }

        /// <summary>
        /// Verifica se o valor a ser validado é maior que valor minimo informado.
        /// </summary>
        /// <param name="pCampoNomeAmigavel">Nome do campo para ser utilizado na menssagem da exceção.</param>
        /// <param name="pNumero">Valor do campo a ser validado.</param>
        /// <param name="pValorMinimo">Valor minimo.</param>
        public static void ValidarValorMinimo(string pCampoNomeAmigavel, decimal pNumero, decimal pValorMinimo)
        {
            if (pNumero < pValorMinimo) throw AKException.ExceptionObter(eAKException.EX_VALORDOCAMPOMENORQUEMINIMOPERMITIDO, pCampoNomeAmigavel, DecimalFormatar(pNumero), DecimalFormatar(pValorMinimo));
        }

        /// <summary>
        /// Verifica se o valor a ser validado é menor que valor máximo informado.
        /// </summary>
        /// <param name="pCampoNomeAmigavel">Nome do campo para ser utilizado na menssagem da exceção.</param>
        /// <param name="pNumero">Valor do campo a ser validado.</param>
        /// <param name="pValorMaximo">Valor máximo.</param>
        public static void ValidarValorMaximo(string pCampoNomeAmigavel, decimal pNumero, decimal pValorMaximo)
        {
            if (pNumero > pValorMaximo) throw AKException.ExceptionObter(eAKException.EX_VALORDOCAMPOMAIORQUEMAXIMOPERMITIDO, pCampoNomeAmigavel, DecimalFormatar(pNumero), DecimalFormatar(pValorMaximo));
        }

        /// <summary>
        /// Valida se uma determinada string pode ser convertido para uma valor decimal.
        /// </summary>
        /// <param name="pNumero"></param>
        /// <returns></returns>
        public static bool ValidarTipo(string pNumero, string pCultureInfoName)
        {
            // Sentinel value of -99999.9999, which is 999999999 scaled by 4 decimal places and
            // made negative. A failed conversion returns it, so text that parses to exactly this
            // value is also reported as invalid.
            decimal lValorPadrao = new decimal(999999999, 0, 0, true, 4);
            if (Converter(pNumero, lValorPadrao, pCultureInfoName) == lValorPadrao) return false;
            else return true;
        }

        /// <summary>
        /// Valida se uma determinada decimal pode ser convertido para uma moeda no padrão da aplicação.
        /// </summary>
        /// <param name="pNumero"></param>
        /// <returns></returns>
        public static bool ValidarTipo(string pNumero)
        {
            string lCultureInfoName = CultureInfoPadraoObter();
            return ValidarTipo(pNumero, lCultureInfoName);
        }

        /// <summary>
        /// Converte um string para decimal, qualo caso esta for inválida converte o valor padrão.
        /// </summary>
        /// <param name="pValor"></param>
        /// <param name="pValorPadrao"></param>
        /// <returns></returns>
        public static decimal Converter(string pValor, decimal pValorPadrao)
        {
            string lCultureInfoName = CultureInfoPadraoObter();
            return Converter(pValor, pValorPadrao, lCultureInfoName);
        }

        /// <summary>
        /// Converte um string para decimal, qualo caso esta for inválida converte o valor padrão, utilizando a regra do CultureInfo informado.
        /// </summary>
        /// <param name="pValor"></param>
        /// <param name="pValorPadrao"></param>
        /// <param name="pCultureInfoName">Nome do CultureInfo para formatar o valor</param>
        /// <returns></returns>
        public static decimal Converter(string pValor, decimal pValorPadrao, string pCultureInfoName)
        {
            System.Globalization.CultureInfo lCultureInfo = System.Globalization.CultureInfo.CreateSpecificCulture(pCultureInfoName);
            // Allows a leading sign, group separators, a decimal separator and surrounding spaces.
            // Does not allow a currency symbol, an exponent, parentheses or a trailing sign. For
            // example, in pt-BR " -1.234,56 " parses to -1234.56.
            System.Globalization.NumberStyles lNumberStyles = System.Globalization.NumberStyles.AllowDecimalPoint | System.Globalization.NumberStyles.AllowThousands | System.Globalization.NumberStyles.AllowLeadingSign | System.Globalization.NumberStyles.AllowLeadingWhite | System.Globalization.NumberStyles.AllowTrailingWhite;
            decimal lValor;
            // Null, empty or rejected text returns pValorPadrao.
            if (!decimal.TryParse(pValor, lNumberStyles, lCultureInfo, out lValor)) return pValorPadrao;
            return lValor;
        }

        /// <summary>
        /// Retorna se um decimal é positivo.
        /// </summary>
        /// <param name="pValor"></param>
        /// <returns></returns>
        public static bool EPositivo(decimal pValor)
        {
            // The literal is zero with two decimal places. Decimal comparison ignores scale, so
            // this is a plain compare with 0, and zero is neither positive nor negative.
            bool lRetorno = pValor > new decimal(0, 0, 0, false, 2);
            return lRetorno;
        }

        /// <summary>
        /// Retorna se um decimal é negativo.
        /// </summary>
        /// <param name="pValor"></param>
        /// <returns></returns>
        public static bool ENegativo(decimal pValor)
        {
            bool lRetorno = pValor < new decimal(0, 0, 0, false, 2);
            return lRetorno;
        }

        /// <summary>
        /// Retorna se um decimal é zero.
        /// </summary>
        /// <param name="pValor"></param>
        /// <returns></returns>
        public static bool EIgualZero(decimal pValor)
        {
            // Equality ignores scale, so 0, 0.00 and 0.000 all count as zero.
            bool lRetorno = pValor == new decimal(0, 0, 0, false, 2);
            return lRetorno;
        }

        /// <summary>
        /// Retorna o decimal já formatado conforme o CultureInfo padrão, com a quantidade de casas decimais.
        /// </summary>
        /// <param name="pDecimal">Número a ser formatado</param>
        /// <param name="pCultureInfoName">Nome do CultureInfo a ser utilizado na formatação</param>
        /// <param name="pNumeroDeCasasDecimais">Número de casas decimais</param>
        public static string DecimalFormatar(decimal pDecimal, string pCultureInfoName, int pNumeroDeCasasDecimais)
        {
            string lFormat = "N";
            // Zero or a negative count keeps plain "N", which uses the culture's default number of
            // decimals (2 in pt-BR and en-US), so no decimals cannot be requested. For example,
            // 1234.5 in pt-BR gives "1.234,50" with 0 and "1.234,500" with 3.
            if (pNumeroDeCasasDecimais > 0) lFormat = string.Format("N{0}", pNumeroDeCasasDecimais); ;
            System.Globalization.CultureInfo lCultureInfo = System.Globalization.CultureInfo.CreateSpecificCulture(pCultureInfoName);
            return pDecimal.ToString(lFormat, lCultureInfo);
        }

        /// <summary>
        /// Retorna o decimal formatado conforme o CultureInfo informado.
        /// </summary>
        /// <param name="pDecimal">Número a ser formatado</param>
        /// <param name="pCultureInfoName">Nome do CultureInfo a ser utilizado na formatação</param>
        public static string DecimalFormatar(decimal pDecimal, string pCultureInfoName)
        {
            return DecimalFormatar(pDecimal, pCultureInfoName, 0);
        }

        /// <summary>
        /// Retorna o decimal já formatado conforme o CultureInfo padrão, com a quantidade de casas decimais.
        /// </summary>
        /// <param name="pDecimal">Número a ser formatado</param>
        /// <param name="pNumeroDeCasasDecimais">Número de casas decimais</param>
        public static string DecimalFormatar(decimal pDecimal, int pNumeroDeCasasDecimais)
        {
            string lCultureInfoName = CultureInfoPadraoObter();
            return DecimalFormatar(pDecimal, lCultureInfoName, pNumeroDeCasasDecimais);
        }

        /// <summary>
        /// Retorna o decimal formatado conforme o CultureInfo padrão.
        /// </summary>
        /// <param name="pDecimal">Número a ser formatado</param>
        public static string DecimalFormatar(decimal pDecimal)
        {
            return DecimalFormatar(pDecimal, 0);
        }

        /// <summary>
        /// Formata o decimal para o padrão do SQL 'en-US'.
        /// </summary>
        /// <param name="pDecimal"></param>
        public static string DecimalParaSQL(decimal pDecimal)
        {
            // en-US "G" writes a dot as the decimal separator, adds no group separators and keeps
            // the value's scale: 1234.50 gives "1234.50".
            System.Globalization.CultureInfo lCultureInfo = System.Globalization.CultureInfo.CreateSpecificCulture("en-US");
            return pDecimal.ToString("G", lCultureInfo);
        }

        /// <summary>
        /// Pega o Nome do CultureInfo padrão.
        /// </summary>
        /// <returns>Nome do CultureInfo padrão</returns>
        private static string CultureInfoPadraoObter()
        {
            // Read on every call, so it follows the current session or process culture.
            AKCultureInfo lCultureInfo = new AKCultureInfo();
            return lCultureInfo.cultureInfo.Name;
        }
    }
}
