/*
 * Parses a storage connection string into a CloudStorageAccount, then turns that account into a
 * CloudBlobClient. BlobStorage inherits both steps and runs them in this order before its
 * container and blob work.
 */
namespace NORNERIO.Azure
{
    using Microsoft.WindowsAzure.Storage;
    using Microsoft.WindowsAzure.Storage.Auth;
    using Microsoft.WindowsAzure.Storage.Blob;

    public class BaseStorage
    {
        public CloudStorageAccount ConexaoObter(string pStorageConnectionString)
        {
            CloudStorageAccount storageAccount = CloudStorageAccount.Parse(pStorageConnectionString);
            return storageAccount;
        }

        public CloudBlobClient ClienteObter(CloudStorageAccount pCloudStorageAccount)
        {
            CloudBlobClient cloudBlobClient = pCloudStorageAccount.CreateCloudBlobClient();
            return cloudBlobClient;
        }
    }
}
