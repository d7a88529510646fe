/*
 * Wraps a SOAP photo-album service client built on WCF and hands results back as integer status
 * codes instead of exceptions. StartWipeConnection must run first: it saves the connection
 * settings and retry policy in instance fields, builds the BasicHttpBinding and client, and
 * returns the session id that Login, the album queries, CreateAlbum and EndWipeConnection take.
 * Each public operation pairs a retry loop with an Internal method. The Internal method makes one
 * service call, maps the reply's error code through ErrorConvert, and turns transport exceptions
 * into TIMEOUT, CONNECTION_ERROR or FATAL_ERROR. Request and response objects are instance fields
 * reused across calls, so one instance serves one call at a time.
 */
using System;
using System.Text;
using System.Net;
using System.ServiceModel;
using System.Windows.Forms;
using System.Security.Cryptography.X509Certificates;
using System.Xml.Serialization;


using WipeImpl = ImageViewerClient.GadgetModel.WipeImplService;
using Container = ImageViewerClient.GadgetModel.ConnectionHelper.Container;

namespace ImageViewerClient.GadgetModel.ConnectionHelper
{
	/// <summary>
	/// Holds one service client and one set of saved settings. A call to StartWipeConnection or
	/// SetProxy replaces the client, and later calls then go through the new one.
	/// </summary>
	public class WipeConnectionHelper
	{
		#region private static define
		/// <summary>
		/// Every Internal method logs each caught exception through this logger, and each retry
		/// loop logs its arguments and result at debug level around every attempt.
		/// </summary>
		static public log4net.ILog logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
		#endregion

		#region private enum define
		/// <summary>
		/// Every status code a public method returns comes from this list. Zero means success and
		/// every failure is negative. FATAL_ERROR (-100) is the one code that stops a retry loop
		/// early. TIMEOUT and CONNECTION_ERROR come from caught transport exceptions, and the -1000
		/// to -1009 range comes from ErrorConvert.
		/// </summary>
		private enum ResultCodeList
		{
			NO_ERROR						= 0,
			FATAL_ERROR						= -100,
			WIPE_FATAL_ERROR				= -1000,
			INVALID_SETTING_VALUE			= -1001,
			ALREADY_LOGIN					= -1002,
			LOGIN_ERROR						= -1003,
			USER_CREATE_ERROR				= -1004,
			CREDIT_ERROR					= -1005,
			COUPON_ERROR					= -1006,
			ORDER_ERROR						= -1007,
			INVALID_ITEM_ID					= -1008,
			ALBUM_UPLOAD_ERROR				= -1009,
			TIMEOUT							= -5000,
			CONNECTION_ERROR				= -5001,
			HTTP_ERROR						= -6000,
		}
		#endregion

		#region private member variables define
		/// <summary>
		/// These plain-int copies of two enum values let comparisons and assignments skip the cast.
		/// They must stay equal to the matching ResultCodeList members.
		/// </summary>
		private const int NO_ERROR = 0;
		private const int INVALID_SETTING_VALUE = -1001;

		/// <summary>
		/// Stays null until StartWipeConnectionInternal or SetProxy builds it. Before that, a
		/// service call throws a NullReferenceException, which the Internal methods report as
		/// FATAL_ERROR.
		/// </summary>
		private WipeImpl.WipeClient wc;
		/// <summary>
		/// Reused for every session start. Only its fields are overwritten, so whatever
		/// StartWipeConnectionInternal does not set keeps its value from the previous call.
		/// </summary>
		private WipeImpl.tSession ts = new WipeImpl.tSession();
		private WipeImpl.startSessionResponse ssr = new WipeImpl.startSessionResponse();
		private WipeImpl.startSession ss = new WipeImpl.startSession();

		private WipeImpl.closeSession cs = new WipeImpl.closeSession();
		private WipeImpl.closeSessionResponse csr = new WipeImpl.closeSessionResponse();

		private WipeImpl.login login_1 = new WipeImpl.login();
		private WipeImpl.tUser tu_in = new WipeImpl.tUser();
		private WipeImpl.loginResponse lr = new WipeImpl.loginResponse();

		/// <summary>
		/// Request pair for the account-level content listing. Its tGetItemContent never gets an
		/// itemId.
		/// </summary>
		private WipeImpl.soGetItemContent sgic = new WipeImpl.soGetItemContent();
		private WipeImpl.soGetItemContentResponse sgicr = new WipeImpl.soGetItemContentResponse();
		private WipeImpl.tGetItemContent tgic = new WipeImpl.tGetItemContent();

		/// <summary>
		/// Separate request pair for listing one album's images. The itemId set on tgic2 therefore
		/// never reaches the account-level query in tgic.
		/// </summary>
		private WipeImpl.soGetItemContent sgic2 = new WipeImpl.soGetItemContent();
		private WipeImpl.soGetItemContentResponse sgicr2 = new WipeImpl.soGetItemContentResponse();
		private WipeImpl.tGetItemContent tgic2 = new WipeImpl.tGetItemContent();

		/// <summary>
		/// Saved by StartWipeConnection. The retry loops read the count and interval, both binding
		/// builders read the timeout, and GetAlbumListAndUserCapacityInternal reads the rest when
		/// it reconnects. While the count is still 0, every other retry loop runs zero times and
		/// returns NO_ERROR with null outputs.
		/// </summary>
		private int appRetryCount = 0;
		private int appRetryInterval = 0;
		private int appOperatorId = 0;
		private int appClientId = 0;
		private string appLocalId = null;
		private string appEndpoindAddress = null;
		private bool appFlagIgnoreCertification = false;
		private string appProxyAddress = null;
		private int appProxyPort = 0;
		private int appTimeoutTime = 0;

		private string appClientVersion = null;
		private string appClientName = null;
		#endregion

