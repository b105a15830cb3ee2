/*
 * Checks that RegistRepository saves registration data under the folder that TempHome provides, so
 * that a fresh instance loads what another one saved, and that it turns route chains into device
 * routes. Every test builds the same registration through Register. It then reloads through new
 * instances, or edits the in-memory lists, to check routes, the unit number and group renames. The
 * HOME collection keeps xUnit from running these tests in parallel with the other classes of that
 * collection, since all of them work in the one temporary home.
 */
using System.IO;
using DataRepository.RegistRepository;
using RegistModel;
using Xunit;

namespace Tests
{
    [Collection("HOME")]
    public class RegistRepositoryTests
    {
        /// <summary>
        /// Registers, as the registration program does, a parent (address 1) and group 37 (freq 5)
        /// with remote "Room" (61) reached through repeater "Hall" (70), and remote "Store" (62)
        /// whose chain names an unregistered repeater.
        /// </summary>
        private static RegistRepository Register()
        {
            var rep = new RegistRepository();
            rep.ParentDatas.Add(new ParentData { Name = "Parent", Data = new DataInfo { SerialID = 5000, GroupID = 37, FreqID = 5, AddrID = 1 } });
            rep.SaveParentFileDataInfos();
            rep.GroupDatas.Add(new GroupData { GroupID = 37, FreqID = 5, GroupName = "Group1" });
            rep.SaveGroupFileDataInfos();
            // InitRegistRoute runs after the groups are saved, and only then does the test index
            // RemoteDatas, RepeaterDatas and ConnectRemoteDatas by the group name.
            rep.InitRegistRoute();
            rep.RemoteDatas["Group1"].Add(new RemoteData { Name = "Room", Data = new DataInfo { SerialID = 42, GroupID = 37, FreqID = 5, AddrID = 61 } });
            rep.RemoteDatas["Group1"].Add(new RemoteData { Name = "Store", Data = new DataInfo { SerialID = 43, GroupID = 37, FreqID = 5, AddrID = 62 } });
            rep.RepeaterDatas["Group1"].Add(new RepeaterData { Name = "Hall", Data = new DataInfo { SerialID = 44, GroupID = 37, FreqID = 5, AddrID = 70 } });
            // Room's chain goes Parent, Hall, Room, which GetRegistRoute turns into the addresses
            // 1, 70, 61 with three hops.
            rep.ConnectRemoteDatas["Group1"].Add(Chain("Room", "Parent", "Hall", "Room"));
            // Gone is no registered repeater, so Store's chain cannot be resolved and its route
            // comes out null.
            rep.ConnectRemoteDatas["Group1"].Add(Chain("Store", "Parent", "Gone", "Store"));
            // Each save takes the group name, while the files land in a folder named by group ID
            // 37, as the next test checks.
            rep.SaveRemoteInfos("Group1");
            rep.SaveRepeaterInfos("Group1");
            rep.SaveConnectRemoteInfos("Group1");
            return rep;
        }

        /// <summary>
        /// Builds a route chain for remote from its hops in order and flags only the last hop as
        /// the remote; Chain("Room", "Parent", "Hall", "Room") gives three hops, with IsRemote true
        /// only on Room.
        /// </summary>
        private static Connect_Remote Chain(string remote, params string[] hops)
        {
            var chain = new Connect_Remote { Name = remote };
            for (int i = 0; i < hops.Length; i++)
                chain.Connect.Add(new Connect_Repeater { Name = hops[i], IsRemote = i == hops.Length - 1 });
            return chain;
        }

        [Fact]
        public void SavedDataIsWhatANewInstanceLoads()
        {
            using (var home = new TempHome())
            {
                // Register's own instance is dropped, so everything checked below comes from the
                // files it saved.
                Register();
                var rep = new RegistRepository();
                Assert.Equal(5000u, Assert.Single(rep.ParentDatas).Data.SerialID);
                Assert.Equal("Group1", rep.GetGroupName(37));
                Assert.Null(rep.GetGroupName(38));
                Assert.Equal(new[] { "Room", "Store" }, new[] { rep.RemoteDatas["Group1"][0].Name, rep.RemoteDatas["Group1"][1].Name });
                Assert.Equal(70, rep.RepeaterDatas["Group1"][0].Data.AddrID);
                Assert.Equal("Hall", rep.ConnectRemoteDatas["Group1"][0].Connect[1].Name);
                // Data sit in a folder named by group ID, and a sibling folder whose name ends in
                // _bak holds RegistInfo.xml.
                Assert.True(File.Exists(home.DataDir + "\\37\\RemoteInfo.xml"));
                Assert.True(File.Exists(home.DataDir + "_bak\\37\\RegistInfo.xml"));
            }
        }

        [Fact]
        public void RouteFollowsTheChainThroughRepeaters()
        {
            using (new TempHome())
            {
                var rep = Register();
                // A fresh instance builds the route from the saved chain: Parent, Hall and Room
                // give 1, 70 and 61, and the slot after the last hop stays 0.
                RegistRouteInfo route = new RegistRepository().GetRegistRoute("Group1", "Room");
                Assert.Equal(37, route.GroupID);
                Assert.Equal(5, route.FreqID);
                Assert.Equal(3, route.HopLength);
                Assert.Equal(new byte[] { 1, 70, 61, 0 }, new[] { route.DeviceRoute[0], route.DeviceRoute[1], route.DeviceRoute[2], route.DeviceRoute[3] });

                // the caller's changes stay its own; a chain edit shows at once
                route.HopLength++;
                // Dropping Hall leaves Parent and Room, so the route becomes 1, 61 with two hops,
                // not the four that the caller's own edit made.
                rep.ConnectRemoteDatas["Group1"][0].Connect.RemoveAt(1);
                route = rep.GetRegistRoute("Group1", "Room");
                Assert.Equal(2, route.HopLength);
                Assert.Equal(61, route.DeviceRoute[1]);
            }
        }

