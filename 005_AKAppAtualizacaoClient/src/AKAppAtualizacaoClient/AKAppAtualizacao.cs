/*
 * Installs newer versions of Windows services, restarts them on a schedule, stops unlicensed ones,
 * runs SQL actions, uploads error log files and rewrites .config values, all driven by lists
 * fetched from a remote Integracao service. Login must run first, because every other public
 * method needs the token it returns, and the update path also needs the key for the Azure blob
 * login. Each public method fetches a list, throws if the reply status is not OK, then walks the
 * list using one reused AKService instance that is pointed at each service by name through
 * Localizar. Inside the per-item loops, failures are reported through the ErroLogRegistrar event
 * and the loop continues; failures that ErroETokenInvalido recognises are rethrown so the whole
 * call ends. Updating the updater service itself is kept apart from updating the other services,
 * and it runs only when every other service is already current.
 */
using QuavaNix;
using NORNERIO.Util;
using System;
using System.Text;
using System.Configuration;
using System.ServiceProcess;

namespace AKAppAtualizacaoClient
{
    /// <summary>
    /// Holds no state apart from the ErroLogRegistrar event, because every method creates its own
    /// Integracao and AKService objects; calls from separate threads therefore share only the event
    /// subscribers and the file system.
    /// </summary>
    public class AKAppAtualizacao
    {
        #region Enums

        /// <summary>
        /// Ids compared against the IdApp values returned by the server. Only
        /// AKAppAtualizacaoServico is checked in this class, to keep the updater service apart from
        /// the services it manages.
        /// </summary>
        private enum eAKPerfilApp
        {
            RenbeNia = 1,
            LaudoNet = 2,
            AKBackup = 3,
            Integraçao = 4,
            LaudoNetClientService = 5,
            AKBackupBancoDeDadosServico = 6,
            AKBackupEnviarFilaServico = 7,
            AKBackupEscutarServico = 8,
            AKAppAtualizacaoServico = 9,
            AKFinanceiroServico = 10,
            AKAppParaleloServico = 11,
        }

        /// <summary>
        /// Compared against IdAppTipo. Only ServcoWindows entries are processed; WebSite entries
        /// are skipped by every loop.
        /// </summary>
        private enum eAKPerfilAppTipo
        {
            WebSite = 1,
            ServcoWindows = 2,
        }

        #endregion

        #region Privados

        /// <summary>
        /// Gets the IO abstraction for the path, then creates the folder only if it is missing, so
        /// calling it on an existing folder does nothing.
        /// </summary>
        private void PastaCriarSeNaoExistir(string pPasta)
        {
            IAKIO AKIO = PathHelper.AKIOObter(pPasta);
            if (!AKIO.PastaExiste(pPasta))
            {
                AKIO.PastaCriar(pPasta);
            }
        }

        /// <summary>
        /// Writes the current date and time as ASCII text to the given path. The update uses these
        /// files as markers: if a file exists, its step has already finished, so a run that was cut
        /// off skips those steps on the next attempt.
        /// </summary>
        private void ArquivoTxtComDataCriar(string pPastaArquivo)
        {
            PathHelper.AKIOObter(pPastaArquivo).ArquivoCriar(pPastaArquivo, AKData.DataHoraFormatar(System.DateTime.Now), Encoding.ASCII);
        }

        /// <summary>
        /// Removes, under pPastaDestino, the item that pArquivo occupies relative to pPastaBase. If
        /// the file sits in a subfolder, the whole subfolder is removed; otherwise only the file is
        /// removed.
        /// </summary>
        private void ArquivoESubPastaRemover(string pPastaBase, string pPastaDestino, string pArquivo)
        {
            string vEndereco = string.Empty;
            string vDestinoEndereco = string.Empty;

            vEndereco = PathHelper.GetDirectoryName(pArquivo);
            // Removes the first occurrence of the base folder from the file's directory to get its
            // relative part. Example: base c:\svc and file c:\svc\bin\a.dll give "\bin". The
            // file's directory must contain pPastaBase, because IndexOf returning -1 makes Remove
            // throw ArgumentOutOfRangeException.
            vEndereco = vEndereco.Remove(vEndereco.IndexOf(pPastaBase), pPastaBase.Length);
            vDestinoEndereco = string.Format("{0}{1}", pPastaDestino, vEndereco);
            PathHelper.PathCombine(vDestinoEndereco, PathHelper.GetFileName(pArquivo));

            // A non-empty relative part means a subfolder: all its files are deleted recursively
            // and then the folder itself. Later files from the same subfolder then find no folder,
            // fall into the else branch, find no file and do nothing.
            IAKIO AKIO = PathHelper.AKIOObter(vDestinoEndereco);

            //Caso pasta exista...
            if (vEndereco.Length > 0 && AKIO.PastaExiste(vDestinoEndereco))
            {
                AKIO.ArquivoRemover(vDestinoEndereco, "*", true);
                AKIO.PastaRemover(vDestinoEndereco);
            }
            else
            {
                // Top-level file, or a subfolder that is already gone: the file is deleted only if
                // it is still present.
                if (AKIO.ArquivoExiste(PathHelper.PathCombine(vDestinoEndereco, PathHelper.GetFileName(pArquivo))))
                {
                    AKIO.ArquivoRemover(PathHelper.PathCombine(vDestinoEndereco, PathHelper.GetFileName(pArquivo)));
                }
            }
        }

        /// <summary>
        /// Copies pArquivo to the same relative position under pPastaDestino. Example: base
        /// c:\svc\Versoes\2_0_45_3 and file c:\svc\Versoes\2_0_45_3\bin\x.dll with destination
        /// c:\svc give c:\svc\bin\x.dll. The same precondition on pPastaBase applies as for the
        /// removal method.
        /// </summary>
        private void ArquivoESubPastaCopiar(string pPastaBase, string pPastaDestino, string pArquivo)
        {
            string vEndereco = string.Empty;
            string vDestinoEndereco = string.Empty;
            string vDestinoEnderecoCompleto = string.Empty;

            IAKIO AKIO;

            vEndereco = PathHelper.GetDirectoryName(pArquivo);
            vEndereco = vEndereco.Remove(vEndereco.IndexOf(pPastaBase), pPastaBase.Length);
            vDestinoEndereco = string.Format("{0}{1}", pPastaDestino, vEndereco);

            //Caso seja uma subpasta...
            if (vEndereco.Length > 0)
            {
                // Only subfolders need creating, because a top-level file goes straight into
                // pPastaDestino, which the caller has already created.
                PastaCriarSeNaoExistir(vDestinoEndereco);
            }

            vDestinoEnderecoCompleto = PathHelper.PathCombine(vDestinoEndereco, PathHelper.GetFileName(pArquivo));
            AKIO = PathHelper.AKIOObter(vDestinoEndereco);
            // Any existing target is deleted before the copy, so the new file always replaces the
            // old one.
            if (AKIO.ArquivoExiste(vDestinoEnderecoCompleto))
            {
                AKIO.ArquivoRemover(vDestinoEnderecoCompleto);
            }
            AKIO.ArquivoCopiar(pArquivo, vDestinoEnderecoCompleto);
        }

        /// <summary>
        /// Builds the upload record from a parsed log file, copying the file path, date, message,
        /// identifier, stack trace and version, and tagging it with the application's IdApp.
        /// </summary>
        private AKPerfilAppErro AKPerilAppErroPreencher(Aplicativo pAplicativo, AKControleDeErro pAKControleDeErro)
        {
            AKPerfilAppErro vAKPerfilAppErro = new AKPerfilAppErro();

            vAKPerfilAppErro.Arquivo = pAKControleDeErro.Arquivo;
            vAKPerfilAppErro.Data = pAKControleDeErro.Data;
            vAKPerfilAppErro.Erro = pAKControleDeErro.Erro;
            vAKPerfilAppErro.IdAKPerfilApp = pAplicativo.IdApp;
            vAKPerfilAppErro.Identificador = pAKControleDeErro.Identificador;
            vAKPerfilAppErro.StackTrace = pAKControleDeErro.StackTrace;
            vAKPerfilAppErro.Versao = pAKControleDeErro.Versao;

            return vAKPerfilAppErro;
        }

