/*
 * These tests cover the diagnostic-object views: the folder tree, the mapping list, the
 * requirement property grid and the list's context menu. Each test runs inside Ui.WithControl and
 * drives the views through their interfaces, then casts to the concrete grids to inspect rows,
 * tags and cell images. DO builds a lightweight object from a name and a type string; the type
 * decides where the tree files it. Mouse input reaches the property grid through Ui.Raise, which
 * calls the protected On* handlers with points computed from cell bounds.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Divelements.SandGrid;
using Divelements.SandGrid.Specialized;
using RequirementDialogNet.Dialogs;
using Xunit;
using static RequirementDialogNet.Tests.Ui;

namespace RequirementDialogNet.Tests
{
    public class DiagnosticObjectTests
    {
        private static DiagnosticObjectLightWeight DO(string name, string type) => new DiagnosticObjectLightWeight(name, type);

        [Fact]
        public void TreeFilesObjectsInFoldersAndSelectionRaisesTreeSelect()
        {
            WithControl(c =>
            {
                IDiagnosticObjectsTreeView view = c.DiagnosticObjectsTreeView;
                var tree = (DiagnosticObjectTree)view;
                DiagnosticObjectLightWeight vsg = DO("V", "Vsg"), routine = DO("R", "Routine");
                view.Clear();
                // This Vsg object is added before AddVsgFolder, so it stays in the first top-level
                // row; that puts routine second there, at NestedRows[1].
                view.Add(DO("early", "Vsg"), null);
                view.AddVsgFolder();
                // After AddVsgFolder, Vsg objects go into the second top-level row.
                view.Add(vsg, null);
                view.Add(routine, null);
                Assert.Same(routine, tree.Rows[0].NestedRows[1].Tag);
                Assert.Same(vsg, tree.Rows[1].NestedRows[0].Tag);

                int raised = 0;
                c.DiagnosticObjectTreeSelect += (s, e) => raised++;
                // Selecting by object raises DiagnosticObjectTreeSelect exactly once.
                view.Select(routine);
                Assert.Equal(1, raised);
                Assert.Same(routine, view.GetSelectedDiagnosticObject());
                // Selecting the Vsg folder row selects no object, so the object list comes back
                // empty.
                view.SelectTopLevelFolder(true);
                Assert.Same(tree.Rows[1], tree.SelectedElements[0]);
                Assert.Empty(view.GetSelectedDiagnosticObjectList());
            });
        }

        [Fact]
        public void CollapsingAClassRowClosesItsBookAndListsIt()
        {
            WithControl(c =>
            {
                IDiagnosticObjectsTreeView view = c.DiagnosticObjectsTreeView;
                DiagnosticObjectLightWeight cls = DO("C", "Class");
                view.Clear();
                view.Add(cls, null);
                view.Add(DO("R", "Routine"), cls);
                // The class row sits under a top-level folder row, hence Rows[0].NestedRows[0].
                GridCell cell = ((DiagnosticObjectTree)view).Rows[0].NestedRows[0].Cells[0];
                // The class cell's image tracks the expansion state, and only collapsed class
                // objects are reported as collapsed.
                view.Expand(cls, true);
                Assert.Same(ImageHelper.GetImageDOToStatus(cls, true), cell.Image);
                Assert.Empty(view.GetCollapsedDiagnosticObjects());
                view.Expand(cls, false);
                Assert.Same(ImageHelper.GetImageDOToStatus(cls, false), cell.Image);
                Assert.Equal(new[] { cls }, view.GetCollapsedDiagnosticObjects());
            });
        }

        [Fact]
        public void MappingListSelectsNamedObjectsAndRaisesDiagListSelectionChanged()
        {
            WithControl(c =>
            {
                IDiagnosticObjectMappingListView view = c.DiagnosticObjectMappingListView;
                var list = (DiagnosticObjectMappingList)view;
                DiagnosticObjectLightWeight a = DO("A", "Routine"), b = DO("B", "Did"), child = DO("C", "Dtc");
                // The requirement ID is shown in column 1 of the mapping list.
                a.RequirementID = "R1";
                view.Clear();
                view.Add(a, null);
                view.Add(b, null);
                view.Add(child, a);
                Assert.Equal("R1", list.Rows[0].Cells[1].Text);

                int raised = 0;
                c.DiagListSelectionChanged += (s, e) => raised++;
                // Only "at least once" is asserted, because selecting two elements may raise the
                // event more than once.
                view.SelectElements(new List<DiagnosticObjectLightWeight> { a, child });
                Assert.Equal(new[] { a, child }, view.GetSelectedObjects());
                Assert.True(raised > 0);

                // Select replaces the earlier selection and expands the parent row of a nested
                // child.
                view.Select(child);
                Assert.Equal(new[] { child }, view.GetSelectedObjects());
                Assert.True(list.Rows[0].Expanded);
            });
        }

        [Fact]
        public void PropertyGridShowsServicesAsCheckBoxesWhenLinkedAndAsTextWhenNot()
        {
            WithControl(c =>
            {
                var req = new TestRequirement("R", "Routine");
                // Services A and B are on and C is off; with status Equal, row 4 lists each
                // service as a check-box row.
                req.AddService("A", true);
                req.AddService("B", true);
                req.AddService("C", false);
                req.Status = RequirementLightWeight.LinkStatus.Equal;
                var grid = c.RequirementsControl.requirementPropertyGrid;
                c.RequirementPropertyView.Select(req);
                GridRow services = grid.Rows[4];
                Assert.Equal(3, services.NestedRows.Count);
                Assert.False(((GridCheckBoxCell)services.NestedRows[2].Cells[1]).Checked);

                CellChangedArgs edit = null;
                c.AfterPropEdit += (s, e) => edit = e;
                // The grid needs a real size, or the cell bounds used as click targets below would
                // be empty.
                grid.Size = new Size(300, 300); // the dock panel stand-in gives it none
                Rectangle r = services.NestedRows[0].Cells[1].Bounds;
                // The click lands at the cell's horizontal middle, 2 pixels below its top edge.
                var click = new MouseEventArgs(MouseButtons.Left, 1, r.X + r.Width / 2, r.Y + 2, 0);
                foreach (string name in new[] { "OnMouseDown", "OnMouseUp" })
                {
                    Raise(grid, name, click);
                }
                // Toggling the checked box for A reports a tag of the service prefix plus the
                // name, with edit text "false".
                Assert.Equal(StringPrefix.Service + "A", edit.Tag);
                Assert.Equal("false", edit.EditText);

                req.Status = RequirementLightWeight.LinkStatus.NotLinked;
                // When not linked, row 4 is tagged "services" and shows only the enabled services,
                // comma-joined.
                c.RequirementPropertyView.Select(req);
                Assert.Equal("services", grid.Rows[4].Tag);
                Assert.Equal("A,B", grid.Rows[4].Cells[1].Text);

                c.BeforePropEdit += (s, e) => e.Cancel = e.Tag == "description"; // a read-only requirement
                r = grid.Rows[2].Cells[1].Bounds;
                click = new MouseEventArgs(MouseButtons.Left, 1, r.X + r.Width / 2, r.Y + 2, 0);
                // A double-click on the description cell would open a MultiLineTextBox form; the
                // cancelling BeforePropEdit handler must prevent that.
                foreach (string name in new[] { "OnMouseDown", "OnMouseUp", "OnMouseDoubleClick" })
                {
                    Raise(grid, name, click);
                }
                Assert.Empty(Application.OpenForms.OfType<MultiLineTextBox>());
            });
        }

        [Fact]
        public void DOListMenuEntriesRaiseLinkObjectsAndMappingViewEnablesButtons()
        {
            WithControl(c =>
            {
                var types = new List<LinkEventArgs.eType>();
                c.LinkObjects += (s, e) => types.Add(e.Type);
                foreach (string entry in new[] { StringList.LinkWithReq, StringList.SelectLinkedRequirement, StringList.Unlink })
                {
                    // The lambda shows the menu again for each entry before ContextMenus.Click
                    // picks that entry by its text.
                    ContextMenus.Click(c.DiagnosticObjectsControl.diagnosticObjectMappingList1, () => c.ShowContextMenuDOList(0, 0, new MenuHelperDiagObjects()), entry);
                }
                // The entries map to Link, SelectLinkedReq and UnlinkDO in the order clicked.
                Assert.Equal(new[] { LinkEventArgs.eType.Link, LinkEventArgs.eType.SelectLinkedReq, LinkEventArgs.eType.UnlinkDO }, types.ToArray());

                // Here the first flag disables Link and the second enables Unlink.
                c.EnableMappingView(false, true);
                Assert.False(c.DiagnosticObjectsControl.barBtnLink.Enabled);
                Assert.True(c.DiagnosticObjectsControl.barBtnUnlink.Enabled);
            });
        }
    }
}
