using System;


namespace NORNERIO.Util
{
  public class AKNumeroPorExtenso
  {
    /// <summary>
    /// Vetor que armazena os nomes dos inteiros. Comparar com as unidades dos valores.
    /// </summary>
    private static string[] unidade = new string[10] { "", AKException.ResourceTextoObter("EX_EUM"), AKException.ResourceTextoObter("EX_EDOIS"), AKException.ResourceTextoObter("EX_ETRES"), AKException.ResourceTextoObter("EX_EQUATRO"), AKException.ResourceTextoObter("EX_ECINCO"), AKException.ResourceTextoObter("EX_ESEIS"), AKException.ResourceTextoObter("EX_ESETE"), AKException.ResourceTextoObter("EX_EOITO"), AKException.ResourceTextoObter("EX_ENOVE") };


    /// <summary>
    /// Vetor que armazena os nomes dos inteiros entre 10 e 19 = 10,11,...19. Comparar com as unidades dos valores.
    /// </summary>
    private static string[] dezMaisUnidade = new string[10] { "", AKException.ResourceTextoObter("EX_EONZE"), AKException.ResourceTextoObter("EX_EDOZE"), AKException.ResourceTextoObter("EX_ETREZE"), AKException.ResourceTextoObter("EX_EQUATORZE"), AKException.ResourceTextoObter("EX_EQUINZE"), AKException.ResourceTextoObter("EX_EDEZESSEIS"), AKException.ResourceTextoObter("EX_EDEZESSETE"), AKException.ResourceTextoObter("EX_EDEZOITO"), AKException.ResourceTextoObter("EX_EDEZENOVE") };
    /// <summary>
    /// Vetor que armazena os nomes das dezenas. Comparar com as dezenas dos valores.
    /// </summary>
    private static string[] dezenas = new string[10] { "", AKException.ResourceTextoObter("EX_EDEZ"), AKException.ResourceTextoObter("EX_EVINTE"), AKException.ResourceTextoObter("EX_ETRINTA"), AKException.ResourceTextoObter("EX_EQUARENTA"), AKException.ResourceTextoObter("EX_ECINQUENTA"), AKException.ResourceTextoObter("EX_ESESSENTA"), AKException.ResourceTextoObter("EX_ESETENTA"), AKException.ResourceTextoObter("EX_EOITENTA"), AKException.ResourceTextoObter("EX_ENOVENTA") };
    /// <summary>
    /// Vetor que armazena os nomes das centenas. Comparar com as centenas dos valores.
    /// </summary>
    private static string[] centenas = new string[10] { "", AKException.ResourceTextoObter("EX_ECENTO"), AKException.ResourceTextoObter("EX_EDUZENTOS"), AKException.ResourceTextoObter("EX_ETREZENTOS"), AKException.ResourceTextoObter("EX_EQUATROCENTOS"), AKException.ResourceTextoObter("EX_EQUINHENTOS"), AKException.ResourceTextoObter("EX_ESEISCENTOS"), AKException.ResourceTextoObter("EX_ESETECENTOS"), AKException.ResourceTextoObter("EX_EOITOCENTOS"), AKException.ResourceTextoObter("EX_ENOVECENTOS") };
    /// <summary>
    /// Vetor que armazena os nomes dos milhares no plural, milhões, bilhões e trilhões com base na quantidade de dígitos do número.
    /// </summary>
    private static string[] plural = new string[6] { "", "", AKException.ResourceTextoObter("EX_MILES"), AKException.ResourceTextoObter("EX_MILHOES"), AKException.ResourceTextoObter("EX_BILHOES"), AKException.ResourceTextoObter("EX_TRILHOES") };
    /// <summary>
    /// Vetor que armazena os nomes dos milhares no singular, milhão, bilhão e trilhão com base na quantidade de dígitos do número.
    /// </summary>
    private static string[] singular = new string[6] { "", "", AKException.ResourceTextoObter("EX_MIL"), AKException.ResourceTextoObter("EX_MILHAO"), AKException.ResourceTextoObter("EX_BILHAO"), AKException.ResourceTextoObter("EX_TRILHAO") };
    /// <summary>
    /// Vetor que armazena o termo para o valor zero.
    /// </summary>
    private static string[] zero = new string[1] { AKException.ResourceTextoObter("EX_ZERO") };



