/*
 * Wraps one native compression object in a managed class: each property and method forwards to a
 * CkCompressionU_* export through P/Invoke and passes the handle held in m_pObj. Byte arrays cross
 * the boundary through short-lived byte-data handles. Each handle is created, filled by
 * ckFromBytes or read back by ckToBytes, and disposed within the same call. Returned string
 * pointers become managed strings through ckFromUni before the method returns. Most methods have
 * an Async twin that wraps the native task handle in a Task, or returns null when none comes back.
 * Callback delegates are stored in fields as well as registered natively, and the handle is
 * released once, by disposeUnmanaged.
 */
using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591
namespace Chilkat {
    /// <summary>
    /// Owns a single native handle and relies on helpers inherited from CkObject (ckFromUni,
    /// ckFromBytes, ckToBytes, newCkByteData, disposeCkByteData) for all marshalling of strings and
    /// byte arrays.
    /// </summary>
    public class Compression : CkObject {
        /// <summary>
        /// Native handle passed as pObj to every import. A constructor sets it, and
        /// disposeUnmanaged sets it back to IntPtr.Zero, so after disposal every wrapper call
        /// forwards IntPtr.Zero.
        /// </summary>
        private IntPtr m_pObj;

		/// <summary>
		/// Every import resolves against the library at ChilkatConst.DllPath. CharSet.Unicode makes
		/// each managed string parameter cross as a UTF-16 pointer, which matches the W-suffixed
		/// entry points. Boolean values never cross as bool here: they go as int, and the wrappers
		/// convert them.
		/// </summary>
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCompressionU_Create2W(int bCallbackOwned);
		/// <summary>
		/// Called only by the constructor that adopts an existing handle, never by the one that
		/// creates a fresh object.
		/// </summary>
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkCompressionU_setupReturnedObjCb(IntPtr pObj);
		/// <summary>
		/// Called only from disposeUnmanaged, after m_needDisposal has been cleared, so each handle
		/// this class owns reaches it at most once.
		/// </summary>
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
        private static extern void CkCompressionU_DisposeW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCompressionU_algorithmW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkCompressionU_putAlgorithmW(IntPtr pObj, string newVal);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCompressionU_charsetW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkCompressionU_putCharsetW(IntPtr pObj, string newVal);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCompressionU_debugLogFilePathW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkCompressionU_putDebugLogFilePathW(IntPtr pObj, string newVal);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCompressionU_getDeflateLevelW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkCompressionU_putDeflateLevelW(IntPtr pObj, int newVal);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCompressionU_encodingModeW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkCompressionU_putEncodingModeW(IntPtr pObj, string newVal);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCompressionU_getHeartbeatMsW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkCompressionU_putHeartbeatMsW(IntPtr pObj, int newVal);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCompressionU_lastErrorHtmlW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCompressionU_lastErrorTextW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCompressionU_lastErrorXmlW(IntPtr pObj);
		/// <summary>
		/// Success is an int on the native side. The LastMethodSuccess property maps it to and from
		/// bool, using 1 for true and 0 for false when writing.
		/// </summary>
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCompressionU_getLastMethodSuccessW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkCompressionU_putLastMethodSuccessW(IntPtr pObj, int newVal);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCompressionU_getVerboseLoggingW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkCompressionU_putVerboseLoggingW(IntPtr pObj, int newVal);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCompressionU_versionW(IntPtr pObj);
		/// <summary>
		/// Capitalized imports that return int and take a pRetVal pointer deliver their byte result
		/// through that output handle. The wrappers below ignore the int and read only the handle.
		/// </summary>
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCompressionU_BeginCompressBytesW(IntPtr pObj, IntPtr data, IntPtr pRetVal);
		/// <summary>
		/// Async imports return a task handle as IntPtr. IntPtr.Zero means no task was produced,
		/// and the wrappers then return null instead of a Task.
		/// </summary>
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCompressionU_BeginCompressBytesAsyncW(IntPtr pObj, IntPtr data);
		/// <summary>
		/// Lowercase-named imports such as this one return their result directly as a string
		/// pointer, which the calling wrapper turns into a managed string with ckFromUni.
		/// </summary>
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCompressionU_beginCompressBytesENCW(IntPtr pObj, IntPtr data);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCompressionU_BeginCompressBytesENCAsyncW(IntPtr pObj, IntPtr data);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCompressionU_BeginCompressStringW(IntPtr pObj, string str, IntPtr pRetVal);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCompressionU_BeginCompressStringAsyncW(IntPtr pObj, string str);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCompressionU_beginCompressStringENCW(IntPtr pObj, string str);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCompressionU_BeginCompressStringENCAsyncW(IntPtr pObj, string str);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCompressionU_BeginDecompressBytesW(IntPtr pObj, IntPtr data, IntPtr pRetVal);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCompressionU_BeginDecompressBytesAsyncW(IntPtr pObj, IntPtr data);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCompressionU_BeginDecompressBytesENCW(IntPtr pObj, string str, IntPtr pRetVal);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCompressionU_BeginDecompressBytesENCAsyncW(IntPtr pObj, string str);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCompressionU_beginDecompressStringW(IntPtr pObj, IntPtr data);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCompressionU_BeginDecompressStringAsyncW(IntPtr pObj, IntPtr data);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCompressionU_beginDecompressStringENCW(IntPtr pObj, string str);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCompressionU_BeginDecompressStringENCAsyncW(IntPtr pObj, string str);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCompressionU_CompressBdW(IntPtr pObj, IntPtr binData);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCompressionU_CompressBdAsyncW(IntPtr pObj, IntPtr binData);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCompressionU_CompressBytesW(IntPtr pObj, IntPtr data, IntPtr pRetVal);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCompressionU_CompressBytesAsyncW(IntPtr pObj, IntPtr data);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCompressionU_compressBytesENCW(IntPtr pObj, IntPtr data);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCompressionU_CompressBytesENCAsyncW(IntPtr pObj, IntPtr data);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCompressionU_CompressFileW(IntPtr pObj, string srcPath, string destPath);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCompressionU_CompressFileAsyncW(IntPtr pObj, string srcPath, string destPath);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCompressionU_CompressSbW(IntPtr pObj, IntPtr sb, IntPtr binData);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCompressionU_CompressSbAsyncW(IntPtr pObj, IntPtr sb, IntPtr binData);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCompressionU_CompressStreamW(IntPtr pObj, IntPtr strm);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCompressionU_CompressStreamAsyncW(IntPtr pObj, IntPtr strm);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCompressionU_CompressStringW(IntPtr pObj, string str, IntPtr pRetVal);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCompressionU_CompressStringAsyncW(IntPtr pObj, string str);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCompressionU_compressStringENCW(IntPtr pObj, string str);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCompressionU_CompressStringENCAsyncW(IntPtr pObj, string str);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCompressionU_DecompressBdW(IntPtr pObj, IntPtr binData);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCompressionU_DecompressBdAsyncW(IntPtr pObj, IntPtr binData);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCompressionU_DecompressBytesW(IntPtr pObj, IntPtr data, IntPtr pRetVal);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCompressionU_DecompressBytesAsyncW(IntPtr pObj, IntPtr data);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCompressionU_DecompressBytesENCW(IntPtr pObj, string encodedCompressedData, IntPtr pRetVal);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCompressionU_DecompressBytesENCAsyncW(IntPtr pObj, string encodedCompressedData);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCompressionU_DecompressFileW(IntPtr pObj, string srcPath, string destPath);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCompressionU_DecompressFileAsyncW(IntPtr pObj, string srcPath, string destPath);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCompressionU_DecompressSbW(IntPtr pObj, IntPtr binData, IntPtr sb);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCompressionU_DecompressSbAsyncW(IntPtr pObj, IntPtr binData, IntPtr sb);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCompressionU_DecompressStreamW(IntPtr pObj, IntPtr strm);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCompressionU_DecompressStreamAsyncW(IntPtr pObj, IntPtr strm);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCompressionU_decompressStringW(IntPtr pObj, IntPtr data);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCompressionU_DecompressStringAsyncW(IntPtr pObj, IntPtr data);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCompressionU_decompressStringENCW(IntPtr pObj, string encodedCompressedData);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCompressionU_DecompressStringENCAsyncW(IntPtr pObj, string encodedCompressedData);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCompressionU_EndCompressBytesW(IntPtr pObj, IntPtr pRetVal);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCompressionU_EndCompressBytesAsyncW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCompressionU_endCompressBytesENCW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCompressionU_EndCompressBytesENCAsyncW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCompressionU_EndCompressStringW(IntPtr pObj, IntPtr pRetVal);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCompressionU_EndCompressStringAsyncW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCompressionU_endCompressStringENCW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCompressionU_EndCompressStringENCAsyncW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCompressionU_EndDecompressBytesW(IntPtr pObj, IntPtr pRetVal);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCompressionU_EndDecompressBytesAsyncW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCompressionU_EndDecompressBytesENCW(IntPtr pObj, IntPtr pRetVal);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCompressionU_EndDecompressBytesENCAsyncW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCompressionU_endDecompressStringW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCompressionU_EndDecompressStringAsyncW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCompressionU_endDecompressStringENCW(IntPtr pObj);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCompressionU_EndDecompressStringENCAsyncW(IntPtr pObj);
		/// <summary>
		/// Takes the native handle of a Task, so LoadTaskCaller can hand an existing task object to
		/// this compression object.
		/// </summary>
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCompressionU_LoadTaskCallerW(IntPtr pObj, IntPtr task);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCompressionU_MoreCompressBytesW(IntPtr pObj, IntPtr data, IntPtr pRetVal);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCompressionU_MoreCompressBytesAsyncW(IntPtr pObj, IntPtr data);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCompressionU_moreCompressBytesENCW(IntPtr pObj, IntPtr data);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCompressionU_MoreCompressBytesENCAsyncW(IntPtr pObj, IntPtr data);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCompressionU_MoreCompressStringW(IntPtr pObj, string str, IntPtr pRetVal);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCompressionU_MoreCompressStringAsyncW(IntPtr pObj, string str);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCompressionU_moreCompressStringENCW(IntPtr pObj, string str);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCompressionU_MoreCompressStringENCAsyncW(IntPtr pObj, string str);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCompressionU_MoreDecompressBytesW(IntPtr pObj, IntPtr data, IntPtr pRetVal);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCompressionU_MoreDecompressBytesAsyncW(IntPtr pObj, IntPtr data);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCompressionU_MoreDecompressBytesENCW(IntPtr pObj, string str, IntPtr pRetVal);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCompressionU_MoreDecompressBytesENCAsyncW(IntPtr pObj, string str);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCompressionU_moreDecompressStringW(IntPtr pObj, IntPtr data);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCompressionU_MoreDecompressStringAsyncW(IntPtr pObj, IntPtr data);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCompressionU_moreDecompressStringENCW(IntPtr pObj, string str);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCompressionU_MoreDecompressStringENCAsyncW(IntPtr pObj, string str);
		/// <summary>
		/// Plain status-returning imports like this one report nonzero for true; the wrappers
		/// compare against 0 instead of testing for 1.
		/// </summary>
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCompressionU_SaveLastErrorW(IntPtr pObj, string path);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern int CkCompressionU_UnlockComponentW(IntPtr pObj, string unlockCode);
		/// <summary>
		/// Each setFn import receives a managed delegate, which the marshaller turns into a native
		/// function pointer. That pointer stays valid only while the delegate itself is reachable.
		/// </summary>
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkCompressionU_setFnAbortCheckW(IntPtr pObj, AbortCheck delegateFn);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkCompressionU_setFnPercentDoneW(IntPtr pObj, PercentDone delegateFn);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkCompressionU_setFnProgressInfoW(IntPtr pObj, ProgressInfo delegateFn);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkCompressionU_setFnTaskIdCompletedW(IntPtr pObj, TaskIdCompleted delegateFn);
		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode)]
		private static extern void CkCompressionU_setFnTextDataW(IntPtr pObj, TextData delegateFn);

		/// <summary>
		/// Set by both constructors and cleared by disposeUnmanaged, so it is true exactly while
		/// this wrapper still has to release m_pObj.
		/// </summary>
		private bool m_needDisposal = false;
		/// <summary>
		/// These five fields hold the delegate most recently passed to each setter. They keep it
		/// reachable for the whole life of the wrapper, because native code keeps calling through
		/// it after the setter returns.
		/// </summary>
		private AbortCheck m_abortCheckCb;
		private PercentDone m_percentDoneCb;
		private ProgressInfo m_progressInfoCb;
		private TaskIdCompleted m_taskIdCompletedCb;
		private TextData m_textDataCb;

        public Compression()
        {
            // The wrapper owns the object it creates here, so m_needDisposal is raised at once;
            // disposeUnmanaged is the only place in this class that releases the handle.
            m_pObj = CkCompressionU_Create2W(1);
            m_needDisposal = true;
        }

        public Compression(IntPtr pObj)
        {
            // Adopts a handle created elsewhere and takes ownership of it, because the flag is
            // raised here too. Since disposeUnmanaged will pass this handle to
            // CkCompressionU_DisposeW, only one wrapper should ever be built around a given
            // handle.
            m_pObj = pObj;
            m_needDisposal = true;

			// Runs only after m_pObj is assigned, since the registration call needs the adopted
			// handle.
			CkCompressionU_setupReturnedObjCb(m_pObj);
        }

        protected override void disposeUnmanaged()
        {
            // The flag is cleared before the native release, so a second call, for example an
            // explicit one followed by the finalizer, does nothing instead of releasing the same
            // handle twice.
            if (m_needDisposal) {
                m_needDisposal = false;
                // The handle is copied out and m_pObj is zeroed before DisposeW runs, so getImpl
                // and every wrapper method see IntPtr.Zero from this point on.
                IntPtr tempVal = m_pObj;
                m_pObj = IntPtr.Zero;
                CkCompressionU_DisposeW(tempVal);
            }
        }

        ~Compression()
        {
            // Finalizer path. Because disposeUnmanaged checks m_needDisposal, this does nothing if
            // the handle was already released.
            disposeUnmanaged();
        }

        public IntPtr getImpl()
        {
            // Exposes the raw handle so that native calls can take this object as an argument, the
            // same way this class passes BinData, StringBuilder, Stream and Task through their
            // getImpl. The value is IntPtr.Zero after disposal and must not be kept beyond it.
            return m_pObj;
        }

        /// <summary>
        /// The delegate is handed straight to native code, and this class keeps a managed
        /// reference to it in a field, because the GC can collect an unreferenced delegate.
        /// </summary>
        public void setAbortCheckCb(AbortCheck callbackObj)
        {
            // The field is assigned before the native registration, so the delegate is already
            // rooted when native code receives its function pointer. Passing a new delegate
            // replaces the old one in both places.
            m_abortCheckCb = callbackObj;
            CkCompressionU_setFnAbortCheckW(m_pObj,callbackObj);
        }

        public void setPercentDoneCb(PercentDone callbackObj)
        {
            // Same rooting pattern as setAbortCheckCb. The PercentDone delegate stays alive
            // through m_percentDoneCb for as long as this wrapper exists or until another delegate
            // replaces it.
            m_percentDoneCb = callbackObj;
            CkCompressionU_setFnPercentDoneW(m_pObj,callbackObj);
        }

        public void setProgressInfoCb(ProgressInfo callbackObj)
        {
            // Stores the ProgressInfo delegate in its field before registering it, so the function
            // pointer handed to native code keeps a live managed target.
            m_progressInfoCb = callbackObj;
            CkCompressionU_setFnProgressInfoW(m_pObj,callbackObj);
        }

        public void setTaskIdCompletedCb(TaskIdCompleted callbackObj)
        {
            // Roots the TaskIdCompleted delegate in its field and then registers it natively,
            // following the same order as the other setters.
            m_taskIdCompletedCb = callbackObj;
            CkCompressionU_setFnTaskIdCompletedW(m_pObj,callbackObj);
        }

        public void setTextDataCb(TextData callbackObj)
        {
            // Keeps the TextData delegate reachable through m_textDataCb while native code holds
            // its function pointer.
            m_textDataCb = callbackObj;
            CkCompressionU_setFnTextDataW(m_pObj,callbackObj);
        }

        /// <summary>
        /// UnmanagedType.Bool marshals the out flag as a 4-byte Win32 BOOL. Setting abort to true
        /// in the callback sends a nonzero value back to the native caller.
        /// </summary>
        public delegate void AbortCheck([MarshalAs(UnmanagedType.Bool)] out bool abort);
        /// <summary>
        /// The percentage arrives as a 32-bit int (I4), and the abort flag works exactly as it does
        /// in AbortCheck.
        /// </summary>
        public delegate void PercentDone([MarshalAs(UnmanagedType.I4)] int pctDone,[MarshalAs(UnmanagedType.Bool)] out bool abort);
        /// <summary>
        /// Both arguments arrive as null-terminated UTF-16 pointers (LPWStr) and are converted to
        /// managed strings by the marshaller before the delegate body runs.
        /// </summary>
        public delegate void ProgressInfo([MarshalAs(UnmanagedType.LPWStr)] string name,[MarshalAs(UnmanagedType.LPWStr)] string value);
        /// <summary>
        /// Int32 is blittable, so taskId needs no MarshalAs attribute and crosses unchanged.
        /// </summary>
        public delegate void TaskIdCompleted(Int32 taskId);
        /// <summary>
        /// The single LPWStr argument is converted to a managed string before the handler sees it.
        /// </summary>
        public delegate void TextData([MarshalAs(UnmanagedType.LPWStr)] string data);
        // End of callback definitions


        // Properties

		public string Algorithm {
			// String getters read a native string pointer and convert it with ckFromUni, the same
			// conversion the string-returning methods use. Setters pass the managed value straight
			// through as UTF-16.
			get { return ckFromUni(CkCompressionU_algorithmW(m_pObj)); }
			set { CkCompressionU_putAlgorithmW(m_pObj, value); }
		}

		public string Charset {
			// Stored and read on the native side like Algorithm. This wrapper caches nothing, so
			// each get makes a fresh native call.
			get { return ckFromUni(CkCompressionU_charsetW(m_pObj)); }
			set { CkCompressionU_putCharsetW(m_pObj, value); }
		}

		public string DebugLogFilePath {
			// The path is passed as given. Any validation or file creation happens natively, not
			// in this wrapper.
			get { return ckFromUni(CkCompressionU_debugLogFilePathW(m_pObj)); }
			set { CkCompressionU_putDebugLogFilePathW(m_pObj, value); }
		}

		public int DeflateLevel {
			// Passed through as a raw int. No range is checked in managed code, so any limit on
			// the level is enforced, if at all, by the native object.
			get { return CkCompressionU_getDeflateLevelW(m_pObj); }
			set { CkCompressionU_putDeflateLevelW(m_pObj, value); }
		}

		public string EncodingMode {
			// Read and written natively with no managed caching, so a value set here is what the
			// next get returns only if the native side keeps it unchanged.
			get { return ckFromUni(CkCompressionU_encodingModeW(m_pObj)); }
			set { CkCompressionU_putEncodingModeW(m_pObj, value); }
		}

		public int HeartbeatMs {
			// Raw int passed in both directions with no managed range check.
			get { return CkCompressionU_getHeartbeatMsW(m_pObj); }
			set { CkCompressionU_putHeartbeatMsW(m_pObj, value); }
		}

		public string LastErrorHtml {
			// Read-only. The three LastError properties each make their own native call, so
			// reading all three costs three round trips.
			get { return ckFromUni(CkCompressionU_lastErrorHtmlW(m_pObj)); }
		}

		public string LastErrorText {
			// Read-only text form, fetched and converted on each access.
			get { return ckFromUni(CkCompressionU_lastErrorTextW(m_pObj)); }
		}

		public string LastErrorXml {
			// Read-only XML form, fetched and converted on each access.
			get { return ckFromUni(CkCompressionU_lastErrorXmlW(m_pObj)); }
		}

		public bool LastMethodSuccess {
			// Any nonzero native value reads as true; for example, a returned 2 gives true and 0
			// gives false. The setter writes exactly 1 or 0.
			get { return CkCompressionU_getLastMethodSuccessW(m_pObj) != 0; }
			set { CkCompressionU_putLastMethodSuccessW(m_pObj, value ? 1 : 0); }
		}

		public bool VerboseLogging {
			// Uses the same int-to-bool mapping as LastMethodSuccess: nonzero reads as true, and
			// writes are 1 or 0.
			get { return CkCompressionU_getVerboseLoggingW(m_pObj) != 0; }
			set { CkCompressionU_putVerboseLoggingW(m_pObj, value ? 1 : 0); }
		}

		public string Version {
			// Read-only, with no setter declared.
			get { return ckFromUni(CkCompressionU_versionW(m_pObj)); }
		}


        // Methods

		public byte[] BeginCompressBytes(byte[] data)
		{
			// Uses two byte-data handles: get_data carries the input into the native call and
			// set_data receives the output. For a 3-byte array, ckFromBytes attaches those bytes
			// to get_data and returns a buffer pointer. After the call, that buffer is freed,
			// get_data is disposed, and the bytes left in set_data are read into outBytes.
			IntPtr set_data = newCkByteData();
			IntPtr get_data = newCkByteData();

			// bufdata can be IntPtr.Zero. The check after the call passes only a non-zero pointer
			// to Marshal.FreeHGlobal.
			IntPtr bufdata = ckFromBytes(data, get_data);
			// The int status is not read, so the returned array is whatever set_data holds after
			// the call, and nothing here tells an empty result apart from a failed one.
			CkCompressionU_BeginCompressBytesW(m_pObj, get_data, set_data);
			if (bufdata != IntPtr.Zero) {
				Marshal.FreeHGlobal(bufdata);
			}
			disposeCkByteData(get_data);
			// set_data is read before it is disposed on the next line; swapping those two lines
			// would read from a released handle.
			byte[] outBytes = ckToBytes(set_data);
			disposeCkByteData(set_data);
			return outBytes;
		}

		public Task BeginCompressBytesAsync(byte[] data)
		{
			// Only an input handle is needed, because the result is delivered through the returned
			// Task rather than a byte-data output handle.
			IntPtr get_data = newCkByteData();

			IntPtr bufdata = ckFromBytes(data, get_data);
			IntPtr retTask = CkCompressionU_BeginCompressBytesAsyncW(m_pObj, get_data);
			// The input buffer and handle are released as soon as the native call returns, before
			// the Task is constructed.
			if (bufdata != IntPtr.Zero) {
				Marshal.FreeHGlobal(bufdata);
			}
			disposeCkByteData(get_data);
			// A zero task handle gives null instead of a Task that wraps nothing, so callers must
			// check for null before using the result.
			if (retTask == IntPtr.Zero) {
				return null;
			}

			return new Task(retTask);
		}

		public string BeginCompressBytesENC(byte[] data)
		{
			// Marshals the input the same way BeginCompressBytes does, but the result is a string
			// pointer. ckFromUni converts it only after the input buffer and handle have been
			// released.
			IntPtr get_data = newCkByteData();

			IntPtr bufdata = ckFromBytes(data, get_data);
			// This DLL function returns a string, which is putting the live pointer into a variable that is marked for 
			// garbage collection.  Therefore, before returning, we must make a copy...
			IntPtr retStr = CkCompressionU_beginCompressBytesENCW(m_pObj, get_data);
			if (bufdata != IntPtr.Zero) {
				Marshal.FreeHGlobal(bufdata);
			}
			disposeCkByteData(get_data);
			return ckFromUni(retStr);
		}

		public Task BeginCompressBytesENCAsync(byte[] data)
		{
			// Same input lifetime as BeginCompressBytesAsync: the buffer and handle exist only for
			// the duration of the native call.
			IntPtr get_data = newCkByteData();

			IntPtr bufdata = ckFromBytes(data, get_data);
			IntPtr retTask = CkCompressionU_BeginCompressBytesENCAsyncW(m_pObj, get_data);
			if (bufdata != IntPtr.Zero) {
				Marshal.FreeHGlobal(bufdata);
			}
			disposeCkByteData(get_data);
			if (retTask == IntPtr.Zero) {
				return null;
			}

			return new Task(retTask);
		}

		public byte[] BeginCompressString(string str)
		{
			// The string argument needs no byte-data handle, because CharSet.Unicode marshals it
			// directly; only the output handle is created.
			IntPtr set_data = newCkByteData();
			CkCompressionU_BeginCompressStringW(m_pObj, str, set_data);
			byte[] outBytes = ckToBytes(set_data);
			disposeCkByteData(set_data);
			return outBytes;
		}

		public Task BeginCompressStringAsync(string str)
		{
			// A string input leaves nothing unmanaged to free, so the wrapper only has to map a
			// zero task handle to null.
			IntPtr retTask = CkCompressionU_BeginCompressStringAsyncW(m_pObj, str);
			if (retTask == IntPtr.Zero) {
				return null;
			}

			return new Task(retTask);
		}

		public string BeginCompressStringENC(string str)
		{
			// This DLL function returns a string, which is putting the live pointer into a variable that is marked for 
			// garbage collection.  Therefore, before returning, we must make a copy...
			IntPtr retStr = CkCompressionU_beginCompressStringENCW(m_pObj, str);
			// Both input and output are strings here, so no byte-data handles are created at all.
			return ckFromUni(retStr);
		}

		public Task BeginCompressStringENCAsync(string str)
		{
			// Returns null when the native side produces no task, as every Async wrapper here
			// does.
			IntPtr retTask = CkCompressionU_BeginCompressStringENCAsyncW(m_pObj, str);
			if (retTask == IntPtr.Zero) {
				return null;
			}

			return new Task(retTask);
		}

		public byte[] BeginDecompressBytes(byte[] data)
		{
			// Follows the same two-handle sequence as BeginCompressBytes, with the input bytes
			// passed to the decompress entry point instead.
			IntPtr set_data = newCkByteData();
			IntPtr get_data = newCkByteData();

			IntPtr bufdata = ckFromBytes(data, get_data);
			// The returned status is ignored, so the byte array read from set_data is the only
			// result.
			CkCompressionU_BeginDecompressBytesW(m_pObj, get_data, set_data);
			if (bufdata != IntPtr.Zero) {
				Marshal.FreeHGlobal(bufdata);
			}
			disposeCkByteData(get_data);
			byte[] outBytes = ckToBytes(set_data);
			disposeCkByteData(set_data);
			return outBytes;
		}

		public Task BeginDecompressBytesAsync(byte[] data)
		{
			// Input-only marshalling; whatever the native side produces is reached through the
			// Task.
			IntPtr get_data = newCkByteData();

			IntPtr bufdata = ckFromBytes(data, get_data);
			IntPtr retTask = CkCompressionU_BeginDecompressBytesAsyncW(m_pObj, get_data);
			if (bufdata != IntPtr.Zero) {
				Marshal.FreeHGlobal(bufdata);
			}
			disposeCkByteData(get_data);
			if (retTask == IntPtr.Zero) {
				return null;
			}

			return new Task(retTask);
		}

		public byte[] BeginDecompressBytesENC(string str)
		{
			// Takes a string and returns bytes through an output handle, whereas
			// BeginCompressBytesENC takes bytes and returns a string.
			IntPtr set_data = newCkByteData();
			CkCompressionU_BeginDecompressBytesENCW(m_pObj, str, set_data);
			byte[] outBytes = ckToBytes(set_data);
			disposeCkByteData(set_data);
			return outBytes;
		}

		public Task BeginDecompressBytesENCAsync(string str)
		{
			// No buffers to release, because the only argument is a string.
			IntPtr retTask = CkCompressionU_BeginDecompressBytesENCAsyncW(m_pObj, str);
			if (retTask == IntPtr.Zero) {
				return null;
			}

			return new Task(retTask);
		}

		public string BeginDecompressString(byte[] data)
		{
			// Takes bytes and returns a string, so only an input handle is built and released. The
			// returned pointer is converted after that cleanup.
			IntPtr get_data = newCkByteData();

			IntPtr bufdata = ckFromBytes(data, get_data);
			// This DLL function returns a string, which is putting the live pointer into a variable that is marked for 
			// garbage collection.  Therefore, before returning, we must make a copy...
			IntPtr retStr = CkCompressionU_beginDecompressStringW(m_pObj, get_data);
			if (bufdata != IntPtr.Zero) {
				Marshal.FreeHGlobal(bufdata);
			}
			disposeCkByteData(get_data);
			return ckFromUni(retStr);
		}

		public Task BeginDecompressStringAsync(byte[] data)
		{
			// The input handle and buffer are freed before the zero-task check, so they are
			// released on both the null and the Task path.
			IntPtr get_data = newCkByteData();

			IntPtr bufdata = ckFromBytes(data, get_data);
			IntPtr retTask = CkCompressionU_BeginDecompressStringAsyncW(m_pObj, get_data);
			if (bufdata != IntPtr.Zero) {
				Marshal.FreeHGlobal(bufdata);
			}
			disposeCkByteData(get_data);
			if (retTask == IntPtr.Zero) {
				return null;
			}

			return new Task(retTask);
		}

		public string BeginDecompressStringENC(string str)
		{
			// This DLL function returns a string, which is putting the live pointer into a variable that is marked for 
			// garbage collection.  Therefore, before returning, we must make a copy...
			IntPtr retStr = CkCompressionU_beginDecompressStringENCW(m_pObj, str);
			// String in, string out; the only conversion is ckFromUni on the returned pointer.
			return ckFromUni(retStr);
		}

		public Task BeginDecompressStringENCAsync(string str)
		{
			IntPtr retTask = CkCompressionU_BeginDecompressStringENCAsyncW(m_pObj, str);
			if (retTask == IntPtr.Zero) {
				return null;
			}

			return new Task(retTask);
		}

		public bool CompressBd(BinData binData)
		{
			// The BinData is passed by its native handle, and a null argument becomes IntPtr.Zero
			// rather than throwing in managed code. A native status of 1 returns true and 0
			// returns false.
			int retVal = CkCompressionU_CompressBdW(m_pObj, binData == null ? IntPtr.Zero : binData.getImpl());
			return (retVal != 0);
		}

		public Task CompressBdAsync(BinData binData)
		{
			// The null-to-IntPtr.Zero mapping is the same as in CompressBd, and a zero task handle
			// gives null.
			IntPtr retTask = CkCompressionU_CompressBdAsyncW(m_pObj, binData == null ? IntPtr.Zero : binData.getImpl());
			if (retTask == IntPtr.Zero) {
				return null;
			}

			return new Task(retTask);
		}

		public byte[] CompressBytes(byte[] data)
		{
			// Same two-handle sequence as BeginCompressBytes, here for a single complete call with
			// no Begin, More or End stages.
			IntPtr set_data = newCkByteData();
			IntPtr get_data = newCkByteData();

			IntPtr bufdata = ckFromBytes(data, get_data);
			// The int result is discarded; an empty array is returned if set_data is left empty.
			CkCompressionU_CompressBytesW(m_pObj, get_data, set_data);
			if (bufdata != IntPtr.Zero) {
				Marshal.FreeHGlobal(bufdata);
			}
			disposeCkByteData(get_data);
			byte[] outBytes = ckToBytes(set_data);
			disposeCkByteData(set_data);
			return outBytes;
		}

		public Task CompressBytesAsync(byte[] data)
		{
			// Releases the input buffer and handle straight after the native call, whether or not
			// a task handle comes back.
			IntPtr get_data = newCkByteData();

			IntPtr bufdata = ckFromBytes(data, get_data);
			IntPtr retTask = CkCompressionU_CompressBytesAsyncW(m_pObj, get_data);
			if (bufdata != IntPtr.Zero) {
				Marshal.FreeHGlobal(bufdata);
			}
			disposeCkByteData(get_data);
			if (retTask == IntPtr.Zero) {
				return null;
			}

			return new Task(retTask);
		}

		public string CompressBytesENC(byte[] data)
		{
			// Bytes in, string out: the input handle is disposed before ckFromUni converts the
			// returned pointer.
			IntPtr get_data = newCkByteData();

			IntPtr bufdata = ckFromBytes(data, get_data);
			// This DLL function returns a string, which is putting the live pointer into a variable that is marked for 
			// garbage collection.  Therefore, before returning, we must make a copy...
			IntPtr retStr = CkCompressionU_compressBytesENCW(m_pObj, get_data);
			if (bufdata != IntPtr.Zero) {
				Marshal.FreeHGlobal(bufdata);
			}
			disposeCkByteData(get_data);
			return ckFromUni(retStr);
		}

		public Task CompressBytesENCAsync(byte[] data)
		{
			// Same input lifetime as the other byte-array Async wrappers.
			IntPtr get_data = newCkByteData();

			IntPtr bufdata = ckFromBytes(data, get_data);
			IntPtr retTask = CkCompressionU_CompressBytesENCAsyncW(m_pObj, get_data);
			if (bufdata != IntPtr.Zero) {
				Marshal.FreeHGlobal(bufdata);
			}
			disposeCkByteData(get_data);
			if (retTask == IntPtr.Zero) {
				return null;
			}

			return new Task(retTask);
		}

		public bool CompressFile(string srcPath, string destPath)
		{
			// Both paths cross as UTF-16 strings, and the bool result is true for any nonzero
			// native status.
			int retVal = CkCompressionU_CompressFileW(m_pObj, srcPath, destPath);
			return (retVal != 0);
		}

		public Task CompressFileAsync(string srcPath, string destPath)
		{
			// Starts the file operation and returns its Task, or null if no task handle was
			// produced.
			IntPtr retTask = CkCompressionU_CompressFileAsyncW(m_pObj, srcPath, destPath);
			if (retTask == IntPtr.Zero) {
				return null;
			}

			return new Task(retTask);
		}

		public bool CompressSb(StringBuilder sb, BinData binData)
		{
			// Arguments go in the order sb, then binData. DecompressSb reverses this to binData,
			// then sb, so the two are not interchangeable. Either null argument becomes
			// IntPtr.Zero.
			int retVal = CkCompressionU_CompressSbW(m_pObj, sb == null ? IntPtr.Zero : sb.getImpl(), binData == null ? IntPtr.Zero : binData.getImpl());
			return (retVal != 0);
		}

		public Task CompressSbAsync(StringBuilder sb, BinData binData)
		{
			// Same argument order and null mapping as CompressSb, with a Task or null returned
			// instead of a bool.
			IntPtr retTask = CkCompressionU_CompressSbAsyncW(m_pObj, sb == null ? IntPtr.Zero : sb.getImpl(), binData == null ? IntPtr.Zero : binData.getImpl());
			if (retTask == IntPtr.Zero) {
				return null;
			}

			return new Task(retTask);
		}

		public bool CompressStream(Stream strm)
		{
			// The Stream is passed by its native handle, and null becomes IntPtr.Zero.
			int retVal = CkCompressionU_CompressStreamW(m_pObj, strm == null ? IntPtr.Zero : strm.getImpl());
			return (retVal != 0);
		}

		public Task CompressStreamAsync(Stream strm)
		{
			// Wraps the native task for a stream operation, or returns null if none comes back.
			IntPtr retTask = CkCompressionU_CompressStreamAsyncW(m_pObj, strm == null ? IntPtr.Zero : strm.getImpl());
			if (retTask == IntPtr.Zero) {
				return null;
			}

			return new Task(retTask);
		}

		public byte[] CompressString(string str)
		{
			// Only the output handle is needed because the string input is marshalled directly;
			// the status int is not read.
			IntPtr set_data = newCkByteData();
			CkCompressionU_CompressStringW(m_pObj, str, set_data);
			byte[] outBytes = ckToBytes(set_data);
			disposeCkByteData(set_data);
			return outBytes;
		}

		public Task CompressStringAsync(string str)
		{
			// No managed cleanup is needed, since nothing was allocated for the string argument.
			IntPtr retTask = CkCompressionU_CompressStringAsyncW(m_pObj, str);
			if (retTask == IntPtr.Zero) {
				return null;
			}

			return new Task(retTask);
		}

		public string CompressStringENC(string str)
		{
			// This DLL function returns a string, which is putting the live pointer into a variable that is marked for 
			// garbage collection.  Therefore, before returning, we must make a copy...
			IntPtr retStr = CkCompressionU_compressStringENCW(m_pObj, str);
			// Same string-to-string conversion path as BeginCompressStringENC.
			return ckFromUni(retStr);
		}

		public Task CompressStringENCAsync(string str)
		{
			// A zero task handle yields null.
			IntPtr retTask = CkCompressionU_CompressStringENCAsyncW(m_pObj, str);
			if (retTask == IntPtr.Zero) {
				return null;
			}

			return new Task(retTask);
		}

		public bool DecompressBd(BinData binData)
		{
			// Any nonzero native status gives true, and a null BinData is passed as IntPtr.Zero.
			int retVal = CkCompressionU_DecompressBdW(m_pObj, binData == null ? IntPtr.Zero : binData.getImpl());
			return (retVal != 0);
		}

		public Task DecompressBdAsync(BinData binData)
		{
			// Same handle mapping as DecompressBd, returning a Task or null.
			IntPtr retTask = CkCompressionU_DecompressBdAsyncW(m_pObj, binData == null ? IntPtr.Zero : binData.getImpl());
			if (retTask == IntPtr.Zero) {
				return null;
			}

			return new Task(retTask);
		}

		public byte[] DecompressBytes(byte[] data)
		{
			// Same two-handle sequence as CompressBytes, applied to the decompress entry point.
			IntPtr set_data = newCkByteData();
			IntPtr get_data = newCkByteData();

			IntPtr bufdata = ckFromBytes(data, get_data);
			// The status int is dropped; only the contents of set_data reach the caller.
			CkCompressionU_DecompressBytesW(m_pObj, get_data, set_data);
			if (bufdata != IntPtr.Zero) {
				Marshal.FreeHGlobal(bufdata);
			}
			disposeCkByteData(get_data);
			byte[] outBytes = ckToBytes(set_data);
			disposeCkByteData(set_data);
			return outBytes;
		}

		public Task DecompressBytesAsync(byte[] data)
		{
			// The input buffer and handle are freed immediately after the native call returns.
			IntPtr get_data = newCkByteData();

			IntPtr bufdata = ckFromBytes(data, get_data);
			IntPtr retTask = CkCompressionU_DecompressBytesAsyncW(m_pObj, get_data);
			if (bufdata != IntPtr.Zero) {
				Marshal.FreeHGlobal(bufdata);
			}
			disposeCkByteData(get_data);
			if (retTask == IntPtr.Zero) {
				return null;
			}

			return new Task(retTask);
		}

		public byte[] DecompressBytesENC(string encodedCompressedData)
		{
			// A string input with a byte-array output, so a single output handle is created and
			// then disposed after ckToBytes has read it.
			IntPtr set_data = newCkByteData();
			CkCompressionU_DecompressBytesENCW(m_pObj, encodedCompressedData, set_data);
			byte[] outBytes = ckToBytes(set_data);
			disposeCkByteData(set_data);
			return outBytes;
		}

		public Task DecompressBytesENCAsync(string encodedCompressedData)
		{
			// The string argument is marshalled directly, and a missing task yields null.
			IntPtr retTask = CkCompressionU_DecompressBytesENCAsyncW(m_pObj, encodedCompressedData);
			if (retTask == IntPtr.Zero) {
				return null;
			}

			return new Task(retTask);
		}

		public bool DecompressFile(string srcPath, string destPath)
		{
			// Source and destination paths are forwarded unchanged; true means a nonzero native
			// status.
			int retVal = CkCompressionU_DecompressFileW(m_pObj, srcPath, destPath);
			return (retVal != 0);
		}

		public Task DecompressFileAsync(string srcPath, string destPath)
		{
			// Returns the Task for the file operation, or null.
			IntPtr retTask = CkCompressionU_DecompressFileAsyncW(m_pObj, srcPath, destPath);
			if (retTask == IntPtr.Zero) {
				return null;
			}

			return new Task(retTask);
		}

		public bool DecompressSb(BinData binData, StringBuilder sb)
		{
			// Argument order is binData then sb, the reverse of CompressSb.
			int retVal = CkCompressionU_DecompressSbW(m_pObj, binData == null ? IntPtr.Zero : binData.getImpl(), sb == null ? IntPtr.Zero : sb.getImpl());
			return (retVal != 0);
		}

		public Task DecompressSbAsync(BinData binData, StringBuilder sb)
		{
			// Keeps the binData-then-sb order of DecompressSb.
			IntPtr retTask = CkCompressionU_DecompressSbAsyncW(m_pObj, binData == null ? IntPtr.Zero : binData.getImpl(), sb == null ? IntPtr.Zero : sb.getImpl());
			if (retTask == IntPtr.Zero) {
				return null;
			}

			return new Task(retTask);
		}

		public bool DecompressStream(Stream strm)
		{
			// Null maps to IntPtr.Zero, and the result is true for any nonzero status.
			int retVal = CkCompressionU_DecompressStreamW(m_pObj, strm == null ? IntPtr.Zero : strm.getImpl());
			return (retVal != 0);
		}

		public Task DecompressStreamAsync(Stream strm)
		{
			// Task or null, following the usual zero-handle rule.
			IntPtr retTask = CkCompressionU_DecompressStreamAsyncW(m_pObj, strm == null ? IntPtr.Zero : strm.getImpl());
			if (retTask == IntPtr.Zero) {
				return null;
			}

			return new Task(retTask);
		}

		public string DecompressString(byte[] data)
		{
			// Bytes in, string out. The input cleanup runs before the returned pointer is
			// converted.
			IntPtr get_data = newCkByteData();

			IntPtr bufdata = ckFromBytes(data, get_data);
			// This DLL function returns a string, which is putting the live pointer into a variable that is marked for 
			// garbage collection.  Therefore, before returning, we must make a copy...
			IntPtr retStr = CkCompressionU_decompressStringW(m_pObj, get_data);
			if (bufdata != IntPtr.Zero) {
				Marshal.FreeHGlobal(bufdata);
			}
			disposeCkByteData(get_data);
			return ckFromUni(retStr);
		}

		public Task DecompressStringAsync(byte[] data)
		{
			// The input handle and buffer exist only for the duration of the call that starts the
			// task.
			IntPtr get_data = newCkByteData();

			IntPtr bufdata = ckFromBytes(data, get_data);
			IntPtr retTask = CkCompressionU_DecompressStringAsyncW(m_pObj, get_data);
			if (bufdata != IntPtr.Zero) {
				Marshal.FreeHGlobal(bufdata);
			}
			disposeCkByteData(get_data);
			if (retTask == IntPtr.Zero) {
				return null;
			}

			return new Task(retTask);
		}

		public string DecompressStringENC(string encodedCompressedData)
		{
			// This DLL function returns a string, which is putting the live pointer into a variable that is marked for 
			// garbage collection.  Therefore, before returning, we must make a copy...
			IntPtr retStr = CkCompressionU_decompressStringENCW(m_pObj, encodedCompressedData);
			return ckFromUni(retStr);
		}

		public Task DecompressStringENCAsync(string encodedCompressedData)
		{
			// String input marshalled directly, with a Task or null returned.
			IntPtr retTask = CkCompressionU_DecompressStringENCAsyncW(m_pObj, encodedCompressedData);
			if (retTask == IntPtr.Zero) {
				return null;
			}

			return new Task(retTask);
		}

		/// <summary>
		/// These wrappers keep no state of their own between calls; whatever links a Begin call to
		/// the following More and End calls lives behind m_pObj. This End variant takes no input,
		/// so it creates only the output handle.
		/// </summary>
		public byte[] EndCompressBytes()
		{
			IntPtr set_data = newCkByteData();
			// The status is ignored, so a call with nothing to finish still returns whatever
			// ckToBytes reads from an unfilled set_data.
			CkCompressionU_EndCompressBytesW(m_pObj, set_data);
			byte[] outBytes = ckToBytes(set_data);
			disposeCkByteData(set_data);
			return outBytes;
		}

		public Task EndCompressBytesAsync()
		{
			// No arguments are marshalled; only the task handle is checked.
			IntPtr retTask = CkCompressionU_EndCompressBytesAsyncW(m_pObj);
			if (retTask == IntPtr.Zero) {
				return null;
			}

			return new Task(retTask);
		}

		public string EndCompressBytesENC()
		{
			// This DLL function returns a string, which is putting the live pointer into a variable that is marked for 
			// garbage collection.  Therefore, before returning, we must make a copy...
			IntPtr retStr = CkCompressionU_endCompressBytesENCW(m_pObj);
			// No input at all; the only conversion is ckFromUni on the returned string pointer.
			return ckFromUni(retStr);
		}

		public Task EndCompressBytesENCAsync()
		{
			// Returns null when the native side produces no task.
			IntPtr retTask = CkCompressionU_EndCompressBytesENCAsyncW(m_pObj);
			if (retTask == IntPtr.Zero) {
				return null;
			}

			return new Task(retTask);
		}

		public byte[] EndCompressString()
		{
			// Output-only handle, the same as EndCompressBytes.
			IntPtr set_data = newCkByteData();
			CkCompressionU_EndCompressStringW(m_pObj, set_data);
			byte[] outBytes = ckToBytes(set_data);
			disposeCkByteData(set_data);
			return outBytes;
		}

		public Task EndCompressStringAsync()
		{
			// Nothing to release; the task handle is wrapped or null is returned.
			IntPtr retTask = CkCompressionU_EndCompressStringAsyncW(m_pObj);
			if (retTask == IntPtr.Zero) {
				return null;
			}

			return new Task(retTask);
		}

		public string EndCompressStringENC()
		{
			// This DLL function returns a string, which is putting the live pointer into a variable that is marked for 
			// garbage collection.  Therefore, before returning, we must make a copy...
			IntPtr retStr = CkCompressionU_endCompressStringENCW(m_pObj);
			// The returned pointer is converted with ckFromUni.
			return ckFromUni(retStr);
		}

		public Task EndCompressStringENCAsync()
		{
			// Task or null, following the zero-handle rule.
			IntPtr retTask = CkCompressionU_EndCompressStringENCAsyncW(m_pObj);
			if (retTask == IntPtr.Zero) {
				return null;
			}

			return new Task(retTask);
		}

		public byte[] EndDecompressBytes()
		{
			// Output is delivered through set_data and read into the array before the handle is
			// disposed.
			IntPtr set_data = newCkByteData();
			CkCompressionU_EndDecompressBytesW(m_pObj, set_data);
			byte[] outBytes = ckToBytes(set_data);
			disposeCkByteData(set_data);
			return outBytes;
		}

		public Task EndDecompressBytesAsync()
		{
			// No arguments; only the task handle is mapped.
			IntPtr retTask = CkCompressionU_EndDecompressBytesAsyncW(m_pObj);
			if (retTask == IntPtr.Zero) {
				return null;
			}

			return new Task(retTask);
		}

		public byte[] EndDecompressBytesENC()
		{
			// Returns bytes through an output handle, whereas EndCompressBytesENC returns a
			// string.
			IntPtr set_data = newCkByteData();
			CkCompressionU_EndDecompressBytesENCW(m_pObj, set_data);
			byte[] outBytes = ckToBytes(set_data);
			disposeCkByteData(set_data);
			return outBytes;
		}

		public Task EndDecompressBytesENCAsync()
		{
			// Returns the Task, or null when the handle is zero.
			IntPtr retTask = CkCompressionU_EndDecompressBytesENCAsyncW(m_pObj);
			if (retTask == IntPtr.Zero) {
				return null;
			}

			return new Task(retTask);
		}

		public string EndDecompressString()
		{
			// This DLL function returns a string, which is putting the live pointer into a variable that is marked for 
			// garbage collection.  Therefore, before returning, we must make a copy...
			IntPtr retStr = CkCompressionU_endDecompressStringW(m_pObj);
			// String result with no input; only ckFromUni runs.
			return ckFromUni(retStr);
		}

		public Task EndDecompressStringAsync()
		{
			// A zero handle gives null.
			IntPtr retTask = CkCompressionU_EndDecompressStringAsyncW(m_pObj);
			if (retTask == IntPtr.Zero) {
				return null;
			}

			return new Task(retTask);
		}

		public string EndDecompressStringENC()
		{
			// This DLL function returns a string, which is putting the live pointer into a variable that is marked for 
			// garbage collection.  Therefore, before returning, we must make a copy...
			IntPtr retStr = CkCompressionU_endDecompressStringENCW(m_pObj);
			// Converts the returned string pointer; there is no input to marshal.
			return ckFromUni(retStr);
		}

		public Task EndDecompressStringENCAsync()
		{
			// Task or null.
			IntPtr retTask = CkCompressionU_EndDecompressStringENCAsyncW(m_pObj);
			if (retTask == IntPtr.Zero) {
				return null;
			}

			return new Task(retTask);
		}

		public bool LoadTaskCaller(Task task)
		{
			// The task is passed by its native handle, with null becoming IntPtr.Zero, and a
			// nonzero status gives true.
			int retVal = CkCompressionU_LoadTaskCallerW(m_pObj, task == null ? IntPtr.Zero : task.getImpl());
			return (retVal != 0);
		}

		public byte[] MoreCompressBytes(byte[] data)
		{
			// Same two-handle sequence as BeginCompressBytes, for a middle stage that sits between
			// a Begin call and an End call on the same object.
			IntPtr set_data = newCkByteData();
			IntPtr get_data = newCkByteData();

			IntPtr bufdata = ckFromBytes(data, get_data);
			// The status is not read, so the returned array is whatever this stage left in
			// set_data, which may be empty.
			CkCompressionU_MoreCompressBytesW(m_pObj, get_data, set_data);
			if (bufdata != IntPtr.Zero) {
				Marshal.FreeHGlobal(bufdata);
			}
			disposeCkByteData(get_data);
			byte[] outBytes = ckToBytes(set_data);
			disposeCkByteData(set_data);
			return outBytes;
		}

		public Task MoreCompressBytesAsync(byte[] data)
		{
			// Input-only marshalling, freed right after the native call, as in the other Async
			// byte wrappers.
			IntPtr get_data = newCkByteData();

			IntPtr bufdata = ckFromBytes(data, get_data);
			IntPtr retTask = CkCompressionU_MoreCompressBytesAsyncW(m_pObj, get_data);
			if (bufdata != IntPtr.Zero) {
				Marshal.FreeHGlobal(bufdata);
			}
			disposeCkByteData(get_data);
			if (retTask == IntPtr.Zero) {
				return null;
			}

			return new Task(retTask);
		}

		public string MoreCompressBytesENC(byte[] data)
		{
			// Bytes in, string out: the input handle is disposed before the result pointer is
			// converted.
			IntPtr get_data = newCkByteData();

			IntPtr bufdata = ckFromBytes(data, get_data);
			// This DLL function returns a string, which is putting the live pointer into a variable that is marked for 
			// garbage collection.  Therefore, before returning, we must make a copy...
			IntPtr retStr = CkCompressionU_moreCompressBytesENCW(m_pObj, get_data);
			if (bufdata != IntPtr.Zero) {
				Marshal.FreeHGlobal(bufdata);
			}
			disposeCkByteData(get_data);
			return ckFromUni(retStr);
		}

		public Task MoreCompressBytesENCAsync(byte[] data)
		{
			// The input buffer and handle are released before the zero-task check.
			IntPtr get_data = newCkByteData();

			IntPtr bufdata = ckFromBytes(data, get_data);
			IntPtr retTask = CkCompressionU_MoreCompressBytesENCAsyncW(m_pObj, get_data);
			if (bufdata != IntPtr.Zero) {
				Marshal.FreeHGlobal(bufdata);
			}
			disposeCkByteData(get_data);
			if (retTask == IntPtr.Zero) {
				return null;
			}

			return new Task(retTask);
		}

		public byte[] MoreCompressString(string str)
		{
			// The string input is marshalled directly, and a single output handle receives the
			// bytes.
			IntPtr set_data = newCkByteData();
			CkCompressionU_MoreCompressStringW(m_pObj, str, set_data);
			byte[] outBytes = ckToBytes(set_data);
			disposeCkByteData(set_data);
			return outBytes;
		}

		public Task MoreCompressStringAsync(string str)
		{
			// Nothing allocated, so the only step is to map the returned task handle.
			IntPtr retTask = CkCompressionU_MoreCompressStringAsyncW(m_pObj, str);
			if (retTask == IntPtr.Zero) {
				return null;
			}

			return new Task(retTask);
		}

		public string MoreCompressStringENC(string str)
		{
			// This DLL function returns a string, which is putting the live pointer into a variable that is marked for 
			// garbage collection.  Therefore, before returning, we must make a copy...
			IntPtr retStr = CkCompressionU_moreCompressStringENCW(m_pObj, str);
			// String to string through ckFromUni.
			return ckFromUni(retStr);
		}

		public Task MoreCompressStringENCAsync(string str)
		{
			// A zero handle yields null.
			IntPtr retTask = CkCompressionU_MoreCompressStringENCAsyncW(m_pObj, str);
			if (retTask == IntPtr.Zero) {
				return null;
			}

			return new Task(retTask);
		}

		public byte[] MoreDecompressBytes(byte[] data)
		{
			// Two handles, as in MoreCompressBytes, but passed to the decompress entry point.
			IntPtr set_data = newCkByteData();
			IntPtr get_data = newCkByteData();

			IntPtr bufdata = ckFromBytes(data, get_data);
			// The int result is discarded, so set_data alone determines the returned array.
			CkCompressionU_MoreDecompressBytesW(m_pObj, get_data, set_data);
			if (bufdata != IntPtr.Zero) {
				Marshal.FreeHGlobal(bufdata);
			}
			disposeCkByteData(get_data);
			byte[] outBytes = ckToBytes(set_data);
			disposeCkByteData(set_data);
			return outBytes;
		}

		public Task MoreDecompressBytesAsync(byte[] data)
		{
			// Frees the input immediately after starting the task.
			IntPtr get_data = newCkByteData();

			IntPtr bufdata = ckFromBytes(data, get_data);
			IntPtr retTask = CkCompressionU_MoreDecompressBytesAsyncW(m_pObj, get_data);
			if (bufdata != IntPtr.Zero) {
				Marshal.FreeHGlobal(bufdata);
			}
			disposeCkByteData(get_data);
			if (retTask == IntPtr.Zero) {
				return null;
			}

			return new Task(retTask);
		}

		public byte[] MoreDecompressBytesENC(string str)
		{
			// String input with byte output through one output handle, the same shape as
			// BeginDecompressBytesENC.
			IntPtr set_data = newCkByteData();
			CkCompressionU_MoreDecompressBytesENCW(m_pObj, str, set_data);
			byte[] outBytes = ckToBytes(set_data);
			disposeCkByteData(set_data);
			return outBytes;
		}

		public Task MoreDecompressBytesENCAsync(string str)
		{
			// Task or null, with the string marshalled directly.
			IntPtr retTask = CkCompressionU_MoreDecompressBytesENCAsyncW(m_pObj, str);
			if (retTask == IntPtr.Zero) {
				return null;
			}

			return new Task(retTask);
		}

		public string MoreDecompressString(byte[] data)
		{
			IntPtr get_data = newCkByteData();

			// Bytes in, string out; cleanup precedes the ckFromUni conversion.
			IntPtr bufdata = ckFromBytes(data, get_data);
			// This DLL function returns a string, which is putting the live pointer into a variable that is marked for 
			// garbage collection.  Therefore, before returning, we must make a copy...
			IntPtr retStr = CkCompressionU_moreDecompressStringW(m_pObj, get_data);
			if (bufdata != IntPtr.Zero) {
				Marshal.FreeHGlobal(bufdata);
			}
			disposeCkByteData(get_data);
			return ckFromUni(retStr);
		}

		public Task MoreDecompressStringAsync(byte[] data)
		{
			// The input buffer and handle are freed on both the null and the Task path.
			IntPtr get_data = newCkByteData();

			IntPtr bufdata = ckFromBytes(data, get_data);
			IntPtr retTask = CkCompressionU_MoreDecompressStringAsyncW(m_pObj, get_data);
			if (bufdata != IntPtr.Zero) {
				Marshal.FreeHGlobal(bufdata);
			}
			disposeCkByteData(get_data);
			if (retTask == IntPtr.Zero) {
				return null;
			}

			return new Task(retTask);
		}

		public string MoreDecompressStringENC(string str)
		{
			// This DLL function returns a string, which is putting the live pointer into a variable that is marked for 
			// garbage collection.  Therefore, before returning, we must make a copy...
			IntPtr retStr = CkCompressionU_moreDecompressStringENCW(m_pObj, str);
			// String in, string out through ckFromUni.
			return ckFromUni(retStr);
		}

		public Task MoreDecompressStringENCAsync(string str)
		{
			// Returns null for a zero task handle.
			IntPtr retTask = CkCompressionU_MoreDecompressStringENCAsyncW(m_pObj, str);
			if (retTask == IntPtr.Zero) {
				return null;
			}

			return new Task(retTask);
		}


		public bool SaveLastError(string path)
		{
			// The path is forwarded as a UTF-16 string, and any nonzero native status reads as
			// true.
			int retVal = CkCompressionU_SaveLastErrorW(m_pObj, path);
			return (retVal != 0);
		}


		public bool UnlockComponent(string unlockCode)
		{
			// Forwards the code unchanged; the bool is true when the native status is nonzero.
			int retVal = CkCompressionU_UnlockComponentW(m_pObj, unlockCode);
			return (retVal != 0);
		}


    }
}
