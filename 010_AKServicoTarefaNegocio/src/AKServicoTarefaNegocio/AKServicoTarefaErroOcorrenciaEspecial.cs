using System;
using AKServicoTarefaDados;
using System.Transactions;

namespace AKServicoTarefaNegocio
{
	/// <summary>
	/// 
	///		Representa um objeto do tipo AKServicoTarefaErroOcorrenciaEspecial
	/// 
	/// </summary>
	[Serializable]
	public class AKServicoTarefaErroOcorrenciaEspecial : IAKServicoTarefaErroOcorrenciaEspecial
	{

		#region Atributos
		private int _IdAKServicoTarefaErroOcorrenciaEspecial;
		private int _IdAKServicoTarefaAcao;
		private int _IdAKServicoTarefaErro;
		/// <summary>
		/// Set by every property setter. Cleared only by a committed Salvar or by a direct
		/// assignment to RegistroAlterado.
		/// </summary>
		private bool _registroAlterado;
		/// <summary>
		/// Essa propriedade é usada quando quero serializar um item, porém não quero que nada aconteça após a serialização.
		/// </summary>
		private bool _naoFazNada;
		/// <summary>
		/// True means the cached related object may belong to an earlier Id and must be rebuilt on
		/// the next read.
		/// </summary>
		private bool _IdAKServicoTarefaAcaoCarregar;
		private bool _IdAKServicoTarefaErroCarregar;
		private AKServicoTarefaAcao _IdAKServicoTarefaAcaoClasse;
		private AKServicoTarefaErro _IdAKServicoTarefaErroClasse;
		private string _IdCOMEmpresa = string.Empty;
		private string _IdProprietario = string.Empty;
		/// <summary>
		/// Data starts as default(DateTime), not null, so a new object already carries a value
		/// here.
		/// </summary>
		private DateTime? _Data = default(DateTime);
		#endregion

		#region Métodos

		/// <summary>
		/// Returns the highest-Id error matching pCriterio, because of the DESC order. When nothing
		/// matches it returns a fresh unsaved AKServicoTarefaErro with Id 0, never null, and
		/// callers test Id == 0 to tell the two cases apart.
		/// </summary>
		private AKServicoTarefaErro AKServicoTarefaErroObter(string pCriterio)
		{
                AKServicoTarefaErroCol lAKServicoTarefaErroCol = new AKServicoTarefaErroCol().ObterColecao(pCriterio, "IdAKServicoTarefaErro DESC", 0, 0);
                if (lAKServicoTarefaErroCol.Count == 0) return new AKServicoTarefaErro();

                return lAKServicoTarefaErroCol[0];
		}
		/// <summary>
		/// Records one failure of an action. It reuses the error row with the same code and text if
		/// one exists, otherwise creates one, then inserts an occurrence pointing at it with the
		/// current time. Both inserts share one transaction, so a failing occurrence insert also
		/// undoes a newly created error.
		/// </summary>
		public AKServicoTarefaErroOcorrenciaEspecial RegistrarFalhaDeExecucao(string pErroCodigo, string pErroTexto, int pIdAKServicoTarefaAcao, string pIdCOMEmpresa, string pIdProprietario)
		{
		    // Only the case where both are empty is rejected. An empty code with a text, or a code
		    // with an empty text, is accepted and searched as an empty column value.
		    if (pErroCodigo == String.Empty && pErroTexto == String.Empty) throw AKServicoTarefaException.AKServicoTarefaExceptionObter(eAKServicoTarefaException.EX_ERRONAOESPECIFICADO, "");
			
            //pegar o erro que pode existir se existir...
		    string lCriterioAKServicoTarefaErro = String.Format("ErroCodigo = '{0}' AND Erro = '{1}'",
            NORNERIO.Util.AKString.TextoParaSQL(pErroCodigo), NORNERIO.Util.AKString.TextoParaSQL(pErroTexto));

            // When several errors share the same code and text, the one with the highest Id is
            // reused.
            AKServicoTarefaErro lAKServicoTarefaErro = AKServicoTarefaErroObter(lCriterioAKServicoTarefaErro);

            // Code and text are copied only onto a new error. An existing one already holds the
            // same values, since the criterion matched on both.
            if (lAKServicoTarefaErro.IdAKServicoTarefaErro == 0)
            {
                lAKServicoTarefaErro.Erro = pErroTexto;
                lAKServicoTarefaErro.ErroCodigo = pErroCodigo;

            }
			
            AKServicoTarefaErroOcorrenciaEspecial lRetorno = new AKServicoTarefaErroOcorrenciaEspecial();
            // This is the local time of the machine running the code, not UTC.
            lRetorno.Data = DateTime.Now;
            lRetorno.IdAKServicoTarefaAcao = pIdAKServicoTarefaAcao;
            lRetorno.IdCOMEmpresa = pIdCOMEmpresa;
            lRetorno.IdProprietario = pIdProprietario;
            

            using (TransactionScope lTrasaction = new TransactionScope())
            {
                //transação inicia
               
                if (lAKServicoTarefaErro.IdAKServicoTarefaErro == 0) lAKServicoTarefaErro.Adicionar(lAKServicoTarefaErro);//adicionar somente se não existir...

                // This must come after the insert above. A new error has Id 0 before Adicionar, so
                // reading it earlier would link the occurrence to Id 0.
                lRetorno.IdAKServicoTarefaErro = lAKServicoTarefaErro.IdAKServicoTarefaErro;
                // The occurrence inserts itself through its own Adicionar. RegistroAlterado is
                // left true here, because only Salvar clears it.
                lRetorno.Adicionar(lRetorno);

                lTrasaction.Complete();
                //Transação foi um sucesso - se tiver tido qualquer falha ele irá sair com gente exceção e a transação sera desfeita
            }
			
			return lRetorno;
		}
		#endregion

