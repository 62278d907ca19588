namespace Chilkat {
using System;
using System.Runtime.InteropServices;
public class XmlCertVault : Chilkat.CkObject
{
    private IntPtr m_pObj;

	[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
    static extern IntPtr CkXmlCertVaultU_CreateW();
	[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
    static extern void CkXmlCertVaultU_DisposeW(IntPtr pObj);


    private bool m_needDisposal;


    public XmlCertVault()
    {
	    m_pObj =  CkXmlCertVaultU_CreateW();
        m_needDisposal = true;
    }

    public XmlCertVault(System.IntPtr p)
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

            CkXmlCertVaultU_DisposeW(tmp_pObj);

        }
    }

    ~XmlCertVault()
    {
        disposeUnmanaged();
    }


    public System.IntPtr getImpl()
    {
        return m_pObj;
    }

}
}
