/*
 * Code-behind for a WPF window that checks seven Windows services under PastaServicos once Iniciar
 * is called. Iniciar logs in through Integracao, fetches the expected app versions with the
 * returned token, and builds fixed lists of each service's versions folder, log folder and
 * .exe.config path. Popular then fills four grids with: folder existence and file counts, running
 * status from AKService, and whether each installed exe's file version matches the expected
 * version. A Windows Forms timer ticks every second, moves a progress bar and refreshes all grids
 * every tenth tick. Buttons and double-clicks open logs or configs in Notepad, start a service
 * after confirmation, or open Event Viewer with a custom view.
 */
#region Bibliotecas

using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using NORNERIO.Util;
using System.Diagnostics;
using System.Windows.Forms;
using LaudoImagemServicosRegistrar.Classes;
using NORNERIO.Util.AKService;
using System.ServiceProcess;
using QuavaNix;

#endregion


namespace LaudoImagemServicosRegistrar.Forms
{
    public partial class FrmAndamentoVerificar
    {
        #region Valor Padrão das Propriedades

        /// <summary>
        /// This is the Windows Forms timer, not a WPF DispatcherTimer. It is created in the
        /// constructor and only enabled at the end of Iniciar.
        /// </summary>
        public Timer timer1;
        /// <summary>
        /// Tick counter, declared as double so it can be assigned straight to the progress bar's
        /// Value. With the 1000 ms interval and a maximum of 10, the grids refresh about every 10
        /// seconds.
        /// </summary>
        private double timerContador = 0;
        private double timerContadorMaximo = 10;

        /// <summary>
        /// Set when Iniciar starts the timer; each tick shows the time elapsed since then.
        /// </summary>
        private DateTime horaInicio;
        private string _pastaServicos = string.Empty;
        private string _pastaInstaladores = string.Empty;
        private string _idCOMEmpresa= string.Empty;
        private string token = string.Empty;
        private string chave = string.Empty;
        /// <summary>
        /// Expected app versions fetched from the integration service; VersaoAtualMontar reads its
        /// Aplicativos list.
        /// </summary>
        private AKPerfilAppVersao AKPerfilAppVersao1;

        /// <summary>
        /// Each of these lists holds one entry per service, in the same fixed order of seven.
        /// lstPastaLog reuses the PastaVersoes row type for the log folders.
        /// </summary>
        private List<PastaVersoes> lstPastaVersoes;
        private List<PastaVersoes> lstPastaLog;
        /// <summary>
        /// Row order must match dgServicos, because dgServicos_PreviewMouseDown indexes this list
        /// with the grid's row index.
        /// </summary>
        private List<ServicosLigados> lstServicosLigados;


        /// <summary>
        /// Holds one entry per Windows-service app returned by the version query, so its count is
        /// not tied to the seven fixed services.
        /// </summary>
        private List<VersaoAtual> lstVersaoAtual;
        #endregion


        #region Propriedades

        public string PastaServicos
        {
            get { return _pastaServicos; }
            set { _pastaServicos = value; }
        }

        public string IdCOMEmpresa
        {
            get { return _idCOMEmpresa; }
            set { _idCOMEmpresa = value; }
        }
        public string PastaInstaladores
        {
            get { return _pastaInstaladores; }
            set { _pastaInstaladores = value; }
        }

        #endregion



        #region Eventos declarados

        /// <summary>
        /// Raised by btnSair; the form does not close itself, so the subscriber decides what
        /// happens next.
        /// </summary>
        public event EventHandler OnFrmAndamentoVerificarBtnOkClick;
        #endregion

        public FrmAndamentoVerificar()
        {
            InitializeComponent();
            // The timer starts disabled so no tick can call Popular before Iniciar has built the
            // lists.
            timer1 = new Timer();
            timer1.Interval = 1000;
            timer1.Tick += Timer1_Tick;
            timer1.Enabled = false;

        }

