using System;
using System.Runtime.InteropServices;

namespace Chilkat {

	/// <summary>
	/// Represents a PKCS10 Certificate Signing Request (CSR)
	/// </summary>
	public class Csr : CkObject
	{
		private IntPtr m_pObj;

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCsrU_CreateW();
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkCsrU_DisposeW(IntPtr handle);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCsrU_commonNameW(IntPtr objHandle);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkCsrU_putCommonNameW(IntPtr objHandle, string newVal);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCsrU_companyW(IntPtr objHandle);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkCsrU_putCompanyW(IntPtr objHandle, string newVal);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCsrU_companyDivisionW(IntPtr objHandle);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkCsrU_putCompanyDivisionW(IntPtr objHandle, string newVal);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCsrU_countryW(IntPtr objHandle);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkCsrU_putCountryW(IntPtr objHandle, string newVal);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCsrU_debugLogFilePathW(IntPtr objHandle);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkCsrU_putDebugLogFilePathW(IntPtr objHandle, string newVal);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCsrU_emailAddressW(IntPtr objHandle);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkCsrU_putEmailAddressW(IntPtr objHandle, string newVal);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCsrU_hashAlgorithmW(IntPtr objHandle);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkCsrU_putHashAlgorithmW(IntPtr objHandle, string newVal);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCsrU_lastErrorHtmlW(IntPtr objHandle);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCsrU_lastErrorTextW(IntPtr objHandle);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCsrU_lastErrorXmlW(IntPtr objHandle);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCsrU_getLastMethodSuccessW(IntPtr objHandle);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkCsrU_putLastMethodSuccessW(IntPtr objHandle, int newVal);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCsrU_localityW(IntPtr objHandle);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkCsrU_putLocalityW(IntPtr objHandle, string newVal);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCsrU_stateW(IntPtr objHandle);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkCsrU_putStateW(IntPtr objHandle, string newVal);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCsrU_getVerboseLoggingW(IntPtr objHandle);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkCsrU_putVerboseLoggingW(IntPtr objHandle, int newVal);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCsrU_versionW(IntPtr objHandle);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCsrU_GenCsrBdW(IntPtr objHandle, IntPtr privKey, IntPtr csrData);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCsrU_genCsrPemW(IntPtr objHandle, IntPtr privKey);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCsrU_GetPublicKeyW(IntPtr objHandle, IntPtr pubkey);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCsrU_getSubjectFieldW(IntPtr objHandle, string oid);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCsrU_LoadCsrPemW(IntPtr objHandle, string csrPemStr);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCsrU_SaveLastErrorW(IntPtr objHandle, string path);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCsrU_SetSubjectFieldW(IntPtr objHandle, string oid, string value, string asnType);

		private bool m_needDisposal = false;

		public Csr()
		{
			this.m_pObj = CkCsrU_CreateW();
			m_needDisposal = true;
		}

		public Csr(System.IntPtr impl)
		{
			this.m_pObj = impl;
			m_needDisposal = true;
		}
#if !WINCE
		~Csr()
		{
			this.disposeUnmanaged();
		}
#endif

		protected override void disposeUnmanaged()
		{
			if (m_needDisposal) {
				m_needDisposal = false;
				IntPtr tmp = this.m_pObj;
				this.m_pObj = System.IntPtr.Zero;
				CkCsrU_DisposeW(tmp);
			}
		}

		public System.IntPtr getImpl()
		{
			return this.m_pObj;
		}

		/// <summary>
		/// The common name.
		/// </summary>
		public string CommonName {
			get { return ckFromUni(CkCsrU_commonNameW(m_pObj)); }
			set { CkCsrU_putCommonNameW(m_pObj, value); }
		}


		/// <summary>
		/// The company.
		/// </summary>
		public string Company {
			get { return ckFromUni(CkCsrU_companyW(m_pObj)); }
			set { CkCsrU_putCompanyW(m_pObj, value); }
		}


		/// <summary>
		/// The company division.
		/// </summary>
		public string CompanyDivision {
			get { return ckFromUni(CkCsrU_companyDivisionW(m_pObj)); }
			set { CkCsrU_putCompanyDivisionW(m_pObj, value); }
		}


		/// <summary>
		/// The country.
		/// </summary>
		public string Country {
			get { return ckFromUni(CkCsrU_countryW(m_pObj)); }
			set { CkCsrU_putCountryW(m_pObj, value); }
		}


		/// <summary>
		/// Intended for internal debugging only. Not for setting by end-users.
		/// </summary>
		public string DebugLogFilePath {
			get { return ckFromUni(CkCsrU_debugLogFilePathW(m_pObj)); }
			set { CkCsrU_putDebugLogFilePathW(m_pObj, value); }
		}


		/// <summary>
		/// The email address.
		/// </summary>
		public string EmailAddress {
			get { return ckFromUni(CkCsrU_emailAddressW(m_pObj)); }
			set { CkCsrU_putEmailAddressW(m_pObj, value); }
		}


		/// <summary>
		/// The hash algorithm.
		/// </summary>
		public string HashAlgorithm {
			get { return ckFromUni(CkCsrU_hashAlgorithmW(m_pObj)); }
			set { CkCsrU_putHashAlgorithmW(m_pObj, value); }
		}


