/*
 * Keeps a company identifier and a list of Pessoa objects, and converts the whole list to and from
 * one Pessoas XML element. Each entry is handled by Pessoa's own XMLObter and XmlNode constructor.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml;
using NORNERIO.Util;

namespace QuavaNix
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("4728B201-5DD8-4133-A5C7-B4898F32981C")]
    public class Pessoas
    {
        private string _IdCOMEmpresa = string.Empty;
        private List<Pessoa> _PessoaCol = new List<Pessoa>();

        public string IdCOMEmpresa { get => _IdCOMEmpresa; set => _IdCOMEmpresa = value; }
        public List<Pessoa> PessoaCol { get => _PessoaCol; set => _PessoaCol = value; }

        public Pessoas()
        {
        }

        public Pessoas(string pXml)
        {
            CarregarViaXML(pXml);
        }

        public string XMLObter()
        {
            StringBuilder xml = new StringBuilder();

            xml.AppendFormat("<Pessoas IdCOMEmpresa='{0}'>", AKString.TextoParaXML(IdCOMEmpresa));
            foreach (Pessoa vPessoa in PessoaCol)
            {
                xml.Append(vPessoa.XMLObter());
            }
            xml.Append("</Pessoas>");

            return xml.ToString();
        }

        public void CarregarViaXML(string pXml)
        {
            XmlDocument xDoc = new XmlDocument();
            // With no resolver, LoadXml fetches no external DTDs or entities that the document
            // references.
            xDoc.XmlResolver = null;
            xDoc.LoadXml(pXml);

            // The element may sit anywhere in the document, but only the first match is read. If
            // there is none, the object is left unchanged.
            XmlNodeList xmlPessoas = xDoc.GetElementsByTagName("Pessoas");
            if (xmlPessoas.Count > 0)
            {
                IdCOMEmpresa = AKString.XMLParaTexto(xmlPessoas[0].Attributes["IdCOMEmpresa"].Value);
                foreach (XmlNode vPessoa in xmlPessoas[0].SelectNodes("Pessoa"))
                {
                    // Entries are appended without clearing PessoaCol, so loading twice into one
                    // object doubles the list. For example, two Pessoa children loaded twice give
                    // four items.
                    PessoaCol.Add(new Pessoa(vPessoa));
                }
            }
        }
    }
}
