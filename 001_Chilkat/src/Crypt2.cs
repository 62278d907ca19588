/*
 * Wraps a native cryptography object in a managed class. Each property and method forwards to a
 * P/Invoke entry point and passes the native handle in m_pObj as the first argument. Strings cross
 * the boundary as UTF-16, because every import uses CharSet.Unicode, and returned native strings
 * pass through ckFromUni. Byte arrays travel in native containers that are created with
 * newCkByteData and released with disposeCkByteData around each call. Native ints carry booleans
 * (nonzero means true), and returned handles for certificates, chains, JSON and tasks are wrapped
 * in their classes or become null when zero. The handle lives from construction until
 * disposeUnmanaged frees it once, and callback delegates are stored in fields while native code
 * may call them.
 */
using System;
using System.Runtime.InteropServices;
namespace Chilkat {

	/// <summary>
	/// Inherits from CkObject the conversion helpers used throughout (ckFromUni, newCkByteData,
	/// ckFromBytes, ckToBytes, disposeCkByteData) and the disposeUnmanaged hook that this class
	/// overrides to free its own handle.
	/// </summary>
	public class Crypt2 : CkObject
	{
		/// <summary>
		/// Handle of the native object behind this wrapper. Every native call below receives it
		/// first, and disposeUnmanaged sets it to zero after release, so a call made after disposal
		/// hands IntPtr.Zero to native code.
		/// </summary>
		private nint m_pObj;

		/// <summary>
		/// Builds the native object and returns its handle; the parameterless constructor passes 1
		/// as the int argument and takes ownership of the result.
		/// </summary>
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_Create2W(int bCallbackOwned);

		/// <summary>
		/// Native setup for a handle that did not come from Create2W; only the IntPtr constructor
		/// calls it, right after storing the handle.
		/// </summary>
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_setupReturnedObjCb(IntPtr impl);

		/// <summary>
		/// Frees the native object; disposeUnmanaged zeroes m_pObj and clears m_needDisposal before
		/// calling it, so it is reached at most once per wrapper.
		/// </summary>
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_DisposeW(IntPtr handle);

		/// <summary>
		/// Boolean properties cross the boundary as int: the getter returns an int that the
		/// property compares with zero, and the setter receives 1 or 0.
		/// </summary>
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_getAbortCurrentW(IntPtr objHandle);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_putAbortCurrentW(IntPtr objHandle, int newPropVal);

		/// <summary>
		/// Integer properties pass through unchanged in both directions; the managed side does no
		/// range check, so any int, including zero or a negative value, reaches native code as
		/// given.
		/// </summary>
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_getBCryptWorkFactorW(IntPtr objHandle);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_putBCryptWorkFactorW(IntPtr objHandle, int newPropVal);

		/// <summary>
		/// Only a getter is imported for the block size, which makes BlockSize a read-only
		/// property.
		/// </summary>
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_getBlockSizeW(IntPtr objHandle);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_getCadesEnabledW(IntPtr objHandle);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_putCadesEnabledW(IntPtr objHandle, int newPropVal);

		/// <summary>
		/// String getters return a pointer to a native UTF-16 string that the property converts
		/// with ckFromUni; the matching put function takes a managed string that the runtime
		/// marshals as UTF-16.
		/// </summary>
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_cadesSigPolicyHashW(IntPtr objHandle);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_putCadesSigPolicyHashW(IntPtr objHandle, string newPropVal);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_cadesSigPolicyIdW(IntPtr objHandle);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_putCadesSigPolicyIdW(IntPtr objHandle, string newPropVal);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_cadesSigPolicyUriW(IntPtr objHandle);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_putCadesSigPolicyUriW(IntPtr objHandle, string newPropVal);

		/// <summary>
		/// Charset has the same get/put pair shape as the other string settings; the value is
		/// stored in the native object, not in a managed field.
		/// </summary>
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_charsetW(IntPtr objHandle);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_putCharsetW(IntPtr objHandle, string newPropVal);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_cipherModeW(IntPtr objHandle);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_putCipherModeW(IntPtr objHandle, string newPropVal);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_cmsOptionsW(IntPtr objHandle);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_putCmsOptionsW(IntPtr objHandle, string newPropVal);

		/// <summary>
		/// Algorithm names such as this one are plain strings in both directions; the wrapper does
		/// not check them against any list.
		/// </summary>
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_compressionAlgorithmW(IntPtr objHandle);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_putCompressionAlgorithmW(IntPtr objHandle, string newPropVal);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_cryptAlgorithmW(IntPtr objHandle);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_putCryptAlgorithmW(IntPtr objHandle, string newPropVal);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_debugLogFilePathW(IntPtr objHandle);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_putDebugLogFilePathW(IntPtr objHandle, string newPropVal);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_encodingModeW(IntPtr objHandle);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_putEncodingModeW(IntPtr objHandle, string newPropVal);

		/// <summary>
		/// FirstChunk and LastChunk each have their own int-based get/put pair, handled like the
		/// other boolean properties.
		/// </summary>
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_getFirstChunkW(IntPtr objHandle);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_putFirstChunkW(IntPtr objHandle, int newPropVal);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_hashAlgorithmW(IntPtr objHandle);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_putHashAlgorithmW(IntPtr objHandle, string newPropVal);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_getHavalRoundsW(IntPtr objHandle);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_putHavalRoundsW(IntPtr objHandle, int newPropVal);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_getHeartbeatMsW(IntPtr objHandle);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_putHeartbeatMsW(IntPtr objHandle, int newPropVal);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_getIncludeCertChainW(IntPtr objHandle);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_putIncludeCertChainW(IntPtr objHandle, int newPropVal);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_getInitialCountW(IntPtr objHandle);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_putInitialCountW(IntPtr objHandle, int newPropVal);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_getIterationCountW(IntPtr objHandle);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_putIterationCountW(IntPtr objHandle, int newPropVal);

		/// <summary>
		/// Byte-valued properties use an out container: the managed caller creates it, native code
		/// fills it through this pointer, and the caller converts and frees it.
		/// </summary>
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_getIVW(IntPtr objHandle, IntPtr outPropVal);

		/// <summary>
		/// The setter counterpart takes a container that was loaded from the managed array before
		/// the call.
		/// </summary>
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_putIVW(IntPtr objHandle, IntPtr newPropVal);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_getKeyLengthW(IntPtr objHandle);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_putKeyLengthW(IntPtr objHandle, int newPropVal);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_getLastChunkW(IntPtr objHandle);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_putLastChunkW(IntPtr objHandle, int newPropVal);

		/// <summary>
		/// The three error readers take only the handle and return a native string; none has a put
		/// function, so the matching properties are read-only.
		/// </summary>
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_lastErrorHtmlW(IntPtr objHandle);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_lastErrorTextW(IntPtr objHandle);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_lastErrorXmlW(IntPtr objHandle);

		/// <summary>
		/// LastMethodSuccess has both get and put functions, unlike the error text readers, so the
		/// managed property can also write it.
		/// </summary>
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_getLastMethodSuccessW(IntPtr objHandle);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_putLastMethodSuccessW(IntPtr objHandle, int newPropVal);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_macAlgorithmW(IntPtr objHandle);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_putMacAlgorithmW(IntPtr objHandle, string newPropVal);

		/// <summary>
		/// Read-only count with no put function; it is used as-is by the NumSignerCerts property.
		/// </summary>
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_getNumSignerCertsW(IntPtr objHandle);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_oaepHashW(IntPtr objHandle);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_putOaepHashW(IntPtr objHandle, string newPropVal);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_oaepMgfHashW(IntPtr objHandle);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_putOaepMgfHashW(IntPtr objHandle, string newPropVal);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_getOaepPaddingW(IntPtr objHandle);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_putOaepPaddingW(IntPtr objHandle, int newPropVal);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_getPaddingSchemeW(IntPtr objHandle);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_putPaddingSchemeW(IntPtr objHandle, int newPropVal);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_pbesAlgorithmW(IntPtr objHandle);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_putPbesAlgorithmW(IntPtr objHandle, string newPropVal);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_pbesPasswordW(IntPtr objHandle);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_putPbesPasswordW(IntPtr objHandle, string newPropVal);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_pkcs7CryptAlgW(IntPtr objHandle);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_putPkcs7CryptAlgW(IntPtr objHandle, string newPropVal);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_getRc2EffectiveKeyLengthW(IntPtr objHandle);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_putRc2EffectiveKeyLengthW(IntPtr objHandle, int newPropVal);

		/// <summary>
		/// Salt and SecretKey use the same container-based get/put pair as IV.
		/// </summary>
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_getSaltW(IntPtr objHandle, IntPtr outPropVal);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_putSaltW(IntPtr objHandle, IntPtr newPropVal);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_getSecretKeyW(IntPtr objHandle, IntPtr outPropVal);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_putSecretKeyW(IntPtr objHandle, IntPtr newPropVal);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_signingAlgW(IntPtr objHandle);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_putSigningAlgW(IntPtr objHandle, string newPropVal);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_signingAttributesW(IntPtr objHandle);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_putSigningAttributesW(IntPtr objHandle, string newPropVal);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_uuFilenameW(IntPtr objHandle);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_putUuFilenameW(IntPtr objHandle, string newPropVal);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_uuModeW(IntPtr objHandle);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_putUuModeW(IntPtr objHandle, string newPropVal);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_getVerboseLoggingW(IntPtr objHandle);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_putVerboseLoggingW(IntPtr objHandle, int newPropVal);

		/// <summary>
		/// Version has a getter only and is surfaced as a read-only string property.
		/// </summary>
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_versionW(IntPtr objHandle);

		/// <summary>
		/// Takes the native handle of a certificate wrapper; the managed caller substitutes
		/// IntPtr.Zero for a null Cert, and the void return means no status comes back.
		/// </summary>
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_AddEncryptCertW(IntPtr objHandle, IntPtr cert);

		/// <summary>
		/// PFX bytes arrive in a byte container while the password goes as a UTF-16 string; the int
		/// result is the success status.
		/// </summary>
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_AddPfxSourceDataW(IntPtr objHandle, IntPtr pfxBytes, string pfxPassword);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_AddPfxSourceFileW(IntPtr objHandle, string pfxFilePath, string pfxPassword);

		/// <summary>
		/// Key unwrap and wrap take three strings and return a native string pointer; no byte
		/// containers are involved.
		/// </summary>
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_aesKeyUnwrapW(IntPtr objHandle, string kek, string wrappedKeyData, string encoding);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_aesKeyWrapW(IntPtr objHandle, string kek, string keyData, string encoding);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_bCryptHashW(IntPtr objHandle, string password);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_BCryptVerifyW(IntPtr objHandle, string password, string bcryptHash);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_bytesToStringW(IntPtr objHandle, IntPtr inData, string charset);

		/// <summary>
		/// Functions that take both an input and an output container read from the first and write
		/// to the second; the managed caller creates and frees both.
		/// </summary>
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_ByteSwap4321W(IntPtr objHandle, IntPtr data, IntPtr outData);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_CkDecryptFileW(IntPtr objHandle, string srcFile, string destFile);

		/// <summary>
		/// Async entry points return a native task handle, or zero when no task was created; the
		/// managed wrappers turn zero into null.
		/// </summary>
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_CkDecryptFileAsyncW(IntPtr objHandle, string srcFile, string destFile);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_CkEncryptFileW(IntPtr objHandle, string srcFile, string destFile);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_CkEncryptFileAsyncW(IntPtr objHandle, string srcFile, string destFile);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_ClearEncryptCertsW(IntPtr objHandle);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_CompressBytesW(IntPtr objHandle, IntPtr data, IntPtr outData);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_compressBytesENCW(IntPtr objHandle, IntPtr data);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_CompressStringW(IntPtr objHandle, string str, IntPtr outData);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_compressStringENCW(IntPtr objHandle, string str);

		/// <summary>
		/// Returns the checksum directly as a uint rather than through a status int or an output
		/// container.
		/// </summary>
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern uint CkCrypt2U_CrcBytesW(IntPtr objHandle, string crcAlg, IntPtr byteData);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern uint CkCrypt2U_CrcFileW(IntPtr objHandle, string crcAlg, string path);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_CrcFileAsyncW(IntPtr objHandle, string crcAlg, string path);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_CreateDetachedSignatureW(IntPtr objHandle, string inFilePath, string sigFilePath);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_CreateP7MW(IntPtr objHandle, string inFilename, string p7mPath);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_CreateP7MAsyncW(IntPtr objHandle, string inFilename, string p7mPath);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_CreateP7SW(IntPtr objHandle, string inFilename, string p7sPath);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_CreateP7SAsyncW(IntPtr objHandle, string inFilename, string p7sPath);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_DecodeW(IntPtr objHandle, string str, string encoding, IntPtr outData);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_decodeStringW(IntPtr objHandle, string inStr, string charset, string encoding);

		/// <summary>
		/// Works on a BinData object through its handle and returns only an int status; no output
		/// container is passed.
		/// </summary>
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_DecryptBdW(IntPtr objHandle, IntPtr bd);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_DecryptBytesW(IntPtr objHandle, IntPtr data, IntPtr outData);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_DecryptBytesENCW(IntPtr objHandle, string str, IntPtr outData);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_decryptEncodedW(IntPtr objHandle, string encodedEncryptedData);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_DecryptSbW(IntPtr objHandle, IntPtr bdIn, IntPtr sbOut);

		/// <summary>
		/// Takes the handle of a SecureString wrapper as the destination; the result goes into that
		/// object rather than into a returned string.
		/// </summary>
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_DecryptSecureENCW(IntPtr objHandle, string cipherText, IntPtr secureStr);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_DecryptStreamW(IntPtr objHandle, IntPtr strm);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_DecryptStreamAsyncW(IntPtr objHandle, IntPtr strm);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_decryptStringW(IntPtr objHandle, IntPtr data);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_decryptStringENCW(IntPtr objHandle, string str);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_encodeW(IntPtr objHandle, IntPtr byteData, string encoding);

		/// <summary>
		/// Carries littleEndian as an int, which the managed method sets to 1 or 0.
		/// </summary>
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_encodeIntW(IntPtr objHandle, int value, int numBytes, int littleEndian, string encoding);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_encodeStringW(IntPtr objHandle, string strToEncode, string charsetName, string toEncodingName);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_EncryptBdW(IntPtr objHandle, IntPtr bd);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_EncryptBytesW(IntPtr objHandle, IntPtr data, IntPtr outData);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_encryptBytesENCW(IntPtr objHandle, IntPtr data);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_encryptEncodedW(IntPtr objHandle, string str);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_EncryptSbW(IntPtr objHandle, IntPtr sbIn, IntPtr bdOut);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_encryptSecureENCW(IntPtr objHandle, IntPtr secureStr);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_EncryptStreamW(IntPtr objHandle, IntPtr strm);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_EncryptStreamAsyncW(IntPtr objHandle, IntPtr strm);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_EncryptStringW(IntPtr objHandle, string str, IntPtr outData);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_encryptStringENCW(IntPtr objHandle, string str);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_genEncodedSecretKeyW(IntPtr objHandle, string password, string encoding);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_GenerateSecretKeyW(IntPtr objHandle, string password, IntPtr outData);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_generateUuidW(IntPtr objHandle);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_genRandomBytesENCW(IntPtr objHandle, int numBytes);

