/*
 * Wraps one native DKIM and DomainKey signing and verification object in a managed class. Each
 * property and method forwards to a P/Invoke entry point and passes the native handle m_pObj as
 * its first argument. A constructor creates or adopts that handle, and disposeUnmanaged releases
 * it once, whether it is reached directly or through the finalizer. Byte arrays are copied into
 * temporary native byte containers that live only for the length of one call. BinData, PrivateKey
 * and Task arguments are passed by their own handles, and the async methods wrap the handle they
 * get back in a new Task.
 */
using System;
using System.Runtime.InteropServices;

namespace Chilkat {
/// <summary>
/// Each instance owns exactly one native object. Every member after construction reads m_pObj, so
/// the handle must stay valid until disposeUnmanaged zeroes it.
/// </summary>
public class Dkim : CkObject
  {
    /// <summary>
    /// True while this instance is responsible for releasing m_pObj. Both constructors set it, and
    /// disposeUnmanaged clears it before the native release so that release happens at most once.
    /// </summary>
    private bool m_needDisposal;
    /// <summary>
    /// Native handle sent as the first argument of every CkDkimU call. It is reset to IntPtr.Zero
    /// during disposal, so getImpl and every later call see zero from then on.
    /// </summary>
    private IntPtr m_pObj;
    /// <summary>
    /// Each of these five fields keeps only the last delegate passed to its setter. Calling the
    /// setter again replaces the reference. Passing null clears the field and also forwards a null
    /// function pointer to native code.
    /// </summary>
    private Chilkat.Dkim.AbortCheck m_abortCheckCb;
    private Chilkat.Dkim.PercentDone m_percentDoneCb;
    private Chilkat.Dkim.ProgressInfo m_progressInfoCb;
    private Chilkat.Dkim.TaskIdCompleted m_taskIdCompletedCb;
    private Chilkat.Dkim.TextData m_textDataCb;

    ///////////////////////////////////////////////
    // Default constructor
    ///////////////////////////////////////////////
    public Dkim()
      {
      // Allocates a fresh native object, passing 1 as the bCallbackOwned argument, and keeps the
      // returned handle as this instance's own.
      m_pObj = CkDkimU_Create2W(1);
      m_needDisposal = true;
      }
    ///////////////////////////////////////////////
    // Native object constructor
    ///////////////////////////////////////////////
    public Dkim(IntPtr p)
      {
      // Adopts a handle that was created outside this class. Marking it as needing disposal means
      // this wrapper, and not the code that supplied the pointer, will release it.
      m_pObj = p;
      m_needDisposal = true;
      // Only the adopting constructor makes this call, and it makes it on the adopted handle
      // before any callback setter can run. The default constructor does not call it.
      CkDkimU_setupReturnedObjCb(m_pObj);
      }


    /// <summary>
    /// Every import here binds to the same native library. CharSet.Unicode together with the
    /// explicit LPWStr attributes sends each string parameter as a UTF-16 pointer, and a null
    /// string is sent as a null pointer.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    static extern IntPtr CkDkimU_Create2W(int bCallbackOwned);
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    static extern void CkDkimU_setupReturnedObjCb(IntPtr pObj);
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    static extern void CkDkimU_DisposeW(IntPtr pObj);

    /// <summary>
    /// The flag is cleared and the field is zeroed before the native release runs. A second call,
    /// whether explicit or from the finalizer, therefore finds m_needDisposal false and does
    /// nothing.
    /// </summary>
    protected override void disposeUnmanaged()
      {
      if (m_needDisposal) {
        m_needDisposal = false;
        // Copying the handle into a local lets m_pObj be cleared before CkDkimU_DisposeW runs.
        // While the native release is in progress, the instance already reports IntPtr.Zero and no
        // longer holds the freed pointer.
        IntPtr tempVar = m_pObj;
        m_pObj = IntPtr.Zero;
        CkDkimU_DisposeW(tempVar);
        }
      }

    /// <summary>
    /// Fallback for instances that were never disposed explicitly. When disposeUnmanaged has
    /// already run, the flag check makes this finalizer a no-op.
    /// </summary>
    ~Dkim()
      {
      disposeUnmanaged();
      }

    /// <summary>
    /// Returns the raw handle so other code can hand this object to native calls, the same way this
    /// class calls getImpl on BinData, PrivateKey and Task. After disposal the value is
    /// IntPtr.Zero.
    /// </summary>
    public IntPtr getImpl()
      {
      return m_pObj;
      }

