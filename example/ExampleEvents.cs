/*
 * Hooks a console logger and the host's presenter work onto the requirement main control.
 * SubscribeEvents attaches one handler per event, and each handler writes a line through Log.
 * Mouse, Cell and Row build the text for that line, and Plain builds the handler for events whose
 * arguments carry nothing to print. Edit events go through StoreEdit, which writes the edited text
 * into a requirement and then refreshes its list and tree rows. Selection events go through
 * ShowSelected and EnableLinking, which set the toolbar and mapping buttons from what is selected.
 * These methods share mShown, mRoot, mRequirements and mCreated with ExampleForm.cs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Divelements.SandGrid;
using RequirementDialogNet;

namespace RequirementDialogExample
{
    /// <summary>
    /// Every event of VRequirementMainControl is subscribed (most are raised without a null
    /// check) and printed as one line on standard output. A few handlers also do the presenter's
    /// part: context menus, selection, creating requirements and storing edits.
    /// </summary>
    partial class ExampleForm
    {
        /// <summary>
        /// Called once, from the constructor, before any view is filled. A second call would attach
        /// every handler again, so each event would log and act twice.
        /// </summary>
        void SubscribeEvents()
        {
            // mControl is readonly, so inside the lambdas c and mControl always refer to the same
            // control.
            VRequirementMainControl c = mControl;
            // Only e.Type decides what is built; e.Mode is logged but ignored, so every mode
            // creates a new requirement directly under the root.
            c.CreateObject += (s, e) => { Log("CreateObject", $"type={e.Type} mode={e.Mode}"); CreateRequirement(e.Type); };
            c.CreateCopy += (s, e) => Log("CreateCopy", $"type={e.Type} mode={e.Mode}");
            c.DeleteObject += Plain("DeleteObject");
            c.ImportCSV += Plain("ImportCSV");
            c.ExportCSV += Plain("ExportCSV");
            // PathList may be null; the empty array makes the line read "paths=" instead of making
            // string.Join throw.
            c.SwcSync += (s, e) => Log("SwcSync", "paths=" + string.Join(";", e.PathList ?? new string[0]));
            c.SynchronizeDiagObjects += Plain("SynchronizeDiagObjects");
            c.SynchronizeSelectedDiagObjects += Plain("SynchronizeSelectedDiagObjects");
            c.SynchronizeRequirements += Plain("SynchronizeRequirements");
            c.SynchronizeSelectedRequirements += Plain("SynchronizeSelectedRequirements");
            // The requirement list menu is not tied to the selection: AllEnabled switches every
            // entry on.
            c.ContextMenuList += (s, e) => { Log("ContextMenuList", Mouse(e)); c.ShowContextMenuRequirementsList(e.X, e.Y, AllEnabled()); };
            c.ContextMenuColumnCustomize += (s, e) => { Log("ContextMenuColumnCustomize", Mouse(e)); c.ShowContextMenuColumnCustomize(e.X, e.Y); };
            c.ContextMenuDOList += (s, e) =>
            {
                Log("ContextMenuDOList", Mouse(e));
                // The diagnostic object menu, by contrast, is computed from the current selection
                // in both lists.
                List<DiagnosticObjectLightWeight> diagObjs = mControl.DiagnosticObjectMappingListView.GetSelectedObjects();
                // Any selected object whose status is not NotLinked counts, so selecting
                // EngineSpeed (Conflict) and P0300 (NotLinked) enables both Unlink and Select
                // linked.
                bool linked = diagObjs.Any(IsLinked);
                // ReqSelected needs at least one selected diagnostic object and a selected
                // requirement in the list, which is what a link needs.
                c.ShowContextMenuDOList(e.X, e.Y, new MenuHelperDiagObjects { ReqSelected = diagObjs.Any() && RequirementListView.GetSelectedLightWeight() != null,
                    EnableUnlink = linked, EnableSelectLinked = linked });
            };
            c.KeyDownList += (s, e) => Log("KeyDownList", $"key={e.KeyData}");
            c.KeyDownReq += (s, e) => Log("KeyDownReq", $"key={e.KeyData}");
            c.AfterTreeEdit += (s, e) =>
            {
                Log("AfterTreeEdit", Cell(e));
                e.Tag = StringTags.sName; // the tree edits names only
                // The tree's selected requirement is the one whose name was edited. StoreEdit
                // refreshes only the list and tree rows, so ShowSelected below refreshes the
                // property view.
                StoreEdit(RequirementTree.GetSelectedRequirement(), e);
                ShowSelected(RequirementTree.GetSelectedRequirement());
            };
            // Property view edits go to mShown, the requirement last passed to ShowSelected. If
            // that is null, StoreEdit cancels the edit.
            c.AfterPropEdit += (s, e) => { Log("AfterPropEdit", Cell(e)); StoreEdit(mShown, e); };
            // The combo box must be filled before the edit opens, so this runs on the before-edit
            // event and not after it.
            c.BeforePropEdit += (s, e) => { Log("BeforePropEdit", Cell(e)); FillDisplayFormats(e); };
            c.ListAfterEdit += (s, e) => { Log("ListAfterEdit", Cell(e)); StoreEdit(RequirementListView.GetSelectedLightWeight(), e); };
            c.ListBeforeEdit += (s, e) => { Log("ListBeforeEdit", Cell(e)); FillDisplayFormats(e); };
            c.CulomnCustomizeAfterEdit += (s, e) => Log("CulomnCustomizeAfterEdit", Cell(e));
            c.CulomnCustomizeBeforeEdit += (s, e) => Log("CulomnCustomizeBeforeEdit", Cell(e));
            // A list selection updates the property view and also the Link and Unlink buttons,
            // which depend on both lists.
            c.ReqListSelectionChanged += (s, e) => { Log("ReqListSelectionChanged", e.GetType().Name); ShowSelected(RequirementListView.GetSelectedLightWeight()); EnableLinking(); };
            c.FilterTextChanged += (s, e) => Log("FilterTextChanged", $"text={e.Text} source={e.Source}");
            // A tree selection updates only the property view; the link buttons keep their state.
            c.TreeSelect += (s, e) => { Log("TreeSelect", e.GetType().Name); ShowSelected(RequirementTree.GetSelectedRequirement()); };
            c.DiagnosticObjectTreeSelect += (s, e) => Log("DiagnosticObjectTreeSelect", e.GetType().Name);
            c.ColumnCustomizeUpDown += (s, e) => Log("ColumnCustomizeUpDown", $"up={e.Up}");
            // Move up, move down and delete depend on the selected column row, so the buttons are
            // recomputed on every selection change.
            c.ColumnCustomizeSelectionChanged += (s, e) => { Log("ColumnCustomizeSelectionChanged", e.GetType().Name); c.EnableListColumnCustomizeView(); };
            c.ColumnCustomizeCheck += (s, e) => Log("ColumnCustomizeCheck", Row(e));
            c.CreateUserDefinedProperty += Plain("CreateUserDefinedProperty");
            c.DeleteUserDefinedProperty += Plain("DeleteUserDefinedProperty");
            c.LinkObjects += (s, e) => Log("LinkObjects", $"type={e.Type}");
            c.RemoveObjectsWithDanglingReference += Plain("RemoveObjectsWithDanglingReference");
            c.ComboBoxStatusFilterDO += (s, e) => Log("ComboBoxStatusFilterDO", $"text={e.Text} source={e.Source}");
            c.ComboBoxStatusFilterReq += (s, e) => Log("ComboBoxStatusFilterReq", $"text={e.Text} source={e.Source}");
            c.DiagListSelectionChanged += (s, e) => { Log("DiagListSelectionChanged", e.GetType().Name); EnableLinking(); };
            c.SettingsChanged += (s, e) => Log("SettingsChanged", $"type={e.Type}");
            c.MoveLeft += Plain("MoveLeft");
            c.MoveRight += Plain("MoveRight");
            // mRoot is set by FillRequirements, so this handler relies on the data being filled
            // first.
            c.SelectRoot += (s, e) => { Log("SelectRoot", e.GetType().Name); RequirementTree.Select(mRoot, true); };
            c.Cut += Plain("Cut");
            c.Copy += Plain("Copy");
            c.Paste += Plain("Paste");
            c.ListMode += (s, e) => Log("ListMode", $"recursive={e.Recursive}");
            c.SetTodo += Plain("SetTodo");
            c.UnsetTodo += Plain("UnsetTodo");
            // Turning sorting off restores the list's own order. ShowSelected then recomputes the
            // toolbar for the same requirement.
            c.Sort += (s, e) => { Log("Sort", $"sort={e.Sort}"); if (!e.Sort) RequirementListView.ResetSort(); ShowSelected(mShown); };
            c.ReqListTabPressed += (s, e) =>
            {
                Log("ReqListTabPressed", e.GetType().Name);
                // Only a Tab from the very last cell creates a row; a Tab anywhere else is just
                // logged.
                if (RequirementListView.HasTheLastCellTheFocus())
                {
                    CreateRequirement(eRequirementType.eText); // as the magic bar does
                    // CreateRequirement has already selected the new row, so focus lands on its
                    // first cell and tabbing through the list keeps adding rows.
                    RequirementListView.SetFocusToFirstCellOfLastRow();
                }
            };
            c.ColumnsReordered += (s, e) => Log("ColumnsReordered", $"moved={e.MovedColumn}");
            c.DiagClassRelevanceCheck += (s, e) => Log("DiagClassRelevanceCheck", Row(e));
        }

        /// <summary>
        /// Writes one line per event to standard output, for example "Sort: sort=False".
        /// </summary>
        static void Log(string name, string args)
        {
            Console.WriteLine(name + ": " + args);
        }

        /// <summary>
        /// Returns a handler for events with plain EventArgs, which logs only the runtime type name
        /// of the arguments, for example "Cut: EventArgs".
        /// </summary>
        static EventHandler Plain(string name)
        {
            return (s, e) => Log(name, e.GetType().Name);
        }

        /// <summary>
        /// Gives text such as "button=Right x=120 y=45"; the coordinates are the ones later passed
        /// to the Show…ContextMenu calls.
        /// </summary>
        static string Mouse(MouseEventArgs e) { return $"button={e.Button} x={e.X} y={e.Y}"; }

        /// <summary>
        /// Shows only whether a combo box is attached, not what it contains.
        /// </summary>
        static string Cell(CellChangedArgs e)
        {
            return $"tag={e.Tag} text={e.EditText} combobox={e.ComboBox != null} cancel={e.Cancel}";
        }

        static string Row(GridRowCheckEventArgs e)
        {
            // A row with no cells logs an empty name instead of failing on Cells[0].
            return $"row={(e.Row.Cells.Count > 0 ? e.Row.Cells[0].Text : "")} checked={e.Row.Checked}";
        }

        static MenuHelper AllEnabled()
        {
            // Every flag is set to true and every creation entry is enabled, whatever is selected.
            var menu = new MenuHelper { bDelete = true, bLinkEnabled = true, bIsLinked = true, bCanPaste = true,
                bCanSynchronize = true, bSetTodo = true, bResetTodo = true };
            menu.EnableAllCreation(true);
            return menu;
        }

        /// <summary>
        /// Equal, Conflict, Dangling and End all count as linked; only NotLinked does not.
        /// </summary>
        static bool IsLinked(DiagnosticObjectLightWeight diagObj) { return diagObj.Status != DiagnosticObjectLightWeight.LinkStatus.NotLinked; }

        /// <summary>
        /// Link needs a requirement and a diagnostic object selected; Unlink a linked one of either.
        /// </summary>
        void EnableLinking()
        {
            // The first argument enables Link when both lists have a selection. The second enables
            // Unlink when any selected requirement or diagnostic object is linked. For example,
            // Rpm value (NotLinked) together with SelfTest (Equal) gives true and true.
            List<RequirementLightWeight> reqs = RequirementListView.GetSelectedLightWeightList();
            List<DiagnosticObjectLightWeight> diagObjs = mControl.DiagnosticObjectMappingListView.GetSelectedObjects();
            mControl.EnableMappingView(reqs.Any() && diagObjs.Any(),
                reqs.Any(r => r.Status != RequirementLightWeight.LinkStatus.NotLinked) || diagObjs.Any(IsLinked));
        }

        /// <summary>
        /// The selected requirement goes to the property view; the toolbar follows it.
        /// </summary>
        void ShowSelected(RequirementLightWeight req)
        {
            // Stored so that later property view edits (AfterPropEdit) and the Sort handler know
            // which requirement is shown.
            mShown = req;
            mControl.RequirementPropertyView.Select(req);
            // Neither null nor the root may be deleted, linked or moved.
            bool editable = req != null && req != mRoot;
            // bEmptyList is true while mRequirements holds only the root. After FillRequirements
            // it holds seven entries, so it is false.
            mControl.EnableListView(new MenuHelper { bDelete = editable, bLinkEnabled = editable, bCanMoveLeft = editable, bCanMoveRight = editable,
                bIsLinked = editable && req.Status != RequirementLightWeight.LinkStatus.NotLinked, bEmptyList = mRequirements.Count < 2 });
        }

        /// <summary>
        /// A new requirement of the asked type under the root, with an ID from the settings' prefix.
        /// </summary>
        void CreateRequirement(eRequirementType type)
        {
            // eIoControl takes its name from StringToken. Every other type drops the first
            // character of the enum name, so eText becomes "Text".
            string typeName = type == eRequirementType.eIoControl ? StringToken.IOControl : type.ToString().Substring(1);
            // The counter is incremented before use and never decreases, so the first new
            // requirement gets 1 and every later one gets a new suffix.
            mCreated++;
            // With the "REQ_" prefix from FillSettings, the third text requirement is named "New
            // Text 3" and gets the ID "REQ_103".
            var req = new SampleRequirement("New " + typeName + " " + mCreated,
                mControl.SettingsView.GetPrefixID() + (100 + mCreated), typeName, mRoot);
            // Add places the new requirement after the root's last child in both the tree and the
            // list.
            Add(req);
            RequirementListView.Select(null); // Select adds to the selection
            RequirementListView.Select(req);
        }

        /// <summary>
        /// Stores an edited cell or property row (e.Tag names it) and refreshes the row; an edit
        /// of something that cannot be changed here is cancelled.
        /// </summary>
        void StoreEdit(RequirementLightWeight req, CellChangedArgs e)
        {
            string text = e.EditText;
            // Switching on null when there is no requirement sends the edit straight to the
            // default branch, where it is cancelled.
            switch (req == null ? null : e.Tag)
            {
                case StringTags.sName: req.Name = text; break;
                case StringTags.sId: req.ID = text; break;
                case StringTags.sDescription: req.Description = text; break;
                case StringTags.sBitLength: req.BitLength = text; break;
                case StringTags.sDisplayFormat: req.DisplayFormat = text; break;
                case StringTags.sCode: req.Code = text; break;
                case StringTags.sSemantics: req.Semantics = text; break;
                case StringTags.sVSGs: req.VehicleSystemGroups = text; break;
                case StringTags.sDiagClass: req.DiagnosticClass = text; break;
                case StringTags.sServices:
                    // The cell holds a comma-separated list of names. Each service is checked
                    // exactly when its trimmed name appears in the list, so "StartRoutine,
                    // StopRoutine" unchecks RequestRoutineResults, and names that match no service
                    // are ignored.
                    string[] names = text.Split(',').Select(n => n.Trim()).ToArray();
                    foreach (ServiceLightWeight service in req.GetServices()) service.Checked = names.Contains(service.Name);
                    break;
                case string tag when tag.StartsWith(StringPrefix.Service):
                    // A per-service row sets only the service whose prefixed name equals the tag;
                    // the exact text "true" checks it and any other text unchecks it.
                    foreach (ServiceLightWeight service in req.GetServices().Where(sv => StringPrefix.Service + sv.Name == tag)) service.Checked = text == "true";
                    break;
                default:
                    // A tag with no case above and without PropPrefix cannot be stored. Returning
                    // here also skips the row refresh below.
                    if (req == null || e.Tag == null || !e.Tag.StartsWith(StringList.PropPrefix))
                    {
                        e.Cancel = true;
                        return;
                    }
                    // Stripping the prefix gives back the property name, so PropPrefix + "Owner"
                    // updates the Owner property.
                    req.UpdateProperty(e.Tag.Substring(StringList.PropPrefix.Length), text, null);
                    break;
            }
            // Both views are refreshed because the same requirement can appear as a list row and
            // as a tree node.
            RequirementListView.Update(req);
            RequirementTree.Update(req);
        }

        void FillDisplayFormats(CellChangedArgs e)
        {
            // Only a display format cell that has a combo box is filled; every other before-edit
            // event is left alone.
            if (e.ComboBox != null && e.Tag == StringTags.sDisplayFormat)
            {
                // Clearing first keeps the four formats from piling up each time the cell is
                // edited again.
                e.ComboBox.Items.Clear();
                e.ComboBox.Items.AddRange(DisplayFormats);
            }
        }
    }
}
