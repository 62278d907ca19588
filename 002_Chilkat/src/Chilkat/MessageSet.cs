/*
 * Wraps a native message-set object behind the pointer in m_pObj, and every property and method
 * forwards to one exported native function with that pointer as its first argument. Integer
 * results from the native side become bool by the rule zero is false and any other value is true,
 * and returned string pointers are turned into managed strings through ckFromUni. A constructor
 * must create or adopt the pointer before any other member is used. Release happens once, through
 * disposeUnmanaged, either by disposal or by the finalizer.
 */
using System;
using System.Runtime.InteropServices;

namespace Chilkat {
    public class MessageSet : CkObject {
        /// <summary>
        /// Set true by both constructors and cleared on the first release, so the native dispose
        /// call runs at most once for this wrapper.
        /// </summary>
        bool m_needDisposal;
        /// <summary>
        /// Native handle passed to every call; it becomes IntPtr.Zero after release, so later calls
        /// hand Zero to the native side.
        /// </summary>
        System.IntPtr m_pObj;

        /// <summary>
        /// Each import uses CharSet.Unicode, so string arguments such as the one given to
        /// FromCompactString are marshalled as UTF-16.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkMessageSetU_CreateW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static extern System.IntPtr CkMessageSetU_CreateW();

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkMessageSetU_DisposeW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static extern void CkMessageSetU_DisposeW(System.IntPtr pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkMessageSetU_getCountW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static extern int CkMessageSetU_getCountW(System.IntPtr pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkMessageSetU_getHasUidsW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static extern int CkMessageSetU_getHasUidsW(System.IntPtr pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkMessageSetU_putHasUidsW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static extern void CkMessageSetU_putHasUidsW(System.IntPtr pObj, int newVal);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkMessageSetU_getLastMethodSuccessW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static extern int CkMessageSetU_getLastMethodSuccessW(System.IntPtr pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkMessageSetU_putLastMethodSuccessW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static extern void CkMessageSetU_putLastMethodSuccessW(System.IntPtr pObj, int newVal);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkMessageSetU_ContainsIdW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static extern int CkMessageSetU_ContainsIdW(System.IntPtr pObj, int msgId);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkMessageSetU_FromCompactStringW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static extern int CkMessageSetU_FromCompactStringW(System.IntPtr pObj, string str);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkMessageSetU_GetIdW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static extern int CkMessageSetU_GetIdW(System.IntPtr pObj, int index);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkMessageSetU_InsertIdW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static extern void CkMessageSetU_InsertIdW(System.IntPtr pObj, int id);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkMessageSetU_LoadTaskResultW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static extern int CkMessageSetU_LoadTaskResultW(System.IntPtr pObj, System.IntPtr task);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkMessageSetU_RemoveIdW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static extern void CkMessageSetU_RemoveIdW(System.IntPtr pObj, int id);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkMessageSetU_toCommaSeparatedStrW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static extern System.IntPtr CkMessageSetU_toCommaSeparatedStrW(System.IntPtr pObj);

        [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint = "CkMessageSetU_toCompactStringW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static extern System.IntPtr CkMessageSetU_toCompactStringW(System.IntPtr pObj);



        // constructor
	    public MessageSet()
	        {
	        // Asks the native side for a new object, which this wrapper then owns.
	        m_pObj = CkMessageSetU_CreateW();
	        m_needDisposal = true;
	        }

        /// <summary>
        /// Adopts a pointer created elsewhere and marks it owned, so this wrapper will release it
        /// when disposed or finalized.
        /// </summary>
        public MessageSet(System.IntPtr p)
            {
            m_pObj = p;
            m_needDisposal = true;
            }

        protected override void disposeUnmanaged()
            {
            // Checking and clearing the flag first makes repeated calls, such as disposal followed
            // by the finalizer, do nothing.
            if (m_needDisposal) {
                m_needDisposal = false;
                // The handle is copied and the field is zeroed before the native release, so the
                // field never holds a pointer that has already been released.
                System.IntPtr tmp = m_pObj;
                m_pObj = System.IntPtr.Zero;
                CkMessageSetU_DisposeW(tmp);
                }
            }

        // destructor
        ~MessageSet()
            {
            // Releases the native object if no earlier disposal did so.
            disposeUnmanaged();
            }

        public System.IntPtr getImpl()
            {
            // Returns the raw handle without transferring ownership; it is IntPtr.Zero once this
            // object has been released.
            return m_pObj;
            }

        public int Count
            {
                get { return CkMessageSetU_getCountW(m_pObj); }
            }

        public bool HasUids
            {
                get { 
                    // The native getter returns an int, so zero maps to false and any other value
                    // to true.
                    if (CkMessageSetU_getHasUidsW(m_pObj) == 0)
                        { return false; }
                    else
                        { return true; }
                    }
                // Booleans are sent to the native side as 1 or 0.
                set { CkMessageSetU_putHasUidsW(m_pObj, value ? 1 : 0); }
            }

        public bool LastMethodSuccess
            {
                get { 
                    // Same int-to-bool mapping as HasUids: zero means the last call failed.
                    if (CkMessageSetU_getLastMethodSuccessW(m_pObj) == 0)
                        { return false; }
                    else
                        { return true; }
                    }
                set { CkMessageSetU_putLastMethodSuccessW(m_pObj, value ? 1 : 0); }
            }

        // method
        public bool ContainsId(int msgId)
            {
            // Only a native result of zero yields false.
            int methodResult = CkMessageSetU_ContainsIdW(m_pObj, msgId);
            if (methodResult == 0)
                { return false; }
            else
                { return true; }
            }

        public bool FromCompactString(string str)
            {
            // The string is passed as UTF-16, and a native return of zero is reported as false.
            int methodResult = CkMessageSetU_FromCompactStringW(m_pObj, str);
            if (methodResult == 0)
                { return false; }
            else
                { return true; }
            }

        public int GetId(int index)
            {
            // The index is passed on unchecked, and the native integer is returned as it is, so
            // range handling rests entirely with the native function.
            return CkMessageSetU_GetIdW(m_pObj, index);
            }

        public void InsertId(int id)
            {
            // Nothing is returned, so a caller learns the outcome only through the native state,
            // for example Count or ContainsId.
            CkMessageSetU_InsertIdW(m_pObj, id);
            }

        public bool LoadTaskResult(Task task)
            {
            // A null task is sent as IntPtr.Zero rather than raising an exception in managed code.
            int methodResult = CkMessageSetU_LoadTaskResultW(m_pObj, task == null ? System.IntPtr.Zero : task.getImpl());
            if (methodResult == 0)
                { return false; }
            else
                { return true; }
            }

        public void RemoveId(int id)
            {
            // Like InsertId, this gives no result; ContainsId can confirm afterwards that the id
            // is gone.
            CkMessageSetU_RemoveIdW(m_pObj, id);
            }

        public string ToCommaSeparatedStr()
            {
            System.IntPtr ptr = CkMessageSetU_toCommaSeparatedStrW(m_pObj);
            // ckFromUni, inherited from CkObject, converts the returned native pointer into a
            // managed string.
            return ckFromUni(ptr);
            }

        public string ToCompactString()
            {
            System.IntPtr ptr = CkMessageSetU_toCompactStringW(m_pObj);
            // Same conversion as ToCommaSeparatedStr, applied to the compact form that
            // FromCompactString accepts as input.
            return ckFromUni(ptr);
            }

        } // end of class MessageSet
}
