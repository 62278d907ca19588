namespace Chilkat {
using System;
using System.Runtime.InteropServices;
public class EmailBundle : Chilkat.CkObject
{
    private IntPtr m_pObj;

	[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
    static extern IntPtr CkEmailBundleU_CreateW();
	[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
    static extern void CkEmailBundleU_DisposeW(IntPtr pObj);


    private bool m_needDisposal;


    public EmailBundle()
    {
	    m_pObj =  CkEmailBundleU_CreateW();
        m_needDisposal = true;
    }

    public EmailBundle(System.IntPtr p)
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

            CkEmailBundleU_DisposeW(tmp_pObj);

        }
    }

    ~EmailBundle()
    {
        disposeUnmanaged();
    }


    public System.IntPtr getImpl()
    {
        return m_pObj;
    }

}
}
