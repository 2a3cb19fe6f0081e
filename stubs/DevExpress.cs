// Stand-in for the DevExpress WinForms libraries (XtraBars, XtraBars.Docking, XtraEditors, Utils),
// which no registry serves. It holds only the types and members that RequirementDialogNet uses.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.Utils
{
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

    public class SplitContainerControl : Control, ISupportInitialize
    {
        public SplitContainerControl()
        {
            Panel1 = new SplitGroupPanel();
            Panel2 = new SplitGroupPanel();
        }
        public SplitGroupPanel Panel1 { get; private set; }
        public SplitGroupPanel Panel2 { get; private set; }
        public SplitPanelVisibility PanelVisibility { get; set; }
        public bool Horizontal { get; set; } = true;
        public int SplitterPosition { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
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
    public class RepositoryItem : Component
    {
        public string Name { get; set; }
    }

    public class ClearButton : EditorButton { }
    public class SearchButton : EditorButton { }

    public class RepositoryItemSearchControl : RepositoryItem, ISupportInitialize
    {
        public List<EditorButton> Buttons { get; } = new List<EditorButton>();
        public event ChangingEventHandler EditValueChanging;
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraBars
{
    public enum BarItemVisibility { Always, Never }
    public enum BarItemPaintStyle { Standard, Caption, CaptionGlyph, CaptionInMenu }
    public enum BarButtonStyle { Default, Check, DropDown }
    public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }
    public enum BarItemLinkAlignment { Default, Left, Right }
    public enum BarLinkUserDefines { None, Caption, PaintStyle, Width }
    public enum BarAutoPopupMode { Default, All, OnlyMenu, OnlyMenus, None }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item) { Item = item; }
        public BarItem Item { get; private set; }
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class BarItemImageOptions
    {
        public Image Image { get; set; }
        public Image LargeImage { get; set; }
    }

    public class BarItem : Component
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Caption { get; set; }
        public BarItemImageOptions ImageOptions { get; } = new BarItemImageOptions();
        public bool Enabled { get; set; } = true;
        public BarItemVisibility Visibility { get; set; }
        public BarItemPaintStyle PaintStyle { get; set; }
        public Guid CategoryGuid { get; set; }
        public event ItemClickEventHandler ItemClick;
    }

    public class BarButtonItem : BarItem
    {
        public BarButtonStyle ButtonStyle { get; set; }
        public PopupMenu DropDownControl { get; set; }
    }

    public class BarCheckItem : BarItem
    {
        public bool Checked { get; set; }
        public event ItemClickEventHandler CheckedChanged;
    }

    public class BarStaticItem : BarItem
    {
        public StringAlignment TextAlignment { get; set; }
    }

    public class BarEditItem : BarItem
    {
        public BarItemLinkAlignment Alignment { get; set; }
        public RepositoryItem Edit { get; set; }
        public object EditValue { get; set; }
    }

    public class BarManagerCategory { }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) : this(item, false) { }
        public LinkPersistInfo(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, BarItemPaintStyle paintStyle) : this(item) { PaintStyle = paintStyle; }
        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, string caption, bool beginGroup, bool visible, bool mostRecentlyUsed, int width)
            : this(item, beginGroup) { Width = width; }
        public BarItem Item { get; private set; }
        public bool BeginGroup { get; private set; }
        public BarItemPaintStyle? PaintStyle { get; private set; }
        public int Width { get; private set; }
    }

    public class OptionsBar
    {
        public bool AllowQuickCustomization { get; set; }
        public BarAutoPopupMode AutoPopupMode { get; set; }
        public bool DisableClose { get; set; }
        public bool DisableCustomization { get; set; }
        public bool DrawDragBorder { get; set; }
        public bool UseWholeRow { get; set; }
        public bool DrawBorder { get; set; }
    }

    public class Bar
    {
        public string BarName { get; set; }
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarDockStyle DockStyle { get; set; }
        public List<LinkPersistInfo> LinksPersistInfo { get; } = new List<LinkPersistInfo>();
        public OptionsBar OptionsBar { get; } = new OptionsBar();
    }

    public class BarDockControl : Control
    {
        public BarManager Manager { get; set; }
    }

    public class BarManager : Component, ISupportInitialize
    {
        public BarManager(IContainer container) { if (container != null) container.Add(this); }
        public List<Bar> Bars { get; } = new List<Bar>();
        public List<BarManagerCategory> Categories { get; } = new List<BarManagerCategory>();
        public List<BarDockControl> DockControls { get; } = new List<BarDockControl>();
        public DockManager DockManager { get; set; }
        public Control Form { get; set; }
        public List<BarItem> Items { get; } = new List<BarItem>();
        public int MaxItemId { get; set; }
        public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class PopupMenu : Component, ISupportInitialize
    {
        public PopupMenu(IContainer container) { if (container != null) container.Add(this); }
        public List<LinkPersistInfo> LinksPersistInfo { get; } = new List<LinkPersistInfo>();
        public BarManager Manager { get; set; }
        public string Name { get; set; }
        public void ShowPopup(Point screenPoint) { }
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

    public class ControlContainer : Panel { }

    public class DockPanel : Panel
    {
        public new DockingStyle Dock { get; set; }
        public Guid ID { get; set; }
        public DockPanelOptions Options { get; } = new DockPanelOptions();
        public Size OriginalSize { get; set; }
        public DockingStyle SavedDock { get; set; }
        public int SavedIndex { get; set; }
        public DockVisibility Visibility { get; set; }
    }

    public class DockPanelCancelEventArgs : CancelEventArgs { }
    public class StartSizingEventArgs : CancelEventArgs { }
    public delegate void DockPanelCancelEventHandler(object sender, DockPanelCancelEventArgs e);
    public delegate void StartSizingEventHandler(object sender, StartSizingEventArgs e);

    public class DockManager : Component, ISupportInitialize
    {
        public DockManager(IContainer container) { if (container != null) container.Add(this); }
        public Control Form { get; set; }
        public List<DockPanel> HiddenPanels { get; } = new List<DockPanel>();
        public BarManager MenuManager { get; set; }
        public List<string> TopZIndexControls { get; } = new List<string>();
        public event DockPanelCancelEventHandler StartDocking;
        public event StartSizingEventHandler StartSizing;
        public void BeginInit() { }
        public void EndInit() { }
    }
}
