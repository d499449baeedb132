/*
 * Turns each eAKAppAtualizacaoClientException value into a Portuguese message, filling it from
 * pParametros. It returns the message wrapped in a plain Exception without throwing it.
 */
using System;

namespace AKAppAtualizacaoClient
{
    public enum eAKAppAtualizacaoClientException
    {
        EX_CAMPOINVALIDO,
        EX_TOKENINVALIDO,
        EX_ERROAOOBTERCONTAINER,
    }

    public class ResourceUtil
    {
        public static Exception ExceptionObter(eAKAppAtualizacaoClientException peExceptionUtil, String pNomeAmigavel = "", params String[] pParametros)
        {
            // This message stays for any enum value that no case matches.
            String mensagem = "...";

            switch (peExceptionUtil)
            {
                case eAKAppAtualizacaoClientException.EX_CAMPOINVALIDO:
                    // Needs at least two entries in pParametros, or indexing throws. For example,
                    // ("CPF", "123") gives "O campo CPF '123' não é válido".
                    mensagem = String.Format("O campo {0} '{1}' não é válido", pParametros[0], pParametros[1]);
                    break;
                case eAKAppAtualizacaoClientException.EX_TOKENINVALIDO:
                    mensagem = String.Format("Token inválido");
                    break;
                case eAKAppAtualizacaoClientException.EX_ERROAOOBTERCONTAINER:
                    // Only pParametros[0] is read here.
                    mensagem = String.Format("LIAzure - Erro ao obter o container: {0}", pParametros[0]);
                    break;
            }

            return new Exception(mensagem);
        }
    }
}
