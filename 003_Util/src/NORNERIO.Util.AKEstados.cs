/*
 * Provides the 27 Brazilian federative units as sigla and name pairs. AKEstadosCol fills itself on
 * construction, so a new instance is already complete. Entries are ordered by full name rather
 * than by sigla, so AP Amapá comes before AM Amazonas.
 */
using System.Collections.Generic;

namespace NORNERIO.Util
{
    /// <summary>
    /// Holds a two-letter sigla and its display name; the parameterless constructor leaves both
    /// null.
    /// </summary>
    public class AKEstado
    {
        private string _Sigla;
        private string _Texto;

        public string Sigla
        {
            get { return _Sigla; }
            set { _Sigla = value; }
        }

        public string Texto
        {
            get { return _Texto; }
            set { _Texto = value; }
        }

        public AKEstado()
        { }

        public AKEstado(string pSigla, string pTexto)
        {
            _Sigla = pSigla;
            _Texto = pTexto;
        }

    }

    public class AKEstadosCol : List<AKEstado>
    {
        public AKEstadosCol()
        {
            ObterEstados();
        }

        public AKEstadosCol ObterEstados()
        {
            // Clearing first lets the list be refilled by calling this again, without duplicating
            // entries or keeping items a caller added.
            this.Clear();
            this.Add(new AKEstado("AC", "Acre"));
            this.Add(new AKEstado("AL", "Alagoas"));
            this.Add(new AKEstado("AP", "Amapá"));
            this.Add(new AKEstado("AM", "Amazonas"));
            this.Add(new AKEstado("BA", "Bahia"));
            this.Add(new AKEstado("CE", "Ceará"));
            this.Add(new AKEstado("DF", "Distrito Federal"));
            this.Add(new AKEstado("ES", "Espírito Santo"));
            this.Add(new AKEstado("GO", "Goiás"));
            this.Add(new AKEstado("MA", "Maranhão"));
            this.Add(new AKEstado("MT", "Mato Grosso"));
            this.Add(new AKEstado("MS", "Mato Grosso do Sul"));
            this.Add(new AKEstado("MG", "Minas Gerais"));
            this.Add(new AKEstado("PA", "Pará"));
            this.Add(new AKEstado("PB", "Paraíba"));
            this.Add(new AKEstado("PR", "Paraná"));
            this.Add(new AKEstado("PE", "Pernambuco"));
            this.Add(new AKEstado("PI", "Piauí"));
            this.Add(new AKEstado("RJ", "Rio de Janeiro"));
            this.Add(new AKEstado("RN", "Rio Grande do Norte"));
            this.Add(new AKEstado("RS", "Rio Grande do Sul"));
            this.Add(new AKEstado("RO", "Rondônia"));
            this.Add(new AKEstado("RR", "Roraima"));
            this.Add(new AKEstado("SC", "Santa Catarina"));
            this.Add(new AKEstado("SP", "São Paulo"));
            this.Add(new AKEstado("SE", "Sergipe"));
            this.Add(new AKEstado("TO", "Tocantins"));
            // Returns the same instance rather than a copy, so a caller that changes the result
            // changes this list.
            return this;
        }

    }
}
