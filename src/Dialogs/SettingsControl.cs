/*
 * A settings panel that shows and edits the ID prefix, the data type and variant choices and the
 * relevance of diagnostic classes, and passes each change the user makes on to MainControl.
 * Callers fill and select values through the ISettingsView methods. While those methods run,
 * mbSetPrefixID or mbSetComboBox is set, so the TextChanged and SelectedIndexChanged events they
 * cause are not passed on as user edits. Prefix, data type and variant changes go to
 * MainControl.textBoxIDPrefix_TextChanged with an eType naming the setting, and check changes go
 * to MainControl.relevantDiagnosticClassList_AfterCheck. MainControl must be set before the user
 * can change anything, since the handlers call it without a null check.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Divelements.SandGrid;

namespace RequirementDialogNet.Dialogs
{
    /// <summary>
    /// The content of the settings dock panel: ID prefix, data type, variant, the relevance of
    /// the diagnostic classes and the column customising control.
    /// </summary>
    public class SettingsControl : UserControl, ISettingsView
    {
        private System.ComponentModel.IContainer components = null;
        private Panel panelSettings;
        private Label labelPrefixID;
        internal TextBox textBoxIDPrefix;
        private Label labelDataType;
        internal ComboBox comboBoxDataType;
        private Label labelVariant;
        internal ComboBox comboBoxVariant;
        private Label labelDiagClass;
        internal RelevantDiagnosticClassList relevantDiagnosticClassList1;
        private GridColumn gridColumnDiagClass;
        internal ColumCustomizeControl columCustomizeControl1;
        /// <summary>
        /// Set while SetPrefixID writes the box, so that only the user's changes are reported.
        /// </summary>
        private bool mbSetPrefixID;
        /// <summary>
        /// Set while the control fills the data type or variant box or selects in it by name.
        /// </summary>
        private bool mbSetComboBox;
        /// <summary>
        /// Set by SetDiagClassRelevanceReadOnly: a click on a check box is then taken back.
        /// </summary>
        private bool mbDiagClassReadOnly;

        public SettingsControl()
        {
            InitializeComponent();
        }

        public VRequirementMainControl MainControl { get; set; }

        public RelevantDiagnosticClassList RelevantDiagnosticClassList()
        {
            return relevantDiagnosticClassList1;
        }

        #region ISettingsView

        public string GetPrefixID()
        {
            return textBoxIDPrefix.Text;
        }

        /// <summary>
        /// TextChanged is raised inside the Text setter, so it still sees the flag set. If id
        /// equals the current text, no event is raised at all.
        /// </summary>
        public void SetPrefixID(string id)
        {
            mbSetPrefixID = true;
            textBoxIDPrefix.Text = id;
            mbSetPrefixID = false;
        }

        public void FillDataTypeList(List<NameQualifierPair> datatypes)
        {
            FillComboBox(comboBoxDataType, datatypes);
        }

        public void FillVariantList(List<NameQualifierPair> variantsList)
        {
            FillComboBox(comboBoxVariant, variantsList);
        }

        public void SelectDataTypeByName(string name)
        {
            SelectByName(comboBoxDataType, name);
        }

        public void SelectVariantByName(string name)
        {
            SelectByName(comboBoxVariant, name);
        }

        public NameQualifierPair GetSelectedDataType()
        {
            // Null when nothing is selected, for example right after FillDataTypeList, because the
            // refill clears the list and its selection.
            return comboBoxDataType.SelectedItem as NameQualifierPair;
        }

        public NameQualifierPair GetSelectedVariant()
        {
            return comboBoxVariant.SelectedItem as NameQualifierPair;
        }

        public void AddDiagClassRelevance(string name, bool bRelevant)
        {
            relevantDiagnosticClassList1.AddDiagClassRelevance(name, bRelevant, true);
        }

        /// <summary>
        /// This is one-way: nothing in this control clears the flag. From then on, every check
        /// change in the list is undone in the AfterCheck handler.
        /// </summary>
        public void SetDiagClassRelevanceReadOnly()
        {
            mbDiagClassReadOnly = true;
        }

        #endregion ISettingsView

        /// <summary>
        /// The items are shown by their Name (NameQualifierPair.ToString).
        /// </summary>
        private void FillComboBox(ComboBox comboBox, List<NameQualifierPair> items)
        {
            // The flag covers both Clear and AddRange, so any selection change the refill causes
            // is not reported to MainControl.
            mbSetComboBox = true;
            comboBox.Items.Clear();
            comboBox.Items.AddRange(items.ToArray());
            mbSetComboBox = false;
        }

        /// <summary>
        /// Selects the first item whose Name equals name, so among duplicate names only the first
        /// can be chosen this way. If none matches, the selection stays as it was and nothing is
        /// reported.
        /// </summary>
        private void SelectByName(ComboBox comboBox, string name)
        {
            mbSetComboBox = true;
            foreach (NameQualifierPair item in comboBox.Items)
            {
                if (item.Name == name)
                {
                    comboBox.SelectedItem = item;
                    break;
                }
            }
            mbSetComboBox = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// The order of Controls.Add below matters, because WinForms docks the last-added child
        /// first. The settings panel therefore ends up at the top, with the diagnostic class label
        /// and list below it, and the column customising control fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Divelements.SandGrid.Rendering.Office2007Renderer office2007Renderer1 = new Divelements.SandGrid.Rendering.Office2007Renderer();
            this.panelSettings = new System.Windows.Forms.Panel();
            this.labelPrefixID = new System.Windows.Forms.Label();
            this.textBoxIDPrefix = new System.Windows.Forms.TextBox();
            this.labelDataType = new System.Windows.Forms.Label();
            this.comboBoxDataType = new System.Windows.Forms.ComboBox();
            this.labelVariant = new System.Windows.Forms.Label();
            this.comboBoxVariant = new System.Windows.Forms.ComboBox();
            this.labelDiagClass = new System.Windows.Forms.Label();
            this.relevantDiagnosticClassList1 = new RelevantDiagnosticClassList(this.components);
            this.gridColumnDiagClass = new Divelements.SandGrid.GridColumn();
            this.columCustomizeControl1 = new ColumCustomizeControl();
            this.panelSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelSettings
            // 
            this.panelSettings.Controls.Add(this.labelPrefixID);
            this.panelSettings.Controls.Add(this.textBoxIDPrefix);
            this.panelSettings.Controls.Add(this.labelDataType);
            this.panelSettings.Controls.Add(this.comboBoxDataType);
            this.panelSettings.Controls.Add(this.labelVariant);
            this.panelSettings.Controls.Add(this.comboBoxVariant);
            this.panelSettings.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSettings.Name = "panelSettings";
            this.panelSettings.Size = new System.Drawing.Size(520, 84);
            // 
            // labelPrefixID
            // 
            this.labelPrefixID.AutoSize = true;
            this.labelPrefixID.Location = new System.Drawing.Point(3, 6);
            this.labelPrefixID.Name = "labelPrefixID";
            this.labelPrefixID.Text = StringList.PrefixID;
            // 
            // textBoxIDPrefix
            // 
            this.textBoxIDPrefix.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.textBoxIDPrefix.Location = new System.Drawing.Point(110, 3);
            this.textBoxIDPrefix.Name = "textBoxIDPrefix";
            this.textBoxIDPrefix.Size = new System.Drawing.Size(400, 20);
            this.textBoxIDPrefix.TextChanged += new System.EventHandler(this.textBoxIDPrefix_TextChanged);
            // 
            // labelDataType
            // 
            this.labelDataType.AutoSize = true;
            this.labelDataType.Location = new System.Drawing.Point(3, 33);
            this.labelDataType.Name = "labelDataType";
            this.labelDataType.Text = StringList.DataType;
            // 
            // comboBoxDataType
            // 
            this.comboBoxDataType.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.comboBoxDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDataType.Location = new System.Drawing.Point(110, 30);
            this.comboBoxDataType.Name = "comboBoxDataType";
            this.comboBoxDataType.Size = new System.Drawing.Size(400, 21);
            this.comboBoxDataType.SelectedIndexChanged += new System.EventHandler(this.comboBoxDataType_SelectedIndexChanged);
            // 
            // labelVariant
            // 
            this.labelVariant.AutoSize = true;
            this.labelVariant.Location = new System.Drawing.Point(3, 60);
            this.labelVariant.Name = "labelVariant";
            this.labelVariant.Text = StringList.Variant;
            // 
            // comboBoxVariant
            // 
            this.comboBoxVariant.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.comboBoxVariant.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxVariant.Location = new System.Drawing.Point(110, 57);
            this.comboBoxVariant.Name = "comboBoxVariant";
            this.comboBoxVariant.Size = new System.Drawing.Size(400, 21);
            this.comboBoxVariant.SelectedIndexChanged += new System.EventHandler(this.comboBoxVariant_SelectedIndexChanged);
            // 
            // labelDiagClass
            // 
            this.labelDiagClass.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelDiagClass.Name = "labelDiagClass";
            this.labelDiagClass.Size = new System.Drawing.Size(520, 20);
            this.labelDiagClass.Text = StringList.DiagClass;
            this.labelDiagClass.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // relevantDiagnosticClassList1
            // 
            this.relevantDiagnosticClassList1.Columns.AddRange(new Divelements.SandGrid.GridColumn[] {
            this.gridColumnDiagClass});
            this.relevantDiagnosticClassList1.Dock = System.Windows.Forms.DockStyle.Top;
            this.relevantDiagnosticClassList1.Name = "relevantDiagnosticClassList1";
            this.relevantDiagnosticClassList1.Renderer = office2007Renderer1;
            this.relevantDiagnosticClassList1.ShowColumnHeaders = false;
            this.relevantDiagnosticClassList1.Size = new System.Drawing.Size(520, 120);
            this.relevantDiagnosticClassList1.AfterCheck += new Divelements.SandGrid.GridRowCheckEventHandler(this.relevantDiagnosticClassList1_AfterCheck);
            // 
            // gridColumnDiagClass
            // 
            this.gridColumnDiagClass.AllowEditing = false;
            this.gridColumnDiagClass.AutoSize = Divelements.SandGrid.ColumnAutoSizeMode.Fill;
            this.gridColumnDiagClass.HeaderText = StringList.DiagClass;
            // 
            // columCustomizeControl1
            // 
            this.columCustomizeControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.columCustomizeControl1.MainControl = null;
            this.columCustomizeControl1.Name = "columCustomizeControl1";
            // 
            // SettingsControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.columCustomizeControl1);
            this.Controls.Add(this.relevantDiagnosticClassList1);
            this.Controls.Add(this.labelDiagClass);
            this.Controls.Add(this.panelSettings);
            this.Name = "SettingsControl";
            this.Size = new System.Drawing.Size(520, 500);
            this.panelSettings.ResumeLayout(false);
            this.panelSettings.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private void textBoxIDPrefix_TextChanged(object sender, EventArgs e)
        {
            if (!mbSetPrefixID)
                MainControl.textBoxIDPrefix_TextChanged(SettingsChangedArgs.eType.PrefixId);
        }

        private void comboBoxDataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!mbSetComboBox)
                MainControl.textBoxIDPrefix_TextChanged(SettingsChangedArgs.eType.DataType);
        }

        private void comboBoxVariant_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!mbSetComboBox)
                MainControl.textBoxIDPrefix_TextChanged(SettingsChangedArgs.eType.Variant);
        }

        private void relevantDiagnosticClassList1_AfterCheck(object sender, GridRowCheckEventArgs e)
        {
            // The row has already changed when AfterCheck runs. In read-only mode the check is
            // flipped back here, and the change never reaches MainControl.
            if (mbDiagClassReadOnly)
                e.Row.Checked = !e.Row.Checked;
            else
                MainControl.relevantDiagnosticClassList_AfterCheck(sender, e);
        }
    }
}
