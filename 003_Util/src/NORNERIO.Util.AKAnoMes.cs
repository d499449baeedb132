using System;
using System.Collections.Generic;

namespace NORNERIO.Util
{
    public class AKAnoMes
    {
        private string texto;
        public string Texto
        {
            get { return texto; }
            set { texto = value; }
        }

        public AKAnoMes()
        { }

        public AKAnoMes(string texto)
        {
            this.texto = texto;
        }
    }

    /// <summary>
    /// The list items are never read by these methods; each call builds and returns a new list of
    /// dates.
    /// </summary>
    public class AKAnoMesCol : List<AKAnoMes>
    {

        //BEGIN: Métodos para obter os valores para serem populados na ComboBox de Ano e Mês

        /// <summary>
        /// Obtém uma lista de meses com os N meses anteriores a partir da data informada.
        /// </summary>
        /// <param name="pDateTime">Data a partir de onde sera feito o calculo de volta.</param>
        /// <param name="pMeses">Quantidade de meses anteriores serão retornados.</param>
        public IList<DateTime> UltimosNMesesColObter(DateTime pDateTime, int pMeses)
        {
            // Entries run newest first, at month offsets 0, -1, -2 and so on. For pMeses = 3 the
            // result holds the given date and the same day one and two months earlier. A count of
            // zero or less returns an empty list.
            IList<DateTime> lMesesCol = new List<DateTime>();
            DateTime pDataCalculada;
            int n = pMeses;
            for (; n > 0; n--)
            {
                // AddMonths keeps the day when the target month has it and otherwise clamps to
                // that month's last day, so day 31 becomes 30, 29 or 28. The time of day is kept.
                pDataCalculada = pDateTime.AddMonths(-(pMeses - n));
                lMesesCol.Add(pDataCalculada);
            }
            return lMesesCol;
        }

        /// <summary>
        /// Obtém uma lista de meses com os N meses anteriores é levado em consideração a data corrente.
        /// </summary>
        /// <param name="pMeses">Quantidade de meses anteriores serão retornados.</param>
        public IList<DateTime> UltimosNMesesColObter(int pMeses)
        {
            // Local date with the time cut to midnight, so every entry is at 00:00.
            DateTime lPDateTime = DateTime.Now.Date;
            IList<DateTime> lMesesCol = UltimosNMesesColObter(lPDateTime, pMeses);
            return lMesesCol;
        }

        /// <summary>
        /// Obtém uma lista com os doze meses anteriores a partir da data informada.
        /// </summary>
        /// <param name="pDateTime">Data a partir de onde sera feito o calculo de volta.</param>
        public IList<DateTime> Ultimos12MesesColObter(DateTime pDateTime)
        {
            int lQuantidadeDeMeses = 12;
            IList<DateTime> lMesesCol = UltimosNMesesColObter(pDateTime, lQuantidadeDeMeses);
            return lMesesCol;
        }

        /// <summary>
        /// Obtém uma lista com os doze meses anteriores é levado em consideração a data corrente.
        /// </summary>
        public IList<DateTime> Ultimos12MesesColObter()
        {
            int lQuantidadeDeMeses = 12;
            DateTime lPDateTime = DateTime.Now.Date;
            IList<DateTime> lMesesCol = UltimosNMesesColObter(lPDateTime, lQuantidadeDeMeses);
            return lMesesCol;
        }

        //END: Métodos para obter os valores para serem populados na ComboBox de Ano e Mês
    }
}
