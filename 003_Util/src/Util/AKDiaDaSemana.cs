using System;
using System.Collections.Generic;

namespace NORNERIO.Util
{
    /// <summary>
    /// Classe com as informações de um dia da semana, nome completo (Domingo), abreviação (Dom.).
    /// </summary>
    /// <remarks>
    /// <pre>
    /// AKDiaDaSemana(int pIdDiaDaSemana), o pIdDiaDaSemana começa em zero, 0-domingo, 1-segunda.
    /// Lança exceptions - eAKException.EX_CAMPOINVALIDO
    ///
    /// IdDiaDaSemana, começa em um, 1-domingo, 2-segunda..
    /// Nome, Exemplo: Sexta-feira
    /// Abreviacao, Exemplo: Sex.
    /// </pre>
    /// </remarks>
    public class AKDiaDaSemana
    {
        private int _IdDiaDaSemana;
        private string _Nome;
        private string _Abreviacao;

        public int IdDiaDaSemana
        {
            get { return _IdDiaDaSemana; }
        }

        public string Nome
        {
            get { return _Nome; }
        }

        public string Abreviacao
        {
            get { return _Abreviacao; }
        }

        /// <summary>
        /// Leaves IdDiaDaSemana at 0 and Nome and Abreviacao null.
        /// </summary>
        public AKDiaDaSemana()
        {
        }

        /// <summary>
        /// Valor do dia da semana na cultura padrão, começa em zero. 0-domingo, 1-segunda ..., 6-sábado
        /// Lança exceptions - eAKException.EX_CAMPOINVALIDO
        /// </summary>
        public AKDiaDaSemana(int pIdDiaDaSemana)
        {
            string hCultureInfo = CultureInfoPadraoObter();
            Preencher(pIdDiaDaSemana, hCultureInfo);
        }

        /// <summary>
        /// Valor do dia da semana e a cultura desejada. pt-br, en-us ...
        /// Lança exceptions - eAKException.EX_CAMPOINVALIDO
        /// </summary>
        public AKDiaDaSemana(int pIdDiaDaSemana, string pCultureInfo)
        {
            Preencher(pIdDiaDaSemana, pCultureInfo);
        }

        private void Preencher(int pIdDiaDaSemana, string pCultureInfo)
        {
            // Accepts only 0 to 6, the DayOfWeek range. For example, 5 is Friday and is stored as
            // IdDiaDaSemana 6.
            if (pIdDiaDaSemana < (int)DayOfWeek.Sunday || pIdDiaDaSemana > (int)DayOfWeek.Saturday)
                throw AKException.ExceptionObter(eAKException.EX_CAMPOINVALIDO, "Dia da semana", pIdDiaDaSemana.ToString());

            _IdDiaDaSemana = pIdDiaDaSemana + 1; // O retorno começa em 0, por isso somamos 1
            // An unknown culture name makes the CultureInfo constructor throw, and that exception
            // is not translated to EX_CAMPOINVALIDO.
            string hNome = new System.Globalization.CultureInfo(pCultureInfo).DateTimeFormat.GetDayName((DayOfWeek)(pIdDiaDaSemana)); // O .Net começa em 0 que é o domingo.
            // Upper-cases only the first character, so "sexta-feira" becomes "Sexta-feira"; the
            // rest keeps the culture's casing.
            _Nome = char.ToUpper(hNome[0]) + hNome.Substring(1);
            string hAbreviacao = new System.Globalization.CultureInfo(pCultureInfo).DateTimeFormat.GetAbbreviatedDayName((DayOfWeek)(pIdDiaDaSemana)); // O .Net começa em 0 que é o domingo.
            _Abreviacao = char.ToUpper(hAbreviacao[0]) + hAbreviacao.Substring(1);
        }

        private static string CultureInfoPadraoObter()
        {
            // The default culture is the name of the one held by AKCultureInfo, and a new instance
            // is built on every construction.
            AKCultureInfo hCultureInfo = new AKCultureInfo();
            return hCultureInfo.cultureInfo.Name;
        }
    }

    /// <summary>
    /// Lista de dias da semana
    /// </summary>
    public class AKDiaDaSemanaCol : List<AKDiaDaSemana>
    {
        public AKDiaDaSemanaCol()
        {
            string hCultureInfo = CultureInfoPadraoObter();
            Preencher(hCultureInfo);
        }

        public AKDiaDaSemanaCol(string pCultureInfo)
        {
            Preencher(pCultureInfo);
        }

        /// <summary>
        /// Days are added Sunday through Saturday, so the item at index i has IdDiaDaSemana i + 1.
        /// </summary>
        private void Preencher(string pCultureInfo)
        {
            Add(new AKDiaDaSemana((int)DayOfWeek.Sunday, pCultureInfo));
            Add(new AKDiaDaSemana((int)DayOfWeek.Monday, pCultureInfo));
            Add(new AKDiaDaSemana((int)DayOfWeek.Tuesday, pCultureInfo));
            Add(new AKDiaDaSemana((int)DayOfWeek.Wednesday, pCultureInfo));
            Add(new AKDiaDaSemana((int)DayOfWeek.Thursday, pCultureInfo));
            Add(new AKDiaDaSemana((int)DayOfWeek.Friday, pCultureInfo));
            Add(new AKDiaDaSemana((int)DayOfWeek.Saturday, pCultureInfo));
        }

        private static string CultureInfoPadraoObter()
        {
            AKCultureInfo hCultureInfo = new AKCultureInfo();
            return hCultureInfo.cultureInfo.Name;
        }
    }
}
