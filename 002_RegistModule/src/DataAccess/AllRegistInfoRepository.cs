/*
 * Manages the registration data of one group. It adds parent, remote and repeater devices by
 * reserving a group, frequency and free address, writing those settings to the devices through
 * BeldeRex calls, and storing the result in the shared RegistRepository and its files. It also
 * renames and deletes devices and edits each remote's route, an ordered list of hops starting at
 * the parent entry, keeping the tab view models and the saved route data in step. The constructor
 * fixes the group, and RetAddRegistTab and RetAddDetailTab must run before any method that touches
 * _regMdl or _detailList. Each route change raises ConnectInfoUpdate and saves the routes, and the
 * named mutex in gmutex serializes device access in AddRemoteInfo and GetRssiInfo.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;
using System.Threading;
using DataRepository.RegistRepository;
using RegistModel;
using RegistModule.Helper;
using RegistModule.MyDragDropHelper;
using RegistModule.ViewModel;
using TdRTR3DLL;

namespace RegistModule.DataAccess
{
    /// <summary>
    /// Each instance is bound to the group given to its constructor, and its repository lookups use
    /// the group name read at that time.
    /// </summary>
    public class AllRegistInfoRepository
    {
        #region 変数定義
        /// <summary>
        /// Per-group limit on the device counter kept in GroupDatas. AddRemoteInfo and
        /// AddRepeaterInfo both raise that counter, so remotes and repeaters share the same 16
        /// slots.
        /// </summary>
        private const int MAXADD_ALLREMOTEGROUP = 16;
        /// <summary>
        /// Size of the address-use table in SearchNousedAddrIDList. Slot i counts address i + 1, so
        /// addresses 1 to 250 can be recorded.
        /// </summary>
        private const int SUM_DONGLE_ADDRID_MAX = 250;

        /// <summary>
        /// Shared repository. The remote, repeater, route and group collections changed here live
        /// in it and are keyed by group name.
        /// </summary>
        private RegistRepository _regRep = App.GetRegistRepositoryInstance();

        /// <summary>
        /// Read once in the constructor and used as the key for the RemoteDatas, RepeaterDatas and
        /// ConnectRemoteDatas lookups. SetGroupName does not update it.
        /// </summary>
        private string _groupName = null;
        /// <summary>
        /// Group identity handed to both tab models, so the two share this one object.
        /// </summary>
        private GroupData _gData = new GroupData();
        /// <summary>
        /// Set by RetAddRegistTab. The list, tree and rename methods dereference it, so that call
        /// must come first.
        /// </summary>
        private RegistModuleData _regMdl;
        /// <summary>
        /// Set by RetAddDetailTab. ChangeRegistName and the DetailInfo event methods need it.
        /// </summary>
        private DetailListData _detailList;
        /// <summary>
        /// Passed through unchanged into the registration tab model.
        /// </summary>
        private int _gCount;
        /// <summary>
        /// Static, and given a new Mutex over the same name on each AddRemoteInfo or GetRssiInfo
        /// call. Because the mutex is named, every holder of that name, in this process or another,
        /// waits on the same lock.
        /// </summary>
        public static Mutex gmutex;
        #endregion

        #region プロパティ定義
        public int GroupID
        {
            get;
            set;
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// Resolves the group name from the ID once. _gData carries both values for the tab models.
        /// </summary>
        public AllRegistInfoRepository(int groupID,int groupCount)
        {
            this.GroupID = groupID;
            this._groupName = this._regRep.GetGroupName(this.GroupID);
            this._gCount = groupCount;
            this._gData.GroupID = groupID;
            this._gData.GroupName = this._groupName;
        }
        #endregion

        #region イベント
        private EventHandler<ConnectInfoUpdateEventArgs> _connectInfoUpdate;

        /// <summary>
        /// The add and remove accessors are marked Synchronized, so subscription changes lock on
        /// this instance. ConnectInfoUpdateEvent raises the event through the backing field.
        /// </summary>
        public event EventHandler<ConnectInfoUpdateEventArgs> ConnectInfoUpdate
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                _connectInfoUpdate += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                _connectInfoUpdate -= value;
            }
        }
        #endregion

        // Tab「登録」操作用
        #region Windows設定ファイルからレイアウトを以前の状態に復元するときの処理
        /// <summary>
        /// 「登録」生成処理
        /// </summary>
        /// <returns></returns>
        public RegistModuleData RetAddRegistTab()
        {
            // GetConnectRemoteInfos returns an empty list rather than null when there is no route
            // data, so cRmt ends up as an array snapshot of this group's routes.
            List<Connect_Remote> cRmts
                    = GetConnectRemoteInfos();
            Connect_Remote[] cRmt = null;
            if (cRmts != null)
            {
                cRmt = cRmts.ToArray();
            }
            // The remote and repeater list models each start from a fresh RemoteData. The tree
            // model gets the route snapshot and this repository, so its actions call back into
            // this object.
            this._regMdl = new RegistModuleData
            {
                remoteInfoVM = new RemoteInfoListViewModel(new RemoteData(CultureResources.MyGetCultureInfo()), this),
                repeaterInfoVM = new RemoteInfoListViewModel(new RemoteData(CultureResources.MyGetCultureInfo()), this),
                connectTreeVM = new ConnectTreeViewModel(cRmt, this),
                commandListData = new CommandListData(this._gData.GroupID),
                groupData = this._gData,
                groupCount = this._gCount
            };

            return this._regMdl;
        }

        /// <summary>
        /// 「登録」Tab上に生成するオブジェクト
        /// </summary>
        /// <returns></returns>
        public DetailListData RetAddDetailTab()
        {
            // The detail model lists remotes first and then repeaters, as built by
            // CreateOneGroupDetailInfos.
            this._detailList = new DetailListData
            {
                detailInfoVM = this.CreateOneGroupDetailInfos(),
                groupData = this._gData
            };

            return this._detailList;
        }

        #endregion

        #region 親機データ追加 2019/02/27

        /// <summary>
        /// comresult comes back false on null input, on a failed dongle read, on a serial that is
        /// already registered (result is then ISCONTAINS_REPEATER), or on a failed write. The
        /// parent is added to AllGroupRegistInfoRepository's list and saved only on success.
        /// </summary>
        public ComDataObject AddParentInfo(ParentData parentInfo)
        {
            ComDataObject retVal = new ComDataObject();

            if (parentInfo != null)
            {
                BeldeRex comObj = new BeldeRex();
                uint serialID = 0;
                ushort groupNumber = 0;
                ushort addrID = 0;
                ushort freqID = 0;
                int errcode = 0;

                // Reads the serial and settings of the connected dongle. On failure comresult
                // stays false and no error text is set.
                if (retVal.comresult = comObj.GetDongleDeviceInfo(ref serialID, ref groupNumber, ref addrID, ref freqID, ref errcode))
                {
                    // comresult is true at this point, so this test passes when
                    // CheckContainsDongleInfo finds no parent and no repeater of this group with
                    // that serial.
                    if (retVal.comresult != CheckContainsDongleInfo(serialID))
                    {
                        // A parent is always given address 1.
                        parentInfo.Data.AddrID = 1;
                        // Writes the parent's group, address and frequency to the dongle. The
                        // SerialID passed here is the parent data's own value; it is replaced by
                        // the serial read above only after the write succeeds.
                        if (retVal.comresult = comObj.SetDongleDeviceInfo(parentInfo.Data.SerialID, (ushort)parentInfo.Data.GroupID, (ushort)parentInfo.Data.AddrID, (ushort)parentInfo.Data.FreqID, ref errcode))
                        {
                            // The stored record keeps the serial read from the dongle.
                            parentInfo.Data.SerialID = serialID;
                            AllGroupRegistInfoRepository allGroupRep = AllGroupRegistInfoRepository.GetInstance();
                            allGroupRep.ParentDataList.Add(parentInfo);
                            // Persists the whole parent list right after the add.
                            allGroupRep.SaveParentFileDataInfos();
                        }
                    }
                    else
                    {
                        retVal.comresult = false;
                        retVal.result = retVal.ISCONTAINS_REPEATER;
                    }
                }
            }
            return retVal;
        }

        #endregion

        #region 子機データ追加
        /// <summary>
        /// 子機データの追加 
        /// </summary>
        /// <param name="remoteInfo">子機データ</param>
        /// <returns></returns>
        public ComDataObject AddRemoteInfo(RemoteData remoteInfo)
        {
            ComDataObject retVal = new ComDataObject();
            int errcode = 0;

            if (remoteInfo != null)
            {
                // Holds the named mutex for the whole add, including retries and rollback. Null
                // input skips the mutex and returns a default ComDataObject.
                gmutex = new Mutex(false, Properties.Strings.DefComMutex);
                gmutex.WaitOne();
                // Checks for room and a unique name, and fills GroupID, FreqID and AddrID in
                // remoteInfo.Data. When this fails, result says why and nothing is sent to the
                // device.
                retVal = GetDataInfo(ref remoteInfo, retVal);
                if (retVal.comresult)
                {
                    BeldeRex comObj = new BeldeRex();
                    // Registers a route for the new remote under this group and uses it to address
                    // the device.
                    DataRepository.RegistRepository.RegistRouteInfo findRemoteRoute = this._regRep.AddRegistRoute(_groupName, remoteInfo);
                    // Writes group, frequency and address to the device. Only if this succeeds is
                    // the remote added to the list and the group counter raised.
                    if (retVal.comresult =
                        comObj.SetDeviceInfo(findRemoteRoute, (ushort)remoteInfo.Data.GroupID, (ushort)remoteInfo.Data.FreqID, (ushort)remoteInfo.Data.AddrID, ref errcode))
                    {
                        this._regRep.RemoteDatas[this._groupName].Add(remoteInfo);
                        this._regRep.GroupDatas.AddGroupRemoteCount(this.GroupID);

                        //Sensor接続情報取得
                        uint serialID = 0;
                        ushort groupNum = (ushort)remoteInfo.Data.GroupID;
                        ushort freqNum = (ushort)remoteInfo.Data.FreqID;
                        ushort addNum = (ushort)remoteInfo.Data.AddrID;

                        // Takes the stored route and extends it by one hop whose second entry is
                        // the address just written, so the follow-up query reaches the remote at
                        // that address. Example: with AddrID 61 and HopLength 1, DeviceRoute[1]
                        // becomes 61 and HopLength becomes 2.
                        DataRepository.RegistRepository.RegistRouteInfo findSensorRoute = this._regRep.GetRegistRoute(this._groupName, remoteInfo.Name);
                        findSensorRoute.DeviceRoute[1] = (byte)addNum;
                        findSensorRoute.HopLength++;

                        // Two attempts, each preceded by a one-second pause. The first success
                        // stores the device's serial and stops the loop.
                        for (int i = 0; i < 2; i++)
                        {
                            Thread.Sleep(1000);
                            if (retVal.comresult = comObj.GetDeviceInfo(findSensorRoute, ref serialID, ref groupNum, ref freqNum, ref addNum, ref errcode))
                            {
                                remoteInfo.Data.SerialID = serialID;
                                break;
                            }
                        }

                        // On success the group counts and the remote list are saved, and
                        // ChgTemprUnit is called with the repository's GetUnitIDDataInfo value.
                        if (retVal.comresult)
                        {
                            AllGroupRegistInfoRepository.GetInstance().SaveGroupFileDataInfos();
                            SaveRemoteInfos();
                            comObj.ChgTemprUnit(findSensorRoute, this._regRep.GetUnitIDDataInfo());
                        }
                        else
                        {
                            // On failure the list entry and the counter increase are undone, so
                            // nothing from this add stays in the list or the counter. The error
                            // code is turned into message text.
                            this._regRep.RemoteDatas[this._groupName].Remove(remoteInfo);
                            this._regRep.GroupDatas.DeleteAddGroupRemoteCount(this.GroupID);
                            retVal.comErrStr = MyErrorState.ErrorMes(errcode);
                        }
                    }
                    else
                    {
                        // SetDeviceInfo failed, so the remote is not added and the error code
                        // becomes message text.
                        retVal.comErrStr = MyErrorState.ErrorMes(errcode);
                    }
                }
                // Released once the non-null branch is finished, whatever the outcome.
                gmutex.ReleaseMutex();
            }

            return retVal;
        }
        #endregion

        #region 中継器データ追加
        /// <summary>
        /// 中継器データの追加
        /// </summary>
        /// <param name="repeaterInfo">中継器データ</param>
        /// <returns></returns>
        public ComDataObject AddRepeaterInfo(RepeaterData repeaterInfo)
        {
            ComDataObject retVal = new ComDataObject();
            int errcode = 0;

            if (repeaterInfo != null)
            {
                // A temporary RemoteData carries the repeater's name through GetDataInfo, so a
                // repeater gets the same room, name and address checks as a remote.
                RemoteData createRepeaterInfo =
                    new RemoteData(CultureResources.MyGetCultureInfo())
                    {
                        Name = repeaterInfo.Name,
                        IsRemote = repeaterInfo.IsRemote
                    };
                retVal = GetDataInfo(ref createRepeaterInfo, retVal);
                if (retVal.comresult)
                {
                    BeldeRex comObj = new BeldeRex();
                    uint serialID = 0;
                    ushort groupNum = 0;
                    ushort freqNum = 0;
                    ushort addNum = 0;
                    // Reads the dongle that is now connected, which becomes the repeater. On
                    // failure the error code becomes message text.
                    if (retVal.comresult = comObj.GetDongleDeviceInfo(ref serialID, ref groupNum, ref freqNum, ref addNum, ref errcode))
                    {
                        // comresult is true here, so this branch runs only when the dongle's
                        // serial is not yet used by a parent or by a repeater of this group.
                        // Otherwise result is set to ISCONTAINS_REPEATER.
                        if (retVal.comresult != CheckContainsDongleInfo(serialID))
                        {
                            // Writes the allocated group, address and frequency to the dongle. If
                            // this fails, comresult is false and no error text is set.
                            if (retVal.comresult = comObj.SetDongleDeviceInfo(createRepeaterInfo.Data.SerialID, (ushort)createRepeaterInfo.Data.GroupID, (ushort)createRepeaterInfo.Data.AddrID, (ushort)createRepeaterInfo.Data.FreqID, ref errcode))
                            {
                                // The repeater takes the allocated settings and the dongle's
                                // serial. It is then counted against the same per-group limit as
                                // remotes and saved.
                                repeaterInfo.Data = createRepeaterInfo.Data;
                                repeaterInfo.Data.SerialID = serialID;

                                this._regRep.RepeaterDatas[this._groupName].Add(repeaterInfo);
                                this._regRep.GroupDatas.AddGroupRemoteCount(this.GroupID);
                                AllGroupRegistInfoRepository.GetInstance().SaveGroupFileDataInfos();
                                SaveRepeaterInfos();
                            }
                        }
                        else
                        {
                            retVal.result = retVal.ISCONTAINS_REPEATER;
                            retVal.comresult = false;
                        }
                    }
                    else
                    {
                        retVal.comErrStr = MyErrorState.ErrorMes(errcode);
                    }
                }
            }
            return retVal;
        }
        #endregion

        #region 子機名変更処理

        /// <summary>
        /// 子機名の修正
        /// </summary>
        /// <param name="regName_before">変更前子機名</param>
        /// <param name="regName_after">変更後子機名</param>
        /// <returns></returns>
        public bool ChangeRegistName(string regName_before, string regName_after)
        {
            RemoteData regModule =
                new RemoteData(CultureResources.MyGetCultureInfo())
                {
                    Name = regName_after,
                    Data = this._gData.Data
                };

            bool findRegName = false;

            // Remote names are searched first; a match sends the name-changed message and saves
            // the remote list. The repeater list is searched only when no remote matched.
            foreach (RemoteData remote in this._regRep.RemoteDatas[this._groupName])
            {
                if (remote.Name == regName_before)
                {
                    remote.Name = regName_after;
                    findRegName = true;
                    MyCommonUty.SendChangedNameDBMessage();
                    SaveRemoteInfos();
                    break;
                }
            }
            if (!findRegName)
            {
                foreach (RepeaterData repeater in this._regRep.RepeaterDatas[this._groupName])
                {
                    if (repeater.Name == regName_before)
                    {
                        repeater.Name = regName_after;
                        findRegName = true;
                        SaveRepeaterInfos();
                        break;
                    }
                }
            }
            {
                bool findCRmtRegName = false;
                // The route tree is scanned whether or not a device was found. Every hop keeps
                // its route's name as its Parent.
                foreach (Connect_Remote crmt in this._regRep.ConnectRemoteDatas[this._groupName])
                {
                    // A route named after the device is renamed, and every hop's Parent follows
                    // the new name.
                    if (crmt.Name == regName_before)
                    {
                        crmt.Name = regName_after;
                        foreach (Connect_Repeater hop in crmt.Connect)
                            hop.Parent = regName_after;
                        findCRmtRegName = true;
                    }
                    // A hop with the old name is renamed and its Parent is set to the route's
                    // name. That name is already the new one if the route itself matched just
                    // above.
                    foreach (Connect_Repeater crpt in crmt.Connect)
                    {
                        if (crpt.Name == regName_before)
                        {
                            crpt.Parent = crmt.Name;
                            crpt.Name = regName_after;
                            findCRmtRegName = true;
                            break;
                        }
                    }
                    // Routes are saved when this route or an earlier one in the loop had a match.
                    if (findCRmtRegName)
                    {
                        SaveConnectRemoteInfos();
                    }
                }

                // Both views are refreshed, so RetAddRegistTab and RetAddDetailTab must have run.
                // The return value reports only a remote or repeater rename, not a route change.
                this._regMdl.connectTreeVM.RemoteInfoTree_Refresh();
                this._detailList.detailInfoVM.DetailList_Refresh();

                return findRegName;
            }
        }
        #endregion

        #region 受信レベル取得処理
        /// <summary>
        /// 受信レベルの取得
        /// </summary>
        /// <param name="remoteData">対象子機データ</param>
        /// <param name="from">送信元シリアル情報(出力)</param>
        /// <param name="to">送信先シリアル情報(出力)</param>
        /// <param name="rssi">受信レベル(出力)</param>
        /// <param name="errCode">エラー情報(出力)</param>
        /// <returns></returns>
        public bool GetRssiInfo(RemoteData remoteData, ref ushort[] from, ref ushort[] to, ref sbyte[] rssi, ref int errCode)
        {
            bool retSts = false;
            // Same named mutex as AddRemoteInfo, held across all attempts and the route save.
            gmutex = new Mutex(false, Properties.Strings.DefComMutex);
            gmutex.WaitOne();
            //子機のルート情報を取得(送受センサの特定)
            DataRepository.RegistRepository.RegistRouteInfo rmtRoute =
                this._regRep.GetRegistRoute(this._groupName, remoteData.Name);

            BeldeRex comObj = new BeldeRex();
            // Index of the route with this remote's name. If no route has that name, the first
            // route is used for the status reset and for the results.
            int senIndex = RetRemoteIndex(remoteData.Name);

            if (senIndex == -1)
            {
                senIndex = 0;
            }

            //通信状態を「不明」(-1)にする
            for (int i = 0; i < this._regRep.ConnectRemoteDatas[this._groupName][senIndex].Connect.Count - 1; i++)
            {
                // Connect[0] is skipped here; SetComTestResult sets it on success. If all attempts
                // fail, these marks are what gets saved.
                this._regRep.ConnectRemoteDatas[this._groupName][senIndex].Connect[i + 1].Wir_Image = "-1";
            }

            //最大3回試行
            for (int i = 0; i < 3; i++)
            {
                // RemoteComTest fills from, to and rssi. The levels are applied only when a route
                // has this remote's name. SetComTestResult returns false when that route's hop
                // count differs from rmtRoute.HopLength, and this counts as a failed attempt.
                if (retSts = comObj.RemoteComTest(rmtRoute, ref from, ref to, ref rssi, ref errCode))
                {
                    foreach (Connect_Remote crmt in this._regRep.ConnectRemoteDatas[this._groupName])
                    {
                        if (crmt.Name == remoteData.Name)
                        {
                            retSts = SetComTestResult(senIndex, rssi, rmtRoute.HopLength);
                            break;
                        }
                    }
                }

                //正常時はループを抜けて通信状態を設定する
                if (retSts)
                {
                    break;
                }

                // A 300 ms pause follows every failed attempt, including the third.
                Thread.Sleep(300);
            }

            // The routes are saved whether or not the test succeeded.
            SaveConnectRemoteInfos();
            gmutex.ReleaseMutex();

            return retSts;
        }
        #endregion

        #region 通信確認におけるリンク病原設定処理
        /// <summary>
        /// Turns a round-trip rssi array into one level per link, keeping the lower of the outbound
        /// and return readings. Link i pairs rssi[i] with rssi[hopZu * 2 - i - 1]. Example:
        /// hopLength 3 gives hopZu 2, so link 0 compares rssi[0] with rssi[3], link 1 compares
        /// rssi[1] with rssi[2], and the results go to Connect[1] and Connect[2].
        /// </summary>
        private bool SetComTestResult(int rmtID, sbyte[] rssi, int hopLength)
        {
            int hopZu = 0;

            //送受センサの通信出来ないホップ数の時は処理をしない
            if (this._regRep.ConnectRemoteDatas[this._groupName][rmtID].Connect.Count != hopLength)
            {
                return false;
            }

            hopZu = hopLength - 1;

            // There are hopZu links for hopLength hops. Connect[0] gets "-1" and Connect[i + 1]
            // gets the level of link i.
            this._regRep.ConnectRemoteDatas[this._groupName][rmtID].Connect[0].Wir_Image = "-1";
            for (int i = 0; i < hopZu; i++)
            {
                int level;
                //往路と復路の受信レベルのうち低い方を採用
                if (Convert.ToInt32(rssi[i]) < Convert.ToInt32(rssi[hopZu * 2 - i - 1]))
                {
                    level = Convert.ToInt32(rssi[i]);
                }
                else
                {
                    level = Convert.ToInt32(rssi[hopZu * 2 - i - 1]);
                }
                this._regRep.ConnectRemoteDatas[this._groupName][rmtID].Connect[i + 1].Wir_Image = RetWirImageID(level);
            }

            return true;
        }

        /// <summary>
        /// Position of the first route with this name in this group's route list, or -1 when none
        /// matches.
        /// </summary>
        private int RetRemoteIndex(string rmtName)
        {
            int cnt = 0;

            foreach (Connect_Remote connRmt in this._regRep.ConnectRemoteDatas[this._groupName])
            {
                if (connRmt.Name == rmtName)
                {
                    return cnt;
                }
                cnt++;
            }

            return -1;
        }

        /// <summary>
        /// 受信レベルから表示するImageの番号を返す
        /// </summary>
        /// <param name="rssi">受信レベル</param>
        /// <returns></returns>
        private string RetWirImageID(int rssi)
        {
            // Both bounds of the middle band are inclusive: -70 to -60 gives "2", below -70 gives
            // "1", and above -60 gives "3". Example: -65 gives "2", -71 gives "1", and -59 gives
            // "3".
            int imageID = 3;

            if (-70 <= rssi && rssi <= -60)
            {
                imageID = 2;
            }
            else if (rssi < -70)
            {
                imageID = 1;
            }

            return imageID.ToString();
        }
        #endregion

        #region グループ名取得・設定処理
        /// <summary>
        /// グループ名の取得
        /// </summary>
        /// <param name="groupID"></param>
        /// <returns></returns>
        public string GetGroupName(int groupID)
        {
            return this._regRep.GetGroupName(groupID);
        }

        /// <summary>
        /// グループ名の設定
        /// </summary>
        /// <param name="groupName"></param>
        /// <param name="groupID"></param>
        public void SetGroupName(string groupName, int groupID)
        {
            // Passes straight to the repository. This instance keeps using the name it read in its
            // constructor.
            this._regRep.SetGroupName(groupName, groupID);
        }
        #endregion

        #region RegistModuleMainWindow Event処理
        /// <summary>
        /// 子機情報が追加されたときに登録Tab上のは情報を更新する
        /// </summary>
        /// <param name="remoteData"></param>
        public void RemoteInfoAddedEvent(RemoteData remoteData)
        {
            RegistRemoteViewModel rm =
                new RegistRemoteViewModel(remoteData, this);
            this._regMdl.remoteInfoVM.AllRemoteInfos.Add(rm);

            // The new remote also gets a direct route through AddConnectRemoteInfo, which adds its
            // tree node, raises the event and saves the routes.
            Connect_Remote rmt =
                new Connect_Remote()
                {
                    Name = remoteData.Name
                };


            AddConnectRemoteInfo(this._regMdl.connectTreeVM, rmt);
        }

        /// <summary>
        /// 子機情報が削除された時に登録Tab上の子機情報を更新する
        /// </summary>
        /// <param name="rmtName"></param>
        public void RemoteInfoDeletedEvent(string rmtName)
        {
            // Removes the first entry with this name. The break ends the loop right after the
            // removal, before the changed collection is enumerated again.
            foreach (RegistRemoteViewModel rmtModel in this._regMdl.remoteInfoVM.AllRemoteInfos)
            {
                if (rmtModel.Name == rmtName)
                {
                    this._regMdl.remoteInfoVM.AllRemoteInfos.Remove(rmtModel);
                    break;
                }
            }
        }

        /// <summary>
        /// 中継器情報が追加されたときに登録Tab上の中継器情報を更新する
        /// </summary>
        /// <param name="repeaterData"></param>
        public void RepeaterInfoAddedEvent(RepeaterData repeaterData)
        {
            RegistRemoteViewModel rm =
                    new RegistRemoteViewModel(repeaterData, this);
            this._regMdl.repeaterInfoVM.AllRepeaterInfos.Add(rm);
        }

        /// <summary>
        /// 中継器情報が削除されたときに登録Tab上の中継器情報を更新する
        /// </summary>
        /// <param name="rptName"></param>
        public void RepeaterInfoDeletedEvent(string rptName)
        {
            // Same first-match removal and break as RemoteInfoDeletedEvent, on the repeater list.
            foreach (RegistRemoteViewModel regMdl in this._regMdl.repeaterInfoVM.AllRepeaterInfos)
            {
                if (regMdl.Name == rptName)
                {
                    this._regMdl.repeaterInfoVM.AllRepeaterInfos.Remove(regMdl);
                    break;
                }
            }
        }

        /// <summary>
        /// 中継器情報等が変更されたときに登録Tab上の中継器情報ツリーを更新する
        /// </summary>
        /// <param name="connectRemote"></param>
        public void ConnectInfoUpdateEvent(Connect_Remote connectRemote)
        {
            // Raised after each route change made in this class. When there are no subscribers,
            // nothing happens.
            this._connectInfoUpdate?.Invoke(this, new ConnectInfoUpdateEventArgs(connectRemote));
        }
        #endregion

        #region DetailList Event探し象
        /// <summary>
        /// 子機情報が追加されたときに詳細一覧Tab上の子機情報を更新する
        /// </summary>
        /// <param name="remoteData"></param>
        public void DetailInfoAddedEvent(RemoteData remoteData)
        {
            RegistRemoteViewModel rm =
                new RegistRemoteViewModel(remoteData, this);

            this._detailList.detailInfoVM.DetailInfos.Add(rm);
        }

        /// <summary>
        /// 子機情報が削除されたときに詳細一覧Tab上の子機情報を更新する
        /// </summary>
        /// <param name="rmtName"></param>
        public void DetailInfoDeletedEvent(string rmtName)
        {
            // Same first-match removal and break, on the detail list.
            foreach (RegistRemoteViewModel rmtModel in this._detailList.detailInfoVM.DetailInfos)
            {
                if (rmtModel.Name == rmtName)
                {
                    this._detailList.detailInfoVM.DetailInfos.Remove(rmtModel);
                    break;
                }
            }

        }
        #endregion

        #region 子機/中継器データ取得処理
        /// <summary>
        /// 子機情報の取得処理
        /// </summary>
        /// <returns></returns>
        public List<RemoteData> GetRemoteInfos()
        {
            // Returns a new list holding this group's remotes, or an empty list when no data is
            // loaded or the group entry is null. Adding to or removing from the returned list
            // leaves the repository's list unchanged.
            List<RemoteData> retLMdl = new List<RemoteData>();
            if ((this._regRep.RemoteDatas.Count > 0) && (this._regRep.RemoteDatas[this._groupName] != null))
            {
                IEnumerable<RemoteData> rmtInfo = this._regRep.RemoteDatas[this._groupName];
                return new List<RemoteData>(rmtInfo);
            }
            else
            {
                return retLMdl;
            }
        }

        /// <summary>
        /// 中継器情報の取得処理
        /// </summary>
        /// <returns></returns>
        public List<RepeaterData> GetRepeaterInfos()
        {
            List<RepeaterData> retLMdl = new List<RepeaterData>();
            // Same new-list or empty-list rule for this group's repeaters.
            if ((this._regRep.RepeaterDatas.Count > 0) && (this._regRep.RepeaterDatas[this._groupName] != null))
            {
                IEnumerable<RepeaterData> rptInfo = this._regRep.RepeaterDatas[this._groupName];
                return new List<RepeaterData>(rptInfo);
            }
            else
            {
                return retLMdl;
            }
        }
        #endregion

        #region 通信経路情報データ取得処理
        /// <summary>
        /// 通信経路情報の取得処理
        /// </summary>
        /// <returns></returns>
        public List<Connect_Remote> GetConnectRemoteInfos()
        {
            List<Connect_Remote> retLMdl = new List<Connect_Remote>();
            // Same new-list or empty-list rule for this group's routes. RetAddRegistTab relies on
            // never getting null back.
            if ((this._regRep.ConnectRemoteDatas.Count > 0) && (this._regRep.ConnectRemoteDatas[this._groupName] != null))
            {
                IEnumerable<Connect_Remote> rmtInfo = this._regRep.ConnectRemoteDatas[this._groupName];
                return new List<Connect_Remote>(rmtInfo);
            }
            else
            {
                return retLMdl;
            }
        }
        #endregion

        #region 詳細一覧データ生成処理
        /// <summary>
        /// 選択中グループの子機/中継器から詳細一覧を生成する
        /// </summary>
        /// <returns></returns>
        private DetailListViewModel CreateOneGroupDetailInfos()
        {
            ObservableCollection<RegistRemoteViewModel> detailInfos = new ObservableCollection<RegistRemoteViewModel>();

            List<RemoteData> remotes = GetRemoteInfos();
            foreach (RemoteData remote in remotes)
            {
                RegistRemoteViewModel rm = new RegistRemoteViewModel(remote, this);
                detailInfos.Add(rm);
            }

            // Repeaters are appended after all remotes.
            List<RepeaterData> repeaters = GetRepeaterInfos();
            foreach (RepeaterData repeater in repeaters)
            {
                RegistRemoteViewModel rp = new RegistRemoteViewModel(repeater, this);
                detailInfos.Add(rp);
            }

            return new DetailListViewModel(detailInfos);
        }
        #endregion

        #region 親機/子機データの登録確認、登録可能件数調査
        /// <summary>
        ///  親機/中継器データの登録確認
        /// 　(登録済みの親機/中継器と重複する場合はtrue)
        /// </summary>
        /// <param name="serialID"></param>
        /// <returns></returns>
        public bool CheckContainsDongleInfo(UInt32 serialID)
        {
            // 親機
            foreach (ParentData children in this._regRep.ParentDatas)
            {
                //　シリアル番号が同じ場合
                if (children.Data.SerialID == serialID)
                {
                    // Parents are matched by serial across the whole repository, not only in this
                    // group.
                    return true;
                }
            }

            //中継器
            if (this._regRep.RepeaterDatas.Count > 0)
            {
                // Repeaters are checked only within this group. Remotes are not checked at all.
                foreach (RepeaterData children in this._regRep.RepeaterDatas[this._groupName])
                {
                    //　シリアル番号が同じ場合
                    if (children.Data.SerialID == serialID)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// 子機/中継器名の登録確認
        /// 　(選択中のグループに同じ名前が登録済みの場合はtrue)
        /// </summary>
        /// <param name="remoteName"></param>
        /// <returns></returns>
        public bool CheckContainsRemoteInfo(string remoteName)
        {
            // Looks the group name up again instead of using _groupName. A match also requires the
            // entry's GroupID to equal this group's ID.
            string groupName = this._regRep.GetGroupName(this.GroupID);

            if ((this._regRep.RemoteDatas.Count > 0) && (this._regRep.RemoteDatas[groupName] != null))
            {
                foreach (RemoteData remote in this._regRep.RemoteDatas[groupName])
                {
                    if (remote.Name == remoteName && remote.Data.GroupID == this.GroupID)
                    {
                        return true;
                    }
                }
            }

            if ((this._regRep.RepeaterDatas.Count > 0) && (this._regRep.RepeaterDatas[groupName] != null))
            {
                foreach (RepeaterData repeater in this._regRep.RepeaterDatas[groupName])
                {
                    if (repeater.Name == remoteName && repeater.Data.GroupID == this.GroupID)
                    {
                        return true;
                    }
                }
            }

            return false;
        }
        #endregion

        #region 親機/中継器データの登録可否判定処理
        /// <summary>
        /// 親機/中継器データの登録可否判定
        /// 親機/中継器追加時に使用
        /// </summary>
        /// <param name="rmtInfo"></param>
        /// <param name="comDataObject"></param>
        /// <returns></returns>
        private ComDataObject GetDataInfo(ref RemoteData rmtInfo, ComDataObject comDataObject)
        {
            // comresult ends true only when some group has room (CanAddGroup), this group has room
            // (CanAddRemoteInExistGroup), and the name is not already used in this group. Each
            // failure sets its own result code.
            bool wRetSts = true;//まだ結果が不明だからな
            int findFreqID = System.Int32.MaxValue;

            //グループがあるか
            if (wRetSts = CanAddGroup())
            {
                //すでにあるグループにも登録できるか
                if (wRetSts = CanAddRemoteInExistGroup())
                {
                    // FreqID is this group's frequency, or Int32.MaxValue when the group is
                    // missing from GroupDatas. AddrID is the lowest free address from 61 up, or
                    // Int32.MaxValue when none is free.
                    findFreqID = FindFreqID();

                    //なければアドレスを検索
                    rmtInfo.Data.GroupID = this.GroupID;
                    rmtInfo.Data.FreqID = findFreqID;
                    rmtInfo.Data.AddrID = this.SearchNousedAddrID();

                    //重複するデータを検索
                    if (CheckContainsRemoteInfo(rmtInfo.Name))
                    {
                        // The settings are written into rmtInfo before this duplicate check, so a
                        // rejected name still leaves them there.
                        comDataObject.result = comDataObject.CONTAINS_SAMEREMOTE;
                        wRetSts = false;
                    }
                }
                else
                {
                    //最後のグループがあとひとつだったときだけ
                    if (IsLastCountRemote(this.GroupID) && !(SearchCanAddRemoteGroup()))
                    {
                        // Set only when this group is full or missing from GroupDatas and no group
                        // in GroupDatas has room. wRetSts is already false from the failed check.
                        comDataObject.addGroupFlag = true;
                    }
                    //グループ数は最大値でどこにもかげ場なかった
                    comDataObject.result = comDataObject.MAX_OVER_GROUPCOUNT;
                }
            }
            else
            {
                //グループ数は最大値
                comDataObject.result = comDataObject.MAX_OVER_ALLGROUPCOUNT;
            }
            comDataObject.comresult = wRetSts;

            return comDataObject;
        }
        #endregion
        #region 共通関数
        /// <summary>
        /// A. (グループに登録子機が未登録)もしくは(16個未満の子機が登録されたグループが有る)場合
        /// </summary>
        /// <returns></returns>
        private bool CanAddGroup()
        {
            //グループがまだないとき
            if (this._regRep.GroupDatas.Count < 1)
            {
                // With no groups yet, CanAddGroup returns true.
                return true;
            }
            else
            {
                //1個でも空きのあるグループがあればOK
                foreach (GroupData groupData in this._regRep.GroupDatas)
                {
                    // One group below 16 is enough. Example: counts of 16, 16 and 15 pass.
                    if (groupData.Group_RemoteCount < MAXADD_ALLREMOTEGROUP)
                    {
                        return true;
                    }
                }
            }

            //全グループに子機が最大まで登録されていた
            return false;
        }

        /// <summary>
        /// B. (選択中のグループに子機が15個以下しか登録されていない)場合
        /// </summary>
        /// <returns></returns>
        private bool CanAddRemoteInExistGroup()
        {
            // Compares this group's counter with 16, so a count of 15 still allows one more
            // device.
            if (this._regRep.GroupDatas.SearchGroupRemoteCount(this.GroupID) < MAXADD_ALLREMOTEGROUP)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 選択中のグループの周波数IDを検索
        /// 親機/子機の追加時に使用する
        /// </summary>
        /// <returns></returns>
        private int FindFreqID()
        {
            foreach (GroupData groupData in this._regRep.GroupDatas)
            {
                if (this.GroupID == groupData.GroupID)
                {
                    return groupData.FreqID;
                }
            }

            // Returns Int32.MaxValue when the group ID is not in GroupDatas, and GetDataInfo
            // stores that value as the FreqID.
            return System.Int32.MaxValue;
        }

        /// <summary>
        /// グループに登録された中継器/子機数が最大数に達しているかを確認
        /// </summary>
        /// <returns></returns>
        private bool IsLastCountRemote(int groupID)
        {
            foreach (GroupData groupData in this._regRep.GroupDatas)
            {
                if (groupData.GroupID == groupID)
                {
                    // True when the group's counter is 16 or more.
                    return groupData.Group_RemoteCount >= MAXADD_ALLREMOTEGROUP;
                }
            }

            // A group missing from GroupDatas also counts as full.
            return true;
        }

        /// <summary>
        /// 子機を追加可能なグループを検索する
        /// </summary>
        /// <returns></returns>
        private bool SearchCanAddRemoteGroup()
        {
            foreach (GroupData groupData in this._regRep.GroupDatas)
            {
                if (groupData.Group_RemoteCount < MAXADD_ALLREMOTEGROUP)
                {
                    return true;
                }
            }

            // Unlike CanAddGroup, an empty GroupDatas gives false here.
            return false;
        }
        #endregion

        #region 子機作成時空いているアドレスを返す
        /// <summary>
        /// 割り振り可能なアドレスの検索
        /// </summary>
        /// <returns></returns>
        private int SearchNousedAddrID()
        {
            // The scan starts at slot 60, so addresses 1 to 60 are never handed out here, and slot
            // i stands for address i + 1. Example: with addresses 61 and 62 in use, slots 60 and
            // 61 are nonzero, so slot 62 is the first zero and 63 is returned. When 61 to 250 are
            // all taken, Int32.MaxValue is returned.
            int[] noUsedNumbers = SearchNousedAddrIDList();
            //ドングルが使用するアドレス数
            const int LIMIT_TEACHER_COUNT = 60;

            for (int i = LIMIT_TEACHER_COUNT; i < noUsedNumbers.Length; i++)
            {
                //最初に0があったところに追加する
                if (noUsedNumbers[i] == 0 && i != 0)
                {
                    return i + (1);
                }
            }

            return System.Int32.MaxValue;
        }

        /// <summary>
        /// 割り振り可能なアドレスリストの検索
        /// </summary>
        /// <returns></returns>
        private int[] SearchNousedAddrIDList()
        {
            // Counts how often each address is used by this group's remotes and repeaters, at
            // index AddrID - 1. An AddrID must therefore lie in 1 to 250, and AddrID 0 is skipped.
            int[] noUsedNumbers = new int[SUM_DONGLE_ADDRID_MAX];

            // When the group's counter is 0, the table stays all zero and neither list is read.
            if (this._regRep.GroupDatas.SearchGroupRemoteCount(this.GroupID) > 0)
            {
                foreach (RemoteData rmtData in this._regRep.RemoteDatas[this._regRep.GetGroupName(this.GroupID)])
                {
                    if (rmtData.Data.GroupID == this.GroupID && rmtData.Data.AddrID != 0)
                    {
                        noUsedNumbers[rmtData.Data.AddrID - 1]++;
                    }
                }

                foreach (RepeaterData repData in this._regRep.RepeaterDatas[this._regRep.GetGroupName(this.GroupID)])
                {
                    if (repData.Data.GroupID == this.GroupID && repData.Data.AddrID != 0)
                    {
                        noUsedNumbers[repData.Data.AddrID - 1]++;
                    }
                }
            }

            //Zeroチェックは上位でやる必要がある
            return noUsedNumbers;
        }
        #endregion

        #region 子機/中継器データ保存処理
        /// <summary>
        /// 子機情報の保存
        /// </summary>
        private void SaveRemoteInfos()
        {
            // Saves this group's remotes and sends the changed-data message. SaveRepeaterInfos
            // does not send that message.
            this._regRep.SaveRemoteInfos(this._groupName);
            MyCommonUty.SendChangedDBMessage();
        }

        /// <summary>
        /// 中継器情報の保存
        /// </summary>
        private void SaveRepeaterInfos()
        {
            this._regRep.SaveRepeaterInfos(this._groupName);
        }

        /// <summary>
        /// 通信経路情報の保存
        /// </summary>
        private void SaveConnectRemoteInfos()
        {
            this._regRep.SaveConnectRemoteInfos(this._groupName);
            MyCommonUty.SendChangedDBMessage();
        }
        #endregion

        #region 削除処理
        /// <summary>
        /// 子機情報を削除
        /// </summary>
        /// <param name="rmtName"></param>
        public bool DeleteRemoteInfo(string rmtName)
        {
            bool retSts = false;

            // Removes the first remote with this name, lowers the group counter, updates the
            // registration list and saves. The break ends the enumeration right after the removal.
            // The remote's route and detail-list entry are not touched here.
            foreach (RemoteData regmdl in this._regRep.RemoteDatas[this._groupName])
            {
                if (regmdl.Name == rmtName)
                {
                    this._regRep.RemoteDatas[this._groupName].Remove(regmdl);
                    this._regRep.GroupDatas.DeleteAddGroupRemoteCount(this.GroupID);
                    this.RemoteInfoDeletedEvent(regmdl.Name);
                    AllGroupRegistInfoRepository.GetInstance().SaveGroupFileDataInfos();
                    this.SaveRemoteInfos();
                    retSts = true;
                    break;
                }
            }

            return retSts;
        }

        /// <summary>
        /// 中継器情報を削除
        /// </summary>
        /// <param name="rptName"></param>
        public void DeleteRepeaterInfo(string rptName)
        {

            // Same steps as DeleteRemoteInfo for a repeater, without a return value.
            foreach (RepeaterData regmdl in this._regRep.RepeaterDatas[this._groupName])
            {
                if (regmdl.Name == rptName)
                {
                    this._regRep.RepeaterDatas[this._groupName].Remove(regmdl);

                    this._regRep.GroupDatas.DeleteAddGroupRemoteCount(this.GroupID);
                    this.RepeaterInfoDeletedEvent(regmdl.Name);
                    AllGroupRegistInfoRepository.GetInstance().SaveGroupFileDataInfos();
                    this.SaveRepeaterInfos();
                    break;
                }
            }
        }
        #endregion

        #region タブ上の通信確認ビュー削除処理
        /// <summary>
        /// 通信確認の中継器情報を削除
        /// </summary>
        /// <param name="crptVM">通信確認中継器ツリーVM</param>
        public void DeleteConnectRepeaterInfo(RegistModule.ViewModel.ConnectRepeaterTreeViewModel crptVM)
        {
            ConnectRemoteTreeViewModel parentRemote = crptVM.Parent as ConnectRemoteTreeViewModel;
            var connectRemotes = this._regRep.ConnectRemoteDatas[this._groupName];


            if (connectRemotes != null)
            {

                if (connectRemotes.Count > 0)
                {
                    // 通信確認に登録されている中継器を削除
                    for (int i = 0; i < connectRemotes.Count; i++)
                    {
                        for (int j = 0; j < connectRemotes[i].Connect.Count; j++)
                        {
                            // A hop matches only inside the route named by its own Parent, so the
                            // same repeater in other routes stays. Only the first match is
                            // removed, and the method returns at once.
                            if ((connectRemotes[i].Connect[j].Name == crptVM.Name) &&
                                  (connectRemotes[i].Name == crptVM._connectRepeater.Parent))
                            {
                                connectRemotes[i].Connect.Remove(connectRemotes[i].Connect[j]);
                                this.ClearWirImage(connectRemotes[i]);
                                this.ConnectInfoUpdateEvent(connectRemotes[i]);
                                this.SaveConnectRemoteInfos();
                                return;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 通信確認の全中継器情報を削除
        /// </summary>
        /// <param name="cRptName"></param>
        public void DeleteAllConnectRepeaterInfo(string cRptName)
        {
            bool loop = true;
            // Each pass removes at most one hop and then restarts the scan instead of enumerating
            // on after a change. The loop ends after a pass with no match. Each removal clears
            // that route's images, raises the event and saves.
            while (loop)
            {
                loop = false;
                // 通信確認に登録されている中継器を削除
                foreach (Connect_Remote crmt in this._regRep.ConnectRemoteDatas[this._groupName])
                {
                    foreach (Connect_Repeater crpt in crmt.Connect)
                    {
                        if (cRptName == crpt.Name)
                        {
                            crmt.Connect.Remove(crpt);
                            this.ClearWirImage(crmt);
                            loop = true;
                            break;
                        }
                    }
                    if (loop)
                    {
                        this.ConnectInfoUpdateEvent(crmt);
                        this.SaveConnectRemoteInfos();
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 通信確認の子機情報を削除
        /// </summary>
        /// <param name="cRmtName"></param>
        public void DeleteAllConnectRemoteInfo(string cRmtName)
        {
            bool loop = true;
            // Same restart pattern for whole routes: each pass removes one route with this name
            // along with its tree node, and saves after that removal.
            while (loop)
            {
                loop = false;
                // 通信確認に登録されている子機を削除
                foreach (Connect_Remote crmt in this._regRep.ConnectRemoteDatas[this._groupName])
                {
                    if (crmt.Name == cRmtName)
                    {
                        this._regRep.ConnectRemoteDatas[this._groupName].Remove(crmt);
                        foreach (ConnectRemoteTreeViewModel tVM in this._regMdl.connectTreeVM.Connect_Remotes)
                        {
                            if (tVM.Name == cRmtName)
                            {
                                this._regMdl.connectTreeVM.Connect_Remotes.Remove(tVM);
                                break;
                            }
                        }
                        // The images are cleared and the event is raised with the route that has
                        // just been removed.
                        this.ClearWirImage(crmt);
                        this.ConnectInfoUpdateEvent(crmt);
                        loop = true;
                        break;
                    }
                }
                if (loop)
                {
                    this.SaveConnectRemoteInfos();
                }
            }
        }
        #endregion

        #region タブ上の通信確認ビュー追加処理
        /// <summary>
        /// 通信確認の子機情報を追加
        /// </summary>
        /// <param name="cTreeVM">通信確認ツリーVM</param>
        /// <param name="connectRemote">通信確認情報(仮設)</param>
        public void AddConnectRemoteInfo(ConnectTreeViewModel cTreeVM, Connect_Remote connectRemote)
        {
            ConnectRemoteTreeViewModel cRmtVM = new ConnectRemoteTreeViewModel(connectRemote);

            //中継器の組み立て情報作成
            Connect_Remote tempcRmt = connectRemote;
            // Each new route starts with two hops: the parent entry named by DefParentModuleName,
            // then the remote itself. Both take the route's name as Parent, which is how
            // ChangeRegistName and DeleteConnectRepeaterInfo find hops.
            Connect_Repeater tempcRmt1 = new Connect_Repeater()
            {
                Name = Properties.Strings.DefParentModuleName,
                Parent = connectRemote.Name,
                IsRemote = false,
            };
            Connect_Repeater tempcRmt2 = new Connect_Repeater()
            {
                Name = connectRemote.Name,
                Parent = connectRemote.Name,
                IsRemote = true,
            };

            tempcRmt.Connect.Add(tempcRmt1);
            tempcRmt.Connect.Add(tempcRmt2);

            // The route is added to the repository and linked to its tree node before the node
            // appears in the tree. The event is raised and the routes are saved afterwards.
            this._regRep.ConnectRemoteDatas[this._groupName].Add(tempcRmt);
            cRmtVM._connectRemote = tempcRmt;
            this.ClearWirImage(tempcRmt);
            cTreeVM.Connect_Remotes.Add(cRmtVM);

            this.ConnectInfoUpdateEvent(tempcRmt);
            this.SaveConnectRemoteInfos();
        }

        /// <summary>
        /// 通信確認の中継器情報を追加
        /// </summary>
        /// <param name="cRptVM_source">通信確認中継器ツリーソースVM</param>
        /// <param name="cRptVM_target">通信確認中継器ツリーターゲットVM</param>
        public void AddConnectRepeaterInfo(ConnectRepeaterTreeViewModel cRptVM_source,
                                            ConnectRepeaterTreeViewModel cRptVM_target)
        {
            ConnectRemoteTreeViewModel cRmtVM = cRptVM_target.Parent as ConnectRemoteTreeViewModel;
            // The insert goes just after the drop target. Example: with route [parent, remote] and
            // the parent at index 0 as target, the index is 1, giving [parent, repeater, remote].
            // A target missing from the route gives IndexOf -1, so the index is 0.
            int targetIndex = cRmtVM._connectRemote.Connect.IndexOf(cRptVM_target._connectRepeater) + 1;

            bool repeaterFlag = true;
            // A repeater already in this route, matched by name, is not added again, and nothing
            // is saved or raised.
            foreach (Connect_Repeater crpt in cRmtVM._connectRemote.Connect)
            {
                //同じ中継器が存在するか
                if (crpt.Name == cRptVM_source._connectRepeater.Name)
                {
                    repeaterFlag = false;
                }
            }

            // 通信確認に登録されている中継器を追加
            if (repeaterFlag)
            {
                // All images of the route are cleared after the insert.
                cRmtVM._connectRemote.Connect.Insert(targetIndex, cRptVM_source._connectRepeater);
                this.ClearWirImage(cRmtVM._connectRemote);

                this.ConnectInfoUpdateEvent(cRmtVM._connectRemote);
                this.SaveConnectRemoteInfos();
            }
        }
        #endregion

        #region 通信確認集合体タブ削除処理
        /// <summary>
        /// 通信確認の子機情報を削除
        /// </summary>
        /// <param name="connectRemote">通信確認情報</param>
        public void DeleteConnectRemoteInfo(Connect_Remote connectRemote)
        {
            // DeleteAllConnectRemoteInfo removes the route and its tree node, clears its level
            // icons and saves the routes.
            if (this._regRep.ConnectRemoteDatas.Count > 0)
            {
                // Matching is by name, and only the first match is passed on.
                // DeleteAllConnectRemoteInfo then removes every route with that name. The break
                // stops this enumeration after the collection has changed.
                foreach (Connect_Remote crmt in this._regRep.ConnectRemoteDatas[this._groupName])
                {
                    if (crmt.Name == connectRemote.Name)
                    {
                        this.DeleteAllConnectRemoteInfo(crmt.Name);
                        break;
                    }
                }
            }
        }
        #endregion

        #region RouteWireImageの設定削除
        /// <summary>
        /// 設定された中継器リストのImage削除
        /// </summary>
        /// <param name="crmt"></param>
        private void ClearWirImage(Connect_Remote crmt)
        {
            // Blanks the image value of every hop. GetRssiInfo later writes "-1" or a level.
            foreach (Connect_Repeater cSen in crmt.Connect)
            {
                cSen.Wir_Image = "";
            }
        }
        #endregion
    }
}
