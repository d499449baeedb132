/*
 * Dual COM contract of a Token string, a Chave string and a RetornoStatus, each with a getter and
 * a setter.
 */
using System;
using System.Runtime.InteropServices;

namespace QuavaNix
{
    /// <summary>
    /// Interface da classe 'LNLogin'.
    /// </summary>
    [Guid("A08082C5-C3B5-4F6A-A907-7E8357F76DEB"), ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ILNLogin
    {
        string Token { get; set; }
        string Chave { get; set; }
        RetornoStatus Status { get; set; }
    }
}
