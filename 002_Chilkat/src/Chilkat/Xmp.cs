using System;
using System.Runtime.InteropServices;

namespace Chilkat {
	public class Xmp : CkObject {
		private bool m_needDisposal;
		private IntPtr m_pObj;

		#region Chilkat DLL P/Invoke

		#if __MonoCS__
		// MONO OSX 
		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkXmpU_CreateW();


		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkXmpU_DisposeW(IntPtr objHandle);

		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkXmpU_debugLogFilePathW(IntPtr objHandle);

		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkXmpU_putDebugLogFilePathW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newVal);

		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkXmpU_lastErrorHtmlW(IntPtr objHandle);

		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkXmpU_lastErrorTextW(IntPtr objHandle);

		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkXmpU_lastErrorXmlW(IntPtr objHandle);

		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmpU_getLastMethodSuccessW(IntPtr objHandle);

		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkXmpU_putLastMethodSuccessW(IntPtr objHandle, int newVal);

		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmpU_getNumEmbeddedW(IntPtr objHandle);

		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmpU_getStructInnerDescripW(IntPtr objHandle);

		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkXmpU_putStructInnerDescripW(IntPtr objHandle, int newVal);

		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkXmpU_uncommonOptionsW(IntPtr objHandle);

		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkXmpU_putUncommonOptionsW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newVal);

		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmpU_getVerboseLoggingW(IntPtr objHandle);

		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkXmpU_putVerboseLoggingW(IntPtr objHandle, int newVal);

		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkXmpU_versionW(IntPtr objHandle);

		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmpU_AddArrayW(IntPtr objHandle, IntPtr xml, [MarshalAs(UnmanagedType.LPWStr)] string arrType, [MarshalAs(UnmanagedType.LPWStr)] string propName, IntPtr values);

		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkXmpU_AddNsMappingW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string ns, [MarshalAs(UnmanagedType.LPWStr)] string uri);

		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmpU_AddSimpleIntW(IntPtr objHandle, IntPtr iXml, [MarshalAs(UnmanagedType.LPWStr)] string propName, int propVal);

		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmpU_AddSimpleStrW(IntPtr objHandle, IntPtr iXml, [MarshalAs(UnmanagedType.LPWStr)] string propName, [MarshalAs(UnmanagedType.LPWStr)] string propVal);

		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmpU_AddStructPropW(IntPtr objHandle, IntPtr iChilkatXml, [MarshalAs(UnmanagedType.LPWStr)] string structName, [MarshalAs(UnmanagedType.LPWStr)] string propName, [MarshalAs(UnmanagedType.LPWStr)] string propValue);

		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmpU_AppendW(IntPtr objHandle, IntPtr iXml);

		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkXmpU_GetArrayW(IntPtr objHandle, IntPtr iXml, [MarshalAs(UnmanagedType.LPWStr)] string propName);

		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkXmpU_GetEmbeddedW(IntPtr objHandle, int index);

		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkXmpU_GetPropertyW(IntPtr objHandle, IntPtr iXml, [MarshalAs(UnmanagedType.LPWStr)] string propName);

		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmpU_GetSimpleIntW(IntPtr objHandle, IntPtr iXml, [MarshalAs(UnmanagedType.LPWStr)] string propName);

		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkXmpU_getSimpleStrW(IntPtr objHandle, IntPtr iXml, [MarshalAs(UnmanagedType.LPWStr)] string propName);

		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkXmpU_GetStructPropNamesW(IntPtr objHandle, IntPtr iXml, [MarshalAs(UnmanagedType.LPWStr)] string structName);

		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkXmpU_getStructValueW(IntPtr objHandle, IntPtr iXml, [MarshalAs(UnmanagedType.LPWStr)] string structName, [MarshalAs(UnmanagedType.LPWStr)] string propName);

		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmpU_LoadAppFileW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string filename);

		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmpU_LoadFromBufferW(IntPtr objHandle, IntPtr fileData, [MarshalAs(UnmanagedType.LPWStr)] string ext);

		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkXmpU_NewXmpW(IntPtr objHandle);

		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmpU_RemoveAllEmbeddedW(IntPtr objHandle);

		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmpU_RemoveArrayW(IntPtr objHandle, IntPtr iXml, [MarshalAs(UnmanagedType.LPWStr)] string propName);

		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmpU_RemoveEmbeddedW(IntPtr objHandle, int index);

		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkXmpU_RemoveNsMappingW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string ns);

		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmpU_RemoveSimpleW(IntPtr objHandle, IntPtr iXml, [MarshalAs(UnmanagedType.LPWStr)] string propName);

		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmpU_RemoveStructW(IntPtr objHandle, IntPtr iXml, [MarshalAs(UnmanagedType.LPWStr)] string structName);

		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmpU_RemoveStructPropW(IntPtr objHandle, IntPtr iXml, [MarshalAs(UnmanagedType.LPWStr)] string structName, [MarshalAs(UnmanagedType.LPWStr)] string propName);

		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmpU_SaveAppFileW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string filename);

		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmpU_SaveLastErrorW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string path);

		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmpU_SaveToBufferW(IntPtr objHandle, IntPtr pRetVal);

		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmpU_UnlockComponentW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string unlockCode);

		#else
		// NOT __MonoCS__
			#if !UNITY_METRO
		[DllImport("chilkat", CharSet = CharSet.Unicode)]
			#else
		[DllImport ("chilkat.dll", CharSet = CharSet.Unicode)]
			#endif
		private static extern IntPtr CkXmpU_CreateW();

		#if !UNITY_METRO
		[DllImport("chilkat", CharSet = CharSet.Unicode)]
			#else
		[DllImport ("chilkat.dll", CharSet = CharSet.Unicode)]
			#endif
		private static extern void CkXmpU_DisposeW(IntPtr objHandle);

		

		#if !UNITY_METRO
		[DllImport("chilkat", CharSet = CharSet.Unicode)]
			#else
		[DllImport ("chilkat.dll", CharSet = CharSet.Unicode)]
			#endif
		private static extern IntPtr CkXmpU_debugLogFilePathW(IntPtr objHandle);


		#if !UNITY_METRO
		[DllImport("chilkat", CharSet = CharSet.Unicode)]
			#else
		[DllImport ("chilkat.dll", CharSet = CharSet.Unicode)]
			#endif
		private static extern void CkXmpU_putDebugLogFilePathW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newVal);


		#if !UNITY_METRO
		[DllImport("chilkat", CharSet = CharSet.Unicode)]
			#else
		[DllImport ("chilkat.dll", CharSet = CharSet.Unicode)]
			#endif
		private static extern IntPtr CkXmpU_lastErrorHtmlW(IntPtr objHandle);


		#if !UNITY_METRO
		[DllImport("chilkat", CharSet = CharSet.Unicode)]
			#else
		[DllImport ("chilkat.dll", CharSet = CharSet.Unicode)]
			#endif
		private static extern IntPtr CkXmpU_lastErrorTextW(IntPtr objHandle);


		#if !UNITY_METRO
		[DllImport("chilkat", CharSet = CharSet.Unicode)]
			#else
		[DllImport ("chilkat.dll", CharSet = CharSet.Unicode)]
			#endif
		private static extern IntPtr CkXmpU_lastErrorXmlW(IntPtr objHandle);


		#if !UNITY_METRO
		[DllImport("chilkat", CharSet = CharSet.Unicode)]
			#else
		[DllImport ("chilkat.dll", CharSet = CharSet.Unicode)]
			#endif
		private static extern int CkXmpU_getLastMethodSuccessW(IntPtr objHandle);


		#if !UNITY_METRO
		[DllImport("chilkat", CharSet = CharSet.Unicode)]
			#else
		[DllImport ("chilkat.dll", CharSet = CharSet.Unicode)]
			#endif
		private static extern void CkXmpU_putLastMethodSuccessW(IntPtr objHandle, int newVal);


		#if !UNITY_METRO
		[DllImport("chilkat", CharSet = CharSet.Unicode)]
			#else
		[DllImport ("chilkat.dll", CharSet = CharSet.Unicode)]
			#endif
		private static extern int CkXmpU_getNumEmbeddedW(IntPtr objHandle);


		#if !UNITY_METRO
		[DllImport("chilkat", CharSet = CharSet.Unicode)]
			#else
		[DllImport ("chilkat.dll", CharSet = CharSet.Unicode)]
			#endif
		private static extern int CkXmpU_getStructInnerDescripW(IntPtr objHandle);


		#if !UNITY_METRO
		[DllImport("chilkat", CharSet = CharSet.Unicode)]
			#else
		[DllImport ("chilkat.dll", CharSet = CharSet.Unicode)]
			#endif
		private static extern void CkXmpU_putStructInnerDescripW(IntPtr objHandle, int newVal);


		#if !UNITY_METRO
		[DllImport("chilkat", CharSet = CharSet.Unicode)]
			#else
		[DllImport ("chilkat.dll", CharSet = CharSet.Unicode)]
			#endif
		private static extern IntPtr CkXmpU_uncommonOptionsW(IntPtr objHandle);


		#if !UNITY_METRO
		[DllImport("chilkat", CharSet = CharSet.Unicode)]
			#else
		[DllImport ("chilkat.dll", CharSet = CharSet.Unicode)]
			#endif
		private static extern void CkXmpU_putUncommonOptionsW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newVal);


		#if !UNITY_METRO
		[DllImport("chilkat", CharSet = CharSet.Unicode)]
			#else
		[DllImport ("chilkat.dll", CharSet = CharSet.Unicode)]
			#endif
		private static extern int CkXmpU_getVerboseLoggingW(IntPtr objHandle);


		#if !UNITY_METRO
		[DllImport("chilkat", CharSet = CharSet.Unicode)]
			#else
		[DllImport ("chilkat.dll", CharSet = CharSet.Unicode)]
			#endif
		private static extern void CkXmpU_putVerboseLoggingW(IntPtr objHandle, int newVal);


		#if !UNITY_METRO
		[DllImport("chilkat", CharSet = CharSet.Unicode)]
			#else
		[DllImport ("chilkat.dll", CharSet = CharSet.Unicode)]
			#endif
		private static extern IntPtr CkXmpU_versionW(IntPtr objHandle);

		

		#if !UNITY_METRO
		[DllImport("chilkat", CharSet = CharSet.Unicode)]
			#else
		[DllImport ("chilkat.dll", CharSet = CharSet.Unicode)]
			#endif
		private static extern int CkXmpU_AddArrayW(IntPtr objHandle, IntPtr xml, [MarshalAs(UnmanagedType.LPWStr)] string arrType, [MarshalAs(UnmanagedType.LPWStr)] string propName, IntPtr values);


		#if !UNITY_METRO
		[DllImport("chilkat", CharSet = CharSet.Unicode)]
			#else
		[DllImport ("chilkat.dll", CharSet = CharSet.Unicode)]
			#endif
		private static extern void CkXmpU_AddNsMappingW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string ns, [MarshalAs(UnmanagedType.LPWStr)] string uri);


		#if !UNITY_METRO
		[DllImport("chilkat", CharSet = CharSet.Unicode)]
			#else
		[DllImport ("chilkat.dll", CharSet = CharSet.Unicode)]
			#endif
		private static extern int CkXmpU_AddSimpleIntW(IntPtr objHandle, IntPtr iXml, [MarshalAs(UnmanagedType.LPWStr)] string propName, int propVal);


		#if !UNITY_METRO
		[DllImport("chilkat", CharSet = CharSet.Unicode)]
			#else
		[DllImport ("chilkat.dll", CharSet = CharSet.Unicode)]
			#endif
		private static extern int CkXmpU_AddSimpleStrW(IntPtr objHandle, IntPtr iXml, [MarshalAs(UnmanagedType.LPWStr)] string propName, [MarshalAs(UnmanagedType.LPWStr)] string propVal);


		#if !UNITY_METRO
		[DllImport("chilkat", CharSet = CharSet.Unicode)]
			#else
		[DllImport ("chilkat.dll", CharSet = CharSet.Unicode)]
			#endif
		private static extern int CkXmpU_AddStructPropW(IntPtr objHandle, IntPtr iChilkatXml, [MarshalAs(UnmanagedType.LPWStr)] string structName, [MarshalAs(UnmanagedType.LPWStr)] string propName, [MarshalAs(UnmanagedType.LPWStr)] string propValue);


		#if !UNITY_METRO
		[DllImport("chilkat", CharSet = CharSet.Unicode)]
			#else
		[DllImport ("chilkat.dll", CharSet = CharSet.Unicode)]
			#endif
		private static extern int CkXmpU_AppendW(IntPtr objHandle, IntPtr iXml);


		#if !UNITY_METRO
		[DllImport("chilkat", CharSet = CharSet.Unicode)]
			#else
		[DllImport ("chilkat.dll", CharSet = CharSet.Unicode)]
			#endif
		private static extern IntPtr CkXmpU_GetArrayW(IntPtr objHandle, IntPtr iXml, [MarshalAs(UnmanagedType.LPWStr)] string propName);


		#if !UNITY_METRO
		[DllImport("chilkat", CharSet = CharSet.Unicode)]
			#else
		[DllImport ("chilkat.dll", CharSet = CharSet.Unicode)]
			#endif
		private static extern IntPtr CkXmpU_GetEmbeddedW(IntPtr objHandle, int index);


		#if !UNITY_METRO
		[DllImport("chilkat", CharSet = CharSet.Unicode)]
			#else
		[DllImport ("chilkat.dll", CharSet = CharSet.Unicode)]
			#endif
		private static extern IntPtr CkXmpU_GetPropertyW(IntPtr objHandle, IntPtr iXml, [MarshalAs(UnmanagedType.LPWStr)] string propName);


		#if !UNITY_METRO
		[DllImport("chilkat", CharSet = CharSet.Unicode)]
			#else
		[DllImport ("chilkat.dll", CharSet = CharSet.Unicode)]
			#endif
		private static extern int CkXmpU_GetSimpleIntW(IntPtr objHandle, IntPtr iXml, [MarshalAs(UnmanagedType.LPWStr)] string propName);


		#if !UNITY_METRO
		[DllImport("chilkat", CharSet = CharSet.Unicode)]
			#else
		[DllImport ("chilkat.dll", CharSet = CharSet.Unicode)]
			#endif
		private static extern IntPtr CkXmpU_getSimpleStrW(IntPtr objHandle, IntPtr iXml, [MarshalAs(UnmanagedType.LPWStr)] string propName);


		#if !UNITY_METRO
		[DllImport("chilkat", CharSet = CharSet.Unicode)]
			#else
		[DllImport ("chilkat.dll", CharSet = CharSet.Unicode)]
			#endif
		private static extern IntPtr CkXmpU_GetStructPropNamesW(IntPtr objHandle, IntPtr iXml, [MarshalAs(UnmanagedType.LPWStr)] string structName);


		#if !UNITY_METRO
		[DllImport("chilkat", CharSet = CharSet.Unicode)]
			#else
		[DllImport ("chilkat.dll", CharSet = CharSet.Unicode)]
			#endif
		private static extern IntPtr CkXmpU_getStructValueW(IntPtr objHandle, IntPtr iXml, [MarshalAs(UnmanagedType.LPWStr)] string structName, [MarshalAs(UnmanagedType.LPWStr)] string propName);


		#if !UNITY_METRO
		[DllImport("chilkat", CharSet = CharSet.Unicode)]
			#else
		[DllImport ("chilkat.dll", CharSet = CharSet.Unicode)]
			#endif
		private static extern int CkXmpU_LoadAppFileW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string filename);


		#if !UNITY_METRO
		[DllImport("chilkat", CharSet = CharSet.Unicode)]
			#else
		[DllImport ("chilkat.dll", CharSet = CharSet.Unicode)]
			#endif
		private static extern int CkXmpU_LoadFromBufferW(IntPtr objHandle, IntPtr fileData, [MarshalAs(UnmanagedType.LPWStr)] string ext);


		#if !UNITY_METRO
		[DllImport("chilkat", CharSet = CharSet.Unicode)]
			#else
		[DllImport ("chilkat.dll", CharSet = CharSet.Unicode)]
			#endif
		private static extern IntPtr CkXmpU_NewXmpW(IntPtr objHandle);


		#if !UNITY_METRO
		[DllImport("chilkat", CharSet = CharSet.Unicode)]
			#else
		[DllImport ("chilkat.dll", CharSet = CharSet.Unicode)]
			#endif
		private static extern int CkXmpU_RemoveAllEmbeddedW(IntPtr objHandle);


		#if !UNITY_METRO
		[DllImport("chilkat", CharSet = CharSet.Unicode)]
			#else
		[DllImport ("chilkat.dll", CharSet = CharSet.Unicode)]
			#endif
		private static extern int CkXmpU_RemoveArrayW(IntPtr objHandle, IntPtr iXml, [MarshalAs(UnmanagedType.LPWStr)] string propName);


		#if !UNITY_METRO
		[DllImport("chilkat", CharSet = CharSet.Unicode)]
			#else
		[DllImport ("chilkat.dll", CharSet = CharSet.Unicode)]
			#endif
		private static extern int CkXmpU_RemoveEmbeddedW(IntPtr objHandle, int index);


		#if !UNITY_METRO
		[DllImport("chilkat", CharSet = CharSet.Unicode)]
			#else
		[DllImport ("chilkat.dll", CharSet = CharSet.Unicode)]
			#endif
		private static extern void CkXmpU_RemoveNsMappingW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string ns);


		#if !UNITY_METRO
		[DllImport("chilkat", CharSet = CharSet.Unicode)]
			#else
		[DllImport ("chilkat.dll", CharSet = CharSet.Unicode)]
			#endif
		private static extern int CkXmpU_RemoveSimpleW(IntPtr objHandle, IntPtr iXml, [MarshalAs(UnmanagedType.LPWStr)] string propName);


		#if !UNITY_METRO
		[DllImport("chilkat", CharSet = CharSet.Unicode)]
			#else
		[DllImport ("chilkat.dll", CharSet = CharSet.Unicode)]
			#endif
		private static extern int CkXmpU_RemoveStructW(IntPtr objHandle, IntPtr iXml, [MarshalAs(UnmanagedType.LPWStr)] string structName);


		#if !UNITY_METRO
		[DllImport("chilkat", CharSet = CharSet.Unicode)]
			#else
		[DllImport ("chilkat.dll", CharSet = CharSet.Unicode)]
			#endif
		private static extern int CkXmpU_RemoveStructPropW(IntPtr objHandle, IntPtr iXml, [MarshalAs(UnmanagedType.LPWStr)] string structName, [MarshalAs(UnmanagedType.LPWStr)] string propName);


		#if !UNITY_METRO
		[DllImport("chilkat", CharSet = CharSet.Unicode)]
			#else
		[DllImport ("chilkat.dll", CharSet = CharSet.Unicode)]
			#endif
		private static extern int CkXmpU_SaveAppFileW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string filename);


		#if !UNITY_METRO
		[DllImport("chilkat", CharSet = CharSet.Unicode)]
			#else
		[DllImport ("chilkat.dll", CharSet = CharSet.Unicode)]
			#endif
		private static extern int CkXmpU_SaveLastErrorW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string path);


		#if !UNITY_METRO
		[DllImport("chilkat", CharSet = CharSet.Unicode)]
			#else
		[DllImport ("chilkat.dll", CharSet = CharSet.Unicode)]
			#endif
		private static extern int CkXmpU_SaveToBufferW(IntPtr objHandle, IntPtr pRetVal);


		#if !UNITY_METRO
		[DllImport("chilkat", CharSet = CharSet.Unicode)]
			#else
		[DllImport ("chilkat.dll", CharSet = CharSet.Unicode)]
			#endif
		private static extern int CkXmpU_UnlockComponentW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string unlockCode);
		#endif



		#endregion

				// C# constructor creates a new internal instance.
		public Xmp()
		{
			m_pObj = CkXmpU_CreateW();
			m_needDisposal = true;
		}

		// Constructor used when C++ returns an object reference.
		public Xmp(IntPtr p)
		{
			m_pObj = p;
			m_needDisposal = true;
		}

		protected override void disposeUnmanaged()
		{
			// If m_needDisposal = true, it means this C# object owns the underlying
			// C++ object and must dispose of it..
			if (m_needDisposal) {
				m_needDisposal = false;
				IntPtr tmp = m_pObj;
				m_pObj = IntPtr.Zero;
				CkXmpU_DisposeW(tmp);
			}
		}

		~Xmp()
		{
			disposeUnmanaged();

		}
		/// <summary>
		/// Returns the internal pointer to the underlying C++ object.
		/// </summary>
		public System.IntPtr getImpl()
		{
			return m_pObj;
		}
		public string DebugLogFilePath  {
			get { 
				return ckFromUni(CkXmpU_debugLogFilePathW(m_pObj));

			}
			set { 
				CkXmpU_putDebugLogFilePathW(m_pObj,value);



			} 
		}
		public string LastErrorHtml  {
			get { 
				return ckFromUni(CkXmpU_lastErrorHtmlW(m_pObj));

			}
		}
		public string LastErrorText  {
			get { 
				return ckFromUni(CkXmpU_lastErrorTextW(m_pObj));

			}
		}
		public string LastErrorXml  {
			get { 
				return ckFromUni(CkXmpU_lastErrorXmlW(m_pObj));

			}
		}
		public bool LastMethodSuccess  {
			get { 
				if (CkXmpU_getLastMethodSuccessW(m_pObj) == 0) {
					return false;
				} else {
					return true;
				}

			}
			set { 
				CkXmpU_putLastMethodSuccessW(m_pObj, value ? 1 : 0);



			} 
		}
		public int NumEmbedded  {
			get { 
				return CkXmpU_getNumEmbeddedW(m_pObj);

			}
		}
		public bool StructInnerDescrip  {
			get { 
				if (CkXmpU_getStructInnerDescripW(m_pObj) == 0) {
					return false;
				} else {
					return true;
				}

			}
			set { 
				CkXmpU_putStructInnerDescripW(m_pObj, value ? 1 : 0);



			} 
		}
		public string UncommonOptions  {
			get { 
				return ckFromUni(CkXmpU_uncommonOptionsW(m_pObj));

			}
			set { 
				CkXmpU_putUncommonOptionsW(m_pObj,value);



			} 
		}
		public bool VerboseLogging  {
			get { 
				if (CkXmpU_getVerboseLoggingW(m_pObj) == 0) {
					return false;
				} else {
					return true;
				}

			}
			set { 
				CkXmpU_putVerboseLoggingW(m_pObj, value ? 1 : 0);



			} 
		}
		public string Version  {
			get { 
				return ckFromUni(CkXmpU_versionW(m_pObj));

			}
		}
		public bool AddArray(Chilkat.Xml xml, string arrType, string propName, Chilkat.StringArray values) {
			if (CkXmpU_AddArrayW(m_pObj, (xml == null) ? IntPtr.Zero : xml.getImpl(), arrType, propName, (values == null) ? IntPtr.Zero : values.getImpl()) != 0) {
				return true;
			} else {
				return false;
			}

		}

		public void AddNsMapping(string ns, string uri) {
			CkXmpU_AddNsMappingW(m_pObj, ns, uri);
		}
		public bool AddSimpleInt(Chilkat.Xml iXml, string propName, int propVal) {
			if (CkXmpU_AddSimpleIntW(m_pObj, (iXml == null) ? IntPtr.Zero : iXml.getImpl(), propName, propVal) != 0) {
				return true;
			} else {
				return false;
			}

		}
		public bool AddSimpleStr(Chilkat.Xml iXml, string propName, string propVal) {
			if (CkXmpU_AddSimpleStrW(m_pObj, (iXml == null) ? IntPtr.Zero : iXml.getImpl(), propName, propVal) != 0) {
				return true;
			} else {
				return false;
			}

		}
		public bool AddStructProp(Chilkat.Xml iChilkatXml, string structName, string propName, string propValue) {
			if (CkXmpU_AddStructPropW(m_pObj, (iChilkatXml == null) ? IntPtr.Zero : iChilkatXml.getImpl(), structName, propName, propValue) != 0) {
				return true;
			} else {
				return false;
			}

		}
		public bool Append(Chilkat.Xml iXml) {
			if (CkXmpU_AppendW(m_pObj, (iXml == null) ? IntPtr.Zero : iXml.getImpl()) != 0) {
				return true;
			} else {
				return false;
			}

		}
		public Chilkat.StringArray GetArray(Chilkat.Xml iXml, string propName) {
			IntPtr tmp = CkXmpU_GetArrayW(m_pObj, (iXml == null) ? IntPtr.Zero : iXml.getImpl(), propName);
			if (tmp == IntPtr.Zero) {
				return null;
			}

			Chilkat.StringArray obj = new Chilkat.StringArray(tmp);
			return obj;

		}
		public Chilkat.Xml GetEmbedded(int index) {
			IntPtr tmp = CkXmpU_GetEmbeddedW(m_pObj, index);
			if (tmp == IntPtr.Zero) {
				return null;
			}

			Chilkat.Xml obj = new Chilkat.Xml(tmp);
			return obj;

		}
		public Chilkat.Xml GetProperty(Chilkat.Xml iXml, string propName) {
			IntPtr tmp = CkXmpU_GetPropertyW(m_pObj, (iXml == null) ? IntPtr.Zero : iXml.getImpl(), propName);
			if (tmp == IntPtr.Zero) {
				return null;
			}

			Chilkat.Xml obj = new Chilkat.Xml(tmp);
			return obj;

		}
		public int GetSimpleInt(Chilkat.Xml iXml, string propName) {
			return CkXmpU_GetSimpleIntW(m_pObj, (iXml == null) ? IntPtr.Zero : iXml.getImpl(), propName);

		}
		public string GetSimpleStr(Chilkat.Xml iXml, string propName) {
			IntPtr tmp = CkXmpU_getSimpleStrW(m_pObj, (iXml == null) ? IntPtr.Zero : iXml.getImpl(), propName);
			return ckFromUni(tmp);

		}
		public Chilkat.StringArray GetStructPropNames(Chilkat.Xml iXml, string structName) {
			IntPtr tmp = CkXmpU_GetStructPropNamesW(m_pObj, (iXml == null) ? IntPtr.Zero : iXml.getImpl(), structName);
			if (tmp == IntPtr.Zero) {
				return null;
			}

			Chilkat.StringArray obj = new Chilkat.StringArray(tmp);
			return obj;

		}
		public string GetStructValue(Chilkat.Xml iXml, string structName, string propName) {
			IntPtr tmp = CkXmpU_getStructValueW(m_pObj, (iXml == null) ? IntPtr.Zero : iXml.getImpl(), structName, propName);
			return ckFromUni(tmp);

		}
		public bool LoadAppFile(string filename) {
			if (CkXmpU_LoadAppFileW(m_pObj, filename) != 0) {
				return true;
			} else {
				return false;
			}

		}
		public bool LoadFromBuffer(byte[] fileData, string ext) {
			IntPtr bd_fileData = newCkByteData();
			IntPtr pFileDataBytes = ckFromBytes(fileData,bd_fileData);

			int tmp = CkXmpU_LoadFromBufferW(m_pObj, bd_fileData, ext);
			if (pFileDataBytes != IntPtr.Zero) {Marshal.FreeHGlobal(pFileDataBytes);}
			disposeCkByteData(bd_fileData);
			if (tmp != 0) {
				return true;
			} else {
				return false;
			}

		}
		public Chilkat.Xml NewXmp() {
			IntPtr tmp = CkXmpU_NewXmpW(m_pObj);
			if (tmp == IntPtr.Zero) {
				return null;
			}

			Chilkat.Xml obj = new Chilkat.Xml(tmp);
			return obj;

		}
		public bool RemoveAllEmbedded() {
			if (CkXmpU_RemoveAllEmbeddedW(m_pObj) != 0) {
				return true;
			} else {
				return false;
			}

		}
		public bool RemoveArray(Chilkat.Xml iXml, string propName) {
			if (CkXmpU_RemoveArrayW(m_pObj, (iXml == null) ? IntPtr.Zero : iXml.getImpl(), propName) != 0) {
				return true;
			} else {
				return false;
			}

		}

		public void RemoveNsMapping(string ns) {
			CkXmpU_RemoveNsMappingW(m_pObj, ns);
		}
		public bool RemoveSimple(Chilkat.Xml iXml, string propName) {
			if (CkXmpU_RemoveSimpleW(m_pObj, (iXml == null) ? IntPtr.Zero : iXml.getImpl(), propName) != 0) {
				return true;
			} else {
				return false;
			}

		}
		public bool RemoveStruct(Chilkat.Xml iXml, string structName) {
			if (CkXmpU_RemoveStructW(m_pObj, (iXml == null) ? IntPtr.Zero : iXml.getImpl(), structName) != 0) {
				return true;
			} else {
				return false;
			}

		}
		public bool RemoveStructProp(Chilkat.Xml iXml, string structName, string propName) {
			if (CkXmpU_RemoveStructPropW(m_pObj, (iXml == null) ? IntPtr.Zero : iXml.getImpl(), structName, propName) != 0) {
				return true;
			} else {
				return false;
			}

		}
		public bool SaveAppFile(string filename) {
			if (CkXmpU_SaveAppFileW(m_pObj, filename) != 0) {
				return true;
			} else {
				return false;
			}

		}
		public bool SaveLastError(string path) {
			if (CkXmpU_SaveLastErrorW(m_pObj, path) != 0) {
				return true;
			} else {
				return false;
			}

		}
		public byte[] SaveToBuffer() {
			IntPtr outBytes = newCkByteData();
			CkXmpU_SaveToBufferW(m_pObj, outBytes);
			byte[] resultBytes = ckToBytes(outBytes);
			disposeCkByteData(outBytes);
			return resultBytes;
		}
		public bool UnlockComponent(string unlockCode) {
			if (CkXmpU_UnlockComponentW(m_pObj, unlockCode) != 0) {
				return true;
			} else {
				return false;
			}

		}
	}
	}
