/*
 * Holds the optional criteria a driver compiles into the clause after its select; null properties
 * stay unset.
 */
namespace Jalvavik.Api.Persistance.Model
{
    /// <summary>Selects the entries to get</summary>
    public class ApiPersistanceLayerGetEntryFilter
    {
        public string? KeyLike { get; set; }
        public string? ContentLike { get; set; }
        public int? Limit { get; set; }
        public int? Offset { get; set; }
    }
}
