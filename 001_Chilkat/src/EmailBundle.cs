namespace Chilkat {
using System;
using System.Runtime.InteropServices;
/// <summary>
/// C# wrapper class for EmailBundle: a collection of emails that MailMan and Imap members return or take.
/// </summary>
public class EmailBundle : Chilkat.CkObject
{
    /// <summary>
    /// The native object's handle.
    /// </summary>
    private IntPtr m_pObj;

	/// <summary>
	/// Creates the native object and returns its handle.
	/// </summary>
	[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
    static extern IntPtr CkEmailBundleU_CreateW();
	/// <summary>
	/// Frees the native object.
	/// </summary>
	[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
    static extern void CkEmailBundleU_DisposeW(IntPtr pObj);


    /// <summary>
    /// True while this wrapper still owns a native object to free.
    /// </summary>
    private bool m_needDisposal;


    /// <summary>
    /// Creates an empty bundle.
    /// </summary>
    public EmailBundle()
    {
	    m_pObj =  CkEmailBundleU_CreateW();
        m_needDisposal = true;
    }

    /// <summary>
    /// Wraps a native handle that another member returned; this wrapper frees it.
    /// </summary>
    public EmailBundle(System.IntPtr p)
    {
        m_pObj = p;
        m_needDisposal = true;
    }


    /// <summary>
    /// Frees the native object once; later calls do nothing.
    /// </summary>
    protected override void disposeUnmanaged()
    {
        if (m_needDisposal) {
            m_needDisposal = false;
            System.IntPtr tmp_pObj = m_pObj;
            m_pObj = System.IntPtr.Zero;

            CkEmailBundleU_DisposeW(tmp_pObj);

        }
    }

    /// <summary>
    /// Frees the native object when the wrapper is collected.
    /// </summary>
    ~EmailBundle()
    {
        disposeUnmanaged();
    }


    /// <summary>
    /// The native handle, for the members that take this object.
    /// </summary>
    public System.IntPtr getImpl()
    {
        return m_pObj;
    }

}
}
