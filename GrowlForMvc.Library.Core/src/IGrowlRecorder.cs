/*
 * Per-request message collector that exposes its cache key and whether it holds messages.
 */
namespace GrowlForMvc.Library.Core
{
    public interface IGrowlRecorder
    {
        string CacheId { get; }

        bool IsPopulated { get; }

        void AddMessage( IGrowlMessage growlMessage );
    }
}
