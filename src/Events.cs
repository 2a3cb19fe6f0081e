/*
 * Event-argument classes that carry the payload of dialog events, such as link and unlink actions,
 * filter text, sorting, column moves, settings changes, layout and grid cell edits; apart from two
 * constructors and one computed count, each is a plain property bag.
 */
namespace RequirementDialogNet
{
    using System;

    public class LinkEventArgs : System.EventArgs
    {

        /// <summary>
        /// The action type must be given at construction, though Type can still be reassigned
        /// afterwards.
        /// </summary>
        public LinkEventArgs(eType type)
        {
            Type = type;
        }

        public eType Type { get; set; }

        public enum eType
        {
            Link,
            UnlinkDO,
            UnlinkReq,
            SelectLinkedReq,
            SelectLinkedDO
        }
    }

    public class CustomizeColumnEventArgs : System.EventArgs
    {
        public bool Up { get; set; }
    }

    public class SortEventArgs : System.EventArgs
    {
        public bool Sort { get; set; }
    }

    public class CreateEventArgs : System.EventArgs
    {
        public eRequirementType Type { get; set; }
        public eCreationMode Mode { get; set; }
    }

    public class FilterTextChangedArgs : System.EventArgs
    {
        public string Text { get; set; }
        public TextChangeSource Source { get; set; }
        public enum TextChangeSource
        {
            Requirements,
            DiagObjects
        }
    }

    public class SwcSyncArgs : System.EventArgs
    {
        public string[] PathList { get; set; }

        /// <summary>
        /// Reads PathList.Length directly, so it throws NullReferenceException while PathList is
        /// unset; a list of three paths gives 3.
        /// </summary>
        public int PathCount { get { return PathList.Length; } }
    }

    public class CellChangedArgs : System.EventArgs
    {
        public CellChangedArgs(Divelements.SandGrid.GridRowColumnCancelEventArgs e)
        {
            // The grid event is stored as given, with no null check; the Cancel flag below is a
            // separate property and this class never copies it into InnerEvent.
            InnerEvent = e;
        }

        public string EditText { get; set; }
        public string Tag { get; set; }
        public bool Cancel { get; set; }

        public Divelements.SandGrid.GridComboBoxEditor ComboBox { get; set; }
        public Divelements.SandGrid.GridRowColumnCancelEventArgs InnerEvent { get; set; }
    }

    public class SettingsChangedArgs : System.EventArgs
    {
        public eType Type { get; set; }

        public enum eType
        {
            PrefixId,
            DataType,
            Variant
        }
    }

    public class ListModeArgs : System.EventArgs
    {
        public bool Recursive { get; set; }
    }

    public class ScreenLayoutEventArgs : System.EventArgs
    {
        public bool VerticallyTiled { get; set; }
    }

    public class ColumnsReorderdEventArgs : System.EventArgs
    {
        public string MovedColumn { get; set; }
    }
}
