/*
 * Carries connection settings (server, database name, user, password), a week count and a list of
 * BKPasta entries for COM callers, and writes them as one Banco element. Each folder's markup
 * comes from BKPasta.XMLObter, and the class has no reader for this XML.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using NORNERIO.Util;
using System.Runtime.InteropServices;

namespace QuavaNix
 {
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("FF219BA9-44B3-47B2-8B38-75DD91AE878D")]
    public class BKBanco : IBKBanco
     {

        private string _Servidor = string.Empty; 
        private string _BancoDeDados = string.Empty;
        private string _Usuario = string.Empty;
        private string _Senha = string.Empty;

        /// <summary>
        /// Starts as an empty list, so a new object serialises with an empty Pastas wrapper; the
        /// PastaCol setter can replace the whole list.
        /// </summary>
        private List<BKPasta> _PastaCol = new List<BKPasta>();

        public string Servidor
         {
            get { return _Servidor; }
            set { _Servidor = value; }
        }

        public string BancoDeDados {
            get { return _BancoDeDados; }
            set { _BancoDeDados = value; }
        }

        public string Usuario {
            get { return _Usuario; }
            set { _Usuario = value; }
        }

        public string Senha {
            get { return _Senha; }
            set { _Senha = value; }
        }

        private int _ManterSemanas;
        public int ManterSemanas {
            get { return _ManterSemanas; }
            set { _ManterSemanas = value; }
        }

        [ComVisible(true)]
        public List<BKPasta> PastaCol {
            get { return _PastaCol; }
            set { _PastaCol = value; }
        }

        public BKBanco()
         {
           
        }

        /// <summary>
        /// Text values pass through AKString.TextoParaXML before going into single-quoted
        /// attributes, while ManterSemanas is written as a plain number. Folders follow in list
        /// order inside Pastas. For example, two entries give &lt;Pastas&gt;&lt;Pasta
        /// .../&gt;&lt;Pasta .../&gt;&lt;/Pastas&gt;.
        /// </summary>
        public string XMLObter()
         {
            StringBuilder vStr = new StringBuilder();
            vStr.Append("<Banco ");
            vStr.AppendFormat("Servidor='{0}' ", AKString.TextoParaXML(this.Servidor));
            vStr.AppendFormat("BancoDeDados='{0}' ", AKString.TextoParaXML(this.BancoDeDados));
            vStr.AppendFormat("Usuario='{0}' ", AKString.TextoParaXML(this.Usuario));
            vStr.AppendFormat("Senha='{0}' ", AKString.TextoParaXML(this.Senha));
            vStr.AppendFormat("ManterSemanas='{0}'>", this.ManterSemanas);
            vStr.Append("<Pastas>");
            foreach (BKPasta item in this.PastaCol)
               vStr.Append(item.XMLObter());
            vStr.Append("</Pastas>");
            vStr.Append("</Banco>");
            return vStr.ToString();
        }


 }
}
