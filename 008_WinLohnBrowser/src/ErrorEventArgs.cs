using System;

namespace WinLohnBrowser
{
    /// <summary>
    /// An error of the database class, raised through DBclass.ErrorEvent.
    /// </summary>
    public class ErrorEventArgs : EventArgs
    {
        public string Message { get; set; }
    }
}
