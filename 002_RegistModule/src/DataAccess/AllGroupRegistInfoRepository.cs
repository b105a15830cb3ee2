/*
 * Keeps one shared instance that manages registration groups and the parent device on top of the
 * repository from App.GetRegistRepositoryInstance(), reading and writing the dongle through
 * BeldeRex. Parent registration (CreateParentInfo) reads the dongle and may reset it. It then
 * creates a group through CreateGroup, writes the group and frequency IDs back to the dongle with
 * SetParentInfo, and saves the parent. Each group ID maps in infoDic to its
 * AllRegistInfoRepository, and the tab view models are built from those entries, so an entry must
 * exist before a group's tabs are added or looked up. Each save of group or parent data is
 * followed by a DB-changed notification, and group changes also rebuild the route table.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows;

using DataRepository.RegistRepository;
using TdRTR3DLL;

using RegistModel;

using RegistModule.ViewModel;
using RegistModule.Helper;

namespace RegistModule.DataAccess
{
    public class AllGroupRegistInfoRepository
    {
        /// <summary>
        /// Created once when the class is first used; GetInstance hands out this same object, so
        /// the group map and tab view models are shared by all callers.
        /// </summary>
        private static AllGroupRegistInfoRepository _allginfo = new AllGroupRegistInfoRepository();
        private ChangeGroupNameViewModel _changeGroupNameVM;
        /// <summary>
        /// All group and parent lists read and written here live in this repository; the two
        /// properties below pass through to it.
        /// </summary>
        private RegistRepository _regRep = App.GetRegistRepositoryInstance();
        /// <summary>
        /// Maps a group ID to its AllRegistInfoRepository. Entries are added by CreateGroup and
        /// CreateParentInfo and removed by DeleteTabViewModel; GetAllRegistInfoRepository throws
        /// KeyNotFoundException for an ID with no entry.
        /// </summary>
        private Dictionary<int, AllRegistInfoRepository> infoDic = new Dictionary<int, AllRegistInfoRepository>();
        /// <summary>
        /// These two list view models are created once and returned by the Init...ViewModel
        /// methods, so later adds, deletes and renames reach the same instances.
        /// </summary>
        private RegistTabListViewModel  _registTabListVM = new RegistTabListViewModel();
        private DetailTabListViewModel _detailTabListVM = new DetailTabListViewModel();

        #region イベント
        public event System.EventHandler<ParentInfoAddedEventArgs> ParentInfoAdded;
        /// <summary>
        /// Raised by DeleteParent with a new, empty ParentData, not the removed entry.
        /// </summary>
        public event System.EventHandler<ParentInfoDeletedEventArgs> ParentInfoDeleted;
        #endregion

        #region プロパティ
        public List<ParentData> ParentDataList
        {
            get { return _regRep.ParentDatas; }
            set
            {
                // The assignment is ignored while the repository's list is still null, so this
                // setter can only replace an existing list.
                if (_regRep.ParentDatas == null)
                    return;
                _regRep.ParentDatas = value;
            }
        }

        public GroupFileDataCollection GroupDataList
        {
            get { return _regRep.GroupDatas; }
            set
            {
                // Same rule as ParentDataList: a null list in the repository is never replaced
                // from here.
                if (_regRep.GroupDatas == null)
                    return;
                _regRep.GroupDatas = value;
            }
        }
        #endregion

        public static AllGroupRegistInfoRepository GetInstance()
        {
            return _allginfo;
        }

        public AllRegistInfoRepository GetAllRegistInfoRepository(int groupID)
        {
            return infoDic[groupID];
        }

        //グループ作成
        public int CreateGroup(ref int first_groupID, int groupCount, ref int first_freqID)
        {
            GroupData groupinfo = new GroupData()
            {
                GroupID = first_groupID,
                GroupName = Properties.Strings.DefGroupName + "1",
                FreqID = first_freqID
            };

            // Only the pair (0, 0) selects new IDs, which are written back through the ref
            // arguments; if just one of them is 0, the else branch uses both values as given.
            if (first_groupID == 0 && first_freqID == 0)
            {
                //親からグループ作成の場合

                //グループIDの取得
                ArrayList grouplist = new ArrayList();
                // Candidates are the group IDs 1 to 60, and MyCommonUty.GetRandomNum picks one;
                // such IDs stay at or below 250, so IsInitDongle never reports them as the reset
                // state.
                for (int i = 0; i < 60; i++)
                {
                    grouplist.Add(i + 1);
                }

                first_groupID = MyCommonUty.GetRandomNum(grouplist);

                //周波数IDの取得 
                first_freqID = this.SearchLowestUsedFreqID();

                //グループ毎のフォルダ作成
                MyCommonUty.MakeXmlDataDirectory(first_groupID.ToString(), App.GetIdName());

                //グループ情報（毎回作成）
                groupinfo = new GroupData()
                {
                    GroupID = first_groupID,
                    GroupName = Properties.Strings.DefGroupName + "1",
                    FreqID = (ushort)first_freqID
                };
            }
            else
            {
                //グループ毎のフォルダ作成
                MyCommonUty.MakeXmlDataDirectory(first_groupID.ToString(), App.GetIdName());

            }

            //グループ情報
            this._regRep.GroupDatas.Clear();
            // GroupDatas was cleared just before, so after this call it holds exactly this one
            // group and the saved group file has a single entry.
            this._regRep.GroupDatas.Add(groupinfo);
            SaveGroupFileDataInfos();

            //経路テーブルの初期化（グループ情報保存後実行のこと)
            this._regRep.InitRegistRoute();

            //初期値セット
            AllRegistInfoRepository airp = new AllRegistInfoRepository(groupinfo.GroupID, this._regRep.GroupDatas.Count + 1);
            // The size argument on the line above is GroupDatas.Count + 1, which is 2 here because
            // the list was reduced to one group. Dictionary.Add throws ArgumentException if this
            // group ID already has an entry.
            infoDic.Add(groupinfo.GroupID, airp); //新規グループ名が出てくるようにここで初期化

            // Tabs are added here only when other groups already had entries; with this entry
            // alone, this method adds no tab.
            if (infoDic.Count > 1)
            {
                this.AddTabListViewModel(groupinfo.GroupID);
                _registTabListVM.TabControl_Refresh();
                _detailTabListVM.TabControl_Refresh();
            }

            //Group作成時に使用した周波数IDを返す
            return first_freqID;
        }

        public void ParentInfoAddedEvent(ParentData parentData)
        {
            // The handlers are invoked only when someone has subscribed, so a null delegate is
            // never called.
            if ((ParentInfoAdded != null))
            {
                this.ParentInfoAdded(this, new ParentInfoAddedEventArgs(parentData));
            }
        }
        
        public bool DeleteParent()
        {
            bool results = false;
            // Returns true only when there was at least one parent to remove; a null or empty list
            // leaves the files and events untouched.
            if (this._regRep.ParentDatas != null)
            {
                if (this._regRep.ParentDatas.Count > 0)
                {
                    this._regRep.ParentDatas.Clear();
                    //親がいないとき、子機が親になるサポートはしない

                    SaveParentFileDataInfos();
                    if ((ParentInfoDeleted != null))
                    {
                        this.ParentInfoDeleted(this, new ParentInfoDeletedEventArgs(new ParentData()));
                    }
                    results = true;
                }
            }
            return results;
        }

        public bool InitParent()
        {
            bool results = false;
            BeldeRex doTdRtr = new BeldeRex();

            uint SerialID = 0;
            ushort GroupID = 0, address = 0, FreqID = 0;
            int resp = 0;

            //nGroupID=291, address=1, nsFreq=22はDCM初期化値
            results = doTdRtr.GetDongleDeviceInfo(ref SerialID, ref GroupID, ref address, ref FreqID, ref resp);
            // Only the serial number read from the dongle is kept; the group, address and
            // frequency values it returned are overwritten by the fixed values on the next call.
            if (results == true)
            {
                // The folders are deleted only when both the read and the write succeed; results
                // is false when either call fails.
                if (results = doTdRtr.SetDongleDeviceInfo(SerialID, (ushort)291, (ushort)1, (ushort)22, ref resp))
                {
                    //system情報フォルダ（RTR322）を削除する
                    DelSystemFolder();
                }
            }

            return results;
        }

        private void DelSystemFolder()
        {
            //パフォーマンスレベラー起動用フォルダ削除
            string eff = MyCommonUty.GetCurrentSystemDir(@"FenteVia Corp\RTR300\RTR322");
            // Directory.Exists guards both deletes, so a missing folder is skipped; Delete(true)
            // removes the folder with all its contents.
            if (Directory.Exists(eff))
            {
                DirectoryInfo di = new DirectoryInfo(eff);
                di.Delete(true);
            }

            //パフォーマンスレベラー起動用フォルダ削除_bak
            string eff_bak = MyCommonUty.GetCurrentSystemDir(@"FenteVia Corp\RTR300\RTR322");
            // The backup folder has the same path with "_bak" appended.
            eff_bak = eff_bak + "_bak";
            if (Directory.Exists(eff_bak))
            {
                DirectoryInfo di = new DirectoryInfo(eff_bak);
                di.Delete(true);
            }
        }
        public void SaveParentFileDataInfos()
        {

            // Saving comes first, so the DB-changed message is sent after the new data is written.
            _regRep.SaveParentFileDataInfos();

            //DBが変更されたことをDBサーバに通知
            MyCommonUty.SendChangedDBMessage();
        }

        //親情報作成
        public bool CreateParentInfo(bool regFlag)
        {
            // Starts as true, so when a parent already exists, or there are no groups and regFlag
            // is false, nothing is written and true is returned.
            bool result = true;
            if (this._regRep.ParentDatas.Count == 0)
            {
                // The address set below is replaced when GetParentInfo swaps in the dongle's data,
                // and SetParentInfo sets it back to 1 before writing.
                ParentData parentInfo = new ParentData();

                //addrの割当
                parentInfo.Data.AddrID = 1;

                // First registration: no groups exist yet and regFlag is set.
                if (this._regRep.GroupDatas.Count == 0 && regFlag)
                {
                    //親情報がない場合は、ドングルより取得
                    AddParentWindow apw = new AddParentWindow();
                    // ShowDialog blocks until the window closes, so the dongle is read only
                    // afterwards.
                    apw.ShowDialog();

                    //ドングルからの親情報取得
                    if (GetParentInfo(ref parentInfo))
                    {
                        // If the dongle's current IDs are not the reset state, the user is warned.
                        // An answer with checkNo == 1 resets it via InitDongle, and a failed reset
                        // only shows a message before the flow goes on.
                        if (!this.IsInitDongle(parentInfo))
                        {
                            DongleCaution dc = new DongleCaution();
                            dc.ShowDialog(); //初期化ドングル警告
                            if (dc.checkNo == 1)
                            {
                                if (!this.InitDongle())
                                {
                                    System.Windows.MessageBox.Show(Properties.Messages.InitDongleError, Properties.Strings.DefChangeRegistName, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                                }
                            }
                        }
                    }

                    //親情報の保存
                    if (GetParentInfo(ref parentInfo))
                    {
                        // The dongle is read a second time so that a reset done above is seen
                        // here. In the reset state CreateGroup gets (0, 0) and picks fresh IDs,
                        // which are then copied into the parent; otherwise the group is created
                        // with the dongle's own group and frequency IDs.
                        if (this.IsInitDongle(parentInfo))
                        {
                            //初期化ドングル親登録
                             int first_groupID = 0, first_freqID = 0;
                            this.CreateGroup(ref first_groupID, 0, ref first_freqID);

                            //親情報グループ作成で割り当てられたgroupID,freqIDを親情報に割り当てる
                            parentInfo.Data.GroupID = first_groupID;
                            parentInfo.Data.FreqID = first_freqID;
                        }
                        else
                        {
                            // In this case CreateGroup only makes the group folder and record; the
                            // IDs passed in come back unchanged.
                            int first_groupID = parentInfo.Data.GroupID;
                            int first_freqID = parentInfo.Data.FreqID;
                            this.CreateGroup(ref first_groupID, 0, ref first_freqID);
                        }

                        // ドングルへの書込みリトライ
                        for (int i = 0; i < 3; i++)
                        {
                            // Up to three write attempts, stopping at the first success. result
                            // keeps the outcome of the last attempt, so three failures leave it
                            // false without a message.
                            if (result = this.SetParentInfo(parentInfo))
                            {
                                MessageBox.Show(Properties.Messages.Regist_Parent_Succes, Properties.Strings.DefAddParent, MessageBoxButton.OK, MessageBoxImage.Information);
                                break;
                            }

                        }
                    }
                    else
                    {
                        System.Windows.MessageBox.Show(Properties.Messages.Regist_Parent_Failed, Properties.Strings.DefAddParent, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        result = false;
                    }

                    //system情報フォルダ（RTR322）を削除する
                    if (!result)
                        DelSystemFolder();

                }
                else if (this._regRep.GroupDatas.Count > 0)
                {
                    // With groups already present, the parent takes the first group's IDs and is
                    // written once, without retry.
                    parentInfo.Data.GroupID = this._regRep.GroupDatas[0].GroupID;
                    parentInfo.Data.FreqID = this._regRep.GroupDatas[0].FreqID;
                    MessageBox.Show(Properties.Messages.Regist_Parent_Confirm, Properties.Strings.DefAddParent, MessageBoxButton.OK, MessageBoxImage.Information);
                    result = SetParentInfo(parentInfo);
                }
            }

            // Runs on every call, whether or not a parent was created, so each saved group gets an
            // infoDic entry. The size argument here is the plain group count, e.g. 3 for three
            // groups, unlike the Count + 1 used in CreateGroup.
            foreach (GroupData gData in this._regRep.GroupDatas)
            {
                AllRegistInfoRepository airp = new AllRegistInfoRepository(gData.GroupID, this._regRep.GroupDatas.Count);
                // Only groups that have no entry yet are added.
                if (!infoDic.ContainsKey(gData.GroupID))
                {
                    infoDic.Add(gData.GroupID, airp);
                }
            }

            if (result)
            {
                // _changeGroupNameVM is set only here; GetSelectChangeGroupNameViewModel and
                // ChangeTabViewModel use it, so they need a successful call first.
                _changeGroupNameVM = new ChangeGroupNameViewModel(this._regRep.GroupDatas);
            }

            return result;
        }

        public void SaveGroupFileDataInfos()
        {
            _regRep.SaveGroupFileDataInfos();

            //DBが変更されたことをDBサーバに通知
            MyCommonUty.SendChangedDBMessage();
        }

        public RegistTabListViewModel InitRegistTabListViewModel()
        {
            // Each call appends one tab per group, and every group must already have an infoDic
            // entry or GetAllRegistInfoRepository throws.
            foreach (GroupData groupData in GroupDataList)
            {
                this.AddRegistTabViewModel(groupData.GroupID);
            }

            return _registTabListVM;
        }

        public DetailTabListViewModel InitDetailTabListViewModel()
        {
            // Same rule as the registration tabs, for the detail tab list.
            foreach (GroupData groupData in GroupDataList)
            {
                this.AddDetailTabViewModel(groupData.GroupID);
            }

            return _detailTabListVM;
        }
        
        public void DeleteTabViewModel(int groupID)
        {
            // Tabs are removed before the data, and they are removed even when no group with this
            // ID is found below.
            this.DeleteRegistTabViewModel(groupID);
            this.DeleteDetailTabViewModel(groupID);

            foreach (GroupData groupData in this._regRep.GroupDatas)
            {
                if (groupData.GroupID == groupID)
                {
                    // Removing from the list inside foreach works only because the loop breaks
                    // right after.
                    this._regRep.GroupDatas.Remove(groupData);

                    this.SaveGroupFileDataInfos();
                    // The route table is rebuilt after the save, the same order CreateGroup uses.
                    this._regRep.InitRegistRoute();

                    this.infoDic.Remove(groupID);

                    // The group's data folder on disk is removed as well.
                    MyCommonUty.DeleteMyDirectory(groupID, App.GetIdName());

                    break;
                }
            }
        }
        
        public ChangeGroupNameViewModel GetSelectChangeGroupNameViewModel(string groupName)
        {
            foreach (GroupData groupData in GroupDataList)
            {
                // Groups are matched by name, so when two groups share a name the first in the
                // list wins; the view model receives a new GroupData with only the name and ID
                // copied.
                if (groupData.GroupName == groupName)
                {
                    return this._changeGroupNameVM.GetSelectChangeGroupNameViewModel(
                        new GroupData() { GroupName = groupData.GroupName, GroupID = groupData.GroupID });
                }
            }
            // Returned when no group has this name.
            return null;
        }

        public void ChangeTabViewModel(int groupID, string ToGroupName)
        {
            // Tab models are renamed first, then the stored group. The save, route rebuild and the
            // three refreshes happen only if the ID is found.
            this.ChangeRegistTabViewModel(groupID, ToGroupName);
            this.ChangeDetailTabViewModel(groupID, ToGroupName);
            foreach (GroupData groupData in this._regRep.GroupDatas)
            {
                if (groupData.GroupID == groupID)
                {
                    groupData.GroupName = ToGroupName;
                    
                    this.SaveGroupFileDataInfos();
                    this._regRep.InitRegistRoute();
                    _registTabListVM.TabControl_Refresh();
                    _detailTabListVM.TabControl_Refresh();
                    _changeGroupNameVM.ListBox_Refresh();

                    break;
                }
            }
        }

        private bool GetParentInfo(ref ParentData parentInfo)
        {
            bool result = false;
            BeldeRex doTdRtr = new BeldeRex();

            uint SerialID = 0;
            ushort GroupID = 0, address = 0, FreqID = 0;
            int resp = 0;

            // Up to two reads with a 300 ms pause after each failed one, the second included;
            // result is false only when both reads fail.
            for (int i = 0; i < 2; i++)
            {
                result = doTdRtr.GetDongleDeviceInfo(ref SerialID, ref GroupID, ref address, ref FreqID, ref resp);
                if (result == true)
                {
                    DataInfo dataInfo = new DataInfo()
                    {
                        SerialID = SerialID,
                        GroupID = GroupID,
                        AddrID = address,
                        FreqID = FreqID
                    };

                    // The whole Data object is replaced, so values set on the old one before this
                    // call, such as AddrID, are lost.
                    parentInfo.Data = dataInfo;
                    break;
                }
                System.Threading.Thread.Sleep(300);
            }

            return result;
        }

        private bool InitDongle()
        {
            bool result = false;
            BeldeRex doTdRtr = new BeldeRex();

            uint SerialID = 0;
            ushort GroupID = 0, address = 0, FreqID = 0;
            int resp = 0;

            // Same reset as InitParent, without deleting the system folders.
            result = doTdRtr.GetDongleDeviceInfo(ref SerialID, ref GroupID, ref address, ref FreqID, ref resp);
            if (result == true)
                result = doTdRtr.SetDongleDeviceInfo(SerialID, (ushort)291, (ushort)1, (ushort)22, ref resp);    //nGroupID=291, address=1, nsFreq=22はDCM初期化値

            return result;
        }

        private bool SetParentInfo(ParentData parentInfo)
        {
            ComDataObject comObject = new ComDataObject();
            BeldeRex doTdRtr = new BeldeRex();

            int resp = 0;
            uint SerialID = 0;
            ushort GroupID = 0, address = 0, FreqID = 0;

            // The dongle is read only to get its serial number; its current IDs are overwritten by
            // the write below.
            if ((comObject.comresult = doTdRtr.GetDongleDeviceInfo(ref SerialID, ref GroupID, ref address, ref FreqID, ref resp)) == true)
            {
                // The address written is 1 whatever the caller set, and the IDs are narrowed to
                // ushort for the dongle call.
                parentInfo.Data.AddrID = 1;
                if ((comObject.comresult = doTdRtr.SetDongleDeviceInfo(SerialID, (ushort)parentInfo.Data.GroupID, (ushort)parentInfo.Data.AddrID, (ushort)parentInfo.Data.FreqID, ref resp)) == true)
                {
                    // The parent is stored, saved and announced only after a successful write; on
                    // failure nothing is added and false is returned.
                    parentInfo.Data.SerialID = SerialID;

                    ParentDataList.Add(parentInfo);
                    SaveParentFileDataInfos();
                    ParentInfoAddedEvent(parentInfo);
                }
            }

            return comObject.comresult;
        }

        private bool IsInitDongle(ParentData parentData)
        {
            // Two rules mark the reset state: the exact pair group 291 with frequency 22, or any
            // group ID above 250. E.g. group 251 with frequency 5 gives true; group 60 with
            // frequency 22 gives false.
            if (parentData.Data.GroupID == 291 && parentData.Data.FreqID == 22)
                return true;
            else if (parentData.Data.GroupID > 250)
                return true;

            return false;
        }

        private void AddTabListViewModel(int groupID)
        {
            // The tabs are added only if the ID is present in GroupDataList.
            foreach (GroupData groupData in this.GroupDataList)
            {
                if (groupData.GroupID == groupID)
                {
                    AddRegistTabViewModel(groupID);
                    AddDetailTabViewModel(groupID);
                }
            }
        }

        private void AddRegistTabViewModel(int groupID)
        {
            AllRegistInfoRepository airp = this.GetAllRegistInfoRepository(groupID);
            // The list is refreshed before the new tab is appended.
            this._registTabListVM.TabControl_Refresh();
            this._registTabListVM.RegistTabCL.Add(new RegistTabViewModel(airp.RetAddRegistTab()));
        }

        private void AddDetailTabViewModel(int groupID)
        {
            AllRegistInfoRepository airp = this.GetAllRegistInfoRepository(groupID);
            this._detailTabListVM.DetailTabCL.Add(new DetailTabViewModel(airp.RetAddDetailTab()));
        }

        private void DeleteRegistTabViewModel(int groupID)
        {
            // Only the first tab with the matching group ID is removed, and breaking right away
            // keeps the foreach from running on after the collection changed.
            foreach (RegistTabViewModel regTab in this._registTabListVM.RegistTabCL)
            {
                if (regTab.regMdl.groupData.GroupID == groupID)
                {
                    this._registTabListVM.RegistTabCL.Remove(regTab);
                    break;
                }
            }
        }

        private void DeleteDetailTabViewModel(int groupID)
        {
            // Same rule for the detail tab list.
            foreach (DetailTabViewModel dtailTab in this._detailTabListVM.DetailTabCL)
            {
                if (dtailTab.detailListData.groupData.GroupID == groupID)
                {
                    this._detailTabListVM.DetailTabCL.Remove(dtailTab);
                    break;
                }
            }
        }

        private void ChangeRegistTabViewModel(int groupID, string ToGroupName)
        {
            foreach (RegistTabViewModel regTab in this._registTabListVM.RegistTabCL)
            {
                if (regTab.regMdl.groupData.GroupID == groupID)
                {
                    // Only the tab model's copy of the name changes here; ChangeTabViewModel
                    // updates the stored group.
                    regTab.regMdl.groupData.GroupName = ToGroupName;
                    break;
                }
            }
        }

        private void ChangeDetailTabViewModel(int groupID, string ToGroupName)
        {
            foreach (DetailTabViewModel dtailTab in this._detailTabListVM.DetailTabCL)
            {
                if (dtailTab.detailListData.groupData.GroupID == groupID)
                {
                    dtailTab.detailListData.groupData.GroupName = ToGroupName;
                    break;
                }
            }
        }

        //周波数IDが未使用かチェックして、未使用なら周波数IDを返す
        //グループ数＜＝周波数IDのときint.MaxValueを返す
        //グループ数＞周波数IDのとき未使用の周波数IDを返す
        private int SearchNousedFreqID()
        {
            // freqlist is never empty while Define.GetValidFreqList returns entries, so the Count
            // <= 0 test below trips only on an empty valid list.
            ArrayList freqlist = this.MakeArray_FreqID();


            // 周波数よりグループ数が上回った場合のチェック
            if (this._regRep.GroupDatas.Count == freqlist.Count)
            {
                // The value int.MaxValue tells SearchLowestUsedFreqID to fall back to usage
                // counting. E.g. with four valid frequencies and four groups on indices 0 to 3,
                // MakeArray_FreqID returns the full list of four, the counts match, and this line
                // is reached.
                return int.MaxValue;
            }

            if (freqlist.Count <= 0)
            {
                return int.MaxValue;
            }


            // E.g. with four valid frequencies and one group on index 0, the candidates are the
            // values at indices 1 to 3, and one of them is picked.
            return MyCommonUty.GetRandomNum(freqlist);
        }

        //同じ周波数IDのグループ数をそれぞれ調べて少ないものを返す
        private int SearchLowestUsedFreqID()
        {
            // When int.MaxValue comes back, the usage count of each frequency decides the
            // least-used one.
            int freq_id = SearchNousedFreqID();

            if (freq_id == int.MaxValue)
            {
                //どの周波数IDにも同じ個数の場合少ないものを返却
                Dictionary<int, int> freqlist = new Dictionary<int, int>();
                var flist = MakeArray_FreqID();
                foreach(var f in flist)
                {
                    int fr = (int)f;
                    // Each candidate starts at 0, so frequencies that no group uses still compete
                    // with a count of 0.
                    freqlist[fr] = 0;
                    foreach(var gr in this._regRep.GroupDatas)
                    {
                        // Candidates are compared by value with each group's FreqID.
                        if(fr == gr.FreqID)
                        {
                            freqlist[fr]++;
                        }
                    }
                }

                int freq = int.MaxValue;
                int lowestCount = int.MaxValue;

                foreach(var fl in freqlist)
                {
                    // Strict < keeps the first entry met in the dictionary's enumeration when
                    // counts tie. E.g. counts {a: 2, b: 1, c: 1} give b.
                    if(fl.Value < lowestCount)
                    {
                        lowestCount = fl.Value;
                        freq = fl.Key;
                    }
                }

                // Stays int.MaxValue only when the candidate list is empty.
                return freq;
            }
            else
            {
                return freq_id;
            }
        }
    
        /// <summary>
        /// Frequency index j counts as used when some group's FreqID equals j. The value added to
        /// the list is validFreqList[j], not j. If every index is used, the full valid list is returned, so
        /// the result is never empty while the valid list has entries.
        /// </summary>
        private ArrayList MakeArray_FreqID()
        {
            ArrayList freqlist = new ArrayList();
            int[] validFreqList = Define.GetValidFreqList();

            bool check = false;
            for (int j = 0; j < validFreqList.Length; j++)
            {
                foreach (GroupData groupData in this._regRep.GroupDatas)
                {
                    if (j == (groupData.FreqID))
                    {
                        check = true;
                        break;
                    }
                }
                if (check == false)
                {
                    freqlist.Add(validFreqList[j]);
                }
                // The flag is reset for each index, so a hit on one index does not mark the next.
                check = false;
            }

            if (freqlist.Count == 0)
            {
                for (int j2 = 0; j2 < validFreqList.Length; j2++)
                {
                    freqlist.Add(validFreqList[j2]);
                }
            }
            return freqlist;
        }
    }
}
