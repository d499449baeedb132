/*
 * Builds exceptions whose messages come from localized resource strings, and exposes the same
 * resource lookup to other classes. ExceptionObter maps each eAKException code to its resource
 * text and fills the placeholders from the friendly field name and the extra parameters. It then
 * tags the exception's Data with the code name under a key read from configuration. A single
 * static ResourceManager, set up once in the static constructor, serves every lookup, and each
 * lookup uses the culture from a new AKCultureInfo.
 */
using System;
using System.Resources;
using System.Globalization;

namespace NORNERIO.Util
{
  public class AKException
  {
    private static ResourceManager resUtil;

    /// <summary>
    /// The resource base name is the Res type's full name inside Res's own assembly, so every
    /// lookup reads that type's resource set.
    /// </summary>
    static AKException()
    {
      Type qModuleType = typeof(Res);
      resUtil = new ResourceManager(qModuleType.FullName, qModuleType.Assembly);
    }

    /// <summary>
    /// pParametros must hold at least as many entries as the chosen case reads, from none up to
    /// three; too few raise IndexOutOfRangeException inside the switch. For example,
    /// AKInt.ValidarIntervalo passes the name, number, minimum and maximum for
    /// EX_VALORFORADEINTERVALO, which fill placeholders {0} to {3}.
    /// </summary>
    public static Exception ExceptionObter(eAKException peAKException, string pCampoNomeAmigavel, params string[] pParametros)
    {
      // Codes not listed in the switch keep this text as their message.
      string qMensagem = "...";
      TextInfo qTextInfo = TextInfoObter();
      switch (peAKException)
      {
        // The caller's first parameter is used as the message itself, and no resource is read.
        case eAKException.EX_SOBMEDIDA: qMensagem = pParametros[0].ToString(); break;
        case eAKException.EX_PREENCHIMENTOOBRIGATORIODOCAMPO: qMensagem = string.Format(ResourceTextoObter(peAKException), pCampoNomeAmigavel); break;
        case eAKException.EX_CAMPOMENORQUEMINIMOPERMITIDO: qMensagem = string.Format(ResourceTextoObter(peAKException), pCampoNomeAmigavel, pParametros[0], pParametros[1]); break;
        case eAKException.EX_CAMPOMAIORQUEMAXIMOPERMITIDO: qMensagem = string.Format(ResourceTextoObter(peAKException), pCampoNomeAmigavel, pParametros[0], pParametros[1]); break;
        case eAKException.EX_VALORDOCAMPOMENORQUEMINIMOPERMITIDO: qMensagem = string.Format(ResourceTextoObter(peAKException), pCampoNomeAmigavel, pParametros[0], pParametros[1]); break;
        case eAKException.EX_VALORDOCAMPOMAIORQUEMAXIMOPERMITIDO: qMensagem = string.Format(ResourceTextoObter(peAKException), pCampoNomeAmigavel, pParametros[0], pParametros[1]); break;
        case eAKException.EX_VALORJACADASTRADO: qMensagem = string.Format(ResourceTextoObter(peAKException), pCampoNomeAmigavel, pParametros[0]); break;
        case eAKException.EX_NECESSITARELACIONAMENTOAOCAMPO: qMensagem = string.Format(ResourceTextoObter(peAKException), pCampoNomeAmigavel); break;
        case eAKException.EX_CAMPOINVALIDO: qMensagem = string.Format(ResourceTextoObter(peAKException), pCampoNomeAmigavel, pParametros[0]); break;
        case eAKException.EX_CAMPONAOLOCALIZADO: qMensagem = string.Format(ResourceTextoObter(peAKException), pCampoNomeAmigavel, pParametros[0]); break;
        case eAKException.EX_NAOIMPLEMENTADO: qMensagem = string.Format(ResourceTextoObter(peAKException), pCampoNomeAmigavel, pParametros[0]); break;
        // These codes use their resource text as is, so any field name or parameters passed are
        // ignored.
        case eAKException.EX_EXTENSAODEARQUIVODEIMAGEMINVALIDA: qMensagem = ResourceTextoObter(peAKException); break;
        case eAKException.EX_NOMEINCOMPLETO: qMensagem = ResourceTextoObter(peAKException); break;
        case eAKException.EX_CAMPOJAASSOCIADOAOUTROUSUARIO: qMensagem = string.Format(ResourceTextoObter(peAKException), pCampoNomeAmigavel, pParametros[0]); break;
        case eAKException.EX_VALORFORADEINTERVALO: qMensagem = string.Format(ResourceTextoObter(peAKException), new object[] { pCampoNomeAmigavel, pParametros[0], pParametros[1], pParametros[2] }); break;
        case eAKException.EX_VALORNAOLOCALIZADOEMCLASSEPAI: qMensagem = string.Format(ResourceTextoObter(peAKException), new object[] { pCampoNomeAmigavel, pParametros[0], pParametros[1], pParametros[2] }); break;
        case eAKException.EX_VALORJACADASTRADOPARAOUTROCAMPO: qMensagem = string.Format(ResourceTextoObter(peAKException), new object[] { pCampoNomeAmigavel, pParametros[0], pParametros[1], pParametros[2] }); break;
        case eAKException.EX_VALORNULO: qMensagem = string.Format(ResourceTextoObter(peAKException), pCampoNomeAmigavel); break;
        case eAKException.EX_VALORINVALIDOPARAOUTROCAMPO: qMensagem = string.Format(ResourceTextoObter(peAKException), new object[] { pCampoNomeAmigavel, pParametros[0], pParametros[1], pParametros[2] }); break;
        case eAKException.EX_FORMATOARQUIVOINVALIDO: qMensagem = ResourceTextoObter(peAKException); break;
        case eAKException.EX_FORMATOARQUIVOEXCELINVALIDO: qMensagem = ResourceTextoObter(peAKException); break;
        case eAKException.EX_CONSULTACNPJ: qMensagem = ResourceTextoObter(peAKException); break;
        // From here on only pParametros[0] fills the text, and the friendly field name is ignored.
        case eAKException.EX_ACESSONAOAUTORIZADO: qMensagem = string.Format(ResourceTextoObter(peAKException), pParametros[0]); break;
        case eAKException.EX_NOMEVAZIOOUINVALIDO: qMensagem = string.Format(ResourceTextoObter(peAKException), pParametros[0]); break;
        case eAKException.EX_DOISPONTOSUSADOINDEVIDAMENTE: qMensagem = string.Format(ResourceTextoObter(peAKException), pParametros[0]); break;

        //Exceções de Arquivo - INÍCIO

        case eAKException.EX_PARAMETROSINVALIDOS: qMensagem = string.Format(ResourceTextoObter(peAKException), pParametros[0]); break;
        case eAKException.EX_ARQUIVONAOENCONTRADO: qMensagem = string.Format(ResourceTextoObter(peAKException), pParametros[0]); break;
        case eAKException.EX_PASTAOUDISCONAOEXISTE: qMensagem = string.Format(ResourceTextoObter(peAKException), pParametros[0]); break;
        case eAKException.EX_DRIVENAOENCONTRADO: qMensagem = string.Format(ResourceTextoObter(peAKException), pParametros[0]); break;
        case eAKException.EX_LEITURADEARQUIVO: qMensagem = string.Format(ResourceTextoObter(peAKException), pParametros[0]); break;
        case eAKException.EX_TAMANHOMAXIMODONOME: qMensagem = string.Format(ResourceTextoObter(peAKException), pParametros[0]); break;
        case eAKException.EX_SOMENTELEITURA: qMensagem = string.Format(ResourceTextoObter(peAKException), pParametros[0]); break;
        case eAKException.EX_ARQUIVOJAEXISTE: qMensagem = string.Format(ResourceTextoObter(peAKException), pParametros[0]); break;
        case eAKException.EX_PASTANAOENCONTRADA: qMensagem = string.Format(ResourceTextoObter(peAKException), pParametros[0]); break;
        case eAKException.AKTXT000255: qMensagem = string.Format(ResourceTextoObter(peAKException), pParametros[0]); break;
        case eAKException.AKTXT000103: qMensagem = string.Format(ResourceTextoObter(peAKException), pParametros[0]); break;
        //Exceções de Arquivo - FIM

      }

      // Callers can read the code back from Data under this configured key. The stored value is
      // the enum member's name, for example "EX_CAMPOINVALIDO".
      string qKeyErroArquivo = AKConfigurationManager.AppSettingsObter("CHAVE_ERRO");
      Exception qException = new Exception(qMensagem);
      qException.Data.Add(qKeyErroArquivo, peAKException.ToString());
      return qException;
    }

    private static TextInfo TextInfoObter()
    {
      AKCultureInfo qCultureInfo = new AKCultureInfo();
      return qCultureInfo.cultureInfo.TextInfo;
    }

    /// <summary>
    /// The enum member's name serves as the resource key.
    /// </summary>
    public static string ResourceTextoObter(eAKException peAKException)
    {
      return ResourceTextoObter(peAKException.ToString());
    }

    /// <summary>
    /// ResourceManager returns null for a key it cannot find, which makes the string.Format calls
    /// in ExceptionObter throw. AKMesCol and AKNumeroPorExtenso call this overload with their own
    /// keys.
    /// </summary>
    public static string ResourceTextoObter(string pchaveRes)
    {
      AKCultureInfo qCultureInfo = new AKCultureInfo();
      return resUtil.GetString(pchaveRes, qCultureInfo.cultureInfo);
    }

  }
}
