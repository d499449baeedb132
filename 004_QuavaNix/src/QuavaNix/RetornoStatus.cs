/*
 * Holds a numeric result code and a message and writes them as a self-closing status element.
 */
using System;
using System.Runtime.InteropServices;
using NORNERIO.Util;

namespace QuavaNix
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("D02F9AA7-3CAB-445E-ADFE-B28A9A15B04C")]
    public class RetornoStatus
    {
        private int _Codigo = 0;
        private string _Mensagem = string.Empty;

        public int Codigo { get => _Codigo; set => _Codigo = value; }
        public string Mensagem { get => _Mensagem; set => _Mensagem = value; }

        public string XMLObter()
        {
            // These lowercase element and attribute names are the ones Pessoa's loader looks for.
            return string.Format("<status codigo='{0}' mensagem='{1}'/>", Codigo, AKString.TextoParaXML(Mensagem));
        }
    }
}
