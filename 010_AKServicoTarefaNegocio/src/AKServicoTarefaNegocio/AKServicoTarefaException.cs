namespace AKServicoTarefaNegocio
{

    using System;

    #region eAKServicoTarefaException 
    /// <summary>
    /// Members take implicit values from zero in declaration order, so EX_SOBMEDIDA is 0 and also
    /// the default value. Inserting a member shifts every later value, which matters wherever these
    /// are stored or compared as integers. The summaries repeat the message texts built below, so a
    /// changed text must be changed in both places.
    /// </summary>
    public enum eAKServicoTarefaException
    {
        /// <summary>
        /// Sob medida.
        /// </summary>
        EX_SOBMEDIDA,
        /// <summary>
        /// É obrigatório o preenchimento do campo {0}
        /// </summary>
        EX_PREENCHIMENTOOBRIGATORIODOCAMPO,
        /// <summary>
        /// Número de caracteres do campo {0} '{1}' menor que o mínimo permitido '{2}'
        /// </summary>
        EX_CAMPOMENORQUEMINIMOPERMITIDO,
        /// <summary>
        /// Número de caracteres do campo {0} '{1}' maior que o máximo permitido '{2}'
        /// </summary>
        EX_CAMPOMAIORQUEMAXIMOPERMITIDO,
        /// <summary>
        /// Valor do campo {0} '{1}' menor que o mínimo permitido '{2}'
        /// </summary>
        EX_VALORDOCAMPOMENORQUEMINIMOPERMITIDO,
        /// <summary>
        /// Valor do campo {0} '{1}' maior que o máximo permitido '{2}'
        /// </summary>
        EX_VALORDOCAMPOMAIORQUEMAXIMOPERMITIDO,
        /// <summary>
        /// O campo {0} '{1}' já está cadastrado no Sistema
        /// </summary>
        EX_VALORJACADASTRADO,
        /// <summary>
        /// Relacione a um campo {0}
        /// </summary>
        EX_NECESSITARELACIONAMENTOAOCAMPO,
        /// <summary>
        /// O campo {0} '{1}' não é válido
        /// </summary>
        EX_CAMPOINVALIDO,
        /// <summary>
        /// A extensão do arquivo de imagem deve ser ou JPG, PNG ou GIF
        /// </summary>
        EX_EXTENSAODEARQUIVODEIMAGEMINVALIDA,
        /// <summary>
        /// O Nome deve ser completo com nome e sobrenome
        /// </summary>
        EX_NOMEINCOMPLETO,
        /// <summary>
        /// O campo {0} '{1}' já está associado a outro Usuário
        /// </summary>
        EX_CAMPOJAASSOCIADOAOUTROUSUARIO,
        /// <summary>
        /// Valor do campo {0} '{1}' está fora do intervalo permitido: entre '{2}' e '{3}'
        /// </summary>
        EX_VALORFORADEINTERVALO,
        /// <summary>
        /// O campo {0} '{1}' não foi localizado em {2} '{3}'
        /// </summary>
        EX_VALORNAOLOCALIZADOEMCLASSEPAI,
        /// <summary>
        /// O campo {0} '{1}' já está cadastrado para {2} '{3}'
        /// </summary>
        EX_VALORJACADASTRADOPARAOUTROCAMPO,
        /// <summary>
        /// O campo {0} não pode ser nulo
        /// </summary>
        EX_VALORNULO,
        /// <summary>
        /// O campo {0} '{1}' não é válido quando {2} for '{3}'
        /// </summary>
        EX_VALORINVALIDOPARAOUTROCAMPO,
        /// <summary>
        /// Extensão de arquivo inválida, deve ser .XLS ou .XLSX
        /// </summary>
        EX_FORMATOARQUIVOINVALIDO,
        /// <summary>
        /// Arquivo Excel no formato incorreto
        /// </summary>
        EX_FORMATOARQUIVOEXCELINVALIDO,
        /// <summary>
        /// Erro ao completar a consulta. Verifique o código da imagem (captcha) e o CNPJ
        /// </summary>
        EX_CONSULTACNPJ,
        /// <summary>
        /// Tarefa com status de 'Concluido' não pode ser alterada.
        /// </summary>
        EX_STATUSCONCLUIDO,
        /// <summary>
        /// Tarefa com status de 'Cancelado' não pode ser alterada.
        /// </summary>
        EX_STATUSCANCELADO,
        /// <summary>
        /// RegistrarFalhaDeExecucao - IdAKServicoTarefa 0 não existe, especifique um id válido.
        /// </summary>
        EX_IDAKSERVICOTAREFAINVALIDO,
        /// <summary>
        /// RegistrarFalhaDeExecucao - IdAKServicoTarefa {0} não localizado.
        /// </summary>
        EX_IDAKSERVICOTAREFANAOLOCALIZADO,
        /// <summary>
        /// Somente tarefas com status 'Ativo' podem registrar seus erros.
        /// </summary>
        EX_STATUSATIVO,
        /// <summary>
        /// É obrigatório especificar o código ou o texto do Erro
        /// </summary>
        EX_ERRONAOESPECIFICADO
    }
    #endregion


    /// <summary>
    /// Monta as exceções do serviço de tarefas
    /// </summary>
    public class AKServicoTarefaException
    {

        /// <summary>
        /// Traz a Exception configurada de acordo com o parametro peAKServicoTarefaException
        /// </summary>
        /// <param name="peAKServicoTarefaException">eAKServicoTarefaException, caso opção seja sob medida o texto da exceção será o primeiro texto passado no parametro pParametros</param>
        /// <param name="pCampoNomeAmigavel">Texto que irá formar a exceição</param>
        /// <param name="pParametros">Parametro que irá formar o texto da exceição</param>
        /// <returns></returns>
        public static Exception AKServicoTarefaExceptionObter(eAKServicoTarefaException peAKServicoTarefaException, String pCampoNomeAmigavel = "", params String[] pParametros)
        {
            // Stays empty when the value matches no case, for example an integer cast to this
            // enum, and the exception then carries an empty message.
            string lMensagem = string.Empty;


            // Each case reads a fixed number of pParametros. Passing fewer throws
            // IndexOutOfRangeException before any exception is built, and extra ones are ignored.
            // Cases with fixed text ignore both pCampoNomeAmigavel and pParametros.
            switch (peAKServicoTarefaException)
            {
                case eAKServicoTarefaException.EX_SOBMEDIDA:
                    // The first parameter is the whole message and pCampoNomeAmigavel is ignored,
                    // so (EX_SOBMEDIDA, "", "Texto") gives "Texto". A null first element throws
                    // NullReferenceException here.
                    lMensagem = pParametros[0].ToString();
                    break;
                case eAKServicoTarefaException.EX_PREENCHIMENTOOBRIGATORIODOCAMPO:
                    lMensagem = String.Format("É obrigatório o preenchimento do campo {0}", pCampoNomeAmigavel);
                    break;
                case eAKServicoTarefaException.EX_CAMPOMENORQUEMINIMOPERMITIDO:
                    // Takes two parameters: pParametros[0] fills {1} and pParametros[1] fills {2}.
                    // For example ("Nome", "2", "3") gives "Número de caracteres do campo Nome '2'
                    // menor que o mínimo permitido '3'". The next three cases use the same layout.
                    lMensagem = String.Format("Número de caracteres do campo {0} '{1}' menor que o mínimo permitido '{2}'", pCampoNomeAmigavel, pParametros[0], pParametros[1]);
                    break;
                case eAKServicoTarefaException.EX_CAMPOMAIORQUEMAXIMOPERMITIDO:
                    lMensagem = String.Format("Número de caracteres do campo {0} '{1}' maior que o máximo permitido '{2}'", pCampoNomeAmigavel, pParametros[0], pParametros[1]);
                    break;
                case eAKServicoTarefaException.EX_VALORDOCAMPOMENORQUEMINIMOPERMITIDO:
                    lMensagem = String.Format("Valor do campo {0} '{1}' menor que o mínimo permitido '{2}'", pCampoNomeAmigavel, pParametros[0], pParametros[1]);
                    break;
                case eAKServicoTarefaException.EX_VALORDOCAMPOMAIORQUEMAXIMOPERMITIDO:
                    lMensagem = String.Format("Valor do campo {0} '{1}' maior que o máximo permitido '{2}'", pCampoNomeAmigavel, pParametros[0], pParametros[1]);
                    break;
                case eAKServicoTarefaException.EX_VALORJACADASTRADO:
                    lMensagem = String.Format("O campo {0} '{1}' já está cadastrado no Sistema", pCampoNomeAmigavel, pParametros[0]);
                    break;
                case eAKServicoTarefaException.EX_NECESSITARELACIONAMENTOAOCAMPO:
                    lMensagem = String.Format("Relacione a um campo {0}", pCampoNomeAmigavel);
                    break;
                case eAKServicoTarefaException.EX_CAMPOINVALIDO:
                    lMensagem = String.Format("O campo {0} '{1}' não é válido", pCampoNomeAmigavel, pParametros[0]);
                    break;
                case eAKServicoTarefaException.EX_EXTENSAODEARQUIVODEIMAGEMINVALIDA:
                    lMensagem = "A extensão do arquivo de imagem deve ser ou JPG, PNG ou GIF";
                    break;
                case eAKServicoTarefaException.EX_NOMEINCOMPLETO:
                    lMensagem = "O Nome deve ser completo com nome e sobrenome";
                    break;
                case eAKServicoTarefaException.EX_CAMPOJAASSOCIADOAOUTROUSUARIO:
                    lMensagem = String.Format("O campo {0} '{1}' já está associado a outro Usuário", pCampoNomeAmigavel, pParametros[0]);
                    break;
                case eAKServicoTarefaException.EX_VALORFORADEINTERVALO:
                    // Needs three parameters: the value, then the lower and upper bounds.
                    // ("Idade", "150", "0", "120") gives "... campo Idade '150' está fora do
                    // intervalo permitido: entre '0' e '120'".
                    lMensagem = String.Format("Valor do campo {0} '{1}' está fora do intervalo permitido: entre '{2}' e '{3}'", pCampoNomeAmigavel, pParametros[0], pParametros[1], pParametros[2]);
                    break;
                case eAKServicoTarefaException.EX_VALORNAOLOCALIZADOEMCLASSEPAI:
                    // Three parameters: the value, then the name and the value of the other field
                    // that fill {2} and {3}. The two cases after the next one follow the same
                    // order.
                    lMensagem = String.Format("O campo {0} '{1}' não foi localizado em {2} '{3}'", pCampoNomeAmigavel, pParametros[0], pParametros[1], pParametros[2]);
                    break;
                case eAKServicoTarefaException.EX_VALORJACADASTRADOPARAOUTROCAMPO:
                    lMensagem = String.Format("O campo {0} '{1}' já está cadastrado para {2} '{3}'", pCampoNomeAmigavel, pParametros[0], pParametros[1], pParametros[2]);
                    break;
                case eAKServicoTarefaException.EX_VALORNULO:
                    lMensagem = String.Format("O campo {0} não pode ser nulo", pCampoNomeAmigavel);
                    break;
                case eAKServicoTarefaException.EX_VALORINVALIDOPARAOUTROCAMPO:
                    lMensagem = String.Format("O campo {0} '{1}' não é válido quando {2} for '{3}'", pCampoNomeAmigavel, pParametros[0], pParametros[1], pParametros[2]);
                    break;
                case eAKServicoTarefaException.EX_FORMATOARQUIVOINVALIDO:
                    lMensagem = "Extensão de arquivo inválida, deve ser .XLS ou .XLSX";
                    break;
                case eAKServicoTarefaException.EX_FORMATOARQUIVOEXCELINVALIDO:
                    lMensagem = "Arquivo Excel no formato incorreto";
                    break;
                case eAKServicoTarefaException.EX_CONSULTACNPJ:
                    lMensagem = "Erro ao completar a consulta. Verifique o código da imagem (captcha) e o CNPJ";
                    break;
                case eAKServicoTarefaException.EX_STATUSCONCLUIDO:
                    lMensagem = "Tarefa com status de 'Concluido' não pode ser alterada.";
                    break;
                case eAKServicoTarefaException.EX_STATUSCANCELADO:
                    lMensagem = "Tarefa com status de 'Cancelado' não pode ser alterada.";
                    break;
                case eAKServicoTarefaException.EX_IDAKSERVICOTAREFAINVALIDO:
                    // The id in this text is fixed at 0 and takes no parameter.
                    lMensagem = "RegistrarFalhaDeExecucao - IdAKServicoTarefa 0 não existe, especifique um id válido.";
                    break;
                case eAKServicoTarefaException.EX_IDAKSERVICOTAREFANAOLOCALIZADO:
                    // The id comes from pParametros[0], not from pCampoNomeAmigavel, so the call
                    // is (EX_IDAKSERVICOTAREFANAOLOCALIZADO, "", "42") and the second argument is
                    // ignored.
                    lMensagem = String.Format("RegistrarFalhaDeExecucao - IdAKServicoTarefa {0} não localizado.", pParametros[0]);
                    break;
                case eAKServicoTarefaException.EX_STATUSATIVO:
                    lMensagem = "Somente tarefas com status 'Ativo' podem registrar seus erros.";
                    break;
                case eAKServicoTarefaException.EX_ERRONAOESPECIFICADO:
                    lMensagem = "É obrigatório especificar o código ou o texto do Erro";
                    break;
            }

            // The exception is returned, not thrown, so callers must write throw
            // AKServicoTarefaExceptionObter(...). It is a plain Exception that holds only the
            // text, so the cases can be told apart only by Message, not by type.
            Exception lException = new Exception(lMensagem);

            return lException;
        }

    }

}
