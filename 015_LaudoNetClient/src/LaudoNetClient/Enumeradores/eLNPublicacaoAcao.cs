/*
 * Holds publication outcome codes sent as IdAcao, and task system ids, where Cliente is an alias
 * of LaudoNet (1).
 */
namespace LaudoNetClient
{
    public enum eLNPublicacaoAcao : int
    {
        Publicado = 1,
        Republicado = 2,
        Removido = 3,
        Vencido = 4
    }
    public enum eAKServicoTarefaSistema : int
    {
        LaudoNet = 1,
        Cliente = LaudoNet, // nome com que 016 lê LaudoNet
        Financeiro = 2,
    }
}
