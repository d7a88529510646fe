/*
 * Uploads image files, checks that they fit in the remaining album storage, and keeps a per-user
 * file of uploads that have not finished. The constructor copies connection settings from the
 * SettingFilesValue singleton into a private parameter object. The session id, user credentials,
 * balloon flag, notify icon and pending-upload list all live on the shared CurrentVariable
 * singleton, so these methods read and update state that other callers also see. The capacity
 * checks also go through the WipeConnectionParameter singleton: they raise its GetLatestCapFlag,
 * run a server request, and read its capacity container. writeUnUploadFile saves the shared
 * pending list, and getUnUpLoadFileInfo reads such a file back by field position.
 */
using ImageViewerClient.GadgetModel.Common;
using ImageViewerClient.GadgetModel.Const;
using ParameterInfo = ImageViewerClient.GadgetModel.Const.ParameterInfo;
using ImageViewerClient.GadgetModel.ConnectionHelper;
using ImageViewerClient.GadgetModel.Utility;
using log4net;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;

namespace ImageViewerClient.ViewerCommon.Controller
{
    /// <summary>
    /// 画像アップロード　制御用Controller
    /// </summary>
    public class ImageUploadController
    {
        /// <summary>
        /// ロガー インスタンス
        /// </summary>
        public static ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// アップヘルパ向けパラメータ情報
        /// </summary>
        private UpHelperConnectionParameter _uploadHelperParam;

        /// <summary>
        /// DialogResultプロパティ
        /// </summary>
        [TypeConverter(typeof(System.Windows.DialogResultConverter))]
        public bool? DialogResult { get; set; }

        /// <summary>
        /// 確認バルーン種別
        /// </summary>
        public enum ShowBalloonType
        {
            /// <summary>
            /// start and end show fixed messages from the message table; error shows the text the
            /// caller passes in.
            /// </summary>
            start,
            end,
            error,
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ImageUploadController()
        {
            //アップロードヘルパ用パラメータ情報
            this._uploadHelperParam = new UpHelperConnectionParameter();

            // The settings are read once here, so a controller keeps the values that were current
            // when it was built.
            this._uploadHelperParam.WipeVersion = SettingFilesValue.GetInstance.WipeVersion;
            this._uploadHelperParam.OperatorId = SettingFilesValue.GetInstance.OperatorId;
            this._uploadHelperParam.ClientID = SettingFilesValue.GetInstance.ClientID;
            this._uploadHelperParam.LocalId = SettingFilesValue.GetInstance.LocalId;
            this._uploadHelperParam.ClientVersion = SettingFilesValue.GetInstance.ClientVersion;
            this._uploadHelperParam.ClientName = SettingFilesValue.GetInstance.ClientName;
            this._uploadHelperParam.RetryCount = SettingFilesValue.GetInstance.RetryCount;
            this._uploadHelperParam.Retryinterval = SettingFilesValue.GetInstance.RetryInterval;
            this._uploadHelperParam.TimeoutTime = SettingFilesValue.GetInstance.TimeoutTime;
            this._uploadHelperParam.AppServerUrl = SettingFilesValue.GetInstance.AppServerUrl;

        }

        /// <summary>
        /// 確認バルーン表示メソッド
        /// </summary>
        /// <param name="showBalloon">確認バルーン種別</param>
        /// <param name="errorMessage">エラー時のメッセージ</param>
        public void ShowBalloon(ShowBalloonType showBalloon, string errorMessage)
        {
            logger.Info("ImageUploadController.ShowBalloon　Start");

            // When the flag is anything other than VISIBLE, no balloon is shown and only the start
            // and end log lines are written.
            if (BALLOON_VISIBLE_FLG.VISIBLE == CurrentVariable.GetInstance.BalloonVisibleFlg)
            {
                string title = string.Empty;

                string message = string.Empty;
                // An enum value outside the three cases leaves the message empty, and a balloon is
                // still shown with that empty text.
                switch (showBalloon)
                {
                    case ShowBalloonType.start:
                        {
                            message = Messages.GetInstance.getMessage("ASU-ASC-003-004");
                            break;
                        }
                    case ShowBalloonType.end:
                        {
                            message = Messages.GetInstance.getMessage("ASU-ASC-003-005");
                            break;
                        }
                    case ShowBalloonType.error:
                        {
                            message = errorMessage;
                            break;
                        }
                }
                CurrentVariable.GetInstance.NotifyIcon.BalloonTipText = message;
                // ShowedBalloon comes from the settings and is passed as the balloon's display
                // timeout.
                CurrentVariable.GetInstance.NotifyIcon.ShowBalloonTip(SettingFilesValue.GetInstance.ShowedBalloon);
            }
            logger.Info("ImageUploadController.ShowBalloon　End");
        }

