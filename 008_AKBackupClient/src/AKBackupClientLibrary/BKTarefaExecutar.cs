/*
 * Runs scheduled database backups and file backup and restore for one company, using settings
 * fetched from an integration service and records kept in cloud tables, a queue and blob storage.
 * For databases, a per-weekday schedule picks full or differential backups; each backup is checked
 * against its header, zipped, and logged in an indicator row and a catalog row, and old catalog
 * entries are pruned. For files, partial and complete scans put new or changed files on a queue,
 * and BackupArquivosExecutar drains the queue in batches and uploads each file as a blob. A
 * pending restore project blocks file uploads and runs in two phases: phase 1 writes one restore
 * row per catalogued file, and phase 2 downloads the rows asynchronously. Login must run first,
 * because its token and key are passed into every public entry point. The private fields hold
 * state for the asynchronous callbacks, which run outside the call that set them up.
 */
using LIAzure;
using LIAzure.Utilidades;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using import = NORNERIO.Util;

using Microsoft.WindowsAzure.Storage.Queue;
using Microsoft.WindowsAzure.Storage.Table;
using ak = NORNERIO;

namespace AKBackupClient
{
    public partial class BKTarefaExecutar
    {
		/// <summary>
		/// Restore target folder, copied from the restore request at the start of Fase2.
		/// </summary>
		private string _pastaRestore;
		/// <summary>
		/// Table filter built in Fase2: restore rows whose PartitionKey matches the project id and
		/// whose Restaurado is false. BKRestoreIndicadorAtualizar reuses it to see whether any
		/// unrestored row remains.
		/// </summary>
		private string _bKArquivosRestoreComecamComIdProjetoQuery;
        /// <summary>
        /// Copied in Fase2 along with the next two fields, so that BKRestoreIndicadorAtualizar,
        /// which takes no parameters, can reload the phase 2 indicator and report completion for
        /// the right project.
        /// </summary>
        private string _tokenReferencia;
        private string _idCOMEmpresaReferencia;
        private int _idProjetoReferencia;
		/// <summary>
		/// Totals written into the phase 2 indicator on every BKRestoreIndicadorAtualizar call.
		/// </summary>
		private int _arquivosQuantidade;
		private long _bytesQuantidade;
		/// <summary>
		/// Count of completed asynchronous restore-row inserts in phase 1, and the time of the
		/// latest one. BKArquivosRestorePopular resets both and then waits on them, and
		/// AdicionarCallBack updates them.
		/// </summary>
		private int _globalFase1Count;
		private DateTime _fase1CountUltimaData;

		/// <summary>
		/// Character class that matches any single character reported by
		/// Path.GetInvalidFileNameChars. Regex.Escape keeps characters such as '\' and '*' literal
		/// inside the brackets. The regex is compiled once and shared by every instance.
		/// </summary>
		private static Regex CharsIllegalInFileNameRegex = new Regex(string.Format("[{0}]", Regex.Escape(new string(Path.GetInvalidFileNameChars()))), RegexOptions.Compiled);

		/// <summary>
		/// Deletes every invalid file-name character instead of replacing it, so a server name
		/// "SRV\INST" becomes "SRVINST" inside a backup file name.
		/// </summary>
		private string NomeDeArquivoCaracteresInvalidosRemover(string pString)
		{
			return CharsIllegalInFileNameRegex.Replace(pString, string.Empty);
		}

		/// <summary>
		/// Raised through ErroEventoDisparar with an ErrorArgs payload whenever a scan or batch
		/// step catches an error it does not rethrow.
		/// </summary>
		public event EventHandler ErroLogRegistrar;

		protected virtual void OnErroLogRegistrar(EventArgs e)
		{
			// With no subscriber the event is null, so reported errors are simply dropped.
			if (ErroLogRegistrar != null)
			{
				ErroLogRegistrar(this, e);
			}
		}

		/// <summary>
		/// Builds "{server}_{database}{yyyy}{ww}_{d}_{C|D}{yyyyMMddHHmmss}.BAK" after stripping
		/// invalid characters from the server and database names. Example: server "SRV\A", database
		/// "Vendas", year field 2024, week 5, day 3, full backup: the result is
		/// "SRVA_Vendas202405_3_C" followed by the 14-digit timestamp of pData and ".BAK". The year
		/// and week come from separate arguments, not from pData. A differential therefore takes
		/// them from its base full backup and groups with it by name.
		/// </summary>
		public string BackupBancoDeDadosNomeObter(string pServidor, string pBancoDeDados, int pBackupCompletoAno, int pBackupCompletoSemanaDoAno, int pBackupCompletoDiaDaSemana, DateTime pData, bool pCompleto)
		{
			string strPServidor = NomeDeArquivoCaracteresInvalidosRemover(pServidor);
			string strPBancoDeDados = NomeDeArquivoCaracteresInvalidosRemover(pBancoDeDados);
			string strPCompleto = pCompleto ? "C" : "D";
			string backupCompletoAtualStr = pBackupCompletoAno.ToString("0000");
			string backupCompletoSemanaDoAnoStr = pBackupCompletoSemanaDoAno.ToString("00");
			string backupCompletoDiaDaSemanaStr = pBackupCompletoDiaDaSemana.ToString("0");
			string dataStr = pData.ToString("yyyyMMddHHmmss");
			return string.Format("{0}_{1}{2}{3}_{4}_{5}{6}.BAK", strPServidor, strPBancoDeDados, backupCompletoAtualStr, backupCompletoSemanaDoAnoStr, backupCompletoDiaDaSemanaStr, strPCompleto, dataStr);
		}

		/// <summary>
		/// Week number from the invariant calendar: weeks start on Sunday, and the week holding 1
		/// January is week 1. The value runs from 1 to at most 54, so the "00" format in the file
		/// name always gives two digits.
		/// </summary>
		private int SemanaDoAnoObter(DateTime pData)
		{
			System.Globalization.Calendar calendar = System.Globalization.CultureInfo.InvariantCulture.Calendar;
			System.Globalization.CalendarWeekRule weekRule = System.Globalization.CalendarWeekRule.FirstDay;
			DayOfWeek firstDayOfWeek = DayOfWeek.Sunday;
			return calendar.GetWeekOfYear(pData, weekRule, firstDayOfWeek);
		}

		/// <summary>
		/// Linear search by folder type that returns the first match. A database without all three
		/// folder types makes the backup methods throw EX_CAMPOINVALIDO before any backup starts.
		/// </summary>
		private QuavaNix.BKPasta BKPastaObter(QuavaNix.BKBanco pBKBanco, eBAKPastaTipo peBAKPastaTipo)
		{
			foreach (QuavaNix.BKPasta item in pBKBanco.PastaCol)
			{
				if (item.IdPastaTipo == (int)peBAKPastaTipo)
				{
					return item;
				}
			}
			throw ResourceUtil.ExceptionObter(eAKBackupClientException.EX_CAMPOINVALIDO, "Pasta", peBAKPastaTipo.ToString());
		}

		/// <summary>
		/// Walks back day by day from pData's weekday (numbered 1 = Sunday to 7 = Saturday) to the
		/// nearest weekday configured for a full backup, then returns that date at the day's start
		/// time. Example: pData is a Tuesday (3) and only Sunday (1) is full. Steps 0 and 1 check 3
		/// and 2, step 2 finds 1, so the result is pData minus two days at Sunday's Inicio time. If
		/// none of the seven days is full, pData is returned unchanged.
		/// </summary>
		private DateTime DataQueDeveriaTerSidoFeitoBackupCompletoObter(QuavaNix.BKBancoDeDados pBKBancoDeDados, DateTime pData)
		{
			DateTime result = pData;
			int dayOfTheWeek = (int)pData.DayOfWeek + 1;
			int daysToFirstDate = 0;
			int dayTest = 0;
			for (int i = 0; i < 7; i++)
			{
				dayTest = dayOfTheWeek - i;
				// Wraps below Sunday to Saturday: day 0 becomes 7 and day -1 becomes 6.
				if (dayTest <= 0)
				{
					dayTest = 7 + dayTest;
				}
				QuavaNix.BKDia bkDia = BKDiaObter(pBKBancoDeDados, dayTest);
				if (bkDia.IdBackupDBTipo == (int)eBAKBackupDBTipo.Completo)
				{
					daysToFirstDate = -i;
					result = result.AddDays(daysToFirstDate);

					// Only the time of day of Inicio and Fim is used here. Their date parts matter
					// only for detecting a window that crosses midnight.
					DateTime start = new DateTime(result.Year, result.Month, result.Day, bkDia.Inicio.Value.Hour, bkDia.Inicio.Value.Minute, bkDia.Inicio.Value.Second);
					DateTime end = new DateTime(result.Year, result.Month, result.Day, bkDia.Fim.Value.Hour, bkDia.Fim.Value.Minute, bkDia.Fim.Value.Second);

					result = start;
					// Overnight window with several runs: the window is moved to start the
					// previous day and split into Quantidade - 1 equal gaps, and the first slot
					// that falls on end's date becomes the result. Example: Inicio 22:00, Fim
					// 02:00, Quantidade 3. That gives a 240-minute window with 120-minute gaps,
					// slots at 22:00 the day before, 00:00 and 02:00, and the result is 00:00.
					if (bkDia.Inicio.Value.Date != bkDia.Fim.Value.Date && bkDia.Quantidade > 1)
					{
						start = start.AddDays(-1);
						double totalMinutesOfInterval = (end - start).TotalMinutes;
						int quantidade = bkDia.Quantidade;
						if (quantidade > 1)
						{
							totalMinutesOfInterval = totalMinutesOfInterval / (quantidade - 1);
						}
						DateTime current = start;
						List<DateTime> datesToVerify = new List<DateTime>();
						for (int x = 0; x < quantidade; x++)
						{
							current = start.AddMinutes(totalMinutesOfInterval * x);
							datesToVerify.Add(current);
						}
						for (int w = 0; w < datesToVerify.Count; w++)
						{
							if (end.Date == datesToVerify[w].Date)
							{
								result = datesToVerify[w];
								break;
							}
						}
					}
					// Stops at the nearest full-backup day; earlier days are never checked.
					break;
				}
			}
			return result;
		}

		/// <summary>
		/// Returns the first day entry whose DiaDaSemana equals the 1-7 value, and throws
		/// EX_CAMPOINVALIDO if that weekday has no entry. BackupDeBancoDeDadosExecutar and both
		/// schedule methods rely on this throw for incomplete schedules.
		/// </summary>
		private QuavaNix.BKDia BKDiaObter(QuavaNix.BKBancoDeDados pBKBancoDeDados, int pDiaDaSemana)
		{
			foreach (QuavaNix.BKDia item in pBKBancoDeDados.DiaCol)
			{
				if (item.DiaDaSemana == pDiaDaSemana)
				{
					return item;
				}
			}
			throw ResourceUtil.ExceptionObter(eAKBackupClientException.EX_CAMPOINVALIDO, "Dia da semana: ", pDiaDaSemana.ToString());
		}

