using System.Windows;
using RegistModel;
using RegistModule.DataAccess;
using RegistModule.Helper;

namespace RegistModule
{
    /// <summary>
    /// Asks for the name of a new remote of the group and registers it through ComStateDlg;
    /// after a registration the user may register another one.
    /// </summary>
    public partial class NewRegistRemote : Window
    {
        private readonly int _groupID;

        public NewRegistRemote(int groupID)
        {
            InitializeComponent();
            _groupID = groupID;
            Icon = MyCommonUty.GetMainIcon();
        }

        private void Regist_Click(object sender, RoutedEventArgs e)
        {
            RemoteData newData = new RemoteData { Name = nameBox.Text };
            string error = newData.ValidateName();
            errorText.Text = error;
            if (error != null)
                return;
            ComStateDlg comStateDlg = new ComStateDlg(AllGroupRegistInfoRepository.GetInstance().GetAllRegistInfoRepository(_groupID), newData,
                                                      new ComKind { comKindFlag = ComKind.ComKindFlag.RegistRemoteFunc });
            comStateDlg.Owner = this;
            if (comStateDlg.ShowDialog() == true)
                nameBox.Clear();
            else
                Close();
        }
    }
}
