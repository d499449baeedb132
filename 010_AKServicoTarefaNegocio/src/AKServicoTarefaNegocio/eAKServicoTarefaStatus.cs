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
        Cancelado = 3,
        /// <summary>
        /// These aliases share values, so Pendente equals Ativo. ToString on 1 may yield any of the
        /// names that share it, and a switch cannot list both Ativo and Pendente.
        /// </summary>
        Pendente = Ativo, Agendada = Ativo, Executada = Concluido // nomes com que 015 e 016 leem Ativo e Concluido
    }

}
