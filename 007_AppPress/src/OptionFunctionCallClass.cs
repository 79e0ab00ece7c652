/*
 * Gives typed access to a form with a single string field, FunctionName, fetched from the base
 * FormData by literal name. The class also provides the fixed-id constructors, static Redirect and
 * Popup, and the owning container form.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.Script.Serialization;
using System.Data.SqlClient;

using System.Net.Sockets;

namespace AppPress
{
    public class OptionFunctionCallClass : FormData
    {
        public const long formDefId = -39656761736;
        public OptionFunctionCallClass(PageData p, FieldValue containerFieldValue) : base(p, formDefId, containerFieldValue) { }
        public OptionFunctionCallClass(PageData p, FieldValue containerFieldValue, String id) : base(p, formDefId, containerFieldValue, id) { }
        public static void Redirect(PageData p, String formId, RedirectParams redirectParams)
        {
            p.Redirect(formDefId, formId, redirectParams);
        }
        public static void Popup(PageData p, String formId, PopupParams popupParams)
        {
            p.Popup(formDefId, formId, popupParams);
        }
        public FormData container
        {
            get { return this.containerFieldValue == null ? null : this.containerFieldValue.formData; }
        }
        new public FormData PopupContainer
        {
            get { return base.PopupContainer; }
        }
        /// <summary>
        /// The cast throws InvalidCastException if the base returns a field of another class under
        /// this name.
        /// </summary>
        public OptionFunctionCallClass.FunctionNameFieldClass FunctionName
        {
            get { return (OptionFunctionCallClass.FunctionNameFieldClass)this.GetFieldValue("FunctionName"); }
        }
        new public class FunctionNameFieldClass : FieldValue
        {
            public String val
            {
                // The value is returned as stored; this class does not check that it names an
                // existing function.
                get { return this.GetFieldString(); }
                set { this.SetFieldString(value); }
            }

            new public FieldHiddenType Hidden
            {
                get
                {
                    return base.Hidden;
                }
                set
                {
                    base.Hidden = value;
                }
            }
            /// <summary>
            /// Casting back lets code holding FunctionName reach the whole form; it throws if the
            /// owner is of another class.
            /// </summary>
            new public OptionFunctionCallClass formData
            {
                get { return (OptionFunctionCallClass)base.formData; }
            }
        }
    }
}
