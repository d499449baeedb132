/*
 * Dual COM contract with IdCOMEmpresa, an integer IdProjeto and a RetornoStatus. The first two
 * match the identifiers Integracao.BKRestoreRestauracaoConcluida sends.
 */
using System;
using System.Runtime.InteropServices;

namespace QuavaNix
{
    /// <summary>
    /// Interface da classe 'BKRestoreRestauracaoConcluida'.
    /// </summary>
    [Guid("812093EB-3C50-426E-85AE-480E09CC7114"), ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IBKRestoreRestauracaoConcluida
    {
        string IdCOMEmpresa { get; set; }
        int IdProjeto { get; set; }
        RetornoStatus Status { get; set; }
    }
}
