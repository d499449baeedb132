/*
 * Maps file names to MIME content types using a fixed table of extension and content-type pairs
 * held in a list. The constructor that takes a bool fills the instance from a table built by a
 * private method. The parameterless constructor leaves the list empty, so lookups on such an
 * instance find nothing. A lookup takes the extension of the given name, lowercases it, strips the
 * leading period, and returns the first list entry whose Extensao equals it exactly, or a new
 * default AKContentType when there is no extension or no match. The string-returning lookup is a
 * thin wrapper that reads ContentType from that result.
 */
using System.IO;
using System.Linq;
using System.Collections.Generic;

namespace NORNERIO.Azure
{
    /// <summary>
    /// Deriving from List&lt;AKContentType&gt; makes the table an ordinary mutable list. Callers
    /// can Add, Remove or reorder entries after construction, and every lookup scans the current
    /// contents in order. An entry placed earlier therefore takes precedence over a later one with
    /// the same extension.
    /// </summary>
    public class AKContentTypeCol : List<AKContentType>
    {
        /// <summary>
        /// Contrutor padrão, sem nenhuma adição de classe
        /// </summary>
        public AKContentTypeCol() { }

        /// <summary>
        /// Construtor que adiciona todos os valores da classe
        /// </summary>
        /// <param name="retornaTodos">Parâmetro usado para diferenciar dos Construtores anteriores</param>
        public AKContentTypeCol(bool retornaTodos)
        {
            // The table comes from a separate instance that the private method builds with the
            // parameterless constructor. If that method built its list through this bool
            // constructor instead, each build would start another build and the recursion would
            // never end.
            AKContentTypeCol colCont = AKContentTypeColTodosOsRegistrosObter();
            // AddRange appends the table's entries to this instance in the same order, so lookups
            // see them exactly as they are written in the private method. The temporary list is
            // then discarded, and the full table is built once per construction.
            this.AddRange(colCont);
        }

