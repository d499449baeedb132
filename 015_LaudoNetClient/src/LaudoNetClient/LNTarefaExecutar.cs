/*
 * Runs queued service tasks against the remote QuavaNix.Integracao service. A caller first calls
 * Login to get a token and a key, then passes them with each AKServicoTarefa to TarefaExecutar,
 * which dispatches on the task's action code to publishing, removal or financial integration. Each
 * handler checks the action code again and refuses to run while an older pending task of the same
 * family exists for the same owner. It then builds a request from local exam data, sends it, and
 * turns a failed status into an exception. AKPerfilAppConfigAtualizar separately copies remote
 * settings into the local configuration.
 */
using System;
using System.Text;
using AKServicoTarefaNegocio;
using NORNERIO.Util;
using QuavaNix;
using LIAzure;
using System.IO;

namespace LaudoNetClient
{
    public class LNTarefaExecutar
    {
        #region ExamePublicar

        /// <summary>
        /// Uploads the exam's PDF through LIAzure, using the company id and the key returned by
        /// Login. The source folder is resolved and validated first, so a missing folder throws
        /// before any LIAzure client is created. The exam number and page count are handed over as
        /// they are, and LIAzure decides how they map to files.
        /// </summary>
        private void ExamePublicarPDF(string pIdCOMEmpresa, string pChave, LIExameLaudoNet pLIExameLaudoNet)
        {
            //Obter pasta do PDF
            string Pasta = PastaPDFOrigemObter();

            //Publicar PDF
            LIAzure.LIAzure AKLIAzure = new LIAzure.LIAzure(pIdCOMEmpresa, pChave);
            AKLIAzure.LNPDFPublicar(Pasta, pLIExameLaudoNet.ExameNumero, pLIExameLaudoNet.QuantidadeDePaginas);
        }
        /// <summary>
        /// Reads the configured source folder and returns it with a trailing backslash. A missing
        /// folder throws EX_PASTAPDFNAOEXISTE carrying the raw configured path, because the
        /// existence check runs before AjustarPath.
        /// </summary>
        private string PastaPDFOrigemObter()
        {
            //Obter Pasta
            string PastaPDFOrigem = LaudoNetClientConfig.PastaPDFOrigem;
            //Validar existência da Pasta
            if (!AKIO.PastaExiste(PastaPDFOrigem))
            {
                throw ResourceClientUtil.ExceptionObter(eLaudoNetClientException.EX_PASTAPDFNAOEXISTE,
                    new String[] { PastaPDFOrigem });
            }
            //Validar e ajustar Path
            PastaPDFOrigem = AjustarPath(PastaPDFOrigem);

            return PastaPDFOrigem;
        }

        #endregion
        #region AKPerfilAppConfigAtualizar

        /// <summary>
        /// Fetches the configuration for the given profile app and writes connection strings first,
        /// then app settings, into local configuration. A non-OK status throws with the server's
        /// message before anything is written.
        /// </summary>
        public void AKPerfilAppConfigAtualizar(string pToken, string pIdCOMEmpresa, int pIdAKPerfilApp)
        {
            //Obter configurações
            QuavaNix.Integracao AKIntegracao = new QuavaNix.Integracao();
            QuavaNix.AKPerfilAppConfig AKPerfilAppConfig = AKIntegracao.AKPerfilAppConfigObter(pToken, pIdCOMEmpresa, pIdAKPerfilApp);

            if (AKPerfilAppConfig.Status.Codigo != (int)Integracao.eAKLNStatus.OK)
            {
                throw new Exception(AKPerfilAppConfig.Status.Mensagem);
            }

            //Gravar conexões
            foreach (QuavaNix.Conexoes lConexao in AKPerfilAppConfig.ConexoesCol)
            {
                ConexaoGravar(lConexao.Nome, lConexao.Provider, lConexao.String);
            }

            //Gravar configurações
            foreach (QuavaNix.Configuracoes lConfig in AKPerfilAppConfig.ConfiguracoesCol)
            {
                ConfigGravar(lConfig.Chave, lConfig.Valor);
            }
        }
        private void ConfigGravar(string pChave, string pValor)
        {
            // Writes only when the stored value differs, so an unchanged setting causes no
            // configuration write.
            string ValorExistente = AKConfigurationManager.AppSettingsStringObter(pChave, string.Empty);
            if (ValorExistente != pValor)
                AKConfigurationManager.AppSettingsGravar(pChave, pValor);
        }
        private void ConexaoGravar(string pNome, string pProvider, string pString)
        {
            // Compares against the stored connection string and writes the name, provider and
            // string only on a difference.
            string StringExistente = AKConfigurationManager.ConnectionStringObter(pNome);
            if (StringExistente != pString)
                AKConfigurationManager.ConnectionStringGravar(pNome, pProvider, pString);
        }

