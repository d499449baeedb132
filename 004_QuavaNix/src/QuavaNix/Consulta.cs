/*
 * Builds a COM-visible query object that holds parameters, a status and a list of results, either
 * empty or filled from an XML string. CarregarViaXML first resets all three fields through
 * PropriedadesIniciar. It then reads the first parametros and status elements and turns every item
 * element into a ConsultaResultado appended to Resultado. The setters replace whole objects, so
 * callers can also fill the fields directly.
 */
using System;

namespace QuavaNix
{
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(
        System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.Guid("EAAF7F3B-5C35-4E88-898F-E273C36F221C")]
    public class Consulta : IConsulta
    {
        private ConsultaParametro _Parametros = new ConsultaParametro();
        private System.Collections.ArrayList _Resultado = new System.Collections.ArrayList();
        private RetornoStatus _Status = new RetornoStatus();

        /// <summary>
        /// Parametros da consulta.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(true)]
        public ConsultaParametro Parametros
        {
            set { _Parametros = value; }
            get { return _Parametros; }
        }

        /// <summary>
        /// Resultado da consulta.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(true)]
        public System.Collections.ArrayList Resultado
        {
            set { _Resultado = value; }
            get { return _Resultado; }
        }

        /// <summary>
        /// Informa o status do processamento
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(true)]
        public RetornoStatus Status
        {
            set { _Status = value; }
            get { return _Status; }
        }

        /// <summary>
        /// Contruir nova instancia da classe Consulta.
        /// </summary>
        public Consulta()
        {
            this.PropriedadesIniciar();
        }

        /// <summary>
        /// Contruir nova instancia da classe Consulta.
        /// </summary>
        /// <param name="pXml">XML para preencher o objeto</param>
        public Consulta(String pXml)
        {
            this.CarregarViaXML(pXml);
        }

        public void CarregarViaXML(String pXml)
        {
            // Resetting first means a second load replaces earlier data instead of adding more
            // items to the existing Resultado list.
            this.PropriedadesIniciar();
            System.Xml.XmlDocument vXmlDocument = new System.Xml.XmlDocument();
            // A null resolver keeps LoadXml from fetching external resources, such as DTDs, that
            // the input refers to.
            vXmlDocument.XmlResolver = null;
            vXmlDocument.LoadXml(pXml);
            System.Xml.XmlNodeList vXmlNodeList;

            // GetElementsByTagName matches at any depth, and only the first match is read. If a
            // named attribute is missing, the indexer returns null and reading Value throws
            // NullReferenceException.
            vXmlNodeList = vXmlDocument.GetElementsByTagName("parametros");
            if (vXmlNodeList.Count > 0)
            {
                this._Parametros.Empresa = vXmlNodeList[0].Attributes["empresa"].Value;
                this._Parametros.Tabela = vXmlNodeList[0].Attributes["tabela"].Value;
                this._Parametros.Descricao = vXmlNodeList[0].Attributes["descricao"].Value;
            }
            vXmlNodeList = vXmlDocument.GetElementsByTagName("status");
            if (vXmlNodeList.Count > 0)
            {
                this._Status.Codigo = NORNERIO.Util.AKInt.Converter(vXmlNodeList[0].Attributes["codigo"].Value, 0);
                this._Status.Mensagem = NORNERIO.Util.AKString.XMLParaTexto(vXmlNodeList[0].Attributes["mensagem"].Value);
            }
            // Items come from anywhere in the document, in document order. For example, <item
            // id="7" descricao="Caixa"/> becomes a ConsultaResultado with Id 7 and Descricao
            // "Caixa". With no item elements, Resultado stays empty.
            vXmlNodeList = vXmlDocument.GetElementsByTagName("item");
            ConsultaResultado vAcao;
            foreach (System.Xml.XmlNode vXmlNode in vXmlNodeList)
            {
                vAcao = new ConsultaResultado();
                vAcao.Id = NORNERIO.Util.AKInt.Converter(vXmlNode.Attributes["id"].Value, 0);
                vAcao.Descricao = vXmlNode.Attributes["descricao"].Value;
                this._Resultado.Add(vAcao);
            }
        }

        /// <summary>
        /// The parameterless constructor also calls this, so new and loaded instances both start
        /// from fresh, empty objects.
        /// </summary>
        private void PropriedadesIniciar()
        {
            _Parametros = new ConsultaParametro();
            _Resultado = new System.Collections.ArrayList();
            _Status = new RetornoStatus();
        }
    }
}
