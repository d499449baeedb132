/*
 * Holds Id and Nome and maps them to and from a self-closing ExameTipo element with one attribute
 * each.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml;
using NORNERIO.Util;

namespace QuavaNix
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("7456C164-EED6-4692-9DE7-149F7BA89C37")]
    public class LNExameTipo
    {
        private int _Id = 0;
        private string _Nome = string.Empty;

        public int Id { get => _Id; set => _Id = value; }
        public string Nome { get => _Nome; set => _Nome = value; }

        public LNExameTipo()
        {
        }

        /// <summary>
        /// Needs a non-null node carrying both Id and Nome. Otherwise a NullReferenceException is
        /// thrown, as happens when the caller's SelectSingleNode found no ExameTipo child.
        /// </summary>
        public LNExameTipo(XmlNode pExameTipo)
        {
            Id = AKInt.Converter(pExameTipo.Attributes["Id"].Value, 0);
            Nome = AKString.XMLParaTexto(pExameTipo.Attributes["Nome"].Value);
        }

        public string XMLObter()
        {
            // For Id 12 the output begins <ExameTipo Id='12' Nome=' and ends with the text
            // returned by AKString.TextoParaXML for Nome, followed by '/>.
            return string.Format("<ExameTipo Id='{0}' Nome='{1}'/>", Id, AKString.TextoParaXML(Nome));
        }
    }
}
