// Stand-in for Divelements.SandGrid (the SandGrid tree grid control library), which no registry serves.
// It holds only the types and members that RequirementDialogNet uses.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Divelements.SandGrid.Rendering;
using Divelements.SandGrid.Specialized;

namespace Divelements.SandGrid
{
    public enum RowDragBehavior { None, Auto, InitiateDragDrop, All }
    public enum ColumnClickBehavior { None, Sort }
    public enum GridLinesDisplayType { None, Both }
    public enum RowHighlightType { None, Full, SelectedLighted }
    public enum KeyboardEditMode { None, Auto }
    public enum MouseEditMode { None, SingleClick, DoubleClick }
    public enum RowEditMode { None, SingleClick, DoubleClick }
    public enum SelectionGranularity { Cell, Row }
    public enum WhitespaceClickBehavior { None, ClearSelection }
    public enum CellForeColorSource { OwnCell, OwnRow }
    public enum ColumnAutoSizeMode { None, Fill }
    public enum ColumnAutoSortType { None, Value }

    public class GridElement
    {
        public object Tag { get; set; }
        public virtual int Index { get { return -1; } }
    }

    public class GridColumn : GridElement
    {
        public string HeaderText { get; set; }
        public bool Visible { get; set; } = true;
        public int Width { get; set; } = 100;
        public CellForeColorSource ForeColorSource { get; set; }
        public Type EditorType { get; set; }
        public bool AllowEditing { get; set; } = true;
        public bool AllowReorder { get; set; } = true;
        public ColumnAutoSizeMode AutoSize { get; set; }
        public ColumnAutoSortType AutoSortType { get; set; }
    }

    public class GridCell : GridElement
    {
        public GridCell() { }
        public GridCell(string text) { Text = text; }
        public string Text { get; set; }
        public Image Image { get; set; }
        public Color ForeColor { get; set; }
        public Color BackColor { get; set; } = Color.Transparent;
        public Font Font { get; set; }
        public bool Selected { get; set; }
        public GridRow ParentRow { get; internal set; }
        public Rectangle Bounds { get; internal set; }
        public Rectangle ContentBounds { get { return Bounds; } }
    }

    public class GridRow : GridElement
    {
        public GridRow() { Cells = new GridCellCollection(this); NestedRows = new GridRowCollection(this); }
        public GridRow(string text) : this() { Cells.Add(new GridCell(text)); }
        public GridCellCollection Cells { get; private set; }
        public GridRowCollection NestedRows { get; private set; }
        public GridRow ParentRow { get; internal set; }
        public bool Expanded { get; set; }
        public bool Selected { get; set; }
        public bool Checked { get; set; }
        public bool AllowEditing { get; set; } = true;
        public Rectangle Bounds { get; internal set; }
        public void EnsureVisible() { }
    }

    public class GridRowCollection : IEnumerable
    {
        private readonly List<GridRow> mRows = new List<GridRow>();
        private readonly GridRow mOwner;
        internal GridRowCollection(GridRow owner) { mOwner = owner; }
        public int Count { get { return mRows.Count; } }
        public GridRow this[int index] { get { return mRows[index]; } }
        public void Add(GridRow row) { Insert(mRows.Count, row); }
        public void Insert(int index, GridRow row) { row.ParentRow = mOwner; mRows.Insert(index, row); }
        public void Remove(GridRow row) { mRows.Remove(row); }
        public void Clear() { mRows.Clear(); }
        public bool Contains(GridRow row) { return mRows.Contains(row); }
        public int IndexOf(GridRow row) { return mRows.IndexOf(row); }
        public IEnumerator GetEnumerator() { return mRows.GetEnumerator(); }
    }

    public class GridCellCollection : IEnumerable
    {
        private readonly List<GridCell> mCells = new List<GridCell>();
        private readonly GridRow mOwner;
        internal GridCellCollection(GridRow owner) { mOwner = owner; }
        public int Count { get { return mCells.Count; } }
        public GridCell this[int index] { get { return mCells[index]; } }
        public void Add(GridCell cell) { cell.ParentRow = mOwner; mCells.Add(cell); }
        public void Clear() { mCells.Clear(); }
        public IEnumerator GetEnumerator() { return mCells.GetEnumerator(); }
    }

    public class GridColumnCollection : IEnumerable
    {
        private readonly List<GridColumn> mColumns = new List<GridColumn>();
        private int[] mDisplayIndices;
        public int Count { get { return mColumns.Count; } }
        public GridColumn this[int index] { get { return mColumns[index]; } }
        public void Add(GridColumn column) { mColumns.Add(column); mDisplayIndices = null; }
        public void AddRange(GridColumn[] columns) { foreach (GridColumn c in columns) Add(c); }
        public void Insert(int index, GridColumn column) { mColumns.Insert(index, column); mDisplayIndices = null; }
        public void Remove(GridColumn column) { mColumns.Remove(column); mDisplayIndices = null; }
        public int IndexOf(GridColumn column) { return mColumns.IndexOf(column); }
        public void SetDisplayIndices(int[] indices) { mDisplayIndices = (int[])indices.Clone(); }
        public GridColumn[] DisplayColumns
        {
            get
            {
                if (mDisplayIndices == null || mDisplayIndices.Length != mColumns.Count) return mColumns.ToArray();
                GridColumn[] result = new GridColumn[mColumns.Count];
                for (int i = 0; i < result.Length; i++) result[mDisplayIndices[i]] = mColumns[i];
                return result;
            }
        }
        public IEnumerator GetEnumerator() { return mColumns.GetEnumerator(); }
    }

