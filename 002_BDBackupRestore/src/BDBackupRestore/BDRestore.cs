/*
 * Restores a SQL Server database from a full backup file, optionally followed by a differential
 * one, and moves the data and log files to given paths. Obter prepares a BDRestore by reading the
 * logical and physical file names from the full backup through BDInfo.GetDatabaseFilesList. The
 * caller may then adjust the target name, paths, type or timeout before passing it to Restore.
 * Restore validates, puts an existing target into single-user mode, runs one or two RESTORE
 * statements and then sets multi-user mode again.
 */
using System;
using System.Data.SqlClient;

using NORNERIO.Util;

namespace NORNERIO.BDBackupRestore
{
	public class BDRestore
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
		public virtual int CommandTimeout
		{
			get { return _CommandTimeout; }
			set { _CommandTimeout = value; }
		}
		public virtual string CaminhoCompletoDoBackupCompleto
		{
			get { return _CaminhoCompletoDoBackupCompleto; }
			set { _CaminhoCompletoDoBackupCompleto = value; }
		}
		/// <summary>
		/// Used only when BackupTipo is Diferencial, as the file restored after the full backup.
		/// Validar does not check it.
		/// </summary>
		public virtual string CaminhoCompletoDoBackupDiferencial
		{
			get { return _CaminhoCompletoDoBackupDiferencial; }
			set { _CaminhoCompletoDoBackupDiferencial = value; }
		}
		private eBackupTipo _BackupTipo;
		public virtual eBackupTipo BackupTipo
		{
			get { return _BackupTipo; }
			set { _BackupTipo = value; }
		}
		/// <summary>
		/// The four name properties feed the two MOVE clauses, which move each logical file in the
		/// backup to the matching physical path.
		/// </summary>
		public virtual string DadosNomeLogico
		{
			get { return _DadosNomeLogico; }
			set { _DadosNomeLogico = value; }
		}
		public virtual string DadosNomeFisico
		{
			get { return _DadosNomeFisico; }
			set { _DadosNomeFisico = value; }
		}
		public virtual string LogNomeLogico
		{
			get { return _LogNomeLogico; }
			set { _LogNomeLogico = value; }
		}
		public virtual string LogNomeFisico
		{
			get { return _LogNomeFisico; }
			set { _LogNomeFisico = value; }
		}
		#endregion
		#region VARIAVEIS PRIVADAS
		private string _Servidor = string.Empty;
		private string _Usuario = string.Empty;
		private string _Senha = string.Empty;
		private string _BancoDeDados = string.Empty;
		private int _CommandTimeout = 600;
		private string _CaminhoCompletoDoBackupCompleto = string.Empty;
		private string _CaminhoCompletoDoBackupDiferencial = string.Empty;
		private string _DadosNomeLogico = string.Empty;
		private string _DadosNomeFisico = string.Empty;
		private string _LogNomeLogico = string.Empty;
		private string _LogNomeFisico = string.Empty;
		#endregion
		#region FUNCOES PUBLICAS
		public BDRestore Obter(string pServidor, string pUsuario, string pSenha, string pBancoDeDados, string pCaminhoCompletoDoBackupCompleto)
		{
			// This overload checks only the connection settings and the full-backup path.
			// pBancoDeDados is copied as given and is checked later by Restore.
			Validar(pServidor, pUsuario, pSenha, pCaminhoCompletoDoBackupCompleto);
			try
			{
				BDRestore _BDRestore = new BDRestore();
				BDInfo _BDInfo = new BDInfo();
				System.Collections.Generic.List<BDInfo.DatabaseFileList> _DatabaseFilesList = _BDInfo.GetDatabaseFilesList(pServidor, pUsuario, pSenha, pCaminhoCompletoDoBackupCompleto);
				// GetDatabaseFilesList returns a one-entry list, so this branch runs whenever the
				// read succeeds. The returned object keeps the 600-second timeout and a BackupTipo
				// of 0, which Restore treats as a full restore.
				if (_DatabaseFilesList.Count == 1)
				{
					_BDRestore.BancoDeDados = pBancoDeDados;
					_BDRestore.DadosNomeLogico = _DatabaseFilesList[0].LogicalDataName;
					_BDRestore.DadosNomeFisico = _DatabaseFilesList[0].PhysicalDataName;
					_BDRestore.LogNomeLogico = _DatabaseFilesList[0].LogicalLogName;
					_BDRestore.LogNomeFisico = _DatabaseFilesList[0].PhysicalLogName;
					_BDRestore.CaminhoCompletoDoBackupCompleto = pCaminhoCompletoDoBackupCompleto;
					_BDRestore.Senha = pSenha;
					_BDRestore.Servidor = pServidor;
					_BDRestore.Usuario = pUsuario;
				}
				return _BDRestore;
			}
			catch (Exception e)
			{
				throw e;
			}
		}

