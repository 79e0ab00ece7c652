using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
namespace AppPress
{
    /// <summary>
    /// Definition of a form: its fields, the table it is stored in and the field of another form
    /// that contains it.
    /// </summary>
    public class FormDef
    {
        public long id;
        public string formName;
        public string TableName;
        public List<FormField> formFields = new List<FormField>();
        /// <summary>
        /// The FormContainer field whose rows are forms of this definition, null for a top-level form.
        /// </summary>
        public FormField ContainerFormField;
        internal Dictionary<string, string> parameters = new Dictionary<string, string>();

        /// <summary>
        /// The framework's built-in forms: the designer's row form Field, the detail forms of its
        /// field types (the ids of the typed wrappers) and SessionExpired. Ids come from one counter:
        /// each form takes the next id and its fields the ones after it.
        /// </summary>
        internal static List<FormDef> formDefs = new List<FormDef>
        {
            Define(-39656761652, "SessionExpired"),
            Define(FieldClass.formDefId, "Field", "SelectRow Checkbox", "FieldName Text", "Type Pickone", "FieldDetail FormContainer"),
            Define(ButtonClass.formDefId, "Button", "Style Pickone", "Shortcut Text", "Code Button"),
            Define(ActionFunctionClass.formDefId, "ActionFunction", "SelectRow Checkbox", "FormId Pickone", "FunctionParameters FormContainer"),
            Define(ContainerIdClass.formDefId, "ContainerId"),
            Define(CheckboxClass.formDefId, "Checkbox", "Static Checkbox", "DoNotSaveInDB Checkbox", "Code Button"),
            Define(FormContainerPopupClass.formDefId, "FormContainerPopup", "TableName Text", "RowFields FormContainer", "AddRowField Button", "DeleteRowField Button",
                "MoveupRowField Button", "MoveDownRowField Button", "PopupFields FormContainer", "AddPopupField Button", "DeletePopupField Button", "MoveupPopupField Button",
                "MoveDownPopupField Button", "FormContainerFields FormContainer", "AddField Button", "DeleteField Button", "MoveupFormContainerField Button",
                "MoveDownFormContainerField Button", "Code Button"),
            Define(FormContainerInlineClass.formDefId, "FormContainerInline", "TableName Text", "RowFields FormContainer", "AddRowField Button", "DeleteRowField Button",
                "MoveupRowField Button", "MoveDownRowField Button", "FormContainerFields FormContainer", "AddField Button", "DeleteField Button", "MoveupPopupField Button",
                "MoveDownPopupField Button", "Code Button"),
            Define(FormContainerClass.formDefId, "FormContainer", "DomainFunction Pickone", "DomainFunctionParameter FormContainer", "FormContainerFields FormContainer",
                "AddField Button", "DeleteField Button", "MoveupPopupField Button", "MoveDownPopupField Button", "Code Button"),
            Define(PickoneClass.formDefId, "Pickone", "Static Checkbox", "DoNotSaveInDB Checkbox", "Required Checkbox", "Style Pickone", "Function Pickone",
                "FunctionDetail FormContainer", "Code Button"),
            Define(PickMultipleClass.formDefId, "PickMultiple", "Static Checkbox", "Required Checkbox", "Style Pickone", "TableName Text", "ForeignKey Text", "Code Button"),
            Define(FormContainerSortingPagingClass.formDefId, "FormContainerSortingPaging", "PagingSize Number", "HidePaging Checkbox"),
            Define(GenericGetOptionsFromTableClass.formDefId, "GenericGetOptionsFromTable", "TableName Text", "IdColumnName Text", "DisplayColumnName Text",
                "SortColumn Text", "ParentFieldName Text", "PickoneId Text"),
            Define(OptionFunctionCallClass.formDefId, "OptionFunctionCall", "FunctionName Text"),
            Define(GetMasterContainerClass.formDefId, "GetMasterContainer"),
            Define(DBCryptoClass.formDefId, "DBCrypto", "TableName Text", "ColumnName Text", "Decrypt Checkbox", "Do Button"),
        };

        static FormDef Define(long id, string formName, params string[] fields)
        {
            FormDef formDef = new FormDef { id = id, formName = formName };
            foreach (string field in fields)
            {
                string[] s = field.Split(' ');
                FormDefFieldType type = (FormDefFieldType)Enum.Parse(typeof(FormDefFieldType), s[1]);
                formDef.formFields.Add(new FormField { id = id - 1 - formDef.formFields.Count, fieldName = s[0], Type = type, OriginalType = type, formDef = formDef });
            }
            return formDef;
        }

        internal string TryGetParameter(string name)
        {
            string value;
            return parameters.TryGetValue(name, out value) ? value : null;
        }

