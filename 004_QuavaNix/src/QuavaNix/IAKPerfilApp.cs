using System;

namespace QuavaNix
{
    /// <summary>
    /// Interface da classe 'AKPerfilApp'.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.InterfaceType(
        System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [System.Runtime.InteropServices.Guid("A61C7D8B-CCCA-4967-BEAB-E2B8CDD57438")]
    public interface IAKPerfilApp
    {
        #region Propriedades

        /// <summary>
        /// IdCOMEmpresa.
        /// </summary>
        string IdCOMEmpresa { get; set; }

        /// <summary>
        /// Coleção de App.
        /// </summary>
        AppCol Apps { get; set; }

        /// <summary>
        /// Informa o status do processamento
        /// </summary>
        RetornoStatus Status { set; get; }
        #endregion

    }
}
