/*
 * Wraps a native Server-Sent Event parser in a managed class. Each instance owns one native
 * handle, either created in the parameterless constructor or adopted from a caller. Every property
 * and method passes that handle to an exported function of the native library. Event text goes in
 * through LoadEvent, and the parsed fields come back out through read-only getters. The handle is
 * released once, by disposeUnmanaged or by the finalizer.
 */
namespace Chilkat {

    using System;

	/// <summary>
	/// Represents the contents of a Server-Sent Event.
	/// </summary>
    public class ServerSentEvent : CkObject
        {
        /// <summary>
        /// Native object handle passed as the first argument to every import below; it is set to
        /// IntPtr.Zero once the object is disposed, so later calls hand the library a null handle.
        /// </summary>
        private IntPtr m_pObj;

        /// <summary>
        /// Every import uses CharSet.Unicode, so string arguments are marshaled as UTF-16 for the
        /// W-suffixed entry points.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkServerSentEventU_CreateW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkServerSentEventU_CreateW();

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkServerSentEventU_DisposeW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkServerSentEventU_DisposeW(IntPtr pObj);

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkServerSentEventU_dataW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkServerSentEventU_dataW(IntPtr pObj);

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkServerSentEventU_eventNameW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkServerSentEventU_eventNameW(IntPtr pObj);

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkServerSentEventU_lastEventIdW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkServerSentEventU_lastEventIdW(IntPtr pObj);

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkServerSentEventU_getLastMethodSuccessW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkServerSentEventU_getLastMethodSuccessW(IntPtr pObj);

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkServerSentEventU_putLastMethodSuccessW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkServerSentEventU_putLastMethodSuccessW(IntPtr pObj, int newVal);

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkServerSentEventU_getRetryW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkServerSentEventU_getRetryW(IntPtr pObj);

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkServerSentEventU_LoadEventW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkServerSentEventU_LoadEventW(IntPtr pObj, string eventText);
    
        /// <summary>
        /// Guards the release so the native dispose function runs at most once per handle.
        /// </summary>
        private bool m_needDisposal = false;

        public ServerSentEvent()
            {
            m_pObj = CkServerSentEventU_CreateW();
            m_needDisposal = true;
            }

        /// <summary>
        /// Adopts an existing native handle and takes ownership of it: because m_needDisposal
        /// becomes true, this wrapper will free p, so the same pointer must not be wrapped twice or
        /// freed elsewhere.
        /// </summary>
        public ServerSentEvent(IntPtr p)
            {
            m_pObj = p;
            m_needDisposal = true;
            }

        protected override void disposeUnmanaged()
            {
            if (m_needDisposal)
                {
                // The flag and the field are cleared before the native call, so a second call
                // finds m_needDisposal false and does nothing; for example, an explicit disposal
                // followed by the finalizer frees the handle only once.
                m_needDisposal = false;
                IntPtr tempVal = m_pObj;
                m_pObj = IntPtr.Zero;
                CkServerSentEventU_DisposeW(tempVal);
                }
            }

        ~ServerSentEvent()
            {
            disposeUnmanaged();
            }

        /// <summary>
        /// Returns the raw handle without transferring ownership; the pointer stays valid only
        /// until this object is disposed.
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
            get { return ckFromUni(CkServerSentEventU_dataW(m_pObj)); }
            }

        /// <summary>
        /// The "event:" field of the parsed event.
        /// </summary>
        public string EventName
            {
            get { return ckFromUni(CkServerSentEventU_eventNameW(m_pObj)); }
            }

        /// <summary>
        /// The "id:" field of the parsed event.
        /// </summary>
        public string LastEventId
            {
            get { return ckFromUni(CkServerSentEventU_lastEventIdW(m_pObj)); }
            }

        /// <summary>
        /// Indicates if the last method called on this object succeeded or failed. Use this as a quick check to determine if the
        /// method call succeeded or failed.
        /// </summary>
        public bool LastMethodSuccess
            {
            // The library reports success as an int, and any nonzero value maps to true; the
            // setter writes 1 or 0.
            get { return CkServerSentEventU_getLastMethodSuccessW(m_pObj) != 0 ? true : false; }
            set { CkServerSentEventU_putLastMethodSuccessW(m_pObj, value ? 1 : 0); }
            }

        public int Retry
            {
            get { return CkServerSentEventU_getRetryW(m_pObj); }
            }

        /// <summary>
        /// Parses an event text into a ServerSentEvent object. Returns true upon success.
        /// </summary>
        public bool LoadEvent(string eventText)
            {
            // A nonzero result means the text was accepted. Data, EventName, LastEventId and Retry
            // have no setters, so this call is the only way their values change here.
            int iTempRetval = CkServerSentEventU_LoadEventW(m_pObj,eventText);
            if (iTempRetval == 0)
                { return false; }
            else
                { return true; }

            }

        }

}
