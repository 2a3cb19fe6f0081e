namespace RequirementDialogNet
{
    /// <summary>
    /// A user-defined property of a requirement: its name, its value and its type.
    /// </summary>
    public class PropertyLightWeight
    {
        public PropertyLightWeight(string name, string value, string type)
        {
            Name = name;
            Value = value;
            Type = type;
        }

        public string Name { get; set; }
        public string Value { get; set; }
        public string Type { get; set; }
    }
}
