/*
 * Holds a requirement tree under a DevExpress tool bar docked at the top, which carries three
 * buttons: show all, show recursive and show only children. Each button click is passed on
 * unchanged to the matching handler of MainControl, so MainControl has to be set before any button
 * is clicked. The tree is created elsewhere and assigned through requirementsTree1. The bar
 * manager belongs to the components container, which Dispose releases.
 */
using System.Windows.Forms;

namespace RequirementDialogNet.Dialogs
{
    /// <summary>
    /// The container of the requirement tree, with a bar above it (show all, show recursive,
    /// show only children). RequirementsControl puts its tree in and hands it over through
    /// requirementsTree1.
    /// </summary>
    public class RequirementsTreeBar : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private RequirementsTree mRequirementsTree;
        internal DevExpress.XtraBars.BarManager barManager1;
        internal DevExpress.XtraBars.Bar bar1;
        internal DevExpress.XtraBars.BarDockControl barDockControlTop;
        internal DevExpress.XtraBars.BarDockControl barDockControlBottom;
        internal DevExpress.XtraBars.BarDockControl barDockControlLeft;
        internal DevExpress.XtraBars.BarDockControl barDockControlRight;
        internal DevExpress.XtraBars.BarButtonItem barBtnShowAll;
        internal DevExpress.XtraBars.BarButtonItem barBtnShowRecursive;
        internal DevExpress.XtraBars.BarButtonItem barBtnShowOnlyChildren;

        /// <summary>
        /// Builds only the bar and its dock controls; the tree is assigned later.
        /// </summary>
        public RequirementsTreeBar()
        {
            InitializeComponent();
        }

        public VRequirementMainControl MainControl { get; set; }

        /// <summary>
        /// The tree that RequirementsControl wires. It fills the room below the bar, so it goes
        /// first in the docking order.
        /// </summary>
        public RequirementsTree requirementsTree1
        {
            get { return mRequirementsTree; }
            set
            {
                // The setter does not add the tree to Controls, so it must already be a child
                // here, and a null value fails at BringToFront.
                mRequirementsTree = value;
                value.BringToFront();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // Disposing the container also releases barManager1, which was created inside it.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.barBtnShowAll = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnShowRecursive = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnShowOnlyChildren = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barBtnShowAll,
            this.barBtnShowRecursive,
            this.barBtnShowOnlyChildren});
            this.barManager1.MaxItemId = 3;
            // 
            // bar1
            // 
            this.bar1.BarName = "Tools";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnShowAll),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnShowRecursive, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnShowOnlyChildren)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DisableClose = true;
            this.bar1.OptionsBar.DisableCustomization = true;
            this.bar1.OptionsBar.DrawBorder = false;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.OptionsBar.UseWholeRow = true;
            // 
            // barBtnShowAll
            // 
            this.barBtnShowAll.Caption = StringList.ShowAll;
            this.barBtnShowAll.Id = 0;
            this.barBtnShowAll.ImageOptions.Image = ImageResources.ShowAll;
            this.barBtnShowAll.Name = "barBtnShowAll";
            this.barBtnShowAll.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barBtnShowAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnShowAll_ItemClick);
            // 
            // barBtnShowRecursive
            // 
            this.barBtnShowRecursive.Caption = StringList.ShowRecursive;
            this.barBtnShowRecursive.Id = 1;
            this.barBtnShowRecursive.Name = "barBtnShowRecursive";
            this.barBtnShowRecursive.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnShowRecursive_ItemClick);
            // 
            // barBtnShowOnlyChildren
            // 
            this.barBtnShowOnlyChildren.Caption = StringList.ShowOnlyChildren;
            this.barBtnShowOnlyChildren.Id = 2;
            this.barBtnShowOnlyChildren.Name = "barBtnShowOnlyChildren";
            this.barBtnShowOnlyChildren.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnShowOnlyChildren_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Manager = this.barManager1;
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Manager = this.barManager1;
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Manager = this.barManager1;
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Manager = this.barManager1;
            // 
            // RequirementsTreeBar
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "RequirementsTreeBar";
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// Each of the three handlers hands its sender and event arguments straight on to
        /// MainControl.
        /// </summary>
        private void barBtnShowAll_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            MainControl.buttonItemActivateAll_Click(sender, e);
        }

        private void barBtnShowRecursive_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            MainControl.buttonItemShowRecursive_Click(sender, e);
        }

        private void barBtnShowOnlyChildren_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            MainControl.buttonItemShowOnlyChildren_Click(sender, e);
        }
    }
}
