/*
 * Exposes a native cryptography object to managed callers through one wrapper class. Every member
 * forwards to an export of the library named by DLL_NAME and passes the handle held in m_pObj as
 * the first argument. Scalars cross as ints, with booleans as 0 or 1. Strings go out as UTF-16 and
 * come back as pointers that ckFromUni turns into managed strings. Byte arrays travel through
 * temporary byte-data handles that each method creates and releases around its one native call,
 * and object results come back as handles that become null when zero or a new wrapper otherwise.
 * The native object lives from construction until disposeUnmanaged runs, whether called directly
 * or from the finalizer.
 */
#pragma warning disable

namespace Chilkat {
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// The class holds only the native handle, a disposal flag and one field per callback kind. The
	/// buffer and string helpers it calls unqualified (newCkByteData, ckFromBytes, ckToBytes,
	/// disposeCkByteData, ckFromUni) are reached through CkObject, and disposeUnmanaged overrides a
	/// hook declared by that base.
	/// </summary>
	public class Crypt2 : CkObject
	{
		// Used internally:

		private const string DLL_NAME = "chilkatMono-9_5_0";

		/// <summary>
		/// Both constructors set this to true, so every instance owns its native handle.
		/// disposeUnmanaged clears it before calling the native release. A second disposal, such as
		/// the finalizer running after an explicit dispose, therefore does nothing.
		/// </summary>
		private bool m_needDisposal;
		/// <summary>
		/// Native handle passed first to every extern call. It becomes IntPtr.Zero once
		/// disposeUnmanaged has run. No member checks it afterwards, so a member used after
		/// disposal hands a zero handle to the native side.
		/// </summary>
		private IntPtr m_pObj;
		/// <summary>
		/// Written only by setAbortCheckCb and never read. It exists to hold a reference to the
		/// registered delegate, so the garbage collector cannot reclaim the delegate while the
		/// native side still has the function pointer made from it.
		/// </summary>
		private AbortCheck m_abortCheckCb;
		/// <summary>
		/// Plays the same role as m_abortCheckCb, for the delegate passed to setPercentDoneCb.
		/// </summary>
		private PercentDone m_percentDoneCb;
		/// <summary>
		/// Plays the same role as m_abortCheckCb, for the delegate passed to setProgressInfoCb.
		/// </summary>
		private ProgressInfo m_progressInfoCb;
		/// <summary>
		/// Plays the same role as m_abortCheckCb, for the delegate passed to setTaskIdCompletedCb.
		/// </summary>
		private TaskIdCompleted m_taskIdCompletedCb;
		/// <summary>
		/// Plays the same role as m_abortCheckCb, for the delegate passed to setTextDataCb.
		/// </summary>
		private TextData m_textDataCb;

		/// <summary>
		/// Creates the native object and returns its handle. The int parameter follows the file's
		/// convention of passing booleans as 0 or 1.
		/// </summary>
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_Create2W", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_Create2W(int bCallbackOwned);

		/// <summary>
		/// Only the Crypt2(IntPtr) constructor calls this, and only on a handle that did not come
		/// from CkCrypt2U_Create2W.
		/// </summary>
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_setupReturnedObjCb", CharSet=CharSet.Unicode)]
		private static extern void CkCrypt2U_setupReturnedObjCb(IntPtr pObj);

		/// <summary>
		/// The one native release function. disposeUnmanaged is its only caller and passes it the
		/// handle after m_pObj has already been zeroed.
		/// </summary>
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_DisposeW", CharSet=CharSet.Unicode)]
		private static extern void CkCrypt2U_DisposeW(IntPtr pObj);

