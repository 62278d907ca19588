/*
 * Wraps a native zip engine in one managed class that holds a handle to a native object and
 * forwards its properties and methods to P/Invoke entry points, each taking that handle first.
 * Arguments are converted on the way in: bools become 1 or 0, strings are marshaled as UTF-16,
 * wrapper objects are unwrapped through getImpl, and byte arrays are copied into temporary native
 * containers that are released after the call. Results are converted on the way out: nonzero ints
 * become true, zero handles become null, and other handles are wrapped in new ZipEntry,
 * StringArray or Task objects. The handle is freed once, by explicit disposal or by the finalizer,
 * and registered callback delegates are kept in fields while the native side can call them.
 */
namespace Chilkat {
  using System;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  /// <summary>
  /// The helpers called here without qualification (ckFromUni, ckFromBytes, ckToBytes,
  /// newCkByteData, disposeCkByteData) are not declared in this class, so they come from CkObject
  /// or its bases. disposeUnmanaged overrides a base member, and the wrapper keeps no managed copy
  /// of any setting: every property reads and writes the native object directly.
  /// </summary>
  public class Zip : CkObject {
      /// <summary>
      /// True while this wrapper still has to free the native object. Both constructors set it, and
      /// disposeUnmanaged clears it before freeing, so a second disposal or a finalizer run after
      /// explicit disposal does nothing.
      /// </summary>
      private bool m_needDisposal;
      /// <summary>
      /// Native handle passed as the first argument to every extern call in this class. It is set
      /// to IntPtr.Zero on disposal, so any member used after disposal hands a zero handle to the
      /// native side.
      /// </summary>
      private IntPtr m_pObj;
      // Registered callbacks are kept here so they stay alive while the native side holds them.
      private AbortCheck m_abortCheckCb;
      /// <summary>
      /// Each of these fields pairs with one set...Cb method and one setFn extern below.
      /// Registering again overwrites the field, so only the most recently registered delegate of
      /// each kind stays referenced by this wrapper.
      /// </summary>
      private AddFilesBegin m_addFilesBeginCb;
      private AddFilesEnd m_addFilesEndCb;
      private DirToBeAdded m_dirToBeAddedCb;
      private FileAdded m_fileAddedCb;
      private FileUnzipped m_fileUnzippedCb;
      private FileZipped m_fileZippedCb;
      private PercentDone m_percentDoneCb;
      private ProgressInfo m_progressInfoCb;
      private SkippedForUnzip m_skippedForUnzipCb;
      private TaskIdCompleted m_taskIdCompletedCb;
      private TextData m_textDataCb;
      private ToBeAdded m_toBeAddedCb;
      private ToBeUnzipped m_toBeUnzippedCb;
      private ToBeZipped m_toBeZippedCb;
      private UnzipBegin m_unzipBeginCb;
      private UnzipEnd m_unzipEndCb;
      private WriteZipBegin m_writeZipBeginCb;
      private WriteZipEnd m_writeZipEndCb;
      public Zip() {
        // A fresh native zip object is created here, and the wrapper owns it from construction.
        // The constant 1 is passed as bCallbackOwned.
        m_pObj = CkZipU_Create2W(1);
        // With the flag set, disposeUnmanaged or the finalizer will free the handle that was just
        // created.
        m_needDisposal = true;
      }
      /// <summary>
      /// Adopts a handle produced elsewhere on the native side rather than creating one. It takes
      /// ownership of that handle, so the caller must not free it separately, or the native object
      /// would be released twice.
      /// </summary>
      public Zip(IntPtr objH) {
        m_pObj = objH;
        m_needDisposal = true;
        // Receives the field assigned on the line above, so the assignment has to come first. It
        // runs inside the constructor, before any set...Cb method can be called on this wrapper.
        CkZipU_setupReturnedObjCb(m_pObj);
      }



      /// <summary>
      /// Frees the native object at most once. The flag and the handle are both cleared before the
      /// native dispose call, so a repeated call, or the finalizer running later, finds
      /// m_needDisposal false and returns without touching the native side.
      /// </summary>
      protected override void disposeUnmanaged()
      {
        if (m_needDisposal) {
          // Cleared before anything else, so even a reentrant call during disposal skips the
          // block.
          m_needDisposal = false;
          // The handle is copied and the field zeroed before the native call, so the field never
          // refers to an object that is being, or has been, freed.
          IntPtr tmp = m_pObj;
          m_pObj = IntPtr.Zero;
          CkZipU_DisposeW(tmp);
        }
      }

      /// <summary>
      /// Runs on the garbage collector's finalizer thread if the object becomes unreachable.
      /// Because disposeUnmanaged checks the flag, this is harmless after an explicit disposal.
      /// </summary>
      ~Zip () { disposeUnmanaged(); }

      /// <summary>
      /// Returns the raw handle without transferring ownership. The wrapper still frees it on
      /// disposal, so callers must not free it themselves and must not use it after this object is
      /// disposed, when the value becomes IntPtr.Zero.
      /// </summary>
      public IntPtr getImpl()
      {
        return m_pObj;
      }




    /// <summary>
    /// The int argument is the flag passed as 1 by the parameterless constructor. The returned
    /// handle is stored in m_pObj without a zero check.
    /// </summary>
    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_Create2W", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkZipU_Create2W(int bCallbackOwned);

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_setupReturnedObjCb", CharSet = CharSet.Unicode)]
    private static extern void CkZipU_setupReturnedObjCb(IntPtr pObj);

    /// <summary>
    /// Called only from disposeUnmanaged, with a copy of the handle taken after the field was
    /// zeroed.
    /// </summary>
    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_DisposeW", CharSet = CharSet.Unicode)]
    private static extern void CkZipU_DisposeW(IntPtr pObj);



    /// <summary>
    /// Boolean settings cross the boundary as int: the getter returns an int and the setter takes
    /// one, and the property wrapper converts both ways.
    /// </summary>
    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_getAbortCurrentW", CharSet = CharSet.Unicode)]
    private static extern int CkZipU_getAbortCurrentW(IntPtr pObj);

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_putAbortCurrentW", CharSet = CharSet.Unicode)]
    private static extern void CkZipU_putAbortCurrentW(IntPtr pObj, int newVal);


    /// <summary>
    /// Reads and writes a native flag on each access. Setting it to true is a request made through
    /// the native object; the wrapper itself does not stop any running work.
    /// </summary>
    public bool AbortCurrent {
        // Any nonzero value counts as true. For example, 1 or -1 from the native side both give
        // true, and only 0 gives false.
        get { if (CkZipU_getAbortCurrentW(m_pObj) == 0)
    { return false; } else
    { return true; } }
        // True is sent as 1 and false as 0, so this wrapper never passes any other value to the
        // native setter.
        set { CkZipU_putAbortCurrentW(m_pObj, value ? 1 : 0); }
    }

    /// <summary>
    /// The return type is IntPtr rather than string, so the marshaller does not take ownership of
    /// the returned native buffer or try to free it. The getter hands the pointer to ckFromUni to
    /// build the managed string.
    /// </summary>
    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_appendFromDirW", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkZipU_appendFromDirW(IntPtr pObj);

    /// <summary>
    /// LPWStr marshaling copies the managed string into a temporary null-terminated UTF-16 buffer
    /// that is valid only for the length of the call; a null string arrives as a null pointer.
    /// </summary>
    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_putAppendFromDirW", CharSet = CharSet.Unicode)]
    private static extern void CkZipU_putAppendFromDirW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);


