/*
 * Holds one error record with an id and two text fields, tracks whether the record has changed,
 * and writes it through AKServicoTarefaErroDados. Each property setter turns on the changed flag.
 * Salvar uses that flag to choose between insert (id 0) and update, inside a TransactionScope.
 * Before writing, Salvar can take a serialized snapshot; if the write throws, the snapshot is
 * copied back onto the object, so its fields and flag read as they did before the call. Queries
 * for several records go through AKServicoTarefaErroCol, while the loading constructor and
 * LocalizarPorCodigo fill an instance directly from the data layer.
 */
using System;
using AKServicoTarefaDados;
using System.Transactions;
using NORNERIO.Util;
using AKServicoTarefaNegocio;

namespace AKServicoTarefaNegocio
{
    /// <summary>
    /// Serializable because Salvar turns the object into bytes with Serializador to keep a copy it
    /// can restore.
    /// </summary>
    [Serializable()]
	public class AKServicoTarefaErro : IAKServicoTarefaErro
    {
        #region Propriedades

		private int _IdAKServicoTarefaErro;
		/// <summary>
		/// Setting the id also marks the record as changed and calls Recarregar. Both Clonar and
		/// Remover go through this setter.
		/// </summary>
		public virtual int IdAKServicoTarefaErro
        {
            get
            {
                return _IdAKServicoTarefaErro;
            }
            set
            {
                _IdAKServicoTarefaErro = value;
                _registroAlterado = true;
                this.Recarregar();
            }
        }

		/// <summary>
		/// Starts as an empty string rather than null, as does _Erro.
		/// </summary>
		private string _ErroCodigo = string.Empty;
		public virtual string ErroCodigo
        {
            get
            {
                return _ErroCodigo;
            }
            set
            {                
                _ErroCodigo = value;
                _registroAlterado = true;
            }
        }
		private string _Erro = string.Empty;
		public virtual string Erro
        {
            get
            {
                return _Erro;
            }
            set
            {                
                _Erro = value;
                _registroAlterado = true;
            }
        }
		
		/// <summary>
		/// Salvar reads this flag to decide whether to write at all, and clears it only after the
		/// transaction's Complete call.
		/// </summary>
		private bool _registroAlterado;
		public virtual bool RegistroAlterado
		{
			get
			{
				return _registroAlterado;
			}
			set
			{
				_registroAlterado = value;
			}
		}
		
		/// <summary>
		/// Set to true while Salvar runs and cleared in its finally block. Recarregar returns at
		/// once while it is set.
		/// </summary>
		private bool _naoFazNada;


		#endregion Propriedades
        
        #region Construtores

        public AKServicoTarefaErro()
		{
		}

        /// <summary>
        /// Loads the record with the given id into the new object. To learn whether the load
        /// reported success, use LocalizarPorCodigo, which returns that bool.
        /// </summary>
        public AKServicoTarefaErro(int pCodigo)
		{
			AKServicoTarefaDados.AKServicoTarefaErroDados akservicotarefaerrodados = new AKServicoTarefaDados.AKServicoTarefaErroDados();

            bool _Obter = akservicotarefaerrodados.ObterPorCodigo(this, pCodigo);
        }

		#endregion Construtores
		
        #region Obter

        /// <summary>
        /// Uses no state of this instance. Each overload builds a new AKServicoTarefaErroCol, whose
        /// constructor does the loading.
        /// </summary>
        public AKServicoTarefaErroCol ObterColecaoPorParametros(AKServicoTarefaErro pAKServicoTarefaErro, string pOrderBy)
        {
            AKServicoTarefaErroCol akservicotarefaerrocol = new AKServicoTarefaErroCol(pAKServicoTarefaErro, pOrderBy);

            return akservicotarefaerrocol;
        }

        public AKServicoTarefaErroCol ObterColecaoPorParametros(AKServicoTarefaErro pAKServicoTarefaErro, string pOrderBy, int startRowIndex, int maximumRows)
        {
            AKServicoTarefaErroCol akservicotarefaerrocol = new AKServicoTarefaErroCol(pAKServicoTarefaErro, pOrderBy, startRowIndex, maximumRows);

            return akservicotarefaerrocol;
        }

