/*
 * Wraps a native date/time object from the library at ChilkatConst.DllPath as a managed class
 * whose properties and methods forward straight to exported functions through P/Invoke. A
 * constructor creates or adopts one native handle, m_pObj, which is passed as the first argument
 * to every call and released at most once by disposeUnmanaged, which the finalizer also invokes.
 * Integer fields such as Day, Hour and Year pass through unchanged, boolean fields travel as ints,
 * and string results come back as native pointers that ckFromUni turns into managed strings.
 * Serialize returns a string produced by the native object, and DeSerialize hands a string back to
 * it.
 */
using System;
using System.Runtime.InteropServices;

namespace Chilkat {
    public class DtObj : CkObject {
        /// <summary>
        /// Native handle that every member uses; it holds IntPtr.Zero once disposeUnmanaged has
        /// run.
        /// </summary>
        private IntPtr m_pObj;
        /// <summary>
        /// Every import uses CharSet.Unicode and a W entry point, and string parameters are
        /// marshalled as LPWStr, so managed strings reach the native side as UTF-16.
        /// </summary>
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkDtObjU_CreateW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkDtObjU_CreateW();
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkDtObjU_DisposeW", CharSet = CharSet.Unicode)]
        private static extern void CkDtObjU_DisposeW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkDtObjU_getDayW", CharSet = CharSet.Unicode)]
        private static extern int CkDtObjU_getDayW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkDtObjU_putDayW", CharSet = CharSet.Unicode)]
        private static extern void CkDtObjU_putDayW(IntPtr pObj, int newVal);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkDtObjU_debugLogFilePathW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkDtObjU_debugLogFilePathW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkDtObjU_putDebugLogFilePathW", CharSet = CharSet.Unicode)]
        private static extern void CkDtObjU_putDebugLogFilePathW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String newVal);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkDtObjU_getHourW", CharSet = CharSet.Unicode)]
        private static extern int CkDtObjU_getHourW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkDtObjU_putHourW", CharSet = CharSet.Unicode)]
        private static extern void CkDtObjU_putHourW(IntPtr pObj, int newVal);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkDtObjU_lastErrorHtmlW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkDtObjU_lastErrorHtmlW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkDtObjU_lastErrorTextW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkDtObjU_lastErrorTextW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkDtObjU_lastErrorXmlW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkDtObjU_lastErrorXmlW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkDtObjU_getLastMethodSuccessW", CharSet = CharSet.Unicode)]
        private static extern int CkDtObjU_getLastMethodSuccessW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkDtObjU_putLastMethodSuccessW", CharSet = CharSet.Unicode)]
        private static extern void CkDtObjU_putLastMethodSuccessW(IntPtr pObj, int newVal);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkDtObjU_getMinuteW", CharSet = CharSet.Unicode)]
        private static extern int CkDtObjU_getMinuteW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkDtObjU_putMinuteW", CharSet = CharSet.Unicode)]
        private static extern void CkDtObjU_putMinuteW(IntPtr pObj, int newVal);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkDtObjU_getMonthW", CharSet = CharSet.Unicode)]
        private static extern int CkDtObjU_getMonthW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkDtObjU_putMonthW", CharSet = CharSet.Unicode)]
        private static extern void CkDtObjU_putMonthW(IntPtr pObj, int newVal);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkDtObjU_getSecondW", CharSet = CharSet.Unicode)]
        private static extern int CkDtObjU_getSecondW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkDtObjU_putSecondW", CharSet = CharSet.Unicode)]
        private static extern void CkDtObjU_putSecondW(IntPtr pObj, int newVal);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkDtObjU_getStructTmMonthW", CharSet = CharSet.Unicode)]
        private static extern int CkDtObjU_getStructTmMonthW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkDtObjU_putStructTmMonthW", CharSet = CharSet.Unicode)]
        private static extern void CkDtObjU_putStructTmMonthW(IntPtr pObj, int newVal);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkDtObjU_getStructTmYearW", CharSet = CharSet.Unicode)]
        private static extern int CkDtObjU_getStructTmYearW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkDtObjU_putStructTmYearW", CharSet = CharSet.Unicode)]
        private static extern void CkDtObjU_putStructTmYearW(IntPtr pObj, int newVal);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkDtObjU_getUtcW", CharSet = CharSet.Unicode)]
        private static extern int CkDtObjU_getUtcW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkDtObjU_putUtcW", CharSet = CharSet.Unicode)]
        private static extern void CkDtObjU_putUtcW(IntPtr pObj, int newVal);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkDtObjU_getVerboseLoggingW", CharSet = CharSet.Unicode)]
        private static extern int CkDtObjU_getVerboseLoggingW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkDtObjU_putVerboseLoggingW", CharSet = CharSet.Unicode)]
        private static extern void CkDtObjU_putVerboseLoggingW(IntPtr pObj, int newVal);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkDtObjU_versionW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkDtObjU_versionW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkDtObjU_getYearW", CharSet = CharSet.Unicode)]
        private static extern int CkDtObjU_getYearW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkDtObjU_putYearW", CharSet = CharSet.Unicode)]
        private static extern void CkDtObjU_putYearW(IntPtr pObj, int newVal);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkDtObjU_DeSerializeW", CharSet = CharSet.Unicode)]
        private static extern void CkDtObjU_DeSerializeW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String serializedDtObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkDtObjU_SaveLastErrorW", CharSet = CharSet.Unicode)]
        private static extern int CkDtObjU_SaveLastErrorW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String path);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkDtObjU_serializeW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkDtObjU_serializeW(IntPtr pObj);
        /// <summary>
        /// True while m_pObj refers to a handle this instance must release; both constructors set
        /// it, and disposeUnmanaged clears it before releasing.
        /// </summary>
        private bool m_needDisposal = false;

        /// <summary>
        /// Creates a fresh native object and takes on the duty of disposing it.
        /// </summary>
        public DtObj()
        {
            m_pObj = CkDtObjU_CreateW();
            m_needDisposal = true;
        }

        /// <summary>
        /// Adopts an existing native handle and later disposes it exactly as if it had been created
        /// here, so the caller must not release p separately; p is not checked for IntPtr.Zero.
        /// </summary>
        public DtObj(IntPtr p)
        {
            m_pObj = p;
            m_needDisposal = true;
        }

        /// <summary>
        /// Overrides the base class's release hook and frees the native object at most once per
        /// instance.
        /// </summary>
        protected override void disposeUnmanaged()
        {
            if (m_needDisposal) {
                // The flag is cleared and the field zeroed before the native call, so a repeated
                // call, such as the finalizer running after an explicit dispose, finds
                // m_needDisposal false and returns without touching the handle again.
                m_needDisposal = false;
                IntPtr tmp = m_pObj;
                m_pObj = IntPtr.Zero;
                CkDtObjU_DisposeW(tmp);
            }
        }

        /// <summary>
        /// Fallback for a handle that was never released explicitly; if it was already released,
        /// disposeUnmanaged does nothing here.
        /// </summary>
        ~DtObj()
        {
            disposeUnmanaged();
        }

        /// <summary>
        /// Exposes the raw handle for native calls that take this object as an argument, as Ecc
        /// does with its key and PRNG arguments; the pointer stays owned by this instance, and
        /// after disposal this returns IntPtr.Zero.
        /// </summary>
        public IntPtr getImpl()
        {
            return m_pObj;
        }


        /// <summary>
        /// Each int property is a direct get/put pair on the native object with no range check
        /// here; a value such as Month = 13 reaches the native setter unchanged.
        /// </summary>
        public int Day {
            get { return CkDtObjU_getDayW(m_pObj); }
            set { CkDtObjU_putDayW(m_pObj, value); }
        }

        /// <summary>
        /// The setter passes the managed string as LPWStr, and the getter converts the returned
        /// pointer with ckFromUni.
        /// </summary>
        public string DebugLogFilePath {
            get { return ckFromUni(CkDtObjU_debugLogFilePathW(m_pObj)); }
            set { CkDtObjU_putDebugLogFilePathW(m_pObj, value); }
        }

        public int Hour {
            get { return CkDtObjU_getHourW(m_pObj); }
            set { CkDtObjU_putHourW(m_pObj, value); }
        }

        /// <summary>
        /// The three error views are read from the native object on every access, and nothing is
        /// cached on the managed side.
        /// </summary>
        public string LastErrorHtml {
            get { return ckFromUni(CkDtObjU_lastErrorHtmlW(m_pObj)); }
        }

        public string LastErrorText {
            get { return ckFromUni(CkDtObjU_lastErrorTextW(m_pObj)); }
        }

        public string LastErrorXml {
            get { return ckFromUni(CkDtObjU_lastErrorXmlW(m_pObj)); }
        }

        /// <summary>
        /// Booleans cross the boundary as ints: the getter maps 0 to false and any other value, for
        /// example 1 or -1, to true, and the setter writes 1 or 0.
        /// </summary>
        public bool LastMethodSuccess {
            get { return (CkDtObjU_getLastMethodSuccessW(m_pObj) == 0) ? false : true; }
            set { CkDtObjU_putLastMethodSuccessW(m_pObj, value ? 1 : 0); }
        }

        public int Minute {
            get { return CkDtObjU_getMinuteW(m_pObj); }
            set { CkDtObjU_putMinuteW(m_pObj, value); }
        }

        public int Month {
            get { return CkDtObjU_getMonthW(m_pObj); }
            set { CkDtObjU_putMonthW(m_pObj, value); }
        }

        public int Second {
            get { return CkDtObjU_getSecondW(m_pObj); }
            set { CkDtObjU_putSecondW(m_pObj, value); }
        }

        /// <summary>
        /// Plain int pass-through like Month and Year, read and written by separate native entry
        /// points.
        /// </summary>
        public int StructTmMonth {
            get { return CkDtObjU_getStructTmMonthW(m_pObj); }
            set { CkDtObjU_putStructTmMonthW(m_pObj, value); }
        }

        public int StructTmYear {
            get { return CkDtObjU_getStructTmYearW(m_pObj); }
            set { CkDtObjU_putStructTmYearW(m_pObj, value); }
        }

        /// <summary>
        /// Uses the same int-to-bool mapping as LastMethodSuccess.
        /// </summary>
        public bool Utc {
            get { return (CkDtObjU_getUtcW(m_pObj) == 0) ? false : true; }
            set { CkDtObjU_putUtcW(m_pObj, value ? 1 : 0); }
        }

        public bool VerboseLogging {
            get { return (CkDtObjU_getVerboseLoggingW(m_pObj) == 0) ? false : true; }
            set { CkDtObjU_putVerboseLoggingW(m_pObj, value ? 1 : 0); }
        }

        /// <summary>
        /// Read-only; there is no put entry point for the version string.
        /// </summary>
        public string Version {
            get { return ckFromUni(CkDtObjU_versionW(m_pObj)); }
        }

        public int Year {
            get { return CkDtObjU_getYearW(m_pObj); }
            set { CkDtObjU_putYearW(m_pObj, value); }
        }

        /// <summary>
        /// Hands the string to the native object; the native function returns void, so this call
        /// itself gives the caller no result.
        /// </summary>
        public void DeSerialize(string serializedDtObj)
        {
            CkDtObjU_DeSerializeW(m_pObj, serializedDtObj);
        }

        /// <summary>
        /// The native call returns an int, which maps to false when 0 and to true for any other
        /// value.
        /// </summary>
        public bool SaveLastError(string path)
        {
            int retval = CkDtObjU_SaveLastErrorW(m_pObj, path);
            return (retval != 0);
        }

        /// <summary>
        /// The native result pointer is converted with ckFromUni.
        /// </summary>
        public string Serialize()
        {
            IntPtr retval = CkDtObjU_serializeW(m_pObj);
            return ckFromUni(retval);
        }


    }
}
