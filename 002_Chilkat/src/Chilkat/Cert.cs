namespace Chilkat {
    using System;
    using System.Runtime.InteropServices;

	/// <summary>
	/// Represents an X509 public-key certificate.
	/// </summary>
	public class Cert : CkObject {
		private bool m_needDisposal;
		private IntPtr m_pObj;

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkCertU_CreateW")]
		static extern IntPtr CkCertU_CreateW();
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkCertU_DisposeW")]
		static extern void CkCertU_DisposeW(IntPtr handle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkCertU_authorityKeyIdW")]
		static extern IntPtr CkCertU_authorityKeyIdW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkCertU_getAvoidWindowsPkAccessW")]
		static extern int CkCertU_getAvoidWindowsPkAccessW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkCertU_putAvoidWindowsPkAccessW")]
		static extern void CkCertU_putAvoidWindowsPkAccessW(IntPtr objHandle, int newPropVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkCertU_getCertVersionW")]
		static extern int CkCertU_getCertVersionW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkCertU_cspNameW")]
		static extern IntPtr CkCertU_cspNameW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkCertU_debugLogFilePathW")]
		static extern IntPtr CkCertU_debugLogFilePathW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkCertU_putDebugLogFilePathW")]
		static extern void CkCertU_putDebugLogFilePathW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String newPropVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkCertU_getExpiredW")]
		static extern int CkCertU_getExpiredW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkCertU_getForClientAuthenticationW")]
		static extern int CkCertU_getForClientAuthenticationW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkCertU_getForCodeSigningW")]
		static extern int CkCertU_getForCodeSigningW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkCertU_getForSecureEmailW")]
		static extern int CkCertU_getForSecureEmailW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkCertU_getForServerAuthenticationW")]
		static extern int CkCertU_getForServerAuthenticationW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkCertU_getForTimeStampingW")]
		static extern int CkCertU_getForTimeStampingW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkCertU_getHasKeyContainerW")]
		static extern int CkCertU_getHasKeyContainerW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkCertU_getIntendedKeyUsageW")]
		static extern uint CkCertU_getIntendedKeyUsageW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkCertU_getIsRootW")]
		static extern int CkCertU_getIsRootW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkCertU_issuerCW")]
		static extern IntPtr CkCertU_issuerCW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkCertU_issuerCNW")]
		static extern IntPtr CkCertU_issuerCNW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkCertU_issuerDNW")]
		static extern IntPtr CkCertU_issuerDNW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkCertU_issuerEW")]
		static extern IntPtr CkCertU_issuerEW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkCertU_issuerLW")]
		static extern IntPtr CkCertU_issuerLW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkCertU_issuerOW")]
		static extern IntPtr CkCertU_issuerOW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkCertU_issuerOUW")]
		static extern IntPtr CkCertU_issuerOUW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkCertU_issuerSW")]
		static extern IntPtr CkCertU_issuerSW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkCertU_keyContainerNameW")]
		static extern IntPtr CkCertU_keyContainerNameW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkCertU_lastErrorHtmlW")]
		static extern IntPtr CkCertU_lastErrorHtmlW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkCertU_lastErrorTextW")]
		static extern IntPtr CkCertU_lastErrorTextW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkCertU_lastErrorXmlW")]
		static extern IntPtr CkCertU_lastErrorXmlW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkCertU_getLastMethodSuccessW")]
		static extern int CkCertU_getLastMethodSuccessW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkCertU_putLastMethodSuccessW")]
		static extern void CkCertU_putLastMethodSuccessW(IntPtr objHandle, int newPropVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkCertU_getMachineKeysetW")]
		static extern int CkCertU_getMachineKeysetW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkCertU_ocspUrlW")]
		static extern IntPtr CkCertU_ocspUrlW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkCertU_getPrivateKeyExportableW")]
		static extern int CkCertU_getPrivateKeyExportableW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkCertU_getRevokedW")]
		static extern int CkCertU_getRevokedW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkCertU_rfc822NameW")]
		static extern IntPtr CkCertU_rfc822NameW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkCertU_getSelfSignedW")]
		static extern int CkCertU_getSelfSignedW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkCertU_serialDecimalW")]
		static extern IntPtr CkCertU_serialDecimalW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkCertU_serialNumberW")]
		static extern IntPtr CkCertU_serialNumberW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkCertU_sha1ThumbprintW")]
		static extern IntPtr CkCertU_sha1ThumbprintW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkCertU_getSignatureVerifiedW")]
		static extern int CkCertU_getSignatureVerifiedW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkCertU_getSilentW")]
		static extern int CkCertU_getSilentW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkCertU_getSmartCardNoDialogW")]
		static extern int CkCertU_getSmartCardNoDialogW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkCertU_putSmartCardNoDialogW")]
		static extern void CkCertU_putSmartCardNoDialogW(IntPtr objHandle, int newPropVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkCertU_smartCardPinW")]
		static extern IntPtr CkCertU_smartCardPinW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkCertU_putSmartCardPinW")]
		static extern void CkCertU_putSmartCardPinW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String newPropVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkCertU_subjectCW")]
		static extern IntPtr CkCertU_subjectCW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkCertU_subjectCNW")]
		static extern IntPtr CkCertU_subjectCNW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkCertU_subjectDNW")]
		static extern IntPtr CkCertU_subjectDNW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkCertU_subjectEW")]
		static extern IntPtr CkCertU_subjectEW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkCertU_subjectKeyIdW")]
		static extern IntPtr CkCertU_subjectKeyIdW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkCertU_subjectLW")]
		static extern IntPtr CkCertU_subjectLW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkCertU_subjectOW")]
		static extern IntPtr CkCertU_subjectOW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkCertU_subjectOUW")]
		static extern IntPtr CkCertU_subjectOUW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkCertU_subjectSW")]
		static extern IntPtr CkCertU_subjectSW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkCertU_getTrustedRootW")]
		static extern int CkCertU_getTrustedRootW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkCertU_validFromStrW")]
		static extern IntPtr CkCertU_validFromStrW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkCertU_validToStrW")]
		static extern IntPtr CkCertU_validToStrW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkCertU_getVerboseLoggingW")]
		static extern int CkCertU_getVerboseLoggingW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkCertU_putVerboseLoggingW")]
		static extern void CkCertU_putVerboseLoggingW(IntPtr objHandle, int newPropVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkCertU_versionW")]
		static extern IntPtr CkCertU_versionW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkCertU_CheckRevokedW")]
		static extern int CkCertU_CheckRevokedW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkCertU_CheckSmartCardPinW")]
		static extern int CkCertU_CheckSmartCardPinW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkCertU_ExportCertDerW")]
		static extern int CkCertU_ExportCertDerW(IntPtr objHandle, IntPtr outBytes);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkCertU_ExportCertDerBdW")]
		static extern int CkCertU_ExportCertDerBdW(IntPtr objHandle, IntPtr cerData);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkCertU_ExportCertDerFileW")]
		static extern int CkCertU_ExportCertDerFileW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String path);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkCertU_exportCertPemW")]
		static extern IntPtr CkCertU_exportCertPemW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkCertU_ExportCertPemFileW")]
		static extern int CkCertU_ExportCertPemFileW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String path);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkCertU_exportCertXmlW")]
		static extern IntPtr CkCertU_exportCertXmlW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkCertU_ExportPrivateKeyW")]
		static extern IntPtr CkCertU_ExportPrivateKeyW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkCertU_ExportPublicKeyW")]
		static extern IntPtr CkCertU_ExportPublicKeyW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkCertU_ExportToPfxBdW")]
		static extern int CkCertU_ExportToPfxBdW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String password, int includeCertChain, IntPtr pfxData);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkCertU_ExportToPfxDataW")]
		static extern int CkCertU_ExportToPfxDataW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String password, int includeCertChain, IntPtr outBytes);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkCertU_ExportToPfxFileW")]
		static extern int CkCertU_ExportToPfxFileW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String pfxFilename, [MarshalAs(UnmanagedType.LPWStr)] String pfxPassword, int bIncludeCertChain);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkCertU_FindIssuerW")]
		static extern IntPtr CkCertU_FindIssuerW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkCertU_GetCertChainW")]
		static extern IntPtr CkCertU_GetCertChainW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkCertU_getEncodedW")]
		static extern IntPtr CkCertU_getEncodedW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkCertU_getExtensionAsXmlW")]
		static extern IntPtr CkCertU_getExtensionAsXmlW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String oid);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkCertU_getPrivateKeyPemW")]
		static extern IntPtr CkCertU_getPrivateKeyPemW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkCertU_getSpkiFingerprintW")]
		static extern IntPtr CkCertU_getSpkiFingerprintW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String hashAlg, [MarshalAs(UnmanagedType.LPWStr)] String encoding);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkCertU_GetValidFromDtW")]
		static extern IntPtr CkCertU_GetValidFromDtW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkCertU_GetValidToDtW")]
		static extern IntPtr CkCertU_GetValidToDtW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkCertU_hashOfW")]
		static extern IntPtr CkCertU_hashOfW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String part, [MarshalAs(UnmanagedType.LPWStr)] String hashAlg, [MarshalAs(UnmanagedType.LPWStr)] String encoding);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkCertU_HasPrivateKeyW")]
		static extern int CkCertU_HasPrivateKeyW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkCertU_LinkPrivateKeyW")]
		static extern int CkCertU_LinkPrivateKeyW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String keyContainerName, int bMachineKeyset, int bForSigning);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkCertU_LoadByCommonNameW")]
		static extern int CkCertU_LoadByCommonNameW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String cn);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkCertU_LoadByEmailAddressW")]
		static extern int CkCertU_LoadByEmailAddressW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String emailAddress);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkCertU_LoadByIssuerAndSerialNumberW")]
		static extern int CkCertU_LoadByIssuerAndSerialNumberW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String issuerCN, [MarshalAs(UnmanagedType.LPWStr)] String serialNumber);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkCertU_LoadFromBase64W")]
		static extern int CkCertU_LoadFromBase64W(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String encodedCert);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkCertU_LoadFromBdW")]
		static extern int CkCertU_LoadFromBdW(IntPtr objHandle, IntPtr certBytes);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkCertU_LoadFromBinaryW")]
		static extern int CkCertU_LoadFromBinaryW(IntPtr objHandle, IntPtr data);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkCertU_LoadFromFileW")]
		static extern int CkCertU_LoadFromFileW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String path);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkCertU_LoadFromSmartcardW")]
		static extern int CkCertU_LoadFromSmartcardW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String csp);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkCertU_LoadPemW")]
		static extern int CkCertU_LoadPemW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String strPem);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkCertU_LoadPfxBdW")]
		static extern int CkCertU_LoadPfxBdW(IntPtr objHandle, IntPtr pfxData, [MarshalAs(UnmanagedType.LPWStr)] String password);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkCertU_LoadPfxDataW")]
		static extern int CkCertU_LoadPfxDataW(IntPtr objHandle, IntPtr pfxData, [MarshalAs(UnmanagedType.LPWStr)] String password);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkCertU_LoadPfxFileW")]
		static extern int CkCertU_LoadPfxFileW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String pfxPath, [MarshalAs(UnmanagedType.LPWStr)] String password);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkCertU_LoadTaskResultW")]
		static extern int CkCertU_LoadTaskResultW(IntPtr objHandle, IntPtr task);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkCertU_PemFileToDerFileW")]
		static extern int CkCertU_PemFileToDerFileW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String fromPath, [MarshalAs(UnmanagedType.LPWStr)] String toPath);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkCertU_SaveLastErrorW")]
		static extern int CkCertU_SaveLastErrorW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String path);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkCertU_SaveToFileW")]
		static extern int CkCertU_SaveToFileW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String path);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkCertU_SetFromEncodedW")]
		static extern int CkCertU_SetFromEncodedW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String encodedCert);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkCertU_SetPrivateKeyW")]
		static extern int CkCertU_SetPrivateKeyW(IntPtr objHandle, IntPtr privKey);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkCertU_SetPrivateKeyPemW")]
		static extern int CkCertU_SetPrivateKeyPemW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String privKeyPem);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkCertU_UseCertVaultW")]
		static extern int CkCertU_UseCertVaultW(IntPtr objHandle, IntPtr vault);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkCertU_VerifySignatureW")]
		static extern int CkCertU_VerifySignatureW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkCertU_x509PKIPathv1W")]
		static extern IntPtr CkCertU_x509PKIPathv1W(IntPtr objHandle);

		/// <summary>
		/// Creates an instance of the Cert object.
		/// </summary>
		public Cert()
		{
			// The native object is created eagerly and owned by this instance; it is released only
			// through disposeUnmanaged, from Dispose or the finalizer.
			m_pObj = CkCertU_CreateW();
			m_needDisposal = true;
		}

		/// <summary>
		/// Wraps a native handle returned by another Chilkat call, such as FindIssuer. This object
		/// takes ownership and frees the handle when disposed, so the caller must not free it
		/// separately or hand it to a second wrapper.
		/// </summary>
		public Cert(IntPtr pObj)
		{
			m_pObj = pObj;
			m_needDisposal = true;
		}

		/// <summary>
		/// Called from CkObject.Dispose
		/// Note: This method may be called multiple times, so it must be capable
		/// of properly handling the case when the C++ object has already been deleted.
		/// </summary>
		protected override void disposeUnmanaged()
		{
			// The flag is cleared and m_pObj zeroed before CkCertU_DisposeW runs, so a second
			// call, whether from Dispose and then the finalizer or a repeated Dispose, finds
			// m_needDisposal false and never frees the same native object twice. After this every
			// member that passes m_pObj hands IntPtr.Zero to the native side.
			if (m_needDisposal) {
				m_needDisposal = false;
				// First save the raw pointer in a local variable, then set the member variable to zero
				// to ensure this method cannot be entered multiple times.
				IntPtr ptr = m_pObj;
				m_pObj = IntPtr.Zero;
				CkCertU_DisposeW(ptr);
			}
		}

		// C# destructor -> C++ destructor -> disposeUnmanaged
		~Cert()
		{
			disposeUnmanaged();
		}

		/// <summary>
		/// Provides access to the internal C++ implementation object.
		/// </summary>
		public IntPtr getImpl()
		{
			return m_pObj;
		}

		/// <summary>
		/// The authority key identifier of the certificate (if present).
		/// </summary>
		public String AuthorityKeyId
		{
			// String getters convert a native wide-string pointer with ckFromUni. Each access
			// makes a new native call, so reading values repeatedly re-queries the certificate
			// rather than using a cached value.
			get { return ckFromUni(CkCertU_authorityKeyIdW(m_pObj)); }
		}

		/// <summary>
		/// The certificate version.
		/// </summary>
		public Int32 CertVersion
		{
			get { return CkCertU_getCertVersionW(m_pObj); }
		}

		/// <summary>
		/// The path of the debug log file for this object.
		/// </summary>
		public String DebugLogFilePath
		{
			get { return ckFromUni(CkCertU_debugLogFilePathW(m_pObj)); }
			// The value is marshalled as a UTF-16 LPWStr for the duration of the call only; the
			// native object keeps its own copy of the setting.
			set { CkCertU_putDebugLogFilePathW(m_pObj, value); }
		}


		/// <summary>
		/// True if the certificate is expired, otherwise false.
		/// </summary>
		public Boolean Expired
		{
			// Native booleans come back as ints, and any non-zero value counts as true, not just
			// 1.
			get { return (CkCertU_getExpiredW(m_pObj) == 0) ? false : true; }
		}

		/// <summary>
		/// True if the intended usage of this certificate is for client authentication, otherwise
		/// false.
		/// </summary>
		public Boolean ForClientAuthentication
		{
			get { return (CkCertU_getForClientAuthenticationW(m_pObj) == 0) ? false : true; }
		}

		/// <summary>
		/// True if the intended usage of this certificate is for code signing, otherwise false.
		/// </summary>
		public Boolean ForCodeSigning
		{
			get { return (CkCertU_getForCodeSigningW(m_pObj) == 0) ? false : true; }
		}

		/// <summary>
		/// True if the intended usage of this certificate is for secure email, otherwise false.
		/// </summary>
		public Boolean ForSecureEmail
		{
			get { return (CkCertU_getForSecureEmailW(m_pObj) == 0) ? false : true; }
		}

		/// <summary>
		/// True if the intended usage of this certificate is for server authentication, otherwise
		/// false.
		/// </summary>
		public Boolean ForServerAuthentication
		{
			get { return (CkCertU_getForServerAuthenticationW(m_pObj) == 0) ? false : true; }
		}

		/// <summary>
		/// True if the intended usage of this certificate is for time stamping, otherwise false.
		/// </summary>
		public Boolean ForTimeStamping
		{
			get { return (CkCertU_getForTimeStampingW(m_pObj) == 0) ? false : true; }
		}

		/// <summary>
		/// The intended key usage of the private key, as a bit mask.
		/// </summary>
		public UInt32 IntendedKeyUsage
		{
			// Bit mask as returned by the native library; individual bits are tested by the caller
			// and not decoded here.
			get { return CkCertU_getIntendedKeyUsageW(m_pObj); }
		}

		/// <summary>
		/// True if the certificate if a root certificate, otherwise false.
		/// </summary>
		public Boolean IsRoot
		{
			get { return (CkCertU_getIsRootW(m_pObj) == 0) ? false : true; }
		}

		/// <summary>
		/// This and all other issuer-related properties come from the encoded IssuerDN property.
		/// This is the issuer's country-code part of the IssuerDN property.
		/// </summary>
		public String IssuerC
		{
			get { return ckFromUni(CkCertU_issuerCW(m_pObj)); }
		}

		/// <summary>
		/// The issuer's common name.
		/// </summary>
		public String IssuerCN
		{
			get { return ckFromUni(CkCertU_issuerCNW(m_pObj)); }
		}

		/// <summary>
		/// The entire (raw) issuerDN of this certificate, in the standard X509 string format.
		/// </summary>
		public String IssuerDN
		{
			get { return ckFromUni(CkCertU_issuerDNW(m_pObj)); }
		}

		/// <summary>
		/// The issuer's email address.
		/// </summary>
		public String IssuerE
		{
			get { return ckFromUni(CkCertU_issuerEW(m_pObj)); }
		}

		/// <summary>
		/// The issuer's locality (city or village).
		/// </summary>
		public String IssuerL
		{
			get { return ckFromUni(CkCertU_issuerLW(m_pObj)); }
		}

		/// <summary>
		/// The issuer's organization.
		/// </summary>
		public String IssuerO
		{
			get { return ckFromUni(CkCertU_issuerOW(m_pObj)); }
		}

		/// <summary>
		/// The issuer's organizational unit.
		/// </summary>
		public String IssuerOU
		{
			get { return ckFromUni(CkCertU_issuerOUW(m_pObj)); }
		}

		/// <summary>
		/// The issuer's state or province.
		/// </summary>
		public String IssuerS
		{
			get { return ckFromUni(CkCertU_issuerSW(m_pObj)); }
		}

		/// <summary>
		/// When an error occurs on a method or property call for any Chilkat object, additional information
		/// about the error can be obtained from this property. It is recommended that your application check
		/// the value of this property anytime a failure is reported. 
		/// </summary>
		public String LastErrorHtml
		{
			get { return ckFromUni(CkCertU_lastErrorHtmlW(m_pObj)); }
		}

		/// <summary>
		/// When an error occurs on a method or property call for any Chilkat object, additional information
		/// about the error can be obtained from this property. It is recommended that your application check
		/// the value of this property anytime a failure is reported. 
		/// </summary>
		public String LastErrorText
		{
			get { return ckFromUni(CkCertU_lastErrorTextW(m_pObj)); }
		}

		/// <summary>
		/// A log containing information about the steps performed in the last method call
		/// or property access. The information in the log depends on the setting of the 
		/// VerboseLogging property. The state of the VerboseLogging property
		/// is recorded in this log. The LastErrorText,
		/// LastErrorHtml, and LastErrorXml are aways logged
		/// in this log. By changing the setting of VerboseLogging from 0 to 1 and 
		/// re-trying the call that failed, more log information may be obtained for
		/// troubleshooting.
		/// </summary>
		public String LastErrorXml
		{
			get { return ckFromUni(CkCertU_lastErrorXmlW(m_pObj)); }
		}

		/// <summary>
		/// The native side keeps this flag per object. String getters and byte[] exports do not
		/// otherwise show failure, so it is read right after such a call, before another call on
		/// this object changes it.
		/// </summary>
		public Boolean LastMethodSuccess
		{
			get { return (CkCertU_getLastMethodSuccessW(m_pObj) == 0) ? false : true; }
			// Converted to 1 or 0 because the native setter takes an int.
			set { CkCertU_putLastMethodSuccessW(m_pObj, value ? 1 : 0); }
		}

		/// <summary>
		/// The OCSP URL of the certificate (if present).
		/// </summary>
		public String OcspUrl
		{
			get { return ckFromUni(CkCertU_ocspUrlW(m_pObj)); }
		}

		/// <summary>
		/// True if the certificate has been revoked, otherwise false.
		/// </summary>
		public Boolean Revoked
		{
			get { return (CkCertU_getRevokedW(m_pObj) == 0) ? false : true; }
		}

		/// <summary>
		/// The Rfc822 Name (email address) of the certificate (if present).
		/// </summary>
		public String Rfc822Name
		{
			get { return ckFromUni(CkCertU_rfc822NameW(m_pObj)); }
		}

		/// <summary>
		/// True if the certificate is self-signed, otherwise false.
		/// </summary>
		public Boolean SelfSigned
		{
			get { return (CkCertU_getSelfSignedW(m_pObj) == 0) ? false : true; }
		}

		/// <summary>
		/// The serial number of the certificate in decimal (as opposed to hexidecimal).
		/// </summary>
		public String SerialDecimal
		{
			get { return ckFromUni(CkCertU_serialDecimalW(m_pObj)); }
		}

		/// <summary>
		/// The serial number of the certificate.
		/// </summary>
		public String SerialNumber
		{
			get { return ckFromUni(CkCertU_serialNumberW(m_pObj)); }
		}

		/// <summary>
		/// The SHA1 hash of the certificate.
		/// </summary>
		public String Sha1Thumbprint
		{
			get { return ckFromUni(CkCertU_sha1ThumbprintW(m_pObj)); }
		}

		/// <summary>
		/// True if the signature has been verified, otherwise false.
		/// </summary>
		public Boolean SignatureVerified
		{
			get { return (CkCertU_getSignatureVerifiedW(m_pObj) == 0) ? false : true; }
		}


		/// <summary>
		/// This and all other subject-related properties come from the encoded SubjectDN property.
		/// This is the subject's country-code part of the SubjectDN property.
		/// </summary>
		public String SubjectC
		{
			get { return ckFromUni(CkCertU_subjectCW(m_pObj)); }
		}

		/// <summary>
		/// The subject's common name.
		/// </summary>
		public String SubjectCN
		{
			get { return ckFromUni(CkCertU_subjectCNW(m_pObj)); }
		}

		/// <summary>
		/// The entire (raw) subjectDN of this certificate, in the standard X509 string format.
		/// </summary>
		public String SubjectDN
		{
			get { return ckFromUni(CkCertU_subjectDNW(m_pObj)); }
		}

		/// <summary>
		/// The subject's email address.
		/// </summary>
		public String SubjectE
		{
			get { return ckFromUni(CkCertU_subjectEW(m_pObj)); }
		}

		/// <summary>
		/// The subject's key identifier from the Subject Key extension ia the certificate (ifit exists).
		/// </summary>
		public String SubjectKeyId
		{
			get { return ckFromUni(CkCertU_subjectKeyIdW(m_pObj)); }
		}

		/// <summary>
		/// The subject's locality (city or village).
		/// </summary>
		public String SubjectL
		{
			get { return ckFromUni(CkCertU_subjectLW(m_pObj)); }
		}

		/// <summary>
		/// The subject's organization.
		/// </summary>
		public String SubjectO
		{
			get { return ckFromUni(CkCertU_subjectOW(m_pObj)); }
		}

		/// <summary>
		/// The subject's organizational unit.
		/// </summary>
		public String SubjectOU
		{
			get { return ckFromUni(CkCertU_subjectOUW(m_pObj)); }
		}

		/// <summary>
		/// The subject's state or province.
		/// </summary>
		public String SubjectS
		{
			get { return ckFromUni(CkCertU_subjectSW(m_pObj)); }
		}

		/// <summary>
		/// True if this certificate is in the Window's trusted root certificate store, otherwise
		/// false.
		/// </summary>
		public Boolean TrustedRoot
		{
			get { return (CkCertU_getTrustedRootW(m_pObj) == 0) ? false : true; }
		}

		/// <summary>
		/// String representation of the ValidFromDtmstamp property.
		/// </summary>
		public String ValidFromStr
		{
			get { return ckFromUni(CkCertU_validFromStrW(m_pObj)); }
		}

		/// <summary>
		/// String representation of the ValidToDtmstamp property.
		/// </summary>
		public String ValidToStr
		{
			get { return ckFromUni(CkCertU_validToStrW(m_pObj)); }
		}

		/// <summary>
		/// When true, the native side writes more detail into LastErrorText, LastErrorHtml and
		/// LastErrorXml; this is mainly of use when retrying a failed call.
		/// </summary>
		public Boolean VerboseLogging
		{
			get { return (CkCertU_getVerboseLoggingW(m_pObj) == 0) ? false : true; }
			// Stored natively as 1 or 0.
			set { CkCertU_putVerboseLoggingW(m_pObj, value ? 1 : 0); }
		}

		/// <summary>
		/// The version of the component/library, such as "10.1.0".
		/// </summary>
		public String Version
		{
			get { return ckFromUni(CkCertU_versionW(m_pObj)); }
		}

		/// <summary>
		/// Checks the revocation status of the certificate.
		/// </summary>
		public Int32 CheckRevoked()
		{
			return CkCertU_CheckRevokedW(m_pObj);
		}

		/// <summary>
		/// Checks to see if the smart card PIN property is valid.
		/// </summary>
		public Int32 CheckSmartCardPin()
		{
			return CkCertU_CheckSmartCardPinW(m_pObj);
		}

		/// <summary>
		/// Exports an X509 certificate to DER encoded binary.
		/// </summary>
		public byte[] ExportCertDer()
		{
		    // The native call fills a byte-data holder owned by this method. Its bytes are copied
		    // into a managed array before the holder is freed, because the array must not point
		    // into freed native memory. The native return code is ignored, so a failed export
		    // returns whatever the holder had, which is to be checked with LastMethodSuccess or
		    // LastErrorText.
		    IntPtr outBytes = newCkByteData();
		    CkCertU_ExportCertDerW(m_pObj, outBytes);
		    byte[] returnArray = ckToBytes(outBytes);
		    disposeCkByteData(outBytes);
		    return returnArray;
		}

		public Boolean ExportCertDerBd(Chilkat.BinData cerData)
		{
			// A null BinData is passed on as IntPtr.Zero instead of throwing here, so the outcome
			// for a missing target is left to the native call and shows up as the returned flag.
			Boolean retval = (CkCertU_ExportCertDerBdW(m_pObj, cerData == null ? IntPtr.Zero : cerData.getImpl()) == 0) ? false : true;
			return retval;
		}

		/// <summary>
		/// Exports an X509 certificate to DER encoded format to a file.
		/// </summary>
		public Boolean ExportCertDerFile(String path)
		{
			Boolean retval = (CkCertU_ExportCertDerFileW(m_pObj, path) == 0) ? false : true;
			return retval;
		}

		/// <summary>
		/// Exports an X509 certificate to PEM format.
		/// </summary>
		public String ExportCertPem()
		{
			// ckFromUni converts the native string. A failed export is recognised through
			// LastMethodSuccess, not through the return value alone.
			IntPtr ptrVal = CkCertU_exportCertPemW(m_pObj);
			return ckFromUni(ptrVal);
		}

		/// <summary>
		/// Exports an X509 certificate to a PEM format file.
		/// </summary>
		public Boolean ExportCertPemFile(String path)
		{
			Boolean retval = (CkCertU_ExportCertPemFileW(m_pObj, path) == 0) ? false : true;
			return retval;
		}

		/// <summary>
		/// Exports an XML that describes the certificate.
		/// </summary>
		public String ExportCertXml()
		{
			IntPtr ptrVal = CkCertU_exportCertXmlW(m_pObj);
			return ckFromUni(ptrVal);
		}

		/// <summary>
		/// Exports the certificate's private key to a separate object.
		/// </summary>
		public PrivateKey ExportPrivateKey()
		{
			// A zero handle from the native side means there was no private key to export or the
			// export failed, and it is mapped to null instead of an empty wrapper. A non-zero
			// handle is given to a new PrivateKey that takes over freeing it.
			IntPtr ptr = CkCertU_ExportPrivateKeyW(m_pObj);
			if (ptr == IntPtr.Zero) {
				return null;
			}

			Chilkat.PrivateKey obj = new Chilkat.PrivateKey(ptr);
			return obj;
		}

		/// <summary>
		/// Exports the certificate's public-key object (part of the public key contained within the
		/// certificate).
		/// </summary>
		public PublicKey ExportPublicKey()
		{
			// A zero handle maps to null; otherwise the new PublicKey owns the native handle and
			// frees it on disposal.
			IntPtr ptr = CkCertU_ExportPublicKeyW(m_pObj);
			if (ptr == IntPtr.Zero) {
				return null;
			}

			Chilkat.PublicKey obj = new Chilkat.PublicKey(ptr);
			return obj;
		}

		/// <summary>
		/// Exports the certificate and its private key to a PFX file as a BinData object.
		/// </summary>
		public Boolean ExportToPfxBd(String password, Boolean includeCertChain, Chilkat.BinData pfxData)
		{
			// Booleans cross the native boundary as ints, 1 for true and 0 for false. A null
			// pfxData is passed as IntPtr.Zero, so nothing is thrown in managed code.
			Boolean retval = (CkCertU_ExportToPfxBdW(m_pObj, password, includeCertChain == true ? 1 : 0, pfxData == null ? IntPtr.Zero : pfxData.getImpl()) == 0) ? false : true;
			return retval;
		}

		/// <summary>
		/// Exports the certificate and its private key to a PFX file as a byte array.
		/// </summary>
		public byte[] ExportToPfxData(String password, Boolean includeCertChain)
		{
		    // Same ownership pattern as ExportCertDer: the holder is created, filled, copied out
		    // and freed within this method. The native success flag is discarded here too, so a
		    // failed export, for example with no private key, is not signalled by the return value
		    // itself.
		    IntPtr outBytes = newCkByteData();
		    CkCertU_ExportToPfxDataW(m_pObj, password, includeCertChain == true ? 1 : 0, outBytes);
		    byte[] returnArray = ckToBytes(outBytes);
		    disposeCkByteData(outBytes);
		    return returnArray;
		}

		/// <summary>
		/// Exports the certificate and it's private key to a PFX file.
		/// </summary>
		public Boolean ExportToPfxFile(String pfxFilename, String pfxPassword, Boolean bIncludeCertChain)
		{
			Boolean retval = (CkCertU_ExportToPfxFileW(m_pObj, pfxFilename, pfxPassword, bIncludeCertChain == true ? 1 : 0) == 0) ? false : true;
			return retval;
		}

		/// <summary>
		/// Returns a Cert object for the issuer of the certificate.
		/// </summary>
		public Cert FindIssuer()
		{
			// Returns null when no issuer handle comes back, for example when the issuer
			// certificate cannot be located. A found issuer comes back as a new Cert that owns its
			// own native handle, separate from this one.
			IntPtr ptr = CkCertU_FindIssuerW(m_pObj);
			if (ptr == IntPtr.Zero) {
				return null;
			}

			Chilkat.Cert obj = new Chilkat.Cert(ptr);
			return obj;
		}

		/// <summary>
		/// Returns the certificate chain for the certificate as a CertChain object containing
		/// all certificates in the chain.
		/// </summary>
		public CertChain GetCertChain()
		{
			// A zero handle maps to null; the CertChain wrapper owns the returned native chain and
			// must be disposed on its own.
			IntPtr ptr = CkCertU_GetCertChainW(m_pObj);
			if (ptr == IntPtr.Zero) {
				return null;
			}

			Chilkat.CertChain obj = new Chilkat.CertChain(ptr);
			return obj;
		}

		/// <summary>
		/// Returns the cert in base64-encoded format (full cert, including the private key if
		/// the cert includes the internal private key)
		///
		/// </summary>
		public String GetEncoded()
		{
			// The encoded form can include the internal private key, so this string needs the same
			// care as the key itself.
			IntPtr ptrVal = CkCertU_getEncodedW(m_pObj);
			return ckFromUni(ptrVal);
		}

		/// <summary>
		/// Gets the non-critical X509 extension given an OID and outputs the
		/// extension data contained in an XML document.
		///
		/// Returns null on failure
		/// </summary>
		public String GetExtensionAsXml(String oid)
		{
			// Per the summary above, a failed lookup, such as an OID not in the certificate, gives
			// null, so callers must check for null before using the XML.
			IntPtr ptrVal = CkCertU_getExtensionAsXmlW(m_pObj, oid);
			return ckFromUni(ptrVal);
		}

		/// <summary>
		/// Returns the PEM format of the private key (if available) associated with this certificate.
		/// The return value will be an empty string if this certificate contains no private key.
		///
		/// </summary>
		public String GetPrivateKeyPem()
		{
			// An empty string, not null, means the certificate has no private key, so callers
			// should test for an empty value.
			IntPtr ptrVal = CkCertU_getPrivateKeyPemW(m_pObj);
			return ckFromUni(ptrVal);
		}

		/// <summary>
		/// Returns the fingerprint of the SPKI (Subject Public Key Info). This does not fingerprint any other
		/// information in the certificate. Its only the SPKI.
		///
		/// The possible values for hashAlg are:
		/// md2
		/// md5
		/// sha1
		/// sha256
		/// sha384
		/// sha512
		///
		/// The possible values for the encoding are:
		/// hex
		/// base64
		/// modBase64 (same as base64, but URL-safe)
		/// </summary>
		public String GetSpkiFingerprint(String hashAlg, String encoding)
		{
			// hashAlg and encoding are passed through unchanged as strings; values outside the
			// listed sets are rejected only by the native side, signalled through
			// LastMethodSuccess.
			IntPtr ptrVal = CkCertU_getSpkiFingerprintW(m_pObj, hashAlg, encoding);
			return ckFromUni(ptrVal);
		}

		/// <summary>
		/// Returns a CkDateTime object that represents the valid-from date.
		/// </summary>
		public CkDateTime GetValidFromDt()
		{
			// Each call gives a new CkDateTime that owns a fresh native handle, so callers that
			// call this repeatedly should dispose each result.
			IntPtr ptr = CkCertU_GetValidFromDtW(m_pObj);
			if (ptr == IntPtr.Zero) {
				return null;
			}

			Chilkat.CkDateTime obj = new Chilkat.CkDateTime(ptr);
			return obj;
		}

		/// <summary>
		/// Returns a CkDateTime object that represents the valid-to date.
		/// </summary>
		public CkDateTime GetValidToDt()
		{
			// Same ownership rule as GetValidFromDt; a zero handle from the native side comes back
			// as null.
			IntPtr ptr = CkCertU_GetValidToDtW(m_pObj);
			if (ptr == IntPtr.Zero) {
				return null;
			}

			Chilkat.CkDateTime obj = new Chilkat.CkDateTime(ptr);
			return obj;
		}

		/// <summary>
		/// Calculates a hash of a part of the certificate and outputs the hash in the encoding,
		/// such as "hex", "base64", "modBase64", etc.
		/// </summary>
		public String HashOf(String part, String hashAlg, String encoding)
		{
			// part, hashAlg and encoding are forwarded as given, so each must be a value the
			// native side accepts for the result to be usable.
			IntPtr ptrVal = CkCertU_hashOfW(m_pObj, part, hashAlg, encoding);
			return ckFromUni(ptrVal);
		}

		/// <summary>
		/// Returns true if the certificate contains a private key, otherwise returns false.
		/// </summary>
		public Boolean HasPrivateKey()
		{
			Boolean retval = (CkCertU_HasPrivateKeyW(m_pObj) == 0) ? false : true;
			return retval;
		}

		/// <summary>
		/// Loads the certificate by the common name.
		/// </summary>
		public Boolean LoadByCommonName(String cn)
		{
			Boolean retval = (CkCertU_LoadByCommonNameW(m_pObj, cn) == 0) ? false : true;
			return retval;
		}

		/// <summary>
		/// Loads a certificate given the matching email address.
		/// </summary>
		public Boolean LoadByEmailAddress(String emailAddress)
		{
			Boolean retval = (CkCertU_LoadByEmailAddressW(m_pObj, emailAddress) == 0) ? false : true;
			return retval;
		}

		public Boolean LoadByIssuerAndSerialNumber(String issuerCN, String serialNumber)
		{
			Boolean retval = (CkCertU_LoadByIssuerAndSerialNumberW(m_pObj, issuerCN, serialNumber) == 0) ? false : true;
			return retval;
		}

		/// <summary>
		/// Loads a certificate from a base64-encoded string.
		/// </summary>
		public Boolean LoadFromBase64(String encodedCert)
		{
			Boolean retval = (CkCertU_LoadFromBase64W(m_pObj, encodedCert) == 0) ? false : true;
			return retval;
		}

		public Boolean LoadFromBd(Chilkat.BinData certBytes)
		{
			// A null BinData becomes IntPtr.Zero, and the native loader decides the result, which
			// comes back through the returned flag.
			Boolean retval = (CkCertU_LoadFromBdW(m_pObj, certBytes == null ? IntPtr.Zero : certBytes.getImpl()) == 0) ? false : true;
			return retval;
		}

		/// <summary>
		/// Copies the managed array into a native byte buffer, calls the loader, then frees both
		/// the temporary block returned by ckFromBytes and the byte-data holder. The FreeHGlobal
		/// runs only when ckFromBytes returned a non-zero pointer, so a null or empty array does
		/// not lead to a free of IntPtr.Zero. The result is read before either free, because the
		/// native call must still see the buffer while it runs.
		/// </summary>
		public Boolean LoadFromBinary(byte[] data)
		{
			IntPtr nData = newCkByteData();
			IntPtr sData;
			sData = ckFromBytes(data, nData);
			Boolean retval = (CkCertU_LoadFromBinaryW(m_pObj, nData) == 0) ? false : true;
			// sData is released with Marshal.FreeHGlobal, so it is an unmanaged block that the
			// garbage collector never reclaims; skipping this free leaks it on every call.
			if (sData != IntPtr.Zero) {
			    Marshal.FreeHGlobal(sData);
			}
			// The byte-data holder from newCkByteData is native and is released only here;
			// returning early before this line would leak it.
			disposeCkByteData(nData);
			return retval;
		}

		/// <summary>
		/// Loads a certificate from a file.  This method works with certificates whose content
		/// is just a base64 string with the first line "-----BEGIN CERTIFICATE-----" and the
		/// last line "-----END CERTIFICATE-----".  It also works with certificates that are simple
		/// DER binary files.
		/// </summary>
		public Boolean LoadFromFile(String path)
		{
			Boolean retval = (CkCertU_LoadFromFileW(m_pObj, path) == 0) ? false : true;
			return retval;
		}

		public Boolean LoadFromSmartcard(String csp)
		{
			Boolean retval = (CkCertU_LoadFromSmartcardW(m_pObj, csp) == 0) ? false : true;
			return retval;
		}

		/// <summary>
		/// Loads a certificate from a string containing a PEM encoded certificate.
		/// </summary>
		public Boolean LoadPem(String strPem)
		{
			Boolean retval = (CkCertU_LoadPemW(m_pObj, strPem) == 0) ? false : true;
			return retval;
		}

		/// <summary>
		/// Loads a certificate from a PFX structure in memory.
		/// </summary>
		public Boolean LoadPfxBd(Chilkat.BinData pfxData, String password)
		{
			// A null pfxData is sent as IntPtr.Zero; any failure is reported through the return
			// value and LastErrorText, not through an exception.
			Boolean retval = (CkCertU_LoadPfxBdW(m_pObj, pfxData == null ? IntPtr.Zero : pfxData.getImpl(), password) == 0) ? false : true;
			return retval;
		}

		/// <summary>
		/// Loads a certificate from a PFX structure in memory.
		/// </summary>
		public Boolean LoadPfxData(byte[] pfxData, String password)
		{
			// Same copy-in, call, free sequence as LoadFromBinary. The native PFX loader reads
			// from nData while sData is still allocated, so both frees have to come after the call
			// and not before.
			IntPtr nData = newCkByteData();
			IntPtr sData;
			sData = ckFromBytes(pfxData, nData);
			Boolean retval = (CkCertU_LoadPfxDataW(m_pObj, nData, password) == 0) ? false : true;
			if (sData != IntPtr.Zero) {
			    Marshal.FreeHGlobal(sData);
			}
			disposeCkByteData(nData);
			return retval;
		}

		/// <summary>
		/// Loads a certificate from a PFX file.
		/// </summary>
		public Boolean LoadPfxFile(String pfxPath, String password)
		{
			// password goes across as UTF-16; a null string is marshalled as a null pointer, not
			// as an empty one.
			Boolean retval = (CkCertU_LoadPfxFileW(m_pObj, pfxPath, password) == 0) ? false : true;
			return retval;
		}

		/// <summary>
		/// Obtains the result of an asynchronous task.
		/// </summary>
		public Boolean LoadTaskResult(Task task)
		{
			// The task's native handle is passed through; a null task becomes IntPtr.Zero and the
			// outcome is left to the native call.
			Boolean retval = (CkCertU_LoadTaskResultW(m_pObj, task == null ? IntPtr.Zero : task.getImpl()) == 0) ? false : true;
			return retval;
		}

		/// <summary>
		/// Converts a certificate that is in PEM format to DER format.  The input file contains the PEM format certificate,
		/// and the output file contains the equivalent DER format certificate.
		///
		/// </summary>
		public Boolean PemFileToDerFile(String fromPath, String toPath)
		{
			Boolean retval = (CkCertU_PemFileToDerFileW(m_pObj, fromPath, toPath) == 0) ? false : true;
			return retval;
		}

		/// <summary>
		/// Saves the XML of the last error (for the last method called) to a file.
		/// </summary>
		public Boolean SaveLastError(String path)
		{
			Boolean retval = (CkCertU_SaveLastErrorW(m_pObj, path) == 0) ? false : true;
			return retval;
		}

		/// <summary>
		/// Saves the certificate to a file.  The cert can be saved in PEM format, DER format, or a PFX
		/// format (depending on the file extension portion of the file path provided).
		/// </summary>
		public Boolean SaveToFile(String path)
		{
			// The output format is chosen from the file extension of path, so changing the
			// extension changes what is written.
			Boolean retval = (CkCertU_SaveToFileW(m_pObj, path) == 0) ? false : true;
			return retval;
		}

		/// <summary>
		/// Sets a certificate from an encoded string containing a previously exported certificate.
		/// </summary>
		public Boolean SetFromEncoded(String encodedCert)
		{
			// Takes the string form that GetEncoded produces. That form may include the private
			// key, so the two methods work together as a round trip.
			Boolean retval = (CkCertU_SetFromEncodedW(m_pObj, encodedCert) == 0) ? false : true;
			return retval;
		}

		/// <summary>
		/// Sets a certificate's private key using an already-loaded private key object.
		/// </summary>
		public Boolean SetPrivateKey(PrivateKey privKey)
		{
			// Only the handle of privKey is passed across. privKey keeps its own handle and
			// remains the caller's to dispose.
			Boolean retval = (CkCertU_SetPrivateKeyW(m_pObj, privKey == null ? IntPtr.Zero : privKey.getImpl()) == 0) ? false : true;
			return retval;
		}

		/// <summary>
		/// Sets the certificate's internal private key using the PEM of a private key.
		/// This method would be used when the certificate's loaded from a .pem file
		/// without its key.  After loading the cert from .pem, use this method to
		/// provide the corresponding private key that was in another .pem file.
		///
		/// </summary>
		public Boolean SetPrivateKeyPem(String privKeyPem)
		{
			Boolean retval = (CkCertU_SetPrivateKeyPemW(m_pObj, privKeyPem) == 0) ? false : true;
			return retval;
		}

		/// <summary>
		/// Sets the certificate store to a Cert Vault object, allowing a certificate to be
		/// loaded from the vault.
		/// </summary>
		public Boolean UseCertVault(XmlCertVault vault)
		{
			// A null vault is passed as IntPtr.Zero; the vault's native handle stays owned by the
			// XmlCertVault object.
			Boolean retval = (CkCertU_UseCertVaultW(m_pObj, vault == null ? IntPtr.Zero : vault.getImpl()) == 0) ? false : true;
			return retval;
		}

		/// <summary>
		/// Verifies the certificate's signature.
		/// </summary>
		public Boolean VerifySignature()
		{
			Boolean retval = (CkCertU_VerifySignatureW(m_pObj) == 0) ? false : true;
			return retval;
		}

		/// <summary>
		/// Returns the x509pkipath for this certificate.
		/// </summary>
		public String X509PKIPathv1()
		{
			// The result is converted with ckFromUni like the other string members; failure is
			// seen through LastMethodSuccess.
			IntPtr ptrVal = CkCertU_x509PKIPathv1W(m_pObj);
			return ckFromUni(ptrVal);
		}
	}
}
