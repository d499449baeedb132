/*
 * Uses the same typed-read pattern as the query-string helper, but goes through the request's
 * combined indexer. In ASP.NET that indexer searches query string, form, cookies and server
 * variables in turn, so a key present in several places yields the first match. Absent keys return
 * the caller's default, and present values go through the matching converter with that default.
 * Requires a current HTTP context.
 */
using System;
using System.Web;

namespace NORNERIO.Util
{
    public class AKRequest
    {
        public static string StringObter(string pRequestChave, string pValorPadrao)
        {
            if (HttpContext.Current.Request[pRequestChave] == null)
                return pValorPadrao;
            else
                return HttpContext.Current.Request[pRequestChave].ToString();
        }

        public static int IntObter(string pRequestChave, int pValorPadrao)
        {
            if (HttpContext.Current.Request[pRequestChave] == null)
                return pValorPadrao;
            else
                return AKInt.Converter(HttpContext.Current.Request[pRequestChave].ToString(), pValorPadrao);
        }

        public static decimal DecimalObter(string pRequestChave, decimal pValorPadrao)
        {
            if (HttpContext.Current.Request[pRequestChave] == null)
                return pValorPadrao;
            else
                return AKDecimal.Converter(HttpContext.Current.Request[pRequestChave].ToString(), pValorPadrao);
        }

        public static DateTime? DataObter(string pRequestChave, DateTime? pValorPadrao)
        {
            if (HttpContext.Current.Request[pRequestChave] == null)
                return pValorPadrao;
            else
                return AKData.Converter(HttpContext.Current.Request[pRequestChave].ToString(), pValorPadrao);
        }
    }
}
