/*
 * Runs Servico as a Windows service under the service control manager.
 */
using System.ServiceProcess;

namespace AKAppAtualizacaoServico
{
    static class Program
    {
        static void Main()
        {
            ServiceBase.Run(new Servico());
        }
    }
}
