/// <summary>
/// Project kinds: file or database backup, and full, partial or database restore.
/// </summary>
public enum eProjetoTipo
{
    BackupArquivos = 1,
    BackupBancoDeDados = 2,

    RestoreArquivosCompleto = 3,
    RestoreArquivosParcial = 4,

    RestoreBancoDeDados = 5
}