        /// <summary>
        /// Sends a batch of errors and replaces it with the server's reply. Entries are checked in
        /// order: the first one whose status is not OK throws its message, and the remaining
        /// entries are not looked at. Every accepted entry has its log file deleted. Returns false
        /// if any of those deletions failed.
        /// </summary>
        private Boolean LogErrosSalvar(string pToken, AKPerfilAppErros pAKPerfilAppErros, string pPastaLog)
        {
            Boolean vRetorno = true;
            Integracao vIntegracao = new Integracao();
            pAKPerfilAppErros = vIntegracao.AKPerfilAppLogErroSalvar(pToken, pAKPerfilAppErros);

            foreach (AKPerfilAppErro vAKPerfilAppErro in pAKPerfilAppErros.Erros)
            {
                // When this throws, log files of entries already accepted earlier in the loop have
                // been deleted, while the rest stay on disk and are read again on the next run.
                if (vAKPerfilAppErro.Status.Codigo != (int)Integracao.eAKLNStatus.OK)
                {
                    throw new Exception(vAKPerfilAppErro.Status.Mensagem);
                }
                else
                {
                    // Deletion failures are reported through the event by ArquivoRemover and do
                    // not stop the loop.
                    if (!ArquivoRemover(vAKPerfilAppErro.Arquivo))
                    {
                        vRetorno = false;
                    }
                }
            }

            return vRetorno;
        }

        /// <summary>
        /// Deletes a file and turns any exception into a false result plus an ErroLogRegistrar
        /// event that carries the file path.
        /// </summary>
        private Boolean ArquivoRemover(string pArquivo)
        {
            Boolean vRetorno = false;
            IAKIO AKIO = PathHelper.AKIOObter(pArquivo);

            try
            {
                AKIO.ArquivoRemover(pArquivo);
                vRetorno = true;
            }
            catch (Exception vException)
            {
                ErroEventoDisparar(vException, "ArquivoRemover", pArquivo);
            }

            return vRetorno;
        }

        /// <summary>
        /// Decides whether a service is due for a restart. ReiniciarAgora always wins; otherwise a
        /// daily time in ReiniciarPeriodicamenteHorario is compared with DataUltimoReinicio. With
        /// neither flag set, the result is false.
        /// </summary>
        private Boolean NecessarioReiniciar(AplicativoReiniciar pAplicativoReiniciar)
        {
            Boolean vRetorno = false;

            if (pAplicativoReiniciar.ReiniciarAgora)
            {
                vRetorno = true;
            }
            else if (pAplicativoReiniciar.ReiniciarPeriodicamente)
            {
                System.DateTime vDataAgora = System.DateTime.Now;
                System.DateTime vData = System.DateTime.Today;

                // The time is read as "HH:mm", hour from characters 0-1 and minute from 3-4, each
                // passed through AKInt.Converter with 0 as the default. A string shorter than five
                // characters makes Substring throw.
                int vHora = AKInt.Converter(pAplicativoReiniciar.ReiniciarPeriodicamenteHorario.Substring(0, 2), 0);
                int vMinuto = AKInt.Converter(pAplicativoReiniciar.ReiniciarPeriodicamenteHorario.Substring(3, 2), 0);

                // Today's restart moment, plus the same moment one day earlier as the control
                // point. Example: time 14:30 on 22/08 gives 22/08 14:30 and 21/08 14:30.
                System.DateTime vHorarioParaReinicarAgora = new System.DateTime(vData.Year, vData.Month, vData.Day, vHora, vMinuto, 0);
                System.DateTime vHorarioParaReinicarControle = vHorarioParaReinicarAgora.AddDays(-1);

                // Worked case: time 14:30, now 22/08 10:00, last restart 21/08 14:30. The first
                // test is false (not earlier than 21/08 14:30) and the second is false (now is
                // before 14:30), so there is no restart. With last restart 20/08 the first test
                // alone is true, and the restart happens before 14:30.
                if ((pAplicativoReiniciar.DataUltimoReinicio < vHorarioParaReinicarControle) || ((vDataAgora >= vHorarioParaReinicarAgora) && pAplicativoReiniciar.DataUltimoReinicio < vHorarioParaReinicarAgora))
                {
                    //Faz o reinicio se...

                    //A ultima data de reinicio é anterior ao horario de reinicio do dia anterior OU

                    //A hora atual já é igual ou maior que o horario de reinicio de hoje AND a
                    //Ultima Data de Reinicio é anterior ao horario de reinicio de hoje
                    //ex.: Reiniciar periodicamente as 14:30, a ultima data de reinicio foi no dia 21/08 as 14:30, atualmente
                    //estamos em 22/08 depois das 14:30, dessa forma o reinicio ocorre pois estamos fora
                    //do intervalo de 24h.

                    vRetorno = true;
                }
            }

            return vRetorno;
        }

        #endregion

        #region Públicos

        #region AppAtualizar

