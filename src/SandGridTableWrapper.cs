using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Divelements.SandGrid;
using System.Runtime.InteropServices;

namespace RequirementDialogNet
{
    /// <summary>
    /// Wraps one SandGrid and keeps an optional "magic bar" row for adding new lines, watermark
    /// fonts, and a drag-and-drop drop marker with timer-driven auto-scrolling. The wrapper owns
    /// only the watermark font, the scroll timer and the handlers it attaches.
    /// </summary>
    class SandGridTableWrapper : IDisposable
    {
        //class private constants
        private const string DEFAULT_MAGICBAR_TEXT = "Add new line";
        /// <summary>
        /// Each end of the drop marker line is inset by this fraction of the row width. For a 400
        /// px row the inset is (int)(400 * 0.03) = 12 px.
        /// </summary>
        private const double FEEDBACK_LINE_TRIM_FACTOR = 0.03;
        
        //private members
        private bool mIsDisposed;
        private Control mTableParent;
        private SandGrid mTable;
        private bool mHasMagicBar;
        private Font mDefaultFont;
        private Font mWatermarkFont;
        private bool mSupportDragnDrop;
        private bool mDragnDropInProgress;
        private GridRow mMagicBarRow;
        private GridRow mGiveFeedbackRow;
        /// <summary>
        /// Ticks only while a drag hovers within half a font height of the top or bottom edge; each
        /// tick scrolls the grid by one step.
        /// </summary>
        private Timer mScrollTimer = new Timer();
        /// <summary>
        /// Used as the wParam of WM_VSCROLL, so 0 scrolls up one line and 1 scrolls down one line.
        /// </summary>
        private int mScrollDirection;
        /// <summary>
        /// Only ever written, during DragOver.
        /// </summary>
        private int mLastHoverIndex;

        //For scrolling to the last line of the sandgrid table.
        [DllImport("User32.dll", EntryPoint = "SendMessageA")]
        static extern IntPtr SendMessage(IntPtr hWnd, uint msg, int wParam, int lParam);

        //Definition of custom events
        public event EventHandler<MouseEventArgs> MouseClickedEvent;
        public event EventHandler<ItemDragEventArgs> ItemDragEvent;
        public event EventHandler<DragEventArgs> DragOverEvent;
        public event EventHandler<DragEventArgs> DragDropEvent;
        public event EventHandler<MouseEventArgs> MagicBarClickedEvent;

        #region Public methods
        public SandGridTableWrapper(Control tableParent, SandGrid table, bool showMagicBar)
            : this(tableParent, table, showMagicBar, false)
        {
        }

        public SandGridTableWrapper(Control tableParent, SandGrid table, bool showMagicBar, bool supportDragnDrop)
        {
            if (table == null)
            {
                // NullReferenceException is thrown here, not ArgumentNullException, so callers
                // catching by type must expect this one.
                throw new NullReferenceException("SandGridTableWrapper initialized without a table to wrap.");
            }
            if (tableParent == null)
            {
                throw new NullReferenceException("SandGridTableWrapper initialized without the table's parent control.");
            }
            mTable = table;
            mTableParent = tableParent;
            mHasMagicBar = showMagicBar;
            mSupportDragnDrop = supportDragnDrop;

            //register handlers with table
            RegisterHandlers();

            //add magicbar if required
            if (showMagicBar)
            {
                // Nothing is inserted when the grid already has a sort column. HasMagicBar then
                // reports no bar until a Clear on an unsorted grid inserts it.
                AddMagicBar();
            }

            //configure table for drag and drop functionality
            if (supportDragnDrop)
            {
                mTable.AllowDrop = true;
                mTable.RowDragBehavior = RowDragBehavior.Auto;
                // In milliseconds: a hovering drag scrolls about four lines per second.
                mScrollTimer.Interval = 250;
                mDragnDropInProgress = false;
            }

            //initialize fonts
            mDefaultFont = mTableParent.Font;
            // Created here and disposed in Dispose. The default font is borrowed from the parent
            // and must not be disposed.
            mWatermarkFont = new Font(mDefaultFont, FontStyle.Italic);

            mIsDisposed = false;
        }

