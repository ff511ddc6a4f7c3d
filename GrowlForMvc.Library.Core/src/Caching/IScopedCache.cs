/*
 * Keyed store contract with an indexer that reads an entry and an Add method that stores one.
 */
namespace GrowlForMvc.Library.Core.Caching
{
    public interface IScopedCache< TKey, TValue >
    {
        TValue this [TKey key] { get; }

        void Add( TKey key, TValue value );
    }
}