        /// <summary>
        /// Retorna todas com as tags
        /// </summary>
        /// <returns>Retorna o objeto com todos registros</returns>
        private AKContentTypeCol AKContentTypeColTodosOsRegistrosObter()
        {
            // The collection initializer calls Add for each entry in written order on a list made
            // by the parameterless constructor, so the order below is the order lookups scan.
            // Extensions are stored lowercase and without a leading period, which is the form the
            // lookup produces. An entry written with uppercase letters or a period would never
            // match. Several extensions can share one content type, for example jpe, jpeg and jpg
            // all map to image/jpeg.
            AKContentTypeCol colCont = new AKContentTypeCol
            {
                new AKContentType {Extensao="ai",ContentType="application/postscript"},
                new AKContentType {Extensao="aif",ContentType="audio/x-aiff"},
                new AKContentType {Extensao="aifc",ContentType="audio/x-aiff"},
                new AKContentType {Extensao="aiff",ContentType="audio/x-aiff"},
                new AKContentType {Extensao="asc",ContentType="text/plain"},
                new AKContentType {Extensao="atom",ContentType="application/atom+xml"},
                new AKContentType {Extensao="au",ContentType="audio/basic"},
                new AKContentType {Extensao="avi",ContentType="video/x-msvideo"},
                new AKContentType {Extensao="bcpio",ContentType="application/x-bcpio"},
                new AKContentType {Extensao="bin",ContentType="application/octet-stream"},
                new AKContentType {Extensao="bmp",ContentType="image/bmp"},
                new AKContentType {Extensao="cdf",ContentType="application/x-netcdf"},
                new AKContentType {Extensao="cgm",ContentType="image/cgm"},
                new AKContentType {Extensao="class",ContentType="application/octet-stream"},
                new AKContentType {Extensao="cpio",ContentType="application/x-cpio"},
                new AKContentType {Extensao="cpt",ContentType="application/mac-compactpro"},
                new AKContentType {Extensao="csh",ContentType="application/x-csh"},
                new AKContentType {Extensao="css",ContentType="text/css"},
                new AKContentType {Extensao="dcr",ContentType="application/x-director"},
                new AKContentType {Extensao="dif",ContentType="video/x-dv"},
                new AKContentType {Extensao="dir",ContentType="application/x-director"},
                new AKContentType {Extensao="djv",ContentType="image/vnd.djvu"},
                new AKContentType {Extensao="djvu",ContentType="image/vnd.djvu"},
                new AKContentType {Extensao="dll",ContentType="application/octet-stream"},
                new AKContentType {Extensao="dmg",ContentType="application/octet-stream"},
                new AKContentType {Extensao="dms",ContentType="application/octet-stream"},
                new AKContentType {Extensao="doc",ContentType="application/msword"},
                new AKContentType {Extensao="docx",ContentType="application/vnd.openxmlformats-officedocument.wordprocessingml.document"},
                new AKContentType {Extensao="dotx",ContentType="application/vnd.openxmlformats-officedocument.wordprocessingml.template"},
                new AKContentType {Extensao="docm",ContentType="application/vnd.ms-word.document.macroEnabled.12"},
                new AKContentType {Extensao="dotm",ContentType="application/vnd.ms-word.template.macroEnabled.12"},
                new AKContentType {Extensao="dtd",ContentType="application/xml-dtd"},
                new AKContentType {Extensao="dv",ContentType="video/x-dv"},
                new AKContentType {Extensao="dvi",ContentType="application/x-dvi"},
                new AKContentType {Extensao="dxr",ContentType="application/x-director"},
                new AKContentType {Extensao="eps",ContentType="application/postscript"},
                new AKContentType {Extensao="etx",ContentType="text/x-setext"},
                new AKContentType {Extensao="exe",ContentType="application/octet-stream"},
                new AKContentType {Extensao="ez",ContentType="application/andrew-inset"},
                new AKContentType {Extensao="gif",ContentType="image/gif"},
                new AKContentType {Extensao="gram",ContentType="application/srgs"},
                new AKContentType {Extensao="grxml",ContentType="application/srgs+xml"},
                new AKContentType {Extensao="gtar",ContentType="application/x-gtar"},
                new AKContentType {Extensao="hdf",ContentType="application/x-hdf"},
                new AKContentType {Extensao="hqx",ContentType="application/mac-binhex40"},
                new AKContentType {Extensao="htm",ContentType="text/html"},
                new AKContentType {Extensao="html",ContentType="text/html"},
                new AKContentType {Extensao="ice",ContentType="x-conference/x-cooltalk"},
                new AKContentType {Extensao="ico",ContentType="image/x-icon"},
                new AKContentType {Extensao="ics",ContentType="text/calendar"},
                new AKContentType {Extensao="ief",ContentType="image/ief"},
                new AKContentType {Extensao="ifb",ContentType="text/calendar"},
                new AKContentType {Extensao="iges",ContentType="model/iges"},
                new AKContentType {Extensao="igs",ContentType="model/iges"},
                new AKContentType {Extensao="jnlp",ContentType="application/x-java-jnlp-file"},
                new AKContentType {Extensao="jp2",ContentType="image/jp2"},
                new AKContentType {Extensao="jpe",ContentType="image/jpeg"},
                new AKContentType {Extensao="jpeg",ContentType="image/jpeg"},
                new AKContentType {Extensao="jpg",ContentType="image/jpeg"},
                new AKContentType {Extensao="js",ContentType="application/x-javascript"},
                new AKContentType {Extensao="kar",ContentType="audio/midi"},
                new AKContentType {Extensao="latex",ContentType="application/x-latex"},
                new AKContentType {Extensao="lha",ContentType="application/octet-stream"},
                new AKContentType {Extensao="lzh",ContentType="application/octet-stream"},
                new AKContentType {Extensao="m3u",ContentType="audio/x-mpegurl"},
                new AKContentType {Extensao="m4a",ContentType="audio/mp4a-latm"},
                new AKContentType {Extensao="m4b",ContentType="audio/mp4a-latm"},
                new AKContentType {Extensao="m4p",ContentType="audio/mp4a-latm"},
                new AKContentType {Extensao="m4u",ContentType="video/vnd.mpegurl"},
                new AKContentType {Extensao="m4v",ContentType="video/x-m4v"},
                new AKContentType {Extensao="mac",ContentType="image/x-macpaint"},
                new AKContentType {Extensao="man",ContentType="application/x-troff-man"},
                new AKContentType {Extensao="mathml",ContentType="application/mathml+xml"},
                new AKContentType {Extensao="me",ContentType="application/x-troff-me"},
                new AKContentType {Extensao="mesh",ContentType="model/mesh"},
                new AKContentType {Extensao="mid",ContentType="audio/midi"},
                new AKContentType {Extensao="midi",ContentType="audio/midi"},
                new AKContentType {Extensao="mif",ContentType="application/vnd.mif"},
                new AKContentType {Extensao="mov",ContentType="video/quicktime"},
                new AKContentType {Extensao="movie",ContentType="video/x-sgi-movie"},
                new AKContentType {Extensao="mp2",ContentType="audio/mpeg"},
                new AKContentType {Extensao="mp3",ContentType="audio/mpeg"},
                new AKContentType {Extensao="mp4",ContentType="video/mp4"},
                new AKContentType {Extensao="mpe",ContentType="video/mpeg"},
                new AKContentType {Extensao="mpeg",ContentType="video/mpeg"},
                new AKContentType {Extensao="mpg",ContentType="video/mpeg"},
                new AKContentType {Extensao="mpga",ContentType="audio/mpeg"},
                new AKContentType {Extensao="ms",ContentType="application/x-troff-ms"},
                new AKContentType {Extensao="msh",ContentType="model/mesh"},
                new AKContentType {Extensao="mxu",ContentType="video/vnd.mpegurl"},
                new AKContentType {Extensao="nc",ContentType="application/x-netcdf"},
                new AKContentType {Extensao="oda",ContentType="application/oda"},
                new AKContentType {Extensao="ogg",ContentType="application/ogg"},
                new AKContentType {Extensao="pbm",ContentType="image/x-portable-bitmap"},
                new AKContentType {Extensao="pct",ContentType="image/pict"},
                new AKContentType {Extensao="pdb",ContentType="chemical/x-pdb"},
                new AKContentType {Extensao="pdf",ContentType="application/pdf"},
                new AKContentType {Extensao="pgm",ContentType="image/x-portable-graymap"},
                new AKContentType {Extensao="pgn",ContentType="application/x-chess-pgn"},
                new AKContentType {Extensao="pic",ContentType="image/pict"},
                new AKContentType {Extensao="pict",ContentType="image/pict"},
                new AKContentType {Extensao="png",ContentType="image/png"},
                new AKContentType {Extensao="pnm",ContentType="image/x-portable-anymap"},
                new AKContentType {Extensao="pnt",ContentType="image/x-macpaint"},
                new AKContentType {Extensao="pntg",ContentType="image/x-macpaint"},
                new AKContentType {Extensao="ppm",ContentType="image/x-portable-pixmap"},
                new AKContentType {Extensao="ppt",ContentType="application/vnd.ms-powerpoint"},
                new AKContentType {Extensao="pptx",ContentType="application/vnd.openxmlformats-officedocument.presentationml.presentation"},
                new AKContentType {Extensao="potx",ContentType="application/vnd.openxmlformats-officedocument.presentationml.template"},
                new AKContentType {Extensao="ppsx",ContentType="application/vnd.openxmlformats-officedocument.presentationml.slideshow"},
                new AKContentType {Extensao="ppam",ContentType="application/vnd.ms-powerpoint.addin.macroEnabled.12"},
                new AKContentType {Extensao="pptm",ContentType="application/vnd.ms-powerpoint.presentation.macroEnabled.12"},
                new AKContentType {Extensao="potm",ContentType="application/vnd.ms-powerpoint.template.macroEnabled.12"},
                new AKContentType {Extensao="ppsm",ContentType="application/vnd.ms-powerpoint.slideshow.macroEnabled.12"},
                new AKContentType {Extensao="ps",ContentType="application/postscript"},
                new AKContentType {Extensao="qt",ContentType="video/quicktime"},
                new AKContentType {Extensao="qti",ContentType="image/x-quicktime"},
                new AKContentType {Extensao="qtif",ContentType="image/x-quicktime"},
                new AKContentType {Extensao="ra",ContentType="audio/x-pn-realaudio"},
                new AKContentType {Extensao="ram",ContentType="audio/x-pn-realaudio"},
                new AKContentType {Extensao="ras",ContentType="image/x-cmu-raster"},
                new AKContentType {Extensao="rdf",ContentType="application/rdf+xml"},
                new AKContentType {Extensao="rgb",ContentType="image/x-rgb"},
                new AKContentType {Extensao="rm",ContentType="application/vnd.rn-realmedia"},
                new AKContentType {Extensao="roff",ContentType="application/x-troff"},
                new AKContentType {Extensao="rtf",ContentType="text/rtf"},
                new AKContentType {Extensao="rtx",ContentType="text/richtext"},
                new AKContentType {Extensao="sgm",ContentType="text/sgml"},
                new AKContentType {Extensao="sgml",ContentType="text/sgml"},
                new AKContentType {Extensao="sh",ContentType="application/x-sh"},
                new AKContentType {Extensao="shar",ContentType="application/x-shar"},
                new AKContentType {Extensao="silo",ContentType="model/mesh"},
                new AKContentType {Extensao="sit",ContentType="application/x-stuffit"},
                new AKContentType {Extensao="skd",ContentType="application/x-koan"},
                new AKContentType {Extensao="skm",ContentType="application/x-koan"},
                new AKContentType {Extensao="skp",ContentType="application/x-koan"},
                new AKContentType {Extensao="skt",ContentType="application/x-koan"},
                new AKContentType {Extensao="smi",ContentType="application/smil"},
                new AKContentType {Extensao="smil",ContentType="application/smil"},
                new AKContentType {Extensao="snd",ContentType="audio/basic"},
                new AKContentType {Extensao="so",ContentType="application/octet-stream"},
                new AKContentType {Extensao="spl",ContentType="application/x-futuresplash"},
                new AKContentType {Extensao="src",ContentType="application/x-wais-source"},
                new AKContentType {Extensao="sv4cpio",ContentType="application/x-sv4cpio"},
                new AKContentType {Extensao="sv4crc",ContentType="application/x-sv4crc"},
                new AKContentType {Extensao="svg",ContentType="image/svg+xml"},
                new AKContentType {Extensao="swf",ContentType="application/x-shockwave-flash"},
                new AKContentType {Extensao="t",ContentType="application/x-troff"},
                new AKContentType {Extensao="tar",ContentType="application/x-tar"},
                new AKContentType {Extensao="tcl",ContentType="application/x-tcl"},
                new AKContentType {Extensao="tex",ContentType="application/x-tex"},
                new AKContentType {Extensao="texi",ContentType="application/x-texinfo"},
                new AKContentType {Extensao="texinfo",ContentType="application/x-texinfo"},
                new AKContentType {Extensao="tif",ContentType="image/tiff"},
                new AKContentType {Extensao="tiff",ContentType="image/tiff"},
                new AKContentType {Extensao="tr",ContentType="application/x-troff"},
                new AKContentType {Extensao="tsv",ContentType="text/tab-separated-values"},
                new AKContentType {Extensao="txt",ContentType="text/plain"},
                new AKContentType {Extensao="ustar",ContentType="application/x-ustar"},
                new AKContentType {Extensao="vcd",ContentType="application/x-cdlink"},
                new AKContentType {Extensao="vrml",ContentType="model/vrml"},
                new AKContentType {Extensao="vxml",ContentType="application/voicexml+xml"},
                new AKContentType {Extensao="wav",ContentType="audio/x-wav"},
                new AKContentType {Extensao="wbmp",ContentType="image/vnd.wap.wbmp"},
                new AKContentType {Extensao="wbmxl",ContentType="application/vnd.wap.wbxml"},
                new AKContentType {Extensao="wml",ContentType="text/vnd.wap.wml"},
                new AKContentType {Extensao="wmlc",ContentType="application/vnd.wap.wmlc"},
                new AKContentType {Extensao="wmls",ContentType="text/vnd.wap.wmlscript"},
                new AKContentType {Extensao="wmlsc",ContentType="application/vnd.wap.wmlscriptc"},
                new AKContentType {Extensao="wrl",ContentType="model/vrml"},
                new AKContentType {Extensao="xbm",ContentType="image/x-xbitmap"},
                new AKContentType {Extensao="xht",ContentType="application/xhtml+xml"},
                new AKContentType {Extensao="xhtml",ContentType="application/xhtml+xml"},
                new AKContentType {Extensao="xls",ContentType="application/vnd.ms-excel"},
                new AKContentType {Extensao="xml",ContentType="application/xml"},
                new AKContentType {Extensao="xpm",ContentType="image/x-xpixmap"},
                new AKContentType {Extensao="xsl",ContentType="application/xml"},
                new AKContentType {Extensao="xlsx",ContentType="application/vnd.openxmlformats-officedocument.spreadsheetml.sheet"},
                new AKContentType {Extensao="xltx",ContentType="application/vnd.openxmlformats-officedocument.spreadsheetml.template"},
                new AKContentType {Extensao="xlsm",ContentType="application/vnd.ms-excel.sheet.macroEnabled.12"},
                new AKContentType {Extensao="xltm",ContentType="application/vnd.ms-excel.template.macroEnabled.12"},
                new AKContentType {Extensao="xlam",ContentType="application/vnd.ms-excel.addin.macroEnabled.12"},
                new AKContentType {Extensao="xlsb",ContentType="application/vnd.ms-excel.sheet.binary.macroEnabled.12"},
                new AKContentType {Extensao="xslt",ContentType="application/xslt+xml"},
                new AKContentType {Extensao="xul",ContentType="application/vnd.mozilla.xul+xml"},
                new AKContentType {Extensao="xwd",ContentType="image/x-xwindowdump"},
                new AKContentType {Extensao="xyz",ContentType="chemical/x-xyz"},
                new AKContentType {Extensao="zip",ContentType="application/zip"},
            };

            // A new list with newly created entries is returned on each call. Separately
            // constructed instances therefore never share a table, and changing one instance's
            // entries does not affect another.
            return colCont;
        }

