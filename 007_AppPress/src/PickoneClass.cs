/*
 * Gives typed access to a form with three bool fields (Static, DoNotSaveInDB and Required), two
 * pick-one string fields (Style and Function), a form-container field FunctionDetail holding child
 * forms, and a Code field with no value accessor. Each property fetches its field by literal name
 * from the base FormData and casts it to a nested type. Each nested type casts formData back to
 * PickoneClass. FunctionDetail copies its list on every get and set, so children change only when
 * val is assigned.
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
    public class PickoneClass : FormData
    {
        /// <summary>
        /// Both constructors and the static Redirect and Popup share this id.
        /// </summary>
        public const long formDefId = -39656761711;
        public PickoneClass(PageData p, FieldValue containerFieldValue) : base(p, formDefId, containerFieldValue) { }
        public PickoneClass(PageData p, FieldValue containerFieldValue, String id) : base(p, formDefId, containerFieldValue, id) { }
        public static void Redirect(PageData p, String formId, RedirectParams redirectParams)
        {
            p.Redirect(formDefId, formId, redirectParams);
        }
        public static void Popup(PageData p, String formId, PopupParams popupParams)
        {
            p.Popup(formDefId, formId, popupParams);
        }
        /// <summary>
        /// Yields null when there is no container field value, otherwise the form owning it.
        /// </summary>
        public FormData container
        {
            get { return this.containerFieldValue == null ? null : this.containerFieldValue.formData; }
        }
        new public FormData PopupContainer
        {
            get { return base.PopupContainer; }
        }
        public PickoneClass.StaticFieldClass Static
        {
            get { return (PickoneClass.StaticFieldClass)this.GetFieldValue("Static"); }
        }
        /// <summary>
        /// The cast throws InvalidCastException if the field stored under "DoNotSaveInDB" is of
        /// another class; a null result passes through.
        /// </summary>
        public PickoneClass.DoNotSaveInDBFieldClass DoNotSaveInDB
        {
            get { return (PickoneClass.DoNotSaveInDBFieldClass)this.GetFieldValue("DoNotSaveInDB"); }
        }
        public PickoneClass.RequiredFieldClass Required
        {
            get { return (PickoneClass.RequiredFieldClass)this.GetFieldValue("Required"); }
        }
        public PickoneClass.StyleFieldClass Style
        {
            get { return (PickoneClass.StyleFieldClass)this.GetFieldValue("Style"); }
        }
        /// <summary>
        /// Function, like Style, is typed as a PickoneFieldValue subclass rather than a plain
        /// FieldValue.
        /// </summary>
        public PickoneClass.FunctionFieldClass Function
        {
            get { return (PickoneClass.FunctionFieldClass)this.GetFieldValue("Function"); }
        }
        public PickoneClass.FunctionDetailFieldClass FunctionDetail
        {
            get { return (PickoneClass.FunctionDetailFieldClass)this.GetFieldValue("FunctionDetail"); }
        }
        public PickoneClass.CodeFieldClass Code
        {
            get { return (PickoneClass.CodeFieldClass)this.GetFieldValue("Code"); }
        }
        new public class StaticFieldClass : FieldValue
        {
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
            new public PickoneClass formData
            {
                get { return (PickoneClass)base.formData; }
            }
        }
        new public class DoNotSaveInDBFieldClass : FieldValue
        {
            /// <summary>
            /// A non-nullable bool, so this flag is always true or false when read; this class does
            /// not act on it.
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
            new public PickoneClass formData
            {
                get { return (PickoneClass)base.formData; }
            }
        }
        new public class RequiredFieldClass : FieldValue
        {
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
            new public PickoneClass formData
            {
                get { return (PickoneClass)base.formData; }
            }
        }
        new public class StyleFieldClass : PickoneFieldValue
        {
            /// <summary>
            /// val reads and writes a string even though the base class is PickoneFieldValue.
            /// </summary>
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
            new public PickoneClass formData
            {
                get { return (PickoneClass)base.formData; }
            }
        }
        new public class FunctionFieldClass : PickoneFieldValue
        {
            /// <summary>
            /// The string is passed through without validation in this class.
            /// </summary>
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
            new public PickoneClass formData
            {
                get { return (PickoneClass)base.formData; }
            }
        }
        new public class FunctionDetailFieldClass : FormContainerFieldValue
        {
            new public List<FormData> val
            {
                // Every read returns a new list copied from GetFieldFormContainer, so adding to it
                // leaves the field unchanged. Example: FunctionDetail.val.Add(f) is lost; take val
                // into a local list, add f, then assign the list back to store it.
                get { List<FormData> rs = this.GetFieldFormContainer(); List<FormData> retList = new List<FormData>(); foreach (FormData r in rs) retList.Add(r); return retList; }
                // A null assignment throws NullReferenceException in the foreach before anything
                // is stored; an empty list stores an empty container.
                set { List<FormData> ls = new List<FormData>(); foreach (FormData v in value) ls.Add(v); this.SetFieldFormContainer(ls); }
            }

            /// <summary>
            /// Hides the base Hidden with a member of the same type and forwards both directions,
            /// so the base alone interprets the FieldHiddenType value.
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
            new public PickoneClass formData
            {
                get { return (PickoneClass)base.formData; }
            }
        }
        /// <summary>
        /// Code has no val or Hidden here, so only the base FieldValue members and this typed owner
        /// apply.
        /// </summary>
        new public class CodeFieldClass : FieldValue
        {
            /// <summary>
            /// The cast throws InvalidCastException if the owning form is not a PickoneClass.
            /// </summary>
            new public PickoneClass formData
            {
                get { return (PickoneClass)base.formData; }
            }
        }
    }
}
