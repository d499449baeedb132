/*
 * Reads named values from the current HTTP request, decrypts them and returns them as text, int,
 * decimal or nullable date. Each static method looks up the key in HttpContext.Current.Request,
 * returns the caller's default when the key is absent, and otherwise decrypts the raw text with a
 * new Cryptografia. The public field is not used by these methods.
 */
using System;
using System.Web;

namespace JalneVio
{
    public class CryptografiaRequest
    {
        //Atributo
        public Cryptografia Cryptografia1;

        #region [ Métodos ]

        #region [ stringObter ]
        /// <summary>
        /// An empty but present value is still decrypted, not replaced by the default. Calling
        /// outside a request leaves HttpContext.Current null and throws.
        /// </summary>
        public static string stringObter(string pRequestChave, string pValorPadrao)
        {
            //Objeto Local
            Cryptografia objCript = new Cryptografia();

            //Valida String
            if (HttpContext.Current.Request[pRequestChave] == null)
                return pValorPadrao;
            else
                return objCript.descryptografar(HttpContext.Current.Request[pRequestChave].ToString());
        }
        #endregion

        #region [ intObter ]
        /// <summary>
        /// The default is used for a missing key and is also handed to the converter with the
        /// decrypted text.
        /// </summary>
        public static int intObter(string pRequestChave, int pValorPadrao)
        {
            //Objeto Local
            Cryptografia objCript = new Cryptografia();

            //Valida String
            if (HttpContext.Current.Request[pRequestChave] == null)
                return pValorPadrao;
            else
                return NORNERIO.Util.AKInt.Converter(objCript.descryptografar(HttpContext.Current.Request[pRequestChave].ToString()), pValorPadrao);
        }
        #endregion

        #region [ decimalObter ]
        public static decimal decimalObter(string pRequestChave, decimal pValorPadrao)
        {
            //Objeto Local
            Cryptografia objCript = new Cryptografia();

            //Valida String
            if (HttpContext.Current.Request[pRequestChave] == null)
                return pValorPadrao;
            else
                return NORNERIO.Util.AKDecimal.Converter(objCript.descryptografar(HttpContext.Current.Request[pRequestChave].ToString()), pValorPadrao);
        }
        #endregion

        #region [ dataObter ]
        /// <summary>
        /// The default is nullable, so callers may pass null to get null back for a missing key.
        /// </summary>
        public static DateTime? dataObter(string pRequestChave, DateTime? pValorPadrao)
        {
            //Objeto Local
            Cryptografia objCript = new Cryptografia();

            //Valida String
            if (HttpContext.Current.Request[pRequestChave] == null)
                return pValorPadrao;
            else
                return NORNERIO.Util.AKData.Converter(objCript.descryptografar(HttpContext.Current.Request[pRequestChave].ToString()), pValorPadrao);
        }
        #endregion
        #endregion
    }
}
