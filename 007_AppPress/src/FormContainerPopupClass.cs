/*
 * Typed wrapper over a FormData record with a fixed definition id, describing a container by a
 * table name, three lists of nested field forms and a set of fields that carry no value accessor.
 * Each named property looks up the stored FieldValue by its field name and casts it to a nested
 * class. The three list fields copy between the base List<FormData> and List<FieldClass>. Static
 * Redirect and Popup pass the fixed id to PageData, and container and PopupContainer give typed
 * access to surrounding forms. Compared with FormContainerInlineClass it adds the PopupFields list
 * and its add, delete and move fields.
 */
using System.Collections.Generic;
using System.Data.Common;
using MySql.Data.MySqlClient;
using System.Web;


namespace AppPress {
    public class FormContainerPopupClass : FormData {
        /// <summary>
        /// Differs from the other wrappers' ids; both constructors and both static helpers rely on
        /// it.
        /// </summary>
        public const long formDefId = -39656761671;
        public FormContainerPopupClass(PageData p, FieldValue containerFieldValue)
            : base(p, formDefId, containerFieldValue) {
        }
        public FormContainerPopupClass(PageData p, FieldValue containerFieldValue, string id)
            : base(p, formDefId, containerFieldValue, id) {
        }
        /// <summary>
        /// Needs no instance: the PageData and target form id, together with this class's constant,
        /// are enough.
        /// </summary>
        public static void Redirect(PageData p, string formId, RedirectParams redirectParams) {
            p.Redirect(formDefId, formId, redirectParams);
        }
        /// <summary>
        /// Forwards the constant together with formId and popupParams to PageData.Popup.
        /// </summary>
        public static void Popup(PageData p, string formId, PopupParams popupParams) {
            p.Popup(formDefId, formId, popupParams);
        }
        /// <summary>
        /// Returns null when the form was created without a containing field value.
        /// </summary>
        public FormData container { get { return containerFieldValue == null ? null : containerFieldValue.formData; } }
        public FormData PopupContainer { get { return base.PopupContainer; } }

        /// <summary>
        /// Each property casts the value stored under its name; a mismatch between name and nested
        /// class throws InvalidCastException, while a null value is returned as null.
        /// </summary>
        public TableNameFieldClass TableName { get { return (TableNameFieldClass)GetFieldValue("TableName"); } }
        public RowFieldsFieldClass RowFields { get { return (RowFieldsFieldClass)GetFieldValue("RowFields"); } }
        public AddRowFieldFieldClass AddRowField { get { return (AddRowFieldFieldClass)GetFieldValue("AddRowField"); } }
        public DeleteRowFieldFieldClass DeleteRowField { get { return (DeleteRowFieldFieldClass)GetFieldValue("DeleteRowField"); } }
        public MoveupRowFieldFieldClass MoveupRowField { get { return (MoveupRowFieldFieldClass)GetFieldValue("MoveupRowField"); } }
        public MoveDownRowFieldFieldClass MoveDownRowField { get { return (MoveDownRowFieldFieldClass)GetFieldValue("MoveDownRowField"); } }
        public PopupFieldsFieldClass PopupFields { get { return (PopupFieldsFieldClass)GetFieldValue("PopupFields"); } }
        public AddPopupFieldFieldClass AddPopupField { get { return (AddPopupFieldFieldClass)GetFieldValue("AddPopupField"); } }
        public DeletePopupFieldFieldClass DeletePopupField { get { return (DeletePopupFieldFieldClass)GetFieldValue("DeletePopupField"); } }
        public MoveupPopupFieldFieldClass MoveupPopupField { get { return (MoveupPopupFieldFieldClass)GetFieldValue("MoveupPopupField"); } }
        public MoveDownPopupFieldFieldClass MoveDownPopupField { get { return (MoveDownPopupFieldFieldClass)GetFieldValue("MoveDownPopupField"); } }
        public FormContainerFieldsFieldClass FormContainerFields { get { return (FormContainerFieldsFieldClass)GetFieldValue("FormContainerFields"); } }
        public AddFieldFieldClass AddField { get { return (AddFieldFieldClass)GetFieldValue("AddField"); } }
        public DeleteFieldFieldClass DeleteField { get { return (DeleteFieldFieldClass)GetFieldValue("DeleteField"); } }
        public MoveupFormContainerFieldFieldClass MoveupFormContainerField { get { return (MoveupFormContainerFieldFieldClass)GetFieldValue("MoveupFormContainerField"); } }
        public MoveDownFormContainerFieldFieldClass MoveDownFormContainerField { get { return (MoveDownFormContainerFieldFieldClass)GetFieldValue("MoveDownFormContainerField"); } }
        /// <summary>
        /// Code, like the add, delete and move fields, maps to a nested class that exposes only
        /// formData.
        /// </summary>
        public CodeFieldClass Code { get { return (CodeFieldClass)GetFieldValue("Code"); } }