        [Fact]
        public void UnknownOrDanglingRouteGivesNull()
        {
            using (new TempHome())
            {
                var rep = Register();
                // Each case yields null rather than throwing: an unknown remote, an unknown group,
                // null names, and Store, whose chain passes through the unregistered Gone.
                Assert.Null(rep.GetRegistRoute("Group1", "Nobody"));
                Assert.Null(rep.GetRegistRoute("Group9", "Room"));
                Assert.Null(rep.GetRegistRoute(null, null));
                Assert.Null(rep.GetRegistRoute("Group1", "Store"));
            }
        }

        [Fact]
        public void RemoteBeingAddedHasARegistrationRouteUntilItHasARouteChain()
        {
            using (new TempHome())
            {
                var rep = Register();
                var added = new RemoteData { Name = "New", Data = new DataInfo { GroupID = 37, FreqID = 5, AddrID = 63 } };
                // A remote not yet registered gets a one-hop route to the parent's address 1, in
                // the group's ID.
                RegistRouteInfo route = rep.AddRegistRoute("Group1", added);
                Assert.Equal(1, route.HopLength);
                Assert.Equal(1, route.DeviceRoute[0]);
                Assert.Equal(37, route.GroupID);

                route = rep.GetRegistRoute("Group1", "New");
                // The route handed out is a copy: writing into it leaves the stored registration
                // route at one hop.
                route.DeviceRoute[1] = 63;
                route.HopLength++;
                Assert.Equal(1, rep.GetRegistRoute("Group1", "New").HopLength);

                // registered, then routed through repeater Hall (70)
                rep.RemoteDatas["Group1"].Add(added);
                rep.ConnectRemoteDatas["Group1"].Add(Chain("New", "Parent", "Hall", "New"));
                // Once the remote and its chain exist, the chain takes over from the registration
                // route: 1, 70, 63 with three hops.
                route = rep.GetRegistRoute("Group1", "New");
                Assert.Equal(3, route.HopLength);
                Assert.Equal(new byte[] { 1, 70, 63 }, new[] { route.DeviceRoute[0], route.DeviceRoute[1], route.DeviceRoute[2] });
            }
        }

        [Fact]
        public void UnitSetIsTheUnitANewInstanceReads()
        {
            using (new TempHome())
            {
                // With no unit saved yet, a new instance reads 0.
                Assert.Equal(0, new RegistRepository().GetUnitIDDataInfo());
                var monitor = Register();
                // The unit is persisted, so new instances read it both through GetUnitIDDataInfo
                // and as the parent's UnitID.
                monitor.SetUnitIDDataInfo(1);
                Assert.Equal(1, new RegistRepository().GetUnitIDDataInfo());
                Assert.Equal(1, Assert.Single(new RegistRepository().ParentDatas).UnitID);
            }
        }

        [Fact]
        public void RenamedGroupKeepsItsDataUnderBothNames()
        {
            using (new TempHome())
            {
                var rep = Register();
                rep.GroupDatas[0].GroupName = "Cellar";
                rep.SaveGroupFileDataInfos();
                rep.InitRegistRoute();
                // After a rename and InitRegistRoute, the old and new names map to the very same
                // list object, so routes answer under either name.
                Assert.Same(rep.RemoteDatas["Group1"], rep.RemoteDatas["Cellar"]);
                Assert.Equal(3, rep.GetRegistRoute("Cellar", "Room").HopLength);

                rep.RemoteDatas["Group1"].RemoveAt(1);
                // Saving through the old name still writes group 37's files, and a reload knows
                // only the current name Cellar, with the one remote left.
                rep.SaveRemoteInfos("Group1");
                var reloaded = new RegistRepository();
                Assert.False(reloaded.RemoteDatas.ContainsKey("Group1"));
                Assert.Single(reloaded.RemoteDatas["Cellar"]);

                // SetGroupName renames group 37 in place, and its routes follow the new name at
                // once.
                reloaded.SetGroupName("Attic", 37);
                Assert.Equal("Attic", reloaded.GetGroupName(37));
                Assert.Equal(3, reloaded.GetRegistRoute("Attic", "Room").HopLength);

                // a deleted group's data goes; a new group of the same name starts empty
                reloaded.GroupDatas.Clear();
                reloaded.GroupDatas.Add(new GroupData { GroupID = 12, FreqID = 2, GroupName = "Attic" });
                reloaded.InitRegistRoute();
                // Group 12 reuses the name Attic but starts with an empty list, and Cellar's entry
                // is gone, so the data follow the group ID rather than the name.
                Assert.Empty(reloaded.RemoteDatas["Attic"]);
                Assert.False(reloaded.RemoteDatas.ContainsKey("Cellar"));
            }
        }
    }
}
