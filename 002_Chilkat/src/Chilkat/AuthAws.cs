/*
 * Wraps a native object behind a managed class: the default constructor creates it through the
 * native library, and each property and SaveLastError forwards to an extern function, passing the
 * stored handle as the first argument. String getters hand the returned pointer to the inherited
 * ckFromUni helper, while setters marshal the managed string as a null-terminated UTF-16 pointer.
 * Integer flags cross the boundary as int and map to bool as zero versus nonzero. The handle is
 * released once, by disposeUnmanaged or by the finalizer, and after that the handle field holds
 * IntPtr.Zero.
 */
using System;
using System.Runtime.InteropServices;

namespace Chilkat {
	// CLASS: CkAuthAws
	public class AuthAws : CkObject {
		/// <summary>
		/// True while this wrapper still owns a live native handle; it is cleared on the first
		/// disposal so the native dispose function runs at most once, even when an explicit
		/// disposal and the finalizer both reach disposeUnmanaged.
		/// </summary>
		private bool m_needDisposal;
		/// <summary>
		/// Opaque handle passed as objHandle to every extern call; it becomes IntPtr.Zero after
		/// disposal, so any property or method used afterwards sends a zero handle to native code.
		/// </summary>
		private IntPtr m_pObj;

		// ----------------------------------
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkAuthAwsU_CreateW();
			

		// ----------------------------------
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkAuthAwsU_DisposeW(System.IntPtr objHandle);
			

		// ----------------------------------
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkAuthAwsU_accessKeyW(System.IntPtr objHandle);
			

