namespace Chilkat {

    using System;

	/// <summary>
	/// <para>The SecureString is a string that also offers extra security in protecting the contents of the string&#39;s 
	/// memory contents.</para>
	/// <para>The contents are held in native memory, so that the memory holding a password or other sensitive text
	/// can be cleared when the object is disposed.</para>
	/// </summary>
    public class SecureString : CkObject
        {
        /// <summary>
        /// Handle to the native object that holds the text; it is IntPtr.Zero after disposal.
        /// </summary>
        private IntPtr m_pObj;

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkSecureStringU_CreateW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkSecureStringU_CreateW();

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkSecureStringU_DisposeW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkSecureStringU_DisposeW(IntPtr pObj);

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkSecureStringU_getLastMethodSuccessW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkSecureStringU_getLastMethodSuccessW(IntPtr pObj);

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkSecureStringU_putLastMethodSuccessW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkSecureStringU_putLastMethodSuccessW(IntPtr pObj, int newVal);

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkSecureStringU_maintainHashW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkSecureStringU_maintainHashW(IntPtr pObj);

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkSecureStringU_putMaintainHashW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkSecureStringU_putMaintainHashW(IntPtr pObj, string newVal);

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkSecureStringU_getReadOnlyW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkSecureStringU_getReadOnlyW(IntPtr pObj);

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkSecureStringU_putReadOnlyW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkSecureStringU_putReadOnlyW(IntPtr pObj, int newVal);

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkSecureStringU_accessW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkSecureStringU_accessW(IntPtr pObj);

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkSecureStringU_AppendW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkSecureStringU_AppendW(IntPtr pObj, string str);

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkSecureStringU_AppendSbW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkSecureStringU_AppendSbW(IntPtr pObj, IntPtr sb);

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkSecureStringU_AppendSecureW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkSecureStringU_AppendSecureW(IntPtr pObj, IntPtr secStr);

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkSecureStringU_hashValW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CkSecureStringU_hashValW(IntPtr pObj, string encoding);

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkSecureStringU_LoadFileW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkSecureStringU_LoadFileW(IntPtr pObj, string path, string charset);

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkSecureStringU_SecStrEqualsW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkSecureStringU_SecStrEqualsW(IntPtr pObj, IntPtr secStr);

        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint="CkSecureStringU_VerifyHashW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int CkSecureStringU_VerifyHashW(IntPtr pObj, string hashVal, string encoding);
    
        private bool m_needDisposal = false;

        public SecureString()
            {
            m_pObj = CkSecureStringU_CreateW();
            m_needDisposal = true;
            }

        /// <summary>
        /// Takes ownership of an existing native handle: this wrapper will release it on disposal,
        /// so the caller must not release it as well.
        /// </summary>
        public SecureString(IntPtr p)
            {
            m_pObj = p;
            m_needDisposal = true;
            }

        protected override void disposeUnmanaged()
            {
            if (m_needDisposal)
                {
                // The flag is cleared first so a second call, from Dispose and then the finalizer,
                // never releases the same native object twice.
                m_needDisposal = false;
                // The handle is copied and the field cleared before the native release, so no
                // later call on this object reaches the freed memory through m_pObj; it sees
                // IntPtr.Zero instead.
                IntPtr tempVal = m_pObj;
                m_pObj = IntPtr.Zero;
                CkSecureStringU_DisposeW(tempVal);
                }
            }

        /// <summary>
        /// Runs only if the object was never disposed, so the native memory holding the text is
        /// still released when the wrapper is collected.
        /// </summary>
        ~SecureString()
            {
            disposeUnmanaged();
            }

        /// <summary>
        /// The returned handle stays owned by this wrapper and becomes invalid once it is disposed.
        /// </summary>
        public IntPtr getImpl()
            {
            return m_pObj;
            }

        /// <summary>
        /// Indicates if the last method called on this object succeeded or failed. Use this as a quick check to determine if the
        /// method call succeeded or failed.
        /// </summary>
        public bool LastMethodSuccess
            {
            // The native call reports success as an int, and any nonzero value maps to true.
            get { return CkSecureStringU_getLastMethodSuccessW(m_pObj) != 0 ? true : false; }
            set { CkSecureStringU_putLastMethodSuccessW(m_pObj, value ? 1 : 0); }
            }

