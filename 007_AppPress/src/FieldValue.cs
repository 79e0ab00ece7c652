using System;
using System.Collections.Generic;
using System.Globalization;
namespace AppPress
{
    /// <summary>
    /// Value of one field of a FormData. The typed wrappers derive one nested class per field
    /// from it; the value is kept as the string the browser sends back.
    /// </summary>
    public class FieldValue
    {
        public FormField formField;
        public FormData formData { get; internal set; }
        public string Value;
        /// <summary>
        /// Caption of a Changeable field set at run time, used instead of the field name.
        /// </summary>
        public string displayFieldName;
        protected internal FieldHiddenType Hidden = FieldHiddenType.None;

        internal string GetHtmlOnClick(PageData p)
        {
            return "AjaxFunctionCall('OnClick'," + formData.formDefId + ",'" + formData.id + "'," + formField.id + ",this)";
        }
        /// <summary>
        /// The part of the form's skin between the field's Begin and End markers, or null when the
        /// skin has no such markers. outer is false: the part is the inside of the field container.
        /// </summary>
        internal string GetSkin(PageData p, out bool outer)
        {
            outer = false;
            string skin = formData.formDef.GetSkin(p, false, false, null, false);
            string begin = "<!--|" + formData.formDef.formName + formField.fieldName + "Begin|-->";
            string end = "<!--|" + formData.formDef.formName + formField.fieldName + "End|-->";
            int b = skin.IndexOf(begin);
            int e = skin.IndexOf(end);
            if (b < 0 || e < b)
                return null;
            return skin.Substring(b + begin.Length, e - b - begin.Length);
        }
        protected string GetFieldString()
        {
            return Value;
        }
        protected void SetFieldString(string value)
        {
            Value = value;
        }
        /// <summary>
        /// A checkbox is "1" when checked and "0" when not, as the browser sends it.
        /// </summary>
        protected bool GetFieldBool()
        {
            return Value == "1";
        }
        protected void SetFieldBool(bool value)
        {
            Value = value ? "1" : "0";
        }
        protected decimal? GetFieldDecimal()
        {
            if (Value == null)
                return null;
            return decimal.Parse(Value, CultureInfo.InvariantCulture);
        }
        protected void SetFieldDecimal(decimal? value)
        {
            Value = value == null ? null : value.Value.ToString(CultureInfo.InvariantCulture);
        }
    }
    /// <summary>
    /// Value of a pick-one field: the id of the chosen option.
    /// </summary>
    public class PickoneFieldValue : FieldValue
    {
    }
    /// <summary>
    /// Value of a form container field: the list of form datas shown as its rows.
    /// </summary>
    public class FormContainerFieldValue : FieldValue
    {
        List<FormData> formDatas = new List<FormData>();
        protected List<FormData> GetFieldFormContainer()
        {
            return formDatas;
        }
        /// <summary>
        /// The rows become contained forms of this field and are put on the page.
        /// </summary>
        protected void SetFieldFormContainer(List<FormData> formDatas)
        {
            this.formDatas = formDatas;
            foreach (var formData in formDatas)
            {
                formData.containerFieldValue = this;
                if (!formData.p.formDatas.Contains(formData))
                    formData.p.formDatas.Add(formData);
            }
        }
        internal List<FormData> GetContainedFormDatas()
        {
            return formDatas;
        }
    }
}
