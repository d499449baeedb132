/*
 * Pairs a month number with its localized name. AKMesCol is a list that fills itself with all
 * twelve months from resource keys when it is constructed.
 */
using System.Collections.Generic;

namespace NORNERIO.Util
{
  public class AKMes
  {
    private string texto;
    private int id;

    public string Texto
    {
      get { return texto; }
      set { texto = value; }
    }

    /// <summary>
    /// Needs a Texto of at least three characters; a shorter one makes Substring throw
    /// ArgumentOutOfRangeException.
    /// </summary>
    public string TextoMin
    {
      get
      {
        return Texto.Substring(0, 3);
      }
    }

    public int Id
    {
      get { return id; }
      set { id = value; }
    }

    public AKMes()
    {
    }

    public AKMes(int id, string texto)
    {
      this.texto = texto;
      this.id = id;
    }
  }

  public class AKMesCol : List<AKMes>
  {
    public AKMesCol()
    {
      ObterMeses();
    }

    /// <summary>
    /// Clearing first keeps repeated calls at twelve entries, Id 1 to 12. Returning this lets the
    /// call be chained.
    /// </summary>
    public AKMesCol ObterMeses()
    {
      Clear();
      Add(new AKMes(1, AKException.ResourceTextoObter("EX_JANEIRO")));
      Add(new AKMes(2, AKException.ResourceTextoObter("EX_FEVEREIRO")));
      Add(new AKMes(3, AKException.ResourceTextoObter("EX_MARCO")));
      Add(new AKMes(4, AKException.ResourceTextoObter("EX_ABRIL")));
      Add(new AKMes(5, AKException.ResourceTextoObter("EX_MAIO")));
      Add(new AKMes(6, AKException.ResourceTextoObter("EX_JUNHO")));
      Add(new AKMes(7, AKException.ResourceTextoObter("EX_JULHO")));
      Add(new AKMes(8, AKException.ResourceTextoObter("EX_AGOSTO")));
      Add(new AKMes(9, AKException.ResourceTextoObter("EX_SETEMBRO")));
      Add(new AKMes(10,AKException.ResourceTextoObter("EX_OUTUBRO")));
      Add(new AKMes(11,AKException.ResourceTextoObter("EX_NOVEMBRO")));
      Add(new AKMes(12, AKException.ResourceTextoObter("EX_DEZEMBRO")));
      return this;
    }
  }

}
