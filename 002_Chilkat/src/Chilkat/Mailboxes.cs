using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591


namespace Chilkat {


    /**
     * A list of mailboxes (folders) with their names and flags.
     */
    public class Mailboxes : CkObject {
        /// <summary>
        /// Set by the constructors and cleared on first disposal, so the native list is freed at
        /// most once.
        /// </summary>
        private bool m_needDisposal;
        private IntPtr m_pObj;

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkMailboxesU_CreateW();
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkMailboxesU_DisposeW(IntPtr objHandle);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkMailboxesU_getCountW(IntPtr objHandle);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkMailboxesU_getLastMethodSuccessW(IntPtr objHandle);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkMailboxesU_putLastMethodSuccessW(IntPtr objHandle, int value);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkMailboxesU_getFlagsW(IntPtr objHandle, int index);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkMailboxesU_GetMailboxIndexW(IntPtr objHandle, string mbxName);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkMailboxesU_getNameW(IntPtr objHandle, int index);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkMailboxesU_getNthFlagW(IntPtr objHandle, int index, int flagIndex);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkMailboxesU_GetNumFlagsW(IntPtr objHandle, int index);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkMailboxesU_HasFlagW(IntPtr objHandle, int index, string flagName);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkMailboxesU_HasInferiorsW(IntPtr objHandle, int index);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkMailboxesU_IsMarkedW(IntPtr objHandle, int index);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkMailboxesU_IsSelectableW(IntPtr objHandle, int index);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkMailboxesU_LoadTaskResultW(IntPtr objHandle, IntPtr task);

        /// <summary>
        /// Creates an instance of the Mailboxes object
        /// </summary>
        public Mailboxes()
        {
            m_pObj = CkMailboxesU_CreateW();
            m_needDisposal = true;
        }

        /// <summary>
        /// Takes ownership of an existing native handle, which is freed when this wrapper is
        /// disposed. No other wrapper may also own it.
        /// </summary>
        public Mailboxes(IntPtr handle)
        {
            m_pObj = handle;
            m_needDisposal = true;
        }
		
		/// <summary>
        /// Called from the dispose() or finalizer method. Applications should not call this method. 
        /// </summary>
        override protected void disposeUnmanaged()
        {
            // The flag is cleared and the handle zeroed before the native free, so a second call,
            // for example from the finalizer after dispose, does nothing.
            if (m_needDisposal) {
                m_needDisposal = false;
                IntPtr tmp_objHandle = m_pObj;
                m_pObj = IntPtr.Zero;
                CkMailboxesU_DisposeW(tmp_objHandle);
            }
        }

        ~Mailboxes()
        {
            disposeUnmanaged();
        }

        /// <summary>
        /// Returns the handle of the underlying native object.
        /// </summary>
        public IntPtr getImpl()
        {
            return m_pObj;
        }

        /// <summary>
        /// The number of mailbox elements.
        /// </summary>
        public int Count {
            // Valid indexes for the per-mailbox methods below run from 0 to Count - 1.
            get { return CkMailboxesU_getCountW(m_pObj); }
        }

        /// <summary>
        /// It is good coding practice to check the boolean return value of each method call, and if it indicates a failure,
        /// then take appropriate action. However, in the case that the method's boolean return value is not checked,
        /// then the LastMethodSuccess property can be checked instead, and if it is set to false then it means the
        /// method had failed. 
        /// </summary>
        public bool LastMethodSuccess {
            get {
                int retval = CkMailboxesU_getLastMethodSuccessW(m_pObj);
                if (retval == 0) { return false; }
                return true;
            }
            set { CkMailboxesU_putLastMethodSuccessW(m_pObj, value ? 1 : 0); }
        }

        /// <summary>
        /// Returns the flags of the mailbox at the given index.
        /// </summary>
        public string GetFlags(int index)
        {
            // The native call returns a UTF-16 string pointer, which ckFromUni converts to a
            // managed string.
            IntPtr retval = CkMailboxesU_getFlagsW(m_pObj, index);
            return ckFromUni(retval);
        }


        /// <summary>
        /// Returns the index of a mailbox by name.
        /// </summary>
        public int GetMailboxIndex(string mbxName)
        {
            // The name is passed as a UTF-16 string. The result comes straight from the native
            // call, including any value it uses when no mailbox matches.
            return CkMailboxesU_GetMailboxIndexW(m_pObj, mbxName);
        }

        /// <summary>
        /// Returns the name of the mailbox at the given index.
        /// </summary>
        public string GetName(int index)
        {
            IntPtr retval = CkMailboxesU_getNameW(m_pObj, index);
            return ckFromUni(retval);
        }


        /// <summary>
        /// Returns the nth flag of the mailbox at the given index.
        /// </summary>
        public string GetNthFlag(int index, int flagIndex)
        {
            // flagIndex selects among the flags of one mailbox; use GetNumFlags(index) to find how
            // many there are.
            IntPtr retval = CkMailboxesU_getNthFlagW(m_pObj, index, flagIndex);
            return ckFromUni(retval);
        }


        /// <summary>
        /// Returns the number of flags of the mailbox at the given index.
        /// </summary>
        public int GetNumFlags(int index)
        {
            return CkMailboxesU_GetNumFlagsW(m_pObj, index);
        }


        /// <summary>
        /// Returns true if the mailbox at the given index has the given flag.
        /// </summary>
        public bool HasFlag(int index, string flagName)
        {
            // Any nonzero native result counts as true; the name is compared by the native
            // library.
            int retval = CkMailboxesU_HasFlagW(m_pObj, index, flagName);
            if (retval != 0) { return true; }
            return false;
        }


        /// <summary>
        /// Returns true if the mailbox contains other mailboxes.
        /// </summary>
        public bool HasInferiors(int index)
        {
            int retval = CkMailboxesU_HasInferiorsW(m_pObj, index);
            if (retval != 0) { return true; }
            return false;
        }

        /// <summary>
        /// Returns true if the mailbox is marked.
        /// </summary>
        public bool IsMarked(int index)
        {
            int retval = CkMailboxesU_IsMarkedW(m_pObj, index);
            if (retval != 0) { return true; }
            return false;
        }


        /// <summary>
        /// Returns true if the mailbox can be selected.
        /// </summary>
        public bool IsSelectable(int index)
        {
            int retval = CkMailboxesU_IsSelectableW(m_pObj, index);
            if (retval != 0) { return true; }
            return false;
        }


        /// <summary>
        /// Loads the object from a completed asynchronous task.
        /// </summary>
        public bool LoadTaskResult(Task task)
        {
            // A null task is passed as IntPtr.Zero instead of throwing, so the native call decides
            // the result. A nonzero result means the list was loaded.
            int retval = CkMailboxesU_LoadTaskResultW(m_pObj, task == null ? IntPtr.Zero : task.getImpl());
            if (retval != 0) { return true; }
            return false;
        }
    }

}
