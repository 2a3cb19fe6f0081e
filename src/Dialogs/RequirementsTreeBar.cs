using System.Windows.Forms;

namespace RequirementDialogNet.Dialogs
{
    /// <summary>
    /// The container of the requirement tree, with a bar above it.
    /// </summary>
    public class RequirementsTreeBar : UserControl
    {
        public VRequirementMainControl MainControl { get; set; }

        public RequirementsTree requirementsTree1
        {
            get
            {
                foreach (Control control in Controls)
                {
                    if (control is RequirementsTree) return (RequirementsTree)control;
                }
                return null;
            }
        }
    }
}
