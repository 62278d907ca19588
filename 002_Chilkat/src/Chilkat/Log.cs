using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591


namespace Chilkat {


    /**
     * Wrapper around the native Chilkat log object.
     */
    public class Log : CkObject {
        /// <summary>
        /// Set only by the constructors and cleared on first disposal, so the native handle is
        /// freed at most once even if both dispose and the finalizer run.
        /// </summary>
        private bool m_needDisposal;
        private IntPtr m_pObj;

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkLogU_CreateW();
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkLogU_DisposeW(IntPtr objHandle);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkLogU_debugLogFilePathW(IntPtr objHandle);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkLogU_putDebugLogFilePathW(IntPtr objHandle, string value);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkLogU_lastErrorHtmlW(IntPtr objHandle);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkLogU_lastErrorTextW(IntPtr objHandle);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkLogU_lastErrorXmlW(IntPtr objHandle);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkLogU_getLastMethodSuccessW(IntPtr objHandle);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkLogU_putLastMethodSuccessW(IntPtr objHandle, int value);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkLogU_getVerboseLoggingW(IntPtr objHandle);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkLogU_putVerboseLoggingW(IntPtr objHandle, int value);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkLogU_versionW(IntPtr objHandle);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkLogU_ClearW(IntPtr objHandle, string initialTag);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkLogU_EnterContextW(IntPtr objHandle, string tag);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkLogU_LeaveContextW(IntPtr objHandle);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkLogU_LogDataW(IntPtr objHandle, string tag, string message);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkLogU_LogDataBase64W(IntPtr objHandle, string tag, IntPtr data);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkLogU_LogDataHexW(IntPtr objHandle, string tag, IntPtr data);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkLogU_LogDataMaxW(IntPtr objHandle, string tag, string message, int maxNumChars);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkLogU_LogDateTimeW(IntPtr objHandle, string tag, int gmt);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkLogU_LogErrorW(IntPtr objHandle, string message);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkLogU_LogInfoW(IntPtr objHandle, string message);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkLogU_LogIntW(IntPtr objHandle, string tag, int value);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkLogU_LogInt64W(IntPtr objHandle, string tag, Int64 value);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkLogU_LogTimestampW(IntPtr objHandle, string tag);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkLogU_SaveLastErrorW(IntPtr objHandle, string path);

        /// <summary>
        /// Creates an instance of the Log object
        /// </summary>
        public Log()
        {
            // The wrapper owns the handle it creates here and frees it in disposeUnmanaged.
            m_pObj = CkLogU_CreateW();
            m_needDisposal = true;
        }

        /// <summary>
        /// Takes ownership of an existing native handle: m_needDisposal is true, so disposing this
        /// wrapper frees that handle. Two wrappers must never be built over the same handle, or it
        /// is freed twice.
        /// </summary>
        public Log(IntPtr handle)
        {
            m_pObj = handle;
            m_needDisposal = true;
        }
		
		/// <summary>
        /// Called from the dispose() or finalizer method. Applications should not call this method. 
        /// </summary>
        override protected void disposeUnmanaged()
        {
            // The flag is cleared and the field zeroed before the native call, so a repeated call
            // is a no-op and getImpl returns IntPtr.Zero after disposal.
            if (m_needDisposal) {
                m_needDisposal = false;
                IntPtr tmp_objHandle = m_pObj;
                m_pObj = IntPtr.Zero;
                CkLogU_DisposeW(tmp_objHandle);
            }
        }

        /// <summary>
        /// Runs only if the object was not disposed explicitly; the flag check keeps it from
        /// freeing the handle a second time.
        /// </summary>
        ~Log()
        {
            disposeUnmanaged();
        }

        /// <summary>
        /// Returns the handle of the underlying native object.
        /// </summary>
        public IntPtr getImpl()
        {
            // The returned handle stays owned by this wrapper and becomes invalid once it is
            // disposed.
            return m_pObj;
        }

        /// <summary>
        /// The full path to the debug log file.
        /// </summary>
        public string DebugLogFilePath {
            // The native call returns a pointer to a UTF-16 string that ckFromUni turns into a
            // managed string.
            get { return ckFromUni(CkLogU_debugLogFilePathW(m_pObj)); }
            // CharSet.Unicode marshals the value as a UTF-16 string for the native call.
            set { CkLogU_putDebugLogFilePathW(m_pObj, value); }
        }

        /// <summary>
        /// Contains additional information about the last method call, formatted as HTML.
        /// </summary>
        public string LastErrorHtml {
            get { return ckFromUni(CkLogU_lastErrorHtmlW(m_pObj)); }
        }

        /// <summary>
        /// Contains additional information about the last method call, formatted as plain text.
        /// </summary>
        public string LastErrorText {
            get { return ckFromUni(CkLogU_lastErrorTextW(m_pObj)); }
        }

        /// <summary>
        /// Contains additional information about the last method call, formatted as XML.
        /// </summary>
        public string LastErrorXml {
            get { return ckFromUni(CkLogU_lastErrorXmlW(m_pObj)); }
        }

