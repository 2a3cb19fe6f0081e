// Stand-in for Divelements.SandGrid (the SandGrid tree grid control library), which no registry serves.
// This file: the element model (columns, rows, cells, collections), editors, event arguments and renderers.
// The control itself is in SandGridControl.cs. Only the types and members that RequirementDialogNet uses are public.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using Divelements.SandGrid.Rendering;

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
        internal virtual SandGridBase Grid { get { return null; } }
        internal bool IsSelected
        {
            get { return Grid != null && Grid.SelectedElements.Contains(this); }
            set { if (Grid != null) Grid.SetSelected(this, value); }
        }
        /// <summary>Tells the grid that layout or looks changed.</summary>
        internal void Changed() { if (Grid != null) Grid.LayoutChanged(); }
    }

    public class GridColumn : GridElement
    {
        private string mHeaderText;
        private bool mVisible = true;
        internal int mWidth = 100;
        internal GridColumnCollection Owner;
        internal int X, DrawWidth;
        internal override SandGridBase Grid { get { return Owner == null ? null : Owner.Grid; } }
        public override int Index { get { return Owner == null ? -1 : Owner.IndexOf(this); } }
        public string HeaderText { get { return mHeaderText; } set { mHeaderText = value; Changed(); } }
        public bool Visible { get { return mVisible; } set { mVisible = value; Changed(); } }
        /// <summary>A column the grid fills gives the width it is drawn with; the set width is the least it is drawn with.</summary>
        public int Width { get { if (AutoSize != ColumnAutoSizeMode.Fill || Grid == null) return mWidth; Grid.EnsureLayout(); return DrawWidth; } set { mWidth = value; Changed(); } }
        public CellForeColorSource ForeColorSource { get; set; }
        public Type EditorType { get; set; }
        public bool AllowEditing { get; set; } = true;
        public bool AllowReorder { get; set; } = true;
        public ColumnAutoSizeMode AutoSize { get; set; }
        public ColumnAutoSortType AutoSortType { get; set; }
    }

    public class GridCell : GridElement
    {
        private string mText;
        private Image mImage;
        private Color mForeColor;
        private Font mFont;
        internal Rectangle mBounds, mContent;

        public GridCell() { }
        public GridCell(string text) { mText = text; }
        internal override SandGridBase Grid { get { return ParentRow == null ? null : ParentRow.Grid; } }
        public override int Index { get { return ParentRow == null ? -1 : ParentRow.Cells.IndexOf(this); } }
        public string Text { get { return mText; } set { mText = value; Changed(); } }
        public Image Image { get { return mImage; } set { mImage = value; Changed(); } }
        public Color ForeColor { get { return mForeColor; } set { mForeColor = value; Changed(); } }
        public Color BackColor { get; set; } = Color.Transparent;
        public Font Font { get { return mFont; } set { mFont = value; Changed(); } }
        public bool Selected { get { return IsSelected; } set { IsSelected = value; } }
        public GridRow ParentRow { get; internal set; }
        /// <summary>The cell's rectangle in grid coordinates (client coordinates plus the scroll offset).</summary>
        public Rectangle Bounds { get { Layout(); return mBounds; } }
        /// <summary>The inside of the cell, after tree indent, expand button and check box.</summary>
        public Rectangle ContentBounds { get { Layout(); return mContent; } }
        private void Layout() { if (Grid != null) Grid.EnsureLayout(); }

        /// <summary>Draws image and text in the content bounds (grid coordinates).</summary>
        internal virtual void Paint(Graphics g, Font font, Color foreColor, string nullText, int separation, bool selected)
        {
            Rectangle r = mContent;
            if (mImage != null)
            {
                int size = Math.Min(mImage.Height, r.Height);
                g.DrawImage(mImage, r.X, r.Y + (r.Height - size) / 2, size * mImage.Width / Math.Max(1, mImage.Height), size);
                r.X += size + separation;
                r.Width -= size + separation;
            }
            TextRenderer.DrawText(g, mText ?? nullText, mFont ?? font, r, mForeColor.IsEmpty ? foreColor : mForeColor,
                TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
        }
    }

    public class GridRow : GridElement
    {
        private bool mExpanded, mChecked;
        internal bool HasCheckBox;
        internal int Level;
        internal Rectangle mBounds, ButtonBounds, CheckBounds;
        internal GridRowCollection Owner;

        public GridRow() { Cells = new GridCellCollection(this); NestedRows = new GridRowCollection(this, null); }
        public GridRow(string text) : this() { Cells.Add(new GridCell(text)); }
        internal override SandGridBase Grid { get { return Owner == null ? null : Owner.Grid; } }
        public override int Index { get { return Owner == null ? -1 : Owner.IndexOf(this); } }
        public GridCellCollection Cells { get; private set; }
        public GridRowCollection NestedRows { get; private set; }
        public GridRow ParentRow { get { return Owner == null ? null : Owner.OwnerRow; } }
        /// <summary>Setting raises the grid's AfterExpand or AfterCollapse when the value changes.</summary>
        public bool Expanded
        {
            get { return mExpanded; }
            set
            {
                if (mExpanded == value) return;
                mExpanded = value;
                Changed();
                if (Grid != null) Grid.OnExpandedChanged(this);
            }
        }
        public bool Selected { get { return IsSelected; } set { IsSelected = value; } }
        /// <summary>Once set, the row shows a check box.</summary>
        public bool Checked { get { return mChecked; } set { HasCheckBox = true; mChecked = value; Changed(); } }
        public bool AllowEditing { get; set; } = true;
        /// <summary>The row's rectangle in grid coordinates; empty while the row is hidden under a collapsed parent.</summary>
        public Rectangle Bounds { get { if (Grid != null) Grid.EnsureLayout(); return mBounds; } }
        /// <summary>Scrolls the row into view; expands nothing.</summary>
        public void EnsureVisible() { if (Grid != null) Grid.EnsureVisible(this); }
    }

    public class GridRowCollection : IEnumerable
    {
        internal readonly List<GridRow> List = new List<GridRow>();
        internal readonly GridRow OwnerRow;
        private readonly SandGridBase mGrid;
        internal GridRowCollection(GridRow ownerRow, SandGridBase grid) { OwnerRow = ownerRow; mGrid = grid; }
        internal SandGridBase Grid { get { return OwnerRow != null ? OwnerRow.Grid : mGrid; } }
        public int Count { get { return List.Count; } }
        public GridRow this[int index] { get { return List[index]; } }
        public void Add(GridRow row) { Insert(List.Count, row); }
        public void Insert(int index, GridRow row)
        {
            row.Owner = this;
            List.Insert(index, row);
            if (Grid != null) Grid.LayoutChanged();
        }
        public void Remove(GridRow row)
        {
            SandGridBase grid = Grid;
            if (List.Remove(row)) { row.Owner = null; if (grid != null) grid.ElementsRemoved(); }
        }
        public void Clear()
        {
            SandGridBase grid = Grid;
            foreach (GridRow row in List) row.Owner = null;
            List.Clear();
            if (grid != null) grid.ElementsRemoved();
        }
        public bool Contains(GridRow row) { return List.Contains(row); }
        public int IndexOf(GridRow row) { return List.IndexOf(row); }
        public IEnumerator GetEnumerator() { return List.GetEnumerator(); }
    }

    public class GridCellCollection : IEnumerable
    {
        private readonly List<GridCell> mCells = new List<GridCell>();
        private readonly GridRow mOwner;
        internal GridCellCollection(GridRow owner) { mOwner = owner; }
        public int Count { get { return mCells.Count; } }
        public GridCell this[int index] { get { return mCells[index]; } }
        public void Add(GridCell cell) { cell.ParentRow = mOwner; mCells.Add(cell); mOwner.Changed(); }
        public void Clear()
        {
            SandGridBase grid = mOwner.Grid;
            foreach (GridCell cell in mCells) cell.ParentRow = null;
            mCells.Clear();
            if (grid != null) grid.ElementsRemoved();
        }
        internal int IndexOf(GridCell cell) { return mCells.IndexOf(cell); }
        public IEnumerator GetEnumerator() { return mCells.GetEnumerator(); }
    }

    public class GridColumnCollection : IEnumerable
    {
        private readonly List<GridColumn> mColumns = new List<GridColumn>();
        /// <summary>All columns in display order.</summary>
        internal readonly List<GridColumn> Order = new List<GridColumn>();
        internal readonly SandGridBase Grid;
        internal GridColumnCollection(SandGridBase grid) { Grid = grid; }
        public int Count { get { return mColumns.Count; } }
        public GridColumn this[int index] { get { return mColumns[index]; } }
        public void Add(GridColumn column) { Insert(mColumns.Count, column); }
        public void AddRange(GridColumn[] columns) { foreach (GridColumn c in columns) Add(c); }
        public void Insert(int index, GridColumn column)
        {
            column.Owner = this;
            mColumns.Insert(index, column);
            Order.Insert(Math.Min(index, Order.Count), column);
            Grid.LayoutChanged();
        }
        public void Remove(GridColumn column)
        {
            if (!mColumns.Remove(column)) return;
            Order.Remove(column);
            column.Owner = null;
            Grid.LayoutChanged();
        }
        public int IndexOf(GridColumn column) { return mColumns.IndexOf(column); }
        /// <summary>indices[i] is the display position of Columns[i]; equal positions keep the collection order.</summary>
        public void SetDisplayIndices(int[] indices)
        {
            List<GridColumn> sorted = new List<GridColumn>(mColumns);
            Order.Clear();
            Order.AddRange(System.Linq.Enumerable.OrderBy(sorted, c => { int i = mColumns.IndexOf(c); return i < indices.Length ? indices[i] : int.MaxValue; }));
            Grid.LayoutChanged();
        }
        /// <summary>The visible columns in display order.</summary>
        public GridColumn[] DisplayColumns { get { return Order.FindAll(c => c.Visible).ToArray(); } }
        public IEnumerator GetEnumerator() { return mColumns.GetEnumerator(); }
    }

    /// <summary>The selected elements in the order they were selected.</summary>
    public class SelectedElementCollection : IEnumerable
    {
        internal readonly List<GridElement> List = new List<GridElement>();
        private readonly SandGridBase mGrid;
        internal SelectedElementCollection(SandGridBase grid) { mGrid = grid; }
        public int Count { get { return List.Count; } }
        public GridElement this[int index] { get { return List[index]; } }
        public void Clear() { mGrid.SelectElement(null, false); }
        internal bool Contains(GridElement element) { return List.Contains(element); }
        public IEnumerator GetEnumerator() { return List.GetEnumerator(); }
    }

    /// <summary>An in-place editor: the grid makes one of the chosen type for each edit.</summary>
    public class GridEditor
    {
        internal Control Control;
        internal virtual Control CreateControl(string text) { return new TextBox { Text = text, BorderStyle = BorderStyle.FixedSingle }; }
        internal object Value { get { return Control.Text; } }
    }
    public class GridTextBoxEditor : GridEditor { }
    public class GridComboBoxEditor : GridEditor
    {
        /// <summary>The choices the combo box offers; a BeforeEdit handler fills them.</summary>
        public List<object> Items { get; } = new List<object>();
        internal override Control CreateControl(string text)
        {
            ComboBox box = new ComboBox();
            box.Items.AddRange(Items.ToArray());
            box.Text = text;
            return box;
        }
    }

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
}

