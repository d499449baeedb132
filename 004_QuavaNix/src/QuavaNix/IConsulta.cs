/*
 * Dual COM contract combining a ConsultaParametro object, an untyped ArrayList named Resultado and
 * a RetornoStatus, all read-write.
 */
using System;
using System.Runtime.InteropServices;

namespace QuavaNix
{
    /// <summary>
    /// Interface da classe 'Consulta'.
    /// </summary>
    [Guid("D521BC68-2CC3-4680-BA23-3C8FD6DF67CB"), ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IConsulta
    {
        ConsultaParametro Parametros { get; set; }
        System.Collections.ArrayList Resultado { get; set; }
        RetornoStatus Status { get; set; }
    }
}
