/*
 * Wraps one shared WaterSpCLR instance so callers can read and write device identity, radio
 * levels, current readings and logged data over USB, either from the dongle itself or from a
 * device reached through a route taken from the registry. Most public methods build a send/receive
 * AllComData_CLI pair, put the group, frequency, hop length and route on the send side with
 * SetRegistRouteInfo, make one _wdll call, and copy fields into the ref parameters only when that
 * call returns true. Those that report errCode read it from the same _wdll right after the call,
 * whether or not the call succeeded. ChgTemprUnit reads the config, patches it and writes it back.
 */
using System.Collections.Generic;
using System.Linq;
using WaterSpCLRDLL;
using DataRepository;

namespace TdRTR3DLL
{
    public class BeldeRex
    {
        /// <summary>
        /// The only piece of shared state: every method goes through this instance, and the errCode
        /// values are read back from it after each call.
        /// </summary>
        WaterSpCLR _wdll = new WaterSpCLR();

        public BeldeRex() { }

        /// <summary>
        /// Returns the library's hop limit as is; nothing in this class checks HopLength against
        /// it.
        /// </summary>
        public int GetMaxHopCount()
        {
            return WaterSpCLR.DefMAXHOP_COUNT;
        }

        /// <summary>
        /// Dongle情報（A-4-1）の取得
        /// </summary>
        /// <param name="serialID">装置シリアル番号</param>
        /// <param name="groupID">グループID</param>
        /// <param name="addrID"> アドレスID</param>
        /// <param name="freqID">チャンネル・ID</param>
        public bool GetDongleDeviceInfo(ref uint serialID, ref ushort groupID, ref ushort addrID, ref ushort freqID, ref int errCode)
        {
            // Stays false unless the USB call succeeds; the ref outputs are left untouched on
            // failure.
            bool actionResult = false;

            WaterSpCLR.AllComData_CLI<WaterSpCLR.DummyClass_CLI> cm_send = new WaterSpCLR.AllComData_CLI<WaterSpCLR.DummyClass_CLI>();
            WaterSpCLR.AllComData_CLI<WaterSpCLR.RegistRouteInfo_CLI> cm_recv = new WaterSpCLR.AllComData_CLI<WaterSpCLR.RegistRouteInfo_CLI>();

            // A one-byte route of a single zero. Together with group 0, frequency 0 and hop length
            // 1 on the next line, it fills the route fields when the target is the dongle rather
            // than a registry entry.
            byte[] idh = { 0 };   //IDH分割欄転送方法のため、昇順の最初の文字列(←仕様書に記載なし2010.09.16)
            cm_send.SetRegistRouteInfo(0, 0, 1, idh);            //Dongleとの通信(データ構造情報はダミーなのでそれ以外を入れておく)

            //RTRのハードウェア情報取得
            if (actionResult = _wdll.MyTdWaterSp_GetDongleDeviceInfo_USB(cm_send, cm_recv))
            {
                // Reached only when the call returned true. The assignment inside the if both
                // stores the result and tests it.
                serialID = cm_recv.cmdData.GetSerialID();
                groupID = cm_recv.cmdData.GetGroupID();
                addrID = cm_recv.cmdData.GetAddrID();
                freqID = cm_recv.cmdData.GetChannelID();
            }

            // Set on success and on failure alike, so callers should check the returned bool
            // before trusting any ref output.
            errCode = _wdll.MyTdWaterSp_GetErrorState();

            return actionResult;
        }

