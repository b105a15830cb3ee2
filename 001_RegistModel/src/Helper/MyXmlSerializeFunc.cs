using System;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using Tools322;

namespace RegistModel.Helper
{
    /// <summary>
    /// This Class SetObject System Xml or GetObject System Xml(Serialize or DeSerialize)
    /// </summary>
    public class MyXmlSerializeFunc<MyType>
    {
        private string _filename;//File full path name
        private Tool tool = new Tool();

        /// <summary>
        /// default Constructor
        /// </summary>
        public MyXmlSerializeFunc(string filename)
        {
            _filename = filename;//Get File name infomation
        }

        /// <summary>
        /// Get Object from System path 
        /// </summary>
        public object GetXMLObject()
        {
            XmlSerializer bf = new XmlSerializer(typeof(MyType));//welcom serialize
            try
            {
                // Returns null for a missing file, an empty file, or any read or parse error, so
                // null never says which.
                if (File.Exists(_filename))
                {
                    using (StreamReader sr = new StreamReader(_filename))
                    {
                        if (sr != null && sr.BaseStream.Length > 0)
                        {
                            XmlReaderSettings settings = new XmlReaderSettings();
                            // DTDs are refused and no resolver is set, so external entities are
                            // never fetched.
                            settings.DtdProcessing = DtdProcessing.Prohibit;
                            settings.XmlResolver = null;
                            MyType setupData = (MyType)bf.Deserialize(XmlReader.Create(sr, settings));
                            sr.Close();
                            return setupData;
                        }
                        else
                            return null;
                    }
                }
                else
                    return null;

            }
            catch
            {
                return null;
            }
            
            
        }

        /// <summary>
        /// Seta Object to System path 
        /// </summary>
        /// <param name="t">Object Data</param>
        public void SetXMLObject(MyType t)
        {
            XmlSerializer bf = new XmlSerializer(typeof(MyType));//welcom serialize
            // Write errors reach the caller, so a failed save is never taken for a saved one.
            // FileMode.Create overwrites any existing file.
            using (Stream fileStream = new FileStream(_filename, FileMode.Create))//creat FileStream file name path
            using (XmlWriter writer = new XmlTextWriter(fileStream, Encoding.UTF8))//creat XML file type
            {
                //serialize object <<<<<<<<<<<
                bf.Serialize(writer, t);
            }

            // Reached only after the write closed without error, so a failed write makes no
            // backup. A failed backup leaves the saved file as it is.
            try
            {
                tool.MakeBackupXmlDataSystem();
            }
            catch
            { }
        }
    }
}
