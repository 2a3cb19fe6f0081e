namespace RequirementDialogNet
{
    /// <summary>
    /// One column of the requirement list as the column customising view shows it. Tag is the list
    /// column's Tag ("name", "todo", ... or StringList.PropPrefix plus the property name).
    /// </summary>
    public class ColumnInfoLightWeight
    {
        public object Tag { get; set; }
        public string Name { get; set; }
        public bool Visible { get; set; }
        public bool Supported { get; set; }
        public string ValueType { get; set; }
        public string PropertyType { get; set; }

        /// <summary>
        /// The default columns, whose Tag lacks StringList.PropPrefix, are read-only.
        /// </summary>
        public bool IsReadOnly()
        {
            return Tag == null || !Tag.ToString().Contains(StringList.PropPrefix);
        }

        /// <summary>
        /// The Tag's text, which the column customising view's edit events carry.
        /// </summary>
        public override string ToString()
        {
            return Tag == null ? "" : Tag.ToString();
        }
    }
}
