/*
 * Reads an application-version profile from XML. It takes the company id of the first PerfilApp
 * element and the applications found under that element's Apps children, then reads the code and
 * message of the first status element. CarregarViaXML does not reset Status first. A second load
 * into the same object therefore keeps the earlier code and message when the new XML has no status
 * element.
 */
using System;
using System.Xml;
using System.Runtime.InteropServices;
using NORNERIO.Util;

namespace QuavaNix
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("26F4C30B-00E5-4310-8B7A-C8233674EA78")]
    public class AKPerfilAppVersao : IAKPerfilAppVersao
    {

        [ComVisible(true)]
        public string IdCOMEmpresa
        {
            get { return _IdCOMEmpresa; }
            set { _IdCOMEmpresa = value; }
        }

        [ComVisible(true)]
        public AplicativoCol Aplicativos
        {
            get { return _Aplicativos; }
            set { _Aplicativos = value; }
        }

        [ComVisible(true)]
        public RetornoStatus Status
        {
            get { return _Status; }
            set { _Status = value; }
        }

        private String _IdCOMEmpresa = String.Empty;
        private AplicativoCol _Aplicativos = new AplicativoCol();
        private RetornoStatus _Status = new RetornoStatus();

        public AKPerfilAppVersao()
        {
            _Status = new RetornoStatus();
        }

        public AKPerfilAppVersao(String pXml)
        {
            CarregarViaXML(pXml);
        }

        public void CarregarViaXML(String pXml)
        {
            XmlDocument xDoc = new XmlDocument();
            xDoc.XmlResolver = null;
            xDoc.LoadXml(pXml);
            XmlNodeList perfilApps = xDoc.GetElementsByTagName("PerfilApp");
            if (perfilApps.Count > 0)
            {
                // Taken straight from the attribute value; the attribute must exist or .Value
                // throws NullReferenceException.
                IdCOMEmpresa = perfilApps[0].Attributes["IdCOMEmpresa"].Value;
                // SelectNodes with a bare name returns only direct Apps children, and
                // AplicativoCol then reads App nodes from the first of them only.
                XmlNodeList listaApps = perfilApps[0].SelectNodes("Apps");

                Aplicativos = new AplicativoCol(listaApps);

                XmlNodeList statuss = xDoc.GetElementsByTagName("status");
                if (statuss.Count > 0)
                {
                    _Status.Codigo = AKInt.Converter(statuss[0].Attributes["codigo"].Value, 0);
                    _Status.Mensagem = AKString.XMLParaTexto(statuss[0].Attributes["mensagem"].Value);
                }
            }
        }
    }
}
