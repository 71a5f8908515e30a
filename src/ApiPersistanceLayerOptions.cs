using Jalvavik.Api.Persistance.Driver;

namespace Jalvavik.Api.Persistance
{
    /// <summary>Options of the persistence layer</summary>
    public class ApiPersistanceLayerOptions
    {
        /// <summary>The driver the layer uses</summary>
        public IApiPersistanceLayerDriver? Driver { get; private set; }

        /// <summary>Sets the driver the layer uses</summary>
        public void UseDriver(IApiPersistanceLayerDriver driver) => Driver = driver;
    }
}
