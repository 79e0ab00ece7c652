using System;

namespace Syvevia.Framework.NavigationList
{
    /// <summary>
    /// NavigationList event args
    /// </summary>
    public class NavigationListEventArgs : EventArgs
    {
        /// <summary>
        /// Item
        /// </summary>
        public NavigationListItem Item { get; set; }
        
    }
}
