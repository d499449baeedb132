using System;
using System.Globalization;

namespace NORNERIO.Util
{
    /// <summary>
    /// Methods without a culture name use the culture kept by AKCultureInfo, which is per session
    /// in web projects and per process in Windows projects.
    /// </summary>
    public class AKData
    {

        // DateTime -------------------------------------------------------------------------------

        /// <summary>
        /// Verifica se a data cai em um final de semana e avança este dia caso seja sábado ou domingo.
        /// </summary>
        /// <param name="pData"></param>
        public static DateTime DiaUtilObter(DateTime pData)
        {
            // Only weekends are moved; holidays are not considered. Saturday moves 2 days and
            // Sunday 1, both landing on Monday. Any other day is returned unchanged, with its
            // time.
            DateTime lDataDiaUtil = pData;
            switch (lDataDiaUtil.DayOfWeek)
            {
                case DayOfWeek.Sunday:
                    lDataDiaUtil = lDataDiaUtil.AddDays(1);
                    break;
                case DayOfWeek.Saturday:
                    lDataDiaUtil = lDataDiaUtil.AddDays(2);
                    break;
            }
            return lDataDiaUtil;
        }

        /// <summary>
        /// Verifica se o próximo dia útil cai em um final de semana e avança este dia caso seja sábado ou domingo.
        /// </summary>
        /// <param name="pData"></param>
        public static DateTime ProximoDiaUtilObter(DateTime pData)
        {
            // Always starts from the following day. Friday gives Saturday, which then moves to
            // Monday; Thursday gives Friday.
            DateTime lDataDiaUtil = pData.AddDays(1);
            return DiaUtilObter(lDataDiaUtil);
        }

        /// <summary>
        /// Retorna o dia da semana por extenso.
        /// </summary>
        /// <param name="pData">Data</param>
        public static string DiaDaSemanaPorExtensoObter(DateTime? pData)
        {
            // A null date is rejected with EX_VALORNULO rather than failing on the cast.
            if (!pData.HasValue) throw AKException.ExceptionObter(eAKException.EX_VALORNULO, "C_DATA");
            return DiaDaSemanaPorExtensoObter((DateTime)pData);
        }

        /// <summary>
        /// Retorna o dia da semana por extenso no idioma padrão.
        /// </summary>
        /// <param name="pData">Data</param>
        public static string DiaDaSemanaPorExtensoObter(DateTime pData)
        {
            string lCultureInfoName = CultureInfoPadraoObter();
            return DiaDaSemanaPorExtensoObter(pData, lCultureInfoName);
        }

        /// <summary>
        /// Retorna o dia da semana por extenso.
        /// </summary>
        /// <param name="pData">Data</param>
        /// <param name="pCultureInfoName">Nome do CultureInfo para obter o dia da semana por extenso</param>
        public static string DiaDaSemanaPorExtensoObter(DateTime? pData, string pCultureInfoName)
        {
            if (!pData.HasValue) throw AKException.ExceptionObter(eAKException.EX_VALORNULO, "C_DATA");
            return DiaDaSemanaPorExtensoObter((DateTime)pData, pCultureInfoName);
        }

        /// <summary>
        /// Retorna o dia da semana por extenso.
        /// </summary>
        /// <param name="pData">Data</param>
        /// <param name="pCultureInfoName">Nome do CultureInfo para obter o dia da semana por extenso</param>
        public static string DiaDaSemanaPorExtensoObter(DateTime pData, string pCultureInfoName)
        {
            // DayOfWeek numbers Sunday as 0, which matches the int overloads.
            return DiaDaSemanaPorExtensoObter((int)pData.DayOfWeek, pCultureInfoName);
        }

        /// <summary>
        /// Retorna o dia da semana por extenso no idioma padrão.
        /// </summary>
        /// <param name="pDiaDaSemana">Dia da semana de 0 a 6, com base o 0 como DomingoA</param>
        public static string DiaDaSemanaPorExtensoObter(int pDiaDaSemana)
        {
            string lCultureInfoName = CultureInfoPadraoObter();
            return DiaDaSemanaPorExtensoObter(pDiaDaSemana, lCultureInfoName);
        }