        /// <summary>
        /// Dongle情報（A-4-2）の設定
        /// </summary>
        /// <param name="serialID">装置シリアル番号</param>
        /// <param name="groupID">グループID</param>
        /// <param name="addrID"> アドレスID</param>
        /// <param name="freqID">チャンネル・ID</param>
        public bool SetDongleDeviceInfo(uint serialID, ushort groupID, ushort addrID, ushort freqID, ref int errCode)
        {
            // The roles of the two types are reversed from GetDongleDeviceInfo: route-info data is
            // sent and the dummy type is received, because this call only writes.
            WaterSpCLR.AllComData_CLI<WaterSpCLR.RegistRouteInfo_CLI> cm_send = new WaterSpCLR.AllComData_CLI<WaterSpCLR.RegistRouteInfo_CLI>();
            WaterSpCLR.AllComData_CLI<WaterSpCLR.DummyClass_CLI> cm_recv = new WaterSpCLR.AllComData_CLI<WaterSpCLR.DummyClass_CLI>();

            // Only the four identity fields are filled; the route fields of cm_send are never set,
            // unlike in SetDeviceInfo.
            cm_send.cmdData.SetSerialID(serialID);
            cm_send.cmdData.SetGroupID(groupID);
            cm_send.cmdData.SetAddrID(addrID);
            cm_send.cmdData.SetChannelID(freqID);

            // The result and the error state are both taken from _wdll, in that order, so the
            // error belongs to this call.
            bool actionResult = _wdll.MyTdWaterSp_SetDongleDeviceInfo_USB(cm_send, cm_recv);
            errCode = _wdll.MyTdWaterSp_GetErrorState();

            return actionResult;
        }

        /// <summary>
        /// RTR情報（A-4-3）の取得
        /// </summary>
        /// <param name="registRouteInfo">レジストリより取得したRTR情報</param>
        /// <param name="serialID">装置シリアル番号</param>
        /// <param name="groupID">グループID</param>
        /// <param name="freqID">チャンネル・ID</param>
        /// <param name="addrID"> アドレスID</param>
        public bool GetDeviceInfo(DataRepository.RegistRepository.RegistRouteInfo registRouteInfo, ref uint serialID, ref ushort groupID, ref ushort freqID, ref ushort addrID, ref int errCode)
        {
            bool actionResult = false;

            WaterSpCLR.AllComData_CLI<WaterSpCLR.DummyClass_CLI> cm_send = new WaterSpCLR.AllComData_CLI<WaterSpCLR.DummyClass_CLI>();
            WaterSpCLR.AllComData_CLI<WaterSpCLR.DeviceInfoComData_CLI> cm_recv = new WaterSpCLR.AllComData_CLI<WaterSpCLR.DeviceInfoComData_CLI>();

            // The target device is chosen by the registry route. The send payload is the dummy
            // type, so the route is the only thing this request carries.
            cm_send.SetRegistRouteInfo(registRouteInfo.GroupID, registRouteInfo.FreqID, registRouteInfo.HopLength, registRouteInfo.DeviceRoute);

            //RTRのハードウェア情報取得
            if (actionResult = _wdll.MyTdWaterSp_GetDeviceInfo_USB(cm_send, cm_recv))
            {
                // The out order here is group, freq, addr, which differs from
                // GetDongleDeviceInfo's group, addr, freq; match the parameter order when calling.
                serialID = cm_recv.cmdData.GetSerialID();
                groupID = cm_recv.cmdData.GetGroupID();
                freqID = cm_recv.cmdData.GetChannelID();
                addrID = cm_recv.cmdData.GetAddrID();
            }

            errCode = _wdll.MyTdWaterSp_GetErrorState();

            return actionResult;
        }

        /// <summary>
        /// RTR情報（A-4-4）の設定
        /// </summary>
        /// <param name="registRouteInfo">レジストリより取得した子機情報</param>
        /// <param name="groupID">グループID</param>
        /// <param name="freqID">チャンネル・ID</param>
        /// <param name="addrID"> アドレスID</param>
        public bool SetDeviceInfo(DataRepository.RegistRepository.RegistRouteInfo registRouteInfo, ushort groupID, ushort freqID, ushort addrID, ref int errCode)
        {
            WaterSpCLR.AllComData_CLI<WaterSpCLR.RegistRouteInfo_CLI> cm_send = new WaterSpCLR.AllComData_CLI<WaterSpCLR.RegistRouteInfo_CLI>();
            WaterSpCLR.AllComData_CLI<WaterSpCLR.DummyClass_CLI> cm_recv = new WaterSpCLR.AllComData_CLI<WaterSpCLR.DummyClass_CLI>();

            // The new identity goes into the payload, while SetRegistRouteInfo below uses the
            // registry's current group and frequency to reach the device. Callers should therefore
            // keep the old values in registRouteInfo until this call returns.
            cm_send.cmdData.SetGroupID(groupID);
            cm_send.cmdData.SetChannelID(freqID);
            cm_send.cmdData.SetAddrID(addrID);

            // Both steps write to the same send object. They touch different parts of it, so their
            // order here does not matter.
            cm_send.SetRegistRouteInfo(registRouteInfo.GroupID, registRouteInfo.FreqID, registRouteInfo.HopLength, registRouteInfo.DeviceRoute);

            bool actionResult = _wdll.MyTdWaterSp_SetDeviceInfo_USB(cm_send, cm_recv);
            errCode = _wdll.MyTdWaterSp_GetErrorState();

            return actionResult;
        }

