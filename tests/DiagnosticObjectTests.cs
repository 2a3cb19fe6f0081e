using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Divelements.SandGrid;
using Divelements.SandGrid.Specialized;
using RequirementDialogNet.Dialogs;
using Xunit;

namespace RequirementDialogNet.Tests
{
    public class DiagnosticObjectTests
    {
        private static void WithControl(Action<VRequirementMainControl> test)
        {
            using (Form form = new Form())
            {
                VRequirementMainControl control = new VRequirementMainControl();
                form.Controls.Add(control);
                form.Show();
                test(control);
            }
        }

        private static DiagnosticObjectLightWeight DO(string name, string type)
        {
            return new DiagnosticObjectLightWeight(name, type);
        }

        [Fact]
        public void TreeFilesObjectsInFoldersAndSelectionRaisesTreeSelect()
        {
            WithControl(c =>
            {
                IDiagnosticObjectsTreeView view = c.DiagnosticObjectsTreeView;
                DiagnosticObjectTree tree = (DiagnosticObjectTree)view;
                DiagnosticObjectLightWeight vsg = DO("V", "Vsg"), routine = DO("R", "Routine");
                view.Clear();
                view.Add(DO("early", "Vsg"), null);
                view.AddVsgFolder();
                view.Add(vsg, null);
                view.Add(routine, null);
                Assert.Equal(2, tree.Rows[0].NestedRows.Count);
                Assert.Same(routine, tree.Rows[0].NestedRows[1].Tag);
                Assert.Same(vsg, tree.Rows[1].NestedRows[0].Tag);

                int raised = 0;
                c.DiagnosticObjectTreeSelect += (s, e) => raised++;
                view.Select(routine);
                Assert.Equal(1, raised);
                Assert.Same(routine, view.GetSelectedDiagnosticObject());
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
                GridCell cell = ((DiagnosticObjectTree)view).Rows[0].NestedRows[0].Cells[0];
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
                DiagnosticObjectMappingList list = (DiagnosticObjectMappingList)view;
                DiagnosticObjectLightWeight a = DO("A", "Routine"), b = DO("B", "Did"), child = DO("C", "Dtc");
                a.RequirementID = "R1";
                view.Clear();
                view.Add(a, null);
                view.Add(b, null);
                view.Add(child, a);
                Assert.Equal("R1", list.Rows[0].Cells[1].Text);

                int raised = 0;
                c.DiagListSelectionChanged += (s, e) => raised++;
                view.SelectElements(new List<DiagnosticObjectLightWeight> { a, child });
                Assert.Equal(new[] { a, child }, view.GetSelectedObjects());
                Assert.True(raised > 0);

                // Select takes the object alone and opens its parent.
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
                TestRequirement req = new TestRequirement("R", "Routine");
                req.AddService("A", true);
                req.AddService("B", true);
                req.AddService("C", false);
                req.Status = RequirementLightWeight.LinkStatus.Equal;
                GridRowCollection rows = c.RequirementsControl.requirementPropertyGrid.Rows;
                c.RequirementPropertyView.Select(req);
                GridRow services = RowNamed(rows, StringList.Services);
                Assert.Equal(3, services.NestedRows.Count);
                Assert.False(((GridCheckBoxCell)services.NestedRows[2].Cells[1]).Checked);

                req.Status = RequirementLightWeight.LinkStatus.NotLinked;
                c.RequirementPropertyView.Select(req);
                services = RowNamed(rows, StringList.Services);
                Assert.Equal("services", services.Tag);
                Assert.Equal("A,B", services.Cells[1].Text);
            });
        }

        private static GridRow RowNamed(GridRowCollection rows, string name)
        {
            foreach (GridRow row in rows)
            {
                if (row.Cells[0].Text == name) return row;
            }
            return null;
        }

        [Fact]
        public void DOListMenuEntriesRaiseLinkObjectsAndMappingViewEnablesButtons()
        {
            WithControl(c =>
            {
                List<LinkEventArgs.eType> types = new List<LinkEventArgs.eType>();
                c.LinkObjects += (s, e) => types.Add(e.Type);
                MenuHelperDiagObjects helper = new MenuHelperDiagObjects();
                foreach (string entry in new[] { StringList.LinkWithReq, StringList.SelectLinkedRequirement, StringList.Unlink })
                {
                    ClickContextMenuEntry(c.DiagnosticObjectsControl.diagnosticObjectMappingList1, () => c.ShowContextMenuDOList(0, 0, helper), entry);
                }
                Assert.Equal(new[] { LinkEventArgs.eType.Link, LinkEventArgs.eType.SelectLinkedReq, LinkEventArgs.eType.UnlinkDO }, types.ToArray());

                c.EnableMappingView(false, true);
                Assert.False(c.DiagnosticObjectsControl.barBtnLink.Enabled);
                Assert.True(c.DiagnosticObjectsControl.barBtnUnlink.Enabled);
            });
        }

        /// <summary>
        /// Mono's ContextMenu.Show runs a modal loop; an Idle handler inside it reaches the shown
        /// menu through the menu tracker of the topmost parent, closes the menu and clicks the entry.
        /// </summary>
        private static void ClickContextMenuEntry(Control owner, Action show, string text)
        {
            const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
            EventHandler idle = null;
            idle = (s, e) =>
            {
                Control root = owner;
                while (root.Parent != null) root = root.Parent;
                object tracker = typeof(Control).GetProperty("ActiveTracker", Any).GetValue(root);
                if (tracker == null) return;
                Application.Idle -= idle;
                ContextMenu menu = (ContextMenu)tracker.GetType().GetField("TopMenu", Any).GetValue(tracker);
                typeof(ContextMenu).GetMethod("Hide", Any).Invoke(menu, null);
                foreach (MenuItem item in menu.MenuItems)
                {
                    if (item.Text == text) item.PerformClick();
                }
            };
            Application.Idle += idle;
            show();
        }
    }
}