        public SandGrid Table
        {
            get
            {
                return mTable;
            }
        }

        public void SetBackColor( Color backColor, Color alternateBackColor )
        {
            backColor_ = backColor;
            alternateBackColor_ = alternateBackColor;
        }
        /// <summary>
        /// Appends a data row. With a magic bar the target index is one less than the row count.
        /// </summary>
        public bool AddRow(GridRow r)
        {
            int index = mTable.Rows.Count;
            // The index is only used by Insert, which runs when the grid holds the magic bar, so
            // that the bar stays the last row even while the grid is sorted.
            if (HasMagicBar()) //do not add just before magicbar
            {
                index--;
            }
            if (HasMagicBar())
                mTable.Rows.Insert(index, r);
            else
                mTable.Rows.Add(r);

            return true;
        }

        /// <summary>
        /// Only positions accepted by IsValidIndex, that is existing data rows, are allowed.
        /// </summary>
        public bool AddRow(int pos, GridRow r)
        {
            if (!IsValidIndex(pos)) //verify passed line number
            {
                return false;
            }

            //ensure that each cell in the grid row uses the tables font
            SetDefaultFontForRow(r);
            
            mTable.Rows.Insert(pos, r);            
            return true;
        }

        public bool RemoveRow(GridRow r)
        {
            mTable.Rows.Remove(r);
            return true;
        }

        /// <summary>
        /// Number of data rows: the row count minus the magic bar row, never below 0.
        /// </summary>
        public int GetLength()
        {
            int index = mTable.Rows.Count;
            if (HasMagicBar())
            {
                index--;
            }
            if (index < 0)
            {
                index = 0;
            }
            return index;
        }

        public bool SelectRow(GridRow r)
        {
            if (r != null)
            {
                mTable.SelectElement(r);
            }
            return true;
        }

        public bool SelectCell(GridCell r)
        {
            if (r != null)
            {
                mTable.SelectElement(r);
            }
            return true;
        }

        public void UnSelectAllRows()
        {
            foreach (GridRow Row in mTable.Rows)
            {
                Row.Selected = false;
            }
        }

        public bool HasMagicBar()
        {
            return mHasMagicBar && mTable.Rows.Contains(mMagicBarRow);
        }

        public void SetHasMagicBar(bool magicBar)
        {
            mHasMagicBar = magicBar;
        }
        public string MagicBarText
        {
            get
            {
                return mMagicBarText;
            }

            set
            {
                mMagicBarText = value;
            }
        }
        public GridRow[] GetRows()
        {
            GridRow[] rows = new GridRow[GetLength()];
            for (int i = 0; i < rows.Length; i++)
            {
                rows[i] = GetElementAtIndex(i);
            }
            return rows;
        }

        public GridRow GetElementAtIndex(int index)
        {
            if (index < 0 || index >= GetLength() || GetLength() == 0)
            {
                return null;
            }
            return mTable.Rows[index];
        }

        public void Clear()
        {
            mTable.Rows.Clear();
            // Clear removes the magic bar row too, so it is rebuilt afterwards.
            if (mHasMagicBar)
            {
                AddMagicBar();
            }
        }

        /// <summary>
        /// Subtracts at most one, on the assumption that only one selected element carries a
        /// MagicBar tag.
        /// </summary>
        public int GetSelectedElementCount()
        {
            //magic bar represents a sandgrid row that cannot be selected.
            //Do not count magicbar towards selected rows, as magic bar will show a highlighted color
            //when the row below it is selected.
            foreach (GridElement Element in mTable.SelectedElements)
            {
                MagicBar mbar = Element.Tag as MagicBar;
                if (mbar != null)
                {
                    return mTable.SelectedElementCount - 1;
                }
            }
            return mTable.SelectedElementCount;
        }
        public bool IsMultiSelection()
        {
            return (GetSelectedElementCount() > 1);
        }