        /// <summary>
        /// 無線状態（A-4-59）の取得
        /// </summary>
        /// <param name="registRouteInfo">レジストリより取得した子機情報</param>
        /// <param name="from">TdRtrと通信する子機の子機情報 </param>
        /// <param name="to">TdRtrと通信する子機の親機情報 </param>
        /// <param name="rssi">受信レベル</param>
        public bool RemoteComTest(DataRepository.RegistRepository.RegistRouteInfo registRouteInfo, ref ushort[] from, ref ushort[] to, ref sbyte[] rssi, ref int errCode)
        {
            bool actionResult = false;

            WaterSpCLR.AllComData_CLI<WaterSpCLR.DummyClass_CLI> cm_send = new WaterSpCLR.AllComData_CLI<WaterSpCLR.DummyClass_CLI>();
            WaterSpCLR.AllComData_CLI<WaterSpCLR.RSSIInfoComData_CLI> cm_recv = new WaterSpCLR.AllComData_CLI<WaterSpCLR.RSSIInfoComData_CLI>();

            cm_send.SetRegistRouteInfo(registRouteInfo.GroupID, registRouteInfo.FreqID, registRouteInfo.HopLength, registRouteInfo.DeviceRoute);

            if (actionResult = _wdll.MyTdWaterSp_GetRSSIInfo_USB(cm_send, cm_recv))
            {
                // Three arrays are returned as the library hands them over. They replace the
                // caller's references rather than being filled in, and are kept unchanged on
                // failure.
                from = cm_recv.cmdData.GetFrom();
                to = cm_recv.cmdData.GetTo();
                rssi = cm_recv.cmdData.GetRssi();
            }

            errCode = _wdll.MyTdWaterSp_GetErrorState();

            return actionResult;
        }

        /// <summary>
        /// 現在値取得（A-4-9）
        /// </summary>
        /// <param name="registRouteInfo">レジストリより取得した機器情報</param>
        /// <param name="temprData">測定温度(0.1℃単位)</param>
        /// <param name="humiData">測定値</param>
        /// <param name="batteryRemain">電池残量</param>
        /// <param name="lastRecTempr">前回記録温度</param>
        /// <param name="lastRecHumi">前回記録湿度</param>
        public bool GetCurrentData(DataRepository.RegistRepository.RegistRouteInfo registRouteInfo, ref ushort temprData, ref ushort humiData, ref ushort batteryRemain, ref ushort lastRecTempr, ref ushort lastRecHumi, ref int errCode)
        {
            bool actionResult = false;

            WaterSpCLR.AllComData_CLI<WaterSpCLR.DummyClass_CLI> cm_send = new WaterSpCLR.AllComData_CLI<WaterSpCLR.DummyClass_CLI>();
            WaterSpCLR.AllComData_CLI<WaterSpCLR.Cmd_GetCurrentData_Recv_CLI> cm_recv = new WaterSpCLR.AllComData_CLI<WaterSpCLR.Cmd_GetCurrentData_Recv_CLI>();

            cm_send.SetRegistRouteInfo(registRouteInfo.GroupID, registRouteInfo.FreqID, registRouteInfo.HopLength, registRouteInfo.DeviceRoute);

            // The 320-variant command; the five outputs below are copied only when it returns
            // true.
            if (actionResult = _wdll.MyTdWaterSp_GetCurrentData_320_USB(cm_send, cm_recv))
            {
                temprData = cm_recv.cmdData.GetCurrentTempr();
                humiData = cm_recv.cmdData.GetCurrentHumi();
                // Battery remaining comes from the same reply packet as the readings.
                batteryRemain = cm_recv.cmdData.GetBatteryRemain();   //(Move81対応)
                lastRecTempr = cm_recv.cmdData.GetLastRecTempr();
                lastRecHumi = cm_recv.cmdData.GetLastRecHumi();
            }

            errCode = _wdll.MyTdWaterSp_GetErrorState();

            return actionResult;
        }


