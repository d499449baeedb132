/*
 * Static path helpers that split paths on backslashes and choose an IAKIO implementation:
 * AKIOWin32 when the directory part of a path counts as too long, AKIO otherwise.
 */
using System;
using System.IO;
using NORNERIO.Util;
using NORNERIO.Util.AKIOWin32;

namespace AKBackupClient
{

    public class PathHelper
    {
        
        /// <summary>
        /// Cuts at the last backslash only, so "C:\a\b.txt" gives "C:\a"; a path with no backslash
        /// is returned whole.
        /// </summary>
        public static string GetDirectoryName(string pPath)
        {
            int LIndex = pPath.LastIndexOf('\\');
            string sDir = pPath;
            if (LIndex > -1)
            {
                sDir = pPath.Substring(0, LIndex);
            }
            return sDir;
        }

        public static string GetFileName(string pPath)
        {
            // The last backslash-separated segment is returned; a path ending in a backslash
            // yields an empty string.
            string[] sArray = pPath.Split(new char[]{'\\'});
            return sArray[sArray.Length - 1];
            
        }

        public static IAKIO AKIOObter(string pCaminhoCompletoArquivo)
        {
            IAKIO LAKIO ;

            if (PathHelper.EPathTooLong(pCaminhoCompletoArquivo))
            {
                LAKIO = new AKIOWin32();
            }
            else
            {
                LAKIO = new AKIO();
            }

            return LAKIO;
        }

        public static bool EPathTooLong(string pCaminhoCompletoArquivo)
        {
            bool blnPathTooLong = false;

            try
            {
                string path = Path.GetDirectoryName(pCaminhoCompletoArquivo);
                // A directory part of 248 characters or more counts as too long, as does any path
                // for which Path.GetDirectoryName throws PathTooLongException.
                if (path.Length >= 248)
                {
                    blnPathTooLong = true;
                }
            }
            catch (PathTooLongException)
            {
                blnPathTooLong = true;
            }

            return blnPathTooLong;
        }

        
        public PathHelper()
        {
        }
    }
}
