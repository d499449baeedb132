/*
 * Error codes that ResourceLIAzureUtil.ExceptionObter turns into messages.
 */
namespace LIAzure
{
    public enum eLIAzureException : int
    {
        EX_ERROINICIALIZACAO,
        EX_ERROAOOBTERCONTAINER
    }
}
