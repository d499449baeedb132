/*
 * Entry point: ServiceBase.Run hosts a new Servico until the service stops.
 */
using System.ServiceProcess;

namespace AKAppParaleloServico
{
    static class Program
    {
        static void Main()
        {
            ServiceBase.Run(new Servico());
        }
    }
}
