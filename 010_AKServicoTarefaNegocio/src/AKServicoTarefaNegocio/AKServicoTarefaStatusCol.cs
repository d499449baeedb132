namespace AKServicoTarefaNegocio
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Coleção de AKServicoTarefaStatus
    /// </summary>
    [Serializable()]
    public class AKServicoTarefaStatusCol : List<AKServicoTarefaStatus>
    {
        /// <summary>
        /// Construtor AKServicoTarefaStatusCol
        /// </summary>
        public AKServicoTarefaStatusCol()
        {
        }

        /// <summary>
        /// Construtor AKServicoTarefaStatusCol
        /// </summary>
        /// <param name="pRetornarTodosRegistros">True para retornar todos os registros</param>
        public AKServicoTarefaStatusCol(Boolean pRetornarTodosRegistros)
        {
            // Every constructor with arguments fills this list through the data layer while it is
            // being constructed. Whatever that layer throws propagates out of the new expression,
            // and the list then never exists.
            AKServicoTarefaDados.AKServicoTarefaStatusDados lAKServicoTarefaStatusDados = new AKServicoTarefaDados.AKServicoTarefaStatusDados();
            // A null order and 0, 0 paging, which the paging overloads document as the first page
            // with all rows. The Boolean result stays local, so callers see the outcome only
            // through the items added to this list.
            Boolean lRetorno = lAKServicoTarefaStatusDados.ObterColecao<AKServicoTarefaStatus>(this, pRetornarTodosRegistros, null, 0, 0);
        }

        /// <summary>
        /// Construtor AKServicoTarefaStatusCol
        /// </summary>
        /// <param name="pRetornarTodosRegistros">True para retornar todos os registros</param>
        /// <param name="pOrderBy">Ordenação obrigatória</param>
        public AKServicoTarefaStatusCol(Boolean pRetornarTodosRegistros, String pOrderBy)
        {
            AKServicoTarefaDados.AKServicoTarefaStatusDados lAKServicoTarefaStatusDados = new AKServicoTarefaDados.AKServicoTarefaStatusDados();
            // Same as the previous constructor, but with the caller's ordering passed through
            // unchanged.
            Boolean lRetorno = lAKServicoTarefaStatusDados.ObterColecao<AKServicoTarefaStatus>(this, pRetornarTodosRegistros, pOrderBy, 0, 0);
        }

        /// <summary>
        /// Construtor AKServicoTarefaStatusCol
        /// </summary>
        /// <param name="pRetornarTodosRegistros">True para retornar todos os registros</param>
        /// <param name="pOrderBy">Ordenação obrigatória</param>
        /// <param name="startRowIndex">Página inicial, zero irá retornar a primeira página</param>
        /// <param name="maximumRows">Número máximo de registros a serem retornados, zero para todos os registros</param>
        public AKServicoTarefaStatusCol(Boolean pRetornarTodosRegistros, String pOrderBy, Int32 startRowIndex, Int32 maximumRows)
        {
            AKServicoTarefaDados.AKServicoTarefaStatusDados lAKServicoTarefaStatusDados = new AKServicoTarefaDados.AKServicoTarefaStatusDados();
            // startRowIndex and maximumRows are forwarded as given. A maximumRows of zero is
            // documented as returning all rows.
            Boolean lRetorno = lAKServicoTarefaStatusDados.ObterColecao<AKServicoTarefaStatus>(this, pRetornarTodosRegistros, pOrderBy, startRowIndex, maximumRows);
        }

        /// <summary>
        /// Construtor AKServicoTarefaStatusCol
        /// </summary>
        /// <param name="pAKServicoTarefaStatus">Classe AKServicoTarefaStatus com os parametros a serem utilizados na consulta, todos para consulta where and</param>
        /// <param name="pOrderBY">Ordenação or vazio.</param>
        public AKServicoTarefaStatusCol(AKServicoTarefaStatus pAKServicoTarefaStatus, String pOrderBY)
        {
            AKServicoTarefaDados.AKServicoTarefaStatusDados lAKServicoTarefaStatusDados = new AKServicoTarefaDados.AKServicoTarefaStatusDados();
            // The entity instance serves as the query template, and paging is fixed at 0, 0. When
            // the first argument is the literal null, this overload and (String, String) both
            // apply, so the call is ambiguous and will not compile unless the null is cast.
            Boolean lRetorno = lAKServicoTarefaStatusDados.ObterColecaoPorParametros<AKServicoTarefaStatus>(this, pAKServicoTarefaStatus, pOrderBY, 0, 0);
        }

        /// <summary>
        /// Construtor AKServicoTarefaStatusCol
        /// </summary>
        /// <param name="pAKServicoTarefaStatus">Classe AKServicoTarefaStatus com os parametros a serem utilizados na consulta, todos para consulta where and</param>
        /// <param name="pOrderBY">Ordenação or vazio.</param>
        /// <param name="startRowIndex">Página inicial, zero irá retornar a primeira página</param>
        /// <param name="maximumRows">Número máximo de registros a serem retornados, zero para todos os registros</param>
        public AKServicoTarefaStatusCol(AKServicoTarefaStatus pAKServicoTarefaStatus, String pOrderBY, Int32 startRowIndex, Int32 maximumRows)
        {
            AKServicoTarefaDados.AKServicoTarefaStatusDados lAKServicoTarefaStatusDados = new AKServicoTarefaDados.AKServicoTarefaStatusDados();
            Boolean lRetorno = lAKServicoTarefaStatusDados.ObterColecaoPorParametros<AKServicoTarefaStatus>(this, pAKServicoTarefaStatus, pOrderBY, startRowIndex, maximumRows);
        }

        /// <summary>
        /// Construtor AKServicoTarefaStatusCol
        /// </summary>
        /// <param name="pWhere">Filtro a ser utilizado.</param>
        /// <param name="pOrderBY">Ordenação a ser utilizada.</param>
        public AKServicoTarefaStatusCol(String pWhere, String pOrderBY)
        {
            AKServicoTarefaDados.AKServicoTarefaStatusDados lAKServicoTarefaStatusDados = new AKServicoTarefaDados.AKServicoTarefaStatusDados();
            // pWhere and pOrderBY reach the data layer exactly as received; this class neither
            // alters nor checks them.
            Boolean lRetorno = lAKServicoTarefaStatusDados.ObterColecaoPorParametros<AKServicoTarefaStatus>(this, pWhere, pOrderBY, 0, 0);
        }

        /// <summary>
        /// Construtor AKServicoTarefaStatusCol
        /// </summary>
        /// <param name="pFrom">From, se vazio irá assumir table AKServicoTarefaStatus.</param>
        /// <param name="pWhere">Filtro a ser utilizado.</param>
        /// <param name="pOrderBY">Ordenação a ser utilizada.</param>
        public AKServicoTarefaStatusCol(String pFrom, String pWhere, String pOrderBY)
        {
            AKServicoTarefaDados.AKServicoTarefaStatusDados lAKServicoTarefaStatusDados = new AKServicoTarefaDados.AKServicoTarefaStatusDados();
            // Differs from (pWhere, pOrderBY) only by the leading pFrom, so a two-string call
            // always means a filter and an order, never a From.
            Boolean lRetorno = lAKServicoTarefaStatusDados.ObterColecaoPorParametros<AKServicoTarefaStatus>(this, pFrom, pWhere, pOrderBY, 0, 0);
        }

        /// <summary>
        /// Construtor AKServicoTarefaStatusCol
        /// </summary>
        /// <param name="pWhere">Filtro a ser utilizado.</param>
        /// <param name="pOrderBY">Ordenação a ser utilizada.</param>
        /// <param name="startRowIndex">Página inicial, zero irá retornar a primeira página</param>
        /// <param name="maximumRows">Número máximo de registros a serem retornados, zero para todos os registros</param>
        public AKServicoTarefaStatusCol(String pWhere, String pOrderBY, Int32 startRowIndex, Int32 maximumRows)
        {
            AKServicoTarefaDados.AKServicoTarefaStatusDados lAKServicoTarefaStatusDados = new AKServicoTarefaDados.AKServicoTarefaStatusDados();
            Boolean lRetorno = lAKServicoTarefaStatusDados.ObterColecaoPorParametros<AKServicoTarefaStatus>(this, pWhere, pOrderBY, startRowIndex, maximumRows);
        }

        /// <summary>
        /// The fullest string form: From, filter, order and paging all go to the data layer. The
        /// shorter string overloads are this call with pFrom omitted, paging at 0, 0, or both.
        /// </summary>
        public AKServicoTarefaStatusCol(String pFrom, String pWhere, String pOrderBY, Int32 startRowIndex, Int32 maximumRows)
        {
            AKServicoTarefaDados.AKServicoTarefaStatusDados lAKServicoTarefaStatusDados = new AKServicoTarefaDados.AKServicoTarefaStatusDados();
            Boolean lRetorno = lAKServicoTarefaStatusDados.ObterColecaoPorParametros<AKServicoTarefaStatus>(this, pFrom, pWhere, pOrderBY, startRowIndex, maximumRows);
        }

        #region Operações 

        /// <summary>
        /// Obtem todos os registros na tabela AKServicoTarefaStatus
        /// </summary>
        /// <param name="pRetornarTodosRegistros">True para retornar todos os registros</param>
        /// <returns>Classe AKServicoTarefaStatusCol</returns>
        public AKServicoTarefaStatusCol ObterColecao(Boolean pRetornarTodosRegistros)
        {
            // Returns a new collection and never fills or changes the instance it is called on, so
            // col.ObterColecao(true) leaves col as it was. All the ObterColecao overloads below
            // behave this way.
            return new AKServicoTarefaStatusCol(pRetornarTodosRegistros);
        }


        /// <summary>
        /// Obtem todos os registros na tabela AKServicoTarefaStatus
        /// </summary>
        /// <param name="pRetornarTodosRegistros">True para retornar todos os registros</param>
        /// <param name="pOrderBy">Ordenação obrigatória</param>
        /// <returns>Classe AKServicoTarefaStatusCol</returns>
        public AKServicoTarefaStatusCol ObterColecao(Boolean pRetornarTodosRegistros, String pOrderBy)
        {
            return new AKServicoTarefaStatusCol(pRetornarTodosRegistros, pOrderBy);
        }

        /// <summary>
        /// Obtem todos os registros na tabela AKServicoTarefaStatus
        /// </summary>
        /// <param name="pRetornarTodosRegistros">True para retornar todos os registros</param>
        /// <param name="pOrderBy">Ordenação obrigatória</param>
        /// <param name="startRowIndex">Página inicial, zero irá retornar a primeira página</param>
        /// <param name="maximumRows">Número máximo de registros a serem retornados, zero para todos os registros</param>
        /// <returns>Classe AKServicoTarefaStatusCol</returns>
        public AKServicoTarefaStatusCol ObterColecao(Boolean pRetornarTodosRegistros, String pOrderBy, Int32 startRowIndex, Int32 maximumRows)
        {
            return new AKServicoTarefaStatusCol(pRetornarTodosRegistros, pOrderBy, startRowIndex, maximumRows);
        }

        /// <summary>
        /// Obtem registros na tabela AKServicoTarefaStatus
        /// </summary>
        /// <param name="pAKServicoTarefaStatus">Classe AKServicoTarefaStatus com os parametros a serem utilizados na consulta, todos para consulta where and</param>
        /// <param name="pOrderBY">Ordenação or vazio.</param>
        /// <returns>Classe AKServicoTarefaStatusCol</returns>
        public AKServicoTarefaStatusCol ObterColecao(AKServicoTarefaStatus pAKServicoTarefaStatus, String pOrderBY)
        {
            // The same template rule applies: a literal null first argument needs a cast to pick
            // between this overload and the (String, String) one.
            return new AKServicoTarefaStatusCol(pAKServicoTarefaStatus, pOrderBY);
        }

        /// <summary>
        /// Obtem registros na tabela AKServicoTarefaStatus
        /// </summary>
        /// <param name="pAKServicoTarefaStatus">Classe AKServicoTarefaStatus com os parametros a serem utilizados na consulta, todos para consulta where and</param>
        /// <param name="pOrderBY">Ordenação or vazio.</param>
        /// <param name="startRowIndex">Página inicial, zero irá retornar a primeira página</param>
        /// <param name="maximumRows">Número máximo de registros a serem retornados, zero para todos os registros</param>
        /// <returns>Classe AKServicoTarefaStatusCol</returns>
        public AKServicoTarefaStatusCol ObterColecao(AKServicoTarefaStatus pAKServicoTarefaStatus, String pOrderBY, Int32 startRowIndex, Int32 maximumRows)
        {
            return new AKServicoTarefaStatusCol(pAKServicoTarefaStatus, pOrderBY, startRowIndex, maximumRows);
        }

        /// <summary>
        /// Obtem registros na tabela AKServicoTarefaStatus
        /// </summary>
        /// <param name="pWhere">Filtro a ser utilizado.</param>
        /// <param name="pOrderBY">Ordenação a ser utilizada.</param>
        /// <returns>Classe AKServicoTarefaStatusCol</returns>
        public AKServicoTarefaStatusCol ObterColecao(String pWhere, String pOrderBY)
        {
            return new AKServicoTarefaStatusCol(pWhere, pOrderBY);
        }

        /// <summary>
        /// Obtem registros na tabela AKServicoTarefaStatus
        /// </summary>
        /// <param name="pFrom">From, se vazio irá assumir table AKServicoTarefaStatus.</param>
        /// <param name="pWhere">Filtro a ser utilizado.</param>
        /// <param name="pOrderBY">Ordenação a ser utilizada.</param>
        /// <returns>Classe AKServicoTarefaStatusCol</returns>
        public AKServicoTarefaStatusCol ObterColecao(String pFrom, String pWhere, String pOrderBY)
        {
            return new AKServicoTarefaStatusCol(pFrom, pWhere, pOrderBY);
        }

        /// <summary>
        /// Obtem registros na tabela AKServicoTarefaStatus
        /// </summary>
        /// <param name="pWhere">Filtro a ser utilizado.</param>
        /// <param name="pOrderBY">Ordenação a ser utilizada.</param>
        /// <param name="startRowIndex">Página inicial, zero irá retornar a primeira página</param>
        /// <param name="maximumRows">Número máximo de registros a serem retornados, zero para todos os registros</param>
        /// <returns>Classe AKServicoTarefaStatusCol</returns>
        public AKServicoTarefaStatusCol ObterColecao(String pWhere, String pOrderBY, Int32 startRowIndex, Int32 maximumRows)
        {
            return new AKServicoTarefaStatusCol(pWhere, pOrderBY, startRowIndex, maximumRows);
        }

        /// <summary>
        /// Obtem registros na tabela AKServicoTarefaStatus
        /// </summary>
        /// <param name="pFrom">From, se vazio irá assumir table AKServicoTarefaStatus.</param>
        /// <param name="pWhere">Filtro a ser utilizado.</param>
        /// <param name="pOrderBY">Ordenação a ser utilizada.</param>
        /// <param name="startRowIndex">Página inicial, zero irá retornar a primeira página</param>
        /// <param name="maximumRows">Número máximo de registros a serem retornados, zero para todos os registros</param>
        /// <returns>Classe AKServicoTarefaStatusCol</returns>
        public AKServicoTarefaStatusCol ObterColecao(String pFrom, String pWhere, String pOrderBY, Int32 startRowIndex, Int32 maximumRows)
        {
            return new AKServicoTarefaStatusCol(pFrom, pWhere, pOrderBY, startRowIndex, maximumRows);
        }


        /// <summary>
        /// Obtém a quantidade de registros na tabela AKServicoTarefaStatus
        /// </summary>
        /// <param name="pRetornarTodosRegistros">True para retornar todos os registros</param>
        /// <param name="pOrderBy">Ordenação obrigatória</param>
        /// <param name="startRowIndex">Página inicial, zero irá retornar a primeira página</param>
        /// <param name="maximumRows">Número máximo de registros a serem retornados, zero para todos os registros</param>
        /// <returns>Quantidade de registros na tabela</returns>
        public Int32 ObterColecaoCount(Boolean pRetornarTodosRegistros, String pOrderBy, Int32 startRowIndex, Int32 maximumRows)
        {
            AKServicoTarefaDados.AKServicoTarefaStatusDados lAKServicoTarefaStatusDados = new AKServicoTarefaDados.AKServicoTarefaStatusDados();
            // Only the table count is requested. The order and paging arguments do not affect it,
            // so the result is the full total rather than the size of one page.
            return lAKServicoTarefaStatusDados.ObterColecaoCount();
        }

        /// <summary>
        /// Obtém a quantidade de registros na tabela AKServicoTarefaStatus
        /// </summary>
        /// <param name="pAKServicoTarefaStatus">Classe AKServicoTarefaStatus com os parametros a serem utilizados na consulta, todos para consulta where and</param>
        /// <param name="pOrderBY">Ordenação or vazio.</param>
        /// <param name="startRowIndex">Página inicial, zero irá retornar a primeira página</param>
        /// <param name="maximumRows">Número máximo de registros a serem retornados, zero para todos os registros</param>
        /// <returns>Quantidade de registros na tabela</returns>
        public Int32 ObterColecaoCount(AKServicoTarefaStatus pAKServicoTarefaStatus, String pOrderBY, Int32 startRowIndex, Int32 maximumRows)
        {
            AKServicoTarefaDados.AKServicoTarefaStatusDados lAKServicoTarefaStatusDados = new AKServicoTarefaDados.AKServicoTarefaStatusDados();
            // Only the template reaches the count. Order and paging are not forwarded, so the
            // count covers every row that matches the template.
            return lAKServicoTarefaStatusDados.ObterColecaoCountPorParametros(pAKServicoTarefaStatus);
        }

        /// <summary>
        /// Obtém a quantidade de registros na tabela AKServicoTarefaStatus
        /// </summary>
        /// <param name="pWhere">Filtro a ser utilizado.</param>
        /// <param name="pOrderBY">Ordenação a ser utilizada.</param>
        /// <param name="startRowIndex">Página inicial, zero irá retornar a primeira página</param>
        /// <param name="maximumRows">Número máximo de registros a serem retornados, zero para todos os registros</param>
        /// <returns>Quantidade de registros na tabela</returns>
        public Int32 ObterColecaoCount(String pWhere, String pOrderBY, Int32 startRowIndex, Int32 maximumRows)
        {
            AKServicoTarefaDados.AKServicoTarefaStatusDados lAKServicoTarefaStatusDados = new AKServicoTarefaDados.AKServicoTarefaStatusDados();
            // Only pWhere is forwarded, so the count is the same for any order or page.
            return lAKServicoTarefaStatusDados.ObterColecaoCountPorParametros(pWhere);
        }

        /// <summary>
        /// Obtém a quantidade de registros na tabela AKServicoTarefaStatus
        /// </summary>
        /// <param name="pFrom">From, se vazio irá assumir table AKServicoTarefaStatus.</param> 
        /// <param name="pWhere">Filtro a ser utilizado.</param>
        /// <param name="pOrderBY">Ordenação a ser utilizada.</param>
        /// <param name="startRowIndex">Página inicial, zero irá retornar a primeira página</param>
        /// <param name="maximumRows">Número máximo de registros a serem retornados, zero para todos os registros</param>
        /// <returns>Quantidade de registros na tabela</returns>
        public Int32 ObterColecaoCount(String pFrom, String pWhere, String pOrderBY, Int32 startRowIndex, Int32 maximumRows)
        {
            AKServicoTarefaDados.AKServicoTarefaStatusDados lAKServicoTarefaStatusDados = new AKServicoTarefaDados.AKServicoTarefaStatusDados();
            // Only pFrom and pWhere are forwarded, which keeps the count independent of order and
            // paging.
            return lAKServicoTarefaStatusDados.ObterColecaoCountPorParametros(pFrom, pWhere);
        }


        /// <summary>
        /// Obtem o index do registo na coleção AKServicoTarefaStatus
        /// </summary>
        /// <param name="pFrom">From, se vazio irá assumir table AKServicoTarefaStatus.</param>
        /// <param name="pWhere">Filtro a ser utilizado.</param>
        /// <param name="pOrderBy">Ordenação obrigatória</param>
        /// <param name="pCodigo">Código do registro que se deseja descobrir o index</param>
        /// <returns>index do registro na coleção</returns>
        public int ObterColecaoIndex(String pFrom, String pWhere, String pOrderBy, Int32 pCodigo)
        {
            AKServicoTarefaDados.AKServicoTarefaStatusDados lAKServicoTarefaStatusDados = new AKServicoTarefaDados.AKServicoTarefaStatusDados();
            // The position of pCodigo depends on pOrderBy, so the same order must be used as in
            // the listing that the index will be applied to.
            return lAKServicoTarefaStatusDados.obterIndexPorParametros(pFrom, pWhere, pOrderBy, pCodigo);
        }

        /// <summary>
        /// Retorna maior valor da coluna informada da tabela AKServicoTarefaStatus
        /// </summary>
        /// <param name="pCampoNome">Nome do campo a ser obtido o valor máximo</param>
        /// <param name="pFrom">Tabelas e joins</param>
        /// <param name="pWhere">Parâmetros</param>
        /// <returns>Valor máximo obtido</returns>
        public Int32 ObterMax(String pCampoNome, String pFrom, String pWhere)
        {
            AKServicoTarefaDados.AKServicoTarefaStatusDados lAKServicoTarefaStatusDados = new AKServicoTarefaDados.AKServicoTarefaStatusDados();
            // pCampoNome is a column name passed as text to the data layer. The result is read
            // back as Int32.
            return lAKServicoTarefaStatusDados.ObterMax(pCampoNome, pFrom, pWhere);
        }

        /// <summary>
        /// Retorna maior valor da coluna informada da tabela AKServicoTarefaStatus
        /// </summary>
        /// <param name="pCampoNome">Nome do campo a ser obtido o valor máximo</param>
        /// <param name="pWhere">Parâmetros</param>
        /// <returns>Valor máximo obtido</returns>
        public Int32 ObterMax(String pCampoNome, String pWhere)
        {
            AKServicoTarefaDados.AKServicoTarefaStatusDados lAKServicoTarefaStatusDados = new AKServicoTarefaDados.AKServicoTarefaStatusDados();
            // Passes "" as pFrom, so this is the same as the three-argument overload called with
            // an empty From. ObterMin and ObterSum below do the same.
            return lAKServicoTarefaStatusDados.ObterMax(pCampoNome, "", pWhere);
        }

        /// <summary>
        /// Retorna menor valor da coluna informada da tabela AKServicoTarefaStatus
        /// </summary>
        /// <param name="pCampoNome">Nome do campo a ser obtido o valor mínimo</param>
        /// <param name="pFrom">Tabelas e joins</param>
        /// <param name="pWhere">Parâmetros</param>
        /// <returns>Valor mínimo obtido</returns>
        public Int32 ObterMin(String pCampoNome, String pFrom, String pWhere)
        {
            AKServicoTarefaDados.AKServicoTarefaStatusDados lAKServicoTarefaStatusDados = new AKServicoTarefaDados.AKServicoTarefaStatusDados();
            return lAKServicoTarefaStatusDados.ObterMin(pCampoNome, pFrom, pWhere);
        }

        /// <summary>
        /// Retorna menor valor da coluna informada da tabela AKServicoTarefaStatus
        /// </summary>
        /// <param name="pCampoNome">Nome do campo a ser obtido o valor mínimo</param>
        /// <param name="pWhere">Parâmetros</param>
        /// <returns>Valor mínimo obtido</returns>
        public Int32 ObterMin(String pCampoNome, String pWhere)
        {
            AKServicoTarefaDados.AKServicoTarefaStatusDados lAKServicoTarefaStatusDados = new AKServicoTarefaDados.AKServicoTarefaStatusDados();
            return lAKServicoTarefaStatusDados.ObterMin(pCampoNome, "", pWhere);
        }

        /// <summary>
        /// Retorna soma do valor da coluna informada da tabela AKServicoTarefaStatus
        /// </summary>
        /// <param name="pCampoNome">Nome do campo a ser obtido o valor da soma</param>
        /// <param name="pFrom">Tabelas e joins</param>
        /// <param name="pWhere">Parâmetros</param>
        /// <returns>Valor total obtido</returns>
        public Int32 ObterSum(String pCampoNome, String pFrom, String pWhere)
        {
            AKServicoTarefaDados.AKServicoTarefaStatusDados lAKServicoTarefaStatusDados = new AKServicoTarefaDados.AKServicoTarefaStatusDados();
            return lAKServicoTarefaStatusDados.ObterSum(pCampoNome, pFrom, pWhere);
        }

        /// <summary>
        /// Retorna soma do valor da coluna informada da tabela AKServicoTarefaStatus
        /// </summary>
        /// <param name="pCampoNome">Nome do campo a ser obtido o valor da soma</param>
        /// <param name="pWhere">Parâmetros</param>
        /// <returns>Valor total obtido</returns>
        public Int32 ObterSum(String pCampoNome, String pWhere)
        {
            AKServicoTarefaDados.AKServicoTarefaStatusDados lAKServicoTarefaStatusDados = new AKServicoTarefaDados.AKServicoTarefaStatusDados();
            return lAKServicoTarefaStatusDados.ObterSum(pCampoNome, "", pWhere);
        }

        #endregion
    }

}