    ////////////////////////////////////
    // Delegate definitions
    ////////////////////////////////////
    public delegate void AbortCheck([MarshalAs(UnmanagedType.Bool)]out bool abort);
    /// <summary>
    /// pctDone arrives as a 32-bit integer. As in AbortCheck, abort is an out parameter marshaled
    /// as a 4-byte BOOL, so the handler must assign it before returning control to native code.
    /// </summary>
    public delegate void PercentDone([MarshalAs(UnmanagedType.I4)]int pctDone, [MarshalAs(UnmanagedType.Bool)]out bool abort);
    /// <summary>
    /// Both name and value are read from native UTF-16 pointers and become managed strings for the
    /// duration of the callback.
    /// </summary>
    public delegate void ProgressInfo([MarshalAs(UnmanagedType.LPWStr)]string name, [MarshalAs(UnmanagedType.LPWStr)]string value);
    /// <summary>
    /// taskId carries no marshaling attribute, so it crosses the boundary as a plain 32-bit int.
    /// </summary>
    public delegate void TaskIdCompleted(int taskId);
    /// <summary>
    /// data is converted from a native UTF-16 pointer to a managed string each time the callback
    /// fires.
    /// </summary>
    public delegate void TextData([MarshalAs(UnmanagedType.LPWStr)]string data);

    ////////////////////////////////////
    // Abort Check Property
    ////////////////////////////////////
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    static extern void CkDkimU_setFnAbortCheckW(IntPtr pObj, Chilkat.Dkim.AbortCheck delegateFn);
    /// <summary>
    /// Only a function pointer for the delegate reaches native code, and the garbage collector does
    /// not track that reference, so the wrapper keeps callbackObj in a field for as long as
    /// callbacks can fire.
    /// </summary>
    public void setAbortCheckCb(Chilkat.Dkim.AbortCheck callbackObj)
      {
      // The field is assigned before the native registration. The delegate is therefore already
      // rooted by the time native code can first call through the pointer it receives.
      m_abortCheckCb = callbackObj;
      CkDkimU_setFnAbortCheckW(m_pObj, callbackObj);
      }

    ////////////////////////////////////
    // Percent Done Property
    ////////////////////////////////////
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    static extern void CkDkimU_setFnPercentDoneW(IntPtr pObj, Chilkat.Dkim.PercentDone delegateFn);
    /// <summary>
    /// Same order as setAbortCheckCb: the field is stored first, then the delegate is handed to
    /// native code.
    /// </summary>
    public void setPercentDoneCb(Chilkat.Dkim.PercentDone callbackObj)
      {
      m_percentDoneCb = callbackObj;
      CkDkimU_setFnPercentDoneW(m_pObj, callbackObj);
      }

    ////////////////////////////////////
    // Progress Info Property
    ////////////////////////////////////
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    static extern void CkDkimU_setFnProgressInfoW(IntPtr pObj, Chilkat.Dkim.ProgressInfo delegateFn);
    /// <summary>
    /// Stores the delegate first and then registers it. A later call with a different delegate
    /// replaces both the stored reference and the native registration.
    /// </summary>
    public void setProgressInfoCb(Chilkat.Dkim.ProgressInfo callbackObj)
      {
      m_progressInfoCb = callbackObj;
      CkDkimU_setFnProgressInfoW(m_pObj, callbackObj);
      }

    ////////////////////////////////////
    // Task ID Completed Property
    ////////////////////////////////////
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    static extern void CkDkimU_setFnTaskIdCompletedW(IntPtr pObj, Chilkat.Dkim.TaskIdCompleted delegateFn);
    /// <summary>
    /// This delegate can be invoked when a background task finishes, possibly after the starting
    /// call has returned.
    /// </summary>
    public void setTaskIdCompletedCb(Chilkat.Dkim.TaskIdCompleted callbackObj)
      {
      // The field keeps the delegate reachable only while this Dkim instance itself is reachable.
      // The instance therefore has to outlive any pending task whose completion is still to be
      // reported.
      m_taskIdCompletedCb = callbackObj;
      CkDkimU_setFnTaskIdCompletedW(m_pObj, callbackObj);
      }

    ////////////////////////////////////
    // Text Data Property
    ////////////////////////////////////
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    static extern void CkDkimU_setFnTextDataW(IntPtr pObj, Chilkat.Dkim.TextData delegateFn);
    /// <summary>
    /// Stores first and registers second, following the same order as the other four callback
    /// setters.
    /// </summary>
    public void setTextDataCb(Chilkat.Dkim.TextData callbackObj)
      {
      m_textDataCb = callbackObj;
      CkDkimU_setFnTextDataW(m_pObj, callbackObj);
      }


