/*
 * Wraps one native object behind the handle in m_pObj. Its settings are exposed as properties and
 * its operations as methods, and each one forwards to a P/Invoke entry point in one shared native
 * library, with m_pObj as the first argument. Bools cross as ints: nonzero reads as true, and
 * writes send 1 or 0. Strings go out as UTF-16 pointers and come back as pointers that the
 * base-class ckFromUni turns into managed strings. Object arguments travel as their own getImpl
 * handles, with null sent as IntPtr.Zero, and object results are wrapped in new managed objects
 * unless the pointer is zero, in which case null is returned. Most operations have a blocking form
 * and an Async form that returns a Task wrapper, and disposeUnmanaged releases the handle once.
 */
namespace Chilkat {
    using System;

    /// <summary>
    /// Derives from CkObject, which supplies ckFromUni, newCkByteData, ckFromBytes, ckToBytes and
    /// disposeCkByteData used below for string and byte marshalling. The override of
    /// disposeUnmanaged is how native cleanup plugs into that base type.
    /// </summary>
    public class Imap : CkObject {

        /// <summary>
        /// Both constructors set this to true, and disposeUnmanaged clears it before calling the
        /// native dispose. This lets the handle be released at most once, even if disposeUnmanaged
        /// runs again later from the finalizer.
        /// </summary>
        private bool m_needDisposal;
        /// <summary>
        /// Native handle passed as the first argument of every extern call in the class. It becomes
        /// IntPtr.Zero after disposal, and any member called after that passes the zero handle on
        /// unchanged.
        /// </summary>
        private IntPtr m_pObj;

        /// <summary>
        /// Every import names the same native library and uses CharSet.Unicode. String parameters
        /// marked LPWStr therefore travel as null-terminated UTF-16 pointers, and a null managed
        /// string marshals as a null pointer. This import creates the native object and returns its
        /// handle; its single int argument is a flag sent as 0 or 1.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_Create2W(int bCallbackOwned);

        /// <summary>
        /// Called only by the constructor that adopts a pointer produced elsewhere. The default
        /// constructor, which creates its own object, never calls it.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkImapU_setupReturnedObjCb(IntPtr pObj);

        /// <summary>
        /// Releases the native object behind the handle. disposeUnmanaged is its only caller, and
        /// the m_needDisposal guard there keeps it from receiving the same handle twice.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkImapU_DisposeW(IntPtr pObj);

        /// <summary>
        /// Boolean state is imported as an int getter plus a void setter taking int. The property
        /// wrappers below turn any nonzero value into true and send true as 1, so a native value of
        /// 2 still reads as true.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_getAbortCurrentW(IntPtr pObj);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkImapU_putAbortCurrentW(IntPtr pObj, int newVal);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_getAppendSeenW(IntPtr pObj);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkImapU_putAppendSeenW(IntPtr pObj, int newVal);

        /// <summary>
        /// Has only a getter import with no put partner, which is why the AppendUid property below
        /// has no setter.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_getAppendUidW(IntPtr pObj);

        /// <summary>
        /// String getters return a raw IntPtr rather than letting the marshaller build a string, so
        /// the conversion is left to ckFromUni in the property. The matching put import takes its
        /// argument as an LPWStr.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_authMethodW(IntPtr pObj);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkImapU_putAuthMethodW(IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string newVal);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_authzIdW(IntPtr pObj);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkImapU_putAuthzIdW(IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string newVal);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_getAutoDownloadAttachmentsW(IntPtr pObj);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkImapU_putAutoDownloadAttachmentsW(IntPtr pObj, int newVal);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_getAutoFixW(IntPtr pObj);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkImapU_putAutoFixW(IntPtr pObj, int newVal);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_clientIpAddressW(IntPtr pObj);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkImapU_putClientIpAddressW(IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string newVal);

        /// <summary>
        /// Read-only string import with no put counterpart, so ConnectedToHost exposes a getter
        /// only.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_connectedToHostW(IntPtr pObj);

        /// <summary>
        /// Int properties cross unchanged in both directions. No range or unit check happens on the
        /// managed side, so zero or a negative value reaches the native setter exactly as given.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_getConnectTimeoutW(IntPtr pObj);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkImapU_putConnectTimeoutW(IntPtr pObj, int newVal);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_debugLogFilePathW(IntPtr pObj);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkImapU_putDebugLogFilePathW(IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string newVal);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_domainW(IntPtr pObj);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkImapU_putDomainW(IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string newVal);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_getHeartbeatMsW(IntPtr pObj);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkImapU_putHeartbeatMsW(IntPtr pObj, int newVal);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_httpProxyAuthMethodW(IntPtr pObj);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkImapU_putHttpProxyAuthMethodW(IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string newVal);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_httpProxyDomainW(IntPtr pObj);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkImapU_putHttpProxyDomainW(IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string newVal);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_httpProxyHostnameW(IntPtr pObj);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkImapU_putHttpProxyHostnameW(IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string newVal);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_httpProxyPasswordW(IntPtr pObj);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkImapU_putHttpProxyPasswordW(IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string newVal);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_getHttpProxyPortW(IntPtr pObj);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkImapU_putHttpProxyPortW(IntPtr pObj, int newVal);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_httpProxyUsernameW(IntPtr pObj);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkImapU_putHttpProxyUsernameW(IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string newVal);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_getKeepSessionLogW(IntPtr pObj);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkImapU_putKeepSessionLogW(IntPtr pObj, int newVal);

        /// <summary>
        /// The string imports from here through lastResponseCodeW, and loggedInUserW after them,
        /// have no setters. Each is read again from native code every time its property is
        /// accessed.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_lastAppendedMimeW(IntPtr pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_lastCommandW(IntPtr pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_lastErrorHtmlW(IntPtr pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_lastErrorTextW(IntPtr pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_lastErrorXmlW(IntPtr pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_lastIntermediateResponseW(IntPtr pObj);

        /// <summary>
        /// LastMethodSuccess is the one status value in this group with both a get and a put
        /// import, so callers can overwrite it as well as read it.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_getLastMethodSuccessW(IntPtr pObj);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkImapU_putLastMethodSuccessW(IntPtr pObj, int newVal);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_lastResponseW(IntPtr pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_lastResponseCodeW(IntPtr pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_loggedInUserW(IntPtr pObj);

        /// <summary>
        /// Read-only int import; NumMessages has no setter because no put function exists.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_getNumMessagesW(IntPtr pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_getPeekModeW(IntPtr pObj);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkImapU_putPeekModeW(IntPtr pObj, int newVal);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_getPercentDoneScaleW(IntPtr pObj);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkImapU_putPercentDoneScaleW(IntPtr pObj, int newVal);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_getPortW(IntPtr pObj);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkImapU_putPortW(IntPtr pObj, int newVal);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_getPreferIpv6W(IntPtr pObj);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkImapU_putPreferIpv6W(IntPtr pObj, int newVal);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_getReadTimeoutW(IntPtr pObj);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkImapU_putReadTimeoutW(IntPtr pObj, int newVal);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_getRequireSslCertVerifyW(IntPtr pObj);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkImapU_putRequireSslCertVerifyW(IntPtr pObj, int newVal);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_searchCharsetW(IntPtr pObj);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkImapU_putSearchCharsetW(IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string newVal);

        /// <summary>
        /// Read-only like the other state strings, so SelectedMailbox has a getter only.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_selectedMailboxW(IntPtr pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_getSendBufferSizeW(IntPtr pObj);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkImapU_putSendBufferSizeW(IntPtr pObj, int newVal);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_separatorCharW(IntPtr pObj);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkImapU_putSeparatorCharW(IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string newVal);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_sessionLogW(IntPtr pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_socksHostnameW(IntPtr pObj);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkImapU_putSocksHostnameW(IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string newVal);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_socksPasswordW(IntPtr pObj);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkImapU_putSocksPasswordW(IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string newVal);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_getSocksPortW(IntPtr pObj);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkImapU_putSocksPortW(IntPtr pObj, int newVal);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_socksUsernameW(IntPtr pObj);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkImapU_putSocksUsernameW(IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string newVal);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_getSocksVersionW(IntPtr pObj);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkImapU_putSocksVersionW(IntPtr pObj, int newVal);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_getSoRcvBufW(IntPtr pObj);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkImapU_putSoRcvBufW(IntPtr pObj, int newVal);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_getSoSndBufW(IntPtr pObj);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkImapU_putSoSndBufW(IntPtr pObj, int newVal);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_getSslW(IntPtr pObj);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkImapU_putSslW(IntPtr pObj, int newVal);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_sslAllowedCiphersW(IntPtr pObj);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkImapU_putSslAllowedCiphersW(IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string newVal);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_sslProtocolW(IntPtr pObj);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkImapU_putSslProtocolW(IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string newVal);

        /// <summary>
        /// Read-only bool import. SslServerCertVerified converts it with the same nonzero test that
        /// the writable bools use.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_getSslServerCertVerifiedW(IntPtr pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_getStartTlsW(IntPtr pObj);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkImapU_putStartTlsW(IntPtr pObj, int newVal);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_tlsCipherSuiteW(IntPtr pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_tlsPinSetW(IntPtr pObj);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkImapU_putTlsPinSetW(IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string newVal);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_tlsVersionW(IntPtr pObj);

        /// <summary>
        /// UidNext and UidValidity both come from int getters with no put partner, so neither
        /// property can be assigned.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_getUidNextW(IntPtr pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_getUidValidityW(IntPtr pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_uncommonOptionsW(IntPtr pObj);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkImapU_putUncommonOptionsW(IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string newVal);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_getVerboseLoggingW(IntPtr pObj);
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkImapU_putVerboseLoggingW(IntPtr pObj, int newVal);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_versionW(IntPtr pObj);

        /// <summary>
        /// The bytes arrive as a handle to a byte-data container made by newCkByteData and filled
        /// by ckFromBytes, not as a managed array. The int result is turned into a bool by the
        /// wrapper.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_AddPfxSourceDataW(IntPtr pObj, IntPtr pfxBytes, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string pfxPassword);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_AddPfxSourceFileW(IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string pfxFilePath, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string pfxPassword);

        /// <summary>
        /// Object parameters are raw handles taken from getImpl on the managed argument. The
        /// wrappers send IntPtr.Zero when that argument is null.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_AppendMailW(IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string mailbox, IntPtr email);

        /// <summary>
        /// Each Async import takes the same parameters as its blocking partner but returns an
        /// IntPtr to a task object. The wrappers treat a zero pointer as no task.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_AppendMailAsyncW(IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string mailbox, IntPtr email);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_AppendMimeW(IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string mailbox, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string mimeText);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_AppendMimeAsyncW(IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string mailbox, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string mimeText);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_AppendMimeWithDateStrW(IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string mailbox, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string mimeText, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string internalDateStr);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_AppendMimeWithDateStrAsyncW(IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string mailbox, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string mimeText, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string internalDateStr);

        /// <summary>
        /// The four flags are separate ints, sent as 1 or 0 in the fixed order seen, flagged,
        /// answered, draft. Reordering arguments here or in the wrappers would set the wrong flags
        /// without any error.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_AppendMimeWithFlagsW(IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string mailbox, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string mimeText, int seen, int flagged, int answered, int draft);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_AppendMimeWithFlagsAsyncW(IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string mailbox, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string mimeText, int seen, int flagged, int answered, int draft);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_AppendMimeWithFlagsSbW(IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string mailbox, IntPtr sbMime, int seen, int flagged, int answered, int draft);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_AppendMimeWithFlagsSbAsyncW(IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string mailbox, IntPtr sbMime, int seen, int flagged, int answered, int draft);

        /// <summary>
        /// Lower-case import names such as this one return a string pointer. The capitalised Async
        /// partner below returns a task pointer, so the IntPtr means something different in each.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_capabilityW(IntPtr pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_CapabilityAsyncW(IntPtr pObj);

        /// <summary>
        /// Returns an int status and takes no argument besides the handle.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_CheckConnectionW(IntPtr pObj);

        /// <summary>
        /// Returns a pointer to a native message-set object, or zero. The wrapper builds a
        /// MessageSet only from a nonzero pointer.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_CheckForNewEmailW(IntPtr pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_CheckForNewEmailAsyncW(IntPtr pObj);

        /// <summary>
        /// Void import, so ClearSessionLog has no status to pass back.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkImapU_ClearSessionLogW(IntPtr pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_CloseMailboxW(IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string mailbox);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_CloseMailboxAsyncW(IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string mailbox);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_ConnectW(IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string domainName);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_ConnectAsyncW(IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string domainName);

        /// <summary>
        /// msgId crosses as a plain int and bUid as a 0/1 int. The same number is sent whichever
        /// way bUid is set, so the flag alone tells native code how to read msgId.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_CopyW(IntPtr pObj, int msgId, int bUid, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string copyToMailbox);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_CopyAsyncW(IntPtr pObj, int msgId, int bUid, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string copyToMailbox);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_CopyMultipleW(IntPtr pObj, IntPtr messageSet, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string copyToMailbox);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_CopyMultipleAsyncW(IntPtr pObj, IntPtr messageSet, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string copyToMailbox);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_CopySequenceW(IntPtr pObj, int startSeqNum, int count, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string copyToMailbox);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_CopySequenceAsyncW(IntPtr pObj, int startSeqNum, int count, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string copyToMailbox);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_CreateMailboxW(IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string mailbox);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_CreateMailboxAsyncW(IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string mailbox);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_DeleteMailboxW(IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string mailbox);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_DeleteMailboxAsyncW(IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string mailbox);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_DisconnectW(IntPtr pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_DisconnectAsyncW(IntPtr pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_ExamineMailboxW(IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string mailbox);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_ExamineMailboxAsyncW(IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string mailbox);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_ExpungeW(IntPtr pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_ExpungeAsyncW(IntPtr pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_ExpungeAndCloseW(IntPtr pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_ExpungeAndCloseAsyncW(IntPtr pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_FetchAttachmentW(IntPtr pObj, IntPtr emailObject, int attachmentIndex, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string saveToPath);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_FetchAttachmentAsyncW(IntPtr pObj, IntPtr emailObject, int attachmentIndex, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string saveToPath);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_FetchAttachmentBdW(IntPtr pObj, IntPtr email, int attachmentIndex, IntPtr binData);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_FetchAttachmentBdAsyncW(IntPtr pObj, IntPtr email, int attachmentIndex, IntPtr binData);

