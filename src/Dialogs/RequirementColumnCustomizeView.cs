using DevExpress.XtraEditors;
using Divelements.SandGrid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace RequirementDialogNet.Dialogs
{
    public class RequirementColumnCustomizeView : SandGrid , IRequirementColumnCustomizeView
    {
        private SandGridTableWrapper mSandGridTableWrapper;

        public VRequirementMainControl mTableParent;

        private IContainer components;

        public RequirementColumnCustomizeView()
        {
            this.InitializeComponent();
        }

        public RequirementColumnCustomizeView(IContainer container)
        {
            container.Add(this);
            this.InitializeComponent();
        }

        private void InitializeTableWrapper()
        {
            mSandGridTableWrapper = new SandGridTableWrapper(mTableParent, this, true, true);            
            mSandGridTableWrapper.MagicBarClickedEvent += this.MagicBarClick;
            mSandGridTableWrapper.MagicBarText = StringList.MagicBarTextColumnCustomize;
        }

        public VRequirementMainControl MainControl
        {
            get { return mTableParent; }
            set
            {
                mTableParent = value;
                // The wrapper is built only for a non-null parent. Until then, ReArrangeColumns,
                // SetBackColor and the selection helpers that use the wrapper cannot work.
                if (value == null)
                    return;
                InitializeTableWrapper();
            }
        }

        private void MagicBarClick(object sender, MouseEventArgs e)
        {
            // Only left clicks are forwarded to the parent control.
            if(e.Button == MouseButtons.Left)
                mTableParent.MagicBarClickColumnCustomize(sender, e);
        }

        public void ReArrangeColumns(List<ColumnInfoLightWeight> columnInfos)
        {
            Color readOnlyForeColor = Color.Gray;
            // The selection is captured before Clear() wipes the rows, so the same columns can be
            // re-selected on the rebuilt rows. Matching uses List.Contains on the
            // ColumnInfoLightWeight objects, so it only carries over if the caller passes back
            // equal instances.
            List<ColumnInfoLightWeight> selectedLightWeights = GetSelectedColumnInfos();

            mSandGridTableWrapper.Clear();
            
            foreach (ColumnInfoLightWeight column in columnInfos)
            {
                GridRow row = new GridRow();                
                row.AllowEditing = true;
                row.Checked = column.Visible;
                // The row is added to the grid before its cells are filled, so the Cells[index]
                // lookups below rely on each cell being appended in order: 0 name, 1 namespace
                // (always empty), 2 value type, 3 property type.
                mSandGridTableWrapper.AddRow(row);
                row.Tag = column;

                GridCell nameCell = new GridCell();
                row.Cells.Add(nameCell);                
                row.Cells[0].Text = column.Name;
                if (selectedLightWeights.Contains(column))
                    row.Cells[0].Selected = true;

                GridCell nameSpaceCell = new GridCell();
                row.Cells.Add(nameSpaceCell);
                row.Cells[1].Text = "";

                GridCell valueTypeCell = new GridCell();
                row.Cells.Add(valueTypeCell);
                row.Cells[2].Text = column.ValueType;

                GridCell propertyTypeCell = new GridCell();
                row.Cells.Add(propertyTypeCell);
                row.Cells[3].Text = column.PropertyType;

                // Read-only columns are only greyed out; the row stays editable and its checkbox
                // is still set from Visible.
                if (column.IsReadOnly())
                {
                    row.Cells[0].ForeColor = readOnlyForeColor;
                    row.Cells[2].ForeColor = readOnlyForeColor;
                    row.Cells[3].ForeColor = readOnlyForeColor;
                }
            }
        }

        public void SetBackColor(Color backColor, Color alternateBackColor)
        {
            this.BackColor = backColor;
            mSandGridTableWrapper.SetBackColor(backColor, alternateBackColor);
        }

        /// <summary>
        /// Returns the selected rows of the sandgrid table
        /// </summary>
        /// <returns>Sandgrid table row reference</returns>
        public List<GridRow> GetSelectedRows()
        {
            List<GridRow> selectedRows = new List<GridRow>();
            // SelectedElements holds cells, so a row with several selected cells would appear more
            // than once; the Contains check keeps each row once, in selection order.
            for (int i = 0; i < base.SelectedElements.Count; i++)
            {
                GridCell cell = base.SelectedElements[i] as GridCell;
                if (cell != null && !selectedRows.Contains(cell.ParentRow))
                {
                    selectedRows.Add(cell.ParentRow);
                }
            }
            return selectedRows;
        }

        /// <summary>
        /// Returns the selected rows of the column info lightweight
        /// </summary>
        /// <returns>That will be identified as the tag of the grid row tag</returns>
        public List<ColumnInfoLightWeight> GetSelectedColumnInfos()
        {
            List<ColumnInfoLightWeight> infos = new List<ColumnInfoLightWeight>();
            List<GridRow> selectedRows = GetSelectedRows();
            foreach( GridRow row in selectedRows)
            {
                ColumnInfoLightWeight info = GetLightWeight(row);
                // Rows with no ColumnInfoLightWeight tag add a single null entry here.
                if ( !infos.Contains(info))
                {
                    infos.Add(info);
                }
            }
            return infos;
        }

        /// <summary>
        /// Returns if the selection can move up (not the the first row and is selected correctly)
        /// </summary>
        /// <remarks>Condition if single select or multi select is in progress</remarks>
        /// <returns></returns>
        public bool CanMoveUp()
        {
            List<GridRow> rows = GetSelectedRows();
            if (rows.Count > 0)
            {
                // With a selection but no rows, this reports that the move is allowed.
                if (this.Rows.Count <= 0)
                    return true;
                // Moving up is blocked only when the first row is part of the selection, whether
                // one row or several are selected.
                return !rows.Contains(this.Rows[0]);
            }
            return false;

        }

        /// <summary>
        /// Returns true if the moving down is allowed.
        /// </summary>
        /// <remarks>Condition if single select or multi select is in progress</remarks>
        /// <returns></returns>
        public bool CanMoveDown()
        {
            List<GridRow> rows = GetSelectedRows();
            if (rows.Count > 0)
            {
                // we dont want to select the last row with the position property
                if (this.Rows.Count <= 0)
                    return true;
                // Checks the second-to-last grid row, not the last, so moving down stays blocked
                // once a selected row sits just above the final row. With 5 rows, Rows[3] is
                // tested; the last row is never moved past.
                return !rows.Contains(this.Rows[this.Rows.Count-2]);
            }
            return false;
        }

        /// <summary>
        /// Returns if the selected infos contains any propertylikecolumn or not
        /// </summary>
        /// <remarks>Presumes that deleted properties are propertylikecolumns and cant be restored</remarks>
        /// <returns>If it can be deleted</returns>
        public bool CanDeleteSelected()
        {
            List<ColumnInfoLightWeight> selected = GetSelectedColumnInfos();
            foreach (ColumnInfoLightWeight info in selected)
            {
                // Any selected column whose Tag text lacks the property prefix blocks deletion of
                // the whole selection. Null infos (rows without a ColumnInfoLightWeight tag) are
                // skipped. An empty selection yields true.
                if (info != null && !info.Tag.ToString().Contains(StringList.PropPrefix))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Returns the row in the mouse position on the sandgrid table
        /// </summary>
        /// <returns>Row with the given mouse position x and y</returns>
        private GridRow GetRowToMousePosition()
        {
            // called before the mouse selection happen - change if used on selection time
            System.Drawing.Point point = base.PointToClient(MousePosition);
            // Reads the current cursor position, so the result depends on when this is called
            // relative to the click that changed the selection.
            Point p = base.PointToGrid(point);
            GridCell cell = base.GetElementAt(p) as GridCell;
            GridRow row = cell == null ? null : cell.ParentRow;
            return row;
        }

        /// <summary>
        /// Gets the info from the given row's tag
        /// </summary>
        /// <param name="row">Row reference</param>
        /// <returns>Null or the cotanining information</returns>
        private ColumnInfoLightWeight GetLightWeight(GridRow row)
        {
            if (row == null)
                return null;
            return row.Tag as ColumnInfoLightWeight;
        }

        public void SelectToMousePosition()
        {
            GridRow row = GetRowToMousePosition();
            ColumnInfoLightWeight info = GetLightWeight(row);
            List<GridRow> selectedRows = GetSelectedRows();
            foreach (GridRow selectedRow in selectedRows)
            {
                ColumnInfoLightWeight selectedInfo = GetLightWeight(selectedRow);
                // If the row under the mouse is already selected, the existing selection,
                // including a multi-selection, is kept. A click on empty space gives a null info,
                // and the selection is left unchanged.
                if (selectedInfo == info)
                    return;
            }
            if(info != null)
            {
                // Clears other selections first, so exactly one row ends up selected.
                mSandGridTableWrapper.RemoveCurrentSelections();
                mSandGridTableWrapper.SelectCell(row.Cells[0]);
            }
        }

        public void SelectLastProperty()
        {
            // Assumes at least one row exists; with none, length - 1 is -1 and the indexer throws.
            int length = mSandGridTableWrapper.GetRows().Length;
            GridRow row = mSandGridTableWrapper.GetRows()[length - 1];
            if (row != null)
                mSandGridTableWrapper.SelectCell(row.Cells[0]);
        }
        
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
        }
        
        #endregion
    }
}
