/*
 * Dual COM contract with string IdCOMEmpresa and Computador, an AppInstalacaoLogApp object and a
 * RetornoStatus, all with getters and setters.
 */
using System;
using System.Runtime.InteropServices;

namespace QuavaNix
{
    /// <summary>
    /// Interface da classe 'AppInstalacaoLog'.
    /// </summary>
    [Guid("3AE506DE-4E1E-4C1D-A466-81761B04F783"), ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IAppInstalacaoLog
    {
        string IdCOMEmpresa { get; set; }
        string Computador { get; set; }
        AppInstalacaoLogApp App { get; set; }
        RetornoStatus Status { get; set; }
    }
}
