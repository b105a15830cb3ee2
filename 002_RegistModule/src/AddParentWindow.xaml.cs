/*
 * Window whose title comes from the resource key DefAddParent and which shows the system
 * information icon beside its message. Its only button handler sets DialogResult to false, which
 * closes the window when it was opened with ShowDialog.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Media.Imaging;
using RegistModule.Helper;


namespace RegistModule
{
    /// <summary>
    /// AddParentWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class AddParentWindow : Window
    {
        public AddParentWindow()
        {
            InitializeComponent();
            Title = MyCommonUty.ReadResx("DefAddParent");

            DispMessageIcon(System.Drawing.SystemIcons.Information);
            Icon = MyCommonUty.GetMainIcon();
        }

        /// <summary>
        /// Converts the GDI icon handle into a WPF BitmapSource; Int32Rect.Empty takes the whole
        /// icon rather than a sub-rectangle.
        /// </summary>
        private void DispMessageIcon(System.Drawing.Icon dispIcon)
        {
            msgIcon.Width = 30;
            var iconImg = Imaging.CreateBitmapSourceFromHIcon(dispIcon.Handle,
                                                              Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
            msgIcon.Source = iconImg;
        }

        private void AddExistParentButton_Click(object sender, RoutedEventArgs e)
        {
            // On a window not shown with ShowDialog, WPF throws InvalidOperationException when
            // DialogResult is set.
            DialogResult = false;
        }

    }
}
