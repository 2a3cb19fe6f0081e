/*
 * These tests drive the main control's toolbar items through the ToolStripItems linked to them,
 * and check panel visibility, check states, split layout and the events that are raised. Each test
 * gets a new 1000 by 700 form that holds one docked main control; the form is shown in the
 * constructor and disposed by xUnit through Dispose. Field reads designer fields by reflection,
 * Link maps such a BarItem to its ToolStripItem through Ui.Link, and Click calls PerformClick on
 * that item. Event handlers write into captured locals, so each assertion checks which events
 * fired and what they carried.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using RequirementDialogNet.Dialogs;
using Xunit;

namespace RequirementDialogNet.Tests
{
    /// <summary>A click on a BarItem is the PerformClick of the ToolStripItem it shows.</summary>
    public class BarTests : IDisposable
    {
        /// <summary>
        /// NonPublic is included so private designer fields are found; Instance alone keeps static
        /// fields out of the match.
        /// </summary>
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        /// <summary>
        /// Panel widths and the split arithmetic asserted below need a real client area to lay out
        /// in.
        /// </summary>
        private readonly Form mForm = new Form { ClientSize = new Size(1000, 700) };
        private readonly VRequirementMainControl mMain = new VRequirementMainControl { Dock = DockStyle.Fill };

        public BarTests()
        {
            mForm.Controls.Add(mMain);
            // Showing the form and pumping messages creates handles and runs pending layout before
            // any size or visibility is asserted.
            mForm.Show();
            Application.DoEvents();
        }

        public void Dispose() { mForm.Dispose(); }

        /// <summary>
        /// GetField looks only at the runtime type, so private fields declared on a base class are
        /// not found. A wrong name makes GetValue throw NullReferenceException, and a wrong T
        /// throws InvalidCastException.
        /// </summary>
        private static T Field<T>(object owner, string name) { return (T)owner.GetType().GetField(name, Any).GetValue(owner); }

        private ToolStripItem Link(object owner, string field) { return Ui.Link(mMain, Field<BarItem>(owner, field)); }

        private void Click(object owner, string field) { Link(owner, field).PerformClick(); }

        [Fact]
        public void ButtonsShowAndHideSettingsPropertiesAndTreePanels()
        {
            Control settings = Field<Control>(mMain, "dockPanelSettings");
            // The first click shows the settings panel and the second hides it again, so the
            // button works as a toggle.
            Click(mMain, "barBtnShowSettingsPanel");
            Assert.True(settings.Visible && settings.Parent == mMain && settings.Dock == DockStyle.Right && settings.Width == 520);
            Assert.True(((ToolStripButton)Link(mMain, "barBtnShowSettingsPanel")).Checked);
            Click(mMain, "barBtnShowSettingsPanel");
            // Both the panel and the BarCheckItem behind the button must be off after the second
            // click.
            Assert.False(settings.Visible || Field<BarCheckItem>(mMain, "barBtnShowSettingsPanel").Checked);

            RequirementsControl reqs = mMain.RequirementsControl;
            Click(reqs, "barBtnShowProperties");
            Assert.True(reqs.dockPanelProperties.Visible && reqs.barBtnShowProperties.Checked && reqs.dockPanelProperties.Height == 178);
            Click(reqs, "barBtnShowTree");
            Assert.True(reqs.splitContainerControl1.Panel1.Visible && reqs.barBtnShowTree.Checked);
        }

        [Fact]
        public void StackedSideBySideAndSplitterPositionLayOutTheSplit()
        {
            SplitContainerControl split = Field<SplitContainerControl>(mMain, "splitContainerControl1");
            BarCheckItem stacked = Field<BarCheckItem>(mMain, "barBtnViewStacked"), side = Field<BarCheckItem>(mMain, "barBtnViewSideBySide");
            // Stacked and side-by-side behave as an exclusive pair: checking one unchecks the
            // other and flips split.Horizontal.
            Click(mMain, "barBtnViewStacked");
            Assert.True(!split.Horizontal && stacked.Checked && !side.Checked && split.Panel2.Top >= split.Panel1.Bottom);
            Click(mMain, "barBtnViewSideBySide");
            Assert.True(split.Horizontal && !stacked.Checked && side.Checked);

            mMain.SetSplitterPosition(300);
            Assert.Equal(300, split.Panel1.Width);
            // A position of 10 is not kept: AdjustSplitterSizes resets it to half the split width,
            // e.g. a 1000 pixel split gives 500.
            mMain.SetSplitterPosition(10);
            mMain.AdjustSplitterSizes();
            Assert.Equal(split.Width / 2, mMain.GetSplitterPosition());
            Click(mMain, "barBtnShowDOPanel");
            Assert.False(split.Panel2.Visible);
        }

        [Fact]
        public void TypingInEitherFilterBoxRaisesFilterTextChangedWithItsSource()
        {
            string got = null;
            // Only the last event is kept, formatted as "Source:Text", so each assertion sees
            // which box raised it.
            mMain.FilterTextChanged += (s, e) => got = e.Source + ":" + e.Text;
            // Setting Text on the linked ToolStripItem stands for typing in the box.
            Ui.Link(mMain, mMain.RequirementsControl.barEditFilter).Text = "abc";
            Assert.Equal("Requirements:abc", got);
            Ui.Link(mMain, mMain.DiagnosticObjectsControl.barEditItem1).Text = "x";
            Assert.Equal("DiagObjects:x", got);
        }

        [Fact]
        public void ConflictFilterRaisesItsEventSetsImageEnablesClearHidesMoveButtons()
        {
            RequirementsControl reqs = mMain.RequirementsControl;
            string got = null;
            mMain.ComboBoxStatusFilterReq += (s, e) => got = e.Text;
            ToolStripItem clear = Link(reqs, "barBtnClearFilter");

            Ui.Link(mMain, reqs.barBtnFilterShowConflict).PerformClick();
            Assert.Equal(StringList.LinkedWithConflict, got);
            // Assert.Same compares references: the reset button must show the very image instance
            // of the active conflict filter.
            Assert.Same(reqs.barBtnFilterShowConflict.ImageOptions.Image, Ui.Link(mMain, reqs.barBtnResetFilter).Image);
            Assert.True(clear.Enabled && mMain.IsAnyListFilterActive());
            // With a list filter active, even a default MenuHelper leaves both move buttons
            // unavailable.
            mMain.EnableListView(new MenuHelper());
            Assert.False(Ui.Link(mMain, reqs.barBtnMoveLeft).Available || Ui.Link(mMain, reqs.barBtnMoveRight).Available);

            // Clearing raises the status filter event again with empty text and disables the clear
            // button.
            clear.PerformClick();
            Assert.Equal("", got);
            Assert.False(clear.Enabled || mMain.IsAnyListFilterActive());
        }

        [Fact]
        public void DiagnosticObjectStatusFilterRaisesComboBoxStatusFilterDO()
        {
            DiagnosticObjectsControl diag = mMain.DiagnosticObjectsControl;
            string got = null;
            mMain.ComboBoxStatusFilterDO += (s, e) => got = e.Text;
            BarCheckItem dangling = Field<BarCheckItem>(diag, "barBtnShowUnlinkedNotSatisfied");
            Ui.Link(mMain, dangling).PerformClick();
            Assert.Equal(StringList.DanglingReferences, got);
            Assert.True(dangling.Checked && !Field<BarCheckItem>(diag, "barBtnShowAll").Checked && Link(diag, "barBtnClearFilter").Enabled);
        }

        [Fact]
        public void SyncAndCsvButtonsRaiseTheirEventsWhileTheListIsNotEmpty()
        {
            // Each handler appends one letter and SwcSync appends its path count, so "DRIE2" means
            // four clicks in order, then two paths.
            string got = "";
            mMain.SynchronizeDiagObjects += delegate { got += "D"; };
            mMain.SynchronizeRequirements += delegate { got += "R"; };
            mMain.ImportCSV += delegate { got += "I"; };
            mMain.ExportCSV += delegate { got += "E"; };
            mMain.SwcSync += (s, e) => got += e.PathCount;
            foreach (string button in new[] { "barBtnDOFromReq", "barBtnReqFromDO", "barBtnCSVImport", "barBtnCSVExport" })
                Click(mMain, button);
            mMain.InvokeSwcSync(new[] { "a.arxml", "b.arxml" });
            // After the list is marked empty, the two clicks below add nothing to got.
            mMain.EnableListView(new MenuHelper { bEmptyList = true });
            Click(mMain, "barBtnDOFromReq");
            Click(mMain, "barBtnCSVExport");
            Assert.Equal("DRIE2", got);
        }

        [Fact]
        public void DiffTooltipShowsOverAListRowAndItsFooterTurnsTooltipsOff()
        {
            Click(mMain, "barBtnEnableTooltips");
            Assert.True(mMain.GetShowToolTip() && Field<BarCheckItem>(mMain, "barBtnEnableTooltips").Checked);
            RequirementsListView list = mMain.RequirementsControl.requirementsListView;
            mMain.RequirementListView.Add(new TestRequirement("ReqA", "Data") { DiffTooltip = "changed" }, null, null);
            Rectangle row = list.Rows[0].Bounds;
            // The pointer goes 20 pixels into row 0 at mid-height, converted from grid coordinates
            // to control and then screen coordinates.
            Cursor.Position = list.PointToScreen(list.PointFromGrid(new Point(row.X + 20, row.Y + row.Height / 2)));
            // The MouseEventArgs carry zero coordinates, so only the Cursor.Position set above
            // places the pointer over the row.
            Ui.Raise(list, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 0, 0, 0));

            // Single throws unless exactly one visible open form has a direct child whose text is
            // the requirement name.
            Form tip = Application.OpenForms.Cast<Form>().Single(f => f.Visible && f.Controls.Cast<Control>().Any(c => c.Text == "ReqA"));
            // The third child of the tooltip form is clicked; this turns tooltips off and hides
            // the form.
            Ui.Raise(tip.Controls[2], "OnClick", EventArgs.Empty);
            Assert.False(mMain.GetShowToolTip() || tip.Visible);
        }
    }
}
