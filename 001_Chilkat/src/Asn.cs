/*
 * Wraps a native ASN.1 object in a managed class: each property and method forwards to a P/Invoke
 * entry point, passing the handle held in m_pObj. That handle is either created by the default
 * constructor or adopted from a pointer returned by another native call. Either way, it is
 * released at most once through disposeUnmanaged, which the finalizer also calls. Native int
 * results become bools with zero as false, and string results arrive as pointers that the
 * inherited ckFromUni helper turns into managed strings. Child nodes come back as new wrappers
 * that each own the handle they were given.
 */
namespace Chilkat {
using System;
using System.Runtime.InteropServices;

    public class Asn : CkObject
    {
        /// <summary>
        /// Native handle passed as the first argument of every extern call below. disposeUnmanaged
        /// sets it to IntPtr.Zero, so any property or method used after disposal hands a zero
        /// handle to native code.
        /// </summary>
        private IntPtr m_pObj;
        /// <summary>
        /// Every import uses Unicode marshaling, so string arguments reach the W entry points as
        /// UTF-16. String results are declared as IntPtr and converted by the wrapper methods
        /// rather than marshaled directly.
        /// </summary>
        [DllImport(ChilkatConst.DllPath, CharSet=System.Runtime.InteropServices.CharSet.Unicode)]

        private static extern IntPtr CkAsnU_CreateW();
        [DllImport(ChilkatConst.DllPath, CharSet=System.Runtime.InteropServices.CharSet.Unicode)]

        private static extern void CkAsnU_DisposeW(IntPtr objHandle);
        [DllImport(ChilkatConst.DllPath, CharSet=System.Runtime.InteropServices.CharSet.Unicode)]

        private static extern int CkAsnU_getBoolValueW(IntPtr objHandle);
        [DllImport(ChilkatConst.DllPath, CharSet=System.Runtime.InteropServices.CharSet.Unicode)]

        private static extern void CkAsnU_putBoolValueW(IntPtr objHandle, int newPropVal);
        [DllImport(ChilkatConst.DllPath, CharSet=System.Runtime.InteropServices.CharSet.Unicode)]

        private static extern int CkAsnU_getConstructedW(IntPtr objHandle);
        [DllImport(ChilkatConst.DllPath, CharSet=System.Runtime.InteropServices.CharSet.Unicode)]

        private static extern IntPtr CkAsnU_contentStrW(IntPtr objHandle);
        [DllImport(ChilkatConst.DllPath, CharSet=System.Runtime.InteropServices.CharSet.Unicode)]

        private static extern void CkAsnU_putContentStrW(IntPtr objHandle, string newPropVal);
        [DllImport(ChilkatConst.DllPath, CharSet=System.Runtime.InteropServices.CharSet.Unicode)]

        private static extern IntPtr CkAsnU_debugLogFilePathW(IntPtr objHandle);
        [DllImport(ChilkatConst.DllPath, CharSet=System.Runtime.InteropServices.CharSet.Unicode)]

        private static extern void CkAsnU_putDebugLogFilePathW(IntPtr objHandle, string newPropVal);
        [DllImport(ChilkatConst.DllPath, CharSet=System.Runtime.InteropServices.CharSet.Unicode)]

        private static extern int CkAsnU_getIntValueW(IntPtr objHandle);
        [DllImport(ChilkatConst.DllPath, CharSet=System.Runtime.InteropServices.CharSet.Unicode)]

        private static extern void CkAsnU_putIntValueW(IntPtr objHandle, int newPropVal);
        [DllImport(ChilkatConst.DllPath, CharSet=System.Runtime.InteropServices.CharSet.Unicode)]

        private static extern IntPtr CkAsnU_lastErrorHtmlW(IntPtr objHandle);
        [DllImport(ChilkatConst.DllPath, CharSet=System.Runtime.InteropServices.CharSet.Unicode)]

        private static extern IntPtr CkAsnU_lastErrorTextW(IntPtr objHandle);
        [DllImport(ChilkatConst.DllPath, CharSet=System.Runtime.InteropServices.CharSet.Unicode)]

        private static extern IntPtr CkAsnU_lastErrorXmlW(IntPtr objHandle);
        [DllImport(ChilkatConst.DllPath, CharSet=System.Runtime.InteropServices.CharSet.Unicode)]

