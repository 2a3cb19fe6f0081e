using System;
using System.Windows.Forms;
using RequirementDialogNet;
using RequirementDialogNet.Dialogs;
using Divelements.SandGrid;
using Divelements.SandGrid.Rendering;
using DevComponents.DotNetBar;
using System.Drawing;
using DevExpress.XtraEditors.Controls;

namespace RequirementDialogNet
{
    public partial class VRequirementMainControl
    {
        public void requirementsTree1_SelectionChanged(object sender, Divelements.SandGrid.SelectionChangedEventArgs e)
        {
            TreeSelect(this, e);
        }
        private void OnHeadingList(Object sender, System.EventArgs e)
        {
            OnCreate(eRequirementType.eHeading, eCreationMode.eList);
        }

        private void OnDataDiagInstanceList(Object sender, System.EventArgs e)
        {
            OnCreate(eRequirementType.eDataDiagInstance, eCreationMode.eList);
        }

        private void OnDataList(Object sender, System.EventArgs e)
        {
            OnCreate(eRequirementType.eData, eCreationMode.eList);
        }

        private void OnTextList(Object sender, System.EventArgs e)
        {
            OnCreate(eRequirementType.eText, eCreationMode.eList);
        }

        private void OnRoutineList(Object sender, System.EventArgs e)
        {
            OnCreate(eRequirementType.eRoutine, eCreationMode.eList);
        }

        private void OnIOControlList(Object sender, System.EventArgs e)
        {
            OnCreate(eRequirementType.eIoControl, eCreationMode.eList);
        }

        private void OnDTCList(Object sender, System.EventArgs e)
        {
            OnCreate(eRequirementType.eDtc, eCreationMode.eList);
        }

        private void OnFaultMemoryList(Object sender, System.EventArgs e)
        {
            OnCreate(eRequirementType.eFaultMemory, eCreationMode.eList);
        }

        private void OnVSGList(Object sender, System.EventArgs e)
        {
            OnCreate(eRequirementType.eVsg, eCreationMode.eList);
        }

        public void MagicBarClickList(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            OnCreate(eRequirementType.eText, eCreationMode.eMagicLine);
        }

        private void OnCreate(eRequirementType type, eCreationMode mode)
        {
            CreateEventArgs args = new CreateEventArgs();
            args.Type = type;
            args.Mode = mode;
            CreateObject(this, args);
        }      

        internal void textBoxFilterRequirements_InputTextChanged(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            FilterTextChangedArgs args = new FilterTextChangedArgs();
            args.Text = (e.NewValue == null) ? string.Empty : e.NewValue.ToString();
            args.Source = FilterTextChangedArgs.TextChangeSource.Requirements;
            FilterTextChanged(this, args);
        }

        internal void textBoxFilterDiagnosticObjects_InputTextChanged(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            FilterTextChangedArgs args = new FilterTextChangedArgs();
            args.Text = (e.NewValue == null) ? string.Empty : e.NewValue.ToString();
            args.Source = FilterTextChangedArgs.TextChangeSource.DiagObjects;
            FilterTextChanged(this, args);
        }

        internal void requirementsListView_SortChanged(object sender, Divelements.SandGrid.GridEventArgs e)
        {
            RequirementsControl.requirementsListView.OnSorted();
        }

        internal void requirementsListView_SelectionChanged(object sender, Divelements.SandGrid.SelectionChangedEventArgs e)
        {
            ReqListSelectionChanged(this, e);
        }

        internal void buttonItemDeleteInList_Click(object sender, EventArgs e)
        {
            DeleteObject(this, e); 
        }
        
        private void buttonCSV_Click(object sender, EventArgs e)
        {
            ImportCSV(this, e);
        }

        public void InvokeSwcSync(string[] pathToSwcFile)
        {
            SwcSyncArgs args = new SwcSyncArgs();
            args.PathList = pathToSwcFile;
            SwcSync(this, args);
        }

        public void requirementsTree1_AfterEdit(object sender, Divelements.SandGrid.GridAfterEditEventArgs e)
        {
            CellChangedArgs args = new CellChangedArgs(e);
            args.EditText = e.Value.ToString();

            AfterTreeEdit(this, args);
            e.Cancel = args.Cancel;
        }

        internal void requirementsListView_BeforeEdit(object sender, Divelements.SandGrid.GridBeforeEditEventArgs e)
        {
            CellChangedArgs args = new CellChangedArgs(e);
            args.Cancel = false;
            args.Tag = e.Column.Tag.ToString();
            args.ComboBox = e.Editor as GridComboBoxEditor;

            ListBeforeEdit(this, args);

            e.Cancel = args.Cancel;
            
            if (e.Cancel || args.ComboBox != null)
            {
                return;
            }

            string id = e.Column.Tag.ToString();

            if (e.Editor != null && id == "description")
            {
                GridCell cell = requirementsControl1.requirementsListView.SelectedElements[0] as GridCell;
                if (cell == null)
                {
                    return;
                }
                mltb = new MultiLineTextBox(this, cell, id, true);
                mltb.EditText = cell.Text;
                mltb.TopMost = true;
                mltb.StartPosition = FormStartPosition.Manual;
                mltb.Location = requirementsControl1.requirementsListView
                                             .PointToScreen(requirementsControl1.requirementsListView
                                             .PointFromGrid(cell.Bounds.Location));
                mltb.Width = e.Column.Width;
                mltb.Show();
                mltb.BringToFront();
                e.Cancel = true;
           }
        }

