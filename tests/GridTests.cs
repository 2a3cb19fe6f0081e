/*
 * These tests drive the requirements list and tree with synthetic input sent by reflection into
 * protected handlers, checking selection, scrolling, in-place editing, sorting, column layout and
 * drag autoscroll. Call finds a non-public instance method and invokes it; Click, Edit and Mid
 * build on it and convert cell rectangles from grid coordinates to control points. ShowMain docks
 * a new main control into the shared 1000 by 200 form, stores it in mMain and returns its
 * requirements list; Dispose frees the form after each test.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Divelements.SandGrid;
using RequirementDialogNet.Dialogs;
using Xunit;

namespace RequirementDialogNet.Tests
{
    /// <summary>The grid stand-in through the project's views; input goes through the protected On* methods.</summary>
    public class GridTests : IDisposable
    {
        private readonly Form mForm = new Form { Size = new Size(1000, 200) };

        public void Dispose() { mForm.Dispose(); }

        private static object Call(object target, string method, params object[] args)
        {
            BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
            // For grids, the On* method is looked up on Control by exact argument types, so
            // overloads are told apart and Invoke still dispatches to the grid's override. Other
            // targets are matched by name alone, which accepts the null sender passed to
            // buttonItemResetSort_Click but throws AmbiguousMatchException for overloaded names.
            return (target is SandGridBase ? typeof(Control).GetMethod(method, flags, null, args.Select(a => a.GetType()).ToArray(), null)
                : target.GetType().GetMethod(method, flags)).Invoke(target, args);
        }

        private static MouseEventArgs Mouse(Point p) { return new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0); }

        /// <summary>
        /// Mid takes the centre in grid coordinates, e.g. a rectangle at (0, 20) sized 100 by 18
        /// gives (50, 29), then converts it to a control point.
        /// </summary>
        private static Point Mid(SandGridBase grid, Rectangle r) { return grid.PointFromGrid(new Point(r.X + r.Width / 2, r.Y + r.Height / 2)); }

        /// <summary>
        /// Only down and up are sent, at the same point; no OnClick follows.
        /// </summary>
        private static void Click(SandGridBase grid, Point p) { Call(grid, "OnMouseDown", Mouse(p)); Call(grid, "OnMouseUp", Mouse(p)); }

        private static void Edit(SandGridBase grid, Rectangle cell, string text)
        {
            // A click to select the cell and a double-click to open it leave exactly one in-place
            // TextBox; Single throws otherwise. EndEdit(true, true) then commits the text.
            Click(grid, Mid(grid, cell));
            Call(grid, "OnMouseDoubleClick", Mouse(Mid(grid, cell)));
            grid.Controls.OfType<TextBox>().Single().Text = text;
            grid.EndEdit(true, true);
        }

        private T Show<T>(T control) where T : Control
        {
            control.Dock = DockStyle.Fill;
            mForm.Controls.Add(control);
            mForm.Show();
            return control;
        }

        /// <summary>
        /// Set by ShowMain; tests that build a bare list leave it null.
        /// </summary>
        private VRequirementMainControl mMain;

        private RequirementsListView ShowMain()
        {
            mMain = Show(new VRequirementMainControl());
            // Empty handlers give these events subscribers while the test drives the list.
            mMain.ReqListSelectionChanged += delegate { };
            mMain.KeyDownList += delegate { };
            mMain.ListBeforeEdit += delegate { };
            return (RequirementsListView)mMain.RequirementListView;
        }

        [Fact]
        public void ListClickSelectsACellAndSelectShowsACollapsedRow()
        {
            RequirementsListView list = Show(new RequirementsListView());
            list.Columns.Add(new GridColumn());
            list.MainControl = new VRequirementMainControl();
            TestRequirement parent = new TestRequirement("P", "Heading");
            list.Add(parent, null, null);
            // Thirty children overflow the 200 pixel form, so row 25 starts out of view.
            RequirementLightWeight[] kids = Enumerable.Range(0, 30).Select(i => new TestRequirement("C" + i, "Data")).ToArray();
            foreach (RequirementLightWeight kid in kids) list.Add(kid, parent, null);
            GridRow row = list.Rows[0].NestedRows[25];

            Click(list, Mid(list, list.Rows[0].NestedRows[1].Cells[0].Bounds));
            Assert.Same(kids[1], list.GetSelectedLightWeight());
            // Selecting a child of a collapsed parent expands the parent and scrolls until the row
            // fits fully inside the client area.
            list.Rows[0].Expanded = false;
            list.Select(kids[25]);
            Assert.True(list.Rows[0].Expanded && list.VScrollOffset > 0);
            Assert.InRange(list.PointFromGrid(row.Bounds.Location).Y, 0, list.ClientSize.Height - row.Bounds.Height);
            // The earlier click selection is kept, so both children are reported, in order of
            // selection.
            Assert.Equal(new[] { kids[1], kids[25] }, list.GetSelectedLightWeightList());
            list.ClearList();
            Assert.Null(list.GetSelectedLightWeight());

            list.SetMagicBarVisible(false);
            list.ClearList();
            list.Add(kids[0], null, null);
            list.Add(kids[1], null, null);
            // Without the magic bar, inserting after kids[0] puts kids[2] at index 1.
            list.Insert(kids[2], null, kids[0], null);
            Assert.Same(kids[2], list.Rows[1].Tag);

            // A drop after hovering at the bottom edge stops the autoscroll; so does leaving.
            object wrapper = typeof(RequirementsListView).GetField("mSandGridTableWrapper", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(list);
            Timer scroll = (Timer)wrapper.GetType().GetField("mScrollTimer", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(wrapper);
            // The drag point is 1 pixel above the list's bottom edge, in screen coordinates, where
            // the autoscroll timer starts.
            Point edge = list.PointToScreen(new Point(5, list.ClientSize.Height - 1));
            DragEventArgs drag = new DragEventArgs(new DataObject("x"), 0, edge.X, edge.Y, DragDropEffects.Copy, DragDropEffects.Copy);
            foreach (string step in new[] { "OnDragDrop", "OnDragLeave" })
            {
                // Each pass first restarts the timer with DragOver, then checks that drop, or
                // leaving, stops it.
                Call(list, "OnDragOver", drag);
                Assert.True(scroll.Enabled);
                // OnDragDrop takes the drag arguments, while OnDragLeave takes plain EventArgs.
                Call(list, step, step == "OnDragDrop" ? drag : EventArgs.Empty);
                Assert.False(scroll.Enabled);
            }
        }

        [Fact]
        public void ListEditRaisesListAfterEditAndTabReqListTabPressed()
        {
            RequirementsListView list = ShowMain();
            list.Add(new TestRequirement("A", "Data"), null, null);
            list.Add(new TestRequirement("B", "Data"), null, null);
            GridCell id = list.Rows[0].Cells[2];
            List<string> edits = new List<string>();
            int tabs = 0;
            // The handler cancels only the first edit, so the ID stays "A_ID" and the second,
            // identical edit is accepted.
            mMain.ListAfterEdit += (s, e) => { edits.Add(e.Tag + "=" + e.EditText); e.Cancel = edits.Count == 1; };
            mMain.ReqListTabPressed += (s, e) => tabs++;

            Edit(list, id.Bounds, "X");
            Assert.Equal("A_ID", id.Text);
            Edit(list, id.Bounds, "X");
            Assert.Equal("X", id.Text);
            Assert.Equal(new[] { "id=X", "id=X" }, edits);

            // With focus on cell 11 of row 0, Tab must count as an input key; otherwise WinForms
            // would move focus to the next control.
            list.FocusedElement = list.Rows[0].Cells[11];
            Assert.True((bool)Call(list, "IsInputKey", Keys.Tab));
            Call(list, "OnPreviewKeyDown", new PreviewKeyDownEventArgs(Keys.Tab));
            Call(list, "OnKeyDown", new KeyEventArgs(Keys.Tab));
            // The full preview, down and up sequence raises ReqListTabPressed once and moves focus
            // to the first cell of the next row.
            Call(list, "OnKeyUp", new KeyEventArgs(Keys.Tab));
            Assert.Equal(1, tabs);
            Assert.Same(list.Rows[1].Cells[0], list.FocusedElement);
        }

        [Fact]
        public void DescriptionEditorEndedWithEnterRaisesListAfterEditOnceAndCloses()
        {
            RequirementsListView list = ShowMain();
            list.Add(new TestRequirement("A", "Data"), null, null);
            GridCell description = list.Rows[0].Cells[3];
            List<string> edits = new List<string>();
            mMain.ListAfterEdit += (s, e) => edits.Add(e.Tag + "=" + e.EditText);

            Click(list, Mid(list, description.Bounds));
            // The description cell opens a separate MultiLineTextBox form instead of an in-place
            // TextBox.
            Call(list, "OnMouseDoubleClick", Mouse(Mid(list, description.Bounds)));
            MultiLineTextBox editor = Application.OpenForms.OfType<MultiLineTextBox>().Single();
            editor.EditText = "New text";
            // Enter in the editor commits once, disposes the form and writes the text back to the
            // cell.
            Call(editor.Controls.OfType<TextBox>().Single(), "OnKeyDown", new KeyEventArgs(Keys.Enter));
            Assert.Equal(new[] { "description=New text" }, edits);
            Assert.True(editor.IsDisposed);
            Assert.Equal("New text", description.Text);
        }

        [Fact]
        public void HeaderClickSortsAndRaisesSort()
        {
            RequirementsListView list = ShowMain();
            TestRequirement b = new TestRequirement("B", "Data"), a = new TestRequirement("A", "Data"), c = new TestRequirement("C", "Data");
            list.Add(b, null, null);
            list.Add(a, null, null);
            List<bool> sorts = new List<bool>();
            mMain.Sort += (s, e) => sorts.Add(e.Sort);

            // The point (10, 3) lies in the column header, so this click sorts.
            Click(list, new Point(10, 3));
            Assert.True(mMain.IsSorted());
            // B was added first; after sorting, A's row appears above it.
            Assert.True(list.Rows[1].Bounds.Y < list.Rows[0].Bounds.Y);
            list.Add(c, null, null);
            Assert.Same(c, list.Rows[2].Tag); // the magic bar stays the last row
            list.ClearList(); // a sorted grid gets no magic bar back
            list.Add(b, null, null);
            list.Add(a, null, null);
            // Rows after clearing keep insertion order b, a in the collection.
            Assert.Equal(new object[] { b, a }, list.Rows.Cast<GridRow>().Select(r => r.Tag));
            // Both the toolbar handler and ResetSort run; the Sort event sees true for the header
            // click and false for the reset.
            Call(mMain, "buttonItemResetSort_Click", null, EventArgs.Empty);
            list.ResetSort();
            Assert.False(mMain.IsSorted());
            Assert.True(list.Rows[0].Bounds.Y < list.Rows[1].Bounds.Y);
            Assert.Equal(new[] { true, false }, sorts);
        }

        [Fact]
        public void PropertyColumnsAndHeaderDragShowInGetVisibleColumns()
        {
            RequirementsListView list = ShowMain();
            // Property columns are tagged with StringList.PropPrefix plus the property name.
            string prop = StringList.PropPrefix + "P", moved = null;
            mMain.ColumnsReordered += (s, e) => moved = e.MovedColumn;
            // An index of -1 appends the new column at the end.
            list.AddPropertyColumn("P", -1);
            List<string> tags = list.GetVisibleColumns();
            Assert.Equal(prop, tags.Last());
            tags.Remove(prop);
            tags.Insert(0, prop);
            list.RearrangeColumns(tags.Select(t => new ColumnInfoLightWeight { Tag = t, Visible = t != "todo", Supported = true }).ToList());
            tags.Remove("todo");
            Assert.Equal(tags, list.GetVisibleColumns());
            list.RemovePropertyColumn("P");
            Assert.DoesNotContain(prop, list.GetVisibleColumns());

            // The drag starts over the first header and ends 5 pixels past the right edge of the
            // last one, moving that column to the end.
            Point start = new Point(5, 3), end = new Point(list.Columns.DisplayColumns.Sum(c => c.Width) + 5, 3);
            Cursor.Position = list.PointToScreen(start);
            Call(list, "OnMouseDown", Mouse(start));
            Call(list, "OnMouseMove", Mouse(end));
            Call(list, "OnMouseUp", Mouse(end));
            Assert.Equal("name", moved);
            Assert.Equal("name", list.GetVisibleColumns().Last());
        }

        [Fact]
        public void TreeRaisesTreeSelectAndAfterTreeEdit()
        {
            ShowMain();
            // Setting Checked shows the tree panel, and the explicit size gives the rows real
            // bounds.
            mMain.RequirementsControl.barBtnShowTree.Checked = true; // the tree panel starts hidden
            RequirementsTree tree = (RequirementsTree)mMain.RequirementTree;
            tree.Size = new Size(300, 300);
            IRequirementTreeView view = tree;
            view.Add(new TestRequirement(StringList.All, "Heading"), null, null);
            view.Add(new TestRequirement("Child", "Data"), (RequirementLightWeight)tree.Rows[0].Tag, null);
            GridRow root = tree.Rows[0], child = root.NestedRows[0];
            List<string> events = new List<string>();
            mMain.TreeSelect += (s, e) => events.Add("select " + view.GetSelectedRequirement().Name);
            mMain.AfterTreeEdit += (s, e) => { events.Add("edit " + e.EditText); e.Cancel = true; };

            // A collapsed child has empty bounds, so it must be expanded before Edit can target
            // it.
            Assert.True(child.Bounds.IsEmpty);
            view.Expand(null);
            Edit(tree, child.Bounds, "New");
            // Editing first selects the child, raising TreeSelect, and then raises AfterTreeEdit,
            // whose cancel keeps the old text.
            Assert.Equal(new[] { "select Child", "edit New" }, events);
            Assert.Equal("Child", child.Cells[0].Text);
            // The click falls 10 pixels left of the root's content, 5 pixels into the row, on the
            // expander, and collapses the root.
            Click(tree, tree.PointFromGrid(new Point(root.Cells[0].ContentBounds.X - 10, root.Bounds.Y + 5)));
            Assert.False(root.Expanded);
            Assert.True(child.Bounds.IsEmpty);
        }
    }
}
