using System;
using System.Windows.Forms;

namespace RequirementDialogNet.Dialogs
{
    public class RequirementsControl : UserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        internal DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        internal RequirementsTreeBar requirementsTreeBar1;
        internal RequirementsTree requirementsTree1;
        internal RequirementsListView requirementsListView;
        internal Divelements.SandGrid.GridColumn gridColumnListName;
        internal Divelements.SandGrid.GridColumn gridColumnListTodo;
        internal Divelements.SandGrid.GridColumn gridColumnListID;
        internal Divelements.SandGrid.GridColumn gridColumnListDescription;
        internal Divelements.SandGrid.GridColumn gridColumnListType;
        internal Divelements.SandGrid.GridColumn gridColumnListServices;
        internal Divelements.SandGrid.GridColumn gridColumnListBitLength;
        internal Divelements.SandGrid.GridColumn gridColumnListDisplayFormat;
        internal Divelements.SandGrid.GridColumn gridColumnListCode;
        internal Divelements.SandGrid.GridColumn gridColumnListSemantics;
        internal Divelements.SandGrid.GridColumn gridColumnListVehicleSystemGroups;
        internal Divelements.SandGrid.GridColumn gridColumnListDiagClass;
        internal DevExpress.XtraBars.BarManager barManager1;
        internal DevExpress.XtraBars.Bar bar1;
        internal DevExpress.XtraBars.BarDockControl barDockControlTop;
        internal DevExpress.XtraBars.BarDockControl barDockControlBottom;
        internal DevExpress.XtraBars.BarDockControl barDockControlLeft;
        internal DevExpress.XtraBars.BarDockControl barDockControlRight;
        internal DevExpress.XtraBars.BarButtonItem barBtnMoveLeft;
        internal DevExpress.XtraBars.BarButtonItem barBtnMoveRight;
        internal DevExpress.XtraBars.BarButtonItem barBtnDelete;
        internal DevExpress.XtraBars.BarCheckItem barBtnShowTree;
        internal DevExpress.XtraBars.BarButtonItem barBtnResetFilter;
       internal DevExpress.XtraBars.BarStaticItem barStaticItem1;
        internal DevExpress.XtraBars.BarStaticItem barStaticItem2;
        internal DevExpress.XtraBars.BarEditItem barEditFilter;
        internal DevExpress.XtraBars.BarButtonItem btnNewHeading;
        internal DevExpress.XtraBars.Docking.DockManager dockManager1;
        internal DevExpress.XtraBars.Docking.DockPanel dockPanelProperties;
        internal DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
        internal DevExpress.XtraBars.BarCheckItem barBtnShowProperties;
        internal RequirementPropertyGrid requirementPropertyGrid;
        internal Divelements.SandGrid.GridColumn gridColumn1;
        internal Divelements.SandGrid.GridColumn propertyGridColumnValue;
        internal Divelements.SandGrid.GridColumn propertyGridColumnName;
        internal DevExpress.XtraBars.PopupMenu popupMenu1;
        internal DevExpress.XtraBars.BarButtonItem barBtnFilterShowAll;
        internal VRequirementMainControl MainControl { get; set; }
        public RequirementsTreeBar RequirementsTreeBarControl
        {
            get { return requirementsTreeBar1; }
            private set{}
        }
        public RequirementsListView RequirementsListViewControl {
            get { return requirementsListView; }
            private set {}
        }
        internal DevExpress.Utils.ToolTipController toolTipController1;
        internal DevExpress.XtraBars.BarButtonItem barBtnFilterShowUnlinked;
        internal  DevExpress.XtraBars.BarButtonItem barBtnFilterShowConflict;
        internal  DevExpress.XtraBars.BarButtonItem barBtnFilterShowNonConflict;
        internal  DevExpress.XtraBars.BarButtonItem barBtnFilterShowUnlinkedNotSatisfied;
        internal  DevExpress.XtraBars.BarButtonItem barBtnShowTodo;
        internal DevExpress.XtraEditors.Repository.RepositoryItemSearchControl repositoryItemTextEdit2;
        private DevExpress.XtraBars.BarButtonItem barBtnClearFilter;

