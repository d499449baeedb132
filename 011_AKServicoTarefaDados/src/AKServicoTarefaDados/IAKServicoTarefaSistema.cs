/*
 * Shape of an IAKServicoTarefaSistema record, with key, Nome, Descricao and RegistroAlterado.
 */
using System;

namespace AKServicoTarefaDados
{
    public interface IAKServicoTarefaSistema
    {
        Int32 IdAKServicoTarefaSistema { get; set; }
        string Nome { get; set; }
        string Descricao { get; set; }

        bool RegistroAlterado { get; set; }
    }
}
