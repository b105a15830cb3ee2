using System.Windows;
using System.Windows.Controls;
using RegistModule.Helper;

namespace RegistModule.View
{
    /// <summary>
    ///     InitParentControl.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class InitParentControl : UserControl
    {
        public InitParentControl()
        {
            // Loads the XAML tree; DeleteRadioButton is null until this call returns.
            InitializeComponent();
        }
    }
}
