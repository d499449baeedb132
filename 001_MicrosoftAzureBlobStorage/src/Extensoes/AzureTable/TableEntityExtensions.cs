/*
 * Adds extension methods on TableEntity that return its PartitionKey or RowKey after passing it
 * through EncoderHelper.CaracteresEspeciaisAdicionar. Each call builds a fresh helper, so no state
 * is shared between calls or entities.
 */
using Microsoft.WindowsAzure.Storage;
using Microsoft.WindowsAzure.Storage.Auth;
using Microsoft.WindowsAzure.Storage.Blob;
using Microsoft.WindowsAzure.Storage.Table;

/// <summary>
/// Classe de utilidade da Azure
/// </summary>
public static class TableEntityExtensions
{
    public static string PartitionKeyFormatadoObter(this TableEntity pTableEntity)
    {
        NORNERIO.Azure.EncoderHelper pEncoderHelper = new NORNERIO.Azure.EncoderHelper();
        // The result is only returned and is never assigned back to PartitionKey, so the entity's
        // stored key stays as it was.
        return pEncoderHelper.CaracteresEspeciaisAdicionar(pTableEntity.PartitionKey);
    }

    public static string RowKeyFormatadoObter(this TableEntity pTableEntity)
    {
        NORNERIO.Azure.EncoderHelper pEncoderHelper = new NORNERIO.Azure.EncoderHelper();
        return pEncoderHelper.CaracteresEspeciaisAdicionar(pTableEntity.RowKey);
    }

}
