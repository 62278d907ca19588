/*
 * Exposes one native client object as a managed class: properties and operations forward to
 * exported CkImapU_ functions and pass the handle in m_pObj as the first argument. The
 * parameterless constructor creates that object, and the pointer constructor adopts one the
 * library returned. Both mark the object for disposal, which disposeUnmanaged performs once,
 * including when the finalizer calls it. Values cross the boundary in fixed shapes: booleans as
 * 0/1 ints, strings as UTF-16 pointers decoded by ckFromUni, byte arrays through temporary
 * byte-data objects, and returned objects as pointers wrapped in new managed instances, with zero
 * becoming null. Many operations come in a blocking form and an Async form that returns a Task
 * wrapper or null.
 */
namespace Chilkat {
    /// <summary>
    /// Derives from CkObject, which supplies ckFromUni, ckFromBytes, ckToBytes, newCkByteData,
    /// disposeCkByteData and the disposeUnmanaged hook overridden below. No using directives
    /// appear, so Task, StringBuilder, SecureString and Socket here are types of this namespace
    /// with getImpl handles, not the System types of the same names.
    /// </summary>
    public class Imap : CkObject {
        /// <summary>
        /// Handle to the native object that every extern below receives as pObj. disposeUnmanaged
        /// sets it to zero, and any later member call then passes a zero handle.
        /// </summary>
        private nint m_pObj;
        /// <summary>
        /// Creates the native object. Its single int parameter is the flag named bCallbackOwned,
        /// and the parameterless constructor passes 1 for it.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_Create2W", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_Create2W(int bCallbackOwned);

        /// <summary>
        /// Only the pointer constructor calls this, on a handle the library created and returned
        /// rather than one made by Create2W.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_setupReturnedObjCb", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkImapU_setupReturnedObjCb(nint pObj);

        /// <summary>
        /// Releases the native object. The wrapper reaches it only through disposeUnmanaged, whose
        /// flag keeps one handle from being passed here twice.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_DisposeW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkImapU_DisposeW(nint pObj);

        /// <summary>
        /// Getter and setter externs come in pairs. For booleans and integers the get...W entry
        /// returns int and the put...W entry takes an int, so managed bool values are converted at
        /// the property, not by the marshaller.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_getAbortCurrentW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_getAbortCurrentW(nint pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_putAbortCurrentW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkImapU_putAbortCurrentW(nint pObj, int newVal);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_getAppendSeenW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_getAppendSeenW(nint pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_putAppendSeenW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkImapU_putAppendSeenW(nint pObj, int newVal);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_getAppendUidW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_getAppendUidW(nint pObj);

        /// <summary>
        /// String getters are declared to return nint rather than string. A string return type
        /// would make the marshaller take ownership of the native buffer and free it, so the
        /// property instead hands the raw pointer to ckFromUni.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_authMethodW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_authMethodW(nint pObj);

        /// <summary>
        /// String setters marshal the managed value as LPWStr, a null-terminated UTF-16 pointer
        /// that is valid only during the call. A null managed string arrives as a null pointer.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_putAuthMethodW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkImapU_putAuthMethodW(nint pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string newVal);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_authzIdW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_authzIdW(nint pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_putAuthzIdW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkImapU_putAuthzIdW(nint pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string newVal);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_getAutoDownloadAttachmentsW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_getAutoDownloadAttachmentsW(nint pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_putAutoDownloadAttachmentsW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkImapU_putAutoDownloadAttachmentsW(nint pObj, int newVal);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_getAutoFixW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_getAutoFixW(nint pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_putAutoFixW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkImapU_putAutoFixW(nint pObj, int newVal);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_clientIpAddressW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_clientIpAddressW(nint pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_putClientIpAddressW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkImapU_putClientIpAddressW(nint pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string newVal);

        /// <summary>
        /// Read-only values such as this one have no matching put...W entry, so their properties
        /// below have getters only.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_connectedToHostW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_connectedToHostW(nint pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_getConnectTimeoutW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_getConnectTimeoutW(nint pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_putConnectTimeoutW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkImapU_putConnectTimeoutW(nint pObj, int newVal);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_debugLogFilePathW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_debugLogFilePathW(nint pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_putDebugLogFilePathW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkImapU_putDebugLogFilePathW(nint pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string newVal);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_domainW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_domainW(nint pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_putDomainW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkImapU_putDomainW(nint pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string newVal);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_getHeartbeatMsW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_getHeartbeatMsW(nint pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_putHeartbeatMsW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkImapU_putHeartbeatMsW(nint pObj, int newVal);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_httpProxyAuthMethodW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_httpProxyAuthMethodW(nint pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_putHttpProxyAuthMethodW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkImapU_putHttpProxyAuthMethodW(nint pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string newVal);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_httpProxyDomainW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_httpProxyDomainW(nint pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_putHttpProxyDomainW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkImapU_putHttpProxyDomainW(nint pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string newVal);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_httpProxyHostnameW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_httpProxyHostnameW(nint pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_putHttpProxyHostnameW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkImapU_putHttpProxyHostnameW(nint pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string newVal);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_httpProxyPasswordW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_httpProxyPasswordW(nint pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_putHttpProxyPasswordW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkImapU_putHttpProxyPasswordW(nint pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string newVal);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_getHttpProxyPortW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_getHttpProxyPortW(nint pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_putHttpProxyPortW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkImapU_putHttpProxyPortW(nint pObj, int newVal);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_httpProxyUsernameW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_httpProxyUsernameW(nint pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_putHttpProxyUsernameW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkImapU_putHttpProxyUsernameW(nint pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string newVal);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_getKeepSessionLogW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_getKeepSessionLogW(nint pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_putKeepSessionLogW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkImapU_putKeepSessionLogW(nint pObj, int newVal);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_lastAppendedMimeW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_lastAppendedMimeW(nint pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_lastCommandW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_lastCommandW(nint pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_lastErrorHtmlW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_lastErrorHtmlW(nint pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_lastErrorTextW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_lastErrorTextW(nint pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_lastErrorXmlW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_lastErrorXmlW(nint pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_lastIntermediateResponseW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_lastIntermediateResponseW(nint pObj);

        /// <summary>
        /// LastMethodSuccess is one of the few result-style values that also has a put entry, so
        /// the property below is writable.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_getLastMethodSuccessW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_getLastMethodSuccessW(nint pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_putLastMethodSuccessW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkImapU_putLastMethodSuccessW(nint pObj, int newVal);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_lastResponseW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_lastResponseW(nint pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_lastResponseCodeW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_lastResponseCodeW(nint pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_loggedInUserW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_loggedInUserW(nint pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_getNumMessagesW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_getNumMessagesW(nint pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_getPeekModeW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_getPeekModeW(nint pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_putPeekModeW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkImapU_putPeekModeW(nint pObj, int newVal);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_getPercentDoneScaleW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_getPercentDoneScaleW(nint pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_putPercentDoneScaleW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkImapU_putPercentDoneScaleW(nint pObj, int newVal);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_getPortW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_getPortW(nint pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_putPortW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkImapU_putPortW(nint pObj, int newVal);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_getPreferIpv6W", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_getPreferIpv6W(nint pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_putPreferIpv6W", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkImapU_putPreferIpv6W(nint pObj, int newVal);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_getReadTimeoutW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_getReadTimeoutW(nint pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_putReadTimeoutW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkImapU_putReadTimeoutW(nint pObj, int newVal);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_getRequireSslCertVerifyW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_getRequireSslCertVerifyW(nint pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_putRequireSslCertVerifyW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkImapU_putRequireSslCertVerifyW(nint pObj, int newVal);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_searchCharsetW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_searchCharsetW(nint pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_putSearchCharsetW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkImapU_putSearchCharsetW(nint pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string newVal);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_selectedMailboxW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_selectedMailboxW(nint pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_getSendBufferSizeW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_getSendBufferSizeW(nint pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_putSendBufferSizeW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkImapU_putSendBufferSizeW(nint pObj, int newVal);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_separatorCharW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_separatorCharW(nint pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_putSeparatorCharW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkImapU_putSeparatorCharW(nint pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string newVal);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_sessionLogW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_sessionLogW(nint pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_socksHostnameW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_socksHostnameW(nint pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_putSocksHostnameW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkImapU_putSocksHostnameW(nint pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string newVal);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_socksPasswordW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_socksPasswordW(nint pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_putSocksPasswordW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkImapU_putSocksPasswordW(nint pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string newVal);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_getSocksPortW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_getSocksPortW(nint pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_putSocksPortW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkImapU_putSocksPortW(nint pObj, int newVal);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_socksUsernameW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_socksUsernameW(nint pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_putSocksUsernameW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkImapU_putSocksUsernameW(nint pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string newVal);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_getSocksVersionW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_getSocksVersionW(nint pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_putSocksVersionW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkImapU_putSocksVersionW(nint pObj, int newVal);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_getSoRcvBufW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_getSoRcvBufW(nint pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_putSoRcvBufW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkImapU_putSoRcvBufW(nint pObj, int newVal);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_getSoSndBufW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_getSoSndBufW(nint pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_putSoSndBufW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkImapU_putSoSndBufW(nint pObj, int newVal);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_getSslW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_getSslW(nint pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_putSslW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkImapU_putSslW(nint pObj, int newVal);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_sslAllowedCiphersW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_sslAllowedCiphersW(nint pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_putSslAllowedCiphersW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkImapU_putSslAllowedCiphersW(nint pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string newVal);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_sslProtocolW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_sslProtocolW(nint pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_putSslProtocolW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkImapU_putSslProtocolW(nint pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string newVal);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_getSslServerCertVerifiedW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_getSslServerCertVerifiedW(nint pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_getStartTlsW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_getStartTlsW(nint pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_putStartTlsW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkImapU_putStartTlsW(nint pObj, int newVal);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_tlsCipherSuiteW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_tlsCipherSuiteW(nint pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_tlsPinSetW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_tlsPinSetW(nint pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_putTlsPinSetW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkImapU_putTlsPinSetW(nint pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string newVal);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_tlsVersionW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_tlsVersionW(nint pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_getUidNextW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_getUidNextW(nint pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_getUidValidityW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_getUidValidityW(nint pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_uncommonOptionsW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_uncommonOptionsW(nint pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_putUncommonOptionsW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkImapU_putUncommonOptionsW(nint pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string newVal);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_getVerboseLoggingW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_getVerboseLoggingW(nint pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_putVerboseLoggingW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkImapU_putVerboseLoggingW(nint pObj, int newVal);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_versionW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_versionW(nint pObj);

        /// <summary>
        /// pfxBytes is the handle of a byte-data object that AddPfxSourceData builds, not a
        /// marshalled array. The bytes therefore cross as an object the native side reads, and
        /// pfxPassword goes as a separate UTF-16 pointer.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_AddPfxSourceDataW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_AddPfxSourceDataW(nint pObj, nint pfxBytes, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string pfxPassword);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_AddPfxSourceFileW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_AddPfxSourceFileW(nint pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string pfxFilePath, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string pfxPassword);

        /// <summary>
        /// Object arguments such as email arrive as the native handle of the managed wrapper, taken
        /// from getImpl, or as zero when the caller passed null.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_AppendMailW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_AppendMailW(nint pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string mailbox, nint email);

        /// <summary>
        /// Async entry points return a handle to a native task object instead of a status int. The
        /// wrappers treat zero as no task and return null.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_AppendMailAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_AppendMailAsyncW(nint pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string mailbox, nint email);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_AppendMimeW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_AppendMimeW(nint pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string mailbox, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string mimeText);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_AppendMimeAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_AppendMimeAsyncW(nint pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string mailbox, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string mimeText);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_AppendMimeWithDateStrW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_AppendMimeWithDateStrW(nint pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string mailbox, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string mimeText, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string internalDateStr);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_AppendMimeWithDateStrAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_AppendMimeWithDateStrAsyncW(nint pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string mailbox, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string mimeText, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string internalDateStr);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_AppendMimeWithFlagsW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_AppendMimeWithFlagsW(nint pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string mailbox, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string mimeText, int seen, int flagged, int answered, int draft);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_AppendMimeWithFlagsAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_AppendMimeWithFlagsAsyncW(nint pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string mailbox, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string mimeText, int seen, int flagged, int answered, int draft);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_AppendMimeWithFlagsSbW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_AppendMimeWithFlagsSbW(nint pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string mailbox, nint sbMime, int seen, int flagged, int answered, int draft);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_AppendMimeWithFlagsSbAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_AppendMimeWithFlagsSbAsyncW(nint pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string mailbox, nint sbMime, int seen, int flagged, int answered, int draft);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_capabilityW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_capabilityW(nint pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_CapabilityAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_CapabilityAsyncW(nint pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_CheckConnectionW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_CheckConnectionW(nint pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_CheckForNewEmailW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_CheckForNewEmailW(nint pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_CheckForNewEmailAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_CheckForNewEmailAsyncW(nint pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_ClearSessionLogW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkImapU_ClearSessionLogW(nint pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_CloseMailboxW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_CloseMailboxW(nint pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string mailbox);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_CloseMailboxAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_CloseMailboxAsyncW(nint pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string mailbox);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_ConnectW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_ConnectW(nint pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string domainName);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_ConnectAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_ConnectAsyncW(nint pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string domainName);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_CopyW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_CopyW(nint pObj, int msgId, int bUid, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string copyToMailbox);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_CopyAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_CopyAsyncW(nint pObj, int msgId, int bUid, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string copyToMailbox);

        /// <summary>
        /// messageSet is a handle to a MessageSet object owned by the caller. The native side works
        /// on that object directly rather than on a copy of its contents.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_CopyMultipleW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_CopyMultipleW(nint pObj, nint messageSet, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string copyToMailbox);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_CopyMultipleAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_CopyMultipleAsyncW(nint pObj, nint messageSet, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string copyToMailbox);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_CopySequenceW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_CopySequenceW(nint pObj, int startSeqNum, int count, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string copyToMailbox);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_CopySequenceAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_CopySequenceAsyncW(nint pObj, int startSeqNum, int count, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string copyToMailbox);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_CreateMailboxW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_CreateMailboxW(nint pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string mailbox);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_CreateMailboxAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_CreateMailboxAsyncW(nint pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string mailbox);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_DeleteMailboxW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_DeleteMailboxW(nint pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string mailbox);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_DeleteMailboxAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_DeleteMailboxAsyncW(nint pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string mailbox);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_DisconnectW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_DisconnectW(nint pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_DisconnectAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_DisconnectAsyncW(nint pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_ExamineMailboxW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_ExamineMailboxW(nint pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string mailbox);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_ExamineMailboxAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_ExamineMailboxAsyncW(nint pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string mailbox);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_ExpungeW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_ExpungeW(nint pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_ExpungeAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_ExpungeAsyncW(nint pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_ExpungeAndCloseW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_ExpungeAndCloseW(nint pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_ExpungeAndCloseAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_ExpungeAndCloseAsyncW(nint pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_FetchAttachmentW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_FetchAttachmentW(nint pObj, nint emailObject, int attachmentIndex, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string saveToPath);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_FetchAttachmentAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_FetchAttachmentAsyncW(nint pObj, nint emailObject, int attachmentIndex, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string saveToPath);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_FetchAttachmentBdW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_FetchAttachmentBdW(nint pObj, nint email, int attachmentIndex, nint binData);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_FetchAttachmentBdAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_FetchAttachmentBdAsyncW(nint pObj, nint email, int attachmentIndex, nint binData);

        /// <summary>
        /// pRetVal is an output byte-data handle that the native side fills. The int status travels
        /// separately from the bytes.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_FetchAttachmentBytesW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_FetchAttachmentBytesW(nint pObj, nint email, int attachIndex, nint pRetVal);

