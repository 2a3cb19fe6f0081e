/*
 * Holds the on/off state of menu commands as plain boolean properties; it has no menu logic of its
 * own, so callers set the flags and then read them when building or enabling menus. All flags
 * start false, whether set in a constructor or left at the bool default. EnableAllCreation
 * switches the creation, copy, move and cut/copy flags together, and AtLeastOneAddIsEnabled asks
 * whether any create-by-type flag is on. MenuHelperDiagObjects is a second, smaller flag holder of
 * the same kind.
 */
namespace RequirementDialogNet
{
    public class MenuHelper
    {
        public MenuHelper()
        {
            bHeading = false;
            bData = false;
            bDataDiagInstance = false;
            bText = false;
            bRoutine = false;
            bIOControl = false;
            bDtc = false;
            bFaultMemory = false;
            bVsg = false;
            bCreateCopy = false;
            bDelete = false;
            bCanPaste = false;
            bCanMoveLeft = false;
            bCanMoveRight = false;
            bEmptyList = false;
            bCanSynchronize = false;
            bSetTodo = false;
            bResetTodo = false;
        }

        public void EnableAllCreation(bool enable)
        {
            bHeading = enable;
            bData = enable;
            bDataDiagInstance = enable;
            bText = enable;
            bRoutine = enable;
            bIOControl = enable;
            bDtc = enable;
            bFaultMemory = enable;
            bVsg = enable;
            bCreateCopy = enable;
            bCanMoveLeft = enable;
            bCanMoveRight = enable;
            bCanCutCopy = enable;
        }

        /// <summary>
        /// Checks only the nine create-by-type flags; bCreateCopy does not count, so a copy-only
        /// state returns false.
        /// </summary>
        public bool AtLeastOneAddIsEnabled()
        {
            return (bHeading || bData || bDataDiagInstance || bText || bRoutine || bIOControl || bDtc || bFaultMemory || bVsg);
        }

        public bool bHeading { get; set; }

        public bool bData { get; set; }

        public bool bDataDiagInstance { get; set; }

        public bool bText { get; set; }

        public bool bRoutine { get; set; }

        public bool bIOControl { get; set; }

        public bool bDtc { get; set; }

        public bool bFaultMemory { get; set; }

        public bool bVsg { get; set; }

        public bool bCreateCopy { get; set; }
        public bool bDelete { get; set; }
        public bool bLinkEnabled { get; set; }
        public bool bIsLinked { get; set; }
        public bool bCanPaste { get; set; }
        public bool bCanCutCopy { get; set; }
        public bool bCanMoveLeft { get; set; }
        public bool bCanMoveRight { get; set; }
        public bool bEmptyList { get; set; }
        public bool bCanSynchronize { get; set; }
        public bool bSetTodo { get; set; }
        public bool bResetTodo { get; set; }
    }

    public class MenuHelperDiagObjects
    {
        /// <summary>
        /// IsOneSelectedNotLinked is not set here and so starts at the bool default, false.
        /// </summary>
        public MenuHelperDiagObjects()
        {
            ReqSelected = false;
            EnableUnlink = false;
            EnableSelectLinked = false;
        }

        public bool IsOneSelectedNotLinked { get; set; }

        public bool ReqSelected { get; set; }

        public bool EnableUnlink { get; set; }

        public bool EnableSelectLinked { get; set; }
    }
}