        /// <summary>
        /// 画像アップロードを制御
        /// </summary>
        /// <param name="upHelperConnectionHelper">ConnectionHelper.UpHelperConnectionHelper</param>
        /// <param name="albumId"></param>
        /// <param name="upLoadFile">画像ファイルパス</param>
        /// <returns></returns>
        public int executeImageUpload(UpHelperConnectionHelper upHelperConnectionHelper, string albumId, string upLoadFile)
        {
            logger.Info("ImageUploadController.executeImageUpload　Start");

            // This default is always overwritten by the helper's return value, so the caller gets
            // the helper's result code unchanged.
            int wipeResult = WIPE_RESULT_CODES.FATAL_ERROR;
            
            string i_SessionId = string.Empty;

            logger.Debug("ConnectionHelper.ImageUpload を実行します");
            logger.Debug("appPostUrl:" + this._uploadHelperParam.AppServerUrl);
            logger.Debug("userId:" + CurrentVariable.GetInstance.UserInfo.UserID);
            logger.Debug("password:********");
            logger.Debug("i_SessionId:" + i_SessionId);
            logger.Debug("albumId:" + albumId);
            logger.Debug("imagePath:" + upLoadFile);

            // The current session id is sent, and the id the call hands back replaces it, so the
            // next upload reuses it. None comes back on a timeout or connection error; the current
            // id is kept then.
            wipeResult = upHelperConnectionHelper.ImageUpload(
                        this._uploadHelperParam.AppServerUrl,
                        CurrentVariable.GetInstance.UserInfo.UserID, 
                        CurrentVariable.GetInstance.UserInfo.Password,
                        CurrentVariable.GetInstance.CurrentSessionId, 
                        albumId,
                        upLoadFile,
                        out i_SessionId);

            // Both null and an empty string keep the current session id.
            if(!string.IsNullOrEmpty(i_SessionId))
                CurrentVariable.GetInstance.CurrentSessionId = i_SessionId;

            logger.Info("ImageUploadController.executeImageUpload　End");

            return wipeResult;
        }

        /// <summary>
        /// アルバムの空き容量チェック
        /// </summary>
        /// <param name="lstAddUnUpLoad">一時DL済み画像情報リスト</param>
        /// <returns>判定</returns>
        public bool CheckEnableCapacity(List<UnUpLoadFile> lstAddUnUpLoad)
        {
            logger.Info("ImageUploadController.CheckEnableCapacity　Start");

            //空き容量(アルバムから取得してきた値)とアップロード画像サイズ合計の比較結果
            bool ret = false;
            // The sum is kept as a long so that many large files do not overflow an int.
            long mergeFileSize = 0L;
            long albumFreeSpace = 0L;
            int wipeResult = WIPE_RESULT_CODES.FATAL_ERROR;

            // A null list adds nothing, so only the shared pending list is counted.
            if (null != lstAddUnUpLoad)
            {
                for (int i = 0; i < lstAddUnUpLoad.Count; i++)
                {
                    mergeFileSize += lstAddUnUpLoad[i].FileSize;
                }
            }

            // The lock covers only the loop that follows, so the shared list cannot change while
            // other code that locks the same object is also running.
            lock (CurrentVariable.GetInstance.LstUnUploadFileInfo)
            for (int i = 0; i < CurrentVariable.GetInstance.LstUnUploadFileInfo.Count; i++)
            {
                mergeFileSize += CurrentVariable.GetInstance.LstUnUploadFileInfo[i].FileSize;
            }

            //アルバム容量取得処理を行い、③(AlbumCapacity)に結果を格納する
            //④アルバム情報④取得処理（リトライありの処理結果） を実行する。
            WipeConnectionParameter.GetInstance.GetLatestCapFlag = true;
            // The free space below is worked out from WipeUserCapacityContainer only when this
            // request returns NO_ERROR.
            wipeResult = new WipeConnectionController().DoWIPEConnection(WIPE_CONNECTION_HELPER_NO.GET_ALBUM_LIST_AND_USER_CAPACITY);
            if (WIPE_RESULT_CODES.NO_ERROR.Equals(wipeResult))
            {
                WipeConnectionParameter.GetInstance.GetLatestCapFlag = false;
                // Example: a capacity of 1000 with 700 used leaves 300 free; new files of 200 and
                // pending files of 150 add up to 350, so the check returns false. If the space
                // equals the total, the files count as fitting.
                albumFreeSpace = WipeConnectionParameter.GetInstance.WipeUserCapacityContainer.StorageCapacity
                    - WipeConnectionParameter.GetInstance.WipeUserCapacityContainer.StorageUsed;

                ret = albumFreeSpace >= mergeFileSize;
            }

            logger.Info("ImageUploadController.CheckEnableCapacity　End");

            // Any failed request returns false, the same result as too little space, so the caller
            // cannot tell the two apart.
            return ret;
        }