		#region Propriedades

		public virtual int IdAKServicoTarefaErroOcorrenciaEspecial
		{
			get { return _IdAKServicoTarefaErroOcorrenciaEspecial; }
			set
			{
				_IdAKServicoTarefaErroOcorrenciaEspecial = value;
				_registroAlterado = true;
				// Changing the own Id invalidates both cached related objects, unless Recarregar
				// is suppressed during Salvar.
				Recarregar();
			}
		}

		public virtual int IdAKServicoTarefaAcao
		{
			get { return _IdAKServicoTarefaAcao; }
			set
			{
				_IdAKServicoTarefaAcao = value;
				// The cached AKServicoTarefaAcao no longer matches this Id, so the next read of
				// IdAKServicoTarefaAcaoClasse builds a new one.
				_IdAKServicoTarefaAcaoCarregar = true;
				_registroAlterado = true;
			}
		}

		public virtual string IdCOMEmpresa
		{
			get { return _IdCOMEmpresa; }
			set
			{
				_IdCOMEmpresa = value;
				_registroAlterado = true;
			}
		}

		public virtual string IdProprietario
		{
			get { return _IdProprietario; }
			set
			{
				_IdProprietario = value;
				_registroAlterado = true;
			}
		}

		public virtual int IdAKServicoTarefaErro
		{
			get { return _IdAKServicoTarefaErro; }
			set
			{
				_IdAKServicoTarefaErro = value;
				_IdAKServicoTarefaErroCarregar = true;
				_registroAlterado = true;
			}
		}

		public virtual DateTime? Data
		{
			get { return _Data; }
			set
			{
				_Data = value;
				_registroAlterado = true;
			}
		}

		public virtual bool RegistroAlterado
		{
			get { return _registroAlterado; }
			set { _registroAlterado = value; }
		}

		public AKServicoTarefaAcao IdAKServicoTarefaAcaoClasse
		{
			get
			{
				// The object is built on first read or after the Id changed. It is built even when
				// IdAKServicoTarefaAcao is 0.
				if (_IdAKServicoTarefaAcaoCarregar || _IdAKServicoTarefaAcaoClasse == null)
				{
					_IdAKServicoTarefaAcaoClasse = new AKServicoTarefaAcao(IdAKServicoTarefaAcao);
					_IdAKServicoTarefaAcaoCarregar = false;
				}
				return _IdAKServicoTarefaAcaoClasse;
			}
			// The setter is internal so that code in this assembly, such as Clonar, can put a
			// cached object in place without building one.
			internal set { _IdAKServicoTarefaAcaoClasse = value; }
		}