		/// <summary>
		/// Returns a native object handle for a certificate, or zero; the managed method wraps a
		/// nonzero handle in a new Cert.
		/// </summary>
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_GetDecryptCertW(IntPtr objHandle);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_getEncodedAadW(IntPtr objHandle, string encoding);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_getEncodedAuthTagW(IntPtr objHandle, string encoding);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_getEncodedIVW(IntPtr objHandle, string encoding);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_getEncodedKeyW(IntPtr objHandle, string encoding);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_getEncodedSaltW(IntPtr objHandle, string encoding);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_GetLastCertW(IntPtr objHandle);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_getSignatureSigningTimeStrW(IntPtr objHandle, int index);

		/// <summary>
		/// Takes a signer index plus two object handles, one with the PKCS7 input and one
		/// StringBuilder that receives JSON, and returns an int status.
		/// </summary>
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_GetSignedAttributesW(IntPtr objHandle, int signerIndex, IntPtr pkcs7Der, IntPtr sbJson);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_GetSignerCertW(IntPtr objHandle, int index);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_GetSignerCertChainW(IntPtr objHandle, int index);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_hashBdENCW(IntPtr objHandle, IntPtr bd);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_HashBeginBytesW(IntPtr objHandle, IntPtr data);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_HashBeginStringW(IntPtr objHandle, string strData);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_HashBytesW(IntPtr objHandle, IntPtr data, IntPtr outData);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_hashBytesENCW(IntPtr objHandle, IntPtr data);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_HashFileW(IntPtr objHandle, string path, IntPtr outData);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_HashFileAsyncW(IntPtr objHandle, string path);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_hashFileENCW(IntPtr objHandle, string path);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_HashFileENCAsyncW(IntPtr objHandle, string path);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_HashFinalW(IntPtr objHandle, IntPtr outData);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_hashFinalENCW(IntPtr objHandle);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_HashMoreBytesW(IntPtr objHandle, IntPtr data);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_HashMoreStringW(IntPtr objHandle, string strData);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_HashStringW(IntPtr objHandle, string str, IntPtr outData);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_hashStringENCW(IntPtr objHandle, string str);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_HasSignatureSigningTimeW(IntPtr objHandle, int index);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_HmacBytesW(IntPtr objHandle, IntPtr inBytes, IntPtr outBytes);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_hmacBytesENCW(IntPtr objHandle, IntPtr inBytes);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_HmacStringW(IntPtr objHandle, string inText, IntPtr outBytes);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_hmacStringENCW(IntPtr objHandle, string inText);

		/// <summary>
		/// All HOTP inputs are passed as given: the secret and its encoding name, the counter as a
		/// hex string, and ints for digits and truncation offset.
		/// </summary>
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_hotpW(IntPtr objHandle, string secret, string secretEnc, string counterHex, int numDigits, int truncOffset, string hashAlg);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_InflateBytesW(IntPtr objHandle, IntPtr data, IntPtr outData);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_InflateBytesENCW(IntPtr objHandle, string str, IntPtr outData);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_inflateStringW(IntPtr objHandle, IntPtr data);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_inflateStringENCW(IntPtr objHandle, string str);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_IsUnlockedW(IntPtr objHandle);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_LastJsonDataW(IntPtr objHandle);

		/// <summary>
		/// Takes the handle of a Task wrapper; the int result is the status.
		/// </summary>
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_LoadTaskCallerW(IntPtr objHandle, IntPtr task);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_macBdENCW(IntPtr objHandle, IntPtr bd);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_MacBytesW(IntPtr objHandle, IntPtr inBytes, IntPtr outBytes);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_macBytesENCW(IntPtr objHandle, IntPtr inBytes);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_MacStringW(IntPtr objHandle, string inText, IntPtr outBytes);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_macStringENCW(IntPtr objHandle, string inText);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_mySqlAesDecryptW(IntPtr objHandle, string strEncryptedHex, string strPassword);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_mySqlAesEncryptW(IntPtr objHandle, string strData, string strPassword);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_OpaqueSignBdW(IntPtr objHandle, IntPtr bd);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_OpaqueSignBdAsyncW(IntPtr objHandle, IntPtr bd);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_OpaqueSignBytesW(IntPtr objHandle, IntPtr data, IntPtr outData);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_OpaqueSignBytesAsyncW(IntPtr objHandle, IntPtr data);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_opaqueSignBytesENCW(IntPtr objHandle, IntPtr data);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_OpaqueSignBytesENCAsyncW(IntPtr objHandle, IntPtr data);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_OpaqueSignStringW(IntPtr objHandle, string str, IntPtr outData);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_OpaqueSignStringAsyncW(IntPtr objHandle, string str);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_opaqueSignStringENCW(IntPtr objHandle, string str);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_OpaqueSignStringENCAsyncW(IntPtr objHandle, string str);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_OpaqueVerifyBdW(IntPtr objHandle, IntPtr bd);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_OpaqueVerifyBytesW(IntPtr objHandle, IntPtr p7s, IntPtr outData);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_OpaqueVerifyBytesENCW(IntPtr objHandle, string p7s, IntPtr outData);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_opaqueVerifyStringW(IntPtr objHandle, IntPtr p7s);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_opaqueVerifyStringENCW(IntPtr objHandle, string p7s);

		/// <summary>
		/// Both key derivation functions take eight arguments in the same order: password, charset,
		/// hash name, salt, iteration count, output bit length and output encoding.
		/// </summary>
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_pbkdf1W(IntPtr objHandle, string password, string charset, string hashAlg, string salt, int iterationCount, int outputKeyBitLen, string encoding);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_pbkdf2W(IntPtr objHandle, string password, string charset, string hashAlg, string salt, int iterationCount, int outputKeyBitLen, string encoding);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_pkcs7ExtractDigestW(IntPtr objHandle, int signerIndex, string pkcs7);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_RandomizeIVW(IntPtr objHandle);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_RandomizeKeyW(IntPtr objHandle);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_ReadFileW(IntPtr objHandle, string filename, IntPtr outData);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_reEncodeW(IntPtr objHandle, string encodedData, string fromEncoding, string toEncoding);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_SaveLastErrorW(IntPtr objHandle, string path);

		/// <summary>
		/// SetCSP is imported but no managed method in this class calls it.
		/// </summary>
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_SetCSPW(IntPtr objHandle, IntPtr csp);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_SetDecryptCertW(IntPtr objHandle, IntPtr cert);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_SetDecryptCert2W(IntPtr objHandle, IntPtr cert, IntPtr key);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_SetEncodedAadW(IntPtr objHandle, string aadStr, string encoding);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_SetEncodedAuthTagW(IntPtr objHandle, string authTagStr, string encoding);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_SetEncodedIVW(IntPtr objHandle, string ivStr, string encoding);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_SetEncodedKeyW(IntPtr objHandle, string keyStr, string encoding);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_SetEncodedSaltW(IntPtr objHandle, string saltStr, string encoding);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_SetEncryptCertW(IntPtr objHandle, IntPtr cert);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_SetHmacKeyBytesW(IntPtr objHandle, IntPtr keyBytes);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_SetHmacKeyEncodedW(IntPtr objHandle, string key, string encoding);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_SetHmacKeyStringW(IntPtr objHandle, string key);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_SetMacKeyBytesW(IntPtr objHandle, IntPtr keyBytes);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_SetMacKeyEncodedW(IntPtr objHandle, string key, string encoding);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_SetMacKeyStringW(IntPtr objHandle, string key);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_SetSecretKeyViaPasswordW(IntPtr objHandle, string password);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_SetSigningCertW(IntPtr objHandle, IntPtr cert);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_SetSigningCert2W(IntPtr objHandle, IntPtr cert, IntPtr privateKey);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_SetTsaHttpObjW(IntPtr objHandle, IntPtr http);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_SetVerifyCertW(IntPtr objHandle, IntPtr cert);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_signBdENCW(IntPtr objHandle, IntPtr dataToSign);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_SignBdENCAsyncW(IntPtr objHandle, IntPtr dataToSign);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_SignBytesW(IntPtr objHandle, IntPtr data, IntPtr outData);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_SignBytesAsyncW(IntPtr objHandle, IntPtr data);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_signBytesENCW(IntPtr objHandle, IntPtr data);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_SignBytesENCAsyncW(IntPtr objHandle, IntPtr data);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_signSbENCW(IntPtr objHandle, IntPtr sb);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_SignSbENCAsyncW(IntPtr objHandle, IntPtr sb);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_SignStringW(IntPtr objHandle, string str, IntPtr outData);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_SignStringAsyncW(IntPtr objHandle, string str);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_signStringENCW(IntPtr objHandle, string str);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_SignStringENCAsyncW(IntPtr objHandle, string str);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_StringToBytesW(IntPtr objHandle, string inStr, string charset, IntPtr outData);

		/// <summary>
		/// TOTP takes the start time and current time as strings and the step, digit count and
		/// truncation offset as ints.
		/// </summary>
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_totpW(IntPtr objHandle, string secret, string secretEnc, string t0, string tNow, int tStep, int numDigits, int truncOffset, string hashAlg);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCrypt2U_trimEndingWithW(IntPtr objHandle, string inStr, string ending);

		/// <summary>
		/// Takes the unlock string and returns an int status that UnlockComponent maps to bool.
		/// </summary>
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_UnlockComponentW(IntPtr objHandle, string unlockCode);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_UseCertVaultW(IntPtr objHandle, IntPtr vault);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_VerifyBdENCW(IntPtr objHandle, IntPtr data, string encodedSig);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_VerifyBytesW(IntPtr objHandle, IntPtr data, IntPtr sig);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_VerifyBytesENCW(IntPtr objHandle, IntPtr data, string encodedSig);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_VerifyDetachedSignatureW(IntPtr objHandle, string inFilename, string p7sFilename);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_VerifyP7MW(IntPtr objHandle, string p7mPath, string destPath);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_VerifyP7SW(IntPtr objHandle, string inFilename, string p7sFilename);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_VerifySbENCW(IntPtr objHandle, IntPtr sb, string encodedSig);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_VerifyStringW(IntPtr objHandle, string str, IntPtr sig);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_VerifyStringENCW(IntPtr objHandle, string str, string encodedSig);

		/// <summary>
		/// Writes a file from a byte container; the managed caller frees the container after the
		/// call returns.
		/// </summary>
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_WriteFileW(IntPtr objHandle, string filename, IntPtr fileData);


		/// <summary>
		/// True while this wrapper still has to free m_pObj. Both constructors set it, and
		/// disposeUnmanaged clears it before releasing, so a second call does nothing.
		/// </summary>
		private bool m_needDisposal = false;
		/// <summary>
		/// Holds the most recent AbortCheck delegate handed to native code; each set call
		/// overwrites it, so this class stops referencing the previous delegate.
		/// </summary>
		private Crypt2.AbortCheck m_abortCheckCb;
		/// <summary>
		/// Holds the most recent PercentDone delegate under the same rule as m_abortCheckCb.
		/// </summary>
		private Crypt2.PercentDone m_percentDoneCb;
		/// <summary>
		/// Holds the most recent ProgressInfo delegate under the same rule as m_abortCheckCb.
		/// </summary>
		private Crypt2.ProgressInfo m_progressInfoCb;
		/// <summary>
		/// Holds the most recent TaskIdCompleted delegate under the same rule as m_abortCheckCb.
		/// </summary>
		private Crypt2.TaskIdCompleted m_taskIdCompletedCb;
		/// <summary>
		/// Holds the most recent TextData delegate under the same rule as m_abortCheckCb.
		/// </summary>
		private Crypt2.TextData m_textDataCb;


		// Constructor
		public Crypt2()
		{
		    // Passes 1 to the native creator and owns the resulting handle, so the flag below
		    // makes disposeUnmanaged or the finalizer free it.
		    m_pObj = CkCrypt2U_Create2W(1);
			m_needDisposal = true;
		}

		// Constructor
		public Crypt2(IntPtr pObj)
		{
			// Adopts a handle produced by another native call; from here on this wrapper owns its
			// release, exactly as if it had created it.
			m_pObj = pObj;
			m_needDisposal = true;
		    // Only this constructor runs the native setup, and it does so after m_pObj is stored;
		    // handles from Create2W do not go through it.
		    CkCrypt2U_setupReturnedObjCb(m_pObj);
		}

		/// <summary>
		/// Returns the raw handle so other wrappers can pass this object into their own native
		/// calls, the same way this class calls getImpl on Cert, BinData and the others. After
		/// disposal it returns zero.
		/// </summary>
		public nint getImpl() {
			return m_pObj;
		}


		/// <summary>
		/// Frees the native object at most once. The flag check, the field reset and the release
		/// are done in that order, so repeated calls, such as an explicit dispose followed by
		/// finalization, release the handle only once.
		/// </summary>
		protected override void disposeUnmanaged()
		{
			if (m_needDisposal) {
				// Cleared first, so that any later call to this method skips the release block.
				m_needDisposal = false;
				// Keeps the handle in a local so that the field can be zeroed before the native
				// release runs.
				IntPtr h = m_pObj;
				// Zeroing the field before DisposeW means no later call on this wrapper can reach
				// the freed object through m_pObj.
				m_pObj = IntPtr.Zero;
				CkCrypt2U_DisposeW(h);
			}
		}


		// Destructor
		~Crypt2()
		{
			// Frees the native object when the wrapper is collected without having been disposed.
			// If it was already disposed, m_needDisposal is false and this call does nothing.
			disposeUnmanaged();
		}


	/// <summary>
	/// Passes the delegate to native code and keeps it in a field so that it stays reachable
	/// while native code may invoke it. The same applies to every setter in this group.
	/// </summary>
	public void setAbortCheckCb(Crypt2.AbortCheck callbackObj) {
		// The field is assigned before native registration, so the delegate is already referenced
		// by this object when native code receives a pointer to it.
		m_abortCheckCb = callbackObj;
		// Registers with the handle current at the time of the call; after disposal m_pObj is
		// zero, and that zero is what native code receives.
		CkCrypt2U_setFnAbortCheckW(m_pObj, callbackObj);
	}

	public void setPercentDoneCb(Crypt2.PercentDone callbackObj) {
		m_percentDoneCb = callbackObj;
		CkCrypt2U_setFnPercentDoneW(m_pObj, callbackObj);
	}

	public void setProgressInfoCb(Crypt2.ProgressInfo callbackObj) {
		m_progressInfoCb = callbackObj;
		CkCrypt2U_setFnProgressInfoW(m_pObj, callbackObj);
	}

	public void setTaskIdCompletedCb(Crypt2.TaskIdCompleted callbackObj) {
		m_taskIdCompletedCb = callbackObj;
		CkCrypt2U_setFnTaskIdCompletedW(m_pObj, callbackObj);
	}

	public void setTextDataCb(Crypt2.TextData callbackObj) {
		m_textDataCb = callbackObj;
		CkCrypt2U_setFnTextDataW(m_pObj, callbackObj);
	}


