/*
 * Typed wrapper over a FormData record with a fixed definition id and no named fields. It adds
 * only the two constructors, the static Redirect and Popup helpers that pass that id to PageData,
 * and typed access to the containing and popup forms.
 */
using System.Data.Common;
using MySql.Data.MySqlClient;
using System.Web;


namespace AppPress {
    public class ContainerIdClass : FormData {
        public const long formDefId = -39656761666;
        public ContainerIdClass(PageData p, FieldValue containerFieldValue)
            : base(p, formDefId, containerFieldValue) {
        }
        public ContainerIdClass(PageData p, FieldValue containerFieldValue, string id)
            : base(p, formDefId, containerFieldValue, id) {
        }
        public static void Redirect(PageData p, string formId, RedirectParams redirectParams) {
            p.Redirect(formDefId, formId, redirectParams);
        }
        public static void Popup(PageData p, string formId, PopupParams popupParams) {
            p.Popup(formDefId, formId, popupParams);
        }
        /// <summary>
        /// Null when no containing field value was given; otherwise the form that owns it.
        /// </summary>
        public FormData container { get { return containerFieldValue == null ? null : containerFieldValue.formData; } }
        public FormData PopupContainer { get { return base.PopupContainer; } }
    }
}
