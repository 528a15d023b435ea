/*
 * Builds folder paths under the user's desktop or the application's base directory by joining
 * strings from StringTable, and creates those folders when they are absent. Both root paths are
 * read once, when the instance is constructed.
 */
namespace App.Registry
{
    internal class DataFolders
    {
        private string desktopPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
        /// <summary>
        /// Paths are joined by plain concatenation, so any path separator must come from the table
        /// strings.
        /// </summary>
        private string baseDirectory = System.AppDomain.CurrentDomain.BaseDirectory.ToString();
        /// <summary>
        /// Creates desktop plus entry 801 only when neither a file nor a directory exists there,
        /// then returns desktop plus entry 802.
        /// </summary>
        public string GetUserFolder()
        {
            if (System.IO.File.Exists(desktopPath + App.Resources.StringTable.CachedString801()))
            {

            }
            else
            {
                if (System.IO.Directory.Exists(desktopPath + App.Resources.StringTable.CachedString801()))
                {

                }
                else
                {
                    System.IO.Directory.CreateDirectory(desktopPath + App.Resources.StringTable.CachedString801());
                }
            }
            return desktopPath + App.Resources.StringTable.CachedString802();
        }
        /// <summary>
        /// CreateDirectory also creates any missing parent folders of the path.
        /// </summary>
        public void EnsureBaseFolder()
        {
            if (System.IO.Directory.Exists(baseDirectory + App.Resources.StringTable.CachedString803()))
            {

            }
            else
            {
                System.IO.Directory.CreateDirectory(baseDirectory + App.Resources.StringTable.CachedString803());
            }
        }
        /// <summary>
        /// Same check-then-create as GetUserFolder, but returns only the bare desktop path.
        /// </summary>
        public string CreateSubfolder(string subfolder)
        {
            if (System.IO.File.Exists(desktopPath + App.Resources.StringTable.CachedString804() + subfolder))
            {

            }
            else
            {
                if (System.IO.Directory.Exists(desktopPath + App.Resources.StringTable.CachedString804() + subfolder))
                {

                }
                else
                {
                    System.IO.Directory.CreateDirectory(desktopPath + App.Resources.StringTable.CachedString804() + subfolder);
                }
            }
            return desktopPath;
        }
    }
}
