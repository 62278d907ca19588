/*
 * Wraps a native email object held by the handle m_pObj and forwards every property and method to
 * a matching CkEmailU_*W export in the library at ChilkatConst.DllPath. The wrapper converts at
 * the boundary: native ints become bools with any non-zero value meaning true, and bools go out as
 * 1 or 0. Returned string pointers pass through ckFromUni, and byte arrays travel in temporary
 * byte-data handles that are released after each call. Other wrapper objects are passed by their
 * getImpl handles, with null sent as IntPtr.Zero. Calls that yield a new native object are wrapped
 * in a new wrapper, or return null when the handle is zero. The handle is created or adopted in a
 * constructor and released at most once by disposeUnmanaged, which the finalizer also calls.
 */
#pragma warning disable 1591

namespace Chilkat {
using System;
using System.Runtime.InteropServices;

/// <summary>
/// A class to contain an email (MIME) message and all information associated with an email.
/// </summary>
public class Email : Chilkat.CkObject
{
	/// <summary>
	/// Native handle that every call passes as its first argument. disposeUnmanaged sets it to
	/// IntPtr.Zero after release, so any call made after disposal passes a zero handle. getImpl
	/// exposes it so other native calls, such as UidlEquals on another Email, can refer to this
	/// object.
	/// </summary>
	private IntPtr m_pObj;

    /// <summary>
    /// Each extern below is a P/Invoke binding with CharSet.Unicode, so managed string arguments
    /// are marshaled as UTF-16. The wrapper members further down call these bindings and never use
    /// them directly from outside the class. Every binding takes the object handle first and the
    /// remaining arguments in the same order as the public member that calls it.
    /// </summary>
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkEmailU_CreateW();
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern void CkEmailU_DisposeW(IntPtr handle);
    /// <summary>
    /// Property getters that return IntPtr yield a string pointer, which the property passes to
    /// ckFromUni to build the managed string. The paired put*W binding takes the new value as a
    /// managed string.
    /// </summary>
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkEmailU_bodyW(IntPtr objHandle);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern void CkEmailU_putBodyW(IntPtr objHandle, string newVal);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkEmailU_bounceAddressW(IntPtr objHandle);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern void CkEmailU_putBounceAddressW(IntPtr objHandle, string newVal);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkEmailU_charsetW(IntPtr objHandle);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern void CkEmailU_putCharsetW(IntPtr objHandle, string newVal);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkEmailU_debugLogFilePathW(IntPtr objHandle);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern void CkEmailU_putDebugLogFilePathW(IntPtr objHandle, string newVal);
    /// <summary>
    /// Flag getters such as this one return an int. The matching property treats any non-zero value
    /// as true, so a native return of 1 or 2 both read as true and only 0 reads false.
    /// </summary>
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_getDecryptedW(IntPtr objHandle);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkEmailU_emailDateStrW(IntPtr objHandle);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern void CkEmailU_putEmailDateStrW(IntPtr objHandle, string newVal);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkEmailU_encryptedByW(IntPtr objHandle);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkEmailU_fileDistListW(IntPtr objHandle);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern void CkEmailU_putFileDistListW(IntPtr objHandle, string newVal);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkEmailU_fromW(IntPtr objHandle);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern void CkEmailU_putFromW(IntPtr objHandle, string newVal);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkEmailU_fromAddressW(IntPtr objHandle);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern void CkEmailU_putFromAddressW(IntPtr objHandle, string newVal);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkEmailU_fromNameW(IntPtr objHandle);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern void CkEmailU_putFromNameW(IntPtr objHandle, string newVal);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkEmailU_headerW(IntPtr objHandle);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkEmailU_languageW(IntPtr objHandle);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkEmailU_lastErrorHtmlW(IntPtr objHandle);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkEmailU_lastErrorTextW(IntPtr objHandle);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkEmailU_lastErrorXmlW(IntPtr objHandle);
    /// <summary>
    /// LastMethodSuccess is the only flag here with both a get and a put binding that are exposed
    /// together as a read/write bool. The put side receives 1 for true and 0 for false.
    /// </summary>
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_getLastMethodSuccessW(IntPtr objHandle);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern void CkEmailU_putLastMethodSuccessW(IntPtr objHandle, int newVal);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkEmailU_localDateStrW(IntPtr objHandle);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern void CkEmailU_putLocalDateStrW(IntPtr objHandle, string newVal);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkEmailU_mailerW(IntPtr objHandle);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern void CkEmailU_putMailerW(IntPtr objHandle, string newVal);
    /// <summary>
    /// The count getters return plain ints, and the wrapper passes them through without range
    /// checks or conversion.
    /// </summary>
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_getNumAlternativesW(IntPtr objHandle);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_getNumAttachedMessagesW(IntPtr objHandle);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_getNumAttachmentsW(IntPtr objHandle);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_getNumBccW(IntPtr objHandle);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_getNumCCW(IntPtr objHandle);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_getNumDaysOldW(IntPtr objHandle);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_getNumDigestsW(IntPtr objHandle);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_getNumHeaderFieldsW(IntPtr objHandle);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_getNumRelatedItemsW(IntPtr objHandle);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_getNumReplacePatternsW(IntPtr objHandle);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_getNumReportsW(IntPtr objHandle);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_getNumToW(IntPtr objHandle);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkEmailU_oaepHashW(IntPtr objHandle);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern void CkEmailU_putOaepHashW(IntPtr objHandle, string newVal);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkEmailU_oaepMgfHashW(IntPtr objHandle);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern void CkEmailU_putOaepMgfHashW(IntPtr objHandle, string newVal);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_getOaepPaddingW(IntPtr objHandle);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern void CkEmailU_putOaepPaddingW(IntPtr objHandle, int newVal);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_getOverwriteExistingW(IntPtr objHandle);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern void CkEmailU_putOverwriteExistingW(IntPtr objHandle, int newVal);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkEmailU_pkcs7CryptAlgW(IntPtr objHandle);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern void CkEmailU_putPkcs7CryptAlgW(IntPtr objHandle, string newVal);
    /// <summary>
    /// Pkcs7KeyLength crosses the boundary as a raw int in both directions, with no validation in
    /// the wrapper.
    /// </summary>
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_getPkcs7KeyLengthW(IntPtr objHandle);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern void CkEmailU_putPkcs7KeyLengthW(IntPtr objHandle, int newVal);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkEmailU_preferredCharsetW(IntPtr objHandle);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern void CkEmailU_putPreferredCharsetW(IntPtr objHandle, string newVal);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_getPrependHeadersW(IntPtr objHandle);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern void CkEmailU_putPrependHeadersW(IntPtr objHandle, int newVal);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_getReceivedEncryptedW(IntPtr objHandle);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_getReceivedSignedW(IntPtr objHandle);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkEmailU_replyToW(IntPtr objHandle);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern void CkEmailU_putReplyToW(IntPtr objHandle, string newVal);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_getReturnReceiptW(IntPtr objHandle);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern void CkEmailU_putReturnReceiptW(IntPtr objHandle, int newVal);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_getSendEncryptedW(IntPtr objHandle);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern void CkEmailU_putSendEncryptedW(IntPtr objHandle, int newVal);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkEmailU_senderW(IntPtr objHandle);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern void CkEmailU_putSenderW(IntPtr objHandle, string newVal);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_getSendSignedW(IntPtr objHandle);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern void CkEmailU_putSendSignedW(IntPtr objHandle, int newVal);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_getSignaturesValidW(IntPtr objHandle);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkEmailU_signedByW(IntPtr objHandle);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkEmailU_signingAlgW(IntPtr objHandle);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern void CkEmailU_putSigningAlgW(IntPtr objHandle, string newVal);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkEmailU_signingHashAlgW(IntPtr objHandle);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern void CkEmailU_putSigningHashAlgW(IntPtr objHandle, string newVal);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_getSizeW(IntPtr objHandle);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkEmailU_subjectW(IntPtr objHandle);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern void CkEmailU_putSubjectW(IntPtr objHandle, string newVal);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkEmailU_uidlW(IntPtr objHandle);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkEmailU_uncommonOptionsW(IntPtr objHandle);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern void CkEmailU_putUncommonOptionsW(IntPtr objHandle, string newVal);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_getUnpackUseRelPathsW(IntPtr objHandle);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern void CkEmailU_putUnpackUseRelPathsW(IntPtr objHandle, int newVal);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_getVerboseLoggingW(IntPtr objHandle);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern void CkEmailU_putVerboseLoggingW(IntPtr objHandle, int newVal);
    /// <summary>
    /// The versionW binding has no put counterpart, so Version is read-only.
    /// </summary>
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkEmailU_versionW(IntPtr objHandle);
    /// <summary>
    /// From this binding onward, the entries whose names start with a lower-case letter return
    /// string pointers that the wrappers turn into managed strings with ckFromUni. Entries with
    /// capitalized names return an int status, an object handle, or nothing. BinData, Cert and
    /// similar parameters are native handles taken from the argument's getImpl.
    /// </summary>
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_AddAttachmentBdW(IntPtr objHandle, string filename, IntPtr binData, string contentType);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern void CkEmailU_AddAttachmentHeaderW(IntPtr objHandle, int index, string fieldName, string fieldValue);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_AddBccW(IntPtr objHandle, string friendlyName, string emailAddress);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_AddCCW(IntPtr objHandle, string friendlyName, string emailAddress);
    /// <summary>
    /// Byte-array content never crosses as a managed array. The IntPtr here is a byte-data handle
    /// that the wrapper creates with newCkByteData and fills with ckFromBytes before the call.
    /// </summary>
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_AddDataAttachmentW(IntPtr objHandle, string fileName, IntPtr content);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_AddDataAttachment2W(IntPtr objHandle, string fileName, IntPtr content, string contentType);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_AddEncryptCertW(IntPtr objHandle, IntPtr cert);
    /// <summary>
    /// addFileAttachmentW returns a string pointer, while AddFileAttachment2W returns an int
    /// status. The two wrappers therefore return string and bool respectively even though both add
    /// a file attachment.
    /// </summary>
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkEmailU_addFileAttachmentW(IntPtr objHandle, string path);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_AddFileAttachment2W(IntPtr objHandle, string path, string contentType);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern void CkEmailU_AddHeaderFieldW(IntPtr objHandle, string fieldName, string fieldValue);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern void CkEmailU_AddHeaderField2W(IntPtr objHandle, string fieldName, string fieldValue);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_AddHtmlAlternativeBodyW(IntPtr objHandle, string body);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_AddiCalendarAlternativeBodyW(IntPtr objHandle, string icalContent, string methodName);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_AddMultipleBccW(IntPtr objHandle, string commaSeparatedAddresses);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_AddMultipleCCW(IntPtr objHandle, string commaSeparatedAddresses);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_AddMultipleToW(IntPtr objHandle, string commaSeparatedAddresses);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_AddPfxSourceDataW(IntPtr objHandle, IntPtr pfxBytes, string pfxPassword);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_AddPfxSourceFileW(IntPtr objHandle, string pfxFilePath, string pfxPassword);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_AddPlainTextAlternativeBodyW(IntPtr objHandle, string body);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkEmailU_addRelatedBdW(IntPtr objHandle, string filename, IntPtr binData);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_AddRelatedBd2W(IntPtr objHandle, IntPtr binData, string fileNameInHtml);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkEmailU_addRelatedDataW(IntPtr objHandle, string fileName, IntPtr inData);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern void CkEmailU_AddRelatedData2W(IntPtr objHandle, IntPtr inData, string fileNameInHtml);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkEmailU_addRelatedFileW(IntPtr objHandle, string path);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_AddRelatedFile2W(IntPtr objHandle, string filenameOnDisk, string filenameInHtml);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern void CkEmailU_AddRelatedHeaderW(IntPtr objHandle, int index, string fieldName, string fieldValue);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkEmailU_addRelatedStringW(IntPtr objHandle, string nameInHtml, string str, string charset);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern void CkEmailU_AddRelatedString2W(IntPtr objHandle, string fileNameInHtml, string content, string charset);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_AddStringAttachmentW(IntPtr objHandle, string path, string content);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_AddStringAttachment2W(IntPtr objHandle, string path, string content, string charset);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_AddToW(IntPtr objHandle, string friendlyName, string emailAddress);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_AesDecryptW(IntPtr objHandle, string password);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_AesEncryptW(IntPtr objHandle, string password);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern void CkEmailU_AppendToBodyW(IntPtr objHandle, string str);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_ApplyFixupsW(IntPtr objHandle, string fixups);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_AspUnpackW(IntPtr objHandle, string prefix, string saveDir, string urlPath, int cleanFiles);
    /// <summary>
    /// Bindings with a trailing pRetVal parameter write their byte output into a caller-supplied
    /// byte-data handle. The wrapper reads that handle afterwards with ckToBytes, and these
    /// bindings' int results are not used by their wrappers.
    /// </summary>
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_AspUnpack2W(IntPtr objHandle, string prefix, string saveDir, string urlPath, int cleanFiles, IntPtr pRetVal);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_AttachMessageW(IntPtr objHandle, IntPtr mimeBytes);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkEmailU_bEncodeBytesW(IntPtr objHandle, IntPtr inData, string charset);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkEmailU_bEncodeStringW(IntPtr objHandle, string str, string charset);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern void CkEmailU_ClearW(IntPtr objHandle);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern void CkEmailU_ClearBccW(IntPtr objHandle);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern void CkEmailU_ClearCCW(IntPtr objHandle);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern void CkEmailU_ClearEncryptCertsW(IntPtr objHandle);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern void CkEmailU_ClearToW(IntPtr objHandle);
    /// <summary>
    /// Bindings that return a new object handle, such as CloneW, give either a handle or
    /// IntPtr.Zero. The wrappers turn zero into null and wrap any other value in a new managed
    /// object.
    /// </summary>
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkEmailU_CloneW(IntPtr objHandle);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkEmailU_computeGlobalKeyW(IntPtr objHandle, string encoding, int bFold);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkEmailU_computeGlobalKey2W(IntPtr objHandle, string encoding, int bFold);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_ConvertInlineImagesW(IntPtr objHandle);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkEmailU_CreateDsnW(IntPtr objHandle, string humanReadableMessage, string xmlStatusFields, int bHeaderOnly);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkEmailU_CreateForwardW(IntPtr objHandle);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkEmailU_CreateMdnW(IntPtr objHandle, string humanReadableMessage, string xmlStatusFields, int bHeaderOnly);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkEmailU_CreateReplyW(IntPtr objHandle);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkEmailU_createTempMhtW(IntPtr objHandle, string inFilename);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern void CkEmailU_DropAttachmentsW(IntPtr objHandle);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern void CkEmailU_DropRelatedItemW(IntPtr objHandle, int index);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern void CkEmailU_DropRelatedItemsW(IntPtr objHandle);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_DropSingleAttachmentW(IntPtr objHandle, int index);
    /// <summary>
    /// FindIssuerW takes one certificate handle and returns another handle, which the wrapper wraps
    /// in a new Cert.
    /// </summary>
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkEmailU_FindIssuerW(IntPtr objHandle, IntPtr cert);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkEmailU_generateFilenameW(IntPtr objHandle);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkEmailU_getAlternativeBodyW(IntPtr objHandle, int index);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_GetAlternativeBodyBdW(IntPtr objHandle, int index, IntPtr binData);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkEmailU_getAlternativeBodyByContentTypeW(IntPtr objHandle, string contentType);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkEmailU_getAlternativeContentTypeW(IntPtr objHandle, int index);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkEmailU_getAltHeaderFieldW(IntPtr objHandle, int index, string fieldName);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkEmailU_GetAttachedMessageW(IntPtr objHandle, int index);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkEmailU_getAttachedMessageAttrW(IntPtr objHandle, int index, string fieldName, string attrName);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkEmailU_getAttachedMessageFilenameW(IntPtr objHandle, int index);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkEmailU_getAttachmentAttrW(IntPtr objHandle, int index, string fieldName, string attrName);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_GetAttachmentBdW(IntPtr objHandle, int index, IntPtr binData);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkEmailU_getAttachmentContentIDW(IntPtr objHandle, int index);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkEmailU_getAttachmentContentTypeW(IntPtr objHandle, int index);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_GetAttachmentDataW(IntPtr objHandle, int index, IntPtr pRetVal);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkEmailU_getAttachmentFilenameW(IntPtr objHandle, int index);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkEmailU_getAttachmentHeaderW(IntPtr objHandle, int attachIndex, string fieldName);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_GetAttachmentSizeW(IntPtr objHandle, int index);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkEmailU_getAttachmentStringW(IntPtr objHandle, int index, string charset);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkEmailU_getAttachmentStringCrLfW(IntPtr objHandle, int index, string charset);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkEmailU_getBccW(IntPtr objHandle, int index);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkEmailU_getBccAddrW(IntPtr objHandle, int index);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkEmailU_getBccNameW(IntPtr objHandle, int index);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkEmailU_getCCW(IntPtr objHandle, int index);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkEmailU_getCcAddrW(IntPtr objHandle, int index);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkEmailU_getCcNameW(IntPtr objHandle, int index);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkEmailU_getDeliveryStatusInfoW(IntPtr objHandle, string fieldName);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkEmailU_GetDigestW(IntPtr objHandle, int index);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkEmailU_GetDsnFinalRecipientsW(IntPtr objHandle);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkEmailU_GetDtW(IntPtr objHandle);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkEmailU_GetEncryptCertW(IntPtr objHandle);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkEmailU_GetEncryptedByCertW(IntPtr objHandle);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_GetFileContentW(IntPtr objHandle, string path, IntPtr pRetVal);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkEmailU_getHeaderFieldW(IntPtr objHandle, string fieldName);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkEmailU_getHeaderFieldNameW(IntPtr objHandle, int index);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkEmailU_getHeaderFieldValueW(IntPtr objHandle, int index);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkEmailU_getHtmlBodyW(IntPtr objHandle);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_GetImapUidW(IntPtr objHandle);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkEmailU_GetLinkedDomainsW(IntPtr objHandle);
    /// <summary>
    /// The GetMb* bindings take a charset name along with the output handle, and the bytes they
    /// write come back in the caller's byte array.
    /// </summary>
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_GetMbHeaderFieldW(IntPtr objHandle, string fieldName, string charset, IntPtr pRetVal);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_GetMbHtmlBodyW(IntPtr objHandle, string charset, IntPtr pRetVal);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_GetMbPlainTextBodyW(IntPtr objHandle, string charset, IntPtr pRetVal);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkEmailU_getMimeW(IntPtr objHandle);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_GetMimeBdW(IntPtr objHandle, IntPtr bindat);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_GetMimeBinaryW(IntPtr objHandle, IntPtr pRetVal);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_GetMimeSbW(IntPtr objHandle, IntPtr sb);
    /// <summary>
    /// GetNthBinaryPartOfTypeW and its text and count siblings take inlineOnly and
    /// excludeAttachments as ints, which the wrappers fill with 1 or 0.
    /// </summary>
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_GetNthBinaryPartOfTypeW(IntPtr objHandle, int index, string contentType, int inlineOnly, int excludeAttachments, IntPtr pRetVal);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkEmailU_getNthTextPartOfTypeW(IntPtr objHandle, int index, string contentType, int inlineOnly, int excludeAttachments);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_GetNumPartsOfTypeW(IntPtr objHandle, string contentType, int inlineOnly, int excludeAttachments);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkEmailU_getPlainTextBodyW(IntPtr objHandle);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkEmailU_getRelatedAttrW(IntPtr objHandle, int index, string fieldName, string attrName);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkEmailU_getRelatedContentIDW(IntPtr objHandle, int index);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkEmailU_getRelatedContentLocationW(IntPtr objHandle, int index);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkEmailU_getRelatedContentTypeW(IntPtr objHandle, int index);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_GetRelatedDataW(IntPtr objHandle, int index, IntPtr pRetVal);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkEmailU_getRelatedFilenameW(IntPtr objHandle, int index);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkEmailU_getRelatedStringW(IntPtr objHandle, int index, string charset);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkEmailU_getRelatedStringCrLfW(IntPtr objHandle, int index, string charset);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkEmailU_getReplacePatternW(IntPtr objHandle, int index);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkEmailU_getReplaceStringW(IntPtr objHandle, int index);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkEmailU_getReplaceString2W(IntPtr objHandle, string pattern);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkEmailU_getReportW(IntPtr objHandle, int index);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkEmailU_GetSignedByCertW(IntPtr objHandle);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkEmailU_GetSignedByCertChainW(IntPtr objHandle);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkEmailU_GetSigningCertW(IntPtr objHandle);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkEmailU_getToW(IntPtr objHandle, int index);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkEmailU_getToAddrW(IntPtr objHandle, int index);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkEmailU_getToNameW(IntPtr objHandle, int index);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkEmailU_getXmlW(IntPtr objHandle);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_HasHeaderMatchingW(IntPtr objHandle, string fieldName, string valuePattern, int caseSensitive);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_HasHtmlBodyW(IntPtr objHandle);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_HasPlainTextBodyW(IntPtr objHandle);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_IsMultipartReportW(IntPtr objHandle);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_LoadEmlW(IntPtr objHandle, string mimePath);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_LoadTaskResultW(IntPtr objHandle, IntPtr task);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_LoadXmlW(IntPtr objHandle, string xmlPath);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_LoadXmlStringW(IntPtr objHandle, string xmlStr);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkEmailU_qEncodeBytesW(IntPtr objHandle, IntPtr inData, string charset);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern IntPtr CkEmailU_qEncodeStringW(IntPtr objHandle, string str, string charset);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern void CkEmailU_RemoveAttachedMessageW(IntPtr objHandle, int idx);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern void CkEmailU_RemoveAttachedMessagesW(IntPtr objHandle);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern void CkEmailU_RemoveAttachmentPathsW(IntPtr objHandle);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern void CkEmailU_RemoveHeaderFieldW(IntPtr objHandle, string fieldName);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern void CkEmailU_RemoveHtmlAlternativeW(IntPtr objHandle);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern void CkEmailU_RemovePlainTextAlternativeW(IntPtr objHandle);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_SaveAllAttachmentsW(IntPtr objHandle, string dirPath);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_SaveAttachedFileW(IntPtr objHandle, int index, string dirPath);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_SaveEmlW(IntPtr objHandle, string emlFilePath);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_SaveLastErrorW(IntPtr objHandle, string path);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_SaveRelatedItemW(IntPtr objHandle, int index, string dirPath);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_SaveXmlW(IntPtr objHandle, string path);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_SetAttachmentCharsetW(IntPtr objHandle, int index, string charset);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_SetAttachmentDispositionW(IntPtr objHandle, int index, string disposition);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_SetAttachmentFilenameW(IntPtr objHandle, int index, string filename);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_SetBinaryBodyW(IntPtr objHandle, IntPtr byteData, string contentType, string disposition, string filename);
    /// <summary>
    /// SetCSPW is declared here, but no wrapper method in this class calls it.
    /// </summary>
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_SetCSPW(IntPtr objHandle, IntPtr csp);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_SetDecryptCertW(IntPtr objHandle, IntPtr cert);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_SetDecryptCert2W(IntPtr objHandle, IntPtr cert, IntPtr key);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_SetDtW(IntPtr objHandle, IntPtr dt);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern void CkEmailU_SetEdifactBodyW(IntPtr objHandle, string message, string name, string filename, string charset);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_SetEncryptCertW(IntPtr objHandle, IntPtr cert);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_SetFromMimeBdW(IntPtr objHandle, IntPtr bindat);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_SetFromMimeBytesW(IntPtr objHandle, IntPtr mimeBytes);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_SetFromMimeBytes2W(IntPtr objHandle, IntPtr mimeBytes, string charset);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_SetFromMimeSbW(IntPtr objHandle, IntPtr sb);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_SetFromMimeTextW(IntPtr objHandle, string mimeText);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_SetFromXmlTextW(IntPtr objHandle, string xmlStr);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern void CkEmailU_SetHtmlBodyW(IntPtr objHandle, string html);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_SetMbHtmlBodyW(IntPtr objHandle, string charset, IntPtr inData);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_SetMbPlainTextBodyW(IntPtr objHandle, string charset, IntPtr inData);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_SetRelatedFilenameW(IntPtr objHandle, int index, string path);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_SetReplacePatternW(IntPtr objHandle, string pattern, string replaceString);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_SetSigningCertW(IntPtr objHandle, IntPtr cert);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_SetSigningCert2W(IntPtr objHandle, IntPtr cert, IntPtr key);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern void CkEmailU_SetTextBodyW(IntPtr objHandle, string bodyText, string contentType);
    /// <summary>
    /// UidlEqualsW takes a second email handle as its last argument, so two native objects are
    /// involved in the one call.
    /// </summary>
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_UidlEqualsW(IntPtr objHandle, IntPtr e);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_UnpackHtmlW(IntPtr objHandle, string unpackDir, string htmlFilename, string partsSubdir);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern void CkEmailU_UnSpamifyW(IntPtr objHandle);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_UnzipAttachmentsW(IntPtr objHandle);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_UseCertVaultW(IntPtr objHandle, IntPtr vault);
    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
    private static extern int CkEmailU_ZipAttachmentsW(IntPtr objHandle, string zipFilename);

