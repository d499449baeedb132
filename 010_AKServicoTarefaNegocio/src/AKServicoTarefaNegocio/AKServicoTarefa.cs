/*
 * Business object for a service task: it validates the record, writes it through
 * AKServicoTarefaDados, and tracks failed attempts. Property setters mark the record as changed
 * and flag the linked action and status objects for a lazy reload. Salvar reads that change flag
 * to choose Adicionar for an id of 0 or Atualizar otherwise, and restores the earlier state from a
 * serialized snapshot if the write throws. RegistrarFalhaDeExecucao stores each failure as an
 * occurrence tied to a shared error text, counts earlier occurrences, and moves the next attempt
 * forward by the minutes set on the task's action. StatusAlterar refuses tasks that are already
 * concluded or cancelled.
 */
using System;
using System.Transactions;
using AKServicoTarefaDados;
using NORNERIO.Util;

namespace AKServicoTarefaNegocio
{
    [Serializable]
    public class AKServicoTarefa : IAKServicoTarefa
    {
        private Int32 _IdAKServicoTarefa;
        private Int32 _IdAKServicoTarefaAcao;
        private Int32 _IdAKServicoTarefaStatus;
        /// <summary>
        /// Set by every data setter except RegistroAlterado's own; Salvar writes only when it is
        /// true and clears it after the transaction completes.
        /// </summary>
        private Boolean _registroAlterado;
        /// <summary>
        /// True only while Salvar runs on this instance, so that Recarregar skips resetting the
        /// lazy-load flags when the id is reassigned during the save.
        /// </summary>
        private Boolean _naoFazNada;
        /// <summary>
        /// Set when IdAKServicoTarefaAcao changes or Recarregar runs; the
        /// IdAKServicoTarefaAcaoClasse getter then rebuilds the cached action and clears the flag.
        /// </summary>
        private Boolean _IdAKServicoTarefaAcaoCarregar;
        private Boolean _IdAKServicoTarefaStatusCarregar;
        /// <summary>
        /// Cached action object, built lazily from IdAKServicoTarefaAcao; null until first read.
        /// </summary>
        private AKServicoTarefaAcao _IdAKServicoTarefaAcaoClasse;
        private AKServicoTarefaStatus _IdAKServicoTarefaStatusClasse;
        private DateTime? _Data = null;
        private DateTime? _DataUltimaTentativa = null;
        private DateTime? _DataProximaTentativa = null;
        private String _IdCOMEmpresa = String.Empty;
        private String _IdProprietario = String.Empty;
        private String _Erro = String.Empty;
        /// <summary>
        /// Starts at false rather than null, so a new task carries an explicit false.
        /// </summary>
        private Boolean? _EmailEnviado = false;

        /// <summary>
        /// Forces the status to Ativo whatever the caller set, and fills missing Data and
        /// DataProximaTentativa with the current time. This lets ValidarData and
        /// ValidarDataProximaTentativa pass. The record is validated before it is inserted.
        /// </summary>
        public void Adicionar(AKServicoTarefa pAKServicoTarefa)
        {
            pAKServicoTarefa.IdAKServicoTarefaStatus = (Int32)eAKServicoTarefaStatus.Ativo;

            if (pAKServicoTarefa.Data == null)
                pAKServicoTarefa.Data = DateTime.Now;

            if (pAKServicoTarefa.DataProximaTentativa == null)
                pAKServicoTarefa.DataProximaTentativa = DateTime.Now;
            
            
            pAKServicoTarefa.Validar(pAKServicoTarefa);
            AKServicoTarefaDados.AKServicoTarefaDados akServicoTarefaDados = new AKServicoTarefaDados.AKServicoTarefaDados();
            akServicoTarefaDados.Adicionar(pAKServicoTarefa);
        }

