/*
 * Wraps a native JSON Web Encryption object behind a single unmanaged handle. Every property and
 * method forwards that handle and its arguments to a matching native entry point. String results
 * come back as native pointers that go through the inherited ckFromUni. Integer results are turned
 * into bool by testing for nonzero. Wrapper arguments such as BinData, StringBuilder, keys and
 * JsonObject are passed as their own handles, with IntPtr.Zero for null. The handle is released
 * once, either by disposeUnmanaged or by the finalizer, and later calls forward a zero handle.
 */
using System;
using System.Runtime.InteropServices;

namespace Chilkat
{
    public class Jwe : CkObject
    {
        /// <summary>
        /// Every DllImport below binds to this one native library by name, so renaming it redirects
        /// all entry points at once.
        /// </summary>
        private const string NativeLib = "chilkatMono-9_5_0";

        /// <summary>
        /// Set by both constructors and cleared by the first disposal, so the native destroy call
        /// can run only once per instance.
        /// </summary>
        private bool m_needDisposal;
        /// <summary>
        /// Native object handle, passed as the first argument to every entry point below; it is
        /// zero once disposal has run.
        /// </summary>
        private IntPtr m_pObj;

        /// <summary>
        /// The entry points use CharSet.Unicode, so C# string arguments are marshalled as UTF-16 to
        /// the native side.
        /// </summary>
        [DllImport(NativeLib, EntryPoint = "CkJweU_CreateW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkJweU_CreateW();
        [DllImport(NativeLib, EntryPoint = "CkJweU_DisposeW", CharSet = CharSet.Unicode)]
        private static extern void CkJweU_DisposeW(IntPtr pObj);
        [DllImport(NativeLib, EntryPoint = "CkJweU_debugLogFilePathW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkJweU_debugLogFilePathW(IntPtr pObj);
        [DllImport(NativeLib, EntryPoint = "CkJweU_putDebugLogFilePathW", CharSet = CharSet.Unicode)]
        private static extern void CkJweU_putDebugLogFilePathW(IntPtr pObj, string newVal);
        [DllImport(NativeLib, EntryPoint = "CkJweU_lastErrorHtmlW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkJweU_lastErrorHtmlW(IntPtr pObj);
        [DllImport(NativeLib, EntryPoint = "CkJweU_lastErrorTextW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkJweU_lastErrorTextW(IntPtr pObj);
        [DllImport(NativeLib, EntryPoint = "CkJweU_lastErrorXmlW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkJweU_lastErrorXmlW(IntPtr pObj);
        [DllImport(NativeLib, EntryPoint = "CkJweU_getLastMethodSuccessW", CharSet = CharSet.Unicode)]
        private static extern int CkJweU_getLastMethodSuccessW(IntPtr pObj);
        [DllImport(NativeLib, EntryPoint = "CkJweU_putLastMethodSuccessW", CharSet = CharSet.Unicode)]
        private static extern void CkJweU_putLastMethodSuccessW(IntPtr pObj, int newVal);
        [DllImport(NativeLib, EntryPoint = "CkJweU_getNumRecipientsW", CharSet = CharSet.Unicode)]
        private static extern int CkJweU_getNumRecipientsW(IntPtr pObj);
        [DllImport(NativeLib, EntryPoint = "CkJweU_getPreferCompactW", CharSet = CharSet.Unicode)]
        private static extern int CkJweU_getPreferCompactW(IntPtr pObj);
        [DllImport(NativeLib, EntryPoint = "CkJweU_putPreferCompactW", CharSet = CharSet.Unicode)]
        private static extern void CkJweU_putPreferCompactW(IntPtr pObj, int newVal);
        [DllImport(NativeLib, EntryPoint = "CkJweU_getPreferFlattenedW", CharSet = CharSet.Unicode)]
        private static extern int CkJweU_getPreferFlattenedW(IntPtr pObj);
        [DllImport(NativeLib, EntryPoint = "CkJweU_putPreferFlattenedW", CharSet = CharSet.Unicode)]
        private static extern void CkJweU_putPreferFlattenedW(IntPtr pObj, int newVal);
        [DllImport(NativeLib, EntryPoint = "CkJweU_getVerboseLoggingW", CharSet = CharSet.Unicode)]
        private static extern int CkJweU_getVerboseLoggingW(IntPtr pObj);
        [DllImport(NativeLib, EntryPoint = "CkJweU_putVerboseLoggingW", CharSet = CharSet.Unicode)]
        private static extern void CkJweU_putVerboseLoggingW(IntPtr pObj, int newVal);
        [DllImport(NativeLib, EntryPoint = "CkJweU_versionW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkJweU_versionW(IntPtr pObj);
        [DllImport(NativeLib, EntryPoint = "CkJweU_decryptW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkJweU_decryptW(IntPtr pObj, int index, string charset);
        [DllImport(NativeLib, EntryPoint = "CkJweU_DecryptBdW", CharSet = CharSet.Unicode)]
        private static extern int CkJweU_DecryptBdW(IntPtr pObj, int index, IntPtr bd);
        [DllImport(NativeLib, EntryPoint = "CkJweU_DecryptSbW", CharSet = CharSet.Unicode)]
        private static extern int CkJweU_DecryptSbW(IntPtr pObj, int index, string charset, IntPtr contentSb);
        [DllImport(NativeLib, EntryPoint = "CkJweU_encryptW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkJweU_encryptW(IntPtr pObj, string content, string charset);
        [DllImport(NativeLib, EntryPoint = "CkJweU_EncryptBdW", CharSet = CharSet.Unicode)]
        private static extern int CkJweU_EncryptBdW(IntPtr pObj, IntPtr contentBd, IntPtr jweSb);
        [DllImport(NativeLib, EntryPoint = "CkJweU_EncryptSbW", CharSet = CharSet.Unicode)]
        private static extern int CkJweU_EncryptSbW(IntPtr pObj, IntPtr contentSb, string charset, IntPtr jweSb);
        [DllImport(NativeLib, EntryPoint = "CkJweU_FindRecipientW", CharSet = CharSet.Unicode)]
        private static extern int CkJweU_FindRecipientW(IntPtr pObj, string paramName, string paramValue, int caseSensitive);
        [DllImport(NativeLib, EntryPoint = "CkJweU_LoadJweW", CharSet = CharSet.Unicode)]
        private static extern int CkJweU_LoadJweW(IntPtr pObj, string jwe);
        [DllImport(NativeLib, EntryPoint = "CkJweU_LoadJweSbW", CharSet = CharSet.Unicode)]
        private static extern int CkJweU_LoadJweSbW(IntPtr pObj, IntPtr sb);
        [DllImport(NativeLib, EntryPoint = "CkJweU_SaveLastErrorW", CharSet = CharSet.Unicode)]
        private static extern int CkJweU_SaveLastErrorW(IntPtr pObj, string path);
        [DllImport(NativeLib, EntryPoint = "CkJweU_SetAadW", CharSet = CharSet.Unicode)]
        private static extern int CkJweU_SetAadW(IntPtr pObj, string aad, string charset);
        [DllImport(NativeLib, EntryPoint = "CkJweU_SetAadBdW", CharSet = CharSet.Unicode)]
        private static extern int CkJweU_SetAadBdW(IntPtr pObj, IntPtr aad);
        [DllImport(NativeLib, EntryPoint = "CkJweU_SetPasswordW", CharSet = CharSet.Unicode)]
        private static extern int CkJweU_SetPasswordW(IntPtr pObj, int index, string password);
        [DllImport(NativeLib, EntryPoint = "CkJweU_SetPrivateKeyW", CharSet = CharSet.Unicode)]
        private static extern int CkJweU_SetPrivateKeyW(IntPtr pObj, int index, IntPtr privKey);
        [DllImport(NativeLib, EntryPoint = "CkJweU_SetProtectedHeaderW", CharSet = CharSet.Unicode)]
        private static extern int CkJweU_SetProtectedHeaderW(IntPtr pObj, IntPtr json);
        [DllImport(NativeLib, EntryPoint = "CkJweU_SetPublicKeyW", CharSet = CharSet.Unicode)]
        private static extern int CkJweU_SetPublicKeyW(IntPtr pObj, int index, IntPtr pubKey);
        [DllImport(NativeLib, EntryPoint = "CkJweU_SetRecipientHeaderW", CharSet = CharSet.Unicode)]
        private static extern int CkJweU_SetRecipientHeaderW(IntPtr pObj, int index, IntPtr json);
        [DllImport(NativeLib, EntryPoint = "CkJweU_SetUnprotectedHeaderW", CharSet = CharSet.Unicode)]
        private static extern int CkJweU_SetUnprotectedHeaderW(IntPtr pObj, IntPtr json);
        [DllImport(NativeLib, EntryPoint = "CkJweU_SetWrappingKeyW", CharSet = CharSet.Unicode)]
        private static extern int CkJweU_SetWrappingKeyW(IntPtr pObj, int index, string encodedKey, string encoding);

        /// <summary>
        /// Creates a fresh native object; this instance owns it and frees it on disposal.
        /// </summary>
        public Jwe()
        {
            m_pObj = CkJweU_CreateW();
            m_needDisposal = true;
        }

        /// <summary>
        /// Adopts an existing handle and marks it for disposal, so the caller must not free p
        /// separately or the native object would be destroyed twice.
        /// </summary>
        public Jwe(IntPtr p)
        {
            m_pObj = p;
            m_needDisposal = true;
        }

        /// <summary>
        /// Clears the flag and zeroes m_pObj before the native destroy call, so a repeated call,
        /// whether explicit or from the finalizer, finds m_needDisposal false and does nothing.
        /// </summary>
        protected override void disposeUnmanaged()
        {
            if (m_needDisposal)
            {
                m_needDisposal = false;
                IntPtr handle = m_pObj;
                m_pObj = IntPtr.Zero;
                CkJweU_DisposeW(handle);
            }
        }

        /// <summary>
        /// Runs the same release path if the owner never disposed the object explicitly; the flag
        /// check stops a second native destroy.
        /// </summary>
        ~Jwe()
        {
            disposeUnmanaged();
        }

        /// <summary>
        /// Returns the raw handle without handing over ownership, so it is valid only until this
        /// instance is disposed.
        /// </summary>
        public IntPtr getImpl()
        {
            return m_pObj;
        }

        public string DebugLogFilePath
        {
            // The getter's native pointer is converted by ckFromUni, and the setter sends the
            // managed string straight through the marshaller.
            get { return ckFromUni(CkJweU_debugLogFilePathW(m_pObj)); }
            set { CkJweU_putDebugLogFilePathW(m_pObj, value); }
        }

        public string LastErrorHtml
        {
            get { return ckFromUni(CkJweU_lastErrorHtmlW(m_pObj)); }
        }

        public string LastErrorText
        {
            get { return ckFromUni(CkJweU_lastErrorTextW(m_pObj)); }
        }

        public string LastErrorXml
        {
            get { return ckFromUni(CkJweU_lastErrorXmlW(m_pObj)); }
        }

        /// <summary>
        /// Native ints map to bool as nonzero is true, and the setter sends 1 or 0; for example a
        /// native value of 2 reads as true.
        /// </summary>
        public bool LastMethodSuccess
        {
            get { return CkJweU_getLastMethodSuccessW(m_pObj) != 0; }
            set { CkJweU_putLastMethodSuccessW(m_pObj, value ? 1 : 0); }
        }

        /// <summary>
        /// Read-only count fetched from native state on every access rather than cached, so it
        /// reflects whatever the last load or key setup left.
        /// </summary>
        public int NumRecipients
        {
            get { return CkJweU_getNumRecipientsW(m_pObj); }
        }

        /// <summary>
        /// PreferCompact and PreferFlattened are independent flags, each stored natively as 1 or 0;
        /// this wrapper does not decide what happens if both are true.
        /// </summary>
        public bool PreferCompact
        {
            get { return CkJweU_getPreferCompactW(m_pObj) != 0; }
            set { CkJweU_putPreferCompactW(m_pObj, value ? 1 : 0); }
        }

        public bool PreferFlattened
        {
            get { return CkJweU_getPreferFlattenedW(m_pObj) != 0; }
            set { CkJweU_putPreferFlattenedW(m_pObj, value ? 1 : 0); }
        }

        public bool VerboseLogging
        {
            get { return CkJweU_getVerboseLoggingW(m_pObj) != 0; }
            set { CkJweU_putVerboseLoggingW(m_pObj, value ? 1 : 0); }
        }

        public string Version
        {
            get { return ckFromUni(CkJweU_versionW(m_pObj)); }
        }

        public string Decrypt(int index, string charset)
        {
            // The index and charset go through unchanged, and the returned native string pointer
            // is converted by ckFromUni.
            return ckFromUni(CkJweU_decryptW(m_pObj, index, charset));
        }

        public bool DecryptBd(int index, BinData bd)
        {
            // A null bd is passed as IntPtr.Zero rather than rejected here, so a null target is
            // handled only by the native side.
            return CkJweU_DecryptBdW(m_pObj, index, bd == null ? IntPtr.Zero : bd.getImpl()) != 0;
        }

        public bool DecryptSb(int index, string charset, StringBuilder contentSb)
        {
            // contentSb is the output target; as with the other wrapper arguments, only its handle
            // crosses the boundary.
            return CkJweU_DecryptSbW(m_pObj, index, charset, contentSb == null ? IntPtr.Zero : contentSb.getImpl()) != 0;
        }

        /// <summary>
        /// Returns the serialized result as a string from the native pointer; EncryptBd and
        /// EncryptSb write into jweSb instead and return only success.
        /// </summary>
        public string Encrypt(string content, string charset)
        {
            return ckFromUni(CkJweU_encryptW(m_pObj, content, charset));
        }

        public bool EncryptBd(BinData contentBd, StringBuilder jweSb)
        {
            // Both wrapper arguments are resolved to handles independently, so either one may be
            // forwarded as IntPtr.Zero.
            return CkJweU_EncryptBdW(m_pObj,
                contentBd == null ? IntPtr.Zero : contentBd.getImpl(),
                jweSb == null ? IntPtr.Zero : jweSb.getImpl()) != 0;
        }

        public bool EncryptSb(StringBuilder contentSb, string charset, StringBuilder jweSb)
        {
            // The argument order matches the native signature: content handle, charset, then
            // output handle; swapping the two builders would encrypt the wrong buffer.
            return CkJweU_EncryptSbW(m_pObj,
                contentSb == null ? IntPtr.Zero : contentSb.getImpl(),
                charset,
                jweSb == null ? IntPtr.Zero : jweSb.getImpl()) != 0;
        }

        public int FindRecipient(string paramName, string paramValue, bool caseSensitive)
        {
            // The bool caseSensitive is marshalled as 1 or 0, and the native int result is
            // returned unchanged with no mapping or range check.
            return CkJweU_FindRecipientW(m_pObj, paramName, paramValue, caseSensitive ? 1 : 0);
        }

        public bool LoadJwe(string jwe)
        {
            // Loads serialized JWE text into this object's native state; recipient-indexed calls
            // such as Decrypt and NumRecipients then operate on that state.
            return CkJweU_LoadJweW(m_pObj, jwe) != 0;
        }

        public bool LoadJweSb(StringBuilder sb)
        {
            // Same as LoadJwe but takes the text from a StringBuilder handle, with null forwarded
            // as IntPtr.Zero.
            return CkJweU_LoadJweSbW(m_pObj, sb == null ? IntPtr.Zero : sb.getImpl()) != 0;
        }

        public bool SaveLastError(string path)
        {
            // The path string is forwarded as is; the bool shows whether the native save reported
            // success.
            return CkJweU_SaveLastErrorW(m_pObj, path) != 0;
        }

        public bool SetAad(string aad, string charset)
        {
            // SetAad and SetAadBd set the same additional authenticated data, one from a string
            // plus charset and one from raw bytes.
            return CkJweU_SetAadW(m_pObj, aad, charset) != 0;
        }

        public bool SetAadBd(BinData aad)
        {
            return CkJweU_SetAadBdW(m_pObj, aad == null ? IntPtr.Zero : aad.getImpl()) != 0;
        }

        public bool SetPassword(int index, string password)
        {
            // Key-setting calls take an index, so different recipients can be configured
            // separately before Encrypt or Decrypt.
            return CkJweU_SetPasswordW(m_pObj, index, password) != 0;
        }

        public bool SetPrivateKey(int index, PrivateKey privKey)
        {
            // Only the key's handle is passed, so the PrivateKey wrapper must stay undisposed
            // until this call returns.
            return CkJweU_SetPrivateKeyW(m_pObj, index, privKey == null ? IntPtr.Zero : privKey.getImpl()) != 0;
        }

        public bool SetProtectedHeader(JsonObject json)
        {
            // The protected, unprotected and per-recipient headers each have their own setter, and
            // all of them pass a JsonObject handle.
            return CkJweU_SetProtectedHeaderW(m_pObj, json == null ? IntPtr.Zero : json.getImpl()) != 0;
        }

        public bool SetPublicKey(int index, PublicKey pubKey)
        {
            return CkJweU_SetPublicKeyW(m_pObj, index, pubKey == null ? IntPtr.Zero : pubKey.getImpl()) != 0;
        }

        public bool SetRecipientHeader(int index, JsonObject json)
        {
            // Same JsonObject handle passing as the shared header setters, but applied at one
            // recipient index.
            return CkJweU_SetRecipientHeaderW(m_pObj, index, json == null ? IntPtr.Zero : json.getImpl()) != 0;
        }

        public bool SetUnprotectedHeader(JsonObject json)
        {
            return CkJweU_SetUnprotectedHeaderW(m_pObj, json == null ? IntPtr.Zero : json.getImpl()) != 0;
        }

        public bool SetWrappingKey(int index, string encodedKey, string encoding)
        {
            // Passes the key as encoded text plus the name of its encoding, and both strings are
            // forwarded unchanged for the native side to decode.
            return CkJweU_SetWrappingKeyW(m_pObj, index, encodedKey, encoding) != 0;
        }
    }
}
