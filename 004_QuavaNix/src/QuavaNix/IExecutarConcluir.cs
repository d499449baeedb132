/*
 * Dual COM contract with IdCOMEmpresa, an integer IdAcao and a RetornoStatus, all read-write for
 * early- or late-bound COM clients.
 */
using System;
using System.Runtime.InteropServices;

namespace QuavaNix
{
    /// <summary>
    /// Interface da classe 'ExecutarConcluir'.
    /// </summary>
    [Guid("6E5427B4-1602-41D4-AFC9-03F05B7AC962"), ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IExecutarConcluir
    {
        string IdCOMEmpresa { get; set; }
        int IdAcao { get; set; }
        RetornoStatus Status { get; set; }
    }
}