		// ----------------------------------
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkAuthAwsU_putAccessKeyW(System.IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
			

		// ----------------------------------
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkAuthAwsU_canonicalizedResourceV2W(System.IntPtr objHandle);
			

		// ----------------------------------
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkAuthAwsU_putCanonicalizedResourceV2W(System.IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
			

		// ----------------------------------
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkAuthAwsU_debugLogFilePathW(System.IntPtr objHandle);
			

		// ----------------------------------
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkAuthAwsU_putDebugLogFilePathW(System.IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
			

		// ----------------------------------
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkAuthAwsU_lastErrorHtmlW(System.IntPtr objHandle);
			

		// ----------------------------------
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkAuthAwsU_lastErrorTextW(System.IntPtr objHandle);
			

		// ----------------------------------
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkAuthAwsU_lastErrorXmlW(System.IntPtr objHandle);
			

		// ----------------------------------
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkAuthAwsU_getLastMethodSuccessW(System.IntPtr objHandle);
			

		// ----------------------------------
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkAuthAwsU_putLastMethodSuccessW(System.IntPtr objHandle, int newVal);
			

		// ----------------------------------
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkAuthAwsU_precomputedMd5W(System.IntPtr objHandle);
			

		// ----------------------------------
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkAuthAwsU_putPrecomputedMd5W(System.IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
			

		// ----------------------------------
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkAuthAwsU_precomputedSha256W(System.IntPtr objHandle);
			

		// ----------------------------------
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkAuthAwsU_putPrecomputedSha256W(System.IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
			

		// ----------------------------------
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkAuthAwsU_regionW(System.IntPtr objHandle);
			

		// ----------------------------------
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkAuthAwsU_putRegionW(System.IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
			

		// ----------------------------------
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkAuthAwsU_secretKeyW(System.IntPtr objHandle);
			

		// ----------------------------------
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkAuthAwsU_putSecretKeyW(System.IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
			

		// ----------------------------------
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkAuthAwsU_serviceNameW(System.IntPtr objHandle);
			

		// ----------------------------------
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkAuthAwsU_putServiceNameW(System.IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
			

		// ----------------------------------
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkAuthAwsU_getSignatureVersionW(System.IntPtr objHandle);
			

		// ----------------------------------
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkAuthAwsU_putSignatureVersionW(System.IntPtr objHandle, int newVal);
			

		// ----------------------------------
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkAuthAwsU_getVerboseLoggingW(System.IntPtr objHandle);
			

		// ----------------------------------
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkAuthAwsU_putVerboseLoggingW(System.IntPtr objHandle, int newVal);
			

		// ----------------------------------
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkAuthAwsU_versionW(System.IntPtr objHandle);
			

		// ----------------------------------
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkAuthAwsU_SaveLastErrorW(System.IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string path);
			


		// Constructor
		public AuthAws()
		{
			// A freshly created native object is owned by this wrapper, so the flag is set and
			// disposal will free it.
			m_pObj = CkAuthAwsU_CreateW();
			m_needDisposal = true;
		}

		/// <summary>
		/// Adopts an existing handle and also sets m_needDisposal, so this wrapper takes ownership:
		/// disposing or finalizing it frees the handle, and whoever supplied the handle must not
		/// free it separately.
		/// </summary>
		public AuthAws(IntPtr p)
		{
			m_pObj = p;
			m_needDisposal = true;
		}

		// Dispose Method
		protected override void disposeUnmanaged()
		{
			if (m_needDisposal) {
				m_needDisposal = false;
				// The handle is copied and the field zeroed before the native call, so the field
				// never points at a freed object, and a repeated call finds m_needDisposal false
				// and does nothing.
				IntPtr tmp = m_pObj;
				m_pObj = IntPtr.Zero;
				CkAuthAwsU_DisposeW(tmp);
			}
		}

		// Destructor
		~AuthAws()
		{
			// Runs only if the object is still reachable by the finalizer; after an earlier
			// explicit disposal the flag check makes this a no-op.
			disposeUnmanaged();
		}

		/// <summary>
		/// Exposes the raw handle so other wrappers can pass this object into native calls; this
		/// wrapper still frees it, and the value is IntPtr.Zero once disposed.
		/// </summary>
		public IntPtr getImpl()
		{
			return m_pObj;
		}


		// ----------------------------------
		public string AccessKey {
			// The getter passes the native pointer to ckFromUni; the setter marshals value as
			// UTF-16 per the LPWStr attribute. Every string property below follows this same
			// pattern.
			get { return ckFromUni(CkAuthAwsU_accessKeyW(m_pObj)); }
			set { CkAuthAwsU_putAccessKeyW(m_pObj,value); }
		}

		// ----------------------------------
		public string CanonicalizedResourceV2 {
			get { return ckFromUni(CkAuthAwsU_canonicalizedResourceV2W(m_pObj)); }
			set { CkAuthAwsU_putCanonicalizedResourceV2W(m_pObj,value); }
		}

		// ----------------------------------
		public string DebugLogFilePath {
			get { return ckFromUni(CkAuthAwsU_debugLogFilePathW(m_pObj)); }
			set { CkAuthAwsU_putDebugLogFilePathW(m_pObj,value); }
		}

		// ----------------------------------
		public string LastErrorHtml {
			// Read-only: no setter is declared, so the text comes only from the native side;
			// LastErrorText and LastErrorXml work the same way.
			get { return ckFromUni(CkAuthAwsU_lastErrorHtmlW(m_pObj)); }
		}

		// ----------------------------------
		public string LastErrorText {
			get { return ckFromUni(CkAuthAwsU_lastErrorTextW(m_pObj)); }
		}

		// ----------------------------------
		public string LastErrorXml {
			get { return ckFromUni(CkAuthAwsU_lastErrorXmlW(m_pObj)); }
		}

		// ----------------------------------
		public bool LastMethodSuccess {
			// The native int reads as false only when it is 0, so a value such as 2 reads as true;
			// the setter always writes exactly 1 or 0.
			get { if (0 ==CkAuthAwsU_getLastMethodSuccessW(m_pObj)) { return false; } else { return true; } }
			set { CkAuthAwsU_putLastMethodSuccessW(m_pObj,value ? 1 : 0); }
		}

		// ----------------------------------
		public string PrecomputedMd5 {
			get { return ckFromUni(CkAuthAwsU_precomputedMd5W(m_pObj)); }
			set { CkAuthAwsU_putPrecomputedMd5W(m_pObj,value); }
		}

		// ----------------------------------
		public string PrecomputedSha256 {
			get { return ckFromUni(CkAuthAwsU_precomputedSha256W(m_pObj)); }
			set { CkAuthAwsU_putPrecomputedSha256W(m_pObj,value); }
		}

		// ----------------------------------
		public string Region {
			get { return ckFromUni(CkAuthAwsU_regionW(m_pObj)); }
			set { CkAuthAwsU_putRegionW(m_pObj,value); }
		}

		// ----------------------------------
		public string SecretKey {
			get { return ckFromUni(CkAuthAwsU_secretKeyW(m_pObj)); }
			set { CkAuthAwsU_putSecretKeyW(m_pObj,value); }
		}

		// ----------------------------------
		public string ServiceName {
			get { return ckFromUni(CkAuthAwsU_serviceNameW(m_pObj)); }
			set { CkAuthAwsU_putServiceNameW(m_pObj,value); }
		}

		// ----------------------------------
		public int SignatureVersion {
			// Forwarded as a raw int with no range check in this wrapper, so whatever the caller
			// assigns reaches the native object unchanged.
			get { return CkAuthAwsU_getSignatureVersionW(m_pObj); }
			set { CkAuthAwsU_putSignatureVersionW(m_pObj,value); }
		}

		// ----------------------------------
		public bool VerboseLogging {
			// Same zero versus nonzero mapping as LastMethodSuccess, with 1 or 0 written back.
			get { if (0 ==CkAuthAwsU_getVerboseLoggingW(m_pObj)) { return false; } else { return true; } }
			set { CkAuthAwsU_putVerboseLoggingW(m_pObj,value ? 1 : 0); }
		}

		// ----------------------------------
		public string Version {
			// Read-only; the value comes entirely from the native library.
			get { return ckFromUni(CkAuthAwsU_versionW(m_pObj)); }
		}



		// ---------- Methods ----------
		// ----------------------------------
		public bool SaveLastError(string path)
		{
			
			// The path is marshaled as UTF-16 and the native int result decides the outcome: 0
			// gives false, any other value gives true, and the wrapper sees nothing else about a
			// failure.
			if (0 != CkAuthAwsU_SaveLastErrorW(m_pObj,path)) {
				return true;
			}
			else {
				return false;
			}
		}

	}

}
