using Microsoft.WindowsAzure.Storage;

namespace LaudoImagem.Tests.Azure
{
    // Mono's HttpWebRequest, for a DELETE with no body (ContentLength -1, as the storage client sends
    // it), starts reading the reply before it sees its headers' write done. Azurite answers at once,
    // and when the read wins (a GC pause is enough) the connection is closed under the write: "Error
    // writing headers". The client then sends the DELETE again, and gets 404 for what the first one
    // removed. With ContentLength 0 Mono writes the headers before it reads, as .NET does.
    internal static class AzureDeleteSemCorpo
    {
        static AzureDeleteSemCorpo()
        {
            // GlobalSendingRequest covers every storage request in the process, not just one
            // OperationContext.
            OperationContext.GlobalSendingRequest += (o, e) =>
            {
                if (e.Request.Method == "DELETE")
                    e.Request.ContentLength = 0;
            };
        }

        /// <summary>
        /// Empty on purpose: calling it runs the static constructor, which adds the handler once.
        /// </summary>
        internal static void Garantir()
        {
        }
    }
}