        /// <summary>
        /// The form's skin, made from its fields when no skin file is named: one block per field,
        /// marked by FormNameFieldNameBegin/End, and a row block FieldNameRowBegin/End for each
        /// form container, left empty so that every row is shown with its own form's skin.
        /// pdf shows values as text and leaves out buttons; popup adds the bottom script marker;
        /// fieldsOnly gives the field blocks alone, without the form error, as for a row.
        /// </summary>
        internal string GetSkin(PageData p, bool pdf, bool popup, string skinFileName, bool fieldsOnly)
        {
            if (skinFileName != null)
                return PageData.skins[skinFileName];
            StringBuilder s = new StringBuilder();
            if (!fieldsOnly)
                s.Append("\n<div id='<!--@p.GetHtmlFormErrorId()@-->' />");
            foreach (FormField formField in formFields)
            {
                string f = "(\"" + formField.fieldName + "\")@-->";
                string id = "<!--@p.GetHtmlId" + f, error = "<br /><span id='<!--@p.GetHtmlErrorId" + f + "'></span>";
                string label = "<label for='" + id + "'><span class='FieldTitle'>" + formField.GetDisplayName() + ": </span></label>";
                string html;
                if (formField.Type == FormDefFieldType.ContainerId || (pdf && formField.Type == FormDefFieldType.Button))
                    continue;
                else if (pdf && formField.Type != FormDefFieldType.FormContainer)
                    html = label + "<span id='" + id + "'><!--@p.GetFieldValue" + f + "</span>";
                else if (formField.Type == FormDefFieldType.Checkbox)
                    html = "<label for='" + id + "' class='FieldTitle'><input type='checkbox' id='" + id + "' onclick='<!--@p.GetHtmlOnClick" + f + "' />&nbsp;"
                        + formField.GetDisplayName() + "<!--@p.SetChecked" + f + error + "</label>";
                else if (formField.Type == FormDefFieldType.Pickone)
                    html = label + "<select id='" + id + "' onchange='<!--@p.GetHtmlOnChange" + f + "'><!--@p.GetHtmlOptions" + f + "</select>" + error;
                else if (formField.Type == FormDefFieldType.Button)
                    html = "<div><input type='button' value='" + formField.GetDisplayName() + "' id='" + id + "' onclick='<!--@p.GetHtmlOnClick" + f + "' /><span id='<!--@p.GetHtmlErrorId" + f + "'></span></div>";
                else if (formField.Type == FormDefFieldType.FormContainer)
                    html = "<div><!--|" + formField.fieldName + "RowBegin|--><!--|" + formField.fieldName + "RowEnd|--></div>";
                else
                    html = label + "<input type='text' id='" + id + "' value='<!--@p.GetFieldValue" + f + "' onchange='<!--@p.GetHtmlOnChange" + f + "' />" + error;
                s.Append("<div id='<!--@p.GetHtmlContainerId" + f + "' class=\"" + (formField.Type == FormDefFieldType.FormContainer ? "AppPressFormContainer" : "AppPressField") + "\">\n    ");
                s.Append("<!--|" + formName + formField.fieldName + "Begin|-->" + html + "<!--|" + formName + formField.fieldName + "End|-->\n</div>");
            }
            if (popup)
                s.Append("824798749872984729724984927");
            return s.ToString();
        }
    }
    /// <summary>
    /// Definition of one field of a form; id, fieldName and Type are sent to the browser in
    /// p.formFields.
    /// </summary>
    [DataContract]
    public class FormField
    {
        [DataMember]
        public long id;
        [DataMember]
        public string fieldName;
        [DataMember]
        public FormDefFieldType Type;
        /// <summary>
        /// The type as defined; FormContainerPopup and the like are shown as a FormContainer.
        /// </summary>
        public FormDefFieldType OriginalType;
        public FormDef formDef;
        /// <summary>
        /// The FormContainer field this field is shown in, null for a field of the form itself.
        /// </summary>
        public FormField containerFormField;
        /// <summary>
        /// The caption may be set at run time through FieldValue.displayFieldName.
        /// </summary>
        public bool Changeable;
        /// <summary>
        /// A popup form of this field may be opened from other forms too.
        /// </summary>
        public bool ReusablePopup;
        /// <summary>
        /// Keyboard shortcut of a button, for example "ctrl+s".
        /// </summary>
        public string Shortcut;

        /// <summary>
        /// For a form container, the ContainerId field of its row form, which holds the id of the
        /// container record; null when there is none.
        /// </summary>
        internal string GetContainerColumnName(PageData p)
        {
            FormDef rowFormDef = FormDef.formDefs.Find(t => t.ContainerFormField == this);
            if (rowFormDef == null)
                return null;
            FormField containerIdField = rowFormDef.formFields.Find(t => t.Type == FormDefFieldType.ContainerId);
            return containerIdField == null ? null : containerIdField.fieldName;
        }
        internal string GetDisplayName()
        {
            return Util.InsertSpacesBetweenCaps(fieldName);
        }
    }
}