        public GridRow GetSelectedElementAtIndex(int index)
        {
            if (index >= 0 && index < GetSelectedElementCount()
                && GetSelectedRowsWithoutMagicBar().Length > 0)
            {
                return (GetSelectedRowsWithoutMagicBar()[index] as GridRow);
            }
            return null;
        }

        public GridElement[] GetSelectedElements()
        {
            return GetSelectedRowsWithoutMagicBar();
        }

        private GridElement[] GetSelectedRowsWithoutMagicBar()
        {
            List<GridElement> rows = new List<GridElement>();
            foreach( GridElement Element in mTable.SelectedElements )
            {
                if (IsMagicBar(Element) == false)
                {
                    rows.Add(Element);
                }
            }
            return rows.ToArray();
        }

        public int GetIndexOfFirstSelectedElement()
        {
            if (GetSelectedElementCount() > 0)
            {
                return GetSelectedRowsWithoutMagicBar()[0].Index; //get index of first selected element
            }
            return -1;
        }

        public void SelectedOnlyElementAtIndex(int index)
        {
            RemoveCurrentSelections();
            if( index >= 0 && index < GetLength() )
            {
                mTable.Rows[index].Selected = true;
            }
            else if ( GetLength() > 0 )
            {
                //if a nonexistent index is selected, then select and focus the last valid index.
                mTable.Rows[GetLength() - 1].Selected = true;
            }
        }

        public void RemoveCurrentSelections()
        {
            mTable.SelectedElements.Clear();
        }

        public bool SetCellText(GridCell c, string text, bool showAsWatermark)
        {
            if (c == null)
            {
                return false;
            }
            if (showAsWatermark)
            {
                c.ForeColor = SystemColors.GrayText;
                c.Font = GetWatermarkFont();
            }
            else
            {
                c.ForeColor = Color.Black;
                c.Font = GetDefaultFont();
            }
            c.Text = text;
            return true;
        }

        public object GetRowData(int index)
        {
            if (!IsValidIndex(index))
            {
                return null;
            }
            return mTable.Rows[index].Tag;
        }

        public bool IsValidIndex(int index)
        {
            return (index >= 0 && (!HasMagicBar() || index != GetIndexOfMagicBar()) && index < GetLength());
        }

        public void SetDefaultFontForRow(GridRow row)
        {
            foreach (GridCell cell in row.Cells)
            {
                cell.Font = GetDefaultFont();
            }
        }
        public void DoDragDrop(Object data, DragDropEffects supportedEffects )
        {
            mTable.DoDragDrop(data, supportedEffects);
        }

        //returns the sandgrid row index for the point
        // if the coordinates do not point to a row, then -1 is returned
        public int GetDropIndexForPoint(Point point)
        {
            GridRow currentRow = GetCurrentGridRow(point);
            return GetIndexOfRow(currentRow);
        }

        public GridRow GetCurrentGridRow(Point point)
        {
            //compute current point with respect to the table
            Point localPoint = mTable.PointToClient(point);
            Point cursorLocation = mTable.PointToGrid(localPoint);
            GridElement element = mTable.GetElementAt(cursorLocation);
            GridRow currentRow = element as GridRow;
            return currentRow;
        }

        public bool IsMagicBarGridRow(GridRow gridRow)
        {
            return (gridRow == mMagicBarRow);
        }

        public void RemoveMagicBarGridRow()
        {
            // Paired with ReAddMagicBarGridRow. Re-adding appends at the end, which is where Paint
            // and GetIndexOfMagicBar expect the bar.
            if (mTable.Rows.Contains(mMagicBarRow))
            {
                mTable.Rows.Remove(mMagicBarRow);
            }
        }

        public void ReAddMagicBarGridRow()
        {
            // Adds unconditionally, so calling this twice without a removal adds the same row
            // twice.
            mTable.Rows.Add(mMagicBarRow);
        }

        public bool IsMagicBar(GridElement gridElement)
        {
            return (gridElement != null && gridElement.Tag is MagicBar);
        }

