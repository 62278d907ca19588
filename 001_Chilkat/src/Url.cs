namespace Chilkat {
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Parses URLs into its component parts: protocol, domain, port, filename, query params, etc.
	/// This component is about parsing URLs -- however, it cannot be used to fetch content from a URL.
	/// </summary>
	public class Url	: CkObject
	{

		[DllImport(ChilkatConst.DllPath, EntryPoint="CkUrlU_CreateW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkUrlU_CreateW();
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkUrlU_DisposeW", CharSet=CharSet.Unicode)]
		private static extern void CkUrlU_DisposeW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkUrlU_fragW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkUrlU_fragW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkUrlU_hostW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkUrlU_hostW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkUrlU_hostTypeW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkUrlU_hostTypeW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkUrlU_getLastMethodSuccessW", CharSet=CharSet.Unicode)]
		private static extern int CkUrlU_getLastMethodSuccessW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkUrlU_putLastMethodSuccessW", CharSet=CharSet.Unicode)]
		private static extern void CkUrlU_putLastMethodSuccessW(IntPtr pObj, int newVal);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkUrlU_loginW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkUrlU_loginW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkUrlU_passwordW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkUrlU_passwordW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkUrlU_pathW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkUrlU_pathW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkUrlU_pathWithQueryParamsW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkUrlU_pathWithQueryParamsW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkUrlU_getPortW", CharSet=CharSet.Unicode)]
		private static extern int CkUrlU_getPortW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkUrlU_queryW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkUrlU_queryW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkUrlU_getSslW", CharSet=CharSet.Unicode)]
		private static extern int CkUrlU_getSslW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkUrlU_ParseUrlW", CharSet=CharSet.Unicode)]
		private static extern int CkUrlU_ParseUrlW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string url);
		bool m_needDisposal = false;
		#pragma warning disable 414
		private IntPtr m_pObj = IntPtr.Zero;
		#pragma warning restore 414

		/// <summary> 
		/// Default constuctor
		/// </summary>
		public Url()
		{
			m_pObj = CkUrlU_CreateW();
			m_needDisposal = true;
		}

		/// <summary> 
		/// Internal-use constructor for wrapping a native pointer.
		/// </summary>
		public Url(IntPtr p)
		{
			// The wrapper takes ownership of the pointer that is passed in: it sets the disposal
			// flag, so this object frees it, and the caller must not free it again.
			m_pObj = p;
			m_needDisposal = true;
		}

		/// <summary> 
		/// Calls dispose
		/// </summary>
		protected override void disposeUnmanaged()
		{
			// Our Dispose method is idempotent -- it can be called more than 1x.
			if (m_needDisposal) {
				// Clear the flag before the native call so a second Dispose or the finalizer
				// running afterwards skips the release and the handle is never freed twice.
				m_needDisposal = false;
				IntPtr tempVal = m_pObj;
				// Zero the field before releasing so no later member call can pass the handle once
				// it has been freed; the local copy keeps the value for the call below.
				m_pObj = System.IntPtr.Zero;
				CkUrlU_DisposeW(tempVal);
			}
		}

		// Destructor
		~Url()
		{
			// The finalizer goes through the same guarded path, so an object that was already
			// disposed does nothing here.
			disposeUnmanaged();
		}

		/// <summary>
		///For internal use only, not to be used by applications.
		/// </summary>
		public IntPtr getImpl()
		{
			// The handle returned here is still owned by this object and becomes invalid once it
			// is disposed.
			return this.m_pObj;
		}

		/// <summary> 
		/// The URL fragment, if present.
		/// </summary>
		public string Frag {
			get {
				// Each string getter returns a pointer owned by the native object, and ckFromUni
				// converts it into a managed string.
				IntPtr ptr = CkUrlU_fragW(m_pObj);
				return ckFromUni(ptr);
			}
		}

		/// <summary> 
		/// The URL host.
		/// </summary>
		public string Host {
			get {
				IntPtr ptr = CkUrlU_hostW(m_pObj);
				return ckFromUni(ptr);
			}
		}

		/// <summary> 
		/// The host type of the URL. (localhost, ip-address, domain-name)
		/// </summary>
		public string HostType {
			get {
				IntPtr ptr = CkUrlU_hostTypeW(m_pObj);
				return ckFromUni(ptr);
			}
		}

		/// <summary> 
		/// Indicates whether or not the last method call succeeded.
		/// </summary>
		public bool LastMethodSuccess {
			get {
				// The native side reports flags as ints, and any nonzero value counts as true.
				return CkUrlU_getLastMethodSuccessW(m_pObj) != 0;
			}
			set {
				// True is passed as 1 and false as 0, the same int encoding the getter decodes.
				CkUrlU_putLastMethodSuccessW(m_pObj, value ? 1 : 0);
			}
		}

		/// <summary> 
		/// The login or username portion of the URL.
		/// </summary>
		public string Login {
			get {
				IntPtr ptr = CkUrlU_loginW(m_pObj);
				return ckFromUni(ptr);
			}
		}

		/// <summary> 
		/// The HTTP password portion of the URL.
		/// </summary>
		public string Password {
			get {
				IntPtr ptr = CkUrlU_passwordW(m_pObj);
				return ckFromUni(ptr);
			}
		}

		/// <summary> 
		/// The path portion of the URL
		/// </summary>
		public string Path {
			get {
				IntPtr ptr = CkUrlU_pathW(m_pObj);
				return ckFromUni(ptr);
			}
		}

		/// <summary> 
		/// The path including query parameters.
		/// </summary>
		public string PathWithQueryParams {
			get {
				IntPtr ptr = CkUrlU_pathWithQueryParamsW(m_pObj);
				return ckFromUni(ptr);
			}
		}

		/// <summary> 
		/// The port number portion of the URL
		/// </summary>
		public int Port {
			get {
				// The port is returned exactly as the native call reports it, with no conversion
				// in this wrapper.
				return CkUrlU_getPortW(m_pObj);
			}
		}

		/// <summary> 
		/// The query portion of the URL.
		/// </summary>
		public string Query {
			get {
				IntPtr ptr = CkUrlU_queryW(m_pObj);
				return ckFromUni(ptr);
			}
		}

		/// <summary> 
		/// Indicates whether or not the URL specifies a secure SSL or TLS connection.
		/// </summary>
		public bool Ssl {
			get {
				return CkUrlU_getSslW(m_pObj) != 0;
			}
		}

		/// <summary> 
		/// Parses the input url and breaks it into its constituent parts (i.e. protocol, domain, port, path, query, etc.)
		/// </summary>
		public bool ParseUrl(string url)
		{
		    // The native call returns an int where nonzero means the parse succeeded; the
		    // component properties are read back from the native object after this call.
		    int retVal = CkUrlU_ParseUrlW(m_pObj, url);
			return (retVal != 0);
		}

		}
}
