/*
 * Managed wrappers for a sprinkler and sensor device protocol. The outer class passes hop-count,
 * sprinkler-count, error-state and USB dongle-reset calls to unqualified TdWaterSp_* functions,
 * and each nested class models one command or reply. A command class keeps plain fields behind
 * Get/Set pairs, or holds a native struct pointer that serialize and size helpers read, or both.
 * Every class disposes the same way: Dispose(true) reaches _dtor through __dtor, Dispose(false)
 * calls _dtor directly, and _dtor frees the native pointer with delete, nulls it, and disposes
 * owned child objects. Public static Def values set shared loop bounds and marker values.
 */
using System;
using System.Runtime.InteropServices;
using static Module1;

namespace WaterSpCLRDLL
{
    public partial class WaterSpCLR : IDisposable
    {
        /// <summary>
        /// Native route block created in the constructor and released by _dtor. It is the only
        /// per-instance state of the outer class; the count accessors below keep their values in
        /// the TdWaterSp_* layer, not in this object.
        /// </summary>
        private unsafe byte* CLRDeviceRoute;

        /// <summary>
        /// Besides allocating the route block, the constructor writes 64 back into the static
        /// DefMAXHOP_COUNT. That field is shared by all instances, so creating any WaterSpCLR
        /// resets a value another caller may have changed.
        /// </summary>
        public unsafe WaterSpCLR()
        {
            // The block is requested as @new(64u) and cast to byte*. _dtor hands the same pointer
            // back to delete, so the pointer must not be replaced or freed anywhere else while the
            // object is alive.
            CLRDeviceRoute = (byte*)@new(64u);
            DefMAXHOP_COUNT = 64;
        }

        /// <summary>
        /// Entry point for the managed (disposing) path. It only forwards to _dtor, so both dispose
        /// paths release exactly the same resources.
        /// </summary>
        private void __dtor()
        {
            _dtor();
        }

        private unsafe void _dtor()
        {
            // The null check and the reset to null after delete let _dtor run more than once. A
            // second Dispose finds the pointer null and skips the delete.
            if (CLRDeviceRoute != null)
            {
                delete(CLRDeviceRoute);
                CLRDeviceRoute = null;
            }
        }

        /// <summary>
        /// No range check happens in this wrapper; count reaches TdWaterSp_SetMaxHopCount
        /// unchanged. Calling it does not update DefMAXHOP_COUNT, which stays at whatever the
        /// constructor or other code last stored.
        /// </summary>
        public void MyTdWaterSp_SetMyMaxHopCount(int count)
        {
            TdWaterSp_SetMaxHopCount(count);
        }

        /// <summary>
        /// Reads the value back from the TdWaterSp_* layer, so it reflects the last
        /// SetMyMaxHopCount call there. It can differ from the static DefMAXHOP_COUNT.
        /// </summary>
        public int MyTdWaterSp_GetMyMaxHopCount()
        {
            return TdWaterSp_GetMaxHopCount();
        }

        public void MyTdWaterSp_SetMyMaxSprinklerCount(int count)
        {
            // Like the hop-count setter, count is passed on unchanged with no local copy, so
            // MyTdWaterSp_GetMyMaxSprinklerCount is the only way to read it back.
            TdWaterSp_SetMaxSprinklerCount(count);
        }

        public int MyTdWaterSp_GetMyMaxSprinklerCount()
        {
            return TdWaterSp_GetMaxSprinklerCount();
        }

        /// <summary>
        /// The explicit int cast turns the result of TdWaterSp_GetErrorState into a plain number
        /// for callers. What each value means is defined by that function's own result type, not
        /// here.
        /// </summary>
        public int MyTdWaterSp_GetErrorState()
        {
            return (int)TdWaterSp_GetErrorState();
        }

        /// <summary>
        /// MarshalAs(U1) declares the bool as a single byte for interop callers. The managed value
        /// itself is the bool returned by TdWaterSp_HardwareResetDongle_USB, passed through
        /// unchanged.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool MyTdWaterSp_HardwareResetDongle_USB()
        {
            return TdWaterSp_HardwareResetDongle_USB();
        }

