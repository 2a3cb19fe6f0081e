using System.Windows.Forms;

namespace RequirementDialogNet.Dialogs
{
    /// <summary>
    /// The column customising view with its bar.
    /// </summary>
    public class ColumCustomizeControl : UserControl
    {
        internal RequirementColumnCustomizeView requirementColumnCustomizeView;

        public ColumCustomizeControl()
        {
            requirementColumnCustomizeView = new RequirementColumnCustomizeView();
            Controls.Add(requirementColumnCustomizeView);
        }

        public VRequirementMainControl MainControl { get; set; }

        public void EnableListColumnCustomizeView() { }
    }
}