        /// <summary>
        /// All writes share one TransactionScope, so a failure in either the full update or the
        /// status write rolls back both.
        /// </summary>
        public AKServicoTarefa StatusAlterar(AKServicoTarefa pAKServicoTarefa, eAKServicoTarefaStatus peAKServicoTarefaStatusNovo)
        {
            StatusNovoValidar(pAKServicoTarefa, peAKServicoTarefaStatusNovo);
            using (TransactionScope trans = new TransactionScope())
            {
                // Atualizar runs first with the old status, so its validation checks the status
                // still stored on the record. The new status is assigned afterwards and written
                // only by the data layer's StatusAlterar.
                pAKServicoTarefa.DataUltimaTentativa = DateTime.Now;
                pAKServicoTarefa.Atualizar(pAKServicoTarefa);


                pAKServicoTarefa.IdAKServicoTarefaStatus = (Int32)peAKServicoTarefaStatusNovo;
                AKServicoTarefaDados.AKServicoTarefaDados akServicoTarefaDados = new AKServicoTarefaDados.AKServicoTarefaDados();
                akServicoTarefaDados.StatusAlterar(pAKServicoTarefa);
                trans.Complete();
            }
            return pAKServicoTarefa;
        }

        /// <summary>
        /// Looks only at the task's current status: Concluido and Cancelado throw, while Ativo and
        /// any other value pass.
        /// </summary>
        private void StatusNovoValidar(AKServicoTarefa pAKServicoTarefa, eAKServicoTarefaStatus peAKServicoTarefaStatusNovo)
        {
            switch ((eAKServicoTarefaStatus)pAKServicoTarefa.IdAKServicoTarefaStatus)
            {
                case eAKServicoTarefaStatus.Ativo:
                    break;
                case eAKServicoTarefaStatus.Concluido:
                    throw AKServicoTarefaException.AKServicoTarefaExceptionObter(eAKServicoTarefaException.EX_STATUSCONCLUIDO);
                case eAKServicoTarefaStatus.Cancelado:
                    throw AKServicoTarefaException.AKServicoTarefaExceptionObter(eAKServicoTarefaException.EX_STATUSCANCELADO);
                default:
                    break;
            }
        }

        #region VALIDACAO
        /// <summary>
        /// Checks run in a fixed order, and the first failing field throws, so later fields are not
        /// checked.
        /// </summary>
        public void Validar(AKServicoTarefa pAKServicoTarefa)
        {
            ValidarIdAKServicoTarefaAcao(pAKServicoTarefa);
            ValidarIdAKServicoTarefaStatus(pAKServicoTarefa);
            ValidarIdProprietario(pAKServicoTarefa);
            ValidarData(pAKServicoTarefa);
            ValidarDataUltimaTentativa(pAKServicoTarefa);
            ValidarDataProximaTentativa(pAKServicoTarefa);
            ValidarErro(pAKServicoTarefa);
        }

        /// <summary>
        /// Counts action rows with this id and throws EX_CAMPOINVALIDO when none exist; an unset id
        /// of 0 passes only if a row with id 0 exists.
        /// </summary>
        public void ValidarIdAKServicoTarefaAcao(AKServicoTarefa pAKServicoTarefa)
        {
            AKServicoTarefaAcaoCol col = new AKServicoTarefaAcaoCol();
            String where = String.Format("IdAKServicoTarefaAcao = {0}", pAKServicoTarefa.IdAKServicoTarefaAcao);
            Decimal pqtd = col.ObterColecaoCount(where, "", 0, 1);
            if (pqtd == 0)
                throw AKServicoTarefaException.AKServicoTarefaExceptionObter(eAKServicoTarefaException.EX_CAMPOINVALIDO,"IdAKServicoTarefaAcao", pAKServicoTarefa.IdAKServicoTarefaAcao.ToString());
        }

        public void ValidarIdAKServicoTarefaStatus(AKServicoTarefa pAKServicoTarefa)
        {
            AKServicoTarefaStatusCol col = new AKServicoTarefaStatusCol();
            String where = String.Format("IdAKServicoTarefaStatus = {0}", pAKServicoTarefa.IdAKServicoTarefaStatus);
            Decimal pqtd = col.ObterColecaoCount(where, "", 0, 1);
            if (pqtd == 0)
                throw AKServicoTarefaException.AKServicoTarefaExceptionObter(eAKServicoTarefaException.EX_CAMPOINVALIDO,"IdAKServicoTarefaStatus", pAKServicoTarefa.IdAKServicoTarefaStatus.ToString());
        }

