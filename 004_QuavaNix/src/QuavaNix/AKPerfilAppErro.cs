/*
 * Holds one error record (file, version, date, message, stack trace, identifier and a
 * RetornoStatus) as a COM-visible object and converts it to and from an <Erro> XML element.
 * XMLObter writes the scalar fields as single-quoted attributes and then appends the status
 * object's own XML as the element's content. The XmlNode constructor reads the same attributes
 * back through CarregarViaXML, plus a child named "status". Text values pass through
 * AKString.TextoParaXML on the way out and AKString.XMLParaTexto on the way in.
 */
using System;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using NORNERIO.Util;
using System.Xml;

namespace QuavaNix
{
    [Guid("3E897227-8685-49C2-A6B5-09C625DD440C")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]          
    public class AKPerfilAppErro : IAKPerfilAppErro
    {
        private int _IdAKPerfilApp = 0;
        private string _Arquivo = string.Empty;
        private string _Versao = string.Empty;
        private DateTime? _Data = null;
        private string _Erro = string.Empty;
        private string _StackTrace = string.Empty;
        private string _Identificador = string.Empty;
        /// <summary>
        /// The initializer runs before any constructor body, so _Status already exists when
        /// CarregarViaXML writes Codigo and Mensagem into it without allocating one.
        /// </summary>
        private RetornoStatus _Status = new RetornoStatus();

        public int IdAKPerfilApp { get => _IdAKPerfilApp; set => _IdAKPerfilApp = value; }
        public string Arquivo { get => _Arquivo; set => _Arquivo = value; }
        public string Versao { get => _Versao; set => _Versao = value; }
        public DateTime? Data { get => _Data; set => _Data = value; }
        public string Erro { get => _Erro; set => _Erro = value; }
        public string StackTrace { get => _StackTrace; set => _StackTrace = value; }
        public string Identificador { get => _Identificador; set => _Identificador = value; }
        public RetornoStatus Status { get => _Status; set => _Status = value; }

        public AKPerfilAppErro()
        {
            _Status = new RetornoStatus();
        }
        public AKPerfilAppErro(XmlNode pErro)
        {
            // The loader gets this instance as its target. Every attribute it reads and the status
            // child must be present, or the read throws.
            CarregarViaXML(pErro,this);
        }
        public string XMLObter()
        {
            var retornoPerfilApp = new System.Text.StringBuilder();

            retornoPerfilApp.Append("<Erro ");
            retornoPerfilApp.AppendFormat("IdAKPerfilApp='{0}' ", IdAKPerfilApp);
            retornoPerfilApp.AppendFormat("Arquivo='{0}' ", NORNERIO.Util.AKString.TextoParaXML(this.Arquivo));
            retornoPerfilApp.AppendFormat("Versao='{0}' ", NORNERIO.Util.AKString.TextoParaXML(this.Versao));
            // A null Data becomes Data='', while a set date is formatted by AKData.DataParaSQL.
            // CarregarViaXML hands that text back to AKData.Converter.
            retornoPerfilApp.AppendFormat("Data='{0}' ", this.Data.HasValue ? NORNERIO.Util.AKData.DataParaSQL(this.Data.Value) : string.Empty);
            retornoPerfilApp.AppendFormat("Erro='{0}' ", NORNERIO.Util.AKString.TextoParaXML(this.Erro));
            retornoPerfilApp.AppendFormat("StackTrace='{0}' ", NORNERIO.Util.AKString.TextoParaXML(this.StackTrace));
            // The opening tag closes here, so the status XML appended next becomes the element's
            // content and has to come before the closing tag.
            retornoPerfilApp.AppendFormat("Identificador='{0}'>", NORNERIO.Util.AKString.TextoParaXML(this.Identificador));
                   
            retornoPerfilApp.Append(this.Status.XMLObter());

            retornoPerfilApp.Append("</Erro>");
            return retornoPerfilApp.ToString();
        }

        /// <summary>
        /// Fills the instance it is given rather than returning a new one. The attribute indexer
        /// yields null for a missing attribute, so each .Value read throws NullReferenceException
        /// when an attribute is absent. The node itself is not checked for null.
        /// </summary>
        private void CarregarViaXML(XmlNode pErro, AKPerfilAppErro pAKPerfilAppErro)
        {
            pAKPerfilAppErro.IdAKPerfilApp = AKInt.Converter(pErro.Attributes["IdAKPerfilApp"].Value, 0);
            pAKPerfilAppErro.Arquivo = AKString.XMLParaTexto(pErro.Attributes["Arquivo"].Value);
            pAKPerfilAppErro.Versao = AKString.XMLParaTexto(pErro.Attributes["Versao"].Value);
            pAKPerfilAppErro.Data = AKData.Converter(pErro.Attributes["Data"].Value, null);
            pAKPerfilAppErro.Erro = AKString.XMLParaTexto(pErro.Attributes["Erro"].Value);
            pAKPerfilAppErro.StackTrace = AKString.XMLParaTexto(pErro.Attributes["StackTrace"].Value);
            pAKPerfilAppErro.Identificador = AKString.XMLParaTexto(pErro.Attributes["Identificador"].Value);

            // SelectSingleNode returns null when there is no "status" child, and the next line
            // then throws. The values go into the existing Status object, not a new one.
            var statusXML = pErro.SelectSingleNode("status");
            pAKPerfilAppErro.Status.Codigo = AKInt.Converter(statusXML.Attributes["codigo"].Value, 0);
            pAKPerfilAppErro.Status.Mensagem = AKString.XMLParaTexto(statusXML.Attributes["mensagem"].Value);
        }
    }
}
