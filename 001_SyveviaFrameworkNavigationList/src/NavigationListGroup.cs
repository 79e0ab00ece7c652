using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Syvevia.Framework.NavigationList
{
    /// <summary>
    /// Grouping of list items.
    /// </summary>
    [ToolboxItem(false)]
    public class NavigationListGroup : UserControl
    {
        #region Members

        /// <summary>
        /// Gets / Sets the name of the group.
        /// </summary>
        [Category("Syvevia.NavigationListGroup"), Description("Name of the Group")]
        public string Name { get; set; }

        /// <summary>
        /// Gets the parent NavigationList
        /// </summary>
        internal NavigationList NavigationList
        {
            get 
            {
                // Null until the group has been added as a child of a NavigationList.
                return this.Parent as NavigationList;
            }
        }

        /// <summary>
        /// Gets / Sets the title of the group.
        /// </summary>
        [Category("Syvevia.NavigationListGroup"), Description("Title of the Group")]
        public string Title
        {
            get 
            { 
                return this.title; 
            }
            set
            {
                this.title = value;
                this.Invalidate();
            }
        }
        private string title = null;

        /// <summary>
        /// Gets the items of the group.
        /// </summary>
        [Category("Syvevia.NavigationListGroup.Data"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public NavigationListItemCollection Items
        {
            get 
            { 
                return this.items; 
            }
        }
        private NavigationListItemCollection items = null;

        int rowHeigth = -1;

        private SolidBrush solidBrush = null;

        private IContainer components = null;
        #endregion

        #region Initialization

        /// <summary>
        /// Initializes a new instance.
        /// </summary>
        public NavigationListGroup()
        {
            InitializeComponent();

            // Parent is not set yet inside the constructor, so this collection is always created
            // with a null owner.
            this.items = new NavigationListItemCollection(this.NavigationList);
            this.Paint += new PaintEventHandler(this.NavigationListGroup_Paint);
            this.Resize += new EventHandler(this.NavigationListGroup_Resize);
        }
        #endregion

        #region Event Handling

        /// <summary>
        /// Painting the user control.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.PaintEventArgs"/> instance containing the event data.</param>
        private void NavigationListGroup_Paint(object sender, PaintEventArgs e)
        {
            // Painting requires the group to be hosted in a NavigationList. The brush and back
            // color are taken from the list only on first paint, so later changes to
            // GroupForecolor or GroupBackcolor are not picked up.
            if (this.solidBrush == null)
            {
                this.solidBrush = new SolidBrush(NavigationList.GroupForecolor);
                this.BackColor = NavigationList.GroupBackcolor;
            }

            if (!String.IsNullOrWhiteSpace(this.Title))
            {
                e.Graphics.DrawString(
                    this.Title,
                    this.Font,
                    this.solidBrush,
                    this.NavigationList.ItemPadding.Left,
                    this.NavigationList.ItemPadding.Top);
            }
        }

        /// <summary>
        /// Measures the text and adapts the height.
        /// </summary>
        private void MeasureAndAutoSize()
        {
            // Resize already fires during InitializeComponent, before the group has a parent, so
            // nothing is measured then.
            if (this.NavigationList == null)
            {
                return;
            }

            SizeF stringSize;
            using (Graphics g = this.CreateGraphics())
            {
                // Only the line height of the current font matters here. The text itself is a sample.
                stringSize = g.MeasureString("Test", this.Font);
            }
            int height = (int)stringSize.Height;

            // Example: text height 13 plus default padding 5 + 5 gives 23. The cast truncates any
            // fractional height.
            this.rowHeigth = height + this.NavigationList.ItemPadding.Top + this.NavigationList.ItemPadding.Bottom;

            // Setting Height raises Resize, which runs this again. The second pass yields the same
            // height, which does not raise Resize again, so it stops.
            this.Height = this.rowHeigth;
        }

        /// <summary>
        /// Resizes the usercontrol.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void NavigationListGroup_Resize(object sender, EventArgs e)
        {
            MeasureAndAutoSize();
        }
        #endregion

        #region Overridden Base Methods

        /// <summary>
        /// OnFontChanged event.
        /// </summary>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);

            // Row height follows the font.
            MeasureAndAutoSize();
        }
        #endregion

        #region Public methods

        /// <summary>
        /// Adds only to the group's own collection. NavigationList.AddGroup reads this collection
        /// when the group is attached.
        /// </summary>
        public void AddItem(NavigationListItem item)
        {
            this.Items.Add(item);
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
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }

                if (this.solidBrush != null)
                {
                    // The brush is created lazily on first paint, so it is owned and disposed
                    // here.
                    this.solidBrush.Dispose();
                }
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
            // NavigationListGroup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "NavigationListGroup";
            this.Size = new System.Drawing.Size(613, 41);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
