// Stand-in for Divelements.SandGrid: the grid control (SandGrid, SandTreeView) that shows the model of SandGrid.cs.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Divelements.SandGrid.Rendering;
using Divelements.SandGrid.Specialized;

namespace Divelements.SandGrid
{
    public class SandGridBase : Control
    {
        private ISandGridRenderer mRenderer = new Office2007Renderer();
        private GridElement mFocused;
        private GridColumn mSortColumn;
        private bool mLayoutDirty = true;

        public SandGridBase()
        {
            Rows = new GridRowCollection(null, this);
            Columns = new GridColumnCollection(this);
            SelectedElements = new SelectedElementCollection(this);
        }

        public GridRowCollection Rows { get; private set; }
        public GridColumnCollection Columns { get; private set; }
        public SelectedElementCollection SelectedElements { get; private set; }
        public int SelectedElementCount { get { return SelectedElements.Count; } }
        /// <summary>The element keys act on.</summary>
        public GridElement FocusedElement { get { return mFocused; } set { mFocused = value; Invalidate(); } }
        /// <summary>The column the rows are sorted by; null shows them in collection order.</summary>
        public GridColumn SortColumn { get { return mSortColumn; } set { mSortColumn = value; LayoutChanged(); } }
        public int VScrollOffset { get { return 0; } }
        public ISandGridRenderer Renderer { get { return mRenderer; } set { mRenderer = value; Invalidate(); } }
        public RowDragBehavior RowDragBehavior { get; set; }
        public bool AllowMultipleSelection { get; set; } = true;
        public ColumnClickBehavior ColumnClickBehavior { get; set; } = ColumnClickBehavior.Sort;
        public GridLinesDisplayType GridLines { get; set; }
        public bool HighlightImages { get; set; }
        public int ImageTextSeparation { get; set; } = 2;
        public KeyboardEditMode KeyboardEditMode { get; set; } = KeyboardEditMode.Auto;
        public MouseEditMode MouseEditMode { get; set; } = MouseEditMode.DoubleClick;
        public string NullRepresentation { get; set; } = "";
        public RowEditMode RowEditMode { get; set; } = RowEditMode.DoubleClick;
        public RowHighlightType RowHighlightType { get; set; }
        public SelectionGranularity SelectionGranularity { get; set; }
        public bool ShadeAlternateRows { get; set; }
        public bool ShowTreeButtons { get; set; } = true;
        public bool StretchPrimaryGrid { get; set; }
        public bool ShowColumnHeaders { get; set; } = true;
        public bool ShowTreeLines { get; set; }
        public WhitespaceClickBehavior WhitespaceClickBehavior { get; set; }

        public event SelectionChangedEventHandler SelectionChanged;
        public event GridBeforeEditEventHandler BeforeEdit;
        public event GridAfterEditEventHandler AfterEdit;
        public event GridChooseEditorEventHandler ChooseEditor;
        public event GridEventHandler SortChanged;
        public event GridColumnEventHandler ColumnHeaderClick;
        public event EventHandler ColumnsReordered;
        public event GridRowExpandCollapseEventHandler AfterExpand;
        public event GridRowExpandCollapseEventHandler AfterCollapse;
        public event GridRowCheckEventHandler AfterCheck;
        public event ItemDragEventHandler ItemDrag;

        #region Model

        internal void LayoutChanged() { mLayoutDirty = true; Invalidate(); }

        internal void EnsureLayout() { }

        internal void EnsureVisible(GridRow row) { }

        /// <summary>Selects the element alone (none for null) and focuses it.</summary>
        public void SelectElement(GridElement element) { SelectElement(element, true); }

        internal void SelectElement(GridElement element, bool focus)
        {
            List<GridElement> list = SelectedElements.List;
            bool same = element == null ? list.Count == 0 : list.Count == 1 && list[0] == element;
            list.Clear();
            if (element != null) list.Add(element);
            if (focus) mFocused = element;
            if (!same) OnSelectionChanged();
        }

        internal void SetSelected(GridElement element, bool value)
        {
            List<GridElement> list = SelectedElements.List;
            if (value == list.Contains(element)) return;
            if (value && !AllowMultipleSelection) list.Clear();
            if (value) list.Add(element); else list.Remove(element);
            OnSelectionChanged();
        }

        private void OnSelectionChanged()
        {
            Invalidate();
            if (SelectionChanged != null) SelectionChanged(this, new SelectionChangedEventArgs());
        }

        /// <summary>Drops rows and cells that left the grid from the selection and the focus.</summary>
        internal void ElementsRemoved()
        {
            if (mFocused != null && mFocused.Grid != this) mFocused = null;
            if (SelectedElements.List.RemoveAll(e => e.Grid != this) > 0) OnSelectionChanged();
            LayoutChanged();
        }

        internal void OnExpandedChanged(GridRow row)
        {
            GridRowExpandCollapseEventHandler handler = row.Expanded ? AfterExpand : AfterCollapse;
            if (handler != null) handler(this, new GridRowExpandCollapseEventArgs(row));
        }

        /// <summary>Toggles a row's check box as a click does and raises AfterCheck.</summary>
        internal void ToggleCheck(GridRow row)
        {
            row.Checked = !row.Checked;
            if (AfterCheck != null) AfterCheck(this, new GridRowCheckEventArgs(row));
        }

        #endregion

        public Point PointToGrid(Point clientPoint) { return new Point(clientPoint.X, clientPoint.Y + VScrollOffset); }
        public Point PointFromGrid(Point gridPoint) { return new Point(gridPoint.X, gridPoint.Y - VScrollOffset); }
        public GridElement GetElementAt(Point gridPoint) { return null; }

        /// <summary>Ends an edit in progress, committing it when commit is true.</summary>
        public bool EndEdit(bool commit, bool validate) { return true; }
    }

    public class SandGrid : SandGridBase { }

    public class SandTreeView : SandGridBase { }
}
