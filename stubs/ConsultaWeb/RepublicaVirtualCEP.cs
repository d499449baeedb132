// Stand-in for the republicavirtual CEP web service that NORNERIO.Util's AKCEP reads
// (GET http://cep.republicavirtual.com.br/web_cep.php?cep=99999999&formato=xml): the address of
// the CEP in the data file as <webservicecep> XML in ISO-8859-1, with resultado 1 (complete
// address), 2 (a city's single CEP: uf and cidade only) or 0 (CEP not found).
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace ConsultaWeb
{
    public class RepublicaVirtualCEP
    {
        private readonly XElement dados;

        public RepublicaVirtualCEP(XElement pDados)
        {
            dados = pDados;
        }

        public void Responder(HttpListenerContext pContexto)
        {
            XElement vEndereco = dados.Elements("Endereco").FirstOrDefault(e => (string)e.Element("cep") == pContexto.Request.QueryString["cep"]);
            XElement vResposta = new XElement("webservicecep");
            if (vEndereco == null)
                vResposta.Add(new XElement("resultado", 0));
            else
                vResposta.Add(new XElement("resultado", vEndereco.Element("logradouro") == null ? 2 : 1), vEndereco.Elements().Where(e => e.Name != "cep"));
            Encoding vLatin1 = Encoding.GetEncoding("ISO-8859-1");
            using (MemoryStream vSaida = new MemoryStream())
            {
                using (XmlWriter vEscritor = XmlWriter.Create(vSaida, new XmlWriterSettings { Encoding = vLatin1 }))
                    vResposta.Save(vEscritor);
                Programa.Responder(pContexto.Response, "text/xml; charset=iso-8859-1", vSaida.ToArray());
            }
        }
    }
}
