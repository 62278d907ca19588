namespace Chilkat {
using System;
using System.Runtime.InteropServices;
    /// <summary>
/// C# wrapper class for Chilkat MessageSet.
/// </summary>
public class MessageSet : Chilkat.CkObject
{
    // Private instance data
    private IntPtr m_pObj;

	/// <summary>
	/// Same native library and Unicode marshalling as the other wrappers. Ids cross the boundary as
	/// 32-bit ints.
	/// </summary>
	[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
    static extern IntPtr CkMessageSetU_CreateW();
	[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
    static extern void CkMessageSetU_DisposeW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
    static extern int CkMessageSetU_getCountW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
    static extern int CkMessageSetU_getHasUidsW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
    static extern void CkMessageSetU_putHasUidsW(IntPtr pObj, int newVal);
	[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
    static extern int CkMessageSetU_getLastMethodSuccessW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
    static extern void CkMessageSetU_putLastMethodSuccessW(IntPtr pObj, int newVal);
	[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
    static extern int CkMessageSetU_ContainsIdW(IntPtr pObj, int msgId);
	[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
    static extern int CkMessageSetU_FromCompactStringW(IntPtr pObj, string str);
	[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
    static extern int CkMessageSetU_GetIdW(IntPtr pObj, int index);
	[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
    static extern void CkMessageSetU_InsertIdW(IntPtr pObj, int id);
	[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
    static extern int CkMessageSetU_LoadTaskResultW(IntPtr pObj, IntPtr task);
	[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
    static extern void CkMessageSetU_RemoveIdW(IntPtr pObj, int id);
	[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
    static extern IntPtr CkMessageSetU_toCommaSeparatedStrW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
    static extern IntPtr CkMessageSetU_toCompactStringW(IntPtr pObj);


    /// <summary>
    /// This is cleared before the native dispose call so that the handle is freed at most once
    /// across the finalizer and base-class paths.
    /// </summary>
    private bool m_needDisposal;	
	    


    /// <summary>
    /// Default Constructor
    /// </summary>	
    public MessageSet()
    {
	    m_pObj =  CkMessageSetU_CreateW();
        m_needDisposal = true;
    }

    /// <summary>
    /// Internal use only.
    /// </summary>
    public MessageSet(System.IntPtr p)
    {
        // An adopted pointer is disposed by this instance's finalizer, so it must not also be
        // released by whoever supplied it.
        m_pObj = p;
        m_needDisposal = true;
    }


    /// <summary>
    /// Called from garbage collector ONLY.  Do not call from user code.
    /// </summary>
    protected override void disposeUnmanaged()
    {
        // m_pObj is zeroed before the dispose call, so any member used afterwards passes
        // IntPtr.Zero instead of a dangling pointer.
        if (m_needDisposal) {
            m_needDisposal = false;
            System.IntPtr tmp_pObj = m_pObj;
            m_pObj = System.IntPtr.Zero;
                
            CkMessageSetU_DisposeW(tmp_pObj);
                
        }
    }

    /// <summary>
    /// Native memory is released only when this finalizer or a base-class dispose path reaches
    /// disposeUnmanaged.
    /// </summary>
    ~MessageSet()
    {
        disposeUnmanaged();
    }


    /// <summary>
    /// Called internally by the Chilkat framework.
    /// </summary>
    public System.IntPtr getImpl()
    {
        return m_pObj;
    }



    /// <summary>
    /// Automatically set to the number of message IDs in the set.
    /// </summary>

    public int Count {
        get { 
            return CkMessageSetU_getCountW(m_pObj);
        }
    }

    /// <summary>
    /// Indicates whether the set holds UIDs rather than sequence numbers.
    /// </summary>

    public bool HasUids {
        // The same ints can be either UIDs or sequence numbers, so this flag must match how the
        // ids were obtained before they are used against a server.
        get { 
            return CkMessageSetU_getHasUidsW(m_pObj) != 0; 
        }
        set {
            CkMessageSetU_putHasUidsW(m_pObj,value ? 1 : 0);
        }
    }

	// LastMethodSuccess    
    /// <summary>
    /// Indicates the success or failure of the last method call.
    /// </summary>
    /// <value>true for success, false for failure.</value>

    public bool LastMethodSuccess {
        get { 
            return CkMessageSetU_getLastMethodSuccessW(m_pObj) != 0; 
        }
        set {
            CkMessageSetU_putLastMethodSuccessW(m_pObj,value ? 1 : 0);
        }
    }
    
    

    /// <summary>
    /// Returns true if this message ID set contains msgId.
    /// 
    /// </summary>
    /// <param name="msgId">A message ID.</param>
    /// <returns>true for success, false for failure.</returns>
    public bool ContainsId(int msgId)
    {
        // The int result is mapped to bool, with any nonzero value meaning the id is present.
        int retval = CkMessageSetU_ContainsIdW(m_pObj,msgId);
        return retval == 0 ? false : true;
    }

    /// <summary>
    /// Builds a MessageSet from a compact string, such as "1,3,5:10,23,13:42".
    /// 
    /// </summary>
    /// <param name="str">Input compact string message set.</param>
    /// <returns>true for success, false for failure.</returns>
    public bool FromCompactString(string str)
    {
        // In the compact form, "5:10" is a range, so "1,3,5:10" stands for 8 ids: 1, 3, and 5
        // through 10.
        int retval = CkMessageSetU_FromCompactStringW(m_pObj,str);
        return retval == 0 ? false : true;
    }

    /// <summary>
    /// Returns the message ID at the specified index.
    /// 
    /// </summary>
    /// <param name="index">An index into the message ID set.</param>
    /// <returns>A message ID.</returns>
    public int GetId(int index)
    {
        // The index runs from 0 to Count-1. The value returned for an index outside that range is
        // decided by the native side.
        int retVal = CkMessageSetU_GetIdW(m_pObj,index);
        return retVal;
    }

    /// <summary>
    /// Inserts a message ID into this message ID set.
    /// 
    /// </summary>
    /// <param name="id">The message ID to add to the message ID set.</param>
    public void InsertId(int id)
    {
        CkMessageSetU_InsertIdW(m_pObj,id);
    }

    /// <summary>
    /// Returns the message set that was returned from an asynchronous FetchUidsAsync method call.
    /// 
    /// </summary>
    /// <param name="task">A task previously returned from a call to an asynchronous method in this class.</param>
    /// <returns>true for success, false for failure.</returns>
    public bool LoadTaskResult(Task task)
    {
        // A null task is forwarded as IntPtr.Zero, and success is reported through the return
        // value.
        int retval = CkMessageSetU_LoadTaskResultW(m_pObj,task == null ? System.IntPtr.Zero : task.getImpl());
        return retval == 0 ? false : true;
    }

    /// <summary>
    /// Removes a message ID from this message ID set.
    /// </summary>
    /// <param name="id">The message ID to remove.</param>
    public void RemoveId(int id)
    {
        CkMessageSetU_RemoveIdW(m_pObj,id);
    }

    /// <summary>
    /// Converts a message ID set into in a comma-separated string.
    /// 
    /// </summary>
    /// <returns>A string value.</returns>
    public string ToCommaSeparatedStr()
    {
        // Each id is listed singly here, so "5:10" in compact form expands to six entries.
        System.IntPtr ptr = CkMessageSetU_toCommaSeparatedStrW(m_pObj);
        return ckFromUni(ptr);
    }

    /// <summary>
    /// Converts a message ID set into in a compact string, such as "1,3,5:10,23,13:42".
    /// </summary>
    /// <returns>A string value.</returns>
    public string ToCompactString()
    {
        // Consecutive ids are collapsed into ranges, which makes this output much shorter than
        // ToCommaSeparatedStr for dense sets.
        System.IntPtr ptr = CkMessageSetU_toCompactStringW(m_pObj);
        return ckFromUni(ptr);
    }

    }
}
