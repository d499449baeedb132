/*
 * Loads one exam from the "LaudoImagem" database, joined with its Exame_Tipo, Clinica, Paciente,
 * Categoria, Convênio/Operadora and Procedência rows, into a flat object of public virtual
 * properties. There are two ways in. The constructor that takes an exam number fills the new
 * instance itself. The public ObterPorNumeroDeExame builds and returns a separate instance and
 * leaves the caller's object as it was. Both go through the private overload, which builds a
 * parameterized SQL query, reads at most one row and hands it to dataReaderParaClasse. When no row
 * matches, every property keeps its field default.
 */
using System;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System.Text;
using NORNERIO.Util;

namespace LaudoNetClient {
    /// <summary>
    /// Every property is backed by a private field with a default, so an instance that was never
    /// filled reads as empty strings, zeros and the date 0001-01-01.
    /// </summary>
    public class LIExameLancamento {
        public LIExameLancamento() { }

        /// <summary>
        /// Fills this instance in place. If the exam number matches nothing, the object stays at
        /// its defaults and no error is raised.
        /// </summary>
        public LIExameLancamento(string pExameNumero) {
            ObterPorNumeroDeExame(this, pExameNumero);
        }

        /// <summary>
        /// Neither reads nor changes the instance it is called on: it returns a fresh object,
        /// filled the same way the constructor fills its own.
        /// </summary>
        public LIExameLancamento ObterPorNumeroDeExame(string pExameNumero) {
            LIExameLancamento vLIExameLancamento = new LIExameLancamento();
            ObterPorNumeroDeExame(vLIExameLancamento, pExameNumero);
            return vLIExameLancamento;
        }

        /// <summary>
        /// Takes the target object as a parameter so both public entry points share one query and
        /// one mapping path.
        /// </summary>
        private void ObterPorNumeroDeExame(LIExameLancamento pLIExameLancamento, string pExameNumero) {
            StringBuilder vStringSql = new StringBuilder();
            StringBuilder vStringWhere = new StringBuilder();
            vStringSql.Append(" SELECT ");
            // The column aliases here must match the names that dataReaderParaClasse reads;
            // renaming only one side makes the reader's name lookup fail when the row is mapped.
            vStringSql.Append("    Exame.Número_Exame as ExameNumero, Exame.Data_Exame as ExameData, Exame.Id_FaturarPor as ExameIdFaturarPor, Exame.Valor_Exame as ExameValor,  ");
            vStringSql.Append("    Exame_Tipo.Id_Exame_Tipo AS ExameTipoId, Exame_Tipo.Exame_Tipo as ExameTipoNome, Exame_Tipo.Sigla as ExameTipoCodigo,  ");
            vStringSql.Append("    Clinica.ID_Clinica as ClinicaId, Clinica.Nome_Clinica as ClinicaNome, Clinica.Codigo as ClinicaCodigo, ");
            vStringSql.Append("    Categoria.Id_Categoria as CategoriaId, Categoria.Nome as CategoriaNome, Categoria.Categoria_Código as CategoriaCodigo,  ");
            vStringSql.Append("    Exame.Paciente as PacienteNome, Paciente.CIC as PacienteCPF, Paciente.Email as PacienteEmail, Paciente.Senha_Internet as PacienteSenha,  ");
            // ConvenioSenha is selected as a literal empty string, so it is empty whatever the
            // joins find.
            vStringSql.Append("    Operadora.RazaoSocial as ConvenioNome, Operadora.CNPJ as ConvenioCNPJ, Operadora.Email as ConvenioEmail, '' as ConvenioSenha,  ");
            vStringSql.Append("    Procedência.Nome as ProcedenciaNome, Procedência.CNPJ as ProcedenciaCNPJ, Procedência.E_Mail as ProcedenciaEmail, Procedência.Senha_Internet as ProcedenciaSenha ");
            vStringSql.Append(" FROM ");
            vStringSql.Append("    Exame ");
            // Because these three joins are inner, an exam without a matching Exame_Tipo, a
            // Clinica reachable through that Exame_Tipo, or a Paciente returns no row, and the
            // object stays at its defaults.
            vStringSql.Append("    INNER JOIN Exame_Tipo ON Exame.Tipo_Exame = Exame_Tipo.Id_Exame_Tipo ");
            vStringSql.Append("    INNER JOIN Clinica ON Exame_tipo.ID_Clinica = Clinica.Id_Clinica ");
            vStringSql.Append("    INNER JOIN Paciente ON Exame.ID_Paciente = Paciente.ID_Paciente ");
            // With these left joins the exam is still returned when Convênio, Categoria, Operadora
            // or Procedência rows are missing; their columns then come back NULL. Operadora is
            // reached only through Convênio.RegistroANS, so with no Convênio match all Convenio*
            // fields are empty too.
            vStringSql.Append("    LEFT OUTER JOIN Convênio on Exame.Convênio = Convênio.Convênio ");
            vStringSql.Append("    LEFT OUTER JOIN Categoria on Exame.Categoria = Categoria.Categoria_Código ");
            vStringSql.Append("    LEFT OUTER JOIN Operadora on Convênio.RegistroANS = Operadora.RegistroANS ");
            vStringSql.Append("    LEFT OUTER JOIN Procedência on Exame.Procedência = Procedência.Procedência_Código ");
            // The WHERE clause is kept in its own builder and appended last. The exam number
            // travels as the @ExameNumero parameter, not as text spliced into the SQL.
            vStringWhere.Append(" WHERE Exame.Número_Exame = @ExameNumero ");
            Database vDB = AKBancoDeDados.bancoDeDados.obterConexao("LaudoImagem");
            DbCommand vDataBaseComand = vDB.GetSqlStringCommand(vStringSql.ToString() + vStringWhere.ToString());
            // A null exam number is sent as an empty string, so the query still runs and matches
            // only an exam whose number is empty.
            vDB.AddInParameter(vDataBaseComand, "@ExameNumero", DbType.String, pExameNumero ?? string.Empty);
            // The using block disposes the reader once mapping ends. The break stops after the
            // first row, so if the joins yield several rows for one exam, only the first is
            // mapped.
            using (IDataReader vReader = vDB.ExecuteReader(vDataBaseComand)) {
                while (vReader.Read()) {
                    dataReaderParaClasse(pLIExameLancamento, vReader);
                    break;
                }
            }
        }

