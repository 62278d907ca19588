/*
 * Wraps a native object, reached through an opaque handle, that exposes an int G and a string P
 * and returns strings from CreateE and FindK. SetPG takes p and g, GenPG takes a bit count and G,
 * and UseKnownPrime takes an index; the wrapper itself enforces no order among these calls or the
 * others. Each member passes m_pObj and its arguments to a same-named export of the native
 * library. Int results become bool, with nonzero meaning success, and returned string pointers
 * become managed strings through ckFromUni. Ownership and release of the handle follow the same
 * flag-and-zero pattern as Csv.
 */
using System;
using System.Runtime.InteropServices;

namespace Chilkat
{
    public class Dh : CkObject
    {
        /// <summary>
        /// Whether this wrapper still owns the native object; it is cleared on release so that
        /// disposal runs only once.
        /// </summary>
        private bool m_needDisposal;
        /// <summary>
        /// Native handle passed to every extern call; it is IntPtr.Zero after disposal.
        /// </summary>
        private IntPtr m_pObj;

        /// <summary>
        /// Entry points are bound explicitly by name, with strings marshaled as UTF-16; IntPtr
        /// returns are native string pointers that ckFromUni converts later.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkDhU_CreateW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkDhU_CreateW();
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkDhU_DisposeW", CharSet = CharSet.Unicode)]
        private static extern void CkDhU_DisposeW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkDhU_debugLogFilePathW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkDhU_debugLogFilePathW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkDhU_putDebugLogFilePathW", CharSet = CharSet.Unicode)]
        private static extern void CkDhU_putDebugLogFilePathW(IntPtr pObj, string newVal);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkDhU_getGW", CharSet = CharSet.Unicode)]
        private static extern int CkDhU_getGW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkDhU_lastErrorHtmlW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkDhU_lastErrorHtmlW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkDhU_lastErrorTextW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkDhU_lastErrorTextW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkDhU_lastErrorXmlW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkDhU_lastErrorXmlW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkDhU_getLastMethodSuccessW", CharSet = CharSet.Unicode)]
        private static extern int CkDhU_getLastMethodSuccessW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkDhU_putLastMethodSuccessW", CharSet = CharSet.Unicode)]
        private static extern void CkDhU_putLastMethodSuccessW(IntPtr pObj, int newVal);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkDhU_pW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkDhU_pW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkDhU_getVerboseLoggingW", CharSet = CharSet.Unicode)]
        private static extern int CkDhU_getVerboseLoggingW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkDhU_putVerboseLoggingW", CharSet = CharSet.Unicode)]
        private static extern void CkDhU_putVerboseLoggingW(IntPtr pObj, int newVal);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkDhU_versionW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkDhU_versionW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkDhU_createEW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkDhU_createEW(IntPtr pObj, int numBits);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkDhU_findKW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkDhU_findKW(IntPtr pObj, string E);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkDhU_GenPGW", CharSet = CharSet.Unicode)]
        private static extern int CkDhU_GenPGW(IntPtr pObj, int numBits, int G);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkDhU_SaveLastErrorW", CharSet = CharSet.Unicode)]
        private static extern int CkDhU_SaveLastErrorW(IntPtr pObj, string path);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkDhU_SetPGW", CharSet = CharSet.Unicode)]
        private static extern int CkDhU_SetPGW(IntPtr pObj, string p, int g);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkDhU_UnlockComponentW", CharSet = CharSet.Unicode)]
        private static extern int CkDhU_UnlockComponentW(IntPtr pObj, string unlockCode);
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkDhU_UseKnownPrimeW", CharSet = CharSet.Unicode)]
        private static extern void CkDhU_UseKnownPrimeW(IntPtr pObj, int index);

        public Dh()
        {
            m_pObj = CkDhU_CreateW();
            m_needDisposal = true;
        }

        /// <summary>
        /// Takes ownership of the supplied handle, so it is released when this wrapper is disposed
        /// or finalized; the caller must not release it separately.
        /// </summary>
        public Dh(IntPtr p)
        {
            m_pObj = p;
            m_needDisposal = true;
        }

