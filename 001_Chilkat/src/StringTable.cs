namespace Chilkat {
using System;
using System.Runtime.InteropServices;
public class StringTable : Chilkat.CkObject
{
    private IntPtr m_pObj;

	[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
    static extern IntPtr CkStringTableU_CreateW();
	[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
    static extern void CkStringTableU_DisposeW(IntPtr pObj);


    private bool m_needDisposal;


    public StringTable()
    {
	    m_pObj =  CkStringTableU_CreateW();
        m_needDisposal = true;
    }

    public StringTable(System.IntPtr p)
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

            CkStringTableU_DisposeW(tmp_pObj);

        }
    }

    ~StringTable()
    {
        disposeUnmanaged();
    }


    public System.IntPtr getImpl()
    {
        return m_pObj;
    }

}
}
