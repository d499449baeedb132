/*
 * Dual COM contract pairing IdCOMEmpresa with an AplicativoCol and a RetornoStatus, each readable
 * and writable by early- or late-bound clients.
 */
using System;
using System.Runtime.InteropServices;

namespace QuavaNix
{
    /// <summary>
    /// Interface da classe 'AKPerfilAppVersao'.
    /// </summary>
    [Guid("ECAE89FA-AB71-46F8-983A-46BB9C49A076"), ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IAKPerfilAppVersao
    {
        string IdCOMEmpresa { get; set; }
        AplicativoCol Aplicativos { get; set; }
        RetornoStatus Status { get; set; }
    }
}
