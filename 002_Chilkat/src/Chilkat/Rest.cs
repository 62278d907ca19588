namespace Chilkat {
using System;
using System.Runtime.InteropServices;
using System.Text;


/// <summary>
/// REST API Client
/// </summary>
public class Rest : CkObject {

	[DllImport("chilkatMono-9_5_0")]
	static extern IntPtr CkRestU_Create2W(int bCallbackOwned);

	[DllImport("chilkatMono-9_5_0")]
	static extern void CkRestU_setupReturnedObjCb(IntPtr pObj);

	[DllImport("chilkatMono-9_5_0")]
	static extern void CkRestU_DisposeW(IntPtr handle);
	[DllImport("chilkatMono-9_5_0")]
	static extern int CkRestU_getAllowHeaderFoldingW(IntPtr pObj);
	[DllImport("chilkatMono-9_5_0")]
	static extern void CkRestU_putAllowHeaderFoldingW(IntPtr pObj, int newVal);
	[DllImport("chilkatMono-9_5_0")]
	static extern int CkRestU_getAllowHeaderQBW(IntPtr pObj);
	[DllImport("chilkatMono-9_5_0")]
	static extern void CkRestU_putAllowHeaderQBW(IntPtr pObj, int newVal);
	[DllImport("chilkatMono-9_5_0")]
	static extern IntPtr CkRestU_authorizationW(IntPtr pObj);
	[DllImport("chilkatMono-9_5_0")]
	static extern void CkRestU_putAuthorizationW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
	[DllImport("chilkatMono-9_5_0")]
	static extern int CkRestU_getConnectFailReasonW(IntPtr pObj);
	[DllImport("chilkatMono-9_5_0")]
	static extern int CkRestU_getConnectTimeoutMsW(IntPtr pObj);
	[DllImport("chilkatMono-9_5_0")]
	static extern void CkRestU_putConnectTimeoutMsW(IntPtr pObj, int newVal);
	[DllImport("chilkatMono-9_5_0")]
	static extern IntPtr CkRestU_debugLogFilePathW(IntPtr pObj);
	[DllImport("chilkatMono-9_5_0")]
	static extern void CkRestU_putDebugLogFilePathW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
	[DllImport("chilkatMono-9_5_0")]
	static extern int CkRestU_getDebugModeW(IntPtr pObj);
	[DllImport("chilkatMono-9_5_0")]
	static extern void CkRestU_putDebugModeW(IntPtr pObj, int newVal);
	[DllImport("chilkatMono-9_5_0")]
	static extern int CkRestU_getHeartbeatMsW(IntPtr pObj);
	[DllImport("chilkatMono-9_5_0")]
	static extern void CkRestU_putHeartbeatMsW(IntPtr pObj, int newVal);
	[DllImport("chilkatMono-9_5_0")]
	static extern IntPtr CkRestU_hostW(IntPtr pObj);
	[DllImport("chilkatMono-9_5_0")]
	static extern void CkRestU_putHostW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
	[DllImport("chilkatMono-9_5_0")]
	static extern int CkRestU_getIdleTimeoutMsW(IntPtr pObj);
	[DllImport("chilkatMono-9_5_0")]
	static extern void CkRestU_putIdleTimeoutMsW(IntPtr pObj, int newVal);
	[DllImport("chilkatMono-9_5_0")]
	static extern IntPtr CkRestU_lastErrorHtmlW(IntPtr pObj);
	[DllImport("chilkatMono-9_5_0")]
	static extern IntPtr CkRestU_lastErrorTextW(IntPtr pObj);
	[DllImport("chilkatMono-9_5_0")]
	static extern IntPtr CkRestU_lastErrorXmlW(IntPtr pObj);
	[DllImport("chilkatMono-9_5_0")]
	static extern int CkRestU_getLastMethodSuccessW(IntPtr pObj);
	[DllImport("chilkatMono-9_5_0")]
	static extern void CkRestU_putLastMethodSuccessW(IntPtr pObj, int newVal);
	[DllImport("chilkatMono-9_5_0")]
	static extern IntPtr CkRestU_lastRequestHeaderW(IntPtr pObj);
	[DllImport("chilkatMono-9_5_0")]
	static extern IntPtr CkRestU_lastRequestStartLineW(IntPtr pObj);
	[DllImport("chilkatMono-9_5_0")]
	static extern int CkRestU_getNumResponseHeadersW(IntPtr pObj);
	[DllImport("chilkatMono-9_5_0")]
	static extern IntPtr CkRestU_partSelectorW(IntPtr pObj);
	[DllImport("chilkatMono-9_5_0")]
	static extern void CkRestU_putPartSelectorW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
	[DllImport("chilkatMono-9_5_0")]
	static extern int CkRestU_getPercentDoneOnSendW(IntPtr pObj);
	[DllImport("chilkatMono-9_5_0")]
	static extern void CkRestU_putPercentDoneOnSendW(IntPtr pObj, int newVal);
	[DllImport("chilkatMono-9_5_0")]
	static extern IntPtr CkRestU_responseHeaderW(IntPtr pObj);
	[DllImport("chilkatMono-9_5_0")]
	static extern int CkRestU_getResponseStatusCodeW(IntPtr pObj);
	[DllImport("chilkatMono-9_5_0")]
	static extern IntPtr CkRestU_responseStatusTextW(IntPtr pObj);
	[DllImport("chilkatMono-9_5_0")]
	static extern int CkRestU_getStreamNonChunkedW(IntPtr pObj);
	[DllImport("chilkatMono-9_5_0")]
	static extern void CkRestU_putStreamNonChunkedW(IntPtr pObj, int newVal);
	[DllImport("chilkatMono-9_5_0")]
	static extern IntPtr CkRestU_uncommonOptionsW(IntPtr pObj);
	[DllImport("chilkatMono-9_5_0")]
	static extern void CkRestU_putUncommonOptionsW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
	[DllImport("chilkatMono-9_5_0")]
	static extern int CkRestU_getVerboseLoggingW(IntPtr pObj);
	[DllImport("chilkatMono-9_5_0")]
	static extern void CkRestU_putVerboseLoggingW(IntPtr pObj, int newVal);
	[DllImport("chilkatMono-9_5_0")]
	static extern IntPtr CkRestU_versionW(IntPtr pObj);
	[DllImport("chilkatMono-9_5_0")]
	static extern int CkRestU_AddHeaderW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string name, [MarshalAs(UnmanagedType.LPWStr)] string value);
	[DllImport("chilkatMono-9_5_0")]
	static extern int CkRestU_AddMwsSignatureW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath, [MarshalAs(UnmanagedType.LPWStr)] string domain, [MarshalAs(UnmanagedType.LPWStr)] string mwsSecretKey);
	[DllImport("chilkatMono-9_5_0")]
	static extern int CkRestU_AddPathParamW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string name, [MarshalAs(UnmanagedType.LPWStr)] string value);
	[DllImport("chilkatMono-9_5_0")]
	static extern int CkRestU_AddQueryParamW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string name, [MarshalAs(UnmanagedType.LPWStr)] string value);
	[DllImport("chilkatMono-9_5_0")]
	static extern int CkRestU_AddQueryParamsW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string queryString);
	[DllImport("chilkatMono-9_5_0")]
	static extern int CkRestU_AddQueryParamSbW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string name, IntPtr value);
	[DllImport("chilkatMono-9_5_0")]
	static extern int CkRestU_ClearAllHeadersW(IntPtr pObj);
	[DllImport("chilkatMono-9_5_0")]
	static extern int CkRestU_ClearAllPartsW(IntPtr pObj);
	[DllImport("chilkatMono-9_5_0")]
	static extern int CkRestU_ClearAllPathParamsW(IntPtr pObj);
	[DllImport("chilkatMono-9_5_0")]
	static extern int CkRestU_ClearAllQueryParamsW(IntPtr pObj);
	[DllImport("chilkatMono-9_5_0")]
	static extern int CkRestU_ClearAuthW(IntPtr pObj);
	[DllImport("chilkatMono-9_5_0")]
	static extern void CkRestU_ClearResponseBodyStreamW(IntPtr pObj);
	[DllImport("chilkatMono-9_5_0")]
	static extern int CkRestU_ConnectW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string hostname, int port, int tls, int autoReconnect);
	[DllImport("chilkatMono-9_5_0")]
	static extern IntPtr CkRestU_ConnectAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string hostname, int port, int tls, int autoReconnect);
	[DllImport("chilkatMono-9_5_0")]
	static extern int CkRestU_DisconnectW(IntPtr pObj, int maxWaitMs);
	[DllImport("chilkatMono-9_5_0")]
	static extern IntPtr CkRestU_DisconnectAsyncW(IntPtr pObj, int maxWaitMs);
	[DllImport("chilkatMono-9_5_0")]
	static extern int CkRestU_FullRequestBdW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath, IntPtr binData, IntPtr responseBody);
	[DllImport("chilkatMono-9_5_0")]
	static extern IntPtr CkRestU_FullRequestBdAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath, IntPtr binData, IntPtr responseBody);
	[DllImport("chilkatMono-9_5_0")]
	static extern IntPtr CkRestU_fullRequestBinaryW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath, IntPtr bodyBytes);
	[DllImport("chilkatMono-9_5_0")]
	static extern IntPtr CkRestU_FullRequestBinaryAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath, IntPtr bodyBytes);
	[DllImport("chilkatMono-9_5_0")]
	static extern IntPtr CkRestU_fullRequestFormUrlEncodedW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath);
	[DllImport("chilkatMono-9_5_0")]
	static extern IntPtr CkRestU_FullRequestFormUrlEncodedAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath);
	[DllImport("chilkatMono-9_5_0")]
	static extern IntPtr CkRestU_fullRequestMultipartW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath);
	[DllImport("chilkatMono-9_5_0")]
	static extern IntPtr CkRestU_FullRequestMultipartAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath);
	[DllImport("chilkatMono-9_5_0")]
	static extern IntPtr CkRestU_fullRequestNoBodyW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath);
	[DllImport("chilkatMono-9_5_0")]
	static extern IntPtr CkRestU_FullRequestNoBodyAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath);
	[DllImport("chilkatMono-9_5_0")]
	static extern int CkRestU_FullRequestNoBodyBdW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath, IntPtr binData);
	[DllImport("chilkatMono-9_5_0")]
	static extern IntPtr CkRestU_FullRequestNoBodyBdAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath, IntPtr binData);
	[DllImport("chilkatMono-9_5_0")]
	static extern int CkRestU_FullRequestNoBodySbW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath, IntPtr sb);
	[DllImport("chilkatMono-9_5_0")]
	static extern IntPtr CkRestU_FullRequestNoBodySbAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath, IntPtr sb);
	[DllImport("chilkatMono-9_5_0")]
	static extern int CkRestU_FullRequestSbW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath, IntPtr requestBody, IntPtr responseBody);
	[DllImport("chilkatMono-9_5_0")]
	static extern IntPtr CkRestU_FullRequestSbAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath, IntPtr requestBody, IntPtr responseBody);
	[DllImport("chilkatMono-9_5_0")]
	static extern IntPtr CkRestU_fullRequestStreamW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath, IntPtr stream);
	[DllImport("chilkatMono-9_5_0")]
	static extern IntPtr CkRestU_FullRequestStreamAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath, IntPtr stream);
	[DllImport("chilkatMono-9_5_0")]
	static extern IntPtr CkRestU_fullRequestStringW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath, [MarshalAs(UnmanagedType.LPWStr)] string bodyText);
	[DllImport("chilkatMono-9_5_0")]
	static extern IntPtr CkRestU_FullRequestStringAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath, [MarshalAs(UnmanagedType.LPWStr)] string bodyText);
	[DllImport("chilkatMono-9_5_0")]
	static extern int CkRestU_GetLastDebugRequestW(IntPtr pObj, IntPtr bd);
	[DllImport("chilkatMono-9_5_0")]
	static extern IntPtr CkRestU_LastJsonDataW(IntPtr pObj);
	[DllImport("chilkatMono-9_5_0")]
	static extern int CkRestU_LoadTaskCallerW(IntPtr pObj, IntPtr task);
	[DllImport("chilkatMono-9_5_0")]
	static extern int CkRestU_ReadRespBdW(IntPtr pObj, IntPtr responseBody);
	[DllImport("chilkatMono-9_5_0")]
	static extern IntPtr CkRestU_ReadRespBdAsyncW(IntPtr pObj, IntPtr responseBody);
	[DllImport("chilkatMono-9_5_0")]
	static extern int CkRestU_ReadRespBodyBinaryW(IntPtr pObj, IntPtr pRetVal);
	[DllImport("chilkatMono-9_5_0")]
	static extern IntPtr CkRestU_ReadRespBodyBinaryAsyncW(IntPtr pObj);
	[DllImport("chilkatMono-9_5_0")]
	static extern int CkRestU_ReadRespBodyStreamW(IntPtr pObj, IntPtr stream, int autoSetStreamCharset);
	[DllImport("chilkatMono-9_5_0")]
	static extern IntPtr CkRestU_ReadRespBodyStreamAsyncW(IntPtr pObj, IntPtr stream, int autoSetStreamCharset);
	[DllImport("chilkatMono-9_5_0")]
	static extern IntPtr CkRestU_readRespBodyStringW(IntPtr pObj);
	[DllImport("chilkatMono-9_5_0")]
	static extern IntPtr CkRestU_ReadRespBodyStringAsyncW(IntPtr pObj);
	[DllImport("chilkatMono-9_5_0")]
	static extern int CkRestU_ReadResponseHeaderW(IntPtr pObj);
	[DllImport("chilkatMono-9_5_0")]
	static extern IntPtr CkRestU_ReadResponseHeaderAsyncW(IntPtr pObj);
	[DllImport("chilkatMono-9_5_0")]
	static extern int CkRestU_ReadRespSbW(IntPtr pObj, IntPtr responseBody);
	[DllImport("chilkatMono-9_5_0")]
	static extern IntPtr CkRestU_ReadRespSbAsyncW(IntPtr pObj, IntPtr responseBody);
	[DllImport("chilkatMono-9_5_0")]
	static extern IntPtr CkRestU_RedirectUrlW(IntPtr pObj);
	[DllImport("chilkatMono-9_5_0")]
	static extern int CkRestU_RemoveHeaderW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string name);
	[DllImport("chilkatMono-9_5_0")]
	static extern int CkRestU_RemoveQueryParamW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string name);
	[DllImport("chilkatMono-9_5_0")]
	static extern IntPtr CkRestU_responseHdrByNameW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string name);
	[DllImport("chilkatMono-9_5_0")]
	static extern IntPtr CkRestU_responseHdrNameW(IntPtr pObj, int index);
	[DllImport("chilkatMono-9_5_0")]
	static extern IntPtr CkRestU_responseHdrValueW(IntPtr pObj, int index);
	[DllImport("chilkatMono-9_5_0")]
	static extern int CkRestU_SaveLastErrorW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string path);
	[DllImport("chilkatMono-9_5_0")]
	static extern int CkRestU_SendReqBdW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath, IntPtr body);
	[DllImport("chilkatMono-9_5_0")]
	static extern IntPtr CkRestU_SendReqBdAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath, IntPtr body);
	[DllImport("chilkatMono-9_5_0")]
	static extern int CkRestU_SendReqBinaryBodyW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath, IntPtr body);
	[DllImport("chilkatMono-9_5_0")]
	static extern IntPtr CkRestU_SendReqBinaryBodyAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath, IntPtr body);
	[DllImport("chilkatMono-9_5_0")]
	static extern int CkRestU_SendReqFormUrlEncodedW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath);
	[DllImport("chilkatMono-9_5_0")]
	static extern IntPtr CkRestU_SendReqFormUrlEncodedAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath);
	[DllImport("chilkatMono-9_5_0")]
	static extern int CkRestU_SendReqMultipartW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath);
	[DllImport("chilkatMono-9_5_0")]
	static extern IntPtr CkRestU_SendReqMultipartAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath);
	[DllImport("chilkatMono-9_5_0")]
	static extern int CkRestU_SendReqNoBodyW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath);
	[DllImport("chilkatMono-9_5_0")]
	static extern IntPtr CkRestU_SendReqNoBodyAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath);
	[DllImport("chilkatMono-9_5_0")]
	static extern int CkRestU_SendReqSbW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath, IntPtr bodySb);
	[DllImport("chilkatMono-9_5_0")]
	static extern IntPtr CkRestU_SendReqSbAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath, IntPtr bodySb);
	[DllImport("chilkatMono-9_5_0")]
	static extern int CkRestU_SendReqStreamBodyW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath, IntPtr stream);
	[DllImport("chilkatMono-9_5_0")]
	static extern IntPtr CkRestU_SendReqStreamBodyAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath, IntPtr stream);
	[DllImport("chilkatMono-9_5_0")]
	static extern int CkRestU_SendReqStringBodyW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath, [MarshalAs(UnmanagedType.LPWStr)] string bodyText);
	[DllImport("chilkatMono-9_5_0")]
	static extern IntPtr CkRestU_SendReqStringBodyAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath, [MarshalAs(UnmanagedType.LPWStr)] string bodyText);
	[DllImport("chilkatMono-9_5_0")]
	static extern int CkRestU_SetAuthAwsW(IntPtr pObj, IntPtr authProvider);
	[DllImport("chilkatMono-9_5_0")]
	static extern int CkRestU_SetAuthAzureADW(IntPtr pObj, IntPtr authProvider);
	[DllImport("chilkatMono-9_5_0")]
	static extern int CkRestU_SetAuthAzureSasW(IntPtr pObj, IntPtr authProvider);
	[DllImport("chilkatMono-9_5_0")]
	static extern int CkRestU_SetAuthAzureStorageW(IntPtr pObj, IntPtr authProvider);
	[DllImport("chilkatMono-9_5_0")]
	static extern int CkRestU_SetAuthBasicW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string username, [MarshalAs(UnmanagedType.LPWStr)] string password);
	[DllImport("chilkatMono-9_5_0")]
	static extern int CkRestU_SetAuthBasicSecureW(IntPtr pObj, IntPtr username, IntPtr password);
	[DllImport("chilkatMono-9_5_0")]
	static extern int CkRestU_SetAuthGoogleW(IntPtr pObj, IntPtr authProvider);
	[DllImport("chilkatMono-9_5_0")]
	static extern int CkRestU_SetAuthOAuth1W(IntPtr pObj, IntPtr authProvider, int useQueryParams);
	[DllImport("chilkatMono-9_5_0")]
	static extern int CkRestU_SetAuthOAuth2W(IntPtr pObj, IntPtr authProvider);
	[DllImport("chilkatMono-9_5_0")]
	static extern int CkRestU_SetMultipartBodyBdW(IntPtr pObj, IntPtr bodyData);
	[DllImport("chilkatMono-9_5_0")]
	static extern int CkRestU_SetMultipartBodyBinaryW(IntPtr pObj, IntPtr bodyData);
	[DllImport("chilkatMono-9_5_0")]
	static extern int CkRestU_SetMultipartBodySbW(IntPtr pObj, IntPtr bodySb);
	[DllImport("chilkatMono-9_5_0")]
	static extern int CkRestU_SetMultipartBodyStreamW(IntPtr pObj, IntPtr stream);
	[DllImport("chilkatMono-9_5_0")]
	static extern int CkRestU_SetMultipartBodyStringW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string bodyText);
	[DllImport("chilkatMono-9_5_0")]
	static extern int CkRestU_SetResponseBodyStreamW(IntPtr pObj, int expectedStatus, int autoSetStreamCharset, IntPtr responseStream);
	[DllImport("chilkatMono-9_5_0")]
	static extern int CkRestU_UseConnectionW(IntPtr pObj, IntPtr connection, int autoReconnect);
	[DllImport("chilkatMono-9_5_0")]
	static extern void CkRestU_setFnAbortCheckW(IntPtr pObj, Chilkat.Rest.AbortCheck delegateFn);

	[DllImport("chilkatMono-9_5_0")]
	static extern void CkRestU_setFnPercentDoneW(IntPtr pObj, Chilkat.Rest.PercentDone delegateFn);

	[DllImport("chilkatMono-9_5_0")]
	static extern void CkRestU_setFnProgressInfoW(IntPtr pObj, Chilkat.Rest.ProgressInfo delegateFn);

	[DllImport("chilkatMono-9_5_0")]
	static extern void CkRestU_setFnTaskIdCompletedW(IntPtr pObj, Chilkat.Rest.TaskIdCompleted delegateFn);

	[DllImport("chilkatMono-9_5_0")]
	static extern void CkRestU_setFnTextDataW(IntPtr pObj, Chilkat.Rest.TextData delegateFn);

	private bool m_needDisposal;
	private IntPtr m_pObj;
	private Rest.AbortCheck m_abortCheckCb;
	private Rest.PercentDone m_percentDoneCb;
	private Rest.ProgressInfo m_progressInfoCb;
	private Rest.TaskIdCompleted m_taskIdCompletedCb;
	private Rest.TextData m_textDataCb;

	public Rest()
	{
	    // The 1 is passed as bCallbackOwned, marking callbacks as owned for objects created
	    // through this constructor.
	    m_pObj = CkRestU_Create2W(1);
	    m_needDisposal = true;

	}

	/// <summary>
	/// Wraps a handle returned by another native call, such as one stored in a completed task. This
	/// wrapper takes ownership: m_needDisposal is true, so disposing or finalizing it frees that
	/// handle.
	/// </summary>
	public Rest(IntPtr pObj)
	{
	    m_pObj = pObj;
	    m_needDisposal = true;
	    // Sets up the callback plumbing for an object this wrapper did not create. The default
	    // constructor passes 1 to Create2W and does not make this call.
	    CkRestU_setupReturnedObjCb(m_pObj);
	}

	/// <summary>
	/// Releases the native object at most once. The flag is cleared and the field zeroed before the
	/// native dispose call, so a second call (an explicit dispose followed by the finalizer) finds
	/// m_needDisposal false and does nothing.
	/// </summary>
	protected override void disposeUnmanaged()
	{
	    if (m_needDisposal) {
		    m_needDisposal = false;
		    // The handle is copied to a local so m_pObj can be zeroed first. From here on getImpl
		    // returns IntPtr.Zero instead of a handle that is about to be freed.
		    IntPtr tmp = m_pObj;
		    m_pObj = IntPtr.Zero;
		    // This runs only on the path where m_needDisposal was true, so a handle this wrapper
		    // created or adopted is freed exactly once.
		    CkRestU_DisposeW(tmp);
	    }
	}

	/// <summary>
	/// The finalizer routes through the same guarded path, so an object that was already disposed
	/// is not freed again here.
	/// </summary>
	~Rest()
	{
		disposeUnmanaged();
	}

	/// <summary>
	/// Returns the raw native handle that other wrappers pass into native calls. It is IntPtr.Zero
	/// once disposeUnmanaged has run.
	/// </summary>
	public IntPtr getImpl() { return m_pObj; }


    

    /// Register a callback to be fired when an abort check is performed.
    // Note: May be called from a different thread than the one making this method call.
    public void setAbortCheckCb(Rest.AbortCheck callbackObj) {
     // The delegate is handed straight to native code and may be invoked on another thread. This
     // wrapper keeps a reference to it for as long as it stays registered.
     m_abortCheckCb = callbackObj;
     CkRestU_setFnAbortCheckW(m_pObj,callbackObj);
    }

    /// Register a callback to be fired to indicate the percentage of a task completed.
    // Note: May be called from a different thread than the one making this method call.
    // To have it fired while a request body is sent, set the PercentDoneOnSend property to true.
    public void setPercentDoneCb(Rest.PercentDone callbackObj) {
     // Per the note above, progress on sends is reported only when PercentDoneOnSend is true.
     m_percentDoneCb = callbackObj;
     CkRestU_setFnPercentDoneW(m_pObj,callbackObj);
    }

    /// Register a callback to be fired when proprietary information needs to be logged.
    // This is intended for Chilkat support and can be ignored by the application developer.
    // Note: May be called from a different thread than the one making this method call.
    public void setProgressInfoCb(Rest.ProgressInfo callbackObj) {
     // The delegate is passed to native as is; this wrapper keeps it referenced while it is
     // registered.
     m_progressInfoCb = callbackObj;
     CkRestU_setFnProgressInfoW(m_pObj,callbackObj);
    }

    /// Register a callback to be fired when a task completes and the TaskCompleted event is triggered.
    // The callback will be called one time for each queued task. For an asynchronous task, the callback will be called
    // after the task completes and the TaskCompleted event is triggered. For an synchronous task, the callback will be
    // called immediately, just prior to returning to the caller.
    // Note: May be called from a different thread than the one making this method call.
    public void setTaskIdCompletedCb(Rest.TaskIdCompleted callbackObj) {
     // Fired once per queued task, including synchronous ones, as described above.
     m_taskIdCompletedCb = callbackObj;
     CkRestU_setFnTaskIdCompletedW(m_pObj,callbackObj);
    }

    /// Register a callback to be fired when the final response body text has arrived in a very
    // long fullRequestXXX call. It will not be fired when ReadRespBodyXXX are called.
    // This is intended for use in applications with a GUI that can serve up
    // progressive body text to  a user for quick feedback.
    // Chilkat identities the body as either: json, html, xml, or text, and fires this callback
    // only one time, as soon as the body text has completely arrived.  The "type" is passed as the type param.
    // The type will be "html", "xml" "json", or "text".
    // Note: May be called from a different thread than the one making this method call.
    public void setTextDataCb(Rest.TextData callbackObj) {
     // The delegate is passed through unchanged. It is fired only for full-request calls, not for
     // ReadRespBodyXXX.
     m_textDataCb = callbackObj;
     CkRestU_setFnTextDataW(m_pObj,callbackObj);
    }


	/// <summary>
    /// When true, allows continuation lines in fields, such as the Authorization header field.
    /// The default value is false.
    /// 
    /// </summary>
    public bool AllowHeaderFolding {
		get { 			
			// The native side reports bools as ints, and any nonzero value reads as true.
			int retVal = CkRestU_getAllowHeaderFoldingW(m_pObj);
			if (retVal == 0) { return false; }
			return true;
		}
		set { 
			// true is written as 1 and false as 0.
			CkRestU_putAllowHeaderFoldingW(m_pObj,value ? 1 : 0);
		}
	}

	/// <summary>
    /// A boolean that controls whether the query params are automatically added to the HTTP request
    /// header vs. simply appended to the URL path.
    /// 
    /// The default value is true.
    /// </summary>
    public bool AllowHeaderQB {
		get { 			
			// Nonzero means enabled.
			int retVal = CkRestU_getAllowHeaderQBW(m_pObj);
			if (retVal == 0) { return false; }
			return true;
		}
		set { 
			CkRestU_putAllowHeaderQBW(m_pObj,value ? 1 : 0);
		}
	}

	/// <summary>
    /// Holds the value of the HTTP "Authorization" header field when a REST connection is established
    /// and authenticated. The value is the string sent for the HTTP "Authorization" header field
    /// during the connection.
    /// 
    /// </summary>
    public string Authorization {
		get { 			
			// The string is read from a pointer into native memory; ckFromUni converts it to a
			// managed string.
			IntPtr ptr = CkRestU_authorizationW(m_pObj);
			return ckFromUni(ptr); 
		}
		set { 
			// A null value is marshaled as a null LPWStr pointer.
			CkRestU_putAuthorizationW(m_pObj,value);
		}
	}

	/// <summary>
    /// Indicates the reason for a connection failure. The possible values are:
    ///     <ul>
    ///     <li>0: No failure. No error has occurred.</li>
    ///     <li>1: Connection Refused. The TCP 3-way handshake was not completed.</li>
    ///     <li>2: This value is not used for the REST class.</li>
    ///     <li>3: The DNS lookup failed for the hostname.</li>
    ///     <li>4: A proxy authentication is required and has failed.</li>
    ///     <li>5: A TLS handshake failure occurred.</li>
    ///     </ul>
    /// 
    /// </summary>
    public int ConnectFailReason {
		// The codes are listed in the doc comment above; 0 means there was no failure.
		get { return CkRestU_getConnectFailReasonW(m_pObj); }
	}

	/// <summary>
    /// The connect timeout, in milliseconds, used when establishing a client connection to a server.
    /// 
    /// </summary>
    public int ConnectTimeoutMs {
		// The value is in milliseconds and is passed through without range checking.
		get { return CkRestU_getConnectTimeoutMsW(m_pObj); }
		set { CkRestU_putConnectTimeoutMsW(m_pObj,value); }
	}

	/// <summary>
    /// The path of the log file that will be created if <b>DebugMode</b> = true.
    /// 
    /// </summary>
    public string DebugLogFilePath {
		get { 			
			// Converted from the native UTF-16 pointer.
			IntPtr ptr = CkRestU_debugLogFilePathW(m_pObj);
			return ckFromUni(ptr); 
		}
		set { 
			CkRestU_putDebugLogFilePathW(m_pObj,value);
		}
	}

	/// <summary>
    /// When true, debug information is written to the log file. The <b>DebugLogFilePath</b>
    /// property must also be set to a valid file path.
    /// 
    /// </summary>
    public bool DebugMode {
		get { 			
			// Nonzero means debug output is enabled; DebugLogFilePath must also be set.
			int retVal = CkRestU_getDebugModeW(m_pObj);
			if (retVal == 0) { return false; }
			return true;
		}
		set { 
			CkRestU_putDebugModeW(m_pObj,value ? 1 : 0);
		}
	}

	/// <summary>
    /// Users should ignore (not use) this property.
    /// 
    /// </summary>
    public int HeartbeatMs {
		// Passed through unchanged; see the summary above.
		get { return CkRestU_getHeartbeatMsW(m_pObj); }
		set { CkRestU_putHeartbeatMsW(m_pObj,value); }
	}

	/// <summary>
    /// The hostname to use when establishing a persistent or ephemeral connection.
    /// 
    /// </summary>
    public string Host {
		get { 			
			// Read from native memory on every access, so it reflects any change made on the
			// native side.
			IntPtr ptr = CkRestU_hostW(m_pObj);
			return ckFromUni(ptr); 
		}
		set { 
			CkRestU_putHostW(m_pObj,value);
		}
	}

	/// <summary>
    /// The idle timeout, in milliseconds, used when sending and receiving information over an
    /// existing connection.
    /// 
    /// </summary>
    public int IdleTimeoutMs {
		// The value is in milliseconds and is not validated here.
		get { return CkRestU_getIdleTimeoutMsW(m_pObj); }
		set { CkRestU_putIdleTimeoutMsW(m_pObj,value); }
	}

	/// <summary>
    /// When a method indicates failure, this property can be examined for a detailed account
    /// of the error.  The contents have an HTML format.
    /// 
    /// </summary>
    public string LastErrorHtml {
		get { 			
			// Reflects the most recent call on this object, so read it right after the failing
			// call.
			IntPtr ptr = CkRestU_lastErrorHtmlW(m_pObj);
			return ckFromUni(ptr); 
		}
	}

	/// <summary>
    /// When a method indicates failure, this property can be examined for a detailed account
    /// of the error.  The contents have a plain-text format.
    /// 
    /// </summary>
    public string LastErrorText {
		get { 			
			// Same as LastErrorHtml: the text is replaced by later calls.
			IntPtr ptr = CkRestU_lastErrorTextW(m_pObj);
			return ckFromUni(ptr); 
		}
	}

	/// <summary>
    /// When a method indicates failure, this property can be examined for a detailed account
    /// of the error.  The contents have an XML format.
    /// 
    /// </summary>
    public string LastErrorXml {
		get { 			
			// Same as LastErrorHtml: the XML is replaced by later calls.
			IntPtr ptr = CkRestU_lastErrorXmlW(m_pObj);
			return ckFromUni(ptr); 
		}
	}

	/// <summary>
    /// The success/failure status of the last called method.
    /// 
    /// </summary>
    public bool LastMethodSuccess {
		get { 			
			// This is the only success signal for calls whose result is not a bool, such as
			// ReadRespBodyBinary.
			int retVal = CkRestU_getLastMethodSuccessW(m_pObj);
			if (retVal == 0) { return false; }
			return true;
		}
		set { 
			// Writable, so callers can reset it before a call.
			CkRestU_putLastMethodSuccessW(m_pObj,value ? 1 : 0);
		}
	}

	/// <summary>
    /// Holds the MIME header of the last REST request.
    /// 
    /// </summary>
    public string LastRequestHeader {
		get { 			
			// Describes the last request sent by this object.
			IntPtr ptr = CkRestU_lastRequestHeaderW(m_pObj);
			return ckFromUni(ptr); 
		}
	}

	/// <summary>
    /// Contains the start-line of the HTTP request.
    /// 
    /// </summary>
    public string LastRequestStartLine {
		get { 			
			// Describes the last request sent by this object.
			IntPtr ptr = CkRestU_lastRequestStartLineW(m_pObj);
			return ckFromUni(ptr); 
		}
	}

	/// <summary>
    /// The number of header fields in the HTTP response header.
    /// 
    /// </summary>
    public int NumResponseHeaders {
		// The upper bound, exclusive, for the index given to ResponseHdrName and ResponseHdrValue.
		get { return CkRestU_getNumResponseHeadersW(m_pObj); }
	}

	/// <summary>
    /// Controls which parts of the HTTP response are included when calling the ReadRespXX
    /// methods (such as ReadRespBodyString, ReadRespSb, ReadRespBodyBinary, etc.). If this property is empty
    /// string (the default), then all response parts are included. Otherwise if this property is
    /// a comma-separated list of integers, it specifies the part numbers to be included. If a specified
    /// part number is negative, then it identifies a part from the end. (i.e. -1 is the last part, -2
    /// is the second-to-last part, etc.)
    /// 
    /// This property has no effect on the FullRequestXXX methods. Those calls always return the full
    /// response.
    /// 
    /// 
    /// </summary>
    public string PartSelector {
		get { 			
			// An empty value selects all parts. Negative numbers count from the end, so -1 is the
			// last part.
			IntPtr ptr = CkRestU_partSelectorW(m_pObj);
			return ckFromUni(ptr); 
		}
		set { 
			// A comma-separated list of integers, for example "1,-1" for the first and last parts.
			// It has no effect on FullRequestXXX.
			CkRestU_putPartSelectorW(m_pObj,value);
		}
	}

	/// <summary>
    /// When true, the <b>PercentDone</b> event is triggered to provide the percentage completion when an HTTP request body is sent with method
    /// SendReqStringBody, SendReqSb, SendReqBinaryBody, SendReqStreamBody, and the fullRequestXXX methods that take a request body as an argument.
    /// Setting this property to True is analogous to setting the HTTP <b>EventCallbackMinPercent</b> to a non-zero value to enable the <b>PercentDone</b> event.
    /// </summary>
    public bool PercentDoneOnSend {
		get { 			
			// Nonzero enables PercentDone events while a request body is being sent.
			int retVal = CkRestU_getPercentDoneOnSendW(m_pObj);
			if (retVal == 0) { return false; }
			return true;
		}
		set { 
			CkRestU_putPercentDoneOnSendW(m_pObj,value ? 1 : 0);
		}
	}

	/// <summary>
    /// Holds the full HTTP response header. An HTTP response header consists of an initial status line, followed by header fields.
    /// The status-line values are also available in the ResponseStatusCode and ResponseStatusText properties.
    /// 
    /// </summary>
    public string ResponseHeader {
		get { 			
			// Includes the status line that ResponseStatusCode and ResponseStatusText are taken
			// from.
			IntPtr ptr = CkRestU_responseHeaderW(m_pObj);
			return ckFromUni(ptr); 
		}
	}

	/// <summary>
    /// The response status code extracted from the HTTP response header.
    /// 
    /// </summary>
    public int ResponseStatusCode {
		// Set after a response header is read.
		get { return CkRestU_getResponseStatusCodeW(m_pObj); }
	}

	/// <summary>
    /// The response status line code extracted from the HTTP response header.
    /// 
    /// </summary>
    public string ResponseStatusText {
		get { 			
			// Converted from native memory on each read.
			IntPtr ptr = CkRestU_responseStatusTextW(m_pObj);
			return ckFromUni(ptr); 
		}
	}

	/// <summary>
    /// When set to True, any HTTP 1.1 chunking is removed before the HTTP body is written to an output stream (such as a file, bd, sb, etc.)
    /// 
    /// </summary>
    public bool StreamNonChunked {
		get { 			
			// Nonzero means chunking is removed before the body is written to an output.
			int retVal = CkRestU_getStreamNonChunkedW(m_pObj);
			if (retVal == 0) { return false; }
			return true;
		}
		set { 
			CkRestU_putStreamNonChunkedW(m_pObj,value ? 1 : 0);
		}
	}

	/// <summary>
    /// A comma separated list of uncommon options. One or more uncommon options can be used to modify the
    /// behavior of certain methods/properties. An example of this is the SetAuthOAuth2 method. Typically, the
    /// OAuth2 standard means to use the "Authorization:" header field to provide the OAuth2 authentication.
    /// However, some non-standard resources may require the OAuth2 to be provided in a query-auth field
    /// or a custom HTTP header field. To do this when calling SetAuthOAuth2, it is possible to specify
    /// an uncommon option related to the desired behavior.
    /// 
    /// Multiple uncommon options can be used, separated by commas. Each option controls a single aspect of the
    /// behavior, so it is possible to fine tune *just* the desired behavior (when so desired).
    /// 
    /// <h3>SetAuthOAuth2 Uncommon Options:</h3>
    ///     <ul>
    ///     <li>OAuth2_QueryAuth:access_token controls the query-auth field. Instead of "Authorization:Bearer &lt;access_token&gt;", use query-auth with a field name = access_token</li>
    ///     <li>OAuth2_QueryAuth:Authorization controls the query-auth field. Instead of "Authorization:Bearer &lt;access_token&gt;", use query-auth with a field name = Authorization</li>
    ///     <li>OAuth2_AuthorizationBasic: Instead of AUthorization:Bearer &lt;access_token&gt;
    ///     use "Authorization: Basic &lt;access_token&gt;".</li>
    ///     <li>OAuth2_AuthorizationToken: Instead of AUthorization:Bearer &lt;access_token&gt;
    ///     use "Authorization: token &lt;access_token&gt;".</li>
    ///     <li> OAuth2_AuthorizationHeader:
    ///     <ul>
    ///     <li> This mode allows both the header field name and the "Bearer" values to both be custom.
    ///     For example, suppose the HTTP request must contain the following: "OutlookSession-Token:  12345". Here,
    ///     the header field is "OutlookSession-Token", not "Authorization", and the auth type is "" (empty),
    ///     not "Bearer".
    ///     To do this, call SetAuthOAuth2 and specify the uncommon option as follows:
    ///    </li>
    ///     <li>UncommonOptions = OAuth2_AuthorizationHeader:OutlookSession-Token,
    ///     Then call SetAuthOAuth2.
    ///     </li>
    ///     </ul>
    /// 
    ///     </li>
    ///     </ul>
    /// 
    /// 
    /// </summary>
    public string UncommonOptions {
		get { 			
			// A comma-separated list; each entry changes one behaviour.
			IntPtr ptr = CkRestU_uncommonOptionsW(m_pObj);
			return ckFromUni(ptr); 
		}
		set { 
			// Takes effect for later calls such as SetAuthOAuth2, so set it before making them.
			CkRestU_putUncommonOptionsW(m_pObj,value);
		}
	}

	/// <summary>
    /// When true, verbose logging is enabled.
    /// 
    /// </summary>
    public bool VerboseLogging {
		get { 			
			// Nonzero means verbose logging is enabled.
			int retVal = CkRestU_getVerboseLoggingW(m_pObj);
			if (retVal == 0) { return false; }
			return true;
		}
		set { 
			CkRestU_putVerboseLoggingW(m_pObj,value ? 1 : 0);
		}
	}

	/// <summary>
    /// Version of the component/library, such as "9.5.0.89"
    /// 
    /// </summary>
    public string Version {
		get { 			
			// Read from the native library, not from this wrapper.
			IntPtr ptr = CkRestU_versionW(m_pObj);
			return ckFromUni(ptr); 
		}
	}

    /// <summary>
    /// Adds an HTTP request header.
    /// 
    /// </summary>
	public bool AddHeader(string name, string value)
	{
			
		// A nonzero native result means success, as in every bool wrapper here.
		int retval = CkRestU_AddHeaderW(m_pObj, name, value);
		return (retval != 0);
	}


    /// <summary>
    /// Adds the Amazon Web Services MWS signature to query params. The signature is generated w/
    /// the given HTTP verb, URI path, domain, and MWS secret key.
    /// 
    /// NOTE: The HttpVerb argument will typically be "POST" or "GET".
    /// 
    /// </summary>
	public bool AddMwsSignature(string httpVerb, string uriPath, string domain, string mwsSecretKey)
	{
			
		// The signature is added to the query params, so the verb and path given must match the
		// request that is sent.
		int retval = CkRestU_AddMwsSignatureW(m_pObj, httpVerb, uriPath, domain, mwsSecretKey);
		return (retval != 0);
	}


    /// <summary>
    /// Adds a path parameter. A path parameter is placed in the path portion of the URL. The placeholder
    /// portion of the URL path to be replaced is of the form {{name}}, and the name argument does not include
    /// the {{ }} delimeters.
    /// 
    /// </summary>
	public bool AddPathParam(string name, string value)
	{
			
		// The name is given without the {{ }} delimiters; the placeholder {{name}} in the path is
		// replaced.
		int retval = CkRestU_AddPathParamW(m_pObj, name, value);
		return (retval != 0);
	}


    /// <summary>
    /// Adds a query parameter name/value pair that is appended to the URL. (i.e. "?name1=value1&amp;name2=value2&amp;..." etc.)
    /// 
    /// </summary>
	public bool AddQueryParam(string name, string value)
	{
			
		// The value is appended to the URL query.
		int retval = CkRestU_AddQueryParamW(m_pObj, name, value);
		return (retval != 0);
	}


    /// <summary>
    /// Adds one or more query params at once.  The queryString is a string of the format name1=value1&amp;name2=value2&amp;... etc. The
    /// first query param may optionally begin with a "?" which is ignored.
    /// 
    /// <b>Important:</b> The query params added by this method must be in an unencoded form. They are automatically encoded
    /// as appropriate when the HTTP request header is constructed.
    /// 
    /// </summary>
	public bool AddQueryParams(string queryString)
	{
			
		// A leading "?" is ignored. The values must be unencoded, because encoding is applied when
		// the request is built.
		int retval = CkRestU_AddQueryParamsW(m_pObj, queryString);
		return (retval != 0);
	}


    /// <summary>
    /// Adds a query parameter name/value pair that is appended to the URL. (i.e. "?name1=value1&amp;name2=value2&amp;..." etc.)
    /// 
    /// <b>Important:</b> The query param added by this method must be in an unencoded form. It is automatically encoded
    /// as appropriate when the HTTP request header is constructed.
    /// 
    /// </summary>
	public bool AddQueryParamSb(string name, StringBuilder value)
	{
			
		// A null StringBuilder is passed to native as a zero pointer rather than dereferenced.
		// Every wrapper argument in this class is handled the same way.
		int retval = CkRestU_AddQueryParamSbW(m_pObj, name, (value == null) ? (System.IntPtr)0 : value.getImpl());
		return (retval != 0);
	}


    /// <summary>
    /// Removes all HTTP request headers.
    /// 
    /// </summary>
	public bool ClearAllHeaders()
	{
			
		// Clears only request headers; query and path parameters remain.
		int retval = CkRestU_ClearAllHeadersW(m_pObj);
		return (retval != 0);
	}


    /// <summary>
    /// Removes all parts that were added by
    /// calling the SetMultipartBodyXXX methods.
    /// 
    /// </summary>
	public bool ClearAllParts()
	{
			
		// Removes parts added with SetMultipartBodyXXX.
		int retval = CkRestU_ClearAllPartsW(m_pObj);
		return (retval != 0);
	}


    /// <summary>
    /// Removes all path parameters.
    /// 
    /// </summary>
	public bool ClearAllPathParams()
	{
			
		// Removes every value added with AddPathParam.
		int retval = CkRestU_ClearAllPathParamsW(m_pObj);
		return (retval != 0);
	}


    /// <summary>
    /// Removes all query parameters.
    /// 
    /// </summary>
	public bool ClearAllQueryParams()
	{
			
		// Removes every query parameter, including those added with AddQueryParams.
		int retval = CkRestU_ClearAllQueryParamsW(m_pObj);
		return (retval != 0);
	}


    /// <summary>
    /// Clears the authentication for the REST object. After calling the ClearAuth method,
    /// no authentication will be applied after establishing a connection.
    /// 
    /// </summary>
	public bool ClearAuth()
	{
			
		// After this, no authentication is applied to later connections.
		int retval = CkRestU_ClearAuthW(m_pObj);
		return (retval != 0);
	}


    /// <summary>
    /// Clears the response body stream set by a prior call to SetResponseBodyStream.
    /// 
    /// </summary>
	public void ClearResponseBodyStream()
	{
			
		// Returns to keeping response bodies in memory.
		CkRestU_ClearResponseBodyStreamW(m_pObj);
	}


    /// <summary>
    /// Establishes a connection with an HTTP server. This method is rarely used because (by default) a connection is automatically
    /// established in any call to a SendXXX, FullRequestXXX, ReadRespXXX, or ReadResponseHeader method. (The hostname
    /// and port are automatically determined).
    /// 
    /// </summary>
	public bool Connect(string hostname, int port, bool tls, bool autoReconnect)
	{
			
		// Both bools are marshaled as 1 or 0 because the native entry point takes ints.
		int retval = CkRestU_ConnectW(m_pObj, hostname, port, ((tls == true)?1:0), ((autoReconnect == true)?1:0));
		return (retval != 0);
	}

  
	public Task ConnectAsync(string hostname, int port, bool tls, bool autoReconnect)
	{
			
		// Returns null instead of a Task when native reports no task handle.
		IntPtr retval = CkRestU_ConnectAsyncW(m_pObj, hostname, port, ((tls == true)?1:0), ((autoReconnect == true)?1:0));
		return (retval == IntPtr.Zero) ? null : new Chilkat.Task(retval);
	}
  


	/// <summary>
    /// Disconnect from the HTTP server. Even if this isn't called explicitly, the destructor will automatically
    /// close the connection if open.
    /// 
    /// </summary>
	public bool Disconnect(int maxWaitMs)
	{
			
		// maxWaitMs is passed through unchanged; there is no range check on the managed side.
		int retval = CkRestU_DisconnectW(m_pObj, maxWaitMs);
		return (retval != 0);
	}

  
	public Task DisconnectAsync(int maxWaitMs)
	{
			
		// As with the other async wrappers, a zero handle maps to null.
		IntPtr retval = CkRestU_DisconnectAsyncW(m_pObj, maxWaitMs);
		return (retval == IntPtr.Zero) ? null : new Chilkat.Task(retval);
	}
  


    /// <summary>
    /// Sends an HTTP request and waits for and receives the HTTP response.
    /// 
    /// </summary>
	public bool FullRequestBd(string httpVerb, string uriPath, BinData binData, StringBuilder responseBody)
	{
			
		// Null wrappers for binData or responseBody become zero pointers. Any handling of a
		// missing body or missing output is left to the native side.
		int retval = CkRestU_FullRequestBdW(m_pObj, httpVerb, uriPath, (binData == null) ? (System.IntPtr)0 : binData.getImpl(), (responseBody == null) ? (System.IntPtr)0 : responseBody.getImpl());
		return (retval != 0);
	}

  
	public Task FullRequestBdAsync(string httpVerb, string uriPath, BinData binData, StringBuilder responseBody)
	{
			
		// The BinData and StringBuilder handles are passed to the task by reference, so the caller
		// keeps those wrapper objects alive and undisposed until the task completes.
		IntPtr retval = CkRestU_FullRequestBdAsyncW(m_pObj, httpVerb, uriPath, (binData == null) ? (System.IntPtr)0 : binData.getImpl(), (responseBody == null) ? (System.IntPtr)0 : responseBody.getImpl());
		return (retval == IntPtr.Zero) ? null : new Chilkat.Task(retval);
	}
  


    /// <summary>
    /// Sends an HTTP request and waits for and receives the HTTP response.
    /// 
    /// </summary>
	public string FullRequestBinary(string httpVerb, string uriPath, byte[]  bodyBytes)
	{
		// The byte array is staged into a native byte-data handle. byteData1 is the unmanaged copy
		// that ckFromBytes hands back, and it may be IntPtr.Zero.
		IntPtr byteHandle1 = newCkByteData();
		IntPtr byteData1 = ckFromBytes(bodyBytes,byteHandle1);
		IntPtr ptr = CkRestU_fullRequestBinaryW(m_pObj, httpVerb, uriPath, byteHandle1);
		// Both the unmanaged buffer and the handle are released only after the native call has
		// returned. The release cannot move above that call, because the call reads the body
		// through byteHandle1.
		if (byteData1 != IntPtr.Zero) { Marshal.FreeHGlobal(byteData1); }
		// The handle is released on every path, whatever the returned pointer holds.
		disposeCkByteData(byteHandle1);
		// The response text is read from the returned pointer after the temporary buffers are
		// gone. The pointer is owned by the native object, not by the byte-data handle.
		return ckFromUni(ptr); 
	}

  
	public Task FullRequestBinaryAsync(string httpVerb, string uriPath, byte[]  bodyBytes)
	{
		// The same staging as in FullRequestBinary. Here the buffers are released as soon as the
		// native call has returned the task handle, not when the task finishes.
		IntPtr byteHandle1 = newCkByteData();
		IntPtr byteData1 = ckFromBytes(bodyBytes,byteHandle1);
		IntPtr retval = CkRestU_FullRequestBinaryAsyncW(m_pObj, httpVerb, uriPath, byteHandle1);
		// FreeHGlobal is skipped when ckFromBytes returned IntPtr.Zero, so a zero pointer is never
		// freed.
		if (byteData1 != IntPtr.Zero) { Marshal.FreeHGlobal(byteData1); }
		disposeCkByteData(byteHandle1);
		// A zero handle from native means no task was created, and the caller gets null instead of
		// a Task that wraps nothing.
		return (retval == IntPtr.Zero) ? null : new Chilkat.Task(retval);
	}
  
	/// <summary>
    /// Sends an HTTP request and waits for and receives the HTTP response.
    /// 
    /// </summary>
	public string FullRequestFormUrlEncoded(string httpVerb, string uriPath)
	{
			
		// Uses any query params added earlier as the form fields.
		IntPtr ptr = CkRestU_fullRequestFormUrlEncodedW(m_pObj, httpVerb, uriPath);
		return ckFromUni(ptr); 
	}

  
	public Task FullRequestFormUrlEncodedAsync(string httpVerb, string uriPath)
	{
			
		IntPtr retval = CkRestU_FullRequestFormUrlEncodedAsyncW(m_pObj, httpVerb, uriPath);
		return (retval == IntPtr.Zero) ? null : new Chilkat.Task(retval);
	}
  
	/// <summary>
    /// Sends an HTTP request and waits for and receives the HTTP response.
    /// 
    /// </summary>
	public string FullRequestMultipart(string httpVerb, string uriPath)
	{
			
		// Uses the parts set with SetMultipartBodyXXX; those parts are cleared after the request.
		IntPtr ptr = CkRestU_fullRequestMultipartW(m_pObj, httpVerb, uriPath);
		return ckFromUni(ptr); 
	}

  
	public Task FullRequestMultipartAsync(string httpVerb, string uriPath)
	{
			
		IntPtr retval = CkRestU_FullRequestMultipartAsyncW(m_pObj, httpVerb, uriPath);
		return (retval == IntPtr.Zero) ? null : new Chilkat.Task(retval);
	}
  


    /// <summary>
    /// Sends an HTTP request and waits for and receives the HTTP response.
    /// 
    /// </summary>
	public string FullRequestNoBody(string httpVerb, string uriPath)
	{
			
		// Sends the request with no body and returns the response as text.
		IntPtr ptr = CkRestU_fullRequestNoBodyW(m_pObj, httpVerb, uriPath);
		return ckFromUni(ptr); 
	}

  
	public Task FullRequestNoBodyAsync(string httpVerb, string uriPath)
	{
			
		IntPtr retval = CkRestU_FullRequestNoBodyAsyncW(m_pObj, httpVerb, uriPath);
		return (retval == IntPtr.Zero) ? null : new Chilkat.Task(retval);
	}
  


    /// <summary>
    /// Sends an HTTP request and waits for and receives the HTTP response.
    /// 
    /// </summary>
	public bool FullRequestNoBodyBd(string httpVerb, string uriPath, BinData binData)
	{
			
		// The response body is written into binData's native object.
		int retval = CkRestU_FullRequestNoBodyBdW(m_pObj, httpVerb, uriPath, (binData == null) ? (System.IntPtr)0 : binData.getImpl());
		return (retval != 0);
	}

  
	public Task FullRequestNoBodyBdAsync(string httpVerb, string uriPath, BinData binData)
	{
			
		IntPtr retval = CkRestU_FullRequestNoBodyBdAsyncW(m_pObj, httpVerb, uriPath, (binData == null) ? (System.IntPtr)0 : binData.getImpl());
		return (retval == IntPtr.Zero) ? null : new Chilkat.Task(retval);
	}
  


    /// <summary>
    /// Sends an HTTP request and waits for and receives the HTTP response.
    /// 
    /// </summary>
	public bool FullRequestNoBodySb(string httpVerb, string uriPath, StringBuilder sb)
	{
			
		// The response body is written into sb's native object.
		int retval = CkRestU_FullRequestNoBodySbW(m_pObj, httpVerb, uriPath, (sb == null) ? (System.IntPtr)0 : sb.getImpl());
		return (retval != 0);
	}

  
	public Task FullRequestNoBodySbAsync(string httpVerb, string uriPath, StringBuilder sb)
	{
			
		IntPtr retval = CkRestU_FullRequestNoBodySbAsyncW(m_pObj, httpVerb, uriPath, (sb == null) ? (System.IntPtr)0 : sb.getImpl());
		return (retval == IntPtr.Zero) ? null : new Chilkat.Task(retval);
	}
  


    /// <summary>
    /// Sends an HTTP request and waits for and receives the HTTP response.
    /// 
    /// </summary>
	public bool FullRequestSb(string httpVerb, string uriPath, StringBuilder requestBody, StringBuilder responseBody)
	{
			
		// The request body comes from requestBody, and the response is written into responseBody.
		int retval = CkRestU_FullRequestSbW(m_pObj, httpVerb, uriPath, (requestBody == null) ? (System.IntPtr)0 : requestBody.getImpl(), (responseBody == null) ? (System.IntPtr)0 : responseBody.getImpl());
		return (retval != 0);
	}

  
	public Task FullRequestSbAsync(string httpVerb, string uriPath, StringBuilder requestBody, StringBuilder responseBody)
	{
			
		// requestBody and responseBody are passed as native handles. The response is written into
		// responseBody's native object, not into a copy.
		IntPtr retval = CkRestU_FullRequestSbAsyncW(m_pObj, httpVerb, uriPath, (requestBody == null) ? (System.IntPtr)0 : requestBody.getImpl(), (responseBody == null) ? (System.IntPtr)0 : responseBody.getImpl());
		return (retval == IntPtr.Zero) ? null : new Chilkat.Task(retval);
	}
  
	/// <summary>
    /// Sends an HTTP request and waits for and receives the HTTP response.
    /// 
    /// </summary>
	public string FullRequestStream(string httpVerb, string uriPath, Stream stream)
	{
			
		// The request body is read from the given stream.
		IntPtr ptr = CkRestU_fullRequestStreamW(m_pObj, httpVerb, uriPath, (stream == null) ? (System.IntPtr)0 : stream.getImpl());
		return ckFromUni(ptr); 
	}

  
	public Task FullRequestStreamAsync(string httpVerb, string uriPath, Stream stream)
	{
			
		// The stream's native handle is passed; the caller keeps the Stream alive for as long as
		// the task runs.
		IntPtr retval = CkRestU_FullRequestStreamAsyncW(m_pObj, httpVerb, uriPath, (stream == null) ? (System.IntPtr)0 : stream.getImpl());
		return (retval == IntPtr.Zero) ? null : new Chilkat.Task(retval);
	}
  
	/// <summary>
    /// Sends an HTTP request and waits for and receives the HTTP response.
    /// 
    /// </summary>
	public string FullRequestString(string httpVerb, string uriPath, string bodyText)
	{
			
		// bodyText is marshaled as a UTF-16 string.
		IntPtr ptr = CkRestU_fullRequestStringW(m_pObj, httpVerb, uriPath, bodyText);
		return ckFromUni(ptr); 
	}

  
	public Task FullRequestStringAsync(string httpVerb, string uriPath, string bodyText)
	{
			
		IntPtr retval = CkRestU_FullRequestStringAsyncW(m_pObj, httpVerb, uriPath, bodyText);
		return (retval == IntPtr.Zero) ? null : new Chilkat.Task(retval);
	}
  


    /// <summary>
    /// Writes the last HTTP request, for debugging, into bd. The debug request can be created even if none of the DebugXXX properties are enabled.
    /// This is useful for reporting errors to Chilkat support without the overhead of logging to a file.
    /// 
    /// </summary>
	public bool GetLastDebugRequest(BinData bd)
	{
			
		// This can be filled even when debug mode is off.
		int retval = CkRestU_GetLastDebugRequestW(m_pObj, (bd == null) ? (System.IntPtr)0 : bd.getImpl());
		return (retval != 0);
	}


    /// <summary>
    /// Returns the JSON portion of the HTTP response body. This is a convenience method that is useful when the Rest
    /// class is used to consume a JSON back-end.
    /// 
    /// </summary>
	public JsonObject  LastJsonData()
	{
			
		// A zero handle means there is no JSON to return, and it maps to null. A non-null result
		// wraps a new native object that its own wrapper owns.
		IntPtr retval = CkRestU_LastJsonDataW(m_pObj);
		return (retval == IntPtr.Zero) ? null : new Chilkat.JsonObject(retval);
	}


    /// <summary>
    /// Loads the properties and HTTP response information from the caller of a completed asynchronous
    /// task, such as ReadRespBdAsync, ReadRespBodyStreamAsync, ReadRespBodyStringAsync,
    /// ReadResponseHeaderAsync or ReadRespSbAsync.
    /// 
    /// </summary>
	public bool LoadTaskCaller(Task  task)
	{
			
		// A null task becomes a zero pointer. The task must be one that has completed, as the
		// summary above requires.
		int retval = CkRestU_LoadTaskCallerW(m_pObj, (task == null) ? (System.IntPtr)0 : task.getImpl());
		return (retval != 0);
	}


    /// <summary>
    /// This method reads the response body and saves it to a BinData.
    /// 
    /// </summary>
	public bool ReadRespBd(BinData responseBody)
	{
			
		// The output goes to responseBody's native object, not to a return value.
		int retval = CkRestU_ReadRespBdW(m_pObj, (responseBody == null) ? (System.IntPtr)0 : responseBody.getImpl());
		return (retval != 0);
	}

  
	public Task ReadRespBdAsync(BinData responseBody)
	{
			
		// The response is read into responseBody's native object; the caller keeps that BinData
		// alive until the task completes.
		IntPtr retval = CkRestU_ReadRespBdAsyncW(m_pObj, (responseBody == null) ? (System.IntPtr)0 : responseBody.getImpl());
		return (retval == IntPtr.Zero) ? null : new Chilkat.Task(retval);
	}
  


    /// <summary>
    /// Reads the HTTP response body and returns it as a binary array when it arrives fully. Compressed content is
    /// automatically decompressed using the
    /// Content-Encoding response header field.
    /// 
    /// </summary>
	public byte[]  ReadRespBodyBinary()
	{
			
		// The native call fills this byte-data handle. ckToBytes then copies its contents into a
		// managed array before the handle is disposed.
		IntPtr handle1 = newCkByteData();
		// The int result of the native call is not passed on, so callers check LastMethodSuccess
		// to tell a failed read apart from an empty body.
		CkRestU_ReadRespBodyBinaryW(m_pObj, handle1);
		byte[] outBytes1 = ckToBytes(handle1);
		// The handle is disposed only after ckToBytes has copied the data out, so the returned
		// array does not refer to freed memory.
		disposeCkByteData(handle1);
		
		return outBytes1;
	}

  
	public Task ReadRespBodyBinaryAsync()
	{
			
		IntPtr retval = CkRestU_ReadRespBodyBinaryAsyncW(m_pObj);
		return (retval == IntPtr.Zero) ? null : new Chilkat.Task(retval);
	}
  


    /// <summary>
    /// Reads the HTTP response body into an output stream.
    /// 
    /// </summary>
	public bool ReadRespBodyStream(Stream stream, bool autoSetStreamCharset)
	{
			
		// autoSetStreamCharset is passed as 1 or 0.
		int retval = CkRestU_ReadRespBodyStreamW(m_pObj, (stream == null) ? (System.IntPtr)0 : stream.getImpl(), ((autoSetStreamCharset == true)?1:0));
		return (retval != 0);
	}

  
	public Task ReadRespBodyStreamAsync(Stream stream, bool autoSetStreamCharset)
	{
			
		IntPtr retval = CkRestU_ReadRespBodyStreamAsyncW(m_pObj, (stream == null) ? (System.IntPtr)0 : stream.getImpl(), ((autoSetStreamCharset == true)?1:0));
		return (retval == IntPtr.Zero) ? null : new Chilkat.Task(retval);
	}
  
	/// <summary>
    /// Reads the HTTP response body and returns it as a string when it arrives fully. Compressed content is
    /// automatically decompressed using the
    /// Content-Encoding response header field.
    /// 
    /// </summary>
	public string ReadRespBodyString()
	{
			
		// The text is copied out of native memory by ckFromUni.
		IntPtr ptr = CkRestU_readRespBodyStringW(m_pObj);
		return ckFromUni(ptr); 
	}

  
	public Task ReadRespBodyStringAsync()
	{
			
		IntPtr retval = CkRestU_ReadRespBodyStringAsyncW(m_pObj);
		return (retval == IntPtr.Zero) ? null : new Chilkat.Task(retval);
	}
  


    /// <summary>
    /// Reads the full HTTP response header and populates the following properties:
    ///    NumResponseHeaders, ResponseHeader, ResponseStatusCode, ResponseStatusText
    /// 
    /// </summary>
	public int ReadResponseHeader()
	{
			
		// Unlike the bool-returning calls, the native int is returned unchanged rather than being
		// turned into true or false.
		int retval = CkRestU_ReadResponseHeaderW(m_pObj);
		return retval;
	}

  
	public Task ReadResponseHeaderAsync()
	{
			
		IntPtr retval = CkRestU_ReadResponseHeaderAsyncW(m_pObj);
		return (retval == IntPtr.Zero) ? null : new Chilkat.Task(retval);
	}
  


    /// <summary>
    /// This method reads the response body and saves it to a StringBuilder.
    /// 
    /// </summary>
	public bool ReadRespSb(StringBuilder responseBody)
	{
			
		// The body is appended through the StringBuilder's native handle.
		int retval = CkRestU_ReadRespSbW(m_pObj, (responseBody == null) ? (System.IntPtr)0 : responseBody.getImpl());
		return (retval != 0);
	}

  
	public Task ReadRespSbAsync(StringBuilder responseBody)
	{
			
		// The same rule as ReadRespBdAsync applies: the StringBuilder must stay alive while the
		// task fills it.
		IntPtr retval = CkRestU_ReadRespSbAsyncW(m_pObj, (responseBody == null) ? (System.IntPtr)0 : responseBody.getImpl());
		return (retval == IntPtr.Zero) ? null : new Chilkat.Task(retval);
	}
  


    /// <summary>
    /// If an HTTP request returns a "302-Found" redirect response and the request included an HTTP request body, then
    /// it may be possible to automatically send the request to the new location by calling RedirectUrl. This method
    /// returns a new Url object that can be passed to Http.FullRequest to send the request
    /// to the new destination. Returns a NULL object if no redirect response was received or if the redirect destination
    /// is invalid.
    /// 
    /// </summary>
	public Url  RedirectUrl()
	{
			
		// Returns null when native returns a zero handle. The doc comment above describes this as
		// the case when no usable redirect was received.
		IntPtr retval = CkRestU_RedirectUrlW(m_pObj);
		return (retval == IntPtr.Zero) ? null : new Chilkat.Url(retval);
	}


    /// <summary>
    /// Removes one HTTP request header.
    /// 
    /// </summary>
	public bool RemoveHeader(string name)
	{
			
		// Removes one header by name.
		int retval = CkRestU_RemoveHeaderW(m_pObj, name);
		return (retval != 0);
	}


    /// <summary>
    /// Removes a query parameter.
    /// 
    /// </summary>
	/// <param name="name">
	///   The name of the query parameter to remove.
	///  
	///   Note: A query parameters name IS case-sensitive, so name must match the parameter name exactly. 
	/// </param>
	public bool RemoveQueryParam(string name)
	{
			
		// The name must match exactly, including case.
		int retval = CkRestU_RemoveQueryParamW(m_pObj, name);
		return (retval != 0);
	}


    /// <summary>
    /// Returns the MIME header field value for name if found in the response MIME header. The lookup is case insensitive.
    /// 
    /// </summary>
	public string ResponseHdrByName(string name)
	{
			
		// The lookup is case-insensitive.
		IntPtr ptr = CkRestU_responseHdrByNameW(m_pObj, name);
		return ckFromUni(ptr); 
	}


    /// <summary>
    /// Returns the name of the Nth header field in the response header.
    /// 
    /// </summary>
	public string ResponseHdrName(int index)
	{
			
		// The index is expected to lie between 0 and NumResponseHeaders minus 1.
		IntPtr ptr = CkRestU_responseHdrNameW(m_pObj, index);
		return ckFromUni(ptr); 
	}


    /// <summary>
    /// Returns the value of the Nth header field in the response header.
    /// 
    /// </summary>
	public string ResponseHdrValue(int index)
	{
			
		// Uses the same index range as ResponseHdrName.
		IntPtr ptr = CkRestU_responseHdrValueW(m_pObj, index);
		return ckFromUni(ptr); 
	}


    /// <summary>
    /// Saves an XML document containing the last HTTP
    /// request and response as well as the error information. The XML file
    /// can be sent to Chilkat support for help debugging.
    /// 
    /// </summary>
	public bool SaveLastError(string path)
	{
			
		// Writes the request, the response and the error details to path.
		int retval = CkRestU_SaveLastErrorW(m_pObj, path);
		return (retval != 0);
	}


    /// <summary>
    /// Sends the request header over the current connection (which must already be open) and
    /// follows the header with the request body contained in a BinData.
    /// 
    /// </summary>
	public bool SendReqBd(string httpVerb, string uriPath, BinData body)
	{
			
		// The connection must already be open.
		int retval = CkRestU_SendReqBdW(m_pObj, httpVerb, uriPath, (body == null) ? (System.IntPtr)0 : body.getImpl());
		return (retval != 0);
	}

  
	public Task SendReqBdAsync(string httpVerb, string uriPath, BinData body)
	{
			
		IntPtr retval = CkRestU_SendReqBdAsyncW(m_pObj, httpVerb, uriPath, (body == null) ? (System.IntPtr)0 : body.getImpl());
		return (retval == IntPtr.Zero) ? null : new Chilkat.Task(retval);
	}
  


    /// <summary>
    /// Sends the request header over the current connection (which must already be open) and
    /// follows the header with the specified request body.
    /// 
    /// </summary>
	public bool SendReqBinaryBody(string httpVerb, string uriPath, byte[]  body)
	{
		// The request body bytes are staged into a native byte-data handle for the duration of the
		// synchronous send.
		IntPtr byteHandle1 = newCkByteData();
		IntPtr byteData1 = ckFromBytes(body,byteHandle1);
		int retval = CkRestU_SendReqBinaryBodyW(m_pObj, httpVerb, uriPath, byteHandle1);
		// The buffer is released after the send, and only when one was actually allocated.
		if (byteData1 != IntPtr.Zero) { Marshal.FreeHGlobal(byteData1); }
		disposeCkByteData(byteHandle1);
		return (retval != 0);
	}

  
	public Task SendReqBinaryBodyAsync(string httpVerb, string uriPath, byte[]  body)
	{
		// The task is created while the staged bytes still exist; they are released right after
		// that call returns.
		IntPtr byteHandle1 = newCkByteData();
		IntPtr byteData1 = ckFromBytes(body,byteHandle1);
		IntPtr retval = CkRestU_SendReqBinaryBodyAsyncW(m_pObj, httpVerb, uriPath, byteHandle1);
		if (byteData1 != IntPtr.Zero) { Marshal.FreeHGlobal(byteData1); }
		disposeCkByteData(byteHandle1);
		return (retval == IntPtr.Zero) ? null : new Chilkat.Task(retval);
	}
  


    /// <summary>
    /// Sends the request header over the current connection (which must already be open) and
    /// follows the header with the request body with the body containing the form data.  This
    /// method is used when the Content-Type header field is
    /// "application/x-www-form-urlencoded".
    /// 
    /// If the form data is to be sent as a query parameters, then call AddQueryParam for each
    /// form field first.
    /// 
    /// <h3>Percent Encoding/Decoding Responsibility</h3>
    /// 
    /// When calling AddQueryParam to add form fields, the caller is responsible for pecent-encoding
    /// the field names and values.
    /// 
    /// </summary>
	public bool SendReqFormUrlEncoded(string httpVerb, string uriPath)
	{
			
		// Form fields come from earlier AddQueryParam calls, and the caller percent-encodes them.
		int retval = CkRestU_SendReqFormUrlEncodedW(m_pObj, httpVerb, uriPath);
		return (retval != 0);
	}

  
	public Task SendReqFormUrlEncodedAsync(string httpVerb, string uriPath)
	{
			
		IntPtr retval = CkRestU_SendReqFormUrlEncodedAsyncW(m_pObj, httpVerb, uriPath);
		return (retval == IntPtr.Zero) ? null : new Chilkat.Task(retval);
	}
  


    /// <summary>
    /// Sends the request header over the current connection (which must already be open) and follows the
    /// header with the request body contained in a set of MIME parts. (The parts are specified by calling
    /// either the SetMultipartBodyBd, SetMultipartBodyBinary, SetMultipartBodySb, SetMultipartBodyStream,
    /// or SetMultipartBodyString methods.) This method is used when the Content-Type header is
    /// multipart/mixed, multipart/form-data, or multipart/related.
    /// 
    /// </summary>
	public bool SendReqMultipart(string httpVerb, string uriPath)
	{
			
		// Sends the parts set earlier, which are then cleared.
		int retval = CkRestU_SendReqMultipartW(m_pObj, httpVerb, uriPath);
		return (retval != 0);
	}

  
	public Task SendReqMultipartAsync(string httpVerb, string uriPath)
	{
			
		IntPtr retval = CkRestU_SendReqMultipartAsyncW(m_pObj, httpVerb, uriPath);
		return (retval == IntPtr.Zero) ? null : new Chilkat.Task(retval);
	}
  


    /// <summary>
    /// Sends the request header over the current connection (which must already be open). This method
    /// is used when there is no body sent (such as an HTTP GET-method request). An example of how to
    /// use this method is: httpRest.SendReqNoBody("GET","xmlrpc");
    /// 
    /// </summary>
	public bool SendReqNoBody(string httpVerb, string uriPath)
	{
			
		// For requests with no body, such as GET.
		int retval = CkRestU_SendReqNoBodyW(m_pObj, httpVerb, uriPath);
		return (retval != 0);
	}

  
	public Task SendReqNoBodyAsync(string httpVerb, string uriPath)
	{
			
		IntPtr retval = CkRestU_SendReqNoBodyAsyncW(m_pObj, httpVerb, uriPath);
		return (retval == IntPtr.Zero) ? null : new Chilkat.Task(retval);
	}
  


    /// <summary>
    /// Sends the request header over the current connection (which must already be open) and
    /// follows the header with the request body contained in a StringBuilder.
    /// 
    /// </summary>
	public bool SendReqSb(string httpVerb, string uriPath, StringBuilder bodySb)
	{
			
		// The body is read from bodySb's native object.
		int retval = CkRestU_SendReqSbW(m_pObj, httpVerb, uriPath, (bodySb == null) ? (System.IntPtr)0 : bodySb.getImpl());
		return (retval != 0);
	}

  
	public Task SendReqSbAsync(string httpVerb, string uriPath, StringBuilder bodySb)
	{
			
		IntPtr retval = CkRestU_SendReqSbAsyncW(m_pObj, httpVerb, uriPath, (bodySb == null) ? (System.IntPtr)0 : bodySb.getImpl());
		return (retval == IntPtr.Zero) ? null : new Chilkat.Task(retval);
	}
  


    /// <summary>
    /// Sends the request header over the current connection (which must already be open) and
    /// follows the header with the request body contained input an input stream.
    /// 
    /// </summary>
	public bool SendReqStreamBody(string httpVerb, string uriPath, Stream stream)
	{
			
		// The body is read from the stream.
		int retval = CkRestU_SendReqStreamBodyW(m_pObj, httpVerb, uriPath, (stream == null) ? (System.IntPtr)0 : stream.getImpl());
		return (retval != 0);
	}

  
	public Task SendReqStreamBodyAsync(string httpVerb, string uriPath, Stream stream)
	{
			
		IntPtr retval = CkRestU_SendReqStreamBodyAsyncW(m_pObj, httpVerb, uriPath, (stream == null) ? (System.IntPtr)0 : stream.getImpl());
		return (retval == IntPtr.Zero) ? null : new Chilkat.Task(retval);
	}
  


    /// <summary>
    /// Sends the request header over the current connection (which must already be open) and follows the
    /// header with the request body from the string.
    /// 
    /// </summary>
	public bool SendReqStringBody(string httpVerb, string uriPath, string bodyText)
	{
			
		// bodyText is marshaled as UTF-16.
		int retval = CkRestU_SendReqStringBodyW(m_pObj, httpVerb, uriPath, bodyText);
		return (retval != 0);
	}

  
	public Task SendReqStringBodyAsync(string httpVerb, string uriPath, string bodyText)
	{
			
		IntPtr retval = CkRestU_SendReqStringBodyAsyncW(m_pObj, httpVerb, uriPath, bodyText);
		return (retval == IntPtr.Zero) ? null : new Chilkat.Task(retval);
	}
  


    /// <summary>
    /// Sets the authentication to be applied after the connection is established.
    /// 
    /// </summary>
	public bool SetAuthAws(AuthAws  authProvider)
	{
			
		// A null provider becomes a zero pointer.
		int retval = CkRestU_SetAuthAwsW(m_pObj, (authProvider == null) ? (System.IntPtr)0 : authProvider.getImpl());
		return (retval != 0);
	}


    /// <summary>
    /// Sets the authentication to be applied after the connection is established.
    /// This is for Azure user-auth, not SAS URLs.
    /// 
    /// </summary>
	public bool SetAuthAzureAD(AuthAzureAD  authProvider)
	{
			
		// For Azure user authentication, not for SAS URLs.
		int retval = CkRestU_SetAuthAzureADW(m_pObj, (authProvider == null) ? (System.IntPtr)0 : authProvider.getImpl());
		return (retval != 0);
	}


    /// <summary>
    /// Sets the authentication to be applied after the connection is established.
    /// This is for Azure SAS URLs. It will add the SAS tokens to the query string.
    /// 
    /// </summary>
	public bool SetAuthAzureSas(AuthAzureSAS  authProvider)
	{
			
		// Adds the SAS tokens to the query string.
		int retval = CkRestU_SetAuthAzureSasW(m_pObj, (authProvider == null) ? (System.IntPtr)0 : authProvider.getImpl());
		return (retval != 0);
	}


    /// <summary>
    /// Sets the authentication to be applied after the connection is established.
    /// This is for Azure Storage Shared Key authentication.
    /// 
    /// </summary>
	public bool SetAuthAzureStorage(AuthAzureStorage  authProvider)
	{
			
		// For Shared Key authentication.
		int retval = CkRestU_SetAuthAzureStorageW(m_pObj, (authProvider == null) ? (System.IntPtr)0 : authProvider.getImpl());
		return (retval != 0);
	}


    /// <summary>
    /// Sets the authentication to be applied after the connection is established.
    /// 
    /// </summary>
	public bool SetAuthBasic(string username, string password)
	{
			
		// The strings are marshaled as plain UTF-16.
		int retval = CkRestU_SetAuthBasicW(m_pObj, username, password);
		return (retval != 0);
	}


    /// <summary>
    /// Sets the authentication to be applied after the connection is established.
    /// 
    /// </summary>
	public bool SetAuthBasicSecure(SecureString  username, SecureString  password)
	{
			
		// SecureString wrappers are passed by native handle, so the password text is not marshaled
		// as a managed string here.
		int retval = CkRestU_SetAuthBasicSecureW(m_pObj, (username == null) ? (System.IntPtr)0 : username.getImpl(), (password == null) ? (System.IntPtr)0 : password.getImpl());
		return (retval != 0);
	}


    /// <summary>
    /// Sets the authentication to be applied after the connection is established.
    /// 
    /// </summary>
	public bool SetAuthGoogle(AuthGoogle  authProvider)
	{
			
		// The provider is passed by native handle.
		int retval = CkRestU_SetAuthGoogleW(m_pObj, (authProvider == null) ? (System.IntPtr)0 : authProvider.getImpl());
		return (retval != 0);
	}


    /// <summary>
    /// Sets the authentication to be applied after the connection is established.
    /// 
    /// </summary>
	public bool SetAuthOAuth1(OAuth1  authProvider, bool useQueryParams)
	{
			
		// useQueryParams is marshaled as 1 or 0, matching the other bool arguments in this class.
		int retval = CkRestU_SetAuthOAuth1W(m_pObj, (authProvider == null) ? (System.IntPtr)0 : authProvider.getImpl(), ((useQueryParams == true)?1:0));
		return (retval != 0);
	}


    /// <summary>
    /// Sets the authentication to be applied after the connection is established.
    /// 
    /// </summary>
	public bool SetAuthOAuth2(OAuth2  authProvider)
	{
			
		// How the token is placed follows UncommonOptions, which must be set before this call.
		int retval = CkRestU_SetAuthOAuth2W(m_pObj, (authProvider == null) ? (System.IntPtr)0 : authProvider.getImpl());
		return (retval != 0);
	}


    /// <summary>
    /// Adds a MIME part to the REST object that will be added to the next request made that has the Content-Type:
    /// multipart/mixed, multipart/form-data, or multipart/related. After the request is sent, all parts are cleared.
    /// The MIME part is added to the REST object by either calling SetMultipartBodyBd, SetMultipartBodyBinary,
    /// SetMultipartBodySb, SetMultipartBodyStream, or SetMultipartBodyString.  You may add any number of parts before
    /// sending a request (using Content-Type: multipart/xxx). If no parts are set prior to calling fullRequestMultipart
    /// or SendReqMultipart, then used of the multipart methods is ignored.
    /// 
    /// </summary>
	public bool SetMultipartBodyBd(BinData  bodyData)
	{
			
		// Each call adds one part, and the parts are cleared after the next multipart request.
		int retval = CkRestU_SetMultipartBodyBdW(m_pObj, (bodyData == null) ? (System.IntPtr)0 : bodyData.getImpl());
		return (retval != 0);
	}


    /// <summary>
    /// Adds a MIME part to the REST object that will be added to the next request made that has the Content-Type:
    /// multipart/mixed, multipart/form-data, or multipart/related. After the request is sent, all parts are cleared.
    /// The MIME part is added to the REST object by either calling SetMultipartBodyBd, SetMultipartBodyBinary,
    /// SetMultipartBodySb, SetMultipartBodyStream, or SetMultipartBodyString.  You may add any number of parts before
    /// sending a request (using Content-Type: multipart/xxx). If no parts are set prior to calling fullRequestMultipart
    /// or SendReqMultipart, then used of the multipart methods is ignored.
    /// 
    /// </summary>
	public bool SetMultipartBodyBinary(byte[]  bodyData)
	{
		// The part body is staged into a native byte-data handle before it is passed as a MIME
		// part.
		IntPtr byteHandle1 = newCkByteData();
		IntPtr byteData1 = ckFromBytes(bodyData,byteHandle1);
		int retval = CkRestU_SetMultipartBodyBinaryW(m_pObj, byteHandle1);
		// The unmanaged copy and the handle are released after the call returns. The part is
		// registered during that call, so this release does not depend on when a request is sent
		// later.
		if (byteData1 != IntPtr.Zero) { Marshal.FreeHGlobal(byteData1); }
		disposeCkByteData(byteHandle1);
		return (retval != 0);
	}


    /// <summary>
    /// Adds a MIME part to the REST object that will be added to the next request made that has the Content-Type:
    /// multipart/mixed, multipart/form-data, or multipart/related. After the request is sent, all parts are cleared.
    /// The MIME part is added to the REST object by either calling SetMultipartBodyBd, SetMultipartBodyBinary,
    /// SetMultipartBodySb, SetMultipartBodyStream, or SetMultipartBodyString.  You may add any number of parts before
    /// sending a request (using Content-Type: multipart/xxx). If no parts are set prior to calling fullRequestMultipart
    /// or SendReqMultipart, then used of the multipart methods is ignored.
    /// 
    /// </summary>
	public bool SetMultipartBodySb(StringBuilder bodySb)
	{
			
		// Adds one part taken from bodySb.
		int retval = CkRestU_SetMultipartBodySbW(m_pObj, (bodySb == null) ? (System.IntPtr)0 : bodySb.getImpl());
		return (retval != 0);
	}


    /// <summary>
    /// Adds a MIME part to the REST object that will be added to the next request made that has the Content-Type:
    /// multipart/mixed, multipart/form-data, or multipart/related. After the request is sent, all parts are cleared.
    /// The MIME part is added to the REST object by either calling SetMultipartBodyBd, SetMultipartBodyBinary,
    /// SetMultipartBodySb, SetMultipartBodyStream, or SetMultipartBodyString.  You may add any number of parts before
    /// sending a request (using Content-Type: multipart/xxx). If no parts are set prior to calling fullRequestMultipart
    /// or SendReqMultipart, then used of the multipart methods is ignored.
    /// 
    /// </summary>
	public bool SetMultipartBodyStream(Stream stream)
	{
			
		// Adds one part that is read from the stream.
		int retval = CkRestU_SetMultipartBodyStreamW(m_pObj, (stream == null) ? (System.IntPtr)0 : stream.getImpl());
		return (retval != 0);
	}


    /// <summary>
    /// Adds a MIME part to the REST object that will be added to the next request made that has the Content-Type:
    /// multipart/mixed, multipart/form-data, or multipart/related. After the request is sent, all parts are cleared.
    /// The MIME part is added to the REST object by either calling SetMultipartBodyBd, SetMultipartBodyBinary,
    /// SetMultipartBodySb, SetMultipartBodyStream, or SetMultipartBodyString.  You may add any number of parts before
    /// sending a request (using Content-Type: multipart/xxx). If no parts are set prior to calling fullRequestMultipart
    /// or SendReqMultipart, then used of the multipart methods is ignored.
    /// 
    /// </summary>
	public bool SetMultipartBodyString(string bodyText)
	{
			
		// Adds one part from bodyText.
		int retval = CkRestU_SetMultipartBodyStringW(m_pObj, bodyText);
		return (retval != 0);
	}


    /// <summary>
    /// Sets the response body to an output stream. After the response header is read and expectedStatus met,
    /// the response body will be written to the output stream.
    /// 
    /// If the <i>autoSetStreamCharset</i> is true, then the output stream will automatically have it's CharsetName
    /// property set to the character encoding in the response header Content-Type.
    /// 
    /// To revert to the default behavior in which response bodies are stored in memory, call the ClearResponseBodyStream
    /// method.
    /// 
    /// </summary>
	public bool SetResponseBodyStream(int expectedStatus, bool autoSetStreamCharset, Stream responseStream)
	{
			
		// The stream handle is stored on the native object for later responses. The Stream wrapper
		// must outlive every request that writes to it, or until ClearResponseBodyStream is
		// called.
		int retval = CkRestU_SetResponseBodyStreamW(m_pObj, expectedStatus, ((autoSetStreamCharset == true)?1:0), (responseStream == null) ? (System.IntPtr)0 : responseStream.getImpl());
		return (retval != 0);
	}


    /// <summary>
    /// Use an existing connection instead of creating a new one.
    /// 
    /// If <i>autoReconnect</i> is true and the existing conection closes
    /// for any reason, then the REST object will automatically create a
    /// new connection with the same properties as the original.
    /// 
    /// </summary>
	public bool UseConnection(Socket  connection, bool autoReconnect)
	{
			
		// Passes the Socket's native handle for reuse. The socket wrapper stays alive while this
		// object uses the connection.
		int retval = CkRestU_UseConnectionW(m_pObj, (connection == null) ? (System.IntPtr)0 : connection.getImpl(), ((autoReconnect == true)?1:0));
		return (retval != 0);
	}


	/// <summary>
    /// Provides both the name and value of internal progress information, if available.
    /// 
    /// </summary>
	public delegate void ProgressInfo([MarshalAs(UnmanagedType.LPWStr)] string name, [MarshalAs(UnmanagedType.LPWStr)] string value);


	/// <summary>
    /// Called with the final response body text for any full request method.
    /// 
    /// </summary>
	public delegate void TextData([MarshalAs(UnmanagedType.LPWStr)] string data);


	/// <summary>
    /// Called each time a queued task completes. The int argument is the task ID (i.e. its index within the queue of background tasks).
    /// 
    /// </summary>
	public delegate void TaskIdCompleted(int taskId);


	/// <summary>
    /// Called to indicate the percentage of a download or upload completed.
    /// 
    /// </summary>
	public delegate void PercentDone([MarshalAs(UnmanagedType.I4)] int pctDone, [MarshalAs(UnmanagedType.Bool)] out bool abort);


	/// <summary>
    /// Called to check the progress of a method.
    /// 
    /// </summary>
	public delegate void AbortCheck([MarshalAs(UnmanagedType.Bool)] out bool abort);



}
}
