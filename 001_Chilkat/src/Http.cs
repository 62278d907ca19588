namespace Chilkat {
using System;
using System.Runtime.InteropServices;
public class Http : Chilkat.CkObject
{
    private IntPtr m_pObj;

	[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
    static extern IntPtr CkHttpU_CreateW();
	[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
    static extern void CkHttpU_DisposeW(IntPtr pObj);


    private bool m_needDisposal;


    public Http()
    {
	    m_pObj =  CkHttpU_CreateW();
        m_needDisposal = true;
    }

    public Http(System.IntPtr p)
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

            CkHttpU_DisposeW(tmp_pObj);

        }
    }

    ~Http()
    {
        disposeUnmanaged();
    }


    public System.IntPtr getImpl()
    {
        return m_pObj;
    }

}
}
