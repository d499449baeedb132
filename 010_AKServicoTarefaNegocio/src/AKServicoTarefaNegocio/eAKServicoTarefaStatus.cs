namespace AKServicoTarefaNegocio
{
    /// <summary>
    /// Status de Tarefa
    /// </summary>
    public enum eAKServicoTarefaStatus
    {
        /// <summary>
        /// Ativo
        /// </summary>
        Ativo = 1,
        /// <summary>
        /// Concluido
        /// </summary>
        Concluido = 2,
        /// <summary>
        /// Cancelado
        /// </summary>
        Cancelado = 3
    }

}