	/// <summary>
	/// Tracks whether this wrapper still owns a handle that must be released. Both constructors set
	/// it to true, and disposeUnmanaged clears it before releasing, so a second call to
	/// disposeUnmanaged does nothing.
	/// </summary>
	private bool m_needDisposal = false;

	// Constructor
	public Email()
	{
	    // Creates a fresh native email object. The returned handle is stored without a zero check,
	    // so a failed creation leaves m_pObj as IntPtr.Zero for every later call.
	    m_pObj = CkEmailU_CreateW();
	    // Marks the freshly created handle as owned, so disposeUnmanaged will release it exactly
	    // once.
	    m_needDisposal = true;
	}

	/// <summary>
	/// Adopts an existing native handle. Clone, CreateReply, CreateForward, CreateDsn, CreateMdn,
	/// GetAttachedMessage and GetDigest use this constructor to wrap handles returned by the
	/// library.
	/// </summary>
	public Email(IntPtr pObj)
	{
	    m_pObj = pObj;
	    // Ownership passes to this wrapper, which will release the handle itself. Wrapping the
	    // same handle in two Email objects would make each one call CkEmailU_DisposeW on it.
	    m_needDisposal = true;
	}

	/// <summary>
	/// Releases the native object once. The base class CkObject declares this override point, and
	/// this class's finalizer calls it.
	/// </summary>
	protected override void disposeUnmanaged()
	{
		if (m_needDisposal) {
			// The flag is cleared before the native release, so a re-entrant or repeated call sees
			// false and skips the body instead of releasing the same handle twice.
			m_needDisposal = false;
		    // The handle is copied to a local and the field zeroed before the native release. As a
		    // result, m_pObj never holds a pointer to a released object, even while
		    // CkEmailU_DisposeW is running.
		    IntPtr tmp = m_pObj;
		    m_pObj = IntPtr.Zero;
		    CkEmailU_DisposeW(tmp);
		}
	}

	/// <summary>
	/// The finalizer routes through the same guarded path. An object already released through
	/// disposeUnmanaged finds m_needDisposal false and does nothing here.
	/// </summary>
	~Email()
	{
	    disposeUnmanaged();
	}

	/// <summary>
	/// Returns the raw handle so that other wrappers and native calls can refer to this email.
	/// After disposal it returns IntPtr.Zero.
	/// </summary>
	public IntPtr getImpl()
	{
	    return m_pObj;
	}

	/// <summary>
	/// Gets or sets the email message's body.
	/// </summary>
	public string Body {
		// Each string getter in this class follows the same two steps: call the native getter with
		// the handle, then convert the returned pointer with ckFromUni. The managed string is
		// built on every read, so repeated reads make repeated native calls.
		get {
			IntPtr ptr = CkEmailU_bodyW(m_pObj);
			return ckFromUni(ptr);
		} 
		// Setters pass the managed value straight to the native put function. The wrapper applies
		// no null check or validation, so whatever the native side accepts or rejects decides the
		// outcome.
		set {
			CkEmailU_putBodyW(m_pObj, value);
		}
	}

	/// <summary>
	/// Gets or sets the email's bounce address.
	/// </summary>
	public string BounceAddress {
		// BounceAddress uses the same getter and setter pattern as Body, with its own pair of
		// native bindings.
		get {
			IntPtr ptr = CkEmailU_bounceAddressW(m_pObj);
			return ckFromUni(ptr);
		} 
		set {
			CkEmailU_putBounceAddressW(m_pObj, value);
		}
	}

	/// <summary>
	/// A value that indicates the character encoding of the email's subject and body.
	/// </summary>
	public string Charset {
		// Charset is read and written as a plain string name. The wrapper does not check it
		// against any list of known encodings.
		get {
			IntPtr ptr = CkEmailU_charsetW(m_pObj);
			return ckFromUni(ptr);
		} 
		set {
			CkEmailU_putCharsetW(m_pObj, value);
		}
	}

