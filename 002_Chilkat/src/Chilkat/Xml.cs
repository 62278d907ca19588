using System;
using System.Text;
using System.Runtime.InteropServices;

namespace Chilkat {
	/// <summary>
	/// This is an Xml document object.  The Xml object has many properties and methods.
	/// </summary>
	public class Xml : CkObject {
		private bool m_needDisposal;
		private IntPtr m_pObj;

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkXmlU_CreateW();
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkXmlU_DisposeW(IntPtr handle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmlU_getCdataW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkXmlU_putCdataW(IntPtr objHandle, int newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkXmlU_contentW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkXmlU_putContentW(IntPtr objHandle, string newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmlU_getContentIntW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkXmlU_putContentIntW(IntPtr objHandle, int newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkXmlU_debugLogFilePathW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkXmlU_putDebugLogFilePathW(IntPtr objHandle, string newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkXmlU_docTypeW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkXmlU_putDocTypeW(IntPtr objHandle, string newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmlU_getEmitBomW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkXmlU_putEmitBomW(IntPtr objHandle, int newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmlU_getEmitCompactW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkXmlU_putEmitCompactW(IntPtr objHandle, int newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmlU_getEmitXmlDeclW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkXmlU_putEmitXmlDeclW(IntPtr objHandle, int newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkXmlU_encodingW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkXmlU_putEncodingW(IntPtr objHandle, string newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmlU_getIW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkXmlU_putIW(IntPtr objHandle, int newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmlU_getIsBase64W(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmlU_getJW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkXmlU_putJW(IntPtr objHandle, int newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmlU_getKW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkXmlU_putKW(IntPtr objHandle, int newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkXmlU_lastErrorHtmlW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkXmlU_lastErrorTextW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkXmlU_lastErrorXmlW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmlU_getLastMethodSuccessW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkXmlU_putLastMethodSuccessW(IntPtr objHandle, int newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmlU_getNumAttributesW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmlU_getNumChildrenW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmlU_getSortCaseInsensitiveW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkXmlU_putSortCaseInsensitiveW(IntPtr objHandle, int newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmlU_getStandaloneW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkXmlU_putStandaloneW(IntPtr objHandle, int newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkXmlU_tagW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkXmlU_putTagW(IntPtr objHandle, string newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkXmlU_tagNsPrefixW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkXmlU_putTagNsPrefixW(IntPtr objHandle, string newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkXmlU_tagPathW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkXmlU_tagUnprefixedW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkXmlU_putTagUnprefixedW(IntPtr objHandle, string newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmlU_getTreeIdW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmlU_getVerboseLoggingW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkXmlU_putVerboseLoggingW(IntPtr objHandle, int newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkXmlU_versionW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkXmlU_accumulateTagContentW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string tag, [MarshalAs(UnmanagedType.LPWStr)] string skipTags);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmlU_AddAttributeW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string name, [MarshalAs(UnmanagedType.LPWStr)] string value);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmlU_AddAttributeIntW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string name, int value);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmlU_AddChildTreeW(IntPtr objHandle, IntPtr tree);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkXmlU_AddOrUpdateAttributeW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string name, [MarshalAs(UnmanagedType.LPWStr)] string value);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkXmlU_AddOrUpdateAttributeIW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string name, int value);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkXmlU_AddStyleSheetW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string styleSheet);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkXmlU_AddToAttributeW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string name, int amount);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkXmlU_AddToChildContentW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string tag, int amount);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkXmlU_AddToContentW(IntPtr objHandle, int amount);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmlU_AppendToContentW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string str);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmlU_BEncodeContentW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string charset, IntPtr inData);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmlU_ChildContentMatchesW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string tagPath, [MarshalAs(UnmanagedType.LPWStr)] string pattern, int caseSensitive);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkXmlU_chilkatPathW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string pathCmd);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkXmlU_ClearW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmlU_ContentMatchesW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string pattern, int caseSensitive);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkXmlU_CopyW(IntPtr objHandle, IntPtr node);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkXmlU_CopyRefW(IntPtr objHandle, IntPtr copyFromNode);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmlU_DecodeContentW(IntPtr objHandle, IntPtr pRetVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkXmlU_decodeEntitiesW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string str);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmlU_DecryptContentW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string password);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmlU_EncryptContentW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string password);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkXmlU_ExtractChildByIndexW(IntPtr objHandle, int index);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkXmlU_ExtractChildByNameW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string tagPath, [MarshalAs(UnmanagedType.LPWStr)] string attrName, [MarshalAs(UnmanagedType.LPWStr)] string attrValue);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkXmlU_FindChildW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string tagPath);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmlU_FindChild2W(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string tagPath);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkXmlU_FindNextRecordW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string tagPath, [MarshalAs(UnmanagedType.LPWStr)] string contentPattern);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkXmlU_FindOrAddNewChildW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string tagPath);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkXmlU_FirstChildW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmlU_FirstChild2W(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkXmlU_getAttributeNameW(IntPtr objHandle, int index);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkXmlU_getAttributeValueW(IntPtr objHandle, int index);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmlU_GetAttributeValueIntW(IntPtr objHandle, int index);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkXmlU_getAttrValueW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string name);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmlU_GetAttrValueIntW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string name);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmlU_GetBinaryContentW(IntPtr objHandle, int unzipFlag, int decryptFlag, [MarshalAs(UnmanagedType.LPWStr)] string password, IntPtr pRetVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkXmlU_GetChildW(IntPtr objHandle, int index);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmlU_GetChild2W(IntPtr objHandle, int index);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkXmlU_getChildAttrValueW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string tagPath, [MarshalAs(UnmanagedType.LPWStr)] string attrName);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmlU_GetChildBoolValueW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string tagPath);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkXmlU_getChildContentW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string tagPath);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkXmlU_getChildContentByIndexW(IntPtr objHandle, int index);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmlU_GetChildContentSbW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string tagPath, IntPtr sb);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkXmlU_GetChildExactW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string tag, [MarshalAs(UnmanagedType.LPWStr)] string content);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmlU_GetChildIntValueW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string tagPath);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkXmlU_getChildTagW(IntPtr objHandle, int index);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkXmlU_getChildTagByIndexW(IntPtr objHandle, int index);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkXmlU_GetChildWithAttrW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string tagPath, [MarshalAs(UnmanagedType.LPWStr)] string attrName, [MarshalAs(UnmanagedType.LPWStr)] string attrValue);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkXmlU_GetChildWithContentW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string content);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkXmlU_GetChildWithTagW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string tagPath);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkXmlU_GetNthChildWithTagW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string tag, int n);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmlU_GetNthChildWithTag2W(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string tag, int n);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkXmlU_GetParentW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmlU_GetParent2W(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkXmlU_GetRootW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkXmlU_GetRoot2W(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkXmlU_GetSelfW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkXmlU_getXmlW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmlU_GetXmlBdW(IntPtr objHandle, IntPtr bd);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmlU_GetXmlSbW(IntPtr objHandle, IntPtr sb);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmlU_HasAttributeW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string name);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmlU_HasAttrWithValueW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string name, [MarshalAs(UnmanagedType.LPWStr)] string value);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmlU_HasChildWithContentW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string content);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmlU_HasChildWithTagW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string tagPath);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmlU_HasChildWithTagAndContentW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string tagPath, [MarshalAs(UnmanagedType.LPWStr)] string content);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkXmlU_InsertChildTreeAfterW(IntPtr objHandle, int index, IntPtr tree);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkXmlU_InsertChildTreeBeforeW(IntPtr objHandle, int index, IntPtr tree);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkXmlU_LastChildW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmlU_LastChild2W(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmlU_LoadBdW(IntPtr objHandle, IntPtr bd, int autoTrim);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmlU_LoadSbW(IntPtr objHandle, IntPtr sb, int autoTrim);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmlU_LoadXmlW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string xmlData);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmlU_LoadXml2W(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string xmlData, int autoTrim);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmlU_LoadXmlFileW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string fileName);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmlU_LoadXmlFile2W(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string fileName, int autoTrim);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkXmlU_NewChildW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string tagPath, [MarshalAs(UnmanagedType.LPWStr)] string content);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkXmlU_NewChild2W(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string tagPath, [MarshalAs(UnmanagedType.LPWStr)] string content);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkXmlU_NewChildAfterW(IntPtr objHandle, int index, [MarshalAs(UnmanagedType.LPWStr)] string tag, [MarshalAs(UnmanagedType.LPWStr)] string content);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkXmlU_NewChildBeforeW(IntPtr objHandle, int index, [MarshalAs(UnmanagedType.LPWStr)] string tag, [MarshalAs(UnmanagedType.LPWStr)] string content);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkXmlU_NewChildInt2W(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string tagPath, int value);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmlU_NextInTraversal2W(IntPtr objHandle, IntPtr sbState);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkXmlU_NextSiblingW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmlU_NextSibling2W(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmlU_NumChildrenAtW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string tagPath);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmlU_NumChildrenHavingTagW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string tag);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkXmlU_PreviousSiblingW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmlU_PreviousSibling2W(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmlU_PruneAttributeW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string attrName);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmlU_PruneTagW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string tag);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmlU_QEncodeContentW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string charset, IntPtr inData);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmlU_RemoveAllAttributesW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkXmlU_RemoveAllChildrenW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmlU_RemoveAttributeW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string name);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkXmlU_RemoveChildW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string tagPath);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkXmlU_RemoveChildByIndexW(IntPtr objHandle, int index);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkXmlU_RemoveChildWithContentW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string content);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkXmlU_RemoveFromTreeW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmlU_RemoveStyleSheetW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string attrName, [MarshalAs(UnmanagedType.LPWStr)] string attrValue);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmlU_SaveBinaryContentW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string filename, int unzipFlag, int decryptFlag, [MarshalAs(UnmanagedType.LPWStr)] string password);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmlU_SaveLastErrorW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string path);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmlU_SaveXmlW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string fileName);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkXmlU_ScrubW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string directives);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkXmlU_SearchAllForContentW(IntPtr objHandle, IntPtr afterPtr, [MarshalAs(UnmanagedType.LPWStr)] string contentPattern);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmlU_SearchAllForContent2W(IntPtr objHandle, IntPtr afterPtr, [MarshalAs(UnmanagedType.LPWStr)] string contentPattern);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkXmlU_SearchForAttributeW(IntPtr objHandle, IntPtr afterPtr, [MarshalAs(UnmanagedType.LPWStr)] string tag, [MarshalAs(UnmanagedType.LPWStr)] string attr, [MarshalAs(UnmanagedType.LPWStr)] string valuePattern);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmlU_SearchForAttribute2W(IntPtr objHandle, IntPtr afterPtr, [MarshalAs(UnmanagedType.LPWStr)] string tag, [MarshalAs(UnmanagedType.LPWStr)] string attr, [MarshalAs(UnmanagedType.LPWStr)] string valuePattern);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkXmlU_SearchForContentW(IntPtr objHandle, IntPtr afterPtr, [MarshalAs(UnmanagedType.LPWStr)] string tag, [MarshalAs(UnmanagedType.LPWStr)] string contentPattern);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmlU_SearchForContent2W(IntPtr objHandle, IntPtr afterPtr, [MarshalAs(UnmanagedType.LPWStr)] string tag, [MarshalAs(UnmanagedType.LPWStr)] string contentPattern);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkXmlU_SearchForTagW(IntPtr objHandle, IntPtr afterPtr, [MarshalAs(UnmanagedType.LPWStr)] string tag);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmlU_SearchForTag2W(IntPtr objHandle, IntPtr afterPtr, [MarshalAs(UnmanagedType.LPWStr)] string tag);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmlU_SetBinaryContentW(IntPtr objHandle, IntPtr inData, int zipFlag, int encryptFlag, [MarshalAs(UnmanagedType.LPWStr)] string password);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmlU_SetBinaryContentFromFileW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string filename, int zipFlag, int encryptFlag, [MarshalAs(UnmanagedType.LPWStr)] string password);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkXmlU_SortByAttributeW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string attrName, int ascending);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkXmlU_SortByAttributeIntW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string attrName, int ascending);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkXmlU_SortByContentW(IntPtr objHandle, int ascending);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkXmlU_SortByTagW(IntPtr objHandle, int ascending);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkXmlU_SortRecordsByAttributeW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string sortTag, [MarshalAs(UnmanagedType.LPWStr)] string attrName, int ascending);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkXmlU_SortRecordsByContentW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string sortTag, int ascending);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkXmlU_SortRecordsByContentIntW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string sortTag, int ascending);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmlU_SwapNodeW(IntPtr objHandle, IntPtr node);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmlU_SwapTreeW(IntPtr objHandle, IntPtr tree);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkXmlU_tagContentW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string tagName);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmlU_TagEqualsW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string tag);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmlU_TagIndexW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string tagPath);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmlU_TagNsEqualsW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string ns);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmlU_TagUnpEqualsW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string unprefixedTag);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmlU_UnzipContentW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmlU_UnzipTreeW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmlU_UpdateAtW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string tagPath, int autoCreate, [MarshalAs(UnmanagedType.LPWStr)] string value);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmlU_UpdateAttrAtW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string tagPath, int autoCreate, [MarshalAs(UnmanagedType.LPWStr)] string attrName, [MarshalAs(UnmanagedType.LPWStr)] string attrValue);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmlU_UpdateAttributeW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string attrName, [MarshalAs(UnmanagedType.LPWStr)] string attrValue);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmlU_UpdateAttributeIntW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string attrName, int value);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkXmlU_UpdateChildContentW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string tagPath, [MarshalAs(UnmanagedType.LPWStr)] string value);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkXmlU_UpdateChildContentIntW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string tagPath, int value);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmlU_ZipContentW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkXmlU_ZipTreeW(IntPtr objHandle);
		
		/// <summary>
		/// Creates an instance of the Xml object
		/// </summary>
		public Xml()
		{
			// The native object is created eagerly, and this wrapper is responsible for releasing
			// it.
			m_pObj = CkXmlU_CreateW();
			m_needDisposal = true;
		}

		/// <summary>
		/// Wraps an existing native Xml object.
		/// </summary>
		public Xml(IntPtr p)
		{
			m_pObj = p;
			// Ownership is unconditional here. A handle passed in will be released when this
			// wrapper goes away.
			m_needDisposal = true;
		}

		/// <summary>
		/// Indicates that the character data should be wrapped in a CDATA section when it is written or saved as XML.
		/// </summary>
		public bool Cdata {
			// Native booleans are ints, and any nonzero value reads as true. Setters send exactly
			// 1 or 0.
			get { return (CkXmlU_getCdataW(m_pObj) != 0); }
			set { CkXmlU_putCdataW(m_pObj,value ? 1 : 0); }
		}


		/// <summary>
		/// The text content, if any, of the element/node.
		/// </summary>
		public string Content {
			// ckFromUni converts the native wide-string pointer into a managed string. The same
			// pattern is used by every string getter in this class.
			get { return ckFromUni(CkXmlU_contentW(m_pObj)); }
			set { CkXmlU_putContentW(m_pObj,value); }
		}


		/// <summary>
		/// The content of the element/node converted to an integer.
		/// </summary>
		public int ContentInt {
			get { return CkXmlU_getContentIntW(m_pObj); }
			set { CkXmlU_putContentIntW(m_pObj,value); }
		}


		/// <summary>
		/// The path of a file that receives debug log output.
		/// </summary>
		public string DebugLogFilePath {
			get { return ckFromUni(CkXmlU_debugLogFilePathW(m_pObj)); }
			set { CkXmlU_putDebugLogFilePathW(m_pObj,value); }
		}


		/// <summary>
		/// The DOCTYPE of the XML document.
		/// </summary>
		public string DocType {
			get { return ckFromUni(CkXmlU_docTypeW(m_pObj)); }
			set { CkXmlU_putDocTypeW(m_pObj,value); }
		}


		/// <summary>
		/// If true, a BOM is emitted at the beginning of the XML output.
		/// </summary>
		public bool EmitBom {
			get { return (CkXmlU_getEmitBomW(m_pObj) != 0); }
			set { CkXmlU_putEmitBomW(m_pObj,value ? 1 : 0); }
		}


		/// <summary>
		/// When true, white space and indentation are suppressed when the XML is generated.
		/// </summary>
		public bool EmitCompact {
			get { return (CkXmlU_getEmitCompactW(m_pObj) != 0); }
			set { CkXmlU_putEmitCompactW(m_pObj,value ? 1 : 0); }
		}


		/// <summary>
		/// Indicates whether the XML declaration is emitted in the XML output.
		/// </summary>
		public bool EmitXmlDecl {
			get { return (CkXmlU_getEmitXmlDeclW(m_pObj) != 0); }
			set { CkXmlU_putEmitXmlDeclW(m_pObj,value ? 1 : 0); }
		}


		/// <summary>
		/// The character encoding of the XML document.
		/// </summary>
		public string Encoding {
			get { return ckFromUni(CkXmlU_encodingW(m_pObj)); }
			set { CkXmlU_putEncodingW(m_pObj,value); }
		}

		public int I {
			get { return CkXmlU_getIW(m_pObj); }
			set { CkXmlU_putIW(m_pObj,value); }
		}


		/// <summary>
		/// True if the current XML content is base64 encoded.
		/// </summary>
		public bool IsBase64 {
			get { return (CkXmlU_getIsBase64W(m_pObj) != 0); }
		}

		public int J {
			get { return CkXmlU_getJW(m_pObj); }
			set { CkXmlU_putJW(m_pObj,value); }
		}

		public int K {
			get { return CkXmlU_getKW(m_pObj); }
			set { CkXmlU_putKW(m_pObj,value); }
		}


		/// <summary>
		/// The HTML representation of the last error.
		/// </summary>
		public string LastErrorHtml {
			get { return ckFromUni(CkXmlU_lastErrorHtmlW(m_pObj)); }
		}


		/// <summary>
		/// The plain-text representation of the last error.
		/// </summary>
		public string LastErrorText {
			get { return ckFromUni(CkXmlU_lastErrorTextW(m_pObj)); }
		}


		/// <summary>
		/// The XML for the last error that occurred.
		/// </summary>
		public string LastErrorXml {
			get { return ckFromUni(CkXmlU_lastErrorXmlW(m_pObj)); }
		}


		/// <summary>
		/// True if the last method called succeeded, otherwise false.
		/// </summary>
		public bool LastMethodSuccess {
			// This is settable, so callers can reset it before a call whose own return value does
			// not report failure, such as DecodeContent.
			get { return (CkXmlU_getLastMethodSuccessW(m_pObj) != 0); }
			set { CkXmlU_putLastMethodSuccessW(m_pObj,value ? 1 : 0); }
		}


		/// <summary>
		/// The number of attributes.
		/// </summary>
		public int NumAttributes {
			get { return CkXmlU_getNumAttributesW(m_pObj); }
		}


		/// <summary>
		/// The number of child nodes/elements.
		/// </summary>
		public int NumChildren {
			get { return CkXmlU_getNumChildrenW(m_pObj); }
		}


		/// <summary>
		/// If true, causes sorting to be case insensitive.
		/// </summary>
		public bool SortCaseInsensitive {
			get { return (CkXmlU_getSortCaseInsensitiveW(m_pObj) != 0); }
			set { CkXmlU_putSortCaseInsensitiveW(m_pObj,value ? 1 : 0); }
		}


		/// <summary>
		/// Controls the standalone indicator of the XML declaration.
		/// </summary>
		public bool Standalone {
			get { return (CkXmlU_getStandaloneW(m_pObj) != 0); }
			set { CkXmlU_putStandaloneW(m_pObj,value ? 1 : 0); }
		}


		/// <summary>
		/// The tag or element name of the current node, including the namespace prefix if any.
		/// </summary>
		public string Tag {
			get { return ckFromUni(CkXmlU_tagW(m_pObj)); }
			set { CkXmlU_putTagW(m_pObj,value); }
		}


		/// <summary>
		/// Provides the namespace prefix.
		/// </summary>
		public string TagNsPrefix {
			get { return ckFromUni(CkXmlU_tagNsPrefixW(m_pObj)); }
			set { CkXmlU_putTagNsPrefixW(m_pObj,value); }
		}


		/// <summary>
		/// The tag path of the current node in the tree.
		/// </summary>
		public string TagPath {
			get { return ckFromUni(CkXmlU_tagPathW(m_pObj)); }
		}


		/// <summary>
		/// The tag without the namespace prefix.
		/// </summary>
		public string TagUnprefixed {
			get { return ckFromUni(CkXmlU_tagUnprefixedW(m_pObj)); }
			set { CkXmlU_putTagUnprefixedW(m_pObj,value); }
		}


		/// <summary>
		/// Contains the id of the tree this node belongs to.
		/// </summary>
		public int TreeId {
			get { return CkXmlU_getTreeIdW(m_pObj); }
		}


		/// <summary>
		/// If true, more detailed information is logged to the LastErrorText property.
		/// </summary>
		public bool VerboseLogging {
			get { return (CkXmlU_getVerboseLoggingW(m_pObj) != 0); }
			set { CkXmlU_putVerboseLoggingW(m_pObj,value ? 1 : 0); }
		}


		/// <summary>
		/// Version of the component/library.
		/// </summary>
		public string Version {
			get { return ckFromUni(CkXmlU_versionW(m_pObj)); }
		}

 
		/// <summary>
		/// Internal object pointer.
		/// </summary>
		public IntPtr getImpl()
		{
			return m_pObj;
		}

 

		/// <summary>
		/// Releases the native handle at most once. The pointer is copied and the field zeroed
		/// before the native dispose call, and the flag is then cleared, so a second call (for
		/// example Dispose followed by the finalizer) does nothing. After this runs, every member
		/// passes IntPtr.Zero to the native side.
		/// </summary>
		protected override void disposeUnmanaged() 
		{
			if (m_needDisposal)
			{
				// The handle is detached into a local first. That way m_pObj never holds a pointer
				// that has already been freed, even while the native dispose call is running.
				IntPtr tmp = m_pObj;
				m_pObj = IntPtr.Zero;
				CkXmlU_DisposeW(tmp);
				m_needDisposal = false;
			}
		}


		/// <summary>
		/// The finalizer covers wrappers that were never disposed explicitly. Because
		/// disposeUnmanaged checks m_needDisposal, disposing early and then being finalized is
		/// harmless.
		/// </summary>
		~Xml()
		{
			disposeUnmanaged();			
		}



		/// <summary>
		/// Returns the consecutive text content of nested tags as if it were the text within a single element/tag. The skipTags parameter allows you to skip over tags (such as subscript, superscript, etc.).
		/// </summary>
		/// <param name="tag">The tag to accumulate.</param>
		/// <param name="skipTags">A comma separated lists of tags to allow skipping.</param>
		/// <returns>The requested accumulated tag content</returns>
		public string AccumulateTagContent(string tag, string skipTags)
		{
			IntPtr ptr = CkXmlU_accumulateTagContentW(m_pObj,tag,skipTags);
			return ckFromUni(ptr);
		}


		/// <summary>
		/// Use this method to add a new attribute.  If an attribute already exists with the same name, a second attribute is appended rather than updating the value of the existing attribute. To update the value of an existing attribute, use the UpdateAttribute method.
		/// </summary>
		/// <param name="name">The attribute name.</param>
		/// <param name="value">The attribute value.</param>
		/// <returns>true for success, false for failure.</returns>
		public bool AddAttribute(string name, string value)
		{
			// A duplicate name adds a second attribute instead of replacing the first. Use
			// UpdateAttribute or AddOrUpdateAttribute to avoid duplicates.
			int retval = CkXmlU_AddAttributeW(m_pObj,name,value);
			return (retval != 0);
		}


		/// <summary>
		/// Same as AddAttribute, but the value is an integer.
		/// </summary>
		/// <param name="name">The attribute name.</param>
		/// <param name="value">The attribute value.</param>
		/// <returns>true for success, false for failure.</returns>
		public bool AddAttributeInt(string name, int value)
		{
			int retval = CkXmlU_AddAttributeIntW(m_pObj,name,value);
			return (retval != 0);
		}


		/// <summary>
		/// Adds a separate tree as a child node.
		/// </summary>
		/// <param name="tree">The tree to be added.</param>
		/// <returns>true for success, false for failure.</returns>
		public bool AddChildTree(Xml tree)
		{
			// A null tree is passed to the native call as IntPtr.Zero instead of throwing here.
			// How a zero pointer is handled is left to the native side, and the result is reported
			// through the return value.
			IntPtr inptr0 = (tree == null) ? IntPtr.Zero : tree.getImpl();

			int retval = CkXmlU_AddChildTreeW(m_pObj,inptr0);
			return (retval != 0);
		}


		/// <summary>
		/// If the attribute already exists, the value is updated. Otherwise, the attribute is added.
		/// </summary>
		/// <param name="name">The attribute name.</param>
		/// <param name="value">The attribute value.</param>
		public void AddOrUpdateAttribute(string name, string value)
		{
			CkXmlU_AddOrUpdateAttributeW(m_pObj,name,value);
		}


		/// <summary>
		/// Same as AddOrUpdateAttribute, but the value is an integer.
		/// </summary>
		/// <param name="name">The attribute name.</param>
		/// <param name="value">The attribute value.</param>
		public void AddOrUpdateAttributeI(string name, int value)
		{
			CkXmlU_AddOrUpdateAttributeIW(m_pObj,name,value);
		}


		/// <summary>
		/// Adds a style sheet XML processing instruction.
		/// </summary>
		/// <param name="styleSheet">The style sheet, including the XML processing instruction.</param>
		public void AddStyleSheet(string styleSheet)
		{
			CkXmlU_AddStyleSheetW(m_pObj,styleSheet);
		}


		/// <summary>
		/// Adds an amount to an integer attribute.
		/// </summary>
		/// <param name="name">The attribute name.</param>
		/// <param name="amount">The amount to add.</param>
		public void AddToAttribute(string name, int amount)
		{
			CkXmlU_AddToAttributeW(m_pObj,name,amount);
		}


		/// <summary>
		/// Adds an amount to an integer content within the child node having the specified tag path.
		/// </summary>
		/// <param name="tag">The integer content within this child node will be updated.</param>
		/// <param name="amount">The amount to add.</param>
		public void AddToChildContent(string tag, int amount)
		{
			CkXmlU_AddToChildContentW(m_pObj,tag,amount);
		}


		/// <summary>
		/// Treats the content of the node as an integer, adds an amount, and then sets the content back to the added value.
		/// </summary>
		/// <param name="amount">The amount to add to the integer content</param>
		public void AddToContent(int amount)
		{
			CkXmlU_AddToContentW(m_pObj,amount);
		}


		/// <summary>
		/// Appends content.  The purpose of this method is to append in an efficient manner, for example when accumulating a large amount of content such as Base64 data.
		/// </summary>
		/// <param name="str">The content to be appended.</param>
		/// <returns>true for success, false for failure.</returns>
		public bool AppendToContent(string str)
		{
			int retval = CkXmlU_AppendToContentW(m_pObj,str);
			return (retval != 0);
		}


		/// <summary>
		/// Applies Base64 encoding to the text content of the current node.
		/// </summary>
		/// <param name="charset">The charset of the binary data, such as "windows-1251", "shift_jis", "iso-8859-1", etc.</param>
		/// <param name="inData">The binary data.</param>
		/// <returns>true for success, false for failure.</returns>
		public bool BEncodeContent(string charset, byte[] inData)
		{
			// The order matters. A native byte container is created, the managed bytes are copied
			// into it, the native call runs, and then the unmanaged copy and the container are
			// freed. Both frees happen after the call because the native side reads the data
			// during it.
			IntPtr ckInData = newCkByteData();
			IntPtr ptrInData = ckFromBytes(inData, ckInData);
			int retval = CkXmlU_BEncodeContentW(m_pObj,charset,ckInData);
			// ckFromBytes may return IntPtr.Zero, meaning there is no separate unmanaged buffer to
			// free. FreeHGlobal is skipped in that case.
			if (ptrInData != IntPtr.Zero) Marshal.FreeHGlobal(ptrInData);
			// The container is disposed whether or not the native call succeeded. retval is read
			// only afterwards.
			disposeCkByteData(ckInData);
			return (retval != 0);
		}


		/// <summary>
		/// This method tests the current node/element or any child node with the tag (indicated by tagPath) to see if the text content matches the pattern.  The wildcards '*' and '?' may be applied to the pattern.
		/// </summary>
		/// <param name="tagPath">The tag path.</param>
		/// <param name="pattern">The pattern to apply.</param>
		/// <param name="caseSensitive">Indicates if the comparison is case sensitive.</param>
		/// <returns>true if a match is found, otherwise false.</returns>
		public bool ChildContentMatches(string tagPath, string pattern, bool caseSensitive)
		{
			// caseSensitive is sent as 1 or 0. The native side applies the '*' and '?' wildcards.
			int retval = CkXmlU_ChildContentMatchesW(m_pObj,tagPath,pattern,(caseSensitive) ? 1 : 0);
			return (retval != 0);
		}


		/// <summary>
		/// Evaluates a Chilkat XML Path expression and performs an action.
		/// </summary>
		/// <param name="pathCmd">A command containing a Chilkat path expression and the action to be performed.</param>
		/// <returns>the result of evaluating the Chilkat path expression.</returns>
		public string ChilkatPath(string pathCmd)
		{
			IntPtr ptr = CkXmlU_chilkatPathW(m_pObj,pathCmd);
			return ckFromUni(ptr);
		}


		/// <summary>
		/// Clears the node's content, removes all attributes, and removes all the child nodes.
		/// </summary>
		public void Clear()
		{
			CkXmlU_ClearW(m_pObj);
		}


		/// <summary>
		/// Returns true if the content of the current node/element matches the pattern. The wildcards '*' and '?' may be applied to the pattern.  For example, the pattern may be "*fishball" to indicate that the content must end in "fishball".
		/// </summary>
		/// <param name="pattern">The pattern to be applied</param>
		/// <param name="caseSensitive">Indicates if the comparison is case sensitive.</param>
		/// <returns>true if the content matches, otherwise false.</returns>
		public bool ContentMatches(string pattern, bool caseSensitive)
		{
			int retval = CkXmlU_ContentMatchesW(m_pObj,pattern,(caseSensitive) ? 1 : 0);
			return (retval != 0);
		}


		/// <summary>
		/// Copies the passed node into this node.
		/// </summary>
		/// <param name="node">The node to copy from.</param>
		public void Copy(Xml node)
		{
			// A null node becomes IntPtr.Zero; no managed-side check is made.
			IntPtr inptr0 = (node == null) ? IntPtr.Zero : node.getImpl();

			CkXmlU_CopyW(m_pObj,inptr0);
		}


		/// <summary>
		/// Makes this object into a reference to a different node.
		/// </summary>
		/// <param name="copyFromNode">The node that this object is to be a reference to.</param>
		public void CopyRef(Xml copyFromNode)
		{
			// After this call the wrapper refers to a different node, while still owning a handle
			// it will release on disposal.
			IntPtr inptr0 = (copyFromNode == null) ? IntPtr.Zero : copyFromNode.getImpl();

			CkXmlU_CopyRefW(m_pObj,inptr0);
		}



		/// <summary>
		/// Reverses the Base64 encoding that was applied to the current node's text content.
		/// </summary>
		/// <returns>The binary content.</returns>
		public byte[] DecodeContent()
		{
			// The native success code is discarded. On failure the caller receives whatever the
			// container holds, which may be empty, not null. Check LastMethodSuccess to tell
			// failure apart from empty content.
			IntPtr ptrpRetVal = newCkByteData();
			// The int result is ignored on purpose in this wrapper. Only the bytes written into
			// ptrpRetVal are returned.
			CkXmlU_DecodeContentW(m_pObj,ptrpRetVal);
			byte[] returnData = ckToBytes(ptrpRetVal);
			// The container is released after ckToBytes has copied its contents into a managed
			// array, so returnData does not depend on it.
			disposeCkByteData(ptrpRetVal);
			return returnData;
		}


		/// <summary>
		/// Decodes XML entities such as "&#305;" and "&amp;" into actual unicode characters.
		/// </summary>
		/// <param name="str">A string containing XML entities.</param>
		/// <returns>The decoded string.</returns>
		public string DecodeEntities(string str)
		{
			IntPtr ptr = CkXmlU_decodeEntitiesW(m_pObj,str);
			return ckFromUni(ptr);
		}


		/// <summary>
		/// Decrypts the text content of the node using the indicated password.
		/// </summary>
		/// <param name="password">The password to use when decrypting.</param>
		/// <returns>true for success, false for failure.</returns>
		public bool DecryptContent(string password)
		{
			int retval = CkXmlU_DecryptContentW(m_pObj,password);
			return (retval != 0);
		}


		/// <summary>
		/// Encrypts the text content of the node using the indicated password.
		/// </summary>
		/// <param name="password">The password to use when encrypting.</param>
		/// <returns>true for success, false for failure.</returns>
		public bool EncryptContent(string password)
		{
			int retval = CkXmlU_EncryptContentW(m_pObj,password);
			return (retval != 0);
		}


		/// <summary>
		/// Locates a child at the specified index. If found, extracts and detaches the subtree from this tree and returns it.
		/// </summary>
		/// <param name="index">The index of the child to be extracted where 0 is the 1st child.</param>
		/// <returns>The extract child tree or null for failure.</returns>
		public Xml ExtractChildByIndex(int index)
		{
			// Zero from the native side, for example an index out of range, is mapped to null. A
			// non-null result is a detached subtree owned by the new wrapper.
			IntPtr retType = CkXmlU_ExtractChildByIndexW(m_pObj,index);
			if (retType == IntPtr.Zero) return null;
			return new Xml(retType);
		}


		/// <summary>
		/// Locates a child having a specified tagPath and a specified attribute name/value pair. If found, extracts and detaches the subtree from this tree and returns it.
		/// </summary>
		/// <param name="tagPath">The path to the child.</param>
		/// <param name="attrName">The attribute name of the child</param>
		/// <param name="attrValue">The attribute value of the child</param>
		/// <returns>The extract child tree or null for failure.</returns>
		public Xml ExtractChildByName(string tagPath, string attrName, string attrValue)
		{
			// A zero result becomes null. The extracted subtree is no longer part of this tree and
			// is released when the returned wrapper is disposed.
			IntPtr retType = CkXmlU_ExtractChildByNameW(m_pObj,tagPath,attrName,attrValue);
			if (retType == IntPtr.Zero) return null;
			return new Xml(retType);
		}


		/// <summary>
		/// Searches for a child node having the given tagPath. The tagPath may contain "/" as a delimiter to specify nested nodes from an immediate child.
		/// </summary>
		/// <param name="tagPath">The nested tag path of the node to find.</param>
		/// <returns>The found child node, or null if no child is found or in the case of an error.</returns>
		public Xml FindChild(string tagPath)
		{
			// Zero from the native call means not found or an error, and both are returned as
			// null, so they cannot be told apart here.
			IntPtr retType = CkXmlU_FindChildW(m_pObj,tagPath);
			if (retType == IntPtr.Zero) return null;
			return new Xml(retType);
		}


		/// <summary>
		/// Moves this object to the child node having the given tagPath.
		/// </summary>
		/// <param name="tagPath"></param>
		/// <returns></returns>
		public bool FindChild2(string tagPath)
		{
			// This is the in-place variant. On success this object now refers to the found child;
			// on failure the result is false.
			int retval = CkXmlU_FindChild2W(m_pObj,tagPath);
			return (retval != 0);
		}


		/// <summary>
		/// Finds the next child node where both the tagPath and (text content) contentPattern match.
		/// </summary>
		/// <param name="tagPath">The path to the child.</param>
		/// <param name="contentPattern">The pattern to be matched. Wildcards "*" and "?" are allowed.</param>
		/// <returns>The found child node, or null if no match found or if an error occurred.</returns>
		public Xml FindNextRecord(string tagPath, string contentPattern)
		{
			// A null return covers both no match and an error.
			IntPtr retType = CkXmlU_FindNextRecordW(m_pObj,tagPath,contentPattern);
			if (retType == IntPtr.Zero) return null;
			return new Xml(retType);
		}


		/// <summary>
		/// Finds or adds a child node by tag path.  The tag path may consist of an arbitrary sequence of nested node tags separated by "/". Intermediate children are only created when they don't already exist.
		/// </summary>
		/// <param name="tagPath">The nested tag path.</param>
		/// <returns>The child node or null if an error occurs.</returns>
		public Xml FindOrAddNewChild(string tagPath)
		{
			// Intermediate nodes along tagPath may be created by this call. A zero result is
			// mapped to null.
			IntPtr retType = CkXmlU_FindOrAddNewChildW(m_pObj,tagPath);
			if (retType == IntPtr.Zero) return null;
			return new Xml(retType);
		}


		/// <summary>
		/// Returns the first child of this node.
		/// </summary>
		/// <returns>The first child, or null if there are no children.</returns>
		public Xml FirstChild()
		{
			// A node with no children yields zero from the native side, which becomes null.
			IntPtr retType = CkXmlU_FirstChildW(m_pObj);
			if (retType == IntPtr.Zero) return null;
			return new Xml(retType);
		}


		/// <summary>
		/// Moves the node pointer to the first child of the current node.
		/// </summary>
		/// <returns>true if successful, otherwise false.</returns>
		public bool FirstChild2()
		{
			// This moves this object to its first child instead of allocating a new wrapper, so
			// callers walking a tree avoid creating one handle per node.
			int retval = CkXmlU_FirstChild2W(m_pObj);
			return (retval != 0);
		}


		/// <summary>
		/// Returns the name of the attribute specified by an index.
		/// </summary>
		/// <param name="index">An integer indicating which attribute to return.</param>
		/// <returns>the attribute name</returns>
		public string GetAttributeName(int index)
		{
			IntPtr ptr = CkXmlU_getAttributeNameW(m_pObj,index);
			return ckFromUni(ptr);
		}


		/// <summary>
		/// Returns the value of the attribute specified by an index.
		/// </summary>
		/// <param name="index">An integer indicating the attribute. 0 is the first attribute.</param>
		/// <returns>The attribute value</returns>
		public string GetAttributeValue(int index)
		{
			IntPtr ptr = CkXmlU_getAttributeValueW(m_pObj,index);
			return ckFromUni(ptr);
		}


		/// <summary>
		/// Returns the value of the attribute specified by an index, converted to an integer.
		/// </summary>
		/// <param name="index">An integer indicating the attribute. 0 is the first attribute.</param>
		/// <returns>The attribute value converted to an integer.</returns>
		public int GetAttributeValueInt(int index)
		{
			return CkXmlU_GetAttributeValueIntW(m_pObj,index);
		}


		/// <summary>
		/// Returns the value of an attribute.
		/// </summary>
		/// <param name="name">The attribute name.</param>
		/// <returns>the attribute value.</returns>
		public string GetAttrValue(string name)
		{
			IntPtr ptr = CkXmlU_getAttrValueW(m_pObj,name);
			return ckFromUni(ptr);
		}


		/// <summary>
		/// Same as GetAttrValue, except that the value is returned as an integer.
		/// </summary>
		/// <param name="name">The attribute name.</param>
		/// <returns>the attribute value as an integer</returns>
		public int GetAttrValueInt(string name)
		{
			// The integer is passed through unchanged. Because only an int comes back, a missing
			// attribute cannot be told apart here from an attribute whose value converts to the
			// same number.
			int retval = CkXmlU_GetAttrValueIntW(m_pObj,name);
			return retval;
		}


		/// <summary>
		/// Decodes the Base64 data in the text content of the node, optionally unzipping and decrypting it, and returns the result. This method is the complement to SetBinaryContent.
		/// </summary>
		/// <param name="unzipFlag">Indicates if unzipping should be applied.</param>
		/// <param name="decryptFlag">Indicates if the content should be decrypted before returning to the caller.</param>
		/// <param name="password">If decryption is applied, the decryption password.</param>
		/// <returns>The binary content.</returns>
		public byte[] GetBinaryContent(bool unzipFlag, bool decryptFlag, string password)
		{
			// As with DecodeContent, the native return code is ignored. A failed decode, unzip or
			// decrypt shows up as the bytes left in the container, so check LastMethodSuccess.
			IntPtr ptrpRetVal = newCkByteData();
			CkXmlU_GetBinaryContentW(m_pObj,(unzipFlag) ? 1 : 0,(decryptFlag) ? 1 : 0,password,ptrpRetVal);
			// The bytes are copied into managed memory before the native container is disposed on
			// the next line.
			byte[] returnData = ckToBytes(ptrpRetVal);
			disposeCkByteData(ptrpRetVal);
			return returnData;
		}


		/// <summary>
		/// Returns the child node at a specified index. (The 1st child is at index 0.)
		/// </summary>
		/// <param name="index">The index of the child.</param>
		/// <returns>The specified child or null if the index is out of range.</returns>
		public Xml GetChild(int index)
		{
			// An index outside 0 to NumChildren-1 yields null.
			IntPtr retType = CkXmlU_GetChildW(m_pObj,index);
			if (retType == IntPtr.Zero) return null;
			return new Xml(retType);
		}


		/// <summary>
		/// Moves the node pointer to the child at a specified index.
		/// </summary>
		/// <param name="index">The index of the child.</param>
		/// <returns></returns>
		public bool GetChild2(int index)
		{
			// This moves this object to the indexed child on success.
			int retval = CkXmlU_GetChild2W(m_pObj,index);
			return (retval != 0);
		}


		/// <summary>
		/// Returns the attribute value of the child having a specified path. For example, for an XML document, "<Person name="Fred"><Employer name="AAA Travel">AAA Travel</Employer></Person>", the call :GetChildAttrValue("/Employer", "name") would return "AAA Travel".
		/// </summary>
		/// <param name="tagPath">The path to the child.</param>
		/// <param name="attrName">The attribute name.</param>
		/// <returns>the attribute value.</returns>
		public string GetChildAttrValue(string tagPath, string attrName)
		{
			IntPtr ptr = CkXmlU_getChildAttrValueW(m_pObj,tagPath,attrName);
			return ckFromUni(ptr);
		}


		/// <summary>
		/// Returns the boolean value of a child's text content.
		/// </summary>
		/// <param name="tagPath">The path to the child.</param>
		/// <returns>the boolean value of a child's text content.</returns>
		public bool GetChildBoolValue(string tagPath)
		{
			int retval = CkXmlU_GetChildBoolValueW(m_pObj,tagPath);
			return (retval != 0);
		}


		/// <summary>
		/// Returns the content of the child having the given tagPath.
		/// </summary>
		/// <param name="tagPath">The path to the child.</param>
		/// <returns>the content of the child whose tag path matches the one given.</returns>
		public string GetChildContent(string tagPath)
		{
			IntPtr ptr = CkXmlU_getChildContentW(m_pObj,tagPath);
			return ckFromUni(ptr);
		}


		/// <summary>
		/// By using NumChildren to find how many children there are, you may call GetChildContentByIndex to quickly access the content of any child by index (between 0 and NumChildren-1).
		/// </summary>
		/// <param name="index">The child node index (0 based) where 0 indicates the 1st child.</param>
		/// <returns>the text content of the child.</returns>
		public string GetChildContentByIndex(int index)
		{
			IntPtr ptr = CkXmlU_getChildContentByIndexW(m_pObj,index);
			return ckFromUni(ptr);
		}


		/// <summary>
		/// Appends the string content of a child node onto a StringBuilder object.
		/// </summary>
		/// <param name="tagPath">The path to the child node.</param>
		/// <param name="sb">The StringBuilder to append to.</param>
		/// <returns>true for success, false for failure.</returns>
		public bool GetChildContentSb(string tagPath, StringBuilder sb)
		{
			// A null sb is sent as IntPtr.Zero. Failure is reported through the return value, not
			// an exception.
			IntPtr inptr1 = (sb == null) ? IntPtr.Zero : sb.getImpl();

			int retval = CkXmlU_GetChildContentSbW(m_pObj,tagPath,inptr1);
			return (retval != 0);
		}


		/// <summary>
		/// Returns an immediate child node having the tag and content passed as arguments. No pattern matching. Both the tag and content must match exactly.
		/// </summary>
		/// <param name="tag">The tag of the child.</param>
		/// <param name="content">The content to exactly match.</param>
		/// <returns>The found node, or null if not found.</returns>
		public Xml GetChildExact(string tag, string content)
		{
			IntPtr retType = CkXmlU_GetChildExactW(m_pObj,tag,content);
			if (retType == IntPtr.Zero) return null;
			return new Xml(retType);
		}


		/// <summary>
		/// Returns the integer content of the child having the given tagPath.
		/// </summary>
		/// <param name="tagPath">The nested tag path of the node to find.</param>
		/// <returns>The integer content of the child whose tag path matches the one given.</returns>
		public int GetChildIntValue(string tagPath)
		{
			// As with GetAttrValueInt, only an int is returned, with no separate not-found signal.
			int retval = CkXmlU_GetChildIntValueW(m_pObj,tagPath);
			return retval;
		}


		/// <summary>
		/// Returns the tag of the child node at the specified index.
		/// </summary>
		/// <param name="index">The index of the child whose tag is to be returned.</param>
		/// <returns>the tag of the node specified by the index.</returns>
		public string GetChildTag(int index)
		{
			IntPtr ptr = CkXmlU_getChildTagW(m_pObj,index);
			return ckFromUni(ptr);
		}


		/// <summary>
		/// Returns the tag name of the child specified by an index.
		/// </summary>
		/// <param name="index">An integer indicating which child node's tag name to return. The first child is 0.</param>
		/// <returns>the name of the tag of a child node.</returns>
		public string GetChildTagByIndex(int index)
		{
			IntPtr ptr = CkXmlU_getChildTagByIndexW(m_pObj,index);
			return ckFromUni(ptr);
		}


		/// <summary>
		/// Finds and returns a child node having a given tagPath and attribute name/value pair.
		/// </summary>
		/// <param name="tagPath">The path to the child.</param>
		/// <param name="attrName">The attribute name of the child node.</param>
		/// <param name="attrValue">The attribute value of the child node.</param>
		/// <returns>The node having a given tagPath and attribute name/value pair, null otherwise.</returns>
		public Xml GetChildWithAttr(string tagPath, string attrName, string attrValue)
		{
			IntPtr retType = CkXmlU_GetChildWithAttrW(m_pObj,tagPath,attrName,attrValue);
			if (retType == IntPtr.Zero) return null;
			return new Xml(retType);
		}


		/// <summary>
		/// Finds and returns child node having a given content.
		/// </summary>
		/// <param name="content">The content to be matched with wildcard pattern matching where "*" or "?" may be used.</param>
		/// <returns>a child node having a given content or null if none found.</returns>
		public Xml GetChildWithContent(string content)
		{
			IntPtr retType = CkXmlU_GetChildWithContentW(m_pObj,content);
			if (retType == IntPtr.Zero) return null;
			return new Xml(retType);
		}


		/// <summary>
		/// Searches for a child node whose tag path matches the tagPath specified.  Returns the first match found.
		/// </summary>
		/// <param name="tagPath">The path to the child.</param>
		/// <returns>the child having the given a tag path, or null if not found.</returns>
		public Xml GetChildWithTag(string tagPath)
		{
			IntPtr retType = CkXmlU_GetChildWithTagW(m_pObj,tagPath);
			if (retType == IntPtr.Zero) return null;
			return new Xml(retType);
		}


		/// <summary>
		/// Finds and returns the nth (counting from 0 where 0 is the first) immediate child containing a given tag.
		/// </summary>
		/// <param name="tag">The tag to search for.</param>
		/// <param name="n">The count index.  The first child with the tag is at index 0, the second is at index 1, etc.</param>
		/// <returns>the nth child containing the specified tag or null if not found.</returns>
		public Xml GetNthChildWithTag(string tag, int n)
		{
			// n counts only the children matching tag, starting at 0, so n = 1 is the second such
			// child even if other tags lie between. A zero result becomes null.
			IntPtr retType = CkXmlU_GetNthChildWithTagW(m_pObj,tag,n);
			if (retType == IntPtr.Zero) return null;
			return new Xml(retType);
		}


		/// <summary>
		/// Moves the node pointer to the Nth child having the passed tag.
		/// </summary>
		/// <param name="tag">The tag to search for.</param>
		/// <param name="n">The index which is 0 for the first.</param>
		/// <returns></returns>
		public bool GetNthChildWithTag2(string tag, int n)
		{
			// This moves this object to the nth child with this tag. n counts only children whose
			// tag matches, starting at 0.
			int retval = CkXmlU_GetNthChildWithTag2W(m_pObj,tag,n);
			return (retval != 0);
		}


		/// <summary>
		/// Returns the parent of this node.
		/// </summary>
		/// <returns>The parent node, or null if there is none.</returns>
		public Xml GetParent()
		{
			// The root has no parent, so a zero result is returned as null.
			IntPtr retType = CkXmlU_GetParentW(m_pObj);
			if (retType == IntPtr.Zero) return null;
			return new Xml(retType);
		}


		/// <summary>
		/// Changes the current node pointer to point to the parent node (if one exists).
		/// </summary>
		/// <returns>true if successful, otherwise false.</returns>
		public bool GetParent2()
		{
			// At the root this returns false and the object keeps pointing where it was.
			int retval = CkXmlU_GetParent2W(m_pObj);
			return (retval != 0);
		}


		/// <summary>
		/// Returns an object reference to the root node of the tree.
		/// </summary>
		/// <returns>the root node of the tree or null for failure.</returns>
		public Xml GetRoot()
		{
			// This returns a separate wrapper with its own handle to dispose, even though it
			// refers to a node in the same tree.
			IntPtr retType = CkXmlU_GetRootW(m_pObj);
			if (retType == IntPtr.Zero) return null;
			return new Xml(retType);
		}


		/// <summary>
		/// Moves the node pointer to the root node of the tree.
		/// </summary>
		public void GetRoot2()
		{
			// The native call returns nothing, so there is no success signal here. This object
			// simply refers to the root afterwards.
			CkXmlU_GetRoot2W(m_pObj);
		}


		/// <summary>
		/// Returns an object reference to this node.
		/// </summary>
		/// <returns>A reference to "self" or this node object.</returns>
		public Xml GetSelf()
		{
			// This produces a second wrapper for the current node with its own handle, which must
			// be disposed separately from this object.
			IntPtr retType = CkXmlU_GetSelfW(m_pObj);
			if (retType == IntPtr.Zero) return null;
			return new Xml(retType);
		}


		/// <summary>
		/// Returns the XML content of the document tree.
		/// </summary>
		/// <returns>The XML for this document tree or sub-tree.</returns>
		public string GetXml()
		{
			IntPtr ptr = CkXmlU_getXmlW(m_pObj);
			return ckFromUni(ptr);
		}


		/// <summary>
		/// Returns the XML content of the document tree as bytes in the binData object. The EmitBom, EmitXmlDecl, and Encoding properties govern the output.
		/// </summary>
		/// <param name="bd">The BinData object to receive the result.</param>
		/// <returns>true for success, false for failure.</returns>
		public bool GetXmlBd(BinData bd)
		{
			// The output bytes depend on EmitBom, EmitXmlDecl and Encoding at the time of the
			// call. A null bd is passed as IntPtr.Zero.
			IntPtr inptr0 = (bd == null) ? IntPtr.Zero : bd.getImpl();

			int retval = CkXmlU_GetXmlBdW(m_pObj,inptr0);
			return (retval != 0);
		}


		/// <summary>
		/// Same as GetXml, except the XML is written to a StringBuilder.
		/// </summary>
		/// <param name="sb">The string builder object to be given the XML content.</param>
		/// <returns>true for success, false for failure.</returns>
		public bool GetXmlSb(StringBuilder sb)
		{
			// A null sb is passed as IntPtr.Zero rather than being rejected here.
			IntPtr inptr0 = (sb == null) ? IntPtr.Zero : sb.getImpl();

			int retval = CkXmlU_GetXmlSbW(m_pObj,inptr0);
			return (retval != 0);
		}


		/// <summary>
		/// Indicates if the node has any attribute with the given name (not value).
		/// </summary>
		/// <param name="name">The attribute name.</param>
		/// <returns>true if there is an attribute with this name, otherwise false.</returns>
		public bool HasAttribute(string name)
		{
			int retval = CkXmlU_HasAttributeW(m_pObj,name);
			return (retval != 0);
		}


		/// <summary>
		/// Indicates whether the node has an attribute with a specified name and where the value of the attribute exactly matches the passed value string.
		/// </summary>
		/// <param name="name">The attribute name.</param>
		/// <param name="value">the attribute value to matched exactly.</param>
		/// <returns>true if the node has an attribute with the specified name and where the value of the attribute exactly matches the passed value string.</returns>
		public bool HasAttrWithValue(string name, string value)
		{
			int retval = CkXmlU_HasAttrWithValueW(m_pObj,name,value);
			return (retval != 0);
		}


		/// <summary>
		/// Indicates whether the node has a child with a given content.  The content pattern may include wildcard "*" and "?" characters.
		/// </summary>
		/// <param name="content">The content to match, possibly including wildcard "*" and "?" characters.</param>
		/// <returns>true if a matching child is found, otherwise false if no match is found.</returns>
		public bool HasChildWithContent(string content)
		{
			int retval = CkXmlU_HasChildWithContentW(m_pObj,content);
			return (retval != 0);
		}


		/// <summary>
		/// Indicates whether the node has a child with a given tag.
		/// </summary>
		/// <param name="tagPath">The tag path of the child.</param>
		/// <returns>true if a matching child is found, otherwise false if no match is found.</returns>
		public bool HasChildWithTag(string tagPath)
		{
			int retval = CkXmlU_HasChildWithTagW(m_pObj,tagPath);
			return (retval != 0);
		}


		/// <summary>
		/// Indicates whether the node has a child with a given tagPath + content.
		/// </summary>
		/// <param name="tagPath">The path to the child.</param>
		/// <param name="content">The content to be matched, possibly including the "*" and "?" wildcards.</param>
		/// <returns>true if a matching child node is found, otherwise false if not found.</returns>
		public bool HasChildWithTagAndContent(string tagPath, string content)
		{
			int retval = CkXmlU_HasChildWithTagAndContentW(m_pObj,tagPath,content);
			return (retval != 0);
		}


		/// <summary>
		/// Inserts a new child tree just after the child node having the given index.
		/// </summary>
		/// <param name="index">The index of the child node just prior to (exclusive) where the tree is to be inserted.</param>
		/// <param name="tree">An XML tree to be inserted as a new child of this node.</param>
		public void InsertChildTreeAfter(int index, Xml tree)
		{
			// A null tree becomes IntPtr.Zero. The native call returns nothing, so a failed insert
			// cannot be detected here.
			IntPtr inptr1 = (tree == null) ? IntPtr.Zero : tree.getImpl();

			CkXmlU_InsertChildTreeAfterW(m_pObj,index,inptr1);
		}


		/// <summary>
		/// Inserts a new child tree just before the child node having the given index.
		/// </summary>
		/// <param name="index">The index of the child node just after (exclusive) where the tree is to be inserted.</param>
		/// <param name="tree">An XML tree to be inserted as a new child of this node.</param>
		public void InsertChildTreeBefore(int index, Xml tree)
		{
			// As with InsertChildTreeAfter, nothing is returned, so failure is not reported.
			IntPtr inptr1 = (tree == null) ? IntPtr.Zero : tree.getImpl();

			CkXmlU_InsertChildTreeBeforeW(m_pObj,index,inptr1);
		}


		/// <summary>
		/// Returns the last child of this node.
		/// </summary>
		/// <returns>The last child, or null if there are no children.</returns>
		public Xml LastChild()
		{
			// A node with no children yields null.
			IntPtr retType = CkXmlU_LastChildW(m_pObj);
			if (retType == IntPtr.Zero) return null;
			return new Xml(retType);
		}


		/// <summary>
		/// Moves the node pointer down to the last child under the current node.
		/// </summary>
		/// <returns>true if successful, otherwise false.</returns>
		public bool LastChild2()
		{
			// This moves this object to its last child; the result is false if there is none.
			int retval = CkXmlU_LastChild2W(m_pObj);
			return (retval != 0);
		}


		/// <summary>
		/// Loads an XML document from raw bytes.
		/// </summary>
		/// <param name="bd">A BinData object containing binary XML data.</param>
		/// <param name="autoTrim">If true, will automatically trim whitespace from the beginning and end of the XML data loaded.</param>
		/// <returns>true for success, false for failure.</returns>
		public bool LoadBd(BinData bd, bool autoTrim)
		{
			// A null bd is passed as IntPtr.Zero. autoTrim is sent as 1 or 0.
			IntPtr inptr0 = (bd == null) ? IntPtr.Zero : bd.getImpl();

			int retval = CkXmlU_LoadBdW(m_pObj,inptr0,(autoTrim) ? 1 : 0);
			return (retval != 0);
		}


		/// <summary>
		/// Same as LoadXml, except called with a StringBuilder.
		/// </summary>
		/// <param name="sb">A StringBuilder object containing XML</param>
		/// <param name="autoTrim">If true, then whitespace will be automatically trimmed from the beginning and end of the XML content.</param>
		/// <returns>true for success, false for failure.</returns>
		public bool LoadSb(StringBuilder sb, bool autoTrim)
		{
			// A null sb becomes IntPtr.Zero, and the failure comes back as false.
			IntPtr inptr0 = (sb == null) ? IntPtr.Zero : sb.getImpl();

			int retval = CkXmlU_LoadSbW(m_pObj,inptr0,(autoTrim) ? 1 : 0);
			return (retval != 0);
		}


		/// <summary>
		/// Parses the XML data in xmlData and creates an XML tree in memory.
		/// </summary>
		/// <param name="xmlData">The string containing the XML data to be loaded into the tree.</param>
		/// <returns>true for success, false for failure.</returns>
		public bool LoadXml(string xmlData)
		{
			int retval = CkXmlU_LoadXmlW(m_pObj,xmlData);
			return (retval != 0);
		}


		/// <summary>
		/// Same as LoadXml, but allows the caller to specify whether whitespace trimming should be used when parsing from XML.
		/// </summary>
		/// <param name="xmlData">The XML string to be loaded (parsed).</param>
		/// <param name="autoTrim">Indicates if whitespace is to be trimmed from the beginning and end of the XML content when parsing.</param>
		/// <returns>true for success, false for failure.</returns>
		public bool LoadXml2(string xmlData, bool autoTrim)
		{
			int retval = CkXmlU_LoadXml2W(m_pObj,xmlData,(autoTrim) ? 1 : 0);
			return (retval != 0);
		}


		/// <summary>
		/// Loads (parses) XML from a file.
		/// </summary>
		/// <param name="fileName">The path of the XML file to be loaded (parsed).</param>
		/// <returns>true for success, false for failure.</returns>
		public bool LoadXmlFile(string fileName)
		{
			int retval = CkXmlU_LoadXmlFileW(m_pObj,fileName);
			return (retval != 0);
		}


		/// <summary>
		/// Same as LoadXmlFile, but allows the caller to indicate whether whitespace trimming should be performed or not.
		/// </summary>
		/// <param name="fileName">The path of the XML file to be loaded (parsed).</param>
		/// <param name="autoTrim">Indicates if whitespace is to be trimmed from the beginning and end of the XML content when parsed.</param>
		/// <returns>true for success, false for failure.</returns>
		public bool LoadXmlFile2(string fileName, bool autoTrim)
		{
			int retval = CkXmlU_LoadXmlFile2W(m_pObj,fileName,(autoTrim) ? 1 : 0);
			return (retval != 0);
		}


		/// <summary>
		/// Creates a new child node as indicated by the tag path.  For example, calling NewChild("Person/StreetAddress", "This is the content") creates a "Person" node with a "StreetAddress" child having the given content.
		/// </summary>
		/// <param name="tagPath">A path from the current node to the new child. The path may contain "/" characters.</param>
		/// <param name="content">The text content of the new child node.</param>
		/// <returns>The new node created or null for failure.</returns>
		public Xml NewChild(string tagPath, string content)
		{
			// Intermediate tags in tagPath are created as part of the call. A zero result becomes
			// null.
			IntPtr retType = CkXmlU_NewChildW(m_pObj,tagPath,content);
			if (retType == IntPtr.Zero) return null;
			return new Xml(retType);
		}


		/// <summary>
		/// Same as NewChild, but doesn't return an object reference to the new child node.
		/// </summary>
		/// <param name="tagPath"></param>
		/// <param name="content"></param>
		public void NewChild2(string tagPath, string content)
		{
			// This is the no-return form, so no new handle is allocated and nothing extra needs
			// disposing. It also gives no success indication.
			CkXmlU_NewChild2W(m_pObj,tagPath,content);
		}


		/// <summary>
		/// Creates a new child node just after the child node specified by the index.
		/// </summary>
		/// <param name="index">The index of the child node just prior to (exclusive) where the new node is to be inserted.</param>
		/// <param name="tag">The tag of the new child node.</param>
		/// <param name="content">The content to give the new child node.</param>
		/// <returns>The new node created or null if the add failed.</returns>
		public Xml NewChildAfter(int index, string tag, string content)
		{
			// index is the existing child after which the new node is placed. A zero result
			// becomes null.
			IntPtr retType = CkXmlU_NewChildAfterW(m_pObj,index,tag,content);
			if (retType == IntPtr.Zero) return null;
			return new Xml(retType);
		}


		/// <summary>
		/// Creates a new child node just before the child node specified by the index.
		/// </summary>
		/// <param name="index">The index of the child node just after (exclusive) where the new node is to be inserted.</param>
		/// <param name="tag">The tag of the new child node.</param>
		/// <param name="content">The content to give the new child node.</param>
		/// <returns>The new node created or null if the add failed.</returns>
		public Xml NewChildBefore(int index, string tag, string content)
		{
			// index is the existing child before which the new node is placed. A zero result
			// becomes null.
			IntPtr retType = CkXmlU_NewChildBeforeW(m_pObj,index,tag,content);
			if (retType == IntPtr.Zero) return null;
			return new Xml(retType);
		}


		/// <summary>
		/// Same as NewChild2 but creates a child node whose content is an integer.
		/// </summary>
		/// <param name="tagPath">The path to the child.</param>
		/// <param name="value">The integer content of the new child.</param>
		public void NewChildInt2(string tagPath, int value)
		{
			CkXmlU_NewChildInt2W(m_pObj,tagPath,value);
		}


		/// <summary>
		/// Moves the node pointer to the next node in a traversal of the tree.
		/// </summary>
		/// <param name="sbState">Holds the traversal state between calls.</param>
		/// <returns>true if there is a next node in the traversal, otherwise false.</returns>
		public bool NextInTraversal2(StringBuilder sbState)
		{
			// sbState must be the same StringBuilder across calls, because it carries the
			// traversal position. A null is passed as IntPtr.Zero.
			IntPtr inptr0 = (sbState == null) ? IntPtr.Zero : sbState.getImpl();

			int retval = CkXmlU_NextInTraversal2W(m_pObj,inptr0);
			return (retval != 0);
		}


		/// <summary>
		/// Returns the next sibling of this node.
		/// </summary>
		/// <returns>The next sibling, or null if there is none.</returns>
		public Xml NextSibling()
		{
			// The last sibling yields null.
			IntPtr retType = CkXmlU_NextSiblingW(m_pObj);
			if (retType == IntPtr.Zero) return null;
			return new Xml(retType);
		}


		/// <summary>
		/// Moves the node pointer to the next sibling, if one exists, otherwise it remains at the same position. A sibling is defined by a node sharing the same parent.
		/// </summary>
		/// <returns>true if successful, otherwise false.</returns>
		public bool NextSibling2()
		{
			// On false the object stays on the current node, so a loop on this result ends at the
			// last sibling.
			int retval = CkXmlU_NextSibling2W(m_pObj);
			return (retval != 0);
		}


		/// <summary>
		/// Returns the number of child nodes at a specified tagPath.
		/// </summary>
		/// <param name="tagPath">The path to the child.</param>
		/// <returns>The number of matches found.</returns>
		public int NumChildrenAt(string tagPath)
		{
			// This is a count; 0 covers both a missing path and a path with no children.
			int retval = CkXmlU_NumChildrenAtW(m_pObj,tagPath);
			return retval;
		}


		/// <summary>
		/// Returns the number of immediate child nodes having a specified exact tag.
		/// </summary>
		/// <param name="tag">The tag to match.</param>
		/// <returns>The number of matches.</returns>
		public int NumChildrenHavingTag(string tag)
		{
			int retval = CkXmlU_NumChildrenHavingTagW(m_pObj,tag);
			return retval;
		}


		/// <summary>
		/// Returns the previous sibling of this node.
		/// </summary>
		/// <returns>The previous sibling, or null if there is none.</returns>
		public Xml PreviousSibling()
		{
			// The first sibling yields null.
			IntPtr retType = CkXmlU_PreviousSiblingW(m_pObj);
			if (retType == IntPtr.Zero) return null;
			return new Xml(retType);
		}


		/// <summary>
		/// Moves the node pointer to the previous sibling, if one exists, otherwise it remains at the same position. A sibling is defined by a node sharing the same parent.
		/// </summary>
		/// <returns>true if successful, otherwise false.</returns>
		public bool PreviousSibling2()
		{
			// On false the position is unchanged.
			int retval = CkXmlU_PreviousSibling2W(m_pObj);
			return (retval != 0);
		}


		/// <summary>
		/// Removes all attributes with the specified name (there can be more than one.)  Returns the number of attributes removed.
		/// </summary>
		/// <param name="attrName">The name of the attribute to be pruned.</param>
		/// <returns>The number of attributes pruned.</returns>
		public int PruneAttribute(string attrName)
		{
			// Returns a count, not a success flag, so 0 means nothing matched and is not an error.
			int retval = CkXmlU_PruneAttributeW(m_pObj,attrName);
			return retval;
		}


		/// <summary>
		/// Removes all children having the specified tag and returns the number of children removed.
		/// </summary>
		/// <param name="tag">The tag of the children to be pruned.</param>
		/// <returns>The number of children removed.</returns>
		public int PruneTag(string tag)
		{
			// Returns the number of children removed; 0 when no child has the tag.
			int retval = CkXmlU_PruneTagW(m_pObj,tag);
			return retval;
		}


		/// <summary>
		/// Applies Quoted-Printable encoding to the text content of the current node.
		/// </summary>
		/// <param name="charset">The charset of the binary data, such as "windows-1251", "shift_jis", "iso-8859-1", etc.</param>
		/// <param name="inData">The binary data.</param>
		/// <returns>true for success, false for failure.</returns>
		public bool QEncodeContent(string charset, byte[] inData)
		{
			// This follows the same allocate, copy, call, free sequence as BEncodeContent. Both
			// buffers are released before the success flag is returned.
			IntPtr ckInData = newCkByteData();
			IntPtr ptrInData = ckFromBytes(inData, ckInData);
			int retval = CkXmlU_QEncodeContentW(m_pObj,charset,ckInData);
			// The guard avoids freeing a zero pointer when ckFromBytes allocated nothing.
			if (ptrInData != IntPtr.Zero) Marshal.FreeHGlobal(ptrInData);
			disposeCkByteData(ckInData);
			return (retval != 0);
		}


		/// <summary>
		/// Removes all attributes.
		/// </summary>
		/// <returns>true for success, false for failure.</returns>
		public bool RemoveAllAttributes()
		{
			int retval = CkXmlU_RemoveAllAttributesW(m_pObj);
			return (retval != 0);
		}


		/// <summary>
		/// Removes all child nodes.
		/// </summary>
		public void RemoveAllChildren()
		{
			CkXmlU_RemoveAllChildrenW(m_pObj);
		}


		/// <summary>
		/// Removes a specific attribute with the specified name.
		/// </summary>
		/// <param name="name">The name of the attribute to be removed.</param>
		/// <returns>true for success, false for failure.</returns>
		public bool RemoveAttribute(string name)
		{
			int retval = CkXmlU_RemoveAttributeW(m_pObj,name);
			return (retval != 0);
		}


		/// <summary>
		/// Removes a child node having a given tag path.
		/// </summary>
		/// <param name="tagPath">A path to the child. The path consists of tags separated by "/".</param>
		public void RemoveChild(string tagPath)
		{
			CkXmlU_RemoveChildW(m_pObj,tagPath);
		}


		/// <summary>
		/// Removes the child node having the specified index.
		/// </summary>
		/// <param name="index">The index (0 based) of the child to remove.</param>
		public void RemoveChildByIndex(int index)
		{
			// Removing a child shifts the indexes of the later children down by one.
			CkXmlU_RemoveChildByIndexW(m_pObj,index);
		}


		/// <summary>
		/// Removes any child nodes having an exact match of the passed content.
		/// </summary>
		/// <param name="content">The content of child nodes to remove.</param>
		public void RemoveChildWithContent(string content)
		{
			CkXmlU_RemoveChildWithContentW(m_pObj,content);
		}


		/// <summary>
		/// Removes the current node from its parent.
		/// </summary>
		public void RemoveFromTree()
		{
			// This detaches the node this object refers to; the wrapper still holds its own handle
			// and must still be disposed.
			CkXmlU_RemoveFromTreeW(m_pObj);
		}


		/// <summary>
		/// Removes a style sheet XML processing instruction having the given attribute name/value.
		/// </summary>
		/// <param name="attrName">The attribute name.</param>
		/// <param name="attrValue">The attribute value.</param>
		/// <returns>the number of style sheets removed.</returns>
		public int RemoveStyleSheet(string attrName, string attrValue)
		{
			// The result is a count of style sheets removed, with 0 when none matched.
			int retval = CkXmlU_RemoveStyleSheetW(m_pObj,attrName,attrValue);
			return retval;
		}


		/// <summary>
		/// Saves the binary content of the node to a file, optionally unzipping and decrypting it.
		/// </summary>
		/// <param name="filename">The file to be saved.</param>
		/// <param name="unzipFlag">Indicates if unzipping should be applied when saving to the file.</param>
		/// <param name="decryptFlag">Indicates if decryption should be applied when saving to the file.</param>
		/// <param name="password">If decryption is indicated, the password to use when decrypting.</param>
		/// <returns>true for success, false for failure.</returns>
		public bool SaveBinaryContent(string filename, bool unzipFlag, bool decryptFlag, string password)
		{
			int retval = CkXmlU_SaveBinaryContentW(m_pObj,filename,(unzipFlag) ? 1 : 0,(decryptFlag) ? 1 : 0,password);
			return (retval != 0);
		}


		/// <summary>
		/// Saves the last-error information to the log file specified by path.
		/// </summary>
		/// <param name="path">The path of a log file.</param>
		/// <returns>true for success, false for failure.</returns>
		public bool SaveLastError(string path)
		{
			int retval = CkXmlU_SaveLastErrorW(m_pObj,path);
			return (retval != 0);
		}


		/// <summary>
		/// Saves the XML document in the current node's tree to an XML file.
		/// </summary>
		/// <param name="fileName">The path of the XML file to be created.</param>
		/// <returns>true for success, false for failure.</returns>
		public bool SaveXml(string fileName)
		{
			int retval = CkXmlU_SaveXmlW(m_pObj,fileName);
			return (retval != 0);
		}


		/// <summary>
		/// Scrubs the XML document according to the given directives.
		/// </summary>
		/// <param name="directives">A series of scrub directives.</param>
		public void Scrub(string directives)
		{
			CkXmlU_ScrubW(m_pObj,directives);
		}


		/// <summary>
		/// Searches the entire document for the next node having text content matching the contentPattern.  Pass a null XML object to afterPtr to search the entire document from the beginning. Wildcard "*" and "?" characters may be included in the pattern.
		/// </summary>
		/// <param name="afterPtr">A reference to an XML node indicating where to start the search for a node with matching pattern. To search the entire XML document, pass null.</param>
		/// <param name="contentPattern">The pattern to match. The wildcards "*" and "?" may be included in the pattern.</param>
		/// <returns>A reference to the node in the tree matching the pattern, otherwise null.</returns>
		public Xml SearchAllForContent(Xml afterPtr, string contentPattern)
		{
			// A null afterPtr is sent as IntPtr.Zero. Per the summary, that starts the search from
			// the beginning of the document instead of after a given node.
			IntPtr inptr0 = (afterPtr == null) ? IntPtr.Zero : afterPtr.getImpl();

			// A zero result means no match, and it is mapped to null. Pass the returned node back
			// as afterPtr to continue the search past it.
			IntPtr retType = CkXmlU_SearchAllForContentW(m_pObj,inptr0,contentPattern);
			if (retType == IntPtr.Zero) return null;
			return new Xml(retType);
		}


		/// <summary>
		/// Same as SearchAllForContent, but moves the node pointer to the matching node.
		/// </summary>
		/// <param name="afterPtr"></param>
		/// <param name="contentPattern"></param>
		/// <returns></returns>
		public bool SearchAllForContent2(Xml afterPtr, string contentPattern)
		{
			// This is the cursor-moving form. On success this same object now refers to the
			// matching node, so Tag, Content and similar members reflect that node.
			IntPtr inptr0 = (afterPtr == null) ? IntPtr.Zero : afterPtr.getImpl();

			int retval = CkXmlU_SearchAllForContent2W(m_pObj,inptr0,contentPattern);
			return (retval != 0);
		}


		/// <summary>
		/// Searches for the next node that has a specified tag and where the attribute name/value matches a value-pattern. Pass a null XML object if you wish to search from the 1st child.
		/// </summary>
		/// <param name="afterPtr">A reference to an XML node indicating where to start the search. To search the entire document from the 1st child, pass null.</param>
		/// <param name="tag">The tag to match. Wildcards "*" and "?" are allowed.</param>
		/// <param name="attr">The name of the attribute to inspect.</param>
		/// <param name="valuePattern">The pattern to match.</param>
		/// <returns>A reference to the node having the attribute matching the pattern, or null if no match is found.</returns>
		public Xml SearchForAttribute(Xml afterPtr, string tag, string attr, string valuePattern)
		{
			// A null afterPtr (IntPtr.Zero) searches from the first child.
			IntPtr inptr0 = (afterPtr == null) ? IntPtr.Zero : afterPtr.getImpl();

			IntPtr retType = CkXmlU_SearchForAttributeW(m_pObj,inptr0,tag,attr,valuePattern);
			if (retType == IntPtr.Zero) return null;
			return new Xml(retType);
		}


		/// <summary>
		/// Same as SearchForAttribute, but moves the node pointer to the matching node.
		/// </summary>
		/// <param name="afterPtr"></param>
		/// <param name="tag"></param>
		/// <param name="attr"></param>
		/// <param name="valuePattern"></param>
		/// <returns></returns>
		public bool SearchForAttribute2(Xml afterPtr, string tag, string attr, string valuePattern)
		{
			// On success this object moves to the match instead of returning a new wrapper, so no
			// extra handle has to be disposed.
			IntPtr inptr0 = (afterPtr == null) ? IntPtr.Zero : afterPtr.getImpl();

			int retval = CkXmlU_SearchForAttribute2W(m_pObj,inptr0,tag,attr,valuePattern);
			return (retval != 0);
		}


		/// <summary>
		/// Search for the next node (having a tag matching the tag pattern) where the content matches a content pattern.   Pass a null XML object if you wish to search from the 1st child.
		/// </summary>
		/// <param name="afterPtr">A reference to an XML node indicating where to start the search. To search the entire document from the 1st child, pass null.</param>
		/// <param name="tag">A tag pattern to match. Wildcard "*" and "?" characters are allowed.</param>
		/// <param name="contentPattern">A pattern to match. Wildcard "*" and "?" characters are allowed and apply to the node content.</param>
		/// <returns>A reference to the matching node, or a null reference if no match is found.</returns>
		public Xml SearchForContent(Xml afterPtr, string tag, string contentPattern)
		{
			// A null afterPtr searches from the first child. Reuse the returned node as afterPtr
			// to find the next match.
			IntPtr inptr0 = (afterPtr == null) ? IntPtr.Zero : afterPtr.getImpl();

			IntPtr retType = CkXmlU_SearchForContentW(m_pObj,inptr0,tag,contentPattern);
			if (retType == IntPtr.Zero) return null;
			return new Xml(retType);
		}


		/// <summary>
		/// Same as SearchForContent, but moves the node pointer to the matching node.
		/// </summary>
		/// <param name="afterPtr"></param>
		/// <param name="tag"></param>
		/// <param name="contentPattern"></param>
		/// <returns></returns>
		public bool SearchForContent2(Xml afterPtr, string tag, string contentPattern)
		{
			// This moves the node pointer of this object on a match; no new wrapper is created.
			IntPtr inptr0 = (afterPtr == null) ? IntPtr.Zero : afterPtr.getImpl();

			int retval = CkXmlU_SearchForContent2W(m_pObj,inptr0,tag,contentPattern);
			return (retval != 0);
		}


		/// <summary>
		/// Searches for the next node that has a tag (a pattern with wildcards, such as "a*" or "*" may be used). Pass a null XML object if you wish to search from the 1st child.
		/// </summary>
		/// <param name="afterPtr">A reference to an XML node indicating where to start the search. To search the entire document from the 1st child, pass null.</param>
		/// <param name="tag">The tag to match. "*" and "?" are allowed wildcards.</param>
		/// <returns>A reference to the node having the tag matching the pattern.</returns>
		public Xml SearchForTag(Xml afterPtr, string tag)
		{
			// A null afterPtr searches from the first child. A zero native result becomes null.
			IntPtr inptr0 = (afterPtr == null) ? IntPtr.Zero : afterPtr.getImpl();

			IntPtr retType = CkXmlU_SearchForTagW(m_pObj,inptr0,tag);
			if (retType == IntPtr.Zero) return null;
			return new Xml(retType);
		}


		/// <summary>
		/// Same as SearchForTag, but moves the node pointer to the matching node.
		/// </summary>
		/// <param name="afterPtr"></param>
		/// <param name="tag"></param>
		/// <returns></returns>
		public bool SearchForTag2(Xml afterPtr, string tag)
		{
			// This moves this object to the matching tag on success. The result is true only when
			// the native call returns a nonzero value.
			IntPtr inptr0 = (afterPtr == null) ? IntPtr.Zero : afterPtr.getImpl();

			int retval = CkXmlU_SearchForTag2W(m_pObj,inptr0,tag);
			return (retval != 0);
		}


		/// <summary>
		/// Sets the text content of this node to the Base64 encoded string of the binary data supplied.  Any previous content is replaced.
		/// </summary>
		/// <param name="inData">The binary data to Base64 encode into the text content of this XML node.</param>
		/// <param name="zipFlag">If true, will apply ZIP compression to the binary data prior to Base64 encoding.</param>
		/// <param name="encryptFlag">If true, will apply encryption to the binary data prior to Base64 encoding.</param>
		/// <param name="password">If encryption should be applied, this is the password to use.</param>
		/// <returns></returns>
		public bool SetBinaryContent(byte[] inData, bool zipFlag, bool encryptFlag, string password)
		{
			// This uses the same buffer lifecycle as BEncodeContent. The zip and encrypt flags are
			// sent as 1 or 0.
			IntPtr ckInData = newCkByteData();
			IntPtr ptrInData = ckFromBytes(inData, ckInData);
			int retval = CkXmlU_SetBinaryContentW(m_pObj,ckInData,(zipFlag) ? 1 : 0,(encryptFlag) ? 1 : 0,password);
			// The unmanaged input copy is freed only after the native call has consumed it.
			if (ptrInData != IntPtr.Zero) Marshal.FreeHGlobal(ptrInData);
			disposeCkByteData(ckInData);
			return (retval != 0);
		}


		/// <summary>
		/// Same as SetBinaryContent, except the contents of a file are loaded as the binary content.
		/// </summary>
		/// <param name="filename">The complete path or relative path to a file.</param>
		/// <param name="zipFlag">If true, will apply ZIP compression to the binary data prior to Base64 encoding.</param>
		/// <param name="encryptFlag">If true, will apply encryption to the binary data prior to Base64 encoding.</param>
		/// <param name="password">If encryption should be applied, this is the password to use.</param>
		/// <returns></returns>
		public bool SetBinaryContentFromFile(string filename, bool zipFlag, bool encryptFlag, string password)
		{
			int retval = CkXmlU_SetBinaryContentFromFileW(m_pObj,filename,(zipFlag) ? 1 : 0,(encryptFlag) ? 1 : 0,password);
			return (retval != 0);
		}


		/// <summary>
		/// Sorts child nodes by an attribute name.
		/// </summary>
		/// <param name="attrName">The name of the attribute to sort by.</param>
		/// <param name="ascending">true to sort in ascending order, otherwise false to sort in descending order.</param>
		public void SortByAttribute(string attrName, bool ascending)
		{
			// Sorting reorders the children of this node, so child indexes taken before the call
			// may point to different nodes afterwards.
			CkXmlU_SortByAttributeW(m_pObj,attrName,(ascending) ? 1 : 0);
		}


		/// <summary>
		/// Same as SortByAttribute, except that the integer values are compared instead of the text values.
		/// </summary>
		/// <param name="attrName">The name of the attribute to sort by.</param>
		/// <param name="ascending">true to sort in ascending order, otherwise false to sort in descending order.</param>
		public void SortByAttributeInt(string attrName, bool ascending)
		{
			// The comparison is numeric, so "10" sorts after "9"; with text comparison it would
			// sort before it.
			CkXmlU_SortByAttributeIntW(m_pObj,attrName,(ascending) ? 1 : 0);
		}


		/// <summary>
		/// Sorts child nodes by content.
		/// </summary>
		/// <param name="ascending">true to use ascending order, otherwise false for descending order.</param>
		public void SortByContent(bool ascending)
		{
			CkXmlU_SortByContentW(m_pObj,(ascending) ? 1 : 0);
		}


		/// <summary>
		/// Sort child nodes by tag.
		/// </summary>
		/// <param name="ascending">true for ascending order, otherwise false for descending order.</param>
		public void SortByTag(bool ascending)
		{
			CkXmlU_SortByTagW(m_pObj,(ascending) ? 1 : 0);
		}


		/// <summary>
		/// Sorts all child nodes having a particular tag, by an attribute value and in a particular order - either ascending or descending.
		/// </summary>
		/// <param name="sortTag">The tag pattern allowing "*" or "?" as wildcard character(s). All child nodes matching the sortTag pattern will be sorted.</param>
		/// <param name="attrName">The attribute name to sort by.</param>
		/// <param name="ascending">true for ascending order, otherwise false for descending order.</param>
		public void SortRecordsByAttribute(string sortTag, string attrName, bool ascending)
		{
			CkXmlU_SortRecordsByAttributeW(m_pObj,sortTag,attrName,(ascending) ? 1 : 0);
		}


		/// <summary>
		/// Sorts all child nodes having a particular tag, by content and with a particular order - either ascending or descending.
		/// </summary>
		/// <param name="sortTag">The tag pattern allowing "*" or "?" as wildcard character(s). All child nodes matching the sortTag pattern will be sorted.</param>
		/// <param name="ascending">true for ascending order, otherwise false for descending order.</param>
		public void SortRecordsByContent(string sortTag, bool ascending)
		{
			CkXmlU_SortRecordsByContentW(m_pObj,sortTag,(ascending) ? 1 : 0);
		}


		/// <summary>
		/// Same as SortRecordsByContent, but compares integer content values instead of text content.
		/// </summary>
		/// <param name="sortTag">The tag pattern allowing "*" or "?" as wildcard character(s). All child nodes matching the sortTag pattern will be sorted.</param>
		/// <param name="ascending">true for ascending order, otherwise false for descending order.</param>
		public void SortRecordsByContentInt(string sortTag, bool ascending)
		{
			// The comparison is numeric, so content values 2, 10 and 9 sort ascending as 2, 9, 10
			// instead of the text order 10, 2, 9.
			CkXmlU_SortRecordsByContentIntW(m_pObj,sortTag,(ascending) ? 1 : 0);
		}


		/// <summary>
		/// Swaps this node with another node.
		/// </summary>
		/// <param name="node">The other node of the node swap operation.</param>
		/// <returns>true for success, false for failure</returns>
		public bool SwapNode(Xml node)
		{
			// A null node is sent as IntPtr.Zero, and the outcome is read from the nonzero or zero
			// result.
			IntPtr inptr0 = (node == null) ? IntPtr.Zero : node.getImpl();

			int retval = CkXmlU_SwapNodeW(m_pObj,inptr0);
			return (retval != 0);
		}


		/// <summary>
		/// Swaps the trees of this node with another node.
		/// </summary>
		/// <param name="tree">The other tree of the tree swap operation.</param>
		/// <returns>true for success, false for failure</returns>
		public bool SwapTree(Xml tree)
		{
			// A null tree is sent as IntPtr.Zero, and the outcome is read from the result.
			IntPtr inptr0 = (tree == null) ? IntPtr.Zero : tree.getImpl();

			int retval = CkXmlU_SwapTreeW(m_pObj,inptr0);
			return (retval != 0);
		}



		/// <summary>
		/// Returns the text content within a given tag.
		/// </summary>
		/// <param name="tagName">The tag whose content is returned.</param>
		/// <returns>the tag content of a specific tag name.</returns>
		public string TagContent(string tagName)
		{
			IntPtr ptr = CkXmlU_tagContentW(m_pObj,tagName);
			return ckFromUni(ptr);
		}


		/// <summary>
		/// Tests to see if the current node (or element) tag equals the tag passed.
		/// </summary>
		/// <param name="tag">The tag string to compare against this node.</param>
		/// <returns>true if the tags match, otherwise false.</returns>
		public bool TagEquals(string tag)
		{
			int retval = CkXmlU_TagEqualsW(m_pObj,tag);
			return (retval != 0);
		}


		/// <summary>
		/// Returns the index of the child node having the given tagPath.
		/// </summary>
		/// <param name="tagPath">The path to the child.</param>
		/// <returns>the index of the child, or -1 for failure.</returns>
		public int TagIndex(string tagPath)
		{
			// -1 signals that no child matches tagPath. It is not a valid index.
			int retval = CkXmlU_TagIndexW(m_pObj,tagPath);
			return retval;
		}


		/// <summary>
		/// Tests to see if the tag prefix of the current node equals the namespace passed.
		/// </summary>
		/// <param name="ns">The namespace string to compare against this node's prefix.</param>
		/// <returns>true if the prefix matches, otherwise false.</returns>
		public bool TagNsEquals(string ns)
		{
			int retval = CkXmlU_TagNsEqualsW(m_pObj,ns);
			return (retval != 0);
		}


		/// <summary>
		/// Tests to see if the unprefixed tag of the current node equals the tag passed.  For example, if a node has tag "a:name", then TagUnpEquals("name") would return true.
		/// </summary>
		/// <param name="unprefixedTag">The unprefixed tag string to compare against this node.</param>
		/// <returns>true if the unprefixed tags match, otherwise false.</returns>
		public bool TagUnpEquals(string unprefixedTag)
		{
			int retval = CkXmlU_TagUnpEqualsW(m_pObj,unprefixedTag);
			return (retval != 0);
		}


		/// <summary>
		/// Unzips the Base64 data in the text content of the node.
		/// </summary>
		/// <returns>true for success, false for failure.</returns>
		public bool UnzipContent()
		{
			int retval = CkXmlU_UnzipContentW(m_pObj);
			return (retval != 0);
		}


		/// <summary>
		/// Recurses the subtree applying the unzip operation to zipped node content.  See the ZipTree method.
		/// </summary>
		/// <returns>true for success, false for failure.</returns>
		public bool UnzipTree()
		{
			int retval = CkXmlU_UnzipTreeW(m_pObj);
			return (retval != 0);
		}


		/// <summary>
		/// Searches for and updates a child node having the given tag path.  The tag path may consist of one tag name or a nested series of tags separated by forward slashes.
		/// </summary>
		/// <param name="tagPath">The tag path. Multiple nested sub-tags are separated by a forward slash.</param>
		/// <param name="autoCreate">Indicates if a new node should be created in the case where none are found.</param>
		/// <param name="value">The value to add or update in the node's content.</param>
		/// <returns>true for success, false for failure.</returns>
		public bool UpdateAt(string tagPath, bool autoCreate, string value)
		{
			// With autoCreate false and no matching node, the result is false and nothing is
			// added.
			int retval = CkXmlU_UpdateAtW(m_pObj,tagPath,(autoCreate) ? 1 : 0,value);
			return (retval != 0);
		}


		/// <summary>
		/// Same as UpdateAt, except that an attribute is added or updated within the child node indicated by the tagPath.
		/// </summary>
		/// <param name="tagPath">The tag path. Multiple nested sub-tags are separated by a forward slash.</param>
		/// <param name="autoCreate">Indicates if a new node should be created in the case where none are found.</param>
		/// <param name="attrName">The attribute name.</param>
		/// <param name="attrValue">The attribute value.</param>
		/// <returns>true for success, false for failure.</returns>
		public bool UpdateAttrAt(string tagPath, bool autoCreate, string attrName, string attrValue)
		{
			// autoCreate is sent as 1 or 0. When it is false and tagPath is absent, no attribute
			// is written and the result is false.
			int retval = CkXmlU_UpdateAttrAtW(m_pObj,tagPath,(autoCreate) ? 1 : 0,attrName,attrValue);
			return (retval != 0);
		}


		/// <summary>
		/// If an attribute already exists with the same name, then the value is updated. Otherwise a new attribute is added.
		/// </summary>
		/// <param name="attrName">The attribute name.</param>
		/// <param name="attrValue">The attribute value.</param>
		/// <returns>true for success, false for failure.</returns>
		public bool UpdateAttribute(string attrName, string attrValue)
		{
			int retval = CkXmlU_UpdateAttributeW(m_pObj,attrName,attrValue);
			return (retval != 0);
		}


		/// <summary>
		/// Same as UpdateAttribute, except that the value is an integer.
		/// </summary>
		/// <param name="attrName">The attribute name.</param>
		/// <param name="value">The attribute value.</param>
		/// <returns>true for success, false for failure.</returns>
		public bool UpdateAttributeInt(string attrName, int value)
		{
			int retval = CkXmlU_UpdateAttributeIntW(m_pObj,attrName,value);
			return (retval != 0);
		}


		/// <summary>
		/// If a child node exists having a given tag path, then the content of the child is updated with the new value.  Otherwise a new child node is added with the new value.
		/// </summary>
		/// <param name="tagPath">The path to the child.</param>
		/// <param name="value">The value of the child.</param>
		public void UpdateChildContent(string tagPath, string value)
		{
			CkXmlU_UpdateChildContentW(m_pObj,tagPath,value);
		}


		/// <summary>
		/// Same as UpdateChildContent, but the value is an integer.
		/// </summary>
		/// <param name="tagPath">The path to the child.</param>
		/// <param name="value">The value of the child.</param>
		public void UpdateChildContentInt(string tagPath, int value)
		{
			CkXmlU_UpdateChildContentIntW(m_pObj,tagPath,value);
		}


		/// <summary>
		/// Zips the current node's content and stores it as Base64.
		/// </summary>
		/// <returns>true for success, false for failure.</returns>
		public bool ZipContent()
		{
			int retval = CkXmlU_ZipContentW(m_pObj);
			return (retval != 0);
		}


		/// <summary>
		/// Recurses the subtree applying the Zip operation to node content.
		/// </summary>
		/// <returns>true for success, false for failure.</returns>
		public bool ZipTree()
		{
			int retval = CkXmlU_ZipTreeW(m_pObj);
			return (retval != 0);
		}
	}
}
