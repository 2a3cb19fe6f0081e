/*
 * Puts the column customising grid under a toolbar and hands all of its work to the main control.
 * The grid's check and edit events and all four toolbar buttons call methods on MainControl, so
 * MainControl must be set before the user touches the grid or the bar. Right-clicking a row
 * selects it, so the next action applies to the row under the mouse. EnableListColumnCustomizeView
 * sets the buttons from the grid's current selection.
 */
using System.Windows.Forms;

namespace RequirementDialogNet.Dialogs
{
    /// <summary>
    /// The column customising view with its bar (move up, move down, new property, delete).
    /// </summary>
    public class ColumCustomizeControl : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Internal, so the main control can fill this grid and subscribe to it.
        /// </summary>
        internal RequirementColumnCustomizeView requirementColumnCustomizeView;
        private Divelements.SandGrid.GridColumn gridColumnName;
        private Divelements.SandGrid.GridColumn gridColumnNamespace;
        private Divelements.SandGrid.GridColumn gridColumnValueType;
        private Divelements.SandGrid.GridColumn gridColumnPropertyType;
        internal DevExpress.XtraBars.BarManager barManager1;
        internal DevExpress.XtraBars.Bar bar1;
        internal DevExpress.XtraBars.BarDockControl barDockControlTop;
        internal DevExpress.XtraBars.BarDockControl barDockControlBottom;
        internal DevExpress.XtraBars.BarDockControl barDockControlLeft;
        internal DevExpress.XtraBars.BarDockControl barDockControlRight;
        internal DevExpress.XtraBars.BarButtonItem barBtnMoveUp;
        internal DevExpress.XtraBars.BarButtonItem barBtnMoveDown;
        internal DevExpress.XtraBars.BarButtonItem barBtnNewProperty;
        internal DevExpress.XtraBars.BarButtonItem barBtnDelete;

        public ColumCustomizeControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Set by the owning control. Every forwarding handler below dereferences it without a null
        /// check.
        /// </summary>
        public VRequirementMainControl MainControl { get; set; }

        /// <summary>
        /// New property stays enabled; the other buttons follow the view's selection.
        /// </summary>
        public void EnableListColumnCustomizeView()
        {
            // Each button asks the grid whether the action fits the current selection, so this
            // must be called again whenever the selection or the column list changes.
            barBtnMoveUp.Enabled = requirementColumnCustomizeView.CanMoveUp();
            barBtnMoveDown.Enabled = requirementColumnCustomizeView.CanMoveDown();
            barBtnDelete.Enabled = requirementColumnCustomizeView.CanDeleteSelected();
        }

