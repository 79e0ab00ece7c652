using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Web;
namespace AppPress
{
    /// <summary>
    /// The page of one request ("p"): its form datas, the client actions queued for the browser
    /// and the field whose function is running. Sent to the browser as JSON, which appPress.js
    /// reads as p.
    /// </summary>
    [DataContract]
    public class PageData
    {
        /// <summary>
        /// Skins by file name, for PopupParams.SkinFileName.
        /// </summary>
        public static Dictionary<string, string> skins = new Dictionary<string, string>();
        public HttpRequest Request;
        public HttpResponse Response;
        public SessionData sessionData;
        /// <summary>
        /// The server function the browser called (query functionCall), null on a page load.
        /// </summary>
        [DataMember]
        internal string functionCall;
        internal CallReasonType CallReason = CallReasonType.PageLoad;
        /// <summary>
        /// The field whose function runs; skins are compiled for the form of this field.
        /// </summary>
        internal FieldValue fieldValue;
        internal FormData rootFormData;
        internal ServerFunction serverFunction;
        internal Site site = new Site();
        [DataMember]
        internal int pageStackCount;
        internal List<FormData> formDatas = new List<FormData>();
        [DataMember]
        public List<AppPressResponse> appPressResponse = new List<AppPressResponse>();
        internal StringBuilder JsStr = new StringBuilder();
        internal List<string> LinksGenerated = new List<string>();

        public PageData(HttpRequest Request, HttpResponse Response, SessionData sessionData)
        {
            this.Request = Request;
            this.Response = Response;
            this.sessionData = sessionData;
            functionCall = Request.QueryString["functionCall"];
        }

        internal FormDef FindFormDef(long formDefId)
        {
            return FormDef.formDefs.Find(t => t.id == formDefId);
        }
        internal FormDef FindFormDef(string formName)
        {
            return FormDef.formDefs.Find(t => t.formName == formName);
        }
        /// <summary>
        /// The form data of the page with this definition and id, else a new one with this id;
        /// formDef, when given, is used instead of the definition with formDefId. The form data
        /// is made from the typed wrapper of its definition when there is one.
        /// </summary>
        internal FormData LoadFormData(long formDefId, string formId, FieldValue containerFieldValue, FieldValue callerFieldValue, FormDef formDef)
        {
            if (formDef == null)
                formDef = FindFormDef(formDefId);
            FormData formData = formDatas.Find(t => t.formDefId == formDef.id && t.id == formId);
            if (formData == null)
            {
                Type type = typeof(FormData).Assembly.GetTypes().FirstOrDefault(t => t.IsSubclassOf(typeof(FormData))
                    && t.GetField("formDefId", BindingFlags.Public | BindingFlags.Static) != null
                    && (long)t.GetField("formDefId", BindingFlags.Public | BindingFlags.Static).GetValue(null) == formDef.id);
                formData = type == null ? new FormData(this, formDef.id, containerFieldValue, formId)
                    : (FormData)Activator.CreateInstance(type, this, containerFieldValue, formId);
                formData.IsNew = true;
            }
            formData.callerFieldValue = callerFieldValue;
            return formData;
        }
        /// <summary>
        /// Puts the forms contained in formData's container fields on the page, with their
        /// container set, down to the last level.
        /// </summary>
        internal void CalcFormDatas(FormData formData, FieldValue fieldValue, bool all)
        {
            foreach (FieldValue f in formData.fieldValues)
            {
                FormContainerFieldValue container = f as FormContainerFieldValue;
                if (container == null || (!all && f != fieldValue))
                    continue;
                foreach (FormData row in container.GetContainedFormDatas())
                {
                    row.containerFieldValue = container;
                    if (!formDatas.Contains(row))
                        formDatas.Add(row);
                    CalcFormDatas(row, null, true);
                }
            }
        }
        /// <summary>
        /// The url of a form; a record id is posted, not put in the url.
        /// </summary>
        internal string GetUrl(string formName, string id, RedirectParams redirectParams)
        {
            if (id != null)
                redirectParams.postParams["id"] = id;
            return Util.GetBaseUrl(Request) + "index.aspx?formDef=" + HttpUtility.UrlEncode(formName);
        }
        /// <summary>
        /// Script put where the skin has the bottom marker: the keyboard shortcuts of the visible
        /// buttons of the form.
        /// </summary>
        internal string GetBottomScript()
        {
            StringBuilder s = new StringBuilder();
            foreach (FieldValue f in fieldValue.formData.fieldValues)
                if (f.formField.Type == FormDefFieldType.Button && f.formField.Shortcut != null && f.Hidden == FieldHiddenType.None)
                    s.Append("shortcut.add(\"" + f.formField.Shortcut + "\",function(){HandleShortcut($(\"#\"+JQueryEscape(\"" + GetHtmlId(f) + "\")));});\n");
            return s.Length == 0 ? "" : "<script>" + s + "</script>";
        }
        internal string TryGetFunctionParameterValue(string name)
        {
            ServerFunctionParameter parameter = serverFunction.Parameters.Find(t => t.Name == name);
            return parameter == null ? null : parameter.Value;
        }
        /// <summary>
        /// Queues a Redirect to the form for the browser.
        /// </summary>
        public void Redirect(long formDefId, string formId, RedirectParams redirectParams)
        {
            appPressResponse.Add(AppPressResponse.Redirect(this, formDefId, formId, redirectParams));
        }
        /// <summary>
        /// Queues a Popup of the form for the browser; a null formId opens a new record.
        /// </summary>
        public void Popup(long formDefId, string formId, PopupParams popupParams)
        {
            appPressResponse.Add(AppPressResponse.Popup(this, FindFormDef(formDefId), formId, popupParams));
        }

