/*
 * Turns a validation error code, a field's display name and extra values into an Exception
 * carrying a Portuguese message. It returns the exception rather than throwing it.
 */
using System;

using System.Resources;

using NORNERIO.BDBackupRestore;

namespace NORNERIO.BDBackupRestore
{
	/// <summary>
	/// The codes take the implicit values 0 to 7, so reordering them changes their numbers.
	/// </summary>
	public enum eBDBackupRestoreException : int
	{
		EX_PREENCHIMENTOOBRIGATORIODOCAMPO,        
		EX_CAMPOMENORQUEMINIMOPERMITIDO,           
		EX_CAMPOMAIORQUEMAXIMOPERMITIDO,           
		EX_VALORDOCAMPOMENORQUEMINIMOPERMITIDO,    
		EX_VALORDOCAMPOMAIORQUEMAXIMOPERMITIDO,    
		EX_VALORJACADASTRADO,                      
		EX_CAMPOINVALIDO,
		EX_VALORFORADEINTERVALO
	}
	public class ResourceUtil
	{
		/// <summary>
		/// Each code reads a fixed number of entries from pParametros: none for the mandatory-field
		/// code, one for EX_VALORJACADASTRADO, three for EX_VALORFORADEINTERVALO and two for the
		/// rest. A shorter array throws IndexOutOfRangeException. A code with no matching case
		/// leaves the message as '...'.
		/// </summary>
		public static Exception ExceptionObter(eBDBackupRestoreException peExceptionUtil, string pNomeAmigavel, string[] pParametros)
		{
			string _MensagemDeErro = "...";
			string _StringPronficaDeErro = "...";
			switch (peExceptionUtil)
			{
				// For example, this code with pNomeAmigavel 'Senha' gives 'É obrigatório o
				// preenchimento do campo Senha'. pParametros is not read here and may be null.
				case eBDBackupRestoreException.EX_PREENCHIMENTOOBRIGATORIODOCAMPO:
					_StringPronficaDeErro = "É obrigatório o preenchimento do campo {0}";
					_MensagemDeErro = string.Format(_StringPronficaDeErro, pNomeAmigavel);
					break;
				case eBDBackupRestoreException.EX_CAMPOMENORQUEMINIMOPERMITIDO:
					_StringPronficaDeErro = "Número de caracteres do campo {0} '{1}' menor que o mínimo permitido '{2}'";
					_MensagemDeErro = string.Format(_StringPronficaDeErro, pNomeAmigavel, pParametros[0], pParametros[1]);
					break;
				case eBDBackupRestoreException.EX_CAMPOMAIORQUEMAXIMOPERMITIDO:
					_StringPronficaDeErro = "Número de caracteres do campo {0} '{1}' maior que o máximo permitido '{2}'";
					_MensagemDeErro = string.Format(_StringPronficaDeErro, pNomeAmigavel, pParametros[0], pParametros[1]);
					break;
				case eBDBackupRestoreException.EX_VALORDOCAMPOMENORQUEMINIMOPERMITIDO:
					_StringPronficaDeErro = "Valor do campo {0} '{1}' menor que o mínimo permitido '{2}'";
					_MensagemDeErro = string.Format(_StringPronficaDeErro, pNomeAmigavel, pParametros[0], pParametros[1]);
					break;
				case eBDBackupRestoreException.EX_VALORDOCAMPOMAIORQUEMAXIMOPERMITIDO:
					_StringPronficaDeErro = "Valor do campo {0} '{1}' maior que o máximo permitido '{2}'";
					_MensagemDeErro = string.Format(_StringPronficaDeErro, pNomeAmigavel, pParametros[0], pParametros[1]);
					break;
				case eBDBackupRestoreException.EX_VALORJACADASTRADO:
					_StringPronficaDeErro = "O campo {0} '{1}' já está cadastrado no Sistema";
					_MensagemDeErro = string.Format(_StringPronficaDeErro, pNomeAmigavel, pParametros[0]);
					break;
				case eBDBackupRestoreException.EX_CAMPOINVALIDO:
					_StringPronficaDeErro = "O campo {0} '{1}' não é válido";
					// This case fills both placeholders from pParametros, so pNomeAmigavel does
					// not appear in the message.
					_MensagemDeErro = string.Format(_StringPronficaDeErro, pParametros[0], pParametros[1]);
					break;
				case eBDBackupRestoreException.EX_VALORFORADEINTERVALO:
					_StringPronficaDeErro = "Valor do campo {0} '{1}' está fora do intervalo permitido: entre '{2}' e '{3}'";
					_MensagemDeErro = string.Format(_StringPronficaDeErro, pNomeAmigavel, pParametros[0], pParametros[1], pParametros[2]);
					break;
			}
			Exception e = new Exception(_MensagemDeErro);
			return e;
		}
	}
}
