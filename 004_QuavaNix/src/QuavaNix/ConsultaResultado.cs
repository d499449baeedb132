/*
 * Holds one Id and Descricao pair, starting at 0 and an empty string, with no XML handling and
 * only the implicit parameterless constructor.
 */
using System;
using System.Runtime.InteropServices;

namespace QuavaNix
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("6BB4E86D-3CFD-47C1-8BB0-3EB30F329BAF")]
    public class ConsultaResultado
    {
        private int _Id = 0;
        private string _Descricao = string.Empty;

        public int Id { get => _Id; set => _Id = value; }
        public string Descricao { get => _Descricao; set => _Descricao = value; }
    }
}
