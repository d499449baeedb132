// Part of the RenbeNia stand-in (see RenbeNiaServico.cs): hosts it on 127.0.0.1 with ServiceHost and
// BasicHttpBinding. Arguments: port, data file, folder where what clients send is recorded.
using System;
using System.IO;
using System.ServiceModel;
using System.Threading;
using QuavaNix.RenbeNiaIntegracao;

namespace RenbeNia
{
    public class Programa
    {
        public static void Main(string[] args)
        {
            string vEndereco = string.Format("http://127.0.0.1:{0}/RenbeNia", int.Parse(args[0]));
            Directory.CreateDirectory(args[2]);
            RenbeNiaServico vServico = new RenbeNiaServico(Path.GetFullPath(args[1]), Path.GetFullPath(args[2]));

            BasicHttpBinding vBinding = new BasicHttpBinding();
            vBinding.MaxReceivedMessageSize = int.MaxValue;
            vBinding.ReaderQuotas.MaxStringContentLength = int.MaxValue;

            ServiceHost vHost = new ServiceHost(vServico, new Uri(vEndereco));
            vHost.AddServiceEndpoint(typeof(IAKAdmService), vBinding, string.Empty);
            vHost.Open();
            Console.WriteLine("RenbeNia stand-in: {0}, data {1}, records {2}", vEndereco, args[1], args[2]);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
