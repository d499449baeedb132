/*
 * Builds plain Exception objects whose Portuguese message is chosen by an eAKBackupClientException
 * code and filled with the caller's parameters.
 */
using System;

namespace AKBackupClient
{
   
    public enum eAKBackupClientException
    {
        EX_CAMPOINVALIDO,
        EX_ERROBACKUP,
        EX_TOKENINVALIDO,
        EX_ERROAOOBTERCONTAINER
    }

    public class ResourceUtil
    {
        /// <summary>
        /// pParametros must hold two values for EX_CAMPOINVALIDO and one for EX_ERROBACKUP or
        /// EX_ERROAOOBTERCONTAINER, otherwise indexing throws IndexOutOfRangeException;
        /// EX_TOKENINVALIDO needs none.
        /// </summary>
        public static Exception ExceptionObter(eAKBackupClientException peExceptionUtil, string pNomeAmigavel = "", params string[] pParametros)
        {
            // A code matched by no case keeps this message.
            string sMsg = "...";

            switch (peExceptionUtil)
            {
                case eAKBackupClientException.EX_CAMPOINVALIDO:
                    sMsg = string.Format("O campo {0} '{1}' não é válido", pParametros[0], pParametros[1]);
                    break;
                case eAKBackupClientException.EX_ERROBACKUP:
                    sMsg = string.Format("Erro ao executar o backup: {0}", pParametros[0]);
                    break;
                case eAKBackupClientException.EX_TOKENINVALIDO:
                    sMsg = string.Format("Token inválido");
                    break;
                case eAKBackupClientException.EX_ERROAOOBTERCONTAINER:
                    sMsg = string.Format("LIAzure - Erro ao obter o container: {0}", pParametros[0]);
                    break;
                default:
                    break;
            }

            return new Exception(sMsg);
        }

    }
}
