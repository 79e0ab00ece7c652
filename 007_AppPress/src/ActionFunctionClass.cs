/*
 * Typed wrapper over a FormData record whose definition id is a fixed constant, giving named
 * access to three fields: a boolean, a string picked from a list, and a container of nested forms.
 * Each field property asks the base class for the value stored under its name and casts it to a
 * nested class. That nested class's val, Hidden and formData members forward to FieldValue
 * helpers. The static Redirect and Popup hand the same constant to PageData, so navigation to this
 * form definition needs no instance.
 */
using System.Collections.Generic;
using System.Data.Common;
using MySql.Data.MySqlClient;
using System.Web;


namespace AppPress {
    public class ActionFunctionClass : FormData {
        /// <summary>
        /// Shared by both constructors and both static helpers; changing it changes which form
        /// definition all of them refer to.
        /// </summary>
        public const long formDefId = -39656761662;
        public ActionFunctionClass(PageData p, FieldValue containerFieldValue)
            : base(p, formDefId, containerFieldValue) {
        }
        public ActionFunctionClass(PageData p, FieldValue containerFieldValue, string id)
            : base(p, formDefId, containerFieldValue, id) {
        }
        public static void Redirect(PageData p, string formId, RedirectParams redirectParams) {
            p.Redirect(formDefId, formId, redirectParams);
        }
        public static void Popup(PageData p, string formId, PopupParams popupParams) {
            p.Popup(formDefId, formId, popupParams);
        }
        /// <summary>
        /// Null when the form was built without a containing field value; otherwise the form that
        /// owns that field value.
        /// </summary>
        public FormData container { get { return containerFieldValue == null ? null : containerFieldValue.formData; } }
        public FormData PopupContainer { get { return base.PopupContainer; } }

        /// <summary>
        /// The explicit cast throws InvalidCastException if the value stored under this name is of
        /// another type, while a null value comes back as null.
        /// </summary>
        public SelectRowFieldClass SelectRow { get { return (SelectRowFieldClass)GetFieldValue("SelectRow"); } }
        public FormIdFieldClass FormId { get { return (FormIdFieldClass)GetFieldValue("FormId"); } }
        public FunctionParametersFieldClass FunctionParameters { get { return (FunctionParametersFieldClass)GetFieldValue("FunctionParameters"); } }

        public class SelectRowFieldClass : FieldValue {
            public bool val { get { return GetFieldBool(); } set { SetFieldBool(value);} }
			public FieldHiddenType Hidden { get { return base.Hidden; } set { base.Hidden = value;} }
            public ActionFunctionClass formData { get { return (ActionFunctionClass)base.formData; } }
        }
        public class FormIdFieldClass : PickoneFieldValue {
            public string val { get { return GetFieldString(); } set { SetFieldString(value);} }
			public FieldHiddenType Hidden { get { return base.Hidden; } set { base.Hidden = value;} }
            public ActionFunctionClass formData { get { return (ActionFunctionClass)base.formData; } }
        }
        public class FunctionParametersFieldClass : FormContainerFieldValue {
            /// <summary>
            /// Returns a fresh list filled from the container's items, so adding to or removing
            /// from the result does not touch the list GetFieldFormContainer returned; assign val
            /// to store a change.
            /// </summary>
            public List<FormData> val { get { List<FormData> l = GetFieldFormContainer(); List<FormData> q = new List<FormData>(); foreach(FormData i in l) q.Add(i); return q; }
												 // Copies value into a new list before storing it; a
												 // null value throws when the foreach starts.
												 set { List<FormData> l = new List<FormData>(); foreach(FormData i in value) l.Add(i); SetFieldFormContainer(l);}
												}
			public FieldHiddenType Hidden { get { return base.Hidden; } set { base.Hidden = value;} }
            public ActionFunctionClass formData { get { return (ActionFunctionClass)base.formData; } }
        }
    }
}
