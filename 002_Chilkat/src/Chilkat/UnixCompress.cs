namespace Chilkat
{

//! <p style="color: #1b4d8f;"><b>UnixCompress Category: </b> Compression</p>  
/**
    The UnixCompress class is used to compress, uncompress, Unix .tar.Z files. (Unix files use .tar 'and' .Z compression. This class only deals with the .Z compression. To extract the .tar contents, the Chilkat Tar class may be used.)

*/
public class UnixCompress : CkObject
{
    private bool m_needDisposal;
    private System.IntPtr m_pObj;
    private AbortCheck m_abortCheckCb;
    private PercentDone m_percentDoneCb;
    private ProgressInfo m_progressInfoCb;
    private TaskIdCompleted m_taskIdCompletedCb;
    private TextData m_textDataCb;

    #if MACOS
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    #elif UNITY_IPHONE
    [System.Runtime.InteropServices.DllImport("__Internal", CharSet = System.Runtime.InteropServices.CharSet.Unicode )]
    #else
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    #endif
    private static extern System.IntPtr CkUnixCompressU_Create2W(int bCallbackOwned);

    #if MACOS
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    #elif UNITY_IPHONE
    [System.Runtime.InteropServices.DllImport("__Internal", CharSet = System.Runtime.InteropServices.CharSet.Unicode )]
    #else
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    #endif
    private static extern void CkUnixCompressU_setupReturnedObjCb(System.IntPtr pObj);

    #if MACOS
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    #elif UNITY_IPHONE
    [System.Runtime.InteropServices.DllImport("__Internal", CharSet = System.Runtime.InteropServices.CharSet.Unicode )]
    #else
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    #endif
    private static extern void CkUnixCompressU_DisposeW(System.IntPtr pObj);

    #if MACOS
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    #elif UNITY_IPHONE
    [System.Runtime.InteropServices.DllImport("__Internal", CharSet = System.Runtime.InteropServices.CharSet.Unicode )]
    #else
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    #endif
    private static extern int CkUnixCompressU_getAbortCurrentW(System.IntPtr pObj);
    #if MACOS
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    #elif UNITY_IPHONE
    [System.Runtime.InteropServices.DllImport("__Internal", CharSet = System.Runtime.InteropServices.CharSet.Unicode )]
    #else
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    #endif
    private static extern void CkUnixCompressU_putAbortCurrentW(System.IntPtr pObj, int newVal);

    #if MACOS
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    #elif UNITY_IPHONE
    [System.Runtime.InteropServices.DllImport("__Internal", CharSet = System.Runtime.InteropServices.CharSet.Unicode )]
    #else
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    #endif
    private static extern System.IntPtr CkUnixCompressU_debugLogFilePathW(System.IntPtr pObj);
    #if MACOS
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    #elif UNITY_IPHONE
    [System.Runtime.InteropServices.DllImport("__Internal", CharSet = System.Runtime.InteropServices.CharSet.Unicode )]
    #else
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    #endif
    private static extern void CkUnixCompressU_putDebugLogFilePathW(System.IntPtr pObj, [System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.LPWStr )] string newVal);

    #if MACOS
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    #elif UNITY_IPHONE
    [System.Runtime.InteropServices.DllImport("__Internal", CharSet = System.Runtime.InteropServices.CharSet.Unicode )]
    #else
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    #endif
    private static extern int CkUnixCompressU_getHeartbeatMsW(System.IntPtr pObj);
    #if MACOS
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    #elif UNITY_IPHONE
    [System.Runtime.InteropServices.DllImport("__Internal", CharSet = System.Runtime.InteropServices.CharSet.Unicode )]
    #else
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    #endif
    private static extern void CkUnixCompressU_putHeartbeatMsW(System.IntPtr pObj, int newVal);

    #if MACOS
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    #elif UNITY_IPHONE
    [System.Runtime.InteropServices.DllImport("__Internal", CharSet = System.Runtime.InteropServices.CharSet.Unicode )]
    #else
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    #endif
    private static extern System.IntPtr CkUnixCompressU_lastErrorHtmlW(System.IntPtr pObj);

    #if MACOS
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    #elif UNITY_IPHONE
    [System.Runtime.InteropServices.DllImport("__Internal", CharSet = System.Runtime.InteropServices.CharSet.Unicode )]
    #else
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    #endif
    private static extern System.IntPtr CkUnixCompressU_lastErrorTextW(System.IntPtr pObj);

    #if MACOS
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    #elif UNITY_IPHONE
    [System.Runtime.InteropServices.DllImport("__Internal", CharSet = System.Runtime.InteropServices.CharSet.Unicode )]
    #else
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    #endif
    private static extern System.IntPtr CkUnixCompressU_lastErrorXmlW(System.IntPtr pObj);

    #if MACOS
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    #elif UNITY_IPHONE
    [System.Runtime.InteropServices.DllImport("__Internal", CharSet = System.Runtime.InteropServices.CharSet.Unicode )]
    #else
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    #endif
    private static extern int CkUnixCompressU_getLastMethodSuccessW(System.IntPtr pObj);
    #if MACOS
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    #elif UNITY_IPHONE
    [System.Runtime.InteropServices.DllImport("__Internal", CharSet = System.Runtime.InteropServices.CharSet.Unicode )]
    #else
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    #endif
    private static extern void CkUnixCompressU_putLastMethodSuccessW(System.IntPtr pObj, int newVal);

    #if MACOS
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    #elif UNITY_IPHONE
    [System.Runtime.InteropServices.DllImport("__Internal", CharSet = System.Runtime.InteropServices.CharSet.Unicode )]
    #else
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    #endif
    private static extern int CkUnixCompressU_getVerboseLoggingW(System.IntPtr pObj);
    #if MACOS
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    #elif UNITY_IPHONE
    [System.Runtime.InteropServices.DllImport("__Internal", CharSet = System.Runtime.InteropServices.CharSet.Unicode )]
    #else
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    #endif
    private static extern void CkUnixCompressU_putVerboseLoggingW(System.IntPtr pObj, int newVal);

    #if MACOS
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    #elif UNITY_IPHONE
    [System.Runtime.InteropServices.DllImport("__Internal", CharSet = System.Runtime.InteropServices.CharSet.Unicode )]
    #else
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    #endif
    private static extern System.IntPtr CkUnixCompressU_versionW(System.IntPtr pObj);

    #if MACOS
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    #elif UNITY_IPHONE
    [System.Runtime.InteropServices.DllImport("__Internal", CharSet = System.Runtime.InteropServices.CharSet.Unicode )]
    #else
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    #endif
    private static extern int CkUnixCompressU_CompressFileW(System.IntPtr pObj, [System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.LPWStr )] string inFilename, [System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.LPWStr )] string destPath);

    #if MACOS
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    #elif UNITY_IPHONE
    [System.Runtime.InteropServices.DllImport("__Internal", CharSet = System.Runtime.InteropServices.CharSet.Unicode )]
    #else
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    #endif
    private static extern System.IntPtr CkUnixCompressU_CompressFileAsyncW(System.IntPtr pObj, [System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.LPWStr )] string inFilename, [System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.LPWStr )] string destPath);

    #if MACOS
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    #elif UNITY_IPHONE
    [System.Runtime.InteropServices.DllImport("__Internal", CharSet = System.Runtime.InteropServices.CharSet.Unicode )]
    #else
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    #endif
    private static extern int CkUnixCompressU_CompressFileToMemW(System.IntPtr pObj, [System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.LPWStr )] string inFilename, System.IntPtr pRetVal);

    #if MACOS
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    #elif UNITY_IPHONE
    [System.Runtime.InteropServices.DllImport("__Internal", CharSet = System.Runtime.InteropServices.CharSet.Unicode )]
    #else
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    #endif
    private static extern System.IntPtr CkUnixCompressU_CompressFileToMemAsyncW(System.IntPtr pObj, [System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.LPWStr )] string inFilename);

    #if MACOS
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    #elif UNITY_IPHONE
    [System.Runtime.InteropServices.DllImport("__Internal", CharSet = System.Runtime.InteropServices.CharSet.Unicode )]
    #else
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    #endif
    private static extern int CkUnixCompressU_CompressMemoryW(System.IntPtr pObj, System.IntPtr inData, System.IntPtr pRetVal);

    #if MACOS
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    #elif UNITY_IPHONE
    [System.Runtime.InteropServices.DllImport("__Internal", CharSet = System.Runtime.InteropServices.CharSet.Unicode )]
    #else
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    #endif
    private static extern int CkUnixCompressU_CompressMemToFileW(System.IntPtr pObj, System.IntPtr inData, [System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.LPWStr )] string destPath);

    #if MACOS
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    #elif UNITY_IPHONE
    [System.Runtime.InteropServices.DllImport("__Internal", CharSet = System.Runtime.InteropServices.CharSet.Unicode )]
    #else
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    #endif
    private static extern int CkUnixCompressU_CompressStringW(System.IntPtr pObj, [System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.LPWStr )] string inStr, [System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.LPWStr )] string charset, System.IntPtr pRetVal);

    #if MACOS
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    #elif UNITY_IPHONE
    [System.Runtime.InteropServices.DllImport("__Internal", CharSet = System.Runtime.InteropServices.CharSet.Unicode )]
    #else
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    #endif
    private static extern int CkUnixCompressU_CompressStringToFileW(System.IntPtr pObj, [System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.LPWStr )] string inStr, [System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.LPWStr )] string charset, [System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.LPWStr )] string destPath);

    #if MACOS
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    #elif UNITY_IPHONE
    [System.Runtime.InteropServices.DllImport("__Internal", CharSet = System.Runtime.InteropServices.CharSet.Unicode )]
    #else
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    #endif
    private static extern int CkUnixCompressU_IsUnlockedW(System.IntPtr pObj);

    #if MACOS
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    #elif UNITY_IPHONE
    [System.Runtime.InteropServices.DllImport("__Internal", CharSet = System.Runtime.InteropServices.CharSet.Unicode )]
    #else
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    #endif
    private static extern int CkUnixCompressU_LoadTaskCallerW(System.IntPtr pObj, System.IntPtr task);
    #if MACOS
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    #elif UNITY_IPHONE
    [System.Runtime.InteropServices.DllImport("__Internal", CharSet = System.Runtime.InteropServices.CharSet.Unicode )]
    #else
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    #endif
    private static extern int CkUnixCompressU_SaveLastErrorW(System.IntPtr pObj, [System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.LPWStr )] string path);

    #if MACOS
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    #elif UNITY_IPHONE
    [System.Runtime.InteropServices.DllImport("__Internal", CharSet = System.Runtime.InteropServices.CharSet.Unicode )]
    #else
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    #endif
    private static extern int CkUnixCompressU_UncompressFileW(System.IntPtr pObj, [System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.LPWStr )] string inFilename, [System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.LPWStr )] string destPath);

    #if MACOS
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    #elif UNITY_IPHONE
    [System.Runtime.InteropServices.DllImport("__Internal", CharSet = System.Runtime.InteropServices.CharSet.Unicode )]
    #else
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    #endif
    private static extern System.IntPtr CkUnixCompressU_UncompressFileAsyncW(System.IntPtr pObj, [System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.LPWStr )] string inFilename, [System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.LPWStr )] string destPath);

    #if MACOS
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    #elif UNITY_IPHONE
    [System.Runtime.InteropServices.DllImport("__Internal", CharSet = System.Runtime.InteropServices.CharSet.Unicode )]
    #else
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    #endif
    private static extern int CkUnixCompressU_UncompressFileToMemW(System.IntPtr pObj, [System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.LPWStr )] string inFilename, System.IntPtr pRetVal);

    #if MACOS
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    #elif UNITY_IPHONE
    [System.Runtime.InteropServices.DllImport("__Internal", CharSet = System.Runtime.InteropServices.CharSet.Unicode )]
    #else
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    #endif
    private static extern System.IntPtr CkUnixCompressU_UncompressFileToMemAsyncW(System.IntPtr pObj, [System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.LPWStr )] string inFilename);

    #if MACOS
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    #elif UNITY_IPHONE
    [System.Runtime.InteropServices.DllImport("__Internal", CharSet = System.Runtime.InteropServices.CharSet.Unicode )]
    #else
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    #endif
    private static extern System.IntPtr CkUnixCompressU_uncompressFileToStringW(System.IntPtr pObj, [System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.LPWStr )] string zFilename, [System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.LPWStr )] string charset);

    #if MACOS
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    #elif UNITY_IPHONE
    [System.Runtime.InteropServices.DllImport("__Internal", CharSet = System.Runtime.InteropServices.CharSet.Unicode )]
    #else
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    #endif
    private static extern System.IntPtr CkUnixCompressU_UncompressFileToStringAsyncW(System.IntPtr pObj, [System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.LPWStr )] string zFilename, [System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.LPWStr )] string charset);

    #if MACOS
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    #elif UNITY_IPHONE
    [System.Runtime.InteropServices.DllImport("__Internal", CharSet = System.Runtime.InteropServices.CharSet.Unicode )]
    #else
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    #endif
    private static extern int CkUnixCompressU_UncompressMemoryW(System.IntPtr pObj, System.IntPtr inData, System.IntPtr pRetVal);

    #if MACOS
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    #elif UNITY_IPHONE
    [System.Runtime.InteropServices.DllImport("__Internal", CharSet = System.Runtime.InteropServices.CharSet.Unicode )]
    #else
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    #endif
    private static extern int CkUnixCompressU_UncompressMemToFileW(System.IntPtr pObj, System.IntPtr inData, [System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.LPWStr )] string destPath);

    #if MACOS
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    #elif UNITY_IPHONE
    [System.Runtime.InteropServices.DllImport("__Internal", CharSet = System.Runtime.InteropServices.CharSet.Unicode )]
    #else
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    #endif
    private static extern System.IntPtr CkUnixCompressU_uncompressStringW(System.IntPtr pObj, System.IntPtr inCompressedData, [System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.LPWStr )] string charset);

    #if MACOS
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    #elif UNITY_IPHONE
    [System.Runtime.InteropServices.DllImport("__Internal", CharSet = System.Runtime.InteropServices.CharSet.Unicode )]
    #else
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    #endif
    private static extern int CkUnixCompressU_UnlockComponentW(System.IntPtr pObj, [System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.LPWStr )] string unlockCode);

    #if MACOS
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    #elif UNITY_IPHONE
    [System.Runtime.InteropServices.DllImport("__Internal", CharSet = System.Runtime.InteropServices.CharSet.Unicode )]
    #else
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    #endif
    private static extern int CkUnixCompressU_UnTarZW(System.IntPtr pObj, [System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.LPWStr )] string zFilename, [System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.LPWStr )] string destDir, int bNoAbsolute);

    #if MACOS
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    #elif UNITY_IPHONE
    [System.Runtime.InteropServices.DllImport("__Internal", CharSet = System.Runtime.InteropServices.CharSet.Unicode )]
    #else
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    #endif
    private static extern System.IntPtr CkUnixCompressU_UnTarZAsyncW(System.IntPtr pObj, [System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.LPWStr )] string zFilename, [System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.LPWStr )] string destDir, int bNoAbsolute);

    // setFnAbortCheck
    #if MACOS
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    #elif UNITY_IPHONE
    [System.Runtime.InteropServices.DllImport("__Internal", CharSet = System.Runtime.InteropServices.CharSet.Unicode )]
    #else
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    #endif
    private static extern void CkUnixCompressU_setFnAbortCheckW(System.IntPtr pObj, AbortCheck delegateFn);


    // setFnPercentDone
    #if MACOS
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    #elif UNITY_IPHONE
    [System.Runtime.InteropServices.DllImport("__Internal", CharSet = System.Runtime.InteropServices.CharSet.Unicode )]
    #else
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    #endif
    private static extern void CkUnixCompressU_setFnPercentDoneW(System.IntPtr pObj, PercentDone delegateFn);


    // setFnProgressInfo
    #if MACOS
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    #elif UNITY_IPHONE
    [System.Runtime.InteropServices.DllImport("__Internal", CharSet = System.Runtime.InteropServices.CharSet.Unicode )]
    #else
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    #endif
    private static extern void CkUnixCompressU_setFnProgressInfoW(System.IntPtr pObj, ProgressInfo delegateFn);


    // setFnTaskIdCompleted
    #if MACOS
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    #elif UNITY_IPHONE
    [System.Runtime.InteropServices.DllImport("__Internal", CharSet = System.Runtime.InteropServices.CharSet.Unicode )]
    #else
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    #endif
    private static extern void CkUnixCompressU_setFnTaskIdCompletedW(System.IntPtr pObj, TaskIdCompleted delegateFn);


    // setFnTextData
    #if MACOS
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    #elif UNITY_IPHONE
    [System.Runtime.InteropServices.DllImport("__Internal", CharSet = System.Runtime.InteropServices.CharSet.Unicode )]
    #else
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    #endif
    private static extern void CkUnixCompressU_setFnTextDataW(System.IntPtr pObj, TextData delegateFn);


	
    /// <summary>
    /// Creates an instance of the <c>UnixCompress</c> object
    /// </summary>
    public UnixCompress()
    {
        m_pObj = CkUnixCompressU_Create2W(1);
        m_needDisposal = true;
    }

    // Used internally..
    public UnixCompress(System.IntPtr pObj)
    {
        m_pObj = pObj;
        m_needDisposal = true;
        CkUnixCompressU_setupReturnedObjCb(m_pObj);
    }

    protected override void disposeUnmanaged()
    {
        if (m_needDisposal) 
        {
            m_needDisposal = false;
            System.IntPtr tmp = m_pObj;
            m_pObj = System.IntPtr.Zero;
            CkUnixCompressU_DisposeW(tmp);
        }
    }

    ~UnixCompress()
    {
        disposeUnmanaged();
    }

    public System.IntPtr getImpl()
    {
        return m_pObj;
    }


    // Setup callback functions.
    /// <summary>
    /// Set your own callback method to implement for a custom abort mechanism. 
    /// </summary>
    public void setAbortCheckCb(AbortCheck callbackObj)
    {
        m_abortCheckCb = callbackObj;
        CkUnixCompressU_setFnAbortCheckW(m_pObj, callbackObj);
    }

    /// <summary>
    /// Set your own callback method to get progress events.
    /// This callback exists in order to be compatible with callbacks used by other languages/platforms. In C#, using a C# event
    /// is the preferred approach because you can have multiple event handlers for a single occurance of an event.
    /// </summary>
    public void setPercentDoneCb(PercentDone callbackObj)
    {
        m_percentDoneCb = callbackObj;
        CkUnixCompressU_setFnPercentDoneW(m_pObj, callbackObj);
    }

    /// <summary>
    /// This callback API is used to provide progress data.
    /// </summary>
    public void setProgressInfoCb(ProgressInfo callbackObj)
    {
        m_progressInfoCb = callbackObj;
        CkUnixCompressU_setFnProgressInfoW(m_pObj, callbackObj);
    }

    /// <summary>
    /// This callback is called for an asynchronous task when the background thread is about to exit.
    /// </summary>
    public void setTaskIdCompletedCb(TaskIdCompleted callbackObj)
    {
        m_taskIdCompletedCb = callbackObj;
        CkUnixCompressU_setFnTaskIdCompletedW(m_pObj, callbackObj);
    }

    /// <summary>
    /// This callback API is used to provide text-based data that was accumulated during the task.
    /// e.g. IMAP transaction/command log, POP3 transcript, etc.
    /// </summary>
    public void setTextDataCb(TextData callbackObj)
    {
        m_textDataCb = callbackObj;
        CkUnixCompressU_setFnTextDataW(m_pObj, callbackObj);
    }

    // End callback functions

    /// <summary>
    /// Causes a currently running method to abort. This property should
    /// only be set from a different thread than the one performing the work.
    /// When a method is aborted, the method returns with a success/failure indication (depending on the method), and the
    /// LastMethodSuccess property will equal false. This property will automatically be reset to false when the abort is
    /// complete.
    /// </summary>
    public bool AbortCurrent {
        get { return (CkUnixCompressU_getAbortCurrentW(m_pObj) != 0); }
        set { CkUnixCompressU_putAbortCurrentW(m_pObj, value == false ? 0 : 1); }
    }

    /// <summary>
    /// If set to non-empty, specifies the path of a log file that will contain detailed debugging information about what the component is doing internally. 
    /// This can be useful to a technical support representative attempting to diagnose problems, and should remain empty unless requested by a technical support representative.
    /// </summary>
    public string DebugLogFilePath {
        get { return ckFromUni(CkUnixCompressU_debugLogFilePathW(m_pObj)); }
        set { CkUnixCompressU_putDebugLogFilePathW(m_pObj, value); }
    }

    /// <summary>
    /// The amount of time to wait before sending heartbeat progress events (in millisec) to the application about
    /// the progress of the current operation. Set to 0 to disable this feature.
    /// </summary>
    public int HeartbeatMs {
        get { return CkUnixCompressU_getHeartbeatMsW(m_pObj); }
        set { CkUnixCompressU_putHeartbeatMsW(m_pObj, value); }
    }

    /// <summary>
    /// The description of the last error (for the calling thread) in HTML format.
    /// </summary>
    public string LastErrorHtml {
        get { return ckFromUni(CkUnixCompressU_lastErrorHtmlW(m_pObj)); }
    }

    /// <summary>
    /// The description of the last error (for the calling thread) in plain text format.
    /// </summary>
    public string LastErrorText {
        get { return ckFromUni(CkUnixCompressU_lastErrorTextW(m_pObj)); }
    }

    /// <summary>
    /// The description of the last error (for the calling thread) in XML format.
    /// </summary>
    public string LastErrorXml {
        get { return ckFromUni(CkUnixCompressU_lastErrorXmlW(m_pObj)); }
    }

    /// <summary>
    /// This property will always be either true or false after calling a method. If true, then
    /// the method succeeded. If false, the method failed and detailed information about the failure can be obtained 
    /// by examining the various "LastError*" properties.
    /// </summary>
    public bool LastMethodSuccess {
        get { return (CkUnixCompressU_getLastMethodSuccessW(m_pObj) != 0); }
        set { CkUnixCompressU_putLastMethodSuccessW(m_pObj, value == false ? 0 : 1); }
    }

    /// <summary>
    /// Enables/disables the logging of debugging information to the callback registered with (see EventCallbackObject).
    /// Verbose logging may reveal sensitive information such as passwords, so care should be taken to not log this information to insecure locations (such as log
    /// files that are accessible to other users or not encrypted).
    /// </summary>
    public bool VerboseLogging {
        get { return (CkUnixCompressU_getVerboseLoggingW(m_pObj) != 0); }
        set { CkUnixCompressU_putVerboseLoggingW(m_pObj, value == false ? 0 : 1); }
    }

    /// <summary>
    /// Version of the component/library, such as "10.1.0"
    /// </summary>
    public string Version {
        get { return ckFromUni(CkUnixCompressU_versionW(m_pObj)); }
    }

    /// <summary>
    /// This method will compress a file on disk.
    /// </summary>
    public bool CompressFile(string inFilename, string destPath)
    {
        if (CkUnixCompressU_CompressFileW(m_pObj, inFilename, destPath) != 0) {
            return true;
        }
        else {
            return false;
        }
    }

    /// <summary>
    /// Creates an asynchronous task to call the CompressFile method with the arguments provided.
    /// </summary>
    public Task CompressFileAsync(string inFilename, string destPath)
    {
        System.IntPtr retObj = CkUnixCompressU_CompressFileAsyncW(m_pObj, inFilename, destPath);
        return retObj == System.IntPtr.Zero ? null : new Task(retObj);
    }

    /// <summary>
    /// This method will compress a file on disk and return the compressed contents of file.
    /// </summary>
    public byte[] CompressFileToMem(string inFilename)
    {
        System.IntPtr bd = newCkByteData();
        CkUnixCompressU_CompressFileToMemW(m_pObj, inFilename, bd);
        byte[] outBytes = ckToBytes(bd);
        disposeCkByteData(bd);
        return outBytes;
    }

    /// <summary>
    /// Creates an asynchronous task to call the CompressFileToMem method with the arguments provided.
    /// </summary>
    public Task CompressFileToMemAsync(string inFilename)
    {
        System.IntPtr retObj = CkUnixCompressU_CompressFileToMemAsyncW(m_pObj, inFilename);
        return retObj == System.IntPtr.Zero ? null : new Task(retObj);
    }

    /// <summary>
    /// Compresses and returns the contents of inData.
    /// </summary>
    public byte[] CompressMemory(byte[] inData)
    {
        System.IntPtr bd = newCkByteData();
        System.IntPtr bd_inData = newCkByteData();
        System.IntPtr var_inData = ckFromBytes(inData, bd_inData);
        CkUnixCompressU_CompressMemoryW(m_pObj, bd_inData, bd);
        if (var_inData != System.IntPtr.Zero) System.Runtime.InteropServices.Marshal.FreeHGlobal(var_inData);
        disposeCkByteData(bd_inData);
        byte[] outBytes = ckToBytes(bd);
        disposeCkByteData(bd);
        return outBytes;
    }

    /// <summary>
    /// Compresses inData and saves the compressed content to destPath.
    /// </summary>
    public bool CompressMemToFile(byte[] inData, string destPath)
    {
        System.IntPtr bd_inData = newCkByteData();
        System.IntPtr var_inData = ckFromBytes(inData, bd_inData);
        int retVal = CkUnixCompressU_CompressMemToFileW(m_pObj, bd_inData, destPath);
        if (var_inData != System.IntPtr.Zero) System.Runtime.InteropServices.Marshal.FreeHGlobal(var_inData);
        disposeCkByteData(bd_inData);
        if (retVal != 0) {
            return true;
        }
        else {
            return false;
        }
    }

    /// <summary>
    /// Converts inStr to a byte array according the specified charset and returns the compressed bytes.
    /// </summary>
    public byte[] CompressString(string inStr, string charset)
    {
        System.IntPtr bd = newCkByteData();
        CkUnixCompressU_CompressStringW(m_pObj, inStr, charset, bd);
        byte[] outBytes = ckToBytes(bd);
        disposeCkByteData(bd);
        return outBytes;
    }

    /// <summary>
    /// Converts inStr to a byte array according the specified charset, compresses the bytes, writes the compressed bytes to a file.
    /// </summary>
    public bool CompressStringToFile(string inStr, string charset, string destPath)
    {
        if (CkUnixCompressU_CompressStringToFileW(m_pObj, inStr, charset, destPath) != 0) {
            return true;
        }
        else {
            return false;
        }
    }


    /// <summary>
    /// Returns true if the component/library is 30-day trial, or has been unlocked. Returns false if the component/library is expired.
    /// </summary>
    public bool IsUnlocked()
    {
        if (CkUnixCompressU_IsUnlockedW(m_pObj) != 0) {
            return true;
        }
        else {
            return false;
        }
    }

    /// <summary>
    /// Loads the aborted flag from the provided Task
    /// </summary>
    public bool LoadTaskCaller(Task task)
    {
        if (CkUnixCompressU_LoadTaskCallerW(m_pObj, task == null ? System.IntPtr.Zero : task.getImpl()) != 0) {
            return true;
        }
        else {
            return false;
        }
    }

    /// <summary>
    /// Saves the last-error information to a file in XML format.
    /// </summary>
    public bool SaveLastError(string path)
    {
        if (CkUnixCompressU_SaveLastErrorW(m_pObj, path) != 0) {
            return true;
        }
        else {
            return false;
        }
    }

    /// <summary>
    /// Uncompresses the contents of a file.
    /// </summary>
    public bool UncompressFile(string inFilename, string destPath)
    {
        if (CkUnixCompressU_UncompressFileW(m_pObj, inFilename, destPath) != 0) {
            return true;
        }
        else {
            return false;
        }
    }

    /// <summary>
    /// Creates an asynchronous task to call the UncompressFile method with the arguments provided.
    /// </summary>
    public Task UncompressFileAsync(string inFilename, string destPath)
    {
        System.IntPtr retObj = CkUnixCompressU_UncompressFileAsyncW(m_pObj, inFilename, destPath);
        return retObj == System.IntPtr.Zero ? null : new Task(retObj);
    }

    /// <summary>
    /// Uncompresses the contents of a file and returns the uncompressed bytes.
    /// </summary>
    public byte[] UncompressFileToMem(string inFilename)
    {
        System.IntPtr bd = newCkByteData();
        CkUnixCompressU_UncompressFileToMemW(m_pObj, inFilename, bd);
        byte[] outBytes = ckToBytes(bd);
        disposeCkByteData(bd);
        return outBytes;
    }

    /// <summary>
    /// Creates an asynchronous task to call the UncompressFileToMem method with the arguments provided.
    /// </summary>
    public Task UncompressFileToMemAsync(string inFilename)
    {
        System.IntPtr retObj = CkUnixCompressU_UncompressFileToMemAsyncW(m_pObj, inFilename);
        return retObj == System.IntPtr.Zero ? null : new Task(retObj);
    }

    /// <summary>
    /// Uncompresses the contents of a file and returns the uncompressed data as a string. The contents of the file must consist
    /// of text (according to the charset argument).
    /// </summary>
    public string UncompressFileToString(string zFilename, string charset)
    {
        System.IntPtr ptr = CkUnixCompressU_uncompressFileToStringW(m_pObj, zFilename, charset);
        return ckFromUni(ptr);
    }

    /// <summary>
    /// Creates an asynchronous task to call the UncompressFileToString method with the arguments provided.
    /// </summary>
    public Task UncompressFileToStringAsync(string zFilename, string charset)
    {
        System.IntPtr retObj = CkUnixCompressU_UncompressFileToStringAsyncW(m_pObj, zFilename, charset);
        return retObj == System.IntPtr.Zero ? null : new Task(retObj);
    }

    /// <summary>
    /// Uncompresses inData and returns the original, uncompressed data.
    /// </summary>
    public byte[] UncompressMemory(byte[] inData)
    {
        System.IntPtr bd = newCkByteData();
        System.IntPtr bd_inData = newCkByteData();
        System.IntPtr var_inData = ckFromBytes(inData, bd_inData);
        CkUnixCompressU_UncompressMemoryW(m_pObj, bd_inData, bd);
        if (var_inData != System.IntPtr.Zero) System.Runtime.InteropServices.Marshal.FreeHGlobal(var_inData);
        disposeCkByteData(bd_inData);
        byte[] outBytes = ckToBytes(bd);
        disposeCkByteData(bd);
        return outBytes;
    }

    /// <summary>
    /// Reads compressed data directly from inData and writes the uncompressed content to destPath.
    /// </summary>
    public bool UncompressMemToFile(byte[] inData, string destPath)
    {
        System.IntPtr bd_inData = newCkByteData();
        System.IntPtr var_inData = ckFromBytes(inData, bd_inData);
        int retVal = CkUnixCompressU_UncompressMemToFileW(m_pObj, bd_inData, destPath);
        if (var_inData != System.IntPtr.Zero) System.Runtime.InteropServices.Marshal.FreeHGlobal(var_inData);
        disposeCkByteData(bd_inData);
        if (retVal != 0) {
            return true;
        }
        else {
            return false;
        }
    }

    /// <summary>
    /// Decompresses the compressed data in inCompressedData and returns the uncompressed content as a string. This method is the opposite
    /// of CompressString.
    /// </summary>
    public string UncompressString(byte[] inCompressedData, string charset)
    {
        System.IntPtr bd_inCompressedData = newCkByteData();
        System.IntPtr var_inCompressedData = ckFromBytes(inCompressedData, bd_inCompressedData);
        System.IntPtr ptr = CkUnixCompressU_uncompressStringW(m_pObj, bd_inCompressedData, charset);
        if (var_inCompressedData != System.IntPtr.Zero) System.Runtime.InteropServices.Marshal.FreeHGlobal(var_inCompressedData);
        disposeCkByteData(bd_inCompressedData);
        return ckFromUni(ptr);
    }

    /// <summary>
    /// Unlocks the component for the 1st time. 
    /// <br/><br/>
    /// unlockCode is any string 30 characters or less in length. Unlock codes are provided at time of purchase.
    /// <br/><br/>
    /// The component will be fully-functional for 30-days from the time of first use (not the time of unlock).
    /// </summary>
    public bool UnlockComponent(string unlockCode)
    {
        if (CkUnixCompressU_UnlockComponentW(m_pObj, unlockCode) != 0) {
            return true;
        }
        else {
            return false;
        }
    }

    /// <summary>
    /// Extract files from a .tar.Z archive
    /// </summary>
    public bool UnTarZ(string zFilename, string destDir, bool bNoAbsolute)
    {
        if (CkUnixCompressU_UnTarZW(m_pObj, zFilename, destDir, !bNoAbsolute ? 0 : 1) != 0) {
            return true;
        }
        else {
            return false;
        }
    }

    /// <summary>
    /// Creates an asynchronous task to call the UnTarZ method with the arguments provided.
    /// </summary>
    public Task UnTarZAsync(string zFilename, string destDir, bool bNoAbsolute)
    {
        System.IntPtr retObj = CkUnixCompressU_UnTarZAsyncW(m_pObj, zFilename, destDir, !bNoAbsolute ? 0 : 1);
        return retObj == System.IntPtr.Zero ? null : new Task(retObj);
    }
	// Callback function delegates

    public delegate void AbortCheck([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Bool)] out bool abort);



    public delegate void PercentDone([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] int pctDone, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Bool)] out bool abort);




    public delegate void ProgressInfo([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string name, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string value);



    public delegate void TaskIdCompleted([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] int taskId);



    public delegate void TextData([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string data);

}

}