	/// <summary>
	/// If set to a non-empty string, the path to the debug log file.
	/// </summary>
	public string DebugLogFilePath {
		// DebugLogFilePath uses the same plain string get/put forwarding. What the native side
		// does with the path is not visible here.
		get {
			IntPtr ptr = CkEmailU_debugLogFilePathW(m_pObj);
			return ckFromUni(ptr);
		} 
		set {
			CkEmailU_putDebugLogFilePathW(m_pObj, value);
		}
	}

	/// <summary>
	/// Indicates whether the email was decrypted.
	/// </summary>
	public bool Decrypted {
		// Decrypted has only a getter, because no put binding exists for it. The int result maps
		// to bool with 0 as false and any other value as true.
		get {
			return (0 != CkEmailU_getDecryptedW(m_pObj));
		}
	}

	/// <summary>
	/// The date of the email as an RFC 2822 date/time string.
	/// </summary>
	public string EmailDateStr {
		// EmailDateStr is exchanged as a string in both directions. Parsing and formatting of the
		// date happen on the native side, and the wrapper only moves the text.
		get {
			IntPtr ptr = CkEmailU_emailDateStrW(m_pObj);
			return ckFromUni(ptr);
		} 
		set {
			CkEmailU_putEmailDateStrW(m_pObj, value);
		}
	}

	/// <summary>
	/// The friendly name and email address of the email's encryptor.
	/// </summary>
	public string EncryptedBy {
		// EncryptedBy is read-only, because no put binding is declared for it.
		get {
			IntPtr ptr = CkEmailU_encryptedByW(m_pObj);
			return ckFromUni(ptr);
		} 
	}

	/// <summary>
	/// FileDistList is a read/write string property forwarded without change to its get and put
	/// bindings.
	/// </summary>
	public string FileDistList {
		get {
			IntPtr ptr = CkEmailU_fileDistListW(m_pObj);
			return ckFromUni(ptr);
		} 
		set {
			CkEmailU_putFileDistListW(m_pObj, value);
		}
	}

	/// <summary>
	/// This is a single string in standard internet address format for the "From:" email
	/// header field. It may contain only the email address or both the friendly name and
	/// email address.
	/// </summary>
	public string From {
		// From, FromAddress and FromName each have their own get and put bindings. The wrapper
		// keeps no copy of any of them, so every read reflects whatever the native object
		// currently holds.
		get {
			IntPtr ptr = CkEmailU_fromW(m_pObj);
			return ckFromUni(ptr);
		} 
		set {
			CkEmailU_putFromW(m_pObj, value);
		}
	}

	/// <summary>
	/// This property contains only the email address portion of the From property.
	/// </summary>
	public string FromAddress {
		// FromAddress writes through CkEmailU_putFromAddressW independently of From. Any effect on
		// the other two properties is decided natively, not here.
		get {
			IntPtr ptr = CkEmailU_fromAddressW(m_pObj);
			return ckFromUni(ptr);
		} 
		set {
			CkEmailU_putFromAddressW(m_pObj, value);
		}
	}

	/// <summary>
	/// This property contains only the friendly name portion of the From property.
	/// </summary>
	public string FromName {
		// FromName forwards like FromAddress, using its own binding pair.
		get {
			IntPtr ptr = CkEmailU_fromNameW(m_pObj);
			return ckFromUni(ptr);
		} 
		set {
			CkEmailU_putFromNameW(m_pObj, value);
		}
	}

	/// <summary>
	/// The entire unparsed header of the email.
	/// </summary>
	public string Header {
		// Header is read-only. Its value is rebuilt from the native pointer on each access.
		get {
			IntPtr ptr = CkEmailU_headerW(m_pObj);
			return ckFromUni(ptr);
		} 
	}

	/// <summary>
	/// Language has only a getter and forwards the string unchanged.
	/// </summary>
	public string Language {
		get {
			IntPtr ptr = CkEmailU_languageW(m_pObj);
			return ckFromUni(ptr);
		} 
	}

	/// <summary>
	/// Read-only. Contains the contents of the LastErrorHtml information.
	/// </summary>
	public string LastErrorHtml {
		// The three LastError* properties are read-only strings, each fetched through its own
		// binding on every access.
		get {
			IntPtr ptr = CkEmailU_lastErrorHtmlW(m_pObj);
			return ckFromUni(ptr);
		} 
	}

	/// <summary>
	/// Read-only. Contains the contents of the LastErrorText information.
	/// </summary>
	public string LastErrorText {
		get {
			IntPtr ptr = CkEmailU_lastErrorTextW(m_pObj);
			return ckFromUni(ptr);
		} 
	}

	/// <summary>
	/// Read-only. Contains the contents of the LastErrorXml information.
	/// </summary>
	public string LastErrorXml {
		get {
			IntPtr ptr = CkEmailU_lastErrorXmlW(m_pObj);
			return ckFromUni(ptr);
		} 
	}

	/// <summary>
	/// This property is set to False when a method call fails and is set to True when a method call succeeds.
	/// </summary>
	public bool LastMethodSuccess {
		// The getter maps the native int to bool, with 0 meaning false.
		get {
			return (0 != CkEmailU_getLastMethodSuccessW(m_pObj));
		} 
		// The setter sends 1 for true and 0 for false, which lets a caller reset the flag before a
		// sequence of calls.
		set {
			CkEmailU_putLastMethodSuccessW(m_pObj, value ? 1 : 0);
		}
	}

	/// <summary>
	/// The local date/time of the email as an RFC 2822 date/time string.
	/// </summary>
	public string LocalDateStr {
		// LocalDateStr is a read/write string that the wrapper forwards like EmailDateStr, through
		// its own binding pair.
		get {
			IntPtr ptr = CkEmailU_localDateStrW(m_pObj);
			return ckFromUni(ptr);
		} 
		set {
			CkEmailU_putLocalDateStrW(m_pObj, value);
		}
	}

	/// <summary>
	/// The value of the "X-Mailer:" header field.
	/// </summary>
	public string Mailer {
		// Mailer forwards its string unchanged in both directions.
		get {
			IntPtr ptr = CkEmailU_mailerW(m_pObj);
			return ckFromUni(ptr);
		} 
		set {
			CkEmailU_putMailerW(m_pObj, value);
		}
	}

	/// <summary>
	/// The number of alternative email bodies.
	/// </summary>
	public int NumAlternatives {
		// The Num* counts are read-only ints returned exactly as the native side reports them. The
		// local variable adds no conversion.
		get {
			int retVal = CkEmailU_getNumAlternativesW(m_pObj);
			return retVal;
		} 
	}

	/// <summary>
	/// The number of other emails that are attached to this email.
	/// </summary>
	public int NumAttachedMessages {
		get {
			int retVal = CkEmailU_getNumAttachedMessagesW(m_pObj);
			return retVal;
		} 
	}

	/// <summary>
	/// The number of attachments.
	/// </summary>
	public int NumAttachments {
		get {
			int retVal = CkEmailU_getNumAttachmentsW(m_pObj);
			return retVal;
		} 
	}

	/// <summary>
	/// The number of "Bcc" recipients in the email.
	/// </summary>
	public int NumBcc {
		get {
			int retVal = CkEmailU_getNumBccW(m_pObj);
			return retVal;
		} 
	}

	/// <summary>
	/// The number of CC recipients.
	/// </summary>
	public int NumCC {
		get {
			int retVal = CkEmailU_getNumCCW(m_pObj);
			return retVal;
		} 
	}

	/// <summary>
	/// Returns the number of days since this email was sent or received.
	/// </summary>
	public int NumDaysOld {
		// NumDaysOld is computed natively on each read. The wrapper caches nothing, so two reads
		// may differ if the native calculation depends on the current time.
		get {
			int retVal = CkEmailU_getNumDaysOldW(m_pObj);
			return retVal;
		} 
	}

	/// <summary>
	/// Gets the number of digests if the Email object was loaded from a digest.
	/// </summary>
	public int NumDigests {
		get {
			int retVal = CkEmailU_getNumDigestsW(m_pObj);
			return retVal;
		} 
	}

	/// <summary>
	/// The number of header fields.
	/// </summary>
	public int NumHeaderFields {
		get {
			int retVal = CkEmailU_getNumHeaderFieldsW(m_pObj);
			return retVal;
		} 
	}

	/// <summary>
	/// The number of related items. A related item is a specific file that is the target of a reference inside an HTML body.
	/// </summary>
	public int NumRelatedItems {
		get {
			int retVal = CkEmailU_getNumRelatedItemsW(m_pObj);
			return retVal;
		} 
	}

	/// <summary>
	/// The number of replace-patterns added via the SetReplacePattern method.
	/// </summary>
	public int NumReplacePatterns {
		// NumReplacePatterns reads the native count that SetReplacePattern adds to. The patterns
		// themselves are read back through GetReplacePattern and GetReplaceString.
		get {
			int retVal = CkEmailU_getNumReplacePatternsW(m_pObj);
			return retVal;
		} 
	}

	/// <summary>
	/// Returns the number of reports embedded in the email.
	/// </summary>
	public int NumReports {
		get {
			int retVal = CkEmailU_getNumReportsW(m_pObj);
			return retVal;
		} 
	}

	/// <summary>
	/// The number of "To" email addresses in the email.
	/// </summary>
	public int NumTo {
		get {
			int retVal = CkEmailU_getNumToW(m_pObj);
			return retVal;
		} 
	}

	/// <summary>
	/// This only applies if the OaepPadding property is set to true, in which case this specifies the OAEP hash algorithm.
	/// </summary>
	public string OaepHash {
		// OaepHash and OaepMgfHash are plain string pass-throughs, and the wrapper does not tie
		// them to OaepPadding.
		get {
			IntPtr ptr = CkEmailU_oaepHashW(m_pObj);
			return ckFromUni(ptr);
		} 
		set {
			CkEmailU_putOaepHashW(m_pObj, value);
		}
	}

	/// <summary>
	/// This only applies if the OaepPadding property is set to true, in which case this specifies the OAEP MGF hash algorithm.
	/// </summary>
	public string OaepMgfHash {
		get {
			IntPtr ptr = CkEmailU_oaepMgfHashW(m_pObj);
			return ckFromUni(ptr);
		} 
		set {
			CkEmailU_putOaepMgfHashW(m_pObj, value);
		}
	}

	/// <summary>
	/// If true, indicates that the CMS/PKCS7 encryption should use RSA OAEP padding.
	/// </summary>
	public bool OaepPadding {
		// OaepPadding converts to a native int: true becomes 1 and false becomes 0 on write, and
		// any non-zero value reads back as true.
		get {
			return (0 != CkEmailU_getOaepPaddingW(m_pObj));
		} 
		set {
			CkEmailU_putOaepPaddingW(m_pObj, value ? 1 : 0);
		}
	}

	/// <summary>
	/// Controls whether existing files may be overwritten during unpack operations.
	/// </summary>
	public bool OverwriteExisting {
		// OverwriteExisting uses the same bool-to-int mapping as the other flags.
		get {
			return (0 != CkEmailU_getOverwriteExistingW(m_pObj));
		} 
		set {
			CkEmailU_putOverwriteExistingW(m_pObj, value ? 1 : 0);
		}
	}

	/// <summary>
	/// The CMS/PKCS7 encryption algorithm.
	/// </summary>
	public string Pkcs7CryptAlg {
		// Pkcs7CryptAlg is a plain string pass-through. The algorithm name is not checked by the
		// wrapper.
		get {
			IntPtr ptr = CkEmailU_pkcs7CryptAlgW(m_pObj);
			return ckFromUni(ptr);
		} 
		set {
			CkEmailU_putPkcs7CryptAlgW(m_pObj, value);
		}
	}

	/// <summary>
	/// The CMS/PKCS7 encryption key length.
	/// </summary>
	public int Pkcs7KeyLength {
		// Pkcs7KeyLength passes its int unchanged both ways. A value of 0 or a negative number
		// reaches the native side as given.
		get {
			int retVal = CkEmailU_getPkcs7KeyLengthW(m_pObj);
			return retVal;
		} 
		set {
			CkEmailU_putPkcs7KeyLengthW(m_pObj, value);
		}
	}

	/// <summary>
	/// The preferred character encoding to use for outgoing emails.
	/// </summary>
	public string PreferredCharset {
		// PreferredCharset forwards its string with no conversion.
		get {
			IntPtr ptr = CkEmailU_preferredCharsetW(m_pObj);
			return ckFromUni(ptr);
		} 
		set {
			CkEmailU_putPreferredCharsetW(m_pObj, value);
		}
	}

	/// <summary>
	/// Determines whether custom user headers previously added using AddHeaderField are output before any automatically added headers.
	/// </summary>
	public bool PrependHeaders {
		// PrependHeaders maps true to 1 and false to 0 on write.
		get {
			return (0 != CkEmailU_getPrependHeadersW(m_pObj));
		} 
		set {
			CkEmailU_putPrependHeadersW(m_pObj, value ? 1 : 0);
		}
	}

	/// <summary>
	/// Indicates whether the email was received encrypted.
	/// </summary>
	public bool ReceivedEncrypted {
		// ReceivedEncrypted and ReceivedSigned are read-only flags with no put bindings.
		get {
			return (0 != CkEmailU_getReceivedEncryptedW(m_pObj));
		}
	}

	/// <summary>
	/// Indicates whether the email was received signed.
	/// </summary>
	public bool ReceivedSigned {
		get {
			return (0 != CkEmailU_getReceivedSignedW(m_pObj));
		}
	}

	/// <summary>
	/// The "Reply-To:" header field.
	/// </summary>
	public string ReplyTo {
		// ReplyTo is a read/write string forwarded like From.
		get {
			IntPtr ptr = CkEmailU_replyToW(m_pObj);
			return ckFromUni(ptr);
		} 
		set {
			CkEmailU_putReplyToW(m_pObj, value);
		}
	}

	/// <summary>
	/// Controls whether to add header fields to an outgoing email to request a delivery
	/// return receipt.
	/// </summary>
	public bool ReturnReceipt {
		// ReturnReceipt maps bool to 1 or 0 on write and reads back any non-zero value as true.
		get {
			return (0 != CkEmailU_getReturnReceiptW(m_pObj));
		} 
		set {
			CkEmailU_putReturnReceiptW(m_pObj, value ? 1 : 0);
		}
	}

	/// <summary>
	/// Controls whether an outgoing email is to be CMS/PKCS7 encrypted. In order to send encrypted, the CMS/PKCS7 certificate must be set via the 
	/// SetEncryptCert method.
	/// </summary>
	public bool SendEncrypted {
		// SendEncrypted only stores the flag natively. The wrapper does not check that an
		// encryption certificate has been set when the flag is turned on.
		get {
			return (0 != CkEmailU_getSendEncryptedW(m_pObj));
		} 
		set {
			CkEmailU_putSendEncryptedW(m_pObj, value ? 1 : 0);
		}
	}