	/// <summary>
	/// The out flag is marshalled as a 4-byte Win32 BOOL. Because it is an out parameter, C#
	/// requires every handler to assign abort before it returns.
	/// </summary>
	public delegate void AbortCheck(
		[MarshalAs(UnmanagedType.Bool)] out bool abort);

	/// <summary>
	/// Receives a 32-bit int marshalled as I4, together with the same out BOOL flag as AbortCheck,
	/// which the handler must also assign.
	/// </summary>
	public delegate void PercentDone(
		[MarshalAs(UnmanagedType.I4)] int pctDone,
		[MarshalAs(UnmanagedType.Bool)] out bool abort);

	/// <summary>
	/// Both arguments arrive as null-terminated UTF-16 pointers (LPWStr), and the runtime turns
	/// them into managed strings for the handler.
	/// </summary>
	public delegate void ProgressInfo(
		[MarshalAs(UnmanagedType.LPWStr)] string name,
		[MarshalAs(UnmanagedType.LPWStr)] string value);

	/// <summary>
	/// Receives a single int task id with default int marshalling.
	/// </summary>
	public delegate void TaskIdCompleted(
		int taskId);

	/// <summary>
	/// Receives one UTF-16 string per call, converted from an LPWStr pointer.
	/// </summary>
	public delegate void TextData(
		[MarshalAs(UnmanagedType.LPWStr)] string data);


	// AbortCurrent property
	public bool AbortCurrent {
		// Any nonzero native value reads as true, so 1 and -1 both give true; only zero gives
		// false.
		get { return (CkCrypt2U_getAbortCurrentW(m_pObj) != 0); }
		// Writes exactly 1 for true and 0 for false, whatever nonzero value the getter may later
		// report.
		set { CkCrypt2U_putAbortCurrentW(m_pObj,value ? 1 : 0); }
	}


	// BCryptWorkFactor property
	public int BCryptWorkFactor {
		// The work factor is read from the native object on every access; no copy is cached in a
		// managed field.
		get { return CkCrypt2U_getBCryptWorkFactorW(m_pObj); }
		// Sent unchecked; a value outside the range the native side accepts is not caught here.
		set { CkCrypt2U_putBCryptWorkFactorW(m_pObj,value); }
	}


	// BlockSize property
	public int BlockSize {
		// Read-only: there is no setter because no put function is imported for the block size.
		get { return CkCrypt2U_getBlockSizeW(m_pObj); }
	}


	// CadesEnabled property
	public bool CadesEnabled {
		// Reads the flag from the native object each time, using the same nonzero test as the
		// other boolean properties.
		get { return (CkCrypt2U_getCadesEnabledW(m_pObj) != 0); }
		set { CkCrypt2U_putCadesEnabledW(m_pObj,value ? 1 : 0); }
	}

	public string CadesSigPolicyHash {
		// The returned native pointer goes to ckFromUni in the same expression; the string is not
		// kept anywhere on the managed side.
		get { return ckFromUni(CkCrypt2U_cadesSigPolicyHashW(m_pObj)); }
		// A null value is passed through to native code as a null pointer by the default string
		// marshalling.
		set { CkCrypt2U_putCadesSigPolicyHashW(m_pObj,value); }
	}

	public string CadesSigPolicyId {
		get { return ckFromUni(CkCrypt2U_cadesSigPolicyIdW(m_pObj)); }
		set { CkCrypt2U_putCadesSigPolicyIdW(m_pObj,value); }
	}

	public string CadesSigPolicyUri {
		get { return ckFromUni(CkCrypt2U_cadesSigPolicyUriW(m_pObj)); }
		set { CkCrypt2U_putCadesSigPolicyUriW(m_pObj,value); }
	}

	public string Charset {
		get { return ckFromUni(CkCrypt2U_charsetW(m_pObj)); }
		// The charset name is stored natively and read back through ckFromUni; the wrapper does
		// not check it against any list.
		set { CkCrypt2U_putCharsetW(m_pObj,value); }
	}

	public string CipherMode {
		get { return ckFromUni(CkCrypt2U_cipherModeW(m_pObj)); }
		// Cipher mode is sent and read back as free text with no managed validation.
		set { CkCrypt2U_putCipherModeW(m_pObj,value); }
	}

	public string CmsOptions {
		get { return ckFromUni(CkCrypt2U_cmsOptionsW(m_pObj)); }
		set { CkCrypt2U_putCmsOptionsW(m_pObj,value); }
	}

	public string CompressionAlgorithm {
		get { return ckFromUni(CkCrypt2U_compressionAlgorithmW(m_pObj)); }
		// The compression algorithm name is sent to native code as given.
		set { CkCrypt2U_putCompressionAlgorithmW(m_pObj,value); }
	}

	public string CryptAlgorithm {
		get { return ckFromUni(CkCrypt2U_cryptAlgorithmW(m_pObj)); }
		// Reading this after a set returns whatever native code stored, which is not guaranteed to
		// be the exact string that was passed in.
		set { CkCrypt2U_putCryptAlgorithmW(m_pObj,value); }
	}

	public string DebugLogFilePath {
		get { return ckFromUni(CkCrypt2U_debugLogFilePathW(m_pObj)); }
		// The path is a plain string; the managed side does not open or check the file.
		set { CkCrypt2U_putDebugLogFilePathW(m_pObj,value); }
	}

	public string EncodingMode {
		get { return ckFromUni(CkCrypt2U_encodingModeW(m_pObj)); }
		// The encoding mode is held by the native object and changed only through this setter.
		set { CkCrypt2U_putEncodingModeW(m_pObj,value); }
	}


	// FirstChunk property
	public bool FirstChunk {
		// The native flag is read on every access, following the same int-to-bool rule as
		// AbortCurrent.
		get { return (CkCrypt2U_getFirstChunkW(m_pObj) != 0); }
		// Maps true to 1 and false to 0 before the native put.
		set { CkCrypt2U_putFirstChunkW(m_pObj,value ? 1 : 0); }
	}

	public string HashAlgorithm {
		get { return ckFromUni(CkCrypt2U_hashAlgorithmW(m_pObj)); }
		set { CkCrypt2U_putHashAlgorithmW(m_pObj,value); }
	}


	// HavalRounds property
	public int HavalRounds {
		// Round counts pass through unchanged; for example, setting 5 sends the int 5 to native
		// code with no check.
		get { return CkCrypt2U_getHavalRoundsW(m_pObj); }
		set { CkCrypt2U_putHavalRoundsW(m_pObj,value); }
	}


	// HeartbeatMs property
	public int HeartbeatMs {
		get { return CkCrypt2U_getHeartbeatMsW(m_pObj); }
		// Milliseconds are passed as an int with no managed range check; zero and negative values
		// reach native code as given.
		set { CkCrypt2U_putHeartbeatMsW(m_pObj,value); }
	}


	// IncludeCertChain property
	public bool IncludeCertChain {
		get { return (CkCrypt2U_getIncludeCertChainW(m_pObj) != 0); }
		// Stored as native 1 or 0 and read back with the nonzero test.
		set { CkCrypt2U_putIncludeCertChainW(m_pObj,value ? 1 : 0); }
	}


	// InitialCount property
	public int InitialCount {
		get { return CkCrypt2U_getInitialCountW(m_pObj); }
		// The initial count is a plain int stored natively.
		set { CkCrypt2U_putInitialCountW(m_pObj,value); }
	}


	// IterationCount property
	public int IterationCount {
		get { return CkCrypt2U_getIterationCountW(m_pObj); }
		// The iteration count is not checked on the managed side; for example, setting 0 sends 0.
		set { CkCrypt2U_putIterationCountW(m_pObj,value); }
	}

	public byte[] IV {
		get {
			// Creates an empty native container for the getter to fill.
			IntPtr byteData = newCkByteData();
			// Native code writes the current IV into the container.
			CkCrypt2U_getIVW(m_pObj,byteData);
			// The bytes are taken out into a managed array before the container is freed on the
			// next line, because disposeCkByteData releases the source.
			byte[] ckstr_retval = ckToBytes(byteData);
			// Frees the container on every path; nothing in this getter can return before this
			// line.
			disposeCkByteData(byteData);
			return ckstr_retval;
		}
		set {
			// The setter needs its own container, which is loaded from value.
			IntPtr byteData = newCkByteData();
			// ckFromBytes loads value into the container and returns an unmanaged buffer pointer,
			// or IntPtr.Zero, which this setter must free after the native call.
			IntPtr impl_newPropVal = ckFromBytes(value,byteData);
			// The native put reads the container while the buffer from ckFromBytes is still
			// allocated.
			CkCrypt2U_putIVW(m_pObj,byteData);
			// Freed with Marshal.FreeHGlobal only after the native call has returned, and skipped
			// when ckFromBytes returned IntPtr.Zero.
			if (impl_newPropVal != IntPtr.Zero) { System.Runtime.InteropServices.Marshal.FreeHGlobal(impl_newPropVal); }
			// The container is released last, after the buffer it was loaded from.
			disposeCkByteData(byteData);
		}
	}


	// KeyLength property
	public int KeyLength {
		// The key length is a plain int stored in the native object.
		get { return CkCrypt2U_getKeyLengthW(m_pObj); }
		// Sent unchecked; for example, 256 goes to native code as 256.
		set { CkCrypt2U_putKeyLengthW(m_pObj,value); }
	}


	// LastChunk property
	public bool LastChunk {
		// Read with the same nonzero test as FirstChunk, but from a separate native flag.
		get { return (CkCrypt2U_getLastChunkW(m_pObj) != 0); }
		// Written as 1 or 0, independent of FirstChunk.
		set { CkCrypt2U_putLastChunkW(m_pObj,value ? 1 : 0); }
	}

	public string LastErrorHtml {
		// Each read calls native code again and converts a fresh pointer, so two reads may differ
		// if other calls happen in between.
		get { return ckFromUni(CkCrypt2U_lastErrorHtmlW(m_pObj)); }
	}

	public string LastErrorText {
		// Same single-call conversion as LastErrorHtml, with no caching.
		get { return ckFromUni(CkCrypt2U_lastErrorTextW(m_pObj)); }
	}

	public string LastErrorXml {
		// Same single-call conversion as LastErrorHtml, with no caching.
		get { return ckFromUni(CkCrypt2U_lastErrorXmlW(m_pObj)); }
	}


	// LastMethodSuccess property
	public bool LastMethodSuccess {
		// Reads the native flag with the nonzero test.
		get { return (CkCrypt2U_getLastMethodSuccessW(m_pObj) != 0); }
		// Writable, unlike the error text properties, because a put function is imported.
		set { CkCrypt2U_putLastMethodSuccessW(m_pObj,value ? 1 : 0); }
	}

	public string MacAlgorithm {
		get { return ckFromUni(CkCrypt2U_macAlgorithmW(m_pObj)); }
		// The MAC algorithm name is stored natively with no managed validation.
		set { CkCrypt2U_putMacAlgorithmW(m_pObj,value); }
	}


	// NumSignerCerts property
	public int NumSignerCerts {
		// Read-only count from native code; there is no setter.
		get { return CkCrypt2U_getNumSignerCertsW(m_pObj); }
	}

	public string OaepHash {
		get { return ckFromUni(CkCrypt2U_oaepHashW(m_pObj)); }
		// The OAEP hash name is passed through as text.
		set { CkCrypt2U_putOaepHashW(m_pObj,value); }
	}

	public string OaepMgfHash {
		get { return ckFromUni(CkCrypt2U_oaepMgfHashW(m_pObj)); }
		// Stored separately from OaepHash, so setting one does not change the other on the managed
		// side.
		set { CkCrypt2U_putOaepMgfHashW(m_pObj,value); }
	}


	// OaepPadding property
	public bool OaepPadding {
		// Nonzero from native code reads as true.
		get { return (CkCrypt2U_getOaepPaddingW(m_pObj) != 0); }
		// Writes 1 or 0.
		set { CkCrypt2U_putOaepPaddingW(m_pObj,value ? 1 : 0); }
	}


	// PaddingScheme property
	public int PaddingScheme {
		// The padding scheme is an int code passed through unchanged; this class defines no named
		// constants for it.
		get { return CkCrypt2U_getPaddingSchemeW(m_pObj); }
		// Any int is accepted here; for example, 3 is sent as 3.
		set { CkCrypt2U_putPaddingSchemeW(m_pObj,value); }
	}

	public string PbesAlgorithm {
		get { return ckFromUni(CkCrypt2U_pbesAlgorithmW(m_pObj)); }
		// The PBES algorithm name is sent as given.
		set { CkCrypt2U_putPbesAlgorithmW(m_pObj,value); }
	}

	public string PbesPassword {
		// The password comes back through ckFromUni as an ordinary managed string.
		get { return ckFromUni(CkCrypt2U_pbesPasswordW(m_pObj)); }
		// Sent to native code as a UTF-16 string by default marshalling.
		set { CkCrypt2U_putPbesPasswordW(m_pObj,value); }
	}

	public string Pkcs7CryptAlg {
		get { return ckFromUni(CkCrypt2U_pkcs7CryptAlgW(m_pObj)); }
		// The algorithm name is stored natively and read back as text.
		set { CkCrypt2U_putPkcs7CryptAlgW(m_pObj,value); }
	}


	// Rc2EffectiveKeyLength property
	public int Rc2EffectiveKeyLength {
		// Plain int in both directions.
		get { return CkCrypt2U_getRc2EffectiveKeyLengthW(m_pObj); }
		// Passed without checking; for example, 40 is sent as 40.
		set { CkCrypt2U_putRc2EffectiveKeyLengthW(m_pObj,value); }
	}

	public byte[] Salt {
		// Same container round trip as the IV getter: fill, convert, free.
		get {
			IntPtr byteData = newCkByteData();
			// Native code writes the salt into the caller's container.
			CkCrypt2U_getSaltW(m_pObj,byteData);
			// Converted before the container is freed on the next line.
			byte[] ckstr_retval = ckToBytes(byteData);
			disposeCkByteData(byteData);
			return ckstr_retval;
		}
		// Same load, call, free order as the IV setter.
		set {
			IntPtr byteData = newCkByteData();
			// The returned buffer pointer must be freed by this setter after the call.
			IntPtr impl_newPropVal = ckFromBytes(value,byteData);
			CkCrypt2U_putSaltW(m_pObj,byteData);
			// Released only when nonzero, and only after the put has returned.
			if (impl_newPropVal != IntPtr.Zero) { System.Runtime.InteropServices.Marshal.FreeHGlobal(impl_newPropVal); }
			disposeCkByteData(byteData);
		}
	}

