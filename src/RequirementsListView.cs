/*
 * Shows requirements as a tree of grid rows and keeps a map from each requirement object to its
 * row, so lookup, update and selection go through that map instead of searching the grid.
 * Assigning MainControl creates the table wrapper that holds top-level rows, clears selections and
 * runs the magic bar, so that must happen before adding, clearing or selecting null. Columns are
 * kept in mColumns by tag; property columns get tags made of StringList.PropPrefix plus the
 * property name, which lets them be renamed, removed and reordered apart from the default columns.
 */
namespace RequirementDialogNet
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.Drawing;
    using Divelements.SandGrid;

    public class RequirementsListView : SandGrid, IRequirementListView
    {
        /// <summary>
        /// Created by InitializeTableWrapper when MainControl gets a non-null value; top-level rows
        /// go in through it, nested rows straight onto their parent row.
        /// </summary>
        private SandGridTableWrapper mSandGridTableWrapper;
        public VRequirementMainControl mTableParent;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Keyed by column tag; default columns come in through AddDefaultColumn, property columns
        /// through AddPropertyColumn.
        /// </summary>
        private Dictionary<object, GridColumn> mColumns = new Dictionary<object, GridColumn>();
        /// <summary>
        /// Filled only by Add and Insert and emptied only by ClearList; GetRow finds a requirement
        /// only if it is in here.
        /// </summary>
        private Dictionary<RequirementLightWeight, RequirementListGridRow> mRowsToLightweights = new Dictionary<RequirementLightWeight, RequirementListGridRow>();

        public RequirementsListView()
        {
            InitializeComponent();
        }

        //IRequirementListView
        public void OnSorted()
        {
        }

        public bool IsSorted()
        {
            return SortColumn != null;
        }

        public void ResetSort()
        {
            SortColumn = null;
        }

        /// <summary>
        /// Selects each given requirement in turn, then reads back what is actually selected; if
        /// nothing is, for example because none of them had a row, the first cell of the first row
        /// is selected instead.
        /// </summary>
        public void SelectObjects(List<RequirementLightWeight> lwList)
        {
            foreach(RequirementLightWeight lw in lwList)
            {
                Select(lw);
            }

            lwList = GetSelectedLightWeightList();

            if(lwList.Count == 0)
            {
                SelectFirst();
            }
        }

        public void SelectFirst()
        {
            GridRow firstRow = (Rows.Count > 0) ? this.Rows[0] : null;

            if(firstRow != null)
            {
                GridCell firstCell = (firstRow.Cells.Count > 0) ? firstRow.Cells[0] : null;

                if(firstCell != null)
                {
                    firstCell.Selected = true;
                }
            }
        }

        public void SetBackColor(Color backColor, Color alternateBackColor)
        {
            this.BackColor = backColor;
            mSandGridTableWrapper.SetBackColor(backColor, alternateBackColor);
        }

        public VRequirementMainControl MainControl
        {
            get { return mTableParent; }
            // A null value only clears the reference and leaves any existing wrapper in place;
            // each non-null assignment builds a new wrapper and subscribes to its magic bar event.
            set
            {
                mTableParent = value;

                if(value == null)
                {
                    return;
                }

                InitializeTableWrapper();
            }
        }

        private RequirementListGridRow CreateRow(RequirementLightWeight req, List<ColumnInfoLightWeight> columnInfo)
        {
            RequirementListGridRow row = new RequirementListGridRow(req, columnInfo);
            row.Expanded = true;
            row.Tag = req;

            return row;
        }

        /// <summary>
        /// A null or unknown parent puts the row at top level through the wrapper. The map entry is
        /// added last, so adding the same requirement twice throws from Dictionary.Add after the
        /// second row is already in the grid.
        /// </summary>
        public void Add(RequirementLightWeight req, RequirementLightWeight parent, List<ColumnInfoLightWeight> columnInfo)
        {
            RequirementListGridRow row = CreateRow(req, columnInfo);

            RequirementListGridRow parentRow = GetRow(parent, Rows);

            if(parentRow != null)
            {
                parentRow.NestedRows.Add(row);
            }
            else
            {
                mSandGridTableWrapper.AddRow(row);
            }

            mRowsToLightweights.Add(req, row);
        }

        public void Insert(RequirementLightWeight req, RequirementLightWeight parent, RequirementLightWeight previous, List<ColumnInfoLightWeight> columnInfo)
        {
            RequirementListGridRow row = CreateRow(req, columnInfo);
            
            RequirementListGridRow parentRow = GetRow(parent, Rows);
            RequirementListGridRow previousRow = GetRow(previous, Rows);
            
            if(parentRow != null)
            {
                int count = parentRow.NestedRows.Count;
                // The new row goes right after previous, or first if previous is null or has no
                // row. For example, with three children and previous at index 2, index becomes 3,
                // equal to count, so the row is appended; with previous at index 0 it is inserted
                // at 1.
                int index = (previousRow != null) ? (parentRow.NestedRows.IndexOf(previousRow) + 1) : 0;

                if(index == count)
                {
                    parentRow.NestedRows.Add(row);
                }
                else
                {
                    parentRow.NestedRows.Insert(index, row);
                }
            }
            else
            {
                // Same placement rule for top-level rows, using the wrapper's length and row
                // indices.
                int count = mSandGridTableWrapper.GetLength();
                int index = (previousRow != null) ? (mSandGridTableWrapper.GetIndexOfRow(previousRow) + 1) : 0;

                if(index == count)
                {
                    mSandGridTableWrapper.AddRow(row);
                }
                else
                {
                    mSandGridTableWrapper.AddRow(index, row);
                }
            }

            mRowsToLightweights.Add(req, row);
        }

        public void Update(RequirementLightWeight req)
        {
            RequirementListGridRow row = GetRow(req, Rows);

            if(row != null)
            {
                row.Update();
            }
        }

        /// <summary>
        /// The row is found through the map only; a null or never-added requirement yields null.
        /// </summary>
        private RequirementListGridRow GetRow(RequirementLightWeight req, GridRowCollection rows)
        {
            if(req == null)
            {
                return null;
            }

            RequirementListGridRow row = null;
            mRowsToLightweights.TryGetValue(req, out row);
            return row;
        }

        /// <summary>
        /// Null clears all selections through the wrapper. Otherwise the row's first cell is
        /// selected and focused and its parents are expanded so it can be seen; a requirement
        /// without a row is ignored.
        /// </summary>
        public void Select(RequirementLightWeight req)
        {
            if(req == null)
            {
                mSandGridTableWrapper.RemoveCurrentSelections();
                return;
            }

            RequirementListGridRow row = GetRow(req, Rows);

            if(row != null)
            {
                row.Cells[0].Selected = true;
                FocusedElement = row.Cells[0];
                SandGridHelper.ExpandParentsAndEnsureVisible(row);
            }
        }

        /// <summary>
        /// If the requirement under the mouse is already among the selected ones, the selection is
        /// kept. Otherwise all selections are cleared and only the requirement under the mouse is
        /// selected, or nothing when the mouse is not over a requirement cell. Two nulls also count
        /// as a match, so a selected element without a requirement tag keeps the selection when the
        /// mouse is over empty space.
        /// </summary>
        public void SelectToMousePosition()
        {
            Point currentClientPos = this.PointToClient(Control.MousePosition);
            Point gridPoint = this.PointToGrid(currentClientPos);

            GridCell currentCell = GetElementAt(gridPoint) as GridCell;
            RequirementLightWeight currentlwObject = (currentCell != null) ? currentCell.Tag as RequirementLightWeight : null;

            for(int i = 0; i < SelectedElements.Count; ++i)
            {
                GridCell cell = SelectedElements[i] as GridCell;
                RequirementLightWeight lw = (cell != null) ? cell.Tag as RequirementLightWeight : null;

                if(lw == currentlwObject)
                {
                    return;
                }
            }

            Select(null);

            if(currentlwObject != null)
            {
                Select(currentlwObject);
            }
        }

        /// <summary>
        /// Clears the map as well as the grid so GetRow, Contains and Update find no stale rows.
        /// </summary>
        public void ClearList()
        {
            mRowsToLightweights.Clear();
            mSandGridTableWrapper.Clear();
        }

        /// <summary>
        /// Returns the tag of the first selected element, or null when nothing is selected or that
        /// tag is not a requirement.
        /// </summary>
        public RequirementLightWeight GetSelectedLightWeight()
        {
            if(SelectedElements.Count == 0)
            {
                return null;
            }

            return SelectedElements[0].Tag as RequirementLightWeight;
        }

        /// <summary>
        /// Several selected elements can carry the same requirement; the list keeps one entry per
        /// requirement in order of first appearance and skips elements without one.
        /// </summary>
        public List<RequirementLightWeight> GetSelectedLightWeightList()
        {
            List<RequirementLightWeight> lwList = new List<RequirementLightWeight>();

            for(int i = 0; i < this.SelectedElements.Count; i++)
            {
                RequirementLightWeight lightWeight = this.SelectedElements[i].Tag as RequirementLightWeight;

                if(lightWeight != null && !lwList.Contains(lightWeight))
                {
                    lwList.Add(lightWeight);
                }
            }

            return lwList;
        }

        private void InitializeTableWrapper()
        {
            mSandGridTableWrapper = new SandGridTableWrapper(mTableParent, this, true, true);
            mSandGridTableWrapper.MagicBarClickedEvent += new EventHandler<MouseEventArgs>(MagicBarClick);
            mSandGridTableWrapper.MagicBarText = StringList.MagicBarCreateText;
        }

        private void MagicBarClick(object sender, MouseEventArgs e)
        {
            // Only left clicks are passed on to the main control.
            if(e.Button == MouseButtons.Left)
            {
                mTableParent.MagicBarClickList(sender, e);
            }
        }

        public void AddDefaultColumn(GridColumn column)
        {
            mColumns.Add(column.Tag, column);
        }

        /// <summary>
        /// An index of -1 appends the column, other values insert it at that position. Adding the
        /// same name twice throws in mColumns.Add after the column is already in the grid.
        /// </summary>
        public void AddPropertyColumn(string name, int index)
        {
            GridColumn column = new GridColumn();

            if(index == -1)
            {
                Columns.Add(column);
            }
            else
            {
                Columns.Insert(index, column);
            }

            column.HeaderText = name;
            column.Tag = StringList.PropPrefix + name;
            mColumns.Add(column.Tag, column);
        }

        /// <summary>
        /// Matching keys are collected first and removed after the loop, because a dictionary
        /// cannot be changed while it is being enumerated. Any tag whose text contains the prefix
        /// counts as a property column.
        /// </summary>
        public void ResetPropertyColumns()
        {
            List<object> removeCol = new List<object>();

            foreach(KeyValuePair<object, GridColumn> entry in mColumns)
            {
                if(entry.Key.ToString().Contains(StringList.PropPrefix))
                {
                    removeCol.Add(entry.Key);
                    Columns.Remove(entry.Value);
                }
            }

            foreach(object key in removeCol)
            {
                mColumns.Remove(key);
            }
        }

        /// <summary>
        /// Removes only the first column whose header equals the name and returns at once, which
        /// also ends the enumeration of Columns right after it has been changed.
        /// </summary>
        public void RemovePropertyColumn(string name)
        {
            foreach(GridColumn column in this.Columns)
            {
                if(column.HeaderText == name)
                {
                    Columns.Remove(column);
                    mColumns.Remove(column.Tag);
                    return;
                }
            }
        }

        /// <summary>
        /// Re-keys a column after a rename: looks it up by the old tag, sets the new header and a
        /// new prefixed tag, then swaps the map entry. The old tag must be in mColumns.
        /// </summary>
        public void UpdateColumn(ColumnInfoLightWeight lightWeight)
        {
            GridColumn column = null;
            mColumns.TryGetValue(lightWeight.Tag, out column);
            column.HeaderText = lightWeight.Name;
            column.Tag = StringList.PropPrefix + lightWeight.Name;
            mColumns.Remove(lightWeight.Tag);
            mColumns.Add(column.Tag, column);
        }

        /// <summary>
        /// Columns named in colInfoList get display positions in list order, stored at their index
        /// in Columns. For example, with A at index 0, B at index 1 and the list B, A, the array
        /// becomes 1, 0 and B shows first. Columns not in the list keep 0 in the array. A column is
        /// visible only if both Visible and Supported are set.
        /// </summary>
        public void RearrangeColumns(List<ColumnInfoLightWeight> colInfoList)
        {
            int[] displayIndices = new int[mColumns.Count];
            int count = 0;

            foreach(ColumnInfoLightWeight lightWeight in colInfoList)
            {
                GridColumn column = null;
                mColumns.TryGetValue(lightWeight.Tag, out column);

                if(column != null)
                {
                    int index = Columns.IndexOf(column);
                    displayIndices[index] = count;
                    column.Visible = lightWeight.Visible && lightWeight.Supported;
                    count++;
                }
            }

            Columns.SetDisplayIndices(displayIndices);
        }

        /// <summary>
        /// Position among displayed columns; 0 is returned both for the first one and for a column
        /// that is not displayed.
        /// </summary>
        public int GetColIndex(GridColumn column)
        {
            GridColumn[] gridColumns = Columns.DisplayColumns;

            for(int i = 0; i < gridColumns.Length; i++)
            {
                if(gridColumns[i] == column)
                {
                    return i;
                }
            }

            return 0;
        }

        public bool Contains(RequirementLightWeight req)
        {
            RequirementListGridRow row = GetRow(req, Rows);
            return row != null;
        }

        public void SetMagicBarVisible(bool visible)
        {
            mSandGridTableWrapper.SetHasMagicBar(visible);
        }

        public void SetMagicLineText(string text)
        {
            mSandGridTableWrapper.MagicBarText = text;
            mSandGridTableWrapper.Table.Refresh();
        }

        /// <summary>
        /// Starts from the second-to-last top-level row, takes its deepest last descendant and
        /// compares that row's last cell with the focused cell; needs at least two top-level rows.
        /// </summary>
        public bool HasTheLastCellTheFocus()
        {
            GridCell focusedCell = (FocusedElement as GridCell);

            if(focusedCell != null)
            {
                GridRow lastRow = GetLastNestedRow(Rows[Rows.Count - 2]);
                GridCell lastCell = lastRow.Cells[lastRow.Cells.Count - 1];

                if(focusedCell == lastCell)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Focuses the first cell of the same row HasTheLastCellTheFocus checks, if that row is a
        /// requirement row.
        /// </summary>
        public void SetFocusToFirstCellOfLastRow()
        {
            RequirementListGridRow lastRow = (GetLastNestedRow(Rows[Rows.Count - 2]) as RequirementListGridRow);

            if(lastRow != null)
            {
                FocusedElement = lastRow.Cells[0];
            }
        }

        /// <summary>
        /// Follows the last child down level by level until a row without children is reached; a
        /// row with no children is returned itself.
        /// </summary>
        private GridRow GetLastNestedRow(GridRow row)
        {
            if(row.NestedRows.Count == 0)
            {
                return row;
            }

            GridRow lastChild = row.NestedRows[row.NestedRows.Count - 1];

            if(lastChild.NestedRows.Count > 0)
            {
                lastChild = GetLastNestedRow(lastChild);
            }

            return lastChild;
        }

        /// <summary>
        /// Returns the tags, not the header texts, of the displayed columns in the order of
        /// Columns.DisplayColumns.
        /// </summary>
        public List<string> GetVisibleColumns()
        {
            List<string> columnNames = new List<string>();

            GridColumn[] columns = Columns.DisplayColumns;

            foreach(GridColumn column in columns)
            {
                columnNames.Add(column.Tag.ToString());
            }

            return columnNames;
        }

        /// <summary>
        /// Returns null when the element under the mouse is not a column, such as a cell or empty
        /// space.
        /// </summary>
        public GridColumn GetColumnToMousePos()
        {
            Point currentClientPos = this.PointToClient(Control.MousePosition);
            Point gridPoint = this.PointToGrid(currentClientPos);
            GridElement element = GetElementAt(gridPoint);

            return element as GridColumn;
        }

        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
