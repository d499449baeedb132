// Stand-in for the Receita Federal CNPJ site that NORNERIO.Util's AKCNPJ reads
// (http://www.receita.fazenda.gov.br/pessoajuridica/cnpj/cnpjreva/): cnpjreva_solicitacao2.asp
// opens a session cookie; captcha/gerarCaptcha.asp shows that session the data file's captcha
// text as a JPEG; valida.asp takes the posted form (cnpj, txtTexto_captcha_serpro_gov_br) of a
// session that was shown the captcha and answers, in ISO-8859-1, the data file's registration
// page filled with the company of that CNPJ, or its error page.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Xml.Linq;

namespace ConsultaWeb
{
    public class ReceitaFederal
    {
        private const string cookieSessao = "ASPSESSIONIDCNPJREVA";
        private readonly XElement dados;
        private readonly HashSet<string> sessoesComCaptcha = new HashSet<string>();

        public ReceitaFederal(XElement pDados)
        {
            dados = pDados;
        }

        public void Responder(HttpListenerContext pContexto)
        {
            string vPagina = pContexto.Request.Url.AbsolutePath.ToLowerInvariant();
            Cookie vSessao = pContexto.Request.Cookies[cookieSessao];
            if (vPagina.EndsWith("/cnpjreva/cnpjreva_solicitacao2.asp"))
            {
                if (vSessao == null)
                    pContexto.Response.SetCookie(new Cookie(cookieSessao, Guid.NewGuid().ToString("N"), "/"));
                PaginaResponder(pContexto, (string)dados.Element("PaginaSolicitacao"));
            }
            else if (vPagina.EndsWith("/cnpjreva/captcha/gerarcaptcha.asp") && vSessao != null)
            {
                sessoesComCaptcha.Add(vSessao.Value);
                Programa.Responder(pContexto.Response, "image/jpeg", CaptchaImagemObter((string)dados.Element("Captcha")));
            }
            else if (vPagina.EndsWith("/cnpjreva/valida.asp") && pContexto.Request.HttpMethod == "POST")
            {
                NameValueCollection vFormulario;
                using (StreamReader vLeitor = new StreamReader(pContexto.Request.InputStream))
                    vFormulario = HttpUtility.ParseQueryString(vLeitor.ReadToEnd());
                XElement vEmpresa = dados.Elements("Empresa").FirstOrDefault(e => Regex.Replace((string)e.Element("CNPJ"), @"\D", "") == vFormulario["cnpj"]);
                bool vCaptchaCorreto = vSessao != null && sessoesComCaptcha.Contains(vSessao.Value)
                    && string.Equals(vFormulario["txtTexto_captcha_serpro_gov_br"], (string)dados.Element("Captcha"), StringComparison.OrdinalIgnoreCase);
                if (vCaptchaCorreto && vEmpresa != null)
                    PaginaResponder(pContexto, Regex.Replace((string)dados.Element("PaginaComprovante"), @"\{(\w+)\}",
                        m => string.Join("</b> <b>", vEmpresa.Elements(m.Groups[1].Value).Select(e => e.Value))));
                else
                    PaginaResponder(pContexto, (string)dados.Element("PaginaErro"));
            }
            else
                pContexto.Response.StatusCode = 404;
        }

        private static void PaginaResponder(HttpListenerContext pContexto, string pHTML)
        {
            Programa.Responder(pContexto.Response, "text/html; charset=iso-8859-1", Encoding.GetEncoding("ISO-8859-1").GetBytes(pHTML));
        }

        private static byte[] CaptchaImagemObter(string pTexto)
        {
            using (Bitmap vImagem = new Bitmap(120, 40))
            using (Graphics vDesenho = Graphics.FromImage(vImagem))
            using (Font vFonte = new Font(FontFamily.GenericMonospace, 18))
            using (MemoryStream vSaida = new MemoryStream())
            {
                vDesenho.Clear(Color.White);
                vDesenho.DrawString(pTexto, vFonte, Brushes.Black, 8, 6);
                vImagem.Save(vSaida, ImageFormat.Jpeg);
                return vSaida.ToArray();
            }
        }
    }
}
