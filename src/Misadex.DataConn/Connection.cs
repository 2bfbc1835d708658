/*
 * Hands out a new, unopened connection on each read of DB, built from a replaceable provider
 * factory that defaults to SQL Server and from ConnectionString, which callers must set first.
 */
using Microsoft.Data.SqlClient;
using System.Data.Common;

namespace Misadex.DataConn
{
    public static class Connection
    {
        public static DbProviderFactory Factory { get; set; } = SqlClientFactory.Instance;
        public static string ConnectionString { get; set; }

        public static DbConnection DB
        {
            get
            {
                var cnn = Factory.CreateConnection();
                cnn.ConnectionString = ConnectionString;
                return cnn;
            }
        }
    }
}
