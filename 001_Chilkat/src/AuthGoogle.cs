namespace Chilkat {
using System;
using System.Runtime.InteropServices;
/// <summary>
/// C# wrapper class for AuthGoogle: a Google auth provider that Rest.SetAuthGoogle keeps to authorize its requests.
/// </summary>
public class AuthGoogle : Chilkat.CkObject
{
    /// <summary>
    /// The native object's handle.
    /// </summary>
    private IntPtr m_pObj;

	/// <summary>
	/// Creates the native object and returns its handle.
	/// </summary>
	[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
    static extern IntPtr CkAuthGoogleU_CreateW();
	/// <summary>
	/// Frees the native object.
	/// </summary>
	[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
    static extern void CkAuthGoogleU_DisposeW(IntPtr pObj);


    /// <summary>
    /// True while this wrapper still owns a native object to free.
    /// </summary>
    private bool m_needDisposal;


    /// <summary>
    /// Creates a provider to hand to Rest.SetAuthGoogle.
    /// </summary>
    public AuthGoogle()
    {
	    m_pObj =  CkAuthGoogleU_CreateW();
        m_needDisposal = true;
    }

    /// <summary>
    /// Wraps a native handle that another member returned; this wrapper frees it.
    /// </summary>
    public AuthGoogle(System.IntPtr p)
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

            CkAuthGoogleU_DisposeW(tmp_pObj);

        }
    }

    /// <summary>
    /// Frees the native object when the wrapper is collected.
    /// </summary>
    ~AuthGoogle()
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
