/*
 * Validates and formats Brazilian CNPJ numbers, and reads a company's registration data from the
 * Receita Federal consultation by parsing its HTML result page. A lookup takes two steps that
 * share one cookie store. CaptchaObter loads the main page and the captcha image, so the server
 * ties that captcha to a session. Consulta then posts the CNPJ with the text the user read from
 * that image, and on success PessoaJuridicaReceitaPreencher fills the result object field by
 * field, cutting each value out of the page between fixed HTML comment markers. The cookie store
 * sits behind IAKCNPJ: the ASP.NET session on Web projects, a process-wide singleton on Windows,
 * so both steps see the same cookies even across separate requests. Numero, NumeroFormatado and
 * Validar work offline and share LimparString's stripping.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Web.Script.Serialization;

namespace NORNERIO.Util
{
	/// <summary>
	/// Classe para validar um CNPJ.
	/// </summary>
	public class AKCNPJ
	{
	#region Construtores
		/// <summary>
		/// Construtor principal.
		/// </summary>
		public AKCNPJ()
		{
			// Chooses where the cookie container lives from the project type. Both Web variants
			// get a per-instance object backed by the session, and Windows gets the shared
			// singleton. For any other type IAKCNPJ1 stays null, and touching Cookies then throws
			// NullReferenceException.
			AKProjetoTipo projeto = AKProjetoTipo.ObterInstancia();
            switch (projeto.tipo)
            {
                case AKProjetoTipo.eAKProjetoTipo.eAKProjetoTipoWeb:
                case AKProjetoTipo.eAKProjetoTipo.eAKProjetoTipoWebComRota:
                    IAKCNPJ1 = new AKCNPJWeb();
                    break;
                case AKProjetoTipo.eAKProjetoTipo.eAKProjetoTipoWindows:
                    IAKCNPJ1 = AKCNPJWindows.ObterInstancia();
                    break;
            }
		}
	#endregion
	#region Propriedades
        /// <summary>
        /// CookieContainer usado na comunicação Web.
        /// Como o recurso de sessões do .Net pode depender de cookies e FormsAuthentication, foi criado um recurso de acesso por cookies paralelo para que o processamento sempre seja feito no mesmo servidor.
        /// </summary>
        public CookieContainer Cookies
        {
            // Pure delegation: the container is never stored in this class. On Web the getter
            // returns null until a container has been assigned to the session.
            get
            {
                return IAKCNPJ1.Cookies;
            }
            set
            {
                IAKCNPJ1.Cookies = value;
            }
        }
	#endregion
	#region Campos Públicos e Métodos
		/// <summary>
		/// Remove pontos, barras e hífens do CNPJ.
		/// </summary>
		/// <param name="pCNPJ">CNPJ com ou sem pontos, barras e hífens.</param>
		/// <returns>Número do CNPJ.</returns>
		public static string Numero(string pCNPJ)
		{
			// Validation comes first, so an invalid value raises the AKException "invalid field"
			// error instead of returning stripped text. For example, "11.222.333/0001-81" returns
			// "11222333000181".
			if (Validar(pCNPJ))
				return LimparString(pCNPJ);
			else
				throw AKException.ExceptionObter(eAKException.EX_CAMPOINVALIDO, "CNPJ", pCNPJ);					
		}





		/// <summary>
		/// Recupera o número de CNPJ formatado.
		/// </summary>
		/// <param name="pCNPJ">Número do CNPJ.</param>
		/// <returns>CNPJ formatado.</returns>
		public static string NumeroFormatado(string pCNPJ)
		{
			string cnpj = Numero(pCNPJ);
			// The 14 digits are parsed as a number, and each 0 in the custom format pads with a
			// leading zero, so no zeros are lost. The escaped characters are written literally:
			// 11222333000181 becomes "11.222.333/0001-81".
			return string.Format("{0:00\\.000\\.000\\/0000\\-00}", Convert.ToDouble(cnpj));
		}





		/// <summary>
		/// Valida um CNPJ.
		/// <para>Retorna true se o CNPJ for válido.</para>
		/// </summary>
		/// <param name="pCNPJ">CNPJ com ou sem pontos, barras e hífens.</param>
		/// <returns>True se o CNPJ for válido.</returns>
		public static bool Validar(string pCNPJ)
		{
			int resultado1 = 0;
			int resultado2 = 0;
			// Weights for the two check digits. The second string has one extra leading weight
			// because it also covers the first check digit.
			string resultado1TextoBase = "543298765432";
			string resultado2TextoBase = "6543298765432";

			// Punctuation is removed before the length test, so masked and bare inputs validate
			// the same way.
			pCNPJ = LimparString(pCNPJ);

			if (pCNPJ.Length != 14)
				return false;

			// Rejects anything that does not parse as a number before the per-digit loops run.
			try
			{
				Convert.ToInt64(pCNPJ);
			}
			catch
			{
				return false;
			}

			// First check digit: a weighted sum of the first 12 digits. For 11222333000181 the sum
			// is 5+4+6+4+18+24+21+18+0+0+0+2 = 102.
			for (int i = 0; i < 12; i++)
			{
				int atual = Convert.ToInt32(pCNPJ.Substring(i, 1));
				resultado1 = resultado1 + (atual * Convert.ToInt32(resultado1TextoBase.Substring(i, 1)));
			}

			// Second check digit: a weighted sum of the first 13 digits, including the first check
			// digit. For the same CNPJ the sum is 120.
			for (int i = 0; i < 13; i++)
			{
				int atual = Convert.ToInt32(pCNPJ.Substring(i, 1));
				resultado2 = resultado2 + (atual * Convert.ToInt32(resultado2TextoBase.Substring(i, 1)));
			}

			// Multiplying by 10 before taking mod 11 gives the check digit directly: 1020 % 11 = 8
			// and 1200 % 11 = 1, matching the trailing "81". A remainder of 10 is mapped to digit
			// 0 on the next lines.
			resultado1 = resultado1 * 10 % 11;
			resultado2 = resultado2 * 10 % 11;
			resultado1 = resultado1 == 10 ? 0 : resultado1;
			resultado2 = resultado2 == 10 ? 0 : resultado2;

			// Only a CNPJ whose 13th and 14th characters both equal the computed digits is valid.
			if (pCNPJ.Substring(12, 1) == resultado1.ToString())
				if (pCNPJ.Substring(13, 1) == resultado2.ToString())
					return true;
				else
					return false;
			else
				return false;
		}
	#endregion
	#region Campos Privados
		/// <summary>
		/// Set by the constructor; every cookie access goes through it.
		/// </summary>
		private IAKCNPJ IAKCNPJ1;
		/// <summary>
		/// Base address of the consultation. The next three fields are page paths appended to it
		/// for the form post, the main page and the captcha image.
		/// </summary>
		private readonly string urlBaseReceitaFederal = "http://www.receita.fazenda.gov.br/pessoajuridica/cnpj/cnpjreva/";
		private readonly string paginaValidacao = "valida.asp";
		private readonly string paginaPrincipal = "cnpjreva_solicitacao2.asp";
		private readonly string paginaCaptcha = "captcha/gerarCaptcha.asp";


		/// <summary>
		/// Removes spaces, dots, hyphens and slashes in both directions. The result is the bare
		/// digit form used for validation, for the post body, and for the CNPJ and CEP values read
		/// from the page.
		/// </summary>
		private static string LimparString(string pString)
		{
			pString = pString.Trim();
			pString = pString.Replace(" ", "");
			pString = pString.Replace(".", "");
			pString = pString.Replace("-", "");
			pString = pString.Replace("/", "");
			pString = pString.Replace("\\", "");
			return pString;
		}





		/// <summary>
		/// Parsing walks these members in declaration order. A member added here with no case in
		/// RecuperaColunaValor and no dedicated method is silently skipped.
		/// </summary>
		private enum ColunaReceita
		{
			RazaoSocial,
			NomeFantasia,
			AtividadeEconomicaPrimaria,
			AtividadeEconomicaSecundaria,
			CNPJ,
			Matriz,
			DataAbertura,
			NaturezaJuridica,
			SituacaoCadastral,
			DataSituacaoCadastral,
			MotivoSituacaoCadastral,
			SituacaoEspecial,
			DataSituacaoEspecial,
			EnderecoRua,
			EnderecoNumero,
			EnderecoComplemento,
			EnderecoCEP,
			EnderecoBairro,
			EnderecoCidade,
			EnderecoUF,
			Email,
			Telefone,
			EnteFederativoResponsavel
		}





		/// <summary>
		/// The phone is taken from the contact row after skipping its first bold element, which
		/// holds the e-mail.
		/// </summary>
		private static void RecuperaTelefone(PessoaJuridicaReceita pPessoaJuridicaReceita, string pHTML)
		{
			string telefone = pHTML.Replace("\n", "").Replace("\t", "").Replace("\r", "");
			// Newlines, tabs and carriage returns are removed first. This pattern then collapses
			// runs of at least four whitespace characters, each repetition starting with a space,
			// into one space, so markers match regardless of the page's indentation.
			Regex regex = new Regex("( \\s+){2,99}");
			telefone = regex.Replace(telefone, " ");
			telefone = StringEntreString(telefone, "<!-- Início de Linha de Contato -->", "<!-- Fim de Linha de Contato -->");
			telefone = StringEntreString(telefone, "<tr>", "</tr>");
			telefone = StringSaltaString(telefone, "</b>");

			// Accepts only a "(digits) digits-digits" shape. When nothing matches, Groups[1].Value
			// is empty and Telefone is set to an empty string.
			telefone = Regex.Match(telefone, @"(\(\d+\) \d+-\d+)").Groups[1].Value;
			pPessoaJuridicaReceita.Telefone = telefone.Trim();
		}




		/// <summary>
		/// Collects every secondary activity. Each pass re-reads the whole page and takes the next
		/// bold value in the secondary-activity row.
		/// </summary>
		private static void RecuperaAtividadeEconomicaSecundaria(PessoaJuridicaReceita pPessoaJuridicaReceita, string pHTML)
		{
			PessoaJuridicaReceitaDescricao AtividadeEconomicaSecundaria = new PessoaJuridicaReceitaDescricao();

			string col = pHTML.Replace("\n", "").Replace("\t", "").Replace("\r", "");
			Regex regex = new Regex("( \\s+){2,99}");
			col = regex.Replace(col, " ");

			// Starts at 1 so the first bold element of the row is always skipped. Pass n skips n
			// closing bold tags and reads the bold value after them.
			int Linha = 1;
			// The loop ends at the first pass that finds no further bold value. If the HTML is
			// empty the loop never runs and the list is left as it was.
			while (col.Trim() != string.Empty)
			{
				// Starts again from the original HTML because col was cut down by the previous
				// pass.
				col = pHTML.Replace("\n", "").Replace("\t", "").Replace("\r", "");
				col = regex.Replace(col, " ");

				col = StringEntreString(col, "<!-- Início Linha ATIVIDADE ECONOMICA SECUNDARIA-->", "<!-- Fim Linha ATIVIDADE ECONOMICA SECUNDARIA -->");
				col = StringEntreString(col, "<tr>", "</tr>");

				for (int i = 0; i < Linha; i++)
					col = StringSaltaString(col, "</b>");
				col = StringEntreString(col, "<b>", "</b>");

				if (col.Trim() != string.Empty)
				{
					AtividadeEconomicaSecundaria = new PessoaJuridicaReceitaDescricao();
					string codigo = string.Empty;
					string descr = string.Empty;
					// Splits "code - description". One part gives a description only, two parts
					// give both, and three or more leave both empty.
					string[] digitosAtividade = col.Trim().Split(new string[] { " - " }, StringSplitOptions.RemoveEmptyEntries);
					if (digitosAtividade.Length == 1)
						descr = digitosAtividade[0];
					if (digitosAtividade.Length == 2)
					{
						codigo = digitosAtividade[0];
						descr = digitosAtividade[1];
					}

					AtividadeEconomicaSecundaria.Codigo = codigo;
					AtividadeEconomicaSecundaria.Descricao = descr;
					pPessoaJuridicaReceita.AtividadeEconomicaSecundaria.Add(AtividadeEconomicaSecundaria);
				}
				Linha++;
			}
		}

		/// <summary>
		/// Fills the one property named by col. Each case isolates the marked table row, then
		/// reaches the wanted value by skipping that many closing bold tags before reading the next
		/// bold element.
		/// </summary>
		private static void RecuperaColunaValor(PessoaJuridicaReceita pPessoaJuridicaReceita, string pHTML, ColunaReceita col)
		{
			string valorCol = pHTML.Replace("\n", "").Replace("\t", "").Replace("\r", "");
			Regex regex = new Regex("( \\s+){2,99}");
			valorCol = regex.Replace(valorCol, " ");

			switch (col)
			{
				case ColunaReceita.RazaoSocial:
					valorCol = StringEntreString(valorCol, "<!-- Início Linha NOME EMPRESARIAL -->", "<!-- Fim Linha NOME EMPRESARIAL -->");
					valorCol = StringEntreString(valorCol, "<tr>", "</tr>");
					valorCol = StringEntreString(valorCol, "<b>", "</b>");
					pPessoaJuridicaReceita.RazaoSocial = valorCol.Trim();
					break;
				case ColunaReceita.NomeFantasia:
					valorCol = StringEntreString(valorCol, "<!-- Início Linha ESTABELECIMENTO -->", "<!-- Fim Linha ESTABELECIMENTO -->");
					valorCol = StringEntreString(valorCol, "<tr>", "</tr>");
					valorCol = StringEntreString(valorCol, "<b>", "</b>");
					pPessoaJuridicaReceita.NomeFantasia = valorCol.Trim();
					break;
				case ColunaReceita.NaturezaJuridica:
					valorCol = StringEntreString(valorCol, "<!-- Início Linha NATUREZA JURÍDICA -->", "<!-- Fim Linha NATUREZA JURÍDICA -->");
					valorCol = StringEntreString(valorCol, "<tr>", "</tr>");
					valorCol = StringEntreString(valorCol, "<b>", "</b>");
					// Natureza jurídica and the primary activity below use the same "code -
					// description" split as the secondary activities.
					PessoaJuridicaReceitaDescricao NaturezaJuridica = new PessoaJuridicaReceitaDescricao();
					string NaturezaJuridicaCodigo = string.Empty;
					string NaturezaJuridicaDescr = string.Empty;
					string[] NaturezaJuridicaDigitos = valorCol.Trim().Split(new string[] { " - " }, StringSplitOptions.RemoveEmptyEntries);
					if (NaturezaJuridicaDigitos.Length == 1)
						NaturezaJuridicaDescr = NaturezaJuridicaDigitos[0];
					if (NaturezaJuridicaDigitos.Length == 2)
					{
						NaturezaJuridicaCodigo = NaturezaJuridicaDigitos[0];
						NaturezaJuridicaDescr = NaturezaJuridicaDigitos[1];
					}

					NaturezaJuridica.Codigo = NaturezaJuridicaCodigo;
					NaturezaJuridica.Descricao = NaturezaJuridicaDescr;
					pPessoaJuridicaReceita.NaturezaJuridica = NaturezaJuridica;
					break;
				case ColunaReceita.AtividadeEconomicaPrimaria:
					valorCol = StringEntreString(valorCol, "<!-- Início Linha ATIVIDADE ECONOMICA -->", "<!-- Fim Linha ATIVIDADE ECONOMICA -->");
					valorCol = StringEntreString(valorCol, "<tr>", "</tr>");
					valorCol = StringEntreString(valorCol, "<b>", "</b>");
					PessoaJuridicaReceitaDescricao AtividadeEconomicaPrimaria = new PessoaJuridicaReceitaDescricao();
					string AtividadeEconomicaPrimariaCodigo = string.Empty;
					string AtividadeEconomicaPrimariaDescr = string.Empty;
					string[] AtividadeEconomicaPrimariaDigitos = valorCol.Trim().Split(new string[] { " - " }, StringSplitOptions.RemoveEmptyEntries);
					if (AtividadeEconomicaPrimariaDigitos.Length == 1)
						AtividadeEconomicaPrimariaDescr = AtividadeEconomicaPrimariaDigitos[0];
					if (AtividadeEconomicaPrimariaDigitos.Length == 2)
					{
						AtividadeEconomicaPrimariaCodigo = AtividadeEconomicaPrimariaDigitos[0];
						AtividadeEconomicaPrimariaDescr = AtividadeEconomicaPrimariaDigitos[1];
					}

					AtividadeEconomicaPrimaria.Codigo = AtividadeEconomicaPrimariaCodigo;
					AtividadeEconomicaPrimaria.Descricao = AtividadeEconomicaPrimariaDescr;
					pPessoaJuridicaReceita.AtividadeEconomicaPrimaria = AtividadeEconomicaPrimaria;
					break;
				case ColunaReceita.CNPJ:
					valorCol = StringEntreString(valorCol, "<!-- Início Linha NÚMERO DE INSCRIÇÃO -->", "<!-- Fim Linha NÚMERO DE INSCRIÇÃO -->");
					valorCol = StringEntreString(valorCol, "<tr>", "</tr>");
					valorCol = StringEntreString(valorCol, "<b>", "</b>");
					// The CNPJ read from the page is stored without punctuation.
					pPessoaJuridicaReceita.CNPJ = LimparString(valorCol.Trim());
					break;
				case ColunaReceita.Matriz:
					// The registration row holds several values. The second bold element in it is
					// the branch type, and only the text "MATRIZ" (any case) sets Matriz to true.
					valorCol = StringEntreString(valorCol, "<!-- Início Linha NÚMERO DE INSCRIÇÃO -->", "<!-- Fim Linha NÚMERO DE INSCRIÇÃO -->");
					valorCol = StringEntreString(valorCol, "<tr>", "</tr>");
					valorCol = StringSaltaString(valorCol, "</b>");
					valorCol = StringEntreString(valorCol, "<b>", "</b>");
					pPessoaJuridicaReceita.Matriz = valorCol.Trim().ToUpper() == "MATRIZ";
					break;
				case ColunaReceita.DataAbertura:
					// Three skips reach the fourth bold element of the registration row, which is
					// passed to AKData.Converter as the opening date.
					valorCol = StringEntreString(valorCol, "<!-- Início Linha NÚMERO DE INSCRIÇÃO -->", "<!-- Fim Linha NÚMERO DE INSCRIÇÃO -->");
					valorCol = StringEntreString(valorCol, "<tr>", "</tr>");
					valorCol = StringSaltaString(valorCol, "</b>");
					valorCol = StringSaltaString(valorCol, "</b>");
					valorCol = StringSaltaString(valorCol, "</b>");
					valorCol = StringEntreString(valorCol, "<b>", "</b>");
					pPessoaJuridicaReceita.DataAbertura = AKData.Converter(valorCol.Trim());
					break;
				case ColunaReceita.EnderecoRua:
					valorCol = StringEntreString(valorCol, "<!-- Início Linha LOGRADOURO -->", "<!-- Fim Linha LOGRADOURO -->");
					valorCol = StringEntreString(valorCol, "<tr>", "</tr>");
					valorCol = StringEntreString(valorCol, "<b>", "</b>");
					pPessoaJuridicaReceita.Rua = valorCol.Trim();
					break;
				case ColunaReceita.EnderecoNumero:
					valorCol = StringEntreString(valorCol, "<!-- Início Linha LOGRADOURO -->", "<!-- Fim Linha LOGRADOURO -->");
					valorCol = StringEntreString(valorCol, "<tr>", "</tr>");
					valorCol = StringSaltaString(valorCol, "</b>");
					valorCol = StringEntreString(valorCol, "<b>", "</b>");
					pPessoaJuridicaReceita.Numero = valorCol.Trim();
					break;
				case ColunaReceita.EnderecoComplemento:
					valorCol = StringEntreString(valorCol, "<!-- Início Linha LOGRADOURO -->", "<!-- Fim Linha LOGRADOURO -->");
					valorCol = StringEntreString(valorCol, "<tr>", "</tr>");
					valorCol = StringSaltaString(valorCol, "</b>");
					valorCol = StringSaltaString(valorCol, "</b>");
					valorCol = StringEntreString(valorCol, "<b>", "</b>");
					pPessoaJuridicaReceita.Complemento = valorCol.Trim();
					break;
				case ColunaReceita.EnderecoCEP:
					valorCol = StringEntreString(valorCol, "<!-- Início Linha CEP -->", "<!-- Fim Linha CEP -->");
					valorCol = StringEntreString(valorCol, "<tr>", "</tr>");
					valorCol = StringEntreString(valorCol, "<b>", "</b>");
					// The CEP is stored without punctuation. Bairro, Cidade and UF come from the
					// second, third and fourth bold elements of the same row.
					pPessoaJuridicaReceita.CEP = LimparString(valorCol.Trim());
					break;
				case ColunaReceita.EnderecoBairro:
					valorCol = StringEntreString(valorCol, "<!-- Início Linha CEP -->", "<!-- Fim Linha CEP -->");
					valorCol = StringEntreString(valorCol, "<tr>", "</tr>");
					valorCol = StringSaltaString(valorCol, "</b>");
					valorCol = StringEntreString(valorCol, "<b>", "</b>");
					pPessoaJuridicaReceita.Bairro = valorCol.Trim();
					break;
				case ColunaReceita.EnderecoCidade:
					valorCol = StringEntreString(valorCol, "<!-- Início Linha CEP -->", "<!-- Fim Linha CEP -->");
					valorCol = StringEntreString(valorCol, "<tr>", "</tr>");
					valorCol = StringSaltaString(valorCol, "</b>");
					valorCol = StringSaltaString(valorCol, "</b>");
					valorCol = StringEntreString(valorCol, "<b>", "</b>");
					pPessoaJuridicaReceita.Cidade = valorCol.Trim();
					break;
				case ColunaReceita.EnderecoUF:
					valorCol = StringEntreString(valorCol, "<!-- Início Linha CEP -->", "<!-- Fim Linha CEP -->");
					valorCol = StringEntreString(valorCol, "<tr>", "</tr>");
					valorCol = StringSaltaString(valorCol, "</b>");
					valorCol = StringSaltaString(valorCol, "</b>");
					valorCol = StringSaltaString(valorCol, "</b>");
					valorCol = StringEntreString(valorCol, "<b>", "</b>");
					pPessoaJuridicaReceita.UF = valorCol.Trim();
					break;
				case ColunaReceita.Email:
					valorCol = StringEntreString(valorCol, "<!-- Início de Linha de Contato -->", "<!-- Fim de Linha de Contato -->");
					valorCol = StringEntreString(valorCol, "<tr>", "</tr>");
					valorCol = StringEntreString(valorCol, "<b>", "</b>");
					pPessoaJuridicaReceita.Email = valorCol.Trim();
					break;
				case ColunaReceita.EnteFederativoResponsavel:
					valorCol = StringEntreString(valorCol, "<!-- Início de Linha de Ente Federativo -->", "<!-- Fim de Linha de Ente Federativo -->");
					valorCol = StringEntreString(valorCol, "<tr>", "</tr>");
					valorCol = StringEntreString(valorCol, "<b>", "</b>");
					pPessoaJuridicaReceita.EnteFederativoResponsavel = valorCol.Trim();
					break;
				case ColunaReceita.SituacaoCadastral:
					valorCol = StringEntreString(valorCol, "<!-- Início Linha SITUAÇÃO CADASTRAL -->", "<!-- Fim Linha SITUACAO CADASTRAL -->");
					valorCol = StringEntreString(valorCol, "<tr>", "</tr>");
					valorCol = StringEntreString(valorCol, "<b>", "</b>");
					pPessoaJuridicaReceita.SituacaoCadastral = valorCol.Trim();
					break;
				case ColunaReceita.DataSituacaoCadastral:
					valorCol = StringEntreString(valorCol, "<!-- Início Linha SITUAÇÃO CADASTRAL -->", "<!-- Fim Linha SITUACAO CADASTRAL -->");
					valorCol = StringEntreString(valorCol, "<tr>", "</tr>");
					valorCol = StringSaltaString(valorCol, "</b>");
					valorCol = StringEntreString(valorCol, "<b>", "</b>");
					pPessoaJuridicaReceita.DataSituacaoCadastral = AKData.Converter(valorCol.Trim());
					break;
				case ColunaReceita.MotivoSituacaoCadastral:
					valorCol = StringEntreString(valorCol, "<!-- Início Linha MOTIVO DE SITUAÇÃO CADASTRAL -->", "<!-- Fim Linha MOTIVO DE SITUAÇÃO CADASTRAL -->");
					valorCol = StringEntreString(valorCol, "<tr>", "</tr>");
					valorCol = StringEntreString(valorCol, "<b>", "</b>");
					pPessoaJuridicaReceita.MotivoSituacaoCadastral = valorCol.Trim();
					break;
				case ColunaReceita.SituacaoEspecial:
					valorCol = StringEntreString(valorCol, "<!-- Início Linha SITUAÇÃO ESPECIAL -->", "<!-- Fim Linha SITUACAO ESPECIAL-->");
					valorCol = StringEntreString(valorCol, "<tr>", "</tr>");
					valorCol = StringEntreString(valorCol, "<b>", "</b>");
					pPessoaJuridicaReceita.SituacaoEspecial = valorCol.Trim();
					break;
				case ColunaReceita.DataSituacaoEspecial:
					valorCol = StringEntreString(valorCol, "<!-- Início Linha SITUAÇÃO ESPECIAL -->", "<!-- Fim Linha SITUACAO ESPECIAL-->");
					valorCol = StringEntreString(valorCol, "<tr>", "</tr>");
					valorCol = StringSaltaString(valorCol, "</b>");
					valorCol = StringEntreString(valorCol, "<b>", "</b>");
					pPessoaJuridicaReceita.DataSituacaoEspecial = AKData.Converter(valorCol.Trim());
					break;
			}
		}



		/// <summary>
		/// Returns the text between the first StrInicio and the first StrFinal, both searched from
		/// the start of Str. For "x&lt;b&gt;AB&lt;/b&gt;": posInicio is 1+3 = 4, posFinal is 6+4 =
		/// 10, and len is 10-4-4 = 2, giving "AB".
		/// </summary>
		private static string StringEntreString(string Str, string StrInicio, string StrFinal)
		{
			int posInicio = Str.IndexOf(StrInicio);
			int posFinal = Str.IndexOf(StrFinal);

			if (posInicio > 0)
				posInicio += StrInicio.Length;
			if (posFinal > 0)
				posFinal += StrFinal.Length;

			int len = posFinal - posInicio - StrFinal.Length;
			// Returns an empty string when either marker is missing or the end marker comes before
			// the content start. Callers rely on this to detect absent fields.
			if ((posInicio >= 0) && (posFinal > posInicio) && len > 0)
				return Str.Substring(posInicio, len);
			else
				return "";
		}



		/// <summary>
		/// Drops everything up to and including the first StrInicio, so the next StringEntreString
		/// call sees the following element. When StrInicio is not found, Str is returned unchanged.
		/// </summary>
		private static string StringSaltaString(string Str, string StrInicio)
		{
			int posInicio = Str.IndexOf(StrInicio);

			if (posInicio > 0)
			{
				posInicio += StrInicio.Length;
				return Str.Substring(posInicio);
			}
			else
				return Str;
		}
	#endregion
	#region Campos Públicos e métodos
		/// <summary>
		/// Recupera os dados de uma Pessoa Jurídica (Empresa), a partir do CNPJ, e da página HTML da consulta ao serviço da Receita Federal.
		/// </summary>
		/// <param name="pHTML">Página HTML da consulta a Receita Federal.</param>
		/// <returns>Objeto com as informações da empresa.</returns>
		public PessoaJuridicaReceita PessoaJuridicaReceitaPreencher(string pHTML)
		{
			PessoaJuridicaReceita PessoaJuridicaReceitaDados = new PessoaJuridicaReceita();
			// Enum.GetValues gives every ColunaReceita member. The two list-like fields have their
			// own parsers, and each column normalises the full HTML again, so calls are
			// independent and their order does not matter.
			foreach (ColunaReceita col in (ColunaReceita[])Enum.GetValues(typeof(ColunaReceita)))
				if (col == ColunaReceita.AtividadeEconomicaSecundaria)
					RecuperaAtividadeEconomicaSecundaria(PessoaJuridicaReceitaDados, pHTML);
				else if (col == ColunaReceita.Telefone)
					RecuperaTelefone(PessoaJuridicaReceitaDados, pHTML);
				else
					RecuperaColunaValor(PessoaJuridicaReceitaDados, pHTML, col);
			// Stamps the local time at which the page was parsed, not the time of the server's
			// response.
			PessoaJuridicaReceitaDados.DataConsultaReceita = DateTime.Now;
			return PessoaJuridicaReceitaDados;
		}




		/// <summary>
		/// Recebe um objeto da classe PessoaJuridicaReceita e o converte para uma string em Json
		/// </summary>
		/// <param name="pPessoaJuridicaReceita">Objeto com as informações da empresa.</param>
		/// <returns>Objeto PessoaJuridicaReceita convertido em Json</returns>
		public static string JSONConverter(PessoaJuridicaReceita pPessoaJuridicaReceita)
		{
			PessoaJuridicaReceita me = new PessoaJuridicaReceita();
			me = pPessoaJuridicaReceita;

			string jsonlista;
			// JavaScriptSerializer writes the object's public properties as JSON, including the
			// list of secondary activities.
			JavaScriptSerializer js = new JavaScriptSerializer();
			jsonlista = js.Serialize(me);

			return jsonlista;
		}




		/// <summary>
		/// Obtem um captchta das consultas a receita federal(http://www.receita.fazenda.gov.br/PessoaJuridica/CNPJ/cnpjreva/cnpjreva_solicitacao2.asp)
		/// </summary>
		/// <returns>retorna a imagem do captcha como string data:image/jpeg em base64</returns>
		public string CaptchaObter()
		{
			string html = string.Empty;
            string imgbase64 = string.Empty;
			// The main page is requested first with the shared cookie container, so the server's
			// session cookie is stored before the captcha is fetched.
			using (CookieAwareWebClient client = new CookieAwareWebClient(Cookies))
			{
				client.Headers[HttpRequestHeader.UserAgent] = "Mozilla/4.0 (compatible; Synapse)";
				client.Headers[HttpRequestHeader.KeepAlive] = "300";
                html = client.DownloadString(urlBaseReceitaFederal + paginaPrincipal);
			}

            // An empty main page returns an empty string and no image is requested.
            if (html.Length > 0)
            {
                CookieAwareWebClient imgclient = new CookieAwareWebClient(Cookies);
                imgclient.Headers[HttpRequestHeader.UserAgent] = "Mozilla/4.0 (compatible; Synapse)";
                imgclient.Headers[HttpRequestHeader.KeepAlive] = "300";

                // The image request uses the same cookies, which binds this captcha to the session
                // that Consulta will later post with.
                byte[] dadosDaImagem = imgclient.DownloadData(urlBaseReceitaFederal + paginaCaptcha);

                // Wraps the raw bytes as a data URI labelled JPEG, so the string can be used
                // directly as an image source.
                imgbase64 = string.Format("data:image/jpeg;base64,{0}", Convert.ToBase64String(dadosDaImagem, 0, dadosDaImagem.Length));
            }

            return imgbase64;
		}




		/// <summary>
		/// Consulta os dados do CNPJ na receita federal(http://www.receita.fazenda.gov.br/PessoaJuridica/CNPJ/cnpjreva/cnpjreva_solicitacao2.asp)
		/// </summary>
		/// <param name="pCNPJ">CNPJ a ser consultado.</param>
		/// <param name="pCaptcha">Texto da imagem (Captcha).</param>
		/// <returns>Objeto com as informações da empresa.</returns>
		public PessoaJuridicaReceita Consulta(string pCNPJ, string pCaptcha)
		{
			string result = string.Empty;
			// Numero throws on an invalid CNPJ before any network call is made, and yields the
			// bare 14 digits for the post.
			string cnpj = Numero(pCNPJ);

			//reliar um HTTP POST, passando o cookie, Captcha e a consulta desejada. A receita devera retornar o status da consulta
			HttpWebRequest webrequest = (HttpWebRequest)HttpWebRequest.Create(urlBaseReceitaFederal + paginaValidacao);
			webrequest.ProtocolVersion = HttpVersion.Version10;
            // Must be the same container used by CaptchaObter, otherwise the server cannot match
            // the captcha text to its image. If this is null, HttpWebRequest handles no cookies.
            webrequest.CookieContainer = Cookies;
            webrequest.Method = "POST";

			//Montar um Post url encoded(http://pt.wikipedia.org/wiki/POST_(HTTP)) para a consulta

			//Códigos utilizados no Post url encoded para montar a consulta
			//Post valores:
			//origem = "comprovante"
			//search_type = "cnpj"
			//cnpj = "00000000000000"
			//submit1 = "Consultar"
			//txtTexto_captcha_serpro_gov_br = "XXXXX"

			string postData = string.Empty;
			// Form fields in urlencoded form. The captcha text typed by the user is inserted as
			// given.
			postData += "origem=comprovante&";
			postData += "cnpj=" + cnpj + "&";
			postData += "txtTexto_captcha_serpro_gov_br=" + pCaptcha + "&";
			postData += "submit1=Consultar&";
			postData += "search_type=cnpj";
			byte[] send = Encoding.UTF8.GetBytes(postData);
			webrequest.ContentType = "application/x-www-form-urlencoded";
			// ContentLength must equal the UTF-8 byte count and be set before the request stream
			// is opened.
			webrequest.ContentLength = send.Length;

			//Enviar o HTTP Post a Receita Federal
			Stream sout = webrequest.GetRequestStream();
			sout.Write(send, 0, send.Length);
			sout.Close();

			//Obter o HTML com o Resultado da Consulta
			StreamReader sr = new StreamReader(webrequest.GetResponse().GetResponseStream(), Encoding.GetEncoding("ISO-8859-1"));
			// The response is decoded as ISO-8859-1 so accented markers such as "Início" and
			// "NÚMERO" match the literals used by the parsers.
			result = sr.ReadToEnd();
			sr.Close();
			// A successful result page contains this image name. Its absence, for example after a
			// wrong captcha or an unknown CNPJ, raises a generic Exception instead of parsing.
			bool temFalha = (!result.Contains("brasao2.gif"));
			if (temFalha)
				throw (new Exception("Erro ao completar a consulta. Verifique o código da imagem (Captcha) e o CNPJ"));

			//Converter o resultado da consulta para a classe
			PessoaJuridicaReceita pessoaJuridica = PessoaJuridicaReceitaPreencher(result);
			return pessoaJuridica;
		}




		/// <summary>
		/// Same flow and exceptions as Consulta; the result is returned as JSON text through
		/// JSONConverter.
		/// </summary>
		public string Consultajson(string pCNPJ, string pCaptcha)
		{
			PessoaJuridicaReceita me = new PessoaJuridicaReceita();
			me = Consulta(pCNPJ, pCaptcha);
			return JSONConverter(me);
		}

        	#endregion

	}
}