        /// <summary>
        /// データダウンロード（A-4-11）
        /// </summary>
        /// <param name="registRouteInfo">レジストリより取得した機器情報</param>
        /// <param name="downloadCount">総件数分取得したい要求件数(なので、最終件数分を指定する)</param>
        /// <param name="SecCountFromLastData">データ最終取得時からの経過秒数</param>
        /// <param name="lastRecNumber">RTRデータ記録領域の表示記録番号(最終番地＋1:1001<<仕様書間違い281→1001に変更)</param>
        /// <param name="recInterval">記録間隔</param>
        /// <param name="tempr">温度ログ</param>
        /// <param name="humi">湿度ログ</param>
        public bool GetDownloadData(DataRepository.RegistRepository.RegistRouteInfo registRouteInfo,
                                    ushort downloadCount, 
                                    ref uint SecCountFromLastData, ref ushort lastRecNumber, ref ushort recInterval, 
                                    ref List<ushort> tempr, ref List<ushort> humi, ref uint LastBlockPathTime, ref int errCode)
        {
            // The outputs are written only on success, and tempr and humi are appended to, never
            // cleared, so the caller must pass non-null lists and clear them itself if it needs a
            // fresh result.
            bool actionResult = false;

            //送信データ
            WaterSpCLR.AllComData_CLI<WaterSpCLR.Cmd_GetLoggingData_320_Send_CLI> cm_send = new WaterSpCLR.AllComData_CLI<WaterSpCLR.Cmd_GetLoggingData_320_Send_CLI>();
            cm_send.SetRegistRouteInfo(registRouteInfo.GroupID, registRouteInfo.FreqID, registRouteInfo.HopLength, registRouteInfo.DeviceRoute);
            // The requested count also bounds how many samples are copied out below, packet by
            // packet.
            cm_send.cmdData.SetCount(downloadCount);                 //総送信件数。  
            cm_send.cmdData.SetBasePos(0xFFFF);                      //基準表示記録番号(元データ取得時のBasePos)　
            cm_send.cmdData.SetStartPos(0x00);                       //最後にダウンロードしたデータ件数

            //受信データ
            List<WaterSpCLR.AllComData_CLI<WaterSpCLR.Cmd_GetLoggingData_320_Recv_CLI>> cm_recv_buf = new List<WaterSpCLR.AllComData_CLI<WaterSpCLR.Cmd_GetLoggingData_320_Recv_CLI>>();
            // One receive slot is made for each packet the library may fill, up to
            // DefRHALLDOWNLOADPACKET_COUNT. The whole set is passed as one array to a single call.
            for (int i = 0; i < WaterSpCLR.DefRHALLDOWNLOADPACKET_COUNT; i++)
            {
                WaterSpCLR.AllComData_CLI<WaterSpCLR.Cmd_GetLoggingData_320_Recv_CLI> cm_recv = new WaterSpCLR.AllComData_CLI<WaterSpCLR.Cmd_GetLoggingData_320_Recv_CLI>();
                cm_recv_buf.Add(cm_recv);
            }

            //ダウンロード実行
            if (actionResult = _wdll.MyTdWaterSp_GetLoggingAllData_320_USB(cm_send, cm_recv_buf.ToArray()))
            {
                // Elapsed time, last record number and interval are read from the first packet
                // only. The guard matters only if the packet count constant is zero.
                if (cm_recv_buf.Count > 0)
                {
                    SecCountFromLastData = cm_recv_buf[0].cmdData.GetLastFromPathTime();
                    lastRecNumber = (cm_recv_buf[0].cmdData.GetLastRecNumber());
                    recInterval = cm_recv_buf[0].cmdData.GetRecInterval();
                }

                // Set by any stop condition in the inner loop so that the outer loop over packets
                // stops too.
                bool owariFlag = false;
                for (int j = 0; j < cm_recv_buf.Count; j++)
                {
                    // Overwritten for every packet visited, so it ends up holding the value from
                    // the last packet reached, including the one where copying stopped.
                    LastBlockPathTime = cm_recv_buf[j].cmdData.GetLastComPathTime();
                    for (int i = 0; i < cm_recv_buf[j].cmdData.logData.Length; i++)
                    {
                        // A sample counts as the end marker only when both temperature and
                        // humidity equal DefDOWNLOADENDDATA_320. If just one of them matches, the
                        // sample is still treated as data.
                        if (cm_recv_buf[j].cmdData.logData[i].TemprData != WaterSpCLR.DefDOWNLOADENDDATA_320
                            || cm_recv_buf[j].cmdData.logData[i].HumiData != WaterSpCLR.DefDOWNLOADENDDATA_320)
                        {
                            // The error marker works the same way: both values must equal
                            // DefDOWNLOADERRDATA_320 to stop. An error sample is not skipped; it
                            // ends the whole download.
                            if (cm_recv_buf[j].cmdData.logData[i].TemprData != WaterSpCLR.DefDOWNLOADERRDATA_320
                                || cm_recv_buf[j].cmdData.logData[i].HumiData != WaterSpCLR.DefDOWNLOADERRDATA_320)
                            {
                                // i is the index within packet j, so the limit is what remains of
                                // the request after the packets before it. For example, with
                                // downloadCount 250 and a per-packet count of 100, packet 2
                                // accepts i below 50. Once the right side reaches zero or less, no
                                // further sample passes.
                                if (i < downloadCount - j * WaterSpCLR.DefRHONEDOWNLOAD_COUNT)
                                {
                                    tempr.Add(cm_recv_buf[j].cmdData.logData[i].TemprData);
                                    humi.Add(cm_recv_buf[j].cmdData.logData[i].HumiData);
                                }
                                else
                                {
                                    // Reaching the requested count, the end marker or the error
                                    // marker all stop the download the same way.
                                    owariFlag = true;
                                    break;
                                }
                            }
                            else
                            {
                                owariFlag = true;
                                break;
                            }
                        }
                        else
                        {
                            owariFlag = true;
                            break;
                        }
                    }

                    // Stops further packets from being read once any stop condition has been hit
                    // in this one.
                    if (owariFlag)
                    {
                        break;
                    }
                }
            }

            // Set even when the download call failed, in which case the lists and the other
            // outputs are left as the caller passed them.
            errCode = _wdll.MyTdWaterSp_GetErrorState();

            return actionResult;
        }

