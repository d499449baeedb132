/*
 * Holds IdApp, IdAppTipo, Nome and Licenca, filled from an XmlNode through its only declared
 * constructor. It offers no XML output.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml;
using NORNERIO.Util;

namespace QuavaNix
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("2E12C8D5-925D-42A6-9D90-20BDC210D39F")]
    public class App
    {
        private int _IdApp = 0;
        private int _IdAppTipo = 0;
        private string _Nome = string.Empty;
        private int _Licenca = 0;

        public int IdApp { get => _IdApp; set => _IdApp = value; }
        public int IdAppTipo { get => _IdAppTipo; set => _IdAppTipo = value; }
        public string Nome { get => _Nome; set => _Nome = value; }
        public int Licenca { get => _Licenca; set => _Licenca = value; }

        public App(XmlNode pApp)
        {
            CarregarViaXML(pApp, this);
        }

        /// <summary>
        /// Integers go through AKInt.Converter with 0 as the second argument, and Nome through
        /// AKString.XMLParaTexto. All four attributes must exist, or .Value throws
        /// NullReferenceException with earlier properties already set.
        /// </summary>
        private void CarregarViaXML(XmlNode pApp, App pAplicativo)
        {
            pAplicativo.IdApp = AKInt.Converter(pApp.Attributes["IdApp"].Value, 0);
            pAplicativo.IdAppTipo = AKInt.Converter(pApp.Attributes["IdAppTipo"].Value, 0);
            pAplicativo.Nome = AKString.XMLParaTexto(pApp.Attributes["Nome"].Value);
            pAplicativo.Licenca = AKInt.Converter(pApp.Attributes["Licenca"].Value, 0);
        }
    }
}