		public AKServicoTarefaErro IdAKServicoTarefaErroClasse
		{
			get
			{
				if (_IdAKServicoTarefaErroCarregar || _IdAKServicoTarefaErroClasse == null)
				{
					_IdAKServicoTarefaErroClasse = new AKServicoTarefaErro(IdAKServicoTarefaErro);
					_IdAKServicoTarefaErroCarregar = false;
				}
				return _IdAKServicoTarefaErroClasse;
			}
			internal set { _IdAKServicoTarefaErroClasse = value; }
		}

		#endregion

		#region Construtores

		/// <summary>
		/// Construtor padrão.
		/// </summary>
		public AKServicoTarefaErroOcorrenciaEspecial() 
		{
		}

		/// <summary>
		/// Construtor que carrega o próprio objeto a partir do Id passado.
		/// </summary>
		public AKServicoTarefaErroOcorrenciaEspecial(int pCodigo)
		{
			// The found flag from ObterPorCodigo is not kept. Use LocalizarPorCodigo when the
			// caller needs to know whether the code exists.
			AKServicoTarefaErroOcorrenciaEspecialDados lAKServicoTarefaErroOcorrenciaEspecialDados = new AKServicoTarefaErroOcorrenciaEspecialDados();
			lAKServicoTarefaErroOcorrenciaEspecialDados.ObterPorCodigo(this, pCodigo);
		}

		#endregion

		#region Métodos

		/// <summary>
		/// Funçao que obtem uma coleção de AKServicoTarefaErroOcorrenciaEspecial definido por uma AKServicoTarefaAcao
		/// </summary>
		public AKServicoTarefaErroOcorrenciaEspecialCol ObterColecaoPorIdAKServicoTarefaAcao(int pIdAKServicoTarefaAcao)
		{
			AKServicoTarefaErroOcorrenciaEspecialCol lAKServicoTarefaErroOcorrenciaEspecialCol = new AKServicoTarefaErroOcorrenciaEspecialCol();
			return lAKServicoTarefaErroOcorrenciaEspecialCol.ObterColecaoPorIdAKServicoTarefaAcao(pIdAKServicoTarefaAcao);
		}

		/// <summary>
		/// Funçao que obtem uma coleção de AKServicoTarefaErroOcorrenciaEspecial definido por uma AKServicoTarefaErro
		/// </summary>
		public AKServicoTarefaErroOcorrenciaEspecialCol ObterColecaoPorIdAKServicoTarefaErro(int pIdAKServicoTarefaErro)
		{
			AKServicoTarefaErroOcorrenciaEspecialCol lAKServicoTarefaErroOcorrenciaEspecialCol = new AKServicoTarefaErroOcorrenciaEspecialCol();
			return lAKServicoTarefaErroOcorrenciaEspecialCol.ObterColecaoPorIdAKServicoTarefaErro(pIdAKServicoTarefaErro);
		}

		/// <summary>
		/// Obtém uma coleção de objetos do tipo AKServicoTarefaErroOcorrenciaEspecial baseado nos parâmetros passados.
		/// </summary>
		public AKServicoTarefaErroOcorrenciaEspecialCol ObterColecaoPorParametros(AKServicoTarefaErroOcorrenciaEspecial pAKServicoTarefaErroOcorrenciaEspecial, string pOrderBy)
		{
			AKServicoTarefaErroOcorrenciaEspecialCol lAKServicoTarefaErroOcorrenciaEspecialCol = new AKServicoTarefaErroOcorrenciaEspecialCol(pAKServicoTarefaErroOcorrenciaEspecial, pOrderBy);
			return lAKServicoTarefaErroOcorrenciaEspecialCol;
		}