        private static extern int CkAsnU_getLastMethodSuccessW(IntPtr objHandle);
        [DllImport(ChilkatConst.DllPath, CharSet=System.Runtime.InteropServices.CharSet.Unicode)]

        private static extern void CkAsnU_putLastMethodSuccessW(IntPtr objHandle, int newPropVal);
        [DllImport(ChilkatConst.DllPath, CharSet=System.Runtime.InteropServices.CharSet.Unicode)]

        private static extern int CkAsnU_getNumSubItemsW(IntPtr objHandle);
        [DllImport(ChilkatConst.DllPath, CharSet=System.Runtime.InteropServices.CharSet.Unicode)]

        private static extern IntPtr CkAsnU_tagW(IntPtr objHandle);
        [DllImport(ChilkatConst.DllPath, CharSet=System.Runtime.InteropServices.CharSet.Unicode)]

        private static extern int CkAsnU_getTagValueW(IntPtr objHandle);
        [DllImport(ChilkatConst.DllPath, CharSet=System.Runtime.InteropServices.CharSet.Unicode)]

        private static extern int CkAsnU_getVerboseLoggingW(IntPtr objHandle);
        [DllImport(ChilkatConst.DllPath, CharSet=System.Runtime.InteropServices.CharSet.Unicode)]

        private static extern void CkAsnU_putVerboseLoggingW(IntPtr objHandle, int newPropVal);
        [DllImport(ChilkatConst.DllPath, CharSet=System.Runtime.InteropServices.CharSet.Unicode)]

        private static extern IntPtr CkAsnU_versionW(IntPtr objHandle);
        [DllImport(ChilkatConst.DllPath, CharSet=System.Runtime.InteropServices.CharSet.Unicode)]

        private static extern int CkAsnU_AppendBigIntW(IntPtr objHandle, string encodedBytes, string encoding);
        [DllImport(ChilkatConst.DllPath, CharSet=System.Runtime.InteropServices.CharSet.Unicode)]

        private static extern int CkAsnU_AppendBitsW(IntPtr objHandle, string encodedBytes, string encoding);
        [DllImport(ChilkatConst.DllPath, CharSet=System.Runtime.InteropServices.CharSet.Unicode)]

        private static extern int CkAsnU_AppendBoolW(IntPtr objHandle, int value);
        [DllImport(ChilkatConst.DllPath, CharSet=System.Runtime.InteropServices.CharSet.Unicode)]

        private static extern int CkAsnU_AppendContextConstructedW(IntPtr objHandle, int tag);
        [DllImport(ChilkatConst.DllPath, CharSet=System.Runtime.InteropServices.CharSet.Unicode)]

        private static extern int CkAsnU_AppendContextPrimitiveW(IntPtr objHandle, int tag, string encodedBytes, string encoding);
        [DllImport(ChilkatConst.DllPath, CharSet=System.Runtime.InteropServices.CharSet.Unicode)]

        private static extern int CkAsnU_AppendIntW(IntPtr objHandle, int value);
        [DllImport(ChilkatConst.DllPath, CharSet=System.Runtime.InteropServices.CharSet.Unicode)]

        private static extern int CkAsnU_AppendNullW(IntPtr objHandle);
        [DllImport(ChilkatConst.DllPath, CharSet=System.Runtime.InteropServices.CharSet.Unicode)]

        private static extern int CkAsnU_AppendOctetsW(IntPtr objHandle, string encodedBytes, string encoding);
        [DllImport(ChilkatConst.DllPath, CharSet=System.Runtime.InteropServices.CharSet.Unicode)]

        private static extern int CkAsnU_AppendOidW(IntPtr objHandle, string oid);
        [DllImport(ChilkatConst.DllPath, CharSet=System.Runtime.InteropServices.CharSet.Unicode)]

        private static extern int CkAsnU_AppendSequenceW(IntPtr objHandle);
        [DllImport(ChilkatConst.DllPath, CharSet=System.Runtime.InteropServices.CharSet.Unicode)]

        private static extern int CkAsnU_AppendSequence2W(IntPtr objHandle);
        [DllImport(ChilkatConst.DllPath, CharSet=System.Runtime.InteropServices.CharSet.Unicode)]

        private static extern IntPtr CkAsnU_AppendSequenceRW(IntPtr objHandle);
        [DllImport(ChilkatConst.DllPath, CharSet=System.Runtime.InteropServices.CharSet.Unicode)]

