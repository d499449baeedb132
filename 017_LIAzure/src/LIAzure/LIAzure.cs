using NORNERIO.Azure;
using NORNERIO.Util;
using AKBancoDeDados;
using Microsoft.WindowsAzure.Storage;
using Microsoft.WindowsAzure.Storage.Blob;
using Microsoft.WindowsAzure.Storage.Table;
using System;
using System.Collections.Concurrent;
using System.Data.Common;
using System.Data.SqlClient;
using System.Text;
using System.Xml;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using NORNERIO.Util.AKIOWin32;
using Microsoft.Win32;
using Microsoft.Win32.SafeHandles;

namespace LIAzure
{
    /// <summary>
    /// Company settings for the Azure Storage account. Every constructor ends in
    /// PropriedadesAtualizar, which also fixes the container to "lnpdf" and the token validity to
    /// 15 minutes.
    /// </summary>
    public class LIAzure
    {
        #region Propriedades

        private string _IdCOMEmpresa;
        public string IdCOMEmpresa
        {
            get { return _IdCOMEmpresa; }
        }

        private string _AzureConnectionString;
        public string AzureConnectionString
        {
            get { return _AzureConnectionString; }
        }

        private string _LNContainer;
        public string LNContainer
        {
            get { return _LNContainer; }
        }
                
        private string _StorageAccountUrl;
        public string StorageAccountUrl
        {
            get { return _StorageAccountUrl; }
        }

        private int _LNValidadeTokenMinutos;
        public int LNValidadeTokenMinutos
        {
            get { return _LNValidadeTokenMinutos; }
            set { _LNValidadeTokenMinutos = value; }
        }

        #endregion
        
        public LIAzure()
        {
            //Teste
            string pIdCOMEmpresa = "0604BSRP";
            string pAzureConnectionString = @"DefaultEndpointsProtocol=https;AccountName=contaexemplo;AccountKey=<ACCOUNT_KEY>";
            string pStorageAccountUrl = @"contaexemplo.example/";

            PropriedadesAtualizar(pIdCOMEmpresa, pAzureConnectionString, pStorageAccountUrl);
        }

        /// <summary>
        /// Reads this company's rows of COMAzureChave. Key types other than the two handled are
        /// ignored. With two rows of one type, the last one read wins; with none, that value stays
        /// an empty string.
        /// </summary>
        public LIAzure(string pIdCOMEmpresa)
        {
            #region Consultar ConnectionString e StorageAccountURL

            StringBuilder cSql1 = new StringBuilder(" SELECT IdCOMAzureChaveTipo, Chave FROM COMAzureChave ");
            StringBuilder cSql2 = new StringBuilder(" WHERE ");
           
            string tmpAzureConnectionString = string.Empty;
            string tmpStorageAccountUrl = string.Empty;
            
            cSql2.Append(" IdCOMEmpresa = @IdCOMEmpresa ");
                        
            // Needs a connectionStrings entry named LIAzure that has a providerName.
            Microsoft.Practices.EnterpriseLibrary.Data.Database db = AKBancoDeDados.bancoDeDados.obterConexao("LIAzure");
            DbCommand cmd = db.GetSqlStringCommand(cSql1.ToString() + cSql2.ToString());
            db.AddInParameter(cmd, "@IdCOMEmpresa", DbType.String, pIdCOMEmpresa);

            using (IDataReader dr = db.ExecuteReader(cmd))
            {
                while (dr.Read())
                {
                    // Column 0 must be an int and column 1 must not be NULL, or GetInt32 or
                    // GetString throws.
                    int i_IdCOMAzureChaveTipo = dr.GetInt32(0);
                    string i_Chave = dr.GetString(1);

                    switch ((eCOMAzureChaveTipo)i_IdCOMAzureChaveTipo)
                    {
                        case eCOMAzureChaveTipo.StorageAccountConnection:
                            tmpAzureConnectionString = i_Chave;
                            break;
                        case eCOMAzureChaveTipo.StorageAccountURL:
                            tmpStorageAccountUrl = i_Chave;
                            break;
                    }
                }
            }

            PropriedadesAtualizar(pIdCOMEmpresa, tmpAzureConnectionString, tmpStorageAccountUrl);

            #endregion
        }

