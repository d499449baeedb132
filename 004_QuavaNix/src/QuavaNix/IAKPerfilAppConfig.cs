using System;
using System.Collections.Generic;

namespace QuavaNix
{
    /// <summary>
    /// Interface da classe 'AKPerfilAppConfig'.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.InterfaceType(
        System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [System.Runtime.InteropServices.Guid("5F27C548-638D-487B-B049-80D36ED84E80")]
    public interface IAKPerfilAppConfig
    {
        #region Propriedades

        /// <summary>
        /// IdCOMEmpresa.
        /// </summary>
        string IdCOMEmpresa { get; set; }

        /// <summary>
        /// IdAKPerfilApp.
        /// </summary>
        int IdAKPerfilApp { get; set; }

        /// <summary>
        /// Coleção de Configuracoes.
        /// </summary>
        System.Collections.Generic.List<Configuracoes> ConfiguracoesCol { get; set; }

        /// <summary>
        /// Coleção de Conexoes.
        /// </summary>
        System.Collections.Generic.List<Conexoes> ConexoesCol { get; set; }

        /// <summary>
        /// Informa o status do processamento
        /// </summary>
        RetornoStatus Status { set; get; }
        #endregion

    }
}
