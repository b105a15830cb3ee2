/*
 * Wraps each native USB command in a managed call that takes a send frame and a receive frame.
 * Each method allocates a request buffer and a response buffer, each sized as the route header
 * plus a body, and initialises them. It then writes the send frame's route into the header through
 * SetSendRoute, puts any parameters into the body at offset 84, and calls the library. Only if the
 * call returns true does it copy fields from the response body into recv.cmdData. Both buffers are
 * freed with delete before the library's result is returned; on failure recv is left untouched.
 */
using System;
using static Module1;

namespace WaterSpCLRDLL
{
    /// <summary>
    /// The USB commands that BeldeRex sends: each builds the native request (route header + body)
    /// from the send frame, calls the library, copies the response body into the receive frame
    /// and frees both buffers.
    /// </summary>
    public partial class WaterSpCLR
    {
        public unsafe bool MyTdWaterSp_GetDongleDeviceInfo_USB(AllComData_CLI<DummyClass_CLI> send, AllComData_CLI<RegistRouteInfo_CLI> recv)
        {
            RouteDummy* request = InitRouteDummy((RouteDummy*)@new(88u));
            RouteRegistInfo* response = InitRouteRegistInfo((RouteRegistInfo*)@new(168u));
            // The request's first 84 bytes are the route header, so the buffer is treated as a
            // RegistRouteInfo while the route is written.
            SetSendRoute((RegistRouteInfo*)request, send.rRoute_CLI);
            bool result = TdWaterSp_GetDongleDeviceInfo_USB(request, response);
            if (result)
            {
                // The response body follows the 84-byte header; here it is the 84-byte
                // RegistRouteInfo that fills the rest of the 168-byte buffer.
                RegistRouteInfo* body = (RegistRouteInfo*)((byte*)response + 84);
                recv.cmdData.SetSerialID(GetSerialId(body));
                recv.cmdData.SetGroupID(GetGroupId(body));
                recv.cmdData.SetAddrID(GetAddrId(body));
                recv.cmdData.SetChannelID(GetChannelId(body));
            }
            delete(request);
            delete(response);
            return result;
        }

        public unsafe bool MyTdWaterSp_SetDongleDeviceInfo_USB(AllComData_CLI<RegistRouteInfo_CLI> send, AllComData_CLI<DummyClass_CLI> recv)
        {
            RouteRegistInfo* request = InitRouteRegistInfo((RouteRegistInfo*)@new(168u));
            RouteDummy* response = InitRouteDummy((RouteDummy*)@new(88u));
            SetSendRoute((RegistRouteInfo*)request, send.rRoute_CLI);
            // The IDs go into the request body at offset 84; the response carries no body data,
            // and recv is neither read nor written.
            SetIds((RegistRouteInfo*)((byte*)request + 84), send.cmdData);
            bool result = TdWaterSp_SetDongleDeviceInfo_USB(request, response);
            delete(request);
            delete(response);
            return result;
        }

        public unsafe bool MyTdWaterSp_GetDeviceInfo_USB(AllComData_CLI<DummyClass_CLI> send, AllComData_CLI<DeviceInfoComData_CLI> recv)
        {
            RouteDummy* request = InitRouteDummy((RouteDummy*)@new(88u));
            RouteDeviceInfo* response = InitRouteDeviceInfo((RouteDeviceInfo*)@new(96u));
            SetSendRoute((RegistRouteInfo*)request, send.rRoute_CLI);
            bool result = TdWaterSp_GetDeviceInfo_USB(request, response);
            if (result)
            {
                // The response is 96 bytes: the 12-byte DeviceInfoComData body follows the header.
                DeviceInfoComData* body = (DeviceInfoComData*)((byte*)response + 84);
                recv.cmdData.SetSerialID(GetDeviceInfoSerialId(body));
                recv.cmdData.SetGroupID(GetDeviceInfoGroupId(body));
                recv.cmdData.SetAddrID(GetDeviceInfoAddrId(body));
                recv.cmdData.SetChannelID(GetDeviceInfoChannelId(body));
            }
            delete(request);
            delete(response);
            return result;
        }

        public unsafe bool MyTdWaterSp_SetDeviceInfo_USB(AllComData_CLI<RegistRouteInfo_CLI> send, AllComData_CLI<DummyClass_CLI> recv)
        {
            RouteRegistInfo* request = InitRouteRegistInfo((RouteRegistInfo*)@new(168u));
            RouteDummy* response = InitRouteDummy((RouteDummy*)@new(88u));
            SetSendRoute((RegistRouteInfo*)request, send.rRoute_CLI);
            SetIds((RegistRouteInfo*)((byte*)request + 84), send.cmdData);
            bool result = TdWaterSp_SetDeviceInfo_USB(request, response);
            delete(request);
            delete(response);
            return result;
        }

