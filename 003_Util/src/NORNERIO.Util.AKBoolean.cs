using System;

namespace NORNERIO.Util
{
    public class AKBoolean
    {
        /// <summary>
        /// Transforma um valor bool em um valor equivalente para comandos SQL.
        /// </summary>
        /// <param name="pBoolean"></param>
        /// <returns></returns>
        public static string BooleanParaSQL(bool pBoolean)
        {
            // SQL text gets 1 or 0 rather than True/False.
            string lBoolean = "0";
            if (pBoolean)
            {
                lBoolean = "1";
            }
            return lBoolean;
        }

        /// <summary>
        /// Valida se uma determinada string pode ser convertido para um bool.
        /// </summary>
        /// <param name="pBoolean"></param>
        /// <returns></returns>
        public static bool ValidarTipo(string pBoolean)
        {
            bool lBool = false;
            bool lRetorno = false;

            // Any string AKInt accepts counts as valid, because the number converts to True or
            // False and that text always parses back. Any other string must read true or false, in
            // any letter case.
            if (AKInt.ValidarTipo(pBoolean))
            {
                lRetorno = bool.TryParse(Convert.ToBoolean(AKInt.Converter(pBoolean, 0)).ToString(), out lBool);
            }
            else
            {
                lRetorno = bool.TryParse(pBoolean, out lBool);
            }

            return lRetorno;
        }
    }
}
