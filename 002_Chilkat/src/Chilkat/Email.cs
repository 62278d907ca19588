/*
 * Wraps a native email object behind a managed class: each Email holds one opaque native handle
 * and forwards every property and method to a matching exported function that takes that handle as
 * its first argument. Strings go to the native side as UTF-16 and come back as pointers that the
 * inherited ckFromUni helper turns into managed strings. Byte arrays travel through temporary
 * native byte containers that are created and released around each call. Booleans cross as ints,
 * zero for false and nonzero for true. Native objects returned by a call are adopted by new
 * managed wrappers that own their handles, with a zero handle mapped to null, and each wrapper
 * releases its own handle once through disposeUnmanaged.
 */
using System;

namespace Chilkat {	
/// <summary>
/// All marshaling helpers used below (ckFromUni, newCkByteData, ckFromBytes, ckToBytes,
/// disposeCkByteData) come from CkObject. This class adds only the handle, its ownership flag and
/// the one-to-one forwarding to the imported functions.
/// </summary>
public class Email : CkObject {
	/// <summary>
	/// True while this wrapper still owns m_pObj and must release it. Both constructors set it, and
	/// disposeUnmanaged clears it before freeing, so the native dispose runs at most once per
	/// wrapper.
	/// </summary>
	private bool m_needDisposal;
	/// <summary>
	/// Opaque native handle passed as the first argument to every extern call. disposeUnmanaged
	/// sets it to IntPtr.Zero, so any call made after disposal passes a zero handle to the native
	/// side.
	/// </summary>
	private IntPtr m_pObj;

	/// <summary>
	/// Each import binds one export of the same native library through an explicit EntryPoint.
	/// CharSet.Unicode marshals string parameters as UTF-16, which matches the W suffix on every
	/// name. Create returns a fresh handle that the calling wrapper then owns.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_CreateW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern IntPtr CkEmailU_CreateW();

	/// <summary>
	/// Releases a handle that came from Create or from an adopted return value. In this class it is
	/// called only from disposeUnmanaged, after the ownership flag has been cleared.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_DisposeW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void CkEmailU_DisposeW(IntPtr pObj);

	/// <summary>
	/// Property imports come in pairs. The lowercase getter returns a pointer to a native wide
	/// string, which the property converts with ckFromUni. The put setter takes a managed string
	/// that is marshaled only for the length of the call.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_bodyW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern IntPtr CkEmailU_bodyW(IntPtr pObj);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_putBodyW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void CkEmailU_putBodyW(IntPtr pObj, string newVal);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_bounceAddressW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern IntPtr CkEmailU_bounceAddressW(IntPtr pObj);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_putBounceAddressW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void CkEmailU_putBounceAddressW(IntPtr pObj, string newVal);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_charsetW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern IntPtr CkEmailU_charsetW(IntPtr pObj);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_putCharsetW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void CkEmailU_putCharsetW(IntPtr pObj, string newVal);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_debugLogFilePathW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern IntPtr CkEmailU_debugLogFilePathW(IntPtr pObj);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_putDebugLogFilePathW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void CkEmailU_putDebugLogFilePathW(IntPtr pObj, string newVal);

	/// <summary>
	/// Boolean properties cross as int. The get functions return zero or nonzero, and the put
	/// functions receive 1 or 0. The conversion happens in the property bodies further down.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_getDecryptedW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_getDecryptedW(IntPtr pObj);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_emailDateStrW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern IntPtr CkEmailU_emailDateStrW(IntPtr pObj);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_putEmailDateStrW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void CkEmailU_putEmailDateStrW(IntPtr pObj, string newVal);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_encryptedByW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern IntPtr CkEmailU_encryptedByW(IntPtr pObj);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_fileDistListW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern IntPtr CkEmailU_fileDistListW(IntPtr pObj);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_putFileDistListW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void CkEmailU_putFileDistListW(IntPtr pObj, string newVal);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_fromW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern IntPtr CkEmailU_fromW(IntPtr pObj);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_putFromW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void CkEmailU_putFromW(IntPtr pObj, string newVal);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_fromAddressW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern IntPtr CkEmailU_fromAddressW(IntPtr pObj);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_putFromAddressW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void CkEmailU_putFromAddressW(IntPtr pObj, string newVal);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_fromNameW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern IntPtr CkEmailU_fromNameW(IntPtr pObj);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_putFromNameW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void CkEmailU_putFromNameW(IntPtr pObj, string newVal);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_headerW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern IntPtr CkEmailU_headerW(IntPtr pObj);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_languageW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern IntPtr CkEmailU_languageW(IntPtr pObj);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_lastErrorHtmlW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern IntPtr CkEmailU_lastErrorHtmlW(IntPtr pObj);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_lastErrorTextW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern IntPtr CkEmailU_lastErrorTextW(IntPtr pObj);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_lastErrorXmlW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern IntPtr CkEmailU_lastErrorXmlW(IntPtr pObj);

	/// <summary>
	/// LastMethodSuccess is the only status flag in this block with both a get and a put import.
	/// The other flags that come from the native side, such as Decrypted, have a getter only.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_getLastMethodSuccessW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_getLastMethodSuccessW(IntPtr pObj);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_putLastMethodSuccessW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void CkEmailU_putLastMethodSuccessW(IntPtr pObj, int newVal);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_localDateStrW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern IntPtr CkEmailU_localDateStrW(IntPtr pObj);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_putLocalDateStrW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void CkEmailU_putLocalDateStrW(IntPtr pObj, string newVal);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_mailerW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern IntPtr CkEmailU_mailerW(IntPtr pObj);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_putMailerW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void CkEmailU_putMailerW(IntPtr pObj, string newVal);

	/// <summary>
	/// Count getters return plain ints, and the Num* properties pass them through without
	/// conversion. The indexed Get* methods below take positions into the same kinds of
	/// collections.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_getNumAlternativesW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_getNumAlternativesW(IntPtr pObj);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_getNumAttachedMessagesW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_getNumAttachedMessagesW(IntPtr pObj);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_getNumAttachmentsW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_getNumAttachmentsW(IntPtr pObj);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_getNumBccW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_getNumBccW(IntPtr pObj);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_getNumCCW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_getNumCCW(IntPtr pObj);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_getNumDaysOldW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_getNumDaysOldW(IntPtr pObj);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_getNumDigestsW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_getNumDigestsW(IntPtr pObj);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_getNumHeaderFieldsW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_getNumHeaderFieldsW(IntPtr pObj);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_getNumRelatedItemsW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_getNumRelatedItemsW(IntPtr pObj);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_getNumReplacePatternsW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_getNumReplacePatternsW(IntPtr pObj);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_getNumReportsW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_getNumReportsW(IntPtr pObj);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_getNumToW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_getNumToW(IntPtr pObj);

	/// <summary>
	/// The OAEP pair and the padding flag travel like any other string or bool property. The
	/// wrapper passes the values through and does not check them against a list of allowed names.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_oaepHashW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern IntPtr CkEmailU_oaepHashW(IntPtr pObj);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_putOaepHashW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void CkEmailU_putOaepHashW(IntPtr pObj, string newVal);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_oaepMgfHashW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern IntPtr CkEmailU_oaepMgfHashW(IntPtr pObj);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_putOaepMgfHashW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void CkEmailU_putOaepMgfHashW(IntPtr pObj, string newVal);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_getOaepPaddingW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_getOaepPaddingW(IntPtr pObj);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_putOaepPaddingW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void CkEmailU_putOaepPaddingW(IntPtr pObj, int newVal);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_getOverwriteExistingW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_getOverwriteExistingW(IntPtr pObj);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_putOverwriteExistingW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void CkEmailU_putOverwriteExistingW(IntPtr pObj, int newVal);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_pkcs7CryptAlgW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern IntPtr CkEmailU_pkcs7CryptAlgW(IntPtr pObj);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_putPkcs7CryptAlgW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void CkEmailU_putPkcs7CryptAlgW(IntPtr pObj, string newVal);

	/// <summary>
	/// Key length is a plain int in both directions. The wrapper applies no range check, so any
	/// int, negative values included, reaches the native put function unchanged.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_getPkcs7KeyLengthW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_getPkcs7KeyLengthW(IntPtr pObj);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_putPkcs7KeyLengthW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void CkEmailU_putPkcs7KeyLengthW(IntPtr pObj, int newVal);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_preferredCharsetW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern IntPtr CkEmailU_preferredCharsetW(IntPtr pObj);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_putPreferredCharsetW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void CkEmailU_putPreferredCharsetW(IntPtr pObj, string newVal);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_getPrependHeadersW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_getPrependHeadersW(IntPtr pObj);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_putPrependHeadersW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void CkEmailU_putPrependHeadersW(IntPtr pObj, int newVal);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_getReceivedEncryptedW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_getReceivedEncryptedW(IntPtr pObj);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_getReceivedSignedW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_getReceivedSignedW(IntPtr pObj);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_replyToW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern IntPtr CkEmailU_replyToW(IntPtr pObj);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_putReplyToW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void CkEmailU_putReplyToW(IntPtr pObj, string newVal);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_getReturnReceiptW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_getReturnReceiptW(IntPtr pObj);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_putReturnReceiptW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void CkEmailU_putReturnReceiptW(IntPtr pObj, int newVal);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_getSendEncryptedW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_getSendEncryptedW(IntPtr pObj);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_putSendEncryptedW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void CkEmailU_putSendEncryptedW(IntPtr pObj, int newVal);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_senderW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern IntPtr CkEmailU_senderW(IntPtr pObj);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_putSenderW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void CkEmailU_putSenderW(IntPtr pObj, string newVal);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_getSendSignedW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_getSendSignedW(IntPtr pObj);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_putSendSignedW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void CkEmailU_putSendSignedW(IntPtr pObj, int newVal);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_getSignaturesValidW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_getSignaturesValidW(IntPtr pObj);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_signedByW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern IntPtr CkEmailU_signedByW(IntPtr pObj);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_signingAlgW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern IntPtr CkEmailU_signingAlgW(IntPtr pObj);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_putSigningAlgW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void CkEmailU_putSigningAlgW(IntPtr pObj, string newVal);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_signingHashAlgW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern IntPtr CkEmailU_signingHashAlgW(IntPtr pObj);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_putSigningHashAlgW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void CkEmailU_putSigningHashAlgW(IntPtr pObj, string newVal);

	/// <summary>
	/// Size returns an int with no conversion. Like every int getter here, it cannot express values
	/// beyond the range of a 32-bit int.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_getSizeW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_getSizeW(IntPtr pObj);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_subjectW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern IntPtr CkEmailU_subjectW(IntPtr pObj);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_putSubjectW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void CkEmailU_putSubjectW(IntPtr pObj, string newVal);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_uidlW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern IntPtr CkEmailU_uidlW(IntPtr pObj);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_uncommonOptionsW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern IntPtr CkEmailU_uncommonOptionsW(IntPtr pObj);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_putUncommonOptionsW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void CkEmailU_putUncommonOptionsW(IntPtr pObj, string newVal);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_getUnpackUseRelPathsW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_getUnpackUseRelPathsW(IntPtr pObj);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_putUnpackUseRelPathsW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void CkEmailU_putUnpackUseRelPathsW(IntPtr pObj, int newVal);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_getVerboseLoggingW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_getVerboseLoggingW(IntPtr pObj);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_putVerboseLoggingW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void CkEmailU_putVerboseLoggingW(IntPtr pObj, int newVal);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_versionW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern IntPtr CkEmailU_versionW(IntPtr pObj);

	/// <summary>
	/// Method imports start here. An IntPtr parameter other than pObj carries either the handle of
	/// another wrapper, taken from its getImpl, or a temporary byte container. An int return is a
	/// success flag unless the wrapper treats it as a count, size or id.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_AddAttachmentBdW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_AddAttachmentBdW(IntPtr pObj, string filename, IntPtr binData, string contentType);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_AddAttachmentHeaderW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void CkEmailU_AddAttachmentHeaderW(IntPtr pObj, int index, string fieldName, string fieldValue);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_AddBccW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_AddBccW(IntPtr pObj, string friendlyName, string emailAddress);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_AddCCW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_AddCCW(IntPtr pObj, string friendlyName, string emailAddress);

	/// <summary>
	/// content is the handle of a byte container built by newCkByteData and filled by ckFromBytes.
	/// It is not a raw buffer pointer, so a managed byte[] cannot be passed here directly.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_AddDataAttachmentW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_AddDataAttachmentW(IntPtr pObj, string fileName, IntPtr content);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_AddDataAttachment2W", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_AddDataAttachment2W(IntPtr pObj, string fileName, IntPtr content, string contentType);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_AddEncryptCertW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_AddEncryptCertW(IntPtr pObj, IntPtr cert);

