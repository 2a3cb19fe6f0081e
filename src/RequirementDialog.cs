/*
 * Defines the requirement kinds and creation modes shared by the dialog. It also declares the
 * delegate signatures for the dialog's events, each taking a sender and a dedicated argument type.
 * These cover cell edits, sorting, linking, sync, creation, filter text, column customizing and
 * reordering, settings changes and list mode.
 */
using System;


namespace RequirementDialogNet
{
    /// <summary>
    /// Members take implicit values counted from zero, so eUndefinedReq is 0 and eVsg is 9.
    /// Inserting a member shifts every value after it.
    /// </summary>
    public enum eRequirementType
    {
        eUndefinedReq,
        eHeading,     // != ContentType "UndefinedHeading" -> it is a requirement
        eDataDiagInstance,
        eIoControl,
        eFaultMemory,
        eRoutine,
        eData,
        eText,
        eDtc,
        eVsg
    }


    /// <summary>
    /// Values are assigned by position: eTree is 0, eList is 1 and eMagicLine is 2.
    /// </summary>
    public enum eCreationMode { eTree, eList, eMagicLine }

    #region EventHandler and EventArgs 
    #region CellChangedEventHandler
    /// <summary>
    /// The list and tree cell-change delegates share CellChangedArgs but are distinct types, so a
    /// delegate instance of one type cannot be assigned where the other is expected.
    /// </summary>
    public delegate void ListViewCellChangedHandler(object sender, CellChangedArgs e);
    public delegate void TreeViewCellChangedHandler(object sender, CellChangedArgs e);
    #endregion // CellChangedEventHandler

    #region RequirementListViewEventHandler
    public delegate void SortEventHandler(object sender, SortEventArgs e);
    #endregion // RequirementListViewEventHandler

    #region LinkEventHandler
    public delegate void LinkEventHandler(object sender, LinkEventArgs e);
    #endregion // LinkEventHandler

    #region SwcSyncEventHandler
    public delegate void SwcSyncEventHandler(object sender, SwcSyncArgs e);
    #endregion // SwcSyncEventHandler

    #region CreateEventHandler
    public delegate void CreateEventHandler(object sender, CreateEventArgs e);
    #endregion // CreateEventArgs

    #region FilterTextChangedEventHandler
    public delegate void FilterTextEventHandler(object sender, FilterTextChangedArgs e);
    #endregion // FilterTextChangedEventHandler

    #region CustomizeColumnEventHandler
    public delegate void CustomizeColumnEventHandler(object sender, CustomizeColumnEventArgs e);
    public delegate void ColumnsReorderdEventHandler(object sender, ColumnsReorderdEventArgs e);
    #endregion // CustomizeColumnEventHandler

    #region SettingsChangedEventHandler
    public delegate void SettingsChangedEventHandler(object sender, SettingsChangedArgs e);
    #endregion // SettingsChangedEventHandler

    #region ListModeEventHandler
    public delegate void ListModeHandler(object sender, ListModeArgs e);
    #endregion // ListModeEventHandler

    #endregion // EventHandler
}
