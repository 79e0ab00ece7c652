using System;
using System.Reflection;

namespace Brirelio.Elm.Viewgen.Shared
{
    /// <summary>
    /// Reads the text that a StringValueAttribute gives an enum member (see StringValueAttribute.cs).
    /// </summary>
    public static class StringEnum
    {
        /// <summary>
        /// Returns the StringValue of the member, or null when the member has none.
        /// </summary>
        public static string GetStringValue(Enum value)
        {
            FieldInfo fieldInfo = value.GetType().GetField(value.ToString());
            if (fieldInfo == null)
            {
                return null;
            }
            StringValueAttribute[] attributes = (StringValueAttribute[])fieldInfo.GetCustomAttributes(typeof(StringValueAttribute), false);
            return attributes.Length > 0 ? attributes[0].Value : null;
        }
    }
}