        #region Funções do Formulário
        /// <summary>
        /// PastaServicos, IdCOMEmpresa and PastaInstaladores must be set before this is called.
        /// Every list is recreated, so a second call starts from scratch. Exceptions from Login or
        /// VersoesObter are not caught here; they reach the caller before the timer is enabled.
        /// </summary>
        public void Iniciar()
        {
            lstPastaVersoes = new List<PastaVersoes>();
            lstPastaLog = new List<PastaVersoes>();
            lstServicosLigados = new List<ServicosLigados>();
            lstVersaoAtual = new List<VersaoAtual>();

            // Login must come first, because VersoesObter needs the token it returns.
            Login(IdCOMEmpresa, out token, out chave);

            AKPerfilAppVersao1 = VersoesObter(IdCOMEmpresa, token);

            #region added PastaVersões

            // Each versions folder is PastaServicos\<service>\versoes; with PastaServicos set to
            // C:\Svc, the update service's folder is C:\Svc\AKAppAtualizacaoServico\versoes.
            // PastaCriada and Qtd stay at their initial values until PopularVersoes checks the
            // disk.
            PastaVersoes pvAtualizacao = new PastaVersoes();
            pvAtualizacao.AKServico = eAKAppServico.AKAppAtualizacaoServico.ToString();
            pvAtualizacao.Caminho = string.Format("{0}\\{1}\\versoes", _pastaServicos, eAKAppServico.AKAppAtualizacaoServico.ToString());
            pvAtualizacao.PastaCriada = false;
            pvAtualizacao.Qtd = 0;
            lstPastaVersoes.Add(pvAtualizacao);

            PastaVersoes pvEventoParalelo = new PastaVersoes();
            pvEventoParalelo.AKServico = eAKAppServico.AKAppParaleloServico.ToString();
            pvEventoParalelo.Caminho = string.Format("{0}\\{1}\\versoes", _pastaServicos, eAKAppServico.AKAppParaleloServico.ToString());
            pvEventoParalelo.PastaCriada = false;
            pvEventoParalelo.Qtd = 0;
            lstPastaVersoes.Add(pvEventoParalelo);

            PastaVersoes pvBackup = new PastaVersoes();
            pvBackup.AKServico = eAKAppServico.AKBackupBancoDeDadosServico.ToString();
            pvBackup.Caminho = string.Format("{0}\\{1}\\versoes", _pastaServicos, eAKAppServico.AKBackupBancoDeDadosServico.ToString());
            pvBackup.PastaCriada = false;
            pvBackup.Qtd = 0;
            lstPastaVersoes.Add(pvBackup);

            PastaVersoes pvBackupEnviarFila = new PastaVersoes();
            pvBackupEnviarFila.AKServico = eAKAppServico.AKBackupEnviarFilaServico.ToString();
            pvBackupEnviarFila.Caminho = string.Format("{0}\\{1}\\versoes",_pastaServicos,eAKAppServico.AKBackupEnviarFilaServico.ToString());
            pvBackupEnviarFila.PastaCriada = false;
            pvBackupEnviarFila.Qtd = 0;
            lstPastaVersoes.Add(pvBackupEnviarFila);

            PastaVersoes pvBackupEscutar = new PastaVersoes();
            pvBackupEscutar.AKServico = eAKAppServico.AKBackupEscutarServico.ToString();
            pvBackupEscutar.Caminho = string.Format("{0}\\{1}\\versoes",_pastaServicos,eAKAppServico.AKBackupEscutarServico.ToString());
            pvBackupEscutar.PastaCriada = false;
            pvBackupEscutar.Qtd = 0;
            lstPastaVersoes.Add(pvBackupEscutar);

            PastaVersoes pvNetClient = new PastaVersoes();
            pvNetClient.AKServico = eAKAppServico.LaudoNetClientService.ToString();
            pvNetClient.Caminho = string.Format("{0}\\{1}\\versoes",_pastaServicos,eAKAppServico.LaudoNetClientService.ToString());
            pvNetClient.PastaCriada = false;
            pvNetClient.Qtd = 0;
            lstPastaVersoes.Add(pvNetClient);

            PastaVersoes pvFinanceiro = new PastaVersoes();
            pvFinanceiro.AKServico = eAKAppServico.AKFinanceiroServico.ToString();
            pvFinanceiro.Caminho = string.Format("{0}\\{1}\\versoes", _pastaServicos, eAKAppServico.AKFinanceiroServico.ToString());
            pvFinanceiro.PastaCriada = false;
            pvFinanceiro.Qtd = 0;
            lstPastaVersoes.Add(pvFinanceiro);

            #endregion

            #region added PastaLog

            // The same seven services, here pointing at each service's log folder instead.
            PastaVersoes plAtualizacao = new PastaVersoes();
            plAtualizacao.Caminho = string.Format("{0}\\{1}\\log", _pastaServicos, eAKAppServico.AKAppAtualizacaoServico.ToString());
            plAtualizacao.PastaCriada = false;
            plAtualizacao.Qtd = 0;
            plAtualizacao.AKServico = eAKAppServico.AKAppAtualizacaoServico.ToString();
            lstPastaLog.Add(plAtualizacao);

            PastaVersoes plEventoParalelo = new PastaVersoes();
            plEventoParalelo.Caminho = string.Format("{0}\\{1}\\log", _pastaServicos, eAKAppServico.AKAppParaleloServico.ToString());
            plEventoParalelo.PastaCriada = false;
            plEventoParalelo.Qtd = 0;
            plEventoParalelo.AKServico = eAKAppServico.AKAppParaleloServico.ToString();
            lstPastaLog.Add(plEventoParalelo);

            PastaVersoes plBackup = new PastaVersoes();
            plBackup.Caminho = string.Format("{0}\\{1}\\log", _pastaServicos, eAKAppServico.AKBackupBancoDeDadosServico.ToString());
            plBackup.PastaCriada = false;
            plBackup.Qtd = 0;
            plBackup.AKServico = eAKAppServico.AKBackupBancoDeDadosServico.ToString();
            lstPastaLog.Add(plBackup);

            PastaVersoes plBackupEnviarFila = new PastaVersoes();
            plBackupEnviarFila.Caminho =string.Format("{0}\\{1}\\log",_pastaServicos,eAKAppServico.AKBackupEnviarFilaServico.ToString());
            plBackupEnviarFila.PastaCriada = false;
            plBackupEnviarFila.Qtd = 0;
            plBackupEnviarFila.AKServico = eAKAppServico.AKBackupEnviarFilaServico.ToString();
            lstPastaLog.Add(plBackupEnviarFila);

            PastaVersoes plBackupEscutar = new PastaVersoes();
            plBackupEscutar.Caminho = string.Format("{0}\\{1}\\log",_pastaServicos,eAKAppServico.AKBackupEscutarServico.ToString());
            plBackupEscutar.PastaCriada = false;
            plBackupEscutar.Qtd = 0;
            plBackupEscutar.AKServico = eAKAppServico.AKBackupEscutarServico.ToString();
            lstPastaLog.Add(plBackupEscutar);

            PastaVersoes plNetClient = new PastaVersoes();
            plNetClient.Caminho =string.Format("{0}\\{1}\\log",_pastaServicos,eAKAppServico.LaudoNetClientService.ToString());
            plNetClient.PastaCriada = false;
            plNetClient.Qtd = 0;
            plNetClient.AKServico = eAKAppServico.LaudoNetClientService.ToString();
            lstPastaLog.Add(plNetClient);

            PastaVersoes plFinanceiro = new PastaVersoes();
            plFinanceiro.Caminho =string.Format("{0}\\{1}\\log",_pastaServicos,eAKAppServico.AKFinanceiroServico.ToString());
            plFinanceiro.PastaCriada = false;
            plFinanceiro.Qtd = 0;
            plFinanceiro.AKServico = eAKAppServico.AKFinanceiroServico.ToString();
            lstPastaLog.Add(plFinanceiro);




            #endregion


            #region added servicosLigados

            // Caminho is the service's config file, PastaServicos\<name>\<name>.exe.config, which
            // btnExeConfig opens. Nome is the name passed to AKService and WPFUtil to look up and
            // start the service.
            ServicosLigados sAtualizacao = new ServicosLigados();
            sAtualizacao.Nome = eAKAppServico.AKAppAtualizacaoServico.ToString();
            sAtualizacao.Ligado = false;
            sAtualizacao.Caminho = string.Format("{0}\\{1}\\{2}.exe.config", _pastaServicos, eAKAppServico.AKAppAtualizacaoServico.ToString(), eAKAppServico.AKAppAtualizacaoServico.ToString());
            lstServicosLigados.Add(sAtualizacao);

            ServicosLigados sEventoParalelo = new ServicosLigados();
            sEventoParalelo.Nome = eAKAppServico.AKAppParaleloServico.ToString();
            sEventoParalelo.Ligado = false;
            sEventoParalelo.Caminho = string.Format("{0}\\{1}\\{2}.exe.config", _pastaServicos, eAKAppServico.AKAppParaleloServico.ToString(), eAKAppServico.AKAppParaleloServico.ToString());
            lstServicosLigados.Add(sEventoParalelo);

            ServicosLigados sBackup = new ServicosLigados();
            sBackup.Nome = eAKAppServico.AKBackupBancoDeDadosServico.ToString();
            sBackup.Ligado = false;
            sBackup.Caminho = string.Format("{0}\\{1}\\{2}.exe.config", _pastaServicos, eAKAppServico.AKBackupBancoDeDadosServico.ToString(), eAKAppServico.AKBackupBancoDeDadosServico.ToString());
            lstServicosLigados.Add(sBackup);

            ServicosLigados sBackupEnviarFila = new ServicosLigados();
            sBackupEnviarFila.Nome = eAKAppServico.AKBackupEnviarFilaServico.ToString();
            sBackupEnviarFila.Ligado = false;
            sBackupEnviarFila.Caminho = string.Format("{0}\\{1}\\{2}.exe.config",_pastaServicos,eAKAppServico.AKBackupEnviarFilaServico.ToString(),eAKAppServico.AKBackupEnviarFilaServico.ToString());
            lstServicosLigados.Add(sBackupEnviarFila);

            ServicosLigados sBackupEscutar = new ServicosLigados();
            sBackupEscutar.Nome = eAKAppServico.AKBackupEscutarServico.ToString();
            sBackupEscutar.Ligado = false;
            sBackupEscutar.Caminho = string.Format("{0}\\{1}\\{2}.exe.config",_pastaServicos,eAKAppServico.AKBackupEscutarServico.ToString(),eAKAppServico.AKBackupEscutarServico.ToString());
            lstServicosLigados.Add(sBackupEscutar);

            ServicosLigados sNetClient = new ServicosLigados();
            sNetClient.Nome = eAKAppServico.LaudoNetClientService.ToString();
            sNetClient.Ligado = false;
            sNetClient.Caminho = string.Format("{0}\\{1}\\{2}.exe.config",_pastaServicos,eAKAppServico.LaudoNetClientService.ToString(),eAKAppServico.LaudoNetClientService.ToString());
            lstServicosLigados.Add(sNetClient);

            ServicosLigados sFinanceiro = new ServicosLigados();
            sFinanceiro.Nome = eAKAppServico.AKFinanceiroServico.ToString();
            sFinanceiro.Ligado = false;
            sFinanceiro.Caminho = string.Format("{0}\\{1}\\{2}.exe.config", _pastaServicos, eAKAppServico.AKFinanceiroServico.ToString(), eAKAppServico.AKFinanceiroServico.ToString());
            lstServicosLigados.Add(sFinanceiro);

            #endregion
            // Must run before Popular, since PopularVersaoAtual walks the lstVersaoAtual built
            // here.
            VersaoAtualMontar();


            Popular();

            // The bar's range matches the tick count, so it fills one step per second and resets
            // on the tenth tick.
            barraDeProgresso.Maximum = timerContadorMaximo;
            barraDeProgresso.Minimum = 0;

            horaInicio = DateTime.Now;
            timer1.Enabled = true;
        }

