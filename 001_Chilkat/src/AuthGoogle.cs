namespace Chilkat {
using System;
using System.Runtime.InteropServices;
public class AuthGoogle : Chilkat.CkObject
{
    private IntPtr m_pObj;

	[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
    static extern IntPtr CkAuthGoogleU_CreateW();
	[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
    static extern void CkAuthGoogleU_DisposeW(IntPtr pObj);


    private bool m_needDisposal;


    public AuthGoogle()
    {
	    m_pObj =  CkAuthGoogleU_CreateW();
        m_needDisposal = true;
    }

    public AuthGoogle(System.IntPtr p)
    {
        m_pObj = p;
        m_needDisposal = true;
    }


    protected override void disposeUnmanaged()
    {
        if (m_needDisposal) {
            m_needDisposal = false;
            System.IntPtr tmp_pObj = m_pObj;
            m_pObj = System.IntPtr.Zero;

            CkAuthGoogleU_DisposeW(tmp_pObj);

        }
    }

    ~AuthGoogle()
    {
        disposeUnmanaged();
    }


    public System.IntPtr getImpl()
    {
        return m_pObj;
    }

}
}
