/*
 * Defines COM-visible data objects that move company, action, application-restart and status data
 * to and from XML strings. Each top-level class's CarregarViaXML parses a string with XmlDocument
 * and fills its own properties. It hands child nodes to the collection classes (AcaoCol, AppCol,
 * AplicativoReiniciarCol), which build one item per matching child element. Where an XMLObter
 * exists, it assembles the same element shape by string formatting and appends the nested objects'
 * own XMLObter output. A shared RetornoStatus carries the status code and message; loading
 * overwrites its fields in place rather than replacing the object.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml;
using NORNERIO.Util;

namespace QuavaNix
{
#region ExecutarConcluir

    /// <summary>
    /// The fixed Guid is the class identity COM clients register against, so changing it leaves
    /// existing registrations pointing nowhere; ClassInterfaceType.None generates no class
    /// interface, so COM callers reach members only through IExecutarConcluir.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [Guid("C36779FC-12BB-4E11-8101-736C7F0CC63B")]
    public class ExecutarConcluir : IExecutarConcluir
    {
        #region Construtor

        /// <summary>
        /// Empty instance for callers that set IdCOMEmpresa, IdAcao and Status by hand before
        /// calling XMLObter.
        /// </summary>
        public ExecutarConcluir()
        {
            _Status = new RetornoStatus();
        }

        /// <summary>
        /// Field initializers run before this body, so _Status already exists when CarregarViaXML
        /// writes its Codigo and Mensagem; malformed XML makes LoadXml throw out of the
        /// constructor.
        /// </summary>
        public ExecutarConcluir(string pXml)
        {
            CarregarViaXML(pXml);
        }

        #endregion

        #region Atributos

        private string _IdCOMEmpresa = string.Empty;
        private int _IdAcao = 0;
        /// <summary>
        /// Loading writes into this instance instead of assigning a new one, so a RetornoStatus
        /// reference taken earlier from Status sees the loaded code and message.
        /// </summary>
        private RetornoStatus _Status = new RetornoStatus();

        [ComVisible(true)]
        public string IdCOMEmpresa
        {
            get { return _IdCOMEmpresa; }
            set { _IdCOMEmpresa = value; }
        }

        [ComVisible(true)]
        public int IdAcao
        {
            get { return _IdAcao; }
            set { _IdAcao = value; }
        }

        [ComVisible(true)]
        public RetornoStatus Status
        {
            get { return _Status; }
            set { _Status = value; }
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Produces one AKExecutarConcluir element with the status markup nested inside; for IdAcao
        /// 7 the opening tag carries IdAcao='7'.
        /// </summary>
        public string XMLObter()
        {
            StringBuilder xml = new StringBuilder();

            // Attribute values are wrapped in single quotes, so the company text goes through
            // TextoParaXML, while the integer IdAcao is written as is.
            xml.AppendFormat("<AKExecutarConcluir IdCOMEmpresa='{0}' IdAcao='{1}'>", AKString.TextoParaXML(IdCOMEmpresa), IdAcao);
            // Status markup must come before the closing tag so that it ends up as a child of the
            // root element.
            xml.Append(Status.XMLObter());
            xml.Append("</AKExecutarConcluir>");

            return xml.ToString();
        }

        /// <summary>
        /// Reads the first AKExecutarConcluir element; if there is none, every property keeps its
        /// current value and no error is raised.
        /// </summary>
        public void CarregarViaXML(string pXml)
        {
            XmlDocument doc = new XmlDocument();
            // With no resolver, loading does not fetch any external DTD or entity that the input
            // text refers to.
            doc.XmlResolver = null;
            doc.LoadXml(pXml);

            // GetElementsByTagName is case-sensitive and matches at any depth, so the root may sit
            // anywhere in the input; only the first match is used.
            XmlNodeList xmlAKExecutarConcluir = doc.GetElementsByTagName("AKExecutarConcluir");

            if (xmlAKExecutarConcluir.Count > 0)
            {
                // A missing attribute makes the indexer return null and the Value access throw
                // NullReferenceException; the text is used as the parser returns it, with no
                // XMLParaTexto step.
                IdCOMEmpresa = xmlAKExecutarConcluir[0].Attributes["IdCOMEmpresa"].Value;
                IdAcao = AKInt.Converter(xmlAKExecutarConcluir[0].Attributes["IdAcao"].Value, 0);

                // The status element is searched across the whole document, not only under the
                // matched root, and the first one in document order wins.
                XmlNodeList status = doc.GetElementsByTagName("status");
                if (status.Count > 0)
                {
                    // Both codigo and mensagem attributes must be present, or the Value access
                    // throws; the message goes through XMLParaTexto before being stored.
                    _Status.Codigo = AKInt.Converter(status[0].Attributes["codigo"].Value, 0);
                    _Status.Mensagem = AKString.XMLParaTexto(status[0].Attributes["mensagem"].Value);
                }
            }
        }
        #endregion
    }

    #endregion

#region AKExecutar

    /// <summary>
    /// Load-only counterpart that holds a list of actions; it has no XMLObter, so it is filled from
    /// XML or by setting its properties.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [Guid("A9EEA4B8-11E2-4E77-9B79-53101FED5486")]
    public class AKExecutar : IAKExecutar
    {
        #region Construtor

        public AKExecutar()
        {
            _Status = new RetornoStatus();
        }

        public AKExecutar(string pXml)
        {
            CarregarViaXML(pXml);
        }

        #endregion

        #region Atributos

        private string _IdCOMEmpresa = string.Empty;
        /// <summary>
        /// Starts as an empty list so Acoes is never null before a load; a successful load replaces
        /// it with a new collection.
        /// </summary>
        private AcaoCol _Acoes = new AcaoCol();
        private RetornoStatus _Status = new RetornoStatus();

        [ComVisible(true)]
        public string IdCOMEmpresa
        {
            get { return _IdCOMEmpresa; }
            set { _IdCOMEmpresa = value; }
        }

        [ComVisible(true)]
        public AcaoCol Acoes
        {
            get { return _Acoes; }
            set { _Acoes = value; }
        }

         [ComVisible(true)]
        public RetornoStatus Status
        {
            get { return _Status; }
            set { _Status = value; }
        }

        #endregion

         #region Métodos

        /// <summary>
        /// Reads the first AKExecutarObter element, its Acoes child and the document's first status
        /// element; with no such root nothing changes.
        /// </summary>
        public void CarregarViaXML(string pXml)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(pXml);

            // The expected root tag is AKExecutarObter, which differs from the class name, so
            // inputs must use that tag to be read.
            XmlNodeList xmlAKExecutar = doc.GetElementsByTagName("AKExecutarObter");

            if (xmlAKExecutar.Count > 0)
            {
                IdCOMEmpresa = xmlAKExecutar[0].Attributes["IdCOMEmpresa"].Value;

                // The relative path matches only direct Acoes children of the root; when there are
                // none, AcaoCol receives an empty list and Acoes becomes an empty collection.
                XmlNodeList xmlAcoes = xmlAKExecutar[0].SelectNodes("Acoes");
                Acoes = new AcaoCol(xmlAcoes);

                XmlNodeList status = doc.GetElementsByTagName("status");
                if (status.Count > 0)
                {
                    _Status.Codigo = AKInt.Converter(status[0].Attributes["codigo"].Value, 0);
                    _Status.Mensagem = AKString.XMLParaTexto(status[0].Attributes["mensagem"].Value);
                }
            }
        }
        #endregion

    }

    #endregion  

#region AKPerfilAppReiniciarSalvar

 /// <summary>
 /// Pairs a company id with a single application-restart entry and a status; XMLObter and
 /// CarregarViaXML use the same PerfilApp, App and status tags, so output from one can be read by
 /// the other.
 /// </summary>
 [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [Guid("69650380-BA75-41E0-B0C5-EF5F52360A32")]
    public class AKPerfilAppReiniciarSalvar : IAKPerfilAppReiniciarSalvar
    {
        #region Construtor

        public AKPerfilAppReiniciarSalvar()
        {
            _Status = new RetornoStatus();
        }

        public AKPerfilAppReiniciarSalvar(string pXml)
        {
            CarregarViaXML(pXml);
        }

        #endregion

        #region Atributos

        private string _IdCOMEmpresa = string.Empty;
        /// <summary>
        /// Preinitialized so that XMLObter works on a fresh instance and so that a document with no
        /// App element leaves a usable object.
        /// </summary>
        private AplicativoReiniciarSalvar _AplicativoReiniciarSalvar = new AplicativoReiniciarSalvar();
        private RetornoStatus _Status = new RetornoStatus();

        [ComVisible(true)]
        public string IdCOMEmpresa
        {
            get { return _IdCOMEmpresa; }
            set { _IdCOMEmpresa = value; }
        }

        [ComVisible(true)]
        public AplicativoReiniciarSalvar AppReiniciarSalvar
        {
            get { return _AplicativoReiniciarSalvar; }
            set { _AplicativoReiniciarSalvar = value; }
        }

        [ComVisible(true)]
        public RetornoStatus Status
        {
            get { return _Status; }
            set { _Status = value; }
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Nests the App element produced by AplicativoReiniciarSalvar.XMLObter and then the status
        /// markup inside a PerfilApp element carrying the escaped company id.
        /// </summary>
        public string XMLObter()
        {
            StringBuilder xml = new StringBuilder();

            xml.AppendFormat("<PerfilApp IdCOMEmpresa='{0}'>", AKString.TextoParaXML(IdCOMEmpresa));            
            xml.Append(AppReiniciarSalvar.XMLObter());
            xml.Append(Status.XMLObter());
            xml.Append("</PerfilApp>");

            return xml.ToString();
        }

        public void CarregarViaXML(string pXml)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(pXml);

            XmlNodeList xmlPerfilApp = doc.GetElementsByTagName("PerfilApp");

            if (xmlPerfilApp.Count > 0)
            {
                // The id is decoded with XMLParaTexto, matching the TextoParaXML escaping applied
                // by XMLObter.
                IdCOMEmpresa = AKString.XMLParaTexto(xmlPerfilApp[0].Attributes["IdCOMEmpresa"].Value);

                // App is matched anywhere in the document, not only under PerfilApp; when none
                // exists, the current AppReiniciarSalvar instance is kept unchanged.
                XmlNodeList xmlApplicativo = doc.GetElementsByTagName("App");
                if (xmlApplicativo.Count > 0) AppReiniciarSalvar = new AplicativoReiniciarSalvar(xmlApplicativo[0]);

                XmlNodeList status = doc.GetElementsByTagName("status");
                if (status.Count > 0)
                {
                    _Status.Codigo = AKInt.Converter(status[0].Attributes["codigo"].Value, 0);
                    _Status.Mensagem = AKString.XMLParaTexto(status[0].Attributes["mensagem"].Value);
                }
            }
        }
        #endregion
    }
#endregion

#region  AKPerfilAppReiniciar

  /// <summary>
  /// Load-only holder of several restart entries read from PerfilApp/Apps/App, together with a
  /// company id and status.
  /// </summary>
  [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [Guid("955418A4-E9C0-443B-9D3D-75EEF800D25C")]
    public class AKPerfilAppReiniciar : IAKPerfilAppReiniciar
    {
        #region Construtor
        public AKPerfilAppReiniciar()
        {
            _Status = new RetornoStatus();
        }

        public AKPerfilAppReiniciar(string pXml)
        {
            CarregarViaXML(pXml);
        }
        #endregion

        #region Atributos

        private string _IdCOMEmpresa = string.Empty;
        private AplicativoReiniciarCol _AplicativosReiniciar = new AplicativoReiniciarCol();
        private RetornoStatus _Status = new RetornoStatus();

        [ComVisible(true)]
        public string IdCOMEmpresa
        {
            get { return _IdCOMEmpresa; }
            set { _IdCOMEmpresa = value; }
        }

        [ComVisible(true)]
        public AplicativoReiniciarCol AplicativosReiniciar
        {
            get { return _AplicativosReiniciar; }
            set { _AplicativosReiniciar = value; }
        }

         [ComVisible(true)]
        public RetornoStatus Status
        {
            get { return _Status; }
            set { _Status = value; }
        }

        #endregion

         #region Métodos

        public void CarregarViaXML(string pXml)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(pXml);

            XmlNodeList xmlPerfilApp = doc.GetElementsByTagName("PerfilApp");

            if (xmlPerfilApp.Count > 0)
            {
                // Read as the parser returns it; a missing attribute throws
                // NullReferenceException.
                IdCOMEmpresa = xmlPerfilApp[0].Attributes["IdCOMEmpresa"].Value;

                // Only direct Apps children of PerfilApp count; the collection constructor then
                // reads just the first of them.
                XmlNodeList xmlApps = xmlPerfilApp[0].SelectNodes("Apps");
                AplicativosReiniciar = new AplicativoReiniciarCol(xmlApps);

                XmlNodeList status = doc.GetElementsByTagName("status");
                if (status.Count > 0)
                {
                    _Status.Codigo = AKInt.Converter(status[0].Attributes["codigo"].Value, 0);
                    _Status.Mensagem = AKString.XMLParaTexto(status[0].Attributes["mensagem"].Value);
                }
            }
        }
        #endregion
    }
#endregion

#region  AKPerfilApp

  /// <summary>
  /// Reads the same PerfilApp/Apps/App shape as AKPerfilAppReiniciar, but builds each entry as an
  /// App inside an AppCol.
  /// </summary>
  [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [Guid("576E5394-ADBB-456A-96BD-191C96FD00FD")]
    public class AKPerfilApp : IAKPerfilApp
    {
        #region Construtor
        public AKPerfilApp()
        {
            _Status = new RetornoStatus();
        }

        public AKPerfilApp(string pXml)
        {
            CarregarViaXML(pXml);
        }
        #endregion
        #region Atributos

        private string _IdCOMEmpresa = string.Empty;
        private AppCol _Apps = new AppCol();
        private RetornoStatus _Status = new RetornoStatus();

        [ComVisible(true)]
        public string IdCOMEmpresa
        {
            get { return _IdCOMEmpresa; }
            set { _IdCOMEmpresa = value; }
        }

        [ComVisible(true)]
        public AppCol Apps
        {
            get { return _Apps; }
            set { _Apps = value; }
        }

         [ComVisible(true)]
        public RetornoStatus Status
        {
            get { return _Status; }
            set { _Status = value; }
        }

        #endregion

         #region Métodos

        public void CarregarViaXML(string pXml)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(pXml);

            XmlNodeList xmlPerfilApp = doc.GetElementsByTagName("PerfilApp");

            if (xmlPerfilApp.Count > 0)
            {
                IdCOMEmpresa = xmlPerfilApp[0].Attributes["IdCOMEmpresa"].Value;

                // With no Apps child the result is an empty AppCol, which replaces any earlier
                // contents.
                XmlNodeList xmlApps = xmlPerfilApp[0].SelectNodes("Apps");
                Apps = new AppCol(xmlApps);

                XmlNodeList status = doc.GetElementsByTagName("status");
                if (status.Count > 0)
                {
                    _Status.Codigo = AKInt.Converter(status[0].Attributes["codigo"].Value, 0);
                    _Status.Mensagem = AKString.XMLParaTexto(status[0].Attributes["mensagem"].Value);
                }
            }
        }
        #endregion
    }
#endregion

    /// <summary>
    /// One action record: two integer ids and an instruction text, read from or written to a
    /// self-closing Acao element.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [Guid("9B267BF3-D3E0-4DCA-A4B4-1D2542B51049")]
    public class Acao : IAcao
    {
         #region Construtor

        public Acao()
        {
        }

        /// <summary>
        /// Used by AcaoCol for every Acao node; the node must carry IdAcao, IdBD and Instrucao
        /// attributes.
        /// </summary>
        public Acao(XmlNode pAcao)        
        {
            CarregarViaXML(pAcao, this);
        }

        #endregion
        #region Atributos

        private int _IdAcao = new int();
        public int IdAcao
        {
            get { return _IdAcao; }
            set { _IdAcao = value; }
        }

        private int _IdBD = new int();
        public int IdBD
        {
            get { return _IdBD; }
            set { _IdBD = value; }
        }

            private string _Instrucao = string.Empty;
        public string Instrucao
        {
            get { return _Instrucao; }
            set { _Instrucao = value; }
        }

        #endregion

        #region Métodos

        /// <summary>
        /// With IdAcao 5 and IdBD 2 the result begins with IdAcao='5' IdBD='2', and the instruction
        /// is escaped because it sits inside single quotes.
        /// </summary>
        public string XMLObter()
        {
            StringBuilder xml = new StringBuilder();

            xml.Append("<Acao ");
            xml.AppendFormat("IdAcao='{0}' ", IdAcao);
            xml.AppendFormat("IdBD='{0}' ", IdBD);
            xml.AppendFormat("Instrucao='{0}'/>", AKString.TextoParaXML(Instrucao));

            return xml.ToString();
        }

        /// <summary>
        /// Fills the instance passed in, which the constructor gives as this; the integer ids go
        /// through AKInt.Converter with 0 as its second argument.
        /// </summary>
        private void CarregarViaXML(XmlNode pXmlAcao, Acao pAcao)
        {
            pAcao.IdAcao = AKInt.Converter(pXmlAcao.Attributes["IdAcao"].Value, 0);            
            pAcao.IdBD = AKInt.Converter(pXmlAcao.Attributes["IdBD"].Value, 0);
            pAcao.Instrucao = AKString.XMLParaTexto(pXmlAcao.Attributes["Instrucao"].Value);
        }

        #endregion
    }

    /// <summary>
    /// List of Acao built from the Acoes elements found under the parent root.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [Guid("0B49A5A9-A736-4A7C-BEE4-99B8B4EB8274")]
    public class AcaoCol : System.Collections.Generic.List<Acao>
    {
         #region Construtor
        public AcaoCol()
        {
        }

        public AcaoCol(XmlNodeList pXmlAcoes)
        {
            CarregarViaXML(pXmlAcoes, this);
        }
        #endregion

        #region Métodos

        /// <summary>
        /// Only the first node of the list is read; given two Acoes elements holding two and one
        /// Acao children, the collection ends up with two items, and an empty list gives an empty
        /// collection.
        /// </summary>
        private void CarregarViaXML(XmlNodeList pXmlAcoes, AcaoCol pAcoes)
        {
            if (pXmlAcoes.Count > 0)
            {
                Acao obj;
                XmlNodeList nos = pXmlAcoes[0].SelectNodes("Acao");

                foreach (XmlNode no in nos)
                {
                    obj = new Acao(no);
                    pAcoes.Add(obj);
                }
            }
        }
        #endregion
    }

       /// <summary>
       /// List of App built from the first Apps element passed in, one App per direct App child.
       /// </summary>
       [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [Guid("C00530E2-100B-41BC-BEE9-E1E42D49FEAF")]
    public class AppCol : System.Collections.Generic.List<App>
    {
        #region Construtor
        public AppCol()
        {
        }

        public AppCol(XmlNodeList pXmlApps)
        {
            CarregarViaXML(pXmlApps, this);
        }
        #endregion

        #region Métodos

        /// <summary>
        /// Each App child becomes an item in document order; later Apps elements in the list are
        /// ignored.
        /// </summary>
        private void CarregarViaXML(XmlNodeList pXmlApps, AppCol pApps)
        {
            if (pXmlApps.Count > 0)
            {
                App obj;
                XmlNodeList nos = pXmlApps[0].SelectNodes("App");

                foreach (XmlNode no in nos)
                {
                    obj = new App(no);
                    pApps.Add(obj);
                }
            }
        }
        #endregion
    }


        /// <summary>
        /// One restart entry: application id, restart id and an optional restart date, written as
        /// or read from a self-closing App element.
        /// </summary>
        [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [Guid("86408DA6-923F-456C-B61A-7654A8B4F32C")]
    public class AplicativoReiniciarSalvar : IAplicativoReiniciarSalvar
    {
         #region Construtor
        public AplicativoReiniciarSalvar()
        {
        }

        public AplicativoReiniciarSalvar(XmlNode pApp)
        {
            CarregarViaXML(pApp, this);
        }
        #endregion

        #region Atributos

        private int _IdApp = new int();        
        private int _IdAppReiniciar = new int();        
        /// <summary>
        /// Null means no restart date, which XMLObter writes as an empty DataReinicio attribute.
        /// </summary>
        private DateTime? _DataReinicio = null;

        public int IdApp
        {
            get { return _IdApp; }
            set { _IdApp = value; }
        }


        public int IdAppReiniciar
        {
            get { return _IdAppReiniciar; }
            set { _IdAppReiniciar = value; }
        }

        public DateTime? DataReinicio
        {
            get { return _DataReinicio; }
            set { _DataReinicio = value; }
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Always writes the DataReinicio attribute, formatted with AKData.DataParaSQL when a value
        /// exists and as '' otherwise, so readers find all three attributes.
        /// </summary>
        public string XMLObter()
        {
            StringBuilder xml = new StringBuilder();

            xml.Append("<App ");
            xml.AppendFormat("IdApp='{0}' ", IdApp);
            xml.AppendFormat("IdAppReiniciar='{0}' ", IdAppReiniciar);
            if (DataReinicio.HasValue)
                xml.AppendFormat("DataReinicio='{0}'/>", AKData.DataParaSQL(DataReinicio.Value));
            else
                xml.AppendFormat("DataReinicio=''/>");

            return xml.ToString();
        }

        /// <summary>
        /// Fills the passed instance; IdApp, IdAppReiniciar and DataReinicio must all be present,
        /// or the Value access throws.
        /// </summary>
        private void CarregarViaXML(XmlNode pApp, AplicativoReiniciarSalvar pAplicativoReiniciarSalvar)
        {
            pAplicativoReiniciarSalvar.IdApp = AKInt.Converter(pApp.Attributes["IdApp"].Value, 0);
            pAplicativoReiniciarSalvar.IdAppReiniciar = AKInt.Converter(pApp.Attributes["IdAppReiniciar"].Value, 0);
            // The date is assigned only when AKData.ValidarTipo accepts the text; otherwise
            // DataReinicio keeps its current value, which is null on a newly built object.
            if (AKData.ValidarTipo(pApp.Attributes["DataReinicio"].Value))
              pAplicativoReiniciarSalvar.DataReinicio = AKData.Converter(pApp.Attributes["DataReinicio"].Value, null);
        }
        #endregion
    }

            /// <summary>
            /// List of AplicativoReiniciar built from the App children of the first Apps element
            /// passed in.
            /// </summary>
            [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [Guid("1FBE0285-6198-4228-AF5C-5200C32C3EED")]
    public class AplicativoReiniciarCol : System.Collections.Generic.List<AplicativoReiniciar>
    {
        #region Construtor
        public AplicativoReiniciarCol()
        {
        }

        public AplicativoReiniciarCol(XmlNodeList pAplicativosReiniciar)
        {
            CarregarViaXML(pAplicativosReiniciar, this);
        }
        #endregion

        #region Métodos

        /// <summary>
        /// An empty node list leaves the collection empty; with several Apps elements only the
        /// first is read, one item per direct App child in document order.
        /// </summary>
        private void CarregarViaXML(XmlNodeList pAplicativosReiniciar, AplicativoReiniciarCol pAplicativoReiniciarCol)
        {
            if (pAplicativosReiniciar.Count > 0)
            {
                AplicativoReiniciar obj;
                XmlNodeList nos = pAplicativosReiniciar[0].SelectNodes("App");

                foreach (XmlNode no in nos)
                {
                    obj = new AplicativoReiniciar(no);
                    pAplicativoReiniciarCol.Add(obj);
                }
            }
        }
        #endregion
    }

}