        /// <summary>
        /// Appends one VersaoAtual to lstVersaoAtual for each app whose type is Windows service,
        /// then binds the result to dgVersoes.
        /// </summary>
        private void VersaoAtualMontar()
        {
            VersaoAtual vaAtualizacao;
            foreach (Aplicativo app in AKPerfilAppVersao1.Aplicativos)
            {
                if (app.IdAppTipo != (int)eAKPerfilAppTipo.ServcoWindows) { continue; } // not servico
                vaAtualizacao = new VersaoAtual();
                vaAtualizacao.Versao = string.Format("{0}_{1}_{2}_{3}", app.Major.ToString(), app.Minor, app.Build, app.Private);
                // Maps the numeric IdApp to the service name used in folder paths and in
                // lstServicosLigados. An IdApp that matches none of the cases leaves AKServico
                // empty, and the entry is still added.
                switch ((eAKAppServico)app.IdApp)
                {
                    case eAKAppServico.AKAppAtualizacaoServico:
                        vaAtualizacao.AKServico = eAKAppServico.AKAppAtualizacaoServico.ToString();
                        break;
                    case eAKAppServico.AKAppParaleloServico:
                        vaAtualizacao.AKServico = eAKAppServico.AKAppParaleloServico.ToString();
                        break;
                    case eAKAppServico.AKBackupBancoDeDadosServico:
                        vaAtualizacao.AKServico = eAKAppServico.AKBackupBancoDeDadosServico.ToString();
                        break;
                    case eAKAppServico.AKBackupEnviarFilaServico:
                        vaAtualizacao.AKServico = eAKAppServico.AKBackupEnviarFilaServico.ToString();
                        break;
                    case eAKAppServico.AKBackupEscutarServico:
                        vaAtualizacao.AKServico = eAKAppServico.AKBackupEscutarServico.ToString();
                        break;
                    case eAKAppServico.AKFinanceiroServico:
                        vaAtualizacao.AKServico = eAKAppServico.AKFinanceiroServico.ToString();
                        break;
                    case eAKAppServico.LaudoNetClientService:
                        vaAtualizacao.AKServico = eAKAppServico.LaudoNetClientService.ToString();
                        break;
                }
                lstVersaoAtual.Add(vaAtualizacao);
            }


            // Setting ItemsSource to null before reassigning the same list makes the grid rebind.
            // List<T> raises no change notifications, and assigning the identical reference on its
            // own would not refresh the grid.
            dgVersoes.ItemsSource = null;
            dgVersoes.ItemsSource = lstVersaoAtual;
        }

