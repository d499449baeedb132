namespace NORNERIO.Util {
    /// <summary>
    /// Enumerador das classes de exceção personalizadas do AKFramework.
    /// </summary>
    public enum eAKException {
        /// <summary>
        /// Exceção sob medida.
        /// </summary>
        EX_SOBMEDIDA = 0,
        /// <summary>
        /// Preenchimento obrigatório do campo '{0}'.
        /// </summary>
        EX_PREENCHIMENTOOBRIGATORIODOCAMPO = 1,
        /// <summary>
        /// Valor do campo '{0}' menor que o mínimo permitido '{1}'.
        /// </summary>
        EX_CAMPOMENORQUEMINIMOPERMITIDO = 2,
        /// <summary>
        /// Valor do campo '{0}' maior que o máximo permitido '{1}'.
        /// </summary>
        EX_CAMPOMAIORQUEMAXIMOPERMITIDO = 3,
        /// <summary>
        /// Valor '{0}' menor que o mínimo permitido '{1}'.
        /// </summary>
        EX_VALORDOCAMPOMENORQUEMINIMOPERMITIDO = 4,
        /// <summary>
        /// Valor '{0}' maior que o máximo permitido '{1}'.
        /// </summary>
        EX_VALORDOCAMPOMAIORQUEMAXIMOPERMITIDO = 5,
        /// <summary>
        /// Valor '{0}' do campo '{1}' já cadastrado.
        /// </summary>
        EX_VALORJACADASTRADO = 6,
        /// <summary>
        /// Necessário relacionamento ao campo '{0}'.
        /// </summary>
        EX_NECESSITARELACIONAMENTOAOCAMPO = 7,
        /// <summary>
        /// Campo '{0}' inválido.
        /// </summary>
        EX_CAMPOINVALIDO = 8,
        /// <summary>
        /// Campo '{0}' não localizado.
        /// </summary>
        EX_CAMPONAOLOCALIZADO = 9,
        /// <summary>
        /// '{0}' não implementado.
        /// </summary>
        EX_NAOIMPLEMENTADO = 10,
        /// <summary>
        /// Extensão do arquivo de imagem '{0}' inválida, o formato aceito é '{1}'.
        /// </summary>
        EX_EXTENSAODEARQUIVODEIMAGEMINVALIDA = 11,
        /// <summary>
        /// Nome incompleto, nome com mínimo de 2 palavras.
        /// </summary>
        EX_NOMEINCOMPLETO = 12,
        /// <summary>
        /// Campo '{0}' já associado ao usuário '{1}'.
        /// </summary>
        EX_CAMPOJAASSOCIADOAOUTROUSUARIO = 13,
        /// <summary>
        /// Valor '{0}' do campo '{1}' está fora do intervalo '{2}'.
        /// </summary>
        EX_VALORFORADEINTERVALO = 14,
        /// <summary>
        /// Valor '{0}' do campo '{1}' não localizado na listagem do campo '{2}'.
        /// </summary>
        EX_VALORNAOLOCALIZADOEMCLASSEPAI = 15,
        /// <summary>
        /// Valor '{0}' do campo '{1}' já cadastrado para outro campo '{2}'.
        /// </summary>
        EX_VALORJACADASTRADOPARAOUTROCAMPO = 16,
        /// <summary>
        /// Valor do campo '{0}' nulo.
        /// </summary>
        EX_VALORNULO = 17,
        /// <summary>
        /// Valor inválido '{0}' para campo '{1}'.
        /// </summary>
        EX_VALORINVALIDOPARAOUTROCAMPO = 18,
        /// <summary>
        /// Formato de arquivo inválido, formato aceito é '{0}'.
        /// </summary>
        EX_FORMATOARQUIVOINVALIDO = 19,
        /// <summary>
        /// Erro na execução do comando '{0}' do arquivo '{1}': '{2}'.
        /// </summary>
        EX_FORMATOARQUIVOEXCELINVALIDO = 20,
        /// <summary>
        /// Erro ao consultar o CNPJ.
        /// </summary>
        EX_CONSULTACNPJ = 21,
        /// <summary>
        /// Acesso não autorizado.
        /// </summary>
        EX_ACESSONAOAUTORIZADO = 22,
        /// <summary>
        /// Nome '{0}' vazio ou inválido, formato aceitável 'x {1}'.
        /// </summary>
        EX_NOMEVAZIOOUINVALIDO = 23,
        /// <summary>
        /// Dois pontos '{0}' utilizado indevidamente na pasta '{1}'.
        /// </summary>
        EX_DOISPONTOSUSADOINDEVIDAMENTE = 24,
        /// <summary>
        /// Parâmetros {0} inválidos.
        /// </summary>
        EX_PARAMETROSINVALIDOS = 25,
        /// <summary>
        /// Arquivo '{0}' não encontrado.
        /// </summary>
        EX_ARQUIVONAOENCONTRADO = 26,
        /// <summary>
        /// Pasta '{0}' não localizada na drive '{1}'.
        /// </summary>
        EX_PASTAOUDISCONAOEXISTE = 27,
        /// <summary>
        /// DRIVE '{0}' não encontrada.
        /// </summary>
        EX_DRIVENAOENCONTRADO = 28,
        /// <summary>
        /// Erro de leitura do arquivo '{0}'.
        /// </summary>
        EX_LEITURADEARQUIVO = 29,
        /// <summary>
        /// Tamanho máximo do nome excedido, tamanho máximo aceito '{0}' atual '{1}' do nome '{2}'.
        /// </summary>
        EX_TAMANHOMAXIMODONOME = 30,
        /// <summary>
        /// Sistema em modo somente leitura.
        /// </summary>
        EX_SOMENTELEITURA = 31,
        /// <summary>
        /// Já existe arquivo com o caminho '{0}'.
        /// </summary>
        EX_ARQUIVOJAEXISTE = 32,
        /// <summary>
        /// Pasta '{0}' não encontrada.
        /// </summary>
        EX_PASTANAOENCONTRADA = 33,
        /// <summary>
        /// Erro ao {0}: arquivo não encontrado.
        /// </summary>
        AKTXT000255 = 255,
        /// <summary>
        /// Erro ao {0}: pasta não encontrada.
        /// </summary>
        AKTXT000103 = 103
    }
}