        public bool IsMagicBarGridRow(Point point)
        {
            Point localPoint = mTable.PointToClient(point);
            Point cursorLocation = mTable.PointToGrid(localPoint);
            GridElement element = mTable.GetElementAt(cursorLocation);
            GridRow currentRow = element as GridRow;
            return (currentRow == mMagicBarRow);
        }

        public int GetIndexOfRow(GridRow row)
        {
            for (int i = 0; i < mTable.Rows.Count; i++)
            {
                GridRow currentRow = mTable.Rows[i];
                if (currentRow == row)
                {
                    return i;
                }
            }
            return -1;
        }
        #endregion Public methods
        #region private methods
        
        private void AddMagicBar()
        {
            //mMagicBarRow represents the row inside the SandGrid that can be used 
            // to add new records to the table.
            if (mTable.SortColumn == null)
            {
                mMagicBarRow = new GridRow();
                mMagicBarRow.Tag = new MagicBar();
                // Inserted at index 0, but GetIndexOfMagicBar and Paint look for the bar in the
                // last row.
                mTable.Rows.Insert(0, mMagicBarRow);
            }
        }

        private int GetIndexOfMagicBar()
        {
            if (HasMagicBar())
            {
                // GetLength is Count - 1, so this is the last row.
                int index = GetLength(); //length of list excludes magicbar row
                MagicBar magicBar = mTable.Rows[index].Tag as MagicBar;
                if (magicBar != null)
                {
                    return index;
                }
                else
                {
                    // -2 means the last row is not the magic bar; -1 means the table has no magic
                    // bar.
                    return -2; //something is wrong
                }
            }
            return -1;
        }

        private Font GetDefaultFont()
        {
            return mDefaultFont;
        }

        private Font GetWatermarkFont()
        {
            return mWatermarkFont;
        }

        private void BeginDragnDrop()
        {
            mDragnDropInProgress = true;
        }

        private void EndDragnDrop()
        {
            mDragnDropInProgress = false;
            mGiveFeedbackRow = null;
            RefreshTable();
            mScrollTimer.Enabled = false;
        }

        //This method is called at the end of a drag and operation to fix a bug in the Sandgrid API
        // This method refreshes the table so that it is displayed correctly at the end of the
        // drag and drop operation.
        private void RefreshTable()
        {
            // Forces a full redraw so the drop marker is drawn again or erased.
            mTable.SuspendLayout();
            mTable.Refresh();
            mTable.ResumeLayout();
        }
        #endregion private methods
        #region private event handlers

        private void TableHandler_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            if (HasMagicBar() && mTable.Rows.Count > 0)
            {
                // Paint always draws over the last row, whichever row occupies that position.
                GridRow magicBarRow = mTable.Rows[mTable.Rows.Count - 1];//note: magic bar must be last row in table
                Rectangle magicBarCell = magicBarRow.Bounds;
                // The shade depends on row-count parity, to continue the alternating stripe
                // pattern.
                Brush b = new SolidBrush((mTable.Rows.Count % 2 == 1) ? backColor_ : alternateBackColor_); //alternate color backgrounds
                // Row bounds are in grid coordinates; subtracting the scroll offset gives client
                // coordinates.
                magicBarCell.Y -= mTable.VScrollOffset;
                g.FillRectangle(b, magicBarCell);
                b.Dispose();

                //center the magicbar text in the cell
                SizeF sizeOfText = g.MeasureString(mMagicBarText, mTableParent.Font);
                // Centred horizontally in the row width only. The row's X offset is not added.
                float x = (magicBarCell.Width - sizeOfText.Width) / 2.0f;
                float y = magicBarCell.Y + (magicBarCell.Height - sizeOfText.Height) / 2.0f;
                g.DrawString(mMagicBarText, mTableParent.Font, Brushes.Gray, x, y);
            }

