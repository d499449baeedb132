/*
 * Holds CPFCNPJ, Nome, Email and Senha plus a LancamentoCol, and converts them to and from a
 * CedenteSacado element that nests one child per Lancamento. XMLObter writes the four attributes,
 * then appends each item's own XMLObter output in enumeration order. The XmlNode constructor reads
 * the same four attributes and rebuilds the collection from Lancamento child nodes.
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
    [Guid("F86B576D-BCB0-4947-81C0-A536E268A181")]
    public class CedenteSacado
    {
        private string _CPFCNPJ = string.Empty;
        private string _Nome = string.Empty;
        private string _Email = string.Empty;
        private string _Senha = string.Empty;
        /// <summary>
        /// Starts as an empty collection, so XMLObter on a new instance emits an element with no
        /// children instead of failing on a null collection.
        /// </summary>
        private LancamentoCol _LancamentoCol = new LancamentoCol();

        public string CPFCNPJ { get => _CPFCNPJ; set => _CPFCNPJ = value; }
        public string Nome { get => _Nome; set => _Nome = value; }
        public string Email { get => _Email; set => _Email = value; }
        public string Senha { get => _Senha; set => _Senha = value; }
        public LancamentoCol LancamentoCol { get => _LancamentoCol; set => _LancamentoCol = value; }

        public CedenteSacado()
        {
        }

        public CedenteSacado(XmlNode pCedenteSacado)
        {
            CarregarViaXML(pCedenteSacado, this);
        }

        public string XMLObter()
        {
            StringBuilder xml = new StringBuilder();

            xml.Append("<CedenteSacado ");
            xml.AppendFormat("CPFCNPJ='{0}' ", AKString.TextoParaXML(CPFCNPJ));
            xml.AppendFormat("Nome='{0}' ", AKString.TextoParaXML(Nome));
            xml.AppendFormat("Email='{0}' ", AKString.TextoParaXML(Email));
            // The opening tag ends with '>' rather than '/>' because a closing tag always follows.
            // An empty collection still yields a separate start and end tag.
            xml.AppendFormat("Senha='{0}'>", AKString.TextoParaXML(Senha));
            foreach (Lancamento vLancamento in LancamentoCol)
            {
                xml.Append(vLancamento.XMLObter());
            }
            xml.Append("</CedenteSacado>");

            return xml.ToString();
        }

        private void CarregarViaXML(XmlNode pCedenteSacado, CedenteSacado pCedenteSacadoCarregado)
        {
            pCedenteSacadoCarregado.CPFCNPJ = AKString.XMLParaTexto(pCedenteSacado.Attributes["CPFCNPJ"].Value);
            pCedenteSacadoCarregado.Nome = AKString.XMLParaTexto(pCedenteSacado.Attributes["Nome"].Value);
            pCedenteSacadoCarregado.Email = AKString.XMLParaTexto(pCedenteSacado.Attributes["Email"].Value);
            pCedenteSacadoCarregado.Senha = AKString.XMLParaTexto(pCedenteSacado.Attributes["Senha"].Value);
            // The relative name matches only direct child elements called Lancamento, so deeper
            // descendants with that name are not included. The four attribute reads above must all
            // find their attribute, or .Value throws.
            pCedenteSacadoCarregado.LancamentoCol = new LancamentoCol(pCedenteSacado.SelectNodes("Lancamento"));
        }
    }
}
