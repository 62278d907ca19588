using System;
using System.Runtime.InteropServices;

namespace Chilkat {

#pragma warning disable 1591

	/// <summary>
	/// Managed wrapper over a native Rest handle. Every member forwards to the native library with
	/// m_pObj as the first argument, and the handle stays valid only until disposeUnmanaged runs.
	/// </summary>
	public class Rest : Chilkat.CkObject
	{
		/// <summary>
		/// Native handle owned by this wrapper. It is reset to IntPtr.Zero on disposal, and any
		/// calls made afterwards pass a zero handle to the native side.
		/// </summary>
		private IntPtr m_pObj;

		/// <summary>
		/// The value 1 passed at construction marks the native object as owning its callbacks.
		/// </summary>
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkRestU_Create2W(int bCallbackOwned);

		/// <summary>
		/// Called for handles that came back from other native methods, so that callback support is
		/// set up for them too.
		/// </summary>
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkRestU_setupReturnedObjCb(IntPtr pObj);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkRestU_DisposeW(IntPtr pObj);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkRestU_getAllowHeaderFoldingW(IntPtr pObj);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkRestU_putAllowHeaderFoldingW(IntPtr pObj, int newVal);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkRestU_getAllowHeaderQBW(IntPtr pObj);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkRestU_putAllowHeaderQBW(IntPtr pObj, int newVal);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkRestU_authorizationW(IntPtr pObj);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkRestU_putAuthorizationW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkRestU_getConnectFailReasonW(IntPtr pObj);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkRestU_getConnectTimeoutMsW(IntPtr pObj);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkRestU_putConnectTimeoutMsW(IntPtr pObj, int newVal);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkRestU_debugLogFilePathW(IntPtr pObj);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkRestU_putDebugLogFilePathW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkRestU_getDebugModeW(IntPtr pObj);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkRestU_putDebugModeW(IntPtr pObj, int newVal);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkRestU_getHeartbeatMsW(IntPtr pObj);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkRestU_putHeartbeatMsW(IntPtr pObj, int newVal);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkRestU_hostW(IntPtr pObj);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkRestU_putHostW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkRestU_getIdleTimeoutMsW(IntPtr pObj);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkRestU_putIdleTimeoutMsW(IntPtr pObj, int newVal);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkRestU_lastErrorHtmlW(IntPtr pObj);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkRestU_lastErrorTextW(IntPtr pObj);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkRestU_lastErrorXmlW(IntPtr pObj);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkRestU_getLastMethodSuccessW(IntPtr pObj);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkRestU_putLastMethodSuccessW(IntPtr pObj, int newVal);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkRestU_lastRequestHeaderW(IntPtr pObj);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkRestU_lastRequestStartLineW(IntPtr pObj);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkRestU_getNumResponseHeadersW(IntPtr pObj);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkRestU_partSelectorW(IntPtr pObj);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkRestU_putPartSelectorW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkRestU_getPercentDoneOnSendW(IntPtr pObj);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkRestU_putPercentDoneOnSendW(IntPtr pObj, int newVal);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkRestU_responseHeaderW(IntPtr pObj);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkRestU_getResponseStatusCodeW(IntPtr pObj);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkRestU_responseStatusTextW(IntPtr pObj);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkRestU_getStreamNonChunkedW(IntPtr pObj);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkRestU_putStreamNonChunkedW(IntPtr pObj, int newVal);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkRestU_uncommonOptionsW(IntPtr pObj);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkRestU_putUncommonOptionsW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkRestU_getVerboseLoggingW(IntPtr pObj);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkRestU_putVerboseLoggingW(IntPtr pObj, int newVal);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkRestU_versionW(IntPtr pObj);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkRestU_AddHeaderW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string name, [MarshalAs(UnmanagedType.LPWStr)] string value);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkRestU_AddMwsSignatureW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath, [MarshalAs(UnmanagedType.LPWStr)] string domain, [MarshalAs(UnmanagedType.LPWStr)] string mwsSecretKey);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkRestU_AddPathParamW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string name, [MarshalAs(UnmanagedType.LPWStr)] string value);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkRestU_AddQueryParamW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string name, [MarshalAs(UnmanagedType.LPWStr)] string value);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkRestU_AddQueryParamsW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string queryString);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkRestU_AddQueryParamSbW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string name, IntPtr value);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkRestU_ClearAllHeadersW(IntPtr pObj);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkRestU_ClearAllPartsW(IntPtr pObj);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkRestU_ClearAllPathParamsW(IntPtr pObj);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkRestU_ClearAllQueryParamsW(IntPtr pObj);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkRestU_ClearAuthW(IntPtr pObj);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkRestU_ClearResponseBodyStreamW(IntPtr pObj);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkRestU_ConnectW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string hostname, int port, int tls, int autoReconnect);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkRestU_ConnectAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string hostname, int port, int tls, int autoReconnect);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkRestU_DisconnectW(IntPtr pObj, int maxWaitMs);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkRestU_DisconnectAsyncW(IntPtr pObj, int maxWaitMs);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkRestU_FullRequestBdW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath, IntPtr binData, IntPtr responseBody);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkRestU_FullRequestBdAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath, IntPtr binData, IntPtr responseBody);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkRestU_fullRequestBinaryW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath, IntPtr bodyBytes);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkRestU_FullRequestBinaryAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath, IntPtr bodyBytes);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkRestU_fullRequestFormUrlEncodedW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkRestU_FullRequestFormUrlEncodedAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkRestU_fullRequestMultipartW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkRestU_FullRequestMultipartAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkRestU_fullRequestNoBodyW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkRestU_FullRequestNoBodyAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkRestU_FullRequestNoBodyBdW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath, IntPtr binData);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkRestU_FullRequestNoBodyBdAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath, IntPtr binData);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkRestU_FullRequestNoBodySbW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath, IntPtr sb);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkRestU_FullRequestNoBodySbAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath, IntPtr sb);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkRestU_FullRequestSbW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath, IntPtr requestBody, IntPtr responseBody);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkRestU_FullRequestSbAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath, IntPtr requestBody, IntPtr responseBody);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkRestU_fullRequestStreamW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath, IntPtr stream);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkRestU_FullRequestStreamAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath, IntPtr stream);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkRestU_fullRequestStringW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath, [MarshalAs(UnmanagedType.LPWStr)] string bodyText);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkRestU_FullRequestStringAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath, [MarshalAs(UnmanagedType.LPWStr)] string bodyText);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkRestU_GetLastDebugRequestW(IntPtr pObj, IntPtr bd);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkRestU_LastJsonDataW(IntPtr pObj);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkRestU_LoadTaskCallerW(IntPtr pObj, IntPtr task);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkRestU_ReadRespBdW(IntPtr pObj, IntPtr responseBody);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkRestU_ReadRespBdAsyncW(IntPtr pObj, IntPtr responseBody);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkRestU_ReadRespBodyBinaryW(IntPtr pObj, IntPtr outBytes);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkRestU_ReadRespBodyBinaryAsyncW(IntPtr pObj);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkRestU_ReadRespBodyStreamW(IntPtr pObj, IntPtr stream, int autoSetStreamCharset);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkRestU_ReadRespBodyStreamAsyncW(IntPtr pObj, IntPtr stream, int autoSetStreamCharset);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkRestU_readRespBodyStringW(IntPtr pObj);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkRestU_ReadRespBodyStringAsyncW(IntPtr pObj);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkRestU_ReadResponseHeaderW(IntPtr pObj);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkRestU_ReadResponseHeaderAsyncW(IntPtr pObj);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkRestU_ReadRespSbW(IntPtr pObj, IntPtr responseBody);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkRestU_ReadRespSbAsyncW(IntPtr pObj, IntPtr responseBody);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkRestU_RedirectUrlW(IntPtr pObj);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkRestU_RemoveHeaderW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string name);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkRestU_RemoveQueryParamW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string name);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkRestU_responseHdrByNameW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string name);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkRestU_responseHdrNameW(IntPtr pObj, int index);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkRestU_responseHdrValueW(IntPtr pObj, int index);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkRestU_SaveLastErrorW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string path);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkRestU_SendReqBdW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath, IntPtr body);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkRestU_SendReqBdAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath, IntPtr body);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkRestU_SendReqBinaryBodyW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath, IntPtr body);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkRestU_SendReqBinaryBodyAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath, IntPtr body);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkRestU_SendReqFormUrlEncodedW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkRestU_SendReqFormUrlEncodedAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkRestU_SendReqMultipartW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkRestU_SendReqMultipartAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkRestU_SendReqNoBodyW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkRestU_SendReqNoBodyAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkRestU_SendReqSbW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath, IntPtr bodySb);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkRestU_SendReqSbAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath, IntPtr bodySb);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkRestU_SendReqStreamBodyW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath, IntPtr stream);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkRestU_SendReqStreamBodyAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath, IntPtr stream);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkRestU_SendReqStringBodyW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath, [MarshalAs(UnmanagedType.LPWStr)] string bodyText);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkRestU_SendReqStringBodyAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath, [MarshalAs(UnmanagedType.LPWStr)] string bodyText);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkRestU_SetAuthAwsW(IntPtr pObj, IntPtr authProvider);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkRestU_SetAuthAzureADW(IntPtr pObj, IntPtr authProvider);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkRestU_SetAuthAzureSasW(IntPtr pObj, IntPtr authProvider);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkRestU_SetAuthAzureStorageW(IntPtr pObj, IntPtr authProvider);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkRestU_SetAuthBasicW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string username, [MarshalAs(UnmanagedType.LPWStr)] string password);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkRestU_SetAuthBasicSecureW(IntPtr pObj, IntPtr username, IntPtr password);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkRestU_SetAuthGoogleW(IntPtr pObj, IntPtr authProvider);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkRestU_SetAuthOAuth1W(IntPtr pObj, IntPtr authProvider, int useQueryParams);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkRestU_SetAuthOAuth2W(IntPtr pObj, IntPtr authProvider);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkRestU_SetMultipartBodyBdW(IntPtr pObj, IntPtr bodyData);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkRestU_SetMultipartBodyBinaryW(IntPtr pObj, IntPtr bodyData);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkRestU_SetMultipartBodySbW(IntPtr pObj, IntPtr bodySb);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkRestU_SetMultipartBodyStreamW(IntPtr pObj, IntPtr stream);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkRestU_SetMultipartBodyStringW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string bodyText);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkRestU_SetResponseBodyStreamW(IntPtr pObj, int expectedStatus, int autoSetStreamCharset, IntPtr responseStream);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkRestU_UseConnectionW(IntPtr pObj, IntPtr connection, int autoReconnect);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkRestU_setFnAbortCheckW(IntPtr pObj, Chilkat.Rest.AbortCheck delegateFn);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkRestU_setFnPercentDoneW(IntPtr pObj, Chilkat.Rest.PercentDone delegateFn);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkRestU_setFnProgressInfoW(IntPtr pObj, Chilkat.Rest.ProgressInfo delegateFn);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkRestU_setFnTaskIdCompletedW(IntPtr pObj, Chilkat.Rest.TaskIdCompleted delegateFn);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkRestU_setFnTextDataW(IntPtr pObj, Chilkat.Rest.TextData delegateFn);

		/// <summary>
		/// The delegate signatures must match what the native side expects. The Bool marshalling
		/// maps a 4-byte native boolean to the out parameter.
		/// </summary>
		public delegate void AbortCheck([MarshalAs(UnmanagedType.Bool)] out bool abort);

		public delegate void PercentDone(
			[MarshalAs(UnmanagedType.I4)] int pctDone,
			[MarshalAs(UnmanagedType.Bool)] out bool abort);

		public delegate void ProgressInfo(
			[MarshalAs(UnmanagedType.LPWStr)] string name,
			[MarshalAs(UnmanagedType.LPWStr)] string value);

		public delegate void TaskIdCompleted(int taskId);

		public delegate void TextData([MarshalAs(UnmanagedType.LPWStr)] string data);

		/// <summary>
		/// Set only once a native handle has been taken. It guards against disposing the handle
		/// twice, whether through an explicit dispose or through the finalizer.
		/// </summary>
		private bool m_needDisposal = false;
		private AbortCheck m_abortCheckCb;
		private PercentDone m_percentDoneCb;
		private ProgressInfo m_progressInfoCb;
		private TaskIdCompleted m_taskIdCompletedCb;
		private TextData m_textDataCb;

		// ------------------------------------------------------------
		// Constructor
		// ------------------------------------------------------------
		public Rest()
		{
			// The native object is created with callback ownership on. This instance is
			// responsible for disposing it.
			m_pObj = CkRestU_Create2W(1);
			m_needDisposal = true;
		}

		// Used internally when returning an already-instantiated object
		// from a method.
		public Rest(System.IntPtr p)
		{
			// Takes ownership of a handle that a native method has already created. The handle is
			// disposed along with this wrapper.
			m_pObj = p;
			m_needDisposal = true;
			// Returned objects need callback setup here, because they did not go through
			// CkRestU_Create2W.
			CkRestU_setupReturnedObjCb(m_pObj);
		}

		/// <summary>
		/// Idempotent: the flag is cleared and the field is zeroed before the native dispose, so a
		/// second call does nothing.
		/// </summary>
		protected override void disposeUnmanaged()
		{
			if (m_needDisposal) {
				m_needDisposal = false;
				// The handle is copied and the field is cleared first, so no other path can reuse
				// m_pObj once disposal has begun.
				System.IntPtr tempIntPtr = m_pObj;
				m_pObj = System.IntPtr.Zero;
				CkRestU_DisposeW(tempIntPtr);
			}
		}

		/// <summary>
		/// Safety net for instances that were never disposed explicitly. It runs on the finalizer
		/// thread, and the flag stops a double free.
		/// </summary>
		~Rest()
		{
			disposeUnmanaged();
		}

		public System.IntPtr getImpl()
		{
			// Exposes the raw handle so that other wrappers can pass this object to native calls.
			// The handle is only valid while this instance is alive and not yet disposed.
			return m_pObj;
		}

		/// <summary>
		/// Register a callback to check for abort.
		/// </summary>
		public void setAbortCheckCb(AbortCheck callbackObj)
			{ m_abortCheckCb = callbackObj; CkRestU_setFnAbortCheckW(m_pObj,callbackObj); }

		/// <summary>
		/// Register a callback to receive a progress percentage (integer from 0 to 100).
		/// </summary>
		public void setPercentDoneCb(PercentDone callbackObj)
			{ m_percentDoneCb = callbackObj; CkRestU_setFnPercentDoneW(m_pObj,callbackObj); }

		/// <summary>
		/// Register a callback to receive miscellaneous progress information (and error messages).
		/// </summary>
		public void setProgressInfoCb(ProgressInfo callbackObj)
			{ m_progressInfoCb = callbackObj; CkRestU_setFnProgressInfoW(m_pObj,callbackObj); }

		/// <summary>
		/// Register a callback to take an action when an asynchronous method currently executing in
		/// a background thread has completed.
		/// </summary>
		public void setTaskIdCompletedCb(TaskIdCompleted callbackObj)
			{ m_taskIdCompletedCb = callbackObj; CkRestU_setFnTaskIdCompletedW(m_pObj,callbackObj); }

		/// <summary>
		/// Register a callback to receive text data.
		/// </summary>
		public void setTextDataCb(TextData callbackObj)
			{ m_textDataCb = callbackObj; CkRestU_setFnTextDataW(m_pObj,callbackObj); }

		/// <summary>
		/// When true, allows received HTTP header values to contain line folding, i.e. a header that spans 
		/// more than one line.
		/// </summary>
		public bool AllowHeaderFolding {
			// The native side returns an int boolean, where any non-zero value means true.
			get { return (CkRestU_getAllowHeaderFoldingW(m_pObj) == 0) ? false : true; }
			set { CkRestU_putAllowHeaderFoldingW(m_pObj,value ? 1 : 0); }
		}

		/// <summary>
		/// When true, allows the HTTP request headers to contain double quotes in header values.
		/// </summary>
		public bool AllowHeaderQB {
			get { return (CkRestU_getAllowHeaderQBW(m_pObj) == 0) ? false : true; }
			set { CkRestU_putAllowHeaderQBW(m_pObj,value ? 1 : 0); }
		}

		/// <summary>
		/// The Authorization header value.
		/// </summary>
		public string Authorization {
			get { return ckFromUni(CkRestU_authorizationW(m_pObj)); }
			set { CkRestU_putAuthorizationW(m_pObj,value); }
		}

		/// <summary>
		/// This property contains the reason for a failed socket connection attempt when the return value from the 
		/// Connect method is false.
		/// </summary>
		public int ConnectFailReason {
			// Meaningful only after a Connect call has returned false.
			get { return CkRestU_getConnectFailReasonW(m_pObj); }
		}

		/// <summary>
		/// The connect timeout in milliseconds.
		/// </summary>
		public int ConnectTimeoutMs {
			get { return CkRestU_getConnectTimeoutMsW(m_pObj); }
			set { CkRestU_putConnectTimeoutMsW(m_pObj,value); }
		}

		/// <summary>
		/// The path of a file to which debug log information is written.
		/// </summary>
		public string DebugLogFilePath {
			get { return ckFromUni(CkRestU_debugLogFilePathW(m_pObj)); }
			set { CkRestU_putDebugLogFilePathW(m_pObj,value); }
		}

		/// <summary>
		/// Enables debug mode.
		/// </summary>
		public bool DebugMode {
			get { return (CkRestU_getDebugModeW(m_pObj) == 0) ? false : true; }
			set { CkRestU_putDebugModeW(m_pObj,value ? 1 : 0); }
		}

		/// <summary>
		/// The heartbeat interval in milliseconds.
		/// </summary>
		public int HeartbeatMs {
			get { return CkRestU_getHeartbeatMsW(m_pObj); }
			set { CkRestU_putHeartbeatMsW(m_pObj,value); }
		}

		/// <summary>
		/// The remote host for all subsequent HTTP requests. This can be a domain or IP address.
		/// </summary>
		public string Host {
			get { return ckFromUni(CkRestU_hostW(m_pObj)); }
			set { CkRestU_putHostW(m_pObj,value); }
		}

		/// <summary>
		/// The idle timeout in milliseconds.
		/// </summary>
		public int IdleTimeoutMs {
			get { return CkRestU_getIdleTimeoutMsW(m_pObj); }
			set { CkRestU_putIdleTimeoutMsW(m_pObj,value); }
		}

		/// <summary>
		/// The description of the last error in HTML format.
		/// </summary>
		public string LastErrorHtml {
			get { return ckFromUni(CkRestU_lastErrorHtmlW(m_pObj)); }
		}

		/// <summary>
		/// A human-readable description of the last error that occurred.
		/// </summary>
		public string LastErrorText {
			get { return ckFromUni(CkRestU_lastErrorTextW(m_pObj)); }
		}

		/// <summary>
		/// The description of the last error in XML format.
		/// </summary>
		public string LastErrorXml {
			get { return ckFromUni(CkRestU_lastErrorXmlW(m_pObj)); }
		}

		/// <summary>
		/// Indicates the success or failure of the last method called.
		/// </summary>
		public bool LastMethodSuccess {
			get { return (CkRestU_getLastMethodSuccessW(m_pObj) == 0) ? false : true; }
			set { CkRestU_putLastMethodSuccessW(m_pObj,value ? 1 : 0); }
		}

		/// <summary>
		/// The last HTTP request header sent.
		/// </summary>
		public string LastRequestHeader {
			get { return ckFromUni(CkRestU_lastRequestHeaderW(m_pObj)); }
		}

		/// <summary>
		/// The start line of the last HTTP request sent.
		/// </summary>
		public string LastRequestStartLine {
			get { return ckFromUni(CkRestU_lastRequestStartLineW(m_pObj)); }
		}

		/// <summary>
		/// The # of header fields in the last HTTP response header received.
		/// </summary>
		public int NumResponseHeaders {
			get { return CkRestU_getNumResponseHeadersW(m_pObj); }
		}

		/// <summary>
		/// Selects the part of a response to be used.
		/// </summary>
		public string PartSelector {
			get { return ckFromUni(CkRestU_partSelectorW(m_pObj)); }
			set { CkRestU_putPartSelectorW(m_pObj,value); }
		}

		/// <summary>
		/// If true, progress percentages are also reported while the request is being sent.
		/// </summary>
		public bool PercentDoneOnSend {
			get { return (CkRestU_getPercentDoneOnSendW(m_pObj) == 0) ? false : true; }
			set { CkRestU_putPercentDoneOnSendW(m_pObj,value ? 1 : 0); }
		}

		/// <summary>
		/// The entire response header received from the web server. This is not the same as the response body.
		/// </summary>
		public string ResponseHeader {
			get { return ckFromUni(CkRestU_responseHeaderW(m_pObj)); }
		}

		/// <summary>
		/// The HTTP response status code for the last HTTP request made from this instance of the Rest class.
		/// </summary>
		public int ResponseStatusCode {
			get { return CkRestU_getResponseStatusCodeW(m_pObj); }
		}

		/// <summary>
		/// The text message that explains the meaning of the response status code for the last HTTP request made from this instance 
		/// of the Rest class.
		/// </summary>
		public string ResponseStatusText {
			get { return ckFromUni(CkRestU_responseStatusTextW(m_pObj)); }
		}

		/// <summary>
		/// If false, then Chunked Transfer-Encoding is used when uploading an HTTP request body from a stream.
		/// </summary>
		public bool StreamNonChunked {
			get { return (CkRestU_getStreamNonChunkedW(m_pObj) == 0) ? false : true; }
			set { CkRestU_putStreamNonChunkedW(m_pObj,value ? 1 : 0); }
		}

		/// <summary>
		/// A string containing a comma separated list of uncommon options.
		/// </summary>
		public string UncommonOptions {
			get { return ckFromUni(CkRestU_uncommonOptionsW(m_pObj)); }
			set { CkRestU_putUncommonOptionsW(m_pObj,value); }
		}

		/// <summary>
		/// When true, log verbose debugging information that may be helpful for diagnosing a problem.
		/// </summary>
		public bool VerboseLogging {
			get { return (CkRestU_getVerboseLoggingW(m_pObj) == 0) ? false : true; }
			set { CkRestU_putVerboseLoggingW(m_pObj,value ? 1 : 0); }
		}

		/// <summary>
		/// Version of the component/library.
		/// </summary>
		public string Version {
			get { return ckFromUni(CkRestU_versionW(m_pObj)); }
		}


		/// <summary>
		/// Adds an HTTP request header to be sent in addition to any automatically-created headers.
		/// </summary>
		public bool AddHeader(string name, string value)
		{
		    int methodResult = CkRestU_AddHeaderW(m_pObj,name,value);
		    return (methodResult != 0);
		}

		/// <summary>
		/// Computes an Amazon MWS signature using the MWS secret key and adds it to the request.
		/// </summary>
		public bool AddMwsSignature(string httpVerb, string uriPath, string domain, string mwsSecretKey)
		{
		    int methodResult = CkRestU_AddMwsSignatureW(m_pObj,httpVerb,uriPath,domain,mwsSecretKey);
		    return (methodResult != 0);
		}

		/// <summary>
		/// Adds a replacement for a path param having the specified name. 
		/// </summary>
		public bool AddPathParam(string name, string value)
		{
		    int methodResult = CkRestU_AddPathParamW(m_pObj,name,value);
		    return (methodResult != 0);
		}

		/// <summary>
		/// Adds a query parameter.
		/// </summary>
		public bool AddQueryParam(string name, string value)
		{
		    int methodResult = CkRestU_AddQueryParamW(m_pObj,name,value);
		    return (methodResult != 0);
		}

		/// <summary>
		/// Adds a query string, such as "a=b&amp;c=d&amp;e=f", to the collection of existing query params.
		/// </summary>
		public bool AddQueryParams(string queryString)
		{
		    int methodResult = CkRestU_AddQueryParamsW(m_pObj,queryString);
		    return (methodResult != 0);
		}

		/// <summary>
		/// Same as AddQueryParam(string,string), except takes a StringBuilder type for the value.
		/// </summary>
		public bool AddQueryParamSb(string name, Chilkat.StringBuilder value)
		{
		    // A null StringBuilder is passed as a zero handle. How a null value is treated is left
		    // to the native side.
		    int methodResult = CkRestU_AddQueryParamSbW(m_pObj,name,(value == null) ? System.IntPtr.Zero : value.getImpl());
		    return (methodResult != 0);
		}

		/// <summary>
		/// Removes all HTTP request headers.
		/// </summary>
		public bool ClearAllHeaders()
		{
		    int methodResult = CkRestU_ClearAllHeadersW(m_pObj);
		    return (methodResult != 0);
		}

		/// <summary>
		/// Removes all request parts.
		/// </summary>
		public bool ClearAllParts()
		{
		    int methodResult = CkRestU_ClearAllPartsW(m_pObj);
		    return (methodResult != 0);
		}

		/// <summary>
		/// Clear all path parameters.
		/// </summary>
		public bool ClearAllPathParams()
		{
		    int methodResult = CkRestU_ClearAllPathParamsW(m_pObj);
		    return (methodResult != 0);
		}

		/// <summary>
		/// Removes all query params.
		/// </summary>
		public bool ClearAllQueryParams()
		{
		    int methodResult = CkRestU_ClearAllQueryParamsW(m_pObj);
		    return (methodResult != 0);
		}

		/// <summary>
		/// Clears the authorization settings.
		/// </summary>
		public bool ClearAuth()
		{
		    int methodResult = CkRestU_ClearAuthW(m_pObj);
		    return (methodResult != 0);
		}

		/// <summary>
		/// Disables the use of a response body stream.
		/// </summary>
		public void ClearResponseBodyStream()
		{
		    CkRestU_ClearResponseBodyStreamW(m_pObj);
		}

		/// <summary>
		/// Makes a connection to a web server.
		/// </summary>
		public bool Connect(string hostname, int port, bool tls, bool autoReconnect)
		{
		    // The bools are passed as 1 or 0 because the native entry points take ints.
		    int methodResult = CkRestU_ConnectW(m_pObj,hostname,port,(tls) ? 1 : 0,(autoReconnect) ? 1 : 0);
		    return (methodResult != 0);
		}
		/// <summary>
		/// Creates an asynchronous task to call the Connect method with the arguments provided.
		/// </summary>
		public Task ConnectAsync(string hostname, int port, bool tls, bool autoReconnect)
		{
			// The Async variants return a Task wrapping the native task handle. The request itself
			// runs only after the caller starts that task.
			System.IntPtr retObj = CkRestU_ConnectAsyncW(m_pObj,hostname,port,(tls) ? 1 : 0,(autoReconnect) ? 1 : 0);
		    // A zero handle means task creation failed, and null is returned rather than a Task
		    // with no native object behind it.
		    if (retObj == System.IntPtr.Zero) {
		        return null;
		    }
		    return new Task(retObj);
		}

		/// <summary>
		/// Disconnects the current connection, waiting at most maxWaitMs milliseconds.
		/// </summary>
		public bool Disconnect(int maxWaitMs)
		{
		    int methodResult = CkRestU_DisconnectW(m_pObj,maxWaitMs);
		    return (methodResult != 0);
		}
		/// <summary>
		/// Creates an asynchronous task to call the Disconnect method with the arguments provided.
		/// </summary>
		public Task DisconnectAsync(int maxWaitMs)
		{
			System.IntPtr retObj = CkRestU_DisconnectAsyncW(m_pObj,maxWaitMs);
		    if (retObj == System.IntPtr.Zero) {
		        return null;
		    }
		    return new Task(retObj);
		}

		/// <summary>
		/// Makes a full request sending binData as the request body; the response body is returned via responseBody.
		/// </summary>
		public bool FullRequestBd(string httpVerb, string uriPath, Chilkat.BinData binData, Chilkat.StringBuilder responseBody)
		{
		    // Null arguments are passed as zero handles. responseBody receives the body, and the
		    // return value reports only success or failure.
		    int methodResult = CkRestU_FullRequestBdW(m_pObj,httpVerb,uriPath,(binData == null) ? System.IntPtr.Zero : binData.getImpl(),(responseBody == null) ? System.IntPtr.Zero : responseBody.getImpl());
		    return (methodResult != 0);
		}
		/// <summary>
		/// Creates an asynchronous task to call the FullRequestBd method with the arguments provided.
		/// </summary>
		public Task FullRequestBdAsync(string httpVerb, string uriPath, Chilkat.BinData binData, Chilkat.StringBuilder responseBody)
		{
			System.IntPtr retObj = CkRestU_FullRequestBdAsyncW(m_pObj,httpVerb,uriPath,(binData == null) ? System.IntPtr.Zero : binData.getImpl(),(responseBody == null) ? System.IntPtr.Zero : responseBody.getImpl());
		    if (retObj == System.IntPtr.Zero) {
		        return null;
		    }
		    return new Task(retObj);
		}

		/// <summary>
		/// Makes a full request with a binary request body and returns the response body.
		/// </summary>
		public string FullRequestBinary(string httpVerb, string uriPath, byte[] bodyBytes)
		{
			// Native byte-data holder for the request body; it lives only for this call and is
			// released once the native method returns.
			IntPtr byteData2 = newCkByteData();
			// ckFromBytes copies bodyBytes into byteData2. A non-zero result is an unmanaged
			// buffer that belongs to this method and must be freed with Marshal.FreeHGlobal once
			// the native call has consumed the bytes.
			IntPtr bodyBuf = ckFromBytes(bodyBytes,byteData2);
			IntPtr retStr = CkRestU_fullRequestBinaryW(m_pObj,httpVerb,uriPath,byteData2);
			// The buffer is freed only after the native call returns. Freeing it any earlier would
			// hand the native side a dangling pointer.
			if (bodyBuf != IntPtr.Zero) Marshal.FreeHGlobal(bodyBuf);
			// The byte-data holder is disposed here, after the unmanaged buffer is freed, so
			// nothing is left pointing into that buffer when the holder goes.
			disposeCkByteData(byteData2);
			// The native string result is converted to a managed string only after cleanup. The
			// conversion does not depend on the temporary byte buffers, which are already released
			// by then.
			string str = ckFromUni(retStr);
		    return str;
		}
		/// <summary>
		/// Creates an asynchronous task to call the FullRequestBinary method with the arguments provided.
		/// </summary>
		public Task FullRequestBinaryAsync(string httpVerb, string uriPath, byte[] bodyBytes)
		{
			// The async variant also builds a temporary byte-data holder and releases it before
			// returning the Task. The native task creation call must therefore take its own copy
			// of the body; it cannot keep referencing this holder.
			IntPtr byteData = newCkByteData();
			IntPtr bodyBuf = ckFromBytes(bodyBytes,byteData);
			System.IntPtr retObj = CkRestU_FullRequestBinaryAsyncW(m_pObj,httpVerb,uriPath,byteData);
			// The buffer is freed as soon as the task has been created, not when the task
			// finishes. This is only correct because the native side has already taken the bytes
			// it needs.
			if (bodyBuf != IntPtr.Zero) Marshal.FreeHGlobal(bodyBuf);
			disposeCkByteData(byteData);
		    // A zero handle means the native side could not create the task. Callers then get null
		    // instead of a Task that wraps a null handle.
		    if (retObj == System.IntPtr.Zero) {
		        return null;
		    }
		    return new Task(retObj);
		}

		/// <summary>
		/// Makes a full request with a form url-encoded body and returns the response body.
		/// </summary>
		public string FullRequestFormUrlEncoded(string httpVerb, string uriPath)
		{
		    // Returns the response body as a string. A failed request still yields whatever
		    // ckFromUni makes of the native result, so check LastMethodSuccess.
		    IntPtr retStr = CkRestU_fullRequestFormUrlEncodedW(m_pObj,httpVerb,uriPath);
		    string str = ckFromUni(retStr);
		    return str;
		}
		/// <summary>
		/// Creates an asynchronous task to call the FullRequestFormUrlEncoded method with the arguments provided.
		/// </summary>
		public Task FullRequestFormUrlEncodedAsync(string httpVerb, string uriPath)
		{
			System.IntPtr retObj = CkRestU_FullRequestFormUrlEncodedAsyncW(m_pObj,httpVerb,uriPath);
		    if (retObj == System.IntPtr.Zero) {
		        return null;
		    }
		    return new Task(retObj);
		}

		/// <summary>
		/// Makes a full request with a multipart body (see the SetMultipartBody* methods) and returns the response body.
		/// </summary>
		public string FullRequestMultipart(string httpVerb, string uriPath)
		{
		    IntPtr retStr = CkRestU_fullRequestMultipartW(m_pObj,httpVerb,uriPath);
		    string str = ckFromUni(retStr);
		    return str;
		}
		/// <summary>
		/// Creates an asynchronous task to call the FullRequestMultipart method with the arguments provided.
		/// </summary>
		public Task FullRequestMultipartAsync(string httpVerb, string uriPath)
		{
			System.IntPtr retObj = CkRestU_FullRequestMultipartAsyncW(m_pObj,httpVerb,uriPath);
		    if (retObj == System.IntPtr.Zero) {
		        return null;
		    }
		    return new Task(retObj);
		}

		/// <summary>
		/// Makes a full request without a request body and returns the response body.
		/// </summary>
		public string FullRequestNoBody(string httpVerb, string uriPath)
		{
		    IntPtr retStr = CkRestU_fullRequestNoBodyW(m_pObj,httpVerb,uriPath);
		    string str = ckFromUni(retStr);
		    return str;
		}
		/// <summary>
		/// Creates an asynchronous task to call the FullRequestNoBody method with the arguments provided.
		/// </summary>
		public Task FullRequestNoBodyAsync(string httpVerb, string uriPath)
		{
			System.IntPtr retObj = CkRestU_FullRequestNoBodyAsyncW(m_pObj,httpVerb,uriPath);
		    if (retObj == System.IntPtr.Zero) {
		        return null;
		    }
		    return new Task(retObj);
		}

		/// <summary>
		/// Makes a full request without a request body; the response body is returned in binData.
		/// </summary>
		public bool FullRequestNoBodyBd(string httpVerb, string uriPath, Chilkat.BinData binData)
		{
		    int methodResult = CkRestU_FullRequestNoBodyBdW(m_pObj,httpVerb,uriPath,(binData == null) ? System.IntPtr.Zero : binData.getImpl());
		    return (methodResult != 0);
		}
		/// <summary>
		/// Creates an asynchronous task to call the FullRequestNoBodyBd method with the arguments provided.
		/// </summary>
		public Task FullRequestNoBodyBdAsync(string httpVerb, string uriPath, Chilkat.BinData binData)
		{
			System.IntPtr retObj = CkRestU_FullRequestNoBodyBdAsyncW(m_pObj,httpVerb,uriPath,(binData == null) ? System.IntPtr.Zero : binData.getImpl());
		    if (retObj == System.IntPtr.Zero) {
		        return null;
		    }
		    return new Task(retObj);
		}

		/// <summary>
		/// Makes a full request without a request body; the response body is returned in sb.
		/// </summary>
		public bool FullRequestNoBodySb(string httpVerb, string uriPath, Chilkat.StringBuilder sb)
		{
		    int methodResult = CkRestU_FullRequestNoBodySbW(m_pObj,httpVerb,uriPath,(sb == null) ? System.IntPtr.Zero : sb.getImpl());
		    return (methodResult != 0);
		}
		/// <summary>
		/// Creates an asynchronous task to call the FullRequestNoBodySb method with the arguments provided.
		/// </summary>
		public Task FullRequestNoBodySbAsync(string httpVerb, string uriPath, Chilkat.StringBuilder sb)
		{
			System.IntPtr retObj = CkRestU_FullRequestNoBodySbAsyncW(m_pObj,httpVerb,uriPath,(sb == null) ? System.IntPtr.Zero : sb.getImpl());
		    if (retObj == System.IntPtr.Zero) {
		        return null;
		    }
		    return new Task(retObj);
		}

		/// <summary>
		/// Makes a full request sending requestBody as the request body; the response body is returned via responseBody.
		/// </summary>
		public bool FullRequestSb(string httpVerb, string uriPath, Chilkat.StringBuilder requestBody, Chilkat.StringBuilder responseBody)
		{
		    int methodResult = CkRestU_FullRequestSbW(m_pObj,httpVerb,uriPath,(requestBody == null) ? System.IntPtr.Zero : requestBody.getImpl(),(responseBody == null) ? System.IntPtr.Zero : responseBody.getImpl());
		    return (methodResult != 0);
		}
		/// <summary>
		/// Creates an asynchronous task to call the FullRequestSb method with the arguments provided.
		/// </summary>
		public Task FullRequestSbAsync(string httpVerb, string uriPath, Chilkat.StringBuilder requestBody, Chilkat.StringBuilder responseBody)
		{
			System.IntPtr retObj = CkRestU_FullRequestSbAsyncW(m_pObj,httpVerb,uriPath,(requestBody == null) ? System.IntPtr.Zero : requestBody.getImpl(),(responseBody == null) ? System.IntPtr.Zero : responseBody.getImpl());
		    if (retObj == System.IntPtr.Zero) {
		        return null;
		    }
		    return new Task(retObj);
		}

		/// <summary>
		/// Makes a full request with the request body read from a stream and returns the response body.
		/// </summary>
		public string FullRequestStream(string httpVerb, string uriPath, Chilkat.Stream stream)
		{
		    IntPtr retStr = CkRestU_fullRequestStreamW(m_pObj,httpVerb,uriPath,(stream == null) ? System.IntPtr.Zero : stream.getImpl());
		    string str = ckFromUni(retStr);
		    return str;
		}
		/// <summary>
		/// Creates an asynchronous task to call the FullRequestStream method with the arguments provided.
		/// </summary>
		public Task FullRequestStreamAsync(string httpVerb, string uriPath, Chilkat.Stream stream)
		{
			System.IntPtr retObj = CkRestU_FullRequestStreamAsyncW(m_pObj,httpVerb,uriPath,(stream == null) ? System.IntPtr.Zero : stream.getImpl());
		    if (retObj == System.IntPtr.Zero) {
		        return null;
		    }
		    return new Task(retObj);
		}

		/// <summary>
		/// Makes a full request sending bodyText as the request body and returns the response body.
		/// </summary>
		public string FullRequestString(string httpVerb, string uriPath, string bodyText)
		{
		    IntPtr retStr = CkRestU_fullRequestStringW(m_pObj,httpVerb,uriPath,bodyText);
		    string str = ckFromUni(retStr);
		    return str;
		}
		/// <summary>
		/// Creates an asynchronous task to call the FullRequestString method with the arguments provided.
		/// </summary>
		public Task FullRequestStringAsync(string httpVerb, string uriPath, string bodyText)
		{
			System.IntPtr retObj = CkRestU_FullRequestStringAsyncW(m_pObj,httpVerb,uriPath,bodyText);
		    if (retObj == System.IntPtr.Zero) {
		        return null;
		    }
		    return new Task(retObj);
		}

		/// <summary>
		/// Returns the last debug request in bd.
		/// </summary>
		public bool GetLastDebugRequest(Chilkat.BinData bd)
		{
		    int methodResult = CkRestU_GetLastDebugRequestW(m_pObj,(bd == null) ? System.IntPtr.Zero : bd.getImpl());
		    return (methodResult != 0);
		}

		/// <summary>
		/// Returns the JSON data of the last response, or null if none is available.
		/// </summary>
		public Chilkat.JsonObject LastJsonData()
		{
			// A zero handle means no JSON data is available, and null is returned instead of a
			// wrapper.
			System.IntPtr retObj = CkRestU_LastJsonDataW(m_pObj);
		    Chilkat.JsonObject obj = null;
		    if (retObj == System.IntPtr.Zero) {
		        return obj;
		    }

		    // The wrapper takes ownership of the returned native JSON object and disposes it.
		    obj = new Chilkat.JsonObject(retObj);
		    return obj;
		}

		/// <summary>
		/// Loads the caller of a completed asynchronous task.
		/// </summary>
		public bool LoadTaskCaller(Task task)
		{
		    // Binds this object to the caller of the given task. A null task is passed as a zero
		    // handle.
		    int methodResult = CkRestU_LoadTaskCallerW(m_pObj,(task == null) ? System.IntPtr.Zero : task.getImpl());
		    return (methodResult != 0);
		}

		/// <summary>
		/// Reads the remaining HTTP response body (after the response header has already been read) into responseBody.
		/// (See ReadResponseHeader)
		/// </summary>
		public bool ReadRespBd(Chilkat.BinData responseBody)
		{
		    int methodResult = CkRestU_ReadRespBdW(m_pObj,(responseBody == null) ? System.IntPtr.Zero : responseBody.getImpl());
		    return (methodResult != 0);
		}
		/// <summary>
		/// Creates an asynchronous task to call the ReadRespBd method with the arguments provided.
		/// </summary>
		public Task ReadRespBdAsync(Chilkat.BinData responseBody)
		{
			System.IntPtr retObj = CkRestU_ReadRespBdAsyncW(m_pObj,(responseBody == null) ? System.IntPtr.Zero : responseBody.getImpl());
		    if (retObj == System.IntPtr.Zero) {
		        return null;
		    }
		    return new Task(retObj);
		}

		/// <summary>
		/// Reads the remaining HTTP response body (after the response header has already been read) and returns 
		/// it as bytes. (See ReadResponseHeader)
		/// </summary>
		public byte[] ReadRespBodyBinary()
		{
			// Output holder for the native side to fill with the response body bytes. It is
			// created and disposed within this call.
			IntPtr byteStuff = newCkByteData();
			
		    // The native success flag is ignored. On failure, ckToBytes reads whatever is in the
		    // holder, so callers must check LastMethodSuccess to tell an empty body from a failed
		    // read.
		    CkRestU_ReadRespBodyBinaryW(m_pObj,byteStuff);
			
			// The bytes are copied into a managed array before the holder is disposed. Reversing
			// these two steps would read freed native memory.
			byte[] bArray = ckToBytes(byteStuff);
			disposeCkByteData(byteStuff);
			return bArray; 
		}
		/// <summary>
		/// Creates an asynchronous task to call the ReadRespBodyBinary method with the arguments provided.
		/// </summary>
		public Task ReadRespBodyBinaryAsync()
		{
			System.IntPtr retObj = CkRestU_ReadRespBodyBinaryAsyncW(m_pObj);
		    if (retObj == System.IntPtr.Zero) {
		        return null;
		    }
		    return new Task(retObj);
		}

		/// <summary>
		/// Reads the remaining HTTP response body (after the response header has already been read) and writes 
		/// it to the stream. (See ReadResponseHeader)
		/// </summary>
		public bool ReadRespBodyStream(Chilkat.Stream stream, bool autoSetStreamCharset)
		{
		    int methodResult = CkRestU_ReadRespBodyStreamW(m_pObj,(stream == null) ? System.IntPtr.Zero : stream.getImpl(),(autoSetStreamCharset) ? 1 : 0);
		    return (methodResult != 0);
		}
		/// <summary>
		/// Creates an asynchronous task to call the ReadRespBodyStream method with the arguments provided.
		/// </summary>
		public Task ReadRespBodyStreamAsync(Chilkat.Stream stream, bool autoSetStreamCharset)
		{
			System.IntPtr retObj = CkRestU_ReadRespBodyStreamAsyncW(m_pObj,(stream == null) ? System.IntPtr.Zero : stream.getImpl(),(autoSetStreamCharset) ? 1 : 0);
		    if (retObj == System.IntPtr.Zero) {
		        return null;
		    }
		    return new Task(retObj);
		}

		/// <summary>
		/// Reads the remaining HTTP response body (after the response header has already been read) and returns
		/// it as a string. (See ReadResponseHeader)
		/// </summary>
		public string ReadRespBodyString()
		{
		    IntPtr retStr = CkRestU_readRespBodyStringW(m_pObj);
		    string str = ckFromUni(retStr);
		    return str;
		}
		/// <summary>
		/// Creates an asynchronous task to call the ReadRespBodyString method with the arguments provided.
		/// </summary>
		public Task ReadRespBodyStringAsync()
		{
			System.IntPtr retObj = CkRestU_ReadRespBodyStringAsyncW(m_pObj);
		    if (retObj == System.IntPtr.Zero) {
		        return null;
		    }
		    return new Task(retObj);
		}

		/// <summary>
		/// Reads the HTTP header from the HTTP response.
		/// </summary>
		public int ReadResponseHeader()
		{
		    // Returns the native int result unchanged, presumably the status code. The body must
		    // then be read with one of the ReadResp* methods.
		    int retVal = CkRestU_ReadResponseHeaderW(m_pObj);
		    return retVal;
		}
		/// <summary>
		/// Creates an asynchronous task to call the ReadResponseHeader method with the arguments provided.
		/// </summary>
		public Task ReadResponseHeaderAsync()
		{
			System.IntPtr retObj = CkRestU_ReadResponseHeaderAsyncW(m_pObj);
		    if (retObj == System.IntPtr.Zero) {
		        return null;
		    }
		    return new Task(retObj);
		}

		/// <summary>
		/// Reads the remaining HTTP response body (after the response header has already been read) into
		/// the responseBody sb. (See ReadResponseHeader)
		/// </summary>
		public bool ReadRespSb(Chilkat.StringBuilder responseBody)
		{
		    int methodResult = CkRestU_ReadRespSbW(m_pObj,(responseBody == null) ? System.IntPtr.Zero : responseBody.getImpl());
		    return (methodResult != 0);
		}
		/// <summary>
		/// Creates an asynchronous task to call the ReadRespSb method with the arguments provided.
		/// </summary>
		public Task ReadRespSbAsync(Chilkat.StringBuilder responseBody)
		{
			System.IntPtr retObj = CkRestU_ReadRespSbAsyncW(m_pObj,(responseBody == null) ? System.IntPtr.Zero : responseBody.getImpl());
		    if (retObj == System.IntPtr.Zero) {
		        return null;
		    }
		    return new Task(retObj);
		}

		/// <summary>
		/// Returns the redirect URL for the last HTTP request, or null if none is available.
		/// </summary>
		public Chilkat.Url RedirectUrl()
		{
			// A zero handle means there is no redirect URL, and null is returned.
			System.IntPtr retObj = CkRestU_RedirectUrlW(m_pObj);
		    Chilkat.Url obj = null;
		    if (retObj == System.IntPtr.Zero) {
		        return obj;
		    }

		    // The Url wrapper takes ownership of the native handle.
		    obj = new Chilkat.Url(retObj);
		    return obj;
		}

		/// <summary>
		/// Removes an existing HTTP request header.
		/// </summary>
		public bool RemoveHeader(string name)
		{
		    int methodResult = CkRestU_RemoveHeaderW(m_pObj,name);
		    return (methodResult != 0);
		}

		/// <summary>
		/// Removes the query param having the specified name.
		/// </summary>
		public bool RemoveQueryParam(string name)
		{
		    int methodResult = CkRestU_RemoveQueryParamW(m_pObj,name);
		    return (methodResult != 0);
		}

		/// <summary>
		/// Get the value of a specific response header field by name.
		/// </summary>
		public string ResponseHdrByName(string name)
		{
		    IntPtr retStr = CkRestU_responseHdrByNameW(m_pObj,name);
		    string str = ckFromUni(retStr);
		    return str;
		}

		/// <summary>
		/// Returns the response header field name at index.
		/// </summary>
		public string ResponseHdrName(int index)
		{
		    // index is passed through unchecked. Valid values are presumably 0 to
		    // NumResponseHeaders - 1.
		    IntPtr retStr = CkRestU_responseHdrNameW(m_pObj,index);
		    string str = ckFromUni(retStr);
		    return str;
		}

		/// <summary>
		/// Return the response header field value at index.
		/// </summary>
		public string ResponseHdrValue(int index)
		{
		    IntPtr retStr = CkRestU_responseHdrValueW(m_pObj,index);
		    string str = ckFromUni(retStr);
		    return str;
		}

		/// <summary>
		/// Saves the last error information to the given path.
		/// </summary>
		public bool SaveLastError(string path)
		{
		    int methodResult = CkRestU_SaveLastErrorW(m_pObj,path);
		    return (methodResult != 0);
		}

		/// <summary>
		/// Sends an HTTP request with a binary body. 
		/// </summary>
		public bool SendReqBd(string httpVerb, string uriPath, Chilkat.BinData body)
		{
		    int methodResult = CkRestU_SendReqBdW(m_pObj,httpVerb,uriPath,(body == null) ? System.IntPtr.Zero : body.getImpl());
		    return (methodResult != 0);
		}
		/// <summary>
		/// Creates an asynchronous task to call the SendReqBd method with the arguments provided.
		/// </summary>
		public Task SendReqBdAsync(string httpVerb, string uriPath, Chilkat.BinData body)
		{
			System.IntPtr retObj = CkRestU_SendReqBdAsyncW(m_pObj,httpVerb,uriPath,(body == null) ? System.IntPtr.Zero : body.getImpl());
		    if (retObj == System.IntPtr.Zero) {
		        return null;
		    }
		    return new Task(retObj);
		}

		/// <summary>
		/// Sends an HTTP request with a binary body.
		/// </summary>
		public bool SendReqBinaryBody(string httpVerb, string uriPath, byte[] body)
		{
			// Same temporary-buffer pattern as FullRequestBinary. The body bytes are marshalled
			// into a native holder that exists only for the duration of the send.
			IntPtr byteData = newCkByteData();
			IntPtr bodyBuf = ckFromBytes(body,byteData);
			int methodResult = CkRestU_SendReqBinaryBodyW(m_pObj,httpVerb,uriPath,byteData);
			// The buffer is released once the synchronous send has returned, on both the success
			// and the failure path.
			if (bodyBuf != IntPtr.Zero) Marshal.FreeHGlobal(bodyBuf);
			disposeCkByteData(byteData);
		    return (methodResult != 0);
		}
		/// <summary>
		/// Creates an asynchronous task to call the SendReqBinaryBody method with the arguments provided.
		/// </summary>
		public Task SendReqBinaryBodyAsync(string httpVerb, string uriPath, byte[] body)
		{
			// The temporaries are disposed right after the task is created. The native side must
			// have copied the body by this point, because the Task outlives this method.
			IntPtr byteData = newCkByteData();
			IntPtr bodyBuf = ckFromBytes(body,byteData);
			System.IntPtr retObj = CkRestU_SendReqBinaryBodyAsyncW(m_pObj,httpVerb,uriPath,byteData);
			if (bodyBuf != IntPtr.Zero) Marshal.FreeHGlobal(bodyBuf);
			disposeCkByteData(byteData);
		    if (retObj == System.IntPtr.Zero) {
		        return null;
		    }
		    return new Task(retObj);
		}

		/// <summary>
		/// Sends an HTTP request with a form url-encoded body.
		/// </summary>
		public bool SendReqFormUrlEncoded(string httpVerb, string uriPath)
		{
		    int methodResult = CkRestU_SendReqFormUrlEncodedW(m_pObj,httpVerb,uriPath);
		    return (methodResult != 0);
		}
		/// <summary>
		/// Creates an asynchronous task to call the SendReqFormUrlEncoded method with the arguments provided.
		/// </summary>
		public Task SendReqFormUrlEncodedAsync(string httpVerb, string uriPath)
		{
			System.IntPtr retObj = CkRestU_SendReqFormUrlEncodedAsyncW(m_pObj,httpVerb,uriPath);
		    if (retObj == System.IntPtr.Zero) {
		        return null;
		    }
		    return new Task(retObj);
		}

		/// <summary>
		/// Sends an HTTP request with a multipart body (see the SetMultipartBody* methods).
		/// </summary>
		public bool SendReqMultipart(string httpVerb, string uriPath)
		{
		    int methodResult = CkRestU_SendReqMultipartW(m_pObj,httpVerb,uriPath);
		    return (methodResult != 0);
		}
		/// <summary>
		/// Creates an asynchronous task to call the SendReqMultipart method with the arguments provided.
		/// </summary>
		public Task SendReqMultipartAsync(string httpVerb, string uriPath)
		{
			System.IntPtr retObj = CkRestU_SendReqMultipartAsyncW(m_pObj,httpVerb,uriPath);
		    if (retObj == System.IntPtr.Zero) {
		        return null;
		    }
		    return new Task(retObj);
		}

		/// <summary>
		/// Sends an HTTP request without a body.
		/// </summary>
		public bool SendReqNoBody(string httpVerb, string uriPath)
		{
		    int methodResult = CkRestU_SendReqNoBodyW(m_pObj,httpVerb,uriPath);
		    return (methodResult != 0);
		}
		/// <summary>
		/// Creates an asynchronous task to call the SendReqNoBody method with the arguments provided.
		/// </summary>
		public Task SendReqNoBodyAsync(string httpVerb, string uriPath)
		{
			System.IntPtr retObj = CkRestU_SendReqNoBodyAsyncW(m_pObj,httpVerb,uriPath);
		    if (retObj == System.IntPtr.Zero) {
		        return null;
		    }
		    return new Task(retObj);
		}

		/// <summary>
		/// Sends an HTTP request with the body taken from bodySb.
		/// </summary>
		public bool SendReqSb(string httpVerb, string uriPath, Chilkat.StringBuilder bodySb)
		{
		    int methodResult = CkRestU_SendReqSbW(m_pObj,httpVerb,uriPath,(bodySb == null) ? System.IntPtr.Zero : bodySb.getImpl());
		    return (methodResult != 0);
		}
		/// <summary>
		/// Creates an asynchronous task to call the SendReqSb method with the arguments provided.
		/// </summary>
		public Task SendReqSbAsync(string httpVerb, string uriPath, Chilkat.StringBuilder bodySb)
		{
			System.IntPtr retObj = CkRestU_SendReqSbAsyncW(m_pObj,httpVerb,uriPath,(bodySb == null) ? System.IntPtr.Zero : bodySb.getImpl());
		    if (retObj == System.IntPtr.Zero) {
		        return null;
		    }
		    return new Task(retObj);
		}

		/// <summary>
		/// Sends an HTTP request with the body read from a stream.
		/// </summary>
		public bool SendReqStreamBody(string httpVerb, string uriPath, Chilkat.Stream stream)
		{
		    int methodResult = CkRestU_SendReqStreamBodyW(m_pObj,httpVerb,uriPath,(stream == null) ? System.IntPtr.Zero : stream.getImpl());
		    return (methodResult != 0);
		}
		/// <summary>
		/// Creates an asynchronous task to call the SendReqStreamBody method with the arguments provided.
		/// </summary>
		public Task SendReqStreamBodyAsync(string httpVerb, string uriPath, Chilkat.Stream stream)
		{
			System.IntPtr retObj = CkRestU_SendReqStreamBodyAsyncW(m_pObj,httpVerb,uriPath,(stream == null) ? System.IntPtr.Zero : stream.getImpl());
		    if (retObj == System.IntPtr.Zero) {
		        return null;
		    }
		    return new Task(retObj);
		}

		/// <summary>
		/// Sends an HTTP request with a string as the request body.
		/// </summary>
		public bool SendReqStringBody(string httpVerb, string uriPath, string bodyText)
		{
		    int methodResult = CkRestU_SendReqStringBodyW(m_pObj,httpVerb,uriPath,bodyText);
		    return (methodResult != 0);
		}
		/// <summary>
		/// Creates an asynchronous task to call the SendReqStringBody method with the arguments provided.
		/// </summary>
		public Task SendReqStringBodyAsync(string httpVerb, string uriPath, string bodyText)
		{
			System.IntPtr retObj = CkRestU_SendReqStringBodyAsyncW(m_pObj,httpVerb,uriPath,bodyText);
		    if (retObj == System.IntPtr.Zero) {
		        return null;
		    }
		    return new Task(retObj);
		}

		/// <summary>
		/// Enables AWS authorization using the given AuthAws provider.
		/// </summary>
		public bool SetAuthAws(Chilkat.AuthAws authProvider)
		{
		    int methodResult = CkRestU_SetAuthAwsW(m_pObj,(authProvider == null) ? System.IntPtr.Zero : authProvider.getImpl());
		    return (methodResult != 0);
		}

		/// <summary>
		/// Enables Azure Active Directory authentication.
		/// </summary>
		public bool SetAuthAzureAD(Chilkat.AuthAzureAD authProvider)
		{
		    int methodResult = CkRestU_SetAuthAzureADW(m_pObj,(authProvider == null) ? System.IntPtr.Zero : authProvider.getImpl());
		    return (methodResult != 0);
		}

		/// <summary>
		/// Authorizes HTTP requests for the REST object by using an Azure SAS signature.
		/// </summary>
		public bool SetAuthAzureSas(Chilkat.AuthAzureSAS authProvider)
		{
		    int methodResult = CkRestU_SetAuthAzureSasW(m_pObj,(authProvider == null) ? System.IntPtr.Zero : authProvider.getImpl());
		    return (methodResult != 0);
		}

		/// <summary>
		/// Enables Azure Storage authentication.
		/// </summary>
		public bool SetAuthAzureStorage(Chilkat.AuthAzureStorage authProvider)
		{
		    int methodResult = CkRestU_SetAuthAzureStorageW(m_pObj,(authProvider == null) ? System.IntPtr.Zero : authProvider.getImpl());
		    return (methodResult != 0);
		}

		/// <summary>
		/// Sets basic authentication using the provided username and password.
		/// </summary>
		public bool SetAuthBasic(string username, string password)
		{
		    int methodResult = CkRestU_SetAuthBasicW(m_pObj,username,password);
		    return (methodResult != 0);
		}

		/// <summary>
		/// Sets basic auth username and password using SecureString objects.
		/// </summary>
		public bool SetAuthBasicSecure(Chilkat.SecureString username, Chilkat.SecureString password)
		{
		    int methodResult = CkRestU_SetAuthBasicSecureW(m_pObj,(username == null) ? System.IntPtr.Zero : username.getImpl(),(password == null) ? System.IntPtr.Zero : password.getImpl());
		    return (methodResult != 0);
		}

		/// <summary>
		/// Enables Google authentication.
		/// </summary>
		public bool SetAuthGoogle(Chilkat.AuthGoogle authProvider)
		{
		    int methodResult = CkRestU_SetAuthGoogleW(m_pObj,(authProvider == null) ? System.IntPtr.Zero : authProvider.getImpl());
		    return (methodResult != 0);
		}

		/// <summary>
		/// Enables OAuth1 authorization using the given provider, optionally passing the OAuth params as query params.
		/// </summary>
		public bool SetAuthOAuth1(Chilkat.OAuth1 authProvider, bool useQueryParams)
		{
		    int methodResult = CkRestU_SetAuthOAuth1W(m_pObj,(authProvider == null) ? System.IntPtr.Zero : authProvider.getImpl(),(useQueryParams) ? 1 : 0);
		    return (methodResult != 0);
		}

		/// <summary>
		/// Enables OAuth2 authorization using the given OAuth2 provider.
		/// </summary>
		public bool SetAuthOAuth2(Chilkat.OAuth2 authProvider)
		{
		    int methodResult = CkRestU_SetAuthOAuth2W(m_pObj,(authProvider == null) ? System.IntPtr.Zero : authProvider.getImpl());
		    return (methodResult != 0);
		}

		/// <summary>
		/// Sets the multipart body (i.e. the "part") from binary data.
		/// </summary>
		public bool SetMultipartBodyBd(Chilkat.BinData bodyData)
		{
		    int methodResult = CkRestU_SetMultipartBodyBdW(m_pObj,(bodyData == null) ? System.IntPtr.Zero : bodyData.getImpl());
		    return (methodResult != 0);
		}

		/// <summary>
		/// Sets the multipart body (i.e. the "part") from binary data.
		/// </summary>
		public bool SetMultipartBodyBinary(byte[] bodyData)
		{
			// The multipart part is set from a temporary native copy of bodyData. The Rest object
			// keeps no reference to the managed array or to this holder afterwards.
			IntPtr byteData2 = newCkByteData();
			IntPtr bodyBuf = ckFromBytes(bodyData,byteData2);
		    int methodResult = CkRestU_SetMultipartBodyBinaryW(m_pObj,byteData2);
			// This is freed after SetMultipartBodyBinary returns, so the part contents must
			// already have been copied on the native side.
			if (bodyBuf != IntPtr.Zero) Marshal.FreeHGlobal(bodyBuf);
			disposeCkByteData(byteData2);
		    return (methodResult != 0);
		}

		/// <summary>
		/// Sets the multipart body (i.e. the "part") from a StringBuilder.
		/// </summary>
		public bool SetMultipartBodySb(Chilkat.StringBuilder bodySb)
		{
		    int methodResult = CkRestU_SetMultipartBodySbW(m_pObj,(bodySb == null) ? System.IntPtr.Zero : bodySb.getImpl());
		    return (methodResult != 0);
		}

		/// <summary>
		/// Sets the multipart body (i.e. the "part") from the contents of a Stream.
		/// </summary>
		public bool SetMultipartBodyStream(Chilkat.Stream stream)
		{
		    int methodResult = CkRestU_SetMultipartBodyStreamW(m_pObj,(stream == null) ? System.IntPtr.Zero : stream.getImpl());
		    return (methodResult != 0);
		}

		/// <summary>
		/// Sets the multipart body (i.e. the "part") from a string.
		/// </summary>
		public bool SetMultipartBodyString(string bodyText)
		{
		    int methodResult = CkRestU_SetMultipartBodyStringW(m_pObj,bodyText);
		    return (methodResult != 0);
		}

		/// <summary>
		/// Causes the response body to be written to a stream when the response has the expected status.
		/// If autoSetStreamCharset is true, the stream's charset is set from the response.
		/// </summary>
		public bool SetResponseBodyStream(int expectedStatus, bool autoSetStreamCharset, Chilkat.Stream responseStream)
		{
		    // The response stream is passed by handle, so the Stream object has to stay alive
		    // until the response has been read.
		    int methodResult = CkRestU_SetResponseBodyStreamW(m_pObj,expectedStatus,(autoSetStreamCharset) ? 1 : 0,(responseStream == null) ? System.IntPtr.Zero : responseStream.getImpl());
		    return (methodResult != 0);
		}

		/// <summary>
		/// Sets the connection to use for HTTP requests.
		/// </summary>
		public bool UseConnection(Chilkat.Socket connection, bool autoReconnect)
		{
		    // The request runs over an existing Socket. That socket must outlive its use by this
		    // object.
		    int methodResult = CkRestU_UseConnectionW(m_pObj,(connection == null) ? System.IntPtr.Zero : connection.getImpl(),(autoReconnect) ? 1 : 0);
		    return (methodResult != 0);
		}
	}
	#pragma warning restore 1591
}
