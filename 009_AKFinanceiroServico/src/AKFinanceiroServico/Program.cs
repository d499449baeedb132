/*
 * Runs Servico as a Windows service under the service control manager.
 */
using System.ServiceProcess;

namespace AKFinanceiroServico
{
    static class Program
    {
        static void Main()
        {
            ServiceBase.Run(new Servico());
        }
    }
}
