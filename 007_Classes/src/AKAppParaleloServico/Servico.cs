/*
 * Hosts the parallel service with a one-shot timer. Each elapsed event runs
 * ServicoControlador.Iniciar and ExecutarServico between start and end log entries. The finally
 * block re-arms the timer with the current Tempo, so cycles do not overlap, and an exception,
 * logged by its message only, still leads to the next cycle.
 */
using System;
using System.ServiceProcess;
using System.Timers;
using AKAppParaleloServico.Classes;

namespace AKAppParaleloServico
{
    /// <summary>
    /// O serviço do Windows: a cada Tempo ms executa um ciclo do ServicoControlador, um ciclo de cada vez.
    /// </summary>
    internal class Servico : ServiceBase
    {
        private ServicoControlador servicoControlador;
        private Timer timer;

        public Servico()
        {
            // CanShutdown stays false, so no shutdown callback is requested.
            ServiceName = "AKAppParaleloServico";
        }

        protected override void OnStart(string[] args)
        {
            new Log().LogInformation(eLogMensagem.ServicoIniciado);
            servicoControlador = new ServicoControlador();
            timer = new Timer(1) { AutoReset = false }; // o primeiro ciclo logo ao iniciar, depois a cada Tempo ms
            timer.Elapsed += OnElapsedTime;
            timer.Start();
        }

        protected override void OnStop()
        {
            timer.Stop();
            new Log().LogInformation(eLogMensagem.ServicoParado);
        }

        private void OnElapsedTime(object sender, ElapsedEventArgs e)
        {
            Log vLog = new Log();
            try
            {
                servicoControlador.Iniciar();
                vLog.LogInformation(eLogMensagem.InicioProcesso);
                servicoControlador.ExecutarServico();
                vLog.LogInformation(eLogMensagem.FimProcesso);
            }
            catch (Exception ex)
            {
                vLog.LogError(eLogMensagem.ErroExecutarServico, ex.Message);
            }
            finally
            {
                // Tempo is read after each cycle, so a changed value applies to the next wait. It
                // must be above zero for Timer.Interval.
                timer.Interval = servicoControlador.Tempo;
                timer.Start();
            }
        }
    }
}
