using System.Collections.ObjectModel;
using System.Windows;
using RegistModel;
using RegistModule.DataAccess;
using RegistModule.Properties;
using RegistModule.View;

namespace RegistModule.ViewModel
{
    /// <summary>
    /// One registered remote or repeater in the lists.
    /// </summary>
    public class RegistRemoteViewModel : RemoteBaseViewModel
    {
        public RegistRemoteViewModel(RemoteData remoteInfo, AllRegistInfoRepository allinfo)
            : base(remoteInfo, allinfo)
        {
            // Both tabs' view models over one unit show its new name.
            remoteInfo.PropertyChanged += (sender, e) => OnPropertyChanged(e.PropertyName);
        }

        /// <summary>
        /// Renames the unit in the group's data and routes, when the new name is valid and not
        /// registered in the group yet.
        /// </summary>
        public void Rename(string newName)
        {
            if (newName == Name || new RemoteData { Name = newName }.ValidateName() != null)
                return;
            if (_allinfo.CheckContainsRemoteInfo(newName))
            {
                MessageBox.Show(Messages.RemoteInfo_Error_Name, Strings.DefChangeRegistName, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }
            _allinfo.ChangeRegistName(Name, newName);
        }
    }

    /// <summary>
    /// A group's remotes and repeaters.
    /// </summary>
    public class RemoteInfoListViewModel
    {
        public RemoteInfoListViewModel(RemoteData remoteData, AllRegistInfoRepository allinfo)
        {
            AllRemoteInfos = new ObservableCollection<RegistRemoteViewModel>();
            foreach (RemoteData remote in allinfo.GetRemoteInfos())
                AllRemoteInfos.Add(new RegistRemoteViewModel(remote, allinfo));
            AllRepeaterInfos = new ObservableCollection<RegistRemoteViewModel>();
            foreach (RepeaterData repeater in allinfo.GetRepeaterInfos())
                AllRepeaterInfos.Add(new RegistRemoteViewModel(repeater, allinfo));
        }

        public ObservableCollection<RegistRemoteViewModel> AllRemoteInfos { get; private set; }

        public ObservableCollection<RegistRemoteViewModel> AllRepeaterInfos { get; private set; }
    }

    /// <summary>
    /// A group's remotes and repeaters in the detail tab.
    /// </summary>
    public class DetailListViewModel
    {
        public DetailListViewModel(ObservableCollection<RegistRemoteViewModel> detailInfos)
        {
            DetailInfos = detailInfos;
        }

        public ObservableCollection<RegistRemoteViewModel> DetailInfos { get; private set; }

        public IView View { get; set; }

        public void DetailList_Refresh()
        {
            if (View != null) View.Refresh();
        }
    }

    /// <summary>
    /// The registered base units.
    /// </summary>
    public class ParentInfoListViewModel
    {
        public ParentInfoListViewModel(AllGroupRegistInfoRepository allginfo)
        {
            ParentInfos = new ObservableCollection<ParentData>(allginfo.ParentDataList);
            allginfo.ParentInfoAdded += (sender, e) => ParentInfos.Add(e.NewParentInfo);
            allginfo.ParentInfoDeleted += (sender, e) => ParentInfos.Clear();
        }

        public ObservableCollection<ParentData> ParentInfos { get; private set; }
    }
}
