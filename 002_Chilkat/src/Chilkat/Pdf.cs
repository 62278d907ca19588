/*
 * Wraps one natively allocated PDF object, whose handle is kept in m_pObj, and forwards each
 * property and public method except getImpl to an exported function of the native library through
 * P/Invoke, always passing that handle first. Native int results become bool by comparing with
 * zero, and native string pointers are turned into managed strings by the inherited ckFromUni.
 * Helper wrappers passed as arguments are reduced to their own handles through getImpl, with null
 * sent as IntPtr.Zero. The handle is released at most once, by disposeUnmanaged from the base
 * class or by the finalizer, after which calls pass IntPtr.Zero.
 */
using System;
using System.Runtime.InteropServices;

namespace Chilkat {

public class Pdf : CkObject {
    
     /// <summary>
     /// Both constructors set this, marking the handle as owned by this instance; disposeUnmanaged
     /// clears it so the native destroy call runs at most once.
     /// </summary>
     private bool m_needDisposal = false;

    /// <summary>
    /// Native object handle; it is IntPtr.Zero before construction and again after disposal.
    /// </summary>
    private IntPtr m_pObj = IntPtr.Zero;

    public Pdf()
    {
        // Allocates a fresh native object that this wrapper owns and later destroys.
        m_pObj = CkPdfU_CreateW();
        m_needDisposal = true;
    }
    
    /// <summary>
    /// Adopts a handle created elsewhere and takes ownership of it: because m_needDisposal is set,
    /// disposing this wrapper destroys it, so nothing else should free the same handle.
    /// </summary>
    public Pdf(IntPtr pObj)
    {
        m_pObj = pObj;
        m_needDisposal = true;
    }
    
    protected override void disposeUnmanaged()
    {
        // The flag makes a repeat call a no-op, for example the finalizer running after an
        // explicit dispose.
        if (m_needDisposal) {
            m_needDisposal = false;
            IntPtr tmp = m_pObj;
            // The field is zeroed before the native destroy, so later property or method calls
            // hand IntPtr.Zero to native code instead of a pointer that has been freed.
            m_pObj = IntPtr.Zero;
            CkPdfU_DisposeW(tmp);
        }
        return;
    }

    /// <summary>
    /// Reached only if the object was not disposed earlier; the m_needDisposal guard keeps it from
    /// freeing the handle a second time.
    /// </summary>
    ~Pdf()
    {
        disposeUnmanaged();
    }

    /// <summary>
    /// Lets other wrappers pass this object into their own native calls, just as this class calls
    /// getImpl on sa, dt, cert and pdfData; ownership stays with this instance.
    /// </summary>
    public IntPtr getImpl() {
        return m_pObj;
    }
 
    
    /// <summary>
    /// Every import takes the object handle as its first argument; CharSet.Unicode marshals string
    /// parameters as UTF-16.
    /// </summary>
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkPdfU_CreateW();

    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern void CkPdfU_DisposeW(IntPtr handle);
    
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkPdfU_debugLogFilePathW(IntPtr objAddr);

    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern void CkPdfU_putDebugLogFilePathW(IntPtr objAddr, string newVal);

    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkPdfU_getIW(IntPtr objAddr);

    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern void CkPdfU_putIW(IntPtr objAddr, int newVal);

    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkPdfU_lastErrorHtmlW(IntPtr objAddr);

    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkPdfU_lastErrorTextW(IntPtr objAddr);

    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkPdfU_lastErrorXmlW(IntPtr objAddr);

    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkPdfU_getLastMethodSuccessW(IntPtr objAddr);

    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern void CkPdfU_putLastMethodSuccessW(IntPtr objAddr, int newVal);

    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkPdfU_getNumPagesW(IntPtr objAddr);

    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkPdfU_getNumSignaturesW(IntPtr objAddr);

    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkPdfU_getVerboseLoggingW(IntPtr objAddr);

    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern void CkPdfU_putVerboseLoggingW(IntPtr objAddr, int newVal);

    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkPdfU_versionW(IntPtr objAddr);
   
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkPdfU_ExtractPageTextSaW(IntPtr objAddr, int pageNum, IntPtr sa);

    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkPdfU_getObjectInfoW(IntPtr objAddr, string pdfPath);

    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkPdfU_getPageContentsW(IntPtr objAddr, int pageNum);

    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkPdfU_GetSignatureSigningTimeW(IntPtr objAddr, int index, IntPtr dt);

    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkPdfU_GetSignerCertW(IntPtr objAddr, int index, IntPtr cert);

    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkPdfU_getSignerNameW(IntPtr objAddr, int index);

    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkPdfU_getSigningReasonW(IntPtr objAddr, int index);

    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkPdfU_HasSignatureSigningTimeW(IntPtr objAddr, int index);

    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkPdfU_OpenW(IntPtr objAddr, string filePath);

    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkPdfU_OpenBdW(IntPtr objAddr, IntPtr pdfData);

    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkPdfU_SaveLastErrorW(IntPtr objAddr, string path);

    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkPdfU_VerifySignaturesW(IntPtr objAddr);

    public string DebugLogFilePath {
        get {
        // The native getter returns a pointer, not a string, so each string-valued member goes
        // through ckFromUni.
        return ckFromUni(CkPdfU_debugLogFilePathW(m_pObj));
        }
        set {
        CkPdfU_putDebugLogFilePathW(m_pObj,value);
        }
    }

