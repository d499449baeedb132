/*
 * Holds one entry as a COM-visible object and serializes it to and from a <Lancamento> XML
 * element. The entry has a code, date, description, amount and debit flag, department, group and
 * category triples, and a grouping flag. Both constructors go through PropriedadesIniciar, the
 * XmlNode one by way of CarregarViaXML, so every field, Status included, starts at a known default
 * before any attribute is read. XMLObter writes the fields as single-quoted attributes, with the
 * two booleans as '1' or '0', and then nests the status XML. CarregarViaXML reads them back, turns
 * the flags into bool, and accepts a null node or a missing status child.
 */
using System;
using System.Text;
using System.Xml;
using System.Runtime.InteropServices;
using NORNERIO.Util;

namespace QuavaNix
{
    [Guid("3CB75ACC-F340-46D3-889A-3D6438F4F4D4")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)] 
    public class Lancamento : ILancamento
    {
        private string      _Codigo = string.Empty;
        private DateTime?   _Data = null;
        private string      _Descricao = string.Empty;
        private decimal     _Valor = 0.00M;
        private bool        _eDebito = false;
        private string      _IdDepartamento = string.Empty;
        private string      _CodigoDepartamento = string.Empty;
        private string      _Departamento = string.Empty;
        private string      _IdGrupo = string.Empty;
        private string      _CodigoGrupo = string.Empty;
        private string      _Grupo = string.Empty;
        private string      _IdCategoria = string.Empty;
        private string      _CodigoCategoria = string.Empty;
        private string      _Categoria = string.Empty;
        private bool        _GerarAgrupamento = false;
        /// <summary>
        /// There is no initializer here, so _Status stays null until PropriedadesIniciar runs. Both
        /// constructors and every CarregarViaXML call run it before Status is used.
        /// </summary>
        private RetornoStatus _Status;

        public string Codigo { get => _Codigo; set => _Codigo = value; }
        public DateTime? Data { get => _Data; set => _Data = value; }
        public string Descricao { get => _Descricao; set => _Descricao = value; }
        public decimal Valor { get => _Valor; set => _Valor = value; }
        public bool eDebito { get => _eDebito; set => _eDebito = value; }
        public string IdDepartamento { get => _IdDepartamento; set => _IdDepartamento = value; }
        public string CodigoDepartamento { get => _CodigoDepartamento; set => _CodigoDepartamento = value; }
        public string Departamento { get => _Departamento; set => _Departamento = value; }
        public string IdGrupo { get => _IdGrupo; set => _IdGrupo = value; }
        public string CodigoGrupo { get => _CodigoGrupo; set => _CodigoGrupo = value; }
        public string Grupo { get => _Grupo; set => _Grupo = value; }
        public string IdCategoria { get => _IdCategoria; set => _IdCategoria = value; }
        public string CodigoCategoria { get => _CodigoCategoria; set => _CodigoCategoria = value; }
        public string Categoria { get => _Categoria; set => _Categoria = value; }
        public bool GerarAgrupamento { get => _GerarAgrupamento; set => _GerarAgrupamento = value; }
        public RetornoStatus Status { get => _Status; set => _Status = value; }

        public Lancamento()
        {
            PropriedadesIniciar();
        }

        /// <summary>
        /// This behaves like the default constructor followed by CarregarViaXML, because the loader
        /// resets all fields first. A null node therefore yields a default instance.
        /// </summary>
        public Lancamento(XmlNode  XmlNodelancamento)
        {
            CarregarViaXML(XmlNodelancamento);
        }

        public string XMLObter()
        {
            var retornoLancamento = new System.Text.StringBuilder();
            retornoLancamento.Append("<Lancamento ");
            retornoLancamento.AppendFormat("Codigo='{0}' ", AKString.TextoParaXML(this.Codigo));
            // A null Data is written as an empty attribute. On reading, a Data value is assigned
            // only when AKData.ValidarTipo accepts the text.
            retornoLancamento.AppendFormat("Data='{0}' ", this.Data.HasValue ? AKData.DataParaSQL(this.Data.Value) : string.Empty);
            retornoLancamento.AppendFormat("Descricao='{0}' ", AKString.TextoParaXML(this.Descricao));
            // The amount is formatted by AKDecimal.DecimalParaSQL, and CarregarViaXML parses it
            // back with AKDecimal.Converter using the culture name "en-US" and 0.00M as the other
            // argument.
            retornoLancamento.AppendFormat("Valor='{0}' ", AKDecimal.DecimalParaSQL(this.Valor));

            // The flag is written as '1' or '0' because CarregarViaXML parses it as an integer and
            // then converts that integer to bool.
            if (eDebito)
                retornoLancamento.Append("eDebito='1' ");
            else
                retornoLancamento.Append("eDebito='0' ");

            retornoLancamento.AppendFormat("IdDepartamento='{0}' ", AKString.TextoParaXML(this.IdDepartamento));
            retornoLancamento.AppendFormat("CodigoDepartamento='{0}' ", AKString.TextoParaXML(this.CodigoDepartamento));
            retornoLancamento.AppendFormat("Departamento='{0}' ", NORNERIO.Util.AKString.TextoParaXML(this.Departamento));

            retornoLancamento.AppendFormat("IdGrupo='{0}' ", AKString.TextoParaXML(this.IdGrupo));
            retornoLancamento.AppendFormat("CodigoGrupo='{0}' ", AKString.TextoParaXML(this.CodigoGrupo));
            retornoLancamento.AppendFormat("Grupo='{0}' ", NORNERIO.Util.AKString.TextoParaXML(this.Grupo));

            retornoLancamento.AppendFormat("IdCategoria='{0}' ", AKString.TextoParaXML(this.IdCategoria));
            retornoLancamento.AppendFormat("CodigoCategoria='{0}' ", AKString.TextoParaXML(this.CodigoCategoria));
            retornoLancamento.AppendFormat("Categoria='{0}' ", NORNERIO.Util.AKString.TextoParaXML(this.Categoria));

            // This attribute closes the opening tag, so it must stay last among the attributes.
            // The status XML appended next becomes the element's content.
            if (GerarAgrupamento)
                retornoLancamento.Append("GerarAgrupamento='1'>");
            else
                retornoLancamento.Append("GerarAgrupamento='0'>");

            retornoLancamento.Append(this.Status.XMLObter());

            retornoLancamento.Append("</Lancamento>");
            return retornoLancamento.ToString();
        }

        /// <summary>
        /// This method is public, so an existing instance can be reloaded. PropriedadesIniciar runs
        /// first, so no value from an earlier load survives. Status is replaced by a new object,
        /// which means a reference to the old Status held elsewhere no longer follows this
        /// instance.
        /// </summary>
        public void CarregarViaXML(XmlNode XmlNodelancamento)
        {
            PropriedadesIniciar();

            // A null node leaves every field at its default. A non-null node must carry every
            // attribute read below, because the indexer returns null for a missing one and .Value
            // then throws NullReferenceException.
            if (XmlNodelancamento != null)
            {
                Codigo = AKString.XMLParaTexto(XmlNodelancamento.Attributes["Codigo"].Value);
                // When ValidarTipo rejects the text, Data keeps the null set by
                // PropriedadesIniciar.
                if (AKData.ValidarTipo(XmlNodelancamento.Attributes["Data"].Value))
                    Data = AKData.Converter(XmlNodelancamento.Attributes["Data"].Value, null);
                Descricao = AKString.XMLParaTexto(XmlNodelancamento.Attributes["Descricao"].Value);
                Valor = AKDecimal.Converter(XmlNodelancamento.Attributes["Valor"].Value, 0.00M, "en-US");
                // Convert.ToBoolean on an int is true for any non-zero value, so "1" gives true,
                // "0" gives false, and a value of 2 would also give true.
                eDebito = Convert.ToBoolean(AKInt.Converter(XmlNodelancamento.Attributes["eDebito"].Value,0));
                IdDepartamento = AKString.XMLParaTexto(XmlNodelancamento.Attributes["IdDepartamento"].Value);
                CodigoDepartamento = AKString.XMLParaTexto(XmlNodelancamento.Attributes["CodigoDepartamento"].Value);
                Departamento = AKString.XMLParaTexto(XmlNodelancamento.Attributes["Departamento"].Value);
                IdGrupo = AKString.XMLParaTexto(XmlNodelancamento.Attributes["IdGrupo"].Value);
                CodigoGrupo = AKString.XMLParaTexto(XmlNodelancamento.Attributes["CodigoGrupo"].Value);
                Grupo = AKString.XMLParaTexto(XmlNodelancamento.Attributes["Grupo"].Value);
                IdCategoria = AKString.XMLParaTexto(XmlNodelancamento.Attributes["IdCategoria"].Value);
                CodigoCategoria = AKString.XMLParaTexto(XmlNodelancamento.Attributes["CodigoCategoria"].Value);
                Categoria = AKString.XMLParaTexto(XmlNodelancamento.Attributes["Categoria"].Value);
                GerarAgrupamento = Convert.ToBoolean(AKInt.Converter(XmlNodelancamento.Attributes["GerarAgrupamento"].Value, 0));

                var XmlNodelancamentoStatus = XmlNodelancamento.SelectSingleNode("status");
                // Unlike the attributes, the status child is optional. Without it, Status keeps
                // the fresh, default object created by PropriedadesIniciar.
                if (XmlNodelancamentoStatus != null)
                {
                    this.Status.Codigo = AKInt.Converter(XmlNodelancamentoStatus.Attributes["codigo"].Value, 0);
                    this.Status.Mensagem = AKString.XMLParaTexto(XmlNodelancamentoStatus.Attributes["mensagem"].Value);
                }
            }
        }

        /// <summary>
        /// Assigns the backing fields directly rather than through the properties, using the same
        /// defaults as the field initializers. It is the only place in this class where a
        /// RetornoStatus is created.
        /// </summary>
        private void PropriedadesIniciar()
        {
            this._Codigo = string.Empty;
            this._Data = null;
            this._Descricao = string.Empty;
            this._Valor = 0.00M;
            this._eDebito = false;

            this._IdDepartamento = string.Empty;
            this._CodigoDepartamento = string.Empty;
            this._Departamento = string.Empty;
            this._IdGrupo = string.Empty;
            this._CodigoGrupo = string.Empty;
            this._Grupo = string.Empty;
            this._IdCategoria = string.Empty;
            this._CodigoCategoria = string.Empty;
            this._Categoria = string.Empty;
            this._GerarAgrupamento = false;

            this._Status = new RetornoStatus();
        }
    }
}
