using System;
using System.Runtime.InteropServices;

namespace Chilkat {

	//! <summary>
	//! The PublicKey class represents a public key for RSA, DSA, or ECDSA encryption.
	//! </summary>
	public class PublicKey : CkObject
	{
		/// <summary>
		/// Set to true whenever m_pObj holds a native handle this wrapper must release. Both the
		/// finalizer and Dispose go through disposeUnmanaged, and this flag makes sure the native
		/// object is released at most once.
		/// </summary>
		private bool m_needDisposal;
		private IntPtr m_pObj;

		/// <summary>
		/// Every entry point takes the native handle as its first argument. Strings cross as UTF-16
		/// because CharSet is Unicode and string parameters are marshalled as LPWStr.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkPublicKeyU_CreateW", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkPublicKeyU_CreateW();
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkPublicKeyU_DisposeW", CharSet = CharSet.Unicode)]
		private static extern void CkPublicKeyU_DisposeW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkPublicKeyU_debugLogFilePathW", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkPublicKeyU_debugLogFilePathW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkPublicKeyU_putDebugLogFilePathW", CharSet = CharSet.Unicode)]
		private static extern void CkPublicKeyU_putDebugLogFilePathW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkPublicKeyU_getKeySizeW", CharSet = CharSet.Unicode)]
		private static extern Int32 CkPublicKeyU_getKeySizeW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkPublicKeyU_keyTypeW", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkPublicKeyU_keyTypeW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkPublicKeyU_lastErrorHtmlW", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkPublicKeyU_lastErrorHtmlW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkPublicKeyU_lastErrorTextW", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkPublicKeyU_lastErrorTextW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkPublicKeyU_lastErrorXmlW", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkPublicKeyU_lastErrorXmlW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkPublicKeyU_getLastMethodSuccessW", CharSet = CharSet.Unicode)]
		private static extern Int32 CkPublicKeyU_getLastMethodSuccessW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkPublicKeyU_putLastMethodSuccessW", CharSet = CharSet.Unicode)]
		private static extern void CkPublicKeyU_putLastMethodSuccessW(IntPtr pObj, Int32 newVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkPublicKeyU_getVerboseLoggingW", CharSet = CharSet.Unicode)]
		private static extern Int32 CkPublicKeyU_getVerboseLoggingW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkPublicKeyU_putVerboseLoggingW", CharSet = CharSet.Unicode)]
		private static extern void CkPublicKeyU_putVerboseLoggingW(IntPtr pObj, Int32 newVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkPublicKeyU_versionW", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkPublicKeyU_versionW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkPublicKeyU_GetDerW", CharSet = CharSet.Unicode)]
		private static extern Int32 CkPublicKeyU_GetDerW(IntPtr pObj, Int32 preferPkcs1, IntPtr pRetVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkPublicKeyU_getEncodedW", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkPublicKeyU_getEncodedW(IntPtr pObj, Int32 preferPkcs1, [MarshalAs(UnmanagedType.LPWStr)] string encoding);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkPublicKeyU_getJwkW", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkPublicKeyU_getJwkW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkPublicKeyU_getJwkThumbprintW", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkPublicKeyU_getJwkThumbprintW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string hashAlg);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkPublicKeyU_GetOpenSslDerW", CharSet = CharSet.Unicode)]
		private static extern Int32 CkPublicKeyU_GetOpenSslDerW(IntPtr pObj, IntPtr pRetVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkPublicKeyU_getOpenSslPemW", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkPublicKeyU_getOpenSslPemW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkPublicKeyU_getPemW", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkPublicKeyU_getPemW(IntPtr pObj, Int32 preferPkcs1);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkPublicKeyU_getPkcs1ENCW", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkPublicKeyU_getPkcs1ENCW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string encoding);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkPublicKeyU_getPkcs8ENCW", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkPublicKeyU_getPkcs8ENCW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string encoding);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkPublicKeyU_GetRsaDerW", CharSet = CharSet.Unicode)]
		private static extern Int32 CkPublicKeyU_GetRsaDerW(IntPtr pObj, IntPtr pRetVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkPublicKeyU_getXmlW", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkPublicKeyU_getXmlW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkPublicKeyU_LoadBase64W", CharSet = CharSet.Unicode)]
		private static extern Int32 CkPublicKeyU_LoadBase64W(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string keyStr);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkPublicKeyU_LoadFromBinaryW", CharSet = CharSet.Unicode)]
		private static extern Int32 CkPublicKeyU_LoadFromBinaryW(IntPtr pObj, IntPtr keyBytes);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkPublicKeyU_LoadFromFileW", CharSet = CharSet.Unicode)]
		private static extern Int32 CkPublicKeyU_LoadFromFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string path);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkPublicKeyU_LoadFromStringW", CharSet = CharSet.Unicode)]
		private static extern Int32 CkPublicKeyU_LoadFromStringW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string keyString);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkPublicKeyU_LoadOpenSslDerW", CharSet = CharSet.Unicode)]
		private static extern Int32 CkPublicKeyU_LoadOpenSslDerW(IntPtr pObj, IntPtr data);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkPublicKeyU_LoadOpenSslDerFileW", CharSet = CharSet.Unicode)]
		private static extern Int32 CkPublicKeyU_LoadOpenSslDerFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string path);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkPublicKeyU_LoadOpenSslPemW", CharSet = CharSet.Unicode)]
		private static extern Int32 CkPublicKeyU_LoadOpenSslPemW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string str);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkPublicKeyU_LoadOpenSslPemFileW", CharSet = CharSet.Unicode)]
		private static extern Int32 CkPublicKeyU_LoadOpenSslPemFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string path);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkPublicKeyU_LoadPkcs1PemW", CharSet = CharSet.Unicode)]
		private static extern Int32 CkPublicKeyU_LoadPkcs1PemW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string str);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkPublicKeyU_LoadRsaDerW", CharSet = CharSet.Unicode)]
		private static extern Int32 CkPublicKeyU_LoadRsaDerW(IntPtr pObj, IntPtr data);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkPublicKeyU_LoadRsaDerFileW", CharSet = CharSet.Unicode)]
		private static extern Int32 CkPublicKeyU_LoadRsaDerFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string path);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkPublicKeyU_LoadXmlW", CharSet = CharSet.Unicode)]
		private static extern Int32 CkPublicKeyU_LoadXmlW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string xml);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkPublicKeyU_LoadXmlFileW", CharSet = CharSet.Unicode)]
		private static extern Int32 CkPublicKeyU_LoadXmlFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string path);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkPublicKeyU_SaveDerFileW", CharSet = CharSet.Unicode)]
		private static extern Int32 CkPublicKeyU_SaveDerFileW(IntPtr pObj, Int32 preferPkcs1, [MarshalAs(UnmanagedType.LPWStr)] string path);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkPublicKeyU_SaveLastErrorW", CharSet = CharSet.Unicode)]
		private static extern Int32 CkPublicKeyU_SaveLastErrorW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string path);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkPublicKeyU_SaveOpenSslDerFileW", CharSet = CharSet.Unicode)]
		private static extern Int32 CkPublicKeyU_SaveOpenSslDerFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string path);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkPublicKeyU_SaveOpenSslPemFileW", CharSet = CharSet.Unicode)]
		private static extern Int32 CkPublicKeyU_SaveOpenSslPemFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string path);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkPublicKeyU_SavePemFileW", CharSet = CharSet.Unicode)]
		private static extern Int32 CkPublicKeyU_SavePemFileW(IntPtr pObj, Int32 preferPkcs1, [MarshalAs(UnmanagedType.LPWStr)] string path);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkPublicKeyU_SaveRsaDerFileW", CharSet = CharSet.Unicode)]
		private static extern Int32 CkPublicKeyU_SaveRsaDerFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string path);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkPublicKeyU_SaveXmlFileW", CharSet = CharSet.Unicode)]
		private static extern Int32 CkPublicKeyU_SaveXmlFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string path);

		//! <summary>
		//! Default Constructor
		//! </summary>
		public PublicKey()
		{
			// The native object is created immediately, so every member below assumes m_pObj is a
			// live handle from this point until disposal.
			m_pObj = CkPublicKeyU_CreateW();
			m_needDisposal = true;
		}

		//! <summary>
		//! Called from native methods to pass pointers from native data structures to the .NET wrapper.
		//! </summary>
		public PublicKey(IntPtr p)
		{
			// The wrapper takes ownership of the given native pointer. It releases that pointer
			// when disposed or finalized, so the caller must not release it too, or the same
			// object would be freed twice.
			m_pObj = p;
			// Ownership is taken here just as for a handle this class creates itself.
			m_needDisposal = true;
		}

		//! <summary>
		//! Calls the dispose method when the object is destroyed and Dispose has not been already called.
		//! </summary>
		protected override void disposeUnmanaged()
		{
			if (m_needDisposal) {
				// The flag is cleared and the pointer zeroed before the native dispose call. A
				// second entry, such as the finalizer running after an explicit Dispose, then
				// finds nothing to do and cannot free the same handle twice.
				m_needDisposal = false;
				IntPtr p = m_pObj;
				// After disposal every member passes IntPtr.Zero to the native library, so the
				// object must not be used once it has been disposed.
				m_pObj = IntPtr.Zero;
				// The handle is released through the saved copy, because m_pObj has already been
				// reset.
				CkPublicKeyU_DisposeW(p);
			}
		}

		//! <summary>
		//! Implicit destructor called by the garbage collector.
		//! </summary>
		~PublicKey()
		{
			// This runs on the finalizer thread when Dispose was never called. It only releases
			// the native handle and touches no other managed objects.
			disposeUnmanaged();
		}

		//! <summary>
		//! Unwraps the internal C++ pointer that would be passed a Chilkat C++ method.
		//! </summary>
		public IntPtr getImpl()
		{
			// Returns the raw handle without passing ownership. The caller must not release it,
			// and it becomes IntPtr.Zero once this object is disposed.
			return m_pObj;
		}

		//! <summary>
		//! Specifies a file path where detailed logging will be written to. 
		//! </summary>
		public String DebugLogFilePath {
			// ckFromUni turns the native wide-string pointer into a managed string. The getter
			// goes through it on every read, so nothing is cached here.
			get { return ckFromUni(CkPublicKeyU_debugLogFilePathW(m_pObj)); }
			// The path is passed straight to the native side as a UTF-16 string.
			set { CkPublicKeyU_putDebugLogFilePathW(m_pObj, value); }
		}


		//! <summary>
		//! The size of the key, in bits.
		//! </summary>
		public int KeySize {
			// Read live from the native object each time, so the value changes after any
			// successful Load call.
			get { return CkPublicKeyU_getKeySizeW(m_pObj); }
		}


		//! <summary>
		//! The key type: either RSA, DSA, or ECDSA.
		//! </summary>
		public String KeyType {
			get { return ckFromUni(CkPublicKeyU_keyTypeW(m_pObj)); }
		}


		//! <summary>
		//! The HTML representation of the last-error information, which is readable via a web browser.
		//! </summary>
		public String LastErrorHtml {
			get { return ckFromUni(CkPublicKeyU_lastErrorHtmlW(m_pObj)); }
		}


		//! <summary>
		//! The error information, including all verbose logs (if verbose logging was enabled),
		//! from the last method that was called. Have a look at this property whenever
		//! a method call returns an unexpected value or fails.
		//! </summary>
		public String LastErrorText {
			get { return ckFromUni(CkPublicKeyU_lastErrorTextW(m_pObj)); }
		}


		//! <summary>
		//! The XML representation of the last-error information.
		//! </summary>
		public String LastErrorXml {
			get { return ckFromUni(CkPublicKeyU_lastErrorXmlW(m_pObj)); }
		}


		//! <summary>
		//! This property is set to True or False by each method/property to indicate success or failure.
		//! If False, inspect the LastErrorText, LastErrorHtml, or LastErrorXml properties to determine the
		//! reason for failure. This property is always set immediately upon return from a method, so the value
		//! must be checked (or saved) immediately upon return.
		//! </summary>
		public bool LastMethodSuccess {
			// Read straight from the native object, so the value reflects only the most recent
			// call made on this instance.
			get {
				// The native side reports booleans as integers: zero means false and any other
				// value means true.
				if (CkPublicKeyU_getLastMethodSuccessW(m_pObj) == 0) {
					return false;
				}
				else {
					return true;
				}
			}
			// A managed bool is sent as 1 or 0, the form the native setter expects.
			set { CkPublicKeyU_putLastMethodSuccessW(m_pObj, value ? 1 : 0); }
		}


		//! <summary>
		//! If true, then detailed logs (based on what actually happens internally) 
		//! is included in the LastErrorText, LastErrorHtml, and LastErrorXml properties. Verbose logging can be enabled/disabled for each
		//! Chilkat object instance.
		//! </summary>
		public bool VerboseLogging {
			get {
				if (CkPublicKeyU_getVerboseLoggingW(m_pObj) == 0) {
					return false;
				}
				else {
					return true;
				}
			}
			// A managed bool is sent as 1 or 0. Turning this on makes later LastErrorText,
			// LastErrorHtml and LastErrorXml output more detailed for this instance only.
			set { CkPublicKeyU_putVerboseLoggingW(m_pObj, value ? 1 : 0); }
		}


		//! <summary>
		//! Version of the component/library.
		//! </summary>
		public String Version {
			get { return ckFromUni(CkPublicKeyU_versionW(m_pObj)); }
		}

		//! <summary>
		//! Outputs the public key in DER format.
		//! </summary>
		public byte[] GetDer(bool preferPkcs1)
		{
			// A temporary native byte buffer receives the output. It must be copied into a managed
			// array before it is freed, because the array cannot point into native memory that is
			// about to go away.
			IntPtr outBytes = newCkByteData();
			// The native success code is ignored here. A failed call still returns the array
			// copied from the buffer, so callers should check LastMethodSuccess rather than an
			// empty result.
			CkPublicKeyU_GetDerW(m_pObj, preferPkcs1 == true ? 1 : 0, outBytes);
			byte[] outArr = ckToBytes(outBytes);
			// The buffer is freed on every path that gets here. An exception thrown between
			// creation and this line would leave it allocated, since there is no try/finally.
			disposeCkByteData(outBytes);
			return outArr;
		}

		//! <summary>
		//! Outputs the key in encoded form. The encoding can be "base64", "hex", "url", "quoted-printable", etc.
		//! </summary>
		public String GetEncoded(bool preferPkcs1, String encoding)
		{
			// The boolean choice is sent as 1 or 0. The encoding name is passed through as given,
			// and only the native side decides which names it accepts.
			IntPtr ptr = CkPublicKeyU_getEncodedW(m_pObj, preferPkcs1 == true ? 1 : 0, encoding);
			return ckFromUni(ptr);
		}


		//! <summary>
		//! Outputs the key in JWK (JSON Web Key) format if possible.
		//! </summary>
		public String GetJwk()
		{
			IntPtr ptr = CkPublicKeyU_getJwkW(m_pObj);
			return ckFromUni(ptr);
		}

		//! <summary>
		//! Get the JWK (JSON Web Key) thumbprint and return 
		//! as a base64url-encoded string.
		//! </summary>
		public String GetJwkThumbprint(String hashAlg)
		{
			// The hash algorithm name is passed through unchanged. The result text comes straight
			// from the native side.
			IntPtr ptr = CkPublicKeyU_getJwkThumbprintW(m_pObj, hashAlg);
			return ckFromUni(ptr);
		}

		//! <summary>
		//! Outputs the key in OpenSSL ASN.1 DER RSA format.
		//! </summary>
		public byte[] GetOpenSslDer()
		{
			// Same pattern as GetDer: allocate a native buffer, fill it, copy it to managed
			// memory, then free it.
			IntPtr outBytes = newCkByteData();
			CkPublicKeyU_GetOpenSslDerW(m_pObj, outBytes);
			byte[] outArr = ckToBytes(outBytes);
			disposeCkByteData(outBytes);
			return outArr;
		}

		//! <summary>
		//! Outputs the key in OpenSSL PKCS#8 PEM RSA format. This is the ASN.1 DER encoded in base64 with the "-----BEGIN/END PUBLIC KEY-----" header/footer lines.
		//! </summary>
		public String GetOpenSslPem()
		{
			IntPtr ptr = CkPublicKeyU_getOpenSslPemW(m_pObj);
			return ckFromUni(ptr);
		}

		//! <summary>
		//! Outputs the key in PEM format.
		//! </summary>
		public String GetPem(bool preferPkcs1)
		{
			// preferPkcs1 is sent as 1 or 0, as in GetDer and GetEncoded.
			IntPtr ptr = CkPublicKeyU_getPemW(m_pObj, preferPkcs1 == true ? 1 : 0);
			return ckFromUni(ptr);
		}


		//! <summary>
		//! Encodes the public key to PKCS#1 format. The encoding may be "base64", "hex", or "url".
		//! </summary>
		public String GetPkcs1ENC(String encoding)
		{
			IntPtr ptr = CkPublicKeyU_getPkcs1ENCW(m_pObj, encoding);
			return ckFromUni(ptr);
		}

		//! <summary>
		//! Encodes the public key to PKCS#8 format. The encoding may be "base64", "hex", or "url".
		//! </summary>
		public String GetPkcs8ENC(String encoding)
		{
			IntPtr ptr = CkPublicKeyU_getPkcs8ENCW(m_pObj, encoding);
			return ckFromUni(ptr);
		}

		//! <summary>
		//! Outputs the key in RSA DER format.
		//! </summary>
		public byte[] GetRsaDer()
		{
			// Same pattern as GetDer: allocate a native buffer, fill it, copy it to managed
			// memory, then free it.
			IntPtr outBytes = newCkByteData();
			CkPublicKeyU_GetRsaDerW(m_pObj, outBytes);
			byte[] outArr = ckToBytes(outBytes);
			disposeCkByteData(outBytes);
			return outArr;
		}

		//! <summary>
		//! Outputs the key in XML format based on the algorithm.
		//! </summary>
		public String GetXml()
		{
			IntPtr ptr = CkPublicKeyU_getXmlW(m_pObj);
			return ckFromUni(ptr);
		}

		//! <summary>
		//! Loads the public key from a base-64 string.
		//! </summary>
		public bool LoadBase64(String keyStr)
		{
			// Every Load and Save wrapper maps a nonzero native result to true and zero to false.
			// Details of a failure are then read from the LastError properties.
			if (CkPublicKeyU_LoadBase64W(m_pObj, keyStr) != 0) {
				return true;
			}
			else {
				return false;
			}
		}

		//! <summary>
		//! Loads the public key from a byte array.
		//! </summary>
		public bool LoadFromBinary(byte[] keyBytes)
		{
			// The input bytes are placed in a native byte container for the duration of the call
			// only.
			IntPtr inKeyBytes = newCkByteData();
			// ckFromBytes may return a separately allocated unmanaged block holding the copied
			// bytes. That block belongs to this method and must stay valid until the native load
			// has returned.
			IntPtr ckPtr_inKeyBytes = ckFromBytes(keyBytes, inKeyBytes);
			int success = CkPublicKeyU_LoadFromBinaryW(m_pObj, inKeyBytes);
			// The block is released only when one was allocated, and only after the native call,
			// because the container may still refer to it during the load.
			if (ckPtr_inKeyBytes != IntPtr.Zero) {
				Marshal.FreeHGlobal(ckPtr_inKeyBytes);
			}
			// The container is released after the unmanaged block. Both are released before the
			// result is turned into a bool, so a failed load leaks neither.
			disposeCkByteData(inKeyBytes);
			if (success != 0) {
				return true;
			}
			else {
				return false;
			}
		}

		//! <summary>
		//! Loads an RSA,     DSA, or ECC public key from a file.
		//! </summary>
		public bool LoadFromFile(String path)
		{
			if (CkPublicKeyU_LoadFromFileW(m_pObj, path) != 0) {
				return true;
			}
			else {
				return false;
			}
		}

		//! <summary>
		//! Loads a public key from a string. The key can be in PEM, OpenSSH, XML, or JWK format.
		//! </summary>
		public bool LoadFromString(String keyString)
		{
			if (CkPublicKeyU_LoadFromStringW(m_pObj, keyString) != 0) {
				return true;
			}
			else {
				return false;
			}
		}

		//! <summary>
		//! Loads the public key from an OpenSSL ASN.1 DER format byte array.
		//! </summary>
		public bool LoadOpenSslDer(byte[] data)
		{
			IntPtr inData = newCkByteData();
			// Same ownership rule as in LoadFromBinary: the returned block is freed here, after
			// the native call has finished.
			IntPtr ckPtr_inData = ckFromBytes(data, inData);
			int success = CkPublicKeyU_LoadOpenSslDerW(m_pObj, inData);
			if (ckPtr_inData != IntPtr.Zero) {
				Marshal.FreeHGlobal(ckPtr_inData);
			}
			disposeCkByteData(inData);
			if (success != 0) {
				return true;
			}
			else {
				return false;
			}
		}

		//! <summary>
		//! Loads the public key from an OpenSSL ASN.1 DER format file.
		//! </summary>
		public bool LoadOpenSslDerFile(String path)
		{
			if (CkPublicKeyU_LoadOpenSslDerFileW(m_pObj, path) != 0) {
				return true;
			}
			else {
				return false;
			}
		}

		//! <summary>
		//! Loads the RSA public key from an OpenSSL PEM string.
		//! </summary>
		public bool LoadOpenSslPem(String str)
		{
			if (CkPublicKeyU_LoadOpenSslPemW(m_pObj, str) != 0) {
				return true;
			}
			else {
				return false;
			}
		}

		//! <summary>
		//! Loads the RSA public key from an OpenSSL PEM file.
		//! </summary>
		public bool LoadOpenSslPemFile(String path)
		{
			if (CkPublicKeyU_LoadOpenSslPemFileW(m_pObj, path) != 0) {
				return true;
			}
			else {
				return false;
			}
		}

		//! <summary>
		//! Loads the RSA public key from a PKCS1 PEM string.
		//! </summary>
		public bool LoadPkcs1Pem(String str)
		{
			if (CkPublicKeyU_LoadPkcs1PemW(m_pObj, str) != 0) {
				return true;
			}
			else {
				return false;
			}
		}

		//! <summary>
		//! Loads the public key from an RSA DER format byte array.
		//! </summary>
		public bool LoadRsaDer(byte[] data)
		{
			IntPtr inData = newCkByteData();
			// Same ownership rule as in LoadFromBinary: the returned block is freed here, after
			// the native call has finished.
			IntPtr ckPtr_inData = ckFromBytes(data, inData);
			int success = CkPublicKeyU_LoadRsaDerW(m_pObj, inData);
			if (ckPtr_inData != IntPtr.Zero) {
				Marshal.FreeHGlobal(ckPtr_inData);
			}
			disposeCkByteData(inData);
			if (success != 0) {
				return true;
			}
			else {
				return false;
			}
		}

		//! <summary>
		//! Loads the public key from an RSA DER format file.
		//! </summary>
		public bool LoadRsaDerFile(String path)
		{
			if (CkPublicKeyU_LoadRsaDerFileW(m_pObj, path) != 0) {
				return true;
			}
			else {
				return false;
			}
		}

		//! <summary>
		//! Loads an RSA,     DSA, or ECC public key from an XML string.
		//! </summary>
		public bool LoadXml(String xml)
		{
			if (CkPublicKeyU_LoadXmlW(m_pObj, xml) != 0) {
				return true;
			}
			else {
				return false;
			}
		}

		//! <summary>
		//! Loads an RSA,     DSA, or ECC public key from an XML in a file.
		//! </summary>
		public bool LoadXmlFile(String path)
		{
			if (CkPublicKeyU_LoadXmlFileW(m_pObj, path) != 0) {
				return true;
			}
			else {
				return false;
			}
		}

		//! <summary>
		//! Save the key to DER binary format in a file.
		//! </summary>
		public bool SaveDerFile(bool preferPkcs1, String path)
		{
			// preferPkcs1 is sent as 1 or 0. The file is written by the native library, which
			// receives the path as UTF-16.
			if (CkPublicKeyU_SaveDerFileW(m_pObj, preferPkcs1 == true ? 1 : 0, path) != 0) {
				return true;
			}
			else {
				return false;
			}
		}

		//! <summary>
		//! Save the LastErrorText property to a file.
		//! </summary>
		public bool SaveLastError(String path)
		{
			// This writes whatever LastErrorText currently holds, so call it right after the
			// failing method, before any other call replaces that text.
			if (CkPublicKeyU_SaveLastErrorW(m_pObj, path) != 0) {
				return true;
			}
			else {
				return false;
			}
		}

		//! <summary>
		//! Save the key to OpenSSL DER binary format in a file.
		//! </summary>
		public bool SaveOpenSslDerFile(String path)
		{
			if (CkPublicKeyU_SaveOpenSslDerFileW(m_pObj, path) != 0) {
				return true;
			}
			else {
				return false;
			}
		}

		//! <summary>
		//! Save the key to OpenSSL PKCS#8 PEM format in a file.
		//! </summary>
		public bool SaveOpenSslPemFile(String path)
		{
			if (CkPublicKeyU_SaveOpenSslPemFileW(m_pObj, path) != 0) {
				return true;
			}
			else {
				return false;
			}
		}

		//! <summary>
		//! Saves the public key In PEM format in a file.
		//! </summary>
		public bool SavePemFile(bool preferPkcs1, String path)
		{
			// preferPkcs1 is sent as 1 or 0, as in SaveDerFile.
			if (CkPublicKeyU_SavePemFileW(m_pObj, preferPkcs1 == true ? 1 : 0, path) != 0) {
				return true;
			}
			else {
				return false;
			}
		}

		//! <summary>
		//! Save the key to RSA DER binary format in a file.
		//! </summary>
		public bool SaveRsaDerFile(String path)
		{
			if (CkPublicKeyU_SaveRsaDerFileW(m_pObj, path) != 0) {
				return true;
			}
			else {
				return false;
			}
		}

		//! <summary>
		//! Saves the public key To an XML file. XML is in the "&lt;RSAKeyValue&gt;" format if RSA,
		//! "&lt;DSAKeyValue&gt;" for DSA, or "&lt;ECCKeyValue&gt;" For an elliptic curve key.
		//! </summary>
		public bool SaveXmlFile(String path)
		{
			if (CkPublicKeyU_SaveXmlFileW(m_pObj, path) != 0) {
				return true;
			}
			else {
				return false;
			}
		}
	}
}
