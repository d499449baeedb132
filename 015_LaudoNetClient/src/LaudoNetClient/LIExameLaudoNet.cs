/*
 * Loads one exam from the "LaudoImagem" database together with its Exame_Tipo, Paciente,
 * Paciente_Médico and Procedência rows. For each party it takes the Email and Senha columns and
 * the exam's Avisar and PermitirVisualizar flags, and it also reads the highest page number
 * recorded for the exam. The constructor that takes an exam number fills the new instance. The
 * public ObterPorNumeroDeExame instead returns a separate filled instance. Both run the private
 * overload, which builds a parameterized query and maps the first row through
 * dataReaderParaClasse; with no row, the field defaults stay in place.
 */
using System;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System.Text;
using NORNERIO.Util;

namespace LaudoNetClient {
    /// <summary>
    /// Fields start as empty strings, 0, false and the date 0001-01-01, and those are the values
    /// left when nothing is found.
    /// </summary>
    public class LIExameLaudoNet {
        public LIExameLaudoNet() { }

        /// <summary>
        /// Fills this instance in place. An unknown exam number leaves the defaults and raises no
        /// error.
        /// </summary>
        public LIExameLaudoNet(string pExameNumero) {
            ObterPorNumeroDeExame(this, pExameNumero);
        }

        /// <summary>
        /// Does not touch the instance it is called on; it returns a new object filled the same way
        /// as the constructor fills its own.
        /// </summary>
        public LIExameLaudoNet ObterPorNumeroDeExame(string pExameNumero) {
            LIExameLaudoNet vLIExameLaudoNet = new LIExameLaudoNet();
            ObterPorNumeroDeExame(vLIExameLaudoNet, pExameNumero);
            return vLIExameLaudoNet;
        }