        public AKServicoTarefaErroCol ObterColecaoPorParametros(string pWhere, string pOrderBy)
        {
            AKServicoTarefaErroCol akservicotarefaerrocol = new AKServicoTarefaErroCol(pWhere, pOrderBy);

            return akservicotarefaerrocol;
        }

        public AKServicoTarefaErroCol ObterColecaoPorParametros(string pWhere, string pOrderBy, int startRowIndex, int maximumRows)
        {
            AKServicoTarefaErroCol akservicotarefaerrocol = new AKServicoTarefaErroCol(pWhere, pOrderBy, startRowIndex, maximumRows);

            return akservicotarefaerrocol;
        }

        public AKServicoTarefaErroCol ObterColecaoPorParametros(string pFrom, string pWhere, string pOrderBy)
        {
            AKServicoTarefaErroCol akservicotarefaerrocol = new AKServicoTarefaErroCol(pFrom, pWhere, pOrderBy);

            return akservicotarefaerrocol;
        }

        public AKServicoTarefaErroCol ObterColecaoPorParametros(string pFrom, string pWhere, string pOrderBy, int startRowIndex, int maximumRows)
        {
            AKServicoTarefaErroCol akservicotarefaerrocol = new AKServicoTarefaErroCol(pFrom, pWhere, pOrderBy, startRowIndex, maximumRows);

            return akservicotarefaerrocol;
        }

        #endregion Obter
        
        #region Gravar
        
		/// <summary>
		/// Validar runs before the insert, so any check placed there stops the write by throwing.
		/// </summary>
		public void Adicionar(AKServicoTarefaErro pAKServicoTarefaErro)
		{
            Validar(pAKServicoTarefaErro);

			AKServicoTarefaDados.AKServicoTarefaErroDados akservicotarefaerrodados = new AKServicoTarefaDados.AKServicoTarefaErroDados();

			akservicotarefaerrodados.Adicionar(pAKServicoTarefaErro);
		}
		
        /// <summary>
        /// An id of 0 marks a record that was never stored, so updating one throws before any data
        /// call.
        /// </summary>
        public void Atualizar(AKServicoTarefaErro pAKServicoTarefaErro)
		{
			if (pAKServicoTarefaErro.IdAKServicoTarefaErro == 0)
			{
				throw new Exception("Não é possível atualizar pois o código a ser atualizado não foi passado.");
			}
            
            Validar(pAKServicoTarefaErro);

			AKServicoTarefaDados.AKServicoTarefaErroDados akservicotarefaerrodados = new AKServicoTarefaDados.AKServicoTarefaErroDados();

			akservicotarefaerrodados.Atualizar(pAKServicoTarefaErro);
		}
		
        /// <summary>
        /// Same id-0 guard as Atualizar, but without calling Validar.
        /// </summary>
        public void Remover(AKServicoTarefaErro pAKServicoTarefaErro)
		{
			if (pAKServicoTarefaErro.IdAKServicoTarefaErro == 0)
			{
				throw new Exception("Não é possível remover pois o código a ser removido não foi passado.");
			}

			AKServicoTarefaDados.AKServicoTarefaErroDados akservicotarefaerrodados = new AKServicoTarefaDados.AKServicoTarefaErroDados();

			akservicotarefaerrodados.Remover(pAKServicoTarefaErro);

			// Going through the property setter also sets the changed flag. Saving this object
			// again therefore takes the id-0 path and inserts it as a new record.
			pAKServicoTarefaErro.IdAKServicoTarefaErro = 0;
		}

		/// <summary>
		/// Removes by condition without loading any objects, so no instance has its id reset.
		/// </summary>
		public void Remover(string pFrom, string pWhere)
        {
            AKServicoTarefaDados.AKServicoTarefaErroDados akservicotarefaerrodados = new AKServicoTarefaDados.AKServicoTarefaErroDados();

            akservicotarefaerrodados.Remover(pFrom,  pWhere);
        }

        /// <summary>
        /// Always takes a snapshot, so a failed write restores the object.
        /// </summary>
        public void Salvar(AKServicoTarefaErro pAKServicoTarefaErro)
        {
            Salvar(pAKServicoTarefaErro, true);
        }

