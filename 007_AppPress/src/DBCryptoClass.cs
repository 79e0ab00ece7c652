/*
 * Gives typed access to one form definition: both constructors bind the form to formDefId, the
 * static Redirect and Popup hand that same id to a PageData, and four properties fetch named
 * fields from the base FormData and cast them to nested FieldValue types. TableName and ColumnName
 * carry strings, Decrypt carries a bool, and Do has no value accessor. Every nested type casts its
 * formData back to DBCryptoClass, so code holding one field can reach its sibling fields through
 * it.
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
    public class DBCryptoClass : FormData
    {
        /// <summary>
        /// Both constructors and both static helpers pass this id, so a change here moves all of
        /// them to another form definition together.
        /// </summary>
        public const long formDefId = -39656761739;
        public DBCryptoClass(PageData p, FieldValue containerFieldValue) : base(p, formDefId, containerFieldValue) { }
        public DBCryptoClass(PageData p, FieldValue containerFieldValue, String id) : base(p, formDefId, containerFieldValue, id) { }
        /// <summary>
        /// Static, so a caller can navigate to a form of this definition without building an
        /// instance; formId and redirectParams are passed on unchanged.
        /// </summary>
        public static void Redirect(PageData p, String formId, RedirectParams redirectParams)
        {
            p.Redirect(formDefId, formId, redirectParams);
        }
        public static void Popup(PageData p, String formId, PopupParams popupParams)
        {
            p.Popup(formDefId, formId, popupParams);
        }
        /// <summary>
        /// Null when the form was built with a null containerFieldValue, otherwise the FormData
        /// that owns that field.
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
        /// Looks up by the literal name "TableName"; a null lookup result passes through the cast
        /// as null, while a value of another class throws InvalidCastException.
        /// </summary>
        public DBCryptoClass.TableNameFieldClass TableName
        {
            get { return (DBCryptoClass.TableNameFieldClass)this.GetFieldValue("TableName"); }
        }
        public DBCryptoClass.ColumnNameFieldClass ColumnName
        {
            get { return (DBCryptoClass.ColumnNameFieldClass)this.GetFieldValue("ColumnName"); }
        }
        /// <summary>
        /// Follows the same lookup and cast rules as TableName, but the nested type reads a bool.
        /// </summary>
        public DBCryptoClass.DecryptFieldClass Decrypt
        {
            get { return (DBCryptoClass.DecryptFieldClass)this.GetFieldValue("Decrypt"); }
        }
        public DBCryptoClass.DoFieldClass Do
        {
            get { return (DBCryptoClass.DoFieldClass)this.GetFieldValue("Do"); }
        }
        new public class TableNameFieldClass : FieldValue
        {
            public String val
            {
                // No trimming or checking happens here; the string goes to and from the base
                // storage as is.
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
            new public DBCryptoClass formData
            {
                get { return (DBCryptoClass)base.formData; }
            }
        }
        new public class ColumnNameFieldClass : FieldValue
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
            new public DBCryptoClass formData
            {
                get { return (DBCryptoClass)base.formData; }
            }
        }
        new public class DecryptFieldClass : FieldValue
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
            new public DBCryptoClass formData
            {
                get { return (DBCryptoClass)base.formData; }
            }
        }
        new public class DoFieldClass : FieldValue
        {
            new public DBCryptoClass formData
            {
                get { return (DBCryptoClass)base.formData; }
            }
        }
    }
}