        /// <summary>
        /// The async form takes no output buffer because the bytes come from the task later, not
        /// from this call.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_FetchAttachmentBytesAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_FetchAttachmentBytesAsyncW(nint pObj, nint email, int attachIndex);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_FetchAttachmentSbW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_FetchAttachmentSbW(nint pObj, nint email, int attachmentIndex, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string charset, nint sb);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_FetchAttachmentSbAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_FetchAttachmentSbAsyncW(nint pObj, nint email, int attachmentIndex, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string charset, nint sb);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_fetchAttachmentStringW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_fetchAttachmentStringW(nint pObj, nint emailObject, int attachmentIndex, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string charset);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_FetchAttachmentStringAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_FetchAttachmentStringAsyncW(nint pObj, nint emailObject, int attachmentIndex, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string charset);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_FetchBundleW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_FetchBundleW(nint pObj, nint messageSet);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_FetchBundleAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_FetchBundleAsyncW(nint pObj, nint messageSet);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_FetchBundleAsMimeW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_FetchBundleAsMimeW(nint pObj, nint messageSet);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_FetchBundleAsMimeAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_FetchBundleAsMimeAsyncW(nint pObj, nint messageSet);

        /// <summary>
        /// failedSet and fetchedSet are handles to the caller's MessageSet objects, so anything the
        /// native call does to them is visible through those same managed wrappers after it
        /// returns.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_FetchChunkW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_FetchChunkW(nint pObj, int startSeqNum, int count, nint failedSet, nint fetchedSet);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_FetchChunkAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_FetchChunkAsyncW(nint pObj, int startSeqNum, int count, nint failedSet, nint fetchedSet);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_fetchFlagsW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_fetchFlagsW(nint pObj, int msgId, int bUid);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_FetchFlagsAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_FetchFlagsAsyncW(nint pObj, int msgId, int bUid);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_FetchHeadersW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_FetchHeadersW(nint pObj, nint messageSet);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_FetchHeadersAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_FetchHeadersAsyncW(nint pObj, nint messageSet);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_FetchSequenceW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_FetchSequenceW(nint pObj, int startSeqNum, int numMessages);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_FetchSequenceAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_FetchSequenceAsyncW(nint pObj, int startSeqNum, int numMessages);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_FetchSequenceAsMimeW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_FetchSequenceAsMimeW(nint pObj, int startSeqNum, int numMessages);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_FetchSequenceAsMimeAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_FetchSequenceAsMimeAsyncW(nint pObj, int startSeqNum, int numMessages);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_FetchSequenceHeadersW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_FetchSequenceHeadersW(nint pObj, int startSeqNum, int numMessages);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_FetchSequenceHeadersAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_FetchSequenceHeadersAsyncW(nint pObj, int startSeqNum, int numMessages);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_FetchSingleW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_FetchSingleW(nint pObj, int msgId, int bUid);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_FetchSingleAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_FetchSingleAsyncW(nint pObj, int msgId, int bUid);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_fetchSingleAsMimeW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_fetchSingleAsMimeW(nint pObj, int msgId, int bUid);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_FetchSingleAsMimeAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_FetchSingleAsMimeAsyncW(nint pObj, int msgId, int bUid);

        /// <summary>
        /// Methods ending in Sb or Bd receive a handle to a caller-owned container, and the native
        /// call writes into it. The int result only signals success.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_FetchSingleAsMimeSbW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_FetchSingleAsMimeSbW(nint pObj, int msgId, int bUid, nint sbMime);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_FetchSingleAsMimeSbAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_FetchSingleAsMimeSbAsyncW(nint pObj, int msgId, int bUid, nint sbMime);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_FetchSingleBdW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_FetchSingleBdW(nint pObj, int msgId, int bUid, nint mimeData);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_FetchSingleBdAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_FetchSingleBdAsyncW(nint pObj, int msgId, int bUid, nint mimeData);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_FetchSingleHeaderW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_FetchSingleHeaderW(nint pObj, int msgId, int bUid);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_FetchSingleHeaderAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_FetchSingleHeaderAsyncW(nint pObj, int msgId, int bUid);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_fetchSingleHeaderAsMimeW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_fetchSingleHeaderAsMimeW(nint pObj, int msgId, int bUID);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_FetchSingleHeaderAsMimeAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_FetchSingleHeaderAsMimeAsyncW(nint pObj, int msgId, int bUID);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_GetAllUidsW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_GetAllUidsW(nint pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_GetAllUidsAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_GetAllUidsAsyncW(nint pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_getMailAttachFilenameW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_getMailAttachFilenameW(nint pObj, nint email, int attachIndex);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_GetMailAttachSizeW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_GetMailAttachSizeW(nint pObj, nint email, int attachIndex);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_getMailboxStatusW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_getMailboxStatusW(nint pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string mailbox);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_GetMailboxStatusAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_GetMailboxStatusAsyncW(nint pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string mailbox);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_GetMailFlagW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_GetMailFlagW(nint pObj, nint email, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string flagName);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_GetMailNumAttachW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_GetMailNumAttachW(nint pObj, nint email);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_GetMailSizeW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_GetMailSizeW(nint pObj, nint email);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_getQuotaW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_getQuotaW(nint pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string quotaRoot);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_GetQuotaAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_GetQuotaAsyncW(nint pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string quotaRoot);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_getQuotaRootW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_getQuotaRootW(nint pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string mailboxName);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_GetQuotaRootAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_GetQuotaRootAsyncW(nint pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string mailboxName);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_GetSslServerCertW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_GetSslServerCertW(nint pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_HasCapabilityW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_HasCapabilityW(nint pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string name, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string capabilityResponse);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_idleCheckW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_idleCheckW(nint pObj, int timeoutMs);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_IdleCheckAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_IdleCheckAsyncW(nint pObj, int timeoutMs);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_IdleDoneW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_IdleDoneW(nint pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_IdleDoneAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_IdleDoneAsyncW(nint pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_IdleStartW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_IdleStartW(nint pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_IdleStartAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_IdleStartAsyncW(nint pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_IsConnectedW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_IsConnectedW(nint pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_IsLoggedInW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_IsLoggedInW(nint pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_IsUnlockedW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_IsUnlockedW(nint pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_ListMailboxesW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_ListMailboxesW(nint pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string reference, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string wildcardedMailbox);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_ListMailboxesAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_ListMailboxesAsyncW(nint pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string reference, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string wildcardedMailbox);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_ListSubscribedW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_ListSubscribedW(nint pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string reference, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string wildcardedMailbox);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_ListSubscribedAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_ListSubscribedAsyncW(nint pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string reference, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string wildcardedMailbox);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_LoadTaskCallerW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_LoadTaskCallerW(nint pObj, nint task);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_LoginW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_LoginW(nint pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string loginName, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string password);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_LoginAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_LoginAsyncW(nint pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string loginName, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string password);

        /// <summary>
        /// Both credentials travel as handles of SecureString wrappers, so no UTF-16 copy of them
        /// is marshalled by this declaration.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_LoginSecureW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_LoginSecureW(nint pObj, nint loginName, nint password);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_LoginSecureAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_LoginSecureAsyncW(nint pObj, nint loginName, nint password);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_LogoutW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_LogoutW(nint pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_LogoutAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_LogoutAsyncW(nint pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_MoveMessagesW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_MoveMessagesW(nint pObj, nint messageSet, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string destFolder);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_MoveMessagesAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_MoveMessagesAsyncW(nint pObj, nint messageSet, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string destFolder);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_NoopW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_NoopW(nint pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_NoopAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_NoopAsyncW(nint pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_RefetchMailFlagsW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_RefetchMailFlagsW(nint pObj, nint email);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_RefetchMailFlagsAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_RefetchMailFlagsAsyncW(nint pObj, nint email);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_RenameMailboxW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_RenameMailboxW(nint pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string fromMailbox, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string toMailbox);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_RenameMailboxAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_RenameMailboxAsyncW(nint pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string fromMailbox, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string toMailbox);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_SaveLastErrorW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_SaveLastErrorW(nint pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string path);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_SearchW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_SearchW(nint pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string criteria, int bUid);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_SearchAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_SearchAsyncW(nint pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string criteria, int bUid);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_SelectMailboxW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_SelectMailboxW(nint pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string mailbox);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_SelectMailboxAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_SelectMailboxAsyncW(nint pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string mailbox);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_sendRawCommandW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_sendRawCommandW(nint pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string cmd);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_SendRawCommandAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_SendRawCommandAsyncW(nint pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string cmd);

        /// <summary>
        /// The command goes in as a UTF-16 string, while the reply comes back through the pRetVal
        /// byte-data handle rather than as text.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_SendRawCommandBW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_SendRawCommandBW(nint pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string cmd, nint pRetVal);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_SendRawCommandBAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_SendRawCommandBAsyncW(nint pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string cmd);

        /// <summary>
        /// The command and the reply are both byte-data handles, so this path carries raw bytes in
        /// both directions without any string marshalling.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_SendRawCommandCW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_SendRawCommandCW(nint pObj, nint cmd, nint pRetVal);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_SendRawCommandCAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_SendRawCommandCAsyncW(nint pObj, nint cmd);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_SetCSPW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_SetCSPW(nint pObj, nint csp);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_SetDecryptCertW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_SetDecryptCertW(nint pObj, nint cert);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_SetDecryptCert2W", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_SetDecryptCert2W(nint pObj, nint cert, nint key);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_SetFlagW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_SetFlagW(nint pObj, int msgId, int bUid, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string flagName, int value);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_SetFlagAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_SetFlagAsyncW(nint pObj, int msgId, int bUid, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string flagName, int value);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_SetFlagsW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_SetFlagsW(nint pObj, nint messageSet, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string flagName, int value);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_SetFlagsAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_SetFlagsAsyncW(nint pObj, nint messageSet, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string flagName, int value);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_SetMailFlagW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_SetMailFlagW(nint pObj, nint email, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string flagName, int value);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_SetMailFlagAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_SetMailFlagAsyncW(nint pObj, nint email, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string flagName, int value);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_SetQuotaW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_SetQuotaW(nint pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string quotaRoot, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string resource, int quota);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_SetQuotaAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_SetQuotaAsyncW(nint pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string quotaRoot, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string resource, int quota);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_SetSslClientCertW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_SetSslClientCertW(nint pObj, nint cert);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_SetSslClientCertPemW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_SetSslClientCertPemW(nint pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string pemDataOrFilename, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string pemPassword);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_SetSslClientCertPfxW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_SetSslClientCertPfxW(nint pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string pfxFilename, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string pfxPassword);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_SortW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_SortW(nint pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string sortCriteria, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string charset, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string searchCriteria, int bUid);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_SortAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_SortAsyncW(nint pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string sortCriteria, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string charset, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string searchCriteria, int bUid);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_SshAuthenticatePkW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_SshAuthenticatePkW(nint pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string sshLogin, nint privateKey);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_SshAuthenticatePkAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_SshAuthenticatePkAsyncW(nint pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string sshLogin, nint privateKey);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_SshAuthenticatePwW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_SshAuthenticatePwW(nint pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string sshLogin, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string sshPassword);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_SshAuthenticatePwAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_SshAuthenticatePwAsyncW(nint pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string sshLogin, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string sshPassword);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_SshCloseTunnelW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_SshCloseTunnelW(nint pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_SshCloseTunnelAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_SshCloseTunnelAsyncW(nint pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_SshOpenTunnelW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_SshOpenTunnelW(nint pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string sshHostname, int sshPort);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_SshOpenTunnelAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_SshOpenTunnelAsyncW(nint pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string sshHostname, int sshPort);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_StoreFlagsW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_StoreFlagsW(nint pObj, int msgId, int bUid, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string flagNames, int value);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_StoreFlagsAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_StoreFlagsAsyncW(nint pObj, int msgId, int bUid, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string flagNames, int value);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_SubscribeW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_SubscribeW(nint pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string mailbox);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_SubscribeAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_SubscribeAsyncW(nint pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string mailbox);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_ThreadCmdW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_ThreadCmdW(nint pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string threadAlg, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string charset, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string searchCriteria, int bUid);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_ThreadCmdAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_ThreadCmdAsyncW(nint pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string threadAlg, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string charset, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string searchCriteria, int bUid);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_UnlockComponentW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_UnlockComponentW(nint pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string unlockCode);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_UnsubscribeW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_UnsubscribeW(nint pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string mailbox);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_UnsubscribeAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkImapU_UnsubscribeAsyncW(nint pObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string mailbox);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_UseCertVaultW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_UseCertVaultW(nint pObj, nint vault);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_UseSshW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_UseSshW(nint pObj, nint ssh);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_UseSshTunnelW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkImapU_UseSshTunnelW(nint pObj, nint tunnel);

        /// <summary>
        /// The delegate parameter is turned into a native function pointer when the call is made,
        /// following the parameter marshalling declared on each delegate type below.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_setFnAbortCheckW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkImapU_setFnAbortCheckW(nint pObj, AbortCheck delegateFn);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_setFnPercentDoneW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkImapU_setFnPercentDoneW(nint pObj, PercentDone delegateFn);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_setFnProgressInfoW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkImapU_setFnProgressInfoW(nint pObj, ProgressInfo delegateFn);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_setFnTaskIdCompletedW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkImapU_setFnTaskIdCompletedW(nint pObj, TaskIdCompleted delegateFn);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkImapU_setFnTextDataW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkImapU_setFnTextDataW(nint pObj, TextData delegateFn);
        /// <summary>
        /// Creates a new native object that this wrapper owns from the start.
        /// </summary>
        public Imap()
        {
            // Create2W returns the handle that every later member passes to native code.
            m_pObj = CkImapU_Create2W(1);
            // Marks the handle as owned so that disposeUnmanaged releases it. Without this line,
            // the field initializer's false would leave the native object unreleased.
            m_needDisposal = true;
        }

        /// <summary>
        /// Adopts an existing native object by pointer. Because m_needDisposal becomes true, this
        /// wrapper takes over releasing it, so the same pointer must not also be released elsewhere
        /// or adopted by a second wrapper.
        /// </summary>
        public Imap(nint p)
        {
            // This object was instantiated internally.
            // An instance of the C++ object was already created.
            // The argument p is a void* pointer to the internal C++ object.

            m_pObj = p;
            m_needDisposal = true;
            // Passes the adopted handle to the native setup entry point. Only this adopting path
            // calls it; the parameterless constructor does not.
            CkImapU_setupReturnedObjCb(m_pObj);
        }

        /// <summary>
        /// Releases the native object at most once per wrapper, no matter how many times it is
        /// called in sequence.
        /// </summary>
        protected override void disposeUnmanaged()
        {
            // On a second call, or on a finalizer run after an explicit disposal, the flag is
            // already false and nothing happens.
            if (m_needDisposal)
            {
                // The flag is cleared before the native call, so even if DisposeW throws, a later
                // call will not try to release the same handle again.
                m_needDisposal = false;
                // The handle is copied and the field zeroed before release. getImpl and every
                // later member call then see zero instead of a pointer to freed native memory.
                nint objTmp = m_pObj;
                m_pObj = System.IntPtr.Zero;
                CkImapU_DisposeW(objTmp);
            }
        }

        /// <summary>
        /// Runs on the finalizer thread if the wrapper is collected without being disposed. It
        /// shares the flag with explicit disposal, so a wrapper that was already disposed does
        /// nothing here.
        /// </summary>
        ~Imap()
        {
            disposeUnmanaged();
        }

        /// <summary>
        /// Returns the raw handle so that code passing this object to native calls can use it, in
        /// the same way this class calls getImpl on Email and MessageSet. It returns zero after
        /// disposal.
        /// </summary>
        public nint getImpl() { return m_pObj; }

