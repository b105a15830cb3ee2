using System.Linq;
using System.Windows;
using RegistModel;
using RegistModule.DataAccess;
using RegistModule.ViewModel;

namespace RegistModule.View
{
    /// <summary>
    /// Renames a group (DataContext: the ChangeGroupNameViewModel of the chosen group).
    /// </summary>
    public partial class ChangeGroupName : Window, IView
    {
        public ChangeGroupName(ChangeGroupNameViewModel changeGroupNameVM)
        {
            InitializeComponent();
            DataContext = changeGroupNameVM;
            changeGroupNameVM.View = this;
            newName.Text = changeGroupNameVM.SelectedGroup.GroupName;
        }

        public void Refresh()
        {
            groupList.Items.Refresh();
        }

        private void OK_Click(object sender, RoutedEventArgs e)
        {
            ChangeGroupNameViewModel changeGroupNameVM = (ChangeGroupNameViewModel)DataContext;
            GroupData renamed = new GroupData { GroupName = newName.Text };
            errorText.Text = renamed.ValidateName();
            if (errorText.Text == null && changeGroupNameVM.Groups.Any(g => g.GroupName == newName.Text && g != changeGroupNameVM.SelectedGroup))
                errorText.Text = Properties.Messages.Set_Same_GroupName;
            if (errorText.Text != null)
                return;
            AllGroupRegistInfoRepository.GetInstance().ChangeTabViewModel(changeGroupNameVM.SelectedGroup.GroupID, newName.Text);
            DialogResult = true;
        }
    }
}