        /// <summary>
        /// Dongleを単体で動作しているかをチェックし、
        /// もし、実行中(通信中)の場合はRESET動作を行う
        /// </summary>
        public bool DongleReset()
        {
            // Returns the library result directly. No error code is read here, unlike the other
            // calls.
            return _wdll.MyTdWaterSp_HardwareResetDongle_USB();
        }

        /// <summary>
        /// 表示単位を温度変換するコマンド(A-4-8)を使用して、TDR-343Fの表示単位を切り替える
        /// </summary>
        /// <param name="registRouteInfo">レジストリより取得した機器情報</param>
        /// <param name="unitID">摂氏:0, 華氏:1</param>
        public bool ChgTemprUnit(DataRepository.RegistRepository.RegistRouteInfo registRouteInfo, int unitID)
        {
            // Stays false if either the config read or the write fails. No errCode is reported
            // from this method.
            bool result = false;

            WaterSpCLR.AllComData_CLI<WaterSpCLR.Cmd_WriteConfig_Send_CLI> cm_send = new WaterSpCLR.AllComData_CLI<WaterSpCLR.Cmd_WriteConfig_Send_CLI>();
            WaterSpCLR.AllComData_CLI<WaterSpCLR.DummyClass_CLI> cm_recv = new WaterSpCLR.AllComData_CLI<WaterSpCLR.DummyClass_CLI>();

            //TDR-343Fから設定を読んで、温度単位をセットして、もう1度送信する
            cm_send.SetRegistRouteInfo(registRouteInfo.GroupID, registRouteInfo.FreqID, registRouteInfo.HopLength, registRouteInfo.DeviceRoute);
            // Makes a separate USB request that reads the current config before anything is sent.
            // If the read fails, nothing is written and the method returns false.
            byte[] config = GetReadConfigImp(registRouteInfo);
            if (config != null)
            {
                // Patches a single byte, then recomputes the checksum, so the write sends back the
                // device's other settings unchanged.
                config = CreateChgTemprTable(config, unitID);
                cm_send.cmdData.SetConfigData(config);
                result = _wdll.MyTdWaterSp_SetConfig_USB(cm_send, cm_recv);
            }

            return result;
        }