        /// <summary>
        /// Refreshes all four grids from the disk and the service manager; it is called once from
        /// Iniciar and then on every tenth timer tick.
        /// </summary>
        private void Popular()
        {
            PopularVersoes();
            PopularLogs();
            PopularServicos();
            PopularVersaoAtual();
        }

        private void PopularServicos()
        {
            AKService aService = new AKService();
            foreach (ServicosLigados sLigados in lstServicosLigados)
            {
                // A service that is not installed, or whose status cannot be read, is shown as not
                // running instead of stopping the refresh.
                if (aService.Localizar(sLigados.Nome))
                {
                    try
                    {
                        aService.Obter(sLigados.Nome);
                        // Only Running counts as on; StartPending, Paused and every other state
                        // show as off.
                        sLigados.Ligado = aService.Status == ServiceControllerStatus.Running;
                    }
                    catch (Exception)
                    {
                        sLigados.Ligado = false;
                    }
                }
                else
                {
                    sLigados.Ligado = false;
                }

            }

            dgServicos.ItemsSource = null;
            dgServicos.ItemsSource = lstServicosLigados;
        }

        private void PopularLogs()
        {
            bool pastaCriada;
            foreach (PastaVersoes pv in lstPastaLog)
            {
                pastaCriada = AKIO.PastaExiste(pv.Caminho);
                if (pastaCriada)
                {
                    pv.PastaCriada = true;
                    // Qtd is the length of the array AKIO returns for the pattern "*". A folder
                    // that no longer exists is reset to false and 0, so old counts do not survive
                    // a refresh.
                    string[] arquivos = AKIO.ArquivosObter(pv.Caminho, "*", true);
                    pv.Qtd = arquivos.Length;
                }
                else
                {
                    pv.PastaCriada = false;
                    pv.Qtd = 0;
                }
            }

            dgPastaLog.ItemsSource = null;
            dgPastaLog.ItemsSource = lstPastaLog;
        }

