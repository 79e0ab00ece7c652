/*
 * Implements a Windows Forms list control that stacks item and group child controls docked to the
 * top and works out their column widths. Items, groups and columns live in three collections
 * created in the constructor. AddItem and AddGroup attach the child controls, connect each item's
 * selected, checked and double-click events to private handlers that raise them again as the
 * list's own events, and then call CalcColumnWidth. CalcColumnWidth sizes AllCell columns by
 * measuring text through GetColumnWidth, splits the remaining width across Fill columns, then asks
 * every item to re-measure itself; OnResize repeats this whenever the control changes size.
 * Selection state lives on the items: the list reads it back and, in single-select mode, clears it
 * on the other items.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Syvevia.Framework.NavigationList
{
    /// <summary>
    /// Besides hosting the children, the control holds the padding, colours and sizes that its
    /// groups read back through their parent reference when they paint and measure themselves.
    /// </summary>
    public class NavigationList : UserControl
    {
        #region Members

        /// <summary>
        /// Gets / Sets the size of the item images.
        /// </summary>
        [Category("Syvevia.NavigationList.Images"),
        Description("Height and width of the item image")]
        public int ImageSize
        {
            get { return this.imageSize; }
            // Setting this neither repaints nor recalculates; the new size only enters the Fill
            // column split the next time CalcColumnWidth runs, for example on a resize or an
            // AddItem.
            set { this.imageSize = value; }
        }
        private int imageSize = 32;

        /// <summary>
        /// Gets / Sets the size of the checkbox images.
        /// </summary>
        [Category("Syvevia.NavigationList.Images"),
        Description("Height and width of the checkbox images")]
        public int CheckboxSize
        {
            get { return this.checkboxSize; }
            // Like ImageSize, a new value only reaches the layout on the next CalcColumnWidth run,
            // where it is subtracted from the width shared by Fill columns while ShowCheckboxes is
            // true.
            set { this.checkboxSize = value; }
        }
        private int checkboxSize = 32;
        
        /// <summary>
        /// Gets / Sets whether it is allowed to select multiple items.
        /// </summary>
        [Category("Syvevia.NavigationList")]
        [Description("Multi selection of items")]
        public bool Multiselect
        {
            get { return this.multiselect; }
            set
            {
                // Only repaints. Items already selected keep their state, so switching from multi
                // to single selection leaves several items selected until the next selection event
                // clears the others.
                this.multiselect = value;
                this.Invalidate();
            }
        }
        private bool multiselect = false;

        /// <summary>
        /// Gets / Sets the column header control.
        /// </summary>
        private NavigationListHeader Header
        {
            get { return this.header; }
            set { this.header = value; }
        }
        private NavigationListHeader header;

        /// <summary>
        /// Gets / Sets whether to display the column header.
        /// </summary>
        [Category("Syvevia.NavigationList"),
        Description("Display columnheaders")]
        public bool ShowHeader
        {
            get { return this.showHeader; }
            set
            {
                this.showHeader = value;

                if (value)
                {
                    if (this.Header == null)
                    {
                        // The header is created once and kept, so toggling ShowHeader off and on
                        // reuses the same control instead of building a new one.
                        this.Header = new NavigationListHeader();
                        this.Header.Dock = DockStyle.Top;
                    }

                    this.Controls.Add(this.Header);
                    // Top-docked controls are laid out from the back of the z-order forward, so
                    // sending the header to the back makes it dock first and stay above all items,
                    // which are brought to the front as they are added.
                    this.Header.SendToBack();
                }

                else
                {
                    if (this.Header != null)
                    {
                        // The header object stays in the field after removal, ready for the next
                        // time ShowHeader is set to true.
                        this.Controls.Remove(this.Header);
                    }
                }

                this.Invalidate();
            }
        }
        private bool showHeader = false;

        /// <summary>
        /// Gets / Sets whether to display the groups.
        /// </summary>
        [Category("Syvevia.NavigationList"),
        Description("Display groups")]
        public bool ShowGroups
        {
            get { return this.showGroups; }
            set
            {
                // Only repaints. AddGroup reads this flag when a group is added, so groups added
                // while it was false are not attached later by turning it on.
                this.showGroups = value;
                this.Invalidate();
            }
        }
        private bool showGroups = false;

        /// <summary>
        /// Gets / Sets whether to display the checkboxes.
        /// </summary>
        [Category("Syvevia.NavigationList"),
        Description("Display checkboxes of the items. (You have to define the images 'ImageCheckboxChecked' & 'ImageCheckboxUnchecked')")]
        public bool ShowCheckboxes
        {
            get { return this.showCheckboxes; }
            set
            {
                // Besides repainting, this flag changes the Fill column split, but the widths are
                // not recalculated here; they change on the next resize or AddItem.
                this.showCheckboxes = value;
                this.Invalidate();
            }
        }
        private bool showCheckboxes = false;

        /// <summary>
        /// Gets / Sets whether to highlight the selected item.
        /// </summary>
        [Category("Syvevia.NavigationList"),
        Description("Highlight the selected item.")]
        public bool HighlightSelection
        {
            get { return this.highlightSelection; }
            set
            {
                this.highlightSelection = value;
                this.Invalidate();
            }
        }
        private bool highlightSelection = true;

        [Category("Syvevia.NavigationList"),
        Description("Allow wordwrap in the items")]
        public bool AllowWordWrap
        {
            get { return this.allowWordWrap; }
            set
            {
                this.allowWordWrap = value;
                this.Invalidate();
            }
        }
        private bool allowWordWrap = false;

        [Category("Syvevia.NavigationList"),
        Description("Padding for items, groups & headers")]
        public Padding ItemPadding
        {
            get { return this.itemPadding; }
            // Read by CalcColumnWidth, GetColumnWidth and by groups for their title position and
            // row height; the setter triggers no relayout, so a new value shows up only after the
            // next measurement.
            set { this.itemPadding = value; }
        }
        private Padding itemPadding = new Padding(3, 5, 3, 5);

        /// <summary>
        /// Get/Sets the backcolor of the header area.
        /// </summary>
        [Category("Syvevia.NavigationList.Colors"),
        Description("Backcolor of the header")]
        public Color HeaderBackcolor
        {
            get { return this.headerBackcolor; }
            set { this.headerBackcolor = value; }
        }
        private Color headerBackcolor = Color.FromKnownColor(KnownColor.ControlDark);

        /// <summary>
        /// Get/Sets the forecolor of the header area.
        /// </summary>
        [Category("Syvevia.NavigationList.Colors"),
        Description("Forecolor of the header")]
        public Color HeaderForecolor
        {
            get { return this.headerForecolor; }
            set { this.headerForecolor = value; }
        }
        private Color headerForecolor = Color.FromKnownColor(KnownColor.ControlText);

        /// <summary>
        /// Get/Sets the Background color of a hovered list item.
        /// </summary>
        [Category("Syvevia.NavigationList.Colors"),
        Description("Backcolor of the hovered item")]
        public Color ItemRolloverColor
        {
            get { return this.itemRolloverColor; }
            set { this.itemRolloverColor = value; }
        }
        private Color itemRolloverColor = Color.FromKnownColor(KnownColor.ActiveCaption);

        /// <summary>
        /// Get/Sets the Foreground color of a hovered list item.
        /// </summary>
        [Category("Syvevia.NavigationList.Colors"),
        Description("Forecolor of the hovered item")]
        public Color ItemRolloverForecolor
        {
            get { return this.itemRolloverForecolor; }
            set { this.itemRolloverForecolor = value; }
        }
        private Color itemRolloverForecolor = Color.FromKnownColor(KnownColor.ActiveCaptionText);

        /// <summary>
        /// Get/Sets the Background color of a selected list item.
        /// </summary>
        [Category("Syvevia.NavigationList.Colors"),
        Description("Backcolor of the selected items")]
        public Color ItemSelectedColor
        {
            get { return this.itemSelectedColor; }
            set { this.itemSelectedColor = value; }
        }
        private Color itemSelectedColor = Color.FromKnownColor(KnownColor.Highlight);

        /// <summary>
        /// Get/Sets the Forecolor color of a selected list item.
        /// </summary>
        [Category("Syvevia.NavigationList.Colors"),
        Description("Forecolor of the selected items")]
        public Color ItemSelectedForecolor
        {
            get { return this.itemSelectedForecolor; }
            set { this.itemSelectedForecolor = value; }
        }
        private Color itemSelectedForecolor = Color.FromKnownColor(KnownColor.HighlightText);

        /// <summary>
        /// Get/Sets the Background color of a group.
        /// </summary>
        [Category("Syvevia.NavigationList.Colors"),
        Description("Backcolor of the groups")]
        public Color GroupBackcolor
        {
            get { return this.groupBackcolor; }
            set { this.groupBackcolor = value; }
        }
        /// <summary>
        /// NavigationListGroup reads GroupBackcolor and GroupForecolor only on its first paint,
        /// when it builds its brush, so a later change does not reach a group that has already
        /// painted.
        /// </summary>
        private Color groupBackcolor = Color.FromKnownColor(KnownColor.Info);

        /// <summary>
        /// Get/Sets the Foreground color of a group.
        /// </summary>
        [Category("Syvevia.NavigationList.Colors"),
        Description("Forecolor of the groups")]
        public Color GroupForecolor
        {
            get { return this.groupForeColor; }
            set { this.groupForeColor = value; }
        }
        private Color groupForeColor = Color.FromKnownColor(KnownColor.InfoText);

        /// <summary>
        /// Content serialization makes the designer write out the items inside the collection
        /// instead of assigning the collection reference, which fits the get-only property.
        /// </summary>
        [Category("Syvevia.NavigationList.Data"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public NavigationListItemCollection Items
        {
            get { return this.items; }
        }
        /// <summary>
        /// Private setter wrapper around the backing field, so the collection can only be assigned
        /// from inside the class, here in the constructor.
        /// </summary>
        private NavigationListItemCollection items
        {
            get { return this.itemsField; }
            set { this.itemsField = value; }
        }
        private NavigationListItemCollection itemsField;

        [Category("Syvevia.NavigationList.Data"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public NavigationListGroupCollection Groups
        {
            get { return this.groups; }
        }
        private NavigationListGroupCollection groups
        {
            get { return this.groupsField; }
            set { this.groupsField = value; }
        }
        private NavigationListGroupCollection groupsField;

        [Category("Syvevia.NavigationList.Data"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public NavigationListColumnCollection Columns
        {
            get { return this.columns; }
        }
        private NavigationListColumnCollection columns
        {
            get { return this.columnsField; }
            set { this.columnsField = value; }
        }
        private NavigationListColumnCollection columnsField;

        /// <summary>
        /// Gets/Sets the image for the 'checked' checkbox.
        /// </summary>
        [Category("Syvevia.NavigationList.Images"),
        Description("Image for the 'checked' checkbox")]
        public Image ImageCheckboxChecked
        {
            get { return this.imageCheckboxChecked; }
            set { this.imageCheckboxChecked = value; }
        }
        private Image imageCheckboxChecked;

        /// <summary>
        /// Gets/Sets the image for the 'unchecked' checkbox.
        /// </summary>
        [Category("Syvevia.NavigationList.Images"),
        Description("Image for the 'unchecked' checkbox")]
        public Image ImageCheckboxUnchecked
        {
            get { return this.imageCheckboxUnchecked; }
            set { this.imageCheckboxUnchecked = value; }
        }
        private Image imageCheckboxUnchecked;

        /// <summary>
        /// Gets the currently selected item.
        /// </summary>
        [Browsable(false)]
        public NavigationListItem SelectedItem
        {
            get
            {
                // Returns the first selected item in collection order, or null when none is
                // selected or the collection does not exist yet; in multi-select mode the other
                // selected items are ignored.
                NavigationListItem selectedItem = null;

                if (this.items != null)
                {
                    foreach (NavigationListItem item in this.items)
                    {
                        if (item.Selected == true)
                        {
                            selectedItem = item;
                            break;
                        }
                    }
                }

                return selectedItem;
            }
        }

        /// <summary>
        /// Gets a list of all currently selected items.
        /// </summary>
        [Browsable(false)]
        public List<NavigationListItem> SelectedItems
        {
            get
            {
                List<NavigationListItem> SelectedItems = null;

                if (this.items != null)
                {
                    var Query = from item in this.items
                                where item.Selected == true
                                select item;

                    // ToList takes a snapshot, so the returned list does not follow later
                    // selection changes. When Items is null the property returns null rather than
                    // an empty list, so callers must test for both.
                    SelectedItems = Query.ToList();
                }

                return SelectedItems;
            }
        }

        /// <summary>
        /// Gets a list of all currently checked items.
        /// </summary>
        [Browsable(false)]
        public List<NavigationListItem> CheckedItems
        {
            get
            {
                List<NavigationListItem> CheckedItems = null;

                if (this.items != null)
                {
                    var Query = from item in this.items
                                where item.Checked == true
                                select item;

                    // Same snapshot and null-versus-empty behaviour as SelectedItems, filtered on
                    // Checked instead of Selected.
                    CheckedItems = Query.ToList();
                }

                return CheckedItems;
            }
        }

        /// <summary>
        /// Event raised if an item is checked or unchecked.
        /// </summary>
        public event EventHandler<NavigationListEventArgs> OnItemCheckedChanged;

        /// <summary>
        /// Event raised if the selection changed.
        /// </summary>
        public event EventHandler<NavigationListEventArgs> OnItemSelected;

        /// <summary>
        /// Event raised if an item is double clicked.
        /// </summary>
        public event EventHandler<NavigationListEventArgs> OnItemDoubleClicked;

        /// <summary>
        /// Gets whether items has images.
        /// </summary>
        [Browsable(false)]
        public bool ContainsItemImage
        {
            get
            {
                // Stops at the first item that has an image; CalcColumnWidth uses the result to
                // reserve one image slot of ImageSize plus left and right padding.
                if (this.items == null)
                {
                    return false;
                }
                
                foreach (NavigationListItem item in items)
                {
                    if (item.Image != null)
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        private IContainer components = null;
        #endregion

        #region Initialization

        /// <summary>
        /// Initializes a new instance.
        /// </summary>
        public NavigationList()
        {
            // InitializeComponent sets Size, which can raise OnResize before the collections below
            // exist; the null checks on Columns in CalcColumnWidth and on Items in the properties
            // cover that window.
            this.InitializeComponent();

            this.columns = new NavigationListColumnCollection(this);
            this.groups = new NavigationListGroupCollection(this);
            // The three collections receive this list as their owner; Columns is created first and
            // Items last.
            this.items = new NavigationListItemCollection(this);
        }
        #endregion

        #region Event Handling

        /// <summary>
        /// Handling for the OnItemCheckedChanged event of an item.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">The <see cref="NavigationListEventArgs"/> instance containing the event data.</param>
        private void item_OnItemChecked(object sender, NavigationListEventArgs e)
        {
            // Forwards the original sender and event args unchanged, so subscribers see the item's
            // own sender, not the list.
            if (this.OnItemCheckedChanged != null)
            {
                this.OnItemCheckedChanged(sender, e);
            }
        }

        /// <summary>
        /// Handling for the OnItemSlected event of an item.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">The <see cref="NavigationListEventArgs"/> instance containing the event data.</param>
        private void item_OnItemSelected(object sender, NavigationListEventArgs e)
        {
            // Subscribers are notified before the other items are deselected, so a handler that
            // reads SelectedItems at this point can still see earlier selections in single-select
            // mode.
            if (this.OnItemSelected != null)
            {
                this.OnItemSelected(sender, e);
            }

            if (this.Multiselect == false)
            {
                // In single-select mode every item other than e.Item is set to not selected, which
                // keeps at most one item selected after each selection event.
                foreach (NavigationListItem item in this.items)
                {
                    if (item.Equals(e.Item) == false)
                    {
                        item.Selected = false;
                    }
                }
            }
        }

        /// <summary>
        /// Handling for the OnItemDounleClicked event of an item.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">The <see cref="NavigationListEventArgs"/> instance containing the eventdata.</param>
        private void item_OnItemDoubleClicked(object sender, NavigationListEventArgs e)
        {
            if (this.OnItemDoubleClicked != null)
            {
                // The item is marked selected only when a double-click subscriber exists, and
                // before the event is raised, so the handler can already read it through
                // SelectedItem.
                e.Item.Selected = true;
                this.OnItemDoubleClicked(sender, e);
            }
        }
        #endregion

        #region Method

        /// <summary>
        /// Calculates the columnwidths.
        /// </summary>
        private void CalcColumnWidth()
        {
            // Accumulates the widths of AllCell and Fixed columns; Fill columns share what is left
            // of the control width.
            int fixedWidth = 0;

            if (this.Columns == null)
            {
                return;
            }

            //Calculate fixed/autosize columns
            for (int i = 0; i < this.Columns.Count; i++)
            {
                NavigationListColumn column = this.Columns[i];

                if (column.AutosizeMode == NavigationListColumnAutosizeMode.AllCell)
                {
                    // AllCell columns are re-measured on every call, so their width follows the
                    // current items and header text.
                    column.Width = this.GetColumnWidth(i);
                    fixedWidth += column.Width;
                }

                else if (column.AutosizeMode == NavigationListColumnAutosizeMode.Fixed)
                {
                    fixedWidth += column.Width;
                }
            }

            //Align fill columns
            var fillQuery = from column in this.Columns
                        where column.AutosizeMode == NavigationListColumnAutosizeMode.Fill
                        select column;

            var fillColumns = fillQuery.ToList();
            int countFillColumns = fillColumns.Count;
            
            if (countFillColumns > 0)
            {
                // Example: Width 654, a Fixed column of 60, an AllCell column measured at 100 and
                // two Fill columns give 494; with checkboxes of 32 and padding 3 and 3 it drops to
                // 456, with item images of 32 to 418, and each Fill column gets 209.
                int summableWidth = this.Width - fixedWidth;

                if (this.ShowCheckboxes == true)
                {
                    summableWidth -= this.CheckboxSize + this.ItemPadding.Left + this.ItemPadding.Right;
                }

                if (this.ContainsItemImage == true)
                {
                    summableWidth -= this.ImageSize + this.ItemPadding.Left + this.ItemPadding.Right;
                }

                // Integer division drops the remainder, so Fill columns together can fall short of
                // the available width by up to countFillColumns minus one pixel.
                int averageWidth = summableWidth / countFillColumns;

                foreach (NavigationListColumn column in fillColumns)
                {
                    column.Width = averageWidth;
                }
            }

            //Resize all items
            foreach (NavigationListItem item in this.items)
            {
                item.MeasureAndAutoSize();
            }
        }

        private int GetColumnWidth(int columnIdx)
        {
            int maxWidth = 0;
            // Returns 0 when there are no items and the header is not shown. Items whose Values
            // array is too short to have this column are skipped.
            foreach (NavigationListItem item in this.items)
            {
                if (item.Values.Length > columnIdx)
                {
                    Graphics g = this.CreateGraphics();
                    SizeF stringSize = g.MeasureString(item.Values[columnIdx], this.Font);
                    g.Dispose();
                    // Example: text measuring 47.2 pixels is rounded up to 48, and left and right
                    // padding of 3 give a width of 54.
                    int width = (int)Math.Ceiling(stringSize.Width) + this.ItemPadding.Left + this.ItemPadding.Right;

                    maxWidth = Math.Max(width, maxWidth);
                }
            }

            if (this.ShowHeader == true && this.Columns != null)
            {
                // The header text is measured with the same font and padding as the cells, so an
                // AllCell column is at least as wide as its header when the header is shown.
                if (!(this.Columns.Count < columnIdx))
                {
                    Graphics g = this.CreateGraphics();
                    SizeF stringSize = g.MeasureString(this.Columns[columnIdx].Header, this.Font);
                    g.Dispose();
                    int width = (int)Math.Ceiling(stringSize.Width) + this.ItemPadding.Left + this.ItemPadding.Right;

                    maxWidth = Math.Max(width, maxWidth);
                }
            }

            return maxWidth;
        }

        /// <summary>
        /// OnResize
        /// </summary>
        /// <param name="e"></param>
        protected override void OnResize(EventArgs e)
        {
            // The base call runs first so Resize subscribers run and Width holds the new size
            // before the Fill columns are recomputed from it.
            base.OnResize(e);
            this.CalcColumnWidth();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Adds a group.
        /// </summary>
        /// <param name="group">The group to add.</param>
        public void AddGroup(NavigationListGroup group)
        {
            if (this.groups == null)
            {
                return;
            }

            // A group already hosted by this list, meaning its Parent is this control, is ignored
            // entirely, including its items.
            if (group.NavigationList != this)
            {
                if (group.NavigationList != null)
                {
                    // A group hosted by another NavigationList is first removed there, which also
                    // takes its items out of that list's Items collection.
                    group.NavigationList.RemoveGroup(group);
                }

                // When ShowGroups is false the group control is neither hosted nor added to
                // Groups; only its items are added below.
                if (this.ShowGroups == true)
                {
                    group.Dock = DockStyle.Top;
                    this.Controls.Add(group);
                    // Bringing it to the front makes it dock after the controls already present,
                    // so it appears below them in the list.
                    group.BringToFront();

                    // Groups.Add comes back here with the group already stored.
                    if (this.Groups.Contains(group) == false)
                    {
                        this.Groups.Add(group);
                    }
                }

                if (group.Items != null)
                {
                    // Each item goes through AddItem, so every one of them triggers its own
                    // CalcColumnWidth pass.
                    foreach (NavigationListItem item in group.Items)
                    {
                        this.AddItem(item);
                    }
                }
            }
        }

        /// <summary>
        /// Adds an item.
        /// </summary>
        /// <param name="item">The item to add.</param>
        public void AddItem(NavigationListItem item)
        {
            if (item == null)
            {
                return;
            }

            // A repeat call for an item whose NavigationList is already this list does nothing, so
            // the three handlers are not attached twice.
            if (item.NavigationList != this)
            {
                if (item.NavigationList != null)
                {
                    // An item that reports another list is detached there first, which unhooks
                    // that list's handlers and removes it from that list's controls and Items.
                    item.NavigationList.RemoveItem(item);
                }

                item.OnItemSelected += new EventHandler<NavigationListEventArgs>(this.item_OnItemSelected);
                item.OnItemCheckedChanged += new EventHandler<NavigationListEventArgs>(this.item_OnItemChecked);
                item.OnItemDoubleClicked += new EventHandler<NavigationListEventArgs>(this.item_OnItemDoubleClicked);

                item.Dock = DockStyle.Top;
                // Adding the item to Controls comes before the collection check, so the item is
                // hosted even when the collection already contained it.
                this.Controls.Add(item);

                // Brought to the front so it docks after existing children; with top docking each
                // new item appears below the ones added earlier.
                item.BringToFront();

                if (this.items.Contains(item) == false)
                {
                    this.items.Add(item);
                }

                // Every add re-measures all AllCell columns across all items, so adding many items
                // one by one repeats the whole measurement each time.
                this.CalcColumnWidth();
            }
        }

        /// <summary>
        /// Removes an item.
        /// </summary>
        /// <param name="item">The item to remove.</param>
        public void RemoveItem(NavigationListItem item)
        {
            if (item == null)
            {
                return;
            }

            // Removing with a new delegate works because delegates compare equal when target and
            // method match; for an item that was never added these calls and Controls.Remove do
            // nothing.
            item.OnItemSelected -= new EventHandler<NavigationListEventArgs>(this.item_OnItemSelected);
            item.OnItemCheckedChanged -= new EventHandler<NavigationListEventArgs>(this.item_OnItemChecked);
            item.OnItemDoubleClicked -= new EventHandler<NavigationListEventArgs>(this.item_OnItemDoubleClicked);
            this.Controls.Remove(item);

            this.items.Remove(item);
            // Only repaints; column widths stay as they were until the next resize or add.
            this.Invalidate();
        }

        /// <summary>
        /// Removes a group.
        /// </summary>
        /// <param name="group">The group to remove.</param>
        public void RemoveGroup(NavigationListGroup group)
        {
            if (this.groups == null)
            {
                return;
            }

            // The group's items are taken out of this list's Items collection; the group control
            // and the Groups entry follow.
            foreach(NavigationListItem item in group.Items)
            {
                this.items.Remove(item);
            }

            this.Controls.Remove(group);
            this.groups.Remove(group);
            this.Invalidate();
        }

        /// <summary>
        /// Clears the items from the list.
        /// </summary>
        public void ClearItems()
        {
            // The loop only unhooks handlers and removes controls; Items itself is cleared after
            // the loop, because changing a collection while a foreach walks it throws.
            foreach (NavigationListItem item in this.Items)
            {
                item.OnItemSelected -= new EventHandler<NavigationListEventArgs>(this.item_OnItemSelected);
                item.OnItemCheckedChanged -= new EventHandler<NavigationListEventArgs>(this.item_OnItemChecked);
                item.OnItemDoubleClicked -= new EventHandler<NavigationListEventArgs>(this.item_OnItemDoubleClicked);
                this.Controls.Remove(item);
            }

            this.Items.Clear();
            this.Invalidate();
        }

        /// <summary>
        /// Clears the groups from the list.
        /// </summary>
        public void ClearGroups()
        {
            // Only group controls and Groups entries are removed; items that came in through
            // AddGroup stay in Items and on the control.
            foreach (NavigationListGroup group in this.Groups)
            {
                this.Controls.Remove(group);
            }

            this.Groups.Clear();
            this.Invalidate();
        }
        #endregion

        #region Overridden Base Members

        /// <summary>
        /// Releases all resources that are used.
        /// </summary>
        /// <param name="disposing">True to release both managed and unmanaged resources;
        /// false to only release unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit Dispose call, not from a
            // finalizer, and only when it was created.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion

        #region Generated methods

        /// <summary>
        /// Required method for the designer.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // NavigationList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Name = "NavigationList";
            this.Size = new System.Drawing.Size(654, 388);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
