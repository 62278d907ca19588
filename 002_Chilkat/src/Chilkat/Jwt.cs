/*
 * Wraps a native JWT helper in chilkatMono-9_5_0 through P/Invoke, in the same pattern as Jws. The
 * handle m_pObj is created or adopted in a constructor, passed first to every CkJwtU_ call, and
 * released once in disposeUnmanaged. Tokens, headers and payloads cross as strings, and keys cross
 * as handles taken from PrivateKey or PublicKey wrappers. Nonzero ints become true, and string
 * results come back through ckFromUni.
 */
using System;
using System.Runtime.InteropServices;

namespace Chilkat {
	public class Jwt  : Chilkat.CkObject
	{
		/// <summary>
		/// Ownership flag for m_pObj; cleared before release so the native dispose runs at most
		/// once.
		/// </summary>
		bool m_needDisposal;
		/// <summary>
		/// Native handle for every CkJwtU_ call; zero after disposal.
		/// </summary>
		IntPtr m_pObj;

		[DllImport("chilkatMono-9_5_0", EntryPoint="CkJwtU_CreateW", CharSet=CharSet.Unicode)]
		static extern IntPtr CkJwtU_CreateW();

		[DllImport("chilkatMono-9_5_0", EntryPoint="CkJwtU_DisposeW", CharSet=CharSet.Unicode)]
		static extern void CkJwtU_DisposeW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkJwtU_getAutoCompactW", CharSet=CharSet.Unicode)]
		static extern int CkJwtU_getAutoCompactW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkJwtU_putAutoCompactW", CharSet=CharSet.Unicode)]
		static extern void CkJwtU_putAutoCompactW(IntPtr pObj, int newVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkJwtU_debugLogFilePathW", CharSet=CharSet.Unicode)]
		static extern IntPtr CkJwtU_debugLogFilePathW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkJwtU_putDebugLogFilePathW", CharSet=CharSet.Unicode)]
		static extern void CkJwtU_putDebugLogFilePathW(IntPtr pObj, string newVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkJwtU_lastErrorHtmlW", CharSet=CharSet.Unicode)]
		static extern IntPtr CkJwtU_lastErrorHtmlW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkJwtU_lastErrorTextW", CharSet=CharSet.Unicode)]
		static extern IntPtr CkJwtU_lastErrorTextW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkJwtU_lastErrorXmlW", CharSet=CharSet.Unicode)]
		static extern IntPtr CkJwtU_lastErrorXmlW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkJwtU_getLastMethodSuccessW", CharSet=CharSet.Unicode)]
		static extern int CkJwtU_getLastMethodSuccessW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkJwtU_putLastMethodSuccessW", CharSet=CharSet.Unicode)]
		static extern void CkJwtU_putLastMethodSuccessW(IntPtr pObj, int newVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkJwtU_getVerboseLoggingW", CharSet=CharSet.Unicode)]
		static extern int CkJwtU_getVerboseLoggingW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkJwtU_putVerboseLoggingW", CharSet=CharSet.Unicode)]
		static extern void CkJwtU_putVerboseLoggingW(IntPtr pObj, int newVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkJwtU_versionW", CharSet=CharSet.Unicode)]
		static extern IntPtr CkJwtU_versionW(IntPtr pObj);
		/// <summary>
		/// createJwt takes a password string while createJwtPk takes a key handle. Both return a
		/// string pointer, and VerifyJwt and VerifyJwtPk follow the same split.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkJwtU_createJwtW", CharSet=CharSet.Unicode)]
		static extern IntPtr CkJwtU_createJwtW(IntPtr pObj, string header, string payload, string password);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkJwtU_createJwtPkW", CharSet=CharSet.Unicode)]
		static extern IntPtr CkJwtU_createJwtPkW(IntPtr pObj, string header, string payload, IntPtr key);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkJwtU_GenNumericDateW", CharSet=CharSet.Unicode)]
		static extern int CkJwtU_GenNumericDateW(IntPtr pObj, int numSecOffset);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkJwtU_getHeaderW", CharSet=CharSet.Unicode)]
		static extern IntPtr CkJwtU_getHeaderW(IntPtr pObj, string token);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkJwtU_getPayloadW", CharSet=CharSet.Unicode)]
		static extern IntPtr CkJwtU_getPayloadW(IntPtr pObj, string token);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkJwtU_IsTimeValidW", CharSet=CharSet.Unicode)]
		static extern int CkJwtU_IsTimeValidW(IntPtr pObj, string jwt, int leeway);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkJwtU_SaveLastErrorW", CharSet=CharSet.Unicode)]
		static extern int CkJwtU_SaveLastErrorW(IntPtr pObj, string path);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkJwtU_VerifyJwtW", CharSet=CharSet.Unicode)]
		static extern int CkJwtU_VerifyJwtW(IntPtr pObj, string token, string password);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkJwtU_VerifyJwtPkW", CharSet=CharSet.Unicode)]
		static extern int CkJwtU_VerifyJwtPkW(IntPtr pObj, string token, IntPtr key);


		// pointer constructor
		public Jwt(IntPtr p)
		{
			// Takes ownership of p, so this wrapper will dispose it.
			m_pObj = p;
			m_needDisposal = true;
		}
	

		public Jwt()
		{
			// Creates a new native object owned by this wrapper.
			m_pObj = CkJwtU_CreateW();
			m_needDisposal = true;
		}

		protected override void disposeUnmanaged()
		{
			// Clearing the flag and zeroing the field before the native dispose makes repeat calls
			// do nothing.
			if (m_needDisposal) {
				m_needDisposal = false;
				IntPtr tmp = m_pObj;
				m_pObj = IntPtr.Zero;
				CkJwtU_DisposeW(tmp);
			}
		}
	
		/// <summary>
		/// Finalizer backstop; relies on the m_needDisposal guard against double release.
		/// </summary>
		~Jwt()
		{
			disposeUnmanaged();
		}
	
		/// <summary>
		/// Raw handle for other wrappers' native calls; ownership stays here.
		/// </summary>
		public IntPtr getImpl()
		{
			return m_pObj;
		}
	
		public bool AutoCompact {
			get {
				// Any nonzero native value reads as true; the setter writes 1 or 0.
				if (CkJwtU_getAutoCompactW(m_pObj) == 0) { return false; } else { return true; }
			}
			set {
				CkJwtU_putAutoCompactW(m_pObj,value ? 1 : 0);
			}
		}
		public string DebugLogFilePath {
			get {
				return ckFromUni(CkJwtU_debugLogFilePathW(m_pObj));
			}
			set {
				CkJwtU_putDebugLogFilePathW(m_pObj,value);
			}
		}
		public string LastErrorHtml {
			get {
				return ckFromUni(CkJwtU_lastErrorHtmlW(m_pObj));
			}
		}
		public string LastErrorText {
			get {
				return ckFromUni(CkJwtU_lastErrorTextW(m_pObj));
			}
		}
		public string LastErrorXml {
			get {
				return ckFromUni(CkJwtU_lastErrorXmlW(m_pObj));
			}
		}
		public bool LastMethodSuccess {
			get {
				if (CkJwtU_getLastMethodSuccessW(m_pObj) == 0) { return false; } else { return true; }
			}
			set {
				CkJwtU_putLastMethodSuccessW(m_pObj,value ? 1 : 0);
			}
		}
		public bool VerboseLogging {
			get {
				if (CkJwtU_getVerboseLoggingW(m_pObj) == 0) { return false; } else { return true; }
			}
			set {
				CkJwtU_putVerboseLoggingW(m_pObj,value ? 1 : 0);
			}
		}
		public string Version {
			get {
				return ckFromUni(CkJwtU_versionW(m_pObj));
			}
		}
	
		// method: CreateJwt
		// 9
		public string CreateJwt(string header, string payload, string password)
		{
			// header, payload and password are forwarded unchanged, and the result pointer goes to
			// ckFromUni without a zero check.
			IntPtr retval = CkJwtU_createJwtW(m_pObj,header,payload,password);
			return ckFromUni(retval);
	
		}

	
		// method: CreateJwtPk
		// 10
		public string CreateJwtPk(string header, string payload, Chilkat.PrivateKey key)
		{
			// A null key is sent as a zero handle rather than rejected here.
			IntPtr retval = CkJwtU_createJwtPkW(m_pObj,header,payload,(key == null) ? IntPtr.Zero : key.getImpl());
			return ckFromUni(retval);
	
		}

	
		// method: GenNumericDate
		// 11
		public int GenNumericDate(int numSecOffset)
		{
			// numSecOffset is passed through and the native int is returned as is, with no
			// conversion in managed code.
			return CkJwtU_GenNumericDateW(m_pObj,numSecOffset);
	
		}
	
		// method: GetHeader
		// 12
		public string GetHeader(string token)
		{
			// The token string is forwarded and the returned pointer is converted by ckFromUni.
			IntPtr retval = CkJwtU_getHeaderW(m_pObj,token);
			return ckFromUni(retval);
	
		}

	
		// method: GetPayload
		// 13
		public string GetPayload(string token)
		{
			// Same flow as GetHeader, but the native side returns the payload part of the token.
			IntPtr retval = CkJwtU_getPayloadW(m_pObj,token);
			return ckFromUni(retval);
	
		}

	
		// method: IsTimeValid
		// 14
		public bool IsTimeValid(string jwt, int leeway)
		{
			// jwt and leeway are forwarded unchanged; the result is true for any nonzero native
			// return.
			if (CkJwtU_IsTimeValidW(m_pObj,jwt,leeway) != 0)
				return true;
			else
				return false;
	
		}
	
		// method: SaveLastError
		// 15
		public bool SaveLastError(string path)
		{
			// Forwards path unchanged; the bool reflects only the native result.
			if (CkJwtU_SaveLastErrorW(m_pObj,path) != 0)
				return true;
			else
				return false;
	
		}
	
		// method: VerifyJwt
		// 16
		public bool VerifyJwt(string token, string password)
		{
			// Password-based check; the bool is true only when the native call returns nonzero.
			if (CkJwtU_VerifyJwtW(m_pObj,token,password) != 0)
				return true;
			else
				return false;
	
		}
	
		// method: VerifyJwtPk
		// 17
		public bool VerifyJwtPk(string token, Chilkat.PublicKey key)
		{
			// Key-based check; a null key becomes a zero handle and the native result alone
			// decides the outcome.
			if (CkJwtU_VerifyJwtPkW(m_pObj,token,(key == null) ? IntPtr.Zero : key.getImpl()) != 0)
				return true;
			else
				return false;
	
		}
	

	}
}