		/// <summary>
		/// Obtém uma coleção de objetos do tipo AKServicoTarefaErroOcorrenciaEspecial baseado nos parâmetros passados.
		/// </summary>
		public AKServicoTarefaErroOcorrenciaEspecialCol ObterColecaoPorParametros(AKServicoTarefaErroOcorrenciaEspecial pAKServicoTarefaErroOcorrenciaEspecial, string pOrderBy, int startRowIndex, int maximumRows)
		{
			AKServicoTarefaErroOcorrenciaEspecialCol lAKServicoTarefaErroOcorrenciaEspecialCol = new AKServicoTarefaErroOcorrenciaEspecialCol(pAKServicoTarefaErroOcorrenciaEspecial, pOrderBy, startRowIndex, maximumRows);
			return lAKServicoTarefaErroOcorrenciaEspecialCol;
		}

		/// <summary>
		/// Obtém uma coleção de objetos do tipo AKServicoTarefaErroOcorrenciaEspecial baseado nos parâmetros passados.
		/// </summary>
		public AKServicoTarefaErroOcorrenciaEspecialCol ObterColecaoPorParametros(string pWhere, string pOrderBy)
		{
			AKServicoTarefaErroOcorrenciaEspecialCol lAKServicoTarefaErroOcorrenciaEspecialCol = new AKServicoTarefaErroOcorrenciaEspecialCol(pWhere, pOrderBy);
			return lAKServicoTarefaErroOcorrenciaEspecialCol;
		}

		/// <summary>
		/// Obtém uma coleção de objetos do tipo AKServicoTarefaErroOcorrenciaEspecial baseado nos parâmetros passados.
		/// </summary>
		public AKServicoTarefaErroOcorrenciaEspecialCol ObterColecaoPorParametros(string pWhere, string pOrderBy, int startRowIndex, int maximumRows)
		{
			AKServicoTarefaErroOcorrenciaEspecialCol lAKServicoTarefaErroOcorrenciaEspecialCol = new AKServicoTarefaErroOcorrenciaEspecialCol(pWhere, pOrderBy, startRowIndex, maximumRows);
			return lAKServicoTarefaErroOcorrenciaEspecialCol;
		}

		/// <summary>
		/// Obtém uma coleção de objetos do tipo AKServicoTarefaErroOcorrenciaEspecial baseado nos parâmetros passados.
		/// </summary>
		public AKServicoTarefaErroOcorrenciaEspecialCol ObterColecaoPorParametros(string pFrom, string pWhere, string pOrderBy)
		{
			AKServicoTarefaErroOcorrenciaEspecialCol lAKServicoTarefaErroOcorrenciaEspecialCol = new AKServicoTarefaErroOcorrenciaEspecialCol(pFrom, pWhere, pOrderBy);
			return lAKServicoTarefaErroOcorrenciaEspecialCol;
		}

		/// <summary>
		/// Obtém uma coleção de objetos do tipo AKServicoTarefaErroOcorrenciaEspecial baseado nos parâmetros passados.
		/// </summary>
		public AKServicoTarefaErroOcorrenciaEspecialCol ObterColecaoPorParametros(string pFrom, string pWhere, string pOrderBy, int startRowIndex, int maximumRows)
		{
			AKServicoTarefaErroOcorrenciaEspecialCol lAKServicoTarefaErroOcorrenciaEspecialCol = new AKServicoTarefaErroOcorrenciaEspecialCol(pFrom, pWhere, pOrderBy, startRowIndex, maximumRows);
			return lAKServicoTarefaErroOcorrenciaEspecialCol;
		}

		/// <summary>
		/// Adiciona um objeto do tipo AKServicoTarefaErroOcorrenciaEspecial.
		/// </summary>
		public void Adicionar(AKServicoTarefaErroOcorrenciaEspecial pAKServicoTarefaErroOcorrenciaEspecial)
		{
			Validar(pAKServicoTarefaErroOcorrenciaEspecial);
			AKServicoTarefaErroOcorrenciaEspecialDados lAKServicoTarefaErroOcorrenciaEspecialDados = new AKServicoTarefaErroOcorrenciaEspecialDados();
			lAKServicoTarefaErroOcorrenciaEspecialDados.Adicionar(pAKServicoTarefaErroOcorrenciaEspecial);
		}

