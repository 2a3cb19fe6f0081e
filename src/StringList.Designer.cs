namespace RequirementDialogNet
{
    using System;
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class StringList {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal StringList() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("RequirementDialogNet.StringList", typeof(StringList).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string Add {
            get {
                return ResourceManager.GetString("Add", resourceCulture);
            }
        }
        
        public static string AddData {
            get {
                return ResourceManager.GetString("AddData", resourceCulture);
            }
        }
        
        public static string AddDataDiagInstance {
            get {
                return ResourceManager.GetString("AddDataDiagInstance", resourceCulture);
            }
        }
        
        public static string AddDtc {
            get {
                return ResourceManager.GetString("AddDtc", resourceCulture);
            }
        }
        
        public static string AddFaultMemory {
            get {
                return ResourceManager.GetString("AddFaultMemory", resourceCulture);
            }
        }
        
        public static string AddHeading {
            get {
                return ResourceManager.GetString("AddHeading", resourceCulture);
            }
        }
        
        public static string AddIOControl {
            get {
                return ResourceManager.GetString("AddIOControl", resourceCulture);
            }
        }
        
        public static string AddRoutine {
            get {
                return ResourceManager.GetString("AddRoutine", resourceCulture);
            }
        }
        
        public static string AddText {
            get {
                return ResourceManager.GetString("AddText", resourceCulture);
            }
        }
        
        public static string AddVsg {
            get {
                return ResourceManager.GetString("AddVsg", resourceCulture);
            }
        }
        
        public static string All {
            get {
                return ResourceManager.GetString("All", resourceCulture);
            }
        }
        
        public static string All_Brackets {
            get {
                return ResourceManager.GetString("All_Brackets", resourceCulture);
            }
        }
        
        public static string Bitlength {
            get {
                return ResourceManager.GetString("Bitlength", resourceCulture);
            }
        }
        
        public static string Bool {
            get {
                return ResourceManager.GetString("Bool", resourceCulture);
            }
        }
        
        public static string ChangePropertyTypeToDTCHeader {
            get {
                return ResourceManager.GetString("ChangePropertyTypeToDTCHeader", resourceCulture);
            }
        }
        
        public static string ChangePropertyTypeToDTCInfo {
            get {
                return ResourceManager.GetString("ChangePropertyTypeToDTCInfo", resourceCulture);
            }
        }
        
        public static string ChangePropertyTypeToNumberHeader {
            get {
                return ResourceManager.GetString("ChangePropertyTypeToNumberHeader", resourceCulture);
            }
        }
        
        public static string ChangePropertyTypeToNumberInfo {
            get {
                return ResourceManager.GetString("ChangePropertyTypeToNumberInfo", resourceCulture);
            }
        }
        
        public static string ClassRelevantUnlinkDO {
            get {
                return ResourceManager.GetString("ClassRelevantUnlinkDO", resourceCulture);
            }
        }
        
        public static string ClassRelevantUnlinkDOHeader {
            get {
                return ResourceManager.GetString("ClassRelevantUnlinkDOHeader", resourceCulture);
            }
        }
        
        public static string Code {
            get {
                return ResourceManager.GetString("Code", resourceCulture);
            }
        }
        
        public static string Copy {
            get {
                return ResourceManager.GetString("Copy", resourceCulture);
            }
        }
        
        public static string CreateCopy {
            get {
                return ResourceManager.GetString("CreateCopy", resourceCulture);
            }
        }
        
        public static string Cut {
            get {
                return ResourceManager.GetString("Cut", resourceCulture);
            }
        }
        
        public static string DanglingDiagnosticObject {
            get {
                return ResourceManager.GetString("DanglingDiagnosticObject", resourceCulture);
            }
        }
        
        public static string DanglingReferences {
            get {
                return ResourceManager.GetString("DanglingReferences", resourceCulture);
            }
        }
        
        public static string DanglingRequirement {
            get {
                return ResourceManager.GetString("DanglingRequirement", resourceCulture);
            }
        }
        
        public static string Data {
            get {
                return ResourceManager.GetString("Data", resourceCulture);
            }
        }
        
        public static string DataDiagInstance {
            get {
                return ResourceManager.GetString("DataDiagInstance", resourceCulture);
            }
        }
        
        public static string DataType {
            get {
                return ResourceManager.GetString("DataType", resourceCulture);
            }
        }
        
        public static string Delete {
            get {
                return ResourceManager.GetString("Delete", resourceCulture);
            }
        }
        
        public static string DeleteDanglingReferences {
            get {
                return ResourceManager.GetString("DeleteDanglingReferences", resourceCulture);
            }
        }
        
        public static string DeleteDanglingReferencesHeader {
            get {
                return ResourceManager.GetString("DeleteDanglingReferencesHeader", resourceCulture);
            }
        }
        
        public static string DeleteDanglingRequirementsOnCSVImport {
            get {
                return ResourceManager.GetString("DeleteDanglingRequirementsOnCSVImport", resourceCulture);
            }
        }
        
        public static string DeleteDanglingRequirementsOnCSVImportHeader {
            get {
                return ResourceManager.GetString("DeleteDanglingRequirementsOnCSVImportHeader", resourceCulture);
            }
        }
        
        public static string DeleteDanglingWithNotDanglingObjects {
            get {
                return ResourceManager.GetString("DeleteDanglingWithNotDanglingObjects", resourceCulture);
            }
        }
        
        public static string DeleteUnresolved {
            get {
                return ResourceManager.GetString("DeleteUnresolved", resourceCulture);
            }
        }
        
        public static string DeleteUnresolvedHeader {
            get {
                return ResourceManager.GetString("DeleteUnresolvedHeader", resourceCulture);
            }
        }
        
        public static string Description {
            get {
                return ResourceManager.GetString("Description", resourceCulture);
            }
        }
        
        public static string DiagClass {
            get {
                return ResourceManager.GetString("DiagClass", resourceCulture);
            }
        }
        
        public static string DiagInstance {
            get {
                return ResourceManager.GetString("DiagInstance", resourceCulture);
            }
        }
        
        public static string DiagInstanceDtc {
            get {
                return ResourceManager.GetString("DiagInstanceDtc", resourceCulture);
            }
        }
        
        public static string DiagInstanceWithService {
            get {
                return ResourceManager.GetString("DiagInstanceWithService", resourceCulture);
            }
        }
        
        public static string DiagnosticObject {
            get {
                return ResourceManager.GetString("DiagnosticObject", resourceCulture);
            }
        }
        
        public static string DifferenceRequirement {
            get {
                return ResourceManager.GetString("DifferenceRequirement", resourceCulture);
            }
        }
        
        public static string DifferencesIn {
            get {
                return ResourceManager.GetString("DifferencesIn", resourceCulture);
            }
        }
        
        public static string Displayformat {
            get {
                return ResourceManager.GetString("Displayformat", resourceCulture);
            }
        }
        
        public static string DTC {
            get {
                return ResourceManager.GetString("DTC", resourceCulture);
            }
        }
        
        public static string EmptyNameNotAllowed {
            get {
                return ResourceManager.GetString("EmptyNameNotAllowed", resourceCulture);
            }
        }
        
        public static string EmptyStringNotAllowed {
            get {
                return ResourceManager.GetString("EmptyStringNotAllowed", resourceCulture);
            }
        }
        
        public static string Enum {
            get {
                return ResourceManager.GetString("Enum", resourceCulture);
            }
        }
        
        public static string ExistPlural {
            get {
                return ResourceManager.GetString("ExistPlural", resourceCulture);
            }
        }
        
        public static string ExistSingular {
            get {
                return ResourceManager.GetString("ExistSingular", resourceCulture);
            }
        }
        
        public static string FaultMemory {
            get {
                return ResourceManager.GetString("FaultMemory", resourceCulture);
            }
        }
        
        public static string FilterTodo {
            get {
                return ResourceManager.GetString("FilterTodo", resourceCulture);
            }
        }
        
        public static string Heading {
            get {
                return ResourceManager.GetString("Heading", resourceCulture);
            }
        }
        
        public static string HideToolTip {
            get {
                return ResourceManager.GetString("HideToolTip", resourceCulture);
            }
        }
        
        public static string ID {
            get {
                return ResourceManager.GetString("ID", resourceCulture);
            }
        }

        public static string InvalidHexValue {
            get {
                return ResourceManager.GetString("InvalidHexValue", resourceCulture);
            }
        }
        
        public static string InvalidHexValueHeader {
            get {
                return ResourceManager.GetString("InvalidHexValueHeader", resourceCulture);
            }
        }
        
        public static string InvalidID {
            get {
                return ResourceManager.GetString("InvalidID", resourceCulture);
            }
        }
        
        public static string InvalidIDHeader {
            get {
                return ResourceManager.GetString("InvalidIDHeader", resourceCulture);
            }
        }
        
        public static string InvalidIntValue {
            get {
                return ResourceManager.GetString("InvalidIntValue", resourceCulture);
            }
        }
        
        public static string InvalidIntValueHeader {
            get {
                return ResourceManager.GetString("InvalidIntValueHeader", resourceCulture);
            }
        }
        
        public static string InvalidPropertyName {
            get {
                return ResourceManager.GetString("InvalidPropertyName", resourceCulture);
            }
        }
        
        public static string IOControl {
            get {
                return ResourceManager.GetString("IOControl", resourceCulture);
            }
        }
        
        public static string IsNotIn {
            get {
                return ResourceManager.GetString("IsNotIn", resourceCulture);
            }
        }
        
        public static string LevelNotAllowed {
            get {
                return ResourceManager.GetString("LevelNotAllowed", resourceCulture);
            }
        }
        
        public static string Linked {
            get {
                return ResourceManager.GetString("Linked", resourceCulture);
            }
        }
        
        public static string LinkedDiagnosticObjectContains {
            get {
                return ResourceManager.GetString("LinkedDiagnosticObjectContains", resourceCulture);
            }
        }
        
        public static string LinkedWithConflict {
            get {
                return ResourceManager.GetString("LinkedWithConflict", resourceCulture);
            }
        }
        
        public static string LinkedWithoutConflict {
            get {
                return ResourceManager.GetString("LinkedWithoutConflict", resourceCulture);
            }
        }
        
        public static string LinkWithDO {
            get {
                return ResourceManager.GetString("LinkWithDO", resourceCulture);
            }
        }
        
        public static string LinkWithReq {
            get {
                return ResourceManager.GetString("LinkWithReq", resourceCulture);
            }
        }
        
        public static string MagicBarCreateData {
            get {
                return ResourceManager.GetString("MagicBarCreateData", resourceCulture);
            }
        }
        
        public static string MagicBarCreateDtc {
            get {
                return ResourceManager.GetString("MagicBarCreateDtc", resourceCulture);
            }
        }
        
        public static string MagicBarCreateText {
            get {
                return ResourceManager.GetString("MagicBarCreateText", resourceCulture);
            }
        }
        
        public static string MagicBarTextColumnCustomize {
            get {
                return ResourceManager.GetString("MagicBarTextColumnCustomize", resourceCulture);
            }
        }
        
        public static string MoveDown {
            get {
                return ResourceManager.GetString("MoveDown", resourceCulture);
            }
        }
        
        public static string MoveLeft {
            get {
                return ResourceManager.GetString("MoveLeft", resourceCulture);
            }
        }
        
        public static string MoveRight {
            get {
                return ResourceManager.GetString("MoveRight", resourceCulture);
            }
        }
        
        public static string MoveUp {
            get {
                return ResourceManager.GetString("MoveUp", resourceCulture);
            }
        }
        
        public static string Name {
            get {
                return ResourceManager.GetString("Name", resourceCulture);
            }
        }
        
        public static string NameIsPredefinedBuiltInName {
            get {
                return ResourceManager.GetString("NameIsPredefinedBuiltInName", resourceCulture);
            }
        }
        
        public static string Namespace {
            get {
                return ResourceManager.GetString("Namespace", resourceCulture);
            }
        }
        
        public static string NewProperty {
            get {
                return ResourceManager.GetString("NewProperty", resourceCulture);
            }
        }
        
        public static string NoDiffs {
            get {
                return ResourceManager.GetString("NoDiffs", resourceCulture);
            }
        }
        
        public static string NotExistAtDiagInstance {
            get {
                return ResourceManager.GetString("NotExistAtDiagInstance", resourceCulture);
            }
        }
        
        public static string NotLinked {
            get {
                return ResourceManager.GetString("NotLinked", resourceCulture);
            }
        }
        
        public static string Number {
            get {
                return ResourceManager.GetString("Number", resourceCulture);
            }
        }
        
        public static string OrInItsContents {
            get {
                return ResourceManager.GetString("OrInItsContents", resourceCulture);
            }
        }
        
        public static string Paste {
            get {
                return ResourceManager.GetString("Paste", resourceCulture);
            }
        }
        
        public static string PrefixID {
            get {
                return ResourceManager.GetString("PrefixID", resourceCulture);
            }
        }
        
        public static string PropertyNameAlreadyUsed {
            get {
                return ResourceManager.GetString("PropertyNameAlreadyUsed", resourceCulture);
            }
        }

        public static string PropertyType {
            get {
                return ResourceManager.GetString("PropertyType", resourceCulture);
            }
        }
        
        public static string PropPrefix {
            get {
                return ResourceManager.GetString("PropPrefix", resourceCulture);
            }
        }
        
        public static string ReferenceToNonExistingReqID {
            get {
                return ResourceManager.GetString("ReferenceToNonExistingReqID", resourceCulture);
            }
        }
        
        public static string ResetFilterAndSorting {
            get {
                return ResourceManager.GetString("ResetFilterAndSorting", resourceCulture);
            }
        }
        
        public static string ResetSorting {
            get {
                return ResourceManager.GetString("ResetSorting", resourceCulture);
            }
        }
        
        public static string ResetTodo {
            get {
                return ResourceManager.GetString("ResetTodo", resourceCulture);
            }
        }
        
        public static string Routine {
            get {
                return ResourceManager.GetString("Routine", resourceCulture);
            }
        }
        
        public static string SelectLinkedDO {
            get {
                return ResourceManager.GetString("SelectLinkedDO", resourceCulture);
            }
        }
        
        public static string SelectLinkedRequirement {
            get {
                return ResourceManager.GetString("SelectLinkedRequirement", resourceCulture);
            }
        }
        
        public static string Semantics {
            get {
                return ResourceManager.GetString("Semantics", resourceCulture);
            }
        }

        public static string Service {
            get {
                return ResourceManager.GetString("Service", resourceCulture);
            }
        }
        
        public static string Services {
            get {
                return ResourceManager.GetString("Services", resourceCulture);
            }
        }
        
        public static string SetTodo {
            get {
                return ResourceManager.GetString("SetTodo", resourceCulture);
            }
        }
        
        public static string ShouldBeIn {
            get {
                return ResourceManager.GetString("ShouldBeIn", resourceCulture);
            }
        }
        
        public static string ShouldBeInDiagObject {
            get {
                return ResourceManager.GetString("ShouldBeInDiagObject", resourceCulture);
            }
        }
        
        public static string ShowAll {
            get {
                return ResourceManager.GetString("ShowAll", resourceCulture);
            }
        }
        
        public static string ShowOnlyChildren {
            get {
                return ResourceManager.GetString("ShowOnlyChildren", resourceCulture);
            }
        }
        
        public static string ShowRecursive {
            get {
                return ResourceManager.GetString("ShowRecursive", resourceCulture);
            }
        }
        
        public static string SpecifiedAtRequirement {
            get {
                return ResourceManager.GetString("SpecifiedAtRequirement", resourceCulture);
            }
        }
        
        public static string String {
            get {
                return ResourceManager.GetString("String", resourceCulture);
            }
        }
        
        public static string SynchronizeRequirements {
            get {
                return ResourceManager.GetString("SynchronizeRequirements", resourceCulture);
            }
        }
        
        public static string Text {
            get {
                return ResourceManager.GetString("Text", resourceCulture);
            }
        }
        
        public static string Todo {
            get {
                return ResourceManager.GetString("Todo", resourceCulture);
            }
        }
        
        public static string Type {
            get {
                return ResourceManager.GetString("Type", resourceCulture);
            }
        }
        
        public static string TypeIncompatible {
            get {
                return ResourceManager.GetString("TypeIncompatible", resourceCulture);
            }
        }
        
        public static string Unassigned {
            get {
                return ResourceManager.GetString("Unassigned", resourceCulture);
            }
        }
        
        public static string Unlink {
            get {
                return ResourceManager.GetString("Unlink", resourceCulture);
            }
        }
        
        public static string UnlinkedRequirement {
            get {
                return ResourceManager.GetString("UnlinkedRequirement", resourceCulture);
            }
        }
        
        public static string UpdateDiagnosticObjects {
            get {
                return ResourceManager.GetString("UpdateDiagnosticObjects", resourceCulture);
            }
        }
        
        public static string UpdateRequirements {
            get {
                return ResourceManager.GetString("UpdateRequirements", resourceCulture);
            }
        }
        
        public static string UpdateStringReferences {
            get {
                return ResourceManager.GetString("UpdateStringReferences", resourceCulture);
            }
        }
        
        public static string UpdateStringReferencesHeader {
            get {
                return ResourceManager.GetString("UpdateStringReferencesHeader", resourceCulture);
            }
        }
        
        public static string ValueType {
            get {
                return ResourceManager.GetString("ValueType", resourceCulture);
            }
        }
        
        public static string Variant {
            get {
                return ResourceManager.GetString("Variant", resourceCulture);
            }
        }
        
        public static string VSG {
            get {
                return ResourceManager.GetString("VSG", resourceCulture);
            }
        }
        
        public static string VSGs {
            get {
                return ResourceManager.GetString("VSGs", resourceCulture);
            }
        }
        
        public static string WhichShouldBeIn {
            get {
                return ResourceManager.GetString("WhichShouldBeIn", resourceCulture);
            }
        }
    }
}
