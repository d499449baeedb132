using System;
using System.Transactions;
using AKServicoTarefaDados;
namespace AKServicoTarefaNegocio
{
	/// <summary>
	/// Classe que representa a tabela AKServicoTarefaErroOcorrencia no banco de dados.
	/// </summary>
    [Serializable()]
	public class AKServicoTarefaErroOcorrencia : IAKServicoTarefaErroOcorrencia
	{
        #region Atributos

        /// <summary>
        /// Each instance is both a row and the service for its table. The CRUD methods act on the
        /// object passed in, which need not be this instance.
        /// </summary>
        private int _IdAKServicoTarefaErroOcorrencia;
		private int _IdAKServicoTarefa;
		private string _IdCOMEmpresa = string.Empty;
		private int _IdAKServicoTarefaErro;
		/// <summary>
		/// Starts as DateTime.MinValue, not null. Data is empty only after an explicit null
		/// assignment.
		/// </summary>
		private DateTime? _Data = default(DateTime);
		/// <summary>
		/// Every data setter sets this flag. Only a committed Salvar or a direct assignment clears
		/// it. Salvar skips the database write when it is false.
		/// </summary>
		private bool _registroAlterado;
		/// <summary>
		/// True only while this instance runs Salvar. While it is set, Recarregar returns early.
		/// </summary>
		private bool _naoFazNada;
		
		/// <summary>
		/// When true, the next read of IdAKServicoTarefaClasse builds a new related object from
		/// IdAKServicoTarefa instead of returning the cached one.
		/// </summary>
		private bool _IdAKServicoTarefaCarregar;
		private bool _IdAKServicoTarefaErroCarregar;
		
		private AKServicoTarefaNegocio.AKServicoTarefa _IdAKServicoTarefaClasse;
		private AKServicoTarefaNegocio.AKServicoTarefaErro _IdAKServicoTarefaErroClasse;
	
		#endregion Atributos
		
		#region Propriedades

