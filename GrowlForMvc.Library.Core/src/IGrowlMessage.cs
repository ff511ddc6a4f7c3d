/*
 * Read-only title and text of one recorded growl message.
 */
namespace GrowlForMvc.Library.Core
{
    public interface IGrowlMessage
    {
        string Title { get; }

        string Message { get; }
    }
}
