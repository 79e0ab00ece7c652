using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Syvevia.Framework.NavigationList
{
    /// <summary>
    /// One row of a NavigationList: an optional checkbox cell, an optional image cell and one
    /// value per column, drawn by hand on the columns of the hosting list.
    /// </summary>
    [ToolboxItem(false)]
    public class NavigationListItem : UserControl
    {
        #region Members

        /// <summary>
        /// Gets / Sets the name of the item.
        /// </summary>
        [Category("Syvevia.NavigationListItem"), Description("Name of the Item")]
        public string Name { get; set; }

        /// <summary>
        /// Gets the parent NavigationList
        /// </summary>
        internal NavigationList NavigationList
        {
            get
            {
                // Null until the item has been added as a child of a NavigationList.
                return this.Parent as NavigationList;
            }
        }

        /// <summary>
        /// Gets / Sets the values of the item, one per column.
        /// </summary>
        [Category("Syvevia.NavigationListItem"), Description("Values of the Item, one per column")]
        public string[] Values
        {
            get
            {
                return this.values;
            }
            set
            {
                this.values = value;
                this.Invalidate();
            }
        }
        private string[] values = new string[0];

        /// <summary>
        /// Gets / Sets the image of the item.
        /// </summary>
        [Category("Syvevia.NavigationListItem"), Description("Image of the Item")]
        public Image Image
        {
            get
            {
                return this.image;
            }
            set
            {
                this.image = value;
                this.Invalidate();
            }
        }
        private Image image = null;

        /// <summary>
        /// Gets / Sets whether the item is selected. Setting it raises no event.
        /// </summary>
        [Browsable(false)]
        public bool Selected
        {
            get
            {
                return this.selected;
            }
            set
            {
                this.selected = value;
                this.Invalidate();
            }
        }
        private bool selected = false;

        /// <summary>
        /// Gets / Sets whether the item is checked. Setting it raises no event.
        /// </summary>
        [Category("Syvevia.NavigationListItem"), Description("Checkbox state of the Item")]
        public bool Checked
        {
            get
            {
                return this.isChecked;
            }
            set
            {
                this.isChecked = value;
                this.Invalidate();
            }
        }
        private bool isChecked = false;

        /// <summary>
        /// Event raised if the item is clicked.
        /// </summary>
        public event EventHandler<NavigationListEventArgs> OnItemSelected;

        /// <summary>
        /// Event raised if the checkbox of the item is clicked.
        /// </summary>
        public event EventHandler<NavigationListEventArgs> OnItemCheckedChanged;

        /// <summary>
        /// Event raised if the item is double clicked.
        /// </summary>
        public event EventHandler<NavigationListEventArgs> OnItemDoubleClicked;

        private bool rollover = false;

        private IContainer components = null;
        #endregion

        #region Initialization

        /// <summary>
        /// Initializes a new instance.
        /// </summary>
        public NavigationListItem()
        {
            InitializeComponent();

            this.Paint += new PaintEventHandler(this.NavigationListItem_Paint);
            this.MouseClick += new MouseEventHandler(this.NavigationListItem_MouseClick);
            this.MouseDoubleClick += new MouseEventHandler(this.NavigationListItem_MouseDoubleClick);
            this.MouseEnter += new EventHandler(this.NavigationListItem_MouseEnter);
            this.MouseLeave += new EventHandler(this.NavigationListItem_MouseLeave);
        }
        #endregion

        #region Event Handling

        /// <summary>
        /// Painting the user control.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.PaintEventArgs"/> instance containing the event data.</param>
        private void NavigationListItem_Paint(object sender, PaintEventArgs e)
        {
            NavigationList list = this.NavigationList;
            if (list == null)
            {
                return;
            }

            // A selection highlight wins over the rollover colours.
            Color backColor = this.BackColor;
            Color foreColor = this.ForeColor;
            if (this.Selected && list.HighlightSelection)
            {
                backColor = list.ItemSelectedColor;
                foreColor = list.ItemSelectedForecolor;
            }
            else if (this.rollover)
            {
                backColor = list.ItemRolloverColor;
                foreColor = list.ItemRolloverForecolor;
            }

            using (SolidBrush backBrush = new SolidBrush(backColor))
            {
                e.Graphics.FillRectangle(backBrush, this.ClientRectangle);
            }

            // Cells follow the header: checkbox, image, then each value one column width past
            // the padded start of the one before.
            int X = 0;
            if (list.ShowCheckboxes)
            {
                Image checkbox = this.Checked ? list.ImageCheckboxChecked : list.ImageCheckboxUnchecked;
                if (checkbox != null)
                {
                    e.Graphics.DrawImage(checkbox, X, list.ItemPadding.Top, list.CheckboxSize, list.CheckboxSize);
                }
                X += list.CheckboxSize;
            }
            if (list.ContainsItemImage)
            {
                if (this.Image != null)
                {
                    e.Graphics.DrawImage(this.Image, X, list.ItemPadding.Top, list.ImageSize, list.ImageSize);
                }
                X += list.ImageSize;
            }

            using (SolidBrush foreBrush = new SolidBrush(foreColor))
            using (StringFormat sf = this.CreateStringFormat(list))
            {
                for (int i = 0; i < list.Columns.Count; i++)
                {
                    NavigationListColumn col = list.Columns[i];
                    var xl = X + list.ItemPadding.Left;
                    if (i < this.Values.Length)
                    {
                        RectangleF cell = new RectangleF(xl, list.ItemPadding.Top, this.GetTextWidth(list, col), this.Height - list.ItemPadding.Top);
                        e.Graphics.DrawString(this.Values[i], this.Font, foreBrush, cell, sf);
                    }
                    X = xl + col.Width;
                }
            }
        }

        /// <summary>
        /// A click on the checkbox cell toggles the checkbox, a click anywhere else selects the item.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
        private void NavigationListItem_MouseClick(object sender, MouseEventArgs e)
        {
            NavigationList list = this.NavigationList;
            if (list == null)
            {
                return;
            }

            if (list.ShowCheckboxes && e.X < list.CheckboxSize)
            {
                this.Checked = !this.Checked;
                if (this.OnItemCheckedChanged != null)
                {
                    this.OnItemCheckedChanged(this, new NavigationListEventArgs() { Item = this });
                }
            }
            else
            {
                this.Selected = true;
                if (this.OnItemSelected != null)
                {
                    this.OnItemSelected(this, new NavigationListEventArgs() { Item = this });
                }
            }
        }

        /// <summary>
        /// Raises OnItemDoubleClicked.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
        private void NavigationListItem_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (this.OnItemDoubleClicked != null)
            {
                this.OnItemDoubleClicked(this, new NavigationListEventArgs() { Item = this });
            }
        }

        private void NavigationListItem_MouseEnter(object sender, EventArgs e)
        {
            this.rollover = true;
            this.Invalidate();
        }

        private void NavigationListItem_MouseLeave(object sender, EventArgs e)
        {
            this.rollover = false;
            this.Invalidate();
        }
        #endregion

        #region Method

        /// <summary>
        /// Wraps the values within their column when the list allows it, else cuts them with an ellipsis.
        /// </summary>
        private StringFormat CreateStringFormat(NavigationList list)
        {
            StringFormat sf = new StringFormat();
            if (!list.AllowWordWrap)
            {
                sf.FormatFlags = StringFormatFlags.NoWrap;
                sf.Trimming = StringTrimming.EllipsisCharacter;
            }
            return sf;
        }

        /// <summary>
        /// Room for the text of a column: its width less the left and right padding.
        /// </summary>
        private int GetTextWidth(NavigationList list, NavigationListColumn col)
        {
            return Math.Max(1, col.Width - list.ItemPadding.Left - list.ItemPadding.Right);
        }

        /// <summary>
        /// Measures the values and adapts the height: one line of text, or the highest wrapped
        /// value, and never less than the checkbox and the image, plus the top and bottom padding.
        /// </summary>
        internal void MeasureAndAutoSize()
        {
            NavigationList list = this.NavigationList;
            if (list == null)
            {
                return;
            }

            int height;
            using (Graphics g = this.CreateGraphics())
            {
                // Only the line height of the current font matters here. The text itself is a sample.
                height = (int)Math.Ceiling(g.MeasureString("Test", this.Font).Height);

                if (list.AllowWordWrap)
                {
                    for (int i = 0; i < list.Columns.Count && i < this.Values.Length; i++)
                    {
                        SizeF stringSize = g.MeasureString(this.Values[i], this.Font, this.GetTextWidth(list, list.Columns[i]));
                        height = Math.Max(height, (int)Math.Ceiling(stringSize.Height));
                    }
                }
            }

            if (list.ShowCheckboxes)
            {
                height = Math.Max(height, list.CheckboxSize);
            }
            if (list.ContainsItemImage)
            {
                height = Math.Max(height, list.ImageSize);
            }

            this.Height = height + list.ItemPadding.Top + list.ItemPadding.Bottom;

            // Column widths may have changed even where the height did not.
            this.Invalidate();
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

        /// <summary>
        /// Releases all resources that are used.
        /// </summary>
        /// <param name="disposing">True to release both managed and unmanaged resources;
        /// false to only release unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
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
            // NavigationListItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Size = new System.Drawing.Size(613, 41);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