        private void PopularVersoes()
        {

            dgPastaVersoes.ItemsSource = null;
            bool pastaCriada;
            foreach (PastaVersoes pv in lstPastaVersoes)
            {
                pastaCriada = AKIO.PastaExiste(pv.Caminho);
                if (pastaCriada)
                {
                    pv.PastaCriada = true;
                    string[] arquivos = AKIO.ArquivosObter(pv.Caminho, "*", true);
                    pv.Qtd = arquivos.Length;
                }
                else
                {
                    pv.PastaCriada = false;
                    pv.Qtd = 0;
                }
            }

            dgPastaVersoes.ItemsSource = null;
            dgPastaVersoes.ItemsSource = lstPastaVersoes;
        }

        private void PopularVersaoAtual()
        {
            string exeAplicativo = string.Empty;
            string versaoAplicativo = string.Empty;
            foreach (VersaoAtual va in lstVersaoAtual)
            {
                exeAplicativo = string.Format("{0}\\{1}\\{2}.exe", _pastaServicos, va.AKServico.ToString(), va.AKServico.ToString());
                if (AKIO.ArquivoExiste(exeAplicativo))
                {
                    FileVersionInfo aInfo = FileVersionInfo.GetVersionInfo(exeAplicativo);
                    versaoAplicativo = string.Format("{0}_{1}_{2}_{3}", aInfo.FileMajorPart, aInfo.FileMinorPart, aInfo.FileBuildPart, aInfo.FilePrivatePart);
                    va.Atualizado = (va.Versao == versaoAplicativo);
                }
                else
                {
                    // A missing exe counts as out of date, which also keeps the start and config
                    // buttons disabled for that service.
                    va.Atualizado = false;
                }
            }

            dgVersoes.ItemsSource = null;
            dgVersoes.ItemsSource = lstVersaoAtual;
        }
        #endregion