	/// <summary>
	/// Lowercase method entry points return a string pointer instead of a success flag. The
	/// uppercase twin, AddFileAttachment2, returns an int flag, so the two report outcomes
	/// differently.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_addFileAttachmentW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern IntPtr CkEmailU_addFileAttachmentW(IntPtr pObj, string path);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_AddFileAttachment2W", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_AddFileAttachment2W(IntPtr pObj, string path, string contentType);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_AddHeaderFieldW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void CkEmailU_AddHeaderFieldW(IntPtr pObj, string fieldName, string fieldValue);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_AddHeaderField2W", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void CkEmailU_AddHeaderField2W(IntPtr pObj, string fieldName, string fieldValue);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_AddHtmlAlternativeBodyW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_AddHtmlAlternativeBodyW(IntPtr pObj, string body);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_AddiCalendarAlternativeBodyW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_AddiCalendarAlternativeBodyW(IntPtr pObj, string icalContent, string methodName);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_AddMultipleBccW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_AddMultipleBccW(IntPtr pObj, string commaSeparatedAddresses);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_AddMultipleCCW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_AddMultipleCCW(IntPtr pObj, string commaSeparatedAddresses);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_AddMultipleToW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_AddMultipleToW(IntPtr pObj, string commaSeparatedAddresses);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_AddPfxSourceDataW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_AddPfxSourceDataW(IntPtr pObj, IntPtr pfxBytes, string pfxPassword);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_AddPfxSourceFileW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_AddPfxSourceFileW(IntPtr pObj, string pfxFilePath, string pfxPassword);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_AddPlainTextAlternativeBodyW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_AddPlainTextAlternativeBodyW(IntPtr pObj, string body);

	/// <summary>
	/// The addRelated* string-returning imports and their uppercase *2 forms take the name and data
	/// in different orders. For example, addRelatedBd has the filename first while AddRelatedBd2
	/// has binData first, and the wrappers keep each order.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_addRelatedBdW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern IntPtr CkEmailU_addRelatedBdW(IntPtr pObj, string filename, IntPtr binData);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_AddRelatedBd2W", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_AddRelatedBd2W(IntPtr pObj, IntPtr binData, string fileNameInHtml);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_addRelatedDataW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern IntPtr CkEmailU_addRelatedDataW(IntPtr pObj, string fileName, IntPtr inData);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_AddRelatedData2W", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void CkEmailU_AddRelatedData2W(IntPtr pObj, IntPtr inData, string fileNameInHtml);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_addRelatedFileW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern IntPtr CkEmailU_addRelatedFileW(IntPtr pObj, string path);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_AddRelatedFile2W", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_AddRelatedFile2W(IntPtr pObj, string filenameOnDisk, string filenameInHtml);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_AddRelatedHeaderW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void CkEmailU_AddRelatedHeaderW(IntPtr pObj, int index, string fieldName, string fieldValue);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_addRelatedStringW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern IntPtr CkEmailU_addRelatedStringW(IntPtr pObj, string nameInHtml, string str, string charset);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_AddRelatedString2W", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void CkEmailU_AddRelatedString2W(IntPtr pObj, string fileNameInHtml, string content, string charset);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_AddStringAttachmentW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_AddStringAttachmentW(IntPtr pObj, string path, string content);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_AddStringAttachment2W", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_AddStringAttachment2W(IntPtr pObj, string path, string content, string charset);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_AddToW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_AddToW(IntPtr pObj, string friendlyName, string emailAddress);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_AesDecryptW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_AesDecryptW(IntPtr pObj, string password);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_AesEncryptW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_AesEncryptW(IntPtr pObj, string password);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_AppendToBodyW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void CkEmailU_AppendToBodyW(IntPtr pObj, string str);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_ApplyFixupsW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_ApplyFixupsW(IntPtr pObj, string fixups);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_AspUnpackW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_AspUnpackW(IntPtr pObj, string prefix, string saveDir, string urlPath, int cleanFiles);

	/// <summary>
	/// pRetVal is an output byte container that the native call fills. The managed side reads it
	/// back with ckToBytes, and the int return is not used by the wrapper.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_AspUnpack2W", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_AspUnpack2W(IntPtr pObj, string prefix, string saveDir, string urlPath, int cleanFiles, IntPtr pRetVal);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_AttachMessageW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_AttachMessageW(IntPtr pObj, IntPtr mimeBytes);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_bEncodeBytesW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern IntPtr CkEmailU_bEncodeBytesW(IntPtr pObj, IntPtr inData, string charset);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_bEncodeStringW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern IntPtr CkEmailU_bEncodeStringW(IntPtr pObj, string str, string charset);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_ClearW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void CkEmailU_ClearW(IntPtr pObj);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_ClearBccW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void CkEmailU_ClearBccW(IntPtr pObj);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_ClearCCW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void CkEmailU_ClearCCW(IntPtr pObj);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_ClearEncryptCertsW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void CkEmailU_ClearEncryptCertsW(IntPtr pObj);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_ClearToW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void CkEmailU_ClearToW(IntPtr pObj);

	/// <summary>
	/// Returns a new native handle or zero. The Clone wrapper hands a nonzero result to the
	/// Email(IntPtr) constructor, which takes ownership of it.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_CloneW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern IntPtr CkEmailU_CloneW(IntPtr pObj);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_computeGlobalKeyW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern IntPtr CkEmailU_computeGlobalKeyW(IntPtr pObj, string encoding, int bFold);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_computeGlobalKey2W", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern IntPtr CkEmailU_computeGlobalKey2W(IntPtr pObj, string encoding, int bFold);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_ConvertInlineImagesW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_ConvertInlineImagesW(IntPtr pObj);

	/// <summary>
	/// bHeaderOnly arrives as an int. It receives 1 for true and 0 for false from the CreateDsn and
	/// CreateMdn wrappers, which share this signature shape.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_CreateDsnW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern IntPtr CkEmailU_CreateDsnW(IntPtr pObj, string humanReadableMessage, string xmlStatusFields, int bHeaderOnly);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_CreateForwardW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern IntPtr CkEmailU_CreateForwardW(IntPtr pObj);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_CreateMdnW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern IntPtr CkEmailU_CreateMdnW(IntPtr pObj, string humanReadableMessage, string xmlStatusFields, int bHeaderOnly);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_CreateReplyW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern IntPtr CkEmailU_CreateReplyW(IntPtr pObj);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_createTempMhtW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern IntPtr CkEmailU_createTempMhtW(IntPtr pObj, string inFilename);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_DropAttachmentsW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void CkEmailU_DropAttachmentsW(IntPtr pObj);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_DropRelatedItemW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void CkEmailU_DropRelatedItemW(IntPtr pObj, int index);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_DropRelatedItemsW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void CkEmailU_DropRelatedItemsW(IntPtr pObj);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_DropSingleAttachmentW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_DropSingleAttachmentW(IntPtr pObj, int index);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_FindIssuerW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern IntPtr CkEmailU_FindIssuerW(IntPtr pObj, IntPtr cert);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_generateFilenameW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern IntPtr CkEmailU_generateFilenameW(IntPtr pObj);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_getAlternativeBodyW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern IntPtr CkEmailU_getAlternativeBodyW(IntPtr pObj, int index);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_GetAlternativeBodyBdW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_GetAlternativeBodyBdW(IntPtr pObj, int index, IntPtr binData);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_getAlternativeBodyByContentTypeW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern IntPtr CkEmailU_getAlternativeBodyByContentTypeW(IntPtr pObj, string contentType);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_getAlternativeContentTypeW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern IntPtr CkEmailU_getAlternativeContentTypeW(IntPtr pObj, int index);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_getAltHeaderFieldW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern IntPtr CkEmailU_getAltHeaderFieldW(IntPtr pObj, int index, string fieldName);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_GetAttachedMessageW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern IntPtr CkEmailU_GetAttachedMessageW(IntPtr pObj, int index);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_getAttachedMessageAttrW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern IntPtr CkEmailU_getAttachedMessageAttrW(IntPtr pObj, int index, string fieldName, string attrName);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_getAttachedMessageFilenameW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern IntPtr CkEmailU_getAttachedMessageFilenameW(IntPtr pObj, int index);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_getAttachmentAttrW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern IntPtr CkEmailU_getAttachmentAttrW(IntPtr pObj, int index, string fieldName, string attrName);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_GetAttachmentBdW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_GetAttachmentBdW(IntPtr pObj, int index, IntPtr binData);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_getAttachmentContentIDW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern IntPtr CkEmailU_getAttachmentContentIDW(IntPtr pObj, int index);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_getAttachmentContentTypeW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern IntPtr CkEmailU_getAttachmentContentTypeW(IntPtr pObj, int index);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_GetAttachmentDataW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_GetAttachmentDataW(IntPtr pObj, int index, IntPtr pRetVal);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_getAttachmentFilenameW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern IntPtr CkEmailU_getAttachmentFilenameW(IntPtr pObj, int index);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_getAttachmentHeaderW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern IntPtr CkEmailU_getAttachmentHeaderW(IntPtr pObj, int attachIndex, string fieldName);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_GetAttachmentSizeW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_GetAttachmentSizeW(IntPtr pObj, int index);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_getAttachmentStringW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern IntPtr CkEmailU_getAttachmentStringW(IntPtr pObj, int index, string charset);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_getAttachmentStringCrLfW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern IntPtr CkEmailU_getAttachmentStringCrLfW(IntPtr pObj, int index, string charset);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_getBccW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern IntPtr CkEmailU_getBccW(IntPtr pObj, int index);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_getBccAddrW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern IntPtr CkEmailU_getBccAddrW(IntPtr pObj, int index);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_getBccNameW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern IntPtr CkEmailU_getBccNameW(IntPtr pObj, int index);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_getCCW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern IntPtr CkEmailU_getCCW(IntPtr pObj, int index);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_getCcAddrW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern IntPtr CkEmailU_getCcAddrW(IntPtr pObj, int index);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_getCcNameW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern IntPtr CkEmailU_getCcNameW(IntPtr pObj, int index);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_getDeliveryStatusInfoW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern IntPtr CkEmailU_getDeliveryStatusInfoW(IntPtr pObj, string fieldName);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_GetDigestW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern IntPtr CkEmailU_GetDigestW(IntPtr pObj, int index);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_GetDsnFinalRecipientsW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern IntPtr CkEmailU_GetDsnFinalRecipientsW(IntPtr pObj);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_GetDtW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern IntPtr CkEmailU_GetDtW(IntPtr pObj);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_GetEncryptCertW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern IntPtr CkEmailU_GetEncryptCertW(IntPtr pObj);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_GetEncryptedByCertW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern IntPtr CkEmailU_GetEncryptedByCertW(IntPtr pObj);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_GetFileContentW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_GetFileContentW(IntPtr pObj, string path, IntPtr pRetVal);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_getHeaderFieldW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern IntPtr CkEmailU_getHeaderFieldW(IntPtr pObj, string fieldName);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_getHeaderFieldNameW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern IntPtr CkEmailU_getHeaderFieldNameW(IntPtr pObj, int index);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_getHeaderFieldValueW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern IntPtr CkEmailU_getHeaderFieldValueW(IntPtr pObj, int index);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_getHtmlBodyW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern IntPtr CkEmailU_getHtmlBodyW(IntPtr pObj);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_GetImapUidW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_GetImapUidW(IntPtr pObj);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_GetLinkedDomainsW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern IntPtr CkEmailU_GetLinkedDomainsW(IntPtr pObj);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_GetMbHeaderFieldW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_GetMbHeaderFieldW(IntPtr pObj, string fieldName, string charset, IntPtr pRetVal);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_GetMbHtmlBodyW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_GetMbHtmlBodyW(IntPtr pObj, string charset, IntPtr pRetVal);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_GetMbPlainTextBodyW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_GetMbPlainTextBodyW(IntPtr pObj, string charset, IntPtr pRetVal);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_getMimeW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern IntPtr CkEmailU_getMimeW(IntPtr pObj);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_GetMimeBdW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_GetMimeBdW(IntPtr pObj, IntPtr bindat);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_GetMimeBinaryW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_GetMimeBinaryW(IntPtr pObj, IntPtr pRetVal);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_GetMimeSbW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_GetMimeSbW(IntPtr pObj, IntPtr sb);

