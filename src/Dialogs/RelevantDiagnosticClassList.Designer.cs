#region Using Directives

using System.ComponentModel;
using System.Windows.Forms;
using Divelements.SandGrid;
using Divelements.SandGrid.Rendering;

#endregion

namespace RequirementDialogNet.Dialogs
{
    /// <summary>
    /// A grid control that contains all available diagnostic classes
    /// a requirements inherited from. Each inherited diagnostic class
    /// defined by its parent class is shown checked.
    /// </summary>
    public class RelevantDiagnosticClassList : SandGrid
    {
        private IContainer components;

        #region c'tor

        #region Without Designer

        public RelevantDiagnosticClassList()
        {
            this.InitializeComponent();
        }

        public RelevantDiagnosticClassList(IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);

            this.InitializeComponent();
        }

        #endregion

        #endregion

        #region RelevantDiagnosticClassList methods

        /// <summary>
        /// Add a diagnostic class to SandGrid
        /// </summary>
        /// <param name="name">Name of diagnostic class</param>
        /// <param name="bRelevant">Determines, if this class relevant or not (Checked)</param>
        public void AddDiagClassRelevance(string name, bool bRelevant, bool editable)
        {
            GridRow diagClass = new GridRow(name);
            this.Rows.Add(diagClass);
            diagClass.Checked = bRelevant;
            diagClass.AllowEditing = editable;
        }

        #endregion

        #region Component Designer generated code

        #region Dispose method

        /// <summary> 
        /// Diese Methode nicht mit dem Code-Editor ändern.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
        #region InitializeComponent method

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. Der Inhalt dieser Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            Divelements.SandGrid.Rendering.Office2007Renderer office2007Renderer1 = new Divelements.SandGrid.Rendering.Office2007Renderer();
            this.SuspendLayout();
            // 
            // this
            // 
            this.Renderer = office2007Renderer1;
            this.ResumeLayout(false);
        }
        #endregion
        #endregion
    }
}
