/*
 * Wraps a native JWS object in the chilkatMono-9_5_0 library through P/Invoke. Each property and
 * method forwards to a matching exported CkJwsU_ function, always passing the handle m_pObj first.
 * The handle comes from the default constructor or is adopted by the pointer constructor. In both
 * cases this wrapper owns it and releases it once in disposeUnmanaged, which the finalizer also
 * calls. Native int results become bool by testing for nonzero. Chilkat objects passed in are
 * reduced to their getImpl handles, with null sent as IntPtr.Zero. Returned header pointers become
 * new JsonObject wrappers, or null when zero.
 */
using System;
using System.Runtime.InteropServices;

namespace Chilkat {
	public class Jws  : Chilkat.CkObject
	{
		/// <summary>
		/// True while this wrapper still owns m_pObj. disposeUnmanaged clears it before releasing,
		/// so the native dispose runs at most once per wrapper.
		/// </summary>
		bool m_needDisposal;
		/// <summary>
		/// Native handle given as the first argument to every CkJwsU_ call. After disposal it holds
		/// IntPtr.Zero, so any later call passes a zero handle.
		/// </summary>
		IntPtr m_pObj;

		/// <summary>
		/// Every entry point is bound by name with Unicode marshaling, so string arguments go out
		/// as wide strings. String results come back as raw IntPtr and are turned into strings by
		/// the inherited ckFromUni, not by the marshaler.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkJwsU_CreateW", CharSet=CharSet.Unicode)]
		static extern IntPtr CkJwsU_CreateW();