        /// <summary>
        /// Replaces one installed Windows service with the version described by pAplicativo. Steps:
        /// log start, download, patch config, stop service, back up, clear folder, copy new files,
        /// swap executable, start service, log end, clean up markers. Marker files make the
        /// download, config and backup steps run once per target version even across retries. Any
        /// exception leaves the method, possibly with the service stopped.
        /// </summary>
        private void AKAppAtualizarApp(string pIdCOMEmpresa, string pToken, string pChave, NORNERIO.Util.AKService.AKService pAKService, Aplicativo pAplicativo)
        {
            #region Declaração de Variáveis

            Integracao vIntegracao = new Integracao();
            AppInstalacaoLog vAppInstalacaoLog = new AppInstalacaoLog();

            string vPastaDoganhoBase = string.Empty;
            string vPastaDeDownload = string.Empty;
            string vArquivoEArquivoVersao = string.Empty;
            string vArquivoEArquivoVersaoControleCompleto = string.Empty;
            string[] GrupoArquivos;
            String[] vArquivoPastaRemover;
            string vArquivoAtual = string.Empty;
            string vArquivoEnderecoCompleto = string.Empty;
            string vArquivoEnderecoCompletoConfig = string.Empty;

            string vComputador = System.Environment.MachineName;

            #endregion

            #region Montagem de variáveis

            // APP iniciado, salvar log para cessar a contagem do timeout
            vAppInstalacaoLog = new AppInstalacaoLog();
            vAppInstalacaoLog.IdCOMEmpresa = pIdCOMEmpresa;
            vAppInstalacaoLog.Computador = vComputador;
            vAppInstalacaoLog.App.Build = pAplicativo.Build;
            vAppInstalacaoLog.App.Data = System.DateTime.Now;
            vAppInstalacaoLog.App.EInicio = true;
            vAppInstalacaoLog.App.IdAKPerfilApp = pAplicativo.IdApp;
            vAppInstalacaoLog.App.Major = pAplicativo.Major;
            vAppInstalacaoLog.App.Minor = pAplicativo.Minor;
            vAppInstalacaoLog.App.Private = pAplicativo.Private;

            // The start record, with EInicio true, must be accepted by the server before any file
            // is touched; a non-OK reply throws and nothing else runs.
            vAppInstalacaoLog = vIntegracao.AKPerfilAppInstalacaoLogSalvar(pToken, vAppInstalacaoLog);

            if (vAppInstalacaoLog.Status.Codigo != (int)Integracao.eAKLNStatus.OK)
            {
                throw new Exception(vAppInstalacaoLog.Status.Mensagem);
            }

            vPastaDoganhoBase = string.Format("{0}\\{1}_{2}_{3}_{4}", "Versoes", pAKService.MajorVersion.ToString(), pAKService.MinorVersion.ToString(), pAKService.BuildVersion.ToString(), pAKService.PrivateVersion.ToString()); //Nomear pasta com versão atual app..., ex.: Versoes/1_0_2_8
            vPastaDoganhoBase = PathHelper.PathCombine(pAKService.Pasta, vPastaDoganhoBase);  //combina ex.: c:\laudonet\LaudoNetService\Versoes\1_0_2_8 
            PastaCriarSeNaoExistir(vPastaDoganhoBase);

            vArquivoEArquivoVersao = string.Format("{0}_{1}_{2}_{3}", pAplicativo.Major.ToString(), pAplicativo.Minor.ToString(), pAplicativo.Build.ToString(), pAplicativo.Private.ToString()); //Nomear pasta a ser usada para atualização, ex.:2_0_45_3

            vPastaDeDownload = string.Format("{0}\\{1}", "Versoes", vArquivoEArquivoVersao); //Nomear pasta a ser usada para atualização, ex.:c:/laudonet/lNservice/Versoes/1_0_45_3

            vPastaDeDownload = PathHelper.PathCombine(pAKService.Pasta, vPastaDeDownload);

            PastaCriarSeNaoExistir(vPastaDeDownload);

            // The Completo marker lives in the download folder. Its absence means the download has
            // not finished yet, so the Azure login and the blob download run again and the marker
            // is written only after Download returns.
            vArquivoEnderecoCompleto = PathHelper.PathCombine(vPastaDeDownload, string.Format("Completo_{0}.txt", vArquivoEArquivoVersao));

            IAKIO AKIO;
            AKIO = PathHelper.AKIOObter(vArquivoEnderecoCompleto);
            if (!AKIO.ArquivoExiste(vArquivoEnderecoCompleto))
            {
                // Logs in to Azure with the company id and the key from Login, then downloads the
                // blob identified by the application name and the version text into the download
                // folder.
                new LIAzure.LIAzureLogin().Login(pIdCOMEmpresa, pChave, true);
                //Efetua o download no blob do azure...
                new LIAzure.LIBlobStorage().Download(pAplicativo.Nome, vArquivoEArquivoVersao, vPastaDeDownload, true);
                ArquivoTxtComDataCriar(vArquivoEnderecoCompleto);
            }

            // The ConfigOK marker lives in the download folder too, so the downloaded .config is
            // patched only once for each target version.
            vArquivoEnderecoCompleto = PathHelper.PathCombine(vPastaDeDownload, string.Format("ConfigOK_{0}.txt", vArquivoEArquivoVersao));

            AKIO = PathHelper.AKIOObter(vArquivoEnderecoCompleto);
            if (!AKIO.ArquivoExiste(vArquivoEnderecoCompleto)) 
            {
                // configurar arquivo .config para receber as conexões e propriedades reais do ambiente de BD
                vArquivoEnderecoCompletoConfig = PathHelper.PathCombine(vPastaDeDownload, pAKService.Arquivo);
                // The config file is taken to be the service executable's file name with ".config"
                // appended, inside the download folder; AppConfigAtualizar throws if that file is
                // missing.
                vArquivoEnderecoCompletoConfig += ".config";
                // Applies the server's connection strings and appSettings to the downloaded
                // config. Any key that the server sends but the file lacks makes the whole update
                // stop here, before the service is stopped.
                AppConfigAtualizar(pIdCOMEmpresa, pToken, pAplicativo.IdApp, vArquivoEnderecoCompletoConfig);

                ArquivoTxtComDataCriar(vArquivoEnderecoCompleto);
            }

            #endregion

            // Parar Serviço....
            if (pAKService.Status != ServiceControllerStatus.Stopped)
            {
                // The service is stopped before its folder is touched; setting Status is how
                // AKService is asked to change state.
                pAKService.Status = ServiceControllerStatus.Stopped;
            }

            //BK DO QUE TEM ATUALMENTE NA PASTA
            vArquivoEnderecoCompleto = PathHelper.PathCombine(pAKService.Pasta, string.Format("BKCompleto_{0}.txt", vArquivoEArquivoVersao));
            AKIO = PathHelper.AKIOObter(vArquivoEnderecoCompleto);
            // The BKCompleto marker sits in the service folder. If a previous run already made the
            // backup, the folder may now be half-replaced, so the copy is skipped to keep the
            // earlier backup intact.
            if (!AKIO.ArquivoExiste(vArquivoEnderecoCompleto)) // só inicia o processo de Backup caso não haja algum em andamento.
            {

                // Recursive listing of the whole service folder. Paths containing \Versoes or \Log
                // are excluded, so old backups, downloads and log files are not copied into the
                // new backup.
                GrupoArquivos = AKIO.ArquivosObter(pAKService.Pasta, "*", true);
                foreach (String vArquivo in GrupoArquivos)
                {
                    if (!vArquivo.Contains("\\Versoes") && !vArquivo.Contains("\\Log"))
                    {
                        ArquivoESubPastaCopiar(pAKService.Pasta, vPastaDoganhoBase, vArquivo);
                    }
                }
                ArquivoTxtComDataCriar(vArquivoEnderecoCompleto);
            }


            //Remove tudo da pasta do service...
            AKIO = PathHelper.AKIOObter(pAKService.Pasta);
            // Clears the service folder, except for the service executable, the Versoes and Log
            // trees, and the ServicoParado and BKCompleto markers for this version. Keeping
            // BKCompleto here is what lets a retry skip the backup step.
            vArquivoPastaRemover = AKIO.ArquivosObter(pAKService.Pasta, "*", true);
            foreach (String vArquivoAtualRemover in vArquivoPastaRemover)
            {
                vArquivoEnderecoCompleto = PathHelper.GetFileName(vArquivoAtualRemover); //Caso o arquivo seja o aplicativo de serviço, não remove
                // The executable is matched by file name only, so a file with the same name inside
                // a subfolder is also kept.
                if ((vArquivoEnderecoCompleto != pAKService.Arquivo) && !vArquivoAtualRemover.Contains("\\Versoes") && !vArquivoAtualRemover.Contains("\\Log") && vArquivoEnderecoCompleto != string.Format("ServicoParado_{0}.txt", vArquivoEArquivoVersao) && vArquivoEnderecoCompleto != string.Format("BKCompleto_{0}.txt", vArquivoEArquivoVersao))
                {
                    ArquivoESubPastaRemover(pAKService.Pasta, pAKService.Pasta, vArquivoAtualRemover);  //apaga o arquivo ou a subpasta em que ele está...
                }
            }

            //*** Atualiza os aplicativos na pasta do service, menos o executável do serviço
            AKIO = PathHelper.AKIOObter(vPastaDeDownload);
            // Copies everything from the download folder except files named like the service
            // executable, keeping relative subfolders. The Completo and ConfigOK markers are
            // copied into the service folder along with the rest.
            GrupoArquivos = AKIO.ArquivosObter(vPastaDeDownload, "*", true);
            foreach (String vArquivoAtual2 in GrupoArquivos)
            {
                vArquivoEnderecoCompleto = PathHelper.GetFileName(vArquivoAtual2);
                if (vArquivoEnderecoCompleto != pAKService.Arquivo)
                {
                    ArquivoESubPastaCopiar(vPastaDeDownload, pAKService.Pasta, vArquivoAtual2);
                }
            }

            //**** Por último atualiza o serviço - troca o executável do serviço******

            vArquivoEnderecoCompleto = PathHelper.PathCombine(pAKService.Pasta, pAKService.Arquivo);
            // The executable is replaced last, after every other file is in place: the old one is
            // deleted and the downloaded one is copied over it.
            AKIO = PathHelper.AKIOObter(vArquivoEnderecoCompleto);
            if (AKIO.ArquivoExiste(vArquivoEnderecoCompleto))
            {
                AKIO.ArquivoRemover(vArquivoEnderecoCompleto);
            }
            AKIO.ArquivoCopiar(PathHelper.PathCombine(vPastaDeDownload, pAKService.Arquivo), vArquivoEnderecoCompleto);

            // Inicar Serviço...
            if (pAKService.Status != ServiceControllerStatus.Running)
            {
                // Starts the service again only after the executable swap, and only if it is not
                // already running.
                pAKService.Status = ServiceControllerStatus.Running;
            }
            
            // APP concluído, salvar log para cessar a contagem do timeout
            vAppInstalacaoLog = new AppInstalacaoLog();
            vAppInstalacaoLog.IdCOMEmpresa = pIdCOMEmpresa;
            vAppInstalacaoLog.Computador = vComputador;
            vAppInstalacaoLog.App.Build = pAplicativo.Build;
            vAppInstalacaoLog.App.Data = System.DateTime.Now;
            vAppInstalacaoLog.App.EInicio = false;
            vAppInstalacaoLog.App.IdAKPerfilApp = pAplicativo.IdApp;
            vAppInstalacaoLog.App.Major = pAplicativo.Major;
            vAppInstalacaoLog.App.Minor = pAplicativo.Minor;
            vAppInstalacaoLog.App.Private = pAplicativo.Private;

            // The end record, with EInicio false, is sent after the service has started. A non-OK
            // reply throws after the new version is already installed, and the marker cleanup
            // below does not run.
            vAppInstalacaoLog = vIntegracao.AKPerfilAppInstalacaoLogSalvar(pToken, vAppInstalacaoLog);

            if (vAppInstalacaoLog.Status.Codigo != (int)Integracao.eAKLNStatus.OK)
            {
                throw new Exception(vAppInstalacaoLog.Status.Mensagem);
            }

            // Deletes the backup marker so a later update to the same version text would make a
            // fresh backup.
            vArquivoEnderecoCompleto = System.IO.Path.Combine(pAKService.Pasta, string.Format("BKCompleto_{0}.txt", vArquivoEArquivoVersao));
            AKIO = PathHelper.AKIOObter(vArquivoEnderecoCompleto);
            if (AKIO.ArquivoExiste(vArquivoEnderecoCompleto))
            {
                AKIO.ArquivoRemover(vArquivoEnderecoCompleto);
            }

            // These two paths point at the service folder, so they remove the copies of the
            // ConfigOK and Completo markers brought over by the copy loop. The originals in the
            // download folder remain, and a later run for the same version skips the download and
            // config steps.
            vArquivoEnderecoCompleto = System.IO.Path.Combine(pAKService.Pasta, string.Format("ConfigOK_{0}.txt", vArquivoEArquivoVersao));
            AKIO = PathHelper.AKIOObter(vArquivoEnderecoCompleto);
            if (AKIO.ArquivoExiste(vArquivoEnderecoCompleto))
            {
                AKIO.ArquivoRemover(vArquivoEnderecoCompleto);
            }

            vArquivoEnderecoCompleto = System.IO.Path.Combine(pAKService.Pasta, string.Format("Completo_{0}.txt", vArquivoEArquivoVersao));
            AKIO = PathHelper.AKIOObter(vArquivoEnderecoCompleto);
            if (AKIO.ArquivoExiste(vArquivoEnderecoCompleto))
            {
                AKIO.ArquivoRemover(vArquivoEnderecoCompleto);
            }

        }

