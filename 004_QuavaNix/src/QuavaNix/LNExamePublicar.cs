/*
 * Carries one Exame record and converts it to and from an Exame element: scalar attributes plus an
 * LNExameTipo, three LNIdentificacao children and a RetornoStatus. Both constructors leave every
 * child object non-null. The parameterless one does it through PropriedadesIniciar, and the string
 * one because CarregarViaXML calls it first. XMLObter needs this when it appends each child's XML.
 * Empresa travels under the attribute name IdCOMEmpresa in both directions.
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
    [Guid("10326E8F-AEDF-4429-964A-87DACC05A978")]
    public class LNExamePublicar : ILNExamePublicar
    {
        private string _Empresa = string.Empty;
        private string _ExameNumero = string.Empty;
        private string _NomePaciente = string.Empty;
        /// <summary>
        /// Both dates stay null until set or loaded. XMLObter writes a null one as an empty
        /// attribute value.
        /// </summary>
        private DateTime? _ExameData = null;
        private DateTime? _DataPublicacao = null;
        private int _QuantidadeDePaginas = 0;
        private int _IdAcao = 0;
        private LNExameTipo _ExameTipo;
        private LNIdentificacao _Paciente;
        private LNIdentificacao _Requisitante;
        private LNIdentificacao _Procedencia;
        private RetornoStatus _Status;

        public string Empresa { get => _Empresa; set => _Empresa = value; }
        public string ExameNumero { get => _ExameNumero; set => _ExameNumero = value; }
        public string NomePaciente { get => _NomePaciente; set => _NomePaciente = value; }
        public DateTime? ExameData { get => _ExameData; set => _ExameData = value; }
        public DateTime? DataPublicacao { get => _DataPublicacao; set => _DataPublicacao = value; }
        public int QuantidadeDePaginas { get => _QuantidadeDePaginas; set => _QuantidadeDePaginas = value; }
        public int IdAcao { get => _IdAcao; set => _IdAcao = value; }
        public LNExameTipo ExameTipo { get => _ExameTipo; set => _ExameTipo = value; }
        public LNIdentificacao Paciente { get => _Paciente; set => _Paciente = value; }
        public LNIdentificacao Requisitante { get => _Requisitante; set => _Requisitante = value; }
        public LNIdentificacao Procedencia { get => _Procedencia; set => _Procedencia = value; }
        public RetornoStatus Status { get => _Status; set => _Status = value; }

        public LNExamePublicar()
        {
            PropriedadesIniciar();
        }

        public LNExamePublicar(string pXml)
        {
            CarregarViaXML(pXml);
        }

        public string XMLObter()
        {
            StringBuilder xml = new StringBuilder();

            xml.Append("<Exame ");
            xml.AppendFormat("IdCOMEmpresa='{0}' ", AKString.TextoParaXML(Empresa));
            xml.AppendFormat("ExameNumero='{0}' ", AKString.TextoParaXML(ExameNumero));
            xml.AppendFormat("NomePaciente='{0}' ", AKString.TextoParaXML(NomePaciente));
            // A date with a value is formatted by AKData.DataParaSQL, and a null one becomes
            // ExameData=''. The attribute is therefore always present, and the reader's Attributes
            // lookup finds it.
            xml.AppendFormat("ExameData='{0}' ", ExameData.HasValue ? AKData.DataParaSQL(ExameData.Value) : string.Empty);
            xml.AppendFormat("DataPublicacao='{0}' ", DataPublicacao.HasValue ? AKData.DataParaSQL(DataPublicacao.Value) : string.Empty);
            xml.AppendFormat("QuantidadeDePaginas='{0}' ", QuantidadeDePaginas);
            // IdAcao closes the opening tag. The children follow in a fixed order: ExameTipo,
            // Paciente, Requisitante, Procedencia, then Status. The three LNIdentificacao objects
            // are told apart only by the element name passed to their XMLObter.
            xml.AppendFormat("IdAcao='{0}'>", IdAcao);
            xml.Append(ExameTipo.XMLObter());
            xml.Append(Paciente.XMLObter("Paciente"));
            xml.Append(Requisitante.XMLObter("Requisitante"));
            xml.Append(Procedencia.XMLObter("Procedencia"));
            xml.Append(Status.XMLObter());
            xml.Append("</Exame>");

            return xml.ToString();
        }

        public void CarregarViaXML(string pXml)
        {
            // Rebuilds the child objects before parsing, so a reload never keeps children from an
            // earlier load. ExameData and DataPublicacao are not reset and keep earlier values
            // when the new dates fail AKData.ValidarTipo.
            PropriedadesIniciar();
            XmlDocument xDoc = new XmlDocument();
            xDoc.XmlResolver = null;
            xDoc.LoadXml(pXml);

            XmlNodeList xmlExame = xDoc.GetElementsByTagName("Exame");
            if (xmlExame.Count > 0)
            {
                XmlNode vExame = xmlExame[0];
                Empresa = AKString.XMLParaTexto(vExame.Attributes["IdCOMEmpresa"].Value);
                ExameNumero = AKString.XMLParaTexto(vExame.Attributes["ExameNumero"].Value);
                NomePaciente = AKString.XMLParaTexto(vExame.Attributes["NomePaciente"].Value);
                if (AKData.ValidarTipo(vExame.Attributes["ExameData"].Value))
                    ExameData = AKData.Converter(vExame.Attributes["ExameData"].Value, null);
                if (AKData.ValidarTipo(vExame.Attributes["DataPublicacao"].Value))
                    DataPublicacao = AKData.Converter(vExame.Attributes["DataPublicacao"].Value, null);
                QuantidadeDePaginas = AKInt.Converter(vExame.Attributes["QuantidadeDePaginas"].Value, 0);
                IdAcao = AKInt.Converter(vExame.Attributes["IdAcao"].Value, 0);
                // SelectSingleNode returns null when a child is missing. The LNExameTipo
                // constructor then throws on .Attributes, so an ExameTipo child is required.
                ExameTipo = new LNExameTipo(vExame.SelectSingleNode("ExameTipo"));
                Paciente = new LNIdentificacao(vExame.SelectSingleNode("Paciente"));
                Requisitante = new LNIdentificacao(vExame.SelectSingleNode("Requisitante"));
                Procedencia = new LNIdentificacao(vExame.SelectSingleNode("Procedencia"));

                // The names here are lowercase (status, codigo, mensagem) and XML names are
                // case-sensitive, so an element spelled Status would not match and vStatus would
                // be null. The values are written into the RetornoStatus created by
                // PropriedadesIniciar rather than into a new object.
                XmlNode vStatus = vExame.SelectSingleNode("status");
                Status.Codigo = AKInt.Converter(vStatus.Attributes["codigo"].Value, 0);
                Status.Mensagem = AKString.XMLParaTexto(vStatus.Attributes["mensagem"].Value);
            }
        }

        private void PropriedadesIniciar()
        {
            _ExameTipo = new LNExameTipo();
            _Paciente = new LNIdentificacao();
            _Requisitante = new LNIdentificacao();
            _Procedencia = new LNIdentificacao();
            _Status = new RetornoStatus();
        }
    }
}
