/*
 * Database backup kinds: none, full or differential, numbered from one.
 */
namespace AKBackupClient
{
    public enum eBAKBackupDBTipo
    {
        Nenhum = 1,
        Completo = 2,
        Diferencial = 3
    }
}