	/// <summary>
	/// The two booleans travel as ints in declaration order, inlineOnly then excludeAttachments,
	/// followed by the output container. Swapping them in the wrapper would silently invert the
	/// filter.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_GetNthBinaryPartOfTypeW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_GetNthBinaryPartOfTypeW(IntPtr pObj, int index, string contentType, int inlineOnly, int excludeAttachments, IntPtr pRetVal);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_getNthTextPartOfTypeW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern IntPtr CkEmailU_getNthTextPartOfTypeW(IntPtr pObj, int index, string contentType, int inlineOnly, int excludeAttachments);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_GetNumPartsOfTypeW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_GetNumPartsOfTypeW(IntPtr pObj, string contentType, int inlineOnly, int excludeAttachments);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_getPlainTextBodyW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern IntPtr CkEmailU_getPlainTextBodyW(IntPtr pObj);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_getRelatedAttrW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern IntPtr CkEmailU_getRelatedAttrW(IntPtr pObj, int index, string fieldName, string attrName);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_getRelatedContentIDW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern IntPtr CkEmailU_getRelatedContentIDW(IntPtr pObj, int index);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_getRelatedContentLocationW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern IntPtr CkEmailU_getRelatedContentLocationW(IntPtr pObj, int index);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_getRelatedContentTypeW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern IntPtr CkEmailU_getRelatedContentTypeW(IntPtr pObj, int index);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_GetRelatedDataW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_GetRelatedDataW(IntPtr pObj, int index, IntPtr pRetVal);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_getRelatedFilenameW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern IntPtr CkEmailU_getRelatedFilenameW(IntPtr pObj, int index);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_getRelatedStringW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern IntPtr CkEmailU_getRelatedStringW(IntPtr pObj, int index, string charset);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_getRelatedStringCrLfW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern IntPtr CkEmailU_getRelatedStringCrLfW(IntPtr pObj, int index, string charset);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_getReplacePatternW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern IntPtr CkEmailU_getReplacePatternW(IntPtr pObj, int index);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_getReplaceStringW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern IntPtr CkEmailU_getReplaceStringW(IntPtr pObj, int index);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_getReplaceString2W", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern IntPtr CkEmailU_getReplaceString2W(IntPtr pObj, string pattern);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_getReportW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern IntPtr CkEmailU_getReportW(IntPtr pObj, int index);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_GetSignedByCertW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern IntPtr CkEmailU_GetSignedByCertW(IntPtr pObj);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_GetSignedByCertChainW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern IntPtr CkEmailU_GetSignedByCertChainW(IntPtr pObj);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_GetSigningCertW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern IntPtr CkEmailU_GetSigningCertW(IntPtr pObj);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_getToW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern IntPtr CkEmailU_getToW(IntPtr pObj, int index);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_getToAddrW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern IntPtr CkEmailU_getToAddrW(IntPtr pObj, int index);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_getToNameW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern IntPtr CkEmailU_getToNameW(IntPtr pObj, int index);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_getXmlW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern IntPtr CkEmailU_getXmlW(IntPtr pObj);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_HasHeaderMatchingW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_HasHeaderMatchingW(IntPtr pObj, string fieldName, string valuePattern, int caseSensitive);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_HasHtmlBodyW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_HasHtmlBodyW(IntPtr pObj);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_HasPlainTextBodyW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_HasPlainTextBodyW(IntPtr pObj);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_IsMultipartReportW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_IsMultipartReportW(IntPtr pObj);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_LoadEmlW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_LoadEmlW(IntPtr pObj, string mimePath);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_LoadTaskResultW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_LoadTaskResultW(IntPtr pObj, IntPtr task);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_LoadXmlW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_LoadXmlW(IntPtr pObj, string xmlPath);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_LoadXmlStringW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_LoadXmlStringW(IntPtr pObj, string xmlStr);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_qEncodeBytesW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern IntPtr CkEmailU_qEncodeBytesW(IntPtr pObj, IntPtr inData, string charset);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_qEncodeStringW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern IntPtr CkEmailU_qEncodeStringW(IntPtr pObj, string str, string charset);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_RemoveAttachedMessageW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void CkEmailU_RemoveAttachedMessageW(IntPtr pObj, int idx);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_RemoveAttachedMessagesW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void CkEmailU_RemoveAttachedMessagesW(IntPtr pObj);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_RemoveAttachmentPathsW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void CkEmailU_RemoveAttachmentPathsW(IntPtr pObj);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_RemoveHeaderFieldW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void CkEmailU_RemoveHeaderFieldW(IntPtr pObj, string fieldName);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_RemoveHtmlAlternativeW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void CkEmailU_RemoveHtmlAlternativeW(IntPtr pObj);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_RemovePlainTextAlternativeW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void CkEmailU_RemovePlainTextAlternativeW(IntPtr pObj);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_SaveAllAttachmentsW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_SaveAllAttachmentsW(IntPtr pObj, string dirPath);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_SaveAttachedFileW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_SaveAttachedFileW(IntPtr pObj, int index, string dirPath);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_SaveEmlW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_SaveEmlW(IntPtr pObj, string emlFilePath);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_SaveLastErrorW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_SaveLastErrorW(IntPtr pObj, string path);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_SaveRelatedItemW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_SaveRelatedItemW(IntPtr pObj, int index, string dirPath);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_SaveXmlW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_SaveXmlW(IntPtr pObj, string path);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_SetAttachmentCharsetW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_SetAttachmentCharsetW(IntPtr pObj, int index, string charset);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_SetAttachmentDispositionW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_SetAttachmentDispositionW(IntPtr pObj, int index, string disposition);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_SetAttachmentFilenameW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_SetAttachmentFilenameW(IntPtr pObj, int index, string filename);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_SetBinaryBodyW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_SetBinaryBodyW(IntPtr pObj, IntPtr byteData, string contentType, string disposition, string filename);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_SetCSPW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_SetCSPW(IntPtr pObj, IntPtr csp);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_SetDecryptCertW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_SetDecryptCertW(IntPtr pObj, IntPtr cert);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_SetDecryptCert2W", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_SetDecryptCert2W(IntPtr pObj, IntPtr cert, IntPtr key);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_SetDtW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_SetDtW(IntPtr pObj, IntPtr dt);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_SetEdifactBodyW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void CkEmailU_SetEdifactBodyW(IntPtr pObj, string message, string name, string filename, string charset);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_SetEncryptCertW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_SetEncryptCertW(IntPtr pObj, IntPtr cert);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_SetFromMimeBdW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_SetFromMimeBdW(IntPtr pObj, IntPtr bindat);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_SetFromMimeBytesW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_SetFromMimeBytesW(IntPtr pObj, IntPtr mimeBytes);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_SetFromMimeBytes2W", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_SetFromMimeBytes2W(IntPtr pObj, IntPtr mimeBytes, string charset);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_SetFromMimeSbW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_SetFromMimeSbW(IntPtr pObj, IntPtr sb);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_SetFromMimeTextW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_SetFromMimeTextW(IntPtr pObj, string mimeText);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_SetFromXmlTextW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_SetFromXmlTextW(IntPtr pObj, string xmlStr);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_SetHtmlBodyW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void CkEmailU_SetHtmlBodyW(IntPtr pObj, string html);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_SetMbHtmlBodyW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_SetMbHtmlBodyW(IntPtr pObj, string charset, IntPtr inData);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_SetMbPlainTextBodyW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_SetMbPlainTextBodyW(IntPtr pObj, string charset, IntPtr inData);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_SetRelatedFilenameW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_SetRelatedFilenameW(IntPtr pObj, int index, string path);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_SetReplacePatternW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_SetReplacePatternW(IntPtr pObj, string pattern, string replaceString);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_SetSigningCertW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_SetSigningCertW(IntPtr pObj, IntPtr cert);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_SetSigningCert2W", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_SetSigningCert2W(IntPtr pObj, IntPtr cert, IntPtr key);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_SetTextBodyW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void CkEmailU_SetTextBodyW(IntPtr pObj, string bodyText, string contentType);

	/// <summary>
	/// Takes the handle of a second Email. Both objects must still be live wrappers for their
	/// handles to be meaningful, because a disposed wrapper's getImpl returns IntPtr.Zero.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_UidlEqualsW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_UidlEqualsW(IntPtr pObj, IntPtr e);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_UnpackHtmlW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_UnpackHtmlW(IntPtr pObj, string unpackDir, string htmlFilename, string partsSubdir);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_UnSpamifyW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void CkEmailU_UnSpamifyW(IntPtr pObj);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_UnzipAttachmentsW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_UnzipAttachmentsW(IntPtr pObj);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_UseCertVaultW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_UseCertVaultW(IntPtr pObj, IntPtr vault);

