/*
 * Writes account and proxy settings into the XML file at
 * CurrentVariable.GetInstance.UserSettingsFile. Account and NetWork each choose the values to
 * store, load the file into an XmlDocument, replace each element through UpDateXmlNode, and save.
 * The file is written only when it exists and the USER_SETTINGS resource is found. NetWork updates
 * the in-memory ProxyInfo before that check, so memory changes even when nothing is written.
 * Passwords are stored as SecretCode.EncryptString output under USRFILE_KEYS.SECRET_CODE_PASSWORD.
 */
using System.Xml;
using System.Windows.Data;
using System.Windows;
using ImageViewerClient.GadgetModel.Common;
using ImageViewerClient.GadgetModel.Const;
using System.IO;
using log4net;
using System.Reflection;

namespace ImageViewerClient.GadgetModel.Utility
{
    public class UpDate_GlobalValues_UserSettings
    {
        // ログ出力用
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// ユーザ/パスワード情報保存/更新処理
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="password"></param>
        /// <param name="savedFlg"></param>
        public void Account(string userId, string password, bool savedFlg)
        {
            // 開始ログ出力
            logger.Info("UpDate_GlobalValues_UserSettings.Account　Start");

            // The branch below sets all three before anything is written.
            string xmlUserId = null, xmlPassword = null, xmlSavedFlg = null;

            // 保存/更新対象ファイル.xmlの存在チェック
            if (File.Exists(CurrentVariable.GetInstance.UserSettingsFile))
            {
                // リソースから取得する
                XmlDataProvider wMyDP =
                (XmlDataProvider)Application.Current.FindResource(USRFILE_KEYS.USER_SETTINGS);
                // The resource only has to be present; its data is not used, because the file is
                // loaded from disk below.
                if (! (wMyDP == null))
                {
                    // ユーザ情報の保存/未保存チェック
                    if (savedFlg)
                    {
                        // SaveFlg changes in memory before the file is loaded, so it stays changed
                        // even if Load or Save throws.
                        CurrentVariable.GetInstance.UserInfo.SaveFlg
                        = USER_ACCOUNT_SAVE.SAVE;
                        
                        xmlUserId = userId;
                        // EncryptString converts its input to UTF-8 first, so a null password
                        // fails here.
                        xmlPassword = SecretCode.EncryptString(password,USRFILE_KEYS.SECRET_CODE_PASSWORD);
                        xmlSavedFlg = USER_ACCOUNT_SAVE.SAVE.ToString();
                    }
                    else
                    {
                        CurrentVariable.GetInstance.UserInfo.SaveFlg
                        = USER_ACCOUNT_SAVE.NOT_SAVE;

                        xmlUserId = string.Empty;
                        // In the not-saved case, the user ID and password elements get empty text
                        // that is not encrypted, and SavePassword becomes "0".
                        xmlPassword = string.Empty;
                        xmlSavedFlg = USER_ACCOUNT_SAVE.NOT_SAVE.ToString();
                    }

                    XmlDocument wXmlDoc = new XmlDocument();
                    // The file is reloaded on every call, so the three updates apply to what is on
                    // disk now and are saved in one Save.
                    wXmlDoc.Load(CurrentVariable.GetInstance.UserSettingsFile);
                    XmlNode wRootNode = wXmlDoc.DocumentElement;

                    UpDateXmlNode(wXmlDoc,USRFILE_KEYS.ACCOUNT_USER_ID,xmlUserId);
                    UpDateXmlNode(wXmlDoc,USRFILE_KEYS.ACCOUNT_PASSWORD,xmlPassword);
                    UpDateXmlNode(wXmlDoc,USRFILE_KEYS.ACCOUNT_SAVE_PASSWORD,xmlSavedFlg);
                    
                    wXmlDoc.Save(CurrentVariable.GetInstance.UserSettingsFile);
                }
            }

            // 終了ログ出力
            logger.Info("UpDate_GlobalValues_UserSettings.Account　End");	
        }

