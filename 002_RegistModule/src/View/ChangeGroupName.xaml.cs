/*
 * Code-behind of the rename dialog. It takes the shared view model with its group already chosen
 * and pre-fills the current name.
 */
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
            // SelectedGroup must already be set, via GetSelectChangeGroupNameViewModel, before
            // this dialog is built.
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
            string error = renamed.ValidateName();
            // A name is a duplicate only if another group's ID holds it, so keeping the current
            // name passes. For example, renaming group 3 from "A" to "A" passes, while "B" fails
            // if group 5 is named "B".
            if (error == null && changeGroupNameVM.Groups.Any(g => g.GroupName == newName.Text && g.GroupID != changeGroupNameVM.SelectedGroup.GroupID))
                error = Properties.Messages.Set_Same_GroupName;
            // A null error clears any message left over from an earlier attempt.
            errorText.Text = error;
            if (error != null)
                return;
            AllGroupRegistInfoRepository.GetInstance().ChangeTabViewModel(changeGroupNameVM.SelectedGroup.GroupID, newName.Text);
            // Setting DialogResult closes the modal dialog and reports success.
            DialogResult = true;
        }
    }
}