        /// <summary>
        /// The target object is passed in so the constructor and the public method share one query
        /// and one mapping.
        /// </summary>
        private void ObterPorNumeroDeExame(LIExameLaudoNet pLIExameLaudoNet, string pExameNumero) {
            StringBuilder vStringSql = new StringBuilder();
            StringBuilder vStringWhere = new StringBuilder();
            vStringSql.Append(" SELECT ");
            vStringSql.Append(" Exame.Número_Exame AS ExameNumero, ");
            // Paciente is the name stored on the Exame row itself, separate from PacienteNome,
            // which is composed below from the Paciente table.
            vStringSql.Append(" Exame.Paciente AS Paciente, ");
            vStringSql.Append(" Exame.Data_Exame AS ExameData, ");
            // The correlated subquery yields the largest Num_Página among the exam's Exame_Página
            // rows, e.g. pages 1, 2 and 3 give 3. It is a maximum, not a row count, so pages 1 and
            // 5 alone give 5. With no pages it yields NULL, which the mapping turns into 0.
            vStringSql.Append(" ( SELECT MAX(Num_Página) FROM Exame_Página WHERE ");
            vStringSql.Append(" Número_Exame = Exame.Número_Exame ) AS QuantidadeDePaginas, ");
            vStringSql.Append(" Exame_Tipo.Id_Exame_Tipo AS ExameTipoId, ");
            vStringSql.Append(" Exame_Tipo.Exame_Tipo as ExameTipoNome, ");
            vStringSql.Append(" Paciente.ID_Paciente AS PacienteId, ");
            // PacienteCodigo, and RequisitanteCodigo below, are literal empty strings, so they are
            // always empty after a load.
            vStringSql.Append(" '' AS PacienteCodigo, ");
            // Builds the full name from Nome, then Nome_Meio and Nome_Último, each prefixed by a
            // space only when its LEN is above zero. For example, 'Ana', '' and 'Silva' give 'Ana
            // Silva' rather than 'Ana  Silva'. A NULL middle or last part makes LEN NULL, so its
            // CASE falls through to ''.
            vStringSql.Append(" Paciente.Nome + CASE WHEN LEN(Paciente.Nome_Meio) > 0 THEN ' ' + Paciente.Nome_Meio ELSE '' END + ");
            vStringSql.Append(" CASE WHEN LEN(Paciente.Nome_Último) > 0 THEN ' ' + Nome_Último ELSE '' END AS PacienteNome, ");
            vStringSql.Append(" Paciente.Email AS PacienteEmail, ");
            vStringSql.Append(" Paciente.Senha_Internet AS PacienteSenha, ");
            vStringSql.Append(" Exame.LNPacienteEmailAvisar AS PacienteAvisarPorEmail, ");
            vStringSql.Append(" Exame.LNPacientePermitirVisualizar AS PacientePermitirVisualizar, ");
            // ISNULL turns a missing Paciente_Médico match into 0, so the mapping's
            // Convert.ToInt32 always receives a number. ProcedenciaId below uses the same guard.
            vStringSql.Append(" ISNULL(Paciente_Médico.ID_Paciente_Médico, 0) AS RequisitanteId, ");
            vStringSql.Append(" '' AS RequisitanteCodigo, ");
            vStringSql.Append(" Paciente_Médico.Paciente_Médico AS RequisitanteNome, ");
            vStringSql.Append(" Paciente_Médico.E_mail AS RequisitanteEmail, ");
            vStringSql.Append(" Paciente_Médico.Senha_Internet AS RequisitanteSenha, ");
            vStringSql.Append(" Exame.LNRequisitanteEmailAvisar AS RequisitanteAvisarPorEmail, ");
            vStringSql.Append(" Exame.LNRequisitantePermitirVisualizar AS RequisitantePermitirVisualizar, ");
            vStringSql.Append(" ISNULL(Procedência.ID_Procedência, 0) AS ProcedenciaId, ");
            vStringSql.Append(" Procedência.Procedência_Código AS ProcedenciaCodigo, ");
            vStringSql.Append(" Procedência.Nome AS ProcedenciaNome, ");
            vStringSql.Append(" Procedência.E_mail AS ProcedenciaEmail, ");
            vStringSql.Append(" Procedência.Senha_Internet AS ProcedenciaSenha, ");
            vStringSql.Append(" Exame.LNProcedenciaEmailAvisar as ProcedenciaAvisarPorEmail, ");
            vStringSql.Append(" Exame.LNProcedenciaPermitirVisualizar AS ProcedenciaPermitirVisualizar ");
            vStringSql.Append(" FROM Exame AS Exame ");
            // These inner joins drop any exam without a matching Exame_Tipo or Paciente, and the
            // object then stays at its defaults.
            vStringSql.Append(" INNER JOIN Exame_Tipo ON Exame.Tipo_Exame = Exame_Tipo.Id_Exame_Tipo ");
            vStringSql.Append(" INNER JOIN Paciente ON Exame.ID_Paciente = Paciente.ID_Paciente ");
            // Paciente_Médico is matched on its Paciente_Médico column and Procedência on
            // Procedência_Código, and both are optional, so either side's text fields can come
            // back empty. If either join matches more than one row, the exam repeats and only the
            // first row is used.
            vStringSql.Append(" LEFT OUTER JOIN Paciente_Médico ON Exame.Paciente_Médico = Paciente_Médico.Paciente_Médico ");
            vStringSql.Append(" LEFT OUTER JOIN Procedência ON Exame.Procedência = Procedência.Procedência_Código ");
            vStringWhere.Append(" WHERE Exame.Número_Exame = @ExameNumero");
            Database vDB = AKBancoDeDados.bancoDeDados.obterConexao("LaudoImagem");
            DbCommand vDataBaseComand = vDB.GetSqlStringCommand(vStringSql.ToString() + vStringWhere.ToString());
            // A null exam number is sent as an empty string, so the query runs and matches only an
            // exam whose number is empty.
            vDB.AddInParameter(vDataBaseComand, "@ExameNumero", DbType.String, pExameNumero ?? string.Empty);
            // The reader is disposed by the using block, and the break stops after the first row.
            using (IDataReader vReader = vDB.ExecuteReader(vDataBaseComand)) {
                while (vReader.Read()) {
                    dataReaderParaClasse(pLIExameLaudoNet, vReader);
                    break;
                }
            }
        }

