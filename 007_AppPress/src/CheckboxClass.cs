/*
 * Typed wrapper over a FormData record whose definition id is a fixed constant, exposing two
 * boolean fields and a code field by name. Each property fetches the stored FieldValue by its
 * field name and casts it to a nested class whose val reads and writes through GetFieldBool and
 * SetFieldBool. Redirect and Popup send the same constant to PageData, so navigation targets this
 * form definition.
 */
using System.Data.Common;
using MySql.Data.MySqlClient;
using System.Web;


namespace AppPress {
    public class CheckboxClass : FormData {
        /// <summary>
        /// Passed to the base constructor and to PageData navigation, so every use refers to this
        /// one value.
        /// </summary>
        public const long formDefId = -39656761667;
        public CheckboxClass(PageData p, FieldValue containerFieldValue)
            : base(p, formDefId, containerFieldValue) {
        }
        public CheckboxClass(PageData p, FieldValue containerFieldValue, string id)
            : base(p, formDefId, containerFieldValue, id) {
        }
        public static void Redirect(PageData p, string formId, RedirectParams redirectParams) {
            p.Redirect(formDefId, formId, redirectParams);
        }
        public static void Popup(PageData p, string formId, PopupParams popupParams) {
            p.Popup(formDefId, formId, popupParams);
        }
        public FormData container { get { return containerFieldValue == null ? null : containerFieldValue.formData; } }
        /// <summary>
        /// Returns the base class value unchanged, making it reachable through this type.
        /// </summary>
        public FormData PopupContainer { get { return base.PopupContainer; } }

        public StaticFieldClass Static { get { return (StaticFieldClass)GetFieldValue("Static"); } }
        public DoNotSaveInDBFieldClass DoNotSaveInDB { get { return (DoNotSaveInDBFieldClass)GetFieldValue("DoNotSaveInDB"); } }
        public CodeFieldClass Code { get { return (CodeFieldClass)GetFieldValue("Code"); } }

        public class StaticFieldClass : FieldValue {
            public bool val { get { return GetFieldBool(); } set { SetFieldBool(value);} }
			public FieldHiddenType Hidden { get { return base.Hidden; } set { base.Hidden = value;} }
            public CheckboxClass formData { get { return (CheckboxClass)base.formData; } }
        }
        public class DoNotSaveInDBFieldClass : FieldValue {
            public bool val { get { return GetFieldBool(); } set { SetFieldBool(value);} }
			public FieldHiddenType Hidden { get { return base.Hidden; } set { base.Hidden = value;} }
            public CheckboxClass formData { get { return (CheckboxClass)base.formData; } }
        }
        /// <summary>
        /// Carries only the typed owner form; the field has no val or Hidden accessor here.
        /// </summary>
        public class CodeFieldClass : FieldValue {
            public CheckboxClass formData { get { return (CheckboxClass)base.formData; } }
        }
    }
}
