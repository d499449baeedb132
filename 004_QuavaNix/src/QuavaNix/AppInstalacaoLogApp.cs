/*
 * Records one application installation event: the profile id, four version numbers, an optional
 * date and an EInicio flag. XMLObter writes them as attributes of a single App element, and the
 * XmlNode constructor reads the same attribute names back. The two must stay in step when a field
 * is added.
 */
using System;
using System.Xml;
using NORNERIO.Util;
using System.Runtime.InteropServices;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Text;

namespace QuavaNix
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("4F26E0E0-48F3-4065-94E4-8560235A093E")]
    public class AppInstalacaoLogApp:IAppInstalacaoLogApp    
    {        
        private int _IdAKPerfilApp;        
        private int _Major;        
        private int _Minor;        
        private int _Build;        
        private int _Private;        
        private DateTime? _Data;        
        private Boolean _EInicio;


        public int IdAKPerfilApp
        {
            get { return _IdAKPerfilApp; }
            set { _IdAKPerfilApp = value; }
        }

        public int Major
        {
            get { return _Major; }
            set { _Major = value; }
        }


        public int Minor
        {
            get { return _Minor; }
            set { _Minor = value; }
        }


        public int Build
        {
            get { return _Build; }
            set { _Build = value; }
        }


        public int Private
        {
            get { return _Private; }
            set { _Private = value; }
        }


        public DateTime? Data
        {
            get { return _Data; }
            set { _Data = value; }
        }

        public bool EInicio
        {
            get { return _EInicio; }
            set { _EInicio = value; }
        }

        public AppInstalacaoLogApp()
        {
        }

        public AppInstalacaoLogApp(XmlNode pApp)
        {
            CarregarViaXML(pApp, this);
        }
        
        /// <summary>
        /// Ints are written without escaping. A null Data becomes Data='' and a set one is
        /// formatted by AKData.DataParaSQL. For example, Major 2, Minor 1, Build 0, Private 5, no
        /// date and EInicio false yield &lt;App IdAKPerfilApp='…' Major='2' Minor='1' Build='0'
        /// Private='5' Data='' EInicio='0'/&gt;.
        /// </summary>
        public String XMLObter()
        {
            StringBuilder xml = new StringBuilder();

            xml.Append("<App ");
            xml.AppendFormat("IdAKPerfilApp='{0}' ", IdAKPerfilApp);
            xml.AppendFormat("Major='{0}' ", Major);
            xml.AppendFormat("Minor='{0}' ", Minor);
            xml.AppendFormat("Build='{0}' ", Build);
            xml.AppendFormat("Private='{0}' ", Private);
            xml.AppendFormat("Data='{0}' ", Data.HasValue ? AKData.DataParaSQL(Data.Value) : String.Empty);
            if (EInicio)
            {
                xml.Append("EInicio='1'");
            }
            else
            {
                xml.Append("EInicio='0'");
            }
            xml.Append("/>");

            return xml.ToString();
        }

        /// <summary>
        /// Every attribute must be present, since a missing one makes .Value throw
        /// NullReferenceException. EInicio goes through Convert.ToBoolean on an int, so any
        /// non-zero number, not only 1, gives true, and 0 gives false.
        /// </summary>
        private void CarregarViaXML(XmlNode pApp, AppInstalacaoLogApp pAppInstalacaoLogApp)
        {
            pAppInstalacaoLogApp.IdAKPerfilApp = AKInt.Converter(pApp.Attributes["IdAKPerfilApp"].Value, 0);
            pAppInstalacaoLogApp.Major = AKInt.Converter(pApp.Attributes["Major"].Value, 0);
            pAppInstalacaoLogApp.Minor = AKInt.Converter(pApp.Attributes["Minor"].Value, 0);
            pAppInstalacaoLogApp.Build = AKInt.Converter(pApp.Attributes["Build"].Value, 0);
            pAppInstalacaoLogApp.Private = AKInt.Converter(pApp.Attributes["Private"].Value, 0);
            pAppInstalacaoLogApp.Data = AKData.Converter(pApp.Attributes["Data"].Value, null);
            pAppInstalacaoLogApp.EInicio = Convert.ToBoolean(AKInt.Converter(pApp.Attributes["EInicio"].Value, 0));
        }
    }
}
