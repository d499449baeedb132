/*
 * Holds IdApp, IdAppTipo, IdAppTipoVenda, IdAppReiniciar, Nome, two integer-encoded flags, a
 * ReiniciarPeriodicamenteHorario text and an optional DataUltimoReinicio. The only declared
 * constructor fills all of these from an XmlNode, so an instance always comes from parsed XML.
 * There is no serializer back to XML in this class.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml;
using NORNERIO.Util;

namespace QuavaNix
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("D1874939-D512-48A4-AA94-67D7F6F6DA3C")]
    public class AplicativoReiniciar : IAplicativoReiniciar
    {
        private int _IdApp = 0;
        private int _IdAppTipo = 0;
        private int _IdAppTipoVenda = 0;
        private int _IdAppReiniciar = 0;
        private string _Nome = string.Empty;
        private bool _ReiniciarAgora = false;
        private bool _ReiniciarPeriodicamente = false;
        private string _ReiniciarPeriodicamenteHorario = string.Empty;
        /// <summary>
        /// Stays null unless the XML carries text that AKData.ValidarTipo accepts.
        /// </summary>
        private DateTime? _DataUltimoReinicio = null;

        public int IdApp { get => _IdApp; set => _IdApp = value; }
        public int IdAppTipo { get => _IdAppTipo; set => _IdAppTipo = value; }
        public int IdAppTipoVenda { get => _IdAppTipoVenda; set => _IdAppTipoVenda = value; }
        public int IdAppReiniciar { get => _IdAppReiniciar; set => _IdAppReiniciar = value; }
        public string Nome { get => _Nome; set => _Nome = value; }
        public bool ReiniciarAgora { get => _ReiniciarAgora; set => _ReiniciarAgora = value; }
        public bool ReiniciarPeriodicamente { get => _ReiniciarPeriodicamente; set => _ReiniciarPeriodicamente = value; }
        public string ReiniciarPeriodicamenteHorario { get => _ReiniciarPeriodicamenteHorario; set => _ReiniciarPeriodicamenteHorario = value; }
        public DateTime? DataUltimoReinicio { get => _DataUltimoReinicio; set => _DataUltimoReinicio = value; }

        public AplicativoReiniciar(XmlNode pApp)
        {
            CarregarViaXML(pApp, this);
        }

        /// <summary>
        /// Every attribute read here must exist on the node, including DataUltimoReinicio even when
        /// it holds no usable date. A missing one throws NullReferenceException on .Value.
        /// </summary>
        private void CarregarViaXML(XmlNode pApp, AplicativoReiniciar pAplicativoReiniciar)
        {
            pAplicativoReiniciar.IdApp = AKInt.Converter(pApp.Attributes["IdApp"].Value, 0);
            pAplicativoReiniciar.IdAppTipo = AKInt.Converter(pApp.Attributes["IdAppTipo"].Value, 0);
            pAplicativoReiniciar.IdAppTipoVenda = AKInt.Converter(pApp.Attributes["IdAppTipoVenda"].Value, 0);
            pAplicativoReiniciar.IdAppReiniciar = AKInt.Converter(pApp.Attributes["IdAppReiniciar"].Value, 0);
            pAplicativoReiniciar.Nome = AKString.XMLParaTexto(pApp.Attributes["Nome"].Value);
            // The attribute becomes an int first and then a bool through Convert.ToBoolean, so 0
            // gives false and any other number gives true. For example, values converting to 1 or
            // 2 both set the flag. The same rule applies to ReiniciarPeriodicamente on the next
            // line.
            pAplicativoReiniciar.ReiniciarAgora = Convert.ToBoolean(AKInt.Converter(pApp.Attributes["ReiniciarAgora"].Value, 0));
            pAplicativoReiniciar.ReiniciarPeriodicamente = Convert.ToBoolean(AKInt.Converter(pApp.Attributes["ReiniciarPeriodicamente"].Value, 0));
            pAplicativoReiniciar.ReiniciarPeriodicamenteHorario = AKString.XMLParaTexto(pApp.Attributes["ReiniciarPeriodicamenteHorario"].Value);
            // The date is only converted after AKData.ValidarTipo approves the text. Otherwise the
            // property keeps its null initial value instead of receiving a converted default.
            if (AKData.ValidarTipo(pApp.Attributes["DataUltimoReinicio"].Value))
                pAplicativoReiniciar.DataUltimoReinicio = AKData.Converter(pApp.Attributes["DataUltimoReinicio"].Value, null);
        }
    }
}
