/*
 * Supplies the MySQL-specific parts of the shared database driver: filter clause text built from
 * key and content substring matches plus paging, and a MySQL connection made from the stored
 * connection string.
 */
using MySql.Data.MySqlClient;
using Jalvavik.Api.Persistance.Driver;
using Jalvavik.Api.Persistance.Model;
using Jalvavik.Core.Extensions;
using System.Data;

namespace Jalvavik.Api.Persistance.MySqlDriver
{
    /// <summary>
    /// Implementation of <see cref="IApiPersistanceLayerDriver"/> for MySQL
    /// </summary>
    internal class ApiPersistanceLayerMySqlDriver : ApiPersistanceLayerDbDriver
    {
        public ApiPersistanceLayerMySqlDriver(string connectionString) : base(connectionString)
        {
        }

        /// <inheritdoc />
        protected override string CompileFilterClause(ApiPersistanceLayerGetEntryFilter? filter = null)
        {
            var filterClause = string.Empty;

            if (filter is not null)
            {
                if (filter.KeyLike.IsValidStr())
                {
                    // Matches the key anywhere in Storekey, with the value passed through
                    // MySqlHelper.EscapeString before it goes inside the quoted literal.
                    filterClause = $"Storekey LIKE '%{MySqlHelper.EscapeString(filter.KeyLike)}%'";
                }

                if (filter.ContentLike.IsValidStr())
                {
                    var contentFilterClause = $"Content LIKE '%{MySqlHelper.EscapeString(filter.ContentLike)}%'";

                    // When both substrings are given, an entry matching either one qualifies, e.g.
                    // "Storekey LIKE '%a%' OR Content LIKE '%b%'".
                    filterClause = filterClause.IsValidStr() ? $"{filterClause} OR {contentFilterClause}" : contentFilterClause;
                }

                // MySQL accepts OFFSET only after LIMIT, so an offset without a limit gets
                // long.MaxValue; Offset 10 alone yields " LIMIT 9223372036854775807 OFFSET 10".
                if (filter.Limit != null || filter.Offset != null)
                    filterClause += $" LIMIT {filter.Limit ?? long.MaxValue}";

                if (filter.Offset != null)
                    filterClause += $" OFFSET {filter.Offset.Value}";
            }

            // Stays empty when filter is null or none of its conditions apply.
            return filterClause;
        }

        /// <inheritdoc />
        protected override IDbConnection CreateConnection()
        {
            // Uses the connection string handed to the constructor.
            return new MySqlConnection(_connectionString);
        }
    }
}
