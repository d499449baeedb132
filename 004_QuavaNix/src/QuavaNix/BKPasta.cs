/*
 * Describes one folder entry for COM callers: a type id, an action id, a container name, a path
 * and a minute count. It writes them as a self-closing Pasta element, which BKBanco.XMLObter
 * places in list order inside its Pastas wrapper.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Text;
using NORNERIO.Util;
using System.Data.SqlClient;
using System.Runtime.InteropServices;

namespace QuavaNix
 {
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("576F8E43-589C-4448-8237-ED829D3780E6")]
    public class BKPasta : IBKPasta
     {


        private int _IdPastaTipo;
        public int IdPastaTipo {
            get { return _IdPastaTipo; }
            set { _IdPastaTipo = value; }
        }

        private int _IdPastaAcao;
        public int IdPastaAcao {
            get { return _IdPastaAcao; }
            set { _IdPastaAcao = value; }
        }

        private string _Container= string.Empty;
        public string Container {
            get { return _Container; }
            set { _Container = value; }
        }

        private string _Caminho = string.Empty;
        public string Caminho {
            get { return this._Caminho; }
            set { this._Caminho = value; }
        }

        /// <summary>
        /// Kept as a plain int with no range check; the default of zero is written out unchanged.
        /// </summary>
        private int _VarreduraCompletaIntervaloEmMinutos;
        public int VarreduraCompletaIntervaloEmMinutos {
            get { return this._VarreduraCompletaIntervaloEmMinutos; }
            set { this._VarreduraCompletaIntervaloEmMinutos = value; }
        }

        public BKPasta()
         {

        }

        /// <summary>
        /// Container and Caminho are text and go through AKString.TextoParaXML before being placed
        /// in single-quoted attributes. The three integers are written as plain numbers, and the
        /// closing '/&gt;' means the element has no children.
        /// </summary>
        public string XMLObter()
         {
            StringBuilder vStr = new StringBuilder();
            vStr.Append("<Pasta ");
            vStr.AppendFormat("IdPastaTipo='{0}' ", this.IdPastaTipo);
            vStr.AppendFormat("IdPastaAcao='{0}' ", this.IdPastaAcao);
            vStr.AppendFormat("Container='{0}' ", AKString.TextoParaXML(this.Container));
            vStr.AppendFormat("Caminho='{0}' ", AKString.TextoParaXML(this.Caminho));
            vStr.AppendFormat("VarreduraCompletaIntervaloEmMinutos='{0}'/>", this.VarreduraCompletaIntervaloEmMinutos);
            return vStr.ToString();
        }


 }

}
