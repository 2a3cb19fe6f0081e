using Divelements.SandGrid;

namespace RequirementDialogNet
{
    /// <summary>
    /// The text box editor that the ChooseEditor handlers put in place of GridTextBoxEditor.
    /// </summary>
    public class RequirementTextBoxEditor : GridTextBoxEditor
    {
    }
}