	public byte[] SecretKey {
		// Same container round trip as IV and Salt, applied to the secret key.
		get {
			IntPtr byteData = newCkByteData();
			// Native code writes the key bytes into the container.
			CkCrypt2U_getSecretKeyW(m_pObj,byteData);
			// Converted into a managed array before the container is released.
			byte[] ckstr_retval = ckToBytes(byteData);
			disposeCkByteData(byteData);
			return ckstr_retval;
		}
		// Same load, call, free order as the IV setter.
		set {
			IntPtr byteData = newCkByteData();
			// The pointer returned here is freed after the native put.
			IntPtr impl_newPropVal = ckFromBytes(value,byteData);
			CkCrypt2U_putSecretKeyW(m_pObj,byteData);
			// Freed only when ckFromBytes returned a nonzero pointer.
			if (impl_newPropVal != IntPtr.Zero) { System.Runtime.InteropServices.Marshal.FreeHGlobal(impl_newPropVal); }
			disposeCkByteData(byteData);
		}
	}

	public string SigningAlg {
		// The signing algorithm name is a free string stored natively.
		get { return ckFromUni(CkCrypt2U_signingAlgW(m_pObj)); }
		set { CkCrypt2U_putSigningAlgW(m_pObj,value); }
	}

	public string SigningAttributes {
		get { return ckFromUni(CkCrypt2U_signingAttributesW(m_pObj)); }
		// The attributes text is passed through in both directions as given.
		set { CkCrypt2U_putSigningAttributesW(m_pObj,value); }
	}

	public string UuFilename {
		get { return ckFromUni(CkCrypt2U_uuFilenameW(m_pObj)); }
		// The file name is a plain string; no file is touched by the wrapper.
		set { CkCrypt2U_putUuFilenameW(m_pObj,value); }
	}

	public string UuMode {
		get { return ckFromUni(CkCrypt2U_uuModeW(m_pObj)); }
		// The mode string is stored natively.
		set { CkCrypt2U_putUuModeW(m_pObj,value); }
	}


	// VerboseLogging property
	public bool VerboseLogging {
		// Reads the native flag with the nonzero test.
		get { return (CkCrypt2U_getVerboseLoggingW(m_pObj) != 0); }
		// Writes 1 or 0.
		set { CkCrypt2U_putVerboseLoggingW(m_pObj,value ? 1 : 0); }
	}


	// Version property
	public string Version {
		// Read-only string; each access asks native code and converts the result.
		get { return ckFromUni(CkCrypt2U_versionW(m_pObj)); }
	}

	// method AddEncryptCert
	public void AddEncryptCert(Cert cert)
	{
		// A null cert becomes IntPtr.Zero instead of throwing; the native function returns
		// nothing, so this method cannot report success.
		CkCrypt2U_AddEncryptCertW(m_pObj,(cert == null) ? IntPtr.Zero : cert.getImpl());
	}

	// method AddPfxSourceData
	public bool AddPfxSourceData(byte[] pfxBytes, string pfxPassword)
	{
		// One container carries the PFX bytes into native code.
		IntPtr byteData = newCkByteData();
		// Loads the bytes and receives a buffer pointer to free after the call.
		IntPtr impl_pfxBytes = ckFromBytes(pfxBytes,byteData);
		// The native status int is checked only after the buffers have been released below.
		int methodResult = CkCrypt2U_AddPfxSourceDataW(m_pObj,byteData,pfxPassword);
		// Freed after the native call returns, and only when nonzero.
		if (impl_pfxBytes != IntPtr.Zero) { System.Runtime.InteropServices.Marshal.FreeHGlobal(impl_pfxBytes); }
		// The container is released before the result is returned.
		disposeCkByteData(byteData);
		// Nonzero becomes true; for example, a native 1 returns true and 0 returns false.
		return (methodResult != 0);
	}

	// method AddPfxSourceFile
	public bool AddPfxSourceFile(string pfxFilePath, string pfxPassword)
	{
		// Both path and password go as UTF-16 strings; the file is read by native code, not here.
		int methodResult = CkCrypt2U_AddPfxSourceFileW(m_pObj,pfxFilePath,pfxPassword);
		return (methodResult != 0);
	}

	// method AesKeyUnwrap
	public string AesKeyUnwrap(string kek, string wrappedKeyData, string encoding)
	{
		// The three strings are passed unchanged and the result pointer goes through ckFromUni.
		IntPtr retStr = CkCrypt2U_aesKeyUnwrapW(m_pObj,kek,wrappedKeyData,encoding);
		return ckFromUni(retStr);
	}

	// method AesKeyWrap
	public string AesKeyWrap(string kek, string keyData, string encoding)
	{
		// Mirrors AesKeyUnwrap, with the same argument order and string conversion.
		IntPtr retStr = CkCrypt2U_aesKeyWrapW(m_pObj,kek,keyData,encoding);
		return ckFromUni(retStr);
	}

	// method BCryptHash
	public string BCryptHash(string password)
	{
		// The password is sent as UTF-16 and the hash returns as a managed string.
		IntPtr retStr = CkCrypt2U_bCryptHashW(m_pObj,password);
		return ckFromUni(retStr);
	}

	// method BCryptVerify
	public bool BCryptVerify(string password, string bcryptHash)
	{
		// True when native code returns nonzero for this password and hash pair.
		int methodResult = CkCrypt2U_BCryptVerifyW(m_pObj,password,bcryptHash);
		return (methodResult != 0);
	}

	// method BytesToString
	public string BytesToString(byte[] inData, string charset)
	{
		// Input container for the bytes to be decoded.
		IntPtr byteData = newCkByteData();
		// The buffer pointer from ckFromBytes is freed after the call.
		IntPtr impl_inData = ckFromBytes(inData,byteData);
		// The result pointer is kept while the input buffers are freed and converted only at the
		// end, so the returned string must not depend on the input container.
		IntPtr retStr = CkCrypt2U_bytesToStringW(m_pObj,byteData,charset);
		// Freed only when nonzero.
		if (impl_inData != IntPtr.Zero) { System.Runtime.InteropServices.Marshal.FreeHGlobal(impl_inData); }
		disposeCkByteData(byteData);
		// Conversion happens after both input resources have been released.
		return ckFromUni(retStr);
	}

	// method ByteSwap4321
	public byte[] ByteSwap4321(byte[] data)
	{
		// The output container is created first and the input container second; the input is freed
		// before the output is read.
		IntPtr byteData_retVal = newCkByteData();
		IntPtr byteData_data = newCkByteData();
		// Loads data and returns a buffer pointer to free after the call.
		IntPtr impl_data = ckFromBytes(data,byteData_data);
		// The int status is discarded; the method returns whatever the output container holds.
		CkCrypt2U_ByteSwap4321W(m_pObj,byteData_data,byteData_retVal);
		// Input buffer released after the native call.
		if (impl_data != IntPtr.Zero) { System.Runtime.InteropServices.Marshal.FreeHGlobal(impl_data); }
		disposeCkByteData(byteData_data);
		// The output bytes are copied out before the output container is freed.
		byte[] ckstr_retVal = ckToBytes(byteData_retVal);
		disposeCkByteData(byteData_retVal);
		return ckstr_retVal;
	}

	// method CkDecryptFile
	public bool CkDecryptFile(string srcFile, string destFile)
	{
		// Both paths go to native code as given, and nonzero status becomes true.
		int methodResult = CkCrypt2U_CkDecryptFileW(m_pObj,srcFile,destFile);
		return (methodResult != 0);
	}

	// method CkDecryptFileAsync
	public Task CkDecryptFileAsync(string srcFile, string destFile)
	{
		// Asks native code for a task handle that will decrypt the file.
		IntPtr returnedTask = CkCrypt2U_CkDecryptFileAsyncW(m_pObj,srcFile,destFile);
		// A zero handle means no task was created, and the caller gets null instead of a Task.
		if (returnedTask == IntPtr.Zero) {
		    return null;
		}
		// Task here is built from a native handle, so it is the Task type in this namespace, not
		// System.Threading.Tasks.Task, which is not imported.
		return new Task(returnedTask);
	}

	// method CkEncryptFile
	public bool CkEncryptFile(string srcFile, string destFile)
	{
		// Same shape as CkDecryptFile, in the encrypting direction.
		int methodResult = CkCrypt2U_CkEncryptFileW(m_pObj,srcFile,destFile);
		return (methodResult != 0);
	}

	// method CkEncryptFileAsync
	public Task CkEncryptFileAsync(string srcFile, string destFile)
	{
		// Same null-on-zero rule as CkDecryptFileAsync.
		IntPtr returnedTask = CkCrypt2U_CkEncryptFileAsyncW(m_pObj,srcFile,destFile);
		if (returnedTask == IntPtr.Zero) {
		    return null;
		}
		return new Task(returnedTask);
	}

	// method ClearEncryptCerts
	public void ClearEncryptCerts()
	{
		// Takes no arguments and returns nothing, so the caller receives no status from this call.
		CkCrypt2U_ClearEncryptCertsW(m_pObj);
	}

	// method CompressBytes
	public byte[] CompressBytes(byte[] data)
	{
		// Two containers again: output first, input second.
		IntPtr byteData_outData = newCkByteData();
		IntPtr byteData_data = newCkByteData();
		// The buffer from ckFromBytes stays allocated until after the native call.
		IntPtr impl_data = ckFromBytes(data,byteData_data);
		// methodResult is stored but not used; the caller receives only the output bytes.
		int methodResult = CkCrypt2U_CompressBytesW(m_pObj,byteData_data,byteData_outData);
		if (impl_data != IntPtr.Zero) { System.Runtime.InteropServices.Marshal.FreeHGlobal(impl_data); }
		disposeCkByteData(byteData_data);
		// Read out before the output container is released.
		byte[] ckstr_outData = ckToBytes(byteData_outData);
		disposeCkByteData(byteData_outData);
		return ckstr_outData;
	}

	// method CompressBytesENC
	public string CompressBytesENC(byte[] data)
	{
		// A single input container; the result comes back as a native string.
		IntPtr byteData_data = newCkByteData();
		IntPtr impl_data = ckFromBytes(data,byteData_data);
		// The string pointer is converted only after the input resources are freed.
		IntPtr retStr = CkCrypt2U_compressBytesENCW(m_pObj,byteData_data);
		if (impl_data != IntPtr.Zero) { System.Runtime.InteropServices.Marshal.FreeHGlobal(impl_data); }
		disposeCkByteData(byteData_data);
		// Returns the converted native string after cleanup.
		return ckFromUni(retStr);
	}

	// method CompressString
	public byte[] CompressString(string str)
	{
		// The string is passed directly as UTF-16; only the output needs a container.
		IntPtr byteData_outData = newCkByteData();
		// The status is captured but not returned.
		int methodResult = CkCrypt2U_CompressStringW(m_pObj,str,byteData_outData);
		byte[] ckstr_outData = ckToBytes(byteData_outData);
		disposeCkByteData(byteData_outData);
		return ckstr_outData;
	}

	// method CompressStringENC
	public string CompressStringENC(string str)
	{
		// String in, native string out, with no containers.
		IntPtr retStr = CkCrypt2U_compressStringENCW(m_pObj,str);
		return ckFromUni(retStr);
	}

	// method CrcBytes
	public uint CrcBytes(string crcAlg, byte[] byteData)
	{
		// Container for the bytes to checksum.
		IntPtr byteData_byteData = newCkByteData();
		IntPtr impl_byteData = ckFromBytes(byteData,byteData_byteData);
		// The uint result is held in a local while the input buffers are freed.
		uint methodResult = CkCrypt2U_CrcBytesW(m_pObj,crcAlg,byteData_byteData);
		if (impl_byteData != IntPtr.Zero) { System.Runtime.InteropServices.Marshal.FreeHGlobal(impl_byteData); }
		disposeCkByteData(byteData_byteData);
		// Returned as the raw uint, so a 32-bit value such as 0xFFFFFFFF comes back as 4294967295.
		return methodResult;
	}

	// method CrcFile
	public uint CrcFile(string crcAlg, string path)
	{
		// The file is named by path and read natively; the uint is returned as is.
		uint methodResult = CkCrypt2U_CrcFileW(m_pObj,crcAlg,path);
		return methodResult;
	}

	// method CrcFileAsync
	public Task CrcFileAsync(string crcAlg, string path)
	{
		// Zero from native code becomes null, and any other value is wrapped in a Task.
		IntPtr returnedTask = CkCrypt2U_CrcFileAsyncW(m_pObj,crcAlg,path);
		if (returnedTask == IntPtr.Zero) {
		    return null;
		}
		return new Task(returnedTask);
	}

	// method CreateDetachedSignature
	public bool CreateDetachedSignature(string inFilePath, string sigFilePath)
	{
		// Input and signature paths are passed through as given, and the status maps to bool.
		int methodResult = CkCrypt2U_CreateDetachedSignatureW(m_pObj,inFilePath,sigFilePath);
		return (methodResult != 0);
	}

	// method CreateP7M
	public bool CreateP7M(string inFilename, string p7mPath)
	{
		// Paths are passed as given; nonzero status becomes true.
		int methodResult = CkCrypt2U_CreateP7MW(m_pObj,inFilename,p7mPath);
		return (methodResult != 0);
	}

	// method CreateP7MAsync
	public Task CreateP7MAsync(string inFilename, string p7mPath)
	{
		// Same null-on-zero task wrapping as the other async methods.
		IntPtr returnedTask = CkCrypt2U_CreateP7MAsyncW(m_pObj,inFilename,p7mPath);
		if (returnedTask == IntPtr.Zero) {
		    return null;
		}
		return new Task(returnedTask);
	}

	// method CreateP7S
	public bool CreateP7S(string inFilename, string p7sPath)
	{
		// Paths are passed as given; nonzero status becomes true.
		int methodResult = CkCrypt2U_CreateP7SW(m_pObj,inFilename,p7sPath);
		return (methodResult != 0);
	}

	// method CreateP7SAsync
	public Task CreateP7SAsync(string inFilename, string p7sPath)
	{
		// Same null-on-zero task wrapping as the other async methods.
		IntPtr returnedTask = CkCrypt2U_CreateP7SAsyncW(m_pObj,inFilename,p7sPath);
		if (returnedTask == IntPtr.Zero) {
		    return null;
		}
		return new Task(returnedTask);
	}

	// method Decode
	public byte[] Decode(string str, string encoding)
	{
		// Only an output container is needed because the input is a string.
		IntPtr byteData_outData = newCkByteData();
		// The status is kept in a local but not consulted.
		int methodResult = CkCrypt2U_DecodeW(m_pObj,str,encoding,byteData_outData);
		byte[] ckstr_outData = ckToBytes(byteData_outData);
		disposeCkByteData(byteData_outData);
		return ckstr_outData;
	}

	// method DecodeString
	public string DecodeString(string inStr, string charset, string encoding)
	{
		// Three strings in, one string out, with no containers.
		IntPtr retStr = CkCrypt2U_decodeStringW(m_pObj,inStr,charset,encoding);
		return ckFromUni(retStr);
	}

	// method DecryptBd
	public bool DecryptBd(BinData bd)
	{
		// Sends only the BinData handle, or zero for null, and returns the status as bool.
		int methodResult = CkCrypt2U_DecryptBdW(m_pObj,(bd == null) ? IntPtr.Zero : bd.getImpl());
		return (methodResult != 0);
	}

