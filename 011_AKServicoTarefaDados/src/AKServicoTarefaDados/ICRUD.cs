/*
 * Single-object Adicionar, Atualizar and Remover contract, limited to reference types.
 */
namespace AKServicoTarefaDados
{
    public interface ICRUD<classeObj> where classeObj : class
    {
        void Adicionar(classeObj obj);

        void Atualizar(classeObj obj);

        void Remover(classeObj obj);
    }
}
