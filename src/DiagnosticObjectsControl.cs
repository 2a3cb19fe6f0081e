/*
 * Hosts a panel for diagnostic objects: a tree on the left and a mapping list on the right, in a
 * split container, under a toolbar with a tree toggle, link and unlink buttons, a status-filter
 * dropdown, a search box and a clear-filter button. Nearly every grid, keyboard, mouse and toolbar
 * event is forwarded to the MainControl owner, which does the real work. The control itself keeps
 * only view state: the chosen status filter with its button look, the visibility of the tree
 * panel, and the hover tooltip shown over the mapping list. MainControl must be assigned after
 * construction for any forwarding to happen.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using RequirementDialogNet.Dialogs;
using Divelements.SandGrid;

namespace RequirementDialogNet
{
    /// <summary>
    /// The tree, the list and the bar manager are created with the components container, so Dispose
    /// releases them together.
    /// </summary>
    public class DiagnosticObjectsControl : UserControl
    {
        private IContainer components;

        /// <summary>
        /// Public so the owner can reach the list directly; it is also exposed through
        /// DiagnosticObjectMappingListView.
        /// </summary>
        public RequirementDialogNet.Dialogs.DiagnosticObjectMappingList diagnosticObjectMappingList1;

        internal RequirementDialogNet.Dialogs.DiagnosticObjectTree diagnosticObjectTree1;
        internal Divelements.SandGrid.GridColumn gridDiagnosticObject;
        internal Divelements.SandGrid.GridColumn gridColumnRequirement;
        internal Divelements.SandGrid.GridColumn gridColumnDetails;
        /// <summary>
        /// Shows one tooltip for the whole mapping list, and its text is rewritten for whichever
        /// row is under the mouse.
        /// </summary>
        internal DevComponents.DotNetBar.SuperTooltip mSuperTooltip;
        internal DevExpress.XtraBars.BarDockControl barDockControlLeft;
        internal DevExpress.XtraBars.BarManager barManager1;
        internal DevExpress.XtraBars.Bar bar3;
        internal DevExpress.XtraBars.BarCheckItem barBtnShowTree;
        internal DevExpress.XtraBars.BarDockControl barDockControlTop;
        internal DevExpress.XtraBars.BarDockControl barDockControlBottom;
        internal DevExpress.XtraBars.BarDockControl barDockControlRight;
        internal DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        internal DevExpress.XtraBars.BarStaticItem barStaticItem1;
        internal DevExpress.XtraBars.BarEditItem barEditItem1;
        internal DevExpress.XtraEditors.Repository.RepositoryItemSearchControl repositoryItemTextEdit1;
        internal DevExpress.XtraBars.BarButtonItem barButtonItem8;
        internal DevExpress.XtraBars.PopupMenu popupMenu1;
        internal DevExpress.XtraBars.BarButtonItem barBtnLink;
        internal DevExpress.XtraBars.BarButtonItem barBtnUnlink;
        internal DevExpress.XtraBars.BarButtonItem barBtnFilterDropdown;
        private DevExpress.XtraBars.BarCheckItem barBtnShowAll;
        private DevExpress.XtraBars.BarCheckItem barBtnShowUnlinked;
        private DevExpress.XtraBars.BarCheckItem barBtnShowConflict;
        private DevExpress.XtraBars.BarCheckItem barBtnShowNonConflict;
        private DevExpress.XtraBars.BarCheckItem barBtnShowUnlinkedNotSatisfied;
        private DevExpress.XtraBars.BarButtonItem barBtnClearFilter;

        /// <summary>
        /// Receives the forwarded events and filter changes. It is null until a caller assigns it,
        /// so the handlers guarded by a null check do nothing before then.
        /// </summary>
        public VRequirementMainControl MainControl { get; set; }

        public DiagnosticObjectsControl()
        {
            this.InitializeComponent();

            // Initialize the states to show all diagnostic objects
            StatusFilterDOChanged(StringList.All);
            // In the constructor MainControl is still null, so the call above only stores the
            // filter and checks the Show All item. This line then greys out clear-filter, because
            // nothing is filtered yet.
            DisableFilterReset();

            // InitializeComponent sets PanelVisibility to Panel2, so the tree toggle starts
            // unchecked.
            barBtnShowTree.Checked = splitContainerControl1.PanelVisibility == DevExpress.XtraEditors.SplitPanelVisibility.Both;
            // Gives the dropdown the Show All image and caption, so the button shows the active
            // filter from the start.
            ChangeFilterButton(barBtnShowAll.ImageOptions.Image, barBtnShowAll.Caption);

            // EditValueChanging is raised while the search text is being edited, before the new
            // value is committed.
            repositoryItemTextEdit1.EditValueChanging += repositoryItemTextEdit1_EditValueChanging;
        }

        private void repositoryItemTextEdit1_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
             // Passes the pending edit to the owner, which filters the objects by the text being
             // typed.
             MainControl.textBoxFilterDiagnosticObjects_InputTextChanged(sender, e);
        }

        /// <summary>
        /// Exposes the tree through its interface so the owner can drive it without the concrete
        /// type.
        /// </summary>
        public IDiagnosticObjectsTreeView DiagnosticObjectsTreeView
        {
            get { return this.diagnosticObjectTree1; }
        }

        public IDiagnosticObjectMappingListView DiagnosticObjectMappingListView
        {
            get { return diagnosticObjectMappingList1; }
        }

        public void SetListBackColor(Color backColor)
        {
            diagnosticObjectMappingList1.BackColor = backColor;
        }

        /// <summary>
        /// Passes this control, not the grid, as sender, so the owner sees every event as coming
        /// from this panel.
        /// </summary>
        private void diagnosticObjectTree1_SelectionChanged(object sender, Divelements.SandGrid.SelectionChangedEventArgs e)
        {
            if (this.MainControl != null)
            {
                this.MainControl.diagnosticObjectTree1_SelectionChanged(this, e);
            }
        }

        private void toolStripButtonSelectLinkedRequirement_Click(object sender, System.EventArgs e)
        {
            if (this.MainControl != null)
            {
                this.MainControl.toolStripButtonSelectLinkedRequirement_Click(this, e);
            }
        }

        private void toolStripButtonSelectLinkedObjects_Click(object sender, System.EventArgs e)
        {
            if (this.MainControl != null)
            {
                this.MainControl.SelectLinkedObjects_List(this, e);
            }
        }

        private void diagnosticObjectMappingList1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (this.MainControl != null)
            {
                this.MainControl.diagnosticObjectMappingList1_MouseUp(this, e);
            }
        }

        /// <summary>
        /// Holds the last filter value set by StatusFilterDOChanged. It starts empty and is set to
        /// All in the constructor.
        /// </summary>
        private string StatusFilter = "";

        /// <summary>
        /// Central point for filter changes: it stores the value, informs the owner if one is
        /// attached, and syncs the check marks in the popup menu.
        /// </summary>
        private void StatusFilterDOChanged(string statusFilter)
        {
            StatusFilter = statusFilter;

            if (this.MainControl != null)
            {
                this.MainControl.StatusFilterDOChanged(statusFilter);
            }

            // Update selected button
            barBtnShowAll.Checked = (statusFilter == StringList.All);
            // Each item is checked only when its value equals the given filter. A value matching
            // none of the five leaves them all unchecked.
            barBtnShowUnlinked.Checked = (statusFilter == StringList.NotLinked);
            barBtnShowConflict.Checked = (statusFilter == StringList.LinkedWithConflict);
            barBtnShowNonConflict.Checked = (statusFilter == StringList.LinkedWithoutConflict);
            barBtnShowUnlinkedNotSatisfied.Checked = (statusFilter == StringList.DanglingReferences);
        }

        /// <summary>
        /// Shows the chosen filter on the dropdown itself, copying that menu item's image and
        /// caption.
        /// </summary>
        private void ChangeFilterButton (Image newImage, string newText)
        {
            this.barBtnFilterDropdown.ImageOptions.Image = newImage;
            this.barBtnFilterDropdown.Caption = newText;
        }

        /// <summary>
        /// Called by the owner to enable the link and unlink buttons separately, according to what
        /// is selected.
        /// </summary>
        public void EnableMappingView(bool bEnableLink, bool bEnableUnlink)
        {
            barBtnLink.Enabled = bEnableLink;
            barBtnUnlink.Enabled = bEnableUnlink;
        }

        private void diagnosticObjectMappingList1_SelectionChanged(object sender, Divelements.SandGrid.SelectionChangedEventArgs e)
        {
            if (this.MainControl != null)
            {
                this.MainControl.diagnosticObjectMappingList1_SelectionChanged(this, e);
            }
        }

        private void buttonItemShowTree_Click(object sender, EventArgs e)
        {
            // Toggles the tree panel. From Both it switches to Panel2, which hides the tree. From
            // any other state it goes back to Both. The next line keeps the toggle's check mark in
            // step.
            splitContainerControl1.PanelVisibility = splitContainerControl1.PanelVisibility == DevExpress.XtraEditors.SplitPanelVisibility.Both ? DevExpress.XtraEditors.SplitPanelVisibility.Panel2 : DevExpress.XtraEditors.SplitPanelVisibility.Both;
            barBtnShowTree.Checked = splitContainerControl1.PanelVisibility == DevExpress.XtraEditors.SplitPanelVisibility.Both;
        }

        /// <summary>
        /// MouseDown comes before MouseUp, so a right-click first moves the selection to the row
        /// under the cursor. The owner's MouseUp handler then acts on that row.
        /// </summary>
        private void diagnosticObjectMappingList1_MouseDown(object sender, MouseEventArgs e)
        {
            // if the right button is clicked - select the row
            if (e.Button == MouseButtons.Right)
            {
                this.diagnosticObjectMappingList1.SelectToMousePosition();
            }
        }

        /// <summary>
        /// Expanding or collapsing a tree row refreshes that row's object in the tree.
        /// </summary>
        private void diagnosticObjectTree1_AfterExpand(object sender, Divelements.SandGrid.GridRowExpandCollapseEventArgs e)
        {
            this.diagnosticObjectTree1.Update(e.Row.Tag as DiagnosticObjectLightWeight);
        }

        private void diagnosticObjectTree1_AfterCollapse(object sender, Divelements.SandGrid.GridRowExpandCollapseEventArgs e)
        {
            this.diagnosticObjectTree1.Update(e.Row.Tag as DiagnosticObjectLightWeight);
        }

        private void diagnosticObjectMappingList1_AfterCollapse(object sender, Divelements.SandGrid.GridRowExpandCollapseEventArgs e)
        {
            this.diagnosticObjectMappingList1.Update(e.Row.Tag as DiagnosticObjectLightWeight);
        } 

        /// <summary>
        /// Unlike collapse, expanding a list row refreshes it only when its object's Type is
        /// "Class" or "Variant". Other types and rows without such an object are left alone.
        /// </summary>
        private void diagnosticObjectMappingList1_AfterExpand(object sender, Divelements.SandGrid.GridRowExpandCollapseEventArgs e)
        {
            DiagnosticObjectLightWeight diagnosticObject = e.Row.Tag as DiagnosticObjectLightWeight;
            if (diagnosticObject != null)
            {
                if (diagnosticObject.Type == "Class" || diagnosticObject.Type == "Variant")
                {
                    this.diagnosticObjectMappingList1.Update(diagnosticObject);
                }
            }
        }

        private void buttonItemUnlinkSelected_Click(object sender, EventArgs e)
        {
            if (MainControl != null)
            {
                MainControl.UnlinkSelectedDiagnosticObjects(this, e);
            }
        }

        /// <summary>
        /// The list and the tree both send key presses to the same owner handler, with this control
        /// as sender.
        /// </summary>
        private void diagnosticObjectMappingList1_KeyDown(object sender, KeyEventArgs e)
        {
            if (this.MainControl != null)
            {
                this.MainControl.requirementsKeyDown(this, e);
            }
        }

        private void diagnosticObjectTree1_KeyDown(object sender, KeyEventArgs e)
        {
            if (this.MainControl != null)
            {
                this.MainControl.requirementsKeyDown(this, e);
            }
        }

        public void OnAppFocusLost()
        {
        }

        /// <summary>
        /// Places the tooltip at the current screen cursor position each time before it shows.
        /// </summary>
        private void mSuperTooltip_BeforeTooltipDisplay(object sender, SuperTooltipEventArgs e)
        {
            e.Location = Control.MousePosition;
        }

        /// <summary>
        /// Remembers which row the tooltip is showing for, so moving within the same row does not
        /// rebuild or re-show it.
        /// </summary>
        private DiagnosticObjectTreeRow mRowUnderMouse = null;

        private void diagnosticObjectMappingList1_MouseMove(object sender, MouseEventArgs e)
        {
            // This must run first, because ShowHideMappingListTooltip fills in the
            // SuperTooltipInfo registered here for the list.
            InitMappingListTooltip();
            ShowHideMappingListTooltip();
        }

        /// <summary>
        /// Shows or hides the list tooltip for the row under the mouse, but only while the owner
        /// reports tooltips as enabled.
        /// </summary>
        private void ShowHideMappingListTooltip()
        {
            if (MainControl.GetShowToolTip())
            {
                DiagnosticObjectTreeRow row = SandGridHelper.GetMousePosRow(this.diagnosticObjectMappingList1, Control.MousePosition) as DiagnosticObjectTreeRow;
                // With no row under the cursor, the cached row is cleared as well, so returning to
                // the same row shows the tooltip again.
                if (row == null)
                {
                    mRowUnderMouse = null;
                    mSuperTooltip.HideTooltip();
                    return;
                }

                // Acts only on entering a different row that carries a Tag. For example, moving
                // from row A to row B rewrites the text with B's Name and DiffTooltip, while
                // further moves inside B do nothing.
                if (row != mRowUnderMouse && row.Tag != null)
                {
                    mRowUnderMouse = row;

                    DiagnosticObjectLightWeight diagObject = row.Tag as DiagnosticObjectLightWeight;
                    SuperTooltipInfo superTooltip = 
                        this.mSuperTooltip.GetSuperTooltip(this.diagnosticObjectMappingList1);
                    superTooltip.HeaderText = diagObject.Name;
                    superTooltip.BodyText = diagObject.DiffTooltip;
                    // The footer's markup link is handled by mSuperTooltip_MarkupLinkClick, which
                    // turns tooltips off.
                    superTooltip.FooterText = StringList.HideToolTip;
                    mSuperTooltip.ShowTooltip(this.diagnosticObjectMappingList1);
                }
            }
            else
            {
                // When tooltips are off, every mouse move hides any tooltip still showing.
                mSuperTooltip.HideTooltip();
            }
        }

        /// <summary>
        /// Registers an empty Office2003-coloured tooltip for the list on the first call. Later
        /// calls find it already set and leave it alone.
        /// </summary>
        private void InitMappingListTooltip()
        {
            // Initialize tooltip
            if (this.mSuperTooltip.GetSuperTooltip(this.diagnosticObjectMappingList1) == null)
            {
                this.mSuperTooltip.SetSuperTooltip(this.diagnosticObjectMappingList1,
                    new SuperTooltipInfo("", null, "", null, null, eTooltipColor.Office2003));
            }
        }

        /// <summary>
        /// Flips the owner's tooltip setting and hides the current tooltip. While the setting is
        /// off, later moves keep it hidden through the else branch above.
        /// </summary>
        private void mSuperTooltip_MarkupLinkClick(object sender, MarkupLinkClickEventArgs e)
        {
            MainControl.SetShowToolTip(!MainControl.GetShowToolTip());
            mSuperTooltip.HideTooltip();
        }

        /// <summary>
        /// Lets the user choose one or more .arxml files and, on OK, passes all the chosen paths to
        /// the owner's SWC sync. Cancelling does nothing.
        /// </summary>
        internal void buttonItemSwcSync_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "Autosar SWC files (*.arxml)|*.arxml";
            dialog.FilterIndex = 2;
            dialog.Multiselect = true;
            dialog.InitialDirectory = "";

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                String[] filenames = dialog.FileNames;
                MainControl.InvokeSwcSync(filenames);
            }
        }

        private void toolStripButtonLink_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (this.MainControl != null)
            {
                this.MainControl.Link_List(this, e);
            }
        }

        /// <summary>
        /// The toolbar unlink button and buttonItemUnlinkSelected_Click both lead to the same owner
        /// method.
        /// </summary>
        private void barBtnUnlink_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (this.MainControl != null)
            {
                this.MainControl.UnlinkSelectedDiagnosticObjects(this, e);
            }
        }

        private void barBtnRemoveDangling_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (this.MainControl != null)
            {
                this.MainControl.toolStripButtonRemoveObjectsWithDangling_Click(this, e);
            }
        }

        // Filter dropdown
        private void barBtnShowAll_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ChangeFilterButton(barBtnShowAll.ImageOptions.Image, barBtnShowAll.Caption);
            StatusFilterDOChanged(StringList.All);
            DisableFilterReset();
        }
        /// <summary>
        /// Each filter item follows the same order: update the dropdown's look, apply the filter,
        /// then enable clear-filter, since a filter other than All is now active.
        /// </summary>
        private void barBtnShowUnlinked_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ChangeFilterButton(barBtnShowUnlinked.ImageOptions.Image, barBtnShowUnlinked.Caption);
            StatusFilterDOChanged(StringList.NotLinked);
            EnableFilterReset();
        }
        private void barBtnShowConflict_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ChangeFilterButton(barBtnShowConflict.ImageOptions.Image, barBtnShowConflict.Caption);
            StatusFilterDOChanged(StringList.LinkedWithConflict);
            EnableFilterReset();
        }
        private void barBtnShowNonConflict_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ChangeFilterButton(barBtnShowNonConflict.ImageOptions.Image, barBtnShowNonConflict.Caption);
            StatusFilterDOChanged(StringList.LinkedWithoutConflict);
            EnableFilterReset();
        }
        private void barBtnShowUnlinkedNotSatisfied_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ChangeFilterButton(barBtnShowUnlinkedNotSatisfied.ImageOptions.Image, barBtnShowUnlinkedNotSatisfied.Caption);
            StatusFilterDOChanged(StringList.DanglingReferences);
            EnableFilterReset();
        }

        /// <summary>
        /// Clicking the body of the filter dropdown button opens the same filter menu as its arrow,
        /// placed at the cursor.
        /// </summary>
        private void barBtnFilterDropdown_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            popupMenu1.ShowPopup(Control.MousePosition);
        }

        /// <summary>
        /// Does the same as choosing Show All: restores the dropdown look, resets the filter and
        /// greys this button out again.
        /// </summary>
        private void barBtnClearFilter_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ChangeFilterButton(barBtnShowAll.ImageOptions.Image, barBtnShowAll.Caption);
            StatusFilterDOChanged(StringList.All);
            DisableFilterReset();
        }

        /// <summary>
        /// Clear-filter is disabled exactly when the filter is All, through the constructor, Show
        /// All and clear-filter paths.
        /// </summary>
        private void DisableFilterReset()
        {
            this.barBtnClearFilter.Enabled = false;
        }
        private void EnableFilterReset()
        {
            this.barBtnClearFilter.Enabled = true;
        }

        /// <summary>
        /// Disposing components also releases the grids, bar manager and popup menu created with
        /// that container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The tree goes in Panel1 and the list, with three columns tagged
        /// diagObject, requirementID and details, goes in Panel2, each panel at least 100 wide. The
        /// top toolbar holds a label, the tree toggle, link and unlink, the filter dropdown backed
        /// by five check items, a right-aligned search box 150 wide, and clear-filter. BeginInit
        /// and SuspendLayout at the start pair with EndInit and ResumeLayout at the end, so
        /// settings take effect together.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DiagnosticObjectsControl));
            Divelements.SandGrid.Rendering.Office2007Renderer office2007Renderer1 = new Divelements.SandGrid.Rendering.Office2007Renderer();
            Divelements.SandGrid.Rendering.Office2007Renderer office2007Renderer2 = new Divelements.SandGrid.Rendering.Office2007Renderer();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.diagnosticObjectTree1 = new RequirementDialogNet.Dialogs.DiagnosticObjectTree(this.components);
            this.diagnosticObjectMappingList1 = new RequirementDialogNet.Dialogs.DiagnosticObjectMappingList(this.components);
            this.gridDiagnosticObject = new Divelements.SandGrid.GridColumn();
            this.gridColumnRequirement = new Divelements.SandGrid.GridColumn();
            this.gridColumnDetails = new Divelements.SandGrid.GridColumn();
            this.mSuperTooltip = new DevComponents.DotNetBar.SuperTooltip();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
            this.barBtnShowTree = new DevExpress.XtraBars.BarCheckItem();
            this.barBtnLink = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnUnlink = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnFilterDropdown = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barBtnShowAll = new DevExpress.XtraBars.BarCheckItem();
            this.barBtnShowUnlinked = new DevExpress.XtraBars.BarCheckItem();
            this.barBtnShowConflict = new DevExpress.XtraBars.BarCheckItem();
            this.barBtnShowNonConflict = new DevExpress.XtraBars.BarCheckItem();
            this.barBtnShowUnlinkedNotSatisfied = new DevExpress.XtraBars.BarCheckItem();
            this.barEditItem1 = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemSearchControl();
            this.barBtnClearFilter = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barButtonItem8 = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainerControl1
            // 
            resources.ApplyResources(this.splitContainerControl1, "splitContainerControl1");
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.Controls.Add(this.diagnosticObjectTree1);
            this.splitContainerControl1.Panel1.MinSize = 100;
            this.splitContainerControl1.Panel2.Controls.Add(this.diagnosticObjectMappingList1);
            this.splitContainerControl1.Panel2.MinSize = 100;
            this.splitContainerControl1.PanelVisibility = DevExpress.XtraEditors.SplitPanelVisibility.Panel2;
            this.splitContainerControl1.SplitterPosition = 341;
            // 
            // diagnosticObjectTree1
            // 
            resources.ApplyResources(this.diagnosticObjectTree1, "diagnosticObjectTree1");
            this.diagnosticObjectTree1.Name = "diagnosticObjectTree1";
            this.diagnosticObjectTree1.Renderer = office2007Renderer1;
            this.diagnosticObjectTree1.AfterExpand += new Divelements.SandGrid.GridRowExpandCollapseEventHandler(this.diagnosticObjectTree1_AfterExpand);
            this.diagnosticObjectTree1.AfterCollapse += new Divelements.SandGrid.GridRowExpandCollapseEventHandler(this.diagnosticObjectTree1_AfterCollapse);
            this.diagnosticObjectTree1.SelectionChanged += new Divelements.SandGrid.SelectionChangedEventHandler(this.diagnosticObjectTree1_SelectionChanged);
            this.diagnosticObjectTree1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.diagnosticObjectTree1_KeyDown);
            // 
            // diagnosticObjectMappingList1
            // 
            this.diagnosticObjectMappingList1.ColumnClickBehavior = Divelements.SandGrid.ColumnClickBehavior.None;
            this.diagnosticObjectMappingList1.Columns.AddRange(new Divelements.SandGrid.GridColumn[] {
            this.gridDiagnosticObject,
            this.gridColumnRequirement,
            this.gridColumnDetails});
            resources.ApplyResources(this.diagnosticObjectMappingList1, "diagnosticObjectMappingList1");
            this.diagnosticObjectMappingList1.GridLines = Divelements.SandGrid.GridLinesDisplayType.Both;
            this.diagnosticObjectMappingList1.HighlightImages = false;
            this.diagnosticObjectMappingList1.ImageTextSeparation = 5;
            this.diagnosticObjectMappingList1.Name = "diagnosticObjectMappingList1";
            this.diagnosticObjectMappingList1.Renderer = office2007Renderer2;
            this.diagnosticObjectMappingList1.RowDragBehavior = Divelements.SandGrid.RowDragBehavior.InitiateDragDrop;
            this.diagnosticObjectMappingList1.RowHighlightType = Divelements.SandGrid.RowHighlightType.Full;
            this.diagnosticObjectMappingList1.ShadeAlternateRows = true;
            this.diagnosticObjectMappingList1.ShowTreeButtons = true;
            this.diagnosticObjectMappingList1.AfterExpand += new Divelements.SandGrid.GridRowExpandCollapseEventHandler(this.diagnosticObjectMappingList1_AfterExpand);
            this.diagnosticObjectMappingList1.AfterCollapse += new Divelements.SandGrid.GridRowExpandCollapseEventHandler(this.diagnosticObjectMappingList1_AfterCollapse);
            this.diagnosticObjectMappingList1.SelectionChanged += new Divelements.SandGrid.SelectionChangedEventHandler(this.diagnosticObjectMappingList1_SelectionChanged);
            this.diagnosticObjectMappingList1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.diagnosticObjectMappingList1_KeyDown);
            this.diagnosticObjectMappingList1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.diagnosticObjectMappingList1_MouseDown);
            this.diagnosticObjectMappingList1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.diagnosticObjectMappingList1_MouseMove);
            this.diagnosticObjectMappingList1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.diagnosticObjectMappingList1_MouseUp);
            // 
            // gridDiagnosticObject
            // 
            resources.ApplyResources(this.gridDiagnosticObject, "gridDiagnosticObject");
            this.gridDiagnosticObject.Tag = "diagObject";
            this.gridDiagnosticObject.Width = 200;
            // 
            // gridColumnRequirement
            // 
            resources.ApplyResources(this.gridColumnRequirement, "gridColumnRequirement");
            this.gridColumnRequirement.Tag = "requirementID";
            // 
            // gridColumnDetails
            // 
            resources.ApplyResources(this.gridColumnDetails, "gridColumnDetails");
            this.gridColumnDetails.Tag = "details";
            // 
            // mSuperTooltip
            // 
            resources.ApplyResources(this.mSuperTooltip, "mSuperTooltip");
            this.mSuperTooltip.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.mSuperTooltip.MaximumWidth = 800;
            this.mSuperTooltip.BeforeTooltipDisplay += new DevComponents.DotNetBar.SuperTooltipEventHandler(this.mSuperTooltip_BeforeTooltipDisplay);
            this.mSuperTooltip.MarkupLinkClick += new DevComponents.DotNetBar.MarkupLinkClickEventHandler(this.mSuperTooltip_MarkupLinkClick);
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar3});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barBtnShowTree,
            this.barBtnLink,
            this.barBtnUnlink,
            this.barBtnFilterDropdown,
            this.barStaticItem1,
            this.barEditItem1,
            this.barBtnShowAll,
            this.barBtnShowUnlinked,
            this.barBtnShowConflict,
            this.barBtnShowNonConflict,
            this.barBtnShowUnlinkedNotSatisfied,
            this.barBtnClearFilter});
            this.barManager1.MaxItemId = 19;
            this.barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit1});
            // 
            // bar3
            // 
            this.bar3.BarName = "Tools";
            this.bar3.DockCol = 0;
            this.bar3.DockRow = 0;
            this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem1),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barBtnShowTree, DevExpress.XtraBars.BarItemPaintStyle.Standard),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnLink, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnUnlink),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnFilterDropdown, true),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Width, this.barEditItem1, "", false, true, true, 150),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnClearFilter)});
            this.bar3.OptionsBar.AllowQuickCustomization = false;
            this.bar3.OptionsBar.AutoPopupMode = DevExpress.XtraBars.BarAutoPopupMode.OnlyMenus;
            this.bar3.OptionsBar.DisableClose = true;
            this.bar3.OptionsBar.DisableCustomization = true;
            this.bar3.OptionsBar.DrawBorder = false;
            this.bar3.OptionsBar.DrawDragBorder = false;
            this.bar3.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.bar3, "bar3");
            // 
            // barStaticItem1
            // 
            resources.ApplyResources(this.barStaticItem1, "barStaticItem1");
            this.barStaticItem1.Id = 5;
            this.barStaticItem1.Name = "barStaticItem1";
            this.barStaticItem1.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barBtnShowTree
            // 
            resources.ApplyResources(this.barBtnShowTree, "barBtnShowTree");
            this.barBtnShowTree.Id = 0;
            this.barBtnShowTree.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barBtnShowTree.ImageOptions.Image")));
            this.barBtnShowTree.Name = "barBtnShowTree";
            this.barBtnShowTree.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonItemShowTree_Click);
            // 
            // barBtnLink
            // 
            resources.ApplyResources(this.barBtnLink, "barBtnLink");
            this.barBtnLink.Id = 1;
            this.barBtnLink.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barBtnLink.ImageOptions.Image")));
            this.barBtnLink.Name = "barBtnLink";
            this.barBtnLink.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.toolStripButtonLink_Click);
            // 
            // barBtnUnlink
            // 
            resources.ApplyResources(this.barBtnUnlink, "barBtnUnlink");
            this.barBtnUnlink.Id = 2;
            this.barBtnUnlink.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barBtnUnlink.ImageOptions.Image")));
            this.barBtnUnlink.Name = "barBtnUnlink";
            this.barBtnUnlink.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnUnlink_ItemClick);
            // 
            // barBtnFilterDropdown
            // 
            this.barBtnFilterDropdown.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            resources.ApplyResources(this.barBtnFilterDropdown, "barBtnFilterDropdown");
            this.barBtnFilterDropdown.DropDownControl = this.popupMenu1;
            this.barBtnFilterDropdown.Id = 3;
            this.barBtnFilterDropdown.ImageOptions.Image = ImageResources.FilterDelete;
            this.barBtnFilterDropdown.Name = "barBtnFilterDropdown";
            this.barBtnFilterDropdown.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barBtnFilterDropdown.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnFilterDropdown_ItemClick);
            // 
            // popupMenu1
            // 
            this.popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barBtnShowAll, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnShowUnlinked),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnShowConflict),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnShowNonConflict),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnShowUnlinkedNotSatisfied)});
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
            // 
            // barBtnShowAll
            // 
            resources.ApplyResources(this.barBtnShowAll, "barBtnShowAll");
            this.barBtnShowAll.Id = 13;
            this.barBtnShowAll.ImageOptions.Image = ImageResources.FilterDelete;
            this.barBtnShowAll.Name = "barBtnShowAll";
            this.barBtnShowAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnShowAll_ItemClick);
            // 
            // barBtnShowUnlinked
            // 
            resources.ApplyResources(this.barBtnShowUnlinked, "barBtnShowUnlinked");
            this.barBtnShowUnlinked.Id = 14;
            this.barBtnShowUnlinked.ImageOptions.Image = ImageResources.FilterUnlinked;
            this.barBtnShowUnlinked.Name = "barBtnShowUnlinked";
            this.barBtnShowUnlinked.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnShowUnlinked_ItemClick);
            // 
            // barBtnShowConflict
            // 
            resources.ApplyResources(this.barBtnShowConflict, "barBtnShowConflict");
            this.barBtnShowConflict.Id = 15;
            this.barBtnShowConflict.ImageOptions.Image = ImageResources.FilterLinkedDOWithConflict;
            this.barBtnShowConflict.Name = "barBtnShowConflict";
            this.barBtnShowConflict.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnShowConflict_ItemClick);
            // 
            // barBtnShowNonConflict
            // 
            resources.ApplyResources(this.barBtnShowNonConflict, "barBtnShowNonConflict");
            this.barBtnShowNonConflict.Id = 16;
            this.barBtnShowNonConflict.ImageOptions.Image = ImageResources.FilterLinkedDOWithoutConflict;
            this.barBtnShowNonConflict.Name = "barBtnShowNonConflict";
            this.barBtnShowNonConflict.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnShowNonConflict_ItemClick);
            // 
            // barBtnShowUnlinkedNotSatisfied
            // 
            resources.ApplyResources(this.barBtnShowUnlinkedNotSatisfied, "barBtnShowUnlinkedNotSatisfied");
            this.barBtnShowUnlinkedNotSatisfied.Id = 17;
            this.barBtnShowUnlinkedNotSatisfied.ImageOptions.Image = ImageResources.FilterLinkedDODangling;
            this.barBtnShowUnlinkedNotSatisfied.Name = "barBtnShowUnlinkedNotSatisfied";
            this.barBtnShowUnlinkedNotSatisfied.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnShowUnlinkedNotSatisfied_ItemClick);
            // 
            // barEditItem1
            // 
            this.barEditItem1.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.barEditItem1.Edit = this.repositoryItemTextEdit1;
            resources.ApplyResources(this.barEditItem1, "barEditItem1");
            this.barEditItem1.Id = 6;
            this.barEditItem1.Name = "barEditItem1";
            // 
            // repositoryItemTextEdit1
            // 
            resources.ApplyResources(this.repositoryItemTextEdit1, "repositoryItemTextEdit1");
            this.repositoryItemTextEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Repository.ClearButton(),
            new DevExpress.XtraEditors.Repository.SearchButton()});
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // barBtnClearFilter
            // 
            resources.ApplyResources(this.barBtnClearFilter, "barBtnClearFilter");
            this.barBtnClearFilter.Id = 18;
            this.barBtnClearFilter.ImageOptions.Image = ImageResources.DeleteHS1;
            this.barBtnClearFilter.Name = "barBtnClearFilter";
            this.barBtnClearFilter.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnClearFilter_ItemClick);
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
            // barButtonItem8
            // 
            resources.ApplyResources(this.barButtonItem8, "barButtonItem8");
            this.barButtonItem8.Id = 12;
            this.barButtonItem8.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItem8.ImageOptions.Image")));
            this.barButtonItem8.Name = "barButtonItem8";
            // 
            // DiagnosticObjectsControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainerControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "DiagnosticObjectsControl";
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