        // Called from skins as <!--@p.Name("FieldName")@-->, for the form of p.fieldValue.
        FieldValue Field(string fieldName)
        {
            FieldValue f = fieldValue.formData.GetFieldValue(fieldName);
            if (f == null)
                throw new Exception("Could not find Field: " + fieldName + " in FormDef: " + fieldValue.formData.formDef.formName);
            return f;
        }
        string GetHtmlId(FieldValue f)
        {
            return "AppPress:" + (int)f.formField.Type + ":" + f.formData.formDefId + ":" + f.formField.id + ":" + f.formData.id;
        }
        public string GetHtmlId(string fieldName)
        {
            return GetHtmlId(Field(fieldName));
        }
        public string GetHtmlContainerId(string fieldName)
        {
            FieldValue f = Field(fieldName);
            return "fieldContainer:" + f.formData.formDefId + ":" + f.formField.id + ":" + f.formData.id;
        }
        public string GetHtmlErrorId(string fieldName)
        {
            FieldValue f = Field(fieldName);
            return "error:" + f.formData.formDefId + ":" + f.formField.id + ":" + f.formData.id;
        }
        public string GetHtmlFormErrorId()
        {
            return "_FormError:" + fieldValue.formData.formDefId + ":" + fieldValue.formData.id;
        }
        public string GetHtmlOnClick(string fieldName)
        {
            return Field(fieldName).GetHtmlOnClick(this);
        }
        public string GetHtmlOnChange(string fieldName)
        {
            Field(fieldName);
            return "OnChange(this)";
        }
        public string GetFieldValue(string fieldName)
        {
            return HttpUtility.HtmlEncode(Field(fieldName).Value);
        }
        /// <summary>
        /// The options of a pick-one field; the built-in forms name no option function, so the
        /// chosen value is the only option.
        /// </summary>
        public string GetHtmlOptions(string fieldName)
        {
            string value = HttpUtility.HtmlEncode(Field(fieldName).Value);
            return value == null ? "" : "<option value='" + value + "' selected='selected'>" + value + "</option>";
        }
        public string SetChecked(string fieldName)
        {
            FieldValue f = Field(fieldName);
            if (f.Value != "1")
                return "";
            return "<script>$(\"#\"+JQueryEscape(\"" + GetHtmlId(f) + "\")).prop(\"checked\",true);</script>";
        }

        [DataContract]
        class FormDataJson
        {
            [DataMember]
            internal long formDefId;
            [DataMember]
            internal string id;
            [DataMember]
            internal int pageStackIndex;
            [DataMember]
            internal List<FieldValueJson> fieldValues;
        }
        [DataContract]
        class FieldValueJson
        {
            [DataMember]
            internal long fieldDefId;
            [DataMember]
            internal string Value;
        }
        [DataMember(Name = "formDatas")]
        List<FormDataJson> formDatasJson
        {
            get
            {
                return formDatas.Select(t => new FormDataJson { formDefId = t.formDefId, id = t.id, pageStackIndex = t.pageStackIndex,
                    fieldValues = t.fieldValues.Select(f => new FieldValueJson { fieldDefId = f.formField.id, Value = f.Value }).ToList() }).ToList();
            }
            set { }
        }
        /// <summary>
        /// The field whose function ran; the browser posts it again with functionCall when the
        /// user answers a PromptClient.
        /// </summary>
        [DataMember(Name = "fieldName")]
        long? fieldNameJson
        {
            get { return fieldValue == null || fieldValue.formField == null ? (long?)null : fieldValue.formField.id; }
            set { }
        }
        [DataMember(Name = "formFields")]
        List<FormField> formFieldsJson
        {
            get { return formDatas.Select(t => t.formDef).Distinct().SelectMany(t => t.formFields).ToList(); }
            set { }
        }
        /// <summary>
        /// The page as the JSON that appPress.js reads as p.
        /// </summary>
        public string ToJson()
        {
            var serializer = new DataContractJsonSerializer(typeof(PageData), new DataContractJsonSerializerSettings { UseSimpleDictionaryFormat = true });
            using (var stream = new MemoryStream())
            {
                serializer.WriteObject(stream, this);
                return Encoding.UTF8.GetString(stream.ToArray());
            }
        }
    }
    /// <summary>
    /// The server function that runs and the parameters it was given.
    /// </summary>
    internal class ServerFunction
    {
        internal string FunctionName;
        internal List<ServerFunctionParameter> Parameters = new List<ServerFunctionParameter>();
    }
    /// <summary>
    /// The database of the site; trans is the open transaction, null when none is open.
    /// </summary>
    internal class Site
    {
        internal DbTransaction trans;
    }
}
