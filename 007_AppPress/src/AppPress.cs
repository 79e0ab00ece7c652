/*
 * Builds the objects that a server function returns to the browser. Each static factory fills an
 * AppPressResponse with a ClientActionType and the ids, html, script or message that action needs,
 * and the DataMember fields are what gets serialized. The Popup overloads do most of the work: the
 * public one resolves a FormDef, the middle one loads or creates the form data and fills its
 * container ids, and the last one checks the container link, tags the popup's form datas with a
 * new page stack level, turns trailing buttons into dialog buttons and compiles the skin.
 * CloseWindow steps that level back down, so Popup and CloseWindow calls on one PageData must pair
 * up. The smaller classes below hold session, sorting, sizing and container-identity data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Web;
namespace AppPress
{
    /// <summary>
    /// Response sent to the client. Several fields serve more than one purpose depending on
    /// clientActionType: for DownloadFile and OpenUrl, message carries the data field name and
    /// Value the data, and for OpenUrl, id carries the target.
    /// </summary>
    [DataContract]
    public class AppPressResponse
    {
        [DataMember]
        public ClientActionType clientActionType;
        [DataMember]
        public string message;
        [DataMember]
        public long fieldDefId;
        [DataMember]
        public string url;
        [DataMember]
        public string fieldHtml;
        [DataMember]
        public long formDefId;
        [DataMember]
        public string id;
        [DataMember]
        public string Value;
        [DataMember]
        public string JsStr;
        [DataMember]
        public string popupTitle;
        [DataMember]
        public int popupWidth;
        [DataMember]
        public string popupHeight;
        /// <summary>
        /// Set only by the Popup path, to the current UTC tick count.
        /// </summary>
        [DataMember]
        internal long pageTimeStamp;
        [DataMember]
        public RedirectParams redirectParams;
        [DataMember]
        public PopupParams popupParams;
        /// <summary>
        /// Defaults to true, so every action except Popup suppresses focus; Popup sets it to false
        /// only for a new record.
        /// </summary>
        [DataMember]
        public bool NoFocus =true;
        /// <summary>
        /// Private but still serialized; RefreshField fills it through the out parameter of
        /// FieldValue.GetSkin.
        /// </summary>
        [DataMember]
        bool outer=false;
        /// <summary>
        /// Shared core of the popup overloads: it validates the container link, registers the form
        /// in the session, builds dialog buttons and renders the popup html. When loadedFromPage is
        /// false, the child form datas are moved to the new stack level.
        /// </summary>
        internal static AppPressResponse Popup(PageData p, FormData formData, PopupParams popupParams, bool loadedFromPage)
        {
            p.CallReason = CallReasonType.PageLoad;
            // Records the field that opened the popup, so it can serve below as a fallback
            // container field value.
            formData.callerFieldValue = p.fieldValue;
            string containerColumnName = formData.formDef.TryGetParameter("ContainerColumnName");
            if (containerColumnName == null)
            {
                FormField containerField = formData.formDef.formFields.Find(t => t.Type == FormDefFieldType.ContainerId);
                if (containerField != null)
                    containerColumnName = containerField.fieldName;
            }
            // Container precedence is popupParams, then the calling field, then the form data's
            // existing container.
            FieldValue containerFieldValue = (popupParams == null ? null : popupParams.containerFieldValue) ?? formData.callerFieldValue ?? formData.containerFieldValue;
            if (formData.containerFieldValue == null && popupParams != null)
                formData.containerFieldValue = popupParams.containerFieldValue;
            if (containerColumnName == null && containerFieldValue != null)
                containerColumnName = containerFieldValue.formField.GetContainerColumnName(p);
            if (containerColumnName != null)
            {
                // A new container record is allowed only when its form has no table; then the link
                // column is set to null. Otherwise the popup is marked deleted and aborted,
                // because there is no saved parent row to point to.
                if (containerFieldValue.formData.IsNew)
                {
                    if (containerFieldValue.formData.formDef.TableName == null)
                        formData.SetFieldValue(containerColumnName, null);
                    else
                    {
                        formData.IsDeleted = true;
                        throw new StopServerFunctionCallException("Please Save Form First Before Adding Row");
                    }
                }
                else if (formData.GetFieldValue(containerColumnName).Value == null)
                    throw new Exception("Form: " + formData.formDef.formName + " Field: " + containerColumnName + " is of type containerId and Should not be null");
            }
            AppPressResponse ret = new AppPressResponse();
            ret.clientActionType = ClientActionType.Popup;
            ret.pageTimeStamp = DateTime.UtcNow.Ticks;
            ret.NoFocus = !formData.IsNew;
            var formDef = formData.formDef;
            // Raises the page stack level. CloseWindow later lowers it and drops every form data
            // whose pageStackIndex is above it, which removes this popup's data.
            p.pageStackCount++;
            if (!loadedFromPage)
                Util.ApplyOnChildFormDatas(p.formDatas, formData, t => t.pageStackIndex = p.pageStackCount);
            bool WarnOnDirtyClose = false;
            // The dirty-close warning is turned on if any form data visited under this one is
            // backed by a table.
            Util.ApplyOnChildFormDatas(p.formDatas, formData, t => WarnOnDirtyClose = WarnOnDirtyClose || t.formDef.TableName != null);
            // Registers this form in the session list; AddFormNameandFormId skips the entry if the
            // same FormId and FormDefId pair is already there.
            p.sessionData.AddFormNameandFormId(new FormDefIdAndFormId { FormId = formData.id, FormDefId = formData.formDefId });

            // Walks backward over the trailing run of visible buttons that have no container
            // field, stopping at the first field that breaks the run. Example: fields [Name, Save,
            // Cancel] with both buttons qualifying leave i at 0.
            int i;
            for (i = formData.fieldValues.Count() - 1; i >= 0; i--)
            {
                FieldValue fieldValue = formData.fieldValues[i];
                if (fieldValue.formField.Type == FormDefFieldType.Button && fieldValue.formField.containerFormField == null && fieldValue.Hidden == FieldHiddenType.None)
                { }
                else
                    break;
            }
            // When i is -1, every field qualified or there were no fields, and no dialog buttons
            // are built. Otherwise the fields from i+1 to the end become dialog buttons in their
            // original order.
            if (i != -1)
            { 
            int lastIndex = i + 1;
            for (int j = lastIndex; j < formData.fieldValues.Count(); j++)
            {
                FieldValue fieldValue = formData.fieldValues[j];
                     if (popupParams == null)
                    popupParams = new PopupParams();
                // The button is hidden inside the form html because it is rendered instead as a
                // dialog button, which reuses its onClick script.
                fieldValue.Hidden = FieldHiddenType.Hidden;
                if (popupParams.dialogButtons == null)
                    popupParams.dialogButtons = new List<DialogButton>();
                string fieldName;
                // A changeable field with a displayFieldName uses that name for its button
                // caption.
                if (fieldValue.formField.Changeable && fieldValue.displayFieldName != null)
                    fieldName = fieldValue.displayFieldName;
                else
                    fieldName = fieldValue.formField.GetDisplayName();
                    popupParams.dialogButtons.Add(new DialogButton { fieldName = fieldName, onClick = fieldValue.GetHtmlOnClick(p) });
                }
            }
            // p.fieldValue is pointed at a blank field of this form data while the skin compiles,
            // and the finally block restores the caller's value even if compilation throws.
            FieldValue origFieldValue = p.fieldValue;
            try
            {
                p.fieldValue = new FieldValue();
                p.fieldValue.formData = formData;
                // A SkinFileName in popupParams selects a named entry from PageData.skins;
                // otherwise the form definition supplies its own skin.
                string skin = popupParams != null && popupParams.SkinFileName != null ? PageData.skins[popupParams.SkinFileName] : formData.formDef.GetSkin(p, false, true,null,false);
                // After compilation, a fixed marker string in the html is replaced with the page's
                // bottom script, and then RemoveScripts runs on the result.
                ret.fieldHtml = (((Util.CompileSkin(p, skin, false, false)).Replace("824798749872984729724984927", p.GetBottomScript())));

                ret.fieldHtml = Util.RemoveScripts(p, ret.fieldHtml);
                // In debug builds, links to the form's skin and fo views are appended once per
                // form name per page, with LinksGenerated recording which names have already been
                // linked.
                if (Util.DEBUG)
                    if (p.LinksGenerated.Find(t => t == formDef.formName) == null)
                    {
                        var pAddress = Util.GetBaseUrl(p.Request);
                        ret.fieldHtml += formDef.formName + "&nbsp;<a href='" + pAddress + "index.aspx?formDef=" + formDef.formName + "&GetHTML=1&Popup=' target='_new'>skin</a>";
                        ret.fieldHtml += "&nbsp;<a href='" + pAddress + "index.aspx?formDef=" + formDef.formName + "&GetFO=' target='_new'>fo</a><br/>";
                        p.LinksGenerated.Add(formDef.formName);
                    }
            }
            finally
            {
                p.fieldValue = origFieldValue;
            }
            // This script line is queued before JsStr is copied into the response, so the client
            // receives it with the popup.
            if (WarnOnDirtyClose)
                p.JsStr.Append("SetWarnOnDirtyClose();\n");
            ret.JsStr = p.JsStr.ToString();
            string title = formDef.formName;
            // For FormContainerPopup forms, a trailing "Popup" is removed from the title. Example:
            // "AddressPopup" becomes "Address" before spaces are inserted between capitals.
            if (formDef.ContainerFormField != null && formDef.ContainerFormField.OriginalType == FormDefFieldType.FormContainerPopup)
                if (title.EndsWith("Popup"))
                    title = title.Substring(0, title.Length - "Popup".Length);
            ret.popupTitle = Util.InsertSpacesBetweenCaps(title);
            ret.popupParams = popupParams;
            // The default width is 600 and the default height is "auto". A server function can
            // override them through PopupWidth and PopupHeight parameters, and int.Parse throws if
            // PopupWidth is not an integer.
            int popupWidth = 600;
            string popupHeight = "auto";
            if (p.serverFunction!=null)
            {
                popupWidth = int.Parse(p.TryGetFunctionParameterValue("PopupWidth") ?? "600");
                popupHeight = p.TryGetFunctionParameterValue("PopupHeight") ?? "auto";
            }
            ret.popupWidth = popupWidth;
            ret.popupHeight = popupHeight;
            ret.id = formData.id;
            return ret;
        }
        /// <summary>
        /// Loads the record to edit, or creates a new one when formId is null, and makes it the
        /// root form data before rendering. A popup whose container field belongs to a different
        /// form than the caller's is allowed only if that field is marked ReusablePopup.
        /// </summary>
        internal static AppPressResponse Popup(PageData p, FormDef formDef, string formId, PopupParams popupParams)
        {
            if(formDef.ContainerFormField!=null && formDef.ContainerFormField.formDef.id!=p.fieldValue.formData.formDef.id
                && !formDef.ContainerFormField.ReusablePopup)
                throw new Exception("Form: " + formDef.ContainerFormField.formDef.formName + " Field: " + formDef.ContainerFormField.fieldName + " cannot be used to Create a Popup. To do so Add attribute &lt;PopupFields ReusablePopup=\"true\"/&gt;");
            if (formId == null)
                formId = AppPressLogic.GetNewFormId().ToString();
            // The form is loaded with p.fieldValue as the caller, which links the new form data to
            // the field that opened it.
            p.rootFormData = p.LoadFormData(formDef.id, formId, null, p.fieldValue, null);
            // On a new record, each ContainerId field is pointed at the calling form data's id.
            // This gives the later container check a non-null link.
            if (p.rootFormData.IsNew)
            {
                foreach(var fieldValue in p.rootFormData.fieldValues)
                    if(fieldValue.formField.Type == FormDefFieldType.ContainerId)
                        fieldValue.Value = p.fieldValue.formData.id;
            }
            // Calculations run on the loaded form data before rendering, so the html shows
            // calculated values.
            p.CalcFormDatas(p.rootFormData,null,true);
            return Popup(p, p.rootFormData, popupParams, false);
        }
        /// <summary>
        /// Open a Popup Window
        /// </summary>
        /// <param name="p">p object from the passed parameter</param>
        /// <param name="formDefId">The FormDef of the Window to Popup</param>
        /// <param name="formId">If Popuping a normal Window the Id of the Record to Edit, Null if it's a New Record</param>
        public static AppPressResponse Popup(PageData p, long formDefId, string formId)
        {
            return Popup(p, p.FindFormDef(formDefId), formId, null);
        }
        /// <summary>
        /// Builds a redirect to a form by id. When no client function call is in progress and there
        /// are no post params, the redirect happens on the server through Response.Redirect with
        /// endResponse set to true.
        /// </summary>
        internal static AppPressResponse Redirect(PageData p, long formDefId, string id, RedirectParams redirectParams)
        {
            AppPressResponse ret = new AppPressResponse();
            // The SessionExpired form is never added to the session's list of opened forms.
            if (formDefId != p.FindFormDef("SessionExpired").id)
                p.sessionData.AddFormNameandFormId(new FormDefIdAndFormId { FormId = id, FormDefId = formDefId });
            // A non-null record id forces a RedirectParams object to exist, even an empty one,
            // before GetUrl runs.
            if (redirectParams == null && id != null)
                redirectParams = new RedirectParams();
            ret.url = p.GetUrl(p.FindFormDef(formDefId).formName, id, redirectParams);
            if (p.functionCall == null && (redirectParams == null || redirectParams.postParams.Count() == 0))
            {
                p.Response.Redirect(ret.url, true);
            }
            ret.redirectParams = redirectParams;
            ret.clientActionType = ClientActionType.Redirect;
            return ret;
        }

        /// <summary>
        /// Re-renders one field's part of the skin and returns it as html plus script. When getData
        /// is true, the form data is recalculated for that field first.
        /// </summary>
        internal static AppPressResponse RefreshField(PageData p, FieldValue fieldValue, bool getData)
        {
            if (fieldValue == null)
                throw new Exception("fieldValue cannot be null for RefreshField Domain function.");
            p.CallReason = CallReasonType.Refresh;
            AppPressResponse ret = new AppPressResponse();
            ret.clientActionType = ClientActionType.RefreshField;
            ret.formDefId = fieldValue.formData.formDefId;
            ret.id = fieldValue.formData.id;
            ret.fieldDefId = fieldValue.formField.id;
            FieldValue origFieldValue = p.fieldValue;
            try
            {
                p.fieldValue = fieldValue;
                // GetSkin returns only this field's part of the form skin and reports through
                // ret.outer whether the html replaces the outer element. A null result means the
                // skin markers for the field are missing.
                string skin = p.fieldValue.GetSkin(p, out ret.outer);
                if (skin == null)
                    throw new Exception("Could not find Begin or End Marker for field name: " + p.fieldValue.formField.fieldName + " in FormDef: " + p.fieldValue.formField.formDef.formName);
                if (getData)
                {
                    p.CalcFormDatas(p.fieldValue.formData, p.fieldValue, true);
                }
                // p.fieldValue stays on the target field during compilation and is restored in the
                // finally block, in the same way as in Popup.
                ret.fieldHtml = Util.CompileSkin(p, skin, true, false);
                ret.fieldHtml = Util.RemoveScripts(p, ret.fieldHtml);
                ret.JsStr = p.JsStr.ToString();
            }
            finally
            {
                p.fieldValue = origFieldValue;
            }
            return ret;
        }
        /// <summary>
        /// Errors under a field
        /// </summary>
        /// <param name="fieldValue">fieldValue under which to anchor the error message</param>
        /// <param name="message">error messsage to display</param>
        public static AppPressResponse FieldError(FieldValue fieldValue, string message)
        {
            AppPressResponse ret = new AppPressResponse();
            ret.clientActionType = ClientActionType.FieldError;
            ret.formDefId = fieldValue.formData.formDefId;
            ret.id = fieldValue.formData.id;
            ret.fieldDefId = fieldValue.formField.id;
            ret.message = HttpUtility.HtmlEncode(message);
            return ret;
        }
        /// <summary>
        /// Executes JS Script On clientside
        /// </summary>
        /// <param name="JSScript">JS Script to execute on the client side</param>
        public static AppPressResponse ExecuteJSScript(string JSScript)
        {
            AppPressResponse ret = new AppPressResponse();
            ret.clientActionType = ClientActionType.ExecuteJSScript;
            ret.JsStr = JSScript;
            return ret;
        }
        /// <summary>
        /// Return the message to display in alert dialog
        /// </summary>
        /// <param name="message">text to display in alert dialog</param>
        /// <param name="title">The Title of the Window</param>
        /// <param name="popupWidth">The Width of the Window in pixels, for example 600 would be for a window of 600 pixel width</param>
        public static AppPressResponse AlertMessage(string message, string title = null, int popupWidth=0, bool htmlEncode=true)
        {
            
            AppPressResponse ret = new AppPressResponse();
            ret.clientActionType = ClientActionType.AlertMessage;
            if (htmlEncode)
                ret.message = HttpUtility.HtmlEncode(message);
            else
                ret.message = message;
            ret.message = ret.message.Replace("&lt;br&gt;", "<br/>");
            ret.message = ret.message.Replace("&lt;/br&gt;", "<br/>");
            ret.message = ret.message.Replace("&lt;br/&gt;", "<br/>");
            ret.message = ret.message.Replace("&lt;br /&gt;", "<br/>");

            // Handles the two-character sequence backslash-n first, then CRLF before bare LF, so a
            // CRLF pair becomes one break instead of leaving a stray carriage return.
            ret.message = ret.message.Replace(@"\n", "<br/>");
            ret.message = ret.message.Replace("\r\n", "<br/>");
            ret.message = ret.message.Replace("\n", "<br/>");
            ret.popupTitle = title;
            ret.popupWidth = popupWidth;
            return ret;
        }
        /// <summary>
        /// Error shows up below the form
        /// </summary>
        /// <param name="formDefId">Form Id under which to display the error</param>
        /// <param name="formId">Id of the Formdata under which to display the error</param>
        /// <param name="message">error message to display</param>
        public static AppPressResponse FormError(long formDefId, string formId, string message)
        {
            AppPressResponse ret = new AppPressResponse();
            ret.clientActionType = ClientActionType.FormError;
            ret.formDefId = formDefId;
            ret.id = formId;
            ret.message = HttpUtility.HtmlEncode(message);
            return ret;
        }
        /// <summary>
        /// Error shows up below the form
        /// </summary>
        /// <param name="formData">FormData under which to display the error</param>
        /// <param name="message">error message to display</param>
        public static AppPressResponse FormError(FormData formData, string message)
        {
            AppPressResponse ret = new AppPressResponse();
            ret.clientActionType = ClientActionType.FormError;
            ret.formDefId = formData.formDefId;
            ret.id = formData.originalId??formData.id;
            ret.message = HttpUtility.HtmlEncode(message);
            return ret;
        }
        internal static AppPressResponse SetFocus(long formDefId, string id, FormField formField)
        {
            AppPressResponse ret = new AppPressResponse();
            ret.clientActionType = ClientActionType.SetFocus;
            ret.formDefId = formDefId;
            ret.id = id;
            ret.fieldDefId = formField.id;
            return ret;
        }
        /// <summary>
        /// Steps the page stack down by one level and drops every form data opened above it. Each
        /// call must match one earlier Popup on the same PageData.
        /// </summary>
        public static AppPressResponse CloseWindow(PageData p)
        {
            AppPressResponse ret = new AppPressResponse();
            ret.clientActionType = ClientActionType.ClosePopupWindow;
            p.pageStackCount--;
            p.formDatas.RemoveAll(t => t.pageStackIndex > p.pageStackCount);
            return ret;
        }

        internal static AppPressResponse SetFieldValue(long formDefId, string id, FormField formField, string value, string fieldHtml = null)
        {
            AppPressResponse ret = new AppPressResponse();
            ret.clientActionType = ClientActionType.SetFieldValue;
            ret.formDefId = formDefId;
            ret.id = id;
            ret.fieldDefId = formField.id;
            ret.Value = value;
            ret.fieldHtml = fieldHtml;
            return ret;
        }

        internal static AppPressResponse ClearErrors(FieldValue fieldValue)
        {
            AppPressResponse ret = new AppPressResponse();
            ret.clientActionType = ClientActionType.ClearErrors;
            ret.formDefId = fieldValue.formData.formDefId;
            ret.id = fieldValue.formData.id;
            ret.fieldDefId = fieldValue.formField.id;
            return ret;
        }
        internal static AppPressResponse ClearErrors()
        {
            AppPressResponse ret = new AppPressResponse();
            ret.clientActionType = ClientActionType.ClearErrors;
            return ret;
        }
        public static AppPressResponse SetPageNonDirty()
        {
            AppPressResponse ret = new AppPressResponse();
            ret.clientActionType = ClientActionType.SetPageNonDirty;
            return ret;
        }
        public static AppPressResponse PageRefresh()
        {
            AppPressResponse ret = new AppPressResponse();
            ret.clientActionType = ClientActionType.PageRefresh;
            return ret;
        }
        internal static AppPressResponse PromptClient(PageData p, string message)
        {
            AppPressResponse ret = new AppPressResponse();
            ret.message = message;
            ret.clientActionType = ClientActionType.PromptClient;
            ret.formDefId = p.fieldValue.formData.formDefId;
            // Inside a site transaction the client is sent originalId, otherwise the current id.
            ret.id = p.site.trans == null ? p.fieldValue.formData.id : p.fieldValue.formData.originalId;
            return ret;
        }
        internal static AppPressResponse SetPageDirty(bool dirty)
        {
            AppPressResponse ret = new AppPressResponse();
            ret.clientActionType = ClientActionType.SetPageDirty;
            // Sent as the string "1" for dirty and "0" for clean.
            ret.Value = (dirty ? 1 : 0).ToString();
            return ret;
        }
        public static AppPressResponse DownloadFile(PageData p, string url, string datafieldName, string data)
        {
            AppPressResponse ret = new AppPressResponse();
            ret.url = url;
            ret.clientActionType = ClientActionType.DownloadFile;
            ret.message = datafieldName;
            ret.Value = data;
            // Added directly rather than through AddFormNameandFormId. That method's duplicate
            // test compares only FormId and FormDefId, so every url-only entry would look the same
            // to it.
            p.sessionData.formDefIdAndFormIds.Add(new FormDefIdAndFormId { url = url });
            return ret;
        }

        public static AppPressResponse OpenUrl(PageData p, string url, string target, string datafieldName, string data)
        {
            AppPressResponse ret = new AppPressResponse();
            ret.url = url;
            ret.clientActionType = ClientActionType.OpenUrl;
            ret.message = datafieldName;
            ret.Value = data;
            ret.id = target;
            // Stores the absolute url (base url plus the relative one), while DownloadFile stores
            // the url exactly as passed.
            p.sessionData.formDefIdAndFormIds.Add(new FormDefIdAndFormId { url = Util.GetBaseUrl(p.Request) + url });
            return ret;
        }
    }
    [Serializable]
    public class EventData
    {
        public int offsetX;
        public int offsetY;
    }
    public class GridSorting
    {
        public long formDefId;
        public string columnName;
        public bool Ascending = true;
    }
    public class DatabaseColumn
    {
        public string tableName;
        public string columnName;
    }
    [Serializable]
    public class EncryptionKeys
    {
        public string ApplicationKey;
        public string SessionKey;
    }
    /// <summary>
    /// Per-user session state, read back from the ASP.NET session under the key "SessionData".
    /// </summary>
    [Serializable]
    public class SessionData
    {
        public string email;
        public int loginUserId;
        public EncryptionKeys EncryptionKeys = null;
        /// <summary>
        /// Each instance takes a new id from AppPressLogic.GetNewFormId when it is created.
        /// </summary>
        internal long uniqueId = AppPressLogic.GetNewFormId();

        public LocalizationLanguage CurrentLanguage = LocalizationLanguage.None;

        /// <summary>
        /// Forms and urls this session has opened, filled by AddFormNameandFormId, DownloadFile and
        /// OpenUrl.
        /// </summary>
        internal List<FormDefIdAndFormId> formDefIdAndFormIds = new List<FormDefIdAndFormId>();
        public SessionData(string email, int loginUserId, EncryptionKeys EncryptionKeys, LocalizationLanguage CurrentLanguage)
        {
            this.email = email;
            this.loginUserId = loginUserId;
            this.EncryptionKeys = EncryptionKeys;
            this.CurrentLanguage = CurrentLanguage;
        }
        public static SessionData TryGetSessionData()
        {
            // Returns null outside a request, when the session is unavailable, or when the stored
            // object is missing or of another type.
            if (HttpContext.Current == null || HttpContext.Current.Session == null)
                return null;
            return HttpContext.Current.Session["SessionData"] as SessionData;
        }
        /// <summary>
        /// Adds the entry only if no existing entry has the same FormId and FormDefId; the url
        /// field plays no part in the comparison.
        /// </summary>
        internal void AddFormNameandFormId(FormDefIdAndFormId formDefIdAndFormId)
        {
            if (
                formDefIdAndFormIds.Where(t => t.FormId == formDefIdAndFormId.FormId && t.FormDefId == formDefIdAndFormId.FormDefId).Count() == 0)
            {
                formDefIdAndFormIds.Add(formDefIdAndFormId);
            }
        }
    }
    [DataContract]
    public class ServerFunctionParameter
    {
        public ServerFunctionParameter() { }
        public ServerFunctionParameter(string Name, string Value)
        {
            this.Name = Name;
            this.Value = Value;
        }
        [DataMember]
        public string Name;
        [DataMember]
        public string Value;
    }
    [Serializable]
    public class EmailTemplate
    {
        long id;
        string subject;
        string content;
        public long Id { get => id; set => id = value; }
        public string Subject { get => subject; set => subject = value; }
        public string Content { get => content; set => content = value; }
    }
    [Serializable]
    public class FormDefIdAndFormId
    {
        public long FormDefId;
        public string FormId;
        public string url;
    }
    [Serializable]
    public class Dimension
    {
        decimal windowWidth;
        decimal windowHeight;
        decimal pdfWidth;
        decimal pdfHeight;
        int? maximumRows;
        public decimal WindowWidth { get => windowWidth; set => windowWidth = value; }
        public decimal WindowHeight { get => windowHeight; set => windowHeight = value; }
        public decimal PDFWidth { get => pdfWidth; set => pdfWidth = value; }
        public decimal PDFHeight { get => pdfHeight; set => pdfHeight = value; }
        public int? MaximumRows { get => maximumRows; set => maximumRows = value; }
    }
    /// <summary>
    /// Identifies a container field by form name, id and field name.
    /// </summary>
    public class ContainerField
    {
        public string formName;
        public long id;
        public string fieldName;
        public ContainerField() { }
        public ContainerField(string formName, long id, string fieldName) { this.formName = formName; this.id = id; this.fieldName = fieldName; }
        /// <summary>
        /// Returns false for null; otherwise true only when all three members match.
        /// </summary>
        internal bool Same(ContainerField containerField)
        {
            if (containerField == null)
                return false;
            return containerField.id == id && containerField.formName == formName && containerField.fieldName == fieldName;
        }
    }
}
