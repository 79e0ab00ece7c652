/*
 * Gives typed access to a form of six string fields: TableName, IdColumnName, DisplayColumnName,
 * SortColumn, ParentFieldName and PickoneId. Each property fetches its field from the base
 * FormData by literal name and casts it to a nested FieldValue type. That type's val reads and
 * writes a string, and its Hidden forwards to the base. Every nested type casts its formData back
 * to GenericGetOptionsFromTableClass, so one field leads to the others. The constructors, Redirect
 * and Popup all use the same fixed definition id.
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
    public class GenericGetOptionsFromTableClass : FormData
    {
        /// <summary>
        /// Changing this value rebinds both constructors and both static helpers at once.
        /// </summary>
        public const long formDefId = -39656761729;
        public GenericGetOptionsFromTableClass(PageData p, FieldValue containerFieldValue) : base(p, formDefId, containerFieldValue) { }
        public GenericGetOptionsFromTableClass(PageData p, FieldValue containerFieldValue, String id) : base(p, formDefId, containerFieldValue, id) { }
        /// <summary>
        /// formId and redirectParams are handed to PageData.Redirect untouched, together with this
        /// class's definition id.
        /// </summary>
        public static void Redirect(PageData p, String formId, RedirectParams redirectParams)
        {
            p.Redirect(formDefId, formId, redirectParams);
        }
        /// <summary>
        /// Mirrors Redirect but calls PageData.Popup with the same definition id.
        /// </summary>
        public static void Popup(PageData p, String formId, PopupParams popupParams)
        {
            p.Popup(formDefId, formId, popupParams);
        }
        /// <summary>
        /// Evaluates to null for a form built with a null containerFieldValue; otherwise reads
        /// formData from that field.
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
        /// The name string must match the one the base stores the field under; a returned value of
        /// another class throws InvalidCastException, and null passes through the cast as null.
        /// </summary>
        public GenericGetOptionsFromTableClass.TableNameFieldClass TableName
        {
            get { return (GenericGetOptionsFromTableClass.TableNameFieldClass)this.GetFieldValue("TableName"); }
        }
        public GenericGetOptionsFromTableClass.IdColumnNameFieldClass IdColumnName
        {
            get { return (GenericGetOptionsFromTableClass.IdColumnNameFieldClass)this.GetFieldValue("IdColumnName"); }
        }
        public GenericGetOptionsFromTableClass.DisplayColumnNameFieldClass DisplayColumnName
        {
            get { return (GenericGetOptionsFromTableClass.DisplayColumnNameFieldClass)this.GetFieldValue("DisplayColumnName"); }
        }
        public GenericGetOptionsFromTableClass.SortColumnFieldClass SortColumn
        {
            get { return (GenericGetOptionsFromTableClass.SortColumnFieldClass)this.GetFieldValue("SortColumn"); }
        }
        public GenericGetOptionsFromTableClass.ParentFieldNameFieldClass ParentFieldName
        {
            get { return (GenericGetOptionsFromTableClass.ParentFieldNameFieldClass)this.GetFieldValue("ParentFieldName"); }
        }
        public GenericGetOptionsFromTableClass.PickoneIdFieldClass PickoneId
        {
            get { return (GenericGetOptionsFromTableClass.PickoneIdFieldClass)this.GetFieldValue("PickoneId"); }
        }
        /// <summary>
        /// All six nested types here derive from plain FieldValue; none of them is a
        /// PickoneFieldValue, unlike the Style fields in the pick forms.
        /// </summary>
        new public class TableNameFieldClass : FieldValue
        {
            public String val
            {
                // The string comes straight from GetFieldString, with no trimming or null
                // replacement in this class.
                get { return this.GetFieldString(); }
                set { this.SetFieldString(value); }
            }

            /// <summary>
            /// Hides the base Hidden with a member of the same type and passes both reads and
            /// writes through, so this class adds no visibility rules.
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
            /// <summary>
            /// The cast throws InvalidCastException if the owning form is not a
            /// GenericGetOptionsFromTableClass.
            /// </summary>
            new public GenericGetOptionsFromTableClass formData
            {
                get { return (GenericGetOptionsFromTableClass)base.formData; }
            }
        }
        new public class IdColumnNameFieldClass : FieldValue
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
            new public GenericGetOptionsFromTableClass formData
            {
                get { return (GenericGetOptionsFromTableClass)base.formData; }
            }
        }
        new public class DisplayColumnNameFieldClass : FieldValue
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
            new public GenericGetOptionsFromTableClass formData
            {
                get { return (GenericGetOptionsFromTableClass)base.formData; }
            }
        }
        /// <summary>
        /// SortColumn is stored as a free string like the others; this class does not check that it
        /// names anything.
        /// </summary>
        new public class SortColumnFieldClass : FieldValue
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
            new public GenericGetOptionsFromTableClass formData
            {
                get { return (GenericGetOptionsFromTableClass)base.formData; }
            }
        }
        /// <summary>
        /// ParentFieldName is likewise only stored and returned here; nothing in this class reads
        /// it.
        /// </summary>
        new public class ParentFieldNameFieldClass : FieldValue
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
            new public GenericGetOptionsFromTableClass formData
            {
                get { return (GenericGetOptionsFromTableClass)base.formData; }
            }
        }
        /// <summary>
        /// PickoneId is held as a string rather than a number, so callers receive text and must
        /// convert it themselves if they need a number.
        /// </summary>
        new public class PickoneIdFieldClass : FieldValue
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
            new public GenericGetOptionsFromTableClass formData
            {
                get { return (GenericGetOptionsFromTableClass)base.formData; }
            }
        }
    }
}
