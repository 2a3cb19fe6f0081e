/*
 * Shows requirements as a tree of grid rows, one row per RequirementLightWeight, with each row's
 * Tag holding its requirement. Add finds the parent's row through a dictionary from requirement to
 * row, then places the new row after a given sibling. Remove, Select, Update and Expand instead
 * walk the rows recursively from the top. Add, Clear and the removal path must keep the dictionary
 * and the row tree in step. A parent must be added before its children, because a parent with no
 * dictionary entry turns the child into a top-level row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Divelements.SandGrid;
using System.Drawing;
using System.Security;
using System.ComponentModel;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;

namespace RequirementDialogNet.Dialogs
{
    public class RequirementsTree : SandTreeView, IRequirementTreeView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Map of requirement to gridRow
        /// </summary>
        private Dictionary<RequirementLightWeight, TreeRequirementGridRow> mRowsToLightweights =
          new Dictionary<RequirementLightWeight, TreeRequirementGridRow>();

        //----------------------------------------------------------
        public RequirementsTree()
        {
            InitializeComponent();
        }

        //----------------------------------------------------------
        public RequirementsTree(IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);
            // Registering with the container first lets that container dispose this control along
            // with its other components.
            InitializeComponent();
        }

        //----------------------------------------------------------
        private int GetIndexOfPreceding(GridRowCollection rows, RequirementLightWeight precedingObject)
        {
            // Scans only this one level, comparing each row's Tag with precedingObject using ==,
            // and returns the first match's position; for example, a match on the second of three
            // rows gives 1.
            var iter = 0;
            foreach (TreeRequirementGridRow row in rows)
            {
                if (row.Tag == precedingObject)
                {
                    return iter;
                }
                ++iter;
            }
            // A preceding object that is not found gives Count, which makes AddToRows append the
            // row.
            return rows.Count; //end of collection
        }

        //---------------------------------------------------------
        public void Add(RequirementLightWeight req, RequirementLightWeight parent,
                        RequirementLightWeight precedingObject)
        {
            // GetRow ignores its rows argument and reads the dictionary; a null or unknown parent
            // yields null, so the row is added at the top level.
            var parentRow = GetRow(parent, Rows);
            var gridRow = new TreeRequirementGridRow(req);
            // Dictionary.Add throws if req is already present, so each requirement can be added
            // only once until Clear or its Remove.
            mRowsToLightweights.Add(req, gridRow);

            AddToRows(precedingObject, parentRow, gridRow);
            gridRow.Tag = req;
            gridRow.Cells[0].Text = req.Name;

            // The entry named StringList.All is recognised by its name alone and gets the show-all
            // image instead of a per-requirement one.
            if (req.Name == StringList.All)
            {
                gridRow.Cells[0].Image = ImageResources.ShowAll;
            }
            else
                gridRow.Cells[0].Image = ImageHelper.GetRequirementImage(req, false);
        }

        //---------------------------------------------------------
        private void AddToRows(RequirementLightWeight precedingObject, TreeRequirementGridRow parentRow, GridRow row)
        {
            var rowCollection = parentRow != null ? parentRow.NestedRows : Rows;
            if (precedingObject == null)
            {
                // With no preceding object, a nested row goes first, and so does the first
                // top-level row. Later top-level rows go at index 1, so the existing first row
                // stays in front: top level [A, B] plus X gives [A, X, B].
                rowCollection.Insert(Rows.Count == 0 || rowCollection != Rows ? 0 : 1, row);
            }
            else
            {
                var preceding = GetIndexOfPreceding(rowCollection, precedingObject);

                // Appends when the preceding row is last or was not found. With 3 rows, a
                // preceding index of 2 gives 3 >= 3 and the row is appended; an index of 0 inserts
                // at 1.
                if (preceding + 1 >= rowCollection.Count)
                {
                    rowCollection.Add(row);
                }
                else
                {
                    rowCollection.Insert(preceding + 1, row);
                }
            }
        }

        //-----------------------------------------------------------
        public void Clear()
        {
            // Both are emptied together, so the same requirements can be added again afterwards
            // without a duplicate-key failure.
            Rows.Clear();   
            mRowsToLightweights.Clear();
        }

        //--------------------------------------------------------
        public void Remove(RequirementLightWeight req)
        {
            RemoveRequirement(req, Rows);
        }

        //------------------------------------------------------------
        private TreeRequirementGridRow GetRow(RequirementLightWeight req, GridRowCollection rows)
        {
            if (req == null)
            {
                return null;
            }
            TreeRequirementGridRow row = null;
            mRowsToLightweights.TryGetValue(req, out row);
            return row;
        }

        //--------------------------------------------------------
        public void RemoveRequirement(RequirementLightWeight requirement, GridRowCollection rows)
        {
            // Searches depth-first: each non-matching row has its nested rows searched before the
            // scan moves on to the next sibling.
            foreach (TreeRequirementGridRow row in rows)
            {
                if(row.Requirement == requirement)
                {
                    // The return right after removing keeps this loop from going on over the
                    // collection it just changed. A match inside a nested call only ends that
                    // call, so the parent level goes on scanning its remaining rows.
                    rows.Remove(row);
                    RemoveFromMap(row);
                    return;
                }
                else
                {
                   RemoveRequirement(requirement, row.NestedRows);
                }
            }
        }

        //--------------------------------------------------------
        private void RemoveFromMap(TreeRequirementGridRow row)
        {
            // The removed row's children leave the tree with it, so their entries go too.
            mRowsToLightweights.Remove(row.Requirement);
            // Recurses through every level below the removed row.
            foreach (TreeRequirementGridRow child in row.NestedRows)
            {
                RemoveFromMap(child);
            }
        }

        //-----------------------------------------------------------
        public void Select(RequirementLightWeight req, bool bExclusive)
        {
            Select(req, Rows, bExclusive);
        }

        //-----------------------------------------------------------
        public void Select(RequirementLightWeight req, GridRowCollection rows, bool bExclusive)
        {
            foreach (TreeRequirementGridRow row in rows)
            {
                if (bExclusive)
                {
                    // Exclusive mode sets every row in the whole tree, so only rows tagged with
                    // req stay selected. Non-exclusive mode only adds selection and never clears
                    // it.
                    row.Selected = row.Tag == req;
                }
                else
                {
                    if (row.Tag == req)
                    { 
                        row.Selected = true;
                    }
                }
                Select(req, row.NestedRows, bExclusive);
            }
        }

        //-------------------------------------------------------------
        public void Update(RequirementLightWeight req)
        {
            Update(req, Rows);
        }

        //-------------------------------------------------------------
        private void Update(RequirementLightWeight req, GridRowCollection rows)
        {
            foreach (TreeRequirementGridRow row in rows)
            {
                // Every matching row is refreshed and the search does not stop at the first one;
                // the image always comes from GetRequirementImage.
                if (row.Requirement == req)
                {
                    row.Cells[0].Text = req.Name;
                    row.Cells[0].Image = ImageHelper.GetRequirementImage(req, false);
                }
                Update(req, row.NestedRows);
            }
        }

        //--------------------------------------------------------------
        public RequirementLightWeight GetSelectedRequirement()
        {
            // Uses only the first selected element. The result is null when nothing is selected or
            // when that element's Tag is not a RequirementLightWeight.
            if (SelectedElements.Count == 0)
                return null;
            return SelectedElements[0].Tag as RequirementLightWeight;
        }

        //--------------------------------------------------------------
        public List<RequirementLightWeight> GetSelectedRequirementList()
        {
            List<RequirementLightWeight> list = new List<RequirementLightWeight>();

            for (int iter = 0; iter < SelectedElements.Count; iter++)
            {
                // Drops repeated requirements and keeps the order of first selection; a Tag that
                // fails the cast contributes a null entry, at most once.
                if (!list.Contains(SelectedElements[iter].Tag as RequirementLightWeight))
                    list.Add(SelectedElements[iter].Tag as RequirementLightWeight);
            }
            return list;
        }

        //--------------------------------------------------------
        public void Expand(RequirementLightWeight req)
        {
            Expand(Rows, req);
        }

        //-------------------------------------------------------
        public void Expand(GridRowCollection rows, RequirementLightWeight req)
        {
            foreach (TreeRequirementGridRow row in rows)
            {
                // A null req expands every row at every level; otherwise all rows whose
                // Requirement is req are expanded.
                if (req == row.Requirement || req == null)
                    row.Expanded = true;
                Expand(row.NestedRows, req);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components stays null unless designer code assigns it, so disposing then only
            // reaches the base control.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