		#region private method
		/// <summary>
		/// Installed process-wide through ServicePointManager when flagIgnoreCertification is true.
		/// It accepts a server certificate only when the SSL policy check reports no errors at all.
		/// </summary>
		private bool OnRemoteCertificateValidationCallback(Object sender, X509Certificate certificate, X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
		{
			return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
		}
		#endregion

		#region public method
		/// <summary>
		/// Saves every setting for later reconnects, then opens a session with retries. A
		/// retryCount of 0 or less still makes one attempt. Each failed non-fatal attempt sleeps retryInterval milliseconds. For example, 3 and
		/// 1000 give at most three tries and about two seconds of waiting.
		/// </summary>
		public int StartWipeConnection(
			string userId,
			string password,
			string wipeVersion,
			int operatorId,
			int clientId,
			string localId,
			string clientVersion,
			string clientName,
			int retryCount,
			int retryInterval,
			int timeoutTime,
			string endpoindAddress,
			bool flagIgnoreCertification,
			string proxyAddress,
			int proxyPort,
			out string o_SessionId)
		{
			int result = (int)ResultCodeList.NO_ERROR;
			
			// Clamps the attempt count to at least one. The other retry loops read this saved
			// value instead of taking a count of their own.
			appRetryCount = Math.Max(retryCount, 1);
			appRetryInterval = retryInterval;
			appOperatorId = operatorId;
			appClientId = clientId;
			appLocalId = localId;
			appEndpoindAddress = endpoindAddress;
			appFlagIgnoreCertification = flagIgnoreCertification;
			appProxyAddress = proxyAddress;
			appProxyPort = proxyPort;
			appTimeoutTime = timeoutTime;

			appClientVersion = clientVersion;
			appClientName = clientName;

			// StartWipeConnectionInternal reads appTimeoutTime rather than its timeoutTime
			// argument, so the fields above must be saved before the first attempt.
			int retryCnt = appRetryCount;
			int retry = 0;
			string sessionId = null;

			try
			{
				// A negative retryInterval below -1 makes Thread.Sleep throw, and the catch below
				// turns that into FATAL_ERROR. An interval of -1 blocks the thread indefinitely.
				for (retry = 0; retry < retryCnt; ++retry)
				{
					logger.Debug("(S) StartWipeConnectionInternal( userId = " + userId + ", wipeVersion = " + wipeVersion + ", operatorId = " + operatorId + ", clientId = " + clientId + ", localId = " + localId + ", clientVersion = " + clientVersion + ", clientName = " + clientName + ", retryCount = " + retryCount.ToString() + ", retryInterval = " + retryInterval.ToString() + ", timeoutTime = " + timeoutTime.ToString() + ", endpoindAddress = " + endpoindAddress + ", flagIgnoreCertification = " + flagIgnoreCertification + ", proxyAddress = " + proxyAddress + ", proxyPort = " + proxyPort + ")");

					result = StartWipeConnectionInternal(
						userId,
						password,
						wipeVersion,
						operatorId,
						clientId,
						localId,
						clientVersion,
						clientName,
						retryCount,
						retryInterval,
						timeoutTime,
						endpoindAddress,
						flagIgnoreCertification,
						proxyAddress,
						proxyPort,
						out sessionId);

					logger.Debug("(E) StartWipeConnectionInternal( ErrorCode = " + result + ", resSessionId = " + sessionId + ")");

					// Any code other than success or FATAL_ERROR is retried. That includes the
					// converted service codes such as INVALID_SETTING_VALUE, not just timeouts and
					// connection errors.
					if (result == (int)ResultCodeList.NO_ERROR)
					{
						break;
					}
					else if (result == (int)ResultCodeList.FATAL_ERROR)
					{
						break;
					}
					else
					{
						// A sleep follows every non-fatal failure, the last attempt's included.
						// With three attempts that all time out, the caller waits three intervals
						// before getting TIMEOUT back.
						System.Threading.Thread.Sleep(appRetryInterval);
					}
				}
			}
			catch (Exception ex)
			{
				// The Internal call catches all of its own exceptions, so this catch only sees
				// failures from the logging line or from Thread.Sleep.
				result = (int)ResultCodeList.FATAL_ERROR;

				logger.Error("StartWipeConnection(ErrorCode:" + result + "ExceptionMessage:" + ex.Message + ")");
			}

			o_SessionId = sessionId;
			
			return result;
		}

		/// <summary>
		/// Builds a fresh binding and client on each call, then asks the service to start a
		/// session. The session id is returned only when the service reports error code 0. Called
		/// directly, it uses whatever timeout StartWipeConnection saved last.
		/// </summary>
		public int StartWipeConnectionInternal(
			string userId,
			string password,
			string wipeVersion,
			int operatorId,
			int clientId,
			string localId,
			string clientVersion,
			string clientName,
			int retryCount,
			int retryInterval,
			int timeoutTime,
			string endpoindAddress,
			bool flagIgnoreCertification,
			string proxyAddress,
			int proxyPort,
			out string o_SessionId)
		{

			string name = "WipeBinding";
			int result = (int)ResultCodeList.NO_ERROR;
			string sessionId = null;

			try
			{
				// The callback is set and never cleared here. Once set, it applies to HTTPS
				// connections made anywhere in the process, not just this client.
				if (true == flagIgnoreCertification)
				{
					ServicePointManager.ServerCertificateValidationCallback = new System.Net.Security.RemoteCertificateValidationCallback(OnRemoteCertificateValidationCallback);
				}

				// The saved timeout counts seconds. A value of 30 gives a 30-second limit for
				// opening, sending, receiving and closing, and 0 gives a zero limit.
				System.TimeSpan timeout = new TimeSpan(0, 0, appTimeoutTime);

				var binding = new BasicHttpBinding();
				
				binding.Name = name;
				binding.CloseTimeout = timeout;        //通信切断時のタイムアウト時間
				binding.OpenTimeout = timeout;
				binding.ReceiveTimeout = timeout;       //通信開始～終了までのタイムアウト時間
				binding.SendTimeout = timeout;          //送信のタイムアウト時間

				binding.AllowCookies = false;           //Cookieの保持を許可しない
				binding.BypassProxyOnLocal = false;     //ローカルアドレスへのアクセスにもProxyを使う

				// In buffered transfer mode WCF requires MaxBufferSize to equal
				// MaxReceivedMessageSize, so these two values must change together. 120,000,000
				// bytes lets a whole album listing arrive as one in-memory message.
				binding.MaxBufferSize = 120000000;
				binding.MaxBufferPoolSize = 120000000;
				binding.MaxReceivedMessageSize = 120000000; //メッセージの最大値;
				binding.MessageEncoding = WSMessageEncoding.Text;   //SOAPメッセージエンコード方式
				binding.TextEncoding = System.Text.Encoding.UTF8;   //SOAPのエンコード方式
				binding.TransferMode = TransferMode.Buffered;   //データ転送方式
				binding.UseDefaultWebProxy = false;
				// These reader quotas cap the parsed reply. For example, any single string value
				// longer than 8192 characters makes the reply fail to deserialize.
				binding.ReaderQuotas.MaxDepth = 32;     //XMLの最大ネストレベル
				binding.ReaderQuotas.MaxStringContentLength = 8192; //文字列内の最大文字数
				binding.ReaderQuotas.MaxArrayLength = 16384;    //配列の最大サイズ
				binding.ReaderQuotas.MaxBytesPerRead = 4096;    //シリアル化解除時の単一リード要求により
				binding.ReaderQuotas.MaxNameTableCharCount = 16384;

				binding.Security.Transport.ClientCredentialType = System.ServiceModel.HttpClientCredentialType.None;   //IIS認証の設定
				binding.Security.Transport.ProxyCredentialType = HttpProxyCredentialType.None;
				binding.Security.Message.ClientCredentialType = BasicHttpMessageCredentialType.UserName;
				binding.Security.Message.AlgorithmSuite = System.ServiceModel.Security.SecurityAlgorithmSuite.Default; //DigitalSignatureで使用する暗号化方式

				// A malformed endpoint string throws a UriFormatException here, which the general
				// catch reports as FATAL_ERROR.
				EndpointAddress address = new EndpointAddress(endpoindAddress);

				if (null != proxyAddress)
				{
					// The proxy URI is always built with the http scheme from the host and port,
					// in the form scheme, host, colon, port, trailing slash. A null proxyAddress
					// leaves the binding with no proxy at all, because the default system proxy is
					// also switched off above.
					string target = "http://" + proxyAddress + ":" + proxyPort + "/";
					Uri proxyUri = new Uri(target);
					binding.ProxyAddress = proxyUri;
				}

				// Text before the first colon picks the security mode, and the comparison is
				// case-sensitive. A lowercase https endpoint gets transport security. An uppercase
				// scheme, or any other scheme, reaches the bare throw and returns FATAL_ERROR.
				char[] divs = { ':' };
				string[] ephUri = endpoindAddress.Split(divs);
				if ("http" == ephUri[0])
				{
					binding.Security.Mode = BasicHttpSecurityMode.None;
				}
				else if ("https" == ephUri[0])
				{
					binding.Security.Mode = BasicHttpSecurityMode.Transport;
				}
				else
				{
					throw new Exception();
				}
				
				// The previous client is aborted rather than closed, so it drops its channel at
				// once. Any server session opened on it is not ended here.
				if (null != wc)
				{
					wc.Abort();
				}
				wc = new WipeImpl.WipeClient(binding, address);

				// Only the client's identity fields are filled in for startSession. The session id
				// comes back in the response.
				ts.clientName	 =	clientName;
				ts.clientVersion =	clientVersion;
				ts.localeID		 =	localId;
				ts.opID			 =	operatorId;
				ts.wipeVersion	 =	wipeVersion;

				ts.clientID = clientId;
				ss.TSession_1 = ts;

				// EndpointNotFoundException is caught before CommunicationException because it
				// derives from it. Swapping the two catch blocks would report unreachable
				// endpoints only through the general CommunicationException path.
				ssr = wc.startSession(ss);

				if (0 == ssr.result.errorCode.Value)
				{
					sessionId = ssr.result.sessionID;

				}

				// Runs for failures too. For example, a service code of 101 leaves sessionId null
				// and returns ALREADY_LOGIN.
				result = ErrorConvert((int)ssr.result.errorCode);
			}
			catch (System.TimeoutException ex)
			{
				result = (int)ResultCodeList.TIMEOUT;

				logger.Error("StartWipeConnectionInternal(ErrorCode:" + result + "TimeoutExceptionMessage:" + ex.Message + ")");
			}
			catch (System.ServiceModel.EndpointNotFoundException ex)
			{
				result = (int)ResultCodeList.CONNECTION_ERROR;

				logger.Error("StartWipeConnectionInternal(ErrorCode:" + result + "EndpointNotFoundException:" + ex.Message + ")");
			}
			catch (System.ServiceModel.CommunicationException ex)
			{
				result = (int)ResultCodeList.CONNECTION_ERROR;
				
				logger.Error("StartWipeConnectionInternal(ErrorCode:" + result + "CommunicationExceptionMessage:" + ex.Message + ")");
			}
			catch (Exception ex)
			{
				result = (int)ResultCodeList.FATAL_ERROR;

				logger.Error("StartWipeConnectionInternal(ErrorCode:" + result + "ExceptionMessage:" + ex.Message + ")");
			}

			o_SessionId = sessionId;
			
			return result;
		}

		/// <summary>
		/// Closes the given session through the current client with the saved retry policy. It does
		/// not clear or abort the client itself.
		/// </summary>
		public int EndWipeConnection(
			string wipeVersion,
			string i_SessionId)
		{
			int result = (int)ResultCodeList.NO_ERROR;
			
			// This saved count is 0 until StartWipeConnection has run. In that case the loop is
			// skipped and NO_ERROR comes back without any call being made.
			int retryCnt = appRetryCount;
			int retry = 0;

			try
			{
				for (retry = 0; retry < retryCnt; ++retry)
				{
					logger.Debug("(S) EndWipeConnectionInternal( wipeVersion = " + wipeVersion + ", i_SessionId = " + i_SessionId + ")");

					result = EndWipeConnectionInternal(
						wipeVersion,
						i_SessionId);

					logger.Debug("(E) EndWipeConnectionInternal( ErrorCode = " + result);

					if (result == (int)ResultCodeList.NO_ERROR)
					{
						break;
					}
					else if (result == (int)ResultCodeList.FATAL_ERROR)
					{
						break;
					}
					else
					{
						System.Threading.Thread.Sleep(appRetryInterval);
					}
				}
			}
			catch (Exception ex)
			{
				result = (int)ResultCodeList.FATAL_ERROR;

				logger.Error("EndWipeConnection(ErrorCode:" + result + "ExceptionMessage:" + ex.Message + ")");
			}
			
			return result;
		}

		/// <summary>
		/// Makes a single closeSession call and maps the result through ErrorConvert.
		/// </summary>
		public int EndWipeConnectionInternal(
			string wipeVersion,
			string i_SessionId)
		{
			int result = (int)ResultCodeList.NO_ERROR;

			try
			{
				// A new tSession is built for every close, so the client fields held in ts are not
				// sent with it.
				WipeImpl.tSession cTS = new WipeImpl.tSession();
				cTS.wipeVersion = wipeVersion;
				cTS.sessionID = i_SessionId;
				cs.TSession_1 = cTS;

				csr = wc.closeSession(cs);

				result = ErrorConvert((int)csr.result.errorCode);
			}
			catch (System.TimeoutException ex)
			{
				result = (int)ResultCodeList.TIMEOUT;

				logger.Error("EndWipeConnectionInternal(ErrorCode:" + result + "TimeoutExceptionMessage:" + ex.Message + ")");
			}
			catch (System.ServiceModel.EndpointNotFoundException ex)
			{
				result = (int)ResultCodeList.CONNECTION_ERROR;

				logger.Error("EndWipeConnectionInternal(ErrorCode:" + result + "EndpointNotFoundException:" + ex.Message + ")");
			}
			catch (System.ServiceModel.CommunicationException ex)
			{
				result = (int)ResultCodeList.CONNECTION_ERROR;

				logger.Error("EndWipeConnectionInternal(ErrorCode:" + result + "CommunicationExceptionMessage:" + ex.Message + ")");
			}
			catch (Exception ex)
			{
				result = (int)ResultCodeList.FATAL_ERROR;

				logger.Error("EndWipeConnectionInternal(ErrorCode:" + result + "ExceptionMessage:" + ex.Message + ")");
			}
			
			return result;
		}

		#region Login
		/// <summary>
		/// Retries the login under the saved policy. As in the other loops, only success and
		/// FATAL_ERROR end it early. A wrong password, which maps to LOGIN_ERROR, is therefore
		/// retried and slept on for every saved attempt.
		/// </summary>
		public int Login(
			string userId,
			string password,
			string wipeVersion,
			string i_SessionId,
			out string o_SessionId)
		{
			int result = (int)ResultCodeList.NO_ERROR;
			
			int retryCnt = appRetryCount;
			int retry = 0;
			string sessionId = null;

			try
			{
				for (retry = 0; retry < retryCnt; ++retry)
				{
					logger.Debug("(S) LoginInternal( userId = " + userId + ", wipeVersion = " + wipeVersion + ", i_SessionId = " + i_SessionId + ")");

					result = LoginInternal(
						userId,
						password,
						wipeVersion,
						i_SessionId,
						out sessionId);

					logger.Debug("(E) LoginInternal( ErrorCode = " + result + ", resSessionId = " + sessionId + ")");

					// The TIMEOUT and CONNECTION_ERROR branches act the same as the final else
					// branch. All three sleep and go on to the next attempt.
					if (result == (int)ResultCodeList.TIMEOUT)
					{
						System.Threading.Thread.Sleep(appRetryInterval);
					}
					else if (result == (int)ResultCodeList.CONNECTION_ERROR)
					{
						System.Threading.Thread.Sleep(appRetryInterval);
					}
					else if (result == (int)ResultCodeList.NO_ERROR)
					{
						break;
					}
					else if (result == (int)ResultCodeList.FATAL_ERROR)
					{
						break;
					}
					else
					{
						System.Threading.Thread.Sleep(appRetryInterval);
					}
				}
			}
			catch (Exception ex)
			{
				result = (int)ResultCodeList.FATAL_ERROR;

				logger.Error("Login(ErrorCode:" + result + "ExceptionMessage:" + ex.Message + ")");
			}
			
			o_SessionId = sessionId;
			
			return result;
		}

		/// <summary>
		/// Logs the email-style user id and password into an existing session. It does not create a
		/// new session id; on success it passes the input id back out.
		/// </summary>
		private int LoginInternal(
			string userId,
			string password,
			string wipeVersion,
			string i_SessionId,
			out string o_SessionId)
		{
			int result = (int)ResultCodeList.NO_ERROR;

			string sessionId = null;

			try
			{
				// tu_in and login_1 are shared fields, so each call overwrites all four values
				// sent in the previous login.
				tu_in.wipeVersion = wipeVersion;
				tu_in.sessionID = i_SessionId;
				tu_in.EMailAddress = userId;
				tu_in.password = password;
				login_1.TUser_1 = tu_in;

				lr = wc.login(login_1);

				result = ErrorConvert(lr.result.errorCode.Value);

				// o_SessionId stays null on any failure, so callers can test it as well as the
				// status code.
				if (NO_ERROR == result)
				{
					sessionId = i_SessionId;
				}
			}
			catch (System.TimeoutException ex)
			{
				result = (int)ResultCodeList.TIMEOUT;

				logger.Error("LoginInternal(ErrorCode:" + result + "TimeoutExceptionMessage:" + ex.Message + ")");
			}
			catch (System.ServiceModel.EndpointNotFoundException ex)
			{
				result = (int)ResultCodeList.CONNECTION_ERROR;

				logger.Error("LoginInternal(ErrorCode:" + result + "EndpointNotFoundException:" + ex.Message + ")");
			}
			catch (System.ServiceModel.CommunicationException ex)
			{
				result = (int)ResultCodeList.CONNECTION_ERROR;

				logger.Error("LoginInternal(ErrorCode:" + result + "CommunicationExceptionMessage:" + ex.Message + ")");
			}
			catch (Exception ex)
			{
				result = (int)ResultCodeList.FATAL_ERROR;

				logger.Error("LoginInternal(ErrorCode:" + result + "ExceptionMessage:" + ex.Message + ")");
			}
		
			o_SessionId = sessionId;
			
			return result;
		}
		#endregion

		#region GetAlbumListAndUserCapacity
		/// <summary>
		/// Wraps the account listing in the saved retry policy. When getLatestCapFlag is true, each
		/// attempt reconnects and logs in again, so o_SessionId may differ from i_SessionId.
		/// Callers should keep using the returned id.
		/// </summary>
		public int GetAlbumListAndUserCapacity(
			string userId,
			string password,
			string wipeVersion,
			bool getLatestCapFlag,
			string[] storageType,
			out Container.AlbumListContainer[] albumListContainer,
			out Container.UserCapacityContainer userCapacityContainer,
			out string userStorageRootId,
			string i_SessionId,
			out string o_SessionId)
		{
			int result = (int)ResultCodeList.NO_ERROR;

			int retryCnt = appRetryCount;
			int retry = 0;

			string sessionId = null;
			
			Container.AlbumListContainer[] allListContainer = null;
			Container.UserCapacityContainer capacityContainer = null;
			string storageRootId = null;

			try
			{
				for (retry = 0; retry < retryCnt; ++retry)
				{
					// This debug line reads storageType[0] before any service call. A null or
					// empty array throws here, and the outer catch turns that into FATAL_ERROR.
					logger.Debug("(S) GetAlbumListAndUserCapacityInternal( userId = " + userId + ", wipeVersion = " + wipeVersion + ", getLatestCapFlag = " + getLatestCapFlag + ", storageType[] = " + storageType[0] + ", i_SessionId = " + i_SessionId + ")");

					result = GetAlbumListAndUserCapacityInternal(
						userId,
						password,
						wipeVersion,
						getLatestCapFlag,
						storageType,
						out  allListContainer,
						out  capacityContainer,
						out  storageRootId,
						i_SessionId,
						out sessionId);

					logger.Debug("(E) GetAlbumListAndUserCapacityInternal( ErrorCode = " + result + ", resSessionId = " + sessionId + ")");

					if (result == (int)ResultCodeList.NO_ERROR)
					{
						break;
					}
					else if (result == (int)ResultCodeList.FATAL_ERROR)
					{
						break;
					}
					else
					{
						System.Threading.Thread.Sleep(appRetryInterval);
					}
				}
			}
			catch (Exception ex)
			{
				result = (int)ResultCodeList.FATAL_ERROR;

				logger.Error("GetAlbumListAndUserCapacity(ErrorCode:" + result + "ExceptionMessage:" + ex.Message + ")");
			}

			o_SessionId = sessionId;

			albumListContainer = allListContainer;
			userCapacityContainer = capacityContainer;
			userStorageRootId = storageRootId;
	
			return result;
		}

		/// <summary>
		/// Makes one account-level content listing. From it, this method picks the storage whose
		/// title matches storageType[0], then that storage's ACCOUNT sub-item, and reads used and
		/// total capacity plus one AlbumListContainer per album. Outputs set before a failure are
		/// still returned, so a storage root id can come back alongside an error code.
		/// </summary>
		public int GetAlbumListAndUserCapacityInternal(
			string userId,
			string password,
			string wipeVersion,
			bool getLatestCapFlag,
			string[] storageType,
			out Container.AlbumListContainer[] albumListContainer,
			out Container.UserCapacityContainer userCapacityContainer,
			out string userStorageRootId,
			string i_SessionId,
			out string o_SessionId)
		{
			int result = (int)ResultCodeList.NO_ERROR;

			int i = 0;
			int j = 0;
			int k = 0;
			int sType = 0;
			int wCnt = 0;
							
			Container.AlbumListContainer[] allListContainer = null;
			Container.UserCapacityContainer capacityContainer = null;

			string sessionId = null;
			string storageRootId = null;

			try
			{
				// Reconnects with the saved settings and logs in again. Each nested call runs its
				// own retry loop, so one attempt here can make several network tries.
				if (true == getLatestCapFlag)
				{
					result = StartWipeConnection(
						userId,
						password,
						wipeVersion,
						appOperatorId,
						appClientId,
						appLocalId,
						appClientVersion,
						appClientName,
						appRetryCount,
						appRetryInterval,
						appTimeoutTime,
						appEndpoindAddress,
						appFlagIgnoreCertification,
						appProxyAddress,
						appProxyPort,
						out i_SessionId);

					// AccessViolationException is thrown only to jump to its catch below. That
					// catch keeps the failing code in result instead of replacing it with
					// FATAL_ERROR.
					if (NO_ERROR != result)
					{
						throw new AccessViolationException();
					}

					// The same variable serves as the input and output session id. After a failed
					// login it is null, but the throw below stops execution before that null could
					// be used.
					result = Login(
						userId,
						password,
						wipeVersion,
						i_SessionId,
						out i_SessionId);

					if (NO_ERROR != result)
					{
						throw new AccessViolationException();
					}

				}
				// No itemId is set, so the service lists content from the session's top level.
				tgic.wipeVersion = wipeVersion;
				tgic.sessionID = i_SessionId;
				sgic.TGetItemContent_1 = tgic;

				sgicr = wc.soGetItemContent(sgic);

				result = ErrorConvert((int)sgicr.result.errorCode);

				// Once the listing has failed, nothing below runs. The outputs then stay null and
				// the converted service code is returned.
				if (NO_ERROR != result)
				{
					throw new AccessViolationException();
				}

				// This is the only place the session id output is set. It stays null unless the
				// listing call succeeded.
				if (NO_ERROR == result)
				{
					sessionId = i_SessionId;
				}

				const string storageUsed = "storageUsed";
				const string storageCapacity = "storageCapacity";
				const string albumUsage = "albumUsage";
				char[] sep = { '=' };
				const string SIZED1 = "ss";

				string[] userCapName = { storageUsed, storageCapacity };
				const string getUserMediaStorageType = "ACCOUNT";

				//返ってきたストレージ情報からユーザのストレージ情報だけを取得する。
				for (i = 0; i < sgicr.result.items.Length; i++)
				{
					// Only the first storage type is ever matched, because sType stays 0. If no
					// title matches, i ends equal to the item count, the indexing below throws,
					// and the method returns FATAL_ERROR.
					if (sgicr.result.items[i].title == storageType[sType])
					{
						break;
					}
				}

				// A missing ACCOUNT sub-item fails the same way: j runs past the end and the next
				// access throws.
				for (j = 0; j < sgicr.result.items[i].subItems.Length; j++)
				{
					if (sgicr.result.items[i].subItems[j].itemType == getUserMediaStorageType)
					{
						break;
					}
				}

				// This id is the parent whose child items are read as albums below.
				storageRootId = sgicr.result.items[i].subItems[j].itemId;
				capacityContainer = new Container.UserCapacityContainer();

				// A non-numeric capacity value makes long.Parse throw, which is reported as
				// FATAL_ERROR. Any metadata names other than the two capacity names are ignored.
				for (wCnt = 0; wCnt < sgicr.result.items[i].subItems[j].metaData.Length; wCnt++)
				{
					if (sgicr.result.items[i].subItems[j].metaData[wCnt].name == userCapName[0])
					{
						capacityContainer.StorageUsed = long.Parse(sgicr.result.items[i].subItems[j].metaData[wCnt].value);

					}
					else if (sgicr.result.items[i].subItems[j].metaData[wCnt].name == userCapName[1])
					{
						capacityContainer.StorageCapacity = long.Parse(sgicr.result.items[i].subItems[j].metaData[wCnt].value);

					}

				}
				// The array is sized from the server's subItemsCount, not from the subItems
				// array's length. If the count is larger than the array, the loop below throws.
				int subItemsCount = (int)sgicr.result.items[i].subItems[j].subItemsCount;
				allListContainer = new Container.AlbumListContainer[subItemsCount];
				for (k = 0; k < subItemsCount; k++)
				{
					allListContainer[k] = new Container.AlbumListContainer();
					allListContainer[k].AlbumId = sgicr.result.items[i].subItems[j].subItems[k].itemId;
					allListContainer[k].AlbumName = sgicr.result.items[i].subItems[j].subItems[k].title;
					allListContainer[k].AlbumSortIndex = (int)sgicr.result.items[i].subItems[j].subItems[k].sortIndex;
					// Only the first thumbnail is read, and an album with no thumbnails throws
					// here.
					allListContainer[k].AlbumTopImage = sgicr.result.items[i].subItems[j].subItems[k].thumbnails[0].url;
					// The URL is split on '=' and only its last segment is checked. A URL ending
					// in =ss keeps the image. A URL ending in any other value, or one with no '='
					// at all, is cleared to null.
					string[] separatorUrl = allListContainer[k].AlbumTopImage.Split(sep);
					
					//URLが空の場合は表示しない
					if (separatorUrl[separatorUrl.Length - 1] != SIZED1)
					{
						allListContainer[k].AlbumTopImage = null;
					}
					// The first albumUsage entry wins. If an album has none, AlbumType is left as
					// the container's default.
					for (int x = 0; x < sgicr.result.items[i].subItems[j].subItems[k].metaData.Length; x++)
					{
						if (sgicr.result.items[i].subItems[j].subItems[k].metaData[x].name == albumUsage)
						{
							allListContainer[k].AlbumType = sgicr.result.items[i].subItems[j].subItems[k].metaData[x].value;
							break;
						}
					}
				}
			}
			catch (System.TimeoutException ex)
			{
				result = (int)ResultCodeList.TIMEOUT;

				logger.Error("GetAlbumListAndUserCapacityInternal(ErrorCode:" + result + "TimeoutExceptionMessage:" + ex.Message + ")");
			}
			catch (System.ServiceModel.EndpointNotFoundException ex)
			{
				result = (int)ResultCodeList.CONNECTION_ERROR;

				logger.Error("GetAlbumListAndUserCapacityInternal(ErrorCode:" + result + "EndpointNotFoundException:" + ex.Message + ")");
			}
			catch (System.ServiceModel.CommunicationException ex)
			{
				result = (int)ResultCodeList.CONNECTION_ERROR;

				logger.Error("GetAlbumListAndUserCapacityInternal(ErrorCode:" + result + "CommunicationExceptionMessage:" + ex.Message + ")");
			}
			catch (System.AccessViolationException ex)
			{
				// Reached after the throws above. result still holds the code set before the
				// throw, such as LOGIN_ERROR from the reconnect.
				logger.Error("GetAlbumListAndUserCapacityInternal(ErrorCode:" + result + "AccessViolationExceptionMessage:" + ex.Message + ")");
			}
			catch (Exception ex)
			{
				result = (int)ResultCodeList.FATAL_ERROR;

				logger.Error("GetAlbumListAndUserCapacityInternal(ErrorCode:" + result + "ExceptionMessage:" + ex.Message + ")");
			}
			
			// On every path the outputs are copied back, including partly filled ones from a
			// failure midway.
			albumListContainer = allListContainer;
			userCapacityContainer = capacityContainer;
			o_SessionId = sessionId;
			userStorageRootId = storageRootId;
	
			return result;
		}
		#endregion

		#region GetAlbumImageList

		/// <summary>
		/// Wraps the album image listing in the saved retry policy. A null image list with NO_ERROR
		/// means the album has no photos.
		/// </summary>
		public int GetAlbumImageList(
			string userId,
			string password,
			string wipeVersion,
			string i_SessionId,
			string albumId,
			out Container.AlbumImageListContainer[] albumImageList,
			out string o_SessionId)
		{
			int result = (int)ResultCodeList.NO_ERROR;
			int retryCnt = appRetryCount;
			int retry = 0;

			string sessionId = null;
			
			Container.AlbumImageListContainer[] aImageListContainer = null;

			try
			{
				for (retry = 0; retry < retryCnt; ++retry)
				{
					logger.Debug("(S) GetAlbumImageListInternal( userId = " + userId + ", wipeVersion = " + wipeVersion + ", i_SessionId = " + i_SessionId + ")");

					result = GetAlbumImageListInternal(
						userId,
						password,
						wipeVersion,
						i_SessionId,
						albumId,
						out aImageListContainer,
						out sessionId);
					
					logger.Debug("(E) GetAlbumImageListInternal( ErrorCode = " + result + ", resSessionId = " + sessionId + ")");

					if (result == (int)ResultCodeList.NO_ERROR)
					{
						break;
					}
					else if (result == (int)ResultCodeList.FATAL_ERROR)
					{
						break;
					}
					else
					{
						System.Threading.Thread.Sleep(appRetryInterval);
					}
				}
			}
			catch (Exception ex)
			{
				result = (int)ResultCodeList.FATAL_ERROR;

				logger.Error("GetAlbumImageList(ErrorCode:" + result + "ExceptionMessage:" + ex.Message + ")");
			}

			albumImageList = aImageListContainer;
			o_SessionId = sessionId;

			return result;
		}

		/// <summary>
		/// Lists the items directly under one album. Each item must have at least three thumbnails,
		/// read in order as small, middle and large.
		/// </summary>
		public int GetAlbumImageListInternal(
			string userId,
			string password,
			string wipeVersion,
			string i_SessionId,
			string albumId,
			out Container.AlbumImageListContainer[] albumImageList,
			out string o_SessionId)
		{
			int result = (int)ResultCodeList.NO_ERROR;
			
			int i;
			Container.AlbumImageListContainer[] allImageListContainer = null;
			string sessionId = null;

			try
			{
				// This itemId names the album whose contents are requested. The same request
				// object is reused on every call.
				tgic2.wipeVersion = wipeVersion;
				tgic2.sessionID = i_SessionId;
				tgic2.itemId = albumId;
				sgic2.TGetItemContent_1 = tgic2;

				sgicr2 = wc.soGetItemContent(sgic2);

				result = ErrorConvert((int)sgicr2.result.errorCode);

				// On a failed listing, control jumps to the AccessViolationException catch. result
				// keeps the converted service code and the outputs stay null.
				if (NO_ERROR != result)
				{
					throw new AccessViolationException();
				}

				if (NO_ERROR == result)
				{
					sessionId = i_SessionId;
				}

				if (NO_ERROR != result)
				{
					throw new AccessViolationException();
				}

				//写真が無い場合はnullを返す。
				if (sgicr2.result.items == null)
				{
					// A null items array means the album has no photos. In that case the output is
					// null rather than an empty array.
					allImageListContainer = null;
				}
				else
				{
					i=0;

					// The output array has the same length as the reply's items array.
					allImageListContainer = new Container.AlbumImageListContainer[sgicr2.result.items.Length];
					for (i = 0; i < sgicr2.result.items.Length; i++)
					{
						allImageListContainer[i] = new Container.AlbumImageListContainer();
						allImageListContainer[i].ImageId = sgicr2.result.items[i].itemId;
						allImageListContainer[i].ImageSortIndex = (int)sgicr2.result.items[i].sortIndex;
						// An item with fewer than three thumbnails throws
						// IndexOutOfRangeException. That is reported as FATAL_ERROR, and the
						// partly built array is still returned.
						allImageListContainer[i].SmallThumbnailUrl = sgicr2.result.items[i].thumbnails[0].url;
						allImageListContainer[i].MiddleThumbnailUrl = sgicr2.result.items[i].thumbnails[1].url;
						allImageListContainer[i].LargeThumbnailUrl = sgicr2.result.items[i].thumbnails[2].url;
					}
				}
			}
			catch (FaultException fe)
			{
				// FaultException derives from CommunicationException, so it has to be caught
				// first. Here a SOAP fault maps to INVALID_ITEM_ID instead of CONNECTION_ERROR.
				result = (int)ResultCodeList.INVALID_ITEM_ID;
				logger.Error("GetAlbumImageListInternal(ErrorCode:" + result + "TimeoutExceptionMessage:" + fe.Message + ")");
			}
			catch (System.TimeoutException ex)
            {
				result = (int)ResultCodeList.TIMEOUT;

                logger.Error("GetAlbumImageListInternal(ErrorCode:" + result + "TimeoutExceptionMessage:" + ex.Message + ")");
			}
			catch (System.ServiceModel.EndpointNotFoundException ex)
			{
				result = (int)ResultCodeList.CONNECTION_ERROR;

				logger.Error("GetAlbumImageListInternal(ErrorCode:" + result + "EndpointNotFoundException:" + ex.Message + ")");
			}
			catch (System.ServiceModel.CommunicationException ex)
			{
				result = (int)ResultCodeList.CONNECTION_ERROR;

				logger.Error("GetAlbumImageListInternal(ErrorCode:" + result + "CommunicationExceptionMessage:" + ex.Message + ")");
			}
			catch (System.AccessViolationException ex)
			{
				logger.Error("GetAlbumImageListInternal(ErrorCode:" + result + "AccessViolationExceptionMessage:" + ex.Message + ")");
			}
			catch (Exception ex)
			{
				result = (int)ResultCodeList.FATAL_ERROR;

				logger.Error("GetAlbumImageListInternal(ErrorCode:" + result + "ExceptionMessage:" + ex.Message + ")");
			}

			albumImageList = allImageListContainer;
			o_SessionId = sessionId;

			return result;
		}

		#endregion

		#region CreateAlbum
		/// <summary>
		/// Wraps album creation in the saved retry policy. A retried attempt sends the create
		/// request again, so if an earlier attempt timed out after the server acted, the album may
		/// be created twice.
		/// </summary>
		public int CreateAlbum(
			string userId,
			string password,
			string wipeVersion,
			string i_SessionId,
			string createAlbumName,//アルバム名
			string userItemId,
			out string createdAlbumId,
			out  string o_SessionId)
		{
			int result = (int)ResultCodeList.NO_ERROR;

			int retryCnt = appRetryCount;
			int retry = 0;

			string sessionId = null;
			string albumId = null;

			try
			{
				for (retry = 0; retry < retryCnt; ++retry)
				{
					logger.Debug("(S) CreateAlbumInternal( userId = " + userId + ", wipeVersion = " + wipeVersion + ", i_SessionId = " + i_SessionId + ", createAlbumName = " + createAlbumName + ", userItemId = " + userItemId + ")");

					result = CreateAlbumInternal(
						userId,
						password,
						wipeVersion,
						i_SessionId,
						createAlbumName,
						userItemId,
						out albumId,
						out sessionId);

					logger.Debug("(E) CreateAlbumInternal( ErrorCode = " + result + ", resSessionId = " + sessionId + ")");

					if (result == (int)ResultCodeList.NO_ERROR)
					{
						break;
					}
					else if (result == (int)ResultCodeList.FATAL_ERROR)
					{
						break;
					}
					else
					{
						System.Threading.Thread.Sleep(appRetryInterval);
					}
				}
			}
			catch (Exception ex)
			{
				result = (int)ResultCodeList.FATAL_ERROR;

				logger.Error("CreateAlbum(ErrorCode:" + result + "ExceptionMessage:" + ex.Message + ")");
			}

			createdAlbumId = albumId;
			o_SessionId = sessionId;
			
			return result;
		}

		/// <summary>
		/// Creates one ALBUM item under userItemId and returns the new item's id along with the
		/// unchanged session id.
		/// </summary>
		public int CreateAlbumInternal(
			string userId,
			string password,
			string wipeVersion,
			string i_SessionId,
			string createAlbumName,//アルバム名
			string userItemId,
			out string createdAlbumId,
			out  string o_SessionId)
		{
			int result = (int)ResultCodeList.NO_ERROR;

			const string catalogType = "ALBUM";
			WipeImpl.soCreateItemResponse crRes = null;
			string sessionId = null;
			string albumId = null;

			try
			{
				WipeImpl.tItem crItem = new WipeImpl.tItem();
				// The item type here must match the type the service uses for albums. The title is
				// sent as given.
				crItem.itemType = catalogType;
				crItem.title = createAlbumName;

				WipeImpl.tCreateItem crParam = new WipeImpl.tCreateItem();
				WipeImpl.soCreateItem soParam = new WipeImpl.soCreateItem();
				crRes = new WipeImpl.soCreateItemResponse();
				crParam.wipeVersion = wipeVersion;
				crParam.sessionID = i_SessionId;
				crParam.item = crItem;
				// The album is created under this parent. For it to appear in the account listing,
				// it should be the storage root id that GetAlbumListAndUserCapacity returns.
				crParam.parentItemId = userItemId;
				soParam.TCreateItem_1 = crParam;

				crRes = wc.soCreateItem(soParam);

				result = ErrorConvert((int)crRes.result.errorCode);

				// Failure skips reading the new id, so createdAlbumId stays null whenever the code
				// is non-zero.
				if (NO_ERROR != result)
				{
					throw new AccessViolationException();
				}

				if (NO_ERROR == result)
				{
					sessionId = i_SessionId;
					// Reading the new id assumes a successful reply always carries an item. A
					// missing one throws and is reported as FATAL_ERROR.
					albumId = crRes.result.item.itemId;
				}
			}
			catch (System.TimeoutException ex)
			{
				result = (int)ResultCodeList.TIMEOUT;

				logger.Error("CreateAlbumInternal(ErrorCode:" + result + "TimeoutExceptionMessage:" + ex.Message + ")");
			}
			catch (System.ServiceModel.EndpointNotFoundException ex)
			{
				result = (int)ResultCodeList.CONNECTION_ERROR;

				logger.Error("CreateAlbumInternal(ErrorCode:" + result + "EndpointNotFoundException:" + ex.Message + ")");
			}
			catch (System.ServiceModel.CommunicationException ex)
			{
				result = (int)ResultCodeList.CONNECTION_ERROR;

				logger.Error("CreateAlbumInternal(ErrorCode:" + result + "CommunicationExceptionMessage:" + ex.Message + ")");
			}
			catch (System.AccessViolationException ex)
			{
				// result still holds the converted service code from before the throw.
				logger.Error("CreateAlbumInternal(ErrorCode:" + result + "AccessViolationExceptionMessage:" + ex.Message + ")");
			}
			catch (Exception ex)
			{
				result = (int)ResultCodeList.FATAL_ERROR;

				logger.Error("CreateAlbumInternal(ErrorCode:" + result + "ExceptionMessage:" + ex.Message + ")");
			}

			createdAlbumId = albumId;
			o_SessionId = sessionId;

			return result;
		}

		/// <summary>
		/// Rebuilds the binding and client for a new proxy and endpoint, using the same settings as
		/// StartWipeConnectionInternal. It does not start a session, and it does not update the
		/// saved proxy fields. A later reconnect inside GetAlbumListAndUserCapacityInternal
		/// therefore goes back to the proxy StartWipeConnection saved.
		/// </summary>
		public int SetProxy(string proxyAddress, int proxyPort, string in_endpointAddress)
		{
			int result = (int)ResultCodeList.NO_ERROR;

			string name = "WipeBinding";

			try
			{
				// The timeout comes from the value saved by StartWipeConnection. Before that has
				// run it is 0 seconds.
				System.TimeSpan timeout = new TimeSpan(0, 0, appTimeoutTime);

				var binding = new BasicHttpBinding();

				binding.Name = name;
				binding.CloseTimeout = timeout;        //通信切断時のタイムアウト時間
				binding.OpenTimeout = timeout;
				binding.ReceiveTimeout = timeout;       //通信開始～終了までのタイムアウト時間
				binding.SendTimeout = timeout;          //送信のタイムアウト時間

				binding.AllowCookies = false;           //Cookieの保持を許可しない
				binding.BypassProxyOnLocal = false;     //ローカルアドレスへのアクセスにもProxyを使う

				binding.MaxBufferSize = 120000000;
				binding.MaxBufferPoolSize = 120000000;
				binding.MaxReceivedMessageSize = 120000000; //メッセージの最大値;
				binding.MessageEncoding = WSMessageEncoding.Text;   //SOAPメッセージエンコード方式
				binding.TextEncoding = System.Text.Encoding.UTF8;   //SOAPのエンコード方式
				binding.TransferMode = TransferMode.Buffered;   //データ転送方式
				binding.UseDefaultWebProxy = false;
				binding.ReaderQuotas.MaxDepth = 32;     //XMLの最大ネストレベル
				binding.ReaderQuotas.MaxStringContentLength = 8192; //文字列内の最大文字数
				binding.ReaderQuotas.MaxArrayLength = 16384;    //配列の最大サイズ
				binding.ReaderQuotas.MaxBytesPerRead = 4096;    //シリアル化解除時の単一リード要求により
				binding.ReaderQuotas.MaxNameTableCharCount = 16384;

				binding.Security.Transport.ClientCredentialType = System.ServiceModel.HttpClientCredentialType.None;   //IIS認証の設定
				binding.Security.Transport.ProxyCredentialType = HttpProxyCredentialType.None;
				binding.Security.Message.ClientCredentialType = BasicHttpMessageCredentialType.UserName;
				binding.Security.Message.AlgorithmSuite = System.ServiceModel.Security.SecurityAlgorithmSuite.Default; //DigitalSignatureで使用する暗号化方式

				// Unlike the session start, this path never installs the certificate callback. Any
				// callback set earlier is left as it is.
				EndpointAddress address = new EndpointAddress(in_endpointAddress);

				if (null != proxyAddress)
				{
					string target = "http://" + proxyAddress + ":" + proxyPort + "/";
					Uri proxyUri = new Uri(target);
					binding.ProxyAddress = proxyUri;
				}

				char[] divs = { ':' };
				string[] ephUri = in_endpointAddress.Split(divs);
				if ("http" == ephUri[0])
				{
					binding.Security.Mode = BasicHttpSecurityMode.None;
				}
				else if ("https" == ephUri[0])
				{
					binding.Security.Mode = BasicHttpSecurityMode.Transport;
				}
				else
				{
					throw new Exception();
				}

				// Replacing the client means later calls must still pass a session id that the
				// service accepts on the new channel.
				if (null != wc)
				{
					wc.Abort();
				}
				wc = new WipeImpl.WipeClient(binding, address);

			}
#pragma warning disable 0168
			catch (Exception ex)
			{
				// Every failure, including an unsupported scheme or a bad URI, returns FATAL_ERROR
				// without logging anything.
				result = (int)ResultCodeList.FATAL_ERROR;
			}
#pragma warning restore 0168

			return result;
		}

		#region ErrorConvert
		/// <summary>
		/// Maps the service's numeric error codes to the negative codes in ResultCodeList. For
		/// example, 3001 becomes INVALID_SETTING_VALUE (-1001) and 104 becomes LOGIN_ERROR (-1003).
		/// Any code not listed falls to the default branch and counts as success.
		/// </summary>
		private int ErrorConvert(int resultCode)
		{
			int result = (int)ResultCodeList.NO_ERROR;

			logger.Debug("ErrorConvert(OriginalErrorCode:" + resultCode + ")");

			switch (resultCode)
			{
				case 0:
					{
						result = (int)ResultCodeList.NO_ERROR;

						break;
					}
				// Codes 1 through 7 and 3001 are grouped together. Because -1001 is not
				// FATAL_ERROR, the retry loops treat it as retryable.
				case 1:
				case 2:
				case 3:
				case 4:
				case 5:
				case 6:
				case 7:
				case 3001:
					{
						result = INVALID_SETTING_VALUE;

						break;
					}
				case 101:
					{
						result = (int)ResultCodeList.ALREADY_LOGIN;

						break;
					}
				case 100:
				case 102:
				case 103:
				case 104:
					{
						result = (int)ResultCodeList.LOGIN_ERROR;

						break;
					}
				case 105:
				case 106:
				case 107:
				case 108:
				case 109:
				case 110:
				case 111:
					{
						result = (int)ResultCodeList.USER_CREATE_ERROR;

						break;
					}
				case 200:
				case 201:
				case 202:
				case 203:
				case 204:
				case 205:
				case 206:
					{
						result = (int)ResultCodeList.CREDIT_ERROR;

						break;
					}
				case 300:
				case 301:
				case 302:
				case 303:
				case 304:
				case 305:
				case 306:
					{
						result = (int)ResultCodeList.COUPON_ERROR;

						break;
					}
				case 500:
					{
						result = (int)ResultCodeList.ORDER_ERROR;

						break;
					}
				case 700:
					{
						result = (int)ResultCodeList.INVALID_ITEM_ID;

						break;
					}
				case 1000:
				case 1001:
				case 3000:
					{
						result = (int)ResultCodeList.WIPE_FATAL_ERROR;

						break;
					}
				// This item-related group maps to the same ALREADY_LOGIN code as 101, so callers
				// cannot tell the two apart from the returned value.
				case 701:
				case 702:
				case 703:
				case 704:
				case 705:
				case 706:
				case 707:
				case 708:
				case 721:
					{
						result = (int)ResultCodeList.ALREADY_LOGIN;

						break;
					}
				// An unknown service code returns NO_ERROR. A new server error code therefore
				// reads as success until it is added to a case above.
				default:
					{
						result = (int)ResultCodeList.NO_ERROR;

						break;
					}
			}

			return result;
		}
		#endregion
		#endregion
		#endregion

	}
}
