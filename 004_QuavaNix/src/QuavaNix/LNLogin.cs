/*
 * Carries a token, a key and a RetornoStatus for COM callers. XMLObter writes them as a Retorno
 * element whose Dados child holds TOKEN and Chave, followed by the status XML. CarregarViaXML
 * clears all three through PropriedadesIniciar, then reads Dados and status wherever they appear
 * in the document.
 */
using System;
using System.Linq;
using System.Text;
using NORNERIO.Util;
using System.Xml;
using System.Runtime.InteropServices;

namespace QuavaNix
 {
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("E4E377AD-398B-4468-A789-6AF1EF2CC5F8")]
    public class LNLogin : ILNLogin
     {

        private string _Token = string.Empty;
        public string Token {
            get { return _Token; }
            set { _Token = value; }
        }

        private string _Chave = string.Empty;
        public string Chave {
            get { return _Chave; }
            set { _Chave = value; }
        }

        private RetornoStatus _Status;
        public RetornoStatus Status {
            get { return _Status; }
            set { _Status = value; }
        }

        public LNLogin()
         {
            this.PropriedadesIniciar();
        }

        public LNLogin(string pXml)
         {
            this.CarregarViaXML(pXml);
        }


        public string XMLObter()
         {
            StringBuilder vStr = new StringBuilder();
            vStr.Append("<Retorno>");
            vStr.Append("<Dados ");
            vStr.AppendFormat("TOKEN='{0}' ", AKString.TextoParaXML(this.Token));
            vStr.AppendFormat("Chave='{0}'/>", AKString.TextoParaXML(this.Chave));
            vStr.Append(this.Status.XMLObter());
            vStr.Append("</Retorno>");
            return vStr.ToString();
        }

        public void CarregarViaXML(string pXml)
         {
            this.PropriedadesIniciar();
            XmlDocument vXmlDoc = new XmlDocument();
            vXmlDoc.LoadXml(pXml);
            XmlNodeList vXnlDados = vXmlDoc.GetElementsByTagName("Dados");           

            if (vXnlDados.Count > 0)
             {
                // The token attribute is read as upper-case TOKEN, matching XMLObter; other casing
                // gives null from the indexer and a NullReferenceException.
                this.Token = AKString.XMLParaTexto(vXnlDados[0].Attributes["TOKEN"].Value);
                this.Chave = AKString.XMLParaTexto(vXnlDados[0].Attributes["Chave"].Value);

                // Status is searched across the whole document rather than under Dados, and only
                // once a Dados element was found. Without a status element, the fresh Status is
                // kept.
                XmlNodeList vXnlStatus= vXmlDoc.GetElementsByTagName("status");
                if (vXnlStatus.Count > 0)
                 {
                    this.Status.Codigo = AKInt.Converter(vXnlStatus[0].Attributes["codigo"].Value);
                    this.Status.Mensagem = AKString.XMLParaTexto(vXnlStatus[0].Attributes["mensagem"].Value);
                }
            }

        }

        /// <summary>
        /// Unlike the other loaders, Token and Chave are cleared as well, so a reload without Dados
        /// leaves empty strings rather than old values.
        /// </summary>
        private void PropriedadesIniciar()
         {
            this._Token = string.Empty;
            this._Chave = string.Empty;
            this._Status = new RetornoStatus();
        }


    }
}
