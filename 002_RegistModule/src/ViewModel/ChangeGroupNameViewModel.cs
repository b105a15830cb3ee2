/*
 * Holds the group list and the one group chosen for renaming, and lets the dialog refresh its list
 * on request.
 */
using RegistModel;
using RegistModule.View;

namespace RegistModule.ViewModel
{
    /// <summary>
    /// The groups, and the one chosen to be renamed.
    /// </summary>
    public class ChangeGroupNameViewModel : ViewModelBase
    {
        public ChangeGroupNameViewModel(GroupFileDataCollection groups)
        {
            Groups = groups;
        }

        public GroupFileDataCollection Groups { get; private set; }

        public GroupData SelectedGroup { get; private set; }

        public IView View { get; set; }

        public ChangeGroupNameViewModel GetSelectChangeGroupNameViewModel(GroupData group)
        {
            SelectedGroup = group;
            OnPropertyChanged("SelectedGroup");
            // Returns itself, so the call can be passed straight to the ChangeGroupName
            // constructor.
            return this;
        }

        public void ListBox_Refresh()
        {
            // Does nothing until a view has attached itself.
            if (View != null) View.Refresh();
        }
    }
}