        /// <summary>
        /// Runs one SQL statement with no result set. pIdBD 2 uses the "LaudoImagem" connection as
        /// configured; pIdBD 1 uses the same connection string pointed at the AKServicoTarefa
        /// catalog. Any other id leaves vConexao null, so building the command throws, and
        /// AKExecutar reports that through the event.
        /// </summary>
        private void ExecutarSQL(string pSQLCommand, int pIdBD)
        {
            Microsoft.Practices.EnterpriseLibrary.Data.Database vConexao = null;
            System.Data.Common.DbCommand vCommand;

            if (pIdBD == 2)
            {
                vConexao = AKBancoDeDados.bancoDeDados.obterConexao("LaudoImagem");
            } 
            else if (pIdBD == 1)
            {
                string[] vConnSplit;
                // The connection string is split on ';' and the first part whose upper-case text
                // contains "INITIAL CATALOG" is replaced. Example: "Data Source=S;Initial
                // Catalog=DB" becomes "Data Source=S;Initial Catalog=AKServicoTarefa". A string
                // with no such part is rejoined unchanged.
                vConnSplit = AKConfigurationManager.ConnectionStringObter("LaudoImagem").Split(';');

                for (int i = 0; i < vConnSplit.Length; i++)
                {
                    if (vConnSplit[i].ToUpper().Contains("INITIAL CATALOG"))
                    {
                        vConnSplit[i] = "Initial Catalog=AKServicoTarefa";
                        break;
                    }
                }

                // The rebuilt string is opened as a separate instance rather than by a configured
                // name, because it does not exist in the config file.
                vConexao = AKBancoDeDados.bancoDeDados.obterConexao(string.Join(";", vConnSplit), AKBancoDeDados.bancoDeDadosConfiguracao.eBancoDeDadosTipo.instanciaPropria);
            }

            // Builds a plain text command from the statement and executes it; the affected row
            // count is discarded.
            vCommand = vConexao.GetSqlStringCommand(pSQLCommand);

            vConexao.ExecuteNonQuery(vCommand);
        }

        /// <summary>
        /// Logs in with the company id, this machine's name and the module and app ids from
        /// AKAppAtualizacaoConfig. Throws the server's message on a non-OK status, so the out
        /// values are set only on success.
        /// </summary>
        public void Login(string pIdCOMEmpresa, out string pToken, out string pChave)
        {
            string vComputador = System.Environment.MachineName;

            //*** Login...
            Integracao vIntegracao = new Integracao();
            LNLogin vLogin = vIntegracao.Login(pIdCOMEmpresa, AKAppAtualizacaoConfig.IdAKPerfilAppModulo, vComputador, AKAppAtualizacaoConfig.IdAKPerfilApp);

            if (vLogin.Status.Codigo != (int)Integracao.eAKLNStatus.OK)
            {
                throw new Exception(vLogin.Status.Mensagem);
            }

            //*** Variáveis que poderão ser usadas na próxima atualização...
            pToken = vLogin.Token;
            // The token is passed to every other public method. The key is used only by the update
            // path, for the Azure blob login.
            pChave = vLogin.Chave;
        }

        /// <summary>
        /// Updates every installed Windows service that the server lists with a newer version,
        /// except the updater service itself. Services that are not installed on this machine are
        /// skipped. Any failure inside AKAppAtualizarApp propagates and stops the remaining
        /// updates.
        /// </summary>
        public void AppAtualizar(string pIdCOMEmpresa, string pToken, string pChave)
        {
            #region Declaração de variáveis

            NORNERIO.Util.AKService.AKService vAKService = new NORNERIO.Util.AKService.AKService();
            Integracao vIntegracao = new Integracao();
            AKPerfilAppVersao vAKPerfilAppVersao;

            #endregion

            // Fetches the versions the server expects for this company; a non-OK status throws
            // before any service is looked up.
            vAKPerfilAppVersao = vIntegracao.AKPerfilAppVersaoObter(pToken, pIdCOMEmpresa);

            if (vAKPerfilAppVersao.Status.Codigo != (int)Integracao.eAKLNStatus.OK)
            {
                throw new Exception(vAKPerfilAppVersao.Status.Mensagem);
            }

            foreach (Aplicativo vAplicativo in vAKPerfilAppVersao.Aplicativos)
            {
                if (vAplicativo.IdAppTipo == (int)eAKPerfilAppTipo.ServcoWindows)
                {
                    // Localizar must succeed first, because the version fields read below come
                    // from the service it located.
                    if (vAKService.Localizar(vAplicativo.Nome) && vAplicativo.IdApp != (int)eAKPerfilApp.AKAppAtualizacaoServico)
                    {
                        if ((vAKService.MajorVersion < vAplicativo.Major) || ((vAKService.MajorVersion == vAplicativo.Major) && (vAKService.MinorVersion < vAplicativo.Minor)) ||
                            ((vAKService.MajorVersion == vAplicativo.Major) && (vAKService.MinorVersion == vAplicativo.Minor) && (vAKService.BuildVersion < vAplicativo.Build)) ||
                            ((vAKService.MajorVersion == vAplicativo.Major) && (vAKService.MinorVersion == vAplicativo.Minor) && (vAKService.BuildVersion == vAplicativo.Build) && (vAKService.PrivateVersion < vAplicativo.Private)))
                        {
                            AKAppAtualizarApp(pIdCOMEmpresa, pToken, pChave, vAKService, vAplicativo);                        
                        }
                    }
                }
            }
        }
        #endregion

