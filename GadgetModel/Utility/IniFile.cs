using System;
using System.IO;
using System.Text;

namespace ImageViewerClient.GadgetModel.Utility
{
    /// <summary>
    /// INIファイル読込クラス
    /// Reads "[section]" and "key=value" lines. Section and key names match without regard to
    /// case; a file without a BOM is read as Shift_JIS, as the Windows INI API reads it on a
    /// Japanese system.
    /// </summary>
    public class IniFile
    {
        /// <summary>INIファイルのパス</summary>
        private string path;

        public IniFile(string path)
        {
            this.path = path;
        }

        /// <summary>
        /// 値の読込。ファイルまたはキーが無い場合は空文字を返す
        /// </summary>
        public string IniReadValue(string section, string key)
        {
            if (!File.Exists(path))
            {
                return string.Empty;
            }
            bool inSection = false;
            using (StreamReader sr = new StreamReader(path, Encoding.GetEncoding("Shift_JIS"), true))
            {
                string line;
                while ((line = sr.ReadLine()) != null)
                {
                    line = line.Trim();
                    if (line.StartsWith("[") && line.EndsWith("]"))
                    {
                        inSection = string.Equals(line.Substring(1, line.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase);
                    }
                    else if (inSection && !line.StartsWith(";") && line.IndexOf('=') > 0
                        && string.Equals(line.Substring(0, line.IndexOf('=')).Trim(), key, StringComparison.OrdinalIgnoreCase))
                    {
                        return line.Substring(line.IndexOf('=') + 1).Trim();
                    }
                }
            }
            return string.Empty;
        }
    }
}
