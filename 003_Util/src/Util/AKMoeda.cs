#region Inclusões

using System;

#endregion Inclusões

namespace NORNERIO.Util
{
    /// <summary>
    /// Classe com validações, conversões e formatações de valores do tipo moeda.
    /// </summary>
    /// <remarks>
    /// <pre>
    /// ValidarIntervalo, Valida o intervalo de um número, Lança exceptions - eAKException.EX_VALORFORADEINTERVALO
    /// 
    /// ValidarTipo, Se a moeda passada é do tipo decimal retorna true senão retorna false.
    /// Converter, Retorne a string formatada para Decimal.
    ///    Nota1, Se a string estiver no formato da cultura informada, Exemplo 50.000,00 (pt-BR) ou 50,000.00 (en-US), o valor decimal é retornado; senão retorna pValorPadrao.
    ///    Nota2, O parâmetro pCultureInfoName é opcional.
    /// 
    /// MoedaFormatar, Formatar um valor decimal para o formato tipo moeda mostrar R$ 50.000,00 ou US$ 50,000.00.
    ///     Nota1, Se o parâmetro pNumeroDeCasasDecimais for 0, usa o número de casas decimais padrão da cultura; se for maior que 0, usa esse número de casas decimais.
    ///     Nota2, O parâmetro pCultureInfoName é opcional.
    ///     Nota3, O parâmetro pNumeroDeCasasDecimais é opcional.
    ///     
    /// MoedaParaSQL, Converte o valor para o formato neutro para ser usado em uma instrução SQL.
    ///     Nota1, O valor é convertido no formato americano sem separador de milhar, Exemplo: 50000.00
    /// </pre>
    /// </remarks>
    public class AKMoeda
    {
        /// <summary>
        /// Valida o intervalo de um número de acordo com o valor mínimo e máximo informado.
        /// </summary>
        public static void ValidarIntervalo(string pCampoNomeAmigavel, decimal pNumero, decimal pValorMinimo, decimal pValorMaximo)
        {
            // Bounds are inclusive. The values in the message are formatted in the default culture
            // with its default decimal places.
            if (pNumero < pValorMinimo || pNumero > pValorMaximo)
                throw AKException.ExceptionObter(eAKException.EX_VALORFORADEINTERVALO, pCampoNomeAmigavel, MoedaFormatar(pNumero), MoedaFormatar(pValorMinimo), MoedaFormatar(pValorMaximo));
        }

        /// <summary>
        /// Valida se o número em questão é do tipo moeda.
        /// </summary>
        public static bool ValidarTipo(string pNumero, string pCultureInfoName)
        {
            // Sentinel for a failed parse. An input that parses to exactly -99999.9999 is
            // therefore reported as not a currency.
            decimal hDecimalNulo = -99999.9999m;
            if (Converter(pNumero, hDecimalNulo, pCultureInfoName) == hDecimalNulo)
                return false;

            return true;
        }

        /// <summary>
        /// Valida se o número em questão é do tipo moeda.
        /// </summary>
        public static bool ValidarTipo(string pNumero)
        {
            string hCultureInfo = CultureInfoPadraoObter();
            return ValidarTipo(pNumero, hCultureInfo);
        }

        /// <summary>
        /// Faz a conversão do valor moeda.
        /// </summary>
        public static decimal Converter(string pValor, decimal pValorPadrao)
        {
            string hCultureInfo = CultureInfoPadraoObter();
            return Converter(pValor, pValorPadrao, hCultureInfo);
        }

        /// <summary>
        /// Faz a conversão do valor moeda.
        /// Exemplo: "50.000,00" ou "50,000.00" será convertido para decimal.
        /// </summary>
        public static decimal Converter(string pValor, decimal pValorPadrao, string pCultureInfoName)
        {
            // CreateSpecificCulture throws for a null or unknown culture name, so this can throw
            // instead of returning pValorPadrao.
            System.Globalization.CultureInfo hCultureInfo = System.Globalization.CultureInfo.CreateSpecificCulture(pCultureInfoName);
            // There is no AllowCurrencySymbol, exponent or parentheses. Text from MoedaFormatar,
            // which includes the symbol, is rejected, while "50.000,00" in pt-BR parses to
            // 50000.00.
            System.Globalization.NumberStyles hEstilo = System.Globalization.NumberStyles.AllowDecimalPoint | System.Globalization.NumberStyles.AllowThousands | System.Globalization.NumberStyles.AllowLeadingSign | System.Globalization.NumberStyles.AllowLeadingWhite | System.Globalization.NumberStyles.AllowTrailingWhite;

            decimal hDecimal;
            // Null, empty or out-of-range input returns pValorPadrao.
            if (!decimal.TryParse(pValor, hEstilo, hCultureInfo, out hDecimal))
                return pValorPadrao;

            return hDecimal;
        }

