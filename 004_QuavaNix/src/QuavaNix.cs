/*
 * Declares the COM-facing contract of an integration service: two enums, a set of property-only
 * data interfaces, and IIntegracao, whose methods carry those data types. Most IIntegracao methods
 * take a token plus either a filled data object or a company identifier. Save and publish methods
 * such as LancamentoIntegrar return an object of the same type they were given. Obter methods take
 * identifiers and return a filled object. Nothing here holds state or runs code; each interface
 * fixes its COM identity with a Guid and is declared dual, so both late-bound and vtable-bound
 * clients can call it.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net.Cache;
using System.Runtime.InteropServices;

namespace QuavaNix
{
	/// <summary>
	/// Only Procedencia is given a number, so the rest follow by one: Paciente is 2 and
	/// Requisitante is 3. No member maps to 0, so a default-initialized value matches none of them.
	/// </summary>
	public enum eDMIdentificacaoTipo
	{
		Procedencia = 1,
		Paciente,
		Requisitante
	}

	/// <summary>
	/// Each member has an explicit number, so reordering the declarations keeps the integer a COM
	/// caller passes to IIntegracao.Consultar tied to the same member. Changing one of these
	/// numbers would not keep it tied.
	/// </summary>
	[ComVisible(true)]
	public enum eTabela
	{
		FINCentrodeCusto = 0,
		FINPlanoFinanceiro = 1,
		COMPais = 2,
		COMCidade = 3,
		COMUF = 4,
		ESTProduto = 5,
		FINConta = 6,
		FINBanco = 7,
		ESTUnidadedeMedida = 8,
		COMPessoa = 9
	}

	/// <summary>
	/// The Guid is how registered COM clients find this interface, so it has to stay fixed. In a
	/// dual interface, inserting or reordering members shifts the vtable slots that early-bound
	/// clients use, so new members belong at the end; the same holds for every interface below.
	/// </summary>
	[Guid("3ACFEF65-E9B3-4A31-850B-E6EB53B9BF56"), ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IAKPerfilAppErro
	{
		int IdAKPerfilApp
		{
			get;
			set;
		}

		string Arquivo
		{
			get;
			set;
		}

		string Versao
		{
			get;
			set;
		}

		DateTime? Data
		{
			get;
			set;
		}

		string Erro
		{
			get;
			set;
		}

		string StackTrace
		{
			get;
			set;
		}

		string Identificador
		{
			get;
			set;
		}

		RetornoStatus Status
		{
			get;
			set;
		}
	}

	[Guid("E86D637B-36D5-4E48-B854-E70E53DD84B3"), ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IAplicativo
	{
		int IdApp
		{
			get;
			set;
		}

		int IdAppTipo
		{
			get;
			set;
		}

		int IdAppTipoVenda
		{
			get;
			set;
		}

		string Nome
		{
			get;
			set;
		}

		/// <summary>
		/// Major, Minor, Build and Private keep a four-part version as separate ints, while
		/// IAKPerfilAppErro.Versao holds a version as a single string. IAppInstalacaoLogApp uses
		/// the same four ints.
		/// </summary>
		int Major
		{
			get;
			set;
		}

		int Minor
		{
			get;
			set;
		}

		int Build
		{
			get;
			set;
		}

		int Private
		{
			get;
			set;
		}
	}

	[Guid("FBA923ED-20A6-4484-AC61-E90EA360761D"), ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IAplicativoReiniciar
	{
		int IdApp
		{
			get;
			set;
		}

		int IdAppTipo
		{
			get;
			set;
		}

		int IdAppTipoVenda
		{
			get;
			set;
		}

		int IdAppReiniciar
		{
			get;
			set;
		}

		string Nome
		{
			get;
			set;
		}

		/// <summary>
		/// ReiniciarAgora and ReiniciarPeriodicamente are independent flags, so both can be true at
		/// once. ReiniciarPeriodicamenteHorario is a plain string with no format enforced here.
		/// </summary>
		bool ReiniciarAgora
		{
			get;
			set;
		}

		bool ReiniciarPeriodicamente
		{
			get;
			set;
		}

		string ReiniciarPeriodicamenteHorario
		{
			get;
			set;
		}

		DateTime? DataUltimoReinicio
		{
			get;
			set;
		}
	}

	[Guid("D1674500-5B0A-477C-AB4B-C2C77C42334A"), ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IAppInstalacaoLogApp
	{
		int IdAKPerfilApp
		{
			get;
			set;
		}

		int Major
		{
			get;
			set;
		}

		int Minor
		{
			get;
			set;
		}

		int Build
		{
			get;
			set;
		}

		int Private
		{
			get;
			set;
		}

		DateTime? Data
		{
			get;
			set;
		}

		bool EInicio
		{
			get;
			set;
		}
	}

	[Guid("D3BF8552-E0F4-4851-A4BD-BD1C42589917"), ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IBKBackup
	{
		/// <summary>
		/// The company id is a string while the project ids are ints, matching the string
		/// pIdCOMEmpresa taken by the IIntegracao methods.
		/// </summary>
		string IdCOMEmpresa
		{
			get;
			set;
		}

		int IdBAKProjeto
		{
			get;
			set;
		}

		int IdBAKProjetoTipo
		{
			get;
			set;
		}

		List<BKPasta> PastaCol
		{
			get;
			set;
		}

		RetornoStatus Status
		{
			get;
			set;
		}
	}

	/// <summary>
	/// Retention weeks and a folder list sit on each database entry here. The project-level
	/// IBKBancoDeDados carries only identifiers, its BancoCol and DiaCol lists, and Status.
	/// </summary>
	[Guid("3CFE0DE0-698B-4EAD-837F-4EA694DAAA97"), ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IBKBanco
	{
		string Servidor
		{
			get;
			set;
		}

		string BancoDeDados
		{
			get;
			set;
		}

		string Usuario
		{
			get;
			set;
		}

		string Senha
		{
			get;
			set;
		}

		int ManterSemanas
		{
			get;
			set;
		}

		List<BKPasta> PastaCol
		{
			get;
			set;
		}
	}

	[Guid("C6968CC7-CDF4-4E5A-9F73-31203F9B810B"), ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IBKBancoDeDados
	{
		string IdCOMEmpresa
		{
			get;
			set;
		}

		int IdBAKProjeto
		{
			get;
			set;
		}

		int IdBAKProjetoTipo
		{
			get;
			set;
		}

		List<BKBanco> BancoCol
		{
			get;
			set;
		}

		List<BKDia> DiaCol
		{
			get;
			set;
		}

		RetornoStatus Status
		{
			get;
			set;
		}
	}

	[Guid("0C36DAD8-77BE-49C2-AB13-E4BDF4348134"), ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IBKPasta
	{
		int IdPastaTipo
		{
			get;
			set;
		}

		int IdPastaAcao
		{
			get;
			set;
		}

		string Container
		{
			get;
			set;
		}

		string Caminho
		{
			get;
			set;
		}

		int VarreduraCompletaIntervaloEmMinutos
		{
			get;
			set;
		}
	}

	[Guid("9F7B6090-090B-4EA6-9D38-B68596CDFB7B"), ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IBKRestoreArquivosObter
	{
		string IdCOMEmpresa
		{
			get;
			set;
		}

		/// <summary>
		/// Same int type as the pIdProjeto passed to IIntegracao.BKRestoreRestauracaoConcluida,
		/// though the property names differ from the IdBAKProjeto used by the backup interfaces.
		/// </summary>
		int IdProjeto
		{
			get;
			set;
		}

		int IdProjetoTipo
		{
			get;
			set;
		}

		string PastaRestore
		{
			get;
			set;
		}

		RetornoStatus Status
		{
			get;
			set;
		}
	}

	/// <summary>
	/// Every method except the two Login overloads takes pToken as its first argument.
	/// </summary>
	[Guid("E95B1871-5392-4E84-8C09-438D4ADA7536"), ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IIntegracao
	{
		Lancamentos LancamentoIntegrar(string pToken, Lancamentos pLancamentos);

		Pessoas PessoaIntegrar(string pToken, Pessoas pPessoas);

		/// <summary>
		/// peTabela crosses the COM boundary as the integer value fixed in eTabela, and Consultar
		/// is the only method that takes an enum.
		/// </summary>
		Consulta Consultar(string pToken, string pEmpresa, eTabela peTabela, string pDescricao);

		AKPerfilAppErros AKPerfilAppLogErroSalvar(string pToken, AKPerfilAppErros pAKPerfilAppErros);

		AKPerfilAppConfig AKPerfilAppConfigObter(string pToken, string pIdCOMEmpresa, int pIdAKPerfilApp);

		AKPerfilAppVersao AKPerfilAppVersaoObter(string pToken, string pIdCOMEmpresa);

		AppInstalacaoLog AKPerfilAppInstalacaoLogSalvar(string pToken, AppInstalacaoLog pAppInstalacaoLog);

		LNExamePublicar LNExamePublicar(string pToken, LNExamePublicar pLNExamePublicar);

		LNExameRemover LNExameRemover(string pToken, LNExameRemover pLNExameRemover);

		LNLogin Login(string pIdCOMEmpresa, int pIdAKPerfilAppModulo, string pComputador);

		/// <summary>
		/// COM has no overloading, so when this interface is exported the second Login gets a
		/// decorated name. It differs from the first only by the extra pIdAKPerfilApp.
		/// </summary>
		LNLogin Login(string pIdCOMEmpresa, int pIdAKPerfilAppModulo, string pComputador, int pIdAKPerfilApp);

		BKBackup BKBackupPastasObter(string pToken, string pIdCOMEmpresa);

		BKBancoDeDados BKBancoDeDadosObter(string pToken, string pIdCOMEmpresa);

		BKRestoreArquivosObter BKRestoreArquivosObter(string pToken, string pIdCOMEmpresa);

		BKRestoreRestauracaoConcluida BKRestoreRestauracaoConcluida(string pToken, string pIdCOMEmpresa, int pIdProjeto);

		AKPerfilAppReiniciar AKPerfilAppReiniciarObter(string pToken, string pIdCOMEmpresa);

		AKPerfilAppReiniciarSalvar AKPerfilAppReiniciarSalvar(string pToken, AKPerfilAppReiniciarSalvar pAKPerfilAppReiniciarSalvar);

		AKPerfilApp AKPerfilAppObter(string pToken, string pIdCOMEmpresa);

		AKExecutar AKExecutarObter(string pToken, string pIdCOMEmpresa);

		ExecutarConcluir AKExecutarConcluir(string pToken, ExecutarConcluir pExecutarConcluir);
	}

	[Guid("026ED899-4245-4820-96DF-83AAC87E4119"), ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface ILNExamePublicar
	{
		string Empresa
		{
			get;
			set;
		}

		string ExameNumero
		{
			get;
			set;
		}

		string NomePaciente
		{
			get;
			set;
		}

		DateTime? ExameData
		{
			get;
			set;
		}

		DateTime? DataPublicacao
		{
			get;
			set;
		}

		int QuantidadeDePaginas
		{
			get;
			set;
		}

		int IdAcao
		{
			get;
			set;
		}

		LNExameTipo ExameTipo
		{
			get;
			set;
		}

		/// <summary>
		/// Paciente, Requisitante and Procedencia share the LNIdentificacao type, matching the
		/// three members of eDMIdentificacaoTipo.
		/// </summary>
		LNIdentificacao Paciente
		{
			get;
			set;
		}

		LNIdentificacao Requisitante
		{
			get;
			set;
		}

		LNIdentificacao Procedencia
		{
			get;
			set;
		}

		RetornoStatus Status
		{
			get;
			set;
		}
	}

	[Guid("565B406E-05BC-4DE5-A012-1E951164FC75"), ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface ILancamento
	{
		string Codigo
		{
			get;
			set;
		}

		string Grupo
		{
			get;
			set;
		}

		DateTime? Data
		{
			get;
			set;
		}

		string Descricao
		{
			get;
			set;
		}

		decimal Valor
		{
			get;
			set;
		}

		bool eDebito
		{
			get;
			set;
		}

		bool GerarAgrupamento
		{
			get;
			set;
		}

		/// <summary>
		/// Status sits on each entry beside its data, as it does on IPessoa, IBKBackup and the
		/// other data interfaces that declare it.
		/// </summary>
		RetornoStatus Status
		{
			get;
			set;
		}
	}

	[Guid("C1D5AC3B-D226-4035-AE5D-CBE92FE4D774"), ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IPessoa
	{
		int IdPessoa
		{
			get;
			set;
		}

		string Nome
		{
			get;
			set;
		}

		string Identificacao
		{
			get;
			set;
		}

		string TipoPessoa
		{
			get;
			set;
		}

		string Email
		{
			get;
			set;
		}

		RetornoStatus Status
		{
			get;
			set;
		}
	}
}
