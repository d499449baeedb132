/*
 * Typed reads from the current user's session state. A missing or null entry returns the caller's
 * default. Otherwise the stored object's ToString text is returned directly, or passed with the
 * default to the AKInt, AKDecimal or AKData converter. Because values go through text, a stored
 * number or date is formatted as a string and then parsed back. Needs HttpContext.Current with
 * session state available.
 */
using System;
using System.Web;

namespace NORNERIO.Util
{
    public class AKSession
    {
        public static string StringObter(string pSessionChave, string pValorPadrao)
        {
            if (HttpContext.Current.Session[pSessionChave] == null)
                return pValorPadrao;
            else
                return HttpContext.Current.Session[pSessionChave].ToString();
        }

        public static int IntObter(string pSessionChave, int pValorPadrao)
        {
            if (HttpContext.Current.Session[pSessionChave] == null)
                return pValorPadrao;
            else
                return AKInt.Converter(HttpContext.Current.Session[pSessionChave].ToString(), pValorPadrao);
        }

        public static decimal DecimalObter(string pSessionChave, decimal pValorPadrao)
        {
            if (HttpContext.Current.Session[pSessionChave] == null)
                return pValorPadrao;
            else
                return AKDecimal.Converter(HttpContext.Current.Session[pSessionChave].ToString(), pValorPadrao);
        }

        public static DateTime? DataObter(string pSessionChave, DateTime? pValorPadrao)
        {
            if (HttpContext.Current.Session[pSessionChave] == null)
                return pValorPadrao;
            else
                return AKData.Converter(HttpContext.Current.Session[pSessionChave].ToString(), pValorPadrao);
        }
    }
}
