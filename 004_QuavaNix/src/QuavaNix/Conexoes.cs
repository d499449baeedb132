/*
 * Plain COM-visible holder of Nome, Provider and String, shaped like AKPerfilConexao but with no
 * XML reading or writing. Every property starts as an empty string.
 */
using System;
using System.Runtime.InteropServices;

namespace QuavaNix
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("7A01B3A1-6F8E-4688-A474-EBCD15689802")]
    public class Conexoes
    {
        private string _Nome = string.Empty;
        private string _Provider = string.Empty;
        private string _String = string.Empty;

        public string Nome { get => _Nome; set => _Nome = value; }
        public string Provider { get => _Provider; set => _Provider = value; }
        public string String { get => _String; set => _String = value; }

        public Conexoes()
        {
        }
    }
}
