/*
 * Carries a company id, a project id and type, a restore folder and a RetornoStatus for COM
 * callers. XMLObter writes them as a Projeto element that holds the status XML. CarregarViaXML
 * reads the first Projeto element back and takes the status from that element's status child.
 * BKRestoreRestauracaoConcluida uses the same Projeto element name with fewer attributes.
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
    [Guid("642B73F5-3312-46A4-9271-3D0E7535D6A7")]
    public class BKRestoreArquivosObter : IBKRestoreArquivosObter
     {

        private string _IdCOMEmpresa = string.Empty;
        [ComVisible(true)]
        public string IdCOMEmpresa {
            get { return this._IdCOMEmpresa; }
            set { this._IdCOMEmpresa = value; }
        }

        private int _IdProjeto = 0;
        [ComVisible(true)]
        public int IdProjeto {
            get { return this._IdProjeto; }
            set { this._IdProjeto = value; }
        }

        private int _IdProjetoTipo = 0;
        [ComVisible(true)]
        public int IdProjetoTipo {
            get { return this._IdProjetoTipo; }
            set { this._IdProjetoTipo = value; }
        }

        private string _PastaRestore = string.Empty;
        [ComVisible(true)]
        public string PastaRestore {
            get { return this._PastaRestore; }
            set { this._PastaRestore = value; }
        }

        /// <summary>
        /// Null until PropriedadesIniciar runs; both constructors reach it, the XML one through
        /// CarregarViaXML.
        /// </summary>
        private RetornoStatus _Status;
        public RetornoStatus Status {
            get { return _Status; }
            set { _Status = value; }
        }

        public BKRestoreArquivosObter()
         {
            this.PropriedadesIniciar();
        }

        public BKRestoreArquivosObter(string pXml)
         {
            CarregarViaXML(pXml);
        }


        public string XMLObter()
         {
            StringBuilder vStr = new StringBuilder();
            vStr.Append("<Projeto ");
            vStr.AppendFormat("IdCOMEmpresa='{0}' ", AKString.TextoParaXML(this.IdCOMEmpresa));
            vStr.AppendFormat("IdProjeto='{0}' ", this.IdProjeto);
            vStr.AppendFormat("IdProjetoTipo='{0}' ", this.IdProjetoTipo);
            vStr.AppendFormat("PastaRestore='{0}'>", AKString.TextoParaXML(this.PastaRestore));
            vStr.Append(this.Status.XMLObter());
            vStr.Append("</Projeto>");
            return vStr.ToString();
        }

        /// <summary>
        /// GetElementsByTagName searches the whole document, so Projeto need not be the root. When
        /// there are several, only the first in document order is read. Without one, nothing is
        /// read.
        /// </summary>
        public void CarregarViaXML(string pXml)
         {
            this.PropriedadesIniciar();
            XmlDocument vXmlDoc = new XmlDocument();
            vXmlDoc.LoadXml(pXml);

            XmlNodeList vXnlProjeto = vXmlDoc.GetElementsByTagName("Projeto");
            if (vXnlProjeto.Count > 0)
             {
                // Absent attributes make the indexer return null, so a missing attribute, or a
                // Projeto without a status child, ends in a NullReferenceException.
                this.IdCOMEmpresa = AKString.XMLParaTexto(vXnlProjeto[0].Attributes["IdCOMEmpresa"].Value);
                this.IdProjeto = AKInt.Converter(vXnlProjeto[0].Attributes["IdProjeto"].Value);
                this.IdProjetoTipo = AKInt.Converter(vXnlProjeto[0].Attributes["IdProjetoTipo"].Value);
                this.PastaRestore = AKString.XMLParaTexto(vXnlProjeto[0].Attributes["PastaRestore"].Value);
                XmlNode vXnlProjetoStatus = vXnlProjeto[0].SelectSingleNode("status");
                this.Status.Codigo = AKInt.Converter(vXnlProjetoStatus.Attributes["codigo"].Value);
                this.Status.Mensagem = AKString.XMLParaTexto(vXnlProjetoStatus.Attributes["mensagem"].Value);
            }

        }

        /// <summary>
        /// Only Status is renewed, so a reload from XML without Projeto keeps the ids and
        /// PastaRestore the object already held.
        /// </summary>
        private void PropriedadesIniciar()
         {
            this._Status = new RetornoStatus();
        }


    }
}
