/*
 * Holds one key and value for COM callers and writes them as a self-closing Config element.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using NORNERIO.Util;

namespace QuavaNix {
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("4E1DC075-8F84-41D8-8C56-C1B26B021A47")]
    public class Configuracoes : IConfiguracoes {

        private string _Chave = string.Empty;
        public string Chave {
            get { return _Chave; }
            set { _Chave = value; }
        }

        private string _Valor = string.Empty;
        public string Valor {
            get { return _Valor; }
            set { _Valor = value; }
        }

        public Configuracoes() {

        }

        /// <summary>
        /// Both strings go through AKString.TextoParaXML before being placed in single-quoted
        /// attributes; the class has no matching reader.
        /// </summary>
        public string XMLObter() {
            StringBuilder vStr = new StringBuilder();
            vStr.Append("<Config ");
            vStr.AppendFormat("Chave='{0}' ", AKString.TextoParaXML(Chave));
            vStr.AppendFormat("Valor='{0}'/>", AKString.TextoParaXML(Valor));
            return vStr.ToString();
        }
    }
}