        /// <summary>
        /// The key is decrypted with the company id and must give XML shaped as
        /// Empresa(IdCOMEmpresa) holding AzureStorageAccount(ConnectionString, URL). A missing
        /// element or attribute throws NullReferenceException.
        /// </summary>
        public LIAzure(string pIdCOMEmpresa, string pChave)
        {
            JalneVio.Cryptografia cryptografia = new JalneVio.Cryptografia(pIdCOMEmpresa);
            string descryptografar = cryptografia.descryptografar(pChave);
            XmlDocument xmlEmpresa = new XmlDocument();
            // With no resolver, LoadXml does not fetch external DTDs or entities that the
            // decrypted text may name.
            xmlEmpresa.XmlResolver = null;
            xmlEmpresa.LoadXml(descryptografar);

            XmlNode xn = xmlEmpresa.SelectSingleNode("Empresa");
            XmlNode xnAzureStorageAccount = xn.SelectSingleNode("AzureStorageAccount");

            // IdCOMEmpresa comes from the XML, not from pIdCOMEmpresa, so the two can differ.
            string c_IdCOMEmpresa = xn.Attributes["IdCOMEmpresa"].Value.ToString();
            string c_ConnectionString = xnAzureStorageAccount.Attributes["ConnectionString"].Value.ToString();
            string c_URL = xnAzureStorageAccount.Attributes["URL"].Value.ToString();

            PropriedadesAtualizar(c_IdCOMEmpresa, c_ConnectionString, c_URL);
        }

        /// <summary>
        /// This also resets LNValidadeTokenMinutos to 15, so a value set before this call is lost.
        /// </summary>
        public void PropriedadesAtualizar(string pIdCOMEmpresa, string pAzureConnectionString, string pStorageAccountUrl)
        {
            _IdCOMEmpresa = pIdCOMEmpresa;
            _AzureConnectionString = pAzureConnectionString;
            _StorageAccountUrl = pStorageAccountUrl;
            _LNContainer = "lnpdf";
            _LNValidadeTokenMinutos = 15;
        }
        #region Paginação

        /// <summary>
        /// Atualizar o containersPaginacao do AKBlobPaginacao com base no parametro containersPaginacao passado para o método
        /// </summary>
        private string[] ArrayAtualizar(string[] containersPaginacao, int posAtual)
        {
            // Returns the tail of the array from posAtual on. For example, {C1, C2, C3} with
            // posAtual 1 gives {C2, C3}; a posAtual at or past the end gives an empty array.
            List<string> lstString = new List<string>();
            for (int i = posAtual; i < containersPaginacao.Length; i++)
            {
                lstString.Add(containersPaginacao[i]);
            }
            return lstString.ToArray();
        }

        /// <summary>
        /// Atualizar o ListaPagincao do AKBlobPaginacao com base no parametro results passado para o método
        /// </summary>
        private int ListaPagincaoBlobsAddItems(AKBlobPaginacao listaPagincaoBlobs, IEnumerable<IListBlobItem> results, int pMaximoRegistros)
        {
            // Returns pMaximoRegistros minus the blobs added. For example, 10 with 4 results gives
            // 6.
            int qtde = 0;

            // The foreach casts each item to CloudBlockBlob, so a directory or another blob type
            // in the results throws InvalidCastException.
            foreach (CloudBlockBlob itm in results)
            {
                if (qtde <= pMaximoRegistros)
                {
                    listaPagincaoBlobs.Add(itm);
                    qtde++;
                }
            }

            int r = (pMaximoRegistros - qtde);
            return r;
        }

        /// <summary>
        /// Efetuar verificações do parametro IdCOMEmpresa que foi passado na criação do objeto LIAzure
        /// </summary>
        private void VerificarIdCOMEmpresa()
        {
            // Only the company id is checked here, not the connection string.
            if (this.IdCOMEmpresa.Length == 0) throw ResourceLIAzureUtil.ExceptionObter(eLIAzureException.EX_ERROINICIALIZACAO);
        }

        /// <summary>
        /// Verificar/Criar o container existente na conta Azure Storage
        /// </summary>
        private CloudBlobContainer CloudBlobContainerObter()
        {                        
            NORNERIO.Azure.BlobStorage bs = new NORNERIO.Azure.BlobStorage();
            CloudBlobContainer container;

            try
            {             
                container = bs.ContainerObter(this.AzureConnectionString, this.LNContainer, true);
            }
            catch (Exception ex)
            {
                // Any failure becomes EX_ERROAOOBTERCONTAINER; only its message is kept, not the
                // original exception.
                throw ResourceLIAzureUtil.ExceptionObter(eLIAzureException.EX_ERROAOOBTERCONTAINER, ex.Message);
            }

            return container;
        }

        private string StorageAccountObter(string pValorPadrao)
        {
            // An empty argument selects the instance connection string ("" gives
            // AzureConnectionString). A null argument throws on Length.
            return (pValorPadrao.Length == 0 ? this.AzureConnectionString : pValorPadrao);
        }

        /// <summary>
        /// Paginar and PaginarTodos share this on the instance. A direct Paginar call continues
        /// from whatever token the previous call left, so two paginations must not run at the same
        /// time on one LIAzure.
        /// </summary>
        private BlobContinuationToken currentContinuationToken;

