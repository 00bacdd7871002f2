// Stand-in for Microsoft.Practices.EnterpriseLibrary.Data (served by no registry): a database is named by its
// connection string, which the in-memory repositories use as the name of their table.
namespace Microsoft.Practices.EnterpriseLibrary.Data
{
    public abstract class Database
    {
        protected Database(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public string ConnectionString { get; set; }
    }
}

namespace Microsoft.Practices.EnterpriseLibrary.Data.Sql
{
    /// <summary>
    /// Holds only its connection string, unlike Enterprise Library's SqlDatabase, which runs
    /// commands against SQL Server.
    /// </summary>
    public class SqlDatabase : Database
    {
        public SqlDatabase(string connectionString)
            : base(connectionString)
        {
        }
    }
}
