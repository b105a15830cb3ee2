/*
 * Holds one tab view model per group for the registration tab control. It raises no change
 * notifications itself, so replacing RegistTabCL needs TabControl_Refresh.
 */
using System.Collections.ObjectModel;
using RegistModule.View;

namespace RegistModule.ViewModel
{
    /// <summary>
    /// The registration tabs, one per group.
    /// </summary>
    public class RegistTabListViewModel
    {
        public RegistTabListViewModel()
        {
            RegistTabCL = new ObservableCollection<RegistTabViewModel>();
        }

        public IView View { get; set; }

        public ObservableCollection<RegistTabViewModel> RegistTabCL { get; set; }

        public void TabControl_Refresh()
        {
            if (View != null) View.Refresh();
        }
    }
}
