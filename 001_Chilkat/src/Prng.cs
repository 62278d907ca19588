using System;
using System.Runtime.InteropServices;

namespace Chilkat {

public class Prng : CkObject
  {
    private IntPtr m_pObj;

    // Constructor
    public Prng()
    {
      // The native object lives until disposeUnmanaged runs; every property and method passes this
      // handle.
      m_pObj = CkPrngU_CreateW();
      m_needDisposal = true;
    }

    // Internal constructor
    public Prng(IntPtr impl)
    {
      m_pObj = impl;
      m_needDisposal = true;
    }

    // Dispose Method
    protected override void disposeUnmanaged()
    {
      // Runs both from the finalizer and from the base class dispose path; the flag makes it
      // idempotent.
      if (m_needDisposal) {
        m_needDisposal = false;
          // The handle is cleared before the native dispose call, so a second call (finalizer
          // after an explicit dispose) finds m_needDisposal false and never frees the native
          // object twice.
          IntPtr tmp = m_pObj;
          m_pObj = IntPtr.Zero;
          CkPrngU_DisposeW(tmp);
      }
    }

    // Destructor
    ~Prng()
    {
      disposeUnmanaged();
    }

    // Returns the native C++ pointer encapsulated by this instance
    public IntPtr getImpl()
    {
      return m_pObj;
    }

    // Pathname of a file that will receive log information for debugging.
    public string DebugLogFilePath {
      get { return ckFromUni(CkPrngU_debugLogFilePathW(m_pObj)); }
      set { CkPrngU_putDebugLogFilePathW(m_pObj,value); }
    }

    // Provides information about the last method called if the method failed. You should only access this property AFTER a method returns with a failure / false / empty-string indication.
    public string LastErrorHtml {
      get { return ckFromUni(CkPrngU_lastErrorHtmlW(m_pObj)); }
    }

    // Provides information about the last method called if the method failed. You should only access this property AFTER a method returns with a failure / false / empty-string indication.
    public string LastErrorText {
      get { return ckFromUni(CkPrngU_lastErrorTextW(m_pObj)); }
    }

    // Provides information about the last method called if the method failed. You should only access this property AFTER a method returns with a failure / false / empty-string indication.
    public string LastErrorXml {
      get { return ckFromUni(CkPrngU_lastErrorXmlW(m_pObj)); }
    }

    // The return value of the last method that was called.
    public bool LastMethodSuccess {
      // Native booleans are ints; any nonzero value reads as true.
      get { return (CkPrngU_getLastMethodSuccessW(m_pObj) == 0) ? false : true; }
      set { CkPrngU_putLastMethodSuccessW(m_pObj,value ? 1 : 0); }
    }

    public string PrngName {
      get { return ckFromUni(CkPrngU_prngNameW(m_pObj)); }
      set { CkPrngU_putPrngNameW(m_pObj,value); }
    }

    // Setting to true will create a verbose log that can provide insight into the inner workings of certain methods.
    public bool VerboseLogging {
      get { return (CkPrngU_getVerboseLoggingW(m_pObj) == 0) ? false : true; }
      set { CkPrngU_putVerboseLoggingW(m_pObj,value ? 1 : 0); }
    }

    // Version of the component DLL.
    public string Version {
      get { return ckFromUni(CkPrngU_versionW(m_pObj)); }
    }

    //  Adds entropy to the PRNG.
    public bool AddEntropy(string entropy, string encoding)
    {
      // Every native call returns 0 for failure and nonzero for success; details are then in
      // LastErrorText.
      int retVal = CkPrngU_AddEntropyW(m_pObj, entropy, encoding);
      return (retVal == 0) ? false : true;
    }

    //  Adds entropy to the PRNG.
    public bool AddEntropyBytes(byte[] entropy)
    {
      // Native code fills or reads a native byte-data object, not the managed array, so one is
      // created per call and must be disposed on every path that reaches the end.
      IntPtr byteData0 = newCkByteData();

      IntPtr ptr0 = ckFromBytes(entropy, byteData0);

      int retVal = CkPrngU_AddEntropyBytesW(m_pObj, byteData0);
      // ckFromBytes may return IntPtr.Zero, so the unmanaged buffer is freed only when one was
      // allocated; it is released after the native call, which must finish reading it first.
      if (ptr0 != IntPtr.Zero) Marshal.FreeHGlobal(ptr0);
      // Disposed after the native call and after the buffer is freed, since the native side has
      // finished with both by then.
      disposeCkByteData(byteData0);

      return (retVal == 0) ? false : true;
    }

    //  Returns the current entropy in the PRNG.
    public string ExportEntropy()
    {
      // Returned strings are converted by ckFromUni; a failed call is typically seen as an empty
      // result with LastMethodSuccess false.
      IntPtr retVal = CkPrngU_exportEntropyW(m_pObj);
      return ckFromUni(retVal);
    }

    public string FirebasePushId()
    {
      IntPtr retVal = CkPrngU_firebasePushIdW(m_pObj);
      return ckFromUni(retVal);
    }

