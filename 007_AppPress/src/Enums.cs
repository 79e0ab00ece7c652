using System;
namespace AppPress
{
    /// <summary>
    /// Action the browser takes for an AppPressResponse; the numbers are the cases of
    /// _ProcessClientActions in appPress.js and are sent as numbers.
    /// </summary>
    public enum ClientActionType
    {
        AlertMessage = 1,
        FieldError = 2,
        ClearErrors = 3,
        Popup = 4,
        RefreshField = 5,
        Redirect = 7,
        PageRefresh = 9,
        ExecuteJSScript = 10,
        SetFieldValue = 11,
        ClosePopupWindow = 13,
        SetFocus = 14,
        DownloadFile = 16,
        FormError = 17,
        SetPageNonDirty = 19,
        PromptClient = 20,
        SetPageDirty = 22,
        OpenUrl = 23
    }
    /// <summary>
    /// Type of a form field; it is the second part of the html id AppPress:Type:FormDefId:FieldDefId:FormId,
    /// and appPress.js reads the value of each type by its number.
    /// </summary>
    public enum FormDefFieldType
    {
        Text = 1,
        Number = 3,
        Checkbox = 5,
        Pickone = 6,
        Button = 9,
        ContainerId = 13,
        FormContainer = 14,
        /// <summary>
        /// Kept as OriginalType; the field itself is a FormContainer whose rows open in a popup.
        /// </summary>
        FormContainerPopup = 15
    }
    public enum FieldHiddenType
    {
        None,
        Hidden
    }
    public enum CallReasonType
    {
        PageLoad,
        Refresh
    }
    [Serializable]
    public enum LocalizationLanguage
    {
        None
    }
}
