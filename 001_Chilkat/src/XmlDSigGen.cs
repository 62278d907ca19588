/*
 * Wraps a native XML signature generator in a managed class. Each property and method forwards the
 * one native handle, plus its arguments, to a matching exported function through P/Invoke. String
 * results come back as native pointers that are passed through ckFromUni, and integer results are
 * read as booleans by testing for nonzero. Other wrapper objects that are handed in are reduced to
 * their own handles with getImpl, or to IntPtr.Zero when null. The managed side keeps no copy of
 * any setting, so everything configured on an instance lives behind the handle until
 * disposeUnmanaged releases it once.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Chilkat {
	/// <summary>
	/// XMLDSigGen — Generates XML digital signatures
	/// </summary>
	public class XmlDSigGen : CkObject {
		/// <summary>
		/// Every extern call receives this handle to the native object as its first argument.
		/// disposeUnmanaged sets it to IntPtr.Zero after release, so any member used afterwards
		/// passes zero to the native side.
		/// </summary>
		private IntPtr m_pObj;

		/// <summary>
		/// Each setting has a getter entry point that returns a native string pointer and a put
		/// entry point that takes the new value. CharSet.Unicode together with LPWStr marshals
		/// managed strings as null-terminated UTF-16, and a null managed string goes across as a
		/// null pointer.
		/// </summary>
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkXmlDSigGenU_CreateW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern IntPtr CkXmlDSigGenU_CreateW();
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkXmlDSigGenU_DisposeW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void CkXmlDSigGenU_DisposeW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkXmlDSigGenU_behaviorsW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern IntPtr CkXmlDSigGenU_behaviorsW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkXmlDSigGenU_putBehaviorsW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void CkXmlDSigGenU_putBehaviorsW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkXmlDSigGenU_customKeyInfoXmlW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern IntPtr CkXmlDSigGenU_customKeyInfoXmlW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkXmlDSigGenU_putCustomKeyInfoXmlW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void CkXmlDSigGenU_putCustomKeyInfoXmlW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkXmlDSigGenU_debugLogFilePathW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern IntPtr CkXmlDSigGenU_debugLogFilePathW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkXmlDSigGenU_putDebugLogFilePathW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void CkXmlDSigGenU_putDebugLogFilePathW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkXmlDSigGenU_incNamespacePrefixW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern IntPtr CkXmlDSigGenU_incNamespacePrefixW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkXmlDSigGenU_putIncNamespacePrefixW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void CkXmlDSigGenU_putIncNamespacePrefixW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkXmlDSigGenU_incNamespaceUriW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern IntPtr CkXmlDSigGenU_incNamespaceUriW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkXmlDSigGenU_putIncNamespaceUriW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void CkXmlDSigGenU_putIncNamespaceUriW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkXmlDSigGenU_keyInfoIdW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern IntPtr CkXmlDSigGenU_keyInfoIdW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkXmlDSigGenU_putKeyInfoIdW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void CkXmlDSigGenU_putKeyInfoIdW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkXmlDSigGenU_keyInfoKeyNameW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern IntPtr CkXmlDSigGenU_keyInfoKeyNameW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkXmlDSigGenU_putKeyInfoKeyNameW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void CkXmlDSigGenU_putKeyInfoKeyNameW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkXmlDSigGenU_keyInfoTypeW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern IntPtr CkXmlDSigGenU_keyInfoTypeW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkXmlDSigGenU_putKeyInfoTypeW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void CkXmlDSigGenU_putKeyInfoTypeW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkXmlDSigGenU_lastErrorHtmlW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern IntPtr CkXmlDSigGenU_lastErrorHtmlW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkXmlDSigGenU_lastErrorTextW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern IntPtr CkXmlDSigGenU_lastErrorTextW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkXmlDSigGenU_lastErrorXmlW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern IntPtr CkXmlDSigGenU_lastErrorXmlW(IntPtr pObj);
		/// <summary>
		/// Boolean settings cross the boundary as int, and the wrappers below convert in both
		/// directions: nonzero reads as true, and true or false is written as 1 or 0.
		/// </summary>
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkXmlDSigGenU_getLastMethodSuccessW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkXmlDSigGenU_getLastMethodSuccessW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkXmlDSigGenU_putLastMethodSuccessW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void CkXmlDSigGenU_putLastMethodSuccessW(IntPtr pObj, int newVal);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkXmlDSigGenU_sigIdW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern IntPtr CkXmlDSigGenU_sigIdW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkXmlDSigGenU_putSigIdW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void CkXmlDSigGenU_putSigIdW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkXmlDSigGenU_sigLocationW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern IntPtr CkXmlDSigGenU_sigLocationW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkXmlDSigGenU_putSigLocationW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void CkXmlDSigGenU_putSigLocationW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
		/// <summary>
		/// This value is a plain int passed through unchanged in both directions, and the managed
		/// side checks no range on it.
		/// </summary>
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkXmlDSigGenU_getSigLocationModW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkXmlDSigGenU_getSigLocationModW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkXmlDSigGenU_putSigLocationModW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void CkXmlDSigGenU_putSigLocationModW(IntPtr pObj, int newVal);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkXmlDSigGenU_sigNamespacePrefixW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern IntPtr CkXmlDSigGenU_sigNamespacePrefixW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkXmlDSigGenU_putSigNamespacePrefixW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void CkXmlDSigGenU_putSigNamespacePrefixW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkXmlDSigGenU_sigNamespaceUriW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern IntPtr CkXmlDSigGenU_sigNamespaceUriW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkXmlDSigGenU_putSigNamespaceUriW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void CkXmlDSigGenU_putSigNamespaceUriW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkXmlDSigGenU_signedInfoCanonAlgW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern IntPtr CkXmlDSigGenU_signedInfoCanonAlgW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkXmlDSigGenU_putSignedInfoCanonAlgW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void CkXmlDSigGenU_putSignedInfoCanonAlgW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkXmlDSigGenU_signedInfoDigestMethodW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern IntPtr CkXmlDSigGenU_signedInfoDigestMethodW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkXmlDSigGenU_putSignedInfoDigestMethodW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void CkXmlDSigGenU_putSignedInfoDigestMethodW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkXmlDSigGenU_signedInfoIdW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern IntPtr CkXmlDSigGenU_signedInfoIdW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkXmlDSigGenU_putSignedInfoIdW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void CkXmlDSigGenU_putSignedInfoIdW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkXmlDSigGenU_signedInfoPrefixListW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern IntPtr CkXmlDSigGenU_signedInfoPrefixListW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkXmlDSigGenU_putSignedInfoPrefixListW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void CkXmlDSigGenU_putSignedInfoPrefixListW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkXmlDSigGenU_signingAlgW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern IntPtr CkXmlDSigGenU_signingAlgW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkXmlDSigGenU_putSigningAlgW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void CkXmlDSigGenU_putSigningAlgW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkXmlDSigGenU_sigValueIdW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern IntPtr CkXmlDSigGenU_sigValueIdW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkXmlDSigGenU_putSigValueIdW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void CkXmlDSigGenU_putSigValueIdW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkXmlDSigGenU_getVerboseLoggingW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkXmlDSigGenU_getVerboseLoggingW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkXmlDSigGenU_putVerboseLoggingW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void CkXmlDSigGenU_putVerboseLoggingW(IntPtr pObj, int newVal);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkXmlDSigGenU_versionW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern IntPtr CkXmlDSigGenU_versionW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkXmlDSigGenU_x509TypeW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern IntPtr CkXmlDSigGenU_x509TypeW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkXmlDSigGenU_putX509TypeW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void CkXmlDSigGenU_putX509TypeW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
		/// <summary>
		/// Object arguments are declared as IntPtr rather than managed types, so the native side
		/// receives another wrapper's handle. The public methods obtain it with getImpl and
		/// substitute IntPtr.Zero for null.
		/// </summary>
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkXmlDSigGenU_AddEnvelopedRefW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkXmlDSigGenU_AddEnvelopedRefW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string id, IntPtr content, [MarshalAs(UnmanagedType.LPWStr)] string digestMethod, [MarshalAs(UnmanagedType.LPWStr)] string canonMethod, [MarshalAs(UnmanagedType.LPWStr)] string refType);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkXmlDSigGenU_AddExternalBinaryRefW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkXmlDSigGenU_AddExternalBinaryRefW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string uri, IntPtr content, [MarshalAs(UnmanagedType.LPWStr)] string digestMethod, [MarshalAs(UnmanagedType.LPWStr)] string refType);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkXmlDSigGenU_AddExternalFileRefW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkXmlDSigGenU_AddExternalFileRefW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string uri, [MarshalAs(UnmanagedType.LPWStr)] string localFilePath, [MarshalAs(UnmanagedType.LPWStr)] string digestMethod, [MarshalAs(UnmanagedType.LPWStr)] string refType);
		/// <summary>
		/// includeBom is declared as an int here, and AddExternalTextRef converts its bool argument
		/// to 1 or 0 before calling.
		/// </summary>
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkXmlDSigGenU_AddExternalTextRefW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkXmlDSigGenU_AddExternalTextRefW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string uri, IntPtr content, [MarshalAs(UnmanagedType.LPWStr)] string charset, int includeBom, [MarshalAs(UnmanagedType.LPWStr)] string digestMethod, [MarshalAs(UnmanagedType.LPWStr)] string refType);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkXmlDSigGenU_AddExternalXmlRefW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkXmlDSigGenU_AddExternalXmlRefW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string uri, IntPtr content, [MarshalAs(UnmanagedType.LPWStr)] string digestMethod, [MarshalAs(UnmanagedType.LPWStr)] string canonMethod, [MarshalAs(UnmanagedType.LPWStr)] string refType);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkXmlDSigGenU_AddObjectW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkXmlDSigGenU_AddObjectW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string id, [MarshalAs(UnmanagedType.LPWStr)] string content, [MarshalAs(UnmanagedType.LPWStr)] string mimeType, [MarshalAs(UnmanagedType.LPWStr)] string encoding);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkXmlDSigGenU_AddObjectRefW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkXmlDSigGenU_AddObjectRefW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string id, [MarshalAs(UnmanagedType.LPWStr)] string digestMethod, [MarshalAs(UnmanagedType.LPWStr)] string canonMethod, [MarshalAs(UnmanagedType.LPWStr)] string prefixList, [MarshalAs(UnmanagedType.LPWStr)] string refType);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkXmlDSigGenU_AddSameDocRefW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkXmlDSigGenU_AddSameDocRefW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string id, [MarshalAs(UnmanagedType.LPWStr)] string digestMethod, [MarshalAs(UnmanagedType.LPWStr)] string canonMethod, [MarshalAs(UnmanagedType.LPWStr)] string prefixList, [MarshalAs(UnmanagedType.LPWStr)] string refType);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkXmlDSigGenU_AddSignatureNamespaceW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkXmlDSigGenU_AddSignatureNamespaceW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string nsPrefix, [MarshalAs(UnmanagedType.LPWStr)] string nsUri);
		/// <summary>
		/// This entry point returns a native string pointer instead of a managed string, and
		/// ConstructSignedInfo converts it with ckFromUni. The builder argument arrives as a
		/// handle, not as text.
		/// </summary>
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkXmlDSigGenU_constructSignedInfoW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern IntPtr CkXmlDSigGenU_constructSignedInfoW(IntPtr pObj, IntPtr sbXml);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkXmlDSigGenU_createXmlDSigW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern IntPtr CkXmlDSigGenU_createXmlDSigW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string inXml);
		/// <summary>
		/// Unlike createXmlDSigW, this entry point takes the XML as a builder handle and returns
		/// only an int status, not a string pointer.
		/// </summary>
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkXmlDSigGenU_CreateXmlDSigSbW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkXmlDSigGenU_CreateXmlDSigSbW(IntPtr pObj, IntPtr sbXml);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkXmlDSigGenU_SaveLastErrorW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkXmlDSigGenU_SaveLastErrorW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string path);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkXmlDSigGenU_SetHmacKeyW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkXmlDSigGenU_SetHmacKeyW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string key, [MarshalAs(UnmanagedType.LPWStr)] string encoding);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkXmlDSigGenU_SetPrivateKeyW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkXmlDSigGenU_SetPrivateKeyW(IntPtr pObj, IntPtr privKey);
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkXmlDSigGenU_SetRefIdAttrW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkXmlDSigGenU_SetRefIdAttrW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string uri_or_id, [MarshalAs(UnmanagedType.LPWStr)] string value);
		/// <summary>
		/// usePrivateKey travels as an int flag, which SetX509Cert derives from its bool argument.
		/// </summary>
		[DllImport(ChilkatConst.DllPath, EntryPoint="CkXmlDSigGenU_SetX509CertW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int CkXmlDSigGenU_SetX509CertW(IntPtr pObj, IntPtr cert, int usePrivateKey);

		/// <summary>
		/// Records whether this instance still owns a live native object. Both constructors set it,
		/// and disposeUnmanaged clears it before releasing, so the native dispose function runs at
		/// most once per instance.
		/// </summary>
		private bool m_needDisposal = false;

		/// <summary>
		/// Creates a fresh native object and takes ownership of it, so this instance releases it on
		/// explicit disposal or, failing that, in the finalizer.
		/// </summary>
		public XmlDSigGen()
		{
			m_pObj = CkXmlDSigGenU_CreateW();
			m_needDisposal = true;
		}

		/// <summary>
		/// Adopts an existing native handle and marks it as owned, so disposing this wrapper also
		/// releases p. If the same pointer were wrapped twice, or released elsewhere as well, the
		/// native dispose function would be called on it more than once.
		/// </summary>
		public XmlDSigGen(IntPtr p)
		{
			m_pObj = p;
			m_needDisposal = true;
		}

		/// <summary>
		/// Releases the native object only on the first call, whichever path reaches it first; the
		/// finalizer below is one of those paths.
		/// </summary>
		protected override void disposeUnmanaged()
		{
			// A later call, for example from the finalizer after an earlier release, finds the
			// flag false and returns without touching the native side.
			if (m_needDisposal) {
				// Clearing the flag before the native call means the guard already holds if this
				// method is entered again while the release is under way.
				m_needDisposal = false;
				// Copying the handle and zeroing the field before the release means m_pObj never
				// holds a pointer that has already been passed to the dispose function.
				IntPtr tmp = m_pObj;
				m_pObj = IntPtr.Zero;
				// The copied pointer, not the field, is released, because the field was cleared on
				// the previous line.
				CkXmlDSigGenU_DisposeW(tmp);
			}
		}

		/// <summary>
		/// Covers instances that are never released explicitly. When the garbage collector
		/// finalizes the object, this calls disposeUnmanaged, which does nothing if the release
		/// already happened.
		/// </summary>
		~XmlDSigGen()
		{
			disposeUnmanaged();
		}

		/// <summary>
		/// For internal use.
		/// </summary>
		public IntPtr getImpl()
		{
			// Returns the raw handle without transferring ownership, so this instance still
			// releases it. After disposeUnmanaged has run, the value returned is IntPtr.Zero.
			return m_pObj;
		}


		/// <summary>
		/// Each read or write crosses into the native object and nothing is cached here. A read
		/// therefore reflects whatever the native side currently holds, and a write takes effect at
		/// once. The same pattern holds for every string property that follows.
		/// </summary>
		public string Behaviors {
			get { return ckFromUni(CkXmlDSigGenU_behaviorsW(m_pObj)); }
			set { CkXmlDSigGenU_putBehaviorsW(m_pObj, value); }
		}


		/// <summary>
		/// The value is handed over as a UTF-16 string. This wrapper does not check whether it is
		/// well-formed XML, so any problem with it surfaces only inside the native calls.
		/// </summary>
		public string CustomKeyInfoXml {
			get { return ckFromUni(CkXmlDSigGenU_customKeyInfoXmlW(m_pObj)); }
			set { CkXmlDSigGenU_putCustomKeyInfoXmlW(m_pObj, value); }
		}


		/// <summary>
		/// A null value is marshalled as a null pointer rather than rejected here. What the native
		/// side does with it is not decided in this class.
		/// </summary>
		public string DebugLogFilePath {
			get { return ckFromUni(CkXmlDSigGenU_debugLogFilePathW(m_pObj)); }
			set { CkXmlDSigGenU_putDebugLogFilePathW(m_pObj, value); }
		}


		public string IncNamespacePrefix {
			get { return ckFromUni(CkXmlDSigGenU_incNamespacePrefixW(m_pObj)); }
			set { CkXmlDSigGenU_putIncNamespacePrefixW(m_pObj, value); }
		}


		public string IncNamespaceUri {
			get { return ckFromUni(CkXmlDSigGenU_incNamespaceUriW(m_pObj)); }
			set { CkXmlDSigGenU_putIncNamespaceUriW(m_pObj, value); }
		}


		/// <summary>
		/// The id properties are plain strings passed through unchanged. This wrapper does not
		/// check them for uniqueness against each other or against the document being signed.
		/// </summary>
		public string KeyInfoId {
			get { return ckFromUni(CkXmlDSigGenU_keyInfoIdW(m_pObj)); }
			set { CkXmlDSigGenU_putKeyInfoIdW(m_pObj, value); }
		}


		public string KeyInfoKeyName {
			get { return ckFromUni(CkXmlDSigGenU_keyInfoKeyNameW(m_pObj)); }
			set { CkXmlDSigGenU_putKeyInfoKeyNameW(m_pObj, value); }
		}


		public string KeyInfoType {
			get { return ckFromUni(CkXmlDSigGenU_keyInfoTypeW(m_pObj)); }
			set { CkXmlDSigGenU_putKeyInfoTypeW(m_pObj, value); }
		}


		/// <summary>
		/// Provides verbose information about the last method call if the method returned with failure.
		/// </summary>
		public string LastErrorHtml {
			// Only a getter entry point is declared for this property and the other two error
			// properties, so their content is set solely by the native side.
			get { return ckFromUni(CkXmlDSigGenU_lastErrorHtmlW(m_pObj)); }
		}


		/// <summary>
		/// Provides verbose information about the last method call if the method returned with failure.
		/// </summary>
		public string LastErrorText {
			get { return ckFromUni(CkXmlDSigGenU_lastErrorTextW(m_pObj)); }
		}


		/// <summary>
		/// Provides verbose information about the last method call if the method returned with failure.
		/// </summary>
		public string LastErrorXml {
			get { return ckFromUni(CkXmlDSigGenU_lastErrorXmlW(m_pObj)); }
		}


		public bool LastMethodSuccess {
			// Any nonzero native value maps to true, not only 1.
			get { return CkXmlDSigGenU_getLastMethodSuccessW(m_pObj) != 0; }
			// Writes exactly 1 or 0, so setting true and reading it back yields true again.
			set { CkXmlDSigGenU_putLastMethodSuccessW(m_pObj, value ? 1 : 0); }
		}


		/// <summary>
		/// Like the other string properties, the setter forwards null as a null pointer.
		/// </summary>
		public string SigId {
			get { return ckFromUni(CkXmlDSigGenU_sigIdW(m_pObj)); }
			set { CkXmlDSigGenU_putSigIdW(m_pObj, value); }
		}


		public string SigLocation {
			get { return ckFromUni(CkXmlDSigGenU_sigLocationW(m_pObj)); }
			set { CkXmlDSigGenU_putSigLocationW(m_pObj, value); }
		}


		/// <summary>
		/// The wrapper adds nothing beyond the raw int exchange noted at its extern declaration.
		/// </summary>
		public int SigLocationMod {
			get { return CkXmlDSigGenU_getSigLocationModW(m_pObj); }
			set { CkXmlDSigGenU_putSigLocationModW(m_pObj, value); }
		}


		public string SigNamespacePrefix {
			get { return ckFromUni(CkXmlDSigGenU_sigNamespacePrefixW(m_pObj)); }
			set { CkXmlDSigGenU_putSigNamespacePrefixW(m_pObj, value); }
		}


		public string SigNamespaceUri {
			get { return ckFromUni(CkXmlDSigGenU_sigNamespaceUriW(m_pObj)); }
			set { CkXmlDSigGenU_putSigNamespaceUriW(m_pObj, value); }
		}


		/// <summary>
		/// The algorithm names are opaque strings to this wrapper. An unsupported value is not
		/// detected here, and any failure appears only in later native calls.
		/// </summary>
		public string SignedInfoCanonAlg {
			get { return ckFromUni(CkXmlDSigGenU_signedInfoCanonAlgW(m_pObj)); }
			set { CkXmlDSigGenU_putSignedInfoCanonAlgW(m_pObj, value); }
		}


		public string SignedInfoDigestMethod {
			get { return ckFromUni(CkXmlDSigGenU_signedInfoDigestMethodW(m_pObj)); }
			set { CkXmlDSigGenU_putSignedInfoDigestMethodW(m_pObj, value); }
		}


		public string SignedInfoId {
			get { return ckFromUni(CkXmlDSigGenU_signedInfoIdW(m_pObj)); }
			set { CkXmlDSigGenU_putSignedInfoIdW(m_pObj, value); }
		}


		public string SignedInfoPrefixList {
			get { return ckFromUni(CkXmlDSigGenU_signedInfoPrefixListW(m_pObj)); }
			set { CkXmlDSigGenU_putSignedInfoPrefixListW(m_pObj, value); }
		}


		public string SigningAlg {
			get { return ckFromUni(CkXmlDSigGenU_signingAlgW(m_pObj)); }
			set { CkXmlDSigGenU_putSigningAlgW(m_pObj, value); }
		}


		public string SigValueId {
			get { return ckFromUni(CkXmlDSigGenU_sigValueIdW(m_pObj)); }
			set { CkXmlDSigGenU_putSigValueIdW(m_pObj, value); }
		}


		public bool VerboseLogging {
			// Uses the same nonzero-to-true rule and 1-or-0 write as LastMethodSuccess.
			get { return CkXmlDSigGenU_getVerboseLoggingW(m_pObj) != 0; }
			set { CkXmlDSigGenU_putVerboseLoggingW(m_pObj, value ? 1 : 0); }
		}


		/// <summary>
		/// Read-only, because only a getter entry point is declared for it.
		/// </summary>
		public string Version {
			get { return ckFromUni(CkXmlDSigGenU_versionW(m_pObj)); }
		}


		/// <summary>
		/// Set and read like the other string settings, with no validation on the managed side.
		/// </summary>
		public string X509Type {
			get { return ckFromUni(CkXmlDSigGenU_x509TypeW(m_pObj)); }
			set { CkXmlDSigGenU_putX509TypeW(m_pObj, value); }
		}


		/// <summary>
		/// Returns true only when the native call reports nonzero. A null content is sent as
		/// IntPtr.Zero rather than raising an exception here, so the outcome depends solely on the
		/// native function's int result.
		/// </summary>
		public bool AddEnvelopedRef(string id, StringBuilder content, string digestMethod, string canonMethod, string refType)
		{
			// Reduces content to its native handle, while the id and the three method strings pass
			// straight through as UTF-16.
			int retval = CkXmlDSigGenU_AddEnvelopedRefW(m_pObj, id, content != null ? content.getImpl() : IntPtr.Zero, digestMethod, canonMethod, refType);
			return (retval != 0);
		}


		/// <summary>
		/// Applies the same null-to-IntPtr.Zero mapping as AddEnvelopedRef, but for a binary data
		/// wrapper, and takes no canonicalization argument.
		/// </summary>
		public bool AddExternalBinaryRef(string uri, BinData content, string digestMethod, string refType)
		{
			int retval = CkXmlDSigGenU_AddExternalBinaryRefW(m_pObj, uri, content != null ? content.getImpl() : IntPtr.Zero, digestMethod, refType);
			return (retval != 0);
		}


		/// <summary>
		/// The path is only passed along as a string. This wrapper neither opens nor checks the
		/// file, so a missing or unreadable file shows up only as a false return.
		/// </summary>
		public bool AddExternalFileRef(string uri, string localFilePath, string digestMethod, string refType)
		{
			int retval = CkXmlDSigGenU_AddExternalFileRefW(m_pObj, uri, localFilePath, digestMethod, refType);
			return (retval != 0);
		}


		/// <summary>
		/// Takes text content through a builder handle, plus a charset name and a BOM flag, and
		/// returns true only on a nonzero native result.
		/// </summary>
		public bool AddExternalTextRef(string uri, StringBuilder content, string charset, bool includeBom, string digestMethod, string refType)
		{
			// Converts includeBom to 1 or 0 and content to its handle, or to IntPtr.Zero when
			// null, in a single call.
			int retval = CkXmlDSigGenU_AddExternalTextRefW(m_pObj, uri, content != null ? content.getImpl() : IntPtr.Zero, charset, includeBom ? 1 : 0, digestMethod, refType);
			return (retval != 0);
		}


		/// <summary>
		/// Has the same shape as AddEnvelopedRef but keyed by a URI instead of an id, with content
		/// again reduced to a handle.
		/// </summary>
		public bool AddExternalXmlRef(string uri, StringBuilder content, string digestMethod, string canonMethod, string refType)
		{
			int retval = CkXmlDSigGenU_AddExternalXmlRefW(m_pObj, uri, content != null ? content.getImpl() : IntPtr.Zero, digestMethod, canonMethod, refType);
			return (retval != 0);
		}


		/// <summary>
		/// All four arguments are plain strings, so unlike the reference methods above it needs no
		/// handle conversion.
		/// </summary>
		public bool AddObject(string id, string content, string mimeType, string encoding)
		{
			int retval = CkXmlDSigGenU_AddObjectW(m_pObj, id, content, mimeType, encoding);
			return (retval != 0);
		}


		/// <summary>
		/// This method and AddSameDocRef have identical parameter lists and differ only in the
		/// native entry point they call.
		/// </summary>
		public bool AddObjectRef(string id, string digestMethod, string canonMethod, string prefixList, string refType)
		{
			int retval = CkXmlDSigGenU_AddObjectRefW(m_pObj, id, digestMethod, canonMethod, prefixList, refType);
			return (retval != 0);
		}


		public bool AddSameDocRef(string id, string digestMethod, string canonMethod, string prefixList, string refType)
		{
			int retval = CkXmlDSigGenU_AddSameDocRefW(m_pObj, id, digestMethod, canonMethod, prefixList, refType);
			return (retval != 0);
		}


		/// <summary>
		/// Forwards the prefix and URI pair as strings and reports success only when the native
		/// result is nonzero.
		/// </summary>
		public bool AddSignatureNamespace(string nsPrefix, string nsUri)
		{
			int retval = CkXmlDSigGenU_AddSignatureNamespaceW(m_pObj, nsPrefix, nsUri);
			return (retval != 0);
		}


		public string ConstructSignedInfo(StringBuilder sbXml)
		{
			// A null builder becomes IntPtr.Zero, and the returned pointer goes through ckFromUni
			// to produce the managed string.
			IntPtr ptr = CkXmlDSigGenU_constructSignedInfoW(m_pObj, sbXml != null ? sbXml.getImpl() : IntPtr.Zero);
			return ckFromUni(ptr);
		}


		/// <summary>
		/// Takes the XML as a string and returns whatever ckFromUni produces from the native
		/// pointer. Unlike CreateXmlDSigSb, it gives no separate status value.
		/// </summary>
		public string CreateXmlDSig(string inXml)
		{
			IntPtr ptr = CkXmlDSigGenU_createXmlDSigW(m_pObj, inXml);
			return ckFromUni(ptr);
		}


		/// <summary>
		/// Returns only a bool, so this wrapper never hands back signed XML as a string. A null
		/// builder is sent as IntPtr.Zero.
		/// </summary>
		public bool CreateXmlDSigSb(StringBuilder sbXml)
		{
			int retval = CkXmlDSigGenU_CreateXmlDSigSbW(m_pObj, sbXml != null ? sbXml.getImpl() : IntPtr.Zero);
			return (retval != 0);
		}


		/// <summary>
		/// Saves verbose details about the last called method if the method returned with failure.
		/// </summary>
		public bool SaveLastError(string path)
		{
			// The path is marshalled as UTF-16, and the result is true only when the native call
			// returns nonzero.
			int retval = CkXmlDSigGenU_SaveLastErrorW(m_pObj, path);
			return (retval != 0);
		}


		/// <summary>
		/// Passes both key and encoding as strings unchanged. This wrapper neither decodes nor
		/// checks the key.
		/// </summary>
		public bool SetHmacKey(string key, string encoding)
		{
			int retval = CkXmlDSigGenU_SetHmacKeyW(m_pObj, key, encoding);
			return (retval != 0);
		}


		public bool SetPrivateKey(PrivateKey privKey)
		{
			// A null key becomes IntPtr.Zero rather than raising an exception, and the bool result
			// reflects only the native return value.
			int retval = CkXmlDSigGenU_SetPrivateKeyW(m_pObj, privKey != null ? privKey.getImpl() : IntPtr.Zero);
			return (retval != 0);
		}


		/// <summary>
		/// Forwards both strings unchanged and reports success as nonzero from the native side.
		/// </summary>
		public bool SetRefIdAttr(string uri_or_id, string value)
		{
			int retval = CkXmlDSigGenU_SetRefIdAttrW(m_pObj, uri_or_id, value);
			return (retval != 0);
		}


		public bool SetX509Cert(Cert cert, bool usePrivateKey)
		{
			// The certificate is reduced to its handle, or IntPtr.Zero when null, and
			// usePrivateKey is converted to 1 or 0 before the call.
			int retval = CkXmlDSigGenU_SetX509CertW(m_pObj, cert != null ? cert.getImpl() : IntPtr.Zero, usePrivateKey ? 1 : 0);
			return (retval != 0);
		}
	}
}
