/*
 * Dual COM contract with IdCOMEmpresa and a CedenteSacadoCol exposed as CedenteSacadosCol, with no
 * status property.
 */
using System;
using System.Runtime.InteropServices;

namespace QuavaNix
{
    /// <summary>
    /// Interface da classe 'Lancamentos'.
    /// </summary>
    [Guid("E17563DD-D148-4B8B-AF2C-BE5D6B5E1D87"), ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ILancamentos
    {
        string IdCOMEmpresa { get; set; }
        CedenteSacadoCol CedenteSacadosCol { get; set; }
    }
}
