namespace Chilkat {
    using System;
    using System.Runtime.InteropServices;

    public class HtmlToText : CkObject
    {
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkHtmlToTextU_CreateW", CharSet = CharSet.Unicode)]
        static extern IntPtr CkHtmlToTextU_CreateW();

        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkHtmlToTextU_DisposeW", CharSet = CharSet.Unicode)]
        static extern void CkHtmlToTextU_DisposeW(IntPtr pObj);

        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkHtmlToTextU_debugLogFilePathW", CharSet = CharSet.Unicode)]
        static extern IntPtr CkHtmlToTextU_debugLogFilePathW(IntPtr pObj);

        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkHtmlToTextU_putDebugLogFilePathW", CharSet = CharSet.Unicode)]
        static extern void CkHtmlToTextU_putDebugLogFilePathW(IntPtr pObj, string newVal);

        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkHtmlToTextU_getDecodeHtmlEntitiesW", CharSet = CharSet.Unicode)]
        static extern int CkHtmlToTextU_getDecodeHtmlEntitiesW(IntPtr pObj);

        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkHtmlToTextU_putDecodeHtmlEntitiesW", CharSet = CharSet.Unicode)]
        static extern void CkHtmlToTextU_putDecodeHtmlEntitiesW(IntPtr pObj, int newVal);

        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkHtmlToTextU_lastErrorHtmlW", CharSet = CharSet.Unicode)]
        static extern IntPtr CkHtmlToTextU_lastErrorHtmlW(IntPtr pObj);

        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkHtmlToTextU_lastErrorTextW", CharSet = CharSet.Unicode)]
        static extern IntPtr CkHtmlToTextU_lastErrorTextW(IntPtr pObj);

        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkHtmlToTextU_lastErrorXmlW", CharSet = CharSet.Unicode)]
        static extern IntPtr CkHtmlToTextU_lastErrorXmlW(IntPtr pObj);

        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkHtmlToTextU_getLastMethodSuccessW", CharSet = CharSet.Unicode)]
        static extern int CkHtmlToTextU_getLastMethodSuccessW(IntPtr pObj);

        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkHtmlToTextU_putLastMethodSuccessW", CharSet = CharSet.Unicode)]
        static extern void CkHtmlToTextU_putLastMethodSuccessW(IntPtr pObj, int newVal);

        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkHtmlToTextU_getRightMarginW", CharSet = CharSet.Unicode)]
        static extern int CkHtmlToTextU_getRightMarginW(IntPtr pObj);

        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkHtmlToTextU_putRightMarginW", CharSet = CharSet.Unicode)]
        static extern void CkHtmlToTextU_putRightMarginW(IntPtr pObj, int newVal);

        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkHtmlToTextU_getSuppressLinksW", CharSet = CharSet.Unicode)]
        static extern int CkHtmlToTextU_getSuppressLinksW(IntPtr pObj);

        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkHtmlToTextU_putSuppressLinksW", CharSet = CharSet.Unicode)]
        static extern void CkHtmlToTextU_putSuppressLinksW(IntPtr pObj, int newVal);

        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkHtmlToTextU_getVerboseLoggingW", CharSet = CharSet.Unicode)]
        static extern int CkHtmlToTextU_getVerboseLoggingW(IntPtr pObj);

        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkHtmlToTextU_putVerboseLoggingW", CharSet = CharSet.Unicode)]
        static extern void CkHtmlToTextU_putVerboseLoggingW(IntPtr pObj, int newVal);

        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkHtmlToTextU_versionW", CharSet = CharSet.Unicode)]
        static extern IntPtr CkHtmlToTextU_versionW(IntPtr pObj);

        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkHtmlToTextU_IsUnlockedW", CharSet = CharSet.Unicode)]
        static extern int CkHtmlToTextU_IsUnlockedW(IntPtr pObj);

        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkHtmlToTextU_readFileToStringW", CharSet = CharSet.Unicode)]
        static extern IntPtr CkHtmlToTextU_readFileToStringW(IntPtr pObj, string filename, string srcCharset);

        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkHtmlToTextU_SaveLastErrorW", CharSet = CharSet.Unicode)]
        static extern int CkHtmlToTextU_SaveLastErrorW(IntPtr pObj, string path);

        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkHtmlToTextU_toTextW", CharSet = CharSet.Unicode)]
        static extern IntPtr CkHtmlToTextU_toTextW(IntPtr pObj, string html);

        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkHtmlToTextU_UnlockComponentW", CharSet = CharSet.Unicode)]
        static extern int CkHtmlToTextU_UnlockComponentW(IntPtr pObj, string code);

        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkHtmlToTextU_WriteStringToFileW", CharSet = CharSet.Unicode)]
        static extern int CkHtmlToTextU_WriteStringToFileW(IntPtr pObj, string stringToWrite, string filename, string charset);

