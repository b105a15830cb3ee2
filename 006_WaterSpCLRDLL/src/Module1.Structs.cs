/*
 * Declares the native command layouts as opaque fixed-size structs that are only reached through
 * byte offsets, and initialises the four bodies that end in arrays. Every Route struct is an
 * 84-byte route header followed by the matching command body, so its size is 84 plus the body size
 * and its body always starts at offset 84. The Init functions return the pointer they were given,
 * so a call can wrap a fresh allocation directly.
 */
using System.Runtime.InteropServices;

// Native layouts of the USB library's commands, sized from the offsets that Module1's accessors use.
// Bodies:
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct DummyClass { }
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Cmd_OpenBulb { }
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct OneSprinklerSendInfo { }
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Cmd_GetSprinklerInfo_Send { }
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct OneRHLoggingData { }
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct OneLoggingData_320 { }
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Cmd_ReadDataAddr_Send { }
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Cmd_ReadConfig_Send { }
/// <summary>
/// RegistRouteInfo is 84 bytes, the same as the route header, which is why request buffers are cast
/// to it when their route is written.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 84)] internal struct RegistRouteInfo { }
[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct DeviceInfoComData { }
[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct Cmd_SetTime { }
[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct Cmd_GetTime { }
[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct Cmd_GetSprinklerLoggingData_Send { }
[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct Cmd_GetRHLoggingData_Send { }
[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct Cmd_GetLoggingData_320_Send { }
[StructLayout(LayoutKind.Sequential, Size = 640)] internal struct RSSIInfoComData { }
[StructLayout(LayoutKind.Sequential, Size = 10)] public struct OneSprinklerInfo { }
/// <summary>
/// 632 bytes is a 12-byte header plus 62 OneSprinklerInfo entries of 10 bytes each (12 + 62 × 10 =
/// 632).
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 632)] internal struct Cmd_SetSprinklerInfo { }
[StructLayout(LayoutKind.Sequential, Size = 32)] internal struct Cmd_GetRecState { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct OneSprinklerLoggingData { }
[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct Cmd_GetCurrentData_Recv { }
/// <summary>
/// These sizes match the loops in the Init functions below: 496 = 16 + 60 × 8, 492 = 12 + 120 × 4,
/// and 500 = 20 + 120 × 4.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 496)] internal struct Cmd_GetSprinklerLoggingData_Recv { }
[StructLayout(LayoutKind.Sequential, Size = 492)] internal struct Cmd_GetRHLoggingData_Recv { }
[StructLayout(LayoutKind.Sequential, Size = 500)] internal struct Cmd_GetLoggingData_320_Recv { }
[StructLayout(LayoutKind.Sequential, Size = 504)] internal struct Cmd_ReadDataAddr_Recv { }
[StructLayout(LayoutKind.Sequential, Size = 32)] internal struct Cmd_WriteConfig_Send { }
[StructLayout(LayoutKind.Sequential, Size = 32)] internal struct Cmd_ReadConfig_Recv { }
// Route header (84 bytes) + body:
[StructLayout(LayoutKind.Sequential, Size = 88)] internal struct RouteDummy { }
/// <summary>
/// Each size is 84 plus the body: 168 = 84 + 84 for RegistRouteInfo, 724 = 84 + 640 for RSSI, 716 =
/// 84 + 632 for sprinkler info, and 584 = 84 + 500 for the 320 logging response.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 168)] internal struct RouteRegistInfo { }
[StructLayout(LayoutKind.Sequential, Size = 96)] internal struct RouteDeviceInfo { }
[StructLayout(LayoutKind.Sequential, Size = 724)] internal struct RouteRssiInfo { }
[StructLayout(LayoutKind.Sequential, Size = 96)] internal struct RouteSetTime { }
[StructLayout(LayoutKind.Sequential, Size = 96)] internal struct RouteGetTime { }
[StructLayout(LayoutKind.Sequential, Size = 88)] internal struct RouteOpenBulb { }
[StructLayout(LayoutKind.Sequential, Size = 716)] internal struct RouteSetSprinklerInfo { }
[StructLayout(LayoutKind.Sequential, Size = 88)] internal struct RouteGetSprinklerInfo { }
[StructLayout(LayoutKind.Sequential, Size = 116)] internal struct RouteGetRecState { }
[StructLayout(LayoutKind.Sequential, Size = 96)] internal struct RouteSprinklerLoggingSend { }
[StructLayout(LayoutKind.Sequential, Size = 580)] internal struct RouteSprinklerLoggingRecv { }
[StructLayout(LayoutKind.Sequential, Size = 96)] internal struct RouteRHLoggingSend { }
[StructLayout(LayoutKind.Sequential, Size = 576)] internal struct RouteRHLoggingRecv { }
[StructLayout(LayoutKind.Sequential, Size = 100)] internal struct RouteCurrentData { }
[StructLayout(LayoutKind.Sequential, Size = 96)] internal struct RouteLogging320Send { }
[StructLayout(LayoutKind.Sequential, Size = 584)] internal struct RouteLogging320Recv { }
[StructLayout(LayoutKind.Sequential, Size = 88)] internal struct RouteReadDataAddrSend { }
[StructLayout(LayoutKind.Sequential, Size = 588)] internal struct RouteReadDataAddrRecv { }
[StructLayout(LayoutKind.Sequential, Size = 116)] internal struct RouteWriteConfig { }
[StructLayout(LayoutKind.Sequential, Size = 88)] internal struct RouteReadConfigSend { }
[StructLayout(LayoutKind.Sequential, Size = 116)] internal struct RouteReadConfigRecv { }

internal partial class Module1
{
	/// <summary>
	/// The initialisers of the command bodies that hold arrays: the header is cleared, then each
	/// element is initialised (62 sprinkler infos, 60 sprinkler records, 120 RH or 320 records).
	/// </summary>
	internal unsafe static Cmd_SetSprinklerInfo* InitSetSprinklerInfo(Cmd_SetSprinklerInfo* data)
	{
		Module1.memset(data, 0, 12U);
		// Entry i starts at 12 + 10i; the last entry, i = 61, starts at 622 and ends at 632,
		// exactly the struct's size.
		for (int i = 0; i < 62; i++)
			Module1.InitOneSprinklerInfo((OneSprinklerInfo*)((byte*)data + 12 + i * 10));
		return data;
	}

	internal unsafe static Cmd_GetSprinklerLoggingData_Recv* InitSprinklerLoggingRecv(Cmd_GetSprinklerLoggingData_Recv* data)
	{
		Module1.memset(data, 0, 16U);
		// Record i starts at 16 + 8i; the last record, i = 59, starts at 488 and ends at 496, the
		// struct's size.
		for (int i = 0; i < 60; i++)
			Module1.InitOneSprinklerLoggingData((OneSprinklerLoggingData*)((byte*)data + 16 + i * 8));
		return data;
	}

	internal unsafe static Cmd_GetRHLoggingData_Recv* InitRHLoggingRecv(Cmd_GetRHLoggingData_Recv* data)
	{
		Module1.memset(data, 0, 12U);
		// Record i starts at 12 + 4i; the last record, i = 119, starts at 488 and ends at 492.
		for (int i = 0; i < 120; i++)
			Module1.InitOneRHLoggingData((OneRHLoggingData*)((byte*)data + 12 + i * 4));
		return data;
	}

	internal unsafe static Cmd_GetLoggingData_320_Recv* InitLogging320Recv(Cmd_GetLoggingData_320_Recv* data)
	{
		Module1.memset(data, 0, 20U);
		// The header here is 20 bytes, so record i starts at 20 + 4i and i = 119 ends at 500; the
		// USB reader uses the same offset of 20.
		for (int i = 0; i < 120; i++)
			Module1.InitOneLoggingData320((OneLoggingData_320*)((byte*)data + 20 + i * 4));
		return data;
	}
}
