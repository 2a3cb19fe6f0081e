/*
 * Declares the contract for the requirement list. Rows are added or inserted under a parent along
 * with column info, and property columns can be added, removed and reordered. Callers can query
 * and set the sort state, the selection and the cell focus.
 */
using System.Collections.Generic;
using System.Windows.Forms;


namespace RequirementDialogNet
{
    public interface IRequirementListView
    {        
        void ClearList();
        void Select(RequirementLightWeight req);
        void Add(RequirementLightWeight req, RequirementLightWeight parent, 
            List<ColumnInfoLightWeight> columnInfo);
        void Insert(RequirementLightWeight req, RequirementLightWeight parent, 
            RequirementLightWeight previous, List<ColumnInfoLightWeight> columnInfo);
        void Update(RequirementLightWeight req);
        void OnSorted();
        void ResetPropertyColumns();
        /// <summary>
        /// Property columns are identified by name alone when removed, but adding one also takes
        /// the index where it is placed.
        /// </summary>
        void AddPropertyColumn(string name, int index);
        void RemovePropertyColumn(string name);
        void UpdateColumn(ColumnInfoLightWeight lightWeight);
        void RearrangeColumns(List<ColumnInfoLightWeight> objects);
        void Refresh();
        bool Contains(RequirementLightWeight req);
        void SetMagicBarVisible(bool visible);
        void SetMagicLineText(string text);
        bool IsSorted();
        void ResetSort();
        void SelectObjects(List<RequirementLightWeight> lwList);
        void SelectFirst();
        bool HasTheLastCellTheFocus();
        void SetFocusToFirstCellOfLastRow();
        /// <summary>
        /// Visible columns come back as plain strings rather than as column info objects.
        /// </summary>
        List<string> GetVisibleColumns();
        RequirementLightWeight GetSelectedLightWeight();
        List<RequirementLightWeight> GetSelectedLightWeightList();
    }
}
