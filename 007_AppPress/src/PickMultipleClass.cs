/*
 * Gives typed access to a form with five valued fields: the bools Static and Required, the
 * pick-one string Style, and the strings TableName and ForeignKey, plus a Code field with no value
 * accessor. Each property fetches its field by literal name from the base FormData and casts it to
 * a nested type. Every nested type casts its formData back to PickMultipleClass, so any field
 * leads to its siblings. The constructors, Redirect and Popup share one fixed definition id.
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
    public class PickMultipleClass : FormData
    {
        /// <summary>
        /// Both constructors and both static helpers pass this id, so they always address the same
        /// form definition.
        /// </summary>
        public const long formDefId = -39656761719;
        public PickMultipleClass(PageData p, FieldValue containerFieldValue) : base(p, formDefId, containerFieldValue) { }
        public PickMultipleClass(PageData p, FieldValue containerFieldValue, String id) : base(p, formDefId, containerFieldValue, id) { }
        public static void Redirect(PageData p, String formId, RedirectParams redirectParams)
        {
            p.Redirect(formDefId, formId, redirectParams);
        }
        public static void Popup(PageData p, String formId, PopupParams popupParams)
        {
            p.Popup(formDefId, formId, popupParams);
        }
        /// <summary>
        /// Null when the form has no container field value; otherwise that field's owning form.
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
        /// Looked up by the literal name "Static"; null from the lookup passes through the cast as
        /// null.
        /// </summary>
        public PickMultipleClass.StaticFieldClass Static
        {
            get { return (PickMultipleClass.StaticFieldClass)this.GetFieldValue("Static"); }
        }
        public PickMultipleClass.RequiredFieldClass Required
        {
            get { return (PickMultipleClass.RequiredFieldClass)this.GetFieldValue("Required"); }
        }
        /// <summary>
        /// Style is the one field here backed by a PickoneFieldValue; the cast throws
        /// InvalidCastException if the base returns another class.
        /// </summary>
        public PickMultipleClass.StyleFieldClass Style
        {
            get { return (PickMultipleClass.StyleFieldClass)this.GetFieldValue("Style"); }
        }
        public PickMultipleClass.TableNameFieldClass TableName
        {
            get { return (PickMultipleClass.TableNameFieldClass)this.GetFieldValue("TableName"); }
        }
        public PickMultipleClass.ForeignKeyFieldClass ForeignKey
        {
            get { return (PickMultipleClass.ForeignKeyFieldClass)this.GetFieldValue("ForeignKey"); }
        }
        public PickMultipleClass.CodeFieldClass Code
        {
            get { return (PickMultipleClass.CodeFieldClass)this.GetFieldValue("Code"); }
        }
        new public class StaticFieldClass : FieldValue
        {
            /// <summary>
            /// A plain bool with no null state, read and written through the base bool accessors.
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
            new public PickMultipleClass formData
            {
                get { return (PickMultipleClass)base.formData; }
            }
        }
        new public class RequiredFieldClass : FieldValue
        {
            /// <summary>
            /// Required uses the same bool accessors; this class only stores the flag and enforces
            /// nothing itself.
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
            new public PickMultipleClass formData
            {
                get { return (PickMultipleClass)base.formData; }
            }
        }
        new public class StyleFieldClass : PickoneFieldValue
        {
            /// <summary>
            /// Although the field derives from PickoneFieldValue, val still reads and writes a
            /// plain string.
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
            new public PickMultipleClass formData
            {
                get { return (PickMultipleClass)base.formData; }
            }
        }
        new public class TableNameFieldClass : FieldValue
        {
            /// <summary>
            /// Stored as free text; nothing in this class validates it.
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
            new public PickMultipleClass formData
            {
                get { return (PickMultipleClass)base.formData; }
            }
        }
        /// <summary>
        /// ForeignKey is likewise stored and returned without checks; this class never combines it
        /// with TableName.
        /// </summary>
        new public class ForeignKeyFieldClass : FieldValue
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
                    // Hides the base Hidden with the same type and forwards both directions, so
                    // the base decides what each FieldHiddenType value does.
                    return base.Hidden;
                }
                set
                {
                    base.Hidden = value;
                }
            }
            new public PickMultipleClass formData
            {
                get { return (PickMultipleClass)base.formData; }
            }
        }
        /// <summary>
        /// Exposes no val or Hidden, only the base FieldValue members and the typed owner.
        /// </summary>
        new public class CodeFieldClass : FieldValue
        {
            new public PickMultipleClass formData
            {
                get { return (PickMultipleClass)base.formData; }
            }
        }
    }
}