	// method DecryptBytes
	public byte[] DecryptBytes(byte[] data)
	{
		// Output container first, then input container.
		IntPtr byteData_outData = newCkByteData();
		IntPtr byteData_data = newCkByteData();
		IntPtr impl_data = ckFromBytes(data,byteData_data);
		// The status is stored but not returned; the output bytes are returned regardless.
		int methodResult = CkCrypt2U_DecryptBytesW(m_pObj,byteData_data,byteData_outData);
		if (impl_data != IntPtr.Zero) { System.Runtime.InteropServices.Marshal.FreeHGlobal(impl_data); }
		disposeCkByteData(byteData_data);
		// Extracted before the output container is freed.
		byte[] ckstr_outData = ckToBytes(byteData_outData);
		disposeCkByteData(byteData_outData);
		return ckstr_outData;
	}

	// method DecryptBytesENC
	public byte[] DecryptBytesENC(string str)
	{
		// The encoded input is a string, so only an output container is created.
		IntPtr byteData_outData = newCkByteData();
		// The status local is not used after this call.
		int methodResult = CkCrypt2U_DecryptBytesENCW(m_pObj,str,byteData_outData);
		byte[] ckstr_outData = ckToBytes(byteData_outData);
		disposeCkByteData(byteData_outData);
		return ckstr_outData;
	}

	// method DecryptEncoded
	public string DecryptEncoded(string encodedEncryptedData)
	{
		// A single string goes in and a single string comes back.
		IntPtr retStr = CkCrypt2U_decryptEncodedW(m_pObj,encodedEncryptedData);
		return ckFromUni(retStr);
	}

	// method DecryptSb
	public bool DecryptSb(BinData bdIn, StringBuilder sbOut)
	{
		// Each wrapper argument is reduced to its handle, and either one may be null, which is
		// sent as IntPtr.Zero.
		int methodResult = CkCrypt2U_DecryptSbW(m_pObj,(bdIn == null) ? IntPtr.Zero : bdIn.getImpl(),(sbOut == null) ? IntPtr.Zero : sbOut.getImpl());
		return (methodResult != 0);
	}

	// method DecryptSecureENC
	public bool DecryptSecureENC(string cipherText, SecureString secureStr)
	{
		// The result lands in the SecureString object; the bool reports only the status.
		int methodResult = CkCrypt2U_DecryptSecureENCW(m_pObj,cipherText,(secureStr == null) ? IntPtr.Zero : secureStr.getImpl());
		return (methodResult != 0);
	}

	// method DecryptStream
	public bool DecryptStream(Stream strm)
	{
		// Passes the stream handle, or zero, and maps the status to bool.
		int methodResult = CkCrypt2U_DecryptStreamW(m_pObj,(strm == null) ? IntPtr.Zero : strm.getImpl());
		return (methodResult != 0);
	}

	// method DecryptStreamAsync
	public Task DecryptStreamAsync(Stream strm)
	{
		// A zero handle from native code returns null.
		IntPtr returnedTask = CkCrypt2U_DecryptStreamAsyncW(m_pObj,(strm == null) ? IntPtr.Zero : strm.getImpl());
		if (returnedTask == IntPtr.Zero) {
		    return null;
		}
		return new Task(returnedTask);
	}

	// method DecryptString
	public string DecryptString(byte[] data)
	{
		// Input container for the encrypted bytes.
		IntPtr byteData = newCkByteData();
		IntPtr impl_data = ckFromBytes(data,byteData);
		// The result pointer is converted after the input resources are released.
		IntPtr retStr = CkCrypt2U_decryptStringW(m_pObj,byteData);
		// Freed only when nonzero.
		if (impl_data != IntPtr.Zero) { System.Runtime.InteropServices.Marshal.FreeHGlobal(impl_data); }
		disposeCkByteData(byteData);
		return ckFromUni(retStr);
	}

	// method DecryptStringENC
	public string DecryptStringENC(string str)
	{
		// String in, string out.
		IntPtr retStr = CkCrypt2U_decryptStringENCW(m_pObj,str);
		return ckFromUni(retStr);
	}

	// method Encode
	public string Encode(byte[] byteData, string encoding)
	{
		// The parameter is named byteData, so the container local gets the longer name
		// byteData_byteData to avoid a clash.
		IntPtr byteData_byteData = newCkByteData();
		IntPtr impl_byteData = ckFromBytes(byteData,byteData_byteData);
		// The encoding name is passed as a string beside the container.
		IntPtr retStr = CkCrypt2U_encodeW(m_pObj,byteData_byteData,encoding);
		if (impl_byteData != IntPtr.Zero) { System.Runtime.InteropServices.Marshal.FreeHGlobal(impl_byteData); }
		disposeCkByteData(byteData_byteData);
		return ckFromUni(retStr);
	}

	// method EncodeInt
	public string EncodeInt(int value, int numBytes, bool littleEndian, string encoding)
	{
		// littleEndian becomes 1 or 0 while the other arguments pass unchanged. For example,
		// EncodeInt(258, 2, true, "hex") sends 258, 2, 1 and "hex".
		IntPtr retStr = CkCrypt2U_encodeIntW(m_pObj,value,numBytes,(littleEndian == true) ? 1 : 0,encoding);
		return ckFromUni(retStr);
	}

	// method EncodeString
	public string EncodeString(string strToEncode, string charsetName, string toEncodingName)
	{
		// Three strings in and one string out; no conversion is done on the managed side.
		IntPtr retStr = CkCrypt2U_encodeStringW(m_pObj,strToEncode,charsetName,toEncodingName);
		return ckFromUni(retStr);
	}

	// method EncryptBd
	public bool EncryptBd(BinData bd)
	{
		// Works through the BinData handle only, with status as bool.
		int methodResult = CkCrypt2U_EncryptBdW(m_pObj,(bd == null) ? IntPtr.Zero : bd.getImpl());
		return (methodResult != 0);
	}

	// method EncryptBytes
	public byte[] EncryptBytes(byte[] data)
	{
		// Output container first, then input container, the same layout as DecryptBytes.
		IntPtr byteData_outData = newCkByteData();
		IntPtr byteData_data = newCkByteData();
		IntPtr impl_data = ckFromBytes(data,byteData_data);
		// The status is stored but not used; the output bytes are returned regardless.
		int methodResult = CkCrypt2U_EncryptBytesW(m_pObj,byteData_data,byteData_outData);
		if (impl_data != IntPtr.Zero) { System.Runtime.InteropServices.Marshal.FreeHGlobal(impl_data); }
		disposeCkByteData(byteData_data);
		// Read out before the container is released.
		byte[] ckstr_outData = ckToBytes(byteData_outData);
		disposeCkByteData(byteData_outData);
		return ckstr_outData;
	}

	// method EncryptBytesENC
	public string EncryptBytesENC(byte[] data)
	{
		// A single input container; the result returns as a native string.
		IntPtr byteData_data = newCkByteData();
		IntPtr impl_data = ckFromBytes(data,byteData_data);
		// The pointer is converted only after both input resources are freed.
		IntPtr retStr = CkCrypt2U_encryptBytesENCW(m_pObj,byteData_data);
		if (impl_data != IntPtr.Zero) { System.Runtime.InteropServices.Marshal.FreeHGlobal(impl_data); }
		disposeCkByteData(byteData_data);
		return ckFromUni(retStr);
	}

	// method EncryptEncoded
	public string EncryptEncoded(string str)
	{
		// String in, string out, with no containers.
		IntPtr retStr = CkCrypt2U_encryptEncodedW(m_pObj,str);
		return ckFromUni(retStr);
	}

	// method EncryptSb
	public bool EncryptSb(StringBuilder sbIn, BinData bdOut)
	{
		// Handles of the StringBuilder input and BinData output, each zero when null.
		int methodResult = CkCrypt2U_EncryptSbW(m_pObj,(sbIn == null) ? IntPtr.Zero : sbIn.getImpl(),(bdOut == null) ? IntPtr.Zero : bdOut.getImpl());
		return (methodResult != 0);
	}

	// method EncryptSecureENC
	public string EncryptSecureENC(SecureString secureStr)
	{
		// The SecureString is passed by handle, and the result comes back as an ordinary managed
		// string.
		IntPtr retStr = CkCrypt2U_encryptSecureENCW(m_pObj,(secureStr == null) ? IntPtr.Zero : secureStr.getImpl());
		return ckFromUni(retStr);
	}

	// method EncryptStream
	public bool EncryptStream(Stream strm)
	{
		// Stream handle in, status out.
		int methodResult = CkCrypt2U_EncryptStreamW(m_pObj,(strm == null) ? IntPtr.Zero : strm.getImpl());
		return (methodResult != 0);
	}

	// method EncryptStreamAsync
	public Task EncryptStreamAsync(Stream strm)
	{
		// Null when native code returns no task handle.
		IntPtr returnedTask = CkCrypt2U_EncryptStreamAsyncW(m_pObj,(strm == null) ? IntPtr.Zero : strm.getImpl());
		if (returnedTask == IntPtr.Zero) {
		    return null;
		}
		return new Task(returnedTask);
	}

	// method EncryptString
	public byte[] EncryptString(string str)
	{
		// Only an output container; the status local is unused.
		IntPtr byteData_outData = newCkByteData();
		int methodResult = CkCrypt2U_EncryptStringW(m_pObj,str,byteData_outData);
		// Extracted before the container is freed.
		byte[] ckstr_outData = ckToBytes(byteData_outData);
		disposeCkByteData(byteData_outData);
		return ckstr_outData;
	}

	// method EncryptStringENC
	public string EncryptStringENC(string str)
	{
		// String in, string out.
		IntPtr retStr = CkCrypt2U_encryptStringENCW(m_pObj,str);
		return ckFromUni(retStr);
	}

	// method GenEncodedSecretKey
	public string GenEncodedSecretKey(string password, string encoding)
	{
		// Password and encoding name go as strings, and the key comes back as a string.
		IntPtr retStr = CkCrypt2U_genEncodedSecretKeyW(m_pObj,password,encoding);
		return ckFromUni(retStr);
	}

	// method GenerateSecretKey
	public byte[] GenerateSecretKey(string password)
	{
		// Output container for the derived key bytes.
		IntPtr byteData_outData = newCkByteData();
		// The native status is not even stored; the result is whatever the container holds.
		CkCrypt2U_GenerateSecretKeyW(m_pObj,password,byteData_outData);
		byte[] ckstr_outData = ckToBytes(byteData_outData);
		disposeCkByteData(byteData_outData);
		return ckstr_outData;
	}

	// method GenerateUuid
	public string GenerateUuid()
	{
		// Takes no input and returns a converted native string.
		IntPtr retStr = CkCrypt2U_generateUuidW(m_pObj);
		return ckFromUni(retStr);
	}

	// method GenRandomBytesENC
	public string GenRandomBytesENC(int numBytes)
	{
		// numBytes passes through unchecked, so 0 or a negative count reaches native code as
		// given.
		IntPtr retStr = CkCrypt2U_genRandomBytesENCW(m_pObj,numBytes);
		return ckFromUni(retStr);
	}

	// method GetDecryptCert
	public Cert GetDecryptCert()
	{
		// Native code returns a certificate handle or zero.
		IntPtr returnedObj = CkCrypt2U_GetDecryptCertW(m_pObj);
		// Zero yields null, so callers must check before using the result.
		if (returnedObj == IntPtr.Zero) {
		    return null;
		}
		// Each call builds a new Cert wrapper around the returned handle.
		return new Cert(returnedObj);
	}

	// method GetEncodedAad
	public string GetEncodedAad(string encoding)
	{
		// The encoding name selects the output form; the string is returned through ckFromUni.
		IntPtr retStr = CkCrypt2U_getEncodedAadW(m_pObj,encoding);
		return ckFromUni(retStr);
	}

	// method GetEncodedAuthTag
	public string GetEncodedAuthTag(string encoding)
	{
		// Same single-string pattern as GetEncodedAad.
		IntPtr retStr = CkCrypt2U_getEncodedAuthTagW(m_pObj,encoding);
		return ckFromUni(retStr);
	}

	// method GetEncodedIV
	public string GetEncodedIV(string encoding)
	{
		// Returns the IV as an encoded string, as an alternative to the byte-array IV property.
		IntPtr retStr = CkCrypt2U_getEncodedIVW(m_pObj,encoding);
		return ckFromUni(retStr);
	}

	// method GetEncodedKey
	public string GetEncodedKey(string encoding)
	{
		// Returns the key as an encoded string, as an alternative to the SecretKey property.
		IntPtr retStr = CkCrypt2U_getEncodedKeyW(m_pObj,encoding);
		return ckFromUni(retStr);
	}

	// method GetEncodedSalt
	public string GetEncodedSalt(string encoding)
	{
		// Returns the salt as an encoded string, as an alternative to the Salt property.
		IntPtr retStr = CkCrypt2U_getEncodedSaltW(m_pObj,encoding);
		return ckFromUni(retStr);
	}

	// method GetLastCert
	public Cert GetLastCert()
	{
		// Null when native code returns no certificate handle.
		IntPtr returnedObj = CkCrypt2U_GetLastCertW(m_pObj);
		if (returnedObj == IntPtr.Zero) {
		    return null;
		}
		// A new Cert wrapper is created on each call.
		return new Cert(returnedObj);
	}

	// method GetSignatureSigningTimeStr
	public string GetSignatureSigningTimeStr(int index)
	{
		// The index is passed unchecked; an index outside the native range is not caught here.
		IntPtr retStr = CkCrypt2U_getSignatureSigningTimeStrW(m_pObj,index);
		return ckFromUni(retStr);
	}

	// method GetSignedAttributes
	public bool GetSignedAttributes(int signerIndex, BinData pkcs7Der, StringBuilder sbJson)
	{
		// Each of the two wrapper arguments may be null and is then sent as IntPtr.Zero; the bool
		// reports the status.
		int methodResult = CkCrypt2U_GetSignedAttributesW(m_pObj,signerIndex,(pkcs7Der == null) ? IntPtr.Zero : pkcs7Der.getImpl(),(sbJson == null) ? IntPtr.Zero : sbJson.getImpl());
		return (methodResult != 0);
	}

	// method GetSignerCert
	public Cert GetSignerCert(int index)
	{
		// Index passed as given; zero handle returns null.
		IntPtr returnedObj = CkCrypt2U_GetSignerCertW(m_pObj,index);
		if (returnedObj == IntPtr.Zero) {
		    return null;
		}
		// Wraps the signer certificate handle in a new Cert.
		return new Cert(returnedObj);
	}

	// method GetSignerCertChain
	public CertChain GetSignerCertChain(int index)
	{
		// Same index rule as GetSignerCert, but returns a chain.
		IntPtr returnedObj = CkCrypt2U_GetSignerCertChainW(m_pObj,index);
		if (returnedObj == IntPtr.Zero) {
		    return null;
		}
		// Wrapped in a CertChain built from the native handle.
		return new CertChain(returnedObj);
	}

	// method HashBdENC
	public string HashBdENC(BinData bd)
	{
		// Hashes through the BinData handle and returns the encoded result string.
		IntPtr retStr = CkCrypt2U_hashBdENCW(m_pObj,(bd == null) ? IntPtr.Zero : bd.getImpl());
		return ckFromUni(retStr);
	}