		/// <summary>
		/// Provides verbose information about the last method call if a method call failed.
		/// </summary>
		public string LastErrorHtml {
			get { return ckFromUni(CkCsrU_lastErrorHtmlW(m_pObj)); }
		}


		/// <summary>
		/// Provides verbose information about the last method call if a method call failed.
		/// </summary>
		public string LastErrorText {
			get { return ckFromUni(CkCsrU_lastErrorTextW(m_pObj)); }
		}


		/// <summary>
		/// Provides verbose information about the last method call if a method call failed.
		/// </summary>
		public string LastErrorXml {
			get { return ckFromUni(CkCsrU_lastErrorXmlW(m_pObj)); }
		}


		/// <summary>
		/// Indicates the success or failure of the most recently invoked method.
		/// </summary>
		public bool LastMethodSuccess {
			get { return CkCsrU_getLastMethodSuccessW(m_pObj) != 0; }
			set { CkCsrU_putLastMethodSuccessW(m_pObj, value ? 1 : 0); }
		}


		/// <summary>
		/// The locality.
		/// </summary>
		public string Locality {
			get { return ckFromUni(CkCsrU_localityW(m_pObj)); }
			set { CkCsrU_putLocalityW(m_pObj, value); }
		}


		/// <summary>
		/// The state.
		/// </summary>
		public string State {
			get { return ckFromUni(CkCsrU_stateW(m_pObj)); }
			set { CkCsrU_putStateW(m_pObj, value); }
		}


		/// <summary>
		/// If true, enables verbose logging.
		/// </summary>
		public bool VerboseLogging {
			get { return CkCsrU_getVerboseLoggingW(m_pObj) != 0; }
			set { CkCsrU_putVerboseLoggingW(m_pObj, value ? 1 : 0); }
		}


		/// <summary>
		/// Version of the component/library.
		/// </summary>
		public string Version {
			get { return ckFromUni(CkCsrU_versionW(m_pObj)); }
		}



		/// <summary>
		/// Returns the certificate signing request in binary DER format.
		/// </summary>
		/// <param name="privKey">The private key</param>
		/// <param name="csrData">The returned certificate signing request binary data in DER format.</param>
		/// <returns>true for success, false for failure</returns>
		public bool GenCsrBd(PrivateKey privKey, BinData csrData)
		{
			int retval = CkCsrU_GenCsrBdW(m_pObj, (privKey == null) ? System.IntPtr.Zero : privKey.getImpl(), (csrData == null) ? System.IntPtr.Zero : csrData.getImpl());
			return (retval != 0);
		}



		/// <summary>
		/// Returns the certificate signing request in PEM format.
		/// </summary>
		/// <param name="privKey">The private key</param>
		/// <returns>Returns null on failure</returns>
		public string GenCsrPem(PrivateKey privKey)
		{
			IntPtr ptr1 = CkCsrU_genCsrPemW(m_pObj, (privKey == null) ? System.IntPtr.Zero : privKey.getImpl());
			return ckFromUni(ptr1);
		}



		/// <summary>
		/// Extracts the public key from the CSR.
		/// </summary>
		/// <param name="pubkey">An empty public key object that will be filled with the public key extracted from the certificate signing request.</param>
		/// <returns>true for success, false for failure</returns>
		public bool GetPublicKey(PublicKey pubkey)
		{
			int retval = CkCsrU_GetPublicKeyW(m_pObj, (pubkey == null) ? System.IntPtr.Zero : pubkey.getImpl());
			return (retval != 0);
		}



		/// <summary>
		/// Returns the value of one of the subject fields by OID.
		/// </summary>
		/// <param name="oid">An OID that specifies a field within the subject. For example the commonName is 2.5.4.3</param>
		/// <returns>Returns null on failure</returns>
		public string GetSubjectField(string oid)
		{
			IntPtr ptr1 = CkCsrU_getSubjectFieldW(m_pObj, oid);
			return ckFromUni(ptr1);
		}



		/// <summary>
		/// Load a CSR from a PEM-formatted string.
		/// </summary>
		/// <param name="csrPemStr">The PEM-formatted CSR.</param>
		/// <returns>true for success, false for failure</returns>
		public bool LoadCsrPem(string csrPemStr)
		{
			int retval = CkCsrU_LoadCsrPemW(m_pObj, csrPemStr);
			return (retval != 0);
		}



		/// <summary>
		/// Save the verbose information about the last method call to an XML file. Saves the value of the LastErrorXml property to an XML file. Returns true for success, false for failure.
		/// </summary>
		/// <param name="path">The path of the XML file to be written.</param>
		/// <returns>true for success, false for failure</returns>
		public bool SaveLastError(string path)
		{
			int retval = CkCsrU_SaveLastErrorW(m_pObj, path);
			return (retval != 0);
		}



		/// <summary>
		/// Sets the value of one of the subject fields by OID.
		/// </summary>
		/// <param name="oid">An OID that specifies a field within the subject. For example, the commonName OID is 2.5.4.3</param>
		/// <param name="value">The value to be set for the field.</param>
		/// <param name="asnType">Must be one of these: PrintableStr, UTF8String, or IA5Str</param>
		/// <returns>true for success, false for failure</returns>
		public bool SetSubjectField(string oid, string value, string asnType)
		{
			int retval = CkCsrU_SetSubjectFieldW(m_pObj, oid, value, asnType);
			return (retval != 0);
		}

	}
}