		/// <summary>
		/// Returns the latest scheduled slot at or before pDataBackup, using the window of
		/// pDataBackup's weekday. The slots are Quantidade evenly spaced times from start to end;
		/// with Quantidade 1 there is only start. Example: Inicio 08:00, Fim 18:00, Quantidade 3
		/// gives slots 08:00, 13:00 and 18:00, so a call at 14:30 returns 13:00.
		/// </summary>
		public DateTime BackupHorarioASerFeitoObter(QuavaNix.BKBancoDeDados pBKBancoDeDados, DateTime pDataBackup)
		{
			DateTime? result = null;
			int dayOfTheWeek = (int)pDataBackup.DayOfWeek + 1;
			QuavaNix.BKDia bkDia = BKDiaObter(pBKBancoDeDados, dayOfTheWeek);
			DateTime start = new DateTime(pDataBackup.Year, pDataBackup.Month, pDataBackup.Day, bkDia.Inicio.Value.Hour, bkDia.Inicio.Value.Minute, bkDia.Inicio.Value.Second);
			DateTime end = new DateTime(pDataBackup.Year, pDataBackup.Month, pDataBackup.Day, bkDia.Fim.Value.Hour, bkDia.Fim.Value.Minute, bkDia.Fim.Value.Second);
			// For a window that crosses midnight, a time after the start belongs to tonight's
			// window, which ends tomorrow. An earlier time belongs to the window that began
			// yesterday. Example: 22:00-06:00, Quantidade 3, called at 03:00 gives slots 22:00
			// yesterday, 02:00 and 06:00, and the result is 02:00.
			if (bkDia.Inicio.Value.Date != bkDia.Fim.Value.Date)
			{
				if (pDataBackup.TimeOfDay >= start.TimeOfDay)
				{
					end = end.AddDays(1);
				}
				else
				{
					start = start.AddDays(-1);
				}
			}
			double totalMinutesOfInterval = (end - start).TotalMinutes;
			int quantidade = bkDia.Quantidade;
			// With Quantidade 2 the division by 1 would change nothing, so only larger counts
			// divide. Quantidade 1 adds just start, since x is always 0.
			if (quantidade > 2)
			{
				totalMinutesOfInterval = totalMinutesOfInterval / (quantidade-1);
			}
			DateTime current = start;
			List<DateTime> datesToVerify = new List<DateTime>();
			for (int x = 0; x < quantidade; x++)
			{
				current = start.AddMinutes(totalMinutesOfInterval * x);
				datesToVerify.Add(current);
			}
			for (int i = datesToVerify.Count - 1; i >= 0; i--)
			{
				if (pDataBackup >= datesToVerify[i])
				{
					result = datesToVerify[i];
					break;
				}
			}
			// Before the first slot of the day, falls back to the last slot minus one day: 07:00
			// in the 08:00-18:00 example returns 18:00 of the previous day. A Quantidade of 0
			// leaves the list empty, and this indexing then throws.
			if (!result.HasValue)
			{
				result = datesToVerify[datesToVerify.Count-1].AddDays(-1);
			}
			return result.Value;
		}

