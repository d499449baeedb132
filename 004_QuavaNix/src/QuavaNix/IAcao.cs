/*
 * Dual COM contract of three read-write values: the integers IdAcao and IdBD, and the Instrucao
 * string.
 */
using System;
using System.Runtime.InteropServices;

namespace QuavaNix
{
    /// <summary>
    /// Interface da classe 'Acao'.
    /// </summary>
    [Guid("823AE1DB-EA61-4D93-9532-78AB74C73C42"), ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IAcao
    {
        int IdAcao { get; set; }
        int IdBD { get; set; }
        string Instrucao { get; set; }
    }
}
