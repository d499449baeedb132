/*
 * Carries one person record with a nested status result and converts it to and from XML. XMLObter
 * writes a Pessoa element whose attributes hold the fields and whose only child is the status
 * element from RetornoStatus.XMLObter. The XmlNode constructor reads the same shape back through
 * CarregarViaXML. Pessoas builds and parses lists of these elements.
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
    [Guid("93E3309C-E746-40CD-AE08-C0357AC6C12B")]
    public class Pessoa : IPessoa
    {
        private int _IdPessoa = 0;
        private string _Nome = string.Empty;
        private string _Identificacao = string.Empty;
        private string _TipoPessoa = string.Empty;
        private string _Email = string.Empty;
        /// <summary>
        /// Created up front so that CarregarViaXML can assign Status.Codigo and Status.Mensagem
        /// directly and XMLObter can call Status.XMLObter. Setting Status to null makes both of
        /// them throw.
        /// </summary>
        private RetornoStatus _Status = new RetornoStatus();

        public int IdPessoa { get => _IdPessoa; set => _IdPessoa = value; }
        public string Nome { get => _Nome; set => _Nome = value; }
        public string Identificacao { get => _Identificacao; set => _Identificacao = value; }
        public string TipoPessoa { get => _TipoPessoa; set => _TipoPessoa = value; }
        public string Email { get => _Email; set => _Email = value; }
        public RetornoStatus Status { get => _Status; set => _Status = value; }

        public Pessoa()
        {
        }

        public Pessoa(XmlNode pPessoa)
        {
            CarregarViaXML(pPessoa, this);
        }

        public string XMLObter()
        {
            StringBuilder xml = new StringBuilder();

            xml.Append("<Pessoa ");
            xml.AppendFormat("IdPessoa='{0}' ", IdPessoa);
            xml.AppendFormat("Nome='{0}' ", AKString.TextoParaXML(Nome));
            xml.AppendFormat("Identificacao='{0}' ", AKString.TextoParaXML(Identificacao));
            xml.AppendFormat("TipoPessoa='{0}' ", AKString.TextoParaXML(TipoPessoa));
            // Ends with '>' rather than '/>', so the status element is nested inside and the
            // closing tag follows it.
            xml.AppendFormat("Email='{0}'>", AKString.TextoParaXML(Email));
            xml.Append(Status.XMLObter());
            xml.Append("</Pessoa>");

            return xml.ToString();
        }

        private void CarregarViaXML(XmlNode pPessoa, Pessoa pPessoaCarregada)
        {
            pPessoaCarregada.IdPessoa = AKInt.Converter(pPessoa.Attributes["IdPessoa"].Value, 0);
            pPessoaCarregada.Nome = AKString.XMLParaTexto(pPessoa.Attributes["Nome"].Value);
            pPessoaCarregada.Identificacao = AKString.XMLParaTexto(pPessoa.Attributes["Identificacao"].Value);
            pPessoaCarregada.TipoPessoa = AKString.XMLParaTexto(pPessoa.Attributes["TipoPessoa"].Value);
            pPessoaCarregada.Email = AKString.XMLParaTexto(pPessoa.Attributes["Email"].Value);

            // Looks for a direct child named 'status' in lowercase, which matches what
            // RetornoStatus writes. If the child is absent, vStatus is null and the next line
            // throws NullReferenceException.
            XmlNode vStatus = pPessoa.SelectSingleNode("status");
            pPessoaCarregada.Status.Codigo = AKInt.Converter(vStatus.Attributes["codigo"].Value, 0);
            pPessoaCarregada.Status.Mensagem = AKString.XMLParaTexto(vStatus.Attributes["mensagem"].Value);
        }
    }
}
