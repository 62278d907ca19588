/*
 * Wraps a native XMP metadata object in a managed class whose public members forward to exported
 * native functions, passing the handle held in m_pObj as the first argument. Xml and StringArray
 * arguments are reduced to their raw handles through getImpl. Handles that come back are wrapped
 * in new Xml or StringArray objects, or become null when zero. Integer status codes become bool by
 * testing against zero, while strings and byte buffers pass through helpers inherited from
 * CkObject. The handle lives from construction until disposeUnmanaged, which the finalizer also
 * calls; after that, every call passes a zero handle.
 */
namespace Chilkat {
    public class Xmp : CkObject {
        /// <summary>
        /// Native handle for the underlying object. Either constructor sets it, every wrapper call
        /// reads it, and disposeUnmanaged zeroes it before the native release, so later calls see
        /// zero rather than a released handle.
        /// </summary>
        private nint m_pObj;
        /// <summary>
        /// Every import uses CharSet.Unicode, so C# string arguments are marshalled as UTF-16 wide
        /// strings. Functions returning strings or object handles both come back as nint, and the
        /// calling wrapper member converts them.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint = "CkXmpU_CreateW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkXmpU_CreateW();
        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint = "CkXmpU_DisposeW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkXmpU_DisposeW(nint pObj);
        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint = "CkXmpU_debugLogFilePathW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkXmpU_debugLogFilePathW(nint pObj);
        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint = "CkXmpU_putDebugLogFilePathW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkXmpU_putDebugLogFilePathW(nint pObj, string newVal);
        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint = "CkXmpU_lastErrorHtmlW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkXmpU_lastErrorHtmlW(nint pObj);
        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint = "CkXmpU_lastErrorTextW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkXmpU_lastErrorTextW(nint pObj);
        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint = "CkXmpU_lastErrorXmlW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkXmpU_lastErrorXmlW(nint pObj);
        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint = "CkXmpU_getLastMethodSuccessW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.Int32 CkXmpU_getLastMethodSuccessW(nint pObj);
        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint = "CkXmpU_putLastMethodSuccessW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkXmpU_putLastMethodSuccessW(nint pObj, System.Int32 newVal);
        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint = "CkXmpU_getNumEmbeddedW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.Int32 CkXmpU_getNumEmbeddedW(nint pObj);
        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint = "CkXmpU_getStructInnerDescripW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.Int32 CkXmpU_getStructInnerDescripW(nint pObj);
        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint = "CkXmpU_putStructInnerDescripW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkXmpU_putStructInnerDescripW(nint pObj, System.Int32 newVal);
        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint = "CkXmpU_uncommonOptionsW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkXmpU_uncommonOptionsW(nint pObj);
        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint = "CkXmpU_putUncommonOptionsW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkXmpU_putUncommonOptionsW(nint pObj, string newVal);
        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint = "CkXmpU_getVerboseLoggingW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.Int32 CkXmpU_getVerboseLoggingW(nint pObj);
        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint = "CkXmpU_putVerboseLoggingW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkXmpU_putVerboseLoggingW(nint pObj, System.Int32 newVal);
        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint = "CkXmpU_versionW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkXmpU_versionW(nint pObj);
        /// <summary>
        /// The values argument is the raw handle of a StringArray wrapper, not a managed
        /// collection.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint = "CkXmpU_AddArrayW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.Int32 CkXmpU_AddArrayW(nint pObj, nint xml, string arrType, string propName, nint values);
        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint = "CkXmpU_AddNsMappingW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkXmpU_AddNsMappingW(nint pObj, string ns, string uri);
        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint = "CkXmpU_AddSimpleIntW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.Int32 CkXmpU_AddSimpleIntW(nint pObj, nint iXml, string propName, System.Int32 propVal);
        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint = "CkXmpU_AddSimpleStrW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.Int32 CkXmpU_AddSimpleStrW(nint pObj, nint iXml, string propName, string propVal);
        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint = "CkXmpU_AddStructPropW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.Int32 CkXmpU_AddStructPropW(nint pObj, nint iChilkatXml, string structName, string propName, string propValue);
        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint = "CkXmpU_AppendW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.Int32 CkXmpU_AppendW(nint pObj, nint iXml);
        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint = "CkXmpU_GetArrayW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkXmpU_GetArrayW(nint pObj, nint iXml, string propName);
        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint = "CkXmpU_GetEmbeddedW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkXmpU_GetEmbeddedW(nint pObj, System.Int32 index);
        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint = "CkXmpU_GetPropertyW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkXmpU_GetPropertyW(nint pObj, nint iXml, string propName);
        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint = "CkXmpU_GetSimpleIntW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.Int32 CkXmpU_GetSimpleIntW(nint pObj, nint iXml, string propName);
        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint = "CkXmpU_getSimpleStrW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkXmpU_getSimpleStrW(nint pObj, nint iXml, string propName);
        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint = "CkXmpU_GetStructPropNamesW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkXmpU_GetStructPropNamesW(nint pObj, nint iXml, string structName);
        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint = "CkXmpU_getStructValueW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkXmpU_getStructValueW(nint pObj, nint iXml, string structName, string propName);
        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint = "CkXmpU_LoadAppFileW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.Int32 CkXmpU_LoadAppFileW(nint pObj, string filename);
        /// <summary>
        /// fileData is the handle of a native byte container that LoadFromBuffer builds, not the
        /// managed byte array itself.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint = "CkXmpU_LoadFromBufferW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.Int32 CkXmpU_LoadFromBufferW(nint pObj, nint fileData, string ext);
        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint = "CkXmpU_NewXmpW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint CkXmpU_NewXmpW(nint pObj);
        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint = "CkXmpU_RemoveAllEmbeddedW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.Int32 CkXmpU_RemoveAllEmbeddedW(nint pObj);
        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint = "CkXmpU_RemoveArrayW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.Int32 CkXmpU_RemoveArrayW(nint pObj, nint iXml, string propName);
        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint = "CkXmpU_RemoveEmbeddedW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.Int32 CkXmpU_RemoveEmbeddedW(nint pObj, System.Int32 index);
        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint = "CkXmpU_RemoveNsMappingW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void CkXmpU_RemoveNsMappingW(nint pObj, string ns);
        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint = "CkXmpU_RemoveSimpleW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.Int32 CkXmpU_RemoveSimpleW(nint pObj, nint iXml, string propName);
        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint = "CkXmpU_RemoveStructW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.Int32 CkXmpU_RemoveStructW(nint pObj, nint iXml, string structName);
        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint = "CkXmpU_RemoveStructPropW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.Int32 CkXmpU_RemoveStructPropW(nint pObj, nint iXml, string structName, string propName);
        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint = "CkXmpU_SaveAppFileW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.Int32 CkXmpU_SaveAppFileW(nint pObj, string filename);
        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint = "CkXmpU_SaveLastErrorW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.Int32 CkXmpU_SaveLastErrorW(nint pObj, string path);
        /// <summary>
        /// pRetVal is a native byte container that SaveToBuffer creates beforehand and reads back
        /// with ckToBytes after the call.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint = "CkXmpU_SaveToBufferW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.Int32 CkXmpU_SaveToBufferW(nint pObj, nint pRetVal);
        [System.Runtime.InteropServices.DllImport(ChilkatConst.DllPath, EntryPoint = "CkXmpU_UnlockComponentW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.Int32 CkXmpU_UnlockComponentW(nint pObj, string unlockCode);
        /// <summary>
        /// True while this wrapper still has to release m_pObj. Both constructors set it, and
        /// disposeUnmanaged clears it first, so a second call, for example from the finalizer after
        /// an explicit dispose, releases nothing.
        /// </summary>
        private bool m_needDisposal = false;
         // default constructor
        public Xmp() {
            // Creates a fresh native object whose handle this wrapper owns and will release on
            // disposal.
            m_pObj = CkXmpU_CreateW();
            m_needDisposal = true;
        }
        // constructor that takes an unmanaged pointer
        public Xmp(nint p) {
            // Adopts an existing handle and takes ownership of it: disposal will release p.
            // Wrapping the same handle in two Xmp objects would therefore release it twice. A zero
            // p is stored as is and still marked for disposal.
            m_pObj = p;
            m_needDisposal = true;
        }
        protected override void disposeUnmanaged() {
            if (m_needDisposal) {
                // The flag is cleared before anything else, so a re-entrant or repeated call falls
                // through the if and does nothing.
                m_needDisposal = false;
                nint ptr = m_pObj;
                // The field is zeroed before the native release, so the object never holds a
                // handle that has already been freed; getImpl returns zero from here on.
                m_pObj = System.IntPtr.Zero;
                CkXmpU_DisposeW(ptr);
            }
            return;
        }
        /// <summary>
        /// Runs during garbage collection when the object is not disposed explicitly, so the native
        /// handle is still released. The guard in disposeUnmanaged keeps it from being released
        /// twice.
        /// </summary>
        ~Xmp() {
            disposeUnmanaged();
        }
        /// <summary>
        /// Hands out the raw handle so other wrappers can pass this object to native calls, just as
        /// this class calls getImpl on Xml and StringArray. Ownership stays with this wrapper, and
        /// the value is zero after disposal.
        /// </summary>
        public nint getImpl() {
            return m_pObj;
        }
        // property DebugLogFilePath
        public string DebugLogFilePath {
            // The native getter returns a pointer to UTF-16 text, and ckFromUni converts it into a
            // managed string. This wrapper does not free that pointer.
            get { return ckFromUni(CkXmpU_debugLogFilePathW(m_pObj)); }
            set { CkXmpU_putDebugLogFilePathW(m_pObj, /* utf16 */ value); }
        }
        // property LastErrorHtml
        public string LastErrorHtml {
            // Read-only, and read from the native object on each access. The same holds for
            // LastErrorText and LastErrorXml below, which differ only in the format they return.
            get { return ckFromUni(CkXmpU_lastErrorHtmlW(m_pObj)); }
        }
        // property LastErrorText
        public string LastErrorText {
            get { return ckFromUni(CkXmpU_lastErrorTextW(m_pObj)); }
        }
        // property LastErrorXml
        public string LastErrorXml {
            get { return ckFromUni(CkXmpU_lastErrorXmlW(m_pObj)); }
        }
        // property LastMethodSuccess
        public bool LastMethodSuccess {
            // The native side stores the flag as an int. Any nonzero value reads as true (2 gives
            // true, 0 gives false), and the setter writes exactly 1 or 0.
            get { return CkXmpU_getLastMethodSuccessW(m_pObj) != 0; }
            set { CkXmpU_putLastMethodSuccessW(m_pObj, value ? (System.Int32)1 : (System.Int32)0); }
        }
        // property NumEmbedded
        public int NumEmbedded {
            // The count is fetched from the native object on every access; the wrapper caches
            // nothing, so it cannot go stale relative to native state.
            get { return CkXmpU_getNumEmbeddedW(m_pObj); }
        }
        // property StructInnerDescrip
        public bool StructInnerDescrip {
            // Uses the same int-to-bool mapping as LastMethodSuccess: nonzero reads as true, and
            // writes are 1 or 0.
            get { return CkXmpU_getStructInnerDescripW(m_pObj) != 0; }
            set { CkXmpU_putStructInnerDescripW(m_pObj, value ? (System.Int32)1 : (System.Int32)0); }
        }
        // property UncommonOptions
        public string UncommonOptions {
            // The string round-trips through the native object. The setter sends value as UTF-16,
            // and the getter converts the returned pointer with ckFromUni.
            get { return ckFromUni(CkXmpU_uncommonOptionsW(m_pObj)); }
            set { CkXmpU_putUncommonOptionsW(m_pObj, /* utf16 */ value); }
        }
        // property VerboseLogging
        public bool VerboseLogging {
            get { return CkXmpU_getVerboseLoggingW(m_pObj) != 0; }
            set { CkXmpU_putVerboseLoggingW(m_pObj, value ? (System.Int32)1 : (System.Int32)0); }
        }
        // property Version
        public string Version {
            get { return ckFromUni(CkXmpU_versionW(m_pObj)); }
        }
        // method AddArray
        public bool AddArray(Xml xml, string arrType, string propName, StringArray values) {
            // A null xml or values is not rejected here; it is sent as a zero handle, and the
            // native function decides what that means. arrType and propName travel as UTF-16
            // strings.
            System.Int32 retval = CkXmpU_AddArrayW(m_pObj, (xml == null) ? System.IntPtr.Zero : xml.getImpl(), arrType, propName, (values == null) ? System.IntPtr.Zero : values.getImpl());
            // Any nonzero status counts as success: 1 or -1 both give true, and only 0 gives
            // false. The other bool-returning methods below convert the same way.
            bool boolRetVal = (retval == 0) ? false : true;
            return boolRetVal;
        }
        // method AddNsMapping
        public void AddNsMapping(string ns, string uri) {
            // Returns nothing, so the wrapper reports no success or failure for the mapping to the
            // caller.
            CkXmpU_AddNsMappingW(m_pObj, ns, uri);
        }
        // method AddSimpleInt
        public bool AddSimpleInt(Xml iXml, string propName, int propVal) {
            // The int value is passed unchanged as Int32. A null iXml becomes a zero handle, as in
            // AddArray.
            System.Int32 retval = CkXmpU_AddSimpleIntW(m_pObj, (iXml == null) ? System.IntPtr.Zero : iXml.getImpl(), propName, propVal);
            bool boolRetVal = (retval == 0) ? false : true;
            return boolRetVal;
        }
        // method AddSimpleStr
        public bool AddSimpleStr(Xml iXml, string propName, string propVal) {
            System.Int32 retval = CkXmpU_AddSimpleStrW(m_pObj, (iXml == null) ? System.IntPtr.Zero : iXml.getImpl(), propName, propVal);
            bool boolRetVal = (retval == 0) ? false : true;
            return boolRetVal;
        }
        // method AddStructProp
        public bool AddStructProp(Xml iChilkatXml, string structName, string propName, string propValue) {
            // structName and propName together select the field, and propValue is its text. All
            // three are marshalled as UTF-16.
            System.Int32 retval = CkXmpU_AddStructPropW(m_pObj, (iChilkatXml == null) ? System.IntPtr.Zero : iChilkatXml.getImpl(), structName, propName, propValue);
            bool boolRetVal = (retval == 0) ? false : true;
            return boolRetVal;
        }
        // method Append
        public bool Append(Xml iXml) {
            // Only the Xml handle is passed. This wrapper keeps no reference to iXml after the
            // call, and the caller's Xml object keeps ownership of its own handle.
            System.Int32 retval = CkXmpU_AppendW(m_pObj, (iXml == null) ? System.IntPtr.Zero : iXml.getImpl());
            bool boolRetVal = (retval == 0) ? false : true;
            return boolRetVal;
        }
        // method GetArray
        public StringArray GetArray(Xml iXml, string propName) {
            // A zero handle means no array was produced and becomes null, so callers must
            // null-check. Otherwise the handle is given to a new StringArray wrapper through its
            // pointer constructor.
            var stringArrayPtr0 = CkXmpU_GetArrayW(m_pObj, (iXml == null) ? System.IntPtr.Zero : iXml.getImpl(), propName);
            if (stringArrayPtr0 == System.IntPtr.Zero) {
                return null;
            }
            return new StringArray(stringArrayPtr0);
        }
        // method GetEmbedded
        public Xml GetEmbedded(int index) {
            // The index goes straight to native code with no range check against NumEmbedded here.
            // A zero handle comes back as null instead of an Xml object.
            var xmlPtr0 = CkXmpU_GetEmbeddedW(m_pObj, index);
            if (xmlPtr0 == System.IntPtr.Zero) {
                return null;
            }
            return new Xml(xmlPtr0);
        }
        // method GetProperty
        public Xml GetProperty(Xml iXml, string propName) {
            // Follows the same pattern as GetArray, except that a non-zero handle is wrapped in a
            // new Xml object.
            var xmlPtr0 = CkXmpU_GetPropertyW(m_pObj, (iXml == null) ? System.IntPtr.Zero : iXml.getImpl(), propName);
            if (xmlPtr0 == System.IntPtr.Zero) {
                return null;
            }
            return new Xml(xmlPtr0);
        }
        // method GetSimpleInt
        public int GetSimpleInt(Xml iXml, string propName) {
            // The native int comes back unchanged, and the wrapper adds no failure signal of its
            // own. LastMethodSuccess is the separate property a caller can read afterwards.
            System.Int32 retval = CkXmpU_GetSimpleIntW(m_pObj, (iXml == null) ? System.IntPtr.Zero : iXml.getImpl(), propName);
            return retval;
        }
        // method GetSimpleStr
        public string GetSimpleStr(Xml iXml, string propName) {
            // Unlike the handle-returning methods, there is no zero check here. The raw pointer
            // goes straight to ckFromUni, which determines the managed result for every case.
            var ptrToReturn = CkXmpU_getSimpleStrW(m_pObj, (iXml == null) ? System.IntPtr.Zero : iXml.getImpl(), propName);
            return ckFromUni(ptrToReturn);
        }
        // method GetStructPropNames
        public StringArray GetStructPropNames(Xml iXml, string structName) {
            // A zero handle becomes null; any other handle is adopted by a new StringArray,
            // exactly as in GetArray.
            var stringArrayPtr0 = CkXmpU_GetStructPropNamesW(m_pObj, (iXml == null) ? System.IntPtr.Zero : iXml.getImpl(), structName);
            if (stringArrayPtr0 == System.IntPtr.Zero) {
                return null;
            }
            return new StringArray(stringArrayPtr0);
        }
        // method GetStructValue
        public string GetStructValue(Xml iXml, string structName, string propName) {
            // Both names are needed to pick one value. The returned pointer is converted by
            // ckFromUni with no null check in this method.
            var ptrToReturn = CkXmpU_getStructValueW(m_pObj, (iXml == null) ? System.IntPtr.Zero : iXml.getImpl(), structName, propName);
            return ckFromUni(ptrToReturn);
        }
        // method LoadAppFile
        public bool LoadAppFile(string filename) {
            // The path is sent as a UTF-16 string, and the native status becomes bool by the usual
            // nonzero test.
            System.Int32 retval = CkXmpU_LoadAppFileW(m_pObj, filename);
            bool boolRetVal = (retval == 0) ? false : true;
            return boolRetVal;
        }
        // method LoadFromBuffer
        public bool LoadFromBuffer(byte[] fileData, string ext) {
            // A native byte container is created first, because the native loader takes that
            // container's handle rather than a managed array.
            var ckByteDataPtr0 = newCkByteData();
            // ckFromBytes copies fileData into the container and may return an unmanaged block.
            // That block is released below with Marshal.FreeHGlobal, which frees memory from the
            // process global heap.
            var localPtr = ckFromBytes(fileData, ckByteDataPtr0);
            // The native call runs while both the container and the block are still alive.
            // Releasing either one before this line would hand the loader freed memory.
            System.Int32 retval = CkXmpU_LoadFromBufferW(m_pObj, ckByteDataPtr0, ext);
            // The block is freed only when ckFromBytes actually returned one; a zero pointer means
            // there is nothing to free.
            if (localPtr != System.IntPtr.Zero) {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(localPtr);
            }
            // The container is released last, after the native call has finished reading it.
            disposeCkByteData(ckByteDataPtr0);
            bool boolRetVal = (retval == 0) ? false : true;
            return boolRetVal;
        }
        // method NewXmp
        public Xml NewXmp() {
            // Returns a new Xml wrapping the native result, or null when the native side gives
            // back a zero handle.
            var xmlPtr0 = CkXmpU_NewXmpW(m_pObj);
            if (xmlPtr0 == System.IntPtr.Zero) {
                return null;
            }
            return new Xml(xmlPtr0);
        }
        // method RemoveAllEmbedded
        public bool RemoveAllEmbedded() {
            // Takes no arguments beyond the handle; the native status is mapped to bool by the
            // nonzero test.
            System.Int32 retval = CkXmpU_RemoveAllEmbeddedW(m_pObj);
            bool boolRetVal = (retval == 0) ? false : true;
            return boolRetVal;
        }
        // method RemoveArray
        public bool RemoveArray(Xml iXml, string propName) {
            // The property is named by propName inside the document given by iXml. A null iXml is
            // sent as a zero handle.
            System.Int32 retval = CkXmpU_RemoveArrayW(m_pObj, (iXml == null) ? System.IntPtr.Zero : iXml.getImpl(), propName);
            bool boolRetVal = (retval == 0) ? false : true;
            return boolRetVal;
        }
        // method RemoveNsMapping
        public void RemoveNsMapping(string ns) {
            // Like AddNsMapping, this returns nothing, so the wrapper cannot tell the caller
            // whether ns was mapped.
            CkXmpU_RemoveNsMappingW(m_pObj, ns);
        }
        // method RemoveSimple
        public bool RemoveSimple(Xml iXml, string propName) {
            System.Int32 retval = CkXmpU_RemoveSimpleW(m_pObj, (iXml == null) ? System.IntPtr.Zero : iXml.getImpl(), propName);
            bool boolRetVal = (retval == 0) ? false : true;
            return boolRetVal;
        }
        // method RemoveStruct
        public bool RemoveStruct(Xml iXml, string structName) {
            // Only the struct name is given, unlike RemoveStructProp, which also names a single
            // field within it.
            System.Int32 retval = CkXmpU_RemoveStructW(m_pObj, (iXml == null) ? System.IntPtr.Zero : iXml.getImpl(), structName);
            bool boolRetVal = (retval == 0) ? false : true;
            return boolRetVal;
        }
        // method RemoveStructProp
        public bool RemoveStructProp(Xml iXml, string structName, string propName) {
            System.Int32 retval = CkXmpU_RemoveStructPropW(m_pObj, (iXml == null) ? System.IntPtr.Zero : iXml.getImpl(), structName, propName);
            bool boolRetVal = (retval == 0) ? false : true;
            return boolRetVal;
        }
        // method SaveAppFile
        public bool SaveAppFile(string filename) {
            // The target file name is marshalled as UTF-16, and the native status is converted to
            // bool.
            System.Int32 retval = CkXmpU_SaveAppFileW(m_pObj, filename);
            bool boolRetVal = (retval == 0) ? false : true;
            return boolRetVal;
        }
        // method SaveLastError
        public bool SaveLastError(string path) {
            // The path is sent as UTF-16; success or failure comes back through the usual nonzero
            // test.
            System.Int32 retval = CkXmpU_SaveLastErrorW(m_pObj, path);
            bool boolRetVal = (retval == 0) ? false : true;
            return boolRetVal;
        }
        // method SaveToBuffer
        public byte[] SaveToBuffer() {
            // SaveToBuffer mirrors LoadFromBuffer in reverse: it creates an empty native container
            // for the native side to write into.
            var ckByteDataPtr0 = newCkByteData();
            CkXmpU_SaveToBufferW(m_pObj, ckByteDataPtr0);
            // ckToBytes copies the container's bytes into a managed array. That copy has to happen
            // before the container is disposed on the next line.
            byte[] returnArray = ckToBytes(ckByteDataPtr0);
            // The container is released here; the managed array returned to the caller does not
            // depend on it.
            disposeCkByteData(ckByteDataPtr0);
            return returnArray;
        }
        // method UnlockComponent
        public bool UnlockComponent(string unlockCode) {
            // The code is sent as a UTF-16 string, and any nonzero native status is reported as
            // true.
            System.Int32 retval = CkXmpU_UnlockComponentW(m_pObj, unlockCode);
            bool boolRetVal = (retval == 0) ? false : true;
            return boolRetVal;
        }
    }
}
