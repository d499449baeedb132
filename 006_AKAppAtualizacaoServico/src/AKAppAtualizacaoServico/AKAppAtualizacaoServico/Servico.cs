/*
 * Hosts the update service. OnStart builds a ServicoControlador and a one-shot timer. Each elapsed
 * event logs progress, runs Iniciar and then ExecutarServico, and re-arms the timer with Tempo
 * read afresh. The timer does not auto-reset and is restarted only in finally, so the wait runs
 * from the end of one cycle to the start of the next, and a failing cycle still schedules the next
 * one.
 */
using System;
using System.ServiceProcess;
using System.Timers;
using AKAppAtualizacaoServico.Classes;

namespace AKAppAtualizacaoServico
{
    /// <summary>
    /// O serviço do Windows: a cada Tempo ms executa um ciclo do ServicoControlador, um ciclo de cada vez.
    /// </summary>
    class Servico : ServiceBase
    {
        ServicoControlador servicoControlador;
        Timer timer;

        public Servico()
        {
            ServiceName = "AKAppAtualizacaoServico";
            // Lets the system call OnShutdown when Windows shuts down.
            CanShutdown = true;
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

        protected override void OnShutdown()
        {
            timer.Stop();
            new Log().LogInformation(eLogMensagem.ServicoShutDown);
        }

        void OnElapsedTime(object sender, ElapsedEventArgs e)
        {
            Log vLog = new Log();
            try
            {
                vLog.LogInformation(eLogMensagem.ServicoOnElapsedTime);
                vLog.LogInformation(eLogMensagem.WCFAntesLogin);
                servicoControlador.Iniciar();
                vLog.LogInformation(eLogMensagem.InicioProcesso);
                servicoControlador.ExecutarServico();
                vLog.LogInformation(eLogMensagem.FimProcesso);
            }
            catch (Exception ex)
            {
                vLog.LogError(eLogMensagem.ErroExecutarServico, ex.Message);
                // Besides the one-line error entry, the whole exception is passed to
                // LogHelper.Gravar.
                new LogHelper().Gravar(ex);
            }
            finally
            {
                // Tempo must be greater than zero, because Timer.Interval rejects zero or negative
                // values.
                timer.Interval = servicoControlador.Tempo;
                timer.Start();
            }
        }
    }
}
