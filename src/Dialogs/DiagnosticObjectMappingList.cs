using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Divelements.SandGrid;

namespace RequirementDialogNet.Dialogs
{
    /// <summary>
    /// The list of diagnostic objects with the IDs of their linked requirements. Its three columns
    /// (object, "requirementID", "details") come from DiagnosticObjectsControl's designer code.
    /// </summary>
    public class DiagnosticObjectMappingList : SandGrid, IDiagnosticObjectMappingListView
    {
        /// <summary>
        /// Map of diagnostic object to gridRow
        /// </summary>
        private Dictionary<DiagnosticObjectLightWeight, DiagnosticObjectTreeRow> mRowsToLightweights =
          new Dictionary<DiagnosticObjectLightWeight, DiagnosticObjectTreeRow>();

        //----------------------------------------------------------
        public DiagnosticObjectMappingList()
        {
        }

        //----------------------------------------------------------
        public DiagnosticObjectMappingList(IContainer container)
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
        }

        //---------------------------------------------------------
        public void Add(DiagnosticObjectLightWeight diagObj, DiagnosticObjectLightWeight parent)
        {
            DiagnosticObjectTreeRow row = new DiagnosticObjectTreeRow(diagObj);
            for (int i = 0; i < 3; i++)
            {
                GridCell cell = new GridCell("");
                // needed for mapping between grid and diagnostic object
                cell.Tag = diagObj;
                row.Cells.Add(cell);
            }

            DiagnosticObjectTreeRow parentRow = GetRow(parent);
            // Dictionary.Add throws if diagObj is already present, so each object can be added
            // only once until Clear.
            mRowsToLightweights.Add(diagObj, row);
            (parentRow != null ? parentRow.NestedRows : Rows).Add(row);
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
                row.Cells[0].Image = ImageHelper.GetImageDOToStatus(diagObj, row.Expanded);
                row.Cells[1].Text = diagObj.RequirementID;
                row.Cells[2].Text = diagObj.Details;
            }
        }

        //--------------------------------------------------------
        public void Expand(DiagnosticObjectLightWeight diagObject)
        {
            DiagnosticObjectTreeRow row = GetRow(diagObject);
            if (row != null)
            {
                row.Expanded = true;
            }
        }

        //--------------------------------------------------------------
        public List<DiagnosticObjectLightWeight> GetSelectedObjects()
        {
            return SandGridHelper.GetDiagnosticObjects(SelectedElements);
        }

        //-----------------------------------------------------------
        public void Select(DiagnosticObjectLightWeight lw)
        {
            DiagnosticObjectTreeRow row = GetRow(lw);
            if (row == null)
            {
                SelectedElements.Clear();
            }
            else
            {
                // SelectElement selects the cell alone and focuses it.
                SelectElement(row.Cells[0]);
                SandGridHelper.ExpandParentsAndEnsureVisible(row);
            }
        }

        //-----------------------------------------------------------
        public void SelectElements(List<DiagnosticObjectLightWeight> lwList)
        {
            SelectedElements.Clear();
            foreach (DiagnosticObjectLightWeight lw in lwList)
            {
                DiagnosticObjectTreeRow row = GetRow(lw);
                if (row != null)
                {
                    row.Cells[0].Selected = true;
                }
            }
        }

        //-----------------------------------------------------------
        public void SetColumnWidth(int i, int width)
        {
            Columns[i].Width = width;
        }

        //-----------------------------------------------------------
        public void SelectToMousePosition()
        {
            Point currentClientPos = this.PointToClient(Control.MousePosition);
            Point gridPoint = this.PointToGrid(currentClientPos);

            // Rows and cells both carry the object in their Tag.
            GridElement currentElement = GetElementAt(gridPoint);
            DiagnosticObjectLightWeight currentlwObject = (currentElement != null) ? currentElement.Tag as DiagnosticObjectLightWeight : null;

            // If the row under the mouse already belongs to the selection, the selection is kept,
            // so a right click on a multi-selection does not reduce it to one row.
            foreach (GridElement element in SelectedElements)
            {
                if (element.Tag == currentlwObject)
                {
                    return;
                }
            }

            // Select clears the selection first, also when there is no row under the mouse.
            Select(currentlwObject);
        }
    }
}
