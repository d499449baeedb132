/*
 * Carries an application's IdApp, IdAppTipo, IdAppTipoVenda, Nome, Major, Minor, Build and Private
 * values for COM callers. Because no class interface is generated, those callers reach it through
 * IAplicativo. An instance is either created empty, with zeros and an empty name, or filled from
 * an XmlNode whose attribute names match the property names.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml;
using NORNERIO.Util;

namespace QuavaNix
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("39FC95B4-06B3-4FA0-B92F-6FD82CF80284")]
    public class Aplicativo : IAplicativo
    {
        private int _IdApp = 0;
        private int _IdAppTipo = 0;
        private int _IdAppTipoVenda = 0;
        private string _Nome = string.Empty;
        private int _Major = 0;
        private int _Minor = 0;
        private int _Build = 0;
        private int _Private = 0;

        public int IdApp { get => _IdApp; set => _IdApp = value; }
        public int IdAppTipo { get => _IdAppTipo; set => _IdAppTipo = value; }
        public int IdAppTipoVenda { get => _IdAppTipoVenda; set => _IdAppTipoVenda = value; }
        public string Nome { get => _Nome; set => _Nome = value; }
        public int Major { get => _Major; set => _Major = value; }
        public int Minor { get => _Minor; set => _Minor = value; }
        public int Build { get => _Build; set => _Build = value; }
        public int Private { get => _Private; set => _Private = value; }

        public Aplicativo()
        {
        }

        public Aplicativo(XmlNode pApp)
        {
            CarregarViaXML(pApp, this);
        }

        /// <summary>
        /// Each integer attribute goes through AKInt.Converter with 0 as the second argument, and
        /// Nome goes through AKString.XMLParaTexto. All eight attributes must be present. A missing
        /// one yields a null XmlAttribute, and .Value throws NullReferenceException with the
        /// properties before it already assigned.
        /// </summary>
        private void CarregarViaXML(XmlNode pApp, Aplicativo pAplicativo)
        {
            pAplicativo.IdApp = AKInt.Converter(pApp.Attributes["IdApp"].Value, 0);
            pAplicativo.IdAppTipo = AKInt.Converter(pApp.Attributes["IdAppTipo"].Value, 0);
            pAplicativo.IdAppTipoVenda = AKInt.Converter(pApp.Attributes["IdAppTipoVenda"].Value, 0);
            pAplicativo.Nome = AKString.XMLParaTexto(pApp.Attributes["Nome"].Value);
            pAplicativo.Major = AKInt.Converter(pApp.Attributes["Major"].Value, 0);
            pAplicativo.Minor = AKInt.Converter(pApp.Attributes["Minor"].Value, 0);
            pAplicativo.Build = AKInt.Converter(pApp.Attributes["Build"].Value, 0);
            pAplicativo.Private = AKInt.Converter(pApp.Attributes["Private"].Value, 0);
        }
    }
}