        /// <summary>
        /// Both branches end in _dtor, so the disposing flag changes only the call path (through
        /// __dtor or direct), not what is released.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                __dtor();
            }
            else
            {
                _dtor();
            }
        }

        /// <summary>
        /// After cleanup, SuppressFinalize tells the runtime not to queue a finalizer for this
        /// object. Disposal then finishes in this call.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Public and static, so any code can change it. The default of 64 matches the 64-slot
        /// DeviceRoute array of RegistRouteInfo_CLI, which can hold routes of at most 64 hops.
        /// </summary>
        public static int DefMAXHOP_COUNT = 64;
        /// <summary>
        /// Error markers for the three byte-wide sensor channels. Each is 254, one below the
        /// byte-wide end marker 255, so all three marker kinds fit at the top of the byte range.
        /// </summary>
        public static byte DefGEOERRDATA = 254;
        public static byte DefTEMPRERRDATA = 254;
        public static byte DefRHERRDATA = 254;
        /// <summary>
        /// End markers are 255 (byte.MaxValue) and the MYEND markers are 253. Together with the
        /// error value 254, the three kinds stay distinct for each of the geo, temperature and RH
        /// channels.
        /// </summary>
        public static byte DefGEOENDDATA = byte.MaxValue;
        public static byte DefGEOMYENDDATA = 253;
        public static byte DefTEMPRENDDATA = byte.MaxValue;
        public static byte DefTEMPRMYENDDATA = 253;
        public static byte DefRHENDDATA = byte.MaxValue;
        public static byte DefRHMYENDDATA = 253;
        /// <summary>
        /// Entries per sprinkler download, and the bound of the logData loop in
        /// Cmd_GetSprinklerLoggingData_Recv_CLI.
        /// </summary>
        public static int DefSPRONEDOWNLOAD_COUNT = 60;
        /// <summary>
        /// Entries per RH download, and the bound of the logData loops in the RH and 320 receive
        /// classes.
        /// </summary>
        public static int DefRHONEDOWNLOAD_COUNT = 120;
        /// <summary>
        /// Packet counts per full download for the sprinkler and RH data, kept next to the
        /// per-download entry counts they pair with.
        /// </summary>
        public static int DefSPRALLDOWNLOADPACKET_COUNT = 30;
        public static int DefRHALLDOWNLOADPACKET_COUNT = 30;
        /// <summary>
        /// Sprinkler download markers are compared as whole 32-bit values. The end marker is all
        /// ones (uint.MaxValue), and the error and MYEND markers are two other fixed values, so all
        /// three are distinct.
        /// </summary>
        public static uint DefSPRDOWNLOADEND_DATA = uint.MaxValue;
        public static uint DefSPRDOWNLOADERR_DATA = 4278124286u;
        public static uint DefSPRDOWNLOADMYEND_DATA = 4261281277u;
        /// <summary>
        /// A 16-bit marker for the open-bulb case, separate from the 32-bit download markers above.
        /// </summary>
        public static ushort DefSPROPENBULBERR_DATA = 65520;
        /// <summary>
        /// The number of bytes that Cmd_ReadConfig_Recv_CLI.GetReadData copies.
        /// </summary>
        public static int DefCONFIGDATA_COUNT = 32;
        /// <summary>
        /// The 320 download markers are 16-bit. The end marker is all ones (ushort.MaxValue) and
        /// the error marker is a different fixed value. They match the width of the ushort fields
        /// in OneLoggingData_320_CLI.
        /// </summary>
        public static ushort DefDOWNLOADENDDATA_320 = ushort.MaxValue;
        public static ushort DefDOWNLOADERRDATA_320 = 65278;

        /// <summary>
        /// Holds the identity fields and the hop route for one registered device. DeviceRoute has
        /// 64 bytes from construction until disposal, and HopLength says how many leading bytes the
        /// last SetRegistRouteInfo filled.
        /// </summary>
        public class RegistRouteInfo_CLI : global::System.IDisposable
        {
            private uint SerialID;
            private ushort GroupID;
            private ushort AddrID;
            private ushort ChannelID;
            private ushort DeviceID;
            private int HopLength;
            private byte[] DeviceRoute;
            /// <summary>
            /// A flag that only SetUniqueStat and GetUniqueStat use. This class gives it no other
            /// meaning and no other member reads it.
            /// </summary>
            private bool unique_stat;

            /// <summary>
            /// The constructor zeroes every identity field and allocates the route. A fresh
            /// instance reports hop length 0 and an all-zero 64-byte route.
            /// </summary>
            public RegistRouteInfo_CLI()
            {
                SerialID = 0u;
                GroupID = 0;
                AddrID = 0;
                DeviceID = 0;
                ChannelID = 0;
                HopLength = 0;
                // Fixed at 64 slots, the same as DefMAXHOP_COUNT's default. A hopLength above 64
                // cannot be stored and makes the copy loop throw.
                DeviceRoute = new byte[64];
                unique_stat = false;
            }

            private void __dtor()
            {
                _dtor();
            }

            /// <summary>
            /// This class has no native memory, so _dtor only drops the array reference. After
            /// disposal GetDeviceRoute returns null and SetRegistRouteInfo throws
            /// NullReferenceException for any hopLength above 0.
            /// </summary>
            private void _dtor()
            {
                if (DeviceRoute != null)
                {
                    DeviceRoute = null;
                    DeviceRoute = null;
                }
            }

            /// <summary>
            /// Copies the first hopLength bytes of deviceRoute into the owned array instead of
            /// keeping the caller's array, so later changes by the caller do not show up here.
            /// hopLength must not exceed 64 or deviceRoute's length, or the loop throws
            /// IndexOutOfRangeException; zero or a negative value copies nothing. Bytes past
            /// hopLength keep their old values: a 5-hop route set after a 10-hop one leaves bytes 5
            /// to 9 from the older route. Serial, address and device IDs are left untouched.
            /// </summary>
            public void SetRegistRouteInfo(ushort groupID, ushort channelID, int hopLength, byte[] deviceRoute)
            {
                GroupID = groupID;
                ChannelID = channelID;
                HopLength = hopLength;
                for (int i = 0; i < HopLength; i++)
                {
                    DeviceRoute[i] = deviceRoute[i];
                }
            }

            public uint GetSerialID()
            {
                return SerialID;
            }

            public void SetSerialID(uint serialID)
            {
                SerialID = serialID;
            }

            public ushort GetGroupID()
            {
                return GroupID;
            }

            public void SetGroupID(ushort groupID)
            {
                GroupID = groupID;
            }

            public ushort GetAddrID()
            {
                return AddrID;
            }

            public void SetAddrID(ushort addrID)
            {
                AddrID = addrID;
            }

            public ushort GetChannelID()
            {
                return ChannelID;
            }

            public void SetChannelID(ushort channelID)
            {
                ChannelID = channelID;
            }

            public ushort GetDeviceID()
            {
                return DeviceID;
            }

            public void SetDeviceID(ushort deviceID)
            {
                DeviceID = deviceID;
            }

            public int GetHopLength()
            {
                return HopLength;
            }

            /// <summary>
            /// Changes only the count, not the route bytes. Raising it past what was copied makes
            /// GetHopLength cover leftover bytes or zeros.
            /// </summary>
            public void SetHopLength(int hopLength)
            {
                HopLength = hopLength;
            }

            /// <summary>
            /// Returns the internal array itself, not a copy, so a caller's writes change this
            /// object's route. Its length stays 64 whatever HopLength is.
            /// </summary>
            public byte[] GetDeviceRoute()
            {
                return DeviceRoute;
            }

            [return: MarshalAs(UnmanagedType.U1)]
            public bool GetUniqueStat()
            {
                return unique_stat;
            }

            public void SetUniqueStat([MarshalAs(UnmanagedType.U1)] bool stat)
            {
                unique_stat = stat;
            }

            /// <summary>
            /// Same two-path shape as the outer class: both branches reach _dtor, and the only work
            /// is clearing the route reference.
            /// </summary>
            protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
            {
                if (disposing)
                {
                    __dtor();
                }
                else
                {
                    _dtor();
                }
            }

            public void Dispose()
            {
                Dispose(true);
                System.GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// A plain holder for serial, group, address and channel IDs with no native state. Its
        /// _dtor is empty, so Dispose only suppresses finalization.
        /// </summary>
        public class DeviceInfoComData_CLI : global::System.IDisposable
        {
            private uint SerialID;
            private ushort GroupID;
            private ushort AddrID;
            private ushort ChannelID;

            /// <summary>
            /// All four IDs start at zero. Unlike RegistRouteInfo_CLI, this class has no device ID,
            /// hop length or route.
            /// </summary>
            public DeviceInfoComData_CLI()
            {
                SerialID = 0u;
                GroupID = 0;
                AddrID = 0;
                ChannelID = 0;
            }

            private void __dtor()
            {
                _dtor();
            }

            private void _dtor()
            {
            }

            public uint GetSerialID()
            {
                return SerialID;
            }

            public void SetSerialID(uint serialID)
            {
                SerialID = serialID;
            }

            public ushort GetGroupID()
            {
                return GroupID;
            }

            public void SetGroupID(ushort groupID)
            {
                GroupID = groupID;
            }

            public ushort GetAddrID()
            {
                return AddrID;
            }

            public void SetAddrID(ushort addrID)
            {
                AddrID = addrID;
            }

            public ushort GetChannelID()
            {
                return ChannelID;
            }

            public void SetChannelID(ushort channelID)
            {
                ChannelID = channelID;
            }

            protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
            {
                if (disposing)
                {
                    __dtor();
                }
                else
                {
                    _dtor();
                }
            }

            public void Dispose()
            {
                Dispose(true);
                System.GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// Three parallel 128-element arrays: index i of From, To and Rssi together describe one
        /// link entry. The setters fill them by copying from native pointers.
        /// </summary>
        public class RSSIInfoComData_CLI : global::System.IDisposable
        {
            private ushort[] From;
            private ushort[] To;
            /// <summary>
            /// Signed bytes keep their sign: a value from -128 to 127 comes through as is. For
            /// example, a native byte 0xC4 reads as -60.
            /// </summary>
            private sbyte[] Rssi;

            public RSSIInfoComData_CLI()
            {
                // All three arrays are created with the same length, 128, which is also the fixed
                // bound of every setter loop.
                From = new ushort[128];
                To = new ushort[128];
                Rssi = new sbyte[128];
            }

            private void __dtor()
            {
                _dtor();
            }

            /// <summary>
            /// Drops all three array references. Any getter called afterwards returns null, and a
            /// setter throws NullReferenceException.
            /// </summary>
            private void _dtor()
            {
                if (From != null)
                {
                    From = null;
                    From = null;
                }

                if (To != null)
                {
                    To = null;
                    To = null;
                }

                if (Rssi != null)
                {
                    Rssi = null;
                    Rssi = null;
                }
            }

            /// <summary>
            /// Returns the live array. A later SetFrom overwrites the contents the caller already
            /// holds, because no copy is made.
            /// </summary>
            public ushort[] GetFrom()
            {
                return From;
            }

            /// <summary>
            /// Copies all 128 values, one per link as in SetRssi. The pointer must address at least
            /// 128 values.
            /// </summary>
            public unsafe void SetFrom(ushort* from)
            {
                // The bound is the literal 128, not from.Length: a pointer has no length, so the
                // caller must guarantee the size.
                for (int i = 0; i < 128; i++)
                {
                    From[i] = from[i];
                }
            }

            public ushort[] GetTo()
            {
                return To;
            }

            /// <summary>
            /// Copies all 128 values, just as SetFrom does. The pointer must address at least 128 values.
            /// </summary>
            public unsafe void SetTo(ushort* to)
            {
                for (int i = 0; i < 128; i++)
                {
                    To[i] = to[i];
                }
            }

            public sbyte[] GetRssi()
            {
                return Rssi;
            }

            /// <summary>
            /// Copies all 128 signed values from rssi, which must point at 128 readable entries, as
            /// for SetFrom and SetTo. Every slot is overwritten on each call, so there is no
            /// partial update.
            /// </summary>
            public unsafe void SetRssi(sbyte* rssi)
            {
                for (int i = 0; i < 128; i++)
                {
                    Rssi[i] = rssi[i];
                }
            }

            protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
            {
                if (disposing)
                {
                    __dtor();
                }
                else
                {
                    _dtor();
                }
            }

            public void Dispose()
            {
                Dispose(true);
                System.GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// Pairs one command payload of type T with a route record. Callers set the route through
        /// SetRegistRouteInfo and work on the public cmdData directly.
        /// </summary>
        public class AllComData_CLI<T> : global::System.IDisposable
        {
            public T cmdData;
            /// <summary>
            /// readonly keeps this the same RegistRouteInfo_CLI object for the wrapper's whole
            /// life; only its contents change.
            /// </summary>
            public readonly RegistRouteInfo_CLI rRoute_CLI;

            public AllComData_CLI()
            {
                // Activator.CreateInstance<T> needs a public parameterless constructor on T, or
                // throws MissingMethodException. For a value type T it yields the default value.
                cmdData = Activator.CreateInstance<T>();
                rRoute_CLI = new RegistRouteInfo_CLI();
            }

            private void __dtor()
            {
                _dtor();
            }

            private void _dtor()
            {
                // The as cast yields null for a T that does not implement IDisposable, or when
                // cmdData is null, so those cases skip disposal.
                IDisposable iDisposable = cmdData as IDisposable;
                if (iDisposable != null)
                {
                    iDisposable.Dispose();
                }
            }

            /// <summary>
            /// Delegates to the route record, so its copy rules apply: hopLength at most 64 and
            /// deviceRoute at least hopLength long.
            /// </summary>
            public void SetRegistRouteInfo(ushort groupID, ushort channelID, int hopLength, byte[] deviceRoute)
            {
                rRoute_CLI.SetRegistRouteInfo(groupID, channelID, hopLength, deviceRoute);
            }

            protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
            {
                if (disposing)
                {
                    // The try/finally makes rRoute_CLI.Dispose run even if cmdData's Dispose
                    // throws. The exception then propagates after the route is cleared.
                    try
                    {
                        __dtor();
                    }
                    finally
                    {
                        rRoute_CLI.Dispose();
                    }
                }
                else
                {
                    // The non-disposing path disposes only cmdData and leaves rRoute_CLI alone.
                    _dtor();
                }
            }

            public void Dispose()
            {
                Dispose(true);
                System.GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// Keeps set-time values in three managed fields and, separately, a native Cmd_SetTime
        /// pointer. MemberToArray and GetAllSendSize read the pointer, not these fields.
        /// </summary>
        public class Cmd_SetTime_CLI : global::System.IDisposable
        {
            private unsafe Cmd_SetTime* cmd_SetTime;
            private uint SetTime;
            private uint DiffTime;
            private uint SmrTime;

            private void __dtor()
            {
                _dtor();
            }

            private unsafe void _dtor()
            {
                if (cmd_SetTime != null)
                {
                    delete(cmd_SetTime);
                    cmd_SetTime = null;
                }
            }

            /// <summary>
            /// Returns whatever SerializeSetTime produces for the native struct. GetAllSendSize
            /// reports the size from the same struct, so the two are read as a pair.
            /// </summary>
            public unsafe byte* MemberToArray()
            {
                return SerializeSetTime(cmd_SetTime);
            }

            /// <summary>
            /// The size comes back as a ushort from GetSetTimeSize, computed from the native struct
            /// rather than from the managed fields.
            /// </summary>
            public unsafe ushort GetAllSendSize()
            {
                return GetSetTimeSize(cmd_SetTime);
            }

            public uint GetSetTime()
            {
                return SetTime;
            }

            public void SetSetTime(uint setTime)
            {
                SetTime = setTime;
            }

            public uint GetdiffTime()
            {
                return DiffTime;
            }

            public void SetDiffTime(uint diffTime)
            {
                DiffTime = diffTime;
            }

            public uint GetSmrTime()
            {
                return SmrTime;
            }

            public void SetSmrTime(uint smrTime)
            {
                SmrTime = smrTime;
            }

            protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
            {
                if (disposing)
                {
                    __dtor();
                }
                else
                {
                    _dtor();
                }
            }

            public void Dispose()
            {
                Dispose(true);
                System.GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// Reply counterpart of Cmd_SetTime_CLI. It has no serialize or size members: values arrive
        /// through its setters, and only _dtor uses the native pointer.
        /// </summary>
        public class Cmd_GetTime_CLI : global::System.IDisposable
        {
            private unsafe Cmd_GetTime* cmd_GetTime;
            private uint GetTime;
            private uint DiffTime;
            private uint SmrTime;

            private void __dtor()
            {
                _dtor();
            }

            /// <summary>
            /// Frees the native pointer once and nulls it, the same release shape as every
            /// pointer-holding class here.
            /// </summary>
            private unsafe void _dtor()
            {
                if (cmd_GetTime != null)
                {
                    delete(cmd_GetTime);
                    cmd_GetTime = null;
                }
            }

            public uint GetGetTime()
            {
                return GetTime;
            }

            public void SetGetTime(uint getTime)
            {
                GetTime = getTime;
            }

            public uint GetDiffTime()
            {
                return DiffTime;
            }

            public void SetDiffTime(uint diffTime)
            {
                DiffTime = diffTime;
            }

            public uint GetSmrTime()
            {
                return SmrTime;
            }

            public void SetSmrTime(uint smrTime)
            {
                SmrTime = smrTime;
            }

            protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
            {
                if (disposing)
                {
                    __dtor();
                }
                else
                {
                    _dtor();
                }
            }

            public void Dispose()
            {
                Dispose(true);
                System.GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// Carries one close time for the open-bulb command, next to a native Cmd_OpenBulb pointer
        /// that only _dtor touches.
        /// </summary>
        public class Cmd_OpenBulb_CLI : global::System.IDisposable
        {
            private uint CloseTime;
            private unsafe Cmd_OpenBulb* cmd_OpenBulb;

            private void __dtor()
            {
                _dtor();
            }

            private unsafe void _dtor()
            {
                if (cmd_OpenBulb != null)
                {
                    delete(cmd_OpenBulb);
                    cmd_OpenBulb = null;
                }
            }

            public uint GetCloseTime()
            {
                return CloseTime;
            }

            public void SetCloseTime(uint closeTime)
            {
                CloseTime = closeTime;
            }

            protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
            {
                if (disposing)
                {
                    __dtor();
                }
                else
                {
                    _dtor();
                }
            }

            public void Dispose()
            {
                Dispose(true);
                System.GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// One sprinkler schedule entry with public fields. getSize asks GetOneSprinklerInfoSize
        /// about the native pointer, not about these fields.
        /// </summary>
        public class OneSprinklerInfo_CLI : global::System.IDisposable
        {
            public byte No;
            public ushort SprTime;
            public ushort SprData;
            public byte RhData;
            public ushort DelayTime;
            /// <summary>
            /// This field is public, so outside code can assign it. Whatever pointer is stored here
            /// is passed to delete on disposal, so ownership moves to this object and the pointer
            /// must not be freed elsewhere.
            /// </summary>
            public unsafe OneSprinklerInfo* oneSprinklerInfo;

            private void __dtor()
            {
                _dtor();
            }

            private unsafe void _dtor()
            {
                if (oneSprinklerInfo != null)
                {
                    delete(oneSprinklerInfo);
                    oneSprinklerInfo = null;
                }
            }

            /// <summary>
            /// The result depends only on the native struct, so changing No, SprTime or the other
            /// public fields does not change it.
            /// </summary>
            public unsafe int getSize()
            {
                return GetOneSprinklerInfoSize(oneSprinklerInfo);
            }

            protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
            {
                if (disposing)
                {
                    __dtor();
                }
                else
                {
                    _dtor();
                }
            }

            public void Dispose()
            {
                Dispose(true);
                System.GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// Holds an offset, an entry count and an array of sprinkler entries, plus the native
        /// command struct that MemberToArray and GetAllSendSize read.
        /// </summary>
        public class Cmd_SetSprinklerInfo_CLI : global::System.IDisposable
        {
            private unsafe Cmd_SetSprinklerInfo* cmd_SetSprinklerInfo;
            private ushort Offset;
            /// <summary>
            /// Stored separately from Info.Length. The setter accepts any int, and neither field
            /// adjusts the other.
            /// </summary>
            private int InfoCount;
            /// <summary>
            /// Public array of entries that this object owns. _dtor disposes its first 62 slots, so
            /// a non-null Info must have at least 62 elements, or disposal throws
            /// IndexOutOfRangeException.
            /// </summary>
            public OneSprinklerInfo_CLI[] Info;

            private void __dtor()
            {
                _dtor();
            }

            private unsafe void _dtor()
            {
                if (cmd_SetSprinklerInfo != null)
                {
                    delete(cmd_SetSprinklerInfo);
                    cmd_SetSprinklerInfo = null;
                }
                if (Info != null)
                {
                    // Null slots are skipped, so a 62-slot array that is only partly filled
                    // disposes without error; only the array length matters.
                    for (int i = 0; i < 62; i++)
                    {
                        IDisposable iDisposable = Info[i];
                        if (iDisposable != null)
                        {
                            iDisposable.Dispose();
                        }
                    }
                    Info = null;
                    Info = null;
                }
            }

            /// <summary>
            /// Returns the output of SerializeSetSprinklerInfo for the native struct. Entries in
            /// Info reach the wire only through that struct.
            /// </summary>
            public unsafe byte* MemberToArray()
            {
                return SerializeSetSprinklerInfo(cmd_SetSprinklerInfo);
            }

            /// <summary>
            /// The reported size comes from the native struct, like MemberToArray, so it matches
            /// the buffer that call returns for the same struct state.
            /// </summary>
            public unsafe ushort GetAllSendSize()
            {
                return GetSetSprinklerInfoSize(cmd_SetSprinklerInfo);
            }

            public ushort GetOffset()
            {
                return Offset;
            }

            public void SetOffset(ushort offset)
            {
                Offset = offset;
            }

            public int GetInfoCount()
            {
                return InfoCount;
            }

            public void SetInfoCount(int infoCount)
            {
                InfoCount = infoCount;
            }

            protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
            {
                if (disposing)
                {
                    __dtor();
                }
                else
                {
                    _dtor();
                }
            }

            public void Dispose()
            {
                Dispose(true);
                System.GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// Holds the request values SetNum and SetCount as two ushorts, next to a native struct
        /// pointer that only _dtor uses.
        /// </summary>
        public class OneSprinklerSendInfo_CLI : global::System.IDisposable
        {
            private unsafe OneSprinklerSendInfo* oneSprinklerSendInfo;
            private ushort SetNum;
            private ushort SetCount;

            private void __dtor()
            {
                _dtor();
            }

            private unsafe void _dtor()
            {
                if (oneSprinklerSendInfo != null)
                {
                    delete(oneSprinklerSendInfo);
                    oneSprinklerSendInfo = null;
                }
            }

            public ushort GetSetNum()
            {
                return SetNum;
            }

            public void SetSetNum(ushort setNum)
            {
                SetNum = setNum;
            }

            public ushort GetSetCount()
            {
                return SetCount;
            }

            public void SetSetCount(ushort setCount)
            {
                SetCount = setCount;
            }

            protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
            {
                if (disposing)
                {
                    __dtor();
                }
                else
                {
                    _dtor();
                }
            }

            public void Dispose()
            {
                Dispose(true);
                System.GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// Wraps the native send struct and one public Info request object, which this wrapper owns
        /// and disposes along with the struct.
        /// </summary>
        public class Cmd_GetSprinklerInfo_Send_CLI : global::System.IDisposable
        {
            private unsafe Cmd_GetSprinklerInfo_Send* cmd_GetSprinklerInfo_Send;
            public OneSprinklerSendInfo_CLI Info;

            private void __dtor()
            {
                _dtor();
            }

            private unsafe void _dtor()
            {
                if (cmd_GetSprinklerInfo_Send != null)
                {
                    delete(cmd_GetSprinklerInfo_Send);
                    cmd_GetSprinklerInfo_Send = null;
                }
                // Info is disposed and then cleared, so a second Dispose finds null and does not
                // dispose it twice.
                if (Info != null)
                {
                    IDisposable iDisposable = Info;
                    if (iDisposable != null)
                    {
                        iDisposable.Dispose();
                    }
                    Info = null;
                }
            }

            public unsafe byte* MemberToArray()
            {
                return SerializeSprinklerInfoSend(cmd_GetSprinklerInfo_Send);
            }

            /// <summary>
            /// Size and MemberToArray both read the same native struct, so they describe one
            /// buffer.
            /// </summary>
            public unsafe ushort GetAllSendSize()
            {
                return GetSprinklerInfoSendSize(cmd_GetSprinklerInfo_Send);
            }

            protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
            {
                if (disposing)
                {
                    __dtor();
                }
                else
                {
                    _dtor();
                }
            }

            public void Dispose()
            {
                Dispose(true);
                System.GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// Recording-state reply: clock and progress times, positions and last times for the RH and
        /// sprinkler logs, the recording interval, and the remaining battery. Every value is a
        /// plain field set and read one by one.
        /// </summary>
        public class Cmd_GetRecState_CLI : global::System.IDisposable
        {
            private unsafe Cmd_GetRecState* cmd_GetRecState;
            private uint CrtTime_Clock;
            private uint DiffTime;
            private ushort RhPos;
            private uint LastTime_rh;
            private ushort RecInterval;
            private ushort SprinklerPos;
            private uint CrtTime_Progress;
            private uint LastTime_sprinkler;
            /// <summary>
            /// A single byte, so the range is 0 to 255 with no scaling in this class.
            /// </summary>
            private byte Battery_Remain;

            private void __dtor()
            {
                _dtor();
            }

            private unsafe void _dtor()
            {
                if (cmd_GetRecState != null)
                {
                    delete(cmd_GetRecState);
                    cmd_GetRecState = null;
                }
            }

            public uint GetCrtTime_Clock()
            {
                return CrtTime_Clock;
            }

            public void SetCrtTime_Clock(uint crtTime_Clock)
            {
                CrtTime_Clock = crtTime_Clock;
            }

            public uint GetDiffTime()
            {
                return DiffTime;
            }

            public void SetDiffTime(uint diffTime)
            {
                DiffTime = diffTime;
            }

            public ushort GetRhPos()
            {
                return RhPos;
            }

            public void SetRhPos(ushort rhPos)
            {
                RhPos = rhPos;
            }

            public uint GetLastTime_rh()
            {
                return LastTime_rh;
            }

            public void SetLastTime_rh(uint lastTime_rh)
            {
                LastTime_rh = lastTime_rh;
            }

            public ushort GetRecInterval()
            {
                return RecInterval;
            }

            public void SetRecInterval(ushort recInterval)
            {
                RecInterval = recInterval;
            }

            public ushort GetSprinklerPos()
            {
                return SprinklerPos;
            }

            public void SetSprinklerPos(ushort sprinklerPos)
            {
                SprinklerPos = sprinklerPos;
            }

            public uint GetCrtTime_Progress()
            {
                return CrtTime_Progress;
            }

            public void SetCrtTime_Progress(uint crtTime_Progress)
            {
                CrtTime_Progress = crtTime_Progress;
            }

            public uint GetLastTime_sprinkler()
            {
                return LastTime_sprinkler;
            }

            public void SetLastTime_sprinkler(uint lastTime_sprinkler)
            {
                LastTime_sprinkler = lastTime_sprinkler;
            }

            public byte GetBattery_Remain()
            {
                return Battery_Remain;
            }

            public void SetBattery_Remain(byte battery_remain)
            {
                Battery_Remain = battery_remain;
            }

            protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
            {
                if (disposing)
                {
                    __dtor();
                }
                else
                {
                    _dtor();
                }
            }

            public void Dispose()
            {
                Dispose(true);
                System.GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// Request for sprinkler logging data, with four managed parameters and a native struct.
        /// The native struct, not these fields, feeds SerializeSprinklerLoggingSend and the send
        /// size.
        /// </summary>
        public class Cmd_GetSprinklerLoggingData_Send_CLI : global::System.IDisposable
        {
            private unsafe Cmd_GetSprinklerLoggingData_Send* cmd_GetSprinklerLoggingData_Send;
            private ushort BasePos;
            private ushort StartPos;
            private ushort Count;
            private uint EndTime;

            private void __dtor()
            {
                _dtor();
            }

            private unsafe void _dtor()
            {
                if (cmd_GetSprinklerLoggingData_Send != null)
                {
                    delete(cmd_GetSprinklerLoggingData_Send);
                    cmd_GetSprinklerLoggingData_Send = null;
                }
            }

            public unsafe byte* MemberToArray()
            {
                return SerializeSprinklerLoggingSend(cmd_GetSprinklerLoggingData_Send);
            }

            public unsafe ushort GetAllSendSize()
            {
                // Returns a ushort, unlike the RH and 320 log requests, whose sizes come back as a
                // byte.
                return GetSprinklerLoggingSendSize(cmd_GetSprinklerLoggingData_Send);
            }

            public ushort GetBasePos()
            {
                return BasePos;
            }

            public void SetBasePos(ushort basePos)
            {
                BasePos = basePos;
            }

            public ushort GetStartPos()
            {
                return StartPos;
            }

            public void SetStartPos(ushort startPos)
            {
                StartPos = startPos;
            }

            public ushort GetCount()
            {
                return Count;
            }

            public void SetCount(ushort count)
            {
                Count = count;
            }

            public uint GetEndTime()
            {
                return EndTime;
            }

            public void SetEndTime(uint endTime)
            {
                EndTime = endTime;
            }

            protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
            {
                if (disposing)
                {
                    __dtor();
                }
                else
                {
                    _dtor();
                }
            }

            public void Dispose()
            {
                Dispose(true);
                System.GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// One sprinkler log entry: a 32-bit time and a 16-bit count. Both are written in place by
        /// the receive class's SetlogData.
        /// </summary>
        public class OneSprinklerLoggingData_CLI : global::System.IDisposable
        {
            /// <summary>
            /// Freed by _dtor when non-null. The public fields above hold the entry's values
            /// independently of this pointer.
            /// </summary>
            private unsafe OneSprinklerLoggingData* oneSprinklerLoggingData;
            public uint SprTime;
            public ushort SprTimeCount;

            private void __dtor()
            {
                _dtor();
            }

            private unsafe void _dtor()
            {
                if (oneSprinklerLoggingData != null)
                {
                    delete(oneSprinklerLoggingData);
                    oneSprinklerLoggingData = null;
                }
            }

            protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
            {
                if (disposing)
                {
                    __dtor();
                }
                else
                {
                    _dtor();
                }
            }

            public void Dispose()
            {
                Dispose(true);
                System.GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// Reply to a sprinkler log request. Header values are fields, and each entry is written
        /// into logData by index through SetlogData.
        /// </summary>
        public class Cmd_GetSprinklerLoggingData_Recv_CLI : global::System.IDisposable
        {
            private unsafe Cmd_GetSprinklerLoggingData_Recv* cmd_GetSprinklerLoggingData_Recv;
            private uint CrtTime_Clock;
            private uint CrtTime_Progress;
            private ushort BasePos;
            private ushort StartPos;
            private ushort Count;
            /// <summary>
            /// Public and not allocated by this class. A caller must assign the array and its entry
            /// objects before SetlogData runs; disposal then owns and disposes those entries.
            /// </summary>
            public OneSprinklerLoggingData_CLI[] logData;

            private void __dtor()
            {
                _dtor();
            }

            private unsafe void _dtor()
            {
                if (cmd_GetSprinklerLoggingData_Recv != null)
                {
                    delete(cmd_GetSprinklerLoggingData_Recv);
                    cmd_GetSprinklerLoggingData_Recv = null;
                }
                if (logData != null)
                {
                    // logData must hold at least DefSPRONEDOWNLOAD_COUNT slots when it is not null.
                    for (int i = 0; i < DefSPRONEDOWNLOAD_COUNT; i++)
                    {
                        IDisposable iDisposable = logData[i];
                        if (iDisposable != null)
                        {
                            iDisposable.Dispose();
                        }
                    }
                    logData = null;
                    logData = null;
                }
            }

            public uint GetCrtTime_Clock()
            {
                return CrtTime_Clock;
            }

            public void SetCrtTime_Clock(uint crtTime_Clock)
            {
                CrtTime_Clock = crtTime_Clock;
            }

            public uint GetCrtTime_Progress()
            {
                return CrtTime_Progress;
            }

            public void SetCrtTime_Progress(uint crtTime_Progress)
            {
                CrtTime_Progress = crtTime_Progress;
            }

            public ushort GetBasePos()
            {
                return BasePos;
            }

            public void SetBasePos(ushort basePos)
            {
                BasePos = basePos;
            }

            public ushort GetStartPos()
            {
                return StartPos;
            }

            public void SetStartPos(ushort startPos)
            {
                StartPos = startPos;
            }

            public ushort GetCount()
            {
                return Count;
            }

            public void SetCount(ushort count)
            {
                Count = count;
            }

            /// <summary>
            /// Writes into the existing entry at logNum and does not create one. logNum must index
            /// a non-null slot, or the call throws IndexOutOfRangeException or
            /// NullReferenceException. With a 60-entry array the valid indexes are 0 to 59.
            /// </summary>
            public void SetlogData(int logNum, uint sprTime, ushort sprTimeCount)
            {
                logData[logNum].SprTime = sprTime;
                logData[logNum].SprTimeCount = sprTimeCount;
            }

            protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
            {
                if (disposing)
                {
                    __dtor();
                }
                else
                {
                    _dtor();
                }
            }

            public void Dispose()
            {
                Dispose(true);
                System.GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// Same four parameters as the sprinkler log request. Its send size comes back as a byte
        /// rather than a ushort, so it cannot exceed 255.
        /// </summary>
        public class Cmd_GetRHLoggingData_Send_CLI : global::System.IDisposable
        {
            private unsafe Cmd_GetRHLoggingData_Send* cmd_GetRHLoggingData_Send;
            private ushort BasePos;
            private ushort StartPos;
            private ushort Count;
            private uint EndTime;

            private void __dtor()
            {
                _dtor();
            }

            private unsafe void _dtor()
            {
                if (cmd_GetRHLoggingData_Send != null)
                {
                    delete(cmd_GetRHLoggingData_Send);
                    cmd_GetRHLoggingData_Send = null;
                }
            }

            public unsafe byte* MemberToArray()
            {
                return SerializeRHLoggingSend(cmd_GetRHLoggingData_Send);
            }

            /// <summary>
            /// The byte return type limits the reported size to 0 to 255.
            /// </summary>
            public unsafe byte GetAllSendSize()
            {
                return GetRHLoggingSendSize(cmd_GetRHLoggingData_Send);
            }

            public ushort GetBasePos()
            {
                return BasePos;
            }

            public void SetBasePos(ushort basePos)
            {
                BasePos = basePos;
            }

            public ushort GetStartPos()
            {
                return StartPos;
            }

            public void SetStartPos(ushort startPos)
            {
                StartPos = startPos;
            }

            public ushort GetCount()
            {
                return Count;
            }

            public void SetCount(ushort count)
            {
                Count = count;
            }

            public uint GetEndTime()
            {
                return EndTime;
            }

            public void SetEndTime(uint endTime)
            {
                EndTime = endTime;
            }

            protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
            {
                if (disposing)
                {
                    __dtor();
                }
                else
                {
                    _dtor();
                }
            }

            public void Dispose()
            {
                Dispose(true);
                System.GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// One RH log entry of four bytes. RhData, TemprData and GeoData can be compared with their
        /// channel's Def markers, for example RhData equal to DefRHERRDATA (254) or DefRHENDDATA
        /// (255). BattData has no marker of its own.
        /// </summary>
        public class OneRHLoggingData_CLI : global::System.IDisposable
        {
            public byte RhData;
            public byte TemprData;
            public byte GeoData;
            public byte BattData;

            public OneRHLoggingData_CLI()
            {
            }

            private void __dtor()
            {
                _dtor();
            }

            private void _dtor()
            {
            }

            protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
            {
                if (disposing)
                {
                    __dtor();
                }
                else
                {
                    _dtor();
                }
            }

            public void Dispose()
            {
                Dispose(true);
                System.GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// RH log reply. As in the sprinkler reply, logData is public and assigned from outside,
        /// entries are filled by SetlogData, and disposal walks DefRHONEDOWNLOAD_COUNT (120) slots.
        /// </summary>
        public class Cmd_GetRHLoggingData_Recv_CLI : global::System.IDisposable
        {
            private unsafe Cmd_GetRHLoggingData_Recv* cmd_GetRHLoggingData_Recv;
            private uint LastTime;
            private ushort RecInterval;
            private ushort BasePos;
            private ushort StartPos;
            private ushort Count;
            public OneRHLoggingData_CLI[] logData;

            private void __dtor()
            {
                _dtor();
            }

            private unsafe void _dtor()
            {
                if (cmd_GetRHLoggingData_Recv != null)
                {
                    delete(cmd_GetRHLoggingData_Recv);
                    cmd_GetRHLoggingData_Recv = null;
                }
                if (logData != null)
                {
                    // A logData array shorter than DefRHONEDOWNLOAD_COUNT makes this loop throw.
                    for (int i = 0; i < DefRHONEDOWNLOAD_COUNT; i++)
                    {
                        IDisposable iDisposable = logData[i];
                        if (iDisposable != null)
                        {
                            iDisposable.Dispose();
                        }
                    }
                    logData = null;
                    logData = null;
                }
            }

            public uint GetLastTime()
            {
                return LastTime;
            }

            public void SetLastTime(uint lastTime)
            {
                LastTime = lastTime;
            }

            public ushort GetRecInterval()
            {
                return RecInterval;
            }

            public void SetRecInterval(ushort recInterval)
            {
                RecInterval = recInterval;
            }

            public ushort GetBasePos()
            {
                return BasePos;
            }

            public void SetBasePos(ushort basePos)
            {
                BasePos = basePos;
            }

            public ushort GetStartPos()
            {
                return StartPos;
            }

            public void SetStartPos(ushort startPos)
            {
                StartPos = startPos;
            }

            public ushort GetCount()
            {
                return Count;
            }

            public void SetCount(ushort count)
            {
                Count = count;
            }

            /// <summary>
            /// Sets all four bytes of one entry in place. logNum must index an existing, non-null
            /// entry; for a 120-entry array the valid indexes are 0 to 119.
            /// </summary>
            public void SetlogData(int logNum, byte rhData, byte temprData, byte geoData, byte battData)
            {
                logData[logNum].RhData = rhData;
                logData[logNum].TemprData = temprData;
                logData[logNum].GeoData = geoData;
                logData[logNum].BattData = battData;
            }

            protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
            {
                if (disposing)
                {
                    __dtor();
                }
                else
                {
                    _dtor();
                }
            }

            public void Dispose()
            {
                Dispose(true);
                System.GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// Exposes only a send size, taken from GetDummySize for its native pointer, and frees that
        /// pointer on disposal.
        /// </summary>
        public class DummyClass_CLI : global::System.IDisposable
        {
            private unsafe DummyClass* dummyClass;
            private uint blankData;

            private void __dtor()
            {
                _dtor();
            }

            private unsafe void _dtor()
            {
                if (dummyClass != null)
                {
                    delete(dummyClass);
                    dummyClass = null;
                }
            }

            public unsafe ushort GetAllSendSize()
            {
                return GetDummySize(dummyClass);
            }

            protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
            {
                if (disposing)
                {
                    __dtor();
                }
                else
                {
                    _dtor();
                }
            }

            public void Dispose()
            {
                Dispose(true);
                System.GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// Current-reading reply: the time since the last data, current and last-recorded
        /// temperature and humidity, and the battery level. Each value is stored exactly as given
        /// to its setter, with no scaling.
        /// </summary>
        public class Cmd_GetCurrentData_Recv_CLI : global::System.IDisposable
        {
            private unsafe Cmd_GetCurrentData_Recv* cmd_GetCurrentData_Recv;
            /// <summary>
            /// The only 32-bit value in this reply; the five readings after it are 16-bit.
            /// </summary>
            private uint PathTimeFromLastData;
            private ushort CurrentTempr;
            private ushort CurrentHumi;
            private ushort BatteryRemain;
            private ushort LastRecTempr;
            private ushort LastRecHumi;

            private void __dtor()
            {
                _dtor();
            }

            private unsafe void _dtor()
            {
                if (cmd_GetCurrentData_Recv != null)
                {
                    delete(cmd_GetCurrentData_Recv);
                    cmd_GetCurrentData_Recv = null;
                }
            }

            public uint GetPathTimeFromLastData()
            {
                return PathTimeFromLastData;
            }

            public void SetPathTimeFromLastData(uint d)
            {
                PathTimeFromLastData = d;
            }

            public ushort GetCurrentTempr()
            {
                return CurrentTempr;
            }

            public void SetCurrentTempr(ushort d)
            {
                CurrentTempr = d;
            }

            public ushort GetCurrentHumi()
            {
                return CurrentHumi;
            }

            public void SetCurrentHumi(ushort d)
            {
                CurrentHumi = d;
            }

            public ushort GetBatteryRemain()
            {
                return BatteryRemain;
            }

            public void SetBatteryRemain(ushort d)
            {
                BatteryRemain = d;
            }

            public ushort GetLastRecTempr()
            {
                return LastRecTempr;
            }

            public void SetLastRecTempr(ushort d)
            {
                LastRecTempr = d;
            }

            public ushort GetLastRecHumi()
            {
                return LastRecHumi;
            }

            public void SetLastRecHumi(ushort d)
            {
                LastRecHumi = d;
            }

            protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
            {
                if (disposing)
                {
                    __dtor();
                }
                else
                {
                    _dtor();
                }
            }

            public void Dispose()
            {
                Dispose(true);
                System.GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// Log request for the 320 data. It carries DownloadSecCount in place of the EndTime that
        /// the sprinkler and RH requests hold, and its size is a byte, as for the RH request.
        /// </summary>
        public class Cmd_GetLoggingData_320_Send_CLI : global::System.IDisposable
        {
            private unsafe Cmd_GetLoggingData_320_Send* _cmd_GetLoggingData_320_Send;
            private ushort BasePos;
            private ushort StartPos;
            private ushort Count;
            private uint DownloadSecCount;

            private void __dtor()
            {
                _dtor();
            }

            private unsafe void _dtor()
            {
                if (_cmd_GetLoggingData_320_Send != null)
                {
                    delete(_cmd_GetLoggingData_320_Send);
                    _cmd_GetLoggingData_320_Send = null;
                }
            }

            public unsafe byte GetAllSendSize()
            {
                return GetLogging320SendSize(_cmd_GetLoggingData_320_Send);
            }

            public ushort GetBasePos()
            {
                return BasePos;
            }

            public void SetBasePos(ushort basePos)
            {
                BasePos = basePos;
            }

            public ushort GetStartPos()
            {
                return StartPos;
            }

            public void SetStartPos(ushort startPos)
            {
                StartPos = startPos;
            }

            public ushort GetCount()
            {
                return Count;
            }

            public void SetCount(ushort count)
            {
                Count = count;
            }

            public uint GetDownloadSecCount()
            {
                return DownloadSecCount;
            }

            public void SetDownloadSecCount(uint downloadSecCount)
            {
                DownloadSecCount = downloadSecCount;
            }

            protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
            {
                if (disposing)
                {
                    __dtor();
                }
                else
                {
                    _dtor();
                }
            }

            public void Dispose()
            {
                Dispose(true);
                System.GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// One 320 log entry with 16-bit temperature and humidity. Either value can be compared
        /// with DefDOWNLOADENDDATA_320 or DefDOWNLOADERRDATA_320.
        /// </summary>
        public class OneLoggingData_320_CLI : global::System.IDisposable
        {
            public ushort TemprData;
            public ushort HumiData;

            public OneLoggingData_320_CLI()
            {
            }

            private void __dtor()
            {
                _dtor();
            }

            private void _dtor()
            {
            }

            protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
            {
                if (disposing)
                {
                    __dtor();
                }
                else
                {
                    _dtor();
                }
            }

            public void Dispose()
            {
                Dispose(true);
                System.GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// Owns the native reply and the logData entries, released through the logData loop.
        /// </summary>
        public class Cmd_GetLoggingData_320_Recv_CLI : global::System.IDisposable
        {
            private unsafe Cmd_GetLoggingData_320_Recv* _cmd_GetLoggingData_320_Recv;
            private uint LastFromPathTime;
            private ushort LastRecNumber;
            private ushort RecInterval;
            private ushort BasePos;
            private ushort StartPos;
            private ushort Count;
            private uint LastComPathTime;
            public OneLoggingData_320_CLI[] logData;

            /// <summary>
            /// Unlike the RH and sprinkler replies, this class builds its own logData:
            /// DefRHONEDOWNLOAD_COUNT (120) non-null entries. SetlogData therefore works right away
            /// for indexes 0 to 119. The length is read from the static at construction, so
            /// changing that static later makes the array length differ from the disposal loop
            /// bound.
            /// </summary>
            public Cmd_GetLoggingData_320_Recv_CLI()
            {
                logData = new OneLoggingData_320_CLI[DefRHONEDOWNLOAD_COUNT];
                for (int i = 0; i < logData.Length; i++)
                {
                    logData[i] = new OneLoggingData_320_CLI();
                }
            }

            private void __dtor()
            {
                _dtor();
            }

            private unsafe void _dtor()
            {
                if (_cmd_GetLoggingData_320_Recv != null)
                {
                    delete(_cmd_GetLoggingData_320_Recv);
                    _cmd_GetLoggingData_320_Recv = null;
                }
                if (logData != null)
                {
                    // The bound is shared with the RH receive class. A shorter logData array makes
                    // this loop throw during Dispose.
                    for (int i = 0; i < DefRHONEDOWNLOAD_COUNT; i++)
                    {
                        IDisposable iDisposable = logData[i];
                        if (iDisposable != null)
                        {
                            iDisposable.Dispose();
                        }
                    }
                    logData = null;
                    logData = null;
                }
            }

            public uint GetLastFromPathTime()
            {
                return LastFromPathTime;
            }

            public void SetLastFromPathTime(uint lastFromPathTime)
            {
                LastFromPathTime = lastFromPathTime;
            }

            public ushort GetLastRecNumber()
            {
                return LastRecNumber;
            }

            public void SetLastRecNumber(ushort lastRecNumber)
            {
                LastRecNumber = lastRecNumber;
            }

            public ushort GetRecInterval()
            {
                return RecInterval;
            }

            public void SetRecInterval(ushort recInterval)
            {
                RecInterval = recInterval;
            }

            public ushort GetBasePos()
            {
                return BasePos;
            }

            public void SetBasePos(ushort basePos)
            {
                BasePos = basePos;
            }

            public ushort GetStartPos()
            {
                return StartPos;
            }

            public void SetStartPos(ushort startPos)
            {
                StartPos = startPos;
            }

            public ushort GetCount()
            {
                return Count;
            }

            public void SetCount(ushort count)
            {
                Count = count;
            }

            /// <summary>
            /// Writes in place. A logNum outside 0 to logData.Length - 1 throws
            /// IndexOutOfRangeException.
            /// </summary>
            public void SetlogData(int logNum, ushort temprData, ushort humiData)
            {
                logData[logNum].TemprData = temprData;
                logData[logNum].HumiData = humiData;
            }

            public uint GetLastComPathTime()
            {
                return LastComPathTime;
            }

            public void SetLastComPathTime(uint d)
            {
                LastComPathTime = d;
            }

            protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
            {
                if (disposing)
                {
                    __dtor();
                }
                else
                {
                    _dtor();
                }
            }

            public void Dispose()
            {
                Dispose(true);
                System.GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// Read-by-address request holding a start position and a count. Only the send size is
        /// exposed, and it is computed from the native struct.
        /// </summary>
        public class Cmd_ReadDataAddr_Send_CLI : global::System.IDisposable
        {
            private unsafe Cmd_ReadDataAddr_Send* _cmd_ReadDataAddr_Send;
            private ushort StartPos;
            private ushort Count;

            private void __dtor()
            {
                _dtor();
            }

            private unsafe void _dtor()
            {
                if (_cmd_ReadDataAddr_Send != null)
                {
                    delete(_cmd_ReadDataAddr_Send);
                    _cmd_ReadDataAddr_Send = null;
                }
            }

            public unsafe ushort GetAllSendSize()
            {
                return GetReadDataAddrSendSize(_cmd_ReadDataAddr_Send);
            }

            public ushort GetStartPos()
            {
                return StartPos;
            }

            public void SetStartPos(ushort startPos)
            {
                StartPos = startPos;
            }

            public ushort GetCount()
            {
                return Count;
            }

            public void SetCount(ushort count)
            {
                Count = count;
            }

            protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
            {
                if (disposing)
                {
                    __dtor();
                }
                else
                {
                    _dtor();
                }
            }

            public void Dispose()
            {
                Dispose(true);
                System.GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// Read-by-address reply. It holds the start position and count, a private ReadData array
        /// of ValueType slots that SetReadData fills, and a public readData byte array that _dtor
        /// clears.
        /// </summary>
        public class Cmd_ReadDataAddr_Recv_CLI : global::System.IDisposable
        {
            private unsafe Cmd_ReadDataAddr_Recv* cmd_ReadDataAddr_Recv;
            private ushort StartPos;
            private ushort Count;
            private ValueType[] ReadData;
            public byte[] readData;

            private void __dtor()
            {
                _dtor();
            }

            private unsafe void _dtor()
            {
                if (cmd_ReadDataAddr_Recv != null)
                {
                    delete(cmd_ReadDataAddr_Recv);
                    cmd_ReadDataAddr_Recv = null;
                }
                if (readData != null)
                {
                    readData = null;
                }
            }

            public ushort GetStartPos()
            {
                return StartPos;
            }

            public void SetStartPos(ushort startPos)
            {
                StartPos = startPos;
            }

            public ushort GetCount()
            {
                return Count;
            }

            public void SetCount(ushort count)
            {
                Count = count;
            }

            /// <summary>
            /// Copies Count bytes, so SetCount must run first, and readData must point at that many
            /// readable bytes. Each byte is boxed as it is stored into a ValueType slot. For
            /// example, Count 4 copies readData[0] to readData[3].
            /// </summary>
            public unsafe void SetReadData(byte* readData)
            {
                for (int i = 0; i < Count; i++)
                {
                    ReadData[i] = readData[i];
                }
            }

            protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
            {
                if (disposing)
                {
                    __dtor();
                }
                else
                {
                    _dtor();
                }
            }

            public void Dispose()
            {
                Dispose(true);
                System.GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// Holds the config bytes to write and the native send struct used for the send size.
        /// SetConfigData keeps the caller's array itself, not a copy.
        /// </summary>
        public class Cmd_WriteConfig_Send_CLI : global::System.IDisposable
        {
            private unsafe Cmd_WriteConfig_Send* _cmd_WriteConfig_Send;
            private byte[] _writeData;

            private void __dtor()
            {
                _dtor();
            }

            private unsafe void _dtor()
            {
                if (_cmd_WriteConfig_Send != null)
                {
                    delete(_cmd_WriteConfig_Send);
                    _cmd_WriteConfig_Send = null;
                }
                if (_writeData != null)
                {
                    _writeData = null;
                    _writeData = null;
                }
            }

            public unsafe ushort GetAllSendSize()
            {
                return GetWriteConfigSendSize(_cmd_WriteConfig_Send);
            }

            /// <summary>
            /// Returns the same array that SetConfigData stored, so a caller's later writes to it
            /// are visible here.
            /// </summary>
            public byte[] GetConfigData()
            {
                return _writeData;
            }

            public void SetConfigData(byte[] writeData)
            {
                _writeData = writeData;
            }

            protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
            {
                if (disposing)
                {
                    __dtor();
                }
                else
                {
                    _dtor();
                }
            }

            public void Dispose()
            {
                Dispose(true);
                System.GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// Read-config request. Unlike the other senders, MemberToArray writes into a buffer the
        /// caller passes in instead of returning one.
        /// </summary>
        public class Cmd_ReadConfig_Send_CLI : global::System.IDisposable
        {
            private unsafe Cmd_ReadConfig_Send* _cmd_ReadConfig_Send;
            private ushort ConfigNo;
            private ushort Count;

            private void __dtor()
            {
                _dtor();
            }

            private unsafe void _dtor()
            {
                if (_cmd_ReadConfig_Send != null)
                {
                    delete(_cmd_ReadConfig_Send);
                    _cmd_ReadConfig_Send = null;
                }
            }

            /// <summary>
            /// The caller supplies retBuf, and WriteReadConfigSend writes into it from the native
            /// struct.
            /// </summary>
            public unsafe void MemberToArray(byte* retBuf)
            {
                WriteReadConfigSend(_cmd_ReadConfig_Send, retBuf);
            }

            public unsafe byte GetAllSendSize()
            {
                return GetReadConfigSendSize(_cmd_ReadConfig_Send);
            }

            public ushort GetConfigNo()
            {
                return ConfigNo;
            }

            public void SetConfigNo(ushort configNo)
            {
                ConfigNo = configNo;
            }

            public ushort GetCount()
            {
                return Count;
            }

            public void SetCount(ushort count)
            {
                Count = count;
            }

            protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
            {
                if (disposing)
                {
                    __dtor();
                }
                else
                {
                    _dtor();
                }
            }

            public void Dispose()
            {
                Dispose(true);
                System.GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// Unlike the other command wrappers here, its constructor allocates and prepares the
        /// native struct. ArrayToMember, GetReadData and SetReadData can therefore be called right
        /// after construction.
        /// </summary>
        public class Cmd_ReadConfig_Recv_CLI : global::System.IDisposable
        {
            private unsafe Cmd_ReadConfig_Recv* _cmd_ReadConfig_Recv;

            public unsafe Cmd_ReadConfig_Recv_CLI()
            {
                // @new(32u) requests the block and InitReadConfigRecv prepares it. The pointer
                // InitReadConfigRecv returns is the one stored and later passed to delete.
                _cmd_ReadConfig_Recv = InitReadConfigRecv((Cmd_ReadConfig_Recv*)@new(32u));
            }

            private void __dtor()
            {
                _dtor();
            }

            private unsafe void _dtor()
            {
                if (_cmd_ReadConfig_Recv != null)
                {
                    delete(_cmd_ReadConfig_Recv);
                    _cmd_ReadConfig_Recv = null;
                }
            }

            /// <summary>
            /// Loads a received buffer into the native struct through LoadReadConfig. GetReadData
            /// later copies its bytes out of that struct.
            /// </summary>
            public unsafe void ArrayToMember(byte* setBuf)
            {
                LoadReadConfig(_cmd_ReadConfig_Recv, setBuf);
            }

            /// <summary>
            /// Copies exactly DefCONFIGDATA_COUNT (32) bytes from the native buffer into the caller's
            /// array. readData must hold at least 32 elements; the native side must return at least
            /// 32 readable bytes.
            /// </summary>
            public unsafe void GetReadData(byte[] readData)
            {
                byte* retBuf = GetReadConfigData(_cmd_ReadConfig_Recv);
                // Copies a fixed 32 bytes whatever the reply's length. A 40-byte readData keeps
                // its bytes 32 to 39 unchanged.
                for (int i = 0; i < DefCONFIGDATA_COUNT; i++)
                {
                    readData[i] = retBuf[i];
                }
            }

            /// <summary>
            /// Hands the caller's bytes to SetReadConfigData together with the native struct. How
            /// many bytes are read is decided by that call, not here.
            /// </summary>
            public unsafe void SetReadData(byte* readData)
            {
                SetReadConfigData(_cmd_ReadConfig_Recv, readData);
            }

            protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
            {
                if (disposing)
                {
                    __dtor();
                }
                else
                {
                    _dtor();
                }
            }

            public void Dispose()
            {
                Dispose(true);
                System.GC.SuppressFinalize(this);
            }
        }
    }
}