        /// <summary>
        /// Formata o moeda para string.
        /// Exemplo: 500 será R$ 500,00 se a variável pNumeroDeCasasDecimais for 2
        /// Exemplo: 500 será R$ 500,00 se a variável pNumeroDeCasasDecimais for 0 (casas decimais padrão da cultura)
        /// Exemplo: 50000 e pNumeroDeCasasDecimais= 2, será R$ 50.000,00. 
        /// Exemplo: 50000 e pNumeroDeCasasDecimais= 1, será R$ 50.000,0.
        /// </summary>
        public static string MoedaFormatar(decimal pDecimal, string pCultureInfoName, int pNumeroDeCasasDecimais)
        {
            string hMascaraMoeda = "C";
            // Zero or a negative count keeps plain "C", which uses the culture's default digits. A
            // count of 3 gives "C3", which rounds or pads to three decimals.
            if(pNumeroDeCasasDecimais > 0)
                hMascaraMoeda = string.Format("C{0}",pNumeroDeCasasDecimais);

            System.Globalization.CultureInfo hCultureInfo = System.Globalization.CultureInfo.CreateSpecificCulture(pCultureInfoName);
            return pDecimal.ToString(hMascaraMoeda, hCultureInfo);
        }

        /// <summary>
        /// Formata o moeda para string com as casas decimais padrão da cultura, exemplo: R$ 500,00.
        /// </summary>
        public static string MoedaFormatar(decimal pDecimal, string pCultureInfoName)
        {
            return MoedaFormatar(pDecimal, pCultureInfoName, 0);
        }

        /// <summary>
        /// Formata o moeda para string.
        /// Exemplo: 500 será R$ 500,00 se a variável pNumeroDeCasasDecimais for 2
        /// Exemplo: 500 será R$ 500,00 se a variável pNumeroDeCasasDecimais for 0 (casas decimais padrão da cultura)
        /// Exemplo: 50000 e pNumeroDeCasasDecimais= 2, será R$ 50.000,00. 
        /// Exemplo: 50000 e pNumeroDeCasasDecimais= 1, será R$ 50.000,0.
        /// </summary>
        public static string MoedaFormatar(decimal pDecimal, int pNumeroDeCasasDecimais)
        {
            string hCultureInfo = CultureInfoPadraoObter();
            return MoedaFormatar(pDecimal, hCultureInfo, pNumeroDeCasasDecimais);
        }

        /// <summary>
        /// Formata o moeda para string com as casas decimais padrão da cultura, exemplo: R$ 500,00.
        /// </summary>
        public static string MoedaFormatar(decimal pDecimal)
        {
            return MoedaFormatar(pDecimal, 0);
        }

        /// <summary>
        /// Retorna um valor moeda já formatado para ser usado de forma neutra em SQL.
        /// </summary>
        public static string MoedaParaSQL(decimal pDecimal)
        {
            // The en-US culture gives "." as the decimal separator, and "G" adds no thousands
            // separators, whatever the default culture. The decimal's scale is kept, so 50000.00m
            // yields "50000.00" and 1.5m yields "1.5".
            System.Globalization.CultureInfo hCultureInfo = System.Globalization.CultureInfo.CreateSpecificCulture("en-US");
            return pDecimal.ToString("G", hCultureInfo);
        }

        /// <summary>
        /// Returns the name of AKCultureInfo's culture, used by every overload that omits
        /// pCultureInfoName. A new AKCultureInfo is built on each call.
        /// </summary>
        private static string CultureInfoPadraoObter()
        {
            AKCultureInfo hCultureInfo = new AKCultureInfo();
            return hCultureInfo.cultureInfo.Name;
        }
    }
}
