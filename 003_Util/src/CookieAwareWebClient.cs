/*
 * WebClient subclass that attaches a caller-supplied CookieContainer to every HTTP request it
 * creates. Cookies set by one response are therefore sent on later requests, and they are shared
 * with any other code holding the same container.
 */
using System.Net;

namespace NORNERIO.Util
{
  public class CookieAwareWebClient : WebClient
  {
    private CookieContainer _mContainer;

    public CookieAwareWebClient(CookieContainer container)
    {
        _mContainer = container;
    }

    protected override WebRequest GetWebRequest(System.Uri address)
    {
        WebRequest request = base.GetWebRequest(address);

        HttpWebRequest webRequest = request as HttpWebRequest;
        if (webRequest != null)
        {
            webRequest.CookieContainer = _mContainer;
            webRequest.KeepAlive = true;
            // HTTP requests use HTTP/1.0 with keep-alive requested. Non-HTTP requests, such as
            // file or FTP, are returned without the cookie container or these settings.
            webRequest.ProtocolVersion = HttpVersion.Version10;
        }
        return request;
    }

  }
}
