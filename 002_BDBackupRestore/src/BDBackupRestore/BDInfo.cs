/*
 * Reads metadata from a SQL Server backup file without restoring it. It runs RESTORE FILELISTONLY
 * and RESTORE HEADERONLY against the MASTER catalog, sending the file path as a parameter.
 * GetDatabaseFilesList folds the file rows into a single pair of data and log names, which
 * BDRestore.Obter uses to fill its MOVE targets. GetBackupHeader maps each header row to its own
 * BackupHeader. Both methods open and close their own connection on each call.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;

using NORNERIO.Util;

namespace NORNERIO.BDBackupRestore
{
	public class BDInfo
	{
		/// <summary>
		/// Holds one data file and one log file, each as its logical name and the physical path
		/// recorded in the backup.
		/// </summary>
		public class DatabaseFileList
		{
			public string LogicalDataName { get; set; }
			public string LogicalLogName { get; set; }
			public string PhysicalDataName { get; set; }
			public string PhysicalLogName { get; set; }
		}
		public List<DatabaseFileList> GetDatabaseFilesList(string pServidor, string pUsuario, string pSenha, string pCaminhoCompletoDoBackupCompleto)
		{
			List<DatabaseFileList> _DatabaseFileLists = new List<DatabaseFileList>();
			// Every row fills this single instance, so the returned list always holds exactly one
			// entry, even when the backup lists no files.
			DatabaseFileList _DatabaseFileList = new DatabaseFileList();
			string _ConnectionString = string.Format("Data Source={0}; PWD={1}; User Id={2}; Initial Catalog={3}", pServidor, pSenha, pUsuario, "MASTER");
			try
			{
				using (SqlConnection _Connection = new SqlConnection(_ConnectionString))
				{
					SqlCommand _Command = _Connection.CreateCommand();
					_Connection.Open();
					_Command.CommandText = "RESTORE FILELISTONLY FROM DISK = @CaminhoCompletoDoBackupCompleto WITH CHECKSUM";
					_Command.Parameters.AddWithValue("@CaminhoCompletoDoBackupCompleto", pCaminhoCompletoDoBackupCompleto ?? string.Empty);
					using (var _DataReader = _Command.ExecuteReader())
					{
						while (_DataReader.Read())
						{
							// Rows of type D set the data names and rows of type L set the log
							// names. Other types are skipped, and a later row of the same type
							// overwrites an earlier one. For a backup listing 'db' (D) and
							// 'db_log' (L), the result is one entry carrying both.
							switch (_DataReader["Type"].ToString())
							{
								case "D":
									_DatabaseFileList.LogicalDataName = _DataReader["LogicalName"].ToString();
									_DatabaseFileList.PhysicalDataName = _DataReader["PhysicalName"].ToString();
									break;
								case "L":
									_DatabaseFileList.LogicalLogName = _DataReader["LogicalName"].ToString();
									_DatabaseFileList.PhysicalLogName = _DataReader["PhysicalName"].ToString();
									break;
							}
						}
						_DatabaseFileLists.Add(_DatabaseFileList);
						return _DatabaseFileLists;
					}
				}
			}
			catch (Exception e)
			{
				throw e;
			}
		}
		/// <summary>
		/// One backup set from the file's header. The LSNs are kept as text, and the two dates are
		/// nullable.
		/// </summary>
		public class BackupHeader
		{
			public string BackupName { get; set; }
			public string BackupType { get; set; }
			public string BackupTypeDescription { get; set; }
			public string ServerName { get; set; }
			public string DatabaseName { get; set; }
			public string FirstLSN { get; set; }
			public string CheckpointLSN { get; set; }
			public string DatabaseBackupLSN { get; set; }
			public DateTime? BackupStartDate { get; set; }
			public DateTime? BackupFinishDate { get; set; }
			public string MachineName { get; set; }
			public string DifferentialBaseLSN { get; set; }
		}
		public List<BackupHeader> GetBackupHeader(string pServidor, string pUsuario, string pSenha, string pCaminhoCompletoDoBackupCompleto)
		{
			List<BackupHeader> _BackupHeaders = new List<BackupHeader>();
			BackupHeader _BackupHeader = new BackupHeader();
			string _ConnectionString = string.Format("Data Source={0}; PWD={1}; User Id={2}; Initial Catalog={3}", pServidor, pSenha, pUsuario, "MASTER");
			try
			{
				using (SqlConnection _Connection = new SqlConnection(_ConnectionString))
				{
					SqlCommand _Command = _Connection.CreateCommand();
					_Connection.Open();
					_Command.CommandText = "RESTORE HEADERONLY FROM DISK = @CaminhoCompletoDoBackupCompleto WITH CHECKSUM";
					_Command.Parameters.AddWithValue("@CaminhoCompletoDoBackupCompleto", pCaminhoCompletoDoBackupCompleto ?? string.Empty);
					using (var _DataReader = _Command.ExecuteReader())
					{
						while (_DataReader.Read())
						{
							// A fresh object per row keeps each set separate. A file with no sets
							// yields an empty list.
							_BackupHeader = new BackupHeader();
							_BackupHeader.BackupName = _DataReader["BackupName"].ToString();
							_BackupHeader.BackupType = _DataReader["BackupType"].ToString();
							_BackupHeader.BackupTypeDescription = _DataReader["BackupTypeDescription"].ToString();
							_BackupHeader.ServerName = _DataReader["ServerName"].ToString();
							_BackupHeader.DatabaseName = _DataReader["DatabaseName"].ToString();
							_BackupHeader.FirstLSN = _DataReader["FirstLSN"].ToString();
							_BackupHeader.CheckpointLSN = _DataReader["CheckpointLSN"].ToString();
							_BackupHeader.DatabaseBackupLSN = _DataReader["DatabaseBackupLSN"].ToString();
							// Each date column is turned into text and handed to AKData.Converter,
							// with null as the fallback value.
							_BackupHeader.BackupStartDate = AKData.Converter(_DataReader["BackupStartDate"].ToString(), (DateTime?)null);
							_BackupHeader.BackupFinishDate = AKData.Converter(_DataReader["BackupFinishDate"].ToString(), (DateTime?)null);
							_BackupHeader.MachineName = _DataReader["MachineName"].ToString();
							_BackupHeader.DifferentialBaseLSN = _DataReader["DifferentialBaseLSN"].ToString();
							_BackupHeaders.Add(_BackupHeader);
						}
						return _BackupHeaders;
					}
				}
			}
			catch (Exception e)
			{
				throw e;
			}
		}
	}
}
