using System.Collections.Generic;
using System.Windows.Forms;

namespace RequirementDialogNet.Dialogs
{
    /// <summary>
    /// The content of the settings dock panel.
    /// </summary>
    public class SettingsControl : UserControl, ISettingsView
    {
        internal ColumCustomizeControl columCustomizeControl1;
        private RelevantDiagnosticClassList relevantDiagnosticClassList1;

        public SettingsControl()
        {
            columCustomizeControl1 = new ColumCustomizeControl();
            relevantDiagnosticClassList1 = new RelevantDiagnosticClassList();
            Controls.Add(columCustomizeControl1);
            Controls.Add(relevantDiagnosticClassList1);
        }

        public VRequirementMainControl MainControl { get; set; }

        public RelevantDiagnosticClassList RelevantDiagnosticClassList()
        {
            return relevantDiagnosticClassList1;
        }

        public string GetPrefixID() { return null; }
        public void SetPrefixID(string id) { }
        public void FillDataTypeList(List<NameQualifierPair> datatypes) { }
        public void FillVariantList(List<NameQualifierPair> variantsList) { }
        public void SelectDataTypeByName(string name) { }
        public void SelectVariantByName(string name) { }
        public NameQualifierPair GetSelectedDataType() { return null; }
        public NameQualifierPair GetSelectedVariant() { return null; }
        public void AddDiagClassRelevance(string name, bool bRelevant) { }
        public void SetDiagClassRelevanceReadOnly() { }
    }
}