        /// <summary>
        /// Only an empty string is rejected; whitespace passes.
        /// </summary>
        public void ValidarIdProprietario(
            AKServicoTarefa pAKServicoTarefa)
        {
            if (pAKServicoTarefa.IdProprietario.Length == 0)
                throw AKServicoTarefaException.AKServicoTarefaExceptionObter(eAKServicoTarefaException.EX_PREENCHIMENTOOBRIGATORIODOCAMPO,"IdProprietario");
        }
        public void ValidarData(
            AKServicoTarefa pAKServicoTarefa)
        {
            if (pAKServicoTarefa.Data == null)
                throw AKServicoTarefaException.AKServicoTarefaExceptionObter(eAKServicoTarefaException.EX_PREENCHIMENTOOBRIGATORIODOCAMPO,"Data");
        }
        /// <summary>
        /// Places no constraint, so null or any date is accepted.
        /// </summary>
        public void ValidarDataUltimaTentativa(
            AKServicoTarefa pAKServicoTarefa)
        {
        }
        public void ValidarDataProximaTentativa(
            AKServicoTarefa pAKServicoTarefa)
        {
            if (pAKServicoTarefa.DataProximaTentativa == null)
                throw AKServicoTarefaException.AKServicoTarefaExceptionObter(eAKServicoTarefaException.EX_PREENCHIMENTOOBRIGATORIODOCAMPO,"data da próxima tentativa");
        }
        /// <summary>
        /// Bounds the error text between 0 and Int32.MaxValue characters, so an empty error is
        /// accepted.
        /// </summary>
        public void ValidarErro(
            AKServicoTarefa pAKServicoTarefa)
        {
            Int32 tamanho = Int32.MaxValue;
            AKString.Validar("erro", pAKServicoTarefa.Erro, 0, tamanho, false);
        }

	#endregion

        /// <summary>
        /// Loads the task by id before delegating. An id of 0 is rejected up front, and a loaded id
        /// that differs from the requested one is reported as not found.
        /// </summary>
        public void RegistrarFalhaDeExecucao(Int32 pIdAKServicoTarefa, String pErro)
        {
            if (pIdAKServicoTarefa == 0)
                throw AKServicoTarefaException.AKServicoTarefaExceptionObter(eAKServicoTarefaException.EX_IDAKSERVICOTAREFAINVALIDO);

            AKServicoTarefa pAKServicoTarefa = new AKServicoTarefa(pIdAKServicoTarefa);
            if ((pAKServicoTarefa.IdAKServicoTarefa != pIdAKServicoTarefa))
                throw AKServicoTarefaException.AKServicoTarefaExceptionObter(eAKServicoTarefaException.EX_IDAKSERVICOTAREFANAOLOCALIZADO, "", pIdAKServicoTarefa.ToString());

            RegistrarFalhaDeExecucao(pAKServicoTarefa, pErro);
        }
        
