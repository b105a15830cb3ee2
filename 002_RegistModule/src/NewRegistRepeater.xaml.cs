using System.Windows;
using RegistModel;
using RegistModule.DataAccess;
using RegistModule.Helper;

namespace RegistModule
{
    /// <summary>
    /// Asks for the name of a new repeater of the group and registers it through ComStateDlg;
    /// after a registration the user may register another one.
    /// </summary>
    public partial class NewRegistRepeater : Window
    {
        private readonly int _groupID;

        public NewRegistRepeater(int groupID)
        {
            InitializeComponent();
            _groupID = groupID;
            Icon = MyCommonUty.GetMainIcon();
        }

        private void Regist_Click(object sender, RoutedEventArgs e)
        {
            RepeaterData newData = new RepeaterData { Name = nameBox.Text };
            string error = newData.ValidateName();
            errorText.Text = error;
            if (error != null)
                return;
            ComStateDlg comStateDlg = new ComStateDlg(AllGroupRegistInfoRepository.GetInstance().GetAllRegistInfoRepository(_groupID), newData,
                                                      new ComKind { comKindFlag = ComKind.ComKindFlag.RegistRepeaterFunc });
            comStateDlg.Owner = this;
            if (comStateDlg.ShowDialog() == true)
                nameBox.Clear();
            else
                Close();
        }
    }
}
