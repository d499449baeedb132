// Stand-in for Enterprise Library Data's GenericDatabase: the concrete Database over any
// DbProviderFactory, as AKBancoDeDados creates it.
using System.Data.Common;

namespace Microsoft.Practices.EnterpriseLibrary.Data
{
    public class GenericDatabase : Database
    {
        public GenericDatabase(string pConnectionString, DbProviderFactory pFactory)
            : base(pConnectionString, pFactory)
        {
        }
    }
}