	/// <summary>
	/// A single string in canonical internet address format for the "Sender:" email
	/// header field.
	/// </summary>
	public string Sender {
		// Sender forwards its string unchanged, separately from From.
		get {
			IntPtr ptr = CkEmailU_senderW(m_pObj);
			return ckFromUni(ptr);
		} 
		set {
			CkEmailU_putSenderW(m_pObj, value);
		}
	}

	/// <summary>
	/// Controls whether an outgoing email is to be CMS/PKCS7 signed. In order to send signed, the CMS/PKCS7 certificate
	/// must be set via the SetSigningCert method.
	/// </summary>
	public bool SendSigned {
		// SendSigned stores the flag without checking for a signing certificate in the wrapper.
		get {
			return (0 != CkEmailU_getSendSignedW(m_pObj));
		} 
		set {
			CkEmailU_putSendSignedW(m_pObj, value ? 1 : 0);
		}
	}

	/// <summary>
	/// Indicates whether the inbound email's signatures are all valid.
	/// </summary>
	public bool SignaturesValid {
		// SignaturesValid is a read-only flag mapped from the native int.
		get {
			return (0 != CkEmailU_getSignaturesValidW(m_pObj));
		}
	}

	/// <summary>
	/// The email address of the email's signer.
	/// </summary>
	public string SignedBy {
		// SignedBy is read-only, because no put binding exists.
		get {
			IntPtr ptr = CkEmailU_signedByW(m_pObj);
			return ckFromUni(ptr);
		} 
	}

	/// <summary>
	/// The signing algorithm.
	/// </summary>
	public string SigningAlg {
		// SigningAlg and SigningHashAlg are independent string pass-throughs.
		get {
			IntPtr ptr = CkEmailU_signingAlgW(m_pObj);
			return ckFromUni(ptr);
		} 
		set {
			CkEmailU_putSigningAlgW(m_pObj, value);
		}
	}

	/// <summary>
	/// The signing hash algorithm.
	/// </summary>
	public string SigningHashAlg {
		get {
			IntPtr ptr = CkEmailU_signingHashAlgW(m_pObj);
			return ckFromUni(ptr);
		} 
		set {
			CkEmailU_putSigningHashAlgW(m_pObj, value);
		}
	}

	/// <summary>
	/// The size of the in-memory MIME of this email.
	/// </summary>
	public int Size {
		// Size is returned as a raw int from the native side, with no conversion to a wider type.
		get {
			int retVal = CkEmailU_getSizeW(m_pObj);
			return retVal;
		} 
	}

	/// <summary>
	/// Can be used to set and get the subject of the email message.
	/// </summary>
	public string Subject {
		// Subject is a read/write string forwarded unchanged.
		get {
			IntPtr ptr = CkEmailU_subjectW(m_pObj);
			return ckFromUni(ptr);
		} 
		set {
			CkEmailU_putSubjectW(m_pObj, value);
		}
	}

	/// <summary>
	/// A unique identifier assigned by the POP3 server used to refer to this email in the user's mailbox.
	/// </summary>
	public string Uidl {
		// Uidl is read-only. UidlEquals compares this value natively against another email's
		// value.
		get {
			IntPtr ptr = CkEmailU_uidlW(m_pObj);
			return ckFromUni(ptr);
		} 
	}

	/// <summary>
	/// This property can be ignored for most purposes, but is available for
	/// uncommon options.
	/// </summary>
	public string UncommonOptions {
		// UncommonOptions is forwarded as an opaque string, and the wrapper does not interpret it.
		get {
			IntPtr ptr = CkEmailU_uncommonOptionsW(m_pObj);
			return ckFromUni(ptr);
		} 
		set {
			CkEmailU_putUncommonOptionsW(m_pObj, value);
		}
	}

	/// <summary>
	/// Controls whether relative paths are used during UnpackHtml.
	/// </summary>
	public bool UnpackUseRelPaths {
		// UnpackUseRelPaths is stored natively as 1 or 0.
		get {
			return (0 != CkEmailU_getUnpackUseRelPathsW(m_pObj));
		} 
		set {
			CkEmailU_putUnpackUseRelPathsW(m_pObj, value ? 1 : 0);
		}
	}

	/// <summary>
	/// If set true, enables internal debug logging which gets included
	/// in the LastErrorHtml, LastErrorText, and LastErrorXml properties.
	/// </summary>
	public bool VerboseLogging {
		// VerboseLogging maps true to 1 and false to 0 on write.
		get {
			return (0 != CkEmailU_getVerboseLoggingW(m_pObj));
		} 
		set {
			CkEmailU_putVerboseLoggingW(m_pObj, value ? 1 : 0);
		}
	}

	/// <summary>
	/// Version of the component/library.
	/// </summary>
	public string Version {
		// Version is read-only and fetched through its binding on each access.
		get {
			IntPtr ptr = CkEmailU_versionW(m_pObj);
			return ckFromUni(ptr);
		} 
	}

	/// <summary>
	/// Adds an attachment to an email from a binary data source with the given Content-Type.
	/// </summary>
	public bool AddAttachmentBd(string filename, Chilkat.BinData binData, string contentType) {
	    // A null binData is sent as IntPtr.Zero rather than throwing in managed code, so how a
	    // missing data source is handled is left to the native call.
	    int iRetVal = CkEmailU_AddAttachmentBdW(m_pObj,filename,(binData == null) ? System.IntPtr.Zero : binData.getImpl(),contentType);
		// The int status becomes a bool, so a native return of 0 gives false and any other value
		// gives true. Every bool-returning method in this class uses this same conversion.
		bool retval = (iRetVal == 0) ? false : true;
	    return retval;
	}

	/// <summary>
	/// Adds or changes a header field of the Nth attachment.
	/// </summary>
	public void AddAttachmentHeader(int index, string fieldName, string fieldValue) {
	    // AddAttachmentHeader returns nothing, so a bad index or field cannot be detected from the
	    // return value.
	    CkEmailU_AddAttachmentHeaderW(m_pObj,index,fieldName,fieldValue);
	}

	/// <summary>
	/// Adds an address to the "Bcc" email header field.
	/// </summary>
	public bool AddBcc(string friendlyName, string emailAddress) {
	    // AddBcc, AddCC and AddTo pass the friendly name and address as separate strings. The
	    // native side builds the header entry from them.
	    int iRetVal = CkEmailU_AddBccW(m_pObj,friendlyName,emailAddress);
		bool retval = (iRetVal == 0) ? false : true;
	    return retval;
	}

	/// <summary>
	/// Adds an address to the "CC" email header field.
	/// </summary>
	public bool AddCC(string friendlyName, string emailAddress) {
	    int iRetVal = CkEmailU_AddCCW(m_pObj,friendlyName,emailAddress);
		bool retval = (iRetVal == 0) ? false : true;
	    return retval;
	}

	/// <summary>
	/// Adds an attachment to an email from a binary data source.
	/// </summary>
	public bool AddDataAttachment(string fileName, byte[] content) {
	    // Creates a temporary byte-data handle to carry the managed array across the boundary. The
	    // handle must be disposed on every path after the native call.
	    IntPtr byteData0 = newCkByteData();
	    // ckFromBytes copies content into the byte-data handle and returns a buffer pointer. When
	    // that pointer is non-zero, the caller must free it.
	    IntPtr buf0 = ckFromBytes(content, byteData0);
	    // The native call reads the input while the buffer and handle are still alive. That is why
	    // both are released only after this line returns.
	    int iRetVal = CkEmailU_AddDataAttachmentW(m_pObj,fileName,byteData0);
	    // The zero check skips FreeHGlobal when ckFromBytes returned no buffer, so only a real
	    // allocation is freed.
	    if (buf0 != IntPtr.Zero) {
		    Marshal.FreeHGlobal(buf0);
	    }
	    // Releases the temporary byte-data handle. Skipping this step would leave one native
	    // byte-data object behind for each call.
	    disposeCkByteData(byteData0);
		bool retval = (iRetVal == 0) ? false : true;
	    return retval;
	}

	/// <summary>
	/// Adds an attachment to an email from a binary data source with the given Content-Type.
	/// </summary>
	public bool AddDataAttachment2(string fileName, byte[] content, string contentType) {
	    // AddDataAttachment2 follows the same sequence as AddDataAttachment (create, fill, call,
	    // free buffer, dispose handle) and adds a contentType argument.
	    IntPtr byteData0 = newCkByteData();
	    IntPtr buf0 = ckFromBytes(content, byteData0);
	    int iRetVal = CkEmailU_AddDataAttachment2W(m_pObj,fileName,byteData0,contentType);
	    if (buf0 != IntPtr.Zero) {
		    Marshal.FreeHGlobal(buf0);
	    }
	    disposeCkByteData(byteData0);
		bool retval = (iRetVal == 0) ? false : true;
	    return retval;
	}

	/// <summary>
	/// Adds a certificate to the internal list of certificates used for encryption.
	/// </summary>
	public bool AddEncryptCert(Chilkat.Cert cert) {
	    // A null cert is sent as IntPtr.Zero. The Cert object itself stays owned by the caller,
	    // because only its handle is passed.
	    int iRetVal = CkEmailU_AddEncryptCertW(m_pObj,(cert == null) ? System.IntPtr.Zero : cert.getImpl());
		bool retval = (iRetVal == 0) ? false : true;
	    return retval;
	}

	/// <summary>
	/// Adds an attachment to an email from the file specified by path.
	/// </summary>
	public string AddFileAttachment(string path) {
	    // Returns a string rather than a bool. The native result pointer is converted with
	    // ckFromUni straight after the call.
	    IntPtr p1 = CkEmailU_addFileAttachmentW(m_pObj,path);
	    return ckFromUni(p1);
	}

	/// <summary>
	/// Adds an attachment to an email from the file specified by path, with the given Content-Type.
	/// </summary>
	public bool AddFileAttachment2(string path, string contentType) {
	    // AddFileAttachment2 returns a bool status, unlike AddFileAttachment, which returns a
	    // string.
	    int iRetVal = CkEmailU_AddFileAttachment2W(m_pObj,path,contentType);
		bool retval = (iRetVal == 0) ? false : true;
	    return retval;
	}

	/// <summary>
	/// AddHeaderField returns nothing, so the caller gets no status back.
	/// </summary>
	public void AddHeaderField(string fieldName, string fieldValue) {
	    CkEmailU_AddHeaderFieldW(m_pObj,fieldName,fieldValue);
	}

	/// <summary>
	/// AddHeaderField2 takes the same arguments as AddHeaderField and also returns nothing.
	/// Whatever separates the two is decided by the native side.
	/// </summary>
	public void AddHeaderField2(string fieldName, string fieldValue) {
	    CkEmailU_AddHeaderField2W(m_pObj,fieldName,fieldValue);
	}

	/// <summary>
	/// Adds an alternative HTML body.
	/// </summary>
	public bool AddHtmlAlternativeBody(string body) {
	    // The HTML body is passed as a UTF-16 managed string, and the result is reduced to a bool.
	    int iRetVal = CkEmailU_AddHtmlAlternativeBodyW(m_pObj,body);
		bool retval = (iRetVal == 0) ? false : true;
	    return retval;
	}

	/// <summary>
	/// Adds an alternative body of type "text/calendar" for the specified iCalendar content and method name.
	/// </summary>
	public bool AddiCalendarAlternativeBody(string icalContent, string methodName) {
	    // AddiCalendarAlternativeBody passes both the content and the method name as strings and
	    // returns the native status as a bool.
	    int iRetVal = CkEmailU_AddiCalendarAlternativeBodyW(m_pObj,icalContent,methodName);
		bool retval = (iRetVal == 0) ? false : true;
	    return retval;
	}

	/// <summary>
	/// Same as AddBcc, but the email addresses are specified in a single comma separated string.
	/// </summary>
	public bool AddMultipleBcc(string commaSeparatedAddresses) {
	    // The comma-separated list goes to the native side as a single string. The wrapper does
	    // not split it.
	    int iRetVal = CkEmailU_AddMultipleBccW(m_pObj,commaSeparatedAddresses);
		bool retval = (iRetVal == 0) ? false : true;
	    return retval;
	}

	/// <summary>
	/// Same as AddCC, but the email addresses are specified in a single comma separated string.
	/// </summary>
	public bool AddMultipleCC(string commaSeparatedAddresses) {
	    int iRetVal = CkEmailU_AddMultipleCCW(m_pObj,commaSeparatedAddresses);
		bool retval = (iRetVal == 0) ? false : true;
	    return retval;
	}

	/// <summary>
	/// Same as AddTo, but the email addresses are specified in a single comma separated string.
	/// </summary>
	public bool AddMultipleTo(string commaSeparatedAddresses) {
	    int iRetVal = CkEmailU_AddMultipleToW(m_pObj,commaSeparatedAddresses);
		bool retval = (iRetVal == 0) ? false : true;
	    return retval;
	}

	/// <summary>
	/// Adds a PFX source, passed as bytes, from which certificates and private keys may be obtained.
	/// </summary>
	public bool AddPfxSourceData(byte[] pfxBytes, string pfxPassword) {
	    // AddPfxSourceData follows the byte-data sequence: pfxBytes goes through a temporary
	    // handle, while the password crosses as an ordinary marshaled string.
	    IntPtr byteData0 = newCkByteData();
	    IntPtr buf0 = ckFromBytes(pfxBytes, byteData0);
	    int iRetVal = CkEmailU_AddPfxSourceDataW(m_pObj,byteData0,pfxPassword);
	    if (buf0 != IntPtr.Zero) {
		    Marshal.FreeHGlobal(buf0);
	    }
	    disposeCkByteData(byteData0);
		bool retval = (iRetVal == 0) ? false : true;
	    return retval;
	}

	/// <summary>
	/// Adds a PFX file from which certificates and private keys may be obtained.
	/// </summary>
	public bool AddPfxSourceFile(string pfxFilePath, string pfxPassword) {
	    // AddPfxSourceFile passes the file path and password as strings, so no byte-data handle is
	    // needed.
	    int iRetVal = CkEmailU_AddPfxSourceFileW(m_pObj,pfxFilePath,pfxPassword);
		bool retval = (iRetVal == 0) ? false : true;
	    return retval;
	}

