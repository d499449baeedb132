/*
 * Dual COM contract with IdCOMEmpresa, an integer IdAKPerfilApp and an AKPerfilConexaoCol. It
 * declares no Status property.
 */
using System;
using System.Runtime.InteropServices;

namespace QuavaNix
{
    /// <summary>
    /// Interface da classe 'AKPerfilConexoes'.
    /// </summary>
    [Guid("7FC3F313-7A37-462D-AA9B-E2CF7E03E1CE"), ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IAKPerfilConexoes
    {
        string IdCOMEmpresa { get; set; }
        int IdAKPerfilApp { get; set; }
        AKPerfilConexaoCol Conexoes { get; set; }
    }
}
