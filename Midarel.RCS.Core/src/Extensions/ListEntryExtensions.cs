using VALRIVIA.Framework.Net.Ftp;

namespace Midarel.RCS.Extensions
{
    public static class ListEntryExtensions
    {
        /// <summary>
        /// The entry's path on the controller: the listed folder and the name, the folder once
        /// even when the listing gives names with their folder ("/KIOKU/" + "M_202401.RPT").
        /// </summary>
        public static string FullPath(this ListEntry entry)
        {
            string path = entry.Path ?? string.Empty;
            if (path.Length > 0 && !path.EndsWith("/")) path += "/";
            return path + (path.Length > 0 ? entry.Name.Replace(path, string.Empty) : entry.Name);
        }
    }
}
