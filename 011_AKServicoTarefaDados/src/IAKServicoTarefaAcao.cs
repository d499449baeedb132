/*
 * Property contract for an action: its key, the key of its system, name, description, the Int32
 * values MinutosProximaTentativa and EnviarEmailAposTentativas, and RegistroAlterado.
 */
using System;

namespace AKServicoTarefaDados
{
    public interface IAKServicoTarefaAcao
    {        
        Int32 IdAKServicoTarefaAcao { get; set; }
        Int32 IdAKServicoTarefaSistema { get; set; }
        String Nome { get; set; }
        String Descricao { get; set; }
        Int32 MinutosProximaTentativa { get; set; }
        Int32 EnviarEmailAposTentativas { get; set; }
        Boolean RegistroAlterado { get; set; }
    }
}
