/*
 * Holds an installation record for COM callers (a company id, a computer name, an App entry and a
 * RetornoStatus) and converts it to and from an XML string. XMLObter writes an AppInstalacaoLog
 * element with two attributes, followed by the App XML and then the Status XML. CarregarViaXML
 * first swaps in new App and Status objects through PropriedadesIniciar. It then reads the root's
 * attributes, the attributes of its App child and those of its status child.
 */
using System;
using System.Linq;
using System.Text;
using NORNERIO.Util;
using System.Xml;
using System.Runtime.InteropServices;

namespace QuavaNix {
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("3AC2D1AA-8721-44EB-AB40-0650F466F400")]
    public class AppInstalacaoLog : IAppInstalacaoLog {

        private string _IdCOMEmpresa = string.Empty;
        [ComVisible(true)]
        public string IdCOMEmpresa {
            get { return _IdCOMEmpresa; }
            set { _IdCOMEmpresa = value; }
        }

        private string _Computador = string.Empty;
        [ComVisible(true)]
        public string Computador {
            get { return _Computador; }
            set { _Computador = value; }
        }

        private AppInstalacaoLogApp _App = new AppInstalacaoLogApp();
        [ComVisible(true)]
        public AppInstalacaoLogApp App {
            get { return _App; }
            set { _App = value; }
        }

        private RetornoStatus _Status;
        public RetornoStatus Status {
            get { return _Status; }
            set { _Status = value; }
        }

        public AppInstalacaoLog() {
            PropriedadesIniciar();
        }

        /// <summary>
        /// Parsing goes through CarregarViaXML, which calls PropriedadesIniciar itself, so App and
        /// Status exist even though the parameterless constructor does not run.
        /// </summary>
        public AppInstalacaoLog(string pXml) {
            CarregarViaXML(pXml);
        }

        public string XMLObter() {
            StringBuilder vStr = new StringBuilder();
            vStr.Append("<AppInstalacaoLog ");
            vStr.AppendFormat("IdCOMEmpresa='{0}' ", AKString.TextoParaXML(this.IdCOMEmpresa));
            vStr.AppendFormat("Computador='{0}'>", AKString.TextoParaXML(this.Computador));
            vStr.Append(this.App.XMLObter());
            vStr.Append(this.Status.XMLObter());
            vStr.Append("</AppInstalacaoLog>");
            return vStr.ToString();
        }

        /// <summary>
        /// SelectSingleNode on the document matches only a root element named AppInstalacaoLog. Any
        /// other root leaves the object with its current strings and the fresh App and Status.
        /// Malformed text makes LoadXml throw XmlException.
        /// </summary>
        public void CarregarViaXML(string pXml) {
            this.PropriedadesIniciar();
            XmlDocument vXmlDoc = new XmlDocument();
            vXmlDoc.LoadXml(pXml);

            XmlNode vXRAppInstalacaoLog = vXmlDoc.SelectSingleNode("AppInstalacaoLog");
            if (vXRAppInstalacaoLog != null) {
                // Attributes[name] returns null for an absent attribute, so a missing attribute
                // here, or a missing App or status child below, ends in a NullReferenceException.
                this.IdCOMEmpresa = AKString.XMLParaTexto(vXRAppInstalacaoLog.Attributes["IdCOMEmpresa"].Value);
                this.Computador = AKString.XMLParaTexto(vXRAppInstalacaoLog.Attributes["Computador"].Value);

                XmlNode vXRApp = vXRAppInstalacaoLog.SelectSingleNode("App");
                this.App.IdAKPerfilApp = AKInt.Converter(vXRApp.Attributes["IdAKPerfilApp"].Value);
                this.App.Major = AKInt.Converter(vXRApp.Attributes["Major"].Value);
                this.App.Minor = AKInt.Converter(vXRApp.Attributes["Minor"].Value);
                this.App.Build = AKInt.Converter(vXRApp.Attributes["Build"].Value);
                this.App.Private = AKInt.Converter(vXRApp.Attributes["Private"].Value);
                this.App.Data = AKData.Converter(vXRApp.Attributes["Data"].Value);
                // EInicio travels as a number: Convert.ToBoolean gives false for 0 and true for
                // any other value, so a value converting to 1 becomes true.
                this.App.EInicio = Convert.ToBoolean(AKInt.Converter(vXRApp.Attributes["EInicio"].Value));

                XmlNode vXRAppInstalacaoLogStatus = vXRAppInstalacaoLog.SelectSingleNode("status");
                this.Status.Codigo = AKInt.Converter(vXRAppInstalacaoLogStatus.Attributes["codigo"].Value);
                this.Status.Mensagem = AKString.XMLParaTexto(vXRAppInstalacaoLogStatus.Attributes["mensagem"].Value);
            }
        }

        /// <summary>
        /// Only App and Status are replaced, so a reload does not carry over the previous app or
        /// status, while IdCOMEmpresa and Computador are not cleared here.
        /// </summary>
        private void PropriedadesIniciar() {
            this._App = new AppInstalacaoLogApp();
            this._Status = new RetornoStatus();
        }
    }
}
