/*
 * Links one task and one company to an error entry by key, with an optional Data timestamp and
 * RegistroAlterado.
 */
using System;

namespace AKServicoTarefaDados
{
    public interface IAKServicoTarefaErroOcorrencia
    {        
        Int32 IdAKServicoTarefaErroOcorrencia { get; set; }
        Int32 IdAKServicoTarefa { get; set; }
        String IdCOMEmpresa { get; set; }
        Int32 IdAKServicoTarefaErro { get; set; }
        DateTime? Data { get; set; }
        Boolean RegistroAlterado { get; set; }
    }
}