        private static extern int CkAsnU_AppendSetW(IntPtr objHandle);
        [DllImport(ChilkatConst.DllPath, CharSet=System.Runtime.InteropServices.CharSet.Unicode)]

        private static extern int CkAsnU_AppendSet2W(IntPtr objHandle);
        [DllImport(ChilkatConst.DllPath, CharSet=System.Runtime.InteropServices.CharSet.Unicode)]

        private static extern IntPtr CkAsnU_AppendSetRW(IntPtr objHandle);
        [DllImport(ChilkatConst.DllPath, CharSet=System.Runtime.InteropServices.CharSet.Unicode)]

        private static extern int CkAsnU_AppendStringW(IntPtr objHandle, string strType, string value);
        [DllImport(ChilkatConst.DllPath, CharSet=System.Runtime.InteropServices.CharSet.Unicode)]

        private static extern int CkAsnU_AppendTimeW(IntPtr objHandle, string timeFormat, string dateTimeStr);
        [DllImport(ChilkatConst.DllPath, CharSet=System.Runtime.InteropServices.CharSet.Unicode)]

        private static extern IntPtr CkAsnU_asnToXmlW(IntPtr objHandle);
        [DllImport(ChilkatConst.DllPath, CharSet=System.Runtime.InteropServices.CharSet.Unicode)]

        private static extern int CkAsnU_DeleteSubItemW(IntPtr objHandle, int index);
        /// <summary>
        /// outBytes is not a managed buffer but a byte-data handle made by newCkByteData. The
        /// native call fills it, and GetBinaryDer then reads and frees it.
        /// </summary>
        [DllImport(ChilkatConst.DllPath, CharSet=System.Runtime.InteropServices.CharSet.Unicode)]

        private static extern int CkAsnU_GetBinaryDerW(IntPtr objHandle, IntPtr outBytes);
        [DllImport(ChilkatConst.DllPath, CharSet=System.Runtime.InteropServices.CharSet.Unicode)]

        private static extern IntPtr CkAsnU_getEncodedContentW(IntPtr objHandle, string encoding);
        [DllImport(ChilkatConst.DllPath, CharSet=System.Runtime.InteropServices.CharSet.Unicode)]

        private static extern IntPtr CkAsnU_getEncodedDerW(IntPtr objHandle, string encoding);
        [DllImport(ChilkatConst.DllPath, CharSet=System.Runtime.InteropServices.CharSet.Unicode)]

        private static extern IntPtr CkAsnU_GetLastSubItemW(IntPtr objHandle);
        [DllImport(ChilkatConst.DllPath, CharSet=System.Runtime.InteropServices.CharSet.Unicode)]

        private static extern IntPtr CkAsnU_GetSubItemW(IntPtr objHandle, int index);
        [DllImport(ChilkatConst.DllPath, CharSet=System.Runtime.InteropServices.CharSet.Unicode)]

        private static extern int CkAsnU_LoadAsnXmlW(IntPtr objHandle, string xmlStr);
        [DllImport(ChilkatConst.DllPath, CharSet=System.Runtime.InteropServices.CharSet.Unicode)]

        private static extern int CkAsnU_LoadBdW(IntPtr objHandle, IntPtr bd);
        [DllImport(ChilkatConst.DllPath, CharSet=System.Runtime.InteropServices.CharSet.Unicode)]

        private static extern int CkAsnU_LoadBinaryW(IntPtr objHandle, IntPtr derBytes);
        [DllImport(ChilkatConst.DllPath, CharSet=System.Runtime.InteropServices.CharSet.Unicode)]

        private static extern int CkAsnU_LoadBinaryFileW(IntPtr objHandle, string path);
        [DllImport(ChilkatConst.DllPath, CharSet=System.Runtime.InteropServices.CharSet.Unicode)]

        private static extern int CkAsnU_LoadEncodedW(IntPtr objHandle, string asnContent, string encoding);
        [DllImport(ChilkatConst.DllPath, CharSet=System.Runtime.InteropServices.CharSet.Unicode)]

        private static extern int CkAsnU_SaveLastErrorW(IntPtr objHandle, string path);
        [DllImport(ChilkatConst.DllPath, CharSet=System.Runtime.InteropServices.CharSet.Unicode)]

        private static extern int CkAsnU_SetEncodedContentW(IntPtr objHandle, string encodedBytes, string encoding);
        [DllImport(ChilkatConst.DllPath, CharSet=System.Runtime.InteropServices.CharSet.Unicode)]

