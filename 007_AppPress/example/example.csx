// Makes a page with a Button form, sets a field, queues an alert and a popup of the form, prints the page's JSON.
using System.IO;
using System.Web;
using AppPress;
var p = new PageData(new HttpRequest("", "http://localhost/app/Index.Aspx", "functionCall=OnClick"), new HttpResponse(TextWriter.Null), new SessionData("user@example.com", 1, null, LocalizationLanguage.None));
var button = new ButtonClass(p, null);
button.Shortcut.val = "ctrl+b";
p.appPressResponse.Add(AppPressResponse.AlertMessage("Saved.\nNext line"));
ButtonClass.Popup(p, button.id, null);
System.Console.WriteLine(p.ToJson());