        /// <summary>
        /// Each column is first turned into text with ToString(). A database NULL arrives as
        /// DBNull, whose text is empty, so the Length == 0 checks are how NULLs are detected. Dates
        /// and numbers are then parsed back from that text using the current culture.
        /// </summary>
        private void dataReaderParaClasse(LIExameLancamento pLIExameLancamento, IDataReader pIDataReader) {
            pLIExameLancamento.ExameNumero = pIDataReader["ExameNumero"].ToString();
            // A found exam with no date gets null here, while the field default 0001-01-01 remains
            // when no row was found at all.
            if (pIDataReader["ExameData"].ToString().Length == 0) {
                pLIExameLancamento.ExameData = null;
            }
            else {
                pLIExameLancamento.ExameData = Convert.ToDateTime(pIDataReader["ExameData"].ToString());
            }
            // This column has no empty check: a NULL would give empty text, Convert.ToInt32 would
            // throw a FormatException, and the mapping would stop partway.
            pLIExameLancamento.ExameIdFaturarPor = Convert.ToInt32(pIDataReader["ExameIdFaturarPor"].ToString());
            // A NULL value becomes 0; otherwise the decimal is parsed back from the text the
            // reader produced.
            if (pIDataReader["ExameValor"].ToString().Length == 0) {
                pLIExameLancamento.ExameValor = 0;
            }
            else {
                pLIExameLancamento.ExameValor = Convert.ToDecimal(pIDataReader["ExameValor"].ToString());
            }
            // ExameTipoId, and ClinicaId below, come from inner-joined keys, so they are present
            // whenever a row exists.
            pLIExameLancamento.ExameTipoId = Convert.ToInt32(pIDataReader["ExameTipoId"].ToString());
            pLIExameLancamento.ExameTipoNome = pIDataReader["ExameTipoNome"].ToString();
            pLIExameLancamento.ExameTipoCodigo = pIDataReader["ExameTipoCodigo"].ToString();
            pLIExameLancamento.PacienteNome = pIDataReader["PacienteNome"].ToString();
            pLIExameLancamento.PacienteCPF = pIDataReader["PacienteCPF"].ToString();
            pLIExameLancamento.PacienteEmail = pIDataReader["PacienteEmail"].ToString();
            pLIExameLancamento.PacienteSenha = pIDataReader["PacienteSenha"].ToString();
            // These Convenio* text fields, like the Procedencia* and Categoria* ones, come from
            // left-joined tables and become empty strings when the join found nothing.
            pLIExameLancamento.ConvenioNome = pIDataReader["ConvenioNome"].ToString();
            pLIExameLancamento.ConvenioCNPJ = pIDataReader["ConvenioCNPJ"].ToString();
            pLIExameLancamento.ConvenioEmail = pIDataReader["ConvenioEmail"].ToString();
            pLIExameLancamento.ConvenioSenha = pIDataReader["ConvenioSenha"].ToString();
            pLIExameLancamento.ProcedenciaNome = pIDataReader["ProcedenciaNome"].ToString();
            pLIExameLancamento.ProcedenciaCNPJ = pIDataReader["ProcedenciaCNPJ"].ToString();
            pLIExameLancamento.ProcedenciaEmail = pIDataReader["ProcedenciaEmail"].ToString();
            pLIExameLancamento.ProcedenciaSenha = pIDataReader["ProcedenciaSenha"].ToString();
            pLIExameLancamento.ClinicaId = Convert.ToInt32(pIDataReader["ClinicaId"].ToString());
            pLIExameLancamento.ClinicaNome = pIDataReader["ClinicaNome"].ToString();
            pLIExameLancamento.ClinicaCodigo = pIDataReader["ClinicaCodigo"].ToString();
            // CategoriaId is the only number taken from a left-joined table, so it gets the same
            // empty-to-0 guard as ExameValor.
            pLIExameLancamento.CategoriaId = pIDataReader["CategoriaId"].ToString().Length == 0 ? 0 : Convert.ToInt32(pIDataReader["CategoriaId"].ToString());
            pLIExameLancamento.CategoriaNome = pIDataReader["CategoriaNome"].ToString();
            pLIExameLancamento.CategoriaCodigo = pIDataReader["CategoriaCodigo"].ToString();
        }

