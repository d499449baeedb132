/*
 * Holds one identification record (type, code, name, email, password and two flags) and moves it
 * to and from a single XML element whose attributes carry each property. XMLObter writes the
 * element under a name the caller chooses. The XmlNode constructor reads it back through
 * CarregarViaXML, which ignores the element name and reads only the attributes, so both sides must
 * agree on attribute names and on the numeric form of the enum and the flags.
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
    [Guid("A61DC03F-738B-4127-AB3F-4DEBEDBD5D5C")]
    public class LNIdentificacao
    {
        private int _Id = 0;
        /// <summary>
        /// Has no initializer, so a new instance holds the enum's zero value until it is set.
        /// </summary>
        private eDMIdentificacaoTipo _DMIdentificacaoTipo;
        private string _Codigo = string.Empty;
        private string _Nome = string.Empty;
        private string _Email = string.Empty;
        private string _Senha = string.Empty;
        private bool _AvisarPorEmail = false;
        private bool _PermitirVisualizar = false;

        public int Id { get => _Id; set => _Id = value; }
        public eDMIdentificacaoTipo DMIdentificacaoTipo { get => _DMIdentificacaoTipo; set => _DMIdentificacaoTipo = value; }
        public string Codigo { get => _Codigo; set => _Codigo = value; }
        public string Nome { get => _Nome; set => _Nome = value; }
        public string Email { get => _Email; set => _Email = value; }
        public string Senha { get => _Senha; set => _Senha = value; }
        public bool AvisarPorEmail { get => _AvisarPorEmail; set => _AvisarPorEmail = value; }
        public bool PermitirVisualizar { get => _PermitirVisualizar; set => _PermitirVisualizar = value; }

        public LNIdentificacao()
        {
        }

        public LNIdentificacao(XmlNode pIdentificacao)
        {
            CarregarViaXML(pIdentificacao, this);
        }

        /// <summary>
        /// XML da identificação, no elemento pElemento (Paciente, Requisitante ou Procedencia).
        /// </summary>
        public string XMLObter(string pElemento)
        {
            StringBuilder xml = new StringBuilder();

            // Values go in single quotes. The text fields pass through AKString.TextoParaXML,
            // while Id and the type are written as plain integers.
            xml.AppendFormat("<{0} ", pElemento);
            xml.AppendFormat("Id='{0}' ", Id);
            xml.AppendFormat("DMIdentificacaoTipo='{0}' ", (int)DMIdentificacaoTipo);
            xml.AppendFormat("Codigo='{0}' ", AKString.TextoParaXML(Codigo));
            xml.AppendFormat("Nome='{0}' ", AKString.TextoParaXML(Nome));
            xml.AppendFormat("Email='{0}' ", AKString.TextoParaXML(Email));
            xml.AppendFormat("Senha='{0}' ", AKString.TextoParaXML(Senha));
            // Flags are written as 1 or 0. The loader reads them back with Convert.ToBoolean,
            // which gives true for any nonzero number, so '1' round-trips to true.
            xml.AppendFormat("AvisarPorEmail='{0}' ", AvisarPorEmail ? 1 : 0);
            xml.AppendFormat("PermitirVisualizar='{0}'/>", PermitirVisualizar ? 1 : 0);

            return xml.ToString();
        }

        private void CarregarViaXML(XmlNode pIdentificacao, LNIdentificacao pLNIdentificacao)
        {
            // Every attribute that XMLObter writes must be present on pIdentificacao.
            // XmlAttributeCollection's indexer returns null for a missing name, so .Value then
            // throws NullReferenceException.
            pLNIdentificacao.Id = AKInt.Converter(pIdentificacao.Attributes["Id"].Value, 0);
            // The integer is cast straight to the enum with no range check, so a number outside
            // its members still loads.
            pLNIdentificacao.DMIdentificacaoTipo = (eDMIdentificacaoTipo)AKInt.Converter(pIdentificacao.Attributes["DMIdentificacaoTipo"].Value, 0);
            pLNIdentificacao.Codigo = AKString.XMLParaTexto(pIdentificacao.Attributes["Codigo"].Value);
            pLNIdentificacao.Nome = AKString.XMLParaTexto(pIdentificacao.Attributes["Nome"].Value);
            pLNIdentificacao.Email = AKString.XMLParaTexto(pIdentificacao.Attributes["Email"].Value);
            pLNIdentificacao.Senha = AKString.XMLParaTexto(pIdentificacao.Attributes["Senha"].Value);
            pLNIdentificacao.AvisarPorEmail = Convert.ToBoolean(AKInt.Converter(pIdentificacao.Attributes["AvisarPorEmail"].Value, 0));
            pLNIdentificacao.PermitirVisualizar = Convert.ToBoolean(AKInt.Converter(pIdentificacao.Attributes["PermitirVisualizar"].Value, 0));
        }
    }
}