        /// <summary>
        /// Only Ativo tasks can record a failure. Everything computed before the transaction is
        /// held in memory; the error, occurrence and task writes then commit together.
        /// </summary>
        public void RegistrarFalhaDeExecucao(AKServicoTarefa pAKServicoTarefa, String pErro)
        {
            if (pAKServicoTarefa.IdAKServicoTarefaStatus != (Int32)eAKServicoTarefaStatus.Ativo)
                throw AKServicoTarefaException.AKServicoTarefaExceptionObter(eAKServicoTarefaException.EX_STATUSATIVO);

            Int32 MinutosProximaTentativa = 10;
            Int32 EnviarEmailAposTentativas = 10;
            // Counted before the new occurrence is inserted, so the +1 inside the helper includes
            // this failure. For example, 2 stored occurrences of the same text give 3.
            Int32 QuantidadeJaOcorridas = QuantidadeDeErrosJaOcorridasParaEstaTarefaObter(pAKServicoTarefa.IdAKServicoTarefa, pErro);

            // The action's settings replace the defaults of 10 set above. When no action row
            // matches, the values come from a freshly constructed AKServicoTarefaAcao.
            AKServicoTarefaAcao pAKServicoTarefaAcao = AKServicoTarefaAcaoObter(pAKServicoTarefa.IdAKServicoTarefaAcao);
            MinutosProximaTentativa = pAKServicoTarefaAcao.MinutosProximaTentativa;
            EnviarEmailAposTentativas = pAKServicoTarefaAcao.EnviarEmailAposTentativas;
            
            // Error texts are shared across tasks: an existing row with identical text is reused,
            // and an id of 0 marks a new row that is inserted inside the transaction.
            AKServicoTarefaErro pAKServicoTarefaErro = AKServicoTarefaErroObterPorErro(pErro);
            if (pAKServicoTarefaErro.IdAKServicoTarefaErro == 0)
                pAKServicoTarefaErro.Erro = pErro;

            AKServicoTarefaErroOcorrencia pAKServicoTarefaErroOcorrencia = new AKServicoTarefaErroOcorrencia();
            pAKServicoTarefaErroOcorrencia.IdCOMEmpresa = pAKServicoTarefa.IdCOMEmpresa;
            pAKServicoTarefaErroOcorrencia.IdAKServicoTarefa = pAKServicoTarefa.IdAKServicoTarefa;
            pAKServicoTarefaErroOcorrencia.Data = DateTime.Now;
            
            pAKServicoTarefa.Erro = pErro;
            pAKServicoTarefa.DataUltimaTentativa = DateTime.Now;
            // The next attempt is the last attempt plus the action's minutes; for example, a
            // failure at 14:00 with MinutosProximaTentativa 15 gives 14:15.
            pAKServicoTarefa.DataProximaTentativa = DataProximaTentativaObter((DateTime)pAKServicoTarefa.DataUltimaTentativa, MinutosProximaTentativa);

            using (TransactionScope trans = new TransactionScope())
            {
                // The error row is inserted before the occurrence, so a new error's id is read
                // only after its insert.
                if (pAKServicoTarefaErro.IdAKServicoTarefaErro == 0)
                    pAKServicoTarefaErro.Adicionar(pAKServicoTarefaErro);

                pAKServicoTarefaErroOcorrencia.IdAKServicoTarefaErro = pAKServicoTarefaErro.IdAKServicoTarefaErro;
                pAKServicoTarefaErroOcorrencia.Adicionar(pAKServicoTarefaErroOcorrencia);

                // Equality matches exactly one failure count, for example the 10th occurrence of
                // the same text when EnviarEmailAposTentativas is 10.
                if (QuantidadeJaOcorridas == EnviarEmailAposTentativas)
                {
                }

                // Atualizar runs the full validation, so an invalid action or status id on the
                // task throws here and rolls back the error and occurrence inserts.
                pAKServicoTarefa.Atualizar(pAKServicoTarefa);

                trans.Complete();
            }
        }


        /// <summary>
        /// Matches on the exact error text passed through AKString.TextoParaSQL; when several rows
        /// match, the first in collection order is used.
        /// </summary>
        private AKServicoTarefaErro AKServicoTarefaErroObterPorErro(String pErro)
        {
            String where = String.Format("erro = '{0}'", AKString.TextoParaSQL(pErro));
            AKServicoTarefaErroCol AKServicoTarefaErroCol = new AKServicoTarefaErroCol(where, "");
            if (AKServicoTarefaErroCol.Count > 0)
                return AKServicoTarefaErroCol[0];

            return new AKServicoTarefaErro();
        }
        
        private void EmailEnviar(AKServicoTarefa pAKServicoTarefa, String pErro)
        {

        }


        /// <summary>
        /// Joins occurrences to their error text, so only earlier failures of this task with the
        /// same message are counted, plus one for the current failure.
        /// </summary>
        private Int32 QuantidadeDeErrosJaOcorridasParaEstaTarefaObter(Int32 pIdAKServicoTarefa, String pErro)
        {
            String from = " AKServicoTarefaErroOcorrencia INNER JOIN AKServicoTarefaErro on AKServicoTarefaErroOcorrencia.idAKServicoTarefaErro = AKServicoTarefaErro.idAKServicoTarefaErro ";
            String where = String.Format(" AKServicoTarefaErroOcorrencia.IdAKServicoTarefa = {0} AND AKServicoTarefaErro.Erro = '{1}' ", pIdAKServicoTarefa, AKString.TextoParaSQL(pErro));

            AKServicoTarefaErroOcorrenciaCol col = new AKServicoTarefaErroOcorrenciaCol();
            Int32 qtd = col.ObterColecaoCount(from, where, "", 0, 0);

            return qtd + 1;
        }