		public void Restore(BDRestore pBDRestore)
		{
			Validar(pBDRestore);
			// The session uses MASTER rather than the target, because the target is switched to
			// single-user mode and overwritten while this connection stays open.
			string _ConnectionString = string.Format("Data Source={0}; PWD={1}; User Id={2}; Initial Catalog={3}", pBDRestore.Servidor, pBDRestore.Senha, pBDRestore.Usuario, "MASTER");
			// Uses the same bracket escaping as BDBackup, so 'a]b' becomes [a]]b]. The IF EXISTS
			// lookup instead compares the raw name through @BancoDeDados.
			string _BancoDeDadosDelimitado = (pBDRestore.BancoDeDados ?? string.Empty).Replace("]", "]]");
			// IF EXISTS lets a restore to a new database name skip the mode change. ROLLBACK
			// IMMEDIATE ends other sessions' open transactions so that the restore can take the
			// database.
			string _SetSingleUser = string.Format("IF EXISTS (SELECT name FROM master.sys.databases WHERE name = @BancoDeDados) ALTER DATABASE [{0}] SET SINGLE_USER WITH ROLLBACK IMMEDIATE", _BancoDeDadosDelimitado);
			try
			{
				using (SqlConnection _Connection = new SqlConnection(_ConnectionString))
				{
					SqlCommand _Command = _Connection.CreateCommand();
					_Command.CommandTimeout = pBDRestore.CommandTimeout;
					// All seven parameters are attached once, and the same command object is
					// reused for every statement below. Each statement uses only the parameters it
					// names.
					_Command.Parameters.AddWithValue("@BancoDeDados", pBDRestore.BancoDeDados ?? string.Empty);
					_Command.Parameters.AddWithValue("@CaminhoCompletoDoBackupCompleto", pBDRestore.CaminhoCompletoDoBackupCompleto ?? string.Empty);
					_Command.Parameters.AddWithValue("@CaminhoCompletoDoBackupDiferencial", pBDRestore.CaminhoCompletoDoBackupDiferencial ?? string.Empty);
					_Command.Parameters.AddWithValue("@DadosNomeLogico", pBDRestore.DadosNomeLogico ?? string.Empty);
					_Command.Parameters.AddWithValue("@DadosNomeFisico", pBDRestore.DadosNomeFisico ?? string.Empty);
					_Command.Parameters.AddWithValue("@LogNomeLogico", pBDRestore.LogNomeLogico ?? string.Empty);
					_Command.Parameters.AddWithValue("@LogNomeFisico", pBDRestore.LogNomeFisico ?? string.Empty);
					_Connection.Open();
					_Command.CommandText = _SetSingleUser;
					_Command.ExecuteNonQuery();
					try
					{
						// A differential restore takes two steps. Restoring the full backup WITH
						// NORECOVERY leaves the database in a restoring state so the differential
						// can be applied, and WITH RECOVERY then brings it online. Only the full
						// step carries REPLACE, which lets it overwrite an existing database.
						if (pBDRestore.BackupTipo == eBackupTipo.Diferencial)
						{
							_Command.CommandText = string.Format("RESTORE DATABASE [{0}] FROM DISK = @CaminhoCompletoDoBackupCompleto WITH REPLACE, NORECOVERY, CHECKSUM, MOVE @DadosNomeLogico TO @DadosNomeFisico, MOVE @LogNomeLogico TO @LogNomeFisico", _BancoDeDadosDelimitado);
							_Command.ExecuteNonQuery();
							_Command.CommandText = string.Format("RESTORE DATABASE [{0}] FROM DISK = @CaminhoCompletoDoBackupDiferencial WITH RECOVERY, CHECKSUM, MOVE @DadosNomeLogico TO @DadosNomeFisico, MOVE @LogNomeLogico TO @LogNomeFisico", _BancoDeDadosDelimitado);
							_Command.ExecuteNonQuery();
						}
						else
						{
							// Any type other than Diferencial, including BakComArquivos and 0,
							// restores the full backup alone and recovers it at once.
							_Command.CommandText = string.Format("RESTORE DATABASE [{0}] FROM DISK = @CaminhoCompletoDoBackupCompleto WITH REPLACE, CHECKSUM, MOVE @DadosNomeLogico TO @DadosNomeFisico, MOVE @LogNomeLogico TO @LogNomeFisico", _BancoDeDadosDelimitado);
							_Command.ExecuteNonQuery();
						}
					}
					finally
					{
						// This runs in finally, so it is attempted after a failed restore as well.
						// IF EXISTS skips the mode change when no database by that name exists.
						_Command.CommandText = string.Format("IF EXISTS (SELECT name FROM master.sys.databases WHERE name = @BancoDeDados) ALTER DATABASE [{0}] SET MULTI_USER", _BancoDeDadosDelimitado);
						_Command.ExecuteNonQuery();
					}
				}
			}
			catch (Exception e)
			{
				throw e;
			}
		}
		#endregion
		#region FUNCOES DE VALIDACAO
		public void Validar(string pServidor, string pUsuario, string pSenha, string pCaminhoCompletoDoBackupCompleto)
		{
			ServidorValidar(pServidor);
			UsuarioValidar(pUsuario);
			SenhaValidar(pSenha);
			CaminhoCompletoDoBackupCompletoValidar(pCaminhoCompletoDoBackupCompleto);
		}
		/// <summary>
		/// Checks run in order and stop at the first failure. This overload adds the database name
		/// and timeout to the checks of the four-argument form.
		/// </summary>
		public void Validar(BDRestore pBDRestore)
		{
			ServidorValidar(pBDRestore.Servidor);
			UsuarioValidar(pBDRestore.Usuario);
			SenhaValidar(pBDRestore.Senha);
			CaminhoCompletoDoBackupCompletoValidar(pBDRestore.CaminhoCompletoDoBackupCompleto);
			BancoDeDadosValidar(pBDRestore.BancoDeDados);
			CommandTimeoutValidar(pBDRestore.CommandTimeout);
		}
		#endregion
		#region FUNCOES DE VALIDACAO PARA PROPRIEDADES ESPECIFICAS
		public void ServidorValidar(string pServidor)
		{
			ServidorValidarTipo(pServidor);
		}
		public void ServidorValidarTipo(string pServidor)
		{
			int _Maximo = int.MaxValue;
			string _NomeAmigavel = "Servidor";
			AKString.Validar(_NomeAmigavel, pServidor, 1, _Maximo, true);
		}
		public void UsuarioValidar(string pUsuario)
		{
			UsuarioValidarTipo(pUsuario);
		}
		public void UsuarioValidarTipo(string pUsuario)
		{
			int _Maximo = int.MaxValue;
			string _NomeAmigavel = "Usuário";
			AKString.Validar(_NomeAmigavel, pUsuario, 1, _Maximo, true);
		}
		public void SenhaValidar(string pSenha)
		{
			SenhaValidarTipo(pSenha);
		}
		public void SenhaValidarTipo(string pSenha)
		{
			int _Maximo = int.MaxValue;
			string _NomeAmigavel = "Senha";
			// Only the password check passes false as the last argument to AKString.Validar.
			AKString.Validar(_NomeAmigavel, pSenha, 1, _Maximo, false);
		}
		public void CaminhoCompletoDoBackupCompletoValidar(string pCaminhoCompletoDoBackupCompleto)
		{
			CaminhoCompletoDoBackupCompletoValidarTipo(pCaminhoCompletoDoBackupCompleto);
		}
		public void CaminhoCompletoDoBackupCompletoValidarTipo(string pCaminhoCompletoDoBackupCompleto)
		{
			int _Maximo = int.MaxValue;
			string _NomeAmigavel = "Caminho completo do Backup completo";
			AKString.Validar(_NomeAmigavel, pCaminhoCompletoDoBackupCompleto, 1, _Maximo, true);
		}
		public void BancoDeDadosValidar(string pBancoDeDados)
		{
			BancoDeDadosValidarTipo(pBancoDeDados);
		}
		public void BancoDeDadosValidarTipo(string pBancoDeDados)
		{
			int _Maximo = int.MaxValue;
			string _NomeAmigavel = "Banco de dados";
			AKString.Validar(_NomeAmigavel, pBancoDeDados, 1, _Maximo, true);
		}
		public void CommandTimeoutValidar(int pCommandTimeout)
		{
			CommandTimeoutValidarTipo(pCommandTimeout);
		}
		public void CommandTimeoutValidarTipo(int pCommandTimeout)
		{
			int _Maximo = int.MaxValue;
			string _NomeAmigavel = "Command Timeout";
			AKInt.ValidarIntervalo(_NomeAmigavel, pCommandTimeout, 0, _Maximo);
		}
		#endregion
	}
}
