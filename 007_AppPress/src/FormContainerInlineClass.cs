/*
 * Typed wrapper over a FormData record with a fixed definition id, describing a container by a
 * table name, two lists of nested field forms and a set of fields with no value accessor. Each
 * named property fetches the stored FieldValue by its name and casts it to a nested class. The two
 * list fields convert between the base class's List<FormData> and List<FieldClass> in both
 * directions. Static Redirect and Popup pass the fixed id to PageData, and container and
 * PopupContainer give typed access to surrounding forms.
 */
using System.Collections.Generic;
using System.Data.Common;
using MySql.Data.MySqlClient;
using System.Web;


namespace AppPress {
    public class FormContainerInlineClass : FormData {
        /// <summary>
        /// Used by both constructors and by Redirect and Popup, so all of them address the same
        /// form definition.
        /// </summary>
        public const long formDefId = -39656761689;
        public FormContainerInlineClass(PageData p, FieldValue containerFieldValue)
            : base(p, formDefId, containerFieldValue) {
        }
        public FormContainerInlineClass(PageData p, FieldValue containerFieldValue, string id)
            : base(p, formDefId, containerFieldValue, id) {
        }
        /// <summary>
        /// Static, so navigation to this definition needs only the PageData and the target form id,
        /// not an instance.
        /// </summary>
        public static void Redirect(PageData p, string formId, RedirectParams redirectParams) {
            p.Redirect(formDefId, formId, redirectParams);
        }
        public static void Popup(PageData p, string formId, PopupParams popupParams) {
            p.Popup(formDefId, formId, popupParams);
        }
        public FormData container { get { return containerFieldValue == null ? null : containerFieldValue.formData; } }
        public FormData PopupContainer { get { return base.PopupContainer; } }

        /// <summary>
        /// Every property here uses an explicit cast, which throws InvalidCastException if the
        /// value stored under the name is of another nested type; each name string must match the
        /// class it is cast to.
        /// </summary>
        public TableNameFieldClass TableName { get { return (TableNameFieldClass)GetFieldValue("TableName"); } }
        public RowFieldsFieldClass RowFields { get { return (RowFieldsFieldClass)GetFieldValue("RowFields"); } }
        public AddRowFieldFieldClass AddRowField { get { return (AddRowFieldFieldClass)GetFieldValue("AddRowField"); } }
        public DeleteRowFieldFieldClass DeleteRowField { get { return (DeleteRowFieldFieldClass)GetFieldValue("DeleteRowField"); } }
        public MoveupRowFieldFieldClass MoveupRowField { get { return (MoveupRowFieldFieldClass)GetFieldValue("MoveupRowField"); } }
        public MoveDownRowFieldFieldClass MoveDownRowField { get { return (MoveDownRowFieldFieldClass)GetFieldValue("MoveDownRowField"); } }
        public FormContainerFieldsFieldClass FormContainerFields { get { return (FormContainerFieldsFieldClass)GetFieldValue("FormContainerFields"); } }
        public AddFieldFieldClass AddField { get { return (AddFieldFieldClass)GetFieldValue("AddField"); } }
        public DeleteFieldFieldClass DeleteField { get { return (DeleteFieldFieldClass)GetFieldValue("DeleteField"); } }
        public MoveupPopupFieldFieldClass MoveupPopupField { get { return (MoveupPopupFieldFieldClass)GetFieldValue("MoveupPopupField"); } }
        public MoveDownPopupFieldFieldClass MoveDownPopupField { get { return (MoveDownPopupFieldFieldClass)GetFieldValue("MoveDownPopupField"); } }
        public CodeFieldClass Code { get { return (CodeFieldClass)GetFieldValue("Code"); } }

        public class TableNameFieldClass : FieldValue {
            public string val { get { return GetFieldString(); } set { SetFieldString(value);} }
			public FieldHiddenType Hidden { get { return base.Hidden; } set { base.Hidden = value;} }
            public FormContainerInlineClass formData { get { return (FormContainerInlineClass)base.formData; } }
        }
        public class RowFieldsFieldClass : FormContainerFieldValue {
            /// <summary>
            /// Builds a new List&lt;FieldClass&gt;, casting each stored FormData; any element that
            /// is not a FieldClass throws InvalidCastException, and edits to the returned list are
            /// not stored until val is assigned.
            /// </summary>
            public List<FieldClass> val { get { List<FormData> l = GetFieldFormContainer(); List<FieldClass> q = new List<FieldClass>(); foreach(FormData i in l) q.Add((FieldClass)i); return q; }
												 // Upcasts each FieldClass into a fresh
												 // List<FormData> for SetFieldFormContainer; a null
												 // value throws when the foreach starts, and an empty
												 // list passes an empty container.
												 set { List<FormData> l = new List<FormData>(); foreach(FieldClass i in value) l.Add((FormData)i); SetFieldFormContainer(l);}
												}
			public FieldHiddenType Hidden { get { return base.Hidden; } set { base.Hidden = value;} }
            public FormContainerInlineClass formData { get { return (FormContainerInlineClass)base.formData; } }
        }
        /// <summary>
        /// Like the other value-less field classes below, it exposes only the typed owner form,
        /// with no val or Hidden accessor.
        /// </summary>
        public class AddRowFieldFieldClass : FieldValue {
            public FormContainerInlineClass formData { get { return (FormContainerInlineClass)base.formData; } }
        }
        public class DeleteRowFieldFieldClass : FieldValue {
            public FormContainerInlineClass formData { get { return (FormContainerInlineClass)base.formData; } }
        }
        public class MoveupRowFieldFieldClass : FieldValue {
            public FormContainerInlineClass formData { get { return (FormContainerInlineClass)base.formData; } }
        }
        public class MoveDownRowFieldFieldClass : FieldValue {
            public FormContainerInlineClass formData { get { return (FormContainerInlineClass)base.formData; } }
        }
        public class FormContainerFieldsFieldClass : FormContainerFieldValue {
            /// <summary>
            /// Same conversion as RowFields: a copied, element-cast list on read and an upcast copy
            /// on write, so both lists follow the same rules.
            /// </summary>
            public List<FieldClass> val { get { List<FormData> l = GetFieldFormContainer(); List<FieldClass> q = new List<FieldClass>(); foreach(FormData i in l) q.Add((FieldClass)i); return q; }
												 set { List<FormData> l = new List<FormData>(); foreach(FieldClass i in value) l.Add((FormData)i); SetFieldFormContainer(l);}
												}
			public FieldHiddenType Hidden { get { return base.Hidden; } set { base.Hidden = value;} }
            public FormContainerInlineClass formData { get { return (FormContainerInlineClass)base.formData; } }
        }
        public class AddFieldFieldClass : FieldValue {
            public FormContainerInlineClass formData { get { return (FormContainerInlineClass)base.formData; } }
        }
        public class DeleteFieldFieldClass : FieldValue {
            public FormContainerInlineClass formData { get { return (FormContainerInlineClass)base.formData; } }
        }
        public class MoveupPopupFieldFieldClass : FieldValue {
            public FormContainerInlineClass formData { get { return (FormContainerInlineClass)base.formData; } }
        }
        public class MoveDownPopupFieldFieldClass : FieldValue {
            public FormContainerInlineClass formData { get { return (FormContainerInlineClass)base.formData; } }
        }
        /// <summary>
        /// Exposes only the typed owner form.
        /// </summary>
        public class CodeFieldClass : FieldValue {
            public FormContainerInlineClass formData { get { return (FormContainerInlineClass)base.formData; } }
        }
    }
}
