/*
 * Holds a day number, a type id, optional start and end date-times and a quantity, exposed to COM,
 * and writes them as one self-closing Dia element. The class has no reader for that element.
 */
using System;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using NORNERIO.Util;

namespace QuavaNix
 {
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("FA29CC48-7793-49EC-A3B8-6F5C2BBA485C")]
    public class BKDia : IBKDia
     {

        private int _DiaDaSemana =0;
        public int DiaDaSemana {
            get { return this._DiaDaSemana; }
            set { this._DiaDaSemana = value; }
        }

        private int _IdBackupDBTipo =0;
        public int IdBackupDBTipo {
            get { return this._IdBackupDBTipo; }
            set { this._IdBackupDBTipo = value; }
        }

        /// <summary>
        /// Null means no start value; XMLObter then writes an empty Inicio attribute instead of
        /// calling AKData.DataParaSQL.
        /// </summary>
        private DateTime? _Inicio;
        public DateTime? Inicio {
            get { return this._Inicio; }
            set { this._Inicio = value; }
        }

        private DateTime? _Fim;
        public DateTime? Fim {
            get { return this._Fim; }
            set { this._Fim = value; }
        }

        private int _Quantidade =0;
        public int Quantidade {
            get { return this._Quantidade; }
            set { this._Quantidade = value; }
        }

        public BKDia()
         {

        }

        /// <summary>
        /// Integers are written as plain numbers, and the element closes with '/&gt;', so Dia never
        /// carries children.
        /// </summary>
        public string XMLObter()
         {
            StringBuilder vStr = new StringBuilder();
            vStr.Append("<Dia ");
            vStr.AppendFormat("DiaDaSemana='{0}' ", this.DiaDaSemana);
            vStr.AppendFormat("IdBackupDBTipo='{0}' ", this.IdBackupDBTipo);
            vStr.AppendFormat("Inicio='{0}' ", this.Inicio.HasValue ? AKData.DataParaSQL(this.Inicio.Value) : "");
            // Same rule as Inicio: an unset Fim yields Fim='' and a set one is formatted by
            // AKData.DataParaSQL.
            vStr.AppendFormat("Fim='{0}' ", this.Fim.HasValue ? AKData.DataParaSQL(this.Fim.Value) : "");
            vStr.AppendFormat("Quantidade='{0}'/>", this.Quantidade);
            return vStr.ToString();
        }

 }
}