    // ----------------------
    // Properties
    // ----------------------
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    static extern int CkDkimU_getAbortCurrentW(IntPtr pObj);    
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    static extern void CkDkimU_putAbortCurrentW(IntPtr pObj, int newVal);
    /// <summary>
    /// The native side stores the flag as an int. Any nonzero value reads back as true, so 2 gives
    /// true and 0 gives false, and setting true always writes 1.
    /// </summary>
    public bool AbortCurrent {
	get { return CkDkimU_getAbortCurrentW(m_pObj) != 0; }
	set { CkDkimU_putAbortCurrentW(m_pObj,value ? 1 : 0); }
	}


    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    static extern IntPtr CkDkimU_debugLogFilePathW(IntPtr pObj);
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    static extern void CkDkimU_putDebugLogFilePathW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
    /// <summary>
    /// String getters receive a native pointer and copy it into a managed string through ckFromUni.
    /// Setters pass the managed string as a UTF-16 pointer that only needs to stay valid for the
    /// call.
    /// </summary>
    public string DebugLogFilePath {
	get { return ckFromUni(CkDkimU_debugLogFilePathW(m_pObj)); }
	set { CkDkimU_putDebugLogFilePathW(m_pObj,value); }
	}

    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    static extern IntPtr CkDkimU_dkimAlgW(IntPtr pObj);
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    static extern void CkDkimU_putDkimAlgW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
    /// <summary>
    /// This and the other Dkim string properties pass values straight through with no checks in the
    /// wrapper, so an empty or null string reaches native code as given.
    /// </summary>
    public string DkimAlg {
	get { return ckFromUni(CkDkimU_dkimAlgW(m_pObj)); }
	set { CkDkimU_putDkimAlgW(m_pObj,value); }
	}

    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    static extern int CkDkimU_getDkimBodyLengthCountW(IntPtr pObj);
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    static extern void CkDkimU_putDkimBodyLengthCountW(IntPtr pObj, int newVal);
    /// <summary>
    /// The int is forwarded unchanged in both directions, with no range or sign check in the
    /// wrapper.
    /// </summary>
    public int DkimBodyLengthCount {
	get { return CkDkimU_getDkimBodyLengthCountW(m_pObj); }
	set { CkDkimU_putDkimBodyLengthCountW(m_pObj,value); }
	}

    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    static extern IntPtr CkDkimU_dkimCanonW(IntPtr pObj);
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    static extern void CkDkimU_putDkimCanonW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
    public string DkimCanon {
	get { return ckFromUni(CkDkimU_dkimCanonW(m_pObj)); }
	set { CkDkimU_putDkimCanonW(m_pObj,value); }
	}

    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    static extern IntPtr CkDkimU_dkimDomainW(IntPtr pObj);
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    static extern void CkDkimU_putDkimDomainW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
    public string DkimDomain {
	get { return ckFromUni(CkDkimU_dkimDomainW(m_pObj)); }
	set { CkDkimU_putDkimDomainW(m_pObj,value); }
	}

    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    static extern IntPtr CkDkimU_dkimHeadersW(IntPtr pObj);
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    static extern void CkDkimU_putDkimHeadersW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
    public string DkimHeaders {
	get { return ckFromUni(CkDkimU_dkimHeadersW(m_pObj)); }
	set { CkDkimU_putDkimHeadersW(m_pObj,value); }
	}

    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    static extern IntPtr CkDkimU_dkimSelectorW(IntPtr pObj);
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    static extern void CkDkimU_putDkimSelectorW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
    public string DkimSelector {
	get { return ckFromUni(CkDkimU_dkimSelectorW(m_pObj)); }
	set { CkDkimU_putDkimSelectorW(m_pObj,value); }
	}

    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    static extern IntPtr CkDkimU_domainKeyAlgW(IntPtr pObj);
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    static extern void CkDkimU_putDomainKeyAlgW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
    /// <summary>
    /// The DomainKey string properties follow the same get and put pattern as the Dkim ones. Each
    /// calls a native entry point distinct from its Dkim counterpart.
    /// </summary>
    public string DomainKeyAlg {
	get { return ckFromUni(CkDkimU_domainKeyAlgW(m_pObj)); }
	set { CkDkimU_putDomainKeyAlgW(m_pObj,value); }
	}

    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    static extern IntPtr CkDkimU_domainKeyCanonW(IntPtr pObj);
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    static extern void CkDkimU_putDomainKeyCanonW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
    public string DomainKeyCanon {
	get { return ckFromUni(CkDkimU_domainKeyCanonW(m_pObj)); }
	set { CkDkimU_putDomainKeyCanonW(m_pObj,value); }
	}

    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    static extern IntPtr CkDkimU_domainKeyDomainW(IntPtr pObj);
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    static extern void CkDkimU_putDomainKeyDomainW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
    public string DomainKeyDomain {
	get { return ckFromUni(CkDkimU_domainKeyDomainW(m_pObj)); }
	set { CkDkimU_putDomainKeyDomainW(m_pObj,value); }
	}

    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    static extern IntPtr CkDkimU_domainKeyHeadersW(IntPtr pObj);
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    static extern void CkDkimU_putDomainKeyHeadersW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
    public string DomainKeyHeaders {
	get { return ckFromUni(CkDkimU_domainKeyHeadersW(m_pObj)); }
	set { CkDkimU_putDomainKeyHeadersW(m_pObj,value); }
	}

    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    static extern IntPtr CkDkimU_domainKeySelectorW(IntPtr pObj);
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    static extern void CkDkimU_putDomainKeySelectorW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
    public string DomainKeySelector {
	get { return ckFromUni(CkDkimU_domainKeySelectorW(m_pObj)); }
	set { CkDkimU_putDomainKeySelectorW(m_pObj,value); }
	}


    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    static extern int CkDkimU_getHeartbeatMsW(IntPtr pObj);    
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    static extern void CkDkimU_putHeartbeatMsW(IntPtr pObj, int newVal);
    /// <summary>
    /// Forwarded as a raw int. The wrapper neither converts units nor rejects zero or negative
    /// values.
    /// </summary>
    public int HeartbeatMs {
	get { return CkDkimU_getHeartbeatMsW(m_pObj); }
	set { CkDkimU_putHeartbeatMsW(m_pObj,value); }
	}


    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    static extern IntPtr CkDkimU_lastErrorHtmlW(IntPtr pObj);
    /// <summary>
    /// Only a getter entry point is imported for the three LastError properties, so managed code
    /// can read them but never assign them.
    /// </summary>
    public string LastErrorHtml {
	get { return ckFromUni(CkDkimU_lastErrorHtmlW(m_pObj)); }
	}

    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    static extern IntPtr CkDkimU_lastErrorTextW(IntPtr pObj);
    public string LastErrorText {
	get { return ckFromUni(CkDkimU_lastErrorTextW(m_pObj)); }
	}

    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    static extern IntPtr CkDkimU_lastErrorXmlW(IntPtr pObj);
    public string LastErrorXml {
	get { return ckFromUni(CkDkimU_lastErrorXmlW(m_pObj)); }
	}

    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    static extern int CkDkimU_getLastMethodSuccessW(IntPtr pObj);    
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    static extern void CkDkimU_putLastMethodSuccessW(IntPtr pObj, int newVal);
    /// <summary>
    /// Unlike LastErrorText and the other error properties, this status has a setter. Managed code
    /// can overwrite the value left by the last native call, for example by writing false, which is
    /// sent as 0.
    /// </summary>
    public bool LastMethodSuccess {
	get { return CkDkimU_getLastMethodSuccessW(m_pObj) != 0; }
	set { CkDkimU_putLastMethodSuccessW(m_pObj,value ? 1 : 0); }
	}


    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    static extern int CkDkimU_getVerboseLoggingW(IntPtr pObj);    
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    static extern void CkDkimU_putVerboseLoggingW(IntPtr pObj, int newVal);
    /// <summary>
    /// Bool-to-int mapping matches AbortCurrent: true is written as 1, and any nonzero value reads
    /// back as true.
    /// </summary>
    public bool VerboseLogging {
	get { return CkDkimU_getVerboseLoggingW(m_pObj) != 0; }
	set { CkDkimU_putVerboseLoggingW(m_pObj,value ? 1 : 0); }
	}


    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    static extern IntPtr CkDkimU_verifyInfoW(IntPtr pObj);
    /// <summary>
    /// Read-only string copied out through ckFromUni on every access, so each read makes a fresh
    /// managed string.
    /// </summary>
    public string VerifyInfo {
	get { return ckFromUni(CkDkimU_verifyInfoW(m_pObj)); }
	}

    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    static extern IntPtr CkDkimU_versionW(IntPtr pObj);
    /// <summary>
    /// Read-only. Each access makes a new native call and a fresh string copy.
    /// </summary>
    public string Version {
	get { return ckFromUni(CkDkimU_versionW(m_pObj)); }
	}