		/// <summary>
		/// Atualiza um objeto do tipo AKServicoTarefaErroOcorrenciaEspecial.
		/// </summary>
		public void Atualizar(AKServicoTarefaErroOcorrenciaEspecial pAKServicoTarefaErroOcorrenciaEspecial)
		{
			// Id 0 marks an object that was never stored, so it cannot be updated. Salvar sends
			// such objects to Adicionar instead.
			if (pAKServicoTarefaErroOcorrenciaEspecial.IdAKServicoTarefaErroOcorrenciaEspecial == 0)
			{
				throw new Exception("Não é possível atualizar pois o código a ser atualizado não foi passado.");
			}
			Validar(pAKServicoTarefaErroOcorrenciaEspecial);
			AKServicoTarefaErroOcorrenciaEspecialDados lAKServicoTarefaErroOcorrenciaEspecialDados = new AKServicoTarefaErroOcorrenciaEspecialDados();
			lAKServicoTarefaErroOcorrenciaEspecialDados.Atualizar(pAKServicoTarefaErroOcorrenciaEspecial);
		}

		/// <summary>
		/// Remove um objeto do tipo AKServicoTarefaErroOcorrenciaEspecial.
		/// </summary>
		public void Remover(AKServicoTarefaErroOcorrenciaEspecial pAKServicoTarefaErroOcorrenciaEspecial)
		{
			if (pAKServicoTarefaErroOcorrenciaEspecial.IdAKServicoTarefaErroOcorrenciaEspecial == 0)
			{
				throw new Exception("Não é possível remover pois o código a ser removido não foi passado.");
			}
			AKServicoTarefaErroOcorrenciaEspecialDados lAKServicoTarefaErroOcorrenciaEspecialDados = new AKServicoTarefaErroOcorrenciaEspecialDados();
			lAKServicoTarefaErroOcorrenciaEspecialDados.Remover(pAKServicoTarefaErroOcorrenciaEspecial);
			// Going through the setter marks the object as changed again and flags the related
			// objects for reload. A later Salvar with Id 0 will then insert it as a new row.
			pAKServicoTarefaErroOcorrenciaEspecial.IdAKServicoTarefaErroOcorrenciaEspecial = 0;
		}

		/// <summary>
		/// Remove uma coleção de objetos do tipo AKServicoTarefaErroOcorrenciaEspecial baseado nos parâmetros passados.
		/// </summary>
		public void Remover(string pFrom, string pWhere)
		{
			AKServicoTarefaErroOcorrenciaEspecialDados lAKServicoTarefaErroOcorrenciaEspecialDados = new AKServicoTarefaErroOcorrenciaEspecialDados();
			lAKServicoTarefaErroOcorrenciaEspecialDados.Remover(pFrom, pWhere);
		}

		/// <summary>
		/// Remove uma coleção de objetos de AKServicoTarefaErroOcorrenciaEspecial definido por uma AKServicoTarefaAcao
		/// </summary>
		public void RemoverPorIdAKServicoTarefaAcao(int pIdAKServicoTarefaAcao)
		{
			AKServicoTarefaErroOcorrenciaEspecialDados lAKServicoTarefaErroOcorrenciaEspecialDados = new AKServicoTarefaErroOcorrenciaEspecialDados();
			lAKServicoTarefaErroOcorrenciaEspecialDados.RemoverPorIdAKServicoTarefaAcao(pIdAKServicoTarefaAcao);
		}

		/// <summary>
		/// Remove uma coleção de objetos de AKServicoTarefaErroOcorrenciaEspecial definido por uma AKServicoTarefaErro
		/// </summary>
		public void RemoverPorIdAKServicoTarefaErro(int pIdAKServicoTarefaErro)
		{
			AKServicoTarefaErroOcorrenciaEspecialDados lAKServicoTarefaErroOcorrenciaEspecialDados = new AKServicoTarefaErroOcorrenciaEspecialDados();
			lAKServicoTarefaErroOcorrenciaEspecialDados.RemoverPorIdAKServicoTarefaErro(pIdAKServicoTarefaErro);
		}

