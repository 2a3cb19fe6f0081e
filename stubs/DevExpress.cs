// Stand-in for the DevExpress WinForms libraries (XtraEditors, Utils, XtraBars.Docking), which no
// registry serves; the toolbars (XtraBars) are in DevExpressBars.cs. It holds only the types and
// members that RequirementDialogNet uses, built on System.Windows.Forms.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.Utils
{
    /// <summary>
    /// This stub holds no settings and shows no tool tips, unlike the DevExpress controller, which
    /// manages the hints of the controls it is assigned to.
    /// </summary>
    public class ToolTipController : Component
    {
        public ToolTipController(IContainer container) { if (container != null) container.Add(this); }
    }
}

namespace DevExpress.XtraEditors
{
    public enum SplitPanelVisibility { Both, Panel1, Panel2 }

    public class SplitGroupPanel : Panel
    {
        public int MinSize { get; set; }
    }

    /// <summary>
    /// Two panels with a splitter between them: side by side when Horizontal, else one above the
    /// other. SplitterPosition is the first panel's width (or height); the user drags the gap.
    /// </summary>
    public class SplitContainerControl : Control, ISupportInitialize
    {
        private const int SplitterSize = 6;
        private SplitPanelVisibility mPanelVisibility;
        private bool mHorizontal = true;
        private int mSplitterPosition;
        private bool mDragging;

        public SplitContainerControl()
        {
            Panel1 = new SplitGroupPanel();
            Panel2 = new SplitGroupPanel();
            Controls.Add(Panel1);
            Controls.Add(Panel2);
        }

        public SplitGroupPanel Panel1 { get; private set; }
        public SplitGroupPanel Panel2 { get; private set; }
        public SplitPanelVisibility PanelVisibility { get { return mPanelVisibility; } set { mPanelVisibility = value; PerformLayout(); } }
        public bool Horizontal { get { return mHorizontal; } set { mHorizontal = value; PerformLayout(); } }
        public int SplitterPosition { get { return mSplitterPosition; } set { mSplitterPosition = value; PerformLayout(); } }
        public void BeginInit() { }
        public void EndInit() { PerformLayout(); }

