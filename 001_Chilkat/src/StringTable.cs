namespace Chilkat {
using System;
using System.Runtime.InteropServices;
/// <summary>
/// C# wrapper class for StringTable: a list of strings that Hashtable.GetKeys fills and JsonObject.AppendStringArray reads.
/// </summary>
public class StringTable : Chilkat.CkObject
{
    /// <summary>
    /// The native object's handle.
    /// </summary>
    private IntPtr m_pObj;

	/// <summary>
	/// Creates the native object and returns its handle.
	/// </summary>
	[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
    static extern IntPtr CkStringTableU_CreateW();
	/// <summary>
	/// Frees the native object.
	/// </summary>
	[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
    static extern void CkStringTableU_DisposeW(IntPtr pObj);


    /// <summary>
    /// True while this wrapper still owns a native object to free.
    /// </summary>
    private bool m_needDisposal;


    /// <summary>
    /// Creates an empty table.
    /// </summary>
    public StringTable()
    {
	    m_pObj =  CkStringTableU_CreateW();
        m_needDisposal = true;
    }

    /// <summary>
    /// Wraps a native handle that another member returned; this wrapper frees it.
    /// </summary>
    public StringTable(System.IntPtr p)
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

            CkStringTableU_DisposeW(tmp_pObj);

        }
    }

    /// <summary>
    /// Frees the native object when the wrapper is collected.
    /// </summary>
    ~StringTable()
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
