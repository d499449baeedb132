/*
 * Swaps '/', '\', '#' and '?' for a marker made of '|', the character's decimal code and ';'.
 * CaracteresEspeciaisAdicionar turns those markers back.
 */
namespace NORNERIO.Azure
{
    using System;

    public class EncoderHelper
    {
        public string CaracteresEspeciaisRemover(string pString)
        {
            pString = pString.Replace("/", "|47;");
            pString = pString.Replace(@"\", "|92;");
            pString = pString.Replace("#", "|35;");
            pString = pString.Replace("?", "|63;");
            return pString;
        }

        /// <summary>
        /// Undoes CaracteresEspeciaisRemover: "a|47;b" becomes "a/b".
        /// </summary>
        public string CaracteresEspeciaisAdicionar(string pString)
        {
            pString = pString.Replace("|47;", "/");
            pString = pString.Replace("|92;", @"\");
            pString = pString.Replace("|35;", "#");
            pString = pString.Replace("|63;", "?");
            return pString;
        }
    }
}