    /// <summary>
    /// Método para obter o número por extenso com base no valor informado (entre 0 a 9.999.999).
    /// </summary>
    /// <param name="pNumero">O valor em formato numérico para ser extenso.</param>
    /// <returns>retorna o valor por extenso.</returns>
    public static string NumeroPorExtensoObter(int pNumero)
    {
      // Negative values are not supported: the "-" sign lands in a digit group and Convert.ToInt32
      // throws.
      string extenso = string.Empty;

      if (pNumero == 0)
      {//N = 0
        extenso = zero[0];
      }
      else
      {

        string parteN = pNumero.ToString();
        // Splits the digits into groups of three from the right. For 1234567 (length 7) pontos
        // becomes 3 and the leftmost group "1" has nroAddZero = 1. For a length of 6, nroAddZero
        // is 3 and pontos is 2.
        int pontos = Math.Abs(parteN.Length / 3);
        int nroAddZero = parteN.Length % 3;
        if (nroAddZero > 0) pontos++; else nroAddZero = 3;
        string parteNumericaN = string.Empty;
        string parteNumericaNT = string.Empty;

        for (int i = 0; i < pontos; i++)
        {
          if (i == 0)
            parteNumericaN = parteN.Substring(0, nroAddZero);
          else
            parteNumericaN = parteN.Substring(nroAddZero + (i - 1) * 3, 3);

          parteNumericaNT = CentenaDezenaUnidadeObterTexto(parteNumericaN);
          // A "000" group yields no text, so it adds neither a joiner nor a scale word. For
          // 1000000 only the million part appears.
          if (parteNumericaNT.Length > 0)
          {
            if (extenso.Length == 0)
              extenso += parteNumericaNT;
            else
              extenso += (AKException.ResourceTextoObter("EX_E") + parteNumericaNT);

            // Only a leftmost group of exactly "1" takes the singular scale word. An inner "001"
            // takes the plural entry. pontos - i indexes the scale: with 3 groups the first uses
            // index 3 and the last uses index 1, which is empty.
            if (parteNumericaN == "1")
              extenso += singular[pontos - i];
            else
              extenso += plural[pontos - i];
          }
        }
      }
      return extenso;
    }


    /// <summary>
    /// Método para obter a string de um número em monetário por extenso.
    /// </summary>
    /// <param name="pNumero">O valor em formato numérico para ser extenso.</param>
    /// <returns>retorna o valor de moeda por extenso.</returns>
    public static string NumeroPorExtensoMoedaObter(decimal pNumero)
    {
      string extenso = string.Empty;
      if (pNumero == 0.0M)
      {//N = 0
        extenso = zero[0];
      }
      else
      {
        // The decimal-to-int cast truncates toward zero and throws OverflowException beyond the
        // int range.
        int n1 = (int)Math.Truncate(pNumero); //Capturando as parte inteira do número
        string n1Moeda;
        if (n1 == 0)
          n1Moeda = string.Empty;
        else if (n1 == 1)
          n1Moeda = AKException.ResourceTextoObter("EX_REAL");
        else
          n1Moeda = AKException.ResourceTextoObter("EX_REAIS");

        decimal n2 = pNumero - Convert.ToDecimal(n1); //Capturando a parte 0.00 do número 
        // Cents are truncated, not rounded: 12.345 gives n1 = 12 and centavos = 34.
        int centavos = Convert.ToInt32(Math.Truncate(n2 * 100)); //Multiplicando n2 por 100 e depois truncando para inteiro

        string n2Moeda;
        if (centavos == 0)
          n2Moeda = string.Empty;
        else if (centavos == 1)
          n2Moeda = AKException.ResourceTextoObter("EX_CENTAVO");
        else
          n2Moeda = AKException.ResourceTextoObter("EX_CENTAVOS");

        if (n1 != 0)
        {
          extenso = string.Format("{0} {1}", NumeroPorExtensoObter(n1), n1Moeda);
          if (n2Moeda.Length > 0)
            extenso += string.Format(AKException.ResourceTextoObter("EX_E01"), NumeroPorExtensoObter(Convert.ToInt32(centavos)), n2Moeda);
        }
        else
        {
          // Reached for values below 1, such as 0.50. A value below one cent, such as 0.004,
          // returns an empty string.
          if (n2Moeda.Length > 0)
            extenso += string.Format("{0} {1}", NumeroPorExtensoObter(Convert.ToInt32(centavos)), n2Moeda);
        }
      }
      return extenso.Trim();
    }

    /// <summary>
    /// Takes one group of one to three digit characters and returns its words, or empty for a zero
    /// group.
    /// </summary>
    private static string CentenaDezenaUnidadeObterTexto(string pNumeroUDC)
    {
      string extenso = string.Empty;

      int parteNumerica;
      int quart = 0;
      for (int i = 0; i < pNumeroUDC.Length; i++)
      {
        parteNumerica = Convert.ToInt32(pNumeroUDC.Substring(i, 1));
        switch (pNumeroUDC.Length - i)
        {
          case 3:
            // An exact hundred returns EX_CEM as stored, before the prefix strip below.
            if (parteNumerica == 1 && pNumeroUDC.Substring(1, 2) == "00")
              return AKException.ResourceTextoObter("EX_CEM");

            extenso += centenas[parteNumerica];
            break;
          case 2:
            // The tens digit is kept so the units step can form 10 to 19. A tens digit of 0 or 1
            // adds nothing here.
            quart = parteNumerica;
            if (quart > 1)
              extenso += dezenas[parteNumerica];
            break;
          case 1:
            if (quart == 1)
              if (parteNumerica == 0)
                extenso += dezenas[1];
              else
                extenso += dezMaisUnidade[parteNumerica];
            else
              extenso += unidade[parteNumerica];
            break;
        }
      }
      // Drops the first three characters of the joined text. Every non-empty table entry is
      // therefore expected to begin with a three-character joiner that only the leading word must
      // lose.
      if (extenso.Length > 0) extenso = extenso.Substring(3, extenso.Length - 3);

      return extenso;
    }
  }
}