        protected override void Dispose(bool disposing)
        {
            // components holds the grid and the bar manager, both created with this container, so
            // they are disposed together here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// The four bar items have Ids 0 to 3, which is why MaxItemId is 4. The true in the New
        /// property link starts a new group on the bar.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Divelements.SandGrid.Rendering.Office2007Renderer office2007Renderer1 = new Divelements.SandGrid.Rendering.Office2007Renderer();
            this.requirementColumnCustomizeView = new RequirementColumnCustomizeView(this.components);
            this.gridColumnName = new Divelements.SandGrid.GridColumn();
            this.gridColumnNamespace = new Divelements.SandGrid.GridColumn();
            this.gridColumnValueType = new Divelements.SandGrid.GridColumn();
            this.gridColumnPropertyType = new Divelements.SandGrid.GridColumn();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.barBtnMoveUp = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnMoveDown = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnNewProperty = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnDelete = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // requirementColumnCustomizeView
            // 
            this.requirementColumnCustomizeView.Columns.AddRange(new Divelements.SandGrid.GridColumn[] {
            this.gridColumnName,
            this.gridColumnNamespace,
            this.gridColumnValueType,
            this.gridColumnPropertyType});
            this.requirementColumnCustomizeView.ColumnClickBehavior = Divelements.SandGrid.ColumnClickBehavior.None;
            this.requirementColumnCustomizeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.requirementColumnCustomizeView.GridLines = Divelements.SandGrid.GridLinesDisplayType.Both;
            this.requirementColumnCustomizeView.Name = "requirementColumnCustomizeView";
            this.requirementColumnCustomizeView.Renderer = office2007Renderer1;
            this.requirementColumnCustomizeView.RowHighlightType = Divelements.SandGrid.RowHighlightType.Full;
            this.requirementColumnCustomizeView.ShadeAlternateRows = true;
            this.requirementColumnCustomizeView.AfterCheck += new Divelements.SandGrid.GridRowCheckEventHandler(this.requirementColumnCustomizeView_AfterCheck);
            this.requirementColumnCustomizeView.BeforeEdit += new Divelements.SandGrid.GridBeforeEditEventHandler(this.requirementColumnCustomizeView_BeforeEdit);
            this.requirementColumnCustomizeView.AfterEdit += new Divelements.SandGrid.GridAfterEditEventHandler(this.requirementColumnCustomizeView_AfterEdit);
            this.requirementColumnCustomizeView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.requirementColumnCustomizeView_MouseDown);
            // 
            // gridColumnName
            // 
            this.gridColumnName.HeaderText = StringList.Name;
            this.gridColumnName.Width = 150;
            // 
            // gridColumnNamespace
            // 
            this.gridColumnNamespace.HeaderText = StringList.Namespace;
            // 
            // gridColumnValueType
            // 
            this.gridColumnValueType.HeaderText = StringList.ValueType;
            // 
            // gridColumnPropertyType
            // 
            this.gridColumnPropertyType.HeaderText = StringList.PropertyType;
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
            this.barBtnMoveUp,
            this.barBtnMoveDown,
            this.barBtnNewProperty,
            this.barBtnDelete});
            this.barManager1.MaxItemId = 4;
            // 
            // bar1
            // 
            this.bar1.BarName = "Tools";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnMoveUp),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnMoveDown),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnNewProperty, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnDelete)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DisableClose = true;
            this.bar1.OptionsBar.DisableCustomization = true;
            this.bar1.OptionsBar.DrawBorder = false;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.OptionsBar.UseWholeRow = true;
            // 
            // barBtnMoveUp
            // 
            this.barBtnMoveUp.Caption = StringList.MoveUp;
            this.barBtnMoveUp.Id = 0;
            this.barBtnMoveUp.Name = "barBtnMoveUp";
            this.barBtnMoveUp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnMoveUp_ItemClick);
            // 
            // barBtnMoveDown
            // 
            this.barBtnMoveDown.Caption = StringList.MoveDown;
            this.barBtnMoveDown.Id = 1;
            this.barBtnMoveDown.Name = "barBtnMoveDown";
            this.barBtnMoveDown.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnMoveDown_ItemClick);
            // 
            // barBtnNewProperty
            // 
            this.barBtnNewProperty.Caption = StringList.NewProperty;
            this.barBtnNewProperty.Id = 2;
            this.barBtnNewProperty.Name = "barBtnNewProperty";
            this.barBtnNewProperty.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnNewProperty_ItemClick);
            // 
            // barBtnDelete
            // 
            this.barBtnDelete.Caption = StringList.Delete;
            this.barBtnDelete.Id = 3;
            this.barBtnDelete.ImageOptions.Image = ImageResources.DeleteHS1;
            this.barBtnDelete.Name = "barBtnDelete";
            this.barBtnDelete.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barBtnDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnDelete_ItemClick);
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
            // ColumCustomizeControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.requirementColumnCustomizeView);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "ColumCustomizeControl";
            this.Size = new System.Drawing.Size(520, 280);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private void requirementColumnCustomizeView_AfterCheck(object sender, Divelements.SandGrid.GridRowCheckEventArgs e)
        {
            // Check and edit events are handled by the main control, which turns them into its own
            // column customising events.
            MainControl.requirementColumnCustomizeView_AfterCheck(sender, e);
        }

        private void requirementColumnCustomizeView_BeforeEdit(object sender, Divelements.SandGrid.GridBeforeEditEventArgs e)
        {
            MainControl.requirementColumnCustomizeView_BeforeEdit(sender, e);
        }

        private void requirementColumnCustomizeView_AfterEdit(object sender, Divelements.SandGrid.GridAfterEditEventArgs e)
        {
            MainControl.requirementColumnCustomizeView_AfterEdit(sender, e);
        }

        private void requirementColumnCustomizeView_MouseDown(object sender, MouseEventArgs e)
        {
            // if the right button is clicked - select the row
            if (e.Button == MouseButtons.Right)
            {
                // A right-click would otherwise leave the selection unchanged, and the bar actions
                // would apply to another row.
                requirementColumnCustomizeView.SelectToMousePosition();
            }
        }

        private void barBtnMoveUp_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The move and delete buttons only forward the click; the main control moves or
            // deletes the column.
            MainControl.MoveColumnUp(sender, e);
        }

        private void barBtnMoveDown_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            MainControl.MoveColumnDown(sender, e);
        }

        private void barBtnNewProperty_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // New property is never disabled by EnableListColumnCustomizeView, so this click can
            // come with nothing selected.
            MainControl.CreateNewUserDefinedProperty(sender, e);
        }

        private void barBtnDelete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            MainControl.DeleteNewUserDefinedProperty(sender, e);
        }
    }
}
