using RequirementDialogNet;

namespace RequirementDialogNet.Tests
{
    /// <summary>
    /// Stands for the host's subclass of RequirementLightWeight.
    /// </summary>
    public class TestRequirement : RequirementLightWeight
    {
        public TestRequirement(string name, string type)
            : base(name, name + "_ID", name + " description", type, false)
        {
        }
    }
}