    /// <summary>
    /// Like every string property in this class, reading converts the native string on each access,
    /// and writing replaces the native value. The wrapper keeps nothing cached.
    /// </summary>
    public string AppendFromDir {
        get { return ckFromUni(CkZipU_appendFromDirW(m_pObj)); }
        set { CkZipU_putAppendFromDirW(m_pObj, value); }
    }

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_autoRunW", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkZipU_autoRunW(IntPtr pObj);

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_putAutoRunW", CharSet = CharSet.Unicode)]
    private static extern void CkZipU_putAutoRunW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);




    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_autoRunParamsW", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkZipU_autoRunParamsW(IntPtr pObj);

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_putAutoRunParamsW", CharSet = CharSet.Unicode)]
    private static extern void CkZipU_putAutoRunParamsW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);



    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_getAutoTempW", CharSet = CharSet.Unicode)]
    private static extern int CkZipU_getAutoTempW(IntPtr pObj);

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_putAutoTempW", CharSet = CharSet.Unicode)]
    private static extern void CkZipU_putAutoTempW(IntPtr pObj, int newVal);




    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_getCaseSensitiveW", CharSet = CharSet.Unicode)]
    private static extern int CkZipU_getCaseSensitiveW(IntPtr pObj);

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_putCaseSensitiveW", CharSet = CharSet.Unicode)]
    private static extern void CkZipU_putCaseSensitiveW(IntPtr pObj, int newVal);


    /// <summary>
    /// Same int-to-bool conversion as AbortCurrent: the getter maps 0 to false and any other value
    /// to true, and the setter sends 1 or 0.
    /// </summary>
    public bool CaseSensitive {
        get { if (CkZipU_getCaseSensitiveW(m_pObj) == 0)
    { return false; } else
    { return true; } }
        set { CkZipU_putCaseSensitiveW(m_pObj, value ? 1 : 0); }
    }

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_getClearArchiveAttributeW", CharSet = CharSet.Unicode)]
    private static extern int CkZipU_getClearArchiveAttributeW(IntPtr pObj);

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_putClearArchiveAttributeW", CharSet = CharSet.Unicode)]
    private static extern void CkZipU_putClearArchiveAttributeW(IntPtr pObj, int newVal);


    /// <summary>
    /// Another native flag with the same 0/1 conversion. The wrapper does not check it; whatever
    /// uses it does so inside the native object.
    /// </summary>
    public bool ClearArchiveAttribute {
        get { if (CkZipU_getClearArchiveAttributeW(m_pObj) == 0)
    { return false; } else
    { return true; } }
        set { CkZipU_putClearArchiveAttributeW(m_pObj, value ? 1 : 0); }
    }

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_getClearReadOnlyAttrW", CharSet = CharSet.Unicode)]
    private static extern int CkZipU_getClearReadOnlyAttrW(IntPtr pObj);

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_putClearReadOnlyAttrW", CharSet = CharSet.Unicode)]
    private static extern void CkZipU_putClearReadOnlyAttrW(IntPtr pObj, int newVal);


    /// <summary>
    /// Native flag with the usual conversion: any nonzero getter result is true, and the setter
    /// writes 1 for true and 0 for false.
    /// </summary>
    public bool ClearReadOnlyAttr {
        get { if (CkZipU_getClearReadOnlyAttrW(m_pObj) == 0)
    { return false; } else
    { return true; } }
        set { CkZipU_putClearReadOnlyAttrW(m_pObj, value ? 1 : 0); }
    }

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_commentW", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkZipU_commentW(IntPtr pObj);

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_putCommentW", CharSet = CharSet.Unicode)]
    private static extern void CkZipU_putCommentW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);


    /// <summary>
    /// Text stored on the native object. The setter passes the managed string as UTF-16; any
    /// conversion for storage happens on the native side.
    /// </summary>
    public string Comment {
        get { return ckFromUni(CkZipU_commentW(m_pObj)); }
        set { CkZipU_putCommentW(m_pObj, value); }
    }

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_debugLogFilePathW", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkZipU_debugLogFilePathW(IntPtr pObj);

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_putDebugLogFilePathW", CharSet = CharSet.Unicode)]
    private static extern void CkZipU_putDebugLogFilePathW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);


    /// <summary>
    /// Path string handed to the native object unchanged. The wrapper neither checks that the path
    /// exists nor normalizes it.
    /// </summary>
    public string DebugLogFilePath {
        get { return ckFromUni(CkZipU_debugLogFilePathW(m_pObj)); }
        set { CkZipU_putDebugLogFilePathW(m_pObj, value); }
    }

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_decryptPasswordW", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkZipU_decryptPasswordW(IntPtr pObj);

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_putDecryptPasswordW", CharSet = CharSet.Unicode)]
    private static extern void CkZipU_putDecryptPasswordW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);


    /// <summary>
    /// The getter reads the value back from the native object through ckFromUni, and the setter
    /// passes it as a temporary UTF-16 buffer. No managed field keeps the string.
    /// </summary>
    public string DecryptPassword {
        get { return ckFromUni(CkZipU_decryptPasswordW(m_pObj)); }
        set { CkZipU_putDecryptPasswordW(m_pObj, value); }
    }

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_getDiscardPathsW", CharSet = CharSet.Unicode)]
    private static extern int CkZipU_getDiscardPathsW(IntPtr pObj);

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_putDiscardPathsW", CharSet = CharSet.Unicode)]
    private static extern void CkZipU_putDiscardPathsW(IntPtr pObj, int newVal);


    /// <summary>
    /// Native flag with the standard 0/1 conversion in both directions.
    /// </summary>
    public bool DiscardPaths {
        get { if (CkZipU_getDiscardPathsW(m_pObj) == 0)
    { return false; } else
    { return true; } }
        set { CkZipU_putDiscardPathsW(m_pObj, value ? 1 : 0); }
    }

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_getEncryptionW", CharSet = CharSet.Unicode)]
    private static extern int CkZipU_getEncryptionW(IntPtr pObj);

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_putEncryptionW", CharSet = CharSet.Unicode)]
    private static extern void CkZipU_putEncryptionW(IntPtr pObj, int newVal);


    /// <summary>
    /// Plain int passed through unchanged in both directions, so any range checking is left to the
    /// native side.
    /// </summary>
    public int Encryption {
        get { return CkZipU_getEncryptionW(m_pObj); }
        set { CkZipU_putEncryptionW(m_pObj, value); }
    }

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_getEncryptKeyLengthW", CharSet = CharSet.Unicode)]
    private static extern int CkZipU_getEncryptKeyLengthW(IntPtr pObj);

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_putEncryptKeyLengthW", CharSet = CharSet.Unicode)]
    private static extern void CkZipU_putEncryptKeyLengthW(IntPtr pObj, int newVal);


    /// <summary>
    /// Int passed through unchanged. A value written here is read back only from the native object,
    /// never from a managed field.
    /// </summary>
    public int EncryptKeyLength {
        get { return CkZipU_getEncryptKeyLengthW(m_pObj); }
        set { CkZipU_putEncryptKeyLengthW(m_pObj, value); }
    }

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_encryptPasswordW", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkZipU_encryptPasswordW(IntPtr pObj);

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_putEncryptPasswordW", CharSet = CharSet.Unicode)]
    private static extern void CkZipU_putEncryptPasswordW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);


    /// <summary>
    /// Same marshaling as DecryptPassword: a UTF-16 copy made for the call, with the getter reading
    /// it back from the native object.
    /// </summary>
    public string EncryptPassword {
        get { return ckFromUni(CkZipU_encryptPasswordW(m_pObj)); }
        set { CkZipU_putEncryptPasswordW(m_pObj, value); }
    }

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_exeDefaultDirW", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkZipU_exeDefaultDirW(IntPtr pObj);

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_putExeDefaultDirW", CharSet = CharSet.Unicode)]
    private static extern void CkZipU_putExeDefaultDirW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);




    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_getExeFinishNotifierW", CharSet = CharSet.Unicode)]
    private static extern int CkZipU_getExeFinishNotifierW(IntPtr pObj);

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_putExeFinishNotifierW", CharSet = CharSet.Unicode)]
    private static extern void CkZipU_putExeFinishNotifierW(IntPtr pObj, int newVal);



    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_exeIconFileW", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkZipU_exeIconFileW(IntPtr pObj);

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_putExeIconFileW", CharSet = CharSet.Unicode)]
    private static extern void CkZipU_putExeIconFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);




    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_getExeNoInterfaceW", CharSet = CharSet.Unicode)]
    private static extern int CkZipU_getExeNoInterfaceW(IntPtr pObj);

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_putExeNoInterfaceW", CharSet = CharSet.Unicode)]
    private static extern void CkZipU_putExeNoInterfaceW(IntPtr pObj, int newVal);



    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_getExeSilentProgressW", CharSet = CharSet.Unicode)]
    private static extern int CkZipU_getExeSilentProgressW(IntPtr pObj);

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_putExeSilentProgressW", CharSet = CharSet.Unicode)]
    private static extern void CkZipU_putExeSilentProgressW(IntPtr pObj, int newVal);



    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_exeTitleW", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkZipU_exeTitleW(IntPtr pObj);

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_putExeTitleW", CharSet = CharSet.Unicode)]
    private static extern void CkZipU_putExeTitleW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);


    /// <summary>
    /// String setting for executable output, passed straight through. It has its own extern pair,
    /// like each string property here.
    /// </summary>
    public string ExeTitle {
        get { return ckFromUni(CkZipU_exeTitleW(m_pObj)); }
        set { CkZipU_putExeTitleW(m_pObj, value); }
    }

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_exeUnzipCaptionW", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkZipU_exeUnzipCaptionW(IntPtr pObj);

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_putExeUnzipCaptionW", CharSet = CharSet.Unicode)]
    private static extern void CkZipU_putExeUnzipCaptionW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);


    /// <summary>
    /// Pass-through string property: the getter uses ckFromUni and the setter uses LPWStr
    /// marshaling.
    /// </summary>
    public string ExeUnzipCaption {
        get { return ckFromUni(CkZipU_exeUnzipCaptionW(m_pObj)); }
        set { CkZipU_putExeUnzipCaptionW(m_pObj, value); }
    }

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_exeUnzipDirW", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkZipU_exeUnzipDirW(IntPtr pObj);

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_putExeUnzipDirW", CharSet = CharSet.Unicode)]
    private static extern void CkZipU_putExeUnzipDirW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);




    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_getExeWaitForSetupW", CharSet = CharSet.Unicode)]
    private static extern int CkZipU_getExeWaitForSetupW(IntPtr pObj);

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_putExeWaitForSetupW", CharSet = CharSet.Unicode)]
    private static extern void CkZipU_putExeWaitForSetupW(IntPtr pObj, int newVal);



    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_exeXmlConfigW", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkZipU_exeXmlConfigW(IntPtr pObj);

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_putExeXmlConfigW", CharSet = CharSet.Unicode)]
    private static extern void CkZipU_putExeXmlConfigW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);




    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_getFileCountW", CharSet = CharSet.Unicode)]
    private static extern int CkZipU_getFileCountW(IntPtr pObj);


    /// <summary>
    /// Read-only: only a getter entry point is bound, and the int is returned unchanged.
    /// </summary>
    public int FileCount {
        get { return CkZipU_getFileCountW(m_pObj); }
    }

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_fileNameW", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkZipU_fileNameW(IntPtr pObj);

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_putFileNameW", CharSet = CharSet.Unicode)]
    private static extern void CkZipU_putFileNameW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);


    /// <summary>
    /// Read/write string on the native object. Writing it only changes the stored name; the wrapper
    /// does not open or create any file here.
    /// </summary>
    public string FileName {
        get { return ckFromUni(CkZipU_fileNameW(m_pObj)); }
        set { CkZipU_putFileNameW(m_pObj, value); }
    }

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_getHasZipFormatErrorsW", CharSet = CharSet.Unicode)]
    private static extern int CkZipU_getHasZipFormatErrorsW(IntPtr pObj);


    /// <summary>
    /// Read-only flag with the usual 0 to false, nonzero to true conversion, read fresh from the
    /// native object each time.
    /// </summary>
    public bool HasZipFormatErrors {
        get { if (CkZipU_getHasZipFormatErrorsW(m_pObj) == 0)
    { return false; } else
    { return true; } }
    }

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_getHeartbeatMsW", CharSet = CharSet.Unicode)]
    private static extern int CkZipU_getHeartbeatMsW(IntPtr pObj);

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_putHeartbeatMsW", CharSet = CharSet.Unicode)]
    private static extern void CkZipU_putHeartbeatMsW(IntPtr pObj, int newVal);


    /// <summary>
    /// Int passed through unchanged. No unit conversion or range check happens in the wrapper.
    /// </summary>
    public int HeartbeatMs {
        get { return CkZipU_getHeartbeatMsW(m_pObj); }
        set { CkZipU_putHeartbeatMsW(m_pObj, value); }
    }

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_getIgnoreAccessDeniedW", CharSet = CharSet.Unicode)]
    private static extern int CkZipU_getIgnoreAccessDeniedW(IntPtr pObj);

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_putIgnoreAccessDeniedW", CharSet = CharSet.Unicode)]
    private static extern void CkZipU_putIgnoreAccessDeniedW(IntPtr pObj, int newVal);


    /// <summary>
    /// Native flag with the standard conversion; the setter writes 1 or 0.
    /// </summary>
    public bool IgnoreAccessDenied {
        get { if (CkZipU_getIgnoreAccessDeniedW(m_pObj) == 0)
    { return false; } else
    { return true; } }
        set { CkZipU_putIgnoreAccessDeniedW(m_pObj, value ? 1 : 0); }
    }

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_lastErrorHtmlW", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkZipU_lastErrorHtmlW(IntPtr pObj);


    /// <summary>
    /// Read-only string built from a native pointer on every access, so two reads made around
    /// another call can differ.
    /// </summary>
    public string LastErrorHtml {
        get { return ckFromUni(CkZipU_lastErrorHtmlW(m_pObj)); }
    }

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_lastErrorTextW", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkZipU_lastErrorTextW(IntPtr pObj);


    /// <summary>
    /// Same read-only pattern as LastErrorHtml; the text comes from the native object's current
    /// state at the moment of the read.
    /// </summary>
    public string LastErrorText {
        get { return ckFromUni(CkZipU_lastErrorTextW(m_pObj)); }
    }

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_lastErrorXmlW", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkZipU_lastErrorXmlW(IntPtr pObj);


    /// <summary>
    /// Read-only; each access converts the native string anew through ckFromUni.
    /// </summary>
    public string LastErrorXml {
        get { return ckFromUni(CkZipU_lastErrorXmlW(m_pObj)); }
    }

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_getLastMethodSuccessW", CharSet = CharSet.Unicode)]
    private static extern int CkZipU_getLastMethodSuccessW(IntPtr pObj);

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_putLastMethodSuccessW", CharSet = CharSet.Unicode)]
    private static extern void CkZipU_putLastMethodSuccessW(IntPtr pObj, int newVal);


    /// <summary>
    /// Unlike the other status properties it also has a setter, so a caller can overwrite the
    /// native flag, for example by setting false before a call and reading it afterward.
    /// </summary>
    public bool LastMethodSuccess {
        get { if (CkZipU_getLastMethodSuccessW(m_pObj) == 0)
    { return false; } else
    { return true; } }
        set { CkZipU_putLastMethodSuccessW(m_pObj, value ? 1 : 0); }
    }

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_getNumEntriesW", CharSet = CharSet.Unicode)]
    private static extern int CkZipU_getNumEntriesW(IntPtr pObj);


    /// <summary>
    /// Read-only count returned as the native int, with no conversion.
    /// </summary>
    public int NumEntries {
        get { return CkZipU_getNumEntriesW(m_pObj); }
    }

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_getOemCodePageW", CharSet = CharSet.Unicode)]
    private static extern int CkZipU_getOemCodePageW(IntPtr pObj);

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_putOemCodePageW", CharSet = CharSet.Unicode)]
    private static extern void CkZipU_putOemCodePageW(IntPtr pObj, int newVal);


    /// <summary>
    /// Int passed through unchanged in both directions.
    /// </summary>
    public int OemCodePage {
        get { return CkZipU_getOemCodePageW(m_pObj); }
        set { CkZipU_putOemCodePageW(m_pObj, value); }
    }

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_getOverwriteExistingW", CharSet = CharSet.Unicode)]
    private static extern int CkZipU_getOverwriteExistingW(IntPtr pObj);

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_putOverwriteExistingW", CharSet = CharSet.Unicode)]
    private static extern void CkZipU_putOverwriteExistingW(IntPtr pObj, int newVal);


    /// <summary>
    /// Native flag, converted 0 to false and nonzero to true on read, and true to 1 and false to 0
    /// on write.
    /// </summary>
    public bool OverwriteExisting {
        get { if (CkZipU_getOverwriteExistingW(m_pObj) == 0)
    { return false; } else
    { return true; } }
        set { CkZipU_putOverwriteExistingW(m_pObj, value ? 1 : 0); }
    }

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_getPasswordProtectW", CharSet = CharSet.Unicode)]
    private static extern int CkZipU_getPasswordProtectW(IntPtr pObj);

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_putPasswordProtectW", CharSet = CharSet.Unicode)]
    private static extern void CkZipU_putPasswordProtectW(IntPtr pObj, int newVal);


    /// <summary>
    /// Native flag with the standard conversion. It is separate from Encryption, which is an int
    /// setting with its own entry points.
    /// </summary>
    public bool PasswordProtect {
        get { if (CkZipU_getPasswordProtectW(m_pObj) == 0)
    { return false; } else
    { return true; } }
        set { CkZipU_putPasswordProtectW(m_pObj, value ? 1 : 0); }
    }

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_pathPrefixW", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkZipU_pathPrefixW(IntPtr pObj);

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_putPathPrefixW", CharSet = CharSet.Unicode)]
    private static extern void CkZipU_putPathPrefixW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);


    /// <summary>
    /// String passed through on write and converted with ckFromUni on read.
    /// </summary>
    public string PathPrefix {
        get { return ckFromUni(CkZipU_pathPrefixW(m_pObj)); }
        set { CkZipU_putPathPrefixW(m_pObj, value); }
    }

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_getPercentDoneScaleW", CharSet = CharSet.Unicode)]
    private static extern int CkZipU_getPercentDoneScaleW(IntPtr pObj);

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_putPercentDoneScaleW", CharSet = CharSet.Unicode)]
    private static extern void CkZipU_putPercentDoneScaleW(IntPtr pObj, int newVal);


    /// <summary>
    /// Int passed through unchanged; the wrapper does not scale any value itself.
    /// </summary>
    public int PercentDoneScale {
        get { return CkZipU_getPercentDoneScaleW(m_pObj); }
        set { CkZipU_putPercentDoneScaleW(m_pObj, value); }
    }

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_pwdProtCharsetW", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkZipU_pwdProtCharsetW(IntPtr pObj);

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_putPwdProtCharsetW", CharSet = CharSet.Unicode)]
    private static extern void CkZipU_putPwdProtCharsetW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);


    /// <summary>
    /// Charset name passed as a UTF-16 string; the wrapper does not check that the name is known.
    /// </summary>
    public string PwdProtCharset {
        get { return ckFromUni(CkZipU_pwdProtCharsetW(m_pObj)); }
        set { CkZipU_putPwdProtCharsetW(m_pObj, value); }
    }

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_tempDirW", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkZipU_tempDirW(IntPtr pObj);

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_putTempDirW", CharSet = CharSet.Unicode)]
    private static extern void CkZipU_putTempDirW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);


    /// <summary>
    /// Directory path string passed straight through to the native object.
    /// </summary>
    public string TempDir {
        get { return ckFromUni(CkZipU_tempDirW(m_pObj)); }
        set { CkZipU_putTempDirW(m_pObj, value); }
    }

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_getTextFlagW", CharSet = CharSet.Unicode)]
    private static extern int CkZipU_getTextFlagW(IntPtr pObj);

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_putTextFlagW", CharSet = CharSet.Unicode)]
    private static extern void CkZipU_putTextFlagW(IntPtr pObj, int newVal);


    /// <summary>
    /// Native flag with the standard 0/1 conversion.
    /// </summary>
    public bool TextFlag {
        get { if (CkZipU_getTextFlagW(m_pObj) == 0)
    { return false; } else
    { return true; } }
        set { CkZipU_putTextFlagW(m_pObj, value ? 1 : 0); }
    }

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_getVerboseLoggingW", CharSet = CharSet.Unicode)]
    private static extern int CkZipU_getVerboseLoggingW(IntPtr pObj);

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_putVerboseLoggingW", CharSet = CharSet.Unicode)]
    private static extern void CkZipU_putVerboseLoggingW(IntPtr pObj, int newVal);


    /// <summary>
    /// Native flag with the standard 0/1 conversion, read and written on the native object each
    /// time.
    /// </summary>
    public bool VerboseLogging {
        get { if (CkZipU_getVerboseLoggingW(m_pObj) == 0)
    { return false; } else
    { return true; } }
        set { CkZipU_putVerboseLoggingW(m_pObj, value ? 1 : 0); }
    }

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_versionW", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkZipU_versionW(IntPtr pObj);


    /// <summary>
    /// Read-only string converted from the native pointer on each access.
    /// </summary>
    public string Version {
        get { return ckFromUni(CkZipU_versionW(m_pObj)); }
    }

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_getZipxW", CharSet = CharSet.Unicode)]
    private static extern int CkZipU_getZipxW(IntPtr pObj);

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_putZipxW", CharSet = CharSet.Unicode)]
    private static extern void CkZipU_putZipxW(IntPtr pObj, int newVal);


    /// <summary>
    /// Native flag with the standard conversion. It works alongside ZipxDefaultAlg, which is a
    /// separate string setting.
    /// </summary>
    public bool Zipx {
        get { if (CkZipU_getZipxW(m_pObj) == 0)
    { return false; } else
    { return true; } }
        set { CkZipU_putZipxW(m_pObj, value ? 1 : 0); }
    }

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_zipxDefaultAlgW", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkZipU_zipxDefaultAlgW(IntPtr pObj);

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_putZipxDefaultAlgW", CharSet = CharSet.Unicode)]
    private static extern void CkZipU_putZipxDefaultAlgW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);


    /// <summary>
    /// String setting passed through unchanged in both directions.
    /// </summary>
    public string ZipxDefaultAlg {
        get { return ckFromUni(CkZipU_zipxDefaultAlgW(m_pObj)); }
        set { CkZipU_putZipxDefaultAlgW(m_pObj, value); }
    }


    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_AddEmbeddedW", CharSet = CharSet.Unicode)]
    private static extern int CkZipU_AddEmbeddedW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string exeFilename, [MarshalAs(UnmanagedType.LPWStr)] string resourceName, [MarshalAs(UnmanagedType.LPWStr)] string zipFilename);





    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_AddNoCompressExtensionW", CharSet = CharSet.Unicode)]
    private static extern void CkZipU_AddNoCompressExtensionW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string fileExtension);


    /// <summary>
    /// Void call: no success value comes back to the caller. IsNoCompressExtension and
    /// RemoveNoCompressExtension query and undo what this records on the native object.
    /// </summary>
    public void AddNoCompressExtension(string fileExtension) {
        CkZipU_AddNoCompressExtensionW(m_pObj, fileExtension);
    }

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_AppendBase64W", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkZipU_AppendBase64W(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string fileName, [MarshalAs(UnmanagedType.LPWStr)] string encodedCompressedData);

    /// <summary>
    /// Returns null when the native call yields a zero handle. Otherwise it wraps the handle in a
    /// new ZipEntry, so callers must check for null before using the result.
    /// </summary>
    public ZipEntry AppendBase64(string fileName, string encodedCompressedData) {
        IntPtr retObj = CkZipU_AppendBase64W(m_pObj, fileName, encodedCompressedData);
        if (retObj == IntPtr.Zero)
          { return null; }
        return new ZipEntry(retObj);
    }

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_AppendBdW", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkZipU_AppendBdW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string pathInZip, IntPtr byteData);

    /// <summary>
    /// A null BinData is sent as IntPtr.Zero rather than throwing in managed code. Only the
    /// BinData's handle crosses the boundary, and the BinData wrapper keeps its own ownership.
    /// </summary>
    public ZipEntry AppendBd(string pathInZip, BinData byteData) {
        IntPtr byteData_lcl = IntPtr.Zero;
        if (byteData != null) { byteData_lcl = byteData.getImpl(); }

        IntPtr retObj = CkZipU_AppendBdW(m_pObj, pathInZip, byteData_lcl);
        if (retObj == IntPtr.Zero)
          { return null; }
        return new ZipEntry(retObj);
    }

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_AppendCompressedW", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkZipU_AppendCompressedW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string filename, IntPtr inData);

    /// <summary>
    /// Copies the managed bytes into a temporary native container, calls the native append, then
    /// frees both temporaries before wrapping the result. A zero result handle becomes null, as in
    /// the other Append methods.
    /// </summary>
    public ZipEntry AppendCompressed(string filename, byte[] inData) {
        // Creates the native byte container that ckFromBytes fills and the native call reads.
        IntPtr inData_lcl = newCkByteData();
        // Returns a pointer that is freed below with Marshal.FreeHGlobal when it is not zero, so
        // it is an unmanaged HGlobal buffer owned by this method.
        IntPtr inData_lcl_ptr = ckFromBytes(inData, inData_lcl);

        IntPtr retObj = CkZipU_AppendCompressedW(m_pObj, filename, inData_lcl);
        // Freed only after the native call has returned, because the native side reads the data
        // during the call. Freeing it earlier would leave the container pointing at released
        // memory.
        if (inData_lcl_ptr != IntPtr.Zero) Marshal.FreeHGlobal(inData_lcl_ptr);
        // The container is released last, after the buffer it referred to. Only the returned entry
        // handle outlives this method.
        disposeCkByteData(inData_lcl);
        if (retObj == IntPtr.Zero)
          { return null; }
        return new ZipEntry(retObj);
    }

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_AppendDataW", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkZipU_AppendDataW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string fileName, IntPtr inData);

    /// <summary>
    /// Same marshaling sequence as AppendCompressed: the bytes are copied into a native container,
    /// the call is made, the HGlobal buffer and the container are freed, and a zero handle becomes
    /// null.
    /// </summary>
    public ZipEntry AppendData(string fileName, byte[] inData) {
        IntPtr inData_lcl = newCkByteData();
        IntPtr inData_lcl_ptr = ckFromBytes(inData, inData_lcl);

        IntPtr retObj = CkZipU_AppendDataW(m_pObj, fileName, inData_lcl);
        if (inData_lcl_ptr != IntPtr.Zero) Marshal.FreeHGlobal(inData_lcl_ptr);
        disposeCkByteData(inData_lcl);
        if (retObj == IntPtr.Zero)
          { return null; }
        return new ZipEntry(retObj);
    }

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_AppendDataEncodedW", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkZipU_AppendDataEncodedW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string filename, [MarshalAs(UnmanagedType.LPWStr)] string encoding, [MarshalAs(UnmanagedType.LPWStr)] string data);

    /// <summary>
    /// All three arguments are passed as UTF-16 strings. Interpreting the encoding name and
    /// decoding the data both happen on the native side.
    /// </summary>
    public ZipEntry AppendDataEncoded(string filename, string encoding, string data) {
        IntPtr retObj = CkZipU_AppendDataEncodedW(m_pObj, filename, encoding, data);
        if (retObj == IntPtr.Zero)
          { return null; }
        return new ZipEntry(retObj);
    }

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_AppendFilesW", CharSet = CharSet.Unicode)]
    private static extern int CkZipU_AppendFilesW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string filePattern, int recurse);

    /// <summary>
    /// Synchronous form; the native int result collapses to true for nonzero and false for zero.
    /// </summary>
    public bool AppendFiles(string filePattern, bool recurse) {
        int bLcl_recurse = recurse ? 1 : 0;

        int retBool = CkZipU_AppendFilesW(m_pObj, filePattern, bLcl_recurse);
        // Only zero maps to false. For example, a native result of 1 or 2 both give true.
        return (retBool == 0) ? false : true;
    }

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_AppendFilesAsyncW", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkZipU_AppendFilesAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string filePattern, int recurse);

    /// <summary>
    /// The Task here is the wrapper type with a handle constructor and getImpl, not
    /// System.Threading.Tasks.Task, since that namespace is not imported. A zero handle from the
    /// native side gives null instead of a Task.
    /// </summary>
    public Task AppendFilesAsync(string filePattern, bool recurse) {
        int bLcl_recurse = recurse ? 1 : 0;

        IntPtr retObj = CkZipU_AppendFilesAsyncW(m_pObj, filePattern, bLcl_recurse);
        if (retObj == IntPtr.Zero)
          { return null; }
        return new Task(retObj);
    }

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_AppendFilesExW", CharSet = CharSet.Unicode)]
    private static extern int CkZipU_AppendFilesExW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string filePattern, int recurse, int saveExtraPath, int archiveOnly, int includeHidden, int includeSystem);

    /// <summary>
    /// Each of the five flags becomes 1 or 0 and is passed in the declared order. For example,
    /// (true, false, true, false, false) sends 1, 0, 1, 0, 0 after the pattern.
    /// </summary>
    public bool AppendFilesEx(string filePattern, bool recurse, bool saveExtraPath, bool archiveOnly, bool includeHidden, bool includeSystem) {
        int bLcl_recurse = recurse ? 1 : 0;
        int bLcl_saveExtraPath = saveExtraPath ? 1 : 0;
        int bLcl_archiveOnly = archiveOnly ? 1 : 0;
        int bLcl_includeHidden = includeHidden ? 1 : 0;
        int bLcl_includeSystem = includeSystem ? 1 : 0;

        // The int arguments are positional, so their order must match the extern declaration
        // exactly; swapping two of them would silently change which option is set.
        int retBool = CkZipU_AppendFilesExW(m_pObj, filePattern, bLcl_recurse, bLcl_saveExtraPath, bLcl_archiveOnly, bLcl_includeHidden, bLcl_includeSystem);
        return (retBool == 0) ? false : true;
    }

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_AppendFilesExAsyncW", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkZipU_AppendFilesExAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string filePattern, int recurse, int saveExtraPath, int archiveOnly, int includeHidden, int includeSystem);

    /// <summary>
    /// Builds the same five 0/1 flags as AppendFilesEx but returns a Task wrapper, or null when the
    /// native call gives a zero handle.
    /// </summary>
    public Task AppendFilesExAsync(string filePattern, bool recurse, bool saveExtraPath, bool archiveOnly, bool includeHidden, bool includeSystem) {
        int bLcl_recurse = recurse ? 1 : 0;
        int bLcl_saveExtraPath = saveExtraPath ? 1 : 0;
        int bLcl_archiveOnly = archiveOnly ? 1 : 0;
        int bLcl_includeHidden = includeHidden ? 1 : 0;
        int bLcl_includeSystem = includeSystem ? 1 : 0;

        IntPtr retObj = CkZipU_AppendFilesExAsyncW(m_pObj, filePattern, bLcl_recurse, bLcl_saveExtraPath, bLcl_archiveOnly, bLcl_includeHidden, bLcl_includeSystem);
        if (retObj == IntPtr.Zero)
          { return null; }
        return new Task(retObj);
    }

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_AppendHexW", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkZipU_AppendHexW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string fileName, [MarshalAs(UnmanagedType.LPWStr)] string encodedCompressedData);

    /// <summary>
    /// Same shape as AppendBase64: two strings in, and a ZipEntry back, or null for a zero handle.
    /// </summary>
    public ZipEntry AppendHex(string fileName, string encodedCompressedData) {
        IntPtr retObj = CkZipU_AppendHexW(m_pObj, fileName, encodedCompressedData);
        if (retObj == IntPtr.Zero)
          { return null; }
        return new ZipEntry(retObj);
    }

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_AppendMultipleW", CharSet = CharSet.Unicode)]
    private static extern int CkZipU_AppendMultipleW(IntPtr pObj, IntPtr fileSpecs, int recurse);

    /// <summary>
    /// A null StringArray is passed as IntPtr.Zero; otherwise only its handle is passed, and the
    /// array stays owned by its wrapper.
    /// </summary>
    public bool AppendMultiple(StringArray fileSpecs, bool recurse) {
        IntPtr fileSpecs_lcl = IntPtr.Zero;
        if (fileSpecs != null) { fileSpecs_lcl = fileSpecs.getImpl(); }
        int bLcl_recurse = recurse ? 1 : 0;

        int retBool = CkZipU_AppendMultipleW(m_pObj, fileSpecs_lcl, bLcl_recurse);
        return (retBool == 0) ? false : true;
    }

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_AppendMultipleAsyncW", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkZipU_AppendMultipleAsyncW(IntPtr pObj, IntPtr fileSpecs, int recurse);

    /// <summary>
    /// Same unwrapping as AppendMultiple, returning a Task wrapper or null.
    /// </summary>
    public Task AppendMultipleAsync(StringArray fileSpecs, bool recurse) {
        IntPtr fileSpecs_lcl = IntPtr.Zero;
        if (fileSpecs != null) { fileSpecs_lcl = fileSpecs.getImpl(); }
        int bLcl_recurse = recurse ? 1 : 0;

        IntPtr retObj = CkZipU_AppendMultipleAsyncW(m_pObj, fileSpecs_lcl, bLcl_recurse);
        if (retObj == IntPtr.Zero)
          { return null; }
        return new Task(retObj);
    }

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_AppendNewW", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkZipU_AppendNewW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string fileName);

    /// <summary>
    /// Wraps any nonzero handle in a new ZipEntry. A zero handle gives null.
    /// </summary>
    public ZipEntry AppendNew(string fileName) {
        IntPtr retObj = CkZipU_AppendNewW(m_pObj, fileName);
        if (retObj == IntPtr.Zero)
          { return null; }
        return new ZipEntry(retObj);
    }

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_AppendNewDirW", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkZipU_AppendNewDirW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string dirName);

    /// <summary>
    /// Same null-or-ZipEntry pattern as AppendNew, with the directory name passed as UTF-16.
    /// </summary>
    public ZipEntry AppendNewDir(string dirName) {
        IntPtr retObj = CkZipU_AppendNewDirW(m_pObj, dirName);
        if (retObj == IntPtr.Zero)
          { return null; }
        return new ZipEntry(retObj);
    }

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_AppendOneFileOrDirW", CharSet = CharSet.Unicode)]
    private static extern int CkZipU_AppendOneFileOrDirW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string fileOrDirPath, int saveExtraPath);

    /// <summary>
    /// The flag is sent as 1 or 0, and the native int result becomes a bool.
    /// </summary>
    public bool AppendOneFileOrDir(string fileOrDirPath, bool saveExtraPath) {
        int bLcl_saveExtraPath = saveExtraPath ? 1 : 0;

        int retBool = CkZipU_AppendOneFileOrDirW(m_pObj, fileOrDirPath, bLcl_saveExtraPath);
        return (retBool == 0) ? false : true;
    }

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_AppendOneFileOrDirAsyncW", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkZipU_AppendOneFileOrDirAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string fileOrDirPath, int saveExtraPath);

    /// <summary>
    /// Async form of AppendOneFileOrDir; it returns null instead of a Task when the native side
    /// gives a zero handle.
    /// </summary>
    public Task AppendOneFileOrDirAsync(string fileOrDirPath, bool saveExtraPath) {
        int bLcl_saveExtraPath = saveExtraPath ? 1 : 0;

        IntPtr retObj = CkZipU_AppendOneFileOrDirAsyncW(m_pObj, fileOrDirPath, bLcl_saveExtraPath);
        if (retObj == IntPtr.Zero)
          { return null; }
        return new Task(retObj);
    }

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_AppendStringW", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkZipU_AppendStringW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string internalZipFilepath, [MarshalAs(UnmanagedType.LPWStr)] string textData);

    /// <summary>
    /// Both strings are marshaled as UTF-16. The result is a new ZipEntry, or null for a zero
    /// handle.
    /// </summary>
    public ZipEntry AppendString(string internalZipFilepath, string textData) {
        IntPtr retObj = CkZipU_AppendStringW(m_pObj, internalZipFilepath, textData);
        if (retObj == IntPtr.Zero)
          { return null; }
        return new ZipEntry(retObj);
    }

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_AppendString2W", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkZipU_AppendString2W(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string internalZipFilepath, [MarshalAs(UnmanagedType.LPWStr)] string textData, [MarshalAs(UnmanagedType.LPWStr)] string charset);

    /// <summary>
    /// Same as AppendString plus a charset name, which the native side interprets.
    /// </summary>
    public ZipEntry AppendString2(string internalZipFilepath, string textData, string charset) {
        IntPtr retObj = CkZipU_AppendString2W(m_pObj, internalZipFilepath, textData, charset);
        if (retObj == IntPtr.Zero)
          { return null; }
        return new ZipEntry(retObj);
    }

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_AppendZipW", CharSet = CharSet.Unicode)]
    private static extern int CkZipU_AppendZipW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string zipFileName);

    /// <summary>
    /// Returns true only when the native int result is nonzero.
    /// </summary>
    public bool AppendZip(string zipFileName) {
        int retBool = CkZipU_AppendZipW(m_pObj, zipFileName);
        return (retBool == 0) ? false : true;
    }

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_CloseZipW", CharSet = CharSet.Unicode)]
    private static extern void CkZipU_CloseZipW(IntPtr pObj);

    /// <summary>
    /// Void call: the caller gets no result from the close itself.
    /// </summary>
    public void CloseZip() {
        CkZipU_CloseZipW(m_pObj);
    }

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_DeleteEntryW", CharSet = CharSet.Unicode)]
    private static extern int CkZipU_DeleteEntryW(IntPtr pObj, IntPtr entry);

    /// <summary>
    /// Passes the entry's handle, or IntPtr.Zero for null. The ZipEntry wrapper itself is neither
    /// disposed nor changed here.
    /// </summary>
    public bool DeleteEntry(ZipEntry entry) {
        IntPtr entry_lcl = IntPtr.Zero;
        if (entry != null) { entry_lcl = entry.getImpl(); }

        int retBool = CkZipU_DeleteEntryW(m_pObj, entry_lcl);
        return (retBool == 0) ? false : true;
    }

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_ExcludeDirW", CharSet = CharSet.Unicode)]
    private static extern void CkZipU_ExcludeDirW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string dirName);

    /// <summary>
    /// Void call that records a directory name on the native object. GetExclusions and
    /// SetExclusions are separate calls with their own entry points.
    /// </summary>
    public void ExcludeDir(string dirName) {
        CkZipU_ExcludeDirW(m_pObj, dirName);
    }

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_ExtractW", CharSet = CharSet.Unicode)]
    private static extern int CkZipU_ExtractW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string dirPath);

    /// <summary>
    /// Synchronous extraction whose native int result becomes a bool.
    /// </summary>
    public bool Extract(string dirPath) {
        int retBool = CkZipU_ExtractW(m_pObj, dirPath);
        return (retBool == 0) ? false : true;
    }

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_ExtractAsyncW", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkZipU_ExtractAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string dirPath);

    /// <summary>
    /// Returns a Task wrapper around the native handle, or null when that handle is zero.
    /// </summary>
    public Task ExtractAsync(string dirPath) {
        IntPtr retObj = CkZipU_ExtractAsyncW(m_pObj, dirPath);
        if (retObj == IntPtr.Zero)
          { return null; }
        return new Task(retObj);
    }

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_ExtractExeW", CharSet = CharSet.Unicode)]
    private static extern int CkZipU_ExtractExeW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string exePath, [MarshalAs(UnmanagedType.LPWStr)] string dirPath);

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_ExtractExeAsyncW", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkZipU_ExtractExeAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string exePath, [MarshalAs(UnmanagedType.LPWStr)] string dirPath);

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_ExtractIntoW", CharSet = CharSet.Unicode)]
    private static extern int CkZipU_ExtractIntoW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string dirPath);

    /// <summary>
    /// Same conversion as Extract: only a zero native result gives false.
    /// </summary>
    public bool ExtractInto(string dirPath) {
        int retBool = CkZipU_ExtractIntoW(m_pObj, dirPath);
        return (retBool == 0) ? false : true;
    }

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_ExtractMatchingW", CharSet = CharSet.Unicode)]
    private static extern int CkZipU_ExtractMatchingW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string dirPath, [MarshalAs(UnmanagedType.LPWStr)] string pattern);

    /// <summary>
    /// Both the directory and the pattern are passed as UTF-16; matching happens on the native
    /// side.
    /// </summary>
    public bool ExtractMatching(string dirPath, string pattern) {
        int retBool = CkZipU_ExtractMatchingW(m_pObj, dirPath, pattern);
        return (retBool == 0) ? false : true;
    }

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_ExtractNewerW", CharSet = CharSet.Unicode)]
    private static extern int CkZipU_ExtractNewerW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string dirPath);

    /// <summary>
    /// Bool result converted from the native int in the same way as Extract.
    /// </summary>
    public bool ExtractNewer(string dirPath) {
        int retBool = CkZipU_ExtractNewerW(m_pObj, dirPath);
        return (retBool == 0) ? false : true;
    }

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_ExtractOneW", CharSet = CharSet.Unicode)]
    private static extern int CkZipU_ExtractOneW(IntPtr pObj, IntPtr entry, [MarshalAs(UnmanagedType.LPWStr)] string dirPath);

    /// <summary>
    /// A null entry is sent as IntPtr.Zero. The directory string is marshaled after the entry
    /// handle, in declaration order.
    /// </summary>
    public bool ExtractOne(ZipEntry entry, string dirPath) {
        IntPtr entry_lcl = IntPtr.Zero;
        if (entry != null) { entry_lcl = entry.getImpl(); }

        int retBool = CkZipU_ExtractOneW(m_pObj, entry_lcl, dirPath);
        return (retBool == 0) ? false : true;
    }

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_FirstEntryW", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkZipU_FirstEntryW(IntPtr pObj);

    /// <summary>
    /// Each call builds a new ZipEntry wrapper, so two calls give two distinct managed objects even
    /// when they refer to the same native entry. A zero handle gives null.
    /// </summary>
    public ZipEntry FirstEntry() {
        IntPtr retObj = CkZipU_FirstEntryW(m_pObj);
        if (retObj == IntPtr.Zero)
          { return null; }
        return new ZipEntry(retObj);
    }

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_FirstMatchingEntryW", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkZipU_FirstMatchingEntryW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string pattern);

    /// <summary>
    /// Same null-or-new-wrapper pattern as FirstEntry, with the pattern passed as UTF-16.
    /// </summary>
    public ZipEntry FirstMatchingEntry(string pattern) {
        IntPtr retObj = CkZipU_FirstMatchingEntryW(m_pObj, pattern);
        if (retObj == IntPtr.Zero)
          { return null; }
        return new ZipEntry(retObj);
    }

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_getDirectoryAsXMLW", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkZipU_getDirectoryAsXMLW(IntPtr pObj);

    /// <summary>
    /// The native pointer is converted to a managed string by ckFromUni.
    /// </summary>
    public string GetDirectoryAsXML() {
        IntPtr retStr = CkZipU_getDirectoryAsXMLW(m_pObj);
        return ckFromUni(retStr);
    }

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_GetEntryByIDW", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkZipU_GetEntryByIDW(IntPtr pObj, int entryID);

    /// <summary>
    /// The int ID is passed unchanged. A zero handle gives null, otherwise the result is a new
    /// ZipEntry.
    /// </summary>
    public ZipEntry GetEntryByID(int entryID) {
        IntPtr retObj = CkZipU_GetEntryByIDW(m_pObj, entryID);
        if (retObj == IntPtr.Zero)
          { return null; }
        return new ZipEntry(retObj);
    }

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_GetEntryByIndexW", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkZipU_GetEntryByIndexW(IntPtr pObj, int index);

    /// <summary>
    /// The index is passed unchanged with no bounds check in managed code; an index the native side
    /// cannot resolve shows up only as a null result if it returns a zero handle.
    /// </summary>
    public ZipEntry GetEntryByIndex(int index) {
        IntPtr retObj = CkZipU_GetEntryByIndexW(m_pObj, index);
        if (retObj == IntPtr.Zero)
          { return null; }
        return new ZipEntry(retObj);
    }

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_GetEntryByNameW", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkZipU_GetEntryByNameW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string entryName);

    /// <summary>
    /// The name is passed as UTF-16. A zero handle gives null.
    /// </summary>
    public ZipEntry GetEntryByName(string entryName) {
        IntPtr retObj = CkZipU_GetEntryByNameW(m_pObj, entryName);
        if (retObj == IntPtr.Zero)
          { return null; }
        return new ZipEntry(retObj);
    }

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_GetExclusionsW", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkZipU_GetExclusionsW(IntPtr pObj);

    /// <summary>
    /// Wraps a nonzero native handle in a new StringArray, which is the counterpart to
    /// SetExclusions.
    /// </summary>
    public StringArray GetExclusions() {
        IntPtr retObj = CkZipU_GetExclusionsW(m_pObj);
        if (retObj == IntPtr.Zero)
          { return null; }
        return new StringArray(retObj);
    }

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_getExeConfigParamW", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkZipU_getExeConfigParamW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string name);



    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_InsertNewW", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkZipU_InsertNewW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string fileName, int beforeIndex);

    /// <summary>
    /// beforeIndex is passed unchanged. The result follows the same null-or-new-ZipEntry pattern as
    /// AppendNew.
    /// </summary>
    public ZipEntry InsertNew(string fileName, int beforeIndex) {
        IntPtr retObj = CkZipU_InsertNewW(m_pObj, fileName, beforeIndex);
        if (retObj == IntPtr.Zero)
          { return null; }
        return new ZipEntry(retObj);
    }

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_IsNoCompressExtensionW", CharSet = CharSet.Unicode)]
    private static extern int CkZipU_IsNoCompressExtensionW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string fileExtension);

    /// <summary>
    /// Returns true for any nonzero native result.
    /// </summary>
    public bool IsNoCompressExtension(string fileExtension) {
        int retBool = CkZipU_IsNoCompressExtensionW(m_pObj, fileExtension);
        return (retBool == 0) ? false : true;
    }

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_IsPasswordProtectedW", CharSet = CharSet.Unicode)]
    private static extern int CkZipU_IsPasswordProtectedW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string zipFilename);

    /// <summary>
    /// Takes a file name argument, so the question is asked about that file, not about the state of
    /// this object's open archive.
    /// </summary>
    public bool IsPasswordProtected(string zipFilename) {
        int retBool = CkZipU_IsPasswordProtectedW(m_pObj, zipFilename);
        return (retBool == 0) ? false : true;
    }

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_IsUnlockedW", CharSet = CharSet.Unicode)]
    private static extern int CkZipU_IsUnlockedW(IntPtr pObj);

    /// <summary>
    /// Native int converted to bool; the wrapper does not cache the answer.
    /// </summary>
    public bool IsUnlocked() {
        int retBool = CkZipU_IsUnlockedW(m_pObj);
        return (retBool == 0) ? false : true;
    }

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_LoadTaskCallerW", CharSet = CharSet.Unicode)]
    private static extern int CkZipU_LoadTaskCallerW(IntPtr pObj, IntPtr task);

    /// <summary>
    /// A null Task is sent as IntPtr.Zero; otherwise its handle is passed, and the Task wrapper
    /// keeps ownership of it.
    /// </summary>
    public bool LoadTaskCaller(Task task) {
        IntPtr task_lcl = IntPtr.Zero;
        if (task != null) { task_lcl = task.getImpl(); }

        int retBool = CkZipU_LoadTaskCallerW(m_pObj, task_lcl);
        return (retBool == 0) ? false : true;
    }

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_NewZipW", CharSet = CharSet.Unicode)]
    private static extern int CkZipU_NewZipW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string zipFilePath);

    /// <summary>
    /// Native int result mapped to bool, with nonzero meaning true.
    /// </summary>
    public bool NewZip(string zipFilePath) {
        int retBool = CkZipU_NewZipW(m_pObj, zipFilePath);
        return (retBool == 0) ? false : true;
    }

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_OpenBdW", CharSet = CharSet.Unicode)]
    private static extern int CkZipU_OpenBdW(IntPtr pObj, IntPtr binData);

    /// <summary>
    /// Passes the BinData handle, or IntPtr.Zero for null, and converts the int result to bool.
    /// </summary>
    public bool OpenBd(BinData binData) {
        IntPtr binData_lcl = IntPtr.Zero;
        if (binData != null) { binData_lcl = binData.getImpl(); }

        int retBool = CkZipU_OpenBdW(m_pObj, binData_lcl);
        return (retBool == 0) ? false : true;
    }

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_OpenEmbeddedW", CharSet = CharSet.Unicode)]
    private static extern int CkZipU_OpenEmbeddedW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string exeFilename, [MarshalAs(UnmanagedType.LPWStr)] string resourceName);



    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_OpenFromByteDataW", CharSet = CharSet.Unicode)]
    private static extern int CkZipU_OpenFromByteDataW(IntPtr pObj, IntPtr byteData);

    /// <summary>
    /// Same copy, call, then free sequence as AppendData: the HGlobal buffer and the container are
    /// both released before the bool is returned.
    /// </summary>
    public bool OpenFromByteData(byte[] byteData) {
        IntPtr byteData_lcl = newCkByteData();
        IntPtr byteData_lcl_ptr = ckFromBytes(byteData, byteData_lcl);

        // The temporaries must stay alive until this call returns, because the native side reads
        // the bytes through the container during the call.
        int retBool = CkZipU_OpenFromByteDataW(m_pObj, byteData_lcl);
        if (byteData_lcl_ptr != IntPtr.Zero) Marshal.FreeHGlobal(byteData_lcl_ptr);
        disposeCkByteData(byteData_lcl);
        return (retBool == 0) ? false : true;
    }

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_OpenFromMemoryW", CharSet = CharSet.Unicode)]
    private static extern int CkZipU_OpenFromMemoryW(IntPtr pObj, IntPtr inData);

    /// <summary>
    /// Identical marshaling to OpenFromByteData, bound to a different entry point.
    /// </summary>
    public bool OpenFromMemory(byte[] inData) {
        IntPtr inData_lcl = newCkByteData();
        IntPtr inData_lcl_ptr = ckFromBytes(inData, inData_lcl);

        int retBool = CkZipU_OpenFromMemoryW(m_pObj, inData_lcl);
        if (inData_lcl_ptr != IntPtr.Zero) Marshal.FreeHGlobal(inData_lcl_ptr);
        disposeCkByteData(inData_lcl);
        return (retBool == 0) ? false : true;
    }

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_OpenMyEmbeddedW", CharSet = CharSet.Unicode)]
    private static extern int CkZipU_OpenMyEmbeddedW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string resourceName);



    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_OpenZipW", CharSet = CharSet.Unicode)]
    private static extern int CkZipU_OpenZipW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string zipPath);

    /// <summary>
    /// Synchronous open with the int result mapped to bool.
    /// </summary>
    public bool OpenZip(string zipPath) {
        int retBool = CkZipU_OpenZipW(m_pObj, zipPath);
        return (retBool == 0) ? false : true;
    }

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_OpenZipAsyncW", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkZipU_OpenZipAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string zipPath);

    /// <summary>
    /// Async form; it returns null rather than a Task when the native handle is zero.
    /// </summary>
    public Task OpenZipAsync(string zipPath) {
        IntPtr retObj = CkZipU_OpenZipAsyncW(m_pObj, zipPath);
        if (retObj == IntPtr.Zero)
          { return null; }
        return new Task(retObj);
    }

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_QuickAppendW", CharSet = CharSet.Unicode)]
    private static extern int CkZipU_QuickAppendW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string ZipFileName);

    /// <summary>
    /// The file name is passed as UTF-16, and a nonzero result means true.
    /// </summary>
    public bool QuickAppend(string ZipFileName) {
        int retBool = CkZipU_QuickAppendW(m_pObj, ZipFileName);
        return (retBool == 0) ? false : true;
    }

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_QuickAppendAsyncW", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkZipU_QuickAppendAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string ZipFileName);

    /// <summary>
    /// Async form of QuickAppend with the same null-for-zero-handle rule.
    /// </summary>
    public Task QuickAppendAsync(string ZipFileName) {
        IntPtr retObj = CkZipU_QuickAppendAsyncW(m_pObj, ZipFileName);
        if (retObj == IntPtr.Zero)
          { return null; }
        return new Task(retObj);
    }

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_RemoveEmbeddedW", CharSet = CharSet.Unicode)]
    private static extern int CkZipU_RemoveEmbeddedW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string exeFilename, [MarshalAs(UnmanagedType.LPWStr)] string resourceName);



    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_RemoveNoCompressExtensionW", CharSet = CharSet.Unicode)]
    private static extern void CkZipU_RemoveNoCompressExtensionW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string fileExtension);


    /// <summary>
    /// Void counterpart to AddNoCompressExtension; no result reaches the caller.
    /// </summary>
    public void RemoveNoCompressExtension(string fileExtension) {
        CkZipU_RemoveNoCompressExtensionW(m_pObj, fileExtension);
    }

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_ReplaceEmbeddedW", CharSet = CharSet.Unicode)]
    private static extern int CkZipU_ReplaceEmbeddedW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string exeFilename, [MarshalAs(UnmanagedType.LPWStr)] string resourceName, [MarshalAs(UnmanagedType.LPWStr)] string zipFilename);





    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_SaveLastErrorW", CharSet = CharSet.Unicode)]
    private static extern int CkZipU_SaveLastErrorW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string path);

    /// <summary>
    /// The path is passed as UTF-16, and the int result is mapped to bool.
    /// </summary>
    public bool SaveLastError(string path) {
        int retBool = CkZipU_SaveLastErrorW(m_pObj, path);
        return (retBool == 0) ? false : true;
    }

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_SetCompressionLevelW", CharSet = CharSet.Unicode)]
    private static extern void CkZipU_SetCompressionLevelW(IntPtr pObj, int level);

    /// <summary>
    /// The level is passed unchanged, so any clamping or rejection happens on the native side.
    /// </summary>
    public void SetCompressionLevel(int level) {
        CkZipU_SetCompressionLevelW(m_pObj, level);
    }

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_SetExclusionsW", CharSet = CharSet.Unicode)]
    private static extern void CkZipU_SetExclusionsW(IntPtr pObj, IntPtr excludePatterns);

    /// <summary>
    /// A null StringArray is passed as IntPtr.Zero, and the array stays owned by its wrapper.
    /// </summary>
    public void SetExclusions(StringArray excludePatterns) {
        IntPtr excludePatterns_lcl = IntPtr.Zero;
        if (excludePatterns != null) { excludePatterns_lcl = excludePatterns.getImpl(); }

        CkZipU_SetExclusionsW(m_pObj, excludePatterns_lcl);
    }

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_SetExeConfigParamW", CharSet = CharSet.Unicode)]
    private static extern void CkZipU_SetExeConfigParamW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string paramName, [MarshalAs(UnmanagedType.LPWStr)] string paramValue);




    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_SetPasswordW", CharSet = CharSet.Unicode)]
    private static extern void CkZipU_SetPasswordW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string password);

    /// <summary>
    /// Void call; the password goes over as a temporary UTF-16 buffer, and no managed copy is kept
    /// here.
    /// </summary>
    public void SetPassword(string password) {
        CkZipU_SetPasswordW(m_pObj, password);
    }

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_UnlockComponentW", CharSet = CharSet.Unicode)]
    private static extern int CkZipU_UnlockComponentW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string regCode);

    /// <summary>
    /// The code is passed as UTF-16, and the native int becomes true when nonzero.
    /// </summary>
    public bool UnlockComponent(string regCode) {
        int retBool = CkZipU_UnlockComponentW(m_pObj, regCode);
        return (retBool == 0) ? false : true;
    }

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_UnzipW", CharSet = CharSet.Unicode)]
    private static extern int CkZipU_UnzipW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string dirPath);

    /// <summary>
    /// Returns the native int as it is, unlike the bool methods that collapse results to true or
    /// false; the wrapper does not interpret the value.
    /// </summary>
    public int Unzip(string dirPath) {
        int retVal = CkZipU_UnzipW(m_pObj, dirPath);
        return retVal;
    }

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_UnzipAsyncW", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkZipU_UnzipAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string dirPath);

    /// <summary>
    /// Returns a Task wrapper or null; the numeric result of the synchronous form is not returned
    /// by this method.
    /// </summary>
    public Task UnzipAsync(string dirPath) {
        IntPtr retObj = CkZipU_UnzipAsyncW(m_pObj, dirPath);
        if (retObj == IntPtr.Zero)
          { return null; }
        return new Task(retObj);
    }

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_UnzipIntoW", CharSet = CharSet.Unicode)]
    private static extern int CkZipU_UnzipIntoW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string dirPath);

    /// <summary>
    /// Raw native int returned unchanged, as in Unzip.
    /// </summary>
    public int UnzipInto(string dirPath) {
        int retVal = CkZipU_UnzipIntoW(m_pObj, dirPath);
        return retVal;
    }

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_UnzipIntoAsyncW", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkZipU_UnzipIntoAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string dirPath);

    /// <summary>
    /// Async form of UnzipInto, giving null for a zero handle.
    /// </summary>
    public Task UnzipIntoAsync(string dirPath) {
        IntPtr retObj = CkZipU_UnzipIntoAsyncW(m_pObj, dirPath);
        if (retObj == IntPtr.Zero)
          { return null; }
        return new Task(retObj);
    }

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_UnzipMatchingW", CharSet = CharSet.Unicode)]
    private static extern int CkZipU_UnzipMatchingW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string dirPath, [MarshalAs(UnmanagedType.LPWStr)] string pattern, int verbose);

    /// <summary>
    /// verbose becomes 1 or 0. The int result is returned unchanged.
    /// </summary>
    public int UnzipMatching(string dirPath, string pattern, bool verbose) {
        int bLcl_verbose = verbose ? 1 : 0;

        int retVal = CkZipU_UnzipMatchingW(m_pObj, dirPath, pattern, bLcl_verbose);
        return retVal;
    }

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_UnzipMatchingAsyncW", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkZipU_UnzipMatchingAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string dirPath, [MarshalAs(UnmanagedType.LPWStr)] string pattern, int verbose);

    /// <summary>
    /// Same 0/1 conversion of verbose as UnzipMatching, returning a Task wrapper or null.
    /// </summary>
    public Task UnzipMatchingAsync(string dirPath, string pattern, bool verbose) {
        int bLcl_verbose = verbose ? 1 : 0;

        IntPtr retObj = CkZipU_UnzipMatchingAsyncW(m_pObj, dirPath, pattern, bLcl_verbose);
        if (retObj == IntPtr.Zero)
          { return null; }
        return new Task(retObj);
    }

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_UnzipMatchingIntoW", CharSet = CharSet.Unicode)]
    private static extern int CkZipU_UnzipMatchingIntoW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string dirPath, [MarshalAs(UnmanagedType.LPWStr)] string pattern, int verbose);

    /// <summary>
    /// Raw int result; the arguments are marshaled in the declared order: directory, pattern, then
    /// the 0/1 flag.
    /// </summary>
    public int UnzipMatchingInto(string dirPath, string pattern, bool verbose) {
        int bLcl_verbose = verbose ? 1 : 0;

        int retVal = CkZipU_UnzipMatchingIntoW(m_pObj, dirPath, pattern, bLcl_verbose);
        return retVal;
    }

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_UnzipMatchingIntoAsyncW", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkZipU_UnzipMatchingIntoAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string dirPath, [MarshalAs(UnmanagedType.LPWStr)] string pattern, int verbose);

    /// <summary>
    /// Async counterpart of UnzipMatchingInto with the same argument conversion.
    /// </summary>
    public Task UnzipMatchingIntoAsync(string dirPath, string pattern, bool verbose) {
        int bLcl_verbose = verbose ? 1 : 0;

        IntPtr retObj = CkZipU_UnzipMatchingIntoAsyncW(m_pObj, dirPath, pattern, bLcl_verbose);
        if (retObj == IntPtr.Zero)
          { return null; }
        return new Task(retObj);
    }

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_UnzipNewerW", CharSet = CharSet.Unicode)]
    private static extern int CkZipU_UnzipNewerW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string dirPath);

    /// <summary>
    /// Raw native int returned unchanged.
    /// </summary>
    public int UnzipNewer(string dirPath) {
        int retVal = CkZipU_UnzipNewerW(m_pObj, dirPath);
        return retVal;
    }

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_UnzipNewerAsyncW", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkZipU_UnzipNewerAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string dirPath);

    /// <summary>
    /// Returns null instead of a Task for a zero native handle.
    /// </summary>
    public Task UnzipNewerAsync(string dirPath) {
        IntPtr retObj = CkZipU_UnzipNewerAsyncW(m_pObj, dirPath);
        if (retObj == IntPtr.Zero)
          { return null; }
        return new Task(retObj);
    }

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_VerifyPasswordW", CharSet = CharSet.Unicode)]
    private static extern int CkZipU_VerifyPasswordW(IntPtr pObj);

    /// <summary>
    /// No argument other than the handle; whatever it checks comes from state already on the native
    /// object.
    /// </summary>
    public bool VerifyPassword() {
        int retBool = CkZipU_VerifyPasswordW(m_pObj);
        return (retBool == 0) ? false : true;
    }

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_WriteBdW", CharSet = CharSet.Unicode)]
    private static extern int CkZipU_WriteBdW(IntPtr pObj, IntPtr binData);

    /// <summary>
    /// Passes the BinData handle, or IntPtr.Zero for null, and maps the int result to bool.
    /// </summary>
    public bool WriteBd(BinData binData) {
        IntPtr binData_lcl = IntPtr.Zero;
        if (binData != null) { binData_lcl = binData.getImpl(); }

        int retBool = CkZipU_WriteBdW(m_pObj, binData_lcl);
        return (retBool == 0) ? false : true;
    }

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_WriteBdAsyncW", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkZipU_WriteBdAsyncW(IntPtr pObj, IntPtr binData);

    /// <summary>
    /// Async form of WriteBd with the same BinData unwrapping.
    /// </summary>
    public Task WriteBdAsync(BinData binData) {
        IntPtr binData_lcl = IntPtr.Zero;
        if (binData != null) { binData_lcl = binData.getImpl(); }

        IntPtr retObj = CkZipU_WriteBdAsyncW(m_pObj, binData_lcl);
        if (retObj == IntPtr.Zero)
          { return null; }
        return new Task(retObj);
    }

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_WriteExeW", CharSet = CharSet.Unicode)]
    private static extern int CkZipU_WriteExeW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string exeFilename);



    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_WriteExeToMemoryW", CharSet = CharSet.Unicode)]
    private static extern int CkZipU_WriteExeToMemoryW(IntPtr pObj, IntPtr pRetVal);



    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_WriteToMemoryW", CharSet = CharSet.Unicode)]
    private static extern int CkZipU_WriteToMemoryW(IntPtr pObj, IntPtr pRetVal);

    /// <summary>
    /// Writes into a fresh native container, copies its bytes into a managed array, then disposes
    /// the container. The native int result is not read, so success is not reported through this
    /// method's return value.
    /// </summary>
    public byte[] WriteToMemory() {
        IntPtr outData_lcl = newCkByteData();
        // The container is passed as the out buffer; the native side fills it during this call.
        CkZipU_WriteToMemoryW(m_pObj, outData_lcl);
        // The copy into a managed array has to happen before the container is disposed on the next
        // line.
        byte[] outData_ret = ckToBytes(outData_lcl);
        // After this line only the managed copy remains.
        disposeCkByteData(outData_lcl);
        return outData_ret;
    }

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_WriteToMemoryAsyncW", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkZipU_WriteToMemoryAsyncW(IntPtr pObj);

    /// <summary>
    /// Returns a Task wrapper or null; the bytes are not returned directly by this method.
    /// </summary>
    public Task WriteToMemoryAsync() {
        IntPtr retObj = CkZipU_WriteToMemoryAsyncW(m_pObj);
        if (retObj == IntPtr.Zero)
          { return null; }
        return new Task(retObj);
    }

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_WriteZipW", CharSet = CharSet.Unicode)]
    private static extern int CkZipU_WriteZipW(IntPtr pObj);

    /// <summary>
    /// Nonzero native result gives true.
    /// </summary>
    public bool WriteZip() {
        int retBool = CkZipU_WriteZipW(m_pObj);
        return (retBool == 0) ? false : true;
    }

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_WriteZipAsyncW", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkZipU_WriteZipAsyncW(IntPtr pObj);

    /// <summary>
    /// Async form returning a Task wrapper, or null for a zero handle.
    /// </summary>
    public Task WriteZipAsync() {
        IntPtr retObj = CkZipU_WriteZipAsyncW(m_pObj);
        if (retObj == IntPtr.Zero)
          { return null; }
        return new Task(retObj);
    }

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_WriteZipAndCloseW", CharSet = CharSet.Unicode)]
    private static extern int CkZipU_WriteZipAndCloseW(IntPtr pObj);

    /// <summary>
    /// One native call covers both writing and closing; the int result becomes a bool.
    /// </summary>
    public bool WriteZipAndClose() {
        int retBool = CkZipU_WriteZipAndCloseW(m_pObj);
        return (retBool == 0) ? false : true;
    }

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_WriteZipAndCloseAsyncW", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkZipU_WriteZipAndCloseAsyncW(IntPtr pObj);

    /// <summary>
    /// Async form of WriteZipAndClose with the usual null-for-zero-handle rule.
    /// </summary>
    public Task WriteZipAndCloseAsync() {
        IntPtr retObj = CkZipU_WriteZipAndCloseAsyncW(m_pObj);
        if (retObj == IntPtr.Zero)
          { return null; }
        return new Task(retObj);
    }
    // Callback delegates and registration functions

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_setFnAbortCheckW", CharSet=CharSet.Unicode)]
    private static extern void CkZipU_setFnAbortCheckW(IntPtr pObj, AbortCheck delegateFn);

    /// <summary>
    /// The out bool is marshaled as a 4-byte BOOL, and C# requires the handler to assign it, so
    /// every call writes a definite 1 or 0 back to the native caller.
    /// </summary>
    public delegate void AbortCheck([MarshalAs(UnmanagedType.Bool)] out bool abort);

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_setFnAddFilesBeginW", CharSet=CharSet.Unicode)]
    private static extern void CkZipU_setFnAddFilesBeginW(IntPtr pObj, AddFilesBegin delegateFn);

    /// <summary>
    /// Takes no arguments and returns nothing; the native side only signals an event through it.
    /// </summary>
    public delegate void AddFilesBegin();

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_setFnAddFilesEndW", CharSet=CharSet.Unicode)]
    private static extern void CkZipU_setFnAddFilesEndW(IntPtr pObj, AddFilesEnd delegateFn);

    public delegate void AddFilesEnd();

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_setFnDirToBeAddedW", CharSet=CharSet.Unicode)]
    private static extern void CkZipU_setFnDirToBeAddedW(IntPtr pObj, DirToBeAdded delegateFn);

    /// <summary>
    /// The path arrives as a UTF-16 string copied for the managed call. The out bool is marshaled
    /// as a 4-byte BOOL that the handler must assign.
    /// </summary>
    public delegate void DirToBeAdded([MarshalAs(UnmanagedType.LPWStr)] string path, [MarshalAs(UnmanagedType.Bool)] out bool skip);

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_setFnFileAddedW", CharSet=CharSet.Unicode)]
    private static extern void CkZipU_setFnFileAddedW(IntPtr pObj, FileAdded delegateFn);

    /// <summary>
    /// The file size is marshaled as a 64-bit integer, so sizes beyond the int range are not
    /// truncated.
    /// </summary>
    public delegate void FileAdded([MarshalAs(UnmanagedType.LPWStr)] string path, [MarshalAs(UnmanagedType.I8)] long fileSize, [MarshalAs(UnmanagedType.Bool)] out bool abort);

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_setFnFileUnzippedW", CharSet=CharSet.Unicode)]
    private static extern void CkZipU_setFnFileUnzippedW(IntPtr pObj, FileUnzipped delegateFn);

    /// <summary>
    /// The size arguments come in the order compressedSize then fileSize, which is the reverse of
    /// FileZipped; handlers written for one delegate cannot take their parameters in the same order
    /// as the other.
    /// </summary>
    public delegate void FileUnzipped([MarshalAs(UnmanagedType.LPWStr)] string path, [MarshalAs(UnmanagedType.I8)] long compressedSize, [MarshalAs(UnmanagedType.I8)] long fileSize, [MarshalAs(UnmanagedType.Bool)] out bool abort);

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_setFnFileZippedW", CharSet=CharSet.Unicode)]
    private static extern void CkZipU_setFnFileZippedW(IntPtr pObj, FileZipped delegateFn);

    /// <summary>
    /// Here fileSize comes before compressedSize, the opposite of FileUnzipped and SkippedForUnzip.
    /// </summary>
    public delegate void FileZipped([MarshalAs(UnmanagedType.LPWStr)] string path, [MarshalAs(UnmanagedType.I8)] long fileSize, [MarshalAs(UnmanagedType.I8)] long compressedSize, [MarshalAs(UnmanagedType.Bool)] out bool abort);

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_setFnPercentDoneW", CharSet=CharSet.Unicode)]
    private static extern void CkZipU_setFnPercentDoneW(IntPtr pObj, PercentDone delegateFn);

    /// <summary>
    /// The percentage arrives as a 4-byte int. The handler must set abort, which goes back as a
    /// BOOL.
    /// </summary>
    public delegate void PercentDone([MarshalAs(UnmanagedType.I4)] int pctDone, [MarshalAs(UnmanagedType.Bool)] out bool abort);

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_setFnProgressInfoW", CharSet=CharSet.Unicode)]
    private static extern void CkZipU_setFnProgressInfoW(IntPtr pObj, ProgressInfo delegateFn);

    /// <summary>
    /// Both strings arrive as UTF-16 and are copied into managed strings for the call. Nothing is
    /// returned to the native side.
    /// </summary>
    public delegate void ProgressInfo([MarshalAs(UnmanagedType.LPWStr)] string name, [MarshalAs(UnmanagedType.LPWStr)] string value);

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_setFnSkippedForUnzipW", CharSet=CharSet.Unicode)]
    private static extern void CkZipU_setFnSkippedForUnzipW(IntPtr pObj, SkippedForUnzip delegateFn);

    /// <summary>
    /// isDirectory is an input BOOL, not an out parameter, so this delegate only reports and cannot
    /// skip or abort anything.
    /// </summary>
    public delegate void SkippedForUnzip([MarshalAs(UnmanagedType.LPWStr)] string path, [MarshalAs(UnmanagedType.I8)] long compressedSize, [MarshalAs(UnmanagedType.I8)] long fileSize, [MarshalAs(UnmanagedType.Bool)] bool isDirectory);

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_setFnTaskIdCompletedW", CharSet=CharSet.Unicode)]
    private static extern void CkZipU_setFnTaskIdCompletedW(IntPtr pObj, TaskIdCompleted delegateFn);

    /// <summary>
    /// The int has no MarshalAs, so it uses the default 4-byte integer marshaling.
    /// </summary>
    public delegate void TaskIdCompleted(int taskId);

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_setFnTextDataW", CharSet=CharSet.Unicode)]
    private static extern void CkZipU_setFnTextDataW(IntPtr pObj, TextData delegateFn);

    /// <summary>
    /// A single UTF-16 string argument, with nothing returned.
    /// </summary>
    public delegate void TextData([MarshalAs(UnmanagedType.LPWStr)] string data);

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_setFnToBeAddedW", CharSet=CharSet.Unicode)]
    private static extern void CkZipU_setFnToBeAddedW(IntPtr pObj, ToBeAdded delegateFn);

    /// <summary>
    /// The handler must assign skip. The size is a 64-bit value.
    /// </summary>
    public delegate void ToBeAdded([MarshalAs(UnmanagedType.LPWStr)] string path, [MarshalAs(UnmanagedType.I8)] long fileSize, [MarshalAs(UnmanagedType.Bool)] out bool skip);

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_setFnToBeUnzippedW", CharSet=CharSet.Unicode)]
    private static extern void CkZipU_setFnToBeUnzippedW(IntPtr pObj, ToBeUnzipped delegateFn);

    /// <summary>
    /// Parameter order matches FileUnzipped: compressedSize first, then fileSize, then the out skip
    /// flag.
    /// </summary>
    public delegate void ToBeUnzipped([MarshalAs(UnmanagedType.LPWStr)] string path, [MarshalAs(UnmanagedType.I8)] long compressedSize, [MarshalAs(UnmanagedType.I8)] long fileSize, [MarshalAs(UnmanagedType.Bool)] out bool skip);

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_setFnToBeZippedW", CharSet=CharSet.Unicode)]
    private static extern void CkZipU_setFnToBeZippedW(IntPtr pObj, ToBeZipped delegateFn);

    /// <summary>
    /// Same shape as ToBeAdded: a path, a 64-bit size, and an out skip flag.
    /// </summary>
    public delegate void ToBeZipped([MarshalAs(UnmanagedType.LPWStr)] string path, [MarshalAs(UnmanagedType.I8)] long fileSize, [MarshalAs(UnmanagedType.Bool)] out bool skip);

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_setFnUnzipBeginW", CharSet=CharSet.Unicode)]
    private static extern void CkZipU_setFnUnzipBeginW(IntPtr pObj, UnzipBegin delegateFn);

    /// <summary>
    /// No arguments; it is registered through setUnzipBeginCb.
    /// </summary>
    public delegate void UnzipBegin();

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_setFnUnzipEndW", CharSet=CharSet.Unicode)]
    private static extern void CkZipU_setFnUnzipEndW(IntPtr pObj, UnzipEnd delegateFn);

    /// <summary>
    /// No arguments; it is registered through setUnzipEndCb.
    /// </summary>
    public delegate void UnzipEnd();

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_setFnWriteZipBeginW", CharSet=CharSet.Unicode)]
    private static extern void CkZipU_setFnWriteZipBeginW(IntPtr pObj, WriteZipBegin delegateFn);

    /// <summary>
    /// No arguments; it is registered through setWriteZipBeginCb.
    /// </summary>
    public delegate void WriteZipBegin();

    [DllImport("chilkatMono-9_5_0", EntryPoint="CkZipU_setFnWriteZipEndW", CharSet=CharSet.Unicode)]
    private static extern void CkZipU_setFnWriteZipEndW(IntPtr pObj, WriteZipEnd delegateFn);

    /// <summary>
    /// No arguments; it is registered through setWriteZipEndCb.
    /// </summary>
    public delegate void WriteZipEnd();

    /// <summary>
    /// Stores the delegate in its field, then hands it to the native side, which receives a
    /// function pointer. Passing null sends a null function pointer and clears the field.
    /// </summary>
    public void setAbortCheckCb(Zip.AbortCheck callbackObj)
    {
      // Assigned before registration, so from the moment the native side holds the pointer the
      // delegate is also reachable from this object.
      m_abortCheckCb = callbackObj;
      CkZipU_setFnAbortCheckW(m_pObj,callbackObj);
    }

    /// <summary>
    /// Same store-then-register order as setAbortCheckCb. A later call replaces both the field and
    /// the native registration.
    /// </summary>
    public void setAddFilesBeginCb(Zip.AddFilesBegin callbackObj)
    {
      m_addFilesBeginCb = callbackObj;
      CkZipU_setFnAddFilesBeginW(m_pObj,callbackObj);
    }

    /// <summary>
    /// Field first, native registration second; the previous delegate of this kind is no longer
    /// referenced by this wrapper afterward.
    /// </summary>
    public void setAddFilesEndCb(Zip.AddFilesEnd callbackObj)
    {
      m_addFilesEndCb = callbackObj;
      CkZipU_setFnAddFilesEndW(m_pObj,callbackObj);
    }

    /// <summary>
    /// Keeps the delegate in m_dirToBeAddedCb, then registers it with the native object.
    /// </summary>
    public void setDirToBeAddedCb(Zip.DirToBeAdded callbackObj)
    {
      m_dirToBeAddedCb = callbackObj;
      CkZipU_setFnDirToBeAddedW(m_pObj,callbackObj);
    }

    /// <summary>
    /// Same pattern; the field keeps the delegate alive for as long as this wrapper is reachable.
    /// </summary>
    public void setFileAddedCb(Zip.FileAdded callbackObj)
    {
      m_fileAddedCb = callbackObj;
      CkZipU_setFnFileAddedW(m_pObj,callbackObj);
    }

    /// <summary>
    /// Field then native registration, as in the other setters.
    /// </summary>
    public void setFileUnzippedCb(Zip.FileUnzipped callbackObj)
    {
      m_fileUnzippedCb = callbackObj;
      CkZipU_setFnFileUnzippedW(m_pObj,callbackObj);
    }

    /// <summary>
    /// Keeps m_fileZippedCb and the native registration pointing at the same delegate.
    /// </summary>
    public void setFileZippedCb(Zip.FileZipped callbackObj)
    {
      m_fileZippedCb = callbackObj;
      CkZipU_setFnFileZippedW(m_pObj,callbackObj);
    }

    /// <summary>
    /// Store, then register. Passing null clears both the field and the native pointer.
    /// </summary>
    public void setPercentDoneCb(Zip.PercentDone callbackObj)
    {
      m_percentDoneCb = callbackObj;
      CkZipU_setFnPercentDoneW(m_pObj,callbackObj);
    }

    /// <summary>
    /// Same pattern; the delegate receives name and value strings during native work.
    /// </summary>
    public void setProgressInfoCb(Zip.ProgressInfo callbackObj)
    {
      m_progressInfoCb = callbackObj;
      CkZipU_setFnProgressInfoW(m_pObj,callbackObj);
    }

    /// <summary>
    /// Field assignment, then native registration. The delegate cannot answer back, because its
    /// parameters are all inputs.
    /// </summary>
    public void setSkippedForUnzipCb(Zip.SkippedForUnzip callbackObj)
    {
      m_skippedForUnzipCb = callbackObj;
      CkZipU_setFnSkippedForUnzipW(m_pObj,callbackObj);
    }

    /// <summary>
    /// Keeps the delegate referenced while the native object may call it with a task ID.
    /// </summary>
    public void setTaskIdCompletedCb(Zip.TaskIdCompleted callbackObj)
    {
      m_taskIdCompletedCb = callbackObj;
      CkZipU_setFnTaskIdCompletedW(m_pObj,callbackObj);
    }

    /// <summary>
    /// Store, then register, as in every callback setter here.
    /// </summary>
    public void setTextDataCb(Zip.TextData callbackObj)
    {
      m_textDataCb = callbackObj;
      CkZipU_setFnTextDataW(m_pObj,callbackObj);
    }

    /// <summary>
    /// Keeps m_toBeAddedCb and the native registration in step.
    /// </summary>
    public void setToBeAddedCb(Zip.ToBeAdded callbackObj)
    {
      m_toBeAddedCb = callbackObj;
      CkZipU_setFnToBeAddedW(m_pObj,callbackObj);
    }

    /// <summary>
    /// Same store-then-register order.
    /// </summary>
    public void setToBeUnzippedCb(Zip.ToBeUnzipped callbackObj)
    {
      m_toBeUnzippedCb = callbackObj;
      CkZipU_setFnToBeUnzippedW(m_pObj,callbackObj);
    }

    /// <summary>
    /// Field first so the delegate is held by this object, then native registration.
    /// </summary>
    public void setToBeZippedCb(Zip.ToBeZipped callbackObj)
    {
      m_toBeZippedCb = callbackObj;
      CkZipU_setFnToBeZippedW(m_pObj,callbackObj);
    }

    /// <summary>
    /// Store, then register; a null argument clears both.
    /// </summary>
    public void setUnzipBeginCb(Zip.UnzipBegin callbackObj)
    {
      m_unzipBeginCb = callbackObj;
      CkZipU_setFnUnzipBeginW(m_pObj,callbackObj);
    }

    /// <summary>
    /// Same pattern as setUnzipBeginCb, for the end event.
    /// </summary>
    public void setUnzipEndCb(Zip.UnzipEnd callbackObj)
    {
      m_unzipEndCb = callbackObj;
      CkZipU_setFnUnzipEndW(m_pObj,callbackObj);
    }

    /// <summary>
    /// Keeps the begin-write delegate referenced, then registers it.
    /// </summary>
    public void setWriteZipBeginCb(Zip.WriteZipBegin callbackObj)
    {
      m_writeZipBeginCb = callbackObj;
      CkZipU_setFnWriteZipBeginW(m_pObj,callbackObj);
    }

    /// <summary>
    /// Keeps the end-write delegate referenced, then registers it; the fields live only as long as
    /// this wrapper, so keep the Zip object reachable while native work can still call back.
    /// </summary>
    public void setWriteZipEndCb(Zip.WriteZipEnd callbackObj)
    {
      m_writeZipEndCb = callbackObj;
      CkZipU_setFnWriteZipEndW(m_pObj,callbackObj);
    }
  } 
}
