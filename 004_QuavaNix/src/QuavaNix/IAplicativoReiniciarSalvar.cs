/*
 * Dual COM contract with integer IdApp and IdAppReiniciar and a nullable DataReinicio, so the
 * absence of a date can be held as null.
 */
using System;
using System.Runtime.InteropServices;

namespace QuavaNix
{
    /// <summary>
    /// Interface da classe 'AplicativoReiniciarSalvar'.
    /// </summary>
    [Guid("D1B77C6F-8266-4156-A428-15533DE82C6E"), ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IAplicativoReiniciarSalvar
    {
        int IdApp { get; set; }
        int IdAppReiniciar { get; set; }
        DateTime? DataReinicio { get; set; }
    }
}
