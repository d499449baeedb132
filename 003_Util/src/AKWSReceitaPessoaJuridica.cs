/*
 * Plain property bags with no logic beyond field defaults and a constructor. PessoaJuridicaReceita
 * holds string fields, a flag, four nullable dates and three nested PessoaJuridicaReceitaDescricao
 * values: two single ones and one list. PessoaJuridicaReceitaDescricao pairs a Codigo with a
 * Descricao. Callers fill and read the properties directly.
 */
using System;
using System.Collections.Generic;

namespace NORNERIO.Util
{
    /// <summary>
    /// Every string property starts as an empty string rather than null, so readers can test Length
    /// without a null check unless a setter has assigned null.
    /// </summary>
    public class PessoaJuridicaReceita
    {
        private string _CNPJ = string.Empty;
        public string CNPJ
        {
            get { return _CNPJ; }
            set { _CNPJ = value; }
        }
        private bool _Matriz = false;
        public bool Matriz
        {
            get { return _Matriz; }
            set { _Matriz = value; }
        }
        /// <summary>
        /// Starts as a non-null value holding new DateTime(), which is DateTime.MinValue, not as
        /// null. Code that tests HasValue to detect an unset date will see true.
        /// DataSituacaoCadastral, DataSituacaoEspecial and DataConsultaReceita use the same
        /// default.
        /// </summary>
        private DateTime? _DataAbertura = new DateTime?(new DateTime());
        public DateTime? DataAbertura
        {
            get { return _DataAbertura; }
            set { _DataAbertura = value; }
        }
        private string _RazaoSocial = string.Empty;
        public string RazaoSocial
        {
            get { return _RazaoSocial; }
            set { _RazaoSocial = value; }
        }
        private string _NomeFantasia = string.Empty;
        public string NomeFantasia
        {
            get { return _NomeFantasia; }
            set { _NomeFantasia = value; }
        }
        /// <summary>
        /// The null initialiser is overwritten by the constructor, which creates an empty
        /// description. The same happens for AtividadeEconomicaSecundaria and NaturezaJuridica.
        /// </summary>
        private PessoaJuridicaReceitaDescricao _AtividadeEconomicaPrimaria = null;
        public PessoaJuridicaReceitaDescricao AtividadeEconomicaPrimaria
        {
            get { return _AtividadeEconomicaPrimaria; }
            set { _AtividadeEconomicaPrimaria = value; }
        }
        /// <summary>
        /// Holds zero or more secondary entries and is an empty list, not null, after construction.
        /// </summary>
        private List<PessoaJuridicaReceitaDescricao> _AtividadeEconomicaSecundaria = null;
        public List<PessoaJuridicaReceitaDescricao> AtividadeEconomicaSecundaria
        {
            get { return _AtividadeEconomicaSecundaria; }
            set { _AtividadeEconomicaSecundaria = value; }
        }
        private PessoaJuridicaReceitaDescricao _NaturezaJuridica = null;
        public PessoaJuridicaReceitaDescricao NaturezaJuridica
        {
            get { return _NaturezaJuridica; }
            set { _NaturezaJuridica = value; }
        }
        private string _Rua = string.Empty;
        public string Rua
        {
            get { return _Rua; }
            set { _Rua = value; }
        }
        private string _Numero = string.Empty;
        public string Numero
        {
            get { return _Numero; }
            set { _Numero = value; }
        }
        private string _Complemento = string.Empty;
        public string Complemento
        {
            get { return _Complemento; }
            set { _Complemento = value; }
        }
        private string _CEP = string.Empty;
        public string CEP
        {
            get { return _CEP; }
            set { _CEP = value; }
        }
        private string _Bairro = string.Empty;
        public string Bairro
        {
            get { return _Bairro; }
            set { _Bairro = value; }
        }
        private string _Cidade = string.Empty;
        public string Cidade
        {
            get { return _Cidade; }
            set { _Cidade = value; }
        }
        private string _UF = string.Empty;
        public string UF
        {
            get { return _UF; }
            set { _UF = value; }
        }
        private string _Email = string.Empty;
        public string Email
        {
            get { return _Email; }
            set { _Email = value; }
        }
        private string _Telefone = string.Empty;
        public string Telefone
        {
            get { return _Telefone; }
            set { _Telefone = value; }
        }
        private string _EnteFederativoResponsavel = string.Empty;
        public string EnteFederativoResponsavel
        {
            get { return _EnteFederativoResponsavel; }
            set { _EnteFederativoResponsavel = value; }
        }
        private string _SituacaoCadastral = string.Empty;
        public string SituacaoCadastral
        {
            get { return _SituacaoCadastral; }
            set { _SituacaoCadastral = value; }
        }
        private DateTime? _DataSituacaoCadastral = new DateTime?(new DateTime());
        public DateTime? DataSituacaoCadastral
        {
            get { return _DataSituacaoCadastral; }
            set { _DataSituacaoCadastral = value; }
        }
        private string _MotivoSituacaoCadastral = string.Empty;
        public string MotivoSituacaoCadastral
        {
            get { return _MotivoSituacaoCadastral; }
            set { _MotivoSituacaoCadastral = value; }
        }
        private string _SituacaoEspecial = string.Empty;
        public string SituacaoEspecial
        {
            get { return _SituacaoEspecial; }
            set { _SituacaoEspecial = value; }
        }
        private DateTime? _DataSituacaoEspecial = new DateTime?(new DateTime());
        public DateTime? DataSituacaoEspecial
        {
            get { return _DataSituacaoEspecial; }
            set { _DataSituacaoEspecial = value; }
        }
        private DateTime? _DataConsultaReceita = new DateTime?(new DateTime());
        public DateTime? DataConsultaReceita
        {
            get { return _DataConsultaReceita; }
            set { _DataConsultaReceita = value; }
        }
        /// <summary>
        /// Creates the nested objects so that a new instance can be filled through paths such as
        /// AtividadeEconomicaPrimaria.Codigo or AtividadeEconomicaSecundaria.Add without null
        /// checks. The setters can still replace them with null.
        /// </summary>
        public PessoaJuridicaReceita()
        {
            _AtividadeEconomicaPrimaria = new PessoaJuridicaReceitaDescricao();
            _AtividadeEconomicaSecundaria = new List<PessoaJuridicaReceitaDescricao>();
            _NaturezaJuridica = new PessoaJuridicaReceitaDescricao();
        }
    }

    /// <summary>
    /// A code and its description, both starting as empty strings.
    /// </summary>
    public class PessoaJuridicaReceitaDescricao
    {
        private string _Codigo = string.Empty;
        public string Codigo
        {
            get { return _Codigo; }
            set { _Codigo = value; }
        }
        private string _Descricao = string.Empty;
        public string Descricao
        {
            get { return _Descricao; }
            set { _Descricao = value; }
        }
        public PessoaJuridicaReceitaDescricao() { }
    }
}
