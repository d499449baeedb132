using System.Data;
using System.Text.RegularExpressions;
using System.Xml;

namespace NORNERIO.Util
{
	/// <summary>
	/// Classe para pesquisar um endereço completo a partir de um CEP.
	/// </summary>
	public class AKCEP
	{
	#region Construtores
		/// <summary>
		/// Construtor principal.
		/// </summary>
		public AKCEP()
		{
		}





		/// <summary>
		/// Construtor sobrecarregado.
		/// </summary>
		/// <param name="pCEP">CEP a ser localizado.</param>
		public AKCEP(string pCEP)
		{
			// Runs the web lookup at construction; an invalid CEP sets Status to CEPNaoEncontrado
			// without any request.
			ObterPorCEP(pCEP);
		}
	#endregion
	#region Propriedades
		/// <summary>
		/// Retorna o UF (Estado) referente ao endereco do CEP recuperado.
		/// <para>Retorna string vazia caso nao tenha a pesquisa não tenha sido feita ou não encontrado o endereço.</para>
		/// </summary>
		public string UF
		{
			get
			{
				return _UF;
			}
		}





		/// <summary>
		/// Retorna a cidade referente ao endereco do CEP recuperado.
		/// <para>Retorna string vazia caso nao tenha a pesquisa não tenha sido feita ou não encontrado o endereço.</para>
		/// </summary>
		public string Cidade
		{
			get
			{
				return _Cidade;
			}
		}





		/// <summary>
		/// Retorna o bairro referente ao endereco do CEP recuperado.
		/// <para>Retorna string vazia caso nao tenha a pesquisa não tenha sido feita ou não encontrado o endereço.</para>
		/// </summary>
		public string Bairro
		{
			get
			{
				return _Bairro;
			}
		}





		/// <summary>
		/// Retorna o tipo de logradouro referente ao endereco do CEP recuperado.
		/// <para>Retorna string vazia caso nao tenha a pesquisa não tenha sido feita ou não encontrado o endereço.</para>
		/// </summary>
		public string TipoLogradouro
		{
			get
			{
				return _TipoLogradouro;
			}
		}





		/// <summary>
		/// Retorna o logradouro referente ao endereco do CEP recuperado.
		/// <para>Retorna string vazia caso nao tenha a pesquisa não tenha sido feita ou não encontrado o endereço.</para>
		/// </summary>
		public string Logradouro
		{
			get
			{
				return _Logradouro;
			}
		}





		/// <summary>
		/// Retorna o status da pesquisa do CEP.
		/// </summary>
		public CEPStatus Status
		{
			get
			{
				return _Status;
			}
		}
	#endregion
	#region Campos Públicos e Métodos
		/// <summary>
		/// Enumeração para armazenar os status do CEP.
		/// </summary>
		public enum CEPStatus : int
		{
            /// <summary>
            /// CEP completo.
            /// </summary>
			CEPCompleto = 1,
            /// <summary>
            /// CEP único.
            /// </summary>
			CEPUnico = 2,
            /// <summary>
            /// CEP não encontrado.
            /// </summary>
			CEPNaoEncontrado = 3,
            /// <summary>
            /// CEP não consultado.
            /// </summary>
			CEPNaoConsultado = 4
		}


		/// <summary>
		/// Remove hífens do CEP.
		/// </summary>
		/// <param name="pCEP">CEP com ou sem hífens.</param>
		/// <returns>Número do CEP.</returns>
		public static string Numero(string pCEP)
		{
			if (Validar(pCEP))
				return LimparString(pCEP);
			else
				throw AKException.ExceptionObter(eAKException.EX_CAMPOINVALIDO, "CEP", pCEP);					
		}





		/// <summary>
		/// Recupera o número de CEP formatado.
		/// </summary>
		/// <param name="pCEP">Número do CEP.</param>
		/// <returns>CEP formatado.</returns>
		public static string NumeroFormatado(string pCEP)
		{
			string cep = Numero(pCEP);
			// The Int64 conversion drops leading zeros and the pattern restores them, e.g.
			// "01310100" becomes 1310100, then "01310-100".
			return string.Format("{0:00000\\-000}", System.Convert.ToInt64(cep));
		}





		/// <summary>
		/// Valida um CEP.
		/// </summary>
		/// <param name="pCEP">CEP com ou sem hífen.</param>
		public static bool Validar(string pCEP)
		{
			// An 8-character value gets the hyphen inserted, e.g. "12345678" becomes "12345-678",
			// so both input forms reach the same check. Whitespace is not trimmed, so a padded
			// value fails the length test.
			if (pCEP.Length == 8)
				pCEP = pCEP.Substring(0, 5) + '-' + pCEP.Substring(5, 3);

			// The pattern is not anchored, but at length 9 its nine characters must cover the
			// whole string.
			if (pCEP.Length == 9)
				return Regex.IsMatch(pCEP, @"[0-9]{5}-[0-9]{3}");
			else
				return false;
		}