        /// <summary>
        /// <para>Specifies the hash algorithm for a hash of the contents of the SecureString to be automatically
        /// calculated and maintained as changes are made to the SecureString. Set this property to the empty string to disable
        /// maintaining and automatically calculating the hash.</para>
        /// </summary>
        public string MaintainHash
            {
            get { return ckFromUni(CkSecureStringU_maintainHashW(m_pObj)); }
            // Setting this to the empty string turns off the automatically maintained hash.
            set { CkSecureStringU_putMaintainHashW(m_pObj, value); }
            }

        /// <summary>
        /// Prevents all mutations to the contents of this string.
        /// </summary>
        public bool ReadOnly
            {
            get { return CkSecureStringU_getReadOnlyW(m_pObj) != 0 ? true : false; }
            set { CkSecureStringU_putReadOnlyW(m_pObj, value ? 1 : 0); }
            }

        /// <summary>
        /// Returns the contents of the SecureString. <b>WARNING:</b> Calling this method makes a copy of the contents to be 
        /// returned in the app's string datatype. The copy is not secured.
        /// </summary>
        public string Access()
            {
            // The native result is converted by ckFromUni into a managed string, which is an
            // ordinary string that the wrapper cannot clear later.
            IntPtr ptr_outStr = CkSecureStringU_accessW(m_pObj);
            return ckFromUni(ptr_outStr);

            }

        /// <summary>
        /// Appends a string onto this SecureString.
        /// </summary>
        public bool Append(string str)
            {
            int iTempRetval = CkSecureStringU_AppendW(m_pObj,str);
            if (iTempRetval == 0)
                { return false; }
            else
                { return true; }

            }

        /// <summary>
        /// Appends a StringBuilder object onto this SecureString.
        /// </summary>
        public bool AppendSb(StringBuilder sb)
            {
            // A null StringBuilder is passed as IntPtr.Zero, so the outcome for null is decided
            // natively and reported through the return value.
            int iTempRetval = CkSecureStringU_AppendSbW(m_pObj,sb != null ? sb.getImpl() : System.IntPtr.Zero);
            if (iTempRetval == 0)
                { return false; }
            else
                { return true; }

            }

        /// <summary>
        /// Appends the contents of secStr to this, where both this and secStr are SecureStrings.
        /// </summary>
        public bool AppendSecure(SecureString secStr)
            {
            // A null argument is passed as IntPtr.Zero rather than raising an exception here, and
            // any nonzero native result counts as success.
            int iTempRetval = CkSecureStringU_AppendSecureW(m_pObj,secStr != null ? secStr.getImpl() : System.IntPtr.Zero);
            if (iTempRetval == 0)
                { return false; }
            else
                { return true; }

            }

        /// <summary>
        /// Returns the hash of the contents of the SecureString in the given encoding.
        /// </summary>
        public string HashVal(string encoding)
            {
            // The encoding string is passed through unchanged; the native call decides which
            // encodings it accepts.
            IntPtr ptr_outStr = CkSecureStringU_hashValW(m_pObj,encoding);
            return ckFromUni(ptr_outStr);

            }

        /// <summary>
        /// Loads the contents of a file into the SecureString.
        /// </summary>
        public bool LoadFile(string path, string charset)
            {
            // The file's bytes are decoded with charset before they are stored in native memory.
            int iTempRetval = CkSecureStringU_LoadFileW(m_pObj,path,charset);
            if (iTempRetval == 0)
                { return false; }
            else
                { return true; }

            }

        /// <summary>
        /// Returns true if this SecureString is equal to secStr.
        /// </summary>
        public bool SecStrEquals(SecureString secStr)
            {
            // Comparison runs on the native side, so neither string's contents are copied into
            // managed memory to compare them.
            int iTempRetval = CkSecureStringU_SecStrEqualsW(m_pObj,secStr != null ? secStr.getImpl() : System.IntPtr.Zero);
            if (iTempRetval == 0)
                { return false; }
            else
                { return true; }

            }

        /// <summary>
        /// Verifies a message hash of the string.  Returns true if the hash is correct.
        /// </summary>
        public bool VerifyHash(string hashVal, string encoding)
            {
            // The check is made on the native side against the stored contents, and any nonzero
            // result means the hash matched.
            int iTempRetval = CkSecureStringU_VerifyHashW(m_pObj,hashVal,encoding);
            if (iTempRetval == 0)
                { return false; }
            else
                { return true; }

            }

        }

}