            if( mGiveFeedbackRow != null )
            {
                using( Pen p = new Pen( Color.Black, 2.0f ))
                {
                    Rectangle cell = mGiveFeedbackRow.Bounds;
                    cell.Y -= mTable.VScrollOffset;
                    int trimFactor = (int)(cell.Width * FEEDBACK_LINE_TRIM_FACTOR);
                    Point lineStart = new Point( cell.X + trimFactor, cell.Y);
                    // For a row at X = 0 and 400 px wide, the line spans 12 to 388.
                    Point lineEnd = new Point( cell.X + cell.Width - trimFactor, cell.Y );

                    g.DrawLine( p, lineStart, lineEnd );
                }
            }
        }

        private void RegisterHandlers()
        {
            mTable.Paint += new PaintEventHandler(TableHandler_Paint);
            mTable.MouseClick += new MouseEventHandler(TableHandler_MouseClick);
            mTable.ItemDrag += new ItemDragEventHandler(TableHandler_ItemDrag);
            mTable.DragOver += new DragEventHandler(TableHandler_DragOver);
            mTable.GiveFeedback += new GiveFeedbackEventHandler(TableHandler_GiveFeedback);
            mTable.DragDrop += new DragEventHandler(TableHandler_DragDrop);
            mTable.DragLeave += new EventHandler(TableHandler_DragLeave);
            mTable.QueryContinueDrag += new QueryContinueDragEventHandler(TableHandler_QueryContinueDrag);
            // The timer tick is hooked here even when drag-and-drop is off, but it never runs
            // unless DragOver enables it.
            mScrollTimer.Tick += new EventHandler(mScrollTimer_Tick);
        }

        private void UnregisterHandlers()
        {
            mTable.Paint -= TableHandler_Paint;
            mTable.MouseClick -= TableHandler_MouseClick;
            mTable.ItemDrag -= TableHandler_ItemDrag;
            mTable.DragOver -= TableHandler_DragOver;
            mTable.GiveFeedback -= TableHandler_GiveFeedback;
            mTable.DragDrop -= TableHandler_DragDrop;
            mTable.DragLeave -= TableHandler_DragLeave;
            mTable.QueryContinueDrag -= TableHandler_QueryContinueDrag;
            mScrollTimer.Tick -= mScrollTimer_Tick;
        }

        private void TableHandler_MouseClick(object sender, MouseEventArgs e)
        {
            //calculate cell clicked in SandGrid and add it to the event that occurred
            Point cursorLocation = mTable.PointToGrid(e.Location);
            GridElement element = mTable.GetElementAt(cursorLocation);
            GridRow row = element as GridRow;
            if (row != null)
            {
                //check if a magic bar was clicked
                MagicBar magicBar = row.Tag as MagicBar;
                if (magicBar != null)
                {
                    OnMagicBarClickedEvent(e);
                }
            }
            OnMouseClickedEvent(e);
        }

        private void TableHandler_QueryContinueDrag(object sender, QueryContinueDragEventArgs e)
        {
            // Every Continue query keeps the drag marked active. Any Drop or Cancel ends it,
            // clearing the marker and stopping the timer.
            if (e.Action == DragAction.Continue)
            {
                if (mDragnDropInProgress == false)
                {
                    BeginDragnDrop();
                }
                return;
            }
            EndDragnDrop();
        }

        private void TableHandler_ItemDrag(object sender, ItemDragEventArgs e)
        {
            OnItemDragEvent(e);
        }

        private void TableHandler_DragOver(object sender, DragEventArgs e)
        {
            Point Cursor = new Point(e.X, e.Y);
            GridRow currentRow = GetCurrentGridRow(Cursor);
            
            //Drag and drop columns has a bug in SandGrid control. When autoscroll is enabled 
            // as user drags to the last row of the table, the row is highlited, but then the table
            // scroll to the beginning, which completely hides upper rows.
            // As a workaround, autoscrolling will be taken control of here.
            Cursor = mTable.PointToClient(Cursor);
            // 0 also means "scroll up", so the top-edge branch sets the same value on purpose.
            mScrollDirection = 0;
            // The scroll band at each edge is half the grid font height tall.
            if (Cursor.Y <= mTable.Font.Height / 2)
            {
                mScrollDirection = 0;
                mScrollTimer.Enabled = true;
            }
            else if (Cursor.Y >= mTable.ClientSize.Height - mTable.Font.Height / 2)
            {
                mScrollDirection = 1;
                mScrollTimer.Enabled = true;
            }
            else
            {
                mScrollTimer.Enabled = false;//end scroll - scroll operation handled in the uper row
            }
                 

            if (currentRow != null)
            {
                int index = GetIndexOfRow(currentRow);
                if (mLastHoverIndex != index)
                {
                    mLastHoverIndex = index;
                }
            }
            OnDragOverEvent(e);
        }