	// method HashBeginBytes
	public bool HashBeginBytes(byte[] data)
	{
		// HashBeginBytes, HashMoreBytes and HashFinal keep no managed state between calls, so any
		// running hash lives only in the native object behind m_pObj.
		IntPtr byteData = newCkByteData();
		IntPtr impl_data = ckFromBytes(data,byteData);
		// The int status becomes the bool returned after cleanup.
		int methodResult = CkCrypt2U_HashBeginBytesW(m_pObj,byteData);
		// Freed after the call, only when nonzero.
		if (impl_data != IntPtr.Zero) { System.Runtime.InteropServices.Marshal.FreeHGlobal(impl_data); }
		disposeCkByteData(byteData);
		return (methodResult != 0);
	}

	// method HashBeginString
	public bool HashBeginString(string strData)
	{
		// String variant of HashBeginBytes; no container is needed.
		int methodResult = CkCrypt2U_HashBeginStringW(m_pObj,strData);
		return (methodResult != 0);
	}

	// method HashBytes
	public byte[] HashBytes(byte[] data)
	{
		// Output container first, then input container.
		IntPtr byteData_outData = newCkByteData();
		IntPtr byteData_data = newCkByteData();
		IntPtr impl_data = ckFromBytes(data,byteData_data);
		// The native status is discarded, and the method returns the output container contents.
		CkCrypt2U_HashBytesW(m_pObj,byteData_data,byteData_outData);
		if (impl_data != IntPtr.Zero) { System.Runtime.InteropServices.Marshal.FreeHGlobal(impl_data); }
		disposeCkByteData(byteData_data);
		// Copied out before the container is freed.
		byte[] ckstr_outData = ckToBytes(byteData_outData);
		disposeCkByteData(byteData_outData);
		return ckstr_outData;
	}

	// method HashBytesENC
	public string HashBytesENC(byte[] data)
	{
		// Input container only; the digest returns as a string.
		IntPtr byteData_data = newCkByteData();
		IntPtr impl_data = ckFromBytes(data,byteData_data);
		// Converted after the input resources are released.
		IntPtr retStr = CkCrypt2U_hashBytesENCW(m_pObj,byteData_data);
		if (impl_data != IntPtr.Zero) { System.Runtime.InteropServices.Marshal.FreeHGlobal(impl_data); }
		disposeCkByteData(byteData_data);
		return ckFromUni(retStr);
	}

	// method HashFile
	public byte[] HashFile(string path)
	{
		// Path in, bytes out; the status is not stored.
		IntPtr byteData_outData = newCkByteData();
		CkCrypt2U_HashFileW(m_pObj,path,byteData_outData);
		byte[] ckstr_outData = ckToBytes(byteData_outData);
		disposeCkByteData(byteData_outData);
		return ckstr_outData;
	}

	// method HashFileAsync
	public Task HashFileAsync(string path)
	{
		// Null when no task handle comes back.
		IntPtr returnedTask = CkCrypt2U_HashFileAsyncW(m_pObj,path);
		if (returnedTask == IntPtr.Zero) {
		    return null;
		}
		return new Task(returnedTask);
	}

	// method HashFileENC
	public string HashFileENC(string path)
	{
		// Path in, encoded string out.
		IntPtr retStr = CkCrypt2U_hashFileENCW(m_pObj,path);
		return ckFromUni(retStr);
	}

	// method HashFileENCAsync
	public Task HashFileENCAsync(string path)
	{
		// Same null-on-zero rule as HashFileAsync.
		IntPtr returnedTask = CkCrypt2U_HashFileENCAsyncW(m_pObj,path);
		if (returnedTask == IntPtr.Zero) {
		    return null;
		}
		return new Task(returnedTask);
	}

	// method HashFinal
	public byte[] HashFinal()
	{
		// Reads the finished digest from native state through an output container.
		IntPtr byteData_outData = newCkByteData();
		// The status is not stored.
		CkCrypt2U_HashFinalW(m_pObj,byteData_outData);
		byte[] ckstr_outData = ckToBytes(byteData_outData);
		disposeCkByteData(byteData_outData);
		return ckstr_outData;
	}

	// method HashFinalENC
	public string HashFinalENC()
	{
		// Encoded-string counterpart of HashFinal, with no containers.
		IntPtr retStr = CkCrypt2U_hashFinalENCW(m_pObj);
		return ckFromUni(retStr);
	}

	// method HashMoreBytes
	public bool HashMoreBytes(byte[] data)
	{
		IntPtr byteData = newCkByteData();
		IntPtr impl_data = ckFromBytes(data,byteData);
		// Feeds further bytes to the native object; the status maps to bool after cleanup.
		int methodResult = CkCrypt2U_HashMoreBytesW(m_pObj,byteData);
		// Freed only when nonzero.
		if (impl_data != IntPtr.Zero) { System.Runtime.InteropServices.Marshal.FreeHGlobal(impl_data); }
		disposeCkByteData(byteData);
		return (methodResult != 0);
	}

	// method HashMoreString
	public bool HashMoreString(string strData)
	{
		// String counterpart of HashMoreBytes.
		int methodResult = CkCrypt2U_HashMoreStringW(m_pObj,strData);
		return (methodResult != 0);
	}

	// method HashString
	public byte[] HashString(string str)
	{
		IntPtr byteData_outData = newCkByteData();
		// Output container only; the status is not stored.
		CkCrypt2U_HashStringW(m_pObj,str,byteData_outData);
		byte[] ckstr_outData = ckToBytes(byteData_outData);
		disposeCkByteData(byteData_outData);
		return ckstr_outData;
	}

	// method HashStringENC
	public string HashStringENC(string str)
	{
		// String in, encoded digest string out.
		IntPtr retStr = CkCrypt2U_hashStringENCW(m_pObj,str);
		return ckFromUni(retStr);
	}

	// method HasSignatureSigningTime
	public bool HasSignatureSigningTime(int index)
	{
		// The index is passed unchecked; nonzero becomes true.
		int methodResult = CkCrypt2U_HasSignatureSigningTimeW(m_pObj,index);
		return (methodResult != 0);
	}

	// method HmacBytes
	public byte[] HmacBytes(byte[] inBytes)
	{
		// Output container first, then input container.
		IntPtr byteData_outBytes = newCkByteData();
		IntPtr byteData_inBytes = newCkByteData();
		IntPtr impl_inBytes = ckFromBytes(inBytes,byteData_inBytes);
		// The status is discarded; the HMAC bytes come from the output container.
		CkCrypt2U_HmacBytesW(m_pObj,byteData_inBytes,byteData_outBytes);
		if (impl_inBytes != IntPtr.Zero) { System.Runtime.InteropServices.Marshal.FreeHGlobal(impl_inBytes); }
		disposeCkByteData(byteData_inBytes);
		// Copied out before the output container is freed.
		byte[] ckstr_outBytes = ckToBytes(byteData_outBytes);
		disposeCkByteData(byteData_outBytes);
		return ckstr_outBytes;
	}

	// method HmacBytesENC
	public string HmacBytesENC(byte[] inBytes)
	{
		// Input container only; the result returns as a native string.
		IntPtr byteData_inBytes = newCkByteData();
		IntPtr impl_inBytes = ckFromBytes(inBytes,byteData_inBytes);
		// The result pointer is converted after cleanup.
		IntPtr retStr = CkCrypt2U_hmacBytesENCW(m_pObj,byteData_inBytes);
		if (impl_inBytes != IntPtr.Zero) { System.Runtime.InteropServices.Marshal.FreeHGlobal(impl_inBytes); }
		disposeCkByteData(byteData_inBytes);
		return ckFromUni(retStr);
	}

	// method HmacString
	public byte[] HmacString(string inText)
	{
		// The text is sent directly; only the output uses a container.
		IntPtr byteData_outBytes = newCkByteData();
		CkCrypt2U_HmacStringW(m_pObj,inText,byteData_outBytes);
		byte[] ckstr_outBytes = ckToBytes(byteData_outBytes);
		disposeCkByteData(byteData_outBytes);
		return ckstr_outBytes;
	}

	// method HmacStringENC
	public string HmacStringENC(string inText)
	{
		// String in, encoded string out.
		IntPtr retStr = CkCrypt2U_hmacStringENCW(m_pObj,inText);
		return ckFromUni(retStr);
	}

	// method Hotp
	public string Hotp(string secret, string secretEnc, string counterHex, int numDigits, int truncOffset, string hashAlg)
	{
		// All six arguments are forwarded in order with no managed checks; for example, numDigits
		// 6 and truncOffset -1 are sent as 6 and -1.
		IntPtr retStr = CkCrypt2U_hotpW(m_pObj,secret,secretEnc,counterHex,numDigits,truncOffset,hashAlg);
		return ckFromUni(retStr);
	}

	// method InflateBytes
	public byte[] InflateBytes(byte[] data)
	{
		// Output container first, then input container.
		IntPtr byteData_outData = newCkByteData();
		IntPtr byteData_data = newCkByteData();
		IntPtr impl_data = ckFromBytes(data,byteData_data);
		// The status is stored but not used.
		int methodResult = CkCrypt2U_InflateBytesW(m_pObj,byteData_data,byteData_outData);
		if (impl_data != IntPtr.Zero) { System.Runtime.InteropServices.Marshal.FreeHGlobal(impl_data); }
		disposeCkByteData(byteData_data);
		// Copied out before the container is released.
		byte[] ckstr_outData = ckToBytes(byteData_outData);
		disposeCkByteData(byteData_outData);
		return ckstr_outData;
	}

	// method InflateBytesENC
	public byte[] InflateBytesENC(string str)
	{
		// Encoded input string; only an output container is created.
		IntPtr byteData_outData = newCkByteData();
		int methodResult = CkCrypt2U_InflateBytesENCW(m_pObj,str,byteData_outData);
		byte[] ckstr_outData = ckToBytes(byteData_outData);
		disposeCkByteData(byteData_outData);
		return ckstr_outData;
	}

	// method InflateString
	public string InflateString(byte[] data)
	{
		// Input container for the compressed bytes.
		IntPtr byteData = newCkByteData();
		IntPtr impl_data = ckFromBytes(data,byteData);
		// The result pointer is converted after the input resources are freed.
		IntPtr retStr = CkCrypt2U_inflateStringW(m_pObj,byteData);
		if (impl_data != IntPtr.Zero) { System.Runtime.InteropServices.Marshal.FreeHGlobal(impl_data); }
		disposeCkByteData(byteData);
		return ckFromUni(retStr);
	}

	// method InflateStringENC
	public string InflateStringENC(string str)
	{
		// String in, string out.
		IntPtr retStr = CkCrypt2U_inflateStringENCW(m_pObj,str);
		return ckFromUni(retStr);
	}

	// method IsUnlocked
	public bool IsUnlocked()
	{
		// Returns true for any nonzero native status.
		int methodResult = CkCrypt2U_IsUnlockedW(m_pObj);
		return (methodResult != 0);
	}

	// method LastJsonData
	public JsonObject LastJsonData()
	{
		// A zero handle yields null instead of an empty JsonObject.
		IntPtr returnedObj = CkCrypt2U_LastJsonDataW(m_pObj);
		if (returnedObj == IntPtr.Zero) {
		    return null;
		}
		// Wraps the returned handle in a new JsonObject.
		return new JsonObject(returnedObj);
	}

	// method LoadTaskCaller
	public bool LoadTaskCaller(Task task)
	{
		// Passes the task handle, or zero for null, and maps the status to bool.
		int methodResult = CkCrypt2U_LoadTaskCallerW(m_pObj,(task == null) ? IntPtr.Zero : task.getImpl());
		return (methodResult != 0);
	}

	// method MacBdENC
	public string MacBdENC(BinData bd)
	{
		// MAC over the BinData contents, returned as an encoded string.
		IntPtr retStr = CkCrypt2U_macBdENCW(m_pObj,(bd == null) ? IntPtr.Zero : bd.getImpl());
		return ckFromUni(retStr);
	}

	// method MacBytes
	public byte[] MacBytes(byte[] inBytes)
	{
		// Output container first, then input container.
		IntPtr byteData_outBytes = newCkByteData();
		IntPtr byteData_inBytes = newCkByteData();
		IntPtr impl_inBytes = ckFromBytes(inBytes,byteData_inBytes);
		// The status is discarded; the result comes from the output container.
		CkCrypt2U_MacBytesW(m_pObj,byteData_inBytes,byteData_outBytes);
		if (impl_inBytes != IntPtr.Zero) { System.Runtime.InteropServices.Marshal.FreeHGlobal(impl_inBytes); }
		disposeCkByteData(byteData_inBytes);
		// Copied out before the output container is freed.
		byte[] ckstr_outBytes = ckToBytes(byteData_outBytes);
		disposeCkByteData(byteData_outBytes);
		return ckstr_outBytes;
	}

	// method MacBytesENC
	public string MacBytesENC(byte[] inBytes)
	{
		// Input container only; the result is a native string.
		IntPtr byteData_inBytes = newCkByteData();
		IntPtr impl_inBytes = ckFromBytes(inBytes,byteData_inBytes);
		// Converted after the input resources are released.
		IntPtr retStr = CkCrypt2U_macBytesENCW(m_pObj,byteData_inBytes);
		if (impl_inBytes != IntPtr.Zero) { System.Runtime.InteropServices.Marshal.FreeHGlobal(impl_inBytes); }
		disposeCkByteData(byteData_inBytes);
		return ckFromUni(retStr);
	}

	// method MacString
	public byte[] MacString(string inText)
	{
		IntPtr byteData_outBytes = newCkByteData();
		// The text is passed directly and the status is not stored.
		CkCrypt2U_MacStringW(m_pObj,inText,byteData_outBytes);
		byte[] ckstr_outBytes = ckToBytes(byteData_outBytes);
		disposeCkByteData(byteData_outBytes);
		return ckstr_outBytes;
	}

	// method MacStringENC
	public string MacStringENC(string inText)
	{
		// String in, encoded MAC string out.
		IntPtr retStr = CkCrypt2U_macStringENCW(m_pObj,inText);
		return ckFromUni(retStr);
	}

	// method MySqlAesDecrypt
	public string MySqlAesDecrypt(string strEncryptedHex, string strPassword)
	{
		// The hex input and password go as strings; the result is converted by ckFromUni.
		IntPtr retStr = CkCrypt2U_mySqlAesDecryptW(m_pObj,strEncryptedHex,strPassword);
		return ckFromUni(retStr);
	}

	// method MySqlAesEncrypt
	public string MySqlAesEncrypt(string strData, string strPassword)
	{
		// Mirrors MySqlAesDecrypt, in the encrypting direction.
		IntPtr retStr = CkCrypt2U_mySqlAesEncryptW(m_pObj,strData,strPassword);
		return ckFromUni(retStr);
	}

	// method OpaqueSignBd
	public bool OpaqueSignBd(BinData bd)
	{
		// Works through the BinData handle; the status maps to bool.
		int methodResult = CkCrypt2U_OpaqueSignBdW(m_pObj,(bd == null) ? IntPtr.Zero : bd.getImpl());
		return (methodResult != 0);
	}