    public class SelectedElementCollection : IEnumerable
    {
        private readonly List<GridElement> mElements = new List<GridElement>();
        public int Count { get { return mElements.Count; } }
        public GridElement this[int index] { get { return mElements[index]; } }
        public void Clear() { mElements.Clear(); }
        internal void Add(GridElement element) { mElements.Add(element); }
        public IEnumerator GetEnumerator() { return mElements.GetEnumerator(); }
    }

    public class GridEditor { }
    public class GridTextBoxEditor : GridEditor { }
    public class GridComboBoxEditor : GridEditor { public List<object> Items { get; } = new List<object>(); }

    public class GridEventArgs : EventArgs { }
    public class SelectionChangedEventArgs : EventArgs { }
    public class GridColumnEventArgs : EventArgs
    {
        public GridColumnEventArgs(GridColumn column) { Column = column; }
        public GridColumn Column { get; private set; }
    }
    public class GridRowEventArgs : EventArgs
    {
        public GridRowEventArgs(GridRow row) { Row = row; }
        public GridRow Row { get; private set; }
    }
    public class GridRowExpandCollapseEventArgs : GridRowEventArgs
    {
        public GridRowExpandCollapseEventArgs(GridRow row) : base(row) { }
    }
    public class GridRowCheckEventArgs : GridRowEventArgs
    {
        public GridRowCheckEventArgs(GridRow row) : base(row) { }
    }
    public class GridRowColumnCancelEventArgs : EventArgs
    {
        public GridRowColumnCancelEventArgs(GridRow row, GridColumn column) { Row = row; Column = column; }
        public GridRow Row { get; private set; }
        public GridColumn Column { get; private set; }
        public bool Cancel { get; set; }
    }
    public class GridBeforeEditEventArgs : GridRowColumnCancelEventArgs
    {
        public GridBeforeEditEventArgs(GridRow row, GridColumn column, GridEditor editor) : base(row, column) { Editor = editor; }
        public GridEditor Editor { get; private set; }
    }
    public class GridAfterEditEventArgs : GridRowColumnCancelEventArgs
    {
        public GridAfterEditEventArgs(GridRow row, GridColumn column, object value) : base(row, column) { Value = value; }
        public object Value { get; private set; }
    }
    public class GridChooseEditorEventArgs : EventArgs
    {
        public GridChooseEditorEventArgs(GridRow row, Type editorType) { Row = row; EditorType = editorType; }
        public GridRow Row { get; private set; }
        public Type EditorType { get; set; }
    }

    public delegate void GridEventHandler(object sender, GridEventArgs e);
    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);
    public delegate void GridColumnEventHandler(object sender, GridColumnEventArgs e);
    public delegate void GridRowExpandCollapseEventHandler(object sender, GridRowExpandCollapseEventArgs e);
    public delegate void GridRowCheckEventHandler(object sender, GridRowCheckEventArgs e);
    public delegate void GridBeforeEditEventHandler(object sender, GridBeforeEditEventArgs e);
    public delegate void GridAfterEditEventHandler(object sender, GridAfterEditEventArgs e);
    public delegate void GridChooseEditorEventHandler(object sender, GridChooseEditorEventArgs e);

    public class SandGridBase : Control
    {
        private ISandGridRenderer mRenderer = new Office2007Renderer();

        public SandGridBase()
        {
            Rows = new GridRowCollection(null);
            Columns = new GridColumnCollection();
            SelectedElements = new SelectedElementCollection();
        }

        public GridRowCollection Rows { get; private set; }
        public GridColumnCollection Columns { get; private set; }
        public SelectedElementCollection SelectedElements { get; private set; }
        public int SelectedElementCount { get { return SelectedElements.Count; } }
        public GridElement FocusedElement { get; set; }
        public GridColumn SortColumn { get; set; }
        public int VScrollOffset { get { return 0; } }
        public ISandGridRenderer Renderer { get { return mRenderer; } set { mRenderer = value; } }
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

        public Point PointToGrid(Point clientPoint) { return clientPoint; }
        public Point PointFromGrid(Point gridPoint) { return gridPoint; }
        public GridElement GetElementAt(Point gridPoint) { return null; }
        public void SelectElement(GridElement element) { }
        public bool EndEdit(bool commit, bool validate) { return true; }
    }

    public class SandGrid : SandGridBase { }

    public class SandTreeView : SandGridBase { }
}

namespace Divelements.SandGrid.Rendering
{
    public interface ISandGridRenderer { }

    public class Renderer : ISandGridRenderer { }

    public class Office2007Renderer : Renderer
    {
        public Color SelectionFocusedBackgroundColor { get; set; } = Color.FromArgb(255, 217, 117);
        public Color SelectionUnfocusedBackgroundColor { get; set; } = Color.FromArgb(220, 220, 220);
        public Color AlternateRowBackgroundColor { get; set; } = Color.FromArgb(240, 240, 240);
    }

    public class WindowsXPRenderer : Renderer { }

    public class RenderingContext
    {
        public RenderingContext(Graphics graphics) { Graphics = graphics; }
        public Graphics Graphics { get; private set; }
    }
}

namespace Divelements.SandGrid.Specialized
{
    public class TextFormattingInformation { }

    public class GridCheckBoxCell : GridCell
    {
        public bool Checked { get; set; }
        public bool DrawButton { get { return true; } }
        protected virtual void OnClicked() { Checked = !Checked; }
        protected virtual Rectangle GetButtonBounds() { return ContentBounds; }
        protected virtual void Draw(RenderingContext context, Font rowFont, bool rowSelected, TextFormattingInformation textFormat) { }
    }
}