        IntPtr m_pObj = IntPtr.Zero;

        bool m_needDisposal = false;

        /// <summary>
        /// Default Constructor.
        /// </summary>
        public HtmlToText()
            {
            // The handle created here belongs to this wrapper until disposeUnmanaged clears it.
            m_pObj = CkHtmlToTextU_CreateW();
            m_needDisposal = true;
            return;
            }

        /// <summary>
        /// Used internally to wrap and existing, already created/allocated C++ object.
        /// </summary>
        public HtmlToText(IntPtr pObj)
            {
            // The flag is set to true, so this wrapper takes over the given native object and will
            // release it; the caller must not release it too.
            m_pObj = pObj;
            m_needDisposal = true;
            return;
            }

        /// <summary>
        /// For internal use only.
        /// </summary>
        protected override void disposeUnmanaged()
            {
            // The flag is cleared before the handle is released, so repeated calls from Dispose
            // and the finalizer free the native converter only once.
            if (m_needDisposal) {
                m_needDisposal = false;
                // The field is zeroed before the native dispose, so later use of getImpl sees a
                // zero handle rather than a freed pointer.
                IntPtr tmp = m_pObj;
                m_pObj = IntPtr.Zero;
                CkHtmlToTextU_DisposeW(tmp);
                }
            return;
            }

        /// <summary>
        /// For internal use only.
        /// </summary>
        ~HtmlToText()
            {
            // The finalizer is a backstop for callers that never dispose, and the flag guard stops
            // a double release.
            disposeUnmanaged();
            }

        /// <summary>
        /// For internal use only.
        /// </summary>
        public IntPtr getImpl()
            {
            // The handle is only valid while the wrapper is undisposed; afterwards this returns
            // zero.
            return m_pObj;
            }

        /// <summary>
        /// If set to a file path, then verbose logging is appended to this file.
        /// An empty string indicates no debug log file should be created or appended.
        /// </summary>
        public string DebugLogFilePath {
            // Strings come back from native code as UTF-16 pointers and are converted by ckFromUni
            // on every read, so each get makes a fresh managed string.
            get { return ckFromUni(CkHtmlToTextU_debugLogFilePathW(m_pObj)); }
            // An empty string turns off debug logging to a file, per the property summary.
            set { CkHtmlToTextU_putDebugLogFilePathW(m_pObj,value); }
            }

        /// <summary>
        /// If set to true, HTML entities are decoded so that the conversion result is plain text. If set to false, the HTML entities are left unchanged.
        /// </summary>
        public bool DecodeHtmlEntities {
            // Every native boolean is exchanged as an int, with 1 written for true and any nonzero
            // value read back as true.
            get { return CkHtmlToTextU_getDecodeHtmlEntitiesW(m_pObj) != 0; }
            set { CkHtmlToTextU_putDecodeHtmlEntitiesW(m_pObj,value ? 1 : 0); }
            }

        /// <summary>
        /// The error information of the last method call in HTML format.
        /// </summary>
        public string LastErrorHtml {
            // The three LastError properties describe whichever method ran most recently on this
            // object, so read them right after the failing call, before making another call.
            get { return ckFromUni(CkHtmlToTextU_lastErrorHtmlW(m_pObj)); }
            }

