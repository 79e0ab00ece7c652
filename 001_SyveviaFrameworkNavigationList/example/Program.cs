/*
 * Starts a window whose only content is a docked NavigationList. Sizes, images, flags and columns
 * are set first, then the groups with their items are added. The console handlers are attached
 * last, before Application.Run blocks until the form closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Syvevia.Framework.NavigationList.Example
{
    /// <summary>
    /// Example window: a header of three columns (one per autosize mode), two groups and four
    /// rows with checkboxes and an image. The list's events are written to the console.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();

            NavigationList list = new NavigationList();
            list.Dock = DockStyle.Fill;
            list.ImageSize = 16;
            // This is also the hit width of the checkbox cell: a click on an item with X below 16
            // toggles its checkbox, and any other click selects the item.
            list.CheckboxSize = 16;
            // Drawn at 16 by 16, so the 16 pixel glyphs from CheckboxImage are not scaled.
            list.ImageCheckboxChecked = CheckboxImage(ButtonState.Checked);
            list.ImageCheckboxUnchecked = CheckboxImage(ButtonState.Normal);
            list.ShowHeader = true;
            list.ShowGroups = true;
            list.ShowCheckboxes = true;
            list.Columns.Add(new NavigationListColumn() { Name = "nr", Header = "Nr", Width = 50 });
            list.Columns.Add(new NavigationListColumn() { Name = "name", Header = "Employee", AutosizeMode = NavigationListColumnAutosizeMode.AllCell });
            list.Columns.Add(new NavigationListColumn() { Name = "note", Header = "Note", AutosizeMode = NavigationListColumnAutosizeMode.Fill });

            // One bitmap is shared by all four items, and each item draws it into its ImageSize
            // square.
            Image image = SystemIcons.Information.ToBitmap();
            NavigationListGroup office = new NavigationListGroup() { Name = "office", Title = "Office" };
            // Values match columns by index: value i is drawn in column i, and values past the
            // column count are not drawn.
            office.AddItem(new NavigationListItem() { Name = "1001", Values = new[] { "1001", "Anna Muster", "monthly salary" }, Image = image });
            office.AddItem(new NavigationListItem() { Name = "1002", Values = new[] { "1002", "Beat Beispiel-Imhof", "hourly wage" }, Image = image });
            NavigationListGroup workshop = new NavigationListGroup() { Name = "workshop", Title = "Workshop" };
            // Setting Checked here raises no event, so the handler below prints nothing for this
            // item at startup.
            workshop.AddItem(new NavigationListItem() { Name = "2001", Values = new[] { "2001", "Carla Test", "left 30.06." }, Image = image, Checked = true });
            workshop.AddItem(new NavigationListItem() { Name = "2002", Values = new[] { "2002", "Dario Probe", "apprentice" }, Image = image });
            list.Groups.Add(office);
            list.Groups.Add(workshop);

            list.OnItemSelected += (s, e) => Console.WriteLine("selected " + e.Item.Name);
            list.OnItemCheckedChanged += (s, e) => Console.WriteLine("checked " + e.Item.Name + "=" + e.Item.Checked + ", checked items: " + list.CheckedItems.Count);
            list.OnItemDoubleClicked += (s, e) => Console.WriteLine("double-clicked " + e.Item.Name + ", selected items: " + list.SelectedItems.Count);

            Form form = new Form() { Text = "NavigationList example", ClientSize = new Size(560, 320) };
            form.Controls.Add(list);
            Application.Run(form);
        }

        /// <summary>
        /// Renders a standard checkbox glyph in the given state onto a new 16 by 16 bitmap,
        /// disposes the Graphics and hands the bitmap to the caller.
        /// </summary>
        static Image CheckboxImage(ButtonState state)
        {
            Bitmap bitmap = new Bitmap(16, 16);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                ControlPaint.DrawCheckBox(g, new Rectangle(0, 0, 16, 16), state);
            }
            return bitmap;
        }
    }
}
