/*
 * These tests check how MenuHelper flags map onto the requirements toolbar and context menu, and
 * how key and mouse input on the views is forwarded as events. Most tests run in Ui.WithControl
 * and read the Enabled and Visibility of DevExpress bar items directly. Context-menu entries are
 * picked by their StringList text through ContextMenus.Click, and input goes through Ui.Raise into
 * the protected On* handlers. CreationFlagsAloneCountAsAddEntries uses a MenuHelper with no
 * control.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using RequirementDialogNet.Dialogs;
using Xunit;
using static RequirementDialogNet.Tests.Ui;

namespace RequirementDialogNet.Tests
{
    public class MenuAndKeyTests
    {
        [Fact]
        public void EnableListViewEnablesTheEditButtonsTheMenuHelperAllows()
        {
            WithControl(control =>
            {
                RequirementsControl rc = control.RequirementsControl;
                MenuHelper helper = new MenuHelper();
                helper.bDelete = true;
                helper.bCanMoveLeft = true;
                // Only delete, move-left and empty-list are set; every other flag keeps its
                // default.
                helper.bEmptyList = true;

                control.EnableListView(helper);

                Assert.True(rc.barBtnDelete.Enabled);
                Assert.True(rc.barBtnMoveLeft.Enabled);
                Assert.False(rc.barBtnMoveRight.Enabled);
                // With bEmptyList set, Link and CSV export are disabled even though the helper
                // names neither of them.
                Assert.False(control.DiagnosticObjectsControl.barBtnLink.Enabled);
                // The export item is a private field, so it is read by reflection.
                BarItem export = (BarItem)typeof(VRequirementMainControl)
                    .GetField("barBtnCSVExport", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(control);
                Assert.False(export.Enabled);
                // No text filter is set, so the move buttons stay visible;
                // EnableListViewHidesTheMoveButtonsWhileATextFilterIsSet shows the opposite case.
                Assert.Equal(BarItemVisibility.Always, rc.barBtnMoveLeft.Visibility);

                // A helper that disables an entry leaves it disabled.
                control.EnableListView(new MenuHelper());
                Assert.False(rc.barBtnDelete.Enabled);
                Assert.False(rc.barBtnMoveLeft.Enabled);
            });
        }

        [Fact]
        public void ListContextMenuEntriesRaiseTheirEvents()
        {
            WithControl(control =>
            {
                Cursor.Position = new Point(0, 0); // off the list's column headers
                MenuHelper helper = new MenuHelper();
                // Every flag is switched on so that each entry clicked below is enabled.
                helper.EnableAllCreation(true);
                helper.bCreateCopy = helper.bDelete = helper.bSetTodo = helper.bResetTodo = true;
                helper.bCanMoveLeft = helper.bCanMoveRight = helper.bCanCutCopy = helper.bCanPaste = true;
                helper.bLinkEnabled = helper.bIsLinked = helper.bCanSynchronize = true;
                var raised = new System.Collections.Generic.List<string>();
                control.CreateObject += (s, e) => raised.Add("Create " + e.Type + " " + e.Mode);
                control.CreateCopy += (s, e) => raised.Add("Copy " + e.Mode);
                control.DeleteObject += (s, e) => raised.Add("Delete");
                control.SetTodo += (s, e) => raised.Add("SetTodo");
                control.UnsetTodo += (s, e) => raised.Add("UnsetTodo");
                control.MoveLeft += (s, e) => raised.Add("MoveLeft");
                control.Cut += (s, e) => raised.Add("Cut");
                control.Paste += (s, e) => raised.Add("Paste");
                control.LinkObjects += (s, e) => raised.Add("Link " + e.Type);
                // The handler records whether the sender is the control itself.
                control.SynchronizeSelectedDiagObjects += (s, e) => raised.Add("Sync " + (s == control));
                string[] entries = { StringList.AddDtc, StringList.CreateCopy, StringList.Delete, StringList.SetTodo,
                    StringList.ResetTodo, StringList.MoveLeft, StringList.Cut, StringList.Paste, StringList.LinkWithDO,
                    StringList.Unlink, StringList.SelectLinkedDO, StringList.UpdateDiagnosticObjects };
                foreach (string entry in entries)
                {
                    // The lambda shows the menu again for each entry before that entry is clicked.
                    ContextMenus.Click(control.RequirementsControl.requirementsListView,
                        () => control.ShowContextMenuRequirementsList(0, 0, helper), entry);
                }

                // The order matches the entries array. Unlink from the requirements list reports
                // UnlinkReq, whereas the diagnostic-object list reports UnlinkDO.
                Assert.Equal(new[] { "Create eDtc eList", "Copy eList", "Delete", "SetTodo", "UnsetTodo", "MoveLeft",
                    "Cut", "Paste", "Link Link", "Link UnlinkReq", "Link SelectLinkedDO", "Sync True" }, raised.ToArray());
            });
        }

        [Fact]
        public void MagicBarClickCreatesATextRequirementFromTheMagicLine()
        {
            WithControl(control =>
            {
                CreateEventArgs created = null;
                control.CreateObject += (s, e) => created = e;
                RequirementsListView list = control.RequirementsControl.requirementsListView;
                // The last row is the magic bar; the click goes 5 pixels into it, at mid-height.
                Rectangle bar = list.Rows[list.Rows.Count - 1].Bounds;
                Point p = list.PointFromGrid(new Point(bar.X + 5, bar.Y + bar.Height / 2));

                // A right click creates nothing; only a left click creates a text requirement in
                // magic-line mode.
                Raise(list, "OnMouseClick", new MouseEventArgs(MouseButtons.Right, 1, p.X, p.Y, 0));
                Assert.Null(created);
                Raise(list, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0));
                Assert.Equal(eRequirementType.eText, created.Type);
                Assert.Equal(eCreationMode.eMagicLine, created.Mode);
            });
        }

        [Fact]
        public void EnableListViewHidesTheMoveButtonsWhileATextFilterIsSet()
        {
            WithControl(control =>
            {
                RequirementsControl rc = control.RequirementsControl;
                // Any text in the filter edit counts as an active text filter.
                rc.barEditFilter.EditValue = "abc";
                control.EnableListView(new MenuHelper());
                Assert.Equal(BarItemVisibility.Never, rc.barBtnMoveLeft.Visibility);
                Assert.Equal(BarItemVisibility.Never, rc.barBtnMoveRight.Visibility);
            });
        }

        [Fact]
        public void CreationFlagsAloneCountAsAddEntries()
        {
            MenuHelper helper = new MenuHelper();
            // Copy, move and cut/copy flags are not add entries, so AtLeastOneAddIsEnabled stays
            // false.
            helper.bCreateCopy = helper.bCanMoveLeft = helper.bCanCutCopy = true;
            Assert.False(helper.AtLeastOneAddIsEnabled());

            // EnableAllCreation turns on creation only and leaves delete and paste off.
            helper.EnableAllCreation(true);
            Assert.True(helper.AtLeastOneAddIsEnabled());
            Assert.False(helper.bDelete);
            Assert.False(helper.bCanPaste);
        }

        [Fact]
        public void ListKeysRaiseKeyDownListAndPropertyAndDiagnosticObjectKeysKeyDownReq()
        {
            WithControl(control =>
            {
                Keys list = Keys.None, req = Keys.None;
                control.KeyDownList += (s, e) => list = e.KeyData;
                control.KeyDownReq += (s, e) => req = e.KeyData;

                // Keys on the list go to KeyDownList, while keys on the property grid, tree and
                // mapping list go to KeyDownReq and overwrite req each time.
                Raise(control.RequirementsControl.requirementsListView, "OnKeyDown", new KeyEventArgs(Keys.Delete));
                Assert.Equal(Keys.Delete, list);

                Raise(control.RequirementsControl.requirementPropertyGrid, "OnKeyDown", new KeyEventArgs(Keys.F2));
                Assert.Equal(Keys.F2, req);
                Raise(control.DiagnosticObjectsControl.diagnosticObjectTree1, "OnKeyDown", new KeyEventArgs(Keys.Up));
                Assert.Equal(Keys.Up, req);
                Raise(control.DiagnosticObjectsControl.diagnosticObjectMappingList1, "OnKeyDown", new KeyEventArgs(Keys.Down));
                Assert.Equal(Keys.Down, req);
                // No later key touched list, so it still holds Delete.
                Assert.Equal(Keys.Delete, list);
            });
        }

        [Fact]
        public void OneCtrlCOnTheListRaisesOneKeyDownListAndOtherPreviewedKeysNone()
        {
            WithControl(control =>
            {
                int count = 0;
                Keys keys = Keys.None;
                control.KeyDownList += (s, e) => { count++; keys = e.KeyData; };
                RequirementsListView list = control.RequirementsControl.requirementsListView;

                // A plain C or Tab preview raises nothing.
                Raise(list, "OnPreviewKeyDown", new PreviewKeyDownEventArgs(Keys.C));
                Raise(list, "OnPreviewKeyDown", new PreviewKeyDownEventArgs(Keys.Tab));
                Assert.Equal(0, count);

                // One key press reaches the list as PreviewKeyDown, then KeyDown.
                Raise(list, "OnPreviewKeyDown", new PreviewKeyDownEventArgs(Keys.Control | Keys.C));
                Raise(list, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.C));
                // Preview and KeyDown together raise exactly one KeyDownList, carrying the full
                // Control+C key data.
                Assert.Equal(1, count);
                Assert.Equal(Keys.Control | Keys.C, keys);
            });
        }
    }
}
