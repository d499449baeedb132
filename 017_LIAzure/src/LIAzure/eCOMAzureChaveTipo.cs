namespace LIAzure
{
    /// <summary>
    /// Tipo da chave da conta Azure Storage da empresa (COMAzureChave.IdCOMAzureChaveTipo).
    /// </summary>
    public enum eCOMAzureChaveTipo : int
    {
        /// <summary>
        /// These values are stored in COMAzureChave.IdCOMAzureChaveTipo, so they must not be
        /// renumbered.
        /// </summary>
        StorageAccountConnection = 1,
        StorageAccountURL = 2
    }
}
