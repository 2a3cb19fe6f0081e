using System;
using System.Collections.Generic;
using System.Drawing;
using Divelements.SandGrid;
using RequirementDialogNet.Dialogs;

namespace RequirementDialogNet
{
    /// <summary>
    /// class needed to link the requirement (light weight class) to the tree row (a sandgrid gridrow) 
    /// </summary>
    class TreeRequirementGridRow : GridRow
    {
        /// <summary>
        /// Set once in the constructor; the row's text is the requirement name at that moment, so
        /// renaming the requirement does not relabel this row.
        /// </summary>
        RequirementLightWeight mRequirement;

        /// <summary>
        /// constructor, needs a requirement as parameter 
        /// sets the row text to the name of the requirement
        /// </summary>
        /// <param name="requirement"></param>
        public TreeRequirementGridRow(RequirementLightWeight requirement) :
            base(requirement.Name)
        {
            mRequirement = requirement;
        }

        /// <summary>
        /// gets the requirement 
        /// </summary>
        /// <returns>the reqirement</returns>
        public RequirementLightWeight Requirement
        {
            get{ return mRequirement; }
        }
    }

    /// <summary>
    /// lightweight class for a requirement
    /// </summary>
    public abstract class RequirementLightWeight
    {
        /// <summary>
        /// End marks one past the last status, so a mask or loop over statuses can stop at it; a
        /// new status must be inserted before End.
        /// </summary>
        public enum LinkStatus
        {
            NotLinked = 0, //white
            Equal = 1,  //green
            Conflict = 2, //red
            Dangling = 3, //black
            End=4 //end marker, is there to correctly mask all values
        };

        protected List<ServiceLightWeight> mServices = new List<ServiceLightWeight>();
        protected List<PropertyLightWeight> mPropertries = new List<PropertyLightWeight>();

        /// <summary>
        /// constructor
        /// default values for status, cutted, hasdiagobjects
        /// </summary>
        /// <param name="name">name</param>
        /// <param name="id">id</param>
        /// <param name="description">description</param>
        /// <param name="type">type</param>
        /// <param name="isTodo">true if requirement is marked as todo</param>
        public RequirementLightWeight(string name, string id, string description, string type, bool isTodo)
        {
            Name = name;
            ID = id;
            Description = description;
            Type = type;
            // A new requirement always starts unlinked; the caller sets Equal, Conflict or
            // Dangling after linking.
            Status = LinkStatus.NotLinked;
            IsTodo = isTodo; 
            HasDiagObjects = false;
            Cutted = false;
        }

        public bool Cutted{ get; set; }
        public string Name{ get; set; }
        public string ID{ get; set; }
        public string Description{ get; set; }
        public string Type{ get; set; }
        public string BitLength{ get; set; }
        public string DisplayFormat{ get; set; }
        public string Code{ get; set; }
        public string Semantics{ get; set; }
        public string VehicleSystemGroups{ get; set; }
        public string DiagnosticClass{ get; set; }
        public string DiffTooltip { get; set; }

        public LinkStatus Status{ get; set; }
        public bool IsTodo{ get; set; }
        public bool HasDiagObjects{ get; set; }


        /// <summary>
        /// returns all services for this light weight
        /// </summary>
        /// <returns>list of services</returns>
        public List<ServiceLightWeight> GetServices()
        {
            return mServices;
        }

        /// <summary>
        /// adds new service
        /// </summary>
        /// <param name="text">name of  new service</param>
        /// <param name="bChecked">service is checked or not</param>
        /// <returns> false if service with same name is allready existing</returns>
        public bool AddService(string text, bool bChecked)
        {
            foreach (ServiceLightWeight service in mServices)
            {
                if (service.Name == text)
                {
                    service.Checked = bChecked;
                    return false;
                }
            }

            mServices.Add(new ServiceLightWeight(text, bChecked));
            return true;
        }

        /// <summary>
        /// sets the list of services to clear
        /// </summary>
        public void ResetServices()
        {
            mServices.Clear();
        }

