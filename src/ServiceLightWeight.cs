/*
 * Pairs a service name with a checked flag, both set by the constructor and writable afterwards.
 */
namespace RequirementDialogNet
{
    public class ServiceLightWeight
    {
        public ServiceLightWeight(string name, bool bChecked)
        {
            Name = name;
            Checked = bChecked;
        }

        public string Name { get; set; }
        public bool Checked { get; set; }
    }
}
