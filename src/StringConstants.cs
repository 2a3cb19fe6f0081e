/*
 * Holds fixed strings in three groups: lowercase parameter tag names, mixed-case type tokens, and
 * a service prefix. GetTextToType maps a type token to the matching StringList member.
 */
using System;
using System.Windows.Forms;

namespace RequirementDialogNet
{
    public class StringTags
    {
        #region ParameterTags
        public const string sBitLength = "bitlength";
        public const string sDescription = "description";
        public const string sDisplayFormat = "displayformat";
        public const string sCode = "code";
        public const string sId = "id";
        public const string sTodo = "todo";
        public const string sType = "type";
        public const string sName = "name";
        public const string sServices = "services";
        public const string sSemantics = "semantics";
        /// <summary>
        /// The value is the full lowercase word, not the abbreviation in the constant name, so text
        /// matched against this tag must use "vehiclesystemgroups".
        /// </summary>
        public const string sVSGs = "vehiclesystemgroups";
        public const string sDiagClass = "diagclass";

        #endregion
    }
    public class StringToken
    {
        //Define all constant strings used
        public const string Data = "Data";
        public const string DTC = "Dtc";
        public const string DID = "Did";
        public const string DIDCollection = "DidCollection";
        public const string Text = "Text";
        public const string DataDiagInstance = "DataDiagInstance";
        public const string IOControl = "IOControl";
        public const string Routine = "Routine";
        public const string FaultMemory = "FaultMemory";
        public const string Heading = "Heading";
        public const string All = "All";
        public const string Class = "Class";
        public const string Variant = "Variant";
        public const string VSG = "Vsg";
        

        /// <summary>
        /// The comparisons use string ==, so they are ordinal and case-sensitive: "Dtc" maps to
        /// StringList.DTC, but "dtc" or "DTC" falls through. DID, DIDCollection, All, Class and
        /// Variant have no branch.
        /// </summary>
        public static string GetTextToType(string Type)
        {            
            if (Type == IOControl)
            {
                return StringList.IOControl;
            }
            else if(Type == DataDiagInstance)
            {
                return StringList.DataDiagInstance;
            }
            else if (Type == Data)
            {
                return StringList.Data;
            }
            else if (Type == DTC)
            {
                return StringList.DTC;
            }
            else if (Type == FaultMemory)
            {
                return StringList.FaultMemory;
            }
            else if (Type == Heading)
            {
                return StringList.Heading;
            }
            else if (Type == Routine)
            {
                return StringList.Routine;
            }
            else if(Type == Text)
            {
                return StringList.Text;
            }
            else if (Type == VSG)
            {
                return StringList.VSG;
            }
            // Any token without a branch ends here, as does a null Type, because null never equals
            // any of the constants.
            return "";
        }
    }
    /// <summary>
    /// Service is static readonly rather than const, so callers read its value at run time instead
    /// of having it copied into their own compiled code.
    /// </summary>
    public class StringPrefix
    {
        //Service Prefix 
        public static readonly string Service = "__Service__";
    }
}
