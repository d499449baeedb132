using System;

namespace NORNERIO.Util
{
  public class AKInt
  {

    /// <summary>
    /// Valida o inteiro e lanca excessao se fora do intervalo
    /// </summary>
    public static void ValidarIntervalo(string pCampoNomeAmigavel, int pNumero, int pValorMinimo, int pValorMaximo)
    {
      // Both limits are inclusive. If pValorMinimo is greater than pValorMaximo, every number
      // throws.
      if (!(pNumero >= pValorMinimo && pNumero <= pValorMaximo)) throw AKException.ExceptionObter(eAKException.EX_VALORFORADEINTERVALO, pCampoNomeAmigavel, new string[] { pNumero.ToString(), pValorMinimo.ToString(), pValorMaximo.ToString() });
    }

    /// <summary>
    /// Valida o inteiro e lanca excessao se menor que o valor 
    /// </summary>
    public static void ValidarValorMinimo(string pCampoNomeAmigavel, int pNumero, int pValorMinimo)
    {
      if (pNumero < pValorMinimo) throw AKException.ExceptionObter(eAKException.EX_VALORDOCAMPOMENORQUEMINIMOPERMITIDO, pCampoNomeAmigavel, new string[] { pNumero.ToString(), pValorMinimo.ToString() });
    }

    /// <summary>
    /// Valida o inteiro e lanca excessao se maior que o valor
    /// </summary>
    public static void ValidarValorMaximo(string pCampoNomeAmigavel, int pNumero, int pValorMaximo)
    {
      if (pNumero > pValorMaximo) throw AKException.ExceptionObter(eAKException.EX_VALORDOCAMPOMAIORQUEMAXIMOPERMITIDO, pCampoNomeAmigavel, new string[] { pNumero.ToString(), pValorMaximo.ToString() });
    }

    /// <summary>
    /// Valida se a string passada é um numero inteiro
    /// </summary>
    public static bool ValidarTipo(string pNumero)
    {
      int qValor = int.MaxValue;
      // Leading and trailing whitespace and a leading sign are accepted. " -12 " is true, while
      // "1.0", null and values beyond int range such as "3000000000" are false.
      if (!int.TryParse(pNumero, out qValor)) return false;
      else return true;
    }

    /// <summary>
    /// Converte string para int. caso nao consiga ele usa o valor padrao
    /// </summary>
    public static int Converter(string pValor, int pValorPadrao = 0)
    {
      int iValor;
      // Null, empty, non-numeric and overflowing input all return pValorPadrao. A real 0 cannot be
      // told apart from the default 0.
      if (!int.TryParse(pValor, out iValor)) return pValorPadrao;
      else return iValor;
    }

    /// <summary>
    /// Retorna true se o número é maior que 0.
    /// </summary>
    public static bool EPositivo(int pValor)
    {
      bool somenteFilho = pValor > 0; // Se e maior que 0
      return somenteFilho;
    }

    /// <summary>
    /// Retorna true se o número é menor que 0.
    /// </summary>
    public static bool ENegativo(int pValor)
    {
      bool somenteFilho = pValor < 0; // Se e menor que 0
      return somenteFilho;
    }

    /// <summary>
    /// Retorna true se o número é igual a 0.
    /// </summary>
    public static bool EIgualZero(int pValor)
    {
      bool somenteFilho = pValor == 0; // Se e igual a 0
      return somenteFilho;
    }

    /// <summary>
    /// Converte o Array de int em Array de int? (nullable).
    /// </summary>
    public static int?[] ArrayConverterParaArrayNullable(int[] pIntAr)
    {
      // A null array throws NullReferenceException, and an empty array gives an empty result.
      int?[] retorno = new int?[pIntAr.Length];
      for (int i = 0; i < pIntAr.Length; i++)
      {
        retorno[i] = new int?(pIntAr[i]);
      }
      return retorno;
    }

  }
}