        /// <summary>
        /// アルバムの空き容量チェック（非同期での通信処理の実行）
        /// </summary>
        /// <param name="lstAddUnUpLoad">一時DL済み画像情報リスト</param>
        /// <param name="wipeResult">WIPE通信の結果</param>
        /// <returns>判定</returns>
        public bool CheckEnableCapacityAsync(List<UnUpLoadFile> lstAddUnUpLoad, out int wipeResult)
        {
            // Does the same work as CheckEnableCapacity but uses the async request and passes out
            // its result code, so the caller can tell a failed request apart from too little
            // space.
            logger.Info("ImageUploadController.CheckEnableCapacityAsync　Start");

            //空き容量(アルバムから取得してきた値)とアップロード画像サイズ合計の比較結果
            bool ret = false;
            long mergeFileSize = 0L;
            long albumFreeSpace = 0L;
            
            if (null != lstAddUnUpLoad)
            {
                for (int i = 0; i < lstAddUnUpLoad.Count; i++)
                {
                    mergeFileSize += lstAddUnUpLoad[i].FileSize;
                }
            }

            lock (CurrentVariable.GetInstance.LstUnUploadFileInfo)
            for (int i = 0; i < CurrentVariable.GetInstance.LstUnUploadFileInfo.Count; i++)
            {
                mergeFileSize += CurrentVariable.GetInstance.LstUnUploadFileInfo[i].FileSize;
            }
            
            //アルバム容量取得処理を行い、③(AlbumCapacity)に結果を格納する
            //④アルバム情報④取得処理（リトライありの処理結果） を実行する。
            WipeConnectionParameter.GetInstance.GetLatestCapFlag = true;
            // wipeResult is returned to the caller as is, even when the request fails and the
            // method returns false.
            wipeResult = new WipeConnectionController().DoWIPEConnectionAsync(WIPE_CONNECTION_HELPER_NO.GET_ALBUM_LIST_AND_USER_CAPACITY);

            if (WIPE_RESULT_CODES.NO_ERROR.Equals(wipeResult))
            {
                WipeConnectionParameter.GetInstance.GetLatestCapFlag = false;
                albumFreeSpace = WipeConnectionParameter.GetInstance.WipeUserCapacityContainer.StorageCapacity
                    - WipeConnectionParameter.GetInstance.WipeUserCapacityContainer.StorageUsed;

                ret = albumFreeSpace >= mergeFileSize;
            }

            logger.Info("ImageUploadController.CheckEnableCapacityAsync　End");
            
            return ret;
        }