	/// <summary>
	/// Adds an alternative plain text body.
	/// </summary>
	public bool AddPlainTextAlternativeBody(string body) {
	    // AddPlainTextAlternativeBody mirrors AddHtmlAlternativeBody through its own binding.
	    int iRetVal = CkEmailU_AddPlainTextAlternativeBodyW(m_pObj,body);
		bool retval = (iRetVal == 0) ? false : true;
	    return retval;
	}

	/// <summary>
	/// AddRelatedBd returns the native string result, while AddRelatedBd2 below returns a bool. A
	/// null binData is sent as IntPtr.Zero.
	/// </summary>
	public string AddRelatedBd(string filename, Chilkat.BinData binData) {
	    IntPtr p0 = CkEmailU_addRelatedBdW(m_pObj,filename,(binData == null) ? System.IntPtr.Zero : binData.getImpl());
	    return ckFromUni(p0);
	}

	/// <summary>
	/// AddRelatedBd2 takes its arguments in the reverse order of AddRelatedBd: the data handle
	/// first, then the name used in the HTML.
	/// </summary>
	public bool AddRelatedBd2(Chilkat.BinData binData, string fileNameInHtml) {
	    int retval0 = CkEmailU_AddRelatedBd2W(m_pObj,(binData == null) ? System.IntPtr.Zero : binData.getImpl(),fileNameInHtml);
	    // This compares with 0 directly rather than using a ternary, but the result is the same: 0
	    // gives false and any other value gives true.
	    return (0 != retval0);
	}

	/// <summary>
	/// Builds a temporary byte-data handle from inData, calls the native function, and releases the
	/// buffer and handle. It then converts the string pointer that the call returned.
	/// </summary>
	public string AddRelatedData(string fileName, byte[] inData) {
	    IntPtr byteData0 = newCkByteData();
	    IntPtr buf0 = ckFromBytes(inData, byteData0);
	    IntPtr pResult = CkEmailU_addRelatedDataW(m_pObj,fileName,byteData0);
	    if (buf0 != IntPtr.Zero) {
		    Marshal.FreeHGlobal(buf0);
	    }
	    disposeCkByteData(byteData0);
	    // The result pointer is converted after the input buffer and handle are released, so the
	    // result is read from pResult alone.
	    return ckFromUni(pResult);
	}

	/// <summary>
	/// AddRelatedData2 returns nothing. The byte-data cleanup still runs after the call.
	/// </summary>
	public void AddRelatedData2(byte[] inData, string fileNameInHtml) {
	    IntPtr byteData0 = newCkByteData();
	    IntPtr buf0 = ckFromBytes(inData, byteData0);
	    CkEmailU_AddRelatedData2W(m_pObj,byteData0,fileNameInHtml);
	    if (buf0 != IntPtr.Zero) {
		    Marshal.FreeHGlobal(buf0);
	    }
	    disposeCkByteData(byteData0);
	}

	/// <summary>
	/// AddRelatedFile returns the native string result for the added file.
	/// </summary>
	public string AddRelatedFile(string path) {
	    IntPtr p0 = CkEmailU_addRelatedFileW(m_pObj,path);
	    return ckFromUni(p0);
	}

	/// <summary>
	/// AddRelatedFile2 takes separate on-disk and in-HTML names and returns a bool.
	/// </summary>
	public bool AddRelatedFile2(string filenameOnDisk, string filenameInHtml) {
	    int retval0 = CkEmailU_AddRelatedFile2W(m_pObj,filenameOnDisk,filenameInHtml);
	    return (0 != retval0);
	}

	/// <summary>
	/// AddRelatedHeader is a void call, so an invalid index produces no visible status in the
	/// wrapper.
	/// </summary>
	public void AddRelatedHeader(int index, string fieldName, string fieldValue) {
	    CkEmailU_AddRelatedHeaderW(m_pObj,index,fieldName,fieldValue);
	}

	/// <summary>
	/// AddRelatedString passes the string content and charset name, and returns the string the
	/// native side gives back.
	/// </summary>
	public string AddRelatedString(string nameInHtml, string str, string charset) {
	    IntPtr p0 = CkEmailU_addRelatedStringW(m_pObj,nameInHtml,str,charset);
	    return ckFromUni(p0);
	}

	/// <summary>
	/// AddRelatedString2 takes the same kinds of arguments in a different order and returns
	/// nothing.
	/// </summary>
	public void AddRelatedString2(string fileNameInHtml, string content, string charset) {
	    CkEmailU_AddRelatedString2W(m_pObj,fileNameInHtml,content,charset);
	}

	/// <summary>
	/// Adds an attachment to an email from the string content passed in the 
	/// content parameter.
	/// </summary>
	public bool AddStringAttachment(string path, string content) {
	    // AddStringAttachment passes the content as a managed string. AddStringAttachment2 below
	    // adds a charset argument.
	    int iRetVal = CkEmailU_AddStringAttachmentW(m_pObj,path,content);
		bool retval = (iRetVal == 0) ? false : true;
	    return retval;
	}

	/// <summary>
	/// Adds an attachment to an email from the string content passed in the 
	/// content parameter, using the given charset.
	/// </summary>
	public bool AddStringAttachment2(string path, string content, string charset) {
	    int iRetVal = CkEmailU_AddStringAttachment2W(m_pObj,path,content,charset);
		bool retval = (iRetVal == 0) ? false : true;
	    return retval;
	}

	/// <summary>
	/// Adds an address to the "To" email header field.
	/// </summary>
	public bool AddTo(string friendlyName, string emailAddress) {
	    // AddTo returns true for any non-zero native status.
	    int iRetVal = CkEmailU_AddToW(m_pObj,friendlyName,emailAddress);
		bool retval = (iRetVal == 0) ? false : true;
	    return retval;
	}

	/// <summary>
	/// AesDecrypt and AesEncrypt pass the password as a plain managed string and return the native
	/// status as a bool.
	/// </summary>
	public bool AesDecrypt(string password) {
	    int iRetVal = CkEmailU_AesDecryptW(m_pObj,password);
		bool retval = (iRetVal == 0) ? false : true;
	    return retval;
	}

	public bool AesEncrypt(string password) {
	    int iRetVal = CkEmailU_AesEncryptW(m_pObj,password);
		bool retval = (iRetVal == 0) ? false : true;
	    return retval;
	}

	/// <summary>
	/// Appends a string to the end of the body of the email.
	/// </summary>
	public void AppendToBody(string str) {
	    // AppendToBody returns nothing.
	    CkEmailU_AppendToBodyW(m_pObj,str);
	}

	/// <summary>
	/// ApplyFixups hands the fixups string to the native side unchanged.
	/// </summary>
	public bool ApplyFixups(string fixups) {
	    int iRetVal = CkEmailU_ApplyFixupsW(m_pObj,fixups);
		bool retval = (iRetVal == 0) ? false : true;
	    return retval;
	}

	/// <summary>
	/// The cleanFiles bool is compared with true and sent as 1 or 0.
	/// </summary>
	public bool AspUnpack(string prefix, string saveDir, string urlPath, bool cleanFiles) {
	    int iRetVal = CkEmailU_AspUnpackW(m_pObj,prefix,saveDir,urlPath,(cleanFiles == true) ? 1 : 0);
		bool retval = (iRetVal == 0) ? false : true;
	    return retval;
	}

	/// <summary>
	/// Creates an empty byte-data handle to receive the output, lets the native call fill it,
	/// copies it into a managed array with ckToBytes, then disposes the handle.
	/// </summary>
	public byte[] AspUnpack2(string prefix, string saveDir, string urlPath, bool cleanFiles) {
	    IntPtr outBytes0 = newCkByteData();
	    // The int status from this call is not used, so the returned array is the only result this
	    // wrapper exposes.
	    CkEmailU_AspUnpack2W(m_pObj,prefix,saveDir,urlPath,(cleanFiles == true) ? 1 : 0,outBytes0);
		byte[] outBytesArr0 = ckToBytes(outBytes0);
		// The handle is disposed only after ckToBytes has copied its contents. Disposing it
		// earlier would leave nothing to copy.
		disposeCkByteData(outBytes0);
	    return outBytesArr0;
	}

	/// <summary>
	/// Attaches another email, given as MIME bytes, to this email.
	/// </summary>
	public bool AttachMessage(byte[] mimeBytes) {
	    // AttachMessage carries mimeBytes in a temporary byte-data handle and releases the buffer
	    // and handle once the call returns.
	    IntPtr byteData0 = newCkByteData();
	    IntPtr buf0 = ckFromBytes(mimeBytes, byteData0);
	    int iRetVal = CkEmailU_AttachMessageW(m_pObj,byteData0);
	    if (buf0 != IntPtr.Zero) {
		    Marshal.FreeHGlobal(buf0);
	    }
	    disposeCkByteData(byteData0);
		bool retval = (iRetVal == 0) ? false : true;
	    return retval;
	}

	/// <summary>
	/// B-encodes the bytes in inData as an RFC 2047 encoded word using the given charset.
	/// </summary>
	public string BEncodeBytes(byte[] inData, string charset) {
	    // BEncodeBytes creates the byte-data handle for inData before the call and releases it
	    // afterwards. It then converts the returned string.
	    IntPtr byteData0 = newCkByteData();
	    IntPtr buf0 = ckFromBytes(inData, byteData0);
	    IntPtr p1 = CkEmailU_bEncodeBytesW(m_pObj,byteData0,charset);
	    if (buf0 != IntPtr.Zero) {
		    Marshal.FreeHGlobal(buf0);
	    }
	    disposeCkByteData(byteData0);
	    return ckFromUni(p1);
	}

	/// <summary>
	/// B-encodes the string as an RFC 2047 encoded word using the given charset.
	/// </summary>
	public string BEncodeString(string str, string charset) {
	    // BEncodeString passes the string and charset name directly, so no byte-data handle is
	    // needed.
	    IntPtr p1 = CkEmailU_bEncodeStringW(m_pObj,str,charset);
	    return ckFromUni(p1);
	}

	/// <summary>
	/// Clears the email.
	/// </summary>
	public void Clear() {
	    // Clear and the other Clear* methods are void forwards with no status.
	    CkEmailU_ClearW(m_pObj);
	}

	/// <summary>
	/// This method clears all recipients in the "Bcc" email header field.
	/// </summary>
	public void ClearBcc() {
	    CkEmailU_ClearBccW(m_pObj);
	}

	/// <summary>
	/// This method clears all recipients in the "CC" email header field.
	/// </summary>
	public void ClearCC() {
	    CkEmailU_ClearCCW(m_pObj);
	}

	/// <summary>
	/// ClearEncryptCerts forwards with no arguments beyond the handle.
	/// </summary>
	public void ClearEncryptCerts() {
	    CkEmailU_ClearEncryptCertsW(m_pObj);
	}

	/// <summary>
	/// This method clears all recipients in the "To" email header field.
	/// </summary>
	public void ClearTo() {
	    CkEmailU_ClearToW(m_pObj);
	}

	/// <summary>
	/// Clone an email.
	/// </summary>
	public Chilkat.Email Clone() {
	    // Asks the native side for a copy of this email. A zero handle means no copy was made.
	    IntPtr retval0 = CkEmailU_CloneW(m_pObj);
	    if (retval0 == System.IntPtr.Zero) {
	        // Returning null rather than wrapping IntPtr.Zero ensures that no Email is ever built
	        // around a zero handle by this path.
	        return null;
	    }
	    // The new wrapper adopts the returned handle through Email(IntPtr) and releases it on its
	    // own, independently of this object.
	    return new Chilkat.Email(retval0);
	}

	/// <summary>
	/// bFold is compared with true and sent as 1 or 0. The result is the native string converted
	/// with ckFromUni.
	/// </summary>
	public string ComputeGlobalKey(string encoding, bool bFold) {
	    IntPtr p0 = CkEmailU_computeGlobalKeyW(m_pObj,encoding,(bFold == true) ? 1 : 0);
	    return ckFromUni(p0);
	}

	/// <summary>
	/// ComputeGlobalKey2 takes the same arguments and conversions as ComputeGlobalKey but calls its
	/// own binding.
	/// </summary>
	public string ComputeGlobalKey2(string encoding, bool bFold) {
	    IntPtr p0 = CkEmailU_computeGlobalKey2W(m_pObj,encoding,(bFold == true) ? 1 : 0);
	    return ckFromUni(p0);
	}

	public bool ConvertInlineImages() {
	    // ConvertInlineImages takes no arguments beyond the handle and returns the status as a
	    // bool.
	    int iRetVal = CkEmailU_ConvertInlineImagesW(m_pObj);
		bool retval = (iRetVal == 0) ? false : true;
	    return retval;
	}

	/// <summary>
	/// Creates a Delivery Status Notification (DSN) email.
	/// </summary>
	public Chilkat.Email CreateDsn(string humanReadableMessage, string xmlStatusFields, bool bHeaderOnly) {
	    // bHeaderOnly is sent as 1 or 0. A zero result handle becomes null, and any other handle
	    // is adopted by a new Email.
	    IntPtr retval0 = CkEmailU_CreateDsnW(m_pObj,humanReadableMessage,xmlStatusFields,(bHeaderOnly == true) ? 1 : 0);
	    if (retval0 == System.IntPtr.Zero) {
	        return null;
	    }
	    return new Chilkat.Email(retval0);
	}

	/// <summary>
	/// Creates a new email that is a forward of this email.
	/// </summary>
	public Chilkat.Email CreateForward() {
	    // CreateForward returns a new Email that owns its native handle, or null when the native
	    // call returned zero.
	    IntPtr retval0 = CkEmailU_CreateForwardW(m_pObj);
	    if (retval0 == System.IntPtr.Zero) {
	        return null;
	    }
	    return new Chilkat.Email(retval0);
	}

	/// <summary>
	/// Creates a Message Disposition Notification (MDN) email.
	/// </summary>
	public Chilkat.Email CreateMdn(string humanReadableMessage, string xmlStatusFields, bool bHeaderOnly) {
	    // CreateMdn uses the same argument and null mapping as CreateDsn, through its own binding.
	    IntPtr retval0 = CkEmailU_CreateMdnW(m_pObj,humanReadableMessage,xmlStatusFields,(bHeaderOnly == true) ? 1 : 0);
	    if (retval0 == System.IntPtr.Zero) {
	        return null;
	    }
	    return new Chilkat.Email(retval0);
	}

	/// <summary>
	/// Creates a new email that is a reply to this email.
	/// </summary>
	public Chilkat.Email CreateReply() {
	    // CreateReply wraps the returned handle in a new owning Email, or returns null for zero.
	    IntPtr retval0 = CkEmailU_CreateReplyW(m_pObj);
	    if (retval0 == System.IntPtr.Zero) {
	        return null;
	    }
	    return new Chilkat.Email(retval0);
	}

