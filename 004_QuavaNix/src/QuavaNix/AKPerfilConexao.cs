/*
 * Represents one connection entry as three strings, serialized as a self-closing Conexao element.
 * Each attribute is passed through AKString.TextoParaXML on output and AKString.XMLParaTexto on
 * input. The XmlNode constructor fills the new instance from an existing node rather than parsing
 * a string.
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
    [Guid("500249C9-3E70-4C08-9357-C804A45BEFEE")]
    public class AKPerfilConexao
    {
        private string _Nome = string.Empty;
        private string _Provider = string.Empty;
        private string _String = string.Empty;

        public string Nome { get => _Nome; set => _Nome = value; }
        public string Provider { get => _Provider; set => _Provider = value; }
        public string String { get => _String; set => _String = value; }

        public AKPerfilConexao()
        {
        }

        public AKPerfilConexao(XmlNode pConexao)
        {
            CarregarViaXML(pConexao, this);
        }

        public string XMLObter()
        {
            StringBuilder xml = new StringBuilder();

            xml.Append("<Conexao ");
            xml.AppendFormat("Nome='{0}' ", AKString.TextoParaXML(Nome));
            xml.AppendFormat("Provider='{0}' ", AKString.TextoParaXML(Provider));
            xml.AppendFormat("String='{0}'/>", AKString.TextoParaXML(String));

            return xml.ToString();
        }

        /// <summary>
        /// Its only caller passes this, so the node's values land on the instance being built. All
        /// three attributes are required: a missing one makes the indexer return null and .Value
        /// throw NullReferenceException after the earlier properties are already set.
        /// </summary>
        private void CarregarViaXML(XmlNode pConexao, AKPerfilConexao pAKPerfilConexao)
        {
            pAKPerfilConexao.Nome = AKString.XMLParaTexto(pConexao.Attributes["Nome"].Value);
            pAKPerfilConexao.Provider = AKString.XMLParaTexto(pConexao.Attributes["Provider"].Value);
            pAKPerfilConexao.String = AKString.XMLParaTexto(pConexao.Attributes["String"].Value);
        }
    }
}
