using System;
using System.Collections;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace RegistModule.Helper
{
    /// <summary>
    /// Common helpers of the registration program: resource texts, the main icon, the data folders
    /// and the notices to other programs that the registration data changed.
    /// </summary>
    public static class MyCommonUty
    {
        private static readonly Random _random = new Random();

        /// <summary>
        /// Text of the Strings resource with this key.
        /// </summary>
        public static string ReadResx(string key)
        {
            return Properties.Strings.ResourceManager.GetString(key, Properties.Strings.Culture);
        }

        /// <summary>
        /// Icon of the program's windows (a blank placeholder image).
        /// </summary>
        public static ImageSource GetMainIcon()
        {
            return new BitmapImage(new Uri("pack://application:,,,/RegistModule;component/Image/Main.png"));
        }

        /// <summary>
        /// Folder below the Documents folder.
        /// </summary>
        public static string GetCurrentSystemDir(string relPath)
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\" + relPath;
        }

        /// <summary>
        /// One of the list's numbers, chosen at random.
        /// </summary>
        public static int GetRandomNum(ArrayList list)
        {
            return (int)list[_random.Next(list.Count)];
        }

        /// <summary>
        /// Creates the folder of a group's data in the data folder "xmldata~" + idName.
        /// </summary>
        public static void MakeXmlDataDirectory(string groupDir, string idName)
        {
            Directory.CreateDirectory(XmlDataDir(idName) + "\\" + groupDir);
        }

        /// <summary>
        /// Deletes the folder of a group's data.
        /// </summary>
        public static void DeleteMyDirectory(int groupID, string idName)
        {
            string dir = XmlDataDir(idName) + "\\" + groupID;
            if (Directory.Exists(dir))
                Directory.Delete(dir, true);
        }

        /// <summary>The registration data changed.</summary>
        public static void SendChangedDBMessage()
        {
            Broadcast("RTR322 ChangedDB");
        }

        /// <summary>A remote was renamed.</summary>
        public static void SendChangedNameDBMessage()
        {
            Broadcast("RTR322 ChangedNameDB");
        }

        /// <summary>The registration data was closed (base unit initialised or deleted).</summary>
        public static void SendEndDBMessage()
        {
            Broadcast("RTR322 EndDB");
        }

        private static string XmlDataDir(string idName)
        {
            return GetCurrentSystemDir("FenteVia Corp\\RTR300\\RTR322\\xmldata~" + idName);
        }

        /// <summary>
        /// Posts the registered window message of this name to every top-level window.
        /// </summary>
        private static void Broadcast(string message)
        {
            PostMessage(new IntPtr(0xFFFF), RegisterWindowMessage(message), IntPtr.Zero, IntPtr.Zero);
        }

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        private static extern uint RegisterWindowMessage(string lpString);

        [DllImport("user32.dll")]
        private static extern bool PostMessage(IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam);
    }

    public static class CultureResources
    {
        /// <summary>Culture of the texts the program shows.</summary>
        public static System.Globalization.CultureInfo MyGetCultureInfo()
        {
            return System.Globalization.CultureInfo.CurrentUICulture;
        }
    }

    public static class Define
    {
        /// <summary>
        /// Frequency (channel) IDs a group can use; 22 is the base unit's reset channel.
        /// </summary>
        public static int[] GetValidFreqList()
        {
            int[] freqList = new int[22];
            for (int i = 0; i < freqList.Length; i++)
                freqList[i] = i;
            return freqList;
        }

        /// <summary>True for the base unit's hop of a route.</summary>
        public static bool IsParentItem(string name)
        {
            return name == Properties.Strings.DefParentModuleName;
        }
    }
}