        private DateTime? DataProximaTentativaObter(DateTime pDataUltimaTentativa, Int32 pMinutosParaProximaTentativa)
        {
            return pDataUltimaTentativa.AddMinutes(pMinutosParaProximaTentativa);
        }

        /// <summary>
        /// Returns the first matching action, or a freshly constructed one when none matches, so
        /// callers never receive null.
        /// </summary>
        private AKServicoTarefaAcao AKServicoTarefaAcaoObter(Int32 pIdAKServicoTarefaAcao)
        {
            String where = String.Format("IdAKServicoTarefaAcao = {0}", pIdAKServicoTarefaAcao);
            AKServicoTarefaAcaoCol AKServicoTarefaAcaoCol = new AKServicoTarefaAcaoCol(where, "");
            if (AKServicoTarefaAcaoCol.Count > 0)
                return AKServicoTarefaAcaoCol[0];

            return new AKServicoTarefaAcao();
        }


        #region Propriedades
        public virtual Int32 IdAKServicoTarefa
        {
            get { return _IdAKServicoTarefa; }
            // Changing the id also calls Recarregar, so the cached action and status objects are
            // rebuilt on next access unless a save is running.
            set { _IdAKServicoTarefa = value; _registroAlterado = true; Recarregar(); }
        }
        public virtual String IdCOMEmpresa
        {
            get { return _IdCOMEmpresa; }
            set { _IdCOMEmpresa = value; _registroAlterado = true; }
        }
        public virtual Int32 IdAKServicoTarefaAcao
        {
            get { return _IdAKServicoTarefaAcao; }
            // Raising the reload flag makes the next IdAKServicoTarefaAcaoClasse read rebuild the
            // action for the new id.
            set { _IdAKServicoTarefaAcao = value; _IdAKServicoTarefaAcaoCarregar = true; _registroAlterado = true; }
        }
        public virtual Int32 IdAKServicoTarefaStatus
        {
            get { return _IdAKServicoTarefaStatus; }
            set { _IdAKServicoTarefaStatus = value; _IdAKServicoTarefaStatusCarregar = true; _registroAlterado = true; }
        }
        public virtual String IdProprietario
        {
            get { return _IdProprietario; }
            set { _IdProprietario = value; _registroAlterado = true; }
        }
        public virtual DateTime? Data
        {
            get { return _Data; }
            set { _Data = value; _registroAlterado = true; }
        }
        public virtual DateTime? DataUltimaTentativa
        {
            get { return _DataUltimaTentativa; }
            set { _DataUltimaTentativa = value; _registroAlterado = true; }
        }
        public virtual DateTime? DataProximaTentativa
        {
            get { return _DataProximaTentativa; }
            set { _DataProximaTentativa = value; _registroAlterado = true; }
        }
        public virtual String Erro
        {
            get { return _Erro; }
            set { _Erro = value; _registroAlterado = true; }
        }
        public virtual Boolean? EmailEnviado
        {
            get { return _EmailEnviado; }
            set { _EmailEnviado = value; _registroAlterado = true; }
        }
        /// <summary>
        /// Plain flag with no side effects; Salvar clears it after a successful commit, and Clonar
        /// copies it back on rollback.
        /// </summary>
        public virtual Boolean RegistroAlterado
        {
            get { return _registroAlterado; }
            set { _registroAlterado = value; }
        }
        /// <summary>
        /// Rebuilt when the reload flag is set or nothing is cached yet, and otherwise returned
        /// from cache.
        /// </summary>
        public AKServicoTarefaAcao IdAKServicoTarefaAcaoClasse
        {
            get
            {
                if (_IdAKServicoTarefaAcaoCarregar || _IdAKServicoTarefaAcaoClasse == null)
                {
                    _IdAKServicoTarefaAcaoClasse = new AKServicoTarefaAcao(IdAKServicoTarefaAcao);
                    _IdAKServicoTarefaAcaoCarregar = false;
                }
                return _IdAKServicoTarefaAcaoClasse;
            }
            internal set { _IdAKServicoTarefaAcaoClasse = value; }
        }
        /// <summary>
        /// Same lazy pattern as the action: rebuilt from IdAKServicoTarefaStatus when flagged or
        /// still null.
        /// </summary>
        public AKServicoTarefaStatus IdAKServicoTarefaStatusClasse
        {
            get
            {
                if (_IdAKServicoTarefaStatusCarregar || _IdAKServicoTarefaStatusClasse == null)
                {
                    _IdAKServicoTarefaStatusClasse = new AKServicoTarefaStatus(IdAKServicoTarefaStatus);
                    _IdAKServicoTarefaStatusCarregar = false;
                }
                return _IdAKServicoTarefaStatusClasse;
            }
            internal set { _IdAKServicoTarefaStatusClasse = value; }
        }
        #endregion
        #region Construtores
        public AKServicoTarefa() { }
        /// <summary>
        /// Fills this instance from the data layer without checking whether the row was found, so
        /// callers compare IdAKServicoTarefa afterwards, as RegistrarFalhaDeExecucao does.
        /// </summary>
        public AKServicoTarefa(Int32 pCodigo)
        {
            AKServicoTarefaDados.AKServicoTarefaDados akServicoTarefaDados = new AKServicoTarefaDados.AKServicoTarefaDados();
            bool encontrado = akServicoTarefaDados.ObterPorCodigo(this, pCodigo);
        }

