/*
 * Wraps a native parser for one event in a managed class. The class owns a single native handle
 * and forwards it to library functions for each read-only field and for LoadEvent. The handle is
 * freed once, by disposeUnmanaged or by the finalizer. The boolean returned by LoadEvent is the
 * only success signal this class exposes.
 */
namespace Chilkat {

    using System;

	/// <summary>
	/// Represents the contents of a ServerSideEvent event.
	/// </summary>
    public class ServerSideEvent : CkObject
        {
        /// <summary>
        /// Handle to the native event object; it becomes IntPtr.Zero after disposal, and every
        /// later call then passes that zero handle to the library.
        /// </summary>
        private IntPtr m_pObj;

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkServerSideEventU_CreateW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkServerSideEventU_CreateW();

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkServerSideEventU_DisposeW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkServerSideEventU_DisposeW(IntPtr pObj);

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkServerSideEventU_dataW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkServerSideEventU_dataW(IntPtr pObj);

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkServerSideEventU_eventNameW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkServerSideEventU_eventNameW(IntPtr pObj);

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkServerSideEventU_lastEventIdW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkServerSideEventU_lastEventIdW(IntPtr pObj);

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkServerSideEventU_getRetryW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkServerSideEventU_getRetryW(IntPtr pObj);

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkServerSideEventU_LoadEventW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkServerSideEventU_LoadEventW(IntPtr pObj, string eventText);
    
        /// <summary>
        /// Ensures the native dispose function is called no more than once for the handle held in
        /// m_pObj.
        /// </summary>
        private bool m_needDisposal = false;

        public ServerSideEvent()
            {
            m_pObj = CkServerSideEventU_CreateW();
            m_needDisposal = true;
            }

        /// <summary>
        /// Takes ownership of a handle created elsewhere; this wrapper will free it, so the caller
        /// must not free or wrap it again.
        /// </summary>
        public ServerSideEvent(IntPtr p)
            {
            m_pObj = p;
            m_needDisposal = true;
            }

        protected override void disposeUnmanaged()
            {
            if (m_needDisposal)
                {
                // The flag and the handle are reset before the native release, so a repeated call,
                // such as the finalizer running after explicit disposal, is a no-op.
                m_needDisposal = false;
                IntPtr tempVal = m_pObj;
                m_pObj = IntPtr.Zero;
                CkServerSideEventU_DisposeW(tempVal);
                }
            }

        ~ServerSideEvent()
            {
            disposeUnmanaged();
            }

        /// <summary>
        /// Exposes the handle for passing to other native calls; ownership stays with this object.
        /// </summary>
        public IntPtr getImpl()
            {
            return m_pObj;
            }

        /// <summary>
        /// One or more "data:" fields of the parsed event.
        /// </summary>
        public string Data
            {
            get { return ckFromUni(CkServerSideEventU_dataW(m_pObj)); }
            }

        /// <summary>
        /// The "event:" field of the parsed event.
        /// </summary>
        public string EventName
            {
            get { return ckFromUni(CkServerSideEventU_eventNameW(m_pObj)); }
            }

        /// <summary>
        /// The "id:" field of the parsed event.
        /// </summary>
        public string LastEventId
            {
            get { return ckFromUni(CkServerSideEventU_lastEventIdW(m_pObj)); }
            }

        public int Retry
            {
            get { return CkServerSideEventU_getRetryW(m_pObj); }
            }

        /// <summary>
        /// Parses an event text into a ServerSideEvent object. Returns true upon success.
        /// </summary>
        public bool LoadEvent(string eventText)
            {
            // Nonzero from the library maps to true. The fields are read back afterwards through
            // the getters, none of which can be set directly.
            int iTempRetval = CkServerSideEventU_LoadEventW(m_pObj,eventText);
            if (iTempRetval == 0)
                { return false; }
            else
                { return true; }

            }

        }

}