        /// <summary>
        /// Metodo que irá percorrer todos os containers passando por todos os registros
        /// </summary>
        public AKBlobPaginacao PaginarTodos(AKBlobPaginacao pAKBlobPaginacao, string pFiltro, int pMaximoRegistros = 10)
        {
            return PaginarTodos(pAKBlobPaginacao, pFiltro, string.Empty, pMaximoRegistros);
        }

        /// <summary>
        /// Metodo que irá percorrer todos os passando por todos os registros
        /// </summary>
        /// <param name="pAKBlobPaginacao">Conterá os Containers a passar na paginação, este primeiro pAKBlobPaginacao tem que vir sem Blobs, pois já contem o CurrentBlobResultSegment da paginação anterior</param>
        /// <param name="pFiltro">Filtro a efetuar</param>
        /// <param name="pStorageConexao">Storage</param>
        /// <param name="pMaximoRegistros">Quantidade de registros irá retornar em cada paginacao</param>
        /// <returns></returns>
        public AKBlobPaginacao PaginarTodos(AKBlobPaginacao pAKBlobPaginacao, string pFiltro, string pStorageConexao = "", int pMaximoRegistros = 10)
        {
            bool paginar = true;                        
            pStorageConexao = StorageAccountObter(pStorageConexao);
            
            int maximoRegistrosRestantes = 0;
            int maximoRegistros = pMaximoRegistros;
            string containerNome = string.Empty;
            // Starts at 0 because the previous call already cut ContainersPaginacao so that it
            // begins with the container being read. An empty array throws IndexOutOfRangeException
            // on the first read.
            int indexContainer = 0;

            #region Atualizar dados com base nas paginações anteriores

            // A null segment means a fresh start at the beginning of the first container.
            if (pAKBlobPaginacao.CurrentBlobResultSegment != null)
            {
                //Caso existe uma paginação existente, irá passar o ContinuationToken para continuar de onde alcançou na ultima paginação (Barra de rolagem)
                currentContinuationToken = pAKBlobPaginacao.CurrentBlobResultSegment.ContinuationToken;
            }
            else
            {
                currentContinuationToken = null;
            }
            #endregion
            
            //While que irá percorrer até terminar, caso a paginação se alcance quebrada, irá parar o while 
            while (paginar)
            {
                //Percorrer array dos containers de paginação
                containerNome = pAKBlobPaginacao.ContainersPaginacao[indexContainer];

                //Irá passar o currentContinuationToken da paginação anterior caso exista                
                pAKBlobPaginacao.CurrentBlobResultSegment = Paginar(containerNome, pFiltro, pStorageConexao, maximoRegistros);

                //Atualizar a lista de paginação de Blobs com base nos registros encontrados
                maximoRegistrosRestantes = ListaPagincaoBlobsAddItems(pAKBlobPaginacao, pAKBlobPaginacao.CurrentBlobResultSegment.Results, maximoRegistros);

                // The next Paginar asks only for what is left. With 10 per page and 4 found, the
                // next request is for 6.
                paginar = (maximoRegistrosRestantes > 0);
                maximoRegistros = maximoRegistrosRestantes;                

                //Caso for o ultimo container na lista de paginação
                if (pAKBlobPaginacao.CurrentBlobResultSegment.ContinuationToken == null)
                {
                    // A null token means this container is exhausted. Paginar has stored that null
                    // too, so the next container is read from its beginning.
                    indexContainer++;
                    //Verificar se o indexContainer é menor que a quantidade de containers, caso for igual irá parar a paginação
                    if (!(indexContainer < pAKBlobPaginacao.ContainersPaginacao.Length)) paginar = false;                        
                }

                if (!paginar)
                {
                    //Caso a paginação não ainda não esgotou e o maximo de registros foi esgotado, efetuar atualização do ContainersPaginacao, ex: CtC1 | CtC2 | CtC3, será atualizado para CtC2 | CtC3, com isso não precisa mandar filtrar do CtC1 novamente na próxima chamada
                    if (indexContainer < pAKBlobPaginacao.ContainersPaginacao.Length)
                    {
                        // Keeps the current container first. For example, {C1, C2, C3}, with C1
                        // exhausted and the page filled inside C2, becomes {C2, C3}, and the next
                        // call resumes C2 with the stored token. When every container is
                        // exhausted, the array stays as it was.
                        pAKBlobPaginacao.ContainersPaginacao = ArrayAtualizar(pAKBlobPaginacao.ContainersPaginacao, indexContainer);
                    }
                }

            }
            
            // The same object comes back, with this page's blobs appended and the segment of the
            // last Paginar call.
            return pAKBlobPaginacao;
        }

        /// <summary>
        /// Metodo utilizado para fazer paginação utilizando barra de rolagem
        /// </summary>
        /// <param name="pMaximoRegistros">Parametro com o máximo de registro em cada paginação</param>        
        /// <returns></returns>
        public Microsoft.WindowsAzure.Storage.Blob.BlobResultSegment Paginar(string pContainerNome, string pFiltro, int pMaximoRegistros)
        {
            return Paginar(pContainerNome, pFiltro, string.Empty, pMaximoRegistros);
        }