	// method OpaqueSignBdAsync
	public Task OpaqueSignBdAsync(BinData bd)
	{
		// Null when native code returns no task handle.
		IntPtr returnedTask = CkCrypt2U_OpaqueSignBdAsyncW(m_pObj,(bd == null) ? IntPtr.Zero : bd.getImpl());
		if (returnedTask == IntPtr.Zero) {
		    return null;
		}
		return new Task(returnedTask);
	}

	// method OpaqueSignBytes
	public byte[] OpaqueSignBytes(byte[] data)
	{
		// Output container first, then input container.
		IntPtr byteData_outData = newCkByteData();
		IntPtr byteData_data = newCkByteData();
		IntPtr impl_data = ckFromBytes(data,byteData_data);
		// The status is discarded; the signed bytes come from the output container.
		CkCrypt2U_OpaqueSignBytesW(m_pObj,byteData_data,byteData_outData);
		if (impl_data != IntPtr.Zero) { System.Runtime.InteropServices.Marshal.FreeHGlobal(impl_data); }
		disposeCkByteData(byteData_data);
		// Copied out before the container is freed.
		byte[] ckstr_outData = ckToBytes(byteData_outData);
		disposeCkByteData(byteData_outData);
		return ckstr_outData;
	}

	// method OpaqueSignBytesAsync
	public Task OpaqueSignBytesAsync(byte[] data)
	{
		// Input container for the data to sign in the background.
		IntPtr byteData = newCkByteData();
		IntPtr impl_data = ckFromBytes(data,byteData);
		// The task handle is captured before the input resources are released.
		IntPtr returnedTask = CkCrypt2U_OpaqueSignBytesAsyncW(m_pObj,byteData);
		// The input buffer is freed as soon as the starting call returns, whether or not the task
		// has finished.
		if (impl_data != IntPtr.Zero) { System.Runtime.InteropServices.Marshal.FreeHGlobal(impl_data); }
		// The container is also released right away, before the task is returned.
		disposeCkByteData(byteData);
		// Zero means no task was created, and the method returns null.
		if (returnedTask == IntPtr.Zero) {
		    return null;
		}
		return new Task(returnedTask);
	}

	// method OpaqueSignBytesENC
	public string OpaqueSignBytesENC(byte[] data)
	{
		// Input container only; the result is an encoded string.
		IntPtr byteData_data = newCkByteData();
		IntPtr impl_data = ckFromBytes(data,byteData_data);
		// Converted after cleanup.
		IntPtr retStr = CkCrypt2U_opaqueSignBytesENCW(m_pObj,byteData_data);
		if (impl_data != IntPtr.Zero) { System.Runtime.InteropServices.Marshal.FreeHGlobal(impl_data); }
		disposeCkByteData(byteData_data);
		return ckFromUni(retStr);
	}

	// method OpaqueSignBytesENCAsync
	public Task OpaqueSignBytesENCAsync(byte[] data)
	{
		// Same early release of inputs as OpaqueSignBytesAsync.
		IntPtr byteData_data = newCkByteData();
		IntPtr impl_data = ckFromBytes(data,byteData_data);
		// The handle is captured before the buffers are freed.
		IntPtr returnedTask = CkCrypt2U_OpaqueSignBytesENCAsyncW(m_pObj,byteData_data);
		if (impl_data != IntPtr.Zero) { System.Runtime.InteropServices.Marshal.FreeHGlobal(impl_data); }
		disposeCkByteData(byteData_data);
		// Null when no task handle is returned.
		if (returnedTask == IntPtr.Zero) {
		    return null;
		}
		return new Task(returnedTask);
	}

	// method OpaqueSignString
	public byte[] OpaqueSignString(string str)
	{
		// The text is passed directly; only the output needs a container.
		IntPtr byteData_outData = newCkByteData();
		// The status is not stored.
		CkCrypt2U_OpaqueSignStringW(m_pObj,str,byteData_outData);
		byte[] ckstr_outData = ckToBytes(byteData_outData);
		disposeCkByteData(byteData_outData);
		return ckstr_outData;
	}

	// method OpaqueSignStringAsync
	public Task OpaqueSignStringAsync(string str)
	{
		// The string argument needs no container, so nothing is freed before the task is wrapped.
		IntPtr returnedTask = CkCrypt2U_OpaqueSignStringAsyncW(m_pObj,str);
		if (returnedTask == IntPtr.Zero) {
		    return null;
		}
		return new Task(returnedTask);
	}

	// method OpaqueSignStringENC
	public string OpaqueSignStringENC(string str)
	{
		// String in, encoded result out.
		IntPtr retStr = CkCrypt2U_opaqueSignStringENCW(m_pObj,str);
		return ckFromUni(retStr);
	}

	// method OpaqueSignStringENCAsync
	public Task OpaqueSignStringENCAsync(string str)
	{
		// Same null-on-zero task wrapping as the other async methods.
		IntPtr returnedTask = CkCrypt2U_OpaqueSignStringENCAsyncW(m_pObj,str);
		if (returnedTask == IntPtr.Zero) {
		    return null;
		}
		return new Task(returnedTask);
	}

	// method OpaqueVerifyBd
	public bool OpaqueVerifyBd(BinData bd)
	{
		// Handle in, status out.
		int methodResult = CkCrypt2U_OpaqueVerifyBdW(m_pObj,(bd == null) ? IntPtr.Zero : bd.getImpl());
		return (methodResult != 0);
	}

	// method OpaqueVerifyBytes
	public byte[] OpaqueVerifyBytes(byte[] p7s)
	{
		// Output container first, then the container for the signed input.
		IntPtr byteData_outData = newCkByteData();
		IntPtr byteData_p7s = newCkByteData();
		IntPtr impl_p7s = ckFromBytes(p7s,byteData_p7s);
		// The status is discarded; the extracted content comes from the output container.
		CkCrypt2U_OpaqueVerifyBytesW(m_pObj,byteData_p7s,byteData_outData);
		if (impl_p7s != IntPtr.Zero) { System.Runtime.InteropServices.Marshal.FreeHGlobal(impl_p7s); }
		disposeCkByteData(byteData_p7s);
		// Copied out before the container is freed.
		byte[] ckstr_outData = ckToBytes(byteData_outData);
		disposeCkByteData(byteData_outData);
		return ckstr_outData;
	}

	// method OpaqueVerifyBytesENC
	public byte[] OpaqueVerifyBytesENC(string p7s)
	{
		// Encoded signed input as a string; only an output container is needed.
		IntPtr byteData_outData = newCkByteData();
		// The status is not stored.
		CkCrypt2U_OpaqueVerifyBytesENCW(m_pObj,p7s,byteData_outData);
		byte[] ckstr_outData = ckToBytes(byteData_outData);
		disposeCkByteData(byteData_outData);
		return ckstr_outData;
	}

	// method OpaqueVerifyString
	public string OpaqueVerifyString(byte[] p7s)
	{
		// Container for the signed bytes.
		IntPtr byteData_p7s = newCkByteData();
		IntPtr impl_p7s = ckFromBytes(p7s,byteData_p7s);
		// Converted only after the input resources are released.
		IntPtr retStr = CkCrypt2U_opaqueVerifyStringW(m_pObj,byteData_p7s);
		if (impl_p7s != IntPtr.Zero) { System.Runtime.InteropServices.Marshal.FreeHGlobal(impl_p7s); }
		disposeCkByteData(byteData_p7s);
		return ckFromUni(retStr);
	}

	// method OpaqueVerifyStringENC
	public string OpaqueVerifyStringENC(string p7s)
	{
		// String in, string out.
		IntPtr retStr = CkCrypt2U_opaqueVerifyStringENCW(m_pObj,p7s);
		return ckFromUni(retStr);
	}

	// method Pbkdf1
	public string Pbkdf1(string password, string charset, string hashAlg, string salt, int iterationCount, int outputKeyBitLen, string encoding)
	{
		// Forwards all seven arguments in order; for example, iterationCount 1000 and
		// outputKeyBitLen 128 are sent unchanged.
		IntPtr retStr = CkCrypt2U_pbkdf1W(m_pObj,password,charset,hashAlg,salt,iterationCount,outputKeyBitLen,encoding);
		return ckFromUni(retStr);
	}

	// method Pbkdf2
	public string Pbkdf2(string password, string charset, string hashAlg, string salt, int iterationCount, int outputKeyBitLen, string encoding)
	{
		// Same argument list and order as Pbkdf1; only the native function differs.
		IntPtr retStr = CkCrypt2U_pbkdf2W(m_pObj,password,charset,hashAlg,salt,iterationCount,outputKeyBitLen,encoding);
		return ckFromUni(retStr);
	}

	// method Pkcs7ExtractDigest
	public string Pkcs7ExtractDigest(int signerIndex, string pkcs7)
	{
		// The signer index and PKCS7 string are passed unchanged.
		IntPtr retStr = CkCrypt2U_pkcs7ExtractDigestW(m_pObj,signerIndex,pkcs7);
		return ckFromUni(retStr);
	}

	// method RandomizeIV
	public void RandomizeIV()
	{
		// No arguments and no status; the new IV is kept inside the native object.
		CkCrypt2U_RandomizeIVW(m_pObj);
	}

	// method RandomizeKey
	public void RandomizeKey()
	{
		// No arguments and no status; the new key is kept inside the native object.
		CkCrypt2U_RandomizeKeyW(m_pObj);
	}

	// method ReadFile
	public byte[] ReadFile(string filename)
	{
		// Path in, bytes out through a container; the status is not stored.
		IntPtr byteData_outData = newCkByteData();
		CkCrypt2U_ReadFileW(m_pObj,filename,byteData_outData);
		byte[] ckstr_outData = ckToBytes(byteData_outData);
		// The container is freed after its bytes are copied out.
		disposeCkByteData(byteData_outData);
		return ckstr_outData;
	}

	// method ReEncode
	public string ReEncode(string encodedData, string fromEncoding, string toEncoding)
	{
		// Three strings are forwarded and one string returned.
		IntPtr retStr = CkCrypt2U_reEncodeW(m_pObj,encodedData,fromEncoding,toEncoding);
		return ckFromUni(retStr);
	}

	// method SaveLastError
	public bool SaveLastError(string path)
	{
		// The path is passed as given, and nonzero status becomes true.
		int methodResult = CkCrypt2U_SaveLastErrorW(m_pObj,path);
		return (methodResult != 0);
	}

	// method SetDecryptCert
	public bool SetDecryptCert(Cert cert)
	{
		// A null cert becomes IntPtr.Zero; the status maps to bool.
		int methodResult = CkCrypt2U_SetDecryptCertW(m_pObj,(cert == null) ? IntPtr.Zero : cert.getImpl());
		return (methodResult != 0);
	}

	// method SetDecryptCert2
	public bool SetDecryptCert2(Cert cert, PrivateKey key)
	{
		// Two handles, each zero when its wrapper is null.
		int methodResult = CkCrypt2U_SetDecryptCert2W(m_pObj,(cert == null) ? IntPtr.Zero : cert.getImpl(),(key == null) ? IntPtr.Zero : key.getImpl());
		return (methodResult != 0);
	}

	// method SetEncodedAad
	public bool SetEncodedAad(string aadStr, string encoding)
	{
		// The string and encoding name are forwarded, and the status maps to bool.
		int methodResult = CkCrypt2U_SetEncodedAadW(m_pObj,aadStr,encoding);
		return (methodResult != 0);
	}

	// method SetEncodedAuthTag
	public bool SetEncodedAuthTag(string authTagStr, string encoding)
	{
		// Same shape as SetEncodedAad.
		int methodResult = CkCrypt2U_SetEncodedAuthTagW(m_pObj,authTagStr,encoding);
		return (methodResult != 0);
	}

	// method SetEncodedIV
	public void SetEncodedIV(string ivStr, string encoding)
	{
		// The native function returns void, so this method reports no status.
		CkCrypt2U_SetEncodedIVW(m_pObj,ivStr,encoding);
	}

	// method SetEncodedKey
	public void SetEncodedKey(string keyStr, string encoding)
	{
		// Void like SetEncodedIV, so the caller receives no status.
		CkCrypt2U_SetEncodedKeyW(m_pObj,keyStr,encoding);
	}

	// method SetEncodedSalt
	public void SetEncodedSalt(string saltStr, string encoding)
	{
		// Void like SetEncodedIV, so the caller receives no status.
		CkCrypt2U_SetEncodedSaltW(m_pObj,saltStr,encoding);
	}

	// method SetEncryptCert
	public bool SetEncryptCert(Cert cert)
	{
		// The certificate handle is passed, or zero for null; nonzero becomes true.
		int methodResult = CkCrypt2U_SetEncryptCertW(m_pObj,(cert == null) ? IntPtr.Zero : cert.getImpl());
		return (methodResult != 0);
	}

	// method SetHmacKeyBytes
	public void SetHmacKeyBytes(byte[] keyBytes)
	{
		// Container for the key bytes.
		IntPtr byteData = newCkByteData();
		IntPtr impl_keyBytes = ckFromBytes(keyBytes,byteData);
		// The native function returns nothing, so no status is available.
		CkCrypt2U_SetHmacKeyBytesW(m_pObj,byteData);
		// Freed after the call, only when nonzero.
		if (impl_keyBytes != IntPtr.Zero) { System.Runtime.InteropServices.Marshal.FreeHGlobal(impl_keyBytes); }
		disposeCkByteData(byteData);
	}

	// method SetHmacKeyEncoded
	public void SetHmacKeyEncoded(string key, string encoding)
	{
		// The key and encoding name are forwarded; no status comes back.
		CkCrypt2U_SetHmacKeyEncodedW(m_pObj,key,encoding);
	}

	// method SetHmacKeyString
	public void SetHmacKeyString(string key)
	{
		// The key text is forwarded as UTF-16; no status comes back.
		CkCrypt2U_SetHmacKeyStringW(m_pObj,key);
	}

	// method SetMacKeyBytes
	public bool SetMacKeyBytes(byte[] keyBytes)
	{
		// Unlike SetHmacKeyBytes, this variant returns a status.
		IntPtr byteData = newCkByteData();
		IntPtr impl_keyBytes = ckFromBytes(keyBytes,byteData);
		// The status is held until cleanup is done.
		int methodResult = CkCrypt2U_SetMacKeyBytesW(m_pObj,byteData);
		// Freed only when nonzero.
		if (impl_keyBytes != IntPtr.Zero) { System.Runtime.InteropServices.Marshal.FreeHGlobal(impl_keyBytes); }
		disposeCkByteData(byteData);
		return (methodResult != 0);
	}

	// method SetMacKeyEncoded
	public bool SetMacKeyEncoded(string key, string encoding)
	{
		// Key and encoding in, status out.
		int methodResult = CkCrypt2U_SetMacKeyEncodedW(m_pObj,key,encoding);
		return (methodResult != 0);
	}

	// method SetMacKeyString
	public bool SetMacKeyString(string key)
	{
		// Key text in, status out.
		int methodResult = CkCrypt2U_SetMacKeyStringW(m_pObj,key);
		return (methodResult != 0);
	}

