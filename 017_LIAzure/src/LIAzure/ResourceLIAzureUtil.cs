/*
 * Builds an Exception without throwing it, with the message chosen by an eLIAzureException value
 * and filled from pParametros where the message has a placeholder.
 */
using System;

namespace LIAzure
{
    public class ResourceLIAzureUtil
    {
        public static Exception ExceptionObter(eLIAzureException peLIAzureException, params String[] pParametros)
        {
            //1-Inicializar objeto
            String lMensagem = "...";

            //Verificar qual a exceção a ser lançada
            switch (peLIAzureException)
            {
                case eLIAzureException.EX_ERROINICIALIZACAO:
                    lMensagem = String.Format("LIAzure - Empresa não informada na inicialização");
                    break;
                case eLIAzureException.EX_ERROAOOBTERCONTAINER:
                    // Reads pParametros[0], so for this case callers must pass at least one
                    // parameter, or an IndexOutOfRangeException is raised.
                    lMensagem = String.Format("LIAzure - Erro ao obter o container: {0}", pParametros[0]);
                    break;
            }

            //2-Retornar exceção
            return new Exception(lMensagem);
        }
    }
}
