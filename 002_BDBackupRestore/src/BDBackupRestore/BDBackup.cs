/*
 * Runs a SQL Server BACKUP DATABASE statement that writes to a disk file, using a set of
 * connection and backup settings. Backup first calls Validar, which runs one check per setting.
 * Each check passes a display name and limits to the shared AKString or AKInt validators. Only
 * after every check passes does Backup build the connection string and the statement. All settings
 * are read from the BDBackup passed in, not from the instance the method is called on.
 */
using System;
using System.Data.SqlClient;

using NORNERIO.Util;

namespace NORNERIO.BDBackupRestore
{
	public class BDBackup
	{
		#region PROPRIEDADES
		public virtual string Servidor
		{
			get { return _Servidor; }
			set { _Servidor = value; }
		}
		public virtual string Usuario
		{
			get { return _Usuario; }
			set { _Usuario = value; }
		}
		public virtual string Senha
		{
			get { return _Senha; }
			set { _Senha = value; }
		}
		public virtual string BancoDeDados
		{
			get { return _BancoDeDados; }
			set { _BancoDeDados = value; }
		}
		/// <summary>
		/// Seconds given to SqlCommand.CommandTimeout. It defaults to 600 and must pass the range
		/// check 0 to int.MaxValue, where 0 lets the command wait without limit.
		/// </summary>
		public virtual int CommandTimeout
		{
			get { return _CommandTimeout; }
			set { _CommandTimeout = value; }
		}
		public virtual string CaminhoCompletoDoBackup
		{
			get { return _CaminhoCompletoDoBackup; }
			set { _CaminhoCompletoDoBackup = value; }
		}
		private eBackupTipo _BackupTipo;
		/// <summary>
		/// Only Diferencial changes the statement. Completo, BakComArquivos and the unassigned
		/// default of 0 all produce a plain full backup.
		/// </summary>
		public virtual eBackupTipo BackupTipo
		{
			get { return _BackupTipo; }
			set { _BackupTipo = value; }
		}
		public virtual bool ComCompressao
		{
			get { return _ComCompressao; }
			set { _ComCompressao = value; }
		}
		#endregion
		#region VARIAVEIS PRIVADAS
		private string _Servidor = string.Empty;
		private string _Usuario = string.Empty;
		private string _Senha = string.Empty;
		private string _BancoDeDados = string.Empty;
		private int _CommandTimeout = 600;
		private string _CaminhoCompletoDoBackup = string.Empty;
		private bool _ComCompressao  = false;
		#endregion
		#region FUNCOES PUBLICAS
		public void Backup(BDBackup pBDBackup)
		{
			Validar(pBDBackup);
			string _ConnectionString = string.Format("Data Source={0}; PWD={1}; User Id={2}; Initial Catalog={3}", pBDBackup.Servidor, pBDBackup.Senha, pBDBackup.Usuario, pBDBackup.BancoDeDados);
			// The name goes inside square brackets with each ']' doubled, so 'a]b' becomes [a]]b].
			// The file path is not spliced into the text but sent as the @CaminhoCompletoDoBackup
			// parameter. FORMAT and CHECKSUM are always present.
			string _CommandText = string.Format("BACKUP DATABASE [{0}] TO DISK = @CaminhoCompletoDoBackup WITH FORMAT, CHECKSUM", (pBDBackup.BancoDeDados ?? string.Empty).Replace("]", "]]"));
			try
			{
				using (SqlConnection _Connection = new SqlConnection(_ConnectionString))
				{
					SqlCommand _Command = _Connection.CreateCommand();
					// Options are appended in a fixed order after CHECKSUM. A differential backup
					// with compression yields '... WITH FORMAT, CHECKSUM, DIFFERENTIAL,
					// COMPRESSION'.
					if (pBDBackup.BackupTipo == eBackupTipo.Diferencial)
						_CommandText = string.Format("{0}, DIFFERENTIAL", _CommandText);
					if (pBDBackup.ComCompressao)
						_CommandText = string.Format("{0}, COMPRESSION", _CommandText);
					_Command.CommandText = _CommandText;
					_Command.Parameters.AddWithValue("@CaminhoCompletoDoBackup", pBDBackup.CaminhoCompletoDoBackup ?? string.Empty);
					_Command.CommandTimeout = pBDBackup.CommandTimeout;
					// The connection opens only after the command is fully built. The using block
					// closes it whether the backup succeeds or throws.
					_Connection.Open();
					_Command.ExecuteNonQuery();
				}
			}
			catch (Exception e)
			{
				// Any failure, whether from opening the connection or from the server, reaches the
				// caller as the same exception object.
				throw e;
			}
		}

		
		#endregion
		#region FUNCOES DE VALIDACAO
		/// <summary>
		/// Checks run in a fixed order, and the first validator that throws stops the rest.
		/// ComCompressao and BackupTipo are not checked.
		/// </summary>
		public void Validar(BDBackup pBDBackup)
		{
			ServidorValidar(pBDBackup);
			UsuarioValidar(pBDBackup);
			SenhaValidar(pBDBackup);
			BancoDeDadosValidar(pBDBackup);
			CommandTimeoutValidar(pBDBackup);
			CaminhoCompletoDoBackupValidar(pBDBackup);
		}
		#endregion
		#region FUNCOES DE VALIDACAO PARA PROPRIEDADES ESPECIFICAS
		public void ServidorValidar(BDBackup pBDBackup)
		{
			ServidorValidarTipo(pBDBackup);
		}
		public void ServidorValidarTipo(BDBackup pBDBackup)
		{
			int _Maximo = int.MaxValue;
			string _NomeAmigavel = "Servidor";
			AKString.Validar(_NomeAmigavel, pBDBackup.Servidor, 1, _Maximo, true);
		}
		public void UsuarioValidar(BDBackup pBDBackup)
		{
			UsuarioValidarTipo(pBDBackup);
		}
		public void UsuarioValidarTipo(BDBackup pBDBackup)
		{
			int _Maximo = int.MaxValue;
			string _NomeAmigavel = "Usuário";
			AKString.Validar(_NomeAmigavel, pBDBackup.Usuario, 1, _Maximo, true);
		}
		public void SenhaValidar(BDBackup pBDBackup)
		{
			SenhaValidarTipo(pBDBackup);
		}
		public void SenhaValidarTipo(BDBackup pBDBackup)
		{
			int _Maximo = int.MaxValue;
			string _NomeAmigavel = "Senha";
			// Unlike the other string checks, the password check passes false as the last argument
			// to AKString.Validar.
			AKString.Validar(_NomeAmigavel, pBDBackup.Senha, 1, _Maximo, false);
		}
		public void BancoDeDadosValidar(BDBackup pBDBackup)
		{
			BancoDeDadosValidarTipo(pBDBackup);
		}
		public void BancoDeDadosValidarTipo(BDBackup pBDBackup)
		{
			int _Maximo = int.MaxValue;
			string _NomeAmigavel = "Banco de dados";
			AKString.Validar(_NomeAmigavel, pBDBackup.BancoDeDados, 1, _Maximo, true);
		}
		public void CommandTimeoutValidar(BDBackup pBDBackup)
		{
			CommandTimeoutValidarTipo(pBDBackup);
		}
		public void CommandTimeoutValidarTipo(BDBackup pBDBackup)
		{
			int _Maximo = int.MaxValue;
			string _NomeAmigavel = "Command Timeout";
			AKInt.ValidarIntervalo(_NomeAmigavel, pBDBackup.CommandTimeout, 0, _Maximo);
		}
		public void CaminhoCompletoDoBackupValidar(BDBackup pBDBackup)
		{
			CaminhoCompletoDoBackupValidarTipo(pBDBackup);
		}
		public void CaminhoCompletoDoBackupValidarTipo(BDBackup pBDBackup)
		{
			int _Maximo = int.MaxValue;
			string _NomeAmigavel = "Caminho completo do Backup";
			AKString.Validar(_NomeAmigavel, pBDBackup.CaminhoCompletoDoBackup, 1, _Maximo, true);
		}
		#endregion
	}
}