        /// <summary>
        /// The bytes come back through pRetVal, an output byte-data handle, while the int return is
        /// a status. The Async form below takes no pRetVal and returns a task pointer instead.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_FetchAttachmentBytesW(IntPtr pObj, IntPtr email, int attachIndex, IntPtr pRetVal);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_FetchAttachmentBytesAsyncW(IntPtr pObj, IntPtr email, int attachIndex);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_FetchAttachmentSbW(IntPtr pObj, IntPtr email, int attachmentIndex, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string charset, IntPtr sb);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_FetchAttachmentSbAsyncW(IntPtr pObj, IntPtr email, int attachmentIndex, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string charset, IntPtr sb);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_fetchAttachmentStringW(IntPtr pObj, IntPtr emailObject, int attachmentIndex, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string charset);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_FetchAttachmentStringAsyncW(IntPtr pObj, IntPtr emailObject, int attachmentIndex, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string charset);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_FetchBundleW(IntPtr pObj, IntPtr messageSet);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_FetchBundleAsyncW(IntPtr pObj, IntPtr messageSet);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_FetchBundleAsMimeW(IntPtr pObj, IntPtr messageSet);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_FetchBundleAsMimeAsyncW(IntPtr pObj, IntPtr messageSet);

        /// <summary>
        /// Takes two message-set handles after the start number and count, and returns an
        /// email-bundle pointer. The wrapper sends IntPtr.Zero for either set that is null.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_FetchChunkW(IntPtr pObj, int startSeqNum, int count, IntPtr failedSet, IntPtr fetchedSet);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_FetchChunkAsyncW(IntPtr pObj, int startSeqNum, int count, IntPtr failedSet, IntPtr fetchedSet);

        /// <summary>
        /// Lower-case, so it returns a string pointer that ckFromUni converts, unlike
        /// FetchFlagsAsyncW whose pointer is a task.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_fetchFlagsW(IntPtr pObj, int msgId, int bUid);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_FetchFlagsAsyncW(IntPtr pObj, int msgId, int bUid);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_FetchHeadersW(IntPtr pObj, IntPtr messageSet);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_FetchHeadersAsyncW(IntPtr pObj, IntPtr messageSet);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_FetchSequenceW(IntPtr pObj, int startSeqNum, int numMessages);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_FetchSequenceAsyncW(IntPtr pObj, int startSeqNum, int numMessages);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_FetchSequenceAsMimeW(IntPtr pObj, int startSeqNum, int numMessages);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_FetchSequenceAsMimeAsyncW(IntPtr pObj, int startSeqNum, int numMessages);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_FetchSequenceHeadersW(IntPtr pObj, int startSeqNum, int numMessages);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_FetchSequenceHeadersAsyncW(IntPtr pObj, int startSeqNum, int numMessages);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_FetchSingleW(IntPtr pObj, int msgId, int bUid);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_FetchSingleAsyncW(IntPtr pObj, int msgId, int bUid);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_fetchSingleAsMimeW(IntPtr pObj, int msgId, int bUid);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_FetchSingleAsMimeAsyncW(IntPtr pObj, int msgId, int bUid);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_FetchSingleAsMimeSbW(IntPtr pObj, int msgId, int bUid, IntPtr sbMime);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_FetchSingleAsMimeSbAsyncW(IntPtr pObj, int msgId, int bUid, IntPtr sbMime);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_FetchSingleBdW(IntPtr pObj, int msgId, int bUid, IntPtr mimeData);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_FetchSingleBdAsyncW(IntPtr pObj, int msgId, int bUid, IntPtr mimeData);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_FetchSingleHeaderW(IntPtr pObj, int msgId, int bUid);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_FetchSingleHeaderAsyncW(IntPtr pObj, int msgId, int bUid);

        /// <summary>
        /// Its flag parameter is named bUID rather than bUid, but it is converted to 1 or 0 in the
        /// same way.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_fetchSingleHeaderAsMimeW(IntPtr pObj, int msgId, int bUID);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_FetchSingleHeaderAsMimeAsyncW(IntPtr pObj, int msgId, int bUID);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_GetAllUidsW(IntPtr pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_GetAllUidsAsyncW(IntPtr pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_getMailAttachFilenameW(IntPtr pObj, IntPtr email, int attachIndex);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_GetMailAttachSizeW(IntPtr pObj, IntPtr email, int attachIndex);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_getMailboxStatusW(IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string mailbox);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_GetMailboxStatusAsyncW(IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string mailbox);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_GetMailFlagW(IntPtr pObj, IntPtr email, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string flagName);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_GetMailNumAttachW(IntPtr pObj, IntPtr email);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_GetMailSizeW(IntPtr pObj, IntPtr email);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_getQuotaW(IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string quotaRoot);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_GetQuotaAsyncW(IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string quotaRoot);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_getQuotaRootW(IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string mailboxName);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_GetQuotaRootAsyncW(IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string mailboxName);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_GetSslServerCertW(IntPtr pObj);

        /// <summary>
        /// Takes two strings and returns an int status; no object handle other than m_pObj is
        /// involved.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_HasCapabilityW(IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string name, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string capabilityResponse);

        /// <summary>
        /// String-returning import that takes a timeout in milliseconds as a plain int.
        /// IdleCheckAsyncW takes the same int but returns a task pointer.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_idleCheckW(IntPtr pObj, int timeoutMs);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_IdleCheckAsyncW(IntPtr pObj, int timeoutMs);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_IdleDoneW(IntPtr pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_IdleDoneAsyncW(IntPtr pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_IdleStartW(IntPtr pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_IdleStartAsyncW(IntPtr pObj);

        /// <summary>
        /// IsConnectedW, IsLoggedInW and IsUnlockedW each take only the handle and return an int
        /// flag.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_IsConnectedW(IntPtr pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_IsLoggedInW(IntPtr pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_IsUnlockedW(IntPtr pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_ListMailboxesW(IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string reference, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string wildcardedMailbox);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_ListMailboxesAsyncW(IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string reference, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string wildcardedMailbox);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_ListSubscribedW(IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string reference, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string wildcardedMailbox);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_ListSubscribedAsyncW(IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string reference, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string wildcardedMailbox);

        /// <summary>
        /// Receives a task's own handle, so the wrapper sends IntPtr.Zero when the Task argument is
        /// null.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_LoadTaskCallerW(IntPtr pObj, IntPtr task);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_LoginW(IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string loginName, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string password);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_LoginAsyncW(IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string loginName, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string password);

        /// <summary>
        /// Both credentials travel as handles of SecureString objects rather than as LPWStr string
        /// parameters.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_LoginSecureW(IntPtr pObj, IntPtr loginName, IntPtr password);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_LoginSecureAsyncW(IntPtr pObj, IntPtr loginName, IntPtr password);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_LogoutW(IntPtr pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_LogoutAsyncW(IntPtr pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_MoveMessagesW(IntPtr pObj, IntPtr messageSet, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string destFolder);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_MoveMessagesAsyncW(IntPtr pObj, IntPtr messageSet, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string destFolder);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_NoopW(IntPtr pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_NoopAsyncW(IntPtr pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_RefetchMailFlagsW(IntPtr pObj, IntPtr email);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_RefetchMailFlagsAsyncW(IntPtr pObj, IntPtr email);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_RenameMailboxW(IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string fromMailbox, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string toMailbox);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_RenameMailboxAsyncW(IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string fromMailbox, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string toMailbox);

        /// <summary>
        /// Takes a file path string and returns an int status.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_SaveLastErrorW(IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string path);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_SearchW(IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string criteria, int bUid);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_SearchAsyncW(IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string criteria, int bUid);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_SelectMailboxW(IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string mailbox);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_SelectMailboxAsyncW(IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string mailbox);

        /// <summary>
        /// String-returning form of the raw command call. The B variant below writes its reply into
        /// a byte-data handle, and the C variant also takes the command itself as a byte-data
        /// handle.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_sendRawCommandW(IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string cmd);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_SendRawCommandAsyncW(IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string cmd);

        /// <summary>
        /// The reply arrives through pRetVal. The wrapper does not keep the int return and reads
        /// only the output container.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_SendRawCommandBW(IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string cmd, IntPtr pRetVal);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_SendRawCommandBAsyncW(IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string cmd);

        /// <summary>
        /// Both the command and the reply are byte-data handles, so no string marshalling is
        /// applied to either one.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_SendRawCommandCW(IntPtr pObj, IntPtr cmd, IntPtr pRetVal);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_SendRawCommandCAsyncW(IntPtr pObj, IntPtr cmd);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_SetCSPW(IntPtr pObj, IntPtr csp);

        /// <summary>
        /// Takes one certificate handle; SetDecryptCert2W below adds a private-key handle as its
        /// second argument.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_SetDecryptCertW(IntPtr pObj, IntPtr cert);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_SetDecryptCert2W(IntPtr pObj, IntPtr cert, IntPtr key);

        /// <summary>
        /// flagName is a string, and value is an int passed exactly as given. Unlike the bUid flag
        /// next to it, value is not folded to 0 or 1.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_SetFlagW(IntPtr pObj, int msgId, int bUid, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string flagName, int value);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_SetFlagAsyncW(IntPtr pObj, int msgId, int bUid, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string flagName, int value);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_SetFlagsW(IntPtr pObj, IntPtr messageSet, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string flagName, int value);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_SetFlagsAsyncW(IntPtr pObj, IntPtr messageSet, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string flagName, int value);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_SetMailFlagW(IntPtr pObj, IntPtr email, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string flagName, int value);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_SetMailFlagAsyncW(IntPtr pObj, IntPtr email, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string flagName, int value);

        /// <summary>
        /// The quota limit is a plain int passed unchanged, after two strings that name the root
        /// and the resource.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_SetQuotaW(IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string quotaRoot, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string resource, int quota);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_SetQuotaAsyncW(IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string quotaRoot, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string resource, int quota);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_SetSslClientCertW(IntPtr pObj, IntPtr cert);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_SetSslClientCertPemW(IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string pemDataOrFilename, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string pemPassword);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_SetSslClientCertPfxW(IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string pfxFilename, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string pfxPassword);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_SortW(IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string sortCriteria, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string charset, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string searchCriteria, int bUid);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_SortAsyncW(IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string sortCriteria, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string charset, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string searchCriteria, int bUid);

        /// <summary>
        /// Takes the login as a string and the key as an SshKey handle.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_SshAuthenticatePkW(IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string sshLogin, IntPtr privateKey);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_SshAuthenticatePkAsyncW(IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string sshLogin, IntPtr privateKey);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_SshAuthenticatePwW(IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string sshLogin, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string sshPassword);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_SshAuthenticatePwAsyncW(IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string sshLogin, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string sshPassword);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_SshCloseTunnelW(IntPtr pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_SshCloseTunnelAsyncW(IntPtr pObj);

        /// <summary>
        /// Host as a string and port as an int, both passed through unchanged.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_SshOpenTunnelW(IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string sshHostname, int sshPort);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_SshOpenTunnelAsyncW(IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string sshHostname, int sshPort);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_StoreFlagsW(IntPtr pObj, int msgId, int bUid, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string flagNames, int value);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_StoreFlagsAsyncW(IntPtr pObj, int msgId, int bUid, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string flagNames, int value);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_SubscribeW(IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string mailbox);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_SubscribeAsyncW(IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string mailbox);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_ThreadCmdW(IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string threadAlg, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string charset, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string searchCriteria, int bUid);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_ThreadCmdAsyncW(IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string threadAlg, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string charset, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string searchCriteria, int bUid);

        /// <summary>
        /// Returns an int status for one string argument sent as a UTF-16 pointer.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_UnlockComponentW(IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string unlockCode);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_UnsubscribeW(IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string mailbox);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkImapU_UnsubscribeAsyncW(IntPtr pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string mailbox);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_UseCertVaultW(IntPtr pObj, IntPtr vault);

        /// <summary>
        /// UseSshW and UseSshTunnelW below each take a single object handle, an Ssh and a Socket
        /// respectively, which the wrappers send as zero when null.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_UseSshW(IntPtr pObj, IntPtr ssh);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_UseSshTunnelW(IntPtr pObj, IntPtr tunnel);
        /// <summary>
        /// The delegate is marshalled to a native function pointer that native code may call later.
        /// For that reason each setter below first stores the delegate in a field, so the pointer
        /// stays backed by a live managed delegate.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkImapU_setFnAbortCheckW(IntPtr pObj, AbortCheck delegateFn);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkImapU_setFnPercentDoneW(IntPtr pObj, PercentDone delegateFn);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkImapU_setFnProgressInfoW(IntPtr pObj, ProgressInfo delegateFn);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkImapU_setFnTaskIdCompletedW(IntPtr pObj, TaskIdCompleted delegateFn);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkImapU_setFnTextDataW(IntPtr pObj, TextData delegateFn);

        /// <summary>
        /// Creates a new native object for this wrapper to own.
        /// </summary>
        public Imap()
        {
            // Passes 1 for the bCallbackOwned flag, following the 1/0 convention this class uses
            // for every bool sent to native code.
            m_pObj = CkImapU_Create2W(1);
            // Marks the new handle as owned, so that disposeUnmanaged will release it later.
            m_needDisposal = true;
        }

        /// <summary>
        /// Adopts an existing native pointer instead of creating one.
        /// </summary>
        public Imap(System.IntPtr pObj)
        {
            m_pObj = pObj;
            // Set to true here as well, so this wrapper also takes ownership and will dispose the
            // adopted handle.
            m_needDisposal = true;
            // Runs after both fields are set, and only on this path; the default constructor skips
            // it.
            CkImapU_setupReturnedObjCb(pObj);
        }

        /// <summary>
        /// Releases the native object and zeroes the handle. A second call does nothing, because
        /// m_needDisposal is already false by then.
        /// </summary>
        protected override void disposeUnmanaged()
        {
            if (m_needDisposal) {
                // Cleared before anything else, so that a later call, such as from the finalizer
                // after an earlier disposal, skips the release entirely.
                m_needDisposal = false;
                // The handle is copied first so that the field can be zeroed before DisposeW runs.
                // From then on, other members pass IntPtr.Zero rather than a pointer to a freed
                // object.
                System.IntPtr tmp_m_pObj = m_pObj;
                m_pObj = System.IntPtr.Zero;
                // Disposes the copied pointer; m_pObj itself already holds zero at this point.
                CkImapU_DisposeW(tmp_m_pObj);
            }
        }

        /// <summary>
        /// Finalizer that calls the same release path, so an object that was never disposed earlier
        /// still frees its native handle when collected. After an earlier disposal, the flag makes
        /// this call a no-op.
        /// </summary>
        ~Imap()
        {
            disposeUnmanaged();
        }

