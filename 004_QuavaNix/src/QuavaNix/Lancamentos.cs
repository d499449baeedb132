/*
 * Holds a company id and its CedenteSacado entries, and converts them to and from XML rooted at a
 * Lancamentos element. CarregarViaXML resets both fields first, then reads the company id and the
 * direct CedenteSacado children of the first Lancamentos element. XMLObter writes the id as an
 * escaped attribute and concatenates each entry's own XML inside that root.
 */
using System;
using System.Xml;
using NORNERIO.Util;
using System.Runtime.InteropServices;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Text;

namespace QuavaNix
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("EBC8065B-9C16-4A91-98A9-71630EE2A5CF")]
    public class Lancamentos : ILancamentos
    {

        public String IdCOMEmpresa
        {
            get { return _IdCOMEmpresa; }
            set { _IdCOMEmpresa = value; }
        }

        private CedenteSacadoCol _CedenteSacadosCol;
        public CedenteSacadoCol CedenteSacadosCol
        {
            get { return _CedenteSacadosCol; }
            set { _CedenteSacadosCol = value; }
        }


        private String _IdCOMEmpresa = String.Empty;

        public Lancamentos()
        {
            PropriedadesIniciar();
        }

        public Lancamentos(String pXml)
        {
            PropriedadesIniciar();
            CarregarViaXML(pXml);
        }

        public String XMLObter()

        {

            StringBuilder xml = new StringBuilder();



            // With an empty collection the output is just the opening and closing Lancamentos tags
            // around the escaped company id.
            xml.AppendFormat("<Lancamentos IdCOMEmpresa='{0}'>", AKString.TextoParaXML(IdCOMEmpresa));





            foreach (CedenteSacado cedenteSacado in CedenteSacadosCol)
            {

                xml.Append(cedenteSacado.XMLObter());
            }



            xml.Append("</Lancamentos>");



            return xml.ToString();

        }

        public void CarregarViaXML(String pXml)
        {
            PropriedadesIniciar();
            XmlDocument xDoc = new XmlDocument();
            xDoc.XmlResolver = null;

            xDoc.LoadXml(pXml);

            XmlNodeList lancamentoss = xDoc.GetElementsByTagName("Lancamentos");

            // Without a Lancamentos element the object keeps the empty id and the empty collection
            // set by PropriedadesIniciar.
            if (lancamentoss.Count > 0)
            {

                IdCOMEmpresa = AKString.XMLParaTexto(lancamentoss[0].Attributes["IdCOMEmpresa"].Value);

                XmlNodeList cedenteSacadoList = lancamentoss[0].SelectNodes("CedenteSacado");
                CedenteSacadosCol = new CedenteSacadoCol(cedenteSacadoList);
            }
        }

        /// <summary>
        /// Also run by both constructors, so CedenteSacadosCol starts non-null before XMLObter
        /// iterates it.
        /// </summary>
        private void PropriedadesIniciar()
        {
            _IdCOMEmpresa = String.Empty;

            _CedenteSacadosCol = new CedenteSacadoCol();


        }
    }
}