        #region PrivateMethod

        /// <summary>
        /// 設定値読み込み（コンフィグ取得(A-4-5)）
        /// </summary>
        /// <param name="registRouteInfo">レジストリより取得した機器情報</param>
        /// <returns>コンフィグ</returns>
        private byte[] GetReadConfigImp(DataRepository.RegistRepository.RegistRouteInfo registRouteInfo)
        {
            WaterSpCLR.AllComData_CLI<WaterSpCLR.Cmd_ReadConfig_Send_CLI> cm_send = new WaterSpCLR.AllComData_CLI<WaterSpCLR.Cmd_ReadConfig_Send_CLI>();
            WaterSpCLR.AllComData_CLI<WaterSpCLR.Cmd_ReadConfig_Recv_CLI> cm_recv = new WaterSpCLR.AllComData_CLI<WaterSpCLR.Cmd_ReadConfig_Recv_CLI>();

            cm_send.SetRegistRouteInfo(registRouteInfo.GroupID, registRouteInfo.FreqID, registRouteInfo.HopLength, registRouteInfo.DeviceRoute);
            // Asks for config number 2 with a count of 1. The reply is copied into a buffer of
            // DefCONFIGDATA_COUNT bytes.
            cm_send.cmdData.SetConfigNo(2);
            cm_send.cmdData.SetCount(1);

            if (_wdll.MyTdWaterSp_GetConfig_USB(cm_send, cm_recv))
            {
                // A fresh buffer is made on each read, so the array the caller patches is not
                // shared with the receive object.
                byte[] config = new byte[WaterSpCLR.DefCONFIGDATA_COUNT];
                cm_recv.cmdData.GetReadData(config);
                return config;
            }
            return null;
        }

        /// <summary>
        /// コンフィグ内の温度変換テーブル(A-4-5参照)を書き換える
        /// </summary>
        /// <param name="table">コンフィグ</param>
        /// <param name="unitID">摂氏:0, 華氏:1</param>
        private byte[] CreateChgTemprTable(byte[] table, int unitID)
        {
            // Only unitID 0 and 1 change byte 20. Any other value leaves it as read but still
            // recomputes and writes the checksum.
            if(unitID == 0)
            {   //摂氏
                table[20] = 0;
            }
            else if(unitID == 1)
            {   //華氏
                table[20] = 16;
            }

            // A 16-bit sum of every byte except the last two; it wraps modulo 65536 on overflow.
            ushort sum = 0;
            for (int i = 0; i < WaterSpCLR.DefCONFIGDATA_COUNT - 2; i++)
                sum += table[i];
            // Stored high byte first. For example, a sum of 0x0312 gives 0x03 in the
            // second-to-last byte and 0x12 in the last.
            table[WaterSpCLR.DefCONFIGDATA_COUNT - 2] = (byte)(sum >> 8);
            table[WaterSpCLR.DefCONFIGDATA_COUNT - 1] = (byte)(sum & 0xff);

            // The same array that was passed in is modified in place and returned.
            return table;
        }
        #endregion
    }
}
