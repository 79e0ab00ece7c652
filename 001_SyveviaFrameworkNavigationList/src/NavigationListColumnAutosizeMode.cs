/*
 * Declares the three column autosize modes: Fixed, AllCell and Fill.
 */
namespace Syvevia.Framework.NavigationList
{
    public enum NavigationListColumnAutosizeMode
    {
        Fixed,
        AllCell,
        Fill
    }
}