        public unsafe bool MyTdWaterSp_GetRSSIInfo_USB(AllComData_CLI<DummyClass_CLI> send, AllComData_CLI<RSSIInfoComData_CLI> recv)
        {
            RouteDummy* request = InitRouteDummy((RouteDummy*)@new(88u));
            RouteRssiInfo* response = InitRouteRssiInfo((RouteRssiInfo*)@new(724u));
            SetSendRoute((RegistRouteInfo*)request, send.rRoute_CLI);
            bool result = TdWaterSp_GetRSSIInfo_USB(request, response);
            if (result)
            {
                // The response is 724 bytes: the 640-byte RSSI body follows the header.
                RSSIInfoComData* body = (RSSIInfoComData*)((byte*)response + 84);
                recv.cmdData.SetFrom(GetRssiFrom(body));
                recv.cmdData.SetTo(GetRssiTo(body));
                recv.cmdData.SetRssi(GetRssiLevel(body));
            }
            delete(request);
            delete(response);
            return result;
        }

        public unsafe bool MyTdWaterSp_GetCurrentData_320_USB(AllComData_CLI<DummyClass_CLI> send, AllComData_CLI<Cmd_GetCurrentData_Recv_CLI> recv)
        {
            RouteDummy* request = InitRouteDummy((RouteDummy*)@new(88u));
            RouteCurrentData* response = InitRouteCurrentData((RouteCurrentData*)@new(100u));
            SetSendRoute((RegistRouteInfo*)request, send.rRoute_CLI);
            bool result = TdWaterSp_GetCurrentData_320_USB(request, response);
            if (result)
            {
                // The response is 100 bytes: a 16-byte body holding the current readings follows
                // the header.
                Cmd_GetCurrentData_Recv* body = (Cmd_GetCurrentData_Recv*)((byte*)response + 84);
                recv.cmdData.SetPathTimeFromLastData(GetCurrentDataPathTimeFromLastData(body));
                recv.cmdData.SetCurrentTempr(GetCurrentDataTempr(body));
                recv.cmdData.SetCurrentHumi(GetCurrentDataHumi(body));
                recv.cmdData.SetBatteryRemain(GetCurrentDataBatteryRemain(body));
                recv.cmdData.SetLastRecTempr(GetCurrentDataLastRecTempr(body));
                recv.cmdData.SetLastRecHumi(GetCurrentDataLastRecHumi(body));
            }
            delete(request);
            delete(response);
            return result;
        }

        /// <summary>
        /// One response packet per element of recv; each holds up to 120 records (temperature and
        /// humidity, 16 bits each, from offset 20 of the body).
        /// </summary>
        public unsafe bool MyTdWaterSp_GetLoggingAllData_320_USB(AllComData_CLI<Cmd_GetLoggingData_320_Send_CLI> send, AllComData_CLI<Cmd_GetLoggingData_320_Recv_CLI>[] recv)
        {
            RouteLogging320Send* request = InitRouteLogging320Send((RouteLogging320Send*)@new(96u));
            SetSendRoute((RegistRouteInfo*)request, send.rRoute_CLI);
            Cmd_GetLoggingData_320_Send* sendBody = (Cmd_GetLoggingData_320_Send*)((byte*)request + 84);
            SetLogging320BasePos(sendBody, send.cmdData.GetBasePos());
            SetLogging320StartPos(sendBody, send.cmdData.GetStartPos());
            SetLogging320Count(sendBody, send.cmdData.GetCount());
            // This is a pointer array with one 584-byte buffer per element of recv; for example, 3
            // elements in a 64-bit process take 24 bytes of pointers. The library call is given no
            // count, so recv.Length alone sets how many buffers exist.
            RouteLogging320Recv** response = (RouteLogging320Recv**)@new((uint)(IntPtr.Size * recv.Length));
            for (int j = 0; j < recv.Length; j++)
            {
                response[j] = InitRouteLogging320Recv((RouteLogging320Recv*)@new(584u));
            }
            bool result = TdWaterSp_GetLoggingAllData_320_USB(request, response);
            // Every buffer is freed whether or not the call succeeded, but recv is filled only on
            // success.
            for (int j = 0; j < recv.Length; j++)
            {
                Cmd_GetLoggingData_320_Recv* body = (Cmd_GetLoggingData_320_Recv*)((byte*)response[j] + 84);
                if (result)
                {
                    Cmd_GetLoggingData_320_Recv_CLI packet = recv[j].cmdData;
                    packet.SetLastFromPathTime(GetLogging320LastFromPathTime(body));
                    packet.SetLastRecNumber(GetLogging320LastRecNumber(body));
                    packet.SetRecInterval(GetLogging320RecInterval(body));
                    packet.SetBasePos(GetLogging320BasePos(body));
                    packet.SetStartPos(GetLogging320StartPos(body));
                    packet.SetCount(GetLogging320Count(body));
                    packet.SetLastComPathTime(GetLogging320LastComPathTime(body));
                    // Record i sits at body offset 20 + 4i as two 16-bit values passed in order to
                    // SetlogData; for i = 2 they are at bytes 28 and 30. logData must not exceed
                    // 120 entries, because the body ends at 20 + 120 × 4 = 500.
                    for (int i = 0; i < packet.logData.Length; i++)
                    {
                        ushort* record = (ushort*)((byte*)body + 20 + i * 4);
                        packet.SetlogData(i, record[0], record[1]);
                    }
                }
                delete(response[j]);
            }
            delete(request);
            // The pointer array itself is freed last, after each buffer it points to.
            delete(response);
            return result;
        }

