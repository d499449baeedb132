// Stand-in for the two web services that NORNERIO.Util (003) reads and that can't be reached
// here: the Receita Federal CNPJ site (AKCNPJ, see ReceitaFederal.cs) and the republicavirtual
// CEP web service (AKCEP, see RepublicaVirtualCEP.cs). It is the HTTP proxy of the tests
// (<system.net><defaultProxy> in tests/LaudoImagem.Tests/App.config), so the code keeps its
// addresses; it answers from its data file, ConsultaWebDados.xml.
// Arguments: listener prefix (a proxy's requests name other hosts, so its host is *), data file.
using System;
using System.Net;
using System.Xml.Linq;

namespace ConsultaWeb
{
    public static class Programa
    {
        public static void Main(string[] pArgumentos)
        {
            XElement vDados = XElement.Load(pArgumentos[1]);
            ReceitaFederal vReceita = new ReceitaFederal(vDados.Element("Receita"));
            RepublicaVirtualCEP vCEP = new RepublicaVirtualCEP(vDados.Element("CEP"));
            HttpListener vServidor = new HttpListener();
            vServidor.Prefixes.Add(pArgumentos[0]);
            vServidor.Start();
            while (true)
            {
                HttpListenerContext vContexto = vServidor.GetContext();
                try
                {
                    if (vContexto.Request.Url.Host == "cep.republicavirtual.com.br")
                        vCEP.Responder(vContexto);
                    else if (vContexto.Request.Url.Host == "www.receita.fazenda.gov.br")
                        vReceita.Responder(vContexto);
                    else
                        vContexto.Response.StatusCode = 404;
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine(e);
                    vContexto.Response.StatusCode = 500;
                }
                vContexto.Response.Close();
            }
        }

        internal static void Responder(HttpListenerResponse pResposta, string pTipo, byte[] pConteudo)
        {
            pResposta.ContentType = pTipo;
            pResposta.ContentLength64 = pConteudo.Length;
            pResposta.OutputStream.Write(pConteudo, 0, pConteudo.Length);
        }
    }
}
