using Jalvavik.Api.Persistance.Model;
using Jalvavik.Core.Extensions;
using System.Data;

namespace Jalvavik.Api.Persistance.Driver
{
    /// <summary>Reads the entries from a database table</summary>
    public abstract class ApiPersistanceLayerDbDriver : IApiPersistanceLayerDriver
    {
        protected readonly string _connectionString;

        protected ApiPersistanceLayerDbDriver(string connectionString)
        {
            _connectionString = connectionString;
        }

        /// <summary>Compiles the filter into the SQL after the select</summary>
        protected abstract string CompileFilterClause(ApiPersistanceLayerGetEntryFilter? filter = null);

        /// <summary>Creates a new, unopened connection</summary>
        protected abstract IDbConnection CreateConnection();

        /// <inheritdoc />
        public IDictionary<string, string> GetEntries(ApiPersistanceLayerGetEntryFilter? filter = null)
        {
            var clause = CompileFilterClause(filter);
            using var connection = CreateConnection();
            connection.Open();
            using var command = connection.CreateCommand();
            // A condition needs WHERE; a LIMIT alone starts with a space
            command.CommandText = "SELECT Storekey, Content FROM Entries" + (clause.IsValidStr() && clause[0] != ' ' ? " WHERE " : "") + clause;
            using var reader = command.ExecuteReader();
            var entries = new Dictionary<string, string>();
            while (reader.Read())
                entries[reader.GetString(0)] = reader.GetString(1);
            return entries;
        }
    }
}