	public string CreateTempMht(string inFilename) {
	    // CreateTempMht returns the native string result.
	    IntPtr p0 = CkEmailU_createTempMhtW(m_pObj,inFilename);
	    return ckFromUni(p0);
	}

	/// <summary>
	/// DropAttachments, DropRelatedItem and DropRelatedItems return nothing, unlike
	/// DropSingleAttachment.
	/// </summary>
	public void DropAttachments() {
	    CkEmailU_DropAttachmentsW(m_pObj);
	}

	public void DropRelatedItem(int index) {
	    CkEmailU_DropRelatedItemW(m_pObj,index);
	}

	public void DropRelatedItems() {
	    CkEmailU_DropRelatedItemsW(m_pObj);
	}

	/// <summary>
	/// Removes the Nth attachment.
	/// </summary>
	public bool DropSingleAttachment(int index) {
	    // DropSingleAttachment reports success as a bool, so a caller can tell whether the index
	    // was accepted.
	    int iRetVal = CkEmailU_DropSingleAttachmentW(m_pObj,index);
		bool retval = (iRetVal == 0) ? false : true;
	    return retval;
	}

	public Chilkat.Cert FindIssuer(Chilkat.Cert cert) {
	    // The certificate is passed by handle, with null sent as zero. A zero result becomes null,
	    // and any other result is wrapped in a new Cert.
	    IntPtr retval0 = CkEmailU_FindIssuerW(m_pObj,(cert == null) ? System.IntPtr.Zero : cert.getImpl());
	    if (retval0 == System.IntPtr.Zero) {
	        return null;
	    }
	    return new Chilkat.Cert(retval0);
	}

	public string GenerateFilename() {
	    // GenerateFilename returns the native string result.
	    IntPtr p0 = CkEmailU_generateFilenameW(m_pObj);
	    return ckFromUni(p0);
	}

	public string GetAlternativeBody(int index) {
	    // The index goes through unchanged. The wrapper does not check it against NumAlternatives.
	    IntPtr p0 = CkEmailU_getAlternativeBodyW(m_pObj,index);
	    return ckFromUni(p0);
	}

	public bool GetAlternativeBodyBd(int index, Chilkat.BinData binData) {
	    // GetAlternativeBodyBd writes into the caller's BinData through its handle and returns
	    // only a bool status.
	    int iRetVal = CkEmailU_GetAlternativeBodyBdW(m_pObj,index,(binData == null) ? System.IntPtr.Zero : binData.getImpl());
		bool retval = (iRetVal == 0) ? false : true;
	    return retval;
	}

	public string GetAlternativeBodyByContentType(string contentType) {
	    // GetAlternativeBodyByContentType selects the body by its contentType string instead of by
	    // index.
	    IntPtr p0 = CkEmailU_getAlternativeBodyByContentTypeW(m_pObj,contentType);
	    return ckFromUni(p0);
	}

	public string GetAlternativeContentType(int index) {
	    IntPtr p0 = CkEmailU_getAlternativeContentTypeW(m_pObj,index);
	    return ckFromUni(p0);
	}

	public string GetAltHeaderField(int index, string fieldName) {
	    // GetAltHeaderField passes both the index and the field name unchanged.
	    IntPtr p0 = CkEmailU_getAltHeaderFieldW(m_pObj,index,fieldName);
	    return ckFromUni(p0);
	}

	/// <summary>
	/// Returns the Nth attached message, or null on failure.
	/// </summary>
	public Chilkat.Email GetAttachedMessage(int index) {
	    // A zero handle becomes null. Any other handle is adopted by a new Email that releases it
	    // independently of this one.
	    IntPtr retval0 = CkEmailU_GetAttachedMessageW(m_pObj,index);
	    if (retval0 == System.IntPtr.Zero) {
	        return null;
	    }
	    return new Chilkat.Email(retval0);
	}

	public string GetAttachedMessageAttr(int index, string fieldName, string attrName) {
	    // GetAttachedMessageAttr takes index, field name and attribute name, and returns the
	    // native string.
	    IntPtr p0 = CkEmailU_getAttachedMessageAttrW(m_pObj,index,fieldName,attrName);
	    return ckFromUni(p0);
	}

	/// <summary>
	/// Returns the filename associated with the Nth attached message.
	/// </summary>
	public string GetAttachedMessageFilename(int index) {
	    // GetAttachedMessageFilename converts the returned pointer with ckFromUni.
	    IntPtr p0 = CkEmailU_getAttachedMessageFilenameW(m_pObj,index);
	    return ckFromUni(p0);
	}

	/// <summary>
	/// GetAttachmentAttr uses the same three-argument lookup as GetAttachedMessageAttr, but for
	/// attachments.
	/// </summary>
	public string GetAttachmentAttr(int index, string fieldName, string attrName) {
	    IntPtr p0 = CkEmailU_getAttachmentAttrW(m_pObj,index,fieldName,attrName);
	    return ckFromUni(p0);
	}

	public bool GetAttachmentBd(int index, Chilkat.BinData binData) {
	    // GetAttachmentBd fills the caller's BinData and returns only a bool. The data itself is
	    // not returned.
	    int iRetVal = CkEmailU_GetAttachmentBdW(m_pObj,index,(binData == null) ? System.IntPtr.Zero : binData.getImpl());
		bool retval = (iRetVal == 0) ? false : true;
	    return retval;
	}

	/// <summary>
	/// GetAttachmentContentID and GetAttachmentContentType each return the native string for the
	/// given index.
	/// </summary>
	public string GetAttachmentContentID(int index) {
	    IntPtr p0 = CkEmailU_getAttachmentContentIDW(m_pObj,index);
	    return ckFromUni(p0);
	}

	public string GetAttachmentContentType(int index) {
	    IntPtr p0 = CkEmailU_getAttachmentContentTypeW(m_pObj,index);
	    return ckFromUni(p0);
	}

	/// <summary>
	/// Creates an empty output handle, lets the native call fill it with the attachment's bytes,
	/// copies it out, and disposes it.
	/// </summary>
	public byte[] GetAttachmentData(int index) {
	    IntPtr outBytes0 = newCkByteData();
	    // The int status is not used, so the returned array is the only result.
	    CkEmailU_GetAttachmentDataW(m_pObj,index,outBytes0);
		byte[] outBytesArr0 = ckToBytes(outBytes0);
		disposeCkByteData(outBytes0);
	    return outBytesArr0;
	}

	/// <summary>
	/// GetAttachmentFilename returns the native string for the given index.
	/// </summary>
	public string GetAttachmentFilename(int index) {
	    IntPtr p0 = CkEmailU_getAttachmentFilenameW(m_pObj,index);
	    return ckFromUni(p0);
	}

	/// <summary>
	/// GetAttachmentHeader passes the attachment index and the field name through unchanged.
	/// </summary>
	public string GetAttachmentHeader(int attachIndex, string fieldName) {
	    IntPtr p0 = CkEmailU_getAttachmentHeaderW(m_pObj,attachIndex,fieldName);
	    return ckFromUni(p0);
	}

	/// <summary>
	/// GetAttachmentSize passes the native int through unchanged.
	/// </summary>
	public int GetAttachmentSize(int index) {
	    int iRetVal = CkEmailU_GetAttachmentSizeW(m_pObj,index);
	    return iRetVal;
	}

	/// <summary>
	/// GetAttachmentString decodes using the given charset name. GetAttachmentStringCrLf below
	/// takes the same arguments.
	/// </summary>
	public string GetAttachmentString(int index, string charset) {
	    IntPtr p0 = CkEmailU_getAttachmentStringW(m_pObj,index,charset);
	    return ckFromUni(p0);
	}

	public string GetAttachmentStringCrLf(int index, string charset) {
	    IntPtr p0 = CkEmailU_getAttachmentStringCrLfW(m_pObj,index,charset);
	    return ckFromUni(p0);
	}

	/// <summary>
	/// GetBcc, GetCC and GetTo return the string for an index through their own bindings. The Addr
	/// and Name variants each have separate bindings.
	/// </summary>
	public string GetBcc(int index) {
	    IntPtr p0 = CkEmailU_getBccW(m_pObj,index);
	    return ckFromUni(p0);
	}

	public string GetBccAddr(int index) {
	    IntPtr p0 = CkEmailU_getBccAddrW(m_pObj,index);
	    return ckFromUni(p0);
	}

	public string GetBccName(int index) {
	    IntPtr p0 = CkEmailU_getBccNameW(m_pObj,index);
	    return ckFromUni(p0);
	}

	public string GetCC(int index) {
	    IntPtr p0 = CkEmailU_getCCW(m_pObj,index);
	    return ckFromUni(p0);
	}

	public string GetCcAddr(int index) {
	    IntPtr p0 = CkEmailU_getCcAddrW(m_pObj,index);
	    return ckFromUni(p0);
	}

	public string GetCcName(int index) {
	    IntPtr p0 = CkEmailU_getCcNameW(m_pObj,index);
	    return ckFromUni(p0);
	}

	/// <summary>
	/// Returns the value of a field in a Delivery Status Notification report.
	/// </summary>
	public string GetDeliveryStatusInfo(string fieldName) {
	    // GetDeliveryStatusInfo looks up a single field by name and returns its string.
	    IntPtr p0 = CkEmailU_getDeliveryStatusInfoW(m_pObj,fieldName);
	    return ckFromUni(p0);
	}

	/// <summary>
	/// Returns a digest message given an index value.
	/// </summary>
	public Chilkat.Email GetDigest(int index) {
	    // GetDigest returns a new owning Email for a non-zero handle, or null for zero.
	    IntPtr retval0 = CkEmailU_GetDigestW(m_pObj,index);
	    if (retval0 == System.IntPtr.Zero) {
	        return null;
	    }
	    return new Chilkat.Email(retval0);
	}

	/// <summary>
	/// This method returns an array of strings containing the "final recipient" email addresses
	/// in the DSN.
	/// </summary>
	public Chilkat.StringArray GetDsnFinalRecipients() {
	    // A non-zero result is wrapped in a new StringArray, and zero gives null.
	    IntPtr retval0 = CkEmailU_GetDsnFinalRecipientsW(m_pObj);
	    if (retval0 == System.IntPtr.Zero) {
	        return null;
	    }
	    return new Chilkat.StringArray(retval0);
	}

	public Chilkat.CkDateTime GetDt() {
	    // GetDt wraps a non-zero handle in a new CkDateTime and returns null for zero.
	    IntPtr retval0 = CkEmailU_GetDtW(m_pObj);
	    if (retval0 == System.IntPtr.Zero) {
	        return null;
	    }
	    return new Chilkat.CkDateTime(retval0);
	}

	public Chilkat.Cert GetEncryptCert() {
	    // GetEncryptCert and GetEncryptedByCert wrap non-zero handles in a new Cert each, or
	    // return null.
	    IntPtr retval0 = CkEmailU_GetEncryptCertW(m_pObj);
	    if (retval0 == System.IntPtr.Zero) {
	        return null;
	    }
	    return new Chilkat.Cert(retval0);
	}

	public Chilkat.Cert GetEncryptedByCert() {
	    IntPtr retval0 = CkEmailU_GetEncryptedByCertW(m_pObj);
	    if (retval0 == System.IntPtr.Zero) {
	        return null;
	    }
	    return new Chilkat.Cert(retval0);
	}

	/// <summary>
	/// GetFileContent reads its output through a byte-data handle, as GetAttachmentData does, and
	/// does not use the int status.
	/// </summary>
	public byte[] GetFileContent(string path) {
	    IntPtr outBytes0 = newCkByteData();
	    CkEmailU_GetFileContentW(m_pObj,path,outBytes0);
		byte[] outBytesArr0 = ckToBytes(outBytes0);
		disposeCkByteData(outBytes0);
	    return outBytesArr0;
	}

	/// <summary>
	/// Returns the value for a particular header field.
	/// </summary>
	public string GetHeaderField(string fieldName) {
	    // GetHeaderField looks the value up by name. GetHeaderFieldName and GetHeaderFieldValue
	    // below look it up by index.
	    IntPtr p0 = CkEmailU_getHeaderFieldW(m_pObj,fieldName);
	    return ckFromUni(p0);
	}

	public string GetHeaderFieldName(int index) {
	    IntPtr p0 = CkEmailU_getHeaderFieldNameW(m_pObj,index);
	    return ckFromUni(p0);
	}

	public string GetHeaderFieldValue(int index) {
	    IntPtr p0 = CkEmailU_getHeaderFieldValueW(m_pObj,index);
	    return ckFromUni(p0);
	}

	public string GetHtmlBody() {
	    // GetHtmlBody returns the native string, which reflects the current native state on every
	    // call.
	    IntPtr p0 = CkEmailU_getHtmlBodyW(m_pObj);
	    return ckFromUni(p0);
	}

	/// <summary>
	/// GetImapUid returns the native int without any conversion.
	/// </summary>
	public int GetImapUid() {
	    int iRetVal = CkEmailU_GetImapUidW(m_pObj);
	    return iRetVal;
	}

	public Chilkat.StringArray GetLinkedDomains() {
	    // GetLinkedDomains wraps a non-zero handle in a new StringArray and returns null for zero.
	    IntPtr retval0 = CkEmailU_GetLinkedDomainsW(m_pObj);
	    if (retval0 == System.IntPtr.Zero) {
	        return null;
	    }
	    return new Chilkat.StringArray(retval0);
	}

	/// <summary>
	/// Unlike GetHeaderField, GetMbHeaderField returns bytes. The charset argument goes to the
	/// native side, and the output arrives through a byte-data handle.
	/// </summary>
	public byte[] GetMbHeaderField(string fieldName, string charset) {
	    IntPtr outBytes0 = newCkByteData();
	    CkEmailU_GetMbHeaderFieldW(m_pObj,fieldName,charset,outBytes0);
		byte[] outBytesArr0 = ckToBytes(outBytes0);
		disposeCkByteData(outBytes0);
	    return outBytesArr0;
	}

	/// <summary>
	/// GetMbHtmlBody and GetMbPlainTextBody use the same output-handle steps, differing only in the
	/// binding they call.
	/// </summary>
	public byte[] GetMbHtmlBody(string charset) {
	    IntPtr outBytes0 = newCkByteData();
	    CkEmailU_GetMbHtmlBodyW(m_pObj,charset,outBytes0);
		byte[] outBytesArr0 = ckToBytes(outBytes0);
		disposeCkByteData(outBytes0);
	    return outBytesArr0;
	}

	public byte[] GetMbPlainTextBody(string charset) {
	    IntPtr outBytes0 = newCkByteData();
	    CkEmailU_GetMbPlainTextBodyW(m_pObj,charset,outBytes0);
		byte[] outBytesArr0 = ckToBytes(outBytes0);
		disposeCkByteData(outBytes0);
	    return outBytesArr0;
	}

