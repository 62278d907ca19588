namespace Chilkat {
    using System;
    using System.Runtime.InteropServices;


    /// <summary>
    /// CLASS: XmlDSigGen
    /// </summary>
    public class XmlDSigGen : CkObject
    {
        private bool m_needDisposal;

        // Pointer to the internal C++ object.
        private IntPtr m_pObj;

        /// <summary>
        /// All entry points live in the same native library and use Unicode marshalling. Each W
        /// function expects the handle returned by CkXmlDSigGenU_CreateW.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlDSigGenU_CreateW", CharSet=CharSet.Unicode)]
        static extern IntPtr CkXmlDSigGenU_CreateW();

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlDSigGenU_DisposeW", CharSet=CharSet.Unicode)]
        static extern void CkXmlDSigGenU_DisposeW(IntPtr objHandle);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlDSigGenU_behaviorsW", CharSet=CharSet.Unicode)]
        static extern IntPtr CkXmlDSigGenU_behaviorsW(IntPtr objHandle);
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlDSigGenU_putBehaviorsW", CharSet=CharSet.Unicode)]
        static extern void CkXmlDSigGenU_putBehaviorsW(IntPtr objHandle, string newVal);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlDSigGenU_customKeyInfoXmlW", CharSet=CharSet.Unicode)]
        static extern IntPtr CkXmlDSigGenU_customKeyInfoXmlW(IntPtr objHandle);
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlDSigGenU_putCustomKeyInfoXmlW", CharSet=CharSet.Unicode)]
        static extern void CkXmlDSigGenU_putCustomKeyInfoXmlW(IntPtr objHandle, string newVal);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlDSigGenU_debugLogFilePathW", CharSet=CharSet.Unicode)]
        static extern IntPtr CkXmlDSigGenU_debugLogFilePathW(IntPtr objHandle);
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlDSigGenU_putDebugLogFilePathW", CharSet=CharSet.Unicode)]
        static extern void CkXmlDSigGenU_putDebugLogFilePathW(IntPtr objHandle, string newVal);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlDSigGenU_incNamespacePrefixW", CharSet=CharSet.Unicode)]
        static extern IntPtr CkXmlDSigGenU_incNamespacePrefixW(IntPtr objHandle);
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlDSigGenU_putIncNamespacePrefixW", CharSet=CharSet.Unicode)]
        static extern void CkXmlDSigGenU_putIncNamespacePrefixW(IntPtr objHandle, string newVal);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlDSigGenU_incNamespaceUriW", CharSet=CharSet.Unicode)]
        static extern IntPtr CkXmlDSigGenU_incNamespaceUriW(IntPtr objHandle);
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlDSigGenU_putIncNamespaceUriW", CharSet=CharSet.Unicode)]
        static extern void CkXmlDSigGenU_putIncNamespaceUriW(IntPtr objHandle, string newVal);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlDSigGenU_keyInfoIdW", CharSet=CharSet.Unicode)]
        static extern IntPtr CkXmlDSigGenU_keyInfoIdW(IntPtr objHandle);
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlDSigGenU_putKeyInfoIdW", CharSet=CharSet.Unicode)]
        static extern void CkXmlDSigGenU_putKeyInfoIdW(IntPtr objHandle, string newVal);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlDSigGenU_keyInfoKeyNameW", CharSet=CharSet.Unicode)]
        static extern IntPtr CkXmlDSigGenU_keyInfoKeyNameW(IntPtr objHandle);
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlDSigGenU_putKeyInfoKeyNameW", CharSet=CharSet.Unicode)]
        static extern void CkXmlDSigGenU_putKeyInfoKeyNameW(IntPtr objHandle, string newVal);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlDSigGenU_keyInfoTypeW", CharSet=CharSet.Unicode)]
        static extern IntPtr CkXmlDSigGenU_keyInfoTypeW(IntPtr objHandle);
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlDSigGenU_putKeyInfoTypeW", CharSet=CharSet.Unicode)]
        static extern void CkXmlDSigGenU_putKeyInfoTypeW(IntPtr objHandle, string newVal);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlDSigGenU_lastErrorHtmlW", CharSet=CharSet.Unicode)]
        static extern IntPtr CkXmlDSigGenU_lastErrorHtmlW(IntPtr objHandle);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlDSigGenU_lastErrorTextW", CharSet=CharSet.Unicode)]
        static extern IntPtr CkXmlDSigGenU_lastErrorTextW(IntPtr objHandle);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlDSigGenU_lastErrorXmlW", CharSet=CharSet.Unicode)]
        static extern IntPtr CkXmlDSigGenU_lastErrorXmlW(IntPtr objHandle);

        /// <summary>
        /// Bool properties are carried as Int32 across the native boundary, with 0 meaning false.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlDSigGenU_getLastMethodSuccessW", CharSet=CharSet.Unicode)]
        static extern Int32 CkXmlDSigGenU_getLastMethodSuccessW(IntPtr objHandle);
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlDSigGenU_putLastMethodSuccessW", CharSet=CharSet.Unicode)]
        static extern void CkXmlDSigGenU_putLastMethodSuccessW(IntPtr objHandle, Int32 newVal);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlDSigGenU_sigIdW", CharSet=CharSet.Unicode)]
        static extern IntPtr CkXmlDSigGenU_sigIdW(IntPtr objHandle);
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlDSigGenU_putSigIdW", CharSet=CharSet.Unicode)]
        static extern void CkXmlDSigGenU_putSigIdW(IntPtr objHandle, string newVal);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlDSigGenU_sigLocationW", CharSet=CharSet.Unicode)]
        static extern IntPtr CkXmlDSigGenU_sigLocationW(IntPtr objHandle);
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlDSigGenU_putSigLocationW", CharSet=CharSet.Unicode)]
        static extern void CkXmlDSigGenU_putSigLocationW(IntPtr objHandle, string newVal);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlDSigGenU_getSigLocationModW", CharSet=CharSet.Unicode)]
        static extern Int32 CkXmlDSigGenU_getSigLocationModW(IntPtr objHandle);
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlDSigGenU_putSigLocationModW", CharSet=CharSet.Unicode)]
        static extern void CkXmlDSigGenU_putSigLocationModW(IntPtr objHandle, Int32 newVal);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlDSigGenU_sigNamespacePrefixW", CharSet=CharSet.Unicode)]
        static extern IntPtr CkXmlDSigGenU_sigNamespacePrefixW(IntPtr objHandle);
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlDSigGenU_putSigNamespacePrefixW", CharSet=CharSet.Unicode)]
        static extern void CkXmlDSigGenU_putSigNamespacePrefixW(IntPtr objHandle, string newVal);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlDSigGenU_sigNamespaceUriW", CharSet=CharSet.Unicode)]
        static extern IntPtr CkXmlDSigGenU_sigNamespaceUriW(IntPtr objHandle);
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlDSigGenU_putSigNamespaceUriW", CharSet=CharSet.Unicode)]
        static extern void CkXmlDSigGenU_putSigNamespaceUriW(IntPtr objHandle, string newVal);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlDSigGenU_signedInfoCanonAlgW", CharSet=CharSet.Unicode)]
        static extern IntPtr CkXmlDSigGenU_signedInfoCanonAlgW(IntPtr objHandle);
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlDSigGenU_putSignedInfoCanonAlgW", CharSet=CharSet.Unicode)]
        static extern void CkXmlDSigGenU_putSignedInfoCanonAlgW(IntPtr objHandle, string newVal);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlDSigGenU_signedInfoDigestMethodW", CharSet=CharSet.Unicode)]
        static extern IntPtr CkXmlDSigGenU_signedInfoDigestMethodW(IntPtr objHandle);
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlDSigGenU_putSignedInfoDigestMethodW", CharSet=CharSet.Unicode)]
        static extern void CkXmlDSigGenU_putSignedInfoDigestMethodW(IntPtr objHandle, string newVal);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlDSigGenU_signedInfoIdW", CharSet=CharSet.Unicode)]
        static extern IntPtr CkXmlDSigGenU_signedInfoIdW(IntPtr objHandle);
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlDSigGenU_putSignedInfoIdW", CharSet=CharSet.Unicode)]
        static extern void CkXmlDSigGenU_putSignedInfoIdW(IntPtr objHandle, string newVal);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlDSigGenU_signedInfoPrefixListW", CharSet=CharSet.Unicode)]
        static extern IntPtr CkXmlDSigGenU_signedInfoPrefixListW(IntPtr objHandle);
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlDSigGenU_putSignedInfoPrefixListW", CharSet=CharSet.Unicode)]
        static extern void CkXmlDSigGenU_putSignedInfoPrefixListW(IntPtr objHandle, string newVal);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlDSigGenU_signingAlgW", CharSet=CharSet.Unicode)]
        static extern IntPtr CkXmlDSigGenU_signingAlgW(IntPtr objHandle);
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlDSigGenU_putSigningAlgW", CharSet=CharSet.Unicode)]
        static extern void CkXmlDSigGenU_putSigningAlgW(IntPtr objHandle, string newVal);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlDSigGenU_sigValueIdW", CharSet=CharSet.Unicode)]
        static extern IntPtr CkXmlDSigGenU_sigValueIdW(IntPtr objHandle);
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlDSigGenU_putSigValueIdW", CharSet=CharSet.Unicode)]
        static extern void CkXmlDSigGenU_putSigValueIdW(IntPtr objHandle, string newVal);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlDSigGenU_getVerboseLoggingW", CharSet=CharSet.Unicode)]
        static extern Int32 CkXmlDSigGenU_getVerboseLoggingW(IntPtr objHandle);
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlDSigGenU_putVerboseLoggingW", CharSet=CharSet.Unicode)]
        static extern void CkXmlDSigGenU_putVerboseLoggingW(IntPtr objHandle, Int32 newVal);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlDSigGenU_versionW", CharSet=CharSet.Unicode)]
        static extern IntPtr CkXmlDSigGenU_versionW(IntPtr objHandle);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlDSigGenU_x509TypeW", CharSet=CharSet.Unicode)]
        static extern IntPtr CkXmlDSigGenU_x509TypeW(IntPtr objHandle);
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlDSigGenU_putX509TypeW", CharSet=CharSet.Unicode)]
        static extern void CkXmlDSigGenU_putX509TypeW(IntPtr objHandle, string newVal);

        /// <summary>
        /// Content parameters are typed IntPtr so that Chilkat wrapper objects can be passed by
        /// native handle, with zero standing for null.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlDSigGenU_AddEnvelopedRefW", CharSet=CharSet.Unicode)]
        static extern Int32 CkXmlDSigGenU_AddEnvelopedRefW(IntPtr objHandle, string id, IntPtr content, string digestMethod, string canonMethod, string refType);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlDSigGenU_AddExternalBinaryRefW", CharSet=CharSet.Unicode)]
        static extern Int32 CkXmlDSigGenU_AddExternalBinaryRefW(IntPtr objHandle, string uri, IntPtr content, string digestMethod, string refType);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlDSigGenU_AddExternalFileRefW", CharSet=CharSet.Unicode)]
        static extern Int32 CkXmlDSigGenU_AddExternalFileRefW(IntPtr objHandle, string uri, string localFilePath, string digestMethod, string refType);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlDSigGenU_AddExternalTextRefW", CharSet=CharSet.Unicode)]
        static extern Int32 CkXmlDSigGenU_AddExternalTextRefW(IntPtr objHandle, string uri, IntPtr content, string charset, Int32 includeBom, string digestMethod, string refType);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlDSigGenU_AddExternalXmlRefW", CharSet=CharSet.Unicode)]
        static extern Int32 CkXmlDSigGenU_AddExternalXmlRefW(IntPtr objHandle, string uri, IntPtr content, string digestMethod, string canonMethod, string refType);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlDSigGenU_AddObjectW", CharSet=CharSet.Unicode)]
        static extern Int32 CkXmlDSigGenU_AddObjectW(IntPtr objHandle, string id, string content, string mimeType, string encoding);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlDSigGenU_AddObjectRefW", CharSet=CharSet.Unicode)]
        static extern Int32 CkXmlDSigGenU_AddObjectRefW(IntPtr objHandle, string id, string digestMethod, string canonMethod, string prefixList, string refType);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlDSigGenU_AddSameDocRefW", CharSet=CharSet.Unicode)]
        static extern Int32 CkXmlDSigGenU_AddSameDocRefW(IntPtr objHandle, string id, string digestMethod, string canonMethod, string prefixList, string refType);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlDSigGenU_AddSignatureNamespaceW", CharSet=CharSet.Unicode)]
        static extern Int32 CkXmlDSigGenU_AddSignatureNamespaceW(IntPtr objHandle, string nsPrefix, string nsUri);

        /// <summary>
        /// The lower-case entry name marks a call that returns a native string pointer, which the
        /// wrapper converts with ckFromUni.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlDSigGenU_constructSignedInfoW", CharSet=CharSet.Unicode)]
        static extern IntPtr CkXmlDSigGenU_constructSignedInfoW(IntPtr objHandle, IntPtr sbXml);

        /// <summary>
        /// Like constructSignedInfoW, this returns a string pointer rather than an Int32 status.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlDSigGenU_createXmlDSigW", CharSet=CharSet.Unicode)]
        static extern IntPtr CkXmlDSigGenU_createXmlDSigW(IntPtr objHandle, string inXml);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlDSigGenU_CreateXmlDSigSbW", CharSet=CharSet.Unicode)]
        static extern Int32 CkXmlDSigGenU_CreateXmlDSigSbW(IntPtr objHandle, IntPtr sbXml);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlDSigGenU_SaveLastErrorW", CharSet=CharSet.Unicode)]
        static extern Int32 CkXmlDSigGenU_SaveLastErrorW(IntPtr objHandle, string path);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlDSigGenU_SetHmacKeyW", CharSet=CharSet.Unicode)]
        static extern Int32 CkXmlDSigGenU_SetHmacKeyW(IntPtr objHandle, string key, string encoding);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlDSigGenU_SetPrivateKeyW", CharSet=CharSet.Unicode)]
        static extern Int32 CkXmlDSigGenU_SetPrivateKeyW(IntPtr objHandle, IntPtr privKey);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlDSigGenU_SetRefIdAttrW", CharSet=CharSet.Unicode)]
        static extern Int32 CkXmlDSigGenU_SetRefIdAttrW(IntPtr objHandle, string uri_or_id, string value);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlDSigGenU_SetX509CertW", CharSet=CharSet.Unicode)]
        static extern Int32 CkXmlDSigGenU_SetX509CertW(IntPtr objHandle, IntPtr cert, Int32 usePrivateKey);


    
        // Constructor
        public XmlDSigGen()
        {
            // The native object is created once per wrapper. Every later call uses this handle, so
            // the wrapper is unusable if creation returns zero.
            m_pObj = CkXmlDSigGenU_CreateW();
            m_needDisposal = true;

        }

        /// <summary>
        /// Wraps an existing native handle and takes ownership of it. This wrapper will dispose the
        /// handle, so the caller must not dispose it separately or hand the same pointer to a
        /// second wrapper.
        /// </summary>
        public XmlDSigGen(IntPtr pObj)
        {
            m_pObj = pObj;
            // Ownership is claimed here just as in the default constructor. A handle passed in is
            // released when this object is disposed or finalized.
            m_needDisposal = true;

        }

        // The dispose method is called automatically as needed by the finalizer,
        // but may also be called directly from a program via the Dispose method.
        protected override void disposeUnmanaged()
        {
            if (m_needDisposal)
            {
                m_needDisposal = false;
                // Clearing the flag and the handle before the native dispose call makes a second
                // call, from Dispose and then the finalizer, a no-op. It also means the native
                // handle is never released twice.
                IntPtr tmp = m_pObj;
                m_pObj = IntPtr.Zero;
                // Disposal goes through a local copy because m_pObj is already zero at this point.
                // After disposal every property and method of this wrapper passes IntPtr.Zero to
                // the native library.
                CkXmlDSigGenU_DisposeW(tmp);
            }
        }

        // The finalizer is called automatically to clean up unmanaged resources.
        // This operation is executed by the garbage collection thread.
        ~XmlDSigGen()
        {
            // Runs on the finalizer thread. It therefore relies only on the flag and the handle
            // fields, not on other managed objects that may already have been collected.
            disposeUnmanaged();
        }

        /// <summary>
        /// Hands out the raw native pointer without transferring ownership. The pointer becomes
        /// invalid once this wrapper is disposed or finalized.
        /// </summary>
        public IntPtr getImpl()
        {
            return m_pObj;
        }


    
        public string Behaviors {
            // ckFromUni turns the native UTF-16 string pointer into a managed string. Every string
            // getter in this class goes through it.
            get { return ckFromUni(CkXmlDSigGenU_behaviorsW(m_pObj)); }
            // The string is marshalled as UTF-16 because the import uses CharSet.Unicode. A null
            // value is passed to the native side as a null pointer.
            set { CkXmlDSigGenU_putBehaviorsW(m_pObj, value); }
        }


        public string CustomKeyInfoXml {
            get { return ckFromUni(CkXmlDSigGenU_customKeyInfoXmlW(m_pObj)); }
            set { CkXmlDSigGenU_putCustomKeyInfoXmlW(m_pObj, value); }
        }


        /// <summary>
        /// Specify a log file to capture detailed information about the generated signature.
        /// </summary>
        public string DebugLogFilePath {
            get { return ckFromUni(CkXmlDSigGenU_debugLogFilePathW(m_pObj)); }
            set { CkXmlDSigGenU_putDebugLogFilePathW(m_pObj, value); }
        }


        /// <summary>
        /// Determines whether or not to explicitly include the namespace prefix from the prefix list in the Transform. Set this property to the desired namespace prefix to be included in the transform.
        /// </summary>
        public string IncNamespacePrefix {
            get { return ckFromUni(CkXmlDSigGenU_incNamespacePrefixW(m_pObj)); }
            set { CkXmlDSigGenU_putIncNamespacePrefixW(m_pObj, value); }
        }


        /// <summary>
        /// Determines whether or not to explicitly include the namespace URI from the prefix list in the Transform. Set this property to the desired URI to be included in the transform.
        /// </summary>
        public string IncNamespaceUri {
            get { return ckFromUni(CkXmlDSigGenU_incNamespaceUriW(m_pObj)); }
            set { CkXmlDSigGenU_putIncNamespaceUriW(m_pObj, value); }
        }


        /// <summary>
        /// Sets the Id attribute of the KeyInfo element.
        /// </summary>
        public string KeyInfoId {
            get { return ckFromUni(CkXmlDSigGenU_keyInfoIdW(m_pObj)); }
            set { CkXmlDSigGenU_putKeyInfoIdW(m_pObj, value); }
        }


        /// <summary>
        /// Sets the KeyName element of the KeyInfo element.
        /// </summary>
        public string KeyInfoKeyName {
            get { return ckFromUni(CkXmlDSigGenU_keyInfoKeyNameW(m_pObj)); }
            set { CkXmlDSigGenU_putKeyInfoKeyNameW(m_pObj, value); }
        }


        /// <summary>
        /// Determines the type of key information to emit.
        /// </summary>
        public string KeyInfoType {
            get { return ckFromUni(CkXmlDSigGenU_keyInfoTypeW(m_pObj)); }
            set { CkXmlDSigGenU_putKeyInfoTypeW(m_pObj, value); }
        }


        /// <summary>
        /// Provides information about the last failure that occurred. This information is useful for debugging or understanding why a failure occurred.
        /// </summary>
        public string LastErrorHtml {
            get { return ckFromUni(CkXmlDSigGenU_lastErrorHtmlW(m_pObj)); }
        }

        /// <summary>
        /// Provides information about the last failure that occurred. This information is useful for debugging or understanding why a failure occurred.
        /// </summary>
        public string LastErrorText {
            get { return ckFromUni(CkXmlDSigGenU_lastErrorTextW(m_pObj)); }
        }

        /// <summary>
        /// Provides information about the last failure that occurred. This information is useful for debugging or understanding why a failure occurred.
        /// </summary>
        public string LastErrorXml {
            get { return ckFromUni(CkXmlDSigGenU_lastErrorXmlW(m_pObj)); }
        }


        /// <summary>
        /// A return value of false indicates failure, and true indicates success.
        /// </summary>
        public bool LastMethodSuccess {
            // The native flag is an Int32. Any nonzero value reads as true, for example 1 or -1,
            // and only 0 reads as false.
            get { if (CkXmlDSigGenU_getLastMethodSuccessW(m_pObj) == 0) { return false; } else { return true; } }
            // Writes back 1 for true and 0 for false, so the value read back after a set matches
            // the bool that was set.
            set { CkXmlDSigGenU_putLastMethodSuccessW(m_pObj, value ? 1 : 0); }
        }


        /// <summary>
        /// Sets the value of the ds:Signature element's Id attribute.
        /// </summary>
        public string SigId {
            get { return ckFromUni(CkXmlDSigGenU_sigIdW(m_pObj)); }
            set { CkXmlDSigGenU_putSigIdW(m_pObj, value); }
        }


        /// <summary>
        /// An XPath that specifies where in the XML document to insert the XML signature.
        /// </summary>
        public string SigLocation {
            get { return ckFromUni(CkXmlDSigGenU_sigLocationW(m_pObj)); }
            set { CkXmlDSigGenU_putSigLocationW(m_pObj, value); }
        }


        /// <summary>
        /// Indicates how the signature is to be positioned with respect to the SigLocation.
        /// </summary>
        public int SigLocationMod {
            // SigLocationMod is an integer code passed to the native side unchanged. No range
            // check is done in this wrapper.
            get { return CkXmlDSigGenU_getSigLocationModW(m_pObj); }
            set { CkXmlDSigGenU_putSigLocationModW(m_pObj, value); }
        }


        /// <summary>
        /// If using a non-empty SigNamespaceUri, then this is the namespace prefix that will be assigned to the ds:Signature element.
        /// </summary>
        public string SigNamespacePrefix {
            get { return ckFromUni(CkXmlDSigGenU_sigNamespacePrefixW(m_pObj)); }
            set { CkXmlDSigGenU_putSigNamespacePrefixW(m_pObj, value); }
        }


        /// <summary>
        /// Provides a way to assign a namespace URI to the ds:Signature element.
        /// </summary>
        public string SigNamespaceUri {
            get { return ckFromUni(CkXmlDSigGenU_sigNamespaceUriW(m_pObj)); }
            set { CkXmlDSigGenU_putSigNamespaceUriW(m_pObj, value); }
        }


        /// <summary>
        /// The canonicalization algorithm for the content within the SignedInfo element.
        /// </summary>
        public string SignedInfoCanonAlg {
            get { return ckFromUni(CkXmlDSigGenU_signedInfoCanonAlgW(m_pObj)); }
            set { CkXmlDSigGenU_putSignedInfoCanonAlgW(m_pObj, value); }
        }


        /// <summary>
        /// The digest algorithm to be used for the SignedInfo's canonicalized XML.
        /// </summary>
        public string SignedInfoDigestMethod {
            get { return ckFromUni(CkXmlDSigGenU_signedInfoDigestMethodW(m_pObj)); }
            set { CkXmlDSigGenU_putSignedInfoDigestMethodW(m_pObj, value); }
        }


        /// <summary>
        /// Sets the Id attribute of the SignedInfo element.
        /// </summary>
        public string SignedInfoId {
            get { return ckFromUni(CkXmlDSigGenU_signedInfoIdW(m_pObj)); }
            set { CkXmlDSigGenU_putSignedInfoIdW(m_pObj, value); }
        }


        /// <summary>
        /// A whitespace delimited list of namespace prefixes to be handled by the exclusive canonicalizer.
        /// </summary>
        public string SignedInfoPrefixList {
            get { return ckFromUni(CkXmlDSigGenU_signedInfoPrefixListW(m_pObj)); }
            set { CkXmlDSigGenU_putSignedInfoPrefixListW(m_pObj, value); }
        }


        /// <summary>
        /// The signing algorithm.
        /// </summary>
        public string SigningAlg {
            get { return ckFromUni(CkXmlDSigGenU_signingAlgW(m_pObj)); }
            set { CkXmlDSigGenU_putSigningAlgW(m_pObj, value); }
        }


        /// <summary>
        /// Sets the Id attribute of the SignatureValue element.
        /// </summary>
        public string SigValueId {
            get { return ckFromUni(CkXmlDSigGenU_sigValueIdW(m_pObj)); }
            set { CkXmlDSigGenU_putSigValueIdW(m_pObj, value); }
        }


        public bool VerboseLogging {
            // Same Int32-to-bool mapping as LastMethodSuccess: 0 means off and anything else means
            // on.
            get { if (CkXmlDSigGenU_getVerboseLoggingW(m_pObj) == 0) { return false; } else { return true; } }
            set { CkXmlDSigGenU_putVerboseLoggingW(m_pObj, value ? 1 : 0); }
        }


        /// <summary>
        /// Version of the component/library.
        /// </summary>
        public string Version {
            get { return ckFromUni(CkXmlDSigGenU_versionW(m_pObj)); }
        }


        public string X509Type {
            get { return ckFromUni(CkXmlDSigGenU_x509TypeW(m_pObj)); }
            set { CkXmlDSigGenU_putX509TypeW(m_pObj, value); }
        }

        /// <returns>true for success, false for failure.</returns>
        public bool AddEnvelopedRef(string id, StringBuilder content, string digestMethod, string canonMethod, string refType)
        {
            // A null StringBuilder is passed to the native side as a zero pointer rather than
            // throwing here. Whether that succeeds is decided natively and reported through the
            // return value and LastErrorText.
            int retval = CkXmlDSigGenU_AddEnvelopedRefW(m_pObj, id, content == null ? System.IntPtr.Zero : content.getImpl(), digestMethod, canonMethod, refType);
            // The native layer returns an Int32 where any nonzero value counts as success and 0
            // counts as failure. The same mapping is used by every bool-returning method below.
            if (retval != 0) { return true; } else { return false; }
        }

    
        /// <summary>
        /// Adds a new reference for external binary data.
        /// </summary>
        /// <param name="uri">A URI to reference the external binary data.</param>
        /// <param name="content">The external binary data.</param>
        /// <param name="digestMethod">The URI for the digest algorithm used to hash the content.</param>
        /// <param name="refType">The type of reference.</param>
        /// <returns>true for success, false for failure.</returns>
        public bool AddExternalBinaryRef(string uri, Chilkat.BinData content, string digestMethod, string refType)
        {
            // BinData, like the other Chilkat object parameters, is passed by its native handle
            // from getImpl. The object must stay alive and undisposed for the duration of this
            // call.
            int retval = CkXmlDSigGenU_AddExternalBinaryRefW(m_pObj, uri, content == null ? System.IntPtr.Zero : content.getImpl(), digestMethod, refType);
            if (retval != 0) { return true; } else { return false; }
        }

    
        /// <summary>
        /// Adds a new reference for an external file.
        /// </summary>
        /// <param name="uri">A URI to reference the external file.</param>
        /// <param name="localFilePath">The local file path of the external file.</param>
        /// <param name="digestMethod">The URI for the digest algorithm used to hash the content.</param>
        /// <param name="refType">The type of reference.</param>
        /// <returns>true for success, false for failure.</returns>
        public bool AddExternalFileRef(string uri, string localFilePath, string digestMethod, string refType)
        {
            int retval = CkXmlDSigGenU_AddExternalFileRefW(m_pObj, uri, localFilePath, digestMethod, refType);
            if (retval != 0) { return true; } else { return false; }
        }

    
        /// <summary>
        /// Adds a new reference for external text data.
        /// </summary>
        /// <param name="uri">A URI to reference the external text data.</param>
        /// <param name="content">The external text data.</param>
        /// <param name="charset">The character set (i.e. ansi, utf-8, etc.) of the text data.</param>
        /// <param name="includeBom">If True, then include the BOM in the content. Otherwise don't.</param>
        /// <param name="digestMethod">The URI for the digest algorithm used to hash the content.</param>
        /// <param name="refType">The type of reference.</param>
        /// <returns>true for success, false for failure.</returns>
        public bool AddExternalTextRef(string uri, StringBuilder content, string charset, bool includeBom, string digestMethod, string refType)
        {
            // The bool is converted to 1 or 0 because the native function takes an Int32 flag.
            int retval = CkXmlDSigGenU_AddExternalTextRefW(m_pObj, uri, content == null ? System.IntPtr.Zero : content.getImpl(), charset, includeBom ? 1 : 0, digestMethod, refType);
            if (retval != 0) { return true; } else { return false; }
        }

    
        /// <summary>
        /// Adds a new reference for the specified external XML content.
        /// </summary>
        /// <param name="uri">A URI to reference the XML content.</param>
        /// <param name="content">The XML to be digested and included as an external reference.</param>
        /// <param name="digestMethod">The URI for the digest algorithm used to hash the content.</param>
        /// <param name="canonMethod">Specifies a value for the Transforms/Transform/@Algorithm to be used when digesting the content.</param>
        /// <param name="refType">The type of reference.</param>
        /// <returns>true for success, false for failure.</returns>
        public bool AddExternalXmlRef(string uri, StringBuilder content, string digestMethod, string canonMethod, string refType)
        {
            int retval = CkXmlDSigGenU_AddExternalXmlRefW(m_pObj, uri, content == null ? System.IntPtr.Zero : content.getImpl(), digestMethod, canonMethod, refType);
            if (retval != 0) { return true; } else { return false; }
        }

    
        /// <summary>
        /// Adds an Object element to the signature. References can be added for the object using the AddObjectRef method.
        /// </summary>
        /// <param name="id">The ID of the object.</param>
        /// <param name="content">The content for the XML signature's Object element.</param>
        /// <param name="mimeType">The MIME type of the object.</param>
        /// <param name="encoding">The encoding of the object.</param>
        /// <returns>true for success, false for failure.</returns>
        public bool AddObject(string id, string content, string mimeType, string encoding)
        {
            int retval = CkXmlDSigGenU_AddObjectW(m_pObj, id, content, mimeType, encoding);
            if (retval != 0) { return true; } else { return false; }
        }

    
        /// <summary>
        /// Appends a Reference element to an Object element in the signature.
        /// </summary>
        /// <param name="id">The ID of the object to be referenced.</param>
        /// <param name="digestMethod">The URI for the digest method.</param>
        /// <param name="canonMethod">The URI for the canonicalization method.</param>
        /// <param name="prefixList">A string containing a space-delimited list of namespace prefixes to be processed when canonicalizing.</param>
        /// <param name="refType">Specifies the type of object being referenced.</param>
        /// <returns>true for success, false for failure.</returns>
        public bool AddObjectRef(string id, string digestMethod, string canonMethod, string prefixList, string refType)
        {
            int retval = CkXmlDSigGenU_AddObjectRefW(m_pObj, id, digestMethod, canonMethod, prefixList, refType);
            if (retval != 0) { return true; } else { return false; }
        }

    
        /// <summary>
        /// Appends a Reference element to the SignedInfo element.
        /// </summary>
        /// <param name="id">The ID of the reference.</param>
        /// <param name="digestMethod">The URI for the digest method.</param>
        /// <param name="canonMethod">The URI for the canonicalization method.</param>
        /// <param name="prefixList">A string containing a space-delimited list of namespace prefixes to be processed when canonicalizing.</param>
        /// <param name="refType">Specifies the type of object being referenced.</param>
        /// <returns>true for success, false for failure.</returns>
        public bool AddSameDocRef(string id, string digestMethod, string canonMethod, string prefixList, string refType)
        {
            int retval = CkXmlDSigGenU_AddSameDocRefW(m_pObj, id, digestMethod, canonMethod, prefixList, refType);
            if (retval != 0) { return true; } else { return false; }
        }

    
        /// <summary>
        /// Adds a namespace to the ds:Signature element.
        /// </summary>
        /// <param name="nsPrefix">Can be a namespace prefix, such as "sig".</param>
        /// <param name="nsUri">The namespace URI, such as "http://example.com/ns"</param>
        /// <returns>true for success, false for failure.</returns>
        public bool AddSignatureNamespace(string nsPrefix, string nsUri)
        {
            int retval = CkXmlDSigGenU_AddSignatureNamespaceW(m_pObj, nsPrefix, nsUri);
            if (retval != 0) { return true; } else { return false; }
        }

    
        /// <summary>
        /// Constructs the SignedInfo element.
        /// </summary>
        /// <returns>The constructed SignedInfo XML.</returns>
        public string ConstructSignedInfo(StringBuilder sbXml)
        {
            // A null sbXml becomes a zero pointer. The result string is produced by ckFromUni from
            // whatever pointer the native call returns.
            IntPtr objResult = CkXmlDSigGenU_constructSignedInfoW(m_pObj, sbXml == null ? System.IntPtr.Zero : sbXml.getImpl());
            return ckFromUni(objResult);
        }


        /// <summary>
        /// Adds an XML signature (ds:Signature) to inXml.
        /// </summary>
        /// <param name="inXml">The XML to be signed.</param>
        /// <returns>The signed XML is returned.</returns>
        public string CreateXmlDSig(string inXml)
        {
            // Returns the signed XML as a new string. Failure is seen through LastMethodSuccess
            // and LastErrorText, since this method itself returns no bool.
            IntPtr objResult = CkXmlDSigGenU_createXmlDSigW(m_pObj, inXml);
            return ckFromUni(objResult);
        }

    
        /// <summary>
        /// Adds an XML signature (ds:Signature) to sbXml.
        /// </summary>
        /// <param name="sbXml">The XML String Builder containing the XML to be signed.</param>
        /// <returns>true for success, false for failure.</returns>
        public bool CreateXmlDSigSb(StringBuilder sbXml)
        {
            // Signs the XML held in sbXml rather than returning a new string, unlike
            // CreateXmlDSig.
            int retval = CkXmlDSigGenU_CreateXmlDSigSbW(m_pObj, sbXml == null ? System.IntPtr.Zero : sbXml.getImpl());
            if (retval != 0) { return true; } else { return false; }
        }

    
        /// <summary>
        /// Saves the last error information to an XML file. This is the same information returned by the LastErrorXml property.
        /// </summary>
        /// <param name="path">The full pathname where the XML file will be saved.</param>
        /// <returns>true for success, false for failure.</returns>
        public bool SaveLastError(string path)
        {
            int retval = CkXmlDSigGenU_SaveLastErrorW(m_pObj, path);
            if (retval != 0) { return true; } else { return false; }
        }

    
        /// <summary>
        /// Sets the key to be used for hash-based message authentication codes (HMAC) algorithms.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="encoding">The encoding of the key.</param>
        /// <returns>true for success, false for failure.</returns>
        public bool SetHmacKey(string key, string encoding)
        {
            // The key is passed as text together with the name of its encoding. Both strings go to
            // the native side without any checking in this wrapper.
            int retval = CkXmlDSigGenU_SetHmacKeyW(m_pObj, key, encoding);
            if (retval != 0) { return true; } else { return false; }
        }

    
        /// <summary>
        /// Sets the private key to be used for signing.
        /// </summary>
        /// <param name="privKey">The private key to be used for signing.</param>
        /// <returns>true for success, false for failure.</returns>
        public bool SetPrivateKey(Chilkat.PrivateKey privKey)
        {
            // A null key is passed to the native side as a zero pointer. The outcome shows up only
            // in the return value.
            int retval = CkXmlDSigGenU_SetPrivateKeyW(m_pObj, privKey == null ? System.IntPtr.Zero : privKey.getImpl());
            if (retval != 0) { return true; } else { return false; }
        }

    
        /// <summary>
        /// Sets the Id attribute of the ds:Reference element having the matching URI.
        /// </summary>
        /// <param name="uri_or_id">The internal URI or the relative URI of the ds:Reference element.</param>
        /// <param name="value">The value of the Id attribute to be stored in the ds:Reference element.</param>
        /// <returns>true for success, false for failure.</returns>
        public bool SetRefIdAttr(string uri_or_id, string value)
        {
            int retval = CkXmlDSigGenU_SetRefIdAttrW(m_pObj, uri_or_id, value);
            if (retval != 0) { return true; } else { return false; }
        }

    
        /// <summary>
        /// Sets the cert to be used for signing.
        /// </summary>
        /// <param name="cert">The cert to be used for signing.</param>
        /// <param name="usePrivateKey">If true, then use the private key contained in the cert for signing.</param>
        /// <returns>true for success, false for failure.</returns>
        public bool SetX509Cert(Chilkat.Cert cert, bool usePrivateKey)
        {
            // The native call receives the cert handle along with a 1 or 0 flag that selects
            // whether the cert's own private key is used for signing.
            int retval = CkXmlDSigGenU_SetX509CertW(m_pObj, cert == null ? System.IntPtr.Zero : cert.getImpl(), usePrivateKey ? 1 : 0);
            if (retval != 0) { return true; } else { return false; }
        }

    }
}
