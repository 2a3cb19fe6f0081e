/*
 * A borderless pop-up form lays a docked multiline text box over one grid cell and hands any
 * change back to the main control. All exits route to CommitAndClose: Tab, Enter and Escape, their
 * Ctrl forms Ctrl+Tab and Ctrl+Escape, and focus loss. CommitAndClose copies the text into the
 * cell only if it differs, picks the list or property callback, and then closes the form. The form
 * and the text box share one set of mouse handlers, which use the resizing and last fields to
 * drag-resize the pop-up from its right and bottom 8-pixel edges. PreviewKeyDown handles the Ctrl
 * clipboard keys and Delete itself.
 */
using Divelements.SandGrid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RequirementDialogNet
{
    /// <summary>
    /// Borderless pop-up that edits one grid cell; any exit path commits through CommitAndClose.
    /// </summary>
    public class MultiLineTextBox : Form
    {
        private GridCell mCurrentCell;
        /// <summary>
        /// During a resize this holds the mouse position from the previous move or press, and each
        /// move grows the form by the difference. For example, with last at (100,50), a SizeNWSE
        /// move to (110,47) adds 10 to the width and takes 3 from the height.
        /// </summary>
        private Point last = new Point(0, 0);
        private bool resizing;
        private VRequirementMainControl mMainControl;
        private string mTag;
        /// <summary>
        /// Text of the cell at construction, passed to the main control's callback as the value
        /// before the edit.
        /// </summary>
        private string mOldtext;
        /// <summary>
        /// Chooses which main-control callback receives a commit, the list one or the property one.
        /// </summary>
        private bool mList;
        /// <summary>
        /// Guard that makes CommitAndClose run once per form.
        /// </summary>
        private bool mLostFocus;
        private IContainer components;
        private LostFocusTextBox mLostFocusTextBox;
        public MultiLineTextBox(
            VRequirementMainControl mainControl,
            GridCell currentCell,
            string tag,
            bool list)
        {
            this.InitializeComponent();
            // Must follow InitializeComponent, which sets Box to null; OnLostFocus calls
            // Box.CommitAndClose on every focus loss.
            this.mLostFocusTextBox.Box = this;
            this.mCurrentCell = currentCell;
            this.mMainControl = mainControl;
            this.mTag = tag;
            this.mOldtext = currentCell.Text;
            this.mList = list;
        }
        public void CommitAndClose()
        {
            // Runs once: the closing form's text box loses focus and calls here again.
            if (this.mLostFocus)
                return;
            this.mLostFocus = true;
            // Writes and notifies only on a real change, and the form closes either way.
            if (this.mLostFocusTextBox.Text != this.mCurrentCell.Text)
            {
                // The cell is written before the callback, so the handler finds the new text both
                // in the cell and in its first argument, and the earlier text only in mOldtext.
                this.mCurrentCell.Text = this.mLostFocusTextBox.Text;
                if (this.mList)
                {
                    this.mMainControl.OnLostFocusMultiLineTextBoxList(this.mCurrentCell.Text, this.mTag, this.mCurrentCell, this.mOldtext);
                }
                else
                {
                    this.mMainControl.OnLostFocusMultiLineTextBoxProp(this.mCurrentCell.Text, this.mTag, this.mCurrentCell, this.mOldtext);
                }
            }
            this.Close();
        }
        /// <summary>
        /// Reads and writes the text box directly, and CommitAndClose compares this text with the
        /// cell. If text set here equals the cell's text, no callback fires.
        /// </summary>
        public string EditText
        {
            get { return this.mLostFocusTextBox.Text; }
            set { this.mLostFocusTextBox.Text = value; }
        }

        class LostFocusTextBox : TextBox
        {
            public MultiLineTextBox Box { get; set; }
            protected override void OnLostFocus(EventArgs e)
            {
                Box.CommitAndClose();
            }
        }

        private void MultiLineTextBox_MouseMove(object sender, MouseEventArgs e)
        {
            if (!resizing)
            {
                // Coordinates are relative to whichever control raised the event. With a width of
                // 125, an X of 120 counts as the right edge, since 120 > 117.
                bool wide = e.X > (this.Width - 8);
                bool tall = e.Y > (this.Height - 8);
                if (wide && tall)
                    Cursor = Cursors.SizeNWSE;
                else if (wide)
                    Cursor = Cursors.SizeWE;
                else if (tall)
                    Cursor = Cursors.SizeNS;
                else
                    Cursor = Cursors.Default;
            }
            else
            {
                int width = this.Size.Width;
                int height = this.Size.Height;
                // The direction comes from the cursor chosen before the button went down. If the
                // Default cursor is showing, the size stays the same, but last still moves.
                if (Cursor.Equals(Cursors.SizeNWSE))
                    this.Size = new Size(width + (e.Location.X - last.X), height + (e.Location.Y - last.Y));
                else if (Cursor.Equals(Cursors.SizeWE))
                    this.Size = new Size(width + (e.Location.X - last.X), height);
                else if (Cursor.Equals(Cursors.SizeNS))
                    this.Size = new Size(width, height + (e.Location.Y - last.Y));
                last = e.Location;
            }
        }

        private void MultiLineTextBox_MouseDown(object sender, MouseEventArgs e)
        {
            // Any press starts resizing, even away from the edges. Only the cursor then decides
            // whether the size changes.
            resizing = true;
            last = e.Location;
        }

        private void MultiLineTextBox_MouseUp(object sender, MouseEventArgs e)
        {
            resizing = false;
        }

        private void mLostFocusTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Ctrl pressed alone matches here. Ctrl+Shift+Enter falls through to the plain
            // switch and commits, while Ctrl+Enter returns here without committing.
            if (e.Modifiers == Keys.Control)
            {
                switch (e.KeyCode)
                {
                    case Keys.Tab:
                    case Keys.Escape:
                        this.CommitAndClose();
                        break;
                    case Keys.A:
                        this.mLostFocusTextBox.SelectAll();
                        break;
                }
                return;
            }
            switch (e.KeyCode)
            {
                // Plain Enter commits, even though AcceptsReturn is set on the text box.
                case Keys.Tab:
                case Keys.Enter:
                case Keys.Escape:
                    this.CommitAndClose();
                    break;
            }
        }

        private void mLostFocusTextBox_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.Modifiers == Keys.Control)
            {
                switch (e.KeyCode)
                {
                    // Ctrl+W is matched and deliberately left alone.
                    case Keys.W:
                        break;
                    case Keys.Tab:
                        // Ctrl+Tab reaches KeyDown, which commits, instead of moving the focus.
                        e.IsInputKey = true;
                        break;
                    case Keys.C:
                        // The clipboard is left unchanged when nothing is selected.
                        if (this.mLostFocusTextBox.SelectedText.Length > 0)
                            Clipboard.SetText(this.mLostFocusTextBox.SelectedText);
                        break;
                    case Keys.V:
                        // Replaces the selection with the clipboard text, or inserts that text at
                        // the caret when nothing is selected.
                        this.mLostFocusTextBox.SelectedText = Clipboard.GetText();
                        break;
                    case Keys.X:
                        if (this.mLostFocusTextBox.SelectedText.Length > 0)
                            Clipboard.SetText(this.mLostFocusTextBox.SelectedText);
                        // Cut clears the selection after copying it, and clears it even when it is
                        // empty.
                        this.mLostFocusTextBox.SelectedText = "";
                        break;
                }
            }
            else
            {
                switch (e.KeyCode)
                {
                    case Keys.Delete:
                        if (this.mLostFocusTextBox.SelectedText.Length > 0)
                        {
                            this.mLostFocusTextBox.SelectedText = "";
                        }
                        else
                        {
                            // Setting Text moves the caret, so the index is saved and restored.
                            // For example, "abc" with the caret at 1 becomes "ac" with the caret
                            // still at 1. At the end of the text nothing is removed.
                            var selectionIndex = this.mLostFocusTextBox.SelectionStart;
                            if (this.mLostFocusTextBox.Text.Length > selectionIndex)
                            {
                                this.mLostFocusTextBox.Text = this.mLostFocusTextBox.Text.Remove(selectionIndex, 1);
                            }   
                            this.mLostFocusTextBox.SelectionStart = selectionIndex;
                        }
                        break;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The same mouse handlers are attached to the form and to the text box, because the text
        /// box is docked to fill the whole client area and so receives most mouse events.
        /// </summary>
        private void InitializeComponent()
        {
            this.mLostFocusTextBox = new LostFocusTextBox();
            this.SuspendLayout();
            // 
            // mLostFocusTextBox
            // 
            this.mLostFocusTextBox.AcceptsReturn = true;
            this.mLostFocusTextBox.AcceptsTab = true;
            this.mLostFocusTextBox.Box = null;
            this.mLostFocusTextBox.Dock = DockStyle.Fill;
            this.mLostFocusTextBox.Location = new Point(0, 0);
            this.mLostFocusTextBox.Multiline = true;
            this.mLostFocusTextBox.Name = "mLostFocusTextBox";
            this.mLostFocusTextBox.Size = new Size(125, 60);
            this.mLostFocusTextBox.TabIndex = 0;
            this.mLostFocusTextBox.KeyDown += new KeyEventHandler(this.mLostFocusTextBox_KeyDown);
            this.mLostFocusTextBox.MouseDown += new MouseEventHandler(this.MultiLineTextBox_MouseDown);
            this.mLostFocusTextBox.MouseMove += new MouseEventHandler(this.MultiLineTextBox_MouseMove);
            this.mLostFocusTextBox.MouseUp += new MouseEventHandler(this.MultiLineTextBox_MouseUp);
            this.mLostFocusTextBox.PreviewKeyDown += new PreviewKeyDownEventHandler(this.mLostFocusTextBox_PreviewKeyDown);
            // 
            // MultiLineTextBox
            // 
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.ClientSize = new Size(125, 60);
            this.ControlBox = false;
            this.Controls.Add(this.mLostFocusTextBox);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "MultiLineTextBox";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Show;
            this.MouseDown += new MouseEventHandler(this.MultiLineTextBox_MouseDown);
            this.MouseMove += new MouseEventHandler(this.MultiLineTextBox_MouseMove);
            this.MouseUp += new MouseEventHandler(this.MultiLineTextBox_MouseUp);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
