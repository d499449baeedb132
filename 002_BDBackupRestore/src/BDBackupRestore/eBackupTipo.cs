/*
 * Backup kinds; the shown code branches only on Diferencial.
 */
namespace NORNERIO.BDBackupRestore
{
	public enum eBackupTipo : int
	{
		Completo = 1,
		Diferencial = 2,
		BakComArquivos = 3
	}
}
