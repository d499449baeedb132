/*
 * Error codes that ExceptionObter maps to messages. Values are implicit from 0 in declaration
 * order, so inserting a member renumbers every later member.
 */
namespace LaudoNetClient
    {
    public enum eLaudoNetClientException : int
        {
        EX_TAREFAATIVA,
        EX_CAMPOINVALIDO,
        EX_DATADOEXAMEINVALIDA,
        EX_PAGINASINSUFICIENTES,
        EX_ARQUIVOEXAMENAOEXISTE,
        EX_PASTAPDFNAOEXISTE,
        EX_TOKENINVALIDO,
        EX_ERROAOOBTERCONTAINER,
        EX_FALHAAUTENTICACAO,
        EX_EXAMENAOLOCALIZADO,
        MaximumApplicationNumberReached,
        UnusualProcessor,
        Comunicacao,
        ErroServicoIntegracao
        }
}
