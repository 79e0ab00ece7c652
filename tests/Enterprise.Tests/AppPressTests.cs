/*
 * Tests for AppPress that build a page for a fake request and session, serialize it to JSON as the
 * browser receives it, and check what the client script reads. They cover the client-action
 * factories, redirects, popups, wrapper-field values, field refresh and the registration of forms
 * and urls in the session. Several tests add forms to the static FormDef.formDefs or set
 * HttpContext.Current, and undo that in finally blocks because this state is shared with other
 * tests.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Script.Serialization;
using AppPress;
using Xunit;

namespace Enterprise.Tests
{
    public class AppPressTests
    {
        /// <summary>
        /// Builds a fresh page for a request to Index.Aspx with the given query string. Its
        /// response writes to TextWriter.Null, so any rendered output is discarded; each test
        /// starts with empty responses, form data and session lists.
        /// </summary>
        static PageData Page(string query = "functionCall=OnClick")
        {
            return new PageData(new HttpRequest("", "http://localhost/app/Index.Aspx", query), new HttpResponse(TextWriter.Null),
                new SessionData("user@example.com", 7, null, LocalizationLanguage.None));
        }

        // The page as the browser gets it, and its client actions.
        static Dictionary<string, object> Json(PageData p)
        {
            // JavaScriptSerializer turns JSON objects into Dictionary<string, object> and arrays
            // into ArrayList. Whole numbers come back as int when they fit and as long otherwise,
            // which is why small values are compared as int and the large ids as long literals.
            return new JavaScriptSerializer().Deserialize<Dictionary<string, object>>(p.ToJson());
        }
        static Dictionary<string, object> Action(PageData p, AppPressResponse response)
        {
            // Clears the page's queued actions first, so the one given is at index 0 of the
            // serialized list. This changes the page's own response list, not a copy.
            p.appPressResponse.Clear();
            p.appPressResponse.Add(response);
            return (Dictionary<string, object>)((ArrayList)Json(p)["appPressResponse"])[0];
        }

        // The case numbers of the script's switch over clientActionType.
        static HashSet<int> ScriptCases()
        {
            // Reads the client script text from the private static AppPressJS field of the
            // internal FileTexts type. The body runs from _ProcessClientActions up to the next
            // function; "function ProcessClientActions" cannot match the underscored name, because
            // the underscore follows "function " directly.
            string js = (string)typeof(PageData).Assembly.GetType("AppPress.FileTexts").GetField("AppPressJS", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).GetValue(null);
            int b = js.IndexOf("function _ProcessClientActions");
            string body = js.Substring(b, js.IndexOf("function ProcessClientActions") - b);
            // The nested switch over the field type (SetFieldValue) is left out.
            body = Regex.Replace(body, @"switch \(fieldType\).*?\n                }", "", RegexOptions.Singleline);
            // The lazy Singleline match ends at the first newline followed by sixteen spaces and a
            // brace, so the nested switch must close at that indent. Each remaining "case N:"
            // gives one number, and repeats collapse in the set.
            return new HashSet<int>(Regex.Matches(body, @"case (\d+):").Cast<Match>().Select(m => int.Parse(m.Groups[1].Value)));
        }

        [Fact]
        public void EachFactoryGivesTheActionTypeAndFieldsTheScriptReads()
        {
            var p = Page();
            var button = new ButtonClass(p, null);
            var cases = ScriptCases();
            // Both directions are checked: a ClientActionType member with no script case fails,
            // and so does a script case with no enum member.
            Assert.Equal(cases.OrderBy(t => t), System.Enum.GetValues(typeof(ClientActionType)).Cast<int>().OrderBy(t => t));
            // Serializes only this action, then checks its numeric type and each listed property
            // as the script would read it.
            void Check(AppPressResponse response, ClientActionType type, params (string, object)[] fields)
            {
                var a = Action(p, response);
                Assert.Equal((int)type, a["clientActionType"]);
                Assert.Contains((int)type, cases);
                foreach (var (name, value) in fields)
                    Assert.Equal(value, a[name]);
            }
            // The message is HTML-encoded, except that <br> survives and a newline also becomes
            // <br/>: "a<b>\nc<br>d" gives "a&lt;b&gt;<br/>c<br/>d". The title and width pass
            // through unchanged.
            Check(AppPressResponse.AlertMessage("a<b>\nc<br>d", "T", 300), ClientActionType.AlertMessage,
                ("message", "a&lt;b&gt;<br/>c<br/>d"), ("popupTitle", "T"), ("popupWidth", 300));
            Check(AppPressResponse.FieldError(button.Shortcut, "<bad>"), ClientActionType.FieldError,
                ("formDefId", ButtonClass.formDefId), ("id", button.id), ("fieldDefId", -39656761660L), ("message", "&lt;bad&gt;"));
            Check(AppPressResponse.ClearErrors(button.Style), ClientActionType.ClearErrors, ("fieldDefId", -39656761659L), ("id", button.id));
            // Without a field, ClearErrors sends fieldDefId 0, which deserializes as int, unlike
            // the long field ids above.
            Check(AppPressResponse.ClearErrors(), ClientActionType.ClearErrors, ("fieldDefId", 0));
            Check(AppPressResponse.PageRefresh(), ClientActionType.PageRefresh);
            Check(AppPressResponse.ExecuteJSScript("go();"), ClientActionType.ExecuteJSScript, ("JsStr", "go();"));
            Check(AppPressResponse.SetFieldValue(ButtonClass.formDefId, button.id, button.Shortcut.formField, "ctrl+x"), ClientActionType.SetFieldValue,
                ("fieldDefId", -39656761660L), ("Value", "ctrl+x"), ("id", button.id));
            Check(AppPressResponse.SetFocus(ButtonClass.formDefId, button.id, button.Style.formField), ClientActionType.SetFocus, ("fieldDefId", -39656761659L));
            // With an explicit form id the message is still encoded: "x&y" becomes "x&amp;y".
            Check(AppPressResponse.FormError(ButtonClass.formDefId, "9", "x&y"), ClientActionType.FormError, ("id", "9"), ("message", "x&amp;y"));
            button.originalId = "old";
            // Once originalId is set, the form overload sends it as the id instead of the form's
            // current id.
            Check(AppPressResponse.FormError(button, "e"), ClientActionType.FormError, ("id", "old"), ("formDefId", ButtonClass.formDefId));
            Check(AppPressResponse.SetPageNonDirty(), ClientActionType.SetPageNonDirty);
            p.fieldValue = button.Code;
            // PromptClient takes its id from the form of p.fieldValue, so fieldValue must be set
            // before the call.
            Check(AppPressResponse.PromptClient(p, "Sure?"), ClientActionType.PromptClient, ("message", "Sure?"), ("id", button.id));
            // On Ok the script calls the same function for the same field again.
            Assert.Equal("OnClick", Json(p)["functionCall"]);
            // The page-level fieldName holds a numeric id, not the field's name.
            Assert.Equal(-39656761661L, Json(p)["fieldName"]);
            // The flag is sent as the string "1" or "0", not as a JSON boolean.
            Check(AppPressResponse.SetPageDirty(true), ClientActionType.SetPageDirty, ("Value", "1"));
            Check(AppPressResponse.SetPageDirty(false), ClientActionType.SetPageDirty, ("Value", "0"));
            Check(AppPressResponse.DownloadFile(p, "file.aspx?id=1", "data", "42"), ClientActionType.DownloadFile,
                ("url", "file.aspx?id=1"), ("message", "data"), ("Value", "42"));
            Check(AppPressResponse.OpenUrl(p, "report.aspx", "_blank", "data", "43"), ClientActionType.OpenUrl,
                ("url", "report.aspx"), ("id", "_blank"), ("message", "data"), ("Value", "43"));
            Check(AppPressResponse.Popup(p, PickoneClass.formDefId, null), ClientActionType.Popup, ("popupTitle", "Pickone"), ("popupHeight", "auto"));
            // Popup pushes onto the page stack and CloseWindow pops it, so the count is back to 0.
            // The popup's form data is dropped as well.
            Check(AppPressResponse.CloseWindow(p), ClientActionType.ClosePopupWindow);
            Assert.Equal(0, p.pageStackCount);
            Assert.DoesNotContain(p.formDatas, t => t is PickoneClass);
            // The session may open the two urls: the download as given, the other after the base url.
            var urls = p.sessionData.formDefIdAndFormIds.Select(t => t.url).ToList();
            Assert.Contains("file.aspx?id=1", urls);
            Assert.Contains("http://localhost/app/report.aspx", urls);
        }

        [Fact]
        public void RedirectIsQueuedWithTheIdAsPostParameter()
        {
            var p = Page();
            // A null id still queues a redirect, but with null redirectParams, as checked for
            // actions[1] below.
            PickoneClass.Redirect(p, "5", null);
            FieldClass.Redirect(p, null, null);
            var actions = (ArrayList)Json(p)["appPressResponse"];
            var a = (Dictionary<string, object>)actions[0];
            Assert.Equal((int)ClientActionType.Redirect, a["clientActionType"]);
            // The url joins the request's base folder with a lowercase index.aspx and the form's
            // name, while the request itself was for Index.Aspx.
            Assert.Equal("http://localhost/app/index.aspx?formDef=Pickone", a["url"]);
            // The script walks postParams as an object.
            var postParams = (Dictionary<string, object>)((Dictionary<string, object>)a["redirectParams"])["postParams"];
            Assert.Equal("5", postParams["id"]);
            Assert.Null(((Dictionary<string, object>)actions[1])["redirectParams"]);
            // Redirecting with an id registers that form and id in the session.
            Assert.Contains(p.sessionData.formDefIdAndFormIds, t => t.FormDefId == PickoneClass.formDefId && t.FormId == "5");
            // The session-expired page is open to everyone and is not registered.
            long sessionExpired = -39656761652;
            // Page.Redirect takes a raw form id; this one is not added to the session list.
            p.Redirect(sessionExpired, null, null);
            Assert.DoesNotContain(p.sessionData.formDefIdAndFormIds, t => t.FormDefId == sessionExpired);
        }

        [Fact]
        public void WrapperFieldsKeepTheirValues()
        {
            var p = Page();
            var pickone = new PickoneClass(p, null);
            pickone.Style.val = "Radio";
            pickone.Required.val = true;
            Assert.Equal("Radio", pickone.Style.val);
            Assert.True(pickone.Required.val);
            Assert.False(pickone.Static.val);
            // A boolean field is stored as the string "1" in its field value.
            Assert.Equal("1", pickone.GetFieldValue("Required").Value);
            Assert.Same(pickone, pickone.Style.formData);
            // Built with the id "3", this form is not new; a null id gives a new form, as checked
            // later for DBCrypto.
            var paging = new FormContainerSortingPagingClass(p, null, "3");
            // The decimal wrapper reads null until it is set.
            Assert.Null(paging.PagingSize.val);
            paging.PagingSize.val = 25.5m;
            Assert.Equal(25.5m, paging.PagingSize.val);
            Assert.False(paging.IsNew);
            // Rows of a container are FieldClass forms held by the container field.
            var popup = new FormContainerPopupClass(p, null);
            // A row is constructed with the container field, but its container property is the
            // form that owns that field.
            var row = new FieldClass(p, popup.RowFields);
            row.FieldName.val = "Street";
            popup.RowFields.val = new List<FieldClass> { row };
            Assert.Equal("Street", Assert.Single(popup.RowFields.val).FieldName.val);
            Assert.Same(popup, row.container);
            // An unset container field reads as an empty list, not null.
            Assert.Empty(popup.PopupFields.val);
            // The page sends every value under its field id.
            var formDatas = ((ArrayList)Json(p)["formDatas"]).Cast<Dictionary<string, object>>();
            var sent = formDatas.Single(t => (string)t["id"] == row.id);
            // The cast to long works only because these field ids are beyond int range;
            // fieldValues carries each value as a string under its fieldDefId.
            Assert.Contains(((ArrayList)sent["fieldValues"]).Cast<Dictionary<string, object>>(), t => (long)t["fieldDefId"] == row.FieldName.formField.id && (string)t["Value"] == "Street");
        }

        [Fact]
        public void PopupMovesTrailingButtonsIntoDialogButtons()
        {
            var p = Page();
            var button = new ButtonClass(p, null);
            button.Shortcut.val = "ctrl+b";
            ButtonClass.Popup(p, button.id, null);
            // Popup queues exactly one action, which Action serializes on its own.
            var a = Action(p, p.appPressResponse.Single());
            Assert.Equal((int)ClientActionType.Popup, a["clientActionType"]);
            Assert.Equal(button.id, a["id"]);
            Assert.Equal("Button", a["popupTitle"]);
            Assert.Equal(600, a["popupWidth"]);
            Assert.Equal(false, a["NoFocus"]);
            var dialogButton = (Dictionary<string, object>)Assert.Single((ArrayList)((Dictionary<string, object>)a["popupParams"])["dialogButtons"]);
            Assert.Equal("Code", dialogButton["fieldName"]);
            // The moved button keeps its click handler, which calls AjaxFunctionCall with the
            // function, form id, form instance id and field id.
            Assert.Equal("AjaxFunctionCall('OnClick'," + ButtonClass.formDefId + ",'" + button.id + "',-39656761661,this)", dialogButton["onClick"]);
            // The moved button is left out of the html; the other fields carry the ids the script reads.
            string html = (string)a["fieldHtml"];
            Assert.DoesNotContain("value='Code'", html);
            // Field ids in the html are colon-separated: a prefix, then the form id, the field id
            // and the form instance id; error spans use "error" and the form error omits the field
            // id.
            Assert.Contains("id='AppPress:1:" + ButtonClass.formDefId + ":-39656761660:" + button.id + "' value='ctrl+b'", html);
            Assert.Contains("id='error:" + ButtonClass.formDefId + ":-39656761659:" + button.id + "'", html);
            Assert.Contains("id='_FormError:" + ButtonClass.formDefId + ":" + button.id + "'", html);
            Assert.DoesNotContain("<!--", html);
            // Each open popup adds one level to the page stack and registers its form and id in
            // the session.
            Assert.Equal(1, p.pageStackCount);
            Assert.Contains(p.sessionData.formDefIdAndFormIds, t => t.FormDefId == ButtonClass.formDefId && t.FormId == button.id);
        }

        [Fact]
        public void PopupOfNewFormWithRowsKeepsButtonOrderAndShowsRows()
        {
            var p = Page();
            var popup = new FormContainerPopupClass(p, null, "10");
            var row = new FieldClass(p, popup.RowFields, "11");
            row.FieldName.val = "Street";
            row.SelectRow.val = true;
            popup.RowFields.val = new List<FieldClass> { row };
            // This popup is for the existing record "10", so it does not take the focus (NoFocus
            // true below).
            FormContainerPopupClass.Popup(p, "10", null);
            // A null id opens a new record, which gets the focus.
            DBCryptoClass.Popup(p, null, null);
            var popupAction = p.appPressResponse[0];
            // Dialog buttons keep the form's field order, with the container's buttons before
            // Code.
            Assert.Equal(new[] { "Add Field", "Delete Field", "Moveup Form Container Field", "Move Down Form Container Field", "Code" },
                popupAction.popupParams.dialogButtons.Select(t => t.fieldName));
            Assert.Contains("id='AppPress:1:-39656761653:-39656761655:11' value='Street'", popupAction.fieldHtml);
            // A checked box is set by the script, taken out of the html into JsStr.
            Assert.DoesNotContain("<script>", popupAction.fieldHtml);
            // The checked state of the row's checkbox is set from JsStr rather than by a script
            // tag in the html.
            Assert.Contains("AppPress:5:-39656761653:-39656761654:11\")).prop(\"checked\",true);", popupAction.JsStr);
            Assert.True(popupAction.NoFocus);
            var newAction = p.appPressResponse[1];
            Assert.False(newAction.NoFocus);
            Assert.Equal("DB Crypto", newAction.popupTitle);
            Assert.Equal(new[] { "Do" }, newAction.popupParams.dialogButtons.Select(t => t.fieldName));
            Assert.True(p.formDatas.Single(t => t.id == newAction.id).IsNew);
            // Two popups are open, so the stack holds two levels, and CloseWindow closes only the
            // latest.
            Assert.Equal(2, p.pageStackCount);
            // Closing the second popup drops its form data and keeps the first popup's.
            AppPressResponse.CloseWindow(p);
            Assert.DoesNotContain(p.formDatas, t => t.id == newAction.id);
            Assert.Contains(p.formDatas, t => t.id == "11");
        }

        [Fact]
        public void SessionDataIsReadFromTheSessionAndRegistersEachFormOnce()
        {
            // With no HttpContext.Current there is no session, and TryGetSessionData gives null
            // instead of throwing.
            Assert.Null(SessionData.TryGetSessionData());
            var p = Page();
            var context = new HttpContext(p.Request, p.Response);
            // Attaches an in-process session container to a hand-made context, so the session
            // lookup has something to read.
            System.Web.SessionState.SessionStateUtility.AddHttpSessionStateToContext(context, new System.Web.SessionState.HttpSessionStateContainer("s",
                new System.Web.SessionState.SessionStateItemCollection(), new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies,
                System.Web.SessionState.SessionStateMode.InProc, false));
            HttpContext.Current = context;
            try
            {
                context.Session["SessionData"] = p.sessionData;
                Assert.Same(p.sessionData, SessionData.TryGetSessionData());
            }
            finally
            {
                // HttpContext.Current is static, so it is reset for the following tests.
                HttpContext.Current = null;
            }
            // Opening the same form and id twice leaves a single entry in the session list.
            ButtonClass.Popup(p, "1", null);
            ButtonClass.Popup(p, "1", null);
            Assert.Single(p.sessionData.formDefIdAndFormIds);
        }

        // A row form OrderLinePopup linked to its Order by the ContainerId field OrderId.
        static (FormDef, FormDef) OrderForms()
        {
            // Registers two forms in the static FormDef.formDefs. The caller must remove them
            // afterwards, as the test below does in its finally block.
            var order = new FormDef { id = -100, formName = "Order", TableName = "orders" };
            // The container field is a FormContainer whose OriginalType is FormContainerPopup; its
            // forms point back to it through ContainerFormField.
            var lines = new FormField { id = -101, fieldName = "Lines", Type = FormDefFieldType.FormContainer, OriginalType = FormDefFieldType.FormContainerPopup, formDef = order };
            order.formFields.Add(lines);
            var line = new FormDef { id = -102, formName = "OrderLinePopup", ContainerFormField = lines };
            // The ContainerId field is where a new row receives its container's id.
            line.formFields.Add(new FormField { id = -103, fieldName = "OrderId", Type = FormDefFieldType.ContainerId, formDef = line });
            line.formFields.Add(new FormField { id = -104, fieldName = "Item", Type = FormDefFieldType.Text, formDef = line });
            FormDef.formDefs.Add(order);
            FormDef.formDefs.Add(line);
            return (order, line);
        }

        [Fact]
        public void PopupOfRowIsLinkedToItsContainerOnlyWhenThatIsSaved()
        {
            var (order, line) = OrderForms();
            try
            {
                var p = Page();
                // Setting p.fieldValue to the container field marks the popup as opened from that
                // container.
                var saved = new FormData(p, -100, null, "500");
                p.fieldValue = saved.GetFieldValue("Lines");
                p.Popup(-102, null, null);
                var a = p.appPressResponse.Single();
                // The form name OrderLinePopup is shown as "Order Line".
                Assert.Equal("Order Line", a.popupTitle);
                // The new row's ContainerId field gets the saved container's id "500".
                Assert.Equal("500", p.formDatas.Single(t => t.id == a.id).GetFieldValue("OrderId").Value);
                Assert.Contains("id='AppPress:1:-102:-104:" + a.id + "'", a.fieldHtml);
                // A new container with a table has no id to link to yet.
                var unsaved = new FormData(p, -100, null);
                p.fieldValue = unsaved.GetFieldValue("Lines");
                // An unsaved container that has a table has no id to give, so the call stops with
                // this message.
                var e = Assert.Throws<StopServerFunctionCallException>(() => p.Popup(-102, null, null));
                Assert.Equal("Please Save Form First Before Adding Row", e.Message);
                // The row form made before the failure stays in formDatas, but it is marked
                // deleted.
                Assert.True(p.formDatas.Last(t => t.formDefId == -102).IsDeleted);
                // A new container without a table gets a null link.
                order.TableName = null;
                // With TableName null, the same unsaved container lets the popup open, and the
                // row's link is null.
                p.Popup(-102, null, null);
                Assert.Null(p.formDatas.Single(t => t.id == p.appPressResponse.Last().id).GetFieldValue("OrderId").Value);
                // The row form opens only from its own container unless it is reusable.
                p.fieldValue = new ButtonClass(p, null).Code;
                // Assert.Throws requires exactly System.Exception; a derived type such as
                // StopServerFunctionCallException would fail this check.
                Assert.Throws<System.Exception>(() => p.Popup(-102, null, null));
                // Marking the container field ReusablePopup lets the row form open from the
                // button's field without throwing.
                order.formFields[0].ReusablePopup = true;
                p.Popup(-102, null, null);
            }
            finally
            {
                FormDef.formDefs.Remove(order);
                FormDef.formDefs.Remove(line);
            }
        }

        [Fact]
        public void PopupOfFormWithoutFieldsGetsNoDialogButtons()
        {
            var p = Page();
            ContainerIdClass.Popup(p, null, null);
            // With no fields there are no buttons, and popupParams is null rather than empty.
            Assert.Null(p.appPressResponse.Single().popupParams);
        }

        [Fact]
        public void RefreshFieldSendsTheFieldsHtmlAndShortcutsGoBelowThePopup()
        {
            var p = Page();
            var button = new ButtonClass(p, null);
            button.Shortcut.val = "ctrl+q";
            var a = AppPressResponse.RefreshField(p, button.Shortcut, false);
            Assert.Equal(ClientActionType.RefreshField, a.clientActionType);
            // RefreshField with false sends outer as false, and Action shows it under that name.
            Assert.Equal(false, Action(p, a)["outer"]);
            // The refreshed html has a label, the input with its value and an OnChange handler,
            // and an empty error span, all with the same id parts.
            Assert.Equal("<label for='AppPress:1:" + ButtonClass.formDefId + ":-39656761660:" + button.id + "'><span class='FieldTitle'>Shortcut: </span></label>"
                + "<input type='text' id='AppPress:1:" + ButtonClass.formDefId + ":-39656761660:" + button.id + "' value='ctrl+q' onchange='OnChange(this)' />"
                + "<br /><span id='error:" + ButtonClass.formDefId + ":-39656761660:" + button.id + "'></span>", a.fieldHtml);
            // A button with a shortcut is bound to it by the popup's bottom script.
            var formDef = new FormDef { id = -1, formName = "Letter" };
            formDef.formFields.Add(new FormField { id = -2, fieldName = "Send", Type = FormDefFieldType.Button, formDef = formDef, Shortcut = "ctrl+s" });
            formDef.formFields.Add(new FormField { id = -3, fieldName = "Name", Type = FormDefFieldType.Text, formDef = formDef });
            // The test form goes into the static list only for this test and is removed in the
            // finally block.
            FormDef.formDefs.Add(formDef);
            try
            {
                p.Popup(-1, null, null);
                string js = p.appPressResponse.Last().JsStr;
                // The shortcut is bound in the popup's JsStr by shortcut.add, with the button's id
                // in the script.
                Assert.Contains("shortcut.add(\"ctrl+s\"", js);
                Assert.Contains("AppPress:9:-1:-2:", js);
            }
            finally
            {
                FormDef.formDefs.Remove(formDef);
            }
        }
    }
}
