using System;
using System.Collections.Generic;
using System.IO;

namespace RaltaDor.IceNet.Client.Studio.WebProxy.Utils
{
    /// <summary>
    /// Deletes the folders that earlier runs left behind, when the client ends.
    /// </summary>
    public static class FoldersCleaner
    {
        private static List<DirectoryInfo> m_OldDirectories = new List<DirectoryInfo>();

        /// <summary>
        /// Registers the folders in a_Directory that match a_Pattern now; Delete removes them.
        /// </summary>
        public static void RegisterOldDirectoryPattern(DirectoryInfo a_Directory, string a_Pattern)
        {
            if (!a_Directory.Exists) return;
            m_OldDirectories.AddRange(a_Directory.GetDirectories(a_Pattern));
        }

        /// <summary>
        /// Deletes the registered folders; one that is still in use stays.
        /// </summary>
        public static void Delete()
        {
            foreach (DirectoryInfo dir in m_OldDirectories)
            {
                try
                {
                    if (Directory.Exists(dir.FullName)) dir.Delete(true);
                }
                catch (IOException) { }
                catch (UnauthorizedAccessException) { }
            }
            m_OldDirectories.Clear();
        }
    }
}
