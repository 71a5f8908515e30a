/*
 * Runs GetEntries through the MySQL driver on a local test database and compares the comma-joined
 * returned keys with each row's expected string.
 */
using Jalvavik.Api.Persistance.Model;
using Jalvavik.Api.Persistance.MySqlDriver.Dependency;

namespace Jalvavik.Api.Persistance.MySqlDriver.Tests
{
    [TestClass]
    public class ApiPersistanceLayerMySqlDriverTests
    {
        /// <summary>
        /// Rows include a key pattern with an apostrophe, a whitespace-only key pattern, an offset
        /// alone, and a limit with an offset.
        /// </summary>
        [TestMethod]
        [DataRow(null, null, null, null, "alpha,beta,o'neil x")]
        [DataRow("o'n", null, null, null, "o'neil x")]
        [DataRow("alp", "second", null, null, "alpha,beta")]
        [DataRow(" ", "second", null, null, "beta")]
        [DataRow(null, null, 1, 1, "beta")]
        [DataRow(null, null, null, 1, "beta,o'neil x")]
        public void GetsMatchingEntries(string keyLike, string contentLike, int? limit, int? offset, string expected)
        {
            var options = new ApiPersistanceLayerOptions();
            options.UseMySqlDriver("Server=/run/mysqld/mysqld.sock;Protocol=unix;Uid=root;Database=test");
            // A row without key pattern, content pattern or offset passes a null filter, so the
            // first row takes the no-filter path.
            var filter = keyLike is null && contentLike is null && offset is null ? null
                : new ApiPersistanceLayerGetEntryFilter { KeyLike = keyLike, ContentLike = contentLike, Limit = limit, Offset = offset };

            Assert.AreEqual(expected, string.Join(",", options.Driver!.GetEntries(filter).Keys));
        }
    }
}
