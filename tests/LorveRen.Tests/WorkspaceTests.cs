using System;
using System.IO;
using App.Resources;
using Xunit;

namespace LorveRen.Tests
{
    public class WorkspaceTests
    {
        [Fact]
        public void EnsureSubfolder_makes_the_subfolder_and_returns_the_desktop_root()
        {
            string desktop = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            // A fresh GUID keeps each run from reusing an existing Desktop folder.
            string name = "lorveren-test-" + Guid.NewGuid().ToString("N");
            try
            {
                string result = new WorkspaceInitializer().EnsureSubfolder(name);
                Assert.Equal(desktop, result);
                Assert.True(Directory.Exists(desktop + name));
            }
            finally
            {
                // Runs even after a failed assertion, so test folders are not left on the Desktop.
                if (Directory.Exists(desktop + name)) Directory.Delete(desktop + name);
            }
        }
    }
}
