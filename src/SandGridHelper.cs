namespace RequirementDialogNet
{
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Divelements.SandGrid;

    /// <summary>
    /// class helper to SandGrid
    /// </summary>
    internal class SandGridHelper
    {
        /// <summary>
        /// Gets the grid row at a mouse position.
        /// </summary>
        /// <param name="grid">The SandGrid</param>
        /// <param name="mousePos">Mouse position</param>
        /// <returns>GridRow, if not one at mouse location returns null</returns>
        public static GridRow GetMousePosRow(SandGrid grid, Point mousePos)
        {
            if (grid == null)
            {
                return null;
            }

            // mousePos is in screen coordinates; it is converted to client and then to grid
            // coordinates before hit testing.
            Point clientPosition = grid.PointToClient(mousePos);
            Point gridPosition = grid.PointToGrid(clientPosition);

            GridElement currentElem = grid.GetElementAt(gridPosition);

            // A hit on a cell resolves to its row, so a click anywhere in the row finds the same
            // row.
            if (currentElem is GridCell)
            {
                GridCell thisCell = currentElem as GridCell;
                return thisCell.ParentRow;
            }
            // Anything that is neither a cell nor a row, such as a header or empty space, gives
            // null.
            return currentElem as GridRow;
        }

        /// <summary>
        /// Calculate tool tips location based on the mouse click
        /// </summary>
        /// <param name="grid">SandGrid</param>
        /// <param name="mousePos">Mouse position</param>
        /// <returns>Point, Tool tip location</returns>
        public static Point GetTooltipLocation(SandGrid grid, Point mousePos)
        {
            Point loc = new Point(0, 0);
            // A null grid gives (0,0) rather than a position near the mouse.
            if (grid == null)
            {
                return loc;
            }    
            
            loc.X = mousePos.X;

            GridRow thisRow = GetMousePosRow(grid, mousePos);
            if (thisRow != null)
            {
                // Place the tooltip 20 pixels below the top of the row, in screen coordinates, so
                // it sits under the row rather than at the cursor.
                loc.Y = grid.PointToScreen(grid.PointFromGrid(new Point(thisRow.Bounds.X,thisRow.Bounds.Y))).Y + 20;
            }
            else
            {
                // With no row under the mouse, fall back to 20 pixels below the mouse.
                loc.Y = mousePos.Y + 20;
            }
            return loc;
        }

        /// <summary>
        /// Expands every ancestor of the row, then scrolls it into view; a row under a collapsed
        /// parent could not be scrolled into view otherwise.
        /// </summary>
        /// <param name="row">Grid row</param>
        public static void ExpandParentsAndEnsureVisible(GridRow row)
        {
            for (GridRow parentRow = row.ParentRow; parentRow != null; parentRow = parentRow.ParentRow)
            {
                parentRow.Expanded = true;
            }
            row.EnsureVisible();
        }

        /// <summary>
        /// The diagnostic objects that the elements carry in their Tags, each once, in the
        /// elements' order. A row and its cells carry the same object.
        /// </summary>
        /// <param name="elements">Selected grid elements</param>
        /// <returns>List of diagnostic objects</returns>
        public static List<DiagnosticObjectLightWeight> GetDiagnosticObjects(IEnumerable elements)
        {
            List<DiagnosticObjectLightWeight> list = new List<DiagnosticObjectLightWeight>();
            foreach (GridElement element in elements)
            {
                DiagnosticObjectLightWeight diagObj = element.Tag as DiagnosticObjectLightWeight;
                if (diagObj != null && !list.Contains(diagObj))
                {
                    list.Add(diagObj);
                }
            }
            return list;
        }
    }
}