    //  Returns a specified number of random bytes.
    public string GenRandom(int numBytes, string encoding)
    {
      IntPtr retVal = CkPrngU_genRandomW(m_pObj, numBytes, encoding);
      return ckFromUni(retVal);
    }

    //  Returns a specified number of random bytes.
    public bool GenRandomBd(int numBytes, BinData bd)
    {
      // A null BinData is passed as IntPtr.Zero, leaving the native side to report the failure
      // through the return value.
      int retVal = CkPrngU_GenRandomBdW(m_pObj, numBytes, (bd == null) ? IntPtr.Zero : bd.getImpl());
      return (retVal == 0) ? false : true;
    }

    //  Returns a specified number of random bytes.
    public byte[] GenRandomBytes(int numBytes)
    {
      IntPtr byteData0 = newCkByteData();
      // The int result of the native call is ignored; on failure the caller sees whatever
      // ckToBytes yields from the byte-data object, so check LastMethodSuccess to tell failure
      // apart from a short result.
      CkPrngU_GenRandomBytesW(m_pObj, numBytes, byteData0);
      // The bytes are copied into a managed array before the native object is disposed; reversing
      // these two lines would read freed memory.
      byte[] result = ckToBytes(byteData0);
      disposeCkByteData(byteData0);
      return result;
    }

    //  Returns the a specified number of bytes of entropy.
    public string GetEntropy(int numBytes, string encoding)
    {
      IntPtr retVal = CkPrngU_getEntropyW(m_pObj, numBytes, encoding);
      return ckFromUni(retVal);
    }

    //  Returns the a specified number of bytes of entropy.
    public byte[] GetEntropyBytes(int numBytes)
    {
      IntPtr byteData0 = newCkByteData();
      // As in GenRandomBytes, the native return value is dropped and LastMethodSuccess is the only
      // failure signal.
      CkPrngU_GetEntropyBytesW(m_pObj, numBytes, byteData0);
      byte[] result = ckToBytes(byteData0);
      disposeCkByteData(byteData0);
      return result;
    }

    //  Imports entropy into a PRNG. Replaces existing entropy.
    public bool ImportEntropy(string entropy)
    {
      // Replaces, rather than adds to, the existing entropy; use AddEntropy to mix in more.
      int retVal = CkPrngU_ImportEntropyW(m_pObj, entropy);
      return (retVal == 0) ? false : true;
    }

    //  Returns a random 32-bit integer.
    public int RandomInt(int low, int high)
    {
      // The result comes back unchanged from native code; there is no separate failure value, so
      // LastMethodSuccess must be checked for a bad low/high pair.
      int retVal = CkPrngU_RandomIntW(m_pObj, low, high);
      return retVal;
    }

    //  Generates a random password.
    public string RandomPassword(int length, bool mustIncludeDigit, bool upperAndLowercase, string mustHaveOneOf, string excludeChars)
    {
      // Booleans are sent as 1 or 0 because the native signature takes ints.
      IntPtr retVal = CkPrngU_randomPasswordW(m_pObj, length, (mustIncludeDigit) ? 1 : 0, (upperAndLowercase) ? 1 : 0, 
    mustHaveOneOf, excludeChars);
      return ckFromUni(retVal);
    }

    //  Returns a random string of digits and characters.
    public string RandomString(int length, bool bDigits, bool bLower, bool bUpper)
    {
      IntPtr retVal = CkPrngU_randomStringW(m_pObj, length, (bDigits) ? 1 : 0, (bLower) ? 1 : 0, (bUpper) ? 1 : 0);
      return ckFromUni(retVal);
    }

