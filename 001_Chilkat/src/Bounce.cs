namespace Chilkat
{
using System;
using System.Runtime.InteropServices;
// CkBounce
/// <summary>
/// Wrapper class for the Chilkat CkBounce class.
/// </summary>
public class Bounce : CkObject
    {
    private IntPtr m_pObj;
    [DllImport(ChilkatConst.DllPath, EntryPoint = "CkBounceU_CreateW", CharSet = CharSet.Unicode)]
    static extern IntPtr CkBounceU_CreateW();
    [DllImport(ChilkatConst.DllPath, EntryPoint = "CkBounceU_DisposeW", CharSet = CharSet.Unicode)]
    static extern void CkBounceU_DisposeW(IntPtr pObj);
    [DllImport(ChilkatConst.DllPath, EntryPoint = "CkBounceU_bounceAddressW", CharSet = CharSet.Unicode)]
    static extern IntPtr CkBounceU_bounceAddressW(IntPtr pObj);
    [DllImport(ChilkatConst.DllPath, EntryPoint = "CkBounceU_bounceDataW", CharSet = CharSet.Unicode)]
    static extern IntPtr CkBounceU_bounceDataW(IntPtr pObj);
    [DllImport(ChilkatConst.DllPath, EntryPoint = "CkBounceU_getBounceTypeW", CharSet = CharSet.Unicode)]
    static extern int CkBounceU_getBounceTypeW(IntPtr pObj);
    [DllImport(ChilkatConst.DllPath, EntryPoint = "CkBounceU_debugLogFilePathW", CharSet = CharSet.Unicode)]
    static extern IntPtr CkBounceU_debugLogFilePathW(IntPtr pObj);
    [DllImport(ChilkatConst.DllPath, EntryPoint = "CkBounceU_putDebugLogFilePathW", CharSet = CharSet.Unicode)]
    static extern void CkBounceU_putDebugLogFilePathW(IntPtr pObj, [MarshalAs( UnmanagedType.LPWStr)] string val);
    [DllImport(ChilkatConst.DllPath, EntryPoint = "CkBounceU_lastErrorHtmlW", CharSet = CharSet.Unicode)]
    static extern IntPtr CkBounceU_lastErrorHtmlW(IntPtr pObj);
    [DllImport(ChilkatConst.DllPath, EntryPoint = "CkBounceU_lastErrorTextW", CharSet = CharSet.Unicode)]
    static extern IntPtr CkBounceU_lastErrorTextW(IntPtr pObj);
    [DllImport(ChilkatConst.DllPath, EntryPoint = "CkBounceU_lastErrorXmlW", CharSet = CharSet.Unicode)]
    static extern IntPtr CkBounceU_lastErrorXmlW(IntPtr pObj);
    [DllImport(ChilkatConst.DllPath, EntryPoint = "CkBounceU_getLastMethodSuccessW", CharSet = CharSet.Unicode)]
    static extern int CkBounceU_getLastMethodSuccessW(IntPtr pObj);
    [DllImport(ChilkatConst.DllPath, EntryPoint = "CkBounceU_putLastMethodSuccessW", CharSet = CharSet.Unicode)]
    static extern void CkBounceU_putLastMethodSuccessW(IntPtr pObj, int val);
    [DllImport(ChilkatConst.DllPath, EntryPoint = "CkBounceU_getVerboseLoggingW", CharSet = CharSet.Unicode)]
    static extern int CkBounceU_getVerboseLoggingW(IntPtr pObj);
    [DllImport(ChilkatConst.DllPath, EntryPoint = "CkBounceU_putVerboseLoggingW", CharSet = CharSet.Unicode)]
    static extern void CkBounceU_putVerboseLoggingW(IntPtr pObj, int val);
    [DllImport(ChilkatConst.DllPath, EntryPoint = "CkBounceU_versionW", CharSet = CharSet.Unicode)]
    static extern IntPtr CkBounceU_versionW(IntPtr pObj);
    [DllImport(ChilkatConst.DllPath, EntryPoint = "CkBounceU_ExamineEmailW", CharSet = CharSet.Unicode)]
    static extern int CkBounceU_ExamineEmailW(IntPtr pObj, IntPtr email);
    [DllImport(ChilkatConst.DllPath, EntryPoint = "CkBounceU_ExamineEmlW", CharSet = CharSet.Unicode)]
    static extern int CkBounceU_ExamineEmlW(IntPtr pObj, [MarshalAs( UnmanagedType.LPWStr)] string emlFilename);
    [DllImport(ChilkatConst.DllPath, EntryPoint = "CkBounceU_ExamineMimeW", CharSet = CharSet.Unicode)]
    static extern int CkBounceU_ExamineMimeW(IntPtr pObj, [MarshalAs( UnmanagedType.LPWStr)] string mimeText);
    [DllImport(ChilkatConst.DllPath, EntryPoint = "CkBounceU_SaveLastErrorW", CharSet = CharSet.Unicode)]
    static extern int CkBounceU_SaveLastErrorW(IntPtr pObj, [MarshalAs( UnmanagedType.LPWStr)] string path);
    [DllImport(ChilkatConst.DllPath, EntryPoint = "CkBounceU_UnlockComponentW", CharSet = CharSet.Unicode)]
    static extern int CkBounceU_UnlockComponentW(IntPtr pObj, [MarshalAs( UnmanagedType.LPWStr)] string unlockCode);
    private bool m_needDisposal = false;
    /// <summary>
    /// Constructor for the Bounce class.
    /// </summary>
    public Bounce()
        {
        m_pObj = CkBounceU_CreateW();
        m_needDisposal = true;
        }

    /// <summary>
    /// Internal Use Only.
    /// </summary>
    public Bounce(IntPtr p)
        {
        m_pObj = p;
        m_needDisposal = true;
        }



    /// <summary>
    /// Called to dispose unmanaged resources.
    /// </summary>
    protected override void disposeUnmanaged()
        {
        if (m_needDisposal)
            {
            m_needDisposal = false;
            IntPtr tmp = m_pObj;
            m_pObj = IntPtr.Zero;
            CkBounceU_DisposeW(tmp);
            }
        }

    /// <summary>
    /// Destructor.
    /// </summary>
    ~Bounce()
        {
        disposeUnmanaged();
        }

    /// <summary>
    /// Internal Use Only.
    /// Returns the native handle of the wrapped C++ object.
    /// </summary>
    public IntPtr getImpl()
        {
        return m_pObj;
        }
        
    /// <summary>
    /// When any number of bounce messages are examined and analyzed, it is important to know which bounce-message indicated the bounced-address. For example, maybe the first bounce-message indicated that addr@example.com bounced, but then a 2nd bounce-message indicated that the message might have reached the destination. Which one is correct? 
    /// 
    /// Assuming that you've looped through all bounce messages, the BounceAddress property indicates the bounce-message where the stated bounced-address was deemed most likely by Chilkat's proprietary algorithm.
    /// 
    /// 
    /// 
    /// </summary>
    public string BounceAddress {
        // Each read crosses into native code and builds a new managed string. Cache the value when
        // reading it repeatedly.
        get { return ckFromUni(CkBounceU_bounceAddressW(m_pObj)); }
        }
        
    /// <summary>
    /// When any number of bounce messages are examined and analyzed, it is important to know which bounce-message (if any) indicated a permanent failure. For example, maybe the first bounce-message indicated that addr@example.com bounced, but then a 2nd bounce-message indicated that the message might have reached the destination. Which one is correct? 
    /// 
    /// Assuming that you've looped through all bounce messages, the BounceData property indicates a bounce-message where a permanent failure was detected. If there is more than one bounce message that indicates a permanent failure, then this property indicates the first occuring failure.
    /// 
    /// 
    /// 
    /// </summary>
    public string BounceData {
        get { return ckFromUni(CkBounceU_bounceDataW(m_pObj)); }
        }
        
    /// <summary>
    /// Indicates the type of bounce based on the last examined bounce-message.
    /// 
    /// Possible values are as follows: 
    /// 
    ///  1000 = Permanent Failure - The bounce message is a permanent failure (no hope for future delivery). 
    ///  2000 = Temporary Failure - The bounce message is a temporary failure (i.e. there might be hope for future delivery). Typically caused by a mail server being too busy, offline for a short amount of time for maintenance, etc. 
    /// 
    /// 
    /// 
    /// </summary>
    public int BounceType {
        // The values documented above are 1000 for a permanent failure and 2000 for a temporary
        // one. Any other value is returned exactly as the native code reports it.
        get { return CkBounceU_getBounceTypeW(m_pObj); }
        }
        
    /// <summary>
    /// Specifies the filename of the HTTP debug log. (The Bounce class does not use HTTP). This property is seldom needed and should generally left empty. It is intended for debugging.
    /// 
    /// </summary>
    public string DebugLogFilePath {
        // The getter and setter each cross the native boundary. The setter passes the string to
        // native code, which holds it.
        get { return ckFromUni(CkBounceU_debugLogFilePathW(m_pObj)); }
        set { CkBounceU_putDebugLogFilePathW(m_pObj, value); }
        }
        
    /// <summary>
    /// This property is updated each time a method returns to specify more detailed information about the success or failure of the method call. This property can be queried after calling any method, regardless of whether the method returns a boolean result. The contents of the property are replaced with each method invocation. If a method returns True (i.e. "success"), the LastErrorHtml property may or may not contain information depending on the method and whether verbose logging has been enabled. (Verbose logging can be enabled by setting the VerboseLogging property to true.) If a method returns False (i.e. "failure"), then the LastErrorHtml provides more detailed information about the error, including relevant property values. 
    /// 
    /// 
    /// Note: The LastError properties are not free-threaded. Applications requiring multi-threading should use the LastErrorText property instead.
    /// 
    /// 
    /// </summary>
    public string LastErrorHtml {
        // The LastError* values reflect only the most recent call on this object. Read them right
        // after the call they describe, before making any other call.
        get { return ckFromUni(CkBounceU_lastErrorHtmlW(m_pObj)); }
        }
        
    /// <summary>
    /// A readable string describing the last error.
    /// 
    /// </summary>
    public string LastErrorText {
        get { return ckFromUni(CkBounceU_lastErrorTextW(m_pObj)); }
        }
        
    /// <summary>
    /// This property is updated each time a method returns to specify more detailed information about the success or failure of the method call. This property can be queried after calling any method, regardless of whether the method returns a boolean result. The contents of the property are replaced with each method invocation. If a method returns True (i.e. "success"), the LastErrorXml may or may not contain information depending on the method and whether verbose logging has been enabled. (Verbose logging can be enabled by setting the VerboseLogging property to true.) If a method returns False (i.e. "failure"), then the LastErrorXml provides more detailed information about the error, including relevant property values. 
    /// 
    /// Note: The LastError properties are not free-threaded. Applications requiring multi-threading should use the LastErrorText property instead.
    /// 
    /// 
    /// </summary>
    public string LastErrorXml {
        get { return ckFromUni(CkBounceU_lastErrorXmlW(m_pObj)); }
        }
        
    /// <summary>
    /// Indicates the success or failure of the most recent method called.
    /// 
    /// </summary>
    public bool LastMethodSuccess {
        // This is the same int-to-bool convention as the other flags. Setting it writes straight
        // to the native object.
        get { return CkBounceU_getLastMethodSuccessW(m_pObj) == 0 ? false : true; }
        set { CkBounceU_putLastMethodSuccessW(m_pObj, value ? 1 : 0); }
        }
        
    /// <summary>
    /// If set to true, then a verbose log is recorded to aid in debugging.
    /// 
    /// </summary>
    public bool VerboseLogging {
        // Enabling verbose logging can change what LastErrorHtml and LastErrorXml contain even
        // when a call succeeds.
        get { return CkBounceU_getVerboseLoggingW(m_pObj) == 0 ? false : true; }
        set { CkBounceU_putVerboseLoggingW(m_pObj, value ? 1 : 0); }
        }
        
    /// <summary>
    /// Version of this component/DLL
    /// 
    /// </summary>
    public string Version {
        get { return ckFromUni(CkBounceU_versionW(m_pObj)); }
        }
        
    /// <summary>
    /// Examines the email and determines whether a failure has occurred. If a failure has occurred, then the information about the failure is available in the properties of this object. 
    /// 
    /// It is also important to note that one can repeatedly call this method with different bounce messages (but for the same original message). Calling will set the Bounce object's properties to information about the failure. Calling for the Nth time has the effect of combining information from the N-1 bounce messages together into the final set of information available in the object.
    /// 
    /// Typically, one would call this method to analyze the original message to be sure it was successfully received and hasn't been bounced. One would then check for any bounce messages in the inbox and examine each one. Then one would save the inbox changes. Saving the inbox is important to avoid analyzing the same bounce messages again later. ExamineEmail returns true upon success or false otherwise. If the method fails it's most likely because the email object does not contain mail headers to qualify as a legit email.
    /// 
    /// </summary>
    public bool ExamineEmail(Email email)
        {
        // The native object keeps its results across calls, combining information from earlier
        // examinations into its properties. A null email is sent as IntPtr.Zero and is reported
        // through the return value.
        int retVal = CkBounceU_ExamineEmailW(m_pObj, (email == null) ? System.IntPtr.Zero : email.getImpl());
        return (retVal == 0) ? false : true;
        }

    /// <summary>
    /// Same as ExamineEmail, but loads the input from the first email in the EML file given by emlFilename.
    /// 
    /// </summary>
    public bool ExamineEml(string emlFilename)
        {
        // Only the first message in the file is examined, as stated in the summary above.
        int retVal = CkBounceU_ExamineEmlW(m_pObj, emlFilename);
        return (retVal == 0) ? false : true;
        }

    /// <summary>
    /// Same as ExamineEmail, but inputs the bounce message from MIME in a string.
    /// 
    /// </summary>
    public bool ExamineMime(string mimeText)
        {
        int retVal = CkBounceU_ExamineMimeW(m_pObj, mimeText);
        return (retVal == 0) ? false : true;
        }

    /// <summary>
    /// Can be called to save the LastError* properties to an XML file.
    /// 
    /// </summary>
    public bool SaveLastError(string path)
        {
        // Failure is reported only through the returned bool, not through an exception.
        int retVal = CkBounceU_SaveLastErrorW(m_pObj, path);
        return (retVal == 0) ? false : true;
        }

    /// <summary>
    /// Unlocks the component allowing for the full functionality to be used.
    /// 
    /// </summary>
    public bool UnlockComponent(string unlockCode)
        {
        // The unlock code is passed straight to native code. Whether other methods work can depend
        // on this call succeeding.
        int retVal = CkBounceU_UnlockComponentW(m_pObj, unlockCode);
        return (retVal == 0) ? false : true;
        }

    }
}
