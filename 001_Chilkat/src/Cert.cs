/*
 * Wraps a native certificate object in a managed class. Each property and method forwards to one
 * exported native function through P/Invoke and passes the opaque handle m_pObj as the first
 * argument. Native ints become bools by a nonzero test, and native string pointers are converted
 * by ckFromUni. Byte results pass through a temporary byte-data container that is created and
 * disposed around the call, and object results are wrapped in new managed objects that adopt the
 * returned handle. The handle is created or adopted in a constructor and released once by
 * disposeUnmanaged, either through the override hook or from the finalizer; after that m_pObj is
 * IntPtr.Zero.
 */
using System;
using System.Runtime.InteropServices;

namespace Chilkat {
	// CLASS: Cert
	public class Cert : CkObject
	{
	    /// <summary>
	    /// Every entry point declared below is bound to the same library path and uses Unicode
	    /// marshaling. Each takes the native object handle as its first parameter. String arguments
	    /// go out as UTF-16 LPWStr, while string results come back as raw IntPtr values so the
	    /// managed side can convert them itself. The EntryPoint text is the name looked up in the
	    /// library, so it must match the exported symbol.
	    /// </summary>
	    [DllImport(ChilkatConst.DllPath, EntryPoint="CkCertU_CreateW", CharSet=CharSet.Unicode)]
	    static extern IntPtr CkCertU_CreateW();
	    [DllImport(ChilkatConst.DllPath, EntryPoint="CkCertU_DisposeW", CharSet=CharSet.Unicode)]
	    static extern void CkCertU_DisposeW(IntPtr pObj);
	    [DllImport(ChilkatConst.DllPath, EntryPoint="CkCertU_authorityKeyIdW", CharSet=CharSet.Unicode)]
	    static extern IntPtr CkCertU_authorityKeyIdW(IntPtr pObj);
	    [DllImport(ChilkatConst.DllPath, EntryPoint="CkCertU_getAvoidWindowsPkAccessW", CharSet=CharSet.Unicode)]
	    static extern int CkCertU_getAvoidWindowsPkAccessW(IntPtr pObj);
	    [DllImport(ChilkatConst.DllPath, EntryPoint="CkCertU_putAvoidWindowsPkAccessW", CharSet=CharSet.Unicode)]
	    static extern void CkCertU_putAvoidWindowsPkAccessW(IntPtr pObj, int newVal);
	    [DllImport(ChilkatConst.DllPath, EntryPoint="CkCertU_getCertVersionW", CharSet=CharSet.Unicode)]
	    static extern int CkCertU_getCertVersionW(IntPtr pObj);
	    [DllImport(ChilkatConst.DllPath, EntryPoint="CkCertU_cspNameW", CharSet=CharSet.Unicode)]
	    static extern IntPtr CkCertU_cspNameW(IntPtr pObj);
	    [DllImport(ChilkatConst.DllPath, EntryPoint="CkCertU_debugLogFilePathW", CharSet=CharSet.Unicode)]
	    static extern IntPtr CkCertU_debugLogFilePathW(IntPtr pObj);
	    [DllImport(ChilkatConst.DllPath, EntryPoint="CkCertU_putDebugLogFilePathW", CharSet=CharSet.Unicode)]
	    static extern void CkCertU_putDebugLogFilePathW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
	    [DllImport(ChilkatConst.DllPath, EntryPoint="CkCertU_getExpiredW", CharSet=CharSet.Unicode)]
	    static extern int CkCertU_getExpiredW(IntPtr pObj);
	    [DllImport(ChilkatConst.DllPath, EntryPoint="CkCertU_getForClientAuthenticationW", CharSet=CharSet.Unicode)]
	    static extern int CkCertU_getForClientAuthenticationW(IntPtr pObj);
	    [DllImport(ChilkatConst.DllPath, EntryPoint="CkCertU_getForCodeSigningW", CharSet=CharSet.Unicode)]
	    static extern int CkCertU_getForCodeSigningW(IntPtr pObj);
	    [DllImport(ChilkatConst.DllPath, EntryPoint="CkCertU_getForSecureEmailW", CharSet=CharSet.Unicode)]
	    static extern int CkCertU_getForSecureEmailW(IntPtr pObj);
	    [DllImport(ChilkatConst.DllPath, EntryPoint="CkCertU_getForServerAuthenticationW", CharSet=CharSet.Unicode)]
	    static extern int CkCertU_getForServerAuthenticationW(IntPtr pObj);
	    [DllImport(ChilkatConst.DllPath, EntryPoint="CkCertU_getForTimeStampingW", CharSet=CharSet.Unicode)]
	    static extern int CkCertU_getForTimeStampingW(IntPtr pObj);
	    [DllImport(ChilkatConst.DllPath, EntryPoint="CkCertU_getHasKeyContainerW", CharSet=CharSet.Unicode)]
	    static extern int CkCertU_getHasKeyContainerW(IntPtr pObj);
	    [DllImport(ChilkatConst.DllPath, EntryPoint="CkCertU_getIntendedKeyUsageW", CharSet=CharSet.Unicode)]
	    static extern uint CkCertU_getIntendedKeyUsageW(IntPtr pObj);
	    [DllImport(ChilkatConst.DllPath, EntryPoint="CkCertU_getIsRootW", CharSet=CharSet.Unicode)]
	    static extern int CkCertU_getIsRootW(IntPtr pObj);
	    [DllImport(ChilkatConst.DllPath, EntryPoint="CkCertU_issuerCW", CharSet=CharSet.Unicode)]
	    static extern IntPtr CkCertU_issuerCW(IntPtr pObj);
	    [DllImport(ChilkatConst.DllPath, EntryPoint="CkCertU_issuerCNW", CharSet=CharSet.Unicode)]
	    static extern IntPtr CkCertU_issuerCNW(IntPtr pObj);
	    [DllImport(ChilkatConst.DllPath, EntryPoint="CkCertU_issuerDNW", CharSet=CharSet.Unicode)]
	    static extern IntPtr CkCertU_issuerDNW(IntPtr pObj);
	    [DllImport(ChilkatConst.DllPath, EntryPoint="CkCertU_issuerEW", CharSet=CharSet.Unicode)]
	    static extern IntPtr CkCertU_issuerEW(IntPtr pObj);
	    [DllImport(ChilkatConst.DllPath, EntryPoint="CkCertU_issuerLW", CharSet=CharSet.Unicode)]
	    static extern IntPtr CkCertU_issuerLW(IntPtr pObj);
	    [DllImport(ChilkatConst.DllPath, EntryPoint="CkCertU_issuerOW", CharSet=CharSet.Unicode)]
	    static extern IntPtr CkCertU_issuerOW(IntPtr pObj);
	    [DllImport(ChilkatConst.DllPath, EntryPoint="CkCertU_issuerOUW", CharSet=CharSet.Unicode)]
	    static extern IntPtr CkCertU_issuerOUW(IntPtr pObj);
	    [DllImport(ChilkatConst.DllPath, EntryPoint="CkCertU_issuerSW", CharSet=CharSet.Unicode)]
	    static extern IntPtr CkCertU_issuerSW(IntPtr pObj);
	    [DllImport(ChilkatConst.DllPath, EntryPoint="CkCertU_keyContainerNameW", CharSet=CharSet.Unicode)]
	    static extern IntPtr CkCertU_keyContainerNameW(IntPtr pObj);
	    [DllImport(ChilkatConst.DllPath, EntryPoint="CkCertU_lastErrorHtmlW", CharSet=CharSet.Unicode)]
	    static extern IntPtr CkCertU_lastErrorHtmlW(IntPtr pObj);
	    [DllImport(ChilkatConst.DllPath, EntryPoint="CkCertU_lastErrorTextW", CharSet=CharSet.Unicode)]
	    static extern IntPtr CkCertU_lastErrorTextW(IntPtr pObj);
	    [DllImport(ChilkatConst.DllPath, EntryPoint="CkCertU_lastErrorXmlW", CharSet=CharSet.Unicode)]
	    static extern IntPtr CkCertU_lastErrorXmlW(IntPtr pObj);
	    [DllImport(ChilkatConst.DllPath, EntryPoint="CkCertU_getLastMethodSuccessW", CharSet=CharSet.Unicode)]
	    static extern int CkCertU_getLastMethodSuccessW(IntPtr pObj);
	    [DllImport(ChilkatConst.DllPath, EntryPoint="CkCertU_putLastMethodSuccessW", CharSet=CharSet.Unicode)]
	    static extern void CkCertU_putLastMethodSuccessW(IntPtr pObj, int newVal);
	    [DllImport(ChilkatConst.DllPath, EntryPoint="CkCertU_getMachineKeysetW", CharSet=CharSet.Unicode)]
	    static extern int CkCertU_getMachineKeysetW(IntPtr pObj);
	    [DllImport(ChilkatConst.DllPath, EntryPoint="CkCertU_ocspUrlW", CharSet=CharSet.Unicode)]
	    static extern IntPtr CkCertU_ocspUrlW(IntPtr pObj);
	    [DllImport(ChilkatConst.DllPath, EntryPoint="CkCertU_getPrivateKeyExportableW", CharSet=CharSet.Unicode)]
	    static extern int CkCertU_getPrivateKeyExportableW(IntPtr pObj);
	    [DllImport(ChilkatConst.DllPath, EntryPoint="CkCertU_getRevokedW", CharSet=CharSet.Unicode)]
	    static extern int CkCertU_getRevokedW(IntPtr pObj);
	    [DllImport(ChilkatConst.DllPath, EntryPoint="CkCertU_rfc822NameW", CharSet=CharSet.Unicode)]
	    static extern IntPtr CkCertU_rfc822NameW(IntPtr pObj);
	    [DllImport(ChilkatConst.DllPath, EntryPoint="CkCertU_getSelfSignedW", CharSet=CharSet.Unicode)]
	    static extern int CkCertU_getSelfSignedW(IntPtr pObj);
	    [DllImport(ChilkatConst.DllPath, EntryPoint="CkCertU_serialDecimalW", CharSet=CharSet.Unicode)]
	    static extern IntPtr CkCertU_serialDecimalW(IntPtr pObj);
	    [DllImport(ChilkatConst.DllPath, EntryPoint="CkCertU_serialNumberW", CharSet=CharSet.Unicode)]
	    static extern IntPtr CkCertU_serialNumberW(IntPtr pObj);
	    [DllImport(ChilkatConst.DllPath, EntryPoint="CkCertU_sha1ThumbprintW", CharSet=CharSet.Unicode)]
	    static extern IntPtr CkCertU_sha1ThumbprintW(IntPtr pObj);
	    [DllImport(ChilkatConst.DllPath, EntryPoint="CkCertU_getSignatureVerifiedW", CharSet=CharSet.Unicode)]
	    static extern int CkCertU_getSignatureVerifiedW(IntPtr pObj);
	    [DllImport(ChilkatConst.DllPath, EntryPoint="CkCertU_getSilentW", CharSet=CharSet.Unicode)]
	    static extern int CkCertU_getSilentW(IntPtr pObj);
	    [DllImport(ChilkatConst.DllPath, EntryPoint="CkCertU_getSmartCardNoDialogW", CharSet=CharSet.Unicode)]
	    static extern int CkCertU_getSmartCardNoDialogW(IntPtr pObj);
	    [DllImport(ChilkatConst.DllPath, EntryPoint="CkCertU_putSmartCardNoDialogW", CharSet=CharSet.Unicode)]
	    static extern void CkCertU_putSmartCardNoDialogW(IntPtr pObj, int newVal);
	    [DllImport(ChilkatConst.DllPath, EntryPoint="CkCertU_smartCardPinW", CharSet=CharSet.Unicode)]
	    static extern IntPtr CkCertU_smartCardPinW(IntPtr pObj);
	    [DllImport(ChilkatConst.DllPath, EntryPoint="CkCertU_putSmartCardPinW", CharSet=CharSet.Unicode)]
	    static extern void CkCertU_putSmartCardPinW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
	    [DllImport(ChilkatConst.DllPath, EntryPoint="CkCertU_subjectCW", CharSet=CharSet.Unicode)]
	    static extern IntPtr CkCertU_subjectCW(IntPtr pObj);
	    [DllImport(ChilkatConst.DllPath, EntryPoint="CkCertU_subjectCNW", CharSet=CharSet.Unicode)]
	    static extern IntPtr CkCertU_subjectCNW(IntPtr pObj);
	    [DllImport(ChilkatConst.DllPath, EntryPoint="CkCertU_subjectDNW", CharSet=CharSet.Unicode)]
	    static extern IntPtr CkCertU_subjectDNW(IntPtr pObj);
	    [DllImport(ChilkatConst.DllPath, EntryPoint="CkCertU_subjectEW", CharSet=CharSet.Unicode)]
	    static extern IntPtr CkCertU_subjectEW(IntPtr pObj);
	    [DllImport(ChilkatConst.DllPath, EntryPoint="CkCertU_subjectKeyIdW", CharSet=CharSet.Unicode)]
	    static extern IntPtr CkCertU_subjectKeyIdW(IntPtr pObj);
	    [DllImport(ChilkatConst.DllPath, EntryPoint="CkCertU_subjectLW", CharSet=CharSet.Unicode)]
	    static extern IntPtr CkCertU_subjectLW(IntPtr pObj);
	    [DllImport(ChilkatConst.DllPath, EntryPoint="CkCertU_subjectOW", CharSet=CharSet.Unicode)]
	    static extern IntPtr CkCertU_subjectOW(IntPtr pObj);
	    [DllImport(ChilkatConst.DllPath, EntryPoint="CkCertU_subjectOUW", CharSet=CharSet.Unicode)]
	    static extern IntPtr CkCertU_subjectOUW(IntPtr pObj);
	    [DllImport(ChilkatConst.DllPath, EntryPoint="CkCertU_subjectSW", CharSet=CharSet.Unicode)]
	    static extern IntPtr CkCertU_subjectSW(IntPtr pObj);
	    [DllImport(ChilkatConst.DllPath, EntryPoint="CkCertU_getTrustedRootW", CharSet=CharSet.Unicode)]
	    static extern int CkCertU_getTrustedRootW(IntPtr pObj);
	    [DllImport(ChilkatConst.DllPath, EntryPoint="CkCertU_validFromStrW", CharSet=CharSet.Unicode)]
	    static extern IntPtr CkCertU_validFromStrW(IntPtr pObj);
	    [DllImport(ChilkatConst.DllPath, EntryPoint="CkCertU_validToStrW", CharSet=CharSet.Unicode)]
	    static extern IntPtr CkCertU_validToStrW(IntPtr pObj);
	    [DllImport(ChilkatConst.DllPath, EntryPoint="CkCertU_getVerboseLoggingW", CharSet=CharSet.Unicode)]
	    static extern int CkCertU_getVerboseLoggingW(IntPtr pObj);
	    [DllImport(ChilkatConst.DllPath, EntryPoint="CkCertU_putVerboseLoggingW", CharSet=CharSet.Unicode)]
	    static extern void CkCertU_putVerboseLoggingW(IntPtr pObj, int newVal);
	    [DllImport(ChilkatConst.DllPath, EntryPoint="CkCertU_versionW", CharSet=CharSet.Unicode)]
	    static extern IntPtr CkCertU_versionW(IntPtr pObj);
	    [DllImport(ChilkatConst.DllPath, EntryPoint="CkCertU_CheckRevokedW", CharSet=CharSet.Unicode)]
	    static extern int CkCertU_CheckRevokedW(IntPtr pObj);
	    [DllImport(ChilkatConst.DllPath, EntryPoint="CkCertU_CheckSmartCardPinW", CharSet=CharSet.Unicode)]
	    static extern int CkCertU_CheckSmartCardPinW(IntPtr pObj);
	    [DllImport(ChilkatConst.DllPath, EntryPoint="CkCertU_ExportCertDerW", CharSet=CharSet.Unicode)]
	    static extern int CkCertU_ExportCertDerW(IntPtr pObj, IntPtr pRetVal);
	    [DllImport(ChilkatConst.DllPath, EntryPoint="CkCertU_ExportCertDerBdW", CharSet=CharSet.Unicode)]
	    static extern int CkCertU_ExportCertDerBdW(IntPtr pObj, IntPtr cerData);
	    [DllImport(ChilkatConst.DllPath, EntryPoint="CkCertU_ExportCertDerFileW", CharSet=CharSet.Unicode)]
	    static extern int CkCertU_ExportCertDerFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string path);
	    [DllImport(ChilkatConst.DllPath, EntryPoint="CkCertU_exportCertPemW", CharSet=CharSet.Unicode)]
	    static extern IntPtr CkCertU_exportCertPemW(IntPtr pObj);
	    [DllImport(ChilkatConst.DllPath, EntryPoint="CkCertU_ExportCertPemFileW", CharSet=CharSet.Unicode)]
	    static extern int CkCertU_ExportCertPemFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string path);
	    [DllImport(ChilkatConst.DllPath, EntryPoint="CkCertU_exportCertXmlW", CharSet=CharSet.Unicode)]
	    static extern IntPtr CkCertU_exportCertXmlW(IntPtr pObj);
	    [DllImport(ChilkatConst.DllPath, EntryPoint="CkCertU_ExportPrivateKeyW", CharSet=CharSet.Unicode)]
	    static extern IntPtr CkCertU_ExportPrivateKeyW(IntPtr pObj);
	    [DllImport(ChilkatConst.DllPath, EntryPoint="CkCertU_ExportPublicKeyW", CharSet=CharSet.Unicode)]
	    static extern IntPtr CkCertU_ExportPublicKeyW(IntPtr pObj);
	    [DllImport(ChilkatConst.DllPath, EntryPoint="CkCertU_ExportToPfxBdW", CharSet=CharSet.Unicode)]
	    static extern int CkCertU_ExportToPfxBdW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string password, int includeCertChain, IntPtr pfxData);
	    [DllImport(ChilkatConst.DllPath, EntryPoint="CkCertU_ExportToPfxDataW", CharSet=CharSet.Unicode)]
	    static extern int CkCertU_ExportToPfxDataW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string password, int includeCertChain, IntPtr pRetVal);
	    [DllImport(ChilkatConst.DllPath, EntryPoint="CkCertU_ExportToPfxFileW", CharSet=CharSet.Unicode)]
	    static extern int CkCertU_ExportToPfxFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string pfxFilename, [MarshalAs(UnmanagedType.LPWStr)] string pfxPassword, int bIncludeCertChain);
	    [DllImport(ChilkatConst.DllPath, EntryPoint="CkCertU_FindIssuerW", CharSet=CharSet.Unicode)]
	    static extern IntPtr CkCertU_FindIssuerW(IntPtr pObj);
	    [DllImport(ChilkatConst.DllPath, EntryPoint="CkCertU_GetCertChainW", CharSet=CharSet.Unicode)]
	    static extern IntPtr CkCertU_GetCertChainW(IntPtr pObj);
	    [DllImport(ChilkatConst.DllPath, EntryPoint="CkCertU_getEncodedW", CharSet=CharSet.Unicode)]
	    static extern IntPtr CkCertU_getEncodedW(IntPtr pObj);
	    [DllImport(ChilkatConst.DllPath, EntryPoint="CkCertU_getExtensionAsXmlW", CharSet=CharSet.Unicode)]
	    static extern IntPtr CkCertU_getExtensionAsXmlW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string oid);
	    [DllImport(ChilkatConst.DllPath, EntryPoint="CkCertU_getPrivateKeyPemW", CharSet=CharSet.Unicode)]
	    static extern IntPtr CkCertU_getPrivateKeyPemW(IntPtr pObj);
	    [DllImport(ChilkatConst.DllPath, EntryPoint="CkCertU_getSpkiFingerprintW", CharSet=CharSet.Unicode)]
	    static extern IntPtr CkCertU_getSpkiFingerprintW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string hashAlg, [MarshalAs(UnmanagedType.LPWStr)] string encoding);
	    [DllImport(ChilkatConst.DllPath, EntryPoint="CkCertU_GetValidFromDtW", CharSet=CharSet.Unicode)]
	    static extern IntPtr CkCertU_GetValidFromDtW(IntPtr pObj);
	    [DllImport(ChilkatConst.DllPath, EntryPoint="CkCertU_GetValidToDtW", CharSet=CharSet.Unicode)]
	    static extern IntPtr CkCertU_GetValidToDtW(IntPtr pObj);
	    [DllImport(ChilkatConst.DllPath, EntryPoint="CkCertU_hashOfW", CharSet=CharSet.Unicode)]
	    static extern IntPtr CkCertU_hashOfW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string part, [MarshalAs(UnmanagedType.LPWStr)] string hashAlg, [MarshalAs(UnmanagedType.LPWStr)] string encoding);
	    [DllImport(ChilkatConst.DllPath, EntryPoint="CkCertU_HasPrivateKeyW", CharSet=CharSet.Unicode)]
	    static extern int CkCertU_HasPrivateKeyW(IntPtr pObj);
	    [DllImport(ChilkatConst.DllPath, EntryPoint="CkCertU_LinkPrivateKeyW", CharSet=CharSet.Unicode)]
	    static extern int CkCertU_LinkPrivateKeyW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string keyContainerName, int bMachineKeyset, int bForSigning);
	    [DllImport(ChilkatConst.DllPath, EntryPoint="CkCertU_LoadByCommonNameW", CharSet=CharSet.Unicode)]
	    static extern int CkCertU_LoadByCommonNameW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string cn);
	    [DllImport(ChilkatConst.DllPath, EntryPoint="CkCertU_LoadByEmailAddressW", CharSet=CharSet.Unicode)]
	    static extern int CkCertU_LoadByEmailAddressW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string emailAddress);
	    [DllImport(ChilkatConst.DllPath, EntryPoint="CkCertU_LoadByIssuerAndSerialNumberW", CharSet=CharSet.Unicode)]
	    static extern int CkCertU_LoadByIssuerAndSerialNumberW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string issuerCN, [MarshalAs(UnmanagedType.LPWStr)] string serialNumber);
	    [DllImport(ChilkatConst.DllPath, EntryPoint="CkCertU_LoadFromBase64W", CharSet=CharSet.Unicode)]
	    static extern int CkCertU_LoadFromBase64W(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string encodedCert);
	    [DllImport(ChilkatConst.DllPath, EntryPoint="CkCertU_LoadFromBdW", CharSet=CharSet.Unicode)]
	    static extern int CkCertU_LoadFromBdW(IntPtr pObj, IntPtr certBytes);
	    [DllImport(ChilkatConst.DllPath, EntryPoint="CkCertU_LoadFromBinaryW", CharSet=CharSet.Unicode)]
	    static extern int CkCertU_LoadFromBinaryW(IntPtr pObj, IntPtr data);
	    [DllImport(ChilkatConst.DllPath, EntryPoint="CkCertU_LoadFromFileW", CharSet=CharSet.Unicode)]
	    static extern int CkCertU_LoadFromFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string path);
	    [DllImport(ChilkatConst.DllPath, EntryPoint="CkCertU_LoadFromSmartcardW", CharSet=CharSet.Unicode)]
	    static extern int CkCertU_LoadFromSmartcardW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string csp);
	    [DllImport(ChilkatConst.DllPath, EntryPoint="CkCertU_LoadPemW", CharSet=CharSet.Unicode)]
	    static extern int CkCertU_LoadPemW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string strPem);
	    [DllImport(ChilkatConst.DllPath, EntryPoint="CkCertU_LoadPfxBdW", CharSet=CharSet.Unicode)]
	    static extern int CkCertU_LoadPfxBdW(IntPtr pObj, IntPtr pfxData, [MarshalAs(UnmanagedType.LPWStr)] string password);
	    [DllImport(ChilkatConst.DllPath, EntryPoint="CkCertU_LoadPfxDataW", CharSet=CharSet.Unicode)]
	    static extern int CkCertU_LoadPfxDataW(IntPtr pObj, IntPtr pfxData, [MarshalAs(UnmanagedType.LPWStr)] string password);
	    [DllImport(ChilkatConst.DllPath, EntryPoint="CkCertU_LoadPfxFileW", CharSet=CharSet.Unicode)]
	    static extern int CkCertU_LoadPfxFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string pfxPath, [MarshalAs(UnmanagedType.LPWStr)] string password);
	    [DllImport(ChilkatConst.DllPath, EntryPoint="CkCertU_LoadTaskResultW", CharSet=CharSet.Unicode)]
	    static extern int CkCertU_LoadTaskResultW(IntPtr pObj, IntPtr task);
	    [DllImport(ChilkatConst.DllPath, EntryPoint="CkCertU_PemFileToDerFileW", CharSet=CharSet.Unicode)]
	    static extern int CkCertU_PemFileToDerFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string fromPath, [MarshalAs(UnmanagedType.LPWStr)] string toPath);
	    [DllImport(ChilkatConst.DllPath, EntryPoint="CkCertU_SaveLastErrorW", CharSet=CharSet.Unicode)]
	    static extern int CkCertU_SaveLastErrorW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string path);
	    [DllImport(ChilkatConst.DllPath, EntryPoint="CkCertU_SaveToFileW", CharSet=CharSet.Unicode)]
	    static extern int CkCertU_SaveToFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string path);
	    [DllImport(ChilkatConst.DllPath, EntryPoint="CkCertU_SetFromEncodedW", CharSet=CharSet.Unicode)]
	    static extern int CkCertU_SetFromEncodedW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string encodedCert);
	    [DllImport(ChilkatConst.DllPath, EntryPoint="CkCertU_SetPrivateKeyW", CharSet=CharSet.Unicode)]
	    static extern int CkCertU_SetPrivateKeyW(IntPtr pObj, IntPtr privKey);
	    [DllImport(ChilkatConst.DllPath, EntryPoint="CkCertU_SetPrivateKeyPemW", CharSet=CharSet.Unicode)]
	    static extern int CkCertU_SetPrivateKeyPemW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string privKeyPem);
	    [DllImport(ChilkatConst.DllPath, EntryPoint="CkCertU_UseCertVaultW", CharSet=CharSet.Unicode)]
	    static extern int CkCertU_UseCertVaultW(IntPtr pObj, IntPtr vault);
	    [DllImport(ChilkatConst.DllPath, EntryPoint="CkCertU_VerifySignatureW", CharSet=CharSet.Unicode)]
	    static extern int CkCertU_VerifySignatureW(IntPtr pObj);
	    [DllImport(ChilkatConst.DllPath, EntryPoint="CkCertU_x509PKIPathv1W", CharSet=CharSet.Unicode)]
	    static extern IntPtr CkCertU_x509PKIPathv1W(IntPtr pObj);

		/// <summary>
		/// Opaque handle to the native certificate, passed to every native call. It becomes
		/// IntPtr.Zero once the native object has been released.
		/// </summary>
		private IntPtr m_pObj;
		/// <summary>
		/// True while this wrapper owns m_pObj and still has to release it. It is cleared before
		/// the release so the native dispose call happens at most once per wrapper.
		/// </summary>
		private bool m_needDisposal;

		/// <summary>
		/// Creates a fresh native certificate object that this wrapper owns and will release.
		/// </summary>
		public Cert()
		{
		    m_pObj = CkCertU_CreateW();
		    m_needDisposal = true;
		}

		/// <summary>
		/// Adopts a native handle obtained elsewhere, as FindIssuer does with the handle a native
		/// call returns. The flag is set to true, so this wrapper will release the handle; wrapping
		/// the same handle in two wrappers would release it twice.
		/// </summary>
		public Cert(IntPtr p)
		{
		    m_pObj = p;
		    m_needDisposal = true;
		}

		/// <summary>
		/// Releases the native object at most once. The flag is cleared and the field zeroed before
		/// the native dispose call, so a repeated call finds m_needDisposal false and does nothing.
		/// Any later property access then passes IntPtr.Zero instead of a pointer to freed memory.
		/// </summary>
		protected override void disposeUnmanaged()
		{
		    if (m_needDisposal) {
			m_needDisposal = false;
			// The handle is copied to a local first so the field can be zeroed before the native
			// release runs.
			IntPtr tmp_obj = m_pObj;
			m_pObj = System.IntPtr.Zero;
			CkCertU_DisposeW(tmp_obj);
		    }
		}

		/// <summary>
		/// Finalizer backstop: if the wrapper is collected without explicit disposal, the native
		/// object is still released through the same guarded path.
		/// </summary>
		~Cert()
		{
		    disposeUnmanaged();
		}

		/// <summary>
		/// Exposes the raw handle so other wrappers can pass this certificate into their own native
		/// calls, the same way this class calls getImpl on BinData, PrivateKey, Task and
		/// XmlCertVault. The pointer is only meaningful until this object is disposed.
		/// </summary>
		public IntPtr getImpl()
		{
		    return m_pObj;
		}

		/// <summary>
		/// Read-only string properties all follow one pattern: the native getter returns a pointer
		/// to a UTF-16 string, and ckFromUni turns it into a managed string before returning.
		/// </summary>
		public string AuthorityKeyId {
			get { return ckFromUni(CkCertU_authorityKeyIdW(m_pObj)); }
		}

		/// <summary>
		/// Integer properties return the native int unchanged, with no range check or mapping on
		/// the managed side.
		/// </summary>
		public int CertVersion {
			get { return CkCertU_getCertVersionW(m_pObj); }
		}

		/// <summary>
		/// One of the few read-write string properties. The getter converts the native pointer, and
		/// the setter hands the managed string straight to native code marshaled as LPWStr.
		/// </summary>
		public string DebugLogFilePath {
			get { return ckFromUni(CkCertU_debugLogFilePathW(m_pObj)); }
			set { CkCertU_putDebugLogFilePathW(m_pObj,value); }
		}

		/// <summary>
		/// Native booleans arrive as int and are mapped by a zero test: only 0 gives false. For
		/// example, a native return of 1 gives true, and so would 2 or -1. Every bool property in
		/// this class uses the same mapping.
		/// </summary>
		public bool Expired {
			get { return (CkCertU_getExpiredW(m_pObj) == 0) ? false : true; }
		}

		public bool ForClientAuthentication {
			get { return (CkCertU_getForClientAuthenticationW(m_pObj) == 0) ? false : true; }
		}

		public bool ForCodeSigning {
			get { return (CkCertU_getForCodeSigningW(m_pObj) == 0) ? false : true; }
		}

		public bool ForSecureEmail {
			get { return (CkCertU_getForSecureEmailW(m_pObj) == 0) ? false : true; }
		}

		public bool ForServerAuthentication {
			get { return (CkCertU_getForServerAuthenticationW(m_pObj) == 0) ? false : true; }
		}

		public bool ForTimeStamping {
			get { return (CkCertU_getForTimeStampingW(m_pObj) == 0) ? false : true; }
		}

		/// <summary>
		/// Passed back as the raw unsigned 32-bit value. No translation into named flags happens
		/// here, so callers test individual bits themselves.
		/// </summary>
		public uint IntendedKeyUsage {
			get { return CkCertU_getIntendedKeyUsageW(m_pObj); }
		}

		public bool IsRoot {
			get { return (CkCertU_getIsRootW(m_pObj) == 0) ? false : true; }
		}

		public string IssuerC {
			get { return ckFromUni(CkCertU_issuerCW(m_pObj)); }
		}

		/// <summary>
		/// Each issuer and subject field property calls its own native getter. None of them parses
		/// the distinguished-name strings on the managed side.
		/// </summary>
		public string IssuerCN {
			get { return ckFromUni(CkCertU_issuerCNW(m_pObj)); }
		}

		public string IssuerDN {
			get { return ckFromUni(CkCertU_issuerDNW(m_pObj)); }
		}

		public string IssuerE {
			get { return ckFromUni(CkCertU_issuerEW(m_pObj)); }
		}

		public string IssuerL {
			get { return ckFromUni(CkCertU_issuerLW(m_pObj)); }
		}

		public string IssuerO {
			get { return ckFromUni(CkCertU_issuerOW(m_pObj)); }
		}

		public string IssuerOU {
			get { return ckFromUni(CkCertU_issuerOUW(m_pObj)); }
		}

		public string IssuerS {
			get { return ckFromUni(CkCertU_issuerSW(m_pObj)); }
		}

		/// <summary>
		/// The three last-error properties read the same native error state in different formats.
		/// Each is read-only and converted the same way as the other strings.
		/// </summary>
		public string LastErrorHtml {
			get { return ckFromUni(CkCertU_lastErrorHtmlW(m_pObj)); }
		}

		public string LastErrorText {
			get { return ckFromUni(CkCertU_lastErrorTextW(m_pObj)); }
		}

		public string LastErrorXml {
			get { return ckFromUni(CkCertU_lastErrorXmlW(m_pObj)); }
		}

		/// <summary>
		/// Read-write flag. The getter maps nonzero to true, and the setter sends 1 for true and 0
		/// for false, so only those two values reach native code from this class.
		/// </summary>
		public bool LastMethodSuccess {
			get { return (CkCertU_getLastMethodSuccessW(m_pObj) == 0) ? false : true; }
			set { CkCertU_putLastMethodSuccessW(m_pObj,value ? 1 : 0); }
		}

		public string OcspUrl {
			get { return ckFromUni(CkCertU_ocspUrlW(m_pObj)); }
		}

		public bool Revoked {
			get { return (CkCertU_getRevokedW(m_pObj) == 0) ? false : true; }
		}

		public string Rfc822Name {
			get { return ckFromUni(CkCertU_rfc822NameW(m_pObj)); }
		}

		public bool SelfSigned {
			get { return (CkCertU_getSelfSignedW(m_pObj) == 0) ? false : true; }
		}

		public string SerialDecimal {
			get { return ckFromUni(CkCertU_serialDecimalW(m_pObj)); }
		}

		public string SerialNumber {
			get { return ckFromUni(CkCertU_serialNumberW(m_pObj)); }
		}

		public string Sha1Thumbprint {
			get { return ckFromUni(CkCertU_sha1ThumbprintW(m_pObj)); }
		}

		public bool SignatureVerified {
			get { return (CkCertU_getSignatureVerifiedW(m_pObj) == 0) ? false : true; }
		}

		public string SubjectC {
			get { return ckFromUni(CkCertU_subjectCW(m_pObj)); }
		}

		public string SubjectCN {
			get { return ckFromUni(CkCertU_subjectCNW(m_pObj)); }
		}

		public string SubjectDN {
			get { return ckFromUni(CkCertU_subjectDNW(m_pObj)); }
		}

		public string SubjectE {
			get { return ckFromUni(CkCertU_subjectEW(m_pObj)); }
		}

		public string SubjectKeyId {
			get { return ckFromUni(CkCertU_subjectKeyIdW(m_pObj)); }
		}

		public string SubjectL {
			get { return ckFromUni(CkCertU_subjectLW(m_pObj)); }
		}

		public string SubjectO {
			get { return ckFromUni(CkCertU_subjectOW(m_pObj)); }
		}

		public string SubjectOU {
			get { return ckFromUni(CkCertU_subjectOUW(m_pObj)); }
		}

		public string SubjectS {
			get { return ckFromUni(CkCertU_subjectSW(m_pObj)); }
		}

		public bool TrustedRoot {
			get { return (CkCertU_getTrustedRootW(m_pObj) == 0) ? false : true; }
		}

		public string ValidFromStr {
			get { return ckFromUni(CkCertU_validFromStrW(m_pObj)); }
		}

		public string ValidToStr {
			get { return ckFromUni(CkCertU_validToStrW(m_pObj)); }
		}

		/// <summary>
		/// Same 1/0 round trip as LastMethodSuccess: setting true stores 1, and reading back any
		/// nonzero value gives true.
		/// </summary>
		public bool VerboseLogging {
			get { return (CkCertU_getVerboseLoggingW(m_pObj) == 0) ? false : true; }
			set { CkCertU_putVerboseLoggingW(m_pObj,value ? 1 : 0); }
		}

		public string Version {
			get { return ckFromUni(CkCertU_versionW(m_pObj)); }
		}
		/// <summary>
		/// Returns the native int result unchanged rather than reducing it to a bool, so callers
		/// see every value the native call can produce, not just a zero/nonzero outcome.
		/// </summary>
		public int CheckRevoked()
		{
		    int retVal = CkCertU_CheckRevokedW(m_pObj);
		    return retVal;
		}

		/// <summary>
		/// Like CheckRevoked, the raw int result is handed back untouched for the caller to
		/// interpret.
		/// </summary>
		public int CheckSmartCardPin()
		{
		    int retVal = CkCertU_CheckSmartCardPinW(m_pObj);
		    return retVal;
		}

		/// <summary>
		/// Byte output path. A temporary native byte-data container is created and filled by the
		/// native call, then ckToBytes copies its contents into a managed array. The container is
		/// disposed before returning, so the caller holds only the managed copy.
		/// </summary>
		public byte[] ExportCertDer()
		{
		    IntPtr outBytes = newCkByteData();
		    CkCertU_ExportCertDerW(m_pObj,outBytes);
		    byte[] outArr = ckToBytes(outBytes);
		    // The container is disposed only after ckToBytes has copied from it; swapping these
		    // two steps would read from a released container.
		    disposeCkByteData(outBytes);
		    return outArr;
		}

		public bool ExportCertDerBd(BinData cerData)
		{
		    // A null BinData is passed to native code as IntPtr.Zero rather than rejected here.
		    // Every wrapper-object parameter in this class gets the same null-to-zero mapping. The
		    // caller's BinData is not disposed by this call and stays owned by the caller.
		    int retVal = CkCertU_ExportCertDerBdW(m_pObj,cerData == null ? System.IntPtr.Zero : cerData.getImpl());
		    return (retVal == 0) ? false : true;
		}

		/// <summary>
		/// File-path methods pass the path as LPWStr and reduce the native int result to a bool
		/// with the usual nonzero test.
		/// </summary>
		public bool ExportCertDerFile(string path)
		{
		    int retVal = CkCertU_ExportCertDerFileW(m_pObj,path);
		    return (retVal == 0) ? false : true;
		}

		/// <summary>
		/// String-returning methods use the same pointer-to-string conversion through ckFromUni as
		/// the string properties.
		/// </summary>
		public string ExportCertPem()
		{
		    IntPtr retValIntPtr = CkCertU_exportCertPemW(m_pObj);
		    return ckFromUni(retValIntPtr);
		}

		public bool ExportCertPemFile(string path)
		{
		    int retVal = CkCertU_ExportCertPemFileW(m_pObj,path);
		    return (retVal == 0) ? false : true;
		}

		/// <summary>
		/// Same string conversion as ExportCertPem, applied to the XML export entry point.
		/// </summary>
		public string ExportCertXml()
		{
		    IntPtr retValIntPtr = CkCertU_exportCertXmlW(m_pObj);
		    return ckFromUni(retValIntPtr);
		}

		/// <summary>
		/// Object-returning methods follow one rule: a zero handle from native code becomes null,
		/// and any other handle is adopted by a new managed wrapper that will release it. The
		/// caller should therefore check for null and dispose the returned object.
		/// </summary>
		public PrivateKey ExportPrivateKey()
		{
		    IntPtr retIntPtr = CkCertU_ExportPrivateKeyW(m_pObj);
		    if (retIntPtr == System.IntPtr.Zero)
		        return null;

		    return new PrivateKey(retIntPtr);
		}

		public PublicKey ExportPublicKey()
		{
		    IntPtr retIntPtr = CkCertU_ExportPublicKeyW(m_pObj);
		    if (retIntPtr == System.IntPtr.Zero)
		        return null;

		    return new PublicKey(retIntPtr);
		}

		/// <summary>
		/// The bool is flattened to 1 or 0 for the native int parameter. The BinData target uses
		/// the same null-to-zero mapping as ExportCertDerBd.
		/// </summary>
		public bool ExportToPfxBd(string password, bool includeCertChain, BinData pfxData)
		{
		    int retVal = CkCertU_ExportToPfxBdW(m_pObj,password,((includeCertChain == true) ? 1 : 0),pfxData == null ? System.IntPtr.Zero : pfxData.getImpl());
		    return (retVal == 0) ? false : true;
		}

		/// <summary>
		/// Combines the bool flattening used by ExportToPfxBd with the temporary byte-container
		/// round trip used by ExportCertDer. The password string is passed through unchanged.
		/// </summary>
		public byte[] ExportToPfxData(string password, bool includeCertChain)
		{
		    IntPtr outBytes = newCkByteData();
		    CkCertU_ExportToPfxDataW(m_pObj,password,((includeCertChain == true) ? 1 : 0),outBytes);
		    byte[] outArr = ckToBytes(outBytes);
		    disposeCkByteData(outBytes);
		    return outArr;
		}

		/// <summary>
		/// Same 1/0 flattening for the chain flag, with the file name and password marshaled as
		/// LPWStr in the order the native function declares them.
		/// </summary>
		public bool ExportToPfxFile(string pfxFilename, string pfxPassword, bool bIncludeCertChain)
		{
		    int retVal = CkCertU_ExportToPfxFileW(m_pObj,pfxFilename,pfxPassword,((bIncludeCertChain == true) ? 1 : 0));
		    return (retVal == 0) ? false : true;
		}

		/// <summary>
		/// Returns a separate Cert that adopts a new native handle through the IntPtr constructor.
		/// It has its own ownership flag and disposal, separate from this instance.
		/// </summary>
		public Cert FindIssuer()
		{
		    IntPtr retIntPtr = CkCertU_FindIssuerW(m_pObj);
		    if (retIntPtr == System.IntPtr.Zero)
		        return null;

		    return new Cert(retIntPtr);
		}

		/// <summary>
		/// Yields null when the native call returns no chain handle; otherwise the CertChain
		/// wrapper takes ownership of the handle.
		/// </summary>
		public CertChain GetCertChain()
		{
		    IntPtr retIntPtr = CkCertU_GetCertChainW(m_pObj);
		    if (retIntPtr == System.IntPtr.Zero)
		        return null;

		    return new CertChain(retIntPtr);
		}

		/// <summary>
		/// Returns the converted native string. The encoding of its contents is not inspected or
		/// altered on the managed side.
		/// </summary>
		public string GetEncoded()
		{
		    IntPtr retValIntPtr = CkCertU_getEncodedW(m_pObj);
		    return ckFromUni(retValIntPtr);
		}

		/// <summary>
		/// The OID string is forwarded unchanged. Which identifiers are accepted, and what comes
		/// back for an absent extension, is decided entirely by native code.
		/// </summary>
		public string GetExtensionAsXml(string oid)
		{
		    IntPtr retValIntPtr = CkCertU_getExtensionAsXmlW(m_pObj,oid);
		    return ckFromUni(retValIntPtr);
		}

		public string GetPrivateKeyPem()
		{
		    IntPtr retValIntPtr = CkCertU_getPrivateKeyPemW(m_pObj);
		    return ckFromUni(retValIntPtr);
		}

		/// <summary>
		/// Both the hash algorithm name and the output encoding are forwarded as plain strings with
		/// no validation here.
		/// </summary>
		public string GetSpkiFingerprint(string hashAlg, string encoding)
		{
		    IntPtr retValIntPtr = CkCertU_getSpkiFingerprintW(m_pObj,hashAlg,encoding);
		    return ckFromUni(retValIntPtr);
		}

		/// <summary>
		/// Date results come back as native handles wrapped in CkDateTime, with null when no handle
		/// is produced. The caller owns and should dispose the returned object.
		/// </summary>
		public CkDateTime GetValidFromDt()
		{
		    IntPtr retIntPtr = CkCertU_GetValidFromDtW(m_pObj);
		    if (retIntPtr == System.IntPtr.Zero)
		        return null;

		    return new CkDateTime(retIntPtr);
		}

		/// <summary>
		/// Mirrors GetValidFromDt for the end date.
		/// </summary>
		public CkDateTime GetValidToDt()
		{
		    IntPtr retIntPtr = CkCertU_GetValidToDtW(m_pObj);
		    if (retIntPtr == System.IntPtr.Zero)
		        return null;

		    return new CkDateTime(retIntPtr);
		}

		/// <summary>
		/// The part, algorithm and encoding names are forwarded as-is. Their accepted values are
		/// checked by native code, not here.
		/// </summary>
		public string HashOf(string part, string hashAlg, string encoding)
		{
		    IntPtr retValIntPtr = CkCertU_hashOfW(m_pObj,part,hashAlg,encoding);
		    return ckFromUni(retValIntPtr);
		}

		/// <summary>
		/// Although this is a method rather than a property, it uses the same nonzero-means-true
		/// mapping.
		/// </summary>
		public bool HasPrivateKey()
		{
		    int retVal = CkCertU_HasPrivateKeyW(m_pObj);
		    return (retVal == 0) ? false : true;
		}

		/// <summary>
		/// The Load methods replace the certificate held by the native object and report success as
		/// a bool. A native 0 gives false, and LastErrorText can then be read for details.
		/// </summary>
		public bool LoadByCommonName(string cn)
		{
		    int retVal = CkCertU_LoadByCommonNameW(m_pObj,cn);
		    return (retVal == 0) ? false : true;
		}

		public bool LoadByEmailAddress(string emailAddress)
		{
		    int retVal = CkCertU_LoadByEmailAddressW(m_pObj,emailAddress);
		    return (retVal == 0) ? false : true;
		}

		public bool LoadByIssuerAndSerialNumber(string issuerCN, string serialNumber)
		{
		    int retVal = CkCertU_LoadByIssuerAndSerialNumberW(m_pObj,issuerCN,serialNumber);
		    return (retVal == 0) ? false : true;
		}

		/// <summary>
		/// The encoded text goes to native code as a UTF-16 string, and decoding happens there.
		/// </summary>
		public bool LoadFromBase64(string encodedCert)
		{
		    int retVal = CkCertU_LoadFromBase64W(m_pObj,encodedCert);
		    return (retVal == 0) ? false : true;
		}

		/// <summary>
		/// Uses the null-to-zero handle mapping for the BinData source, so a null argument reaches
		/// native code as IntPtr.Zero.
		/// </summary>
		public bool LoadFromBd(BinData certBytes)
		{
		    int retVal = CkCertU_LoadFromBdW(m_pObj,certBytes == null ? System.IntPtr.Zero : certBytes.getImpl());
		    return (retVal == 0) ? false : true;
		}

		/// <summary>
		/// Byte input path. ckFromBytes copies the managed array into a fresh byte-data container
		/// and returns a pointer to any unmanaged buffer it allocated. That buffer is freed with
		/// Marshal.FreeHGlobal, and the container is disposed, only after the native call, because
		/// native code reads from both during the call.
		/// </summary>
		public bool LoadFromBinary(byte[] data)
		{
		    IntPtr bytes0 = newCkByteData();
		    IntPtr pbMarshalData0;
		    pbMarshalData0 = ckFromBytes(data, bytes0);
		    int retVal = CkCertU_LoadFromBinaryW(m_pObj,bytes0);
		    // A zero pointer means ckFromBytes allocated no separate buffer, so there is nothing
		    // to free.
		    if (pbMarshalData0 != System.IntPtr.Zero)
		        Marshal.FreeHGlobal(pbMarshalData0);
		    disposeCkByteData(bytes0);
		    return (retVal == 0) ? false : true;
		}

		public bool LoadFromFile(string path)
		{
		    int retVal = CkCertU_LoadFromFileW(m_pObj,path);
		    return (retVal == 0) ? false : true;
		}

		public bool LoadFromSmartcard(string csp)
		{
		    int retVal = CkCertU_LoadFromSmartcardW(m_pObj,csp);
		    return (retVal == 0) ? false : true;
		}

		public bool LoadPem(string strPem)
		{
		    int retVal = CkCertU_LoadPemW(m_pObj,strPem);
		    return (retVal == 0) ? false : true;
		}

		/// <summary>
		/// Same BinData handling as LoadFromBd, with the password passed alongside it as LPWStr.
		/// </summary>
		public bool LoadPfxBd(BinData pfxData, string password)
		{
		    int retVal = CkCertU_LoadPfxBdW(m_pObj,pfxData == null ? System.IntPtr.Zero : pfxData.getImpl(),password);
		    return (retVal == 0) ? false : true;
		}

		/// <summary>
		/// Same marshaling and cleanup order as LoadFromBinary, with the password added as a string
		/// argument.
		/// </summary>
		public bool LoadPfxData(byte[] pfxData, string password)
		{
		    IntPtr bytes0 = newCkByteData();
		    IntPtr pbMarshalData0;
		    pbMarshalData0 = ckFromBytes(pfxData, bytes0);
		    int retVal = CkCertU_LoadPfxDataW(m_pObj,bytes0,password);
		    if (pbMarshalData0 != System.IntPtr.Zero)
		        Marshal.FreeHGlobal(pbMarshalData0);
		    disposeCkByteData(bytes0);
		    return (retVal == 0) ? false : true;
		}

		/// <summary>
		/// Path and password are both marshaled as LPWStr, and the native int is reduced to a bool.
		/// </summary>
		public bool LoadPfxFile(string pfxPath, string password)
		{
		    int retVal = CkCertU_LoadPfxFileW(m_pObj,pfxPath,password);
		    return (retVal == 0) ? false : true;
		}

		/// <summary>
		/// Takes a Task wrapper's handle, with null mapped to IntPtr.Zero like the other object
		/// parameters; the Task stays owned by the caller.
		/// </summary>
		public bool LoadTaskResult(Task task)
		{
		    int retVal = CkCertU_LoadTaskResultW(m_pObj,task == null ? System.IntPtr.Zero : task.getImpl());
		    return (retVal == 0) ? false : true;
		}

		/// <summary>
		/// Both paths are passed as UTF-16 strings, and the result is the usual
		/// nonzero-means-success bool.
		/// </summary>
		public bool PemFileToDerFile(string fromPath, string toPath)
		{
		    int retVal = CkCertU_PemFileToDerFileW(m_pObj,fromPath,toPath);
		    return (retVal == 0) ? false : true;
		}

		public bool SaveLastError(string path)
		{
		    int retVal = CkCertU_SaveLastErrorW(m_pObj,path);
		    return (retVal == 0) ? false : true;
		}

		public bool SaveToFile(string path)
		{
		    int retVal = CkCertU_SaveToFileW(m_pObj,path);
		    return (retVal == 0) ? false : true;
		}

		/// <summary>
		/// Like the Load methods, returns false exactly when native code reports 0.
		/// </summary>
		public bool SetFromEncoded(string encodedCert)
		{
		    int retVal = CkCertU_SetFromEncodedW(m_pObj,encodedCert);
		    return (retVal == 0) ? false : true;
		}

		/// <summary>
		/// Passes the key's native handle only. The PrivateKey wrapper stays owned by the caller
		/// and is not disposed or adopted here.
		/// </summary>
		public bool SetPrivateKey(PrivateKey privKey)
		{
		    int retVal = CkCertU_SetPrivateKeyW(m_pObj,privKey == null ? System.IntPtr.Zero : privKey.getImpl());
		    return (retVal == 0) ? false : true;
		}

		/// <summary>
		/// The PEM text is forwarded unchanged, and parsing happens in native code.
		/// </summary>
		public bool SetPrivateKeyPem(string privKeyPem)
		{
		    int retVal = CkCertU_SetPrivateKeyPemW(m_pObj,privKeyPem);
		    return (retVal == 0) ? false : true;
		}

		/// <summary>
		/// The vault is passed by handle with the same null mapping. The caller keeps ownership of
		/// the XmlCertVault wrapper.
		/// </summary>
		public bool UseCertVault(XmlCertVault vault)
		{
		    int retVal = CkCertU_UseCertVaultW(m_pObj,vault == null ? System.IntPtr.Zero : vault.getImpl());
		    return (retVal == 0) ? false : true;
		}

		/// <summary>
		/// Returns the native outcome as a bool, using the same zero test as the other methods.
		/// </summary>
		public bool VerifySignature()
		{
		    int retVal = CkCertU_VerifySignatureW(m_pObj);
		    return (retVal == 0) ? false : true;
		}

		/// <summary>
		/// The result string goes through the same ckFromUni conversion as ExportCertPem.
		/// </summary>
		public string X509PKIPathv1()
		{
		    IntPtr retValIntPtr = CkCertU_x509PKIPathv1W(m_pObj);
		    return ckFromUni(retValIntPtr);
		}

		// End of class Cert
	}
}
