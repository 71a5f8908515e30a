namespace Jalvavik.Api.Persistance.MySqlDriver.Dependency
{
    /// <summary>
    /// Contains extensions to simplify the initialization
    /// </summary>
    public static class ApiPersistanceLayerDbDriverConfigurator
    {
        /// <summary>
        /// Configures the persistence layer for MySQL
        /// </summary>
        /// <param name="options">The options to enhance</param>
        /// <param name="connectionString">The connection string to use</param>
        public static void UseMySqlDriver(this ApiPersistanceLayerOptions options,
            string connectionString)
        {
            // A single driver instance is registered with the options; no connection is opened
            // here, since the string is used only when the driver later creates connections.
            options.UseDriver(new ApiPersistanceLayerMySqlDriver(connectionString));
        }
    }
}
