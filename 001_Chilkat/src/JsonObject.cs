using System;
using System.Text;
using System.Runtime.InteropServices;

namespace Chilkat {
	/// <summary>
	/// A JSON object contains JSON members.
	/// Each member has a name and a value. The member value may be a:
	/// <ul>
	/// <li>integer</li>
	/// <li>string</li>
	/// <li>date-time</li>
	/// <li>binary</li>
	/// <li>array</li>
	/// <li>object</li>
	/// <li>boolean</li>
	/// <li>null</li>
	/// </ul>
	/// </summary>
	public class JsonObject : CkObject
		{
		/// <summary>
		/// Internal Chilkat Object Pointer Handle
		/// </summary>
		private IntPtr m_pObj = IntPtr.Zero;

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint = "CkJsonObjectU_CreateW")]
		private static extern IntPtr CkJsonObjectU_CreateW();
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint = "CkJsonObjectU_DisposeW")]
		private static extern void CkJsonObjectU_DisposeW(IntPtr handle);
		  [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_debugLogFilePathW")]
		        static extern IntPtr CkJsonObjectU_debugLogFilePathW(IntPtr pObj);
		    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_putDebugLogFilePathW")]
		        static extern void CkJsonObjectU_putDebugLogFilePathW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
		  [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_delimiterCharW")]
		        static extern IntPtr CkJsonObjectU_delimiterCharW(IntPtr pObj);
		    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_putDelimiterCharW")]
		        static extern void CkJsonObjectU_putDelimiterCharW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
		  [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_getEmitCompactW")]
		        static extern int CkJsonObjectU_getEmitCompactW(IntPtr pObj);
		    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_putEmitCompactW")]
		        static extern void CkJsonObjectU_putEmitCompactW(IntPtr pObj, int newVal);
		  [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_getEmitCrLfW")]
		        static extern int CkJsonObjectU_getEmitCrLfW(IntPtr pObj);
		    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_putEmitCrLfW")]
		        static extern void CkJsonObjectU_putEmitCrLfW(IntPtr pObj, int newVal);
		  [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_getIW")]
		        static extern int CkJsonObjectU_getIW(IntPtr pObj);
		    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_putIW")]
		        static extern void CkJsonObjectU_putIW(IntPtr pObj, int newVal);
		  [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_getJW")]
		        static extern int CkJsonObjectU_getJW(IntPtr pObj);
		    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_putJW")]
		        static extern void CkJsonObjectU_putJW(IntPtr pObj, int newVal);
		  [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_getKW")]
		        static extern int CkJsonObjectU_getKW(IntPtr pObj);
		    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_putKW")]
		        static extern void CkJsonObjectU_putKW(IntPtr pObj, int newVal);
		  [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_lastErrorHtmlW")]
		        static extern IntPtr CkJsonObjectU_lastErrorHtmlW(IntPtr pObj);
		  [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_lastErrorTextW")]
		        static extern IntPtr CkJsonObjectU_lastErrorTextW(IntPtr pObj);
		  [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_lastErrorXmlW")]
		        static extern IntPtr CkJsonObjectU_lastErrorXmlW(IntPtr pObj);
		  [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_getLastMethodSuccessW")]
		        static extern int CkJsonObjectU_getLastMethodSuccessW(IntPtr pObj);
		    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_putLastMethodSuccessW")]
		        static extern void CkJsonObjectU_putLastMethodSuccessW(IntPtr pObj, int newVal);
		  [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_pathPrefixW")]
		        static extern IntPtr CkJsonObjectU_pathPrefixW(IntPtr pObj);
		    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_putPathPrefixW")]
		        static extern void CkJsonObjectU_putPathPrefixW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
		  [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_getSizeW")]
		        static extern int CkJsonObjectU_getSizeW(IntPtr pObj);
		  [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_getVerboseLoggingW")]
		        static extern int CkJsonObjectU_getVerboseLoggingW(IntPtr pObj);
		    [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_putVerboseLoggingW")]
		        static extern void CkJsonObjectU_putVerboseLoggingW(IntPtr pObj, int newVal);
		  [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_versionW")]
		        static extern IntPtr CkJsonObjectU_versionW(IntPtr pObj);
		  [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_AddArrayAtW")]
		        static extern int CkJsonObjectU_AddArrayAtW(IntPtr pObj, int index, [MarshalAs(UnmanagedType.LPWStr)] string name);
		  [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_AddArrayCopyAtW")]
		        static extern int CkJsonObjectU_AddArrayCopyAtW(IntPtr pObj, int index, [MarshalAs(UnmanagedType.LPWStr)] string name, IntPtr jarr);
		  [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_AddBoolAtW")]
		        static extern int CkJsonObjectU_AddBoolAtW(IntPtr pObj, int index, [MarshalAs(UnmanagedType.LPWStr)] string name, int value);
		  [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_AddIntAtW")]
		        static extern int CkJsonObjectU_AddIntAtW(IntPtr pObj, int index, [MarshalAs(UnmanagedType.LPWStr)] string name, int value);
		  [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_AddNullAtW")]
		        static extern int CkJsonObjectU_AddNullAtW(IntPtr pObj, int index, [MarshalAs(UnmanagedType.LPWStr)] string name);
		  [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_AddNumberAtW")]
		        static extern int CkJsonObjectU_AddNumberAtW(IntPtr pObj, int index, [MarshalAs(UnmanagedType.LPWStr)] string name, [MarshalAs(UnmanagedType.LPWStr)] string numericStr);
		  [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_AddObjectAtW")]
		        static extern int CkJsonObjectU_AddObjectAtW(IntPtr pObj, int index, [MarshalAs(UnmanagedType.LPWStr)] string name);
		  [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_AddObjectCopyAtW")]
		        static extern int CkJsonObjectU_AddObjectCopyAtW(IntPtr pObj, int index, [MarshalAs(UnmanagedType.LPWStr)] string name, IntPtr jsonObj);
		  [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_AddStringAtW")]
		        static extern int CkJsonObjectU_AddStringAtW(IntPtr pObj, int index, [MarshalAs(UnmanagedType.LPWStr)] string name, [MarshalAs(UnmanagedType.LPWStr)] string value);
		  [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_AppendArrayW")]
		        static extern IntPtr CkJsonObjectU_AppendArrayW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string name);
		  [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_AppendArrayCopyW")]
		        static extern int CkJsonObjectU_AppendArrayCopyW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string name, IntPtr jarr);
		  [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_AppendBoolW")]
		        static extern int CkJsonObjectU_AppendBoolW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string name, int value);
		  [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_AppendIntW")]
		        static extern int CkJsonObjectU_AppendIntW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string name, int value);
		  [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_AppendObjectW")]
		        static extern IntPtr CkJsonObjectU_AppendObjectW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string name);
		  [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_AppendObjectCopyW")]
		        static extern int CkJsonObjectU_AppendObjectCopyW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string name, IntPtr jsonObj);
		  [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_AppendStringW")]
		        static extern int CkJsonObjectU_AppendStringW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string name, [MarshalAs(UnmanagedType.LPWStr)] string value);
		  [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_AppendStringArrayW")]
		        static extern int CkJsonObjectU_AppendStringArrayW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string name, IntPtr values);
		  [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_ArrayAtW")]
		        static extern IntPtr CkJsonObjectU_ArrayAtW(IntPtr pObj, int index);
		  [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_ArrayOfW")]
		        static extern IntPtr CkJsonObjectU_ArrayOfW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string jsonPath);
		  [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_BoolAtW")]
		        static extern int CkJsonObjectU_BoolAtW(IntPtr pObj, int index);
		  [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_BoolOfW")]
		        static extern int CkJsonObjectU_BoolOfW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string jsonPath);
		  [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_BytesOfW")]
		        static extern int CkJsonObjectU_BytesOfW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string jsonPath, [MarshalAs(UnmanagedType.LPWStr)] string encoding, IntPtr bd);
		  [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_ClearW")]
		        static extern void CkJsonObjectU_ClearW(IntPtr pObj);
		  [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_CloneW")]
		        static extern IntPtr CkJsonObjectU_CloneW(IntPtr pObj);
		  [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_DateOfW")]
		        static extern int CkJsonObjectU_DateOfW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string jsonPath, IntPtr dateTime);
		  [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_DeleteW")]
		        static extern int CkJsonObjectU_DeleteW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string name);
		  [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_DeleteAtW")]
		        static extern int CkJsonObjectU_DeleteAtW(IntPtr pObj, int index);
		  [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_DtOfW")]
		        static extern int CkJsonObjectU_DtOfW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string jsonPath, int bLocal, IntPtr dt);
		  [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_emitW")]
		        static extern IntPtr CkJsonObjectU_emitW(IntPtr pObj);
		  [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_EmitBdW")]
		        static extern int CkJsonObjectU_EmitBdW(IntPtr pObj, IntPtr bd);
		  [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_EmitSbW")]
		        static extern int CkJsonObjectU_EmitSbW(IntPtr pObj, IntPtr sb);
		  [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_emitWithSubsW")]
		        static extern IntPtr CkJsonObjectU_emitWithSubsW(IntPtr pObj, IntPtr subs, int omitEmpty);
		  [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_FindObjectWithMemberW")]
		        static extern IntPtr CkJsonObjectU_FindObjectWithMemberW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string name);
		  [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_FindRecordW")]
		        static extern IntPtr CkJsonObjectU_FindRecordW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string arrayPath, [MarshalAs(UnmanagedType.LPWStr)] string relPath, [MarshalAs(UnmanagedType.LPWStr)] string value, int caseSensitive);
		  [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_findRecordStringW")]
		        static extern IntPtr CkJsonObjectU_findRecordStringW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string arrayPath, [MarshalAs(UnmanagedType.LPWStr)] string relPath, [MarshalAs(UnmanagedType.LPWStr)] string value, int caseSensitive, [MarshalAs(UnmanagedType.LPWStr)] string retRelPath);
		  [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_FirebaseApplyEventW")]
		        static extern int CkJsonObjectU_FirebaseApplyEventW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string name, [MarshalAs(UnmanagedType.LPWStr)] string data);
		  [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_FirebasePatchW")]
		        static extern int CkJsonObjectU_FirebasePatchW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string jsonPath, [MarshalAs(UnmanagedType.LPWStr)] string jsonData);
		  [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_FirebasePutW")]
		        static extern int CkJsonObjectU_FirebasePutW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string jsonPath, [MarshalAs(UnmanagedType.LPWStr)] string value);
		  [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_GetDocRootW")]
		        static extern IntPtr CkJsonObjectU_GetDocRootW(IntPtr pObj);
		  [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_HasMemberW")]
		        static extern int CkJsonObjectU_HasMemberW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string jsonPath);
		  [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_IndexOfW")]
		        static extern int CkJsonObjectU_IndexOfW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string name);
		  [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_IntAtW")]
		        static extern int CkJsonObjectU_IntAtW(IntPtr pObj, int index);
		  [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_IntOfW")]
		        static extern int CkJsonObjectU_IntOfW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string jsonPath);
		  [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_IsNullAtW")]
		        static extern int CkJsonObjectU_IsNullAtW(IntPtr pObj, int index);
		  [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_IsNullOfW")]
		        static extern int CkJsonObjectU_IsNullOfW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string jsonPath);
		  [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_JsonTypeOfW")]
		        static extern int CkJsonObjectU_JsonTypeOfW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string jsonPath);
		  [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_LoadW")]
		        static extern int CkJsonObjectU_LoadW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string json);
		  [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_LoadBdW")]
		        static extern int CkJsonObjectU_LoadBdW(IntPtr pObj, IntPtr bd);
		  [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_LoadFileW")]
		        static extern int CkJsonObjectU_LoadFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string path);
		  [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_LoadPredefinedW")]
		        static extern int CkJsonObjectU_LoadPredefinedW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string name);
		  [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_LoadSbW")]
		        static extern int CkJsonObjectU_LoadSbW(IntPtr pObj, IntPtr sb);
		  [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_MoveMemberW")]
		        static extern int CkJsonObjectU_MoveMemberW(IntPtr pObj, int fromIndex, int toIndex);
		  [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_nameAtW")]
		        static extern IntPtr CkJsonObjectU_nameAtW(IntPtr pObj, int index);
		  [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_ObjectAtW")]
		        static extern IntPtr CkJsonObjectU_ObjectAtW(IntPtr pObj, int index);
		  [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_ObjectOfW")]
		        static extern IntPtr CkJsonObjectU_ObjectOfW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string jsonPath);
		  [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_PredefineW")]
		        static extern int CkJsonObjectU_PredefineW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string name);
		  [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_RenameW")]
		        static extern int CkJsonObjectU_RenameW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string oldName, [MarshalAs(UnmanagedType.LPWStr)] string newName);
		  [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_RenameAtW")]
		        static extern int CkJsonObjectU_RenameAtW(IntPtr pObj, int index, [MarshalAs(UnmanagedType.LPWStr)] string name);
		  [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_SaveLastErrorW")]
		        static extern int CkJsonObjectU_SaveLastErrorW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string path);
		  [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_SetBoolAtW")]
		        static extern int CkJsonObjectU_SetBoolAtW(IntPtr pObj, int index, int value);
		  [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_SetBoolOfW")]
		        static extern int CkJsonObjectU_SetBoolOfW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string jsonPath, int value);
		  [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_SetIntAtW")]
		        static extern int CkJsonObjectU_SetIntAtW(IntPtr pObj, int index, int value);
		  [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_SetIntOfW")]
		        static extern int CkJsonObjectU_SetIntOfW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string jsonPath, int value);
		  [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_SetNullAtW")]
		        static extern int CkJsonObjectU_SetNullAtW(IntPtr pObj, int index);
		  [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_SetNullOfW")]
		        static extern int CkJsonObjectU_SetNullOfW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string jsonPath);
		  [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_SetNumberAtW")]
		        static extern int CkJsonObjectU_SetNumberAtW(IntPtr pObj, int index, [MarshalAs(UnmanagedType.LPWStr)] string value);
		  [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_SetNumberOfW")]
		        static extern int CkJsonObjectU_SetNumberOfW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string jsonPath, [MarshalAs(UnmanagedType.LPWStr)] string value);
		  [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_SetStringAtW")]
		        static extern int CkJsonObjectU_SetStringAtW(IntPtr pObj, int index, [MarshalAs(UnmanagedType.LPWStr)] string value);
		  [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_SetStringOfW")]
		        static extern int CkJsonObjectU_SetStringOfW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string jsonPath, [MarshalAs(UnmanagedType.LPWStr)] string value);
		  [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_SizeOfArrayW")]
		        static extern int CkJsonObjectU_SizeOfArrayW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string jsonPath);
		  [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_stringAtW")]
		        static extern IntPtr CkJsonObjectU_stringAtW(IntPtr pObj, int index);
		  [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_stringOfW")]
		        static extern IntPtr CkJsonObjectU_stringOfW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string jsonPath);
		  [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_StringOfSbW")]
		        static extern int CkJsonObjectU_StringOfSbW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string jsonPath, IntPtr sb);
		  [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_SwapW")]
		        static extern int CkJsonObjectU_SwapW(IntPtr pObj, int index1, int index2);
		  [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_TypeAtW")]
		        static extern int CkJsonObjectU_TypeAtW(IntPtr pObj, int index);
		  [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_UpdateBdW")]
		        static extern int CkJsonObjectU_UpdateBdW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string jsonPath, [MarshalAs(UnmanagedType.LPWStr)] string encoding, IntPtr bd);
		  [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_UpdateBoolW")]
		        static extern int CkJsonObjectU_UpdateBoolW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string jsonPath, int value);
		  [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_UpdateIntW")]
		        static extern int CkJsonObjectU_UpdateIntW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string jsonPath, int value);
		  [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_UpdateNewArrayW")]
		        static extern int CkJsonObjectU_UpdateNewArrayW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string jsonPath);
		  [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_UpdateNewObjectW")]
		        static extern int CkJsonObjectU_UpdateNewObjectW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string jsonPath);
		  [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_UpdateNullW")]
		        static extern int CkJsonObjectU_UpdateNullW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string jsonPath);
		  [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_UpdateNumberW")]
		        static extern int CkJsonObjectU_UpdateNumberW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string jsonPath, [MarshalAs(UnmanagedType.LPWStr)] string numericStr);
		  [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_UpdateSbW")]
		        static extern int CkJsonObjectU_UpdateSbW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string jsonPath, IntPtr sb);
		  [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_UpdateStringW")]
		        static extern int CkJsonObjectU_UpdateStringW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string jsonPath, [MarshalAs(UnmanagedType.LPWStr)] string value);
		  [DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_WriteFileW")]
		        static extern int CkJsonObjectU_WriteFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string path);
		  	  
		  /// <summary>
		  /// Set only by the constructors and cleared by disposeUnmanaged, so the native handle is
		  /// released at most once for this wrapper.
		  /// </summary>
		  private bool m_needDisposal = false;

		/// <summary>
		/// Default constructor
		/// </summary>
		public JsonObject()
			{
			// The wrapper owns the handle it creates, so it must release it when disposed or
			// finalized.
			m_pObj = CkJsonObjectU_CreateW();
			// Marks the handle for release, so disposeUnmanaged frees it on the first call and
			// skips it on later ones.
			m_needDisposal = true;
			}

		/// <summary>
		/// internal - do not call
		/// </summary>
		public JsonObject(IntPtr handle)
			{
			// Takes ownership of the passed handle, because m_needDisposal is set just as for a
			// created object. Passing a handle that another wrapper also owns would release it
			// twice.
			m_pObj = handle;
			// Every handle returned by AppendArray, AppendObject, ArrayAt, ArrayOf, Clone,
			// FindObjectWithMember, FindRecord, GetDocRoot, ObjectAt and ObjectOf comes through
			// here, so each returned wrapper releases its own handle.
			m_needDisposal = true;
			}

		/// <summary>
		/// Releases the native object once.
		/// </summary>
		protected override void disposeUnmanaged()
			{
			// The flag is cleared before the native call. A second call, such as the finalizer
			// running after an explicit dispose, then finds it false and does nothing.
			if (m_needDisposal) {
				m_needDisposal = false;
				// The handle is copied and m_pObj is zeroed before the native release. Afterwards
				// getImpl and every member pass IntPtr.Zero instead of a pointer that has already
				// been freed.
				IntPtr tempVal = m_pObj;
				m_pObj = IntPtr.Zero;
				// The handle is released only after this wrapper's state shows it as gone.
				CkJsonObjectU_DisposeW(tempVal);
				}
			}

		/// <summary>
		/// The finalizer is a fallback for wrappers that are never disposed explicitly. It can run
		/// on the finalizer thread at any time after the last reference is dropped.
		/// </summary>
		~JsonObject()
			{
			// This is safe to repeat, because disposeUnmanaged is guarded by m_needDisposal.
			disposeUnmanaged();
			}

			/// <summary>
			/// The low-level native handle for this object.
			/// </summary>
			public IntPtr getImpl()
				{
				// Returns IntPtr.Zero after disposal. Other wrappers pass this value straight into
				// native calls, such as the *Copy methods below.
				return m_pObj;
				}

	  	/// <summary>
		/// If this property is set to a file path, debug-level information is logged to that file.
		/// </summary>
		public string DebugLogFilePath {
		      // The native call returns a pointer to a UTF-16 string, which the base class helper
		      // ckFromUni converts to a managed string.
		      get { return ckFromUni(CkJsonObjectU_debugLogFilePathW(m_pObj)); }
		      set { CkJsonObjectU_putDebugLogFilePathW(m_pObj, value); }	  
		  }
		  /// <summary>
		/// The character used to delimit paths. The default value is ".". Can be any single character.
		/// </summary>
		public string DelimiterChar {
		      // Path-based methods split jsonPath on this character. Changing it changes how every
		      // existing path string is read.
		      get { return ckFromUni(CkJsonObjectU_delimiterCharW(m_pObj)); }
		      set { CkJsonObjectU_putDelimiterCharW(m_pObj, value); }	  
		  }
		  /// <summary>
		/// Determines if the emitted JSON will contain whitespace and CRLF's for readability.
		/// </summary>
		public bool EmitCompact {
		      // Any nonzero native value reads as true, not only 1.
		      get { return (CkJsonObjectU_getEmitCompactW(m_pObj) == 0) ? false : true; }
		      // A bool crosses the native boundary as an int, with 1 for true and 0 for false.
		      set { CkJsonObjectU_putEmitCompactW(m_pObj, value ? 1 : 0); }	  
		  }
		  /// <summary>
		/// Determines if the emitted JSON contains CRLF or LF line termination. The default is LF line termination.
		/// </summary>
		public bool EmitCrLf {
		      get { return (CkJsonObjectU_getEmitCrLfW(m_pObj) == 0) ? false : true; }
		      set { CkJsonObjectU_putEmitCrLfW(m_pObj, value ? 1 : 0); }	  
		  }
		  /// <summary>
		/// Emit option controlling how certain characters are escaped when emitting JSON.
		/// </summary>
		public int I {
		      // The wrapper passes the int through unchanged and checks no range.
		      get { return CkJsonObjectU_getIW(m_pObj); }
		      set { CkJsonObjectU_putIW(m_pObj, value); }	  
		  }
		  /// <summary>
		/// Emit option controlling how double quotes are escaped when emitting JSON.
		/// </summary>
		public int J {
		      get { return CkJsonObjectU_getJW(m_pObj); }
		      set { CkJsonObjectU_putJW(m_pObj, value); }	  
		  }
		  /// <summary>
		/// Emit option controlling the encoding of the emitted JSON.
		/// </summary>
		public int K {
		      get { return CkJsonObjectU_getKW(m_pObj); }
		      set { CkJsonObjectU_putKW(m_pObj, value); }	  
		  }
		  /// <summary>
		/// Provides information about the last failure that occurred.
		/// </summary>
		public string LastErrorHtml {
		      get { return ckFromUni(CkJsonObjectU_lastErrorHtmlW(m_pObj)); }
		  	  
		  }
		  /// <summary>
		/// Provides information about the last failure that occurred.
		/// </summary>
		public string LastErrorText {
		      get { return ckFromUni(CkJsonObjectU_lastErrorTextW(m_pObj)); }
		  	  
		  }
		  /// <summary>
		/// Provides information about the last failure that occurred.
		/// </summary>
		public string LastErrorXml {
		      get { return ckFromUni(CkJsonObjectU_lastErrorXmlW(m_pObj)); }
		  	  
		  }
		  /// <summary>
		/// Indicates whether or not the last called method succeeded.
		/// </summary>
		public bool LastMethodSuccess {
		      // This reflects the most recent native call on this object. It is the only signal
		      // that tells a failure apart from a genuine zero, empty or false result in the
		      // methods that return int, string or bool directly.
		      get { return (CkJsonObjectU_getLastMethodSuccessW(m_pObj) == 0) ? false : true; }
		      // Writable, so a caller can reset it before a call and test it afterwards.
		      set { CkJsonObjectU_putLastMethodSuccessW(m_pObj, value ? 1 : 0); }	  
		  }
		  /// <summary>
		/// A prefix (typically empty) applied to the paths passed to path-based methods.
		/// </summary>
		public string PathPrefix {
		      get { return ckFromUni(CkJsonObjectU_pathPrefixW(m_pObj)); }
		      // This prefix applies to every later path-based call on this object until it is
		      // changed.
		      set { CkJsonObjectU_putPathPrefixW(m_pObj, value); }	  
		  }
		  /// <summary>
		/// The number of JSON members contained in the current object.
		/// </summary>
		public int Size {
		      // This counts only the direct members of this object, not nested ones.
		      get { return CkJsonObjectU_getSizeW(m_pObj); }
		  	  
		  }
		  /// <summary>
		/// Enables verbose logging to LastErrorText for this JsonObject instance.
		/// </summary>
		public bool VerboseLogging {
		      get { return (CkJsonObjectU_getVerboseLoggingW(m_pObj) == 0) ? false : true; }
		      set { CkJsonObjectU_putVerboseLoggingW(m_pObj, value ? 1 : 0); }	  
		  }
		  /// <summary>
		/// Version of the Chilkat JSON library.
		/// </summary>
		public string Version {
		      get { return ckFromUni(CkJsonObjectU_versionW(m_pObj)); }
		  	  
		  }
		  /// <summary>
		/// Adds a new empty array in this JSON object at a specific index.
		/// Pass -1 to add at the end.
		/// </summary>
		public bool AddArrayAt(int index, string name)
		  {
		    // An index of -1 appends at the end, as described above. The member name is marshalled
		    // as a UTF-16 string.
		    int retVal = CkJsonObjectU_AddArrayAtW(m_pObj, index, name);
		  
		  	
		    // The native result is an int. Zero means failure and any other value means success, a
		    // pattern every bool-returning method here follows.
		    return (retVal == 0) ? false : true;
		  }
		  /// <summary>
		/// Insert a copy of jarr in this JSON object at a specific index.
		/// Pass -1 to insert at the end.
		/// </summary>
		public bool AddArrayCopyAt(int index, string name, JsonArray jarr)
		  {
				// A null jarr is passed to the native call as IntPtr.Zero, and the native side
				// decides the result.
				IntPtr inst_jarr = IntPtr.Zero;
				if (jarr != null) { inst_jarr = jarr.getImpl(); }

		    // The array is copied, so later changes to jarr do not affect this object, and jarr
		    // stays owned by the caller.
		    int retVal = CkJsonObjectU_AddArrayCopyAtW(m_pObj, index, name, inst_jarr);
		  
		  	
		    return (retVal == 0) ? false : true;
		  }
		  /// <summary>
		/// Insert a new Boolean value at a specific index.
		/// Pass -1 to insert at the end.
		/// </summary>
		public bool AddBoolAt(int index, string name, bool value)
		  {
		    int v_value;
				// true becomes 1 and false becomes 0 for the int parameter on the native side.
				v_value  = (value == true) ? 1 : 0;
				int retVal = CkJsonObjectU_AddBoolAtW(m_pObj, index, name, v_value);
		  
		  	
		    return (retVal == 0) ? false : true;
		  }
		  /// <summary>
		/// Insert a new Int value at a specific index.
		/// Pass -1 to insert at the end.
		/// </summary>
		public bool AddIntAt(int index, string name, int value)
		  {
		    int retVal = CkJsonObjectU_AddIntAtW(m_pObj, index, name, value);
		  
		  	
		    return (retVal == 0) ? false : true;
		  }
		  /// <summary>
		/// Inserts a null value at a specific index.
		/// Pass -1 to insert at the end.
		/// </summary>
		public bool AddNullAt(int index, string name)
		  {
		    int retVal = CkJsonObjectU_AddNullAtW(m_pObj, index, name);
		  
		  	
		    return (retVal == 0) ? false : true;
		  }
		  /// <summary>
		/// Inserts a numeric value at a specific index.
		/// Pass -1 to insert at the end.
		/// </summary>
		public bool AddNumberAt(int index, string name, string numericStr)
		  {
		    // The number is passed as text, so its digits reach the native side exactly as written
		    // by the caller, with no conversion to double on the managed side.
		    int retVal = CkJsonObjectU_AddNumberAtW(m_pObj, index, name, numericStr);
		  
		  	
		    return (retVal == 0) ? false : true;
		  }
		  /// <summary>
		/// Insert a new empty object in this JSON object at a specific index.
		/// Pass -1 to insert at the end.
		/// </summary>
		public bool AddObjectAt(int index, string name)
		  {
		    int retVal = CkJsonObjectU_AddObjectAtW(m_pObj, index, name);
		  
		  	
		    return (retVal == 0) ? false : true;
		  }
		  /// <summary>
		/// Insert a copy of jsonObj in this JSON object at a specific index.
		/// Pass -1 to insert at the end.
		/// </summary>
		public bool AddObjectCopyAt(int index, string name, JsonObject jsonObj)
		  {
				// A null jsonObj becomes IntPtr.Zero, the same value a disposed JsonObject would
				// pass.
				IntPtr inst_jsonObj = IntPtr.Zero;
				if (jsonObj != null) { inst_jsonObj = jsonObj.getImpl(); }

		    // A copy is inserted, and jsonObj keeps its own handle and ownership.
		    int retVal = CkJsonObjectU_AddObjectCopyAtW(m_pObj, index, name, inst_jsonObj);
		  
		  	
		    return (retVal == 0) ? false : true;
		  }
		  /// <summary>
		/// Inserts a string value at a specific index.
		/// Pass -1 to insert at the end.
		/// </summary>
		public bool AddStringAt(int index, string name, string value)
		  {
		    int retVal = CkJsonObjectU_AddStringAtW(m_pObj, index, name, value);
		  
		  	
		    return (retVal == 0) ? false : true;
		  }
		  /// <summary>
		/// Appends a new empty array to the end of this JSON object. Returns null on failure.
		/// </summary>
		public JsonArray AppendArray(string name)
		  {
		    // The returned handle refers to the newly appended array, and the new JsonArray
		    // wrapper takes ownership of that handle.
		    IntPtr objHandle = CkJsonObjectU_AppendArrayW(m_pObj, name);
				// IntPtr.Zero means the append failed. It is reported as null rather than as an
				// empty wrapper.
				if (objHandle == IntPtr.Zero) { return null; }

				JsonArray retval = new JsonArray(objHandle);
		    
		  	
		    return retval;
		  }
		  /// <summary>
		/// Appends a copy of jarr to the end of this JSON object.
		/// </summary>
		public bool AppendArrayCopy(string name, JsonArray jarr)
		  {
				IntPtr inst_jarr = IntPtr.Zero;
				if (jarr != null) { inst_jarr = jarr.getImpl(); }

		    int retVal = CkJsonObjectU_AppendArrayCopyW(m_pObj, name, inst_jarr);
		  
		  	
		    return (retVal == 0) ? false : true;
		  }
		  /// <summary>
		/// Appends a Boolean value to the end of this JSON object.
		/// </summary>
		public bool AppendBool(string name, bool value)
		  {
		    int v_value;
				v_value  = (value == true) ? 1 : 0;
				int retVal = CkJsonObjectU_AppendBoolW(m_pObj, name, v_value);
		  
		  	
		    return (retVal == 0) ? false : true;
		  }
		  /// <summary>
		/// Appends an integer value to the end of this JSON object.
		/// </summary>
		public bool AppendInt(string name, int value)
		  {
		    int retVal = CkJsonObjectU_AppendIntW(m_pObj, name, value);
		  
		  	
		    return (retVal == 0) ? false : true;
		  }
		  /// <summary>
		/// Appends a new empty object to the end of this JSON object. Returns null on failure.
		/// </summary>
		public JsonObject AppendObject(string name)
		  {
		    // Changes made through the returned JsonObject apply to the new member inside this
		    // document.
		    IntPtr objHandle = CkJsonObjectU_AppendObjectW(m_pObj, name);
				// IntPtr.Zero on failure is returned as null, so callers must check for null
				// before use.
				if (objHandle == IntPtr.Zero) { return null; }

				JsonObject retval = new JsonObject(objHandle);
		    
		  	
		    return retval;
		  }
		  /// <summary>
		/// Appends a copy of jsonObj to the end of this JSON object.
		/// </summary>
		public bool AppendObjectCopy(string name, JsonObject jsonObj)
		  {
				IntPtr inst_jsonObj = IntPtr.Zero;
				if (jsonObj != null) { inst_jsonObj = jsonObj.getImpl(); }

		    int retVal = CkJsonObjectU_AppendObjectCopyW(m_pObj, name, inst_jsonObj);
		  
		  	
		    return (retVal == 0) ? false : true;
		  }
		  /// <summary>
		/// Appends a string value to the end of this JSON object.
		/// </summary>
		public bool AppendString(string name, string value)
		  {
		    int retVal = CkJsonObjectU_AppendStringW(m_pObj, name, value);
		  
		  	
		    return (retVal == 0) ? false : true;
		  }
		  /// <summary>
		/// Append the array of string values in values to the end of this JSON object.
		/// </summary>
		public bool AppendStringArray(string name, StringTable values)
		  {
				IntPtr inst_values = IntPtr.Zero;
				// A null StringTable is passed as IntPtr.Zero.
				if (values != null) { inst_values = values.getImpl(); }

		    int retVal = CkJsonObjectU_AppendStringArrayW(m_pObj, name, inst_values);
		  
		  	
		    return (retVal == 0) ? false : true;
		  }
		  /// <summary>
		/// Returns the array at the given index. Index 0 is the first member in this object. 
		/// Returns null if there is no array at the given index.
		/// </summary>
		public JsonArray ArrayAt(int index)
		  {
		    // Index 0 is the first member. A missing index or a member that is not an array both
		    // produce IntPtr.Zero, which becomes null.
		    IntPtr objHandle = CkJsonObjectU_ArrayAtW(m_pObj, index);
				if (objHandle == IntPtr.Zero) { return null; }

				JsonArray retval = new JsonArray(objHandle);
		    
		  	
		    return retval;
		  }
		  /// <summary>
		/// Returns the array at the given path, or null if there is no array at the path.
		/// </summary>
		public JsonArray ArrayOf(string jsonPath)
		  {
		    // The path is resolved with DelimiterChar and PathPrefix.
		    IntPtr objHandle = CkJsonObjectU_ArrayOfW(m_pObj, jsonPath);
				if (objHandle == IntPtr.Zero) { return null; }

				JsonArray retval = new JsonArray(objHandle);
		    
		  	
		    return retval;
		  }
		  /// <summary>
		/// Returns the boolean at the given index. Index 0 is the first member in this object. 
		/// </summary>
		public bool BoolAt(int index)
		  {
		    // The wrapper cannot tell false apart from failure; check LastMethodSuccess for that.
		    int retVal = CkJsonObjectU_BoolAtW(m_pObj, index);
		  
		  	
		    return (retVal == 0) ? false : true;
		  }
		  /// <summary>
		/// Returns the boolean found at the given path.
		/// </summary>
		public bool BoolOf(string jsonPath)
		  {
		    int retVal = CkJsonObjectU_BoolOfW(m_pObj, jsonPath);
		  
		  	
		    return (retVal == 0) ? false : true;
		  }
		  /// <summary>
		/// Gets the JSON member value at jsonPath as binary data in a BinData object, decoded using the given encoding.
		/// </summary>
		public bool BytesOf(string jsonPath, string encoding, Chilkat.BinData bd)
		  {
				IntPtr inst_bd = IntPtr.Zero;
				// bd receives the decoded bytes. A null bd is passed as IntPtr.Zero.
				if (bd != null) { inst_bd = bd.getImpl(); }

		    int retVal = CkJsonObjectU_BytesOfW(m_pObj, jsonPath, encoding, inst_bd);
		  
		  	
		    return (retVal == 0) ? false : true;
		  }
		  /// <summary>
		/// Removes all members from the object.
		/// </summary>
		public void Clear()
		  {
		    CkJsonObjectU_ClearW(m_pObj);
		  }
		  /// <summary>
		/// Returns a copy of the current object.
		/// </summary>
		public Chilkat.JsonObject Clone()
		  {
		    // The clone gets its own handle, owned and released by the returned wrapper
		    // independently of this one.
		    IntPtr objHandle = CkJsonObjectU_CloneW(m_pObj);
				if (objHandle == IntPtr.Zero) { return null; }

				Chilkat.JsonObject retval = new Chilkat.JsonObject(objHandle);
		    
		  	
		    return retval;
		  }
		  /// <summary>
		/// Loads the date/time found at the given path into dateTime.
		/// </summary>
		public bool DateOf(string jsonPath, Chilkat.CkDateTime dateTime)
		  {
				IntPtr inst_dateTime = IntPtr.Zero;
				// dateTime is filled in place, and a null is passed as IntPtr.Zero.
				if (dateTime != null) { inst_dateTime = dateTime.getImpl(); }

		    int retVal = CkJsonObjectU_DateOfW(m_pObj, jsonPath, inst_dateTime);
		  
		  	
		    return (retVal == 0) ? false : true;
		  }
		  /// <summary>
		/// Deletes the member having the specified name.
		/// </summary>
		public bool Delete(string name)
		  {
		    // Deleting shifts the indices of all later members down by one, which affects any
		    // saved indices.
		    int retVal = CkJsonObjectU_DeleteW(m_pObj, name);
		  
		  	
		    return (retVal == 0) ? false : true;
		  }
		  /// <summary>
		/// Deletes the member at the given index.
		/// </summary>
		public bool DeleteAt(int index)
		  {
		    // Later members move down one index after this call.
		    int retVal = CkJsonObjectU_DeleteAtW(m_pObj, index);
		  
		  	
		    return (retVal == 0) ? false : true;
		  }
		  /// <summary>
		/// Loads the date/time found at jsonPath into dt. The bLocal argument tells whether to use UTC or the local time zone.
		/// </summary>
		public bool DtOf(string jsonPath, bool bLocal, Chilkat.DtObj dt)
		  {
		    int v_bLocal;
				// true selects local time and false selects UTC, passed as 1 or 0.
				v_bLocal  = (bLocal == true) ? 1 : 0;
				IntPtr inst_dt = IntPtr.Zero;
				if (dt != null) { inst_dt = dt.getImpl(); }

		    int retVal = CkJsonObjectU_DtOfW(m_pObj, jsonPath, v_bLocal, inst_dt);
		  
		  	
		    return (retVal == 0) ? false : true;
		  }
		  /// <summary>
		/// Emits the JSON object to a string.
		/// </summary>
		public string Emit()
		{
			// The output format depends on EmitCompact, EmitCrLf, I, J and K at the time of the
			// call.
			IntPtr objHandle = CkJsonObjectU_emitW(m_pObj);
			// The UTF-16 result is converted through ckFromUni.
			return ckFromUni(objHandle);
	
		  }
		  /// <summary>
		/// Emits the JSON to a BinData.
		/// </summary>
		public bool EmitBd(Chilkat.BinData bd)
		  {
				IntPtr inst_bd = IntPtr.Zero;
				if (bd != null) { inst_bd = bd.getImpl(); }

		    int retVal = CkJsonObjectU_EmitBdW(m_pObj, inst_bd);
		  
		  	
		    return (retVal == 0) ? false : true;
		  }
		  /// <summary>
		/// Emits the JSON to a StringBuilder.
		/// </summary>
		public bool EmitSb(Chilkat.StringBuilder sb)
		  {
				IntPtr inst_sb = IntPtr.Zero;
				if (sb != null) { inst_sb = sb.getImpl(); }

		    int retVal = CkJsonObjectU_EmitSbW(m_pObj, inst_sb);
		  
		  	
		    return (retVal == 0) ? false : true;
		  }
		  /// <summary>
		/// Emits JSON to a string, and substitutes variables for values.
		/// </summary>
		public string EmitWithSubs(Chilkat.Hashtable subs, bool omitEmpty)
		  {
		    int v_omitEmpty;
				v_omitEmpty  = (omitEmpty == true) ? 1 : 0;
				IntPtr inst_subs = IntPtr.Zero;
				// A null subs is passed as IntPtr.Zero. omitEmpty is passed as 1 or 0.
				if (subs != null) { inst_subs = subs.getImpl(); }

		    IntPtr objHandle = CkJsonObjectU_emitWithSubsW(m_pObj, inst_subs, v_omitEmpty);
		  
		    return ckFromUni(objHandle);

		  }
		  /// <summary>
		/// Recursively searches for the first object with a member having the given name. Returns null if not found. 
		/// </summary>
		public Chilkat.JsonObject FindObjectWithMember(string name)
		  {
		    // The search goes through nested content. The result is a new owning wrapper, or null
		    // if nothing is found.
		    IntPtr objHandle = CkJsonObjectU_FindObjectWithMemberW(m_pObj, name);
				if (objHandle == IntPtr.Zero) { return null; }

				Chilkat.JsonObject retval = new Chilkat.JsonObject(objHandle);
		    
		  	
		    return retval;
		  }
		  /// <summary>
		/// Finds the first JSON array member located at arraypath that contains a member (at relpath) with the matching value.
		/// For example:
		/// <br />
		/// { "items": [
		/// <br />
		/// { "color": "red"},
		/// <br />
		/// { "color": "green"},
		/// <br />
		/// { "color": "blue"}
		/// <br />
		/// ]
		/// <br />
		/// }
		/// <br />
		/// Let's say we want the object containing color = "green". We'd call json.FindRecord("items","color","green",true). The method return 
		/// value would be the object {"color": "green"}.
		/// <br />
		/// Returns null if not found.
		/// </summary>
		public Chilkat.JsonObject FindRecord(string arrayPath, string relPath, string value, bool caseSensitive)
		  {
		    int v_caseSensitive;
				// With caseSensitive set to false, "Green" would also match "green" in the example
				// above.
				v_caseSensitive  = (caseSensitive == true) ? 1 : 0;
				// Only the first matching record is returned.
				IntPtr objHandle = CkJsonObjectU_FindRecordW(m_pObj, arrayPath, relPath, value, v_caseSensitive);
				if (objHandle == IntPtr.Zero) { return null; }

				Chilkat.JsonObject retval = new Chilkat.JsonObject(objHandle);
		    
		  	
		    return retval;
		  }
		  /// <summary>
		/// Returns the member value of the first record found. The retRelPath indicates the relative path of the desired return value.
		/// For example,
		/// <br />
		/// { "items": [
		/// <br />
		/// { "color": {"name": "red", "h": 0, "s": 100, "l": 50} },
		/// <br />
		/// { "color": {"name": "green", "h": 120, "s": 97, "l": 50} },
		/// <br />
		/// { "color": {"name": "blue", "h": 240, "s": 100, "l": 50} }
		/// <br />
		/// ]
		/// <br />
		/// }
		/// <br />
		/// Calling json.FindRecordString("items","color.name","blue",true,"color.h") would return "240"
		/// </summary>
		public string FindRecordString(string arrayPath, string relPath, string value, bool caseSensitive, string retRelPath)
		{
		    int v_caseSensitive;
				v_caseSensitive  = (caseSensitive == true) ? 1 : 0;
				// An empty or missing result comes back through the same string conversion, so the
				// wrapper alone cannot tell it apart from an empty value; check LastMethodSuccess
				// for that.
				IntPtr objHandle = CkJsonObjectU_findRecordStringW(m_pObj, arrayPath, relPath, value, v_caseSensitive, retRelPath);
		  
		    return ckFromUni(objHandle);

		  }
		  /// <summary>
		/// Applies an event received from Firebase to this JSON document.
		/// </summary>
		public bool FirebaseApplyEvent(string name, string data)
		  {
		    // name and data are passed through unchanged for the native side to interpret.
		    int retVal = CkJsonObjectU_FirebaseApplyEventW(m_pObj, name, data);
		  
		  	
		    return (retVal == 0) ? false : true;
		  }
		  /// <summary>
		/// Applies a Firebase patch of jsonData at jsonPath.
		/// </summary>
		public bool FirebasePatch(string jsonPath, string jsonData)
		  {
		    int retVal = CkJsonObjectU_FirebasePatchW(m_pObj, jsonPath, jsonData);
		  
		  	
		    return (retVal == 0) ? false : true;
		  }
		  /// <summary>
		/// Applies a Firebase put of value at jsonPath.
		/// </summary>
		public bool FirebasePut(string jsonPath, string value)
		  {
		    int retVal = CkJsonObjectU_FirebasePutW(m_pObj, jsonPath, value);
		  
		  	
		    return (retVal == 0) ? false : true;
		  }
		  /// <summary>
		/// Returns the root of the JSON document containing this object.
		/// </summary>
		public Chilkat.JsonObject GetDocRoot()
		  {
		    // The root belongs to the same document, so changes made through it are visible from
		    // this object.
		    IntPtr objHandle = CkJsonObjectU_GetDocRootW(m_pObj);
				if (objHandle == IntPtr.Zero) { return null; }

				Chilkat.JsonObject retval = new Chilkat.JsonObject(objHandle);
		    
		  	
		    return retval;
		  }
		  /// <summary>
		/// Returns true if a member exists at the specified path. 
		/// </summary>
		public bool HasMember(string jsonPath)
		  {
		    int retVal = CkJsonObjectU_HasMemberW(m_pObj, jsonPath);
		  
		  	
		    return (retVal == 0) ? false : true;
		  }
		  /// <summary>
		/// Returns the member index for a given member name.
		/// </summary>
		public int IndexOf(string name)
		  {
		  	
		    // The native int is returned unchanged, with no wrapper-side check that it is a valid
		    // index.
		    int retVal = CkJsonObjectU_IndexOfW(m_pObj, name);
		  	
		    return retVal;
		  }
		  /// <summary>
		/// Returns the integer at the given index. Index 0 is the first member in this object. 
		/// </summary>
		public int IntAt(int index)
		  {
		  	
		    // A real 0 and a failed lookup look the same here. Check LastMethodSuccess to tell
		    // them apart.
		    int retVal = CkJsonObjectU_IntAtW(m_pObj, index);
		  	
		    return retVal;
		  }
		  /// <summary>
		/// Returns the integer found at the given path.
		/// </summary>
		public int IntOf(string jsonPath)
		  {
		  	
		    // The path is resolved with DelimiterChar and PathPrefix. A missing path is not
		    // reported separately from a value of 0.
		    int retVal = CkJsonObjectU_IntOfW(m_pObj, jsonPath);
		  	
		    return retVal;
		  }
		  /// <summary>
		/// Returns the is-null status of the member at the given index.
		/// </summary>
		public bool IsNullAt(int index)
		  {
		    int retVal = CkJsonObjectU_IsNullAtW(m_pObj, index);
		  
		  	
		    return (retVal == 0) ? false : true;
		  }
		  /// <summary>
		/// Returns the is-null status of the member found at the given path.
		/// </summary>
		public bool IsNullOf(string jsonPath)
		  {
		    int retVal = CkJsonObjectU_IsNullOfW(m_pObj, jsonPath);
		  
		  	
		    return (retVal == 0) ? false : true;
		  }
		  /// <summary>
		/// Returns the type of JSON member found at the given path.
		/// </summary>
		public int JsonTypeOf(string jsonPath)
		  {
		  	
		    // The type code is returned as a raw int, with no mapping on the managed side.
		    int retVal = CkJsonObjectU_JsonTypeOfW(m_pObj, jsonPath);
		  	
		    return retVal;
		  }
		  /// <summary>
		/// Loads this JsonObject from a JSON string.
		/// </summary>
		public bool Load(string json)
		  {
		    // The JSON text is marshalled as UTF-16.
		    int retVal = CkJsonObjectU_LoadW(m_pObj, json);
		  
		  	
		    return (retVal == 0) ? false : true;
		  }
		  /// <summary>
		/// Loads the JsonObject from a BinData.
		/// </summary>
		public bool LoadBd(Chilkat.BinData bd)
		  {
				IntPtr inst_bd = IntPtr.Zero;
				if (bd != null) { inst_bd = bd.getImpl(); }

		    int retVal = CkJsonObjectU_LoadBdW(m_pObj, inst_bd);
		  
		  	
		    return (retVal == 0) ? false : true;
		  }
		  /// <summary>
		/// Loads the JsonObject from a text file.
		/// </summary>
		public bool LoadFile(string path)
		  {
		    int retVal = CkJsonObjectU_LoadFileW(m_pObj, path);
		  
		  	
		    return (retVal == 0) ? false : true;
		  }
		  /// <summary>
		/// Loads a predefined JSON document by name.
		/// </summary>
		public bool LoadPredefined(string name)
		  {
		    int retVal = CkJsonObjectU_LoadPredefinedW(m_pObj, name);
		  
		  	
		    return (retVal == 0) ? false : true;
		  }
		  /// <summary>
		/// Loads the JsonObject from a StringBuilder.
		/// </summary>
		public bool LoadSb(Chilkat.StringBuilder sb)
		  {
				IntPtr inst_sb = IntPtr.Zero;
				if (sb != null) { inst_sb = sb.getImpl(); }

		    int retVal = CkJsonObjectU_LoadSbW(m_pObj, inst_sb);
		  
		  	
		    return (retVal == 0) ? false : true;
		  }
		  /// <summary>
		/// Moves a JSON member to a different position within this object.
		/// </summary>
		public bool MoveMember(int fromIndex, int toIndex)
		  {
		    // Both indices are passed unchecked to the native side.
		    int retVal = CkJsonObjectU_MoveMemberW(m_pObj, fromIndex, toIndex);
		  
		  	
		    return (retVal == 0) ? false : true;
		  }
		  /// <summary>
		/// Returns the member name at a given index.
		/// </summary>
		public string NameAt(int index)
		{
		  	
		    // Index 0 is the first member. The name comes back as UTF-16 and is converted through
		    // ckFromUni.
		    IntPtr objHandle = CkJsonObjectU_nameAtW(m_pObj, index);
		  
		    return ckFromUni(objHandle);

		  }
		  /// <summary>
		/// Returns the object at the given index. Index 0 is the first member in this object. 
		/// Returns null if there is no object at the given index.
		/// </summary>
		public Chilkat.JsonObject ObjectAt(int index)
		  {
		    // A member that is not an object gives IntPtr.Zero, which becomes null.
		    IntPtr objHandle = CkJsonObjectU_ObjectAtW(m_pObj, index);
				if (objHandle == IntPtr.Zero) { return null; }

				Chilkat.JsonObject retval = new Chilkat.JsonObject(objHandle);
		    
		  	
		    return retval;
		  }
		  /// <summary>
		/// Returns the object at the given path, or null if there is no object at the path.
		/// </summary>
		public Chilkat.JsonObject ObjectOf(string jsonPath)
		  {
		    IntPtr objHandle = CkJsonObjectU_ObjectOfW(m_pObj, jsonPath);
				if (objHandle == IntPtr.Zero) { return null; }

				Chilkat.JsonObject retval = new Chilkat.JsonObject(objHandle);
		    
		  	
		    return retval;
		  }
		  /// <summary>
		/// Registers this JSON under the given name as a predefined document. See LoadPredefined.
		/// </summary>
		public bool Predefine(string name)
		  {
		    // Registers this JSON under name so that LoadPredefined can load it by that name.
		    int retVal = CkJsonObjectU_PredefineW(m_pObj, name);
		  
		  	
		    return (retVal == 0) ? false : true;
		  }
		  /// <summary>
		/// Rename a member that already exists.
		/// </summary>
		public bool Rename(string oldName, string newName)
		  {
		    int retVal = CkJsonObjectU_RenameW(m_pObj, oldName, newName);
		  
		  	
		    return (retVal == 0) ? false : true;
		  }
		  /// <summary>
		/// Renames the member at the given index.
		/// </summary>
		public bool RenameAt(int index, string name)
		  {
		    int retVal = CkJsonObjectU_RenameAtW(m_pObj, index, name);
		  
		  	
		    return (retVal == 0) ? false : true;
		  }
		  /// <summary>
		/// Saves the object's LastErrorText property to a file.
		/// </summary>
		public bool SaveLastError(string path)
		  {
		    int retVal = CkJsonObjectU_SaveLastErrorW(m_pObj, path);
		  
		  	
		    return (retVal == 0) ? false : true;
		  }
		  /// <summary>
		/// Sets the Boolean value at the specified index.
		/// </summary>
		public bool SetBoolAt(int index, bool value)
		  {
		    int v_value;
				v_value  = (value == true) ? 1 : 0;
				int retVal = CkJsonObjectU_SetBoolAtW(m_pObj, index, v_value);
		  
		  	
		    return (retVal == 0) ? false : true;
		  }
		  /// <summary>
		/// Sets a boolean at a given path.
		/// </summary>
		public bool SetBoolOf(string jsonPath, bool value)
		  {
		    int v_value;
				v_value  = (value == true) ? 1 : 0;
				int retVal = CkJsonObjectU_SetBoolOfW(m_pObj, jsonPath, v_value);
		  
		  	
		    return (retVal == 0) ? false : true;
		  }
		  /// <summary>
		/// Sets the Int value at the specified index.
		/// </summary>
		public bool SetIntAt(int index, int value)
		  {
		    int retVal = CkJsonObjectU_SetIntAtW(m_pObj, index, value);
		  
		  	
		    return (retVal == 0) ? false : true;
		  }
		  /// <summary>
		/// Sets an integer at a given path.
		/// </summary>
		public bool SetIntOf(string jsonPath, int value)
		  {
		    int retVal = CkJsonObjectU_SetIntOfW(m_pObj, jsonPath, value);
		  
		  	
		    return (retVal == 0) ? false : true;
		  }
		  /// <summary>
		/// Sets the null value at the specified index.
		/// </summary>
		public bool SetNullAt(int index)
		  {
		    int retVal = CkJsonObjectU_SetNullAtW(m_pObj, index);
		  
		  	
		    return (retVal == 0) ? false : true;
		  }
		  /// <summary>
		/// Sets a null at a given path.
		/// </summary>
		public bool SetNullOf(string jsonPath)
		  {
		    int retVal = CkJsonObjectU_SetNullOfW(m_pObj, jsonPath);
		  
		  	
		    return (retVal == 0) ? false : true;
		  }
		  /// <summary>
		/// Sets the numeric value at the specified index from a numeric string.
		/// </summary>
		public bool SetNumberAt(int index, string value)
		  {
		    // The value is numeric text, passed through unchanged.
		    int retVal = CkJsonObjectU_SetNumberAtW(m_pObj, index, value);
		  
		  	
		    return (retVal == 0) ? false : true;
		  }
		  /// <summary>
		/// Sets a number at a given path from a numeric string.
		/// </summary>
		public bool SetNumberOf(string jsonPath, string value)
		  {
		    int retVal = CkJsonObjectU_SetNumberOfW(m_pObj, jsonPath, value);
		  
		  	
		    return (retVal == 0) ? false : true;
		  }
		  /// <summary>
		/// Sets the string value at the specified index.
		/// </summary>
		public bool SetStringAt(int index, string value)
		  {
		    int retVal = CkJsonObjectU_SetStringAtW(m_pObj, index, value);
		  
		  	
		    return (retVal == 0) ? false : true;
		  }
		  /// <summary>
		/// Sets a string at a given path.
		/// </summary>
		public bool SetStringOf(string jsonPath, string value)
		  {
		    int retVal = CkJsonObjectU_SetStringOfW(m_pObj, jsonPath, value);
		  
		  	
		    return (retVal == 0) ? false : true;
		  }
		  /// <summary>
		/// Returns the size of the array at the given JSON path.
		/// </summary>
		public int SizeOfArray(string jsonPath)
		  {
		  	
		    // Whether a missing path gives 0 or another value is decided natively and returned
		    // unchanged.
		    int retVal = CkJsonObjectU_SizeOfArrayW(m_pObj, jsonPath);
		  	
		    return retVal;
		  }
		  /// <summary>
		/// Returns the string at the given index. Index 0 is the first member in this object. 
		/// </summary>
		public string StringAt(int index)
		{
		  	
		    // Index 0 is the first member.
		    IntPtr objHandle = CkJsonObjectU_stringAtW(m_pObj, index);
		  
		    return ckFromUni(objHandle);

		  }
		  /// <summary>
		/// Returns the string found at the given path.
		/// </summary>
		public string StringOf(string jsonPath)
		{
		  	
		    IntPtr objHandle = CkJsonObjectU_stringOfW(m_pObj, jsonPath);
		  
		    return ckFromUni(objHandle);

		  }
		  /// <summary>
		/// Places the string found at the given path in a StringBuilder.
		/// </summary>
		public bool StringOfSb(string jsonPath, Chilkat.StringBuilder sb)
		  {
				IntPtr inst_sb = IntPtr.Zero;
				// The string is written into sb, and a null sb is passed as IntPtr.Zero.
				if (sb != null) { inst_sb = sb.getImpl(); }

		    int retVal = CkJsonObjectU_StringOfSbW(m_pObj, jsonPath, inst_sb);
		  
		  	
		    return (retVal == 0) ? false : true;
		  }
		  /// <summary>
		/// Swaps the JSON members at two different indices.
		/// </summary>
		public bool Swap(int index1, int index2)
		  {
		    // Only the positions change; member names and values stay with their members.
		    int retVal = CkJsonObjectU_SwapW(m_pObj, index1, index2);
		  
		  	
		    return (retVal == 0) ? false : true;
		  }
		  /// <summary>
		/// Returns the JSON value type of the member at a given index.
		/// </summary>
		public int TypeAt(int index)
		  {
		  	
		    int retVal = CkJsonObjectU_TypeAtW(m_pObj, index);
		  	
		    return retVal;
		  }
		  /// <summary>
		/// Set the JSON value at jsonPath to the contents of a BinData object, encoded using the given encoding.
		/// </summary>
		public bool UpdateBd(string jsonPath, string encoding, Chilkat.BinData bd)
		  {
				IntPtr inst_bd = IntPtr.Zero;
				// bd is read and its bytes are stored at jsonPath in the given encoding.
				if (bd != null) { inst_bd = bd.getImpl(); }

		    int retVal = CkJsonObjectU_UpdateBdW(m_pObj, jsonPath, encoding, inst_bd);
		  
		  	
		    return (retVal == 0) ? false : true;
		  }
		  /// <summary>
		/// Updates a boolean at a given path. The path is created if it doesn't exist. 
		/// </summary>
		public bool UpdateBool(string jsonPath, bool value)
		  {
		    int v_value;
				v_value  = (value == true) ? 1 : 0;
				// Missing parts of the path are created, unlike SetBoolOf.
				int retVal = CkJsonObjectU_UpdateBoolW(m_pObj, jsonPath, v_value);
		  
		  	
		    return (retVal == 0) ? false : true;
		  }
		  /// <summary>
		/// Updates an integer at a given path. The path is created if it doesn't exist. 
		/// </summary>
		public bool UpdateInt(string jsonPath, int value)
		  {
		    int retVal = CkJsonObjectU_UpdateIntW(m_pObj, jsonPath, value);
		  
		  	
		    return (retVal == 0) ? false : true;
		  }
		  /// <summary>
		/// Updates a new empty array at a given path. The path is created if it doesn't exist. 
		/// </summary>
		public bool UpdateNewArray(string jsonPath)
		  {
		    int retVal = CkJsonObjectU_UpdateNewArrayW(m_pObj, jsonPath);
		  
		  	
		    return (retVal == 0) ? false : true;
		  }
		  /// <summary>
		/// Updates a new empty object at a given path. The path is created if it doesn't exist. 
		/// </summary>
		public bool UpdateNewObject(string jsonPath)
		  {
		    int retVal = CkJsonObjectU_UpdateNewObjectW(m_pObj, jsonPath);
		  
		  	
		    return (retVal == 0) ? false : true;
		  }
		  /// <summary>
		/// Updates a null at a given path. The path is created if it doesn't exist. 
		/// </summary>
		public bool UpdateNull(string jsonPath)
		  {
		    int retVal = CkJsonObjectU_UpdateNullW(m_pObj, jsonPath);
		  
		  	
		    return (retVal == 0) ? false : true;
		  }
		  /// <summary>
		/// Updates a number at a given path from a numeric string. The path is created if it doesn't exist. 
		/// </summary>
		public bool UpdateNumber(string jsonPath, string numericStr)
		  {
		    int retVal = CkJsonObjectU_UpdateNumberW(m_pObj, jsonPath, numericStr);
		  
		  	
		    return (retVal == 0) ? false : true;
		  }
		  /// <summary>
		/// Set the JSON value at jsonPath to the string value in StringBuilder. 
		/// </summary>
		public bool UpdateSb(string jsonPath, Chilkat.StringBuilder sb)
		  {
				IntPtr inst_sb = IntPtr.Zero;
				if (sb != null) { inst_sb = sb.getImpl(); }

		    // The text is read from sb. A null sb is passed as IntPtr.Zero.
		    int retVal = CkJsonObjectU_UpdateSbW(m_pObj, jsonPath, inst_sb);
		  
		  	
		    return (retVal == 0) ? false : true;
		  }
		  /// <summary>
		/// Updates a string at a given path. The path is created if it doesn't exist. 
		/// </summary>
		public bool UpdateString(string jsonPath, string value)
		  {
		    int retVal = CkJsonObjectU_UpdateStringW(m_pObj, jsonPath, value);
		  
		  	
		    return (retVal == 0) ? false : true;
		  }
		  /// <summary>
		/// Writes the JsonObject to a text file.
		/// </summary>
		public bool WriteFile(string path)
		  {
		    // The current emit settings apply to what is written.
		    int retVal = CkJsonObjectU_WriteFileW(m_pObj, path);
		  
		  	
		    return (retVal == 0) ? false : true;
		  }

		}

	}
