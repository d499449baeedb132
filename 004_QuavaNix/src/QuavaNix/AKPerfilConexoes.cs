/*
 * Holds a profile's connection list and converts it to and from XML shaped as AppConexao >
 * Conexoes > Conexao. XMLObter writes the two ids as single-quoted attributes and appends each
 * AKPerfilConexao's own XML. CarregarViaXML reads the same shape and hands the Conexao nodes to
 * AKPerfilConexaoCol, which builds one AKPerfilConexao per node. The Conexoes list is replaced on
 * each load, not appended to.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using NORNERIO.Util;
using System.Runtime.InteropServices;
using System.Text;

namespace QuavaNix
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("128D7273-63BD-4D52-9362-F746AAB868FC")]
    public class AKPerfilConexoes :IAKPerfilConexoes
    {        
        [ComVisible(true)]
        public string IdCOMEmpresa
        {
            get { return _IdCOMEmpresa; }
            set { _IdCOMEmpresa = value; }
        }

        private int _IdAKPerfilApp;

        [ComVisible(true)]
        public int IdAKPerfilApp
        {
            get { return _IdAKPerfilApp; }
            set { _IdAKPerfilApp = value; }
        }

        [ComVisible(true)]
        public AKPerfilConexaoCol Conexoes
        {
            get { return _Conexoes; }
            set { _Conexoes = value; }
        }

        private String _IdCOMEmpresa = String.Empty;
        private AKPerfilConexaoCol _Conexoes = new AKPerfilConexaoCol();

        public AKPerfilConexoes()
        {
        }

        public AKPerfilConexoes(String pXml)
        {
            CarregarViaXML(pXml);
        }

        public  String XMLObter()
        {
            StringBuilder xml = new StringBuilder();

            // Only IdCOMEmpresa goes through AKString.TextoParaXML; the int is written as is. With
            // IdAKPerfilApp 7 and no connections the result is <AppConexao IdCOMEmpresa='…'
            // IdAKPerfilApp='7'><Conexoes></Conexoes></AppConexao>.
            xml.AppendFormat("<AppConexao IdCOMEmpresa='{0}' IdAKPerfilApp='{1}'>", AKString.TextoParaXML(IdCOMEmpresa), IdAKPerfilApp);
            xml.Append("<Conexoes>");           

            foreach (AKPerfilConexao perfilConexao in Conexoes)
            {
                xml.Append(perfilConexao.XMLObter());
            }
            xml.Append("</Conexoes>");
            xml.Append("</AppConexao>");

            return xml.ToString();
        }

        public void CarregarViaXML(String pXml)
        {
            XmlDocument xDoc = new XmlDocument();
            xDoc.XmlResolver = null;
            xDoc.LoadXml(pXml);
            XmlNodeList appConexaos = xDoc.GetElementsByTagName("AppConexao");
            if (appConexaos.Count > 0)
            {
                IdCOMEmpresa = AKString.XMLParaTexto(appConexaos[0].Attributes["IdCOMEmpresa"].Value);
                IdAKPerfilApp = AKInt.Converter(appConexaos[0].Attributes["IdAKPerfilApp"].Value, 0);

                // The first AppConexao must have a direct Conexoes child, otherwise conexoes[0] is
                // null and the next line throws NullReferenceException. Only the Conexao children
                // of that first Conexoes element are loaded.
                XmlNodeList conexoes = appConexaos[0].SelectNodes("Conexoes");

                XmlNodeList conexaoCol = conexoes[0].SelectNodes("Conexao");
                Conexoes = new AKPerfilConexaoCol(conexaoCol);
            }
        }
    }

    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("89A3F492-73A6-4B2E-B5FA-8EE826596F73")]
    public class AKPerfilConexaoCol : List<AKPerfilConexao>
    {

        public AKPerfilConexaoCol()
        {

        }

        public AKPerfilConexaoCol(XmlNodeList pXml)
        {
            CarregarViaXML(pXml, this);
        }

        /// <summary>
        /// Adds to the collection passed in, which the constructor sets to this, in node order.
        /// </summary>
        private void CarregarViaXML(XmlNodeList pXml, AKPerfilConexaoCol pAKPerfilConexaoCol)
        {
            AKPerfilConexao AKPerfilConexaoTratada;

            foreach (XmlNode r in pXml)
            {
                AKPerfilConexaoTratada = new AKPerfilConexao(r);
                //Add na coleção;
                pAKPerfilConexaoCol.Add(AKPerfilConexaoTratada);
            }
        }

    }
}
