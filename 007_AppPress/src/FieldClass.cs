/*
 * Gives typed access to the four fields of the built-in Field form. The constructors pass the
 * fixed formDefId to FormData, which builds each field value from the nested class named after the
 * field plus FieldClass, so the casts in the properties hold. The properties look their values up
 * by field name. The static helpers queue a Redirect or a Popup of this definition on the page.
 */
using System.Collections.Generic;
using System.Data.Common;
using MySql.Data.MySqlClient;
using System.Web;


namespace AppPress {
    /// <summary>
    /// Typed wrapper over the built-in Field form, the row of the form designer's field lists
    /// (RowFields, PopupFields, FormContainerFields); FieldDetail holds the detail form of the
    /// field's type, for example a ButtonClass.
    /// </summary>
    public class FieldClass : FormData {
        /// <summary>
        /// Must equal the id of the Field definition in FormDef.formDefs. LoadFormData finds this
        /// wrapper by reading this public static field. The field ids follow from it: -39656761654
        /// for SelectRow down to -39656761657 for FieldDetail.
        /// </summary>
        public const long formDefId = -39656761653;
        /// <summary>
        /// Makes a new record with a fresh id and IsNew set, and adds it to p.formDatas.
        /// </summary>
        public FieldClass(PageData p, FieldValue containerFieldValue)
            : base(p, formDefId, containerFieldValue) {
        }
        /// <summary>
        /// LoadFormData calls this constructor by reflection with exactly these three arguments, so
        /// its signature must stay as it is.
        /// </summary>
        public FieldClass(PageData p, FieldValue containerFieldValue, string id)
            : base(p, formDefId, containerFieldValue, id) {
        }
        public static void Redirect(PageData p, string formId, RedirectParams redirectParams) {
            p.Redirect(formDefId, formId, redirectParams);
        }
        public static void Popup(PageData p, string formId, PopupParams popupParams) {
            p.Popup(formDefId, formId, popupParams);
        }
        /// <summary>
        /// Null for a form that is not a row of a container field.
        /// </summary>
        public FormData container { get { return containerFieldValue == null ? null : containerFieldValue.formData; } }
        public FormData PopupContainer { get { return base.PopupContainer; } }

        /// <summary>
        /// A field name missing from the definition makes GetFieldValue return null, and the cast
        /// then gives null.
        /// </summary>
        public SelectRowFieldClass SelectRow { get { return (SelectRowFieldClass)GetFieldValue("SelectRow"); } }
        public FieldNameFieldClass FieldName { get { return (FieldNameFieldClass)GetFieldValue("FieldName"); } }
        public TypeFieldClass Type { get { return (TypeFieldClass)GetFieldValue("Type"); } }
        public FieldDetailFieldClass FieldDetail { get { return (FieldDetailFieldClass)GetFieldValue("FieldDetail"); } }

        public class SelectRowFieldClass : FieldValue {
            public bool val { get { return GetFieldBool(); } set { SetFieldBool(value);} }
			public FieldHiddenType Hidden { get { return base.Hidden; } set { base.Hidden = value;} }
            public FieldClass formData { get { return (FieldClass)base.formData; } }
        }
        public class FieldNameFieldClass : FieldValue {
            public string val { get { return GetFieldString(); } set { SetFieldString(value);} }
			public FieldHiddenType Hidden { get { return base.Hidden; } set { base.Hidden = value;} }
            public FieldClass formData { get { return (FieldClass)base.formData; } }
        }
        /// <summary>
        /// The value is the chosen option's id kept as a string.
        /// </summary>
        public class TypeFieldClass : PickoneFieldValue {
            public string val { get { return GetFieldString(); } set { SetFieldString(value);} }
			public FieldHiddenType Hidden { get { return base.Hidden; } set { base.Hidden = value;} }
            public FieldClass formData { get { return (FieldClass)base.formData; } }
        }
        public class FieldDetailFieldClass : FormContainerFieldValue {
            /// <summary>
            /// The getter returns a copy, so adding to it or removing from it leaves the rows
            /// unchanged; assign a whole list instead. The setter copies the list, and
            /// SetFieldFormContainer makes each row contained in this field and adds it to the
            /// page.
            /// </summary>
            public List<FormData> val { get { List<FormData> l = GetFieldFormContainer(); List<FormData> q = new List<FormData>(); foreach(FormData i in l) q.Add(i); return q; }
												 set { List<FormData> l = new List<FormData>(); foreach(FormData i in value) l.Add(i); SetFieldFormContainer(l);}
												}
			public FieldHiddenType Hidden { get { return base.Hidden; } set { base.Hidden = value;} }
            public FieldClass formData { get { return (FieldClass)base.formData; } }
        }
    }
}