        /// <summary>
        /// Registers a managed delegate as a native function pointer. The marshalled pointer stays
        /// valid only while the delegate is reachable, so the wrapper keeps callbackObj in a field.
        /// </summary>
        public void setAbortCheckCb(AbortCheck callbackObj)
        {
            // The field is assigned before the native registration, so the delegate is already
            // reachable when native code first holds its pointer. A later call replaces the stored
            // delegate and its registration together.
            m_abortCheckCb = callbackObj;
            CkImapU_setFnAbortCheckW(m_pObj, callbackObj);
        }

        public void setPercentDoneCb(PercentDone callbackObj)
        {
            // Storing null here and registering null clears the managed reference; a null delegate
            // marshals as a null function pointer.
            m_percentDoneCb = callbackObj;
            CkImapU_setFnPercentDoneW(m_pObj, callbackObj);
        }

        public void setProgressInfoCb(ProgressInfo callbackObj)
        {
            // As with the other setters, a later call overwrites both the field and the native
            // registration, so only the most recent delegate stays reachable.
            m_progressInfoCb = callbackObj;
            CkImapU_setFnProgressInfoW(m_pObj, callbackObj);
        }

        /// <summary>
        /// Completion callbacks for async Tasks can arrive on another thread after this call
        /// returns.
        /// </summary>
        public void setTaskIdCompletedCb(TaskIdCompleted callbackObj)
        {
            // The field is the only managed reference that remains once the caller's own variable
            // goes out of scope, which matters because completion can arrive long after this
            // method returns.
            m_taskIdCompletedCb = callbackObj;
            CkImapU_setFnTaskIdCompletedW(m_pObj, callbackObj);
        }

        public void setTextDataCb(TextData callbackObj)
        {
            // Same keep-alive pattern as the other four setters: the field first, then the native
            // registration.
            m_textDataCb = callbackObj;
            CkImapU_setFnTextDataW(m_pObj, callbackObj);
        }

        /// <summary>
        /// Native code calls this with a pointer to a 4-byte BOOL. C# requires the handler to
        /// assign abort on every path, and true is written back as a nonzero value.
        /// </summary>
        public delegate void AbortCheck([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Bool)] out bool abort);

