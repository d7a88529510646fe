/*
 * Small conversion helpers: build a bitmap from a URL string, read "1" as true, write a bool as
 * text, and trim trailing full-width spaces.
 */
using System;
using System.Reflection;

using System.Windows.Media.Imaging;

using log4net;

namespace ImageViewerClient.GadgetModel.Utility
{
    public class Utility
    {
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public static char[] DELIMITER_CHARS = new char[] { ',' };

        public BitmapImage SourceByURL(string url)
        {
            if (string.IsNullOrEmpty(url))
            {
                return null;
            }
            else
            {
                logger.Debug("画像：" + url + "を生成します。");
                // A relative or malformed URL makes the Uri constructor throw.
                return new BitmapImage(new Uri(url));
            }
        }

        public bool GetBoolTyle(string value)
        {
            if(null == value) throw new ArgumentNullException("value");
            // Any other text, including "true" or "0", gives false.
            return "1".Equals(value);
        }

        public string GetBoolString(bool value){
            string result = "false";
            if(value){
                result = "true";
            }
            return result;
        }
        
        public string TrimDoubleByteSpace(string value){
            string result = null;
            // Only trailing U+3000 ideographic spaces are removed; a null value throws.
            result = value.TrimEnd('\u3000');
            return result;
        }
    }
}