        private void TableHandler_DragDrop(object sender, DragEventArgs e)
        {
            mScrollTimer.Enabled = false;
            OnDragDropEvent(e);
        }

        private void TableHandler_DragLeave(object sender, EventArgs e)
        {
            mScrollTimer.Enabled = false;
        }
        private void TableHandler_GiveFeedback(object sender, GiveFeedbackEventArgs e)
        {
            // Uses Control.Cursor.Position in screen coordinates, because GiveFeedbackEventArgs
            // carries no location.
            int index = GetDropIndexForPoint(Cursor.Position);
            if (IsMagicBarGridRow(Cursor.Position))
            {
                // -1 (no magic bar) and -2 (the last row is not the bar) both mark no row.
                index = GetIndexOfMagicBar();
            }
            mGiveFeedbackRow = (index < 0 || e.Effect == DragDropEffects.None) ? null : mTable.Rows[index];
            RefreshTable();
        }

        void mScrollTimer_Tick(object sender, EventArgs e)
        {
            // 0x115 is WM_VSCROLL; mScrollDirection selects line up (0) or line down (1).
            SendMessage(mTable.Handle, 0x115, mScrollDirection, 0);
        }

        private void OnMouseClickedEvent(MouseEventArgs e)
        {
            // Copies the delegate to a local first, so a handler removed between the null check
            // and the call does not cause a null call.
            EventHandler<MouseEventArgs> Handler = this.MouseClickedEvent;
            if (Handler != null)
            {
                Handler(this, e);
            }
        }

        private void OnDragOverEvent(DragEventArgs e)
        {
            EventHandler<DragEventArgs> Handler = this.DragOverEvent;
            if (Handler != null)
            {
                Handler(this, e);
            }
        }

        private void OnDragDropEvent(DragEventArgs e)
        {
            EventHandler<DragEventArgs> Handler = this.DragDropEvent;
            if (Handler != null)
            {
                Handler(this, e);
            }
        }

        private void OnItemDragEvent(ItemDragEventArgs e)
        {
            EventHandler<ItemDragEventArgs> Handler = this.ItemDragEvent;
            if (Handler != null)
            {
                Handler(this, e);
            }
        }

        private void OnMagicBarClickedEvent(MouseEventArgs e)
        {
            EventHandler<MouseEventArgs> Handler = this.MagicBarClickedEvent;
            if (Handler != null)
            {
                Handler(this, e);
            }
        }
        #endregion private event handlers

        #region IDisposable Members

        public void Dispose()
        {
            if (mIsDisposed == false)
            {
                // Detaches from the grid so it no longer keeps this wrapper alive.
                UnregisterHandlers();
                mScrollTimer.Dispose();

                if (mDefaultFont != null)
                {
                    //the default font belongs to the parent control and is not disposed here
                    mDefaultFont = null;
                }
                if (mWatermarkFont != null)
                {
                    mWatermarkFont.Dispose();
                    mWatermarkFont = null;
                }

                mIsDisposed = true;
            }
        }

        #endregion

        #region MagicBar class


        /// <summary>
        /// Marker type: a row whose Tag is a MagicBar instance is treated as the magic bar.
        /// </summary>
        private class MagicBar
        {
            public MagicBar()
            {
            }
        }

        #endregion MagicBar class
        private Color backColor_ = Color.White;
        private Color alternateBackColor_ = Color.White;
        private string mMagicBarText = DEFAULT_MAGICBAR_TEXT;
    }
}