		public virtual int IdAKServicoTarefaErroOcorrencia
		{
			get { return _IdAKServicoTarefaErroOcorrencia; }
			set 
			{ 
				// Changing the key flags both related objects for reload through Recarregar,
				// unless this instance is inside Salvar.
				_IdAKServicoTarefaErroOcorrencia = value;
				_registroAlterado = true;
				Recarregar();
			}
		}
		public virtual int IdAKServicoTarefa
		{
			get { return _IdAKServicoTarefa; }
			set 
			{ 
				_IdAKServicoTarefa = value;
				// Only the related task is flagged here. The cached error object is kept.
				_IdAKServicoTarefaCarregar = true;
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
			// A direct assignment leaves the reload flags untouched. Clonar uses it to restore the
			// original altered state after the other setters have set it.
			set { _registroAlterado = value; }
		}
		public AKServicoTarefa IdAKServicoTarefaClasse
		{
			get
			{
				// Rebuilds when flagged or never built, so the first read always constructs the
				// object, even with IdAKServicoTarefa at 0.
				if (_IdAKServicoTarefaCarregar || _IdAKServicoTarefaClasse == null)
				{
					_IdAKServicoTarefaClasse = new AKServicoTarefaNegocio.AKServicoTarefa(this.IdAKServicoTarefa);
					_IdAKServicoTarefaCarregar = false;
				}
				return _IdAKServicoTarefaClasse;
			}
			// Assigning here does not clear the reload flag, so a flag set earlier still forces a
			// rebuild on the next read.
			internal set { _IdAKServicoTarefaClasse = value; }
		}
		public AKServicoTarefaErro IdAKServicoTarefaErroClasse
		{
			get
			{
				if (_IdAKServicoTarefaErroCarregar || _IdAKServicoTarefaErroClasse == null)
				{
					_IdAKServicoTarefaErroClasse = new AKServicoTarefaNegocio.AKServicoTarefaErro(this.IdAKServicoTarefaErro);
					_IdAKServicoTarefaErroCarregar = false;
				}
				return _IdAKServicoTarefaErroClasse;
			}
			internal set { _IdAKServicoTarefaErroClasse = value; }
		}

		#endregion Propriedades

		#region Construtores
		
		public AKServicoTarefaErroOcorrencia()
		{
		}

        /// <summary>
        /// Fills this instance from the row with key pCodigo through the data layer.
        /// </summary>
        public AKServicoTarefaErroOcorrencia(int pCodigo)
		{
            AKServicoTarefaErroOcorrenciaDados objDados = new AKServicoTarefaErroOcorrenciaDados();
            objDados.ObterPorCodigo(this, pCodigo);
		}
		
		#endregion Construtores
		
        #region Métodos e Funções

		// Métodos ObterColecaoPorEstrangeira...

        public AKServicoTarefaErroOcorrenciaCol ObterColecaoPorIdAKServicoTarefa(int pIdAKServicoTarefa)
        {
            AKServicoTarefaErroOcorrenciaCol retorno = new AKServicoTarefaErroOcorrenciaCol();
            return retorno.ObterColecaoPorIdAKServicoTarefa(pIdAKServicoTarefa);
        }

        public AKServicoTarefaErroOcorrenciaCol ObterColecaoPorIdCOMEmpresa(string pIdCOMEmpresa)
        {
            AKServicoTarefaErroOcorrenciaCol retorno = new AKServicoTarefaErroOcorrenciaCol();
            return retorno.ObterColecaoPorIdCOMEmpresa(pIdCOMEmpresa);
        }

        public AKServicoTarefaErroOcorrenciaCol ObterColecaoPorIdAKServicoTarefaErro(int pIdAKServicoTarefaErro)
        {
            AKServicoTarefaErroOcorrenciaCol retorno = new AKServicoTarefaErroOcorrenciaCol();
            return retorno.ObterColecaoPorIdAKServicoTarefaErro(pIdAKServicoTarefaErro);
        }



        // Metodos ObterColecaoPorParametros...

        public AKServicoTarefaErroOcorrenciaCol ObterColecaoPorParametros(AKServicoTarefaErroOcorrencia pAKServicoTarefaErroOcorrencia, string pOrderBy)
        {
            AKServicoTarefaErroOcorrenciaCol cole = new AKServicoTarefaErroOcorrenciaCol(pAKServicoTarefaErroOcorrencia, pOrderBy);
            return cole;
        }

        public AKServicoTarefaErroOcorrenciaCol ObterColecaoPorParametros(AKServicoTarefaErroOcorrencia pAKServicoTarefaErroOcorrencia, string pOrderBy, int startRowIndex, int maximumRows)
        {
            AKServicoTarefaErroOcorrenciaCol cole = new AKServicoTarefaErroOcorrenciaCol(pAKServicoTarefaErroOcorrencia, pOrderBy, startRowIndex, maximumRows);
            return cole;
        }

        public AKServicoTarefaErroOcorrenciaCol ObterColecaoPorParametros(string pWhere, string pOrderBy)
        {
            AKServicoTarefaErroOcorrenciaCol cole = new AKServicoTarefaErroOcorrenciaCol(pWhere, pOrderBy);
            return cole;
        }

        public AKServicoTarefaErroOcorrenciaCol ObterColecaoPorParametros(string pWhere, string pOrderBy, int startRowIndex, int maximumRows)
        {
            AKServicoTarefaErroOcorrenciaCol cole = new AKServicoTarefaErroOcorrenciaCol(pWhere, pOrderBy, startRowIndex, maximumRows);
            return cole;
        }

        public AKServicoTarefaErroOcorrenciaCol ObterColecaoPorParametros(string pFrom, string pWhere, string pOrderBy)
        {
            AKServicoTarefaErroOcorrenciaCol cole = new AKServicoTarefaErroOcorrenciaCol(pFrom, pWhere, pOrderBy);
            return cole;
        }

        public AKServicoTarefaErroOcorrenciaCol ObterColecaoPorParametros(string pFrom, string pWhere, string pOrderBy, int startRowIndex, int maximumRows)
        {
            AKServicoTarefaErroOcorrenciaCol cole = new AKServicoTarefaErroOcorrenciaCol(pFrom, pWhere, pOrderBy, startRowIndex, maximumRows);
            return cole;
        }

        
		/// <summary>
		/// Método para adicionar a classe dentro do banco de dados.
		/// </summary>
        public void Adicionar(AKServicoTarefaErroOcorrencia pAKServicoTarefaErroOcorrencia)
		{
            // Chama o método para validar o registro.
            Validar(pAKServicoTarefaErroOcorrencia);

            // Cria o objeto para comunicar com o banco.
            AKServicoTarefaErroOcorrenciaDados objDados = new AKServicoTarefaErroOcorrenciaDados();
            objDados.Adicionar(pAKServicoTarefaErroOcorrencia);
		}
		
		/// <summary>
		/// Método para atualizar a classe dentro do banco de dados.
		/// </summary>
        public void Atualizar(AKServicoTarefaErroOcorrencia pAKServicoTarefaErroOcorrencia)
		{
            // A key of 0 means the record was never inserted, so an update is refused.
            if (pAKServicoTarefaErroOcorrencia.IdAKServicoTarefaErroOcorrencia == 0) 
                throw new Exception("Não é possível atualizar pois o código a ser atualizado não foi passado.");

            // Chama o método para validar o registro.
            Validar(pAKServicoTarefaErroOcorrencia);

            // Cria o objeto para comunicar com o banco.
            AKServicoTarefaErroOcorrenciaDados objDados = new AKServicoTarefaErroOcorrenciaDados();
            objDados.Atualizar(pAKServicoTarefaErroOcorrencia);
		}
		
		/// <summary>
		/// Método para remover a classe e deletar do banco de dados.
		/// </summary>
        public void Remover(AKServicoTarefaErroOcorrencia pAKServicoTarefaErroOcorrencia)
		{
            // A key of 0 means there is no stored row to delete.
            if (pAKServicoTarefaErroOcorrencia.IdAKServicoTarefaErroOcorrencia == 0) 
                throw new Exception("Não é possível remover pois o código a ser removido não foi passado.");

            // Cria o objeto para comunicar com o banco.
            AKServicoTarefaErroOcorrenciaDados objDados = new AKServicoTarefaErroOcorrenciaDados();
            objDados.Remover(pAKServicoTarefaErroOcorrencia);

            // Atribui 0 para o código para poder ser chamado o método salvar e o método adicionar ser utilizado.
            pAKServicoTarefaErroOcorrencia.IdAKServicoTarefaErroOcorrencia = 0;
		}
		
		/// <summary>
		/// Método para remover a classe e deletar do banco de dados.
		/// </summary>
        public void Remover(string pFrom, string pWhere)
		{
            // Cria o objeto para comunicar com o banco.
            AKServicoTarefaErroOcorrenciaDados objDados = new AKServicoTarefaErroOcorrenciaDados();
            objDados.Remover(pFrom, pWhere);
		}



        public void RemoverPorIdAKServicoTarefa(int pIdAKServicoTarefa)
        {
            // Cria o objeto para comunicar com o banco.
            AKServicoTarefaErroOcorrenciaDados objDados = new AKServicoTarefaErroOcorrenciaDados();
            objDados.RemoverPorIdAKServicoTarefa(pIdAKServicoTarefa);
        }

        public void RemoverPorIdCOMEmpresa(string pIdCOMEmpresa)
        {
            // Cria o objeto para comunicar com o banco.
            AKServicoTarefaErroOcorrenciaDados objDados = new AKServicoTarefaErroOcorrenciaDados();
            objDados.RemoverPorIdCOMEmpresa(pIdCOMEmpresa);
        }

        public void RemoverPorIdAKServicoTarefaErro(int pIdAKServicoTarefaErro)
        {
            // Cria o objeto para comunicar com o banco.
            AKServicoTarefaErroOcorrenciaDados objDados = new AKServicoTarefaErroOcorrenciaDados();
            objDados.RemoverPorIdAKServicoTarefaErro(pIdAKServicoTarefaErro);
        }



		
		/// <summary>
		/// Método para salvar a classe dentro do banco de dados.
		/// </summary>
        public void Salvar(AKServicoTarefaErroOcorrencia pAKServicoTarefaErroOcorrencia)
        {
            // Takes a snapshot by default, so the in-memory object can be restored if the save
            // fails.
            Salvar(pAKServicoTarefaErroOcorrencia, true);
        }
		
		/// <summary>
		/// Método para salvar a classe dentro do banco de dados.
		/// </summary>
        public void Salvar(AKServicoTarefaErroOcorrencia pAKServicoTarefaErroOcorrencia, bool serializarAntesdeSalvar)
        {
            byte[] serialOriginal;

            // The snapshot is taken before the transaction starts, so it holds the state as the
            // caller left it.
            if (serializarAntesdeSalvar)
                serialOriginal = Serializador.Serializar(pAKServicoTarefaErroOcorrencia);
            else
                serialOriginal = new byte[1];

            try
            {
                using (TransactionScope objTransacao = new TransactionScope())
                {
                    // The flag is set on this instance, not on the parameter. While it is set,
                    // Recarregar on this instance returns early. That includes the restore in the
                    // catch block, which runs before finally.
                    _naoFazNada = true;

                    // An unchanged record is not written, but the transaction is still completed
                    // and the flag cleared.
                    if (pAKServicoTarefaErroOcorrencia.RegistroAlterado)
                    {
                        // A key of 0 sends the record to Adicionar; any other key sends it to
                        // Atualizar.
                        if (pAKServicoTarefaErroOcorrencia.IdAKServicoTarefaErroOcorrencia == 0) Adicionar(pAKServicoTarefaErroOcorrencia);
                        else Atualizar(pAKServicoTarefaErroOcorrencia);
                    }

                    // RegistroAlterado is cleared only after Complete, so a failed write leaves
                    // the record marked as altered.
                    objTransacao.Complete();

                    // Indica que o registro não foi alterado.
                    pAKServicoTarefaErroOcorrencia.RegistroAlterado = false;
                }
            }
            catch (Exception)
            {
                // Copies the snapshot back into the caller's object, so existing references to it
                // stay valid. The original exception is then rethrown.
                if (serializarAntesdeSalvar)
                    Clonar((AKServicoTarefaErroOcorrencia)Serializador.Deserializar(serialOriginal, pAKServicoTarefaErroOcorrencia), pAKServicoTarefaErroOcorrencia);
                throw;
            }
            finally
            {
                _naoFazNada = false;
            }
        }

		/// <summary>
		/// Método para salvar a classe dentro do banco de dados.
		/// </summary>
        public void Salvar(AKServicoTarefaErroOcorrenciaCol pAKServicoTarefaErroOcorrenciaCol)
        {
            // Items are saved one by one, each in its own TransactionScope and without snapshots.
            // A failure stops the loop. Items already saved stay saved unless the caller wraps the
            // call in an outer transaction.
            foreach (AKServicoTarefaErroOcorrencia obj in pAKServicoTarefaErroOcorrenciaCol)
            {
                // Called on the item itself, so the save flag is set on that item rather than on
                // this instance.
                obj.Salvar(obj, false);
            }
        }


		/// <summary>
		/// Método para obter um objeto dentro do banco de dados por codigo.
		/// </summary>
        public AKServicoTarefaErroOcorrencia ObterPorCodigo(int pCodigo)
        {
            // Always returns a new instance, whether or not a row matches. Use LocalizarPorCodigo
            // to learn whether one was found.
            AKServicoTarefaErroOcorrencia Objeto = new AKServicoTarefaErroOcorrencia(pCodigo);
            return Objeto;
        }

		/// <summary>
		/// Método para obter um objeto dentro do banco de dados por codigo.
		/// </summary>
        public bool LocalizarPorCodigo(int pCodigo)
        {
            AKServicoTarefaErroOcorrenciaDados objDados = new AKServicoTarefaErroOcorrenciaDados();
            // Fills this instance and returns the data layer's result.
            return objDados.ObterPorCodigo(this, pCodigo);
        }

        /// <summary>
        /// Método para recarregar os objetos de classe associadas.
        /// </summary>
        public void Recarregar()
        {
            // During Salvar on this instance, key changes do not flag the related objects.
            if (_naoFazNada) return;

            _IdAKServicoTarefaCarregar = true;
            _IdAKServicoTarefaErroCarregar = true;
        }

        /// <summary>
		/// Método para clonar as informações de uma classe em para outra classe.
		/// </summary>
        private void Clonar(AKServicoTarefaErroOcorrencia pAKServicoTarefaErroOcorrenciaOrigem, AKServicoTarefaErroOcorrencia pAKServicoTarefaErroOcorrenciaDestino)
        {
            // Goes through the public setters, so each assignment marks the destination altered
            // and flags reloads. RegistroAlterado is copied last to undo that.
            pAKServicoTarefaErroOcorrenciaDestino.IdAKServicoTarefaErroOcorrencia = pAKServicoTarefaErroOcorrenciaOrigem.IdAKServicoTarefaErroOcorrencia;
            pAKServicoTarefaErroOcorrenciaDestino.IdAKServicoTarefa = pAKServicoTarefaErroOcorrenciaOrigem.IdAKServicoTarefa;
            pAKServicoTarefaErroOcorrenciaDestino.IdCOMEmpresa = pAKServicoTarefaErroOcorrenciaOrigem.IdCOMEmpresa;
            pAKServicoTarefaErroOcorrenciaDestino.IdAKServicoTarefaErro = pAKServicoTarefaErroOcorrenciaOrigem.IdAKServicoTarefaErro;
            pAKServicoTarefaErroOcorrenciaDestino.Data = pAKServicoTarefaErroOcorrenciaOrigem.Data;
            // Reading the source's related-object getter builds the object if it was flagged or
            // never loaded.
            pAKServicoTarefaErroOcorrenciaDestino.IdAKServicoTarefaClasse = pAKServicoTarefaErroOcorrenciaOrigem.IdAKServicoTarefaClasse;
            pAKServicoTarefaErroOcorrenciaDestino.IdAKServicoTarefaErroClasse = pAKServicoTarefaErroOcorrenciaOrigem.IdAKServicoTarefaErroClasse;
            pAKServicoTarefaErroOcorrenciaDestino.RegistroAlterado = pAKServicoTarefaErroOcorrenciaOrigem.RegistroAlterado;
        }
        
        /// <summary>
        /// Método para Validar a classe incrementando validações pertinentes.
        /// </summary>
        public void Validar(AKServicoTarefaErroOcorrencia pAKServicoTarefaErroOcorrencia)
        {

        }
	
		#endregion Métodos e Funções
	}
}