		/// <summary>
		/// Salva um objeto do tipo AKServicoTarefaErroOcorrenciaEspecial.
		/// Se o registro for alterado (Variavel protegida CamposAlterados for true), o sistema irá verificar 
		/// se o Id é zero (insere) ou diferente de zero (atualiza). Caso o registro não tenha sido 
		/// alterado, o sistema não irá atualizar o registro.
		/// </summary>
		public void Salvar(AKServicoTarefaErroOcorrenciaEspecial pAKServicoTarefaErroOcorrenciaEspecial)
		{
			Salvar(pAKServicoTarefaErroOcorrenciaEspecial, true);
		}

		/// <summary>
		/// Salva um objeto do tipo AKServicoTarefaErroOcorrenciaEspecial.
		/// Se o registro for alterado (Variavel protegida CamposAlterados for true), o sistema irá verificar 
		/// se o Id é zero (insere) ou diferente de zero (atualiza). Caso o registro não tenha sido 
		/// alterado, o sistema não irá atualizar o registro.
		/// </summary>
		public void Salvar(AKServicoTarefaErroOcorrenciaEspecial pAKServicoTarefaErroOcorrenciaEspecial, bool serializarAntesdeSalvar)
		{
			// The snapshot is taken before anything is written, so the catch block can put the
			// object back. When serializarAntesdeSalvar is false, the one-byte placeholder is
			// never deserialized because the restore is skipped too.
			byte[] lObjetoSerializado;
			if (serializarAntesdeSalvar) lObjetoSerializado = Serializador.Serializar(pAKServicoTarefaErroOcorrenciaEspecial);
			else lObjetoSerializado = new byte[1];
			try
			{
				using (System.Transactions.TransactionScope transacao = new System.Transactions.TransactionScope())
				{
					// This is set on the instance running Salvar. It stays set through the catch
					// block because finally runs after it, so the Id setter that Clonar calls does
					// not trigger Recarregar. It affects the argument only when the argument is
					// this same instance, as in the collection overload.
					_naoFazNada = true;
					if (pAKServicoTarefaErroOcorrenciaEspecial.RegistroAlterado)
					{
						if (pAKServicoTarefaErroOcorrenciaEspecial.IdAKServicoTarefaErroOcorrenciaEspecial == 0) Adicionar(pAKServicoTarefaErroOcorrenciaEspecial);
						else Atualizar(pAKServicoTarefaErroOcorrenciaEspecial);
					}
					transacao.Complete();
					// The flag is cleared only after Complete. An object with RegistroAlterado
					// false passes through the scope without any write.
					pAKServicoTarefaErroOcorrenciaEspecial.RegistroAlterado = false;
				}
			}
			catch (Exception)
			{
				// The deserialized snapshot is copied onto the same reference the caller holds, so
				// after a failed save the object shows the values it had before the call. throw;
				// then rethrows the original exception with its stack trace.
				if (serializarAntesdeSalvar) Clonar((AKServicoTarefaErroOcorrenciaEspecial)Serializador.Deserializar(lObjetoSerializado, pAKServicoTarefaErroOcorrenciaEspecial),pAKServicoTarefaErroOcorrenciaEspecial);
				throw;
			}
			finally
			{
				_naoFazNada = false;
			}
		}

		/// <summary>
		/// Salva uma coleção de objeto do tipo AKServicoTarefaErroOcorrenciaEspecial.
		/// </summary>
		public void Salvar(AKServicoTarefaErroOcorrenciaEspecialCol pAKServicoTarefaErroOcorrenciaEspecialCol)
		{
			// Each item opens its own TransactionScope, which joins an ambient transaction if the
			// caller has one. Without one, an exception stops the loop with earlier items already
			// committed, and the failed item is not restored because no snapshot is taken.
			foreach (AKServicoTarefaErroOcorrenciaEspecial tmpAKServicoTarefaErroOcorrenciaEspecial in pAKServicoTarefaErroOcorrenciaEspecialCol)
			{
				tmpAKServicoTarefaErroOcorrenciaEspecial.Salvar(tmpAKServicoTarefaErroOcorrenciaEspecial, false); //Não é necessário serializar novamente pois a coleção já foi serializada a classe pai.
			}
		}