	/// <summary>
	/// Returns the MIME of the email message.
	/// </summary>
	public string GetMime() {
	    // GetMime returns the MIME as a managed string. GetMimeBd, GetMimeBinary and GetMimeSb
	    // deliver the same content into other containers.
	    IntPtr p0 = CkEmailU_getMimeW(m_pObj);
	    return ckFromUni(p0);
	}

	public bool GetMimeBd(Chilkat.BinData bindat) {
	    // GetMimeBd writes into the caller's BinData through its handle and returns a bool status.
	    int iRetVal = CkEmailU_GetMimeBdW(m_pObj,(bindat == null) ? System.IntPtr.Zero : bindat.getImpl());
		bool retval = (iRetVal == 0) ? false : true;
	    return retval;
	}

	/// <summary>
	/// Returns MIME for this email in binary form.
	/// </summary>
	public byte[] GetMimeBinary() {
	    // GetMimeBinary reads its output through a temporary byte-data handle, and the int status
	    // is not used.
	    IntPtr outBytes0 = newCkByteData();
	    CkEmailU_GetMimeBinaryW(m_pObj,outBytes0);
		byte[] outBytesArr0 = ckToBytes(outBytes0);
		disposeCkByteData(outBytes0);
	    return outBytesArr0;
	}

	public bool GetMimeSb(Chilkat.StringBuilder sb) {
	    // GetMimeSb fills the caller's StringBuilder through its handle. A null argument is sent
	    // as IntPtr.Zero.
	    int iRetVal = CkEmailU_GetMimeSbW(m_pObj,(sb == null) ? System.IntPtr.Zero : sb.getImpl());
		bool retval = (iRetVal == 0) ? false : true;
	    return retval;
	}

	public byte[] GetNthBinaryPartOfType(int index, string contentType, bool inlineOnly, bool excludeAttachments) {
	    // inlineOnly and excludeAttachments become 1 or 0. The output bytes come back through a
	    // temporary handle that is disposed after copying.
	    IntPtr outBytes0 = newCkByteData();
	    CkEmailU_GetNthBinaryPartOfTypeW(m_pObj,index,contentType,inlineOnly?1:0,excludeAttachments?1:0,outBytes0);
		byte[] outBytesArr0 = ckToBytes(outBytes0);
		disposeCkByteData(outBytes0);
	    return outBytesArr0;
	}

	/// <summary>
	/// Returns the Nth text MIME part whose Content-Type matches contentType.
	/// </summary>
	public string GetNthTextPartOfType(int index, string contentType, bool inlineOnly, bool excludeAttachments) {
	    // GetNthTextPartOfType uses the same filter arguments as GetNthBinaryPartOfType but
	    // returns a string.
	    IntPtr p0 = CkEmailU_getNthTextPartOfTypeW(m_pObj,index,contentType,inlineOnly?1:0,excludeAttachments?1:0);
	    return ckFromUni(p0);
	}

	public int GetNumPartsOfType(string contentType, bool inlineOnly, bool excludeAttachments) {
	    // GetNumPartsOfType takes the same three filter arguments as the two GetNth*PartOfType
	    // methods and passes the native int count through unchanged.
	    int iRetVal = CkEmailU_GetNumPartsOfTypeW(m_pObj,contentType,inlineOnly?1:0,excludeAttachments?1:0);
	    return iRetVal;
	}

	public string GetPlainTextBody() {
	    // GetPlainTextBody returns the native string.
	    IntPtr p0 = CkEmailU_getPlainTextBodyW(m_pObj);
	    return ckFromUni(p0);
	}

	/// <summary>
	/// The GetRelated* string methods each forward the index and any names unchanged and convert
	/// the returned pointer.
	/// </summary>
	public string GetRelatedAttr(int index, string fieldName, string attrName) {
	    IntPtr p0 = CkEmailU_getRelatedAttrW(m_pObj,index,fieldName,attrName);
	    return ckFromUni(p0);
	}

	public string GetRelatedContentID(int index) {
	    IntPtr p0 = CkEmailU_getRelatedContentIDW(m_pObj,index);
	    return ckFromUni(p0);
	}

	public string GetRelatedContentLocation(int index) {
	    IntPtr p0 = CkEmailU_getRelatedContentLocationW(m_pObj,index);
	    return ckFromUni(p0);
	}

	public string GetRelatedContentType(int index) {
	    IntPtr p0 = CkEmailU_getRelatedContentTypeW(m_pObj,index);
	    return ckFromUni(p0);
	}

	/// <summary>
	/// GetRelatedData reads its bytes through a temporary output handle and does not use the int
	/// status.
	/// </summary>
	public byte[] GetRelatedData(int index) {
	    IntPtr outBytes0 = newCkByteData();
	    CkEmailU_GetRelatedDataW(m_pObj,index,outBytes0);
		byte[] outBytesArr0 = ckToBytes(outBytes0);
		disposeCkByteData(outBytes0);
	    return outBytesArr0;
	}

	public string GetRelatedFilename(int index) {
	    IntPtr p0 = CkEmailU_getRelatedFilenameW(m_pObj,index);
	    return ckFromUni(p0);
	}

	/// <summary>
	/// GetRelatedString and GetRelatedStringCrLf both take a charset name, each through its own
	/// binding.
	/// </summary>
	public string GetRelatedString(int index, string charset) {
	    IntPtr p0 = CkEmailU_getRelatedStringW(m_pObj,index,charset);
	    return ckFromUni(p0);
	}

	public string GetRelatedStringCrLf(int index, string charset) {
	    IntPtr p0 = CkEmailU_getRelatedStringCrLfW(m_pObj,index,charset);
	    return ckFromUni(p0);
	}

	/// <summary>
	/// GetReplacePattern and GetReplaceString take an index. GetReplaceString2 looks up by pattern
	/// text instead.
	/// </summary>
	public string GetReplacePattern(int index) {
	    IntPtr p0 = CkEmailU_getReplacePatternW(m_pObj,index);
	    return ckFromUni(p0);
	}

	public string GetReplaceString(int index) {
	    IntPtr p0 = CkEmailU_getReplaceStringW(m_pObj,index);
	    return ckFromUni(p0);
	}

	public string GetReplaceString2(string pattern) {
	    IntPtr p0 = CkEmailU_getReplaceString2W(m_pObj,pattern);
	    return ckFromUni(p0);
	}

	/// <summary>
	/// Returns the Nth report of a multipart report.
	/// </summary>
	public string GetReport(int index) {
	    // GetReport returns the report at the given index as a string.
	    IntPtr p0 = CkEmailU_getReportW(m_pObj,index);
	    return ckFromUni(p0);
	}

	/// <summary>
	/// Returns the certificate used to sign a received email.
	/// </summary>
	public Chilkat.Cert GetSignedByCert() {
	    // GetSignedByCert, GetSigningCert and GetSignedByCertChain wrap non-zero handles in new
	    // objects and return null for zero.
	    IntPtr retval0 = CkEmailU_GetSignedByCertW(m_pObj);
	    if (retval0 == System.IntPtr.Zero) {
	        return null;
	    }
	    return new Chilkat.Cert(retval0);
	}

	/// <summary>
	/// Returns the certificate chain of the certificate used to sign a received email.
	/// </summary>
	public Chilkat.CertChain GetSignedByCertChain() {
	    IntPtr retval0 = CkEmailU_GetSignedByCertChainW(m_pObj);
	    if (retval0 == System.IntPtr.Zero) {
	        return null;
	    }
	    return new Chilkat.CertChain(retval0);
	}

	public Chilkat.Cert GetSigningCert() {
	    IntPtr retval0 = CkEmailU_GetSigningCertW(m_pObj);
	    if (retval0 == System.IntPtr.Zero) {
	        return null;
	    }
	    return new Chilkat.Cert(retval0);
	}

	/// <summary>
	/// GetTo, GetToAddr and GetToName each call their own binding with the same index.
	/// </summary>
	public string GetTo(int index) {
	    IntPtr p0 = CkEmailU_getToW(m_pObj,index);
	    return ckFromUni(p0);
	}

	public string GetToAddr(int index) {
	    IntPtr p0 = CkEmailU_getToAddrW(m_pObj,index);
	    return ckFromUni(p0);
	}

	public string GetToName(int index) {
	    IntPtr p0 = CkEmailU_getToNameW(m_pObj,index);
	    return ckFromUni(p0);
	}

	/// <summary>
	/// Returns the email as XML.
	/// </summary>
	public string GetXml() {
	    // GetXml returns the whole email as a string built from the native pointer.
	    IntPtr p0 = CkEmailU_getXmlW(m_pObj);
	    return ckFromUni(p0);
	}

	/// <summary>
	/// Returns true if a header field with the given name has a value matching the pattern.
	/// </summary>
	public bool HasHeaderMatching(string fieldName, string valuePattern, bool caseSensitive) {
	    // caseSensitive is sent as 1 or 0. The pattern matching itself happens natively.
	    int iRetVal = CkEmailU_HasHeaderMatchingW(m_pObj,fieldName,valuePattern,caseSensitive?1:0);
		bool retval = (iRetVal == 0) ? false : true;
	    return retval;
	}

	/// <summary>
	/// Returns true if the email has an HTML body, otherwise returns false.
	/// </summary>
	public bool HasHtmlBody() {
	    // HasHtmlBody, HasPlainTextBody and IsMultipartReport map the native int to bool, with 0
	    // as false.
	    int iRetVal = CkEmailU_HasHtmlBodyW(m_pObj);
		bool retval = (iRetVal == 0) ? false : true;
	    return retval;
	}

	/// <summary>
	/// Returns true if the email has a plain text body, otherwise returns false.
	/// </summary>
	public bool HasPlainTextBody() {
	    int iRetVal = CkEmailU_HasPlainTextBodyW(m_pObj);
		bool retval = (iRetVal == 0) ? false : true;
	    return retval;
	}

	/// <summary>
	/// Returns true if the email is a multipart/report.
	/// </summary>
	public bool IsMultipartReport() {
	    int iRetVal = CkEmailU_IsMultipartReportW(m_pObj);
		bool retval = (iRetVal == 0) ? false : true;
	    return retval;
	}

	/// <summary>
	/// Loads the email from a MIME text file.
	/// </summary>
	public bool LoadEml(string mimePath) {
	    // LoadEml passes the path as a string and returns the native status as a bool.
	    int iRetVal = CkEmailU_LoadEmlW(m_pObj,mimePath);
		bool retval = (iRetVal == 0) ? false : true;
	    return retval;
	}

	/// <summary>
	/// Loads the email from the result of a completed task.
	/// </summary>
	public bool LoadTaskResult(Chilkat.Task task) {
	    // A null task is sent as IntPtr.Zero. The task object stays owned by the caller.
	    int iRetVal = CkEmailU_LoadTaskResultW(m_pObj,(task == null) ? System.IntPtr.Zero : task.getImpl());
		bool retval = (iRetVal == 0) ? false : true;
	    return retval;
	}

	/// <summary>
	/// Loads the email from an XML file.
	/// </summary>
	public bool LoadXml(string xmlPath) {
	    // LoadXml reads from a file path, while LoadXmlString takes the XML text itself.
	    int iRetVal = CkEmailU_LoadXmlW(m_pObj,xmlPath);
		bool retval = (iRetVal == 0) ? false : true;
	    return retval;
	}

	/// <summary>
	/// Sets the email from an XML string (as opposed to a file).
	/// </summary>
	public bool LoadXmlString(string xmlStr) {
	    int iRetVal = CkEmailU_LoadXmlStringW(m_pObj,xmlStr);
		bool retval = (iRetVal == 0) ? false : true;
	    return retval;
	}

	/// <summary>
	/// Q-encodes the bytes in inData as an RFC 2047 encoded word using the given charset.
	/// </summary>
	public string QEncodeBytes(byte[] inData, string charset) {
	    // QEncodeBytes creates the byte-data handle for inData before the call and releases the
	    // buffer and handle afterwards. It then converts the result pointer.
	    IntPtr byteData0 = newCkByteData();
	    IntPtr buf0 = ckFromBytes(inData, byteData0);
	    IntPtr p1 = CkEmailU_qEncodeBytesW(m_pObj,byteData0,charset);
	    if (buf0 != IntPtr.Zero) {
		    Marshal.FreeHGlobal(buf0);
	    }
	    disposeCkByteData(byteData0);
	    return ckFromUni(p1);
	}

	/// <summary>
	/// Q-encodes the string as an RFC 2047 encoded word using the given charset.
	/// </summary>
	public string QEncodeString(string str, string charset) {
	    // QEncodeString passes the string directly, so no byte-data handle is needed.
	    IntPtr p1 = CkEmailU_qEncodeStringW(m_pObj,str,charset);
	    return ckFromUni(p1);
	}

	/// <summary>
	/// RemoveAttachedMessage is a void call, so a bad idx gives no status.
	/// </summary>
	public void RemoveAttachedMessage(int idx) {
	    CkEmailU_RemoveAttachedMessageW(m_pObj,idx);
	}

	/// <summary>
	/// This method removes any attached messages.
	/// </summary>
	public void RemoveAttachedMessages() {
	    // RemoveAttachedMessages and RemoveAttachmentPaths forward with the handle only.
	    CkEmailU_RemoveAttachedMessagesW(m_pObj);
	}

	public void RemoveAttachmentPaths() {
	    CkEmailU_RemoveAttachmentPathsW(m_pObj);
	}

	/// <summary>
	/// Removes the header fields with the specified fieldName.
	/// </summary>
	public void RemoveHeaderField(string fieldName) {
	    // RemoveHeaderField passes the field name unchanged.
	    CkEmailU_RemoveHeaderFieldW(m_pObj,fieldName);
	}

	/// <summary>
	/// Same as RemovePlainTextAlternative, but for the HTML body.
	/// </summary>
	public void RemoveHtmlAlternative() {
	    // RemoveHtmlAlternative and RemovePlainTextAlternative are void forwards.
	    CkEmailU_RemoveHtmlAlternativeW(m_pObj);
	}

	/// <summary>
	/// Removes the plain text alternative body.
	/// </summary>
	public void RemovePlainTextAlternative() {
	    CkEmailU_RemovePlainTextAlternativeW(m_pObj);
	}

	/// <summary>
	/// Saves all attachments to the specified directory.
	/// </summary>
	public bool SaveAllAttachments(string dirPath) {
	    // SaveAllAttachments passes the directory as a string. Whether existing files are replaced
	    // is governed natively, with OverwriteExisting as the related property.
	    int iRetVal = CkEmailU_SaveAllAttachmentsW(m_pObj,dirPath);
		bool retval = (iRetVal == 0) ? false : true;
	    return retval;
	}