		/// <summary>
		/// Boolean properties use a get/put pair of int functions. The getter's int reads as true
		/// when non-zero, and the setter receives 1 or 0. Every import sets CharSet.Unicode, so
		/// string arguments cross as UTF-16.
		/// </summary>
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_getAbortCurrentW", CharSet=CharSet.Unicode)]
		private static extern int CkCrypt2U_getAbortCurrentW(IntPtr pObj);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_putAbortCurrentW", CharSet=CharSet.Unicode)]
		private static extern void CkCrypt2U_putAbortCurrentW(IntPtr pObj, int newVal);
		/// <summary>
		/// Integer properties pass the value straight through. The managed side does no range
		/// check, so any limits are enforced natively or not at all.
		/// </summary>
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_getBCryptWorkFactorW", CharSet=CharSet.Unicode)]
		private static extern int CkCrypt2U_getBCryptWorkFactorW(IntPtr pObj);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_putBCryptWorkFactorW", CharSet=CharSet.Unicode)]
		private static extern void CkCrypt2U_putBCryptWorkFactorW(IntPtr pObj, int newVal);
		/// <summary>
		/// Only a getter is imported here, which is why the BlockSize property has no setter.
		/// </summary>
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_getBlockSizeW", CharSet=CharSet.Unicode)]
		private static extern int CkCrypt2U_getBlockSizeW(IntPtr pObj);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_getCadesEnabledW", CharSet=CharSet.Unicode)]
		private static extern int CkCrypt2U_getCadesEnabledW(IntPtr pObj);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_putCadesEnabledW", CharSet=CharSet.Unicode)]
		private static extern void CkCrypt2U_putCadesEnabledW(IntPtr pObj, int newVal);
		/// <summary>
		/// String getters return a pointer, not a string. Each property converts it at once with
		/// ckFromUni and keeps no copy of the pointer.
		/// </summary>
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_cadesSigPolicyHashW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_cadesSigPolicyHashW(IntPtr pObj);
		/// <summary>
		/// String setters use explicit LPWStr marshalling, so the native side receives a
		/// null-terminated UTF-16 string for the duration of the call.
		/// </summary>
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_putCadesSigPolicyHashW", CharSet=CharSet.Unicode)]
		private static extern void CkCrypt2U_putCadesSigPolicyHashW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_cadesSigPolicyIdW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_cadesSigPolicyIdW(IntPtr pObj);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_putCadesSigPolicyIdW", CharSet=CharSet.Unicode)]
		private static extern void CkCrypt2U_putCadesSigPolicyIdW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_cadesSigPolicyUriW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_cadesSigPolicyUriW(IntPtr pObj);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_putCadesSigPolicyUriW", CharSet=CharSet.Unicode)]
		private static extern void CkCrypt2U_putCadesSigPolicyUriW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_charsetW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_charsetW(IntPtr pObj);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_putCharsetW", CharSet=CharSet.Unicode)]
		private static extern void CkCrypt2U_putCharsetW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_cipherModeW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_cipherModeW(IntPtr pObj);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_putCipherModeW", CharSet=CharSet.Unicode)]
		private static extern void CkCrypt2U_putCipherModeW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_cmsOptionsW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_cmsOptionsW(IntPtr pObj);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_putCmsOptionsW", CharSet=CharSet.Unicode)]
		private static extern void CkCrypt2U_putCmsOptionsW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_compressionAlgorithmW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_compressionAlgorithmW(IntPtr pObj);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_putCompressionAlgorithmW", CharSet=CharSet.Unicode)]
		private static extern void CkCrypt2U_putCompressionAlgorithmW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_cryptAlgorithmW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_cryptAlgorithmW(IntPtr pObj);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_putCryptAlgorithmW", CharSet=CharSet.Unicode)]
		private static extern void CkCrypt2U_putCryptAlgorithmW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_debugLogFilePathW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_debugLogFilePathW(IntPtr pObj);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_putDebugLogFilePathW", CharSet=CharSet.Unicode)]
		private static extern void CkCrypt2U_putDebugLogFilePathW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_encodingModeW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_encodingModeW(IntPtr pObj);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_putEncodingModeW", CharSet=CharSet.Unicode)]
		private static extern void CkCrypt2U_putEncodingModeW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_getFirstChunkW", CharSet=CharSet.Unicode)]
		private static extern int CkCrypt2U_getFirstChunkW(IntPtr pObj);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_putFirstChunkW", CharSet=CharSet.Unicode)]
		private static extern void CkCrypt2U_putFirstChunkW(IntPtr pObj, int newVal);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_hashAlgorithmW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_hashAlgorithmW(IntPtr pObj);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_putHashAlgorithmW", CharSet=CharSet.Unicode)]
		private static extern void CkCrypt2U_putHashAlgorithmW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_getHavalRoundsW", CharSet=CharSet.Unicode)]
		private static extern int CkCrypt2U_getHavalRoundsW(IntPtr pObj);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_putHavalRoundsW", CharSet=CharSet.Unicode)]
		private static extern void CkCrypt2U_putHavalRoundsW(IntPtr pObj, int newVal);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_getHeartbeatMsW", CharSet=CharSet.Unicode)]
		private static extern int CkCrypt2U_getHeartbeatMsW(IntPtr pObj);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_putHeartbeatMsW", CharSet=CharSet.Unicode)]
		private static extern void CkCrypt2U_putHeartbeatMsW(IntPtr pObj, int newVal);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_getIncludeCertChainW", CharSet=CharSet.Unicode)]
		private static extern int CkCrypt2U_getIncludeCertChainW(IntPtr pObj);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_putIncludeCertChainW", CharSet=CharSet.Unicode)]
		private static extern void CkCrypt2U_putIncludeCertChainW(IntPtr pObj, int newVal);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_getInitialCountW", CharSet=CharSet.Unicode)]
		private static extern int CkCrypt2U_getInitialCountW(IntPtr pObj);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_putInitialCountW", CharSet=CharSet.Unicode)]
		private static extern void CkCrypt2U_putInitialCountW(IntPtr pObj, int newVal);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_getIterationCountW", CharSet=CharSet.Unicode)]
		private static extern int CkCrypt2U_getIterationCountW(IntPtr pObj);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_putIterationCountW", CharSet=CharSet.Unicode)]
		private static extern void CkCrypt2U_putIterationCountW(IntPtr pObj, int newVal);
		/// <summary>
		/// Byte-valued properties are read by passing in a byte-data handle (pRetVal) for the
		/// native side to fill. The function returns void, so these reads carry no status.
		/// </summary>
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_getIVW", CharSet=CharSet.Unicode)]
		private static extern void CkCrypt2U_getIVW(IntPtr pObj, IntPtr pRetVal);
		/// <summary>
		/// The write side takes a filled byte-data handle, not a managed array. The IV, Salt and
		/// SecretKey setters build that handle with ckFromBytes.
		/// </summary>
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_putIVW", CharSet=CharSet.Unicode)]
		private static extern void CkCrypt2U_putIVW(IntPtr pObj, IntPtr pNewVal);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_getKeyLengthW", CharSet=CharSet.Unicode)]
		private static extern int CkCrypt2U_getKeyLengthW(IntPtr pObj);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_putKeyLengthW", CharSet=CharSet.Unicode)]
		private static extern void CkCrypt2U_putKeyLengthW(IntPtr pObj, int newVal);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_getLastChunkW", CharSet=CharSet.Unicode)]
		private static extern int CkCrypt2U_getLastChunkW(IntPtr pObj);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_putLastChunkW", CharSet=CharSet.Unicode)]
		private static extern void CkCrypt2U_putLastChunkW(IntPtr pObj, int newVal);
		/// <summary>
		/// The three error getters have no put counterpart, so LastErrorHtml, LastErrorText and
		/// LastErrorXml are read-only.
		/// </summary>
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_lastErrorHtmlW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_lastErrorHtmlW(IntPtr pObj);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_lastErrorTextW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_lastErrorTextW(IntPtr pObj);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_lastErrorXmlW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_lastErrorXmlW(IntPtr pObj);
		/// <summary>
		/// Unlike the error-text getters, this value has a put import too, so the LastMethodSuccess
		/// property is writable from managed code.
		/// </summary>
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_getLastMethodSuccessW", CharSet=CharSet.Unicode)]
		private static extern int CkCrypt2U_getLastMethodSuccessW(IntPtr pObj);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_putLastMethodSuccessW", CharSet=CharSet.Unicode)]
		private static extern void CkCrypt2U_putLastMethodSuccessW(IntPtr pObj, int newVal);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_macAlgorithmW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_macAlgorithmW(IntPtr pObj);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_putMacAlgorithmW", CharSet=CharSet.Unicode)]
		private static extern void CkCrypt2U_putMacAlgorithmW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
		/// <summary>
		/// Only a getter exists, so NumSignerCerts is read-only.
		/// </summary>
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_getNumSignerCertsW", CharSet=CharSet.Unicode)]
		private static extern int CkCrypt2U_getNumSignerCertsW(IntPtr pObj);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_oaepHashW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_oaepHashW(IntPtr pObj);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_putOaepHashW", CharSet=CharSet.Unicode)]
		private static extern void CkCrypt2U_putOaepHashW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_oaepMgfHashW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_oaepMgfHashW(IntPtr pObj);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_putOaepMgfHashW", CharSet=CharSet.Unicode)]
		private static extern void CkCrypt2U_putOaepMgfHashW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_getOaepPaddingW", CharSet=CharSet.Unicode)]
		private static extern int CkCrypt2U_getOaepPaddingW(IntPtr pObj);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_putOaepPaddingW", CharSet=CharSet.Unicode)]
		private static extern void CkCrypt2U_putOaepPaddingW(IntPtr pObj, int newVal);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_getPaddingSchemeW", CharSet=CharSet.Unicode)]
		private static extern int CkCrypt2U_getPaddingSchemeW(IntPtr pObj);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_putPaddingSchemeW", CharSet=CharSet.Unicode)]
		private static extern void CkCrypt2U_putPaddingSchemeW(IntPtr pObj, int newVal);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_pbesAlgorithmW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_pbesAlgorithmW(IntPtr pObj);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_putPbesAlgorithmW", CharSet=CharSet.Unicode)]
		private static extern void CkCrypt2U_putPbesAlgorithmW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_pbesPasswordW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_pbesPasswordW(IntPtr pObj);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_putPbesPasswordW", CharSet=CharSet.Unicode)]
		private static extern void CkCrypt2U_putPbesPasswordW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_pkcs7CryptAlgW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_pkcs7CryptAlgW(IntPtr pObj);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_putPkcs7CryptAlgW", CharSet=CharSet.Unicode)]
		private static extern void CkCrypt2U_putPkcs7CryptAlgW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_getRc2EffectiveKeyLengthW", CharSet=CharSet.Unicode)]
		private static extern int CkCrypt2U_getRc2EffectiveKeyLengthW(IntPtr pObj);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_putRc2EffectiveKeyLengthW", CharSet=CharSet.Unicode)]
		private static extern void CkCrypt2U_putRc2EffectiveKeyLengthW(IntPtr pObj, int newVal);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_getSaltW", CharSet=CharSet.Unicode)]
		private static extern void CkCrypt2U_getSaltW(IntPtr pObj, IntPtr pRetVal);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_putSaltW", CharSet=CharSet.Unicode)]
		private static extern void CkCrypt2U_putSaltW(IntPtr pObj, IntPtr pNewVal);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_getSecretKeyW", CharSet=CharSet.Unicode)]
		private static extern void CkCrypt2U_getSecretKeyW(IntPtr pObj, IntPtr pRetVal);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_putSecretKeyW", CharSet=CharSet.Unicode)]
		private static extern void CkCrypt2U_putSecretKeyW(IntPtr pObj, IntPtr pNewVal);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_signingAlgW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_signingAlgW(IntPtr pObj);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_putSigningAlgW", CharSet=CharSet.Unicode)]
		private static extern void CkCrypt2U_putSigningAlgW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_signingAttributesW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_signingAttributesW(IntPtr pObj);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_putSigningAttributesW", CharSet=CharSet.Unicode)]
		private static extern void CkCrypt2U_putSigningAttributesW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_uuFilenameW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_uuFilenameW(IntPtr pObj);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_putUuFilenameW", CharSet=CharSet.Unicode)]
		private static extern void CkCrypt2U_putUuFilenameW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_uuModeW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_uuModeW(IntPtr pObj);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_putUuModeW", CharSet=CharSet.Unicode)]
		private static extern void CkCrypt2U_putUuModeW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_getVerboseLoggingW", CharSet=CharSet.Unicode)]
		private static extern int CkCrypt2U_getVerboseLoggingW(IntPtr pObj);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_putVerboseLoggingW", CharSet=CharSet.Unicode)]
		private static extern void CkCrypt2U_putVerboseLoggingW(IntPtr pObj, int newVal);
		/// <summary>
		/// Only a getter exists, so Version is read-only.
		/// </summary>
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_versionW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_versionW(IntPtr pObj);
		/// <summary>
		/// Method imports follow the managed method names. An int return is a status read as
		/// success when non-zero, and a void return reports nothing. An IntPtr return is either a
		/// string pointer or an object handle, depending on the method.
		/// </summary>
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_AddEncryptCertW", CharSet=CharSet.Unicode)]
		private static extern void CkCrypt2U_AddEncryptCertW(IntPtr pObj, IntPtr cert);
		/// <summary>
		/// The PFX bytes arrive as a byte-data handle and the password as a UTF-16 string. The int
		/// result becomes the managed bool.
		/// </summary>
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_AddPfxSourceDataW", CharSet=CharSet.Unicode)]
		private static extern int CkCrypt2U_AddPfxSourceDataW(IntPtr pObj, IntPtr pfxBytes, [MarshalAs(UnmanagedType.LPWStr)] string pfxPassword);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_AddPfxSourceFileW", CharSet=CharSet.Unicode)]
		private static extern int CkCrypt2U_AddPfxSourceFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string pfxFilePath, [MarshalAs(UnmanagedType.LPWStr)] string pfxPassword);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_aesKeyUnwrapW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_aesKeyUnwrapW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string kek, [MarshalAs(UnmanagedType.LPWStr)] string wrappedKeyData, [MarshalAs(UnmanagedType.LPWStr)] string encoding);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_aesKeyWrapW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_aesKeyWrapW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string kek, [MarshalAs(UnmanagedType.LPWStr)] string keyData, [MarshalAs(UnmanagedType.LPWStr)] string encoding);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_bCryptHashW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_bCryptHashW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string password);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_BCryptVerifyW", CharSet=CharSet.Unicode)]
		private static extern int CkCrypt2U_BCryptVerifyW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string password, [MarshalAs(UnmanagedType.LPWStr)] string bcryptHash);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_bytesToStringW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_bytesToStringW(IntPtr pObj, IntPtr inData, [MarshalAs(UnmanagedType.LPWStr)] string charset);
		/// <summary>
		/// Pattern for byte results: an int status plus an output handle (pRetVal) that the native
		/// side fills. Every managed wrapper built on this pattern ignores the status and returns
		/// whatever the output handle holds.
		/// </summary>
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_ByteSwap4321W", CharSet=CharSet.Unicode)]
		private static extern int CkCrypt2U_ByteSwap4321W(IntPtr pObj, IntPtr data, IntPtr pRetVal);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_CkDecryptFileW", CharSet=CharSet.Unicode)]
		private static extern int CkCrypt2U_CkDecryptFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string srcFile, [MarshalAs(UnmanagedType.LPWStr)] string destFile);
		/// <summary>
		/// Async imports return a handle to a native task object, or zero. The managed methods turn
		/// zero into null.
		/// </summary>
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_CkDecryptFileAsyncW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_CkDecryptFileAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string srcFile, [MarshalAs(UnmanagedType.LPWStr)] string destFile);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_CkEncryptFileW", CharSet=CharSet.Unicode)]
		private static extern int CkCrypt2U_CkEncryptFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string srcFile, [MarshalAs(UnmanagedType.LPWStr)] string destFile);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_CkEncryptFileAsyncW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_CkEncryptFileAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string srcFile, [MarshalAs(UnmanagedType.LPWStr)] string destFile);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_ClearEncryptCertsW", CharSet=CharSet.Unicode)]
		private static extern void CkCrypt2U_ClearEncryptCertsW(IntPtr pObj);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_CompressBytesW", CharSet=CharSet.Unicode)]
		private static extern int CkCrypt2U_CompressBytesW(IntPtr pObj, IntPtr data, IntPtr pRetVal);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_compressBytesENCW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_compressBytesENCW(IntPtr pObj, IntPtr data);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_CompressStringW", CharSet=CharSet.Unicode)]
		private static extern int CkCrypt2U_CompressStringW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string str, IntPtr pRetVal);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_compressStringENCW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_compressStringENCW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string str);
		/// <summary>
		/// CrcBytesW and CrcFileW return the computed value as an unsigned 32-bit integer, not a
		/// status. The managed CrcBytes and CrcFile therefore return that number with no separate
		/// success flag.
		/// </summary>
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_CrcBytesW", CharSet=CharSet.Unicode)]
		private static extern uint CkCrypt2U_CrcBytesW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string crcAlg, IntPtr byteData);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_CrcFileW", CharSet=CharSet.Unicode)]
		private static extern uint CkCrypt2U_CrcFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string crcAlg, [MarshalAs(UnmanagedType.LPWStr)] string path);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_CrcFileAsyncW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_CrcFileAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string crcAlg, [MarshalAs(UnmanagedType.LPWStr)] string path);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_CreateDetachedSignatureW", CharSet=CharSet.Unicode)]
		private static extern int CkCrypt2U_CreateDetachedSignatureW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string inFilePath, [MarshalAs(UnmanagedType.LPWStr)] string sigFilePath);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_CreateP7MW", CharSet=CharSet.Unicode)]
		private static extern int CkCrypt2U_CreateP7MW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string inFilename, [MarshalAs(UnmanagedType.LPWStr)] string p7mPath);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_CreateP7MAsyncW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_CreateP7MAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string inFilename, [MarshalAs(UnmanagedType.LPWStr)] string p7mPath);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_CreateP7SW", CharSet=CharSet.Unicode)]
		private static extern int CkCrypt2U_CreateP7SW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string inFilename, [MarshalAs(UnmanagedType.LPWStr)] string p7sPath);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_CreateP7SAsyncW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_CreateP7SAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string inFilename, [MarshalAs(UnmanagedType.LPWStr)] string p7sPath);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_DecodeW", CharSet=CharSet.Unicode)]
		private static extern int CkCrypt2U_DecodeW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string str, [MarshalAs(UnmanagedType.LPWStr)] string encoding, IntPtr pRetVal);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_decodeStringW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_decodeStringW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string inStr, [MarshalAs(UnmanagedType.LPWStr)] string charset, [MarshalAs(UnmanagedType.LPWStr)] string encoding);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_DecryptBdW", CharSet=CharSet.Unicode)]
		private static extern int CkCrypt2U_DecryptBdW(IntPtr pObj, IntPtr bd);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_DecryptBytesW", CharSet=CharSet.Unicode)]
		private static extern int CkCrypt2U_DecryptBytesW(IntPtr pObj, IntPtr data, IntPtr pRetVal);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_DecryptBytesENCW", CharSet=CharSet.Unicode)]
		private static extern int CkCrypt2U_DecryptBytesENCW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string str, IntPtr pRetVal);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_decryptEncodedW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_decryptEncodedW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string encodedEncryptedData);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_DecryptSbW", CharSet=CharSet.Unicode)]
		private static extern int CkCrypt2U_DecryptSbW(IntPtr pObj, IntPtr bdIn, IntPtr sbOut);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_DecryptSecureENCW", CharSet=CharSet.Unicode)]
		private static extern int CkCrypt2U_DecryptSecureENCW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string cipherText, IntPtr secureStr);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_DecryptStreamW", CharSet=CharSet.Unicode)]
		private static extern int CkCrypt2U_DecryptStreamW(IntPtr pObj, IntPtr strm);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_DecryptStreamAsyncW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_DecryptStreamAsyncW(IntPtr pObj, IntPtr strm);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_decryptStringW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_decryptStringW(IntPtr pObj, IntPtr data);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_decryptStringENCW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_decryptStringENCW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string str);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_encodeW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_encodeW(IntPtr pObj, IntPtr byteData, [MarshalAs(UnmanagedType.LPWStr)] string encoding);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_encodeIntW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_encodeIntW(IntPtr pObj, int value, int numBytes, int littleEndian, [MarshalAs(UnmanagedType.LPWStr)] string encoding);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_encodeStringW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_encodeStringW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string strToEncode, [MarshalAs(UnmanagedType.LPWStr)] string charsetName, [MarshalAs(UnmanagedType.LPWStr)] string toEncodingName);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_EncryptBdW", CharSet=CharSet.Unicode)]
		private static extern int CkCrypt2U_EncryptBdW(IntPtr pObj, IntPtr bd);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_EncryptBytesW", CharSet=CharSet.Unicode)]
		private static extern int CkCrypt2U_EncryptBytesW(IntPtr pObj, IntPtr data, IntPtr pRetVal);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_encryptBytesENCW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_encryptBytesENCW(IntPtr pObj, IntPtr data);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_encryptEncodedW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_encryptEncodedW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string str);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_EncryptSbW", CharSet=CharSet.Unicode)]
		private static extern int CkCrypt2U_EncryptSbW(IntPtr pObj, IntPtr sbIn, IntPtr bdOut);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_encryptSecureENCW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_encryptSecureENCW(IntPtr pObj, IntPtr secureStr);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_EncryptStreamW", CharSet=CharSet.Unicode)]
		private static extern int CkCrypt2U_EncryptStreamW(IntPtr pObj, IntPtr strm);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_EncryptStreamAsyncW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_EncryptStreamAsyncW(IntPtr pObj, IntPtr strm);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_EncryptStringW", CharSet=CharSet.Unicode)]
		private static extern int CkCrypt2U_EncryptStringW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string str, IntPtr pRetVal);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_encryptStringENCW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_encryptStringENCW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string str);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_genEncodedSecretKeyW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_genEncodedSecretKeyW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string password, [MarshalAs(UnmanagedType.LPWStr)] string encoding);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_GenerateSecretKeyW", CharSet=CharSet.Unicode)]
		private static extern int CkCrypt2U_GenerateSecretKeyW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string password, IntPtr pRetVal);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_generateUuidW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_generateUuidW(IntPtr pObj);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_genRandomBytesENCW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_genRandomBytesENCW(IntPtr pObj, int numBytes);
		/// <summary>
		/// Object-returning imports give a handle that the managed side wraps in a new Cert,
		/// CertChain, JsonObject or Task. Zero means no object, and the caller receives null.
		/// </summary>
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_GetDecryptCertW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_GetDecryptCertW(IntPtr pObj);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_getEncodedAadW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_getEncodedAadW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string encoding);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_getEncodedAuthTagW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_getEncodedAuthTagW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string encoding);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_getEncodedIVW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_getEncodedIVW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string encoding);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_getEncodedKeyW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_getEncodedKeyW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string encoding);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_getEncodedSaltW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_getEncodedSaltW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string encoding);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_GetLastCertW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_GetLastCertW(IntPtr pObj);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_getSignatureSigningTimeStrW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_getSignatureSigningTimeStrW(IntPtr pObj, int index);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_GetSignedAttributesW", CharSet=CharSet.Unicode)]
		private static extern int CkCrypt2U_GetSignedAttributesW(IntPtr pObj, int signerIndex, IntPtr pkcs7Der, IntPtr sbJson);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_GetSignerCertW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_GetSignerCertW(IntPtr pObj, int index);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_GetSignerCertChainW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_GetSignerCertChainW(IntPtr pObj, int index);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_hashBdENCW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_hashBdENCW(IntPtr pObj, IntPtr bd);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_HashBeginBytesW", CharSet=CharSet.Unicode)]
		private static extern int CkCrypt2U_HashBeginBytesW(IntPtr pObj, IntPtr data);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_HashBeginStringW", CharSet=CharSet.Unicode)]
		private static extern int CkCrypt2U_HashBeginStringW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string strData);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_HashBytesW", CharSet=CharSet.Unicode)]
		private static extern int CkCrypt2U_HashBytesW(IntPtr pObj, IntPtr data, IntPtr pRetVal);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_hashBytesENCW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_hashBytesENCW(IntPtr pObj, IntPtr data);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_HashFileW", CharSet=CharSet.Unicode)]
		private static extern int CkCrypt2U_HashFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string path, IntPtr pRetVal);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_HashFileAsyncW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_HashFileAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string path);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_hashFileENCW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_hashFileENCW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string path);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_HashFileENCAsyncW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_HashFileENCAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string path);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_HashFinalW", CharSet=CharSet.Unicode)]
		private static extern int CkCrypt2U_HashFinalW(IntPtr pObj, IntPtr pRetVal);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_hashFinalENCW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_hashFinalENCW(IntPtr pObj);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_HashMoreBytesW", CharSet=CharSet.Unicode)]
		private static extern int CkCrypt2U_HashMoreBytesW(IntPtr pObj, IntPtr data);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_HashMoreStringW", CharSet=CharSet.Unicode)]
		private static extern int CkCrypt2U_HashMoreStringW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string strData);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_HashStringW", CharSet=CharSet.Unicode)]
		private static extern int CkCrypt2U_HashStringW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string str, IntPtr pRetVal);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_hashStringENCW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_hashStringENCW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string str);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_HasSignatureSigningTimeW", CharSet=CharSet.Unicode)]
		private static extern int CkCrypt2U_HasSignatureSigningTimeW(IntPtr pObj, int index);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_HmacBytesW", CharSet=CharSet.Unicode)]
		private static extern int CkCrypt2U_HmacBytesW(IntPtr pObj, IntPtr inBytes, IntPtr pRetVal);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_hmacBytesENCW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_hmacBytesENCW(IntPtr pObj, IntPtr inBytes);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_HmacStringW", CharSet=CharSet.Unicode)]
		private static extern int CkCrypt2U_HmacStringW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string inText, IntPtr pRetVal);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_hmacStringENCW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_hmacStringENCW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string inText);
		/// <summary>
		/// The argument order must match the native export exactly. P/Invoke binds arguments by
		/// position, and the two adjacent ints numDigits and truncOffset could be swapped without
		/// any compile error.
		/// </summary>
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_hotpW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_hotpW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string secret, [MarshalAs(UnmanagedType.LPWStr)] string secretEnc, [MarshalAs(UnmanagedType.LPWStr)] string counterHex, int numDigits, int truncOffset, [MarshalAs(UnmanagedType.LPWStr)] string hashAlg);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_InflateBytesW", CharSet=CharSet.Unicode)]
		private static extern int CkCrypt2U_InflateBytesW(IntPtr pObj, IntPtr data, IntPtr pRetVal);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_InflateBytesENCW", CharSet=CharSet.Unicode)]
		private static extern int CkCrypt2U_InflateBytesENCW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string str, IntPtr pRetVal);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_inflateStringW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_inflateStringW(IntPtr pObj, IntPtr data);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_inflateStringENCW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_inflateStringENCW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string str);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_IsUnlockedW", CharSet=CharSet.Unicode)]
		private static extern int CkCrypt2U_IsUnlockedW(IntPtr pObj);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_LastJsonDataW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_LastJsonDataW(IntPtr pObj);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_LoadTaskCallerW", CharSet=CharSet.Unicode)]
		private static extern int CkCrypt2U_LoadTaskCallerW(IntPtr pObj, IntPtr task);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_macBdENCW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_macBdENCW(IntPtr pObj, IntPtr bd);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_MacBytesW", CharSet=CharSet.Unicode)]
		private static extern int CkCrypt2U_MacBytesW(IntPtr pObj, IntPtr inBytes, IntPtr pRetVal);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_macBytesENCW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_macBytesENCW(IntPtr pObj, IntPtr inBytes);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_MacStringW", CharSet=CharSet.Unicode)]
		private static extern int CkCrypt2U_MacStringW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string inText, IntPtr pRetVal);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_macStringENCW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_macStringENCW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string inText);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_mySqlAesDecryptW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_mySqlAesDecryptW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string strEncryptedHex, [MarshalAs(UnmanagedType.LPWStr)] string strPassword);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_mySqlAesEncryptW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_mySqlAesEncryptW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string strData, [MarshalAs(UnmanagedType.LPWStr)] string strPassword);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_OpaqueSignBdW", CharSet=CharSet.Unicode)]
		private static extern int CkCrypt2U_OpaqueSignBdW(IntPtr pObj, IntPtr bd);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_OpaqueSignBdAsyncW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_OpaqueSignBdAsyncW(IntPtr pObj, IntPtr bd);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_OpaqueSignBytesW", CharSet=CharSet.Unicode)]
		private static extern int CkCrypt2U_OpaqueSignBytesW(IntPtr pObj, IntPtr data, IntPtr pRetVal);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_OpaqueSignBytesAsyncW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_OpaqueSignBytesAsyncW(IntPtr pObj, IntPtr data);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_opaqueSignBytesENCW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_opaqueSignBytesENCW(IntPtr pObj, IntPtr data);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_OpaqueSignBytesENCAsyncW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_OpaqueSignBytesENCAsyncW(IntPtr pObj, IntPtr data);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_OpaqueSignStringW", CharSet=CharSet.Unicode)]
		private static extern int CkCrypt2U_OpaqueSignStringW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string str, IntPtr pRetVal);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_OpaqueSignStringAsyncW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_OpaqueSignStringAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string str);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_opaqueSignStringENCW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_opaqueSignStringENCW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string str);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_OpaqueSignStringENCAsyncW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_OpaqueSignStringENCAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string str);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_OpaqueVerifyBdW", CharSet=CharSet.Unicode)]
		private static extern int CkCrypt2U_OpaqueVerifyBdW(IntPtr pObj, IntPtr bd);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_OpaqueVerifyBytesW", CharSet=CharSet.Unicode)]
		private static extern int CkCrypt2U_OpaqueVerifyBytesW(IntPtr pObj, IntPtr p7s, IntPtr pRetVal);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_OpaqueVerifyBytesENCW", CharSet=CharSet.Unicode)]
		private static extern int CkCrypt2U_OpaqueVerifyBytesENCW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string p7s, IntPtr pRetVal);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_opaqueVerifyStringW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_opaqueVerifyStringW(IntPtr pObj, IntPtr p7s);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_opaqueVerifyStringENCW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_opaqueVerifyStringENCW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string p7s);
		/// <summary>
		/// pbkdf1W and pbkdf2W carry the same ordering risk: their seven arguments include the
		/// adjacent ints iterationCount and outputKeyBitLen.
		/// </summary>
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_pbkdf1W", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_pbkdf1W(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string password, [MarshalAs(UnmanagedType.LPWStr)] string charset, [MarshalAs(UnmanagedType.LPWStr)] string hashAlg, [MarshalAs(UnmanagedType.LPWStr)] string salt, int iterationCount, int outputKeyBitLen, [MarshalAs(UnmanagedType.LPWStr)] string encoding);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_pbkdf2W", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_pbkdf2W(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string password, [MarshalAs(UnmanagedType.LPWStr)] string charset, [MarshalAs(UnmanagedType.LPWStr)] string hashAlg, [MarshalAs(UnmanagedType.LPWStr)] string salt, int iterationCount, int outputKeyBitLen, [MarshalAs(UnmanagedType.LPWStr)] string encoding);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_pkcs7ExtractDigestW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_pkcs7ExtractDigestW(IntPtr pObj, int signerIndex, [MarshalAs(UnmanagedType.LPWStr)] string pkcs7);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_RandomizeIVW", CharSet=CharSet.Unicode)]
		private static extern void CkCrypt2U_RandomizeIVW(IntPtr pObj);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_RandomizeKeyW", CharSet=CharSet.Unicode)]
		private static extern void CkCrypt2U_RandomizeKeyW(IntPtr pObj);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_ReadFileW", CharSet=CharSet.Unicode)]
		private static extern int CkCrypt2U_ReadFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string filename, IntPtr pRetVal);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_reEncodeW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_reEncodeW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string encodedData, [MarshalAs(UnmanagedType.LPWStr)] string fromEncoding, [MarshalAs(UnmanagedType.LPWStr)] string toEncoding);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_SaveLastErrorW", CharSet=CharSet.Unicode)]
		private static extern int CkCrypt2U_SaveLastErrorW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string path);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_SetCSPW", CharSet=CharSet.Unicode)]
		private static extern int CkCrypt2U_SetCSPW(IntPtr pObj, IntPtr csp);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_SetDecryptCertW", CharSet=CharSet.Unicode)]
		private static extern int CkCrypt2U_SetDecryptCertW(IntPtr pObj, IntPtr cert);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_SetDecryptCert2W", CharSet=CharSet.Unicode)]
		private static extern int CkCrypt2U_SetDecryptCert2W(IntPtr pObj, IntPtr cert, IntPtr key);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_SetEncodedAadW", CharSet=CharSet.Unicode)]
		private static extern int CkCrypt2U_SetEncodedAadW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string aadStr, [MarshalAs(UnmanagedType.LPWStr)] string encoding);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_SetEncodedAuthTagW", CharSet=CharSet.Unicode)]
		private static extern int CkCrypt2U_SetEncodedAuthTagW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string authTagStr, [MarshalAs(UnmanagedType.LPWStr)] string encoding);
		/// <summary>
		/// SetEncodedIVW, SetEncodedKeyW and SetEncodedSaltW are declared void, unlike
		/// SetEncodedAadW and SetEncodedAuthTagW. Their managed methods therefore cannot report a
		/// failure.
		/// </summary>
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_SetEncodedIVW", CharSet=CharSet.Unicode)]
		private static extern void CkCrypt2U_SetEncodedIVW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string ivStr, [MarshalAs(UnmanagedType.LPWStr)] string encoding);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_SetEncodedKeyW", CharSet=CharSet.Unicode)]
		private static extern void CkCrypt2U_SetEncodedKeyW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string keyStr, [MarshalAs(UnmanagedType.LPWStr)] string encoding);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_SetEncodedSaltW", CharSet=CharSet.Unicode)]
		private static extern void CkCrypt2U_SetEncodedSaltW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string saltStr, [MarshalAs(UnmanagedType.LPWStr)] string encoding);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_SetEncryptCertW", CharSet=CharSet.Unicode)]
		private static extern int CkCrypt2U_SetEncryptCertW(IntPtr pObj, IntPtr cert);
		/// <summary>
		/// The managed method name comes from the declaration, but the export that gets bound comes
		/// only from the EntryPoint string. That string, not the method name, must match the
		/// library's export. The same holds for the two declarations that follow.
		/// </summary>
		[DllImport(DLL_NAME, EntryPoint="CkWylbg9S_TuiKvbeNckHeukaM", CharSet=CharSet.Unicode)]
		private static extern void CkCrypt2U_SetHmacKeyBytesW(IntPtr pObj, IntPtr keyBytes);
		[DllImport(DLL_NAME, EntryPoint="CkPiudc3P_OugSqemXtyRugnezuR", CharSet=CharSet.Unicode)]
		private static extern void CkCrypt2U_SetHmacKeyEncodedW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string key, [MarshalAs(UnmanagedType.LPWStr)] string encoding);
		[DllImport(DLL_NAME, EntryPoint="CkFhpcb4V_CjkCzwmGyvBmgizhA", CharSet=CharSet.Unicode)]
		private static extern void CkCrypt2U_SetHmacKeyStringW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string key);
		/// <summary>
		/// The three SetHmacKey imports above return nothing. The SetMacKey imports return an int
		/// status, which their managed methods pass back as a bool.
		/// </summary>
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_SetMacKeyBytesW", CharSet=CharSet.Unicode)]
		private static extern int CkCrypt2U_SetMacKeyBytesW(IntPtr pObj, IntPtr keyBytes);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_SetMacKeyEncodedW", CharSet=CharSet.Unicode)]
		private static extern int CkCrypt2U_SetMacKeyEncodedW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string key, [MarshalAs(UnmanagedType.LPWStr)] string encoding);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_SetMacKeyStringW", CharSet=CharSet.Unicode)]
		private static extern int CkCrypt2U_SetMacKeyStringW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string key);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_SetSecretKeyViaPasswordW", CharSet=CharSet.Unicode)]
		private static extern void CkCrypt2U_SetSecretKeyViaPasswordW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string password);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_SetSigningCertW", CharSet=CharSet.Unicode)]
		private static extern int CkCrypt2U_SetSigningCertW(IntPtr pObj, IntPtr cert);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_SetSigningCert2W", CharSet=CharSet.Unicode)]
		private static extern int CkCrypt2U_SetSigningCert2W(IntPtr pObj, IntPtr cert, IntPtr privateKey);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_SetTsaHttpObjW", CharSet=CharSet.Unicode)]
		private static extern void CkCrypt2U_SetTsaHttpObjW(IntPtr pObj, IntPtr http);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_SetVerifyCertW", CharSet=CharSet.Unicode)]
		private static extern int CkCrypt2U_SetVerifyCertW(IntPtr pObj, IntPtr cert);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_signBdENCW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_signBdENCW(IntPtr pObj, IntPtr dataToSign);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_SignBdENCAsyncW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_SignBdENCAsyncW(IntPtr pObj, IntPtr dataToSign);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_SignBytesW", CharSet=CharSet.Unicode)]
		private static extern int CkCrypt2U_SignBytesW(IntPtr pObj, IntPtr data, IntPtr pRetVal);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_SignBytesAsyncW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_SignBytesAsyncW(IntPtr pObj, IntPtr data);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_signBytesENCW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_signBytesENCW(IntPtr pObj, IntPtr data);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_SignBytesENCAsyncW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_SignBytesENCAsyncW(IntPtr pObj, IntPtr data);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_signSbENCW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_signSbENCW(IntPtr pObj, IntPtr sb);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_SignSbENCAsyncW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_SignSbENCAsyncW(IntPtr pObj, IntPtr sb);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_SignStringW", CharSet=CharSet.Unicode)]
		private static extern int CkCrypt2U_SignStringW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string str, IntPtr pRetVal);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_SignStringAsyncW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_SignStringAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string str);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_signStringENCW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_signStringENCW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string str);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_SignStringENCAsyncW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_SignStringENCAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string str);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_StringToBytesW", CharSet=CharSet.Unicode)]
		private static extern int CkCrypt2U_StringToBytesW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string inStr, [MarshalAs(UnmanagedType.LPWStr)] string charset, IntPtr pRetVal);
		/// <summary>
		/// totpW takes three adjacent ints, tStep, numDigits and truncOffset, after the two time
		/// strings. As with hotpW, only their position tells them apart.
		/// </summary>
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_totpW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_totpW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string secret, [MarshalAs(UnmanagedType.LPWStr)] string secretEnc, [MarshalAs(UnmanagedType.LPWStr)] string t0, [MarshalAs(UnmanagedType.LPWStr)] string tNow, int tStep, int numDigits, int truncOffset, [MarshalAs(UnmanagedType.LPWStr)] string hashAlg);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_trimEndingWithW", CharSet=CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_trimEndingWithW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string inStr, [MarshalAs(UnmanagedType.LPWStr)] string ending);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_UnlockComponentW", CharSet=CharSet.Unicode)]
		private static extern int CkCrypt2U_UnlockComponentW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string unlockCode);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_UseCertVaultW", CharSet=CharSet.Unicode)]
		private static extern int CkCrypt2U_UseCertVaultW(IntPtr pObj, IntPtr vault);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_VerifyBdENCW", CharSet=CharSet.Unicode)]
		private static extern int CkCrypt2U_VerifyBdENCW(IntPtr pObj, IntPtr data, [MarshalAs(UnmanagedType.LPWStr)] string encodedSig);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_VerifyBytesW", CharSet=CharSet.Unicode)]
		private static extern int CkCrypt2U_VerifyBytesW(IntPtr pObj, IntPtr data, IntPtr sig);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_VerifyBytesENCW", CharSet=CharSet.Unicode)]
		private static extern int CkCrypt2U_VerifyBytesENCW(IntPtr pObj, IntPtr data, [MarshalAs(UnmanagedType.LPWStr)] string encodedSig);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_VerifyDetachedSignatureW", CharSet=CharSet.Unicode)]
		private static extern int CkCrypt2U_VerifyDetachedSignatureW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string inFilename, [MarshalAs(UnmanagedType.LPWStr)] string p7sFilename);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_VerifyP7MW", CharSet=CharSet.Unicode)]
		private static extern int CkCrypt2U_VerifyP7MW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string p7mPath, [MarshalAs(UnmanagedType.LPWStr)] string destPath);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_VerifyP7SW", CharSet=CharSet.Unicode)]
		private static extern int CkCrypt2U_VerifyP7SW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string inFilename, [MarshalAs(UnmanagedType.LPWStr)] string p7sFilename);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_VerifySbENCW", CharSet=CharSet.Unicode)]
		private static extern int CkCrypt2U_VerifySbENCW(IntPtr pObj, IntPtr sb, [MarshalAs(UnmanagedType.LPWStr)] string encodedSig);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_VerifyStringW", CharSet=CharSet.Unicode)]
		private static extern int CkCrypt2U_VerifyStringW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string str, IntPtr sig);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_VerifyStringENCW", CharSet=CharSet.Unicode)]
		private static extern int CkCrypt2U_VerifyStringENCW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string str, [MarshalAs(UnmanagedType.LPWStr)] string encodedSig);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_WriteFileW", CharSet=CharSet.Unicode)]
		private static extern int CkCrypt2U_WriteFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string filename, IntPtr fileData);
		/// <summary>
		/// There is one import per callback kind, each taking the handle and a delegate marshalled
		/// as a function pointer. The matching set*Cb method is the only caller of each.
		/// </summary>
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_setFnAbortCheckW", CharSet=CharSet.Unicode)]
		private static extern void CkCrypt2U_setFnAbortCheckW(IntPtr pObj, [MarshalAs(UnmanagedType.FunctionPtr)] AbortCheck delegateFn);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_setFnPercentDoneW", CharSet=CharSet.Unicode)]
		private static extern void CkCrypt2U_setFnPercentDoneW(IntPtr pObj, [MarshalAs(UnmanagedType.FunctionPtr)] PercentDone delegateFn);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_setFnProgressInfoW", CharSet=CharSet.Unicode)]
		private static extern void CkCrypt2U_setFnProgressInfoW(IntPtr pObj, [MarshalAs(UnmanagedType.FunctionPtr)] ProgressInfo delegateFn);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_setFnTaskIdCompletedW", CharSet=CharSet.Unicode)]
		private static extern void CkCrypt2U_setFnTaskIdCompletedW(IntPtr pObj, [MarshalAs(UnmanagedType.FunctionPtr)] TaskIdCompleted delegateFn);
		[DllImport(DLL_NAME, EntryPoint="CkCrypt2U_setFnTextDataW", CharSet=CharSet.Unicode)]
		private static extern void CkCrypt2U_setFnTextDataW(IntPtr pObj, [MarshalAs(UnmanagedType.FunctionPtr)] TextData delegateFn);

		// Constructor
		public Crypt2()
		{
			// Passes 1 for bCallbackOwned, the int form of true used throughout this file. The
			// native handle is stored before the disposal flag is raised.
			m_pObj = CkCrypt2U_Create2W(1);
			// This instance created the native object, so releasing it in disposeUnmanaged is this
			// instance's job.
			m_needDisposal = true;
		}

		/// <summary>
		/// Adopts an existing native handle instead of creating one. m_needDisposal is set to true,
		/// so this wrapper takes over releasing the handle. The same handle must not be released
		/// again through another wrapper.
		/// </summary>
		public Crypt2(IntPtr pObj)
		{
			m_pObj = pObj;
			m_needDisposal = true;
			// This extra native call is made only on the adopt path. The parameterless constructor
			// never makes it.
			CkCrypt2U_setupReturnedObjCb(m_pObj);
		}

		/// <summary>
		/// Only the first call that finds m_needDisposal true reaches CkCrypt2U_DisposeW. Every
		/// later call, explicit or from the finalizer, returns without touching native code.
		/// </summary>
		protected override void disposeUnmanaged()
		{
			if (m_needDisposal) {
				// The flag is cleared before the native release, so if this method is entered
				// again it skips the release.
				m_needDisposal = false;
				// The handle goes into a local and the field is zeroed before the release call.
				// From this point on, every member of this instance passes IntPtr.Zero instead of
				// the released handle.
				IntPtr objTemp = m_pObj;
				m_pObj = IntPtr.Zero;
				CkCrypt2U_DisposeW(objTemp);
			}
		}

		# region Destructor
		/// <summary>
		/// The finalizer runs the same guarded method. An instance already disposed does nothing
		/// here, and one never disposed still releases its native object when it is collected.
		/// </summary>
		~Crypt2()
		{
			disposeUnmanaged();
		}
		# endregion

		/// <summary>
		/// Returns the raw handle so other wrappers can pass this object into their own native
		/// calls, the same way this class uses cert.getImpl(). The handle stays owned by this
		/// instance and is IntPtr.Zero after disposal.
		/// </summary>
		public IntPtr getImpl()
		{
			return m_pObj;
		}

		/// <summary>
		/// The delegate is marshalled as a native function pointer. This wrapper keeps it in a field
		/// so that it stays reachable for as long as the native side may invoke it.
		/// </summary>
		public void setAbortCheckCb(AbortCheck callbackObj)
				{
			// Calling this again overwrites the field, so only the most recently registered abort
			// delegate is held by this instance.
			m_abortCheckCb = callbackObj;
			// Uses m_pObj as it is now. If called after disposal, the registration is sent with a
			// zero handle.
			CkCrypt2U_setFnAbortCheckW(m_pObj, callbackObj);
		}

		/// <summary>
		/// Follows the setAbortCheckCb pattern. The handler receives an int percentage and an out
		/// bool it can set.
		/// </summary>
		public void setPercentDoneCb(PercentDone callbackObj)
				{
			m_percentDoneCb = callbackObj;
			CkCrypt2U_setFnPercentDoneW(m_pObj, callbackObj);
		}

		/// <summary>
		/// Follows the setAbortCheckCb pattern. The handler receives a name and a value, both
		/// marshalled as UTF-16 strings.
		/// </summary>
		public void setProgressInfoCb(ProgressInfo callbackObj)
				{
			m_progressInfoCb = callbackObj;
			CkCrypt2U_setFnProgressInfoW(m_pObj, callbackObj);
		}

		/// <summary>
		/// Follows the setAbortCheckCb pattern. The handler receives only an int task id, which
		/// matches the id space of the Task handles the async methods return.
		/// </summary>
		public void setTaskIdCompletedCb(TaskIdCompleted callbackObj)
				{
			m_taskIdCompletedCb = callbackObj;
			CkCrypt2U_setFnTaskIdCompletedW(m_pObj, callbackObj);
		}

		/// <summary>
		/// Follows the setAbortCheckCb pattern. The handler receives a single UTF-16 string.
		/// </summary>
		public void setTextDataCb(TextData callbackObj)
				{
			m_textDataCb = callbackObj;
			CkCrypt2U_setFnTextDataW(m_pObj, callbackObj);
		}

		/// <summary>
		/// The getter compares with zero, not with 1, so any non-zero native value reads as true.
		/// The setter always writes exactly 1 or 0.
		/// </summary>
		public bool AbortCurrent {
			get { return (CkCrypt2U_getAbortCurrentW(m_pObj) != 0) ? true : false; }
			set { CkCrypt2U_putAbortCurrentW(m_pObj, value ? 1 : 0); }
		}

		/// <summary>
		/// Forwarded unchanged in both directions. Zero and negative values are not filtered on the
		/// managed side.
		/// </summary>
		public int BCryptWorkFactor {
			get { return CkCrypt2U_getBCryptWorkFactorW(m_pObj); }
			set { CkCrypt2U_putBCryptWorkFactorW(m_pObj, value); }
		}

		/// <summary>
		/// Read-only because only a getter import exists. The value is fetched from the native
		/// object on every read and never cached.
		/// </summary>
		public int BlockSize {
			get { return CkCrypt2U_getBlockSizeW(m_pObj); }
		}

		/// <summary>
		/// Same 0/1 boolean mapping as AbortCurrent.
		/// </summary>
		public bool CadesEnabled {
			get { return (CkCrypt2U_getCadesEnabledW(m_pObj) != 0) ? true : false; }
			set { CkCrypt2U_putCadesEnabledW(m_pObj, value ? 1 : 0); }
		}

		/// <summary>
		/// The getter converts the native pointer with ckFromUni on every read. The setter forwards
		/// the managed string as is, with no trimming or null handling of its own.
		/// </summary>
		public string CadesSigPolicyHash {
			get { return ckFromUni(CkCrypt2U_cadesSigPolicyHashW(m_pObj)); }
			set { CkCrypt2U_putCadesSigPolicyHashW(m_pObj, value); }
		}

		public string CadesSigPolicyId {
			get { return ckFromUni(CkCrypt2U_cadesSigPolicyIdW(m_pObj)); }
			set { CkCrypt2U_putCadesSigPolicyIdW(m_pObj, value); }
		}

		public string CadesSigPolicyUri {
			get { return ckFromUni(CkCrypt2U_cadesSigPolicyUriW(m_pObj)); }
			set { CkCrypt2U_putCadesSigPolicyUriW(m_pObj, value); }
		}

		/// <summary>
		/// Stored in the native object and read back from it. The managed side keeps no copy, so
		/// the getter always reflects the native state, even if a native method changed it.
		/// </summary>
		public string Charset {
			get { return ckFromUni(CkCrypt2U_charsetW(m_pObj)); }
			set { CkCrypt2U_putCharsetW(m_pObj, value); }
		}

		/// <summary>
		/// Forwarded as a plain string. Any check of the name happens natively.
		/// </summary>
		public string CipherMode {
			get { return ckFromUni(CkCrypt2U_cipherModeW(m_pObj)); }
			set { CkCrypt2U_putCipherModeW(m_pObj, value); }
		}

		public string CmsOptions {
			get { return ckFromUni(CkCrypt2U_cmsOptionsW(m_pObj)); }
			set { CkCrypt2U_putCmsOptionsW(m_pObj, value); }
		}

		public string CompressionAlgorithm {
			get { return ckFromUni(CkCrypt2U_compressionAlgorithmW(m_pObj)); }
			set { CkCrypt2U_putCompressionAlgorithmW(m_pObj, value); }
		}

		/// <summary>
		/// Like the other string settings, forwarded unchanged and read back through ckFromUni.
		/// </summary>
		public string CryptAlgorithm {
			get { return ckFromUni(CkCrypt2U_cryptAlgorithmW(m_pObj)); }
			set { CkCrypt2U_putCryptAlgorithmW(m_pObj, value); }
		}

		/// <summary>
		/// The path is passed as a UTF-16 string. Opening or writing the file, if anything does,
		/// happens entirely natively.
		/// </summary>
		public string DebugLogFilePath {
			get { return ckFromUni(CkCrypt2U_debugLogFilePathW(m_pObj)); }
			set { CkCrypt2U_putDebugLogFilePathW(m_pObj, value); }
		}

		public string EncodingMode {
			get { return ckFromUni(CkCrypt2U_encodingModeW(m_pObj)); }
			set { CkCrypt2U_putEncodingModeW(m_pObj, value); }
		}

		/// <summary>
		/// FirstChunk and LastChunk are independent boolean settings, each with its own get/put
		/// pair. Setting one does not change the other on the managed side.
		/// </summary>
		public bool FirstChunk {
			get { return (CkCrypt2U_getFirstChunkW(m_pObj) != 0) ? true : false; }
			set { CkCrypt2U_putFirstChunkW(m_pObj, value ? 1 : 0); }
		}

		public string HashAlgorithm {
			get { return ckFromUni(CkCrypt2U_hashAlgorithmW(m_pObj)); }
			set { CkCrypt2U_putHashAlgorithmW(m_pObj, value); }
		}

		/// <summary>
		/// Integer passthrough, like BCryptWorkFactor. No managed range check is applied.
		/// </summary>
		public int HavalRounds {
			get { return CkCrypt2U_getHavalRoundsW(m_pObj); }
			set { CkCrypt2U_putHavalRoundsW(m_pObj, value); }
		}

		public int HeartbeatMs {
			get { return CkCrypt2U_getHeartbeatMsW(m_pObj); }
			set { CkCrypt2U_putHeartbeatMsW(m_pObj, value); }
		}

		public bool IncludeCertChain {
			get { return (CkCrypt2U_getIncludeCertChainW(m_pObj) != 0) ? true : false; }
			set { CkCrypt2U_putIncludeCertChainW(m_pObj, value ? 1 : 0); }
		}

		public int InitialCount {
			get { return CkCrypt2U_getInitialCountW(m_pObj); }
			set { CkCrypt2U_putInitialCountW(m_pObj, value); }
		}

		public int IterationCount {
			get { return CkCrypt2U_getIterationCountW(m_pObj); }
			set { CkCrypt2U_putIterationCountW(m_pObj, value); }
		}

		/// <summary>
		/// Each read allocates a fresh temporary handle, lets the native side fill it, copies it
		/// out with ckToBytes and then disposes it. ckToBytes must come before disposeCkByteData,
		/// because the handle is no longer usable afterwards.
		/// </summary>
		public byte[] IV {
			get { IntPtr bdObj = newCkByteData();
				  CkCrypt2U_getIVW(m_pObj, bdObj);
				  byte[] outBytes = ckToBytes(bdObj);
				  disposeCkByteData(bdObj);
				  return outBytes;
				}

			// ckFromBytes fills bdValue and may return an extra unmanaged buffer, which is freed
			// after the native put. bdValue itself is then passed to disposeCkByteData.
			set { IntPtr bdValue = newCkByteData();
				  IntPtr skValue = ckFromBytes(value,bdValue);

				  CkCrypt2U_putIVW(m_pObj, bdValue);
				  if (skValue != IntPtr.Zero) Marshal.FreeHGlobal(skValue);
				  disposeCkByteData(bdValue);
				}
		}

		/// <summary>
		/// Integer passthrough. The managed side does not relate it to SecretKey's length.
		/// </summary>
		public int KeyLength {
			get { return CkCrypt2U_getKeyLengthW(m_pObj); }
			set { CkCrypt2U_putKeyLengthW(m_pObj, value); }
		}

		public bool LastChunk {
			get { return (CkCrypt2U_getLastChunkW(m_pObj) != 0) ? true : false; }
			set { CkCrypt2U_putLastChunkW(m_pObj, value ? 1 : 0); }
		}

		public string LastErrorHtml {
			get { return ckFromUni(CkCrypt2U_lastErrorHtmlW(m_pObj)); }
		}

		public string LastErrorText {
			get { return ckFromUni(CkCrypt2U_lastErrorTextW(m_pObj)); }
		}

		public string LastErrorXml {
			get { return ckFromUni(CkCrypt2U_lastErrorXmlW(m_pObj)); }
		}

		/// <summary>
		/// Writable because both a get and a put import exist. Any member called afterwards may
		/// change the native value again.
		/// </summary>
		public bool LastMethodSuccess {
			get { return (CkCrypt2U_getLastMethodSuccessW(m_pObj) != 0) ? true : false; }
			set { CkCrypt2U_putLastMethodSuccessW(m_pObj, value ? 1 : 0); }
		}

		public string MacAlgorithm {
			get { return ckFromUni(CkCrypt2U_macAlgorithmW(m_pObj)); }
			set { CkCrypt2U_putMacAlgorithmW(m_pObj, value); }
		}

		/// <summary>
		/// A native count, fetched on every read. GetSignerCert, GetSignerCertChain and the two
		/// signing-time methods take an index, and nothing on the managed side checks that index
		/// against this count.
		/// </summary>
		public int NumSignerCerts {
			get { return CkCrypt2U_getNumSignerCertsW(m_pObj); }
		}

		public string OaepHash {
			get { return ckFromUni(CkCrypt2U_oaepHashW(m_pObj)); }
			set { CkCrypt2U_putOaepHashW(m_pObj, value); }
		}

		public string OaepMgfHash {
			get { return ckFromUni(CkCrypt2U_oaepMgfHashW(m_pObj)); }
			set { CkCrypt2U_putOaepMgfHashW(m_pObj, value); }
		}

		public bool OaepPadding {
			get { return (CkCrypt2U_getOaepPaddingW(m_pObj) != 0) ? true : false; }
			set { CkCrypt2U_putOaepPaddingW(m_pObj, value ? 1 : 0); }
		}

		/// <summary>
		/// A plain int, not an enum. Whatever number is set is passed through unchanged.
		/// </summary>
		public int PaddingScheme {
			get { return CkCrypt2U_getPaddingSchemeW(m_pObj); }
			set { CkCrypt2U_putPaddingSchemeW(m_pObj, value); }
		}

		public string PbesAlgorithm {
			get { return ckFromUni(CkCrypt2U_pbesAlgorithmW(m_pObj)); }
			set { CkCrypt2U_putPbesAlgorithmW(m_pObj, value); }
		}

		/// <summary>
		/// Read back through ckFromUni like any other string property. The value lives in the
		/// native object, not in this wrapper.
		/// </summary>
		public string PbesPassword {
			get { return ckFromUni(CkCrypt2U_pbesPasswordW(m_pObj)); }
			set { CkCrypt2U_putPbesPasswordW(m_pObj, value); }
		}

		public string Pkcs7CryptAlg {
			get { return ckFromUni(CkCrypt2U_pkcs7CryptAlgW(m_pObj)); }
			set { CkCrypt2U_putPkcs7CryptAlgW(m_pObj, value); }
		}

		public int Rc2EffectiveKeyLength {
			get { return CkCrypt2U_getRc2EffectiveKeyLengthW(m_pObj); }
			set { CkCrypt2U_putRc2EffectiveKeyLengthW(m_pObj, value); }
		}

		/// <summary>
		/// Same temporary-handle round trip as IV, in both directions.
		/// </summary>
		public byte[] Salt {
			get { IntPtr bdObj = newCkByteData();
				  CkCrypt2U_getSaltW(m_pObj, bdObj);
				  byte[] outBytes = ckToBytes(bdObj);
				  disposeCkByteData(bdObj);
				  return outBytes;
				}

			// Follows the IV setter: the native put runs while both temporaries are alive, and
			// both are released only after it returns.
			set { IntPtr bdValue = newCkByteData();
				  IntPtr skValue = ckFromBytes(value,bdValue);

				  CkCrypt2U_putSaltW(m_pObj, bdValue);
				  if (skValue != IntPtr.Zero) Marshal.FreeHGlobal(skValue);
				  disposeCkByteData(bdValue);
				}
		}

		/// <summary>
		/// Same temporary-handle round trip as IV. The bytes returned are those the native side
		/// wrote into the temporary handle during this read.
		/// </summary>
		public byte[] SecretKey {
			get { IntPtr bdObj = newCkByteData();
				  CkCrypt2U_getSecretKeyW(m_pObj, bdObj);
				  byte[] outBytes = ckToBytes(bdObj);
				  disposeCkByteData(bdObj);
				  return outBytes;
				}

			// Follows the IV setter, including the conditional Marshal.FreeHGlobal for the extra
			// buffer.
			set { IntPtr bdValue = newCkByteData();
				  IntPtr skValue = ckFromBytes(value,bdValue);

				  CkCrypt2U_putSecretKeyW(m_pObj, bdValue);
				  if (skValue != IntPtr.Zero) Marshal.FreeHGlobal(skValue);
				  disposeCkByteData(bdValue);
				}
		}

		public string SigningAlg {
			get { return ckFromUni(CkCrypt2U_signingAlgW(m_pObj)); }
			set { CkCrypt2U_putSigningAlgW(m_pObj, value); }
		}

		public string SigningAttributes {
			get { return ckFromUni(CkCrypt2U_signingAttributesW(m_pObj)); }
			set { CkCrypt2U_putSigningAttributesW(m_pObj, value); }
		}

		public string UuFilename {
			get { return ckFromUni(CkCrypt2U_uuFilenameW(m_pObj)); }
			set { CkCrypt2U_putUuFilenameW(m_pObj, value); }
		}

		public string UuMode {
			get { return ckFromUni(CkCrypt2U_uuModeW(m_pObj)); }
			set { CkCrypt2U_putUuModeW(m_pObj, value); }
		}

		/// <summary>
		/// Same 0/1 boolean mapping as AbortCurrent.
		/// </summary>
		public bool VerboseLogging {
			get { return (CkCrypt2U_getVerboseLoggingW(m_pObj) != 0) ? true : false; }
			set { CkCrypt2U_putVerboseLoggingW(m_pObj, value ? 1 : 0); }
		}

		/// <summary>
		/// Read-only string fetched through ckFromUni on each access.
		/// </summary>
		public string Version {
			get { return ckFromUni(CkCrypt2U_versionW(m_pObj)); }
		}

		/// <summary>
		/// Passes the Cert's native handle, or IntPtr.Zero when cert is null. The import returns
		/// void, so no outcome reaches the caller.
		/// </summary>
		public void AddEncryptCert(Cert cert)
		{
			CkCrypt2U_AddEncryptCertW(m_pObj, (cert == null) ? IntPtr.Zero : cert.getImpl());
		}

		/// <summary>
		/// Builds a temporary byte-data handle from pfxBytes and keeps the native status as a bool.
		/// It then frees the extra buffer, if ckFromBytes returned one, and disposes the handle, in
		/// that order.
		/// </summary>
		public bool AddPfxSourceData(byte[] pfxBytes, string pfxPassword)
		{
			IntPtr bd_pfxBytes = newCkByteData();
			IntPtr sk_pfxBytes = ckFromBytes(pfxBytes,bd_pfxBytes);
			// The result is captured before any temporary is released, so the status is read while
			// both buffers are still alive.
			bool result = (CkCrypt2U_AddPfxSourceDataW(m_pObj, bd_pfxBytes, pfxPassword) != 0);
			if (sk_pfxBytes != IntPtr.Zero) Marshal.FreeHGlobal(sk_pfxBytes);
			disposeCkByteData(bd_pfxBytes);
			return result;
		}

		/// <summary>
		/// Both strings are marshalled directly, so no temporaries are needed. Non-zero means
		/// success.
		/// </summary>
		public bool AddPfxSourceFile(string pfxFilePath, string pfxPassword)
		{
			return (CkCrypt2U_AddPfxSourceFileW(m_pObj, pfxFilePath, pfxPassword) != 0);
		}

		/// <summary>
		/// All three strings cross as UTF-16, and the returned pointer is converted by ckFromUni.
		/// Nothing is allocated or freed on the managed side.
		/// </summary>
		public string AesKeyUnwrap(string kek, string wrappedKeyData, string encoding)
		{
			IntPtr ptr = CkCrypt2U_aesKeyUnwrapW(m_pObj, kek, wrappedKeyData, encoding);
			return ckFromUni(ptr);
		}

		public string AesKeyWrap(string kek, string keyData, string encoding)
		{
			IntPtr ptr = CkCrypt2U_aesKeyWrapW(m_pObj, kek, keyData, encoding);
			return ckFromUni(ptr);
		}

		/// <summary>
		/// A single string in and a string pointer out, converted with ckFromUni.
		/// </summary>
		public string BCryptHash(string password)
		{
			IntPtr ptr = CkCrypt2U_bCryptHashW(m_pObj, password);
			return ckFromUni(ptr);
		}

		/// <summary>
		/// Reduces the native int to a bool: any non-zero value is true.
		/// </summary>
		public bool BCryptVerify(string password, string bcryptHash)
		{
			return (CkCrypt2U_BCryptVerifyW(m_pObj, password, bcryptHash) != 0);
		}

		/// <summary>
		/// The input temporaries are released before the returned pointer is converted. The
		/// conversion by ckFromUni is the last step.
		/// </summary>
		public string BytesToString(byte[] inData, string charset)
		{
			IntPtr bd_inData = newCkByteData();
			IntPtr sk_inData = ckFromBytes(inData,bd_inData);
			IntPtr ptr = CkCrypt2U_bytesToStringW(m_pObj, bd_inData, charset);
			if (sk_inData != IntPtr.Zero) Marshal.FreeHGlobal(sk_inData);
			disposeCkByteData(bd_inData);
			return ckFromUni(ptr);
		}

		/// <summary>
		/// Creates the output handle first, then the input handle. The input side is released right
		/// after the native call; the output is copied with ckToBytes and disposed last. The int
		/// status from the native call is not used.
		/// </summary>
		public byte[] ByteSwap4321(byte[] data)
		{
			IntPtr bd_out = newCkByteData();
			IntPtr bd_data = newCkByteData();
			IntPtr sk_data = ckFromBytes(data,bd_data);
			CkCrypt2U_ByteSwap4321W(m_pObj, bd_data, bd_out);
			if (sk_data != IntPtr.Zero) Marshal.FreeHGlobal(sk_data);
			disposeCkByteData(bd_data);
			byte[] outBytes = ckToBytes(bd_out);
			disposeCkByteData(bd_out);
			return outBytes;
		}

		/// <summary>
		/// Both paths cross as strings, and the bool is the native status read as non-zero.
		/// </summary>
		public bool CkDecryptFile(string srcFile, string destFile)
		{
			return (CkCrypt2U_CkDecryptFileW(m_pObj, srcFile, destFile) != 0);
		}

		/// <summary>
		/// A zero native handle yields null instead of a Task wrapping IntPtr.Zero. Callers must
		/// check for null before using the result.
		/// </summary>
		public Task CkDecryptFileAsync(string srcFile, string destFile)
		{
			IntPtr retObj = CkCrypt2U_CkDecryptFileAsyncW(m_pObj, srcFile, destFile);
			if (retObj == IntPtr.Zero) { return null; }
			return new Task(retObj);
		}

		/// <summary>
		/// Mirrors CkDecryptFile: two path strings and a non-zero status.
		/// </summary>
		public bool CkEncryptFile(string srcFile, string destFile)
		{
			return (CkCrypt2U_CkEncryptFileW(m_pObj, srcFile, destFile) != 0);
		}

		/// <summary>
		/// Mirrors CkDecryptFileAsync, including null on a zero handle.
		/// </summary>
		public Task CkEncryptFileAsync(string srcFile, string destFile)
		{
			IntPtr retObj = CkCrypt2U_CkEncryptFileAsyncW(m_pObj, srcFile, destFile);
			if (retObj == IntPtr.Zero) { return null; }
			return new Task(retObj);
		}

		/// <summary>
		/// Void call with no arguments besides the handle, so no outcome reaches the caller.
		/// </summary>
		public void ClearEncryptCerts()
		{
			CkCrypt2U_ClearEncryptCertsW(m_pObj);
		}

		/// <summary>
		/// Same buffer lifecycle as ByteSwap4321: output handle first, input released after the
		/// call, output copied and released last, status dropped.
		/// </summary>
		public byte[] CompressBytes(byte[] data)
		{
			IntPtr bd_out = newCkByteData();
			IntPtr bd_data = newCkByteData();
			IntPtr sk_data = ckFromBytes(data,bd_data);
			CkCrypt2U_CompressBytesW(m_pObj, bd_data, bd_out);
			if (sk_data != IntPtr.Zero) Marshal.FreeHGlobal(sk_data);
			disposeCkByteData(bd_data);
			byte[] outBytes = ckToBytes(bd_out);
			disposeCkByteData(bd_out);
			return outBytes;
		}

		/// <summary>
		/// No output handle is needed because the native side returns a string pointer. Only the
		/// input temporaries are created and released.
		/// </summary>
		public string CompressBytesENC(byte[] data)
		{
			IntPtr bd_data = newCkByteData();
			IntPtr sk_data = ckFromBytes(data,bd_data);
			IntPtr ptr = CkCrypt2U_compressBytesENCW(m_pObj, bd_data);
			if (sk_data != IntPtr.Zero) Marshal.FreeHGlobal(sk_data);
			disposeCkByteData(bd_data);
			return ckFromUni(ptr);
		}

		/// <summary>
		/// The input is a string marshalled directly, so only an output handle is created. The
		/// status is dropped.
		/// </summary>
		public byte[] CompressString(string str)
		{
			IntPtr bd_out = newCkByteData();
			CkCrypt2U_CompressStringW(m_pObj, str, bd_out);
			byte[] outBytes = ckToBytes(bd_out);
			disposeCkByteData(bd_out);
			return outBytes;
		}

		/// <summary>
		/// String in, string pointer out, with no temporaries.
		/// </summary>
		public string CompressStringENC(string str)
		{
			IntPtr ptr = CkCrypt2U_compressStringENCW(m_pObj, str);
			return ckFromUni(ptr);
		}

		/// <summary>
		/// The uint is captured before the input temporaries are freed, then returned unchanged.
		/// </summary>
		public uint CrcBytes(string crcAlg, byte[] byteData)
		{
			IntPtr bd_byteData = newCkByteData();
			IntPtr sk_byteData = ckFromBytes(byteData,bd_byteData);
			uint returnVal = CkCrypt2U_CrcBytesW(m_pObj, crcAlg, bd_byteData);
			if (sk_byteData != IntPtr.Zero) Marshal.FreeHGlobal(sk_byteData);
			disposeCkByteData(bd_byteData);
			return returnVal;
		}

		/// <summary>
		/// The CRC value comes straight from the native return; the path string is marshalled
		/// directly.
		/// </summary>
		public uint CrcFile(string crcAlg, string path)
		{
			return CkCrypt2U_CrcFileW(m_pObj, crcAlg, path);
		}

		/// <summary>
		/// A zero handle from the native side gives null.
		/// </summary>
		public Task CrcFileAsync(string crcAlg, string path)
		{
			IntPtr retProxyObj = CkCrypt2U_CrcFileAsyncW(m_pObj, crcAlg, path);
			if (retProxyObj == IntPtr.Zero) { return null; }
			return new Task(retProxyObj);
		}

		/// <summary>
		/// Two file paths and a non-zero status; no buffers are involved.
		/// </summary>
		public bool CreateDetachedSignature(string inFilePath, string sigFilePath)
		{
			return (CkCrypt2U_CreateDetachedSignatureW(m_pObj, inFilePath, sigFilePath) != 0);
		}

		/// <summary>
		/// Same shape as CreateDetachedSignature.
		/// </summary>
		public bool CreateP7M(string inFilename, string p7mPath)
		{
			return (CkCrypt2U_CreateP7MW(m_pObj, inFilename, p7mPath) != 0);
		}

		/// <summary>
		/// Returns null when the native side gives a zero handle, otherwise a new Task around it.
		/// </summary>
		public Task CreateP7MAsync(string inFilename, string p7mPath)
		{
			IntPtr retObj = CkCrypt2U_CreateP7MAsyncW(m_pObj, inFilename, p7mPath);
			if (retObj == IntPtr.Zero) { return null; }
			return new Task(retObj);
		}

		/// <summary>
		/// Same shape as CreateP7M.
		/// </summary>
		public bool CreateP7S(string inFilename, string p7sPath)
		{
			return (CkCrypt2U_CreateP7SW(m_pObj, inFilename, p7sPath) != 0);
		}

		/// <summary>
		/// Same null rule as CreateP7MAsync.
		/// </summary>
		public Task CreateP7SAsync(string inFilename, string p7sPath)
		{
			IntPtr retObj = CkCrypt2U_CreateP7SAsyncW(m_pObj, inFilename, p7sPath);
			if (retObj == IntPtr.Zero) { return null; }
			return new Task(retObj);
		}

		/// <summary>
		/// Both strings go in directly and the bytes come back through one output handle. The
		/// native status is dropped, so the returned array alone is the only result.
		/// </summary>
		public byte[] Decode(string str, string encoding)
		{
			IntPtr bd_out = newCkByteData();
			CkCrypt2U_DecodeW(m_pObj, str, encoding, bd_out);
			byte[] outBytes = ckToBytes(bd_out);
			disposeCkByteData(bd_out);
			return outBytes;
		}

		/// <summary>
		/// Three strings in, one string pointer out, converted with ckFromUni.
		/// </summary>
		public string DecodeString(string inStr, string charset, string encoding)
		{
			IntPtr ptr = CkCrypt2U_decodeStringW(m_pObj, inStr, charset, encoding);
			return ckFromUni(ptr);
		}

		/// <summary>
		/// Passes bd's own handle instead of copying bytes through a temporary, so nothing is
		/// created or freed here. A null bd sends IntPtr.Zero.
		/// </summary>
		public bool DecryptBd(BinData bd)
		{
			return (CkCrypt2U_DecryptBdW(m_pObj, (bd == null) ? IntPtr.Zero : bd.getImpl()) != 0);
		}

		/// <summary>
		/// Same buffer lifecycle as ByteSwap4321. The status is dropped.
		/// </summary>
		public byte[] DecryptBytes(byte[] data)
		{
			IntPtr bd_out = newCkByteData();
			IntPtr bd_data = newCkByteData();
			IntPtr sk_data = ckFromBytes(data,bd_data);
			CkCrypt2U_DecryptBytesW(m_pObj, bd_data, bd_out);
			if (sk_data != IntPtr.Zero) Marshal.FreeHGlobal(sk_data);
			disposeCkByteData(bd_data);
			byte[] outBytes = ckToBytes(bd_out);
			disposeCkByteData(bd_out);
			return outBytes;
		}

		/// <summary>
		/// Input is a string, so only the output handle is created. The status is dropped.
		/// </summary>
		public byte[] DecryptBytesENC(string str)
		{
			IntPtr bd_out = newCkByteData();
			CkCrypt2U_DecryptBytesENCW(m_pObj, str, bd_out);
			byte[] outBytes = ckToBytes(bd_out);
			disposeCkByteData(bd_out);
			return outBytes;
		}

		/// <summary>
		/// Plain string in, string pointer out.
		/// </summary>
		public string DecryptEncoded(string encodedEncryptedData)
		{
			IntPtr ptr = CkCrypt2U_decryptEncodedW(m_pObj, encodedEncryptedData);
			return ckFromUni(ptr);
		}

		/// <summary>
		/// The two wrapper handles are mapped to IntPtr.Zero independently when null. Their objects
		/// are passed by handle, not copied.
		/// </summary>
		public bool DecryptSb(BinData bdIn, StringBuilder sbOut)
		{
			return (CkCrypt2U_DecryptSbW(m_pObj, (bdIn == null) ? IntPtr.Zero : bdIn.getImpl(), (sbOut == null) ? IntPtr.Zero : sbOut.getImpl()) != 0);
		}

		/// <summary>
		/// The SecureString wrapper is passed by handle, or as zero when null. The bool is the
		/// native status.
		/// </summary>
		public bool DecryptSecureENC(string cipherText, SecureString secureStr)
		{
			return (CkCrypt2U_DecryptSecureENCW(m_pObj, cipherText, (secureStr == null) ? IntPtr.Zero : secureStr.getImpl()) != 0);
		}

		/// <summary>
		/// Passes the Stream wrapper's handle, or zero when null.
		/// </summary>
		public bool DecryptStream(Stream strm)
		{
			return (CkCrypt2U_DecryptStreamW(m_pObj, (strm == null) ? IntPtr.Zero : strm.getImpl()) != 0);
		}

		/// <summary>
		/// Same null mapping for strm. A zero task handle becomes null.
		/// </summary>
		public Task DecryptStreamAsync(Stream strm)
		{
			IntPtr retObj = CkCrypt2U_DecryptStreamAsyncW(m_pObj, (strm == null) ? IntPtr.Zero : strm.getImpl());
			if (retObj == IntPtr.Zero) { return null; }
			return new Task(retObj);
		}

		/// <summary>
		/// Builds input temporaries from data, releases them after the call, then converts the
		/// returned pointer.
		/// </summary>
		public string DecryptString(byte[] data)
		{
			IntPtr bd_data = newCkByteData();
			IntPtr sk_data = ckFromBytes(data,bd_data);
			IntPtr ptr = CkCrypt2U_decryptStringW(m_pObj, bd_data);
			if (sk_data != IntPtr.Zero) Marshal.FreeHGlobal(sk_data);
			disposeCkByteData(bd_data);
			return ckFromUni(ptr);
		}

		/// <summary>
		/// Plain string in, string pointer out.
		/// </summary>
		public string DecryptStringENC(string str)
		{
			IntPtr ptr = CkCrypt2U_decryptStringENCW(m_pObj, str);
			return ckFromUni(ptr);
		}

		/// <summary>
		/// Same shape as BytesToString: byte input through temporaries, string pointer converted
		/// last.
		/// </summary>
		public string Encode(byte[] byteData, string encoding)
		{
			IntPtr bd_byteData = newCkByteData();
			IntPtr sk_byteData = ckFromBytes(byteData,bd_byteData);
			IntPtr ptr = CkCrypt2U_encodeW(m_pObj, bd_byteData, encoding);
			if (sk_byteData != IntPtr.Zero) Marshal.FreeHGlobal(sk_byteData);
			disposeCkByteData(bd_byteData);
			return ckFromUni(ptr);
		}

		/// <summary>
		/// littleEndian becomes 1 or 0; value and numBytes pass unchecked. For example,
		/// EncodeInt(258, 2, true, enc) reaches native code as (258, 2, 1, enc).
		/// </summary>
		public string EncodeInt(int value, int numBytes, bool littleEndian, string encoding)
		{
			IntPtr ptr = CkCrypt2U_encodeIntW(m_pObj, value, numBytes, (littleEndian) ? 1 : 0, encoding);
			return ckFromUni(ptr);
		}

		/// <summary>
		/// Three strings in, one string pointer out.
		/// </summary>
		public string EncodeString(string strToEncode, string charsetName, string toEncodingName)
		{
			IntPtr ptr = CkCrypt2U_encodeStringW(m_pObj, strToEncode, charsetName, toEncodingName);
			return ckFromUni(ptr);
		}

		/// <summary>
		/// Passes bd's handle directly, or zero when null. Non-zero means success.
		/// </summary>
		public bool EncryptBd(BinData bd)
		{
			return (CkCrypt2U_EncryptBdW(m_pObj, (bd == null) ? IntPtr.Zero : bd.getImpl()) != 0);
		}

		/// <summary>
		/// Same buffer roles as ByteSwap4321. The native status is not passed back.
		/// </summary>
		public byte[] EncryptBytes(byte[] data)
		{
			IntPtr bd_out = newCkByteData();
			IntPtr bd_data = newCkByteData();
			IntPtr sk_data = ckFromBytes(data,bd_data);
			CkCrypt2U_EncryptBytesW(m_pObj, bd_data, bd_out);
			if (sk_data != IntPtr.Zero) Marshal.FreeHGlobal(sk_data);
			disposeCkByteData(bd_data);
			byte[] outBytes = ckToBytes(bd_out);
			disposeCkByteData(bd_out);
			return outBytes;
		}

		/// <summary>
		/// Byte input through temporaries, string result converted after they are released.
		/// </summary>
		public string EncryptBytesENC(byte[] data)
		{
			IntPtr bd_data = newCkByteData();
			IntPtr sk_data = ckFromBytes(data,bd_data);
			IntPtr ptr = CkCrypt2U_encryptBytesENCW(m_pObj, bd_data);
			if (sk_data != IntPtr.Zero) Marshal.FreeHGlobal(sk_data);
			disposeCkByteData(bd_data);
			return ckFromUni(ptr);
		}

		/// <summary>
		/// Plain string in, string pointer out.
		/// </summary>
		public string EncryptEncoded(string str)
		{
			IntPtr ptr = CkCrypt2U_encryptEncodedW(m_pObj, str);
			return ckFromUni(ptr);
		}

		/// <summary>
		/// Null mapping is applied separately to sbIn and bdOut.
		/// </summary>
		public bool EncryptSb(StringBuilder sbIn, BinData bdOut)
		{
			return (CkCrypt2U_EncryptSbW(m_pObj, (sbIn == null) ? IntPtr.Zero : sbIn.getImpl(), (bdOut == null) ? IntPtr.Zero : bdOut.getImpl()) != 0);
		}

		/// <summary>
		/// The SecureString is passed by handle, and the returned pointer is converted with
		/// ckFromUni.
		/// </summary>
		public string EncryptSecureENC(SecureString secureStr)
		{
			IntPtr ptr = CkCrypt2U_encryptSecureENCW(m_pObj, (secureStr == null) ? IntPtr.Zero : secureStr.getImpl());
			return ckFromUni(ptr);
		}

		/// <summary>
		/// Passes the stream's handle and reads the int status as a bool.
		/// </summary>
		public bool EncryptStream(Stream strm)
		{
			return (CkCrypt2U_EncryptStreamW(m_pObj, (strm == null) ? IntPtr.Zero : strm.getImpl()) != 0);
		}

		/// <summary>
		/// Zero task handle gives null.
		/// </summary>
		public Task EncryptStreamAsync(Stream strm)
		{
			IntPtr retObj = CkCrypt2U_EncryptStreamAsyncW(m_pObj, (strm == null) ? IntPtr.Zero : strm.getImpl());
			if (retObj == IntPtr.Zero) { return null; }
			return new Task(retObj);
		}

		/// <summary>
		/// Only an output handle is needed because the input is a string. The status is dropped.
		/// </summary>
		public byte[] EncryptString(string str)
		{
			IntPtr bd_out = newCkByteData();
			CkCrypt2U_EncryptStringW(m_pObj, str, bd_out);
			byte[] outBytes = ckToBytes(bd_out);
			disposeCkByteData(bd_out);
			return outBytes;
		}

		/// <summary>
		/// Plain string in, string pointer out.
		/// </summary>
		public string EncryptStringENC(string str)
		{
			IntPtr ptr = CkCrypt2U_encryptStringENCW(m_pObj, str);
			return ckFromUni(ptr);
		}

		/// <summary>
		/// Two strings in, string pointer out.
		/// </summary>
		public string GenEncodedSecretKey(string password, string encoding)
		{
			IntPtr ptr = CkCrypt2U_genEncodedSecretKeyW(m_pObj, password, encoding);
			return ckFromUni(ptr);
		}

		/// <summary>
		/// Output-only handle, as in EncryptString. The status is dropped.
		/// </summary>
		public byte[] GenerateSecretKey(string password)
		{
			IntPtr bd_out = newCkByteData();
			CkCrypt2U_GenerateSecretKeyW(m_pObj, password, bd_out);
			byte[] outBytes = ckToBytes(bd_out);
			disposeCkByteData(bd_out);
			return outBytes;
		}

		/// <summary>
		/// No arguments besides the handle. Each call converts a newly returned pointer.
		/// </summary>
		public string GenerateUuid()
		{
			IntPtr ptr = CkCrypt2U_generateUuidW(m_pObj);
			return ckFromUni(ptr);
		}

		/// <summary>
		/// numBytes goes through unchecked, so zero or negative values are left to the native side.
		/// </summary>
		public string GenRandomBytesENC(int numBytes)
		{
			IntPtr ptr = CkCrypt2U_genRandomBytesENCW(m_pObj, numBytes);
			return ckFromUni(ptr);
		}

		/// <summary>
		/// A zero handle gives null. Otherwise a new Cert wraps the returned handle.
		/// </summary>
		public Cert GetDecryptCert()
		{
			IntPtr retObj = CkCrypt2U_GetDecryptCertW(m_pObj);
			if (retObj == IntPtr.Zero) { return null; }
			return new Cert(retObj);
		}

		/// <summary>
		/// Only the encoding name is passed. The result is read from the native object's current
		/// state.
		/// </summary>
		public string GetEncodedAad(string encoding)
		{
			IntPtr ptr = CkCrypt2U_getEncodedAadW(m_pObj, encoding);
			return ckFromUni(ptr);
		}

		public string GetEncodedAuthTag(string encoding)
		{
			IntPtr ptr = CkCrypt2U_getEncodedAuthTagW(m_pObj, encoding);
			return ckFromUni(ptr);
		}

		/// <summary>
		/// Same as GetEncodedAad, reading a different native value.
		/// </summary>
		public string GetEncodedIV(string encoding)
		{
			IntPtr ptr = CkCrypt2U_getEncodedIVW(m_pObj, encoding);
			return ckFromUni(ptr);
		}

		public string GetEncodedKey(string encoding)
		{
			IntPtr ptr = CkCrypt2U_getEncodedKeyW(m_pObj, encoding);
			return ckFromUni(ptr);
		}

		public string GetEncodedSalt(string encoding)
		{
			IntPtr ptr = CkCrypt2U_getEncodedSaltW(m_pObj, encoding);
			return ckFromUni(ptr);
		}

		/// <summary>
		/// Same null rule as GetDecryptCert.
		/// </summary>
		public Cert GetLastCert()
		{
			IntPtr retObj = CkCrypt2U_GetLastCertW(m_pObj);
			if (retObj == IntPtr.Zero) { return null; }
			return new Cert(retObj);
		}

		/// <summary>
		/// index is forwarded unchecked. See NumSignerCerts.
		/// </summary>
		public string GetSignatureSigningTimeStr(int index)
		{
			IntPtr ptr = CkCrypt2U_getSignatureSigningTimeStrW(m_pObj, index);
			return ckFromUni(ptr);
		}

		/// <summary>
		/// Both wrappers go by handle with separate null mapping. The bool is the native status.
		/// </summary>
		public bool GetSignedAttributes(int signerIndex, BinData pkcs7Der, StringBuilder sbJson)
		{
			return (CkCrypt2U_GetSignedAttributesW(m_pObj, signerIndex, (pkcs7Der == null) ? IntPtr.Zero : pkcs7Der.getImpl(), (sbJson == null) ? IntPtr.Zero : sbJson.getImpl()) != 0);
		}

		/// <summary>
		/// index is forwarded unchecked. A zero handle gives null.
		/// </summary>
		public Cert GetSignerCert(int index)
		{
			IntPtr retObj = CkCrypt2U_GetSignerCertW(m_pObj, index);
			if (retObj == IntPtr.Zero) { return null; }
			return new Cert(retObj);
		}

		/// <summary>
		/// Same as GetSignerCert but wraps the handle in a CertChain.
		/// </summary>
		public CertChain GetSignerCertChain(int index)
		{
			IntPtr retObj = CkCrypt2U_GetSignerCertChainW(m_pObj, index);
			if (retObj == IntPtr.Zero) { return null; }
			return new CertChain(retObj);
		}

		/// <summary>
		/// Passes bd by handle and converts the returned string pointer.
		/// </summary>
		public string HashBdENC(BinData bd)
		{
			IntPtr ptr = CkCrypt2U_hashBdENCW(m_pObj, (bd == null) ? IntPtr.Zero : bd.getImpl());
			return ckFromUni(ptr);
		}

		/// <summary>
		/// The managed side keeps no state between HashBeginBytes, HashMoreBytes and HashFinal.
		/// Each is one independent native call on m_pObj.
		/// </summary>
		public bool HashBeginBytes(byte[] data)
		{
			IntPtr bd_data = newCkByteData();
			IntPtr sk_data = ckFromBytes(data,bd_data);
			// The status is captured before the temporaries are freed, as in AddPfxSourceData.
			bool result = (CkCrypt2U_HashBeginBytesW(m_pObj, bd_data) != 0);
			if (sk_data != IntPtr.Zero) Marshal.FreeHGlobal(sk_data);
			disposeCkByteData(bd_data);
			return result;
		}

		/// <summary>
		/// String marshalled directly. Non-zero means success.
		/// </summary>
		public bool HashBeginString(string strData)
		{
			return (CkCrypt2U_HashBeginStringW(m_pObj, strData) != 0);
		}

		/// <summary>
		/// Same buffer lifecycle as ByteSwap4321. The status is dropped.
		/// </summary>
		public byte[] HashBytes(byte[] data)
		{
			IntPtr bd_out = newCkByteData();
			IntPtr bd_data = newCkByteData();
			IntPtr sk_data = ckFromBytes(data,bd_data);
			CkCrypt2U_HashBytesW(m_pObj, bd_data, bd_out);
			if (sk_data != IntPtr.Zero) Marshal.FreeHGlobal(sk_data);
			disposeCkByteData(bd_data);
			byte[] outBytes = ckToBytes(bd_out);
			disposeCkByteData(bd_out);
			return outBytes;
		}

		/// <summary>
		/// Byte input through temporaries, string result converted last.
		/// </summary>
		public string HashBytesENC(byte[] data)
		{
			IntPtr bd_data = newCkByteData();
			IntPtr sk_data = ckFromBytes(data,bd_data);
			IntPtr ptr = CkCrypt2U_hashBytesENCW(m_pObj, bd_data);
			if (sk_data != IntPtr.Zero) Marshal.FreeHGlobal(sk_data);
			disposeCkByteData(bd_data);
			return ckFromUni(ptr);
		}

		/// <summary>
		/// The path goes in as a string and the bytes come back through bd_outHash. The status is
		/// dropped.
		/// </summary>
		public byte[] HashFile(string path)
		{
			IntPtr bd_outHash = newCkByteData();
			CkCrypt2U_HashFileW(m_pObj, path, bd_outHash);
			byte[] outBytes = ckToBytes(bd_outHash);
			disposeCkByteData(bd_outHash);
			return outBytes;
		}

		/// <summary>
		/// A zero handle from the native side gives null.
		/// </summary>
		public Task HashFileAsync(string path)
		{
			IntPtr retProxyObj = CkCrypt2U_HashFileAsyncW(m_pObj, path);
			if (retProxyObj == IntPtr.Zero) { return null; }
			return new Task(retProxyObj);
		}

		/// <summary>
		/// Path string in, string pointer out.
		/// </summary>
		public string HashFileENC(string path)
		{
			IntPtr ptr = CkCrypt2U_hashFileENCW(m_pObj, path);
			return ckFromUni(ptr);
		}

		/// <summary>
		/// Same null rule as HashFileAsync.
		/// </summary>
		public Task HashFileENCAsync(string path)
		{
			IntPtr retProxyObj = CkCrypt2U_HashFileENCAsyncW(m_pObj, path);
			if (retProxyObj == IntPtr.Zero) { return null; }
			return new Task(retProxyObj);
		}

		/// <summary>
		/// Output-only handle, with no input. The status is dropped.
		/// </summary>
		public byte[] HashFinal()
		{
			IntPtr bd_out = newCkByteData();
			CkCrypt2U_HashFinalW(m_pObj, bd_out);
			byte[] outBytes = ckToBytes(bd_out);
			disposeCkByteData(bd_out);
			return outBytes;
		}

		/// <summary>
		/// No input. The string pointer is converted with ckFromUni.
		/// </summary>
		public string HashFinalENC()
		{
			IntPtr ptr = CkCrypt2U_hashFinalENCW(m_pObj);
			return ckFromUni(ptr);
		}

		/// <summary>
		/// Same temporaries and status capture as HashBeginBytes.
		/// </summary>
		public bool HashMoreBytes(byte[] data)
		{
			IntPtr bd_data = newCkByteData();
			IntPtr sk_data = ckFromBytes(data,bd_data);
			bool result = (CkCrypt2U_HashMoreBytesW(m_pObj, bd_data) != 0);
			if (sk_data != IntPtr.Zero) Marshal.FreeHGlobal(sk_data);
			disposeCkByteData(bd_data);
			return result;
		}

		/// <summary>
		/// String marshalled directly. Non-zero means success.
		/// </summary>
		public bool HashMoreString(string strData)
		{
			return (CkCrypt2U_HashMoreStringW(m_pObj, strData) != 0);
		}

		/// <summary>
		/// Output-only handle. The status is dropped.
		/// </summary>
		public byte[] HashString(string str)
		{
			IntPtr bd_out = newCkByteData();
			CkCrypt2U_HashStringW(m_pObj, str, bd_out);
			byte[] outBytes = ckToBytes(bd_out);
			disposeCkByteData(bd_out);
			return outBytes;
		}

		/// <summary>
		/// Plain string in, string pointer out.
		/// </summary>
		public string HashStringENC(string str)
		{
			IntPtr ptr = CkCrypt2U_hashStringENCW(m_pObj, str);
			return ckFromUni(ptr);
		}

		/// <summary>
		/// index is forwarded unchecked, and a non-zero native value means true.
		/// </summary>
		public bool HasSignatureSigningTime(int index)
		{
			return (CkCrypt2U_HasSignatureSigningTimeW(m_pObj, index) != 0);
		}

		/// <summary>
		/// Same buffer lifecycle as ByteSwap4321. The status is dropped.
		/// </summary>
		public byte[] HmacBytes(byte[] inBytes)
		{
			IntPtr bd_out = newCkByteData();
			IntPtr bd_inBytes = newCkByteData();
			IntPtr sk_inBytes = ckFromBytes(inBytes,bd_inBytes);
			CkCrypt2U_HmacBytesW(m_pObj, bd_inBytes, bd_out);
			if (sk_inBytes != IntPtr.Zero) Marshal.FreeHGlobal(sk_inBytes);
			disposeCkByteData(bd_inBytes);
			byte[] outBytes = ckToBytes(bd_out);
			disposeCkByteData(bd_out);
			return outBytes;
		}

		/// <summary>
		/// Byte input through temporaries, string converted after release.
		/// </summary>
		public string HmacBytesENC(byte[] inBytes)
		{
			IntPtr bd_inBytes = newCkByteData();
			IntPtr sk_inBytes = ckFromBytes(inBytes,bd_inBytes);
			IntPtr ptr = CkCrypt2U_hmacBytesENCW(m_pObj, bd_inBytes);
			if (sk_inBytes != IntPtr.Zero) Marshal.FreeHGlobal(sk_inBytes);
			disposeCkByteData(bd_inBytes);
			return ckFromUni(ptr);
		}

		/// <summary>
		/// Output-only handle. The status is dropped.
		/// </summary>
		public byte[] HmacString(string inText)
		{
			IntPtr bd_out = newCkByteData();
			CkCrypt2U_HmacStringW(m_pObj, inText, bd_out);
			byte[] outBytes = ckToBytes(bd_out);
			disposeCkByteData(bd_out);
			return outBytes;
		}

		public string HmacStringENC(string inText)
		{
			IntPtr ptr = CkCrypt2U_hmacStringENCW(m_pObj, inText);
			return ckFromUni(ptr);
		}

		/// <summary>
		/// Arguments are forwarded in declaration order with no checks. Hotp(s, enc, "00", 6, 0,
		/// alg) reaches native code with numDigits 6 and truncOffset 0 in that order.
		/// </summary>
		public string Hotp(string secret, string secretEnc, string counterHex, int numDigits, int truncOffset, string hashAlg)
		{
			IntPtr ptr = CkCrypt2U_hotpW(m_pObj, secret, secretEnc, counterHex, numDigits, truncOffset, hashAlg);
			return ckFromUni(ptr);
		}

		/// <summary>
		/// The native status of the inflate is not passed back.
		/// </summary>
		public byte[] InflateBytes(byte[] data)
		{
			IntPtr bd_out = newCkByteData();
			IntPtr bd_data = newCkByteData();
			IntPtr sk_data = ckFromBytes(data,bd_data);
			CkCrypt2U_InflateBytesW(m_pObj, bd_data, bd_out);
			if (sk_data != IntPtr.Zero) Marshal.FreeHGlobal(sk_data);
			disposeCkByteData(bd_data);
			byte[] outBytes = ckToBytes(bd_out);
			disposeCkByteData(bd_out);
			return outBytes;
		}

		/// <summary>
		/// Output-only handle. The status is dropped.
		/// </summary>
		public byte[] InflateBytesENC(string str)
		{
			IntPtr bd_out = newCkByteData();
			CkCrypt2U_InflateBytesENCW(m_pObj, str, bd_out);
			byte[] outBytes = ckToBytes(bd_out);
			disposeCkByteData(bd_out);
			return outBytes;
		}

		/// <summary>
		/// Byte input through temporaries, string converted last.
		/// </summary>
		public string InflateString(byte[] data)
		{
			IntPtr bd_data = newCkByteData();
			IntPtr sk_data = ckFromBytes(data,bd_data);
			IntPtr ptr = CkCrypt2U_inflateStringW(m_pObj, bd_data);
			if (sk_data != IntPtr.Zero) Marshal.FreeHGlobal(sk_data);
			disposeCkByteData(bd_data);
			return ckFromUni(ptr);
		}

		/// <summary>
		/// Plain string in, string pointer out.
		/// </summary>
		public string InflateStringENC(string str)
		{
			IntPtr ptr = CkCrypt2U_inflateStringENCW(m_pObj, str);
			return ckFromUni(ptr);
		}

		/// <summary>
		/// A non-zero native value means true.
		/// </summary>
		public bool IsUnlocked()
		{
			return (CkCrypt2U_IsUnlockedW(m_pObj) != 0);
		}

		/// <summary>
		/// A zero handle gives null, otherwise a new JsonObject wraps the handle.
		/// </summary>
		public JsonObject LastJsonData()
		{
			IntPtr retObj = CkCrypt2U_LastJsonDataW(m_pObj);
			if (retObj == IntPtr.Zero) { return null; }
			return new JsonObject(retObj);
		}

		/// <summary>
		/// Passes the Task's handle, or zero when null.
		/// </summary>
		public bool LoadTaskCaller(Task task)
		{
			return (CkCrypt2U_LoadTaskCallerW(m_pObj, (task == null) ? IntPtr.Zero : task.getImpl()) != 0);
		}

		/// <summary>
		/// bd goes by handle, and the string pointer is converted.
		/// </summary>
		public string MacBdENC(BinData bd)
		{
			IntPtr ptr = CkCrypt2U_macBdENCW(m_pObj, (bd == null) ? IntPtr.Zero : bd.getImpl());
			return ckFromUni(ptr);
		}

		/// <summary>
		/// Same buffer lifecycle as ByteSwap4321. The status is dropped.
		/// </summary>
		public byte[] MacBytes(byte[] inBytes)
		{
			IntPtr bd_out = newCkByteData();
			IntPtr bd_inBytes = newCkByteData();
			IntPtr sk_inBytes = ckFromBytes(inBytes,bd_inBytes);
			CkCrypt2U_MacBytesW(m_pObj, bd_inBytes, bd_out);
			if (sk_inBytes != IntPtr.Zero) Marshal.FreeHGlobal(sk_inBytes);
			disposeCkByteData(bd_inBytes);
			byte[] outBytes = ckToBytes(bd_out);
			disposeCkByteData(bd_out);
			return outBytes;
		}

		/// <summary>
		/// Byte input through temporaries, string converted after release.
		/// </summary>
		public string MacBytesENC(byte[] inBytes)
		{
			IntPtr bd_inBytes = newCkByteData();
			IntPtr sk_inBytes = ckFromBytes(inBytes,bd_inBytes);
			IntPtr ptr = CkCrypt2U_macBytesENCW(m_pObj, bd_inBytes);
			if (sk_inBytes != IntPtr.Zero) Marshal.FreeHGlobal(sk_inBytes);
			disposeCkByteData(bd_inBytes);
			return ckFromUni(ptr);
		}

		/// <summary>
		/// Output-only handle. The status is dropped.
		/// </summary>
		public byte[] MacString(string inText)
		{
			IntPtr bd_out = newCkByteData();
			CkCrypt2U_MacStringW(m_pObj, inText, bd_out);
			byte[] outBytes = ckToBytes(bd_out);
			disposeCkByteData(bd_out);
			return outBytes;
		}

		/// <summary>
		/// Plain string in, string pointer out.
		/// </summary>
		public string MacStringENC(string inText)
		{
			IntPtr ptr = CkCrypt2U_macStringENCW(m_pObj, inText);
			return ckFromUni(ptr);
		}

		/// <summary>
		/// Both arguments go out as UTF-16 strings and the result pointer is converted by
		/// ckFromUni. No buffers are involved.
		/// </summary>
		public string MySqlAesDecrypt(string strEncryptedHex, string strPassword)
		{
			IntPtr ptr = CkCrypt2U_mySqlAesDecryptW(m_pObj, strEncryptedHex, strPassword);
			return ckFromUni(ptr);
		}

		public string MySqlAesEncrypt(string strData, string strPassword)
		{
			IntPtr ptr = CkCrypt2U_mySqlAesEncryptW(m_pObj, strData, strPassword);
			return ckFromUni(ptr);
		}

		/// <summary>
		/// bd goes by handle. Non-zero means success.
		/// </summary>
		public bool OpaqueSignBd(BinData bd)
		{
			return (CkCrypt2U_OpaqueSignBdW(m_pObj, (bd == null) ? IntPtr.Zero : bd.getImpl()) != 0);
		}

		/// <summary>
		/// Same null mapping for bd. A zero task handle gives null.
		/// </summary>
		public Task OpaqueSignBdAsync(BinData bd)
		{
			IntPtr retObj = CkCrypt2U_OpaqueSignBdAsyncW(m_pObj, (bd == null) ? IntPtr.Zero : bd.getImpl());
			if (retObj == IntPtr.Zero) { return null; }
			return new Task(retObj);
		}

		/// <summary>
		/// Same buffer lifecycle as ByteSwap4321. The status is dropped.
		/// </summary>
		public byte[] OpaqueSignBytes(byte[] data)
		{
			IntPtr bd_out = newCkByteData();
			IntPtr bd_data = newCkByteData();
			IntPtr sk_data = ckFromBytes(data,bd_data);
			CkCrypt2U_OpaqueSignBytesW(m_pObj, bd_data, bd_out);
			if (sk_data != IntPtr.Zero) Marshal.FreeHGlobal(sk_data);
			disposeCkByteData(bd_data);
			byte[] outBytes = ckToBytes(bd_out);
			disposeCkByteData(bd_out);
			return outBytes;
		}

		/// <summary>
		/// The temporaries are released as soon as the call that starts the task returns, before
		/// retObj is checked for zero.
		/// </summary>
		public Task OpaqueSignBytesAsync(byte[] data)
		{
			IntPtr bd_data = newCkByteData();
			IntPtr sk_data = ckFromBytes(data,bd_data);
			IntPtr retObj = CkCrypt2U_OpaqueSignBytesAsyncW(m_pObj, bd_data);
			if (sk_data != IntPtr.Zero) Marshal.FreeHGlobal(sk_data);
			disposeCkByteData(bd_data);
			if (retObj == IntPtr.Zero) { return null; }
			return new Task(retObj);
		}

		/// <summary>
		/// Byte input through temporaries, string converted after release.
		/// </summary>
		public string OpaqueSignBytesENC(byte[] data)
		{
			IntPtr bd_data = newCkByteData();
			IntPtr sk_data = ckFromBytes(data,bd_data);
			IntPtr ptr = CkCrypt2U_opaqueSignBytesENCW(m_pObj, bd_data);
			if (sk_data != IntPtr.Zero) Marshal.FreeHGlobal(sk_data);
			disposeCkByteData(bd_data);
			return ckFromUni(ptr);
		}

		/// <summary>
		/// Same release order as OpaqueSignBytesAsync.
		/// </summary>
		public Task OpaqueSignBytesENCAsync(byte[] data)
		{
			IntPtr bd_data = newCkByteData();
			IntPtr sk_data = ckFromBytes(data,bd_data);
			IntPtr retObj = CkCrypt2U_OpaqueSignBytesENCAsyncW(m_pObj, bd_data);
			if (sk_data != IntPtr.Zero) Marshal.FreeHGlobal(sk_data);
			disposeCkByteData(bd_data);
			if (retObj == IntPtr.Zero) { return null; }
			return new Task(retObj);
		}

		/// <summary>
		/// Output-only handle. The status is dropped.
		/// </summary>
		public byte[] OpaqueSignString(string str)
		{
			IntPtr bd_out = newCkByteData();
			CkCrypt2U_OpaqueSignStringW(m_pObj, str, bd_out);
			byte[] outBytes = ckToBytes(bd_out);
			disposeCkByteData(bd_out);
			return outBytes;
		}

		/// <summary>
		/// String marshalled directly. A zero handle gives null.
		/// </summary>
		public Task OpaqueSignStringAsync(string str)
		{
			IntPtr retObj = CkCrypt2U_OpaqueSignStringAsyncW(m_pObj, str);
			if (retObj == IntPtr.Zero) { return null; }
			return new Task(retObj);
		}

		/// <summary>
		/// Plain string in, string pointer out.
		/// </summary>
		public string OpaqueSignStringENC(string str)
		{
			IntPtr ptr = CkCrypt2U_opaqueSignStringENCW(m_pObj, str);
			return ckFromUni(ptr);
		}

		/// <summary>
		/// Same null rule as OpaqueSignStringAsync.
		/// </summary>
		public Task OpaqueSignStringENCAsync(string str)
		{
			IntPtr retObj = CkCrypt2U_OpaqueSignStringENCAsyncW(m_pObj, str);
			if (retObj == IntPtr.Zero) { return null; }
			return new Task(retObj);
		}

		/// <summary>
		/// bd goes by handle. Non-zero means success.
		/// </summary>
		public bool OpaqueVerifyBd(BinData bd)
		{
			return (CkCrypt2U_OpaqueVerifyBdW(m_pObj, (bd == null) ? IntPtr.Zero : bd.getImpl()) != 0);
		}

		/// <summary>
		/// The verified content comes back in bd_out, and the native status is not passed back.
		/// </summary>
		public byte[] OpaqueVerifyBytes(byte[] p7s)
		{
			IntPtr bd_out = newCkByteData();
			IntPtr bd_p7s = newCkByteData();
			IntPtr sk_p7s = ckFromBytes(p7s,bd_p7s);
			CkCrypt2U_OpaqueVerifyBytesW(m_pObj, bd_p7s, bd_out);
			if (sk_p7s != IntPtr.Zero) Marshal.FreeHGlobal(sk_p7s);
			disposeCkByteData(bd_p7s);
			byte[] outBytes = ckToBytes(bd_out);
			disposeCkByteData(bd_out);
			return outBytes;
		}

		/// <summary>
		/// Output-only handle for a string input. The status is dropped.
		/// </summary>
		public byte[] OpaqueVerifyBytesENC(string p7s)
		{
			IntPtr bd_out = newCkByteData();
			CkCrypt2U_OpaqueVerifyBytesENCW(m_pObj, p7s, bd_out);
			byte[] outBytes = ckToBytes(bd_out);
			disposeCkByteData(bd_out);
			return outBytes;
		}

		/// <summary>
		/// Byte input through temporaries, string converted after release.
		/// </summary>
		public string OpaqueVerifyString(byte[] p7s)
		{
			IntPtr bd_p7s = newCkByteData();
			IntPtr sk_p7s = ckFromBytes(p7s,bd_p7s);
			IntPtr ptr = CkCrypt2U_opaqueVerifyStringW(m_pObj, bd_p7s);
			if (sk_p7s != IntPtr.Zero) Marshal.FreeHGlobal(sk_p7s);
			disposeCkByteData(bd_p7s);
			return ckFromUni(ptr);
		}

		/// <summary>
		/// Plain string in, string pointer out.
		/// </summary>
		public string OpaqueVerifyStringENC(string p7s)
		{
			IntPtr ptr = CkCrypt2U_opaqueVerifyStringENCW(m_pObj, p7s);
			return ckFromUni(ptr);
		}

		/// <summary>
		/// All seven arguments are forwarded in order. iterationCount and outputKeyBitLen go
		/// through unchecked.
		/// </summary>
		public string Pbkdf1(string password, string charset, string hashAlg, string salt, int iterationCount, int outputKeyBitLen, string encoding)
		{
			IntPtr ptr = CkCrypt2U_pbkdf1W(m_pObj, password, charset, hashAlg, salt, iterationCount, outputKeyBitLen, encoding);
			return ckFromUni(ptr);
		}

		/// <summary>
		/// Same argument list and order as Pbkdf1.
		/// </summary>
		public string Pbkdf2(string password, string charset, string hashAlg, string salt, int iterationCount, int outputKeyBitLen, string encoding)
		{
			IntPtr ptr = CkCrypt2U_pbkdf2W(m_pObj, password, charset, hashAlg, salt, iterationCount, outputKeyBitLen, encoding);
			return ckFromUni(ptr);
		}

		/// <summary>
		/// signerIndex is forwarded unchecked, and the string pointer is converted.
		/// </summary>
		public string Pkcs7ExtractDigest(int signerIndex, string pkcs7)
		{
			IntPtr ptr = CkCrypt2U_pkcs7ExtractDigestW(m_pObj, signerIndex, pkcs7);
			return ckFromUni(ptr);
		}

		/// <summary>
		/// Void call, so no outcome reaches the caller.
		/// </summary>
		public void RandomizeIV()
		{
			CkCrypt2U_RandomizeIVW(m_pObj);
		}

		public void RandomizeKey()
		{
			CkCrypt2U_RandomizeKeyW(m_pObj);
		}

		/// <summary>
		/// Path in, bytes back through bd_outBytes. The status is dropped.
		/// </summary>
		public byte[] ReadFile(string filename)
		{
			IntPtr bd_outBytes = newCkByteData();
			CkCrypt2U_ReadFileW(m_pObj, filename, bd_outBytes);
			byte[] outBytes = ckToBytes(bd_outBytes);
			disposeCkByteData(bd_outBytes);
			return outBytes;
		}

		/// <summary>
		/// Three strings in, string pointer out.
		/// </summary>
		public string ReEncode(string encodedData, string fromEncoding, string toEncoding)
		{
			IntPtr ptr = CkCrypt2U_reEncodeW(m_pObj, encodedData, fromEncoding, toEncoding);
			return ckFromUni(ptr);
		}

		/// <summary>
		/// Path string in. Non-zero means success.
		/// </summary>
		public bool SaveLastError(string path)
		{
			return (CkCrypt2U_SaveLastErrorW(m_pObj, path) != 0);
		}

		/// <summary>
		/// Cert by handle, or zero when null. Non-zero means success.
		/// </summary>
		public bool SetDecryptCert(Cert cert)
		{
			return (CkCrypt2U_SetDecryptCertW(m_pObj, (cert == null) ? IntPtr.Zero : cert.getImpl()) != 0);
		}

		/// <summary>
		/// cert and key are null-mapped independently.
		/// </summary>
		public bool SetDecryptCert2(Cert cert, PrivateKey key)
		{
			return (CkCrypt2U_SetDecryptCert2W(m_pObj, (cert == null) ? IntPtr.Zero : cert.getImpl(), (key == null) ? IntPtr.Zero : key.getImpl()) != 0);
		}

		/// <summary>
		/// Unlike SetEncodedIV, this reports a status.
		/// </summary>
		public bool SetEncodedAad(string aadStr, string encoding)
		{
			return (CkCrypt2U_SetEncodedAadW(m_pObj, aadStr, encoding) != 0);
		}

		public bool SetEncodedAuthTag(string authTagStr, string encoding)
		{
			return (CkCrypt2U_SetEncodedAuthTagW(m_pObj, authTagStr, encoding) != 0);
		}

		/// <summary>
		/// Void import, so the caller gets no result.
		/// </summary>
		public void SetEncodedIV(string ivStr, string encoding)
		{
			CkCrypt2U_SetEncodedIVW(m_pObj, ivStr, encoding);
		}

		public void SetEncodedKey(string keyStr, string encoding)
		{
			CkCrypt2U_SetEncodedKeyW(m_pObj, keyStr, encoding);
		}

		public void SetEncodedSalt(string saltStr, string encoding)
		{
			CkCrypt2U_SetEncodedSaltW(m_pObj, saltStr, encoding);
		}

		/// <summary>
		/// Same shape as SetDecryptCert.
		/// </summary>
		public bool SetEncryptCert(Cert cert)
		{
			return (CkCrypt2U_SetEncryptCertW(m_pObj, (cert == null) ? IntPtr.Zero : cert.getImpl()) != 0);
		}

		/// <summary>
		/// Same temporaries as the byte property setters. The void import means no result.
		/// </summary>
		public void SetHmacKeyBytes(byte[] keyBytes)
		{
			IntPtr bd_keyBytes = newCkByteData();
			IntPtr sk_keyBytes = ckFromBytes(keyBytes,bd_keyBytes);
			CkCrypt2U_SetHmacKeyBytesW(m_pObj, bd_keyBytes);
			if (sk_keyBytes != IntPtr.Zero) Marshal.FreeHGlobal(sk_keyBytes);
			disposeCkByteData(bd_keyBytes);
		}

		/// <summary>
		/// Two strings, void import, no result.
		/// </summary>
		public void SetHmacKeyEncoded(string key, string encoding)
		{
			CkCrypt2U_SetHmacKeyEncodedW(m_pObj, key, encoding);
		}

		public void SetHmacKeyString(string key)
		{
			CkCrypt2U_SetHmacKeyStringW(m_pObj, key);
		}

		/// <summary>
		/// Same temporaries as SetHmacKeyBytes, but the status is captured before release and
		/// returned.
		/// </summary>
		public bool SetMacKeyBytes(byte[] keyBytes)
		{
			IntPtr bd_keyBytes = newCkByteData();
			IntPtr sk_keyBytes = ckFromBytes(keyBytes,bd_keyBytes);
			bool result = (CkCrypt2U_SetMacKeyBytesW(m_pObj, bd_keyBytes) != 0);
			if (sk_keyBytes != IntPtr.Zero) Marshal.FreeHGlobal(sk_keyBytes);
			disposeCkByteData(bd_keyBytes);
			return result;
		}

		/// <summary>
		/// Non-zero means success, unlike the void SetHmacKeyEncoded.
		/// </summary>
		public bool SetMacKeyEncoded(string key, string encoding)
		{
			return (CkCrypt2U_SetMacKeyEncodedW(m_pObj, key, encoding) != 0);
		}

		public bool SetMacKeyString(string key)
		{
			return (CkCrypt2U_SetMacKeyStringW(m_pObj, key) != 0);
		}

		/// <summary>
		/// Void import, so the caller gets no result.
		/// </summary>
		public void SetSecretKeyViaPassword(string password)
		{
			CkCrypt2U_SetSecretKeyViaPasswordW(m_pObj, password);
		}

		public bool SetSigningCert(Cert cert)
		{
			return (CkCrypt2U_SetSigningCertW(m_pObj, (cert == null) ? IntPtr.Zero : cert.getImpl()) != 0);
		}

		/// <summary>
		/// cert and privateKey are null-mapped independently.
		/// </summary>
		public bool SetSigningCert2(Cert cert, PrivateKey privateKey)
		{
			return (CkCrypt2U_SetSigningCert2W(m_pObj, (cert == null) ? IntPtr.Zero : cert.getImpl(), (privateKey == null) ? IntPtr.Zero : privateKey.getImpl()) != 0);
		}

		/// <summary>
		/// Http by handle, or zero when null. Void import.
		/// </summary>
		public void SetTsaHttpObj(Http http)
		{
			CkCrypt2U_SetTsaHttpObjW(m_pObj, (http == null) ? IntPtr.Zero : http.getImpl());
		}

		public bool SetVerifyCert(Cert cert)
		{
			return (CkCrypt2U_SetVerifyCertW(m_pObj, (cert == null) ? IntPtr.Zero : cert.getImpl()) != 0);
		}

		/// <summary>
		/// dataToSign by handle, and the string pointer is converted.
		/// </summary>
		public string SignBdENC(BinData dataToSign)
		{
			IntPtr ptr = CkCrypt2U_signBdENCW(m_pObj, (dataToSign == null) ? IntPtr.Zero : dataToSign.getImpl());
			return ckFromUni(ptr);
		}

		/// <summary>
		/// A zero task handle gives null.
		/// </summary>
		public Task SignBdENCAsync(BinData dataToSign)
		{
			IntPtr retObj = CkCrypt2U_SignBdENCAsyncW(m_pObj, (dataToSign == null) ? IntPtr.Zero : dataToSign.getImpl());
			if (retObj == IntPtr.Zero) { return null; }
			return new Task(retObj);
		}

		/// <summary>
		/// The signature bytes come from bd_out, and the native status is dropped.
		/// </summary>
		public byte[] SignBytes(byte[] data)
		{
			IntPtr bd_out = newCkByteData();
			IntPtr bd_data = newCkByteData();
			IntPtr sk_data = ckFromBytes(data,bd_data);
			CkCrypt2U_SignBytesW(m_pObj, bd_data, bd_out);
			if (sk_data != IntPtr.Zero) Marshal.FreeHGlobal(sk_data);
			disposeCkByteData(bd_data);
			byte[] outBytes = ckToBytes(bd_out);
			disposeCkByteData(bd_out);
			return outBytes;
		}

		/// <summary>
		/// Same release order as OpaqueSignBytesAsync.
		/// </summary>
		public Task SignBytesAsync(byte[] data)
		{
			IntPtr bd_data = newCkByteData();
			IntPtr sk_data = ckFromBytes(data,bd_data);
			IntPtr retObj = CkCrypt2U_SignBytesAsyncW(m_pObj, bd_data);
			if (sk_data != IntPtr.Zero) Marshal.FreeHGlobal(sk_data);
			disposeCkByteData(bd_data);
			if (retObj == IntPtr.Zero) { return null; }
			return new Task(retObj);
		}

		/// <summary>
		/// Byte input through temporaries, string converted after release.
		/// </summary>
		public string SignBytesENC(byte[] data)
		{
			IntPtr bd_data = newCkByteData();
			IntPtr sk_data = ckFromBytes(data,bd_data);
			IntPtr ptr = CkCrypt2U_signBytesENCW(m_pObj, bd_data);
			if (sk_data != IntPtr.Zero) Marshal.FreeHGlobal(sk_data);
			disposeCkByteData(bd_data);
			return ckFromUni(ptr);
		}

		/// <summary>
		/// Same release order as OpaqueSignBytesAsync.
		/// </summary>
		public Task SignBytesENCAsync(byte[] data)
		{
			IntPtr bd_data = newCkByteData();
			IntPtr sk_data = ckFromBytes(data,bd_data);
			IntPtr retObj = CkCrypt2U_SignBytesENCAsyncW(m_pObj, bd_data);
			if (sk_data != IntPtr.Zero) Marshal.FreeHGlobal(sk_data);
			disposeCkByteData(bd_data);
			if (retObj == IntPtr.Zero) { return null; }
			return new Task(retObj);
		}

		/// <summary>
		/// sb by handle, and the string pointer is converted.
		/// </summary>
		public string SignSbENC(StringBuilder sb)
		{
			IntPtr ptr = CkCrypt2U_signSbENCW(m_pObj, (sb == null) ? IntPtr.Zero : sb.getImpl());
			return ckFromUni(ptr);
		}

		/// <summary>
		/// A zero task handle gives null.
		/// </summary>
		public Task SignSbENCAsync(StringBuilder sb)
		{
			IntPtr retObj = CkCrypt2U_SignSbENCAsyncW(m_pObj, (sb == null) ? IntPtr.Zero : sb.getImpl());
			if (retObj == IntPtr.Zero) { return null; }
			return new Task(retObj);
		}

		/// <summary>
		/// Output-only handle. The status is dropped.
		/// </summary>
		public byte[] SignString(string str)
		{
			IntPtr bd_out = newCkByteData();
			CkCrypt2U_SignStringW(m_pObj, str, bd_out);
			byte[] outBytes = ckToBytes(bd_out);
			disposeCkByteData(bd_out);
			return outBytes;
		}

		/// <summary>
		/// A zero task handle gives null.
		/// </summary>
		public Task SignStringAsync(string str)
		{
			IntPtr retObj = CkCrypt2U_SignStringAsyncW(m_pObj, str);
			if (retObj == IntPtr.Zero) { return null; }
			return new Task(retObj);
		}

		/// <summary>
		/// Plain string in, string pointer out.
		/// </summary>
		public string SignStringENC(string str)
		{
			IntPtr ptr = CkCrypt2U_signStringENCW(m_pObj, str);
			return ckFromUni(ptr);
		}

		/// <summary>
		/// A zero task handle gives null.
		/// </summary>
		public Task SignStringENCAsync(string str)
		{
			IntPtr retObj = CkCrypt2U_SignStringENCAsyncW(m_pObj, str);
			if (retObj == IntPtr.Zero) { return null; }
			return new Task(retObj);
		}

		/// <summary>
		/// Two strings in, bytes back through bd_outBytes. The status is dropped.
		/// </summary>
		public byte[] StringToBytes(string inStr, string charset)
		{
			IntPtr bd_outBytes = newCkByteData();
			CkCrypt2U_StringToBytesW(m_pObj, inStr, charset, bd_outBytes);
			byte[] outBytes = ckToBytes(bd_outBytes);
			disposeCkByteData(bd_outBytes);
			return outBytes;
		}

		/// <summary>
		/// Arguments are forwarded in order with no checks. Totp(s, enc, t0, tNow, 30, 6, 0, alg)
		/// reaches native code as tStep 30, numDigits 6, truncOffset 0.
		/// </summary>
		public string Totp(string secret, string secretEnc, string t0, string tNow, int tStep, int numDigits, int truncOffset, string hashAlg)
		{
			IntPtr ptr = CkCrypt2U_totpW(m_pObj, secret, secretEnc, t0, tNow, tStep, numDigits, truncOffset, hashAlg);
			return ckFromUni(ptr);
		}

		/// <summary>
		/// Two strings in, string pointer out.
		/// </summary>
		public string TrimEndingWith(string inStr, string ending)
		{
			IntPtr ptr = CkCrypt2U_trimEndingWithW(m_pObj, inStr, ending);
			return ckFromUni(ptr);
		}

		/// <summary>
		/// Non-zero means success.
		/// </summary>
		public bool UnlockComponent(string unlockCode)
		{
			return (CkCrypt2U_UnlockComponentW(m_pObj, unlockCode) != 0);
		}

		/// <summary>
		/// vault by handle, or zero when null.
		/// </summary>
		public bool UseCertVault(XmlCertVault vault)
		{
			return (CkCrypt2U_UseCertVaultW(m_pObj, (vault == null) ? IntPtr.Zero : vault.getImpl()) != 0);
		}

		/// <summary>
		/// data by handle, with the encoded signature as a string.
		/// </summary>
		public bool VerifyBdENC(BinData data, string encodedSig)
		{
			return (CkCrypt2U_VerifyBdENCW(m_pObj, (data == null) ? IntPtr.Zero : data.getImpl(), encodedSig) != 0);
		}

		/// <summary>
		/// Two sets of temporaries are built, data first, then sig. The result is captured before
		/// any is freed, and each extra buffer is freed before its own handle.
		/// </summary>
		public bool VerifyBytes(byte[] data, byte[] sig)
		{
			IntPtr bd_data = newCkByteData();
			IntPtr sk_data = ckFromBytes(data,bd_data);
			IntPtr bd_sig = newCkByteData();
			IntPtr sk_sig = ckFromBytes(sig,bd_sig);
			bool result = (CkCrypt2U_VerifyBytesW(m_pObj, bd_data, bd_sig) != 0);
			if (sk_data != IntPtr.Zero) Marshal.FreeHGlobal(sk_data);
			disposeCkByteData(bd_data);
			if (sk_sig != IntPtr.Zero) Marshal.FreeHGlobal(sk_sig);
			disposeCkByteData(bd_sig);
			return result;
		}

		/// <summary>
		/// data through temporaries and the signature as a string. The result is captured before
		/// release.
		/// </summary>
		public bool VerifyBytesENC(byte[] data, string encodedSig)
		{
			IntPtr bd_data = newCkByteData();
			IntPtr sk_data = ckFromBytes(data,bd_data);
			bool result = (CkCrypt2U_VerifyBytesENCW(m_pObj, bd_data, encodedSig) != 0);
			if (sk_data != IntPtr.Zero) Marshal.FreeHGlobal(sk_data);
			disposeCkByteData(bd_data);
			return result;
		}

		/// <summary>
		/// Two path strings. Non-zero means success.
		/// </summary>
		public bool VerifyDetachedSignature(string inFilename, string p7sFilename)
		{
			return (CkCrypt2U_VerifyDetachedSignatureW(m_pObj, inFilename, p7sFilename) != 0);
		}

		/// <summary>
		/// Same shape as VerifyDetachedSignature.
		/// </summary>
		public bool VerifyP7M(string p7mPath, string destPath)
		{
			return (CkCrypt2U_VerifyP7MW(m_pObj, p7mPath, destPath) != 0);
		}

		public bool VerifyP7S(string inFilename, string p7sFilename)
		{
			return (CkCrypt2U_VerifyP7SW(m_pObj, inFilename, p7sFilename) != 0);
		}

		/// <summary>
		/// sb by handle, with the signature as a string.
		/// </summary>
		public bool VerifySbENC(StringBuilder sb, string encodedSig)
		{
			return (CkCrypt2U_VerifySbENCW(m_pObj, (sb == null) ? IntPtr.Zero : sb.getImpl(), encodedSig) != 0);
		}

		/// <summary>
		/// Only sig needs temporaries, because str is marshalled directly.
		/// </summary>
		public bool VerifyString(string str, byte[] sig)
		{
			IntPtr bd_sig = newCkByteData();
			IntPtr sk_sig = ckFromBytes(sig,bd_sig);
			bool result = (CkCrypt2U_VerifyStringW(m_pObj, str, bd_sig) != 0);
			if (sk_sig != IntPtr.Zero) Marshal.FreeHGlobal(sk_sig);
			disposeCkByteData(bd_sig);
			return result;
		}

		/// <summary>
		/// Both arguments are strings, and non-zero means success.
		/// </summary>
		public bool VerifyStringENC(string str, string encodedSig)
		{
			return (CkCrypt2U_VerifyStringENCW(m_pObj, str, encodedSig) != 0);
		}

		/// <summary>
		/// fileData goes through temporaries. The status is captured before they are freed.
		/// </summary>
		public bool WriteFile(string filename, byte[] fileData)
		{
			IntPtr bd_fileData = newCkByteData();
			IntPtr sk_fileData = ckFromBytes(fileData,bd_fileData);
			bool result = (CkCrypt2U_WriteFileW(m_pObj, filename, bd_fileData) != 0);
			if (sk_fileData != IntPtr.Zero) Marshal.FreeHGlobal(sk_fileData);
			disposeCkByteData(bd_fileData);
			return result;
		}
		/// <summary>
		/// The out bool is marshalled as a 4-byte Win32 BOOL, so the handler's value is seen
		/// natively as 0 or 1 in an int-sized slot.
		/// </summary>
		public delegate void AbortCheck([MarshalAs(UnmanagedType.Bool)] out bool abort);

		/// <summary>
		/// pctDone arrives as a 4-byte int, and abort is returned the same way as in AbortCheck.
		/// </summary>
		public delegate void PercentDone([MarshalAs(UnmanagedType.I4)] int pctDone, [MarshalAs(UnmanagedType.Bool)] out bool abort);

		/// <summary>
		/// Both strings arrive as null-terminated UTF-16 and are converted to managed strings
		/// before the handler runs.
		/// </summary>
		public delegate void ProgressInfo([MarshalAs(UnmanagedType.LPWStr)] string name, [MarshalAs(UnmanagedType.LPWStr)] string value);

		/// <summary>
		/// The int uses default marshalling, a 4-byte integer.
		/// </summary>
		public delegate void TaskIdCompleted(int taskId);

		/// <summary>
		/// The single string arrives as null-terminated UTF-16.
		/// </summary>
		public delegate void TextData([MarshalAs(UnmanagedType.LPWStr)] string data);

	}

}
