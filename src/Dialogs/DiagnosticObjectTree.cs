/*
 * Shows diagnostic objects as a tree view whose top level holds a folder row for unassigned
 * objects and, after AddVsgFolder, a second folder. A dictionary maps each added object to its
 * row, and Add, Update, Expand, Select and GetCollapsedDiagnosticObjects all find rows through
 * GetRow, so an object not added since the last Clear is silently ignored. Clear has to run before
 * objects are added, since it creates the unassigned folder that Add falls back to. Selection is
 * read back from SelectedElements through SandGridHelper.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Divelements.SandGrid;

namespace RequirementDialogNet.Dialogs
{
    /// <summary>
    /// The tree of diagnostic objects, under the folders "unassigned" and "vsg".
    /// </summary>
    public class DiagnosticObjectTree : SandTreeView, IDiagnosticObjectsTreeView
    {
        /// <summary>
        /// Map of diagnostic object to gridRow
        /// </summary>
        private Dictionary<DiagnosticObjectLightWeight, DiagnosticObjectTreeRow> mRowsToLightweights =
          new Dictionary<DiagnosticObjectLightWeight, DiagnosticObjectTreeRow>();

        /// <summary>
        /// The folder rows carry no Tag, so they give no diagnostic object.
        /// </summary>
        private GridRow mUnassignedFolder;
        /// <summary>
        /// Null until AddVsgFolder runs and again after each Clear; while it is null, a Vsg without
        /// a parent row goes to the unassigned folder.
        /// </summary>
        private GridRow mVsgFolder;

        //----------------------------------------------------------
        public DiagnosticObjectTree()
        {
        }

        //----------------------------------------------------------
        public DiagnosticObjectTree(IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);
        }

        //-----------------------------------------------------------
        public void Clear()
        {
            Rows.Clear();
            mRowsToLightweights.Clear();
            // After Clear the tree holds only the new unassigned folder; the vsg folder has to be
            // added again with AddVsgFolder.
            mVsgFolder = null;
            mUnassignedFolder = new GridRow(StringList.Unassigned);
            Rows.Add(mUnassignedFolder);
        }

        //-----------------------------------------------------------
        public void AddVsgFolder()
        {
            // Appended after the unassigned folder; a second call adds another folder and the
            // field keeps only the newer one.
            mVsgFolder = new GridRow(StringList.VSGs);
            Rows.Add(mVsgFolder);
        }

        //---------------------------------------------------------
        public void Add(DiagnosticObjectLightWeight diagObj, DiagnosticObjectLightWeight parent)
        {
            // GetRow gives null for a null parent or one not yet added, so a parent must be added
            // before its children or they land in a folder.
            GridRow parentRow = GetRow(parent);
            if (parentRow == null)
            {
                // Without a parent a Vsg goes to the vsg folder when there is one, anything else
                // to the unassigned folder.
                parentRow = (diagObj.Type == "Vsg" && mVsgFolder != null) ? mVsgFolder : mUnassignedFolder;
            }

            // A tree row has a single cell, and only that cell carries the object in its Tag.
            DiagnosticObjectTreeRow row = new DiagnosticObjectTreeRow(diagObj);
            row.Cells.Add(new GridCell(diagObj.Name));
            row.Cells[0].Tag = diagObj;
            // Dictionary.Add throws if diagObj is already present, so each object can be added
            // only once until Clear.
            mRowsToLightweights.Add(diagObj, row);
            (parentRow != null ? parentRow.NestedRows : Rows).Add(row);
            // Runs after the dictionary entry is made; otherwise GetRow would not find the row and
            // the cell would stay without its status image.
            Update(diagObj);
        }

        //------------------------------------------------------------
        private DiagnosticObjectTreeRow GetRow(DiagnosticObjectLightWeight diagObj)
        {
            DiagnosticObjectTreeRow row = null;
            if (diagObj != null)
            {
                mRowsToLightweights.TryGetValue(diagObj, out row);
            }
            return row;
        }

        //-------------------------------------------------------------
        public void Update(DiagnosticObjectLightWeight diagObj)
        {
            DiagnosticObjectTreeRow row = GetRow(diagObj);
            if (row != null)
            {
                row.Cells[0].Text = diagObj.Name;
                // The image depends on the expanded state, and Expand does not refresh it, so
                // Update has to be called again after expanding or collapsing.
                row.Cells[0].Image = ImageHelper.GetImageDOToStatus(diagObj, row.Expanded);
            }
        }

        //--------------------------------------------------------
        public void Expand(DiagnosticObjectLightWeight diagObject, bool expand)
        {
            DiagnosticObjectTreeRow row = GetRow(diagObject);
            if (row != null)
            {
                // Passing false collapses the row; objects not in the tree are ignored.
                row.Expanded = expand;
            }
        }

        //-----------------------------------------------------------
        public void SelectTopLevelFolder(bool bVSG)
        {
            // With bVSG true and no vsg folder, nothing is selected and the current selection
            // stays as it is.
            GridRow folder = bVSG ? mVsgFolder : mUnassignedFolder;
            if (folder != null)
            {
                SelectElement(folder);
            }
        }

        //-----------------------------------------------------------
        public void Select(DiagnosticObjectLightWeight diagObject)
        {
            DiagnosticObjectTreeRow row = GetRow(diagObject);
            if (row != null)
            {
                // Unlike the mapping list, an unknown object leaves the current selection
                // unchanged here.
                SelectElement(row);
                SandGridHelper.ExpandParentsAndEnsureVisible(row);
            }
        }

        //--------------------------------------------------------------
        public DiagnosticObjectLightWeight GetSelectedDiagnosticObject()
        {
            List<DiagnosticObjectLightWeight> list = GetSelectedDiagnosticObjectList();
            // Returns null when nothing is selected; if several rows are selected, only the first
            // listed object is returned.
            return list.Count > 0 ? list[0] : null;
        }

        //--------------------------------------------------------------
        public List<DiagnosticObjectLightWeight> GetSelectedDiagnosticObjectList()
        {
            return SandGridHelper.GetDiagnosticObjects(SelectedElements);
        }

        //--------------------------------------------------------------
        public List<DiagnosticObjectLightWeight> GetCollapsedDiagnosticObjects()
        {
            List<DiagnosticObjectLightWeight> list = new List<DiagnosticObjectLightWeight>();
            foreach (KeyValuePair<DiagnosticObjectLightWeight, DiagnosticObjectTreeRow> pair in mRowsToLightweights)
            {
                // Only object rows that have children and are collapsed count; leaves never do,
                // and the folder rows are not in the dictionary.
                if (pair.Value.NestedRows.Count > 0 && !pair.Value.Expanded)
                {
                    list.Add(pair.Key);
                }
            }
            return list;
        }
    }
}
