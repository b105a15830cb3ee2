using System.Windows;

namespace RegistModule
{
    /// <summary>
    /// Warns that the base unit is not in its initial state; checkNo 1 asks for it to be reset.
    /// </summary>
    public partial class DongleCaution : Window
    {
        public int checkNo;

        public DongleCaution()
        {
            InitializeComponent();
        }

        private void OK_Click(object sender, RoutedEventArgs e)
        {
            checkNo = resetDongle.IsChecked == true ? 1 : 0;
            DialogResult = true;
        }
    }
}
