namespace RegistModule.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Messages
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Messages()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("RegistModule.Properties.Messages", typeof(Messages).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string Add_Remote_Explain
        {
            get { return ResourceManager.GetString("Add_Remote_Explain", resourceCulture); }
        }

        internal static string AllDeleteInSystem_Confirm
        {
            get { return ResourceManager.GetString("AllDeleteInSystem_Confirm", resourceCulture); }
        }

        internal static string Com_Cancel
        {
            get { return ResourceManager.GetString("Com_Cancel", resourceCulture); }
        }

        internal static string Com_End
        {
            get { return ResourceManager.GetString("Com_End", resourceCulture); }
        }

        internal static string Com_Exist_Failed
        {
            get { return ResourceManager.GetString("Com_Exist_Failed", resourceCulture); }
        }

        internal static string Com_ExistRepeater_SerialID_Failed
        {
            get { return ResourceManager.GetString("Com_ExistRepeater_SerialID_Failed", resourceCulture); }
        }

        internal static string Com_Failed
        {
            get { return ResourceManager.GetString("Com_Failed", resourceCulture); }
        }

        internal static string Com_Max_Over_AllGroupCount
        {
            get { return ResourceManager.GetString("Com_Max_Over_AllGroupCount", resourceCulture); }
        }

        internal static string Com_Max_Over_AllGroupCount_Detail
        {
            get { return ResourceManager.GetString("Com_Max_Over_AllGroupCount_Detail", resourceCulture); }
        }

        internal static string Com_Max_Over_GroupCount
        {
            get { return ResourceManager.GetString("Com_Max_Over_GroupCount", resourceCulture); }
        }

        internal static string Com_Start
        {
            get { return ResourceManager.GetString("Com_Start", resourceCulture); }
        }

        internal static string ComTest_ToolTip
        {
            get { return ResourceManager.GetString("ComTest_ToolTip", resourceCulture); }
        }

        internal static string Connect_Dongle
        {
            get { return ResourceManager.GetString("Connect_Dongle", resourceCulture); }
        }

        internal static string DelAllData_ToolTip
        {
            get { return ResourceManager.GetString("DelAllData_ToolTip", resourceCulture); }
        }

        internal static string Delete_AllGroup_Confirm
        {
            get { return ResourceManager.GetString("Delete_AllGroup_Confirm", resourceCulture); }
        }

        internal static string Delete_Error_Name
        {
            get { return ResourceManager.GetString("Delete_Error_Name", resourceCulture); }
        }

        internal static string Delete_Parent_Confirm
        {
            get { return ResourceManager.GetString("Delete_Parent_Confirm", resourceCulture); }
        }

        public static string Delete_RemoteOrRepeater
        {
            get { return ResourceManager.GetString("Delete_RemoteOrRepeater", resourceCulture); }
        }

        internal static string DelRepeater_forRoute_ToolTip
        {
            get { return ResourceManager.GetString("DelRepeater_forRoute_ToolTip", resourceCulture); }
        }

        internal static string Dongle_Com_Error
        {
            get { return ResourceManager.GetString("Dongle_Com_Error", resourceCulture); }
        }

        internal static string Dongle_Error
        {
            get { return ResourceManager.GetString("Dongle_Error", resourceCulture); }
        }

        internal static string IniParent_Error
        {
            get { return ResourceManager.GetString("IniParent_Error", resourceCulture); }
        }

        internal static string InitDongleError
        {
            get { return ResourceManager.GetString("InitDongleError", resourceCulture); }
        }

        internal static string InitParent_End
        {
            get { return ResourceManager.GetString("InitParent_End", resourceCulture); }
        }

        internal static string Parent_RegistComError
        {
            get { return ResourceManager.GetString("Parent_RegistComError", resourceCulture); }
        }

        internal static string Regist_Parent_Confirm
        {
            get { return ResourceManager.GetString("Regist_Parent_Confirm", resourceCulture); }
        }

        internal static string Regist_Parent_Failed
        {
            get { return ResourceManager.GetString("Regist_Parent_Failed", resourceCulture); }
        }

        internal static string Regist_Parent_Succes
        {
            get { return ResourceManager.GetString("Regist_Parent_Succes", resourceCulture); }
        }

        internal static string Regist_Remote_Error
        {
            get { return ResourceManager.GetString("Regist_Remote_Error", resourceCulture); }
        }

        internal static string Regist_Remote_Explain
        {
            get { return ResourceManager.GetString("Regist_Remote_Explain", resourceCulture); }
        }

        internal static string Remote_Com_Error
        {
            get { return ResourceManager.GetString("Remote_Com_Error", resourceCulture); }
        }

        internal static string Remote_Find_Error
        {
            get { return ResourceManager.GetString("Remote_Find_Error", resourceCulture); }
        }

        internal static string Remote_Same_Error
        {
            get { return ResourceManager.GetString("Remote_Same_Error", resourceCulture); }
        }

        internal static string RemoteInfo_Error_Name
        {
            get { return ResourceManager.GetString("RemoteInfo_Error_Name", resourceCulture); }
        }

        internal static string Set_Same_GroupName
        {
            get { return ResourceManager.GetString("Set_Same_GroupName", resourceCulture); }
        }
    }
}