        /// <summary>
        /// returns a string of all services for this light weight seperated by commas)
        /// </summary>
        /// <returns></returns>
        public string GetServicesAsString()
        {
            // These types carry no services, so null is returned instead of an empty string; in
            // the list row null is shown as "-" in gray.
            if(Type == "Dtc" || Type == "Text" || Type == "Heading" || Type == "Vsg" || Type == "FaultMemory")
            {
                return null; //no icon
            }

            // Only checked services appear, joined without spaces, e.g. checked A and C of A,B,C
            // give "A,C"; no checked service gives "".
            string msg = "";
            bool bAppendComma=false;
            foreach (ServiceLightWeight s in mServices)
            {
                if (s.Checked)
                {
                    if (bAppendComma)
                        msg += ",";

                    bAppendComma = true;
                    msg += s.Name;
                }
            }
            return msg;
        }


        /// <summary>
        /// gets count of properties
        /// Note: returns count of properties . but where perhaps "not supported" due to collected Types (PropertyLightWeight.Value is null in this case)
        /// </summary>
        /// <returns>count of properties</returns>
        public int PropertiesCount()
        {
            return mPropertries.Count;
        }

        /// <summary>
        /// gets property at index i
        /// Note: take caution not to retrieve NULL.
        /// perhaps a property at index i was "not supported" due to collected Types (PropertyLightWeight.Value is null in this case)
        /// </summary>
        /// <param name="i">index</param>
        /// <returns> property at index i</returns>
        public PropertyLightWeight PropertyAt(int i)
        {
            // Throws ArgumentOutOfRangeException for an index outside 0 to PropertiesCount()-1;
            // the returned entry can have a null Value.
            return mPropertries[i];
        }

        /// <summary>
        /// returns person property and service light weight by its name 
        /// </summary>
        /// <param name="name">name of person property or service</param>
        /// <returns>person property/service nameValue</returns>
        public PropertyLightWeight GetProperty(string name)
        {
            foreach (PropertyLightWeight sub in mPropertries)
            {
                // Ordinal, case-sensitive match; with duplicate names the first one added wins.
                if (sub.Name == name)
                {
                    return sub;
                }
            }
            return null;
        }

        /// <summary>
        /// returns true iff type is "DataDiagInstance" or "IOControl" or "Routine" or "Data" (especially false for Dtc's)
        /// </summary>
        /// <returns></returns>
        public bool EnableServices()
        {
            return Type == "DataDiagInstance" || Type == "IOControl" || Type == "Routine" || Type == "Data";
        }
       

        /// <summary>
        /// helper function for adding properties to light weight property collection 
        /// when properties are set in prepare data
        /// </summary>
        /// <param name="tag">name of property</param>
        /// <returns></returns>
        public bool IsNotSupportedProperty(string tag)
        {
            PropertyLightWeight temp = GetProperty(tag);
            // True only when the property exists, is of type "Dtc" and this requirement is not a
            // Dtc; an unknown tag gives false.
            return temp != null && temp.Type == "Dtc" && Type != "Dtc"; //properties of DTCs are not supported for other requirement types
        }

        /// <summary>
        /// adds a new property 
        /// </summary>
        /// <param name="name">name of property</param>
        /// <param name="value">value of property</param>
        /// <param name="type">type of property</param>
        public void AddProperty(string name, string value, string type)
        {
            PropertyLightWeight personProp = new PropertyLightWeight(name, value, type);
            mPropertries.Add(personProp);
        }

        /// <summary>
        /// removes a property by its name
        /// </summary>
        /// <param name="name">name of property to remove</param>
        public void RemoveProperty(string name)
        {
            PropertyLightWeight personProp = GetProperty(name);
            // An unknown name makes GetProperty return null, and removing null from the list
            // leaves it unchanged.
            mPropertries.Remove(personProp);
        }

