/*
 * Carries a company identifier, an exam number and a RetornoStatus for COM callers, and converts
 * them to and from an Exame element that holds the status XML. CarregarViaXML resets Status, then
 * reads the first Exame element found anywhere in the document and that element's status child.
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
    [Guid("62B5D9F2-AC07-4EBD-AA0B-1C7725B6A5CB")]
    public class LNExameRemover : ILNExameRemover
     {

        /// <summary>
        /// Written and read under the attribute name IdCOMEmpresa, not Empresa, so both directions
        /// must change together.
        /// </summary>
        private string _Empresa = string.Empty;
        [ComVisible(true)]
        public string Empresa {
            get { return _Empresa; }
            set { _Empresa = value; }
        }

        private string _ExameNumero = string.Empty;
        [ComVisible(true)]
        public string ExameNumero {
            get { return _ExameNumero; }
            set { _ExameNumero = value; }
        }

        private RetornoStatus _Status;
        public RetornoStatus Status {
            get { return _Status; }
            set { _Status = value; }
        }

        public LNExameRemover()
         {
           this.PropriedadesIniciar();
        }

        public LNExameRemover(string pXml)
         {
            this.CarregarViaXML(pXml);
        }


        public string XMLObter()
         {
            StringBuilder vStr = new StringBuilder();
            vStr.Append("<Exame ");
            vStr.AppendFormat("IdCOMEmpresa='{0}' ", AKString.TextoParaXML(this.Empresa));
            vStr.AppendFormat("ExameNumero='{0}'>", AKString.TextoParaXML(this.ExameNumero));
            vStr.Append(this.Status.XMLObter());
            vStr.Append("</Exame>");
            return vStr.ToString();
        }

        /// <summary>
        /// With no Exame element, the loader returns after resetting Status and leaves Empresa and
        /// ExameNumero as they were. An Exame lacking either attribute or its status child throws
        /// NullReferenceException, because these lookups return null.
        /// </summary>
        public void CarregarViaXML(string pXml)
         {
            this.PropriedadesIniciar();
            XmlDocument vXmlDoc = new XmlDocument();
            vXmlDoc.LoadXml(pXml);
            XmlNodeList vXnlExame = vXmlDoc.GetElementsByTagName("Exame");           

            if (vXnlExame.Count > 0)
             {
                this.Empresa = AKString.XMLParaTexto(vXnlExame[0].Attributes["IdCOMEmpresa"].Value);
                this.ExameNumero = AKString.XMLParaTexto(vXnlExame[0].Attributes["ExameNumero"].Value);

                XmlNode vXnlExameStatus = vXnlExame[0].SelectSingleNode("status");
                this.Status.Codigo = AKInt.Converter(vXnlExameStatus.Attributes["codigo"].Value);
                this.Status.Mensagem = AKString.XMLParaTexto(vXnlExameStatus.Attributes["mensagem"].Value);
            }

        }

        private void PropriedadesIniciar()
         {
            this._Status = new RetornoStatus();
        }


    }
}
