namespace LIAzure
{
    /// <summary>
    /// Login na conta Azure Storage da empresa com a Chave que o RenbeNia devolve no Login.
    /// O login ativo vale para toda a aplicação: uma nova instância lê o ILIAzureLoginAtivo do último Login.
    /// </summary>
    public class LIAzureLogin
    {
        /// <summary>
        /// Static, so one login is shared by every instance and thread.
        /// </summary>
        private static LIAzure _LIAzureLoginAtivo;

        public LIAzure ILIAzureLoginAtivo
        {
            get { return _LIAzureLoginAtivo; }
        }

        /// <param name="pForcarLogin">Refaz o login mesmo que a empresa já tenha um login ativo.</param>
        public void Login(string pIdCOMEmpresa, string pChave, bool pForcarLogin)
        {
            // IdCOMEmpresa is read from the decrypted XML. If it differs from pIdCOMEmpresa, every
            // call logs in again.
            if (pForcarLogin || _LIAzureLoginAtivo == null || _LIAzureLoginAtivo.IdCOMEmpresa != pIdCOMEmpresa)
            {
                _LIAzureLoginAtivo = new LIAzure(pIdCOMEmpresa, pChave);
            }
        }
    }
}
