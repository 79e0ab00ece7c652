/*
 * Draws the column header strip of a NavigationList and keeps its height matched to the font. It
 * reads all layout and colours from its parent on each paint, so it only works once placed inside
 * a NavigationList. Painting needs that parent, but only MeasureAndAutoSize checks for it. The
 * text brush is made on the first paint and released in Dispose. Resize and font changes both lead
 * to MeasureAndAutoSize, which resets the height.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Syvevia.Framework.NavigationList
{
    [ToolboxItem(false)]
    public class NavigationListHeader : UserControl
    {
        /// <summary>
        /// Null when the control has no parent or its parent is not a NavigationList.
        /// </summary>
        private NavigationList NavigationList
        {
            get
            {
                return this.Parent as NavigationList;
            }
        }
        /// <summary>
        /// Holds -1 until the first measurement; after that it is font height plus vertical
        /// padding.
        /// </summary>
        private int rowHeigth = -1;
        /// <summary>
        /// Created on the first paint and kept for the control's lifetime, so it keeps the
        /// forecolor read at that moment.
        /// </summary>
        private SolidBrush solidBrush = null;
        private IContainer components = null;

        public NavigationListHeader()
        {
            InitializeComponent();
            this.Paint += new PaintEventHandler(NavigationListHeader_Paint);
            this.Resize += new EventHandler(NavigationListHeader_Resize);
        }

        private void NavigationListHeader_Paint(object sender, PaintEventArgs e)
        {
            if (solidBrush == null)
            {
                solidBrush = new System.Drawing.SolidBrush(this.NavigationList.HeaderForecolor);
                this.BackColor = this.NavigationList.GroupBackcolor;
            }
            // Back colour is taken from the parent again on every paint.
            this.BackColor = this.NavigationList.HeaderBackcolor;
            // Header text starts after the space the list reserves for checkboxes and item images.
            int X = 0;
            if (this.NavigationList.ShowCheckboxes)
            {
                X += this.NavigationList.CheckboxSize;
            }
            if (this.NavigationList.ContainsItemImage)
            {
                X += this.NavigationList.ImageSize;
            }
            foreach (NavigationListColumn col in this.NavigationList.Columns)
            {
                // Left padding is added before each column, so it builds up across columns. With
                // checkbox 16, padding 4 and widths of 100, the first header is drawn at 20 and
                // the second at 124.
                var xl = X + this.NavigationList.ItemPadding.Left;
                var sf = new StringFormat();
                try
                {
                    sf.Trimming = StringTrimming.EllipsisCharacter;
                    e.Graphics.DrawString(col.Header, this.Font, solidBrush, xl, this.NavigationList.ItemPadding.Top, sf);
                }
                finally
                {
                    sf.Dispose();
                }
                X = xl + col.Width;
            }
        }

        private void MeasureAndAutoSize()
        {
            if (this.NavigationList == null) return;
            // Measures a sample string only to get the font's line height.
            var g = this.CreateGraphics();
            var mes = g.MeasureString("Test", this.Font);
            g.Dispose();
            var fontHeight = (int)mes.Height;
            // For example, a measured height of 20.5 is truncated to 20, and padding of 4 top and
            // 4 bottom gives 28.
            rowHeigth = fontHeight + this.NavigationList.ItemPadding.Top + this.NavigationList.ItemPadding.Bottom;
            // Setting Height raises Resize and runs this method again; the second pass computes
            // the same height, so the repeat stops there.
            this.Height = rowHeigth;
            this.Invalidate();

        }

        /// <summary>
        /// Any outside resize is overridden, because the height always returns to the measured row
        /// height.
        /// </summary>
        private void NavigationListHeader_Resize(object sender, EventArgs e)
        {
            MeasureAndAutoSize();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            MeasureAndAutoSize();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The brush is created outside the designer container, so it is disposed here.
            if (disposing && solidBrush != null)
            {
                solidBrush.Dispose();
                solidBrush = null;
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // NavigationListHeader
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Font = new System.Drawing.Font("Segoe UI", 11.25F);
            this.Name = "NavigationListHeader";
            this.Size = new System.Drawing.Size(613, 41);
            this.ResumeLayout(false);

        }
    }
}
