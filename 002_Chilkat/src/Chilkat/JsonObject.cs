/*
 * Wraps a native JSON object from the chilkatMono-9_5_0 library in a managed class. The
 * constructor gets a handle from the native create export, and disposeUnmanaged releases it. Each
 * property and each public method other than getImpl passes that handle, plus its arguments, to a
 * matching P/Invoke export. Native int results become bool by testing for nonzero, bool arguments
 * go out as 1 or 0, and wrapper arguments are reduced to their getImpl handle, or IntPtr.Zero when
 * null. Methods yielding a child object return null for a zero handle and otherwise wrap it in a
 * new JsonArray or JsonObject, while string results pass through the inherited ckFromUni. The
 * handle in m_pObj is the only state the members share, and after disposal it is IntPtr.Zero, so
 * members are meant to be called before then.
 */
using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Chilkat
{
	/// <summary>
	/// Derives from CkObject, whose disposeUnmanaged it overrides and whose ckFromUni helper it
	/// uses to turn native string pointers into String values.
	/// </summary>
	public class JsonObject : CkObject
	{
		/// <summary>
		/// True while this wrapper is responsible for releasing m_pObj. Both constructors set it,
		/// and disposeUnmanaged clears it before releasing, so a repeat call, such as the finalizer
		/// after an earlier disposal, does not release the handle a second time.
		/// </summary>
		private bool m_needDisposal;
		/// <summary>
		/// Native handle passed as the first argument to each instance import. It is IntPtr.Zero
		/// after disposal, and also when a caller hands zero to the IntPtr constructor.
		/// </summary>
		private IntPtr m_pObj;

		/// <summary>
		/// Each import binds to chilkatMono-9_5_0 by an explicit EntryPoint. CharSet.Unicode
		/// marshals every string parameter as a UTF-16 string. The create export supplies the
		/// handle stored in m_pObj; the dispose export below is the only one that releases it.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_CreateW")]
		private static extern IntPtr CkJsonObjectU_CreateW();
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_DisposeW")]
		private static extern void CkJsonObjectU_DisposeW(IntPtr handle);
		/// <summary>
		/// String getters are declared to return IntPtr, and their values reach callers only
		/// through ckFromUni. Setters take a plain string that the marshaler converts on the way
		/// in; a null string is sent as a null pointer.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_debugLogFilePathW")]
		private static extern IntPtr CkJsonObjectU_debugLogFilePathW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_putDebugLogFilePathW")]
		private static extern void CkJsonObjectU_putDebugLogFilePathW(IntPtr objHandle, string newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_delimiterCharW")]
		private static extern IntPtr CkJsonObjectU_delimiterCharW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_putDelimiterCharW")]
		private static extern void CkJsonObjectU_putDelimiterCharW(IntPtr objHandle, string newVal);
		/// <summary>
		/// Boolean properties cross the boundary as int: the getter's result is compared with zero,
		/// and the setter receives 1 or 0.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_getEmitCompactW")]
		private static extern int CkJsonObjectU_getEmitCompactW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_putEmitCompactW")]
		private static extern void CkJsonObjectU_putEmitCompactW(IntPtr objHandle, int newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_getEmitCrLfW")]
		private static extern int CkJsonObjectU_getEmitCrLfW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_putEmitCrLfW")]
		private static extern void CkJsonObjectU_putEmitCrLfW(IntPtr objHandle, int newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_getIW")]
		private static extern int CkJsonObjectU_getIW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_putIW")]
		private static extern void CkJsonObjectU_putIW(IntPtr objHandle, int newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_getJW")]
		private static extern int CkJsonObjectU_getJW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_putJW")]
		private static extern void CkJsonObjectU_putJW(IntPtr objHandle, int newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_getKW")]
		private static extern int CkJsonObjectU_getKW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_putKW")]
		private static extern void CkJsonObjectU_putKW(IntPtr objHandle, int newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_lastErrorHtmlW")]
		private static extern IntPtr CkJsonObjectU_lastErrorHtmlW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_lastErrorTextW")]
		private static extern IntPtr CkJsonObjectU_lastErrorTextW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_lastErrorXmlW")]
		private static extern IntPtr CkJsonObjectU_lastErrorXmlW(IntPtr objHandle);
		/// <summary>
		/// LastMethodSuccess has both a getter and a setter import, unlike the three error text
		/// imports above it, which only read.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_getLastMethodSuccessW")]
		private static extern int CkJsonObjectU_getLastMethodSuccessW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_putLastMethodSuccessW")]
		private static extern void CkJsonObjectU_putLastMethodSuccessW(IntPtr objHandle, int newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_pathPrefixW")]
		private static extern IntPtr CkJsonObjectU_pathPrefixW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_putPathPrefixW")]
		private static extern void CkJsonObjectU_putPathPrefixW(IntPtr objHandle, string newVal);
		/// <summary>
		/// Size has only a getter import, so the managed property is read-only.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_getSizeW")]
		private static extern int CkJsonObjectU_getSizeW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_getVerboseLoggingW")]
		private static extern int CkJsonObjectU_getVerboseLoggingW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_putVerboseLoggingW")]
		private static extern void CkJsonObjectU_putVerboseLoggingW(IntPtr objHandle, int newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_versionW")]
		private static extern IntPtr CkJsonObjectU_versionW(IntPtr objHandle);
		/// <summary>
		/// The Add...At imports take an insertion index and a member name and report status as an
		/// int. The copy variants also take the handle of a source JsonArray or JsonObject wrapper.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_AddArrayAtW")]
		private static extern int CkJsonObjectU_AddArrayAtW(IntPtr objHandle, int index, string name);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_AddArrayCopyAtW")]
		private static extern int CkJsonObjectU_AddArrayCopyAtW(IntPtr objHandle, int index, string name, IntPtr jarr);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_AddBoolAtW")]
		private static extern int CkJsonObjectU_AddBoolAtW(IntPtr objHandle, int index, string name, int value);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_AddIntAtW")]
		private static extern int CkJsonObjectU_AddIntAtW(IntPtr objHandle, int index, string name, int value);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_AddNullAtW")]
		private static extern int CkJsonObjectU_AddNullAtW(IntPtr objHandle, int index, string name);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_AddNumberAtW")]
		private static extern int CkJsonObjectU_AddNumberAtW(IntPtr objHandle, int index, string name, string numericStr);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_AddObjectAtW")]
		private static extern int CkJsonObjectU_AddObjectAtW(IntPtr objHandle, int index, string name);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_AddObjectCopyAtW")]
		private static extern int CkJsonObjectU_AddObjectCopyAtW(IntPtr objHandle, int index, string name, IntPtr jsonObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_AddStringAtW")]
		private static extern int CkJsonObjectU_AddStringAtW(IntPtr objHandle, int index, string name, string value);
		/// <summary>
		/// AppendArray and AppendObject return a handle for the new child, while the other Append
		/// imports return only an int status.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_AppendArrayW")]
		private static extern IntPtr CkJsonObjectU_AppendArrayW(IntPtr objHandle, string name);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_AppendArrayCopyW")]
		private static extern int CkJsonObjectU_AppendArrayCopyW(IntPtr objHandle, string name, IntPtr jarr);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_AppendBoolW")]
		private static extern int CkJsonObjectU_AppendBoolW(IntPtr objHandle, string name, int value);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_AppendIntW")]
		private static extern int CkJsonObjectU_AppendIntW(IntPtr objHandle, string name, int value);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_AppendObjectW")]
		private static extern IntPtr CkJsonObjectU_AppendObjectW(IntPtr objHandle, string name);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_AppendObjectCopyW")]
		private static extern int CkJsonObjectU_AppendObjectCopyW(IntPtr objHandle, string name, IntPtr jsonObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_AppendStringW")]
		private static extern int CkJsonObjectU_AppendStringW(IntPtr objHandle, string name, string value);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_AppendStringArrayW")]
		private static extern int CkJsonObjectU_AppendStringArrayW(IntPtr objHandle, string name, IntPtr values);
		/// <summary>
		/// Every import here whose name ends in At takes an int index, and every one ending in Of
		/// takes a jsonPath string; the managed methods keep the same split.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_ArrayAtW")]
		private static extern IntPtr CkJsonObjectU_ArrayAtW(IntPtr objHandle, int index);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_ArrayOfW")]
		private static extern IntPtr CkJsonObjectU_ArrayOfW(IntPtr objHandle, string jsonPath);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_BoolAtW")]
		private static extern int CkJsonObjectU_BoolAtW(IntPtr objHandle, int index);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_BoolOfW")]
		private static extern int CkJsonObjectU_BoolOfW(IntPtr objHandle, string jsonPath);
		/// <summary>
		/// BytesOf, DateOf, DtOf, EmitBd, EmitSb, LoadBd, LoadSb, StringOfSb, UpdateBd and UpdateSb
		/// take the handle of another wrapper object rather than returning data directly.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_BytesOfW")]
		private static extern int CkJsonObjectU_BytesOfW(IntPtr objHandle, string jsonPath, string encoding, IntPtr bd);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_ClearW")]
		private static extern void CkJsonObjectU_ClearW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_CloneW")]
		private static extern IntPtr CkJsonObjectU_CloneW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_DateOfW")]
		private static extern int CkJsonObjectU_DateOfW(IntPtr objHandle, string jsonPath, IntPtr dateTime);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_DeleteW")]
		private static extern int CkJsonObjectU_DeleteW(IntPtr objHandle, string name);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_DeleteAtW")]
		private static extern int CkJsonObjectU_DeleteAtW(IntPtr objHandle, int index);
		/// <summary>
		/// bLocal travels as an int, so the managed DtOf converts its bool to 1 or 0 before the
		/// call.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_DtOfW")]
		private static extern int CkJsonObjectU_DtOfW(IntPtr objHandle, string jsonPath, int bLocal, IntPtr dt);
		/// <summary>
		/// emitW, like emitWithSubsW, findRecordStringW, nameAtW, stringAtW and stringOfW, returns
		/// a pointer that the managed wrapper hands to ckFromUni.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_emitW")]
		private static extern IntPtr CkJsonObjectU_emitW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_EmitBdW")]
		private static extern int CkJsonObjectU_EmitBdW(IntPtr objHandle, IntPtr bd);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_EmitSbW")]
		private static extern int CkJsonObjectU_EmitSbW(IntPtr objHandle, IntPtr sb);
		/// <summary>
		/// subs is the handle of a Hashtable wrapper, and omitEmpty is a 1 or 0 flag.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_emitWithSubsW")]
		private static extern IntPtr CkJsonObjectU_emitWithSubsW(IntPtr objHandle, IntPtr subs, int omitEmpty);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_FindObjectWithMemberW")]
		private static extern IntPtr CkJsonObjectU_FindObjectWithMemberW(IntPtr objHandle, string name);
		/// <summary>
		/// FindRecord returns a handle for a found object, whereas findRecordStringW takes an extra
		/// retRelPath and returns a string pointer instead.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_FindRecordW")]
		private static extern IntPtr CkJsonObjectU_FindRecordW(IntPtr objHandle, string arrayPath, string relPath, string value, int caseSensitive);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_findRecordStringW")]
		private static extern IntPtr CkJsonObjectU_findRecordStringW(IntPtr objHandle, string arrayPath, string relPath, string value, int caseSensitive, string retRelPath);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_FirebaseApplyEventW")]
		private static extern int CkJsonObjectU_FirebaseApplyEventW(IntPtr objHandle, string name, string data);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_FirebasePatchW")]
		private static extern int CkJsonObjectU_FirebasePatchW(IntPtr objHandle, string jsonPath, string jsonData);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_FirebasePutW")]
		private static extern int CkJsonObjectU_FirebasePutW(IntPtr objHandle, string jsonPath, string value);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_GetDocRootW")]
		private static extern IntPtr CkJsonObjectU_GetDocRootW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_HasMemberW")]
		private static extern int CkJsonObjectU_HasMemberW(IntPtr objHandle, string jsonPath);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_IndexOfW")]
		private static extern int CkJsonObjectU_IndexOfW(IntPtr objHandle, string name);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_IntAtW")]
		private static extern int CkJsonObjectU_IntAtW(IntPtr objHandle, int index);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_IntOfW")]
		private static extern int CkJsonObjectU_IntOfW(IntPtr objHandle, string jsonPath);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_IsNullAtW")]
		private static extern int CkJsonObjectU_IsNullAtW(IntPtr objHandle, int index);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_IsNullOfW")]
		private static extern int CkJsonObjectU_IsNullOfW(IntPtr objHandle, string jsonPath);
		/// <summary>
		/// JsonTypeOf and TypeAt return a raw int code that the managed methods pass through
		/// without interpretation.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_JsonTypeOfW")]
		private static extern int CkJsonObjectU_JsonTypeOfW(IntPtr objHandle, string jsonPath);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_LoadW")]
		private static extern int CkJsonObjectU_LoadW(IntPtr objHandle, string json);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_LoadBdW")]
		private static extern int CkJsonObjectU_LoadBdW(IntPtr objHandle, IntPtr bd);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_LoadFileW")]
		private static extern int CkJsonObjectU_LoadFileW(IntPtr objHandle, string path);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_LoadPredefinedW")]
		private static extern int CkJsonObjectU_LoadPredefinedW(IntPtr objHandle, string name);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_LoadSbW")]
		private static extern int CkJsonObjectU_LoadSbW(IntPtr objHandle, IntPtr sb);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_MoveMemberW")]
		private static extern int CkJsonObjectU_MoveMemberW(IntPtr objHandle, int fromIndex, int toIndex);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_nameAtW")]
		private static extern IntPtr CkJsonObjectU_nameAtW(IntPtr objHandle, int index);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_ObjectAtW")]
		private static extern IntPtr CkJsonObjectU_ObjectAtW(IntPtr objHandle, int index);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_ObjectOfW")]
		private static extern IntPtr CkJsonObjectU_ObjectOfW(IntPtr objHandle, string jsonPath);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_PredefineW")]
		private static extern int CkJsonObjectU_PredefineW(IntPtr objHandle, string name);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_RenameW")]
		private static extern int CkJsonObjectU_RenameW(IntPtr objHandle, string oldName, string newName);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_RenameAtW")]
		private static extern int CkJsonObjectU_RenameAtW(IntPtr objHandle, int index, string name);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_SaveLastErrorW")]
		private static extern int CkJsonObjectU_SaveLastErrorW(IntPtr objHandle, string path);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_SetBoolAtW")]
		private static extern int CkJsonObjectU_SetBoolAtW(IntPtr objHandle, int index, int value);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_SetBoolOfW")]
		private static extern int CkJsonObjectU_SetBoolOfW(IntPtr objHandle, string jsonPath, int value);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_SetIntAtW")]
		private static extern int CkJsonObjectU_SetIntAtW(IntPtr objHandle, int index, int value);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_SetIntOfW")]
		private static extern int CkJsonObjectU_SetIntOfW(IntPtr objHandle, string jsonPath, int value);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_SetNullAtW")]
		private static extern int CkJsonObjectU_SetNullAtW(IntPtr objHandle, int index);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_SetNullOfW")]
		private static extern int CkJsonObjectU_SetNullOfW(IntPtr objHandle, string jsonPath);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_SetNumberAtW")]
		private static extern int CkJsonObjectU_SetNumberAtW(IntPtr objHandle, int index, string value);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_SetNumberOfW")]
		private static extern int CkJsonObjectU_SetNumberOfW(IntPtr objHandle, string jsonPath, string value);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_SetStringAtW")]
		private static extern int CkJsonObjectU_SetStringAtW(IntPtr objHandle, int index, string value);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_SetStringOfW")]
		private static extern int CkJsonObjectU_SetStringOfW(IntPtr objHandle, string jsonPath, string value);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_SizeOfArrayW")]
		private static extern int CkJsonObjectU_SizeOfArrayW(IntPtr objHandle, string jsonPath);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_stringAtW")]
		private static extern IntPtr CkJsonObjectU_stringAtW(IntPtr objHandle, int index);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_stringOfW")]
		private static extern IntPtr CkJsonObjectU_stringOfW(IntPtr objHandle, string jsonPath);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_StringOfSbW")]
		private static extern int CkJsonObjectU_StringOfSbW(IntPtr objHandle, string jsonPath, IntPtr sb);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_SwapW")]
		private static extern int CkJsonObjectU_SwapW(IntPtr objHandle, int index1, int index2);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_TypeAtW")]
		private static extern int CkJsonObjectU_TypeAtW(IntPtr objHandle, int index);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_UpdateBdW")]
		private static extern int CkJsonObjectU_UpdateBdW(IntPtr objHandle, string jsonPath, string encoding, IntPtr bd);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_UpdateBoolW")]
		private static extern int CkJsonObjectU_UpdateBoolW(IntPtr objHandle, string jsonPath, int value);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_UpdateIntW")]
		private static extern int CkJsonObjectU_UpdateIntW(IntPtr objHandle, string jsonPath, int value);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_UpdateNewArrayW")]
		private static extern int CkJsonObjectU_UpdateNewArrayW(IntPtr objHandle, string jsonPath);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_UpdateNewObjectW")]
		private static extern int CkJsonObjectU_UpdateNewObjectW(IntPtr objHandle, string jsonPath);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_UpdateNullW")]
		private static extern int CkJsonObjectU_UpdateNullW(IntPtr objHandle, string jsonPath);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_UpdateNumberW")]
		private static extern int CkJsonObjectU_UpdateNumberW(IntPtr objHandle, string jsonPath, string numericStr);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_UpdateSbW")]
		private static extern int CkJsonObjectU_UpdateSbW(IntPtr objHandle, string jsonPath, IntPtr sb);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_UpdateStringW")]
		private static extern int CkJsonObjectU_UpdateStringW(IntPtr objHandle, string jsonPath, string value);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint="CkJsonObjectU_WriteFileW")]
		private static extern int CkJsonObjectU_WriteFileW(IntPtr objHandle, string path);


		/// <summary>
		/// Gets a new native object from the create export and marks this wrapper as the one that
		/// must release it.
		/// </summary>
		public JsonObject()
		{
			m_pObj = CkJsonObjectU_CreateW();
			m_needDisposal = true;
		}

		/// <summary>
		/// Adopts an existing handle and, by setting m_needDisposal, takes over releasing it.
		/// AppendObject, Clone, FindObjectWithMember, FindRecord, GetDocRoot, ObjectAt and ObjectOf
		/// use this to wrap the handles they receive. A handle given here must not also be released
		/// elsewhere, or the dispose export would run twice for it.
		/// </summary>
		public JsonObject(IntPtr pObj)
		{
			m_pObj = pObj;
			m_needDisposal = true;
		}

		/// <summary>
		/// The flag is cleared and m_pObj zeroed before the dispose export runs, so any later call
		/// finds m_needDisposal false and does nothing. tempObj keeps the original handle so the
		/// field can be reset first while the real value still reaches the export.
		/// </summary>
		protected override void disposeUnmanaged()
		{
			if (m_needDisposal) {
				m_needDisposal = false;
				IntPtr tempObj = m_pObj;
				// From here on getImpl returns IntPtr.Zero. Passing this disposed object to
				// another wrapper's method therefore sends the same value as passing null.
				m_pObj = IntPtr.Zero;
				CkJsonObjectU_DisposeW(tempObj);
			}
		}

		/// <summary>
		/// Releases the handle only if no earlier disposeUnmanaged call did. Because of the flag
		/// check, running after an explicit disposal has no further effect.
		/// </summary>
		~JsonObject()
		{
			disposeUnmanaged();
		}

		/// <summary>
		/// Exposes the raw handle so other wrappers can pass this object to their imports, as
		/// AddObjectCopyAt and AppendObjectCopy do here. Reading it does not transfer ownership:
		/// this wrapper still releases the handle when disposed or finalized.
		/// </summary>
		public IntPtr getImpl()
		{
			return m_pObj;
		}

		/// <summary>
		/// The getter converts through ckFromUni; the setter passes value straight to the put
		/// export with no managed validation.
		/// </summary>
		public String DebugLogFilePath {
			get { return ckFromUni(CkJsonObjectU_debugLogFilePathW(m_pObj)); }
			set { CkJsonObjectU_putDebugLogFilePathW(m_pObj, value); }
		}

		/// <summary>
		/// Held as a String in both directions, not as a char, and converted like the other string
		/// properties.
		/// </summary>
		public String DelimiterChar {
			get { return ckFromUni(CkJsonObjectU_delimiterCharW(m_pObj)); }
			set { CkJsonObjectU_putDelimiterCharW(m_pObj, value); }
		}

		/// <summary>
		/// Zero from the native getter reads as false and any other value as true; the setter sends
		/// 1 for true and 0 for false.
		/// </summary>
		public bool EmitCompact {
			get {
				if (CkJsonObjectU_getEmitCompactW(m_pObj) == 0)
					return false;
				else
					return true;
			}
			set { CkJsonObjectU_putEmitCompactW(m_pObj, (value==true)?1:0); }
		}

		/// <summary>
		/// Same zero-or-nonzero mapping as EmitCompact.
		/// </summary>
		public bool EmitCrLf {
			get {
				if (CkJsonObjectU_getEmitCrLfW(m_pObj) == 0)
					return false;
				else
					return true;
			}
			set { CkJsonObjectU_putEmitCrLfW(m_pObj, (value==true)?1:0); }
		}

		/// <summary>
		/// Forwards the integer unchanged in both directions; J and K below have the same shape.
		/// </summary>
		public int I {
			get { return CkJsonObjectU_getIW(m_pObj); }
			set { CkJsonObjectU_putIW(m_pObj, value); }
		}

		public int J {
			get { return CkJsonObjectU_getJW(m_pObj); }
			set { CkJsonObjectU_putJW(m_pObj, value); }
		}

		public int K {
			get { return CkJsonObjectU_getKW(m_pObj); }
			set { CkJsonObjectU_putKW(m_pObj, value); }
		}

		/// <summary>
		/// No setter import is declared for this property or for LastErrorText and LastErrorXml, so
		/// all three are read-only here.
		/// </summary>
		public String LastErrorHtml {
			get { return ckFromUni(CkJsonObjectU_lastErrorHtmlW(m_pObj)); }
		}

		public String LastErrorText {
			get { return ckFromUni(CkJsonObjectU_lastErrorTextW(m_pObj)); }
		}

		public String LastErrorXml {
			get { return ckFromUni(CkJsonObjectU_lastErrorXmlW(m_pObj)); }
		}

		/// <summary>
		/// Writable, unlike the error text properties; both directions use the 1/0 mapping.
		/// </summary>
		public bool LastMethodSuccess {
			get {
				if (CkJsonObjectU_getLastMethodSuccessW(m_pObj) == 0)
					return false;
				else
					return true;
			}
			set { CkJsonObjectU_putLastMethodSuccessW(m_pObj, (value==true)?1:0); }
		}

		/// <summary>
		/// Read and written like DebugLogFilePath: the getter goes through ckFromUni, and the
		/// setter sends value unchanged.
		/// </summary>
		public String PathPrefix {
			get { return ckFromUni(CkJsonObjectU_pathPrefixW(m_pObj)); }
			set { CkJsonObjectU_putPathPrefixW(m_pObj, value); }
		}

		/// <summary>
		/// Returns the native int as is, with no conversion or caching, so each read calls into the
		/// library.
		/// </summary>
		public int Size {
			get { return CkJsonObjectU_getSizeW(m_pObj); }
		}

		/// <summary>
		/// Same zero-or-nonzero mapping as EmitCompact.
		/// </summary>
		public bool VerboseLogging {
			get {
				if (CkJsonObjectU_getVerboseLoggingW(m_pObj) == 0)
					return false;
				else
					return true;
			}
			set { CkJsonObjectU_putVerboseLoggingW(m_pObj, (value==true)?1:0); }
		}

		/// <summary>
		/// Read-only string obtained from the native version export.
		/// </summary>
		public String Version {
			get { return ckFromUni(CkJsonObjectU_versionW(m_pObj)); }
		}

		/// <summary>
		/// A nonzero native status becomes true and zero becomes false. Every bool-returning method
		/// below uses this same mapping, so a false result can mean any zero status.
		/// </summary>
		public bool AddArrayAt(int index, String name)
		{
			if (CkJsonObjectU_AddArrayAtW(m_pObj, index, name) != 0)
				return true;
			else
				return false;
		}

		/// <summary>
		/// A null jarr is sent as IntPtr.Zero instead of throwing, leaving that case to the native
		/// export. jarr's handle is only read here, so jarr still owns and later releases it.
		/// </summary>
		public bool AddArrayCopyAt(int index, String name, JsonArray jarr)
		{
			if (CkJsonObjectU_AddArrayCopyAtW(m_pObj, index, name, jarr == null ? IntPtr.Zero : jarr.getImpl()) != 0)
				return true;
			else
				return false;
		}

		/// <summary>
		/// value goes out as 1 or 0 alongside the index and name.
		/// </summary>
		public bool AddBoolAt(int index, String name, bool value)
		{
			if (CkJsonObjectU_AddBoolAtW(m_pObj, index, name, (value==true)?1:0) != 0)
				return true;
			else
				return false;
		}

		/// <summary>
		/// The int value is passed through unchanged.
		/// </summary>
		public bool AddIntAt(int index, String name, int value)
		{
			if (CkJsonObjectU_AddIntAtW(m_pObj, index, name, value) != 0)
				return true;
			else
				return false;
		}

		/// <summary>
		/// Only the index and name are sent; there is no value argument.
		/// </summary>
		public bool AddNullAt(int index, String name)
		{
			if (CkJsonObjectU_AddNullAtW(m_pObj, index, name) != 0)
				return true;
			else
				return false;
		}

		/// <summary>
		/// numericStr is not parsed or checked in managed code, so text such as "1.50" reaches the
		/// native side exactly as written.
		/// </summary>
		public bool AddNumberAt(int index, String name, String numericStr)
		{
			if (CkJsonObjectU_AddNumberAtW(m_pObj, index, name, numericStr) != 0)
				return true;
			else
				return false;
		}

		/// <summary>
		/// Returns only a status bool, not a wrapper for the new member.
		/// </summary>
		public bool AddObjectAt(int index, String name)
		{
			if (CkJsonObjectU_AddObjectAtW(m_pObj, index, name) != 0)
				return true;
			else
				return false;
		}

		/// <summary>
		/// Null jsonObj becomes IntPtr.Zero. If jsonObj has been disposed, its getImpl also yields
		/// IntPtr.Zero, so both cases send the same argument.
		/// </summary>
		public bool AddObjectCopyAt(int index, String name, JsonObject jsonObj)
		{
			if (CkJsonObjectU_AddObjectCopyAtW(m_pObj, index, name, jsonObj == null ? IntPtr.Zero : jsonObj.getImpl()) != 0)
				return true;
			else
				return false;
		}

		public bool AddStringAt(int index, String name, String value)
		{
			if (CkJsonObjectU_AddStringAtW(m_pObj, index, name, value) != 0)
				return true;
			else
				return false;
		}

		/// <summary>
		/// A zero handle from the native side yields null. Any other handle goes to the
		/// JsonArray(IntPtr) constructor, so callers must check for null before use.
		/// </summary>
		public JsonArray AppendArray(String name)
		{
			IntPtr retObj = CkJsonObjectU_AppendArrayW(m_pObj, name);
			if (retObj == IntPtr.Zero) { return null; }

			JsonArray returnObj = new JsonArray(retObj);
			return returnObj;
		}

		/// <summary>
		/// Returns status only; jarr's handle is read, not taken over.
		/// </summary>
		public bool AppendArrayCopy(String name, JsonArray jarr)
		{
			if (CkJsonObjectU_AppendArrayCopyW(m_pObj, name, jarr == null ? IntPtr.Zero : jarr.getImpl()) != 0)
				return true;
			else
				return false;
		}

		/// <summary>
		/// value goes out as 1 or 0.
		/// </summary>
		public bool AppendBool(String name, bool value)
		{
			if (CkJsonObjectU_AppendBoolW(m_pObj, name, (value==true)?1:0) != 0)
				return true;
			else
				return false;
		}

		/// <summary>
		/// The int value is passed through unchanged.
		/// </summary>
		public bool AppendInt(String name, int value)
		{
			if (CkJsonObjectU_AppendIntW(m_pObj, name, value) != 0)
				return true;
			else
				return false;
		}

		/// <summary>
		/// A zero handle yields null. Otherwise the handle is wrapped by this class's IntPtr
		/// constructor, so the returned JsonObject sets m_needDisposal and releases that handle
		/// itself when disposed or finalized.
		/// </summary>
		public JsonObject AppendObject(String name)
		{
			IntPtr retObj = CkJsonObjectU_AppendObjectW(m_pObj, name);
			if (retObj == IntPtr.Zero) { return null; }

			JsonObject returnObj = new JsonObject(retObj);
			return returnObj;
		}

		/// <summary>
		/// Like AppendArrayCopy but with a JsonObject source; null becomes IntPtr.Zero.
		/// </summary>
		public bool AppendObjectCopy(String name, JsonObject jsonObj)
		{
			if (CkJsonObjectU_AppendObjectCopyW(m_pObj, name, jsonObj == null ? IntPtr.Zero : jsonObj.getImpl()) != 0)
				return true;
			else
				return false;
		}

		/// <summary>
		/// Both strings are passed through unchanged.
		/// </summary>
		public bool AppendString(String name, String value)
		{
			if (CkJsonObjectU_AppendStringW(m_pObj, name, value) != 0)
				return true;
			else
				return false;
		}

		/// <summary>
		/// values is a StringTable wrapper reduced to its handle; null becomes IntPtr.Zero.
		/// </summary>
		public bool AppendStringArray(String name, StringTable values)
		{
			if (CkJsonObjectU_AppendStringArrayW(m_pObj, name, values == null ? IntPtr.Zero : values.getImpl()) != 0)
				return true;
			else
				return false;
		}

		/// <summary>
		/// The index is passed as given, with no managed range check; a zero handle becomes null.
		/// </summary>
		public JsonArray ArrayAt(int index)
		{
			IntPtr retObj = CkJsonObjectU_ArrayAtW(m_pObj, index);
			if (retObj == IntPtr.Zero) { return null; }

			JsonArray returnObj = new JsonArray(retObj);
			return returnObj;
		}

		/// <summary>
		/// Same null-or-wrap handling as ArrayAt, keyed by a jsonPath string.
		/// </summary>
		public JsonArray ArrayOf(String jsonPath)
		{
			IntPtr retObj = CkJsonObjectU_ArrayOfW(m_pObj, jsonPath);
			if (retObj == IntPtr.Zero) { return null; }

			JsonArray returnObj = new JsonArray(retObj);
			return returnObj;
		}

		/// <summary>
		/// The native int is reduced to a bool, so a zero result of any kind reads as false.
		/// </summary>
		public bool BoolAt(int index)
		{
			if (CkJsonObjectU_BoolAtW(m_pObj, index) != 0)
				return true;
			else
				return false;
		}

		/// <summary>
		/// Path-keyed counterpart of BoolAt with the same mapping.
		/// </summary>
		public bool BoolOf(String jsonPath)
		{
			if (CkJsonObjectU_BoolOfW(m_pObj, jsonPath) != 0)
				return true;
			else
				return false;
		}

		/// <summary>
		/// encoding and jsonPath are passed as strings, and bd as a handle; null bd becomes
		/// IntPtr.Zero.
		/// </summary>
		public bool BytesOf(String jsonPath, String encoding, BinData bd)
		{
			if (CkJsonObjectU_BytesOfW(m_pObj, jsonPath, encoding, bd == null ? IntPtr.Zero : bd.getImpl()) != 0)
				return true;
			else
				return false;
		}

		/// <summary>
		/// The native export returns nothing, so no status is reported here.
		/// </summary>
		public void Clear()
		{
			CkJsonObjectU_ClearW(m_pObj);
		}

		/// <summary>
		/// A nonzero handle is wrapped by the IntPtr constructor, so the clone is a separate
		/// wrapper that releases its own handle; a zero handle gives null.
		/// </summary>
		public JsonObject Clone()
		{
			IntPtr retObj = CkJsonObjectU_CloneW(m_pObj);
			if (retObj == IntPtr.Zero) { return null; }

			JsonObject returnObj = new JsonObject(retObj);
			return returnObj;
		}

		/// <summary>
		/// dateTime is a CkDateTime wrapper reduced to its handle; null becomes IntPtr.Zero.
		/// </summary>
		public bool DateOf(String jsonPath, CkDateTime dateTime)
		{
			if (CkJsonObjectU_DateOfW(m_pObj, jsonPath, dateTime == null ? IntPtr.Zero : dateTime.getImpl()) != 0)
				return true;
			else
				return false;
		}

		/// <summary>
		/// Identifies the member by name; DeleteAt uses an index instead.
		/// </summary>
		public bool Delete(String name)
		{
			if (CkJsonObjectU_DeleteW(m_pObj, name) != 0)
				return true;
			else
				return false;
		}

		/// <summary>
		/// Index form of Delete, with no managed range check.
		/// </summary>
		public bool DeleteAt(int index)
		{
			if (CkJsonObjectU_DeleteAtW(m_pObj, index) != 0)
				return true;
			else
				return false;
		}

		/// <summary>
		/// bLocal goes out as 1 or 0, and dt is a DtObj wrapper sent as its handle.
		/// </summary>
		public bool DtOf(String jsonPath, bool bLocal, DtObj dt)
		{
			if (CkJsonObjectU_DtOfW(m_pObj, jsonPath, (bLocal==true)?1:0, dt == null ? IntPtr.Zero : dt.getImpl()) != 0)
				return true;
			else
				return false;
		}

		/// <summary>
		/// The pointer goes to ckFromUni without a zero check here, so any handling of a zero
		/// pointer happens inside that helper.
		/// </summary>
		public String Emit()
		{
			IntPtr ptr = CkJsonObjectU_emitW(m_pObj);
			return ckFromUni(ptr);
		}

		/// <summary>
		/// bd is sent as a handle; the result is only a status bool.
		/// </summary>
		public bool EmitBd(BinData bd)
		{
			if (CkJsonObjectU_EmitBdW(m_pObj, bd == null ? IntPtr.Zero : bd.getImpl()) != 0)
				return true;
			else
				return false;
		}

		/// <summary>
		/// sb is the library's StringBuilder wrapper, reduced to its getImpl handle.
		/// </summary>
		public bool EmitSb(StringBuilder sb)
		{
			if (CkJsonObjectU_EmitSbW(m_pObj, sb == null ? IntPtr.Zero : sb.getImpl()) != 0)
				return true;
			else
				return false;
		}

		/// <summary>
		/// subs is a Hashtable wrapper sent as its handle, and omitEmpty goes out as 1 or 0. The
		/// text result passes through ckFromUni like Emit.
		/// </summary>
		public String EmitWithSubs(Hashtable subs, bool omitEmpty)
		{
			IntPtr ptr = CkJsonObjectU_emitWithSubsW(m_pObj, subs == null ? IntPtr.Zero : subs.getImpl(), (omitEmpty==true)?1:0);
			return ckFromUni(ptr);
		}

		/// <summary>
		/// Null on a zero handle; otherwise a new owning JsonObject wraps the result.
		/// </summary>
		public JsonObject FindObjectWithMember(String name)
		{
			IntPtr retObj = CkJsonObjectU_FindObjectWithMemberW(m_pObj, name);
			if (retObj == IntPtr.Zero) { return null; }

			JsonObject returnObj = new JsonObject(retObj);
			return returnObj;
		}

		/// <summary>
		/// caseSensitive goes out as 1 or 0. A zero handle means null, so callers test the result
		/// before use.
		/// </summary>
		public JsonObject FindRecord(String arrayPath, String relPath, String value, bool caseSensitive)
		{
			IntPtr retObj = CkJsonObjectU_FindRecordW(m_pObj, arrayPath, relPath, value, (caseSensitive==true)?1:0);
			if (retObj == IntPtr.Zero) { return null; }

			JsonObject returnObj = new JsonObject(retObj);
			return returnObj;
		}

		/// <summary>
		/// Takes the same search arguments as FindRecord plus retRelPath, and returns text through
		/// ckFromUni instead of a wrapper.
		/// </summary>
		public String FindRecordString(String arrayPath, String relPath, String value, bool caseSensitive, String retRelPath)
		{
			IntPtr ptr = CkJsonObjectU_findRecordStringW(m_pObj, arrayPath, relPath, value, (caseSensitive==true)?1:0, retRelPath);
			return ckFromUni(ptr);
		}

		/// <summary>
		/// name and data are passed as strings and the status is mapped to bool.
		/// </summary>
		public bool FirebaseApplyEvent(String name, String data)
		{
			if (CkJsonObjectU_FirebaseApplyEventW(m_pObj, name, data) != 0)
				return true;
			else
				return false;
		}

		/// <summary>
		/// jsonPath and jsonData go to the Firebase patch export unchanged.
		/// </summary>
		public bool FirebasePatch(String jsonPath, String jsonData)
		{
			if (CkJsonObjectU_FirebasePatchW(m_pObj, jsonPath, jsonData) != 0)
				return true;
			else
				return false;
		}

		/// <summary>
		/// jsonPath and value go to the Firebase put export unchanged.
		/// </summary>
		public bool FirebasePut(String jsonPath, String value)
		{
			if (CkJsonObjectU_FirebasePutW(m_pObj, jsonPath, value) != 0)
				return true;
			else
				return false;
		}

		/// <summary>
		/// Returns a new owning JsonObject for the handle, or null when the handle is zero.
		/// </summary>
		public JsonObject GetDocRoot()
		{
			IntPtr retObj = CkJsonObjectU_GetDocRootW(m_pObj);
			if (retObj == IntPtr.Zero) { return null; }

			JsonObject returnObj = new JsonObject(retObj);
			return returnObj;
		}

		/// <summary>
		/// Path lookup whose int status becomes a bool.
		/// </summary>
		public bool HasMember(String jsonPath)
		{
			if (CkJsonObjectU_HasMemberW(m_pObj, jsonPath) != 0)
				return true;
			else
				return false;
		}

		/// <summary>
		/// The native int is returned as is; the managed code gives no meaning to particular
		/// values.
		/// </summary>
		public int IndexOf(String name)
		{
			return CkJsonObjectU_IndexOfW(m_pObj, name);
		}

		/// <summary>
		/// The value comes back as a raw int, so failure cannot be told apart from a real value
		/// here.
		/// </summary>
		public int IntAt(int index)
		{
			return CkJsonObjectU_IntAtW(m_pObj, index);
		}

		/// <summary>
		/// Path-keyed form of IntAt with the same raw return.
		/// </summary>
		public int IntOf(String jsonPath)
		{
			return CkJsonObjectU_IntOfW(m_pObj, jsonPath);
		}

		/// <summary>
		/// Index form; zero means false.
		/// </summary>
		public bool IsNullAt(int index)
		{
			if (CkJsonObjectU_IsNullAtW(m_pObj, index) != 0)
				return true;
			else
				return false;
		}

		/// <summary>
		/// Path form of IsNullAt.
		/// </summary>
		public bool IsNullOf(String jsonPath)
		{
			if (CkJsonObjectU_IsNullOfW(m_pObj, jsonPath) != 0)
				return true;
			else
				return false;
		}

		/// <summary>
		/// Returns the native type code unchanged.
		/// </summary>
		public int JsonTypeOf(String jsonPath)
		{
			return CkJsonObjectU_JsonTypeOfW(m_pObj, jsonPath);
		}

		/// <summary>
		/// The JSON text is marshaled as a UTF-16 string; only a success bool comes back.
		/// </summary>
		public bool Load(String json)
		{
			if (CkJsonObjectU_LoadW(m_pObj, json) != 0)
				return true;
			else
				return false;
		}

		/// <summary>
		/// Loads from a BinData wrapper's handle; null becomes IntPtr.Zero.
		/// </summary>
		public bool LoadBd(BinData bd)
		{
			if (CkJsonObjectU_LoadBdW(m_pObj, bd == null ? IntPtr.Zero : bd.getImpl()) != 0)
				return true;
			else
				return false;
		}

		/// <summary>
		/// path is passed as a string; file access happens on the native side.
		/// </summary>
		public bool LoadFile(String path)
		{
			if (CkJsonObjectU_LoadFileW(m_pObj, path) != 0)
				return true;
			else
				return false;
		}

		/// <summary>
		/// name is passed unchanged; pairs with Predefine by name.
		/// </summary>
		public bool LoadPredefined(String name)
		{
			if (CkJsonObjectU_LoadPredefinedW(m_pObj, name) != 0)
				return true;
			else
				return false;
		}

		/// <summary>
		/// Loads from a StringBuilder wrapper's handle.
		/// </summary>
		public bool LoadSb(StringBuilder sb)
		{
			if (CkJsonObjectU_LoadSbW(m_pObj, sb == null ? IntPtr.Zero : sb.getImpl()) != 0)
				return true;
			else
				return false;
		}

		/// <summary>
		/// Both indices are passed as given, with no managed range check.
		/// </summary>
		public bool MoveMember(int fromIndex, int toIndex)
		{
			if (CkJsonObjectU_MoveMemberW(m_pObj, fromIndex, toIndex) != 0)
				return true;
			else
				return false;
		}

		/// <summary>
		/// The name's pointer is converted through ckFromUni.
		/// </summary>
		public String NameAt(int index)
		{
			IntPtr ptr = CkJsonObjectU_nameAtW(m_pObj, index);
			return ckFromUni(ptr);
		}

		/// <summary>
		/// Null on a zero handle; otherwise the result is an owning JsonObject.
		/// </summary>
		public JsonObject ObjectAt(int index)
		{
			IntPtr retObj = CkJsonObjectU_ObjectAtW(m_pObj, index);
			if (retObj == IntPtr.Zero) { return null; }

			JsonObject returnObj = new JsonObject(retObj);
			return returnObj;
		}

		/// <summary>
		/// Path form of ObjectAt with the same null-or-wrap handling.
		/// </summary>
		public JsonObject ObjectOf(String jsonPath)
		{
			IntPtr retObj = CkJsonObjectU_ObjectOfW(m_pObj, jsonPath);
			if (retObj == IntPtr.Zero) { return null; }

			JsonObject returnObj = new JsonObject(retObj);
			return returnObj;
		}

		/// <summary>
		/// name is sent unchanged and the status is mapped to bool.
		/// </summary>
		public bool Predefine(String name)
		{
			if (CkJsonObjectU_PredefineW(m_pObj, name) != 0)
				return true;
			else
				return false;
		}

		/// <summary>
		/// Renames by old name; RenameAt targets an index instead.
		/// </summary>
		public bool Rename(String oldName, String newName)
		{
			if (CkJsonObjectU_RenameW(m_pObj, oldName, newName) != 0)
				return true;
			else
				return false;
		}

		/// <summary>
		/// Index form of Rename.
		/// </summary>
		public bool RenameAt(int index, String name)
		{
			if (CkJsonObjectU_RenameAtW(m_pObj, index, name) != 0)
				return true;
			else
				return false;
		}

		/// <summary>
		/// path is sent unchanged; the status is mapped to bool.
		/// </summary>
		public bool SaveLastError(String path)
		{
			if (CkJsonObjectU_SaveLastErrorW(m_pObj, path) != 0)
				return true;
			else
				return false;
		}

		/// <summary>
		/// The Set...At methods address a member by index and the Set...Of methods by jsonPath.
		/// Both send the new value and map the status to bool; bool values go out as 1 or 0.
		/// </summary>
		public bool SetBoolAt(int index, bool value)
		{
			if (CkJsonObjectU_SetBoolAtW(m_pObj, index, (value==true)?1:0) != 0)
				return true;
			else
				return false;
		}

		public bool SetBoolOf(String jsonPath, bool value)
		{
			if (CkJsonObjectU_SetBoolOfW(m_pObj, jsonPath, (value==true)?1:0) != 0)
				return true;
			else
				return false;
		}

		public bool SetIntAt(int index, int value)
		{
			if (CkJsonObjectU_SetIntAtW(m_pObj, index, value) != 0)
				return true;
			else
				return false;
		}

		public bool SetIntOf(String jsonPath, int value)
		{
			if (CkJsonObjectU_SetIntOfW(m_pObj, jsonPath, value) != 0)
				return true;
			else
				return false;
		}

		/// <summary>
		/// No value argument is sent; only the index.
		/// </summary>
		public bool SetNullAt(int index)
		{
			if (CkJsonObjectU_SetNullAtW(m_pObj, index) != 0)
				return true;
			else
				return false;
		}

		public bool SetNullOf(String jsonPath)
		{
			if (CkJsonObjectU_SetNullOfW(m_pObj, jsonPath) != 0)
				return true;
			else
				return false;
		}

		/// <summary>
		/// The number is passed as text, not parsed in managed code.
		/// </summary>
		public bool SetNumberAt(int index, String value)
		{
			if (CkJsonObjectU_SetNumberAtW(m_pObj, index, value) != 0)
				return true;
			else
				return false;
		}

		/// <summary>
		/// Path form of SetNumberAt; the numeric text is sent unchanged.
		/// </summary>
		public bool SetNumberOf(String jsonPath, String value)
		{
			if (CkJsonObjectU_SetNumberOfW(m_pObj, jsonPath, value) != 0)
				return true;
			else
				return false;
		}

		/// <summary>
		/// The string value is sent unchanged to the index form.
		/// </summary>
		public bool SetStringAt(int index, String value)
		{
			if (CkJsonObjectU_SetStringAtW(m_pObj, index, value) != 0)
				return true;
			else
				return false;
		}

		public bool SetStringOf(String jsonPath, String value)
		{
			if (CkJsonObjectU_SetStringOfW(m_pObj, jsonPath, value) != 0)
				return true;
			else
				return false;
		}

		/// <summary>
		/// Returns the native int unchanged, with no managed mapping of special values.
		/// </summary>
		public int SizeOfArray(String jsonPath)
		{
			return CkJsonObjectU_SizeOfArrayW(m_pObj, jsonPath);
		}

		/// <summary>
		/// The string comes through ckFromUni from the index form.
		/// </summary>
		public String StringAt(int index)
		{
			IntPtr ptr = CkJsonObjectU_stringAtW(m_pObj, index);
			return ckFromUni(ptr);
		}

		/// <summary>
		/// Path form of StringAt, also converted through ckFromUni.
		/// </summary>
		public String StringOf(String jsonPath)
		{
			IntPtr ptr = CkJsonObjectU_stringOfW(m_pObj, jsonPath);
			return ckFromUni(ptr);
		}

		/// <summary>
		/// Writes through the StringBuilder handle and returns only a status bool.
		/// </summary>
		public bool StringOfSb(String jsonPath, StringBuilder sb)
		{
			if (CkJsonObjectU_StringOfSbW(m_pObj, jsonPath, sb == null ? IntPtr.Zero : sb.getImpl()) != 0)
				return true;
			else
				return false;
		}

		/// <summary>
		/// Both indices are passed as given.
		/// </summary>
		public bool Swap(int index1, int index2)
		{
			if (CkJsonObjectU_SwapW(m_pObj, index1, index2) != 0)
				return true;
			else
				return false;
		}

		/// <summary>
		/// Returns the native type code for an index unchanged.
		/// </summary>
		public int TypeAt(int index)
		{
			return CkJsonObjectU_TypeAtW(m_pObj, index);
		}

		/// <summary>
		/// The Update methods all take a jsonPath and map the native status to bool. This one also
		/// sends an encoding name and a BinData handle.
		/// </summary>
		public bool UpdateBd(String jsonPath, String encoding, BinData bd)
		{
			if (CkJsonObjectU_UpdateBdW(m_pObj, jsonPath, encoding, bd == null ? IntPtr.Zero : bd.getImpl()) != 0)
				return true;
			else
				return false;
		}

		/// <summary>
		/// value goes out as 1 or 0.
		/// </summary>
		public bool UpdateBool(String jsonPath, bool value)
		{
			if (CkJsonObjectU_UpdateBoolW(m_pObj, jsonPath, (value==true)?1:0) != 0)
				return true;
			else
				return false;
		}

		public bool UpdateInt(String jsonPath, int value)
		{
			if (CkJsonObjectU_UpdateIntW(m_pObj, jsonPath, value) != 0)
				return true;
			else
				return false;
		}

		/// <summary>
		/// Only the path is sent; there is no value argument.
		/// </summary>
		public bool UpdateNewArray(String jsonPath)
		{
			if (CkJsonObjectU_UpdateNewArrayW(m_pObj, jsonPath) != 0)
				return true;
			else
				return false;
		}

		public bool UpdateNewObject(String jsonPath)
		{
			if (CkJsonObjectU_UpdateNewObjectW(m_pObj, jsonPath) != 0)
				return true;
			else
				return false;
		}

		public bool UpdateNull(String jsonPath)
		{
			if (CkJsonObjectU_UpdateNullW(m_pObj, jsonPath) != 0)
				return true;
			else
				return false;
		}

		/// <summary>
		/// numericStr is sent as text, not parsed in managed code.
		/// </summary>
		public bool UpdateNumber(String jsonPath, String numericStr)
		{
			if (CkJsonObjectU_UpdateNumberW(m_pObj, jsonPath, numericStr) != 0)
				return true;
			else
				return false;
		}

		/// <summary>
		/// sb's handle is sent; null becomes IntPtr.Zero.
		/// </summary>
		public bool UpdateSb(String jsonPath, StringBuilder sb)
		{
			if (CkJsonObjectU_UpdateSbW(m_pObj, jsonPath, sb == null ? IntPtr.Zero : sb.getImpl()) != 0)
				return true;
			else
				return false;
		}

		/// <summary>
		/// The path and value strings are sent unchanged.
		/// </summary>
		public bool UpdateString(String jsonPath, String value)
		{
			if (CkJsonObjectU_UpdateStringW(m_pObj, jsonPath, value) != 0)
				return true;
			else
				return false;
		}

		/// <summary>
		/// path is sent unchanged; file output happens natively and only a status bool returns.
		/// </summary>
		public bool WriteFile(String path)
		{
			if (CkJsonObjectU_WriteFileW(m_pObj, path) != 0)
				return true;
			else
				return false;
		}



	}
}


#pragma warning restore 1591