namespace Divelements.SandGrid.Rendering
{
    public interface ISandGridRenderer { }

    /// <summary>The colours a grid draws with.</summary>
    public class Renderer : ISandGridRenderer
    {
        internal Color Header = SystemColors.Control, HeaderLine = SystemColors.ControlDark, GridLine = Color.FromArgb(225, 225, 225);
        internal Color Focused = SystemColors.Highlight, Unfocused = SystemColors.ControlLight, Alternate = Color.FromArgb(245, 245, 245);
    }

    public class Office2007Renderer : Renderer
    {
        public Office2007Renderer()
        {
            Header = Color.FromArgb(227, 239, 255);
            HeaderLine = Color.FromArgb(158, 182, 206);
            Focused = Color.FromArgb(255, 217, 117);
            Unfocused = Color.FromArgb(220, 220, 220);
            Alternate = Color.FromArgb(240, 240, 240);
        }
        public Color SelectionFocusedBackgroundColor { get { return Focused; } set { Focused = value; } }
        public Color SelectionUnfocusedBackgroundColor { get { return Unfocused; } set { Unfocused = value; } }
        public Color AlternateRowBackgroundColor { get { return Alternate; } set { Alternate = value; } }
    }

    public class WindowsXPRenderer : Renderer
    {
        public WindowsXPRenderer()
        {
            Header = Color.FromArgb(235, 234, 219);
            HeaderLine = Color.FromArgb(203, 199, 184);
            Focused = Color.FromArgb(193, 210, 238);
            Unfocused = Color.FromArgb(224, 224, 224);
        }
    }

