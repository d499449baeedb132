/*
 * IAKServicoTarefaStatus record shape: key, Nome, Descricao and RegistroAlterado flag.
 */
using System;

namespace AKServicoTarefaDados
{
    public interface IAKServicoTarefaStatus
    {
        Int32 IdAKServicoTarefaStatus { get; set; }
        string Nome { get; set; }
        string Descricao { get; set; }

        bool RegistroAlterado { get; set; }
    }
}