        private static extern int CkAsnU_WriteBdW(IntPtr objHandle, IntPtr bd);
        [DllImport(ChilkatConst.DllPath, CharSet=System.Runtime.InteropServices.CharSet.Unicode)]

        private static extern int CkAsnU_WriteBinaryDerW(IntPtr objHandle, string path);


        /// <summary>
        /// Ownership flag, true while this wrapper must release m_pObj. Both constructors set it,
        /// and disposeUnmanaged clears it before releasing, so a repeated call does nothing.
        /// </summary>
        private bool m_needDisposal = false;

        // default constructor
        public Asn()
        {
            // Creates a fresh native object that this wrapper owns and later releases in
            // disposeUnmanaged.
            m_pObj = CkAsnU_CreateW();
            m_needDisposal = true;
            }
        /// <summary>
        /// Adopts a handle returned by native code and takes ownership of it, as AppendSequenceR,
        /// AppendSetR, GetSubItem and GetLastSubItem do. Because each wrapper releases its handle,
        /// the same pointer must not be given to two wrappers.
        /// </summary>
        public Asn(IntPtr pNativeObj)
        {
            m_pObj = pNativeObj;
            m_needDisposal = true;
            }

        /// <summary>
        /// Releases the native handle at most once. The flag is cleared and the field zeroed before
        /// CkAsnU_DisposeW runs, so a second call, for example from the finalizer after an earlier
        /// release, finds m_needDisposal false and skips the release.
        /// </summary>
        protected override void disposeUnmanaged()
        {
            if (m_needDisposal) {
                m_needDisposal = false;
                // Copying to a local lets m_pObj be zeroed before the native release, so the field
                // never holds a handle that has already been freed.
                IntPtr pTemp = m_pObj;
                m_pObj = IntPtr.Zero;
                CkAsnU_DisposeW(pTemp);
                }
        }

        // Releases the native object in case the app did not call Dispose.
        ~Asn()
        {
            // Runs on the finalizer thread; the flag check inside makes this a no-op when the
            // handle was already released.
            disposeUnmanaged();
            }

        // Get the native C pointer from the C# object.
        public IntPtr getImpl()
        {
            // Returns the raw handle without giving up ownership: m_needDisposal stays true, so
            // this wrapper still releases it. Callers must not dispose the pointer or use it after
            // this object is disposed.
            return this.m_pObj;
            }



        /* Properties */
        // BoolValue
        public bool BoolValue {
            get {
                int val  = CkAsnU_getBoolValueW(m_pObj);
                // Native bools arrive as int and any nonzero value maps to true: 1 or -1 both give
                // true, and only 0 gives false.
                return ((val == 0) ? false : true);
            }
            set {
                // Sends exactly 0 or 1 to native code, whatever the managed value was.
                CkAsnU_putBoolValueW(m_pObj, ((value == false) ? 0 : 1));
            }
        }

        // Constructed
        public bool Constructed {
            get {
                // Read-only here; there is no setter, so this state can only change through native
                // code.
                int val  = CkAsnU_getConstructedW(m_pObj);
                return ((val == 0) ? false : true);
            }
        }

        // ContentStr
        public string ContentStr {
            get {
                // The native getter returns a pointer to a UTF-16 string, which ckFromUni converts
                // to a managed string.
                IntPtr ptr  = CkAsnU_contentStrW(m_pObj);
                return ckFromUni(ptr);
            }
            set {
                // The managed string is marshaled as UTF-16 and stored by native code; nothing is
                // cached in the wrapper.
                CkAsnU_putContentStrW(m_pObj, value);
            }
        }

        // DebugLogFilePath
        public string DebugLogFilePath {
            get {
                IntPtr ptr  = CkAsnU_debugLogFilePathW(m_pObj);
                return ckFromUni(ptr);
            }
            set {
                CkAsnU_putDebugLogFilePathW(m_pObj, value);
            }
        }

        // IntValue
        public int IntValue {
            get {
                // Passed straight through as a 32-bit int in both directions, with no conversion.
                return CkAsnU_getIntValueW(m_pObj);
            }
            set {
                CkAsnU_putIntValueW(m_pObj, value);
            }
        }