        /// <summary>
        /// Retorna o dia da semana por extenso.
        /// </summary>
        /// <param name="pDiaDaSemana">Dia da semana de 0 a 6, com base o 0 como DomingoA</param>
        /// <param name="pCultureInfoName">Nome do CultureInfo para obter o dia da semana por extenso</param>
        public static string DiaDaSemanaPorExtensoObter(int pDiaDaSemana, string pCultureInfoName)
        {
            // Values outside 0 to 6 make GetDayName throw. Unlike the month name, the day name
            // keeps the culture's own letter case.
            return new System.Globalization.CultureInfo(pCultureInfoName).DateTimeFormat.GetDayName((DayOfWeek)pDiaDaSemana);
        }

        /// <summary>
        /// Retorna o mês por extenso.
        /// </summary>
        /// <param name="pData">Data</param>
        public static string MesPorExtensoObter(DateTime? pData)
        {
            if (!pData.HasValue) throw AKException.ExceptionObter(eAKException.EX_VALORNULO, "C_DATA");
            return MesPorExtensoObter((DateTime)pData);
        }

        /// <summary>
        /// Retorna o mês por extenso.
        /// </summary>
        /// <param name="pData">Data</param>
        /// <param name="pCultureInfoName">Nome do CultureInfo para obter o mês por extenso</param>
        public static string MesPorExtensoObter(DateTime? pData, string pCultureInfoName)
        {
            if (!pData.HasValue) throw AKException.ExceptionObter(eAKException.EX_VALORNULO, "C_DATA");
            return MesPorExtensoObter((DateTime)pData, pCultureInfoName);
        }

        /// <summary>
        /// Retorna o mês por extenso.
        /// </summary>
        /// <param name="pData">Data</param>
        public static string MesPorExtensoObter(DateTime pData)
        {
            return MesPorExtensoObter(pData.Month);
        }

        /// <summary>
        /// Retorna o mês por extenso.
        /// </summary>
        /// <param name="pData">Data</param>
        /// <param name="pCultureInfoName">Nome do CultureInfo para obter o mês por extenso</param>
        public static string MesPorExtensoObter(DateTime pData, string pCultureInfoName)
        {
            return MesPorExtensoObter(pData.Month, pCultureInfoName);
        }

        /// <summary>
        /// Retorna o mês por extenso.
        /// </summary>
        /// <param name="pMes">Mês</param>
        public static string MesPorExtensoObter(int pMes)
        {
            string lCultureInfoName = CultureInfoPadraoObter();
            return MesPorExtensoObter(pMes, lCultureInfoName);
        }

        /// <summary>
        /// Retorna o mês por extenso.
        /// </summary>
        /// <param name="pMes">Mês</param>
        /// <param name="pCultureInfoName">Nome do CultureInfo para obter o mês por extenso</param>
        public static string MesPorExtensoObter(int pMes, string pCultureInfoName)
        {
            // pMes must be 1 to 12. Other values throw, either here or in the Substring below.
            string lMes = new System.Globalization.CultureInfo(pCultureInfoName).DateTimeFormat.GetMonthName(pMes);
            // ToUpper uses the thread's current culture, not pCultureInfoName. For example, pt-BR
            // "janeiro" becomes "Janeiro".
            lMes = lMes.Substring(0, 1).ToUpper() + lMes.Substring(1);//ajusta a primeira letra em caixa alta para não dar problema na apresentação.
            return lMes;
        }

        /// <summary>
        /// Retorna o primeiro dia do mês.
        /// </summary>
        /// <param name="pData">Data</param>
        /// <returns>Retorna o primeiro dia do mês.</returns>
        public static DateTime PrimeiroDiaDoMesObter(DateTime? pData)
        {
            if (!pData.HasValue) throw AKException.ExceptionObter(eAKException.EX_VALORNULO, "C_DATA");
            return PrimeiroDiaDoMesObter((DateTime)pData);
        }

