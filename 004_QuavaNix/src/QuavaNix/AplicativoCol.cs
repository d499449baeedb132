/*
 * List of Aplicativo objects loaded from a list of Apps container nodes.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Runtime.InteropServices;

namespace QuavaNix
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("C00530E2-100B-41BC-BEE9-E1E42D49FEAF")]
    public class AplicativoCol : List<Aplicativo>
    {

        public AplicativoCol()
        {

        }

        public AplicativoCol(XmlNodeList pAplicativos)
        {
            CarregarViaXML(pAplicativos, this);
        }

        /// <summary>
        /// Only the first container node is read, and only its direct App children become
        /// Aplicativo items, each parsed by the Aplicativo constructor. An empty list leaves the
        /// collection empty and avoids indexing [0] on it.
        /// </summary>
        private void CarregarViaXML(XmlNodeList pAplicativos, AplicativoCol pAplicativoCol)
        {
            if (pAplicativos.Count > 0)
            {
                Aplicativo aplicativo;

                XmlNodeList apps = pAplicativos[0].SelectNodes("App");

                foreach (XmlNode r in apps)
                {
                    aplicativo = new Aplicativo(r);

                    pAplicativoCol.Add(aplicativo);
                }
            }
        }
    }
}
