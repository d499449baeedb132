/*
 * Like an error occurrence, but keyed to an action instead of a task and carrying an owner id,
 * with an optional Data and RegistroAlterado.
 */
using System;

namespace AKServicoTarefaDados
{
    public interface IAKServicoTarefaErroOcorrenciaEspecial
    {        
        Int32 IdAKServicoTarefaErroOcorrenciaEspecial { get; set; }
        Int32 IdAKServicoTarefaAcao { get; set; }
        String IdCOMEmpresa { get; set; }
        String IdProprietario { get; set; }
        Int32 IdAKServicoTarefaErro { get; set; }
        DateTime? Data { get; set; }
        Boolean RegistroAlterado { get; set; }
    }
}