    public class RenderingContext
    {
        public RenderingContext(Graphics graphics) { Graphics = graphics; }
        public Graphics Graphics { get; private set; }
    }
}

namespace Divelements.SandGrid.Specialized
{
    public class TextFormattingInformation { }

    /// <summary>A cell showing a check box; a click calls OnClicked, it is never edited as text.</summary>
    public class GridCheckBoxCell : GridCell
    {
        private bool mChecked;
        public bool Checked { get { return mChecked; } set { mChecked = value; Changed(); } }
        public bool DrawButton { get { return true; } }
        internal void Click() { OnClicked(); Changed(); }
        internal override void Paint(Graphics g, Font font, Color foreColor, string nullText, int separation, bool selected)
        {
            Draw(new RenderingContext(g), font, selected, new TextFormattingInformation());
        }
        protected virtual void OnClicked() { Checked = !Checked; }
        protected virtual Rectangle GetButtonBounds()
        {
            Rectangle r = ContentBounds;
            return new Rectangle(r.X + (r.Width - 13) / 2, r.Y + (r.Height - 13) / 2, 13, 13);
        }
        protected virtual void Draw(RenderingContext context, Font rowFont, bool rowSelected, TextFormattingInformation textFormat)
        {
            if (DrawButton)
                CheckBoxRenderer.DrawCheckBox(context.Graphics, GetButtonBounds().Location,
                    Checked ? CheckBoxState.CheckedNormal : CheckBoxState.UncheckedNormal);
        }
    }
}
