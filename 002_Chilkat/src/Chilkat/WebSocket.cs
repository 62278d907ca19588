namespace Chilkat {
	using System;
	using System.Runtime.InteropServices;
	using System.Drawing.Imaging;
	using System.Runtime.Serialization.Json;
	using System.Text;

	/// <summary>
	/// Provides communications to a WebSocket server.  This class is used both for WebSocket clients and WebSocket servers.
	/// </summary>
	public class WebSocket : CkObject
	{
		private bool m_needDisposal;
		private System.IntPtr m_pObj;
		private AbortCheck m_abortCheckCb;
		private PercentDone m_percentDoneCb;
		private ProgressInfo m_progressInfoCb;
		private TaskIdCompleted m_taskIdCompletedCb;
		private TextData m_textDataCb;

		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkWebSocketU_Create2W")]
		private static extern System.IntPtr CkWebSocketU_Create2W(int bCallbackOwned);
		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkWebSocketU_setupReturnedObjCb")]
		private static extern void CkWebSocketU_setupReturnedObjCb(System.IntPtr pObj);
		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkWebSocketU_DisposeW")]
		private static extern void CkWebSocketU_DisposeW(System.IntPtr handle);

		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkWebSocketU_getCloseAutoRespondW")]
		private static extern int CkWebSocketU_getCloseAutoRespondW(System.IntPtr objHandle);
		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkWebSocketU_putCloseAutoRespondW")]
		private static extern void CkWebSocketU_putCloseAutoRespondW(System.IntPtr objHandle, int newPropVal);
		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkWebSocketU_closeReasonW")]
		private static extern System.IntPtr CkWebSocketU_closeReasonW(System.IntPtr objHandle);
		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkWebSocketU_getCloseReceivedW")]
		private static extern int CkWebSocketU_getCloseReceivedW(System.IntPtr objHandle);
		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkWebSocketU_getCloseStatusCodeW")]
		private static extern int CkWebSocketU_getCloseStatusCodeW(System.IntPtr objHandle);
		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkWebSocketU_debugLogFilePathW")]
		private static extern System.IntPtr CkWebSocketU_debugLogFilePathW(System.IntPtr objHandle);
		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkWebSocketU_putDebugLogFilePathW")]
		private static extern void CkWebSocketU_putDebugLogFilePathW(System.IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string newPropVal);
		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkWebSocketU_getFinalFrameW")]
		private static extern int CkWebSocketU_getFinalFrameW(System.IntPtr objHandle);
		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkWebSocketU_getFrameDataLenW")]
		private static extern int CkWebSocketU_getFrameDataLenW(System.IntPtr objHandle);
		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkWebSocketU_frameOpcodeW")]
		private static extern System.IntPtr CkWebSocketU_frameOpcodeW(System.IntPtr objHandle);
		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkWebSocketU_getFrameOpcodeIntW")]
		private static extern int CkWebSocketU_getFrameOpcodeIntW(System.IntPtr objHandle);
		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkWebSocketU_getIdleTimeoutMsW")]
		private static extern int CkWebSocketU_getIdleTimeoutMsW(System.IntPtr objHandle);
		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkWebSocketU_putIdleTimeoutMsW")]
		private static extern void CkWebSocketU_putIdleTimeoutMsW(System.IntPtr objHandle, int newPropVal);
		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkWebSocketU_getIsConnectedW")]
		private static extern int CkWebSocketU_getIsConnectedW(System.IntPtr objHandle);
		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkWebSocketU_lastErrorHtmlW")]
		private static extern System.IntPtr CkWebSocketU_lastErrorHtmlW(System.IntPtr objHandle);
		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkWebSocketU_lastErrorTextW")]
		private static extern System.IntPtr CkWebSocketU_lastErrorTextW(System.IntPtr objHandle);
		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkWebSocketU_lastErrorXmlW")]
		private static extern System.IntPtr CkWebSocketU_lastErrorXmlW(System.IntPtr objHandle);
		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkWebSocketU_getLastMethodSuccessW")]
		private static extern int CkWebSocketU_getLastMethodSuccessW(System.IntPtr objHandle);
		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkWebSocketU_putLastMethodSuccessW")]
		private static extern void CkWebSocketU_putLastMethodSuccessW(System.IntPtr objHandle, int newPropVal);
		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkWebSocketU_getNeedSendPongW")]
		private static extern int CkWebSocketU_getNeedSendPongW(System.IntPtr objHandle);
		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkWebSocketU_getPingAutoRespondW")]
		private static extern int CkWebSocketU_getPingAutoRespondW(System.IntPtr objHandle);
		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkWebSocketU_putPingAutoRespondW")]
		private static extern void CkWebSocketU_putPingAutoRespondW(System.IntPtr objHandle, int newPropVal);
		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkWebSocketU_getPongAutoConsumeW")]
		private static extern int CkWebSocketU_getPongAutoConsumeW(System.IntPtr objHandle);
		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkWebSocketU_putPongAutoConsumeW")]
		private static extern void CkWebSocketU_putPongAutoConsumeW(System.IntPtr objHandle, int newPropVal);
		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkWebSocketU_getPongConsumedW")]
		private static extern int CkWebSocketU_getPongConsumedW(System.IntPtr objHandle);
		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkWebSocketU_getReadFrameFailReasonW")]
		private static extern int CkWebSocketU_getReadFrameFailReasonW(System.IntPtr objHandle);
		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkWebSocketU_uncommonOptionsW")]
		private static extern System.IntPtr CkWebSocketU_uncommonOptionsW(System.IntPtr objHandle);
		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkWebSocketU_getVerboseLoggingW")]
		private static extern int CkWebSocketU_getVerboseLoggingW(System.IntPtr objHandle);
		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkWebSocketU_putVerboseLoggingW")]
		private static extern void CkWebSocketU_putVerboseLoggingW(System.IntPtr objHandle, int newPropVal);
		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkWebSocketU_versionW")]
		private static extern System.IntPtr CkWebSocketU_versionW(System.IntPtr objHandle);

		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkWebSocketU_AddClientHeadersW")]
		private static extern int CkWebSocketU_AddClientHeadersW(System.IntPtr objHandle);
		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkWebSocketU_CloseConnectionW")]
		private static extern int CkWebSocketU_CloseConnectionW(System.IntPtr objHandle);
		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkWebSocketU_getFrameDataW")]
		private static extern System.IntPtr CkWebSocketU_getFrameDataW(System.IntPtr objHandle);
		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkWebSocketU_GetFrameDataBdW")]
		private static extern int CkWebSocketU_GetFrameDataBdW(System.IntPtr objHandle, System.IntPtr binData);
		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkWebSocketU_GetFrameDataSbW")]
		private static extern int CkWebSocketU_GetFrameDataSbW(System.IntPtr objHandle, System.IntPtr sb);
		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkWebSocketU_LoadTaskCallerW")]
		private static extern int CkWebSocketU_LoadTaskCallerW(System.IntPtr objHandle, System.IntPtr task);
		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkWebSocketU_PollDataAvailableW")]
		private static extern int CkWebSocketU_PollDataAvailableW(System.IntPtr objHandle);
		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkWebSocketU_ReadFrameW")]
		private static extern int CkWebSocketU_ReadFrameW(System.IntPtr objHandle);
		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkWebSocketU_ReadFrameAsyncW")]
		private static extern System.IntPtr CkWebSocketU_ReadFrameAsyncW(System.IntPtr objHandle);
		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkWebSocketU_SaveLastErrorW")]
		private static extern int CkWebSocketU_SaveLastErrorW(System.IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string path);
		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkWebSocketU_SendCloseW")]
		private static extern int CkWebSocketU_SendCloseW(System.IntPtr objHandle, int includeStatus, int statusCode, [MarshalAs(UnmanagedType.LPWStr)]string reason);
		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkWebSocketU_SendCloseAsyncW")]
		private static extern System.IntPtr CkWebSocketU_SendCloseAsyncW(System.IntPtr objHandle, int includeStatus, int statusCode, [MarshalAs(UnmanagedType.LPWStr)]string reason);
		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkWebSocketU_SendFrameW")]
		private static extern int CkWebSocketU_SendFrameW(System.IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string stringToSend, int finalFrame);
		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkWebSocketU_SendFrameAsyncW")]
		private static extern System.IntPtr CkWebSocketU_SendFrameAsyncW(System.IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string stringToSend, int finalFrame);
		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkWebSocketU_SendFrameBdW")]
		private static extern int CkWebSocketU_SendFrameBdW(System.IntPtr objHandle, System.IntPtr bdToSend, int finalFrame);
		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkWebSocketU_SendFrameBdAsyncW")]
		private static extern System.IntPtr CkWebSocketU_SendFrameBdAsyncW(System.IntPtr objHandle, System.IntPtr bdToSend, int finalFrame);
		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkWebSocketU_SendFrameSbW")]
		private static extern int CkWebSocketU_SendFrameSbW(System.IntPtr objHandle, System.IntPtr sbToSend, int finalFrame);
		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkWebSocketU_SendFrameSbAsyncW")]
		private static extern System.IntPtr CkWebSocketU_SendFrameSbAsyncW(System.IntPtr objHandle, System.IntPtr sbToSend, int finalFrame);
		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkWebSocketU_SendPingW")]
		private static extern int CkWebSocketU_SendPingW(System.IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string pingData);
		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkWebSocketU_SendPingAsyncW")]
		private static extern System.IntPtr CkWebSocketU_SendPingAsyncW(System.IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string pingData);
		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkWebSocketU_SendPongW")]
		private static extern int CkWebSocketU_SendPongW(System.IntPtr objHandle);
		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkWebSocketU_SendPongAsyncW")]
		private static extern System.IntPtr CkWebSocketU_SendPongAsyncW(System.IntPtr objHandle);
		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkWebSocketU_UseConnectionW")]
		private static extern int CkWebSocketU_UseConnectionW(System.IntPtr objHandle, System.IntPtr connection);
		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkWebSocketU_ValidateServerHandshakeW")]
		private static extern int CkWebSocketU_ValidateServerHandshakeW(System.IntPtr objHandle);

		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkWebSocketU_setFnAbortCheckW")]
		private static extern void CkWebSocketU_setFnAbortCheckW(System.IntPtr pObject, AbortCheck delegateFn);
		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkWebSocketU_setFnPercentDoneW")]
		private static extern void CkWebSocketU_setFnPercentDoneW(System.IntPtr pObject, PercentDone delegateFn);
		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkWebSocketU_setFnProgressInfoW")]
		private static extern void CkWebSocketU_setFnProgressInfoW(System.IntPtr pObject, ProgressInfo delegateFn);
		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkWebSocketU_setFnTaskIdCompletedW")]
		private static extern void CkWebSocketU_setFnTaskIdCompletedW(System.IntPtr pObject, TaskIdCompleted delegateFn);
		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkWebSocketU_setFnTextDataW")]
		private static extern void CkWebSocketU_setFnTextDataW(System.IntPtr pObject, TextData delegateFn);

		//  Default constructor
		public WebSocket()
		{
			// The argument 1 is passed as bCallbackOwned when the object is created here. The
			// default constructor always marks the handle for disposal.
			m_pObj = CkWebSocketU_Create2W(1);
			m_needDisposal = true;
		}

		/// <summary>
		/// Wraps a native handle produced by the library, such as one returned from an async call.
		/// This instance takes ownership, so disposing it releases the handle. The callback setup
		/// call must run before any callback setter is used on this object.
		/// </summary>
		public WebSocket(System.IntPtr pObj)
		{
			m_pObj = pObj;
			m_needDisposal = true;
			CkWebSocketU_setupReturnedObjCb(m_pObj);
		}

		protected override void disposeUnmanaged()
		{
			// The flag makes release happen at most once, even when both an explicit dispose and
			// the finalizer reach this point.
			if (m_needDisposal) {
				m_needDisposal = false;
				// The field is cleared before the native dispose call, so a later call on this
				// object passes a zero handle instead of a freed one.
				System.IntPtr tmp = m_pObj;
				m_pObj = System.IntPtr.Zero;
				CkWebSocketU_DisposeW(tmp);
			}
		}

		/// <summary>
		/// The finalizer is a fallback for instances that were never disposed explicitly. It goes
		/// through the same guarded path, so the handle is never freed twice.
		/// </summary>
		~WebSocket()
		{
			disposeUnmanaged();
		}

		/// <summary>
		/// Returns the raw native handle without transferring ownership. The handle becomes zero
		/// after disposal, so callers must not keep it past this object's lifetime.
		/// </summary>
		public System.IntPtr getImpl()
		{
			return m_pObj;
		}


		/// <summary>
		/// The delegate is handed to native code and kept in a field here so that it stays alive for
		/// as long as callbacks can fire.
		/// </summary>
		public void setAbortCheckCb(AbortCheck callbackObj) {
			m_abortCheckCb = callbackObj;
			CkWebSocketU_setFnAbortCheckW(m_pObj, callbackObj);
		}

		public void setPercentDoneCb(PercentDone callbackObj) {
			m_percentDoneCb = callbackObj;
			CkWebSocketU_setFnPercentDoneW(m_pObj, callbackObj);
		}

		public void setProgressInfoCb(ProgressInfo callbackObj) {
			m_progressInfoCb = callbackObj;
			CkWebSocketU_setFnProgressInfoW(m_pObj, callbackObj);
		}

		/// <summary>
		/// This callback fires when an async task completes.
		/// </summary>
		public void setTaskIdCompletedCb(TaskIdCompleted callbackObj) {
			m_taskIdCompletedCb = callbackObj;
			CkWebSocketU_setFnTaskIdCompletedW(m_pObj, callbackObj);
		}

		/// <summary>
		/// This callback is only reached during async reads.
		/// </summary>
		public void setTextDataCb(TextData callbackObj) {
			m_textDataCb = callbackObj;
			CkWebSocketU_setFnTextDataW(m_pObj, callbackObj);
		}

		// These are callback function declarations, which can be used to create
		// C# delegate functions in your application for receiving
		// callback notifications from this object.  Simply create a C# delegate
		// function using the same method signature, and then pass it to the
		// corresponding set*Cb method of this object.  In your callback function, do not initiate any method calls
		// back into this object!  If you need to call methods from this object,
		// do so from outside your callback.

		/// <param name="abort">Indicates if the method terminated normally or aborted.</param>
		// C# callback delegate for the AbortCheck callback.  This callback event
		// is fired immediately before each automatic or default abort-check.
		// This callback can be set by the application to cause the current method call to abort.
		// If the application sets the abort argument to true, the method will terminate and return
		// a failure indication.
		public delegate void AbortCheck(
			[MarshalAs(UnmanagedType.Bool)] out bool abort
			);

		/// <param name="pctDone">The percentage done, from 0 to 100.</param>
		/// <param name="abort">Indicates if the method terminated normally or aborted.</param>
		// C# callback delegate for the PercentDone callback.  The PercentDone method is called during
		// long-running operations or for methods involved network communications with a server.
		// The pctDone argument is a number between 0 and 100,
		// indicating the percentage complete of the operation.  If the application
		// sets the abort argument to true, the method will terminate and return
		// a failure indication.
		public delegate void PercentDone(
			[MarshalAs(UnmanagedType.I4)] int pctDone,
			[MarshalAs(UnmanagedType.Bool)] out bool abort
			);

		/// <param name="name">The name of the information being provided.</param>
		/// <param name="value">The info value.</param>
		// C# callback delegate for the ProgressInfo callback.
		// The ProgressInfo is called during lengthy operations to provide specific progress information,
		// such a what byte or row is currently being processed.
		public delegate void ProgressInfo(
			[MarshalAs(UnmanagedType.LPWStr)] string name,
			[MarshalAs(UnmanagedType.LPWStr)] string value
			);

		/// <param name="taskId">The ID of the asynchronous task that just completed.</param>
		// C# callback delegate for the TaskIdCompleted callback, called when an
		// asynchronous task has completed.
		public delegate void TaskIdCompleted(
			int taskId
			);

		/// <param name="data">The text part of the WebSocket message.</param>
		// C# callback delegate for the TextData callback.  This delegate can be called
		// only when performing an async read.  Refer to the documentation and examples for
		// this class's ReadFrameAsync and SendFrameSbAsync methods.
		public delegate void TextData(
			[MarshalAs(UnmanagedType.LPWStr)] string data
			);


		////////////////////////
		// Public Properties
		////////////////////////

		/// <summary>
		/// Indicates whether or not close messages will be auto-handled. The default value is true.
		/// </summary>
		public bool CloseAutoRespond {

			get {
				// The native side returns an int flag, where 0 maps to false and any nonzero value
				// maps to true. Every bool getter in this class follows the same rule.
				if (CkWebSocketU_getCloseAutoRespondW(m_pObj) == 0) { return false; } else { return true; }
			}
			set {
				// The native side stores booleans as 1 or 0. Every bool setter here converts the
				// value the same way.
				CkWebSocketU_putCloseAutoRespondW(m_pObj, value ? 1 : 0);
			}
		}

		/// <summary>
		/// The close reason, if one is present, that was received from the server.
		/// </summary>
		public string CloseReason {
			// This is converted from a native UTF-16 pointer by ckFromUni. It holds a value only
			// after a close message carrying a reason has been received.
			get { return ckFromUni(CkWebSocketU_closeReasonW(m_pObj)); }
		}

		/// <summary>
		/// Will be set to true if a WebSocket close message was received from the remote endpoint. Once this is set to true, subsequent reads will always fail.
		/// </summary>
		public bool CloseReceived {

			get {
				if (CkWebSocketU_getCloseReceivedW(m_pObj) == 0) { return false; } else { return true; }
			}
		}

		/// <summary>
		/// The close code that was received. The possible close codes are documented at http://tools.ietf.org/html/rfc6455.
		/// </summary>
		public int CloseStatusCode {

			get {
				// This is only meaningful once CloseReceived is true.
				return CkWebSocketU_getCloseStatusCodeW(m_pObj);
			}
		}

		/// <summary>
		/// The path of a file to which debug logging is written.
		/// </summary>
		public string DebugLogFilePath {
			get { return ckFromUni(CkWebSocketU_debugLogFilePathW(m_pObj)); }
			// The value is marshalled as a wide string. A null value is passed to native code
			// unchanged.
			set { CkWebSocketU_putDebugLogFilePathW(m_pObj, value); }
		}

		/// <summary>
		/// Indicates whether the most recently received frame is final. For a text message, indicates whether the end of the text message has been reached. If true, the end of the message has been reached. The GetFrameDataSb method can be called to obtain the data received in the frame.
		/// </summary>
		public bool FinalFrame {

			get {
				if (CkWebSocketU_getFinalFrameW(m_pObj) == 0) { return false; } else { return true; }
			}
		}

		/// <summary>
		/// The length of the data in the most recently received frame.
		/// </summary>
		public int FrameDataLen {

			get {
				// This describes only the most recently read frame. It is overwritten by each
				// ReadFrame call.
				return CkWebSocketU_getFrameDataLenW(m_pObj);
			}
		}

		/// <summary>
		/// The opcode that was received, as a string. Will be one of the following strings: "TextFrame", "BinaryFrame", "ConnectionClose", "Ping", "Pong".
		/// </summary>
		public string FrameOpcode {
			get { return ckFromUni(CkWebSocketU_frameOpcodeW(m_pObj)); }
		}

		/// <summary>
		/// The opcode that was received, as an integer. WebSocket defines opcodes for text, binary, close, ping, and pong messages. The opcode indicates how the frame should be handled. The possible opcodes are
		/// 0x1: text frame
		/// 0x2: binary frame
		/// 0x8: close
		/// 0x9: ping
		/// 0xA: pong
		/// </summary>
		public int FrameOpcodeInt {

			get {
				// For example, a ping frame reads as 9 and a pong frame reads as 10 (0xA).
				return CkWebSocketU_getFrameOpcodeIntW(m_pObj);
			}
		}

		/// <summary>
		/// Specifies the maximum time in milliseconds to wait when no data is received directly on the WebSocket connection. If no data is received within the idle timeout, then the receive fails. This does not limit the amount of time for the full WebSocket message to be received -- rather, it specifies only the max amount of time to wait for additional data if the WebsSocket message is being sent slowly or at irregular intervals. The default value is 60000 milliseconds (i.e. 60 seconds). Setting this property to 0 causes indicates to wait indefinitely.
		/// </summary>
		public int IdleTimeoutMs {

			get {
				return CkWebSocketU_getIdleTimeoutMsW(m_pObj);
			}
			set {
				// A value of 0 means wait indefinitely, and the value is in milliseconds. For
				// example, 30000 sets a 30 second idle limit.
				CkWebSocketU_putIdleTimeoutMsW(m_pObj, value);
			}
		}

		/// <summary>
		/// Indicates whether there is an open connection.
		/// </summary>
		public bool IsConnected {

			get {
				if (CkWebSocketU_getIsConnectedW(m_pObj) == 0) { return false; } else { return true; }
			}
		}

		/// <summary>
		/// This property is updated each time any method in this class is called.  If the method indicates failure, this property can be examined for a more detailed error log, which may indicate reason for failure.
		/// </summary>
		public string LastErrorHtml {
			get { return ckFromUni(CkWebSocketU_lastErrorHtmlW(m_pObj)); }
		}

		/// <summary>
		/// This property is updated each time any method in this class is called.  If the method indicates failure, this property can be examined for a more detailed error log, which may indicate reason for failure.
		/// </summary>
		public string LastErrorText {
			get { return ckFromUni(CkWebSocketU_lastErrorTextW(m_pObj)); }
		}

		/// <summary>
		/// This property is updated each time any method in this class is called.  If the method indicates failure, this property can be examined for a more detailed error log, which may indicate reason for failure.
		/// </summary>
		public string LastErrorXml {
			get { return ckFromUni(CkWebSocketU_lastErrorXmlW(m_pObj)); }
		}

		/// <summary>
		/// Provides a more granular indication of success or failure than the method return value. LastMethodSuccess = true indicates the method call succeeded. LastMethodSuccess = false is the definitive indication of failure.
		/// </summary>
		public bool LastMethodSuccess {

			get {
				// Read this straight after the call you want to check, because every method call
				// overwrites it.
				if (CkWebSocketU_getLastMethodSuccessW(m_pObj) == 0) { return false; } else { return true; }
			}
			set {
				CkWebSocketU_putLastMethodSuccessW(m_pObj, value ? 1 : 0);
			}
		}

		/// <summary>
		/// True if the other end has sent a PING and you haven't replied with a PONG yet (this would only happen if PingAutoRespond is false).
		/// </summary>
		public bool NeedSendPong {

			get {
				// This can only become true when PingAutoRespond is false. Answer it with
				// SendPong.
				if (CkWebSocketU_getNeedSendPongW(m_pObj) == 0) { return false; } else { return true; }
			}
		}

		/// <summary>
		/// Indicates whether or not pings will be auto-handled. The default value is true. To handle pings manually, PingAutoRespond should be set to false, and the SendPong method should be called when a ping is received.
		/// </summary>
		public bool PingAutoRespond {

			get {
				if (CkWebSocketU_getPingAutoRespondW(m_pObj) == 0) { return false; } else { return true; }
			}
			set {
				CkWebSocketU_putPingAutoRespondW(m_pObj, value ? 1 : 0);
			}
		}

		/// <summary>
		/// Indicates whether or not pongs are automatically consumed when received. The default value is true - to auto-consume pongs.
		/// </summary>
		public bool PongAutoConsume {

			get {
				if (CkWebSocketU_getPongAutoConsumeW(m_pObj) == 0) { return false; } else { return true; }
			}
			set {
				CkWebSocketU_putPongAutoConsumeW(m_pObj, value ? 1 : 0);
			}
		}

		/// <summary>
		/// Indicates whether a pong was consumed.
		/// </summary>
		public bool PongConsumed {

			get {
				if (CkWebSocketU_getPongConsumedW(m_pObj) == 0) { return false; } else { return true; }
			}
		}

		/// <summary>
		/// Indicates the reason that reading a frame failed.
		/// </summary>
		public int ReadFrameFailReason {

			get {
				// The code is only meaningful right after a ReadFrame call has returned false.
				return CkWebSocketU_getReadFrameFailReasonW(m_pObj);
			}
		}

		/// <summary>
		/// A comma-separated list of uncommon options.
		/// </summary>
		public string UncommonOptions {
			get { return ckFromUni(CkWebSocketU_uncommonOptionsW(m_pObj)); }
		}

		/// <summary>
		/// If set to true, verbose logging of internal processing may appear in the LastErrorText property, which may be useful when debugging.
		/// </summary>
		public bool VerboseLogging {

			get {
				if (CkWebSocketU_getVerboseLoggingW(m_pObj) == 0) { return false; } else { return true; }
			}
			set {
				CkWebSocketU_putVerboseLoggingW(m_pObj, value ? 1 : 0);
			}
		}

		/// <summary>
		/// Version of the component/library.
		/// </summary>
		public string Version {
			get { return ckFromUni(CkWebSocketU_versionW(m_pObj)); }
		}

		////////////////////////
		// Public Methods
		////////////////////////
		/// <summary>
		/// Used by a web client for WebSocket connections - not used by server applications. Calling this method adds the HTTP headers necessary for initiating a WebSocket connection, with the correct content.
		/// </summary>
		/// <returns>Returns true for success, false for failure.</returns>
		public bool AddClientHeaders()
		{
			// Call this before the upgrade request is sent, because it adds the HTTP headers for
			// that request.
			int methodResult = CkWebSocketU_AddClientHeadersW(m_pObj);
			if (methodResult == 0) { return false; } else { return true; }

		}

		/// <summary>
		/// Closes a WebSocket connection, if there is one.
		/// </summary>
		/// <returns>Returns true for success, false for failure.</returns>
		public bool CloseConnection()
		{
			int methodResult = CkWebSocketU_CloseConnectionW(m_pObj);
			if (methodResult == 0) { return false; } else { return true; }

		}

		/// <summary>
		/// Returns the data in the frame. To determine the how a frame's data should be handled, call FrameOpcode or FrameOpcodeInt in order to determine the type of the frame received.
		/// </summary>
		public string GetFrameData()
		{
			// The returned string reflects only the last frame read. Read it before the next
			// ReadFrame call replaces it.
			return ckFromUni(CkWebSocketU_getFrameDataW(m_pObj));
		}

		/// <summary>
		/// Obtains the data received in the most recently received frame, for both binary frames and text frames.
		/// </summary>
		public bool GetFrameDataBd(Chilkat.BinData binData)
		{
			// A null argument is passed to native code as a zero handle rather than throwing here.
			// The same mapping is used for every object argument in this class.
			int methodResult = CkWebSocketU_GetFrameDataBdW(m_pObj, binData == null ? System.IntPtr.Zero : binData.getImpl());
			if (methodResult == 0) { return false; } else { return true; }

		}

		/// <summary>
		/// Obtains the data received in the most recently received frame, for text frames or binary frames.
		/// </summary>
		public bool GetFrameDataSb(Chilkat.StringBuilder sb)
		{
			int methodResult = CkWebSocketU_GetFrameDataSbW(m_pObj, sb == null ? System.IntPtr.Zero : sb.getImpl());
			if (methodResult == 0) { return false; } else { return true; }

		}

		/// <summary>
		/// Loads the caller of the task's async method.
		/// </summary>
		/// <returns>Returns true for success, false for failure.</returns>
		public bool LoadTaskCaller(Chilkat.Task task)
		{
			// The task must be one that was returned by one of this object's async methods.
			int methodResult = CkWebSocketU_LoadTaskCallerW(m_pObj, task == null ? System.IntPtr.Zero : task.getImpl());
			if (methodResult == 0) { return false; } else { return true; }

		}

		/// <summary>
		/// Returns true if data can be read on the WebSocket connection. Returns false if there are no bytes to be read for whatever reason (connection was broken, etc.).
		/// </summary>
		/// <returns>Returns true for success, false for failure.</returns>
		public bool PollDataAvailable()
		{
			int methodResult = CkWebSocketU_PollDataAvailableW(m_pObj);
			if (methodResult == 0) { return false; } else { return true; }

		}

		/// <summary>
		/// Reads an inbound text or binary message on the WebSocket connection.
		/// </summary>
		/// <returns>Returns true for success, false for failure.</returns>
		public bool ReadFrame()
		{
			int methodResult = CkWebSocketU_ReadFrameW(m_pObj);
			// This can fail after a close has been received. Check CloseReceived and
			// ReadFrameFailReason to tell the two cases apart.
			if (methodResult == 0) { return false; } else { return true; }

		}

		/// <summary>
		/// Begins an asynchronous read of a text or binary message. 
		/// Returns a Chilkat Task object representing the asynchronous operation. 
		/// </summary>
		public Chilkat.Task ReadFrameAsync()
		{
			System.IntPtr retObj = CkWebSocketU_ReadFrameAsyncW(m_pObj);
			// A zero handle from native code means the task could not be created, and null is
			// returned. Otherwise the new Task takes ownership of the handle. The same pattern is
			// used by every Async method here.
			return (retObj == System.IntPtr.Zero) ? null : new Chilkat.Task(retObj);
		}

		/// <summary>
		/// This method can be used to save the last-error information to a text file.
		/// </summary>
		/// <returns>Returns true for success, false for failure.</returns>
		public bool SaveLastError(string path)
		{
			int methodResult = CkWebSocketU_SaveLastErrorW(m_pObj, path);
			if (methodResult == 0) { return false; } else { return true; }

		}

		/// <summary>
		/// Sends a close message on the WebSocket connection. SendClose(false, 0, "") would send a close "without status" in which there is no status code or reason. 
		/// </summary>
		/// <returns>Returns true for success, false for failure.</returns>
		public bool SendClose(bool includeStatus, int statusCode, string reason)
		{
			// When includeStatus is false, the statusCode and reason arguments are still passed
			// through. For example, SendClose(false, 0, "") sends a close message with no status.
			int methodResult = CkWebSocketU_SendCloseW(m_pObj, (includeStatus == true) ? 1 : 0, statusCode, reason);
			if (methodResult == 0) { return false; } else { return true; }

		}

		/// <summary>
		/// Begins an asynchronous send of a close message. See the SendClose method for more details.
		/// 
		/// Returns a Chilkat Task object representing the asynchronous operation. 
		/// </summary>
		public Chilkat.Task SendCloseAsync(bool includeStatus, int statusCode, string reason)
		{
			System.IntPtr retObj = CkWebSocketU_SendCloseAsyncW(m_pObj, (includeStatus == true) ? 1 : 0, statusCode, reason);
			return (retObj == System.IntPtr.Zero) ? null : new Chilkat.Task(retObj);
		}

		/// <summary>
		/// Sends a WebSocket message on the WebSocket connection.
		/// </summary>
		/// <returns>Returns true for success, false for failure.</returns>
		public bool SendFrame(string stringToSend, bool finalFrame)
		{
			// Pass finalFrame as false to send a message in several pieces. Only the last piece
			// carries true.
			int methodResult = CkWebSocketU_SendFrameW(m_pObj, stringToSend, (finalFrame == true) ? 1 : 0);
			if (methodResult == 0) { return false; } else { return true; }

		}

		/// <summary>
		/// Begins an asynchronous send of a WebSocket message. For more information, see the synchronous version, SendFrame
		/// 
		/// Returns a Chilkat Task object representing the asynchronous operation. 
		/// </summary>
		public Chilkat.Task SendFrameAsync(string stringToSend, bool finalFrame)
		{
			System.IntPtr retObj = CkWebSocketU_SendFrameAsyncW(m_pObj, stringToSend, (finalFrame == true) ? 1 : 0);
			return (retObj == System.IntPtr.Zero) ? null : new Chilkat.Task(retObj);
		}

		/// <summary>
		/// Sends a WebSocket message where the body is in the provided bdToSend binary object.
		/// </summary>
		/// <returns>Returns true for success, false for failure.</returns>
		public bool SendFrameBd(Chilkat.BinData bdToSend, bool finalFrame)
		{
			// The payload comes from the BinData object's native handle. A null BinData is passed
			// as zero.
			int methodResult = CkWebSocketU_SendFrameBdW(m_pObj, bdToSend == null ? System.IntPtr.Zero : bdToSend.getImpl(), (finalFrame == true) ? 1 : 0);
			if (methodResult == 0) { return false; } else { return true; }

		}

		/// <summary>
		/// Begins an asynchronous send of a WebSocket message. For more information, see the synchronous version, SendFrameBd.
		/// 
		/// Returns a Chilkat Task object representing the asynchronous operation. 
		/// </summary>
		public Chilkat.Task SendFrameBdAsync(Chilkat.BinData bdToSend, bool finalFrame)
		{
			System.IntPtr retObj = CkWebSocketU_SendFrameBdAsyncW(m_pObj, bdToSend == null ? System.IntPtr.Zero : bdToSend.getImpl(), (finalFrame == true) ? 1 : 0);
			return (retObj == System.IntPtr.Zero) ? null : new Chilkat.Task(retObj);
		}

		/// <summary>
		/// Sends a WebSocket message where the body is in the provided sbToSend string.
		/// </summary>
		/// <returns>Returns true for success, false for failure.</returns>
		public bool SendFrameSb(Chilkat.StringBuilder sbToSend, bool finalFrame)
		{
			// The payload comes from the StringBuilder object's native handle, not from a managed
			// string.
			int methodResult = CkWebSocketU_SendFrameSbW(m_pObj, sbToSend == null ? System.IntPtr.Zero : sbToSend.getImpl(), (finalFrame == true) ? 1 : 0);
			if (methodResult == 0) { return false; } else { return true; }

		}

		/// <summary>
		/// Begins an asynchronous send of a WebSocket message. For more information, see the synchronous version, SendFrameSb
		/// 
		/// Returns a Chilkat Task object representing the asynchronous operation. 
		/// </summary>
		public Chilkat.Task SendFrameSbAsync(Chilkat.StringBuilder sbToSend, bool finalFrame)
		{
			System.IntPtr retObj = CkWebSocketU_SendFrameSbAsyncW(m_pObj, sbToSend == null ? System.IntPtr.Zero : sbToSend.getImpl(), (finalFrame == true) ? 1 : 0);
			return (retObj == System.IntPtr.Zero) ? null : new Chilkat.Task(retObj);
		}

		/// <summary>
		/// Sends a ping message.
		/// </summary>
		/// <returns>Returns true for success, false for failure.</returns>
		public bool SendPing(string pingData)
		{
			// The ping payload is marshalled as a wide string.
			int methodResult = CkWebSocketU_SendPingW(m_pObj, pingData);
			if (methodResult == 0) { return false; } else { return true; }

		}

		/// <summary>
		/// Begins an asynchronous send of a WebSocket PING message. For more information, see the synchronous version, SendPing
		/// 
		/// Returns a Chilkat Task object representing the asynchronous operation. 
		/// </summary>
		public Chilkat.Task SendPingAsync(string pingData)
		{
			System.IntPtr retObj = CkWebSocketU_SendPingAsyncW(m_pObj, pingData);
			return (retObj == System.IntPtr.Zero) ? null : new Chilkat.Task(retObj);
		}

		/// <summary>
		/// Sends a pong message.
		/// </summary>
		/// <returns>Returns true for success, false for failure.</returns>
		public bool SendPong()
		{
			int methodResult = CkWebSocketU_SendPongW(m_pObj);
			// This is only needed when PingAutoRespond is false and NeedSendPong is true.
			if (methodResult == 0) { return false; } else { return true; }

		}

		/// <summary>
		/// Begins an asynchronous send of a WebSocket PONG message. For more information, see the synchronous version, SendPong
		/// 
		/// Returns a Chilkat Task object representing the asynchronous operation. 
		/// </summary>
		public Chilkat.Task SendPongAsync()
		{
			System.IntPtr retObj = CkWebSocketU_SendPongAsyncW(m_pObj);
			return (retObj == System.IntPtr.Zero) ? null : new Chilkat.Task(retObj);
		}

		/// <summary>
		/// An application may use already established connection, set with UseConnection.
		/// </summary>
		/// <returns>Returns true for success, false for failure.</returns>
		public bool UseConnection(Chilkat.Rest connection)
		{
			// This attaches the WebSocket to a connection already established by the Rest object.
			// The usual sequence is AddClientHeaders, then the request on the Rest object, then
			// ValidateServerHandshake.
			int methodResult = CkWebSocketU_UseConnectionW(m_pObj, connection == null ? System.IntPtr.Zero : connection.getImpl());
			if (methodResult == 0) { return false; } else { return true; }

		}

		/// <summary>
		/// Used by a web client for WebSocket connections - not used by server applications. Called after a connection is initiated and a server response is received to confirm that the server has accepted the WebSocket connection.
		/// </summary>
		/// <returns>Returns true for success, false for failure.</returns>
		public bool ValidateServerHandshake()
		{
			// Call this only after the server's upgrade response has been received on the
			// connection.
			int methodResult = CkWebSocketU_ValidateServerHandshakeW(m_pObj);
			if (methodResult == 0) { return false; } else { return true; }

		}

	}

}
