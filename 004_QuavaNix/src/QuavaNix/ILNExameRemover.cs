/*
 * Dual COM contract with string Empresa and ExameNumero plus a RetornoStatus. The company value is
 * named Empresa here rather than IdCOMEmpresa.
 */
using System;
using System.Runtime.InteropServices;

namespace QuavaNix
{
    /// <summary>
    /// Interface da classe 'LNExameRemover'.
    /// </summary>
    [Guid("6A1A0240-04F6-47D0-BECD-EEBA9EDE66C5"), ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ILNExameRemover
    {
        string Empresa { get; set; }
        string ExameNumero { get; set; }
        RetornoStatus Status { get; set; }
    }
}
