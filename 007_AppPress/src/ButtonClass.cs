/*
 * Typed wrapper over a FormData record with a fixed definition id, exposing a style picked from a
 * list, a shortcut string and a code field. Field properties look up the stored value by name and
 * cast it to a nested class. That class forwards val and Hidden to FieldValue helpers, and
 * Redirect and Popup hand the same id to PageData.
 */
using System.Data.Common;
using MySql.Data.MySqlClient;
using System.Web;


namespace AppPress {
    public class ButtonClass : FormData {
        public const long formDefId = -39656761658;
        public ButtonClass(PageData p, FieldValue containerFieldValue)
            : base(p, formDefId, containerFieldValue) {
        }
        public ButtonClass(PageData p, FieldValue containerFieldValue, string id)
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
        /// another type; a null passes through as null.
        /// </summary>
        public StyleFieldClass Style { get { return (StyleFieldClass)GetFieldValue("Style"); } }
        public ShortcutFieldClass Shortcut { get { return (ShortcutFieldClass)GetFieldValue("Shortcut"); } }
        public CodeFieldClass Code { get { return (CodeFieldClass)GetFieldValue("Code"); } }

        public class StyleFieldClass : PickoneFieldValue {
            public string val { get { return GetFieldString(); } set { SetFieldString(value);} }
			public FieldHiddenType Hidden { get { return base.Hidden; } set { base.Hidden = value;} }
            public ButtonClass formData { get { return (ButtonClass)base.formData; } }
        }
        public class ShortcutFieldClass : FieldValue {
            public string val { get { return GetFieldString(); } set { SetFieldString(value);} }
			public FieldHiddenType Hidden { get { return base.Hidden; } set { base.Hidden = value;} }
            public ButtonClass formData { get { return (ButtonClass)base.formData; } }
        }
        /// <summary>
        /// Offers only the typed owner form, with no val or Hidden accessor.
        /// </summary>
        public class CodeFieldClass : FieldValue {
            public ButtonClass formData { get { return (ButtonClass)base.formData; } }
        }
    }
}