        #region AppAtualizarServicoDeAtualizacao

        /// <summary>
        /// Updates only the updater service, and only when every listed Windows service is
        /// installed and none other than the updater is behind. The updater entry itself must be
        /// behind. Any failed condition sets the flag to false and ends the scan.
        /// </summary>
        public void AppAtualizarServicoDeAtualizacao(string pIdCOMEmpresa, string pToken, string pChave)
        {
            #region Declaração de variáveis

            NORNERIO.Util.AKService.AKService vAKServiceAtualizador = new NORNERIO.Util.AKService.AKService();
            AKPerfilAppVersao vAKPerfilAppVersao;
            Integracao vIntegracao = new Integracao();

            bool vAKAppAtualizacaoServico_Executar = true;
            Aplicativo vAKAppAtualizacaoServico_Aplicativo = new Aplicativo();

            #endregion

            //*** Atualiza serviço de atualização, para que ele possa atualizar os demais serviços posteriormente....
            vAKPerfilAppVersao = vIntegracao.AKPerfilAppVersaoObter(pToken, pIdCOMEmpresa);

            // A non-OK status throws before anything is checked.
            if (vAKPerfilAppVersao.Status.Codigo != (int)Integracao.eAKLNStatus.OK)
            {
                throw new Exception(vAKPerfilAppVersao.Status.Mensagem);
            }

            // One AKService is reused for every check in the loop, so after the loop it points at
            // the last service located; it is located again below before the update.
            NORNERIO.Util.AKService.AKService vAKService = new NORNERIO.Util.AKService.AKService();

            foreach (Aplicativo vAplicativo in vAKPerfilAppVersao.Aplicativos)
            {
                if (vAplicativo.IdAppTipo == (int)eAKPerfilAppTipo.ServcoWindows)
                {
                    // A listed Windows service that is missing on this machine blocks the updater
                    // update altogether.
                    if (!vAKService.Localizar(vAplicativo.Nome))
                    {
                        vAKAppAtualizacaoServico_Executar = false;
                        break;
                    }

                    // The updater entry is recorded. If it is behind, the scan continues to check
                    // the remaining services; if it is already current, the scan stops because
                    // there is nothing to do.
                    if (vAplicativo.IdApp == (int)eAKPerfilApp.AKAppAtualizacaoServico)
                    {
                        vAKAppAtualizacaoServico_Aplicativo = vAplicativo;

                        if ((vAKService.MajorVersion < vAplicativo.Major) || ((vAKService.MajorVersion == vAplicativo.Major) && (vAKService.MinorVersion < vAplicativo.Minor)) ||
                            ((vAKService.MajorVersion == vAplicativo.Major) && (vAKService.MinorVersion == vAplicativo.Minor) && (vAKService.BuildVersion < vAplicativo.Build)) ||
                            ((vAKService.MajorVersion == vAplicativo.Major) && (vAKService.MinorVersion == vAplicativo.Minor) && (vAKService.BuildVersion == vAplicativo.Build) && (vAKService.PrivateVersion < vAplicativo.Private)))
                        {
                            //Executa o processo de atualização do app...
                            continue;
                        }
                        else
                        {
                            vAKAppAtualizacaoServico_Executar = false;
                            break;
                        }
                    }
                    else
                    {
                        // Any other service that is still behind blocks the updater update,
                        // because AppAtualizar has to bring that service up to date first.
                        if ((vAKService.MajorVersion < vAplicativo.Major) || ((vAKService.MajorVersion == vAplicativo.Major) && (vAKService.MinorVersion < vAplicativo.Minor)) ||
                            ((vAKService.MajorVersion == vAplicativo.Major) && (vAKService.MinorVersion == vAplicativo.Minor) && (vAKService.BuildVersion < vAplicativo.Build)) ||
                            ((vAKService.MajorVersion == vAplicativo.Major) && (vAKService.MinorVersion == vAplicativo.Minor) && (vAKService.BuildVersion == vAplicativo.Build) && (vAKService.PrivateVersion < vAplicativo.Private)))
                        {
                            vAKAppAtualizacaoServico_Executar = false;
                            break;
                        }
                    }
                }
            }

            // The id check makes sure the loop actually found and recorded the updater entry. The
            // flag alone stays true when the list holds no updater entry.
            if ((vAKAppAtualizacaoServico_Executar) && (vAKAppAtualizacaoServico_Aplicativo.IdApp == (int)eAKPerfilApp.AKAppAtualizacaoServico))
            {
                // Re-points the shared AKService at the updater before passing it on, since the
                // loop may have left it on another service.
                if (vAKService.Localizar(vAKAppAtualizacaoServico_Aplicativo.Nome))
                {
                    AKAppAtualizarApp(pIdCOMEmpresa, pToken, pChave, vAKService, vAKAppAtualizacaoServico_Aplicativo);
                }
            }
        }

        #endregion

        #region AppLogErroColetar

