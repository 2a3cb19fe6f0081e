namespace RequirementDialogNet
{
    /// <summary>
    /// lightweight class for a diagnostic object, the counterpart of RequirementLightWeight
    /// </summary>
    public class DiagnosticObjectLightWeight
    {
        public enum LinkStatus
        {
            NotLinked = 0,
            Equal = 1,
            Conflict = 2,
            Dangling = 3,
            End = 4
        };

        public DiagnosticObjectLightWeight(string name, string type)
        {
            Name = name;
            Type = type;
            Status = LinkStatus.NotLinked;
        }

        public string Name { get; set; }
        public string Type { get; set; }
        public LinkStatus Status { get; set; }
        public string DiffTooltip { get; set; }
        /// <summary>
        /// The ID of the linked requirement.
        /// </summary>
        public string RequirementID { get; set; }
        public string Details { get; set; }
    }
}
