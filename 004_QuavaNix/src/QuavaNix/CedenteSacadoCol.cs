/*
 * List of CedenteSacado items built from an XML node list. Each node is parsed by the
 * CedenteSacado constructor and added in list order; Lancamentos fills it from the CedenteSacado
 * children of its root.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Xml;

namespace QuavaNix
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("8B87350D-0663-4EFA-952C-E35C4C60EFEC")]
    public class CedenteSacadoCol : List<CedenteSacado>
    {
        public CedenteSacadoCol()
        {

        }

        public CedenteSacadoCol(XmlNodeList pXmlNodeListCedenteSacado)
        {
            CarregarViaXML(pXmlNodeListCedenteSacado, this);
        }

        /// <summary>
        /// Fills the list passed in, which the constructor sets to this; zero nodes add nothing.
        /// </summary>
        private void CarregarViaXML(XmlNodeList pXmlNodeListCedenteSacado, CedenteSacadoCol pCedenteSacadoCol)
        {
            if (pXmlNodeListCedenteSacado.Count > 0) {
                CedenteSacado cedenteSacado;

                foreach (XmlNode r in pXmlNodeListCedenteSacado)
                {
                    cedenteSacado = new CedenteSacado(r);
                    //Add na coleção;
                    pCedenteSacadoCol.Add(cedenteSacado);
                }
            }
        }
    }

}
