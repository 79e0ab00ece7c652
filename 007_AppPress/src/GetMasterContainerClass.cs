/*
 * Gives typed access to a form definition that declares no fields of its own. It offers two
 * constructors bound to the fixed formDefId, static Redirect and Popup that forward that id to a
 * PageData, the owning container form, and a passthrough of the base PopupContainer.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.Script.Serialization;
using System.Data.SqlClient;

using System.Net.Sockets;

namespace AppPress
{
    public class GetMasterContainerClass : FormData
    {
        public const long formDefId = -39656761738;
        public GetMasterContainerClass(PageData p, FieldValue containerFieldValue) : base(p, formDefId, containerFieldValue) { }
        public GetMasterContainerClass(PageData p, FieldValue containerFieldValue, String id) : base(p, formDefId, containerFieldValue, id) { }
        public static void Redirect(PageData p, String formId, RedirectParams redirectParams)
        {
            p.Redirect(formDefId, formId, redirectParams);
        }
        public static void Popup(PageData p, String formId, PopupParams popupParams)
        {
            p.Popup(formDefId, formId, popupParams);
        }
        /// <summary>
        /// Null when no container field value was given.
        /// </summary>
        public FormData container
        {
            get { return this.containerFieldValue == null ? null : this.containerFieldValue.formData; }
        }
        new public FormData PopupContainer
        {
            get { return base.PopupContainer; }
        }
    }
}
