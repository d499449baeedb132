/*
 * List of Lancamento items built from an XML node list: each node is handed to the Lancamento
 * constructor and the result appended, so list order matches node order.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Xml;

namespace QuavaNix
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("33D62E23-09FD-4462-92CE-1DED0D1F96A8")]
    public class LancamentoCol : List<Lancamento>
    {
        public LancamentoCol()
        {

        }

        public LancamentoCol(XmlNodeList pXmlNodeListLancamentos)
        {
            CarregarViaXML(pXmlNodeListLancamentos, this);
        }

        /// <summary>
        /// The target collection arrives as a parameter, and the XmlNodeList constructor passes
        /// this; with zero nodes nothing is added.
        /// </summary>
        private void CarregarViaXML(XmlNodeList pXmlNodeListLancamentos, LancamentoCol pLancamentoCol)
        {
            if (pXmlNodeListLancamentos.Count > 0)
            {
                Lancamento lancamentoCedenteSacado;

                foreach (XmlNode r in pXmlNodeListLancamentos)
                {
                    lancamentoCedenteSacado = new Lancamento(r);
                    //Add na coleção;
                    pLancamentoCol.Add(lancamentoCedenteSacado);
                }
            }
        }
    }

}
