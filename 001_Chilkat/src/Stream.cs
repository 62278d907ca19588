/*
 * Wraps a native stream object through P/Invoke: every property and method forwards to an exported
 * function, passing the handle held in m_pObj as the first argument. Int results become bool
 * (nonzero is true) and returned pointers become strings through ckFromUni. A constructor creates
 * or adopts the handle, and disposeUnmanaged releases it once; the finalizer also calls it. Each
 * blocking operation has an Async twin that returns a Task built around a native handle, or null
 * when the native call returns zero. Callbacks registered through the set*Cb methods are kept in
 * fields and also handed to native code.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Chilkat
{

    /// <summary>
    /// Owns one native handle and derives from CkObject. The marshaling helpers used below
    /// (ckFromUni, newCkByteData, ckToBytes, ckFromBytes, disposeCkByteData) come from that base
    /// class. Only disposeUnmanaged is overridden here.
    /// </summary>
    public class Stream : CkObject
    {
        /// <summary>
        /// Set by a constructor and cleared to IntPtr.Zero by disposeUnmanaged before the native
        /// dispose runs. After that, getImpl returns zero, and any member called later passes zero
        /// to native code.
        /// </summary>
        private IntPtr m_pObj;

        /// <summary>
        /// The callback gets an out flag marshaled as a 4-byte Win32 BOOL. Whatever value the
        /// managed code assigns is what native code reads back once the call returns.
        /// </summary>
        public delegate void AbortCheck([MarshalAs(UnmanagedType.Bool)] out bool abort);
        /// <summary>
        /// pctDone arrives as a 32-bit int. The out abort flag works as in AbortCheck: the value
        /// assigned in managed code is returned to the native caller as a BOOL.
        /// </summary>
        public delegate void PercentDone([MarshalAs(UnmanagedType.I4)] int pctDone, [MarshalAs(UnmanagedType.Bool)] out bool abort);
        /// <summary>
        /// name and value arrive as null-terminated UTF-16 pointers, and the marshaler converts
        /// them to managed strings for the call.
        /// </summary>
        public delegate void ProgressInfo([MarshalAs(UnmanagedType.LPWStr)] string name, [MarshalAs(UnmanagedType.LPWStr)] string value);
        /// <summary>
        /// taskId uses default int marshaling, with no MarshalAs attribute.
        /// </summary>
        public delegate void TaskIdCompleted(int taskId);
        /// <summary>
        /// data arrives as a null-terminated UTF-16 pointer that is converted to a managed string
        /// before the delegate runs.
        /// </summary>
        public delegate void TextData([MarshalAs(UnmanagedType.LPWStr)] string data);

        /// <summary>
        /// Every import below binds to the library named by ChilkatConst.DllPath with
        /// CharSet.Unicode, and string arguments are marked LPWStr so they travel as
        /// null-terminated UTF-16. get/put pairs back the properties. Int results are flags or
        /// counts, IntPtr string results are UTF-16 pointers read by ckFromUni, and *AsyncW
        /// functions return a task handle or zero.
        /// </summary>
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkStreamU_Create2W(int bCallbackOwned);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern void CkStreamU_setupReturnedObjCb(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern void CkStreamU_DisposeW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkStreamU_getAbortCurrentW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern void CkStreamU_putAbortCurrentW(IntPtr pObj, int newVal);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkStreamU_getCanReadW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkStreamU_getCanWriteW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkStreamU_getDataAvailableW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkStreamU_debugLogFilePathW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern void CkStreamU_putDebugLogFilePathW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkStreamU_getDefaultChunkSizeW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern void CkStreamU_putDefaultChunkSizeW(IntPtr pObj, int newVal);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkStreamU_getEndOfStreamW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkStreamU_getIsWriteClosedW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkStreamU_lastErrorHtmlW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkStreamU_lastErrorTextW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkStreamU_lastErrorXmlW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkStreamU_getLastMethodSuccessW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern void CkStreamU_putLastMethodSuccessW(IntPtr pObj, int newVal);
        /// <summary>
        /// Length uses 64-bit long both ways. Length32 below reaches separate int-based entry
        /// points, so the two are distinct native calls and not a conversion done here.
        /// </summary>
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern long CkStreamU_getLengthW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern void CkStreamU_putLengthW(IntPtr pObj, long newVal);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkStreamU_getLength32W(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern void CkStreamU_putLength32W(IntPtr pObj, int newVal);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern long CkStreamU_getNumReceivedW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern long CkStreamU_getNumSentW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkStreamU_getReadFailReasonW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkStreamU_getReadTimeoutMsW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern void CkStreamU_putReadTimeoutMsW(IntPtr pObj, int newVal);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkStreamU_sinkFileW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern void CkStreamU_putSinkFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkStreamU_sourceFileW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern void CkStreamU_putSourceFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkStreamU_getSourceFilePartW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern void CkStreamU_putSourceFilePartW(IntPtr pObj, int newVal);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkStreamU_getSourceFilePartSizeW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern void CkStreamU_putSourceFilePartSizeW(IntPtr pObj, int newVal);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkStreamU_getStringBomW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern void CkStreamU_putStringBomW(IntPtr pObj, int newVal);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkStreamU_stringCharsetW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern void CkStreamU_putStringCharsetW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkStreamU_getVerboseLoggingW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern void CkStreamU_putVerboseLoggingW(IntPtr pObj, int newVal);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkStreamU_versionW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkStreamU_getWriteFailReasonW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkStreamU_getWriteTimeoutMsW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern void CkStreamU_putWriteTimeoutMsW(IntPtr pObj, int newVal);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkStreamU_LoadTaskCallerW(IntPtr pObj, IntPtr task);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkStreamU_ReadBdW(IntPtr pObj, IntPtr binData);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkStreamU_ReadBdAsyncW(IntPtr pObj, IntPtr binData);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkStreamU_ReadBytesW(IntPtr pObj, IntPtr pRetVal);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkStreamU_ReadBytesAsyncW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkStreamU_readBytesENCW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string encoding);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkStreamU_ReadBytesENCAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string encoding);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkStreamU_ReadNBytesW(IntPtr pObj, int numBytes, IntPtr pRetVal);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkStreamU_ReadNBytesAsyncW(IntPtr pObj, int numBytes);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkStreamU_readNBytesENCW(IntPtr pObj, int numBytes, [MarshalAs(UnmanagedType.LPWStr)] string encoding);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkStreamU_ReadNBytesENCAsyncW(IntPtr pObj, int numBytes, [MarshalAs(UnmanagedType.LPWStr)] string encoding);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkStreamU_ReadSbW(IntPtr pObj, IntPtr sb);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkStreamU_ReadSbAsyncW(IntPtr pObj, IntPtr sb);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkStreamU_readStringW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkStreamU_ReadStringAsyncW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkStreamU_readToCRLFW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkStreamU_ReadToCRLFAsyncW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkStreamU_readUntilMatchW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string matchStr);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkStreamU_ReadUntilMatchAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string matchStr);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern void CkStreamU_ResetW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkStreamU_RunStreamW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkStreamU_RunStreamAsyncW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkStreamU_SaveLastErrorW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string path);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkStreamU_SetSinkStreamW(IntPtr pObj, IntPtr strm);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkStreamU_SetSourceBytesW(IntPtr pObj, IntPtr sourceData);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkStreamU_SetSourceStreamW(IntPtr pObj, IntPtr strm);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkStreamU_SetSourceStringW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string srcStr, [MarshalAs(UnmanagedType.LPWStr)] string charset);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkStreamU_WriteBdW(IntPtr pObj, IntPtr binData);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkStreamU_WriteBdAsyncW(IntPtr pObj, IntPtr binData);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkStreamU_WriteByteW(IntPtr pObj, int byteVal);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkStreamU_WriteByteAsyncW(IntPtr pObj, int byteVal);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkStreamU_WriteBytesW(IntPtr pObj, IntPtr byteData);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkStreamU_WriteBytesAsyncW(IntPtr pObj, IntPtr byteData);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkStreamU_WriteBytesENCW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string byteData, [MarshalAs(UnmanagedType.LPWStr)] string encoding);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkStreamU_WriteBytesENCAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string byteData, [MarshalAs(UnmanagedType.LPWStr)] string encoding);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkStreamU_WriteCloseW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkStreamU_WriteSbW(IntPtr pObj, IntPtr sb);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkStreamU_WriteSbAsyncW(IntPtr pObj, IntPtr sb);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern int CkStreamU_WriteStringW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string str);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkStreamU_WriteStringAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string str);
        /// <summary>
        /// The marshaler turns each delegate into a native function pointer. That pointer by itself
        /// does not keep the managed delegate reachable, so the set*Cb methods pair each call with
        /// a field store.
        /// </summary>
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern void CkStreamU_setFnAbortCheckW(IntPtr pObj, AbortCheck delegateFn);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern void CkStreamU_setFnPercentDoneW(IntPtr pObj, PercentDone delegateFn);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern void CkStreamU_setFnProgressInfoW(IntPtr pObj, ProgressInfo delegateFn);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern void CkStreamU_setFnTaskIdCompletedW(IntPtr pObj, TaskIdCompleted delegateFn);
        [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern void CkStreamU_setFnTextDataW(IntPtr pObj, TextData delegateFn);

        /// <summary>
        /// Set to true by both constructors. disposeUnmanaged clears it first, so
        /// CkStreamU_DisposeW runs at most once, even when disposal is reached again from the
        /// finalizer after an earlier call.
        /// </summary>
        bool m_needDisposal = false;
        /// <summary>
        /// This field and the four below are written only by the set*Cb methods and never read in
        /// this class. A later set*Cb call replaces both the stored reference and the native
        /// registration.
        /// </summary>
        private AbortCheck m_abortCheckCb;
        private PercentDone m_percentDoneCb;
        private ProgressInfo m_progressInfoCb;
        private TaskIdCompleted m_taskIdCompletedCb;
        private TextData m_textDataCb;
        /// <summary>
        /// Creates a fresh native object, passing 1 for bCallbackOwned, and marks it for disposal.
        /// The returned handle is stored without being checked.
        /// </summary>
        public Stream()
        {
            m_pObj = CkStreamU_Create2W(1);
            this.m_needDisposal = true;
        }

        /// <summary>
        /// Adopts an existing handle, such as one returned by native code, and takes on the duty of
        /// disposing it. Wrapping the same handle in two Stream objects would make each one call
        /// CkStreamU_DisposeW on it. setupReturnedObjCb is called only after the handle is stored.
        /// </summary>
        public Stream(IntPtr p)
        {
            m_pObj = p;
            this.m_needDisposal = true;
            CkStreamU_setupReturnedObjCb(m_pObj);
        }

        /// <summary>
        /// Runs the native dispose only while m_needDisposal is true. The flag is cleared before
        /// any other step, so a repeated call returns without doing anything.
        /// </summary>
        protected override void disposeUnmanaged()
        {
            if (this.m_needDisposal) {
                this.m_needDisposal = false; // don't dispose twice!
                // The handle is copied to tmp and the field zeroed before the native dispose. This
                // way m_pObj never holds a handle that has already been passed to
                // CkStreamU_DisposeW.
                IntPtr tmp = m_pObj;
                m_pObj = IntPtr.Zero;
                CkStreamU_DisposeW(tmp);
            }
        }

        /// <summary>
        /// Uses the same guarded path as explicit disposal. An object whose handle was already
        /// released does nothing here.
        /// </summary>
        ~Stream()
        {
            disposeUnmanaged();
        }
        /// <summary>
        /// Returns the raw handle that other wrappers pass into native calls, for example
        /// strm.getImpl() in SetSinkStream. The Async methods below also call it and receive the
        /// same value as m_pObj. It returns IntPtr.Zero once disposed.
        /// </summary>
        public IntPtr getImpl()
        {
            return m_pObj;
        }

        /// <summary>
        /// Each setter keeps its delegate in a field so that it stays alive while native code may
        /// call it.
        /// </summary>
        public void setAbortCheckCb(AbortCheck callbackObj)
        {
            // The field is assigned before native registration, so the delegate is already
            // referenced when native code first gets its pointer.
            m_abortCheckCb = callbackObj;
            CkStreamU_setFnAbortCheckW(m_pObj, callbackObj);
        }
        public void setPercentDoneCb(PercentDone callbackObj)
        {
            // Same two-step pattern as setAbortCheckCb: store the delegate first, then register it
            // with the native object.
            m_percentDoneCb = callbackObj;
            CkStreamU_setFnPercentDoneW(m_pObj, callbackObj);
        }
        public void setProgressInfoCb(ProgressInfo callbackObj)
        {
            // Same store-then-register pattern. The ProgressInfo strings are converted from UTF-16
            // on every invocation.
            m_progressInfoCb = callbackObj;
            CkStreamU_setFnProgressInfoW(m_pObj, callbackObj);
        }
        public void setTaskIdCompletedCb(TaskIdCompleted callbackObj)
        {
            // Same store-then-register pattern. Here the callback receives a plain int task id.
            m_taskIdCompletedCb = callbackObj;
            CkStreamU_setFnTaskIdCompletedW(m_pObj, callbackObj);
        }
        public void setTextDataCb(TextData callbackObj)
        {
            // Passing null stores null and registers a null delegate, which the marshaler sends as
            // a null function pointer.
            m_textDataCb = callbackObj;
            CkStreamU_setFnTextDataW(m_pObj, callbackObj);
        }
        public bool AbortCurrent
        {
            // Any nonzero native value reads as true. The setter always sends exactly 1 or 0.
            get { return CkStreamU_getAbortCurrentW(m_pObj) != 0; }
            set { CkStreamU_putAbortCurrentW(m_pObj, value ? 1 : 0); }
        }
        /// <summary>
        /// Indicates if the stream may be read from.
        /// </summary>
        public bool CanRead
        {
            // Each read of these properties calls into native code. Nothing is cached on the
            // managed side, so consecutive reads can differ as the native state changes.
            get { return CkStreamU_getCanReadW(m_pObj) != 0; }
        }
        /// <summary>
        /// Indicates if the stream is open for writing, meaning data may be written into
        /// the stream. If False, then it is not possible to write data into the stream.
        /// </summary>
        public bool CanWrite
        {
            get { return CkStreamU_getCanWriteW(m_pObj) != 0; }
        }
        public bool DataAvailable
        {
            // Read-only. The value is fetched from the native object on every access and mapped
            // from int to bool.
            get { return CkStreamU_getDataAvailableW(m_pObj) != 0; }
        }
        public string DebugLogFilePath
        {
            // The getter converts a fresh native pointer with ckFromUni on every read. The setter
            // passes the string as UTF-16 without checking it.
            get { return ckFromUni(CkStreamU_debugLogFilePathW(m_pObj)); }
            set { CkStreamU_putDebugLogFilePathW(m_pObj, value); }
        }
        public int DefaultChunkSize
        {
            // Passed through unchanged in both directions. No range check is made here, so zero or
            // negative values reach native code as they are.
            get { return CkStreamU_getDefaultChunkSizeW(m_pObj); }
            set { CkStreamU_putDefaultChunkSizeW(m_pObj, value); }
        }
        public bool EndOfStream
        {
            // Read-only. Like the other flags, any nonzero native int reads as true.
            get { return CkStreamU_getEndOfStreamW(m_pObj) != 0; }
        }
        /// <summary>
        /// Indicates whether the stream is closed for additional writing.
        /// </summary>
        public bool IsWriteClosed
        {
            get { return CkStreamU_getIsWriteClosedW(m_pObj) != 0; }
        }
        /// <summary>
        /// When a Stream method indicates failure, this property can be checked for more information
        /// about the source of the failure, formatted in HTML.
        /// </summary>
        public string LastErrorHtml
        {
            // Each read asks native code again and converts the returned UTF-16 pointer. Keep the
            // string if it will be needed more than once.
            get { return ckFromUni(CkStreamU_lastErrorHtmlW(m_pObj)); }
        }
        /// <summary>
        /// When a Stream method indicates failure, this property can be checked for more information
        /// about the source of the failure, formatted in plain text.
        /// </summary>
        public string LastErrorText
        {
            get { return ckFromUni(CkStreamU_lastErrorTextW(m_pObj)); }
        }
        /// <summary>
        /// When a Stream method indicates failure, this property can be checked for more information
        /// about the source of the failure, formatted in XML.
        /// </summary>
        public string LastErrorXml
        {
            get { return ckFromUni(CkStreamU_lastErrorXmlW(m_pObj)); }
        }
        public bool LastMethodSuccess
        {
            // Writable. Assigning true or false sends 1 or 0, and the getter reports whatever int
            // the native object currently holds, as a bool.
            get { return CkStreamU_getLastMethodSuccessW(m_pObj) != 0; }
            set { CkStreamU_putLastMethodSuccessW(m_pObj, value ? 1 : 0); }
        }
        public long Length
        {
            get { return CkStreamU_getLengthW(m_pObj); }
            // Passed as a 64-bit value with no clamping on the managed side.
            set { CkStreamU_putLengthW(m_pObj, value); }
        }
        public int Length32
        {
            get { return CkStreamU_getLength32W(m_pObj); }
            // An int view that uses its own native get/put entry points. Values are passed through
            // without conversion or range checks.
            set { CkStreamU_putLength32W(m_pObj, value); }
        }
        /// <summary>
        /// Indicates how much data was received (read) by the Stream object.
        /// </summary>
        public long NumReceived
        {
            // A 64-bit count read from native code on every access.
            get { return CkStreamU_getNumReceivedW(m_pObj); }
        }
        /// <summary>
        /// Indicates how much data was sent (written) by the Stream object.
        /// </summary>
        public long NumSent
        {
            get { return CkStreamU_getNumSentW(m_pObj); }
        }
        public int ReadFailReason
        {
            // A raw int code returned unchanged. No meanings for its values are defined in this
            // class.
            get { return CkStreamU_getReadFailReasonW(m_pObj); }
        }
        public int ReadTimeoutMs
        {
            // Milliseconds are passed through unchanged, with no validation of zero or negative
            // values here.
            get { return CkStreamU_getReadTimeoutMsW(m_pObj); }
            set { CkStreamU_putReadTimeoutMsW(m_pObj, value); }
        }
        public string SinkFile
        {
            // The getter converts the native UTF-16 pointer on each read. The setter sends the
            // path as given, with no existence check here.
            get { return ckFromUni(CkStreamU_sinkFileW(m_pObj)); }
            set { CkStreamU_putSinkFileW(m_pObj, value); }
        }
        /// <summary>
        /// If data will be sourced from a file, the path or relative path to the source file located
        /// on local disk is specified here.
        /// </summary>
        public string SourceFile
        {
            get { return ckFromUni(CkStreamU_sourceFileW(m_pObj)); }
            // The path is passed through as UTF-16. Relative paths are handed over as they are,
            // without being resolved here.
            set { CkStreamU_putSourceFileW(m_pObj, value); }
        }
        public int SourceFilePart
        {
            // Passed through as an int in both directions, with no range check on the managed
            // side.
            get { return CkStreamU_getSourceFilePartW(m_pObj); }
            set { CkStreamU_putSourceFilePartW(m_pObj, value); }
        }
        public int SourceFilePartSize
        {
            // Passed through as an int in both directions. Zero or negative values are not
            // rejected here.
            get { return CkStreamU_getSourceFilePartSizeW(m_pObj); }
            set { CkStreamU_putSourceFilePartSizeW(m_pObj, value); }
        }
        public bool StringBom
        {
            // Bool mapped to 1 or 0 on write. Any nonzero value reads as true.
            get { return CkStreamU_getStringBomW(m_pObj) != 0; }
            set { CkStreamU_putStringBomW(m_pObj, value ? 1 : 0); }
        }
        public string StringCharset
        {
            // The charset name is passed as UTF-16 text. Whether the name is valid is not checked
            // here.
            get { return ckFromUni(CkStreamU_stringCharsetW(m_pObj)); }
            set { CkStreamU_putStringCharsetW(m_pObj, value); }
        }
        public bool VerboseLogging
        {
            get { return CkStreamU_getVerboseLoggingW(m_pObj) != 0; }
            set { CkStreamU_putVerboseLoggingW(m_pObj, value ? 1 : 0); }
        }
        public string Version
        {
            // Read-only. A new string is converted from the native pointer on every access.
            get { return ckFromUni(CkStreamU_versionW(m_pObj)); }
        }
        public int WriteFailReason
        {
            // A raw int code returned unchanged, like ReadFailReason.
            get { return CkStreamU_getWriteFailReasonW(m_pObj); }
        }
        public int WriteTimeoutMs
        {
            // Milliseconds are passed through unchanged in both directions.
            get { return CkStreamU_getWriteTimeoutMsW(m_pObj); }
            set { CkStreamU_putWriteTimeoutMsW(m_pObj, value); }
        }
        public bool LoadTaskCaller(Task task)
        {
            // A null task is sent as a zero handle, and otherwise the task's own handle is passed.
            // A nonzero native result becomes true.
            int retVal = CkStreamU_LoadTaskCallerW(m_pObj, task == null ? (IntPtr)0 : task.getImpl());
            return (retVal != 0);
        }
        public bool ReadBd(BinData binData)
        {
            // Passes binData's native handle, so the native call works on the object behind that
            // handle. A null argument becomes a zero handle.
            int retVal = CkStreamU_ReadBdW(m_pObj, binData == null ? (IntPtr)0 : binData.getImpl());
            return (retVal != 0);
        }
        /// <summary>
        /// Creates and returns a Task that will call ReadBd with the following arguments: binData.
        /// </summary>
        public Task ReadBdAsync(BinData binData)
        {
            // getImpl() yields the same handle as m_pObj. A zero result from the *AsyncW call is
            // returned as null, and any other value is wrapped in a new Task built from that
            // handle.
            IntPtr ptr0 = this.getImpl();
            IntPtr tmpVal0 = CkStreamU_ReadBdAsyncW(ptr0, ((binData == null) ? IntPtr.Zero : binData.getImpl()));
            if (tmpVal0 == (IntPtr)0)
                return null;
            Task obj = new Task(tmpVal0);
            return obj;
        }
        public byte[] ReadBytes()
        {
            // A temporary byte container is created for the native call to write into, then
            // converted to a managed array. The int result of CkStreamU_ReadBytesW is discarded,
            // so the returned array is whatever ckToBytes makes of the container.
            IntPtr t_pRetVal = newCkByteData();
            CkStreamU_ReadBytesW(m_pObj, t_pRetVal);
            byte[] outBytes = ckToBytes(t_pRetVal);
            // ckToBytes has to run before disposeCkByteData, because the container is not used
            // again after disposal.
            disposeCkByteData(t_pRetVal);
            return outBytes;
        }
        /// <summary>
        /// Creates and returns a Task that will call ReadBytes.
        /// </summary>
        public Task ReadBytesAsync()
        {
            // Same pattern as ReadBdAsync: a zero task handle gives null, and anything else is
            // wrapped in a Task.
            IntPtr ptr0 = this.getImpl();
            IntPtr tmpVal0 = CkStreamU_ReadBytesAsyncW(ptr0);
            if (tmpVal0 == (IntPtr)0)
                return null;
            Task obj = new Task(tmpVal0);
            return obj;
        }
        public string ReadBytesENC(string encoding)
        {
            IntPtr ptr0 = this.getImpl();
            // The encoding name is sent as UTF-16, and the encoded result comes back as a native
            // string pointer converted by ckFromUni.
            IntPtr tmpVal0 = CkStreamU_readBytesENCW(ptr0, encoding);
            return ckFromUni(tmpVal0);
        }
        /// <summary>
        /// Creates and returns a Task that will call ReadBytesENC with the following arguments: encoding.
        /// </summary>
        public Task ReadBytesENCAsync(string encoding)
        {
            IntPtr ptr0 = this.getImpl();
            // Same zero-to-null check as the other Async methods before the handle is wrapped in a
            // Task.
            IntPtr tmpVal0 = CkStreamU_ReadBytesENCAsyncW(ptr0, encoding);
            if (tmpVal0 == (IntPtr)0)
                return null;
            Task obj = new Task(tmpVal0);
            return obj;
        }
        public byte[] ReadNBytes(int numBytes)
        {
            // numBytes is passed unchanged, with no check for zero or negative values. As in
            // ReadBytes, the native int result is discarded and only the container's contents are
            // returned.
            IntPtr t_pRetVal = newCkByteData();
            CkStreamU_ReadNBytesW(m_pObj, numBytes, t_pRetVal);
            byte[] outBytes = ckToBytes(t_pRetVal);
            disposeCkByteData(t_pRetVal);
            return outBytes;
        }
        /// <summary>
        /// Creates and returns a Task that will call ReadNBytes.
        /// </summary>
        /// <param name="numBytes">The number of bytes to be read.</param>
        public Task ReadNBytesAsync(int numBytes)
        {
            IntPtr ptr0 = this.getImpl();
            // numBytes is forwarded unchanged to the native task creator. A zero handle gives
            // null.
            IntPtr tmpVal0 = CkStreamU_ReadNBytesAsyncW(ptr0, numBytes);
            if (tmpVal0 == (IntPtr)0)
                return null;
            Task obj = new Task(tmpVal0);
            return obj;
        }
        public string ReadNBytesENC(int numBytes, string encoding)
        {
            IntPtr ptr0 = this.getImpl();
            // Combines the byte count and the encoding name in one native call and returns the
            // converted string.
            IntPtr tmpVal0 = CkStreamU_readNBytesENCW(ptr0, numBytes, encoding);
            return ckFromUni(tmpVal0);
        }
        /// <summary>
        /// Creates and returns a Task that will call ReadNBytesENC with the following arguments: numBytes, encoding.
        /// </summary>
        /// <param name="numBytes">The number of bytes to be read.</param>
        public Task ReadNBytesENCAsync(int numBytes, string encoding)
        {
            IntPtr ptr0 = this.getImpl();
            // Same zero-to-null pattern, with both arguments forwarded unchanged.
            IntPtr tmpVal0 = CkStreamU_ReadNBytesENCAsyncW(ptr0, numBytes, encoding);
            if (tmpVal0 == (IntPtr)0)
                return null;
            Task obj = new Task(tmpVal0);
            return obj;
        }
        public bool ReadSb(StringBuilder sb)
        {
            // StringBuilder here is the type in namespace Chilkat, not System.Text.StringBuilder.
            // Types of the enclosing namespace take precedence over using directives, and this
            // type has getImpl, whose handle is passed.
            int retVal = CkStreamU_ReadSbW(m_pObj, sb == null ? (IntPtr)0 : sb.getImpl());
            return (retVal != 0);
        }
        /// <summary>
        /// Creates and returns a Task that will call ReadSb with the following arguments: sb.
        /// </summary>
        public Task ReadSbAsync(StringBuilder sb)
        {
            IntPtr ptr0 = this.getImpl();
            // A null sb is sent as IntPtr.Zero, and the task handle is checked for zero before
            // wrapping.
            IntPtr tmpVal0 = CkStreamU_ReadSbAsyncW(ptr0, ((sb == null) ? IntPtr.Zero : sb.getImpl()));
            if (tmpVal0 == (IntPtr)0)
                return null;
            Task obj = new Task(tmpVal0);
            return obj;
        }
        public string ReadString()
        {
            IntPtr ptr0 = this.getImpl();
            // No arguments beyond the handle. The returned UTF-16 pointer is converted by
            // ckFromUni.
            IntPtr tmpVal0 = CkStreamU_readStringW(ptr0);
            return ckFromUni(tmpVal0);
        }
        /// <summary>
        /// Creates and returns a Task that will call ReadString.
        /// </summary>
        public Task ReadStringAsync()
        {
            IntPtr ptr0 = this.getImpl();
            // Same zero-to-null Task pattern.
            IntPtr tmpVal0 = CkStreamU_ReadStringAsyncW(ptr0);
            if (tmpVal0 == (IntPtr)0)
                return null;
            Task obj = new Task(tmpVal0);
            return obj;
        }
        public string ReadToCRLF()
        {
            IntPtr ptr0 = this.getImpl();
            // Returns the string converted from the native pointer. No line-ending handling
            // happens on the managed side.
            IntPtr tmpVal0 = CkStreamU_readToCRLFW(ptr0);
            return ckFromUni(tmpVal0);
        }
        /// <summary>
        /// Creates and returns a Task that will call ReadToCRLF.
        /// </summary>
        public Task ReadToCRLFAsync()
        {
            IntPtr ptr0 = this.getImpl();
            // Same zero-to-null Task pattern.
            IntPtr tmpVal0 = CkStreamU_ReadToCRLFAsyncW(ptr0);
            if (tmpVal0 == (IntPtr)0)
                return null;
            Task obj = new Task(tmpVal0);
            return obj;
        }
        public string ReadUntilMatch(string matchStr)
        {
            IntPtr ptr0 = this.getImpl();
            // matchStr is sent as UTF-16 unchanged. Whether it may be empty or null is decided by
            // native code.
            IntPtr tmpVal0 = CkStreamU_readUntilMatchW(ptr0, matchStr);
            return ckFromUni(tmpVal0);
        }
        /// <summary>
        /// Creates and returns a Task that will call ReadUntilMatch with the following arguments: matchStr.
        /// </summary>
        public Task ReadUntilMatchAsync(string matchStr)
        {
            IntPtr ptr0 = this.getImpl();
            // matchStr is forwarded unchanged, and a zero task handle gives null.
            IntPtr tmpVal0 = CkStreamU_ReadUntilMatchAsyncW(ptr0, matchStr);
            if (tmpVal0 == (IntPtr)0)
                return null;
            Task obj = new Task(tmpVal0);
            return obj;
        }
        public void Reset()
        {
            // A void native call. No status is returned to the caller.
            CkStreamU_ResetW(m_pObj);
        }
        public bool RunStream()
        {
            // A nonzero native result becomes true.
            int retVal = CkStreamU_RunStreamW(m_pObj);
            return (retVal != 0);
        }
        /// <summary>
        /// Creates and returns a Task that will call RunStream.
        /// </summary>
        public Task RunStreamAsync()
        {
            IntPtr ptr0 = this.getImpl();
            // Same zero-to-null Task pattern.
            IntPtr tmpVal0 = CkStreamU_RunStreamAsyncW(ptr0);
            if (tmpVal0 == (IntPtr)0)
                return null;
            Task obj = new Task(tmpVal0);
            return obj;
        }
        public bool SaveLastError(string path)
        {
            // The path is passed as UTF-16. A nonzero result means true.
            int retVal = CkStreamU_SaveLastErrorW(m_pObj, path);
            return (retVal != 0);
        }
        /// <summary>
        /// Sets the sink stream that will receive the source data.
        /// </summary>
        /// <param name="strm">The Stream object that will receive the data from the source Stream.</param>
        public bool SetSinkStream(Stream strm)
        {
            // Only strm's native handle is passed, and no managed reference to strm is kept by
            // this object. A null strm is sent as a zero handle.
            int retVal = CkStreamU_SetSinkStreamW(m_pObj, strm == null ? (IntPtr)0 : strm.getImpl());
            return (retVal != 0);
        }
        /// <summary>
        /// Sets the stream source data.
        /// </summary>
        public bool SetSourceBytes(byte[] sourceData)
        {
            // A temporary container is created. ckFromBytes fills it and returns a buffer that is
            // later released with Marshal.FreeHGlobal, or IntPtr.Zero when there is nothing to
            // free. Both temporaries are released after the synchronous native call, whatever it
            // returned.
            System.IntPtr t_sourceData = newCkByteData();
            System.IntPtr dataBuf = ckFromBytes(sourceData, t_sourceData);
            int retVal = CkStreamU_SetSourceBytesW(m_pObj, t_sourceData);
            if (dataBuf != System.IntPtr.Zero) System.Runtime.InteropServices.Marshal.FreeHGlobal(dataBuf);
            disposeCkByteData(t_sourceData);
            return (retVal != 0);
        }
        public bool SetSourceStream(Stream strm)
        {
            // As with SetSinkStream, only the handle is passed and no managed reference to strm is
            // stored.
            int retVal = CkStreamU_SetSourceStreamW(m_pObj, strm == null ? (IntPtr)0 : strm.getImpl());
            return (retVal != 0);
        }
        public bool SetSourceString(string srcStr, string charset)
        {
            IntPtr ptr0 = this.getImpl();
            // The text and the charset name travel as two separate UTF-16 strings. No conversion
            // to bytes happens on the managed side.
            int retVal = CkStreamU_SetSourceStringW(ptr0, srcStr, charset);
            return (retVal != 0);
        }
        public bool WriteBd(BinData binData)
        {
            IntPtr ptr0 = this.getImpl();
            // A null binData becomes IntPtr.Zero. A nonzero native result means true.
            int retVal = CkStreamU_WriteBdW(ptr0, ((binData == null) ? IntPtr.Zero : binData.getImpl()));
            return (retVal != 0);
        }
        public Task WriteBdAsync(BinData binData)
        {
            IntPtr ptr0 = this.getImpl();
            // Same zero-to-null Task pattern, passing binData's handle.
            IntPtr tmpVal0 = CkStreamU_WriteBdAsyncW(ptr0, ((binData == null) ? IntPtr.Zero : binData.getImpl()));
            if (tmpVal0 == (IntPtr)0)
                return null;
            Task obj = new Task(tmpVal0);
            return obj;
        }
        public bool WriteByte(int byteVal)
        {
            IntPtr ptr0 = this.getImpl();
            // byteVal is passed as a full int. Nothing here limits it to 0 to 255.
            int retVal = CkStreamU_WriteByteW(ptr0, byteVal);
            return (retVal != 0);
        }
        public Task WriteByteAsync(int byteVal)
        {
            IntPtr ptr0 = this.getImpl();
            // byteVal is forwarded unchanged, and a zero task handle gives null.
            IntPtr tmpVal0 = CkStreamU_WriteByteAsyncW(ptr0, byteVal);
            if (tmpVal0 == (IntPtr)0)
                return null;
            Task obj = new Task(tmpVal0);
            return obj;
        }
        public bool WriteBytes(byte[] byteData)
        {
            // Same temporary-buffer pattern as SetSourceBytes. Both the buffer and the container
            // are released after the native call, on success and on failure.
            System.IntPtr t_byteData = newCkByteData();
            System.IntPtr dataBuf = ckFromBytes(byteData, t_byteData);
            int retVal = CkStreamU_WriteBytesW(m_pObj, t_byteData);
            if (dataBuf != System.IntPtr.Zero) System.Runtime.InteropServices.Marshal.FreeHGlobal(dataBuf);
            disposeCkByteData(t_byteData);
            return (retVal != 0);
        }
        public Task WriteBytesAsync(byte[] byteData)
        {
            // The byte array is marshaled into temporaries before the task is requested.
            System.IntPtr t_byteData = newCkByteData();
            System.IntPtr dataBuf = ckFromBytes(byteData, t_byteData);
            IntPtr ptr0 = this.getImpl();
            IntPtr tmpVal0 = CkStreamU_WriteBytesAsyncW(ptr0, t_byteData);
            // The temporaries are released right after the *AsyncW call returns and before the
            // null check. They are freed whether or not a task was created, and the returned Task
            // holds no reference to them.
            if (dataBuf != System.IntPtr.Zero) System.Runtime.InteropServices.Marshal.FreeHGlobal(dataBuf);
            disposeCkByteData(t_byteData);
            if (tmpVal0 == (IntPtr)0)
                return null;
            Task obj = new Task(tmpVal0);
            return obj;
        }
        public bool WriteBytesENC(string byteData, string encoding)
        {
            // byteData is a string in the named encoding, not raw bytes. Both are sent as UTF-16.
            int retVal = CkStreamU_WriteBytesENCW(m_pObj, byteData, encoding);
            return (retVal != 0);
        }
        public Task WriteBytesENCAsync(string byteData, string encoding)
        {
            IntPtr ptr0 = this.getImpl();
            // Same zero-to-null Task pattern, with both strings forwarded unchanged.
            IntPtr tmpVal0 = CkStreamU_WriteBytesENCAsyncW(ptr0, byteData, encoding);
            if (tmpVal0 == (IntPtr)0)
                return null;
            Task obj = new Task(tmpVal0);
            return obj;
        }
        public bool WriteClose()
        {
            // A nonzero native result becomes true. No managed state changes here.
            int retVal = CkStreamU_WriteCloseW(m_pObj);
            return (retVal != 0);
        }
        public bool WriteSb(StringBuilder sb)
        {
            // Passes the handle of the namespace-local StringBuilder, or zero for null.
            int retVal = CkStreamU_WriteSbW(m_pObj, sb == null ? (IntPtr)0 : sb.getImpl());
            return (retVal != 0);
        }
        /// <summary>
        /// Creates and returns a Task that will call WriteSb with the following arguments: sb.
        /// </summary>
        /// <param name="sb">The contents of this StringBuilder object will be written to the stream.</param>
        public Task WriteSbAsync(StringBuilder sb)
        {
            IntPtr ptr0 = this.getImpl();
            // A null sb becomes IntPtr.Zero, and a zero task handle gives null.
            IntPtr tmpVal0 = CkStreamU_WriteSbAsyncW(ptr0, ((sb == null) ? IntPtr.Zero : sb.getImpl()));
            if (tmpVal0 == (IntPtr)0)
                return null;
            Task obj = new Task(tmpVal0);
            return obj;
        }
        public bool WriteString(string str)
        {
            IntPtr ptr0 = this.getImpl();
            // The string is sent as UTF-16. Any charset conversion is left to native code.
            int retVal = CkStreamU_WriteStringW(ptr0, str);
            return (retVal != 0);
        }
        /// <summary>
        /// Creates and returns a Task that will call WriteString with the following arguments: str.
        /// </summary>
        /// <param name="str">The string to be written to the stream.</param>
        public Task WriteStringAsync(string str)
        {
            IntPtr ptr0 = this.getImpl();
            // str is forwarded unchanged. A zero task handle gives null; otherwise a Task wraps
            // it.
            IntPtr tmpVal0 = CkStreamU_WriteStringAsyncW(ptr0, str);
            if (tmpVal0 == (IntPtr)0)
                return null;
            Task obj = new Task(tmpVal0);
            return obj;
        }
    }

}

#pragma warning restore 1591
