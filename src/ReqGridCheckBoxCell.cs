namespace RequirementDialogNet
{
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using Divelements.SandGrid;
using Divelements.SandGrid.Specialized;
using Divelements.SandGrid.Rendering;

    /// <summary>
    /// Class to handle check box cell with its location set correctly.
    /// </summary>
    internal class ReqGridCheckBoxCell : GridCheckBoxCell
    {

        private Size mSize;
        private string mTag;

        /// <summary>
        /// Stored from the constructor; may be null if the caller passes null.
        /// </summary>
        private RequirementPropGridRow mParentRow; 

        /// <summary>
        /// Initializes a new instance of the ReqGridCheckBoxCell Class.
        /// </summary>
        /// <param name="parentRow">Parent row</param>
        /// <param name="tag">Tag</param>
        public ReqGridCheckBoxCell(RequirementPropGridRow parentRow, string tag)
        {
            mParentRow = parentRow;

            mTag = tag;
        }

        /// <summary>
        /// Called when this cell is clicked 
        /// </summary>
        protected override void OnClicked()
        {
            // Any click on the cell flips the state, not only a click on the glyph itself.
            this.Checked = !this.Checked;
        }

        private Size CheckBoxSize
        {
            get
            {
                return mSize;
            }

            set
            {
                mSize = value;
            }
        }

        /// <summary>
        /// GetButtonBounds Override to get the bounds of the button
        /// </summary>
        /// <returns>Rectangle</returns>
        protected override Rectangle GetButtonBounds()
        {
            Rectangle buttonBounds = this.ContentBounds;

            // Centre the glyph in the content area: move to the midpoint, then back by half the
            // glyph size. With content 40x20 at (0,0) and a 13x13 glyph, the box lands at (14,4)
            // (integer division).
            buttonBounds.X = buttonBounds.X + buttonBounds.Width / 2;
            buttonBounds.Y = buttonBounds.Y + buttonBounds.Height / 2;

            buttonBounds.X = buttonBounds.X - CheckBoxSize.Width / 2;
            buttonBounds.Y = buttonBounds.Y - CheckBoxSize.Height / 2;

            buttonBounds.Width = CheckBoxSize.Width;
            buttonBounds.Height = CheckBoxSize.Height;

            return buttonBounds;
        }

        /// <summary>
        /// Draw the cell this code is called from the base object
        /// </summary>
        /// <param name="context">Rendering context</param>
        /// <param name="rowFont">Font for the row</param>
        /// <param name="rowSelected">Whether this row is selected</param>
        /// <param name="textFormat">Format for the text</param>
        protected override void Draw(RenderingContext context, Font rowFont, bool rowSelected, TextFormattingInformation textFormat)
        {
            // A transparent back colour is left unpainted so whatever lies behind the cell shows
            // through.
            if (this.BackColor != Color.Transparent)
            {
                using (SolidBrush backgroundBrush = new SolidBrush(this.BackColor))
                {
                    context.Graphics.FillRectangle(backgroundBrush, this.Bounds);
                }
            }

            // The glyph size is measured once, on the first draw, because it needs a Graphics;
            // before that GetButtonBounds sees an empty size and returns a zero-sized rectangle at
            // the centre point.
            if (this.CheckBoxSize.IsEmpty)
            {
                this.CheckBoxSize = CheckBoxRenderer.GetGlyphSize(context.Graphics, CheckBoxState.UncheckedNormal);
            }

            // When DrawButton is false only the background is painted and no check box appears.
            if (this.DrawButton)
            {
                Rectangle thisButtonBounds = this.GetButtonBounds();
                // Only the location of the bounds is used; the renderer draws the glyph at its own
                // size, which matches the cached size.
                CheckBoxRenderer.DrawCheckBox(
                    context.Graphics,
                    thisButtonBounds.Location,
                    this.Checked ? CheckBoxState.CheckedNormal : CheckBoxState.UncheckedNormal);
            }
        }

        /// <summary>
        /// Gets tag of the cell.
        /// </summary>
        /// <returns>Tag of the cell</returns>
        public string GetTag()
        {
            // Returns the tag exactly as given to the constructor, which may be null.
            return mTag;
        }
    }
}
