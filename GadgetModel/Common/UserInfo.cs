/*
 * Holds one user's account details: a save flag, the current ID and password, and the ID and
 * password from before a change. Each property reads and writes its own field directly, so nothing
 * is checked or derived here.
 */
namespace ImageViewerClient.GadgetModel.Common
{
    /// <summary>
	/// ユーザ情報
    /// </summary>
    public class UserInfo
    {
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UserInfo()
        {
        }
        #endregion

        #region メンバ変数
        /// <summary>保存フラグ</summary>
        private int saveFlg;
        /// <summary>ID</summary>
        private string userID;
        /// <summary>パスワード</summary>
		private string password;
		/// <summary>変更前ID</summary>
		private string preUserID;
        /// <summary>変更前パスワード</summary>
        private string prePassword;
		#endregion

		#region プロパティ
		/// <summary>
		/// 保存フラグの取得／追加
		/// </summary>
		public int SaveFlg
		{
			get { return saveFlg; }
			// Any int is stored as given; no range limits the flag's value.
			set { saveFlg = value; }
		}

		/// <summary>
		/// ユーザIDの取得／追加
		/// </summary>
		public string UserID
		{
			get { return userID; }
			// Setting UserID leaves PreUserID untouched, so the caller must copy the old value
			// across itself before changing the ID.
			set { userID = value; }
		}

		/// <summary>
		/// パスワードの取得／追加
		/// </summary>
		public string Password
		{
			get { return password; }
			set { password = value; }
		}

		/// <summary>
		/// 変更前ユーザIDの取得／追加
		/// </summary>
		public string PreUserID
		{
			get { return preUserID; }
			set { preUserID = value; }
		}

        /// <summary>
        /// 変更前パスワードの取得／追加
        /// </summary>
        public string PrePassword
        {
            get { return prePassword; }
            // A password that has not been assigned stays null, like every other string field
            // here.
            set { prePassword = value; }
        }
		#endregion
    }
}