        /// <summary>
        /// Retorna o primeiro dia do mês.
        /// </summary>
        /// <param name="pData">Data</param>
        /// <returns>Retorna o primeiro dia do mês.</returns>
        public static DateTime PrimeiroDiaDoMesObter(DateTime pData)
        {
            // The time of day is dropped, so the result is at 00:00.
            return new DateTime(pData.Year, pData.Month, 1);
        }

        /// <summary>
        /// Retorna o último dia do mês.
        /// </summary>
        /// <param name="pData">Data</param>
        /// <returns>Retorna o último dia do mês.</returns>
        public static DateTime? UltimoDiaDoMesObter(DateTime? pData)
        {
            if (!pData.HasValue) throw AKException.ExceptionObter(eAKException.EX_VALORNULO, "C_DATA");
            return UltimoDiaDoMesObter((DateTime)pData);
        }

        /// <summary>
        /// Retorna o último dia do mês.
        /// </summary>
        /// <param name="pData">Data</param>
        /// <returns>Retorna o último dia do mês.</returns>
        /// 
        public static DateTime UltimoDiaDoMesObter(DateTime pData)
        {
            // The steps are: move one month ahead, go to day 1, then step back a day. For example,
            // January 31 clamps to February 28 or 29, becomes March 1, then the last day of
            // February. The result is at 00:00, so a time later that day compares greater.
            // December of year 9999 throws on AddMonths.
            DateTime lDataUltimoDiaDoMes = pData.AddMonths(1);
            lDataUltimoDiaDoMes = new DateTime(lDataUltimoDiaDoMes.Year, lDataUltimoDiaDoMes.Month, 1);
            lDataUltimoDiaDoMes = lDataUltimoDiaDoMes.AddDays(-1);
            return lDataUltimoDiaDoMes;
        }

        /// <summary>
        /// Verifica se a data esta no intervalo informado, qual o erro é devido a um valor minimo ser maior que o valor maximo.
        /// </summary>
        /// <param name="pCampoNomeAmigavel">Nome do campo para ser utilizado na menssagem da exceção.</param>
        /// <param name="pData">Valor do campo a ser validado.</param>
        /// <param name="pDataMinimo">Data minimo.</param>
        /// <param name="pDataMaximo">Data máximo.</param>
        public static void ValidarIntervalo(string pCampoNomeAmigavel, DateTime? pData, DateTime? pDataMinimo, DateTime? pDataMaximo)
        {
            // Defaults are required, with the message shown without the time.
            ValidarIntervalo(pCampoNomeAmigavel, pData, pDataMinimo, pDataMaximo, true, false);
        }

        /// <summary>
        /// Verifica se a data esta no intervalo informado, qual o erro é devido a um valor minimo ser maior que o valor maximo.
        /// </summary>
        /// <param name="pCampoNomeAmigavel">Nome do campo para ser utilizado na menssagem da exceção.</param>
        /// <param name="pData">Valor do campo a ser validado.</param>
        /// <param name="pDataMinimo">Data minimo.</param>
        /// <param name="pDataMaximo">Data máximo.</param>
        /// <param name="pRequerido">Valor Padrão: True - Indica se o campo é ou não preenchimento obrigatório.</param>
        public static void ValidarIntervalo(string pCampoNomeAmigavel, DateTime? pData, DateTime? pDataMinimo, DateTime? pDataMaximo, bool pRequerido)
        {
            ValidarIntervalo(pCampoNomeAmigavel, pData, pDataMinimo, pDataMaximo, pRequerido, false);
        }

