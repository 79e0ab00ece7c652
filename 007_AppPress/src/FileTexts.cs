/*
 * Supplies the browser-side text for a server-rendered form framework as two constant strings.
 * AppPressJS reads every element whose id starts with AppPress: into the shared page object p,
 * posts p as escaped JSON to Index.Aspx with a functionCall query, and takes the reply as the new
 * p unless the reply's formDatas is null. It then runs the reply's client actions in order by
 * numeric type, stopping at an alert (the rest resume when it closes) or at a popup. Its global
 * state is shared across calls: p, the popupDialogs stack whose top entry holds the dirty flags,
 * and disablePageCount, which keeps the grey overlay shown until each DisablePage has a matching
 * RemoveDisablePage. PageDesignerHtml is the markup template for a form-designer page.
 */
namespace AppPress
{
	/// <summary>
	/// Each string is a C# verbatim literal, so every doubled quote inside it becomes one quote in
	/// the emitted text, and a single unpaired quote added while editing would end the literal and
	/// stop the build. In the template, &lt;!--@...@--&gt; wraps an expression on p such as
	/// p.GetHtmlId("FormName"). Each field sits between &lt;!--|...Begin|--&gt; and
	/// &lt;!--|...End|--&gt; markers, and FieldsRowBegin and FieldsRowEnd bracket one row of the
	/// Fields table. The script splits element ids on colons, warns when there are fewer than five
	/// parts, and escapes each colon before using an id in a jQuery selector.
	/// </summary>
	class FileTexts
	{
		//$include appPress.js

