/*
 * Runs the data folder's lifecycle through Tool. Backup and restore fail while nothing exists. A
 * backup mirrors the folder into a sibling ending in _bak and drops files deleted since the last
 * backup. A restore replaces the data folder with the backup and drops files added since. Delete
 * removes both folders.
 */
using System.IO;
using Tools322;
using Tests;
using Xunit;

namespace RegistModel.Tests
{
    [Collection("HOME")]
    public class ToolTests
    {
        [Fact]
        public void BackupRestoreAndDeleteTheDataFolder()
        {
            using (var home = new TempHome())
            {
                var tool = new Tool();
                // No data folder exists yet, so there is nothing to back up or restore from.
                Assert.False(tool.MakeBackupXmlDataSystem());
                Assert.False(tool.RestoreXmlDataSystemFromBackup());

                Directory.CreateDirectory(home.DataDir + "\\1");
                File.WriteAllText(home.DataDir + "\\1\\RemoteInfo.xml", "saved");
                File.WriteAllText(home.DataDir + "\\old.xml", "removed before the next backup");
                // no backup yet: the data folder stays as it is
                Assert.False(tool.RestoreXmlDataSystemFromBackup());
                Assert.True(File.Exists(home.DataDir + "\\old.xml"));
                // This first backup still contains old.xml, and the next one, made after its
                // deletion, must not.
                Assert.True(tool.MakeBackupXmlDataSystem());
                File.Delete(home.DataDir + "\\old.xml");
                Assert.True(tool.MakeBackupXmlDataSystem());
                Assert.False(File.Exists(home.DataDir + "_bak\\old.xml"));
                Assert.Equal("saved", File.ReadAllText(home.DataDir + "_bak\\1\\RemoteInfo.xml"));

                File.WriteAllText(home.DataDir + "\\1\\RemoteInfo.xml", "broken");
                File.WriteAllText(home.DataDir + "\\extra.xml", "not in the backup");
                // The restore puts the saved content back over the broken file.
                Assert.True(tool.RestoreXmlDataSystemFromBackup());
                Assert.Equal("saved", File.ReadAllText(home.DataDir + "\\1\\RemoteInfo.xml"));
                Assert.False(File.Exists(home.DataDir + "\\extra.xml"));

                // Deleting removes the backup folder along with the data folder.
                Assert.True(tool.DelXmlDataSystem());
                Assert.False(Directory.Exists(home.DataDir));
                Assert.False(Directory.Exists(home.DataDir + "_bak"));
            }
        }
    }
}
