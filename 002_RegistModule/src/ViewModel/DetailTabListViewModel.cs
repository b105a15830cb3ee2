/*
 * Holds the collection of detail-tab view models and lets the bound view be asked to refresh.
 */
using System.Collections.ObjectModel;
using RegistModule.View;
using RegistModule.DataAccess;
using System.Windows;


namespace RegistModule.ViewModel
{
    /// <summary>
    /// RegistModuleの詳細タブのビューモデル
    /// </summary>
    public class DetailTabListViewModel
    {

        public DetailTabListViewModel()
        {
            DetailTabCL = new ObservableCollection<DetailTabViewModel>();
        }

        public IView View { get; set; }
        public ObservableCollection<DetailTabViewModel> DetailTabCL { get; set; }


        /// <summary>
        /// FocusListViewの入れ替え
        /// </summary>
        public void TabControl_Refresh()
        {
            // A null View is skipped. Any IView that is not a DetailInfoTabControl makes the cast
            // throw InvalidCastException.
            if (View != null) ((DetailInfoTabControl)View).Refresh();
        }

    }
}
