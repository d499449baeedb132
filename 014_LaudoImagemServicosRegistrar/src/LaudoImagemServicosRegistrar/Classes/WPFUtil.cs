using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.ServiceProcess;
using System.Text.RegularExpressions;
using System.Windows;
using NORNERIO.Util.AKService;

namespace LaudoImagemServicosRegistrar.Classes
{
    /// <summary>
    /// Funções do instalador: programas, serviços do Windows, scripts SQL, fuso horário, pastas e controles da tela.
    /// </summary>
    public static class WPFUtil
    {
        #region ProcessIniciar
        /// <summary>
        /// Inicia o programa com os parâmetros e espera até pEsperaMilissegundos que ele termine (0: não espera).
        /// </summary>
        public static void ProcessIniciar(string pPrograma, string pParametros, int pEsperaMilissegundos)
        {
            Process vProcesso = Process.Start(pPrograma, pParametros);
            vProcesso.WaitForExit(pEsperaMilissegundos);
        }

        public static void ProcessIniciar(string pPrograma)
        {
            Process.Start(pPrograma);
        }
        #endregion

        #region LigarServico
        /// <summary>
        /// Liga o serviço do Windows instalado com este nome e espera que ele esteja rodando.
        /// </summary>
        public static void LigarServico(string pServico)
        {
            try
            {
                AKService vAKService = new AKService();
                vAKService.Obter(pServico);
                if (vAKService.Status != ServiceControllerStatus.Running)
                {
                    vAKService.Status = ServiceControllerStatus.Running;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("Não foi possível ligar o serviço {0}: {1}", pServico, ex.Message));
            }
        }
        #endregion

        #region ExecutarSQLNoBanco
        /// <summary>
        /// Executa um script T-SQL no banco, lote a lote (os lotes separados por linhas GO).
        /// </summary>
        public static void ExecutarSQLNoBanco(string pConnString, string pSQL)
        {
            using (SqlConnection vConexao = new SqlConnection(pConnString))
            {
                vConexao.Open();
                foreach (string lLote in Regex.Split(pSQL, @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
                {
                    if (lLote.Trim().Length == 0)
                    {
                        continue;
                    }
                    using (SqlCommand lComando = new SqlCommand(lLote, vConexao))
                    {
                        lComando.ExecuteNonQuery();
                    }
                }
            }
        }
        #endregion

        #region FusoHorario
        public static FusoHorarioUTC FusoHorario()
        {
            FusoHorarioUTC vFusoHorarioUTC = new FusoHorarioUTC();
            vFusoHorarioUTC.DataUTC = DateTime.UtcNow;
            vFusoHorarioUTC.DataLocal = vFusoHorarioUTC.DataUTC.ToLocalTime();
            vFusoHorarioUTC.Diferenca = TimeZoneInfo.Local.GetUtcOffset(vFusoHorarioUTC.DataUTC);
            vFusoHorarioUTC.Local = TimeZoneInfo.Local.DisplayName;
            return vFusoHorarioUTC;
        }
        #endregion

        #region DriveLocal
        /// <summary>
        /// A pasta que o usuário escolhe nos discos desta máquina; vazio quando ele cancela.
        /// </summary>
        public static string DriveLocal()
        {
            using (System.Windows.Forms.FolderBrowserDialog vDialogo = new System.Windows.Forms.FolderBrowserDialog())
            {
                vDialogo.RootFolder = Environment.SpecialFolder.MyComputer;
                if (vDialogo.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    return vDialogo.SelectedPath;
                }
                return string.Empty;
            }
        }
        #endregion

        #region LocalizarControlPorNome
        /// <summary>
        /// O controle deste tipo e nome dentro de pPai (também os criados por código), ou null.
        /// </summary>
        public static T LocalizarControlPorNome<T>(DependencyObject pPai, string pNome) where T : FrameworkElement
        {
            foreach (object lFilho in LogicalTreeHelper.GetChildren(pPai))
            {
                DependencyObject lControle = lFilho as DependencyObject;
                if (lControle == null)
                {
                    continue;
                }
                T lEncontrado = lControle as T;
                if (lEncontrado == null || lEncontrado.Name != pNome)
                {
                    lEncontrado = LocalizarControlPorNome<T>(lControle, pNome);
                }
                if (lEncontrado != null)
                {
                    return lEncontrado;
                }
            }
            return null;
        }
        #endregion
    }
}
