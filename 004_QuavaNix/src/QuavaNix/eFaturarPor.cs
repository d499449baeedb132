using System;
using System.Runtime.InteropServices;

namespace QuavaNix
{
    /// <summary>
    /// Quem é faturado pelo exame (Exame.Id_FaturarPor).
    /// </summary>
    [ComVisible(true)]
    public enum eFaturarPor
    {
        Convenio = 1,
        Paciente,
        Procedencia
    }
}
