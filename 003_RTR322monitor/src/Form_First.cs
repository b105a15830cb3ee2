using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DataRepository.RegistRepository;
using RegistModel;
using RTR322monitor.Properties;
using TdRTR3DLL;

namespace RTR322monitor
{
    /// <summary>
    /// Main window and tray icon: lists the registered groups and remotes, opens their monitors,
    /// downloads their records by hand and on the schedule in Settings, and opens the file browser
    /// and the °C/°F setting.
    /// </summary>
    public partial class Form_First : Form
    {
        public static bool tempUnit = Settings.Default.temp_unit;
        public static bool dateForm = Settings.Default.date_form;
        public static Form_Open fm_open;
        /// <summary>Held while the dongle is in use, by this program and the registration program.</summary>
        public static Mutex gmutex = new Mutex(false, "RTR322 DefComMutex");
        public static bool communicating_flag;
        public static BeldeRex _comdll = new BeldeRex();
        public static RegistRepository _regRep;
        public static List<string> glist = new List<string>();
        public static List<string> rlist = new List<string>();
        public static Form_MonitorSet MonSetDlg;
        /// <summary>Results of the downloads of one batch, shown in one balloon.</summary>
        public static string res_str = "";
        /// <summary>Downloads of the batch still running.</summary>
        public static int show_cnt;
        private static Form_First _main;

        public Form_First()
        {
            InitializeComponent();
            _main = this;
            LoadRegistData();
            SetAutoDownload();
        }

        /// <summary>
        /// Loads the registration data and lists each group with its remotes.
        /// </summary>
        private void LoadRegistData()
        {
            _regRep = new RegistRepository();
            glist.Clear();
            rlist.Clear();
            treeRemotes.Nodes.Clear();
            foreach (GroupData group in _regRep.GroupDatas)
            {
                glist.Add(group.GroupName);
                TreeNode groupNode = treeRemotes.Nodes.Add(group.GroupName);
                foreach (RemoteData remote in _regRep.RemoteDatas[group.GroupName])
                {
                    rlist.Add(remote.Name);
                    groupNode.Nodes.Add(remote.Name).Tag = group.GroupName;
                }
            }
            treeRemotes.ExpandAll();
        }

        /// <summary>
        /// The remotes of the selected node (group name, remote name): the remote, or a group's remotes.
        /// </summary>
        private List<KeyValuePair<string, string>> SelectedRemotes()
        {
            TreeNode node = treeRemotes.SelectedNode;
            List<KeyValuePair<string, string>> remotes = new List<KeyValuePair<string, string>>();
            if (node == null)
                return remotes;
            foreach (TreeNode remote in node.Parent == null ? node.Nodes.Cast<TreeNode>() : new[] { node })
                remotes.Add(new KeyValuePair<string, string>((string)remote.Tag, remote.Text));
            return remotes;
        }

        /// <summary>
        /// Shows the monitor of a remote, created the first time at its saved place.
        /// </summary>
        public Form_Monitor OpenMonitor(string groupName, string remoteName)
        {
            Form_Monitor monitor = OwnedForms.OfType<Form_Monitor>().FirstOrDefault(f => f._remoteName == remoteName);
            if (monitor == null)
            {
                monitor = new Form_Monitor();
                monitor._groupName = groupName;
                monitor._remoteName = remoteName;
                monitor.koki_num = OwnedForms.OfType<Form_Monitor>().Count();
                monitor.chart1.Titles[0].Text = remoteName;
                monitor.Text = remoteName;
                string place = Settings.Default.monitor_disp == null ? null
                    : Settings.Default.monitor_disp.Cast<string>().FirstOrDefault(s => s.StartsWith(remoteName + ":"));
                if (place != null)
                {
                    string[] values = place.Substring(remoteName.Length + 1).Split(':');
                    monitor.StartPosition = FormStartPosition.Manual;
                    monitor.Location = new System.Drawing.Point(int.Parse(values[0]), int.Parse(values[1]));
                    monitor.Size = new System.Drawing.Size(int.Parse(values[2]), int.Parse(values[3]));
                }
                monitor.myevent += new Form_Monitor.MyEventHandler(Monitors_Hidden);
                monitor.myevent2 += new Form_Monitor.MyEventHandler(MonitorSettings_Changed);
                AddOwnedForm(monitor);
            }
            monitor.Show();
            monitor.Activate();
            return monitor;
        }