        /// <summary>
        /// Returns the raw handle for passing into native calls, the same way this class passes
        /// email.getImpl() or messageSet.getImpl(). It returns IntPtr.Zero once the object has been
        /// disposed.
        /// </summary>
        public System.IntPtr getImpl()
        {
            return m_pObj;
        }

        /// <summary>
        /// abort is an out parameter, so every handler must assign it before returning. It crosses
        /// the boundary as a 4-byte BOOL.
        /// </summary>
        public delegate void AbortCheck([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Bool)]out bool abort);
        /// <summary>
        /// pctDone arrives as a 4-byte int (I4), followed by the same out abort flag that
        /// AbortCheck uses.
        /// </summary>
        public delegate void PercentDone([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]int pctDone, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Bool)]out bool abort);
        /// <summary>
        /// Takes two strings, each arriving as a UTF-16 pointer and converted to a managed string
        /// before the handler runs.
        /// </summary>
        public delegate void ProgressInfo([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]   string name, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]   string value);
        /// <summary>
        /// Receives a single plain int with no other data.
        /// </summary>
        public delegate void TaskIdCompleted(int taskId);
        /// <summary>
        /// Takes a single string argument, marshalled from a UTF-16 pointer.
        /// </summary>
        public delegate void TextData([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]   string data);

        // Installed callbacks are kept referenced here so they stay alive while native code holds
        // their function pointers.
        private AbortCheck m_abortCheckCb;
        private PercentDone m_percentDoneCb;
        private ProgressInfo m_progressInfoCb;
        private TaskIdCompleted m_taskIdCompletedCb;
        private TextData m_textDataCb;


        /// <summary>
        /// Stores the delegate before registering it, so the field already holds a reference when
        /// native code receives the pointer. Passing null stores null and sends a null function
        /// pointer.
        /// </summary>
        public void setAbortCheckCb(AbortCheck callbackObj)
        {
            m_abortCheckCb = callbackObj;
            CkImapU_setFnAbortCheckW(m_pObj, callbackObj);
        }

        /// <summary>
        /// Same pattern as setAbortCheckCb. A second call overwrites m_percentDoneCb, so only the
        /// most recently installed PercentDone handler stays referenced.
        /// </summary>
        public void setPercentDoneCb(PercentDone callbackObj)
        {
            m_percentDoneCb = callbackObj;
            CkImapU_setFnPercentDoneW(m_pObj, callbackObj);
        }

        /// <summary>
        /// Keeps the ProgressInfo delegate in m_progressInfoCb before handing it to native code, in
        /// the same order as the other setters.
        /// </summary>
        public void setProgressInfoCb(ProgressInfo callbackObj)
        {
            m_progressInfoCb = callbackObj;
            CkImapU_setFnProgressInfoW(m_pObj, callbackObj);
        }

        /// <summary>
        /// The field assignment must stay ahead of the native registration call; swapping them
        /// would briefly give native code a pointer whose delegate only the local argument keeps
        /// alive.
        /// </summary>
        public void setTaskIdCompletedCb(TaskIdCompleted callbackObj)
        {
            m_taskIdCompletedCb = callbackObj;
            CkImapU_setFnTaskIdCompletedW(m_pObj, callbackObj);
        }

        /// <summary>
        /// Last of the five callback setters; each one pairs one field with one setFn import and
        /// does nothing else.
        /// </summary>
        public void setTextDataCb(TextData callbackObj)
        {
            m_textDataCb = callbackObj;
            CkImapU_setFnTextDataW(m_pObj, callbackObj);
        }

        // ----------------------
        // Properties
        // ----------------------
        public bool AbortCurrent {
            // Reads convert nonzero to true, so a native value of 0 reads false and 1 or 2 read
            // true. Writes send only 1 or 0.
            get { return (CkImapU_getAbortCurrentW(m_pObj) != 0); }
            set { CkImapU_putAbortCurrentW(m_pObj, value ? 1 : 0); }
        }

        /// <summary>
        /// Same int-to-bool conversion as AbortCurrent; there is no caching, so each read goes back
        /// to native code.
        /// </summary>
        public bool AppendSeen {
            get { return (CkImapU_getAppendSeenW(m_pObj) != 0); }
            set { CkImapU_putAppendSeenW(m_pObj, value ? 1 : 0); }
        }

        /// <summary>
        /// Read-only int fetched fresh on each access. Two reads can differ if native state changes
        /// between them.
        /// </summary>
        public int AppendUid {
            get { return CkImapU_getAppendUidW(m_pObj); }
        }

        /// <summary>
        /// The getter converts the returned pointer through ckFromUni. The setter passes value
        /// straight through, so assigning null sends a null pointer.
        /// </summary>
        public string AuthMethod {
            get { return ckFromUni(CkImapU_authMethodW(m_pObj)); }
            set { CkImapU_putAuthMethodW(m_pObj, value); }
        }

        /// <summary>
        /// Same string get/put pattern as AuthMethod, with no validation on the managed side.
        /// </summary>
        public string AuthzId {
            get { return ckFromUni(CkImapU_authzIdW(m_pObj)); }
            set { CkImapU_putAuthzIdW(m_pObj, value); }
        }

        /// <summary>
        /// Writable bool sent as 1 or 0.
        /// </summary>
        public bool AutoDownloadAttachments {
            get { return (CkImapU_getAutoDownloadAttachmentsW(m_pObj) != 0); }
            set { CkImapU_putAutoDownloadAttachmentsW(m_pObj, value ? 1 : 0); }
        }

        /// <summary>
        /// Writable bool with the usual nonzero-is-true read.
        /// </summary>
        public bool AutoFix {
            get { return (CkImapU_getAutoFixW(m_pObj) != 0); }
            set { CkImapU_putAutoFixW(m_pObj, value ? 1 : 0); }
        }

        /// <summary>
        /// String passed unchanged in both directions; any text, including empty, reaches native
        /// code as given.
        /// </summary>
        public string ClientIpAddress {
            get { return ckFromUni(CkImapU_clientIpAddressW(m_pObj)); }
            set { CkImapU_putClientIpAddressW(m_pObj, value); }
        }

        /// <summary>
        /// Read-only string, so there is no way to assign it from managed code.
        /// </summary>
        public string ConnectedToHost {
            get { return ckFromUni(CkImapU_connectedToHostW(m_pObj)); }
        }

        /// <summary>
        /// Int passed unchanged, so 0 or a negative number reaches the native setter as given.
        /// </summary>
        public int ConnectTimeout {
            get { return CkImapU_getConnectTimeoutW(m_pObj); }
            set { CkImapU_putConnectTimeoutW(m_pObj, value); }
        }

        /// <summary>
        /// Setting a path here only forwards the string; nothing on the managed side opens, creates
        /// or checks that file.
        /// </summary>
        public string DebugLogFilePath {
            get { return ckFromUni(CkImapU_debugLogFilePathW(m_pObj)); }
            set { CkImapU_putDebugLogFilePathW(m_pObj, value); }
        }

        /// <summary>
        /// Plain string get/put pair.
        /// </summary>
        public string Domain {
            get { return ckFromUni(CkImapU_domainW(m_pObj)); }
            set { CkImapU_putDomainW(m_pObj, value); }
        }

        /// <summary>
        /// Int in milliseconds by its name, forwarded unchanged in both directions.
        /// </summary>
        public int HeartbeatMs {
            get { return CkImapU_getHeartbeatMsW(m_pObj); }
            set { CkImapU_putHeartbeatMsW(m_pObj, value); }
        }

        /// <summary>
        /// First of the proxy settings. Each is a direct get/put pair with no cross-checking
        /// between them on this side.
        /// </summary>
        public string HttpProxyAuthMethod {
            get { return ckFromUni(CkImapU_httpProxyAuthMethodW(m_pObj)); }
            set { CkImapU_putHttpProxyAuthMethodW(m_pObj, value); }
        }

        /// <summary>
        /// Forwarded string, independent of the other proxy fields at this level.
        /// </summary>
        public string HttpProxyDomain {
            get { return ckFromUni(CkImapU_httpProxyDomainW(m_pObj)); }
            set { CkImapU_putHttpProxyDomainW(m_pObj, value); }
        }

        /// <summary>
        /// Forwarded string; an empty value is sent as an empty UTF-16 string, not as null.
        /// </summary>
        public string HttpProxyHostname {
            get { return ckFromUni(CkImapU_httpProxyHostnameW(m_pObj)); }
            set { CkImapU_putHttpProxyHostnameW(m_pObj, value); }
        }

        /// <summary>
        /// Reading this property returns whatever text native code holds, converted by ckFromUni
        /// like any other string.
        /// </summary>
        public string HttpProxyPassword {
            get { return ckFromUni(CkImapU_httpProxyPasswordW(m_pObj)); }
            set { CkImapU_putHttpProxyPasswordW(m_pObj, value); }
        }

        /// <summary>
        /// The only int among the proxy settings; no port range check is made here, so 0 or 70000
        /// is sent as given.
        /// </summary>
        public int HttpProxyPort {
            get { return CkImapU_getHttpProxyPortW(m_pObj); }
            set { CkImapU_putHttpProxyPortW(m_pObj, value); }
        }

        /// <summary>
        /// Forwarded string, same pattern as HttpProxyPassword.
        /// </summary>
        public string HttpProxyUsername {
            get { return ckFromUni(CkImapU_httpProxyUsernameW(m_pObj)); }
            set { CkImapU_putHttpProxyUsernameW(m_pObj, value); }
        }

        /// <summary>
        /// Writable bool. The related SessionLog and ClearSessionLog are separate native calls.
        /// </summary>
        public bool KeepSessionLog {
            get { return (CkImapU_getKeepSessionLogW(m_pObj) != 0); }
            set { CkImapU_putKeepSessionLogW(m_pObj, value ? 1 : 0); }
        }

        /// <summary>
        /// Read-only string fetched on each access.
        /// </summary>
        public string LastAppendedMime {
            get { return ckFromUni(CkImapU_lastAppendedMimeW(m_pObj)); }
        }

        /// <summary>
        /// Read-only string fetched on each access.
        /// </summary>
        public string LastCommand {
            get { return ckFromUni(CkImapU_lastCommandW(m_pObj)); }
        }

        /// <summary>
        /// Read-only; one of three error-text getters that differ only in which native import they
        /// call.
        /// </summary>
        public string LastErrorHtml {
            get { return ckFromUni(CkImapU_lastErrorHtmlW(m_pObj)); }
        }

        /// <summary>
        /// Read-only string from its own native getter.
        /// </summary>
        public string LastErrorText {
            get { return ckFromUni(CkImapU_lastErrorTextW(m_pObj)); }
        }

        /// <summary>
        /// Read-only string from its own native getter.
        /// </summary>
        public string LastErrorXml {
            get { return ckFromUni(CkImapU_lastErrorXmlW(m_pObj)); }
        }

        /// <summary>
        /// Read-only string fetched on each access.
        /// </summary>
        public string LastIntermediateResponse {
            get { return ckFromUni(CkImapU_lastIntermediateResponseW(m_pObj)); }
        }

        /// <summary>
        /// Unlike the other status values, this one is writable; the setter stores 1 or 0.
        /// </summary>
        public bool LastMethodSuccess {
            get { return (CkImapU_getLastMethodSuccessW(m_pObj) != 0); }
            set { CkImapU_putLastMethodSuccessW(m_pObj, value ? 1 : 0); }
        }

        /// <summary>
        /// Read-only string fetched on each access.
        /// </summary>
        public string LastResponse {
            get { return ckFromUni(CkImapU_lastResponseW(m_pObj)); }
        }

        /// <summary>
        /// Read-only string, returned as text rather than as a number.
        /// </summary>
        public string LastResponseCode {
            get { return ckFromUni(CkImapU_lastResponseCodeW(m_pObj)); }
        }

        /// <summary>
        /// Read-only string.
        /// </summary>
        public string LoggedInUser {
            get { return ckFromUni(CkImapU_loggedInUserW(m_pObj)); }
        }

        /// <summary>
        /// Read-only int fetched fresh on each access.
        /// </summary>
        public int NumMessages {
            get { return CkImapU_getNumMessagesW(m_pObj); }
        }

        /// <summary>
        /// Writable bool with the standard conversion.
        /// </summary>
        public bool PeekMode {
            get { return (CkImapU_getPeekModeW(m_pObj) != 0); }
            set { CkImapU_putPeekModeW(m_pObj, value ? 1 : 0); }
        }

        /// <summary>
        /// Int passed unchanged; no scale is applied on the managed side.
        /// </summary>
        public int PercentDoneScale {
            get { return CkImapU_getPercentDoneScaleW(m_pObj); }
            set { CkImapU_putPercentDoneScaleW(m_pObj, value); }
        }

        /// <summary>
        /// Int passed unchanged in both directions.
        /// </summary>
        public int Port {
            get { return CkImapU_getPortW(m_pObj); }
            set { CkImapU_putPortW(m_pObj, value); }
        }

        /// <summary>
        /// Writable bool.
        /// </summary>
        public bool PreferIpv6 {
            get { return (CkImapU_getPreferIpv6W(m_pObj) != 0); }
            set { CkImapU_putPreferIpv6W(m_pObj, value ? 1 : 0); }
        }

        /// <summary>
        /// Int forwarded as given, including zero.
        /// </summary>
        public int ReadTimeout {
            get { return CkImapU_getReadTimeoutW(m_pObj); }
            set { CkImapU_putReadTimeoutW(m_pObj, value); }
        }

        /// <summary>
        /// Writable bool; native code decides what a 1 here changes.
        /// </summary>
        public bool RequireSslCertVerify {
            get { return (CkImapU_getRequireSslCertVerifyW(m_pObj) != 0); }
            set { CkImapU_putRequireSslCertVerifyW(m_pObj, value ? 1 : 0); }
        }

        /// <summary>
        /// Forwarded string.
        /// </summary>
        public string SearchCharset {
            get { return ckFromUni(CkImapU_searchCharsetW(m_pObj)); }
            set { CkImapU_putSearchCharsetW(m_pObj, value); }
        }

        /// <summary>
        /// Read-only string fetched on each access.
        /// </summary>
        public string SelectedMailbox {
            get { return ckFromUni(CkImapU_selectedMailboxW(m_pObj)); }
        }

        /// <summary>
        /// Int forwarded unchanged.
        /// </summary>
        public int SendBufferSize {
            get { return CkImapU_getSendBufferSizeW(m_pObj); }
            set { CkImapU_putSendBufferSizeW(m_pObj, value); }
        }

        /// <summary>
        /// A string rather than a char, so the wrapper forwards text of any length, including empty
        /// or multi-character values.
        /// </summary>
        public string SeparatorChar {
            get { return ckFromUni(CkImapU_separatorCharW(m_pObj)); }
            set { CkImapU_putSeparatorCharW(m_pObj, value); }
        }

        /// <summary>
        /// Read-only string fetched in full on every access.
        /// </summary>
        public string SessionLog {
            get { return ckFromUni(CkImapU_sessionLogW(m_pObj)); }
        }

        /// <summary>
        /// SOCKS settings follow the same direct get/put pattern as the HTTP proxy ones.
        /// </summary>
        public string SocksHostname {
            get { return ckFromUni(CkImapU_socksHostnameW(m_pObj)); }
            set { CkImapU_putSocksHostnameW(m_pObj, value); }
        }

        /// <summary>
        /// Forwarded string.
        /// </summary>
        public string SocksPassword {
            get { return ckFromUni(CkImapU_socksPasswordW(m_pObj)); }
            set { CkImapU_putSocksPasswordW(m_pObj, value); }
        }

        /// <summary>
        /// Int port passed unchanged.
        /// </summary>
        public int SocksPort {
            get { return CkImapU_getSocksPortW(m_pObj); }
            set { CkImapU_putSocksPortW(m_pObj, value); }
        }

        /// <summary>
        /// Forwarded string.
        /// </summary>
        public string SocksUsername {
            get { return ckFromUni(CkImapU_socksUsernameW(m_pObj)); }
            set { CkImapU_putSocksUsernameW(m_pObj, value); }
        }

        /// <summary>
        /// Int forwarded without checking it against any set of allowed values.
        /// </summary>
        public int SocksVersion {
            get { return CkImapU_getSocksVersionW(m_pObj); }
            set { CkImapU_putSocksVersionW(m_pObj, value); }
        }

        /// <summary>
        /// Int buffer size forwarded as given.
        /// </summary>
        public int SoRcvBuf {
            get { return CkImapU_getSoRcvBufW(m_pObj); }
            set { CkImapU_putSoRcvBufW(m_pObj, value); }
        }

        /// <summary>
        /// Int buffer size forwarded as given.
        /// </summary>
        public int SoSndBuf {
            get { return CkImapU_getSoSndBufW(m_pObj); }
            set { CkImapU_putSoSndBufW(m_pObj, value); }
        }

        /// <summary>
        /// Writable bool; independent of StartTls at this level.
        /// </summary>
        public bool Ssl {
            get { return (CkImapU_getSslW(m_pObj) != 0); }
            set { CkImapU_putSslW(m_pObj, value ? 1 : 0); }
        }

        /// <summary>
        /// Forwarded string.
        /// </summary>
        public string SslAllowedCiphers {
            get { return ckFromUni(CkImapU_sslAllowedCiphersW(m_pObj)); }
            set { CkImapU_putSslAllowedCiphersW(m_pObj, value); }
        }

        /// <summary>
        /// Forwarded string.
        /// </summary>
        public string SslProtocol {
            get { return ckFromUni(CkImapU_sslProtocolW(m_pObj)); }
            set { CkImapU_putSslProtocolW(m_pObj, value); }
        }

        /// <summary>
        /// Read-only bool converted with the nonzero test.
        /// </summary>
        public bool SslServerCertVerified {
            get { return (CkImapU_getSslServerCertVerifiedW(m_pObj) != 0); }
        }

        /// <summary>
        /// Writable bool stored separately from Ssl by its own import.
        /// </summary>
        public bool StartTls {
            get { return (CkImapU_getStartTlsW(m_pObj) != 0); }
            set { CkImapU_putStartTlsW(m_pObj, value ? 1 : 0); }
        }

        /// <summary>
        /// Read-only string fetched on each access.
        /// </summary>
        public string TlsCipherSuite {
            get { return ckFromUni(CkImapU_tlsCipherSuiteW(m_pObj)); }
        }

        /// <summary>
        /// Writable string forwarded unchanged.
        /// </summary>
        public string TlsPinSet {
            get { return ckFromUni(CkImapU_tlsPinSetW(m_pObj)); }
            set { CkImapU_putTlsPinSetW(m_pObj, value); }
        }

        /// <summary>
        /// Read-only string.
        /// </summary>
        public string TlsVersion {
            get { return ckFromUni(CkImapU_tlsVersionW(m_pObj)); }
        }

        /// <summary>
        /// Read-only int.
        /// </summary>
        public int UidNext {
            get { return CkImapU_getUidNextW(m_pObj); }
        }

        /// <summary>
        /// Read-only int.
        /// </summary>
        public int UidValidity {
            get { return CkImapU_getUidValidityW(m_pObj); }
        }

        /// <summary>
        /// Forwarded string with no parsing on the managed side.
        /// </summary>
        public string UncommonOptions {
            get { return ckFromUni(CkImapU_uncommonOptionsW(m_pObj)); }
            set { CkImapU_putUncommonOptionsW(m_pObj, value); }
        }

        /// <summary>
        /// Writable bool.
        /// </summary>
        public bool VerboseLogging {
            get { return (CkImapU_getVerboseLoggingW(m_pObj) != 0); }
            set { CkImapU_putVerboseLoggingW(m_pObj, value ? 1 : 0); }
        }

        /// <summary>
        /// Read-only string fetched from native code on each access.
        /// </summary>
        public string Version {
            get { return ckFromUni(CkImapU_versionW(m_pObj)); }
        }


        // ----------------------
        // Methods
        // ----------------------
        public bool AddPfxSourceData(byte[] pfxBytes, string pfxPassword)
        {
            // Creates a native byte-data container to carry pfxBytes across the boundary.
            // disposeCkByteData releases it below, after the native call.
            System.IntPtr inBytes2 = newCkByteData();
            // ckFromBytes fills the container and returns a pointer that this method frees with
            // Marshal.FreeHGlobal when it is nonzero.
            System.IntPtr bytes2 = ckFromBytes(pfxBytes, inBytes2);
            // The native call runs while both allocations are still live; they are freed only
            // afterwards, so these steps must keep this order.
            bool retVal = CkImapU_AddPfxSourceDataW(m_pObj, inBytes2, pfxPassword) != 0;
            // Skipped when ckFromBytes returned zero.
            if ( bytes2 != IntPtr.Zero) { System.Runtime.InteropServices.Marshal.FreeHGlobal(bytes2); }
            // The container is released last, after its backing pointer has been freed.
            disposeCkByteData(inBytes2);
            return retVal;
        }

        /// <summary>
        /// Both strings are forwarded unchanged; a nonzero status becomes true.
        /// </summary>
        public bool AddPfxSourceFile(string pfxFilePath, string pfxPassword)
        {
            bool retVal = CkImapU_AddPfxSourceFileW(m_pObj, pfxFilePath, pfxPassword) != 0;
            return retVal;
        }

        public bool AppendMail(string mailbox, Chilkat.Email email)
        {
            // A null email is sent as IntPtr.Zero instead of throwing in the wrapper, so how it is
            // handled is up to native code.
            bool retVal = CkImapU_AppendMailW(m_pObj, mailbox, (email == null) ? IntPtr.Zero : email.getImpl()) != 0;
            return retVal;
        }

        public Chilkat.Task AppendMailAsync(string mailbox, Chilkat.Email email)
        {
            System.IntPtr retObj = CkImapU_AppendMailAsyncW(m_pObj, mailbox, (email == null) ? IntPtr.Zero : email.getImpl());
            // Returns null when the native pointer is zero and otherwise a new Task wrapping it.
            // Callers must null-check before using the task.
            return (retObj == System.IntPtr.Zero) ? null : new Chilkat.Task(retObj);
        }

        /// <summary>
        /// mimeText can be any length and crosses as a single UTF-16 pointer.
        /// </summary>
        public bool AppendMime(string mailbox, string mimeText)
        {
            bool retVal = CkImapU_AppendMimeW(m_pObj, mailbox, mimeText) != 0;
            return retVal;
        }

        /// <summary>
        /// Same arguments as AppendMime; the result is a Task or null instead of a bool.
        /// </summary>
        public Chilkat.Task AppendMimeAsync(string mailbox, string mimeText)
        {
            System.IntPtr retObj = CkImapU_AppendMimeAsyncW(m_pObj, mailbox, mimeText);
            return (retObj == System.IntPtr.Zero) ? null : new Chilkat.Task(retObj);
        }

        /// <summary>
        /// internalDateStr is passed unchanged, with no parsing or format check on the managed
        /// side.
        /// </summary>
        public bool AppendMimeWithDateStr(string mailbox, string mimeText, string internalDateStr)
        {
            bool retVal = CkImapU_AppendMimeWithDateStrW(m_pObj, mailbox, mimeText, internalDateStr) != 0;
            return retVal;
        }

        /// <summary>
        /// Async partner of AppendMimeWithDateStr with identical arguments.
        /// </summary>
        public Chilkat.Task AppendMimeWithDateStrAsync(string mailbox, string mimeText, string internalDateStr)
        {
            System.IntPtr retObj = CkImapU_AppendMimeWithDateStrAsyncW(m_pObj, mailbox, mimeText, internalDateStr);
            return (retObj == System.IntPtr.Zero) ? null : new Chilkat.Task(retObj);
        }

        public bool AppendMimeWithFlags(string mailbox, string mimeText, bool seen, bool flagged, bool answered, bool draft)
        {
            // Each bool becomes 1 or 0 in order. For example, seen=true, flagged=false,
            // answered=false, draft=true sends 1, 0, 0, 1.
            bool retVal = CkImapU_AppendMimeWithFlagsW(m_pObj, mailbox, mimeText, (seen == true) ? 1 : 0, (flagged == true) ? 1 : 0, (answered == true) ? 1 : 0, (draft == true) ? 1 : 0) != 0;
            return retVal;
        }

        public Chilkat.Task AppendMimeWithFlagsAsync(string mailbox, string mimeText, bool seen, bool flagged, bool answered, bool draft)
        {
            // Same flag conversion and order as the blocking form, returning a Task or null.
            System.IntPtr retObj = CkImapU_AppendMimeWithFlagsAsyncW(m_pObj, mailbox, mimeText, (seen == true) ? 1 : 0, (flagged == true) ? 1 : 0, (answered == true) ? 1 : 0, (draft == true) ? 1 : 0);
            return (retObj == System.IntPtr.Zero) ? null : new Chilkat.Task(retObj);
        }

        public bool AppendMimeWithFlagsSb(string mailbox, Chilkat.StringBuilder sbMime, bool seen, bool flagged, bool answered, bool draft)
        {
            // The StringBuilder's handle is passed, not its text, so native code reads the content
            // directly. A null builder becomes IntPtr.Zero.
            bool retVal = CkImapU_AppendMimeWithFlagsSbW(m_pObj, mailbox, (sbMime == null) ? IntPtr.Zero : sbMime.getImpl(), (seen == true) ? 1 : 0, (flagged == true) ? 1 : 0, (answered == true) ? 1 : 0, (draft == true) ? 1 : 0) != 0;
            return retVal;
        }

        public Chilkat.Task AppendMimeWithFlagsSbAsync(string mailbox, Chilkat.StringBuilder sbMime, bool seen, bool flagged, bool answered, bool draft)
        {
            // Async form of AppendMimeWithFlagsSb; the builder handle is sent the same way.
            System.IntPtr retObj = CkImapU_AppendMimeWithFlagsSbAsyncW(m_pObj, mailbox, (sbMime == null) ? IntPtr.Zero : sbMime.getImpl(), (seen == true) ? 1 : 0, (flagged == true) ? 1 : 0, (answered == true) ? 1 : 0, (draft == true) ? 1 : 0);
            return (retObj == System.IntPtr.Zero) ? null : new Chilkat.Task(retObj);
        }

        /// <summary>
        /// The text comes back as a native string pointer that ckFromUni converts.
        /// </summary>
        public string Capability()
        {
            System.IntPtr resultPtr = CkImapU_capabilityW(m_pObj);
            string result = ckFromUni(resultPtr);
            return result;
        }

        /// <summary>
        /// Returns a Task or null instead of the capability string.
        /// </summary>
        public Chilkat.Task CapabilityAsync()
        {
            System.IntPtr retObj = CkImapU_CapabilityAsyncW(m_pObj);
            return (retObj == System.IntPtr.Zero) ? null : new Chilkat.Task(retObj);
        }

        /// <summary>
        /// Only the handle is sent; nonzero means true.
        /// </summary>
        public bool CheckConnection()
        {
            bool retVal = CkImapU_CheckConnectionW(m_pObj) != 0;
            return retVal;
        }

        /// <summary>
        /// Returns a MessageSet built around the returned pointer, or null when it is zero.
        /// </summary>
        public Chilkat.MessageSet CheckForNewEmail()
        {
            System.IntPtr retObj = CkImapU_CheckForNewEmailW(m_pObj);
            return (retObj == System.IntPtr.Zero) ? null : new Chilkat.MessageSet(retObj);
        }

        /// <summary>
        /// Async form; a zero pointer means null instead of a Task.
        /// </summary>
        public Chilkat.Task CheckForNewEmailAsync()
        {
            System.IntPtr retObj = CkImapU_CheckForNewEmailAsyncW(m_pObj);
            return (retObj == System.IntPtr.Zero) ? null : new Chilkat.Task(retObj);
        }

        /// <summary>
        /// Void call, so there is no success value to report.
        /// </summary>
        public void ClearSessionLog()
        {
            CkImapU_ClearSessionLogW(m_pObj);
        }

        /// <summary>
        /// Forwards the mailbox name; nonzero becomes true.
        /// </summary>
        public bool CloseMailbox(string mailbox)
        {
            bool retVal = CkImapU_CloseMailboxW(m_pObj, mailbox) != 0;
            return retVal;
        }

        /// <summary>
        /// Async partner of CloseMailbox.
        /// </summary>
        public Chilkat.Task CloseMailboxAsync(string mailbox)
        {
            System.IntPtr retObj = CkImapU_CloseMailboxAsyncW(m_pObj, mailbox);
            return (retObj == System.IntPtr.Zero) ? null : new Chilkat.Task(retObj);
        }

        /// <summary>
        /// domainName is forwarded unchanged; Port, Ssl and the other properties are not passed
        /// here, only whatever native code holds.
        /// </summary>
        public bool Connect(string domainName)
        {
            bool retVal = CkImapU_ConnectW(m_pObj, domainName) != 0;
            return retVal;
        }

        /// <summary>
        /// Async partner of Connect, returning a Task or null.
        /// </summary>
        public Chilkat.Task ConnectAsync(string domainName)
        {
            System.IntPtr retObj = CkImapU_ConnectAsyncW(m_pObj, domainName);
            return (retObj == System.IntPtr.Zero) ? null : new Chilkat.Task(retObj);
        }

        /// <summary>
        /// bUid is folded to 1 or 0, so Copy(42, true, "Archive") sends 42, 1 and "Archive".
        /// </summary>
        public bool Copy(int msgId, bool bUid, string copyToMailbox)
        {
            bool retVal = CkImapU_CopyW(m_pObj, msgId, (bUid == true) ? 1 : 0, copyToMailbox) != 0;
            return retVal;
        }

        /// <summary>
        /// Same conversion as Copy, returning a Task or null.
        /// </summary>
        public Chilkat.Task CopyAsync(int msgId, bool bUid, string copyToMailbox)
        {
            System.IntPtr retObj = CkImapU_CopyAsyncW(m_pObj, msgId, (bUid == true) ? 1 : 0, copyToMailbox);
            return (retObj == System.IntPtr.Zero) ? null : new Chilkat.Task(retObj);
        }

        /// <summary>
        /// The message set travels as its handle; a null set becomes IntPtr.Zero.
        /// </summary>
        public bool CopyMultiple(Chilkat.MessageSet messageSet, string copyToMailbox)
        {
            bool retVal = CkImapU_CopyMultipleW(m_pObj, (messageSet == null) ? IntPtr.Zero : messageSet.getImpl(), copyToMailbox) != 0;
            return retVal;
        }

        /// <summary>
        /// Async partner of CopyMultiple.
        /// </summary>
        public Chilkat.Task CopyMultipleAsync(Chilkat.MessageSet messageSet, string copyToMailbox)
        {
            System.IntPtr retObj = CkImapU_CopyMultipleAsyncW(m_pObj, (messageSet == null) ? IntPtr.Zero : messageSet.getImpl(), copyToMailbox);
            return (retObj == System.IntPtr.Zero) ? null : new Chilkat.Task(retObj);
        }

        /// <summary>
        /// startSeqNum and count are passed as given, with no check here that count is positive or
        /// that the range stays in bounds.
        /// </summary>
        public bool CopySequence(int startSeqNum, int count, string copyToMailbox)
        {
            bool retVal = CkImapU_CopySequenceW(m_pObj, startSeqNum, count, copyToMailbox) != 0;
            return retVal;
        }

        /// <summary>
        /// Async partner of CopySequence with the same unchecked numbers.
        /// </summary>
        public Chilkat.Task CopySequenceAsync(int startSeqNum, int count, string copyToMailbox)
        {
            System.IntPtr retObj = CkImapU_CopySequenceAsyncW(m_pObj, startSeqNum, count, copyToMailbox);
            return (retObj == System.IntPtr.Zero) ? null : new Chilkat.Task(retObj);
        }

        /// <summary>
        /// Forwards the name; nonzero becomes true.
        /// </summary>
        public bool CreateMailbox(string mailbox)
        {
            bool retVal = CkImapU_CreateMailboxW(m_pObj, mailbox) != 0;
            return retVal;
        }

        /// <summary>
        /// Async partner of CreateMailbox.
        /// </summary>
        public Chilkat.Task CreateMailboxAsync(string mailbox)
        {
            System.IntPtr retObj = CkImapU_CreateMailboxAsyncW(m_pObj, mailbox);
            return (retObj == System.IntPtr.Zero) ? null : new Chilkat.Task(retObj);
        }

        /// <summary>
        /// Forwards the name; nonzero becomes true.
        /// </summary>
        public bool DeleteMailbox(string mailbox)
        {
            bool retVal = CkImapU_DeleteMailboxW(m_pObj, mailbox) != 0;
            return retVal;
        }

        /// <summary>
        /// Async partner of DeleteMailbox.
        /// </summary>
        public Chilkat.Task DeleteMailboxAsync(string mailbox)
        {
            System.IntPtr retObj = CkImapU_DeleteMailboxAsyncW(m_pObj, mailbox);
            return (retObj == System.IntPtr.Zero) ? null : new Chilkat.Task(retObj);
        }

        /// <summary>
        /// Takes only the handle; the wrapper object stays usable for later calls because nothing
        /// is disposed here.
        /// </summary>
        public bool Disconnect()
        {
            bool retVal = CkImapU_DisconnectW(m_pObj) != 0;
            return retVal;
        }

        /// <summary>
        /// Async partner of Disconnect.
        /// </summary>
        public Chilkat.Task DisconnectAsync()
        {
            System.IntPtr retObj = CkImapU_DisconnectAsyncW(m_pObj);
            return (retObj == System.IntPtr.Zero) ? null : new Chilkat.Task(retObj);
        }

        /// <summary>
        /// Forwards the name; nonzero becomes true.
        /// </summary>
        public bool ExamineMailbox(string mailbox)
        {
            bool retVal = CkImapU_ExamineMailboxW(m_pObj, mailbox) != 0;
            return retVal;
        }

        /// <summary>
        /// Async partner of ExamineMailbox.
        /// </summary>
        public Chilkat.Task ExamineMailboxAsync(string mailbox)
        {
            System.IntPtr retObj = CkImapU_ExamineMailboxAsyncW(m_pObj, mailbox);
            return (retObj == System.IntPtr.Zero) ? null : new Chilkat.Task(retObj);
        }

        /// <summary>
        /// Takes only the handle.
        /// </summary>
        public bool Expunge()
        {
            bool retVal = CkImapU_ExpungeW(m_pObj) != 0;
            return retVal;
        }

        /// <summary>
        /// Async partner of Expunge.
        /// </summary>
        public Chilkat.Task ExpungeAsync()
        {
            System.IntPtr retObj = CkImapU_ExpungeAsyncW(m_pObj);
            return (retObj == System.IntPtr.Zero) ? null : new Chilkat.Task(retObj);
        }

        /// <summary>
        /// Takes only the handle.
        /// </summary>
        public bool ExpungeAndClose()
        {
            bool retVal = CkImapU_ExpungeAndCloseW(m_pObj) != 0;
            return retVal;
        }

        /// <summary>
        /// Async partner of ExpungeAndClose.
        /// </summary>
        public Chilkat.Task ExpungeAndCloseAsync()
        {
            System.IntPtr retObj = CkImapU_ExpungeAndCloseAsyncW(m_pObj);
            return (retObj == System.IntPtr.Zero) ? null : new Chilkat.Task(retObj);
        }

        /// <summary>
        /// Index and path are forwarded unchanged, so whether the index counts from 0 or 1, and its
        /// valid range, are decided natively.
        /// </summary>
        public bool FetchAttachment(Chilkat.Email emailObject, int attachmentIndex, string saveToPath)
        {
            bool retVal = CkImapU_FetchAttachmentW(m_pObj, (emailObject == null) ? IntPtr.Zero : emailObject.getImpl(), attachmentIndex, saveToPath) != 0;
            return retVal;
        }

        /// <summary>
        /// Async partner of FetchAttachment.
        /// </summary>
        public Chilkat.Task FetchAttachmentAsync(Chilkat.Email emailObject, int attachmentIndex, string saveToPath)
        {
            System.IntPtr retObj = CkImapU_FetchAttachmentAsyncW(m_pObj, (emailObject == null) ? IntPtr.Zero : emailObject.getImpl(), attachmentIndex, saveToPath);
            return (retObj == System.IntPtr.Zero) ? null : new Chilkat.Task(retObj);
        }

        /// <summary>
        /// The data is written into the caller's BinData through its handle, and the method itself
        /// returns only the status.
        /// </summary>
        public bool FetchAttachmentBd(Chilkat.Email email, int attachmentIndex, Chilkat.BinData binData)
        {
            bool retVal = CkImapU_FetchAttachmentBdW(m_pObj, (email == null) ? IntPtr.Zero : email.getImpl(), attachmentIndex, (binData == null) ? IntPtr.Zero : binData.getImpl()) != 0;
            return retVal;
        }

        /// <summary>
        /// Async partner of FetchAttachmentBd; the same BinData handle is passed.
        /// </summary>
        public Chilkat.Task FetchAttachmentBdAsync(Chilkat.Email email, int attachmentIndex, Chilkat.BinData binData)
        {
            System.IntPtr retObj = CkImapU_FetchAttachmentBdAsyncW(m_pObj, (email == null) ? IntPtr.Zero : email.getImpl(), attachmentIndex, (binData == null) ? IntPtr.Zero : binData.getImpl());
            return (retObj == System.IntPtr.Zero) ? null : new Chilkat.Task(retObj);
        }

        public byte[] FetchAttachmentBytes(Chilkat.Email email, int attachIndex)
        {
            // The output container is created before the call so that native code has somewhere to
            // write the bytes.
            System.IntPtr outBytes = newCkByteData();
            // The int status from this call is not kept; the result depends only on what the
            // container holds afterwards.
            CkImapU_FetchAttachmentBytesW(m_pObj, (email == null) ? IntPtr.Zero : email.getImpl(), attachIndex, outBytes);
            // Converted to a managed array before the container is released on the next line;
            // reversing these two steps would read a disposed container.
            byte[] returnVal = ckToBytes(outBytes);
            disposeCkByteData(outBytes);
            return returnVal;
        }

        /// <summary>
        /// Unlike the blocking form, no output container is created; the result is a Task or null.
        /// </summary>
        public Chilkat.Task FetchAttachmentBytesAsync(Chilkat.Email email, int attachIndex)
        {
            System.IntPtr retObj = CkImapU_FetchAttachmentBytesAsyncW(m_pObj, (email == null) ? IntPtr.Zero : email.getImpl(), attachIndex);
            return (retObj == System.IntPtr.Zero) ? null : new Chilkat.Task(retObj);
        }

        /// <summary>
        /// The charset string and the builder handle are both forwarded, and the text lands in the
        /// caller's StringBuilder.
        /// </summary>
        public bool FetchAttachmentSb(Chilkat.Email email, int attachmentIndex, string charset, Chilkat.StringBuilder sb)
        {
            bool retVal = CkImapU_FetchAttachmentSbW(m_pObj, (email == null) ? IntPtr.Zero : email.getImpl(), attachmentIndex, charset, (sb == null) ? IntPtr.Zero : sb.getImpl()) != 0;
            return retVal;
        }

        /// <summary>
        /// Async partner of FetchAttachmentSb.
        /// </summary>
        public Chilkat.Task FetchAttachmentSbAsync(Chilkat.Email email, int attachmentIndex, string charset, Chilkat.StringBuilder sb)
        {
            System.IntPtr retObj = CkImapU_FetchAttachmentSbAsyncW(m_pObj, (email == null) ? IntPtr.Zero : email.getImpl(), attachmentIndex, charset, (sb == null) ? IntPtr.Zero : sb.getImpl());
            return (retObj == System.IntPtr.Zero) ? null : new Chilkat.Task(retObj);
        }

        public string FetchAttachmentString(Chilkat.Email emailObject, int attachmentIndex, string charset)
        {
            // Returns a native string pointer that ckFromUni converts on the next line.
            System.IntPtr resultPtr = CkImapU_fetchAttachmentStringW(m_pObj, (emailObject == null) ? IntPtr.Zero : emailObject.getImpl(), attachmentIndex, charset);
            string result = ckFromUni(resultPtr);
            return result;
        }

        /// <summary>
        /// Async partner of FetchAttachmentString.
        /// </summary>
        public Chilkat.Task FetchAttachmentStringAsync(Chilkat.Email emailObject, int attachmentIndex, string charset)
        {
            System.IntPtr retObj = CkImapU_FetchAttachmentStringAsyncW(m_pObj, (emailObject == null) ? IntPtr.Zero : emailObject.getImpl(), attachmentIndex, charset);
            return (retObj == System.IntPtr.Zero) ? null : new Chilkat.Task(retObj);
        }

        /// <summary>
        /// Returns an EmailBundle wrapping the pointer, or null when it is zero.
        /// </summary>
        public Chilkat.EmailBundle FetchBundle(Chilkat.MessageSet messageSet)
        {
            System.IntPtr retObj = CkImapU_FetchBundleW(m_pObj, (messageSet == null) ? IntPtr.Zero : messageSet.getImpl());
            return (retObj == System.IntPtr.Zero) ? null : new Chilkat.EmailBundle(retObj);
        }

        /// <summary>
        /// Async partner of FetchBundle.
        /// </summary>
        public Chilkat.Task FetchBundleAsync(Chilkat.MessageSet messageSet)
        {
            System.IntPtr retObj = CkImapU_FetchBundleAsyncW(m_pObj, (messageSet == null) ? IntPtr.Zero : messageSet.getImpl());
            return (retObj == System.IntPtr.Zero) ? null : new Chilkat.Task(retObj);
        }

        /// <summary>
        /// Returns a StringArray instead of an EmailBundle, or null for a zero pointer.
        /// </summary>
        public Chilkat.StringArray FetchBundleAsMime(Chilkat.MessageSet messageSet)
        {
            System.IntPtr retObj = CkImapU_FetchBundleAsMimeW(m_pObj, (messageSet == null) ? IntPtr.Zero : messageSet.getImpl());
            return (retObj == System.IntPtr.Zero) ? null : new Chilkat.StringArray(retObj);
        }

        /// <summary>
        /// Async partner of FetchBundleAsMime.
        /// </summary>
        public Chilkat.Task FetchBundleAsMimeAsync(Chilkat.MessageSet messageSet)
        {
            System.IntPtr retObj = CkImapU_FetchBundleAsMimeAsyncW(m_pObj, (messageSet == null) ? IntPtr.Zero : messageSet.getImpl());
            return (retObj == System.IntPtr.Zero) ? null : new Chilkat.Task(retObj);
        }

        /// <summary>
        /// failedSet and fetchedSet are caller-owned objects passed by handle along with the start
        /// and count. Either one may be null, in which case IntPtr.Zero is sent.
        /// </summary>
        public Chilkat.EmailBundle FetchChunk(int startSeqNum, int count, Chilkat.MessageSet failedSet, Chilkat.MessageSet fetchedSet)
        {
            System.IntPtr retObj = CkImapU_FetchChunkW(m_pObj, startSeqNum, count, (failedSet == null) ? IntPtr.Zero : failedSet.getImpl(), (fetchedSet == null) ? IntPtr.Zero : fetchedSet.getImpl());
            return (retObj == System.IntPtr.Zero) ? null : new Chilkat.EmailBundle(retObj);
        }

        /// <summary>
        /// Async partner of FetchChunk with the same four arguments.
        /// </summary>
        public Chilkat.Task FetchChunkAsync(int startSeqNum, int count, Chilkat.MessageSet failedSet, Chilkat.MessageSet fetchedSet)
        {
            System.IntPtr retObj = CkImapU_FetchChunkAsyncW(m_pObj, startSeqNum, count, (failedSet == null) ? IntPtr.Zero : failedSet.getImpl(), (fetchedSet == null) ? IntPtr.Zero : fetchedSet.getImpl());
            return (retObj == System.IntPtr.Zero) ? null : new Chilkat.Task(retObj);
        }

        /// <summary>
        /// bUid is folded to 1 or 0; the flags come back as a string.
        /// </summary>
        public string FetchFlags(int msgId, bool bUid)
        {
            System.IntPtr resultPtr = CkImapU_fetchFlagsW(m_pObj, msgId, (bUid == true) ? 1 : 0);
            string result = ckFromUni(resultPtr);
            return result;
        }

        /// <summary>
        /// Async partner of FetchFlags.
        /// </summary>
        public Chilkat.Task FetchFlagsAsync(int msgId, bool bUid)
        {
            System.IntPtr retObj = CkImapU_FetchFlagsAsyncW(m_pObj, msgId, (bUid == true) ? 1 : 0);
            return (retObj == System.IntPtr.Zero) ? null : new Chilkat.Task(retObj);
        }

        /// <summary>
        /// Returns an EmailBundle or null.
        /// </summary>
        public Chilkat.EmailBundle FetchHeaders(Chilkat.MessageSet messageSet)
        {
            System.IntPtr retObj = CkImapU_FetchHeadersW(m_pObj, (messageSet == null) ? IntPtr.Zero : messageSet.getImpl());
            return (retObj == System.IntPtr.Zero) ? null : new Chilkat.EmailBundle(retObj);
        }

        /// <summary>
        /// Async partner of FetchHeaders.
        /// </summary>
        public Chilkat.Task FetchHeadersAsync(Chilkat.MessageSet messageSet)
        {
            System.IntPtr retObj = CkImapU_FetchHeadersAsyncW(m_pObj, (messageSet == null) ? IntPtr.Zero : messageSet.getImpl());
            return (retObj == System.IntPtr.Zero) ? null : new Chilkat.Task(retObj);
        }

        /// <summary>
        /// Start and count are forwarded unchanged; the result is an EmailBundle or null.
        /// </summary>
        public Chilkat.EmailBundle FetchSequence(int startSeqNum, int numMessages)
        {
            System.IntPtr retObj = CkImapU_FetchSequenceW(m_pObj, startSeqNum, numMessages);
            return (retObj == System.IntPtr.Zero) ? null : new Chilkat.EmailBundle(retObj);
        }

        /// <summary>
        /// Async partner of FetchSequence.
        /// </summary>
        public Chilkat.Task FetchSequenceAsync(int startSeqNum, int numMessages)
        {
            System.IntPtr retObj = CkImapU_FetchSequenceAsyncW(m_pObj, startSeqNum, numMessages);
            return (retObj == System.IntPtr.Zero) ? null : new Chilkat.Task(retObj);
        }

        /// <summary>
        /// Same range arguments as FetchSequence, but returns a StringArray.
        /// </summary>
        public Chilkat.StringArray FetchSequenceAsMime(int startSeqNum, int numMessages)
        {
            System.IntPtr retObj = CkImapU_FetchSequenceAsMimeW(m_pObj, startSeqNum, numMessages);
            return (retObj == System.IntPtr.Zero) ? null : new Chilkat.StringArray(retObj);
        }

        /// <summary>
        /// Async partner of FetchSequenceAsMime.
        /// </summary>
        public Chilkat.Task FetchSequenceAsMimeAsync(int startSeqNum, int numMessages)
        {
            System.IntPtr retObj = CkImapU_FetchSequenceAsMimeAsyncW(m_pObj, startSeqNum, numMessages);
            return (retObj == System.IntPtr.Zero) ? null : new Chilkat.Task(retObj);
        }

        /// <summary>
        /// Same range arguments, returning an EmailBundle or null.
        /// </summary>
        public Chilkat.EmailBundle FetchSequenceHeaders(int startSeqNum, int numMessages)
        {
            System.IntPtr retObj = CkImapU_FetchSequenceHeadersW(m_pObj, startSeqNum, numMessages);
            return (retObj == System.IntPtr.Zero) ? null : new Chilkat.EmailBundle(retObj);
        }

        /// <summary>
        /// Async partner of FetchSequenceHeaders.
        /// </summary>
        public Chilkat.Task FetchSequenceHeadersAsync(int startSeqNum, int numMessages)
        {
            System.IntPtr retObj = CkImapU_FetchSequenceHeadersAsyncW(m_pObj, startSeqNum, numMessages);
            return (retObj == System.IntPtr.Zero) ? null : new Chilkat.Task(retObj);
        }

        /// <summary>
        /// Returns an Email built on the native pointer, or null when it is zero.
        /// </summary>
        public Chilkat.Email FetchSingle(int msgId, bool bUid)
        {
            System.IntPtr retObj = CkImapU_FetchSingleW(m_pObj, msgId, (bUid == true) ? 1 : 0);
            return (retObj == System.IntPtr.Zero) ? null : new Chilkat.Email(retObj);
        }

        /// <summary>
        /// Async partner of FetchSingle.
        /// </summary>
        public Chilkat.Task FetchSingleAsync(int msgId, bool bUid)
        {
            System.IntPtr retObj = CkImapU_FetchSingleAsyncW(m_pObj, msgId, (bUid == true) ? 1 : 0);
            return (retObj == System.IntPtr.Zero) ? null : new Chilkat.Task(retObj);
        }

        /// <summary>
        /// Returns the message as a converted string instead of an Email object.
        /// </summary>
        public string FetchSingleAsMime(int msgId, bool bUid)
        {
            System.IntPtr resultPtr = CkImapU_fetchSingleAsMimeW(m_pObj, msgId, (bUid == true) ? 1 : 0);
            string result = ckFromUni(resultPtr);
            return result;
        }

        /// <summary>
        /// Async partner of FetchSingleAsMime.
        /// </summary>
        public Chilkat.Task FetchSingleAsMimeAsync(int msgId, bool bUid)
        {
            System.IntPtr retObj = CkImapU_FetchSingleAsMimeAsyncW(m_pObj, msgId, (bUid == true) ? 1 : 0);
            return (retObj == System.IntPtr.Zero) ? null : new Chilkat.Task(retObj);
        }

        /// <summary>
        /// Writes into the caller's StringBuilder through its handle and returns only the status.
        /// </summary>
        public bool FetchSingleAsMimeSb(int msgId, bool bUid, Chilkat.StringBuilder sbMime)
        {
            bool retVal = CkImapU_FetchSingleAsMimeSbW(m_pObj, msgId, (bUid == true) ? 1 : 0, (sbMime == null) ? IntPtr.Zero : sbMime.getImpl()) != 0;
            return retVal;
        }

        /// <summary>
        /// Async partner of FetchSingleAsMimeSb.
        /// </summary>
        public Chilkat.Task FetchSingleAsMimeSbAsync(int msgId, bool bUid, Chilkat.StringBuilder sbMime)
        {
            System.IntPtr retObj = CkImapU_FetchSingleAsMimeSbAsyncW(m_pObj, msgId, (bUid == true) ? 1 : 0, (sbMime == null) ? IntPtr.Zero : sbMime.getImpl());
            return (retObj == System.IntPtr.Zero) ? null : new Chilkat.Task(retObj);
        }

        /// <summary>
        /// Writes into the caller's BinData and returns only the status.
        /// </summary>
        public bool FetchSingleBd(int msgId, bool bUid, Chilkat.BinData mimeData)
        {
            bool retVal = CkImapU_FetchSingleBdW(m_pObj, msgId, (bUid == true) ? 1 : 0, (mimeData == null) ? IntPtr.Zero : mimeData.getImpl()) != 0;
            return retVal;
        }

        /// <summary>
        /// Async partner of FetchSingleBd.
        /// </summary>
        public Chilkat.Task FetchSingleBdAsync(int msgId, bool bUid, Chilkat.BinData mimeData)
        {
            System.IntPtr retObj = CkImapU_FetchSingleBdAsyncW(m_pObj, msgId, (bUid == true) ? 1 : 0, (mimeData == null) ? IntPtr.Zero : mimeData.getImpl());
            return (retObj == System.IntPtr.Zero) ? null : new Chilkat.Task(retObj);
        }

        /// <summary>
        /// Returns an Email or null, using the same bUid folding as FetchSingle.
        /// </summary>
        public Chilkat.Email FetchSingleHeader(int msgId, bool bUid)
        {
            System.IntPtr retObj = CkImapU_FetchSingleHeaderW(m_pObj, msgId, (bUid == true) ? 1 : 0);
            return (retObj == System.IntPtr.Zero) ? null : new Chilkat.Email(retObj);
        }

        /// <summary>
        /// Async partner of FetchSingleHeader.
        /// </summary>
        public Chilkat.Task FetchSingleHeaderAsync(int msgId, bool bUid)
        {
            System.IntPtr retObj = CkImapU_FetchSingleHeaderAsyncW(m_pObj, msgId, (bUid == true) ? 1 : 0);
            return (retObj == System.IntPtr.Zero) ? null : new Chilkat.Task(retObj);
        }

        /// <summary>
        /// The parameter is spelled bUID here but is folded to 1 or 0 like bUid elsewhere.
        /// </summary>
        public string FetchSingleHeaderAsMime(int msgId, bool bUID)
        {
            System.IntPtr resultPtr = CkImapU_fetchSingleHeaderAsMimeW(m_pObj, msgId, (bUID == true) ? 1 : 0);
            string result = ckFromUni(resultPtr);
            return result;
        }

        /// <summary>
        /// Async partner of FetchSingleHeaderAsMime.
        /// </summary>
        public Chilkat.Task FetchSingleHeaderAsMimeAsync(int msgId, bool bUID)
        {
            System.IntPtr retObj = CkImapU_FetchSingleHeaderAsMimeAsyncW(m_pObj, msgId, (bUID == true) ? 1 : 0);
            return (retObj == System.IntPtr.Zero) ? null : new Chilkat.Task(retObj);
        }

        /// <summary>
        /// Takes only the handle and returns a MessageSet or null.
        /// </summary>
        public Chilkat.MessageSet GetAllUids()
        {
            System.IntPtr retObj = CkImapU_GetAllUidsW(m_pObj);
            return (retObj == System.IntPtr.Zero) ? null : new Chilkat.MessageSet(retObj);
        }

        /// <summary>
        /// Async partner of GetAllUids.
        /// </summary>
        public Chilkat.Task GetAllUidsAsync()
        {
            System.IntPtr retObj = CkImapU_GetAllUidsAsyncW(m_pObj);
            return (retObj == System.IntPtr.Zero) ? null : new Chilkat.Task(retObj);
        }

        /// <summary>
        /// There is no Async form; the filename comes back as a converted string.
        /// </summary>
        public string GetMailAttachFilename(Chilkat.Email email, int attachIndex)
        {
            System.IntPtr resultPtr = CkImapU_getMailAttachFilenameW(m_pObj, (email == null) ? IntPtr.Zero : email.getImpl(), attachIndex);
            string result = ckFromUni(resultPtr);
            return result;
        }

        /// <summary>
        /// The int is returned as is, not turned into a bool; what particular values mean is
        /// decided natively.
        /// </summary>
        public int GetMailAttachSize(Chilkat.Email email, int attachIndex)
        {
            int retVal = CkImapU_GetMailAttachSizeW(m_pObj, (email == null) ? IntPtr.Zero : email.getImpl(), attachIndex);
            return retVal;
        }

        /// <summary>
        /// Returns a converted string for the named mailbox.
        /// </summary>
        public string GetMailboxStatus(string mailbox)
        {
            System.IntPtr resultPtr = CkImapU_getMailboxStatusW(m_pObj, mailbox);
            string result = ckFromUni(resultPtr);
            return result;
        }

        /// <summary>
        /// Async partner of GetMailboxStatus.
        /// </summary>
        public Chilkat.Task GetMailboxStatusAsync(string mailbox)
        {
            System.IntPtr retObj = CkImapU_GetMailboxStatusAsyncW(m_pObj, mailbox);
            return (retObj == System.IntPtr.Zero) ? null : new Chilkat.Task(retObj);
        }

        /// <summary>
        /// Returns the raw int rather than a bool, so callers see any value native code produces,
        /// not only 0 or 1.
        /// </summary>
        public int GetMailFlag(Chilkat.Email email, string flagName)
        {
            int retVal = CkImapU_GetMailFlagW(m_pObj, (email == null) ? IntPtr.Zero : email.getImpl(), flagName);
            return retVal;
        }

        /// <summary>
        /// Raw int count passed straight back.
        /// </summary>
        public int GetMailNumAttach(Chilkat.Email email)
        {
            int retVal = CkImapU_GetMailNumAttachW(m_pObj, (email == null) ? IntPtr.Zero : email.getImpl());
            return retVal;
        }

        /// <summary>
        /// Raw int passed straight back; there is no conversion to a larger type.
        /// </summary>
        public int GetMailSize(Chilkat.Email email)
        {
            int retVal = CkImapU_GetMailSizeW(m_pObj, (email == null) ? IntPtr.Zero : email.getImpl());
            return retVal;
        }

        /// <summary>
        /// Returns a converted string for the given root.
        /// </summary>
        public string GetQuota(string quotaRoot)
        {
            System.IntPtr resultPtr = CkImapU_getQuotaW(m_pObj, quotaRoot);
            string result = ckFromUni(resultPtr);
            return result;
        }

        /// <summary>
        /// Async partner of GetQuota.
        /// </summary>
        public Chilkat.Task GetQuotaAsync(string quotaRoot)
        {
            System.IntPtr retObj = CkImapU_GetQuotaAsyncW(m_pObj, quotaRoot);
            return (retObj == System.IntPtr.Zero) ? null : new Chilkat.Task(retObj);
        }

        /// <summary>
        /// Returns a converted string for the named mailbox.
        /// </summary>
        public string GetQuotaRoot(string mailboxName)
        {
            System.IntPtr resultPtr = CkImapU_getQuotaRootW(m_pObj, mailboxName);
            string result = ckFromUni(resultPtr);
            return result;
        }

        /// <summary>
        /// Async partner of GetQuotaRoot.
        /// </summary>
        public Chilkat.Task GetQuotaRootAsync(string mailboxName)
        {
            System.IntPtr retObj = CkImapU_GetQuotaRootAsyncW(m_pObj, mailboxName);
            return (retObj == System.IntPtr.Zero) ? null : new Chilkat.Task(retObj);
        }

        /// <summary>
        /// There is no Async form; returns a Cert wrapping the pointer, or null when it is zero.
        /// </summary>
        public Chilkat.Cert GetSslServerCert()
        {
            System.IntPtr retObj = CkImapU_GetSslServerCertW(m_pObj);
            return (retObj == System.IntPtr.Zero) ? null : new Chilkat.Cert(retObj);
        }

        /// <summary>
        /// Both strings are forwarded as given, and the wrapper itself does no string matching.
        /// </summary>
        public bool HasCapability(string name, string capabilityResponse)
        {
            bool retVal = CkImapU_HasCapabilityW(m_pObj, name, capabilityResponse) != 0;
            return retVal;
        }

        /// <summary>
        /// timeoutMs is passed unchanged, so 5000 arrives as 5000.
        /// </summary>
        public string IdleCheck(int timeoutMs)
        {
            System.IntPtr resultPtr = CkImapU_idleCheckW(m_pObj, timeoutMs);
            string result = ckFromUni(resultPtr);
            return result;
        }

        /// <summary>
        /// Async partner of IdleCheck with the same timeout argument.
        /// </summary>
        public Chilkat.Task IdleCheckAsync(int timeoutMs)
        {
            System.IntPtr retObj = CkImapU_IdleCheckAsyncW(m_pObj, timeoutMs);
            return (retObj == System.IntPtr.Zero) ? null : new Chilkat.Task(retObj);
        }

        /// <summary>
        /// Takes only the handle.
        /// </summary>
        public bool IdleDone()
        {
            bool retVal = CkImapU_IdleDoneW(m_pObj) != 0;
            return retVal;
        }

        /// <summary>
        /// Async partner of IdleDone.
        /// </summary>
        public Chilkat.Task IdleDoneAsync()
        {
            System.IntPtr retObj = CkImapU_IdleDoneAsyncW(m_pObj);
            return (retObj == System.IntPtr.Zero) ? null : new Chilkat.Task(retObj);
        }

        /// <summary>
        /// Takes only the handle.
        /// </summary>
        public bool IdleStart()
        {
            bool retVal = CkImapU_IdleStartW(m_pObj) != 0;
            return retVal;
        }

        /// <summary>
        /// Async partner of IdleStart.
        /// </summary>
        public Chilkat.Task IdleStartAsync()
        {
            System.IntPtr retObj = CkImapU_IdleStartAsyncW(m_pObj);
            return (retObj == System.IntPtr.Zero) ? null : new Chilkat.Task(retObj);
        }

        /// <summary>
        /// Asks native code each time; nothing is cached in the wrapper.
        /// </summary>
        public bool IsConnected()
        {
            bool retVal = CkImapU_IsConnectedW(m_pObj) != 0;
            return retVal;
        }

        /// <summary>
        /// Asks native code each time.
        /// </summary>
        public bool IsLoggedIn()
        {
            bool retVal = CkImapU_IsLoggedInW(m_pObj) != 0;
            return retVal;
        }

        /// <summary>
        /// Asks native code each time.
        /// </summary>
        public bool IsUnlocked()
        {
            bool retVal = CkImapU_IsUnlockedW(m_pObj) != 0;
            return retVal;
        }

        /// <summary>
        /// Both strings are forwarded; returns a Mailboxes object or null.
        /// </summary>
        public Chilkat.Mailboxes ListMailboxes(string reference, string wildcardedMailbox)
        {
            System.IntPtr retObj = CkImapU_ListMailboxesW(m_pObj, reference, wildcardedMailbox);
            return (retObj == System.IntPtr.Zero) ? null : new Chilkat.Mailboxes(retObj);
        }

        /// <summary>
        /// Async partner of ListMailboxes.
        /// </summary>
        public Chilkat.Task ListMailboxesAsync(string reference, string wildcardedMailbox)
        {
            System.IntPtr retObj = CkImapU_ListMailboxesAsyncW(m_pObj, reference, wildcardedMailbox);
            return (retObj == System.IntPtr.Zero) ? null : new Chilkat.Task(retObj);
        }

        /// <summary>
        /// Same arguments as ListMailboxes, with its own native call.
        /// </summary>
        public Chilkat.Mailboxes ListSubscribed(string reference, string wildcardedMailbox)
        {
            System.IntPtr retObj = CkImapU_ListSubscribedW(m_pObj, reference, wildcardedMailbox);
            return (retObj == System.IntPtr.Zero) ? null : new Chilkat.Mailboxes(retObj);
        }

        /// <summary>
        /// Async partner of ListSubscribed.
        /// </summary>
        public Chilkat.Task ListSubscribedAsync(string reference, string wildcardedMailbox)
        {
            System.IntPtr retObj = CkImapU_ListSubscribedAsyncW(m_pObj, reference, wildcardedMailbox);
            return (retObj == System.IntPtr.Zero) ? null : new Chilkat.Task(retObj);
        }

        /// <summary>
        /// The task is passed by its handle; a null task becomes IntPtr.Zero.
        /// </summary>
        public bool LoadTaskCaller(Chilkat.Task task)
        {
            bool retVal = CkImapU_LoadTaskCallerW(m_pObj, (task == null) ? IntPtr.Zero : task.getImpl()) != 0;
            return retVal;
        }

        /// <summary>
        /// Both strings cross as UTF-16 pointers.
        /// </summary>
        public bool Login(string loginName, string password)
        {
            bool retVal = CkImapU_LoginW(m_pObj, loginName, password) != 0;
            return retVal;
        }

        /// <summary>
        /// Async partner of Login.
        /// </summary>
        public Chilkat.Task LoginAsync(string loginName, string password)
        {
            System.IntPtr retObj = CkImapU_LoginAsyncW(m_pObj, loginName, password);
            return (retObj == System.IntPtr.Zero) ? null : new Chilkat.Task(retObj);
        }

        /// <summary>
        /// Either SecureString may be null, in which case IntPtr.Zero is sent for it.
        /// </summary>
        public bool LoginSecure(Chilkat.SecureString loginName, Chilkat.SecureString password)
        {
            bool retVal = CkImapU_LoginSecureW(m_pObj, (loginName == null) ? IntPtr.Zero : loginName.getImpl(), (password == null) ? IntPtr.Zero : password.getImpl()) != 0;
            return retVal;
        }

        /// <summary>
        /// Async partner of LoginSecure.
        /// </summary>
        public Chilkat.Task LoginSecureAsync(Chilkat.SecureString loginName, Chilkat.SecureString password)
        {
            System.IntPtr retObj = CkImapU_LoginSecureAsyncW(m_pObj, (loginName == null) ? IntPtr.Zero : loginName.getImpl(), (password == null) ? IntPtr.Zero : password.getImpl());
            return (retObj == System.IntPtr.Zero) ? null : new Chilkat.Task(retObj);
        }

        /// <summary>
        /// Takes only the handle.
        /// </summary>
        public bool Logout()
        {
            bool retVal = CkImapU_LogoutW(m_pObj) != 0;
            return retVal;
        }

        /// <summary>
        /// Async partner of Logout.
        /// </summary>
        public Chilkat.Task LogoutAsync()
        {
            System.IntPtr retObj = CkImapU_LogoutAsyncW(m_pObj);
            return (retObj == System.IntPtr.Zero) ? null : new Chilkat.Task(retObj);
        }

        /// <summary>
        /// The set travels by handle, and the destination name as a string.
        /// </summary>
        public bool MoveMessages(Chilkat.MessageSet messageSet, string destFolder)
        {
            bool retVal = CkImapU_MoveMessagesW(m_pObj, (messageSet == null) ? IntPtr.Zero : messageSet.getImpl(), destFolder) != 0;
            return retVal;
        }

        /// <summary>
        /// Async partner of MoveMessages.
        /// </summary>
        public Chilkat.Task MoveMessagesAsync(Chilkat.MessageSet messageSet, string destFolder)
        {
            System.IntPtr retObj = CkImapU_MoveMessagesAsyncW(m_pObj, (messageSet == null) ? IntPtr.Zero : messageSet.getImpl(), destFolder);
            return (retObj == System.IntPtr.Zero) ? null : new Chilkat.Task(retObj);
        }

        /// <summary>
        /// Takes only the handle.
        /// </summary>
        public bool Noop()
        {
            bool retVal = CkImapU_NoopW(m_pObj) != 0;
            return retVal;
        }

        /// <summary>
        /// Async partner of Noop.
        /// </summary>
        public Chilkat.Task NoopAsync()
        {
            System.IntPtr retObj = CkImapU_NoopAsyncW(m_pObj);
            return (retObj == System.IntPtr.Zero) ? null : new Chilkat.Task(retObj);
        }

        /// <summary>
        /// The email is passed by handle, so native code works on the caller's Email object itself.
        /// </summary>
        public bool RefetchMailFlags(Chilkat.Email email)
        {
            bool retVal = CkImapU_RefetchMailFlagsW(m_pObj, (email == null) ? IntPtr.Zero : email.getImpl()) != 0;
            return retVal;
        }

        /// <summary>
        /// Async partner of RefetchMailFlags.
        /// </summary>
        public Chilkat.Task RefetchMailFlagsAsync(Chilkat.Email email)
        {
            System.IntPtr retObj = CkImapU_RefetchMailFlagsAsyncW(m_pObj, (email == null) ? IntPtr.Zero : email.getImpl());
            return (retObj == System.IntPtr.Zero) ? null : new Chilkat.Task(retObj);
        }

        /// <summary>
        /// Both names are forwarded unchanged.
        /// </summary>
        public bool RenameMailbox(string fromMailbox, string toMailbox)
        {
            bool retVal = CkImapU_RenameMailboxW(m_pObj, fromMailbox, toMailbox) != 0;
            return retVal;
        }

        /// <summary>
        /// Async partner of RenameMailbox.
        /// </summary>
        public Chilkat.Task RenameMailboxAsync(string fromMailbox, string toMailbox)
        {
            System.IntPtr retObj = CkImapU_RenameMailboxAsyncW(m_pObj, fromMailbox, toMailbox);
            return (retObj == System.IntPtr.Zero) ? null : new Chilkat.Task(retObj);
        }

        /// <summary>
        /// The path is forwarded, and any file handling happens natively.
        /// </summary>
        public bool SaveLastError(string path)
        {
            bool retVal = CkImapU_SaveLastErrorW(m_pObj, path) != 0;
            return retVal;
        }

        /// <summary>
        /// criteria is forwarded as given and bUid folded to 1 or 0; returns a MessageSet or null.
        /// </summary>
        public Chilkat.MessageSet Search(string criteria, bool bUid)
        {
            System.IntPtr retObj = CkImapU_SearchW(m_pObj, criteria, (bUid == true) ? 1 : 0);
            return (retObj == System.IntPtr.Zero) ? null : new Chilkat.MessageSet(retObj);
        }

        /// <summary>
        /// Async partner of Search.
        /// </summary>
        public Chilkat.Task SearchAsync(string criteria, bool bUid)
        {
            System.IntPtr retObj = CkImapU_SearchAsyncW(m_pObj, criteria, (bUid == true) ? 1 : 0);
            return (retObj == System.IntPtr.Zero) ? null : new Chilkat.Task(retObj);
        }

        /// <summary>
        /// Forwards the name; nonzero becomes true.
        /// </summary>
        public bool SelectMailbox(string mailbox)
        {
            bool retVal = CkImapU_SelectMailboxW(m_pObj, mailbox) != 0;
            return retVal;
        }

        /// <summary>
        /// Async partner of SelectMailbox.
        /// </summary>
        public Chilkat.Task SelectMailboxAsync(string mailbox)
        {
            System.IntPtr retObj = CkImapU_SelectMailboxAsyncW(m_pObj, mailbox);
            return (retObj == System.IntPtr.Zero) ? null : new Chilkat.Task(retObj);
        }

        /// <summary>
        /// The reply comes back as a converted string.
        /// </summary>
        public string SendRawCommand(string cmd)
        {
            System.IntPtr resultPtr = CkImapU_sendRawCommandW(m_pObj, cmd);
            string result = ckFromUni(resultPtr);
            return result;
        }

        /// <summary>
        /// Async partner of SendRawCommand.
        /// </summary>
        public Chilkat.Task SendRawCommandAsync(string cmd)
        {
            System.IntPtr retObj = CkImapU_SendRawCommandAsyncW(m_pObj, cmd);
            return (retObj == System.IntPtr.Zero) ? null : new Chilkat.Task(retObj);
        }

        public byte[] SendRawCommandB(string cmd)
        {
            // The output container is created before the call and released only after its bytes
            // are read.
            System.IntPtr outBytes = newCkByteData();
            // The int status is not kept; the reply depends only on the container.
            CkImapU_SendRawCommandBW(m_pObj, cmd, outBytes);
            // Read before disposal on the next line, which is why these two steps keep this order.
            byte[] returnVal = ckToBytes(outBytes);
            disposeCkByteData(outBytes);
            return returnVal;
        }

        /// <summary>
        /// Async partner of SendRawCommandB; no output container is created.
        /// </summary>
        public Chilkat.Task SendRawCommandBAsync(string cmd)
        {
            System.IntPtr retObj = CkImapU_SendRawCommandBAsyncW(m_pObj, cmd);
            return (retObj == System.IntPtr.Zero) ? null : new Chilkat.Task(retObj);
        }

        public byte[] SendRawCommandC(byte[] cmd)
        {
            // The output container is created first, then a separate input container for cmd.
            System.IntPtr outBytes = newCkByteData();
            System.IntPtr inBytes2 = newCkByteData();
            // Fills the input container; the returned pointer is freed below once the native call
            // has finished.
            System.IntPtr bytes2 = ckFromBytes(cmd, inBytes2);
            // The int status is not kept; both containers must still be live at this point.
            CkImapU_SendRawCommandCW(m_pObj, inBytes2, outBytes);
            // The input allocations are freed straight after the call and before the output is
            // read; the input container is not used again.
            if ( bytes2 != IntPtr.Zero) { System.Runtime.InteropServices.Marshal.FreeHGlobal(bytes2); }
            disposeCkByteData(inBytes2);

            // The output is read before its container is released on the next line.
            byte[] returnVal = ckToBytes(outBytes);
            disposeCkByteData(outBytes);
            return returnVal;
        }

        public Chilkat.Task SendRawCommandCAsync(byte[] cmd)
        {
            // Only an input container is needed, because the result is a Task rather than bytes.
            System.IntPtr inBytes2 = newCkByteData();
            System.IntPtr bytes2 = ckFromBytes(cmd, inBytes2);
            // The input is freed after this call returns, so the Async import receives the
            // container only for the duration of the call itself.
            System.IntPtr retObj = CkImapU_SendRawCommandCAsyncW(m_pObj, inBytes2);
            if ( bytes2 != IntPtr.Zero) { System.Runtime.InteropServices.Marshal.FreeHGlobal(bytes2); }
            disposeCkByteData(inBytes2);

            // The Task wrapper is built only after the input has been released, and null is
            // returned for a zero pointer.
            return (retObj == System.IntPtr.Zero) ? null : new Chilkat.Task(retObj);
        }

        /// <summary>
        /// The certificate travels by handle; a null certificate becomes IntPtr.Zero.
        /// </summary>
        public bool SetDecryptCert(Chilkat.Cert cert)
        {
            bool retVal = CkImapU_SetDecryptCertW(m_pObj, (cert == null) ? IntPtr.Zero : cert.getImpl()) != 0;
            return retVal;
        }

        /// <summary>
        /// Either argument may be null and is then sent as zero.
        /// </summary>
        public bool SetDecryptCert2(Chilkat.Cert cert, Chilkat.PrivateKey key)
        {
            bool retVal = CkImapU_SetDecryptCert2W(m_pObj, (cert == null) ? IntPtr.Zero : cert.getImpl(), (key == null) ? IntPtr.Zero : key.getImpl()) != 0;
            return retVal;
        }

        /// <summary>
        /// bUid is folded to 1 or 0, but value is passed unchanged. SetFlag(7, false, "x", 1) sends
        /// 7, 0, "x", 1.
        /// </summary>
        public bool SetFlag(int msgId, bool bUid, string flagName, int value)
        {
            bool retVal = CkImapU_SetFlagW(m_pObj, msgId, (bUid == true) ? 1 : 0, flagName, value) != 0;
            return retVal;
        }

        /// <summary>
        /// Async partner of SetFlag with the same conversions.
        /// </summary>
        public Chilkat.Task SetFlagAsync(int msgId, bool bUid, string flagName, int value)
        {
            System.IntPtr retObj = CkImapU_SetFlagAsyncW(m_pObj, msgId, (bUid == true) ? 1 : 0, flagName, value);
            return (retObj == System.IntPtr.Zero) ? null : new Chilkat.Task(retObj);
        }

        /// <summary>
        /// The set travels by handle, the flag name as a string, and value unchanged.
        /// </summary>
        public bool SetFlags(Chilkat.MessageSet messageSet, string flagName, int value)
        {
            bool retVal = CkImapU_SetFlagsW(m_pObj, (messageSet == null) ? IntPtr.Zero : messageSet.getImpl(), flagName, value) != 0;
            return retVal;
        }

        /// <summary>
        /// Async partner of SetFlags.
        /// </summary>
        public Chilkat.Task SetFlagsAsync(Chilkat.MessageSet messageSet, string flagName, int value)
        {
            System.IntPtr retObj = CkImapU_SetFlagsAsyncW(m_pObj, (messageSet == null) ? IntPtr.Zero : messageSet.getImpl(), flagName, value);
            return (retObj == System.IntPtr.Zero) ? null : new Chilkat.Task(retObj);
        }

        /// <summary>
        /// Works on the caller's Email by handle; value is passed unchanged.
        /// </summary>
        public bool SetMailFlag(Chilkat.Email email, string flagName, int value)
        {
            bool retVal = CkImapU_SetMailFlagW(m_pObj, (email == null) ? IntPtr.Zero : email.getImpl(), flagName, value) != 0;
            return retVal;
        }

        /// <summary>
        /// Async partner of SetMailFlag.
        /// </summary>
        public Chilkat.Task SetMailFlagAsync(Chilkat.Email email, string flagName, int value)
        {
            System.IntPtr retObj = CkImapU_SetMailFlagAsyncW(m_pObj, (email == null) ? IntPtr.Zero : email.getImpl(), flagName, value);
            return (retObj == System.IntPtr.Zero) ? null : new Chilkat.Task(retObj);
        }

        /// <summary>
        /// quota is passed as a plain int with no bounds check.
        /// </summary>
        public bool SetQuota(string quotaRoot, string resource, int quota)
        {
            bool retVal = CkImapU_SetQuotaW(m_pObj, quotaRoot, resource, quota) != 0;
            return retVal;
        }

        /// <summary>
        /// Async partner of SetQuota.
        /// </summary>
        public Chilkat.Task SetQuotaAsync(string quotaRoot, string resource, int quota)
        {
            System.IntPtr retObj = CkImapU_SetQuotaAsyncW(m_pObj, quotaRoot, resource, quota);
            return (retObj == System.IntPtr.Zero) ? null : new Chilkat.Task(retObj);
        }

        /// <summary>
        /// The certificate is passed by handle; nonzero becomes true.
        /// </summary>
        public bool SetSslClientCert(Chilkat.Cert cert)
        {
            bool retVal = CkImapU_SetSslClientCertW(m_pObj, (cert == null) ? IntPtr.Zero : cert.getImpl()) != 0;
            return retVal;
        }

        /// <summary>
        /// A single string is forwarded, and native code decides whether it holds data or a path.
        /// </summary>
        public bool SetSslClientCertPem(string pemDataOrFilename, string pemPassword)
        {
            bool retVal = CkImapU_SetSslClientCertPemW(m_pObj, pemDataOrFilename, pemPassword) != 0;
            return retVal;
        }

        /// <summary>
        /// Both strings are forwarded unchanged.
        /// </summary>
        public bool SetSslClientCertPfx(string pfxFilename, string pfxPassword)
        {
            bool retVal = CkImapU_SetSslClientCertPfxW(m_pObj, pfxFilename, pfxPassword) != 0;
            return retVal;
        }

        /// <summary>
        /// The three strings are forwarded in order and bUid folded to 1 or 0; returns a MessageSet
        /// or null.
        /// </summary>
        public Chilkat.MessageSet Sort(string sortCriteria, string charset, string searchCriteria, bool bUid)
        {
            System.IntPtr retObj = CkImapU_SortW(m_pObj, sortCriteria, charset, searchCriteria, (bUid == true) ? 1 : 0);
            return (retObj == System.IntPtr.Zero) ? null : new Chilkat.MessageSet(retObj);
        }

        /// <summary>
        /// Async partner of Sort.
        /// </summary>
        public Chilkat.Task SortAsync(string sortCriteria, string charset, string searchCriteria, bool bUid)
        {
            System.IntPtr retObj = CkImapU_SortAsyncW(m_pObj, sortCriteria, charset, searchCriteria, (bUid == true) ? 1 : 0);
            return (retObj == System.IntPtr.Zero) ? null : new Chilkat.Task(retObj);
        }

        /// <summary>
        /// The key is passed by handle; a null key becomes IntPtr.Zero.
        /// </summary>
        public bool SshAuthenticatePk(string sshLogin, Chilkat.SshKey privateKey)
        {
            bool retVal = CkImapU_SshAuthenticatePkW(m_pObj, sshLogin, (privateKey == null) ? IntPtr.Zero : privateKey.getImpl()) != 0;
            return retVal;
        }

        /// <summary>
        /// Async partner of SshAuthenticatePk.
        /// </summary>
        public Chilkat.Task SshAuthenticatePkAsync(string sshLogin, Chilkat.SshKey privateKey)
        {
            System.IntPtr retObj = CkImapU_SshAuthenticatePkAsyncW(m_pObj, sshLogin, (privateKey == null) ? IntPtr.Zero : privateKey.getImpl());
            return (retObj == System.IntPtr.Zero) ? null : new Chilkat.Task(retObj);
        }

        /// <summary>
        /// Both strings are forwarded unchanged.
        /// </summary>
        public bool SshAuthenticatePw(string sshLogin, string sshPassword)
        {
            bool retVal = CkImapU_SshAuthenticatePwW(m_pObj, sshLogin, sshPassword) != 0;
            return retVal;
        }

        /// <summary>
        /// Async partner of SshAuthenticatePw.
        /// </summary>
        public Chilkat.Task SshAuthenticatePwAsync(string sshLogin, string sshPassword)
        {
            System.IntPtr retObj = CkImapU_SshAuthenticatePwAsyncW(m_pObj, sshLogin, sshPassword);
            return (retObj == System.IntPtr.Zero) ? null : new Chilkat.Task(retObj);
        }

        /// <summary>
        /// Takes only the handle.
        /// </summary>
        public bool SshCloseTunnel()
        {
            bool retVal = CkImapU_SshCloseTunnelW(m_pObj) != 0;
            return retVal;
        }

        /// <summary>
        /// Async partner of SshCloseTunnel.
        /// </summary>
        public Chilkat.Task SshCloseTunnelAsync()
        {
            System.IntPtr retObj = CkImapU_SshCloseTunnelAsyncW(m_pObj);
            return (retObj == System.IntPtr.Zero) ? null : new Chilkat.Task(retObj);
        }

        /// <summary>
        /// Host and port are forwarded unchanged, with no port range check here.
        /// </summary>
        public bool SshOpenTunnel(string sshHostname, int sshPort)
        {
            bool retVal = CkImapU_SshOpenTunnelW(m_pObj, sshHostname, sshPort) != 0;
            return retVal;
        }

        /// <summary>
        /// Async partner of SshOpenTunnel.
        /// </summary>
        public Chilkat.Task SshOpenTunnelAsync(string sshHostname, int sshPort)
        {
            System.IntPtr retObj = CkImapU_SshOpenTunnelAsyncW(m_pObj, sshHostname, sshPort);
            return (retObj == System.IntPtr.Zero) ? null : new Chilkat.Task(retObj);
        }

        /// <summary>
        /// flagNames is sent as one string, and value is not folded to 0 or 1.
        /// </summary>
        public bool StoreFlags(int msgId, bool bUid, string flagNames, int value)
        {
            bool retVal = CkImapU_StoreFlagsW(m_pObj, msgId, (bUid == true) ? 1 : 0, flagNames, value) != 0;
            return retVal;
        }

        /// <summary>
        /// Async partner of StoreFlags.
        /// </summary>
        public Chilkat.Task StoreFlagsAsync(int msgId, bool bUid, string flagNames, int value)
        {
            System.IntPtr retObj = CkImapU_StoreFlagsAsyncW(m_pObj, msgId, (bUid == true) ? 1 : 0, flagNames, value);
            return (retObj == System.IntPtr.Zero) ? null : new Chilkat.Task(retObj);
        }

        /// <summary>
        /// Forwards the name; nonzero becomes true.
        /// </summary>
        public bool Subscribe(string mailbox)
        {
            bool retVal = CkImapU_SubscribeW(m_pObj, mailbox) != 0;
            return retVal;
        }

        /// <summary>
        /// Async partner of Subscribe.
        /// </summary>
        public Chilkat.Task SubscribeAsync(string mailbox)
        {
            System.IntPtr retObj = CkImapU_SubscribeAsyncW(m_pObj, mailbox);
            return (retObj == System.IntPtr.Zero) ? null : new Chilkat.Task(retObj);
        }

        /// <summary>
        /// Same argument pattern as Sort, but the result is a JsonObject or null.
        /// </summary>
        public Chilkat.JsonObject ThreadCmd(string threadAlg, string charset, string searchCriteria, bool bUid)
        {
            System.IntPtr retObj = CkImapU_ThreadCmdW(m_pObj, threadAlg, charset, searchCriteria, (bUid == true) ? 1 : 0);
            return (retObj == System.IntPtr.Zero) ? null : new Chilkat.JsonObject(retObj);
        }

        /// <summary>
        /// Async partner of ThreadCmd.
        /// </summary>
        public Chilkat.Task ThreadCmdAsync(string threadAlg, string charset, string searchCriteria, bool bUid)
        {
            System.IntPtr retObj = CkImapU_ThreadCmdAsyncW(m_pObj, threadAlg, charset, searchCriteria, (bUid == true) ? 1 : 0);
            return (retObj == System.IntPtr.Zero) ? null : new Chilkat.Task(retObj);
        }

        /// <summary>
        /// Forwards one string; nonzero becomes true.
        /// </summary>
        public bool UnlockComponent(string unlockCode)
        {
            bool retVal = CkImapU_UnlockComponentW(m_pObj, unlockCode) != 0;
            return retVal;
        }

        /// <summary>
        /// Forwards the name; nonzero becomes true.
        /// </summary>
        public bool Unsubscribe(string mailbox)
        {
            bool retVal = CkImapU_UnsubscribeW(m_pObj, mailbox) != 0;
            return retVal;
        }

        /// <summary>
        /// Async partner of Unsubscribe.
        /// </summary>
        public Chilkat.Task UnsubscribeAsync(string mailbox)
        {
            System.IntPtr retObj = CkImapU_UnsubscribeAsyncW(m_pObj, mailbox);
            return (retObj == System.IntPtr.Zero) ? null : new Chilkat.Task(retObj);
        }

        /// <summary>
        /// The vault is passed by handle; null becomes IntPtr.Zero.
        /// </summary>
        public bool UseCertVault(Chilkat.XmlCertVault vault)
        {
            bool retVal = CkImapU_UseCertVaultW(m_pObj, (vault == null) ? IntPtr.Zero : vault.getImpl()) != 0;
            return retVal;
        }

        /// <summary>
        /// The Ssh object is passed by handle; the caller keeps the managed object.
        /// </summary>
        public bool UseSsh(Chilkat.Ssh ssh)
        {
            bool retVal = CkImapU_UseSshW(m_pObj, (ssh == null) ? IntPtr.Zero : ssh.getImpl()) != 0;
            return retVal;
        }

        /// <summary>
        /// A Socket is passed by handle, and null is sent as zero.
        /// </summary>
        public bool UseSshTunnel(Chilkat.Socket tunnel)
        {
            bool retVal = CkImapU_UseSshTunnelW(m_pObj, (tunnel == null) ? IntPtr.Zero : tunnel.getImpl()) != 0;
            return retVal;
        }
    }
}