        public RequirementsControl()
        {
            InitializeComponent();
            repositoryItemTextEdit2.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(RepositoryItemTextEdit2_EditValueChanging);
            DisableClearFilterControl();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RequirementsControl));
            Divelements.SandGrid.Rendering.WindowsXPRenderer windowsXPRenderer1 = new Divelements.SandGrid.Rendering.WindowsXPRenderer();
            Divelements.SandGrid.Rendering.Office2007Renderer office2007Renderer1 = new Divelements.SandGrid.Rendering.Office2007Renderer();
            Divelements.SandGrid.Rendering.Office2007Renderer office2007Renderer2 = new Divelements.SandGrid.Rendering.Office2007Renderer();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.requirementsTreeBar1 = new RequirementsTreeBar();
            this.requirementsTree1 = new RequirementsTree(this.components);
            this.requirementsListView = new RequirementsListView();
            this.gridColumnListName = new Divelements.SandGrid.GridColumn();
            this.gridColumnListTodo = new Divelements.SandGrid.GridColumn();
            this.gridColumnListID = new Divelements.SandGrid.GridColumn();
            this.gridColumnListDescription = new Divelements.SandGrid.GridColumn();
            this.gridColumnListType = new Divelements.SandGrid.GridColumn();
            this.gridColumnListServices = new Divelements.SandGrid.GridColumn();
            this.gridColumnListBitLength = new Divelements.SandGrid.GridColumn();
            this.gridColumnListDisplayFormat = new Divelements.SandGrid.GridColumn();
            this.gridColumnListCode = new Divelements.SandGrid.GridColumn();
            this.gridColumnListSemantics = new Divelements.SandGrid.GridColumn();
            this.gridColumnListVehicleSystemGroups = new Divelements.SandGrid.GridColumn();
            this.gridColumnListDiagClass = new Divelements.SandGrid.GridColumn();
            this.repositoryItemTextEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemSearchControl();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.barStaticItem2 = new DevExpress.XtraBars.BarStaticItem();
            this.barBtnShowTree = new DevExpress.XtraBars.BarCheckItem();
            this.barBtnShowProperties = new DevExpress.XtraBars.BarCheckItem();
            this.barBtnMoveLeft = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnMoveRight = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnDelete = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnResetFilter = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barBtnFilterShowAll = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnFilterShowUnlinked = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnFilterShowConflict = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnFilterShowNonConflict = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnFilterShowUnlinkedNotSatisfied = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnShowTodo = new DevExpress.XtraBars.BarButtonItem();
            this.barEditFilter = new DevExpress.XtraBars.BarEditItem();
            this.barBtnClearFilter = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.dockManager1 = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.dockPanelProperties = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.requirementPropertyGrid = new RequirementPropertyGrid(this.components);
            this.gridColumn1 = new Divelements.SandGrid.GridColumn();
            this.propertyGridColumnValue = new Divelements.SandGrid.GridColumn();
            this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
            this.btnNewHeading = new DevExpress.XtraBars.BarButtonItem();
            this.propertyGridColumnName = new Divelements.SandGrid.GridColumn();
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            this.requirementsTreeBar1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).BeginInit();
            this.dockPanelProperties.SuspendLayout();
            this.dockPanel1_Container.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainerControl1
            // 
            resources.ApplyResources(this.splitContainerControl1, "splitContainerControl1");
            this.splitContainerControl1.Name = "splitContainerControl1";
            // 
            // splitContainerControl1.Panel1
            // 
            this.splitContainerControl1.Panel1.Controls.Add(this.requirementsTreeBar1);
            this.splitContainerControl1.Panel1.MinSize = 100;
            // 
            // splitContainerControl1.Panel2
            // 
            this.splitContainerControl1.Panel2.Controls.Add(this.requirementsListView);
            this.splitContainerControl1.Panel2.MinSize = 100;
            this.splitContainerControl1.PanelVisibility = DevExpress.XtraEditors.SplitPanelVisibility.Panel2;
            this.splitContainerControl1.SplitterPosition = 245;
            // 
            // requirementsTreeBar1
            // 
            this.requirementsTreeBar1.Controls.Add(this.requirementsTree1);
            resources.ApplyResources(this.requirementsTreeBar1, "requirementsTreeBar1");
            this.requirementsTreeBar1.MainControl = null;
            this.requirementsTreeBar1.Name = "requirementsTreeBar1";
            this.requirementsTreeBar1.requirementsTree1 = this.requirementsTree1;
            // 
            // requirementsTree1
            // 
            resources.ApplyResources(this.requirementsTree1, "requirementsTree1");
            this.requirementsTree1.Name = "requirementsTree1";
            this.requirementsTree1.Renderer = windowsXPRenderer1;
            this.requirementsTree1.SelectionChanged += new Divelements.SandGrid.SelectionChangedEventHandler(this.requirementsTree1_SelectionChanged);
            this.requirementsTree1.AfterEdit += new Divelements.SandGrid.GridAfterEditEventHandler(this.requirementsTree1_AfterEdit);
            // 
            // requirementsListView
            // 
            this.requirementsListView.Columns.AddRange(new Divelements.SandGrid.GridColumn[] {
            this.gridColumnListName,
            this.gridColumnListTodo,
            this.gridColumnListID,
            this.gridColumnListDescription,
            this.gridColumnListType,
            this.gridColumnListServices,
            this.gridColumnListBitLength,
            this.gridColumnListDisplayFormat,
            this.gridColumnListCode,
            this.gridColumnListSemantics,
            this.gridColumnListVehicleSystemGroups,
            this.gridColumnListDiagClass});
            resources.ApplyResources(this.requirementsListView, "requirementsListView");
            this.requirementsListView.GridLines = Divelements.SandGrid.GridLinesDisplayType.Both;
            this.requirementsListView.KeyboardEditMode = Divelements.SandGrid.KeyboardEditMode.Auto;
            this.requirementsListView.MainControl = null;
            this.requirementsListView.MouseEditMode = Divelements.SandGrid.MouseEditMode.DoubleClick;
            this.requirementsListView.Name = "requirementsListView";
            this.requirementsListView.Renderer = office2007Renderer1;
            this.requirementsListView.RowEditMode = Divelements.SandGrid.RowEditMode.DoubleClick;
            this.requirementsListView.RowHighlightType = Divelements.SandGrid.RowHighlightType.SelectedLighted;
            this.requirementsListView.SelectionGranularity = Divelements.SandGrid.SelectionGranularity.Row;
            this.requirementsListView.ShadeAlternateRows = true;
            this.requirementsListView.ShowTreeButtons = true;
            this.requirementsListView.StretchPrimaryGrid = false;
            this.requirementsListView.ColumnHeaderClick += new Divelements.SandGrid.GridColumnEventHandler(this.requirementsListView_ColumnHeaderClick);
            this.requirementsListView.ColumnsReordered += new System.EventHandler(this.requirementsListView_ColumnsReordered);
            this.requirementsListView.SelectionChanged += new Divelements.SandGrid.SelectionChangedEventHandler(this.requirementsListView_SelectionChanged);
            this.requirementsListView.BeforeEdit += new Divelements.SandGrid.GridBeforeEditEventHandler(this.requirementsListView_BeforeEdit);
            this.requirementsListView.AfterEdit += new Divelements.SandGrid.GridAfterEditEventHandler(this.requirementsListView_AfterEdit);
            this.requirementsListView.ChooseEditor += new Divelements.SandGrid.GridChooseEditorEventHandler(this.requirementsListView_ChooseEditor);
            this.requirementsListView.SortChanged += new Divelements.SandGrid.GridEventHandler(this.requirementsListView_SortChanged);
            this.requirementsListView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.requirementsListView_KeyDown);
            this.requirementsListView.KeyUp += new System.Windows.Forms.KeyEventHandler(this.requirementsListView_KeyUp);
            this.requirementsListView.Leave += new System.EventHandler(this.requirementsListView_Leave);
            this.requirementsListView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.requirementsListView_MouseDown);
            this.requirementsListView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.requirementsListView_MouseMove);
            this.requirementsListView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.requirementsListView_MouseUp);
            this.requirementsListView.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.requirementsListView_PreviewKeyDown);
            // 
            // gridColumnListName
            // 
            this.gridColumnListName.ForeColorSource = Divelements.SandGrid.CellForeColorSource.OwnRow;
            resources.ApplyResources(this.gridColumnListName, "gridColumnListName");
            this.gridColumnListName.Tag = "name";
            this.gridColumnListName.Width = 150;
            // 
            // gridColumnListTodo
            // 
            this.gridColumnListTodo.ForeColorSource = Divelements.SandGrid.CellForeColorSource.OwnRow;
            resources.ApplyResources(this.gridColumnListTodo, "gridColumnListTodo");
            this.gridColumnListTodo.Tag = "todo";
            this.gridColumnListTodo.Width = 40;
            // 
            // gridColumnListID
            // 
            this.gridColumnListID.ForeColorSource = Divelements.SandGrid.CellForeColorSource.OwnRow;
            resources.ApplyResources(this.gridColumnListID, "gridColumnListID");
            this.gridColumnListID.Tag = "id";
            // 
            // gridColumnListDescription
            // 
            this.gridColumnListDescription.ForeColorSource = Divelements.SandGrid.CellForeColorSource.OwnRow;
            resources.ApplyResources(this.gridColumnListDescription, "gridColumnListDescription");
            this.gridColumnListDescription.Tag = "description";
            // 
            // gridColumnListType
            // 
            this.gridColumnListType.ForeColorSource = Divelements.SandGrid.CellForeColorSource.OwnRow;
            resources.ApplyResources(this.gridColumnListType, "gridColumnListType");
            this.gridColumnListType.Tag = "type";
            // 
            // gridColumnListServices
            // 
            this.gridColumnListServices.ForeColorSource = Divelements.SandGrid.CellForeColorSource.OwnRow;
            resources.ApplyResources(this.gridColumnListServices, "gridColumnListServices");
            this.gridColumnListServices.Tag = "services";
            // 
            // gridColumnListBitLength
            // 
            this.gridColumnListBitLength.ForeColorSource = Divelements.SandGrid.CellForeColorSource.OwnRow;

            resources.ApplyResources(this.gridColumnListBitLength, "gridColumnListBitLength");
            this.gridColumnListBitLength.Tag = "bitlength";
            // 
            // gridColumnListDisplayFormat
            // 
            this.gridColumnListDisplayFormat.EditorType = typeof(Divelements.SandGrid.GridComboBoxEditor);
            this.gridColumnListDisplayFormat.ForeColorSource = Divelements.SandGrid.CellForeColorSource.OwnRow;
            resources.ApplyResources(this.gridColumnListDisplayFormat, "gridColumnListDisplayFormat");
            this.gridColumnListDisplayFormat.Tag = "displayformat";
            // 
            // gridColumnListCode
            // 
            this.gridColumnListCode.ForeColorSource = Divelements.SandGrid.CellForeColorSource.OwnRow;
            resources.ApplyResources(this.gridColumnListCode, "gridColumnListCode");
            this.gridColumnListCode.Tag = "code";
            // 
            // gridColumnListSemantics
            // 
            this.gridColumnListSemantics.ForeColorSource = Divelements.SandGrid.CellForeColorSource.OwnRow;
            resources.ApplyResources(this.gridColumnListSemantics, "gridColumnListSemantics");
            this.gridColumnListSemantics.Tag = "semantics";
            // 
            // gridColumnListVehicleSystemGroups
            // 
            this.gridColumnListVehicleSystemGroups.ForeColorSource = Divelements.SandGrid.CellForeColorSource.OwnRow;
            resources.ApplyResources(this.gridColumnListVehicleSystemGroups, "gridColumnListVehicleSystemGroups");
            this.gridColumnListVehicleSystemGroups.Tag = "vehiclesystemgroups";
            // 
            // gridColumnListDiagClass
            // 
            this.gridColumnListDiagClass.ForeColorSource = Divelements.SandGrid.CellForeColorSource.OwnRow;
            resources.ApplyResources(this.gridColumnListDiagClass, "gridColumnListDiagClass");
            this.gridColumnListDiagClass.Tag = "diagclass";
            // 
            // repositoryItemTextEdit2
            // 
            resources.ApplyResources(this.repositoryItemTextEdit2, "repositoryItemTextEdit2");
            this.repositoryItemTextEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Repository.ClearButton(),
            new DevExpress.XtraEditors.Repository.SearchButton()});
            this.repositoryItemTextEdit2.Name = "repositoryItemTextEdit2";
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.DockManager = this.dockManager1;
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barBtnMoveLeft,
            this.barBtnMoveRight,
            this.barBtnDelete,
            this.barBtnShowTree,
            this.barBtnResetFilter,
            this.barStaticItem1,
            this.barStaticItem2,
            this.barEditFilter,
            this.btnNewHeading,
            this.barBtnShowProperties,
            this.barBtnFilterShowAll,
            this.barBtnFilterShowUnlinked,
            this.barBtnFilterShowConflict,
            this.barBtnFilterShowNonConflict,
            this.barBtnFilterShowUnlinkedNotSatisfied,
            this.barBtnShowTodo,
            this.barBtnClearFilter});
            this.barManager1.MaxItemId = 30;
            // 
            // bar1
            // 
            this.bar1.BarName = "Tools";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem2),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnShowTree),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnShowProperties),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnMoveLeft, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnMoveRight),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnDelete),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnResetFilter, true),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Width, this.barEditFilter, "", false, true, true, 139),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnClearFilter)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.AutoPopupMode = DevExpress.XtraBars.BarAutoPopupMode.All;
            this.bar1.OptionsBar.DisableClose = true;
            this.bar1.OptionsBar.DisableCustomization = true;
            this.bar1.OptionsBar.DrawBorder = false;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.bar1, "bar1");
            // 
            // barStaticItem2
            // 
            resources.ApplyResources(this.barStaticItem2, "barStaticItem2");
            this.barStaticItem2.Id = 10;
            this.barStaticItem2.Name = "barStaticItem2";
            this.barStaticItem2.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barBtnShowTree
            // 
            resources.ApplyResources(this.barBtnShowTree, "barBtnShowTree");
            this.barBtnShowTree.Id = 6;
            this.barBtnShowTree.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barBtnShowTree.ImageOptions.Image")));
            this.barBtnShowTree.Name = "barBtnShowTree";
            this.barBtnShowTree.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnShowTree_CheckedChanged);
            // 
            // barBtnShowProperties
            // 
            resources.ApplyResources(this.barBtnShowProperties, "barBtnShowProperties");
            this.barBtnShowProperties.Id = 22;
            this.barBtnShowProperties.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barBtnShowProperties.ImageOptions.Image")));
            this.barBtnShowProperties.Name = "barBtnShowProperties";
            this.barBtnShowProperties.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnShowProperties_ItemClick);
            // 
            // barBtnMoveLeft
            // 
            resources.ApplyResources(this.barBtnMoveLeft, "barBtnMoveLeft");
            this.barBtnMoveLeft.Id = 3;
            this.barBtnMoveLeft.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barBtnMoveLeft.ImageOptions.Image")));
            this.barBtnMoveLeft.Name = "barBtnMoveLeft";
            this.barBtnMoveLeft.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnMoveLeft_ItemClick);
            // 
            // barBtnMoveRight
            // 
            resources.ApplyResources(this.barBtnMoveRight, "barBtnMoveRight");
            this.barBtnMoveRight.Id = 4;
            this.barBtnMoveRight.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barBtnMoveRight.ImageOptions.Image")));
            this.barBtnMoveRight.Name = "barBtnMoveRight";
            this.barBtnMoveRight.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnMoveRight_ItemClick);
            // 
            // barBtnDelete
            // 
            resources.ApplyResources(this.barBtnDelete, "barBtnDelete");
            this.barBtnDelete.Id = 5;
            this.barBtnDelete.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barBtnDelete.ImageOptions.Image")));
            this.barBtnDelete.Name = "barBtnDelete";
            this.barBtnDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnDelete_ItemClick);
            // 
            // barBtnResetFilter
            // 
            this.barBtnResetFilter.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            resources.ApplyResources(this.barBtnResetFilter, "barBtnResetFilter");
            this.barBtnResetFilter.DropDownControl = this.popupMenu1;
            this.barBtnResetFilter.Id = 8;
            this.barBtnResetFilter.ImageOptions.Image = global::RequirementDialogNet.Dialogs.ImageResources.FilterDelete;
            this.barBtnResetFilter.Name = "barBtnResetFilter";
            this.barBtnResetFilter.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barBtnResetFilter.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnFilter_ItemClick);
            // 
            // popupMenu1
            // 
            this.popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnFilterShowAll),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnFilterShowUnlinked),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnFilterShowConflict),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnFilterShowNonConflict),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnFilterShowUnlinkedNotSatisfied),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnShowTodo)});
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
            // 
            // barBtnFilterShowAll
            // 
            resources.ApplyResources(this.barBtnFilterShowAll, "barBtnFilterShowAll");
            this.barBtnFilterShowAll.Id = 23;
            this.barBtnFilterShowAll.ImageOptions.Image = global::RequirementDialogNet.Dialogs.ImageResources.FilterDelete;
            this.barBtnFilterShowAll.Name = "barBtnFilterShowAll";
            this.barBtnFilterShowAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnFilterShowAll_ItemClick);
            // 
            // barBtnFilterShowUnlinked
            // 
            resources.ApplyResources(this.barBtnFilterShowUnlinked, "barBtnFilterShowUnlinked");
            this.barBtnFilterShowUnlinked.Id = 24;
            this.barBtnFilterShowUnlinked.ImageOptions.Image = global::RequirementDialogNet.Dialogs.ImageResources.FilterUnlinked;
            this.barBtnFilterShowUnlinked.Name = "barBtnFilterShowUnlinked";
            this.barBtnFilterShowUnlinked.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnFilterShowUnlinked_ItemClick);
            // 
            // barBtnFilterShowConflict
            // 
            resources.ApplyResources(this.barBtnFilterShowConflict, "barBtnFilterShowConflict");
            this.barBtnFilterShowConflict.Id = 25;
            this.barBtnFilterShowConflict.ImageOptions.Image = global::RequirementDialogNet.Dialogs.ImageResources.FilterLinkedDOWithConflict;
            this.barBtnFilterShowConflict.Name = "barBtnFilterShowConflict";
            this.barBtnFilterShowConflict.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnFilterShowConflict_ItemClick);
            // 
            // barBtnFilterShowNonConflict
            // 
            resources.ApplyResources(this.barBtnFilterShowNonConflict, "barBtnFilterShowNonConflict");
            this.barBtnFilterShowNonConflict.Id = 26;
            this.barBtnFilterShowNonConflict.ImageOptions.Image = global::RequirementDialogNet.Dialogs.ImageResources.FilterLinkedDOWithoutConflict;
            this.barBtnFilterShowNonConflict.Name = "barBtnFilterShowNonConflict";
            this.barBtnFilterShowNonConflict.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnFilterShowNonConflict_ItemClick);
            // 
            // barBtnFilterShowUnlinkedNotSatisfied
            // 
            resources.ApplyResources(this.barBtnFilterShowUnlinkedNotSatisfied, "barBtnFilterShowUnlinkedNotSatisfied");
            this.barBtnFilterShowUnlinkedNotSatisfied.Id = 27;
            this.barBtnFilterShowUnlinkedNotSatisfied.ImageOptions.Image = global::RequirementDialogNet.Dialogs.ImageResources.FilterLinkedDODangling;
            this.barBtnFilterShowUnlinkedNotSatisfied.Name = "barBtnFilterShowUnlinkedNotSatisfied";
            this.barBtnFilterShowUnlinkedNotSatisfied.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnFilterShowUnlinkedNotSatisfied_ItemClick);
            // 
            // barBtnShowTodo
            // 
            resources.ApplyResources(this.barBtnShowTodo, "barBtnShowTodo");
            this.barBtnShowTodo.Id = 28;
            this.barBtnShowTodo.ImageOptions.Image = global::RequirementDialogNet.Dialogs.ImageResources.FilterTodo;
            this.barBtnShowTodo.Name = "barBtnShowTodo";
            this.barBtnShowTodo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnShowTodo_ItemClick);
            // 
            // barEditFilter
            // 
            this.barEditFilter.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            resources.ApplyResources(this.barEditFilter, "barEditFilter");
            this.barEditFilter.Edit = this.repositoryItemTextEdit2;
            this.barEditFilter.Id = 11;
            this.barEditFilter.Name = "barEditFilter";
            // 
            // barBtnClearFilter
            // 
            resources.ApplyResources(this.barBtnClearFilter, "barBtnClearFilter");
            this.barBtnClearFilter.Id = 29;
            this.barBtnClearFilter.ImageOptions.Image = global::RequirementDialogNet.Dialogs.ImageResources.DeleteHS1;
            this.barBtnClearFilter.Name = "barBtnClearFilter";
            this.barBtnClearFilter.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            this.barDockControlTop.Manager = this.barManager1;
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            this.barDockControlBottom.Manager = this.barManager1;
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            this.barDockControlLeft.Manager = this.barManager1;
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            this.barDockControlRight.Manager = this.barManager1;
            // 
            // dockManager1
            // 
            this.dockManager1.Form = this;
            this.dockManager1.HiddenPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.dockPanelProperties});
            this.dockManager1.MenuManager = this.barManager1;
            this.dockManager1.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "DevExpress.XtraBars.StandaloneBarDockControl",
            "System.Windows.Forms.StatusBar",
            "System.Windows.Forms.MenuStrip",
            "System.Windows.Forms.StatusStrip",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl",
            "DevExpress.XtraBars.Navigation.OfficeNavigationBar",
            "DevExpress.XtraBars.Navigation.TileNavPane",
            "DevExpress.XtraBars.TabFormControl"});
            // 
            // dockPanelProperties
            // 
            this.dockPanelProperties.Controls.Add(this.dockPanel1_Container);
            this.dockPanelProperties.Dock = DevExpress.XtraBars.Docking.DockingStyle.Bottom;
            this.dockPanelProperties.ID = new System.Guid("5000db37-9d96-4f8b-aae9-bbb07190bd87");
            resources.ApplyResources(this.dockPanelProperties, "dockPanelProperties");
            this.dockPanelProperties.Name = "dockPanelProperties";
            this.dockPanelProperties.Options.AllowDockAsTabbedDocument = false;
            this.dockPanelProperties.Options.AllowDockFill = false;
            this.dockPanelProperties.Options.AllowFloating = false;
            this.dockPanelProperties.Options.ShowAutoHideButton = false;
            this.dockPanelProperties.Options.ShowMaximizeButton = false;
            this.dockPanelProperties.OriginalSize = new System.Drawing.Size(200, 178);
            this.dockPanelProperties.SavedDock = DevExpress.XtraBars.Docking.DockingStyle.Bottom;
            this.dockPanelProperties.SavedIndex = 0;
            this.dockPanelProperties.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
            // 
            // dockPanel1_Container
            // 
            this.dockPanel1_Container.Controls.Add(this.requirementPropertyGrid);
            resources.ApplyResources(this.dockPanel1_Container, "dockPanel1_Container");
            this.dockPanel1_Container.Name = "dockPanel1_Container";
            // 
            // requirementPropertyGrid
            // 
            this.requirementPropertyGrid.AllowMultipleSelection = false;
            this.requirementPropertyGrid.ColumnClickBehavior = Divelements.SandGrid.ColumnClickBehavior.None;
            this.requirementPropertyGrid.Columns.AddRange(new Divelements.SandGrid.GridColumn[] {
            this.gridColumn1,
            this.propertyGridColumnValue});
            resources.ApplyResources(this.requirementPropertyGrid, "requirementPropertyGrid");
            this.requirementPropertyGrid.GridLines = Divelements.SandGrid.GridLinesDisplayType.Both;
            this.requirementPropertyGrid.HighlightImages = false;
            this.requirementPropertyGrid.ImageTextSeparation = 5;
            this.requirementPropertyGrid.KeyboardEditMode = Divelements.SandGrid.KeyboardEditMode.Auto;
            this.requirementPropertyGrid.MouseEditMode = Divelements.SandGrid.MouseEditMode.DoubleClick;
            this.requirementPropertyGrid.Name = "requirementPropertyGrid";
            this.requirementPropertyGrid.NullRepresentation = "-";
            this.requirementPropertyGrid.Renderer = office2007Renderer2;
            this.requirementPropertyGrid.RowDragBehavior = Divelements.SandGrid.RowDragBehavior.All;
            this.requirementPropertyGrid.RowEditMode = Divelements.SandGrid.RowEditMode.DoubleClick;
            this.requirementPropertyGrid.RowHighlightType = Divelements.SandGrid.RowHighlightType.Full;
            this.requirementPropertyGrid.SelectionGranularity = Divelements.SandGrid.SelectionGranularity.Row;
            this.requirementPropertyGrid.ShadeAlternateRows = true;
            this.requirementPropertyGrid.ShowColumnHeaders = false;
            this.requirementPropertyGrid.ShowTreeLines = false;
            this.requirementPropertyGrid.WhitespaceClickBehavior = Divelements.SandGrid.WhitespaceClickBehavior.None;
            this.requirementPropertyGrid.BeforeEdit += new Divelements.SandGrid.GridBeforeEditEventHandler(this.requirementPropertyGrid_BeforeEdit);
            this.requirementPropertyGrid.AfterEdit += new Divelements.SandGrid.GridAfterEditEventHandler(this.requirementPropertyGrid_AfterEdit);
            this.requirementPropertyGrid.ChooseEditor += new Divelements.SandGrid.GridChooseEditorEventHandler(this.requirementPropertyGrid_ChooseEditor);
            this.requirementPropertyGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.requirementPropertyGrid_KeyDown);
            this.requirementPropertyGrid.Leave += new System.EventHandler(this.requirementPropertyGrid_Leave);
            this.requirementPropertyGrid.MouseUp += new System.Windows.Forms.MouseEventHandler(this.requirementPropertyGrid_MouseUp);
            // 
            // gridColumn1
            // 
            this.gridColumn1.AllowEditing = false;
            this.gridColumn1.AllowReorder = false;
            this.gridColumn1.AutoSize = Divelements.SandGrid.ColumnAutoSizeMode.Fill;
            this.gridColumn1.AutoSortType = Divelements.SandGrid.ColumnAutoSortType.Value;
            this.gridColumn1.ForeColorSource = Divelements.SandGrid.CellForeColorSource.OwnRow;
            resources.ApplyResources(this.gridColumn1, "gridColumn1");
            this.gridColumn1.Width = 0;
            // 
            // propertyGridColumnValue
            // 
            this.propertyGridColumnValue.AutoSize = Divelements.SandGrid.ColumnAutoSizeMode.Fill;
            this.propertyGridColumnValue.ForeColorSource = Divelements.SandGrid.CellForeColorSource.OwnRow;
            resources.ApplyResources(this.propertyGridColumnValue, "propertyGridColumnValue");
            this.propertyGridColumnValue.Width = 0;
            // 
            // barStaticItem1
            // 
            resources.ApplyResources(this.barStaticItem1, "barStaticItem1");
            this.barStaticItem1.Id = 9;
            this.barStaticItem1.Name = "barStaticItem1";
            this.barStaticItem1.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // btnNewHeading
            // 
            resources.ApplyResources(this.btnNewHeading, "btnNewHeading");
            this.btnNewHeading.Id = 13;
            this.btnNewHeading.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnNewHeading.ImageOptions.Image")));
            this.btnNewHeading.Name = "btnNewHeading";
            this.btnNewHeading.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // propertyGridColumnName
            // 
            this.propertyGridColumnName.AllowEditing = false;
            this.propertyGridColumnName.AllowReorder = false;
            this.propertyGridColumnName.AutoSize = Divelements.SandGrid.ColumnAutoSizeMode.Fill;
            this.propertyGridColumnName.AutoSortType = Divelements.SandGrid.ColumnAutoSortType.Value;
            this.propertyGridColumnName.ForeColorSource = Divelements.SandGrid.CellForeColorSource.OwnRow;
            resources.ApplyResources(this.propertyGridColumnName, "propertyGridColumnName");
            this.propertyGridColumnName.Width = 0;
            // 
            // RequirementsControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainerControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "RequirementsControl";
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            this.requirementsTreeBar1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).EndInit();
            this.dockPanelProperties.ResumeLayout(false);
            this.dockPanel1_Container.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private void RepositoryItemTextEdit2_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            MainControl.textBoxFilterRequirements_InputTextChanged(sender, e);
        }

        private void barBtnMoveLeft_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            MainControl.buttonItemMoveLeft_Click(sender, e);
        }

        private void barBtnMoveRight_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            MainControl.buttonItemMoveRight_Click(sender, e);
        }

        private void barBtnDelete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            MainControl.buttonItemDeleteInList_Click(sender, e);
        }

        private void barBtnShowTree_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            MainControl.buttonItemShowTree_Click(sender, e);
        }

        private void batBtnClearFilter_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            MainControl.buttonItemResetFilter_Click(sender, e);
        }
        private void barBtnShowProperties_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // show or hide PropertyView
            if (dockPanelProperties.Visible)
            {
                dockPanelProperties.Hide();
            }
            else
            {
                dockPanelProperties.Show();
            }
            barBtnShowProperties.Checked = dockPanelProperties.Visible;
        }
        private void DisableClearFilterControl()
        {
            barBtnClearFilter.Enabled = false;
            
        }
        private void EnableClearFilterControl()
        {
            barBtnClearFilter.Enabled = true;
        }

        private void requirementsTree1_SelectionChanged(object sender, Divelements.SandGrid.SelectionChangedEventArgs e)
        {
            MainControl.requirementsTree1_SelectionChanged(sender, e);
        }

        private void requirementsTree1_AfterEdit(object sender, Divelements.SandGrid.GridAfterEditEventArgs e)
        {
            MainControl.requirementsTree1_AfterEdit(sender, e);
        }

        private void requirementsListView_SortChanged(object sender, Divelements.SandGrid.GridEventArgs e)
        {
            MainControl.requirementsListView_SortChanged(sender, e);
        }

        private void requirementsListView_SelectionChanged(object sender, Divelements.SandGrid.SelectionChangedEventArgs e)
        {
            MainControl.requirementsListView_SelectionChanged(sender, e);
        }

        private void requirementsListView_BeforeEdit(object sender, Divelements.SandGrid.GridBeforeEditEventArgs e)
        {
            MainControl.requirementsListView_BeforeEdit(sender, e);
        }

        private void requirementsListView_MouseUp(object sender, MouseEventArgs e)
        {
            MainControl.requirementsListView_MouseUp(sender, e);
        }

        private void requirementsListView_KeyDown(object sender, KeyEventArgs e)
        {
            MainControl.requirementsListView_KeyDown(sender, e);
        }

        private void requirementsListView_Leave(object sender, EventArgs e)
        {
            MainControl.requirementsListView_Leave(sender, e);
        }

        private void requirementsListView_ColumnHeaderClick(object sender, Divelements.SandGrid.GridColumnEventArgs e)
        {
            MainControl.requirementsListView_ColumnHeaderClick(sender, e);
        }

        private void requirementsListView_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            MainControl.requirementsListView_PreviewKeyDown(sender, e);
        }

        private void requirementsListView_MouseDown(object sender, MouseEventArgs e)
        {
            MainControl.requirementsListView_MouseDown(sender, e);
        }

        private void requirementsListView_KeyUp(object sender, KeyEventArgs e)
        {
            MainControl.requirementsListView_KeyUp(sender, e);
        }

        private void requirementsListView_ColumnsReordered(object sender, EventArgs e)
        {
            MainControl.requirementsListView_ColumnsReordered(sender, e);
        }

        private void requirementsListView_ChooseEditor(object sender, Divelements.SandGrid.GridChooseEditorEventArgs e)
        {
            MainControl.requirementsListView_ChooseEditor(sender, e);
        }

        private void requirementsListView_MouseMove(object sender, MouseEventArgs e)
        {
            MainControl.requirementsListView_MouseMove(sender, e);
        }

        private void requirementsListView_AfterEdit(object sender, Divelements.SandGrid.GridAfterEditEventArgs e)
        {
            MainControl.requirementsListView_AfterEdit(sender, e);
        }

        private void barBtnFilterShowAll_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            MainControl.ButtonItemShowAll_Click(sender, e);
            DisableClearFilterControl();
     
        }

        private void barBtnFilterShowUnlinked_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            MainControl.buttonItemShowNotLinked_Click(sender, e);
            EnableClearFilterControl();
        }

        private void barBtnFilterShowConflict_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            MainControl.buttonItemLinkedWithConflict_Click(sender, e);
            EnableClearFilterControl();
        }

        private void barBtnFilterShowNonConflict_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            MainControl.buttonItemLinkedWithoutConflict_Click(sender, e);
            EnableClearFilterControl();
        }

        private void barBtnFilterShowUnlinkedNotSatisfied_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            MainControl.buttonItemDangling_Click(sender, e);
            EnableClearFilterControl();
        }

        private void barBtnShowTodo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            MainControl.buttonItemFilterTodo_Click(sender, e);
            EnableClearFilterControl();
        }

        private void barBtnFilter_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            popupMenu1.ShowPopup(Control.MousePosition);
        }

        private void requirementPropertyGrid_AfterEdit(object sender, Divelements.SandGrid.GridAfterEditEventArgs e)
        {
            MainControl.requirementPropertyGrid_AfterEdit(sender, e);
           
        }

        private void requirementPropertyGrid_BeforeEdit(object sender, Divelements.SandGrid.GridBeforeEditEventArgs e)
        {
            MainControl.requirementPropertyGrid_BeforeEdit(sender, e);
        }

        private void requirementPropertyGrid_ChooseEditor(object sender, Divelements.SandGrid.GridChooseEditorEventArgs e)
        {
            MainControl.requirementPropertyGrid_ChooseEditor(sender, e);
        }

        private void requirementPropertyGrid_KeyDown(object sender, KeyEventArgs e)
        {
            MainControl.requirementsKeyDown(sender, e);
        }

        private void requirementPropertyGrid_Leave(object sender, EventArgs e)
        {
           MainControl.requirementPropertyGrid_Leave(sender, e);
        }

        private void requirementPropertyGrid_MouseUp(object sender, MouseEventArgs e)
        {
            MainControl.requirementPropertyGrid_MouseUp(sender, e);
        }

        private void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            MainControl.ButtonItemShowAll_Click(sender, e);
            DisableClearFilterControl();
        }
    }
}
