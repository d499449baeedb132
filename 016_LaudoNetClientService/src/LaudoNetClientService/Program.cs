/*
 * Entry point that runs Servico under the Windows service control manager.
 */
using System.ServiceProcess;

namespace LaudoNetClientService
{
    static class Program
    {
        static void Main()
        {
            ServiceBase.Run(new Servico());
        }
    }
}
