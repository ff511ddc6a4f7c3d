// Stand-in for MvcContrib's InputBuilder: nothing in this program uses input builders, so
// BootStrap does nothing.
namespace MvcContrib.UI.InputBuilder
{
    public static class InputBuilder
    {
        public static void BootStrap()
        {
        }
    }
}
