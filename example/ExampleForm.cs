/*
 * Hosts the requirement main control in a window and fills it with sample data. The constructor
 * docks the control, subscribes the events, then fills columns, requirements, diagnostic objects
 * and settings in that order. Requirements must come after columns, because Add hands mColumns to
 * the list view. Add keeps mRequirements, the tree and the list in the same order by finding each
 * requirement's preceding sibling in mRequirements. SampleRequirement adds a parent link and an
 * Owner property, which the extra Owner column shows.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RequirementDialogNet;

namespace RequirementDialogExample
{
    /// <summary>
    /// The host's requirement: the library takes a subclass of RequirementLightWeight. This one
    /// also knows its parent, which the tree and the list need when it is added.
    /// </summary>
    class SampleRequirement : RequirementLightWeight
    {
        /// <summary>
        /// The description is derived from the name, so "Engine speed" gets "The engine speed
        /// requirement".
        /// </summary>
        public SampleRequirement(string name, string id, string type, SampleRequirement parent, bool isTodo = false)
            : base(name, id, "The " + name.ToLower() + " requirement", type, isTodo)
        {
            Parent = parent;
            // Each sample requirement starts with an empty Owner value in the "Base" group, so the
            // Owner column has a value for every row.
            AddProperty(ExampleForm.OwnerProperty, "", "Base");
        }

        /// <summary>
        /// Null only for the root. The private setter fixes the parent once the requirement is
        /// constructed.
        /// </summary>
        public SampleRequirement Parent { get; private set; }
    }

    /// <summary>
    /// A form with VRequirementMainControl docked Fill. It fills the control's views through the
    /// interfaces the control gives out and does the presenter's part (ExampleEvents.cs).
    /// </summary>
    partial class ExampleForm : Form
    {
        /// <summary>
        /// The one user-defined property. Joined with StringList.PropPrefix it forms the Owner
        /// column's tag, which StoreEdit strips again.
        /// </summary>
        public const string OwnerProperty = "Owner";
        /// <summary>
        /// The items FillDisplayFormats puts into the display format combo box.
        /// </summary>
        static readonly string[] DisplayFormats = { "hex", "dec", "bin", "ascii" };
        /// <summary>
        /// Pairs of tag and caption, one per row; the row order becomes the column order that
        /// FillColumns gives to both views.
        /// </summary>
        static readonly string[,] DefaultColumns =
        {
            { StringTags.sName, "Name" }, { StringTags.sTodo, "To do" }, { StringTags.sId, "ID" },
            { StringTags.sDescription, "Description" }, { StringTags.sType, "Type" },
            { StringTags.sServices, "Services" }, { StringTags.sBitLength, "Bit length" },
            { StringTags.sDisplayFormat, "Display format" }, { StringTags.sCode, "Code" },
            { StringTags.sSemantics, "Semantics" }, { StringTags.sVSGs, "Vehicle system groups" },
            { StringTags.sDiagClass, "Diagnostic class" }
        };

        readonly VRequirementMainControl mControl = new VRequirementMainControl();
        /// <summary>
        /// Every requirement in the order it was added, the root included; Add searches it for
        /// preceding siblings.
        /// </summary>
        readonly List<SampleRequirement> mRequirements = new List<SampleRequirement>();
        /// <summary>
        /// One column list shared by the list view, the column customising view and every Add.
        /// </summary>
        readonly List<ColumnInfoLightWeight> mColumns = new List<ColumnInfoLightWeight>();
        SampleRequirement mRoot;
        /// <summary>
        /// The requirement currently in the property view; null while nothing is shown.
        /// </summary>
        RequirementLightWeight mShown;
        /// <summary>
        /// Number of requirements created at run time; it supplies the suffixes of their names and
        /// IDs.
        /// </summary>
        int mCreated;

        /// <summary>
        /// Windows Forms runs on a single-threaded COM apartment, which this attribute sets for the
        /// main thread.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new ExampleForm());
        }

        ExampleForm()
        {
            Text = "RequirementDialogExample";
            Size = new Size(1280, 800);
            mControl.Dock = DockStyle.Fill;
            Controls.Add(mControl);
            // Subscribing before filling means any event the fill calls raise already reaches its
            // handler.
            SubscribeEvents();
            FillColumns();
            FillRequirements();
            FillDiagnosticObjects();
            FillSettings();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Win32 COLORREF values (red in the low byte): white and a light blue for odd rows.
            mControl.SetRowColors(0xFFFFFF, 0xFAF0E6);
            mControl.TileScreen(false); // side by side, splitter in the middle
            mControl.SetShowToolTip(true);
            // Done when the form loads, after the lists were filled in the constructor.
            RequirementListView.SelectFirst();
        }

        /// <summary>
        /// These properties read the view through mControl on every use instead of caching it.
        /// </summary>
        IRequirementListView RequirementListView { get { return mControl.RequirementListView; } }
        IRequirementTreeView RequirementTree { get { return mControl.RequirementTree; } }

        void FillColumns()
        {
            // GetLength(0) counts the rows of DefaultColumns, twelve here; each row becomes a
            // visible, supported String column.
            for (int i = 0; i < DefaultColumns.GetLength(0); i++)
            {
                mColumns.Add(new ColumnInfoLightWeight { Tag = DefaultColumns[i, 0], Name = DefaultColumns[i, 1],
                    Visible = true, Supported = true, ValueType = "String", PropertyType = "Default" });
            }
            // Because this tag contains PropPrefix, ColumnInfoLightWeight.IsReadOnly returns false
            // for this column, while the twelve default columns are read-only.
            mColumns.Add(new ColumnInfoLightWeight { Tag = StringList.PropPrefix + OwnerProperty, Name = OwnerProperty,
                Visible = true, Supported = true, ValueType = "String", PropertyType = "Base" });
            RequirementListView.AddPropertyColumn(OwnerProperty, -1);
            // Both views get the same list so that the column order and visibility match.
            RequirementListView.RearrangeColumns(mColumns);
            mControl.RequirementColumnCustomizeView.ReArrangeColumns(mColumns);
            mControl.EnableListColumnCustomizeView();
        }

        void FillRequirements()
        {
            // The root has no parent and an empty ID, so Add shows it in the tree only.
            mRoot = new SampleRequirement(StringList.All, "", "Heading", null);
            Add(mRoot);
            var engine = new SampleRequirement("Engine", "REQ_1", "Heading", mRoot);
            Add(engine);

            var selfTest = new SampleRequirement("Self test", "REQ_2", "Routine", engine);
            selfTest.AddService("StartRoutine", true);
            selfTest.AddService("StopRoutine", false);
            selfTest.AddService("RequestRoutineResults", true);
            // The statuses and RequirementIDs of the diagnostic objects in FillDiagnosticObjects
            // match these requirements: REQ_2 is Equal and REQ_3 is Conflict.
            selfTest.Status = RequirementLightWeight.LinkStatus.Equal;
            selfTest.HasDiagObjects = true;
            Add(selfTest);

            var speed = new SampleRequirement("Engine speed", "REQ_3", "DataDiagInstance", engine);
            speed.AddService("ReadDataByIdentifier", true);
            speed.Status = RequirementLightWeight.LinkStatus.Conflict;
            speed.HasDiagObjects = true;
            speed.DiffTooltip = "Name: requirement 'Engine speed', diagnostic object 'EngineSpeed'";
            speed.VehicleSystemGroups = "Powertrain";
            speed.DiagnosticClass = "Class A";
            Add(speed);

            var rpm = new SampleRequirement("Rpm value", "REQ_4", "Data", engine);
            rpm.BitLength = "16";
            rpm.DisplayFormat = "dec";
            rpm.UpdateProperty(OwnerProperty, "Alice", null);
            Add(rpm);

            var misfire = new SampleRequirement("Misfire", "REQ_5", "Dtc", mRoot);
            misfire.Code = "P0300";
            misfire.DiagnosticClass = "Class B";
            Add(misfire);
            // The last constructor argument marks this requirement as a to-do.
            Add(new SampleRequirement("Check the wiring", "REQ_6", "Text", mRoot, true));
            RequirementTree.Expand(mRoot);
            RequirementTree.Expand(engine);
            RequirementTree.Select(mRoot, true);
        }

        /// <summary>
        /// Adds a requirement after its last sibling in the tree and the list. The root is shown
        /// in the tree only; the list holds what lies under it.
        /// </summary>
        void Add(SampleRequirement req)
        {
            // The last requirement already added under the same parent; it is null for the root
            // and for a first child. This must run before mRequirements.Add, or the requirement
            // would find itself as its own sibling.
            SampleRequirement preceding = req.Parent == null ? null : mRequirements.LastOrDefault(r => r.Parent == req.Parent);
            mRequirements.Add(req);
            RequirementTree.Add(req, req.Parent, preceding);
            if (req.Parent != null)
            {
                // Parent and columns are passed along so that the list can place the row and fill
                // a cell for every column.
                RequirementListView.Add(req, req.Parent, mColumns);
            }
        }

        void FillDiagnosticObjects()
        {
            var vsg = new DiagnosticObjectLightWeight("Powertrain", "Vsg");
            var engineClass = new DiagnosticObjectLightWeight("Engine", "Class");
            var speed = new DiagnosticObjectLightWeight("EngineSpeed", "DataDiagInstance")
            {
                Status = DiagnosticObjectLightWeight.LinkStatus.Conflict, RequirementID = "REQ_3",
                Details = "DID 0x0C, 16 bit", DiffTooltip = "Name: diagnostic object 'EngineSpeed', requirement 'Engine speed'"
            };
            var misfire = new DiagnosticObjectLightWeight("P0300", "Dtc") { Details = "Random misfire detected" };
            var selfTest = new DiagnosticObjectLightWeight("SelfTest", "Routine")
            {
                Status = DiagnosticObjectLightWeight.LinkStatus.Equal, RequirementID = "REQ_2", Details = "RID 0x0201"
            };

            IDiagnosticObjectsTreeView tree = mControl.DiagnosticObjectsTreeView;
            IDiagnosticObjectMappingListView list = mControl.DiagnosticObjectMappingListView;
            // Adds each object to the tree and the mapping list with the same parent, so both
            // views have the same shape.
            void AddToBoth(DiagnosticObjectLightWeight diagObj, DiagnosticObjectLightWeight parent)
            {
                tree.Add(diagObj, parent);
                list.Add(diagObj, parent);
            }
            // The tree is cleared before the VSG folder and the objects are added, so nothing is
            // added twice.
            tree.Clear();
            tree.AddVsgFolder();
            AddToBoth(vsg, null);
            AddToBoth(engineClass, null);
            AddToBoth(speed, engineClass);
            AddToBoth(misfire, engineClass);
            AddToBoth(selfTest, null);
            tree.Expand(engineClass, true);
            list.Expand(engineClass);
        }

        void FillSettings()
        {
            ISettingsView settings = mControl.SettingsView;
            // CreateRequirement builds the IDs of new requirements from this prefix.
            settings.SetPrefixID("REQ_");
            settings.FillDataTypeList(Pairs("A_UINT32", "A_INT32", "A_FLOAT64", "A_ASCIISTRING"));
            settings.SelectDataTypeByName("A_UINT32");
            settings.FillVariantList(Pairs("Base variant", "Diesel", "Petrol"));
            settings.SelectVariantByName("Base variant");
            settings.AddDiagClassRelevance("Class A", true);
            settings.AddDiagClassRelevance("Class B", true);
            // Class C is listed but not checked as relevant; Class A and Class B are the classes
            // the sample requirements use.
            settings.AddDiagClassRelevance("Class C", false);
        }

        static List<NameQualifierPair> Pairs(params string[] names)
        {
            // The qualifier is the lower-case name, so "A_UINT32" has the qualifier "a_uint32".
            return names.Select(n => new NameQualifierPair { Name = n, Qualifier = n.ToLower() }).ToList();
        }
    }
}