        /// <summary>
        /// Verifica se a data esta no intervalo informado, qual o erro é devido a um valor minimo ser maior que o valor maximo.
        /// </summary>
        /// <param name="pCampoNomeAmigavel">Nome do campo para ser utilizado na menssagem da exceção.</param>
        /// <param name="pData">Valor do campo a ser validado.</param>
        /// <param name="pDataMinimo">Data minimo.</param>
        /// <param name="pDataMaximo">Data máximo.</param>
        /// <param name="pRequerido">Valor Padrão: True - Indica se o campo é ou não preenchimento obrigatório.</param>
        /// <param name="pMensagemDeErroComHorario">Valor Padrão: False - Indica se a menssagem de erro da exceção apresentará com horário.</param>
        public static void ValidarIntervalo(string pCampoNomeAmigavel, DateTime? pData, DateTime? pDataMinimo, DateTime? pDataMaximo, bool pRequerido, bool pMensagemDeErroComHorario)
        {
            string lDataFormatada = string.Empty;
            string lDataMinimoFormatada = string.Empty;
            string lDataMaximoFormatada = string.Empty;

            // When required, a null date throws here. When not required, a null date skips every
            // check below.
            if (pRequerido) ValidarRequerido(pCampoNomeAmigavel, pData);//no caso como quem chama o pedido de false...e o valor é null, não é relaizado a validação.

            if (pData != null)
            {
                lDataFormatada = DTFormatar(pData, pMensagemDeErroComHorario);

                // A null minimum or maximum means that side has no limit.
                if (pDataMinimo != null)
                {
                    lDataMinimoFormatada = DTFormatar(pDataMinimo, pMensagemDeErroComHorario);
                    // Bounds are inclusive, so a date equal to a limit passes. The comparison
                    // includes the time of day.
                    if (pData < pDataMinimo)
                    {
                        // With only a minimum, the message names the minimum; with both limits, it
                        // shows the whole range.
                        if (pDataMaximo == null) throw AKException.ExceptionObter(eAKException.EX_VALORDOCAMPOMENORQUEMINIMOPERMITIDO, pCampoNomeAmigavel, lDataFormatada, lDataMinimoFormatada);
                        lDataMaximoFormatada = DTFormatar(pDataMaximo, pMensagemDeErroComHorario);
                        throw AKException.ExceptionObter(eAKException.EX_VALORFORADEINTERVALO, pCampoNomeAmigavel, lDataFormatada, lDataMinimoFormatada, lDataMaximoFormatada);
                    }
                }
                if (pDataMaximo != null)
                {
                    lDataMaximoFormatada = DTFormatar(pDataMaximo, pMensagemDeErroComHorario);
                    if (pData > pDataMaximo)
                    {
                        // Same pattern for the maximum: the range message is used when both limits
                        // exist.
                        if (pDataMinimo == null) throw AKException.ExceptionObter(eAKException.EX_VALORDOCAMPOMAIORQUEMAXIMOPERMITIDO, pCampoNomeAmigavel, lDataFormatada, lDataMaximoFormatada);
                        lDataMinimoFormatada = DTFormatar(pDataMinimo, pMensagemDeErroComHorario);
                        throw AKException.ExceptionObter(eAKException.EX_VALORFORADEINTERVALO, pCampoNomeAmigavel, lDataFormatada, lDataMinimoFormatada, lDataMaximoFormatada);
                    }
                }
            }
        }

        /// <summary>
        /// Verifica se a data é maior ou igual ao valor minimo informado.
        /// </summary>
        /// <param name="pCampoNomeAmigavel">Nome do campo para ser utilizado na menssagem da exceção.</param>
        /// <param name="pData">Valor do campo a ser validado.</param>
        /// <param name="pValorMinimo">Valor minimo.</param>
        public static void ValidarValorMinimo(string pCampoNomeAmigavel, DateTime? pData, DateTime? pValorMinimo)
        {
            ValidarValorMinimo(pCampoNomeAmigavel, pData, pValorMinimo, true, false);
        }

