using System;
using System.Runtime.InteropServices;

namespace Chilkat {
    /// <summary>
    /// Methods to handle private keys. This includes import and export of keys in various formats, and getting the public key or JWK thumbprint of a key.
    /// </summary>
    public class PrivateKey : CkObject
    {
        /// <summary>
        /// Handle to the native key object. It is set to IntPtr.Zero once the object has been
        /// disposed, so any later call passes a zero handle to the native library.
        /// </summary>
        private IntPtr m_pObj;

        #region DLL P/Invoke Signatures
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkPrivateKeyU_CreateW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkPrivateKeyU_CreateW();
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkPrivateKeyU_DisposeW", CharSet = CharSet.Unicode)]
        private static extern void CkPrivateKeyU_DisposeW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkPrivateKeyU_getBitLengthW", CharSet = CharSet.Unicode)]
        private static extern int CkPrivateKeyU_getBitLengthW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkPrivateKeyU_debugLogFilePathW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkPrivateKeyU_debugLogFilePathW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkPrivateKeyU_putDebugLogFilePathW", CharSet = CharSet.Unicode)]
        private static extern void CkPrivateKeyU_putDebugLogFilePathW(IntPtr pObj, string newVal);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkPrivateKeyU_keyTypeW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkPrivateKeyU_keyTypeW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkPrivateKeyU_lastErrorHtmlW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkPrivateKeyU_lastErrorHtmlW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkPrivateKeyU_lastErrorTextW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkPrivateKeyU_lastErrorTextW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkPrivateKeyU_lastErrorXmlW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkPrivateKeyU_lastErrorXmlW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkPrivateKeyU_getLastMethodSuccessW", CharSet = CharSet.Unicode)]
        private static extern int CkPrivateKeyU_getLastMethodSuccessW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkPrivateKeyU_putLastMethodSuccessW", CharSet = CharSet.Unicode)]
        private static extern void CkPrivateKeyU_putLastMethodSuccessW(IntPtr pObj, int newVal);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkPrivateKeyU_pkcs8EncryptAlgW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkPrivateKeyU_pkcs8EncryptAlgW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkPrivateKeyU_putPkcs8EncryptAlgW", CharSet = CharSet.Unicode)]
        private static extern void CkPrivateKeyU_putPkcs8EncryptAlgW(IntPtr pObj, string newVal);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkPrivateKeyU_getVerboseLoggingW", CharSet = CharSet.Unicode)]
        private static extern int CkPrivateKeyU_getVerboseLoggingW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkPrivateKeyU_putVerboseLoggingW", CharSet = CharSet.Unicode)]
        private static extern void CkPrivateKeyU_putVerboseLoggingW(IntPtr pObj, int newVal);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkPrivateKeyU_versionW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkPrivateKeyU_versionW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkPrivateKeyU_getJwkW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkPrivateKeyU_getJwkW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkPrivateKeyU_getJwkThumbprintW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkPrivateKeyU_getJwkThumbprintW(IntPtr pObj, string hashAlg);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkPrivateKeyU_GetPkcs1W", CharSet = CharSet.Unicode)]
        private static extern int CkPrivateKeyU_GetPkcs1W(IntPtr pObj, IntPtr pRetVal);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkEchoxhxChrT_lmbFdwc1ERBK", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkPrivateKeyU_getPkcs1ENCW(IntPtr pObj, string encoding);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkDgwpcipMuiZ_ytsUruo4FlnQ", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkPrivateKeyU_getPkcs1PemW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkPrivateKeyU_GetPkcs8W", CharSet = CharSet.Unicode)]
        private static extern int CkPrivateKeyU_GetPkcs8W(IntPtr pObj, IntPtr pRetVal);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkPucrjgvIuvP_aigVqvp0JKCZ", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkPrivateKeyU_getPkcs8ENCW(IntPtr pObj, string encoding);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkPrivateKeyU_GetPkcs8EncryptedW", CharSet = CharSet.Unicode)]
        private static extern int CkPrivateKeyU_GetPkcs8EncryptedW(IntPtr pObj, string password, IntPtr pRetVal);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkPrivateKeyU_getPkcs8EncryptedENCW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkPrivateKeyU_getPkcs8EncryptedENCW(IntPtr pObj, string encoding, string password);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkPrivateKeyU_getPkcs8EncryptedPemW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkPrivateKeyU_getPkcs8EncryptedPemW(IntPtr pObj, string password);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkFzspwztHijN_blbNlvy8QsmB", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkPrivateKeyU_getPkcs8PemW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkPrivateKeyU_GetPublicKeyW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkPrivateKeyU_GetPublicKeyW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkPrivateKeyU_GetRsaDerW", CharSet = CharSet.Unicode)]
        private static extern int CkPrivateKeyU_GetRsaDerW(IntPtr pObj, IntPtr pRetVal);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkPrivateKeyU_getRsaPemW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkPrivateKeyU_getRsaPemW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkPrivateKeyU_getXmlW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkPrivateKeyU_getXmlW(IntPtr pObj);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkPrivateKeyU_LoadAnyFormatW", CharSet = CharSet.Unicode)]
        private static extern int CkPrivateKeyU_LoadAnyFormatW(IntPtr pObj, IntPtr privKeyData, string password);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkPrivateKeyU_LoadEncryptedPemW", CharSet = CharSet.Unicode)]
        private static extern int CkPrivateKeyU_LoadEncryptedPemW(IntPtr pObj, string pemStr, string password);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkPrivateKeyU_LoadEncryptedPemFileW", CharSet = CharSet.Unicode)]
        private static extern int CkPrivateKeyU_LoadEncryptedPemFileW(IntPtr pObj, string path, string password);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkPrivateKeyU_LoadJwkW", CharSet = CharSet.Unicode)]
        private static extern int CkPrivateKeyU_LoadJwkW(IntPtr pObj, string jsonStr);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkPrivateKeyU_LoadPemW", CharSet = CharSet.Unicode)]
        private static extern int CkPrivateKeyU_LoadPemW(IntPtr pObj, string str);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkPrivateKeyU_LoadPemFileW", CharSet = CharSet.Unicode)]
        private static extern int CkPrivateKeyU_LoadPemFileW(IntPtr pObj, string path);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkPrivateKeyU_LoadPkcs1W", CharSet = CharSet.Unicode)]
        private static extern int CkPrivateKeyU_LoadPkcs1W(IntPtr pObj, IntPtr data);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkPrivateKeyU_LoadPkcs1FileW", CharSet = CharSet.Unicode)]
        private static extern int CkPrivateKeyU_LoadPkcs1FileW(IntPtr pObj, string path);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkPrivateKeyU_LoadPkcs8W", CharSet = CharSet.Unicode)]
        private static extern int CkPrivateKeyU_LoadPkcs8W(IntPtr pObj, IntPtr data);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkPrivateKeyU_LoadPkcs8EncryptedW", CharSet = CharSet.Unicode)]
        private static extern int CkPrivateKeyU_LoadPkcs8EncryptedW(IntPtr pObj, IntPtr data, string password);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkPrivateKeyU_LoadPkcs8EncryptedFileW", CharSet = CharSet.Unicode)]
        private static extern int CkPrivateKeyU_LoadPkcs8EncryptedFileW(IntPtr pObj, string path, string password);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkPrivateKeyU_LoadPkcs8FileW", CharSet = CharSet.Unicode)]
        private static extern int CkPrivateKeyU_LoadPkcs8FileW(IntPtr pObj, string path);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkPrivateKeyU_LoadPvkW", CharSet = CharSet.Unicode)]
        private static extern int CkPrivateKeyU_LoadPvkW(IntPtr pObj, IntPtr data, string password);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkPrivateKeyU_LoadPvkFileW", CharSet = CharSet.Unicode)]
        private static extern int CkPrivateKeyU_LoadPvkFileW(IntPtr pObj, string path, string password);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkPrivateKeyU_LoadRsaDerW", CharSet = CharSet.Unicode)]
        private static extern int CkPrivateKeyU_LoadRsaDerW(IntPtr pObj, IntPtr data);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkPrivateKeyU_LoadRsaDerFileW", CharSet = CharSet.Unicode)]
        private static extern int CkPrivateKeyU_LoadRsaDerFileW(IntPtr pObj, string path);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkPrivateKeyU_LoadXmlW", CharSet = CharSet.Unicode)]
        private static extern int CkPrivateKeyU_LoadXmlW(IntPtr pObj, string xml);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkPrivateKeyU_LoadXmlFileW", CharSet = CharSet.Unicode)]
        private static extern int CkPrivateKeyU_LoadXmlFileW(IntPtr pObj, string path);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkPrivateKeyU_SaveLastErrorW", CharSet = CharSet.Unicode)]
        private static extern int CkPrivateKeyU_SaveLastErrorW(IntPtr pObj, string path);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkPrivateKeyU_SavePemFileW", CharSet = CharSet.Unicode)]
        private static extern int CkPrivateKeyU_SavePemFileW(IntPtr pObj, string path);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkPrivateKeyU_SavePkcs1FileW", CharSet = CharSet.Unicode)]
        private static extern int CkPrivateKeyU_SavePkcs1FileW(IntPtr pObj, string path);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkPrivateKeyU_SavePkcs8EncryptedFileW", CharSet = CharSet.Unicode)]
        private static extern int CkPrivateKeyU_SavePkcs8EncryptedFileW(IntPtr pObj, string password, string path);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkPrivateKeyU_SavePkcs8EncryptedPemFileW", CharSet = CharSet.Unicode)]
        private static extern int CkPrivateKeyU_SavePkcs8EncryptedPemFileW(IntPtr pObj, string password, string path);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkPrivateKeyU_SavePkcs8FileW", CharSet = CharSet.Unicode)]
        private static extern int CkPrivateKeyU_SavePkcs8FileW(IntPtr pObj, string path);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkPrivateKeyU_SavePkcs8PemFileW", CharSet = CharSet.Unicode)]
        private static extern int CkPrivateKeyU_SavePkcs8PemFileW(IntPtr pObj, string path);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkPrivateKeyU_SaveRsaDerFileW", CharSet = CharSet.Unicode)]
        private static extern int CkPrivateKeyU_SaveRsaDerFileW(IntPtr pObj, string path);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkPrivateKeyU_SaveRsaPemFileW", CharSet = CharSet.Unicode)]
        private static extern int CkPrivateKeyU_SaveRsaPemFileW(IntPtr pObj, string path);
        [DllImport(ChilkatConst.DllPath, EntryPoint = "CkPrivateKeyU_SaveXmlFileW", CharSet = CharSet.Unicode)]
        private static extern int CkPrivateKeyU_SaveXmlFileW(IntPtr pObj, string path);
        #endregion

        /// <summary>
        /// This is true only while this wrapper owns a native object that has not been released. It
        /// ensures the native dispose runs at most once per instance.
        /// </summary>
        private bool m_needDisposal = false;

        #region Construction
        ///<summary>Default Constructor</summary>
        public PrivateKey()
        {
            // The native object is created before the ownership flag is set. This wrapper now owns
            // the object and releases it in disposeUnmanaged.
            m_pObj = CkPrivateKeyU_CreateW();
            m_needDisposal = true;
        }

        /// <summary>
        /// For internal use only.
        /// </summary>
        public PrivateKey(IntPtr p)
        {
            // This takes ownership of a handle created elsewhere, such as the one returned by
            // GetPublicKey's native call. The handle must not also be released by the caller or
            // wrapped a second time, because each owning wrapper disposes it once.
            m_pObj = p;
            // The handle is marked as owned even if it is IntPtr.Zero. In that case disposal still
            // calls the native dispose with a zero handle.
            m_needDisposal = true;
        }

        /// <summary>
        /// Both an explicit dispose and the finalizer can reach this method, so it must tolerate
        /// being called twice.
        /// </summary>
        protected override void disposeUnmanaged()
        {
            // Only the first call gets past this check. Later calls find the flag false and do
            // nothing, which prevents a double free of the native object.
            if (m_needDisposal) {
                // The flag and the field are cleared before the native call. Any reentrant or
                // repeated call then sees the object as already released, and m_pObj never keeps
                // pointing at freed memory.
                m_needDisposal = false;
                IntPtr pObj = m_pObj;
                m_pObj = IntPtr.Zero;
                // The local copy is used because m_pObj has already been zeroed on the line above.
                CkPrivateKeyU_DisposeW(pObj);
            }
        }

        /// <summary>
        /// This is a safety net for wrappers that are never disposed explicitly. It releases the
        /// native object when the garbage collector finalizes the wrapper.
        /// </summary>
        ~PrivateKey()
        {
            // Because disposeUnmanaged clears the flag, a finalizer that runs after an explicit
            // dispose does not free the object a second time.
            disposeUnmanaged();
        }

        /// <summary>
        /// For internal use only.
        /// </summary>
        public IntPtr getImpl()
        {
            return m_pObj;
        }
        #endregion


        #region Properties

        /// <summary>
        /// Returns the size of the private key in bits.
        /// </summary>
        public int BitLength
        {
            get {
                // The value is read from the native object on every access. Nothing is cached in
                // managed code.
                int propVal = CkPrivateKeyU_getBitLengthW(m_pObj);
                return propVal;
            }
        }

        /// <summary>
        /// Path of the debug log file.
        /// </summary>
        public string DebugLogFilePath
        {
            get {
                IntPtr outObjPtr = CkPrivateKeyU_debugLogFilePathW(m_pObj);
                // The native call returns a pointer to a UTF-16 string, and ckFromUni converts it
                // into a managed string.
                string retStr = ckFromUni(outObjPtr);
                return retStr;
            }
            set {
                // The string is marshalled as UTF-16 because the import uses CharSet.Unicode.
                CkPrivateKeyU_putDebugLogFilePathW(m_pObj, value);
            }
        }

        /// <summary>
        /// The type of the private key.
        /// </summary>
        public string KeyType
        {
            get {
                IntPtr outObjPtr = CkPrivateKeyU_keyTypeW(m_pObj);
                string retStr = ckFromUni(outObjPtr);
                return retStr;
            }
        }

        /// <summary>
        /// Information about the last method called, in HTML format.
        /// </summary>
        public string LastErrorHtml
        {
            get {
                IntPtr outObjPtr = CkPrivateKeyU_lastErrorHtmlW(m_pObj);
                string retStr = ckFromUni(outObjPtr);
                return retStr;
            }
        }

        /// <summary>
        /// Information about the last method called, in plain text format.
        /// </summary>
        public string LastErrorText
        {
            get {
                IntPtr outObjPtr = CkPrivateKeyU_lastErrorTextW(m_pObj);
                string retStr = ckFromUni(outObjPtr);
                return retStr;
            }
        }

        /// <summary>
        /// Information about the last method called, in XML format.
        /// </summary>
        public string LastErrorXml
        {
            get {
                IntPtr outObjPtr = CkPrivateKeyU_lastErrorXmlW(m_pObj);
                string retStr = ckFromUni(outObjPtr);
                return retStr;
            }
        }

        /// <summary>
        /// Indicates the success or failure of the most recent method call.
        /// </summary>
        public bool LastMethodSuccess
        {
            get {
                // The native library reports booleans as int. Any nonzero value means true.
                bool propVal = CkPrivateKeyU_getLastMethodSuccessW(m_pObj) != 0;
                return propVal;
            }
            set {
                // The bool is mapped to 1 or 0 for the native int parameter.
                CkPrivateKeyU_putLastMethodSuccessW(m_pObj, value ? 1 : 0);
            }
        }

        /// <summary>
        /// The encryption algorithm used when exporting a password-protected PKCS8 private key.
        /// </summary>
        public string Pkcs8EncryptAlg
        {
            get {
                // This setting is kept on the native object. The encrypted PKCS8 exports on this
                // instance read it at the time they are called, so it must be set before calling
                // GetPkcs8Encrypted or the related save methods.
                IntPtr outObjPtr = CkPrivateKeyU_pkcs8EncryptAlgW(m_pObj);
                string retStr = ckFromUni(outObjPtr);
                return retStr;
            }
            set {
                CkPrivateKeyU_putPkcs8EncryptAlgW(m_pObj, value);
            }
        }

        /// <summary>
        /// If true, verbose logging associated with the exporting or importing of private keys is captured in the log.
        /// </summary>
        public bool VerboseLogging
        {
            get {
                // Any nonzero value from the native side is treated as true.
                bool propVal = CkPrivateKeyU_getVerboseLoggingW(m_pObj) != 0;
                return propVal;
            }
            set {
                // The bool is mapped to 1 or 0 for the native int parameter.
                CkPrivateKeyU_putVerboseLoggingW(m_pObj, value ? 1 : 0);
            }
        }

        /// <summary>
        /// Version of the native library.
        /// </summary>
        public string Version
        {
            get {
                IntPtr outObjPtr = CkPrivateKeyU_versionW(m_pObj);
                string retStr = ckFromUni(outObjPtr);
                return retStr;
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Returns the private key in JWK (JSON Web Key) format.
        /// </summary>
        public string GetJwk()
        {
            IntPtr outObjPtr = CkPrivateKeyU_getJwkW(m_pObj);
            string retStr = ckFromUni(outObjPtr);
            return retStr;
        }

        /// <summary>
        /// Returns the JWK thumbprint of the private key using the given hash algorithm.
        /// </summary>
        public string GetJwkThumbprint(string hashAlg)
        {
            // The hash algorithm name is passed through as given. This wrapper does not check it.
            IntPtr outObjPtr = CkPrivateKeyU_getJwkThumbprintW(m_pObj, hashAlg);
            string retStr = ckFromUni(outObjPtr);
            return retStr;
        }

        /// <summary>
        /// Returns the encoded (unencrypted) bytes of a PKCS1 encoded RSA private key.
        /// </summary>
        public byte[] GetPkcs1()
        {
            // A native byte-data container is allocated to receive the output. It is freed below
            // after its contents have been copied.
            IntPtr outData = newCkByteData();
            // The int returned by the native call is not used here. The result is taken only from
            // what was written into outData.
            CkPrivateKeyU_GetPkcs1W(m_pObj, outData);
            // The bytes are copied into a managed array before the container is released, so the
            // returned array does not depend on native memory.
            byte[] retData = ckToBytes(outData);
            // The container is released on every path through this method, including when it holds
            // no data.
            disposeCkByteData(outData);
            return retData;
        }

        /// <summary>
        /// Returns PrivateKey.GetPkcs1 as an encoded string, where allowed encodings are "hex", "base64", "modBase64", "base58", "utf-8", and "ansi".
        /// </summary>
        public string GetPkcs1ENC(string encoding)
        {
            // The encoding name is passed through unchanged. The doc comment above lists the
            // accepted values.
            IntPtr outObjPtr = CkPrivateKeyU_getPkcs1ENCW(m_pObj, encoding);
            string retStr = ckFromUni(outObjPtr);
            return retStr;
        }

        /// <summary>
        /// Returns the PKCS1 private key in PEM format.
        /// </summary>
        public string GetPkcs1Pem()
        {
            IntPtr outObjPtr = CkPrivateKeyU_getPkcs1PemW(m_pObj);
            string retStr = ckFromUni(outObjPtr);
            return retStr;
        }

        /// <summary>
        /// Returns the private key as unencrypted PKCS8 binary encoded .der
        /// </summary>
        public byte[] GetPkcs8()
        {
            // This follows the same pattern as GetPkcs1: the output container is allocated,
            // filled, copied into a managed array and then released.
            IntPtr outData = newCkByteData();
            // The int status returned here is not used. Only the contents of outData are returned.
            CkPrivateKeyU_GetPkcs8W(m_pObj, outData);
            byte[] retData = ckToBytes(outData);
            disposeCkByteData(outData);
            return retData;
        }

        /// <summary>
        /// Returns PrivateKey.GetPkcs8 as an encoded string, where allowed encodings are "hex", "base64", "modBase64", "base58", "utf-8", and "ansi".
        /// </summary>
        public string GetPkcs8ENC(string encoding)
        {
            IntPtr outObjPtr = CkPrivateKeyU_getPkcs8ENCW(m_pObj, encoding);
            string retStr = ckFromUni(outObjPtr);
            return retStr;
        }

        /// <summary>
        /// Returns the private key as password-encrypted binary PKCS8 encoded .der (The encryption algorithm is taken from the Pkcs8EncryptAlg property).
        /// </summary>
        public byte[] GetPkcs8Encrypted(string password)
        {
            // The container is allocated before the call and freed after copying, in the same way
            // as the other byte exports.
            IntPtr outData = newCkByteData();
            // The encryption algorithm comes from Pkcs8EncryptAlg on this instance. The password
            // is passed straight through to the native call.
            CkPrivateKeyU_GetPkcs8EncryptedW(m_pObj, password, outData);
            byte[] retData = ckToBytes(outData);
            disposeCkByteData(outData);
            return retData;
        }

        /// <summary>
        /// Returns PrivateKey.GetPkcs8Encrypted as an encoded string, where allowed encodings are "hex", "base64", "modBase64", "base58", "utf-8", and "ansi".
        /// </summary>
        public string GetPkcs8EncryptedENC(string encoding, string password)
        {
            // The argument order is encoding first and then password, which matches the order of
            // the native signature.
            IntPtr outObjPtr = CkPrivateKeyU_getPkcs8EncryptedENCW(m_pObj, encoding, password);
            string retStr = ckFromUni(outObjPtr);
            return retStr;
        }

        /// <summary>
        /// Returns the password-encrypted private key in PEM format.
        /// </summary>
        public string GetPkcs8EncryptedPem(string password)
        {
            IntPtr outObjPtr = CkPrivateKeyU_getPkcs8EncryptedPemW(m_pObj, password);
            string retStr = ckFromUni(outObjPtr);
            return retStr;
        }

        /// <summary>
        /// Returns the private key as PKCS8 in PEM format.
        /// </summary>
        public string GetPkcs8Pem()
        {
            IntPtr outObjPtr = CkPrivateKeyU_getPkcs8PemW(m_pObj);
            string retStr = ckFromUni(outObjPtr);
            return retStr;
        }

        /// <summary>
        /// Returns the public key associated with the private key.
        /// </summary>
        public PublicKey GetPublicKey()
        {
            // The native call returns a handle to a new object, or IntPtr.Zero when no public key
            // was produced.
            IntPtr outPubKey = CkPrivateKeyU_GetPublicKeyW(m_pObj);

            // A zero handle is turned into null so that no PublicKey wrapper is ever built around
            // an empty handle. Callers must check the result for null.
            if (outPubKey == IntPtr.Zero) {
                return null;
            }
            // The new wrapper takes ownership of the returned handle and is responsible for
            // disposing it.
            return new PublicKey(outPubKey);
        }

        /// <summary>
        /// Returns the RSA private key as unencrypted binary DER.
        /// </summary>
        public byte[] GetRsaDer()
        {
            // The container is allocated, filled, copied into a managed array and released. The
            // native status code is not used.
            IntPtr outData = newCkByteData();
            CkPrivateKeyU_GetRsaDerW(m_pObj, outData);
            byte[] retData = ckToBytes(outData);
            disposeCkByteData(outData);
            return retData;
        }

        /// <summary>
        /// Returns the RSA private key in PEM format, with no password encryption.
        /// </summary>
        public string GetRsaPem()
        {
            IntPtr outObjPtr = CkPrivateKeyU_getRsaPemW(m_pObj);
            string retStr = ckFromUni(outObjPtr);
            return retStr;
        }

        /// <summary>
        /// Returns the private key in XML format. Same encoding as the .NET RSAKeyValue format.
        /// </summary>
        public string GetXml()
        {
            IntPtr outObjPtr = CkPrivateKeyU_getXmlW(m_pObj);
            string retStr = ckFromUni(outObjPtr);
            return retStr;
        }

        /// <summary>
        /// Loads a private key of any type contained in protected binary .dat, .der, .pvk, or .p12/.pfx files. Loads the first private key found in a .p12 or .pfx file. If the private key is not protected (encrypted), then the password argument may be an empty string or null.
        /// </summary>
        public bool LoadAnyFormat(BinData privKeyData, string password)
        {
            // A null BinData is sent to the native side as IntPtr.Zero rather than throwing here.
            IntPtr privKeyDataDH = IntPtr.Zero;
            // Only the handle is passed, and privKeyData keeps ownership of it. The caller's
            // BinData must stay undisposed for the duration of this call.
            if (privKeyData != null) { privKeyDataDH = privKeyData.getImpl(); }
            // A nonzero result means the load succeeded.
            bool retval = CkPrivateKeyU_LoadAnyFormatW(m_pObj, privKeyDataDH, password) != 0;
            return retval;
        }

        /// <summary>
        /// Loads a password-encrypted private key from a string containing a PEM encoded private key.
        /// </summary>
        public bool LoadEncryptedPem(string pemStr, string password)
        {
            // The PEM text and the password are both marshalled as UTF-16 strings.
            bool retval = CkPrivateKeyU_LoadEncryptedPemW(m_pObj, pemStr, password) != 0;
            return retval;
        }

        /// <summary>
        /// Loads a password-encrypted private key from a file containing a PEM encoded private key.
        /// </summary>
        public bool LoadEncryptedPemFile(string path, string password)
        {
            bool retval = CkPrivateKeyU_LoadEncryptedPemFileW(m_pObj, path, password) != 0;
            return retval;
        }

        /// <summary>
        /// Loads a private key from a JSON JWK string.
        /// </summary>
        public bool LoadJwk(string jsonStr)
        {
            bool retval = CkPrivateKeyU_LoadJwkW(m_pObj, jsonStr) != 0;
            return retval;
        }

        /// <summary>
        /// Loads a private key from a string containing a PEM encoded private key.
        /// </summary>
        public bool LoadPem(string str)
        {
            bool retval = CkPrivateKeyU_LoadPemW(m_pObj, str) != 0;
            return retval;
        }

        /// <summary>
        /// Loads a private key from a file containing a PEM encoded private key.
        /// </summary>
        public bool LoadPemFile(string path)
        {
            bool retval = CkPrivateKeyU_LoadPemFileW(m_pObj, path) != 0;
            return retval;
        }

        /// <summary>
        /// Loads a private key from an unencrypted PKCS1 binary buffer.
        /// </summary>
        public bool LoadPkcs1(byte[] data)
        {
            // The container is created first because ckFromBytes writes the input bytes into it.
            IntPtr dataData = newCkByteData();
            // dataBuf is whatever unmanaged buffer ckFromBytes allocated for the bytes. It can be
            // IntPtr.Zero, and it must stay alive until the native call returns.
            IntPtr dataBuf = ckFromBytes(data, dataData);
            // The native call reads the input while the buffer is still allocated. Freeing the
            // buffer before this call would leave the container pointing at released memory.
            bool retval = CkPrivateKeyU_LoadPkcs1W(m_pObj, dataData) != 0;
            // The buffer is freed only when one was allocated. This check skips the free when
            // dataBuf is IntPtr.Zero.
            if (dataBuf != IntPtr.Zero) {
                Marshal.FreeHGlobal(dataBuf);
            }
            // The container is released after the buffer. The success flag has already been
            // captured, so the cleanup cannot change the result.
            disposeCkByteData(dataData);
            return retval;
        }

        /// <summary>
        /// Loads a private key from an unencrypted PKCS1 .der file.
        /// </summary>
        public bool LoadPkcs1File(string path)
        {
            bool retval = CkPrivateKeyU_LoadPkcs1FileW(m_pObj, path) != 0;
            return retval;
        }

        /// <summary>
        /// Loads an unencrypted private key from a PKCS8 binary buffer.
        /// </summary>
        public bool LoadPkcs8(byte[] data)
        {
            // The container is created first because ckFromBytes fills it with the input bytes.
            IntPtr dataData = newCkByteData();
            IntPtr dataBuf = ckFromBytes(data, dataData);
            // The unmanaged copy of the input must outlive this call, so it is freed only
            // afterwards.
            bool retval = CkPrivateKeyU_LoadPkcs8W(m_pObj, dataData) != 0;
            // When ckFromBytes returned IntPtr.Zero, there is no buffer to free.
            if (dataBuf != IntPtr.Zero) {
                Marshal.FreeHGlobal(dataBuf);
            }
            // The container is released after the buffer, using the same teardown order as
            // LoadPkcs1.
            disposeCkByteData(dataData);
            return retval;
        }

        /// <summary>
        /// Loads a private key from an encrypted PKCS8 binary buffer.
        /// </summary>
        public bool LoadPkcs8Encrypted(byte[] data, string password)
        {
            // The container is created before ckFromBytes fills it with the encrypted input bytes.
            IntPtr dataData = newCkByteData();
            IntPtr dataBuf = ckFromBytes(data, dataData);
            // The password goes to the native call as a UTF-16 string, and the bytes are read from
            // the container while dataBuf is still allocated.
            bool retval = CkPrivateKeyU_LoadPkcs8EncryptedW(m_pObj, dataData, password) != 0;
            // The buffer is freed only if ckFromBytes allocated one.
            if (dataBuf != IntPtr.Zero) {
                Marshal.FreeHGlobal(dataBuf);
            }
            disposeCkByteData(dataData);
            return retval;
        }

        /// <summary>
        /// Loads a password-encrypted private key from a PKCS8 .der file.
        /// </summary>
        public bool LoadPkcs8EncryptedFile(string path, string password)
        {
            bool retval = CkPrivateKeyU_LoadPkcs8EncryptedFileW(m_pObj, path, password) != 0;
            return retval;
        }

        /// <summary>
        /// Loads an unencrypted private key from a PKCS8 .der file.
        /// </summary>
        public bool LoadPkcs8File(string path)
        {
            bool retval = CkPrivateKeyU_LoadPkcs8FileW(m_pObj, path) != 0;
            return retval;
        }

        /// <summary>
        /// Loads a private key from an unencrypted RSA-specific binary buffer.
        /// </summary>
        public bool LoadRsaDer(byte[] data)
        {
            // This uses the same setup as the other byte loaders: the container is created and
            // then filled by ckFromBytes.
            IntPtr dataData = newCkByteData();
            IntPtr dataBuf = ckFromBytes(data, dataData);
            // The native side reads the bytes before the unmanaged buffer is freed below.
            bool retval = CkPrivateKeyU_LoadRsaDerW(m_pObj, dataData) != 0;
            // A zero buffer handle means there is nothing to free.
            if (dataBuf != IntPtr.Zero) {
                Marshal.FreeHGlobal(dataBuf);
            }
            // The container is released last, after its buffer.
            disposeCkByteData(dataData);
            return retval;
        }

        /// <summary>
        /// Loads an RSA private key from an unencrypted RSA-specific .der file.
        /// </summary>
        public bool LoadRsaDerFile(string path)
        {
            bool retval = CkPrivateKeyU_LoadRsaDerFileW(m_pObj, path) != 0;
            return retval;
        }

        /// <summary>
        /// Loads a private key from an XML encoding. This is the same encoding as the .NET RSAKeyValue format.
        /// </summary>
        public bool LoadXml(string xml)
        {
            bool retval = CkPrivateKeyU_LoadXmlW(m_pObj, xml) != 0;
            return retval;
        }

        /// <summary>
        /// Loads a private key from an XML file. This is the same encoding as the .NET RSAKeyValue format.
        /// </summary>
        public bool LoadXmlFile(string path)
        {
            bool retval = CkPrivateKeyU_LoadXmlFileW(m_pObj, path) != 0;
            return retval;
        }

        /// <summary>
        /// Saves the information about the last method called to a file.
        /// </summary>
        public bool SaveLastError(string path)
        {
            // The output is written to a file by the native library. A false result is returned
            // when that write does not succeed.
            bool retval = CkPrivateKeyU_SaveLastErrorW(m_pObj, path) != 0;
            return retval;
        }

        /// <summary>
        /// Saves the private key to a file, including the PKCS8 PEM header and footer.
        /// </summary>
        public bool SavePemFile(string path)
        {
            bool retval = CkPrivateKeyU_SavePemFileW(m_pObj, path) != 0;
            return retval;
        }

        /// <summary>
        /// Saves the private key to a PKCS1 .der file.
        /// </summary>
        public bool SavePkcs1File(string path)
        {
            bool retval = CkPrivateKeyU_SavePkcs1FileW(m_pObj, path) != 0;
            return retval;
        }

        /// <summary>
        /// Saves the private key to a password-protected binary PKCS8 .der file.
        /// </summary>
        public bool SavePkcs8EncryptedFile(string password, string path)
        {
            // The password comes before the path here, which is the reverse of most methods.
            // Swapping the arguments would use the path as the password.
            bool retval = CkPrivateKeyU_SavePkcs8EncryptedFileW(m_pObj, password, path) != 0;
            return retval;
        }

        /// <summary>
        /// Saves the private key to a PEM formatted, PKCS8 &amp; protected file.
        /// </summary>
        public bool SavePkcs8EncryptedPemFile(string password, string path)
        {
            // The order is password and then path, matching the native signature. The encryption
            // algorithm is taken from Pkcs8EncryptAlg.
            bool retval = CkPrivateKeyU_SavePkcs8EncryptedPemFileW(m_pObj, password, path) != 0;
            return retval;
        }

        /// <summary>
        /// Saves the private key to a PKCS8 .der file.
        /// </summary>
        public bool SavePkcs8File(string path)
        {
            bool retval = CkPrivateKeyU_SavePkcs8FileW(m_pObj, path) != 0;
            return retval;
        }

        /// <summary>
        /// Saves the private key to a PEM formatted, PKCS8 &amp; unprotected file.
        /// </summary>
        public bool SavePkcs8PemFile(string path)
        {
            bool retval = CkPrivateKeyU_SavePkcs8PemFileW(m_pObj, path) != 0;
            return retval;
        }

        /// <summary>
        /// Saves the private key to an RSA specific .der file.
        /// </summary>
        public bool SaveRsaDerFile(string path)
        {
            bool retval = CkPrivateKeyU_SaveRsaDerFileW(m_pObj, path) != 0;
            return retval;
        }

        /// <summary>
        /// Saves the RSA private key to a PEM file.
        /// </summary>
        public bool SaveRsaPemFile(string path)
        {
            bool retval = CkPrivateKeyU_SaveRsaPemFileW(m_pObj, path) != 0;
            return retval;
        }

        /// <summary>
        /// Saves the private key to an XML file. This is the same encoding as the .NET RSAKeyValue format.
        /// </summary>
        public bool SaveXmlFile(string path)
        {
            bool retval = CkPrivateKeyU_SaveXmlFileW(m_pObj, path) != 0;
            return retval;
        }
        #endregion
    }
}
