/*
 * Loads message texts keyed by code from an XML file named in the app settings into one lazily
 * created shared instance. It returns those texts by code, either as stored or filled in with
 * String.Format arguments. It also shows WPF message boxes captioned with the configured
 * application name. The first GetInstance call builds the instance and reads the file, and
 * deleteInstance drops it so the next call reads the file again. Instance creation, message
 * loading, lookups and reads of IsDialogShowing all lock on the one static syncRoot.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Xml;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Diagnostics;


namespace ImageViewerClient.GadgetModel.Utility
{
    public class Messages
    {
        /// <summary>
        /// Maps each message code string to its message text, both taken from the XML file.
        /// </summary>
        private IDictionary _holder;
        /// <summary>
        /// Volatile so the unlocked first check in GetInstance reads the latest published
        /// reference.
        /// </summary>
        private static volatile Messages _instance;
        /// <summary>
        /// Static lock object shared by instance creation, the message table and IsDialogShowing
        /// reads.
        /// </summary>
        private static object syncRoot = new Object();

        #region Logger

        private static readonly log4net.ILog logger = log4net.LogManager.GetLogger
            (System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        #endregion

        /// <summary>
        /// Read under syncRoot. ShowMsg sets it while its message box is open.
        /// </summary>
        public bool IsDialogShowing
        {
            get
            {
                lock (syncRoot)
                {
                    return isDialogShowing;
                }
            }
        }
        private bool isDialogShowing = false;

        /// <summary>
        /// Private, so instances come only from GetInstance. Loading runs inside the constructor,
        /// so if it throws, _instance stays null and the next GetInstance call tries again.
        /// </summary>
        private Messages()
        {

            this._holder = new Hashtable();
            this.setMessage(ConfigurationManager.AppSettings["MessageFilePath"]);
        }

        public static Messages GetInstance
        {
            get
            {
                // Double-checked locking: the outer check skips the lock once the instance exists.
                // The inner check stops two threads that both saw null from each building an
                // instance and loading the file.
                if (_instance == null)
                {
                    lock (syncRoot)
                    {
                        if (_instance == null)
                            _instance = new Messages();
                    }
                }

                return _instance;
            }
        }

        /// <summary>
        /// Clears the cached instance so the next GetInstance call builds a new one and rereads the
        /// message file.
        /// </summary>
        public static void deleteInstance()
        {
            if (_instance != null)
                _instance = null;
        }

        /// <summary>
        /// Every Message element in the document must have Code and Value child elements, whose
        /// inner texts become the key and value. A duplicate code makes Hashtable.Add throw
        /// ArgumentException. A missing child makes the indexer return null, which throws, so
        /// construction fails.
        /// </summary>
        private void setMessage(String strPath)
        {
            // When called from the constructor, this thread already holds syncRoot through
            // GetInstance. Monitor locks are re-entrant for the same thread, so this does not
            // deadlock.
            lock (syncRoot)
            {
                XmlDocument messageXml = new XmlDocument();

                messageXml.Load(strPath);

                XmlNodeList messageNodeList = messageXml.GetElementsByTagName("Message");

                for (int i = 0; i < messageNodeList.Count; i++)
                {
                    XmlNode message = messageNodeList.Item(i);
                    
                    _holder.Add(message["Code"].InnerText, message["Value"].InnerText);
                }
            }
        }

        /// <summary>
        /// Get Message of Message Code(no place-holders)
        /// </summary>
        /// <param name="messageCode"></param>
        /// <returns></returns>
        public string getMessage(string messageCode)
        {
            logger.Debug(@"Method：getMessage【Message取得処理【置換文字なし】】");
            lock (syncRoot)
            {
                // An unknown code yields an empty string instead of throwing.
                return _holder.Contains(messageCode) ? _holder[messageCode].ToString() : String.Empty; 
            }
        }

        /// <summary>
        /// Return Formatted Message which has place-holders
        /// </summary>
        /// <param name="messageCode"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public string getMessage(string messageCode, params object[] args)
        {
            logger.Debug(@"Method：getMessage【Message取得処理【置換文字あり】】");
            lock (syncRoot)
            {
                // Example: stored text "File {0} not found" with args "a.dcm" returns "File a.dcm
                // not found". An unknown code returns an empty string without formatting.
                // Placeholders numbered beyond the supplied args make String.Format throw
                // FormatException.
                return _holder.Contains(messageCode) ? String.Format(_holder[messageCode].ToString(), args) : String.Empty;
            }
        }

        public MessageBoxResult ShowMsg(string msg, MSG_TYPE msgtype)
        {
            System.Diagnostics.Debug.WriteLine("MessageBoxResult ShowMsg(string, MSG_TYPE) called");
            // Passes no owner window, so the unowned branch of the full overload is taken.
            return ShowMsg(msg, msgtype, null);
        }

        /// <summary>
        /// Show Message
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="msgtype"></param>
        public MessageBoxResult ShowMsg(string msg, MSG_TYPE msgtype, Window parent)
        {
            System.Diagnostics.Debug.WriteLine("MessageBoxResult ShowMsg(string, MSG_TYPE, Window) called");
            MessageBoxResult enmResult = MessageBoxResult.None;
            // MessageBox.Show blocks until the user answers, so IsDialogShowing stays true for as
            // long as the box is open.
            isDialogShowing = true;

            string AppName = ConfigurationManager.AppSettings["ApplicationName"];

            if (parent != null)
            {
                System.Diagnostics.Debug.WriteLine("Parent is not Null");

                // Setting Topmost on and then off brings the parent to the front without leaving
                // it pinned above other windows, so the owned box appears in view.
                parent.Topmost = true;
                parent.Topmost = false;

                System.Diagnostics.Debug.WriteLine(@"msgtype = " + msgtype);
                // Only WarningYesNo offers Yes and No, and it defaults to No. The other three
                // types show OK only. A msgtype matching no case shows nothing and returns
                // MessageBoxResult.None.
                switch (msgtype)
                {
                    case MSG_TYPE.Error:
                        System.Diagnostics.Debug.WriteLine("MessageBox will show");
                        enmResult = MessageBox.Show(parent, msg, AppName, MessageBoxButton.OK, MessageBoxImage.Error, MessageBoxResult.OK, MessageBoxOptions.None);
                        System.Diagnostics.Debug.WriteLine("MessageBox shown");
                        break;
                    case MSG_TYPE.Information:
                        System.Diagnostics.Debug.WriteLine("MessageBox will show");
                        enmResult = MessageBox.Show(parent, msg, AppName, MessageBoxButton.OK, MessageBoxImage.Information, MessageBoxResult.OK, MessageBoxOptions.None);
                        System.Diagnostics.Debug.WriteLine("MessageBox shown");
                        break;
                    case MSG_TYPE.Warning:
                        System.Diagnostics.Debug.WriteLine("MessageBox will show");
                        enmResult = MessageBox.Show(parent, msg, AppName, MessageBoxButton.OK, MessageBoxImage.Warning, MessageBoxResult.OK, MessageBoxOptions.None);
                        System.Diagnostics.Debug.WriteLine("MessageBox shown");
                        break;
                    case MSG_TYPE.WarningYesNo:
                        System.Diagnostics.Debug.WriteLine("MessageBox will show");
                        enmResult = MessageBox.Show(parent, msg, AppName, MessageBoxButton.YesNo, MessageBoxImage.Warning, MessageBoxResult.No, MessageBoxOptions.None);
                        System.Diagnostics.Debug.WriteLine("MessageBox shown");
                        break;
                    default:
                        break;
                }
            }
            else
            {
                System.Diagnostics.Debug.WriteLine("Parent is Null");
                System.Diagnostics.Debug.WriteLine(@"msgtype = " + msgtype);
                // Same four cases as the owned branch, but the box has no owner window.
                switch (msgtype)
                {
                    case MSG_TYPE.Error:
                        System.Diagnostics.Debug.WriteLine("MessageBox will show");
                        enmResult = MessageBox.Show(msg, AppName, MessageBoxButton.OK, MessageBoxImage.Error, MessageBoxResult.OK, MessageBoxOptions.None);
                        System.Diagnostics.Debug.WriteLine("MessageBox shown");
                        break;
                    case MSG_TYPE.Information:
                        System.Diagnostics.Debug.WriteLine("MessageBox will show");
                        enmResult = MessageBox.Show(msg, AppName, MessageBoxButton.OK, MessageBoxImage.Information, MessageBoxResult.OK, MessageBoxOptions.None);
                        System.Diagnostics.Debug.WriteLine("MessageBox shown");
                        break;
                    case MSG_TYPE.Warning:
                        System.Diagnostics.Debug.WriteLine("MessageBox will show");
                        enmResult = MessageBox.Show(msg, AppName, MessageBoxButton.OK, MessageBoxImage.Warning, MessageBoxResult.OK, MessageBoxOptions.None);
                        System.Diagnostics.Debug.WriteLine("MessageBox shown");
                        break;
                    case MSG_TYPE.WarningYesNo:
                        System.Diagnostics.Debug.WriteLine("MessageBox will show");
                        enmResult = MessageBox.Show(msg, AppName, MessageBoxButton.YesNo, MessageBoxImage.Warning, MessageBoxResult.No, MessageBoxOptions.None);
                        System.Diagnostics.Debug.WriteLine("MessageBox shown");
                        break;
                    default:
                        break;
                }
            }
            isDialogShowing = false;
            // The button the user chose, or None when no box was shown.
            return enmResult;
        }

    }
}