        /// <summary>
        /// pctDone arrives as a plain 32-bit int. abort is an out BOOL of the same 4-byte form as
        /// in AbortCheck, so the handler must set it on every path.
        /// </summary>
        public delegate void PercentDone([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] int pctDone, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Bool)] out bool abort);

        /// <summary>
        /// Both arguments arrive as UTF-16 pointers that the marshaller turns into managed strings
        /// before the handler runs, so the handler never touches native memory.
        /// </summary>
        public delegate void ProgressInfo([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string name, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string value);

        /// <summary>
        /// The task id is the only argument, passed as a default-marshalled int with no pointer to
        /// manage.
        /// </summary>
        public delegate void TaskIdCompleted(int taskId);

        /// <summary>
        /// data is converted from a UTF-16 pointer into a managed string for each call.
        /// </summary>
        public delegate void TextData([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string data);

        /// <summary>
        /// Starts false, and a constructor sets it to true. Field initializers run before
        /// constructor bodies, so the constructors' value is the one that stays.
        /// </summary>
        private bool m_needDisposal = false;
        /// <summary>
        /// These five delegate fields exist only to keep registered callbacks reachable. Nothing in
        /// the class reads them back.
        /// </summary>
        private AbortCheck m_abortCheckCb;
        private PercentDone m_percentDoneCb;
        private ProgressInfo m_progressInfoCb;
        private TaskIdCompleted m_taskIdCompletedCb;
        private TextData m_textDataCb;



        // Property: AbortCurrent
        public bool AbortCurrent
        {
            // Reads the native int flag. Any nonzero value, not only 1, reads as true, so a stored
            // 2 or -1 both give true.
            get { return CkImapU_getAbortCurrentW(m_pObj) != 0; }
    
            // Writes exactly 1 for true and 0 for false, so this setter never sends any other
            // value to the native side.
            set { CkImapU_putAbortCurrentW(m_pObj, value ? 1 : 0); }
        }


        // Property: AppendSeen
        public bool AppendSeen
        {
            // Uses the same int convention as every boolean here: native 0 gives false, and
            // anything else gives true.
            get { return CkImapU_getAppendSeenW(m_pObj) != 0; }
    
            // Converts before the call because the extern takes int; for example, AppendSeen =
            // true sends 1.
            set { CkImapU_putAppendSeenW(m_pObj, value ? 1 : 0); }
        }


        // Property: AppendUid
        public int AppendUid
        {
            // Read-only: no put entry exists, so no setter is offered.
            get {
                // The int is returned unchanged; the wrapper treats no zero or negative value as
                // special.
                int result = CkImapU_getAppendUidW(m_pObj);
                return result;
            }
        }


        // Property: AuthMethod
        public string AuthMethod
        {
            // Each read calls native code again rather than caching, and the returned pointer is
            // decoded by the inherited ckFromUni.
            get { return ckFromUni(CkImapU_authMethodW(m_pObj)); }
    
            // value passes through unchecked, so any string, including an empty one, reaches
            // native code as given.
            set { CkImapU_putAuthMethodW(m_pObj, value); }
        }


        // Property: AuthzId
        public string AuthzId
        {
            // Read through a fresh native call on each access, and decoded from the returned
            // UTF-16 pointer by ckFromUni.
            get { return ckFromUni(CkImapU_authzIdW(m_pObj)); }
    
            // The wrapper does no trimming or validation; null is marshalled as a null pointer.
            set { CkImapU_putAuthzIdW(m_pObj, value); }
        }


        // Property: AutoDownloadAttachments
        public bool AutoDownloadAttachments
        {
            // Native nonzero maps to true. Reading this does not change the native state.
            get { return CkImapU_getAutoDownloadAttachmentsW(m_pObj) != 0; }
    
            // true sends 1 and false sends 0 to the native setter.
            set { CkImapU_putAutoDownloadAttachmentsW(m_pObj, value ? 1 : 0); }
        }


        // Property: AutoFix
        public bool AutoFix
        {
            // Boolean read with the same zero test used for the other flags.
            get { return CkImapU_getAutoFixW(m_pObj) != 0; }
    
            // Converted to 1 or 0 before the call, because the extern has no bool parameter.
            set { CkImapU_putAutoFixW(m_pObj, value ? 1 : 0); }
        }


        // Property: ClientIpAddress
        public string ClientIpAddress
        {
            // The returned pointer goes through ckFromUni; the wrapper does not parse the text as
            // an address.
            get { return ckFromUni(CkImapU_clientIpAddressW(m_pObj)); }
    
            // The string is forwarded as typed; the wrapper does not check its format.
            set { CkImapU_putClientIpAddressW(m_pObj, value); }
        }


        // Property: ConnectedToHost
        public string ConnectedToHost
        {
            // Read-only text that has no put entry, so callers can only observe it.
            get { return ckFromUni(CkImapU_connectedToHostW(m_pObj)); }
        }


        // Property: ConnectTimeout
        public int ConnectTimeout
        {
            // Integer getter that passes the native int straight through.
            get {
                // No unit conversion happens here, so whatever the native side stores is what the
                // caller sees.
                int result = CkImapU_getConnectTimeoutW(m_pObj);
                return result;
            }
    
            // The wrapper applies no range check, so 0 or a negative number reaches native code
            // unchanged.
            set { CkImapU_putConnectTimeoutW(m_pObj, value); }
        }


        // Property: DebugLogFilePath
        public string DebugLogFilePath
        {
            // Decoded from the native UTF-16 pointer on every read.
            get { return ckFromUni(CkImapU_debugLogFilePathW(m_pObj)); }
    
            // The path string is forwarded as typed, so a relative path is resolved by native code
            // rather than by the wrapper.
            set { CkImapU_putDebugLogFilePathW(m_pObj, value); }
        }


        // Property: Domain
        public string Domain
        {
            // String read that follows the same nint-then-ckFromUni route as the other text
            // properties.
            get { return ckFromUni(CkImapU_domainW(m_pObj)); }
    
            // Forwarded without checks; assigning null sends a null pointer.
            set { CkImapU_putDomainW(m_pObj, value); }
        }


        // Property: HeartbeatMs
        public int HeartbeatMs
        {
            // Native int returned unchanged, with no clamping.
            get {
                int result = CkImapU_getHeartbeatMsW(m_pObj);
                return result;
            }
    
            // Any int is accepted; the wrapper does not reject 0 or negative values.
            set { CkImapU_putHeartbeatMsW(m_pObj, value); }
        }


        // Property: HttpProxyAuthMethod
        public string HttpProxyAuthMethod
        {
            // Text read back through ckFromUni from the native pointer.
            get { return ckFromUni(CkImapU_httpProxyAuthMethodW(m_pObj)); }
    
            // The name is sent as given, and the wrapper does not compare it with any fixed set of
            // values.
            set { CkImapU_putHttpProxyAuthMethodW(m_pObj, value); }
        }


        // Property: HttpProxyDomain
        public string HttpProxyDomain
        {
            // Same decoding path as the other string getters.
            get { return ckFromUni(CkImapU_httpProxyDomainW(m_pObj)); }
    
            // Forwarded unchanged as a UTF-16 pointer.
            set { CkImapU_putHttpProxyDomainW(m_pObj, value); }
        }


        // Property: HttpProxyHostname
        public string HttpProxyHostname
        {
            // The native pointer is decoded into a managed string on each access.
            get { return ckFromUni(CkImapU_httpProxyHostnameW(m_pObj)); }
    
            // The wrapper passes the host string as is, without DNS lookup or validation.
            set { CkImapU_putHttpProxyHostnameW(m_pObj, value); }
        }


        // Property: HttpProxyPassword
        public string HttpProxyPassword
        {
            // Returns the stored value as a plain managed string; the wrapper adds no masking.
            get { return ckFromUni(CkImapU_httpProxyPasswordW(m_pObj)); }
    
            // value is handed over as a UTF-16 pointer valid only during the call.
            set { CkImapU_putHttpProxyPasswordW(m_pObj, value); }
        }


        // Property: HttpProxyPort
        public int HttpProxyPort
        {
            // Integer read with no range check.
            get {
                // For example, a stored 0 reads back as 0; the wrapper substitutes no default.
                int result = CkImapU_getHttpProxyPortW(m_pObj);
                return result;
            }
    
            // No check that the number fits a port range, so 70000 would be forwarded unchanged.
            set { CkImapU_putHttpProxyPortW(m_pObj, value); }
        }


        // Property: HttpProxyUsername
        public string HttpProxyUsername
        {
            // Decoded through ckFromUni like the other string properties.
            get { return ckFromUni(CkImapU_httpProxyUsernameW(m_pObj)); }
    
            // Sent as a null-terminated UTF-16 string.
            set { CkImapU_putHttpProxyUsernameW(m_pObj, value); }
        }


        // Property: KeepSessionLog
        public bool KeepSessionLog
        {
            // Nonzero becomes true. SessionLog and ClearSessionLog are the related members that
            // read and clear the text.
            get { return CkImapU_getKeepSessionLogW(m_pObj) != 0; }
    
            // Writes 1 or 0, and nothing else is done on the managed side when this flag changes.
            set { CkImapU_putKeepSessionLogW(m_pObj, value ? 1 : 0); }
        }


        // Property: LastAppendedMime
        public string LastAppendedMime
        {
            // Read-only text decoded from a native pointer on every read, so it reflects the
            // native state at the time of the call.
            get { return ckFromUni(CkImapU_lastAppendedMimeW(m_pObj)); }
        }


        // Property: LastCommand
        public string LastCommand
        {
            // Read-only; each access asks the native object again instead of caching.
            get { return ckFromUni(CkImapU_lastCommandW(m_pObj)); }
        }


        // Property: LastErrorHtml
        public string LastErrorHtml
        {
            // Read-only text, decoded by ckFromUni without any HTML processing by the wrapper.
            get { return ckFromUni(CkImapU_lastErrorHtmlW(m_pObj)); }
        }


        // Property: LastErrorText
        public string LastErrorText
        {
            // Read-only text that the wrapper returns exactly as decoded from native memory.
            get { return ckFromUni(CkImapU_lastErrorTextW(m_pObj)); }
        }


        // Property: LastErrorXml
        public string LastErrorXml
        {
            // Read-only; the wrapper hands back the raw text and does not parse the XML.
            get { return ckFromUni(CkImapU_lastErrorXmlW(m_pObj)); }
        }


        // Property: LastIntermediateResponse
        public string LastIntermediateResponse
        {
            // Read-only string fetched fresh on every read.
            get { return ckFromUni(CkImapU_lastIntermediateResponseW(m_pObj)); }
        }


        // Property: LastMethodSuccess
        public bool LastMethodSuccess
        {
            // Reads the native success flag; nonzero gives true.
            get { return CkImapU_getLastMethodSuccessW(m_pObj) != 0; }
    
            // Writable, unlike most result-style values; this setter sends 1 or 0 through
            // putLastMethodSuccessW.
            set { CkImapU_putLastMethodSuccessW(m_pObj, value ? 1 : 0); }
        }


        // Property: LastResponse
        public string LastResponse
        {
            // Read-only text decoded from the native pointer.
            get { return ckFromUni(CkImapU_lastResponseW(m_pObj)); }
        }


        // Property: LastResponseCode
        public string LastResponseCode
        {
            // Read-only string; the wrapper does not turn it into a number or an enum.
            get { return ckFromUni(CkImapU_lastResponseCodeW(m_pObj)); }
        }


        // Property: LoggedInUser
        public string LoggedInUser
        {
            // Read-only string decoded on each access.
            get { return ckFromUni(CkImapU_loggedInUserW(m_pObj)); }
        }


        // Property: NumMessages
        public int NumMessages
        {
            // Read-only integer taken directly from the native getter.
            get {
                // Returned as is, so 0 reads as 0 and any value the native side reports passes
                // through.
                int result = CkImapU_getNumMessagesW(m_pObj);
                return result;
            }
        }


        // Property: PeekMode
        public bool PeekMode
        {
            // Boolean read with the usual nonzero-is-true rule.
            get { return CkImapU_getPeekModeW(m_pObj) != 0; }
    
            // true sends 1 and false sends 0.
            set { CkImapU_putPeekModeW(m_pObj, value ? 1 : 0); }
        }


        // Property: PercentDoneScale
        public int PercentDoneScale
        {
            // Integer getter with no scaling applied by the wrapper.
            get {
                // The value is returned unchanged; PercentDone callbacks receive their own int,
                // separate from this read.
                int result = CkImapU_getPercentDoneScaleW(m_pObj);
                return result;
            }
    
            // Any int is forwarded, and the wrapper performs no range check.
            set { CkImapU_putPercentDoneScaleW(m_pObj, value); }
        }


        // Property: Port
        public int Port
        {
            // The native int is returned directly.
            get {
                // A stored 993 reads back as 993; the wrapper adds no default and no mapping.
                int result = CkImapU_getPortW(m_pObj);
                return result;
            }
    
            // Sent unchanged, with no check for 0, negative values or values above 65535.
            set { CkImapU_putPortW(m_pObj, value); }
        }


        // Property: PreferIpv6
        public bool PreferIpv6
        {
            // Nonzero means true.
            get { return CkImapU_getPreferIpv6W(m_pObj) != 0; }
    
            // Converted to a 1 or 0 int before the native call.
            set { CkImapU_putPreferIpv6W(m_pObj, value ? 1 : 0); }
        }


        // Property: ReadTimeout
        public int ReadTimeout
        {
            // Integer passed straight through from native code.
            get {
                // No conversion between units happens in the wrapper.
                int result = CkImapU_getReadTimeoutW(m_pObj);
                return result;
            }
    
            // Forwarded without clamping, so 0 and negative numbers reach native code as given.
            set { CkImapU_putReadTimeoutW(m_pObj, value); }
        }


        // Property: RequireSslCertVerify
        public bool RequireSslCertVerify
        {
            // Boolean read; a native value of 2 would also read as true.
            get { return CkImapU_getRequireSslCertVerifyW(m_pObj) != 0; }
    
            // Writes 1 for true and 0 for false.
            set { CkImapU_putRequireSslCertVerifyW(m_pObj, value ? 1 : 0); }
        }


        // Property: SearchCharset
        public string SearchCharset
        {
            // Decoded from the native UTF-16 pointer.
            get { return ckFromUni(CkImapU_searchCharsetW(m_pObj)); }
    
            // The charset name is forwarded unchecked.
            set { CkImapU_putSearchCharsetW(m_pObj, value); }
        }


        // Property: SelectedMailbox
        public string SelectedMailbox
        {
            // Read-only text fetched from native code on each access, so it can differ between two
            // reads if a native call in between changed it.
            get { return ckFromUni(CkImapU_selectedMailboxW(m_pObj)); }
        }


        // Property: SendBufferSize
        public int SendBufferSize
        {
            // Integer passthrough getter.
            get {
                // The value comes back unchanged, with no validation or scaling.
                int result = CkImapU_getSendBufferSizeW(m_pObj);
                return result;
            }
    
            // No lower bound is enforced here, so 0 or a negative value goes to native code as
            // given.
            set { CkImapU_putSendBufferSizeW(m_pObj, value); }
        }


        // Property: SeparatorChar
        public string SeparatorChar
        {
            // Declared as a string, not a char, so the caller gets whatever text the native side
            // holds, including an empty string or several characters.
            get { return ckFromUni(CkImapU_separatorCharW(m_pObj)); }
    
            // A string of any length is forwarded. The wrapper does not enforce the single
            // character that the name suggests.
            set { CkImapU_putSeparatorCharW(m_pObj, value); }
        }


        // Property: SessionLog
        public string SessionLog
        {
            // Read-only text decoded on each read, which for a long log means a full conversion
            // every time it is accessed.
            get { return ckFromUni(CkImapU_sessionLogW(m_pObj)); }
        }


        // Property: SocksHostname
        public string SocksHostname
        {
            // String getter using ckFromUni.
            get { return ckFromUni(CkImapU_socksHostnameW(m_pObj)); }
    
            // Forwarded as UTF-16 without validation.
            set { CkImapU_putSocksHostnameW(m_pObj, value); }
        }


        // Property: SocksPassword
        public string SocksPassword
        {
            // Returns the stored text unmasked as a managed string.
            get { return ckFromUni(CkImapU_socksPasswordW(m_pObj)); }
    
            // Passed as a UTF-16 pointer valid only during the call.
            set { CkImapU_putSocksPasswordW(m_pObj, value); }
        }


        // Property: SocksPort
        public int SocksPort
        {
            // Integer passthrough.
            get {
                // Returned exactly as the native getter reports it.
                int result = CkImapU_getSocksPortW(m_pObj);
                return result;
            }
    
            // No range check is made before the value is forwarded.
            set { CkImapU_putSocksPortW(m_pObj, value); }
        }


        // Property: SocksUsername
        public string SocksUsername
        {
            // Decoded from the native string pointer.
            get { return ckFromUni(CkImapU_socksUsernameW(m_pObj)); }
    
            // Forwarded unchanged; null becomes a null pointer.
            set { CkImapU_putSocksUsernameW(m_pObj, value); }
        }


        // Property: SocksVersion
        public int SocksVersion
        {
            // Integer getter with no mapping of values.
            get {
                // For example, a stored 5 reads back as 5; the wrapper attaches no meaning to
                // specific numbers.
                int result = CkImapU_getSocksVersionW(m_pObj);
                return result;
            }
    
            // Any int is accepted, and the wrapper does not limit it to particular values.
            set { CkImapU_putSocksVersionW(m_pObj, value); }
        }


        // Property: SoRcvBuf
        public int SoRcvBuf
        {
            // Integer passthrough from native code.
            get {
                // No unit conversion happens.
                int result = CkImapU_getSoRcvBufW(m_pObj);
                return result;
            }
    
            // Forwarded unchanged, zero included.
            set { CkImapU_putSoRcvBufW(m_pObj, value); }
        }


        // Property: SoSndBuf
        public int SoSndBuf
        {
            // Integer read straight from native code.
            get {
                // Returned as is.
                int result = CkImapU_getSoSndBufW(m_pObj);
                return result;
            }
    
            // Forwarded unchanged, with no clamping.
            set { CkImapU_putSoSndBufW(m_pObj, value); }
        }


        // Property: Ssl
        public bool Ssl
        {
            // Boolean read; nonzero is true.
            get { return CkImapU_getSslW(m_pObj) != 0; }
    
            // Converted to 1 or 0.
            set { CkImapU_putSslW(m_pObj, value ? 1 : 0); }
        }


        // Property: SslAllowedCiphers
        public string SslAllowedCiphers
        {
            // Text decoded from the native pointer.
            get { return ckFromUni(CkImapU_sslAllowedCiphersW(m_pObj)); }
    
            // The list string is forwarded as typed; the wrapper does not split or check it.
            set { CkImapU_putSslAllowedCiphersW(m_pObj, value); }
        }


        // Property: SslProtocol
        public string SslProtocol
        {
            // String getter on the usual ckFromUni path.
            get { return ckFromUni(CkImapU_sslProtocolW(m_pObj)); }
    
            // Forwarded unchanged.
            set { CkImapU_putSslProtocolW(m_pObj, value); }
        }


        // Property: SslServerCertVerified
        public bool SslServerCertVerified
        {
            // Read-only boolean with the nonzero-is-true rule and no setter, because no put entry
            // exists.
            get { return CkImapU_getSslServerCertVerifiedW(m_pObj) != 0; }
        }


        // Property: StartTls
        public bool StartTls
        {
            // Boolean read.
            get { return CkImapU_getStartTlsW(m_pObj) != 0; }
    
            // true sends 1 and false sends 0.
            set { CkImapU_putStartTlsW(m_pObj, value ? 1 : 0); }
        }


        // Property: TlsCipherSuite
        public string TlsCipherSuite
        {
            // Read-only text decoded on each access.
            get { return ckFromUni(CkImapU_tlsCipherSuiteW(m_pObj)); }
        }


        // Property: TlsPinSet
        public string TlsPinSet
        {
            // String getter decoded via ckFromUni.
            get { return ckFromUni(CkImapU_tlsPinSetW(m_pObj)); }
    
            // Forwarded without parsing; the wrapper does not inspect the pin set format.
            set { CkImapU_putTlsPinSetW(m_pObj, value); }
        }


        // Property: TlsVersion
        public string TlsVersion
        {
            // Read-only string decoded fresh each time.
            get { return ckFromUni(CkImapU_tlsVersionW(m_pObj)); }
        }


        // Property: UidNext
        public int UidNext
        {
            // Read-only int with no setter.
            get {
                // Returned unchanged. An unsigned native value above int.MaxValue could only
                // appear here as negative, since the type is int.
                int result = CkImapU_getUidNextW(m_pObj);
                return result;
            }
        }


        // Property: UidValidity
        public int UidValidity
        {
            // Read-only int with no setter.
            get {
                // Passed through unchanged, under the same int range as UidNext.
                int result = CkImapU_getUidValidityW(m_pObj);
                return result;
            }
        }


        // Property: UncommonOptions
        public string UncommonOptions
        {
            // Decoded from the native pointer.
            get { return ckFromUni(CkImapU_uncommonOptionsW(m_pObj)); }
    
            // The option string is forwarded as typed; the wrapper does not split or validate it.
            set { CkImapU_putUncommonOptionsW(m_pObj, value); }
        }


        // Property: VerboseLogging
        public bool VerboseLogging
        {
            // Boolean read with the usual nonzero test.
            get { return CkImapU_getVerboseLoggingW(m_pObj) != 0; }
    
            // Sends 1 or 0.
            set { CkImapU_putVerboseLoggingW(m_pObj, value ? 1 : 0); }
        }


        // Property: Version
        public string Version
        {
            // Read-only text decoded on each access.
            get { return ckFromUni(CkImapU_versionW(m_pObj)); }
        }


        // method: AddPfxSourceData
        public bool AddPfxSourceData(byte[] pfxBytes, string pfxPassword)
        {
            // Creates a temporary native byte-data object to carry the array, because the extern
            // takes a handle rather than a byte[].
            nint byteData_pfxBytes = newCkByteData();
            // ckFromBytes loads the array into that object. The unmanaged block it returns must
            // stay alive until the native call finishes, which is why it is freed only afterwards.
            nint bytes_tempLifetime_pfxBytes = ckFromBytes(pfxBytes, byteData_pfxBytes);
        
            // Only the byte-data handle and the password cross here; pfxBytes itself is not
            // touched again after this call.
            int retIntVal = CkImapU_AddPfxSourceDataW(m_pObj, byteData_pfxBytes, pfxPassword);
            // Frees the temporary unmanaged block once native code is done with it. The nonzero
            // check skips freeing when ckFromBytes handed back no block.
            if (bytes_tempLifetime_pfxBytes != System.IntPtr.Zero) { System.Runtime.InteropServices.Marshal.FreeHGlobal(bytes_tempLifetime_pfxBytes); }
        
            // Releases the temporary byte-data object. The result int was already captured, so
            // releasing it before the return is fine.
            disposeCkByteData(byteData_pfxBytes);
            // Nonzero status means success, and any other value gives false.
            return (retIntVal != 0);
        }


        // method: AddPfxSourceFile
        public bool AddPfxSourceFile(string pfxFilePath, string pfxPassword)
        {
            // Both strings are marshalled as UTF-16. The wrapper does not check whether the file
            // exists before calling.
            int retIntVal = CkImapU_AddPfxSourceFileW(m_pObj, pfxFilePath, pfxPassword);
            // Returns only success or failure; the int is compared with zero.
            return (retIntVal != 0);
        }


        // method: AppendMail
        public bool AppendMail(string mailbox, Email email)
        {
            // A null email becomes a zero handle rather than a managed exception, so how a null
            // argument is handled is decided by native code.
            int retIntVal = CkImapU_AppendMailW(m_pObj, mailbox, email != null ? email.getImpl() : System.IntPtr.Zero);
            // The status int becomes a bool with the usual zero test.
            return (retIntVal != 0);
        }


        // method: AppendMailAsync
        public Task AppendMailAsync(string mailbox, Email email)
        {
            // Starts the operation and gets back a native task handle; the Email handle is passed
            // exactly as in AppendMail.
            nint retObj = CkImapU_AppendMailAsyncW(m_pObj, mailbox, email != null ? email.getImpl() : System.IntPtr.Zero);
            // A zero handle yields null instead of an exception, so callers must check the result
            // before using it as a Task.
            if (retObj == System.IntPtr.Zero) { return null; }
            else { return new Task(retObj); }
        }


        // method: AppendMime
        public bool AppendMime(string mailbox, string mimeText)
        {
            // mimeText is sent as one UTF-16 string, and the wrapper does not parse the MIME.
            int retIntVal = CkImapU_AppendMimeW(m_pObj, mailbox, mimeText);
            // Nonzero status gives true.
            return (retIntVal != 0);
        }


        // method: AppendMimeAsync
        public Task AppendMimeAsync(string mailbox, string mimeText)
        {
            // Same arguments as AppendMime, but a task handle comes back instead of a status.
            nint retObj = CkImapU_AppendMimeAsyncW(m_pObj, mailbox, mimeText);
            // Returns null when no task handle was produced; otherwise the handle is wrapped in
            // this namespace's Task type.
            if (retObj == System.IntPtr.Zero) { return null; }
            else { return new Task(retObj); }
        }


        // method: AppendMimeWithDateStr
        public bool AppendMimeWithDateStr(string mailbox, string mimeText, string internalDateStr)
        {
            // The date string is forwarded as typed; the wrapper does not parse or reformat it.
            int retIntVal = CkImapU_AppendMimeWithDateStrW(m_pObj, mailbox, mimeText, internalDateStr);
            // Returns success as a bool.
            return (retIntVal != 0);
        }


        // method: AppendMimeWithDateStrAsync
        public Task AppendMimeWithDateStrAsync(string mailbox, string mimeText, string internalDateStr)
        {
            // Async counterpart that takes the same three strings.
            nint retObj = CkImapU_AppendMimeWithDateStrAsyncW(m_pObj, mailbox, mimeText, internalDateStr);
            // Null is returned for a zero task handle.
            if (retObj == System.IntPtr.Zero) { return null; }
            else { return new Task(retObj); }
        }


        // method: AppendMimeWithFlags
        public bool AppendMimeWithFlags(string mailbox, string mimeText, bool seen, bool flagged, bool answered, bool draft)
        {
            // Each bool becomes its own 0/1 int in parameter order. For example, seen=true,
            // flagged=false, answered=false, draft=true sends 1, 0, 0, 1.
            int retIntVal = CkImapU_AppendMimeWithFlagsW(m_pObj, mailbox, mimeText, seen ? 1 : 0, flagged ? 1 : 0, answered ? 1 : 0, draft ? 1 : 0);
            // Returns success as a bool.
            return (retIntVal != 0);
        }


        // method: AppendMimeWithFlagsAsync
        public Task AppendMimeWithFlagsAsync(string mailbox, string mimeText, bool seen, bool flagged, bool answered, bool draft)
        {
            // Applies the same per-flag 0/1 conversion as the blocking form before the task is
            // created.
            nint retObj = CkImapU_AppendMimeWithFlagsAsyncW(m_pObj, mailbox, mimeText, seen ? 1 : 0, flagged ? 1 : 0, answered ? 1 : 0, draft ? 1 : 0);
            // A zero task handle gives null.
            if (retObj == System.IntPtr.Zero) { return null; }
            else { return new Task(retObj); }
        }


        // method: AppendMimeWithFlagsSb
        public bool AppendMimeWithFlagsSb(string mailbox, StringBuilder sbMime, bool seen, bool flagged, bool answered, bool draft)
        {
            // The MIME text comes from a StringBuilder wrapper's native handle rather than as a
            // marshalled string, so no UTF-16 copy of it is made here. A null builder sends zero.
            int retIntVal = CkImapU_AppendMimeWithFlagsSbW(m_pObj, mailbox, sbMime != null ? sbMime.getImpl() : System.IntPtr.Zero, seen ? 1 : 0, flagged ? 1 : 0, answered ? 1 : 0, draft ? 1 : 0);
            // Success as a bool.
            return (retIntVal != 0);
        }


        // method: AppendMimeWithFlagsSbAsync
        public Task AppendMimeWithFlagsSbAsync(string mailbox, StringBuilder sbMime, bool seen, bool flagged, bool answered, bool draft)
        {
            // The builder is passed by handle, so the caller's object is the one the task will
            // read.
            nint retObj = CkImapU_AppendMimeWithFlagsSbAsyncW(m_pObj, mailbox, sbMime != null ? sbMime.getImpl() : System.IntPtr.Zero, seen ? 1 : 0, flagged ? 1 : 0, answered ? 1 : 0, draft ? 1 : 0);
            // Null is returned when no task is created.
            if (retObj == System.IntPtr.Zero) { return null; }
            else { return new Task(retObj); }
        }


        // method: Capability
        public string Capability()
        {
            // The reply is returned as a native string pointer.
            nint retVal = CkImapU_capabilityW(m_pObj);
            // Decoded by ckFromUni; the wrapper does not split the reply into individual
            // capabilities. HasCapability below accepts this kind of text as its second argument.
            return ckFromUni(retVal);
        }


        // method: CapabilityAsync
        public Task CapabilityAsync()
        {
            // The task handle replaces the string result of the blocking form.
            nint retObj = CkImapU_CapabilityAsyncW(m_pObj);
            // A zero handle gives null.
            if (retObj == System.IntPtr.Zero) { return null; }
            else { return new Task(retObj); }
        }


        // method: CheckConnection
        public bool CheckConnection()
        {
            // Takes only the object handle and returns a status int.
            int retIntVal = CkImapU_CheckConnectionW(m_pObj);
            // Nonzero means true. No Async counterpart is declared for this method.
            return (retIntVal != 0);
        }


        // method: CheckForNewEmail
        public MessageSet CheckForNewEmail()
        {
            // Returns a handle to a new native MessageSet, or zero.
            nint retObj = CkImapU_CheckForNewEmailW(m_pObj);
            // Zero becomes null, so check for null before reading the set; otherwise the handle is
            // wrapped in a new MessageSet.
            if (retObj == System.IntPtr.Zero) { return null; }
            else { return new MessageSet(retObj); }
        }


        // method: CheckForNewEmailAsync
        public Task CheckForNewEmailAsync()
        {
            // Async form; its result is a task handle rather than a set.
            nint retObj = CkImapU_CheckForNewEmailAsyncW(m_pObj);
            // Null for a zero task handle.
            if (retObj == System.IntPtr.Zero) { return null; }
            else { return new Task(retObj); }
        }


        // method: ClearSessionLog
        public void ClearSessionLog()
        {
            // Has no return value, so the caller cannot tell from this call whether anything was
            // cleared.
            CkImapU_ClearSessionLogW(m_pObj);
        }


        // method: CloseMailbox
        public bool CloseMailbox(string mailbox)
        {
            // The mailbox name goes as UTF-16, and the wrapper does not compare it with
            // SelectedMailbox.
            int retIntVal = CkImapU_CloseMailboxW(m_pObj, mailbox);
            // Success as a bool.
            return (retIntVal != 0);
        }


        // method: CloseMailboxAsync
        public Task CloseMailboxAsync(string mailbox)
        {
            // Async counterpart taking the same single string.
            nint retObj = CkImapU_CloseMailboxAsyncW(m_pObj, mailbox);
            // A zero handle gives null.
            if (retObj == System.IntPtr.Zero) { return null; }
            else { return new Task(retObj); }
        }


        // method: Connect
        public bool Connect(string domainName)
        {
            // domainName is forwarded unchanged. Port, Ssl, the proxy properties and the others
            // are whatever was set on this object beforehand.
            int retIntVal = CkImapU_ConnectW(m_pObj, domainName);
            // Returns only success or failure.
            return (retIntVal != 0);
        }


        // method: ConnectAsync
        public Task ConnectAsync(string domainName)
        {
            // Returns a task handle; the other settings are read from the same native object as in
            // Connect.
            nint retObj = CkImapU_ConnectAsyncW(m_pObj, domainName);
            // Returns null when no task was created.
            if (retObj == System.IntPtr.Zero) { return null; }
            else { return new Task(retObj); }
        }


        // method: Copy
        public bool Copy(int msgId, bool bUid, string copyToMailbox)
        {
            // bUid becomes 1 or 0, which tells native code how to read msgId. For example,
            // Copy(42, true, "Archive") sends 42, 1 and "Archive".
            int retIntVal = CkImapU_CopyW(m_pObj, msgId, bUid ? 1 : 0, copyToMailbox);
            // Success as a bool.
            return (retIntVal != 0);
        }


        // method: CopyAsync
        public Task CopyAsync(int msgId, bool bUid, string copyToMailbox)
        {
            // Uses the same 0/1 conversion of bUid as Copy.
            nint retObj = CkImapU_CopyAsyncW(m_pObj, msgId, bUid ? 1 : 0, copyToMailbox);
            // A zero task handle gives null.
            if (retObj == System.IntPtr.Zero) { return null; }
            else { return new Task(retObj); }
        }


        // method: CopyMultiple
        public bool CopyMultiple(MessageSet messageSet, string copyToMailbox)
        {
            // The message set is passed by handle, and a null set becomes zero.
            int retIntVal = CkImapU_CopyMultipleW(m_pObj, messageSet != null ? messageSet.getImpl() : System.IntPtr.Zero, copyToMailbox);
            // Success as a bool.
            return (retIntVal != 0);
        }


        // method: CopyMultipleAsync
        public Task CopyMultipleAsync(MessageSet messageSet, string copyToMailbox)
        {
            // The set is passed by handle, so the task works with the caller's object and no
            // snapshot is taken here.
            nint retObj = CkImapU_CopyMultipleAsyncW(m_pObj, messageSet != null ? messageSet.getImpl() : System.IntPtr.Zero, copyToMailbox);
            // Null when no task is created.
            if (retObj == System.IntPtr.Zero) { return null; }
            else { return new Task(retObj); }
        }


        // method: CopySequence
        public bool CopySequence(int startSeqNum, int count, string copyToMailbox)
        {
            // startSeqNum and count pass unchanged. The wrapper does not check that count is
            // positive or that the range stays within NumMessages.
            int retIntVal = CkImapU_CopySequenceW(m_pObj, startSeqNum, count, copyToMailbox);
            // Success as a bool.
            return (retIntVal != 0);
        }


        // method: CopySequenceAsync
        public Task CopySequenceAsync(int startSeqNum, int count, string copyToMailbox)
        {
            // Async form with the same unchecked integers.
            nint retObj = CkImapU_CopySequenceAsyncW(m_pObj, startSeqNum, count, copyToMailbox);
            // Null for a zero task handle.
            if (retObj == System.IntPtr.Zero) { return null; }
            else { return new Task(retObj); }
        }


        // method: CreateMailbox
        public bool CreateMailbox(string mailbox)
        {
            // The name is forwarded as typed; the wrapper does not insert or check SeparatorChar.
            int retIntVal = CkImapU_CreateMailboxW(m_pObj, mailbox);
            // Success as a bool.
            return (retIntVal != 0);
        }


        // method: CreateMailboxAsync
        public Task CreateMailboxAsync(string mailbox)
        {
            // Async counterpart.
            nint retObj = CkImapU_CreateMailboxAsyncW(m_pObj, mailbox);
            // A zero handle gives null.
            if (retObj == System.IntPtr.Zero) { return null; }
            else { return new Task(retObj); }
        }


        // method: DeleteMailbox
        public bool DeleteMailbox(string mailbox)
        {
            // The mailbox name is passed unchanged.
            int retIntVal = CkImapU_DeleteMailboxW(m_pObj, mailbox);
            // Success as a bool.
            return (retIntVal != 0);
        }


        // method: DeleteMailboxAsync
        public Task DeleteMailboxAsync(string mailbox)
        {
            // Async counterpart.
            nint retObj = CkImapU_DeleteMailboxAsyncW(m_pObj, mailbox);
            // Null when no task is created.
            if (retObj == System.IntPtr.Zero) { return null; }
            else { return new Task(retObj); }
        }


        // method: Disconnect
        public bool Disconnect()
        {
            // Takes only the handle. The managed wrapper keeps its native object afterwards, so
            // the same instance can still be used.
            int retIntVal = CkImapU_DisconnectW(m_pObj);
            // Success as a bool.
            return (retIntVal != 0);
        }


        // method: DisconnectAsync
        public Task DisconnectAsync()
        {
            // Async counterpart with no arguments beyond the handle.
            nint retObj = CkImapU_DisconnectAsyncW(m_pObj);
            // A zero task handle gives null.
            if (retObj == System.IntPtr.Zero) { return null; }
            else { return new Task(retObj); }
        }


        // method: ExamineMailbox
        public bool ExamineMailbox(string mailbox)
        {
            // Same shape as SelectMailbox: one mailbox string in and a status out.
            int retIntVal = CkImapU_ExamineMailboxW(m_pObj, mailbox);
            // Success as a bool.
            return (retIntVal != 0);
        }


        // method: ExamineMailboxAsync
        public Task ExamineMailboxAsync(string mailbox)
        {
            // Async counterpart.
            nint retObj = CkImapU_ExamineMailboxAsyncW(m_pObj, mailbox);
            // Null when no task is created.
            if (retObj == System.IntPtr.Zero) { return null; }
            else { return new Task(retObj); }
        }


        // method: Expunge
        public bool Expunge()
        {
            // Takes no arguments, so it acts on whatever state the native object currently holds.
            int retIntVal = CkImapU_ExpungeW(m_pObj);
            // Success as a bool.
            return (retIntVal != 0);
        }


        // method: ExpungeAsync
        public Task ExpungeAsync()
        {
            // Async counterpart.
            nint retObj = CkImapU_ExpungeAsyncW(m_pObj);
            // A zero handle gives null.
            if (retObj == System.IntPtr.Zero) { return null; }
            else { return new Task(retObj); }
        }


        // method: ExpungeAndClose
        public bool ExpungeAndClose()
        {
            // One native call that the name pairs with Expunge and CloseMailbox. It returns a
            // single status.
            int retIntVal = CkImapU_ExpungeAndCloseW(m_pObj);
            // Success as a bool.
            return (retIntVal != 0);
        }


        // method: ExpungeAndCloseAsync
        public Task ExpungeAndCloseAsync()
        {
            // Async counterpart.
            nint retObj = CkImapU_ExpungeAndCloseAsyncW(m_pObj);
            // Null when no task is created.
            if (retObj == System.IntPtr.Zero) { return null; }
            else { return new Task(retObj); }
        }


        // method: FetchAttachment
        public bool FetchAttachment(Email emailObject, int attachmentIndex, string saveToPath)
        {
            // Passes the email by handle along with an index and a path. The wrapper checks
            // neither the index against GetMailNumAttach nor the path.
            int retIntVal = CkImapU_FetchAttachmentW(m_pObj, emailObject != null ? emailObject.getImpl() : System.IntPtr.Zero, attachmentIndex, saveToPath);
            // Success as a bool.
            return (retIntVal != 0);
        }


        // method: FetchAttachmentAsync
        public Task FetchAttachmentAsync(Email emailObject, int attachmentIndex, string saveToPath)
        {
            // The email handle is passed, so the caller's Email object is the one the task uses.
            nint retObj = CkImapU_FetchAttachmentAsyncW(m_pObj, emailObject != null ? emailObject.getImpl() : System.IntPtr.Zero, attachmentIndex, saveToPath);
            // A zero handle gives null.
            if (retObj == System.IntPtr.Zero) { return null; }
            else { return new Task(retObj); }
        }


        // method: FetchAttachmentBd
        public bool FetchAttachmentBd(Email email, int attachmentIndex, BinData binData)
        {
            // The output BinData is passed by handle and filled by native code. Passing null for
            // it sends zero.
            int retIntVal = CkImapU_FetchAttachmentBdW(m_pObj, email != null ? email.getImpl() : System.IntPtr.Zero, attachmentIndex, binData != null ? binData.getImpl() : System.IntPtr.Zero);
            // Success as a bool.
            return (retIntVal != 0);
        }


        // method: FetchAttachmentBdAsync
        public Task FetchAttachmentBdAsync(Email email, int attachmentIndex, BinData binData)
        {
            // Both the email and the output container are passed by handle.
            nint retObj = CkImapU_FetchAttachmentBdAsyncW(m_pObj, email != null ? email.getImpl() : System.IntPtr.Zero, attachmentIndex, binData != null ? binData.getImpl() : System.IntPtr.Zero);
            // Null when no task is created.
            if (retObj == System.IntPtr.Zero) { return null; }
            else { return new Task(retObj); }
        }


        // method: FetchAttachmentBytes
        public byte[] FetchAttachmentBytes(Email email, int attachIndex)
        {
            // Creates an empty byte-data object to receive the attachment bytes.
            nint pRetVal = newCkByteData();
        
            // The native status int is not read here; the only result taken from this call is what
            // it placed in pRetVal.
            CkImapU_FetchAttachmentBytesW(m_pObj, email != null ? email.getImpl() : System.IntPtr.Zero, attachIndex, pRetVal);
        
            // Copies the contents of the byte-data object into a new managed array, which the
            // caller keeps after the native object is released.
            byte[] bRetVal = ckToBytes(pRetVal);
            // Releases the temporary byte-data object after its bytes have been copied out.
            disposeCkByteData(pRetVal);
            // The managed copy outlives pRetVal, so returning it after disposeCkByteData is valid.
            return bRetVal;
        }


        // method: FetchAttachmentBytesAsync
        public Task FetchAttachmentBytesAsync(Email email, int attachIndex)
        {
            // Unlike the blocking form, no byte-data object is allocated, because no bytes come
            // back from this call.
            nint retObj = CkImapU_FetchAttachmentBytesAsyncW(m_pObj, email != null ? email.getImpl() : System.IntPtr.Zero, attachIndex);
            // A zero handle gives null.
            if (retObj == System.IntPtr.Zero) { return null; }
            else { return new Task(retObj); }
        }


        // method: FetchAttachmentSb
        public bool FetchAttachmentSb(Email email, int attachmentIndex, string charset, StringBuilder sb)
        {
            // The charset is forwarded as a string, and the StringBuilder is passed by handle as
            // the output target.
            int retIntVal = CkImapU_FetchAttachmentSbW(m_pObj, email != null ? email.getImpl() : System.IntPtr.Zero, attachmentIndex, charset, sb != null ? sb.getImpl() : System.IntPtr.Zero);
            // Success as a bool.
            return (retIntVal != 0);
        }


        // method: FetchAttachmentSbAsync
        public Task FetchAttachmentSbAsync(Email email, int attachmentIndex, string charset, StringBuilder sb)
        {
            // The output builder is passed by handle, so the caller's object is the one to read
            // once the task has finished.
            nint retObj = CkImapU_FetchAttachmentSbAsyncW(m_pObj, email != null ? email.getImpl() : System.IntPtr.Zero, attachmentIndex, charset, sb != null ? sb.getImpl() : System.IntPtr.Zero);
            // Null when no task is created.
            if (retObj == System.IntPtr.Zero) { return null; }
            else { return new Task(retObj); }
        }


        // method: FetchAttachmentString
        public string FetchAttachmentString(Email emailObject, int attachmentIndex, string charset)
        {
            // Returns a native string pointer built from the attachment and the charset argument.
            nint retVal = CkImapU_fetchAttachmentStringW(m_pObj, emailObject != null ? emailObject.getImpl() : System.IntPtr.Zero, attachmentIndex, charset);
            // Decoded by ckFromUni into a managed string.
            return ckFromUni(retVal);
        }


        // method: FetchAttachmentStringAsync
        public Task FetchAttachmentStringAsync(Email emailObject, int attachmentIndex, string charset)
        {
            // Async counterpart with the same three arguments.
            nint retObj = CkImapU_FetchAttachmentStringAsyncW(m_pObj, emailObject != null ? emailObject.getImpl() : System.IntPtr.Zero, attachmentIndex, charset);
            // A zero handle gives null.
            if (retObj == System.IntPtr.Zero) { return null; }
            else { return new Task(retObj); }
        }


        // method: FetchBundle
        public EmailBundle FetchBundle(MessageSet messageSet)
        {
            // Sends the message set handle and gets back a bundle handle or zero.
            nint retObj = CkImapU_FetchBundleW(m_pObj, messageSet != null ? messageSet.getImpl() : System.IntPtr.Zero);
            // Zero becomes null; otherwise the handle is wrapped in a new EmailBundle.
            if (retObj == System.IntPtr.Zero) { return null; }
            else { return new EmailBundle(retObj); }
        }


        // method: FetchBundleAsync
        public Task FetchBundleAsync(MessageSet messageSet)
        {
            // Async counterpart.
            nint retObj = CkImapU_FetchBundleAsyncW(m_pObj, messageSet != null ? messageSet.getImpl() : System.IntPtr.Zero);
            // Null when no task is created.
            if (retObj == System.IntPtr.Zero) { return null; }
            else { return new Task(retObj); }
        }


        // method: FetchBundleAsMime
        public StringArray FetchBundleAsMime(MessageSet messageSet)
        {
            // Like FetchBundle, but the handle that comes back is wrapped as a StringArray.
            nint retObj = CkImapU_FetchBundleAsMimeW(m_pObj, messageSet != null ? messageSet.getImpl() : System.IntPtr.Zero);
            // Zero becomes null, so callers must check before indexing.
            if (retObj == System.IntPtr.Zero) { return null; }
            else { return new StringArray(retObj); }
        }


        // method: FetchBundleAsMimeAsync
        public Task FetchBundleAsMimeAsync(MessageSet messageSet)
        {
            // Async counterpart.
            nint retObj = CkImapU_FetchBundleAsMimeAsyncW(m_pObj, messageSet != null ? messageSet.getImpl() : System.IntPtr.Zero);
            // A zero handle gives null.
            if (retObj == System.IntPtr.Zero) { return null; }
            else { return new Task(retObj); }
        }


        // method: FetchChunk
        public EmailBundle FetchChunk(int startSeqNum, int count, MessageSet failedSet, MessageSet fetchedSet)
        {
            // Passes two integers unchanged plus two caller-owned set handles. Null sets become
            // zero handles rather than causing an exception here.
            nint retObj = CkImapU_FetchChunkW(m_pObj, startSeqNum, count, failedSet != null ? failedSet.getImpl() : System.IntPtr.Zero, fetchedSet != null ? fetchedSet.getImpl() : System.IntPtr.Zero);
            // The returned bundle handle is wrapped, or null is returned for zero. The two sets
            // stay with the caller either way.
            if (retObj == System.IntPtr.Zero) { return null; }
            else { return new EmailBundle(retObj); }
        }


        // method: FetchChunkAsync
        public Task FetchChunkAsync(int startSeqNum, int count, MessageSet failedSet, MessageSet fetchedSet)
        {
            // Async form; the same caller-owned set handles are passed to the task.
            nint retObj = CkImapU_FetchChunkAsyncW(m_pObj, startSeqNum, count, failedSet != null ? failedSet.getImpl() : System.IntPtr.Zero, fetchedSet != null ? fetchedSet.getImpl() : System.IntPtr.Zero);
            // Null when no task is created.
            if (retObj == System.IntPtr.Zero) { return null; }
            else { return new Task(retObj); }
        }


        // method: FetchFlags
        public string FetchFlags(int msgId, bool bUid)
        {
            // bUid becomes 1 or 0 as in the other single-message calls, and the flags come back as
            // one native string.
            nint retVal = CkImapU_fetchFlagsW(m_pObj, msgId, bUid ? 1 : 0);
            // Decoded into a single string; the wrapper does not split it into separate flags.
            return ckFromUni(retVal);
        }


        // method: FetchFlagsAsync
        public Task FetchFlagsAsync(int msgId, bool bUid)
        {
            // Async counterpart.
            nint retObj = CkImapU_FetchFlagsAsyncW(m_pObj, msgId, bUid ? 1 : 0);
            // A zero handle gives null.
            if (retObj == System.IntPtr.Zero) { return null; }
            else { return new Task(retObj); }
        }


        // method: FetchHeaders
        public EmailBundle FetchHeaders(MessageSet messageSet)
        {
            // Same set-handle-in, bundle-handle-out shape as FetchBundle.
            nint retObj = CkImapU_FetchHeadersW(m_pObj, messageSet != null ? messageSet.getImpl() : System.IntPtr.Zero);
            // Zero becomes null.
            if (retObj == System.IntPtr.Zero) { return null; }
            else { return new EmailBundle(retObj); }
        }


        // method: FetchHeadersAsync
        public Task FetchHeadersAsync(MessageSet messageSet)
        {
            // Async counterpart.
            nint retObj = CkImapU_FetchHeadersAsyncW(m_pObj, messageSet != null ? messageSet.getImpl() : System.IntPtr.Zero);
            // Null when no task is created.
            if (retObj == System.IntPtr.Zero) { return null; }
            else { return new Task(retObj); }
        }


        // method: FetchSequence
        public EmailBundle FetchSequence(int startSeqNum, int numMessages)
        {
            // Both integers pass unchanged, and the wrapper adds no check against NumMessages.
            nint retObj = CkImapU_FetchSequenceW(m_pObj, startSeqNum, numMessages);
            // A zero handle gives null; otherwise it becomes an EmailBundle.
            if (retObj == System.IntPtr.Zero) { return null; }
            else { return new EmailBundle(retObj); }
        }


        // method: FetchSequenceAsync
        public Task FetchSequenceAsync(int startSeqNum, int numMessages)
        {
            // Async counterpart.
            nint retObj = CkImapU_FetchSequenceAsyncW(m_pObj, startSeqNum, numMessages);
            // A zero handle gives null.
            if (retObj == System.IntPtr.Zero) { return null; }
            else { return new Task(retObj); }
        }


        // method: FetchSequenceAsMime
        public StringArray FetchSequenceAsMime(int startSeqNum, int numMessages)
        {
            // Same range arguments as FetchSequence, but the result is wrapped as a StringArray.
            nint retObj = CkImapU_FetchSequenceAsMimeW(m_pObj, startSeqNum, numMessages);
            // Zero becomes null.
            if (retObj == System.IntPtr.Zero) { return null; }
            else { return new StringArray(retObj); }
        }


        // method: FetchSequenceAsMimeAsync
        public Task FetchSequenceAsMimeAsync(int startSeqNum, int numMessages)
        {
            // Async counterpart.
            nint retObj = CkImapU_FetchSequenceAsMimeAsyncW(m_pObj, startSeqNum, numMessages);
            // Null when no task is created.
            if (retObj == System.IntPtr.Zero) { return null; }
            else { return new Task(retObj); }
        }


        // method: FetchSequenceHeaders
        public EmailBundle FetchSequenceHeaders(int startSeqNum, int numMessages)
        {
            // Range arguments pass unchanged, and the result handle becomes an EmailBundle.
            nint retObj = CkImapU_FetchSequenceHeadersW(m_pObj, startSeqNum, numMessages);
            // Zero becomes null.
            if (retObj == System.IntPtr.Zero) { return null; }
            else { return new EmailBundle(retObj); }
        }


        // method: FetchSequenceHeadersAsync
        public Task FetchSequenceHeadersAsync(int startSeqNum, int numMessages)
        {
            // Async counterpart.
            nint retObj = CkImapU_FetchSequenceHeadersAsyncW(m_pObj, startSeqNum, numMessages);
            // A zero handle gives null.
            if (retObj == System.IntPtr.Zero) { return null; }
            else { return new Task(retObj); }
        }


        // method: FetchSingle
        public Email FetchSingle(int msgId, bool bUid)
        {
            // bUid is converted to 1 or 0. The returned handle is the only link to the new native
            // Email.
            nint retObj = CkImapU_FetchSingleW(m_pObj, msgId, bUid ? 1 : 0);
            // Zero becomes null; otherwise the handle is wrapped in a new Email.
            if (retObj == System.IntPtr.Zero) { return null; }
            else { return new Email(retObj); }
        }


        // method: FetchSingleAsync
        public Task FetchSingleAsync(int msgId, bool bUid)
        {
            // Async counterpart with the same conversion of bUid.
            nint retObj = CkImapU_FetchSingleAsyncW(m_pObj, msgId, bUid ? 1 : 0);
            // Null when no task is created.
            if (retObj == System.IntPtr.Zero) { return null; }
            else { return new Task(retObj); }
        }


        // method: FetchSingleAsMime
        public string FetchSingleAsMime(int msgId, bool bUid)
        {
            // Returns the message as a native string pointer instead of an Email handle.
            nint retVal = CkImapU_fetchSingleAsMimeW(m_pObj, msgId, bUid ? 1 : 0);
            // Decoded by ckFromUni into one managed string.
            return ckFromUni(retVal);
        }


        // method: FetchSingleAsMimeAsync
        public Task FetchSingleAsMimeAsync(int msgId, bool bUid)
        {
            // Async counterpart.
            nint retObj = CkImapU_FetchSingleAsMimeAsyncW(m_pObj, msgId, bUid ? 1 : 0);
            // A zero handle gives null.
            if (retObj == System.IntPtr.Zero) { return null; }
            else { return new Task(retObj); }
        }


        // method: FetchSingleAsMimeSb
        public bool FetchSingleAsMimeSb(int msgId, bool bUid, StringBuilder sbMime)
        {
            // Writes into the caller's StringBuilder through its handle and returns only a status.
            int retIntVal = CkImapU_FetchSingleAsMimeSbW(m_pObj, msgId, bUid ? 1 : 0, sbMime != null ? sbMime.getImpl() : System.IntPtr.Zero);
            // Success as a bool.
            return (retIntVal != 0);
        }


        // method: FetchSingleAsMimeSbAsync
        public Task FetchSingleAsMimeSbAsync(int msgId, bool bUid, StringBuilder sbMime)
        {
            // Async form that writes into the builder passed by handle.
            nint retObj = CkImapU_FetchSingleAsMimeSbAsyncW(m_pObj, msgId, bUid ? 1 : 0, sbMime != null ? sbMime.getImpl() : System.IntPtr.Zero);
            // Null when no task is created.
            if (retObj == System.IntPtr.Zero) { return null; }
            else { return new Task(retObj); }
        }


        // method: FetchSingleBd
        public bool FetchSingleBd(int msgId, bool bUid, BinData mimeData)
        {
            // Like FetchSingleAsMimeSb, but the output container is a BinData passed by handle.
            int retIntVal = CkImapU_FetchSingleBdW(m_pObj, msgId, bUid ? 1 : 0, mimeData != null ? mimeData.getImpl() : System.IntPtr.Zero);
            // Success as a bool.
            return (retIntVal != 0);
        }


        // method: FetchSingleBdAsync
        public Task FetchSingleBdAsync(int msgId, bool bUid, BinData mimeData)
        {
            // Async counterpart.
            nint retObj = CkImapU_FetchSingleBdAsyncW(m_pObj, msgId, bUid ? 1 : 0, mimeData != null ? mimeData.getImpl() : System.IntPtr.Zero);
            // A zero handle gives null.
            if (retObj == System.IntPtr.Zero) { return null; }
            else { return new Task(retObj); }
        }


        // method: FetchSingleHeader
        public Email FetchSingleHeader(int msgId, bool bUid)
        {
            // Same argument conversion as FetchSingle; the result is again an Email handle or
            // zero.
            nint retObj = CkImapU_FetchSingleHeaderW(m_pObj, msgId, bUid ? 1 : 0);
            // Zero becomes null.
            if (retObj == System.IntPtr.Zero) { return null; }
            else { return new Email(retObj); }
        }


        // method: FetchSingleHeaderAsync
        public Task FetchSingleHeaderAsync(int msgId, bool bUid)
        {
            // Async counterpart.
            nint retObj = CkImapU_FetchSingleHeaderAsyncW(m_pObj, msgId, bUid ? 1 : 0);
            // Null when no task is created.
            if (retObj == System.IntPtr.Zero) { return null; }
            else { return new Task(retObj); }
        }


        // method: FetchSingleHeaderAsMime
        public string FetchSingleHeaderAsMime(int msgId, bool bUID)
        {
            // The parameter is spelled bUID here but is converted to 1 or 0 in the same way as
            // bUid elsewhere.
            nint retVal = CkImapU_fetchSingleHeaderAsMimeW(m_pObj, msgId, bUID ? 1 : 0);
            // Decoded into a managed string.
            return ckFromUni(retVal);
        }


        // method: FetchSingleHeaderAsMimeAsync
        public Task FetchSingleHeaderAsMimeAsync(int msgId, bool bUID)
        {
            // Async counterpart.
            nint retObj = CkImapU_FetchSingleHeaderAsMimeAsyncW(m_pObj, msgId, bUID ? 1 : 0);
            // A zero handle gives null.
            if (retObj == System.IntPtr.Zero) { return null; }
            else { return new Task(retObj); }
        }


        // method: GetAllUids
        public MessageSet GetAllUids()
        {
            // Takes no arguments and returns a MessageSet handle or zero.
            nint retObj = CkImapU_GetAllUidsW(m_pObj);
            // Zero becomes null.
            if (retObj == System.IntPtr.Zero) { return null; }
            else { return new MessageSet(retObj); }
        }


        // method: GetAllUidsAsync
        public Task GetAllUidsAsync()
        {
            // Async counterpart.
            nint retObj = CkImapU_GetAllUidsAsyncW(m_pObj);
            // Null when no task is created.
            if (retObj == System.IntPtr.Zero) { return null; }
            else { return new Task(retObj); }
        }


        // method: GetMailAttachFilename
        public string GetMailAttachFilename(Email email, int attachIndex)
        {
            // Passes the email handle and the index, and gets back a native string pointer. The
            // index is not checked on the managed side.
            nint retVal = CkImapU_getMailAttachFilenameW(m_pObj, email != null ? email.getImpl() : System.IntPtr.Zero, attachIndex);
            // Decoded by ckFromUni.
            return ckFromUni(retVal);
        }


        // method: GetMailAttachSize
        public int GetMailAttachSize(Email email, int attachIndex)
        {
            // Returns a raw int. The wrapper does not turn any particular value into an exception
            // or a null.
            int retIntVal = CkImapU_GetMailAttachSizeW(m_pObj, email != null ? email.getImpl() : System.IntPtr.Zero, attachIndex);
            // Returned unchanged.
            return retIntVal;
        }


        // method: GetMailboxStatus
        public string GetMailboxStatus(string mailbox)
        {
            // Returns the status reply as a native string pointer.
            nint retVal = CkImapU_getMailboxStatusW(m_pObj, mailbox);
            // Decoded as a single string; the wrapper does not parse its fields.
            return ckFromUni(retVal);
        }


        // method: GetMailboxStatusAsync
        public Task GetMailboxStatusAsync(string mailbox)
        {
            // Async counterpart.
            nint retObj = CkImapU_GetMailboxStatusAsyncW(m_pObj, mailbox);
            // A zero handle gives null.
            if (retObj == System.IntPtr.Zero) { return null; }
            else { return new Task(retObj); }
        }


        // method: GetMailFlag
        public int GetMailFlag(Email email, string flagName)
        {
            // Returns an int rather than a bool, so values other than 0 and 1 pass through to the
            // caller as they are.
            int retIntVal = CkImapU_GetMailFlagW(m_pObj, email != null ? email.getImpl() : System.IntPtr.Zero, flagName);
            // Returned unchanged; no zero test is applied here.
            return retIntVal;
        }


        // method: GetMailNumAttach
        public int GetMailNumAttach(Email email)
        {
            // The count comes straight from native code.
            int retIntVal = CkImapU_GetMailNumAttachW(m_pObj, email != null ? email.getImpl() : System.IntPtr.Zero);
            // Returned as is, with no managed bounds logic.
            return retIntVal;
        }


        // method: GetMailSize
        public int GetMailSize(Email email)
        {
            // Int size passed through; values beyond int range cannot be represented by this
            // signature.
            int retIntVal = CkImapU_GetMailSizeW(m_pObj, email != null ? email.getImpl() : System.IntPtr.Zero);
            // Returned unchanged.
            return retIntVal;
        }


        // method: GetQuota
        public string GetQuota(string quotaRoot)
        {
            // The quota root is forwarded, and the reply comes back as a native string pointer.
            nint retVal = CkImapU_getQuotaW(m_pObj, quotaRoot);
            // Decoded into a managed string without parsing.
            return ckFromUni(retVal);
        }


        // method: GetQuotaAsync
        public Task GetQuotaAsync(string quotaRoot)
        {
            // Async counterpart.
            nint retObj = CkImapU_GetQuotaAsyncW(m_pObj, quotaRoot);
            // Null when no task is created.
            if (retObj == System.IntPtr.Zero) { return null; }
            else { return new Task(retObj); }
        }


        // method: GetQuotaRoot
        public string GetQuotaRoot(string mailboxName)
        {
            // Same shape as GetQuota, but it takes a mailbox name.
            nint retVal = CkImapU_getQuotaRootW(m_pObj, mailboxName);
            // Decoded by ckFromUni.
            return ckFromUni(retVal);
        }


        // method: GetQuotaRootAsync
        public Task GetQuotaRootAsync(string mailboxName)
        {
            // Async counterpart.
            nint retObj = CkImapU_GetQuotaRootAsyncW(m_pObj, mailboxName);
            // A zero handle gives null.
            if (retObj == System.IntPtr.Zero) { return null; }
            else { return new Task(retObj); }
        }


        // method: GetSslServerCert
        public Cert GetSslServerCert()
        {
            // Returns a certificate handle or zero. No Async form is declared.
            nint retObj = CkImapU_GetSslServerCertW(m_pObj);
            // Zero becomes null; otherwise the handle is wrapped in a new Cert.
            if (retObj == System.IntPtr.Zero) { return null; }
            else { return new Cert(retObj); }
        }


        // method: HasCapability
        public bool HasCapability(string name, string capabilityResponse)
        {
            // Both strings are forwarded. The second is caller-supplied text, for example the
            // string that Capability returned, so this call can test a saved reply.
            int retIntVal = CkImapU_HasCapabilityW(m_pObj, name, capabilityResponse);
            // Nonzero means the name was reported as present.
            return (retIntVal != 0);
        }


        // method: IdleCheck
        public string IdleCheck(int timeoutMs)
        {
            // timeoutMs passes unchanged, so 0 or a negative value is left for native code to
            // interpret.
            nint retVal = CkImapU_idleCheckW(m_pObj, timeoutMs);
            // Decoded into a managed string; the wrapper does not parse the text.
            return ckFromUni(retVal);
        }


        // method: IdleCheckAsync
        public Task IdleCheckAsync(int timeoutMs)
        {
            // Async counterpart.
            nint retObj = CkImapU_IdleCheckAsyncW(m_pObj, timeoutMs);
            // A zero handle gives null.
            if (retObj == System.IntPtr.Zero) { return null; }
            else { return new Task(retObj); }
        }


        // method: IdleDone
        public bool IdleDone()
        {
            // Takes only the handle. The wrapper tracks no idle state, so calling this without a
            // prior IdleStart is not prevented here.
            int retIntVal = CkImapU_IdleDoneW(m_pObj);
            // Success as a bool.
            return (retIntVal != 0);
        }


        // method: IdleDoneAsync
        public Task IdleDoneAsync()
        {
            // Async counterpart.
            nint retObj = CkImapU_IdleDoneAsyncW(m_pObj);
            // Null when no task is created.
            if (retObj == System.IntPtr.Zero) { return null; }
            else { return new Task(retObj); }
        }


        // method: IdleStart
        public bool IdleStart()
        {
            // Takes only the handle. IdleCheck and IdleDone are the calls the names pair with it,
            // and the wrapper enforces no order among them.
            int retIntVal = CkImapU_IdleStartW(m_pObj);
            // Success as a bool.
            return (retIntVal != 0);
        }


        // method: IdleStartAsync
        public Task IdleStartAsync()
        {
            // Async counterpart.
            nint retObj = CkImapU_IdleStartAsyncW(m_pObj);
            // A zero handle gives null.
            if (retObj == System.IntPtr.Zero) { return null; }
            else { return new Task(retObj); }
        }


        // method: IsConnected
        public bool IsConnected()
        {
            // A fresh native query on each call; the wrapper caches no connection state.
            int retIntVal = CkImapU_IsConnectedW(m_pObj);
            // Nonzero means true.
            return (retIntVal != 0);
        }


        // method: IsLoggedIn
        public bool IsLoggedIn()
        {
            // Queried fresh each time.
            int retIntVal = CkImapU_IsLoggedInW(m_pObj);
            // Nonzero means true.
            return (retIntVal != 0);
        }


        // method: IsUnlocked
        public bool IsUnlocked()
        {
            // Native query without arguments.
            int retIntVal = CkImapU_IsUnlockedW(m_pObj);
            // Nonzero means true.
            return (retIntVal != 0);
        }


        // method: ListMailboxes
        public Mailboxes ListMailboxes(string reference, string wildcardedMailbox)
        {
            // Both strings are forwarded as typed, including any wildcard characters, which the
            // wrapper does not interpret.
            nint retObj = CkImapU_ListMailboxesW(m_pObj, reference, wildcardedMailbox);
            // Zero becomes null; otherwise the handle is wrapped in a new Mailboxes object.
            if (retObj == System.IntPtr.Zero) { return null; }
            else { return new Mailboxes(retObj); }
        }


        // method: ListMailboxesAsync
        public Task ListMailboxesAsync(string reference, string wildcardedMailbox)
        {
            // Async counterpart.
            nint retObj = CkImapU_ListMailboxesAsyncW(m_pObj, reference, wildcardedMailbox);
            // A zero handle gives null.
            if (retObj == System.IntPtr.Zero) { return null; }
            else { return new Task(retObj); }
        }


        // method: ListSubscribed
        public Mailboxes ListSubscribed(string reference, string wildcardedMailbox)
        {
            // Same two-string shape as ListMailboxes and the same result type.
            nint retObj = CkImapU_ListSubscribedW(m_pObj, reference, wildcardedMailbox);
            // Zero becomes null.
            if (retObj == System.IntPtr.Zero) { return null; }
            else { return new Mailboxes(retObj); }
        }


        // method: ListSubscribedAsync
        public Task ListSubscribedAsync(string reference, string wildcardedMailbox)
        {
            // Async counterpart.
            nint retObj = CkImapU_ListSubscribedAsyncW(m_pObj, reference, wildcardedMailbox);
            // Null when no task is created.
            if (retObj == System.IntPtr.Zero) { return null; }
            else { return new Task(retObj); }
        }


        // method: LoadTaskCaller
        public bool LoadTaskCaller(Task task)
        {
            // Takes the handle of a Task wrapper, the same type the Async methods return. A null
            // task is sent as zero.
            int retIntVal = CkImapU_LoadTaskCallerW(m_pObj, task != null ? task.getImpl() : System.IntPtr.Zero);
            // Success as a bool.
            return (retIntVal != 0);
        }


        // method: Login
        public bool Login(string loginName, string password)
        {
            // Both strings are marshalled as UTF-16 for the duration of the call only.
            int retIntVal = CkImapU_LoginW(m_pObj, loginName, password);
            // Success as a bool.
            return (retIntVal != 0);
        }


        // method: LoginAsync
        public Task LoginAsync(string loginName, string password)
        {
            // Async counterpart with the same two strings.
            nint retObj = CkImapU_LoginAsyncW(m_pObj, loginName, password);
            // A zero handle gives null.
            if (retObj == System.IntPtr.Zero) { return null; }
            else { return new Task(retObj); }
        }


        // method: LoginSecure
        public bool LoginSecure(SecureString loginName, SecureString password)
        {
            // Passes the two SecureString wrappers by handle, so the managed side never holds the
            // credentials as plain strings in this call. Null wrappers become zero.
            int retIntVal = CkImapU_LoginSecureW(m_pObj, loginName != null ? loginName.getImpl() : System.IntPtr.Zero, password != null ? password.getImpl() : System.IntPtr.Zero);
            // Success as a bool.
            return (retIntVal != 0);
        }


        // method: LoginSecureAsync
        public Task LoginSecureAsync(SecureString loginName, SecureString password)
        {
            // Async form that takes the same two handles.
            nint retObj = CkImapU_LoginSecureAsyncW(m_pObj, loginName != null ? loginName.getImpl() : System.IntPtr.Zero, password != null ? password.getImpl() : System.IntPtr.Zero);
            // Null when no task is created.
            if (retObj == System.IntPtr.Zero) { return null; }
            else { return new Task(retObj); }
        }


        // method: Logout
        public bool Logout()
        {
            // Takes only the handle and returns a status.
            int retIntVal = CkImapU_LogoutW(m_pObj);
            // Success as a bool.
            return (retIntVal != 0);
        }


        // method: LogoutAsync
        public Task LogoutAsync()
        {
            // Async counterpart.
            nint retObj = CkImapU_LogoutAsyncW(m_pObj);
            // A zero handle gives null.
            if (retObj == System.IntPtr.Zero) { return null; }
            else { return new Task(retObj); }
        }


        // method: MoveMessages
        public bool MoveMessages(MessageSet messageSet, string destFolder)
        {
            // The set is passed by handle and the destination name as a string, with no checks on
            // the managed side.
            int retIntVal = CkImapU_MoveMessagesW(m_pObj, messageSet != null ? messageSet.getImpl() : System.IntPtr.Zero, destFolder);
            // Success as a bool.
            return (retIntVal != 0);
        }


        // method: MoveMessagesAsync
        public Task MoveMessagesAsync(MessageSet messageSet, string destFolder)
        {
            // Async counterpart.
            nint retObj = CkImapU_MoveMessagesAsyncW(m_pObj, messageSet != null ? messageSet.getImpl() : System.IntPtr.Zero, destFolder);
            // Null when no task is created.
            if (retObj == System.IntPtr.Zero) { return null; }
            else { return new Task(retObj); }
        }


        // method: Noop
        public bool Noop()
        {
            // Takes only the handle and returns a status.
            int retIntVal = CkImapU_NoopW(m_pObj);
            // Success as a bool.
            return (retIntVal != 0);
        }


        // method: NoopAsync
        public Task NoopAsync()
        {
            // Async counterpart.
            nint retObj = CkImapU_NoopAsyncW(m_pObj);
            // A zero handle gives null.
            if (retObj == System.IntPtr.Zero) { return null; }
            else { return new Task(retObj); }
        }


        // method: RefetchMailFlags
        public bool RefetchMailFlags(Email email)
        {
            // The email is passed by handle, so whatever the native call updates is in the
            // caller's Email object.
            int retIntVal = CkImapU_RefetchMailFlagsW(m_pObj, email != null ? email.getImpl() : System.IntPtr.Zero);
            // Success as a bool.
            return (retIntVal != 0);
        }


        // method: RefetchMailFlagsAsync
        public Task RefetchMailFlagsAsync(Email email)
        {
            // Async counterpart.
            nint retObj = CkImapU_RefetchMailFlagsAsyncW(m_pObj, email != null ? email.getImpl() : System.IntPtr.Zero);
            // Null when no task is created.
            if (retObj == System.IntPtr.Zero) { return null; }
            else { return new Task(retObj); }
        }


        // method: RenameMailbox
        public bool RenameMailbox(string fromMailbox, string toMailbox)
        {
            // Both names pass as typed, in from-to order.
            int retIntVal = CkImapU_RenameMailboxW(m_pObj, fromMailbox, toMailbox);
            // Success as a bool.
            return (retIntVal != 0);
        }


        // method: RenameMailboxAsync
        public Task RenameMailboxAsync(string fromMailbox, string toMailbox)
        {
            // Async counterpart.
            nint retObj = CkImapU_RenameMailboxAsyncW(m_pObj, fromMailbox, toMailbox);
            // A zero handle gives null.
            if (retObj == System.IntPtr.Zero) { return null; }
            else { return new Task(retObj); }
        }


        // method: SaveLastError
        public bool SaveLastError(string path)
        {
            // The path is forwarded unchanged, and the wrapper does not create directories.
            int retIntVal = CkImapU_SaveLastErrorW(m_pObj, path);
            // Success as a bool.
            return (retIntVal != 0);
        }


        // method: Search
        public MessageSet Search(string criteria, bool bUid)
        {
            // criteria is forwarded verbatim, and bUid becomes 1 or 0.
            nint retObj = CkImapU_SearchW(m_pObj, criteria, bUid ? 1 : 0);
            // Zero becomes null; otherwise the handle is wrapped in a new MessageSet.
            if (retObj == System.IntPtr.Zero) { return null; }
            else { return new MessageSet(retObj); }
        }


        // method: SearchAsync
        public Task SearchAsync(string criteria, bool bUid)
        {
            // Async counterpart.
            nint retObj = CkImapU_SearchAsyncW(m_pObj, criteria, bUid ? 1 : 0);
            // Null when no task is created.
            if (retObj == System.IntPtr.Zero) { return null; }
            else { return new Task(retObj); }
        }


        // method: SelectMailbox
        public bool SelectMailbox(string mailbox)
        {
            // The mailbox name passes as typed. Read-only values such as NumMessages, UidNext and
            // UidValidity come from separate native getters afterwards.
            int retIntVal = CkImapU_SelectMailboxW(m_pObj, mailbox);
            // Success as a bool.
            return (retIntVal != 0);
        }


        // method: SelectMailboxAsync
        public Task SelectMailboxAsync(string mailbox)
        {
            // Async counterpart.
            nint retObj = CkImapU_SelectMailboxAsyncW(m_pObj, mailbox);
            // A zero handle gives null.
            if (retObj == System.IntPtr.Zero) { return null; }
            else { return new Task(retObj); }
        }


        // method: SendRawCommand
        public string SendRawCommand(string cmd)
        {
            // The command string goes out verbatim and the reply comes back as a native string
            // pointer.
            nint retVal = CkImapU_sendRawCommandW(m_pObj, cmd);
            // Decoded into a managed string.
            return ckFromUni(retVal);
        }


        // method: SendRawCommandAsync
        public Task SendRawCommandAsync(string cmd)
        {
            // Async counterpart.
            nint retObj = CkImapU_SendRawCommandAsyncW(m_pObj, cmd);
            // Null when no task is created.
            if (retObj == System.IntPtr.Zero) { return null; }
            else { return new Task(retObj); }
        }


        // method: SendRawCommandB
        public byte[] SendRawCommandB(string cmd)
        {
            // Empty byte-data object that receives the reply bytes.
            nint pRetVal = newCkByteData();
        
            // The command is sent as UTF-16. The int status is not read; only the bytes filled
            // into pRetVal are used.
            CkImapU_SendRawCommandBW(m_pObj, cmd, pRetVal);
        
            // Copies the reply into a managed array that the caller keeps.
            byte[] bRetVal = ckToBytes(pRetVal);
            // The temporary object is released after its bytes have been copied out.
            disposeCkByteData(pRetVal);
            // The managed copy stays valid after disposal.
            return bRetVal;
        }


        // method: SendRawCommandBAsync
        public Task SendRawCommandBAsync(string cmd)
        {
            // Async counterpart. No output object is allocated because the reply comes from the
            // task.
            nint retObj = CkImapU_SendRawCommandBAsyncW(m_pObj, cmd);
            // A zero handle gives null.
            if (retObj == System.IntPtr.Zero) { return null; }
            else { return new Task(retObj); }
        }


        // method: SendRawCommandC
        public byte[] SendRawCommandC(byte[] cmd)
        {
            // Output byte-data object, created first and released last because the reply is read
            // from it only after the input side has been cleaned up.
            nint pRetVal = newCkByteData();
            // Second byte-data object, which carries the command bytes in.
            nint byteData_cmd = newCkByteData();
            // Loads cmd into the input object. The unmanaged block it returns has to outlive the
            // native call.
            nint bytes_tempLifetime_cmd = ckFromBytes(cmd, byteData_cmd);
        
            // Both directions travel by handle. The int status is not read.
            CkImapU_SendRawCommandCW(m_pObj, byteData_cmd, pRetVal);
            // Frees the temporary input block only after the native call has returned; the nonzero
            // check skips freeing when no block was returned.
            if (bytes_tempLifetime_cmd != System.IntPtr.Zero) { System.Runtime.InteropServices.Marshal.FreeHGlobal(bytes_tempLifetime_cmd); }
        
            // Releases the input object. The output object is still alive here.
            disposeCkByteData(byteData_cmd);
        
            // Copies the reply out of the output object into a managed array.
            byte[] bRetVal = ckToBytes(pRetVal);
            // Releases the output object last.
            disposeCkByteData(pRetVal);
            // The managed array is the only result; it does not depend on any of the released
            // objects.
            return bRetVal;
        }


        // method: SendRawCommandCAsync
        public Task SendRawCommandCAsync(byte[] cmd)
        {
            // Input byte-data object for the command bytes. No output object is needed in the
            // async form.
            nint byteData_cmd = newCkByteData();
            // Loads cmd into the input object and keeps the temporary unmanaged block it returns.
            nint bytes_tempLifetime_cmd = ckFromBytes(cmd, byteData_cmd);
        
            // Starts the task with the input handle.
            nint retObj = CkImapU_SendRawCommandCAsyncW(m_pObj, byteData_cmd);
            // Frees the temporary block once the native call that starts the task has returned.
            if (bytes_tempLifetime_cmd != System.IntPtr.Zero) { System.Runtime.InteropServices.Marshal.FreeHGlobal(bytes_tempLifetime_cmd); }
        
            // Releases the input byte-data object before the task wrapper is built.
            disposeCkByteData(byteData_cmd);
        
            // A zero handle gives null; otherwise the handle is wrapped in a Task.
            if (retObj == System.IntPtr.Zero) { return null; }
            else { return new Task(retObj); }
        }


        // method: SetDecryptCert
        public bool SetDecryptCert(Cert cert)
        {
            // The certificate goes by handle, and null becomes zero.
            int retIntVal = CkImapU_SetDecryptCertW(m_pObj, cert != null ? cert.getImpl() : System.IntPtr.Zero);
            // Success as a bool.
            return (retIntVal != 0);
        }


        // method: SetDecryptCert2
        public bool SetDecryptCert2(Cert cert, PrivateKey key)
        {
            // Certificate and key both go by handle, and either one can be zero when the caller
            // passes null.
            int retIntVal = CkImapU_SetDecryptCert2W(m_pObj, cert != null ? cert.getImpl() : System.IntPtr.Zero, key != null ? key.getImpl() : System.IntPtr.Zero);
            // Success as a bool.
            return (retIntVal != 0);
        }


        // method: SetFlag
        public bool SetFlag(int msgId, bool bUid, string flagName, int value)
        {
            // value is an int, not a bool, and is sent unchanged, so 2 reaches native code as 2.
            // Only bUid is converted to 1 or 0.
            int retIntVal = CkImapU_SetFlagW(m_pObj, msgId, bUid ? 1 : 0, flagName, value);
            // Success as a bool.
            return (retIntVal != 0);
        }


        // method: SetFlagAsync
        public Task SetFlagAsync(int msgId, bool bUid, string flagName, int value)
        {
            // Async counterpart with the same unconverted value.
            nint retObj = CkImapU_SetFlagAsyncW(m_pObj, msgId, bUid ? 1 : 0, flagName, value);
            // Null when no task is created.
            if (retObj == System.IntPtr.Zero) { return null; }
            else { return new Task(retObj); }
        }


        // method: SetFlags
        public bool SetFlags(MessageSet messageSet, string flagName, int value)
        {
            // Applies one flag name and int value to a set passed by handle. value is not
            // normalized.
            int retIntVal = CkImapU_SetFlagsW(m_pObj, messageSet != null ? messageSet.getImpl() : System.IntPtr.Zero, flagName, value);
            // Success as a bool.
            return (retIntVal != 0);
        }


        // method: SetFlagsAsync
        public Task SetFlagsAsync(MessageSet messageSet, string flagName, int value)
        {
            // Async counterpart.
            nint retObj = CkImapU_SetFlagsAsyncW(m_pObj, messageSet != null ? messageSet.getImpl() : System.IntPtr.Zero, flagName, value);
            // A zero handle gives null.
            if (retObj == System.IntPtr.Zero) { return null; }
            else { return new Task(retObj); }
        }


        // method: SetMailFlag
        public bool SetMailFlag(Email email, string flagName, int value)
        {
            // Takes an Email handle in place of a message id; value passes unchanged as an int.
            int retIntVal = CkImapU_SetMailFlagW(m_pObj, email != null ? email.getImpl() : System.IntPtr.Zero, flagName, value);
            // Success as a bool.
            return (retIntVal != 0);
        }


        // method: SetMailFlagAsync
        public Task SetMailFlagAsync(Email email, string flagName, int value)
        {
            // Async counterpart.
            nint retObj = CkImapU_SetMailFlagAsyncW(m_pObj, email != null ? email.getImpl() : System.IntPtr.Zero, flagName, value);
            // Null when no task is created.
            if (retObj == System.IntPtr.Zero) { return null; }
            else { return new Task(retObj); }
        }


        // method: SetQuota
        public bool SetQuota(string quotaRoot, string resource, int quota)
        {
            // quota is an int passed unchanged; there is no check against negative values.
            int retIntVal = CkImapU_SetQuotaW(m_pObj, quotaRoot, resource, quota);
            // Success as a bool.
            return (retIntVal != 0);
        }


        // method: SetQuotaAsync
        public Task SetQuotaAsync(string quotaRoot, string resource, int quota)
        {
            // Async counterpart.
            nint retObj = CkImapU_SetQuotaAsyncW(m_pObj, quotaRoot, resource, quota);
            // A zero handle gives null.
            if (retObj == System.IntPtr.Zero) { return null; }
            else { return new Task(retObj); }
        }


        // method: SetSslClientCert
        public bool SetSslClientCert(Cert cert)
        {
            // The certificate goes by handle, and null becomes zero.
            int retIntVal = CkImapU_SetSslClientCertW(m_pObj, cert != null ? cert.getImpl() : System.IntPtr.Zero);
            // Success as a bool.
            return (retIntVal != 0);
        }


        // method: SetSslClientCertPem
        public bool SetSslClientCertPem(string pemDataOrFilename, string pemPassword)
        {
            // A single string carries the PEM argument, and the wrapper does not inspect it before
            // forwarding.
            int retIntVal = CkImapU_SetSslClientCertPemW(m_pObj, pemDataOrFilename, pemPassword);
            // Success as a bool.
            return (retIntVal != 0);
        }


        // method: SetSslClientCertPfx
        public bool SetSslClientCertPfx(string pfxFilename, string pfxPassword)
        {
            // File name and password are both forwarded as UTF-16, and the wrapper does not check
            // that the file exists.
            int retIntVal = CkImapU_SetSslClientCertPfxW(m_pObj, pfxFilename, pfxPassword);
            // Success as a bool.
            return (retIntVal != 0);
        }


        // method: Sort
        public MessageSet Sort(string sortCriteria, string charset, string searchCriteria, bool bUid)
        {
            // Three strings are forwarded verbatim and bUid becomes 1 or 0, in the same argument
            // order as ThreadCmd.
            nint retObj = CkImapU_SortW(m_pObj, sortCriteria, charset, searchCriteria, bUid ? 1 : 0);
            // Zero becomes null; otherwise the handle is wrapped in a new MessageSet.
            if (retObj == System.IntPtr.Zero) { return null; }
            else { return new MessageSet(retObj); }
        }


        // method: SortAsync
        public Task SortAsync(string sortCriteria, string charset, string searchCriteria, bool bUid)
        {
            // Async counterpart.
            nint retObj = CkImapU_SortAsyncW(m_pObj, sortCriteria, charset, searchCriteria, bUid ? 1 : 0);
            // Null when no task is created.
            if (retObj == System.IntPtr.Zero) { return null; }
            else { return new Task(retObj); }
        }


        // method: SshAuthenticatePk
        public bool SshAuthenticatePk(string sshLogin, SshKey privateKey)
        {
            // The key is passed by handle, so the SshKey wrapper must not be disposed until this
            // call returns.
            int retIntVal = CkImapU_SshAuthenticatePkW(m_pObj, sshLogin, privateKey != null ? privateKey.getImpl() : System.IntPtr.Zero);
            // Success as a bool.
            return (retIntVal != 0);
        }


        // method: SshAuthenticatePkAsync
        public Task SshAuthenticatePkAsync(string sshLogin, SshKey privateKey)
        {
            // Async counterpart. The key handle is passed to the task.
            nint retObj = CkImapU_SshAuthenticatePkAsyncW(m_pObj, sshLogin, privateKey != null ? privateKey.getImpl() : System.IntPtr.Zero);
            // A zero handle gives null.
            if (retObj == System.IntPtr.Zero) { return null; }
            else { return new Task(retObj); }
        }


        // method: SshAuthenticatePw
        public bool SshAuthenticatePw(string sshLogin, string sshPassword)
        {
            // Both strings are marshalled as UTF-16 and are valid only during the call.
            int retIntVal = CkImapU_SshAuthenticatePwW(m_pObj, sshLogin, sshPassword);
            // Success as a bool.
            return (retIntVal != 0);
        }


        // method: SshAuthenticatePwAsync
        public Task SshAuthenticatePwAsync(string sshLogin, string sshPassword)
        {
            // Async counterpart.
            nint retObj = CkImapU_SshAuthenticatePwAsyncW(m_pObj, sshLogin, sshPassword);
            // Null when no task is created.
            if (retObj == System.IntPtr.Zero) { return null; }
            else { return new Task(retObj); }
        }


        // method: SshCloseTunnel
        public bool SshCloseTunnel()
        {
            // Takes only the handle.
            int retIntVal = CkImapU_SshCloseTunnelW(m_pObj);
            // Success as a bool.
            return (retIntVal != 0);
        }


        // method: SshCloseTunnelAsync
        public Task SshCloseTunnelAsync()
        {
            // Async counterpart.
            nint retObj = CkImapU_SshCloseTunnelAsyncW(m_pObj);
            // A zero handle gives null.
            if (retObj == System.IntPtr.Zero) { return null; }
            else { return new Task(retObj); }
        }


        // method: SshOpenTunnel
        public bool SshOpenTunnel(string sshHostname, int sshPort)
        {
            // The host string and the int port pass unchanged, with no range check on the port.
            int retIntVal = CkImapU_SshOpenTunnelW(m_pObj, sshHostname, sshPort);
            // Success as a bool.
            return (retIntVal != 0);
        }


        // method: SshOpenTunnelAsync
        public Task SshOpenTunnelAsync(string sshHostname, int sshPort)
        {
            // Async counterpart.
            nint retObj = CkImapU_SshOpenTunnelAsyncW(m_pObj, sshHostname, sshPort);
            // Null when no task is created.
            if (retObj == System.IntPtr.Zero) { return null; }
            else { return new Task(retObj); }
        }


        // method: StoreFlags
        public bool StoreFlags(int msgId, bool bUid, string flagNames, int value)
        {
            // flagNames is one string. value passes unchanged as an int, and only bUid is
            // converted to 1 or 0.
            int retIntVal = CkImapU_StoreFlagsW(m_pObj, msgId, bUid ? 1 : 0, flagNames, value);
            // Success as a bool.
            return (retIntVal != 0);
        }


        // method: StoreFlagsAsync
        public Task StoreFlagsAsync(int msgId, bool bUid, string flagNames, int value)
        {
            // Async counterpart.
            nint retObj = CkImapU_StoreFlagsAsyncW(m_pObj, msgId, bUid ? 1 : 0, flagNames, value);
            // A zero handle gives null.
            if (retObj == System.IntPtr.Zero) { return null; }
            else { return new Task(retObj); }
        }


        // method: Subscribe
        public bool Subscribe(string mailbox)
        {
            // The mailbox name passes as typed.
            int retIntVal = CkImapU_SubscribeW(m_pObj, mailbox);
            // Success as a bool.
            return (retIntVal != 0);
        }


        // method: SubscribeAsync
        public Task SubscribeAsync(string mailbox)
        {
            // Async counterpart.
            nint retObj = CkImapU_SubscribeAsyncW(m_pObj, mailbox);
            // Null when no task is created.
            if (retObj == System.IntPtr.Zero) { return null; }
            else { return new Task(retObj); }
        }


        // method: ThreadCmd
        public JsonObject ThreadCmd(string threadAlg, string charset, string searchCriteria, bool bUid)
        {
            // Same argument layout as Sort, but the returned handle is wrapped as a JsonObject.
            nint retObj = CkImapU_ThreadCmdW(m_pObj, threadAlg, charset, searchCriteria, bUid ? 1 : 0);
            // Zero becomes null.
            if (retObj == System.IntPtr.Zero) { return null; }
            else { return new JsonObject(retObj); }
        }


        // method: ThreadCmdAsync
        public Task ThreadCmdAsync(string threadAlg, string charset, string searchCriteria, bool bUid)
        {
            // Async counterpart.
            nint retObj = CkImapU_ThreadCmdAsyncW(m_pObj, threadAlg, charset, searchCriteria, bUid ? 1 : 0);
            // A zero handle gives null.
            if (retObj == System.IntPtr.Zero) { return null; }
            else { return new Task(retObj); }
        }


        // method: UnlockComponent
        public bool UnlockComponent(string unlockCode)
        {
            // The code string is forwarded as UTF-16, and the wrapper keeps no copy of it.
            int retIntVal = CkImapU_UnlockComponentW(m_pObj, unlockCode);
            // Success as a bool. IsUnlocked queries the native state separately.
            return (retIntVal != 0);
        }


        // method: Unsubscribe
        public bool Unsubscribe(string mailbox)
        {
            // The mailbox name passes as typed.
            int retIntVal = CkImapU_UnsubscribeW(m_pObj, mailbox);
            // Success as a bool.
            return (retIntVal != 0);
        }


        // method: UnsubscribeAsync
        public Task UnsubscribeAsync(string mailbox)
        {
            // Async counterpart.
            nint retObj = CkImapU_UnsubscribeAsyncW(m_pObj, mailbox);
            // Null when no task is created.
            if (retObj == System.IntPtr.Zero) { return null; }
            else { return new Task(retObj); }
        }


        // method: UseCertVault
        public bool UseCertVault(XmlCertVault vault)
        {
            // The vault goes by handle, and null becomes zero.
            int retIntVal = CkImapU_UseCertVaultW(m_pObj, vault != null ? vault.getImpl() : System.IntPtr.Zero);
            // Success as a bool.
            return (retIntVal != 0);
        }


        // method: UseSsh
        public bool UseSsh(Ssh ssh)
        {
            // Passes another wrapper's handle. The Ssh object stays owned by its own wrapper, not
            // by this one.
            int retIntVal = CkImapU_UseSshW(m_pObj, ssh != null ? ssh.getImpl() : System.IntPtr.Zero);
            // Success as a bool.
            return (retIntVal != 0);
        }


        // method: UseSshTunnel
        public bool UseSshTunnel(Socket tunnel)
        {
            // The Socket wrapper is passed by handle. Its lifetime stays with the caller, since
            // this class stores no reference to it.
            int retIntVal = CkImapU_UseSshTunnelW(m_pObj, tunnel != null ? tunnel.getImpl() : System.IntPtr.Zero);
            // Success as a bool.
            return (retIntVal != 0);
        }
    }
}
