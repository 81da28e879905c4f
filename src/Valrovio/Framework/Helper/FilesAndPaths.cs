using System.IO;

namespace Valrovio.Framework.Helper
{
    public static class FilesAndPaths
    {
        /// <summary>
        /// The absolute, long form of a path (a temp path may come in 8.3 form); a trailing
        /// separator is kept.
        /// </summary>
        public static string ConvertToFullPath(string strPath)
        {
            return Path.GetFullPath(strPath);
        }
    }
}
