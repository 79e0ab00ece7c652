/*
 * Holds a navigation list's columns in order and adds a lookup by name to the usual index access.
 * The insert, clear and remove overrides only call the base collection, so changing the columns
 * does nothing further here.
 */
using System;
using System.Collections.ObjectModel;

namespace Syvevia.Framework.NavigationList
{
    /// <summary>
    /// Collection for navigation list columns
    /// </summary>
    public class NavigationListColumnCollection : Collection<NavigationListColumn>
    {
        /// <summary>
        /// NavigationList
        /// </summary>
        private NavigationList NavigationList { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        internal NavigationListColumnCollection(NavigationList list)
        {
            this.NavigationList = list;
        }

        /// <summary>
        /// Scans in order and returns the first column whose name equals Key ignoring case
        /// (ordinal), so "price" finds "Price". Columns with a null name are skipped, and null
        /// comes back when nothing matches.
        /// </summary>
        public NavigationListColumn this[string Key]
        {
            get
            {
                NavigationListColumn item = null;
                foreach (NavigationListColumn c in this)
                {
					if (c.Name == null)
						continue;
                    if (c.Name.Equals(Key, StringComparison.OrdinalIgnoreCase))
                    {
                        item = c;
                        break;
                    }
                }
                return item;
            }
        }

        protected override void InsertItem(int index, NavigationListColumn item)
        {
            base.InsertItem(index, item);
        }

        protected override void ClearItems()
        {
            base.ClearItems();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
        }
    }
}
