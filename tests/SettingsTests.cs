/*
 * Drives the settings, diagnostic-class, column-customize and tree-bar parts of the main control
 * through simulated input and checks which events each action raises, and in what order. Mouse and
 * keyboard input is produced by calling the controls' protected On* methods through Ui.Raise, and
 * grid coordinates are turned into client points with PointFromGrid before being sent. Values set
 * through ISettingsView are checked to stay silent, while the same kind of change made through the
 * controls raises SettingsChanged. Bar buttons are clicked through the ToolStripItem that Ui.Link
 * finds for them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Divelements.SandGrid;
using RequirementDialogNet.Dialogs;
using Xunit;
using static RequirementDialogNet.Tests.Ui;

namespace RequirementDialogNet.Tests
{
    public class SettingsTests
    {
        /// <summary>
        /// Builds a single-click event with no wheel delta at p, which must already be in the
        /// target control's client coordinates.
        /// </summary>
        private static MouseEventArgs Mouse(MouseButtons button, Point p)
        {
            return new MouseEventArgs(button, 1, p.X, p.Y, 0);
        }

        private static void Click(Control grid, Point gridPoint)
        {
            // The On* handlers take client points, so the grid-space point is converted first; a
            // down followed by an up makes one full click.
            Point p = ((SandGridBase)grid).PointFromGrid(gridPoint);
            Raise(grid, "OnMouseDown", Mouse(MouseButtons.Left, p));
            Raise(grid, "OnMouseUp", Mouse(MouseButtons.Left, p));
        }

        /// <summary>The row's check box sits just left of its first cell's content.</summary>
        private static void ClickCheckBox(Control grid, GridRow row)
        {
            Rectangle content = row.Cells[0].ContentBounds;
            // Eight pixels left of and four below the content's top-left corner, which puts the
            // click over the check box rather than the cell text.
            Click(grid, new Point(content.X - 8, content.Y + 4));
        }

        private static NameQualifierPair Pair(string name)
        {
            // The qualifier is the name plus Q, so a selected variant can be identified from its
            // qualifier alone; for example, Sport gives SportQ.
            return new NameQualifierPair { Name = name, Qualifier = name + "Q" };
        }

        private static List<ColumnInfoLightWeight> NameAndOwner()
        {
            // Name is visible and comes first, and Owner carries the property prefix in its Tag,
            // which the after-edit event later reports.
            return new List<ColumnInfoLightWeight> {
                new ColumnInfoLightWeight { Tag = "name", Name = "Name", Visible = true },
                new ColumnInfoLightWeight { Tag = StringList.PropPrefix + "Owner", Name = "Owner" } };
        }

        [Fact]
        public void UserChangesRaiseSettingsChangedButSettersDoNot()
        {
            WithControl(control =>
            {
                var changes = new List<SettingsChangedArgs.eType>();
                control.SettingsChanged += (s, e) => changes.Add(e.Type);
                ISettingsView view = control.SettingsView;
                // These setter calls must not count as user changes, so the list of changes stays
                // empty.
                view.SetPrefixID("REQ_");
                view.FillVariantList(new List<NameQualifierPair> { Pair("Base"), Pair("Sport") });
                view.SelectVariantByName("Base");
                Assert.Empty(changes);
                // No data type has been chosen yet, so the getter gives null.
                Assert.Null(view.GetSelectedDataType());

                // Typing a new prefix into the text box is a user change and raises PrefixId.
                control.SettingsControl.textBoxIDPrefix.Text = "SYS_";
                ComboBox variants = control.SettingsControl.comboBoxVariant;
                // A Down key on the variant combo moves the selection from Base to Sport and
                // raises Variant after PrefixId.
                Raise(variants, "OnKeyDown", new KeyEventArgs(Keys.Down));
                Assert.Equal(new[] { SettingsChangedArgs.eType.PrefixId, SettingsChangedArgs.eType.Variant }, changes.ToArray());
                Assert.Equal("SYS_", view.GetPrefixID());
                Assert.Equal("SportQ", view.GetSelectedVariant().Qualifier);
            });
        }

        [Fact]
        public void DiagClassCheckRaisesDiagClassRelevanceCheckUntilReadOnly()
        {
            WithControl(control =>
            {
                var checks = new List<GridRow>();
                control.DiagClassRelevanceCheck += (s, e) => checks.Add(e.Row);
                control.SettingsView.AddDiagClassRelevance("Body", true);
                RelevantDiagnosticClassList list = control.SettingsControl.RelevantDiagnosticClassList();
                GridRow row = list.Rows[0];

                // The click raises DiagClassRelevanceCheck with that row and turns the row, added
                // as checked, to unchecked.
                ClickCheckBox(list, row);
                Assert.Same(row, Assert.Single(checks));
                Assert.False(row.Checked);

                // Once read-only is set, a second click raises nothing and leaves the row
                // unchanged.
                control.SettingsView.SetDiagClassRelevanceReadOnly();
                ClickCheckBox(list, row);
                Assert.Single(checks);
                Assert.False(row.Checked);
            });
        }

        [Fact]
        public void ColumnViewRaisesItsEventsAndTheBarFollowsTheSelection()
        {
            WithControl(control =>
            {
                var events = new List<string>();
                control.ColumnCustomizeSelectionChanged += (s, e) => events.Add("selection");
                control.ColumnCustomizeCheck += (s, e) => events.Add("check " + e.Row.Cells[0].Text);
                control.ColumnCustomizeUpDown += (s, e) => events.Add("up " + e.Up);
                // ReArrangeColumns fills the view with one row per column info, giving Name at
                // index 0 and Owner at index 1.
                control.RequirementColumnCustomizeView.ReArrangeColumns(NameAndOwner());
                RequirementColumnCustomizeView view = control.ColumnCustomizeControl.requirementColumnCustomizeView;
                Rectangle first = view.Rows[0].Cells[0].Bounds;
                // Clicking the centre of row 0 raises the selection event, and the check-box click
                // on row 1 then raises the check event with Owner's text.
                Click(view, new Point(first.X + first.Width / 2, first.Y + first.Height / 2));
                ClickCheckBox(view, view.Rows[1]);

                // With the top row selected, move up and delete are disabled while move down and
                // new property stay enabled.
                control.EnableListColumnCustomizeView();
                ColumCustomizeControl columns = control.ColumnCustomizeControl;
                Assert.False(columns.barBtnMoveUp.Enabled || columns.barBtnDelete.Enabled);
                Assert.True(columns.barBtnMoveDown.Enabled && columns.barBtnNewProperty.Enabled);
                // Move down raises ColumnCustomizeUpDown with Up false.
                Ui.Link(columns, columns.barBtnMoveDown).PerformClick();

                // The edit handlers are attached only now, so the earlier steps cannot add before
                // or after entries.
                control.CulomnCustomizeBeforeEdit += (s, e) => events.Add("before");
                control.CulomnCustomizeAfterEdit += (s, e) => events.Add("after " + e.Tag + "=" + e.EditText);
                Point owner = view.PointFromGrid(view.Rows[1].Cells[0].ContentBounds.Location);
                // A double click just inside Owner's content opens a single TextBox editor, and
                // leaving the view ends the edit, reporting the row's Tag with the typed text.
                Raise(view, "OnMouseDoubleClick", Mouse(MouseButtons.Left, owner + new Size(4, 4)));
                view.Controls.OfType<TextBox>().Single().Text = "Holder";
                Raise(view, "OnLeave", EventArgs.Empty);
                // Of the two mouse-ups that follow, only the right-button release adds a menu
                // entry.
                control.ContextMenuColumnCustomize += (s, e) => events.Add("menu " + e.Button);
                Raise(view, "OnMouseUp", Mouse(MouseButtons.Left, Point.Empty));
                Raise(view, "OnMouseUp", Mouse(MouseButtons.Right, Point.Empty));
                Assert.Equal(new[] { "selection", "check Owner", "up False", "before", "after __Property__Owner=Holder", "menu Right" }, events);
            });
        }

        [Fact]
        public void RightMouseDownInTheColumnViewSelectsTheRowUnderThePointerAlone()
        {
            WithControl(control =>
            {
                control.ColumnCustomizeSelectionChanged += delegate { };
                control.RequirementColumnCustomizeView.ReArrangeColumns(NameAndOwner());
                // Owner is selected first, so the check below shows that the right click replaces
                // the selection rather than adding to it.
                control.RequirementColumnCustomizeView.SelectLastProperty();
                RequirementColumnCustomizeView view = control.ColumnCustomizeControl.requirementColumnCustomizeView;
                // The cursor is placed four pixels inside row 0's first cell, the same point the
                // event carries, so both name the Name row.
                Cursor.Position = view.PointToScreen(view.PointFromGrid(view.Rows[0].Cells[0].Bounds.Location + new Size(4, 4)));
                Raise(view, "OnMouseDown", Mouse(MouseButtons.Right, view.PointToClient(Cursor.Position)));
                Assert.Equal("name", control.RequirementColumnCustomizeView.GetSelectedColumnInfos().Single().Tag);
            });
        }

        [Fact]
        public void TreeBarButtonsRaiseSelectRootAndListModeForTheWiredTree()
        {
            WithControl(control =>
            {
                var events = new List<string>();
                control.SelectRoot += (s, e) => events.Add("root");
                control.ListMode += (s, e) => events.Add("recursive " + e.Recursive);
                // The bar must host the same tree that the main control exposes as
                // RequirementTree.
                RequirementsTreeBar bar = control.RequirementsControl.requirementsTreeBar1;
                Assert.Same(control.RequirementsControl.requirementsTree1, control.RequirementTree);
                Assert.Same(bar, control.RequirementsControl.requirementsTree1.Parent);

                // Show all raises SelectRoot, while show recursive and show only children raise
                // ListMode with Recursive true and false.
                Ui.Link(bar, bar.barBtnShowAll).PerformClick();
                Ui.Link(bar, bar.barBtnShowRecursive).PerformClick();
                Ui.Link(bar, bar.barBtnShowOnlyChildren).PerformClick();
                Assert.Equal(new[] { "root", "recursive True", "recursive False" }, events);
            });
        }
    }
}
