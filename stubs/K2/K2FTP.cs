// Stand-in for the FTP client of the _belmeVia.K2 library (not in the repository, not served): the members that
// K2_Base calls, over System.Net's FtpWebRequest. Remote paths are full ftp:// addresses.
using System;
using System.IO;
using System.Net;

namespace _belmeVia.K2.Server
{
    public class K2FTP
    {
        private readonly NetworkCredential _credential;

        public K2FTP(string user, string password)
        {
            _credential = new NetworkCredential(user, password);
        }

        private FtpWebRequest CreateRequest(Uri uri, string method)
        {
            FtpWebRequest request = (FtpWebRequest)WebRequest.Create(uri);
            request.Credentials = _credential;
            request.Method = method;
            request.KeepAlive = false;
            return request;
        }

        private static bool Complete(FtpWebRequest request)
        {
            try
            {
                using (request.GetResponse())
                    return true;
            }
            catch (WebException)
            {
                return false;
            }
        }

        private static Uri ParentOf(Uri uri)
        {
            return new Uri(uri, ".");
        }

        /// <summary>
        /// Makes the folder and each missing folder above it; true when the folder is there afterwards.
        /// </summary>
        public bool MakeDirectory(string filePath)
        {
            Uri uri;
            if (!Uri.TryCreate(filePath, UriKind.Absolute, out uri) || uri.Scheme != Uri.UriSchemeFtp)
                return false;
            string path = "";
            bool there = true;
            foreach (string folder in uri.AbsolutePath.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
            {
                path += "/" + folder;
                Uri folderUri = new Uri(uri, path + "/");
                there = Complete(CreateRequest(folderUri, WebRequestMethods.Ftp.MakeDirectory))
                    || Complete(CreateRequest(folderUri, WebRequestMethods.Ftp.ListDirectory));
            }
            return there;
        }

        public bool Upload(string localFullPath, string fullPath, bool makeDirectory)
        {
            Uri uri;
            if (!File.Exists(localFullPath) || !Uri.TryCreate(fullPath, UriKind.Absolute, out uri) || uri.Scheme != Uri.UriSchemeFtp)
                return false;
            if (makeDirectory && !MakeDirectory(ParentOf(uri).AbsoluteUri))
                return false;
            FtpWebRequest request = CreateRequest(uri, WebRequestMethods.Ftp.UploadFile);
            try
            {
                byte[] content = File.ReadAllBytes(localFullPath);
                request.ContentLength = content.Length;
                using (Stream stream = request.GetRequestStream())
                    stream.Write(content, 0, content.Length);
            }
            catch (WebException)
            {
                return false;
            }
            return Complete(request);
        }

        public bool Delete(string fullPath)
        {
            Uri uri;
            if (!Uri.TryCreate(fullPath, UriKind.Absolute, out uri) || uri.Scheme != Uri.UriSchemeFtp)
                return false;
            return Complete(CreateRequest(uri, WebRequestMethods.Ftp.DeleteFile));
        }

        /// <summary>
        /// Renames or moves a file on one server; makeDirectory first makes the new path's folder.
        /// </summary>
        public bool Rename(string oldFullPath, string newFullPath, bool makeDirectory)
        {
            Uri oldUri, newUri;
            if (!Uri.TryCreate(oldFullPath, UriKind.Absolute, out oldUri) || oldUri.Scheme != Uri.UriSchemeFtp
                || !Uri.TryCreate(newFullPath, UriKind.Absolute, out newUri) || newUri.Scheme != Uri.UriSchemeFtp)
                return false;
            if (makeDirectory && !MakeDirectory(ParentOf(newUri).AbsoluteUri))
                return false;
            FtpWebRequest request = CreateRequest(oldUri, WebRequestMethods.Ftp.Rename);
            request.RenameTo = Uri.UnescapeDataString(newUri.AbsolutePath);
            return Complete(request);
        }
    }
}