        /// <summary>
        /// Verifica se a data é maior ou igual ao valor minimo informado.
        /// </summary>
        /// <param name="pCampoNomeAmigavel">Nome do campo para ser utilizado na menssagem da exceção.</param>
        /// <param name="pData">Valor do campo a ser validado.</param>
        /// <param name="pValorMinimo">Valor minimo.</param>
        /// <param name="pRequerido">Valor Padrão: True - Indica se o campo é ou não preenchimento obrigatório.</param>
        public static void ValidarValorMinimo(string pCampoNomeAmigavel, DateTime? pData, DateTime? pValorMinimo, bool pRequerido)
        {
            ValidarValorMinimo(pCampoNomeAmigavel, pData, pValorMinimo, pRequerido, false);
        }

        /// <summary>
        /// Verifica se a data é maior ou igual ao valor minimo informado.
        /// </summary>
        /// <param name="pCampoNomeAmigavel">Nome do campo para ser utilizado na menssagem da exceção.</param>
        /// <param name="pData">Valor do campo a ser validado.</param>
        /// <param name="pValorMinimo">Valor minimo.</param>
        /// <param name="pRequerido">Valor Padrão: True - Indica se o campo é ou não preenchimento obrigatório.</param>
        /// <param name="pMensagemDeErroComHorario">Valor Padrão: False - Indica se a menssagem de erro da exceção apresentará com horário.</param>
        public static void ValidarValorMinimo(string pCampoNomeAmigavel, DateTime? pData, DateTime? pValorMinimo, bool pRequerido, bool pMensagemDeErroComHorario)
        {
            // A lifted comparison is false when either side is null, so a null date that is not
            // required, or a null minimum, passes.
            if (pRequerido) ValidarRequerido(pCampoNomeAmigavel, pData);//no caso como quem chama o pedido de false...e o valor é null, não é relaizado a validação.

            if (pData < pValorMinimo) throw AKException.ExceptionObter(eAKException.EX_VALORDOCAMPOMENORQUEMINIMOPERMITIDO, pCampoNomeAmigavel, DTFormatar(pData, pMensagemDeErroComHorario), DTFormatar(pValorMinimo, pMensagemDeErroComHorario));
        }

        /// <summary>
        /// Verifica se a data é menor ou igual ao valor máximo informado.
        /// </summary>
        /// <param name="pCampoNomeAmigavel">Nome do campo para ser utilizado na menssagem da exceção.</param>
        /// <param name="pData">Valor do campo a ser validado.</param>
        /// <param name="pValorMaximo">Valor máximo.</param>
        public static void ValidarValorMaximo(string pCampoNomeAmigavel, DateTime? pData, DateTime? pValorMaximo)
        {
            ValidarValorMaximo(pCampoNomeAmigavel, pData, pValorMaximo, true, false);
        }

        /// <summary>
        /// Verifica se a data é menor ou igual ao valor máximo informado.
        /// </summary>
        /// <param name="pCampoNomeAmigavel">Nome do campo para ser utilizado na menssagem da exceção.</param>
        /// <param name="pData">Valor do campo a ser validado.</param>
        /// <param name="pValorMaximo">Valor máximo.</param>
        /// <param name="pRequerido">Valor Padrão: True - Indica se o campo é ou não preenchimento obrigatório.</param>
        public static void ValidarValorMaximo(string pCampoNomeAmigavel, DateTime? pData, DateTime? pValorMaximo, bool pRequerido)
        {
            ValidarValorMaximo(pCampoNomeAmigavel, pData, pValorMaximo, pRequerido, false);
        }

