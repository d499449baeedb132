/*
 * Error entry contract: an Int32 key, ErroCodigo and Erro strings, and RegistroAlterado.
 */
using System;

namespace AKServicoTarefaDados
{
    public interface IAKServicoTarefaErro
    {        
        Int32 IdAKServicoTarefaErro { get; set; }
        String ErroCodigo { get; set; }
        String Erro { get; set; }
        Boolean RegistroAlterado { get; set; }
    }
}