    public int I {
        get {
        return CkPdfU_getIW(m_pObj);
        }
        set {
        CkPdfU_putIW(m_pObj,value);
        }
    }

    public string LastErrorHtml {
        get {
        return ckFromUni(CkPdfU_lastErrorHtmlW(m_pObj));
        }
    }

    public string LastErrorText {
        get {
        return ckFromUni(CkPdfU_lastErrorTextW(m_pObj));
        }
    }

    public string LastErrorXml {
        get {
        return ckFromUni(CkPdfU_lastErrorXmlW(m_pObj));
        }
    }

    /// <summary>
    /// Native code stores this flag as an int: the setter sends 1 or 0 and the getter treats any
    /// nonzero value as true.
    /// </summary>
    public bool LastMethodSuccess {
        get {
        return (0 != CkPdfU_getLastMethodSuccessW(m_pObj));
        }
        set {
        CkPdfU_putLastMethodSuccessW(m_pObj,value ? 1 : 0);
        }
    }

    public int NumPages {
        get {
        return CkPdfU_getNumPagesW(m_pObj);
        }
    }

    public int NumSignatures {
        get {
        return CkPdfU_getNumSignaturesW(m_pObj);
        }
    }

    /// <summary>
    /// Same 0/1 int mapping as LastMethodSuccess.
    /// </summary>
    public bool VerboseLogging {
        get {
        return (0 != CkPdfU_getVerboseLoggingW(m_pObj));
        }
        set {
        CkPdfU_putVerboseLoggingW(m_pObj,value ? 1 : 0);
        }
    }

    public string Version {
        get {
        return ckFromUni(CkPdfU_versionW(m_pObj));
        }
    }

    /// <summary>
    /// The extracted text is written into the caller's sa rather than returned; the bool only
    /// reports the native status, and a null sa is sent as IntPtr.Zero.
    /// </summary>
    public bool ExtractPageTextSa(int pageNum, StringArray sa)
    {
        int bResult = CkPdfU_ExtractPageTextSaW(m_pObj, pageNum, (sa == null) ? IntPtr.Zero : sa.getImpl());

        return (bResult != 0);
    }

    /// <summary>
    /// pdfPath is marshalled as UTF-16 and the native pointer result is converted by ckFromUni.
    /// </summary>
    public string GetObjectInfo(string pdfPath)
    {
        IntPtr ptr = CkPdfU_getObjectInfoW(m_pObj, pdfPath);
        return ckFromUni(ptr);
    }

    public string GetPageContents(int pageNum)
    {
        IntPtr ptr = CkPdfU_getPageContentsW(m_pObj, pageNum);
        return ckFromUni(ptr);
    }

    /// <summary>
    /// Fills the caller-supplied dt in place; the return value is the native status, nonzero
    /// meaning true.
    /// </summary>
    public bool GetSignatureSigningTime(int index, CkDateTime dt)
    {
        int bResult = CkPdfU_GetSignatureSigningTimeW(m_pObj, index, (dt == null) ? IntPtr.Zero : dt.getImpl());

        return (bResult != 0);
    }

    /// <summary>
    /// As with dt, the native side fills cert in place for the given index and the result is only a
    /// status.
    /// </summary>
    public bool GetSignerCert(int index, Cert cert)
    {
        int bResult = CkPdfU_GetSignerCertW(m_pObj, index, (cert == null) ? IntPtr.Zero : cert.getImpl());

        return (bResult != 0);
    }

    /// <summary>
    /// Like GetSigningReason, index is passed to native code unchanged with no range check here.
    /// </summary>
    public string GetSignerName(int index)
    {
        IntPtr ptr = CkPdfU_getSignerNameW(m_pObj, index);
        return ckFromUni(ptr);
    }

    public string GetSigningReason(int index)
    {
        IntPtr ptr = CkPdfU_getSigningReasonW(m_pObj, index);
        return ckFromUni(ptr);
    }

    /// <summary>
    /// Any nonzero native result counts as true, for example 1 becomes true and 0 becomes false.
    /// </summary>
    public bool HasSignatureSigningTime(int index)
    {
        int bResult = CkPdfU_HasSignatureSigningTimeW(m_pObj, index);

        return (bResult != 0);
    }

    /// <summary>
    /// Open and OpenBd load into the same native object, so NumPages, NumSignatures and the page
    /// and signature getters read whatever was loaded last.
    /// </summary>
    public bool Open(string filePath)
    {
        int bResult = CkPdfU_OpenW(m_pObj, filePath);

        return (bResult != 0);
    }

    /// <summary>
    /// pdfData is passed by its native handle; a null argument reaches native code as IntPtr.Zero.
    /// </summary>
    public bool OpenBd(BinData pdfData)
    {
        int bResult = CkPdfU_OpenBdW(m_pObj, (pdfData == null) ? IntPtr.Zero : pdfData.getImpl());

        return (bResult != 0);
    }

    /// <summary>
    /// path is marshalled as UTF-16 and the native status is returned as a bool.
    /// </summary>
    public bool SaveLastError(string path)
    {
        int bResult = CkPdfU_SaveLastErrorW(m_pObj, path);

        return (bResult != 0);
    }

    /// <summary>
    /// Takes no arguments and works on the document already loaded by Open or OpenBd, returning the
    /// native status as a bool.
    /// </summary>
    public bool VerifySignatures()
    {
        int bResult = CkPdfU_VerifySignaturesW(m_pObj);

        return (bResult != 0);
    }
}

}