	[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkEmailU_ZipAttachmentsW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int CkEmailU_ZipAttachmentsW(IntPtr pObj, string zipFilename);


	// ----------------------------------------------------
	// Constructor and Destructor
	public Email()
		{
		// Creates a new native object. This wrapper owns it from the start, so disposeUnmanaged
		// will release it.
		m_pObj = CkEmailU_CreateW();
		// Marks the handle as owned so that the finalizer or disposeUnmanaged releases it exactly
		// once.
		m_needDisposal = true;
		
		}
	/// <summary>
	/// Adopts an existing handle. Clone, CreateReply, GetAttachedMessage and the other
	/// Email-returning methods use it. Because the flag is set, this wrapper frees p on disposal,
	/// so the same handle must not be wrapped twice or released elsewhere. IntPtr.Zero is not
	/// rejected here.
	/// </summary>
	public Email(IntPtr p)
		{
		// Stored as given, with no validation. A zero p yields a wrapper whose calls all pass a
		// zero handle.
		m_pObj = p;
		m_needDisposal = true;
		
		}

	/// <summary>
	/// Overrides the base class hook for releasing native memory. Clearing the flag first makes any
	/// second call, such as the finalizer running after an explicit release, a no-op.
	/// </summary>
	override protected void disposeUnmanaged()
		{
		if (m_needDisposal) {
			// Cleared before the native call, so that a repeated or overlapping entry skips the
			// body instead of disposing the same handle twice.
			m_needDisposal = false;
			IntPtr tmp = m_pObj;
			// The field is zeroed before the handle is released, so it never holds a handle that
			// has already been freed. Later calls on this object pass IntPtr.Zero instead.
			m_pObj = IntPtr.Zero;
			// The saved copy in tmp is what gets released, because m_pObj has already been reset.
			CkEmailU_DisposeW(tmp);
			}
		}
	/// <summary>
	/// Finalizer fallback. It releases the native object if nothing released it earlier. When the
	/// flag is already false, it does nothing.
	/// </summary>
	~Email()
		{
		disposeUnmanaged();
		}



	// ----------------------------------------------------
	public IntPtr getImpl()
		{
		// Exposes the raw handle so that other wrappers can pass this object to native calls, as
		// UidlEquals does with its argument. The caller does not own the value, and it refers to
		// freed memory once this wrapper has been disposed.
		return m_pObj;
		}



	// ----------------------------------------------------
	// Properties
	public string Body {
		// String getters copy the native wide string into a managed string through ckFromUni.
		// Setters pass the managed value straight to the put function. Every string property below
		// follows this shape.
		get { return ckFromUni(CkEmailU_bodyW(m_pObj)); }
		// value is marshaled as UTF-16 only for the duration of the call. No managed copy is kept,
		// so the getter always reads back what the native side stored.
		set { CkEmailU_putBodyW(m_pObj,value); }
		}

	public string BounceAddress {
		get { return ckFromUni(CkEmailU_bounceAddressW(m_pObj)); }
		set { CkEmailU_putBounceAddressW(m_pObj,value); }
		}

	public string Charset {
		get { return ckFromUni(CkEmailU_charsetW(m_pObj)); }
		set { CkEmailU_putCharsetW(m_pObj,value); }
		}

	public string DebugLogFilePath {
		get { return ckFromUni(CkEmailU_debugLogFilePathW(m_pObj)); }
		set { CkEmailU_putDebugLogFilePathW(m_pObj,value); }
		}

	public bool Decrypted {
		// Any nonzero native result maps to true, so 1 and -1 both read as true and only 0 reads
		// as false. With no setter, managed code cannot change this value directly.
		get { return CkEmailU_getDecryptedW(m_pObj) == 0 ? false : true; }
		}

	public string EmailDateStr {
		get { return ckFromUni(CkEmailU_emailDateStrW(m_pObj)); }
		set { CkEmailU_putEmailDateStrW(m_pObj,value); }
		}

	public string EncryptedBy {
		// Read-only. The native side supplies the value, and no put import exists for it.
		get { return ckFromUni(CkEmailU_encryptedByW(m_pObj)); }
		}

	public string FileDistList {
		get { return ckFromUni(CkEmailU_fileDistListW(m_pObj)); }
		set { CkEmailU_putFileDistListW(m_pObj,value); }
		}

	public string From {
		get { return ckFromUni(CkEmailU_fromW(m_pObj)); }
		set { CkEmailU_putFromW(m_pObj,value); }
		}

	public string FromAddress {
		get { return ckFromUni(CkEmailU_fromAddressW(m_pObj)); }
		set { CkEmailU_putFromAddressW(m_pObj,value); }
		}

	public string FromName {
		get { return ckFromUni(CkEmailU_fromNameW(m_pObj)); }
		set { CkEmailU_putFromNameW(m_pObj,value); }
		}

	public string Header {
		// Read-only. Header content changes only through other calls, such as AddHeaderField or
		// RemoveHeaderField, not through this property.
		get { return ckFromUni(CkEmailU_headerW(m_pObj)); }
		}

	public string Language {
		get { return ckFromUni(CkEmailU_languageW(m_pObj)); }
		}

	public string LastErrorHtml {
		// The three LastError* properties are read-only, and each is read fresh from the native
		// side on every access. None of them has a setter.
		get { return ckFromUni(CkEmailU_lastErrorHtmlW(m_pObj)); }
		}

	public string LastErrorText {
		get { return ckFromUni(CkEmailU_lastErrorTextW(m_pObj)); }
		}

	public string LastErrorXml {
		get { return ckFromUni(CkEmailU_lastErrorXmlW(m_pObj)); }
		}

	public bool LastMethodSuccess {
		// Same int-to-bool mapping as the other flags: 0 gives false, anything else gives true.
		get { return CkEmailU_getLastMethodSuccessW(m_pObj) == 0 ? false : true; }
		// Writable, unlike Decrypted or SignaturesValid. true is sent as 1 and false as 0, so
		// setting true and reading back yields true unless a later native call changes it.
		set { CkEmailU_putLastMethodSuccessW(m_pObj,value==true?1:0); }
		}

	public string LocalDateStr {
		get { return ckFromUni(CkEmailU_localDateStrW(m_pObj)); }
		set { CkEmailU_putLocalDateStrW(m_pObj,value); }
		}

	public string Mailer {
		get { return ckFromUni(CkEmailU_mailerW(m_pObj)); }
		set { CkEmailU_putMailerW(m_pObj,value); }
		}

	public int NumAlternatives {
		// Counts are returned as is. An empty collection reads as 0, and the wrapper does not
		// cache the value, so each access asks the native side again.
		get { return CkEmailU_getNumAlternativesW(m_pObj); }
		}

	public int NumAttachedMessages {
		get { return CkEmailU_getNumAttachedMessagesW(m_pObj); }
		}

	public int NumAttachments {
		// Counts attachments only. Attached messages and related items have their own counts in
		// NumAttachedMessages and NumRelatedItems.
		get { return CkEmailU_getNumAttachmentsW(m_pObj); }
		}

	public int NumBcc {
		get { return CkEmailU_getNumBccW(m_pObj); }
		}

	public int NumCC {
		get { return CkEmailU_getNumCCW(m_pObj); }
		}

	public int NumDaysOld {
		get { return CkEmailU_getNumDaysOldW(m_pObj); }
		}

	public int NumDigests {
		get { return CkEmailU_getNumDigestsW(m_pObj); }
		}

	public int NumHeaderFields {
		get { return CkEmailU_getNumHeaderFieldsW(m_pObj); }
		}

	public int NumRelatedItems {
		get { return CkEmailU_getNumRelatedItemsW(m_pObj); }
		}

	public int NumReplacePatterns {
		get { return CkEmailU_getNumReplacePatternsW(m_pObj); }
		}

	public int NumReports {
		get { return CkEmailU_getNumReportsW(m_pObj); }
		}

	public int NumTo {
		get { return CkEmailU_getNumToW(m_pObj); }
		}

	public string OaepHash {
		get { return ckFromUni(CkEmailU_oaepHashW(m_pObj)); }
		set { CkEmailU_putOaepHashW(m_pObj,value); }
		}

	public string OaepMgfHash {
		get { return ckFromUni(CkEmailU_oaepMgfHashW(m_pObj)); }
		set { CkEmailU_putOaepMgfHashW(m_pObj,value); }
		}

	public bool OaepPadding {
		// Boolean flag using the 1/0 encoding. For example, OaepPadding = true sends 1, and
		// reading it back maps any nonzero result to true.
		get { return CkEmailU_getOaepPaddingW(m_pObj) == 0 ? false : true; }
		set { CkEmailU_putOaepPaddingW(m_pObj,value==true?1:0); }
		}

	public bool OverwriteExisting {
		get { return CkEmailU_getOverwriteExistingW(m_pObj) == 0 ? false : true; }
		set { CkEmailU_putOverwriteExistingW(m_pObj,value==true?1:0); }
		}

	public string Pkcs7CryptAlg {
		get { return ckFromUni(CkEmailU_pkcs7CryptAlgW(m_pObj)); }
		set { CkEmailU_putPkcs7CryptAlgW(m_pObj,value); }
		}

	public int Pkcs7KeyLength {
		// Passed through unchanged in both directions, with no range or unit conversion in the
		// wrapper.
		get { return CkEmailU_getPkcs7KeyLengthW(m_pObj); }
		set { CkEmailU_putPkcs7KeyLengthW(m_pObj,value); }
		}

	public string PreferredCharset {
		get { return ckFromUni(CkEmailU_preferredCharsetW(m_pObj)); }
		set { CkEmailU_putPreferredCharsetW(m_pObj,value); }
		}

	public bool PrependHeaders {
		get { return CkEmailU_getPrependHeadersW(m_pObj) == 0 ? false : true; }
		set { CkEmailU_putPrependHeadersW(m_pObj,value==true?1:0); }
		}

	public bool ReceivedEncrypted {
		// Read-only status flags. ReceivedEncrypted and ReceivedSigned have getters only, so they
		// reflect native state and cannot be set from managed code.
		get { return CkEmailU_getReceivedEncryptedW(m_pObj) == 0 ? false : true; }
		}

	public bool ReceivedSigned {
		get { return CkEmailU_getReceivedSignedW(m_pObj) == 0 ? false : true; }
		}

	public string ReplyTo {
		get { return ckFromUni(CkEmailU_replyToW(m_pObj)); }
		set { CkEmailU_putReplyToW(m_pObj,value); }
		}

	public bool ReturnReceipt {
		get { return CkEmailU_getReturnReceiptW(m_pObj) == 0 ? false : true; }
		set { CkEmailU_putReturnReceiptW(m_pObj,value==true?1:0); }
		}

	public bool SendEncrypted {
		// The SendEncrypted and SendSigned flags are writable and use the same 1/0 encoding as
		// OaepPadding.
		get { return CkEmailU_getSendEncryptedW(m_pObj) == 0 ? false : true; }
		set { CkEmailU_putSendEncryptedW(m_pObj,value==true?1:0); }
		}

	public string Sender {
		get { return ckFromUni(CkEmailU_senderW(m_pObj)); }
		set { CkEmailU_putSenderW(m_pObj,value); }
		}

	public bool SendSigned {
		get { return CkEmailU_getSendSignedW(m_pObj) == 0 ? false : true; }
		set { CkEmailU_putSendSignedW(m_pObj,value==true?1:0); }
		}

	public bool SignaturesValid {
		// Read-only. Any nonzero native value is reported as true.
		get { return CkEmailU_getSignaturesValidW(m_pObj) == 0 ? false : true; }
		}

	public string SignedBy {
		get { return ckFromUni(CkEmailU_signedByW(m_pObj)); }
		}

	public string SigningAlg {
		get { return ckFromUni(CkEmailU_signingAlgW(m_pObj)); }
		set { CkEmailU_putSigningAlgW(m_pObj,value); }
		}

	public string SigningHashAlg {
		get { return ckFromUni(CkEmailU_signingHashAlgW(m_pObj)); }
		set { CkEmailU_putSigningHashAlgW(m_pObj,value); }
		}

	public int Size {
		get { return CkEmailU_getSizeW(m_pObj); }
		}

	public string Subject {
		get { return ckFromUni(CkEmailU_subjectW(m_pObj)); }
		set { CkEmailU_putSubjectW(m_pObj,value); }
		}

	public string Uidl {
		// Read-only string. UidlEquals compares this identifier between two emails on the native
		// side.
		get { return ckFromUni(CkEmailU_uidlW(m_pObj)); }
		}

	public string UncommonOptions {
		get { return ckFromUni(CkEmailU_uncommonOptionsW(m_pObj)); }
		set { CkEmailU_putUncommonOptionsW(m_pObj,value); }
		}

	public bool UnpackUseRelPaths {
		get { return CkEmailU_getUnpackUseRelPathsW(m_pObj) == 0 ? false : true; }
		set { CkEmailU_putUnpackUseRelPathsW(m_pObj,value==true?1:0); }
		}

	public bool VerboseLogging {
		get { return CkEmailU_getVerboseLoggingW(m_pObj) == 0 ? false : true; }
		set { CkEmailU_putVerboseLoggingW(m_pObj,value==true?1:0); }
		}

	public string Version {
		// Read-only, and converted with ckFromUni on each access like the other string getters.
		get { return ckFromUni(CkEmailU_versionW(m_pObj)); }
		}

	// ----------------------------------------------------
	// Methods
	public bool AddAttachmentBd(string filename, BinData binData, string contentType)
		{
		// A null binData is sent as IntPtr.Zero rather than rejected. The native int result
		// becomes true only when it is nonzero. Every bool-returning method with an object
		// argument follows this shape.
		if (CkEmailU_AddAttachmentBdW(m_pObj, filename, binData == null ? System.IntPtr.Zero : binData.getImpl(), contentType) != 0) {
			return true;
			} else {
			return false;
			}
		}

	public void AddAttachmentHeader(int index, string fieldName, string fieldValue)
		{
		// No result is returned, and index is not checked in managed code. Callers cannot tell
		// from this wrapper whether the header was added.
		CkEmailU_AddAttachmentHeaderW(m_pObj, index, fieldName, fieldValue);
		
		}

	public bool AddBcc(string friendlyName, string emailAddress)
		{
		// Both strings go to the native side unchanged. A nonzero result is true and zero is
		// false, as with AddCC and AddTo.
		if (CkEmailU_AddBccW(m_pObj, friendlyName, emailAddress) != 0) {
			return true;
			} else {
			return false;
			}
		}

	public bool AddCC(string friendlyName, string emailAddress)
		{
		if (CkEmailU_AddCCW(m_pObj, friendlyName, emailAddress) != 0) {
			return true;
			} else {
			return false;
			}
		}

	public bool AddDataAttachment(string fileName, byte[] content)
		{
		// Byte-array input pattern. The wrapper allocates a native byte container, fills it from
		// content, makes the call, then releases the temporary buffer and the container before
		// returning.
		IntPtr inArg0 = newCkByteData();
		// ckFromBytes loads content into inArg0 and returns a separate unmanaged pointer. When
		// that pointer is nonzero, this method owns it and frees it with FreeHGlobal below.
		IntPtr tmpBa0 = ckFromBytes(content,inArg0);
		int methodResult;
		// The result is stored in methodResult rather than tested inline, so that both cleanup
		// steps run before the method returns.
		methodResult = CkEmailU_AddDataAttachmentW(m_pObj, fileName, inArg0);
		// Freed only after the native call, because the container refers to this memory while the
		// call runs. A zero pointer is skipped, since there is nothing to free.
		if (tmpBa0 != System.IntPtr.Zero) System.Runtime.InteropServices.Marshal.FreeHGlobal(tmpBa0);
		// The container is disposed last, after its backing buffer has been freed. Every
		// byte-input method in this class uses the same order.
		disposeCkByteData(inArg0);

		if (methodResult != 0) {
			return true;
			} else {
			return false;
			}
		}

	public bool AddDataAttachment2(string fileName, byte[] content, string contentType)
		{
		IntPtr inArg1 = newCkByteData();
		IntPtr tmpBa1 = ckFromBytes(content,inArg1);
		int methodResult;
		// Same byte-input sequence as AddDataAttachment, with contentType as an extra string
		// argument passed after the container.
		methodResult = CkEmailU_AddDataAttachment2W(m_pObj, fileName, inArg1, contentType);
		if (tmpBa1 != System.IntPtr.Zero) System.Runtime.InteropServices.Marshal.FreeHGlobal(tmpBa1);
		disposeCkByteData(inArg1);

		if (methodResult != 0) {
			return true;
			} else {
			return false;
			}
		}

	public bool AddEncryptCert(Cert cert)
		{
		// A null cert becomes IntPtr.Zero. Otherwise the cert wrapper's own handle is passed, and
		// the Cert object keeps ownership of it.
		if (CkEmailU_AddEncryptCertW(m_pObj, cert == null ? System.IntPtr.Zero : cert.getImpl()) != 0) {
			return true;
			} else {
			return false;
			}
		}

	public string AddFileAttachment(string path)
		{
		IntPtr retProxy;
		// Returns a string instead of a flag. The native pointer goes through ckFromUni, so
		// whatever that helper makes of a zero pointer is what callers see on failure.
		retProxy = CkEmailU_addFileAttachmentW(m_pObj, path);
		
		return ckFromUni(retProxy);
		}

	public bool AddFileAttachment2(string path, string contentType)
		{
		if (CkEmailU_AddFileAttachment2W(m_pObj, path, contentType) != 0) {
			return true;
			} else {
			return false;
			}
		}

	public void AddHeaderField(string fieldName, string fieldValue)
		{
		// Forwards the name and value unchanged. It returns nothing, so success cannot be observed
		// through this method.
		CkEmailU_AddHeaderFieldW(m_pObj, fieldName, fieldValue);
		
		}

	public void AddHeaderField2(string fieldName, string fieldValue)
		{
		// Same argument shape as AddHeaderField but a different native entry point. The wrapper
		// itself adds no difference between the two.
		CkEmailU_AddHeaderField2W(m_pObj, fieldName, fieldValue);
		
		}

	public bool AddHtmlAlternativeBody(string body)
		{
		// A nonzero native result gives true. The body string is marshaled as UTF-16 for the call
		// only.
		if (CkEmailU_AddHtmlAlternativeBodyW(m_pObj, body) != 0) {
			return true;
			} else {
			return false;
			}
		}

	public bool AddiCalendarAlternativeBody(string icalContent, string methodName)
		{
		// Both strings are passed in order, the calendar content first and the method name second.
		if (CkEmailU_AddiCalendarAlternativeBodyW(m_pObj, icalContent, methodName) != 0) {
			return true;
			} else {
			return false;
			}
		}

	public bool AddMultipleBcc(string commaSeparatedAddresses)
		{
		// The list is passed as one string, with no splitting or trimming in managed code.
		// AddMultipleCC and AddMultipleTo work the same way.
		if (CkEmailU_AddMultipleBccW(m_pObj, commaSeparatedAddresses) != 0) {
			return true;
			} else {
			return false;
			}
		}

	public bool AddMultipleCC(string commaSeparatedAddresses)
		{
		if (CkEmailU_AddMultipleCCW(m_pObj, commaSeparatedAddresses) != 0) {
			return true;
			} else {
			return false;
			}
		}

	public bool AddMultipleTo(string commaSeparatedAddresses)
		{
		if (CkEmailU_AddMultipleToW(m_pObj, commaSeparatedAddresses) != 0) {
			return true;
			} else {
			return false;
			}
		}

	public bool AddPfxSourceData(byte[] pfxBytes, string pfxPassword)
		{
		// Same byte-input sequence as AddDataAttachment. The password travels as a separate UTF-16
		// string argument and is not held by the wrapper after the call.
		IntPtr inArg0 = newCkByteData();
		IntPtr tmpBa0 = ckFromBytes(pfxBytes,inArg0);
		int methodResult;
		methodResult = CkEmailU_AddPfxSourceDataW(m_pObj, inArg0, pfxPassword);
		if (tmpBa0 != System.IntPtr.Zero) System.Runtime.InteropServices.Marshal.FreeHGlobal(tmpBa0);
		disposeCkByteData(inArg0);

		if (methodResult != 0) {
			return true;
			} else {
			return false;
			}
		}

	public bool AddPfxSourceFile(string pfxFilePath, string pfxPassword)
		{
		// File path and password are passed as strings. The file is not opened in managed code.
		if (CkEmailU_AddPfxSourceFileW(m_pObj, pfxFilePath, pfxPassword) != 0) {
			return true;
			} else {
			return false;
			}
		}

	public bool AddPlainTextAlternativeBody(string body)
		{
		if (CkEmailU_AddPlainTextAlternativeBodyW(m_pObj, body) != 0) {
			return true;
			} else {
			return false;
			}
		}

	public string AddRelatedBd(string filename, BinData binData)
		{
		IntPtr retProxy;
		// Returns a string converted by ckFromUni. A null binData is sent as IntPtr.Zero.
		retProxy = CkEmailU_addRelatedBdW(m_pObj, filename, binData == null ? System.IntPtr.Zero : binData.getImpl());
		
		return ckFromUni(retProxy);
		}

	public bool AddRelatedBd2(BinData binData, string fileNameInHtml)
		{
		// Reports success as a bool, unlike AddRelatedBd, which returns a string. The argument
		// order is reversed relative to AddRelatedBd.
		if (CkEmailU_AddRelatedBd2W(m_pObj, binData == null ? System.IntPtr.Zero : binData.getImpl(), fileNameInHtml) != 0) {
			return true;
			} else {
			return false;
			}
		}

	public string AddRelatedData(string fileName, byte[] inData)
		{
		// Byte input combined with string output. The returned pointer is held across the cleanup
		// of the byte container and converted last.
		IntPtr inArg1 = newCkByteData();
		IntPtr tmpBa1 = ckFromBytes(inData,inArg1);
		IntPtr retProxy;
		retProxy = CkEmailU_addRelatedDataW(m_pObj, fileName, inArg1);
		if (tmpBa1 != System.IntPtr.Zero) System.Runtime.InteropServices.Marshal.FreeHGlobal(tmpBa1);
		disposeCkByteData(inArg1);

		// Conversion happens after the byte container has been disposed. retProxy comes from the
		// email call, not from inArg1.
		return ckFromUni(retProxy);
		}

	public void AddRelatedData2(byte[] inData, string fileNameInHtml)
		{
		IntPtr inArg0 = newCkByteData();
		IntPtr tmpBa0 = ckFromBytes(inData,inArg0);
		// Void variant with the byte data first. No result is available, so failures are not
		// reported through this wrapper.
		CkEmailU_AddRelatedData2W(m_pObj, inArg0, fileNameInHtml);
		if (tmpBa0 != System.IntPtr.Zero) System.Runtime.InteropServices.Marshal.FreeHGlobal(tmpBa0);
		disposeCkByteData(inArg0);
		
		}

	public string AddRelatedFile(string path)
		{
		IntPtr retProxy;
		// Returns a string built with ckFromUni from the native pointer. AddRelatedFile2 returns a
		// bool flag instead.
		retProxy = CkEmailU_addRelatedFileW(m_pObj, path);
		
		return ckFromUni(retProxy);
		}

	public bool AddRelatedFile2(string filenameOnDisk, string filenameInHtml)
		{
		if (CkEmailU_AddRelatedFile2W(m_pObj, filenameOnDisk, filenameInHtml) != 0) {
			return true;
			} else {
			return false;
			}
		}

	public void AddRelatedHeader(int index, string fieldName, string fieldValue)
		{
		// Index and both strings are forwarded unchanged, and no result is returned, mirroring
		// AddAttachmentHeader for related items.
		CkEmailU_AddRelatedHeaderW(m_pObj, index, fieldName, fieldValue);
		
		}

	public string AddRelatedString(string nameInHtml, string str, string charset)
		{
		IntPtr retProxy;
		// The three strings go in name, content, charset order. The string result is converted
		// with ckFromUni.
		retProxy = CkEmailU_addRelatedStringW(m_pObj, nameInHtml, str, charset);
		
		return ckFromUni(retProxy);
		}

	public void AddRelatedString2(string fileNameInHtml, string content, string charset)
		{
		// Void form of AddRelatedString, with the same argument order and no way to observe
		// failure.
		CkEmailU_AddRelatedString2W(m_pObj, fileNameInHtml, content, charset);
		
		}

	public bool AddStringAttachment(string path, string content)
		{
		// The content is sent as a UTF-16 managed string. AddStringAttachment2 adds an explicit
		// charset argument.
		if (CkEmailU_AddStringAttachmentW(m_pObj, path, content) != 0) {
			return true;
			} else {
			return false;
			}
		}

	public bool AddStringAttachment2(string path, string content, string charset)
		{
		if (CkEmailU_AddStringAttachment2W(m_pObj, path, content, charset) != 0) {
			return true;
			} else {
			return false;
			}
		}

	public bool AddTo(string friendlyName, string emailAddress)
		{
		if (CkEmailU_AddToW(m_pObj, friendlyName, emailAddress) != 0) {
			return true;
			} else {
			return false;
			}
		}

	public bool AesDecrypt(string password)
		{
		// The password is marshaled as UTF-16 and not kept. A nonzero result gives true, as with
		// AesEncrypt.
		if (CkEmailU_AesDecryptW(m_pObj, password) != 0) {
			return true;
			} else {
			return false;
			}
		}

	public bool AesEncrypt(string password)
		{
		if (CkEmailU_AesEncryptW(m_pObj, password) != 0) {
			return true;
			} else {
			return false;
			}
		}

	public void AppendToBody(string str)
		{
		// Appends through the native call and returns nothing, so an empty or null str is passed
		// on as is.
		CkEmailU_AppendToBodyW(m_pObj, str);
		
		}

	public bool ApplyFixups(string fixups)
		{
		// The fixups string is forwarded unchanged, and the success flag is mapped from nonzero to
		// true.
		if (CkEmailU_ApplyFixupsW(m_pObj, fixups) != 0) {
			return true;
			} else {
			return false;
			}
		}

	public bool AspUnpack(string prefix, string saveDir, string urlPath, bool cleanFiles)
		{
		// cleanFiles becomes 1 or 0. The three path-like strings are passed in the declared order.
		if (CkEmailU_AspUnpackW(m_pObj, prefix, saveDir, urlPath, cleanFiles==true?1:0) != 0) {
			return true;
			} else {
			return false;
			}
		}

	public byte[] AspUnpack2(string prefix, string saveDir, string urlPath, bool cleanFiles)
		{
		// Byte-output pattern. The wrapper creates an empty container, lets the native call fill
		// it, copies it into a managed array with ckToBytes, then disposes the container. The int
		// returned by the native call is discarded, so failure is not signaled through this
		// method's return value.
		IntPtr outArg0 = newCkByteData();
		CkEmailU_AspUnpack2W(m_pObj, prefix, saveDir, urlPath, cleanFiles==true?1:0, outArg0);
		// Copied out before the container is disposed on the next line. Reversing the two lines
		// would read from a released container.
		byte[] retBa0 = ckToBytes(outArg0);
		disposeCkByteData(outArg0);
		return retBa0;
		}

	public bool AttachMessage(byte[] mimeBytes)
		{
		// Same byte-input sequence as AddDataAttachment, applied to the raw MIME bytes of the
		// message to attach.
		IntPtr inArg0 = newCkByteData();
		IntPtr tmpBa0 = ckFromBytes(mimeBytes,inArg0);
		int methodResult;
		methodResult = CkEmailU_AttachMessageW(m_pObj, inArg0);
		if (tmpBa0 != System.IntPtr.Zero) System.Runtime.InteropServices.Marshal.FreeHGlobal(tmpBa0);
		disposeCkByteData(inArg0);

		if (methodResult != 0) {
			return true;
			} else {
			return false;
			}
		}

	public string BEncodeBytes(byte[] inData, string charset)
		{
		IntPtr inArg0 = newCkByteData();
		IntPtr tmpBa0 = ckFromBytes(inData,inArg0);
		IntPtr retProxy;
		// Byte input and string output, as in AddRelatedData. The encoded text is converted from
		// retProxy after cleanup.
		retProxy = CkEmailU_bEncodeBytesW(m_pObj, inArg0, charset);
		if (tmpBa0 != System.IntPtr.Zero) System.Runtime.InteropServices.Marshal.FreeHGlobal(tmpBa0);
		disposeCkByteData(inArg0);

		return ckFromUni(retProxy);
		}

	public string BEncodeString(string str, string charset)
		{
		IntPtr retProxy;
		// String-only form of BEncodeBytes, with no byte container involved.
		retProxy = CkEmailU_bEncodeStringW(m_pObj, str, charset);
		
		return ckFromUni(retProxy);
		}

	public void Clear()
		{
		// The Clear* methods return nothing. After ClearTo, for example, NumTo is expected to read
		// 0, but the wrapper itself does not verify it.
		CkEmailU_ClearW(m_pObj);
		
		}

	public void ClearBcc()
		{
		CkEmailU_ClearBccW(m_pObj);
		
		}

	public void ClearCC()
		{
		CkEmailU_ClearCCW(m_pObj);
		
		}

	public void ClearEncryptCerts()
		{
		CkEmailU_ClearEncryptCertsW(m_pObj);
		
		}

	public void ClearTo()
		{
		CkEmailU_ClearToW(m_pObj);
		
		}

	public Email Clone()
		{
		IntPtr retProxy;
		// A zero result from the native side becomes null. Otherwise the Email(IntPtr) constructor
		// adopts the new handle, so the clone and the original are disposed independently.
		retProxy = CkEmailU_CloneW(m_pObj);
		
		if (retProxy == System.IntPtr.Zero) {
			return null;
			} else {
			return new Email(retProxy);
			}
		}

	public string ComputeGlobalKey(string encoding, bool bFold)
		{
		IntPtr retProxy;
		// bFold is sent as 1 or 0. The key string is returned through ckFromUni.
		retProxy = CkEmailU_computeGlobalKeyW(m_pObj, encoding, bFold==true?1:0);
		
		return ckFromUni(retProxy);
		}

	public string ComputeGlobalKey2(string encoding, bool bFold)
		{
		IntPtr retProxy;
		// Same signature and conversion as ComputeGlobalKey, but it calls a different native entry
		// point.
		retProxy = CkEmailU_computeGlobalKey2W(m_pObj, encoding, bFold==true?1:0);
		
		return ckFromUni(retProxy);
		}

	public bool ConvertInlineImages()
		{
		// No arguments. A nonzero native result gives true.
		if (CkEmailU_ConvertInlineImagesW(m_pObj) != 0) {
			return true;
			} else {
			return false;
			}
		}

	public Email CreateDsn(string humanReadableMessage, string xmlStatusFields, bool bHeaderOnly)
		{
		IntPtr retProxy;
		// bHeaderOnly becomes 1 or 0. A zero handle returns null, and otherwise the new Email owns
		// the returned handle and releases it on disposal.
		retProxy = CkEmailU_CreateDsnW(m_pObj, humanReadableMessage, xmlStatusFields, bHeaderOnly==true?1:0);
		if (retProxy == System.IntPtr.Zero) {
			return null;
			} else {
			return new Email(retProxy);
			}
		}

	public Email CreateForward()
		{
		IntPtr retProxy;
		// Returns a separately owned Email, or null when the native side returns zero. The source
		// email is not changed by the wrapper.
		retProxy = CkEmailU_CreateForwardW(m_pObj);
		if (retProxy == System.IntPtr.Zero) {
			return null;
			} else {
			return new Email(retProxy);
			}
		}

	public Email CreateMdn(string humanReadableMessage, string xmlStatusFields, bool bHeaderOnly)
		{
		IntPtr retProxy;
		// Same pattern as CreateDsn: the flag is encoded as 1/0 and the result is adopted by a new
		// owning wrapper.
		retProxy = CkEmailU_CreateMdnW(m_pObj, humanReadableMessage, xmlStatusFields, bHeaderOnly==true?1:0);
		if (retProxy == System.IntPtr.Zero) {
			return null;
			} else {
			return new Email(retProxy);
			}
		}

	public Email CreateReply()
		{
		IntPtr retProxy;
		// A zero handle gives null. Otherwise the reply wrapper owns its handle.
		retProxy = CkEmailU_CreateReplyW(m_pObj);
		if (retProxy == System.IntPtr.Zero) {
			return null;
			} else {
			return new Email(retProxy);
			}
		}

	public string CreateTempMht(string inFilename)
		{
		IntPtr retProxy;
		// The input file name is forwarded, and the resulting string is converted with ckFromUni.
		retProxy = CkEmailU_createTempMhtW(m_pObj, inFilename);
		
		return ckFromUni(retProxy);
		}

	public void DropAttachments()
		{
		CkEmailU_DropAttachmentsW(m_pObj);
		
		}

	public void DropRelatedItem(int index)
		{
		// Void and unchecked. An index outside the range the native side accepts produces no
		// managed error or result here.
		CkEmailU_DropRelatedItemW(m_pObj, index);
		
		}

	public void DropRelatedItems()
		{
		CkEmailU_DropRelatedItemsW(m_pObj);
		
		}

	public bool DropSingleAttachment(int index)
		{
		// Unlike DropRelatedItem, this method reports success, mapping nonzero to true.
		if (CkEmailU_DropSingleAttachmentW(m_pObj, index) != 0) {
			return true;
			} else {
			return false;
			}
		}

	public Cert FindIssuer(Cert cert)
		{
		IntPtr retProxy;
		// A null cert is sent as zero. A nonzero result is wrapped in a new Cert that owns the
		// handle, and a zero result returns null.
		retProxy = CkEmailU_FindIssuerW(m_pObj, cert == null ? System.IntPtr.Zero : cert.getImpl());
		if (retProxy == System.IntPtr.Zero) {
			return null;
			} else {
			return new Cert(retProxy);
			}
		}

	public string GenerateFilename()
		{
		IntPtr retProxy;
		// Takes no input and returns the native string converted with ckFromUni.
		retProxy = CkEmailU_generateFilenameW(m_pObj);
		
		return ckFromUni(retProxy);
		}

	public string GetAlternativeBody(int index)
		{
		IntPtr retProxy;
		// Index-based getters like this pass index unchanged and convert the returned pointer with
		// ckFromUni.
		retProxy = CkEmailU_getAlternativeBodyW(m_pObj, index);
		
		return ckFromUni(retProxy);
		}

	public bool GetAlternativeBodyBd(int index, BinData binData)
		{
		// Fills a caller-supplied BinData rather than returning data. The caller keeps ownership
		// of binData, and a null one is sent as IntPtr.Zero.
		if (CkEmailU_GetAlternativeBodyBdW(m_pObj, index, binData == null ? System.IntPtr.Zero : binData.getImpl()) != 0) {
			return true;
			} else {
			return false;
			}
		}

	public string GetAlternativeBodyByContentType(string contentType)
		{
		IntPtr retProxy;
		// Selects by content type string instead of by index, and forwards the type unchanged.
		retProxy = CkEmailU_getAlternativeBodyByContentTypeW(m_pObj, contentType);
		
		return ckFromUni(retProxy);
		}

	public string GetAlternativeContentType(int index)
		{
		IntPtr retProxy;
		retProxy = CkEmailU_getAlternativeContentTypeW(m_pObj, index);
		
		return ckFromUni(retProxy);
		}

	public string GetAltHeaderField(int index, string fieldName)
		{
		IntPtr retProxy;
		// Index and field name are both forwarded. The result string comes back through ckFromUni.
		retProxy = CkEmailU_getAltHeaderFieldW(m_pObj, index, fieldName);
		
		return ckFromUni(retProxy);
		}

	public Email GetAttachedMessage(int index)
		{
		IntPtr retProxy;
		// Each call returns a new owning Email, or null for a zero handle, so two calls with the
		// same index yield two separate wrappers.
		retProxy = CkEmailU_GetAttachedMessageW(m_pObj, index);
		if (retProxy == System.IntPtr.Zero) {
			return null;
			} else {
			return new Email(retProxy);
			}
		}

	public string GetAttachedMessageAttr(int index, string fieldName, string attrName)
		{
		IntPtr retProxy;
		// The index, header field name and attribute name are passed in that order, matching
		// GetAttachmentAttr and GetRelatedAttr.
		retProxy = CkEmailU_getAttachedMessageAttrW(m_pObj, index, fieldName, attrName);
		
		return ckFromUni(retProxy);
		}

	public string GetAttachedMessageFilename(int index)
		{
		IntPtr retProxy;
		retProxy = CkEmailU_getAttachedMessageFilenameW(m_pObj, index);
		
		return ckFromUni(retProxy);
		}

	public string GetAttachmentAttr(int index, string fieldName, string attrName)
		{
		IntPtr retProxy;
		retProxy = CkEmailU_getAttachmentAttrW(m_pObj, index, fieldName, attrName);
		
		return ckFromUni(retProxy);
		}

	public bool GetAttachmentBd(int index, BinData binData)
		{
		// Same caller-supplied BinData pattern as GetAlternativeBodyBd, using an attachment index.
		if (CkEmailU_GetAttachmentBdW(m_pObj, index, binData == null ? System.IntPtr.Zero : binData.getImpl()) != 0) {
			return true;
			} else {
			return false;
			}
		}

	public string GetAttachmentContentID(int index)
		{
		IntPtr retProxy;
		retProxy = CkEmailU_getAttachmentContentIDW(m_pObj, index);
		
		return ckFromUni(retProxy);
		}

	public string GetAttachmentContentType(int index)
		{
		IntPtr retProxy;
		retProxy = CkEmailU_getAttachmentContentTypeW(m_pObj, index);
		
		return ckFromUni(retProxy);
		}

	public byte[] GetAttachmentData(int index)
		{
		// Byte-output pattern as in AspUnpack2. The native int is discarded, so an empty or
		// unexpected array is the only sign of failure.
		IntPtr outArg1 = newCkByteData();
		CkEmailU_GetAttachmentDataW(m_pObj, index, outArg1);
		byte[] retBa1 = ckToBytes(outArg1);
		disposeCkByteData(outArg1);

		return retBa1;
		}

	public string GetAttachmentFilename(int index)
		{
		IntPtr retProxy;
		retProxy = CkEmailU_getAttachmentFilenameW(m_pObj, index);
		
		return ckFromUni(retProxy);
		}

	public string GetAttachmentHeader(int attachIndex, string fieldName)
		{
		IntPtr retProxy;
		// attachIndex is only a name difference. It is forwarded exactly like index in the
		// neighbouring methods.
		retProxy = CkEmailU_getAttachmentHeaderW(m_pObj, attachIndex, fieldName);
		
		return ckFromUni(retProxy);
		}

	public int GetAttachmentSize(int index)
		{
		int methodResult;
		// Returns the native int unchanged, with no mapping of failure values.
		methodResult = CkEmailU_GetAttachmentSizeW(m_pObj, index);
		
		return methodResult;
		}

	public string GetAttachmentString(int index, string charset)
		{
		IntPtr retProxy;
		// The charset is forwarded. The CrLf variant below has the same arguments and a different
		// entry point.
		retProxy = CkEmailU_getAttachmentStringW(m_pObj, index, charset);
		
		return ckFromUni(retProxy);
		}

	public string GetAttachmentStringCrLf(int index, string charset)
		{
		IntPtr retProxy;
		retProxy = CkEmailU_getAttachmentStringCrLfW(m_pObj, index, charset);
		
		return ckFromUni(retProxy);
		}

	public string GetBcc(int index)
		{
		IntPtr retProxy;
		// Each recipient list has three accessors that take the same index, for example GetBcc,
		// GetBccAddr and GetBccName. All three convert their results with ckFromUni.
		retProxy = CkEmailU_getBccW(m_pObj, index);
		
		return ckFromUni(retProxy);
		}

	public string GetBccAddr(int index)
		{
		IntPtr retProxy;
		retProxy = CkEmailU_getBccAddrW(m_pObj, index);
		
		return ckFromUni(retProxy);
		}

	public string GetBccName(int index)
		{
		IntPtr retProxy;
		retProxy = CkEmailU_getBccNameW(m_pObj, index);
		
		return ckFromUni(retProxy);
		}

	public string GetCC(int index)
		{
		IntPtr retProxy;
		// Same shape as GetBcc, applied to the CC list. GetCcAddr and GetCcName follow it.
		retProxy = CkEmailU_getCCW(m_pObj, index);
		
		return ckFromUni(retProxy);
		}

	public string GetCcAddr(int index)
		{
		IntPtr retProxy;
		retProxy = CkEmailU_getCcAddrW(m_pObj, index);
		
		return ckFromUni(retProxy);
		}

	public string GetCcName(int index)
		{
		IntPtr retProxy;
		retProxy = CkEmailU_getCcNameW(m_pObj, index);
		
		return ckFromUni(retProxy);
		}

	public string GetDeliveryStatusInfo(string fieldName)
		{
		IntPtr retProxy;
		// fieldName is forwarded unchanged, and the string result is converted with ckFromUni.
		retProxy = CkEmailU_getDeliveryStatusInfoW(m_pObj, fieldName);
		
		return ckFromUni(retProxy);
		}

	public Email GetDigest(int index)
		{
		IntPtr retProxy;
		// Returns a new owning Email for the digest at index, or null when the native side returns
		// zero.
		retProxy = CkEmailU_GetDigestW(m_pObj, index);
		if (retProxy == System.IntPtr.Zero) {
			return null;
			} else {
			return new Email(retProxy);
			}
		}

	public StringArray GetDsnFinalRecipients()
		{
		IntPtr retProxy;
		// A nonzero handle is adopted by a new StringArray. A zero handle returns null.
		retProxy = CkEmailU_GetDsnFinalRecipientsW(m_pObj);
		if (retProxy == System.IntPtr.Zero) {
			return null;
			} else {
			return new StringArray(retProxy);
			}
		}

	public CkDateTime GetDt()
		{
		IntPtr retProxy;
		// Wrapped in a new CkDateTime that owns the handle, or null on zero. SetDt sends a date
		// the other way.
		retProxy = CkEmailU_GetDtW(m_pObj);
		if (retProxy == System.IntPtr.Zero) {
			return null;
			} else {
			return new CkDateTime(retProxy);
			}
		}

	public Cert GetEncryptCert()
		{
		IntPtr retProxy;
		// Returns a new Cert wrapper or null. GetEncryptedByCert, GetSignedByCert and
		// GetSigningCert share this shape.
		retProxy = CkEmailU_GetEncryptCertW(m_pObj);
		if (retProxy == System.IntPtr.Zero) {
			return null;
			} else {
			return new Cert(retProxy);
			}
		}

	public Cert GetEncryptedByCert()
		{
		IntPtr retProxy;
		retProxy = CkEmailU_GetEncryptedByCertW(m_pObj);
		if (retProxy == System.IntPtr.Zero) {
			return null;
			} else {
			return new Cert(retProxy);
			}
		}

	public byte[] GetFileContent(string path)
		{
		// Byte-output pattern. The path is forwarded, the container is filled and copied out, and
		// the native int is ignored.
		IntPtr outArg1 = newCkByteData();
		CkEmailU_GetFileContentW(m_pObj, path, outArg1);
		byte[] retBa1 = ckToBytes(outArg1);
		disposeCkByteData(outArg1);

		return retBa1;
		}

	public string GetHeaderField(string fieldName)
		{
		IntPtr retProxy;
		// Looks a header up by name. GetHeaderFieldName and GetHeaderFieldValue below take a
		// position instead.
		retProxy = CkEmailU_getHeaderFieldW(m_pObj, fieldName);
		
		return ckFromUni(retProxy);
		}

	public string GetHeaderFieldName(int index)
		{
		IntPtr retProxy;
		retProxy = CkEmailU_getHeaderFieldNameW(m_pObj, index);
		
		return ckFromUni(retProxy);
		}

	public string GetHeaderFieldValue(int index)
		{
		IntPtr retProxy;
		// Pairs with GetHeaderFieldName at the same index. Both go through ckFromUni.
		retProxy = CkEmailU_getHeaderFieldValueW(m_pObj, index);
		
		return ckFromUni(retProxy);
		}

	public string GetHtmlBody()
		{
		IntPtr retProxy;
		retProxy = CkEmailU_getHtmlBodyW(m_pObj);
		
		return ckFromUni(retProxy);
		}

	public int GetImapUid()
		{
		int methodResult;
		// Returns the native int as is, with no mapping between success and failure values.
		methodResult = CkEmailU_GetImapUidW(m_pObj);
		
		return methodResult;
		}

	public StringArray GetLinkedDomains()
		{
		IntPtr retProxy;
		// Returns a new StringArray owning the handle, or null when the native side returns zero.
		retProxy = CkEmailU_GetLinkedDomainsW(m_pObj);
		if (retProxy == System.IntPtr.Zero) {
			return null;
			} else {
			return new StringArray(retProxy);
			}
		}

	public byte[] GetMbHeaderField(string fieldName, string charset)
		{
		// Byte-output pattern with two strings before the container. The native int result is
		// dropped.
		IntPtr outArg2 = newCkByteData();
		CkEmailU_GetMbHeaderFieldW(m_pObj, fieldName, charset, outArg2);
		byte[] retBa2 = ckToBytes(outArg2);
		disposeCkByteData(outArg2);

		return retBa2;
		}

	public byte[] GetMbHtmlBody(string charset)
		{
		// Same as GetMbHeaderField, but only the charset is passed.
		IntPtr outArg1 = newCkByteData();
		CkEmailU_GetMbHtmlBodyW(m_pObj, charset, outArg1);
		byte[] retBa1 = ckToBytes(outArg1);
		disposeCkByteData(outArg1);

		return retBa1;
		}

	public byte[] GetMbPlainTextBody(string charset)
		{
		IntPtr outArg1 = newCkByteData();
		CkEmailU_GetMbPlainTextBodyW(m_pObj, charset, outArg1);
		byte[] retBa1 = ckToBytes(outArg1);
		disposeCkByteData(outArg1);

		return retBa1;
		}

	public string GetMime()
		{
		IntPtr retProxy;
		// The whole message as a string, converted with ckFromUni. GetMimeBinary and GetMimeBd
		// give byte forms.
		retProxy = CkEmailU_getMimeW(m_pObj);
		
		return ckFromUni(retProxy);
		}

	public bool GetMimeBd(BinData bindat)
		{
		// Fills the caller's BinData. A null bindat is sent as IntPtr.Zero.
		if (CkEmailU_GetMimeBdW(m_pObj, bindat == null ? System.IntPtr.Zero : bindat.getImpl()) != 0) {
			return true;
			} else {
			return false;
			}
		}

	public byte[] GetMimeBinary()
		{
		// Byte-output pattern with no input besides the handle. A failure shows only in the
		// returned array.
		IntPtr outArg0 = newCkByteData();
		CkEmailU_GetMimeBinaryW(m_pObj, outArg0);
		byte[] retBa0 = ckToBytes(outArg0);
		disposeCkByteData(outArg0);

		return retBa0;
		}

	public bool GetMimeSb(StringBuilder sb)
		{
		// StringBuilder here is a type with getImpl, not System.Text.StringBuilder, which this
		// file does not import. A null sb becomes IntPtr.Zero.
		if (CkEmailU_GetMimeSbW(m_pObj, sb == null ? System.IntPtr.Zero : sb.getImpl()) != 0) {
			return true;
			} else {
			return false;
			}
		}

	public byte[] GetNthBinaryPartOfType(int index, string contentType, bool inlineOnly, bool excludeAttachments)
		{
		IntPtr outArg5 = newCkByteData();
		// The two booleans become 1/0 in declaration order, and the output container comes last.
		// For example, inlineOnly=true and excludeAttachments=false send 1 then 0.
		CkEmailU_GetNthBinaryPartOfTypeW(m_pObj, index, contentType, inlineOnly==true?1:0, excludeAttachments==true?1:0, outArg5);
		byte[] retBa5 = ckToBytes(outArg5);
		disposeCkByteData(outArg5);

		return retBa5;
		}

	public string GetNthTextPartOfType(int index, string contentType, bool inlineOnly, bool excludeAttachments)
		{
		IntPtr retProxy;
		// Same 1/0 flag order as GetNthBinaryPartOfType, but the result is a string instead of a
		// byte container.
		retProxy = CkEmailU_getNthTextPartOfTypeW(m_pObj, index, contentType, inlineOnly==true?1:0, excludeAttachments==true?1:0);
		
		return ckFromUni(retProxy);
		}

	public int GetNumPartsOfType(string contentType, bool inlineOnly, bool excludeAttachments)
		{
		int methodResult;
		// Returns the native count unchanged, after the same two boolean conversions.
		methodResult = CkEmailU_GetNumPartsOfTypeW(m_pObj, contentType, inlineOnly==true?1:0, excludeAttachments==true?1:0);
		
		return methodResult;
		}

	public string GetPlainTextBody()
		{
		IntPtr retProxy;
		retProxy = CkEmailU_getPlainTextBodyW(m_pObj);
		
		return ckFromUni(retProxy);
		}

	public string GetRelatedAttr(int index, string fieldName, string attrName)
		{
		IntPtr retProxy;
		// The related-item getters each take the same index and convert the returned string with
		// ckFromUni.
		retProxy = CkEmailU_getRelatedAttrW(m_pObj, index, fieldName, attrName);
		
		return ckFromUni(retProxy);
		}

	public string GetRelatedContentID(int index)
		{
		IntPtr retProxy;
		retProxy = CkEmailU_getRelatedContentIDW(m_pObj, index);
		
		return ckFromUni(retProxy);
		}

	public string GetRelatedContentLocation(int index)
		{
		IntPtr retProxy;
		retProxy = CkEmailU_getRelatedContentLocationW(m_pObj, index);
		
		return ckFromUni(retProxy);
		}

	public string GetRelatedContentType(int index)
		{
		IntPtr retProxy;
		retProxy = CkEmailU_getRelatedContentTypeW(m_pObj, index);
		
		return ckFromUni(retProxy);
		}

	public byte[] GetRelatedData(int index)
		{
		IntPtr outArg1 = newCkByteData();
		// Byte-output pattern for a related item. The native int is discarded.
		CkEmailU_GetRelatedDataW(m_pObj, index, outArg1);
		byte[] retBa1 = ckToBytes(outArg1);
		disposeCkByteData(outArg1);

		return retBa1;
		}

	public string GetRelatedFilename(int index)
		{
		IntPtr retProxy;
		retProxy = CkEmailU_getRelatedFilenameW(m_pObj, index);
		
		return ckFromUni(retProxy);
		}

	public string GetRelatedString(int index, string charset)
		{
		IntPtr retProxy;
		retProxy = CkEmailU_getRelatedStringW(m_pObj, index, charset);
		
		return ckFromUni(retProxy);
		}

	public string GetRelatedStringCrLf(int index, string charset)
		{
		IntPtr retProxy;
		retProxy = CkEmailU_getRelatedStringCrLfW(m_pObj, index, charset);
		
		return ckFromUni(retProxy);
		}

	public string GetReplacePattern(int index)
		{
		IntPtr retProxy;
		// Replace patterns can be read by index, through this method and GetReplaceString, or by
		// pattern text, through GetReplaceString2.
		retProxy = CkEmailU_getReplacePatternW(m_pObj, index);
		
		return ckFromUni(retProxy);
		}

	public string GetReplaceString(int index)
		{
		IntPtr retProxy;
		retProxy = CkEmailU_getReplaceStringW(m_pObj, index);
		
		return ckFromUni(retProxy);
		}

	public string GetReplaceString2(string pattern)
		{
		IntPtr retProxy;
		// Looks the replacement up by its pattern string rather than by position.
		retProxy = CkEmailU_getReplaceString2W(m_pObj, pattern);
		
		return ckFromUni(retProxy);
		}

	public string GetReport(int index)
		{
		IntPtr retProxy;
		// Indexed string getter. NumReports gives the matching count on the property side.
		retProxy = CkEmailU_getReportW(m_pObj, index);
		
		return ckFromUni(retProxy);
		}

	public Cert GetSignedByCert()
		{
		IntPtr retProxy;
		retProxy = CkEmailU_GetSignedByCertW(m_pObj);
		if (retProxy == System.IntPtr.Zero) {
			return null;
			} else {
			return new Cert(retProxy);
			}
		}

	public CertChain GetSignedByCertChain()
		{
		IntPtr retProxy;
		// Adopted into a new CertChain that owns its handle, or null on zero.
		retProxy = CkEmailU_GetSignedByCertChainW(m_pObj);
		if (retProxy == System.IntPtr.Zero) {
			return null;
			} else {
			return new CertChain(retProxy);
			}
		}

	public Cert GetSigningCert()
		{
		IntPtr retProxy;
		// A zero handle returns null, and otherwise the new Cert owns the returned handle.
		retProxy = CkEmailU_GetSigningCertW(m_pObj);
		if (retProxy == System.IntPtr.Zero) {
			return null;
			} else {
			return new Cert(retProxy);
			}
		}

	public string GetTo(int index)
		{
		IntPtr retProxy;
		// The To list uses the same three-accessor shape as Bcc and CC.
		retProxy = CkEmailU_getToW(m_pObj, index);
		
		return ckFromUni(retProxy);
		}

	public string GetToAddr(int index)
		{
		IntPtr retProxy;
		retProxy = CkEmailU_getToAddrW(m_pObj, index);
		
		return ckFromUni(retProxy);
		}

	public string GetToName(int index)
		{
		IntPtr retProxy;
		retProxy = CkEmailU_getToNameW(m_pObj, index);
		
		return ckFromUni(retProxy);
		}

	public string GetXml()
		{
		IntPtr retProxy;
		// The serialized form is returned as a string. LoadXmlString and SetFromXmlText take text
		// in the other direction.
		retProxy = CkEmailU_getXmlW(m_pObj);
		
		return ckFromUni(retProxy);
		}

	public bool HasHeaderMatching(string fieldName, string valuePattern, bool caseSensitive)
		{
		// caseSensitive becomes 1 or 0, and a nonzero result gives true.
		if (CkEmailU_HasHeaderMatchingW(m_pObj, fieldName, valuePattern, caseSensitive==true?1:0) != 0) {
			return true;
			} else {
			return false;
			}
		}

	public bool HasHtmlBody()
		{
		// No arguments. Any nonzero result is reported as true.
		if (CkEmailU_HasHtmlBodyW(m_pObj) != 0) {
			return true;
			} else {
			return false;
			}
		}

	public bool HasPlainTextBody()
		{
		if (CkEmailU_HasPlainTextBodyW(m_pObj) != 0) {
			return true;
			} else {
			return false;
			}
		}

	public bool IsMultipartReport()
		{
		if (CkEmailU_IsMultipartReportW(m_pObj) != 0) {
			return true;
			} else {
			return false;
			}
		}

	public bool LoadEml(string mimePath)
		{
		// The path is forwarded. Loading replaces or fills the native object behind this same
		// handle, so the wrapper's ownership does not change.
		if (CkEmailU_LoadEmlW(m_pObj, mimePath) != 0) {
			return true;
			} else {
			return false;
			}
		}

	public bool LoadTaskResult(Task task)
		{
		// A null task becomes IntPtr.Zero. The Task wrapper keeps its own handle.
		if (CkEmailU_LoadTaskResultW(m_pObj, task == null ? System.IntPtr.Zero : task.getImpl()) != 0) {
			return true;
			} else {
			return false;
			}
		}

	public bool LoadXml(string xmlPath)
		{
		if (CkEmailU_LoadXmlW(m_pObj, xmlPath) != 0) {
			return true;
			} else {
			return false;
			}
		}

	public bool LoadXmlString(string xmlStr)
		{
		// Takes XML text rather than a file path, unlike LoadXml.
		if (CkEmailU_LoadXmlStringW(m_pObj, xmlStr) != 0) {
			return true;
			} else {
			return false;
			}
		}

	public string QEncodeBytes(byte[] inData, string charset)
		{
		// Byte input and string output. Cleanup runs before retProxy is converted, as in
		// BEncodeBytes.
		IntPtr inArg0 = newCkByteData();
		IntPtr tmpBa0 = ckFromBytes(inData,inArg0);
		IntPtr retProxy;
		retProxy = CkEmailU_qEncodeBytesW(m_pObj, inArg0, charset);
		if (tmpBa0 != System.IntPtr.Zero) System.Runtime.InteropServices.Marshal.FreeHGlobal(tmpBa0);
		disposeCkByteData(inArg0);

		return ckFromUni(retProxy);
		}

	public string QEncodeString(string str, string charset)
		{
		IntPtr retProxy;
		retProxy = CkEmailU_qEncodeStringW(m_pObj, str, charset);
		
		return ckFromUni(retProxy);
		}

	public void RemoveAttachedMessage(int idx)
		{
		// The Remove* methods are void. idx and field names are forwarded without checks, so no
		// failure is visible here.
		CkEmailU_RemoveAttachedMessageW(m_pObj, idx);
		
		}

	public void RemoveAttachedMessages()
		{
		CkEmailU_RemoveAttachedMessagesW(m_pObj);
		
		}

	public void RemoveAttachmentPaths()
		{
		CkEmailU_RemoveAttachmentPathsW(m_pObj);
		
		}

	public void RemoveHeaderField(string fieldName)
		{
		CkEmailU_RemoveHeaderFieldW(m_pObj, fieldName);
		
		}

	public void RemoveHtmlAlternative()
		{
		CkEmailU_RemoveHtmlAlternativeW(m_pObj);
		
		}

	public void RemovePlainTextAlternative()
		{
		CkEmailU_RemovePlainTextAlternativeW(m_pObj);
		
		}

	public bool SaveAllAttachments(string dirPath)
		{
		// Each Save* method forwards its path arguments and maps a nonzero result to true.
		if (CkEmailU_SaveAllAttachmentsW(m_pObj, dirPath) != 0) {
			return true;
			} else {
			return false;
			}
		}

	public bool SaveAttachedFile(int index, string dirPath)
		{
		if (CkEmailU_SaveAttachedFileW(m_pObj, index, dirPath) != 0) {
			return true;
			} else {
			return false;
			}
		}

	public bool SaveEml(string emlFilePath)
		{
		if (CkEmailU_SaveEmlW(m_pObj, emlFilePath) != 0) {
			return true;
			} else {
			return false;
			}
		}

	public bool SaveLastError(string path)
		{
		if (CkEmailU_SaveLastErrorW(m_pObj, path) != 0) {
			return true;
			} else {
			return false;
			}
		}

	public bool SaveRelatedItem(int index, string dirPath)
		{
		// Index and directory are forwarded. The index is not checked in managed code.
		if (CkEmailU_SaveRelatedItemW(m_pObj, index, dirPath) != 0) {
			return true;
			} else {
			return false;
			}
		}

	public bool SaveXml(string path)
		{
		if (CkEmailU_SaveXmlW(m_pObj, path) != 0) {
			return true;
			} else {
			return false;
			}
		}

	public bool SetAttachmentCharset(int index, string charset)
		{
		// The attachment setters take an index and one string, and report success as a bool.
		if (CkEmailU_SetAttachmentCharsetW(m_pObj, index, charset) != 0) {
			return true;
			} else {
			return false;
			}
		}

	public bool SetAttachmentDisposition(int index, string disposition)
		{
		if (CkEmailU_SetAttachmentDispositionW(m_pObj, index, disposition) != 0) {
			return true;
			} else {
			return false;
			}
		}

	public bool SetAttachmentFilename(int index, string filename)
		{
		if (CkEmailU_SetAttachmentFilenameW(m_pObj, index, filename) != 0) {
			return true;
			} else {
			return false;
			}
		}

	public bool SetBinaryBody(byte[] byteData, string contentType, string disposition, string filename)
		{
		// Byte-input pattern with three trailing strings passed in declared order.
		IntPtr inArg0 = newCkByteData();
		IntPtr tmpBa0 = ckFromBytes(byteData,inArg0);
		int methodResult;
		methodResult = CkEmailU_SetBinaryBodyW(m_pObj, inArg0, contentType, disposition, filename);
		if (tmpBa0 != System.IntPtr.Zero) System.Runtime.InteropServices.Marshal.FreeHGlobal(tmpBa0);
		disposeCkByteData(inArg0);

		if (methodResult != 0) {
			return true;
			} else {
			return false;
			}
		}

	public bool SetDecryptCert(Cert cert)
		{
		if (CkEmailU_SetDecryptCertW(m_pObj, cert == null ? System.IntPtr.Zero : cert.getImpl()) != 0) {
			return true;
			} else {
			return false;
			}
		}

	public bool SetDecryptCert2(Cert cert, PrivateKey key)
		{
		// Each argument is mapped to IntPtr.Zero independently. Passing only a cert with a null
		// key still makes the native call.
		if (CkEmailU_SetDecryptCert2W(m_pObj, cert == null ? System.IntPtr.Zero : cert.getImpl(), key == null ? System.IntPtr.Zero : key.getImpl()) != 0) {
			return true;
			} else {
			return false;
			}
		}

	public bool SetDt(CkDateTime dt)
		{
		// A null dt becomes IntPtr.Zero. The CkDateTime wrapper keeps ownership of its handle.
		if (CkEmailU_SetDtW(m_pObj, dt == null ? System.IntPtr.Zero : dt.getImpl()) != 0) {
			return true;
			} else {
			return false;
			}
		}

	public void SetEdifactBody(string message, string name, string filename, string charset)
		{
		// Four strings forwarded in order, and no result is returned.
		CkEmailU_SetEdifactBodyW(m_pObj, message, name, filename, charset);
		
		}

	public bool SetEncryptCert(Cert cert)
		{
		if (CkEmailU_SetEncryptCertW(m_pObj, cert == null ? System.IntPtr.Zero : cert.getImpl()) != 0) {
			return true;
			} else {
			return false;
			}
		}

	public bool SetFromMimeBd(BinData bindat)
		{
		// Replaces the content behind the current handle. A null bindat becomes IntPtr.Zero.
		if (CkEmailU_SetFromMimeBdW(m_pObj, bindat == null ? System.IntPtr.Zero : bindat.getImpl()) != 0) {
			return true;
			} else {
			return false;
			}
		}

	public bool SetFromMimeBytes(byte[] mimeBytes)
		{
		// Same byte-input sequence as AddDataAttachment. The result flag is kept until cleanup has
		// finished.
		IntPtr inArg0 = newCkByteData();
		IntPtr tmpBa0 = ckFromBytes(mimeBytes,inArg0);
		int methodResult;
		methodResult = CkEmailU_SetFromMimeBytesW(m_pObj, inArg0);
		if (tmpBa0 != System.IntPtr.Zero) System.Runtime.InteropServices.Marshal.FreeHGlobal(tmpBa0);
		disposeCkByteData(inArg0);

		if (methodResult != 0) {
			return true;
			} else {
			return false;
			}
		}

	public bool SetFromMimeBytes2(byte[] mimeBytes, string charset)
		{
		// Like SetFromMimeBytes, but with a charset string after the container.
		IntPtr inArg0 = newCkByteData();
		IntPtr tmpBa0 = ckFromBytes(mimeBytes,inArg0);
		int methodResult;
		methodResult = CkEmailU_SetFromMimeBytes2W(m_pObj, inArg0, charset);
		if (tmpBa0 != System.IntPtr.Zero) System.Runtime.InteropServices.Marshal.FreeHGlobal(tmpBa0);
		disposeCkByteData(inArg0);

		if (methodResult != 0) {
			return true;
			} else {
			return false;
			}
		}

	public bool SetFromMimeSb(StringBuilder sb)
		{
		// Same StringBuilder wrapper type as GetMimeSb. A null sb is sent as zero.
		if (CkEmailU_SetFromMimeSbW(m_pObj, sb == null ? System.IntPtr.Zero : sb.getImpl()) != 0) {
			return true;
			} else {
			return false;
			}
		}

	public bool SetFromMimeText(string mimeText)
		{
		if (CkEmailU_SetFromMimeTextW(m_pObj, mimeText) != 0) {
			return true;
			} else {
			return false;
			}
		}

	public bool SetFromXmlText(string xmlStr)
		{
		// Takes XML text. LoadXml reads from a file path instead.
		if (CkEmailU_SetFromXmlTextW(m_pObj, xmlStr) != 0) {
			return true;
			} else {
			return false;
			}
		}

	public void SetHtmlBody(string html)
		{
		// Void, with html forwarded as UTF-16. Success is not reported.
		CkEmailU_SetHtmlBodyW(m_pObj, html);
		
		}

	public bool SetMbHtmlBody(string charset, byte[] inData)
		{
		// Byte-input pattern with the charset first and the data container second.
		IntPtr inArg1 = newCkByteData();
		IntPtr tmpBa1 = ckFromBytes(inData,inArg1);
		int methodResult;
		methodResult = CkEmailU_SetMbHtmlBodyW(m_pObj, charset, inArg1);
		if (tmpBa1 != System.IntPtr.Zero) System.Runtime.InteropServices.Marshal.FreeHGlobal(tmpBa1);
		disposeCkByteData(inArg1);

		if (methodResult != 0) {
			return true;
			} else {
			return false;
			}
		}

	public bool SetMbPlainTextBody(string charset, byte[] inData)
		{
		// Same sequence as SetMbHtmlBody, calling the plain-text entry point.
		IntPtr inArg1 = newCkByteData();
		IntPtr tmpBa1 = ckFromBytes(inData,inArg1);
		int methodResult;
		methodResult = CkEmailU_SetMbPlainTextBodyW(m_pObj, charset, inArg1);
		if (tmpBa1 != System.IntPtr.Zero) System.Runtime.InteropServices.Marshal.FreeHGlobal(tmpBa1);
		disposeCkByteData(inArg1);

		if (methodResult != 0) {
			return true;
			} else {
			return false;
			}
		}

	public bool SetRelatedFilename(int index, string path)
		{
		if (CkEmailU_SetRelatedFilenameW(m_pObj, index, path) != 0) {
			return true;
			} else {
			return false;
			}
		}

	public bool SetReplacePattern(string pattern, string replaceString)
		{
		// Both strings are forwarded. NumReplacePatterns and GetReplacePattern read the stored
		// pairs back.
		if (CkEmailU_SetReplacePatternW(m_pObj, pattern, replaceString) != 0) {
			return true;
			} else {
			return false;
			}
		}

	public bool SetSigningCert(Cert cert)
		{
		if (CkEmailU_SetSigningCertW(m_pObj, cert == null ? System.IntPtr.Zero : cert.getImpl()) != 0) {
			return true;
			} else {
			return false;
			}
		}

	public bool SetSigningCert2(Cert cert, PrivateKey key)
		{
		// Cert and key each become IntPtr.Zero when null, the same as SetDecryptCert2.
		if (CkEmailU_SetSigningCert2W(m_pObj, cert == null ? System.IntPtr.Zero : cert.getImpl(), key == null ? System.IntPtr.Zero : key.getImpl()) != 0) {
			return true;
			} else {
			return false;
			}
		}

	public void SetTextBody(string bodyText, string contentType)
		{
		// Void. The body text and content type are forwarded in that order.
		CkEmailU_SetTextBodyW(m_pObj, bodyText, contentType);
		
		}

	public bool UidlEquals(Email e)
		{
		// A null e is sent as IntPtr.Zero rather than rejected. Otherwise the other email's handle
		// is passed, and both wrappers keep their own handles.
		if (CkEmailU_UidlEqualsW(m_pObj, e == null ? System.IntPtr.Zero : e.getImpl()) != 0) {
			return true;
			} else {
			return false;
			}
		}

	public bool UnpackHtml(string unpackDir, string htmlFilename, string partsSubdir)
		{
		// The three strings are forwarded in declared order, and a nonzero result gives true.
		if (CkEmailU_UnpackHtmlW(m_pObj, unpackDir, htmlFilename, partsSubdir) != 0) {
			return true;
			} else {
			return false;
			}
		}

	public void UnSpamify()
		{
		// No arguments and no result, so any change happens to the native object only.
		CkEmailU_UnSpamifyW(m_pObj);
		
		}

	public bool UnzipAttachments()
		{
		if (CkEmailU_UnzipAttachmentsW(m_pObj) != 0) {
			return true;
			} else {
			return false;
			}
		}

	public bool UseCertVault(XmlCertVault vault)
		{
		// A null vault becomes IntPtr.Zero. The vault wrapper keeps ownership of its handle.
		if (CkEmailU_UseCertVaultW(m_pObj, vault == null ? System.IntPtr.Zero : vault.getImpl()) != 0) {
			return true;
			} else {
			return false;
			}
		}

	public bool ZipAttachments(string zipFilename)
		{
		// The zip file name is forwarded, and a nonzero native result is reported as true.
		if (CkEmailU_ZipAttachmentsW(m_pObj, zipFilename) != 0) {
			return true;
			} else {
			return false;
			}
		}


	}
	}
