/*
 * Builds and splits paths on a backslash separator, and picks an IAKIO implementation by path
 * length. AKIOWin32 is used when EPathTooLong reports the directory part as too long; AKIO is used
 * otherwise.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using NORNERIO.Util;
using NORNERIO.Util.AKIOWin32;

namespace AKAppAtualizacaoClient
{
    public class PathHelper
    {
        public static string PathCombine(string pPasta, string pArquivo)
        {
            StringBuilder sbCombinacao = new StringBuilder();

            sbCombinacao.Append(pPasta);
            // The separator is always added, even if pPasta already ends with one: ("C:\a\",
            // "b.txt") gives "C:\a\\b.txt".
            sbCombinacao.Append("\\");
            sbCombinacao.Append(pArquivo);

            return sbCombinacao.ToString();
        }

        public static String GetDirectoryName(String pPath)
        {
            // Cuts at the last backslash, so "C:\a\b.txt" gives "C:\a". With no backslash,
            // LastIndexOf returns -1 and Substring throws.
            return pPath.Substring(0, pPath.LastIndexOf('\\'));
        }

        public static String GetFileName(String pPath)
        {
            String[] partes = pPath.Split('\\');

            // Split always returns at least one element. A path with no backslash comes back
            // whole, and a trailing backslash yields an empty string.
            return partes[partes.Length - 1];
        }

        public static IAKIO AKIOObter(String pCaminhoCompletoArquivo)
        {
            IAKIO oAKIO;

            if (EPathTooLong(pCaminhoCompletoArquivo))
            {
                oAKIO = new AKIOWin32();
            }
            else
            {
                oAKIO = new AKIO();
            }

            return oAKIO;
        }

        public static Boolean EPathTooLong(string pCaminhoCompletoArquivo)
        {
            Boolean blnPathTooLong = false;

            try
            {
                // The directory part counts as too long at 248 characters or more.
                if (System.IO.Path.GetDirectoryName(pCaminhoCompletoArquivo).Length >= 248)
                {
                    blnPathTooLong = true;
                }
            }
            catch (System.IO.PathTooLongException)
            {
                // If GetDirectoryName itself throws PathTooLongException, the path is treated the
                // same as an over-length directory.
                blnPathTooLong = true;
            }

            return blnPathTooLong;
        }
    }
}
