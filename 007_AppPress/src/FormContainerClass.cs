/*
 * Gives typed access to a form whose fields are a pick-one string DomainFunction, two
 * form-container fields that hold lists of child forms, and five fields with no value accessor.
 * Field properties fetch by literal name from the base FormData and cast to nested types, each of
 * which casts its formData back to FormContainerClass. Both container fields copy lists on get and
 * on set, so the stored children change only when val is assigned. FormContainerFields also
 * requires every child to be a FieldClass.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.Script.Serialization;
using System.Data.SqlClient;

using System.Net.Sockets;

namespace AppPress
{
    public class FormContainerClass : FormData
    {
        public const long formDefId = -39656761702;
        public FormContainerClass(PageData p, FieldValue containerFieldValue) : base(p, formDefId, containerFieldValue) { }
        public FormContainerClass(PageData p, FieldValue containerFieldValue, String id) : base(p, formDefId, containerFieldValue, id) { }
        public static void Redirect(PageData p, String formId, RedirectParams redirectParams)
        {
            p.Redirect(formDefId, formId, redirectParams);
        }
        public static void Popup(PageData p, String formId, PopupParams popupParams)
        {
            p.Popup(formDefId, formId, popupParams);
        }
        /// <summary>
        /// Null when constructed without a container field value; otherwise the form owning that
        /// field.
        /// </summary>
        public FormData container
        {
            get { return this.containerFieldValue == null ? null : this.containerFieldValue.formData; }
        }
        new public FormData PopupContainer
        {
            get { return base.PopupContainer; }
        }
        public FormContainerClass.DomainFunctionFieldClass DomainFunction
        {
            get { return (FormContainerClass.DomainFunctionFieldClass)this.GetFieldValue("DomainFunction"); }
        }
        public FormContainerClass.DomainFunctionParameterFieldClass DomainFunctionParameter
        {
            get { return (FormContainerClass.DomainFunctionParameterFieldClass)this.GetFieldValue("DomainFunctionParameter"); }
        }
        /// <summary>
        /// The cast to the nested type throws InvalidCastException if the base returns a field of a
        /// different class for this name.
        /// </summary>
        public FormContainerClass.FormContainerFieldsFieldClass FormContainerFields
        {
            get { return (FormContainerClass.FormContainerFieldsFieldClass)this.GetFieldValue("FormContainerFields"); }
        }
        public FormContainerClass.AddFieldFieldClass AddField
        {
            get { return (FormContainerClass.AddFieldFieldClass)this.GetFieldValue("AddField"); }
        }
        public FormContainerClass.DeleteFieldFieldClass DeleteField
        {
            get { return (FormContainerClass.DeleteFieldFieldClass)this.GetFieldValue("DeleteField"); }
        }
        public FormContainerClass.MoveupPopupFieldFieldClass MoveupPopupField
        {
            get { return (FormContainerClass.MoveupPopupFieldFieldClass)this.GetFieldValue("MoveupPopupField"); }
        }
        public FormContainerClass.MoveDownPopupFieldFieldClass MoveDownPopupField
        {
            get { return (FormContainerClass.MoveDownPopupFieldFieldClass)this.GetFieldValue("MoveDownPopupField"); }
        }
        public FormContainerClass.CodeFieldClass Code
        {
            get { return (FormContainerClass.CodeFieldClass)this.GetFieldValue("Code"); }
        }
        /// <summary>
        /// Derives from PickoneFieldValue rather than plain FieldValue, yet its val still reads and
        /// writes a string through the base accessors.
        /// </summary>
        new public class DomainFunctionFieldClass : PickoneFieldValue
        {
            public String val
            {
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
            new public FormContainerClass formData
            {
                get { return (FormContainerClass)base.formData; }
            }
        }
        new public class DomainFunctionParameterFieldClass : FormContainerFieldValue
        {
            new public List<FormData> val
            {
                // Each read builds a fresh list, so Add or Remove on the result never reaches the
                // field. Example: DomainFunctionParameter.val.Add(f) is lost, while var l =
                // DomainFunctionParameter.val; l.Add(f); DomainFunctionParameter.val = l; stores
                // f.
                get { List<FormData> rs = this.GetFieldFormContainer(); List<FormData> retList = new List<FormData>(); foreach (FormData r in rs) retList.Add(r); return retList; }
                // A null value throws NullReferenceException in the foreach before
                // SetFieldFormContainer runs; an empty list is passed on as an empty container.
                set { List<FormData> ls = new List<FormData>(); foreach (FormData v in value) ls.Add(v); this.SetFieldFormContainer(ls); }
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
            new public FormContainerClass formData
            {
                get { return (FormContainerClass)base.formData; }
            }
        }
        new public class FormContainerFieldsFieldClass : FormContainerFieldValue
        {
            /// <summary>
            /// The same copying rules hold here, with the element type narrowed to FieldClass.
            /// </summary>
            new public List<FieldClass> val
            {
                // Casts every stored child to FieldClass, so a single child of another FormData
                // type makes the whole read throw InvalidCastException.
                get { List<FormData> rs = this.GetFieldFormContainer(); List<FieldClass> retList = new List<FieldClass>(); foreach (FormData r in rs) retList.Add((FieldClass)r); return retList; }
                // Each FieldClass is widened back to FormData because SetFieldFormContainer takes
                // a List<FormData>.
                set { List<FormData> ls = new List<FormData>(); foreach (FieldClass v in value) ls.Add((FormData)v); this.SetFieldFormContainer(ls); }
            }

            /// <summary>
            /// Hides the base Hidden with a member of the same type and forwards both get and set
            /// to it, so the visibility rules are the base's.
            /// </summary>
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
            new public FormContainerClass formData
            {
                get { return (FormContainerClass)base.formData; }
            }
        }
        /// <summary>
        /// Like DeleteField, MoveupPopupField, MoveDownPopupField and Code below, this field has no
        /// val or Hidden of its own; only the base members and the typed owner are available.
        /// </summary>
        new public class AddFieldFieldClass : FieldValue
        {
            new public FormContainerClass formData
            {
                get { return (FormContainerClass)base.formData; }
            }
        }
        new public class DeleteFieldFieldClass : FieldValue
        {
            new public FormContainerClass formData
            {
                get { return (FormContainerClass)base.formData; }
            }
        }
        new public class MoveupPopupFieldFieldClass : FieldValue
        {
            new public FormContainerClass formData
            {
                get { return (FormContainerClass)base.formData; }
            }
        }
        new public class MoveDownPopupFieldFieldClass : FieldValue
        {
            new public FormContainerClass formData
            {
                get { return (FormContainerClass)base.formData; }
            }
        }
        new public class CodeFieldClass : FieldValue
        {
            new public FormContainerClass formData
            {
                get { return (FormContainerClass)base.formData; }
            }
        }
    }
}