        /// <summary>
        /// Every column goes through ToString(), so a database NULL (DBNull) shows up as empty
        /// text; the Length == 0 checks rely on that. Each flag falls back to false when NULL.
        /// Otherwise its text must read "True" or "False" (case ignored), which is what a bit value
        /// prints, or Convert.ToBoolean throws a FormatException.
        /// </summary>
        private void dataReaderParaClasse(LIExameLaudoNet pLIExameLaudoNet, IDataReader pIDataReader) {
            // A NULL date gives null, whereas an exam that was not found keeps the default
            // 0001-01-01.
            if (pIDataReader["ExameData"].ToString().Length == 0) {
                pLIExameLaudoNet.ExameData = null;
            }
            else {
                pLIExameLaudoNet.ExameData = Convert.ToDateTime(pIDataReader["ExameData"].ToString());
            }
            pLIExameLaudoNet.ExameNumero = pIDataReader["ExameNumero"].ToString();
            // ExameTipoId, and PacienteId below, come from inner-joined keys, so they are present
            // whenever a row exists.
            pLIExameLaudoNet.ExameTipoId = Convert.ToInt32(pIDataReader["ExameTipoId"].ToString());
            pLIExameLaudoNet.ExameTipoNome = pIDataReader["ExameTipoNome"].ToString();
            // Paciente comes from the exam row, not from the Paciente table.
            pLIExameLaudoNet.Paciente = pIDataReader["Paciente"].ToString();
            // This is the flag rule described above: NULL becomes false, and any other value is
            // parsed as True/False text.
            if (pIDataReader["PacienteAvisarPorEmail"].ToString().Length == 0) {
                pLIExameLaudoNet.PacienteAvisarPorEmail = false;
            }
            else {
                pLIExameLaudoNet.PacienteAvisarPorEmail = Convert.ToBoolean(pIDataReader["PacienteAvisarPorEmail"].ToString());
            }
            if (pIDataReader["PacientePermitirVisualizar"].ToString().Length == 0) {
                pLIExameLaudoNet.PacientePermitirVisualizar = false;
            }
            else {
                pLIExameLaudoNet.PacientePermitirVisualizar = Convert.ToBoolean(pIDataReader["PacientePermitirVisualizar"].ToString());
            }
            pLIExameLaudoNet.PacienteCodigo = pIDataReader["PacienteCodigo"].ToString();
            pLIExameLaudoNet.PacienteEmail = pIDataReader["PacienteEmail"].ToString();
            pLIExameLaudoNet.PacienteId = Convert.ToInt32(pIDataReader["PacienteId"].ToString());
            pLIExameLaudoNet.PacienteNome = pIDataReader["PacienteNome"].ToString();
            pLIExameLaudoNet.PacienteSenha = pIDataReader["PacienteSenha"].ToString();
            if (pIDataReader["ProcedenciaAvisarPorEmail"].ToString().Length == 0) {
                pLIExameLaudoNet.ProcedenciaAvisarPorEmail = false;
            }
            else {
                pLIExameLaudoNet.ProcedenciaAvisarPorEmail = Convert.ToBoolean(pIDataReader["ProcedenciaAvisarPorEmail"].ToString());
            }
            if (pIDataReader["ProcedenciaPermitirVisualizar"].ToString().Length == 0) {
                pLIExameLaudoNet.ProcedenciaPermitirVisualizar = false;
            }
            else {
                pLIExameLaudoNet.ProcedenciaPermitirVisualizar = Convert.ToBoolean(pIDataReader["ProcedenciaPermitirVisualizar"].ToString());
            }
            pLIExameLaudoNet.ProcedenciaCodigo = pIDataReader["ProcedenciaCodigo"].ToString();
            pLIExameLaudoNet.ProcedenciaEmail = pIDataReader["ProcedenciaEmail"].ToString();
            // This conversion cannot see empty text because the query wraps the id in ISNULL(...,
            // 0). The Procedencia* text fields around it become empty when no Procedência matched.
            pLIExameLaudoNet.ProcedenciaId = Convert.ToInt32(pIDataReader["ProcedenciaId"].ToString());
            pLIExameLaudoNet.ProcedenciaNome = pIDataReader["ProcedenciaNome"].ToString();
            pLIExameLaudoNet.ProcedenciaSenha = pIDataReader["ProcedenciaSenha"].ToString();
            // Unlike the other checks, this one compares with DBNull.Value directly. MAX over an
            // exam with no Exame_Página rows gives NULL, so such an exam reads as 0 pages.
            pLIExameLaudoNet.QuantidadeDePaginas = pIDataReader["QuantidadeDePaginas"] == DBNull.Value ? 0 : Convert.ToInt32(pIDataReader["QuantidadeDePaginas"].ToString());
            if (pIDataReader["RequisitanteAvisarPorEmail"].ToString().Length == 0) {
                pLIExameLaudoNet.RequisitanteAvisarPorEmail = false;
            }
            else {
                pLIExameLaudoNet.RequisitanteAvisarPorEmail = Convert.ToBoolean(pIDataReader["RequisitanteAvisarPorEmail"].ToString());
            }
            if (pIDataReader["RequisitantePermitirVisualizar"].ToString().Length == 0) {
                pLIExameLaudoNet.RequisitantePermitirVisualizar = false;
            }
            else {
                pLIExameLaudoNet.RequisitantePermitirVisualizar = Convert.ToBoolean(pIDataReader["RequisitantePermitirVisualizar"].ToString());
            }
            pLIExameLaudoNet.RequisitanteCodigo = pIDataReader["RequisitanteCodigo"].ToString();
            pLIExameLaudoNet.RequisitanteEmail = pIDataReader["RequisitanteEmail"].ToString();
            // The value is 0 when no Paciente_Médico row matched, thanks to ISNULL in the query.
            pLIExameLaudoNet.RequisitanteId = Convert.ToInt32(pIDataReader["RequisitanteId"].ToString());
            pLIExameLaudoNet.RequisitanteNome = pIDataReader["RequisitanteNome"].ToString();
            pLIExameLaudoNet.RequisitanteSenha = pIDataReader["RequisitanteSenha"].ToString();
        }