        /// <summary>
        /// Uploads the *.txt files from each installed Windows service's "log" folder in batches,
        /// deleting the files the server accepts. Services without that folder are skipped. Errors
        /// are isolated per file and per service, except token errors, which end the whole call.
        /// </summary>
        public void AKPerfilAppLogErroColetar(string pIdCOMEmpresa, string pToken)
        {
            #region Declaração de variáveis

            NORNERIO.Util.AKService.AKService vAKService = new NORNERIO.Util.AKService.AKService();
            Integracao vIntegracao = new Integracao();
            AKPerfilAppVersao vAKPerfilAppVersao;

            string vPastaLog = string.Empty;
            string[] vLog;
            Int32 vContagem = 0;
            Boolean vEErroArquivo = false;

            AKControleDeErro vAKControleDeErro = new AKControleDeErro();
            AKPerfilAppErro vAKPerfilAppErro = new AKPerfilAppErro();
            AKPerfilAppErros vAKPerfilAppErros = new AKPerfilAppErros();

            // Batch size. Example: 50 with 120 files sends 50, 50 and then 20 after the loop. A
            // value of 0 or less never equals the count, which starts at 1, so all files go in one
            // batch at the end.
            int llAKPerfilAppErros = AKAppAtualizacaoConfig.MaxAKPerfilAppErros;
            #endregion

            vAKPerfilAppVersao = vIntegracao.AKPerfilAppVersaoObter(pToken, pIdCOMEmpresa);

            if (vAKPerfilAppVersao.Status.Codigo != (int)Integracao.eAKLNStatus.OK)
            {
                throw new Exception(vAKPerfilAppVersao.Status.Mensagem);
            }

            foreach (Aplicativo vAplicativo in vAKPerfilAppVersao.Aplicativos)
            {
                try
                {
                    if (vAplicativo.IdAppTipo == (int)eAKPerfilAppTipo.ServcoWindows)
                    {
                        if (!vAKService.Localizar(vAplicativo.Nome))
                        {
                            continue;
                        }

                        IAKIO AKIO = PathHelper.AKIOObter(vAKService.Pasta);
                        // The log folder is read only at the top level of the service folder
                        // (recursion is off in the listing below).
                        vPastaLog = System.IO.Path.Combine(vAKService.Pasta, "log");

                        // A service without a log folder is skipped silently.
                        if (!AKIO.PastaExiste(vPastaLog))
                        {
                            continue;
                        }

                        vContagem = 0;
                        vAKPerfilAppErros = new AKPerfilAppErros();

                        vLog = AKIO.ArquivosObter(vPastaLog, "*.txt", false);
                        foreach (String vArquivoErroAtual in vLog)
                        {
                            try
                            {
                                // The flag is true only while the file is being parsed, so the
                                // catch can tell a file that cannot be parsed apart from a failure
                                // later in the same step.
                                vEErroArquivo = true;
                                vAKControleDeErro = new AKControleDeErro(vArquivoErroAtual);
                                vEErroArquivo = false;
                                vAKPerfilAppErro = AKPerilAppErroPreencher(vAplicativo, vAKControleDeErro);
                                vAKPerfilAppErros.IdCOMEmpresa = pIdCOMEmpresa;
                                vAKPerfilAppErros.Erros.Add(vAKPerfilAppErro);

                                ++vContagem;

                                // A full batch is sent right away. If sending throws, the inner
                                // catch below drops this batch; its files are not deleted, so they
                                // are read again on a later run.
                                if (vContagem == llAKPerfilAppErros)
                                {
                                    LogErrosSalvar(pToken, vAKPerfilAppErros, vPastaLog);
                                    vContagem = 0;
                                    vAKPerfilAppErros = new AKPerfilAppErros();
                                }
                            }
                            catch (Exception vException2) //proteção para em caso do arquivo de log não exista seja possivel o Login do mesmo!.
                            {
                                // Token errors are rethrown past the outer catch too, ending the
                                // whole collection.
                                if (ErroETokenInvalido(vException2))
                                {
                                    throw vException2;
                                }

                                ErroEventoDisparar(vException2, "AKPerfilAppLogErroColetar", vArquivoErroAtual);
                                // A file that could not be parsed is deleted, so it is not read
                                // again on every run.
                                if (vEErroArquivo)
                                {
                                    ArquivoRemover(vArquivoErroAtual);
                                }

                                // Failure drops the whole pending batch, including files already
                                // parsed; those files are not deleted and come back on the next
                                // run.
                                vContagem = 0;
                                vAKPerfilAppErros = new AKPerfilAppErros();
                            }
                        }

                        // Sends the remainder. This call sits outside the inner try, so a failure
                        // here goes to the outer catch and only this service's remainder is lost.
                        if (vContagem > 0)
                        {
                            LogErrosSalvar(pToken, vAKPerfilAppErros, vPastaLog);
                        }

                        vContagem = 0;
                        vAKPerfilAppErros = new AKPerfilAppErros();
                    }
                }
                catch (Exception vException)
                {
                    // Outer catch for one application: token errors end the call, while anything
                    // else is reported and the next application is processed.
                    if (ErroETokenInvalido(vException))
                    {
                        throw vException;
                    }

                    ErroEventoDisparar(vException, "AKPerfilAppLogErroColetar");
                }
            }
        }

        #endregion

        #region AppReiniciar

        /// <summary>
        /// Restarts installed Windows services that NecessarioReiniciar marks as due, excluding the
        /// updater, and reports each restart time to the server. Each restart is isolated: a
        /// failure is reported through the event and the loop goes on, unless it is a token error.
        /// </summary>
        public void AppReiniciar(string pIdCOMEmpresa, string pToken, string pChave)
        {
            #region Declaração de variáveis
            
            NORNERIO.Util.AKService.AKService vAKService = new NORNERIO.Util.AKService.AKService();
            Integracao vIntegracao = new Integracao();
            AKPerfilAppReiniciar vAKPerfilAppReiniciar;

            #endregion

            vAKPerfilAppReiniciar = vIntegracao.AKPerfilAppReiniciarObter(pToken, pIdCOMEmpresa);

            if (vAKPerfilAppReiniciar.Status.Codigo != (int)Integracao.eAKLNStatus.OK)
            {
                throw new Exception(vAKPerfilAppReiniciar.Status.Mensagem);
            }

            foreach (AplicativoReiniciar vAplicativoReiniciar in vAKPerfilAppReiniciar.AplicativosReiniciar)
            {
                if (vAplicativoReiniciar.IdAppTipo == (int)eAKPerfilAppTipo.ServcoWindows)
                {
                    // The checks are short-circuited, so NecessarioReiniciar runs only for located
                    // services that are not the updater.
                    if (vAKService.Localizar(vAplicativoReiniciar.Nome) && vAplicativoReiniciar.IdApp != (int)eAKPerfilApp.AKAppAtualizacaoServico && NecessarioReiniciar(vAplicativoReiniciar))
                    {
                        try
                        {
                            // Reinicia o serviço...
                            if (vAKService.Status != ServiceControllerStatus.Stopped)
                            {
                                // Stop then start is used as the restart. A service that was
                                // already stopped is simply started.
                                vAKService.Status = ServiceControllerStatus.Stopped;
                            }
                            if (vAKService.Status != ServiceControllerStatus.Running)
                            {
                                vAKService.Status = ServiceControllerStatus.Running;
                            }
                            
                            // Salva informação de que app foi iniciado...
                            AKPerfilAppReiniciarSalvar vAKPerfilAppReiniciarSalvar = new AKPerfilAppReiniciarSalvar();
                            // The restart report uses the company id from the server's reply, not
                            // the parameter. Its DataReinicio is the current time after the
                            // service has started.
                            vAKPerfilAppReiniciarSalvar.IdCOMEmpresa = vAKPerfilAppReiniciar.IdCOMEmpresa;
                            vAKPerfilAppReiniciarSalvar.AppReiniciarSalvar.DataReinicio = System.DateTime.Now;
                            vAKPerfilAppReiniciarSalvar.AppReiniciarSalvar.IdApp = vAplicativoReiniciar.IdApp;
                            vAKPerfilAppReiniciarSalvar.AppReiniciarSalvar.IdAppReiniciar = vAplicativoReiniciar.IdAppReiniciar;
                            vAKPerfilAppReiniciarSalvar = vIntegracao.AKPerfilAppReiniciarSalvar(pToken, vAKPerfilAppReiniciarSalvar);

                            // A rejected report throws into the catch below and is reported like a
                            // failed restart, although the service has already been restarted.
                            if (vAKPerfilAppReiniciarSalvar.Status.Codigo != (int)Integracao.eAKLNStatus.OK)
                            {
                                throw new Exception(vAKPerfilAppReiniciarSalvar.Status.Mensagem);
                            }
                        }
                        catch (Exception vException)
                        {
                            // Token errors stop the remaining restarts; other failures are
                            // reported with the service name.
                            if (ErroETokenInvalido(vException))
                            {
                                throw vException;
                            }

                            ErroEventoDisparar(vException, "AppReiniciar", vAplicativoReiniciar.Nome);
                        }
                    }
                }
            }
        }
        
        #endregion

        #region AppReiniciarServicoDeAtualizacao

