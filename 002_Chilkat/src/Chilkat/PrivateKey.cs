namespace Chilkat
{
  using System;
  using System.Runtime.InteropServices;
  using System.IO;

  /// <summary>
  /// PrivateKey wrapper class
  /// </summary>
  public class PrivateKey : CkObject 
  {

    /// <summary>
    /// True while this wrapper still has to free m_pObj. It is set by both constructors and cleared
    /// on first disposal.
    /// </summary>
    private bool m_needDisposal;
    /// <summary>
    /// Native object handle. It is IntPtr.Zero after disposal, and every member passes it unchecked
    /// to the native library.
    /// </summary>
    private IntPtr m_pObj;

    // Import the Unicode functions:
    [DllImport ("chilkatMono-9_5_0", EntryPoint="CkPrivateKeyU_CreateW", CharSet=CharSet.Unicode)]
    static extern IntPtr CkPrivateKeyU_CreateW();

    /// <summary>
    /// Counterpart of CkPrivateKeyU_CreateW. It must be called exactly once per owned handle, and
    /// only through disposeUnmanaged.
    /// </summary>
    [DllImport ("chilkatMono-9_5_0", EntryPoint="CkPrivateKeyU_DisposeW", CharSet=CharSet.Unicode)]
    static extern void CkPrivateKeyU_DisposeW(IntPtr handle);


    // Properties

    [DllImport ("chilkatMono-9_5_0", EntryPoint = "CkPrivateKeyU_getBitLengthW", CharSet = CharSet.Unicode)]
    static extern Int32 CkPrivateKeyU_getBitLengthW(IntPtr objHandle );

    /// <summary>
    /// Getter imports returning IntPtr give a native wide-string pointer, which callers convert
    /// with ckFromUni.
    /// </summary>
    [DllImport ("chilkatMono-9_5_0", EntryPoint = "CkPrivateKeyU_debugLogFilePathW", CharSet = CharSet.Unicode)]
    static extern IntPtr CkPrivateKeyU_debugLogFilePathW(IntPtr objHandle);

    [DllImport ("chilkatMono-9_5_0", EntryPoint = "CkPrivateKeyU_putDebugLogFilePathW", CharSet = CharSet.Unicode)]
    static extern void CkPrivateKeyU_putDebugLogFilePathW(IntPtr objHandle, string newVal);

    [DllImport ("chilkatMono-9_5_0", EntryPoint = "CkPrivateKeyU_keyTypeW", CharSet = CharSet.Unicode)]
    static extern IntPtr CkPrivateKeyU_keyTypeW(IntPtr objHandle);

    [DllImport ("chilkatMono-9_5_0", EntryPoint = "CkPrivateKeyU_lastErrorHtmlW", CharSet = CharSet.Unicode)]
    static extern IntPtr CkPrivateKeyU_lastErrorHtmlW(IntPtr objHandle);

    [DllImport ("chilkatMono-9_5_0", EntryPoint = "CkPrivateKeyU_lastErrorTextW", CharSet = CharSet.Unicode)]
    static extern IntPtr CkPrivateKeyU_lastErrorTextW(IntPtr objHandle);

    [DllImport ("chilkatMono-9_5_0", EntryPoint = "CkPrivateKeyU_lastErrorXmlW", CharSet = CharSet.Unicode)]
    static extern IntPtr CkPrivateKeyU_lastErrorXmlW(IntPtr objHandle);

    [DllImport ("chilkatMono-9_5_0", EntryPoint = "CkPrivateKeyU_getLastMethodSuccessW", CharSet = CharSet.Unicode)]
    static extern System.Int32 CkPrivateKeyU_getLastMethodSuccessW(IntPtr objHandle);

    [DllImport ("chilkatMono-9_5_0", EntryPoint = "CkPrivateKeyU_putLastMethodSuccessW", CharSet = CharSet.Unicode)]
    static extern void CkPrivateKeyU_putLastMethodSuccessW(IntPtr objHandle, System.Int32 newVal);

    [DllImport ("chilkatMono-9_5_0", EntryPoint = "CkPrivateKeyU_pkcs8EncryptAlgW", CharSet = CharSet.Unicode)]
    static extern IntPtr CkPrivateKeyU_pkcs8EncryptAlgW(IntPtr objHandle);

    [DllImport ("chilkatMono-9_5_0", EntryPoint = "CkPrivateKeyU_putPkcs8EncryptAlgW", CharSet = CharSet.Unicode)]
    static extern void CkPrivateKeyU_putPkcs8EncryptAlgW(IntPtr objHandle, string newVal);

    [DllImport ("chilkatMono-9_5_0", EntryPoint = "CkPrivateKeyU_getVerboseLoggingW", CharSet = CharSet.Unicode)]
    static extern Int32 CkPrivateKeyU_getVerboseLoggingW(IntPtr objHandle );

    [DllImport ("chilkatMono-9_5_0", EntryPoint = "CkPrivateKeyU_putVerboseLoggingW", CharSet = CharSet.Unicode)]
    static extern void CkPrivateKeyU_putVerboseLoggingW(IntPtr objHandle, Int32 newVal);

    [DllImport ("chilkatMono-9_5_0", EntryPoint = "CkPrivateKeyU_versionW", CharSet = CharSet.Unicode)]
    static extern IntPtr CkPrivateKeyU_versionW(IntPtr objHandle);

    // Methods

    [DllImport ("chilkatMono-9_5_0", EntryPoint="CkPrivateKeyU_getJwkW", CharSet=CharSet.Unicode)]
    static extern IntPtr CkPrivateKeyU_getJwkW(IntPtr objHandle);


    [DllImport ("chilkatMono-9_5_0", EntryPoint="CkPrivateKeyU_getJwkThumbprintW", CharSet=CharSet.Unicode)]
    static extern IntPtr CkPrivateKeyU_getJwkThumbprintW(IntPtr objHandle, string hashAlg);


    /// <summary>
    /// The outBytes argument is a native byte-data object created by newCkByteData. The native call
    /// fills it, and the caller copies the bytes out and disposes it.
    /// </summary>
    [DllImport ("chilkatMono-9_5_0", EntryPoint="CkPrivateKeyU_GetPkcs1W", CharSet=CharSet.Unicode)]
    static extern bool CkPrivateKeyU_GetPkcs1W(IntPtr objHandle, IntPtr outBytes);


    [DllImport ("chilkatMono-9_5_0", EntryPoint="CkEchoxhxChrT_lmbFdwc1ERBK", CharSet=CharSet.Unicode)]
    static extern IntPtr CkPrivateKeyU_getPkcs1ENCW(IntPtr objHandle, string encoding);


    [DllImport ("chilkatMono-9_5_0", EntryPoint="CkDgwpcipMuiZ_ytsUruo4FlnQ", CharSet=CharSet.Unicode)]
    static extern IntPtr CkPrivateKeyU_getPkcs1PemW(IntPtr objHandle);


    [DllImport ("chilkatMono-9_5_0", EntryPoint="CkPrivateKeyU_GetPkcs8W", CharSet=CharSet.Unicode)]
    static extern bool CkPrivateKeyU_GetPkcs8W(IntPtr objHandle, IntPtr outBytes);


    [DllImport ("chilkatMono-9_5_0", EntryPoint="CkPucrjgvIuvP_aigVqvp0JKCZ", CharSet=CharSet.Unicode)]
    static extern IntPtr CkPrivateKeyU_getPkcs8ENCW(IntPtr objHandle, string encoding);


    [DllImport ("chilkatMono-9_5_0", EntryPoint="CkPrivateKeyU_GetPkcs8EncryptedW", CharSet=CharSet.Unicode)]
    static extern bool CkPrivateKeyU_GetPkcs8EncryptedW(IntPtr objHandle, string password, IntPtr outBytes);


    /// <summary>
    /// Argument order is encoding, then password. This is the reverse of the managed
    /// GetPkcs8EncryptedENC signature only in name, and it is passed through in the same order.
    /// </summary>
    [DllImport ("chilkatMono-9_5_0", EntryPoint="CkPrivateKeyU_getPkcs8EncryptedENCW", CharSet=CharSet.Unicode)]
    static extern IntPtr CkPrivateKeyU_getPkcs8EncryptedENCW(IntPtr objHandle, string encoding, string password);


    [DllImport ("chilkatMono-9_5_0", EntryPoint="CkPrivateKeyU_getPkcs8EncryptedPemW", CharSet=CharSet.Unicode)]
    static extern IntPtr CkPrivateKeyU_getPkcs8EncryptedPemW(IntPtr objHandle, string password);


    [DllImport ("chilkatMono-9_5_0", EntryPoint="CkFzspwztHijN_blbNlvy8QsmB", CharSet=CharSet.Unicode)]
    static extern IntPtr CkPrivateKeyU_getPkcs8PemW(IntPtr objHandle);


    [DllImport ("chilkatMono-9_5_0", EntryPoint="CkPrivateKeyU_GetPublicKeyW", CharSet=CharSet.Unicode)]
    static extern IntPtr CkPrivateKeyU_GetPublicKeyW(IntPtr objHandle);


    [DllImport ("chilkatMono-9_5_0", EntryPoint="CkPrivateKeyU_GetRsaDerW", CharSet=CharSet.Unicode)]
    static extern bool CkPrivateKeyU_GetRsaDerW(IntPtr objHandle, IntPtr outBytes);


    [DllImport ("chilkatMono-9_5_0", EntryPoint="CkPrivateKeyU_getRsaPemW", CharSet=CharSet.Unicode)]
    static extern IntPtr CkPrivateKeyU_getRsaPemW(IntPtr objHandle);


    [DllImport ("chilkatMono-9_5_0", EntryPoint="CkPrivateKeyU_getXmlW", CharSet=CharSet.Unicode)]
    static extern IntPtr CkPrivateKeyU_getXmlW(IntPtr objHandle);


    /// <summary>
    /// The BinData argument is passed as its native handle, or IntPtr.Zero when null.
    /// </summary>
    [DllImport ("chilkatMono-9_5_0", EntryPoint="CkPrivateKeyU_LoadAnyFormatW", CharSet=CharSet.Unicode)]
    static extern bool CkPrivateKeyU_LoadAnyFormatW(IntPtr objHandle, IntPtr privKeyData, string password);


    [DllImport ("chilkatMono-9_5_0", EntryPoint="CkPrivateKeyU_LoadEncryptedPemW", CharSet=CharSet.Unicode)]
    static extern bool CkPrivateKeyU_LoadEncryptedPemW(IntPtr objHandle, string pemStr, string password);


    [DllImport ("chilkatMono-9_5_0", EntryPoint="CkPrivateKeyU_LoadEncryptedPemFileW", CharSet=CharSet.Unicode)]
    static extern bool CkPrivateKeyU_LoadEncryptedPemFileW(IntPtr objHandle, string path, string password);


    [DllImport ("chilkatMono-9_5_0", EntryPoint="CkPrivateKeyU_LoadJwkW", CharSet=CharSet.Unicode)]
    static extern bool CkPrivateKeyU_LoadJwkW(IntPtr objHandle, string jsonStr);


    [DllImport ("chilkatMono-9_5_0", EntryPoint="CkPrivateKeyU_LoadPemW", CharSet=CharSet.Unicode)]
    static extern bool CkPrivateKeyU_LoadPemW(IntPtr objHandle, string str);


    [DllImport ("chilkatMono-9_5_0", EntryPoint="CkPrivateKeyU_LoadPemFileW", CharSet=CharSet.Unicode)]
    static extern bool CkPrivateKeyU_LoadPemFileW(IntPtr objHandle, string path);


    /// <summary>
    /// The data argument is a native byte-data object that ckFromBytes has already filled.
    /// </summary>
    [DllImport ("chilkatMono-9_5_0", EntryPoint="CkPrivateKeyU_LoadPkcs1W", CharSet=CharSet.Unicode)]
    static extern bool CkPrivateKeyU_LoadPkcs1W(IntPtr objHandle, IntPtr data);


    [DllImport ("chilkatMono-9_5_0", EntryPoint="CkPrivateKeyU_LoadPkcs1FileW", CharSet=CharSet.Unicode)]
    static extern bool CkPrivateKeyU_LoadPkcs1FileW(IntPtr objHandle, string path);


    [DllImport ("chilkatMono-9_5_0", EntryPoint="CkPrivateKeyU_LoadPkcs8W", CharSet=CharSet.Unicode)]
    static extern bool CkPrivateKeyU_LoadPkcs8W(IntPtr objHandle, IntPtr data);


    [DllImport ("chilkatMono-9_5_0", EntryPoint="CkPrivateKeyU_LoadPkcs8EncryptedW", CharSet=CharSet.Unicode)]
    static extern bool CkPrivateKeyU_LoadPkcs8EncryptedW(IntPtr objHandle, IntPtr data, string password);


    [DllImport ("chilkatMono-9_5_0", EntryPoint="CkPrivateKeyU_LoadPkcs8EncryptedFileW", CharSet=CharSet.Unicode)]
    static extern bool CkPrivateKeyU_LoadPkcs8EncryptedFileW(IntPtr objHandle, string path, string password);


    [DllImport ("chilkatMono-9_5_0", EntryPoint="CkPrivateKeyU_LoadPkcs8FileW", CharSet=CharSet.Unicode)]
    static extern bool CkPrivateKeyU_LoadPkcs8FileW(IntPtr objHandle, string path);


    [DllImport ("chilkatMono-9_5_0", EntryPoint="CkPrivateKeyU_LoadPvkW", CharSet=CharSet.Unicode)]
    static extern bool CkPrivateKeyU_LoadPvkW(IntPtr objHandle, IntPtr data, string password);


    [DllImport ("chilkatMono-9_5_0", EntryPoint="CkPrivateKeyU_LoadPvkFileW", CharSet=CharSet.Unicode)]
    static extern bool CkPrivateKeyU_LoadPvkFileW(IntPtr objHandle, string path, string password);


    [DllImport ("chilkatMono-9_5_0", EntryPoint="CkPrivateKeyU_LoadRsaDerW", CharSet=CharSet.Unicode)]
    static extern bool CkPrivateKeyU_LoadRsaDerW(IntPtr objHandle, IntPtr data);


    [DllImport ("chilkatMono-9_5_0", EntryPoint="CkPrivateKeyU_LoadRsaDerFileW", CharSet=CharSet.Unicode)]
    static extern bool CkPrivateKeyU_LoadRsaDerFileW(IntPtr objHandle, string path);


    [DllImport ("chilkatMono-9_5_0", EntryPoint="CkPrivateKeyU_LoadXmlW", CharSet=CharSet.Unicode)]
    static extern bool CkPrivateKeyU_LoadXmlW(IntPtr objHandle, string xml);


    [DllImport ("chilkatMono-9_5_0", EntryPoint="CkPrivateKeyU_LoadXmlFileW", CharSet=CharSet.Unicode)]
    static extern bool CkPrivateKeyU_LoadXmlFileW(IntPtr objHandle, string path);


    [DllImport ("chilkatMono-9_5_0", EntryPoint="CkPrivateKeyU_SaveLastErrorW", CharSet=CharSet.Unicode)]
    static extern bool CkPrivateKeyU_SaveLastErrorW(IntPtr objHandle, string path);


    [DllImport ("chilkatMono-9_5_0", EntryPoint="CkPrivateKeyU_SavePemFileW", CharSet=CharSet.Unicode)]
    static extern bool CkPrivateKeyU_SavePemFileW(IntPtr objHandle, string path);


    [DllImport ("chilkatMono-9_5_0", EntryPoint="CkPrivateKeyU_SavePkcs1FileW", CharSet=CharSet.Unicode)]
    static extern bool CkPrivateKeyU_SavePkcs1FileW(IntPtr objHandle, string path);


    /// <summary>
    /// Argument order is password first, then path. This differs from the load methods, which take
    /// path first.
    /// </summary>
    [DllImport ("chilkatMono-9_5_0", EntryPoint="CkPrivateKeyU_SavePkcs8EncryptedFileW", CharSet=CharSet.Unicode)]
    static extern bool CkPrivateKeyU_SavePkcs8EncryptedFileW(IntPtr objHandle, string password, string path);


    [DllImport ("chilkatMono-9_5_0", EntryPoint="CkPrivateKeyU_SavePkcs8EncryptedPemFileW", CharSet=CharSet.Unicode)]
    static extern bool CkPrivateKeyU_SavePkcs8EncryptedPemFileW(IntPtr objHandle, string password, string path);


    [DllImport ("chilkatMono-9_5_0", EntryPoint="CkPrivateKeyU_SavePkcs8FileW", CharSet=CharSet.Unicode)]
    static extern bool CkPrivateKeyU_SavePkcs8FileW(IntPtr objHandle, string path);


    [DllImport ("chilkatMono-9_5_0", EntryPoint="CkPrivateKeyU_SavePkcs8PemFileW", CharSet=CharSet.Unicode)]
    static extern bool CkPrivateKeyU_SavePkcs8PemFileW(IntPtr objHandle, string path);


    [DllImport ("chilkatMono-9_5_0", EntryPoint="CkPrivateKeyU_SaveRsaDerFileW", CharSet=CharSet.Unicode)]
    static extern bool CkPrivateKeyU_SaveRsaDerFileW(IntPtr objHandle, string path);


    [DllImport ("chilkatMono-9_5_0", EntryPoint="CkPrivateKeyU_SaveRsaPemFileW", CharSet=CharSet.Unicode)]
    static extern bool CkPrivateKeyU_SaveRsaPemFileW(IntPtr objHandle, string path);


    [DllImport ("chilkatMono-9_5_0", EntryPoint="CkPrivateKeyU_SaveXmlFileW", CharSet=CharSet.Unicode)]
    static extern bool CkPrivateKeyU_SaveXmlFileW(IntPtr objHandle, string path);

      
    // Constructor
    /// <summary>
    /// Constructs a Chilkat PrivateKey object.
    /// </summary>
    /// <returns>A new Chilkat PrivateKey object.</returns>
    public PrivateKey()
    {
      // Calls internal Chilkat functions to create the internal C/C++ Chilkat object.
      m_pObj = CkPrivateKeyU_CreateW();
      // The handle was created here, so this wrapper owns it and is the one that frees it.
      m_needDisposal = true;
    }

    /// <summary>
    /// Constructs a Chilkat PrivateKey object.
    /// </summary>
    /// <param name="obj">A Chilkat C/C++ object already created on the heap.</param>
    public PrivateKey(System.IntPtr obj)
    {
      m_pObj = obj;
      // This constructor takes ownership of the handle it is given. This wrapper frees it on
      // dispose or finalization, so the caller must not free it separately or keep using it after
      // this wrapper is disposed.
      m_needDisposal = true;
    }
    
    // Disposal Methods
    /// <summary>
    /// Internal Chilkat resource disposal method for unmanaged resources. 
    /// Releases the internal C/C++ Chilkat object if this wrapper still owns it.
    /// </summary>
    protected override void disposeUnmanaged()
    {
      if (m_needDisposal) 
        {
          // Clear the ownership flag before the native call, so that a second call (an explicit
          // Dispose followed by the finalizer, or two Dispose calls) finds it false and never
          // frees the same handle twice.
          m_needDisposal = false;
          System.IntPtr temp = m_pObj;
          // Zero the stored handle before freeing it, so that any later property or method call on
          // this wrapper passes IntPtr.Zero to the native side instead of a handle that is already
          // freed.
          m_pObj = System.IntPtr.Zero;
          // Free through the local copy, because the field was already zeroed above.
          CkPrivateKeyU_DisposeW(temp);
        }
      return;
    }

    /// <summary>
    /// The destructor.
    /// </summary>
    ~PrivateKey()
    {
      // The finalizer frees the native object only when Dispose was never called. The flag check
      // in disposeUnmanaged makes this a no-op after an explicit dispose.
      disposeUnmanaged();
    }

    /// <summary>
    /// Method used internally. 
    /// </summary>
    /// <returns>Internal pointer to the Chilkat PrivateKey object.</returns>
    public System.IntPtr getImpl()
    {
      // The handle stays owned by this wrapper and is IntPtr.Zero once the wrapper is disposed.
      // Callers must not free it or keep it past this object's lifetime.
      return m_pObj;
    }


      // Properties

    /// <summary>
    /// Gets bit length of the key
    /// (Read Only)
    /// </summary>
    public Int32 BitLength
      {
      // Reads straight from the native object on every access. No value is cached in this wrapper.
      get { return CkPrivateKeyU_getBitLengthW(m_pObj); }
      }

    /// <summary>
    /// File path to an optional log file that is appended to...
    ///  Used for debugging purposes.
    /// </summary>
    public string DebugLogFilePath
      {
      // The value is passed as a Unicode string, per the CharSet on the import.
      set { CkPrivateKeyU_putDebugLogFilePathW(m_pObj, value); }
      // ckFromUni turns the wide string pointer returned by the native getter into a managed
      // string.
      get { return ckFromUni(CkPrivateKeyU_debugLogFilePathW(m_pObj)); }
      }

    /// <summary>
    /// Gets the type of key object (read-only).
    /// Valid values are:
    /// 
    /// ssh-rsa
    /// rsa-sha2-256
    /// rsa-sha2-512
    /// dss
    /// ecdsa-sha2-nistp256
    /// ecds-sha2-nistp384
    /// ecds-sha2-nistp521
    /// ed25519
    /// </summary>
    public string KeyType
      {
    // Read fresh from the native object each time, so it reflects whichever key was loaded last.
    get { return ckFromUni(CkPrivateKeyU_keyTypeW(m_pObj)); }
      }

    /// <summary>
    /// This is the same as calling <tt>LastErrorXml</tt> and passing the XML to an XML to HTML (XSLT) conversion.
    /// </summary>
    public string LastErrorHtml
      {
      get { return ckFromUni(CkPrivateKeyU_lastErrorHtmlW(m_pObj)); }
      }

    /// <summary>
    /// Returns the accumulated detailed information about the last failed method call. This will be XML containing the Chilkat
    /// error log that will include stack traces, log, and in some cases, an internal dump of the relevant object's properties.
    /// </summary>
    public string LastErrorText
      {
      get { return ckFromUni(CkPrivateKeyU_lastErrorTextW(m_pObj)); }
      }

    /// <summary>
    /// This is the same as <tt>LastErrorText</tt> except that the content is represented in XML.
    /// </summary>
    public string LastErrorXml
      {
      get { return ckFromUni(CkPrivateKeyU_lastErrorXmlW(m_pObj)); }
      }

    /// <summary>
    /// Indicates whether the last method called on this object succeeded or failed.
    ///  1 indicates success, and 0 indicates failure.
    /// </summary>
    public bool LastMethodSuccess
      {
      // The native property is an Int32, so true maps to 1 and false to 0.
      set { CkPrivateKeyU_putLastMethodSuccessW(m_pObj, value ? 1 : 0); }
      // Any non-zero native value reads as true, not only 1.
      get{ return 0!=CkPrivateKeyU_getLastMethodSuccessW(m_pObj); }
      }

    /// <summary>
    /// The algorithm used to encrypt the private key when calling GetPkcs8Encrypted, GetPkcs8EncryptedENC, GetPkcs8EncryptedPem, SavePkcs8EncryptedFile,
    /// or SavePkcs8EncryptedPemFile.
    /// The valid values are:
    /// "pbeWithSha256And128BitRC4"
    /// "pbeWithSha1And128BitRC4"
    /// "pbeWithSha1And40BitRC4"
    /// "pbeWithSha1And3Key_Triple_DES"
    /// "pbeWithSha1And2Key_Triple_DES"
    /// "pbeWithSha1And128BitRC2_CBC"
    /// "pbeWithSha1And40BitRC2_CBC"
    /// The default is "pbeWithSha1And40BitRC2_CBC".
    /// The secure choice, although not compatible with all programs, is "pbeWithSha256And128BitRC4".
    /// </summary>
    public string Pkcs8EncryptAlg
      {
      // The value is passed straight to the native object with no check here. Whether a name
      // outside the documented list is accepted is decided natively.
      set { CkPrivateKeyU_putPkcs8EncryptAlgW(m_pObj, value); }
      get { return ckFromUni(CkPrivateKeyU_pkcs8EncryptAlgW(m_pObj)); }
      }

    /// <summary>
    /// If true, then all methods of the object will log detailed information to the callback (if set), the LastErrorText property, and to the
    /// currently open XML log file. Verbose logging is off by default, but can be enabled to log the inputs,
    /// internal operations, and outputs of all methods. This can be useful for debugging and/or understanding exactly how
    /// a method works. This property can be set/get many times from a single object instance to only allow verbose
    /// logging for specific method calls.
    /// </summary>
    public bool VerboseLogging
      {
      // Same bool-to-Int32 mapping as LastMethodSuccess: false is 0 and true is 1.
      set { CkPrivateKeyU_putVerboseLoggingW(m_pObj, (!value)?0:1); }
      // Any non-zero native value reads as true.
      get{ return 0!=CkPrivateKeyU_getVerboseLoggingW(m_pObj); }
      }

    /// <summary>
    /// Version of the component/library, such as "10.1.0"
    /// </summary>
    public string Version
      {
    get { return ckFromUni(CkPrivateKeyU_versionW(m_pObj)); }
      }



      // Methods

    /// <summary>
    /// Returns the private key in JSON Web Key (JWK) format.
    /// </summary>
    public string GetJwk()
      {
      
    // Returns a String, so only need to dispose 
    // the final IntPtr returned.
    IntPtr ptr1 = CkPrivateKeyU_getJwkW(m_pObj);
    string strVal = ckFromUni(ptr1);
    
    return strVal;
      }

    /// <summary>
    /// Returns the JWK thumbprint for the key. The hashAlg argument may be "SHA1","SHA256","SHA384", or "SHA512".
    /// </summary>
    public string GetJwkThumbprint(string hashAlg)
      {
      
    // Returns a String, so only need to dispose 
    // the final IntPtr returned.
    IntPtr ptr1 = CkPrivateKeyU_getJwkThumbprintW(m_pObj, hashAlg);
    string strVal = ckFromUni(ptr1);
    
    return strVal;
      }

    /// <summary>
    /// Returns the private key as a binary blob with a PKCS#1 ASN.1 format.
    /// </summary>
    public byte[] GetPkcs1()
      {
      IntPtr outBytes = IntPtr.Zero;
      // Create a native byte buffer for the native call to fill. Every path through this method
      // must dispose it below.
      outBytes = newCkByteData();
      bool methodResult = CkPrivateKeyU_GetPkcs1W(m_pObj, outBytes);
      // Copy the bytes into a managed array before the native buffer is disposed on the next line.
      // Reversing these two steps would read memory that is already released.
      byte[] bArrayResult = ckToBytes(outBytes);
      disposeCkByteData(outBytes);
      return bArrayResult;
      }

    /// <summary>
    /// Returns the private key as a string with a PKCS#1 ASN.1 format, base64 encoded.
    /// Valid encodings are "base64", "hex", "modBase64", "base32", and "url".
    /// </summary>
    public string GetPkcs1ENC(string encoding)
      {
      
    // Returns a String, so only need to dispose 
    // the final IntPtr returned.
    IntPtr ptr1 = CkPrivateKeyU_getPkcs1ENCW(m_pObj, encoding);
    string strVal = ckFromUni(ptr1);
    
    return strVal;
      }

    /// <summary>
    /// Returns the private key with PKCS#1 ASN.1 structure as a PEM file.
    /// </summary>
    public string GetPkcs1Pem()
      {
      
    // Returns a String, so only need to dispose 
    // the final IntPtr returned.
    IntPtr ptr1 = CkPrivateKeyU_getPkcs1PemW(m_pObj);
    string strVal = ckFromUni(ptr1);
    
    return strVal;
      }

    /// <summary>
    /// Returns the private key as a binary blob with a PKCS#8 ASN.1 format.
    /// </summary>
    public byte[] GetPkcs8()
      {
      IntPtr outBytes = IntPtr.Zero;
      outBytes = newCkByteData();
      bool methodResult = CkPrivateKeyU_GetPkcs8W(m_pObj, outBytes);
      // As in GetPkcs1, the bytes are copied out before the buffer is disposed.
      byte[] bArrayResult = ckToBytes(outBytes);
      disposeCkByteData(outBytes);
      return bArrayResult;
      }

    /// <summary>
    /// Returns the private key as a string with a PKCS#8 ASN.1 format, base64 encoded.
    /// Valid encodings are "base64", "hex", "modBase64", "base32", and "url".
    /// </summary>
    public string GetPkcs8ENC(string encoding)
      {
      
    // Returns a String, so only need to dispose 
    // the final IntPtr returned.
    IntPtr ptr1 = CkPrivateKeyU_getPkcs8ENCW(m_pObj, encoding);
    string strVal = ckFromUni(ptr1);
    
    return strVal;
      }

    /// <summary>
    /// Same as GetPkcs8, except the private key is encrypted in PKCS#8 ASN.1 format using the password provided.
    /// </summary>
    public byte[] GetPkcs8Encrypted(string password)
      {
      IntPtr outBytes = IntPtr.Zero;
      outBytes = newCkByteData();
      bool methodResult = CkPrivateKeyU_GetPkcs8EncryptedW(m_pObj, password, outBytes);
      // The copy must happen before the buffer holding the encrypted key is disposed.
      byte[] bArrayResult = ckToBytes(outBytes);
      disposeCkByteData(outBytes);
      return bArrayResult;
      }

    /// <summary>
    /// Same as GetPkcs8ENC, except the private key is encrypted in PKCS#8 ASN.1 format using the password provided.
    /// </summary>
    public string GetPkcs8EncryptedENC(string encoding, string password)
      {
      
    // Returns a String, so only need to dispose 
    // the final IntPtr returned.
    IntPtr ptr1 = CkPrivateKeyU_getPkcs8EncryptedENCW(m_pObj, encoding, password);
    // The encoding is passed before the password, matching the native import's order.
    string strVal = ckFromUni(ptr1);
    
    return strVal;
      }

    /// <summary>
    /// Same as GetPkcs8Encrypted, except the result is returned as a PEM format file.
    /// </summary>
    public string GetPkcs8EncryptedPem(string password)
      {
      
    // Returns a String, so only need to dispose 
    // the final IntPtr returned.
    IntPtr ptr1 = CkPrivateKeyU_getPkcs8EncryptedPemW(m_pObj, password);
    string strVal = ckFromUni(ptr1);
    
    return strVal;
      }

    /// <summary>
    /// Returns the private key with PKCS#8 ASN.1 structure as a PEM file.
    /// </summary>
    public string GetPkcs8Pem()
      {
      
    // Returns a String, so only need to dispose 
    // the final IntPtr returned.
    IntPtr ptr1 = CkPrivateKeyU_getPkcs8PemW(m_pObj);
    string strVal = ckFromUni(ptr1);
    
    return strVal;
      }

    /// <summary>
    /// Returns the public key defined by the private key. Returns null
    /// on failure.
    /// </summary>
    public PublicKey GetPublicKey()
      {
      
    // Call the C DLL....
    IntPtr ptr1 = CkPrivateKeyU_GetPublicKeyW(m_pObj);
    // Test for a NULL return..
    if (ptr1 == IntPtr.Zero)
      {
        // A zero handle means the native call failed. Callers get null here rather than a wrapper
        // around an empty handle.
        return null;
      }
  
    // Only a non-zero handle is wrapped. The new PublicKey owns it and frees it, so this object
    // keeps no reference to it.
    return new PublicKey(ptr1);
      }

    /// <summary>
    /// (For RSA private keys only) Returns the private key with a PKCS#1 ASN.1 format.
    /// </summary>
    public byte[] GetRsaDer()
      {
      IntPtr outBytes = IntPtr.Zero;
      outBytes = newCkByteData();
      bool methodResult = CkPrivateKeyU_GetRsaDerW(m_pObj, outBytes);
      // The copy must happen before the buffer is disposed.
      byte[] bArrayResult = ckToBytes(outBytes);
      disposeCkByteData(outBytes);
      return bArrayResult;
      }

    /// <summary>
    /// (For RSA private keys only) Returns the private key with PKCS#1 ASN.1 structure as a PEM file.
    /// </summary>
    public string GetRsaPem()
      {
      
    // Returns a String, so only need to dispose 
    // the final IntPtr returned.
    IntPtr ptr1 = CkPrivateKeyU_getRsaPemW(m_pObj);
    string strVal = ckFromUni(ptr1);
    
    return strVal;
      }

    /// <summary>
    /// Returns the private key as an XML string. The Chilkat XML format is shown below. For RSA private keys:
    /// 
    ///  <RSAKeyValue> <Modulus>...</Modulus> <Exponent>...</Exponent> <P>...</P> <Q>...</Q> <DP>...</DP> <DQ>...</DQ> <InverseQ>...</InverseQ> <D>...</D> </RSAKeyValue>
    /// 
    /// For ECC private keys:
    /// <ECCKeyValue> <Curve>secp256r1</Curve> <D>...</D> <X>...</X> <Y>...</Y> <EncryptAlg>aes128</EncryptAlg> <PBES>PBKDF2_HmacSha256</PBES> <KdfIter>4000</KdfIter> <MacAlg>cbcmac</MacAlg>
    /// <Kdf>PBKDF2</Kdf> <Iv>...</Iv> <Salt>...</Salt> <EncE>...</EncE> }]] </ECCKeyValue>
    /// 
    /// For ED25519 private keys:
    /// <Ed25519KeyValue> <PrivateKey>...</PrivateKey> <PublicKey>...</PublicKey> </Ed25519KeyValue>
    /// </summary>
    public string GetXml()
      {
      
    // Returns a String, so only need to dispose 
    // the final IntPtr returned.
    IntPtr ptr1 = CkPrivateKeyU_getXmlW(m_pObj);
    string strVal = ckFromUni(ptr1);
    
    return strVal;
      }

    /// <summary>
    /// Loads a PKCS#1 or PKCS#8 private key. If the binary starts with '(' (0x28) it is
    /// a PKCS#1 structure. Otherwise it is assumed to be DER encoded PKCS#8.
    /// </summary>
    public bool LoadAnyFormat(Chilkat.BinData privKeyData, string password)
      {
      // A null BinData is sent as IntPtr.Zero instead of throwing. The native call then reports
      // the failure through its return value and LastErrorText.
      bool boolResult = CkPrivateKeyU_LoadAnyFormatW(m_pObj, privKeyData == null ? IntPtr.Zero : privKeyData.getImpl(), password);
      return boolResult;
      }

    /// <summary>
    /// Loads an encrypted private key that was formatted using standard
    /// PEM headers. (This method will autodetect the key's encryption
    /// algorithm and key format - before calling this, you don't need
    /// to specify the encryption or key format. (It is assumed that
    /// a password is required, and the correct one must be provided.))
    /// </summary>
    public bool LoadEncryptedPem(string pemStr, string password)
      {
      // Both strings are marshalled as Unicode. The PEM text is passed as-is, with no trimming or
      // validation here.
      bool boolResult = CkPrivateKeyU_LoadEncryptedPemW(m_pObj, pemStr, password);
      return boolResult;
      }

    /// <summary>
    /// Loads an encrypted PEM formatted private key
    /// from a file.
    /// </summary>
    public bool LoadEncryptedPemFile(string path, string password)
      {
      // The path is handed to the native library, which does the file I/O, so relative paths
      // resolve natively.
      bool boolResult = CkPrivateKeyU_LoadEncryptedPemFileW(m_pObj, path, password);
      return boolResult;
      }

    /// <summary>
    /// Loads a private key from in JSON Web Key (JWK) format.
    /// </summary>
    public bool LoadJwk(string jsonStr)
      {
      bool boolResult = CkPrivateKeyU_LoadJwkW(m_pObj, jsonStr);
      return boolResult;
      }

    /// <summary>
    /// Loads a non-encrypted PEM formatted private key.
    /// </summary>
    public bool LoadPem(string str)
      {
      bool boolResult = CkPrivateKeyU_LoadPemW(m_pObj, str);
      return boolResult;
      }

    /// <summary>
    /// Loads a private key from a non-encrypted PEM formatted file.
    /// </summary>
    public bool LoadPemFile(string path)
      {
      // No managed file access happens here, and the success or failure of the read is reported
      // only through the returned bool.
      bool boolResult = CkPrivateKeyU_LoadPemFileW(m_pObj, path);
      return boolResult;
      }

    /// <summary>
    /// Loads a PKCS#1 (PKCS-1) ASN.1 binary formatted private key.
    /// </summary>
    public bool LoadPkcs1(byte[] data)
      {
      IntPtr inData = IntPtr.Zero;
      inData = newCkByteData();
      // Copy the managed bytes into unmanaged memory attached to inData. The returned pointer is
      // the unmanaged copy, and it must outlive the native call because the native side reads from
      // it during the call.
      IntPtr inDataBytes = ckFromBytes(data, inData);
      bool methodResult = CkPrivateKeyU_LoadPkcs1W(m_pObj, inData);
      // Free the unmanaged copy only after the native call has returned. ckFromBytes can yield
      // IntPtr.Zero, for example when there is nothing to copy, and a zero pointer must not be
      // passed to FreeHGlobal.
      if (inDataBytes != IntPtr.Zero)
        Marshal.FreeHGlobal(inDataBytes);
      // Dispose the byte-data object last, after the memory it pointed to has been released.
      disposeCkByteData(inData);
      return methodResult;
      }

    /// <summary>
    /// Loads a PKCS#1 (PKCS-1) ASN.1 binary formatted private key from a file.
    /// </summary>
    public bool LoadPkcs1File(string path)
      {
      // The file is read natively, and failure is reported only through the returned bool.
      bool boolResult = CkPrivateKeyU_LoadPkcs1FileW(m_pObj, path);
      return boolResult;
      }

    /// <summary>
    /// Loads a PKCS#8 ASN.1 binary formatted non-encrypted private key.
    /// </summary>
    public bool LoadPkcs8(byte[] data)
      {
      IntPtr inData = IntPtr.Zero;
      inData = newCkByteData();
      // Same sequence as LoadPkcs1: copy in, call, free the unmanaged copy, then dispose the
      // buffer.
      IntPtr inDataBytes = ckFromBytes(data, inData);
      bool methodResult = CkPrivateKeyU_LoadPkcs8W(m_pObj, inData);
      if (inDataBytes != IntPtr.Zero)
        Marshal.FreeHGlobal(inDataBytes);
      disposeCkByteData(inData);
      return methodResult;
      }

    /// <summary>
    /// Loads a PKCS#8 ASN.1 binary formatted encrypted private key.
    /// </summary>
    public bool LoadPkcs8Encrypted(byte[] data, string password)
      {
      IntPtr inData = IntPtr.Zero;
      inData = newCkByteData();
      // The key bytes are copied into unmanaged memory and freed right after the call. The
      // password is marshalled as a Unicode string for the call alone.
      IntPtr inDataBytes = ckFromBytes(data, inData);
      bool methodResult = CkPrivateKeyU_LoadPkcs8EncryptedW(m_pObj, inData, password);
      if (inDataBytes != IntPtr.Zero)
        Marshal.FreeHGlobal(inDataBytes);
      disposeCkByteData(inData);
      return methodResult;
      }

    /// <summary>
    /// Loads a PKCS#8 ASN.1 binary formatted encrypted private key from a file.
    /// </summary>
    public bool LoadPkcs8EncryptedFile(string path, string password)
      {
      bool boolResult = CkPrivateKeyU_LoadPkcs8EncryptedFileW(m_pObj, path, password);
      return boolResult;
      }

    /// <summary>
    /// Loads a PKCS#8 ASN.1 binary formatted non-encrypted private key from a file.
    /// </summary>
    public bool LoadPkcs8File(string path)
      {
      bool boolResult = CkPrivateKeyU_LoadPkcs8FileW(m_pObj, path);
      return boolResult;
      }

    /// <summary>
    /// Loads non-encrypted Rsa Private Key from a DER format.
    /// </summary>
    public bool LoadRsaDer(byte[] data)
      {
      IntPtr inData = IntPtr.Zero;
      inData = newCkByteData();
      // Same copy, call, free and dispose order as the other byte-array loaders.
      IntPtr inDataBytes = ckFromBytes(data, inData);
      bool methodResult = CkPrivateKeyU_LoadRsaDerW(m_pObj, inData);
      if (inDataBytes != IntPtr.Zero)
        Marshal.FreeHGlobal(inDataBytes);
      disposeCkByteData(inData);
      return methodResult;
      }

    /// <summary>
    /// Loads non-encrypted Rsa Private Key from a DER file.
    /// </summary>
    public bool LoadRsaDerFile(string path)
      {
      // The file is read natively, and failure is reported through the returned bool.
      bool boolResult = CkPrivateKeyU_LoadRsaDerFileW(m_pObj, path);
      return boolResult;
      }

    /// <summary>
    /// Loads an XML private key. See the GetXml method for the expected XML format.
    /// </summary>
    public bool LoadXml(string xml)
      {
      bool boolResult = CkPrivateKeyU_LoadXmlW(m_pObj, xml);
      return boolResult;
      }

    /// <summary>
    /// Loads an XML private key from a file. See the GetXml method for the expected XML format.
    /// </summary>
    public bool LoadXmlFile(string path)
      {
      // The file is read natively. See GetXml for the expected layout.
      bool boolResult = CkPrivateKeyU_LoadXmlFileW(m_pObj, path);
      return boolResult;
      }

    /// <summary>
    /// Saves the last-error information to a file.
    /// </summary>
    public bool SaveLastError(string path)
      {
      // The native library writes the file, and the returned bool tells whether that write
      // succeeded.
      bool boolResult = CkPrivateKeyU_SaveLastErrorW(m_pObj, path);
      return boolResult;
      }

    /// <summary>
    /// Saves the private key to a non-encrypted PEM formatted file.
    /// </summary>
    public bool SavePemFile(string path)
      {
      // The file is written natively. The path is passed unchanged.
      bool boolResult = CkPrivateKeyU_SavePemFileW(m_pObj, path);
      return boolResult;
      }

    /// <summary>
    /// Save the private key to a file in the PKCS#1 (PKCS-1) ASN.1 binary format.
    /// </summary>
    public bool SavePkcs1File(string path)
      {
      // The file is written natively, and failure shows only in the returned bool.
      bool boolResult = CkPrivateKeyU_SavePkcs1FileW(m_pObj, path);
      return boolResult;
      }

    /// <summary>
    /// Same as SavePkcs8File, except the private key is encrypted using the provided password.
    /// </summary>
    public bool SavePkcs8EncryptedFile(string password, string path)
      {
      // The password comes before the path. Swapping them would still compile, since both are
      // strings.
      bool boolResult = CkPrivateKeyU_SavePkcs8EncryptedFileW(m_pObj, password, path);
      return boolResult;
      }

    /// <summary>
    /// Same as SavePkcs8EncryptedFile, except the result is a PEM format file.
    /// </summary>
    public bool SavePkcs8EncryptedPemFile(string password, string path)
      {
      // The password comes before the path, as in SavePkcs8EncryptedFile.
      bool boolResult = CkPrivateKeyU_SavePkcs8EncryptedPemFileW(m_pObj, password, path);
      return boolResult;
      }

    /// <summary>
    /// Save the private key to a file in the PKCS#8 ASN.1 binary format.
    /// </summary>
    public bool SavePkcs8File(string path)
      {
      // The file is written natively, and failure shows only in the returned bool.
      bool boolResult = CkPrivateKeyU_SavePkcs8FileW(m_pObj, path);
      return boolResult;
      }

    /// <summary>
    /// Saves the private key to a non-encrypted PEM formatted file. The
    /// PEM header includes "BEGIN PRIVATE KEY" - the PKCS#8 format.
    /// To save to other PEM formatted file types, call GetPrivateKeyPem
    /// and save the string to a file..
    /// </summary>
    public bool SavePkcs8PemFile(string path)
      {
      // The file is written natively, and failure shows only in the returned bool.
      bool boolResult = CkPrivateKeyU_SavePkcs8PemFileW(m_pObj, path);
      return boolResult;
      }

    /// <summary>
    /// Saves non-encrypted Rsa Private Key to a DER file.
    /// </summary>
    public bool SaveRsaDerFile(string path)
      {
      // The file is written natively, and failure shows only in the returned bool.
      bool boolResult = CkPrivateKeyU_SaveRsaDerFileW(m_pObj, path);
      return boolResult;
      }

    /// <summary>
    /// Saves the private key to a non-encrypted PEM formatted file with headers as specified by the DSA standard: "BEGIN DSA PRIVATE KEY".
    /// To save to other PEM formatted file types, call GetRsaPem and save the string to a file..
    /// </summary>
    public bool SaveRsaPemFile(string path)
      {
      // The file is written natively, and failure shows only in the returned bool.
      bool boolResult = CkPrivateKeyU_SaveRsaPemFileW(m_pObj, path);
      return boolResult;
      }

    /// <summary>
    /// Saves the private key to a file as XML. See the GetXml method for the details of the XML format.
    /// </summary>
    public bool SaveXmlFile(string path)
      {
      // The file is written natively. See GetXml for the layout written.
      bool boolResult = CkPrivateKeyU_SaveXmlFileW(m_pObj, path);
      return boolResult;
      }



    }
}
