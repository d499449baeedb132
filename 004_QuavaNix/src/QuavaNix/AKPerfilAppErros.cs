/*
 * Holds a company identifier and a collection of error entries and converts them to and from XML
 * rooted at an AKPerfilAppErros element. XMLObter writes the IdCOMEmpresa attribute and then
 * appends each entry's own XMLObter output in collection order. CarregarViaXML reads the attribute
 * back from the first matching element and rebuilds the collection from that element's Erro
 * children.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml;
using NORNERIO.Util;

namespace QuavaNix
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("E542EDAC-B759-4FD7-9701-81B0F0590A92")]
    public class AKPerfilAppErros
    {
        private string _IdCOMEmpresa = string.Empty;
        private AKPerfilAppErroCol _Erros = new AKPerfilAppErroCol();

        public string IdCOMEmpresa { get => _IdCOMEmpresa; set => _IdCOMEmpresa = value; }
        public AKPerfilAppErroCol Erros { get => _Erros; set => _Erros = value; }

        public AKPerfilAppErros()
        {
        }

        public AKPerfilAppErros(string pXml)
        {
            CarregarViaXML(pXml);
        }

        public string XMLObter()
        {
            StringBuilder xml = new StringBuilder();

            xml.AppendFormat("<AKPerfilAppErros IdCOMEmpresa='{0}'>", AKString.TextoParaXML(IdCOMEmpresa));
            foreach (AKPerfilAppErro vAKPerfilAppErro in Erros)
            {
                xml.Append(vAKPerfilAppErro.XMLObter());
            }
            xml.Append("</AKPerfilAppErros>");

            return xml.ToString();
        }

        public void CarregarViaXML(string pXml)
        {
            XmlDocument xDoc = new XmlDocument();
            // External resources such as a DTD are not fetched while the string is parsed.
            xDoc.XmlResolver = null;
            xDoc.LoadXml(pXml);

            XmlNodeList xmlErros = xDoc.GetElementsByTagName("AKPerfilAppErros");
            // When the XML has no AKPerfilAppErros element, both properties keep their current
            // values. For the string constructor those are the empty string and an empty
            // collection.
            if (xmlErros.Count > 0)
            {
                // The attribute must exist, because the indexer returns null for a missing one and
                // .Value then throws NullReferenceException.
                IdCOMEmpresa = AKString.XMLParaTexto(xmlErros[0].Attributes["IdCOMEmpresa"].Value);
                Erros = new AKPerfilAppErroCol(xmlErros[0].SelectNodes("Erro"));
            }
        }
    }
}