        #endregion Construtores

        #region Método Obter Coleção

        public AKServicoTarefaCol ObterColecaoPorIdAKServicoTarefaAcao(Int32 pIdAKServicoTarefaAcao)
        {
            AKServicoTarefaCol akServicoTarefaCol = new AKServicoTarefaCol();
            return akServicoTarefaCol.ObterColecaoPorIdAKServicoTarefaAcao(pIdAKServicoTarefaAcao);
        }
        public AKServicoTarefaCol ObterColecaoPorIdAKServicoTarefaStatus(Int32 pIdAKServicoTarefaStatus)
        {
            AKServicoTarefaCol akServicoTarefaCol = new AKServicoTarefaCol();
            return akServicoTarefaCol.ObterColecaoPorIdAKServicoTarefaStatus(pIdAKServicoTarefaStatus);
        }

        /// <summary>
        /// Builds the collection from the fields of a sample task plus an ordering; the paged
        /// overloads add a starting row index and a row limit.
        /// </summary>
        public AKServicoTarefaCol ObterColecaoPorParametros(AKServicoTarefa pAKServicoTarefa, String pOrderBy)
        {
            AKServicoTarefaCol akServicoTarefaCol = new AKServicoTarefaCol(pAKServicoTarefa,pOrderBy);
            return akServicoTarefaCol;
        }

        public AKServicoTarefaCol ObterColecaoPorParametros(AKServicoTarefa pAKServicoTarefa, String pOrderBy, Int32 startRowIndex, Int32 maximumRows)
        {
            AKServicoTarefaCol akServicoTarefaCol = new AKServicoTarefaCol(pAKServicoTarefa, pOrderBy, startRowIndex, maximumRows);
            return akServicoTarefaCol;
        }

        public AKServicoTarefaCol ObterColecaoPorParametros(String pWhere, String pOrderBy) 
        {
            AKServicoTarefaCol akServicoTarefaCol = new AKServicoTarefaCol(pWhere, pOrderBy);
            return akServicoTarefaCol;
        }

        public AKServicoTarefaCol ObterColecaoPorParametros(String pWhere, String pOrderBy, Int32 startRowIndex, Int32 maximumRows)
        {
            AKServicoTarefaCol akServicoTarefaCol = new AKServicoTarefaCol(pWhere, pOrderBy, startRowIndex, maximumRows);
            return akServicoTarefaCol;
        }

        public AKServicoTarefaCol ObterColecaoPorParametros(String pFrom, String pWhere, String pOrderBy)
        {
            AKServicoTarefaCol akServicoTarefaCol = new AKServicoTarefaCol(pFrom, pWhere, pOrderBy);
            return akServicoTarefaCol;
        }

        public AKServicoTarefaCol ObterColecaoPorParametros(String pFrom, String pWhere, String pOrderBy, Int32 startRowIndex, Int32 maximumRows)
        {
            AKServicoTarefaCol akServicoTarefaCol = new AKServicoTarefaCol(pFrom, pWhere, pOrderBy, startRowIndex, maximumRows);
            return akServicoTarefaCol;
        }
        #endregion Método Obter Coleção

