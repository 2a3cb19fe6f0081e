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
        private const int Indent = 16;
        private static readonly Renderer DefaultRenderer = new Office2007Renderer();
        private ISandGridRenderer mRenderer = new Office2007Renderer();
        private GridElement mFocused, mAnchor;
        private GridColumn mSortColumn, mHeaderDown;
        private bool mSortDescending, mHeaderDrag, mLayoutDirty = true, mScrollShown;
        private GridRow mDragRow;
        private Point mDownPoint;
        private readonly List<GridRow> mVisibleRows = new List<GridRow>();
        private readonly VScrollBar mScroll = new VScrollBar();
        private GridEditor mEditor;
        private GridCell mEditCell;
        private GridColumn mEditColumn;

        public SandGridBase()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer |
                ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            BackColor = SystemColors.Window;
            Rows = new GridRowCollection(null, this);
            Columns = new GridColumnCollection(this);
            SelectedElements = new SelectedElementCollection(this);
            mScroll.Dock = DockStyle.Right;
            mScroll.Visible = false;
            mScroll.ValueChanged += delegate { EndEdit(true, true); Invalidate(); };
            Controls.Add(mScroll);
        }

        public GridRowCollection Rows { get; private set; }
        public GridColumnCollection Columns { get; private set; }
        public SelectedElementCollection SelectedElements { get; private set; }
        public int SelectedElementCount { get { return SelectedElements.Count; } }
        /// <summary>The element keys act on.</summary>
        public GridElement FocusedElement { get { return mFocused; } set { mFocused = mAnchor = value; Invalidate(); } }
        /// <summary>The column the rows are sorted by; null shows them in collection order.</summary>
        public GridColumn SortColumn { get { return mSortColumn; } set { mSortColumn = value; mSortDescending = false; LayoutChanged(); } }
        /// <summary>How far the rows are scrolled: grid y = client y + VScrollOffset.</summary>
        public int VScrollOffset { get { return mScrollShown ? mScroll.Value : 0; } }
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
        public WhitespaceClickBehavior WhitespaceClickBehavior { get; set; } = WhitespaceClickBehavior.ClearSelection;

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

        /// <summary>A tree view selects rows, a grid selects cells.</summary>
        internal virtual bool SelectsRows { get { return false; } }
        private int RowHeight { get { return Math.Max(Font.Height + 4, 18); } }
        private int HeaderHeight { get { return ShowColumnHeaders && Columns.Count > 0 ? Font.Height + 8 : 0; } }
        private Renderer Colors { get { return mRenderer as Renderer ?? DefaultRenderer; } }

        #region Model

        internal void LayoutChanged() { mLayoutDirty = true; Invalidate(); }

        /// <summary>Selects the element alone (none for null) and focuses it.</summary>
        public void SelectElement(GridElement element) { SelectElement(element, true); }

        internal void SelectElement(GridElement element, bool focus)
        {
            List<GridElement> list = SelectedElements.List;
            bool same = element == null ? list.Count == 0 : list.Count == 1 && list[0] == element;
            list.Clear();
            if (element != null) list.Add(element);
            if (focus) mFocused = mAnchor = element;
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

        /// <summary>Drops rows and cells that left the grid from the selection, the focus and the edit.</summary>
        internal void ElementsRemoved()
        {
            if (mEditCell != null && mEditCell.Grid != this) EndEdit(false, false);
            if (mFocused != null && mFocused.Grid != this) mFocused = null;
            if (mAnchor != null && mAnchor.Grid != this) mAnchor = null;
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

        #region Geometry

        internal void EnsureLayout()
        {
            for (int pass = 0; mLayoutDirty && pass < 2; pass++)
            {
                mLayoutDirty = false;
                int width = ClientSize.Width - (mScrollShown ? mScroll.Width : 0);
                GridColumn[] shown = Columns.DisplayColumns;
                int fixedWidth = 0, fills = 0, x = 0;
                foreach (GridColumn c in shown)
                    if (c.AutoSize == ColumnAutoSizeMode.Fill) fills++; else fixedWidth += c.Width;
                foreach (GridColumn c in shown)
                {
                    c.X = x;
                    c.DrawWidth = c.AutoSize == ColumnAutoSizeMode.Fill ? Math.Max(c.mWidth, (width - fixedWidth) / fills) : c.Width;
                    x += c.DrawWidth;
                }
                mVisibleRows.Clear();
                int y = HeaderHeight;
                bool buttons = SelectsRows || Rows.List.Exists(r => r.NestedRows.Count > 0);
                Place(Rows, 0, true, ref y, shown, Math.Max(x, width), buttons);
                int view = ClientSize.Height - HeaderHeight;
                bool scroll = y - HeaderHeight > view && view > 0;
                if (scroll != mScrollShown) { mScrollShown = scroll; mScroll.Visible = scroll; mLayoutDirty = true; continue; }
                mScroll.Maximum = Math.Max(0, y - HeaderHeight - 1);
                mScroll.LargeChange = Math.Max(1, view);
                mScroll.SmallChange = RowHeight;
                mScroll.Value = Math.Max(0, Math.Min(mScroll.Value, y - HeaderHeight - view));
            }
            mLayoutDirty = false;
        }

        /// <summary>Gives rows and cells their bounds in grid coordinates, in tree and sort order; hidden ones get none.</summary>
        private void Place(GridRowCollection rows, int level, bool visible, ref int y, GridColumn[] shown, int rowWidth, bool buttons)
        {
            int h = RowHeight;
            foreach (GridRow row in Sorted(rows))
            {
                row.Level = level;
                row.mBounds = visible ? new Rectangle(0, y, rowWidth, h) : Rectangle.Empty;
                int bx = (shown.Length > 0 ? shown[0].X : 0) + level * Indent, cx = bx + (buttons ? Indent : 0);
                row.ButtonBounds = visible && ShowTreeButtons && row.NestedRows.Count > 0 ? new Rectangle(bx, y, Indent, h) : Rectangle.Empty;
                row.CheckBounds = visible && row.HasCheckBox ? new Rectangle(cx, y, Indent, h) : Rectangle.Empty;
                if (row.HasCheckBox) cx += Indent;
                for (int i = 0; i < row.Cells.Count; i++)
                {
                    GridCell cell = row.Cells[i];
                    GridColumn column = i < Columns.Count ? Columns[i] : null;
                    Rectangle r = Rectangle.Empty;
                    if (visible && column == null && i == 0 && Columns.Count == 0) r = new Rectangle(0, y, rowWidth, h);
                    else if (visible && column != null && column.Visible) r = new Rectangle(column.X, y, column.DrawWidth, h);
                    cell.mBounds = r;
                    Rectangle c = Rectangle.Inflate(r, -2, -1);
                    if (!r.IsEmpty && (column == null || column == shown[0])) { c.Width = c.Right - Math.Max(c.X, cx + 2); c.X = Math.Max(c.X, cx + 2); }
                    cell.mContent = r.IsEmpty ? r : c;
                }
                if (visible) { mVisibleRows.Add(row); y += h; }
                Place(row.NestedRows, level + 1, visible && row.Expanded, ref y, shown, rowWidth, buttons);
            }
        }

        private IEnumerable<GridRow> Sorted(GridRowCollection rows)
        {
            int index = mSortColumn == null ? -1 : Columns.IndexOf(mSortColumn);
            if (index < 0) return rows.List;
            Func<GridRow, string> key = r => index < r.Cells.Count ? r.Cells[index].Text ?? "" : "";
            return mSortDescending ? System.Linq.Enumerable.OrderByDescending(rows.List, key, StringComparer.CurrentCultureIgnoreCase)
                : System.Linq.Enumerable.OrderBy(rows.List, key, StringComparer.CurrentCultureIgnoreCase);
        }

        internal void EnsureVisible(GridRow row)
        {
            EnsureLayout();
            Rectangle r = row.mBounds;
            if (r.IsEmpty || !mScrollShown) return;
            int offset = mScroll.Value;
            if (r.Y - offset < HeaderHeight) offset = r.Y - HeaderHeight;
            else if (r.Bottom - offset > ClientSize.Height) offset = r.Bottom - ClientSize.Height;
            mScroll.Value = Math.Max(0, Math.Min(offset, mScroll.Maximum - mScroll.LargeChange + 1));
        }

        public Point PointToGrid(Point clientPoint) { return new Point(clientPoint.X, clientPoint.Y + VScrollOffset); }
        public Point PointFromGrid(Point gridPoint) { return new Point(gridPoint.X, gridPoint.Y - VScrollOffset); }

        /// <summary>The column whose header is at the grid point, else the cell there, else the row there, else null.</summary>
        public GridElement GetElementAt(Point gridPoint)
        {
            EnsureLayout();
            int clientY = gridPoint.Y - VScrollOffset;
            if (clientY >= 0 && clientY < HeaderHeight)
                return Array.Find(Columns.DisplayColumns, c => gridPoint.X >= c.X && gridPoint.X < c.X + c.DrawWidth);
            GridRow row = mVisibleRows.Find(r => r.mBounds.Contains(gridPoint));
            if (row == null) return null;
            foreach (GridCell cell in row.Cells)
                if (cell.mBounds.Contains(gridPoint)) return cell;
            return row;
        }

        #endregion

        #region Drawing

        protected override void OnResize(EventArgs e) { LayoutChanged(); base.OnResize(e); }
        protected override void OnFontChanged(EventArgs e) { LayoutChanged(); base.OnFontChanged(e); }
        protected override void OnGotFocus(EventArgs e) { Invalidate(); base.OnGotFocus(e); }
        protected override void OnLostFocus(EventArgs e) { Invalidate(); base.OnLostFocus(e); }

        /// <summary>Draws rows and headers, then raises Paint.</summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            EnsureLayout();
            Graphics g = e.Graphics;
            Renderer colors = Colors;
            g.Clear(BackColor);
            g.TranslateTransform(0, -VScrollOffset);
            Color selection = ContainsFocus ? colors.Focused : colors.Unfocused;
            using (Pen line = new Pen(colors.GridLine))
                for (int i = 0; i < mVisibleRows.Count; i++)
                {
                    GridRow row = mVisibleRows[i];
                    Rectangle rb = row.mBounds;
                    if (rb.Bottom < VScrollOffset + HeaderHeight || rb.Y > VScrollOffset + ClientSize.Height) continue;
                    bool rowSelected = row.Selected || RowHighlightType != RowHighlightType.None && row.Cells.Count > 0 &&
                        SelectedElements.List.Exists(el => el is GridCell && ((GridCell)el).ParentRow == row);
                    if (rowSelected)
                        using (Brush b = new SolidBrush(RowHighlightType == RowHighlightType.SelectedLighted && !row.Selected ? ControlPaint.Light(selection) : selection))
                            g.FillRectangle(b, rb);
                    else if (ShadeAlternateRows && i % 2 == 1)
                        using (Brush b = new SolidBrush(colors.Alternate)) g.FillRectangle(b, rb);
                    foreach (GridCell cell in row.Cells)
                    {
                        if (cell.mBounds.IsEmpty) continue;
                        if (cell.Selected) using (Brush b = new SolidBrush(selection)) g.FillRectangle(b, cell.mBounds);
                        cell.Paint(g, Font, ForeColor, NullRepresentation, ImageTextSeparation, rowSelected || cell.Selected);
                        if (cell == mFocused && Focused) ControlPaint.DrawFocusRectangle(g, cell.mBounds);
                        if (GridLines != GridLinesDisplayType.None) g.DrawLine(line, cell.mBounds.Right - 1, rb.Y, cell.mBounds.Right - 1, rb.Bottom);
                    }
                    if (GridLines != GridLinesDisplayType.None) g.DrawLine(line, rb.X, rb.Bottom - 1, rb.Right, rb.Bottom - 1);
                    if (!row.ButtonBounds.IsEmpty)
                    {
                        Rectangle box = new Rectangle(row.ButtonBounds.X + 3, rb.Y + (rb.Height - 9) / 2, 8, 8);
                        g.FillRectangle(Brushes.White, box);
                        g.DrawRectangle(Pens.Gray, box);
                        g.DrawLine(Pens.Black, box.X + 2, box.Y + 4, box.Right - 2, box.Y + 4);
                        if (!row.Expanded) g.DrawLine(Pens.Black, box.X + 4, box.Y + 2, box.X + 4, box.Bottom - 2);
                    }
                    if (!row.CheckBounds.IsEmpty)
                        CheckBoxRenderer.DrawCheckBox(g, new Point(row.CheckBounds.X + 1, rb.Y + (rb.Height - 13) / 2),
                            row.Checked ? System.Windows.Forms.VisualStyles.CheckBoxState.CheckedNormal : System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal);
                }
            g.ResetTransform();
            if (HeaderHeight > 0) PaintHeaders(g, colors);
            base.OnPaint(e);
        }

        private void PaintHeaders(Graphics g, Renderer colors)
        {
            int h = HeaderHeight;
            using (Brush back = new SolidBrush(colors.Header)) g.FillRectangle(back, 0, 0, ClientSize.Width, h);
            using (Pen line = new Pen(colors.HeaderLine))
            using (StringFormat format = new StringFormat(StringFormatFlags.NoWrap) { LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter })
            {
                foreach (GridColumn c in Columns.DisplayColumns)
                {
                    g.DrawString(c.HeaderText ?? "", Font, SystemBrushes.ControlText, new RectangleF(c.X + 4, 0, c.DrawWidth - 14, h), format);
                    g.DrawLine(line, c.X + c.DrawWidth - 1, 2, c.X + c.DrawWidth - 1, h - 3);
                    if (c == mSortColumn)
                    {
                        int x = c.X + c.DrawWidth - 10, y = h / 2;
                        g.FillPolygon(Brushes.Gray, mSortDescending ? new[] { new Point(x - 3, y - 2), new Point(x + 4, y - 2), new Point(x, y + 2) }
                            : new[] { new Point(x - 3, y + 2), new Point(x + 4, y + 2), new Point(x, y - 2) });
                    }
                }
                g.DrawLine(line, 0, h - 1, ClientSize.Width, h - 1);
            }
        }

        #endregion

        #region Mouse and keys

        protected override void OnMouseDown(MouseEventArgs e)
        {
            EndEdit(true, true);
            if (!Focused) Focus();
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left) return;
            Point p = PointToGrid(e.Location);
            GridElement hit = GetElementAt(p);
            mDownPoint = e.Location;
            mHeaderDown = hit as GridColumn;
            GridRow row = hit as GridRow ?? (hit is GridCell ? ((GridCell)hit).ParentRow : null);
            if (row == null)
            {
                if (hit == null && WhitespaceClickBehavior == WhitespaceClickBehavior.ClearSelection) SelectedElements.Clear();
                return;
            }
            if (row.ButtonBounds.Contains(p)) { row.Expanded = !row.Expanded; return; }
            if (row.CheckBounds.Contains(p)) { ToggleCheck(row); return; }
            if (hit is GridCheckBoxCell) ((GridCheckBoxCell)hit).Click();
            GridElement target = SelectsRows ? row : hit;
            Keys keys = ModifierKeys;
            if (AllowMultipleSelection && (keys & Keys.Control) != 0) { SetSelected(target, !SelectedElements.Contains(target)); mFocused = mAnchor = target; }
            else if (AllowMultipleSelection && (keys & Keys.Shift) != 0 && mAnchor != null) SelectRange(target);
            else SelectElement(target);
            mDragRow = row;
        }

        /// <summary>Selects the elements like target in the shown rows from the anchor's row to target's.</summary>
        private void SelectRange(GridElement target)
        {
            int from = mVisibleRows.IndexOf(RowOf(mAnchor)), to = mVisibleRows.IndexOf(RowOf(target));
            if (from < 0) { SelectElement(target); return; }
            SelectedElements.List.Clear();
            for (int i = from; ; i += Math.Sign(to - from))
            {
                SelectedElements.List.Add(Like(mVisibleRows[i], target));
                if (i == to) break;
            }
            mFocused = target;
            OnSelectionChanged();
        }

        private static GridRow RowOf(GridElement element) { return element as GridRow ?? (element is GridCell ? ((GridCell)element).ParentRow : null); }

        /// <summary>The cell of row in the same column as like, or the row itself.</summary>
        private static GridElement Like(GridRow row, GridElement like)
        {
            int index = like is GridCell ? ((GridCell)like).Index : -1;
            return index >= 0 && index < row.Cells.Count ? row.Cells[index] : (GridElement)row;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (e.Button != MouseButtons.Left) return;
            Size drag = SystemInformation.DragSize;
            bool moved = Math.Abs(e.X - mDownPoint.X) > drag.Width || Math.Abs(e.Y - mDownPoint.Y) > drag.Height;
            if (moved && mHeaderDown != null && mHeaderDown.AllowReorder) { mHeaderDrag = true; Invalidate(); }
            if (moved && mDragRow != null && RowDragBehavior != RowDragBehavior.None)
            {
                GridRow row = mDragRow;
                mDragRow = null;
                if (ItemDrag != null) ItemDrag(this, new ItemDragEventArgs(MouseButtons.Left, row));
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            GridColumn column = mHeaderDown;
            bool drag = mHeaderDrag;
            mHeaderDown = null;
            mHeaderDrag = false;
            mDragRow = null;
            if (column != null && drag) DropColumn(column, e.X);
            else if (column != null && e.Button == MouseButtons.Left && GetElementAt(PointToGrid(e.Location)) == column) ClickHeader(column);
            base.OnMouseUp(e);
        }

        /// <summary>Sorts by the column (a second click sorts descending) unless ColumnClickBehavior is None, then raises the events.</summary>
        private void ClickHeader(GridColumn column)
        {
            bool sort = ColumnClickBehavior != ColumnClickBehavior.None;
            if (sort)
            {
                bool descending = mSortColumn == column && !mSortDescending;
                SortColumn = column;
                mSortDescending = descending;
            }
            if (ColumnHeaderClick != null) ColumnHeaderClick(this, new GridColumnEventArgs(column));
            if (sort && SortChanged != null) SortChanged(this, new GridEventArgs());
        }

        /// <summary>Moves a dragged header before the shown column whose middle is right of x.</summary>
        private void DropColumn(GridColumn column, int x)
        {
            GridColumn[] shown = Columns.DisplayColumns;
            GridColumn before = Array.Find(shown, c => x < c.X + c.DrawWidth / 2);
            List<GridColumn> order = Columns.Order;
            int old = order.IndexOf(column);
            order.Remove(column);
            order.Insert(before == null ? order.Count : before == column ? old : order.IndexOf(before), column);
            if (order.IndexOf(column) == old) { Invalidate(); return; }
            LayoutChanged();
            if (ColumnsReordered != null) ColumnsReordered(this, EventArgs.Empty);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (mScrollShown)
                mScroll.Value = Math.Max(0, Math.Min(mScroll.Value - Math.Sign(e.Delta) * 3 * RowHeight, mScroll.Maximum - mScroll.LargeChange + 1));
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            if (e.Button == MouseButtons.Left && MouseEditMode == MouseEditMode.DoubleClick && RowEditMode == RowEditMode.DoubleClick)
                BeginEdit(GetElementAt(PointToGrid(e.Location)) as GridCell, null);
        }

        /// <summary>Up, Down and (in a grid of cells) Tab stay in the grid, so PreviewKeyDown, KeyDown and KeyUp of Tab reach it.</summary>
        protected override bool IsInputKey(Keys keyData)
        {
            Keys key = keyData & Keys.KeyCode;
            return keyData == Keys.Tab && !SelectsRows || key == Keys.Up || key == Keys.Down || base.IsInputKey(keyData);
        }

        /// <summary>Ctrl+C is the grid's copy key: it raises PreviewKeyDown but no KeyDown.</summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyData == (Keys.Control | Keys.C)) return;
            base.OnKeyDown(e);
            if (e.Handled) return;
            EnsureLayout();
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                int index = mVisibleRows.IndexOf(RowOf(mFocused)) + (e.KeyCode == Keys.Up ? -1 : 1);
                if (mFocused == null) index = 0;
                if (index < 0 || index >= mVisibleRows.Count) return;
                GridRow row = mVisibleRows[index];
                SelectElement(mFocused != null ? Like(row, mFocused) : SelectsRows || row.Cells.Count == 0 ? (GridElement)row : row.Cells[0]);
                EnsureVisible(row);
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Tab && !SelectsRows)
            {
                GridCell next = NextCell(mFocused);
                if (next != null) { SelectElement(next); EnsureVisible(next.ParentRow); }
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.F2 && KeyboardEditMode == KeyboardEditMode.Auto)
                e.Handled = BeginEdit(mFocused as GridCell ?? (mFocused is GridRow && ((GridRow)mFocused).Cells.Count > 0 ? ((GridRow)mFocused).Cells[0] : null), null);
        }

        /// <summary>The next shown cell after the element: the rest of its row, then the first cell of the following rows.</summary>
        private GridCell NextCell(GridElement element)
        {
            bool take = !(element is GridCell);
            for (int i = Math.Max(0, mVisibleRows.IndexOf(RowOf(element))); i < mVisibleRows.Count; i++, take = true)
                foreach (GridCell cell in ShownCells(mVisibleRows[i]))
                {
                    if (take) return cell;
                    if (cell == element) take = true;
                }
            return null;
        }

        private IEnumerable<GridCell> ShownCells(GridRow row)
        {
            List<GridCell> cells = new List<GridCell>();
            foreach (GridCell cell in row.Cells) if (!cell.mBounds.IsEmpty) cells.Add(cell);
            cells.Sort((a, b) => a.mBounds.X.CompareTo(b.mBounds.X));
            return cells;
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (!e.Handled && KeyboardEditMode == KeyboardEditMode.Auto && !char.IsControl(e.KeyChar))
                e.Handled = BeginEdit(mFocused as GridCell, e.KeyChar.ToString());
        }

        #endregion

        #region Editing

        /// <summary>Starts an edit of the cell: ChooseEditor, an editor of the chosen type, BeforeEdit, then the editor over the cell.</summary>
        private bool BeginEdit(GridCell cell, string text)
        {
            EndEdit(true, true);
            if (cell == null || cell is GridCheckBoxCell || cell.Grid != this || !cell.ParentRow.AllowEditing) return false;
            GridColumn column = cell.Index < Columns.Count ? Columns[cell.Index] : null;
            if (column != null && !column.AllowEditing) return false;
            EnsureVisible(cell.ParentRow);
            GridChooseEditorEventArgs choose = new GridChooseEditorEventArgs(cell.ParentRow,
                column != null && column.EditorType != null ? column.EditorType : typeof(GridTextBoxEditor));
            if (ChooseEditor != null) ChooseEditor(this, choose);
            GridEditor editor = (GridEditor)Activator.CreateInstance(choose.EditorType);
            GridBeforeEditEventArgs before = new GridBeforeEditEventArgs(cell.ParentRow, column, editor);
            if (BeforeEdit != null) BeforeEdit(this, before);
            if (before.Cancel) return false;
            Control box = editor.Control = editor.CreateControl(text ?? cell.Text);
            Rectangle r = cell.ContentBounds;
            box.Bounds = new Rectangle(PointFromGrid(r.Location), r.Size);
            box.Font = cell.Font ?? Font;
            mEditor = editor;
            mEditCell = cell;
            mEditColumn = column;
            box.KeyDown += EditorKeyDown;
            box.LostFocus += EditorLostFocus;
            Controls.Add(box);
            box.Focus();
            if (box is TextBox) ((TextBox)box).SelectionStart = box.Text.Length;
            return true;
        }

        private void EditorKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter && e.KeyCode != Keys.Escape) return;
            e.Handled = e.SuppressKeyPress = true;
            EndEdit(e.KeyCode == Keys.Enter, true);
            Focus();
        }

        private void EditorLostFocus(object sender, EventArgs e) { EndEdit(true, true); }

        /// <summary>Ends an edit in progress: a commit raises AfterEdit and, unless it cancels, the cell takes the value.</summary>
        public bool EndEdit(bool commit, bool validate)
        {
            GridEditor editor = mEditor;
            if (editor == null) return true;
            GridCell cell = mEditCell;
            mEditor = null;
            mEditCell = null;
            editor.Control.LostFocus -= EditorLostFocus;
            if (commit && cell.Grid == this)
            {
                GridAfterEditEventArgs after = new GridAfterEditEventArgs(cell.ParentRow, mEditColumn, editor.Value);
                if (AfterEdit != null) AfterEdit(this, after);
                if (!after.Cancel) cell.Text = Convert.ToString(after.Value);
            }
            Controls.Remove(editor.Control);
            if (IsHandleCreated) BeginInvoke(new MethodInvoker(editor.Control.Dispose)); else editor.Control.Dispose();
            return true;
        }

        #endregion
    }

    public class SandGrid : SandGridBase { }

    public class SandTreeView : SandGridBase
    {
        internal override bool SelectsRows { get { return true; } }
    }
}