        /// <summary>
        /// Método que retorna o tipo AKContentType, com o contentType do arquivo e a extensão
        /// </summary>
        /// <param name="pFileName">Nome do arquivo</param>
        /// <returns>Retorna a classe AKContentType preenchida</returns>
        public AKContentType AKContentTypeClasseObter(string pFileName)
        {
            // Path.GetExtension returns the part from the last period of the final path segment,
            // including that period, or an empty string when there is none. For example,
            // "C:\docs\Report.PDF" gives ".PDF", and "backup.tar.gz" gives only ".gz".
            string extensao = Path.GetExtension(pFileName);
            // The starting result is a new AKContentType with its properties at their initial
            // values. It is returned unchanged when the name has no extension.
            AKContentType retorno = new AKContentType();
            // Checking the length keeps Remove(0, 1) below from running on an empty string, where
            // removing one character would throw ArgumentOutOfRangeException.
            if (extensao.Length > 0)
            {
                // Lowercasing with the invariant culture makes the match case-insensitive against
                // the lowercase table, regardless of the current culture. Removing the first
                // character then drops the period, so ".PDF" becomes ".pdf" and then "pdf".
                extensao = extensao.ToLowerInvariant().Remove(0, 1);
                // Where filters with ordinary, ordinal string equality, and First takes the
                // earliest match in list order. DefaultIfEmpty supplies a new default
                // AKContentType when nothing matches, so First cannot throw here. Tracing
                // "photo.JPG": the key is "jpg", the scan reaches the jpg entry, and it returns
                // that entry with ContentType "image/jpeg". Tracing "backup.tar.gz": the key is
                // "gz", which has no entry, so the default instance comes back. The scan walks the
                // list linearly on every call.
                retorno = this.Where(m => m.Extensao == extensao).DefaultIfEmpty(new AKContentType()).First();
            }
            // The result is never null. A name without an extension and a name with an unknown
            // extension both produce a default instance, so callers cannot tell these two cases
            // apart from the returned object.
            return retorno;
        }

        /// <summary>
        /// Método que retorna o ContentType do arquivo
        /// </summary>
        /// <param name="pFileName">Nome do arquivo</param>
        /// <returns>Retorna o ContentType do arquivo</returns>
        public string AKContentTypeObter(string pFileName)
        {
            // The value is the ContentType held by the matched entry, such as "text/html" for
            // "index.html". When nothing matched, it is the default instance's ContentType, so
            // callers receive that initial value and must decide themselves how to treat an
            // unknown type.
            string retorno = AKContentTypeClasseObter(pFileName).ContentType;
            return retorno;
        }
    }
}
