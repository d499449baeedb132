/*
 * Dual COM contract, reachable early- or late-bound, exposing a read-write IdCOMEmpresa, an
 * AplicativoReiniciarCol and a RetornoStatus.
 */
using System;
using System.Runtime.InteropServices;

namespace QuavaNix
{
    /// <summary>
    /// Interface da classe 'AKPerfilAppReiniciar'.
    /// </summary>
    [Guid("C4DC9A79-F923-4BA3-979C-11B22D27DF39"), ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IAKPerfilAppReiniciar
    {
        string IdCOMEmpresa { get; set; }
        AplicativoReiniciarCol AplicativosReiniciar { get; set; }
        RetornoStatus Status { get; set; }
    }
}