        /// <summary>
        /// The properties are virtual and have plain get/set with no validation; the initial values
        /// below are what an unfilled or not-found instance shows.
        /// </summary>
        private string _ExameNumero = string.Empty;
        public virtual string ExameNumero {
            get { return _ExameNumero; }
            set { this._ExameNumero = value; }
        }
        private string _Paciente = string.Empty;
        public virtual string Paciente {
            get { return _Paciente; }
            set { this._Paciente = value; }
        }
        /// <summary>
        /// The default is new DateTime(), which is 0001-01-01, not null; null means a found exam
        /// without a date.
        /// </summary>
        private Nullable<DateTime> _ExameData = new DateTime();
        public virtual Nullable<DateTime> ExameData {
            get { return _ExameData; }
            set { this._ExameData = value; }
        }
        /// <summary>
        /// Holds the highest Num_Página found, or 0 when the exam has no pages.
        /// </summary>
        private int _QuantidadeDePaginas = 0;
        public virtual int QuantidadeDePaginas {
            get { return _QuantidadeDePaginas; }
            set { this._QuantidadeDePaginas = value; }
        }
        private int _ExameTipoId = 0;
        public virtual int ExameTipoId {
            get { return _ExameTipoId; }
            set { this._ExameTipoId = value; }
        }
        private string _ExameTipoNome = string.Empty;
        public virtual string ExameTipoNome {
            get { return _ExameTipoNome; }
            set { this._ExameTipoNome = value; }
        }
        private int _PacienteId = 0;
        public virtual int PacienteId {
            get { return _PacienteId; }
            set { this._PacienteId = value; }
        }
        /// <summary>
        /// Always empty after a load, because the query selects '' for it.
        /// </summary>
        private string _PacienteCodigo = string.Empty;
        public virtual string PacienteCodigo {
            get { return _PacienteCodigo; }
            set { this._PacienteCodigo = value; }
        }
        private string _PacienteNome = string.Empty;
        public virtual string PacienteNome {
            get { return _PacienteNome; }
            set { this._PacienteNome = value; }
        }
        private string _PacienteEmail = string.Empty;
        public virtual string PacienteEmail {
            get { return _PacienteEmail; }
            set { this._PacienteEmail = value; }
        }
        private string _PacienteSenha = string.Empty;
        public virtual string PacienteSenha {
            get { return _PacienteSenha; }
            set { this._PacienteSenha = value; }
        }
        /// <summary>
        /// The false default matches what a NULL flag maps to, so a missing flag and an explicit
        /// false look the same.
        /// </summary>
        private bool _PacienteAvisarPorEmail = false;
        public virtual bool PacienteAvisarPorEmail {
            get { return _PacienteAvisarPorEmail; }
            set { this._PacienteAvisarPorEmail = value; }
        }
        private bool _PacientePermitirVisualizar = false;
        public virtual bool PacientePermitirVisualizar {
            get { return _PacientePermitirVisualizar; }
            set { this._PacientePermitirVisualizar = value; }
        }
        /// <summary>
        /// The value 0 means no Paciente_Médico matched or the exam was not found.
        /// </summary>
        private int _RequisitanteId = 0;
        public virtual int RequisitanteId {
            get { return _RequisitanteId; }
            set { this._RequisitanteId = value; }
        }
        /// <summary>
        /// Always empty after a load, because the query selects '' for it.
        /// </summary>
        private string _RequisitanteCodigo = string.Empty;
        public virtual string RequisitanteCodigo {
            get { return _RequisitanteCodigo; }
            set { this._RequisitanteCodigo = value; }
        }
        private string _RequisitanteNome = string.Empty;
        public virtual string RequisitanteNome {
            get { return _RequisitanteNome; }
            set { this._RequisitanteNome = value; }
        }
        private string _RequisitanteEmail = string.Empty;
        public virtual string RequisitanteEmail {
            get { return _RequisitanteEmail; }
            set { this._RequisitanteEmail = value; }
        }
        private string _RequisitanteSenha = string.Empty;
        public virtual string RequisitanteSenha {
            get { return _RequisitanteSenha; }
            set { this._RequisitanteSenha = value; }
        }
        private bool _RequisitanteAvisarPorEmail = false;
        public virtual bool RequisitanteAvisarPorEmail {
            get { return _RequisitanteAvisarPorEmail; }
            set { this._RequisitanteAvisarPorEmail = value; }
        }
        private bool _RequisitantePermitirVisualizar = false;
        public virtual bool RequisitantePermitirVisualizar {
            get { return _RequisitantePermitirVisualizar; }
            set { this._RequisitantePermitirVisualizar = value; }
        }
        /// <summary>
        /// The value 0 means no Procedência matched or the exam was not found.
        /// </summary>
        private int _ProcedenciaId = 0;
        public virtual int ProcedenciaId {
            get { return _ProcedenciaId; }
            set { this._ProcedenciaId = value; }
        }
        private string _ProcedenciaCodigo = string.Empty;
        public virtual string ProcedenciaCodigo {
            get { return _ProcedenciaCodigo; }
            set { this._ProcedenciaCodigo = value; }
        }
        private string _ProcedenciaNome = string.Empty;
        public virtual string ProcedenciaNome {
            get { return _ProcedenciaNome; }
            set { this._ProcedenciaNome = value; }
        }
        private string _ProcedenciaEmail = string.Empty;
        public virtual string ProcedenciaEmail {
            get { return _ProcedenciaEmail; }
            set { this._ProcedenciaEmail = value; }
        }
        private string _ProcedenciaSenha = string.Empty;
        public virtual string ProcedenciaSenha {
            get { return _ProcedenciaSenha; }
            set { this._ProcedenciaSenha = value; }
        }
        private bool _ProcedenciaAvisarPorEmail = false;
        public virtual bool ProcedenciaAvisarPorEmail {
            get { return _ProcedenciaAvisarPorEmail; }
            set { this._ProcedenciaAvisarPorEmail = value; }
        }
        private bool _ProcedenciaPermitirVisualizar = false;
        public virtual bool ProcedenciaPermitirVisualizar {
            get { return _ProcedenciaPermitirVisualizar; }
            set { this._ProcedenciaPermitirVisualizar = value; }
        }
    }

}
