/*
 * Wraps one native gzip object behind a managed class: a constructor creates or adopts a native
 * handle, and every property and method forwards that handle plus its marshaled arguments to a
 * matching extern entry point. Results come back in three shapes. Int status codes are mapped to
 * bool. String pointers are turned into managed strings with ckFromUni. Byte output is passed
 * through a temporary native byte container that is converted to a byte[] and then disposed. Each
 * background variant returns a Task wrapping the native task handle, or null when the native side
 * returns IntPtr.Zero. Callback delegates are kept in fields while registered, and
 * disposeUnmanaged releases the handle at most once, whether it is reached from the finalizer or
 * from elsewhere.
 */
using System;
using System.Runtime.InteropServices;

namespace Chilkat {

	//! This class provides an interface to the GZip compression standard. Use this class to compress and uncompress byte arrays, strings, and files using GZip.
	public class Gzip : CkObject
	{
		/// <summary>
		/// Native handle passed as the first argument of every instance call below; it is set by a
		/// constructor and reset to IntPtr.Zero by disposeUnmanaged, so any call made after
		/// disposal hands the native side a zero handle.
		/// </summary>
		private IntPtr m_pObj;
		/// <summary>
		/// Each extern in this block binds to ChilkatConst.DllPath with CharSet.Unicode, so
		/// parameters marked LPWStr travel as null-terminated UTF-16. Native booleans come back as
		/// int, and native strings come back as IntPtr for ckFromUni to convert.
		/// </summary>
		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkGzipU_Create2W", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern IntPtr CkGzipU_Create2W(int bCallbackOwned);
		/// <summary>
		/// Called only by the constructor that adopts an existing handle, before that handle is
		/// used by any other member.
		/// </summary>
		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkGzipU_setupReturnedObjCb", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkGzipU_setupReturnedObjCb(IntPtr objPtr);
		/// <summary>
		/// Reached only through disposeUnmanaged, which guards it with m_needDisposal so a given
		/// handle is passed here at most once.
		/// </summary>
		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkGzipU_DisposeW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkGzipU_DisposeW(IntPtr handle);
		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkGzipU_getAbortCurrentW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkGzipU_getAbortCurrentW(IntPtr objHandle);
		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkGzipU_putAbortCurrentW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkGzipU_putAbortCurrentW(IntPtr objHandle, int value);
		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkGzipU_commentW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern IntPtr CkGzipU_commentW(IntPtr objHandle);
		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkGzipU_putCommentW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkGzipU_putCommentW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string value);
		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkGzipU_getCompressionLevelW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkGzipU_getCompressionLevelW(IntPtr objHandle);
		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkGzipU_putCompressionLevelW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkGzipU_putCompressionLevelW(IntPtr objHandle, int value);
		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkGzipU_debugLogFilePathW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern IntPtr CkGzipU_debugLogFilePathW(IntPtr objHandle);
		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkGzipU_putDebugLogFilePathW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkGzipU_putDebugLogFilePathW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string value);
		/// <summary>
		/// The extra-data pair works through a native byte container made by newCkByteData rather
		/// than a managed array, so the property accessors must create and dispose that container
		/// around each call.
		/// </summary>
		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkGzipU_getExtraDataW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkGzipU_getExtraDataW(IntPtr objHandle, IntPtr outBytes);
		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkGzipU_putExtraDataW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkGzipU_putExtraDataW(IntPtr objHandle, IntPtr byteData);
		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkGzipU_filenameW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern IntPtr CkGzipU_filenameW(IntPtr objHandle);
		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkGzipU_putFilenameW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkGzipU_putFilenameW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string value);
		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkGzipU_getHeartbeatMsW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkGzipU_getHeartbeatMsW(IntPtr objHandle);
		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkGzipU_putHeartbeatMsW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkGzipU_putHeartbeatMsW(IntPtr objHandle, int value);
		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkGzipU_lastErrorHtmlW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern IntPtr CkGzipU_lastErrorHtmlW(IntPtr objHandle);
		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkGzipU_lastErrorTextW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern IntPtr CkGzipU_lastErrorTextW(IntPtr objHandle);
		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkGzipU_lastErrorXmlW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern IntPtr CkGzipU_lastErrorXmlW(IntPtr objHandle);
		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkGzipU_getLastMethodSuccessW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkGzipU_getLastMethodSuccessW(IntPtr objHandle);
		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkGzipU_putLastMethodSuccessW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkGzipU_putLastMethodSuccessW(IntPtr objHandle, int value);
		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkGzipU_lastModStrW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern IntPtr CkGzipU_lastModStrW(IntPtr objHandle);
		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkGzipU_putLastModStrW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkGzipU_putLastModStrW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string value);
		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkGzipU_getUseCurrentDateW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkGzipU_getUseCurrentDateW(IntPtr objHandle);
		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkGzipU_putUseCurrentDateW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkGzipU_putUseCurrentDateW(IntPtr objHandle, int value);
		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkGzipU_getVerboseLoggingW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkGzipU_getVerboseLoggingW(IntPtr objHandle);
		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkGzipU_putVerboseLoggingW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkGzipU_putVerboseLoggingW(IntPtr objHandle, int value);
		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkGzipU_versionW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern IntPtr CkGzipU_versionW(IntPtr objHandle);
		/// <summary>
		/// Operations that can run in the background come in pairs. The synchronous entry returns
		/// an int status or fills an output container. The Async entry takes the same inputs minus
		/// any output container and returns a native task handle instead.
		/// </summary>
		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkGzipU_CompressBdW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkGzipU_CompressBdW(IntPtr objHandle, IntPtr inout);
		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkGzipU_CompressBdAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern IntPtr CkGzipU_CompressBdAsyncW(IntPtr objHandle, IntPtr inout);
		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkGzipU_CompressFileW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkGzipU_CompressFileW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string inFilename, [MarshalAs(UnmanagedType.LPWStr)] string destPath);
		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkGzipU_CompressFileAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern IntPtr CkGzipU_CompressFileAsyncW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string inFilename, [MarshalAs(UnmanagedType.LPWStr)] string destPath);
		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkGzipU_CompressFile2W", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkGzipU_CompressFile2W(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string inFilename, [MarshalAs(UnmanagedType.LPWStr)] string embeddedFilename, [MarshalAs(UnmanagedType.LPWStr)] string destPath);
		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkGzipU_CompressFile2AsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern IntPtr CkGzipU_CompressFile2AsyncW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string inFilename, [MarshalAs(UnmanagedType.LPWStr)] string embeddedFilename, [MarshalAs(UnmanagedType.LPWStr)] string destPath);
		/// <summary>
		/// Memory-producing operations receive a caller-made container as their last argument and
		/// write the result into it; the returned int is a status code.
		/// </summary>
		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkGzipU_CompressFileToMemW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkGzipU_CompressFileToMemW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string inFilename, IntPtr outBytes);
		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkGzipU_CompressFileToMemAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern IntPtr CkGzipU_CompressFileToMemAsyncW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string inFilename);
		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkGzipU_CompressMemoryW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkGzipU_CompressMemoryW(IntPtr objHandle, IntPtr inData, IntPtr outBytes);
		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkGzipU_CompressMemoryAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern IntPtr CkGzipU_CompressMemoryAsyncW(IntPtr objHandle, IntPtr inData);
		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkGzipU_CompressMemToFileW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkGzipU_CompressMemToFileW(IntPtr objHandle, IntPtr inData, [MarshalAs(UnmanagedType.LPWStr)] string destPath);
		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkGzipU_CompressMemToFileAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern IntPtr CkGzipU_CompressMemToFileAsyncW(IntPtr objHandle, IntPtr inData, [MarshalAs(UnmanagedType.LPWStr)] string destPath);
		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkGzipU_CompressStringW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkGzipU_CompressStringW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string inStr, [MarshalAs(UnmanagedType.LPWStr)] string destCharset, IntPtr outBytes);
		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkGzipU_CompressStringAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern IntPtr CkGzipU_CompressStringAsyncW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string inStr, [MarshalAs(UnmanagedType.LPWStr)] string destCharset);
		/// <summary>
		/// Entry points spelled in lower case after the prefix, such as this one, return their
		/// string result directly as an IntPtr rather than filling an output container.
		/// </summary>
		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkGzipU_compressStringENCW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern IntPtr CkGzipU_compressStringENCW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string inStr, [MarshalAs(UnmanagedType.LPWStr)] string charset, [MarshalAs(UnmanagedType.LPWStr)] string encoding);
		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkGzipU_CompressStringToFileW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkGzipU_CompressStringToFileW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string inStr, [MarshalAs(UnmanagedType.LPWStr)] string destCharset, [MarshalAs(UnmanagedType.LPWStr)] string destPath);
		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkGzipU_CompressStringToFileAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern IntPtr CkGzipU_CompressStringToFileAsyncW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string inStr, [MarshalAs(UnmanagedType.LPWStr)] string destCharset, [MarshalAs(UnmanagedType.LPWStr)] string destPath);
		/// <summary>
		/// Decode and encode are inverses over the same encoding name: Decode fills a byte
		/// container from a string, while encodeW returns a string pointer built from a byte
		/// container.
		/// </summary>
		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkGzipU_DecodeW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkGzipU_DecodeW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string str, [MarshalAs(UnmanagedType.LPWStr)] string encoding, IntPtr outBytes);
		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkGzipU_deflateStringENCW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern IntPtr CkGzipU_deflateStringENCW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string inString, [MarshalAs(UnmanagedType.LPWStr)] string charsetName, [MarshalAs(UnmanagedType.LPWStr)] string outputEncoding);
		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkGzipU_encodeW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern IntPtr CkGzipU_encodeW(IntPtr objHandle, IntPtr byteData, [MarshalAs(UnmanagedType.LPWStr)] string encoding);
		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkGzipU_ExamineFileW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkGzipU_ExamineFileW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string inGzFilename);
		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkGzipU_ExamineMemoryW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkGzipU_ExamineMemoryW(IntPtr objHandle, IntPtr inGzData);
		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkGzipU_GetDtW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern IntPtr CkGzipU_GetDtW(IntPtr objHandle);
		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkGzipU_inflateStringENCW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern IntPtr CkGzipU_inflateStringENCW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string inString, [MarshalAs(UnmanagedType.LPWStr)] string convertFromCharset, [MarshalAs(UnmanagedType.LPWStr)] string inputEncoding);
		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkGzipU_IsUnlockedW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkGzipU_IsUnlockedW(IntPtr objHandle);
		/// <summary>
		/// Takes a native task handle, which the managed wrapper obtains from Task.getImpl.
		/// </summary>
		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkGzipU_LoadTaskCallerW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkGzipU_LoadTaskCallerW(IntPtr objHandle, IntPtr task);
		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkGzipU_ReadFileW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkGzipU_ReadFileW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string path, IntPtr outBytes);
		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkGzipU_SaveLastErrorW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkGzipU_SaveLastErrorW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string path);
		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkGzipU_SetDtW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkGzipU_SetDtW(IntPtr objHandle, IntPtr dtObj);
		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkGzipU_UncompressBdW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkGzipU_UncompressBdW(IntPtr objHandle, IntPtr inout);
		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkGzipU_UncompressBdAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern IntPtr CkGzipU_UncompressBdAsyncW(IntPtr objHandle, IntPtr inout);
		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkGzipU_UncompressFileW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkGzipU_UncompressFileW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string srcPath, [MarshalAs(UnmanagedType.LPWStr)] string destPath);
		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkGzipU_UncompressFileAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern IntPtr CkGzipU_UncompressFileAsyncW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string srcPath, [MarshalAs(UnmanagedType.LPWStr)] string destPath);
		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkGzipU_UncompressFileToMemW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkGzipU_UncompressFileToMemW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string inFilename, IntPtr outBytes);
		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkGzipU_UncompressFileToMemAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern IntPtr CkGzipU_UncompressFileToMemAsyncW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string inFilename);
		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkGzipU_uncompressFileToStringW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern IntPtr CkGzipU_uncompressFileToStringW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string gzFilename, [MarshalAs(UnmanagedType.LPWStr)] string charset);
		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkGzipU_UncompressFileToStringAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern IntPtr CkGzipU_UncompressFileToStringAsyncW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string gzFilename, [MarshalAs(UnmanagedType.LPWStr)] string charset);
		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkGzipU_UncompressMemoryW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkGzipU_UncompressMemoryW(IntPtr objHandle, IntPtr inData, IntPtr outBytes);
		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkGzipU_UncompressMemoryAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern IntPtr CkGzipU_UncompressMemoryAsyncW(IntPtr objHandle, IntPtr inData);
		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkGzipU_UncompressMemToFileW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkGzipU_UncompressMemToFileW(IntPtr objHandle, IntPtr inData, [MarshalAs(UnmanagedType.LPWStr)] string destPath);
		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkGzipU_UncompressMemToFileAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern IntPtr CkGzipU_UncompressMemToFileAsyncW(IntPtr objHandle, IntPtr inData, [MarshalAs(UnmanagedType.LPWStr)] string destPath);
		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkGzipU_uncompressStringW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern IntPtr CkGzipU_uncompressStringW(IntPtr objHandle, IntPtr inData, [MarshalAs(UnmanagedType.LPWStr)] string inCharset);
		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkGzipU_UncompressStringAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern IntPtr CkGzipU_UncompressStringAsyncW(IntPtr objHandle, IntPtr inData, [MarshalAs(UnmanagedType.LPWStr)] string inCharset);
		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkGzipU_uncompressStringENCW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern IntPtr CkGzipU_uncompressStringENCW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string inStr, [MarshalAs(UnmanagedType.LPWStr)] string charset, [MarshalAs(UnmanagedType.LPWStr)] string encoding);
		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkGzipU_UnlockComponentW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkGzipU_UnlockComponentW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string unlockCode);
		/// <summary>
		/// The bool flag crosses the boundary as an int, 1 or 0, as converted in UnTarGz below.
		/// </summary>
		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkGzipU_UnTarGzW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkGzipU_UnTarGzW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string tgzFilename, [MarshalAs(UnmanagedType.LPWStr)] string destDir, int bNoAbsolute);
		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkGzipU_UnTarGzAsyncW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern IntPtr CkGzipU_UnTarGzAsyncW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string tgzFilename, [MarshalAs(UnmanagedType.LPWStr)] string destDir, int bNoAbsolute);
		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkGzipU_WriteFileW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkGzipU_WriteFileW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string path, IntPtr binaryData);
		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkGzipU_xfdlToXmlW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern IntPtr CkGzipU_xfdlToXmlW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string xfldData);
		/// <summary>
		/// These entries register a managed delegate as a native callback. The marshaler gives
		/// native code a function pointer that stays valid only while the delegate object is alive,
		/// which is why each one is also stored in a field.
		/// </summary>
		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkGzipU_setFnAbortCheckW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkGzipU_setFnAbortCheckW(IntPtr objCallbacks, AbortCheck callbackFn);
		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkGzipU_setFnPercentDoneW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkGzipU_setFnPercentDoneW(IntPtr objCallbacks, PercentDone callbackFn);
		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkGzipU_setFnProgressInfoW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkGzipU_setFnProgressInfoW(IntPtr objCallbacks, ProgressInfo callbackFn);
		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkGzipU_setFnTaskIdCompletedW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkGzipU_setFnTaskIdCompletedW(IntPtr objCallbacks, TaskIdCompleted callbackFn);
		[DllImport(ChilkatConst.DllPath, EntryPoint = "CkGzipU_setFnTextDataW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkGzipU_setFnTextDataW(IntPtr objCallbacks, TextData callbackFn);
		/// <summary>
		/// True once this wrapper owns a native handle. disposeUnmanaged clears it before releasing
		/// the handle, so the handle is released at most once across repeated calls.
		/// </summary>
		bool m_needDisposal = false;
		/// <summary>
		/// Each field holds the delegate last passed to its set...Cb method. Native code keeps only
		/// a function pointer, so without this managed reference the garbage collector could
		/// reclaim a delegate the native object may still invoke.
		/// </summary>
		private AbortCheck m_abortCheckCb;
		private PercentDone m_percentDoneCb;
		private ProgressInfo m_progressInfoCb;
		private TaskIdCompleted m_taskIdCompletedCb;
		private TextData m_textDataCb;

		/// <summary>
		/// Creates a new native object, passing 1 for the single Create2W parameter, and marks it
		/// as owned so disposeUnmanaged will release it.
		/// </summary>
		public Gzip()
		{
			m_pObj = CkGzipU_Create2W(1);
			m_needDisposal = true;
		}

		/// <summary>
		/// Adopts an existing native handle and takes ownership of it, so disposing this wrapper
		/// disposes that handle; setupReturnedObjCb is run on the handle before the wrapper is
		/// used.
		/// </summary>
		public Gzip(IntPtr pObj)
		{
			m_pObj = pObj;
			m_needDisposal = true;
			CkGzipU_setupReturnedObjCb(m_pObj);
		}

		/// <summary>
		/// Copies the handle to a local and zeroes m_pObj before calling DisposeW, so from then on
		/// no member of this wrapper holds the released handle. Because the flag is cleared first,
		/// a second call finds m_needDisposal false and does nothing. For example, a call from
		/// elsewhere followed later by the finalizer releases the handle only once.
		/// </summary>
		protected override void disposeUnmanaged()
		{
			if (m_needDisposal) {
				m_needDisposal = false;
				IntPtr tempVarobjHandle = m_pObj;
				m_pObj = IntPtr.Zero;
				CkGzipU_DisposeW(tempVarobjHandle);
			} 
		}

		/// <summary>
		/// Finalization path: releases the native handle if nothing released it earlier; otherwise
		/// the flag check in disposeUnmanaged makes this a no-op.
		/// </summary>
		~Gzip()
		{
			disposeUnmanaged();
		}



		/// <summary>
		/// Hands out the raw handle so other wrappers can pass this object to native calls, in the
		/// same way binDat.getImpl() is used below. Ownership stays with this instance, and after
		/// disposal the value returned is IntPtr.Zero.
		/// </summary>
		public IntPtr getImpl()
		{
			return m_pObj;
		}

		//! A delegate function for handling abort check callback events. The out bool indicates whether to abort the associated method.
		public delegate void AbortCheck([MarshalAs(UnmanagedType.Bool)] out bool abort);
		/////////////////////////////////////////////////////////////////////////////
		public void setAbortCheckCb(AbortCheck callbackObj) {
			// The field is assigned before native registration, so the delegate is already held by
			// a managed reference when native code can first call it. Replacing the delegate
			// overwrites both the field and the native registration.
			m_abortCheckCb = callbackObj;
			CkGzipU_setFnAbortCheckW(m_pObj,callbackObj);
		}


		//! A delegate function for handling percent-done callback events.
		public delegate void PercentDone([MarshalAs(UnmanagedType.I4)] int pctDone, [MarshalAs(UnmanagedType.Bool)] out bool abort);
		/////////////////////////////////////////////////////////////////////////////
		public void setPercentDoneCb(PercentDone callbackObj) {
			// Same store-then-register order as setAbortCheckCb. The delegate gets the percentage
			// as a 4-byte int and sets its out bool to request an abort.
			m_percentDoneCb = callbackObj;
			CkGzipU_setFnPercentDoneW(m_pObj,callbackObj);
		}


		//! A delegate function for handling progress information callback events.
		public delegate void ProgressInfo([MarshalAs(UnmanagedType.LPWStr)] string name, [MarshalAs(UnmanagedType.LPWStr)] string value);
		/////////////////////////////////////////////////////////////////////////////
		public void setProgressInfoCb(ProgressInfo callbackObj) {
			// The name and value strings reach the delegate as UTF-16 pointers that the marshaler
			// converts to managed strings for the duration of the call.
			m_progressInfoCb = callbackObj;
			CkGzipU_setFnProgressInfoW(m_pObj,callbackObj);
		}


		//! A delegate function for handling completion of a background task. The taskId indicates the completed task.
		public delegate void TaskIdCompleted(int taskId);
		/////////////////////////////////////////////////////////////////////////////
		public void setTaskIdCompletedCb(TaskIdCompleted callbackObj) {
			// The delegate receives only the integer task id, so a caller matching completions to
			// specific Task objects must keep its own mapping from id to task.
			m_taskIdCompletedCb = callbackObj;
			CkGzipU_setFnTaskIdCompletedW(m_pObj,callbackObj);
		}


		//! A delegate function for handling text data callback events.
		public delegate void TextData([MarshalAs(UnmanagedType.LPWStr)] string data);
		/////////////////////////////////////////////////////////////////////////////
		public void setTextDataCb(TextData callbackObj) {
			// Registered like the other callbacks; the field keeps the TextData delegate alive
			// while the native object holds its pointer.
			m_textDataCb = callbackObj;
			CkGzipU_setFnTextDataW(m_pObj,callbackObj);
		}


		//! Indicates whether the currently running asynchronous method should abort.
		/////////////////////////////////////////////////////////////////////////////
		public bool AbortCurrent {
			// Any nonzero native value reads as true; the setter sends exactly 1 for true and 0
			// for false.
			get { return CkGzipU_getAbortCurrentW(m_pObj) != 0; }
			set { CkGzipU_putAbortCurrentW(m_pObj, value ? 1 : 0); }
		}


		//! The comment (if present) from the GZip header.
		/////////////////////////////////////////////////////////////////////////////
		public string Comment {
			// The getter converts the returned pointer with ckFromUni; the setter passes the
			// managed string straight through as LPWStr.
			get { return ckFromUni(CkGzipU_commentW(m_pObj)); }
			set { CkGzipU_putCommentW(m_pObj,value); }
		}


		//! The zlib compression level, from 0 to 9. 0 compresses the least (fastest), 9 compresses the most (the slowest).
		/////////////////////////////////////////////////////////////////////////////
		public int CompressionLevel {
			// The value is forwarded unchanged in both directions, with no range check in the
			// wrapper; setting 12, for instance, sends 12 to the native side.
			get { return CkGzipU_getCompressionLevelW(m_pObj); }
			set { CkGzipU_putCompressionLevelW(m_pObj, value); }
		}


		//! If not empty, the absolute path of the file where log information is saved.
		/////////////////////////////////////////////////////////////////////////////
		public string DebugLogFilePath {
			// Plain pass-through: the wrapper neither validates the path nor checks that it is
			// absolute before sending it.
			get { return ckFromUni(CkGzipU_debugLogFilePathW(m_pObj)); }
			set { CkGzipU_putDebugLogFilePathW(m_pObj,value); }
		}


		//! The "extra data" from the gzip header. The extra data would be examined with a call to ExamineFile or ExamineMemory.
		/////////////////////////////////////////////////////////////////////////////
		public byte[] ExtraData {
			// The getter creates an empty container, lets the native call fill it, and copies it
			// to a byte[] with ckToBytes before disposing it. The copy must come first because the
			// container's data is gone once it is disposed.
			get { IntPtr outBytes = newCkByteData();
			      CkGzipU_getExtraDataW(m_pObj, outBytes);
			      byte[] retval = ckToBytes(outBytes);
			      disposeCkByteData(outBytes);
			      return retval; }
			// ckFromBytes fills the new container from value and returns a second pointer that,
			// when nonzero, is freed with Marshal.FreeHGlobal after the native call. Both
			// allocations are released before the setter returns.
			set { IntPtr value_bytes = newCkByteData(); IntPtr value_unmgdBytes = ckFromBytes(value,value_bytes);
			      CkGzipU_putExtraDataW(m_pObj,value_bytes);
			      if (value_unmgdBytes != IntPtr.Zero) { Marshal.FreeHGlobal(value_unmgdBytes); }
			      disposeCkByteData(value_bytes); }
		}


		//! The filename from the GZip header.
		/////////////////////////////////////////////////////////////////////////////
		public string Filename {
			// Forwarded as is; the getter returns whatever name the native object currently holds,
			// converted with ckFromUni.
			get { return ckFromUni(CkGzipU_filenameW(m_pObj)); }
			set { CkGzipU_putFilenameW(m_pObj,value); }
		}


		//! The number of milliseconds between heartbeat callbacks.
		/////////////////////////////////////////////////////////////////////////////
		public int HeartbeatMs {
			// Forwarded unchanged as an int, with no clamping of zero or negative values in the
			// wrapper.
			get { return CkGzipU_getHeartbeatMsW(m_pObj); }
			set { CkGzipU_putHeartbeatMsW(m_pObj, value); }
		}


		//! Provides detailed information about the last method call.
		/////////////////////////////////////////////////////////////////////////////
		public string LastErrorHtml {
			get {
			    // The three LastError properties differ only in the entry point they call; each is
			    // read-only here and converts the returned pointer with ckFromUni.
			    IntPtr tempVar = CkGzipU_lastErrorHtmlW(m_pObj);
			    return ckFromUni(tempVar);
			}
		}


		//! Provides detailed information about the last method call.
		/////////////////////////////////////////////////////////////////////////////
		public string LastErrorText {
			get {
			    // Same pattern as LastErrorHtml, reading the plain-text form.
			    IntPtr tempVar = CkGzipU_lastErrorTextW(m_pObj);
			    return ckFromUni(tempVar);
			}
		}


		//! Provides detailed information about the last method call.
		/////////////////////////////////////////////////////////////////////////////
		public string LastErrorXml {
			get {
			    // Same pattern again, reading the XML form; SaveLastError below writes this same
			    // content to a file.
			    IntPtr tempVar = CkGzipU_lastErrorXmlW(m_pObj);
			    return ckFromUni(tempVar);
			}
		}


		//! Indicates whether the last method call succeeded.
		/////////////////////////////////////////////////////////////////////////////
		public bool LastMethodSuccess {
			// Unlike the LastError properties this one is writable, so a caller can reset it to
			// false before an operation; any nonzero native value reads back as true.
			get { return CkGzipU_getLastMethodSuccessW(m_pObj) != 0; }
			set { CkGzipU_putLastMethodSuccessW(m_pObj, value ? 1 : 0); }
		}


		//! The last-modified string held by this object.
		/////////////////////////////////////////////////////////////////////////////
		public string LastModStr {
			// String pass-through in both directions, like Comment and Filename.
			get { return ckFromUni(CkGzipU_lastModStrW(m_pObj)); }
			set { CkGzipU_putLastModStrW(m_pObj,value); }
		}


		//! If set to true, then the current date/time is used for the GZip header timestamp.
		/////////////////////////////////////////////////////////////////////////////
		public bool UseCurrentDate {
			// Bool crosses as 1 or 0 on set; any nonzero native value reads as true.
			get { return CkGzipU_getUseCurrentDateW(m_pObj) != 0; }
			set { CkGzipU_putUseCurrentDateW(m_pObj, value ? 1 : 0); }
		}


		//! Enables verbose logging.
		/////////////////////////////////////////////////////////////////////////////
		public bool VerboseLogging {
			// Same int-to-bool mapping as the other flag properties.
			get { return CkGzipU_getVerboseLoggingW(m_pObj) != 0; }
			set { CkGzipU_putVerboseLoggingW(m_pObj, value ? 1 : 0); }
		}


		//! Version of the component/library.
		/////////////////////////////////////////////////////////////////////////////
		public string Version {
			get {
				// Read-only; the pointer from versionW is converted with ckFromUni on each access,
				// so every read makes a new managed string.
				IntPtr ptr = CkGzipU_versionW(m_pObj);
				return ckFromUni(ptr);}
		}


		//! GZip-compresses the contents of a BinData and replaces the contents of the BinData with the compressed output. Returns true on success, false on failure.
		/////////////////////////////////////////////////////////////////////////////
		public bool CompressBd(Chilkat.BinData binDat) {
			// A null BinData is sent as IntPtr.Zero rather than raising a managed exception.
			// Otherwise the native call works on the BinData's own handle, so the caller's object
			// holds the compressed output afterwards. A native result of 1 gives true, 0 gives
			// false, and any other nonzero value also gives true.
			int retVal = CkGzipU_CompressBdW(m_pObj, (binDat == null) ? IntPtr.Zero : binDat.getImpl());
			return (retVal != 0) ? true : false;
		}

		/////////////////////////////////////////////////////////////////////////////
		public Task CompressBdAsync(Chilkat.BinData binDat) {
			// Returns null when the native side makes no task, so callers must check for null
			// before using the result; otherwise the handle is wrapped in a new Task. A null
			// BinData is again passed as IntPtr.Zero.
			IntPtr retObj = CkGzipU_CompressBdAsyncW(m_pObj, (binDat == null) ? IntPtr.Zero : binDat.getImpl());
			return (retObj == IntPtr.Zero) ? null : new Task(retObj); 
		}


		//! GZip compresses a file and creates a new .gz file
		/////////////////////////////////////////////////////////////////////////////
		public bool CompressFile(string inFilename, string destPath) {
			// Both paths go across as UTF-16 strings; success is any nonzero native status.
			int retVal = CkGzipU_CompressFileW(m_pObj, inFilename, destPath);
			return (retVal != 0) ? true : false;
		}

		/////////////////////////////////////////////////////////////////////////////
		public Task CompressFileAsync(string inFilename, string destPath) {
			// Same arguments as CompressFile, but it yields a Task, or null when the native side
			// returns a zero handle.
			IntPtr retObj = CkGzipU_CompressFileAsyncW(m_pObj, inFilename, destPath);
			return (retObj == IntPtr.Zero) ? null : new Task(retObj); 
		}


		//! GZip compresses a file and creates a new .gz file. When the uncompressed file data is decompressed, the supplied embeddedFilename will be used as the filename.
		/////////////////////////////////////////////////////////////////////////////
		public bool CompressFile2(string inFilename, string embeddedFilename, string destPath) {
			// Differs from CompressFile only by the extra embeddedFilename argument, passed in the
			// middle position.
			int retVal = CkGzipU_CompressFile2W(m_pObj, inFilename, embeddedFilename, destPath);
			return (retVal != 0) ? true : false;
		}

		/////////////////////////////////////////////////////////////////////////////
		public Task CompressFile2Async(string inFilename, string embeddedFilename, string destPath) {
			// Task-returning form of CompressFile2, with the same null-on-zero rule.
			IntPtr retObj = CkGzipU_CompressFile2AsyncW(m_pObj, inFilename, embeddedFilename, destPath);
			return (retObj == IntPtr.Zero) ? null : new Task(retObj); 
		}


		//! GZip compresses a file and returns the bytes of the .gz file representation in memory
		/////////////////////////////////////////////////////////////////////////////
		public byte[] CompressFileToMem(string inFilename) {
			// The native status code is not used here; the caller gets whatever ckToBytes reads
			// from the container after the call. The container is disposed only after that copy is
			// made.
			IntPtr outBytes = newCkByteData();
			CkGzipU_CompressFileToMemW(m_pObj, inFilename, outBytes);
			byte[] retval = ckToBytes(outBytes);
			disposeCkByteData(outBytes);
			return retval;
		}

		/////////////////////////////////////////////////////////////////////////////
		public Task CompressFileToMemAsync(string inFilename) {
			// No output container is made here, since the bytes would come from the task rather
			// than from this call.
			IntPtr retObj = CkGzipU_CompressFileToMemAsyncW(m_pObj, inFilename);
			return (retObj == IntPtr.Zero) ? null : new Task(retObj); 
		}


		//! GZip-compresses bytes in memory and returns the compressed bytes.
		/////////////////////////////////////////////////////////////////////////////
		public byte[] CompressMemory(byte[] inData) {
			// The output container is created first and the input is converted next. After the
			// native call, the input allocations (the FreeHGlobal pointer when nonzero, then the
			// container) are released before the output is copied out and its container disposed.
			// As in CompressFileToMem, the int status is discarded.
			IntPtr outBytes = newCkByteData();
			IntPtr inData_bytes = newCkByteData(); IntPtr inData_unmgdBytes = ckFromBytes(inData,inData_bytes);
			CkGzipU_CompressMemoryW(m_pObj, inData_bytes, outBytes);
			if (inData_unmgdBytes != IntPtr.Zero) { Marshal.FreeHGlobal(inData_unmgdBytes); } 
			disposeCkByteData(inData_bytes);
			byte[] retval = ckToBytes(outBytes);
			disposeCkByteData(outBytes);
			return retval;
		}

		/////////////////////////////////////////////////////////////////////////////
		public Task CompressMemoryAsync(byte[] inData) {
			// The input buffers are released immediately after CompressMemoryAsyncW returns, in
			// the same order as in CompressMemory, and before the Task wrapper is built.
			IntPtr inData_bytes = newCkByteData(); IntPtr inData_unmgdBytes = ckFromBytes(inData,inData_bytes);
			IntPtr retObj = CkGzipU_CompressMemoryAsyncW(m_pObj, inData_bytes);
			if (inData_unmgdBytes != IntPtr.Zero) { Marshal.FreeHGlobal(inData_unmgdBytes); } 
			disposeCkByteData(inData_bytes);
			return (retObj == IntPtr.Zero) ? null : new Task(retObj); 
		}


		//! GZip-compress memory bytes to a file. Returns true on success, false on failure.
		/////////////////////////////////////////////////////////////////////////////
		public bool CompressMemToFile(byte[] inData, string destPath) {
			// Converts the input the same way as CompressMemory, but writes to destPath instead of
			// returning bytes, so the status is mapped to bool.
			IntPtr inData_bytes = newCkByteData(); IntPtr inData_unmgdBytes = ckFromBytes(inData,inData_bytes);
			int retVal = CkGzipU_CompressMemToFileW(m_pObj, inData_bytes, destPath);
			if (inData_unmgdBytes != IntPtr.Zero) { Marshal.FreeHGlobal(inData_unmgdBytes); } 
			disposeCkByteData(inData_bytes);
			return (retVal != 0) ? true : false;
		}

		/////////////////////////////////////////////////////////////////////////////
		public Task CompressMemToFileAsync(byte[] inData, string destPath) {
			// Task-returning form of CompressMemToFile; input buffers are freed as soon as the
			// native call returns.
			IntPtr inData_bytes = newCkByteData(); IntPtr inData_unmgdBytes = ckFromBytes(inData,inData_bytes);
			IntPtr retObj = CkGzipU_CompressMemToFileAsyncW(m_pObj, inData_bytes, destPath);
			if (inData_unmgdBytes != IntPtr.Zero) { Marshal.FreeHGlobal(inData_unmgdBytes); } 
			disposeCkByteData(inData_bytes);
			return (retObj == IntPtr.Zero) ? null : new Task(retObj); 
		}


		//! Converts a string to bytes and compresses the bytes. Returns the compressed bytes.
		/////////////////////////////////////////////////////////////////////////////
		public byte[] CompressString(string inStr, string destCharset) {
			// destCharset is forwarded untouched and chooses how the string is turned into bytes
			// before compression; the int status is dropped, and the result is read from the
			// output container.
			IntPtr outBytes = newCkByteData();
			CkGzipU_CompressStringW(m_pObj, inStr, destCharset, outBytes);
			byte[] retval = ckToBytes(outBytes);
			disposeCkByteData(outBytes);
			return retval;
		}

		/////////////////////////////////////////////////////////////////////////////
		public Task CompressStringAsync(string inStr, string destCharset) {
			// Async form of CompressString: only the string and charset are passed, with no output
			// container.
			IntPtr retObj = CkGzipU_CompressStringAsyncW(m_pObj, inStr, destCharset);
			return (retObj == IntPtr.Zero) ? null : new Task(retObj); 
		}


		//! Converts a string to bytes (using the specified charset), compresses them, and returns them converted to an encoded string.
		/////////////////////////////////////////////////////////////////////////////
		public string CompressStringENC(string inStr, string charset, string encoding) {
			// Single native call that returns the encoded text directly; charset and encoding are
			// forwarded as given.
			IntPtr retVal = CkGzipU_compressStringENCW(m_pObj, inStr, charset, encoding);
			return ckFromUni(retVal);
		}


		//! Converts a string to bytes and compresses the bytes to a file. Returns true on success, false on failure.
		/////////////////////////////////////////////////////////////////////////////
		public bool CompressStringToFile(string inStr, string destCharset, string destPath) {
			// Writes the compressed bytes to destPath instead of returning them, so success is
			// reported through the mapped status.
			int retVal = CkGzipU_CompressStringToFileW(m_pObj, inStr, destCharset, destPath);
			return (retVal != 0) ? true : false;
		}

		/////////////////////////////////////////////////////////////////////////////
		public Task CompressStringToFileAsync(string inStr, string destCharset, string destPath) {
			// Task-returning form of CompressStringToFile, with the same null-on-zero rule.
			IntPtr retObj = CkGzipU_CompressStringToFileAsyncW(m_pObj, inStr, destCharset, destPath);
			return (retObj == IntPtr.Zero) ? null : new Task(retObj); 
		}


		//! Decodes a string to binary bytes using the encoding.
		/////////////////////////////////////////////////////////////////////////////
		public byte[] Decode(string encodedStr, string encoding) {
			// Inverse of Encode: the encoding name used to produce encodedStr must be passed again
			// here to get the original bytes. The native status is not used.
			IntPtr outBytes = newCkByteData();
			CkGzipU_DecodeW(m_pObj, encodedStr, encoding, outBytes);
			byte[] retval = ckToBytes(outBytes);
			disposeCkByteData(outBytes);
			return retval;
		}


		//! Compresses inString using the deflate algorithm, and then encodes the compressed bytes into a string.
		/////////////////////////////////////////////////////////////////////////////
		public string DeflateStringENC(string inString, string charsetName, string outputEncoding) {
			// Output is an encoded string rather than bytes; InflateStringENC reverses it when
			// given the same charset and encoding names.
			IntPtr retVal = CkGzipU_deflateStringENCW(m_pObj, inString, charsetName, outputEncoding);
			return ckFromUni(retVal);
		}


		//! Encodes binary bytes to a string using the encoding.
		/////////////////////////////////////////////////////////////////////////////
		public string Encode(byte[] byteData, string encoding) {
			// The input is marshaled into a temporary container, then freed right after encodeW
			// returns; the returned string pointer is converted only after the input buffers are
			// released.
			IntPtr byteData_bytes = newCkByteData(); IntPtr byteData_unmgdBytes = ckFromBytes(byteData,byteData_bytes);
			IntPtr retVal = CkGzipU_encodeW(m_pObj, byteData_bytes, encoding);
			if (byteData_unmgdBytes != IntPtr.Zero) { Marshal.FreeHGlobal(byteData_unmgdBytes); } 
			disposeCkByteData(byteData_bytes);
			return ckFromUni(retVal);
		}


		//! Examines the Gzip header of a file and returns information from it.
		/////////////////////////////////////////////////////////////////////////////
		public bool ExamineFile(string inGzFilename) {
			// Returns only the mapped status; the header values it reads are exposed through this
			// object's properties afterwards.
			int retVal = CkGzipU_ExamineFileW(m_pObj, inGzFilename);
			return (retVal != 0) ? true : false;
		}


		//! Examines the Gzip header of an in-memory file and returns information from it.
		/////////////////////////////////////////////////////////////////////////////
		public bool ExamineMemory(byte[] inGzData) {
			// In-memory counterpart of ExamineFile: the header bytes are marshaled into a
			// temporary container that is released before the bool is returned.
			IntPtr inGzData_bytes = newCkByteData(); IntPtr inGzData_unmgdBytes = ckFromBytes(inGzData,inGzData_bytes);
			int retVal = CkGzipU_ExamineMemoryW(m_pObj, inGzData_bytes);
			if (inGzData_unmgdBytes != IntPtr.Zero) { Marshal.FreeHGlobal(inGzData_unmgdBytes); } 
			disposeCkByteData(inGzData_bytes);
			return (retVal != 0) ? true : false;
		}


		//! Gets the timestamp from the GZip header and returns it as a CkDateTime object.
		/////////////////////////////////////////////////////////////////////////////
		public CkDateTime GetDt() {
			// A zero native pointer becomes null, so callers must check for null before use;
			// otherwise the pointer is wrapped in a new CkDateTime.
			IntPtr retNative = CkGzipU_GetDtW(m_pObj);
			if (retNative == IntPtr.Zero) {
				return null;
			}
			return new CkDateTime(retNative);
		}


		//! Decodes a string to binary, decompresses using the inflate algorithm, and converts the resulting decompressed bytes back into a string using a specified character encoding. The inputEncoding should contain the encoding used when the original string was compressed (see DeflateStringENC).
		/////////////////////////////////////////////////////////////////////////////
		public string InflateStringENC(string inString, string convertFromCharset, string inputEncoding) {
			// Single native call whose string result is converted with ckFromUni; argument order
			// is input, charset, encoding, matching DeflateStringENC.
			IntPtr retVal = CkGzipU_inflateStringENCW(m_pObj, inString, convertFromCharset, inputEncoding);
			return ckFromUni(retVal);
		}


		//! Returns true if the component/library is unlocked and ready for use. Otherwise returns false.
		/////////////////////////////////////////////////////////////////////////////
		public bool IsUnlocked() {
			// Any nonzero native result reads as true.
			int retVal = CkGzipU_IsUnlockedW(m_pObj);
			return (retVal != 0) ? true : false;
		}


		//! If this method is called immediately after creating a new task for an asynchronous method call, then the calling thread will be used to perform the background work. The new task (just created, not yet running) is provided as an argument.
		/////////////////////////////////////////////////////////////////////////////
		public bool LoadTaskCaller(Chilkat.Task task) {
			// A null task is sent as IntPtr.Zero; otherwise the task's own handle is passed, so
			// the Task object must still be alive during this call.
			int retVal = CkGzipU_LoadTaskCallerW(m_pObj, (task == null) ? IntPtr.Zero : task.getImpl());
			return (retVal != 0) ? true : false;
		}


		//! Reads a file and returns the raw bytes.
		/////////////////////////////////////////////////////////////////////////////
		public byte[] ReadFile(string path) {
			// Same output-container pattern as CompressFileToMem, with the int status discarded,
			// but no compression is applied.
			IntPtr outBytes = newCkByteData();
			CkGzipU_ReadFileW(m_pObj, path, outBytes);
			byte[] retval = ckToBytes(outBytes);
			disposeCkByteData(outBytes);
			return retval;
		}


		//! Saves the LastErrorXml property to a file.
		/////////////////////////////////////////////////////////////////////////////
		public bool SaveLastError(string path) {
			// Writes to the given path and reports the mapped status.
			int retVal = CkGzipU_SaveLastErrorW(m_pObj, path);
			return (retVal != 0) ? true : false;
		}


		//! Sets the timestamp of the GZip header to the date/time in the CkDateTime object passed as an argument.
		/////////////////////////////////////////////////////////////////////////////
		public bool SetDt(Chilkat.CkDateTime dt) {
			// A null CkDateTime is forwarded as IntPtr.Zero; otherwise its handle from getImpl is
			// passed, and the result is the mapped status.
			int retVal = CkGzipU_SetDtW(m_pObj, (dt == null) ? IntPtr.Zero : dt.getImpl());
			return (retVal != 0) ? true : false;
		}


		//! Uncompresses bytes that are GZip-compressed and replaces the contents of the BinData object with the uncompressed output. Returns true on success, false on failure.
		/////////////////////////////////////////////////////////////////////////////
		public bool UncompressBd(Chilkat.BinData binDat) {
			// Mirror of CompressBd: a null BinData becomes IntPtr.Zero, and the native call
			// replaces the caller's BinData contents in place.
			int retVal = CkGzipU_UncompressBdW(m_pObj, (binDat == null) ? IntPtr.Zero : binDat.getImpl());
			return (retVal != 0) ? true : false;
		}

		/////////////////////////////////////////////////////////////////////////////
		public Task UncompressBdAsync(Chilkat.BinData binDat) {
			// Task-returning form of UncompressBd; callers must check for a null result.
			IntPtr retObj = CkGzipU_UncompressBdAsyncW(m_pObj, (binDat == null) ? IntPtr.Zero : binDat.getImpl());
			return (retObj == IntPtr.Zero) ? null : new Task(retObj); 
		}


		//! GZip-uncompresses a file and creates a new file. The srcPath is the path to the compressed file. The destPath is the path for the new file that will be created from the uncompressed data. Returns true on success, false on failure.
		/////////////////////////////////////////////////////////////////////////////
		public bool UncompressFile(string srcPath, string destPath) {
			// Paths are forwarded as UTF-16 strings; success is any nonzero native status.
			int retVal = CkGzipU_UncompressFileW(m_pObj, srcPath, destPath);
			return (retVal != 0) ? true : false;
		}

		/////////////////////////////////////////////////////////////////////////////
		public Task UncompressFileAsync(string srcPath, string destPath) {
			// Same arguments as UncompressFile; yields a Task, or null when the native handle is
			// zero.
			IntPtr retObj = CkGzipU_UncompressFileAsyncW(m_pObj, srcPath, destPath);
			return (retObj == IntPtr.Zero) ? null : new Task(retObj); 
		}


		//! GZip-uncompresses a file and returns the bytes
		/////////////////////////////////////////////////////////////////////////////
		public byte[] UncompressFileToMem(string inFilename) {
			// The int status from the native call is discarded; the returned array is whatever the
			// container holds once the call finishes.
			IntPtr outBytes = newCkByteData();
			CkGzipU_UncompressFileToMemW(m_pObj, inFilename, outBytes);
			byte[] retval = ckToBytes(outBytes);
			disposeCkByteData(outBytes);
			return retval;
		}

		/////////////////////////////////////////////////////////////////////////////
		public Task UncompressFileToMemAsync(string inFilename) {
			// No output container is passed, unlike the synchronous form.
			IntPtr retObj = CkGzipU_UncompressFileToMemAsyncW(m_pObj, inFilename);
			return (retObj == IntPtr.Zero) ? null : new Task(retObj); 
		}


		//! Gzip-uncompresses a file and returns the contents in a string
		/////////////////////////////////////////////////////////////////////////////
		public string UncompressFileToString(string gzFilename, string charset) {
			// The charset argument chooses how the decompressed bytes are read as text; the
			// returned pointer goes through ckFromUni.
			IntPtr retVal = CkGzipU_uncompressFileToStringW(m_pObj, gzFilename, charset);
			return ckFromUni(retVal);
		}

		/////////////////////////////////////////////////////////////////////////////
		public Task UncompressFileToStringAsync(string gzFilename, string charset) {
			// Task-returning form of UncompressFileToString, with the same null-on-zero rule.
			IntPtr retObj = CkGzipU_UncompressFileToStringAsyncW(m_pObj, gzFilename, charset);
			return (retObj == IntPtr.Zero) ? null : new Task(retObj); 
		}


		//! GZip-uncompresses bytes in memory and returns the uncompressed bytes.
		/////////////////////////////////////////////////////////////////////////////
		public byte[] UncompressMemory(byte[] inData) {
			// Same buffer order as CompressMemory: output container first, input converted, native
			// call, input released, output copied to a byte[] and disposed. The native status is
			// not used.
			IntPtr outBytes = newCkByteData();
			IntPtr inData_bytes = newCkByteData(); IntPtr inData_unmgdBytes = ckFromBytes(inData,inData_bytes);
			CkGzipU_UncompressMemoryW(m_pObj, inData_bytes, outBytes);
			if (inData_unmgdBytes != IntPtr.Zero) { Marshal.FreeHGlobal(inData_unmgdBytes); } 
			disposeCkByteData(inData_bytes);
			byte[] retval = ckToBytes(outBytes);
			disposeCkByteData(outBytes);
			return retval;
		}

		/////////////////////////////////////////////////////////////////////////////
		public Task UncompressMemoryAsync(byte[] inData) {
			// Input buffers are released right after the native call returns, before the Task
			// wrapper is created.
			IntPtr inData_bytes = newCkByteData(); IntPtr inData_unmgdBytes = ckFromBytes(inData,inData_bytes);
			IntPtr retObj = CkGzipU_UncompressMemoryAsyncW(m_pObj, inData_bytes);
			if (inData_unmgdBytes != IntPtr.Zero) { Marshal.FreeHGlobal(inData_unmgdBytes); } 
			disposeCkByteData(inData_bytes);
			return (retObj == IntPtr.Zero) ? null : new Task(retObj); 
		}


		//! Uncompress the supplied bytes and save to a file.
		/////////////////////////////////////////////////////////////////////////////
		public bool UncompressMemToFile(byte[] inData, string destPath) {
			// Input is marshaled the same way as UncompressMemory, but the output goes to
			// destPath, so only the mapped status is returned.
			IntPtr inData_bytes = newCkByteData(); IntPtr inData_unmgdBytes = ckFromBytes(inData,inData_bytes);
			int retVal = CkGzipU_UncompressMemToFileW(m_pObj, inData_bytes, destPath);
			if (inData_unmgdBytes != IntPtr.Zero) { Marshal.FreeHGlobal(inData_unmgdBytes); } 
			disposeCkByteData(inData_bytes);
			return (retVal != 0) ? true : false;
		}

		/////////////////////////////////////////////////////////////////////////////
		public Task UncompressMemToFileAsync(byte[] inData, string destPath) {
			// Task-returning form of UncompressMemToFile; the input is freed as soon as the native
			// call returns.
			IntPtr inData_bytes = newCkByteData(); IntPtr inData_unmgdBytes = ckFromBytes(inData,inData_bytes);
			IntPtr retObj = CkGzipU_UncompressMemToFileAsyncW(m_pObj, inData_bytes, destPath);
			if (inData_unmgdBytes != IntPtr.Zero) { Marshal.FreeHGlobal(inData_unmgdBytes); } 
			disposeCkByteData(inData_bytes);
			return (retObj == IntPtr.Zero) ? null : new Task(retObj); 
		}


		//! Decompresses the data bytes to a string.
		/////////////////////////////////////////////////////////////////////////////
		public string UncompressString(byte[] inData, string inCharset) {
			// The input container is released before the returned string pointer is converted with
			// ckFromUni; inCharset is forwarded unchanged.
			IntPtr inData_bytes = newCkByteData(); IntPtr inData_unmgdBytes = ckFromBytes(inData,inData_bytes);
			IntPtr retVal = CkGzipU_uncompressStringW(m_pObj, inData_bytes, inCharset);
			if (inData_unmgdBytes != IntPtr.Zero) { Marshal.FreeHGlobal(inData_unmgdBytes); } 
			disposeCkByteData(inData_bytes);
			return ckFromUni(retVal);
		}

		/////////////////////////////////////////////////////////////////////////////
		public Task UncompressStringAsync(byte[] inData, string inCharset) {
			// Same input handling as UncompressString, but the result is a Task handle, or null
			// when it is zero.
			IntPtr inData_bytes = newCkByteData(); IntPtr inData_unmgdBytes = ckFromBytes(inData,inData_bytes);
			IntPtr retObj = CkGzipU_UncompressStringAsyncW(m_pObj, inData_bytes, inCharset);
			if (inData_unmgdBytes != IntPtr.Zero) { Marshal.FreeHGlobal(inData_unmgdBytes); } 
			disposeCkByteData(inData_bytes);
			return (retObj == IntPtr.Zero) ? null : new Task(retObj); 
		}


		//! Decodes a string to bytes using a known encoding, decompresses the bytes, and returns a string.
		/////////////////////////////////////////////////////////////////////////////
		public string UncompressStringENC(string inStr, string charset, string encoding) {
			// Inverse of CompressStringENC when given the same charset and encoding names; a
			// single native call returns the text pointer.
			IntPtr retVal = CkGzipU_uncompressStringENCW(m_pObj, inStr, charset, encoding);
			return ckFromUni(retVal);
		}


		//! Unlocks the component. This must be called once before calling any other method.
		/////////////////////////////////////////////////////////////////////////////
		public bool UnlockComponent(string unlockCode) {
			// The code string is forwarded as is; the mapped bool is the only result, and
			// IsUnlocked can be queried afterwards.
			int retVal = CkGzipU_UnlockComponentW(m_pObj, unlockCode);
			return (retVal != 0) ? true : false;
		}


		//! Untars and uncompresses a .tgz file into a directory.
		/////////////////////////////////////////////////////////////////////////////
		public bool UnTarGz(string tgzFilename, string destDir, bool bNoAbsolute) {
			// The bool flag is mapped to 1 or 0 before the call; the tgz path and destination
			// directory are passed as UTF-16 strings.
			int retVal = CkGzipU_UnTarGzW(m_pObj, tgzFilename, destDir, (bNoAbsolute == true) ? 1 : 0);
			return (retVal != 0) ? true : false;
		}

		/////////////////////////////////////////////////////////////////////////////
		public Task UnTarGzAsync(string tgzFilename, string destDir, bool bNoAbsolute) {
			// Same flag mapping as UnTarGz; returns null when the native side makes no task.
			IntPtr retObj = CkGzipU_UnTarGzAsyncW(m_pObj, tgzFilename, destDir, (bNoAbsolute == true) ? 1 : 0);
			return (retObj == IntPtr.Zero) ? null : new Task(retObj); 
		}


		//! Saves the binary data to a file. Returns true for success, false for failure.
		/////////////////////////////////////////////////////////////////////////////
		public bool WriteFile(string path, byte[] binaryData) {
			// The data is marshaled into a temporary container that is freed right after the
			// native write, before the status is mapped to bool.
			IntPtr binaryData_bytes = newCkByteData(); IntPtr binaryData_unmgdBytes = ckFromBytes(binaryData,binaryData_bytes);
			int retVal = CkGzipU_WriteFileW(m_pObj, path, binaryData_bytes);
			if (binaryData_unmgdBytes != IntPtr.Zero) { Marshal.FreeHGlobal(binaryData_unmgdBytes); } 
			disposeCkByteData(binaryData_bytes);
			return (retVal != 0) ? true : false;
		}


		//! A utility method to convert XFDL to XML. XFDL is an XML variant that is GZip compressed.
		/////////////////////////////////////////////////////////////////////////////
		public string XfdlToXml(string xfldData) {
			// The input goes across as a UTF-16 string and the result comes back as a pointer
			// converted with ckFromUni.
			IntPtr retVal = CkGzipU_xfdlToXmlW(m_pObj, xfldData);
			return ckFromUni(retVal);
		}
	}
}
