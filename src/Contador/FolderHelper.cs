/*
 * Creates folders under the user's Desktop and the application's base directory when they are
 * missing. Each path is a field captured at construction with a suffix from cpt appended.
 */
using coi;
using System;
using System.IO;

namespace Contador
{
    internal class FolderHelper
    {
        public string GetDesktopFolderPath()
        {
            // Creation is skipped if a file already holds that name. The returned path appends
            // cpt.hI() rather than cpt.hh().
            if (!File.Exists(desktopPath + cpt.hh()) && !Directory.Exists(desktopPath + cpt.hh()))
                Directory.CreateDirectory(desktopPath + cpt.hh());
            return desktopPath + cpt.hI();
        }

        public void EnsureApplicationFolder()
        {
            if (!Directory.Exists(baseDirectory + cpt.hi()))
                Directory.CreateDirectory(baseDirectory + cpt.hi());
        }

        public string EnsureDesktopSubfolder(string folderName)
        {
            if (!File.Exists(desktopPath + cpt.hJ() + folderName) && !Directory.Exists(desktopPath + cpt.hJ() + folderName))
                Directory.CreateDirectory(desktopPath + cpt.hJ() + folderName);
            // Returns the Desktop root itself, without the subfolder name.
            return desktopPath;
        }

        private string desktopPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
        private string baseDirectory = AppDomain.CurrentDomain.BaseDirectory.ToString();
    }
}
