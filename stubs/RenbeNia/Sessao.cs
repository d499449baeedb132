// Part of the RenbeNia stand-in (see RenbeNiaServico.cs): what one login (token) holds.
using System.Collections.Generic;

namespace RenbeNia
{
    public class Sessao
    {
        public string IdCOMEmpresa;
        public string Computador;

        // What the client acknowledged with this token: concluded SQL actions, concluded restores,
        // and the restarts done ("IdApp|IdAppReiniciar" -> DataReinicio).
        public HashSet<int> AcoesConcluidas = new HashSet<int>();
        public HashSet<int> RestauracoesConcluidas = new HashSet<int>();
        public Dictionary<string, string> Reinicios = new Dictionary<string, string>();

        public Sessao(string pIdCOMEmpresa, string pComputador)
        {
            IdCOMEmpresa = pIdCOMEmpresa;
            Computador = pComputador;
        }
    }
}