        /// <summary>
        /// Verifica se a data é menor ou igual ao valor máximo informado.
        /// </summary>
        /// <param name="pCampoNomeAmigavel">Nome do campo para ser utilizado na menssagem da exceção.</param>
        /// <param name="pData">Valor do campo a ser validado.</param>
        /// <param name="pValorMaximo">Valor máximo.</param>
        /// <param name="pRequerido">Valor Padrão: True - Indica se o campo é ou não preenchimento obrigatório.</param>
        /// <param name="pMensagemDeErroComHorario">Valor Padrão: False - Indica se a menssagem de erro da exceção apresentará com horário.</param>
        public static void ValidarValorMaximo(string pCampoNomeAmigavel, DateTime? pData, DateTime? pValorMaximo, bool pRequerido, bool pMensagemDeErroComHorario)
        {
            if (pRequerido) ValidarRequerido(pCampoNomeAmigavel, pData);//no caso como quem chama o pedido de false...e o valor é null, não é relaizado a validação.

            // As with the minimum, a null on either side passes.
            if (pData > pValorMaximo) throw AKException.ExceptionObter(eAKException.EX_VALORDOCAMPOMAIORQUEMAXIMOPERMITIDO, pCampoNomeAmigavel, DTFormatar(pData, pMensagemDeErroComHorario), DTFormatar(pValorMaximo, pMensagemDeErroComHorario));
        }

        /// <summary>
        /// Verifica se a data não tem o valor null.
        /// </summary>
        /// <param name="pCampoNomeAmigavel">Nome do campo para ser utilizado na menssagem da exceção.</param>
        /// <param name="pData">Valor do campo a ser validado.</param>
        public static void ValidarRequerido(string pCampoNomeAmigavel, DateTime? pData)
        {
            ValidarRequerido(pCampoNomeAmigavel, pData, true);
        }

        /// <summary>
        /// Verifica se a data não tem o valor null.
        /// </summary>
        /// <param name="pCampoNomeAmigavel">Nome do campo para ser utilizado na menssagem da exceção.</param>
        /// <param name="pData">Valor do campo a ser validado.</param>
        /// <param name="pRequerido">Valor Padrão: True - Indica se o campo é ou não preenchimento obrigatório.</param>
        public static void ValidarRequerido(string pCampoNomeAmigavel, DateTime? pData, bool pRequerido)
        {
            // Nothing is thrown when pRequerido is false, whatever the value.
            if (pRequerido && pData == null) throw AKException.ExceptionObter(eAKException.EX_PREENCHIMENTOOBRIGATORIODOCAMPO, pCampoNomeAmigavel, null);
        }

        /// <summary>
        /// Transforma um DateTime em uma string no formato ISO 8601.
        /// </summary>
        /// <param name="pData"></param>
        /// <returns></returns>
        public static string DataParaSQL(DateTime pData)
        {
            // Uses fixed invariant digits in the form yyyy-MM-ddTHH:mm:ss, whatever the culture.
            // Milliseconds and zone information are dropped. For example, 5 hours, 3 minutes and 0
            // seconds gives the time part T05:03:00.
            return string.Format("{0:0000}-{1:00}-{2:00}T{3:00}:{4:00}:{5:00}", pData.Year, pData.Month, pData.Day, pData.Hour, pData.Minute, pData.Second);
        }

        /// <summary>
        /// Valida se uma determinada string pode ser convertido para uma data no padrão da aplicação.
        /// </summary>
        /// <param name="pData"></param>
        /// <returns></returns>
        public static bool ValidarTipo(string pData, string pCultureInfoName)
        {
            // Relies on Converter returning the null default on failure; a parsed value is never
            // null.
            if (Converter(pData, null, pCultureInfoName) == null) return false;
            else return true;
        }

        /// <summary>
        /// Valida se uma determinada string pode ser convertido para uma data no padrão da aplicação no idioma padrão.
        /// </summary>
        /// <param name="pData"></param>
        /// <returns></returns>
        public static bool ValidarTipo(string pData)
        {
            string lCultureInfoName = CultureInfoPadraoObter();
            return ValidarTipo(pData, lCultureInfoName);
        }

        /// <summary>
        /// Converte um string para DateTime?, qualo caso esta for inválida converte o valor padrão.
        /// </summary>
        /// <param name="pValor"></param>
        /// <param name="pValorPadrao"></param>
        /// <returns></returns>
        public static DateTime? Converter(string pValor, DateTime? pValorPadrao = null)
        {
            string lCultureInfoName = CultureInfoPadraoObter();
            return Converter(pValor, pValorPadrao, lCultureInfoName);
        }

