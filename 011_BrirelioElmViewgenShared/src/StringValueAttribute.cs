using System;

// Usage:
// ============
//
// Setting StringValue (within Enum):
// ----------------------------------
// public enum Format
// {
//     [StringValue("SalaryDeclarationTx.html")]
//     Tx,
//     [StringValue("SalaryDeclarationTxAbAv.html")]
//     AbAv
// }
//
// Accessing StringValue (within method):
// -------------------------------------
// string xsLtTx = StringEnum.GetStringValue(Format.Tx);

namespace Brirelio.Elm.Viewgen.Shared
{
    /// <summary>
    /// Read by StringEnum.GetStringValue to map enum members to text, e.g. Status.Valid gives
    /// "VALID".
    /// </summary>
    public class StringValueAttribute : System.Attribute
    {
        private readonly string value;
    
        public StringValueAttribute(string value)
        {
            this.value = value;
        }

        public string Value
        {
            get { return value; }
        }
    }
    
}
