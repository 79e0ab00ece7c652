/*
 * Gives typed access to a form with two fields, a nullable decimal PagingSize and a bool
 * HidePaging, each fetched from the base FormData by literal name and cast to a nested FieldValue
 * type. The class also holds the fixed definition id used by its constructors and by the static
 * Redirect and Popup, and it exposes the owning container form.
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
    public class FormContainerSortingPagingClass : FormData
    {
        public const long formDefId = -39656761726;
        public FormContainerSortingPagingClass(PageData p, FieldValue containerFieldValue) : base(p, formDefId, containerFieldValue) { }
        public FormContainerSortingPagingClass(PageData p, FieldValue containerFieldValue, String id) : base(p, formDefId, containerFieldValue, id) { }
        public static void Redirect(PageData p, String formId, RedirectParams redirectParams)
        {
            p.Redirect(formDefId, formId, redirectParams);
        }
        public static void Popup(PageData p, String formId, PopupParams popupParams)
        {
            p.Popup(formDefId, formId, popupParams);
        }
        /// <summary>
        /// Null when there is no container field value.
        /// </summary>
        public FormData container
        {
            get { return this.containerFieldValue == null ? null : this.containerFieldValue.formData; }
        }
        new public FormData PopupContainer
        {
            get { return base.PopupContainer; }
        }
        /// <summary>
        /// A returned field of any other class makes this cast throw InvalidCastException.
        /// </summary>
        public FormContainerSortingPagingClass.PagingSizeFieldClass PagingSize
        {
            get { return (FormContainerSortingPagingClass.PagingSizeFieldClass)this.GetFieldValue("PagingSize"); }
        }
        public FormContainerSortingPagingClass.HidePagingFieldClass HidePaging
        {
            get { return (FormContainerSortingPagingClass.HidePagingFieldClass)this.GetFieldValue("HidePaging"); }
        }
        new public class PagingSizeFieldClass : FieldValue
        {
            /// <summary>
            /// Decimal? lets null pass through in both directions, so readers must handle null
            /// before doing arithmetic on the value.
            /// </summary>
            public Decimal? val
            {
                get { return this.GetFieldDecimal(); }
                set { this.SetFieldDecimal(value); }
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
            /// The cast throws InvalidCastException if the owning form is of another class.
            /// </summary>
            new public FormContainerSortingPagingClass formData
            {
                get { return (FormContainerSortingPagingClass)base.formData; }
            }
        }
        new public class HidePagingFieldClass : FieldValue
        {
            /// <summary>
            /// Unlike PagingSize, this value is a non-nullable bool, so there is no null case to
            /// handle here.
            /// </summary>
            public bool val
            {
                get { return this.GetFieldBool(); }
                set { this.SetFieldBool(value); }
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
            new public FormContainerSortingPagingClass formData
            {
                get { return (FormContainerSortingPagingClass)base.formData; }
            }
        }
    }
}
