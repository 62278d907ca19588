/*
 * Forwards key generation, shared-secret, hash signing and signature verification calls to a
 * native object through P/Invoke. It uses the same handle lifecycle as the other wrappers: a
 * constructor creates or adopts m_pObj, every call passes it first, and disposeUnmanaged releases
 * it once. Key and PRNG arguments are other wrapper objects whose native handles are taken with
 * getImpl, and a null wrapper is sent as IntPtr.Zero. The key generators wrap a returned handle in
 * a new PrivateKey or return null for a zero handle. The secret and signing methods return strings
 * converted by ckFromUni, and VerifyHashENC returns the native int unchanged.
 */
using System;
using System.Runtime.InteropServices;

namespace Chilkat {
    public class Ecc : CkObject {
        /// <summary>
        /// Native handle that every member uses; it holds IntPtr.Zero after disposal.
        /// </summary>
        private IntPtr m_pObj;
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkEccU_CreateW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEccU_CreateW();
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkEccU_DisposeW", CharSet = CharSet.Unicode)]
        private static extern void CkEccU_DisposeW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkEccU_debugLogFilePathW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEccU_debugLogFilePathW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkEccU_putDebugLogFilePathW", CharSet = CharSet.Unicode)]
        private static extern void CkEccU_putDebugLogFilePathW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String newVal);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkEccU_lastErrorHtmlW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEccU_lastErrorHtmlW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkEccU_lastErrorTextW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEccU_lastErrorTextW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkEccU_lastErrorXmlW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEccU_lastErrorXmlW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkEccU_getLastMethodSuccessW", CharSet = CharSet.Unicode)]
        private static extern int CkEccU_getLastMethodSuccessW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkEccU_putLastMethodSuccessW", CharSet = CharSet.Unicode)]
        private static extern void CkEccU_putLastMethodSuccessW(IntPtr pObj, int newVal);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkEccU_getVerboseLoggingW", CharSet = CharSet.Unicode)]
        private static extern int CkEccU_getVerboseLoggingW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkEccU_putVerboseLoggingW", CharSet = CharSet.Unicode)]
        private static extern void CkEccU_putVerboseLoggingW(IntPtr pObj, int newVal);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkEccU_versionW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEccU_versionW(IntPtr pObj);
        /// <summary>
        /// Key and PRNG parameters are raw native handles taken from wrapper objects, and the
        /// managed methods substitute IntPtr.Zero for a null wrapper.
        /// </summary>
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkEccU_GenEccKeyW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEccU_GenEccKeyW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String curveName, IntPtr prng);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkEccU_GenEccKey2W", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEccU_GenEccKey2W(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String curveName, [MarshalAs(UnmanagedType.LPWStr)] String encodedK, [MarshalAs(UnmanagedType.LPWStr)] String encoding);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkEccU_SaveLastErrorW", CharSet = CharSet.Unicode)]
        private static extern int CkEccU_SaveLastErrorW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String path);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkEccU_sharedSecretENCW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEccU_sharedSecretENCW(IntPtr pObj, IntPtr privKey, IntPtr pubKey, [MarshalAs(UnmanagedType.LPWStr)] String encoding);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkEccU_signHashENCW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEccU_signHashENCW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String encodedHash, [MarshalAs(UnmanagedType.LPWStr)] String encoding, IntPtr privkey, IntPtr prng);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkEccU_VerifyHashENCW", CharSet = CharSet.Unicode)]
        private static extern int CkEccU_VerifyHashENCW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] String encodedHash, [MarshalAs(UnmanagedType.LPWStr)] String encodedSig, [MarshalAs(UnmanagedType.LPWStr)] String encoding, IntPtr pubkey);
        /// <summary>
        /// True while m_pObj must still be released; it is cleared before the native dispose call
        /// so that a second call does nothing.
        /// </summary>
        private bool m_needDisposal = false;

        public Ecc()
        {
            m_pObj = CkEccU_CreateW();
            m_needDisposal = true;
        }

        /// <summary>
        /// Adopts p and will dispose it, so the caller must not release it separately.
        /// </summary>
        public Ecc(IntPtr p)
        {
            m_pObj = p;
            m_needDisposal = true;
        }

        /// <summary>
        /// Zeroes the field and clears the flag before releasing, so the finalizer is harmless
        /// after an explicit dispose.
        /// </summary>
        protected override void disposeUnmanaged()
        {
            if (m_needDisposal) {
                m_needDisposal = false;
                IntPtr tmp = m_pObj;
                m_pObj = IntPtr.Zero;
                CkEccU_DisposeW(tmp);
            }
        }

        ~Ecc()
        {
            disposeUnmanaged();
        }

        /// <summary>
        /// Returns the handle this instance still owns; after disposal it returns IntPtr.Zero.
        /// </summary>
        public IntPtr getImpl()
        {
            return m_pObj;
        }


        public string DebugLogFilePath {
            get { return ckFromUni(CkEccU_debugLogFilePathW(m_pObj)); }
            set { CkEccU_putDebugLogFilePathW(m_pObj, value); }
        }

        public string LastErrorHtml {
            get { return ckFromUni(CkEccU_lastErrorHtmlW(m_pObj)); }
        }

        public string LastErrorText {
            get { return ckFromUni(CkEccU_lastErrorTextW(m_pObj)); }
        }

        public string LastErrorXml {
            get { return ckFromUni(CkEccU_lastErrorXmlW(m_pObj)); }
        }

        /// <summary>
        /// Nonzero from the native getter maps to true, and the setter writes 1 or 0.
        /// </summary>
        public bool LastMethodSuccess {
            get { return (CkEccU_getLastMethodSuccessW(m_pObj) == 0) ? false : true; }
            set { CkEccU_putLastMethodSuccessW(m_pObj, value ? 1 : 0); }
        }

        public bool VerboseLogging {
            get { return (CkEccU_getVerboseLoggingW(m_pObj) == 0) ? false : true; }
            set { CkEccU_putVerboseLoggingW(m_pObj, value ? 1 : 0); }
        }

        public string Version {
            get { return ckFromUni(CkEccU_versionW(m_pObj)); }
        }

        /// <summary>
        /// Generates a key for the named curve using prng's handle, or IntPtr.Zero when prng is
        /// null. A zero result becomes null, which is the only failure signal returned here, and
        /// any other handle is wrapped in a new PrivateKey.
        /// </summary>
        public PrivateKey GenEccKey(string curveName, Prng prng)
        {
            IntPtr retval = CkEccU_GenEccKeyW(m_pObj, curveName, (prng == null) ? IntPtr.Zero : prng.getImpl());
            if (retval == IntPtr.Zero) {
                return null;
            }
            return new PrivateKey(retval);
        }

        /// <summary>
        /// Follows the same null-on-zero-handle rule as GenEccKey, but the curve name, encodedK and
        /// encoding are all passed as strings and no PRNG handle is involved.
        /// </summary>
        public PrivateKey GenEccKey2(string curveName, string encodedK, string encoding)
        {
            IntPtr retval = CkEccU_GenEccKey2W(m_pObj, curveName, encodedK, encoding);
            if (retval == IntPtr.Zero) {
                return null;
            }
            return new PrivateKey(retval);
        }

        public bool SaveLastError(string path)
        {
            int retval = CkEccU_SaveLastErrorW(m_pObj, path);
            return (retval != 0);
        }

        /// <summary>
        /// Both key wrappers are unwrapped to handles, with null becoming IntPtr.Zero, and the
        /// native string result is converted with ckFromUni. Unlike the key generators there is no
        /// zero check here, so what a failed call yields depends on ckFromUni.
        /// </summary>
        public string SharedSecretENC(PrivateKey privKey, PublicKey pubKey, string encoding)
        {
            IntPtr retval = CkEccU_sharedSecretENCW(m_pObj, (privKey == null) ? IntPtr.Zero : privKey.getImpl(), (pubKey == null) ? IntPtr.Zero : pubKey.getImpl(), encoding);
            return ckFromUni(retval);
        }

        /// <summary>
        /// encodedHash and encoding are passed through untouched, while privkey and prng go in as
        /// handles or IntPtr.Zero. The resulting pointer is converted with ckFromUni without a zero
        /// check.
        /// </summary>
        public string SignHashENC(string encodedHash, string encoding, PrivateKey privkey, Prng prng)
        {
            IntPtr retval = CkEccU_signHashENCW(m_pObj, encodedHash, encoding, (privkey == null) ? IntPtr.Zero : privkey.getImpl(), (prng == null) ? IntPtr.Zero : prng.getImpl());
            return ckFromUni(retval);
        }

        /// <summary>
        /// Returns the native int as is instead of mapping it to bool, so callers receive every
        /// value the native function produces and must interpret those values themselves.
        /// </summary>
        public int VerifyHashENC(string encodedHash, string encodedSig, string encoding, PublicKey pubkey)
        {
            int retval = CkEccU_VerifyHashENCW(m_pObj, encodedHash, encodedSig, encoding, (pubkey == null) ? IntPtr.Zero : pubkey.getImpl());
            return retval;
        }


    }
}
