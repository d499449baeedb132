/*
 * Dual COM contract for a single Chave and Valor string pair, both readable and writable, with no
 * status or identifier.
 */
using System;
using System.Runtime.InteropServices;

namespace QuavaNix
{
    /// <summary>
    /// Interface da classe 'Configuracoes'.
    /// </summary>
    [Guid("D007E089-68E3-4D8D-BFE0-1FBCF78348BE"), ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IConfiguracoes
    {
        string Chave { get; set; }
        string Valor { get; set; }
    }
}
