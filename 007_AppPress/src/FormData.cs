using System;
using System.Collections.Generic;
namespace AppPress
{
    /// <summary>
    /// One record of a form on a page: its id and the values of its fields. The typed wrappers
    /// (ButtonClass and the others) derive from it; each field value is made from the wrapper's
    /// nested FieldNameFieldClass, so that their casts hold.
    /// </summary>
    public class FormData
    {
        internal PageData p;
        public long formDefId;
        public string id;
        /// <summary>
        /// The id the browser knows the form by, when the record got another id since.
        /// </summary>
        public string originalId;
        public FormDef formDef;
        public List<FieldValue> fieldValues = new List<FieldValue>();
        protected internal FieldValue containerFieldValue;
        /// <summary>
        /// The field whose function opened this form.
        /// </summary>
        internal FieldValue callerFieldValue;
        internal int pageStackIndex;
        public bool IsNew { get; internal set; }
        public bool IsDeleted { get; internal set; }

        /// <summary>
        /// A new record with a new id.
        /// </summary>
        public FormData(PageData p, long formDefId, FieldValue containerFieldValue)
            : this(p, formDefId, containerFieldValue, AppPressLogic.GetNewFormId().ToString())
        {
            IsNew = true;
        }
        /// <summary>
        /// The record with the given id; the form data is put on the page.
        /// </summary>
        public FormData(PageData p, long formDefId, FieldValue containerFieldValue, string id)
        {
            this.p = p;
            this.formDefId = formDefId;
            this.id = id;
            this.containerFieldValue = containerFieldValue;
            formDef = p.FindFormDef(formDefId);
            if (formDef == null)
                throw new Exception("Could not find FormDef with Id: " + formDefId);
            pageStackIndex = p.pageStackCount;
            foreach (FormField formField in formDef.formFields)
            {
                Type type = GetType().GetNestedType(formField.fieldName + "FieldClass");
                if (type == null || !type.IsSubclassOf(typeof(FieldValue)))
                    type = formField.Type == FormDefFieldType.FormContainer ? typeof(FormContainerFieldValue)
                        : formField.Type == FormDefFieldType.Pickone ? typeof(PickoneFieldValue) : typeof(FieldValue);
                FieldValue fieldValue = (FieldValue)Activator.CreateInstance(type);
                fieldValue.formField = formField;
                fieldValue.formData = this;
                fieldValues.Add(fieldValue);
            }
            p.formDatas.Add(this);
        }
        /// <summary>
        /// The form that was open when this one was popped up from it.
        /// </summary>
        protected FormData PopupContainer
        {
            get { return callerFieldValue == null ? null : callerFieldValue.formData; }
        }
        public FieldValue GetFieldValue(string fieldName)
        {
            return fieldValues.Find(t => t.formField.fieldName == fieldName);
        }
        public void SetFieldValue(string fieldName, string value)
        {
            GetFieldValue(fieldName).Value = value;
        }
    }
}
