/*
 * Dual COM contract with three read-write properties: the company identifier, a single
 * AplicativoReiniciarSalvar rather than a collection, and a RetornoStatus.
 */
using System;
using System.Runtime.InteropServices;

namespace QuavaNix
{
    /// <summary>
    /// Interface da classe 'AKPerfilAppReiniciarSalvar'.
    /// </summary>
    [Guid("F7EDBEC6-0746-4037-AE1F-19B4193F274D"), ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IAKPerfilAppReiniciarSalvar
    {
        string IdCOMEmpresa { get; set; }
        AplicativoReiniciarSalvar AppReiniciarSalvar { get; set; }
        RetornoStatus Status { get; set; }
    }
}
