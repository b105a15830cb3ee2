/*
 * Keeps a single flag string in settings.xml under the system directory: WriteXml replaces the
 * file with one RegistExplainConfirm element, and ReadXml returns that element's text, or "0" when
 * the file or element is absent.
 */
using System.Xml;
using System.IO;

namespace RegistModule.Helper
{
    class SettingXml
    {
        private string _filename;

        /// <summary>
        /// SettingXmlコンストラクタ
        /// </summary>
        public SettingXml()
        {
            string dir = MyCommonUty.GetCurrentSystemDir("FenteVia Corp\\RTR300\\RTR322");
            _filename = dir + "\\settings.xml";
        }

        /// <summary>
        /// settings.xml の書き込み
        /// </summary>
        /// <param name="flag">親機登録完了フラグ(0 or 1)</param>
        public void WriteXml(string flag)
        {
            // An existing settings.xml is overwritten, so only the latest flag is kept.
            XmlTextWriter writer = new XmlTextWriter(_filename, null);

            writer.WriteStartDocument();

            writer.WriteStartElement("RegistExplainConfirm");
            writer.WriteString(flag);
            writer.WriteEndElement();

            writer.WriteEndDocument();
            writer.Close();
        }

        /// <summary>
        /// settings.xml の読み込み
        /// </summary>
        public string ReadXml()
        {
            string retFlag = "0";
            XmlTextReader reader = new XmlTextReader(_filename);
            // A null resolver keeps the reader from fetching external resources referenced by the
            // document.
            reader.XmlResolver = null;

            if (File.Exists(_filename))
            {
                //要素の中から<RegistExplainConfirm>タグを探す
                while (reader.Read())
                {
                    reader.MoveToElement();
                    if (reader.Name == "RegistExplainConfirm")
                    {
                        // Moves from the start tag to its text node so that Value holds the flag;
                        // the first matching element wins.
                        reader.Read();
                        retFlag = reader.Value;
                        break;
                    }
                }
            }

            reader.Close();
            return retFlag;
        }

    }
}
