namespace Chilkat {
using System;
using System.Runtime.InteropServices;
    /// <summary>
/// C# wrapper class for Chilkat Mailboxes.
/// </summary>
public class Mailboxes : Chilkat.CkObject
{
    // Private instance data
    private IntPtr m_pObj;

	/// <summary>
	/// Every entry point here takes the native handle first, and the W-suffixed names are bound
	/// with CharSet.Unicode, so string arguments go over as UTF-16.
	/// </summary>
	[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
    static extern IntPtr CkMailboxesU_CreateW();
	[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
    static extern void CkMailboxesU_DisposeW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
    static extern int CkMailboxesU_getCountW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
    static extern int CkMailboxesU_getLastMethodSuccessW(IntPtr pObj);
	[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
    static extern void CkMailboxesU_putLastMethodSuccessW(IntPtr pObj, int newVal);
	[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
    static extern IntPtr CkMailboxesU_getFlagsW(IntPtr pObj, int index);
	[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
    static extern int CkMailboxesU_GetMailboxIndexW(IntPtr pObj, string mbxName);
	[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
    static extern IntPtr CkMailboxesU_getNameW(IntPtr pObj, int index);
	[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
    static extern IntPtr CkMailboxesU_getNthFlagW(IntPtr pObj, int index, int flagIndex);
	[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
    static extern int CkMailboxesU_GetNumFlagsW(IntPtr pObj, int index);
	[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
    static extern int CkMailboxesU_HasFlagW(IntPtr pObj, int index, string flagName);
	[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
    static extern int CkMailboxesU_HasInferiorsW(IntPtr pObj, int index);
	[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
    static extern int CkMailboxesU_IsMarkedW(IntPtr pObj, int index);
	[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
    static extern int CkMailboxesU_IsSelectableW(IntPtr pObj, int index);
	[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
    static extern int CkMailboxesU_LoadTaskResultW(IntPtr pObj, IntPtr task);


    /// <summary>
    /// This is cleared before the native dispose call so that the finalizer and any base-class
    /// dispose path free the handle only once.
    /// </summary>
    private bool m_needDisposal;	
	    


    /// <summary>
    /// Default Constructor
    /// </summary>	
    public Mailboxes()
    {
	    // The native object is created eagerly, so every member below can pass m_pObj without a
	    // null check until disposeUnmanaged runs.
	    m_pObj =  CkMailboxesU_CreateW();
        m_needDisposal = true;
    }

    /// <summary>
    /// Internal use only.
    /// </summary>
    public Mailboxes(System.IntPtr p)
    {
        // A wrapped pointer is owned by this instance from now on: m_needDisposal is true, so the
        // finalizer will dispose it. The caller must not free it separately.
        m_pObj = p;
        m_needDisposal = true;
    }


    /// <summary>
    /// Called from garbage collector ONLY.  Do not call from user code.
    /// </summary>
    protected override void disposeUnmanaged()
    {
        // The flag is cleared and m_pObj zeroed before the native call, so a second call does
        // nothing and later member calls pass IntPtr.Zero rather than a freed pointer.
        if (m_needDisposal) {
            m_needDisposal = false;
            System.IntPtr tmp_pObj = m_pObj;
            m_pObj = System.IntPtr.Zero;
                
            CkMailboxesU_DisposeW(tmp_pObj);
                
        }
    }

    /// <summary>
    /// The finalizer is the only release path defined in this class. Without an explicit dispose
    /// from the base class, the native object lives until garbage collection.
    /// </summary>
    ~Mailboxes()
    {
        disposeUnmanaged();
    }


    /// <summary>
    /// Called internally by the Chilkat framework.
    /// </summary>
    public System.IntPtr getImpl()
    {
        // The raw handle is returned without transferring ownership. It stays valid only while
        // this wrapper is alive and not yet disposed.
        return m_pObj;
    }



    /// <summary>
    /// Automatically set to the number of mailboxes contained in this collection.
    /// </summary>

    public int Count {
        get { 
            // The count is read from the native object on every access, so it reflects the latest
            // load, for example after LoadTaskResult.
            return CkMailboxesU_getCountW(m_pObj);
        }
    }

    

	// LastMethodSuccess    
    /// <summary>
    /// Indicates the success or failure of the last method call.
    /// </summary>
    /// <value>true for success, false for failure.</value>

    public bool LastMethodSuccess {
        get { 
            // The native side reports booleans as int. Any nonzero value maps to true.
            return CkMailboxesU_getLastMethodSuccessW(m_pObj) != 0; 
        }
        set {
            CkMailboxesU_putLastMethodSuccessW(m_pObj,value ? 1 : 0);
        }
    }
    
    

    /// <summary>
    /// Returns the flags for the i-th mailbox as a space-delimited list.
    /// 
    /// </summary>
    /// <param name="index">index of the mailboxes object (0 to Count-1)</param>
    /// <returns>A string value.</returns>
    public string GetFlags(int index)
    {
        // The returned pointer is converted by ckFromUni into a managed string right away. This
        // wrapper never frees the pointer.
        System.IntPtr ptr = CkMailboxesU_getFlagsW(m_pObj,index);
        return ckFromUni(ptr);
    }

    /// <summary>
    /// Returns the index of the mailbox having the name, mbxName. Returns -1 if not found.
    /// 
    /// </summary>
    /// <param name="mbxName">may contain "wildcards" like "INBOX/Sent*"</param>
    /// <returns>An integer value.</returns>
    public int GetMailboxIndex(string mbxName)
    {
        // A return of -1 means not found, so check for it before passing the result as an index to
        // the other members.
        int retVal = CkMailboxesU_GetMailboxIndexW(m_pObj,mbxName);
        return retVal;
    }

    /// <summary>
    /// Returns a mailbox name. For example, "INBOX/sent"
    /// 
    /// </summary>
    /// <param name="index">index of the mailboxes object (0 to Count-1)</param>
    /// <returns>A string value.</returns>
    public string GetName(int index)
    {
        System.IntPtr ptr = CkMailboxesU_getNameW(m_pObj,index);
        return ckFromUni(ptr);
    }

    /// <summary>
    /// Returns the N-th flag for the mailbox at index.
    /// 
    /// </summary>
    /// <param name="index">index of the mailboxes object (0 to Count-1)</param>
    /// <param name="flagIndex">flag index between 0 and GetNumFlags(mailboxIndex)-1</param>
    /// <returns>A string value.</returns>
    public string GetNthFlag(int index, int flagIndex)
    {
        System.IntPtr ptr = CkMailboxesU_getNthFlagW(m_pObj,index,flagIndex);
        return ckFromUni(ptr);
    }

    /// <summary>
    /// Returns the number of flags for the mailbox at index.
    /// 
    /// </summary>
    /// <param name="index">index of the mailboxes object (0 to Count-1)</param>
    /// <returns>An integer value.</returns>
    public int GetNumFlags(int index)
    {
        // Valid flagIndex values for GetNthFlag run from 0 to this result minus 1. A mailbox with
        // no flags returns 0.
        int retVal = CkMailboxesU_GetNumFlagsW(m_pObj,index);
        return retVal;
    }

    /// <summary>
    /// Returns true if a flag matches flagName for the mailbox at index.
    /// 
    /// </summary>
    /// <param name="index">index of the mailboxes object (0 to Count-1)</param>
    /// <param name="flagName">The name of a flag to check for</param>
    /// <returns>A bool value.</returns>
    public bool HasFlag(int index, string flagName)
    {
        int retval = CkMailboxesU_HasFlagW(m_pObj,index,flagName);
        return retval == 0 ? false : true;
    }

    /// <summary>
    /// Returns true if the mailbox represented by this LIST response contains inferior child mailboxes.
    /// </summary>
    /// <param name="index">index of the mailboxes object (0 to Count-1)</param>
    /// <returns>true for success, false for failure.</returns>
    public bool HasInferiors(int index)
    {
        int retval = CkMailboxesU_HasInferiorsW(m_pObj,index);
        return retval == 0 ? false : true;
    }

    /// <summary>
    /// Returns true if the location is "marked", otherwise false.
    /// 
    /// </summary>
    /// <param name="index">index of the mailboxes object (0 to Count-1)</param>
    /// <returns>true for success, false for failure.</returns>
    public bool IsMarked(int index)
    {
        int retval = CkMailboxesU_IsMarkedW(m_pObj,index);
        return retval == 0 ? false : true;
    }

    /// <summary>
    /// Returns true if the mailbox represented by this LIST response can be selected, otherwise false.
    /// 
    /// </summary>
    /// <param name="index">index of the mailboxes object (0 to Count-1)</param>
    /// <returns>true for success, false for failure.</returns>
    public bool IsSelectable(int index)
    {
        int retval = CkMailboxesU_IsSelectableW(m_pObj,index);
        return retval == 0 ? false : true;
    }

    /// <summary>
    /// Returns the mailboxes (LIST response) that was returned from an asynchronous ListMailboxesAsync method call.
    /// 
    /// </summary>
    /// <param name="task">A task previously returned from a call to an asynchronous method in this class.</param>
    /// <returns>true for success, false for failure.</returns>
    public bool LoadTaskResult(Task task)
    {
        // A null task is passed as IntPtr.Zero rather than throwing here, and the native result
        // decides the return value.
        int retval = CkMailboxesU_LoadTaskResultW(m_pObj,task == null ? System.IntPtr.Zero : task.getImpl());
        return retval == 0 ? false : true;
    }

    }
}
