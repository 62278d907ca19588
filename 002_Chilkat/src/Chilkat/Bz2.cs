/*
 * Exposes a native compression object to managed code. Each property and operation method forwards
 * to a P/Invoke entry point, passing the handle held in m_pObj. Byte arrays cross the boundary
 * through temporary native byte-data handles that are created and released within each call.
 * Callback delegates are registered with the native object and also kept in fields. Synchronous
 * calls report success as a bool. Async calls return a Task wrapper, or null when the native side
 * returns no task. The handle lives from construction until disposeUnmanaged runs, after which
 * calls pass IntPtr.Zero.
 */
namespace Chilkat {
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The helpers ckFromUni, newCkByteData, ckFromBytes, ckToBytes and disposeCkByteData are not
    /// declared here and come from CkObject. The base class also decides when disposeUnmanaged is
    /// invoked, besides the finalizer below.
    /// </summary>
    public class Bz2 : CkObject {
        /// <summary>
        /// Both constructors set this to true. The first disposeUnmanaged clears it, so the native
        /// dispose runs at most once per wrapper.
        /// </summary>
        private bool m_needDisposal;
        /// <summary>
        /// Native object handle. It becomes IntPtr.Zero after disposal, and any later property or
        /// method call then passes Zero to the native entry points.
        /// </summary>
        private IntPtr m_pObj;
        /// <summary>
        /// Each of these five fields holds the delegate most recently given to its setter. Calling
        /// a setter again replaces the stored reference.
        /// </summary>
        private AbortCheck m_abortCheckCb;
        private PercentDone m_percentDoneCb;
        private ProgressInfo m_progressInfoCb;
        private TaskIdCompleted m_taskIdCompletedCb;
        private TextData m_textDataCb;

        /// <summary>
        /// The argument is an int flag rather than a bool; the default constructor passes 1.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkBz2U_Create2W", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkBz2U_Create2W(int bCallbackOwned);
  
        /// <summary>
        /// Called only from the IntPtr constructor, for a handle this class did not create itself.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkBz2U_setupReturnedObjCb", CharSet = CharSet.Unicode)]
        private static extern void CkBz2U_setupReturnedObjCb(IntPtr pObj);

