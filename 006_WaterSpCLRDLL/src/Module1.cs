/*
 * Binds the exports of the native TdWaterSp library and the C runtime's memset, memcpy, malloc and
 * free, and supplies pointer helpers that lay out and read the fixed-offset records those exports
 * exchange. A request is prepared by an InitRoute helper, which clears the shared route header at
 * byte 0 and the command payload at byte 84. SetRoute and the payload setters then fill it before
 * a TdWaterSp_*_USB call, and the reply is read through the matching getters. The Serialize
 * helpers copy chosen payload fields into packed malloc'd buffers that the caller releases with
 * delete. No managed state is kept; the hop and sprinkler limits sit behind native getters and
 * setters.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;

internal partial class Module1
{
	/// <summary>
	/// The request payload at offset 84 holds a config number and a count, and the response payload
	/// is the 32-byte config block read through GetReadConfigData. Each import returns the native
	/// bool marshalled as one byte, and SetLastError lets Marshal.GetLastWin32Error be read right
	/// after the call.
	/// </summary>
	[DllImport("TdWaterSp", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern unsafe bool TdWaterSp_GetConfig_USB(RouteReadConfigSend* request, RouteReadConfigRecv* response);

	/// <summary>
	/// The request payload is the 32 bytes set by SetWriteConfigData. The RouteDummy response
	/// carries only a route header and a four-byte DummyClass, so the returned byte is the result
	/// to check.
	/// </summary>
	[DllImport("TdWaterSp", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern unsafe bool TdWaterSp_SetConfig_USB(RouteWriteConfig* request, RouteDummy* response);

	/// <summary>
	/// The only USB call declared here that takes neither a request nor a response record.
	/// </summary>
	[DllImport("TdWaterSp", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern bool TdWaterSp_HardwareResetDongle_USB();

	/// <summary>
	/// The request payload is a start position and a count. The response payload holds a start
	/// position at 0, a count at 2 and a 500-byte area from offset 4, returned by
	/// GetReadDataAddrBuffer.
	/// </summary>
	[DllImport("TdWaterSp", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern unsafe bool TdWaterSp_ReadDataAddr_USB(RouteReadDataAddrSend* request, RouteReadDataAddrRecv* response);

	/// <summary>
	/// The AllData form takes the address of a RouteLogging320Recv pointer rather than a record, so
	/// the native side stores a pointer into the caller's variable. The single-record form below
	/// instead fills a struct that the caller has already allocated and initialised.
	/// </summary>
	[DllImport("TdWaterSp", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern unsafe bool TdWaterSp_GetLoggingAllData_320_USB(RouteLogging320Send* request, RouteLogging320Recv** response);

	/// <summary>
	/// Fills one caller-supplied RouteLogging320Recv, whose payload is read with the GetLogging320
	/// getters relative to byte 84.
	/// </summary>
	[DllImport("TdWaterSp", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern unsafe bool TdWaterSp_GetLoggingData_320_USB(RouteLogging320Send* request, RouteLogging320Recv* response);

	/// <summary>
	/// The request is a RouteDummy: a route header plus a zeroed four-byte dummy. The reply payload
	/// is read with the GetCurrentData getters.
	/// </summary>
	[DllImport("TdWaterSp", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern unsafe bool TdWaterSp_GetCurrentData_320_USB(RouteDummy* request, RouteCurrentData* response);

	/// <summary>
	/// A native uint error state, separate from the Win32 last error that SetLastError captures.
	/// </summary>
	[DllImport("TdWaterSp", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern uint TdWaterSp_GetErrorState();

	/// <summary>
	/// Uses the same pointer-to-pointer response pattern as the logging-320 AllData call, but with
	/// RH logging records.
	/// </summary>
	[DllImport("TdWaterSp", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern unsafe bool TdWaterSp_GetRHLoggingAllData_USB(RouteRHLoggingSend* request, RouteRHLoggingRecv** response);

	[DllImport("TdWaterSp", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern unsafe bool TdWaterSp_GetRHLoggingData_USB(RouteRHLoggingSend* request, RouteRHLoggingRecv* response);

	/// <summary>
	/// Uses the same pointer-to-pointer response pattern, but with sprinkler logging records.
	/// </summary>
	[DllImport("TdWaterSp", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern unsafe bool TdWaterSp_GetSprinklerLoggingAllData_USB(RouteSprinklerLoggingSend* request, RouteSprinklerLoggingRecv** response);

	[DllImport("TdWaterSp", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern unsafe bool TdWaterSp_GetSprinklerLoggingData_USB(RouteSprinklerLoggingSend* request, RouteSprinklerLoggingRecv* response);

	/// <summary>
	/// The response payload is a Cmd_GetRecState read with the GetRecStateField getters.
	/// InitRecState clears only some of its fields.
	/// </summary>
	[DllImport("TdWaterSp", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern unsafe bool TdWaterSp_GetRecState_USB(RouteDummy* request, RouteGetRecState* response);

	/// <summary>
	/// The request and response types differ. The request payload is two ushorts (see
	/// InitSprinklerInfoSend). The response reuses the Cmd_SetSprinklerInfo layout: offset at 4,
	/// count at 8 and 10-byte entries from 12.
	/// </summary>
	[DllImport("TdWaterSp", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern unsafe bool TdWaterSp_GetSprinklerInfo_USB(RouteGetSprinklerInfo* request, RouteSetSprinklerInfo* response);

	/// <summary>
	/// Sends sprinkler entries in the Cmd_SetSprinklerInfo layout; SerializeSetSprinklerInfo packs
	/// that same layout to 8 bytes per entry.
	/// </summary>
	[DllImport("TdWaterSp", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern unsafe bool TdWaterSp_SetSprinklerInfo_USB(RouteSetSprinklerInfo* request, RouteDummy* response);

	/// <summary>
	/// CloseBulb sends only a header and dummy. OpenBulb's payload carries a close time at offset
	/// 0, written by SetCloseTime.
	/// </summary>
	[DllImport("TdWaterSp", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern unsafe bool TdWaterSp_CloseBulb_USB(RouteDummy* request, RouteDummy* response);

	[DllImport("TdWaterSp", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern unsafe bool TdWaterSp_OpenBulb_USB(RouteOpenBulb* request, RouteDummy* response);

	/// <summary>
	/// The reply payload holds three uints at 0, 4 and 8, read by GetTimeField0/4/8.
	/// InitRouteGetTime leaves those words untouched.
	/// </summary>
	[DllImport("TdWaterSp", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern unsafe bool TdWaterSp_GetTime_USB(RouteDummy* request, RouteGetTime* response);

	/// <summary>
	/// The request payload is set time, diff time and smr time at offsets 0, 4 and 8.
	/// </summary>
	[DllImport("TdWaterSp", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern unsafe bool TdWaterSp_SetTime_USB(RouteSetTime* request, RouteDummy* response);

	/// <summary>
	/// The reply payload is a 640-byte RSSIInfoComData: 128 from ushorts, then 128 to ushorts, then
	/// 128 signed levels.
	/// </summary>
	[DllImport("TdWaterSp", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern unsafe bool TdWaterSp_GetRSSIInfo_USB(RouteDummy* request, RouteRssiInfo* response);

	/// <summary>
	/// The request is a RouteRegistInfo: two headers back to back. The one at offset 84 serves as
	/// payload and is filled with SetSerialId, SetGroupId, SetAddrId and SetChannelId.
	/// </summary>
	[DllImport("TdWaterSp", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern unsafe bool TdWaterSp_SetDeviceInfo_USB(RouteRegistInfo* request, RouteDummy* response);

	/// <summary>
	/// The reply payload is a DeviceInfoComData: serial at 0, group at 4, address at 6, channel at
	/// 8.
	/// </summary>
	[DllImport("TdWaterSp", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern unsafe bool TdWaterSp_GetDeviceInfo_USB(RouteDummy* request, RouteDeviceInfo* response);

	[DllImport("TdWaterSp", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern unsafe bool TdWaterSp_SetDongleDeviceInfo_USB(RouteRegistInfo* request, RouteDummy* response);

	/// <summary>
	/// The dongle form answers in a RouteRegistInfo, unlike GetDeviceInfo. Its payload is therefore
	/// read with the RegistRouteInfo getters at offset 84.
	/// </summary>
	[DllImport("TdWaterSp", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern unsafe bool TdWaterSp_GetDongleDeviceInfo_USB(RouteDummy* request, RouteRegistInfo* response);

	/// <summary>
	/// These limits are held inside the native library. Nothing in this class caches them, so every
	/// read and write goes to the native side.
	/// </summary>
	[DllImport("TdWaterSp", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int TdWaterSp_GetMaxSprinklerCount();

	[DllImport("TdWaterSp", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void TdWaterSp_SetMaxSprinklerCount(int count);

	[DllImport("TdWaterSp", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int TdWaterSp_GetMaxHopCount();

	[DllImport("TdWaterSp", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void TdWaterSp_SetMaxHopCount(int count);

	/// <summary>
	/// The count argument is a uint, so every size passed from this class is an unsigned byte
	/// count.
	/// </summary>
	[DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* memset(void* destination, int value, uint count);

	[DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* memcpy(void* destination, void* source, uint count);

	[DllImport("msvcrt", EntryPoint = "free", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void delete(void* pointer);

	[DllImport("msvcrt", EntryPoint = "malloc", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* @new(uint size);
	/// <summary>
	/// Clears the route header, then the DummyClass at offset 84. The InitRoute helpers below all
	/// cast the record to RegistRouteInfo at offset 0 and put the payload at 84. The header's last
	/// byte written is the status flag at 80, and 84 is the next 4-byte boundary.
	/// </summary>
	internal unsafe static RouteDummy* InitRouteDummy(RouteDummy* data)
	{
		Module1.InitRegistRouteInfo((RegistRouteInfo*)data);
		Module1.InitDummy((DummyClass*)((byte*)data + 84));
		return data;
	}

	/// <summary>
	/// Clears two RegistRouteInfo blocks, the header and a second one at offset 84, using the same
	/// routine.
	/// </summary>
	internal unsafe static RouteRegistInfo* InitRouteRegistInfo(RouteRegistInfo* data)
	{
		Module1.InitRegistRouteInfo((RegistRouteInfo*)data);
		Module1.InitRegistRouteInfo((RegistRouteInfo*)((byte*)data + 84));
		return data;
	}

	internal unsafe static RouteDeviceInfo* InitRouteDeviceInfo(RouteDeviceInfo* data)
	{
		Module1.InitRegistRouteInfo((RegistRouteInfo*)data);
		Module1.InitDeviceInfo((DeviceInfoComData*)((byte*)data + 84));
		return data;
	}

	/// <summary>
	/// The RSSI payload is filled with byte 48 rather than zero; see InitRssiInfo.
	/// </summary>
	internal unsafe static RouteRssiInfo* InitRouteRssiInfo(RouteRssiInfo* data)
	{
		Module1.InitRegistRouteInfo((RegistRouteInfo*)data);
		Module1.InitRssiInfo((RSSIInfoComData*)((byte*)data + 84));
		return data;
	}

	internal unsafe static RouteSetTime* InitRouteSetTime(RouteSetTime* data)
	{
		Module1.InitRegistRouteInfo((RegistRouteInfo*)data);
		Module1.InitSetTime((Cmd_SetTime*)((byte*)data + 84));
		return data;
	}

	/// <summary>
	/// InitGetTime writes nothing, so the three time words keep whatever the memory held before.
	/// </summary>
	internal unsafe static RouteGetTime* InitRouteGetTime(RouteGetTime* data)
	{
		Module1.InitRegistRouteInfo((RegistRouteInfo*)data);
		Module1.InitGetTime((Cmd_GetTime*)((byte*)data + 84));
		return data;
	}

	internal unsafe static RouteOpenBulb* InitRouteOpenBulb(RouteOpenBulb* data)
	{
		Module1.InitRegistRouteInfo((RegistRouteInfo*)data);
		Module1.InitOpenBulb((Cmd_OpenBulb*)((byte*)data + 84));
		return data;
	}

	internal unsafe static RouteSetSprinklerInfo* InitRouteSetSprinklerInfo(RouteSetSprinklerInfo* data)
	{
		Module1.InitRegistRouteInfo((RegistRouteInfo*)data);
		Module1.InitSetSprinklerInfo((Cmd_SetSprinklerInfo*)((byte*)data + 84));
		return data;
	}

	internal unsafe static RouteGetSprinklerInfo* InitRouteGetSprinklerInfo(RouteGetSprinklerInfo* data)
	{
		Module1.InitRegistRouteInfo((RegistRouteInfo*)data);
		Module1.InitSprinklerInfoSend((Cmd_GetSprinklerInfo_Send*)((byte*)data + 84));
		return data;
	}

	/// <summary>
	/// InitRecState leaves the uints at payload offsets 0, 4 and 20 untouched.
	/// </summary>
	internal unsafe static RouteGetRecState* InitRouteGetRecState(RouteGetRecState* data)
	{
		Module1.InitRegistRouteInfo((RegistRouteInfo*)data);
		Module1.InitRecState((Cmd_GetRecState*)((byte*)data + 84));
		return data;
	}

	internal unsafe static RouteSprinklerLoggingSend* InitRouteSprinklerLoggingSend(RouteSprinklerLoggingSend* data)
	{
		Module1.InitRegistRouteInfo((RegistRouteInfo*)data);
		Module1.InitSprinklerLoggingSend((Cmd_GetSprinklerLoggingData_Send*)((byte*)data + 84));
		return data;
	}

	internal unsafe static RouteSprinklerLoggingRecv* InitRouteSprinklerLoggingRecv(RouteSprinklerLoggingRecv* data)
	{
		Module1.InitRegistRouteInfo((RegistRouteInfo*)data);
		Module1.InitSprinklerLoggingRecv((Cmd_GetSprinklerLoggingData_Recv*)((byte*)data + 84));
		return data;
	}

	internal unsafe static RouteRHLoggingSend* InitRouteRHLoggingSend(RouteRHLoggingSend* data)
	{
		Module1.InitRegistRouteInfo((RegistRouteInfo*)data);
		Module1.InitRHLoggingSend((Cmd_GetRHLoggingData_Send*)((byte*)data + 84));
		return data;
	}

	internal unsafe static RouteRHLoggingRecv* InitRouteRHLoggingRecv(RouteRHLoggingRecv* data)
	{
		Module1.InitRegistRouteInfo((RegistRouteInfo*)data);
		Module1.InitRHLoggingRecv((Cmd_GetRHLoggingData_Recv*)((byte*)data + 84));
		return data;
	}

	internal unsafe static RouteCurrentData* InitRouteCurrentData(RouteCurrentData* data)
	{
		Module1.InitRegistRouteInfo((RegistRouteInfo*)data);
		Module1.InitCurrentDataRecv((Cmd_GetCurrentData_Recv*)((byte*)data + 84));
		return data;
	}

	internal unsafe static RouteLogging320Send* InitRouteLogging320Send(RouteLogging320Send* data)
	{
		Module1.InitRegistRouteInfo((RegistRouteInfo*)data);
		Module1.InitLogging320Send((Cmd_GetLoggingData_320_Send*)((byte*)data + 84));
		return data;
	}

	internal unsafe static RouteLogging320Recv* InitRouteLogging320Recv(RouteLogging320Recv* data)
	{
		Module1.InitRegistRouteInfo((RegistRouteInfo*)data);
		Module1.InitLogging320Recv((Cmd_GetLoggingData_320_Recv*)((byte*)data + 84));
		return data;
	}

	internal unsafe static RouteReadDataAddrSend* InitRouteReadDataAddrSend(RouteReadDataAddrSend* data)
	{
		Module1.InitRegistRouteInfo((RegistRouteInfo*)data);
		Module1.InitReadDataAddrSend((Cmd_ReadDataAddr_Send*)((byte*)data + 84));
		return data;
	}

	/// <summary>
	/// The payload spans at least 504 bytes: start, count and the 500-byte area that
	/// InitReadDataAddrRecv fills.
	/// </summary>
	internal unsafe static RouteReadDataAddrRecv* InitRouteReadDataAddrRecv(RouteReadDataAddrRecv* data)
	{
		Module1.InitRegistRouteInfo((RegistRouteInfo*)data);
		Module1.InitReadDataAddrRecv((Cmd_ReadDataAddr_Recv*)((byte*)data + 84));
		return data;
	}

	internal unsafe static RouteWriteConfig* InitRouteWriteConfig(RouteWriteConfig* data)
	{
		Module1.InitRegistRouteInfo((RegistRouteInfo*)data);
		Module1.InitWriteConfigSend((Cmd_WriteConfig_Send*)((byte*)data + 84));
		return data;
	}

	internal unsafe static RouteReadConfigSend* InitRouteReadConfigSend(RouteReadConfigSend* data)
	{
		Module1.InitRegistRouteInfo((RegistRouteInfo*)data);
		Module1.InitReadConfigSend((Cmd_ReadConfig_Send*)((byte*)data + 84));
		return data;
	}

	internal unsafe static RouteReadConfigRecv* InitRouteReadConfigRecv(RouteReadConfigRecv* data)
	{
		Module1.InitRegistRouteInfo((RegistRouteInfo*)data);
		Module1.InitReadConfigRecv((Cmd_ReadConfig_Recv*)((byte*)data + 84));
		return data;
	}

	/// <summary>
	/// One overload for each request Route type, all forwarding to the RegistRouteInfo version. The
	/// cast is valid because the InitRoute helpers treat every Route record as starting with that
	/// header.
	/// </summary>
	internal unsafe static void SetRoute(RouteDummy* data, ushort groupID, ushort channelID, int hopLength, byte* deviceRoute)
	{
		Module1.SetRoute((RegistRouteInfo*)data, groupID, channelID, hopLength, deviceRoute);
	}

	internal unsafe static void SetRoute(RouteRegistInfo* data, ushort groupID, ushort channelID, int hopLength, byte* deviceRoute)
	{
		Module1.SetRoute((RegistRouteInfo*)data, groupID, channelID, hopLength, deviceRoute);
	}

	internal unsafe static void SetRoute(RouteSetTime* data, ushort groupID, ushort channelID, int hopLength, byte* deviceRoute)
	{
		Module1.SetRoute((RegistRouteInfo*)data, groupID, channelID, hopLength, deviceRoute);
	}

	internal unsafe static void SetRoute(RouteOpenBulb* data, ushort groupID, ushort channelID, int hopLength, byte* deviceRoute)
	{
		Module1.SetRoute((RegistRouteInfo*)data, groupID, channelID, hopLength, deviceRoute);
	}

	internal unsafe static void SetRoute(RouteSetSprinklerInfo* data, ushort groupID, ushort channelID, int hopLength, byte* deviceRoute)
	{
		Module1.SetRoute((RegistRouteInfo*)data, groupID, channelID, hopLength, deviceRoute);
	}

	internal unsafe static void SetRoute(RouteGetSprinklerInfo* data, ushort groupID, ushort channelID, int hopLength, byte* deviceRoute)
	{
		Module1.SetRoute((RegistRouteInfo*)data, groupID, channelID, hopLength, deviceRoute);
	}

	internal unsafe static void SetRoute(RouteSprinklerLoggingSend* data, ushort groupID, ushort channelID, int hopLength, byte* deviceRoute)
	{
		Module1.SetRoute((RegistRouteInfo*)data, groupID, channelID, hopLength, deviceRoute);
	}

	internal unsafe static void SetRoute(RouteRHLoggingSend* data, ushort groupID, ushort channelID, int hopLength, byte* deviceRoute)
	{
		Module1.SetRoute((RegistRouteInfo*)data, groupID, channelID, hopLength, deviceRoute);
	}

	internal unsafe static void SetRoute(RouteLogging320Send* data, ushort groupID, ushort channelID, int hopLength, byte* deviceRoute)
	{
		Module1.SetRoute((RegistRouteInfo*)data, groupID, channelID, hopLength, deviceRoute);
	}

	internal unsafe static void SetRoute(RouteReadDataAddrSend* data, ushort groupID, ushort channelID, int hopLength, byte* deviceRoute)
	{
		Module1.SetRoute((RegistRouteInfo*)data, groupID, channelID, hopLength, deviceRoute);
	}

	internal unsafe static void SetRoute(RouteWriteConfig* data, ushort groupID, ushort channelID, int hopLength, byte* deviceRoute)
	{
		Module1.SetRoute((RegistRouteInfo*)data, groupID, channelID, hopLength, deviceRoute);
	}

	internal unsafe static void SetRoute(RouteReadConfigSend* data, ushort groupID, ushort channelID, int hopLength, byte* deviceRoute)
	{
		Module1.SetRoute((RegistRouteInfo*)data, groupID, channelID, hopLength, deviceRoute);
	}

	/// <summary>
	/// Writes group at 4, channel at 8 and hop length at 12, then copies hopLength route bytes from
	/// offset 16. Serial (0), address (6) and status (80) keep earlier values. The route area is
	/// the 64 bytes from 16 to 79, so hopLength must be at most 64 and deviceRoute must hold that
	/// many bytes. With 3, bytes 16–18 are copied and 19–79 keep the 48 fill from
	/// InitRegistRouteInfo.
	/// </summary>
	internal unsafe static void SetRoute(RegistRouteInfo* data, ushort groupID, ushort channelID, int hopLength, byte* deviceRoute)
	{
		*(ushort*)((byte*)data + 4) = groupID;
		*(ushort*)((byte*)data + 8) = channelID;
		*(int*)((byte*)data + 12) = hopLength;
		// A zero or negative hopLength copies nothing but is still stored at offset 12.
		for (int i = 0; i < hopLength; i++)
		{
			*((byte*)data + 16 + i) = deviceRoute[i];
		}
	}

	/// <summary>
	/// The count goes at offset 2 and the config number at 0. WriteReadConfigSend emits them in
	/// 0-then-2 order.
	/// </summary>
	internal unsafe static void SetReadConfigCount(Cmd_ReadConfig_Send* data, ushort count)
	{
		*(ushort*)((byte*)data + 2) = count;
	}

	internal unsafe static void SetReadConfigNo(Cmd_ReadConfig_Send* data, ushort configNo)
	{
		*(ushort*)data = configNo;
	}

	/// <summary>
	/// Copies exactly 32 bytes, the whole WriteConfig payload, so writeData must point to at least
	/// 32 readable bytes.
	/// </summary>
	internal unsafe static void SetWriteConfigData(Cmd_WriteConfig_Send* data, byte* writeData)
	{
		Module1.memcpy(data, writeData, 32U);
	}

	/// <summary>
	/// Returns the 500-byte area that follows the start position (0) and count (2).
	/// </summary>
	internal unsafe static byte* GetReadDataAddrBuffer(Cmd_ReadDataAddr_Recv* data)
	{
		return (byte*)data + 4;
	}

	internal unsafe static ushort GetReadDataAddrCount(Cmd_ReadDataAddr_Recv* data)
	{
		return *(ushort*)((byte*)data + 2);
	}

	internal unsafe static ushort GetReadDataAddrStartPos(Cmd_ReadDataAddr_Recv* data)
	{
		return *(ushort*)data;
	}

	internal unsafe static void SetReadDataAddrCount(Cmd_ReadDataAddr_Send* data, ushort count)
	{
		*(ushort*)((byte*)data + 2) = count;
	}

	internal unsafe static void SetReadDataAddrStartPos(Cmd_ReadDataAddr_Send* data, ushort startPos)
	{
		*(ushort*)data = startPos;
	}

	/// <summary>
	/// Logging-320 reply layout: a uint at 0, ushorts at 4, 6, 8, 10 and 12, and a uint at 16. No
	/// getter reads bytes 14–15.
	/// </summary>
	internal unsafe static uint GetLogging320LastComPathTime(Cmd_GetLoggingData_320_Recv* data)
	{
		return *(uint*)((byte*)data + 16);
	}

	internal unsafe static ushort GetLogging320Count(Cmd_GetLoggingData_320_Recv* data)
	{
		return *(ushort*)((byte*)data + 12);
	}

	internal unsafe static ushort GetLogging320StartPos(Cmd_GetLoggingData_320_Recv* data)
	{
		return *(ushort*)((byte*)data + 10);
	}

	internal unsafe static ushort GetLogging320BasePos(Cmd_GetLoggingData_320_Recv* data)
	{
		return *(ushort*)((byte*)data + 8);
	}

	internal unsafe static ushort GetLogging320RecInterval(Cmd_GetLoggingData_320_Recv* data)
	{
		return *(ushort*)((byte*)data + 6);
	}

	internal unsafe static ushort GetLogging320LastRecNumber(Cmd_GetLoggingData_320_Recv* data)
	{
		return *(ushort*)((byte*)data + 4);
	}

	internal unsafe static uint GetLogging320LastFromPathTime(Cmd_GetLoggingData_320_Recv* data)
	{
		return *(uint*)data;
	}

	/// <summary>
	/// Only the low 16 bits of count are stored, so 70000 becomes 4464 (70000 − 65536).
	/// </summary>
	internal unsafe static void SetLogging320Count(Cmd_GetLoggingData_320_Send* data, uint count)
	{
		*(short*)((byte*)data + 4) = (short)count;
	}

	internal unsafe static void SetLogging320StartPos(Cmd_GetLoggingData_320_Send* data, ushort startPos)
	{
		*(ushort*)((byte*)data + 2) = startPos;
	}

	internal unsafe static void SetLogging320BasePos(Cmd_GetLoggingData_320_Send* data, ushort basePos)
	{
		*(ushort*)data = basePos;
	}

	/// <summary>
	/// Current-data reply layout: a uint at 0, then five ushorts at 4, 6, 8, 10 and 12.
	/// </summary>
	internal unsafe static ushort GetCurrentDataLastRecHumi(Cmd_GetCurrentData_Recv* data)
	{
		return *(ushort*)((byte*)data + 12);
	}

	internal unsafe static ushort GetCurrentDataLastRecTempr(Cmd_GetCurrentData_Recv* data)
	{
		return *(ushort*)((byte*)data + 10);
	}

	internal unsafe static ushort GetCurrentDataBatteryRemain(Cmd_GetCurrentData_Recv* data)
	{
		return *(ushort*)((byte*)data + 8);
	}

	internal unsafe static ushort GetCurrentDataHumi(Cmd_GetCurrentData_Recv* data)
	{
		return *(ushort*)((byte*)data + 6);
	}

	internal unsafe static ushort GetCurrentDataTempr(Cmd_GetCurrentData_Recv* data)
	{
		return *(ushort*)((byte*)data + 4);
	}

	internal unsafe static uint GetCurrentDataPathTimeFromLastData(Cmd_GetCurrentData_Recv* data)
	{
		return *(uint*)data;
	}

	/// <summary>
	/// endTime is stored at offset 8. SerializeRHLoggingSend copies only bytes 0–5, so endTime does
	/// not reach that buffer.
	/// </summary>
	internal unsafe static void SetRHLoggingEndTime(Cmd_GetRHLoggingData_Send* data, uint endTime)
	{
		*(uint*)((byte*)data + 8) = endTime;
	}

	/// <summary>
	/// The RH logging reply getters are named by byte offset: a uint at 0 and ushorts at 4, 6, 8
	/// and 10.
	/// </summary>
	internal unsafe static ushort GetRHLoggingField10(Cmd_GetRHLoggingData_Recv* data)
	{
		return *(ushort*)((byte*)data + 10);
	}

	internal unsafe static ushort GetRHLoggingField8(Cmd_GetRHLoggingData_Recv* data)
	{
		return *(ushort*)((byte*)data + 8);
	}

	internal unsafe static ushort GetRHLoggingField6(Cmd_GetRHLoggingData_Recv* data)
	{
		return *(ushort*)((byte*)data + 6);
	}

	internal unsafe static ushort GetRHLoggingField4(Cmd_GetRHLoggingData_Recv* data)
	{
		return *(ushort*)((byte*)data + 4);
	}

	internal unsafe static uint GetRHLoggingField0(Cmd_GetRHLoggingData_Recv* data)
	{
		return *(uint*)data;
	}

	/// <summary>
	/// Like SetLogging320Count, this keeps only the low 16 bits of the uint.
	/// </summary>
	internal unsafe static void SetRHLoggingCount(Cmd_GetRHLoggingData_Send* data, uint count)
	{
		*(short*)((byte*)data + 4) = (short)count;
	}

	internal unsafe static void SetRHLoggingStartPos(Cmd_GetRHLoggingData_Send* data, ushort startPos)
	{
		*(ushort*)((byte*)data + 2) = startPos;
	}

	internal unsafe static void SetRHLoggingBasePos(Cmd_GetRHLoggingData_Send* data, ushort basePos)
	{
		*(ushort*)data = basePos;
	}

	/// <summary>
	/// As in the RH request, endTime sits at offset 8, outside the 6 bytes that
	/// SerializeSprinklerLoggingSend copies.
	/// </summary>
	internal unsafe static void SetSprinklerLoggingEndTime(Cmd_GetSprinklerLoggingData_Send* data, uint endTime)
	{
		*(uint*)((byte*)data + 8) = endTime;
	}

	/// <summary>
	/// The sprinkler logging reply holds uints at 0 and 4, then ushorts at 8, 10 and 12.
	/// </summary>
	internal unsafe static ushort GetSprinklerLoggingField12(Cmd_GetSprinklerLoggingData_Recv* data)
	{
		return *(ushort*)((byte*)data + 12);
	}

	internal unsafe static ushort GetSprinklerLoggingField10(Cmd_GetSprinklerLoggingData_Recv* data)
	{
		return *(ushort*)((byte*)data + 10);
	}

	internal unsafe static ushort GetSprinklerLoggingField8(Cmd_GetSprinklerLoggingData_Recv* data)
	{
		return *(ushort*)((byte*)data + 8);
	}

	internal unsafe static uint GetSprinklerLoggingField4(Cmd_GetSprinklerLoggingData_Recv* data)
	{
		return *(uint*)((byte*)data + 4);
	}

	internal unsafe static uint GetSprinklerLoggingField0(Cmd_GetSprinklerLoggingData_Recv* data)
	{
		return *(uint*)data;
	}

	/// <summary>
	/// Here the count parameter is already a ushort, so nothing is truncated.
	/// </summary>
	internal unsafe static void SetSprinklerLoggingCount(Cmd_GetSprinklerLoggingData_Send* data, ushort count)
	{
		*(ushort*)((byte*)data + 4) = count;
	}

	internal unsafe static void SetSprinklerLoggingStartPos(Cmd_GetSprinklerLoggingData_Send* data, ushort startPos)
	{
		*(ushort*)((byte*)data + 2) = startPos;
	}

	internal unsafe static void SetSprinklerLoggingBasePos(Cmd_GetSprinklerLoggingData_Send* data, ushort basePos)
	{
		*(ushort*)data = basePos;
	}

	/// <summary>
	/// Rec-state reply layout: uints at 0, 4, 12, 20 and 24; ushorts at 8, 16 and 18; one byte at
	/// 28.
	/// </summary>
	internal unsafe static byte GetRecStateField28(Cmd_GetRecState* data)
	{
		return *((byte*)data + 28);
	}

	internal unsafe static uint GetRecStateField24(Cmd_GetRecState* data)
	{
		return *(uint*)((byte*)data + 24);
	}

	internal unsafe static uint GetRecStateField20(Cmd_GetRecState* data)
	{
		return *(uint*)((byte*)data + 20);
	}

	internal unsafe static ushort GetRecStateField18(Cmd_GetRecState* data)
	{
		return *(ushort*)((byte*)data + 18);
	}

	internal unsafe static ushort GetRecStateField16(Cmd_GetRecState* data)
	{
		return *(ushort*)((byte*)data + 16);
	}

	internal unsafe static uint GetRecStateField12(Cmd_GetRecState* data)
	{
		return *(uint*)((byte*)data + 12);
	}

	internal unsafe static ushort GetRecStateField8(Cmd_GetRecState* data)
	{
		return *(ushort*)((byte*)data + 8);
	}

	internal unsafe static uint GetRecStateField4(Cmd_GetRecState* data)
	{
		return *(uint*)((byte*)data + 4);
	}

	internal unsafe static uint GetRecStateField0(Cmd_GetRecState* data)
	{
		return *(uint*)data;
	}

	/// <summary>
	/// The count is an int at offset 8 and the offset field is a ushort at 4.
	/// SerializeSetSprinklerInfo reads both, and the count sets how many 10-byte entries from byte
	/// 12 are packed.
	/// </summary>
	internal unsafe static int GetSprinklerInfoCount(Cmd_SetSprinklerInfo* data)
	{
		return *(int*)((byte*)data + 8);
	}

	internal unsafe static ushort GetSprinklerInfoOffset(Cmd_SetSprinklerInfo* data)
	{
		return *(ushort*)((byte*)data + 4);
	}

	internal unsafe static void SetSprinklerInfoOffset(Cmd_SetSprinklerInfo* data, ushort offset)
	{
		*(ushort*)((byte*)data + 4) = offset;
	}

	internal unsafe static void SetSprinklerInfoCount(Cmd_SetSprinklerInfo* data, int infoCount)
	{
		*(int*)((byte*)data + 8) = infoCount;
	}

	/// <summary>
	/// The close time is the whole OpenBulb payload, a uint at offset 0.
	/// </summary>
	internal unsafe static void SetCloseTime(Cmd_OpenBulb* data, uint closeTime)
	{
		*(uint*)data = closeTime;
	}

	internal unsafe static uint GetTimeField8(Cmd_GetTime* data)
	{
		return *(uint*)((byte*)data + 8);
	}

	internal unsafe static uint GetTimeField4(Cmd_GetTime* data)
	{
		return *(uint*)((byte*)data + 4);
	}

	internal unsafe static uint GetTimeField0(Cmd_GetTime* data)
	{
		return *(uint*)data;
	}

	/// <summary>
	/// Set-time payload: set time at 0, diff at 4, smr at 8. SerializeSetTime copies them in that
	/// order.
	/// </summary>
	internal unsafe static void SetSmrTime(Cmd_SetTime* data, uint smrTime)
	{
		*(uint*)((byte*)data + 8) = smrTime;
	}

	internal unsafe static void SetDiffTime(Cmd_SetTime* data, uint diffTime)
	{
		*(uint*)((byte*)data + 4) = diffTime;
	}

	internal unsafe static void SetTimeValue(Cmd_SetTime* data, uint setTime)
	{
		*(uint*)data = setTime;
	}

	/// <summary>
	/// Fills the 640-byte block with byte 48 in three runs: from-list, to-list, then levels. Until
	/// overwritten, each from/to ushort therefore reads 12336 (48 + 48 × 256) and each level reads
	/// 48.
	/// </summary>
	internal unsafe static RSSIInfoComData* InitRssiInfo(RSSIInfoComData* data)
	{
		Module1.memset(data, 48, 256U);
		Module1.memset((byte*)data + 256, 48, 256U);
		Module1.memset((byte*)data + 512, 48, 128U);
		return data;
	}

	/// <summary>
	/// Returns the levels: 128 sbytes at offset 512. The from and to arrays hold 128 ushorts each,
	/// so indices above 127 run past their 256-byte regions.
	/// </summary>
	internal unsafe static sbyte* GetRssiLevel(RSSIInfoComData* data)
	{
		return (sbyte*)((byte*)data + 512);
	}

	internal unsafe static ushort* GetRssiTo(RSSIInfoComData* data)
	{
		return (ushort*)((byte*)data + 256);
	}

	internal unsafe static ushort* GetRssiFrom(RSSIInfoComData* data)
	{
		return (ushort*)data;
	}

	/// <summary>
	/// Zeroes serial, group, address and channel. Unlike the header, there is no route area to
	/// fill.
	/// </summary>
	internal unsafe static DeviceInfoComData* InitDeviceInfo(DeviceInfoComData* data)
	{
		*(int*)data = 0;
		*(short*)((byte*)data + 4) = 0;
		*(short*)((byte*)data + 6) = 0;
		*(short*)((byte*)data + 8) = 0;
		return data;
	}

	internal unsafe static ushort GetDeviceInfoChannelId(DeviceInfoComData* data)
	{
		return *(ushort*)((byte*)data + 8);
	}

	internal unsafe static ushort GetDeviceInfoAddrId(DeviceInfoComData* data)
	{
		return *(ushort*)((byte*)data + 6);
	}

	internal unsafe static ushort GetDeviceInfoGroupId(DeviceInfoComData* data)
	{
		return *(ushort*)((byte*)data + 4);
	}

	internal unsafe static uint GetDeviceInfoSerialId(DeviceInfoComData* data)
	{
		return *(uint*)data;
	}

	/// <summary>
	/// The status is a one-byte bool at offset 80, the last byte InitRegistRouteInfo clears.
	/// </summary>
	internal unsafe static void SetRouteStatus(RegistRouteInfo* data, [MarshalAs(UnmanagedType.U1)] bool stat)
	{
		*(bool*)((byte*)data + 80) = stat;
	}

	internal unsafe static void SetChannelId(RegistRouteInfo* data, ushort channelID)
	{
		*(ushort*)((byte*)data + 8) = channelID;
	}

	internal unsafe static void SetAddrId(RegistRouteInfo* data, ushort addrID)
	{
		*(ushort*)((byte*)data + 6) = addrID;
	}

	internal unsafe static void SetGroupId(RegistRouteInfo* data, ushort groupID)
	{
		*(ushort*)((byte*)data + 4) = groupID;
	}

	internal unsafe static void SetSerialId(RegistRouteInfo* data, uint serialID)
	{
		*(uint*)data = serialID;
	}

	/// <summary>
	/// Zeroes every scalar field of the header, including the ushort at 10, which no helper here
	/// reads. It also clears the status byte at 80. The 64-byte route area at 16 is filled with
	/// byte 48 instead of zero.
	/// </summary>
	internal unsafe static RegistRouteInfo* InitRegistRouteInfo(RegistRouteInfo* data)
	{
		*(int*)data = 0;
		*(short*)((byte*)data + 4) = 0;
		*(short*)((byte*)data + 6) = 0;
		*(short*)((byte*)data + 10) = 0;
		*(short*)((byte*)data + 8) = 0;
		*(int*)((byte*)data + 12) = 0;
		*(sbyte*)((byte*)data + 80) = 0;
		// SetRoute later overwrites only the first hopLength bytes of this area.
		Module1.memset((byte*)data + 16, 48, 64U);
		return data;
	}

	internal unsafe static ushort GetChannelId(RegistRouteInfo* data)
	{
		return *(ushort*)((byte*)data + 8);
	}

	internal unsafe static ushort GetAddrId(RegistRouteInfo* data)
	{
		return *(ushort*)((byte*)data + 6);
	}

	internal unsafe static ushort GetGroupId(RegistRouteInfo* data)
	{
		return *(ushort*)((byte*)data + 4);
	}

	internal unsafe static uint GetSerialId(RegistRouteInfo* data)
	{
		return *(uint*)data;
	}

	/// <summary>
	/// Copies 32 bytes from readData into the record, the reverse of reading them through
	/// GetReadConfigData.
	/// </summary>
	internal unsafe static void SetReadConfigData(Cmd_ReadConfig_Recv* data, byte* readData)
	{
		Module1.memcpy(data, readData, 32U);
	}

	internal unsafe static byte* GetReadConfigData(Cmd_ReadConfig_Recv* data)
	{
		return (byte*)data;
	}

	/// <summary>
	/// Copies the 32 config bytes that follow a 6-byte prefix in setBuf. setBuf therefore needs at
	/// least 38 bytes, matching GetWriteConfigSendSize.
	/// </summary>
	internal unsafe static void LoadReadConfig(Cmd_ReadConfig_Recv* data, byte* setBuf)
	{
		int num = 6;
		Module1.memcpy(data, setBuf + num, 32U);
	}

	internal unsafe static Cmd_ReadConfig_Recv* InitReadConfigRecv(Cmd_ReadConfig_Recv* data)
	{
		Module1.memset(data, 48, 32U);
		return data;
	}

	/// <summary>
	/// Ignores data and returns 10: the 4 payload bytes written by WriteReadConfigSend plus 6, the
	/// same amount GetSetSprinklerInfoSize adds.
	/// </summary>
	internal unsafe static byte GetReadConfigSendSize(Cmd_ReadConfig_Send* data)
	{
		return 10;
	}

	/// <summary>
	/// Writes 4 bytes into retBuf: the config number, then the count, each two bytes in host byte
	/// order. retBuf must have room for 4.
	/// </summary>
	internal unsafe static void WriteReadConfigSend(Cmd_ReadConfig_Send* data, byte* retBuf)
	{
		int num = 0;
		Module1.memcpy(retBuf + num, data, 2U);
		num += 2;
		Module1.memcpy(retBuf + num, (byte*)data + 2, 2U);
	}

	internal unsafe static Cmd_ReadConfig_Send* InitReadConfigSend(Cmd_ReadConfig_Send* data)
	{
		*(short*)data = 0;
		*(short*)((byte*)data + 2) = 0;
		return data;
	}

	/// <summary>
	/// 38 is the 32 config bytes plus 6.
	/// </summary>
	internal unsafe static ushort GetWriteConfigSendSize(Cmd_WriteConfig_Send* data)
	{
		return 38;
	}

	internal unsafe static Cmd_WriteConfig_Send* InitWriteConfigSend(Cmd_WriteConfig_Send* data)
	{
		Module1.memset(data, 48, 32U);
		return data;
	}

	/// <summary>
	/// Clears the start position and count, and fills the 500-byte area with byte 48.
	/// </summary>
	internal unsafe static Cmd_ReadDataAddr_Recv* InitReadDataAddrRecv(Cmd_ReadDataAddr_Recv* data)
	{
		*(short*)data = 0;
		*(short*)((byte*)data + 2) = 0;
		Module1.memset((byte*)data + 4, 48, 500U);
		return data;
	}

	/// <summary>
	/// 10 is the 4 bytes of start and count plus 6.
	/// </summary>
	internal unsafe static ushort GetReadDataAddrSendSize(Cmd_ReadDataAddr_Send* data)
	{
		return 10;
	}

	internal unsafe static Cmd_ReadDataAddr_Send* InitReadDataAddrSend(Cmd_ReadDataAddr_Send* data)
	{
		*(short*)data = 0;
		*(short*)((byte*)data + 2) = 0;
		return data;
	}

	internal unsafe static OneLoggingData_320* InitOneLoggingData320(OneLoggingData_320* data)
	{
		*(short*)data = 0;
		*(short*)((byte*)data + 2) = 0;
		return data;
	}

	/// <summary>
	/// 12 is 6 bytes (basePos, startPos, count) plus 6.
	/// </summary>
	internal unsafe static byte GetLogging320SendSize(Cmd_GetLoggingData_320_Send* data)
	{
		return 12;
	}

	/// <summary>
	/// Zeroes basePos, startPos, count and the int at 8. Bytes 6–7 are not written.
	/// </summary>
	internal unsafe static Cmd_GetLoggingData_320_Send* InitLogging320Send(Cmd_GetLoggingData_320_Send* data)
	{
		*(short*)data = 0;
		*(short*)((byte*)data + 2) = 0;
		*(short*)((byte*)data + 4) = 0;
		*(int*)((byte*)data + 8) = 0;
		return data;
	}

	internal unsafe static Cmd_GetCurrentData_Recv* InitCurrentDataRecv(Cmd_GetCurrentData_Recv* data)
	{
		*(int*)data = 0;
		*(short*)((byte*)data + 4) = 0;
		*(short*)((byte*)data + 6) = 0;
		*(short*)((byte*)data + 8) = 0;
		*(short*)((byte*)data + 10) = 0;
		*(short*)((byte*)data + 12) = 0;
		return data;
	}

	/// <summary>
	/// 10 is the four-byte dummy plus 6.
	/// </summary>
	internal unsafe static ushort GetDummySize(DummyClass* data)
	{
		return 10;
	}

	internal unsafe static DummyClass* InitDummy(DummyClass* data)
	{
		*(int*)data = 0;
		return data;
	}

	internal unsafe static OneRHLoggingData* InitOneRHLoggingData(OneRHLoggingData* data)
	{
		*(sbyte*)data = 0;
		*(sbyte*)((byte*)data + 1) = 0;
		*(sbyte*)((byte*)data + 2) = 0;
		*(sbyte*)((byte*)data + 3) = 0;
		return data;
	}

	/// <summary>
	/// 12 is the 6 bytes produced by SerializeRHLoggingSend plus 6.
	/// </summary>
	internal unsafe static byte GetRHLoggingSendSize(Cmd_GetRHLoggingData_Send* data)
	{
		return 12;
	}

	internal unsafe static byte* SerializeRHLoggingSend(Cmd_GetRHLoggingData_Send* data)
	{
		int num = 0;
		byte* ptr = (byte*)Module1.@new(6U);
		Module1.memcpy(ptr, data, 2U);
		num += 2;
		Module1.memcpy(ptr + num, (byte*)data + 2, 2U);
		num += 2;
		Module1.memcpy(ptr + num, (byte*)data + 4, 2U);
		return ptr;
	}

	internal unsafe static Cmd_GetRHLoggingData_Send* InitRHLoggingSend(Cmd_GetRHLoggingData_Send* data)
	{
		*(short*)data = 0;
		*(short*)((byte*)data + 2) = 0;
		*(short*)((byte*)data + 4) = 0;
		*(int*)((byte*)data + 8) = 0;
		return data;
	}

	internal unsafe static OneSprinklerLoggingData* InitOneSprinklerLoggingData(OneSprinklerLoggingData* data)
	{
		*(int*)data = 0;
		*(short*)((byte*)data + 4) = 0;
		return data;
	}

	/// <summary>
	/// 12 is the 6 bytes produced by SerializeSprinklerLoggingSend plus 6.
	/// </summary>
	internal unsafe static ushort GetSprinklerLoggingSendSize(Cmd_GetSprinklerLoggingData_Send* data)
	{
		return 12;
	}

	/// <summary>
	/// Packs the same way as SerializeRHLoggingSend: offsets 0, 2 and 4 into a 6-byte buffer that
	/// the caller frees with delete.
	/// </summary>
	internal unsafe static byte* SerializeSprinklerLoggingSend(Cmd_GetSprinklerLoggingData_Send* data)
	{
		int num = 0;
		byte* ptr = (byte*)Module1.@new(6U);
		Module1.memcpy(ptr, data, 2U);
		num += 2;
		Module1.memcpy(ptr + num, (byte*)data + 2, 2U);
		num += 2;
		Module1.memcpy(ptr + num, (byte*)data + 4, 2U);
		return ptr;
	}

	internal unsafe static Cmd_GetSprinklerLoggingData_Send* InitSprinklerLoggingSend(Cmd_GetSprinklerLoggingData_Send* data)
	{
		*(short*)data = 0;
		*(short*)((byte*)data + 2) = 0;
		*(short*)((byte*)data + 4) = 0;
		*(int*)((byte*)data + 8) = 0;
		return data;
	}

	/// <summary>
	/// Clears only the fields at 8, 12, 16, 18, 24 and 28. The uints at 0, 4 and 20 keep prior
	/// contents.
	/// </summary>
	internal unsafe static Cmd_GetRecState* InitRecState(Cmd_GetRecState* data)
	{
		*(short*)((byte*)data + 8) = 0;
		*(int*)((byte*)data + 12) = 0;
		*(short*)((byte*)data + 16) = 0;
		*(short*)((byte*)data + 18) = 0;
		*(int*)((byte*)data + 24) = 0;
		*(sbyte*)((byte*)data + 28) = 0;
		return data;
	}

	/// <summary>
	/// 10 is the 4 bytes from SerializeSprinklerInfoSend plus 6.
	/// </summary>
	internal unsafe static ushort GetSprinklerInfoSendSize(Cmd_GetSprinklerInfo_Send* data)
	{
		return 10;
	}

	/// <summary>
	/// Returns a 4-byte buffer holding the two ushorts at offsets 0 and 2, in that order. Release
	/// it with delete.
	/// </summary>
	internal unsafe static byte* SerializeSprinklerInfoSend(Cmd_GetSprinklerInfo_Send* data)
	{
		int num = 0;
		byte* ptr = (byte*)Module1.@new(4U);
		Module1.memcpy(ptr, data, 2U);
		num += 2;
		Module1.memcpy(ptr + num, (byte*)data + 2, 2U);
		return ptr;
	}

	internal unsafe static Cmd_GetSprinklerInfo_Send* InitSprinklerInfoSend(Cmd_GetSprinklerInfo_Send* data)
	{
		// Initialised through the OneSprinklerSendInfo layout, which writes two ushorts at 0 and
		// 2.
		Module1.InitOneSprinklerSendInfo((OneSprinklerSendInfo*)data);
		return data;
	}

	internal unsafe static OneSprinklerSendInfo* InitOneSprinklerSendInfo(OneSprinklerSendInfo* data)
	{
		*(short*)data = 0;
		*(short*)((byte*)data + 2) = 0;
		return data;
	}

	/// <summary>
	/// Adds 6 to the length that SerializeSetSprinklerInfo stores at offset 0, so it must run after
	/// serialization. For 3 entries the stored length is 3 × 8 + 2 = 26, and this returns 32.
	/// </summary>
	internal unsafe static ushort GetSetSprinklerInfoSize(Cmd_SetSprinklerInfo* data)
	{
		return (ushort)(*(int*)data + 6);
	}

	internal unsafe static byte* SerializeSetSprinklerInfo(Cmd_SetSprinklerInfo* data)
	{
		byte* result = null;
		int num = 0;
		// The wire size per entry comes from GetOneSprinklerInfoSize (8). The in-memory stride
		// used below is the literal 10.
		int entrySize = Module1.GetOneSprinklerInfoSize((OneSprinklerInfo*)((byte*)data + 12));
		bool flag = *(int*)((byte*)data + 8) != 0;
		// A count of zero skips everything: the method returns null and leaves offset 0 unchanged.
		if (flag)
		{
			*(int*)data = *(int*)((byte*)data + 8) * entrySize + 2;
			result = (byte*)Module1.@new((uint)(*(int*)data));
			// The two-byte offset field leads the buffer, ahead of all entries.
			Module1.memcpy(result + num, (byte*)data + 4, 2U);
			num += 2;
			for (int i = 0; i < *(int*)((byte*)data + 8); i++)
			{
				byte* entry = (byte*)data + 12 + i * 10;
				Module1.memcpy(result + num, entry, 1U);
				num++;
				Module1.memcpy(result + num, entry + 2, 2U);
				num += 2;
				Module1.memcpy(result + num, entry + 4, 2U);
				num += 2;
				Module1.memcpy(result + num, entry + 6, 1U);
				num++;
				Module1.memcpy(result + num, entry + 8, 2U);
				num += 2;
			}
		}
		return result;
	}

	/// <summary>
	/// 8 is the packed entry: 1 + 2 + 2 + 1 + 2 bytes.
	/// </summary>
	internal unsafe static int GetOneSprinklerInfoSize(OneSprinklerInfo* data)
	{
		return 8;
	}

	/// <summary>
	/// Sets the leading byte to 0 and every other field to all-ones, so each short reads 65535 as
	/// unsigned and the byte at 6 reads 255.
	/// </summary>
	internal unsafe static OneSprinklerInfo* InitOneSprinklerInfo(OneSprinklerInfo* data)
	{
		*(sbyte*)data = 0;
		*(short*)((byte*)data + 2) = -1;
		*(short*)((byte*)data + 4) = -1;
		*(sbyte*)((byte*)data + 6) = -1;
		*(short*)((byte*)data + 8) = -1;
		return data;
	}

	internal unsafe static Cmd_OpenBulb* InitOpenBulb(Cmd_OpenBulb* data)
	{
		*(int*)data = 0;
		return data;
	}

	/// <summary>
	/// Returns the record unchanged; nothing is cleared.
	/// </summary>
	internal unsafe static Cmd_GetTime* InitGetTime(Cmd_GetTime* data)
	{
		return data;
	}

	/// <summary>
	/// 18 is the 12 bytes from SerializeSetTime plus 6.
	/// </summary>
	internal unsafe static ushort GetSetTimeSize(Cmd_SetTime* data)
	{
		return 18;
	}

	/// <summary>
	/// Returns a 12-byte buffer holding set time, diff time and smr time as four-byte values in
	/// that order. Release it with delete.
	/// </summary>
	internal unsafe static byte* SerializeSetTime(Cmd_SetTime* data)
	{
		int num = 0;
		byte* ptr = (byte*)Module1.@new(12U);
		Module1.memcpy(ptr, data, 4U);
		num += 4;
		Module1.memcpy(ptr + num, (byte*)data + 4, 4U);
		num += 4;
		Module1.memcpy(ptr + num, (byte*)data + 8, 4U);
		return ptr;
	}

	/// <summary>
	/// Clears only the set-time word at 0. The diff and smr words at 4 and 8 keep prior contents
	/// until SetDiffTime and SetSmrTime run.
	/// </summary>
	internal unsafe static Cmd_SetTime* InitSetTime(Cmd_SetTime* data)
	{
		*(int*)data = 0;
		return data;
	}
}
