/*
 * Property contract for a task record: its key, the linked action, status, company and owner keys,
 * optional attempt dates, error text, an optional EmailEnviado flag and RegistroAlterado.
 */
using System;

namespace AKServicoTarefaDados
{
    public interface IAKServicoTarefa
    {        
        Int32 IdAKServicoTarefa { get; set; }
        String IdCOMEmpresa { get; set; }
        Int32 IdAKServicoTarefaAcao { get; set; }
        Int32 IdAKServicoTarefaStatus { get; set; }
        String IdProprietario { get; set; }
        DateTime? Data { get; set; }
        DateTime? DataUltimaTentativa { get; set; }
        DateTime? DataProximaTentativa { get; set; }
        String Erro { get; set; }
        Boolean? EmailEnviado { get; set; }
        Boolean RegistroAlterado { get; set; }
    }
}