		/// <summary>
		/// Obtém os dados de CEP de um endereço dado o seu CEP.
		/// <para>Este método fornece o acesso aos dados via classe. </para>
		/// </summary>
		/// <param name="pCEP">CEP a ser localizado.</param>
		/// <returns>Objeto com os dados do endereço.</returns>
		public AKCEP Obter(string pCEP)
		{
			// Builds a separate instance; the fields of this instance are left unchanged.
			AKCEP result = new AKCEP(pCEP);
			return result;
		}





		/// <summary>
		/// Obtém os dados de CEP de um endereço dado o seu CEP.
		/// <para>Este método fornece o acesso aos dados via propriedades.</para>
		/// </summary>
		/// <param name="pCEP">CEP a ser localizado.</param>
		/// <returns>True caso o CEP tenha sido localizado.</returns>
		public bool Localizar(string pCEP)
		{
			bool result = false;
			// Overwrites the fields of this instance, unlike Obter.
			ObterPorCEP(pCEP);
			if (this.Status == CEPStatus.CEPCompleto || this.Status == CEPStatus.CEPUnico)
				result = true;
			return result;
		}
	#endregion
	#region Campos Privados
		/// <summary>
		/// Until a lookup runs, every field is empty and Status is CEPNaoConsultado.
		/// </summary>
		private string _UF = string.Empty;
		private string _Cidade = string.Empty;
		private string _Bairro = string.Empty;
		private string _TipoLogradouro = string.Empty;
		private string _Logradouro = string.Empty;
		private CEPStatus _Status = CEPStatus.CEPNaoConsultado;
		private static string LimparString(string pString)
		{
			pString = pString.Trim();
			pString = pString.Replace("-", "");
			return pString;
		}
		private void ObterPorCEP(string pCEP)
		{
			//limpar as variáveis
			_UF = "";
			_Cidade = "";
			_Bairro = "";
			_TipoLogradouro = "";
			_Logradouro = "";
			// Reset before validating, so an invalid CEP or an empty reply never leaves data from
			// an earlier lookup behind.
			_Status = CEPStatus.CEPNaoEncontrado;

			//verificar se o CEP é válido
			if (!Validar(pCEP))
				return;

			//consulta o webservice fornecido pela http://republicavirtual.com.br/cep/index.php
			DataSet ds = new DataSet();
			// A synchronous network request with the 8 digits only. Network or XML failures reach
			// the caller as exceptions, not as a status.
			using (XmlReader leitor = XmlReader.Create("http://cep.republicavirtual.com.br/web_cep.php?cep=" + pCEP.Replace("-", "").Trim() + "&formato=xml"))
				ds.ReadXml(leitor);

			//os dados retornam ser null, caso o serviço não esteja disponível (por exemplo).
			//nesse caso a consulta deve ser refeita posteriormente
			if (ds == null)
				return;

			//verificar se existe algum registro
			if (ds.Tables[0].Rows.Count <= 0)
				return;

			// Only the first row is read. "1" gives a full address, "2" a CEP covering a whole
			// city with only uf and cidade; any other value counts as not found.
			switch (ds.Tables[0].Rows[0]["resultado"].ToString())
			{
				case "1":
					_UF = ds.Tables[0].Rows[0]["uf"].ToString().Trim();
					_Cidade = ds.Tables[0].Rows[0]["cidade"].ToString().Trim();
					_Bairro = ds.Tables[0].Rows[0]["bairro"].ToString().Trim();
					_TipoLogradouro = ds.Tables[0].Rows[0]["tipo_logradouro"].ToString().Trim();
					_Logradouro = ds.Tables[0].Rows[0]["logradouro"].ToString().Trim();
					_Status = CEPStatus.CEPCompleto;
					break;
				case "2":
					_UF = ds.Tables[0].Rows[0]["uf"].ToString().Trim();
					_Cidade = ds.Tables[0].Rows[0]["cidade"].ToString().Trim();
					_Bairro = "";
					_TipoLogradouro = "";
					_Logradouro = "";
					_Status = CEPStatus.CEPUnico;
					break;

				default:
					_UF = "";
					_Cidade = "";
					_Bairro = "";
					_TipoLogradouro = "";
					_Logradouro = "";
					_Status = CEPStatus.CEPNaoEncontrado;
					break;
			}
		}
	#endregion
	}
}