        #region Métodos Remover
        /// <summary>
        /// Requires an existing id and runs the full validation before the data layer update, so
        /// the lookups for the action and status ids run on every update.
        /// </summary>
        public void Atualizar(AKServicoTarefa pAKServicoTarefa)
        {
            if (pAKServicoTarefa.IdAKServicoTarefa == 0)
            {
                throw new Exception("Não é possível atualizar pois o código a ser atualizado não foi passado.");
            }

            pAKServicoTarefa.Validar(pAKServicoTarefa);
            AKServicoTarefaDados.AKServicoTarefaDados akServicoTarefaDados = new AKServicoTarefaDados.AKServicoTarefaDados();
            akServicoTarefaDados.Atualizar(pAKServicoTarefa);
        }

        /// <summary>
        /// After the row is removed, the id is reset to 0. That also marks the object as changed,
        /// so a later Salvar would insert it again.
        /// </summary>
        public void Remover(AKServicoTarefa pAKServicoTarefa)
        {
            if (pAKServicoTarefa.IdAKServicoTarefa == 0)
            {
                throw new Exception("Não é possível remover pois o código a ser removido não foi passado.");
            }
            AKServicoTarefaDados.AKServicoTarefaDados akServicoTarefaDados = new AKServicoTarefaDados.AKServicoTarefaDados();
            akServicoTarefaDados.Remover(pAKServicoTarefa);
            pAKServicoTarefa.IdAKServicoTarefa = 0;
        }

        /// <summary>
        /// Passes the from and where text unchanged to the data layer for a bulk delete.
        /// </summary>
        public void Remover(String pFrom, String pWhere)
        {
            AKServicoTarefaDados.AKServicoTarefaDados akServicoTarefaDados = new AKServicoTarefaDados.AKServicoTarefaDados();
            akServicoTarefaDados.Remover(pFrom, pWhere);
        }

        public void RemoverPorIdAKServicoTarefaAcao(Int32 pIdAKServicoTarefaAcao)
        {
            AKServicoTarefaDados.AKServicoTarefaDados akServicoTarefaDados = new AKServicoTarefaDados.AKServicoTarefaDados();
            akServicoTarefaDados.RemoverPorIdAKServicoTarefaAcao(pIdAKServicoTarefaAcao);
        }
        public void RemoverPorIdAKServicoTarefaStatus(Int32 pIdAKServicoTarefaStatus)
        {
            AKServicoTarefaDados.AKServicoTarefaDados akServicoTarefaDados = new AKServicoTarefaDados.AKServicoTarefaDados();
            akServicoTarefaDados.RemoverPorIdAKServicoTarefaStatus(pIdAKServicoTarefaStatus);
        }

        public void Salvar(AKServicoTarefa pAKServicoTarefa)
        {
            Salvar(pAKServicoTarefa, true);
        }
        /// <summary>
        /// The snapshot is taken before any change so that a failed save can copy the old values
        /// back with Clonar. When serializarAntesdeSalvar is false, the one-byte array is never
        /// read and no restore happens.
        /// </summary>
        public void Salvar(AKServicoTarefa pAKServicoTarefa, Boolean serializarAntesdeSalvar)
        {
            Byte[] save;
            if (serializarAntesdeSalvar)
                save = Serializador.Serializar(pAKServicoTarefa);
            else
                save = new Byte[1];

            try
            {
                using (TransactionScope trans = new TransactionScope())
                {
                    // Set on this instance, and Recarregar checks its own instance, so this guard
                    // covers the passed task only when it is this same object, as in the
                    // collection overload.
                    _naoFazNada = true;
                    // Unchanged records skip the database, but the scope still completes and the
                    // flag is cleared.
                    if (pAKServicoTarefa.RegistroAlterado)
                    {
                        if (pAKServicoTarefa.IdAKServicoTarefa == 0)
                            Adicionar(pAKServicoTarefa);
                        else
                            Atualizar(pAKServicoTarefa);
                    }
                    trans.Complete();
                    // The flag is cleared only after Complete, so a throw leaves the record marked
                    // as changed for a retry.
                    pAKServicoTarefa.RegistroAlterado = false;
                }
            }
            catch (Exception)
            {
                // Restoring copies every field back through the setters, so the rolled-back object
                // again carries the pre-save id and change flag.
                if (serializarAntesdeSalvar)
                    Clonar((AKServicoTarefa)Serializador.Deserializar(save, pAKServicoTarefa), pAKServicoTarefa);
                throw;
            }
            finally
            {
                _naoFazNada = false;
            }
        }
        /// <summary>
        /// Each task saves itself in its own scope without a snapshot. A failure stops the loop,
        /// and earlier tasks stay committed unless the caller wraps the loop in an outer
        /// TransactionScope.
        /// </summary>
        public void Salvar(AKServicoTarefaCol pAKServicoTarefaCol)
        {
            foreach (AKServicoTarefa akServicoTarefa in pAKServicoTarefaCol)
            {
                akServicoTarefa.Salvar(akServicoTarefa,false);
            }
        }
        #endregion Métodos Remover

