using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Web;
namespace AppPress
{
    public class Util
    {
        /// <summary>
        /// Adds the skin and fo debug links to popups.
        /// </summary>
        public static bool DEBUG = false;

        /// <summary>
        /// Applies action to formData and to every form data of the list contained in it, down to
        /// the last level.
        /// </summary>
        internal static void ApplyOnChildFormDatas(List<FormData> formDatas, FormData formData, Action<FormData> action)
        {
            action(formData);
            foreach (FormData child in formDatas.Where(t => t.containerFieldValue != null && t.containerFieldValue.formData == formData).ToList())
                ApplyOnChildFormDatas(formDatas, child, action);
        }

        static Regex expression = new Regex(@"<!--@p\.(\w+)\((?:""([^""]*)"")?\)@-->");
        static Regex marker = new Regex(@"<!--\|\w+\|-->");
        static Regex script = new Regex(@"<script[^>]*>(.*?)</script>", RegexOptions.Singleline | RegexOptions.IgnoreCase);

        /// <summary>
        /// Compiles a skin for the form of p.fieldValue: the blocks of hidden fields are left out,
        /// the row block of each form container is repeated for its rows (an empty row block
        /// shows each row with its own form's skin), and every expression p.Method("FieldName")
        /// between the skin's @ comment marks is replaced by what that PageData method returns. fieldSkin says the skin is the part
        /// of p.fieldValue alone, which is empty when the field is hidden; the markers are
        /// removed unless keepMarkers is set.
        /// </summary>
        internal static string CompileSkin(PageData p, string skin, bool fieldSkin, bool keepMarkers)
        {
            FormData formData = p.fieldValue.formData;
            if (fieldSkin && p.fieldValue.formField != null && p.fieldValue.Hidden == FieldHiddenType.Hidden)
                return "";
            foreach (FieldValue fieldValue in formData.fieldValues)
            {
                string name = formData.formDef.formName + fieldValue.formField.fieldName;
                if (fieldValue.Hidden == FieldHiddenType.Hidden)
                    skin = ReplaceBlock(skin, "<!--|" + name + "Begin|-->", "<!--|" + name + "End|-->", t => "");
                FormContainerFieldValue container = fieldValue as FormContainerFieldValue;
                if (container == null)
                    continue;
                skin = ReplaceBlock(skin, "<!--|" + fieldValue.formField.fieldName + "RowBegin|-->", "<!--|" + fieldValue.formField.fieldName + "RowEnd|-->", rowSkin =>
                {
                    string rows = "";
                    FieldValue origFieldValue = p.fieldValue;
                    try
                    {
                        foreach (FormData row in container.GetContainedFormDatas())
                        {
                            p.fieldValue = new FieldValue();
                            p.fieldValue.formData = row;
                            rows += CompileSkin(p, rowSkin.Trim().Length == 0 ? row.formDef.GetSkin(p, false, false, null, true) : rowSkin, false, true);
                        }
                    }
                    finally
                    {
                        p.fieldValue = origFieldValue;
                    }
                    return rows;
                });
            }
            skin = expression.Replace(skin, m =>
            {
                MethodInfo method = typeof(PageData).GetMethod(m.Groups[1].Value, m.Groups[2].Success ? new[] { typeof(string) } : Type.EmptyTypes);
                if (method == null)
                    throw new Exception("Could not find p." + m.Groups[1].Value + " used in the skin of FormDef: " + formData.formDef.formName);
                try
                {
                    return (string)method.Invoke(p, m.Groups[2].Success ? new object[] { m.Groups[2].Value } : null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            });
            return keepMarkers ? skin : marker.Replace(skin, "");
        }
        /// <summary>
        /// Replaces the text from begin to end, both markers included, by what replace returns for
        /// the text between them.
        /// </summary>
        static string ReplaceBlock(string skin, string begin, string end, Func<string, string> replace)
        {
            int b = skin.IndexOf(begin);
            int e = b < 0 ? -1 : skin.IndexOf(end, b);
            if (e < 0)
                return skin;
            return skin.Substring(0, b) + replace(skin.Substring(b + begin.Length, e - b - begin.Length)) + skin.Substring(e + end.Length);
        }
        /// <summary>
        /// Takes the scripts out of the html and adds them to p.JsStr, which the browser evaluates
        /// after it has put the html in place.
        /// </summary>
        internal static string RemoveScripts(PageData p, string html)
        {
            return script.Replace(html, m =>
            {
                p.JsStr.Append(m.Groups[1].Value + "\n");
                return "";
            });
        }
        /// <summary>
        /// The url of the request up to its last "/", for example http://host/app/.
        /// </summary>
        internal static string GetBaseUrl(HttpRequest request)
        {
            string url = request.Url.GetLeftPart(UriPartial.Path);
            return url.Substring(0, url.LastIndexOf('/') + 1);
        }
        /// <summary>
        /// "AddressPopup" becomes "Address Popup", "DBCrypto" "DB Crypto".
        /// </summary>
        internal static string InsertSpacesBetweenCaps(string s)
        {
            return Regex.Replace(s, "(?<=[a-z0-9])(?=[A-Z])|(?<=[A-Z])(?=[A-Z][a-z])", " ");
        }
    }
}
