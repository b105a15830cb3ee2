/*
 * Holds one group's ID, name, frequency ID, attached DataInfo and a counter of remotes using the
 * group, and checks the name before it serves as a file name. ValidateName runs four checks in
 * order: empty, forbidden characters, full path length under the Documents folder, and a clash
 * with the reserved parent module name. It returns the localized message of the first check that
 * fails, or null, and IsValid is true only for null. Only GroupName raises PropertyChanged, so
 * bindings to the other properties are not refreshed when they change.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using RegistModel.Properties;

namespace RegistModel
{
    /// <summary>
    /// Store a file name information of a group information
    /// </summary>
    public class GroupData : INotifyPropertyChanged
    {
 
        private string _groupName;

        /// <summary>
        /// Default constructor GroupData
        /// </summary>
        public GroupData()
        {
            // The counter starts at zero; GroupFileDataCollection raises or lowers it by one per
            // add or delete for this GroupID.
            Group_RemoteCount = 0;//Init Count
        }

        /// <summary>
        ///Group ID
        /// </summary>
        public int GroupID { get; set; }
        /// <summary>
        /// Get or Set Group name
        /// </summary>
        /// 
        public string GroupName
        {
            get { return _groupName; }
            set
            {
                _groupName = value;
                OnPropertyChanged("GroupName");
            }
        }

        /// <summary>
        /// ToString read GroupField
        /// </summary>
        public override string ToString()
        {
            // A null name yields an empty string, so displays never receive null.
            return GroupName ?? string.Empty;
        }


        /// <summary>
        ///Frequency ID
        /// </summary>
        public int FreqID { get; set; }

        /// <summary>
        ///System data
        /// </summary>
        public DataInfo Data { get; set; }

        /// <summary>
        ///Group remote count
        /// </summary>
        public int Group_RemoteCount { get; set; }

        /// <summary>
        /// validate data
        /// </summary>
        public bool IsValid
        {
            get
            {
                if (this.ValidateName() == null)
                    return true;
                else
                    return false;
            }
        }

        #region INotifyPropertyChanged implementation

        /// <summary>
        /// event define PropertyChanged
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propertyName)
        {
            // The null check skips raising the event when no handler is attached.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

        /// <summary>
        /// Validate file name
        /// </summary>
        /// <param name="name">file name</param>
        public static bool IsValidateName(string name)
        {
            bool isValidate = true;
            // Null or empty is rejected here too, so the method gives a correct answer when called
            // on its own, outside ValidateName.
            if (name != null && name != "")
            {
                foreach (char charName in name)
                {
                    // The cases are the nine characters Windows forbids in file names, plus the
                    // comma; control characters such as tab are not checked.
                    switch (charName)
                    {
                        case '*': isValidate = false; break;
                        case '/': isValidate = false; break;
                        case '"': isValidate = false; break;
                        case '\\': isValidate = false; break;
                        case ',': isValidate = false; break;
                        case ':': isValidate = false; break;
                        case '?': isValidate = false; break;
                        case '<': isValidate = false; break;
                        case '>': isValidate = false; break;
                        case '|': isValidate = false; break;
                        default: break;
                    }

                    // Stops at the first forbidden character, e.g. for "a:b" the loop ends at ':'
                    // and 'b' is never examined.
                    if (isValidate == false)
                        break;
                }
            }
            else
                isValidate = false;

            return isValidate;
        }

        /// <summary>
        ///Check file name max length
        /// </summary>
        /// <param name="name">file name</param>
        public static bool IsNameMaxLength(string name)
        {
            // The path is the Documents folder, a backslash, the XmlSystemDir resource, another
            // backslash, then the name, with no extension added.
            string SystemDir = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\" + Strings.XmlSystemDir + @"\";
            string fullpath = SystemDir + name;
            // 260 is the classic Windows MAX_PATH, and the test is strict: with a 240-character
            // folder part, a 19-character name gives 259 and passes, while 20 gives 260 and fails.
            if (fullpath.Length < 260)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Check file name is SystemData
        /// </summary>
        /// <param name="name">file name</param>
        public static bool IsNameSystemData(string name)
        {
            bool isSystemData = false;
            // The == comparison is ordinal and case-sensitive against the resource value for the
            // current Strings culture, so a name that differs only in case passes.
            if (name == Strings.DefParentModuleName)
                isSystemData = true;
            return isSystemData;
        }


        /// <summary>
        /// Later checks assume a non-empty name, so the order matters; e.g. an empty name returns
        /// Input_Name_Mes without reaching the path-length check.
        /// </summary>
        public string ValidateName()
        {
            if (GroupName == null || GroupName.Length == 0)
            {
                return Strings.Input_Name_Mes;
            }
            else if (IsValidateName(GroupName) == false)//contains invalid chars
            {
                return Strings.Regist_Error_Name;
            }
            else if (IsNameMaxLength(GroupName) == false)
            {
                return Strings.Regist_Length_Error;
            }
            else if (IsNameSystemData(GroupName))
            {
                return Strings.RemoteInfo_Error_SystemName;
            }
            return null;
        }
    }
}
