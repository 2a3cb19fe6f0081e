namespace RequirementDialogNet.Dialogs
{
    using System;
    using Divelements.SandGrid;
    using DevComponents.DotNetBar;
    using System.Collections.Generic;
    using System.Drawing;

    public class RequirementPropertyGrid : SandGrid , IRequirementPropertyView
    {
        private System.ComponentModel.IContainer components;

        public RequirementPropertyGrid()
        {
            InitializeComponent();
        }

        public RequirementPropertyGrid(System.ComponentModel.IContainer container)
        {
            container.Add(this);

            InitializeComponent();
        }

        public void Select(RequirementLightWeight req)
        {
            Rows.Clear();

            if(req == null || req.Name == StringList.All)
            {
                return;
            }

            AddRow(req, StringList.Name, req.Name, "name");
            AddRow(req, StringList.ID, req.ID, "id");
            AddRow(req, StringList.Description, req.Description, "description");
            AddRow(req, StringList.Type, StringToken.GetTextToType(req.Type), "type");
            AddServices(req);
            AddSemantics(req);
            AddVehicleSystemGroups(req);
            AddDiagClass(req);
            AddDataProperties(req);
            AddDTCProperties(req);
            AddUserDefinedProperties(req);
        }

        private void AddDTCProperties(RequirementLightWeight req)
        {
            if (req.Type == "Dtc")
            {
                AddRow(req, StringList.Code, req.Code, "code");
            }
        }

        private void AddUserDefinedProperties(RequirementLightWeight req)
        {
            for(int i = 0; i < req.PropertiesCount(); i++)
            {
                PropertyLightWeight propLW = req.PropertyAt(i);

                if(propLW.Type == "Base" || (propLW.Type == "Dtc" && req.Type == "Dtc"))
                {
                    AddRow(req, propLW.Name, propLW.Value, StringList.PropPrefix + propLW.Name);
                }
            }
        }

        private void AddDataProperties(RequirementLightWeight req)
        {
            if(req.Type == "Data")
            {
                AddRow(req, StringList.Bitlength, req.BitLength, "bitlength");
                AddRow(req, StringList.Displayformat, req.DisplayFormat, "displayformat");
            }
        }

        private void AddSemantics(RequirementLightWeight req)
        {
            if(req.Type == "Vsg")
            {
                AddRow(req, StringList.Semantics, req.Semantics, "semantics");
            }
        }

        private void AddVehicleSystemGroups(RequirementLightWeight req)
        {
            if(req.Type == "FaultMemory" || req.Type == "DataDiagInstance" || req.Type == "Routine" || req.Type == "IOControl" || req.Type == "Dtc")
            {
                AddRow(req, StringList.VSGs, req.VehicleSystemGroups, "vehiclesystemgroups");
            }
        }

        private void AddDiagClass(RequirementLightWeight req)
        {
            if(req.Type == "FaultMemory" || req.Type == "DataDiagInstance" || req.Type == "Routine" || req.Type == "IOControl" || req.Type == "Dtc")
            {
                AddRow(req, StringList.DiagClass, req.DiagnosticClass, "diagclass");
            }
        }

        private void AddServices(RequirementLightWeight req)
        {
            if(req.EnableServices())
            {
                if(req.Status == RequirementLightWeight.LinkStatus.NotLinked || req.Type == "Data")
                {
                    AddRow(req, StringList.Services, req.GetServicesAsString(), "services");
                }
                else
                {
                    AddServicesAsCheckBoxes(req);
                }
            }
        }

        private void AddServicesAsCheckBoxes(RequirementLightWeight req)
        {
            GridRow servicesText = new GridRow(StringList.Services);
            Rows.Add(servicesText);
            servicesText.Cells[0].ForeColor = Color.Gray;
            servicesText.Expanded = true;

            List<ServiceLightWeight> services = req.GetServices();

            foreach(ServiceLightWeight serv in services)
            {
                GridRow servRow = new RequirementPropGridRow(req, serv.Name, serv.Name, serv.Name, true);
                servicesText.NestedRows.Add(servRow);
            }
        }

        private void AddRow(RequirementLightWeight req, string name, string value, string tag)
        {
            GridRow row = new RequirementPropGridRow(req, name, value, tag, false);
            Rows.Add(row);
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
