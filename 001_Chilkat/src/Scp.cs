namespace Chilkat {
    using System;
    using System.Runtime.InteropServices;

    public class Scp : Chilkat.CkObject {

        private System.IntPtr m_pObj;
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkScpU_Create2W", CharSet=CharSet.Unicode)]
        private static extern System.IntPtr CkScpU_Create2W(int bCallbackOwned);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkScpU_setupReturnedObjCb", CharSet=CharSet.Unicode)]
        private static extern void CkScpU_setupReturnedObjCb(System.IntPtr pObj);

        [DllImport(ChilkatConst.DllPath, EntryPoint="CkScpU_DisposeW", CharSet=CharSet.Unicode)]
        private static extern void CkScpU_DisposeW(System.IntPtr pObj);

        [DllImport(ChilkatConst.DllPath, EntryPoint="CkScpU_getAbortCurrentW", CharSet=CharSet.Unicode)]
        private static extern int CkScpU_getAbortCurrentW(System.IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkScpU_putAbortCurrentW", CharSet=CharSet.Unicode)]
        private static extern void CkScpU_putAbortCurrentW(System.IntPtr pObj, int newVal);

        [DllImport(ChilkatConst.DllPath, EntryPoint="CkScpU_debugLogFilePathW", CharSet=CharSet.Unicode)]
        private static extern System.IntPtr CkScpU_debugLogFilePathW(System.IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkScpU_putDebugLogFilePathW", CharSet=CharSet.Unicode)]
        private static extern void CkScpU_putDebugLogFilePathW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkScpU_getHeartbeatMsW", CharSet=CharSet.Unicode)]
        private static extern int CkScpU_getHeartbeatMsW(System.IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkScpU_putHeartbeatMsW", CharSet=CharSet.Unicode)]
        private static extern void CkScpU_putHeartbeatMsW(System.IntPtr pObj, int newVal);

        [DllImport(ChilkatConst.DllPath, EntryPoint="CkScpU_lastErrorHtmlW", CharSet=CharSet.Unicode)]
        private static extern System.IntPtr CkScpU_lastErrorHtmlW(System.IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkScpU_lastErrorTextW", CharSet=CharSet.Unicode)]
        private static extern System.IntPtr CkScpU_lastErrorTextW(System.IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkScpU_lastErrorXmlW", CharSet=CharSet.Unicode)]
        private static extern System.IntPtr CkScpU_lastErrorXmlW(System.IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkScpU_getLastMethodSuccessW", CharSet=CharSet.Unicode)]
        private static extern int CkScpU_getLastMethodSuccessW(System.IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkScpU_putLastMethodSuccessW", CharSet=CharSet.Unicode)]
        private static extern void CkScpU_putLastMethodSuccessW(System.IntPtr pObj, int newVal);

        [DllImport(ChilkatConst.DllPath, EntryPoint="CkScpU_getPercentDoneScaleW", CharSet=CharSet.Unicode)]
        private static extern int CkScpU_getPercentDoneScaleW(System.IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkScpU_putPercentDoneScaleW", CharSet=CharSet.Unicode)]
        private static extern void CkScpU_putPercentDoneScaleW(System.IntPtr pObj, int newVal);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkScpU_sendEnvW", CharSet=CharSet.Unicode)]
        private static extern System.IntPtr CkScpU_sendEnvW(System.IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkScpU_putSendEnvW", CharSet=CharSet.Unicode)]
        private static extern void CkScpU_putSendEnvW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkScpU_syncedFilesW", CharSet=CharSet.Unicode)]
        private static extern System.IntPtr CkScpU_syncedFilesW(System.IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkScpU_putSyncedFilesW", CharSet=CharSet.Unicode)]
        private static extern void CkScpU_putSyncedFilesW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkScpU_syncMustMatchW", CharSet=CharSet.Unicode)]
        private static extern System.IntPtr CkScpU_syncMustMatchW(System.IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkScpU_putSyncMustMatchW", CharSet=CharSet.Unicode)]
        private static extern void CkScpU_putSyncMustMatchW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkScpU_syncMustMatchDirW", CharSet=CharSet.Unicode)]
        private static extern System.IntPtr CkScpU_syncMustMatchDirW(System.IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkScpU_putSyncMustMatchDirW", CharSet=CharSet.Unicode)]
        private static extern void CkScpU_putSyncMustMatchDirW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkScpU_syncMustNotMatchW", CharSet=CharSet.Unicode)]
        private static extern System.IntPtr CkScpU_syncMustNotMatchW(System.IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkScpU_putSyncMustNotMatchW", CharSet=CharSet.Unicode)]
        private static extern void CkScpU_putSyncMustNotMatchW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkScpU_syncMustNotMatchDirW", CharSet=CharSet.Unicode)]
        private static extern System.IntPtr CkScpU_syncMustNotMatchDirW(System.IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkScpU_putSyncMustNotMatchDirW", CharSet=CharSet.Unicode)]
        private static extern void CkScpU_putSyncMustNotMatchDirW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkScpU_uncommonOptionsW", CharSet=CharSet.Unicode)]
        private static extern System.IntPtr CkScpU_uncommonOptionsW(System.IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkScpU_putUncommonOptionsW", CharSet=CharSet.Unicode)]
        private static extern void CkScpU_putUncommonOptionsW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkScpU_unixPermOverrideW", CharSet=CharSet.Unicode)]
        private static extern System.IntPtr CkScpU_unixPermOverrideW(System.IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkScpU_putUnixPermOverrideW", CharSet=CharSet.Unicode)]
        private static extern void CkScpU_putUnixPermOverrideW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkScpU_getVerboseLoggingW", CharSet=CharSet.Unicode)]
        private static extern int CkScpU_getVerboseLoggingW(System.IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkScpU_putVerboseLoggingW", CharSet=CharSet.Unicode)]
        private static extern void CkScpU_putVerboseLoggingW(System.IntPtr pObj, int newVal);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkScpU_versionW", CharSet=CharSet.Unicode)]
        private static extern System.IntPtr CkScpU_versionW(System.IntPtr pObj);



        [DllImport(ChilkatConst.DllPath, EntryPoint="CkScpU_DownloadBdW", CharSet=CharSet.Unicode)]
        private static extern int CkScpU_DownloadBdW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string remotePath, System.IntPtr bd);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkScpU_DownloadBdAsyncW", CharSet=CharSet.Unicode)]
        private static extern System.IntPtr CkScpU_DownloadBdAsyncW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string remotePath, System.IntPtr bd);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkScpU_DownloadBinaryW", CharSet=CharSet.Unicode)]
        private static extern int CkScpU_DownloadBinaryW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string remotePath, System.IntPtr pRetVal);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkScpU_DownloadBinaryAsyncW", CharSet=CharSet.Unicode)]
        private static extern System.IntPtr CkScpU_DownloadBinaryAsyncW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string remotePath);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkScpU_downloadBinaryEncodedW", CharSet=CharSet.Unicode)]
        private static extern System.IntPtr CkScpU_downloadBinaryEncodedW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string remotePath, [MarshalAs(UnmanagedType.LPWStr)] string encoding);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkScpU_DownloadBinaryEncodedAsyncW", CharSet=CharSet.Unicode)]
        private static extern System.IntPtr CkScpU_DownloadBinaryEncodedAsyncW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string remotePath, [MarshalAs(UnmanagedType.LPWStr)] string encoding);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkScpU_DownloadFileW", CharSet=CharSet.Unicode)]
        private static extern int CkScpU_DownloadFileW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string remotePath, [MarshalAs(UnmanagedType.LPWStr)] string localPath);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkScpU_DownloadFileAsyncW", CharSet=CharSet.Unicode)]
        private static extern System.IntPtr CkScpU_DownloadFileAsyncW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string remotePath, [MarshalAs(UnmanagedType.LPWStr)] string localPath);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkScpU_downloadStringW", CharSet=CharSet.Unicode)]
        private static extern System.IntPtr CkScpU_downloadStringW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string remotePath, [MarshalAs(UnmanagedType.LPWStr)] string charset);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkScpU_DownloadStringAsyncW", CharSet=CharSet.Unicode)]
        private static extern System.IntPtr CkScpU_DownloadStringAsyncW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string remotePath, [MarshalAs(UnmanagedType.LPWStr)] string charset);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkScpU_LoadTaskCallerW", CharSet=CharSet.Unicode)]
        private static extern int CkScpU_LoadTaskCallerW(System.IntPtr pObj, System.IntPtr task);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkScpU_SaveLastErrorW", CharSet=CharSet.Unicode)]
        private static extern int CkScpU_SaveLastErrorW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string path);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkScpU_SyncTreeDownloadW", CharSet=CharSet.Unicode)]
        private static extern int CkScpU_SyncTreeDownloadW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string remoteRoot, [MarshalAs(UnmanagedType.LPWStr)] string localRoot, int mode, int bRecurse);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkScpU_SyncTreeDownloadAsyncW", CharSet=CharSet.Unicode)]
        private static extern System.IntPtr CkScpU_SyncTreeDownloadAsyncW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string remoteRoot, [MarshalAs(UnmanagedType.LPWStr)] string localRoot, int mode, int bRecurse);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkScpU_SyncTreeUploadW", CharSet=CharSet.Unicode)]
        private static extern int CkScpU_SyncTreeUploadW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string localBaseDir, [MarshalAs(UnmanagedType.LPWStr)] string remoteBaseDir, int mode, int bRecurse);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkScpU_SyncTreeUploadAsyncW", CharSet=CharSet.Unicode)]
        private static extern System.IntPtr CkScpU_SyncTreeUploadAsyncW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string localBaseDir, [MarshalAs(UnmanagedType.LPWStr)] string remoteBaseDir, int mode, int bRecurse);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkScpU_UploadBdW", CharSet=CharSet.Unicode)]
        private static extern int CkScpU_UploadBdW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string remotePath, System.IntPtr bd);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkScpU_UploadBdAsyncW", CharSet=CharSet.Unicode)]
        private static extern System.IntPtr CkScpU_UploadBdAsyncW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string remotePath, System.IntPtr bd);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkScpU_UploadBinaryW", CharSet=CharSet.Unicode)]
        private static extern int CkScpU_UploadBinaryW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string remotePath, System.IntPtr binData);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkScpU_UploadBinaryAsyncW", CharSet=CharSet.Unicode)]
        private static extern System.IntPtr CkScpU_UploadBinaryAsyncW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string remotePath, System.IntPtr binData);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkScpU_UploadBinaryEncodedW", CharSet=CharSet.Unicode)]
        private static extern int CkScpU_UploadBinaryEncodedW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string remotePath, [MarshalAs(UnmanagedType.LPWStr)] string encodedData, [MarshalAs(UnmanagedType.LPWStr)] string encoding);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkScpU_UploadBinaryEncodedAsyncW", CharSet=CharSet.Unicode)]
        private static extern System.IntPtr CkScpU_UploadBinaryEncodedAsyncW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string remotePath, [MarshalAs(UnmanagedType.LPWStr)] string encodedData, [MarshalAs(UnmanagedType.LPWStr)] string encoding);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkScpU_UploadFileW", CharSet=CharSet.Unicode)]
        private static extern int CkScpU_UploadFileW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string localPath, [MarshalAs(UnmanagedType.LPWStr)] string remotePath);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkScpU_UploadFileAsyncW", CharSet=CharSet.Unicode)]
        private static extern System.IntPtr CkScpU_UploadFileAsyncW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string localPath, [MarshalAs(UnmanagedType.LPWStr)] string remotePath);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkScpU_UploadStringW", CharSet=CharSet.Unicode)]
        private static extern int CkScpU_UploadStringW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string remotePath, [MarshalAs(UnmanagedType.LPWStr)] string textData, [MarshalAs(UnmanagedType.LPWStr)] string charset);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkScpU_UploadStringAsyncW", CharSet=CharSet.Unicode)]
        private static extern System.IntPtr CkScpU_UploadStringAsyncW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string remotePath, [MarshalAs(UnmanagedType.LPWStr)] string textData, [MarshalAs(UnmanagedType.LPWStr)] string charset);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkScpU_UseSshW", CharSet=CharSet.Unicode)]
        private static extern int CkScpU_UseSshW(System.IntPtr pObj, System.IntPtr sshConnection);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkScpU_setFnAbortCheckW", CharSet=CharSet.Unicode)]
        private static extern void CkScpU_setFnAbortCheckW(System.IntPtr pObj, Chilkat.Scp.AbortCheck delegateFn);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkScpU_setFnPercentDoneW", CharSet=CharSet.Unicode)]
        private static extern void CkScpU_setFnPercentDoneW(System.IntPtr pObj, Chilkat.Scp.PercentDone delegateFn);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkScpU_setFnProgressInfoW", CharSet=CharSet.Unicode)]
        private static extern void CkScpU_setFnProgressInfoW(System.IntPtr pObj, Chilkat.Scp.ProgressInfo delegateFn);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkScpU_setFnTaskIdCompletedW", CharSet=CharSet.Unicode)]
        private static extern void CkScpU_setFnTaskIdCompletedW(System.IntPtr pObj, Chilkat.Scp.TaskIdCompleted delegateFn);
        [DllImport(ChilkatConst.DllPath, EntryPoint="CkScpU_setFnTextDataW", CharSet=CharSet.Unicode)]
        private static extern void CkScpU_setFnTextDataW(System.IntPtr pObj, Chilkat.Scp.TextData delegateFn);

        private bool m_needDisposal = false;
        private AbortCheck m_abortCheckCb;
        private PercentDone m_percentDoneCb;
        private ProgressInfo m_progressInfoCb;
        private TaskIdCompleted m_taskIdCompletedCb;
        private TextData m_textDataCb;

        public Scp()
        {
            // The argument 1 is passed to the native constructor as the bCallbackOwned flag.
            m_pObj = CkScpU_Create2W(1);
            m_needDisposal = true;
        }

        /// <summary>
        /// Wraps a native handle created elsewhere and takes ownership of it: m_needDisposal is
        /// set, so this wrapper releases the handle when it is disposed or finalized.
        /// </summary>
        public Scp(IntPtr p)
        {
            m_pObj = p;
            m_needDisposal = true;
            // Callback wiring for a handle obtained from another object is done here, because that
            // handle did not pass through CkScpU_Create2W.
            CkScpU_setupReturnedObjCb(m_pObj);
        }
        
        protected override void disposeUnmanaged()
        {
            // The flag makes release happen at most once, whether reached from an explicit dispose
            // or from the finalizer.
            if (m_needDisposal)
            {
                // The flag is cleared first so that a second call, such as the finalizer running
                // after an explicit dispose, skips the native release.
                m_needDisposal = false;
                // The handle is copied and the field cleared before the native release, so
                // anything that reads m_pObj afterwards sees zero rather than a freed pointer.
                IntPtr tempObj = m_pObj;
                m_pObj = System.IntPtr.Zero;
                // The native object is released through the local copy because the field has
                // already been cleared.
                CkScpU_DisposeW(tempObj);
            }
        }

        ~Scp()
        {
            // The finalizer releases the native object only if nothing has done so already; the
            // flag in disposeUnmanaged keeps this from releasing it twice.
            this.disposeUnmanaged();
        }

        /// <summary>
        /// Returns the raw native handle; it becomes zero after disposal, so callers must not keep
        /// it beyond the wrapper's lifetime.
        /// </summary>
        public IntPtr getImpl()
        {
            return m_pObj;
        }

        /// <summary>
        /// Sets the "Abort Check Callback".
        /// </summary>
        public void setAbortCheckCb(AbortCheck callbackObj)
        {
            // The delegate is handed to native code as a function pointer. A marshalled pointer
            // does not keep the delegate alive, so the wrapper keeps a reference in a field for as
            // long as callbacks can fire.
            m_abortCheckCb = callbackObj;
            CkScpU_setFnAbortCheckW(m_pObj,callbackObj);
        }

        /// <summary>
        /// Sets the "Percent Done Callback".
        /// </summary>
        public void setPercentDoneCb(PercentDone callbackObj)
        {
            m_percentDoneCb = callbackObj;
            CkScpU_setFnPercentDoneW(m_pObj,callbackObj);
        }

        /// <summary>
        /// Sets the "Progress Info Callback".
        /// </summary>
        public void setProgressInfoCb(ProgressInfo callbackObj)
        {
            m_progressInfoCb = callbackObj;
            CkScpU_setFnProgressInfoW(m_pObj,callbackObj);
        }

        /// <summary>
        /// Sets the "Task ID Completed Callback".
        /// </summary>
        public void setTaskIdCompletedCb(TaskIdCompleted callbackObj)
        {
            m_taskIdCompletedCb = callbackObj;
            CkScpU_setFnTaskIdCompletedW(m_pObj,callbackObj);
        }

        /// <summary>
        /// Sets the "Text Data Callback".
        /// </summary>
        public void setTextDataCb(TextData callbackObj)
        {
            m_textDataCb = callbackObj;
            CkScpU_setFnTextDataW(m_pObj,callbackObj);
        }

        /// <summary>
        /// Set to true to abort the operation currently running.
        /// </summary>
        public bool AbortCurrent {
            // The native side uses an int flag; any nonzero value reads as true.
            get { return CkScpU_getAbortCurrentW(m_pObj) == 0?false:true; }
            // Booleans are sent as 1 or 0 because the native setter takes an int.
            set { CkScpU_putAbortCurrentW(m_pObj,value==true?1:0); }
        }

        /// <summary>
        /// An optional file path to be used for the debug log.
        /// </summary>
        public string DebugLogFilePath {
            // ckFromUni copies the native string into a managed string; no native pointer is kept.
            get { return ckFromUni(CkScpU_debugLogFilePathW(m_pObj)); }
            set { CkScpU_putDebugLogFilePathW(m_pObj,value); }
        }

        /// <summary>
        /// Indicates the heartbeat interval in milliseconds.
        /// </summary>
        public int HeartbeatMs {
            // The value is in milliseconds and is forwarded as is; no range check is done here.
            get { return CkScpU_getHeartbeatMsW(m_pObj); }
            set { CkScpU_putHeartbeatMsW(m_pObj,value); }
        }

        /// <summary>
        /// Information about the last error, as HTML.
        /// </summary>
        public string LastErrorHtml {
            get { return ckFromUni(CkScpU_lastErrorHtmlW(m_pObj)); }
        }

        /// <summary>
        /// Information about the last error, as text.
        /// </summary>
        public string LastErrorText {
            get { return ckFromUni(CkScpU_lastErrorTextW(m_pObj)); }
        }

        /// <summary>
        /// Information about the last error, as XML.
        /// </summary>
        public string LastErrorXml {
            get { return ckFromUni(CkScpU_lastErrorXmlW(m_pObj)); }
        }

        /// <summary>
        /// Indicates whether the last method called succeeded or failed.
        /// </summary>
        public bool LastMethodSuccess {
            // Nonzero from the native side means the last call succeeded. This is the only failure
            // signal for methods that return strings or byte arrays.
            get { return CkScpU_getLastMethodSuccessW(m_pObj) == 0?false:true; }
            set { CkScpU_putLastMethodSuccessW(m_pObj,value==true?1:0); }
        }

        /// <summary>
        /// Used to control the granularity of percent-done callbacks.
        /// </summary>
        public int PercentDoneScale {
            // The value is passed unchanged to the native side, which uses it to set how finely
            // percent-done callbacks are reported.
            get { return CkScpU_getPercentDoneScaleW(m_pObj); }
            set { CkScpU_putPercentDoneScaleW(m_pObj,value); }
        }

        /// <summary>
        /// Environment variables to send.
        /// </summary>
        public string SendEnv {
            get { return ckFromUni(CkScpU_sendEnvW(m_pObj)); }
            set { CkScpU_putSendEnvW(m_pObj,value); }
        }

        /// <summary>
        /// After a sync operation has completed, contains the list of the files that were transferred.
        /// </summary>
        public string SyncedFiles {
            // The setter also lets callers overwrite or clear the list held on the native side.
            get { return ckFromUni(CkScpU_syncedFilesW(m_pObj)); }
            set { CkScpU_putSyncedFilesW(m_pObj,value); }
        }

        /// <summary>
        /// Patterns that files must match in order to be considered for synchronization.
        /// </summary>
        public string SyncMustMatch {
            get { return ckFromUni(CkScpU_syncMustMatchW(m_pObj)); }
            set { CkScpU_putSyncMustMatchW(m_pObj,value); }
        }

        /// <summary>
        /// Patterns that directories must match in order to be considered for synchronization.
        /// </summary>
        public string SyncMustMatchDir {
            get { return ckFromUni(CkScpU_syncMustMatchDirW(m_pObj)); }
            set { CkScpU_putSyncMustMatchDirW(m_pObj,value); }
        }

        /// <summary>
        /// Patterns that files must NOT match in order to be considered for synchronization.
        /// </summary>
        public string SyncMustNotMatch {
            get { return ckFromUni(CkScpU_syncMustNotMatchW(m_pObj)); }
            set { CkScpU_putSyncMustNotMatchW(m_pObj,value); }
        }

        /// <summary>
        /// Patterns that directories must NOT match in order to be considered for synchronization.
        /// </summary>
        public string SyncMustNotMatchDir {
            get { return ckFromUni(CkScpU_syncMustNotMatchDirW(m_pObj)); }
            set { CkScpU_putSyncMustNotMatchDirW(m_pObj,value); }
        }

        /// <summary>
        /// Uncommon options.
        /// </summary>
        public string UncommonOptions {
            get { return ckFromUni(CkScpU_uncommonOptionsW(m_pObj)); }
            set { CkScpU_putUncommonOptionsW(m_pObj,value); }
        }

        /// <summary>
        /// Unix permissions to set or override for transferred files.
        /// </summary>
        public string UnixPermOverride {
            get { return ckFromUni(CkScpU_unixPermOverrideW(m_pObj)); }
            set { CkScpU_putUnixPermOverrideW(m_pObj,value); }
        }

        /// <summary>
        /// Used for debugging. When true, processing information is logged in more detail.
        /// </summary>
        public bool VerboseLogging {
            get { return CkScpU_getVerboseLoggingW(m_pObj) == 0?false:true; }
            set { CkScpU_putVerboseLoggingW(m_pObj,value==true?1:0); }
        }

        /// <summary>
        /// Version of the component/library.
        /// </summary>
        public string Version {
            get { return ckFromUni(CkScpU_versionW(m_pObj)); }
        }

        /// <summary>
        /// Downloads a remote file into a BinData object.
        /// </summary>
        public bool DownloadBd(string remotePath, BinData bd)
        {
            // A null BinData is passed as a zero handle, so the native side reports the failure
            // instead of the wrapper throwing.
            int iResult = CkScpU_DownloadBdW(m_pObj,remotePath,(bd==null)?System.IntPtr.Zero:bd.getImpl());
            // The native call returns an int; any nonzero value means success.
            return (iResult != 0);
        }

        /// <summary>
        /// Creates an asynchonous task to call the DownloadBd method with the arguments provided.
        /// </summary>
        public Task DownloadBdAsync(string remotePath, BinData bd)
        {
            // The BinData handle is passed to the task, so the BinData must stay undisposed until
            // the task completes.
            IntPtr retObj = CkScpU_DownloadBdAsyncW(m_pObj,remotePath,(bd==null)?System.IntPtr.Zero:bd.getImpl());
            // A zero handle means no task was created; null is returned and the reason can be read
            // from LastErrorText.
            if (retObj == System.IntPtr.Zero) { return null; }
            return new Task(retObj);
        }

        /// <summary>
        /// Download binary data from a file on the remote SCP SSH server and return the data.
        /// </summary>
        public byte[] DownloadBinary(string remotePath)
        {
            // The native side fills a byte buffer owned by this method. It is converted to a
            // managed array and then released, so the returned array does not refer to native
            // memory.
            IntPtr outBytes = newCkByteData();
            // The native result code is ignored here; on failure the buffer is converted as is, so
            // callers check LastMethodSuccess to tell failure apart from an empty result.
            CkScpU_DownloadBinaryW(m_pObj,remotePath,outBytes);
            byte[] outArray = ckToBytes(outBytes);
            // The native buffer is released only after ckToBytes has copied it out.
            disposeCkByteData(outBytes);
            return outArray;
        }

        /// <summary>
        /// Creates an asynchonous task to call the DownloadBinary method with the arguments provided.
        /// </summary>
        public Task DownloadBinaryAsync(string remotePath)
        {
            IntPtr retObj = CkScpU_DownloadBinaryAsyncW(m_pObj,remotePath);
            if (retObj == System.IntPtr.Zero) { return null; }
            return new Task(retObj);
        }

        /// <summary>
        /// Download binary data from a file on the remote SCP SSH server and return encoded data.
        /// </summary>
        public string DownloadBinaryEncoded(string remotePath, string encoding)
        {
            // The returned pointer is converted straight into a managed string; callers check
            // LastMethodSuccess to tell whether the download worked.
            IntPtr ptr = CkScpU_downloadBinaryEncodedW(m_pObj,remotePath,encoding);

            string result = ckFromUni(ptr);
            return result;
        }

        /// <summary>
        /// Creates an asynchonous task to call the DownloadBinaryEncoded method with the arguments provided.
        /// </summary>
        public Task DownloadBinaryEncodedAsync(string remotePath, string encoding)
        {
            IntPtr retObj = CkScpU_DownloadBinaryEncodedAsyncW(m_pObj,remotePath,encoding);
            if (retObj == System.IntPtr.Zero) { return null; }
            return new Task(retObj);
        }

        /// <summary>
        /// Download a file from the remote SCP SSH server to a local file.
        /// </summary>
        public bool DownloadFile(string remotePath, string localPath)
        {
            int iResult = CkScpU_DownloadFileW(m_pObj,remotePath,localPath);
            return (iResult != 0);
        }

        /// <summary>
        /// Creates an asynchonous task to call the DownloadFile method with the arguments provided.
        /// </summary>
        public Task DownloadFileAsync(string remotePath, string localPath)
        {
            IntPtr retObj = CkScpU_DownloadFileAsyncW(m_pObj,remotePath,localPath);
            if (retObj == System.IntPtr.Zero) { return null; }
            return new Task(retObj);
        }

        /// <summary>
        /// Download a file from the remote SCP SSH server as a string, interpreted using the given charset.
        /// </summary>
        public string DownloadString(string remotePath, string charset)
        {
            // As with DownloadBinaryEncoded, failure is reported through LastMethodSuccess and
            // LastErrorText, not through an exception.
            IntPtr ptr = CkScpU_downloadStringW(m_pObj,remotePath,charset);

            string result = ckFromUni(ptr);
            return result;
        }

        /// <summary>
        /// Creates an asynchonous task to call the DownloadString method with the arguments provided.
        /// </summary>
        public Task DownloadStringAsync(string remotePath, string charset)
        {
            IntPtr retObj = CkScpU_DownloadStringAsyncW(m_pObj,remotePath,charset);
            if (retObj == System.IntPtr.Zero) { return null; }
            return new Task(retObj);
        }

        /// <summary>
        /// Called to retrieve the result after an async task has completed.
        /// </summary>
        public bool LoadTaskCaller(Task task)
        {
           // A null task is passed as a zero handle, so the native side reports the failure
           // instead of the wrapper throwing.
           int iResult = CkScpU_LoadTaskCallerW(m_pObj,(task==null)?System.IntPtr.Zero:task.getImpl());
            return (iResult != 0);
        }

        /// <summary>
        /// Saves the last error information to a file.
        /// </summary>
        public bool SaveLastError(string path)
        {
            int iResult = CkScpU_SaveLastErrorW(m_pObj,path);
            return (iResult != 0);
        }

        /// <summary>
        /// Synchronizes a local directory tree with a remote directory tree.
        /// </summary>
        public bool SyncTreeDownload(string remoteRoot, string localRoot, int mode, bool bRecurse)
        {
            // bRecurse is converted to 1 or 0 for the native int parameter; mode is passed through
            // unchanged.
            int iResult = CkScpU_SyncTreeDownloadW(m_pObj,remoteRoot,localRoot,mode,(bRecurse==true)?1:0);
            return (iResult != 0);
        }

        /// <summary>
        /// Creates an asynchonous task to call the SyncTreeDownload method with the arguments provided.
        /// </summary>
        public Task SyncTreeDownloadAsync(string remoteRoot, string localRoot, int mode, bool bRecurse)
        {
            // The arguments are passed by value to the native task, so changing the strings
            // afterwards does not affect it.
            IntPtr retObj = CkScpU_SyncTreeDownloadAsyncW(m_pObj,remoteRoot,localRoot,mode,(bRecurse==true)?1:0);
            if (retObj == System.IntPtr.Zero) { return null; }
            return new Task(retObj);
        }

        /// <summary>
        /// Synchronizes a remote directory tree with a local directory tree.
        /// </summary>
        public bool SyncTreeUpload(string localBaseDir, string remoteBaseDir, int mode, bool bRecurse)
        {
            int iResult = CkScpU_SyncTreeUploadW(m_pObj,localBaseDir,remoteBaseDir,mode,(bRecurse==true)?1:0);
            return (iResult != 0);
        }

        /// <summary>
        /// Creates an asynchonous task to call the SyncTreeUpload method with the arguments provided.
        /// </summary>
        public Task SyncTreeUploadAsync(string localBaseDir, string remoteBaseDir, int mode, bool bRecurse)
        {
            // Returns null when the native side could not create the task; otherwise the returned
            // Task owns the new native handle.
            IntPtr retObj = CkScpU_SyncTreeUploadAsyncW(m_pObj,localBaseDir,remoteBaseDir,mode,(bRecurse==true)?1:0);
            if (retObj == System.IntPtr.Zero) { return null; }
            return new Task(retObj);
        }

        /// <summary>
        /// Uploads the contents of a BinData object to a remote file.
        /// </summary>
        public bool UploadBd(string remotePath, BinData bd)
        {
            // A null BinData becomes a zero handle, leaving the handling of missing input to the
            // native side.
            int iResult = CkScpU_UploadBdW(m_pObj,remotePath,(bd==null)?System.IntPtr.Zero:bd.getImpl());
            return (iResult != 0);
        }

        /// <summary>
        /// Creates an asynchonous task to call the UploadBd method with the arguments provided.
        /// </summary>
        public Task UploadBdAsync(string remotePath, BinData bd)
        {
            // The BinData is referenced by handle, so it must not be disposed before the task has
            // run.
            IntPtr retObj = CkScpU_UploadBdAsyncW(m_pObj,remotePath,(bd==null)?System.IntPtr.Zero:bd.getImpl());
            if (retObj == System.IntPtr.Zero) { return null; }
            return new Task(retObj);
        }

        /// <summary>
        /// Upload binary data to a file on the remote SCP SSH server.
        /// </summary>
        public bool UploadBinary(string remotePath, byte[] binData)
        {
            // The byte array is copied into a native byte buffer before the call; both the
            // unmanaged copy and the buffer wrapper are freed once the native call returns, on
            // success or failure alike.
            IntPtr inArg0 = newCkByteData();
            IntPtr allocatedBytes = ckFromBytes(binData,inArg0);
            int iResult = CkScpU_UploadBinaryW(m_pObj,remotePath,inArg0);
            // allocatedBytes is zero when ckFromBytes allocated nothing, so FreeHGlobal is only
            // called on memory it actually allocated.
            if (allocatedBytes != System.IntPtr.Zero) { Marshal.FreeHGlobal(allocatedBytes); }
            disposeCkByteData(inArg0);
            return (iResult != 0);
        }

        /// <summary>
        /// Creates an asynchonous task to call the UploadBinary method with the arguments provided.
        /// </summary>
        public Task UploadBinaryAsync(string remotePath, byte[] binData)
        {
            // As in UploadBinary, the buffers are freed as soon as the native call returns, before
            // the task is run. The task therefore cannot depend on these buffers after this method
            // exits.
            IntPtr inArg0 = newCkByteData();
            IntPtr allocatedBytes = ckFromBytes(binData,inArg0);
            IntPtr retObj = CkScpU_UploadBinaryAsyncW(m_pObj,remotePath,inArg0);
            // The unmanaged copy is freed whether or not a task was created, so no path leaks it.
            if (allocatedBytes != System.IntPtr.Zero) { Marshal.FreeHGlobal(allocatedBytes); }
            disposeCkByteData(inArg0);
            // A zero handle means the native side could not create the task; null is returned
            // instead of wrapping an invalid pointer.
            if (retObj == System.IntPtr.Zero) { return null; }
            return new Task(retObj);
        }

        /// <summary>
        /// Upload binary data that is represented in encoded string form to a remote file on an SCP SSH server.
        /// </summary>
        public bool UploadBinaryEncoded(string remotePath, string encodedData, string encoding)
        {
            int iResult = CkScpU_UploadBinaryEncodedW(m_pObj,remotePath,encodedData,encoding);
            return (iResult != 0);
        }

        /// <summary>
        /// Creates an asynchonous task to call the UploadBinaryEncoded method with the arguments provided.
        /// </summary>
        public Task UploadBinaryEncodedAsync(string remotePath, string encodedData, string encoding)
        {
            IntPtr retObj = CkScpU_UploadBinaryEncodedAsyncW(m_pObj,remotePath,encodedData,encoding);
            if (retObj == System.IntPtr.Zero) { return null; }
            return new Task(retObj);
        }

        /// <summary>
        /// Upload a file to an SCP SSH server.
        /// </summary>
        public bool UploadFile(string localPath, string remotePath)
        {
            int iResult = CkScpU_UploadFileW(m_pObj,localPath,remotePath);
            return (iResult != 0);
        }

        /// <summary>
        /// Creates an asynchonous task to call the UploadFile method with the arguments provided.
        /// </summary>
        public Task UploadFileAsync(string localPath, string remotePath)
        {
            IntPtr retObj = CkScpU_UploadFileAsyncW(m_pObj,localPath,remotePath);
            if (retObj == System.IntPtr.Zero) { return null; }
            return new Task(retObj);
        }

        /// <summary>
        /// Upload a string to a remote file on an SCP SSH server, using the given charset.
        /// </summary>
        public bool UploadString(string remotePath, string textData, string charset)
        {
            int iResult = CkScpU_UploadStringW(m_pObj,remotePath,textData,charset);
            return (iResult != 0);
        }

        /// <summary>
        /// Creates an asynchonous task to call the UploadString method with the arguments provided.
        /// </summary>
        public Task UploadStringAsync(string remotePath, string textData, string charset)
        {
            IntPtr retObj = CkScpU_UploadStringAsyncW(m_pObj,remotePath,textData,charset);
            if (retObj == System.IntPtr.Zero) { return null; }
            return new Task(retObj);
        }

        /// <summary>
        /// Sets the SSH session for the SCP object.
        /// </summary>
        public bool UseSsh(Chilkat.Ssh sshConnection)
        {
            // A null Ssh becomes a zero handle. The SSH connection is referenced by its native
            // handle, so it should outlive any transfer that uses it.
            int iResult = CkScpU_UseSshW(m_pObj,(sshConnection==null)?System.IntPtr.Zero:sshConnection.getImpl());
            return (iResult != 0);
        }

        /// <summary>
        /// Type for the abort check callback function.
        /// </summary>
        public delegate void AbortCheck([MarshalAs(UnmanagedType.Bool)]out bool abort);

        /// <summary>
        /// Type for the percent done callback function.
        /// </summary>
        public delegate void PercentDone([MarshalAs(UnmanagedType.I4)]int pctDone, [MarshalAs(UnmanagedType.Bool)]out bool abort);

        /// <summary>
        /// Type for the progress info callback function.
        /// </summary>
        public delegate void ProgressInfo([MarshalAs(UnmanagedType.LPWStr)]string name, [MarshalAs(UnmanagedType.LPWStr)]string value);

        /// <summary>
        /// Type for the task ID completed callback function.
        /// </summary>
        public delegate void TaskIdCompleted(int taskId);

        /// <summary>
        /// Type for the text data callback function.
        /// </summary>
        public delegate void TextData([MarshalAs(UnmanagedType.LPWStr)]string data);
        }
}
