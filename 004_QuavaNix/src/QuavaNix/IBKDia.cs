/*
 * Dual COM contract of five read-write members: integers DiaDaSemana, IdBackupDBTipo and
 * Quantidade, and nullable Inicio and Fim dates.
 */
using System;
using System.Runtime.InteropServices;

namespace QuavaNix
{
    /// <summary>
    /// Interface da classe 'BKDia'.
    /// </summary>
    [Guid("986EC97A-FC86-4816-8406-301E2064FF13"), ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IBKDia
    {
        int DiaDaSemana { get; set; }
        int IdBackupDBTipo { get; set; }
        DateTime? Inicio { get; set; }
        DateTime? Fim { get; set; }
        int Quantidade { get; set; }
    }
}