        /// <summary>
        /// The error information of the last method call as text.
        /// </summary>
        public string LastErrorText {
            get { return ckFromUni(CkHtmlToTextU_lastErrorTextW(m_pObj)); }
            }

        /// <summary>
        /// The error information of the last method call in XML format.
        /// </summary>
        public string LastErrorXml {
            get { return ckFromUni(CkHtmlToTextU_lastErrorXmlW(m_pObj)); }
            }

        /// <summary>
        /// indicates the success or failure of the most recent method
        /// </summary>
        public bool LastMethodSuccess {
            // Each method overwrites this status, so it reflects only the most recent call.
            get { return CkHtmlToTextU_getLastMethodSuccessW(m_pObj) != 0; }
            set { CkHtmlToTextU_putLastMethodSuccessW(m_pObj,value ? 1 : 0); }
            }

        /// <summary>
        /// The margin of the text output. The converter will attempt to wrap the text such that no lines are longer than RightMargin characters.
        /// </summary>
        public int RightMargin {
            // The value goes to native code unchanged; this wrapper does no range check on the
            // margin.
            get { return CkHtmlToTextU_getRightMarginW(m_pObj); }
            set { CkHtmlToTextU_putRightMarginW(m_pObj,value); }
            }

        /// <summary>
        /// If true, any URL links in HTML will be left out.
        /// </summary>
        public bool SuppressLinks {
            get { return CkHtmlToTextU_getSuppressLinksW(m_pObj) != 0; }
            set { CkHtmlToTextU_putSuppressLinksW(m_pObj,value ? 1 : 0); }
            }

        /// <summary>
        /// If set to true, verbose information is appended to the debug log -- useful for debugging.
        /// </summary>
        public bool VerboseLogging {
            get { return CkHtmlToTextU_getVerboseLoggingW(m_pObj) != 0; }
            set { CkHtmlToTextU_putVerboseLoggingW(m_pObj,value ? 1 : 0); }
            }

        /// <summary>
        /// Version of the component.
        /// </summary>
        public string Version {
            get { return ckFromUni(CkHtmlToTextU_versionW(m_pObj)); }
            }

        /// <summary>
        /// true if the component is unlocked, otherwise false.
        /// </summary>
        public bool IsUnlocked()
        {
            // The native int result is mapped to a bool, where any nonzero value means unlocked.
            int retval = CkHtmlToTextU_IsUnlockedW(m_pObj);
            return retval != 0;
        }

        /// <summary>
        /// The file is read and decoded using srcCharset, and the result comes back as a native
        /// UTF-16 string that is converted here.
        /// </summary>
        public string ReadFileToString(string filename, string srcCharset)
        {
            IntPtr ptr = CkHtmlToTextU_readFileToStringW(m_pObj, filename, srcCharset);
            return ckFromUni(ptr);
        }

        /// <summary>
        /// Saves the last-error information to a file.
        /// </summary>
        public bool SaveLastError(string path)
        {
            // The result reports whether the file was written; the last-error text it saves is
            // taken from the most recent call.
            int retval = CkHtmlToTextU_SaveLastErrorW(m_pObj, path);
            return retval != 0;
        }

        /// <summary>
        /// Converts HTML to plain text
        /// </summary>
        public string ToText(string html)
        {
            // The conversion uses the current RightMargin, SuppressLinks and DecodeHtmlEntities
            // settings, so set them before calling.
            IntPtr ptr = CkHtmlToTextU_toTextW(m_pObj, html);
            return ckFromUni(ptr);
        }

        public bool UnlockComponent(string code)
        {
            // The code is passed to native code unchanged, and a nonzero result counts as success.
            int retval = CkHtmlToTextU_UnlockComponentW(m_pObj, code);
            return retval != 0;
        }

        public bool WriteStringToFile(string stringToWrite, string filename, string charset)
        {
            // The text is encoded using the charset argument when written; a false return means
            // the write failed, and LastErrorText gives the reason.
            int retval = CkHtmlToTextU_WriteStringToFileW(m_pObj, stringToWrite, filename, charset);
            return retval != 0;
        }
    }
}