		/// <summary>
		/// Full backup of one database. The backup is written to the BancoBackup folder, the header
		/// is checked, the file is zipped from the ZipOrigem folder into ZipDestino, and then the
		/// indicator and the catalog row are saved. Compression reads the same file name from the
		/// ZipOrigem folder, not from the path given to the backup, so both folder settings have to
		/// reach the same file.
		/// </summary>
		private void BackupCompletoExecutar(QuavaNix.BKBancoDeDados pBKBancoDeDados, QuavaNix.BKBanco pBKBanco, BKBDIndicador pBKBDIndicador, DateTime pDataBackup)
		{
			int anoAtual = pDataBackup.Year;
			int semanaDoAno = SemanaDoAnoObter(pDataBackup);
			int diaDaSemana = (int)pDataBackup.DayOfWeek + 1;
			QuavaNix.BKPasta bkPastaBackupFull = BKPastaObter(pBKBanco, eBAKPastaTipo.BancoBackup);
			QuavaNix.BKPasta bkPastaZIPOrigem = BKPastaObter(pBKBanco, eBAKPastaTipo.BancoBackupZipOrigem);
			QuavaNix.BKPasta bkPastaZIPDestino = BKPastaObter(pBKBanco, eBAKPastaTipo.BancoBackupZipDestino);
			string nomeArquivo = BackupBancoDeDadosNomeObter(pBKBanco.Servidor, pBKBanco.BancoDeDados, anoAtual, semanaDoAno, diaDaSemana, pDataBackup, true);
			// Drops the trailing "BAK" but keeps the dot: "X.BAK" becomes "X.ZIP".
			string nomeArquivoZip = string.Format("{0}ZIP", nomeArquivo.Substring(0, nomeArquivo.Length - 3));
			string arquivoOrigemFULL = Path.Combine(bkPastaBackupFull.Caminho, nomeArquivo);
			string arquivoZIPOrigem = Path.Combine(bkPastaZIPOrigem.Caminho, nomeArquivo);
			string arquivoZIPDestino = Path.Combine(bkPastaZIPDestino.Caminho, nomeArquivoZip);
			try
			{
				NORNERIO.BDBackupRestore.BDBackup pBDBackup = new NORNERIO.BDBackupRestore.BDBackup();
				pBDBackup.BackupTipo = NORNERIO.BDBackupRestore.eBackupTipo.Completo;
				pBDBackup.BancoDeDados = pBKBanco.BancoDeDados;
				pBDBackup.CaminhoCompletoDoBackup = arquivoOrigemFULL;
				pBDBackup.ComCompressao = false;
				pBDBackup.CommandTimeout = AKBackupClientConfig.AKBackupClientCommandTimeout;
				pBDBackup.Senha = pBKBanco.Senha;
				pBDBackup.Servidor = pBKBanco.Servidor;
				pBDBackup.Usuario = pBKBanco.Usuario;
				pBDBackup.Backup(pBDBackup);
				var info = BackupHeaderObter(pBDBackup);
				// The backup file must hold exactly one backup set. Any other count throws before
				// the indicator is touched, so the previous full backup stays the reference.
				if (info.Count != 1)
				{
					throw ResourceUtil.ExceptionObter(eAKBackupClientException.EX_ERROBACKUP, string.Empty, "BackupCompletoExecutar - BackupHeaderObter");
				}
				ZIPUtil zIPUtil = new ZIPUtil();
				zIPUtil.ArquivoCompactar(arquivoZIPDestino, arquivoZIPOrigem, true);
				import.AKIO.ArquivoRemover(arquivoZIPOrigem);
				pBKBDIndicador.BackupCompletoNome = nomeArquivo;
				pBKBDIndicador.BackupCompletoData = pDataBackup;
				pBKBDIndicador.DataUltimoBackup = pDataBackup;
				// FirstLSN of this full backup is stored so that a later differential can check
				// that its DifferentialBaseLSN points to this exact backup.
				pBKBDIndicador.BackupCompletoLSN = info[0].FirstLSN;
				// The indicator is keyed by server and database, which gives one row per database,
				// overwritten on every backup.
				pBKBDIndicador.PartitionKey = pBKBanco.Servidor;
				pBKBDIndicador.RowKey = pBKBanco.BancoDeDados;
				pBKBDIndicador.Salvar(pBKBDIndicador);
				BKBancoDeDados pLIBKBancoDeDados = new BKBancoDeDados();
				pLIBKBancoDeDados.Arquivo = nomeArquivoZip;
				pLIBKBancoDeDados.BackupCompletoNome = nomeArquivoZip;
				pLIBKBancoDeDados.Container = bkPastaZIPDestino.Container;
				pLIBKBancoDeDados.ECompleto = true;
				// Catalog row keyed by server+database, with the backup time as RowKey.
				// BackupDeBancoDeDadosRemoverAntigos queries these rows by date and removes them.
				pLIBKBancoDeDados.PartitionKey = pBKBanco.Servidor + pBKBanco.BancoDeDados;
				pLIBKBancoDeDados.Pasta = bkPastaZIPDestino.Caminho;
				pLIBKBancoDeDados.RowKey = pDataBackup;
				pLIBKBancoDeDados.Adicionar(pLIBKBancoDeDados);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Differential backup. The year and week in its name come from the base full backup's
		/// date, while the day and timestamp come from pDataBackup. It returns an empty string when
		/// the backup cannot be tied to the stored full backup, and the caller then runs a full
		/// backup instead. Any non-empty return means success; the returned ZipOrigem path has
		/// already been deleted.
		/// </summary>
		private string BackupDiferencialExecutar(QuavaNix.BKBancoDeDados pBKBancoDeDados, QuavaNix.BKBanco pBKBanco, DateTime pDataDoBackupCompleto, BKBDIndicador pBKBDIndicador, DateTime pDataBackup)
		{
			int anoAtual = pDataDoBackupCompleto.Year;
			int semanaDoAno = SemanaDoAnoObter(pDataDoBackupCompleto);
			int diaDaSemana = (int)pDataBackup.DayOfWeek + 1;
			QuavaNix.BKPasta bkPastaBackupDiferencial = BKPastaObter(pBKBanco, eBAKPastaTipo.BancoBackup);
			QuavaNix.BKPasta bkPastaZIPOrigem = BKPastaObter(pBKBanco, eBAKPastaTipo.BancoBackupZipOrigem);
			QuavaNix.BKPasta bkPastaZIPDestino = BKPastaObter(pBKBanco, eBAKPastaTipo.BancoBackupZipDestino);
			string nomeArquivo = BackupBancoDeDadosNomeObter(pBKBanco.Servidor, pBKBanco.BancoDeDados, anoAtual, semanaDoAno, diaDaSemana, pDataBackup, false);
			string nomeArquivoZip = string.Format("{0}ZIP", nomeArquivo.Substring(0, nomeArquivo.Length - 3));
			string arquivoOrigemDIFERENCIAL = Path.Combine(bkPastaBackupDiferencial.Caminho, nomeArquivo);
			string arquivoZIPOrigem = Path.Combine(bkPastaZIPOrigem.Caminho, nomeArquivo);
			string arquivoZIPDestino = Path.Combine(bkPastaZIPDestino.Caminho, nomeArquivoZip);
			try
			{
				NORNERIO.BDBackupRestore.BDBackup pBDBackup = new NORNERIO.BDBackupRestore.BDBackup();
				pBDBackup.BackupTipo = NORNERIO.BDBackupRestore.eBackupTipo.Diferencial;
				pBDBackup.BancoDeDados = pBKBanco.BancoDeDados;
				pBDBackup.CaminhoCompletoDoBackup = arquivoOrigemDIFERENCIAL;
				pBDBackup.ComCompressao = false;
				pBDBackup.CommandTimeout = AKBackupClientConfig.AKBackupClientCommandTimeout;
				pBDBackup.Senha = pBKBanco.Senha;
				pBDBackup.Servidor = pBKBanco.Servidor;
				pBDBackup.Usuario = pBKBanco.Usuario;
				pBDBackup.Backup(pBDBackup);
				var info = BackupHeaderObter(pBDBackup);
				// Rejects the result if the header lists other than one set, or if its
				// DifferentialBaseLSN differs from the FirstLSN saved with the last full backup.
				// This happens, for example, when another full backup of the database was taken
				// outside this program.
				if (info.Count != 1 || info[0].DifferentialBaseLSN != pBKBDIndicador.BackupCompletoLSN)
				{
					import.AKIO.ArquivoRemover(arquivoZIPOrigem);
					return string.Empty;
				}
				ZIPUtil zIPUtil = new ZIPUtil();
				zIPUtil.ArquivoCompactar(arquivoZIPDestino, arquivoZIPOrigem, true);
				import.AKIO.ArquivoRemover(arquivoZIPOrigem);

				pBKBDIndicador.BackupDiferencialNome = nomeArquivo;
				pBKBDIndicador.BackupDiferencialData = pDataBackup;
				pBKBDIndicador.DataUltimoBackup = pDataBackup;
				pBKBDIndicador.PartitionKey = pBKBanco.Servidor;
				pBKBDIndicador.RowKey = pBKBanco.BancoDeDados;
				pBKBDIndicador.Salvar(pBKBDIndicador);

				BKBancoDeDados pLIBKBancoDeDados = new BKBancoDeDados();
				pLIBKBancoDeDados.Arquivo = nomeArquivoZip;
                // Links the differential's catalog row to its base archive by turning the
                // indicator's full backup name from .BAK into .ZIP.
                // BackupDeBancoDeDadosRemoverAntigos uses this link to keep the base of a retained
                // differential.
                string fullBackupNome = pBKBDIndicador.BackupCompletoNome;
                fullBackupNome = string.Format("{0}ZIP", fullBackupNome.Substring(0, fullBackupNome.Length - 3));
                pLIBKBancoDeDados.BackupCompletoNome = fullBackupNome;
				pLIBKBancoDeDados.Container = bkPastaZIPDestino.Container;
				pLIBKBancoDeDados.ECompleto = false;
				pLIBKBancoDeDados.PartitionKey = pBKBanco.Servidor + pBKBanco.BancoDeDados;
				pLIBKBancoDeDados.Pasta = bkPastaZIPDestino.Caminho;
				pLIBKBancoDeDados.RowKey = pDataBackup;
				pLIBKBancoDeDados.Adicionar(pLIBKBancoDeDados);
				return arquivoZIPOrigem;
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Deletes the local archive if it still exists, then its BKArquivos record if one is
		/// found, then the catalog row. A failure at any step rethrows and leaves the later records
		/// in place.
		/// </summary>
		private void BackupRemoverExecutar(BKBancoDeDados pLIBKBancoDeDados)
		{
			string arquivo = Path.Combine(pLIBKBancoDeDados.Pasta, pLIBKBancoDeDados.Arquivo);
			try
			{
				if (import.AKIO.ArquivoExiste(arquivo))
				{
					import.AKIO.ArquivoRemover(arquivo);
				}
				BKArquivos bkArquivoLocalizar = new BKArquivos().Obter(pLIBKBancoDeDados.Pasta, pLIBKBancoDeDados.Arquivo);
				// An empty PartitionKey means no BKArquivos record exists for that folder and
				// file.
				if (bkArquivoLocalizar.PartitionKey.Length > 0)
				{
					bkArquivoLocalizar.Remover(bkArquivoLocalizar);
				}
				pLIBKBancoDeDados.Remover(pLIBKBancoDeDados);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Reads the list of database files stored inside the backup file, using the server
		/// credentials and path already set on pBDBackup.
		/// </summary>
		private List<NORNERIO.BDBackupRestore.BDInfo.DatabaseFileList> DatabaseFileListObter(NORNERIO.BDBackupRestore.BDBackup pBDBackup)
		{
			NORNERIO.BDBackupRestore.BDInfo bDBackupRestore = new NORNERIO.BDBackupRestore.BDInfo();
			return bDBackupRestore.GetDatabaseFilesList(pBDBackup.Servidor, pBDBackup.Usuario, pBDBackup.Senha, pBDBackup.CaminhoCompletoDoBackup);
		}

		/// <summary>
		/// Reads the backup sets recorded in the backup file. The backup methods require exactly
		/// one entry and compare its LSN fields.
		/// </summary>
		private List<NORNERIO.BDBackupRestore.BDInfo.BackupHeader> BackupHeaderObter(NORNERIO.BDBackupRestore.BDBackup pBDBackup)
		{
			NORNERIO.BDBackupRestore.BDInfo bDBackupRestore = new NORNERIO.BDBackupRestore.BDInfo();
			return bDBackupRestore.GetBackupHeader(pBDBackup.Servidor, pBDBackup.Usuario, pBDBackup.Senha, pBDBackup.CaminhoCompletoDoBackup);
		}

		/// <summary>
		/// Entry point for database backups. It loads the schedule, leaves if there is no project,
		/// the weekday's type is Nenhum, or the time is before the current slot, and then logs in
		/// to Azure. For each database it decides between a full and a differential backup from
		/// that database's stored indicator. Each database is backed up at most once per slot.
		/// </summary>
		public void BackupDeBancoDeDadosExecutar(string pToken, string pChave, string pIdCOMEmpresa, DateTime pDataBackup)
		{
			QuavaNix.BKBancoDeDados bkBancoDeDados = new QuavaNix.Integracao().BKBancoDeDadosObter(pToken, pIdCOMEmpresa);
			if (bkBancoDeDados.Status.Codigo != (int)QuavaNix.Integracao.eAKLNStatus.OK)
			{
				throw new Exception(bkBancoDeDados.Status.Mensagem);
			}
			if (bkBancoDeDados.IdBAKProjeto == 0)
			{
				return;
			}
			int dayOfTheWeek = (int)pDataBackup.DayOfWeek + 1;
			eBAKBackupDBTipo backupTipo = (eBAKBackupDBTipo)BKDiaObter(bkBancoDeDados, dayOfTheWeek).IdBackupDBTipo;
			if (backupTipo == eBAKBackupDBTipo.Nenhum)
			{
				return;
			}
			DateTime hrBackupDoIntervalo = BackupHorarioASerFeitoObter(bkBancoDeDados, pDataBackup);
			if (pDataBackup < hrBackupDoIntervalo)
			{
				return;
			}
			LIAzureLogin login = new LIAzureLogin();
			login.Login(pIdCOMEmpresa, pChave);
			foreach (QuavaNix.BKBanco item in bkBancoDeDados.BancoCol)
			{
				BKBDIndicador bkBDIndicador = new BKBDIndicador(item.Servidor, item.BancoDeDados);
				// A non-empty PartitionKey means an indicator was loaded. A last backup at or
				// after the current slot means this slot is already done.
				if (bkBDIndicador.PartitionKey.Length > 0 && bkBDIndicador.DataUltimoBackup >= hrBackupDoIntervalo)
				{
					continue;
				}
				// On a differential day, a full backup runs when none has ever run, or when the
				// stored full backup is older than the most recent full-day slot. Otherwise a
				// differential runs.
				if (backupTipo == eBAKBackupDBTipo.Diferencial)
				{
					if (bkBDIndicador.PartitionKey.Length <= 0)
					{
						BackupCompletoExecutar(bkBancoDeDados, item, bkBDIndicador, pDataBackup);
					}
					else
					{
						// Example: full on Sunday, differential on other days, run on a Tuesday.
						// If the stored full backup predates Sunday's full slot, a new full backup
						// is taken.
						DateTime dataDoIntervaloObtida = DataQueDeveriaTerSidoFeitoBackupCompletoObter(bkBancoDeDados, pDataBackup);
						if (bkBDIndicador.BackupCompletoData < dataDoIntervaloObtida)
						{
							//Backup full!
							BackupCompletoExecutar(bkBancoDeDados, item, bkBDIndicador, pDataBackup);
						}
						else
						{
							// A rejected differential, reported by an empty return, falls back to
							// a full backup in the same run.
							if (BackupDiferencialExecutar(bkBancoDeDados, item, bkBDIndicador.BackupCompletoData, bkBDIndicador, pDataBackup) == string.Empty)
							{
								//Backup full!
								BackupCompletoExecutar(bkBancoDeDados, item, bkBDIndicador, pDataBackup);
							}
						}

					}
				}
				else
				{
					// Any other day type: the first backup of the day, by date only, is full.
					// Later slots on the same day take differentials against it.
					if (bkBDIndicador.PartitionKey.Length <= 0)
					{
						BackupCompletoExecutar(bkBancoDeDados, item, bkBDIndicador, pDataBackup);
					}
					else
					{
						if(bkBDIndicador.BackupCompletoData.Date != pDataBackup.Date)
						{
							BackupCompletoExecutar(bkBancoDeDados, item, bkBDIndicador, pDataBackup);
						}
						else
						{
							if (BackupDiferencialExecutar(bkBancoDeDados, item, bkBDIndicador.BackupCompletoData, bkBDIndicador, pDataBackup) == string.Empty)
							{
								//Backup full!
								BackupCompletoExecutar(bkBancoDeDados, item, bkBDIndicador, pDataBackup);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Removes catalog entries and archives older than ManterSemanas weeks for each database.
		/// It runs only when a newer full backup exists and that archive has a BKArquivos record.
		/// If the earliest retained day starts with a differential, that differential's base full
		/// archive is kept.
		/// </summary>
		public void BackupDeBancoDeDadosRemoverAntigos(string pToken, string pChave, string pIdCOMEmpresa, DateTime pData)
		{
			QuavaNix.BKBancoDeDados bkBancoDeDados = new QuavaNix.Integracao().BKBancoDeDadosObter(pToken, pIdCOMEmpresa);
			if (bkBancoDeDados.Status.Codigo != (int)QuavaNix.Integracao.eAKLNStatus.OK)
			{
				throw new Exception(bkBancoDeDados.Status.Mensagem);
			}
			if (bkBancoDeDados.IdBAKProjeto == 0)
			{
				return;
			}
			LIAzureLogin login = new LIAzureLogin();
			login.Login(pIdCOMEmpresa, pChave);
			foreach (QuavaNix.BKBanco item in bkBancoDeDados.BancoCol)
			{
				// Cutoff is midnight of pData's date minus 7 × ManterSemanas days. For example,
				// ManterSemanas 2 gives 14 days back. The next line extends it to 23:59:59 of the
				// same day.
				DateTime pDateTimeInicioMenos = pData.Date.AddDays(item.ManterSemanas * -7);
				DateTime pDateTimeFimDoDia = pDateTimeInicioMenos.AddHours(23).AddMinutes(59).AddSeconds(59);
				BKBancoDeDadosCol bkBancoDeDadosCol = new BKBancoDeDados().ObterPorDataMaiorOuIgualQueEECompleto(item.Servidor + item.BancoDeDados, pDateTimeInicioMenos, true);
				// Nothing is removed unless the first full backup at or after the cutoff exists
				// and is recorded in BKArquivos, so old backups are never deleted without a newer
				// full one.
				if (bkBancoDeDadosCol.Count > 0 && new BKArquivos().Obter(bkBancoDeDadosCol[0].Pasta, bkBancoDeDadosCol[0].Arquivo).PartitionKey.Length > 0)
				{
					string preservarArquivoNoIntervalo = string.Empty;
					//Verifica se no dia de pDateTimeInicioMenos existe algum backup diferencial, se existir deve ser preservado o full base deste diferencial
					bkBancoDeDadosCol = new BKBancoDeDados().ObterPorData(item.Servidor + item.BancoDeDados, pDateTimeInicioMenos, pDateTimeFimDoDia);
					// Only the first row on the cutoff day is checked. If it is a differential,
					// its base full archive, possibly older than the cutoff, must survive.
					if (bkBancoDeDadosCol.Count > 0 && bkBancoDeDadosCol[0].ECompleto == false)
					{
						//existe um backup diferencial
						preservarArquivoNoIntervalo = bkBancoDeDadosCol[0].BackupCompletoNome;
					}
					foreach (BKBancoDeDados backupParaRemover in new BKBancoDeDados().ObterPorDataMenorQue(item.Servidor + item.BancoDeDados, pDateTimeInicioMenos))
					{
						// Every row strictly before the cutoff is removed except the one whose
						// archive name equals the preserved base name. The preserved name stays
						// empty when no differential was found.
						if (backupParaRemover.Arquivo != preservarArquivoNoIntervalo)
						{
							BackupRemoverExecutar(backupParaRemover);
						}
					}
				}
			}
		}

		/// <summary>
		/// Makes sure each configured folder's container has an active tracking record. A missing
		/// or inactive record gets a fresh local file count, a cloud count of 0 and new dates;
		/// active records are left alone. Containers no longer configured are then deactivated.
		/// </summary>
		public void BackupArquivosContainerDadosIniciaisAtualizar(List<QuavaNix.BKPasta> pPastaCol)
		{
			BKArquivosContainerCol bkArquivosContainerSalvarTotalColObter = new BKArquivosContainerCol(true);
			BKArquivosContainer bKArquivosContainer = new BKArquivosContainer();
			bool eParaAdicionar = false;
			foreach (QuavaNix.BKPasta item in pPastaCol)
			{
				// BKArquivosContainerObter returns a new, empty record when the container is not
				// found, so an empty PartitionKey means the record must be added rather than
				// updated.
				bKArquivosContainer = BKArquivosContainerObter(bkArquivosContainerSalvarTotalColObter, item.Container);
				if (bKArquivosContainer.PartitionKey.Length <= 0 || bKArquivosContainer.Ativo == false)
				{
					// Walks the whole folder tree, so the cost grows with the number of files. It
					// runs only for new or reactivated containers.
					int qtdeArquivosNaPasta = QtdeArquivosNaPastaObter(item.Caminho);
					eParaAdicionar = false;
					if (bKArquivosContainer.PartitionKey.Length == 0)
					{
						bKArquivosContainer.PartitionKey = item.Container;
						eParaAdicionar = true;
					}
					bKArquivosContainer.DataInicio = DateTime.Now;
					bKArquivosContainer.Pasta = item.Caminho;
					bKArquivosContainer.ArquivosNaPastaQTDE = qtdeArquivosNaPasta;
					bKArquivosContainer.ArquivosNaNuvemQTDE = 0;
					bKArquivosContainer.DataUltimaAtualizacao = DateTime.Now;
					bKArquivosContainer.Ativo = true;
					if (eParaAdicionar)
					{
						bKArquivosContainer.Adicionar(bKArquivosContainer);
					}
					else
					{
						bKArquivosContainer.Atualizar(bKArquivosContainer);
					}
				}
			}
			BKArquivosContainerColAtivosForaDePastaColAtualizar(bkArquivosContainerSalvarTotalColObter, pPastaCol);
		}

		/// <summary>
		/// Deactivates every active record whose container matches no configured folder, stamping
		/// the time of the change. Inactive records are not rewritten.
		/// </summary>
		private void BKArquivosContainerColAtivosForaDePastaColAtualizar(BKArquivosContainerCol pBKArquivosContainerCol, List<QuavaNix.BKPasta> pPastaCol)
		{
			bool eParaAtualizar = false;
			foreach (BKArquivosContainer item in pBKArquivosContainerCol)
			{
				eParaAtualizar = false;
				foreach (QuavaNix.BKPasta itemPasta in pPastaCol)
				{
					if (item.PartitionKey == itemPasta.Container)
					{
						eParaAtualizar = true;
						break;
					}
				}
				if (eParaAtualizar == false && item.Ativo == true)
				{
					item.Ativo = false;
					item.DataUltimaAtualizacao = DateTime.Now;
					item.Salvar(item);
				}
			}
		}

		/// <summary>
		/// Returns the first record whose PartitionKey equals the container. If none matches, it
		/// returns a blank record instead of null, which callers test through PartitionKey.Length.
		/// </summary>
		private BKArquivosContainer BKArquivosContainerObter(BKArquivosContainerCol pBKArquivosContainerCol, string pContainer)
		{
			BKArquivosContainer bKArquivosContainer = new BKArquivosContainer();
			foreach (BKArquivosContainer item in pBKArquivosContainerCol)
			{
				if (item.PartitionKey == pContainer)
				{
					bKArquivosContainer = item;
					break;
				}
			}
			return bKArquivosContainer;
		}

		/// <summary>
		/// Counts files in the folder and all subfolders. In .NET the "*.*" pattern also matches
		/// files without an extension. A missing folder makes EnumerateFiles throw.
		/// </summary>
		private int QtdeArquivosNaPastaObter(string pPasta)
		{
			DirectoryInfo diretorio;
			int qtde = 0;
			diretorio = new DirectoryInfo(pPasta);
			foreach (FileInfo fi in diretorio.EnumerateFiles("*.*", SearchOption.AllDirectories))
			{
				qtde++;
			}
			return qtde;
		}

        /// <summary>
        /// Applies the profile's connection strings and then its app settings to the local
        /// configuration. A non-OK status throws before anything is written.
        /// </summary>
        public void AKPerfilAppConfigAtualizar(string pToken, string pIdCOMEmpresa, int pIdAKPerfilApp)
        {
			QuavaNix.AKPerfilAppConfig akPerfilAppConfig = new QuavaNix.Integracao().AKPerfilAppConfigObter(pToken, pIdCOMEmpresa, pIdAKPerfilApp);
            if (akPerfilAppConfig.Status.Codigo != (int)QuavaNix.Integracao.eAKLNStatus.OK)
            {
                throw new Exception(akPerfilAppConfig.Status.Mensagem);
            }
            foreach (QuavaNix.Conexoes item in akPerfilAppConfig.ConexoesCol)
            {
                ConexaoGravar(item.Nome, item.Provider, item.String);
            }
            foreach (QuavaNix.Configuracoes item in akPerfilAppConfig.ConfiguracoesCol)
            {
                ConfigGravar(item.Chave, item.Valor);
            }
        }

        private void ConfigGravar(string pChave, string pValor)
        {
            // An absent key reads as empty, so the key is written only when the target value
            // differs. An empty target value for an absent key writes nothing.
            if (import.AKConfigurationManager.AppSettingsStringObter(pChave, string.Empty) != pValor)
            {
                import.AKConfigurationManager.AppSettingsGravar(pChave, pValor);
            }
        }

        private void ConexaoGravar(string pNome, string pProvider, string pString)
        {
            // Writes the connection string, with its provider, only when the stored string differs
            // from the new one.
            if (import.AKConfigurationManager.ConnectionStringObter(pNome) != pString)
            {
                import.AKConfigurationManager.ConnectionStringGravar(pNome, pProvider, pString);
            }
        }

        /// <summary>
        /// Authenticates the company for this machine, identified by Environment.MachineName, and
        /// hands back the token and key that every public method here expects. A non-OK status
        /// throws with the service's message.
        /// </summary>
        public void Login(string pIdCOMEmpresa, out string pToken, out string pChave)
        {
			string idLocalMachine = Environment.MachineName;

            QuavaNix.LNLogin Login = new QuavaNix.Integracao().Login(pIdCOMEmpresa, AKBackupClientConfig.IdAKPerfilAppModulo, idLocalMachine, AKBackupClientConfig.IdAKPerfilApp);

			if (Login.Status.Codigo != (int)QuavaNix.Integracao.eAKLNStatus.OK)
			{
				throw new Exception(Login.Status.Mensagem);
			}
			pToken = Login.Token;
			pChave = Login.Chave;
		}

		/// <summary>
		/// Quick scan: for each configured folder that already has a last-verification record,
		/// queues files created or modified since the last check, then moves the check time
		/// forward. Folders without a record are skipped until a complete scan creates one.
		/// </summary>
		public void BackupArquivosVarreduraParcial(string pToken, string pChave, string pIdCOMEmpresa)
		{
			QuavaNix.Integracao integracao = new QuavaNix.Integracao();
			try
			{
				QuavaNix.BKBackup bKBackup = BKBackupObter(pToken, pChave, pIdCOMEmpresa);
				BackupArquivosContainerDadosIniciaisAtualizar(bKBackup.PastaCol);

				foreach (QuavaNix.BKPasta item in bKBackup.PastaCol)
				{
					BKContainerUltimaVerificacao ultimaVerificacaoObtida = new BKContainerUltimaVerificacao(bKBackup.IdBAKProjeto.ToString(), item.Container);
					// The record's PartitionKey equals the project id only when a previous check
					// was saved for this project and container.
					if (ultimaVerificacaoObtida.PartitionKey == bKBackup.IdBAKProjeto.ToString())
					{
							// A missing date becomes DateTime.MinValue, which makes every file in
							// the folder count as recent.
							DateTime dataUltimaVerificacao = ultimaVerificacaoObtida.DataUltimaVerificacao.GetValueOrDefault();
							// Captured before enumeration and saved as the new check time, so a
							// file changed during the scan is picked up again next time rather
							// than missed.
							DateTime now = DateTime.Now;
							DirectoryInfo diretorio = new DirectoryInfo(item.Caminho);
							FILABKContainer filaBkContainer = new FILABKContainer();
							CloudQueue fila = filaBkContainer.GetQueueStorage().GetQueue();
							//Apenas arquivos criados/modificados recentemente
							List<FileInfo> lstFileInfo = new List<FileInfo>();
							// A file qualifies if either its creation time or its last write time
							// is on or after the last check. A file copied in with an old write
							// time is still caught by its new creation time.
							foreach (FileInfo fi in diretorio.EnumerateFiles("*.*", SearchOption.AllDirectories).Where(m =>
							{
								return m.CreationTime >= dataUltimaVerificacao || m.LastWriteTime >= dataUltimaVerificacao;
							}))
							{
								lstFileInfo.Add(fi);
							}
							//Fim Apenas arquivos criados/modificados recentemente
							foreach (FileInfo fi in lstFileInfo)
							{
								filaBkContainer = new FILABKContainer();
								try
								{
									// When reading FullName raises PathTooLongException, the path
									// is read from FileSystemInfo's private field instead.
									filaBkContainer.Arquivo = fi.FullName;
								}
								catch (PathTooLongException)
								{
									string fullPath = ReflectionFileInfoPropertyObter(fi, "FullPath");
									filaBkContainer.Arquivo = fullPath;
								}
								filaBkContainer.Container = item.Container;
								filaBkContainer.DataAlteracao = fi.LastWriteTime;
								filaBkContainer.DataCriacao = fi.CreationTime;
								filaBkContainer.IdProjeto = bKBackup.IdBAKProjeto;
								filaBkContainer.Tamanho = fi.Length;
								// Queued asynchronously. FILABKContainerCallBack completes the
								// send and only prints failures to the console.
								filaBkContainer.AdicionarAsync(filaBkContainer, fila, FILABKContainerCallBack);
							}
							BKContainerUltimaVerificacaoSalvar(ultimaVerificacaoObtida, now, bKBackup.IdBAKProjeto, item.Container);
					}
				}
			}
			catch (Exception ex)
			{
				// An invalid token or a container error is rethrown to the caller. Any other error
				// goes to the ErroLogRegistrar event and the scan ends quietly.
				if (ex.Message == ResourceUtil.ExceptionObter(eAKBackupClientException.EX_TOKENINVALIDO).Message || ex.Message.Contains(ResourceUtil.ExceptionObter(eAKBackupClientException.EX_ERROAOOBTERCONTAINER, string.Empty, string.Empty).Message))
				{
					throw ex;
				}
				// StackFrame(1) skips the current frame, so the reported name is that of the
				// method that called this one.
				string metodo = (new StackTrace(new StackFrame(1))).GetFrame(0).GetMethod().Name;
				ErroEventoDisparar(ex, metodo);
			}
		}

		/// <summary>
		/// Queue worker. It does nothing while a restore project is pending, and stops early once
		/// one appears. Otherwise it takes up to FilaTamanhoLote messages; for each new or changed
		/// file that still exists it uploads the file, records it in BKArquivos, writes a log row
		/// and updates the daily totals. Every processed message is removed, including after an
		/// error, so a failing file is not retried from that message.
		/// </summary>
		public void BackupArquivosExecutar(string pToken, string pChave, string pIdCOMEmpresa)
		{
			QuavaNix.BKRestoreArquivosObter pBKRestoreArquivosObterReferencia = BKRestoreArquivosObterObter(pToken, pChave, pIdCOMEmpresa);
			LIAzureLogin loginLIAzure = new LIAzureLogin();
			loginLIAzure.Login(pIdCOMEmpresa, pChave);
			if (pBKRestoreArquivosObterReferencia.IdProjeto > 0)
			{
				return;
			}
			int qtdeLote = Convert.ToInt32(AKBackupClientConfig.FilaTamanhoLote);
			int qtdeArquivos = 0;
			long qtdeBytes = 0;
			FILABKContainer filaBkContainer = new FILABKContainer();
			// SegundosFilaTravada seconds, passed to Obter as the time span for each message taken
			// from the queue.
			TimeSpan tempoFilaTravada = new TimeSpan(0, 0, Convert.ToInt32(AKBackupClientConfig.SegundosFilaTravada));
			BKArquivos bkArquivosLocalizado;
			string pastaSemCaracteresEspeciais;
			string arquivoSemCaracteresEspeciais;
			string pasta;
			string arquivo;
			ak.Azure.EncoderHelper encoderHelper = new ak.Azure.EncoderHelper();
			CloudQueue cloudQueue = filaBkContainer.GetQueueStorage().GetQueue();
			DateTime dataHoraInicio = DateTime.Now;
			for (int i = 0; i < qtdeLote; i++)
			{
				try
				{
					// A null result means the queue had no message, which ends the batch early.
					filaBkContainer = filaBkContainer.Obter(tempoFilaTravada);
					if(filaBkContainer == null)
					{
						break;
					}
					pasta = PathHelper.GetDirectoryName(filaBkContainer.Arquivo);
					arquivo = PathHelper.GetFileName(filaBkContainer.Arquivo);
					// Catalog keys are the folder and file name with special characters removed,
					// lowercased and stripped of accents. Two paths that differ only in case or
					// accents therefore share one record.
					pastaSemCaracteresEspeciais = import.AKString.AcentosRetirar(encoderHelper.CaracteresEspeciaisRemover(pasta).ToLower());
					arquivoSemCaracteresEspeciais = import.AKString.AcentosRetirar(encoderHelper.CaracteresEspeciaisRemover(arquivo).ToLower());
					bkArquivosLocalizado = new BKArquivos(pastaSemCaracteresEspeciais, arquivoSemCaracteresEspeciais);
					import.IAKIO akIO = PathHelper.AKIOObter(filaBkContainer.Arquivo);
					// Copies when no record exists or when container, dates or size differ. A file
					// deleted since it was queued is skipped, but its message is still removed.
					if (EParaCopiarArquivo(bkArquivosLocalizado, filaBkContainer) && akIO.ArquivoExiste(filaBkContainer.Arquivo))
					{
						ArquivoCopiar(filaBkContainer);
						// Decided before PreencherBKArquivos fills the keys, because after that
						// the PartitionKey is never empty.
						bool Adicionar = (bkArquivosLocalizado.PartitionKey.Length == 0);
						PreencherBKArquivos(bkArquivosLocalizado, filaBkContainer, pastaSemCaracteresEspeciais, arquivoSemCaracteresEspeciais, pasta, arquivo);
						if (Adicionar)
						{
							bkArquivosLocalizado.Adicionar(bkArquivosLocalizado);
						}
						else
						{
							bkArquivosLocalizado.Atualizar(bkArquivosLocalizado);
						}
						BKArquivosLogBackupAdicionar(bkArquivosLocalizado, pasta, arquivoSemCaracteresEspeciais);
						BKArquivosIndicadorDiaAtualizar(bkArquivosLocalizado.Tamanho);
						qtdeBytes = qtdeBytes + bkArquivosLocalizado.Tamanho;
						qtdeArquivos++;
					}
					filaBkContainer.RemoverAsync(filaBkContainer, cloudQueue, FILABKContainerRemoverCallBack);
				}
				catch (Exception ex)
				{
					filaBkContainer.RemoverAsync(filaBkContainer, cloudQueue, FILABKContainerRemoverCallBack);
					string metodo = (new StackTrace(new StackFrame(1))).GetFrame(0).GetMethod().Name;
					ErroEventoDisparar(ex, metodo);
				}
				// Asks the integration service again after each message, so a restore request
				// stops the batch within one file.
				if (BKRestoreArquivosObterObter(pToken, pChave, pIdCOMEmpresa).IdProjeto > 0)
				{
					break;
				}
			}
			DateTime dataHoraFim = DateTime.Now;
			// Stores this batch's totals and its duration, even when nothing was copied.
			BKArquivosIndicadorLoteAtualizar(qtdeLote, qtdeArquivos, qtdeBytes, dataHoraInicio, dataHoraFim);
		}

		/// <summary>
		/// Log row for an uploaded file. PastaBusca holds the normalized folder key, while Pasta
		/// keeps the original folder text.
		/// </summary>
		private void BKArquivosLogBackupAdicionar(BKArquivos pBKArquivos, string pPasta, string pArquivo)
		{
			BKArquivosLog bKArquivosLog = new BKArquivosLog();
			bKArquivosLog.Acao = "BACKUP";
			bKArquivosLog.Container = pBKArquivos.Container;
			bKArquivosLog.DataCriacao = pBKArquivos.DataCriacao;
			bKArquivosLog.DataAlteracao = pBKArquivos.DataAlteracao;
			bKArquivosLog.RowKey = pBKArquivos.RowKey;
			bKArquivosLog.Arquivo = pBKArquivos.Arquivo;
			bKArquivosLog.Tamanho = pBKArquivos.Tamanho;
			bKArquivosLog.Pasta = pBKArquivos.Pasta;
			bKArquivosLog.PastaBusca = pBKArquivos.PartitionKey;

			bKArquivosLog.Adicionar(bKArquivosLog);
		}

		/// <summary>
		/// Log row for a restored file. PastaBusca is built here by lowercasing and removing
		/// accents from the row's folder, and Pasta is the folder given by the caller.
		/// </summary>
		private void BKArquivosLogRestoreAdicionar(BKArquivosRestore item, string pPasta)
		{
			BKArquivosLog bKArquivosLog = new BKArquivosLog();
			bKArquivosLog.Acao = "RESTORE";
			bKArquivosLog.Container = item.Container;
			bKArquivosLog.DataCriacao = item.DataCriacao;
			bKArquivosLog.DataAlteracao = item.DataAlteracao;
			bKArquivosLog.RowKey = item.RowKey;
			bKArquivosLog.Arquivo = item.Arquivo;
			bKArquivosLog.PastaBusca = import.AKString.AcentosRetirar(item.Pasta.ToLower());
			bKArquivosLog.Tamanho = item.Tamanho;
			bKArquivosLog.Pasta = pPasta;
			bKArquivosLog.Adicionar(bKArquivosLog);
		}

		/// <summary>
		/// Adds one file and its size to today's totals row. Example: a row holding 2 files and
		/// 5000 bytes becomes 3 files and 6000 bytes after a 1000-byte file.
		/// </summary>
		private void BKArquivosIndicadorDiaAtualizar(long pFileSize)
		{
			var now = DateTime.Today;
			bool adicionar = true;
			BKArquivosIndicadorDia bKArquivosIndicadorDiaLocalizado = new BKArquivosIndicadorDia().Obter(now);
			// When the loaded row's Data is not today, no row exists yet: the date is set and the
			// flag is cleared. A cleared flag leads to Adicionar, and a flag still true leads to
			// Atualizar of the found row.
			if (bKArquivosIndicadorDiaLocalizado.Data != now)
			{
				bKArquivosIndicadorDiaLocalizado.Data = now;
				adicionar = false;
			}
			bKArquivosIndicadorDiaLocalizado.ArquivosQuantidade++;
			bKArquivosIndicadorDiaLocalizado.BytesQuantidade = bKArquivosIndicadorDiaLocalizado.BytesQuantidade + pFileSize;
			if (adicionar)
			{
				bKArquivosIndicadorDiaLocalizado.Atualizar(bKArquivosIndicadorDiaLocalizado);
			}
			else
			{
				bKArquivosIndicadorDiaLocalizado.Adicionar(bKArquivosIndicadorDiaLocalizado);
			}
		}

		/// <summary>
		/// Overwrites the single row keyed "lote" with the last batch's figures; values are not
		/// added up across batches. Tempo is the batch duration in ticks of 100 nanoseconds. The
		/// flag follows the same rule as in the daily totals: true means the row was found and is
		/// updated.
		/// </summary>
		private void BKArquivosIndicadorLoteAtualizar(int pLote, int pQtdArquivos, long pQtdBytes, DateTime pDateTimeInicio, DateTime pDateTimeFim)
		{
			bool Adicionar = true;
			BKArquivosIndicadorLote pBKArquivosIndicadorAdicionarNovo = new BKArquivosIndicadorLote().Obter("lote");
			if (pBKArquivosIndicadorAdicionarNovo.PartitionKey != "lote")
			{
				pBKArquivosIndicadorAdicionarNovo.PartitionKey = "lote";
				Adicionar = false;
			}
			pBKArquivosIndicadorAdicionarNovo.DataUltimaAtualizacao = DateTime.Now;
			pBKArquivosIndicadorAdicionarNovo.LoteQuantidade = pLote;
			pBKArquivosIndicadorAdicionarNovo.ArquivosQuantidade = pQtdArquivos;
			pBKArquivosIndicadorAdicionarNovo.BytesQuantidade = pQtdBytes;
			pBKArquivosIndicadorAdicionarNovo.Tempo = pDateTimeFim.Subtract(pDateTimeInicio).Ticks;

			if (Adicionar)
			{
				pBKArquivosIndicadorAdicionarNovo.Atualizar(pBKArquivosIndicadorAdicionarNovo);
			}
			else
			{
                pBKArquivosIndicadorAdicionarNovo.Adicionar(pBKArquivosIndicadorAdicionarNovo);
			}
		}

		/// <summary>
		/// Copies the queue message data and both the normalized keys and the original names into
		/// the catalog record, overwriting any earlier values.
		/// </summary>
		private void PreencherBKArquivos(BKArquivos pBKArquivos, FILABKContainer pFILABKContainer, string pPastaSemCaracteresEspeciais, string pArquivoSemCaracteresEspeciais, string pPasta, string pArquivo)
		{
			pBKArquivos.Container = pFILABKContainer.Container;
			pBKArquivos.DataAlteracao = pFILABKContainer.DataAlteracao;
			pBKArquivos.DataCriacao = pFILABKContainer.DataCriacao;
			pBKArquivos.PartitionKey = pPastaSemCaracteresEspeciais;
			pBKArquivos.RowKey = pArquivoSemCaracteresEspeciais;
			pBKArquivos.Pasta = pPasta;
			pBKArquivos.Arquivo = pArquivo;
			pBKArquivos.Tamanho = pFILABKContainer.Tamanho;
		}

		/// <summary>
		/// A record with no PartitionKey was not found, so the file is new and is always copied. A
		/// found record is copied only when its stored data no longer matches the message.
		/// </summary>
		private bool EParaCopiarArquivo(BKArquivos pBKArquivos, FILABKContainer pFILABKContainer)
		{
			bool eParaCopiar = false;
			if (pBKArquivos.PartitionKey.Length > 0)
			{
				eParaCopiar = !BKArquivosFILABKContainerDadosSemelhantesVerificar(pBKArquivos, pFILABKContainer);
			}
			else
			{
				eParaCopiar = true;
			}
			return eParaCopiar;
		}

		/// <summary>
		/// Uploads one queued file to its blob container, using the connection string of the active
		/// Azure login that BackupArquivosExecutar set up. The third argument is the file's folder,
		/// lowercased and without ':'. For "C:\Dados\X\a.txt" that is "c\dados\x".
		/// </summary>
		private void ArquivoCopiar(FILABKContainer pFILABKContainer)
		{
			LIAzureLogin pLIAzureLogin = new LIAzureLogin();
			NORNERIO.Azure.BlobStorage blobStorage = new NORNERIO.Azure.BlobStorage();
			var cloudBlobContainer = blobStorage.ContainerObter(pLIAzureLogin.ILIAzureLoginAtivo.AzureConnectionString, pFILABKContainer.Container, true);
			string versao = PathHelper.GetDirectoryName(pFILABKContainer.Arquivo).Replace(":", string.Empty).ToLower();

			// Paths too long for the normal file APIs are opened through a Win32 handle, which is
			// passed along with the upload.
			if (PathHelper.EPathTooLong(pFILABKContainer.Arquivo))
			{
				Microsoft.Win32.SafeHandles.SafeFileHandle safeFileHandle = import.AKIOWin32.AKIOWin32.SafeFileHandleObter(pFILABKContainer.Arquivo);
				blobStorage.BlobUpload(pFILABKContainer.Arquivo, cloudBlobContainer, versao, safeFileHandle);
			}
			else
			{
				blobStorage.BlobUpload(pFILABKContainer.Arquivo, cloudBlobContainer, versao);
			}
		}

		private bool BKArquivosFILABKContainerDadosSemelhantesVerificar(BKArquivos pBKArquivos, FILABKContainer pFILABKContainer)
		{
			// All four of container, modification date, creation date and size must be equal. Any
			// single difference causes a new upload.
			if (pBKArquivos.Container == pFILABKContainer.Container && pBKArquivos.DataAlteracao == pFILABKContainer.DataAlteracao && pBKArquivos.DataCriacao == pFILABKContainer.DataCriacao && pBKArquivos.Tamanho == pFILABKContainer.Tamanho)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Runs a pending restore project of either restore type. Phase 1 must finish before phase
		/// 2 starts. Each phase has an indicator row keyed by project and phase number, created on
		/// first use.
		/// </summary>
		public void RestoreArquivosExecutar(string pToken, string pChave, string pIdCOMEmpresa)
		{
			QuavaNix.BKRestoreArquivosObter pBKRestoreArquivosObter = BKRestoreArquivosObterObter(pToken, pChave, pIdCOMEmpresa);
			LIAzureLogin loginLIAzure = new LIAzureLogin();
			loginLIAzure.Login(pIdCOMEmpresa, pChave);
			if (pBKRestoreArquivosObter.IdProjetoTipo == (int)eProjetoTipo.RestoreArquivosCompleto || pBKRestoreArquivosObter.IdProjetoTipo == (int)eProjetoTipo.RestoreArquivosParcial)
			{
				//Ir até a fase 1 caso necessário
				BKRestoreIndicador bKRestoreIndicador = new BKRestoreIndicador(pBKRestoreArquivosObter.IdProjeto, 1);
				BKRestoreIndicadorAdicionarSeNaoExistir(bKRestoreIndicador, pBKRestoreArquivosObter.IdProjeto, 1);
				// Both phase 1 methods set Finalizado on this same object when they finish, so the
				// check below sees the result within the same call. If Fase1Completo stops early
				// because the project changed, the flag stays false and phase 2 waits for a later
				// run.
				if (bKRestoreIndicador.Finalizado == false)
				{
					if (pBKRestoreArquivosObter.IdProjetoTipo == (int)eProjetoTipo.RestoreArquivosCompleto)
					{
						Fase1Completo(pToken, pChave, pIdCOMEmpresa, pBKRestoreArquivosObter, bKRestoreIndicador);
					}
					if (pBKRestoreArquivosObter.IdProjetoTipo == (int)eProjetoTipo.RestoreArquivosParcial)
					{
						Fase1Parcial(pToken, pChave, pIdCOMEmpresa, pBKRestoreArquivosObter, bKRestoreIndicador);
					}
				}
				if (bKRestoreIndicador.Finalizado == true)
				{
					//Ir até a fase 2
					bKRestoreIndicador = new BKRestoreIndicador(pBKRestoreArquivosObter.IdProjeto, 2);
					BKRestoreIndicadorAdicionarSeNaoExistir(bKRestoreIndicador, pBKRestoreArquivosObter.IdProjeto, 2);
					if (bKRestoreIndicador.Finalizado == false)
					{
						//Fase 2
						Task task = Fase2(pBKRestoreArquivosObter, bKRestoreIndicador, pToken, pChave, pIdCOMEmpresa);
						// Blocks until all downloads finish. Wait wraps any failure in an
						// AggregateException.
						task.Wait();
					}
					else
					{
                        // Phase 2 already finished: completion is reported again, and the returned
                        // status is not checked here.
                        new QuavaNix.Integracao().BKRestoreRestauracaoConcluida(pToken, pIdCOMEmpresa, pBKRestoreArquivosObter.IdProjeto);
                    }
				}
			}
		}

#region FASE 2
		/// <summary>
		/// Prepares shared state for BKRestoreIndicadorAtualizar, loads up to FilaTamanhoLote
		/// unrestored rows, and downloads them into the TEMP work folder. Download bandwidth and
		/// the number of items at a time are limited by configuration. onAposDownloadBlob handles
		/// each finished blob.
		/// </summary>
		private async Task Fase2(QuavaNix.BKRestoreArquivosObter pBKRestoreArquivosObter, BKRestoreIndicador pBKRestoreIndicador, string pToken, string pChave, string pIdCOMEmpresa)
		{
            _tokenReferencia = pToken;
            _idCOMEmpresaReferencia = pIdCOMEmpresa;
            _idProjetoReferencia = pBKRestoreArquivosObter.IdProjeto;

			string diretorioDeTrabalho = CriarDiretorio();
            _pastaRestore = pBKRestoreArquivosObter.PastaRestore;
			LIAzureLogin loginLIAzure = new LIAzureLogin();
			string thisGuid = pBKRestoreArquivosObter.IdProjeto.ToString();
            var queryHelper = new FiltroHelper();
            var builder = new StringBuilder();
            builder.Append(queryHelper.FiltroLike("PartitionKey", thisGuid));
            builder.Append(" and Restaurado eq false");

            _bKArquivosRestoreComecamComIdProjetoQuery = builder.ToString();
			int tamanhoLote = AKBackupClientConfig.FilaTamanhoLote;
			BKArquivosRestoreCol bKArquivosRestoreCol = new BKArquivosRestoreCol(_bKArquivosRestoreComecamComIdProjetoQuery, tamanhoLote);
			LIBlobDownloadAsync lIBlobDownloadAsync = new LIBlobDownloadAsync(diretorioDeTrabalho, AKBackupClientConfig.MaximoUsoDaBandaEmBytes, AKBackupClientConfig.QuantidadeMaximaDeItensPorVez);
			lIBlobDownloadAsync.AposDownloadBlob += onAposDownloadBlob;
			await lIBlobDownloadAsync.BKArquivosRestoreDownloadAsync(bKArquivosRestoreCol);
		}

        /// <summary>
        /// Writes the current restore totals into the phase 2 indicator. When the unrestored-row
        /// filter finds no row, it marks the phase finished and notifies the integration service.
        /// Success sets tryCount to 10 to end the loop. A failure retries, and after ten
        /// consecutive failures the loop ends with tryCount at 10 and the last indicator is
        /// returned without rethrowing.
        /// </summary>
        private BKRestoreIndicador BKRestoreIndicadorAtualizar()
        {
            var tryCount = 0;
            BKRestoreIndicador pBKRestoreIndicadorLocalizado = new BKRestoreIndicador();
            do
            {
                try
                {
                    pBKRestoreIndicadorLocalizado = new BKRestoreIndicador(_idProjetoReferencia, 2);
                    pBKRestoreIndicadorLocalizado.ArquivosQuantidade = _arquivosQuantidade;
                    pBKRestoreIndicadorLocalizado.BytesQuantidade = _bytesQuantidade;
                    pBKRestoreIndicadorLocalizado.Atualizar(pBKRestoreIndicadorLocalizado);
					// Fetching only one row is enough to test for remaining work. The Finalizado
					// check stops completion from being reported twice.
					if (new BKArquivosRestoreCol(_bKArquivosRestoreComecamComIdProjetoQuery, 1).Count == 0 && pBKRestoreIndicadorLocalizado.Finalizado == false)
					{
                        //Finalizar:
                        pBKRestoreIndicadorLocalizado.Finalizado = true;
                        pBKRestoreIndicadorLocalizado.Atualizar(pBKRestoreIndicadorLocalizado);

                        QuavaNix.BKRestoreRestauracaoConcluida retorno = new QuavaNix.Integracao().BKRestoreRestauracaoConcluida(_tokenReferencia, _idCOMEmpresaReferencia, _idProjetoReferencia);
                        if (retorno.Status.Codigo != (int)QuavaNix.Integracao.eAKLNStatus.OK)
                        {
                            throw new Exception(retorno.Status.Mensagem);
                        }
                    }
                    tryCount = 10;
                }
                catch (Exception ex)
                {
                    tryCount++;
                    if (tryCount > 10)
                    {
                        throw ex;
                    }
                }
            } while (tryCount < 10);
            return pBKRestoreIndicadorLocalizado;
        }
#endregion

		private string GetDirectoryName(string caminhoCompletoArquivo)
		{
            return PathHelper.GetDirectoryName(caminhoCompletoArquivo);
		}

		/// <summary>
		/// The folder path is AppPath with "TEMP\" appended directly, so AppPath has to end with a
		/// separator for TEMP to become a subfolder. The path is returned with a trailing backslash
		/// and the folder is created if needed.
		/// </summary>
		private string CriarDiretorio()
		{
            import.AKAppPath appPath = new import.AKAppPath();
            StringBuilder build = new StringBuilder();
            build.Append(appPath.AppPath);
            build.Append(@"TEMP\");
            string ret = build.ToString();
            import.AKIO.PastaCriar(ret);
			return ret;
		}

#region FASE 1
		/// <summary>
		/// Phase 1 for a complete restore. It repeats until the project's restore rows at least
		/// match the number of catalogued files, adding only the missing ones each pass, then
		/// records the final count and byte total. A change of restore project returns without
		/// finishing the phase.
		/// </summary>
		private void Fase1Completo(string pToken, string pChave, string pIdCOMEmpresa, QuavaNix.BKRestoreArquivosObter pBKRestoreArquivosObter, BKRestoreIndicador pBKRestoreIndicador)
		{
			BKArquivosCol bKArquivosCol = new BKArquivosCol(true);

			string containerProjetoGuid = pBKRestoreArquivosObter.IdProjeto.ToString();
			string query = new FiltroHelper().FiltroLike("PartitionKey", containerProjetoGuid);

			NORNERIO.Azure.TableStorage<BKArquivosRestore> Azure_MyTable = new BKArquivosRestore().GetTable();

			// Obtains the table before any asynchronous insert targets it.
			Azure_MyTable.TabelaObter();

			BKArquivosRestoreCol bKArquivosRestoreCol = new BKArquivosRestoreCol(query);
			int totalDeRegistrosNaTabelaAtuais = bKArquivosRestoreCol.Count;
			// Each pass reloads the rows, so inserts that failed on the previous pass are tried
			// again.
			while (totalDeRegistrosNaTabelaAtuais < bKArquivosCol.Count)
			{
				BKArquivosRestorePopular(bKArquivosCol, bKArquivosRestoreCol, pBKRestoreArquivosObter, Azure_MyTable, pToken, pChave, pIdCOMEmpresa);
				if (BKRestoreArquivosProjetoDiferente(pBKRestoreArquivosObter, pToken, pChave, pIdCOMEmpresa))
				{
					return;
				}
				bKArquivosRestoreCol = new BKArquivosRestoreCol(query);
				totalDeRegistrosNaTabelaAtuais = bKArquivosRestoreCol.Count;
			}
			BKRestoreIndicadorFinalizar(pBKRestoreIndicador, bKArquivosRestoreCol, containerProjetoGuid);
		}

		/// <summary>
		/// Adds a restore row for each catalogued file that has no row with the same folder
		/// (ignoring case) and RowKey. The search compares every file with every existing row.
		/// Every FilaTamanhoLote source files it checks for a project change. Afterwards it waits
		/// for the asynchronous inserts to report back.
		/// </summary>
		private void BKArquivosRestorePopular(BKArquivosCol pBKArquivosCol, BKArquivosRestoreCol pBKArquivosRestoreCol, QuavaNix.BKRestoreArquivosObter pBKRestoreArquivosObter, NORNERIO.Azure.TableStorage<BKArquivosRestore> pTableStorage, string pToken, string pChave, string pIdCOMEmpresa)
		{
			BKArquivosRestore bKArquivosRestore;
			int qtdeRegistrosGerados = 0;
			int totalDeRegistrosNaTabelaOrigem = 0;

            // Reset on every pass, so the wait below counts only this pass's inserts.
            _globalFase1Count = 0;
            _fase1CountUltimaData = new DateTime();


			foreach (BKArquivos item in pBKArquivosCol)
			{
				totalDeRegistrosNaTabelaOrigem = totalDeRegistrosNaTabelaOrigem + 1;
				var registradoComSucesso = false;
				foreach (var itemDest in pBKArquivosRestoreCol)
				{
					if (itemDest.Pasta.Equals(item.Pasta, StringComparison.InvariantCultureIgnoreCase) && itemDest.RowKey.Equals(item.RowKey))
					{
						registradoComSucesso = true;
						break;
					}
				}
				if (registradoComSucesso == false)
				{
					bKArquivosRestore = BKArquivosParaBKArquivosRestore(item, pBKRestoreArquivosObter.IdProjeto);
                    bKArquivosRestore.AdicionarAsync(pTableStorage, bKArquivosRestore, AdicionarCallBack);
					qtdeRegistrosGerados = qtdeRegistrosGerados + 1;
				}
				// Example: with FilaTamanhoLote 500, the integration service is asked after the
				// 500th, 1000th, … file.
				if (totalDeRegistrosNaTabelaOrigem % AKBackupClientConfig.FilaTamanhoLote == 0)
				{
					//Verifica se mudou o projeto
					if (BKRestoreArquivosProjetoDiferente(pBKRestoreArquivosObter, pToken, pChave, pIdCOMEmpresa))
					{
						return;
					}

				}
			}
            // Keeps sleeping while inserts are still outstanding and one completed within the last
            // 30 seconds. Example: 5 generated, 3 completed, the last one 10 s ago, so it sleeps
            // another MSThreadSleep milliseconds.
            while (qtdeRegistrosGerados != _globalFase1Count && DateTime.Now.Subtract(_fase1CountUltimaData).TotalSeconds <= 30)
            {
                System.Threading.Thread.Sleep(AKBackupClientConfig.MSThreadSleep);
            }
		}

        /// <summary>
        /// Counts the insert as completed before ending it, so failed inserts also count and their
        /// errors are discarded. AsyncState must be the CloudTable used for the insert.
        /// </summary>
        void AdicionarCallBack(IAsyncResult pResult)
        {
            _globalFase1Count = _globalFase1Count + 1;
            _fase1CountUltimaData = DateTime.Now;
            try
            {
                CloudTable cloudTable = (CloudTable)pResult.AsyncState;
                cloudTable.EndExecute(pResult);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// A partial restore creates no rows here. It only finalizes phase 1 from the restore rows
        /// already stored under the project's filter.
        /// </summary>
        private void Fase1Parcial(string pToken, string pChave, string pIdCOMEmpresa, QuavaNix.BKRestoreArquivosObter pBKRestoreArquivosObter, BKRestoreIndicador pBKRestoreIndicador)
		{
			string thisGuid = pBKRestoreArquivosObter.IdProjeto.ToString();
			BKRestoreIndicadorFinalizar(pBKRestoreIndicador, thisGuid);
		}

		private void BKRestoreIndicadorFinalizar(BKRestoreIndicador pBKRestoreIndicador, string pIdProjeto)
		{
			string indicadorTabelaBKArquivosQueryNome = new FiltroHelper().FiltroLike("PartitionKey", pIdProjeto);
			BKArquivosRestoreCol bKArquivosRestoreCol = new BKArquivosRestoreCol(indicadorTabelaBKArquivosQueryNome);
			BKRestoreIndicadorFinalizar(pBKRestoreIndicador, bKArquivosRestoreCol, pIdProjeto);
		}

		/// <summary>
		/// Sets the phase totals from the given rows: the count and the sum of their sizes. It then
		/// marks the phase finished and saves the indicator.
		/// </summary>
		private void BKRestoreIndicadorFinalizar(BKRestoreIndicador pBKRestoreIndicador, BKArquivosRestoreCol pBKArquivosRestoreCol, string pIdProjeto)
		{
			pBKRestoreIndicador.ArquivosQuantidade = pBKArquivosRestoreCol.Count;
            pBKRestoreIndicador.BytesQuantidade = pBKArquivosRestoreCol.Select(m => m.Tamanho).Sum();
            pBKRestoreIndicador.Finalizado = true;
            pBKRestoreIndicador.Atualizar(pBKRestoreIndicador);
        }
#endregion

		/// <summary>
		/// Fetches the current restore request again and returns true when its project id differs
		/// from the one being processed. This includes a cancelled restore, whose project id is no
		/// longer the same.
		/// </summary>
		private bool BKRestoreArquivosProjetoDiferente(QuavaNix.BKRestoreArquivosObter pBKRestoreArquivosObter, string pToken, string pChave, string pIdCOMEmpresa)
		{
			bool queryDiferente = false;
			int idProjeto = pBKRestoreArquivosObter.IdProjeto;
			pBKRestoreArquivosObter = BKRestoreArquivosObterObter(pToken, pChave, pIdCOMEmpresa);
			if (pBKRestoreArquivosObter.IdProjeto != idProjeto)
			{
				queryDiferente = true;
			}
			return queryDiferente;
		}

		/// <summary>
		/// Restore PartitionKey is "{project}-{catalog PartitionKey}". Project 42 with folder key
		/// "cdadosx" gives "42-cdadosx", which places every row under the project-id filter used by
		/// both phases. Restaurado starts false, so Fase2 picks the row up.
		/// </summary>
		private BKArquivosRestore BKArquivosParaBKArquivosRestore(BKArquivos pBKArquivos, int pIdProjeto)
        {
            StringBuilder bule = new StringBuilder(pIdProjeto.ToString());
            bule.Append("-");
            bule.Append( pBKArquivos.PartitionKey);

            return new BKArquivosRestore()
			{
				PartitionKey = bule.ToString(),
				RowKey = pBKArquivos.RowKey,
                Arquivo = pBKArquivos.Arquivo,
				Pasta = pBKArquivos.Pasta,
				IdProjeto = pIdProjeto,
                Container = pBKArquivos.Container,
                DataAlteracao = pBKArquivos.DataAlteracao,
                DataCriacao = pBKArquivos.DataCriacao,
                Tamanho = pBKArquivos.Tamanho,
                Restaurado = false,
                DataRestauracao = new DateTime(1601, 1, 1)
            };
		}

        private void BKRestoreIndicadorAdicionarSeNaoExistir(BKRestoreIndicador pBKRestoreIndicador, int pIdProjeto, int pFase)
		{
			// An empty PartitionKey means the constructor found no row, so the keys are set and
			// the row is added. An existing row is left unchanged.
			if(pBKRestoreIndicador.PartitionKey.Length == 0)
			{
                pBKRestoreIndicador.PartitionKey = pIdProjeto.ToString();
                pBKRestoreIndicador.RowKey = pFase.ToString();
                pBKRestoreIndicador.Adicionar(pBKRestoreIndicador);
            }
        }

		/// <summary>
		/// Complete scan: for each folder due for one, compares every local file with the catalog
		/// and queues new or changed files, at most VarreduraCompletaMaximoDeInsercoesPorVez per
		/// folder per run. The complete-scan time is saved only when everything fit. Saving it also
		/// creates the record the partial scan needs.
		/// </summary>
		public void BackupArquivosVarreduraCompleta(string pToken, string pChave, string pIdCOMEmpresa)
		{
			try
			{
				QuavaNix.BKBackup bKBackup = BKBackupObter(pToken, pChave, pIdCOMEmpresa);
				BackupArquivosContainerDadosIniciaisAtualizar(bKBackup.PastaCol);
                NORNERIO.Azure.EncoderHelper encoderHelper = new NORNERIO.Azure.EncoderHelper();

                foreach (QuavaNix.BKPasta item in bKBackup.PastaCol)
				{
					var now = DateTime.Now;
					BKContainerUltimaVerificacao ultimaVerificacaoObtida = new BKContainerUltimaVerificacao(bKBackup.IdBAKProjeto.ToString(), item.Container);
					{
						// Due when no record exists for this project and container, or when more
						// than VarreduraCompletaIntervaloEmMinutos have passed since the last
						// complete scan. A missing complete-scan date reads as DateTime.MinValue
						// and so is always due.
						if (ultimaVerificacaoObtida.PartitionKey != bKBackup.IdBAKProjeto.ToString() || (now - ultimaVerificacaoObtida.DataUltimaVerificacaoCompleta.GetValueOrDefault()).TotalMinutes > item.VarreduraCompletaIntervaloEmMinutos)
						{
							CloudQueue fila = new FILABKContainer().GetQueueStorage().GetQueue();
							fila.FetchAttributes();
							// If the queue already holds more than the configured minimum, the
							// whole method returns and any remaining folders wait for a later run.
							if (fila.ApproximateMessageCount > AKBackupClientConfig.VarreduraCompletaFilaQuantidadeMinima)
							{
								return;
							}
							string caracterPipeCorrigido = encoderHelper.CaracteresEspeciaisRemover(item.Caminho.ToLower());
							
							// Prefix range on PartitionKey: from the normalized folder text to the
							// same text followed by 'ÿ' (U+00FF). This selects catalog keys that
							// begin with the folder, subfolders included.
							string containerProjetoGuid = new StringBuilder("PartitionKey ge '").Append(caracterPipeCorrigido).Append("' and PartitionKey le '").Append(caracterPipeCorrigido).Append("ÿ'").ToString();
							DirectoryInfo diretorio = new DirectoryInfo(item.Caminho);
							BKArquivosCol pBKArquivosColNaPasta = PreencherBKArquivosColArquivosLocal(diretorio.EnumerateFiles("*.*", SearchOption.AllDirectories), item);
							BKArquivosCol bKArquivosCol = new BKArquivosCol(containerProjetoGuid);
							// Records the local and cloud file counts on the container before the
							// comparison. It throws if the container record is missing.
							BKArquivosContainerAtualizar(item.Container, pBKArquivosColNaPasta.Count, bKArquivosCol.Count);
							// Files in both the folder and the catalog, matched by PartitionKey
							// and RowKey, that differ in size or in either date.
							var res1 = from bkArquivos1 in pBKArquivosColNaPasta
									   join bkArquivos2 in bKArquivosCol on new
									   {
										   PartitionKey = bkArquivos1.PartitionKey,
										   RowKey = bkArquivos1.RowKey
									   } equals new
									   {
										   PartitionKey = bkArquivos2.PartitionKey,
										   RowKey = bkArquivos2.RowKey
									   }
									   where
										   bkArquivos1.Tamanho != bkArquivos2.Tamanho ||
										   bkArquivos1.DataAlteracao != bkArquivos2.DataAlteracao ||
										   bkArquivos1.DataCriacao != bkArquivos2.DataCriacao
									   select bkArquivos1;
							BKArquivosCol result = new BKArquivosCol();

							foreach (BKArquivos bkArquivos1 in res1) { result.Add(bkArquivos1); }

							bool adicionar;
							// Then adds local files with no catalog entry at all.
							foreach (BKArquivos itemLocal in pBKArquivosColNaPasta)
							{
								adicionar = false;
								foreach (BKArquivos itemBCMostrar in bKArquivosCol)
								{
									if (itemBCMostrar.PartitionKey == itemLocal.PartitionKey && itemBCMostrar.RowKey == itemLocal.RowKey)
									{
										adicionar = true;
										break;
									}
								}
								if (adicionar == false)
								{
									result.Add(itemLocal);
								}
							}

							bool VerificacaoCompletaTerminada = false;
							int totalDeArquivosAEnviarMensagemFila;
							// If fewer results than the limit, all of them are queued and the scan
							// counts as complete. Otherwise only the first limit-many are queued.
							// Example: limit 1000 and 1000 results means 1000 queued but not
							// complete, so the folder is scanned again on the next run.
							if (AKBackupClientConfig.VarreduraCompletaMaximoDeInsercoesPorVez > result.Count)
							{
								totalDeArquivosAEnviarMensagemFila = result.Count;
								VerificacaoCompletaTerminada = true;
							}
							else
							{
								totalDeArquivosAEnviarMensagemFila = AKBackupClientConfig.VarreduraCompletaMaximoDeInsercoesPorVez;
							}

							for (int i = 0; i < totalDeArquivosAEnviarMensagemFila; i++)
							{
								BKArquivos bkArquivos = result[i];
								FILABKContainer bKArquivosFILABKContainer = FILABKContainerPreencher(bkArquivos, bKBackup);
								bKArquivosFILABKContainer.AdicionarAsync(bKArquivosFILABKContainer, fila, FILABKContainerCallBack);
							}
							if (VerificacaoCompletaTerminada)
							{
								BKContainerUltimaVerificacaoCompletaSalvar(ultimaVerificacaoObtida, now, bKBackup.IdBAKProjeto, item.Container);
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				if (ex.Message == ResourceUtil.ExceptionObter(eAKBackupClientException.EX_TOKENINVALIDO).Message || ex.Message.Contains(ResourceUtil.ExceptionObter(eAKBackupClientException.EX_ERROAOOBTERCONTAINER, string.Empty, string.Empty).Message))
				{
					throw ex;
				}
				string metodo = (new StackTrace(new StackFrame(1))).GetFrame(0).GetMethod().Name;
				ErroEventoDisparar(ex, metodo);
			}
		}

		/// <summary>
		/// Loads the container record, throwing EX_ERROBACKUP when it is missing, and saves the
		/// local and cloud file counts with the current time.
		/// </summary>
		private void BKArquivosContainerAtualizar(string pContainer, int pArquivosNaPastaQTDE, int pArquivosNaNuvemQTDE)
		{
			BKArquivosContainer pBKArquivosNaNuvemQTDE = new BKArquivosContainer(pContainer);
			if (pBKArquivosNaNuvemQTDE.PartitionKey.Length == 0)
			{
				throw ResourceUtil.ExceptionObter(eAKBackupClientException.EX_ERROBACKUP, "", "BKArquivosContainerAtualizar - PartitionKey=''");
			}
			pBKArquivosNaNuvemQTDE.ArquivosNaPastaQTDE = pArquivosNaPastaQTDE;
			pBKArquivosNaNuvemQTDE.ArquivosNaNuvemQTDE = pArquivosNaNuvemQTDE;
			pBKArquivosNaNuvemQTDE.DataUltimaAtualizacao = DateTime.Now;
			pBKArquivosNaNuvemQTDE.Salvar(pBKArquivosNaNuvemQTDE);
		}

		private void ErroEventoDisparar(Exception pException, string pMetodo)
		{
			ErroEventoDisparar(pException, pMetodo, string.Empty);
		}

		/// <summary>
		/// Wraps the exception, the method name and an identification in ErrorArgs and raises
		/// ErroLogRegistrar.
		/// </summary>
		private void ErroEventoDisparar(Exception pException, string pMetodo, string pIdentificacao)
		{
			ErrorArgs errorArgs = new ErrorArgs();
			errorArgs.Excecao = pException;
			errorArgs.Metodo = pMetodo;
			errorArgs.Identificacao = pIdentificacao;
			OnErroLogRegistrar(errorArgs);
		}

		private void BKContainerUltimaVerificacaoCompletaSalvar(BKContainerUltimaVerificacao pBKContainerUltimaVerificacao, DateTime pNow, int pIdBAKProjeto, string pContainer)
		{
			BKContainerUltimaVerificacaoSalvar(pBKContainerUltimaVerificacao, pNow, pIdBAKProjeto, pContainer, true);
		}

		/// <summary>
		/// Fetches the restore request for the company and throws with the service's message when
		/// the status is not OK. An IdProjeto above 0 means a restore is pending.
		/// </summary>
		private QuavaNix.BKRestoreArquivosObter BKRestoreArquivosObterObter(string pToken, string pChave, string pIdCOMEmpresa)
		{
			QuavaNix.BKRestoreArquivosObter pBKRestoreArquivosObter = new QuavaNix.Integracao().BKRestoreArquivosObter(pToken, pIdCOMEmpresa);
			if (pBKRestoreArquivosObter.Status.Codigo != (int)QuavaNix.Integracao.eAKLNStatus.OK)
			{
				throw new Exception(pBKRestoreArquivosObter.Status.Mensagem);

			}
			return pBKRestoreArquivosObter;
		}

        /// <summary>
        /// Fetches the backup folders and throws when the status is not OK. It logs in to Azure
        /// only when there is at least one folder, since the scans touch storage only per folder.
        /// </summary>
        private QuavaNix.BKBackup BKBackupObter(string pToken, string pChave, string pIdCOMEmpresa)
        {
            QuavaNix.BKBackup retorno = new QuavaNix.Integracao().BKBackupPastasObter(pToken, pIdCOMEmpresa);
            if (retorno.Status.Codigo != (int)QuavaNix.Integracao.eAKLNStatus.OK)
            {
                throw new Exception(retorno.Status.Mensagem);
            }
            if (retorno.PastaCol.Count > 0)
            {
                LIAzureLogin loginLIAzure = new LIAzureLogin();
                loginLIAzure.Login(pIdCOMEmpresa, pChave);
            }
            return retorno;
        }

        /// <summary>
        /// Builds a queue message from a catalog record. The path is the original folder, a
        /// backslash, and the original file name. A missing date becomes DateTime's default value.
        /// </summary>
        private FILABKContainer FILABKContainerPreencher(BKArquivos pBKArquivos, QuavaNix.BKBackup pBKBackup)
		{
			return new FILABKContainer()
			{
				Arquivo = new StringBuilder(pBKArquivos.Pasta).Append("\\").Append(pBKArquivos.Arquivo).ToString(),
				Container = pBKArquivos.Container,
				DataAlteracao = pBKArquivos.DataAlteracao.GetValueOrDefault(),
				DataCriacao = pBKArquivos.DataCriacao.GetValueOrDefault(),
				IdProjeto = pBKBackup.IdBAKProjeto,
				Tamanho = pBKArquivos.Tamanho
			};
		}

		/// <summary>
		/// Reads a non-public instance field of FileSystemInfo by name. If the runtime has no field
		/// of that name, GetField returns null and GetValue throws NullReferenceException.
		/// </summary>
		private string ReflectionFileInfoPropertyObter(FileInfo pFileInfo, string pCampo)
		{
			return (string)typeof(FileSystemInfo).GetField(pCampo, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(pFileInfo);
		}

		/// <summary>
		/// Builds in-memory catalog records for local files. PartitionKey is the folder and RowKey
		/// the file name, each with special characters removed, matching the keys the complete scan
		/// joins on. When a path is too long, the folder or file name is taken from the private
		/// full path.
		/// </summary>
		private BKArquivosCol PreencherBKArquivosColArquivosLocal(IEnumerable<FileInfo> pFileInfoEnumerable, QuavaNix.BKPasta pBKPasta)
		{
			BKArquivos pBKArquivos;
			BKArquivosCol pBKArquivosCol = new BKArquivosCol();
            NORNERIO.Azure.EncoderHelper encoderHelper = new NORNERIO.Azure.EncoderHelper();

            foreach (FileInfo item in pFileInfoEnumerable)
			{
				pBKArquivos = new BKArquivos();
				try
				{
					string pastaCorrigida = encoderHelper.CaracteresEspeciaisRemover(item.DirectoryName);
                    pBKArquivos.PartitionKey = pastaCorrigida;
					pBKArquivos.Pasta = item.DirectoryName;
				}
				catch (PathTooLongException)
				{
					string fullPath = ReflectionFileInfoPropertyObter(item, "FullPath");
					string pastaCriptografada = string.Empty;
					pastaCriptografada = PathHelper.GetDirectoryName(fullPath);
					pBKArquivos.PartitionKey = encoderHelper.CaracteresEspeciaisRemover(pastaCriptografada);
					pBKArquivos.Pasta = pastaCriptografada;
				}
				try
				{
                    string fileNameCorrigido = encoderHelper.CaracteresEspeciaisRemover(item.Name);
                    pBKArquivos.RowKey = fileNameCorrigido;

					pBKArquivos.Arquivo = item.Name;
				}
				catch (PathTooLongException)
				{
					string fileName = PathHelper.GetFileName(ReflectionFileInfoPropertyObter(item, "FullPath"));
                    string encoded = encoderHelper.CaracteresEspeciaisRemover(fileName);
					pBKArquivos.RowKey = encoded;
					pBKArquivos.Arquivo = fileName;
				}
				pBKArquivos.Tamanho = item.Length;
				pBKArquivos.DataCriacao = item.CreationTime;
				pBKArquivos.DataAlteracao = item.LastWriteTime;
				pBKArquivos.Container = pBKPasta.Container;
				pBKArquivosCol.Add(pBKArquivos);
			}
			return pBKArquivosCol;
		}

		private void FILABKContainerPreencher(FILABKContainer pFILABKContainer, FileInfo pFileInfo, QuavaNix.BKPasta pBKPasta, QuavaNix.BKBackup pBKBackup)
		{
			pFILABKContainer = new FILABKContainer();
			pFILABKContainer.Arquivo = pFileInfo.FullName;
			pFILABKContainer.Container = pBKPasta.Container;
			pFILABKContainer.DataAlteracao = pFileInfo.LastWriteTime;
			pFILABKContainer.DataCriacao = pFileInfo.CreationTime;
			pFILABKContainer.IdProjeto = pBKBackup.IdBAKProjeto;
			pFILABKContainer.Tamanho = pFileInfo.Length;
		}

		/// <summary>
		/// Completes an asynchronous queue send. AsyncState must be the CloudQueue, and failures
		/// are only written to the console.
		/// </summary>
		private void FILABKContainerCallBack(IAsyncResult result)
            {
                // Retrieve the queue from the state object.
                CloudQueue queue = (CloudQueue)result.AsyncState;

                // End the add message operation.
                try
                {
                    queue.EndAddMessage(result);
                }
                catch (Exception e)
                {
                    Console.WriteLine(e.Message);
                }
            }

            /// <summary>
            /// Completes an asynchronous message delete. AsyncState must be the CloudQueue, and a
            /// failed delete is only written to the console.
            /// </summary>
            private void FILABKContainerRemoverCallBack(IAsyncResult result)
        {
            // Retrieve the queue from the state object.
            CloudQueue queue = (CloudQueue)result.AsyncState;

            // End the delete message operation.
            try
            {
                queue.EndDeleteMessage(result);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }

        /// <summary>
        /// Keys the record by project id and container and always stamps the last check time. The
        /// complete-scan time is stamped only when the flag is set, so a partial scan never resets
        /// the complete-scan interval.
        /// </summary>
        private void BKContainerUltimaVerificacaoSalvar(BKContainerUltimaVerificacao pBKContainerUltimaVerificacao, DateTime pNow, int pIdBAKProjeto, string pContainer, bool pVerificacaoCompleta = false)
		{
			pBKContainerUltimaVerificacao.PartitionKey = pIdBAKProjeto.ToString();
			pBKContainerUltimaVerificacao.RowKey = pContainer;
			pBKContainerUltimaVerificacao.DataUltimaVerificacao = pNow;
			if (pVerificacaoCompleta)
			{
				pBKContainerUltimaVerificacao.DataUltimaVerificacaoCompleta = pNow;
			}
			pBKContainerUltimaVerificacao.Salvar(pBKContainerUltimaVerificacao);
		}
	}
}
