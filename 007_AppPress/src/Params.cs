using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
namespace AppPress
{
    /// <summary>
    /// Options of a Popup; only dialogButtons is sent to the browser.
    /// </summary>
    [DataContract]
    public class PopupParams
    {
        /// <summary>
        /// Container of the popup form when it is not the field that opened it.
        /// </summary>
        public FieldValue containerFieldValue;
        /// <summary>
        /// Name of a skin in PageData.skins used instead of the form's own skin.
        /// </summary>
        public string SkinFileName;
        [DataMember]
        public List<DialogButton> dialogButtons;
    }
    /// <summary>
    /// Button of a popup dialog; the browser evaluates onClick when the button with the caption
    /// fieldName is pressed.
    /// </summary>
    [DataContract]
    public class DialogButton
    {
        [DataMember]
        public string fieldName;
        [DataMember]
        public string onClick;
    }
    /// <summary>
    /// Options of a Redirect; with post parameters or a target the browser posts a form to the url.
    /// </summary>
    [DataContract]
    public class RedirectParams
    {
        [DataMember]
        public Dictionary<string, string> postParams = new Dictionary<string, string>();
        [DataMember]
        public string target;
    }
    /// <summary>
    /// Stops the running server function; its message is shown to the user.
    /// </summary>
    public class StopServerFunctionCallException : Exception
    {
        public StopServerFunctionCallException(string message) : base(message)
        {
        }
    }
}