        // LastErrorHtml
        public string LastErrorHtml {
            get {
                // The three LastError properties each read native diagnostic state through their
                // own getter. No method in this wrapper writes that state.
                IntPtr ptr  = CkAsnU_lastErrorHtmlW(m_pObj);
                return ckFromUni(ptr);
            }
        }

        // LastErrorText
        public string LastErrorText {
            get {
                // Useful after any method below returns false, since the wrappers turn native
                // failures into false or null rather than throwing.
                IntPtr ptr  = CkAsnU_lastErrorTextW(m_pObj);
                return ckFromUni(ptr);
            }
        }

        // LastErrorXml
        public string LastErrorXml {
            get {
                IntPtr ptr  = CkAsnU_lastErrorXmlW(m_pObj);
                return ckFromUni(ptr);
            }
        }

        // LastMethodSuccess
        public bool LastMethodSuccess {
            get {
                // Unlike the other status properties this one also has a setter, which sends 0 or
                // 1.
                int val  = CkAsnU_getLastMethodSuccessW(m_pObj);
                return ((val == 0) ? false : true);
            }
            set {
                CkAsnU_putLastMethodSuccessW(m_pObj, ((value == false) ? 0 : 1));
            }
        }

        // NumSubItems
        public int NumSubItems {
            get {
                // Read from native code on every access rather than cached, so it reflects appends
                // and deletions made through this object.
                return CkAsnU_getNumSubItemsW(m_pObj);
            }
        }

        // Tag
        public string Tag {
            get {
                // Tag is returned as a string and TagValue below as an int. Each comes from its
                // own native getter.
                IntPtr ptr  = CkAsnU_tagW(m_pObj);
                return ckFromUni(ptr);
            }
        }

        // TagValue
        public int TagValue {
            get {
                return CkAsnU_getTagValueW(m_pObj);
            }
        }

        // VerboseLogging
        public bool VerboseLogging {
            get {
                int val  = CkAsnU_getVerboseLoggingW(m_pObj);
                return ((val == 0) ? false : true);
            }
            set {
                // Stored natively as 0 or 1, matching the conversion in the getter.
                CkAsnU_putVerboseLoggingW(m_pObj, ((value == false) ? 0 : 1));
            }
        }

        // Version
        public string Version {
            get {
                // Read-only string taken from the native object through ckFromUni like the other
                // string properties.
                IntPtr ptr  = CkAsnU_versionW(m_pObj);
                return ckFromUni(ptr);
            }
        }



        /* Methods */

        public bool AppendBigInt(string encodedBytes, string encoding)
        {
            // Every bool-returning method from here on follows one pattern. It forwards the handle
            // and arguments unchanged, then maps the native int to bool with zero as false. For
            // example, a native result of 1 returns true.
            int retVal  = CkAsnU_AppendBigIntW(m_pObj, encodedBytes, encoding);
            return  ((retVal == 0) ? false : true);
        }

        public bool AppendBits(string encodedBytes, string encoding)
        {
            // encodedBytes and encoding are passed through as strings. Any decoding of the bytes
            // happens in native code, not in this wrapper.
            int retVal  = CkAsnU_AppendBitsW(m_pObj, encodedBytes, encoding);
            return  ((retVal == 0) ? false : true);
        }

        public bool AppendBool(bool value)
        {
            // The managed bool is sent as 1 for true and 0 for false, the same convention as the
            // property setters.
            int retVal  = CkAsnU_AppendBoolW(m_pObj, ((value == true) ? 1 : 0));
            return  ((retVal == 0) ? false : true);
        }

        public bool AppendContextConstructed(int tag)
        {
            // The tag number is passed as a plain int with no range check on the managed side.
            int retVal  = CkAsnU_AppendContextConstructedW(m_pObj, tag);
            return  ((retVal == 0) ? false : true);
        }

        public bool AppendContextPrimitive(int tag, string encodedBytes, string encoding)
        {
            // Takes the tag number together with encoded content and its encoding name, all
            // forwarded unchanged.
            int retVal  = CkAsnU_AppendContextPrimitiveW(m_pObj, tag, encodedBytes, encoding);
            return  ((retVal == 0) ? false : true);
        }

        public bool AppendInt(int value)
        {
            // The value is passed as a 32-bit int, so managed callers cannot supply anything wider
            // through this method.
            int retVal  = CkAsnU_AppendIntW(m_pObj, value);
            return  ((retVal == 0) ? false : true);
        }

        public bool AppendNull()
        {
            int retVal  = CkAsnU_AppendNullW(m_pObj);
            return  ((retVal == 0) ? false : true);
        }

