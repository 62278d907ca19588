namespace Chilkat {
    using System;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.IO;

	/// <summary>
	/// CLASS: CkJwe
	/// </summary>
	public class Jwe : CkObject
	{
        /// <summary>
        /// Native handle owned by this wrapper. Every P/Invoke below passes it as the first
        /// argument. It becomes IntPtr.Zero once disposeUnmanaged has run.
        /// </summary>
        private IntPtr m_pObj;

        /// <summary>
        /// CharSet.Unicode marshals every string argument as UTF-16, which matches the "W" entry
        /// points. Strings that come back arrive as IntPtr and are converted with ckFromUni rather
        /// than marshalled automatically.
        /// </summary>
        [DllImport(ChilkatConst.DllPath, CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkJweU_CreateW();

        [DllImport(ChilkatConst.DllPath, CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkJweU_DisposeW(IntPtr pObj);

        [DllImport(ChilkatConst.DllPath, CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkJweU_debugLogFilePathW(IntPtr pObj);

        [DllImport(ChilkatConst.DllPath, CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkJweU_putDebugLogFilePathW(IntPtr pObj, string newVal);

        [DllImport(ChilkatConst.DllPath, CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkJweU_lastErrorHtmlW(IntPtr pObj);

        [DllImport(ChilkatConst.DllPath, CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkJweU_lastErrorTextW(IntPtr pObj);

        [DllImport(ChilkatConst.DllPath, CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkJweU_lastErrorXmlW(IntPtr pObj);

        [DllImport(ChilkatConst.DllPath, CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkJweU_getLastMethodSuccessW(IntPtr pObj);

        [DllImport(ChilkatConst.DllPath, CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkJweU_putLastMethodSuccessW(IntPtr pObj, int newVal);

        [DllImport(ChilkatConst.DllPath, CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkJweU_getNumRecipientsW(IntPtr pObj);

        [DllImport(ChilkatConst.DllPath, CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkJweU_getPreferCompactW(IntPtr pObj);

        [DllImport(ChilkatConst.DllPath, CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkJweU_putPreferCompactW(IntPtr pObj, int newVal);

        [DllImport(ChilkatConst.DllPath, CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkJweU_getPreferFlattenedW(IntPtr pObj);

        [DllImport(ChilkatConst.DllPath, CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkJweU_putPreferFlattenedW(IntPtr pObj, int newVal);

        [DllImport(ChilkatConst.DllPath, CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkJweU_getVerboseLoggingW(IntPtr pObj);

        [DllImport(ChilkatConst.DllPath, CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkJweU_putVerboseLoggingW(IntPtr pObj, int newVal);

        [DllImport(ChilkatConst.DllPath, CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkJweU_versionW(IntPtr pObj);

        [DllImport(ChilkatConst.DllPath, CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkJweU_decryptW(IntPtr pObj, int index, string charset);

        [DllImport(ChilkatConst.DllPath, CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkJweU_DecryptBdW(IntPtr pObj, int index, IntPtr bd);

        [DllImport(ChilkatConst.DllPath, CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkJweU_DecryptSbW(IntPtr pObj, int index, string charset, IntPtr contentSb);

        [DllImport(ChilkatConst.DllPath, CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkJweU_encryptW(IntPtr pObj, string content, string charset);

        [DllImport(ChilkatConst.DllPath, CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkJweU_EncryptBdW(IntPtr pObj, IntPtr contentBd, IntPtr jweSb);

        [DllImport(ChilkatConst.DllPath, CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkJweU_EncryptSbW(IntPtr pObj, IntPtr contentSb, string charset, IntPtr jweSb);

        [DllImport(ChilkatConst.DllPath, CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkJweU_FindRecipientW(IntPtr pObj, string paramName, string paramValue, int caseSensitive);

        [DllImport(ChilkatConst.DllPath, CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkJweU_LoadJweW(IntPtr pObj, string jwe);

        [DllImport(ChilkatConst.DllPath, CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkJweU_LoadJweSbW(IntPtr pObj, IntPtr sb);

        [DllImport(ChilkatConst.DllPath, CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkJweU_SaveLastErrorW(IntPtr pObj, string path);

        [DllImport(ChilkatConst.DllPath, CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkJweU_SetAadW(IntPtr pObj, string aad, string charset);

        [DllImport(ChilkatConst.DllPath, CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkJweU_SetAadBdW(IntPtr pObj, IntPtr aad);

        [DllImport(ChilkatConst.DllPath, CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkJweU_SetPasswordW(IntPtr pObj, int index, string password);

        [DllImport(ChilkatConst.DllPath, CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkJweU_SetPrivateKeyW(IntPtr pObj, int index, IntPtr privKey);

        [DllImport(ChilkatConst.DllPath, CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkJweU_SetProtectedHeaderW(IntPtr pObj, IntPtr json);

        [DllImport(ChilkatConst.DllPath, CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkJweU_SetPublicKeyW(IntPtr pObj, int index, IntPtr pubKey);

        [DllImport(ChilkatConst.DllPath, CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkJweU_SetRecipientHeaderW(IntPtr pObj, int index, IntPtr json);

        [DllImport(ChilkatConst.DllPath, CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkJweU_SetUnprotectedHeaderW(IntPtr pObj, IntPtr json);

        [DllImport(ChilkatConst.DllPath, CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkJweU_SetWrappingKeyW(IntPtr pObj, int index, string encodedKey, string encoding);


		/// <summary>
		/// Both constructors set this to true, so every instance releases its handle exactly once.
		/// </summary>
		bool m_needDisposal = false;

        public Jwe()
        {
            // Creates the native object that this instance owns until disposal.
            m_pObj = CkJweU_CreateW();
			m_needDisposal = true;
        }

		public Jwe(IntPtr p)
		{
			m_pObj = p;
			// This instance takes ownership of p and will release it in disposeUnmanaged. The
			// caller must not release p elsewhere, and must not wrap the same pointer in a second
			// Jwe, or it would be released twice.
			m_needDisposal = true;
		}

		// Releases the underlying native object (called from Dispose and from the finalizer).
		protected override void disposeUnmanaged()
		{
			// The flag is cleared before the native call, so a second call from Dispose or the
			// finalizer does nothing. This keeps the native object from being released twice.
			if (m_needDisposal) {
				m_needDisposal = false;
				// The handle is copied and the field is zeroed before the native release. After
				// this, getImpl and every wrapper method pass IntPtr.Zero instead of a released
				// pointer.
				IntPtr tempVal = m_pObj;
				m_pObj = IntPtr.Zero;
				CkJweU_DisposeW(tempVal);
			}
		}

		// Finalizer (only called by the garbage collector)
		~Jwe()
		{
			// The guard on m_needDisposal turns this into a no-op when disposeUnmanaged has
			// already run through Dispose.
			disposeUnmanaged();
		}

		/// <summary>
		/// The raw handle is handed out without transferring ownership. It is meaningful only while
		/// this object is alive and not disposed. Once disposal has run it is IntPtr.Zero.
		/// </summary>
		public IntPtr getImpl()
		{
			return m_pObj;
		}




		// ----------------------
        // Properties



    /// <summary>
    /// Path of a file to which debug log information is written.
    /// </summary>
		public string DebugLogFilePath {
			get {
                // The getter reads a native string through ckFromUni. The setter passes value
                // straight through, null included.
                return ckFromUni(CkJweU_debugLogFilePathW(m_pObj));
			}
			set {
				CkJweU_putDebugLogFilePathW(m_pObj,value);
			}
		}

    /// <summary>
    /// Information about the last method called, in HTML format.
    /// </summary>
		public string LastErrorHtml {
			get {
                return ckFromUni(CkJweU_lastErrorHtmlW(m_pObj));
			}
		}


    /// <summary>
    /// Information about the last method called, in plain-text format.
    /// </summary>
		public string LastErrorText {
			get {
                return ckFromUni(CkJweU_lastErrorTextW(m_pObj));
			}
		}


    /// <summary>
    /// Information about the last method called, in XML format.
    /// </summary>
		public string LastErrorXml {
			get {
                return ckFromUni(CkJweU_lastErrorXmlW(m_pObj));
			}
		}


    /// <summary>
    /// Indicates whether the last method call succeeded.
    /// </summary>
		public bool LastMethodSuccess {
			get {
				// Any nonzero native value counts as true, not only 1.
				return CkJweU_getLastMethodSuccessW(m_pObj) == 0 ? false : true;
			}
			set {
				// Booleans cross the boundary as 1 for true and 0 for false. PreferCompact,
				// PreferFlattened and VerboseLogging use the same mapping.
				CkJweU_putLastMethodSuccessW(m_pObj,value ? 1 : 0);
			}
		}


    /// <summary>
    /// The number of recipients.
    /// </summary>
		public int NumRecipients {
			get {
				// The count comes directly from the native object on every read and is not cached.
				return CkJweU_getNumRecipientsW(m_pObj);
			}
		}


    /// <summary>
    /// Indicates whether the compact serialization is preferred.
    /// </summary>
		public bool PreferCompact {
			get {
				return CkJweU_getPreferCompactW(m_pObj) == 0 ? false : true;
			}
			set {
				CkJweU_putPreferCompactW(m_pObj,value ? 1 : 0);
			}
		}


    /// <summary>
    /// Indicates whether the flattened JSON serialization is preferred.
    /// </summary>
		public bool PreferFlattened {
			get {
				return CkJweU_getPreferFlattenedW(m_pObj) == 0 ? false : true;
			}
			set {
				CkJweU_putPreferFlattenedW(m_pObj,value ? 1 : 0);
			}
		}


    /// <summary>
    /// When true, detailed information is logged for debugging.
    /// </summary>
		public bool VerboseLogging {
			get {
				return CkJweU_getVerboseLoggingW(m_pObj) == 0 ? false : true;
			}
			set {
				CkJweU_putVerboseLoggingW(m_pObj,value ? 1 : 0);
			}
		}


    /// <summary>
    /// Version of the component/library.
    /// </summary>
		public string Version {
			get {
                // The value is read from the native library each time it is accessed.
                return ckFromUni(CkJweU_versionW(m_pObj));
			}
		}




		// ----------------------
		// Methods
		// ----------------------
    /// <summary>
    /// Decrypts the JWE and returns the content, interpreted using the given charset.
    /// The index selects the recipient whose decryption settings are used.
    /// </summary>
    /// <param name="index">Recipient index.</param>
    /// <param name="charset">The character set</param>
    /// <returns>The output string</returns>
		public string Decrypt(int index, string charset)
		{
            // The index is passed to the native side without any range check in this wrapper. The
            // returned pointer is turned into a managed string by ckFromUni.
            IntPtr ptr = CkJweU_decryptW(m_pObj,index,charset);

			return ckFromUni(ptr);
		}

    /// <summary>
    /// Decrypts the JWE and places the content in bd.
    /// The index selects the recipient whose decryption settings are used.
    /// </summary>
    /// <param name="index">Recipient index.</param>
    /// <param name="bd"></param>
    /// <returns>true for success, false for failure</returns>
        public bool DecryptBd(int index, BinData bd)
        {
            // A null managed object is passed as IntPtr.Zero rather than throwing here, so the
            // native call decides the outcome. Check the return value and LastErrorText. Every
            // other method that takes a BinData, StringBuilder, key or JsonObject follows the same
            // rule.
            int retval = CkJweU_DecryptBdW(m_pObj, index, bd == null ? IntPtr.Zero : bd.getImpl());
            return (retval != 0);
        }

    /// <summary>
    /// Decrypts the JWE and places the content, interpreted using the given charset, in contentSb.
    /// The index selects the recipient whose decryption settings are used.
    /// </summary>
    /// <param name="index">Recipient index.</param>
    /// <param name="charset">The character set</param>
    /// <param name="contentSb"></param>
    /// <returns>true for success, false for failure</returns>
        public bool DecryptSb(int index, string charset, StringBuilder contentSb)
        {
            // The decrypted text is written into contentSb, and the return value reports only
            // success or failure. Index and charset are passed through unchanged.
            int retval = CkJweU_DecryptSbW(m_pObj, index, charset, contentSb == null ? IntPtr.Zero : contentSb.getImpl());
            return (retval != 0);
        }

    /// <summary>
    /// Encrypts the content, using the character encoding specified by the charset,
    /// and returns the JWE.
    /// </summary>
    /// <param name="content">What to encrypt.</param>
    /// <param name="charset">The character set.</param>
    /// <returns>JWE string holding encrypted content</returns>
		public string Encrypt(string content, string charset)
		{
            // Content and charset go through unchecked. The JWE text comes back as a native string
            // pointer.
            IntPtr ptr = CkJweU_encryptW(m_pObj,content,charset);

			return ckFromUni(ptr);
		}

    /// <summary>
    /// Encrypts the content and writes the JWE to jweSb.
    /// </summary>
    /// <param name="contentBd">What to encrypt.</param>
    /// <param name="jweSb">JWE string holding encrypted content</param>
    /// <returns>true for success, false for failure</returns>
        public bool EncryptBd(BinData contentBd, StringBuilder jweSb)
        {
            // Both objects are passed by handle. The JWE output is written into jweSb rather than
            // returned.
            int retval = CkJweU_EncryptBdW(m_pObj, contentBd == null ? IntPtr.Zero : contentBd.getImpl(), jweSb == null ? IntPtr.Zero : jweSb.getImpl());
            return (retval != 0);
        }

    /// <summary>
    /// Encrypts the content, using the character encoding specified by the charset,
    /// and writes the JWE to jweSb.
    /// </summary>
    /// <param name="contentSb">What to encrypt.</param>
    /// <param name="charset">The character set</param>
    /// <param name="jweSb">JWE string holding encrypted content</param>
    /// <returns>true for success, false for failure</returns>
        public bool EncryptSb(StringBuilder contentSb, string charset, StringBuilder jweSb)
        {
            // The charset controls how contentSb's text is turned into bytes before encryption.
            // The JWE is written into jweSb.
            int retval = CkJweU_EncryptSbW(m_pObj, contentSb == null ? IntPtr.Zero : contentSb.getImpl(), charset, jweSb == null ? IntPtr.Zero : jweSb.getImpl());
            return (retval != 0);
        }

    /// <summary>
    /// Finds the index of a recipient having a parameter (paramName) equal to paramValue.
    /// </summary>
    /// <param name="paramName"></param>
    /// <param name="paramValue"></param>
    /// <param name="caseSensitive"></param>
    /// <returns>The recipient index</returns>
		public int FindRecipient(string paramName, string paramValue, bool caseSensitive)
		{
            // The native int is returned unchanged, so whatever value the native side uses for
            // "not found" reaches the caller as is. The bool is sent as 1 or 0.
            int retval = CkJweU_FindRecipientW(m_pObj,paramName,paramValue,(caseSensitive == true) ? 1 : 0);
            return retval;
		}

    /// <summary>
    /// Loads a JWE from a string.
    /// </summary>
    /// <param name="jwe">The JWE string.</param>
    /// <returns>true for success, false for failure</returns>
		public bool LoadJwe(string jwe)
		{
            // Loading replaces the object's current JWE state through the native side, and the
            // result is reported as nonzero or zero.
            int retval = CkJweU_LoadJweW(m_pObj,jwe);
            return (retval != 0);
		}

    /// <summary>
    /// Loads a JWE from a StringBuilder.
    /// </summary>
    /// <param name="sb">StringBuilder containing the JWE string.</param>
    /// <returns>true for success, false for failure</returns>
        public bool LoadJweSb(StringBuilder sb)
        {
            // Same as LoadJwe, but the JWE text is read from the native StringBuilder behind sb.
            int retval = CkJweU_LoadJweSbW(m_pObj, sb == null ? IntPtr.Zero : sb.getImpl());
            return (retval != 0);
        }

    /// <summary>
    /// Saves the information about the last method call to a file.
    /// </summary>
    /// <param name="path">Path to save to.</param>
    /// <returns>true for success, false for failure</returns>
		public bool SaveLastError(string path)
		{
            // The path is passed as given. The file is written by the native side.
            int retval = CkJweU_SaveLastErrorW(m_pObj,path);
            return (retval != 0);
		}

    /// <summary>
    /// Sets the additional authenticated data (AAD) used for encryption.
    /// </summary>
    /// <param name="aad">The additional authenticated data.</param>
    /// <param name="charset">Charset of the aad string.</param>
    /// <returns>true for success, false for failure</returns>
		public bool SetAad(string aad, string charset)
		{
            // The charset tells the native side how to turn the aad string into bytes.
            int retval = CkJweU_SetAadW(m_pObj,aad,charset);
            return (retval != 0);
		}

    /// <summary>
    /// Sets the additional authenticated data (AAD) used for encryption.
    /// </summary>
    /// <param name="aad"></param>
    /// <returns>true for success, false for failure</returns>
        public bool SetAadBd(BinData aad)
        {
            // Byte form of SetAad. The AAD is taken from the native BinData behind aad.
            int retval = CkJweU_SetAadBdW(m_pObj, aad == null ? IntPtr.Zero : aad.getImpl());
            return (retval != 0);
        }

    /// <summary>
    /// Sets the password used to encrypt or decrypt for the recipient at the given index.
    /// </summary>
    /// <param name="index">The index/recipient to set.</param>
    /// <param name="password">The password string.</param>
    /// <returns>true for success, false for failure</returns>
		public bool SetPassword(int index, string password)
		{
            // The password is passed as a UTF-16 string to the native side for the recipient at
            // index, which is not range-checked here.
            int retval = CkJweU_SetPasswordW(m_pObj,index,password);
            return (retval != 0);
		}

    /// <summary>
    /// Sets the private key used for decryption for the recipient at the given index.
    /// </summary>
    /// <param name="index">The index/recipient to set.</param>
    /// <param name="privKey">The private key.</param>
    /// <returns>true for success, false for failure</returns>
        public bool SetPrivateKey(int index, PrivateKey privKey)
        {
            // The key is passed by handle. The index selects the recipient and is not checked in
            // this wrapper.
            int retval = CkJweU_SetPrivateKeyW(m_pObj, index, privKey == null ? IntPtr.Zero : privKey.getImpl());
            return (retval != 0);
        }

    /// <summary>
    /// Sets the protected header. The json holds the members
    /// to be included in the protected header.
    /// </summary>
    /// <param name="json"></param>
    /// <returns>true for success, false for failure</returns>
        public bool SetProtectedHeader(JsonObject json)
        {
            // Only the JsonObject's handle is passed. The header members come from the native
            // object behind json.
            int retval = CkJweU_SetProtectedHeaderW(m_pObj, json == null ? IntPtr.Zero : json.getImpl());
            return (retval != 0);
        }

    /// <summary>
    /// Sets the public key used for encryption for the recipient at the given index.
    /// </summary>
    /// <param name="index">The index/recipient to set.</param>
    /// <param name="pubKey">The public key.</param>
    /// <returns>true for success, false for failure</returns>
        public bool SetPublicKey(int index, PublicKey pubKey)
        {
            // The key is passed by handle for the recipient at index.
            int retval = CkJweU_SetPublicKeyW(m_pObj, index, pubKey == null ? IntPtr.Zero : pubKey.getImpl());
            return (retval != 0);
        }

    /// <summary>
    /// Sets the per-recipient unprotected header for the recipient
    /// having the specified index. The json holds the members
    /// to be included in that header.
    /// </summary>
    /// <param name="index">The index/recipient to set.</param>
    /// <param name="json"></param>
    /// <returns>true for success, false for failure</returns>
        public bool SetRecipientHeader(int index, JsonObject json)
        {
            // The index selects which recipient's header is set. The members come from json's
            // native object.
            int retval = CkJweU_SetRecipientHeaderW(m_pObj, index, json == null ? IntPtr.Zero : json.getImpl());
            return (retval != 0);
        }

    /// <summary>
    /// Sets the shared unprotected header. The json holds the members
    /// to be included in the unprotected header for all recipients.
    /// </summary>
    /// <param name="json"></param>
    /// <returns>true for success, false for failure</returns>
        public bool SetUnprotectedHeader(JsonObject json)
        {
            // Applies to all recipients, unlike SetRecipientHeader, which targets one index.
            int retval = CkJweU_SetUnprotectedHeaderW(m_pObj, json == null ? IntPtr.Zero : json.getImpl());
            return (retval != 0);
        }

    /// <summary>
    /// Sets the key wrapping key for the recipient at the given index.
    /// </summary>
    /// <param name="index">The index/recipient to set.</param>
    /// <param name="encodedKey">Symmetric key string</param>
    /// <param name="encoding">The encoding used for the symmetric key string, such as "hex" or "base64".</param>
    /// <returns>true for success, false for failure</returns>
		public bool SetWrappingKey(int index, string encodedKey, string encoding)
		{
            // The encoding names how encodedKey is written, such as "hex" or "base64", and the
            // native side decodes it.
            int retval = CkJweU_SetWrappingKeyW(m_pObj,index,encodedKey,encoding);
            return (retval != 0);
		}

	}
}