        public void OnLostFocusMultiLineTextBoxList(string text, string tag, GridCell cell, string oldText)
        {
            CellChangedArgs args = new CellChangedArgs(null);
            args.EditText = text;
            args.Tag = tag;
            ListAfterEdit(this, args);
            if (args.Cancel)
            {
                cell.Text = oldText;
            }
        }

        internal void requirementsListView_AfterEdit(object sender, Divelements.SandGrid.GridAfterEditEventArgs e)
        {
            CellChangedArgs args = new CellChangedArgs(e);
            args.EditText = e.Value.ToString();
            args.Tag = e.Column.Tag.ToString();

            ListAfterEdit(this, args);
            e.Cancel = args.Cancel;
        }

        internal void requirementPropertyGrid_AfterEdit(object sender, Divelements.SandGrid.GridAfterEditEventArgs e)
        {
            CellChangedArgs args = new CellChangedArgs(e);
            args.EditText = e.Value.ToString();
            args.Tag = e.Row.Tag.ToString();

            AfterPropEdit(this, args);
            e.Cancel = args.Cancel;
        }

        public void OnLostFocusMultiLineTextBoxProp(String text, String tag, GridCell cell, string oldText)
        {
            CellChangedArgs args = new CellChangedArgs(null);
            args.EditText = text;
            args.Tag = tag;
            AfterPropEdit(this, args);
            if (args.Cancel)
            {
                cell.Text = oldText;
            }
        }

        internal void requirementPropertyGrid_BeforeEdit(object sender, Divelements.SandGrid.GridBeforeEditEventArgs e)
        {
            CellChangedArgs args = new CellChangedArgs(e);
            args.Cancel = false;
            args.Tag = e.Row.Tag.ToString();
            args.ComboBox = e.Editor as GridComboBoxEditor;

            BeforePropEdit(this, args);

            e.Cancel = args.Cancel;
            if (e.Cancel)
            {
                return;
            }
            string id = e.Row.Tag.ToString();
            if (e.Editor != null && id == "description")
            {
                GridCell cell = requirementsControl1.requirementPropertyGrid.SelectedElements[0] as GridCell;
                if (cell == null)
                {
                    return;
                }
                mltb = new MultiLineTextBox(this, cell, id, false);
                mltb.EditText = cell.Text;
                mltb.TopMost = true;
                mltb.StartPosition = FormStartPosition.Manual;
                mltb.Location = requirementsControl1.requirementPropertyGrid
                                             .PointToScreen(requirementsControl1.requirementPropertyGrid
                                             .PointFromGrid(cell.Bounds.Location));
                mltb.Width = e.Column.Width;
                mltb.Show();
                mltb.BringToFront();
                e.Cancel = true;
            }
        }

        private void DeleteFromList(Object sender, System.EventArgs e)
        {
            buttonItemDeleteInList_Click(sender, e);
        }

        private void CutRequirement(Object sender, System.EventArgs e)
        {
            Cut(this, e);
        }

        private void CopyRequirement(Object sender, System.EventArgs e)
        {
            Copy(this, e);
        }

        private void PasteRequirement(Object sender, System.EventArgs e)
        {
            Paste(this, e);
        }

        private void CreateCopyFromList(Object sender, System.EventArgs e)
        {
            CreateEventArgs args = new CreateEventArgs();
            args.Mode = eCreationMode.eList;
            CreateCopy(this, args);
        }

