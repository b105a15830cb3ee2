/*
 * Maintains a fixed data folder under the user's Personal folder and a sibling backup folder whose
 * path adds "_bak". Backup replaces any old copy with a recursive copy of the data folder, restore
 * replaces the data folder with the backup, and delete removes both. Each public method reports
 * success as a bool and works from the path set in the constructor, so no call order is required.
 */
using System;
using System.IO;

namespace Tools322
{
    public class Tool
    {
        private string cmnDir;
        private string systemDir;

        public Tool()
        {
            cmnDir = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            // The subfolder path is joined with backslashes.
            systemDir = cmnDir + "\\FenteVia Corp\\RTR300\\RTR322\\xmldata~system";
        }

        public bool MakeBackupXmlDataSystem()
        {
            bool ret = false;
            string bakSystemDir = systemDir + "_bak";
            // With no data folder there is nothing to back up, so false is returned and any
            // existing backup is left alone.
            if (Directory.Exists(systemDir))
            {
                // The old backup goes first, so files removed from the data folder are not kept in it.
                if (Directory.Exists(bakSystemDir))
                    Directory.Delete(bakSystemDir, true);
                CopyDirectory(systemDir, bakSystemDir);
                ret = true;
            }
            return ret;
        }

        public bool RestoreXmlDataSystemFromBackup()
        {
            string bakSystemDir = systemDir + "_bak";
            // False is returned only when no backup exists, and the data folder is then left
            // untouched.
            bool ret = true;
            
            // The data folder is replaced only when there is a backup to replace it with.
            if (Directory.Exists(systemDir) && Directory.Exists(bakSystemDir))
            {
                Directory.Delete(systemDir, true);
            }

            if (Directory.Exists(bakSystemDir))
            {
                CopyDirectory(bakSystemDir, systemDir);
            }
            else
            {
                ret = false;
            }

            return ret;
        }
        
        public bool DelXmlDataSystem()
        {
            // A folder that does not exist counts as removed; unlike the other methods, delete
            // failures are caught and reported as false.
            bool ret = true;
            if (Directory.Exists(systemDir))
            {
                try
                {
                    System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(systemDir);
                    di.Delete(true);
                }
                catch
                {
                    ret = false;
                }
            }

            // The backup is kept when the data folder could not be deleted.
            if (ret && Directory.Exists(systemDir + "_bak"))
            {
                try
                {
                    System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(systemDir + "_bak");
                    di.Delete(true);
                }
                catch
                {
                    ret = false;
                }
            }
            return ret;
        }



        /// <summary>
        /// Copies files, overwriting same-named ones, then recurses into subfolders; folder
        /// attributes are copied only when the target is newly created.
        /// </summary>
        private void CopyDirectory(string src, string dst)
        {
            if (Directory.Exists(dst) == false)
            {
                System.IO.Directory.CreateDirectory(dst);
                File.SetAttributes(dst, File.GetAttributes(src));
            }

            // A trailing separator lets names be appended directly, so "X_bak" and "a.xml" give
            // "X_bak\a.xml" on Windows.
            if (dst[dst.Length - 1] != System.IO.Path.DirectorySeparatorChar)
            {
                dst = dst + System.IO.Path.DirectorySeparatorChar;
            }

            string[] files = System.IO.Directory.GetFiles(src);

            foreach (string file in files)
            {
                System.IO.File.Copy(file, dst + System.IO.Path.GetFileName(file), true);
            }

            string[] dirs = System.IO.Directory.GetDirectories(src);
            foreach (string dir in dirs)
            {
                CopyDirectory(dir, dst + System.IO.Path.GetFileName(dir));
            }
        }
    }
}