        /// <summary>
        /// Metodo utilizado para fazer paginação utilizando barra de rolagem
        /// </summary>
        /// <param name="pMaximoRegistros">Parametro com o máximo de registro em cada paginação</param>
        /// <returns></returns>
        public Microsoft.WindowsAzure.Storage.Blob.BlobResultSegment Paginar(string pContainerNome, string pFiltro, string pStorageConexao = "", int pMaximoRegistros = 10)
        {
            NORNERIO.Azure.BlobStorage bs = new NORNERIO.Azure.BlobStorage();

            pStorageConexao = StorageAccountObter(pStorageConexao);

            //Já verificar se container existe, caso não existir cancelar e jogar exception, mais rápido que verificar o segment.Results = 0 registros
            CloudBlobContainer cbc = bs.ContainerObter(pStorageConexao, pContainerNome, false);

            BlobResultSegment results;

            // A null container ends in a plain Exception rather than an empty listing.
            if (cbc != null)
            {
                //Caso o currentContinuationToken esteja nulo irá passar um instancia do objeto, caso não, irá passar oq está no objeto  currentContinuationToken (currentContinuationToken é da instância)
                BlobContinuationToken continuationToken = currentContinuationToken ?? new BlobContinuationToken();
                results = bs.ContainerListar(cbc, pFiltro, pMaximoRegistros, continuationToken);
                // Stored so that the next call continues where this listing stopped; it is null
                // once the container has been listed to the end.
                currentContinuationToken = results.ContinuationToken;
            }
            else
            {
                throw new Exception("Este container não existe.");
            }

            return results;
        }

        #endregion
        
        /// <summary>
        /// Uploads pages 1 to pQuantidadeDePaginas; zero or less uploads nothing.
        /// </summary>
        public void LNPDFPublicar(string pPastaOrigem, string pExameNumero, int pQuantidadeDePaginas)
        {
            VerificarIdCOMEmpresa();

            string arquivoNome = string.Empty;
            NORNERIO.Azure.BlobStorage bs = new NORNERIO.Azure.BlobStorage();
            CloudBlobContainer cloudBlobContainer = CloudBlobContainerObter();

            //Percorrer do primeiro pdf até ao ultimo existente
            for (int p = 1; p <= pQuantidadeDePaginas; p++)
            {
                // pPastaOrigem is joined as given, so it needs its trailing separator. "C:\LN\",
                // "LN25000" and page 3 give "C:\LN\LN25000_03.pdf". D2 pads to two digits only, so
                // page 100 gives "100".
                arquivoNome = string.Format("{0}{1}_{2}.pdf", pPastaOrigem, pExameNumero, p.ToString("D2"));

                bs.BlobUpload(arquivoNome, cloudBlobContainer);
            }
        }

        /// <summary>
        /// The link is valid for LNValidadeTokenMinutos: 15, unless it is set after construction.
        /// </summary>
        public string LNPDFURLObter(string pExameNumero, int pPagina)
        {
            VerificarIdCOMEmpresa();

            // The name has no folder, for example "LN25000_03.pdf".
            string arquivoNome = string.Format("{0}_{1}.pdf", pExameNumero, pPagina.ToString("D2"));
            NORNERIO.Azure.BlobStorage bs = new NORNERIO.Azure.BlobStorage();
            CloudBlobContainer cloudBlobContainer = CloudBlobContainerObter();

            string URLRetorno = bs.TokenArquivoObter(cloudBlobContainer, arquivoNome, _LNValidadeTokenMinutos);

            return URLRetorno;
        }

        /// <summary>
        /// Metodo que irá remover todas as paginação de um exame
        /// </summary>
        /// <param name="pExameNumero">Número do exame  (LN25000)</param>
        /// <param name="pQuantidadeDePaginas">Quantidade de paginas para remover</param>
        public void LNPDFRemover(string pExameNumero, int pQuantidadeDePaginas)
        {
            // Removes pages 1 to pQuantidadeDePaginas under the same naming; zero or less removes
            // nothing.
            VerificarIdCOMEmpresa();

            string arquivoNome = string.Empty;
            NORNERIO.Azure.BlobStorage bs = new NORNERIO.Azure.BlobStorage();
            CloudBlobContainer cloudBlobContainer = CloudBlobContainerObter();
                        
            for (int p = 1; p <= pQuantidadeDePaginas; p++)
            {
                arquivoNome = string.Format("{0}_{1}.pdf", pExameNumero, p.ToString("D2"));                

                bs.BlobRemover(cloudBlobContainer, arquivoNome);
            }
        }
                
    }
}
