/*
 * Holds a year-month-day date format string for the JSON code.
 */
namespace WinLohnBrowser.brimeto.json
{
    public static class Constants
    {
        public static string DateTimeFormat = "yyyy-MM-dd";
    }
}