        /// <summary>
        /// Called only from disposeUnmanaged, and only with a handle that has already been detached
        /// from m_pObj.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkBz2U_DisposeW", CharSet = CharSet.Unicode)]
        private static extern void CkBz2U_DisposeW(IntPtr pObj);


        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkBz2U_getAbortCurrentW", CharSet = CharSet.Unicode)]
        private static extern int CkBz2U_getAbortCurrentW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkBz2U_putAbortCurrentW", CharSet = CharSet.Unicode)]
        private static extern void CkBz2U_putAbortCurrentW(IntPtr pObj, int newVal);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkBz2U_debugLogFilePathW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkBz2U_debugLogFilePathW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkBz2U_putDebugLogFilePathW", CharSet = CharSet.Unicode)]
        private static extern void CkBz2U_putDebugLogFilePathW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String newVal);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkBz2U_getHeartbeatMsW", CharSet = CharSet.Unicode)]
        private static extern int CkBz2U_getHeartbeatMsW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkBz2U_putHeartbeatMsW", CharSet = CharSet.Unicode)]
        private static extern void CkBz2U_putHeartbeatMsW(IntPtr pObj, int newVal);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkBz2U_lastErrorHtmlW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkBz2U_lastErrorHtmlW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkBz2U_lastErrorTextW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkBz2U_lastErrorTextW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkBz2U_lastErrorXmlW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkBz2U_lastErrorXmlW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkBz2U_getLastMethodSuccessW", CharSet = CharSet.Unicode)]
        private static extern int CkBz2U_getLastMethodSuccessW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkBz2U_putLastMethodSuccessW", CharSet = CharSet.Unicode)]
        private static extern void CkBz2U_putLastMethodSuccessW(IntPtr pObj, int newVal);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkBz2U_getVerboseLoggingW", CharSet = CharSet.Unicode)]
        private static extern int CkBz2U_getVerboseLoggingW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkBz2U_putVerboseLoggingW", CharSet = CharSet.Unicode)]
        private static extern void CkBz2U_putVerboseLoggingW(IntPtr pObj, int newVal);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkBz2U_versionW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkBz2U_versionW(IntPtr pObj);
        /// <summary>
        /// Synchronous entry points return an int that the wrappers treat as success when nonzero.
        /// The Async variants return a pointer to a native task, or Zero.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkBz2U_CompressFileW", CharSet = CharSet.Unicode)]
        private static extern int CkBz2U_CompressFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String inFilename, [MarshalAs(UnmanagedType.LPWStr)] String toPath);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkBz2U_CompressFileAsyncW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkBz2U_CompressFileAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String inFilename, [MarshalAs(UnmanagedType.LPWStr)] String toPath);
        /// <summary>
        /// pRetVal is a byte-data handle created by newCkByteData. The native call writes its
        /// output bytes into it instead of returning them.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkBz2U_CompressFileToMemW", CharSet = CharSet.Unicode)]
        private static extern int CkBz2U_CompressFileToMemW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String inFilename, IntPtr pRetVal);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkBz2U_CompressFileToMemAsyncW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkBz2U_CompressFileToMemAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String inFilename);
        /// <summary>
        /// inData is also a byte-data handle, filled by ckFromBytes beforehand, not a raw pointer
        /// to the managed array.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkBz2U_CompressMemoryW", CharSet = CharSet.Unicode)]
        private static extern int CkBz2U_CompressMemoryW(IntPtr pObj, IntPtr inData, IntPtr pRetVal);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkBz2U_CompressMemoryAsyncW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkBz2U_CompressMemoryAsyncW(IntPtr pObj, IntPtr inData);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkBz2U_CompressMemToFileW", CharSet = CharSet.Unicode)]
        private static extern int CkBz2U_CompressMemToFileW(IntPtr pObj, IntPtr inData, [MarshalAs(UnmanagedType.LPWStr)] String toPath);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkBz2U_CompressMemToFileAsyncW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkBz2U_CompressMemToFileAsyncW(IntPtr pObj, IntPtr inData, [MarshalAs(UnmanagedType.LPWStr)] String toPath);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkBz2U_LoadTaskCallerW", CharSet = CharSet.Unicode)]
        private static extern int CkBz2U_LoadTaskCallerW(IntPtr pObj, IntPtr task);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkBz2U_SaveLastErrorW", CharSet = CharSet.Unicode)]
        private static extern int CkBz2U_SaveLastErrorW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String path);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkBz2U_UncompressFileW", CharSet = CharSet.Unicode)]
        private static extern int CkBz2U_UncompressFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String inFilename, [MarshalAs(UnmanagedType.LPWStr)] String toPath);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkBz2U_UncompressFileAsyncW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkBz2U_UncompressFileAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String inFilename, [MarshalAs(UnmanagedType.LPWStr)] String toPath);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkBz2U_UncompressFileToMemW", CharSet = CharSet.Unicode)]
        private static extern int CkBz2U_UncompressFileToMemW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String inFilename, IntPtr pRetVal);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkBz2U_UncompressFileToMemAsyncW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkBz2U_UncompressFileToMemAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String inFilename);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkBz2U_UncompressMemoryW", CharSet = CharSet.Unicode)]
        private static extern int CkBz2U_UncompressMemoryW(IntPtr pObj, IntPtr inData, IntPtr pRetVal);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkBz2U_UncompressMemoryAsyncW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkBz2U_UncompressMemoryAsyncW(IntPtr pObj, IntPtr inData);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkBz2U_UncompressMemToFileW", CharSet = CharSet.Unicode)]
        private static extern int CkBz2U_UncompressMemToFileW(IntPtr pObj, IntPtr inData, [MarshalAs(UnmanagedType.LPWStr)] String toPath);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkBz2U_UncompressMemToFileAsyncW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkBz2U_UncompressMemToFileAsyncW(IntPtr pObj, IntPtr inData, [MarshalAs(UnmanagedType.LPWStr)] String toPath);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkBz2U_UnlockComponentW", CharSet = CharSet.Unicode)]
        private static extern int CkBz2U_UnlockComponentW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String regCode);

        /// <summary>
        /// Each registration function receives a delegate marshalled as a native function pointer.
        /// The wrapper must keep the delegate reachable for as long as native code may call it.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkBz2U_setFnAbortCheckW", CharSet = CharSet.Unicode)]
        private static extern void CkBz2U_setFnAbortCheckW(IntPtr pObj, AbortCheck delegateFn);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkBz2U_setFnPercentDoneW", CharSet = CharSet.Unicode)]
        private static extern void CkBz2U_setFnPercentDoneW(IntPtr pObj, PercentDone delegateFn);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkBz2U_setFnProgressInfoW", CharSet = CharSet.Unicode)]
        private static extern void CkBz2U_setFnProgressInfoW(IntPtr pObj, ProgressInfo delegateFn);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkBz2U_setFnTaskIdCompletedW", CharSet = CharSet.Unicode)]
        private static extern void CkBz2U_setFnTaskIdCompletedW(IntPtr pObj, TaskIdCompleted delegateFn);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkBz2U_setFnTextDataW", CharSet = CharSet.Unicode)]
        private static extern void CkBz2U_setFnTextDataW(IntPtr pObj, TextData delegateFn);

        //  Constructor
        public Bz2()
        {
            // Passes 1 for bCallbackOwned and marks the new handle as owned by this wrapper.
            m_pObj = CkBz2U_Create2W(1);
            m_needDisposal = true;
        }

        /// <summary>
        /// Adopts a pointer created elsewhere and takes responsibility for disposing it. Wrapping
        /// the same pointer in two Bz2 instances would dispose it twice.
        /// </summary>
        public Bz2(IntPtr p)
        {
            m_pObj = p;
            m_needDisposal = true;
            // Runs after m_pObj is assigned, so the native setup receives the adopted handle.
            CkBz2U_setupReturnedObjCb(m_pObj);
        }

        //  Dispose Method
        protected override void disposeUnmanaged()
        {
            // The guard makes repeated calls harmless. Explicit disposal followed by finalization
            // reaches the native dispose only once.
            if (m_needDisposal)
            {
                // The flag and field are cleared before the native call. Even if that call throws,
                // the handle is not disposed again and no later call uses the freed pointer.
                m_needDisposal = false;
                IntPtr tmp = m_pObj;
                m_pObj = IntPtr.Zero;
                // Frees the native object. Any Task objects or delegates obtained earlier are not
                // touched here.
                CkBz2U_DisposeW(tmp);
            }
        }


        //  Destructor
        ~Bz2()  
        {
            // The finalizer runs on the GC finalizer thread. Because of the m_needDisposal guard
            // it does nothing if disposal already happened.
            disposeUnmanaged();
        }

        /// <summary>
        /// Returns the raw handle without a disposal check, so it yields IntPtr.Zero after
        /// disposeUnmanaged.
        /// </summary>
        public IntPtr getImpl()
        {
            return m_pObj;
        }

        

		/// <summary>
		/// The out bool is marshalled as a 4-byte Win32 BOOL. The handler sets abort, and the
		/// native side reads it when the delegate returns.
		/// </summary>
		public delegate void AbortCheck([MarshalAs(UnmanagedType.Bool)] out bool abort);
		/// <summary>
		/// pctDone arrives as a 4-byte int and abort is returned the same way as in AbortCheck.
		/// </summary>
		public delegate void PercentDone([MarshalAs(UnmanagedType.I4)] int pctDone, [MarshalAs(UnmanagedType.Bool)] out bool abort);
		/// <summary>
		/// Both strings arrive as UTF-16 pointers, which the marshaller converts to managed strings
		/// for the handler.
		/// </summary>
		public delegate void ProgressInfo([MarshalAs(UnmanagedType.LPWStr)] string name, [MarshalAs(UnmanagedType.LPWStr)] string value);
		public delegate void TaskIdCompleted(int taskId);
		public delegate void TextData([MarshalAs(UnmanagedType.LPWStr)] string data);


        /// <summary>
        /// The delegate is handed to native code and kept in a field so that it stays alive while
        /// callbacks can fire.
        /// </summary>
        public void setAbortCheckCb(AbortCheck callbackObj)
        {
            m_abortCheckCb = callbackObj;
            CkBz2U_setFnAbortCheckW(m_pObj,callbackObj);
        }
        /// <summary>
        /// Same pattern as setAbortCheckCb. The field assignment precedes registration, so the
        /// delegate is already referenced when native code receives its pointer.
        /// </summary>
        public void setPercentDoneCb(PercentDone callbackObj)
        {
            m_percentDoneCb = callbackObj;
            CkBz2U_setFnPercentDoneW(m_pObj,callbackObj);
        }
        public void setProgressInfoCb(ProgressInfo callbackObj)
        {
            m_progressInfoCb = callbackObj;
            CkBz2U_setFnProgressInfoW(m_pObj,callbackObj);
        }
        public void setTaskIdCompletedCb(TaskIdCompleted callbackObj)
        {
            m_taskIdCompletedCb = callbackObj;
            CkBz2U_setFnTaskIdCompletedW(m_pObj,callbackObj);
        }
        public void setTextDataCb(TextData callbackObj)
        {
            m_textDataCb = callbackObj;
            CkBz2U_setFnTextDataW(m_pObj,callbackObj);
        }    

        // ----------------------
        // Properties
        // ----------------------
        public bool AbortCurrent {
            // Native booleans are ints: any nonzero value reads as true, and the setter writes
            // exactly 1 or 0.
            get { return (CkBz2U_getAbortCurrentW(m_pObj) != 0); }
            set { CkBz2U_putAbortCurrentW(m_pObj, value ? 1 : 0); }
        }


        public String DebugLogFilePath {
            // ckFromUni turns the UTF-16 pointer returned by the native getter into a managed
            // string.
            get { return ckFromUni(CkBz2U_debugLogFilePathW(m_pObj)); }
            set { CkBz2U_putDebugLogFilePathW(m_pObj, value); }
        }


        public int HeartbeatMs {
            // The value is passed through without range checks, so zero or negative numbers reach
            // the native side unchanged.
            get { return CkBz2U_getHeartbeatMsW(m_pObj); }
            set { CkBz2U_putHeartbeatMsW(m_pObj, value); }
        }


        /// <summary>
        /// The three error properties are read-only views over the native object's error state.
        /// </summary>
        public String LastErrorHtml {
            get { return ckFromUni(CkBz2U_lastErrorHtmlW(m_pObj)); }
        }


        public String LastErrorText {
            get { return ckFromUni(CkBz2U_lastErrorTextW(m_pObj)); }
        }


        public String LastErrorXml {
            get { return ckFromUni(CkBz2U_lastErrorXmlW(m_pObj)); }
        }


        /// <summary>
        /// Unlike the error text, this flag can also be written, and the value goes straight to the
        /// native object.
        /// </summary>
        public bool LastMethodSuccess {
            get { return (CkBz2U_getLastMethodSuccessW(m_pObj) != 0); }
            set { CkBz2U_putLastMethodSuccessW(m_pObj, value ? 1 : 0); }
        }


        public bool VerboseLogging {
            get { return (CkBz2U_getVerboseLoggingW(m_pObj) != 0); }
            set { CkBz2U_putVerboseLoggingW(m_pObj, value ? 1 : 0); }
        }


        public String Version {
            get { return ckFromUni(CkBz2U_versionW(m_pObj)); }
        }


        // ----------------------
        // Methods
        // ----------------------
        public bool CompressFile(String inFilename, String toPath)
        {
            // Maps the native int to bool: nonzero gives true, zero gives false.
            if (CkBz2U_CompressFileW(m_pObj, inFilename, toPath) != 0)
                { return true; } else { return false; }
        }

        public Task CompressFileAsync(String inFilename, String toPath)
        {
            // A Zero result is returned to the caller as null instead of a Task wrapping a null
            // handle.
            IntPtr retObj = CkBz2U_CompressFileAsyncW(m_pObj, inFilename, toPath);
            if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj); }
        }

        public byte[] CompressFileToMem(String inFilename)
        {
            // The output handle must exist before the call because the native function fills it
            // rather than allocating one.
            IntPtr outBytes = newCkByteData();
            // The int result is not checked. The method returns whatever bytes the handle holds
            // afterwards.
            CkBz2U_CompressFileToMemW(m_pObj, inFilename, outBytes);
            // ckToBytes copies into a managed array before the handle is released on the next
            // line, so the returned array stays valid after disposal.
            byte[] returnVal = ckToBytes(outBytes);
            disposeCkByteData(outBytes);
            return returnVal;
        }

        public Task CompressFileToMemAsync(String inFilename)
        {
            IntPtr retObj = CkBz2U_CompressFileToMemAsyncW(m_pObj, inFilename);
            if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj); }
        }

        /// <summary>
        /// Uses two byte-data handles, one for output and one carrying the input copy. Both are
        /// released before returning.
        /// </summary>
        public byte[] CompressMemory(byte[] inData)
        {
            IntPtr outBytes = newCkByteData();
            IntPtr inDataMgd = newCkByteData();
            // ckFromBytes loads inData into inDataMgd and returns a separate HGlobal pointer, or
            // Zero when there is nothing to free.
            IntPtr inDataNat = ckFromBytes(inData,inDataMgd);
            CkBz2U_CompressMemoryW(m_pObj, inDataMgd, outBytes);
            // The input buffers are freed only after the native call has returned, because that
            // call reads from them.
            if (inDataNat != IntPtr.Zero) {  Marshal.FreeHGlobal(inDataNat);  }
            disposeCkByteData(inDataMgd);
            // Output is copied out before its handle is disposed. For a 10-byte input the result
            // is just the bytes the native call left in outBytes, with no length check here.
            byte[] returnVal = ckToBytes(outBytes);
            disposeCkByteData(outBytes);
            return returnVal;
        }

        public Task CompressMemoryAsync(byte[] inData)
        {
            IntPtr inDataMgd = newCkByteData();
            IntPtr inDataNat = ckFromBytes(inData,inDataMgd);
            // The input buffers are released as soon as this call returns, before the returned
            // Task is started or finished.
            IntPtr retObj = CkBz2U_CompressMemoryAsyncW(m_pObj, inDataMgd);
            if (inDataNat != IntPtr.Zero) {  Marshal.FreeHGlobal(inDataNat);  }
            disposeCkByteData(inDataMgd);
            if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj); }
        }

        public bool CompressMemToFile(byte[] inData, String toPath)
        {
            IntPtr inDataMgd = newCkByteData();
            IntPtr inDataNat = ckFromBytes(inData,inDataMgd);
            // The result is saved in a local so that cleanup can run before the bool is computed.
            int result = CkBz2U_CompressMemToFileW(m_pObj, inDataMgd, toPath);
            if (inDataNat != IntPtr.Zero) {  Marshal.FreeHGlobal(inDataNat);  }
            disposeCkByteData(inDataMgd);
            if (result != 0)
                { return true; } else { return false; }
        }

        public Task CompressMemToFileAsync(byte[] inData, String toPath)
        {
            IntPtr inDataMgd = newCkByteData();
            IntPtr inDataNat = ckFromBytes(inData,inDataMgd);
            IntPtr retObj = CkBz2U_CompressMemToFileAsyncW(m_pObj, inDataMgd, toPath);
            if (inDataNat != IntPtr.Zero) {  Marshal.FreeHGlobal(inDataNat);  }
            disposeCkByteData(inDataMgd);
            if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj); }
        }

        public bool LoadTaskCaller(Task task)
        {
            // A null task is sent to the native side as IntPtr.Zero rather than raising an
            // exception here.
            if (CkBz2U_LoadTaskCallerW(m_pObj, task == null ? IntPtr.Zero : task.getImpl()) != 0)
                { return true; } else { return false; }
        }

        public bool SaveLastError(String path)
        {
            // Returns true only when the native call reports a nonzero result.
            if (CkBz2U_SaveLastErrorW(m_pObj, path) != 0)
                { return true; } else { return false; }
        }

        public bool UncompressFile(String inFilename, String toPath)
        {
            // Same int-to-bool mapping as CompressFile.
            if (CkBz2U_UncompressFileW(m_pObj, inFilename, toPath) != 0)
                { return true; } else { return false; }
        }

        public Task UncompressFileAsync(String inFilename, String toPath)
        {
            // Null return mirrors CompressFileAsync when no native task is produced.
            IntPtr retObj = CkBz2U_UncompressFileAsyncW(m_pObj, inFilename, toPath);
            if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj); }
        }

        public byte[] UncompressFileToMem(String inFilename)
        {
            IntPtr outBytes = newCkByteData();
            // As with CompressFileToMem, the native result is ignored and the handle's contents
            // are returned.
            CkBz2U_UncompressFileToMemW(m_pObj, inFilename, outBytes);
            byte[] returnVal = ckToBytes(outBytes);
            disposeCkByteData(outBytes);
            return returnVal;
        }

        public Task UncompressFileToMemAsync(String inFilename)
        {
            IntPtr retObj = CkBz2U_UncompressFileToMemAsyncW(m_pObj, inFilename);
            if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj); }
        }

        public byte[] UncompressMemory(byte[] inData)
        {
            IntPtr outBytes = newCkByteData();
            IntPtr inDataMgd = newCkByteData();
            // Same buffer lifecycle as CompressMemory: load input, call, free HGlobal, dispose
            // input handle, then copy and dispose output.
            IntPtr inDataNat = ckFromBytes(inData,inDataMgd);
            CkBz2U_UncompressMemoryW(m_pObj, inDataMgd, outBytes);
            if (inDataNat != IntPtr.Zero) {  Marshal.FreeHGlobal(inDataNat);  }
            disposeCkByteData(inDataMgd);
            byte[] returnVal = ckToBytes(outBytes);
            disposeCkByteData(outBytes);
            return returnVal;
        }

        public Task UncompressMemoryAsync(byte[] inData)
        {
            IntPtr inDataMgd = newCkByteData();
            IntPtr inDataNat = ckFromBytes(inData,inDataMgd);
            // Input handles are released right after this call returns, as in CompressMemoryAsync.
            IntPtr retObj = CkBz2U_UncompressMemoryAsyncW(m_pObj, inDataMgd);
            if (inDataNat != IntPtr.Zero) {  Marshal.FreeHGlobal(inDataNat);  }
            disposeCkByteData(inDataMgd);
            if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj); }
        }

        public bool UncompressMemToFile(byte[] inData, String toPath)
        {
            IntPtr inDataMgd = newCkByteData();
            IntPtr inDataNat = ckFromBytes(inData,inDataMgd);
            // The result is kept until both input buffers have been released.
            int result = CkBz2U_UncompressMemToFileW(m_pObj, inDataMgd, toPath);
            if (inDataNat != IntPtr.Zero) {  Marshal.FreeHGlobal(inDataNat);  }
            disposeCkByteData(inDataMgd);
            if (result != 0)
                { return true; } else { return false; }
        }

        public Task UncompressMemToFileAsync(byte[] inData, String toPath)
        {
            IntPtr inDataMgd = newCkByteData();
            IntPtr inDataNat = ckFromBytes(inData,inDataMgd);
            // A Zero return still goes through buffer cleanup before null is returned.
            IntPtr retObj = CkBz2U_UncompressMemToFileAsyncW(m_pObj, inDataMgd, toPath);
            if (inDataNat != IntPtr.Zero) {  Marshal.FreeHGlobal(inDataNat);  }
            disposeCkByteData(inDataMgd);
            if (retObj == IntPtr.Zero) { return null; } else { return new Task(retObj); }
        }

        public bool UnlockComponent(String regCode)
        {
            // The registration string is passed as UTF-16, and a nonzero native result maps to
            // true.
            if (CkBz2U_UnlockComponentW(m_pObj, regCode) != 0)
                { return true; } else { return false; }
        }

    }
}