        public unsafe bool MyTdWaterSp_SetConfig_USB(AllComData_CLI<Cmd_WriteConfig_Send_CLI> send, AllComData_CLI<DummyClass_CLI> recv)
        {
            RouteWriteConfig* request = InitRouteWriteConfig((RouteWriteConfig*)@new(116u));
            RouteDummy* response = InitRouteDummy((RouteDummy*)@new(88u));
            SetSendRoute((RegistRouteInfo*)request, send.rRoute_CLI);
            // fixed pins the managed config array so its address stays valid while
            // SetWriteConfigData reads from it; the pointer must not be used after this block.
            fixed (byte* config = send.cmdData.GetConfigData())
            {
                SetWriteConfigData((Cmd_WriteConfig_Send*)((byte*)request + 84), config);
            }
            bool result = TdWaterSp_SetConfig_USB(request, response);
            delete(request);
            delete(response);
            return result;
        }

        public unsafe bool MyTdWaterSp_GetConfig_USB(AllComData_CLI<Cmd_ReadConfig_Send_CLI> send, AllComData_CLI<Cmd_ReadConfig_Recv_CLI> recv)
        {
            RouteReadConfigSend* request = InitRouteReadConfigSend((RouteReadConfigSend*)@new(88u));
            RouteReadConfigRecv* response = InitRouteReadConfigRecv((RouteReadConfigRecv*)@new(116u));
            SetSendRoute((RegistRouteInfo*)request, send.rRoute_CLI);
            // The config number and count are written into the 4-byte request body that follows
            // the header.
            Cmd_ReadConfig_Send* sendBody = (Cmd_ReadConfig_Send*)((byte*)request + 84);
            SetReadConfigNo(sendBody, send.cmdData.GetConfigNo());
            SetReadConfigCount(sendBody, send.cmdData.GetCount());
            bool result = TdWaterSp_GetConfig_USB(request, response);
            if (result)
            {
                // The read data comes from the 32-byte body of the 116-byte response.
                recv.cmdData.SetReadData(GetReadConfigData((Cmd_ReadConfig_Recv*)((byte*)response + 84)));
            }
            delete(request);
            delete(response);
            return result;
        }

        /// <summary>
        /// Writes the send frame's route into the request header, through this object's route buffer.
        /// </summary>
        private unsafe void SetSendRoute(RegistRouteInfo* header, RegistRouteInfo_CLI route)
        {
            // Only the first GetHopLength() bytes of CLRDeviceRoute are overwritten, so bytes left
            // from an earlier, longer route stay in this object's shared buffer. deviceRoute must
            // hold at least that many bytes.
            byte[] deviceRoute = route.GetDeviceRoute();
            for (int i = 0; i < route.GetHopLength(); i++)
            {
                CLRDeviceRoute[i] = deviceRoute[i];
            }
            SetRoute(header, route.GetGroupID(), route.GetChannelID(), route.GetHopLength(), CLRDeviceRoute);
        }

        /// <summary>
        /// Writes the serial, group, address and channel IDs from the send frame into a
        /// RegistRouteInfo body; both Set commands use it.
        /// </summary>
        private static unsafe void SetIds(RegistRouteInfo* body, RegistRouteInfo_CLI ids)
        {
            SetSerialId(body, ids.GetSerialID());
            SetGroupId(body, ids.GetGroupID());
            SetAddrId(body, ids.GetAddrID());
            SetChannelId(body, ids.GetChannelID());
        }
    }
}
