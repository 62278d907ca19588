/*
 * Exposes one native MIME object to managed callers through P/Invoke. Each property and method
 * converts its managed arguments, calls one wide-character native export with the stored handle,
 * and converts the result back. Strings leave as UTF-16 and return through the base-class helper
 * ckFromUni. Other wrapper objects leave as their getImpl handles, or IntPtr.Zero for null, and
 * byte arrays travel in a temporary native byte holder that is built and released around each
 * call. Returned native handles become new owning wrapper objects, and the native release in
 * disposeUnmanaged runs at most once per handle.
 */
namespace Chilkat {
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Managed wrapper around one native MIME object. Each member forwards to a native entry point in
/// the mivoLin-9_5_0 library and passes m_pObj as the first argument. Native int results are read
/// as booleans, where any nonzero value means true.
/// </summary>
public class Mime : CkObject {

	/// <summary>
	/// Native handle for this wrapper. It is set by either constructor, passed as the first
	/// argument of every native call, and set to IntPtr.Zero once disposeUnmanaged has released it,
	/// so any call made after disposal hands the native side a zero handle.
	/// </summary>
	private IntPtr m_pObj;

	/// <summary>
	/// Factory export that produces a new native object; only the parameterless constructor calls
	/// it. The returned IntPtr is stored as is, with no zero check.
	/// </summary>
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_CreateW", CharSet=CharSet.Unicode)]
	static extern IntPtr CkMimeU_CreateW();
	/// <summary>
	/// Release export for a handle this wrapper owns. Only disposeUnmanaged calls it, and the guard
	/// there limits it to one call per owned handle.
	/// </summary>
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_DisposeW", CharSet=CharSet.Unicode)]
	static extern void CkMimeU_DisposeW(IntPtr pObj); 
	/// <summary>
	/// String getters are declared to return IntPtr rather than string. Declared that way, the
	/// interop marshaler does not treat the native result as a managed string buffer it must free.
	/// Each matching property hands the raw pointer to ckFromUni for conversion instead.
	/// </summary>
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_boundaryW", CharSet=CharSet.Unicode)]
	static extern IntPtr CkMimeU_boundaryW(IntPtr pObj);
	/// <summary>
	/// String setters take a managed string that CharSet.Unicode marshals as a null-terminated
	/// UTF-16 buffer. By standard marshaling rules, a null managed value arrives on the native side
	/// as a null pointer.
	/// </summary>
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_putBoundaryW", CharSet=CharSet.Unicode)]
	static extern void CkMimeU_putBoundaryW(IntPtr pObj, string newVal);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_charsetW", CharSet=CharSet.Unicode)]
	static extern IntPtr CkMimeU_charsetW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_putCharsetW", CharSet=CharSet.Unicode)]
	static extern void CkMimeU_putCharsetW(IntPtr pObj, string newVal);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_cmsOptionsW", CharSet=CharSet.Unicode)]
	static extern IntPtr CkMimeU_cmsOptionsW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_putCmsOptionsW", CharSet=CharSet.Unicode)]
	static extern void CkMimeU_putCmsOptionsW(IntPtr pObj, string newVal);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_contentTypeW", CharSet=CharSet.Unicode)]
	static extern IntPtr CkMimeU_contentTypeW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_putContentTypeW", CharSet=CharSet.Unicode)]
	static extern void CkMimeU_putContentTypeW(IntPtr pObj, string newVal);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_currentDateTimeW", CharSet=CharSet.Unicode)]
	static extern IntPtr CkMimeU_currentDateTimeW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_debugLogFilePathW", CharSet=CharSet.Unicode)]
	static extern IntPtr CkMimeU_debugLogFilePathW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_putDebugLogFilePathW", CharSet=CharSet.Unicode)]
	static extern void CkMimeU_putDebugLogFilePathW(IntPtr pObj, string newVal);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_dispositionW", CharSet=CharSet.Unicode)]
	static extern IntPtr CkMimeU_dispositionW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_putDispositionW", CharSet=CharSet.Unicode)]
	static extern void CkMimeU_putDispositionW(IntPtr pObj, string newVal);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_encodingW", CharSet=CharSet.Unicode)]
	static extern IntPtr CkMimeU_encodingW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_putEncodingW", CharSet=CharSet.Unicode)]
	static extern void CkMimeU_putEncodingW(IntPtr pObj, string newVal);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_filenameW", CharSet=CharSet.Unicode)]
	static extern IntPtr CkMimeU_filenameW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_putFilenameW", CharSet=CharSet.Unicode)]
	static extern void CkMimeU_putFilenameW(IntPtr pObj, string newVal);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_lastErrorHtmlW", CharSet=CharSet.Unicode)]
	static extern IntPtr CkMimeU_lastErrorHtmlW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_lastErrorTextW", CharSet=CharSet.Unicode)]
	static extern IntPtr CkMimeU_lastErrorTextW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_lastErrorXmlW", CharSet=CharSet.Unicode)]
	static extern IntPtr CkMimeU_lastErrorXmlW(IntPtr pObj);
	/// <summary>
	/// Boolean-valued native state crosses the boundary as int. The paired bool properties below
	/// read any nonzero value as true and write only 1 or 0.
	/// </summary>
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_getLastMethodSuccessW", CharSet=CharSet.Unicode)]
	static extern int CkMimeU_getLastMethodSuccessW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_putLastMethodSuccessW", CharSet=CharSet.Unicode)]
	static extern void CkMimeU_putLastMethodSuccessW(IntPtr pObj, int newVal);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_micalgW", CharSet=CharSet.Unicode)]
	static extern IntPtr CkMimeU_micalgW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_putMicalgW", CharSet=CharSet.Unicode)]
	static extern void CkMimeU_putMicalgW(IntPtr pObj, string newVal);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_nameW", CharSet=CharSet.Unicode)]
	static extern IntPtr CkMimeU_nameW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_putNameW", CharSet=CharSet.Unicode)]
	static extern void CkMimeU_putNameW(IntPtr pObj, string newVal);
	/// <summary>
	/// Count getters return a plain int that the properties pass back unchanged. No caching happens
	/// here, so each read is a fresh native call.
	/// </summary>
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_getNumEncryptCertsW", CharSet=CharSet.Unicode)]
	static extern int CkMimeU_getNumEncryptCertsW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_getNumHeaderFieldsW", CharSet=CharSet.Unicode)]
	static extern int CkMimeU_getNumHeaderFieldsW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_getNumPartsW", CharSet=CharSet.Unicode)]
	static extern int CkMimeU_getNumPartsW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_getNumSignerCertsW", CharSet=CharSet.Unicode)]
	static extern int CkMimeU_getNumSignerCertsW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_oaepHashW", CharSet=CharSet.Unicode)]
	static extern IntPtr CkMimeU_oaepHashW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_putOaepHashW", CharSet=CharSet.Unicode)]
	static extern void CkMimeU_putOaepHashW(IntPtr pObj, string newVal);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_oaepMgfHashW", CharSet=CharSet.Unicode)]
	static extern IntPtr CkMimeU_oaepMgfHashW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_putOaepMgfHashW", CharSet=CharSet.Unicode)]
	static extern void CkMimeU_putOaepMgfHashW(IntPtr pObj, string newVal);
	/// <summary>
	/// OaepPadding is another bool exposed as an int pair, with the same 1 or 0 convention on the
	/// way in.
	/// </summary>
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_getOaepPaddingW", CharSet=CharSet.Unicode)]
	static extern int CkMimeU_getOaepPaddingW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_putOaepPaddingW", CharSet=CharSet.Unicode)]
	static extern void CkMimeU_putOaepPaddingW(IntPtr pObj, int newVal);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_pkcs7CryptAlgW", CharSet=CharSet.Unicode)]
	static extern IntPtr CkMimeU_pkcs7CryptAlgW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_putPkcs7CryptAlgW", CharSet=CharSet.Unicode)]
	static extern void CkMimeU_putPkcs7CryptAlgW(IntPtr pObj, string newVal);
	/// <summary>
	/// Pkcs7KeyLength is one of the few numeric settings that can be written. The int goes through
	/// without any range check in managed code.
	/// </summary>
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_getPkcs7KeyLengthW", CharSet=CharSet.Unicode)]
	static extern int CkMimeU_getPkcs7KeyLengthW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_putPkcs7KeyLengthW", CharSet=CharSet.Unicode)]
	static extern void CkMimeU_putPkcs7KeyLengthW(IntPtr pObj, int newVal);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_protocolW", CharSet=CharSet.Unicode)]
	static extern IntPtr CkMimeU_protocolW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_putProtocolW", CharSet=CharSet.Unicode)]
	static extern void CkMimeU_putProtocolW(IntPtr pObj, string newVal);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_signingAlgW", CharSet=CharSet.Unicode)]
	static extern IntPtr CkMimeU_signingAlgW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_putSigningAlgW", CharSet=CharSet.Unicode)]
	static extern void CkMimeU_putSigningAlgW(IntPtr pObj, string newVal);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_signingHashAlgW", CharSet=CharSet.Unicode)]
	static extern IntPtr CkMimeU_signingHashAlgW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_putSigningHashAlgW", CharSet=CharSet.Unicode)]
	static extern void CkMimeU_putSigningHashAlgW(IntPtr pObj, string newVal);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_getUnwrapExtrasW", CharSet=CharSet.Unicode)]
	static extern int CkMimeU_getUnwrapExtrasW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_putUnwrapExtrasW", CharSet=CharSet.Unicode)]
	static extern void CkMimeU_putUnwrapExtrasW(IntPtr pObj, int newVal);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_getUseMmDescriptionW", CharSet=CharSet.Unicode)]
	static extern int CkMimeU_getUseMmDescriptionW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_putUseMmDescriptionW", CharSet=CharSet.Unicode)]
	static extern void CkMimeU_putUseMmDescriptionW(IntPtr pObj, int newVal);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_getUseXPkcs7W", CharSet=CharSet.Unicode)]
	static extern int CkMimeU_getUseXPkcs7W(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_putUseXPkcs7W", CharSet=CharSet.Unicode)]
	static extern void CkMimeU_putUseXPkcs7W(IntPtr pObj, int newVal);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_getVerboseLoggingW", CharSet=CharSet.Unicode)]
	static extern int CkMimeU_getVerboseLoggingW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_putVerboseLoggingW", CharSet=CharSet.Unicode)]
	static extern void CkMimeU_putVerboseLoggingW(IntPtr pObj, int newVal);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_versionW", CharSet=CharSet.Unicode)]
	static extern IntPtr CkMimeU_versionW(IntPtr pObj);
	/// <summary>
	/// Exports declared void give the managed wrapper no status to return. The methods built on
	/// them are void too.
	/// </summary>
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_AddContentLengthW", CharSet=CharSet.Unicode)]
	static extern void CkMimeU_AddContentLengthW(IntPtr pObj);
	/// <summary>
	/// Exports that take another object receive that object's raw handle as an IntPtr. The managed
	/// method supplies getImpl(), or IntPtr.Zero when the argument is null.
	/// </summary>
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_AddDecryptCertW", CharSet=CharSet.Unicode)]
	static extern int CkMimeU_AddDecryptCertW(IntPtr pObj, IntPtr cert);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_AddDetachedSignatureW", CharSet=CharSet.Unicode)]
	static extern int CkMimeU_AddDetachedSignatureW(IntPtr pObj, IntPtr cert);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_AddDetachedSignature2W", CharSet=CharSet.Unicode)]
	static extern int CkMimeU_AddDetachedSignature2W(IntPtr pObj, IntPtr cert, int transferHeaderFields);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_AddDetachedSignaturePkW", CharSet=CharSet.Unicode)]
	static extern int CkMimeU_AddDetachedSignaturePkW(IntPtr pObj, IntPtr cert, IntPtr privateKey);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_AddDetachedSignaturePk2W", CharSet=CharSet.Unicode)]
	static extern int CkMimeU_AddDetachedSignaturePk2W(IntPtr pObj, IntPtr cert, IntPtr privateKey, int transferHeaderFields);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_AddEncryptCertW", CharSet=CharSet.Unicode)]
	static extern int CkMimeU_AddEncryptCertW(IntPtr pObj, IntPtr cert);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_AddHeaderFieldW", CharSet=CharSet.Unicode)]
	static extern int CkMimeU_AddHeaderFieldW(IntPtr pObj, string name, string value);
	/// <summary>
	/// Byte input is declared as an IntPtr to a native byte holder, not as a managed array. The
	/// method builds that holder with newCkByteData and ckFromBytes before the call.
	/// </summary>
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_AddPfxSourceDataW", CharSet=CharSet.Unicode)]
	static extern int CkMimeU_AddPfxSourceDataW(IntPtr pObj, IntPtr pfxFileData, string pfxPassword);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_AddPfxSourceFileW", CharSet=CharSet.Unicode)]
	static extern int CkMimeU_AddPfxSourceFileW(IntPtr pObj, string pfxFilePath, string password);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_AppendPartW", CharSet=CharSet.Unicode)]
	static extern int CkMimeU_AppendPartW(IntPtr pObj, IntPtr mime);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_AppendPartFromFileW", CharSet=CharSet.Unicode)]
	static extern int CkMimeU_AppendPartFromFileW(IntPtr pObj, string filename);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_asnBodyToXmlW", CharSet=CharSet.Unicode)]
	static extern IntPtr CkMimeU_asnBodyToXmlW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_ClearEncryptCertsW", CharSet=CharSet.Unicode)]
	static extern void CkMimeU_ClearEncryptCertsW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_ContainsEncryptedPartsW", CharSet=CharSet.Unicode)]
	static extern int CkMimeU_ContainsEncryptedPartsW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_ContainsSignedPartsW", CharSet=CharSet.Unicode)]
	static extern int CkMimeU_ContainsSignedPartsW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_Convert8BitW", CharSet=CharSet.Unicode)]
	static extern void CkMimeU_Convert8BitW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_ConvertToMultipartAltW", CharSet=CharSet.Unicode)]
	static extern int CkMimeU_ConvertToMultipartAltW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_ConvertToMultipartMixedW", CharSet=CharSet.Unicode)]
	static extern int CkMimeU_ConvertToMultipartMixedW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_ConvertToSignedW", CharSet=CharSet.Unicode)]
	static extern int CkMimeU_ConvertToSignedW(IntPtr pObj, IntPtr cert);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_ConvertToSignedPkW", CharSet=CharSet.Unicode)]
	static extern int CkMimeU_ConvertToSignedPkW(IntPtr pObj, IntPtr cert, IntPtr privateKey);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_DecryptW", CharSet=CharSet.Unicode)]
	static extern int CkMimeU_DecryptW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_Decrypt2W", CharSet=CharSet.Unicode)]
	static extern int CkMimeU_Decrypt2W(IntPtr pObj, IntPtr cert, IntPtr privateKey);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_DecryptUsingCertW", CharSet=CharSet.Unicode)]
	static extern int CkMimeU_DecryptUsingCertW(IntPtr pObj, IntPtr cert);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_DecryptUsingPfxDataW", CharSet=CharSet.Unicode)]
	static extern int CkMimeU_DecryptUsingPfxDataW(IntPtr pObj, IntPtr pfxData, string password);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_DecryptUsingPfxFileW", CharSet=CharSet.Unicode)]
	static extern int CkMimeU_DecryptUsingPfxFileW(IntPtr pObj, string pfxFilePath, string pfxPassword);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_EncryptW", CharSet=CharSet.Unicode)]
	static extern int CkMimeU_EncryptW(IntPtr pObj, IntPtr cert);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_EncryptNW", CharSet=CharSet.Unicode)]
	static extern int CkMimeU_EncryptNW(IntPtr pObj);
	/// <summary>
	/// Exports returning IntPtr for an object yield a handle to a separate native object, or zero
	/// when there is none. The managed method maps zero to null and otherwise wraps the handle in
	/// an owning wrapper.
	/// </summary>
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_ExtractPartsToFilesW", CharSet=CharSet.Unicode)]
	static extern IntPtr CkMimeU_ExtractPartsToFilesW(IntPtr pObj, string dirPath);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_FindIssuerW", CharSet=CharSet.Unicode)]
	static extern IntPtr CkMimeU_FindIssuerW(IntPtr pObj, IntPtr cert);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_GetBodyBdW", CharSet=CharSet.Unicode)]
	static extern int CkMimeU_GetBodyBdW(IntPtr pObj, IntPtr binDat);
	/// <summary>
	/// Output-byte exports fill a holder passed in as pRetVal. The int they return is a status
	/// rather than the data.
	/// </summary>
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_GetBodyBinaryW", CharSet=CharSet.Unicode)]
	static extern int CkMimeU_GetBodyBinaryW(IntPtr pObj, IntPtr pRetVal);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_getBodyDecodedW", CharSet=CharSet.Unicode)]
	static extern IntPtr CkMimeU_getBodyDecodedW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_getBodyEncodedW", CharSet=CharSet.Unicode)]
	static extern IntPtr CkMimeU_getBodyEncodedW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_GetEncryptCertW", CharSet=CharSet.Unicode)]
	static extern IntPtr CkMimeU_GetEncryptCertW(IntPtr pObj, int index);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_getEntireBodyW", CharSet=CharSet.Unicode)]
	static extern IntPtr CkMimeU_getEntireBodyW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_getEntireHeadW", CharSet=CharSet.Unicode)]
	static extern IntPtr CkMimeU_getEntireHeadW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_getHeaderFieldW", CharSet=CharSet.Unicode)]
	static extern IntPtr CkMimeU_getHeaderFieldW(IntPtr pObj, string fieldName);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_getHeaderFieldAttributeW", CharSet=CharSet.Unicode)]
	static extern IntPtr CkMimeU_getHeaderFieldAttributeW(IntPtr pObj, string name, string attrName);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_getHeaderFieldNameW", CharSet=CharSet.Unicode)]
	static extern IntPtr CkMimeU_getHeaderFieldNameW(IntPtr pObj, int index);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_getHeaderFieldValueW", CharSet=CharSet.Unicode)]
	static extern IntPtr CkMimeU_getHeaderFieldValueW(IntPtr pObj, int index);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_getMimeW", CharSet=CharSet.Unicode)]
	static extern IntPtr CkMimeU_getMimeW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_GetMimeBdW", CharSet=CharSet.Unicode)]
	static extern int CkMimeU_GetMimeBdW(IntPtr pObj, IntPtr bindat);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_GetMimeBytesW", CharSet=CharSet.Unicode)]
	static extern int CkMimeU_GetMimeBytesW(IntPtr pObj, IntPtr pRetVal);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_GetMimeSbW", CharSet=CharSet.Unicode)]
	static extern int CkMimeU_GetMimeSbW(IntPtr pObj, IntPtr sb);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_GetPartW", CharSet=CharSet.Unicode)]
	static extern IntPtr CkMimeU_GetPartW(IntPtr pObj, int index);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_getSignatureSigningTimeStrW", CharSet=CharSet.Unicode)]
	static extern IntPtr CkMimeU_getSignatureSigningTimeStrW(IntPtr pObj, int index);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_GetSignerCertW", CharSet=CharSet.Unicode)]
	static extern IntPtr CkMimeU_GetSignerCertW(IntPtr pObj, int index);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_GetSignerCertChainW", CharSet=CharSet.Unicode)]
	static extern IntPtr CkMimeU_GetSignerCertChainW(IntPtr pObj, int index);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_getStructureW", CharSet=CharSet.Unicode)]
	static extern IntPtr CkMimeU_getStructureW(IntPtr pObj, string fmt);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_getXmlW", CharSet=CharSet.Unicode)]
	static extern IntPtr CkMimeU_getXmlW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_HasSignatureSigningTimeW", CharSet=CharSet.Unicode)]
	static extern int CkMimeU_HasSignatureSigningTimeW(IntPtr pObj, int index);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_IsApplicationDataW", CharSet=CharSet.Unicode)]
	static extern int CkMimeU_IsApplicationDataW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_IsAttachmentW", CharSet=CharSet.Unicode)]
	static extern int CkMimeU_IsAttachmentW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_IsAudioW", CharSet=CharSet.Unicode)]
	static extern int CkMimeU_IsAudioW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_IsEncryptedW", CharSet=CharSet.Unicode)]
	static extern int CkMimeU_IsEncryptedW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_IsHtmlW", CharSet=CharSet.Unicode)]
	static extern int CkMimeU_IsHtmlW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_IsImageW", CharSet=CharSet.Unicode)]
	static extern int CkMimeU_IsImageW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_IsMultipartW", CharSet=CharSet.Unicode)]
	static extern int CkMimeU_IsMultipartW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_IsMultipartAlternativeW", CharSet=CharSet.Unicode)]
	static extern int CkMimeU_IsMultipartAlternativeW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_IsMultipartMixedW", CharSet=CharSet.Unicode)]
	static extern int CkMimeU_IsMultipartMixedW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_IsMultipartRelatedW", CharSet=CharSet.Unicode)]
	static extern int CkMimeU_IsMultipartRelatedW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_IsPlainTextW", CharSet=CharSet.Unicode)]
	static extern int CkMimeU_IsPlainTextW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_IsSignedW", CharSet=CharSet.Unicode)]
	static extern int CkMimeU_IsSignedW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_IsTextW", CharSet=CharSet.Unicode)]
	static extern int CkMimeU_IsTextW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_IsUnlockedW", CharSet=CharSet.Unicode)]
	static extern int CkMimeU_IsUnlockedW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_IsVideoW", CharSet=CharSet.Unicode)]
	static extern int CkMimeU_IsVideoW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_IsXmlW", CharSet=CharSet.Unicode)]
	static extern int CkMimeU_IsXmlW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_LastJsonDataW", CharSet=CharSet.Unicode)]
	static extern IntPtr CkMimeU_LastJsonDataW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_LoadMimeW", CharSet=CharSet.Unicode)]
	static extern int CkMimeU_LoadMimeW(IntPtr pObj, string mimeMsg);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_LoadMimeBdW", CharSet=CharSet.Unicode)]
	static extern int CkMimeU_LoadMimeBdW(IntPtr pObj, IntPtr bindat);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_LoadMimeBytesW", CharSet=CharSet.Unicode)]
	static extern int CkMimeU_LoadMimeBytesW(IntPtr pObj, IntPtr binData);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_LoadMimeFileW", CharSet=CharSet.Unicode)]
	static extern int CkMimeU_LoadMimeFileW(IntPtr pObj, string fileName);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_LoadMimeSbW", CharSet=CharSet.Unicode)]
	static extern int CkMimeU_LoadMimeSbW(IntPtr pObj, IntPtr sb);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_LoadXmlW", CharSet=CharSet.Unicode)]
	static extern int CkMimeU_LoadXmlW(IntPtr pObj, string xml);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_LoadXmlFileW", CharSet=CharSet.Unicode)]
	static extern int CkMimeU_LoadXmlFileW(IntPtr pObj, string fileName);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_NewMessageRfc822W", CharSet=CharSet.Unicode)]
	static extern int CkMimeU_NewMessageRfc822W(IntPtr pObj, IntPtr mimeObject);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_NewMultipartAlternativeW", CharSet=CharSet.Unicode)]
	static extern int CkMimeU_NewMultipartAlternativeW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_NewMultipartMixedW", CharSet=CharSet.Unicode)]
	static extern int CkMimeU_NewMultipartMixedW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_NewMultipartRelatedW", CharSet=CharSet.Unicode)]
	static extern int CkMimeU_NewMultipartRelatedW(IntPtr pObj);
	/// <summary>
	/// The bAllOccurrences flag crosses as int. RemoveHeaderField converts true to 1 and false to
	/// 0.
	/// </summary>
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_RemoveHeaderFieldW", CharSet=CharSet.Unicode)]
	static extern void CkMimeU_RemoveHeaderFieldW(IntPtr pObj, string fieldName, int bAllOccurrences);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_RemovePartW", CharSet=CharSet.Unicode)]
	static extern int CkMimeU_RemovePartW(IntPtr pObj, int index);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_SaveBodyW", CharSet=CharSet.Unicode)]
	static extern int CkMimeU_SaveBodyW(IntPtr pObj, string filename);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_SaveLastErrorW", CharSet=CharSet.Unicode)]
	static extern int CkMimeU_SaveLastErrorW(IntPtr pObj, string path);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_SaveMimeW", CharSet=CharSet.Unicode)]
	static extern int CkMimeU_SaveMimeW(IntPtr pObj, string filename);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_SaveXmlW", CharSet=CharSet.Unicode)]
	static extern int CkMimeU_SaveXmlW(IntPtr pObj, string filename);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_SetBodyW", CharSet=CharSet.Unicode)]
	static extern void CkMimeU_SetBodyW(IntPtr pObj, string str);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_SetBodyFromBinaryW", CharSet=CharSet.Unicode)]
	static extern int CkMimeU_SetBodyFromBinaryW(IntPtr pObj, IntPtr binData);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_SetBodyFromEncodedW", CharSet=CharSet.Unicode)]
	static extern int CkMimeU_SetBodyFromEncodedW(IntPtr pObj, string encoding, string str);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_SetBodyFromFileW", CharSet=CharSet.Unicode)]
	static extern int CkMimeU_SetBodyFromFileW(IntPtr pObj, string fileName);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_SetBodyFromHtmlW", CharSet=CharSet.Unicode)]
	static extern int CkMimeU_SetBodyFromHtmlW(IntPtr pObj, string str);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_SetBodyFromPlainTextW", CharSet=CharSet.Unicode)]
	static extern int CkMimeU_SetBodyFromPlainTextW(IntPtr pObj, string str);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_SetBodyFromXmlW", CharSet=CharSet.Unicode)]
	static extern int CkMimeU_SetBodyFromXmlW(IntPtr pObj, string str);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_SetCSPW", CharSet=CharSet.Unicode)]
	static extern int CkMimeU_SetCSPW(IntPtr pObj, IntPtr csp);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_SetHeaderFieldW", CharSet=CharSet.Unicode)]
	static extern int CkMimeU_SetHeaderFieldW(IntPtr pObj, string name, string value);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_SetVerifyCertW", CharSet=CharSet.Unicode)]
	static extern int CkMimeU_SetVerifyCertW(IntPtr pObj, IntPtr cert);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_UnlockComponentW", CharSet=CharSet.Unicode)]
	static extern int CkMimeU_UnlockComponentW(IntPtr pObj, string unlockCode);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_UnwrapSecurityW", CharSet=CharSet.Unicode)]
	static extern int CkMimeU_UnwrapSecurityW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_UrlEncodeBodyW", CharSet=CharSet.Unicode)]
	static extern void CkMimeU_UrlEncodeBodyW(IntPtr pObj, string charset);
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_UseCertVaultW", CharSet=CharSet.Unicode)]
	static extern int CkMimeU_UseCertVaultW(IntPtr pObj, IntPtr vault);
	/// <summary>
	/// Verify takes only the handle, so anything it checks must already be held by the native
	/// object from earlier loads or settings.
	/// </summary>
	[DllImport(ChilkatConst.DllPath, EntryPoint="CkMimeU_VerifyW", CharSet=CharSet.Unicode)]
	static extern int CkMimeU_VerifyW(IntPtr pObj); 

	/// <summary>
	/// Records whether this wrapper still owns a live handle that must be released. Both
	/// constructors set it to true, and the first disposeUnmanaged clears it so later calls skip
	/// the native release.
	/// </summary>
	private bool m_needDisposal = false;
	
	/// <summary>
	/// Creates a fresh native object and owns it from the start.
	/// </summary>
	public Mime()
	{
		// The handle is stored without a zero check. If creation fails, later calls pass zero and
		// disposal still calls DisposeW once with zero.
		m_pObj = CkMimeU_CreateW();
		m_needDisposal = true;
	}
	
	/// <summary>
	/// Adopts an existing native handle and takes over releasing it. GetPart uses this constructor
	/// after checking for zero. Handing the same handle to two wrappers would release it twice,
	/// once per wrapper.
	/// </summary>
	public Mime(IntPtr p)
	{
		m_pObj = p;
		// Ownership is assumed unconditionally, so the supplied handle is released when this
		// wrapper is disposed or finalized.
		m_needDisposal = true;
	}
	
	/// <summary>
	/// Releases the native object at most once. Clearing the flag first makes a second call, for
	/// example an explicit dispose followed by the finalizer, fall straight through.
	/// </summary>
	protected override void disposeUnmanaged()
	{
	    if (m_needDisposal)
	    {
	        // The flag is cleared before any other step, so a repeated or re-entrant call cannot
	        // reach DisposeW a second time.
	        m_needDisposal = false;
			// The handle is copied to a local and the field is zeroed before the release. This way
			// the object never holds a pointer to freed native memory, even while DisposeW is
			// running.
			IntPtr tmp = m_pObj;
			m_pObj = IntPtr.Zero;
			CkMimeU_DisposeW(tmp);
		}
	}
	
	/// <summary>
	/// The finalizer is the fallback release path when the wrapper was never disposed explicitly.
	/// If disposal already ran, the flag is false and this does nothing.
	/// </summary>
	~Mime()
	{
	    disposeUnmanaged();
	}
	
	/// <summary>
	/// Returns the raw handle without giving up ownership. Other wrappers pass it into their own
	/// native calls, as AppendPart and NewMessageRfc822 do with a Mime argument. The value is
	/// IntPtr.Zero after disposal, and a handle copied out earlier stops being valid once this
	/// wrapper releases it.
	/// </summary>
	public IntPtr getImpl()
	{
	    return m_pObj;
	}
	
	// ----------------------------
	// Property Boundary
	// ----------------------------
	public String Boundary {
		// Every string getter follows this shape: the native call returns a pointer to text, and
		// ckFromUni turns it into the returned String.
		get { return ckFromUni(CkMimeU_boundaryW(m_pObj)); }
		// The setter passes value straight through. Managed code applies no validation or
		// normalisation, so whatever the native side accepts decides the outcome.
		set { CkMimeU_putBoundaryW(m_pObj,value); }
	}

	// ----------------------------
	// Property Charset
	// ----------------------------
	public String Charset {
		// Charset is read and written with no conversion beyond UTF-16 marshaling. The wrapper
		// keeps no managed copy, so a read always reflects the current native value.
		get { return ckFromUni(CkMimeU_charsetW(m_pObj)); }
		set { CkMimeU_putCharsetW(m_pObj,value); }
	}

	// ----------------------------
	// Property CmsOptions
	// ----------------------------
	public String CmsOptions {
		// CmsOptions is an opaque string here; the wrapper neither parses nor checks its format.
		get { return ckFromUni(CkMimeU_cmsOptionsW(m_pObj)); }
		set { CkMimeU_putCmsOptionsW(m_pObj,value); }
	}

	// ----------------------------
	// Property ContentType
	// ----------------------------
	public String ContentType {
		// ContentType is read fresh from native state on each get. If a native method changes the
		// object's content type, the next read shows the new value without any managed
		// bookkeeping.
		get { return ckFromUni(CkMimeU_contentTypeW(m_pObj)); }
		set { CkMimeU_putContentTypeW(m_pObj,value); }
	}

	// ----------------------------
	// Property CurrentDateTime
	// ----------------------------
	public String CurrentDateTime {
		// CurrentDateTime has only a getter, so callers cannot assign it. Each read makes a new
		// native call and may return a different value.
		get { return ckFromUni(CkMimeU_currentDateTimeW(m_pObj)); }
	}

	// ----------------------------
	// Property DebugLogFilePath
	// ----------------------------
	public String DebugLogFilePath {
		get { return ckFromUni(CkMimeU_debugLogFilePathW(m_pObj)); }
		// The log path is only forwarded. Whether and when a file is written depends on the native
		// side, not on this setter.
		set { CkMimeU_putDebugLogFilePathW(m_pObj,value); }
	}

	// ----------------------------
	// Property Disposition
	// ----------------------------
	public String Disposition {
		get { return ckFromUni(CkMimeU_dispositionW(m_pObj)); }
		// Disposition, like the other header-backed strings, round-trips through native state with
		// no managed cache.
		set { CkMimeU_putDispositionW(m_pObj,value); }
	}

	// ----------------------------
	// Property Encoding
	// ----------------------------
	public String Encoding {
		get { return ckFromUni(CkMimeU_encodingW(m_pObj)); }
		// Encoding is passed as free text. An unsupported name is not rejected in managed code.
		set { CkMimeU_putEncodingW(m_pObj,value); }
	}

	// ----------------------------
	// Property Filename
	// ----------------------------
	public String Filename {
		get { return ckFromUni(CkMimeU_filenameW(m_pObj)); }
		// Filename is forwarded as given; the wrapper does no path handling or existence check.
		set { CkMimeU_putFilenameW(m_pObj,value); }
	}

	// ----------------------------
	// Property LastErrorHtml
	// ----------------------------
	public String LastErrorHtml {
		// The three last-error views are read-only and reflect whatever the most recent native
		// call recorded. Read them right after the call of interest, because a later call through
		// this wrapper may replace them.
		get { return ckFromUni(CkMimeU_lastErrorHtmlW(m_pObj)); }
	}

	// ----------------------------
	// Property LastErrorText
	// ----------------------------
	public String LastErrorText {
		// LastErrorText comes back through the same pointer-to-string conversion as the other
		// getters.
		get { return ckFromUni(CkMimeU_lastErrorTextW(m_pObj)); }
	}

	// ----------------------------
	// Property LastErrorXml
	// ----------------------------
	public String LastErrorXml {
		// LastErrorXml is read-only like the other error views.
		get { return ckFromUni(CkMimeU_lastErrorXmlW(m_pObj)); }
	}

	// ----------------------------
	// Property LastMethodSuccess
	// ----------------------------
	public bool LastMethodSuccess {
		// Any nonzero native value maps to true. For example, a native 2 reads as true and 0 reads
		// as false.
		get { return 0!=CkMimeU_getLastMethodSuccessW(m_pObj); }
		// Writing true stores 1 and writing false stores 0. A value of 2 written this way could
		// never come back from a later read as 2.
		set { CkMimeU_putLastMethodSuccessW(m_pObj,value ? 1 : 0); }
	}

	// ----------------------------
	// Property Micalg
	// ----------------------------
	public String Micalg {
		// Micalg is a free-form string forwarded in both directions.
		get { return ckFromUni(CkMimeU_micalgW(m_pObj)); }
		set { CkMimeU_putMicalgW(m_pObj,value); }
	}

	// ----------------------------
	// Property Name
	// ----------------------------
	public String Name {
		// Name reads and writes native state directly, with no managed copy.
		get { return ckFromUni(CkMimeU_nameW(m_pObj)); }
		set { CkMimeU_putNameW(m_pObj,value); }
	}

	// ----------------------------
	// Property NumEncryptCerts
	// ----------------------------
	public int NumEncryptCerts {
		// A read-only count that comes straight from the native object. GetEncryptCert takes an
		// index with no managed bounds check, so this count is the only managed view of how many
		// entries there are.
		get { return CkMimeU_getNumEncryptCertsW(m_pObj); }
	}

	// ----------------------------
	// Property NumHeaderFields
	// ----------------------------
	public int NumHeaderFields {
		// The header-field count pairs with GetHeaderFieldName and GetHeaderFieldValue, which take
		// the same kind of index without checking it in managed code.
		get { return CkMimeU_getNumHeaderFieldsW(m_pObj); }
	}

	// ----------------------------
	// Property NumParts
	// ----------------------------
	public int NumParts {
		// The part count pairs with GetPart and RemovePart. A RemovePart call can change it, so
		// re-read it after removing rather than reusing an earlier value.
		get { return CkMimeU_getNumPartsW(m_pObj); }
	}

	// ----------------------------
	// Property NumSignerCerts
	// ----------------------------
	public int NumSignerCerts {
		// The signer count pairs with the index-taking signer methods: GetSignerCert,
		// GetSignerCertChain, HasSignatureSigningTime and GetSignatureSigningTimeStr.
		get { return CkMimeU_getNumSignerCertsW(m_pObj); }
	}

	// ----------------------------
	// Property OaepHash
	// ----------------------------
	public String OaepHash {
		// OaepHash is a string setting with no managed validation.
		get { return ckFromUni(CkMimeU_oaepHashW(m_pObj)); }
		set { CkMimeU_putOaepHashW(m_pObj,value); }
	}

	// ----------------------------
	// Property OaepMgfHash
	// ----------------------------
	public String OaepMgfHash {
		// OaepMgfHash is forwarded the same way as OaepHash.
		get { return ckFromUni(CkMimeU_oaepMgfHashW(m_pObj)); }
		set { CkMimeU_putOaepMgfHashW(m_pObj,value); }
	}

	// ----------------------------
	// Property OaepPadding
	// ----------------------------
	public bool OaepPadding {
		// Nonzero reads as true; writes send 1 for true and 0 for false.
		get { return 0!=CkMimeU_getOaepPaddingW(m_pObj); }
		set { CkMimeU_putOaepPaddingW(m_pObj,value ? 1 : 0); }
	}

	// ----------------------------
	// Property Pkcs7CryptAlg
	// ----------------------------
	public String Pkcs7CryptAlg {
		// Pkcs7CryptAlg is an opaque name string forwarded in both directions.
		get { return ckFromUni(CkMimeU_pkcs7CryptAlgW(m_pObj)); }
		set { CkMimeU_putPkcs7CryptAlgW(m_pObj,value); }
	}

	// ----------------------------
	// Property Pkcs7KeyLength
	// ----------------------------
	public int Pkcs7KeyLength {
		// The key length reads back as the native int. The setter forwards negative or zero values
		// unchanged, because managed code does no range checking.
		get { return CkMimeU_getPkcs7KeyLengthW(m_pObj); }
		set { CkMimeU_putPkcs7KeyLengthW(m_pObj,value); }
	}

	// ----------------------------
	// Property Protocol
	// ----------------------------
	public String Protocol {
		// Protocol is a plain string forwarded in both directions.
		get { return ckFromUni(CkMimeU_protocolW(m_pObj)); }
		set { CkMimeU_putProtocolW(m_pObj,value); }
	}

	// ----------------------------
	// Property SigningAlg
	// ----------------------------
	public String SigningAlg {
		// SigningAlg is a free-text setting; the wrapper does not check it.
		get { return ckFromUni(CkMimeU_signingAlgW(m_pObj)); }
		set { CkMimeU_putSigningAlgW(m_pObj,value); }
	}

	// ----------------------------
	// Property SigningHashAlg
	// ----------------------------
	public String SigningHashAlg {
		// SigningHashAlg is forwarded without managed validation.
		get { return ckFromUni(CkMimeU_signingHashAlgW(m_pObj)); }
		set { CkMimeU_putSigningHashAlgW(m_pObj,value); }
	}

	// ----------------------------
	// Property UnwrapExtras
	// ----------------------------
	public bool UnwrapExtras {
		// Same 0 or 1 encoding as the other boolean properties.
		get { return 0!=CkMimeU_getUnwrapExtrasW(m_pObj); }
		set { CkMimeU_putUnwrapExtrasW(m_pObj,value ? 1 : 0); }
	}

	// ----------------------------
	// Property UseMmDescription
	// ----------------------------
	public bool UseMmDescription {
		// UseMmDescription uses the same int-backed flag convention.
		get { return 0!=CkMimeU_getUseMmDescriptionW(m_pObj); }
		set { CkMimeU_putUseMmDescriptionW(m_pObj,value ? 1 : 0); }
	}

	// ----------------------------
	// Property UseXPkcs7
	// ----------------------------
	public bool UseXPkcs7 {
		// UseXPkcs7 uses the same int-backed flag convention.
		get { return 0!=CkMimeU_getUseXPkcs7W(m_pObj); }
		set { CkMimeU_putUseXPkcs7W(m_pObj,value ? 1 : 0); }
	}

	// ----------------------------
	// Property VerboseLogging
	// ----------------------------
	public bool VerboseLogging {
		// VerboseLogging uses the same int-backed flag convention; the wrapper only relays the
		// flag to native state.
		get { return 0!=CkMimeU_getVerboseLoggingW(m_pObj); }
		set { CkMimeU_putVerboseLoggingW(m_pObj,value ? 1 : 0); }
	}

	// ----------------------------
	// Property Version
	// ----------------------------
	public String Version {
		// Version is read-only and comes through the same pointer-to-string conversion.
		get { return ckFromUni(CkMimeU_versionW(m_pObj)); }
	}

	// ----------------------------
	// Method AddContentLength
	// ----------------------------
	public void AddContentLength()
	{
		// The native export returns nothing, so the caller gets no status here. LastMethodSuccess
		// or the error properties are the only follow-up this wrapper offers.
		CkMimeU_AddContentLengthW(m_pObj);

	}

	// ----------------------------
	// Method AddDecryptCert
	// ----------------------------
	public bool AddDecryptCert(Cert cert)
	{
		// A null cert is sent as IntPtr.Zero rather than raising an exception in managed code. The
		// native side then decides the result, which comes back as the usual nonzero-means-true
		// bool.
		int retval = CkMimeU_AddDecryptCertW(m_pObj, (cert == null) ? System.IntPtr.Zero : cert.getImpl());
		return (retval!=0) ? true : false;
	}

	// ----------------------------
	// Method AddDetachedSignature
	// ----------------------------
	public bool AddDetachedSignature(Cert cert)
	{
		// Only the certificate handle is passed. Any private key needed for signing must be
		// reachable by the native side from that cert or from earlier setup, since no key argument
		// exists here.
		int retval = CkMimeU_AddDetachedSignatureW(m_pObj, (cert == null) ? System.IntPtr.Zero : cert.getImpl());
		return (retval!=0) ? true : false;
	}

	// ----------------------------
	// Method AddDetachedSignature2
	// ----------------------------
	public bool AddDetachedSignature2(Cert cert, bool transferHeaderFields)
	{
		// Identical to AddDetachedSignature except for the extra flag, which is sent as 1 for true
		// and 0 for false.
		int retval = CkMimeU_AddDetachedSignature2W(m_pObj, (cert == null) ? System.IntPtr.Zero : cert.getImpl(), transferHeaderFields ? 1 : 0);
		return (retval!=0) ? true : false;
	}

	// ----------------------------
	// Method AddDetachedSignaturePk
	// ----------------------------
	public bool AddDetachedSignaturePk(Cert cert, PrivateKey privateKey)
	{
		// Cert and key are each mapped independently, so passing one as null still sends the
		// other's handle.
		int retval = CkMimeU_AddDetachedSignaturePkW(m_pObj, (cert == null) ? System.IntPtr.Zero : cert.getImpl(), (privateKey == null) ? System.IntPtr.Zero : privateKey.getImpl());
		return (retval!=0) ? true : false;
	}

	// ----------------------------
	// Method AddDetachedSignaturePk2
	// ----------------------------
	public bool AddDetachedSignaturePk2(Cert cert, PrivateKey privateKey, bool transferHeaderFields)
	{
		// Combines the explicit key of AddDetachedSignaturePk with the header-transfer flag of
		// AddDetachedSignature2, with each null argument mapped to zero on its own.
		int retval = CkMimeU_AddDetachedSignaturePk2W(m_pObj, (cert == null) ? System.IntPtr.Zero : cert.getImpl(), (privateKey == null) ? System.IntPtr.Zero : privateKey.getImpl(), transferHeaderFields ? 1 : 0);
		return (retval!=0) ? true : false;
	}

	// ----------------------------
	// Method AddEncryptCert
	// ----------------------------
	public bool AddEncryptCert(Cert cert)
	{
		// Each successful call is expected to be counted by NumEncryptCerts. ClearEncryptCerts is
		// the shown way to empty that collection.
		int retval = CkMimeU_AddEncryptCertW(m_pObj, (cert == null) ? System.IntPtr.Zero : cert.getImpl());
		return (retval!=0) ? true : false;
	}

	// ----------------------------
	// Method AddHeaderField
	// ----------------------------
	public bool AddHeaderField(string name, string value)
	{
		// Both strings go out as UTF-16, and null ones as null pointers. The bool result is the
		// only feedback on whether the native side accepted them.
		int retval = CkMimeU_AddHeaderFieldW(m_pObj, name, value);
		return (retval!=0) ? true : false;
	}

	// ----------------------------
	// Method AddPfxSourceData
	// ----------------------------
	public bool AddPfxSourceData(byte[] pfxFileData, string pfxPassword)
	{
		// newCkByteData creates the native byte holder that the export receives in place of the
		// managed array.
		IntPtr byteData = newCkByteData();
		// ckFromBytes copies pfxFileData into the holder and can return an unmanaged buffer. That
		// buffer is kept so it can be freed after the native call, not before, because the call
		// may still be using it.
		IntPtr dataBuf = ckFromBytes(pfxFileData,byteData);
		int retval = CkMimeU_AddPfxSourceDataW(m_pObj, byteData, pfxPassword);
		// The buffer is freed only when ckFromBytes returned one, hence the zero check. The holder
		// is released on the next line in either case.
		if (dataBuf != System.IntPtr.Zero) Marshal.FreeHGlobal(dataBuf);
		disposeCkByteData(byteData);
		// The status is read before the cleanup runs, so freeing the holder and buffer does not
		// affect the returned bool.
		return (retval!=0) ? true : false;
	}

	// ----------------------------
	// Method AddPfxSourceFile
	// ----------------------------
	public bool AddPfxSourceFile(string pfxFilePath, string password)
	{
		// The file path and password are passed as strings. The wrapper does not open or check the
		// file; any read failure shows up only as a false result.
		int retval = CkMimeU_AddPfxSourceFileW(m_pObj, pfxFilePath, password);
		return (retval!=0) ? true : false;
	}

	// ----------------------------
	// Method AppendPart
	// ----------------------------
	public bool AppendPart(Mime mime)
	{
		// Passes the other wrapper's handle, and ownership stays with that wrapper. Disposing mime
		// afterwards releases its handle, and a null mime is sent as zero.
		int retval = CkMimeU_AppendPartW(m_pObj, (mime == null) ? System.IntPtr.Zero : mime.getImpl());
		return (retval!=0) ? true : false;
	}

	// ----------------------------
	// Method AppendPartFromFile
	// ----------------------------
	public bool AppendPartFromFile(string filename)
	{
		// The filename is forwarded unchanged; any file handling happens on the native side.
		int retval = CkMimeU_AppendPartFromFileW(m_pObj, filename);
		return (retval!=0) ? true : false;
	}

	// ----------------------------
	// Method AsnBodyToXml
	// ----------------------------
	public String AsnBodyToXml()
	{
		// Returns the converted string; failure is reported only through what ckFromUni produces
		// and the LastMethodSuccess flag.
		IntPtr retval = CkMimeU_asnBodyToXmlW(m_pObj);
		return ckFromUni(retval);
	}

	// ----------------------------
	// Method ClearEncryptCerts
	// ----------------------------
	public void ClearEncryptCerts()
	{
		// A void call with no status; afterwards NumEncryptCerts can be read to see the native
		// count.
		CkMimeU_ClearEncryptCertsW(m_pObj);

	}

	// ----------------------------
	// Method ContainsEncryptedParts
	// ----------------------------
	public bool ContainsEncryptedParts()
	{
		// This is a query, so its result is the answer rather than a success code, read as nonzero
		// means true.
		int retval = CkMimeU_ContainsEncryptedPartsW(m_pObj);
		return (retval!=0) ? true : false;
	}

	// ----------------------------
	// Method ContainsSignedParts
	// ----------------------------
	public bool ContainsSignedParts()
	{
		// Same shape as ContainsEncryptedParts: a nonzero native reply gives true.
		int retval = CkMimeU_ContainsSignedPartsW(m_pObj);
		return (retval!=0) ? true : false;
	}

	// ----------------------------
	// Method Convert8Bit
	// ----------------------------
	public void Convert8Bit()
	{
		// Void call: the wrapper cannot report whether any conversion happened.
		CkMimeU_Convert8BitW(m_pObj);

	}

	// ----------------------------
	// Method ConvertToMultipartAlt
	// ----------------------------
	public bool ConvertToMultipartAlt()
	{
		// Restructures the native object in place. Part wrappers obtained earlier from GetPart
		// stay tied to their own handles, and NumParts should be re-read afterwards.
		int retval = CkMimeU_ConvertToMultipartAltW(m_pObj);
		return (retval!=0) ? true : false;
	}

	// ----------------------------
	// Method ConvertToMultipartMixed
	// ----------------------------
	public bool ConvertToMultipartMixed()
	{
		// Same in-place pattern as ConvertToMultipartAlt; the bool reports native success.
		int retval = CkMimeU_ConvertToMultipartMixedW(m_pObj);
		return (retval!=0) ? true : false;
	}

	// ----------------------------
	// Method ConvertToSigned
	// ----------------------------
	public bool ConvertToSigned(Cert cert)
	{
		// Only the certificate is passed, so any signing key must be obtainable through it on the
		// native side. ConvertToSignedPk is the variant that supplies the key explicitly.
		int retval = CkMimeU_ConvertToSignedW(m_pObj, (cert == null) ? System.IntPtr.Zero : cert.getImpl());
		return (retval!=0) ? true : false;
	}

	// ----------------------------
	// Method ConvertToSignedPk
	// ----------------------------
	public bool ConvertToSignedPk(Cert cert, PrivateKey privateKey)
	{
		// Cert and key handles are mapped independently, each null becoming zero.
		int retval = CkMimeU_ConvertToSignedPkW(m_pObj, (cert == null) ? System.IntPtr.Zero : cert.getImpl(), (privateKey == null) ? System.IntPtr.Zero : privateKey.getImpl());
		return (retval!=0) ? true : false;
	}

	// ----------------------------
	// Method Decrypt
	// ----------------------------
	public bool Decrypt()
	{
		// Decrypt takes no key material, so it can only use keys the native object already holds,
		// for example from AddDecryptCert or the AddPfxSource methods.
		int retval = CkMimeU_DecryptW(m_pObj);
		return (retval!=0) ? true : false;
	}

	// ----------------------------
	// Method Decrypt2
	// ----------------------------
	public bool Decrypt2(Cert cert, PrivateKey privateKey)
	{
		// Supplies cert and key directly for this one call, each null mapped to zero.
		int retval = CkMimeU_Decrypt2W(m_pObj, (cert == null) ? System.IntPtr.Zero : cert.getImpl(), (privateKey == null) ? System.IntPtr.Zero : privateKey.getImpl());
		return (retval!=0) ? true : false;
	}

	// ----------------------------
	// Method DecryptUsingCert
	// ----------------------------
	public bool DecryptUsingCert(Cert cert)
	{
		// Only the cert handle is passed, so any private key must be available to the native side
		// through that cert.
		int retval = CkMimeU_DecryptUsingCertW(m_pObj, (cert == null) ? System.IntPtr.Zero : cert.getImpl());
		return (retval!=0) ? true : false;
	}

	// ----------------------------
	// Method DecryptUsingPfxData
	// ----------------------------
	public bool DecryptUsingPfxData(byte[] pfxData, string password)
	{
		// Same holder-and-buffer sequence as AddPfxSourceData, used here for one decryption call.
		IntPtr byteData = newCkByteData();
		IntPtr dataBuf = ckFromBytes(pfxData,byteData);
		int retval = CkMimeU_DecryptUsingPfxDataW(m_pObj, byteData, password);
		// The unmanaged buffer is released after the native call has returned. Freeing it earlier
		// could leave the call reading freed memory.
		if (dataBuf != System.IntPtr.Zero) Marshal.FreeHGlobal(dataBuf);
		disposeCkByteData(byteData);
		return (retval!=0) ? true : false;
	}

	// ----------------------------
	// Method DecryptUsingPfxFile
	// ----------------------------
	public bool DecryptUsingPfxFile(string pfxFilePath, string pfxPassword)
	{
		// The path and password are forwarded as UTF-16 strings without any managed file access.
		int retval = CkMimeU_DecryptUsingPfxFileW(m_pObj, pfxFilePath, pfxPassword);
		return (retval!=0) ? true : false;
	}

	// ----------------------------
	// Method Encrypt
	// ----------------------------
	public bool Encrypt(Cert cert)
	{
		// Encrypts for the single cert passed in. EncryptN takes no cert and is the variant that
		// relies on certs added through AddEncryptCert.
		int retval = CkMimeU_EncryptW(m_pObj, (cert == null) ? System.IntPtr.Zero : cert.getImpl());
		return (retval!=0) ? true : false;
	}

	// ----------------------------
	// Method EncryptN
	// ----------------------------
	public bool EncryptN()
	{
		// EncryptN takes no arguments, so its recipients can only come from native state, such as
		// certs added through AddEncryptCert and counted by NumEncryptCerts.
		int retval = CkMimeU_EncryptNW(m_pObj);
		return (retval!=0) ? true : false;
	}

	// ----------------------------
	// Method ExtractPartsToFiles
	// ----------------------------
	public StringArray ExtractPartsToFiles(string dirPath)
	{
		// A zero handle returns null, so the caller must check for null before using the result.
		IntPtr retval = CkMimeU_ExtractPartsToFilesW(m_pObj, dirPath);
		if (retval == IntPtr.Zero) {
		    return null;
		}
		// The new StringArray takes the returned handle; this Mime keeps no reference to it.
		return new StringArray(retval);
	}

	// ----------------------------
	// Method FindIssuer
	// ----------------------------
	public Cert FindIssuer(Cert cert)
	{
		// A null input cert is sent as zero, and a zero result means no issuer was returned,
		// giving null.
		IntPtr retval = CkMimeU_FindIssuerW(m_pObj, (cert == null) ? System.IntPtr.Zero : cert.getImpl());
		if (retval == IntPtr.Zero) {
		    return null;
		}
		// Each non-zero result is wrapped in a fresh Cert that owns that handle.
		return new Cert(retval);
	}

	// ----------------------------
	// Method GetBodyBd
	// ----------------------------
	public bool GetBodyBd(BinData binDat)
	{
		// The caller supplies the BinData that receives the output; the bool reports whether the
		// native side filled it.
		int retval = CkMimeU_GetBodyBdW(m_pObj, (binDat == null) ? System.IntPtr.Zero : binDat.getImpl());
		return (retval!=0) ? true : false;
	}

	// ----------------------------
	// Method GetBodyBinary
	// ----------------------------
	public byte[] GetBodyBinary()
	{
		// A fresh holder is created for the native side to fill with the body bytes.
		IntPtr byteData = newCkByteData();
		// The int status from the native call is not read. The returned array is whatever
		// ckToBytes extracts from the holder afterwards, so LastMethodSuccess is the way to
		// distinguish a failure from an empty body.
		CkMimeU_GetBodyBinaryW(m_pObj, byteData);
		byte[] retBytes = ckToBytes(byteData);
		// The holder is released only after ckToBytes has produced the managed array, so the bytes
		// returned to the caller do not depend on native memory.
		disposeCkByteData(byteData);
		return retBytes;
	}

	// ----------------------------
	// Method GetBodyDecoded
	// ----------------------------
	public String GetBodyDecoded()
	{
		// The native pointer is converted with ckFromUni just as the property getters do.
		IntPtr retval = CkMimeU_getBodyDecodedW(m_pObj);
		return ckFromUni(retval);
	}

	// ----------------------------
	// Method GetBodyEncoded
	// ----------------------------
	public String GetBodyEncoded()
	{
		// Same conversion path as GetBodyDecoded, through a different export.
		IntPtr retval = CkMimeU_getBodyEncodedW(m_pObj);
		return ckFromUni(retval);
	}

	// ----------------------------
	// Method GetEncryptCert
	// ----------------------------
	public Cert GetEncryptCert(int index)
	{
		// The index goes through without a range check. An index the native side does not accept
		// yields a zero handle and therefore null.
		IntPtr retval = CkMimeU_GetEncryptCertW(m_pObj, index);
		if (retval == IntPtr.Zero) {
		    return null;
		}
		// The Cert wrapper built here owns the returned handle.
		return new Cert(retval);
	}

	// ----------------------------
	// Method GetEntireBody
	// ----------------------------
	public String GetEntireBody()
	{
		// Reads the entire body as one converted string.
		IntPtr retval = CkMimeU_getEntireBodyW(m_pObj);
		return ckFromUni(retval);
	}

	// ----------------------------
	// Method GetEntireHead
	// ----------------------------
	public String GetEntireHead()
	{
		// Reads the whole header block as one converted string.
		IntPtr retval = CkMimeU_getEntireHeadW(m_pObj);
		return ckFromUni(retval);
	}

	// ----------------------------
	// Method GetHeaderField
	// ----------------------------
	public String GetHeaderField(string fieldName)
	{
		// The field name is sent as UTF-16, and the value comes back through ckFromUni.
		IntPtr retval = CkMimeU_getHeaderFieldW(m_pObj, fieldName);
		return ckFromUni(retval);
	}

	// ----------------------------
	// Method GetHeaderFieldAttribute
	// ----------------------------
	public String GetHeaderFieldAttribute(string name, string attrName)
	{
		// Both the field name and the attribute name are forwarded unchanged.
		IntPtr retval = CkMimeU_getHeaderFieldAttributeW(m_pObj, name, attrName);
		return ckFromUni(retval);
	}

	// ----------------------------
	// Method GetHeaderFieldName
	// ----------------------------
	public String GetHeaderFieldName(int index)
	{
		// Index-based access, meant for walking 0 up to NumHeaderFields. Managed code applies no
		// bounds check.
		IntPtr retval = CkMimeU_getHeaderFieldNameW(m_pObj, index);
		return ckFromUni(retval);
	}

	// ----------------------------
	// Method GetHeaderFieldValue
	// ----------------------------
	public String GetHeaderFieldValue(int index)
	{
		// Uses the same index as GetHeaderFieldName, so reading both at one index gives a
		// name-value pair.
		IntPtr retval = CkMimeU_getHeaderFieldValueW(m_pObj, index);
		return ckFromUni(retval);
	}

	// ----------------------------
	// Method GetMime
	// ----------------------------
	public String GetMime()
	{
		// Returns the full serialized MIME as a managed string.
		IntPtr retval = CkMimeU_getMimeW(m_pObj);
		return ckFromUni(retval);
	}

	// ----------------------------
	// Method GetMimeBd
	// ----------------------------
	public bool GetMimeBd(BinData bindat)
	{
		// The caller owns the BinData that the native side writes into; a null argument is sent as
		// zero.
		int retval = CkMimeU_GetMimeBdW(m_pObj, (bindat == null) ? System.IntPtr.Zero : bindat.getImpl());
		return (retval!=0) ? true : false;
	}

	// ----------------------------
	// Method GetMimeBytes
	// ----------------------------
	public byte[] GetMimeBytes()
	{
		// Uses the same holder sequence as GetBodyBinary, but for the whole MIME text.
		IntPtr byteData = newCkByteData();
		// The status is not read here either. Check LastMethodSuccess to tell a failed export from
		// an empty result.
		CkMimeU_GetMimeBytesW(m_pObj, byteData);
		byte[] retBytes = ckToBytes(byteData);
		disposeCkByteData(byteData);
		return retBytes;
	}

	// ----------------------------
	// Method GetMimeSb
	// ----------------------------
	public bool GetMimeSb(StringBuilder sb)
	{
		// This StringBuilder is the library's wrapper type with getImpl, not
		// System.Text.StringBuilder. Its handle receives the output.
		int retval = CkMimeU_GetMimeSbW(m_pObj, (sb == null) ? System.IntPtr.Zero : sb.getImpl());
		return (retval!=0) ? true : false;
	}

	// ----------------------------
	// Method GetPart
	// ----------------------------
	public Mime GetPart(int index)
	{
		// The index is forwarded without a bounds check; zero from the native side means there is
		// no part to return.
		IntPtr retval = CkMimeU_GetPartW(m_pObj, index);
		if (retval == IntPtr.Zero) {
		    return null;
		}
		// Each call builds a new Mime through the adopting constructor. That wrapper releases
		// whatever handle the native side returned, independently of this parent.
		return new Mime(retval);
	}

	// ----------------------------
	// Method GetSignatureSigningTimeStr
	// ----------------------------
	public String GetSignatureSigningTimeStr(int index)
	{
		// The signer index is forwarded as given, and the result is converted like the other
		// strings.
		IntPtr retval = CkMimeU_getSignatureSigningTimeStrW(m_pObj, index);
		return ckFromUni(retval);
	}

	// ----------------------------
	// Method GetSignerCert
	// ----------------------------
	public Cert GetSignerCert(int index)
	{
		// Returns null when the native side gives zero for this signer index.
		IntPtr retval = CkMimeU_GetSignerCertW(m_pObj, index);
		if (retval == IntPtr.Zero) {
		    return null;
		}
		// The Cert created here owns the handle.
		return new Cert(retval);
	}

	// ----------------------------
	// Method GetSignerCertChain
	// ----------------------------
	public CertChain GetSignerCertChain(int index)
	{
		// The same index rules as GetSignerCert apply, but the result is a CertChain wrapper.
		IntPtr retval = CkMimeU_GetSignerCertChainW(m_pObj, index);
		if (retval == IntPtr.Zero) {
		    return null;
		}
		// The chain wrapper takes ownership of the returned handle.
		return new CertChain(retval);
	}

	// ----------------------------
	// Method GetStructure
	// ----------------------------
	public String GetStructure(string fmt)
	{
		// fmt is passed through as a string; the wrapper does not interpret it.
		IntPtr retval = CkMimeU_getStructureW(m_pObj, fmt);
		return ckFromUni(retval);
	}

	// ----------------------------
	// Method GetXml
	// ----------------------------
	public String GetXml()
	{
		// Returns the XML form as a converted string; LoadXml and LoadXmlFile are the matching
		// inputs.
		IntPtr retval = CkMimeU_getXmlW(m_pObj);
		return ckFromUni(retval);
	}

	// ----------------------------
	// Method HasSignatureSigningTime
	// ----------------------------
	public bool HasSignatureSigningTime(int index)
	{
		// A query per signer index. Checking it first shows whether GetSignatureSigningTimeStr has
		// a value to return for the same index.
		int retval = CkMimeU_HasSignatureSigningTimeW(m_pObj, index);
		return (retval!=0) ? true : false;
	}

	// ----------------------------
	// Method IsApplicationData
	// ----------------------------
	public bool IsApplicationData()
	{
		// Type queries like this one return the native answer, with nonzero meaning yes.
		int retval = CkMimeU_IsApplicationDataW(m_pObj);
		return (retval!=0) ? true : false;
	}

	// ----------------------------
	// Method IsAttachment
	// ----------------------------
	public bool IsAttachment()
	{
		// Same query pattern: a nonzero native result gives true.
		int retval = CkMimeU_IsAttachmentW(m_pObj);
		return (retval!=0) ? true : false;
	}

	// ----------------------------
	// Method IsAudio
	// ----------------------------
	public bool IsAudio()
	{
		// Same query pattern: a nonzero native result gives true.
		int retval = CkMimeU_IsAudioW(m_pObj);
		return (retval!=0) ? true : false;
	}

	// ----------------------------
	// Method IsEncrypted
	// ----------------------------
	public bool IsEncrypted()
	{
		// IsEncrypted reports on this object itself; ContainsEncryptedParts is the separate query
		// for encrypted parts.
		int retval = CkMimeU_IsEncryptedW(m_pObj);
		return (retval!=0) ? true : false;
	}

	// ----------------------------
	// Method IsHtml
	// ----------------------------
	public bool IsHtml()
	{
		// Same nonzero-is-true query pattern.
		int retval = CkMimeU_IsHtmlW(m_pObj);
		return (retval!=0) ? true : false;
	}

	// ----------------------------
	// Method IsImage
	// ----------------------------
	public bool IsImage()
	{
		// Same nonzero-is-true query pattern.
		int retval = CkMimeU_IsImageW(m_pObj);
		return (retval!=0) ? true : false;
	}

	// ----------------------------
	// Method IsMultipart
	// ----------------------------
	public bool IsMultipart()
	{
		// IsMultipart is the general check; the three following methods each test one specific
		// multipart kind.
		int retval = CkMimeU_IsMultipartW(m_pObj);
		return (retval!=0) ? true : false;
	}

	// ----------------------------
	// Method IsMultipartAlternative
	// ----------------------------
	public bool IsMultipartAlternative()
	{
		// A nonzero reply means true.
		int retval = CkMimeU_IsMultipartAlternativeW(m_pObj);
		return (retval!=0) ? true : false;
	}

	// ----------------------------
	// Method IsMultipartMixed
	// ----------------------------
	public bool IsMultipartMixed()
	{
		// A nonzero reply means true.
		int retval = CkMimeU_IsMultipartMixedW(m_pObj);
		return (retval!=0) ? true : false;
	}

	// ----------------------------
	// Method IsMultipartRelated
	// ----------------------------
	public bool IsMultipartRelated()
	{
		// A nonzero reply means true.
		int retval = CkMimeU_IsMultipartRelatedW(m_pObj);
		return (retval!=0) ? true : false;
	}

	// ----------------------------
	// Method IsPlainText
	// ----------------------------
	public bool IsPlainText()
	{
		// Same query pattern as the other type checks.
		int retval = CkMimeU_IsPlainTextW(m_pObj);
		return (retval!=0) ? true : false;
	}

	// ----------------------------
	// Method IsSigned
	// ----------------------------
	public bool IsSigned()
	{
		// IsSigned reports on this object itself; ContainsSignedParts is the separate query for
		// signed parts.
		int retval = CkMimeU_IsSignedW(m_pObj);
		return (retval!=0) ? true : false;
	}

	// ----------------------------
	// Method IsText
	// ----------------------------
	public bool IsText()
	{
		// Same query pattern as the other type checks.
		int retval = CkMimeU_IsTextW(m_pObj);
		return (retval!=0) ? true : false;
	}

	// ----------------------------
	// Method IsUnlocked
	// ----------------------------
	public bool IsUnlocked()
	{
		// IsUnlocked relays the native state; UnlockComponent is the shown method that takes an
		// unlock code.
		int retval = CkMimeU_IsUnlockedW(m_pObj);
		return (retval!=0) ? true : false;
	}

	// ----------------------------
	// Method IsVideo
	// ----------------------------
	public bool IsVideo()
	{
		// Same query pattern as the other type checks.
		int retval = CkMimeU_IsVideoW(m_pObj);
		return (retval!=0) ? true : false;
	}

	// ----------------------------
	// Method IsXml
	// ----------------------------
	public bool IsXml()
	{
		// Same query pattern as the other type checks.
		int retval = CkMimeU_IsXmlW(m_pObj);
		return (retval!=0) ? true : false;
	}

	// ----------------------------
	// Method LastJsonData
	// ----------------------------
	public JsonObject LastJsonData()
	{
		// Returns null when there is no native JSON handle. Otherwise a new JsonObject owns the
		// returned handle.
		IntPtr retval = CkMimeU_LastJsonDataW(m_pObj);
		if (retval == IntPtr.Zero) {
		    return null;
		}
		return new JsonObject(retval);
	}

	// ----------------------------
	// Method LoadMime
	// ----------------------------
	public bool LoadMime(string mimeMsg)
	{
		// Loads from a UTF-16 managed string. The other Load methods accept the same content from
		// bytes, BinData, a file or a StringBuilder wrapper.
		int retval = CkMimeU_LoadMimeW(m_pObj, mimeMsg);
		return (retval!=0) ? true : false;
	}

	// ----------------------------
	// Method LoadMimeBd
	// ----------------------------
	public bool LoadMimeBd(BinData bindat)
	{
		// A null bindat is sent as zero, which leaves the outcome to the native side.
		int retval = CkMimeU_LoadMimeBdW(m_pObj, (bindat == null) ? System.IntPtr.Zero : bindat.getImpl());
		return (retval!=0) ? true : false;
	}

	// ----------------------------
	// Method LoadMimeBytes
	// ----------------------------
	public bool LoadMimeBytes(byte[] binData)
	{
		// The input array is placed into a temporary holder for the duration of this call only.
		IntPtr byteData = newCkByteData();
		IntPtr dataBuf = ckFromBytes(binData,byteData);
		int retval = CkMimeU_LoadMimeBytesW(m_pObj, byteData);
		// The buffer returned by ckFromBytes is freed only when it is non-zero. The holder itself
		// is always released.
		if (dataBuf != System.IntPtr.Zero) Marshal.FreeHGlobal(dataBuf);
		disposeCkByteData(byteData);
		return (retval!=0) ? true : false;
	}

	// ----------------------------
	// Method LoadMimeFile
	// ----------------------------
	public bool LoadMimeFile(string fileName)
	{
		// The file name is forwarded; reading the file happens on the native side.
		int retval = CkMimeU_LoadMimeFileW(m_pObj, fileName);
		return (retval!=0) ? true : false;
	}

	// ----------------------------
	// Method LoadMimeSb
	// ----------------------------
	public bool LoadMimeSb(StringBuilder sb)
	{
		// The library's StringBuilder wrapper supplies the text through its handle.
		int retval = CkMimeU_LoadMimeSbW(m_pObj, (sb == null) ? System.IntPtr.Zero : sb.getImpl());
		return (retval!=0) ? true : false;
	}

	// ----------------------------
	// Method LoadXml
	// ----------------------------
	public bool LoadXml(string xml)
	{
		// The XML arrives as one string, the counterpart of GetXml.
		int retval = CkMimeU_LoadXmlW(m_pObj, xml);
		return (retval!=0) ? true : false;
	}

	// ----------------------------
	// Method LoadXmlFile
	// ----------------------------
	public bool LoadXmlFile(string fileName)
	{
		// The file counterpart of LoadXml, forwarded without managed file access.
		int retval = CkMimeU_LoadXmlFileW(m_pObj, fileName);
		return (retval!=0) ? true : false;
	}

	// ----------------------------
	// Method NewMessageRfc822
	// ----------------------------
	public bool NewMessageRfc822(Mime mimeObject)
	{
		// The other Mime's handle is passed in, and that wrapper keeps ownership of it.
		int retval = CkMimeU_NewMessageRfc822W(m_pObj, (mimeObject == null) ? System.IntPtr.Zero : mimeObject.getImpl());
		return (retval!=0) ? true : false;
	}

	// ----------------------------
	// Method NewMultipartAlternative
	// ----------------------------
	public bool NewMultipartAlternative()
	{
		// Resets the native object's structure in place. Counts such as NumParts should be re-read
		// after this call.
		int retval = CkMimeU_NewMultipartAlternativeW(m_pObj);
		return (retval!=0) ? true : false;
	}

	// ----------------------------
	// Method NewMultipartMixed
	// ----------------------------
	public bool NewMultipartMixed()
	{
		// Same in-place pattern, reported as a bool.
		int retval = CkMimeU_NewMultipartMixedW(m_pObj);
		return (retval!=0) ? true : false;
	}

	// ----------------------------
	// Method NewMultipartRelated
	// ----------------------------
	public bool NewMultipartRelated()
	{
		// Same in-place pattern, reported as a bool.
		int retval = CkMimeU_NewMultipartRelatedW(m_pObj);
		return (retval!=0) ? true : false;
	}

	// ----------------------------
	// Method RemoveHeaderField
	// ----------------------------
	public void RemoveHeaderField(string fieldName, bool bAllOccurrences)
	{
		// true is sent as 1 and false as 0. The call is void, so the wrapper cannot tell whether
		// any field was actually removed.
		CkMimeU_RemoveHeaderFieldW(m_pObj, fieldName, bAllOccurrences ? 1 : 0);

	}

	// ----------------------------
	// Method RemovePart
	// ----------------------------
	public bool RemovePart(int index)
	{
		// Removing a part can shift the positions of the parts after it, so indexes and NumParts
		// taken earlier may no longer match. Re-read them after each removal.
		int retval = CkMimeU_RemovePartW(m_pObj, index);
		return (retval!=0) ? true : false;
	}

	// ----------------------------
	// Method SaveBody
	// ----------------------------
	public bool SaveBody(string filename)
	{
		// Writes only the body to the file path; the whole message is written by SaveMime.
		int retval = CkMimeU_SaveBodyW(m_pObj, filename);
		return (retval!=0) ? true : false;
	}

	// ----------------------------
	// Method SaveLastError
	// ----------------------------
	public bool SaveLastError(string path)
	{
		// Persists the same error information exposed by the LastError properties.
		int retval = CkMimeU_SaveLastErrorW(m_pObj, path);
		return (retval!=0) ? true : false;
	}

	// ----------------------------
	// Method SaveMime
	// ----------------------------
	public bool SaveMime(string filename)
	{
		// Writes the serialized message to the given path, with the bool reporting native success.
		int retval = CkMimeU_SaveMimeW(m_pObj, filename);
		return (retval!=0) ? true : false;
	}

	// ----------------------------
	// Method SaveXml
	// ----------------------------
	public bool SaveXml(string filename)
	{
		// Writes the XML form, the file counterpart of GetXml.
		int retval = CkMimeU_SaveXmlW(m_pObj, filename);
		return (retval!=0) ? true : false;
	}

	// ----------------------------
	// Method SetBody
	// ----------------------------
	public void SetBody(string str)
	{
		// Void: unlike the SetBodyFrom methods, this one gives no success flag.
		CkMimeU_SetBodyW(m_pObj, str);

	}

	// ----------------------------
	// Method SetBodyFromBinary
	// ----------------------------
	public bool SetBodyFromBinary(byte[] binData)
	{
		// The same temporary holder sequence used for the other byte inputs.
		IntPtr byteData = newCkByteData();
		IntPtr dataBuf = ckFromBytes(binData,byteData);
		// The status is captured here, before the cleanup on the following lines releases the
		// holder and buffer.
		int retval = CkMimeU_SetBodyFromBinaryW(m_pObj, byteData);
		if (dataBuf != System.IntPtr.Zero) Marshal.FreeHGlobal(dataBuf);
		disposeCkByteData(byteData);
		return (retval!=0) ? true : false;
	}

	// ----------------------------
	// Method SetBodyFromEncoded
	// ----------------------------
	public bool SetBodyFromEncoded(string encoding, string str)
	{
		// Both the encoding name and the encoded text are passed as strings. A mismatch between
		// them surfaces only as a false result.
		int retval = CkMimeU_SetBodyFromEncodedW(m_pObj, encoding, str);
		return (retval!=0) ? true : false;
	}

	// ----------------------------
	// Method SetBodyFromFile
	// ----------------------------
	public bool SetBodyFromFile(string fileName)
	{
		// The path is forwarded and read natively.
		int retval = CkMimeU_SetBodyFromFileW(m_pObj, fileName);
		return (retval!=0) ? true : false;
	}

	// ----------------------------
	// Method SetBodyFromHtml
	// ----------------------------
	public bool SetBodyFromHtml(string str)
	{
		// Sets the body from HTML text, with the same bool result convention.
		int retval = CkMimeU_SetBodyFromHtmlW(m_pObj, str);
		return (retval!=0) ? true : false;
	}

	// ----------------------------
	// Method SetBodyFromPlainText
	// ----------------------------
	public bool SetBodyFromPlainText(string str)
	{
		// Sets the body from plain text.
		int retval = CkMimeU_SetBodyFromPlainTextW(m_pObj, str);
		return (retval!=0) ? true : false;
	}

	// ----------------------------
	// Method SetBodyFromXml
	// ----------------------------
	public bool SetBodyFromXml(string str)
	{
		// Sets the body from XML text.
		int retval = CkMimeU_SetBodyFromXmlW(m_pObj, str);
		return (retval!=0) ? true : false;
	}

	// ----------------------------
	// Method SetHeaderField
	// ----------------------------
	public bool SetHeaderField(string name, string value)
	{
		// Uses the same arguments as AddHeaderField but a separate export. The two may treat an
		// existing field of the same name differently, and that difference lives in native code.
		int retval = CkMimeU_SetHeaderFieldW(m_pObj, name, value);
		return (retval!=0) ? true : false;
	}

	// ----------------------------
	// Method SetVerifyCert
	// ----------------------------
	public bool SetVerifyCert(Cert cert)
	{
		// Supplies a cert handle ahead of verification. A null cert is sent as zero.
		int retval = CkMimeU_SetVerifyCertW(m_pObj, (cert == null) ? System.IntPtr.Zero : cert.getImpl());
		return (retval!=0) ? true : false;
	}

	// ----------------------------
	// Method UnlockComponent
	// ----------------------------
	public bool UnlockComponent(string unlockCode)
	{
		// The code is forwarded as given; IsUnlocked can be used afterwards to query the result.
		int retval = CkMimeU_UnlockComponentW(m_pObj, unlockCode);
		return (retval!=0) ? true : false;
	}

	// ----------------------------
	// Method UnwrapSecurity
	// ----------------------------
	public bool UnwrapSecurity()
	{
		// Takes no arguments, so it works only on the native object's current content and its
		// settings, such as UnwrapExtras.
		int retval = CkMimeU_UnwrapSecurityW(m_pObj);
		return (retval!=0) ? true : false;
	}

	// ----------------------------
	// Method UrlEncodeBody
	// ----------------------------
	public void UrlEncodeBody(string charset)
	{
		// Void call: the charset string is forwarded and the wrapper reports no status.
		CkMimeU_UrlEncodeBodyW(m_pObj, charset);

	}

	// ----------------------------
	// Method UseCertVault
	// ----------------------------
	public bool UseCertVault(XmlCertVault vault)
	{
		// Passes the vault's handle while the vault wrapper keeps ownership, so disposing the
		// vault releases that handle.
		int retval = CkMimeU_UseCertVaultW(m_pObj, (vault == null) ? System.IntPtr.Zero : vault.getImpl());
		return (retval!=0) ? true : false;
	}

	// ----------------------------
	// Method Verify
	// ----------------------------
	public bool Verify()
	{
		// Returns the native verification result as a bool. The signer count and signer certs are
		// read through the separate properties and methods above.
		int retval = CkMimeU_VerifyW(m_pObj);
		return (retval!=0) ? true : false;
	}

}
}