        /// <summary>
        /// updates a property of the requirement
        /// is needed when setting properties in settings dialog, so 
        /// method checks if property is not supported, e.g due to collected type "Dtc"
        /// </summary>
        /// <param name="name">name of property</param>
        /// <param name="value">value of property</param>
        /// <param name="type">type pf property</param>
        public void UpdateProperty(string name, string value, string type)
        {
            PropertyLightWeight personProp = GetProperty(name);
            if (personProp != null)
            {
                // With a null type the value is stored as given and the not-supported check is
                // skipped; only a non-null type can turn the value into null.
                if (type != null)
                {
                    personProp.Type = type;
                    // The type is written first because IsNotSupportedProperty reads the stored
                    // type, so a "Dtc" type on a non-Dtc requirement stores null.
                    personProp.Value = (IsNotSupportedProperty(name) ? null : value);
                }
                else
                {
                    personProp.Value = value;
                }
            }
        }

        /// <summary>
        /// helper function whether a service with a certain name
        /// is checked
        /// </summary>
        /// <param name="name">name of service</param>
        /// <returns>true iff sign of this service is checked</returns>
        public bool IsServiceChecked(string name)
        {
            foreach (ServiceLightWeight sub in this.GetServices())
            {
                if (sub.Name == name && sub.Checked)
                {
                    return true;
                }
            }
            return false;
        }
    }


    #region list rows

    /// <summary>
    /// class needed to link the requirement label (light weight class) to the list header row (a sandgrid gridrow) 
    /// </summary>
    class RequirementListGridRow : GridRow
    {
        /// <summary>
        /// enum type for the different columns
        /// </summary>
        enum columns
        {
            COL_NAME,
            COL_TODO,
            COL_ID,
            COL_DESCRIPTION,
            COL_TYPE,
            COL_SERVICES,
            COL_BITLENGTH,
            COL_DISPLAYFORMAT,
            COL_CODE,
            COL_SEMANTICS,
            COL_VSG,
            COL_DIAGCLASS
        }

        private static readonly string msNoValue = "-";
        private static readonly Color mInactiveColor = Color.Gray;
        private static readonly Bitmap ImageExclamationmark = ImageResources.ExclamationMark;

        List<ColumnInfoLightWeight> mColumnInfo;

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="req">requirement</param>
        /// <param name="columnInfo">columninfo for visible columns</param>
        public RequirementListGridRow(RequirementLightWeight req, List<ColumnInfoLightWeight> columnInfo)
        {
            mColumnInfo = columnInfo;

            //cell cannot be marked as read-only 
            //else it can only be changed programmatically
            this.AllowEditing = true; 

            this.Tag = req; //needed for mapping between grid and requirement for the editing events
            FillCells();
        }

        /// <summary>
        /// fills the table
        /// </summary>
        private void FillCells()
        {
            this.Cells.Clear();
            RequirementLightWeight req = this.Tag as RequirementLightWeight;

            List<String> cellTexts = GetTextList(req); //gets the info per cell as text 

            // Columns beyond COL_DIAGCLASS come from the requirement's properties in list order,
            // one cell per property.
            for (int i = 0; i < cellTexts.Count; i++)
            {
                GridCell cell = new GridCell(cellTexts[i]);
                if (i == (int)columns.COL_TODO)
                {
                    // The to-do column has empty text and shows only the exclamation mark image.
                    cell.Image = ((req!= null && req.IsTodo) ? ImageExclamationmark : null);
                }
                cell.Tag = req; //needed for mapping between grid and requirement for the editing events
                Cells.Add(cell);

                // Runs after the cell is added, so the placeholder "-" and gray color replace a
                // null text on the stored cell.
                if (cellTexts[i] == null)
                {
                    cell.Text = msNoValue;
                    cell.ForeColor = mInactiveColor;
                }

                if (i == (int)columns.COL_TYPE)
                {
                    cell.ForeColor = mInactiveColor;
                }

                // req is dereferenced here, so a row built without a RequirementLightWeight tag
                // throws.
                if (i == (int)columns.COL_SERVICES && req.HasDiagObjects) //services cannot be set (if requirement is linked)
                {
                    cell.ForeColor = mInactiveColor;
                }
            }

            // Set after the loop because the name cell exists only once the loop has added it.
            Cells[(int)columns.COL_NAME].Image = ImageHelper.GetImageReqToStatus(req);
        }

