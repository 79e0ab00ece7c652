/*
 * Holds a NavigationList's items and repeats every insert, removal and clear on that owning list.
 * Items can also be found by name, ignoring case.
 */
using System;
using System.Collections.ObjectModel;

namespace Syvevia.Framework.NavigationList
{
    public class NavigationListItemCollection : Collection<NavigationListItem>
    {
        private NavigationList NavigationList { get; set; }
        /// <summary>
        /// Internal, so collections are only built inside this assembly, bound to one list.
        /// </summary>
        internal NavigationListItemCollection(NavigationList list)
        {
            this.NavigationList = list;
        }



        /// <summary>
        /// Linear scan that returns the first item whose Name matches ignoring case, so "home"
        /// finds "Home". Unnamed items are skipped, and a missing key or a null key returns null.
        /// </summary>
        public NavigationListItem this[string Key]
        {
            get
            {
                NavigationListItem ret = null;
                foreach (var itm in this)
                {
                    if (itm.Name == null) continue;
                    if (itm.Name.Equals(Key, StringComparison.OrdinalIgnoreCase))
                    {
                        ret = itm;
                        break;
                    }
                }
                return ret;
            }
        }

        protected override void InsertItem(int index, NavigationListItem item)
        {
            // The base insert runs first, so the item is already in the collection when the list
            // is told.
            base.InsertItem(index, item);
            if (this.NavigationList != null)
            {
                this.NavigationList.AddItem(item);
            }
        }
        protected override void RemoveItem(int index)
        {
            // The item is read before removal, because afterwards the index refers to the next
            // item.
            var itm = base[index];
            base.RemoveItem(index);
            if (itm != null && this.NavigationList != null)
            {
                this.NavigationList.RemoveItem(itm);
            }
        }
        protected override void ClearItems()
        {
            // Copies the items first, because after base.ClearItems the collection is empty and
            // the list still needs each removed item.
            var items = new NavigationListItem[this.Count];
            this.CopyTo(items, 0);
            base.ClearItems();
            if (this.NavigationList != null)
            {
                foreach (var itm in items)
                {
                    if (itm != null)
                    {
                        this.NavigationList.RemoveItem(itm);
                    }
                }
            }
        }
    }
}
