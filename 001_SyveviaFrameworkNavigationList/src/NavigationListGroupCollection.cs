/*
 * Holds a navigation list's groups and keeps the owning list in step with them. Each insert is
 * reported through AddGroup, and each removal or clear through RemoveGroup, after the base
 * collection has already changed. Groups can also be found by name, ignoring case.
 */
using System;
using System.Collections.ObjectModel;

namespace Syvevia.Framework.NavigationList
{
    /// <summary>
    /// Collection for navigation list groups
    /// </summary>
    public class NavigationListGroupCollection : Collection<NavigationListGroup>
    {
        /// <summary>
        /// NavigationList
        /// </summary>
        private NavigationList NavigationList { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        internal NavigationListGroupCollection(NavigationList list)
        {
            this.NavigationList = list;
        }

        /// <summary>
        /// Returns the first group whose name equals Key under ordinal, case-insensitive
        /// comparison, skipping unnamed groups, or null if none matches.
        /// </summary>
        public NavigationListGroup this[string Key]
        {
            get
            {
                NavigationListGroup item = null;
                foreach (NavigationListGroup g in this)
                {
                    if (g.Name == null)
                        continue;
                    if (g.Name.Equals(Key, StringComparison.OrdinalIgnoreCase))
                    {
                        item = g;
                        break;
                    }
                }
                return item;
            }
        }

        protected override void InsertItem(int index, NavigationListGroup item)
        {
            base.InsertItem(index, item);
            this.NavigationList.AddGroup(item);
        }

        /// <summary>
        /// Clearing calls RemoveGroup for each group, so the owning list is told about the groups that
        /// leave.
        /// </summary>
        protected override void ClearItems()
        {
            // The groups are copied out before clearing, because after base.ClearItems the
            // collection is empty and could no longer say which groups to report.
            NavigationListGroup[] groups = new NavigationListGroup[this.Count];
            this.CopyTo(groups, 0);
            base.ClearItems();
            foreach (NavigationListGroup ngroup in groups)
                if (ngroup != null)
                    this.NavigationList.RemoveGroup(ngroup);
        }

        protected override void RemoveItem(int index)
        {
            // The group is fetched before removal, because afterwards this index points to the
            // next group or lies past the end.
            NavigationListGroup ngroup = this[index];
            base.RemoveItem(index);
            if (ngroup != null)
                this.NavigationList.RemoveGroup(ngroup);
        }
    }
}