        #endregion

        #region Evento Disparar

        /// <summary>
        /// Carries errors that are reported instead of thrown; in the code shown, the only source
        /// is FinanceiroIntegrarExame when the exam is not found.
        /// </summary>
        public event EventHandler ErroLogRegistrar;
        /// <summary>
        /// The null check means that with no subscriber, a reported error is silently dropped
        /// instead of causing a NullReferenceException.
        /// </summary>
        protected virtual void OnErroLogRegistrar(EventArgs e)
        {
            if (ErroLogRegistrar != null)
                ErroLogRegistrar(this, e);
        }
        /// <summary>
        /// Packs the exception, the method name and an identifying value (the task's IdProprietario
        /// at the one call site) into ErrorArgs before raising the event.
        /// </summary>
        private void ErroEventoDisparar(Exception pException, string pMetodo, string pIdentificacao)
        {
            //0-Args da exceção
            ErrorArgs lErrorArgs = new ErrorArgs();
            lErrorArgs.Excecao = pException;
            lErrorArgs.Metodo = pMetodo;
            lErrorArgs.Identificacao = pIdentificacao;
            //1-Disparar exceção
            OnErroLogRegistrar(lErrorArgs);
        }

        #endregion

        /// <summary>
        /// Appends a backslash only when it is missing. For example, "C:\PDF" becomes "C:\PDF\",
        /// while "C:\PDF\" is returned unchanged.
        /// </summary>
        private string AjustarPath(string pPath)
        {
            //Ajustar path
            if (!pPath.EndsWith("\\"))
            {
                pPath = string.Format(@"{0}\", pPath);
            }
            return pPath;
        }
        private QuavaNix.LNExamePublicar LNExamePublicarPreencher(LIExameLaudoNet pLIExameLaudoNet, int pIdAcao, string pIdCOMEmpresa)
        {
            // The nested initializers such as ExameTipo = { ... } set properties on objects that
            // the LNExamePublicar constructor already created; they do not assign new objects.
            // Each of the three parties gets its own DMIdentificacaoTipo tag. DataPublicacao uses
            // local machine time. Status is preset here, and the caller checks the status returned
            // by the server.
            QuavaNix.LNExamePublicar lLNExamePublicar = new QuavaNix.LNExamePublicar()
            { 
                Empresa = pIdCOMEmpresa,
                DataPublicacao = DateTime.Now,
                ExameData = pLIExameLaudoNet.ExameData,
                ExameNumero = pLIExameLaudoNet.ExameNumero,
                ExameTipo =
                {
                    Id = pLIExameLaudoNet.ExameTipoId,
                    Nome = pLIExameLaudoNet.ExameTipoNome,
                },
                IdAcao = pIdAcao,
                NomePaciente = pLIExameLaudoNet.Paciente,
                Paciente =
                {
                    AvisarPorEmail = pLIExameLaudoNet.PacienteAvisarPorEmail,
                    PermitirVisualizar = pLIExameLaudoNet.PacientePermitirVisualizar,
                    Codigo = pLIExameLaudoNet.PacienteCodigo,
                    DMIdentificacaoTipo = QuavaNix.eDMIdentificacaoTipo.Paciente,
                    Email = pLIExameLaudoNet.PacienteEmail,
                    Id = pLIExameLaudoNet.PacienteId,
                    Nome = pLIExameLaudoNet.PacienteNome,
                    Senha = pLIExameLaudoNet.PacienteSenha,
                },
                Procedencia =
                {
                    AvisarPorEmail = pLIExameLaudoNet.ProcedenciaAvisarPorEmail,
                    PermitirVisualizar = pLIExameLaudoNet.ProcedenciaPermitirVisualizar,
                    Codigo = pLIExameLaudoNet.ProcedenciaCodigo,
                    DMIdentificacaoTipo = QuavaNix.eDMIdentificacaoTipo.Procedencia,
                    Email = pLIExameLaudoNet.ProcedenciaEmail,
                    Id = pLIExameLaudoNet.ProcedenciaId,
                    Nome = pLIExameLaudoNet.ProcedenciaNome,
                    Senha = pLIExameLaudoNet.ProcedenciaSenha,
                },
                QuantidadeDePaginas = pLIExameLaudoNet.QuantidadeDePaginas,
                Requisitante =
                {
                    AvisarPorEmail = pLIExameLaudoNet.RequisitanteAvisarPorEmail,
                    PermitirVisualizar = pLIExameLaudoNet.RequisitantePermitirVisualizar,
                    Codigo = pLIExameLaudoNet.RequisitanteCodigo,
                    DMIdentificacaoTipo = QuavaNix.eDMIdentificacaoTipo.Requisitante,
                    Email = pLIExameLaudoNet.RequisitanteEmail,
                    Id = pLIExameLaudoNet.RequisitanteId,
                    Nome = pLIExameLaudoNet.RequisitanteNome,
                    Senha = pLIExameLaudoNet.RequisitanteSenha,
                },
                Status = 
                {
                    Codigo = 0,
                    Mensagem = string.Empty,
                }
            };
            return lLNExamePublicar;
        }
        /// <summary>
        /// Identifies the exam to remove only by company and by the task's IdProprietario, used as
        /// the exam number. No local exam record is loaded.
        /// </summary>
        private QuavaNix.LNExameRemover LNExameRemoverPreencher(AKServicoTarefa pAKServicoTarefa)
        {
            QuavaNix.LNExameRemover lLNExameRemover = new QuavaNix.LNExameRemover()
            {
                Empresa = pAKServicoTarefa.IdCOMEmpresa,
                ExameNumero = pAKServicoTarefa.IdProprietario,
                Status =
                {
                    Codigo = 0,
                    Mensagem = string.Empty,
                }
            };
            return lLNExameRemover;
        }

        /// <summary>
        /// Enforces execution order among publish, remove and republish tasks. It counts other
        /// pending tasks for the same owner whose Data is strictly earlier, and any match throws
        /// EX_TAREFAATIVA. For example, with a publish pending at 10:00, a removal dated 10:05
        /// throws, while the 10:00 publish itself passes. Two tasks with the same Data do not block
        /// each other.
        /// </summary>
        private void LaudoNetTarefaAtivaVerificar(AKServicoTarefa pAKServicoTarefa)
        {
            StringBuilder lSQLWhere = new StringBuilder();
            // The owner id is passed through AKString.TextoParaSQL before it is placed inside
            // quotes in the filter text.
            lSQLWhere.AppendFormat(" IdProprietario = '{0}' AND ", AKString.TextoParaSQL(pAKServicoTarefa.IdProprietario));
            lSQLWhere.AppendFormat(" IdAKServicoTarefaStatus = {0} AND ", (int)eAKServicoTarefaStatus.Pendente);
            lSQLWhere.AppendFormat(" Data < '{0}' AND ", AKData.DataParaSQL(pAKServicoTarefa.Data.Value));
            lSQLWhere.AppendFormat(" IdAKServicoTarefaAcao in ({0}, {1}, {2}) AND ", (int)eAKServicoTarefaAcao.LaudoNetPublicarExame, (int)eAKServicoTarefaAcao.LaudoNetRemoverExamePublicado, (int)eAKServicoTarefaAcao.LaudoNetRepublicarExame);
            // Excludes the task being run, so it never counts itself as an earlier pending task.
            lSQLWhere.AppendFormat(" IdAKServicoTarefa <> {0} ", pAKServicoTarefa.IdAKServicoTarefa);

            AKServicoTarefaCol lAKServicoTarefaCol = new AKServicoTarefaCol();
            int lCount = lAKServicoTarefaCol.ObterColecaoCount(lSQLWhere.ToString(), "", 0, 1);
            // Only whether the count is positive matters; the exact number is not used.
            if (lCount > 0)
            {
                throw ResourceClientUtil.ExceptionObter(eLaudoNetClientException.EX_TAREFAATIVA,
                                         new String[] { pAKServicoTarefa.IdProprietario.ToString() });
            }
        }
        /// <summary>
        /// Applies the same ordering rule, limited to FinanceiroIntegrarExame tasks. LaudoNet tasks
        /// and financial tasks for the same owner therefore never block each other.
        /// </summary>
        private void FinanceiroTarefaAtivaVerificar(AKServicoTarefa pAKServicoTarefa)
        {
            StringBuilder lSQLWhere = new StringBuilder();
            lSQLWhere.AppendFormat(" IdProprietario = '{0}' AND ", AKString.TextoParaSQL(pAKServicoTarefa.IdProprietario));
            lSQLWhere.AppendFormat(" IdAKServicoTarefaStatus = {0} AND ", (int)eAKServicoTarefaStatus.Pendente);
            lSQLWhere.AppendFormat(" Data < '{0}' AND ", AKData.DataParaSQL(pAKServicoTarefa.Data.Value));
            lSQLWhere.AppendFormat(" IdAKServicoTarefaAcao in ({0}) AND ", (int)eAKServicoTarefaAcao.FinanceiroIntegrarExame);
            lSQLWhere.AppendFormat(" IdAKServicoTarefa <> {0} ", pAKServicoTarefa.IdAKServicoTarefa);

            AKServicoTarefaCol lAKServicoTarefaCol = new AKServicoTarefaCol();
            int lCount = lAKServicoTarefaCol.ObterColecaoCount(lSQLWhere.ToString(), "", 0, 1);
            if (lCount > 0)
            {
                throw ResourceClientUtil.ExceptionObter(eLaudoNetClientException.EX_TAREFAATIVA,
                                         new String[] { pAKServicoTarefa.IdProprietario.ToString() });
            }
        }

        #region Login

        /// <summary>
        /// Sends the company id, the configured module and app ids, and the machine name. A non-OK
        /// status throws with the server's message, so the out values are assigned only on success.
        /// The token is used by every other service call, while the key is used only for the PDF
        /// upload.
        /// </summary>
        public void Login(string pIdCOMEmpresa, out string pToken, out string pChave)
        {
            QuavaNix.Integracao lIntegracao = new QuavaNix.Integracao();
            QuavaNix.LNLogin lLNLogin = lIntegracao.Login(pIdCOMEmpresa, LaudoNetClientConfig.IdAKPerfilAppModulo, Environment.MachineName, LaudoNetClientConfig.IdAKPerfilApp);

            if (lLNLogin.Status.Codigo != (int)Integracao.eAKLNStatus.OK)
            {
                throw new Exception(lLNLogin.Status.Mensagem);
            }
            
            pToken = lLNLogin.Token;
            pChave = lLNLogin.Chave;
        }

        #endregion

        /// <summary>
        /// Publish and republish share ExamePublicar. Codes 4 to 12 and any unknown value fall to
        /// default and throw; for example, action 5 raises the default exception.
        /// </summary>
        public void TarefaExecutar(string pToken, string pChave, AKServicoTarefa pAKServicoTarefa)
        {
            switch ((eAKServicoTarefaAcao)pAKServicoTarefa.IdAKServicoTarefaAcao)
            {
                case eAKServicoTarefaAcao.LaudoNetPublicarExame:
                case eAKServicoTarefaAcao.LaudoNetRepublicarExame:
                    ExamePublicar(pToken, pChave, pAKServicoTarefa);
                    break;
                case eAKServicoTarefaAcao.LaudoNetRemoverExamePublicado:
                    ExameRemover(pToken, pAKServicoTarefa);
                    break;
                case eAKServicoTarefaAcao.FinanceiroIntegrarExame:
                    FinanceiroIntegrarExame(pToken, pAKServicoTarefa);
                    break;
                default:
                    throw new Exception("***   Switch caiu na opção default!  (LNTarefaExecutar -> TarefaExecutar)");
            }
        }

        /// <summary>
        /// Runs its steps in a fixed order: validate the action, check for earlier pending tasks,
        /// load the exam, upload the PDF, then send the publication data. Because the upload comes
        /// first, a failed upload throws before any data is sent to the service.
        /// </summary>
        public void ExamePublicar(string pToken, string pChave, AKServicoTarefa pAKServicoTarefa)
        {
            //1-Validar integrações
            if (pAKServicoTarefa.IdAKServicoTarefaAcao != (int)eAKServicoTarefaAcao.LaudoNetPublicarExame &&
                pAKServicoTarefa.IdAKServicoTarefaAcao != (int)eAKServicoTarefaAcao.LaudoNetRepublicarExame)
            {
                throw ResourceClientUtil.ExceptionObter(eLaudoNetClientException.EX_CAMPOINVALIDO,
                    new String[] { "Tarefa a executar", pAKServicoTarefa.IdAKServicoTarefaAcao.ToString() });
            }
            LaudoNetTarefaAtivaVerificar(pAKServicoTarefa);

            //2-Obter Exame do Proprietaro
            LIExameLaudoNet lLIExameLaudoNet = new LIExameLaudoNet(pAKServicoTarefa.IdProprietario);
            // An empty exam number is treated as no exam found for the owner id and throws
            // EX_CAMPOINVALIDO naming that id.
            if (lLIExameLaudoNet.ExameNumero == string.Empty)
            {
                throw ResourceClientUtil.ExceptionObter(eLaudoNetClientException.EX_CAMPOINVALIDO, new String[] { "Número do exame", pAKServicoTarefa.IdProprietario });
            }
            //3-Publicar PDF
            ExamePublicarPDF(pAKServicoTarefa.IdCOMEmpresa, pChave, lLIExameLaudoNet);

            string lIdCOMEmpresa = pAKServicoTarefa.IdCOMEmpresa;
            // Translates the task action into publication-outcome numbering: action 1 becomes
            // Publicado (1) and action 3 becomes Republicado (2).
            int lIdAKAcao = (int)eLNPublicacaoAcao.Publicado;
            if (pAKServicoTarefa.IdAKServicoTarefaAcao == (int)eAKServicoTarefaAcao.LaudoNetRepublicarExame)
            {
                lIdAKAcao = (int)eLNPublicacaoAcao.Republicado;
            }

            //4-Publicar dados
            QuavaNix.LNExamePublicar lLNExamePublicar = LNExamePublicarPreencher(lLIExameLaudoNet, lIdAKAcao, lIdCOMEmpresa);
            QuavaNix.Integracao lIntegracao = new QuavaNix.Integracao();
            // The service's response replaces the request object, and its Status decides success.
            lLNExamePublicar = lIntegracao.LNExamePublicar(pToken, lLNExamePublicar);
            if (lLNExamePublicar.Status.Codigo != (int)Integracao.eAKLNStatus.OK)
            {
                throw new Exception(lLNExamePublicar.Status.Mensagem);
            }
        }
        /// <summary>
        /// Removal has no PDF step, so it takes the token but not the key.
        /// </summary>
        public void ExameRemover(string pToken, AKServicoTarefa pAKServicoTarefa)
        {
            //Validar integrações
            if (pAKServicoTarefa.IdAKServicoTarefaAcao != (int)eAKServicoTarefaAcao.LaudoNetRemoverExamePublicado)
            {
                throw ResourceClientUtil.ExceptionObter(eLaudoNetClientException.EX_CAMPOINVALIDO,
                    new String[] { "Tarefa a executar", pAKServicoTarefa.IdAKServicoTarefaAcao.ToString() });
            }
            LaudoNetTarefaAtivaVerificar(pAKServicoTarefa);

            //Remover dados
            QuavaNix.LNExameRemover lLNExameRemover = LNExameRemoverPreencher(pAKServicoTarefa);
            QuavaNix.Integracao lIntegracao = new QuavaNix.Integracao();
            lLNExameRemover = lIntegracao.LNExameRemover(pToken, lLNExameRemover);
            if (lLNExameRemover.Status.Codigo != (int)Integracao.eAKLNStatus.OK)
            {
                throw new Exception(lLNExameRemover.Status.Mensagem);
            }
        }
        /// <summary>
        /// Unlike publishing, a missing exam here is reported through ErroLogRegistrar and the
        /// method returns normally, so the caller gets no exception.
        /// </summary>
        public void FinanceiroIntegrarExame(string pToken, AKServicoTarefa pAKServicoTarefa)
        {
            if (pAKServicoTarefa.IdAKServicoTarefaAcao != (int)eAKServicoTarefaAcao.FinanceiroIntegrarExame)
            {
                throw ResourceClientUtil.ExceptionObter(eLaudoNetClientException.EX_CAMPOINVALIDO,
                    new String[] { "Tarefa a executar", pAKServicoTarefa.IdAKServicoTarefaAcao.ToString() });
            }
            FinanceiroTarefaAtivaVerificar(pAKServicoTarefa);
            
            LIExameLancamento lLIExameLancamento = new LIExameLancamento(pAKServicoTarefa.IdProprietario);

            if (lLIExameLancamento.ExameNumero == string.Empty)
            {
                // ExceptionObter takes params, so the single owner id becomes the one-element
                // array that its message reads at index 0.
                Exception e = ResourceClientUtil.ExceptionObter(eLaudoNetClientException.EX_EXAMENAOLOCALIZADO, pAKServicoTarefa.IdProprietario);
                this.ErroEventoDisparar(e, "FinanceiroIntegrarExame", pAKServicoTarefa.IdProprietario);
                return;
            }

            string lIdCOMEmpresa = pAKServicoTarefa.IdCOMEmpresa;

            QuavaNix.Lancamentos lLancamentos = FinanceiroLancamentoPreencher(lLIExameLancamento, lIdCOMEmpresa);
            QuavaNix.Integracao lIntegracao = new QuavaNix.Integracao();
            lLancamentos = lIntegracao.LancamentoIntegrar(pToken, lLancamentos);

            // Checks only the first entry of the first CedenteSacado. Any non-empty message counts
            // as failure whatever its code, and an empty collection at either level causes no
            // exception.
            if ((lLancamentos.CedenteSacadosCol.Count > 0 && lLancamentos.CedenteSacadosCol[0].LancamentoCol.Count > 0) && (lLancamentos.CedenteSacadosCol[0].LancamentoCol[0].Status.Mensagem.Length > 0))
            {
                throw new Exception(lLancamentos.CedenteSacadosCol[0].LancamentoCol[0].Status.Mensagem);
            }
        }
        /// <summary>
        /// Builds a request with exactly one CedenteSacado holding exactly one Lancamento.
        /// </summary>
        private QuavaNix.Lancamentos FinanceiroLancamentoPreencher(LIExameLancamento pLIExameLancamento, string pIdCOMEmpresa)
        {
            QuavaNix.Lancamentos lLancamento = new Lancamentos()
            { 
                IdCOMEmpresa = pIdCOMEmpresa
            };
            QuavaNix.CedenteSacado lCedenteSacado = CedenteSacadoObter(pLIExameLancamento);
            lLancamento.CedenteSacadosCol.Add(lCedenteSacado);
            return lLancamento;
        }
        /// <summary>
        /// Picks the billed party by ExameIdFaturarPor: Convenio, Paciente or Procedencia. Any
        /// other value leaves CPFCNPJ, Email, Nome and Senha as the constructor set them, and the
        /// entry is still added.
        /// </summary>
        private QuavaNix.CedenteSacado CedenteSacadoObter(LIExameLancamento pLIExameLancamento)
        {
            //Se o Faturar For por convênio ou por paciente busca seus dados
            QuavaNix.CedenteSacado lCedenteSacado = new CedenteSacado();

            switch (pLIExameLancamento.ExameIdFaturarPor)
            {
                case (int)QuavaNix.eFaturarPor.Convenio:
                    lCedenteSacado.CPFCNPJ =pLIExameLancamento.ConvenioCNPJ;
                    lCedenteSacado.Email =pLIExameLancamento.ConvenioEmail;
                    lCedenteSacado.Nome =pLIExameLancamento.ConvenioNome;
                    lCedenteSacado.Senha = pLIExameLancamento.ConvenioSenha;
                    break;
                case (int)QuavaNix.eFaturarPor.Paciente:
                    lCedenteSacado.CPFCNPJ = pLIExameLancamento.PacienteCPF;
                    lCedenteSacado.Email = pLIExameLancamento.PacienteEmail;
                    lCedenteSacado.Nome = pLIExameLancamento.PacienteNome;
                    lCedenteSacado.Senha = pLIExameLancamento.PacienteSenha;
                    break;
                case (int)QuavaNix.eFaturarPor.Procedencia:
                    lCedenteSacado.CPFCNPJ = pLIExameLancamento.ProcedenciaCNPJ;
                    lCedenteSacado.Email = pLIExameLancamento.ProcedenciaEmail;
                    lCedenteSacado.Nome = pLIExameLancamento.ProcedenciaNome;
                    lCedenteSacado.Senha = pLIExameLancamento.ProcedenciaSenha;
                    break;
            }

            QuavaNix.Lancamento lLancamento = LancamentoObter(pLIExameLancamento);
            lCedenteSacado.LancamentoCol.Add(lLancamento);
            return lCedenteSacado;
        }
        /// <summary>
        /// Builds a credit entry (eDebito false) with no grouping and the patient name as its
        /// description. Exam type maps to the group, category to the category, and clinic to the
        /// department, with numeric ids converted to strings.
        /// </summary>
        private QuavaNix.Lancamento LancamentoObter(LIExameLancamento pLIExameLancamento)
        {
            QuavaNix.Lancamento lLancamento = new Lancamento()
            {
                //Dados do lancamento
                Codigo = pLIExameLancamento.ExameNumero,
                Data = pLIExameLancamento.ExameData,
                Descricao = pLIExameLancamento.PacienteNome,
                eDebito = false,
                GerarAgrupamento = false,
                //Tipo
                IdGrupo = pLIExameLancamento.ExameTipoId.ToString(),
                Grupo = pLIExameLancamento.ExameTipoNome,
                CodigoGrupo = pLIExameLancamento.ExameTipoCodigo,
                //Valores
                Valor = pLIExameLancamento.ExameValor,

                //Categoria
                IdCategoria = pLIExameLancamento.CategoriaId.ToString(),
                Categoria = pLIExameLancamento.CategoriaNome,
                CodigoCategoria = pLIExameLancamento.CategoriaCodigo,
                //Departamento
                IdDepartamento = pLIExameLancamento.ClinicaId.ToString(),
                Departamento = pLIExameLancamento.ClinicaNome,
                CodigoDepartamento = pLIExameLancamento.ClinicaCodigo
            };
            return lLancamento;
        }
    }
}
