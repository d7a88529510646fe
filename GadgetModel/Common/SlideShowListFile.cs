/*
 * Describes one entry of a slide show list as an index, an integer value and a name, through plain
 * properties with no validation.
 */
namespace ImageViewerClient.GadgetModel.Common
{
    /// <summary> 
    ///  ==========================================================
    /// |    SlideShowListFileクラス                              |
    /// |                       対応バージョン: DORLEVIO Ver2.2.0|  
    /// |                        更新日: 2014/07/01                |
    ///  ----------------------------------------------------------
    /// </summary>
    public class SlideShowListFile
    {
        #region メンバフィールド
        /// <summary>
        /// Both integers default to 0 and the name to null, and no member keeps the index in range
        /// or unique across entries.
        /// </summary>
        private int itemIndex;
        private int itemValue;
        private string itemName;
        #endregion

        #region プロパティ
        public int ItemIndex
        {
            get { return this.itemIndex; }
            set { this.itemIndex = value; }
        }
        public int ItemValue
        {
            get { return this.itemValue; }
            set { this.itemValue = value; }
        }
        public string ItemName
        {
            get { return this.itemName; }
            set { this.itemName = value; }
        }
        #endregion;
    }
}
