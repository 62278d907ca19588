namespace Chilkat {
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// A hashtable / dictionary of key/value pairs
    /// </summary>
    public class Hashtable : CkObject
{
    [DllImport(ChilkatConst.DllPath, EntryPoint="CkHashtableU_CreateW", CharSet = CharSet.Unicode)]
    static extern IntPtr CkHashtableU_CreateW();

    [DllImport(ChilkatConst.DllPath, EntryPoint="CkHashtableU_DisposeW", CharSet = CharSet.Unicode)]
    static extern void CkHashtableU_DisposeW(IntPtr pObj);

    [DllImport(ChilkatConst.DllPath, EntryPoint="CkHashtableU_getLastMethodSuccessW", CharSet = CharSet.Unicode)]
    static extern int CkHashtableU_getLastMethodSuccessW(IntPtr pObj);

    [DllImport(ChilkatConst.DllPath, EntryPoint="CkHashtableU_putLastMethodSuccessW", CharSet = CharSet.Unicode)]
    static extern void CkHashtableU_putLastMethodSuccessW(IntPtr pObj, int newVal);

    [DllImport(ChilkatConst.DllPath, EntryPoint="CkHashtableU_AddFromXmlSbW", CharSet = CharSet.Unicode)]
    static extern int CkHashtableU_AddFromXmlSbW(IntPtr pObj, IntPtr sbXml);

    [DllImport(ChilkatConst.DllPath, EntryPoint="CkHashtableU_AddIntW", CharSet = CharSet.Unicode)]
    static extern int CkHashtableU_AddIntW(IntPtr pObj, string key, int value);

    [DllImport(ChilkatConst.DllPath, EntryPoint="CkHashtableU_AddQueryParamsW", CharSet = CharSet.Unicode)]
    static extern int CkHashtableU_AddQueryParamsW(IntPtr pObj, string queryParams);

    [DllImport(ChilkatConst.DllPath, EntryPoint="CkHashtableU_AddStrW", CharSet = CharSet.Unicode)]
    static extern int CkHashtableU_AddStrW(IntPtr pObj, string key, string value);

    [DllImport(ChilkatConst.DllPath, EntryPoint="CkHashtableU_ClearW", CharSet = CharSet.Unicode)]
    static extern void CkHashtableU_ClearW(IntPtr pObj);

    [DllImport(ChilkatConst.DllPath, EntryPoint="CkHashtableU_ClearWithNewCapacityW", CharSet = CharSet.Unicode)]
    static extern int CkHashtableU_ClearWithNewCapacityW(IntPtr pObj, int capacity);

    [DllImport(ChilkatConst.DllPath, EntryPoint="CkHashtableU_ContainsW", CharSet = CharSet.Unicode)]
    static extern int CkHashtableU_ContainsW(IntPtr pObj, string key);

    [DllImport(ChilkatConst.DllPath, EntryPoint="CkHashtableU_ContainsIntKeyW", CharSet = CharSet.Unicode)]
    static extern int CkHashtableU_ContainsIntKeyW(IntPtr pObj, int key);

    [DllImport(ChilkatConst.DllPath, EntryPoint="CkHashtableU_GetKeysW", CharSet = CharSet.Unicode)]
    static extern int CkHashtableU_GetKeysW(IntPtr pObj, IntPtr strTable);

    [DllImport(ChilkatConst.DllPath, EntryPoint="CkHashtableU_LookupIntW", CharSet = CharSet.Unicode)]
    static extern int CkHashtableU_LookupIntW(IntPtr pObj, string key);

    [DllImport(ChilkatConst.DllPath, EntryPoint="CkHashtableU_lookupStrW", CharSet = CharSet.Unicode)]
    static extern IntPtr CkHashtableU_lookupStrW(IntPtr pObj, string key);

    [DllImport(ChilkatConst.DllPath, EntryPoint="CkHashtableU_RemoveW", CharSet = CharSet.Unicode)]
    static extern int CkHashtableU_RemoveW(IntPtr pObj, string key);

    [DllImport(ChilkatConst.DllPath, EntryPoint="CkHashtableU_ToXmlSbW", CharSet = CharSet.Unicode)]
    static extern int CkHashtableU_ToXmlSbW(IntPtr pObj, IntPtr sbXml);

    IntPtr m_pObj = IntPtr.Zero;

    bool m_needDisposal = false;

    /// <summary>
    /// Default constructor
    /// </summary>
    public Hashtable()
        {
        // A new native object is created here and owned by this wrapper, so the flag is set to
        // have it released on dispose or finalization.
        m_pObj = CkHashtableU_CreateW();
        m_needDisposal = true;
        return;
        }

    /// <summary>
    /// Used internally to wrap and existing, already created/allocated C++ object.
    /// </summary>
    public Hashtable(IntPtr pObj)
        {
        // The wrapper takes ownership of the passed handle because the flag is set to true, so the
        // caller must not release it separately or it will be freed twice.
        m_pObj = pObj;
        m_needDisposal = true;
        return;
        }

    /// <summary>
    /// For internal use only.
    /// </summary>
    protected override void disposeUnmanaged()
        {
        // The flag is cleared and the field zeroed before the native dispose call, so a second
        // call, such as an explicit dispose followed by the finalizer, finds the flag false and
        // never frees the same handle twice.
        if (m_needDisposal) {
            m_needDisposal = false;
            // The handle is copied into a local so m_pObj is already zero when the native object
            // is released.
            IntPtr tmp = m_pObj;
            m_pObj = IntPtr.Zero;
            CkHashtableU_DisposeW(tmp);
            }
        return;
        }

    /// <summary>
    /// For internal use only.
    /// </summary>
    ~Hashtable()
        {
        // The finalizer relies on the flag guard in disposeUnmanaged, so it is harmless after an
        // earlier explicit dispose.
        disposeUnmanaged();
        }

    /// <summary>
    /// For internal use only.
    /// </summary>
    public IntPtr getImpl()
        {
        // The returned handle stays owned by this wrapper and becomes invalid once
        // disposeUnmanaged has run, because the field is then zero.
        return m_pObj;
        }

    /// <summary>
    /// indicates the success or failure of the most recent method
    /// </summary>
    public bool LastMethodSuccess {
        // Native booleans come back as ints, and any nonzero value counts as true.
        get { return CkHashtableU_getLastMethodSuccessW(m_pObj) != 0; }
        set { CkHashtableU_putLastMethodSuccessW(m_pObj,value ? 1 : 0); }
        }

    /// <summary>
    /// Adds to the Hashtable from an XML String.
    /// </summary>
    public bool AddFromXmlSb(StringBuilder sbXml)
        {
            // A null builder is passed to native code as a zero handle rather than raising an
            // exception here; any failure then shows up only as a false return.
            return CkHashtableU_AddFromXmlSbW(m_pObj,(sbXml == null) ? IntPtr.Zero : sbXml.getImpl()) != 0;
        }

    /// <summary>
    /// Adds an integer value with key.
    /// </summary>
    public bool AddInt(string key, int value)
        {
            return CkHashtableU_AddIntW(m_pObj,key,value) != 0;
        }

    /// <summary>
    /// Adds URL query params and values to the hashtable.
    /// </summary>
    public bool AddQueryParams(string queryParams)
        {
            return CkHashtableU_AddQueryParamsW(m_pObj,queryParams) != 0;
        }

    /// <summary>
    /// Adds a string value with key.
    /// </summary>
    public bool AddStr(string key, string value)
        {
            return CkHashtableU_AddStrW(m_pObj,key,value) != 0;
        }

    /// <summary>
    /// Empties the hashtable.
    /// </summary>
    public void Clear()
        {
            CkHashtableU_ClearW(m_pObj);
        }

    /// <summary>
    /// Empties the hashtable and sets the capacity to a new value.
    /// </summary>
    public bool ClearWithNewCapacity(int capacity)
        {
            return CkHashtableU_ClearWithNewCapacityW(m_pObj,capacity) != 0;
        }

    /// <summary>
    /// Returns true if a string with key exists in the hashtable, otherwise returns false.
    /// </summary>
    public bool Contains(string key)
        {
            return CkHashtableU_ContainsW(m_pObj,key) != 0;
        }

    /// <summary>
    /// Returns true if an integer with key exists in the hashtable, otherwise returns false.
    /// </summary>
    public bool ContainsIntKey(int key)
        {
            return CkHashtableU_ContainsIntKeyW(m_pObj,key) != 0;
        }

    /// <summary>
    /// Returns the keys in the hashtable as lines in a StringTable.
    /// </summary>
    public bool GetKeys(StringTable strTable)
        {
            // A null table is passed as a zero handle, the same as in the XML methods, so the
            // outcome is decided by native code and reported through the return value.
            return CkHashtableU_GetKeysW(m_pObj,(strTable == null) ? IntPtr.Zero : strTable.getImpl()) != 0;
        }

    /// <summary>
    /// Looks up the integer value that was previously added.
    /// </summary>
    public int LookupInt(string key)
        {
        // The native int is returned as is, with no separate found flag, so a missing key cannot
        // be told apart from a stored value here; check Contains or LastMethodSuccess when that
        // matters.
        return CkHashtableU_LookupIntW(m_pObj,key);
        }

    /// <summary>
    /// Looks up the value for the provided string key.
    /// </summary>
    public string LookupStr(string key)
        {
            // The native call returns a pointer to a UTF-16 string, which ckFromUni turns into a
            // managed string.
            IntPtr ptr = CkHashtableU_lookupStrW(m_pObj,key);
            return ckFromUni(ptr);
        }

    /// <summary>
    /// Removes the key (if contained in the hashtable).
    /// </summary>
    public bool Remove(string key)
        {
            return CkHashtableU_RemoveW(m_pObj,key) != 0;
        }

    /// <summary>
    /// Serialize the Hashtable to an XML string.
    /// </summary>
    public bool ToXmlSb(StringBuilder sbXml)
        {
            // The XML is written into the caller's builder rather than returned, so the builder
            // must stay alive until this call returns.
            return CkHashtableU_ToXmlSbW(m_pObj,(sbXml == null) ? IntPtr.Zero : sbXml.getImpl()) != 0;
        }
    }
}
