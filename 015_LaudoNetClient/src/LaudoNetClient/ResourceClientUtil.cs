/*
 * Turns an eLaudoNetClientException code into a plain Exception whose Portuguese message is filled
 * from positional parameters. The exception is returned rather than thrown, so each caller decides
 * whether to throw it.
 */
using System;

namespace LaudoNetClient
    {
    public class ResourceClientUtil
        {
        /// <summary>
        /// Callers must pass as many parameters as the chosen message reads. EX_CAMPOINVALIDO and
        /// EX_ARQUIVOEXAMENAOEXISTE need two, while EX_TOKENINVALIDO needs none, and passing fewer
        /// raises IndexOutOfRangeException. For example, EX_CAMPOINVALIDO with {"Número do exame",
        /// "123"} yields "O campo Número do exame '123' não é válido".
        /// </summary>
        public static Exception ExceptionObter(eLaudoNetClientException peLaudoNetClientException, params String[] pParametros)
            {
            //1-Inicializar objeto
            String lNensagem = "...";

            //Verificar qual a exceção a ser lançada
            switch (peLaudoNetClientException)
                {
                case eLaudoNetClientException.EX_TAREFAATIVA:
                    lNensagem = String.Format("A Tarefa não pode ser executada pois existe uma tarefa anterior ainda ativa para o Exame: {0}", pParametros[0]);
                    break;
                case eLaudoNetClientException.EX_CAMPOINVALIDO:
                    lNensagem = String.Format("O campo {0} '{1}' não é válido", pParametros[0], pParametros[1]);
                    break;
                case eLaudoNetClientException.EX_DATADOEXAMEINVALIDA:
                    lNensagem = String.Format("Data do Exame '{0}' inválida", pParametros[0]);
                    break;
                case eLaudoNetClientException.EX_PAGINASINSUFICIENTES:
                    lNensagem = String.Format("Número de páginas do Exame '{0}' inválida", pParametros[0]);
                    break;
                case eLaudoNetClientException.EX_ARQUIVOEXAMENAOEXISTE:
                    lNensagem = String.Format("Os arquivos abaixo do exame '{0}' não foram localizados: {1}", pParametros[0], pParametros[1]);
                    break;
                case eLaudoNetClientException.EX_PASTAPDFNAOEXISTE:
                    lNensagem = String.Format("Pasta dos PDFs '{0}' não existe", pParametros[0]);
                    break;
                case eLaudoNetClientException.EX_TOKENINVALIDO:
                    lNensagem = String.Format("Token inválido");
                    break;
                case eLaudoNetClientException.EX_ERROAOOBTERCONTAINER:
                    lNensagem = String.Format("LIAzure - Erro ao obter o container: {0}", pParametros[0]);
                    break;
                case eLaudoNetClientException.EX_FALHAAUTENTICACAO:
                    lNensagem = String.Format("Falha na autenticação");
                    break;
                case eLaudoNetClientException.EX_EXAMENAOLOCALIZADO:
                    lNensagem = String.Format("Exame '{0}' não localizado.", pParametros[0]);
                    break;
                case eLaudoNetClientException.MaximumApplicationNumberReached:
                    lNensagem = String.Format("Limite de solicitações por segundo atingido");
                    break;
                case eLaudoNetClientException.UnusualProcessor:
                    lNensagem = String.Format("Processamento incomum no servidor: {0}", pParametros[0]);
                    break;
                case eLaudoNetClientException.Comunicacao:
                    lNensagem = String.Format("Falha na comunicação com o servidor");
                    break;
                case eLaudoNetClientException.ErroServicoIntegracao:
                    lNensagem = String.Format("Erro no serviço de integração: {0}", pParametros[0]);
                    break;
                }

            //2-Retornar exceção
            return new Exception(lNensagem);
        }
    }
}