        /// <summary>
        /// アップロード未了ファイル情報を取得
        /// </summary>
        /// <param name="UnUploadFileName">アップロード未了ファイル名</param>
        /// <returns></returns>
        public List<UnUpLoadFile> getUnUpLoadFileInfo(string UnUploadFileName)
        {
            logger.Info("ImageUploadController.getUnUpLoadFileInfo　Start");

            List<UnUpLoadFile> lstUnUpLoadFile = new List<UnUpLoadFile>();

            // A file that does not exist gives an empty list, not an error.
            if (File.Exists(UnUploadFileName))
            {
                using (StreamReader sr = new StreamReader(UnUploadFileName))
                {
                    string line;
                    while (null != (line = sr.ReadLine()))
                    {
                        // Each line becomes one entry in the order AlbumId, UpLoadFile, FileSize,
                        // CreateDateTime, the order writeUnUploadFile writes them in.
                        string[] unUploadFile = line.Split(GadgetModel.Utility.Utility.DELIMITER_CHARS);
                        //要素数4決め打ちで取得
                        if (unUploadFile.Length.Equals((int)ParameterInfo.RCD4))
                        {
                            // Lines with any other field count are skipped without logging.
                            UnUpLoadFile unUploadInfo = new UnUpLoadFile();
                            unUploadInfo.AlbumId = unUploadFile[0];
                            unUploadInfo.UpLoadFile = unUploadFile[1];
                            int fileSize = 0;
                            bool bRet = false;
                            // A size that is not a number or is outside the Int32 range leaves
                            // FileSize unset, and the entry is still added.
                            bRet = Int32.TryParse(unUploadFile[2], out fileSize);
                            if (bRet)
                            {
                                unUploadInfo.FileSize = fileSize;
                            }
                            DateTime createDt = DateTime.Now;
                            // TryParse overwrites createDt even when it fails, so the DateTime.Now
                            // start value is never used; a bad date leaves CreateDateTime unset.
                            bRet = DateTime.TryParse(unUploadFile[3], out createDt);
                            if (bRet)
                            {
                                unUploadInfo.CreateDateTime = createDt;
                            }
                            lstUnUpLoadFile.Add(unUploadInfo);
                        }
                    }
                }
            }

            logger.Info("ImageUploadController.getUnUpLoadFileInfo　End");

            return lstUnUpLoadFile;
        }

        /// <summary>
        /// アップロード未了ファイルに保存する
        /// </summary>
        public void writeUnUploadFile()
        {
            logger.Info("ImageUploadController.writeUnUploadFile　Start");
            
            //アップロード状態
            CurrentVariable.GetInstance.ImageUploadInfo.ImageUploadStatus = (int)ParameterInfo.FLAG_UPLOAD_FAIL;

            // The path is built per user as folder + "/" + user id + extension, so each user has
            // one pending-upload file.
            CurrentVariable.GetInstance.ImageUploadInfo.UnUploadFile =
                    CurrentVariable.GetInstance.ImageUploadInfo.UnUploadFolder    + "/" +
                    CurrentVariable.GetInstance.UserInfo.UserID                   +
                    CurrentVariable.GetInstance.ImageUploadInfo.UnUploadExtension;

            // The false argument overwrites the file, so afterwards it holds exactly the current
            // pending list.
            using (StreamWriter sw = new StreamWriter(CurrentVariable.GetInstance.ImageUploadInfo.UnUploadFile, false))
            {
                for (int i = 0; i < CurrentVariable.GetInstance.LstUnUploadFileInfo.Count; i++)
                {
                    // The date is written with the default DateTime text form, and
                    // getUnUpLoadFileInfo reads it back with DateTime.TryParse.
                    sw.WriteLine(CurrentVariable.GetInstance.LstUnUploadFileInfo[i].AlbumId + "," +
                                 CurrentVariable.GetInstance.LstUnUploadFileInfo[i].UpLoadFile + "," +
                                 CurrentVariable.GetInstance.LstUnUploadFileInfo[i].FileSize + "," +
                                 CurrentVariable.GetInstance.LstUnUploadFileInfo[i].CreateDateTime);
                }
            }

            CurrentVariable.GetInstance.ImageUploadInfo.ImageUploadStatus = (int)ParameterInfo.FLAG_UPLOAD_FAIL;

            logger.Info("ImageUploadController.writeUnUploadFile　End");
        }

    }
}