        #region Consumir QuavaNix
        /// <summary>
        /// Logs in with the Sistema COM type and this machine's name, and returns the token and key
        /// through out parameters. Any status other than OK throws with the service's message, so
        /// no out values are produced.
        /// </summary>
        public void Login(string pIdCOMEmpresa, out string pToken, out string pChave)
        {
            int pTipoCom = (int)eAKPerfilCOMTipo.Sistema;
            string pMachineName = System.Environment.MachineName;

            Integracao objIntegracao = new Integracao();
            LNLogin lnLogin = objIntegracao.Login(pIdCOMEmpresa, pTipoCom, pMachineName);

            if (lnLogin.Status.Codigo != (int)Integracao.eAKLNStatus.OK)
                throw new Exception(lnLogin.Status.Mensagem);

            pToken = lnLogin.Token;
            pChave = lnLogin.Chave;

        }

        /// <summary>
        /// Fetches the expected app versions for the company, using the token obtained from Login.
        /// </summary>
        private AKPerfilAppVersao VersoesObter(string pIdCOMEmpresa, string pToken)
        {
            Integracao objIntegracao = new Integracao();
            return objIntegracao.AKPerfilAppVersaoObter(pToken, pIdCOMEmpresa);
        }
        #endregion


        #region EventHandlers
        private void btnSair_Click(object sender, RoutedEventArgs e)
        {
            OnFrmAndamentoVerificarBtnOkClick.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Ticks 1 to 9 only move the bar. The tenth tick resets the counter and the bar, then
        /// refreshes every grid.
        /// </summary>
        private void Timer1_Tick(object sender, EventArgs e)
        {
            timerContador++;
            if (timerContador >= timerContadorMaximo)
            {
                // Pausing the timer while Popular runs and re-enabling it afterwards restarts the
                // interval, so the next cycle counts from the end of the refresh. The service
                // buttons are disabled because the rebound grids drop the previous version check;
                // clicking a row in dgServicos enables them again.
                timer1.Enabled = false;
                btnLigarServico.IsEnabled = false;
                btnExeConfig.IsEnabled = false;
                barraDeProgresso.Value = 0;
                timerContador = 0;
                Popular();
                timer1.Enabled = true;
            }
            else
            {
                barraDeProgresso.Value = timerContador;
            }

            // TimeSpan.ToString gives hh:mm:ss with an optional fraction, and the five characters
            // from index 3 are mm:ss. For example, 00:02:07.1234567 shows as 02:07.
            lblTempo.Content = (DateTime.Now - horaInicio).ToString().Substring(3, 5);
        }

        /// <summary>
        /// Ignores the double-click when no row is selected or the log folder did not exist at the
        /// last refresh. Otherwise it lets the user pick a file, starting in that folder, and opens
        /// the file in Notepad; a cancelled dialog leaves FileName empty, so nothing opens.
        /// </summary>
        private void dgPastaLog_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (dgPastaLog.SelectedIndex < 0) { return; }
            if (!lstPastaLog[dgPastaLog.SelectedIndex].PastaCriada) { return; }
            string caminhoAbrir = lstPastaLog[dgPastaLog.SelectedIndex].Caminho;

            // This is the Windows Forms dialog, from the System.Windows.Forms import.
            OpenFileDialog dialog = new OpenFileDialog();

            dialog.InitialDirectory = caminhoAbrir;
            dialog.RestoreDirectory = true;
            DialogResult result = dialog.ShowDialog();
            if (dialog.FileName.Length > 0)
            {
                WPFUtil.ProcessIniciar("notepad.exe", dialog.FileName, 0);
            }

        }

        /// <summary>
        /// Asks for confirmation, naming the selected service, and starts it only on Yes. The
        /// button is enabled only after dgServicos_PreviewMouseDown has found that service's
        /// version up to date.
        /// </summary>
        private void btnLigarServico_Click(object sender, RoutedEventArgs e)
        {
            ServicosLigados sl = (ServicosLigados)dgServicos.SelectedItem;
            switch (System.Windows.MessageBox.Show(string.Format("Tem certeza que deseja iniciar o serviço \"{0}\"?", sl.Nome), "Atenção!", MessageBoxButton.YesNo))
            {
                case MessageBoxResult.Yes:
                    WPFUtil.LigarServico(sl.Nome);
                    break;
                case MessageBoxResult.No:
                    break;
            }
        }

