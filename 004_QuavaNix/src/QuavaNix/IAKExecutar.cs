using System;

namespace QuavaNix
{
    /// <summary>
    /// Interface da classe 'AKExecutar'.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.InterfaceType(
        System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [System.Runtime.InteropServices.Guid("62D45F94-157B-4F12-A94D-47D3B053D73B")]
    public interface IAKExecutar
    {
        #region Propriedades

        /// <summary>
        /// IdCOMEmpresa.
        /// </summary>
        string IdCOMEmpresa { get; set; }

        /// <summary>
        /// Coleção de Acao.
        /// </summary>
        AcaoCol Acoes { get; set; }

        /// <summary>
        /// Informa o status do processamento
        /// </summary>
        RetornoStatus Status { set; get; }
        #endregion

    }
}
