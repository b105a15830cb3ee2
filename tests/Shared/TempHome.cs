/*
 * Keeps each test's Documents folder empty at both ends of the test, and refuses to touch any
 * folder whose path lacks "rtr322-tests".
 */
using System;
using System.IO;

namespace Tests
{
    /// <summary>
    /// Empties the tests' Documents folder (HOME, set by tests.runsettings) before and after a test.
    /// </summary>
    public sealed class TempHome : IDisposable
    {
        public TempHome()
        {
            Clear();
        }

        /// <summary>
        /// Resolved from the Personal special folder on each access, which is the Documents folder
        /// that HOME points to.
        /// </summary>
        public string Path => Environment.GetFolderPath(Environment.SpecialFolder.Personal);

        /// <summary>
        /// The programs read and write this data folder, and the backup is its sibling with "_bak"
        /// appended.
        /// </summary>
        public string DataDir => Path + "\\FenteVia Corp\\RTR300\\RTR322\\xmldata~system";

        public void Dispose()
        {
            Clear();
        }

        private void Clear()
        {
            // The guard runs before anything is deleted, so a run without the test settings throws
            // instead of emptying a real Documents folder.
            if (!Path.Contains("rtr322-tests")) throw new InvalidOperationException("HOME is not the tests' folder: " + Path);
            Directory.CreateDirectory(Path);
            foreach (string entry in Directory.GetFileSystemEntries(Path))
            {
                // Directory.Delete with true also removes subfolders and their files.
                if (Directory.Exists(entry)) Directory.Delete(entry, true); else File.Delete(entry);
            }
        }
    }
}