        /// <summary>
        /// Downloads the records of the remotes to their folders; auto marks the scheduled download.
        /// </summary>
        public void StartDownload(List<KeyValuePair<string, string>> remotes, bool auto)
        {
            if (remotes.Count == 0)
                return;
            res_str = "";
            show_cnt = remotes.Count;
            foreach (KeyValuePair<string, string> remote in remotes)
            {
                DownLoadDataInfo download = new DownLoadDataInfo();
                download.mytimer += new DownLoadDataInfo.MyEventHandler(SetAutoDownload);
                download.GetDownLoadDataInfo(remote.Key, remote.Value, auto, notifyIcon1);
            }
        }

        /// <summary>
        /// Arms the automatic download for the next time of day of the schedule (get_int_time), every
        /// get_interval days, while get_data_y is set.
        /// </summary>
        private void SetAutoDownload()
        {
            timerAuto.Stop();
            if (!Settings.Default.get_data_y)
                return;
            DateTime next = DateTime.Today + Settings.Default.get_int_time.TimeOfDay;
            while (next <= DateTime.Now)
                next = next.AddDays((double)Math.Max(1, Settings.Default.get_interval));
            timerAuto.Interval = (int)Math.Min(int.MaxValue, Math.Max(1000, (next - DateTime.Now).TotalMilliseconds));
            timerAuto.Start();
        }

        private void timerAuto_Tick(object sender, EventArgs e)
        {
            timerAuto.Stop();
            List<KeyValuePair<string, string>> remotes = new List<KeyValuePair<string, string>>();
            foreach (TreeNode group in treeRemotes.Nodes)
                foreach (TreeNode remote in group.Nodes)
                    remotes.Add(new KeyValuePair<string, string>(group.Text, remote.Text));
            StartDownload(remotes, true);
            if (remotes.Count == 0)
                SetAutoDownload();
        }

        /// <summary>
        /// Opens the file browser over the remotes' download folders (one at a time).
        /// </summary>
        public static void Disp_OpenForm()
        {
            if (fm_open != null)
            {
                fm_open.Activate();
                return;
            }
            Form_Open f_open = new Form_Open();
            Define def = new Define();
            Directory.CreateDirectory(def._dataPath);
            foreach (string dir in Directory.GetDirectories(def._dataPath))
                f_open.combo_rName.Items.Add(Path.GetFileName(dir));
            if (f_open.combo_rName.Items.Count > 0)
                f_open.combo_rName.SelectedIndex = 0;
            fm_open = f_open;
            f_open.Show(_main);
        }

        public static bool getDSTInfo(DateTime time)
        {
            return TimeZoneInfo.Local.IsDaylightSavingTime(time);
        }

        /// <summary>No monitor is shown any more: the main window comes back.</summary>
        private void Monitors_Hidden()
        {
            ShowMain();
        }

        /// <summary>The monitors follow new monitor settings at once.</summary>
        private void MonitorSettings_Changed()
        {
            foreach (Form_Monitor monitor in OwnedForms.OfType<Form_Monitor>())
            {
                monitor.timer2.Interval = Convert.ToInt32(Settings.Default.monitor_interval * 60 * 1000);
                monitor.chart1.BackColor = Settings.Default.Chart_BackColor;
            }
        }

        private void ShowMain()
        {
            Show();
            WindowState = FormWindowState.Normal;
            Activate();
        }

        private void buttonMonitor_Click(object sender, EventArgs e)
        {
            foreach (KeyValuePair<string, string> remote in SelectedRemotes())
                OpenMonitor(remote.Key, remote.Value);
        }

        private void buttonDownload_Click(object sender, EventArgs e)
        {
            StartDownload(SelectedRemotes(), false);
        }

        private void buttonFiles_Click(object sender, EventArgs e)
        {
            Disp_OpenForm();
        }

        private void buttonUnit_Click(object sender, EventArgs e)
        {
            using (Form_ViewSet viewSet = new Form_ViewSet())
                viewSet.ShowDialog(this);
        }

        private void Exit_Click(object sender, EventArgs e)
        {
            notifyIcon1.Visible = false;
            Application.Exit();
        }

        private void Show_Click(object sender, EventArgs e)
        {
            ShowMain();
        }

        private void treeRemotes_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Node.Parent != null)
                OpenMonitor((string)e.Node.Tag, e.Node.Text);
        }

        /// <summary>Closing the window keeps the program in the tray.</summary>
        private void Form_First_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }
    }
}
