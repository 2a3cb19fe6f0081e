/*
 * Declares a property view whose only operation is selecting a requirement.
 */
namespace RequirementDialogNet
{
    public interface IRequirementPropertyView
    {
        void Select(RequirementLightWeight req);
    }
}