        public class TableNameFieldClass : FieldValue {
            public string val { get { return GetFieldString(); } set { SetFieldString(value);} }
			/// <summary>
			/// Forwards to the base property, exposing it through this type with the same value.
			/// </summary>
			public FieldHiddenType Hidden { get { return base.Hidden; } set { base.Hidden = value;} }
            public FormContainerPopupClass formData { get { return (FormContainerPopupClass)base.formData; } }
        }
        public class RowFieldsFieldClass : FormContainerFieldValue {
            /// <summary>
            /// Returns a new List&lt;FieldClass&gt;, casting each stored FormData; a non-FieldClass
            /// element throws InvalidCastException, and changes to the result are kept only after
            /// assigning val.
            /// </summary>
            public List<FieldClass> val { get { List<FormData> l = GetFieldFormContainer(); List<FieldClass> q = new List<FieldClass>(); foreach(FormData i in l) q.Add((FieldClass)i); return q; }
												 // Copies value into a new List<FormData> before
												 // SetFieldFormContainer; a null value throws when
												 // the foreach starts, and an empty list passes an
												 // empty container.
												 set { List<FormData> l = new List<FormData>(); foreach(FieldClass i in value) l.Add((FormData)i); SetFieldFormContainer(l);}
												}
			public FieldHiddenType Hidden { get { return base.Hidden; } set { base.Hidden = value;} }
            public FormContainerPopupClass formData { get { return (FormContainerPopupClass)base.formData; } }
        }
        public class AddRowFieldFieldClass : FieldValue {
            public FormContainerPopupClass formData { get { return (FormContainerPopupClass)base.formData; } }
        }
        public class DeleteRowFieldFieldClass : FieldValue {
            public FormContainerPopupClass formData { get { return (FormContainerPopupClass)base.formData; } }
        }
        public class MoveupRowFieldFieldClass : FieldValue {
            public FormContainerPopupClass formData { get { return (FormContainerPopupClass)base.formData; } }
        }
        public class MoveDownRowFieldFieldClass : FieldValue {
            public FormContainerPopupClass formData { get { return (FormContainerPopupClass)base.formData; } }
        }
        /// <summary>
        /// A second list with the same conversion rules as RowFields.
        /// </summary>
        public class PopupFieldsFieldClass : FormContainerFieldValue {
            /// <summary>
            /// Each read yields a separate copy, so two reads give two distinct list objects.
            /// </summary>
            public List<FieldClass> val { get { List<FormData> l = GetFieldFormContainer(); List<FieldClass> q = new List<FieldClass>(); foreach(FormData i in l) q.Add((FieldClass)i); return q; }
												 set { List<FormData> l = new List<FormData>(); foreach(FieldClass i in value) l.Add((FormData)i); SetFieldFormContainer(l);}
												}
			public FieldHiddenType Hidden { get { return base.Hidden; } set { base.Hidden = value;} }
            public FormContainerPopupClass formData { get { return (FormContainerPopupClass)base.formData; } }
        }
        /// <summary>
        /// Like the other value-less field classes here, it exposes only the typed owner form, with
        /// no val or Hidden accessor.
        /// </summary>
        public class AddPopupFieldFieldClass : FieldValue {
            public FormContainerPopupClass formData { get { return (FormContainerPopupClass)base.formData; } }
        }
        public class DeletePopupFieldFieldClass : FieldValue {
            public FormContainerPopupClass formData { get { return (FormContainerPopupClass)base.formData; } }
        }
        public class MoveupPopupFieldFieldClass : FieldValue {
            public FormContainerPopupClass formData { get { return (FormContainerPopupClass)base.formData; } }
        }
        public class MoveDownPopupFieldFieldClass : FieldValue {
            public FormContainerPopupClass formData { get { return (FormContainerPopupClass)base.formData; } }
        }
        /// <summary>
        /// Same copy-and-cast rules as RowFields and PopupFields on both read and write.
        /// </summary>
        public class FormContainerFieldsFieldClass : FormContainerFieldValue {
            public List<FieldClass> val { get { List<FormData> l = GetFieldFormContainer(); List<FieldClass> q = new List<FieldClass>(); foreach(FormData i in l) q.Add((FieldClass)i); return q; }
												 set { List<FormData> l = new List<FormData>(); foreach(FieldClass i in value) l.Add((FormData)i); SetFieldFormContainer(l);}
												}
			public FieldHiddenType Hidden { get { return base.Hidden; } set { base.Hidden = value;} }
            public FormContainerPopupClass formData { get { return (FormContainerPopupClass)base.formData; } }
        }
        public class AddFieldFieldClass : FieldValue {
            public FormContainerPopupClass formData { get { return (FormContainerPopupClass)base.formData; } }
        }
        public class DeleteFieldFieldClass : FieldValue {
            public FormContainerPopupClass formData { get { return (FormContainerPopupClass)base.formData; } }
        }
        /// <summary>
        /// Exposes only the typed owner form.
        /// </summary>
        public class MoveupFormContainerFieldFieldClass : FieldValue {
            public FormContainerPopupClass formData { get { return (FormContainerPopupClass)base.formData; } }
        }
        public class MoveDownFormContainerFieldFieldClass : FieldValue {
            public FormContainerPopupClass formData { get { return (FormContainerPopupClass)base.formData; } }
        }
        /// <summary>
        /// Also value-less: only the typed owner form is available.
        /// </summary>
        public class CodeFieldClass : FieldValue {
            public FormContainerPopupClass formData { get { return (FormContainerPopupClass)base.formData; } }
        }
    }
}