        public bool AppendOctets(string encodedBytes, string encoding)
        {
            int retVal  = CkAsnU_AppendOctetsW(m_pObj, encodedBytes, encoding);
            return  ((retVal == 0) ? false : true);
        }

        public bool AppendOid(string oid)
        {
            // The OID is passed as a string; any parsing or validation happens natively.
            int retVal  = CkAsnU_AppendOidW(m_pObj, oid);
            return  ((retVal == 0) ? false : true);
        }

        public bool AppendSequence()
        {
            // AppendSequence and AppendSequence2 both report only success or failure, while
            // AppendSequenceR below returns the new node.
            int retVal  = CkAsnU_AppendSequenceW(m_pObj);
            return  ((retVal == 0) ? false : true);
        }

        public bool AppendSequence2()
        {
            int retVal  = CkAsnU_AppendSequence2W(m_pObj);
            return  ((retVal == 0) ? false : true);
        }

        public Asn AppendSequenceR()
        {
            // A zero handle from native code means no node was produced and yields null. Otherwise
            // the handle is wrapped in a new Asn that owns it, so the caller must dispose that
            // wrapper separately from this one.
            IntPtr retObj = CkAsnU_AppendSequenceRW(m_pObj);
            if (retObj == IntPtr.Zero) {
                return null;
            }

            Asn obj = new Asn(retObj);

            return obj;
        }

        public bool AppendSet()
        {
            // Same pattern as AppendSequence, calling the native set entry point instead.
            int retVal  = CkAsnU_AppendSetW(m_pObj);
            return  ((retVal == 0) ? false : true);
        }

        public bool AppendSet2()
        {
            int retVal  = CkAsnU_AppendSet2W(m_pObj);
            return  ((retVal == 0) ? false : true);
        }

        public Asn AppendSetR()
        {
            // Same shape as AppendSequenceR: a zero handle returns null, and any other handle
            // becomes an owning wrapper the caller must dispose.
            IntPtr retObj = CkAsnU_AppendSetRW(m_pObj);
            if (retObj == IntPtr.Zero) {
                return null;
            }

            Asn obj = new Asn(retObj);

            return obj;
        }

        public bool AppendString(string strType, string value)
        {
            // strType and value are forwarded as separate strings; this wrapper does not interpret
            // either.
            int retVal  = CkAsnU_AppendStringW(m_pObj, strType, value);
            return  ((retVal == 0) ? false : true);
        }

        public bool AppendTime(string timeFormat, string dateTimeStr)
        {
            // timeFormat and dateTimeStr are forwarded unchanged; the format is checked only by
            // native code.
            int retVal  = CkAsnU_AppendTimeW(m_pObj, timeFormat, dateTimeStr);
            return  ((retVal == 0) ? false : true);
        }

        public string AsnToXml()
        {
            // Returns the XML text produced natively, converted from the returned pointer by
            // ckFromUni.
            IntPtr ptr  = CkAsnU_asnToXmlW(m_pObj);
            return ckFromUni(ptr);
        }

        public bool DeleteSubItem(int index)
        {
            // The index is forwarded with no managed bounds check. An index the native side
            // rejects shows up only as false.
            int retVal  = CkAsnU_DeleteSubItemW(m_pObj, index);
            return  ((retVal == 0) ? false : true);
        }

        public byte[] GetBinaryDer()
        {
            // The bytes come back through a native container rather than a return value. The
            // container is allocated here and filled natively, then ckToBytes turns its contents
            // into a managed array.
            IntPtr bytes_hbytes = newCkByteData();
            CkAsnU_GetBinaryDerW(m_pObj, bytes_hbytes);
            byte[] bytes_bytes = ckToBytes(bytes_hbytes);
            // The container is released only after ckToBytes has produced the managed array, so
            // the array is built before the native memory goes away.
            disposeCkByteData(bytes_hbytes);

            return bytes_bytes;
        }

        public string GetEncodedContent(string encoding)
        {
            // The encoding name selects the text form of the content; it is forwarded as given.
            IntPtr ptr  = CkAsnU_getEncodedContentW(m_pObj, encoding);
            return ckFromUni(ptr);
        }

        public string GetEncodedDer(string encoding)
        {
            // Like GetEncodedContent, but calls the DER getter; the encoding name is again
            // forwarded unchanged.
            IntPtr ptr  = CkAsnU_getEncodedDerW(m_pObj, encoding);
            return ckFromUni(ptr);
        }

