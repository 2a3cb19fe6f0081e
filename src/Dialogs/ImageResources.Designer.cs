namespace RequirementDialogNet.Dialogs
{
    using System;
    
    /// <summary>
    /// The images of the requirements, the diagnostic objects and the filters, read from
    /// ImageResources.resx. Each is a 16x16 placeholder.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class ImageResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal ImageResources() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("RequirementDialogNet.Dialogs.ImageResources", typeof(ImageResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static System.Drawing.Bitmap bookClosed {
            get {
                object obj = ResourceManager.GetObject("bookClosed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap bookOpened {
            get {
                object obj = ResourceManager.GetObject("bookOpened", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DataObject {
            get {
                object obj = ResourceManager.GetObject("DataObject", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DeleteHS1 {
            get {
                object obj = ResourceManager.GetObject("DeleteHS1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DiagInstanceData {
            get {
                object obj = ResourceManager.GetObject("DiagInstanceData", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DiagInstanceFaultMemory {
            get {
                object obj = ResourceManager.GetObject("DiagInstanceFaultMemory", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DiagInstanceIOControl {
            get {
                object obj = ResourceManager.GetObject("DiagInstanceIOControl", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DiagInstanceRoutine {
            get {
                object obj = ResourceManager.GetObject("DiagInstanceRoutine", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DTC {
            get {
                object obj = ResourceManager.GetObject("DTC", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ExclamationMark {
            get {
                object obj = ResourceManager.GetObject("ExclamationMark", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap FilterDelete {
            get {
                object obj = ResourceManager.GetObject("FilterDelete", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap FilterLinkedDODangling {
            get {
                object obj = ResourceManager.GetObject("FilterLinkedDODangling", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap FilterLinkedDOWithConflict {
            get {
                object obj = ResourceManager.GetObject("FilterLinkedDOWithConflict", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap FilterLinkedDOWithoutConflict {
            get {
                object obj = ResourceManager.GetObject("FilterLinkedDOWithoutConflict", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap FilterTodo {
            get {
                object obj = ResourceManager.GetObject("FilterTodo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap FilterUnlinked {
            get {
                object obj = ResourceManager.GetObject("FilterUnlinked", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LinkedConflict {
            get {
                object obj = ResourceManager.GetObject("LinkedConflict", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LinkedDangling {
            get {
                object obj = ResourceManager.GetObject("LinkedDangling", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LinkedEqual {
            get {
                object obj = ResourceManager.GetObject("LinkedEqual", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Requirement {
            get {
                object obj = ResourceManager.GetObject("Requirement", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RequirementDataObject {
            get {
                object obj = ResourceManager.GetObject("RequirementDataObject", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RequirementDataObjectLight {
            get {
                object obj = ResourceManager.GetObject("RequirementDataObjectLight", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RequirementDiagInstanceData {
            get {
                object obj = ResourceManager.GetObject("RequirementDiagInstanceData", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RequirementDiagInstanceDataLight {
            get {
                object obj = ResourceManager.GetObject("RequirementDiagInstanceDataLight", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RequirementDiagInstanceFaultMemory {
            get {
                object obj = ResourceManager.GetObject("RequirementDiagInstanceFaultMemory", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RequirementDiagInstanceFaultMemoryLight {
            get {
                object obj = ResourceManager.GetObject("RequirementDiagInstanceFaultMemoryLight", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RequirementDiagInstanceIOControl {
            get {
                object obj = ResourceManager.GetObject("RequirementDiagInstanceIOControl", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RequirementDiagInstanceIOControlLight {
            get {
                object obj = ResourceManager.GetObject("RequirementDiagInstanceIOControlLight", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RequirementDiagInstanceRoutine {
            get {
                object obj = ResourceManager.GetObject("RequirementDiagInstanceRoutine", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RequirementDiagInstanceRoutineLight {
            get {
                object obj = ResourceManager.GetObject("RequirementDiagInstanceRoutineLight", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RequirementDTC {
            get {
                object obj = ResourceManager.GetObject("RequirementDTC", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RequirementDTCLight {
            get {
                object obj = ResourceManager.GetObject("RequirementDTCLight", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RequirementLight {
            get {
                object obj = ResourceManager.GetObject("RequirementLight", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RequirementText {
            get {
                object obj = ResourceManager.GetObject("RequirementText", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RequirementTextLight {
            get {
                object obj = ResourceManager.GetObject("RequirementTextLight", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RequirementVSG {
            get {
                object obj = ResourceManager.GetObject("RequirementVSG", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RequirementVSGLight {
            get {
                object obj = ResourceManager.GetObject("RequirementVSGLight", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ShowAll {
            get {
                object obj = ResourceManager.GetObject("ShowAll", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VSG {
            get {
                object obj = ResourceManager.GetObject("VSG", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