        /// <summary>
        /// With useFlg false, host, intPort, id and password are ignored and the proxy fields are
        /// cleared.
        /// </summary>
        public void NetWork(bool useFlg,string host, int intPort, string id, string password)
        {            
            // 開始ログ出力
            logger.Info("UpDate_GlobalValues_UserSettings.NetWork　Start");

            // プロキシ情報
            if (useFlg)
            {
                CurrentVariable.GetInstance.ProxyInfo.NetHost = host;
                CurrentVariable.GetInstance.ProxyInfo.NetPort = intPort;
                CurrentVariable.GetInstance.ProxyInfo.NetID = id;
                CurrentVariable.GetInstance.ProxyInfo.NetPW = password ?? string.Empty;
                CurrentVariable.GetInstance.ProxyInfo.UseFlg = PROXY_USE_FLG.USE;
                // This copies the values just assigned, so PreviousHost and PreviousPort equal the
                // new host and port.
                CurrentVariable.GetInstance.ProxyInfo.PreviousHost = CurrentVariable.GetInstance.ProxyInfo.NetHost;
                CurrentVariable.GetInstance.ProxyInfo.PreviousPort = CurrentVariable.GetInstance.ProxyInfo.NetPort;
            }
            else
            {
                CurrentVariable.GetInstance.ProxyInfo.NetHost = null;
                CurrentVariable.GetInstance.ProxyInfo.NetPort = 0;
                CurrentVariable.GetInstance.ProxyInfo.NetID = string.Empty;
                CurrentVariable.GetInstance.ProxyInfo.NetPW = string.Empty;
                CurrentVariable.GetInstance.ProxyInfo.UseFlg = PROXY_USE_FLG.NOT_USE;
                // This runs after the clearing, so PreviousHost becomes null and PreviousPort
                // becomes 0.
                CurrentVariable.GetInstance.ProxyInfo.PreviousHost = CurrentVariable.GetInstance.ProxyInfo.NetHost;
                CurrentVariable.GetInstance.ProxyInfo.PreviousPort = CurrentVariable.GetInstance.ProxyInfo.NetPort;
            }
                    
            // 保存/更新対象ファイル.xmlの存在チェック
            if (File.Exists(CurrentVariable.GetInstance.UserSettingsFile))
            {
                // リソースから取得する
                XmlDataProvider wMyDP =
                (XmlDataProvider)Application.Current.FindResource(USRFILE_KEYS.USER_SETTINGS);
                if (!(wMyDP == null))
                {
                    XmlDocument wXmlDoc = new XmlDocument();
                    wXmlDoc.Load(CurrentVariable.GetInstance.UserSettingsFile);
                    XmlNode wRootNode = wXmlDoc.DocumentElement;

                    // プロキシ情報更新
                    UpDateXmlNode(wXmlDoc,USRFILE_KEYS.NET_HOST,CurrentVariable.GetInstance.ProxyInfo.NetHost);
                    UpDateXmlNode(wXmlDoc, USRFILE_KEYS.NET_PORT, CurrentVariable.GetInstance.ProxyInfo.NetPort.ToString());
                    UpDateXmlNode(wXmlDoc, USRFILE_KEYS.NET_ID, CurrentVariable.GetInstance.ProxyInfo.NetID);
                    // NetPW is never null at this point, because of the ?? above or the
                    // string.Empty assignment. An empty password is therefore still stored as a
                    // 24-character Base64 block.
                    UpDateXmlNode(wXmlDoc, USRFILE_KEYS.NET_PW, SecretCode.EncryptString(CurrentVariable.GetInstance.ProxyInfo.NetPW, USRFILE_KEYS.SECRET_CODE_PASSWORD));
                    // UseFlg is written as "1" or "0".
                    UpDateXmlNode(wXmlDoc, USRFILE_KEYS.NET_USE_FLG, CurrentVariable.GetInstance.ProxyInfo.UseFlg.ToString());

                    wXmlDoc.Save(CurrentVariable.GetInstance.UserSettingsFile);
                }
            }
            // 終了ログ出力
            logger.Info("UpDate_GlobalValues_UserSettings.NetWork　End");
        }
        /// <summary>
        /// UserSettings.xmlの任意のNode値を更新します。
        /// </summary>
        /// <param name="xmlDoc">最初の要素を取得するXmlDocument</param>
        /// <param name="TagName">Nodeを更新するエレメント名</param>
        /// <param name="newText">更新するNode値</param>
        public void UpDateXmlNode(XmlDocument xmlDoc, string TagName, string newText)
        {
            // 開始ログ出力
            logger.Info("UpDate_GlobalValues_UserSettings.UpDateXmlNode　Start");

            XmlNode wRootNode = xmlDoc.DocumentElement;
            // GetElementsByTagName searches the whole tree in document order, so the first
            // matching element anywhere is chosen. With no match, Item(0) returns null.
            XmlNode xGetNode = xmlDoc.GetElementsByTagName(TagName).Item(0);

            // 更新情報書込
            XmlElement newElement = xmlDoc.CreateElement(TagName);
            newElement.InnerText = newText;
            // When xGetNode is null, InsertBefore appends to the root, so a missing element is
            // created. Otherwise the new element takes the old element's place. The old element
            // must be a direct child of the root, or InsertBefore throws ArgumentException.
            wRootNode.InsertBefore(newElement, xGetNode);
            if (xGetNode != null)
            {
                // Because the old element is replaced rather than having its text set, any
                // attributes or child elements it had are dropped.
                wRootNode.RemoveChild(xGetNode);
            }

            // 終了ログ出力
            logger.Info("UpDate_GlobalValues_UserSettings.UpDateXmlNode　End");	
        }
    }
}
