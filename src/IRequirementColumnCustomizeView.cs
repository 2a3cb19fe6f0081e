/*
 * Declares the contract for a view that reorders column entries and reports whether move and
 * delete actions apply to its selection.
 */
using System.Collections.Generic;

namespace RequirementDialogNet
{
    public interface IRequirementColumnCustomizeView
    {
        void ReArrangeColumns(List<ColumnInfoLightWeight> columnInfo);
        List<ColumnInfoLightWeight> GetSelectedColumnInfos();
        bool CanMoveUp();
        bool CanMoveDown();
        bool CanDeleteSelected();
        void SelectLastProperty();
    }
}