        /// <summary>
        /// Same flow as AppReiniciar, but it acts only on the updater service entry, with the same
        /// stop, start and report steps and the same error handling.
        /// </summary>
        public void AppReiniciarServicoDeAtualizacao(string pIdCOMEmpresa, string pToken, string pChave)
        {
            #region Declaração de variáveis

            NORNERIO.Util.AKService.AKService vAKService = new NORNERIO.Util.AKService.AKService();
            Integracao vIntegracao = new Integracao();
            AKPerfilAppReiniciar vAKPerfilAppReiniciar;

            #endregion

            vAKPerfilAppReiniciar = vIntegracao.AKPerfilAppReiniciarObter(pToken, pIdCOMEmpresa);

            if (vAKPerfilAppReiniciar.Status.Codigo != (int)Integracao.eAKLNStatus.OK)
            {
                throw new Exception(vAKPerfilAppReiniciar.Status.Mensagem);
            }

            foreach (AplicativoReiniciar vAplicativoReiniciar in vAKPerfilAppReiniciar.AplicativosReiniciar)
            {
                if (vAplicativoReiniciar.IdAppTipo == (int)eAKPerfilAppTipo.ServcoWindows)
                {
                    // The id test is the reverse of the one in AppReiniciar, so between the two
                    // methods each due service is restarted by exactly one of them.
                    if (vAKService.Localizar(vAplicativoReiniciar.Nome) && vAplicativoReiniciar.IdApp == (int)eAKPerfilApp.AKAppAtualizacaoServico && NecessarioReiniciar(vAplicativoReiniciar))
                    {
                        try
                        {
                            // Reinicia o serviço...
                            if (vAKService.Status != ServiceControllerStatus.Stopped)
                            {
                                vAKService.Status = ServiceControllerStatus.Stopped;
                            }
                            if (vAKService.Status != ServiceControllerStatus.Running)
                            {
                                vAKService.Status = ServiceControllerStatus.Running;
                            }

                            // Salva informação de que app foi iniciado...
                            AKPerfilAppReiniciarSalvar vAKPerfilAppReiniciarSalvar = new AKPerfilAppReiniciarSalvar();
                            vAKPerfilAppReiniciarSalvar.IdCOMEmpresa = vAKPerfilAppReiniciar.IdCOMEmpresa;
                            vAKPerfilAppReiniciarSalvar.AppReiniciarSalvar.DataReinicio = System.DateTime.Now;
                            vAKPerfilAppReiniciarSalvar.AppReiniciarSalvar.IdApp = vAplicativoReiniciar.IdApp;
                            vAKPerfilAppReiniciarSalvar.AppReiniciarSalvar.IdAppReiniciar = vAplicativoReiniciar.IdAppReiniciar;
                            vAKPerfilAppReiniciarSalvar = vIntegracao.AKPerfilAppReiniciarSalvar(pToken, vAKPerfilAppReiniciarSalvar);

                            if (vAKPerfilAppReiniciarSalvar.Status.Codigo != (int)Integracao.eAKLNStatus.OK)
                            {
                                throw new Exception(vAKPerfilAppReiniciarSalvar.Status.Mensagem);
                            }
                        }
                        catch (Exception vException)
                        {
                            if (ErroETokenInvalido(vException))
                            {
                                throw vException;
                            }

                            ErroEventoDisparar(vException, "AppReiniciarServicoDeAtualizacao", vAplicativoReiniciar.Nome);
                        }
                    }
                }
            }
        }

        #endregion

        #region AppParar

        /// <summary>
        /// Stops every installed Windows service whose Licenca is 0, except the updater. Services
        /// are only stopped here; nothing in this class starts them again except a later update or
        /// restart.
        /// </summary>
        public void AppParar(string pIdCOMEmpresa, string pToken, string pChave)
        {
            #region Declaração de variáveis


            NORNERIO.Util.AKService.AKService vAKService = new NORNERIO.Util.AKService.AKService();
            Integracao vIntegracao = new Integracao();
            AKPerfilApp vAKPerfilApp;

            #endregion

            // Uses the app list from AKPerfilAppObter, which carries Licenca, rather than the
            // version or restart lists.
            vAKPerfilApp = vIntegracao.AKPerfilAppObter(pToken, pIdCOMEmpresa);

            if (vAKPerfilApp.Status.Codigo != (int)Integracao.eAKLNStatus.OK)
            {
                throw new Exception(vAKPerfilApp.Status.Mensagem);
            }

            foreach (App vApp in vAKPerfilApp.Apps)
            {
                // Localizar runs only after the type and licence tests pass, and it is evaluated
                // before the updater id test.
                if (vApp.IdAppTipo == (int)eAKPerfilAppTipo.ServcoWindows && vApp.Licenca == 0 && vAKService.Localizar(vApp.Nome) && vApp.IdApp != (int)eAKPerfilApp.AKAppAtualizacaoServico)
                {
                    try
                    {
                        if (vAKService.Status != ServiceControllerStatus.Stopped)
                        {
                            vAKService.Status = ServiceControllerStatus.Stopped;
                        }
                    }
                    catch (Exception vException)
                    {
                        if (ErroETokenInvalido(vException))
                        {
                            throw vException;
                        }

                        ErroEventoDisparar(vException, "AppParar", vApp.Nome);
                    }
                }
            }
        }

        #endregion

        #region AKExecutar

        /// <summary>
        /// Runs each SQL action sent by the server, then confirms it. A failed SQL or a rejected
        /// confirmation is reported with the action id and does not stop the other actions; token
        /// errors stop them.
        /// </summary>
        public void AKExecutar(string pIdCOMEmpresa, string pToken)
        {
            #region Declaração de Variáveis

            NORNERIO.Util.AKService.AKService vAKService = new NORNERIO.Util.AKService.AKService();
            Integracao vIntegracao = new Integracao();
            AKExecutar vAKExecutar;

            #endregion

            vAKExecutar = vIntegracao.AKExecutarObter(pToken, pIdCOMEmpresa);

            if (vAKExecutar.Status.Codigo != (int)Integracao.eAKLNStatus.OK)
            {
                throw new Exception(vAKExecutar.Status.Mensagem);
            }

            foreach (Acao vAcao in vAKExecutar.Acoes)
            {
                try
                {
                    // The confirmation below is sent only if the statement ran without throwing,
                    // so a failed action is never confirmed.
                    ExecutarSQL(vAcao.Instrucao, vAcao.IdBD);

                    ExecutarConcluir vExecutarConcluir = new ExecutarConcluir();
                    vExecutarConcluir.IdAcao = vAcao.IdAcao;
                    vExecutarConcluir.IdCOMEmpresa = pIdCOMEmpresa;
                    // Status code 0 with an empty message is what this method sends as the
                    // completion result.
                    vExecutarConcluir.Status.Codigo = 0;
                    vExecutarConcluir.Status.Mensagem = string.Empty;
                    vExecutarConcluir = vIntegracao.AKExecutarConcluir(pToken, vExecutarConcluir);

                    if (vExecutarConcluir.Status.Codigo != (int)Integracao.eAKLNStatus.OK)
                    {
                        throw new Exception(vExecutarConcluir.Status.Mensagem);
                    }
                }
                catch (Exception vException)
                {
                    // Token errors end the loop; any other failure is reported with the action id.
                    if (ErroETokenInvalido(vException))
                    {
                        throw vException;
                    }

                    ErroEventoDisparar(vException, "AKExecutar", vAcao.IdAcao.ToString());
                }
            }
        }

        #endregion

        #region AppConfigAtualizar

