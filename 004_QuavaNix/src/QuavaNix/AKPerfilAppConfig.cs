/*
 * Builds an application profile's configuration from an XML string. It takes the two ids from the
 * first AppConfig element, adds a Configuracoes entry for every Config element and a Conexoes
 * entry for every Conexao element, and reads the code and message of the first status element.
 * Every load first replaces the lists and status with fresh ones, so a reload never appends to
 * earlier results. The two id fields keep their old values when the new XML has no AppConfig
 * element.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using NORNERIO.Util;
using System.Runtime.InteropServices;


namespace QuavaNix
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("6DEBB85B-F6A9-4336-9164-96A749920E47")]
    public class AKPerfilAppConfig : IAKPerfilAppConfig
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
        public List<Configuracoes> ConfiguracoesCol
        {
            get { return _ConfiguracoesCol; }
            set { _ConfiguracoesCol = value; }
        }

        [ComVisible(true)]
        public List<Conexoes> ConexoesCol
        {
            get { return _ConexoesCol; }
            set { _ConexoesCol = value; }
        }

        [ComVisible(true)]
        public RetornoStatus Status
        {
            get { return _Status; }
            set { _Status = value; }
        }


        private String _IdCOMEmpresa = String.Empty;

        private List<Configuracoes> _ConfiguracoesCol = new List<Configuracoes>();
        private List<Conexoes> _ConexoesCol = new List<Conexoes>();
        private RetornoStatus _Status = new RetornoStatus();

        public AKPerfilAppConfig()
        {
            PropriedadesIniciar();
        }

        public AKPerfilAppConfig(String pXml)
        {
           CarregarViaXML(pXml);
        }

        public void CarregarViaXML(String pXml)
        {
            // Discards lists filled by an earlier load; without this a second call would add its
            // Config and Conexao entries after the old ones.
            PropriedadesIniciar();
            XmlDocument xDoc = new XmlDocument();
            // With no resolver, LoadXml does not fetch external DTDs or entities the input refers
            // to; malformed input makes LoadXml throw XmlException.
            xDoc.XmlResolver = null;
            xDoc.LoadXml(pXml);
            // Only the first AppConfig element is used; when there is none nothing else is read,
            // so configs, connections and status stay empty.
            XmlNodeList appConfigs = xDoc.GetElementsByTagName("AppConfig");
            if (appConfigs.Count > 0)
            {
                // Each attribute read here and below must exist: a missing one makes
                // Attributes[...] return null and the .Value access throw NullReferenceException.
                _IdCOMEmpresa = AKString.XMLParaTexto(appConfigs[0].Attributes["IdCOMEmpresa"].Value);
                _IdAKPerfilApp = AKInt.Converter(appConfigs[0].Attributes["IdAKPerfilApp"].Value, 0);


                Configuracoes configuracao = new Configuracoes();

                // GetElementsByTagName searches the whole document, so Config elements are
                // collected wherever they sit, not only under AppConfig, and ConfiguracoesCol
                // keeps document order.
                XmlNodeList configuracaos = xDoc.GetElementsByTagName("Config");

                foreach (XmlNode r in configuracaos)
                {

                    configuracao = new Configuracoes();
                    configuracao.Chave = AKString.XMLParaTexto(r.Attributes["Chave"].Value);
                    configuracao.Valor = AKString.XMLParaTexto(r.Attributes["Valor"].Value);
                    ConfiguracoesCol.Add(configuracao);
                }


                Conexoes conexao = new Conexoes();

                XmlNodeList conexaos = xDoc.GetElementsByTagName("Conexao");

                foreach (XmlNode r in conexaos)
                {

                    conexao = new Conexoes();
                    conexao.Nome = AKString.XMLParaTexto(r.Attributes["Nome"].Value);
                    conexao.Provider = AKString.XMLParaTexto(r.Attributes["Provider"].Value);
                    conexao.String = AKString.XMLParaTexto(r.Attributes["String"].Value);
                    ConexoesCol.Add(conexao);
                }


                // Status is read only inside the AppConfig branch, so a status element in XML
                // without AppConfig is ignored.
                XmlNodeList statuss = xDoc.GetElementsByTagName("status");
                if (statuss.Count > 0)
                {
                    _Status.Codigo = AKInt.Converter(statuss[0].Attributes["codigo"].Value, 0);
                    _Status.Mensagem = AKString.XMLParaTexto(statuss[0].Attributes["mensagem"].Value);
                }
            }            
        }

        /// <summary>
        /// Resets the collections and status but not IdCOMEmpresa or IdAKPerfilApp.
        /// </summary>
        private void PropriedadesIniciar()
        {
            _ConfiguracoesCol = new List<Configuracoes>();
            _ConexoesCol = new List<Conexoes>();
            _Status = new RetornoStatus();
        }
    }
}
