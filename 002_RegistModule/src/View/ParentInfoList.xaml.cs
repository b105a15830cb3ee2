using System.Windows;
using System.Windows.Controls;
using RegistModel;
using RegistModule.DataAccess;
using RegistModule.Debug;
using RegistModule.ViewModel;



namespace RegistModule.View
{
    public partial class ParentInfoList : UserControl
    {
        public ParentInfoList()
        {
            // In the designer neither the XAML nor the repository singleton is loaded.
            if (MyDebug.IsInDesignMode())
            {
                return;
            }
            InitializeComponent();
            // The view model is created here and shares the singleton repository with every group.
            DataContext = new ParentInfoListViewModel(AllGroupRegistInfoRepository.GetInstance());
        }
    }
}