		internal static string AppPressJS = 
@"
var __IsPageDirty = null;
var deletedFormDatas = new Array();
var popupDialogs = new Array(), $alertDialog=null, $promptDialog=null;
var WarnOnDirtyClose = false;

var sModalWindowFeatures = { dialogHeight: 450, dialogWidth: 650, status: 'no', resizable: 1 };

function Evaluate(obj) { return eval(""("" + obj + "")"") }

function getKeycode(event) {
    keycode = (event.keyCode ? event.keyCode : (event.which ? event.which : event.charCode));
    //if (keycode == 27)
    //    return true;
    return false;
}

function AppPressReady() {
    $(window).scrollTop();
    $(document).bind(""keydown"", function (event) {
        keycode = (event.keyCode ? event.keyCode : (event.which ? event.which : event.charCode));
        if (keycode == 27) {
            event.preventDefault();
        }
    });

    SetDirty(false);
    $(window).bind(""beforeunload"", function () {
        try {
            if (GetDirty() && GetWarnOnDirtyClose()) {
                return 'You have some un-saved data in this page, do you want to continue with out saving those data?';
            }

        } catch (e) {

        }
    });

}

function Status() {
    var statusObj = new Object();
    statusObj.continueExecution = true;
    return statusObj;
}

function GetFieldValue(formData, fieldDefId) {
    for (var j = 0; j < formData.fieldValues.length; ++j) {
        if (formData.fieldValues[j].fieldDefId == fieldDefId)
            return formData.fieldValues[j];
    }

	var fieldName = fieldDefId;
	 for (var j = 0; j < p.formFields.length; ++j)
			if (p.formFields[j].id == fieldDefId)
				fieldName =  p.formFields[j].fieldName;

        alert(""Internal Error: Could not Find Field with FieldDefId:"" + fieldName + "" in FormDefId:"" + formData.formDefId);
    return null;
}

function FindFormData(formDefId, id) {

        for (var j = 0; j < p.formDatas.length; ++j)
            if (p.formDatas[j] != null && p.formDatas[j].formDefId == formDefId && p.formDatas[j].id == id) {
                return p.formDatas[j];
            }
		  alert(""Could not find FormData with FomDefId:""+formDefId+"" Id:""+id);
		  return null;
}

function FindFormField(fieldValue)
{
        for (var j = 0; j < p.formFields.length; ++j)
			if (p.formFields[j].id == fieldValue.fieldDefId)
				return p.formFields[j];
		return null;
}

function stringifyP(p) {
    return escape(JSON.stringify(p));
}

function JQueryEscape(s)
{
return s.replace(/:/g,""\\:"");
}

function _AppPress_UpdatePickMultipleOptions(id)
{
	var checkedItems = $('input[name=""'+JQueryEscape(id)+'""]:checked');
	var s = """";
	$.each( checkedItems, function( index, checkedItem ) {
		if (s.length > 0)
			s += "" | "";
		s += $(""label[for='""+JQueryEscape(id+':'+checkedItem.value)+""']"").text();
		});
	$(JQueryEscape('#PickMultipleSelection_'+id)).html(s);

}

function AppPress_UpdatePickMultipleOptions(id)
{
	_AppPress_UpdatePickMultipleOptions(id)
	$(JQueryEscape('#PickMultiplePoupup_'+id)).dialog( ""close"" );
}
function AppPress_AddPickMultipleToPopupDialogs(id)
{
	if (popupDialogs.length > 0)
	{
		var popupDialog = popupDialogs[popupDialogs.length - 1];
		popupDialog.PopupDivs[popupDialog.PopupDivs.length] = id;
	}
}
function DialogButtonOnClickFieldName(fieldName)
{
if (popupDialogs.length == 0)
	return false;
 var popupDialog = popupDialogs[popupDialogs.length - 1].popupDialog;
 for (var i = 0; i < popupDialog.dialogButtons.length;++i)
	 if (popupDialog.dialogButtons[i].fieldName == fieldName)
	 {
		eval(popupDialog.dialogButtons[i].onClick);
		return true;
	}
return false;
}

function DialogButtonOnClick(ev)
{
    if( !ev ) ev = window.ev; 
	DialogButtonOnClickFieldName($(ev.target).text());
}

function _ProcessClientActions(pageData, clientActions, startIndex) {
    for (var cai = startIndex; cai < clientActions.length; ++cai) {
        var ca = clientActions[cai];
        switch (parseInt(ca.clientActionType)) {

			case 10: //ExecuteJSScript
                if (ca.JsStr)
				try {
                    eval(ca.JsStr);
					}
					catch (e)
					{} // ignore errors
				break;
            case 20:
                $promptDialog = $('<div></div>')
		.html(ca.message)
		.dialog({
		    autoOpen: false,
		    modal: true,
			width:450,
		    close: function (event, ui) {
		        $(this).dialog('destroy').remove();
				$promptDialog = null;
		    },
		    buttons: {
		        ""Ok"": function () {
		            result = true;
		            $(this).dialog(""close"");
		            AjaxFunctionCall(pageData.functionCall, ca.formDefId, ca.id, pageData.fieldName, this, result)
		        },
		        ""Cancel"": function () {
		            $(this).dialog(""close"");
		        }
		    }
		});

                $promptDialog.dialog('open');
                break;
            case 17:
                var message = ca.message;
                var obj = $(JQueryEscape(""#_FormError:"" + ca.formDefId + ':' + ca.id));
                if (obj.length == 0) {
                    message = "" Error in Form:"" + ca.formDefId + "" with Id: "" + ca.id + ""\n"" + message;
                    alert(message + ""\n\nCould not find HTML Element _FormError:"" + ca.formDefId + ':' + ca.id);
                    break;
                }
                else {
                    var containerObj = $(JQueryEscape(""#_FormErrorContainer:"" + ca.formDefId + ':' + ca.id));
                    if (containerObj.length > 0) {
                        containerObj.toggle(true);
                    }
                }
                obj.html(message);
                break;
            case 19:
                SetDirty(false);
                break;
            case 1:
                $alertDialog = $('<div></div>')
		.html(ca.message)
		.dialog({
		    autoOpen: false,
		    modal: true,
		    width: ca.popupWidth==0?450:ca.popupWidth,
		    title: ca.popupTitle == null ? ""Alert"" : ca.popupTitle,
		    close: function (event, ui) {
		        $alertDialog.dialog('destroy').remove();
				$alertDialog = null;
		        _ProcessClientActions(pageData, clientActions, cai + 1);
		    }
		});

                $alertDialog.dialog('open');
                return;
            case 9:
                __IsPageDirty = false;
				DisablePage();
                location.href = location.href;
                break;
            case 3:
                if (ca.fieldDefId) {
                    var id = 'error:' + ca.formDefId + ':' + ca.fieldDefId + ':' + ca.id;
                    var obj = $('#' + JQueryEscape(id));
                    if (obj.length == 1)
                        obj.html('');
                }
                else {
                    $(""[id^='""+JQueryEscape(""error:"")+""']"").html('');
                    try {
                        $(""#_FormErrorContainer"").toggle(false);
                    }
                    catch (e) { }
                    $(""#_FormError"").html('');
                }
                break;
            case 4:
                var $popupDialog = $('<div></div>');
                var popupDialog = new Object();
                popupDialog.popupDialog = $popupDialog;
                popupDialog.rootFormName = ca.formDefId;
                popupDialog.IsPageDirty = false;
				popupDialog.WarnOnDirtyClose = false;
                popupDialog.pageTimeStamp = ca.pageTimeStamp;
				popupDialog.PopupDivs = new Array();
                popupDialogs.push(popupDialog);
                $popupDialog.html(ca.fieldHtml);
				
                $popupDialog.dialog({
                    autoOpen: false,
                    modal: true,
                    width: ca.popupWidth,
                    height: ca.popupHeight,
					//maxHeight: 600, //Do not se max height because it becume cause of scroll and also not allow resize height. Height can be passed manually if it is fixed.
                    title: ca.popupTitle,
					open: function (evt, ui) {
						if (ca.NoFocus)
							 $(this).parent().focus();; // set focus to dialog so Escape works
						// ??? check if focus on Date then Blur
					},
                    close: function (event, ui) {
                        var popupDialog = popupDialogs[popupDialogs.length - 1];
                        popupDialog.popupDialog.dialog('destroy').remove();
						for (var i = 0; i < popupDialog.PopupDivs.length;++i)
							$(JQueryEscape('#PickMultiplePoupup_'+popupDialog.PopupDivs[i])).dialog('destroy').remove();
                        popupDialogs.pop();
						p.pageStackCount--;
						// remove FormDatas of popup
						for (var i = 0; i < p.formDatas.length; ++i)
							if (p.formDatas[i] != null && p.formDatas[i].pageStackIndex > p.pageStackCount)
								p.formDatas[i] = null;
                    },
                    beforeClose: function (event, ui) {
                        var popupDialog = popupDialogs[popupDialogs.length - 1];
                        if (popupDialog.IsPageDirty) {
                            if (popupDialog.WarnOnDirtyClose)
                                if (!confirm(""This dialog is unsaved. Do you really want to close it?""))
                                    return false;
                        }
                    }
                });
				if (ca.popupParams != null && ca.popupParams.dialogButtons != null)
					{
					var dialogButtons = {};
					for (var i = 0; i < ca.popupParams.dialogButtons.length; ++i)
						{
						dialogButtons[ca.popupParams.dialogButtons[i].fieldName] = DialogButtonOnClick;
						}
					$popupDialog.dialogButtons = ca.popupParams.dialogButtons;
					$popupDialog.dialog('option','buttons',dialogButtons);
					}
				$popupDialog.dialog('open');
                if (ca.JsStr)
                    eval(ca.JsStr);

                SetFieldReadonly(pageData);
                popupDialog.p = pageData;
                
                return;
			case 13:
				if (popupDialogs.length > 0)
				{
					var popupDialog = popupDialogs[popupDialogs.length - 1];
					popupDialog.popupDialog.dialog('destroy').remove();
					for (var i = 0; i < popupDialog.PopupDivs.length;++i)
								$(JQueryEscape('#PickMultiplePoupup_'+popupDialog.PopupDivs[i])).dialog('destroy').remove();
					popupDialogs.pop();
				}
                break;
            case 7:
                if (!ca.warnOnDirtyClose) // session expired redirect should not show warn
                    __IsPageDirty = false;
				DisablePage();

				if (ca.redirectParams == null || (Object.keys(ca.redirectParams.postParams).length == 0 && ca.redirectParams.target==null))
					try {
							//Added to remove overlay busy screen after download pdf file.
							location.href = ca.url;
						}
					catch (e) {
						// jQuery has bug in this case for window closing event
						}
				else
					{
					if (ca.url.indexOf(""GetPDF="") > 0)
					{
						window.setTimeout(function() {
							RemoveDisablePage();
						}, 8000);
					}
					var $formPost = $('<form method=""post""></form>').attr('action', ca.url);
					$.each( ca.redirectParams.postParams, function( key, value ) {
						$('<input type=""hidden"" />').attr('name', key).val('' + value).appendTo($formPost);
					});
					if (ca.redirectParams.target != null)
						{
						if (ca.redirectParams.target != ""_self"")
							RemoveDisablePage();
						$formPost.attr('target', ca.redirectParams.target);
						}
					$formPost.appendTo('body').submit();
					}
                break;
            case 11:
                var formData = FindFormData(ca.formDefId,ca.id);
                var fieldValue = GetFieldValue(formData, ca.fieldDefId);
                var fieldType = FindFormField(fieldValue).Type;
                switch (fieldType) {
                    case 2:
                    case 1:
                    case 3:
                    case 4:
                    case 11:
						var id = ""AppPress:"" + fieldType + ':' + ca.formDefId + ':' + ca.fieldDefId + ':' + ca.id;
                        var obj = $(""#""+JQueryEscape(id));
                        obj.val(ca.Value);
                        break;
                    case 6:
                        var style = FindFormField(fieldValue).Style;
                        if (style == 5)
                            $(""[Name='"" + JQueryEscape(""AppPress:"" + fieldType + "":"" + ca.formDefId + ':' + ca.fieldDefId + ':' + ca.id) + ""']:checked"").val(ca.Value);
                        else if (style == 7) {
                            var obj = $(JQueryEscape(""#AppPress:"" + fieldType + "":"" + ca.formDefId + ':' + ca.fieldDefId + ':' + ca.id));
                            obj[0].attributes['value'].value = ca.Value;
                        }
                        else if (style == 9) {
                            var obj = $(JQueryEscape(""#AppPress:"" + fieldType + "":"" + ca.formDefId + ':' + ca.fieldDefId + ':' + ca.id));
                            obj.val(ca.fieldHtml);
                            fieldValue.Value = ca.Value;
                        }
                        else if (style == 10) {
                            var obj = $(JQueryEscape(""#AppPress:"" + fieldType + "":"" + ca.formDefId + ':' + ca.fieldDefId + ':' + ca.id));
                            obj.html(ca.fieldHtml);
                            fieldValue.Value = ca.Value;
                        }
                        else { // FormDefFieldStyle.Dropdown
                            var obj = $(JQueryEscape(""#AppPress:"" + fieldType + "":"" + ca.formDefId + ':' + ca.fieldDefId + ':' + ca.id));
                            obj.val(ca.Value);
                        }
                        SetDirty();
                        break;
                    case 14:
                        var obj = $(JQueryEscape(""#fieldContainer:"" + formData.formDefId + ':' + ca.fieldDefId + ':' + ca.id));
                        obj.html(ca.fieldHtml);
                        break;
                    case 10:
                        var obj = $(JQueryEscape(""#AppPress:"" + fieldType + "":"" + formData.formDefId + ':' + ca.fieldDefId + ':' + ca.id));
                        obj[0].src = ca.Value;
                        break;
                    case 5:
                        if (ca.id == null)
                            $('input:checkbox[id*=""' + JQueryEscape(ca.formDefId + ':' + ca.fieldDefId + ':""]')).attr('checked', ca.Value == '1');
                        else {
                            var obj = $(JQueryEscape(""#AppPress:"" + fieldType + "":"" + formData.formDefId + ':' + ca.fieldDefId + ':' + ca.id));
                            if (ca.Value == ""1"")
                                obj.attr(""checked"", ""checked"");
                            else
                                obj.removeAttr(""checked"");
                        }
                        break;
                }
                break;
            case 14:
                var formData = FindFormData(ca.formDefId,ca.id);
                var fieldValue = GetFieldValue(formData, ca.fieldDefId);
                var objSetFocus = ""#AppPress:"" + FindFormField(fieldValue).Type.toString() + "":"" + ca.formDefId + ':' + ca.fieldDefId + ':' + ca.id;
                setTimeout(
                        function () {
                            try {
                                $(JQueryEscape(objSetFocus)).focus().select();
                            }
                            catch (e) {
                                // ignore errors
                            }
                        });
                break;
            case 2:
                var id = 'error:' + ca.formDefId + ':' + ca.fieldDefId + ':' + ca.id;
                var obj = $('#' + JQueryEscape(id));
                if (obj.length == 0) {
                    alert(ca.message + ""\n\nInternal Error: Could not find "" + id);
                }
                else
                    obj.html(ca.message);
                break;

            case 5:
                var id = 'fieldContainer:' + ca.formDefId + ':' + ca.fieldDefId + ':' + ca.id;
                var obj = $('#' + JQueryEscape(id));
                if (obj.length == 0) {
                    alert(""Internal Error: Could not find "" + id);
                }
                else {
					if (ca.outer)
						obj[0].outerHTML = ca.fieldHtml;
					else
						obj.html(ca.fieldHtml);
                    if (ca.JsStr)
                        eval(ca.JsStr);
                    SetFieldReadonly(pageData);
                }
                break;
            case 22:
                SetDirty(ca.Value==""1""?true:false);
                break;
            case 23:
                jQuery('<form method=""post""></form>').attr('action', ca.url).attr('target', '' + ca.id)
    .append(jQuery('<input type=""hidden"" />').attr('name', '' + ca.message).val('' + ca.Value))
    .appendTo('body').submit().remove();

                break;
            case 16:
                jQuery('<form method=""post""></form>').attr('action', ca.url)
    .append(jQuery('<input type=""hidden"" />').attr('name', '' + ca.message).val('' + ca.Value))
    .appendTo('body').submit().remove();

                break;
            default:
                alert(""Internal Error: Could not find ClientActionType:"" + ca.clientActionType);
                break;
        }
    }
}
function ProcessClientActions(p) {
    if (p.appPressResponse != null) {
        var clientActions = p.appPressResponse;
        p.appPressResponse = null;
        _ProcessClientActions(p, clientActions, 0)
    }
}
function UnSelectRestSelectRow(obj)
{
        var s = obj.id.split("":"");
        if (s.length < 5) {
            alert(""Invalid Object Id:"" + obj.id);
        }
        var formFieldType = s[1];
        var formName = s[2];
        var fieldName = s[3];
        var formId = s[4];
		$(JQueryEscape(""input[id^='AppPress:""+formFieldType+"":""+formName+"":""+fieldName+"":']"")).each(function() { //loop through each checkbox
                if (this.id != obj.id)
					this.checked = false;  //select all checkboxes with class ""checkbox1""               
            });
        
}
function OnChange(obj, always) {

    p.RefreshFields = new Array();
    $.each(p.DependentFields,
        function(index,value){
            $.each(value,function(index1,value1){
                if (value1 == obj.name || value1 == obj.id) // for Radios Name contains field id
				//if (value1 != value)
                    p.RefreshFields.push(index)
            })
        })

    if (always || p.RefreshFields.length > 0)
    {
        var s = obj.id.split("":"");
        if (s.length < 5) {
            alert(""Invalid Object Id:"" + obj.id);
        }
        var formFieldType = s[1];
        var formName = s[2];
        var fieldName = s[3];
        var formId = s[4];
        AjaxFunctionCall(""OnChange"",formName,formId,fieldName,obj);
    }

}

function GetFormData(p, clickEvent, checkAutoComplete) {
    // Scan all fields and Create a new FormData list
    var evn = null;
    if (clickEvent)
        evn = clickEvent;
    else if (this.event && this.event.type == ""click"")
        evn = this.event;
    $.each (p.formDatas, function (index,formData) { if (formData != null)
        $.each(formData.fieldValues, function(index,fieldValue){
        switch (FindFormField(fieldValue).Type)
			{
				case 7:
					fieldValue.Value = null;
					break;
			}
		})
	})
    var objs = $(""[id^='""+JQueryEscape(""AppPress:"")+""']"");
    for (var ii = 0; ii < objs.length; ++ii) {
        var obj = $(objs[ii]);
        var s = obj[0].id.split("":"");
        if (s.length < 5) {
            alert(""Invalid Object Id:"" + obj[0].id);
        }
		for (var jj = 0; jj < objs.length;++jj)
			if (jj != ii && objs[jj].id == obj[0].id)
				alert(""Found 2 objects with Id: "" + obj[0].id);
        var formFieldType = parseInt(s[1]);
        var formDefName = s[2];
        var fieldName = s[3];
        var formDataId = s[4];
        switch (formFieldType) {
            case 2:
            case 1:
            case 3:
            case 4:
            case 8:
                {
					var formData = FindFormData(formDefName,formDataId);
					var fieldValue = GetFieldValue(formData,fieldName);
                    fieldValue.Value = obj.val() == '' ? null : obj.val();
                    break;
                }
            case 5:
                {
					var formData = FindFormData(formDefName,formDataId);
					var fieldValue = GetFieldValue(formData,fieldName);
                    fieldValue.Value = obj.prop(""checked"") ? ""1"" : ""0"";
                    break;
                }
            case 6:
                {
					var formData = FindFormData(formDefName,formDataId);
					var fieldValue = GetFieldValue(formData,fieldName);
                    var style = FindFormField(fieldValue).Style;
                    if (style == 5) { 
                        if (obj.prop(""checked""))
                            fieldValue.Value = obj.val();
                    }
                    else if (style == 9) {
                        if (checkAutoComplete && fieldValue.Value == null && obj.val() != """")
							{
							alert('Auto Complete field should have valid value');
							obj.focus();
							return false;
							}
                    }
                    else if (style != 10) // will not change in formdata
					{
                        fieldValue.Value = obj.val();
                        if (fieldValue.Value == """")
                           fieldValue.Value = null;
                    }
                    break;
                }            
			case 7:
                {
					var formData = FindFormData(formDefName,formDataId);
					var fieldValue = GetFieldValue(formData,fieldName);
                    var style = FindFormField(fieldValue).Style;
                    if (obj.prop(""checked""))
						if (fieldValue.Value == null)
                            fieldValue.Value = obj.val();
						else
							fieldValue.Value += "",""+obj.val()
                    
                    
                    break;
                }
            case 11:
                {
					var formData = FindFormData(formDefName,formDataId);
					var fieldValue = GetFieldValue(formData,fieldName);
                    fieldValue.Value = obj.attr(""FileId"");
                    if (typeof (fieldValue.Value) == ""undefined"" || fieldValue.Value == '')
                        fieldValue.Value = null;
                    break;
                }
        }
    }
	return true;
}

var clickEvent = null;
function CatchEvent(event) {
    clickEvent = event;
}
var disablePageCount = 0;
function DisablePage()
{
	if (disablePageCount == 0)
	{
	if ($(""#overlay"").length==0)
		$(""body"").append('<div id=""overlay"" style=""opacity: 0.5;background-color:grey;position:fixed;top:0;left:0;bottom:0px;right:0px;z-index:9999""></div>');
	else
		$(""#overlay"").show();
	}
	disablePageCount++;
}

function RemoveDisablePage()
{
	disablePageCount--;
	if (disablePageCount == 0)
	{
	if ($(""#overlay"").length>0)
			$(""#overlay"").hide();
	}
}

function HandleShortcut(obj)
	{
	if ($promptDialog == null && $alertDialog == null)
		{
		//var s = obj.selector.split("":"");
        //var formFieldType = parseInt(s[1]);
        //var formDefName = s[2];
        //var fieldName = s[3];
        //var formDataId = s[4];
		//var formData = FindFormData(formDefName,formDataId);
		//var fieldValue = GetFieldValue(formData,fieldName);
		//if (!DialogButtonOnClickFieldName(FindFormField(fieldValue).fieldName))
			obj.click();
		}
	}

function AjaxFunctionCall(functionName, formName, formId, fieldName, sender, result, columnName) {
    if (sender && sender.attributes && sender.attributes['disabled'] && sender.attributes['disabled'].value == 'disabled') // could not do this with jQuery
        return false; // for disabling links
		//event.preventDefault();
    p.screenWidth = screen.width;
    p.screenHeight = screen.height;
    p.documentWidth = $(document).width();
    p.documentHeight = $(document).height();
    p.windowWidth = $(window).width();
    p.windowHeight = $(window).height();
    // get clientChanges
    if (!GetFormData(p, clickEvent,true))
		return;
    p.appPressResponse = null;
    p.rootFormData = new Object();
    p.rootFormData.formDefId = rootFormName;
    p.rootFormData.id = rootFormId;
    p.fieldValue = new Object();
    p.fieldValue.formData = new Object();
    p.fieldValue.formData.formDefId = formName;
    p.fieldValue.formData.id = formId;
    p.fieldName = fieldName;
    p.PromptClientResult = result;
    p.columnName = columnName;
    //p.pageTimeStamp = popupDialogs.length == 0 ? pageTimeStamp : popupDialogs[popupDialogs.length - 1].pageTimeStamp;
    p.pageTimeStamp = pageTimeStamp;

    var pageurl = unescape(baseUrl) + 'Index.Aspx';
    sender = $(sender);
    DisablePage();
    var s = stringifyP(p);
    pageurl += ""?functionCall="" + functionName;
    $.ajax({
        type: 'POST', url: pageurl, data: { 'p': s },
        success: function (result) {
            var p1 = eval('(' + result + ')');
			if (p1.formDatas == null)
			// error case, show the error without disturbing p
				ProcessClientActions(p1);
			else
			{
			p = p1;
            ProcessClientActions(p);
			}
            RemoveDisablePage();
            //sender.val(sender.attr('oldValue'));
        },
        error: function (obj, errorStr, errorThrown) {
            alert(errorThrown||obj.statusText);
            RemoveDisablePage();
			
            //if (sender.attr('oldValue'))
            //    sender.val(sender.attr('oldValue'));
        },
		complete: function(obj, status) {
		//if (!PageBeingRefreshed)
		//	RemoveDisablePage();
		}

    });
}

function AutoCompleteCall(formName, formId, fieldName, term, add) {

    p.screenWidth = screen.width;
    p.screenHeight = screen.height;
    p.documentWidth = $(document).width();
    p.documentHeight = $(document).height();
    p.windowWidth = $(window).width();
    p.windowHeight = $(window).height();
    // get clientChanges
    GetFormData(p, clickEvent,false);
    p.appPressResponse = null;
    p.rootFormData = new Object();
    p.rootFormData.formDefId = rootFormName;
    p.rootFormData.id = rootFormId;
    p.fieldValue = new Object();
    p.fieldValue.formData = new Object();
    p.fieldValue.formData.formDefId = formName;
    p.fieldValue.formData.id = formId;
    p.fieldName = fieldName;
    p.autoCompleteTerm = term;

    var s = stringifyP(p);
    var pageurl = unescape(baseUrl) + 'Index.Aspx';
    pageurl += ""?functionCall=AutoCompleteOptions"";
    $.ajax({
        type: 'POST', url: pageurl, data: { 'p': s },
        success: function (result) {
            var pageData1 = eval('(' + result + ')');
            add(pageData1.autoCompleteOptions);
        },
        error: function (obj, errorStr, errorThrown) {
            if (errorThrown)
                errorStr += ""\n"" + errorThrown.name + "":"" + errorThrown.message + "" in ajax call to "" + functionName;

            alert(errorStr);
        }

    });
}

function GetTimeStamp() {
    var date = new Date();
    return date.getDay() + """" + date.getMonth() + """" + date.getYear() + """" + date.getHours() + """" + date.getMinutes() + """" + date.getSeconds();
}


function OpenFileWindow(sender) {
    this.open($(sender).attr('src') + '&Download=true', '');

}

function SetElementHtml(elementId, markup) {
    var decodedMarkup = unescape(markup);
    $('#' + elementId).append(decodedMarkup);

}

function CheckUncheckAll(obj, idPrefix) {

    $(""[type='checkbox'][id^='"" + JQueryEscape(idPrefix) + ""']"").prop(""checked"", $(obj).prop(""checked""));
	//$(obj).parents('table').find('input[type=""checkbox""]').prop(""checked"", $(obj).prop(""checked""));
}

function GetDirty() {
    return popupDialogs.length == 0 ? __IsPageDirty : popupDialogs[popupDialogs.length - 1].IsPageDirty;
}
function GetWarnOnDirtyClose() {
    return popupDialogs.length == 0 ? WarnOnDirtyClose : popupDialogs[popupDialogs.length - 1].WarnOnDirtyClose;
}

function SetWarnOnDirtyClose() {
    if (popupDialogs.length == 0)
		WarnOnDirtyClose = true;
	else
		popupDialogs[popupDialogs.length - 1].WarnOnDirtyClose = true;
}


function SetFieldReadonly(p)
{
    $.each (p.formDatas, function (index,formData){ if (formData != null)
        $.each(formData.fieldValues, function(index,fieldValue){
		var formField = FindFormField(fieldValue)
		if(formField!=null)
        switch (formField.Type)
        {
            case 6:
            case 4:
            case 1:
            case 2:
            case 8:
            case 11:
            case 12:
            case 5:
                {
                    var dirty = null;
                    switch (fieldValue.ReadOnly)
                    {
                        case 1:
                            dirty=""disabled"";
                            break;
                        case 3:
                            if (!GetDirty())
                                dirty=""disabled"";
                            break;
                        case 2:
                            if (GetDirty())
                                dirty=""disabled"";
                            break;
                    }
                    if (FindFormField(fieldValue).Style == 5)
                    {
                    }
                    else
                    {
                        var id = ""AppPress:"" + FindFormField(fieldValue).Type + "":"" + formData.formDefId + ':' + fieldValue.fieldDefId + ':' + formData.id;
                        if (dirty != null)
							$('#' +JQueryEscape(id)).attr('disabled',dirty);
						else
							$('#' +JQueryEscape(id)).removeAttr('disabled');
                    }

                }
                break;
        }
    }
    
    )
    }
	)
	}
    function SetDirty(dirty) {
        if (typeof (dirty) == ""undefined"")
            dirty = true;
        var pageDirty = GetDirty();
        if (pageDirty != dirty) {
            if (popupDialogs.length == 0) {
                __IsPageDirty = dirty;
                SetFieldReadonly(p);
            }
            else {
                popupDialogs[popupDialogs.length - 1].IsPageDirty = dirty;
                SetFieldReadonly(popupDialogs[popupDialogs.length - 1].p);
            }
        }
    }

    function SetFormData(pFormData, formName, rowId, formData) {
        for (var i = 0; i < pFormData.fieldValues.length; ++i)
            if (pFormData.fieldValues[i] != null && pFormData.fieldValues[i].containedForms != null)
                for (var j = 0; j < pFormData.fieldValues[i].containedForms.length; ++j) {
                    if (pFormData.fieldValues[i].containedForms[j].formName == formName && pFormData.fieldValues[i].containedForms[j].id == rowId) {
                        pFormData.fieldValues[i].containedForms[j].formData = formData;
                        return true;
                    }
                    if (SetFormData(pFormData.fieldValues[i].containedForms[j].formData, formName, rowId, formData))
                        return true;
                }
        return false;
    }

	function AppPressAutoComplete(id,onChange)
	{
	   var s = id.split("":"");
        if (s.length < 5) {
            alert(""Invalid Object Id:"" + obj.id);
        }
        var formFieldType = s[1];
        var formDefId = s[2];
        var fieldDefId = s[3];
        var formId = s[4];
		$('#'+JQueryEscape(id)).autocomplete({
		source : function(req, add){
			AutoCompleteCall(formDefId,formId,fieldDefId,req.term,add)
		},
		select: function(event, ui) {
			eval('var formData = FindFormData(formDefId,formId);var fieldValue = GetFieldValue(formData, fieldDefId);fieldValue.Value = ui.item.id;' +
				onChange);
		   },
		open: function () {
			$('#'+JQueryEscape(id)).bind('blur', function () {
			if (typeof $(this).data('uiItem') == 'undefined') {
				$(this).val(null);
			}});},
		close: function () {
			$('#'+JQueryEscape(id)).unbind('blur');
			}
		})
		.focusout(function() {
			if (!$(this).val()) {
				eval('var formData = FindFormData(formDefId,formId);var fieldValue = GetFieldValue(formData, fieldDefId);fieldValue.Value = null;' +
				onChange);   
				}
			})
		.bind('paste', function(e) {
			setTimeout(function() { 
					$('#'+JQueryEscape(id)).autocomplete('search', $('#'+JQueryEscape(id)).val());},0);
		});
	}
shortcut = {
    'all_shortcuts': {}, //All the shortcuts are stored in this array
    'add': function (shortcut_combination, callback, opt) {
        //Provide a set of default options
        var default_options = {
            'type': 'keydown',
            'propagate': false,
            'disable_in_input': false,
            'target': document,
            'keycode': false
        }
        if (!opt) opt = default_options;
        else {
            for (var dfo in default_options) {
                if (typeof opt[dfo] == 'undefined') opt[dfo] = default_options[dfo];
            }
        }

        var ele = opt.target;
        if (typeof opt.target == 'string') ele = document.getElementById(opt.target);
        var ths = this;
        shortcut_combination = shortcut_combination.toLowerCase();

        //The function to be called at keypress
        var func = function (e) {
            e = e || window.event;

            if (opt['disable_in_input']) { //Don't enable shortcut keys in Input, Textarea fields
                var element;
                if (e.target) element = e.target;
                else if (e.srcElement) element = e.srcElement;
                if (element.nodeType == 3) element = element.parentNode;

                if (element.tagName == 'INPUT' || element.tagName == 'TEXTAREA') return;
            }

            //Find Which key is pressed
            if (e.keyCode) code = e.keyCode;
            else if (e.which) code = e.which;
            var character = String.fromCharCode(code).toLowerCase();

            if (code == 188) character = "",""; //If the user presses , when the type is onkeydown
            if (code == 190) character = "".""; //If the user presses , when the type is onkeydown

            var keys = shortcut_combination.split(""+"");
            //Key Pressed - counts the number of valid keypresses - if it is same as the number of keys, the shortcut function is invoked
            var kp = 0;

            //Work around for stupid Shift key bug created by using lowercase - as a result the shift+num combination was broken
            var shift_nums = {
                ""`"": ""~"",
                ""1"": ""!"",
                ""2"": ""@"",
                ""3"": ""#"",
                ""4"": ""$"",
                ""5"": ""%"",
                ""6"": ""^"",
                ""7"": ""&"",
                ""8"": ""*"",
                ""9"": ""("",
                ""0"": "")"",
                ""-"": ""_"",
                ""="": ""+"",
                "";"": "":"",
                ""'"": ""\"""",
                "","": ""<"",
                ""."": "">"",
                ""/"": ""?"",
                ""\\"": ""|""
            }
            //Special Keys - and their codes
            var special_keys = {
                'esc': 27,
                'escape': 27,
                'tab': 9,
                'space': 32,
                'return': 13,
                'enter': 13,
                'backspace': 8,

                'scrolllock': 145,
                'scroll_lock': 145,
                'scroll': 145,
                'capslock': 20,
                'caps_lock': 20,
                'caps': 20,
                'numlock': 144,
                'num_lock': 144,
                'num': 144,

                'pause': 19,
                'break': 19,

                'insert': 45,
                'home': 36,
                'delete': 46,
                'end': 35,

                'pageup': 33,
                'page_up': 33,
                'pu': 33,

                'pagedown': 34,
                'page_down': 34,
                'pd': 34,

                'left': 37,
                'up': 38,
                'right': 39,
                'down': 40,

                'f1': 112,
                'f2': 113,
                'f3': 114,
                'f4': 115,
                'f5': 116,
                'f6': 117,
                'f7': 118,
                'f8': 119,
                'f9': 120,
                'f10': 121,
                'f11': 122,
                'f12': 123
            }

            var modifiers = {
                shift: { wanted: false, pressed: false },
                ctrl: { wanted: false, pressed: false },
                alt: { wanted: false, pressed: false },
                meta: { wanted: false, pressed: false}	//Meta is Mac specific
            };

            if (e.ctrlKey) modifiers.ctrl.pressed = true;
            if (e.shiftKey) modifiers.shift.pressed = true;
            if (e.altKey) modifiers.alt.pressed = true;
            if (e.metaKey) modifiers.meta.pressed = true;

            for (var i = 0; k = keys[i], i < keys.length; i++) {
                //Modifiers
                if (k == 'ctrl' || k == 'control') {
                    kp++;
                    modifiers.ctrl.wanted = true;

                } else if (k == 'shift') {
                    kp++;
                    modifiers.shift.wanted = true;

                } else if (k == 'alt') {
                    kp++;
                    modifiers.alt.wanted = true;
                } else if (k == 'meta') {
                    kp++;
                    modifiers.meta.wanted = true;
                } else if (k.length > 1) { //If it is a special key
                    if (special_keys[k] == code) kp++;

                } else if (opt['keycode']) {
                    if (opt['keycode'] == code) kp++;

                } else { //The special keys did not match
                    if (character == k) kp++;
                    else {
                        if (shift_nums[character] && e.shiftKey) { //Stupid Shift key bug created by using lowercase
                            character = shift_nums[character];
                            if (character == k) kp++;
                        }
                    }
                }
            }

            if (kp == keys.length &&
						modifiers.ctrl.pressed == modifiers.ctrl.wanted &&
						modifiers.shift.pressed == modifiers.shift.wanted &&
						modifiers.alt.pressed == modifiers.alt.wanted &&
						modifiers.meta.pressed == modifiers.meta.wanted) {
                callback(e);

                if (!opt['propagate']) { //Stop the event
                    //e.cancelBubble is supported by IE - this will kill the bubbling process.
                    e.cancelBubble = true;
                    e.returnValue = false;

                    //e.stopPropagation works in Firefox.
                    if (e.stopPropagation) {
                        e.stopPropagation();
                        e.preventDefault();
                    }
                    return false;
                }
            }
        }
        this.all_shortcuts[shortcut_combination] = {
            'callback': func,
            'target': ele,
            'event': opt['type']
        };
        //Attach the function with the event
        if (ele.addEventListener) ele.addEventListener(opt['type'], func, false);
        else if (ele.attachEvent) ele.attachEvent('on' + opt['type'], func);
        else ele['on' + opt['type']] = func;
    },

    //Remove the shortcut - just specify the shortcut and I will remove the binding
    'remove': function (shortcut_combination) {
        shortcut_combination = shortcut_combination.toLowerCase();
        var binding = this.all_shortcuts[shortcut_combination];
        delete (this.all_shortcuts[shortcut_combination])
        if (!binding) return;
        var type = binding['event'];
        var ele = binding['target'];
        var callback = binding['callback'];

        if (ele.detachEvent) ele.detachEvent('on' + type, callback);
        else if (ele.removeEventListener) ele.removeEventListener(type, callback, false);
        else ele['on' + type] = false;
    }
}";
	/*		$include PageDesigner.html*/
		internal static string PageDesignerHtml = 
@"
<div id='<!--@p.GetHtmlFormErrorId()@-->' /><div id='<!--@p.GetHtmlContainerId(""FormType"")@-->' class=""AppPressField"">
    <!--|PageDesignerFormTypeBegin|--><label for='<!--@p.GetHtmlId(""FormType"")@-->'><span class='FieldTitle'>Form Type: </span></label><span id='<!--@p.GetHtmlId(""FormType"")@-->'><!--@p.GetFieldValue(""FormType"")@--></span><!--@p.GetHtmlOptions(""FormType"")@--><br /><span id='<!--@p.GetHtmlErrorId(""FormType"")@-->'></span>
    <!--|PageDesignerFormTypeEnd|-->
</div><div id='<!--@p.GetHtmlContainerId(""FormName"")@-->' class=""AppPressField"">
    <!--|PageDesignerFormNameBegin|--><label for='<!--@p.GetHtmlId(""FormName"")@-->'><span class='FieldTitle'>Form Name*: </span></label><input type='text' id='<!--@p.GetHtmlId(""FormName"")@-->' value='<!--@p.GetFieldValue(""FormName"")@-->' onchange='<!--@p.GetHtmlOnChange(""FormName"")@-->' /><br /><span id='<!--@p.GetHtmlErrorId(""FormName"")@-->'></span>
    <!--|PageDesignerFormNameEnd|-->
</div><div id='<!--@p.GetHtmlContainerId(""FileName"")@-->' class=""AppPressField"">
    <!--|PageDesignerFileNameBegin|--><label for='<!--@p.GetHtmlId(""FileName"")@-->'><span class='FieldTitle'>File Name: </span></label><!--@p.GetFieldValue(""FileName"")@-->
    <!--|PageDesignerFileNameEnd|-->
</div><div id='<!--@p.GetHtmlContainerId(""TableName"")@-->' class=""AppPressField"">
    <!--|PageDesignerTableNameBegin|--><label for='<!--@p.GetHtmlId(""TableName"")@-->'><span class='FieldTitle'>Table Name:</span></label><input type='text' id='<!--@p.GetHtmlId(""TableName"")@-->' value='<!--@p.GetFieldValue(""TableName"")@-->' onchange='<!--@p.GetHtmlOnChange(""TableName"")@-->' /><br /><span id='<!--@p.GetHtmlErrorId(""TableName"")@-->'></span>
    <!--|PageDesignerTableNameEnd|-->
</div><div id='<!--@p.GetHtmlContainerId(""NonSecure"")@-->' class=""AppPressField"">
    <!--|PageDesignerNonSecureBegin|--><label for='<!--@p.GetHtmlId(""NonSecure"")@-->' class='FieldTitle'><input type='checkbox' id='<!--@p.GetHtmlId(""NonSecure"")@-->' onclick='<!--@p.GetHtmlOnClick(""NonSecure"")@-->' />&nbsp;Non  Secure<!--@p.SetChecked(""NonSecure"")@--><br /><span id='<!--@p.GetHtmlErrorId(""NonSecure"")@-->'></span></label><!--|PageDesignerNonSecureEnd|-->
</div><div id='<!--@p.GetHtmlContainerId(""AddStaticFieldsFromCalc"")@-->' class=""AppPressField"">
    <!--|PageDesignerAddStaticFieldsFromCalcBegin|--><label for='<!--@p.GetHtmlId(""AddStaticFieldsFromCalc"")@-->' class='FieldTitle'><input type='checkbox' id='<!--@p.GetHtmlId(""AddStaticFieldsFromCalc"")@-->' onclick='<!--@p.GetHtmlOnClick(""AddStaticFieldsFromCalc"")@-->' />&nbsp;Add  Static  Fields  From  Calc<!--@p.SetChecked(""AddStaticFieldsFromCalc"")@--><br /><span id='<!--@p.GetHtmlErrorId(""AddStaticFieldsFromCalc"")@-->'></span></label><!--|PageDesignerAddStaticFieldsFromCalcEnd|-->
</div><div id='<!--@p.GetHtmlContainerId(""MasterForm"")@-->' class=""AppPressField"">
    <!--|PageDesignerMasterFormBegin|--><label for='<!--@p.GetHtmlId(""MasterForm"")@-->'><span class='FieldTitle'>Master Form:</span></label><select id='<!--@p.GetHtmlId(""MasterForm"")@-->' onchange='<!--@p.GetHtmlOnChange(""MasterForm"")@-->'><!--@p.GetHtmlOptions(""MasterForm"")@--></select><br /><span id='<!--@p.GetHtmlErrorId(""MasterForm"")@-->'></span>
    <!--|PageDesignerMasterFormEnd|-->
</div><div id='<!--@p.GetHtmlContainerId(""Description"")@-->' class=""AppPressTextArea"">
    <!--|PageDesignerDescriptionBegin|--><label for='<!--@p.GetHtmlId(""Description"")@-->'><span class='FieldTitle'>Description</span></label><textarea rows='4' style='width:100%' id='<!--@p.GetHtmlId(""Description"")@-->' onchange='<!--@p.GetHtmlOnChange(""Description"")@-->'><!--@p.GetFieldValue(""Description"")@--></textarea><br /><span id='<!--@p.GetHtmlErrorId(""Description"")@-->'></span>
    <!--|PageDesignerDescriptionEnd|-->
</div><div id='<!--@p.GetHtmlContainerId(""Code"")@-->' class=""AppPressField"">
    <!--|PageDesignerCodeBegin|--><div><input type='button' value='Code' id='<!--@p.GetHtmlId(""Code"")@-->' onclick='<!--@p.GetHtmlOnClick(""Code"")@-->' /><span id='<!--@p.GetHtmlErrorId(""Code"")@-->'></span></div><!--|PageDesignerCodeEnd|-->
</div><div id='<!--@p.GetHtmlContainerId(""Fields"")@-->' class=""AppPressFormContainer"">
    <!--|PageDesignerFieldsBegin|--><div>
        <table id='FormContainerTable' class='table tbl_valign_top'>
            <caption class='tbl_heading'>Fields</caption>
            <thead><tr><th></th><th></th><th>Field  Detail</th></tr></thead>
            <tbody>
                <!--|FieldsRowBegin|-->
                <tr>
                    <td id='<!--@p.GetHtmlContainerId(""SelectRow"")@-->'>
                        <!--|FieldSelectRowBegin|--><input type='checkbox' id='<!--@p.GetHtmlId(""SelectRow"")@-->' onclick='<!--@p.GetHtmlOnClick(""SelectRow"")@-->' />&nbsp;<!--@p.SetChecked(""SelectRow"")@--><br /><span id='<!--@p.GetHtmlErrorId(""SelectRow"")@-->'></span><!--|FieldSelectRowEnd|-->
                    </td>
                    <td>
                        Field Name*
                        <div id='<!--@p.GetHtmlContainerId(""FieldName"")@-->'>
                            <!--|FieldFieldNameBegin|--><input type='text' id='<!--@p.GetHtmlId(""FieldName"")@-->' value='<!--@p.GetFieldValue(""FieldName"")@-->' onchange='<!--@p.GetHtmlOnChange(""FieldName"")@-->' /><br /><span id='<!--@p.GetHtmlErrorId(""FieldName"")@-->'></span><!--|FieldFieldNameEnd|-->
                        </div>
                        Type*
                        <div id='<!--@p.GetHtmlContainerId(""Type"")@-->'>
                            <!--|FieldTypeBegin|--><select id='<!--@p.GetHtmlId(""Type"")@-->' onchange='<!--@p.GetHtmlOnChange(""Type"")@-->'><!--@p.GetHtmlOptions(""Type"")@--></select><br /><span id='<!--@p.GetHtmlErrorId(""Type"")@-->'></span><!--|FieldTypeEnd|-->
                        </div>
                    </td>
                    <td id='<!--@p.GetHtmlContainerId(""FieldDetail"")@-->'>
                        <!--|FieldFieldDetailBegin|--><span id='<!--@p.GetHtmlFormErrorId()@-->'></span><!--|FieldDetailRowBegin|--><!--|FieldDetailRowEnd|--><br /><!--|FieldFieldDetailEnd|-->
                    </td>
                </tr><!--|FieldsRowEnd|-->
            </tbody>
        </table><br /><span id='<!--@p.GetHtmlContainerId(""AddMoreForFields"")@-->'>
            <!--|PageDesignerAddMoreForFieldsBegin|--><input type='button' value='Add' id='<!--@p.GetHtmlId(""AddMoreForFields"")@-->' onclick='<!--@p.GetHtmlOnClick(""AddMoreForFields"")@-->' /><span id='<!--@p.GetHtmlErrorId(""AddMoreForFields"")@-->'></span><!--|PageDesignerAddMoreForFieldsEnd|-->
        </span><span id='<!--@p.GetHtmlContainerId(""Delete"")@-->'>
            <!--|PageDesignerDeleteBegin|--><input type='button' value='Delete' id='<!--@p.GetHtmlId(""Delete"")@-->' onclick='<!--@p.GetHtmlOnClick(""Delete"")@-->' /><span id='<!--@p.GetHtmlErrorId(""Delete"")@-->'></span><!--|PageDesignerDeleteEnd|-->
        </span><span id='<!--@p.GetHtmlContainerId(""Up"")@-->'>
            <!--|PageDesignerUpBegin|--><input type='button' value='Up' id='<!--@p.GetHtmlId(""Up"")@-->' onclick='<!--@p.GetHtmlOnClick(""Up"")@-->' /><span id='<!--@p.GetHtmlErrorId(""Up"")@-->'></span><!--|PageDesignerUpEnd|-->
        </span><span id='<!--@p.GetHtmlContainerId(""Down"")@-->'>
            <!--|PageDesignerDownBegin|--><input type='button' value='Down' id='<!--@p.GetHtmlId(""Down"")@-->' onclick='<!--@p.GetHtmlOnClick(""Down"")@-->' /><span id='<!--@p.GetHtmlErrorId(""Down"")@-->'></span><!--|PageDesignerDownEnd|-->
        </span>
        <span id='<!--@p.GetHtmlContainerId(""AddFieldsFromTable"")@-->'>
            <!--|PageDesignerAddFieldsFromTableBegin|--><input type='button' value='Add Fields From Table' id='<!--@p.GetHtmlId(""AddFieldsFromTable"")@-->' onclick='<!--@p.GetHtmlOnClick(""AddFieldsFromTable"")@-->' /><span id='<!--@p.GetHtmlErrorId(""AddFieldsFromTable"")@-->'></span><!--|PageDesignerAddFieldsFromTableEnd|-->
        </span>
    </div><!--|PageDesignerFieldsEnd|-->
</div><div id='<!--@p.GetHtmlContainerId(""SAVE"")@-->' class=""AppPressField"">
    <!--|PageDesignerSAVEBegin|--><div><input type='button' value='SAVE' id='<!--@p.GetHtmlId(""SAVE"")@-->' onclick='<!--@p.GetHtmlOnClick(""SAVE"")@-->' /><span id='<!--@p.GetHtmlErrorId(""SAVE"")@-->'></span></div><!--|PageDesignerSAVEEnd|-->
</div>
";	
	}
}
