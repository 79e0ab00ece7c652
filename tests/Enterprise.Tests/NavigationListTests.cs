/*
 * Drives a NavigationList through its public members and through mouse events raised on its item
 * controls, checking selection, checkboxes, double-clicks, column and row sizes, groups and event
 * subscriptions. Each test builds a fresh three-column list with NewList, fills it with items from
 * Item, and clicks through Click. Click calls the protected mouse handlers of Control by
 * reflection, so no real input is needed. Coordinates are relative to the clicked item control,
 * and the x value decides whether a click lands in the checkbox cell or in a data cell.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Syvevia.Framework.NavigationList;
using Xunit;

namespace Enterprise.Tests
{
    // The controls need a display: run under xvfb-run.
    public class NavigationListTests
    {
        // A list of three columns, one per autosize mode, with the default padding 3,5,3,5 and 32 px cells.
        static NavigationList NewList()
        {
            // The three columns are Fixed at 50 px, AllCell and Fill, in that order; the width
            // test below depends on this order and on the 50.
            var list = new NavigationList();
            list.Columns.Add(new NavigationListColumn { Name = "nr", Header = "Nr", Width = 50 });
            list.Columns.Add(new NavigationListColumn { Name = "name", Header = "Name", AutosizeMode = NavigationListColumnAutosizeMode.AllCell });
            list.Columns.Add(new NavigationListColumn { Name = "note", Header = "Note", AutosizeMode = NavigationListColumnAutosizeMode.Fill });
            return list;
        }

        /// <summary>
        /// The values are the item's cells in column order; items may carry fewer values than there
        /// are columns, as most tests here do.
        /// </summary>
        static NavigationListItem Item(string name, params string[] values)
        {
            return new NavigationListItem { Name = name, Values = values };
        }

        // Raises the mouse events WinForms raises for a click (or a double-click) at x,y of the row.
        static void Click(Control control, int x, int y = 10, bool twice = false)
        {
            // Clicks is 2 for a double-click so the args match what WinForms passes. The handlers
            // are protected, so they are looked up by name with non-public instance binding and
            // invoked on the item control, whose subscribers then see an ordinary click.
            var args = new MouseEventArgs(MouseButtons.Left, twice ? 2 : 1, x, y, 0);
            typeof(Control).GetMethod(twice ? "OnMouseDoubleClick" : "OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(control, new object[] { args });
        }

        [Fact]
        public void ClickSelectsOneItemUnlessMultiselect()
        {
            using (var list = NewList())
            {
                NavigationListItem a = Item("a", "1"), b = Item("b", "2"), c = Item("c", "3");
                list.Items.Add(a);
                list.Items.Add(b);
                list.Items.Add(c);
                var raised = new List<NavigationListItem>();
                list.OnItemSelected += (s, e) => raised.Add(e.Item);

                // x = 100 lands in a data cell, so each click selects. Without Multiselect,
                // selecting c must drop b, and both clicks raise OnItemSelected.
                Click(b, 100);
                Click(c, 100);
                Assert.Equal(new[] { b, c }, raised);
                Assert.False(b.Selected);
                Assert.Same(c, list.SelectedItem);
                Assert.Single(list.SelectedItems);

                // Set in code: no event.
                b.Selected = true;
                Assert.Equal(2, raised.Count);

                list.Multiselect = true;
                // With Multiselect on, a click adds to the selection. b, set in code earlier,
                // stays selected beside c, and SelectedItems lists a, b, c in the items' order,
                // not in click order.
                Click(a, 100);
                Assert.Equal(new[] { a, b, c }, list.SelectedItems);
                // The indexer is expected to find the item named "a" by "A", so lookup by name
                // ignores case.
                Assert.Same(a, list.Items["A"]);
            }
        }

        [Fact]
        public void CheckboxClickTogglesCheckedItems()
        {
            using (var list = NewList())
            {
                list.ShowCheckboxes = true;
                NavigationListItem a = Item("a", "1"), b = Item("b", "2");
                list.AddItem(a);
                list.AddItem(b);
                var raised = new List<NavigationListItem>();
                list.OnItemCheckedChanged += (s, e) => raised.Add(e.Item);

                // x = 5 falls inside the checkbox cell: the click toggles b's check and raises
                // OnItemCheckedChanged, but it leaves the selection alone.
                Click(b, 5);
                Assert.Equal(new[] { b }, list.CheckedItems);
                Assert.Equal(new[] { b }, raised);
                Assert.False(b.Selected);

                // Past the checkbox cell a click selects.
                Click(a, list.CheckboxSize + 1);
                Assert.Equal(new[] { b }, list.CheckedItems);
                Assert.Same(a, list.SelectedItem);

                // A second click on the checkbox unchecks b and raises the event again, so the
                // event fires on both check and uncheck.
                Click(b, 5);
                Assert.Empty(list.CheckedItems);
                Assert.Equal(2, raised.Count);
            }
        }

        [Fact]
        public void DoubleClickRaisesEventAndSelects()
        {
            using (var list = NewList())
            {
                NavigationListItem a = Item("a", "1");
                list.AddItem(a);
                NavigationListItem doubleClicked = null;
                list.OnItemDoubleClicked += (s, e) => doubleClicked = e.Item;

                // With twice set, only OnMouseDoubleClick is raised, with two clicks; the list
                // must both report the item and select it, with no single click before it.
                Click(a, 100, twice: true);
                Assert.Same(a, doubleClicked);
                Assert.Same(a, list.SelectedItem);
            }
        }

        [Fact]
        public void ColumnWidthsFollowAutosizeModesAndRowsTheirCells()
        {
            using (var list = NewList())
            {
                list.ShowCheckboxes = true;
                list.AddItem(Item("a", "1", "Anna"));
                list.AddItem(Item("b", "2", "Beat Beispiel-Imhof", "a note long enough to wrap in its column"));
                // The widths are checked after Width is set to 500, which the Fill arithmetic
                // below depends on.
                list.Width = 500;

                int widest;
                using (Graphics g = list.CreateGraphics())
                {
                    // The expected AllCell width is measured, rounded up, with the list's own
                    // Graphics and Font, from the longest name value; "Anna" is shorter and must
                    // not decide it.
                    widest = (int)Math.Ceiling(g.MeasureString("Beat Beispiel-Imhof", list.Font).Width);
                }
                Assert.Equal(50, list.Columns["nr"].Width);
                // The name column gets its widest cell plus left and right padding 3 + 3. For
                // example, a name measured at 120 px gives 126, and note then gets 500 - 50 - 126
                // - 38 = 286.
                Assert.Equal(widest + 3 + 3, list.Columns["name"].Width);
                // What Fixed and AllCell leave, less the checkbox cell with its padding.
                Assert.Equal(500 - 50 - (widest + 6) - (32 + 6), list.Columns["note"].Width);

                // The checkbox is higher than a line of text.
                Assert.Equal(32 + 5 + 5, list.Items["b"].Height);

                // With word wrap on and the list narrowed to 300 px, b's long note must wrap and
                // its row grow past 42 px (32 + 5 + 5), while a, with no note, keeps the
                // checkbox-bound height.
                list.AllowWordWrap = true;
                list.Width = 300;
                Assert.True(list.Items["b"].Height > 32 + 5 + 5);
                Assert.Equal(32 + 5 + 5, list.Items["a"].Height);
            }
        }

        [Fact]
        public void GroupsAddStoresTheGroupOnceWithItsItems()
        {
            using (var list = NewList())
            {
                // ShowGroups is on before the group is added. The assertions below expect the
                // group itself as a child control, and its two items counted in list.Items.
                list.ShowGroups = true;
                var group = new NavigationListGroup { Name = "office", Title = "Office" };
                group.AddItem(Item("a", "1"));
                group.AddItem(Item("b", "2"));

                list.Groups.Add(group);
                Assert.Single(list.Groups);
                // The lookup uses "Office", the group's title, which differs from its name
                // "office" only in case.
                Assert.Same(group, list.Groups["Office"]);
                Assert.True(list.Controls.Contains(group));
                Assert.Equal(2, list.Items.Count);
            }
        }

        [Fact]
        public void RemovedGroupLeavesTheScreen()
        {
            using (var list = NewList())
            {
                list.ShowGroups = true;
                var group = new NavigationListGroup { Name = "office" };
                var a = Item("a", "1");
                group.AddItem(a);
                list.Groups.Add(group);

                // Removing the group must take its item out of list.Items, and both the group and
                // the item out of list.Controls.
                list.Groups.Remove(group);
                Assert.Empty(list.Groups);
                Assert.Empty(list.Items);
                Assert.False(list.Controls.Contains(group));
                Assert.False(list.Controls.Contains(a));

                // Clearing the groups, or the items, takes them off the screen too.
                list.Groups.Add(group);
                list.Groups.Clear();
                Assert.False(list.Controls.Contains(group));
                list.Items.Add(a);
                list.Items.Clear();
                Assert.False(list.Controls.Contains(a));
            }
        }

        [Fact]
        public void ItemsRemoveFromAGroup()
        {
            // The group is used on its own, with no list, to check that RemoveAt and Remove both
            // work on its Items.
            using (var group = new NavigationListGroup())
            {
                NavigationListItem a = Item("a", "1"), b = Item("b", "2");
                group.AddItem(a);
                group.AddItem(b);

                group.Items.RemoveAt(0);
                group.Items.Remove(b);
                Assert.Empty(group.Items);
            }
        }

        [Fact]
        public void ItemAddedAgainRaisesEachEventOnce()
        {
            using (var list = NewList())
            {
                var a = Item("a", "1");
                int raised = 0;
                list.OnItemSelected += (s, e) => raised++;

                // Adding, removing and adding the same item again must leave one OnItemSelected
                // path for it, so one click counts once.
                list.AddItem(a);
                list.RemoveItem(a);
                list.AddItem(a);
                Click(a, 100);
                Assert.Equal(1, raised);

                // After ClearItems and a new AddItem, the next click must add exactly one more,
                // giving 2.
                list.ClearItems();
                list.AddItem(a);
                Click(a, 100);
                Assert.Equal(2, raised);
            }
        }
    }
}
