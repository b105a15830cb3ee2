/*
 * Supplies each group's command list: CommandListData holds a fixed set of icon and tooltip
 * entries plus the group number they belong to.
 */
using System.Windows.Controls;
using System.Windows;
using System.Collections.ObjectModel;
using RegistModel;

namespace RegistModule.MyDragDropHelper
{
    public class CommandListItem
    {
        public string CommandImageSource { get; set; }
        public string CommandToopTip { get; set; }
    }

    /// <summary>
    /// リストのデータの設定
    /// </summary>
    public class CommandListData
    {
        public ObservableCollection<CommandListItem> Items { get; set; }    // 画像ファイル名とラベルテキストの設定
        public int GroupID { get; set; }    //グループ番号
 
        public CommandListData(int groupID)     // コンストラクタ
        {
            // Each instance builds its own collection of four entries in display order; the second
            // is a transparent placeholder with an empty tooltip, and the image paths are pack
            // URIs into the RegistModule assembly's resources.
            Items = new ObservableCollection<CommandListItem>()
            {
                //対象用：
                new CommandListItem() { CommandImageSource = "/RegistModule;component/Image/322/ComTest.png", CommandToopTip = Properties.Messages.ComTest_ToolTip},
                new CommandListItem() { CommandImageSource = "/RegistModule;component/Image/DmyTransparent.png", CommandToopTip = "" },
                new CommandListItem() { CommandImageSource = "/RegistModule;component/Image/322/Cancel.png", CommandToopTip = Properties.Messages.DelRepeater_forRoute_ToolTip},
                new CommandListItem() { CommandImageSource = "/RegistModule;component/Image/Delete.png", CommandToopTip = Properties.Messages.DelAllData_ToolTip}
            };

            this.GroupID = groupID;
        }
    }   
}