        /// <summary>
        /// The properties are virtual and have plain get/set with no validation. The initial values
        /// below are what callers see when no exam matched.
        /// </summary>
        private string _ExameNumero = string.Empty;
        public virtual string ExameNumero {
            get { return _ExameNumero; }
            set { this._ExameNumero = value; }
        }
        /// <summary>
        /// The default is new DateTime(), which is 0001-01-01, not null. The value becomes null
        /// only when a matched row has no date.
        /// </summary>
        private Nullable<DateTime> _ExameData = new DateTime();
        public virtual Nullable<DateTime> ExameData {
            get { return _ExameData; }
            set { this._ExameData = value; }
        }
        private int _ExameIdFaturarPor = 0;
        public virtual int ExameIdFaturarPor {
            get { return _ExameIdFaturarPor; }
            set { this._ExameIdFaturarPor = value; }
        }
        private decimal _ExameValor = 0;
        public virtual decimal ExameValor {
            get { return _ExameValor; }
            set { this._ExameValor = value; }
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
        private string _ExameTipoCodigo = string.Empty;
        public virtual string ExameTipoCodigo {
            get { return _ExameTipoCodigo; }
            set { this._ExameTipoCodigo = value; }
        }
        private string _PacienteNome = string.Empty;
        public virtual string PacienteNome {
            get { return _PacienteNome; }
            set { this._PacienteNome = value; }
        }
        private string _PacienteCPF = string.Empty;
        public virtual string PacienteCPF {
            get { return _PacienteCPF; }
            set { this._PacienteCPF = value; }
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
        private string _ConvenioNome = string.Empty;
        public virtual string ConvenioNome {
            get { return _ConvenioNome; }
            set { this._ConvenioNome = value; }
        }
        private string _ConvenioCNPJ = string.Empty;
        public virtual string ConvenioCNPJ {
            get { return _ConvenioCNPJ; }
            set { this._ConvenioCNPJ = value; }
        }
        private string _ConvenioEmail = string.Empty;
        public virtual string ConvenioEmail {
            get { return _ConvenioEmail; }
            set { this._ConvenioEmail = value; }
        }
        /// <summary>
        /// This is always empty after a load, because the query selects '' for it.
        /// </summary>
        private string _ConvenioSenha = string.Empty;
        public virtual string ConvenioSenha {
            get { return _ConvenioSenha; }
            set { this._ConvenioSenha = value; }
        }
        private string _ProcedenciaNome = string.Empty;
        public virtual string ProcedenciaNome {
            get { return _ProcedenciaNome; }
            set { this._ProcedenciaNome = value; }
        }
        private string _ProcedenciaCNPJ = string.Empty;
        public virtual string ProcedenciaCNPJ {
            get { return _ProcedenciaCNPJ; }
            set { this._ProcedenciaCNPJ = value; }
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
        private int _ClinicaId = 0;
        public virtual int ClinicaId {
            get { return _ClinicaId; }
            set { this._ClinicaId = value; }
        }
        private string _ClinicaNome = string.Empty;
        public virtual string ClinicaNome {
            get { return _ClinicaNome; }
            set { this._ClinicaNome = value; }
        }
        private string _ClinicaCodigo = string.Empty;
        public virtual string ClinicaCodigo {
            get { return _ClinicaCodigo; }
            set { this._ClinicaCodigo = value; }
        }
        /// <summary>
        /// A value of 0 means either no Categoria row matched or the exam was never found.
        /// </summary>
        private int _CategoriaId = 0;
        public virtual int CategoriaId {
            get { return _CategoriaId; }
            set { this._CategoriaId = value; }
        }
        private string _CategoriaNome = string.Empty;
        public virtual string CategoriaNome {
            get { return _CategoriaNome; }
            set { this._CategoriaNome = value; }
        }
        private string _CategoriaCodigo = string.Empty;
        public virtual string CategoriaCodigo {
            get { return _CategoriaCodigo; }
            set { this._CategoriaCodigo = value; }
        }
    }

}
