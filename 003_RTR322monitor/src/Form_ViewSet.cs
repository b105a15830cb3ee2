/*
 * Lets the user pick the temperature unit with the radioButtonC/radioButtonF pair and pushes that
 * choice to every registered unit. OK stores the choice in settings and Form_First.tempUnit,
 * records it through _regRep, then holds Form_First.gmutex while it sends ChgTemprUnit over each
 * group/unit route. It then reports the names of units that failed. Cancel closes the dialog,
 * saving settings if OK was pressed and reloading them otherwise.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using DataRepository;

namespace RTR322monitor
{
    /// <summary>
    /// 表示条件を設定するフォーム
    /// </summary>
    public partial class Form_ViewSet : Form
    {
        /// <summary>
        /// Set by OK, and decides whether Cancel saves or reloads the settings.
        /// </summary>
        private bool ap_flag = false;

        public Form_ViewSet()
        {
            InitializeComponent();

            // The designer also binds radioButtonC.Checked to temp_unit with OnPropertyChanged, so
            // toggling the radios edits the setting before OK is pressed; Reload on Cancel undoes
            // that.
            if (Properties.Settings.Default.temp_unit)
            {   //温度単位性
                radioButtonC.Checked = true;
                radioButtonF.Checked = false;
            }
            else
            {
                radioButtonC.Checked = false;
                radioButtonF.Checked = true;
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            //変更ボタンを押した後はキャンセルボタンでキャンセルできないようにする
            buttonCancel.Enabled = false;
            radioButtonC.Enabled = false;
            radioButtonF.Enabled = false;
            ap_flag = true;

            // Unit code sent to the devices: 0 when radioButtonC is checked, 1 otherwise.
            int temprU = 0;
            if (radioButtonC.Checked == true)
            {
                Properties.Settings.Default.temp_unit = true;
                temprU = 0;
            }
            else
            {
                Properties.Settings.Default.temp_unit = false;
                temprU = 1;
            }
            if (Form_First.tempUnit != Properties.Settings.Default.temp_unit)
            {
                Form_First.tempUnit = Properties.Settings.Default.temp_unit;
            }

            //動作中、処理中表示
            comResult.Text = ("Unit of Temperature setting change in progress...");
            // The loop below blocks the UI thread, so the progress text is painted now.
            this.Update();

            //測温体の単位を変更
            Form_First._regRep.SetUnitIDDataInfo(temprU);

            // The mutex and communicating_flag are held for the whole loop and released only after
            // every unit is tried.
            Form_First.gmutex.WaitOne();
            Form_First.communicating_flag = true;

            // Despite its name, goodResult turns true as soon as any unit fails.
            bool goodResult = false;    //全測温体に対して指令に成功したか否か
            bool goodSetting;           //測温体に対して指令に成功したか否か
            string ngList = null;       //指令に失敗した測温体のリスト

            foreach (string gname in Form_First.glist)
            {
                foreach (string rname in Form_First.rlist)
                {
                    DataRepository.RegistRepository.RegistRouteInfo rt = Form_First._regRep.GetRegistRoute(gname, rname);
                    // A unit with no route is listed as failed without any try, and the next unit follows.
                    if (rt == null)
                    {
                        if (ngList != null)
                        {
                            ngList += ", ";
                        }
                        ngList += rname;
                        goodResult = true;
                        continue;
                    }
                    goodSetting = false;
                    // retry counts 2, 1, 0. Success sets retry to 0, so the loop ends without
                    // logging a failure. If all three tries fail, the unit is added to ngList at
                    // retry 0. Each try is followed by a 500 ms pause, including the last.
                    for (int retry = 2; retry >= 0; retry--)    //　0 1 2で３回繰り返し
                    {
                        if (Form_First._comdll.ChgTemprUnit(rt, temprU))
                        {
                            goodSetting = true;
                            retry = 0;            //成功したら、retryループは抜ける
                        }
                        if (retry == 0 && !goodSetting)
                        {
                            if (ngList != null)
                            {
                                ngList += ", ";
                            }
                            ngList += rname;
                            goodResult = true;
                        }
                        Thread.Sleep(500);
                    }
                }
            }

            Form_First.communicating_flag = false;
            Form_First.gmutex.ReleaseMutex();

            if (goodResult==false)
                comResult.Text = ("Unit of Temperature setting change was successful.");
            else
                comResult.Text = ("Unit of Temperature setting change has failed:" + ngList);

            buttonCancel.Enabled = true;
            radioButtonC.Enabled = true;
            radioButtonF.Enabled = true;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Save keeps what OK applied. Reload drops radio changes that were never sent to the
            // units.
            if (ap_flag)
            {
                Properties.Settings.Default.Save();
            }
            else
            {
                Properties.Settings.Default.Reload();
            }
            Close();
        }
    }
}
