using Jalvavik.Api.Persistance.Model;

namespace Jalvavik.Api.Persistance.Driver
{
    /// <summary>Reads the entries of the persistence layer</summary>
    public interface IApiPersistanceLayerDriver
    {
        /// <summary>Gets the content of the entries matching the filter, by key</summary>
        IDictionary<string, string> GetEntries(ApiPersistanceLayerGetEntryFilter? filter = null);
    }
}
