/*
 * Packs single files or a folder's files into zip archives, and extracts one named entry or all
 * entries, using AKIO for existence checks, deletion, folder creation and file listing. With
 * overwrite set, packing deletes any existing archive and creates a new one. Otherwise it opens
 * the archive in Update mode, which opens an existing archive or creates one, so entries are added
 * to what is already there. Every extraction path is resolved through DestinoEntradaObter, which
 * rejects entries that would land outside the target folder.
 */
using System;
using System.IO;
using System.Linq;
using NORNERIO.Azure;
using NORNERIO.Util;
using NORNERIO.Util.AKIOWin32;
using System.IO.Compression;

namespace AKBackupClient
{
    public class ZIPUtil
    {
        /// <summary>
        /// A null or empty file path still leaves the archive created or opened, with no entry
        /// added, and any exception reaches the caller.
        /// </summary>
        public void ArquivoCompactar(string pCaminhoCompletoDoZip, string pCaminhoCompletoDoArquivo, bool pOverwrite)
        {
            ZipArchiveMode modeZip = ZipArchiveMode.Update;

            try
            {
                if (pOverwrite)
                {
                    if(AKIO.ArquivoExiste(pCaminhoCompletoDoZip))
                    {
                        AKIO.ArquivoRemover(pCaminhoCompletoDoZip);
                    }

                    modeZip = ZipArchiveMode.Create;
                    
                }

                using (ZipArchive zip = ZipFile.Open(pCaminhoCompletoDoZip, modeZip))
                {
                    if (pCaminhoCompletoDoArquivo != null && pCaminhoCompletoDoArquivo != string.Empty)
                    {
                        // The regex strips everything up to the last slash or backslash, so
                        // "C:\dados\x.bak" is stored as the entry "x.bak".
                        string sNomeArquivo = System.Text.RegularExpressions.Regex.Replace(pCaminhoCompletoDoArquivo, @"^.*[\\/]", string.Empty);
                        ZipFileExtensions.CreateEntryFromFile(zip, pCaminhoCompletoDoArquivo, sNomeArquivo);
                    }
                }
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        public void PastaCompactar(string pCaminhoCompletoDoZip, string pSourcePath, bool pOverwrite)
        {
            ZipArchiveMode modeZip = ZipArchiveMode.Update;

            if (pOverwrite)
            {
                if (AKIO.ArquivoExiste(pCaminhoCompletoDoZip))
                {
                    AKIO.ArquivoRemover(pCaminhoCompletoDoZip);
                }

                modeZip = ZipArchiveMode.Create;

            }

            // The file list is read before the archive is opened; a null or empty list leaves the
            // archive with whatever entries it already had.
            string[] arquivosPath = AKIO.ArquivosObter(pSourcePath, "*.*", false);

            using (ZipArchive zip = ZipFile.Open(pCaminhoCompletoDoZip, modeZip))
            {
                if (arquivosPath != null)
                {
                    if (arquivosPath.Count() > 0)
                    {
                        foreach (string filePath in arquivosPath)
                        {
                            // Each file is stored under its bare name, so files from different
                            // subpaths with the same name become separate entries of the same
                            // name.
                            string sNomeArquivo = System.Text.RegularExpressions.Regex.Replace(filePath, @"^.*[\\/]", string.Empty);
                            ZipFileExtensions.CreateEntryFromFile(zip, filePath, sNomeArquivo);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only entries whose Name, the part after the last separator, equals pArquivo are
        /// extracted, each to pPasta joined with the entry's FullName; any failure is rethrown as a
        /// new Exception naming the archive and carrying the original message.
        /// </summary>
        public void ArquivoDescompactar(string pCaminhoCompletoDoZip, string pArquivo, string pPasta, bool pOverwrite)
        {
            string sDestinationPath;

            sDestinationPath = Path.Combine(pPasta, pArquivo);

            try
            {
                if (!AKIO.PastaExiste(pPasta))
                {
                    AKIO.PastaCriar(pPasta);
                }
                else
                {
                    // Removal happens only when the folder already existed, since a folder just
                    // created holds no file to remove.
                    if(pOverwrite && AKIO.ArquivoExiste(sDestinationPath))
                    {
                        AKIO.ArquivoRemover(sDestinationPath);
                    }
                }

                using (ZipArchive zip = ZipFile.OpenRead(pCaminhoCompletoDoZip))
                {
                    if (zip != null)
                    {
                        if (zip.Entries.Count > 0)
                        {
                            foreach (ZipArchiveEntry currEntry in zip.Entries.Where(currEntry => currEntry.Name == pArquivo))
                            {
                                // ExtractToFile without an overwrite flag throws if the
                                // destination file exists, which is why the removal above matters.
                                currEntry.ExtractToFile(DestinoEntradaObter(pPasta, currEntry.FullName));
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                throw new Exception(string.Format(" Erro ao descompactar o arquivo: {0}  -  {1}", pCaminhoCompletoDoZip, exc.Message));
            }
        }

        /// <summary>
        /// Extracts every entry; unlike ArquivoDescompactar, errors are not wrapped, and the
        /// overwrite check is made per entry at its resolved destination.
        /// </summary>
        public void PastaDescompactar(string pCaminhoCompletoDoZip, string pPasta, bool pOverwrite)
        {
            
            string sDestinationPath = string.Empty;

            if (!AKIO.PastaExiste(pPasta))
            {
                AKIO.PastaCriar(pPasta);
            }

            using (ZipArchive zip = ZipFile.OpenRead(pCaminhoCompletoDoZip))
            {
                if (zip != null)
                {
                    if (zip.Entries.Count > 0)
                    {
                        foreach (ZipArchiveEntry currEntry in zip.Entries)
                        {
                            sDestinationPath = DestinoEntradaObter(pPasta, currEntry.FullName);

                            if (pOverwrite)
                            {
                                if (AKIO.ArquivoExiste(sDestinationPath))
                                {
                                    AKIO.ArquivoRemover(sDestinationPath);
                                }
                            }

                            // Without pOverwrite, an existing destination file makes this throw
                            // and stops the loop, leaving earlier entries extracted.
                            currEntry.ExtractToFile(sDestinationPath);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Resolves an entry name against the target folder and refuses any result outside it.
        /// Example: folder "C:\dest" and entry "..\x.txt" resolve to "C:\x.txt", which lacks the
        /// prefix "C:\dest\", so IOException is thrown.
        /// </summary>
        private static string DestinoEntradaObter(string pPasta, string pNomeEntrada)
        {
            // A null or empty folder means the current directory.
            string sBase = Path.GetFullPath(string.IsNullOrEmpty(pPasta) ? "." : pPasta);
            // The trailing separator keeps a sibling such as "C:\dest2" from passing the prefix
            // test for "C:\dest".
            string sPrefixo = sBase.EndsWith(Path.DirectorySeparatorChar.ToString()) ? sBase : sBase + Path.DirectorySeparatorChar;
            string sDestino = Path.GetFullPath(Path.Combine(sBase, pNomeEntrada));

            // The comparison ignores case.
            if (!sDestino.StartsWith(sPrefixo, StringComparison.OrdinalIgnoreCase))
            {
                throw new IOException(string.Format("A entrada '{0}' do arquivo compactado está fora da pasta de destino", pNomeEntrada));
            }

            return sDestino;
        }

    }
}