        /// <summary>
        /// Clears the flag and zeroes the field before calling the native dispose, so repeated
        /// calls, including the finalizer after an explicit disposal, do nothing.
        /// </summary>
        protected override void disposeUnmanaged()
        {
            if (m_needDisposal)
            {
                m_needDisposal = false;
                IntPtr handle = m_pObj;
                m_pObj = IntPtr.Zero;
                CkDhU_DisposeW(handle);
            }
        }

        ~Dh()
        {
            disposeUnmanaged();
        }

        /// <summary>
        /// Returns the handle without giving up ownership; the value is IntPtr.Zero after disposal.
        /// </summary>
        public IntPtr getImpl()
        {
            return m_pObj;
        }

        public string DebugLogFilePath
        {
            get { return ckFromUni(CkDhU_debugLogFilePathW(m_pObj)); }
            set { CkDhU_putDebugLogFilePathW(m_pObj, value); }
        }

        /// <summary>
        /// Has no setter; the value is read from the native object on each access.
        /// </summary>
        public int G
        {
            get { return CkDhU_getGW(m_pObj); }
        }

        public string LastErrorHtml
        {
            get { return ckFromUni(CkDhU_lastErrorHtmlW(m_pObj)); }
        }

        public string LastErrorText
        {
            get { return ckFromUni(CkDhU_lastErrorTextW(m_pObj)); }
        }

        public string LastErrorXml
        {
            get { return ckFromUni(CkDhU_lastErrorXmlW(m_pObj)); }
        }

        public bool LastMethodSuccess
        {
            get { return CkDhU_getLastMethodSuccessW(m_pObj) != 0; }
            set { CkDhU_putLastMethodSuccessW(m_pObj, value ? 1 : 0); }
        }

        /// <summary>
        /// Read-only string taken from the native object through ckFromUni on every access; the
        /// wrapper never caches it.
        /// </summary>
        public string P
        {
            get { return ckFromUni(CkDhU_pW(m_pObj)); }
        }

        public bool VerboseLogging
        {
            get { return CkDhU_getVerboseLoggingW(m_pObj) != 0; }
            set { CkDhU_putVerboseLoggingW(m_pObj, value ? 1 : 0); }
        }

        public string Version
        {
            get { return ckFromUni(CkDhU_versionW(m_pObj)); }
        }

        /// <summary>
        /// numBits is passed through unchecked; the result comes back as a string through
        /// ckFromUni, with no bool status returned.
        /// </summary>
        public string CreateE(int numBits)
        {
            return ckFromUni(CkDhU_createEW(m_pObj, numBits));
        }

        /// <summary>
        /// Passes E as a UTF-16 string and returns the native result as a string; no status is
        /// returned alongside it.
        /// </summary>
        public string FindK(string E)
        {
            return ckFromUni(CkDhU_findKW(m_pObj, E));
        }

        /// <summary>
        /// The int G parameter is separate from the G property; for example, GenPG(2048, 2) sends
        /// 2048 and 2 unchanged, and a nonzero native result becomes true.
        /// </summary>
        public bool GenPG(int numBits, int G)
        {
            return CkDhU_GenPGW(m_pObj, numBits, G) != 0;
        }

        public bool SaveLastError(string path)
        {
            return CkDhU_SaveLastErrorW(m_pObj, path) != 0;
        }

        /// <summary>
        /// p crosses as a UTF-16 string while g is an int, matching the types of the P and G
        /// properties.
        /// </summary>
        public bool SetPG(string p, int g)
        {
            return CkDhU_SetPGW(m_pObj, p, g) != 0;
        }

        /// <summary>
        /// The code string is forwarded without any managed inspection, and the native status is
        /// returned as a bool.
        /// </summary>
        public bool UnlockComponent(string unlockCode)
        {
            return CkDhU_UnlockComponentW(m_pObj, unlockCode) != 0;
        }

        /// <summary>
        /// Returns nothing, so this wrapper reports no status for the index it forwards.
        /// </summary>
        public void UseKnownPrime(int index)
        {
            CkDhU_UseKnownPrimeW(m_pObj, index);
        }
    }
}