        /// <summary>
        /// Converte um string para DateTime?, qualo caso esta for inválida converte o valor padrão, utilizando a regra do CultureInfo informado.
        /// </summary>
        /// <param name="pValor"></param>
        /// <param name="pValorPadrao"></param>
        /// <param name="pCultureInfoName">Nome do CultureInfo para formatar o valor</param>
        /// <returns></returns>
        public static DateTime? Converter(string pValor, DateTime? pValorPadrao, string pCultureInfoName)
        {
            // CreateSpecificCulture turns a neutral name such as "pt" into a specific culture, and
            // an unknown name throws.
            System.Globalization.CultureInfo lCultureInfo = System.Globalization.CultureInfo.CreateSpecificCulture(pCultureInfoName);
            System.Globalization.DateTimeStyles lDateTimeStyles = System.Globalization.DateTimeStyles.None;
            DateTime lData;
            // Null, empty or unparsable text returns pValorPadrao. The day and month order follows
            // the culture, so the same text can parse differently per culture.
            if (!DateTime.TryParse(pValor, lCultureInfo, lDateTimeStyles, out lData)) return pValorPadrao;
            return lData;
        }

        /// <summary>
        /// Retorna o DateTime já formatado conforme o padrão da aplicação, podendo ser com o tempo ou não.
        /// </summary>
        /// <param name="pData">Data a ser formatada</param>
        /// <param name="pMensagemDeErroComHorario">Retorna a data com o horário ou não.</param>
        private static string DTFormatar(DateTime? pData, bool pMensagemDeErroComHorario)
        {
            // The cast throws on null. Callers reach this only after checking that the value is
            // present.
            if (pMensagemDeErroComHorario) return DataHoraFormatar((DateTime)pData);
            else return DataFormatar((DateTime)pData);
        }

        /// <summary>
        /// Retorna o DateTime já formatado conforme o padrão da aplicação, podendo ser com o tempo ou não.
        /// </summary>
        /// <param name="pData">Data a ser formatada</param>
        /// <param name="pMensagemDeErroComHorario">Retorna a data com o horário ou não.</param>
        private static string DTFormatar(DateTime pData, bool pMensagemDeErroComHorario)
        {
            if (pMensagemDeErroComHorario) return DataHoraFormatar(pData);
            else return DataFormatar(pData);
        }

        /// <summary>
        /// Retorna o DateTime informado formatado no padrão customizado (dd/mm/aaaa) e no idioma padrão.
        /// </summary>
        /// <param name="pData">Data a ser formatada</param>
        public static string DataFormatar(DateTime pData)
        {
            string lCultureInfoName = CultureInfoPadraoObter();
            return DataFormatar(pData, lCultureInfoName);
        }

        /// <summary>
        /// Retorna o DateTime informado formatado no padrão customizado (dd/mm/aaaa).
        /// </summary>
        /// <param name="pData">Data a ser formatada</param>
        public static string DataFormatar(DateTime? pData)
        {
            // A null value throws InvalidOperationException on the cast.
            return DataFormatar((DateTime)pData);
        }

        /// <summary>
        /// Retorna o DateTime informado formatado no padrão customizado (dd/mm/aaaa).
        /// </summary>
        /// <param name="pData">Data a ser formatada</param>
        /// <param name="pCultureInfoName">Nome do CultureInfo para formatar a data</param>
        public static string DataFormatar(DateTime pData, string pCultureInfoName)
        {
            // The "d" short date pattern follows the culture: pt-BR gives day/month/year and en-US
            // gives month/day/year.
            string lFormat = "d";
            System.Globalization.CultureInfo lCultureInfo = System.Globalization.CultureInfo.CreateSpecificCulture(pCultureInfoName);
            return pData.ToString(lFormat, lCultureInfo);
        }