	// method SetSecretKeyViaPassword
	public void SetSecretKeyViaPassword(string password)
	{
		// The password is forwarded; the void return gives the caller no status.
		CkCrypt2U_SetSecretKeyViaPasswordW(m_pObj,password);
	}

	// method SetSigningCert
	public bool SetSigningCert(Cert cert)
	{
		// The certificate handle, or zero, is passed; nonzero becomes true.
		int methodResult = CkCrypt2U_SetSigningCertW(m_pObj,(cert == null) ? IntPtr.Zero : cert.getImpl());
		return (methodResult != 0);
	}

	// method SetSigningCert2
	public bool SetSigningCert2(Cert cert, PrivateKey privateKey)
	{
		// Certificate and private key handles, each zero when null.
		int methodResult = CkCrypt2U_SetSigningCert2W(m_pObj,(cert == null) ? IntPtr.Zero : cert.getImpl(),(privateKey == null) ? IntPtr.Zero : privateKey.getImpl());
		return (methodResult != 0);
	}

	// method SetTsaHttpObj
	public void SetTsaHttpObj(Http http)
	{
		// Passes the Http handle, or zero for null; nothing is returned.
		CkCrypt2U_SetTsaHttpObjW(m_pObj,(http == null) ? IntPtr.Zero : http.getImpl());
	}

	// method SetVerifyCert
	public bool SetVerifyCert(Cert cert)
	{
		// Same handle rule as SetSigningCert.
		int methodResult = CkCrypt2U_SetVerifyCertW(m_pObj,(cert == null) ? IntPtr.Zero : cert.getImpl());
		return (methodResult != 0);
	}

	// method SignBdENC
	public string SignBdENC(BinData dataToSign)
	{
		// Signs through the BinData handle and returns an encoded string.
		IntPtr retStr = CkCrypt2U_signBdENCW(m_pObj,(dataToSign == null) ? IntPtr.Zero : dataToSign.getImpl());
		return ckFromUni(retStr);
	}

	// method SignBdENCAsync
	public Task SignBdENCAsync(BinData dataToSign)
	{
		// Null when native code creates no task.
		IntPtr returnedTask = CkCrypt2U_SignBdENCAsyncW(m_pObj,(dataToSign == null) ? IntPtr.Zero : dataToSign.getImpl());
		if (returnedTask == IntPtr.Zero) {
		    return null;
		}
		return new Task(returnedTask);
	}

	// method SignBytes
	public byte[] SignBytes(byte[] data)
	{
		// Output container first, then input container.
		IntPtr byteData_outData = newCkByteData();
		IntPtr byteData_data = newCkByteData();
		IntPtr impl_data = ckFromBytes(data,byteData_data);
		// The status is discarded; the signature comes from the output container.
		CkCrypt2U_SignBytesW(m_pObj,byteData_data,byteData_outData);
		if (impl_data != IntPtr.Zero) { System.Runtime.InteropServices.Marshal.FreeHGlobal(impl_data); }
		disposeCkByteData(byteData_data);
		// Copied out before the container is freed.
		byte[] ckstr_outData = ckToBytes(byteData_outData);
		disposeCkByteData(byteData_outData);
		return ckstr_outData;
	}

	// method SignBytesAsync
	public Task SignBytesAsync(byte[] data)
	{
		// Input container for the data to sign in the background.
		IntPtr byteData = newCkByteData();
		IntPtr impl_data = ckFromBytes(data,byteData);
		// The task handle is captured before the input is released.
		IntPtr returnedTask = CkCrypt2U_SignBytesAsyncW(m_pObj,byteData);
		// The input buffer is freed as soon as the starting call returns.
		if (impl_data != IntPtr.Zero) { System.Runtime.InteropServices.Marshal.FreeHGlobal(impl_data); }
		disposeCkByteData(byteData);
		// Zero means no task, and the method returns null.
		if (returnedTask == IntPtr.Zero) {
		    return null;
		}
		return new Task(returnedTask);
	}

	// method SignBytesENC
	public string SignBytesENC(byte[] data)
	{
		// Input container only; the result is an encoded string.
		IntPtr byteData_data = newCkByteData();
		IntPtr impl_data = ckFromBytes(data,byteData_data);
		// Converted after cleanup.
		IntPtr retStr = CkCrypt2U_signBytesENCW(m_pObj,byteData_data);
		if (impl_data != IntPtr.Zero) { System.Runtime.InteropServices.Marshal.FreeHGlobal(impl_data); }
		disposeCkByteData(byteData_data);
		return ckFromUni(retStr);
	}

	// method SignBytesENCAsync
	public Task SignBytesENCAsync(byte[] data)
	{
		// Same early release of inputs as SignBytesAsync.
		IntPtr byteData_data = newCkByteData();
		IntPtr impl_data = ckFromBytes(data,byteData_data);
		// The handle is captured before the buffers are freed.
		IntPtr returnedTask = CkCrypt2U_SignBytesENCAsyncW(m_pObj,byteData_data);
		if (impl_data != IntPtr.Zero) { System.Runtime.InteropServices.Marshal.FreeHGlobal(impl_data); }
		disposeCkByteData(byteData_data);
		// Null when no task handle comes back.
		if (returnedTask == IntPtr.Zero) {
		    return null;
		}
		return new Task(returnedTask);
	}

	// method SignSbENC
	public string SignSbENC(StringBuilder sb)
	{
		// StringBuilder handle in, encoded signature string out.
		IntPtr retStr = CkCrypt2U_signSbENCW(m_pObj,(sb == null) ? IntPtr.Zero : sb.getImpl());
		return ckFromUni(retStr);
	}

	// method SignSbENCAsync
	public Task SignSbENCAsync(StringBuilder sb)
	{
		// Null when no task handle is returned.
		IntPtr returnedTask = CkCrypt2U_SignSbENCAsyncW(m_pObj,(sb == null) ? IntPtr.Zero : sb.getImpl());
		if (returnedTask == IntPtr.Zero) {
		    return null;
		}
		return new Task(returnedTask);
	}

	// method SignString
	public byte[] SignString(string str)
	{
		// Text in directly; only the output uses a container.
		IntPtr byteData_outData = newCkByteData();
		// The status is not stored.
		CkCrypt2U_SignStringW(m_pObj,str,byteData_outData);
		byte[] ckstr_outData = ckToBytes(byteData_outData);
		disposeCkByteData(byteData_outData);
		return ckstr_outData;
	}

	// method SignStringAsync
	public Task SignStringAsync(string str)
	{
		// The string needs no container, so no cleanup precedes the task check.
		IntPtr returnedTask = CkCrypt2U_SignStringAsyncW(m_pObj,str);
		if (returnedTask == IntPtr.Zero) {
		    return null;
		}
		return new Task(returnedTask);
	}

	// method SignStringENC
	public string SignStringENC(string str)
	{
		// String in, encoded signature out.
		IntPtr retStr = CkCrypt2U_signStringENCW(m_pObj,str);
		return ckFromUni(retStr);
	}

	// method SignStringENCAsync
	public Task SignStringENCAsync(string str)
	{
		// Same null-on-zero wrapping as SignStringAsync.
		IntPtr returnedTask = CkCrypt2U_SignStringENCAsyncW(m_pObj,str);
		if (returnedTask == IntPtr.Zero) {
		    return null;
		}
		return new Task(returnedTask);
	}

	// method StringToBytes
	public byte[] StringToBytes(string inStr, string charset)
	{
		// The string and charset name go in; the bytes come out through a container.
		IntPtr byteData_outData = newCkByteData();
		// The status is not stored.
		CkCrypt2U_StringToBytesW(m_pObj,inStr,charset,byteData_outData);
		byte[] ckstr_outData = ckToBytes(byteData_outData);
		disposeCkByteData(byteData_outData);
		return ckstr_outData;
	}

	// method Totp
	public string Totp(string secret, string secretEnc, string t0, string tNow, int tStep, int numDigits, int truncOffset, string hashAlg)
	{
		// Forwards all eight arguments in order; for example, tStep 30 and numDigits 6 are sent as
		// 30 and 6, and the times stay strings.
		IntPtr retStr = CkCrypt2U_totpW(m_pObj,secret,secretEnc,t0,tNow,tStep,numDigits,truncOffset,hashAlg);
		return ckFromUni(retStr);
	}

	// method TrimEndingWith
	public string TrimEndingWith(string inStr, string ending)
	{
		// Two strings in, one string out, with no managed processing.
		IntPtr retStr = CkCrypt2U_trimEndingWithW(m_pObj,inStr,ending);
		return ckFromUni(retStr);
	}

	// method UnlockComponent
	public bool UnlockComponent(string unlockCode)
	{
		// Nonzero native status becomes true.
		int methodResult = CkCrypt2U_UnlockComponentW(m_pObj,unlockCode);
		return (methodResult != 0);
	}

	// method UseCertVault
	public bool UseCertVault(Chilkat.XmlCertVault vault)
	{
		// Passes the vault handle, or zero for null; nonzero becomes true.
		int methodResult = CkCrypt2U_UseCertVaultW(m_pObj,(vault == null) ? IntPtr.Zero : vault.getImpl());
		return (methodResult != 0);
	}

	// method VerifyBdENC
	public bool VerifyBdENC(BinData data, string encodedSig)
	{
		// BinData handle plus encoded signature string; nonzero becomes true.
		int methodResult = CkCrypt2U_VerifyBdENCW(m_pObj,(data == null) ? IntPtr.Zero : data.getImpl(),encodedSig);
		return (methodResult != 0);
	}

	// method VerifyBytes
	public bool VerifyBytes(byte[] data, byte[] sig)
	{
		// Container for the signed data.
		IntPtr byteData_data = newCkByteData();
		IntPtr impl_data = ckFromBytes(data,byteData_data);
		// A second container holds the signature, so two buffer pointers must be freed.
		IntPtr byteData_sig = newCkByteData();
		IntPtr impl_sig = ckFromBytes(sig,byteData_sig);
		// The status is held while both inputs are released.
		int methodResult = CkCrypt2U_VerifyBytesW(m_pObj,byteData_data,byteData_sig);
		// The data buffer is freed first, only when nonzero.
		if (impl_data != IntPtr.Zero) { System.Runtime.InteropServices.Marshal.FreeHGlobal(impl_data); }
		disposeCkByteData(byteData_data);
		// Then the signature buffer, under the same nonzero check.
		if (impl_sig != IntPtr.Zero) { System.Runtime.InteropServices.Marshal.FreeHGlobal(impl_sig); }
		disposeCkByteData(byteData_sig);
		// Nonzero status becomes true after all four resources are released.
		return (methodResult != 0);
	}

	// method VerifyBytesENC
	public bool VerifyBytesENC(byte[] data, string encodedSig)
	{
		// Container for the data; the signature stays a string.
		IntPtr byteData_data = newCkByteData();
		IntPtr impl_data = ckFromBytes(data,byteData_data);
		// The status is held until cleanup.
		int methodResult = CkCrypt2U_VerifyBytesENCW(m_pObj,byteData_data,encodedSig);
		// Freed only when nonzero.
		if (impl_data != IntPtr.Zero) { System.Runtime.InteropServices.Marshal.FreeHGlobal(impl_data); }
		disposeCkByteData(byteData_data);
		return (methodResult != 0);
	}

	// method VerifyDetachedSignature
	public bool VerifyDetachedSignature(string inFilename, string p7sFilename)
	{
		// Both file paths are forwarded, and nonzero status becomes true.
		int methodResult = CkCrypt2U_VerifyDetachedSignatureW(m_pObj,inFilename,p7sFilename);
		return (methodResult != 0);
	}

	// method VerifyP7M
	public bool VerifyP7M(string p7mPath, string destPath)
	{
		// Source and destination paths are forwarded; nonzero becomes true.
		int methodResult = CkCrypt2U_VerifyP7MW(m_pObj,p7mPath,destPath);
		return (methodResult != 0);
	}

	// method VerifyP7S
	public bool VerifyP7S(string inFilename, string p7sFilename)
	{
		// Same shape as VerifyDetachedSignature.
		int methodResult = CkCrypt2U_VerifyP7SW(m_pObj,inFilename,p7sFilename);
		return (methodResult != 0);
	}

	// method VerifySbENC
	public bool VerifySbENC(StringBuilder sb, string encodedSig)
	{
		// StringBuilder handle and encoded signature; nonzero becomes true.
		int methodResult = CkCrypt2U_VerifySbENCW(m_pObj,(sb == null) ? IntPtr.Zero : sb.getImpl(),encodedSig);
		return (methodResult != 0);
	}

	// method VerifyString
	public bool VerifyString(string str, byte[] sig)
	{
		// Container for the signature bytes; the text is passed directly.
		IntPtr byteData_sig = newCkByteData();
		IntPtr impl_sig = ckFromBytes(sig,byteData_sig);
		// The status is held while the signature buffer is released.
		int methodResult = CkCrypt2U_VerifyStringW(m_pObj,str,byteData_sig);
		// Freed only when nonzero.
		if (impl_sig != IntPtr.Zero) { System.Runtime.InteropServices.Marshal.FreeHGlobal(impl_sig); }
		disposeCkByteData(byteData_sig);
		return (methodResult != 0);
	}

	// method VerifyStringENC
	public bool VerifyStringENC(string str, string encodedSig)
	{
		// Two strings in, status out.
		int methodResult = CkCrypt2U_VerifyStringENCW(m_pObj,str,encodedSig);
		return (methodResult != 0);
	}

	// method WriteFile
	public bool WriteFile(string filename, byte[] fileData)
	{
		// Container for the bytes to write.
		IntPtr byteData = newCkByteData();
		IntPtr impl_fileData = ckFromBytes(fileData,byteData);
		// The status is held until cleanup.
		int methodResult = CkCrypt2U_WriteFileW(m_pObj,filename,byteData);
		// Freed after the call, only when nonzero.
		if (impl_fileData != IntPtr.Zero) { System.Runtime.InteropServices.Marshal.FreeHGlobal(impl_fileData); }
		disposeCkByteData(byteData);
		return (methodResult != 0);
	}

		/// <summary>
		/// The runtime marshals the delegate argument as an unmanaged function pointer, which stays
		/// valid only while the delegate itself is reachable.
		/// </summary>
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_setFnAbortCheckW(IntPtr objHandle, Crypt2.AbortCheck func);

		/// <summary>
		/// Registers the PercentDone handler for the object behind objHandle.
		/// </summary>
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_setFnPercentDoneW(IntPtr objHandle, Crypt2.PercentDone func);

		/// <summary>
		/// Registers the ProgressInfo handler, whose string arguments arrive as LPWStr.
		/// </summary>
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_setFnProgressInfoW(IntPtr objHandle, Crypt2.ProgressInfo func);

		/// <summary>
		/// Registers the TaskIdCompleted handler, which receives a plain int.
		/// </summary>
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_setFnTaskIdCompletedW(IntPtr objHandle, Crypt2.TaskIdCompleted func);

		/// <summary>
		/// Registers the TextData handler, which receives a single UTF-16 string.
		/// </summary>
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_setFnTextDataW(IntPtr objHandle, Crypt2.TextData func);

	}
}