        /// <summary>
        /// Opens the selected service's .exe.config in Notepad; the button follows the same
        /// enabling rule as the start button.
        /// </summary>
        private void btnExeConfig_Click(object sender, RoutedEventArgs e)
        {
            ServicosLigados sl = (ServicosLigados)dgServicos.SelectedItem;
            WPFUtil.ProcessIniciar("notepad.exe", sl.Caminho, 0);
        }

        /// <summary>
        /// This runs before the grid changes its selection, so the clicked row is found from the
        /// element under the mouse. A click outside any row falls back to the current selection,
        /// and -1 means there is nothing to act on.
        /// </summary>
        private void dgServicos_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            System.Windows.Controls.DataGridRow linha = System.Windows.Controls.ItemsControl.ContainerFromElement(dgServicos, e.OriginalSource as DependencyObject) as System.Windows.Controls.DataGridRow;
            int i = linha != null ? linha.GetIndex() : dgServicos.SelectedIndex;
            if (i == -1) return;
            // Row index i is also used as a list index, which relies on dgServicos showing
            // lstServicosLigados in list order. The match is by service name, and a service with
            // no entry in lstVersaoAtual leaves both buttons disabled.
            VersaoAtual va = lstVersaoAtual.Find(v => v.AKServico == lstServicosLigados[i].Nome);
            bool b = va != null && va.Atualizado;
            btnLigarServico.IsEnabled = ((i >= 0) && b);
            btnExeConfig.IsEnabled = ((i >= 0) && b);
        }

        private void btnEventViewer_Click(object sender, RoutedEventArgs e)
        {
            CriarCustomViewNoEventViewer();
        }


        private void CriarCustomViewNoEventViewer()
        {
            // Passes -v:"<PastaInstaladores>\AKTodosServicos.xml" to Event Viewer, which opens
            // that file as a custom view; the quotes keep paths with spaces intact.
            string parametros = string.Format(@"-v:""{0}\AKTodosServicos.xml""", _pastaInstaladores);
            WPFUtil.ProcessIniciar("eventvwr.exe", parametros, 0);
        }



        #endregion
    }


    /// <summary>
    /// Grid row for one folder: its path, whether it existed at the last refresh, and how many
    /// entries AKIO listed. It is used for both the versions folders and the log folders.
    /// </summary>
    public class PastaVersoes
    {
        private string _caminho = string.Empty;
        private bool _pastaCriada;
        private int _qtd = 0;

        private string _aKServico = string.Empty;

        public string Caminho
        {
            get { return _caminho; }
            set { _caminho = value; }
        }

        public bool PastaCriada
        {
            get { return _pastaCriada; }
            set { _pastaCriada = value; }
        }

        public int Qtd
        {
            get { return _qtd; }
            set { _qtd = value; }
        }


        public string AKServico
        {
            get { return _aKServico; }
            set { _aKServico = value; }
        }
    }

    /// <summary>
    /// Grid row for one service: the name used to look it up and start it, its running state at the
    /// last refresh, and the path of its .exe.config.
    /// </summary>
    public class ServicosLigados
    {
        private string _nome = string.Empty;
        private bool _ligado;
        private string _caminho = string.Empty;

        public string Nome
        {
            get { return _nome; }
            set { _nome = value; }
        }

        public bool Ligado
        {
            get { return _ligado; }
            set { _ligado = value; }
        }

        public string Caminho
        {
            get { return _caminho; }
            set { _caminho = value; }
        }
    }

    /// <summary>
    /// Grid row pairing a service name with its expected version string and whether the installed
    /// exe matched it at the last refresh.
    /// </summary>
    public class VersaoAtual
    {
        private string _aKServico = string.Empty;
        private string _versao = string.Empty;
        private bool _atualizado = false;

        public string AKServico
        {
            get { return _aKServico; }
            set { _aKServico = value; }
        }

        public string Versao
        {
            get { return _versao; }
            set { _versao = value; }
        }

        public bool Atualizado
        {
            get { return _atualizado; }
            set { _atualizado = value; }
        }



    }

}