    // Saves the LastErrorXml property to a file.
    public bool SaveLastError(string path)
    {
      int retVal = CkPrngU_SaveLastErrorW(m_pObj, path);
      return (retVal == 0) ? false : true;
    }
    #region Dll Imports
    [DllImport(ChilkatConst.DllPath, EntryPoint="CkPrngU_CreateW", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkPrngU_CreateW();
    [DllImport(ChilkatConst.DllPath, EntryPoint="CkPrngU_DisposeW", CharSet=CharSet.Unicode)]
    private static extern void CkPrngU_DisposeW(IntPtr objHandle);
    [DllImport(ChilkatConst.DllPath, EntryPoint="CkPrngU_debugLogFilePathW", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkPrngU_debugLogFilePathW(IntPtr objHandle);
    [DllImport(ChilkatConst.DllPath, EntryPoint="CkPrngU_putDebugLogFilePathW", CharSet=CharSet.Unicode)]
    private static extern void CkPrngU_putDebugLogFilePathW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
    [DllImport(ChilkatConst.DllPath, EntryPoint="CkPrngU_lastErrorHtmlW", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkPrngU_lastErrorHtmlW(IntPtr objHandle);
    [DllImport(ChilkatConst.DllPath, EntryPoint="CkPrngU_lastErrorTextW", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkPrngU_lastErrorTextW(IntPtr objHandle);
    [DllImport(ChilkatConst.DllPath, EntryPoint="CkPrngU_lastErrorXmlW", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkPrngU_lastErrorXmlW(IntPtr objHandle);
    [DllImport(ChilkatConst.DllPath, EntryPoint="CkPrngU_getLastMethodSuccessW", CharSet=CharSet.Unicode)]
    private static extern int CkPrngU_getLastMethodSuccessW(IntPtr objHandle);
    [DllImport(ChilkatConst.DllPath, EntryPoint="CkPrngU_putLastMethodSuccessW", CharSet=CharSet.Unicode)]
    private static extern void CkPrngU_putLastMethodSuccessW(IntPtr objHandle, int newVal);
    [DllImport(ChilkatConst.DllPath, EntryPoint="CkPrngU_prngNameW", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkPrngU_prngNameW(IntPtr objHandle);
    [DllImport(ChilkatConst.DllPath, EntryPoint="CkPrngU_putPrngNameW", CharSet=CharSet.Unicode)]
    private static extern void CkPrngU_putPrngNameW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
    [DllImport(ChilkatConst.DllPath, EntryPoint="CkPrngU_getVerboseLoggingW", CharSet=CharSet.Unicode)]
    private static extern int CkPrngU_getVerboseLoggingW(IntPtr objHandle);
    [DllImport(ChilkatConst.DllPath, EntryPoint="CkPrngU_putVerboseLoggingW", CharSet=CharSet.Unicode)]
    private static extern void CkPrngU_putVerboseLoggingW(IntPtr objHandle, int newVal);
    [DllImport(ChilkatConst.DllPath, EntryPoint="CkPrngU_versionW", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkPrngU_versionW(IntPtr objHandle);
    [DllImport(ChilkatConst.DllPath, EntryPoint="CkPrngU_AddEntropyW", CharSet=CharSet.Unicode)]
    private static extern int CkPrngU_AddEntropyW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string entropy, [MarshalAs(UnmanagedType.LPWStr)] string encoding);
    [DllImport(ChilkatConst.DllPath, EntryPoint="CkPrngU_AddEntropyBytesW", CharSet=CharSet.Unicode)]
    private static extern int CkPrngU_AddEntropyBytesW(IntPtr objHandle, IntPtr entropy);
    [DllImport(ChilkatConst.DllPath, EntryPoint="CkPrngU_exportEntropyW", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkPrngU_exportEntropyW(IntPtr objHandle);
    [DllImport(ChilkatConst.DllPath, EntryPoint="CkPrngU_firebasePushIdW", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkPrngU_firebasePushIdW(IntPtr objHandle);
    [DllImport(ChilkatConst.DllPath, EntryPoint="CkPrngU_genRandomW", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkPrngU_genRandomW(IntPtr objHandle, int numBytes, [MarshalAs(UnmanagedType.LPWStr)] string encoding);
    [DllImport(ChilkatConst.DllPath, EntryPoint="CkPrngU_GenRandomBdW", CharSet=CharSet.Unicode)]
    private static extern int CkPrngU_GenRandomBdW(IntPtr objHandle, int numBytes, IntPtr bd);
    [DllImport(ChilkatConst.DllPath, EntryPoint="CkPrngU_GenRandomBytesW", CharSet=CharSet.Unicode)]
    private static extern int CkPrngU_GenRandomBytesW(IntPtr objHandle, int numBytes, IntPtr pRetVal);
    [DllImport(ChilkatConst.DllPath, EntryPoint="CkPrngU_getEntropyW", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkPrngU_getEntropyW(IntPtr objHandle, int numBytes, [MarshalAs(UnmanagedType.LPWStr)] string encoding);
    [DllImport(ChilkatConst.DllPath, EntryPoint="CkPrngU_GetEntropyBytesW", CharSet=CharSet.Unicode)]
    private static extern int CkPrngU_GetEntropyBytesW(IntPtr objHandle, int numBytes, IntPtr pRetVal);
    [DllImport(ChilkatConst.DllPath, EntryPoint="CkPrngU_ImportEntropyW", CharSet=CharSet.Unicode)]
    private static extern int CkPrngU_ImportEntropyW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string entropy);
    [DllImport(ChilkatConst.DllPath, EntryPoint="CkPrngU_RandomIntW", CharSet=CharSet.Unicode)]
    private static extern int CkPrngU_RandomIntW(IntPtr objHandle, int low, int high);
    [DllImport(ChilkatConst.DllPath, EntryPoint="CkPrngU_randomPasswordW", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkPrngU_randomPasswordW(IntPtr objHandle, int length, int mustIncludeDigit, int upperAndLowercase, [MarshalAs(UnmanagedType.LPWStr)] string mustHaveOneOf, [MarshalAs(UnmanagedType.LPWStr)] string excludeChars);
    [DllImport(ChilkatConst.DllPath, EntryPoint="CkPrngU_randomStringW", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkPrngU_randomStringW(IntPtr objHandle, int length, int bDigits, int bLower, int bUpper);
    [DllImport(ChilkatConst.DllPath, EntryPoint="CkPrngU_SaveLastErrorW", CharSet=CharSet.Unicode)]
    private static extern int CkPrngU_SaveLastErrorW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string path);
    #endregion

    /// <summary>
    /// Starts false and is set true by either constructor; the finalizer frees the native object
    /// only while it is true.
    /// </summary>
    private bool m_needDisposal = false;

    }
}
