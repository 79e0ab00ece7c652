using System;
using System.Threading;
namespace AppPress
{
    public class AppPressLogic
    {
        static long lastFormId = DateTime.UtcNow.Ticks;
        /// <summary>
        /// A new id for a record or a session, unique in this process.
        /// </summary>
        internal static long GetNewFormId()
        {
            return Interlocked.Increment(ref lastFormId);
        }
    }
}
