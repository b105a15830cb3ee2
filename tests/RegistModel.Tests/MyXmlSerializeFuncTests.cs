/*
 * Writes parent, group and remote collections to XML through MyXmlSerializeFunc and reads them
 * back. The first test checks the read fields, a name lookup, the backup made on save, and the
 * IOException from a save that cannot be written. The second checks that reading a missing, empty
 * or malformed file returns null rather than throwing. Both tests work inside a TempHome, which
 * empties the Documents folder before and after.
 */
using System.IO;
using RegistModel.Helper;
using Tests;
using Xunit;

namespace RegistModel.Tests
{
    [Collection("HOME")]
    public class MyXmlSerializeFuncTests
    {
        [Fact]
        public void CollectionsAreReadBackAsWritten()
        {
            using (var home = new TempHome())
            {
                // SetXMLObject writes into this folder, and the last assertion shows that a
                // missing folder makes it throw.
                Directory.CreateDirectory(home.DataDir);
                var parents = new ParentInfoCollection { new ParentData { Name = "Parent", UnitID = 1, Data = new DataInfo { SerialID = 5001, GroupID = 7, FreqID = 3, AddrID = 1 } } };
                var groups = new GroupFileDataCollection { new GroupData { GroupID = 7, FreqID = 3, GroupName = "Group1", Group_RemoteCount = 2 } };
                var remotes = new RemoteInfoCollection { new RemoteData { Name = "Room", Data = new DataInfo { SerialID = 42, GroupID = 7, FreqID = 3, AddrID = 61 } } };

                new MyXmlSerializeFunc<ParentInfoCollection>(home.DataDir + "\\ParentInfo.xml").SetXMLObject(parents);
                new MyXmlSerializeFunc<GroupFileDataCollection>(home.DataDir + "\\GroupInfo.xml").SetXMLObject(groups);
                new MyXmlSerializeFunc<RemoteInfoCollection>(home.DataDir + "\\RemoteInfo.xml").SetXMLObject(remotes);

                // GetXMLObject returns object, so the result is cast to the collection type the
                // serializer was created with.
                var parent = ((ParentInfoCollection)new MyXmlSerializeFunc<ParentInfoCollection>(home.DataDir + "\\ParentInfo.xml").GetXMLObject())[0];
                Assert.Equal("Parent", parent.Name);
                // IsRemote is never set here and reads false for a ParentData.
                Assert.False(parent.IsRemote);
                Assert.Equal(1, parent.UnitID);
                Assert.Equal(5001u, parent.Data.SerialID);
                var group = ((GroupFileDataCollection)new MyXmlSerializeFunc<GroupFileDataCollection>(home.DataDir + "\\GroupInfo.xml").GetXMLObject())[0];
                Assert.Equal("Group1", group.GroupName);
                Assert.Equal(2, group.Group_RemoteCount);
                var readRemotes = (RemoteInfoCollection)new MyXmlSerializeFunc<RemoteInfoCollection>(home.DataDir + "\\RemoteInfo.xml").GetXMLObject();
                // The lookup matches by name and returns the AddrID held in that remote's Data.
                Assert.Equal(61, readRemotes.GetRemoteAddrID("Room"));
                // An unknown name gives 255 rather than throwing.
                Assert.Equal(255, readRemotes.GetRemoteAddrID("Nobody"));
                // each save backs the folder up
                Assert.True(File.Exists(home.DataDir + "_bak\\RemoteInfo.xml"));
                // a save that cannot be written says so
                Assert.ThrowsAny<IOException>(() => new MyXmlSerializeFunc<GroupFileDataCollection>(home.DataDir + "\\9\\GroupInfo.xml").SetXMLObject(groups));
            }
        }

        [Fact]
        public void MissingEmptyOrBrokenFileGivesNull()
        {
            using (var home = new TempHome())
            {
                // The file sits directly in the Documents folder, not in the data folder, because
                // only reading it is tested.
                string file = Path.Combine(home.Path, "GroupInfo.xml");
                Assert.Null(new MyXmlSerializeFunc<GroupFileDataCollection>(file).GetXMLObject());
                File.WriteAllText(file, "");
                Assert.Null(new MyXmlSerializeFunc<GroupFileDataCollection>(file).GetXMLObject());
                // An unclosed element makes deserialization fail, and GetXMLObject turns that into
                // null as well.
                File.WriteAllText(file, "<GroupInfo><GroupData>");
                Assert.Null(new MyXmlSerializeFunc<GroupFileDataCollection>(file).GetXMLObject());
            }
        }
    }
}
