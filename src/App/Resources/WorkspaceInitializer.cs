using System;
using System.IO;
using System.Windows.Forms;

namespace App.Resources
{
    class WorkspaceInitializer
    {

        /// <summary>
        /// Paths are joined by plain concatenation, so each table entry must carry its own
        /// separators.
        /// </summary>
        private string desktopPath = System.Environment.GetFolderPath(Environment.SpecialFolder.Desktop);

        private string baseDirectory = AppDomain.CurrentDomain.BaseDirectory.ToString();
        public string ResolveDataPath()
        {
            

            // A file already at this path blocks creation, because Directory.CreateDirectory
            // throws IOException when a file holds the name.
            if (File.Exists(this.desktopPath + global::Resources.StringTable.CachedString876()))
            {
            }
            else
            {
                if (!Directory.Exists(this.desktopPath + global::Resources.StringTable.CachedString876()))
                {
                    Directory.CreateDirectory(this.desktopPath + global::Resources.StringTable.CachedString876());
                }
            }
            return this.desktopPath + global::Resources.StringTable.CachedString877();
        }

        public void EnsureCacheFolder()
        {
            if (Directory.Exists(this.baseDirectory + global::Resources.StringTable.CachedString878()))
            {
            }
            else
            {
                Directory.CreateDirectory(this.baseDirectory + global::Resources.StringTable.CachedString878());
            }
        }

        /// <summary>
        /// A null or empty subfolder concatenates as empty, so only the base folder is ensured.
        /// </summary>
        public string EnsureSubfolder(string subfolder)
        {
            


            if (File.Exists(this.desktopPath + global::Resources.StringTable.CachedString879() + subfolder))
            {
            }
            else
            {
                if (!Directory.Exists(this.desktopPath + global::Resources.StringTable.CachedString879() + subfolder))
                {
                    Directory.CreateDirectory(this.desktopPath + global::Resources.StringTable.CachedString879() + subfolder);
                }
            }
            // Callers get the desktop root, not the subfolder path.
            return this.desktopPath;
        }


    }
}