        //recalculates and updates content of table row
        public void Update()
        {
            RequirementLightWeight req = this.Tag as RequirementLightWeight;

            List<String> cellTexts = GetTextList(req); //gets the info per cell as text 
            Cells[(int)columns.COL_NAME].Image = ImageHelper.GetImageReqToStatus(req);

            for (int i = 0; i < cellTexts.Count; i++)
            {
                if (i == (int)columns.COL_TODO)
                {
                    Cells[i].Image = ((req != null && req.IsTodo) ? ImageExclamationmark : null);
                }

                // Only turns the services cell gray; if HasDiagObjects becomes false later, the
                // gray color stays.
                if (i == (int)columns.COL_SERVICES && req.HasDiagObjects) //services cannot be set (if requirement is linked)
                {
                    Cells[i].ForeColor = mInactiveColor;
                }

                Cells[i].Text = (cellTexts[i] != null) ? cellTexts[i] : msNoValue;
            }
        }

        /// <summary>
        /// create list of strings for all properties 
        /// </summary> 
        /// <param name="req"></param>
        /// <returns></returns>
        private List<string> GetTextList(RequirementLightWeight req)
        {
            List<string> output = new List<string>();

            output.Add(req.Name);
            // Placeholder text for the to-do column, which carries only an image.
            output.Add(""); //2nd column 
            output.Add(req.ID);
            output.Add(req.Description);
            output.Add(StringToken.GetTextToType(req.Type));
            output.Add(req.GetServicesAsString());
            output.Add(req.BitLength);
            output.Add(req.DisplayFormat);
            output.Add(req.Code);
            output.Add(req.Semantics);
            output.Add(req.VehicleSystemGroups);

            //Diagnostic Class may be enabled, if its a DataDiagInstance or a Dtc
            if (req.Type == "Dtc" || req.Type == "DataDiagInstance")
            {
                output.Add((req.DiagnosticClass != null) ? req.DiagnosticClass : "");
            }
            else
            {
                output.Add((req.DiagnosticClass != null) ? req.DiagnosticClass : msNoValue);
            }

            //adds the properties 
            for (int i = 0; i < req.PropertiesCount(); ++i)
            {
                // A not-supported property has a null Value and is shown as "-".
                output.Add(req.PropertyAt(i).Value);
            }

            return output;
        }

    }
    #endregion // list rows

    #region property rows
    // row in the property grid
    class RequirementPropGridRow : GridRow
    {

        public RequirementPropGridRow(RequirementLightWeight req, string name, string value, 
            string tag, bool bCheckBox)
        {
            // Local gray color; the name cell is always gray to set it apart from the editable
            // value cell.
            Color inactiveColor = Color.Gray;

            this.AllowEditing = true;
            
            GridCell nameCell = new GridCell("");
            Cells.Add(nameCell);
            nameCell.Text = name;
            nameCell.ForeColor = inactiveColor;
           
            GridCell valueCell = null;
            if (bCheckBox)
            {
                // Check box rows show a service; the checked state comes from the requirement's
                // service of that name, and the tag is not set on this path.
                ReqGridCheckBoxCell cb = new ReqGridCheckBoxCell(this, name);
                valueCell = cb;
                cb.Checked = req.IsServiceChecked(name);
            }
            else
            {
                valueCell = new GridCell("");
                valueCell.Text = value;                
                Tag = tag;
                // The type row's value is grayed to show it is not meant to be changed.
                if (name == StringList.Type) //set inactive
                {
                    valueCell.ForeColor = inactiveColor;
                }
            }

            Cells.Add(valueCell);
        }
    }

    #endregion //property rows
}
