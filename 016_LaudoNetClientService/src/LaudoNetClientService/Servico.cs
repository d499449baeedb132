using System;
using System.ServiceProcess;
using System.Timers;
using LaudoNetClientService.Classes;

namespace LaudoNetClientService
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
            ServiceName = "LaudoNetClientService";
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
            try
            {
                new Log().LogInformation(eLogMensagem.InicioProcesso);
                servicoControlador.Iniciar();
                servicoControlador.ExecutarServico();
                new Log().LogInformation(eLogMensagem.FimProcesso);
            }
            catch (Exception ex)
            {
                new Log().LogError(eLogMensagem.ErroExecutarServico, ex.Message);
            }
            finally
            {
                timer.Interval = servicoControlador.Tempo;
                timer.Start();
            }
        }
    }
}