		/// <summary>
		/// Recebe o código e preenche objeto passado pelo parâmetro.
		/// </summary>
		public AKServicoTarefaErroOcorrenciaEspecial ObterPorCodigo(int pCodigo)
		{
			// Returns a newly loaded instance; the object it is called on is not changed.
			AKServicoTarefaErroOcorrenciaEspecial lAKServicoTarefaErroOcorrenciaEspecial = new AKServicoTarefaErroOcorrenciaEspecial(pCodigo);
			return lAKServicoTarefaErroOcorrenciaEspecial;
		}

		/// <summary>
		/// Recebe o código e preenche objeto passado pelo parâmetro.
		/// </summary>
		public bool LocalizarPorCodigo(int pCodigo)
		{
			AKServicoTarefaErroOcorrenciaEspecialDados lAKServicoTarefaErroOcorrenciaEspecialDados = new AKServicoTarefaErroOcorrenciaEspecialDados();
			// Fills this instance rather than a new one and returns the data layer's result of the
			// lookup.
			return lAKServicoTarefaErroOcorrenciaEspecialDados.ObterPorCodigo(this, pCodigo);
		}

		/// <summary>
		/// Recarregar o objeto AKServicoTarefaErroOcorrenciaEspecial ignorando todas alterações feitas.
		/// </summary>
		public void Recarregar()
		{
			// Only the two related objects are marked for reload on their next read; the scalar
			// fields keep their current values. This is skipped while Salvar runs on this
			// instance.
			if (_naoFazNada) return;
			_IdAKServicoTarefaAcaoCarregar = true;
			_IdAKServicoTarefaErroCarregar = true;
		}
		/// <summary>
		/// Every setter used here marks the destination as changed. The RegistroAlterado copy must
		/// stay last so the destination ends with the source's real value.
		/// </summary>
		private void Clonar(AKServicoTarefaErroOcorrenciaEspecial pAKServicoTarefaErroOcorrenciaEspecialOrigem, AKServicoTarefaErroOcorrenciaEspecial pAKServicoTarefaErroOcorrenciaEspecialDestino)
		{
			pAKServicoTarefaErroOcorrenciaEspecialDestino.IdAKServicoTarefaErroOcorrenciaEspecial = pAKServicoTarefaErroOcorrenciaEspecialOrigem.IdAKServicoTarefaErroOcorrenciaEspecial;
			pAKServicoTarefaErroOcorrenciaEspecialDestino.IdAKServicoTarefaAcao = pAKServicoTarefaErroOcorrenciaEspecialOrigem.IdAKServicoTarefaAcao;
			pAKServicoTarefaErroOcorrenciaEspecialDestino.IdCOMEmpresa = pAKServicoTarefaErroOcorrenciaEspecialOrigem.IdCOMEmpresa;
			pAKServicoTarefaErroOcorrenciaEspecialDestino.IdProprietario = pAKServicoTarefaErroOcorrenciaEspecialOrigem.IdProprietario;
			pAKServicoTarefaErroOcorrenciaEspecialDestino.IdAKServicoTarefaErro = pAKServicoTarefaErroOcorrenciaEspecialOrigem.IdAKServicoTarefaErro;
			pAKServicoTarefaErroOcorrenciaEspecialDestino.Data = pAKServicoTarefaErroOcorrenciaEspecialOrigem.Data;
			pAKServicoTarefaErroOcorrenciaEspecialDestino.IdAKServicoTarefaAcaoClasse = pAKServicoTarefaErroOcorrenciaEspecialOrigem.IdAKServicoTarefaAcaoClasse;
			pAKServicoTarefaErroOcorrenciaEspecialDestino.IdAKServicoTarefaErroClasse = pAKServicoTarefaErroOcorrenciaEspecialOrigem.IdAKServicoTarefaErroClasse;
			pAKServicoTarefaErroOcorrenciaEspecialDestino.RegistroAlterado = pAKServicoTarefaErroOcorrenciaEspecialOrigem.RegistroAlterado;
		}
		public void Validar(AKServicoTarefaErroOcorrenciaEspecial pAKServicoTarefaErroOcorrenciaEspecial)
		{
		}
		#endregion

	}
}