        internal void requirementsListView_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                ContextMenuList(sender, e);
            }
        }

        private void requirementColumnCustomizeView_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                ContextMenuColumnCustomize(sender, e);
            }
        }

        public void EnableListView(MenuHelper menuHelper)
        {
            HideCreationAndEditButtons();
            RequirementsControl.barBtnDelete.Enabled = menuHelper.bDelete;
            this.DiagnosticObjectsControl.barBtnLink.Enabled = menuHelper.bLinkEnabled;
            this.DiagnosticObjectsControl.barBtnUnlink.Enabled = menuHelper.bIsLinked;
            RequirementsControl.barBtnMoveLeft.Enabled = menuHelper.bCanMoveLeft;
            RequirementsControl.barBtnMoveRight.Enabled = menuHelper.bCanMoveRight;
            barBtnDOFromReq.Enabled = !menuHelper.bEmptyList;
            barBtnCSVExport.Enabled = !menuHelper.bEmptyList;
        }

        private void HideCreationAndEditButtons()
        {
            bool bShowEditButtons = !IsAnyListFilterActive() && !IsSorted();

            RequirementsControl.barBtnMoveRight.Visibility
                = bShowEditButtons ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
            RequirementsControl.barBtnMoveLeft.Visibility
                = bShowEditButtons ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;

        }

        public void EnableMappingView(bool bEnableLink, bool bEnableUnlink)
        {
            this.diagnosticObjectsControl1.EnableMappingView(bEnableLink, bEnableUnlink);
        }

        public void EnableListColumnCustomizeView()
        {
            this.ColumnCustomizeControl.EnableListColumnCustomizeView();
        }

        private void AddItemShortCut(Menu.MenuItemCollection menuItems, string text, System.EventHandler eventHandler, Shortcut shortcut)
        {
            MenuItem item = menuItems.Add(text, eventHandler);
            item.Shortcut = shortcut;
        }

        private void AddItemEnable(Menu.MenuItemCollection menuItems, string text, System.EventHandler eventHandler, bool enabled)
        {
            MenuItem item = menuItems.Add(text, eventHandler);
            item.Enabled = enabled;
        }
   
        public void ShowContextMenuRequirementsList(int x, int y, MenuHelper menuHelper)
        {
            ContextMenu contextMenuList = new ContextMenu();
            GridColumn column = this.RequirementsControl.requirementsListView.GetColumnToMousePos();
            if (column != null)
            {
                MenuItem resetSort = contextMenuList.MenuItems.Add(StringList.ResetSorting, new System.EventHandler(this.buttonItemResetSort_Click));
                resetSort.Enabled = RequirementsControl.requirementsListView.SortColumn != null;
                contextMenuList.Show(this.RequirementsControl.requirementsListView, new System.Drawing.Point(x, y));
                return;            
            }

            AddNewEntries(menuHelper, contextMenuList);

            if (menuHelper.bCreateCopy || menuHelper.bDelete)
            {
                contextMenuList.MenuItems.Add("-");
                if (menuHelper.bCreateCopy)
                {
                    contextMenuList.MenuItems.Add(StringList.CreateCopy, new System.EventHandler(this.CreateCopyFromList));
                }
                if (menuHelper.bDelete)
                {
                    AddItemShortCut(contextMenuList.MenuItems, StringList.Delete, new System.EventHandler(this.DeleteFromList), Shortcut.Del);
                }
            }

            if (menuHelper.bSetTodo || menuHelper.bResetTodo)
            {
                contextMenuList.MenuItems.Add("-");
            }

            if (menuHelper.bSetTodo)
            {
                contextMenuList.MenuItems.Add(StringList.SetTodo, OnSetTodo);
            }

            if (menuHelper.bResetTodo)
            {
                contextMenuList.MenuItems.Add(StringList.ResetTodo, OnResetTodo);
            }

            if (menuHelper.bCanMoveLeft || menuHelper.bCanMoveRight)
            {
                contextMenuList.MenuItems.Add("-");
            }
            if (menuHelper.bCanMoveLeft)
            {
                contextMenuList.MenuItems.Add(StringList.MoveLeft, buttonItemMoveLeft_Click);
            }
            if (menuHelper.bCanMoveRight)
            {
                contextMenuList.MenuItems.Add(StringList.MoveRight, buttonItemMoveRight_Click);
            }

            if (menuHelper.bCanCutCopy || menuHelper.bCanPaste)
            {
                contextMenuList.MenuItems.Add("-");
            }

            if (menuHelper.bCanCutCopy)
            {
                contextMenuList.MenuItems.Add(StringList.Cut, new System.EventHandler(this.CutRequirement));
                contextMenuList.MenuItems.Add(StringList.Copy, new System.EventHandler(this.CopyRequirement));
            }
            if (menuHelper.bCanPaste)
            {
                contextMenuList.MenuItems.Add(StringList.Paste, new System.EventHandler(this.PasteRequirement));
            }
            
            AddLinkingEntries(menuHelper, contextMenuList);

            contextMenuList.Show(this.RequirementsControl.requirementsListView, new System.Drawing.Point(x, y));
        }

        private void AddNewEntries(MenuHelper menuHelper, ContextMenu contextMenuList)
        {
            if (menuHelper.AtLeastOneAddIsEnabled())
            {
                Menu.MenuItemCollection c = contextMenuList.MenuItems;

                if (menuHelper.bHeading)
                {
                    c.Add(StringList.AddHeading, new System.EventHandler(this.OnHeadingList));
                }
                if (menuHelper.bDataDiagInstance)
                {
                    c.Add(StringList.AddDataDiagInstance, new System.EventHandler(this.OnDataDiagInstanceList));
                }
                if (menuHelper.bRoutine)
                {
                    c.Add(StringList.AddRoutine, new System.EventHandler(this.OnRoutineList));
                }
                if (menuHelper.bIOControl)
                {
                    c.Add(StringList.AddIOControl, new System.EventHandler(this.OnIOControlList));
                }
                if (menuHelper.bFaultMemory)
                {
                    c.Add(StringList.AddFaultMemory, new System.EventHandler(this.OnFaultMemoryList));
                }
                if (menuHelper.bVsg)
                {
                    c.Add(StringList.AddVsg, new System.EventHandler(this.OnVSGList));
                }
                if (menuHelper.bData)
                {
                    c.Add(StringList.AddData, new System.EventHandler(this.OnDataList));
                }
                if (menuHelper.bDtc)
                {
                    c.Add(StringList.AddDtc, new System.EventHandler(this.OnDTCList));
                }
                if (menuHelper.bText)
                {
                    c.Add(StringList.AddText, new System.EventHandler(this.OnTextList));
                }
            }
        }

        private void AddLinkingEntries(MenuHelper menuHelper, ContextMenu contextMenuList)
        {
            if (menuHelper.bLinkEnabled || menuHelper.bIsLinked || menuHelper.bCanSynchronize)
            {
                contextMenuList.MenuItems.Add("-");
            }

            if (menuHelper.bLinkEnabled)
            {
                contextMenuList.MenuItems.Add(StringList.LinkWithDO, new System.EventHandler(this.Link_List));
            }

            if (menuHelper.bIsLinked)
            {
                contextMenuList.MenuItems.Add(StringList.Unlink, new System.EventHandler(this.UnlinkSelectedRequirements));
                contextMenuList.MenuItems.Add(StringList.SelectLinkedDO, new System.EventHandler(this.SelectLinkedObjects_List));
            }
            if (menuHelper.bCanSynchronize)
            {
            contextMenuList.MenuItems.Add(StringList.UpdateDiagnosticObjects, new System.EventHandler(SynchronizeSelectedDiagnosticObjects));
        }
        }

        public void ShowContextMenuColumnCustomize(int x, int y)
        {
            RequirementColumnCustomizeView.GetSelectedColumnInfos();
            ContextMenu contextMenuList = new ContextMenu();
            AddItemEnable(contextMenuList.MenuItems, StringList.MoveUp, new System.EventHandler(MoveColumnUp), RequirementColumnCustomizeView.CanMoveUp());
            AddItemEnable(contextMenuList.MenuItems, StringList.MoveDown, new System.EventHandler(MoveColumnDown), RequirementColumnCustomizeView.CanMoveDown());

            contextMenuList.MenuItems.Add(StringList.NewProperty, new System.EventHandler(CreateNewUserDefinedProperty));

            AddItemEnable(contextMenuList.MenuItems, StringList.Delete, new System.EventHandler(DeleteNewUserDefinedProperty), RequirementColumnCustomizeView.CanDeleteSelected());
            contextMenuList.Show(this.ColumnCustomizeControl, new System.Drawing.Point(x, y));
        }
        public void ShowContextMenuDOList(int x, int y, MenuHelperDiagObjects menuHelper)
        {
            ContextMenu contextMenuList = new ContextMenu();
            Menu.MenuItemCollection c = contextMenuList.MenuItems;

        MenuItem linkItem = c.Add(StringList.LinkWithReq, new System.EventHandler(this.Link_List));
            linkItem.Enabled = menuHelper.ReqSelected;
            MenuItem selectItem = c.Add(StringList.SelectLinkedRequirement, new System.EventHandler(this.toolStripButtonSelectLinkedRequirement_Click));
            selectItem.Enabled = menuHelper.EnableSelectLinked;
            MenuItem unlinkItem = c.Add(StringList.Unlink, new System.EventHandler(this.UnlinkSelectedDiagnosticObjects));
            unlinkItem.Enabled = menuHelper.EnableUnlink;
         c.Add(StringList.SynchronizeRequirements, new System.EventHandler(this.SynchronizeSelectedRequirement));
         contextMenuList.Show(this.diagnosticObjectsControl1.diagnosticObjectMappingList1, new System.Drawing.Point(x, y));
        }

        public void requirementsListView_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownList(this, e);
        }
        internal void requirementPropertyGrid_ChooseEditor(object sender, Divelements.SandGrid.GridChooseEditorEventArgs e)
        {

            if (e.Row.Cells[0].Text == StringList.Displayformat)
            {
                e.EditorType = typeof(GridComboBoxEditor);
            }
            if (e.EditorType == typeof(Divelements.SandGrid.GridTextBoxEditor))
            {
                e.EditorType = typeof(RequirementTextBoxEditor); 
            }
        }

        internal void requirementPropertyGrid_Leave(object sender, EventArgs e)
        {
            requirementsControl1.requirementPropertyGrid.EndEdit(true, true);
        }

        internal void requirementsListView_Leave(object sender, EventArgs e)
        {
            requirementsControl1.requirementsListView.EndEdit(true, true);            
        }

        public void diagnosticObjectTree1_SelectionChanged(object sender, Divelements.SandGrid.SelectionChangedEventArgs e)
        {
            this.DiagnosticObjectTreeSelect.Invoke(this, e);
        }

        public void MoveColumnUp(Object sender, System.EventArgs e)
        {
            CustomizeColumnEventArgs args = new CustomizeColumnEventArgs();
            args.Up = true;
            ColumnCustomizeUpDown(this, args);
        }

        public void MoveColumnDown(Object sender, System.EventArgs e)
        {
            CustomizeColumnEventArgs args = new CustomizeColumnEventArgs();
            args.Up = false;
            ColumnCustomizeUpDown(this, args);
        }

        public void requirementColumnCustomizeView_AfterCheck(object sender, Divelements.SandGrid.GridRowCheckEventArgs e)
        {
            ColumnCustomizeCheck(this, e);
        }

        private void requirementColumnCustomizeView_SelectionChanged(object sender, Divelements.SandGrid.SelectionChangedEventArgs e)
        {
            ColumnCustomizeSelectionChanged(this, e);
        }

        public void CreateNewUserDefinedProperty(Object sender, System.EventArgs e)
        {
            CreateUserDefinedProperty(this, e);
        }

        public void MagicBarClickColumnCustomize(object sender, MouseEventArgs e)
        {
                CreateUserDefinedProperty(this, e);
        }

        public void DeleteNewUserDefinedProperty(Object sender, System.EventArgs e)
        {
            DeleteUserDefinedProperty(this, e);
        }

        public void requirementColumnCustomizeView_AfterEdit(object sender, Divelements.SandGrid.GridAfterEditEventArgs e)
        {
            CellChangedArgs args = new CellChangedArgs(e);          
            args.EditText = e.Value.ToString();
            args.Tag = e.Row.Tag.ToString(); 

            CulomnCustomizeAfterEdit(this, args);
            e.Cancel = args.Cancel;
        }

        public void requirementColumnCustomizeView_BeforeEdit(object sender, Divelements.SandGrid.GridBeforeEditEventArgs e)
        {
            CellChangedArgs args = new CellChangedArgs(e);
            args.Cancel = false;
            args.Tag = e.Row.Tag.ToString();
            args.ComboBox = e.Editor as GridComboBoxEditor;

            CulomnCustomizeBeforeEdit(this, args);

            e.Cancel = args.Cancel;
        }

        public void Link_List(Object sender, System.EventArgs e)
        {
            LinkEventArgs args = new LinkEventArgs(LinkEventArgs.eType.Link);
            LinkObjects(this, args);
        }

        private void SynchronizeSelectedRequirement(System.Object sender, System.EventArgs e)
        {
            SynchronizeSelectedRequirements(this, e);
        }

        public void UnlinkSelectedDiagnosticObjects(Object sender, System.EventArgs e)
        {
            LinkEventArgs args = new LinkEventArgs(LinkEventArgs.eType.UnlinkDO);
            LinkObjects(this, args);
        }

        private void buttonSynchronize_Click(object sender, System.EventArgs e)
        {
            SynchronizeDiagObjects(this, e);
        }

        public void SynchronizeSelectedDiagnosticObjects(Object sender, System.EventArgs e)
        {
            SynchronizeSelectedDiagObjects(this, e);
        }

        public void UnlinkSelectedRequirements(Object sender, System.EventArgs e)
        {
            LinkEventArgs args = new LinkEventArgs(LinkEventArgs.eType.UnlinkReq);
            LinkObjects(this, args);
        }

        public void toolStripButtonSelectLinkedRequirement_Click(object sender, System.EventArgs e)
        {
            LinkEventArgs args = new LinkEventArgs(LinkEventArgs.eType.SelectLinkedReq);
            LinkObjects(this, args);
        }

        public void SelectLinkedObjects_List(Object sender, System.EventArgs e)
        {
            if (splitContainerControl1.PanelVisibility != DevExpress.XtraEditors.SplitPanelVisibility.Both)
            {
            splitContainerControl1.PanelVisibility = DevExpress.XtraEditors.SplitPanelVisibility.Both;                
            }
            LinkEventArgs args = new LinkEventArgs(LinkEventArgs.eType.SelectLinkedDO);
            LinkObjects(this, args);
        }


        private void requirementColumnCustomizeView_Leave(object sender, EventArgs e)
        {
            this.ColumnCustomizeControl.requirementColumnCustomizeView.EndEdit(true, true);
        }

        public void diagnosticObjectMappingList1_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                ContextMenuDOList(this, e);
            }         
        }

        public void toolStripButtonSynchronizeRequirements_Click(object sender, System.EventArgs e)
        {
            SynchronizeRequirements(this, e);
        }

        private void buttonExportCSV_Click(object sender, EventArgs e)
        {
            ExportCSV(this, e);
        }

        public void toolStripButtonRemoveObjectsWithDangling_Click(object sender, System.EventArgs e)
        {
            RemoveObjectsWithDanglingReference(this, e);
            this.Invalidate(true);
        }

        public void StatusFilterDOChanged(string text)
        {
            FilterTextChangedArgs args = new FilterTextChangedArgs();
            args.Text = text;
            ComboBoxStatusFilterDO(this, args);
        }

        private void statusFilterChanged(string statusFilter)
        {
            StatusFilter = statusFilter;
            if (ComboBoxStatusFilterReq != null)
            {
                FilterTextChangedArgs args = new FilterTextChangedArgs();
                args.Text = StatusFilter;
                ComboBoxStatusFilterReq(this, args);
            }
            UpdateStatusButtonItem();
        }

        internal void ButtonItemShowAll_Click(object sender, System.EventArgs e)
        {
            ChangeFilterButton(RequirementsControl.barBtnFilterShowAll.ImageOptions.Image);
            statusFilterChanged("");
        }

        internal void buttonItemShowNotLinked_Click(object sender, System.EventArgs e)
        {
            ChangeFilterButton(RequirementsControl.barBtnFilterShowUnlinked.ImageOptions.Image);
            statusFilterChanged(StringList.NotLinked);
        }

        internal void buttonItemLinkedWithConflict_Click(object sender, System.EventArgs e)
        {
            ChangeFilterButton(RequirementsControl.barBtnFilterShowConflict.ImageOptions.Image);
            statusFilterChanged(StringList.LinkedWithConflict);
        }

        internal void buttonItemLinkedWithoutConflict_Click(object sender, System.EventArgs e)
        {
            ChangeFilterButton(RequirementsControl.barBtnFilterShowNonConflict.ImageOptions.Image);
            statusFilterChanged(StringList.LinkedWithoutConflict);
        }

        internal void buttonItemDangling_Click(object sender, System.EventArgs e)
        {
            ChangeFilterButton(RequirementsControl.barBtnFilterShowUnlinkedNotSatisfied.ImageOptions.Image);
            statusFilterChanged(StringList.DanglingReferences);
        }

        internal void buttonItemFilterTodo_Click(object sender, System.EventArgs e)
        {
            ChangeFilterButton(RequirementsControl.barBtnShowTodo.ImageOptions.Image);
            statusFilterChanged(StringList.FilterTodo);
        }

        private void ChangeFilterButton(Image newImage)
        {
            RequirementsControl.barBtnResetFilter.ImageOptions.Image = newImage;
        }

        private void UpdateStatusButtonItem()
        {
        }

        public void diagnosticObjectMappingList1_SelectionChanged(object sender, Divelements.SandGrid.SelectionChangedEventArgs e)
        {
            DiagListSelectionChanged(this, e);
        }

        public void requirementsKeyDown(object sender, KeyEventArgs e)
        {
            KeyDownReq(this, e);
        }

        public void textBoxIDPrefix_TextChanged(SettingsChangedArgs.eType type)
        {
            SettingsChangedArgs args = new SettingsChangedArgs();
            args.Type = type;
            SettingsChanged(this, args);
        }

        public void relevantDiagnosticClassList_AfterCheck(object sender, GridRowCheckEventArgs e)
        {
            DiagClassRelevanceCheck(this, e);
        }

        internal void buttonItemShowTree_Click(object sender, EventArgs e)
        {
            RequirementsControl.splitContainerControl1.PanelVisibility = RequirementsControl.splitContainerControl1.PanelVisibility == DevExpress.XtraEditors.SplitPanelVisibility.Both ? DevExpress.XtraEditors.SplitPanelVisibility.Panel2 : DevExpress.XtraEditors.SplitPanelVisibility.Both;
            RequirementsControl.barBtnShowTree.Checked = RequirementsControl.splitContainerControl1.PanelVisibility == DevExpress.XtraEditors.SplitPanelVisibility.Both;
         }

        internal void buttonItemMoveLeft_Click(object sender, EventArgs e)
        {
            MoveLeft(this, e);
        }

        internal void buttonItemMoveRight_Click(object sender, EventArgs e)
        {
            MoveRight(this, e);
        }

        internal void buttonItemActivateAll_Click(object sender, EventArgs e)
        {
            SelectRoot(this, e);
        }

        internal void buttonItemResetFilter_Click(object sender, EventArgs e)
        {
            RequirementsControl.barEditFilter.EditValue = "";
        }

        internal void buttonItemShowRecursive_Click(object sender, EventArgs e)
        {
            ListModeArgs args = new ListModeArgs();
            args.Recursive = true;
            ListMode(this, args);
        }

        internal void buttonItemShowOnlyChildren_Click(object sender, EventArgs e)
        {
            ListModeArgs args = new ListModeArgs();
            args.Recursive = false;
            ListMode(this, args);
        }

        private void OnSetTodo(Object sender, System.EventArgs e)
        {
            SetTodo(this, e);
        }

        private void OnResetTodo(Object sender, System.EventArgs e)
        {
            UnsetTodo(this, e);
        }

        public bool IsAnyListFilterActive()
        {
            String filterString = (RequirementsControl.barEditFilter.EditValue != null) ? RequirementsControl.barEditFilter.EditValue.ToString() : string.Empty;
            return StatusFilter != "" || filterString != "";
        }

        public bool IsSorted()
        {
            return RequirementsControl.requirementsListView.IsSorted();
        }

        private void buttonItemNotebookLayout_Click(object sender, EventArgs e)
        {
            splitContainerControl1.PanelVisibility = DevExpress.XtraEditors.SplitPanelVisibility.Both;

            barBtnShowDOPanel.Checked = false;
            barBtnViewSideBySide.Checked = false;
            barBtnViewStacked.Checked = true;

            TileScreen(false);
        }

        private void buttonItemWidescreenLayout_Click(object sender, EventArgs e)
        {
            // Workaround to fix that diag panel is not shown
            splitContainerControl1.PanelVisibility = DevExpress.XtraEditors.SplitPanelVisibility.Both;

            barBtnShowDOPanel.Checked = false;
            barBtnViewSideBySide.Checked = true;
            barBtnViewStacked.Checked = false;

            TileScreen(true);
        }

        public void TileScreen(bool bVertically)
        {
            this.splitContainerControl1.Horizontal = !bVertically;

            mSideBySideView = bVertically;
            barBtnViewSideBySide.Checked = !bVertically;
            barBtnViewStacked.Checked = bVertically;

            SetSplitterToInitialPosition();
        }

        private void SetSplitterToInitialPosition()
        {
            if( splitContainerControl1.Horizontal)
            {
                splitContainerControl1.SplitterPosition = splitContainerControl1.Width / 2;                
            }
            else
            {
                splitContainerControl1.SplitterPosition = splitContainerControl1.Height / 2;                
            }
        }

        private void SystemEvents_DisplaySettingsChanged(object sender, EventArgs e)
        {
            AdjustSplitterSizes();
        }

        public void AdjustSplitterSizes()
        {
          if(splitContainerControl1.Horizontal)
          {
            double splittersPositionRatio = (double)splitContainerControl1.SplitterPosition / splitContainerControl1.Width;
                if( splittersPositionRatio < 0.2)
                {
                    splitContainerControl1.SplitterPosition = splitContainerControl1.Width / 2;
                }                
            }
            else
            {
                double splittersPositionRatio = (double)splitContainerControl1.SplitterPosition / splitContainerControl1.Height;
                if (splittersPositionRatio < 0.2)
                {
                    splitContainerControl1.SplitterPosition = splitContainerControl1.Height / 2;
                }
            }
        }

       public void OnAppFocusLost()
        {
            diagnosticObjectsControl1.OnAppFocusLost();
        }

        public bool IsVerticallyTiled()
        {
            return splitContainerControl1.Horizontal;
        }

        public int GetSplitterPosition()
        {
            return splitContainerControl1.SplitterPosition;
        }

        public void SetSplitterPosition(int val)
        {
            splitContainerControl1.SplitterPosition = val;
        }

        // Requirement Grid
        public int GetReqColumnsCount()
        {
            return RequirementsControl.requirementsListView.Columns.Count;
        }

        public int GetReqColumnWidth(int col)
        {
            return RequirementsControl.requirementsListView.Columns[col].Width;
        }

        public string GetReqColumnName(int col)
        {
            return RequirementsControl.requirementsListView.Columns[col].Tag.ToString();
        }

        public void SetColumnInfo(string name, int width, bool visible)
        {
            foreach (GridColumn column in RequirementsControl.requirementsListView.Columns)
            {
                if (column.Tag.ToString() == name)
                {
                    column.Width = width;
                    column.Visible = visible;
                }
            }
        }

        public bool IsReqColumnVisible(int col)
        {
            return RequirementsControl.requirementsListView.Columns[col].Visible;
        }

        // Diagnostic Object Mapping List
        public int GetDiagObjectsColumnsCount()
        {
            return diagnosticObjectsControl1.diagnosticObjectMappingList1.Columns.Count;
        }

        public int GetDiagObjectsColumnWidth(int col)
        {
            return diagnosticObjectsControl1.diagnosticObjectMappingList1.Columns[col].Width;
        }

        public string GetDiagObjectsColumnName(int col)
        {
            return diagnosticObjectsControl1.diagnosticObjectMappingList1.Columns[col].Tag.ToString();
        }

        public void SetDiagObjectsColumnInfo(string name, int width, bool visible)
        {
            foreach(GridColumn column in diagnosticObjectsControl1.diagnosticObjectMappingList1.Columns)
            {                
                if(column.Tag.ToString() == name)
                {
                    column.Width = width;
                    column.Visible = visible;             
                }
            }
        }

        public bool IsDiagObjectColumnVisible(int col)
        {
            return diagnosticObjectsControl1.diagnosticObjectMappingList1.Columns[col].Visible;
        }

        internal void requirementsListView_ColumnHeaderClick(object sender, Divelements.SandGrid.GridColumnEventArgs e)
        {
            SortEventArgs args = new SortEventArgs();
            args.Sort = true;
            this.Sort(this, args);
        }

        private void buttonItemResetSort_Click(object sender, EventArgs e)
        {
            SortEventArgs args = new SortEventArgs();
            args.Sort = false;
            Sort(this, args);
        }

        internal void requirementPropertyGrid_MouseUp(object sender, MouseEventArgs e)
        {
            ReqGridCheckBoxCell reqGridCheckBoxCell = this.requirementsControl1.requirementPropertyGrid.GetElementAt(this.requirementsControl1.requirementPropertyGrid.PointToGrid(e.Location)) as ReqGridCheckBoxCell;
            if (reqGridCheckBoxCell != null)
            {
                CellChangedArgs args = new CellChangedArgs(null);
                args.EditText = reqGridCheckBoxCell.Checked ? "true" : "false";
                args.Tag = StringPrefix.Service + reqGridCheckBoxCell.GetTag();
                AfterPropEdit(this, args);
            }
        }

        internal void requirementsListView_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {
                mReqListTabPressed = true;
                return;
            }

            if (e.Control && e.KeyCode == Keys.C)
            {
                KeyEventArgs args = new KeyEventArgs(e.KeyData);
                KeyDownList(this, args);
            }
        }

        internal void requirementsListView_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                requirementsControl1.requirementsListView.SelectToMousePosition();
            }
            lastColumn = RequirementsControl.requirementsListView.GetColumnToMousePos();
           
        }      

        internal void requirementsListView_KeyUp(object sender, KeyEventArgs e)
        {
           if (mReqListTabPressed)
           {
               ReqListTabPressed(this, e);
               mReqListTabPressed = false;
           }
        }

        internal void requirementsListView_ColumnsReordered(object sender, EventArgs e)
        {
            ColumnsReorderdEventArgs args = new ColumnsReorderdEventArgs();
            args.MovedColumn = lastColumn.Tag.ToString();
            ColumnsReordered(this, args);
        } 
		
		private void buttonItemUnlinkSelected_Click(object sender, EventArgs e)
        {
            UnlinkSelectedRequirements(sender, e);
        }     
      
        private void buttonItemFilterSortReset_Click(object sender, EventArgs e)
        {
            System.Collections.Generic.List<RequirementLightWeight> selected = RequirementsControl.requirementsListView.GetSelectedLightWeightList();
            Cursor.Current = Cursors.WaitCursor;
            buttonItemResetSort_Click(sender, e);            
            buttonItemResetFilter_Click(sender, e);            
            ButtonItemShowAll_Click(sender, e);
            RequirementsControl.requirementsListView.Select(null);
            RequirementsControl.requirementsListView.SelectObjects(selected);            
        }

        internal void requirementsListView_ChooseEditor(object sender, Divelements.SandGrid.GridChooseEditorEventArgs e)
        {
            if (e.EditorType == typeof(GridTextBoxEditor))
            {
                e.EditorType = typeof(RequirementTextBoxEditor);
            }
        }

        private void VRequirementMainControl_SizeChanged(object sender, EventArgs e)
        {
            mRefreshToolbar = true;
        }

        private void VRequirementMainControl_Paint(object sender, PaintEventArgs e)
        {
            if (mRefreshToolbar)
            {
                mRefreshToolbar = false;
            }
        }

        public bool GetShowToolTip()
        {
            return mbShowToolTip;
        }

        public void SetShowToolTip(bool show)
        {
            mbShowToolTip = show;
            barBtnEnableTooltips.Checked = mbShowToolTip;
        }

        internal void requirementsListView_MouseMove(object sender, MouseEventArgs e)
        {
            InitRequirementListTooltip();
            ShowHideRequirementListTooltip();
        }

        private void ShowHideRequirementListTooltip()
        {
            if (mbShowToolTip)
            {
                RequirementListGridRow newRow = SandGridHelper.GetMousePosRow(RequirementsControl.requirementsListView, Cursor.Position) as RequirementListGridRow;
                if (newRow == null)
                {
                    mRowUnderMouse = null;
                    mSuperTooltip.HideTooltip();
                    return;
                }

                if (newRow != mRowUnderMouse)
                {
                    // Row changed, show new tooltip                
                    mRowUnderMouse = newRow;
                    RequirementLightWeight req = newRow.Tag as RequirementLightWeight;
                    if (req.DiffTooltip != null)
                    {
                        SuperTooltipInfo info = mSuperTooltip.GetSuperTooltip(RequirementsControl.requirementsListView);
                        info.HeaderText = req.Name;
                        info.BodyText = req.DiffTooltip;
                        info.FooterText = StringList.HideToolTip;
                        mSuperTooltip.ShowTooltip( RequirementsControl.requirementsListView );
                    }
                    else
                    {
                        mSuperTooltip.HideTooltip();
                    }
                }
            }
            else
            {
                mSuperTooltip.HideTooltip();
            }
        }

        private void InitRequirementListTooltip()
        {
            if(mSuperTooltip.GetSuperTooltip(RequirementsControl.requirementsListView) == null)
            {
                mSuperTooltip.SetSuperTooltip(RequirementsControl.requirementsListView, new SuperTooltipInfo("", null, "", null, null, eTooltipColor.Yellow));                                                    
            }
        }

        private void superTooltip_BeforeTooltipDisplay(object sender, SuperTooltipEventArgs e)
        {
            e.Location = Cursor.Position;
        }

        private void buttonItemShowDiffToolTip_Click(object sender, EventArgs e)
        {
            mbShowToolTip = !mbShowToolTip;
            barBtnEnableTooltips.Checked = mbShowToolTip;
        }

        private void mSuperTooltip_MarkupLinkClick(object sender, MarkupLinkClickEventArgs e)
        {
            mbShowToolTip = !mbShowToolTip;
            barBtnEnableTooltips.Checked = mbShowToolTip;
            mSuperTooltip.HideTooltip();
        }

        private void barBtnShowSettingsPanel_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (dockPanelSettings.Visible)
            {
                dockPanelSettings.Hide();
            }
            else
            {
                dockPanelSettings.Show();
            }
            barBtnShowSettingsPanel.Checked = dockPanelSettings.Visible;
        }

        private void barBtnShowDOPanel_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
			splitContainerControl1.PanelVisibility =  DevExpress.XtraEditors.SplitPanelVisibility.Panel1;
		
            barBtnShowDOPanel.Checked = true;
            barBtnViewSideBySide.Checked = false;
            barBtnViewStacked.Checked = false;
        }

        private void barBtnShowSWCSync_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Workaround until menu item is moved to panel
            diagnosticObjectsControl1.buttonItemSwcSync_Click(this, e);
        }

        private void dockManager1_StartSizing(object sender, DevExpress.XtraBars.Docking.StartSizingEventArgs e)
        {
            e.Cancel = true;
        }

        private void dockManager1_StartDocking(object sender, DevExpress.XtraBars.Docking.DockPanelCancelEventArgs e)
        {
            e.Cancel = true;
        }
    }
}