        private int Extent { get { return mHorizontal ? ClientSize.Width : ClientSize.Height; } }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            Rectangle r = ClientRectangle;
            Panel1.Visible = mPanelVisibility != SplitPanelVisibility.Panel2;
            Panel2.Visible = mPanelVisibility != SplitPanelVisibility.Panel1;
            if (mPanelVisibility != SplitPanelVisibility.Both)
            {
                (Panel1.Visible ? Panel1 : Panel2).Bounds = r;
                return;
            }
            int pos = Math.Max(0, Math.Min(mSplitterPosition, Extent - SplitterSize));
            int rest = Math.Max(0, Extent - pos - SplitterSize);
            if (mHorizontal)
            {
                Panel1.SetBounds(0, 0, pos, r.Height);
                Panel2.SetBounds(pos + SplitterSize, 0, rest, r.Height);
            }
            else
            {
                Panel1.SetBounds(0, 0, r.Width, pos);
                Panel2.SetBounds(0, pos + SplitterSize, r.Width, rest);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            mDragging = mPanelVisibility == SplitPanelVisibility.Both && e.Button == MouseButtons.Left;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            Cursor = mPanelVisibility != SplitPanelVisibility.Both ? Cursors.Default : mHorizontal ? Cursors.VSplit : Cursors.HSplit;
            if (mDragging)
            {
                int pos = (mHorizontal ? e.X : e.Y) - SplitterSize / 2;
                SplitterPosition = Math.Max(Panel1.MinSize, Math.Min(pos, Extent - SplitterSize - Panel2.MinSize));
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            mDragging = false;
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public class EditorButton { }

    public class ChangingEventArgs : CancelEventArgs
    {
        public ChangingEventArgs(object oldValue, object newValue) { OldValue = oldValue; NewValue = newValue; }
        public object OldValue { get; private set; }
        public object NewValue { get; set; }
    }

    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>
    /// The settings of an editor that a BarEditItem shows; EditValueChanging is raised before a
    /// value the user types is taken.
    /// </summary>
    public class RepositoryItem : Component
    {
        public string Name { get; set; }
        public event ChangingEventHandler EditValueChanging;

        internal void RaiseEditValueChanging(object sender, ChangingEventArgs e)
        {
            if (EditValueChanging != null) EditValueChanging(sender, e);
        }
    }

    public class ClearButton : EditorButton { }
    public class SearchButton : EditorButton { }

    public class RepositoryItemSearchControl : RepositoryItem, ISupportInitialize
    {
        public List<EditorButton> Buttons { get; } = new List<EditorButton>();
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraBars.Docking.Helpers
{
    public enum ResizeDirection { None, All }
}

namespace DevExpress.XtraBars.Docking
{
    public enum DockingStyle { Float, Top, Bottom, Left, Right, Fill }
    public enum DockVisibility { Visible, Hidden, AutoHide }

    /// <summary>
    /// These options are only stored. The stub's panels draw no caption, close, maximise or
    /// auto-hide buttons and can't be floated or redocked by the user, whereas DevExpress applies
    /// these options.
    /// </summary>
    public class DockPanelOptions
    {
        public bool AllowDockAsTabbedDocument { get; set; }
        public bool AllowDockBottom { get; set; }
        public bool AllowDockFill { get; set; }
        public bool AllowDockLeft { get; set; }
        public bool AllowDockTop { get; set; }
        public bool AllowFloating { get; set; }
        public bool FloatOnDblClick { get; set; }
        public bool ShowAutoHideButton { get; set; }
        public bool ShowCloseButton { get; set; }
        public bool ShowMaximizeButton { get; set; }
        public Helpers.ResizeDirection ResizeDirection { get; set; }
    }

    public class ControlContainer : Panel
    {
        public ControlContainer() { base.Dock = DockStyle.Fill; }
    }

    /// <summary>
    /// A panel docked at its side (Dock) of the DockManager's Form. Visibility says whether it is
    /// shown; Show() docks it there with OriginalSize, Hide() takes it away.
    /// </summary>
    public class DockPanel : Panel
    {
        private DockVisibility mVisibility = DockVisibility.Visible;

        public new DockingStyle Dock { get; set; }
        public Guid ID { get; set; }
        public DockPanelOptions Options { get; } = new DockPanelOptions();
        public Size OriginalSize { get; set; }
        public DockingStyle SavedDock { get; set; }
        public int SavedIndex { get; set; }

        public DockVisibility Visibility
        {
            get { return mVisibility; }
            // AutoHide is shown here docked and at full size, just like Visible, unlike
            // DevExpress, which collapses an auto-hide panel to a tab on the form's edge. Float
            // only leaves the panel undocked inside the form rather than opening a floating
            // window.
            set
            {
                mVisibility = value;
                if (value != DockVisibility.Hidden)
                {
                    base.Dock = Dock == DockingStyle.Float ? DockStyle.None : (DockStyle)Enum.Parse(typeof(DockStyle), Dock.ToString());
                    if (OriginalSize != Size.Empty) Size = OriginalSize;
                }
                base.Visible = value != DockVisibility.Hidden;
            }
        }

        public new bool Visible { get { return mVisibility != DockVisibility.Hidden; } set { Visibility = value ? DockVisibility.Visible : DockVisibility.Hidden; } }
        public new void Show() { Visible = true; }
        public new void Hide() { Visible = false; }
    }

    public class DockPanelCancelEventArgs : CancelEventArgs { }
    public class StartSizingEventArgs : CancelEventArgs { }
    public delegate void DockPanelCancelEventHandler(object sender, DockPanelCancelEventArgs e);
    public delegate void StartSizingEventHandler(object sender, StartSizingEventArgs e);

    /// <summary>
    /// Puts its panels into Form when its initialisation ends, in front of (docked inside) the
    /// controls whose types TopZIndexControls names, so the toolbars stay outermost.
    /// </summary>
    public class DockManager : Component, ISupportInitialize
    {
        public DockManager(IContainer container) { if (container != null) container.Add(this); }
        public Control Form { get; set; }
        public List<DockPanel> HiddenPanels { get; } = new List<DockPanel>();
        public BarManager MenuManager { get; set; }
        public List<string> TopZIndexControls { get; } = new List<string>();
#pragma warning disable 67 // The stand-in offers no docking or sizing by the user, so nothing raises these.
        public event DockPanelCancelEventHandler StartDocking;
        public event StartSizingEventHandler StartSizing;
#pragma warning restore 67
        public void BeginInit() { }

        /// <summary>
        /// Each panel in HiddenPanels is put into Form and stays visible unless its Visibility has
        /// been set to Hidden. In DevExpress, that collection holds the panels that are hidden.
        /// </summary>
        public void EndInit()
        {
            if (Form == null) return;
            foreach (DockPanel panel in HiddenPanels)
            {
                Form.Controls.Add(panel);
                for (int i = 0; i < Form.Controls.Count; i++)
                {
                    if (TopZIndexControls.Contains(Form.Controls[i].GetType().FullName))
                    {
                        Form.Controls.SetChildIndex(panel, i);
                        break;
                    }
                }
            }
        }
    }
}