        /// <summary>
        /// Retorna o DateTime informado formatado no padrão customizado (dd/mm/aaaa HH:MM:SS) no idioma padrão.
        /// </summary>
        /// <param name="pData">Data a ser formatada</param>
        public static string DataHoraFormatar(DateTime pData)
        {
            string lCultureInfoName = CultureInfoPadraoObter();
            return DataHoraFormatar(pData, lCultureInfoName);
        }

        /// <summary>
        /// Retorna o DateTime informado formatado no padrão customizado (dd/mm/aaaa HH:MM:SS).
        /// </summary>
        /// <param name="pData">Data a ser formatada</param>
        public static string DataHoraFormatar(DateTime? pData)
        {
            return DataHoraFormatar((DateTime)pData);
        }

        /// <summary>
        /// Retorna o DateTime informado formatado no padrão customizado (dd/mm/aaaa HH:MM:SS) conforme o idioma.
        /// </summary>
        /// <param name="pData">Data a ser formatada</param>
        /// <param name="pCultureInfoName">Nome do CultureInfo para formatar a data</param>
        public static string DataHoraFormatar(DateTime pData, string pCultureInfoName)
        {
            // The "G" pattern is the culture's short date plus long time, so seconds are included.
            string lFormat = "G";
            System.Globalization.CultureInfo lCultureInfo = System.Globalization.CultureInfo.CreateSpecificCulture(pCultureInfoName);
            return pData.ToString(lFormat, lCultureInfo);
        }

        /// <summary>
        /// Verifica se a data pode ser convertida, retornado o DateTime e o resultado da validação, no idioma padrão.
        /// </summary>
        /// <param name="pData">Data para converter</param>
        /// <param name="pDataRetorno">Data retorno convertida</param>
        /// <returns>Resultado da validação da data</returns>
        public static bool Validar(string pData, out DateTime pDataRetorno)
        {
            string lCultureInfoName = CultureInfoPadraoObter();
            return Validar(pData, out pDataRetorno, lCultureInfoName);
        }

        /// <summary>
        /// Verifica se a data pode ser convertida, retornado o DateTime e o resultado da validação, conforme o idioma informado.
        /// </summary>
        /// <param name="pData">Data para converter</param>
        /// <param name="pDataRetorno">Data retorno convertida</param>
        /// <param name="pCultureInfoName">Nome do CultureInfo para validar a data</param>
        /// <returns>Resultado da validação da data</returns>
        public static bool Validar(string pData, out DateTime pDataRetorno, string pCultureInfoName)
        {
            System.Globalization.CultureInfo lCultureInfo = System.Globalization.CultureInfo.CreateSpecificCulture(pCultureInfoName);
            System.Globalization.DateTimeStyles lDateTimeStyles = System.Globalization.DateTimeStyles.None;

            return DateTime.TryParse(pData, lCultureInfo, lDateTimeStyles, out pDataRetorno);
        }

        /// <summary>
        /// Pega o Nome do CultureInfo padrão
        /// </summary>
        /// <returns>Nome do CultureInfo padrão</returns>
        private static string CultureInfoPadraoObter()
        {
            // Creates a new AKCultureInfo on every call, so the session or process culture is read
            // at call time.
            AKCultureInfo lCultureInfo = new AKCultureInfo();
            return lCultureInfo.cultureInfo.Name;
        }

        /// <summary>
        /// Obtt o valor mínimo aceito por um campo do tipo DateTime em um banco SQLSERVER.
        /// </summary>
        public static DateTime SQLServerDateTimeValorMinimo
        {
            // Lower limit of the SQL Server datetime type.
            get { return new DateTime(1753, 1, 1); }
        }

        /// <summary>
        /// Obtt o valor máximo aceito por um campo do tipo DateTime em um banco SQLSERVER.
        /// </summary>
        public static DateTime SQLServerDateTimeValorMaximo
        {
            // Upper limit of the SQL Server datetime type, to the whole second; the fraction that
            // type allows past 23:59:59 is left out.
            get { return new DateTime(9999, 12, 31, 23, 59, 59); }
        }
    }
}