    // ----------------------
    // Methods
    // ----------------------
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    static extern int CkDkimU_AddDkimSignatureW(IntPtr pObj, IntPtr mimeIn, IntPtr pRetVal);

    /// <summary>
    /// In these signatures, an IntPtr named mimeIn, mimeData or privateKeyDer is a native
    /// byte-container handle from newCkByteData, not a raw buffer. pRetVal is a second container
    /// that the native call fills with its output.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    static extern int CkDkimU_AddDomainKeySignatureW(IntPtr pObj, IntPtr mimeIn, IntPtr pRetVal);

    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    static extern int CkDkimU_DkimSignW(IntPtr pObj, IntPtr mimeData);

    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    static extern int CkDkimU_DkimVerifyW(IntPtr pObj, int sigIndex, IntPtr mimeData);

    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    static extern int CkDkimU_DomainKeySignW(IntPtr pObj, IntPtr mimeData);

    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    static extern int CkDkimU_DomainKeyVerifyW(IntPtr pObj, int sigIndex, IntPtr mimeData);

    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    static extern int CkDkimU_LoadDkimPkW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string privateKey, [MarshalAs(UnmanagedType.LPWStr)]string optionalPassword);

    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    static extern int CkDkimU_LoadDkimPkBytesW(IntPtr pObj, IntPtr privateKeyDer, [MarshalAs(UnmanagedType.LPWStr)]string optionalPassword);

    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    static extern int CkDkimU_LoadDkimPkFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string privateKeyFilePath, [MarshalAs(UnmanagedType.LPWStr)]string optionalPassword);

    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    static extern int CkDkimU_LoadDomainKeyPkW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string privateKey, [MarshalAs(UnmanagedType.LPWStr)]string optionalPassword);

    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    static extern int CkDkimU_LoadDomainKeyPkBytesW(IntPtr pObj, IntPtr privateKeyDer, [MarshalAs(UnmanagedType.LPWStr)]string optionalPassword);

    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    static extern int CkDkimU_LoadDomainKeyPkFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string privateKeyFilePath, [MarshalAs(UnmanagedType.LPWStr)]string optionalPassword);

    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    static extern int CkDkimU_LoadPublicKeyW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string selector, [MarshalAs(UnmanagedType.LPWStr)]string domain, [MarshalAs(UnmanagedType.LPWStr)]string publicKey);

    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    static extern int CkDkimU_LoadPublicKeyFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string selector, [MarshalAs(UnmanagedType.LPWStr)]string domain, [MarshalAs(UnmanagedType.LPWStr)]string publicKeyFilepath);

    /// <summary>
    /// The task parameter takes a Task wrapper's handle, obtained through getImpl.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    static extern int CkDkimU_LoadTaskCallerW(IntPtr pObj, IntPtr task);

    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    static extern int CkDkimU_NumDkimSignaturesW(IntPtr pObj, IntPtr mimeData);

    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    static extern int CkDkimU_NumDkimSigsW(IntPtr pObj, IntPtr mimeData);

    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    static extern int CkDkimU_NumDomainKeySignaturesW(IntPtr pObj, IntPtr mimeData);

    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    static extern int CkDkimU_NumDomainKeySigsW(IntPtr pObj, IntPtr mimeData);

    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    static extern int CkDkimU_PrefetchPublicKeyW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string selector, [MarshalAs(UnmanagedType.LPWStr)]string domain);

    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    static extern IntPtr CkDkimU_PrefetchPublicKeyAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string selector, [MarshalAs(UnmanagedType.LPWStr)]string domain);

    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    static extern int CkDkimU_SaveLastErrorW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string path);

    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    static extern int CkDkimU_SetDkimPrivateKeyW(IntPtr pObj, IntPtr privateKey);

    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    static extern int CkDkimU_SetDomainKeyPrivateKeyW(IntPtr pObj, IntPtr privateKey);

    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    static extern int CkDkimU_UnlockComponentW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string unlockCode);

    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    static extern int CkDkimU_VerifyDkimSignatureW(IntPtr pObj, int sigIndex, IntPtr mimeData);

    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    static extern IntPtr CkDkimU_VerifyDkimSignatureAsyncW(IntPtr pObj, int sigIndex, IntPtr mimeData);

    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    static extern int CkDkimU_VerifyDomainKeySignatureW(IntPtr pObj, int sigIndex, IntPtr mimeData);

    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    static extern IntPtr CkDkimU_VerifyDomainKeySignatureAsyncW(IntPtr pObj, int sigIndex, IntPtr mimeData);




    /// <summary>
    /// Copies mimeIn into a temporary native container, lets the native call write its output into
    /// a second container, then copies that output into a new managed array. The int the native
    /// call returns is not read, so callers get only the output bytes.
    /// </summary>
    public byte[] AddDkimSignature(byte[] mimeIn)
      {
      IntPtr m_mimeIn = newCkByteData();
      // ckFromBytes fills the container and returns a separate unmanaged block, or IntPtr.Zero
      // when it allocated none. That block has to outlive the native call, which is why it is
      // freed only afterwards.
      IntPtr tmp_arg_mimeIn = ckFromBytes(mimeIn,m_mimeIn);
      IntPtr m_return_value = newCkByteData();
      CkDkimU_AddDkimSignatureW(m_pObj,m_mimeIn,m_return_value);
      // Input cleanup runs after the native call: the unmanaged block is freed first, but only
      // when it is nonzero, and then the container is disposed.
      if (tmp_arg_mimeIn != IntPtr.Zero) { System.Runtime.InteropServices.Marshal.FreeHGlobal(tmp_arg_mimeIn); }
      disposeCkByteData(m_mimeIn);
      // The output is copied into managed memory before its container is disposed. Swapping these
      // two steps would read from a container that has already been released.
      byte[] bufValue = ckToBytes(m_return_value);
      disposeCkByteData(m_return_value);
      return bufValue;
      }

    /// <summary>
    /// Follows the same sequence as AddDkimSignature — container in, container out, copy, then
    /// release — but calls the DomainKey entry point.
    /// </summary>
    public byte[] AddDomainKeySignature(byte[] mimeIn)
      {
      IntPtr m_mimeIn = newCkByteData();
      IntPtr tmp_arg_mimeIn = ckFromBytes(mimeIn,m_mimeIn);
      IntPtr m_return_value = newCkByteData();
      CkDkimU_AddDomainKeySignatureW(m_pObj,m_mimeIn,m_return_value);
      if (tmp_arg_mimeIn != IntPtr.Zero) { System.Runtime.InteropServices.Marshal.FreeHGlobal(tmp_arg_mimeIn); }
      disposeCkByteData(m_mimeIn);
      byte[] bufValue = ckToBytes(m_return_value);
      disposeCkByteData(m_return_value);
      return bufValue;
      }

    /// <summary>
    /// Passes the BinData's native handle instead of copying its bytes, so the native call works on
    /// that object directly. Only a success flag comes back. A null mimeData is sent as
    /// IntPtr.Zero, and any nonzero native result becomes true.
    /// </summary>
    public bool DkimSign(Chilkat.BinData mimeData)
      {
      if (CkDkimU_DkimSignW(m_pObj,(mimeData == null) ? IntPtr.Zero : mimeData.getImpl()) != 0)
          { return true; }
        else
          { return false; }
      }

    /// <summary>
    /// sigIndex is forwarded without any bounds check. An out-of-range index is left for native
    /// code to handle, and its answer comes back through the same nonzero-means-true test.
    /// </summary>
    public bool DkimVerify(int sigIndex, Chilkat.BinData mimeData)
      {
      if (CkDkimU_DkimVerifyW(m_pObj,sigIndex,(mimeData == null) ? IntPtr.Zero : mimeData.getImpl()) != 0)
          { return true; }
        else
          { return false; }
      }

    /// <summary>
    /// Same handle-passing pattern as DkimSign, against the DomainKey entry point.
    /// </summary>
    public bool DomainKeySign(Chilkat.BinData mimeData)
      {
      if (CkDkimU_DomainKeySignW(m_pObj,(mimeData == null) ? IntPtr.Zero : mimeData.getImpl()) != 0)
          { return true; }
        else
          { return false; }
      }

    /// <summary>
    /// Same handle-passing pattern as DkimVerify: sigIndex is unchecked, and null mimeData becomes
    /// IntPtr.Zero.
    /// </summary>
    public bool DomainKeyVerify(int sigIndex, Chilkat.BinData mimeData)
      {
      if (CkDkimU_DomainKeyVerifyW(m_pObj,sigIndex,(mimeData == null) ? IntPtr.Zero : mimeData.getImpl()) != 0)
          { return true; }
        else
          { return false; }
      }

    /// <summary>
    /// The key text and password go to native code as UTF-16 pointers. A null optionalPassword is
    /// marshaled as a null pointer rather than an empty string.
    /// </summary>
    public bool LoadDkimPk(string privateKey, string optionalPassword)
      {
      if (CkDkimU_LoadDkimPkW(m_pObj,privateKey,optionalPassword) != 0)
          { return true; }
        else
          { return false; }
      }

    /// <summary>
    /// Uses the temporary-container pattern of AddDkimSignature, but keeps the native int in
    /// retVal. This lets both the container and its backing block be released before the result is
    /// turned into a bool.
    /// </summary>
    public bool LoadDkimPkBytes(byte[] privateKeyDer, string optionalPassword)
      {
      IntPtr m_privateKeyDer = newCkByteData();
      IntPtr tmp_arg_privateKeyDer = ckFromBytes(privateKeyDer,m_privateKeyDer);
      int retVal = CkDkimU_LoadDkimPkBytesW(m_pObj,m_privateKeyDer,optionalPassword);
      if (tmp_arg_privateKeyDer != IntPtr.Zero) { System.Runtime.InteropServices.Marshal.FreeHGlobal(tmp_arg_privateKeyDer); }
      disposeCkByteData(m_privateKeyDer);
      if (retVal != 0)
          { return true; }
        else
          { return false; }
      }

    /// <summary>
    /// Only the path string is passed. Opening and reading the file happens natively, so file
    /// errors surface as a false return, not as a managed exception.
    /// </summary>
    public bool LoadDkimPkFile(string privateKeyFilePath, string optionalPassword)
      {
      if (CkDkimU_LoadDkimPkFileW(m_pObj,privateKeyFilePath,optionalPassword) != 0)
          { return true; }
        else
          { return false; }
      }

    /// <summary>
    /// Same as LoadDkimPk but uses the DomainKey entry point. A null optionalPassword again becomes
    /// a null pointer.
    /// </summary>
    public bool LoadDomainKeyPk(string privateKey, string optionalPassword)
      {
      if (CkDkimU_LoadDomainKeyPkW(m_pObj,privateKey,optionalPassword) != 0)
          { return true; }
        else
          { return false; }
      }

    /// <summary>
    /// Mirrors LoadDkimPkBytes: it copies the DER bytes into a temporary container, calls native
    /// code, releases the container, and then maps retVal to a bool.
    /// </summary>
    public bool LoadDomainKeyPkBytes(byte[] privateKeyDer, string optionalPassword)
      {
      IntPtr m_privateKeyDer = newCkByteData();
      IntPtr tmp_arg_privateKeyDer = ckFromBytes(privateKeyDer,m_privateKeyDer);
      int retVal = CkDkimU_LoadDomainKeyPkBytesW(m_pObj,m_privateKeyDer,optionalPassword);
      if (tmp_arg_privateKeyDer != IntPtr.Zero) { System.Runtime.InteropServices.Marshal.FreeHGlobal(tmp_arg_privateKeyDer); }
      disposeCkByteData(m_privateKeyDer);
      if (retVal != 0)
          { return true; }
        else
          { return false; }
      }

    /// <summary>
    /// Passes the file path straight through to native code, as LoadDkimPkFile does.
    /// </summary>
    public bool LoadDomainKeyPkFile(string privateKeyFilePath, string optionalPassword)
      {
      if (CkDkimU_LoadDomainKeyPkFileW(m_pObj,privateKeyFilePath,optionalPassword) != 0)
          { return true; }
        else
          { return false; }
      }

    /// <summary>
    /// Hands the selector, domain and key text to native code together. The wrapper does not check
    /// that any of the three strings is non-null or non-empty.
    /// </summary>
    public bool LoadPublicKey(string selector, string domain, string publicKey)
      {
      if (CkDkimU_LoadPublicKeyW(m_pObj,selector,domain,publicKey) != 0)
          { return true; }
        else
          { return false; }
      }

    /// <summary>
    /// Passes the path instead of the key text; otherwise identical to LoadPublicKey.
    /// </summary>
    public bool LoadPublicKeyFile(string selector, string domain, string publicKeyFilepath)
      {
      if (CkDkimU_LoadPublicKeyFileW(m_pObj,selector,domain,publicKeyFilepath) != 0)
          { return true; }
        else
          { return false; }
      }

    /// <summary>
    /// Passes the Task's handle, or IntPtr.Zero for null, and maps the native int to a bool.
    /// </summary>
    public bool LoadTaskCaller(Chilkat.Task task)
      {
      if (CkDkimU_LoadTaskCallerW(m_pObj,(task == null) ? IntPtr.Zero : task.getImpl()) != 0)
          { return true; }
        else
          { return false; }
      }

    /// <summary>
    /// Counts using a temporary copy of mimeData and returns the native int unchanged. NumDkimSigs
    /// takes a BinData handle instead of copying bytes.
    /// </summary>
    public int NumDkimSignatures(byte[] mimeData)
      {
      IntPtr m_mimeData = newCkByteData();
      IntPtr tmp_arg_mimeData = ckFromBytes(mimeData,m_mimeData);
      int retVal = CkDkimU_NumDkimSignaturesW(m_pObj,m_mimeData);
      if (tmp_arg_mimeData != IntPtr.Zero) { System.Runtime.InteropServices.Marshal.FreeHGlobal(tmp_arg_mimeData); }
      disposeCkByteData(m_mimeData);
      return retVal;
      }

    /// <summary>
    /// No conversion: whatever int native code returns, including zero or a negative value, reaches
    /// the caller as is. A null mimeData is sent as IntPtr.Zero.
    /// </summary>
    public int NumDkimSigs(Chilkat.BinData mimeData)
      {
      int retVal = CkDkimU_NumDkimSigsW(m_pObj,(mimeData == null) ? IntPtr.Zero : mimeData.getImpl());
      return retVal;
      }

    /// <summary>
    /// Byte-array counterpart of NumDomainKeySigs. It frees the temporary block and container
    /// before returning the native count.
    /// </summary>
    public int NumDomainKeySignatures(byte[] mimeData)
      {
      IntPtr m_mimeData = newCkByteData();
      IntPtr tmp_arg_mimeData = ckFromBytes(mimeData,m_mimeData);
      int retVal = CkDkimU_NumDomainKeySignaturesW(m_pObj,m_mimeData);
      if (tmp_arg_mimeData != IntPtr.Zero) { System.Runtime.InteropServices.Marshal.FreeHGlobal(tmp_arg_mimeData); }
      disposeCkByteData(m_mimeData);
      return retVal;
      }

    /// <summary>
    /// Passes the BinData handle directly, so no temporary container is created or released here.
    /// </summary>
    public int NumDomainKeySigs(Chilkat.BinData mimeData)
      {
      int retVal = CkDkimU_NumDomainKeySigsW(m_pObj,(mimeData == null) ? IntPtr.Zero : mimeData.getImpl());
      return retVal;
      }

    /// <summary>
    /// Blocking form: the bool reflects the native result of this call.
    /// </summary>
    public bool PrefetchPublicKey(string selector, string domain)
      {
      if (CkDkimU_PrefetchPublicKeyW(m_pObj,selector,domain) != 0)
          { return true; }
        else
          { return false; }
      }

    /// <summary>
    /// A zero handle from native code is turned into null. Otherwise the handle is wrapped in a new
    /// Task that now owns it, and this method does not wait on that task.
    /// </summary>
    public Chilkat.Task PrefetchPublicKeyAsync(string selector, string domain)
      {
      IntPtr retObj = CkDkimU_PrefetchPublicKeyAsyncW(m_pObj,selector,domain);
      if (retObj == IntPtr.Zero) { return null; }
      Chilkat.Task retTask = new Chilkat.Task(retObj);
      return retTask;
      }

    /// <summary>
    /// path is sent as a UTF-16 string. Any failure to write the file is reported only as false.
    /// </summary>
    public bool SaveLastError(string path)
      {
      if (CkDkimU_SaveLastErrorW(m_pObj,path) != 0)
          { return true; }
        else
          { return false; }
      }

    /// <summary>
    /// Passes the PrivateKey's native handle, or IntPtr.Zero when privateKey is null. This is an
    /// alternative to the three LoadDkimPk methods for supplying the signing key.
    /// </summary>
    public bool SetDkimPrivateKey(Chilkat.PrivateKey privateKey)
      {
      if (CkDkimU_SetDkimPrivateKeyW(m_pObj,(privateKey == null) ? IntPtr.Zero : privateKey.getImpl()) != 0)
          { return true; }
        else
          { return false; }
      }

    /// <summary>
    /// Same handle-passing shape as SetDkimPrivateKey, against the DomainKey entry point.
    /// </summary>
    public bool SetDomainKeyPrivateKey(Chilkat.PrivateKey privateKey)
      {
      if (CkDkimU_SetDomainKeyPrivateKeyW(m_pObj,(privateKey == null) ? IntPtr.Zero : privateKey.getImpl()) != 0)
          { return true; }
        else
          { return false; }
      }

    /// <summary>
    /// unlockCode is forwarded unchanged, and any nonzero native result becomes true.
    /// </summary>
    public bool UnlockComponent(string unlockCode)
      {
      if (CkDkimU_UnlockComponentW(m_pObj,unlockCode) != 0)
          { return true; }
        else
          { return false; }
      }

    /// <summary>
    /// Follows LoadDkimPkBytes: temporary container in, native int kept, container and block
    /// released, then the int mapped to a bool.
    /// </summary>
    public bool VerifyDkimSignature(int sigIndex, byte[] mimeData)
      {
      IntPtr m_mimeData = newCkByteData();
      IntPtr tmp_arg_mimeData = ckFromBytes(mimeData,m_mimeData);
      int retVal = CkDkimU_VerifyDkimSignatureW(m_pObj,sigIndex,m_mimeData);
      if (tmp_arg_mimeData != IntPtr.Zero) { System.Runtime.InteropServices.Marshal.FreeHGlobal(tmp_arg_mimeData); }
      disposeCkByteData(m_mimeData);
      if (retVal != 0)
          { return true; }
        else
          { return false; }
      }

    /// <summary>
    /// The temporary input container is released as soon as the native call returns, before the
    /// caller can run or wait on the Task. Anything the task needs from mimeData must therefore
    /// have been taken during this call.
    /// </summary>
    public Chilkat.Task VerifyDkimSignatureAsync(int sigIndex, byte[] mimeData)
      {
      IntPtr m_mimeData = newCkByteData();
      IntPtr tmp_arg_mimeData = ckFromBytes(mimeData,m_mimeData);
      IntPtr retObj = CkDkimU_VerifyDkimSignatureAsyncW(m_pObj,sigIndex,m_mimeData);
      if (tmp_arg_mimeData != IntPtr.Zero) { System.Runtime.InteropServices.Marshal.FreeHGlobal(tmp_arg_mimeData); }
      disposeCkByteData(m_mimeData);
      // By this point both temporaries are already freed, so returning null for a zero handle
      // leaves nothing allocated by this method.
      if (retObj == IntPtr.Zero) { return null; }
      Chilkat.Task retTask = new Chilkat.Task(retObj);
      return retTask;
      }

    /// <summary>
    /// Synchronous DomainKey check using the same container lifecycle as VerifyDkimSignature.
    /// </summary>
    public bool VerifyDomainKeySignature(int sigIndex, byte[] mimeData)
      {
      IntPtr m_mimeData = newCkByteData();
      IntPtr tmp_arg_mimeData = ckFromBytes(mimeData,m_mimeData);
      int retVal = CkDkimU_VerifyDomainKeySignatureW(m_pObj,sigIndex,m_mimeData);
      if (tmp_arg_mimeData != IntPtr.Zero) { System.Runtime.InteropServices.Marshal.FreeHGlobal(tmp_arg_mimeData); }
      disposeCkByteData(m_mimeData);
      if (retVal != 0)
          { return true; }
        else
          { return false; }
      }

    /// <summary>
    /// Mirrors VerifyDkimSignatureAsync: the input buffer is freed before the Task is handed back,
    /// and a zero native handle yields null.
    /// </summary>
    public Chilkat.Task VerifyDomainKeySignatureAsync(int sigIndex, byte[] mimeData)
      {
      IntPtr m_mimeData = newCkByteData();
      IntPtr tmp_arg_mimeData = ckFromBytes(mimeData,m_mimeData);
      IntPtr retObj = CkDkimU_VerifyDomainKeySignatureAsyncW(m_pObj,sigIndex,m_mimeData);
      if (tmp_arg_mimeData != IntPtr.Zero) { System.Runtime.InteropServices.Marshal.FreeHGlobal(tmp_arg_mimeData); }
      disposeCkByteData(m_mimeData);
      if (retObj == IntPtr.Zero) { return null; }
      Chilkat.Task retTask = new Chilkat.Task(retObj);
      return retTask;
      }

    }
}