        /// <summary>
        /// Patches an external .config file with the server's values. Every connection name and
        /// appSettings key from the server must already exist in the file; the first missing one
        /// throws before Save, so nothing is written. Only values that differ are replaced, and the
        /// file is saved once at the end.
        /// </summary>
        public void AppConfigAtualizar(string pIdCOMEmpresa, string pToken, int pIdAKPerfilApp, string pConfigCaminhoCompleto)
        {
            // The file must exist before the server is even asked for values.
            if (!PathHelper.AKIOObter(pConfigCaminhoCompleto).ArquivoExiste(pConfigCaminhoCompleto))
            {
                throw new Exception(string.Format("Arquivo não encontrado: {0}", pConfigCaminhoCompleto));
            }

            Integracao vIntegracao = new Integracao();
            AKPerfilAppConfig vAKPerfilAppConfig = vIntegracao.AKPerfilAppConfigObter(pToken, pIdCOMEmpresa, pIdAKPerfilApp);

            if (vAKPerfilAppConfig.Status.Codigo != (int)Integracao.eAKLNStatus.OK)
            {
                throw new Exception(vAKPerfilAppConfig.Status.Mensagem);
            }

            System.Configuration.ExeConfigurationFileMap vExeMapArquivo = new ExeConfigurationFileMap();
            vExeMapArquivo.ExeConfigFilename = pConfigCaminhoCompleto;
            // Opens the file as an exe configuration at the given path, independent of this
            // process's own config.
            System.Configuration.Configuration vNetConfig = ConfigurationManager.OpenMappedExeConfiguration(vExeMapArquivo, ConfigurationUserLevel.None);

            // atualizar conexoes...
            foreach (Conexoes vConexaoAtual in vAKPerfilAppConfig.ConexoesCol)
            {
                // A name that is not in the file is an error rather than a new entry.
                if (vNetConfig.ConnectionStrings.ConnectionStrings[vConexaoAtual.Nome] == null)
                {
                    throw new Exception(string.Format("ConnectionString não encontrada: {0}", vConexaoAtual.Nome));
                }
                else if (vNetConfig.ConnectionStrings.ConnectionStrings[vConexaoAtual.Nome].ConnectionString != vConexaoAtual.String)
                {
                    // A changed string is replaced by remove and add, so the provider name is also
                    // taken from the server.
                    vNetConfig.ConnectionStrings.ConnectionStrings.Remove(vConexaoAtual.Nome);
                    vNetConfig.ConnectionStrings.ConnectionStrings.Add(new ConnectionStringSettings(vConexaoAtual.Nome, vConexaoAtual.String, vConexaoAtual.Provider));
                }
            }

            // atualizar AppSettings...
            foreach (Configuracoes vConfiguracaoAtual in vAKPerfilAppConfig.ConfiguracoesCol)
            {
                // The same rule holds for appSettings: every key must already exist in the file.
                if (vNetConfig.AppSettings.Settings[vConfiguracaoAtual.Chave] == null)
                {
                    throw new Exception(string.Format("Chave de AppSetting não encontrada: {0}", vConfiguracaoAtual.Chave));
                }
                else if (vNetConfig.AppSettings.Settings[vConfiguracaoAtual.Chave].Value != vConfiguracaoAtual.Valor)
                {
                    // Only differing values are replaced, by remove and add.
                    vNetConfig.AppSettings.Settings.Remove(vConfiguracaoAtual.Chave);
                    vNetConfig.AppSettings.Settings.Add(vConfiguracaoAtual.Chave, vConfiguracaoAtual.Valor);
                }
            }

            //salvar...
            vNetConfig.Save();
        }

        /// <summary>
        /// Applies the server's connection strings and appSettings to this process's own
        /// configuration through AKConfigurationManager. Unlike AppConfigAtualizar, it has no rule
        /// that an entry must already exist; each value is compared and written one at a time.
        /// </summary>
        public void AKPerfilAppConfigAtualizar(string pToken, string pIdCOMEmpresa, int pIdAKPerfilApp)
        {
            //Obtem configurações...
            Integracao vIntegracao = new Integracao();
            AKPerfilAppConfig vAKPerfilAppConfig = vIntegracao.AKPerfilAppConfigObter(pToken, pIdCOMEmpresa, pIdAKPerfilApp);
            if (vAKPerfilAppConfig.Status.Codigo != (int)Integracao.eAKLNStatus.OK)
            {
                throw new Exception(vAKPerfilAppConfig.Status.Mensagem);
            }

            // Connections are written before settings, each one separately, so a failure partway
            // leaves the earlier values already written.
            foreach (Conexoes vConexao in vAKPerfilAppConfig.ConexoesCol)
            {
                ConexaoGravar(vConexao.Nome, vConexao.Provider, vConexao.String);
            }

            foreach (Configuracoes vConfiguracao in vAKPerfilAppConfig.ConfiguracoesCol)
            {
                ConfigGravar(vConfiguracao.Chave, vConfiguracao.Valor);
            }
        }

        /// <summary>
        /// Reads the current value with string.Empty as the default and writes only when it
        /// differs, so an empty server value for a key that is absent causes no write.
        /// </summary>
        private void ConfigGravar(string pChave, string pValor)
        {
            //Caso exista..., verifica se é diferente..., caso seja diferente atualiza...
            if (AKConfigurationManager.AppSettingsStringObter(pChave, string.Empty) != pValor)
            {
                // Writes the new value for the key.
                AKConfigurationManager.AppSettingsGravar(pChave, pValor);
            }
        }

        /// <summary>
        /// Compares the stored connection string with the server's and writes name, provider and
        /// string only when the string differs.
        /// </summary>
        private void ConexaoGravar(string pNome, string pProvider, string pString)
        {
            //Caso exista..., verifica se é diferente..., caso seja diferente atualiza...
            if (AKConfigurationManager.ConnectionStringObter(pNome) != pString)
            {
                // Writes the connection with the provider from the server.
                AKConfigurationManager.ConnectionStringGravar(pNome, pProvider, pString);
            }
        }

        #endregion

        #region Evento

        /// <summary>
        /// Receives every error this class handles without rethrowing. The arguments are an
        /// ErrorArgs with the exception, the method name and an identifier (file path, service name
        /// or action id). With no subscriber, these errors are dropped.
        /// </summary>
        public event EventHandler ErroLogRegistrar;

        private void ErroEventoDisparar(Exception pException, string pMetodo)
        {
            ErroEventoDisparar(pException, pMetodo, string.Empty);
        }

        /// <summary>
        /// Packs the exception, method name and identifier into ErrorArgs and raises the event. The
        /// two-argument overload passes an empty identifier.
        /// </summary>
        private void ErroEventoDisparar(Exception pException, string pMetodo, string pIdentificacao)
        {
            ErrorArgs vArgs = new ErrorArgs();
            vArgs.Excecao = pException;
            vArgs.Metodo = pMetodo;
            vArgs.Identificacao = pIdentificacao;

            OnErroLogRegistrar(vArgs);
        }

        /// <summary>
        /// Raises ErroLogRegistrar only when a handler is attached; it is virtual so a subclass can
        /// change how errors are raised.
        /// </summary>
        protected virtual void OnErroLogRegistrar(EventArgs e)
        {
            if (ErroLogRegistrar != null)
                ErroLogRegistrar(this, e);
        }

        #endregion

        #region ErroETokenInvalido

        /// <summary>
        /// Tells whether an exception means the session can no longer be used, so callers rethrow
        /// instead of reporting and continuing. It matches the invalid-token resource message
        /// exactly, or contains the container-error resource message.
        /// </summary>
        public Boolean ErroETokenInvalido(Exception pException)
        {
            string vErroErroMsg = ResourceUtil.ExceptionObter(eAKAppAtualizacaoClientException.EX_TOKENINVALIDO).Message;
            // The container message is built with two empty strings for its arguments, which is
            // why it is matched with Contains rather than equality.
            string vErroErroMsgCnn = ResourceUtil.ExceptionObter(eAKAppAtualizacaoClientException.EX_ERROAOOBTERCONTAINER, string.Empty, string.Empty).Message;

            Boolean vRetorno = false;

            // The top-level message is checked first; the inner exceptions are examined only for
            // an AggregateException.
            if (pException.Message == vErroErroMsg || pException.Message.Contains(vErroErroMsgCnn))
            {
                vRetorno = true;

            }
            else if (pException is AggregateException)
            {
                // Flatten unwraps nested AggregateExceptions, so a match at any depth counts, and
                // the first match ends the scan.
                foreach (var ex in ((AggregateException)pException).Flatten().InnerExceptions)
                {
                    if (ex.Message == vErroErroMsg || ex.Message.Contains(vErroErroMsgCnn))
                    {
                        vRetorno = true;
                        break;
                    }
                }
            }

            return vRetorno;
        }

        #endregion
        #endregion
    }
}