        public Asn GetLastSubItem()
        {
            // A zero handle returns null. Each successful call creates a new owning wrapper, so
            // calling this twice gives two objects that each need disposing.
            IntPtr retObj = CkAsnU_GetLastSubItemW(m_pObj);
            if (retObj == IntPtr.Zero) {
                return null;
            }

            Asn obj = new Asn(retObj);

            return obj;
        }

        public Asn GetSubItem(int index)
        {
            // The index is forwarded unchanged and a zero handle becomes null. The caller owns and
            // must dispose any wrapper returned.
            IntPtr retObj = CkAsnU_GetSubItemW(m_pObj, index);
            if (retObj == IntPtr.Zero) {
                return null;
            }

            Asn obj = new Asn(retObj);

            return obj;
        }

        public bool LoadAsnXml(string xmlStr)
        {
            // The XML string is passed as given; a false result means native loading failed.
            int retVal  = CkAsnU_LoadAsnXmlW(m_pObj, xmlStr);
            return  ((retVal == 0) ? false : true);
        }

        public bool LoadBd(BinData bd)
        {
            // A null BinData is sent as IntPtr.Zero instead of throwing. Otherwise that object's
            // own handle is passed, and it is not disposed here.
            int retVal  = CkAsnU_LoadBdW(m_pObj, (bd == null) ? IntPtr.Zero : bd.getImpl());
            return  ((retVal == 0) ? false : true);
        }

        public bool LoadBinary(byte[] derBytes)
        {
            // Loading raw bytes needs a native byte container, created here and filled from the
            // managed array by ckFromBytes.
            IntPtr bytes_hbytes = newCkByteData();
            // ckFromBytes returns an HGlobal allocation or IntPtr.Zero. A nonzero result is freed
            // with Marshal.FreeHGlobal only after CkAsnU_LoadBinaryW returns, so it stays valid
            // for the whole native call.
            IntPtr bytes_hgLock = ckFromBytes(derBytes, bytes_hbytes);
            int retVal  = CkAsnU_LoadBinaryW(m_pObj, bytes_hbytes);
            if (bytes_hgLock != IntPtr.Zero) {
                Marshal.FreeHGlobal(bytes_hgLock);
            }

            // The container is disposed whether loading succeeded or not, before the int result is
            // turned into a bool.
            disposeCkByteData(bytes_hbytes);
            return  ((retVal == 0) ? false : true);
        }

        public bool LoadBinaryFile(string path)
        {
            // The path is passed as a UTF-16 string; opening and reading the file happen in native
            // code.
            int retVal  = CkAsnU_LoadBinaryFileW(m_pObj, path);
            return  ((retVal == 0) ? false : true);
        }

        public bool LoadEncoded(string asnContent, string encoding)
        {
            // asnContent is decoded according to the encoding name and loaded, all natively.
            int retVal  = CkAsnU_LoadEncodedW(m_pObj, asnContent, encoding);
            return  ((retVal == 0) ? false : true);
        }

        public bool SaveLastError(string path)
        {
            // Writes the native error state to the given path; false means the write did not
            // succeed.
            int retVal  = CkAsnU_SaveLastErrorW(m_pObj, path);
            return  ((retVal == 0) ? false : true);
        }

        public bool SetEncodedContent(string encodedBytes, string encoding)
        {
            // Replaces content with the given encoded bytes; encodedBytes and encoding are
            // forwarded unchanged.
            int retVal  = CkAsnU_SetEncodedContentW(m_pObj, encodedBytes, encoding);
            return  ((retVal == 0) ? false : true);
        }

        public bool WriteBd(BinData bd)
        {
            // Same null handling as LoadBd: a null BinData becomes IntPtr.Zero, and a non-null one
            // keeps its own handle and stays undisposed.
            int retVal  = CkAsnU_WriteBdW(m_pObj, (bd == null) ? IntPtr.Zero : bd.getImpl());
            return  ((retVal == 0) ? false : true);
        }

        public bool WriteBinaryDer(string path)
        {
            // The path is forwarded unchanged and the native file write reports success as a
            // nonzero int.
            int retVal  = CkAsnU_WriteBinaryDerW(m_pObj, path);
            return  ((retVal == 0) ? false : true);
        }
    }
}