        /// <summary>
        /// It is good coding practice to check the boolean return value of each method call, and if it indicates a failure,
        /// then take appropriate action. However, in the case that the method's boolean return value is not checked,
        /// then the LastMethodSuccess property can be checked instead, and if it is set to false then it means the
        /// method had failed. 
        /// </summary>
        public bool LastMethodSuccess {
            get {
                // The native side reports booleans as ints; any nonzero value counts as true.
                int retval = CkLogU_getLastMethodSuccessW(m_pObj);
                if (retval == 0) { return false; }
                return true;
            }
            // Booleans are passed to the native side as 1 or 0.
            set { CkLogU_putLastMethodSuccessW(m_pObj, value ? 1 : 0); }
        }

        /// <summary>
        /// If set to true, then additional detailed logging will appear in the LastErrorText, LastErrorHtml, and LastErrorXml properties.
        /// </summary>
        public bool VerboseLogging {
            get {
                int retval = CkLogU_getVerboseLoggingW(m_pObj);
                if (retval == 0) { return false; }
                return true;
            }
            set { CkLogU_putVerboseLoggingW(m_pObj, value ? 1 : 0); }
        }

        /// <summary>
        /// The version of the native library.
        /// </summary>
        public string Version {
            get { return ckFromUni(CkLogU_versionW(m_pObj)); }
        }

        public void Clear(string initialTag)
        {
            CkLogU_ClearW(m_pObj, initialTag);
        }


        /// <summary>
        /// Adds a new context tag.
        /// </summary>
        public void EnterContext(string tag)
        {
            CkLogU_EnterContextW(m_pObj, tag);
        }


        /// <summary>
        /// Leaves the current context.
        /// </summary>
        public void LeaveContext()
        {
            CkLogU_LeaveContextW(m_pObj);
        }


        /// <summary>
        /// Logs string data.
        /// </summary>
        public void LogData(string tag, string message)
        {
            CkLogU_LogDataW(m_pObj, tag, message);
        }


        /// <summary>
        /// Logs binary data, base64-encoded, with the associated tag.
        /// </summary>
        public void LogDataBase64(string tag, byte[] data)
        {
            // A native byte-data container is allocated for each call and released at the end of
            // this method.
            IntPtr inData0 = newCkByteData();
        
            // ckFromBytes may allocate unmanaged memory for the byte copy; a nonzero return is
            // that block, which this method must free.
            IntPtr ckBytes_data0 = ckFromBytes(data, inData0);
            CkLogU_LogDataBase64W(m_pObj, tag, inData0);
            // The unmanaged copy is freed only after the native call has used it, and the
            // container is disposed last. If the native call throws, neither is freed.
            if (ckBytes_data0 != IntPtr.Zero) {
                Marshal.FreeHGlobal(ckBytes_data0);
            }
            disposeCkByteData(inData0);

        }


        /// <summary>
        /// Logs binary data, hex-encoded, with the associated tag.
        /// </summary>
        public void LogDataHex(string tag, byte[] data)
        {
            // Same allocate, call, free order as LogDataBase64; only the native encoding call
            // differs.
            IntPtr inData0 = newCkByteData();
        
            IntPtr ckBytes_data0 = ckFromBytes(data, inData0);
            CkLogU_LogDataHexW(m_pObj, tag, inData0);
            if (ckBytes_data0 != IntPtr.Zero) {
                Marshal.FreeHGlobal(ckBytes_data0);
            }
            disposeCkByteData(inData0);

        }


        /// <summary>
        /// Logs string data, limited to maxNumChars characters.
        /// </summary>
        public void LogDataMax(string tag, string message, int maxNumChars)
        {
            CkLogU_LogDataMaxW(m_pObj, tag, message, maxNumChars);
        }


        /// <summary>
        /// Logs the current date/time, in GMT if gmt is true, otherwise in local time.
        /// </summary>
        public void LogDateTime(string tag, bool gmt)
        {
            // The bool is sent as 1 for GMT and 0 for local time.
            CkLogU_LogDateTimeW(m_pObj, tag, gmt == true ? 1 : 0);
        }


        /// <summary>
        /// Logs an error message.
        /// </summary>
        public void LogError(string message)
        {
            CkLogU_LogErrorW(m_pObj, message);
        }


        /// <summary>
        /// Logs an info message.
        /// </summary>
        public void LogInfo(string message)
        {
            CkLogU_LogInfoW(m_pObj, message);
        }


        /// <summary>
        /// Logs an integer with the specified tag.
        /// </summary>
        public void LogInt(string tag, int value)
        {
            CkLogU_LogIntW(m_pObj, tag, value);
        }


        /// <summary>
        /// Logs a 64-bit integer with the specified tag.
        /// </summary>
        public void LogInt64(string tag, long value)
        {
            CkLogU_LogInt64W(m_pObj, tag, value);
        }


        /// <summary>
        /// Logs a timestamp using the specified tag.
        /// </summary>
        public void LogTimestamp(string tag)
        {
            CkLogU_LogTimestampW(m_pObj, tag);
        }


        /// <summary>
        /// Writes the LastErrorText to a file
        /// </summary>
        public bool SaveLastError(string path)
        {
            // The native result is an int; any nonzero value means the file was written.
            int retval = CkLogU_SaveLastErrorW(m_pObj, path);
            if (retval != 0) { return true; }
            return false;
        }

    }

}
