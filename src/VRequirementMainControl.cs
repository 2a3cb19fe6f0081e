/*
 * Hosts the requirement panels and the diagnostic-object panels in one split container, with a
 * toolbar above and a settings dock panel that starts hidden. The control changes no requirement
 * data itself: its handlers turn clicks, edits, key presses and filter input into the public
 * events below, each with an argument object. Subscribers can set Cancel on the edit arguments to
 * veto or revert an edit. The constructor links every child control back to this one through
 * MainControl. Row colours stay unset until SetRowColors is called.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using RequirementDialogNet;
using RequirementDialogNet.Dialogs;
using Divelements.SandGrid;
using Divelements.SandGrid.Rendering;
using DevComponents.DotNetBar;

namespace RequirementDialogNet
{
  public partial class VRequirementMainControl : UserControl, IToolbarMenuView
  {
    #region Fields

    /// <summary>
    /// Set only by SetRowColors. Used as the background of even rows and as the only background of
    /// the diagnostic-object list.
    /// </summary>
    private Color EvenRowColor;
    private Color OddRowColor;
    /// <summary>
    /// Floating multi-line editor opened by the BeforeEdit handlers for "description" cells. Each
    /// open replaces the previous instance.
    /// </summary>
    private MultiLineTextBox mltb;
    /// <summary>
    /// An empty string means no status filter. IsAnyListFilterActive compares against "", so this
    /// must never be null.
    /// </summary>
    private string StatusFilter;
    private bool mSideBySideView;
    /// <summary>
    /// Set by PreviewKeyDown when Tab is pressed. KeyUp then raises ReqListTabPressed once and
    /// clears the flag.
    /// </summary>
    private bool mReqListTabPressed;
    /// <summary>
    /// Column under the mouse at the last MouseDown. ColumnsReordered reads its Tag to name the
    /// column that was moved.
    /// </summary>
    private GridColumn lastColumn;
    /// <summary>
    /// Set by the constructor and by SizeChanged, and cleared by the next Paint.
    /// </summary>
    private bool mRefreshToolbar;
    /// <summary>
    /// Row whose tooltip is currently shown. Comparing against it keeps every mouse move over the
    /// same row from redisplaying the tooltip; it is reset to null when the cursor leaves the rows.
    /// </summary>
    private RequirementListGridRow mRowUnderMouse;
    /// <summary>
    /// Toggled by the toolbar check item and by the link in the tooltip footer.
    /// </summary>
    private bool mbShowToolTip;

    #endregion Fields

    #region Constructor, Desctructor

    /// <summary>
    /// InitializeComponent must run first because it creates every child control used below. The
    /// designer leaves MainControl null on the diagnostic-object and settings controls, and the
    /// assignments here replace that.
    /// </summary>
    public VRequirementMainControl()
    {
      //
      // Erforderlich für die Windows Form-Designerunterstützung
      //
      InitializeComponent();
        // SystemEvents is static and would keep this control alive, so Dispose removes this
        // handler.
        Microsoft.Win32.SystemEvents.DisplaySettingsChanged +=new EventHandler(SystemEvents_DisplaySettingsChanged);
        RequirementsControl.requirementsListView.MainControl = this;
        ColumnCustomizeControl.requirementColumnCustomizeView.MainControl = this;
        diagnosticObjectsControl1.MainControl = this;
        RequirementsControl.requirementsTreeBar1.MainControl = this;
        SettingsControl.MainControl = this;
        ColumnCustomizeControl.MainControl = this;
        // These column-customize handlers are attached here because the view is nested inside the
        // settings control, not in this control's designer layout.
        ColumnCustomizeControl.requirementColumnCustomizeView.MouseUp += new MouseEventHandler(requirementColumnCustomizeView_MouseUp);
        ColumnCustomizeControl.requirementColumnCustomizeView.SelectionChanged += new SelectionChangedEventHandler(requirementColumnCustomizeView_SelectionChanged);
        ColumnCustomizeControl.requirementColumnCustomizeView.Leave += new EventHandler(requirementColumnCustomizeView_Leave);
        RequirementsControl.MainControl = this;

        InitColumns();

        // Must be set before anything calls IsAnyListFilterActive; otherwise null != "" would
        // report a filter as active.
        StatusFilter = "";
        this.UpdateStatusButtonItem();
        // Aligns the tree button's checked state with the actual panel visibility.
        RequirementsControl.barBtnShowTree.Checked = RequirementsControl.splitContainerControl1.PanelVisibility == DevExpress.XtraEditors.SplitPanelVisibility.Both;
        this.barBtnViewStacked.Checked = false;
        this.barBtnViewSideBySide.Checked = true;
        this.barBtnShowDOPanel.Checked = false;
        mReqListTabPressed = false;
        mRefreshToolbar = true;
        mbShowToolTip = false;

        // Halves the width or height, whichever Horizontal selects. For example, a width of 1000
        // puts the splitter at 500.
        SetSplitterToInitialPosition();
    }

    protected override void Dispose(bool disposing)
    {
        // Unhooked before the components are disposed, so a display change can no longer reach a
        // disposed control.
        Microsoft.Win32.SystemEvents.DisplaySettingsChanged -= SystemEvents_DisplaySettingsChanged;
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    #endregion

    #region Init

    /// <summary>
    /// Registers the twelve standard list columns as defaults, in this order.
    /// </summary>
    private void InitColumns()
        {
            RequirementsControl.requirementsListView.AddDefaultColumn(RequirementsControl.gridColumnListName);
            RequirementsControl.requirementsListView.AddDefaultColumn(RequirementsControl.gridColumnListTodo);
            RequirementsControl.requirementsListView.AddDefaultColumn(RequirementsControl.gridColumnListID);
            RequirementsControl.requirementsListView.AddDefaultColumn(RequirementsControl.gridColumnListDescription);
            RequirementsControl.requirementsListView.AddDefaultColumn(RequirementsControl.gridColumnListType);
            RequirementsControl.requirementsListView.AddDefaultColumn(RequirementsControl.gridColumnListServices);
            RequirementsControl.requirementsListView.AddDefaultColumn(RequirementsControl.gridColumnListBitLength);
            RequirementsControl.requirementsListView.AddDefaultColumn(RequirementsControl.gridColumnListDisplayFormat);
            RequirementsControl.requirementsListView.AddDefaultColumn(RequirementsControl.gridColumnListCode);
            RequirementsControl.requirementsListView.AddDefaultColumn(RequirementsControl.gridColumnListSemantics);
            RequirementsControl.requirementsListView.AddDefaultColumn(RequirementsControl.gridColumnListVehicleSystemGroups);
            RequirementsControl.requirementsListView.AddDefaultColumn(RequirementsControl.gridColumnListDiagClass);
        }
    

        /// <summary>
        /// Applies the row colours to the renderers of the five grids, then sets back colours. The
        /// two requirement grids get both even and odd colours; the diagnostic-object list gets
        /// only the even one.
        /// </summary>
        private void InitColors()
        {
            this.SetRenderColors(this.RequirementsControl.requirementsListView.Renderer);
            this.SetRenderColors(this.diagnosticObjectsControl1.diagnosticObjectMappingList1.Renderer);
            this.SetRenderColors(this.RequirementsControl.requirementPropertyGrid.Renderer);
            this.SetRenderColors(this.ColumnCustomizeControl.requirementColumnCustomizeView.Renderer);
            this.SetRenderColors(SettingsControl.RelevantDiagnosticClassList().Renderer);

            this.RequirementsControl.requirementsListView.SetBackColor(this.EvenRowColor, this.OddRowColor);
            this.diagnosticObjectsControl1.SetListBackColor(this.EvenRowColor);
            this.ColumnCustomizeControl.requirementColumnCustomizeView.SetBackColor(this.EvenRowColor, this.OddRowColor);
        }

        /// <summary>
        /// Expects an Office2007Renderer. The unfocused selection colour is the focused one,
        /// lightened by ControlPaint.Light with the maximum factor 1.0, so a selection in a grid
        /// without focus still shows, only paler.
        /// </summary>
        private void SetRenderColors(ISandGridRenderer renderer)
        {
            Office2007Renderer office2007Renderer = renderer as Office2007Renderer;

            Color selFocus = office2007Renderer.SelectionFocusedBackgroundColor;
            selFocus = System.Windows.Forms.ControlPaint.Light(selFocus, 1.0F);
            office2007Renderer.SelectionUnfocusedBackgroundColor = selFocus;
            office2007Renderer.AlternateRowBackgroundColor = this.OddRowColor;
        }

        /// <summary>
        /// Arguments are Win32 COLORREF values laid out as 0x00BBGGRR. For example, 0x0000FF
        /// becomes red. InitColors then repaints all grids with the new colours.
        /// </summary>
        public void SetRowColors(int col1, int col2)
        {
            this.EvenRowColor = System.Drawing.ColorTranslator.FromWin32(col1);
            this.OddRowColor = System.Drawing.ColorTranslator.FromWin32(col2);
            InitColors();
        }

        /// <summary>
        /// Accessors used by the handlers and the presenter to reach nested controls without
        /// knowing the layout.
        /// </summary>
        public RequirementDialogNet.Dialogs.RequirementsControl RequirementsControl
        {
            get
            {
                return this.requirementsControl1;
            }
        }

        public RequirementDialogNet.Dialogs.SettingsControl SettingsControl
        {
            get
            {
                return this.settingsControl2;
            }
        }

        public DiagnosticObjectsControl DiagnosticObjectsControl 
        {
            get
            {
                return diagnosticObjectsControl1;
            }
        }

        public IRequirementListView RequirementListView
        {
            get
            {
                return RequirementsControl.requirementsListView;
            }
        }

        public IRequirementTreeView RequirementTree
        {
            get
            {
                return RequirementsControl.requirementsTreeBar1.requirementsTree1;
            }
        }

        public IRequirementPropertyView RequirementPropertyView
        {
            get
            {
                return RequirementsControl.requirementPropertyGrid;
            }
        }

        public IDiagnosticObjectsTreeView DiagnosticObjectsTreeView
        {
            get
            {
                return diagnosticObjectsControl1.DiagnosticObjectsTreeView;
            }
        }

        public IDiagnosticObjectMappingListView DiagnosticObjectMappingListView
        {
            get
            {
                return diagnosticObjectsControl1.DiagnosticObjectMappingListView;
            }
        }

        /// <summary>
        /// Both column-customize accessors resolve through SettingsControl, because that view lives
        /// in the hidden settings dock panel.
        /// </summary>
        public IRequirementColumnCustomizeView RequirementColumnCustomizeView
        {
            get
            {
                return SettingsControl.columCustomizeControl1.requirementColumnCustomizeView;
            }
        }

        public ColumCustomizeControl ColumnCustomizeControl
        {
            get
            {
                return SettingsControl.columCustomizeControl1;
            }
        }

        public ISettingsView SettingsView
        {
            get
            {
                return settingsControl2;
            }
        }  
  
        #endregion Init  
        #region Component Designer generated code

        /// <summary>
        /// Owns the bar and dock managers; it is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DiagnosticObjectsControl diagnosticObjectsControl1;
        private DevComponents.DotNetBar.ButtonItem buttonItem1;
        private DevComponents.DotNetBar.SuperTooltip mSuperTooltip;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem barBtnShowSWCSync;
        private DevExpress.XtraBars.BarCheckItem barBtnViewStacked;
        private DevExpress.XtraBars.BarCheckItem barBtnViewSideBySide;
        private DevExpress.XtraBars.BarCheckItem barBtnEnableTooltips;
        private DevExpress.XtraBars.BarButtonItem barBtnReqFromDO;
        private DevExpress.XtraBars.BarButtonItem barBtnDOFromReq;
        private RequirementDialogNet.Dialogs.RequirementsControl requirementsControl1;
        private DevExpress.XtraBars.Docking.DockManager dockManager1;
        private DevExpress.XtraBars.BarButtonItem barBtnCSVImport;
        private DevExpress.XtraBars.BarButtonItem barBtnCSVExport;
        private DevExpress.XtraBars.Docking.DockPanel dockPanelSettings;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel3_Container;
        private DevExpress.XtraBars.BarCheckItem barBtnShowSettingsPanel;
        public RequirementDialogNet.Dialogs.SettingsControl settingsControl2;
        private DevExpress.XtraBars.BarCheckItem barBtnShowDOPanel;
        /// <summary>
        /// Panel1 holds the requirements and Panel2 the diagnostic objects, each with a minimum
        /// size of 200.
        /// </summary>
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;

        /// <summary>
        /// Designer layout. The Stacked toolbar item runs buttonItemWidescreenLayout_Click, which
        /// calls TileScreen(true), and the SideBySide item runs buttonItemNotebookLayout_Click,
        /// which calls TileScreen(false). The dock manager's StartDocking and StartSizing handlers
        /// cancel, so the settings panel can only be shown or hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VRequirementMainControl));
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.requirementsControl1 = new RequirementDialogNet.Dialogs.RequirementsControl();
            this.diagnosticObjectsControl1 = new DiagnosticObjectsControl();
            this.buttonItem1 = new DevComponents.DotNetBar.ButtonItem();
            this.mSuperTooltip = new DevComponents.DotNetBar.SuperTooltip();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.barBtnViewStacked = new DevExpress.XtraBars.BarCheckItem();
            this.barBtnViewSideBySide = new DevExpress.XtraBars.BarCheckItem();
            this.barBtnShowDOPanel = new DevExpress.XtraBars.BarCheckItem();
            this.barBtnEnableTooltips = new DevExpress.XtraBars.BarCheckItem();
            this.barBtnShowSettingsPanel = new DevExpress.XtraBars.BarCheckItem();
            this.barBtnDOFromReq = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnReqFromDO = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnCSVImport = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnCSVExport = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnShowSWCSync = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.dockManager1 = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.dockPanelSettings = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel3_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.settingsControl2 = new RequirementDialogNet.Dialogs.SettingsControl();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).BeginInit();
            this.dockPanelSettings.SuspendLayout();
            this.dockPanel3_Container.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainerControl1
            // 
            resources.ApplyResources(this.splitContainerControl1, "splitContainerControl1");
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.Controls.Add(this.requirementsControl1);
            this.splitContainerControl1.Panel1.MinSize = 200;
            this.splitContainerControl1.Panel2.Controls.Add(this.diagnosticObjectsControl1);
            this.splitContainerControl1.Panel2.MinSize = 200;
            this.splitContainerControl1.SplitterPosition = 557;
            // 
            // requirementsControl1
            // 
            resources.ApplyResources(this.requirementsControl1, "requirementsControl1");
            this.requirementsControl1.Name = "requirementsControl1";
            // 
            // diagnosticObjectsControl1
            // 
            resources.ApplyResources(this.diagnosticObjectsControl1, "diagnosticObjectsControl1");
            this.diagnosticObjectsControl1.MainControl = null;
            this.diagnosticObjectsControl1.Name = "diagnosticObjectsControl1";
            // 
            // buttonItem1
            // 
            this.buttonItem1.Name = "buttonItem1";
            // 
            // mSuperTooltip
            // 
            resources.ApplyResources(this.mSuperTooltip, "mSuperTooltip");
            this.mSuperTooltip.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.mSuperTooltip.MaximumWidth = 800;
            this.mSuperTooltip.BeforeTooltipDisplay += new DevComponents.DotNetBar.SuperTooltipEventHandler(this.superTooltip_BeforeTooltipDisplay);
            this.mSuperTooltip.MarkupLinkClick += new DevComponents.DotNetBar.MarkupLinkClickEventHandler(this.mSuperTooltip_MarkupLinkClick);
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
            this.barManager1.Categories.AddRange(new DevExpress.XtraBars.BarManagerCategory[] {
            ((DevExpress.XtraBars.BarManagerCategory)(resources.GetObject("barManager1.Categories")))});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.DockManager = this.dockManager1;
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItem1,
            this.barBtnShowSWCSync,
            this.barBtnViewStacked,
            this.barBtnViewSideBySide,
            this.barBtnEnableTooltips,
            this.barBtnReqFromDO,
            this.barBtnDOFromReq,
            this.barBtnCSVImport,
            this.barBtnCSVExport,
            this.barBtnShowSettingsPanel,
            this.barBtnShowDOPanel});
            this.barManager1.MaxItemId = 12;
            // 
            // bar1
            // 
            this.bar1.BarName = "Main";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnViewStacked),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnViewSideBySide),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnShowDOPanel),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnEnableTooltips),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnShowSettingsPanel, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnDOFromReq, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnReqFromDO),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnCSVImport, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnCSVExport),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnShowSWCSync, true)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.AutoPopupMode = DevExpress.XtraBars.BarAutoPopupMode.OnlyMenu;
            this.bar1.OptionsBar.DisableClose = true;
            this.bar1.OptionsBar.DisableCustomization = true;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.bar1, "bar1");
            // 
            // barBtnViewStacked
            // 
            resources.ApplyResources(this.barBtnViewStacked, "barBtnViewStacked");
            this.barBtnViewStacked.Id = 3;
            this.barBtnViewStacked.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barBtnViewStacked.ImageOptions.Image")));
            this.barBtnViewStacked.Name = "barBtnViewStacked";
            this.barBtnViewStacked.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonItemWidescreenLayout_Click);
            // 
            // barBtnViewSideBySide
            // 
            resources.ApplyResources(this.barBtnViewSideBySide, "barBtnViewSideBySide");
            this.barBtnViewSideBySide.Id = 4;
            this.barBtnViewSideBySide.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barBtnViewSideBySide.ImageOptions.Image")));
            this.barBtnViewSideBySide.Name = "barBtnViewSideBySide";
            this.barBtnViewSideBySide.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonItemNotebookLayout_Click);
            // 
            // barBtnShowDOPanel
            // 
            resources.ApplyResources(this.barBtnShowDOPanel, "barBtnShowDOPanel");
            this.barBtnShowDOPanel.Id = 11;
            this.barBtnShowDOPanel.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barBtnShowDOPanel.ImageOptions.Image")));
            this.barBtnShowDOPanel.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barBtnShowDOPanel.ImageOptions.LargeImage")));
            this.barBtnShowDOPanel.Name = "barBtnShowDOPanel";
            this.barBtnShowDOPanel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnShowDOPanel_ItemClick);
            // 
            // barBtnEnableTooltips
            // 
            resources.ApplyResources(this.barBtnEnableTooltips, "barBtnEnableTooltips");
            this.barBtnEnableTooltips.Id = 5;
            this.barBtnEnableTooltips.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barBtnEnableTooltips.ImageOptions.Image")));
            this.barBtnEnableTooltips.Name = "barBtnEnableTooltips";
            this.barBtnEnableTooltips.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonItemShowDiffToolTip_Click);
            // 
            // barBtnShowSettingsPanel
            // 
            resources.ApplyResources(this.barBtnShowSettingsPanel, "barBtnShowSettingsPanel");
            this.barBtnShowSettingsPanel.Id = 10;
            this.barBtnShowSettingsPanel.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barBtnShowSettingsPanel.ImageOptions.Image")));
            this.barBtnShowSettingsPanel.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barBtnShowSettingsPanel.ImageOptions.LargeImage")));
            this.barBtnShowSettingsPanel.Name = "barBtnShowSettingsPanel";
            this.barBtnShowSettingsPanel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnShowSettingsPanel_ItemClick);
            // 
            // barBtnDOFromReq
            // 
            resources.ApplyResources(this.barBtnDOFromReq, "barBtnDOFromReq");
            this.barBtnDOFromReq.Id = 7;
            this.barBtnDOFromReq.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barBtnDOFromReq.ImageOptions.Image")));
            this.barBtnDOFromReq.Name = "barBtnDOFromReq";
            this.barBtnDOFromReq.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barBtnDOFromReq.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonSynchronize_Click);
            // 
            // barBtnReqFromDO
            // 
            resources.ApplyResources(this.barBtnReqFromDO, "barBtnReqFromDO");
            this.barBtnReqFromDO.Id = 6;
            this.barBtnReqFromDO.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barBtnReqFromDO.ImageOptions.Image")));
            this.barBtnReqFromDO.Name = "barBtnReqFromDO";
            this.barBtnReqFromDO.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barBtnReqFromDO.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.toolStripButtonSynchronizeRequirements_Click);
            // 
            // barBtnCSVImport
            // 
            resources.ApplyResources(this.barBtnCSVImport, "barBtnCSVImport");
            this.barBtnCSVImport.Id = 8;
            this.barBtnCSVImport.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barBtnCSVImport.ImageOptions.Image")));
            this.barBtnCSVImport.Name = "barBtnCSVImport";
            this.barBtnCSVImport.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barBtnCSVImport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonCSV_Click);
            // 
            // barBtnCSVExport
            // 
            resources.ApplyResources(this.barBtnCSVExport, "barBtnCSVExport");
            this.barBtnCSVExport.Id = 9;
            this.barBtnCSVExport.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barBtnCSVExport.ImageOptions.Image")));
            this.barBtnCSVExport.Name = "barBtnCSVExport";
            this.barBtnCSVExport.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barBtnCSVExport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonExportCSV_Click);
            // 
            // barBtnShowSWCSync
            // 
            resources.ApplyResources(this.barBtnShowSWCSync, "barBtnShowSWCSync");
            this.barBtnShowSWCSync.Id = 1;
            this.barBtnShowSWCSync.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barBtnShowSWCSync.ImageOptions.Image")));
            this.barBtnShowSWCSync.Name = "barBtnShowSWCSync";
            this.barBtnShowSWCSync.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barBtnShowSWCSync.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnShowSWCSync_ItemClick);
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
            this.dockPanelSettings});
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
            this.dockManager1.StartDocking += new DevExpress.XtraBars.Docking.DockPanelCancelEventHandler(this.dockManager1_StartDocking);
            this.dockManager1.StartSizing += new DevExpress.XtraBars.Docking.StartSizingEventHandler(this.dockManager1_StartSizing);
            // 
            // dockPanelSettings
            // 
            this.dockPanelSettings.Controls.Add(this.dockPanel3_Container);
            this.dockPanelSettings.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.dockPanelSettings.ID = new System.Guid("27c1a296-ba1b-4b97-b0c0-a6b4cee0ee05");
            resources.ApplyResources(this.dockPanelSettings, "dockPanelSettings");
            this.dockPanelSettings.Name = "dockPanelSettings";
            this.dockPanelSettings.Options.AllowDockAsTabbedDocument = false;
            this.dockPanelSettings.Options.AllowDockBottom = false;
            this.dockPanelSettings.Options.AllowDockFill = false;
            this.dockPanelSettings.Options.AllowDockLeft = false;
            this.dockPanelSettings.Options.AllowDockTop = false;
            this.dockPanelSettings.Options.AllowFloating = false;
            this.dockPanelSettings.Options.FloatOnDblClick = false;
            this.dockPanelSettings.Options.ResizeDirection = DevExpress.XtraBars.Docking.Helpers.ResizeDirection.None;
            this.dockPanelSettings.Options.ShowAutoHideButton = false;
            this.dockPanelSettings.Options.ShowCloseButton = false;
            this.dockPanelSettings.Options.ShowMaximizeButton = false;
            this.dockPanelSettings.OriginalSize = new System.Drawing.Size(520, 200);
            this.dockPanelSettings.SavedDock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.dockPanelSettings.SavedIndex = 0;
            this.dockPanelSettings.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
            // 
            // dockPanel3_Container
            // 
            this.dockPanel3_Container.Controls.Add(this.settingsControl2);
            resources.ApplyResources(this.dockPanel3_Container, "dockPanel3_Container");
            this.dockPanel3_Container.Name = "dockPanel3_Container";
            // 
            // settingsControl2
            // 
            resources.ApplyResources(this.settingsControl2, "settingsControl2");
            this.settingsControl2.MainControl = null;
            this.settingsControl2.Name = "settingsControl2";
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.CategoryGuid = new System.Guid("9b24e77f-e6e9-44aa-977b-b108bbee7801");
            this.barButtonItem1.Id = 0;
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // VRequirementMainControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainerControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "VRequirementMainControl";
            this.Tag = "";
            this.SizeChanged += new System.EventHandler(this.VRequirementMainControl_SizeChanged);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.VRequirementMainControl_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).EndInit();
            this.dockPanelSettings.ResumeLayout(false);
            this.dockPanel3_Container.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region Events

        /// <summary>
        /// Every user request leaves the control through these events, with this control as sender.
        /// </summary>
        public event CreateEventHandler CreateObject;
        public event CreateEventHandler CreateCopy;
        public event EventHandler DeleteObject;
        public event EventHandler ImportCSV;
        public event EventHandler ExportCSV;
        public event SwcSyncEventHandler SwcSync;
        public event EventHandler SynchronizeDiagObjects;
        public event EventHandler SynchronizeSelectedDiagObjects;
        public event EventHandler SynchronizeRequirements;
        public event EventHandler SynchronizeSelectedRequirements;
        public event MouseEventHandler ContextMenuList;
        public event MouseEventHandler ContextMenuColumnCustomize;
        public event MouseEventHandler ContextMenuDOList;
        public event KeyEventHandler KeyDownList;
        public event KeyEventHandler KeyDownReq;
        /// <summary>
        /// For Before* events, setting Cancel stops the grid edit. For After* events, Cancel
        /// rejects the value; when the multi-line editor is closed, the cell text is restored to
        /// its old value.
        /// </summary>
        public event ListViewCellChangedHandler AfterTreeEdit;
        public event ListViewCellChangedHandler AfterPropEdit;
        public event ListViewCellChangedHandler BeforePropEdit;
        public event ListViewCellChangedHandler ListAfterEdit;
        public event ListViewCellChangedHandler ListBeforeEdit;
        public event ListViewCellChangedHandler CulomnCustomizeAfterEdit;
        public event ListViewCellChangedHandler CulomnCustomizeBeforeEdit;
        public event EventHandler ReqListSelectionChanged;
        /// <summary>
        /// Source tells which filter box changed; a null input arrives as an empty string.
        /// </summary>
        public event FilterTextEventHandler FilterTextChanged;
        public event Divelements.SandGrid.SelectionChangedEventHandler TreeSelect;
        public event Divelements.SandGrid.SelectionChangedEventHandler DiagnosticObjectTreeSelect;
        public event CustomizeColumnEventHandler  ColumnCustomizeUpDown;
        public event EventHandler ColumnCustomizeSelectionChanged;
        public event Divelements.SandGrid.GridRowCheckEventHandler ColumnCustomizeCheck;
        public event EventHandler CreateUserDefinedProperty;
        public event EventHandler DeleteUserDefinedProperty;
        public event LinkEventHandler LinkObjects;
        public event EventHandler RemoveObjectsWithDanglingReference;
        public event FilterTextEventHandler ComboBoxStatusFilterDO;
        /// <summary>
        /// The only event here whose raising code checks for a subscriber first.
        /// </summary>
        public event FilterTextEventHandler ComboBoxStatusFilterReq;
        public event EventHandler DiagListSelectionChanged;
        public event SettingsChangedEventHandler SettingsChanged;
        public event EventHandler MoveLeft;
        public event EventHandler MoveRight;
        public event EventHandler SelectRoot;
        public event EventHandler Cut;
        public event EventHandler Copy;
        public event EventHandler Paste;
        public event ListModeHandler ListMode;
        public event EventHandler SetTodo;
        public event EventHandler UnsetTodo;
        /// <summary>
        /// Sort is true on a column-header click and false when sorting is reset.
        /// </summary>
        public event SortEventHandler Sort;
        public event EventHandler ReqListTabPressed;
        public event ColumnsReorderdEventHandler ColumnsReordered;
        public event Divelements.SandGrid.GridRowCheckEventHandler DiagClassRelevanceCheck;
        #endregion Events
    }
}
