using System;
using System.Net;

namespace Mivolix.Action.SharePointOnline
{
    /// <summary>
    /// The SharePoint Online upload action: the site address, the folder under it and whether
    /// existing files are overwritten.
    /// </summary>
    public class SharePointOnlineActionImpl : IAction
    {
        public Uri TargetUri { get; set; }

        public string FolderPath { get; set; }

        public bool OverwriteFile { get; set; }

        /// <summary>
        /// Asks the server at TargetUri for the folder FolderPath under that address.
        /// </summary>
        /// <returns> True when the server answers with success; false when it doesn't have the folder or doesn't answer. </returns>
        public bool TestConnection()
        {
            Uri folder = new Uri(new Uri(TargetUri.AbsoluteUri.TrimEnd('/') + "/"), FolderPath);
            try
            {
                using (HttpWebResponse response = (HttpWebResponse)WebRequest.Create(folder).GetResponse())
                {
                    return response.StatusCode == HttpStatusCode.OK;
                }
            }
            catch (WebException)
            {
                return false;
            }
        }
    }
}
