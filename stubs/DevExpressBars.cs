// Stand-in for the DevExpress XtraBars toolbars and popup menus, which no registry serves. It holds
// only the types and members that RequirementDialogNet uses: bars become ToolStrips, popup menus
// ContextMenuStrips, and each link of a BarItem a ToolStripItem whose Tag is that BarItem.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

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
        private readonly BarItem mOwner;
        private Image mImage;
        internal BarItemImageOptions(BarItem owner) { mOwner = owner; }
        public Image Image { get { return mImage; } set { mImage = value; mOwner.UpdateLinks(); } }
        public Image LargeImage { get; set; }
    }

    /// <summary>
    /// A command shown by one ToolStripItem per link (in a bar or a popup menu); each link follows
    /// later changes of Caption, Image, Enabled, Visibility and PaintStyle.
    /// </summary>
    public class BarItem : Component
    {
        private readonly Dictionary<ToolStripItem, LinkPersistInfo> mLinks = new Dictionary<ToolStripItem, LinkPersistInfo>();
        private string mCaption;
        private bool mEnabled = true;
        private BarItemVisibility mVisibility;
        private BarItemPaintStyle mPaintStyle;

        public BarItem() { ImageOptions = new BarItemImageOptions(this); }
        public int Id { get; set; }
        public string Name { get; set; }
        public string Caption { get { return mCaption; } set { mCaption = value; UpdateLinks(); } }
        public BarItemImageOptions ImageOptions { get; private set; }
        public bool Enabled { get { return mEnabled; } set { mEnabled = value; UpdateLinks(); } }
        public BarItemVisibility Visibility { get { return mVisibility; } set { mVisibility = value; UpdateLinks(); } }
        public BarItemPaintStyle PaintStyle { get { return mPaintStyle; } set { mPaintStyle = value; UpdateLinks(); } }
        public Guid CategoryGuid { get; set; }
        public event ItemClickEventHandler ItemClick;

        internal IEnumerable<ToolStripItem> Links { get { return mLinks.Keys; } }

        internal ToolStripItem CreateLink(LinkPersistInfo link, bool inMenu)
        {
            ToolStripItem item = CreateToolStripItem(link, inMenu);
            item.Tag = this;
            mLinks.Add(item, link);
            UpdateLink(item, link);
            return item;
        }

        internal virtual ToolStripItem CreateToolStripItem(LinkPersistInfo link, bool inMenu)
        {
            ToolStripItem item = inMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
            item.Click += delegate { if (mEnabled) OnClick(); };
            return item;
        }

        internal virtual void OnClick()
        {
            if (ItemClick != null) ItemClick(this, new ItemClickEventArgs(this));
        }

        internal void UpdateLinks()
        {
            foreach (KeyValuePair<ToolStripItem, LinkPersistInfo> pair in mLinks) UpdateLink(pair.Key, pair.Value);
        }

        internal virtual void UpdateLink(ToolStripItem item, LinkPersistInfo link)
        {
            item.Enabled = mEnabled;
            item.Available = mVisibility != BarItemVisibility.Never;
            item.ToolTipText = mCaption;
            if (item is ToolStripControlHost) return;
            item.Text = mCaption;
            item.Image = ImageOptions.Image;
            // A toolbar link with CaptionInMenu falls to the last branch here and shows only its
            // caption. DevExpress instead shows only the image on bars and the caption in menus.
            BarItemPaintStyle style = link.PaintStyle ?? mPaintStyle;
            if (item is ToolStripMenuItem || style == BarItemPaintStyle.CaptionGlyph)
                item.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            else if (style == BarItemPaintStyle.Standard && item.Image != null)
                item.DisplayStyle = ToolStripItemDisplayStyle.Image;
            else
                item.DisplayStyle = ToolStripItemDisplayStyle.Text;
        }
    }

    /// <summary>
    /// With ButtonStyle DropDown and a DropDownControl, a bar shows it as a split button whose
    /// arrow opens that PopupMenu; a click on the body raises ItemClick.
    /// </summary>
    public class BarButtonItem : BarItem
    {
        public BarButtonStyle ButtonStyle { get; set; }
        public PopupMenu DropDownControl { get; set; }

        internal override ToolStripItem CreateToolStripItem(LinkPersistInfo link, bool inMenu)
        {
            if (inMenu || ButtonStyle != BarButtonStyle.DropDown || DropDownControl == null)
                return base.CreateToolStripItem(link, inMenu);
            ToolStripSplitButton button = new ToolStripSplitButton();
            button.DropDown = DropDownControl.Menu;
            button.ButtonClick += delegate { if (Enabled) OnClick(); };
            return button;
        }
    }

    /// <summary>
    /// A click toggles Checked, then raises ItemClick; a change of Checked is shown on every link
    /// and raises CheckedChanged.
    /// </summary>
    public class BarCheckItem : BarItem
    {
        private bool mChecked;

        public bool Checked
        {
            get { return mChecked; }
            set
            {
                if (mChecked == value) return;
                mChecked = value;
                UpdateLinks();
                if (CheckedChanged != null) CheckedChanged(this, new ItemClickEventArgs(this));
            }
        }

        public event ItemClickEventHandler CheckedChanged;

        internal override void OnClick()
        {
            Checked = !Checked;
            base.OnClick();
        }

        internal override void UpdateLink(ToolStripItem item, LinkPersistInfo link)
        {
            base.UpdateLink(item, link);
            if (item is ToolStripButton) ((ToolStripButton)item).Checked = mChecked;
            if (item is ToolStripMenuItem) ((ToolStripMenuItem)item).Checked = mChecked;
        }
    }

    public class BarStaticItem : BarItem
    {
        public StringAlignment TextAlignment { get; set; }

        internal override ToolStripItem CreateToolStripItem(LinkPersistInfo link, bool inMenu)
        {
            ToolStripLabel label = new ToolStripLabel();
            label.TextAlign = TextAlignment == StringAlignment.Near ? ContentAlignment.MiddleLeft
                : TextAlignment == StringAlignment.Center ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleRight;
            return label;
        }
    }

    /// <summary>
    /// Shows its Edit as a text box as wide as its link says. Each change the user types raises
    /// the Edit's EditValueChanging (old and new value) before EditValue takes the new text; a
    /// handler may cancel it or change NewValue. Setting EditValue raises nothing.
    /// </summary>
    public class BarEditItem : BarItem
    {
        private object mEditValue;
        private bool mSetting;

        public BarItemLinkAlignment Alignment { get; set; }
        public RepositoryItem Edit { get; set; }

        public object EditValue
        {
            get { return mEditValue; }
            set
            {
                mEditValue = value;
                mSetting = true;
                foreach (ToolStripItem item in Links) item.Text = Convert.ToString(value);
                mSetting = false;
            }
        }

        /// <summary>
        /// The box is always a plain text box, whatever Edit holds, so a
        /// RepositoryItemSearchControl's clear and search buttons are not shown. DevExpress draws
        /// the editor that the repository item describes.
        /// </summary>
        internal override ToolStripItem CreateToolStripItem(LinkPersistInfo link, bool inMenu)
        {
            EditBox box = new EditBox();
            box.BoxWidth = box.Control.Width = link.Width > 0 ? link.Width : 100;
            box.AutoSize = false;
            box.Width = box.BoxWidth;
            box.Text = Convert.ToString(mEditValue);
            box.TextChanged += delegate { OnTextTyped(box); };
            return box;
        }

        private void OnTextTyped(EditBox box)
        {
            if (mSetting) return;
            ChangingEventArgs e = new ChangingEventArgs(mEditValue, box.Text);
            if (Edit != null) Edit.RaiseEditValueChanging(this, e);
            EditValue = e.Cancel ? mEditValue : e.NewValue;
        }

        /// <summary>A text box that keeps its width (Mono's tool strip layout would shrink it to 0).</summary>
        private sealed class EditBox : ToolStripTextBox
        {
            internal int BoxWidth;
            public override Size GetPreferredSize(Size constrainingSize)
            {
                return new Size(BoxWidth, base.GetPreferredSize(constrainingSize).Height);
            }
        }

        internal override void UpdateLink(ToolStripItem item, LinkPersistInfo link)
        {
            base.UpdateLink(item, link);
            item.Alignment = Alignment == BarItemLinkAlignment.Right ? ToolStripItemAlignment.Right : ToolStripItemAlignment.Left;
        }
    }

    public class BarManagerCategory { }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) : this(item, false) { }
        public LinkPersistInfo(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, BarItemPaintStyle paintStyle) : this(item) { PaintStyle = paintStyle; }
        /// <summary>
        /// caption, visible and mostRecentlyUsed are ignored in this stub, so the link always shows
        /// the item's own caption and is never hidden by this flag. DevExpress uses the given
        /// caption when userDefine includes Caption.
        /// </summary>
        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, string caption, bool beginGroup, bool visible, bool mostRecentlyUsed, int width)
            : this(item, beginGroup) { Width = width; }
        public BarItem Item { get; private set; }
        public bool BeginGroup { get; private set; }
        public BarItemPaintStyle? PaintStyle { get; private set; }
        public int Width { get; private set; }

        internal static void AddLinks(ToolStripItemCollection items, List<LinkPersistInfo> links, bool inMenu)
        {
            foreach (LinkPersistInfo link in links)
            {
                if (link.BeginGroup) items.Add(new ToolStripSeparator());
                items.Add(link.Item.CreateLink(link, inMenu));
            }
        }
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
        public string Text { get; set; }
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarDockStyle DockStyle { get; set; }
        public List<LinkPersistInfo> LinksPersistInfo { get; } = new List<LinkPersistInfo>();
        public OptionsBar OptionsBar { get; } = new OptionsBar();
    }

    /// <summary>
    /// The strip along a side of the manager's Form that holds its bars' ToolStrips.
    /// </summary>
    public class BarDockControl : Control
    {
        public BarManager Manager { get; set; }
    }

    /// <summary>
    /// When its initialisation ends, each bar docked Top becomes a ToolStrip (in DockRow order)
    /// in the Top BarDockControl, which is the one docked Top or else the first one.
    /// </summary>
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

        /// <summary>
        /// Only bars docked Top are built. Bars docked Bottom, Left, Right or Standalone get no
        /// ToolStrip and are not shown, unlike DevExpress, which places each at its own dock.
        /// </summary>
        public void EndInit()
        {
            BarDockControl top = DockControls.Find(d => d.Dock == DockStyle.Top) 
                ?? (DockControls.Count > 0 ? DockControls[0] : null);
            if (top == null) return;
            top.Dock = DockStyle.Top;
            List<Bar> bars = Bars.FindAll(b => b.DockStyle == BarDockStyle.Top);
            bars.Sort((a, b) => b.DockRow.CompareTo(a.DockRow));
            int height = 0;
            foreach (Bar bar in bars)
            {
                ToolStrip strip = new ToolStrip();
                strip.Text = bar.Text ?? bar.BarName;
                strip.GripStyle = ToolStripGripStyle.Hidden;
                strip.Dock = DockStyle.Top;
                LinkPersistInfo.AddLinks(strip.Items, bar.LinksPersistInfo, false);
                top.Controls.Add(strip);
                height += strip.PreferredSize.Height;
            }
            top.Height = height;
        }
    }

    /// <summary>
    /// Its links as a context menu; ShowPopup opens it at a screen point and choosing an entry
    /// raises that item's ItemClick.
    /// </summary>
    public class PopupMenu : Component, ISupportInitialize
    {
        private ContextMenuStrip mMenu;

        public PopupMenu(IContainer container) { if (container != null) container.Add(this); }
        public List<LinkPersistInfo> LinksPersistInfo { get; } = new List<LinkPersistInfo>();
        public BarManager Manager { get; set; }
        public string Name { get; set; }
        public void ShowPopup(Point screenPoint) { Menu.Show(screenPoint); }
        public void BeginInit() { }
        public void EndInit() { }

        internal ContextMenuStrip Menu
        {
            get
            {
                if (mMenu == null)
                {
                    mMenu = new ContextMenuStrip();
                    LinkPersistInfo.AddLinks(mMenu.Items, LinksPersistInfo, true);
                }
                return mMenu;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && mMenu != null) mMenu.Dispose();
            base.Dispose(disposing);
        }
    }
}
