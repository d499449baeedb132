/*
 * Lists the numeric action codes stored on service tasks. TarefaExecutar handles only 1, 2, 3 and
 * 13 and throws for every other code. The SQL filters compare against these integers, so the
 * values must stay fixed.
 */
namespace LaudoNetClient
{
    public enum eAKServicoTarefaAcao : int
    {
        LaudoNetPublicarExame = 1,
        LaudoNetRemoverExamePublicado = 2,
        LaudoNetRepublicarExame = 3,
        LaudoNetRemoverExameVencido = 4,

        LaudoNetEmailAvisoIndividualPaciente = 5,
        LaudoNetEmailAvisoIndividualRequisitante = 6,
        LaudoNetEmailAvisoIndividualProcedência = 7,

        LaudoNetEmailAvisoAgrupadoPaciente = 8,
        LaudoNetEmailAvisoAgrupadoRequisitante = 9,
        LaudoNetEmailAvisoAgrupadoProcedência = 10,

        LaudoNetEmailAvisoIndividual = 11,
        LaudoNetEmailAvisoAgrupado = 12,

        FinanceiroIntegrarExame = 13,

    }
}