        public void Salvar(AKServicoTarefaErro pAKServicoTarefaErro, bool serializarAntesdeSalvar)            
        {
            //Salvar o Objeto
            byte[] objetoSerializado;
            // Without a snapshot, the one-byte array only fills the variable; the catch block
            // checks the same flag and skips the restore.
            if (serializarAntesdeSalvar)
                objetoSerializado = Serializador.Serializar(pAKServicoTarefaErro);
            else
                objetoSerializado = new byte[1];

            try
            {
                //Criar transação
                using (TransactionScope transactionScope = new TransactionScope())
                {
                    _naoFazNada = true;
                    // When the flag is false nothing is written, but the scope is still completed.
                    if (pAKServicoTarefaErro.RegistroAlterado)
                    {
                        //Se for um registro novo Grava
                        if (pAKServicoTarefaErro.IdAKServicoTarefaErro == 0)
                            this.Adicionar(pAKServicoTarefaErro);
                        else
                            this.Atualizar(pAKServicoTarefaErro);

                    }

                    // If Adicionar or Atualizar throws, Complete is never reached, and disposing
                    // the scope rolls the transaction back.
                    transactionScope.Complete();

                    // Cleared inside the using block. If disposing the scope throws while
                    // committing, the catch still restores the snapshot, including its flag.
                    pAKServicoTarefaErro.RegistroAlterado = false;

                }
            }
            catch (Exception)
            {
                // Clonar copies the deserialized snapshot onto the same object, so callers holding
                // a reference see the old values. The exception is then rethrown unchanged.
                if (serializarAntesdeSalvar)
                    Clonar((AKServicoTarefaErro)Serializador.Deserializar(objetoSerializado, pAKServicoTarefaErro), pAKServicoTarefaErro);
                throw;
            }
            finally
            {
                _naoFazNada = false;
            }
        }

        public void Salvar(AKServicoTarefaErroCol pAKServicoTarefaErroCol)
        {
            foreach (AKServicoTarefaErro akservicotarefaerroTmp in pAKServicoTarefaErroCol)
            {
                // Each item saves itself without a snapshot, in its own TransactionScope. An
                // exception stops the loop, and items saved before it stay written unless the
                // caller holds an outer transaction that they joined.
                akservicotarefaerroTmp.Salvar(akservicotarefaerroTmp, false);
            }
        }

		#endregion Gravar

        #region Localizar

        /// <summary>
        /// Returns a new object filled by the loading constructor, leaving this one as it is.
        /// </summary>
        public AKServicoTarefaErro ObterPorCodigo(int pCodigo)
        {
            AKServicoTarefaErro akservicotarefaerro = new AKServicoTarefaErro(pCodigo);
            return akservicotarefaerro;
        }

        /// <summary>
        /// Fills this instance rather than a new one, and returns the data layer's bool.
        /// </summary>
        public bool LocalizarPorCodigo(int pCodigo)
        {
            AKServicoTarefaErroDados akservicotarefaerrodados = new AKServicoTarefaErroDados();

            return akservicotarefaerrodados.ObterPorCodigo(this, pCodigo);
        }

        #endregion Localizar

        #region [ Outros ]

        public void Recarregar()
        {
            if (_naoFazNada)
            {
                return;
            }
        }

		/// <summary>
		/// Order matters here. The id and text setters turn the changed flag on, so
		/// RegistroAlterado is copied last to end with the source's value. Setting the id also
		/// calls Recarregar.
		/// </summary>
		private void Clonar(AKServicoTarefaErro pAKServicoTarefaErroOrigem, AKServicoTarefaErro pAKServicoTarefaErroDestino)
        {
			pAKServicoTarefaErroDestino.IdAKServicoTarefaErro = pAKServicoTarefaErroOrigem.IdAKServicoTarefaErro;
			pAKServicoTarefaErroDestino.ErroCodigo = pAKServicoTarefaErroOrigem.ErroCodigo;
			pAKServicoTarefaErroDestino.Erro = pAKServicoTarefaErroOrigem.Erro;
			pAKServicoTarefaErroDestino.RegistroAlterado = pAKServicoTarefaErroOrigem.RegistroAlterado;
			
        }

        #endregion [ Outros ]
        
        #region [ Validar ]

        public void Validar(AKServicoTarefaErro pAKServicoTarefaErro)
        {
        }
             

        #endregion [ Validar ]
        
	}
}
