using Divelements.SandGrid;

namespace RequirementDialogNet
{
    /// <summary>
    /// row of one diagnostic object; its Tag is that object
    /// </summary>
    public class DiagnosticObjectTreeRow : GridRow
    {
        public DiagnosticObjectTreeRow(DiagnosticObjectLightWeight diagObject)
        {
            Tag = diagObject;
        }
    }
}
