/*
 * Base record for a named unit with its DataInfo IDs, exposing change notification and the same
 * name checks as GroupData. ValidateName checks, in order, that Name is non-empty, contains none
 * of ten forbidden characters, fits a 260-character path under the Documents folder, and differs
 * from the reserved parent module name. It returns the localized message of the first failure, or
 * null. The messages come from the shared static Strings resource, whose culture is set by the
 * CultureInfo constructor and by ChangeCulture for every user of Strings at once, not per
 * instance.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Windows.Media.Effects;
using RegistModel.Properties;
using System.Globalization;

namespace RegistModel
{
    public class RemoteData : INotifyPropertyChanged,IDataErrorInfo 
    {
        #region Private Field
        private string _name;     
        /// <summary>
        /// Defaults to true; ParentData and RepeaterData set it to false in their constructors.
        /// </summary>
        private bool _isRemote = true;
        private DataInfo _dataInfo;

        #endregion

        /// <summary>
        /// Default constructor RemoteData
        /// </summary>
        public RemoteData()
        {
            // Data starts as a new DataInfo with zero IDs, so lookups such as GetRemoteAddrID can
            // read Data.AddrID without a null check unless a caller later assigns null.
            Data = new DataInfo();
        }

        /// <summary>
        /// Constructor RemoteData with culture
        /// </summary>
        public RemoteData(CultureInfo culture)
        {
            Data = new DataInfo();
            // A null culture leaves Strings.Culture unchanged; ParentData and RepeaterData always
            // pass null.
            if(culture != null)
                Strings.Culture = culture;
        }

        /// <summary>
        /// Get or Set Name
        /// </summary>
        public string Name
        {
            get { return _name; }
            set
            {
                _name = value;
                OnPropertyChanged("Name");
            }
        }

        /// <summary>
        /// ToString display Name
        /// </summary>
        public override string ToString()
        {
            return Name ?? string.Empty;
        }

        /// <summary>
        ///Get or Set IsRemote
        /// </summary>
        public bool IsRemote
        {
            get{return _isRemote;}
            // Unlike Name and Data, IsRemote raises no PropertyChanged.
            set{ _isRemote = value;}
        }

        /// <summary>
        /// GetSet Data 
        /// </summary>
        public DataInfo Data
        {
            get { return _dataInfo; }
            set
            {
                _dataInfo = value;
                OnPropertyChanged("Data");
            }
        }

        /// <summary>
        /// Validate data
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
        /// define event PropertyChanged
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propertyName)
        {
            // Skips raising the event when no handler is attached.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

        #region IDataErrorInfo implementation

        string IDataErrorInfo.Error
        {
            get { return null; }
        }

        string IDataErrorInfo.this[string propertyName]
        {
            get { return null; }
        }
        #endregion

        /// <summary>
        /// Validate file name
        /// </summary>
        /// <param name="name">file name</param>
        public static bool IsValidateName(string name)
        {
            bool isValidate = true;
            // Null or empty fails here as well, so the method gives a correct answer when used
            // apart from ValidateName.
            if (name != null && name != "")
            {
                foreach (char charName in name)
                {
                    // Nine of the cases are the characters Windows forbids in file names; the
                    // tenth is the comma. Control characters are not checked.
                    switch (charName)
                    { 
                        case '*' : isValidate = false; break;
                        case '/' : isValidate = false; break;
                        case '"' : isValidate = false; break;
                        case '\\': isValidate = false; break;
                        case ',' : isValidate = false; break;
                        case ':' : isValidate = false; break;
                        case '?' : isValidate = false; break;
                        case '<' : isValidate = false; break;
                        case '>' : isValidate = false; break;
                        case '|' : isValidate = false; break;
                        default: break;        
                    }

                    // Ends the scan at the first hit, e.g. "x|y" fails on '|' and 'y' is never
                    // read.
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
            // The name is appended to the Documents folder, a backslash, the XmlSystemDir resource
            // and another backslash; no extension is counted.
            string SystemDir = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\" + Strings.XmlSystemDir + @"\";
            string fullpath = SystemDir + name;
            // Strict limit: with a 250-character folder part, a 9-character name gives 259 and
            // passes, while a 10-character name gives 260 and fails.
            if(fullpath.Length < 260)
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
            // Ordinal, case-sensitive match against the resource string for the current Strings
            // culture, so changing the culture changes which name is reserved.
            if (name == Strings.DefParentModuleName)
                isSystemData = true;
            return isSystemData;
        }

        /// <summary>
        /// Validate Name
        /// </summary>
        public string ValidateName()
        {
            // Order matters because later checks assume a non-empty name; e.g. "a*b" returns
            // Regist_Error_Name and never reaches the length or reserved-name checks.
            if (Name == null || Name.Length == 0)
            {
                return Strings.Input_Name_Mes;
            }
            else if (IsValidateName(Name) == false)//contains invalid chars
            {
                return Strings.Regist_Error_Name;
            }
            else if (IsNameMaxLength(Name) == false)
            { 
                return Strings.Regist_Length_Error;
            }
            else if (IsNameSystemData(Name))
            {
                return Strings.RemoteInfo_Error_SystemName;
            }
            return null;
        }

        /// <summary>
        /// Change Culture
        /// </summary>
        /// <param name="culture">Culture</param>
        public void ChangeCulture(CultureInfo culture)
        {
            // Sets the culture for all Strings lookups in the process, so later messages from
            // every RemoteData and GroupData use it.
            Strings.Culture = culture;
        }
    }
}