	/// <summary>
	/// This method saves the Nth attached file to a specified directory.
	/// </summary>
	public bool SaveAttachedFile(int index, string dirPath) {
	    // SaveAttachedFile passes the index and directory unchanged.
	    int iRetVal = CkEmailU_SaveAttachedFileW(m_pObj,index,dirPath);
		bool retval = (iRetVal == 0) ? false : true;
	    return retval;
	}

	/// <summary>
	/// Saves the email to MIME format to a file specified by emlFilePath.
	/// </summary>
	public bool SaveEml(string emlFilePath) {
	    // SaveEml returns the native status as a bool.
	    int iRetVal = CkEmailU_SaveEmlW(m_pObj,emlFilePath);
		bool retval = (iRetVal == 0) ? false : true;
	    return retval;
	}

	/// <summary>
	/// SaveLastError writes to the given path and returns a bool.
	/// </summary>
	public bool SaveLastError(string path) {
	    int iRetVal = CkEmailU_SaveLastErrorW(m_pObj,path);
		bool retval = (iRetVal == 0) ? false : true;
	    return retval;
	}

	/// <summary>
	/// SaveRelatedItem takes an index and a directory and returns a bool.
	/// </summary>
	public bool SaveRelatedItem(int index, string dirPath) {
	    int iRetVal = CkEmailU_SaveRelatedItemW(m_pObj,index,dirPath);
		bool retval = (iRetVal == 0) ? false : true;
	    return retval;
	}

	/// <summary>
	/// Saves this email to an XML file.
	/// </summary>
	public bool SaveXml(string path) {
	    // SaveXml writes to the given path and returns a bool.
	    int iRetVal = CkEmailU_SaveXmlW(m_pObj,path);
		bool retval = (iRetVal == 0) ? false : true;
	    return retval;
	}

	public bool SetAttachmentCharset(int index, string charset) {
	    // SetAttachmentCharset, SetAttachmentDisposition and SetAttachmentFilename each pass the
	    // index and string unchanged and return a bool.
	    int iRetVal = CkEmailU_SetAttachmentCharsetW(m_pObj,index,charset);
		bool retval = (iRetVal == 0) ? false : true;
	    return retval;
	}

	/// <summary>
	/// Sets the disposition for Nth attachment.
	/// </summary>
	public bool SetAttachmentDisposition(int index, string disposition) {
	    int iRetVal = CkEmailU_SetAttachmentDispositionW(m_pObj,index,disposition);
		bool retval = (iRetVal == 0) ? false : true;
	    return retval;
	}

	public bool SetAttachmentFilename(int index, string filename) {
	    int iRetVal = CkEmailU_SetAttachmentFilenameW(m_pObj,index,filename);
		bool retval = (iRetVal == 0) ? false : true;
	    return retval;
	}

	/// <summary>
	/// Builds the email message body from binary data and sets the Content-Type, Content-Disposition, and filename. 
	/// </summary>
	public bool SetBinaryBody(byte[] byteData, string contentType, string disposition, string filename) {
	    // SetBinaryBody carries byteData across in a temporary handle. The three strings travel as
	    // marshaled arguments, and the buffer and handle are released after the call.
	    IntPtr byteData0 = newCkByteData();
	    IntPtr buf0 = ckFromBytes(byteData, byteData0);
	    int iRetVal = CkEmailU_SetBinaryBodyW(m_pObj,byteData0,contentType,disposition,filename);
	    if (buf0 != IntPtr.Zero) {
		    Marshal.FreeHGlobal(buf0);
	    }
	    disposeCkByteData(byteData0);
		bool retval = (iRetVal == 0) ? false : true;
	    return retval;
	}

	public bool SetDecryptCert(Chilkat.Cert cert) {
	    // SetDecryptCert passes the certificate handle, with null sent as zero.
	    int iRetVal = CkEmailU_SetDecryptCertW(m_pObj,(cert == null) ? System.IntPtr.Zero : cert.getImpl());
		bool retval = (iRetVal == 0) ? false : true;
	    return retval;
	}

	/// <summary>
	/// Specifies a certificate and private key to be used to decrypt a received email.
	/// </summary>
	public bool SetDecryptCert2(Chilkat.Cert cert, Chilkat.PrivateKey key) {
	    // Each of cert and key is mapped separately, so either may go to the native side as
	    // IntPtr.Zero while the other is a real handle.
	    int iRetVal = CkEmailU_SetDecryptCert2W(m_pObj,(cert == null) ? System.IntPtr.Zero : cert.getImpl(),(key == null) ? System.IntPtr.Zero : key.getImpl());
		bool retval = (iRetVal == 0) ? false : true;
	    return retval;
	}

	public bool SetDt(Chilkat.CkDateTime dt) {
	    // SetDt passes the CkDateTime handle, with null sent as zero, and returns a bool.
	    int iRetVal = CkEmailU_SetDtW(m_pObj,(dt == null) ? System.IntPtr.Zero : dt.getImpl());
		bool retval = (iRetVal == 0) ? false : true;
	    return retval;
	}

	/// <summary>
	/// Creates an email body from an EDIFACT message.
	/// </summary>
	public void SetEdifactBody(string message, string name, string filename, string charset) {
	    // SetEdifactBody is a void call taking four strings.
	    CkEmailU_SetEdifactBodyW(m_pObj,message,name,filename,charset);
	}

	public bool SetEncryptCert(Chilkat.Cert cert) {
	    // SetEncryptCert passes the certificate handle. AddEncryptCert and ClearEncryptCerts work
	    // with the same natively held list.
	    int iRetVal = CkEmailU_SetEncryptCertW(m_pObj,(cert == null) ? System.IntPtr.Zero : cert.getImpl());
		bool retval = (iRetVal == 0) ? false : true;
	    return retval;
	}

	/// <summary>
	/// Assembles the email message from a MIME binary object.
	/// </summary>
	public bool SetFromMimeBd(Chilkat.BinData bindat) {
	    // SetFromMimeBd reads the MIME from the caller's BinData by handle.
	    int iRetVal = CkEmailU_SetFromMimeBdW(m_pObj,(bindat == null) ? System.IntPtr.Zero : bindat.getImpl());
		bool retval = (iRetVal == 0) ? false : true;
	    return retval;
	}

	/// <summary>
	/// Loads the email object with the MIME represented by mimeBytes.
	/// </summary>
	public bool SetFromMimeBytes(byte[] mimeBytes) {
	    // SetFromMimeBytes uses the full byte-data sequence: create, fill, call, free the buffer,
	    // dispose the handle.
	    IntPtr byteData0 = newCkByteData();
	    IntPtr buf0 = ckFromBytes(mimeBytes, byteData0);
	    int iRetVal = CkEmailU_SetFromMimeBytesW(m_pObj,byteData0);
	    if (buf0 != IntPtr.Zero) {
		    Marshal.FreeHGlobal(buf0);
	    }
	    disposeCkByteData(byteData0);
		bool retval = (iRetVal == 0) ? false : true;
	    return retval;
	}

	/// <summary>
	/// Loads the email object with the MIME represented by mimeBytes, which are in the given charset.
	/// </summary>
	public bool SetFromMimeBytes2(byte[] mimeBytes, string charset) {
	    // SetFromMimeBytes2 follows the same sequence as SetFromMimeBytes and also passes the
	    // charset.
	    IntPtr byteData0 = newCkByteData();
	    IntPtr buf0 = ckFromBytes(mimeBytes, byteData0);
	    int iRetVal = CkEmailU_SetFromMimeBytes2W(m_pObj,byteData0,charset);
	    if (buf0 != IntPtr.Zero) {
		    Marshal.FreeHGlobal(buf0);
	    }
	    disposeCkByteData(byteData0);
		bool retval = (iRetVal == 0) ? false : true;
	    return retval;
	}

	public bool SetFromMimeSb(Chilkat.StringBuilder sb) {
	    // SetFromMimeSb reads the MIME from the caller's StringBuilder handle.
	    int iRetVal = CkEmailU_SetFromMimeSbW(m_pObj,(sb == null) ? System.IntPtr.Zero : sb.getImpl());
		bool retval = (iRetVal == 0) ? false : true;
	    return retval;
	}

	/// <summary>
	/// Assembles the email message from MIME text.
	/// </summary>
	public bool SetFromMimeText(string mimeText) {
	    // SetFromMimeText passes the MIME as a UTF-16 managed string.
	    int iRetVal = CkEmailU_SetFromMimeTextW(m_pObj,mimeText);
		bool retval = (iRetVal == 0) ? false : true;
	    return retval;
	}

	/// <summary>
	/// Allows the email object to be assembled/loaded from an XML string.
	/// </summary>
	public bool SetFromXmlText(string xmlStr) {
	    // SetFromXmlText and LoadXmlString both accept XML text, each through its own binding.
	    int iRetVal = CkEmailU_SetFromXmlTextW(m_pObj,xmlStr);
		bool retval = (iRetVal == 0) ? false : true;
	    return retval;
	}

	/// <summary>
	/// Sets the HTML body to the specified HTML text.
	/// </summary>
	public void SetHtmlBody(string html) {
	    // SetHtmlBody is void, so a failure cannot be seen from the return value.
	    CkEmailU_SetHtmlBodyW(m_pObj,html);
	}

	public bool SetMbHtmlBody(string charset, byte[] inData) {
	    // SetMbHtmlBody sends the body bytes in a temporary byte-data handle along with the
	    // charset name they are encoded in.
	    IntPtr byteData0 = newCkByteData();
	    IntPtr buf0 = ckFromBytes(inData, byteData0);
	    int iRetVal = CkEmailU_SetMbHtmlBodyW(m_pObj,charset,byteData0);
	    if (buf0 != IntPtr.Zero) {
		    Marshal.FreeHGlobal(buf0);
	    }
	    disposeCkByteData(byteData0);
		bool retval = (iRetVal == 0) ? false : true;
	    return retval;
	}

	public bool SetMbPlainTextBody(string charset, byte[] inData) {
	    // SetMbPlainTextBody follows the same steps as SetMbHtmlBody through its own binding.
	    IntPtr byteData0 = newCkByteData();
	    IntPtr buf0 = ckFromBytes(inData, byteData0);
	    int iRetVal = CkEmailU_SetMbPlainTextBodyW(m_pObj,charset,byteData0);
	    if (buf0 != IntPtr.Zero) {
		    Marshal.FreeHGlobal(buf0);
	    }
	    disposeCkByteData(byteData0);
		bool retval = (iRetVal == 0) ? false : true;
	    return retval;
	}

	public bool SetRelatedFilename(int index, string path) {
	    // SetRelatedFilename passes the index and path unchanged.
	    int iRetVal = CkEmailU_SetRelatedFilenameW(m_pObj,index,path);
		bool retval = (iRetVal == 0) ? false : true;
	    return retval;
	}

	public bool SetReplacePattern(string pattern, string replaceString) {
	    // SetReplacePattern adds to the native list whose size NumReplacePatterns reports.
	    int iRetVal = CkEmailU_SetReplacePatternW(m_pObj,pattern,replaceString);
		bool retval = (iRetVal == 0) ? false : true;
	    return retval;
	}

	public bool SetSigningCert(Chilkat.Cert cert) {
	    // SetSigningCert passes a single certificate handle. SetSigningCert2 also passes a
	    // private-key handle.
	    int iRetVal = CkEmailU_SetSigningCertW(m_pObj,(cert == null) ? System.IntPtr.Zero : cert.getImpl());
		bool retval = (iRetVal == 0) ? false : true;
	    return retval;
	}

	public bool SetSigningCert2(Chilkat.Cert cert, Chilkat.PrivateKey key) {
	    // cert and key are mapped to handles independently, with a null for either sent as
	    // IntPtr.Zero.
	    int iRetVal = CkEmailU_SetSigningCert2W(m_pObj,(cert == null) ? System.IntPtr.Zero : cert.getImpl(),(key == null) ? System.IntPtr.Zero : key.getImpl());
		bool retval = (iRetVal == 0) ? false : true;
	    return retval;
	}

	/// <summary>
	/// Sets the plain text body to the specified text with the given Content-Type.
	/// </summary>
	public void SetTextBody(string bodyText, string contentType) {
	    // SetTextBody is void and passes the text and contentType unchanged.
	    CkEmailU_SetTextBodyW(m_pObj,bodyText,contentType);
	}

	/// <summary>
	/// Compares the UIDLs of this email and e and returns true if equal.
	/// </summary>
	public bool UidlEquals(Chilkat.Email e) {
	    // Passes the other email's handle from getImpl. If e was already disposed, that handle is
	    // IntPtr.Zero, the same as passing null.
	    int iRetVal = CkEmailU_UidlEqualsW(m_pObj,(e == null) ? System.IntPtr.Zero : e.getImpl());
		bool retval = (iRetVal == 0) ? false : true;
	    return retval;
	}

	public bool UnpackHtml(string unpackDir, string htmlFilename, string partsSubdir) {
	    // UnpackHtml passes three strings. UnpackUseRelPaths and OverwriteExisting are the related
	    // properties held natively.
	    int iRetVal = CkEmailU_UnpackHtmlW(m_pObj,unpackDir,htmlFilename,partsSubdir);
		bool retval = (iRetVal == 0) ? false : true;
	    return retval;
	}

	public void UnSpamify() {
	    // UnSpamify is a void forward.
	    CkEmailU_UnSpamifyW(m_pObj);
	}

	/// <summary>
	/// Unzips email attachments that contain zip archives.
	/// </summary>
	public bool UnzipAttachments() {
	    // UnzipAttachments returns the native status as a bool.
	    int iRetVal = CkEmailU_UnzipAttachmentsW(m_pObj);
		bool retval = (iRetVal == 0) ? false : true;
	    return retval;
	}

	/// <summary>
	/// Uses the certificates held in the given certificate vault.
	/// </summary>
	public bool UseCertVault(Chilkat.XmlCertVault vault) {
	    // UseCertVault passes the vault's handle, with null sent as zero. The vault stays owned by
	    // the caller.
	    int iRetVal = CkEmailU_UseCertVaultW(m_pObj,(vault == null) ? System.IntPtr.Zero : vault.getImpl());
		bool retval = (iRetVal == 0) ? false : true;
	    return retval;
	}

	public bool ZipAttachments(string zipFilename) {
	    // ZipAttachments passes the zip filename and returns a bool.
	    int iRetVal = CkEmailU_ZipAttachmentsW(m_pObj,zipFilename);
		bool retval = (iRetVal == 0) ? false : true;
	    return retval;
	}

	
}
}
#pragma warning restore 1591