        #region Métodos Localizar
        /// <summary>
        /// Always returns an object, found or not; use LocalizarPorCodigo when the found flag
        /// matters.
        /// </summary>
        public AKServicoTarefa ObterPorCodigo(Int32 pCodigo)
        {
            AKServicoTarefa akServicoTarefa = new AKServicoTarefa(pCodigo);
            return akServicoTarefa;
        }
        /// <summary>
        /// Loads into this instance and returns whether the row exists.
        /// </summary>
        public bool LocalizarPorCodigo(Int32 pCodigo)
        {
            AKServicoTarefaDados.AKServicoTarefaDados akServicoTarefaDados = new AKServicoTarefaDados.AKServicoTarefaDados();
            return akServicoTarefaDados.ObterPorCodigo(this, pCodigo);
        }
        #endregion Métodos Locailzar
        
        #region Métodos Recarregar
        /// <summary>
        /// Marks both linked objects for reload so that the next reads of the Classe properties
        /// fetch them again for the current ids.
        /// </summary>
        public void Recarregar() 
        {
            if (_naoFazNada) return; //Está sendo salvo, objeto ainda está sendo preenchido com os dados antigos, não há necessidade de recarregar.
            _IdAKServicoTarefaAcaoCarregar = true;
_IdAKServicoTarefaStatusCarregar = true;
        }
        #endregion

        #region Métodos Comparar
        #endregion

        #region Métodos Clonar
        /// <summary>
        /// Copies fields through the public setters, which raise change and reload flags along the
        /// way. RegistroAlterado is copied last, so the origin's value is the one that remains.
        /// </summary>
        private void Clonar(AKServicoTarefa pAKServicoTarefaOrigem, AKServicoTarefa pAKServicoTarefaDestino)
        {
            pAKServicoTarefaDestino.IdAKServicoTarefa = pAKServicoTarefaOrigem.IdAKServicoTarefa;
            pAKServicoTarefaDestino.IdCOMEmpresa = pAKServicoTarefaOrigem.IdCOMEmpresa;
            pAKServicoTarefaDestino.IdAKServicoTarefaAcao = pAKServicoTarefaOrigem.IdAKServicoTarefaAcao;
            pAKServicoTarefaDestino.IdAKServicoTarefaStatus = pAKServicoTarefaOrigem.IdAKServicoTarefaStatus;
            pAKServicoTarefaDestino.IdProprietario = pAKServicoTarefaOrigem.IdProprietario;
            pAKServicoTarefaDestino.Data = pAKServicoTarefaOrigem.Data;
            pAKServicoTarefaDestino.DataUltimaTentativa = pAKServicoTarefaOrigem.DataUltimaTentativa;
            pAKServicoTarefaDestino.DataProximaTentativa = pAKServicoTarefaOrigem.DataProximaTentativa;
            pAKServicoTarefaDestino.Erro = pAKServicoTarefaOrigem.Erro;
            pAKServicoTarefaDestino.EmailEnviado = pAKServicoTarefaOrigem.EmailEnviado;
            pAKServicoTarefaDestino.IdAKServicoTarefaAcaoClasse = pAKServicoTarefaOrigem.IdAKServicoTarefaAcaoClasse;
            pAKServicoTarefaDestino.IdAKServicoTarefaStatusClasse = pAKServicoTarefaOrigem.IdAKServicoTarefaStatusClasse;
            pAKServicoTarefaDestino.RegistroAlterado = pAKServicoTarefaOrigem.RegistroAlterado;

        }

        #endregion Métodos Clonar

    }
}
