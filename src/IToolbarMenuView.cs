/*
 * Declares the contract for toolbar and menu state. It enables controls for each view, shows
 * context menus at x, y coordinates with menu helpers, and reports filter and sort state.
 */
using System.Windows.Forms;

namespace RequirementDialogNet
{
    public interface IToolbarMenuView
    {        
        void EnableListView(MenuHelper menuHelper);                
        void EnableMappingView(bool bEnableLink, bool bEnableUnlink);                
        void EnableListColumnCustomizeView();

        void ShowContextMenuRequirementsList(int x, int y, MenuHelper menuHelper);
        void ShowContextMenuColumnCustomize(int x, int y);

        void ShowContextMenuDOList(int x, int y, MenuHelperDiagObjects menuHelper);

        bool IsAnyListFilterActive();
        bool IsSorted();
    } 
} 