		[DllImport("chilkatMono-9_5_0", EntryPoint="CkJwsU_DisposeW", CharSet=CharSet.Unicode)]
		static extern void CkJwsU_DisposeW(IntPtr pObj);
		/// <summary>
		/// Properties use get/put pairs of entry points. Those bound with only a getter (error
		/// text, Version, NumSignatures) are read-only in the wrapper.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkJwsU_debugLogFilePathW", CharSet=CharSet.Unicode)]
		static extern IntPtr CkJwsU_debugLogFilePathW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkJwsU_putDebugLogFilePathW", CharSet=CharSet.Unicode)]
		static extern void CkJwsU_putDebugLogFilePathW(IntPtr pObj, string newVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkJwsU_lastErrorHtmlW", CharSet=CharSet.Unicode)]
		static extern IntPtr CkJwsU_lastErrorHtmlW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkJwsU_lastErrorTextW", CharSet=CharSet.Unicode)]
		static extern IntPtr CkJwsU_lastErrorTextW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkJwsU_lastErrorXmlW", CharSet=CharSet.Unicode)]
		static extern IntPtr CkJwsU_lastErrorXmlW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkJwsU_getLastMethodSuccessW", CharSet=CharSet.Unicode)]
		static extern int CkJwsU_getLastMethodSuccessW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkJwsU_putLastMethodSuccessW", CharSet=CharSet.Unicode)]
		static extern void CkJwsU_putLastMethodSuccessW(IntPtr pObj, int newVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkJwsU_getNumSignaturesW", CharSet=CharSet.Unicode)]
		static extern int CkJwsU_getNumSignaturesW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkJwsU_getPreferCompactW", CharSet=CharSet.Unicode)]
		static extern int CkJwsU_getPreferCompactW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkJwsU_putPreferCompactW", CharSet=CharSet.Unicode)]
		static extern void CkJwsU_putPreferCompactW(IntPtr pObj, int newVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkJwsU_getPreferFlattenedW", CharSet=CharSet.Unicode)]
		static extern int CkJwsU_getPreferFlattenedW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkJwsU_putPreferFlattenedW", CharSet=CharSet.Unicode)]
		static extern void CkJwsU_putPreferFlattenedW(IntPtr pObj, int newVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkJwsU_getVerboseLoggingW", CharSet=CharSet.Unicode)]
		static extern int CkJwsU_getVerboseLoggingW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkJwsU_putVerboseLoggingW", CharSet=CharSet.Unicode)]
		static extern void CkJwsU_putVerboseLoggingW(IntPtr pObj, int newVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkJwsU_versionW", CharSet=CharSet.Unicode)]
		static extern IntPtr CkJwsU_versionW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkJwsU_createJwsW", CharSet=CharSet.Unicode)]
		static extern IntPtr CkJwsU_createJwsW(IntPtr pObj);
		/// <summary>
		/// Unlike createJws, which returns a string pointer, the Sb variant writes into a caller's
		/// StringBuilder and returns an int success flag.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkJwsU_CreateJwsSbW", CharSet=CharSet.Unicode)]
		static extern int CkJwsU_CreateJwsSbW(IntPtr pObj, IntPtr sbJws);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkJwsU_getPayloadW", CharSet=CharSet.Unicode)]
		static extern IntPtr CkJwsU_getPayloadW(IntPtr pObj, string charset);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkJwsU_GetPayloadBdW", CharSet=CharSet.Unicode)]
		static extern int CkJwsU_GetPayloadBdW(IntPtr pObj, IntPtr binData);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkJwsU_GetPayloadSbW", CharSet=CharSet.Unicode)]
		static extern int CkJwsU_GetPayloadSbW(IntPtr pObj, string charset, IntPtr sbPayload);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkJwsU_GetProtectedHeaderW", CharSet=CharSet.Unicode)]
		static extern IntPtr CkJwsU_GetProtectedHeaderW(IntPtr pObj, int index);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkJwsU_GetUnprotectedHeaderW", CharSet=CharSet.Unicode)]
		static extern IntPtr CkJwsU_GetUnprotectedHeaderW(IntPtr pObj, int index);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkJwsU_LoadJwsW", CharSet=CharSet.Unicode)]
		static extern int CkJwsU_LoadJwsW(IntPtr pObj, string jwsStr);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkJwsU_LoadJwsSbW", CharSet=CharSet.Unicode)]
		static extern int CkJwsU_LoadJwsSbW(IntPtr pObj, IntPtr sbJws);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkJwsU_SaveLastErrorW", CharSet=CharSet.Unicode)]
		static extern int CkJwsU_SaveLastErrorW(IntPtr pObj, string path);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkJwsU_SetMacKeyW", CharSet=CharSet.Unicode)]
		static extern int CkJwsU_SetMacKeyW(IntPtr pObj, int index, string key, string encoding);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkJwsU_SetMacKeyBdW", CharSet=CharSet.Unicode)]
		static extern int CkJwsU_SetMacKeyBdW(IntPtr pObj, int index, IntPtr key);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkJwsU_SetPayloadW", CharSet=CharSet.Unicode)]
		static extern int CkJwsU_SetPayloadW(IntPtr pObj, string payload, string charset, int includeBom);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkJwsU_SetPayloadBdW", CharSet=CharSet.Unicode)]
		static extern int CkJwsU_SetPayloadBdW(IntPtr pObj, IntPtr binData);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkJwsU_SetPayloadSbW", CharSet=CharSet.Unicode)]
		static extern int CkJwsU_SetPayloadSbW(IntPtr pObj, IntPtr sbPayload, string charset, int includeBom);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkJwsU_SetPrivateKeyW", CharSet=CharSet.Unicode)]
		static extern int CkJwsU_SetPrivateKeyW(IntPtr pObj, int index, IntPtr privKey);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkJwsU_SetProtectedHeaderW", CharSet=CharSet.Unicode)]
		static extern int CkJwsU_SetProtectedHeaderW(IntPtr pObj, int index, IntPtr json);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkJwsU_SetPublicKeyW", CharSet=CharSet.Unicode)]
		static extern int CkJwsU_SetPublicKeyW(IntPtr pObj, int index, IntPtr pubKey);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkJwsU_SetUnprotectedHeaderW", CharSet=CharSet.Unicode)]
		static extern int CkJwsU_SetUnprotectedHeaderW(IntPtr pObj, int index, IntPtr json);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkJwsU_ValidateW", CharSet=CharSet.Unicode)]
		static extern int CkJwsU_ValidateW(IntPtr pObj, int index);


		// pointer constructor
		public Jws(IntPtr p)
		{
			// Adopts an existing native handle and takes ownership of it. Because m_needDisposal
			// is set, this wrapper will dispose p, so no other owner may release it too.
			m_pObj = p;
			m_needDisposal = true;
		}
	

		public Jws()
		{
			// Creates a fresh native object owned by this wrapper until disposeUnmanaged runs.
			m_pObj = CkJwsU_CreateW();
			m_needDisposal = true;
		}

		protected override void disposeUnmanaged()
		{
			// The flag is cleared and the field zeroed before the native dispose. A second call,
			// for example from the finalizer after an explicit dispose, then finds nothing to
			// release.
			if (m_needDisposal) {
				m_needDisposal = false;
				IntPtr tmp = m_pObj;
				m_pObj = IntPtr.Zero;
				CkJwsU_DisposeW(tmp);
			}
		}
	
		/// <summary>
		/// Backstop for wrappers never disposed explicitly; the m_needDisposal guard keeps it from
		/// releasing the handle twice.
		/// </summary>
		~Jws()
		{
			disposeUnmanaged();
		}
	
		/// <summary>
		/// Returns the raw handle without giving up ownership. It stays valid only until this
		/// wrapper is disposed or finalized. The methods below use the same accessor on
		/// StringBuilder, BinData, key and JsonObject arguments.
		/// </summary>
		public IntPtr getImpl()
		{
			return m_pObj;
		}
	
		public string DebugLogFilePath {
			get {
				return ckFromUni(CkJwsU_debugLogFilePathW(m_pObj));
			}
			set {
				CkJwsU_putDebugLogFilePathW(m_pObj,value);
			}
		}
		public string LastErrorHtml {
			get {
				return ckFromUni(CkJwsU_lastErrorHtmlW(m_pObj));
			}
		}
		public string LastErrorText {
			get {
				return ckFromUni(CkJwsU_lastErrorTextW(m_pObj));
			}
		}
		public string LastErrorXml {
			get {
				return ckFromUni(CkJwsU_lastErrorXmlW(m_pObj));
			}
		}
		public bool LastMethodSuccess {
			get {
				// Native booleans are ints and any nonzero value counts as true, so 2 or -1 both
				// read as true.
				if (CkJwsU_getLastMethodSuccessW(m_pObj) == 0) { return false; } else { return true; }
			}
			set {
				// Booleans are written back as exactly 1 or 0.
				CkJwsU_putLastMethodSuccessW(m_pObj,value ? 1 : 0);
			}
		}
		public int NumSignatures {
			get {
				return CkJwsU_getNumSignaturesW(m_pObj);
			}
		}
		public bool PreferCompact {
			get {
				if (CkJwsU_getPreferCompactW(m_pObj) == 0) { return false; } else { return true; }
			}
			set {
				CkJwsU_putPreferCompactW(m_pObj,value ? 1 : 0);
			}
		}
		public bool PreferFlattened {
			get {
				if (CkJwsU_getPreferFlattenedW(m_pObj) == 0) { return false; } else { return true; }
			}
			set {
				CkJwsU_putPreferFlattenedW(m_pObj,value ? 1 : 0);
			}
		}
		public bool VerboseLogging {
			get {
				if (CkJwsU_getVerboseLoggingW(m_pObj) == 0) { return false; } else { return true; }
			}
			set {
				CkJwsU_putVerboseLoggingW(m_pObj,value ? 1 : 0);
			}
		}
		public string Version {
			get {
				return ckFromUni(CkJwsU_versionW(m_pObj));
			}
		}
	
		// method: CreateJws
		// 5
		public string CreateJws()
		{
			// The returned pointer goes straight to ckFromUni with no zero check here.
			// GetProtectedHeader, by contrast, maps a zero pointer to null.
			IntPtr retval = CkJwsU_createJwsW(m_pObj);
			return ckFromUni(retval);
	
		}

	
		// method: CreateJwsSb
		// 6
		public bool CreateJwsSb(Chilkat.StringBuilder sbJws)
		{
			// A null sbJws is not rejected in managed code; it is sent as a zero handle and the
			// native result alone decides the bool. The serialized text lands in sbJws rather than
			// being returned.
			if (CkJwsU_CreateJwsSbW(m_pObj,(sbJws == null) ? IntPtr.Zero : sbJws.getImpl()) != 0)
				return true;
			else
				return false;
	
		}
	
		// method: GetPayload
		// 7
		public string GetPayload(string charset)
		{
			// charset is forwarded unchanged, and the text comes back through ckFromUni like
			// CreateJws.
			IntPtr retval = CkJwsU_getPayloadW(m_pObj,charset);
			return ckFromUni(retval);
	
		}

	
		// method: GetPayloadBd
		// 8
		public bool GetPayloadBd(Chilkat.BinData binData)
		{
			// The payload is written into binData rather than returned. A null binData becomes a
			// zero handle.
			if (CkJwsU_GetPayloadBdW(m_pObj,(binData == null) ? IntPtr.Zero : binData.getImpl()) != 0)
				return true;
			else
				return false;
	
		}
	
		// method: GetPayloadSb
		// 9
		public bool GetPayloadSb(string charset, Chilkat.StringBuilder sbPayload)
		{
			// Same pattern as GetPayload, but the text is delivered into sbPayload and only the
			// native success flag is returned.
			if (CkJwsU_GetPayloadSbW(m_pObj,charset,(sbPayload == null) ? IntPtr.Zero : sbPayload.getImpl()) != 0)
				return true;
			else
				return false;
	
		}
	
		// method: GetProtectedHeader
		// 10
		public Chilkat.JsonObject GetProtectedHeader(int index)
		{
			// index picks the signature slot whose header is wanted. A zero pointer from native
			// becomes null, so callers must check before use. Otherwise the pointer is wrapped
			// through JsonObject's pointer constructor.
			IntPtr retObj = CkJwsU_GetProtectedHeaderW(m_pObj,index);
			if (retObj == IntPtr.Zero) { return null; }
			return new Chilkat.JsonObject(retObj);
	
		}

	
		// method: GetUnprotectedHeader
		// 11
		public Chilkat.JsonObject GetUnprotectedHeader(int index)
		{
			// Mirrors GetProtectedHeader for the unprotected header at the same index, including
			// the null result on a zero pointer.
			IntPtr retObj = CkJwsU_GetUnprotectedHeaderW(m_pObj,index);
			if (retObj == IntPtr.Zero) { return null; }
			return new Chilkat.JsonObject(retObj);
	
		}

	
		// method: LoadJws
		// 12
		public bool LoadJws(string jwsStr)
		{
			// jwsStr is passed as a wide string; success is any nonzero native result.
			if (CkJwsU_LoadJwsW(m_pObj,jwsStr) != 0)
				return true;
			else
				return false;
	
		}
	
		// method: LoadJwsSb
		// 13
		public bool LoadJwsSb(Chilkat.StringBuilder sbJws)
		{
			// Loads from a StringBuilder handle instead of a string; null sbJws is forwarded as a
			// zero handle.
			if (CkJwsU_LoadJwsSbW(m_pObj,(sbJws == null) ? IntPtr.Zero : sbJws.getImpl()) != 0)
				return true;
			else
				return false;
	
		}
	
		// method: SaveLastError
		// 14
		public bool SaveLastError(string path)
		{
			// Forwards path unchanged; the bool reflects only the native return.
			if (CkJwsU_SaveLastErrorW(m_pObj,path) != 0)
				return true;
			else
				return false;
	
		}
	
		// method: SetMacKey
		// 15
		public bool SetMacKey(int index, string key, string encoding)
		{
			// index, key and encoding are all forwarded unchanged; the wrapper does no validation
			// of any of them.
			if (CkJwsU_SetMacKeyW(m_pObj,index,key,encoding) != 0)
				return true;
			else
				return false;
	
		}
	
		// method: SetMacKeyBd
		// 16
		public bool SetMacKeyBd(int index, Chilkat.BinData key)
		{
			// BinData form of SetMacKey for the same index; a null key becomes a zero handle.
			if (CkJwsU_SetMacKeyBdW(m_pObj,index,(key == null) ? IntPtr.Zero : key.getImpl()) != 0)
				return true;
			else
				return false;
	
		}
	
		// method: SetPayload
		// 17
		public bool SetPayload(string payload, string charset, bool includeBom)
		{
			// includeBom is converted to 1 or 0 for the native call.
			if (CkJwsU_SetPayloadW(m_pObj,payload,charset,(includeBom == true) ? 1 : 0) != 0)
				return true;
			else
				return false;
	
		}
	
		// method: SetPayloadBd
		// 18
		public bool SetPayloadBd(Chilkat.BinData binData)
		{
			// The payload is taken from binData's handle; null becomes a zero handle.
			if (CkJwsU_SetPayloadBdW(m_pObj,(binData == null) ? IntPtr.Zero : binData.getImpl()) != 0)
				return true;
			else
				return false;
	
		}
	
		// method: SetPayloadSb
		// 19
		public bool SetPayloadSb(Chilkat.StringBuilder sbPayload, string charset, bool includeBom)
		{
			// Same conversions as SetPayload, but the text is read from sbPayload's handle.
			if (CkJwsU_SetPayloadSbW(m_pObj,(sbPayload == null) ? IntPtr.Zero : sbPayload.getImpl(),charset,(includeBom == true) ? 1 : 0) != 0)
				return true;
			else
				return false;
	
		}
	
		// method: SetPrivateKey
		// 22
		public bool SetPrivateKey(int index, Chilkat.PrivateKey privKey)
		{
			// Only privKey's handle crosses to native; null is sent as zero rather than rejected
			// here.
			if (CkJwsU_SetPrivateKeyW(m_pObj,index,(privKey == null) ? IntPtr.Zero : privKey.getImpl()) != 0)
				return true;
			else
				return false;
	
		}
	
		// method: SetProtectedHeader
		// 23
		public bool SetProtectedHeader(int index, Chilkat.JsonObject json)
		{
			// Pairs with GetProtectedHeader at the same index; json is passed by handle, null as
			// zero.
			if (CkJwsU_SetProtectedHeaderW(m_pObj,index,(json == null) ? IntPtr.Zero : json.getImpl()) != 0)
				return true;
			else
				return false;
	
		}
	
		// method: SetPublicKey
		// 24
		public bool SetPublicKey(int index, Chilkat.PublicKey pubKey)
		{
			// Public-key counterpart of SetPrivateKey for the slot at index; null pubKey becomes a
			// zero handle.
			if (CkJwsU_SetPublicKeyW(m_pObj,index,(pubKey == null) ? IntPtr.Zero : pubKey.getImpl()) != 0)
				return true;
			else
				return false;
	
		}
	
		// method: SetUnprotectedHeader
		// 25
		public bool SetUnprotectedHeader(int index, Chilkat.JsonObject json)
		{
			// Pairs with GetUnprotectedHeader at the same index; null json is sent as a zero
			// handle.
			if (CkJwsU_SetUnprotectedHeaderW(m_pObj,index,(json == null) ? IntPtr.Zero : json.getImpl()) != 0)
				return true;
			else
				return false;
	
		}
	
		// method: Validate
		// 26
		public int Validate(int index)
		{
			// The native int is returned unchanged instead of being reduced to bool, so callers
			// see every code the native validation produces.
			return CkJwsU_ValidateW(m_pObj,index);
	
		}
	

	}
}
