/*
 * Wraps one native string-builder object, reached through the handle in m_pObj, so managed code
 * can drive it like an ordinary class. Each DllImport binds a private static method to an entry
 * point in the library at ChilkatConst.DllPath, and each public member passes m_pObj plus its own
 * arguments to one of them. Results are converted the same few ways: an int result becomes a bool
 * by a non-zero test, a pointer result is handed to the inherited ckFromUni helper, and byte
 * arrays go through the inherited byte-data helpers. Other wrapper objects (BinData,
 * StringBuilder) are passed as their getImpl handles, with null sent as IntPtr.Zero. The lifecycle
 * runs from a constructor that creates or adopts the handle, through disposeUnmanaged, which
 * releases it at most once, to a finalizer that calls disposeUnmanaged if nothing else has.
 */
namespace Chilkat {
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// An instance owns at most one native handle. Public members use m_pObj with no check, so they
    /// depend on a constructor having set it and on disposeUnmanaged not yet having cleared it.
    /// </summary>
    public class StringBuilder : CkObject
        {
            /// <summary>
            /// All imports use CharSet.Unicode, so string arguments are marshalled as UTF-16.
            /// Booleans cross the boundary as int (1 or 0 going in, zero or non-zero coming back),
            /// and string results come back as raw pointers rather than as marshalled strings.
            /// </summary>
            [DllImport(ChilkatConst.DllPath, EntryPoint = "CkStringBuilderU_CreateW", CharSet = CharSet.Unicode)]
            private static extern System.IntPtr CkStringBuilderU_CreateW();
            [DllImport(ChilkatConst.DllPath, EntryPoint = "CkStringBuilderU_DisposeW", CharSet = CharSet.Unicode)]
            private static extern void CkStringBuilderU_DisposeW(System.IntPtr objHandle);
            [DllImport(ChilkatConst.DllPath, EntryPoint = "CkStringBuilderU_getIntValueW", CharSet = CharSet.Unicode)]
            private static extern int CkStringBuilderU_getIntValueW(System.IntPtr objHandle);
            [DllImport(ChilkatConst.DllPath, EntryPoint = "CkStringBuilderU_putIntValueW", CharSet = CharSet.Unicode)]
            private static extern void CkStringBuilderU_putIntValueW(System.IntPtr objHandle, int newVal);
            [DllImport(ChilkatConst.DllPath, EntryPoint = "CkStringBuilderU_getIsBase64W", CharSet = CharSet.Unicode)]
            private static extern int CkStringBuilderU_getIsBase64W(System.IntPtr objHandle);
            [DllImport(ChilkatConst.DllPath, EntryPoint = "CkStringBuilderU_getLastMethodSuccessW", CharSet = CharSet.Unicode)]
            private static extern int CkStringBuilderU_getLastMethodSuccessW(System.IntPtr objHandle);
            [DllImport(ChilkatConst.DllPath, EntryPoint = "CkStringBuilderU_putLastMethodSuccessW", CharSet = CharSet.Unicode)]
            private static extern void CkStringBuilderU_putLastMethodSuccessW(System.IntPtr objHandle, int newVal);
            [DllImport(ChilkatConst.DllPath, EntryPoint = "CkStringBuilderU_getLengthW", CharSet = CharSet.Unicode)]
            private static extern int CkStringBuilderU_getLengthW(System.IntPtr objHandle);
            [DllImport(ChilkatConst.DllPath, EntryPoint = "CkStringBuilderU_AppendW", CharSet = CharSet.Unicode)]
            private static extern int CkStringBuilderU_AppendW(System.IntPtr objHandle, string value);
            [DllImport(ChilkatConst.DllPath, EntryPoint = "CkStringBuilderU_AppendBdW", CharSet = CharSet.Unicode)]
            private static extern int CkStringBuilderU_AppendBdW(System.IntPtr objHandle, System.IntPtr binData, string charset, int offset, int numBytes);
            [DllImport(ChilkatConst.DllPath, EntryPoint = "CkStringBuilderU_AppendEncodedW", CharSet = CharSet.Unicode)]
            private static extern int CkStringBuilderU_AppendEncodedW(System.IntPtr objHandle, System.IntPtr binaryData, string encoding);
            [DllImport(ChilkatConst.DllPath, EntryPoint = "CkStringBuilderU_AppendIntW", CharSet = CharSet.Unicode)]
            private static extern int CkStringBuilderU_AppendIntW(System.IntPtr objHandle, int value);
            [DllImport(ChilkatConst.DllPath, EntryPoint = "CkStringBuilderU_AppendInt64W", CharSet = CharSet.Unicode)]
            private static extern int CkStringBuilderU_AppendInt64W(System.IntPtr objHandle, long value);
            [DllImport(ChilkatConst.DllPath, EntryPoint = "CkStringBuilderU_AppendLineW", CharSet = CharSet.Unicode)]
            private static extern int CkStringBuilderU_AppendLineW(System.IntPtr objHandle, string value, int crlf);
            [DllImport(ChilkatConst.DllPath, EntryPoint = "CkStringBuilderU_AppendSbW", CharSet = CharSet.Unicode)]
            private static extern int CkStringBuilderU_AppendSbW(System.IntPtr objHandle, System.IntPtr sb);
            [DllImport(ChilkatConst.DllPath, EntryPoint = "CkStringBuilderU_ClearW", CharSet = CharSet.Unicode)]
            private static extern void CkStringBuilderU_ClearW(System.IntPtr objHandle);
            [DllImport(ChilkatConst.DllPath, EntryPoint = "CkStringBuilderU_ContainsW", CharSet = CharSet.Unicode)]
            private static extern int CkStringBuilderU_ContainsW(System.IntPtr objHandle, string str, int caseSensitive);
            [DllImport(ChilkatConst.DllPath, EntryPoint = "CkStringBuilderU_ContainsWordW", CharSet = CharSet.Unicode)]
            private static extern int CkStringBuilderU_ContainsWordW(System.IntPtr objHandle, string word, int caseSensitive);
            [DllImport(ChilkatConst.DllPath, EntryPoint = "CkStringBuilderU_ContentsEqualW", CharSet = CharSet.Unicode)]
            private static extern int CkStringBuilderU_ContentsEqualW(System.IntPtr objHandle, string str, int caseSensitive);
            [DllImport(ChilkatConst.DllPath, EntryPoint = "CkStringBuilderU_ContentsEqualSbW", CharSet = CharSet.Unicode)]
            private static extern int CkStringBuilderU_ContentsEqualSbW(System.IntPtr objHandle, System.IntPtr sb, int caseSensitive);
            [DllImport(ChilkatConst.DllPath, EntryPoint = "CkStringBuilderU_DecodeW", CharSet = CharSet.Unicode)]
            private static extern int CkStringBuilderU_DecodeW(System.IntPtr objHandle, string encoding, string charset);
            [DllImport(ChilkatConst.DllPath, EntryPoint = "CkStringBuilderU_EncodeW", CharSet = CharSet.Unicode)]
            private static extern int CkStringBuilderU_EncodeW(System.IntPtr objHandle, string encoding, string charset);
            [DllImport(ChilkatConst.DllPath, EntryPoint = "CkStringBuilderU_EndsWithW", CharSet = CharSet.Unicode)]
            private static extern int CkStringBuilderU_EndsWithW(System.IntPtr objHandle, string substr, int caseSensitive);
            [DllImport(ChilkatConst.DllPath, EntryPoint = "CkStringBuilderU_EntityDecodeW", CharSet = CharSet.Unicode)]
            private static extern int CkStringBuilderU_EntityDecodeW(System.IntPtr objHandle);
            [DllImport(ChilkatConst.DllPath, EntryPoint = "CkStringBuilderU_getAfterBetweenW", CharSet = CharSet.Unicode)]
            private static extern System.IntPtr CkStringBuilderU_getAfterBetweenW(System.IntPtr objHandle, string searchAfter, string beginMark, string endMark);
            [DllImport(ChilkatConst.DllPath, EntryPoint = "CkStringBuilderU_getAfterFinalW", CharSet = CharSet.Unicode)]
            private static extern System.IntPtr CkStringBuilderU_getAfterFinalW(System.IntPtr objHandle, string marker, int removeFlag);
            [DllImport(ChilkatConst.DllPath, EntryPoint = "CkStringBuilderU_getAsStringW", CharSet = CharSet.Unicode)]
            private static extern System.IntPtr CkStringBuilderU_getAsStringW(System.IntPtr objHandle);
            [DllImport(ChilkatConst.DllPath, EntryPoint = "CkStringBuilderU_getBeforeW", CharSet = CharSet.Unicode)]
            private static extern System.IntPtr CkStringBuilderU_getBeforeW(System.IntPtr objHandle, string marker, int removeFlag);
            [DllImport(ChilkatConst.DllPath, EntryPoint = "CkStringBuilderU_getBetweenW", CharSet = CharSet.Unicode)]
            private static extern System.IntPtr CkStringBuilderU_getBetweenW(System.IntPtr objHandle, string beginMark, string endMark);
            [DllImport(ChilkatConst.DllPath, EntryPoint = "CkStringBuilderU_GetDecodedW", CharSet = CharSet.Unicode)]
            private static extern int CkStringBuilderU_GetDecodedW(System.IntPtr objHandle, string encoding, System.IntPtr byteData);
            [DllImport(ChilkatConst.DllPath, EntryPoint = "CkStringBuilderU_getEncodedW", CharSet = CharSet.Unicode)]
            private static extern System.IntPtr CkStringBuilderU_getEncodedW(System.IntPtr objHandle, string encoding, string charset);
            [DllImport(ChilkatConst.DllPath, EntryPoint = "CkStringBuilderU_getNthW", CharSet = CharSet.Unicode)]
            private static extern System.IntPtr CkStringBuilderU_getNthW(System.IntPtr objHandle, int index, string delimiterChar, int exceptDoubleQuoted, int exceptEscaped);
            [DllImport(ChilkatConst.DllPath, EntryPoint = "CkStringBuilderU_lastNLinesW", CharSet = CharSet.Unicode)]
            private static extern System.IntPtr CkStringBuilderU_lastNLinesW(System.IntPtr objHandle, int numLines, int bCrlf);
            [DllImport(ChilkatConst.DllPath, EntryPoint = "CkStringBuilderU_LoadFileW", CharSet = CharSet.Unicode)]
            private static extern int CkStringBuilderU_LoadFileW(System.IntPtr objHandle, string path, string charset);
            [DllImport(ChilkatConst.DllPath, EntryPoint = "CkStringBuilderU_ObfuscateW", CharSet = CharSet.Unicode)]
            private static extern void CkStringBuilderU_ObfuscateW(System.IntPtr objHandle);
            [DllImport(ChilkatConst.DllPath, EntryPoint = "CkStringBuilderU_PrependW", CharSet = CharSet.Unicode)]
            private static extern int CkStringBuilderU_PrependW(System.IntPtr objHandle, string value);
            [DllImport(ChilkatConst.DllPath, EntryPoint = "CkStringBuilderU_PunyDecodeW", CharSet = CharSet.Unicode)]
            private static extern int CkStringBuilderU_PunyDecodeW(System.IntPtr objHandle);
            [DllImport(ChilkatConst.DllPath, EntryPoint = "CkStringBuilderU_PunyEncodeW", CharSet = CharSet.Unicode)]
            private static extern int CkStringBuilderU_PunyEncodeW(System.IntPtr objHandle);
            [DllImport(ChilkatConst.DllPath, EntryPoint = "CkStringBuilderU_RemoveAfterFinalW", CharSet = CharSet.Unicode)]
            private static extern int CkStringBuilderU_RemoveAfterFinalW(System.IntPtr objHandle, string marker);
            [DllImport(ChilkatConst.DllPath, EntryPoint = "CkStringBuilderU_RemoveBeforeW", CharSet = CharSet.Unicode)]
            private static extern int CkStringBuilderU_RemoveBeforeW(System.IntPtr objHandle, string marker);
            [DllImport(ChilkatConst.DllPath, EntryPoint = "CkStringBuilderU_ReplaceW", CharSet = CharSet.Unicode)]
            private static extern int CkStringBuilderU_ReplaceW(System.IntPtr objHandle, string value, string replacement);
            [DllImport(ChilkatConst.DllPath, EntryPoint = "CkStringBuilderU_ReplaceAfterFinalW", CharSet = CharSet.Unicode)]
            private static extern int CkStringBuilderU_ReplaceAfterFinalW(System.IntPtr objHandle, string marker, string replacement);
            [DllImport(ChilkatConst.DllPath, EntryPoint = "CkStringBuilderU_ReplaceAllBetweenW", CharSet = CharSet.Unicode)]
            private static extern int CkStringBuilderU_ReplaceAllBetweenW(System.IntPtr objHandle, string beginMark, string endMark, string replacement, int replaceMarks);
            [DllImport(ChilkatConst.DllPath, EntryPoint = "CkStringBuilderU_ReplaceBetweenW", CharSet = CharSet.Unicode)]
            private static extern int CkStringBuilderU_ReplaceBetweenW(System.IntPtr objHandle, string beginMark, string endMark, string value, string replacement);
            [DllImport(ChilkatConst.DllPath, EntryPoint = "CkStringBuilderU_ReplaceFirstW", CharSet = CharSet.Unicode)]
            private static extern int CkStringBuilderU_ReplaceFirstW(System.IntPtr objHandle, string value, string replacement);
            [DllImport(ChilkatConst.DllPath, EntryPoint = "CkStringBuilderU_ReplaceIW", CharSet = CharSet.Unicode)]
            private static extern int CkStringBuilderU_ReplaceIW(System.IntPtr objHandle, string value, int replacement);
            [DllImport(ChilkatConst.DllPath, EntryPoint = "CkStringBuilderU_ReplaceNoCaseW", CharSet = CharSet.Unicode)]
            private static extern int CkStringBuilderU_ReplaceNoCaseW(System.IntPtr objHandle, string value, string replacement);
            [DllImport(ChilkatConst.DllPath, EntryPoint = "CkStringBuilderU_ReplaceWordW", CharSet = CharSet.Unicode)]
            private static extern int CkStringBuilderU_ReplaceWordW(System.IntPtr objHandle, string value, string replacement);
            [DllImport(ChilkatConst.DllPath, EntryPoint = "CkStringBuilderU_SecureClearW", CharSet = CharSet.Unicode)]
            private static extern void CkStringBuilderU_SecureClearW(System.IntPtr objHandle);
            [DllImport(ChilkatConst.DllPath, EntryPoint = "CkStringBuilderU_SetNthW", CharSet = CharSet.Unicode)]
            private static extern int CkStringBuilderU_SetNthW(System.IntPtr objHandle, int index, string value, string delimiterChar, int exceptDoubleQuoted, int exceptEscaped);
            [DllImport(ChilkatConst.DllPath, EntryPoint = "CkStringBuilderU_SetStringW", CharSet = CharSet.Unicode)]
            private static extern int CkStringBuilderU_SetStringW(System.IntPtr objHandle, string value);
            [DllImport(ChilkatConst.DllPath, EntryPoint = "CkStringBuilderU_StartsWithW", CharSet = CharSet.Unicode)]
            private static extern int CkStringBuilderU_StartsWithW(System.IntPtr objHandle, string substr, int caseSensitive);
            [DllImport(ChilkatConst.DllPath, EntryPoint = "CkStringBuilderU_ToCRLFW", CharSet = CharSet.Unicode)]
            private static extern int CkStringBuilderU_ToCRLFW(System.IntPtr objHandle);
            [DllImport(ChilkatConst.DllPath, EntryPoint = "CkStringBuilderU_ToLFW", CharSet = CharSet.Unicode)]
            private static extern int CkStringBuilderU_ToLFW(System.IntPtr objHandle);
            [DllImport(ChilkatConst.DllPath, EntryPoint = "CkStringBuilderU_ToLowercaseW", CharSet = CharSet.Unicode)]
            private static extern int CkStringBuilderU_ToLowercaseW(System.IntPtr objHandle);
            [DllImport(ChilkatConst.DllPath, EntryPoint = "CkStringBuilderU_ToUppercaseW", CharSet = CharSet.Unicode)]
            private static extern int CkStringBuilderU_ToUppercaseW(System.IntPtr objHandle);
            [DllImport(ChilkatConst.DllPath, EntryPoint = "CkStringBuilderU_TrimW", CharSet = CharSet.Unicode)]
            private static extern int CkStringBuilderU_TrimW(System.IntPtr objHandle);
            [DllImport(ChilkatConst.DllPath, EntryPoint = "CkStringBuilderU_TrimInsideSpacesW", CharSet = CharSet.Unicode)]
            private static extern int CkStringBuilderU_TrimInsideSpacesW(System.IntPtr objHandle);
            [DllImport(ChilkatConst.DllPath, EntryPoint = "CkStringBuilderU_UnobfuscateW", CharSet = CharSet.Unicode)]
            private static extern void CkStringBuilderU_UnobfuscateW(System.IntPtr objHandle);
            [DllImport(ChilkatConst.DllPath, EntryPoint = "CkStringBuilderU_WriteFileW", CharSet = CharSet.Unicode)]
            private static extern int CkStringBuilderU_WriteFileW(System.IntPtr objHandle, string path, string charset, int emitBom);
            [DllImport(ChilkatConst.DllPath, EntryPoint = "CkStringBuilderU_WriteFileIfModifiedW", CharSet = CharSet.Unicode)]
            private static extern int CkStringBuilderU_WriteFileIfModifiedW(System.IntPtr objHandle, string path, string charset, int emitBom);

        /// <summary>
        /// The native handle for this instance. It is set by a constructor, forwarded as the first
        /// argument of every native call, and reset to IntPtr.Zero by disposeUnmanaged.
        /// </summary>
        private IntPtr m_pObj;

        /// <summary>
        /// True while this wrapper still has to call CkStringBuilderU_DisposeW on m_pObj. Both
        /// constructors set it, and disposeUnmanaged clears it so the native release runs at most
        /// once.
        /// </summary>
        private bool m_needDisposal;

        /// <summary>
        /// Creates a fresh native object and takes ownership of it, so disposal of this wrapper
        /// will release it.
        /// </summary>
        public StringBuilder()
        {
            m_pObj = CkStringBuilderU_CreateW();
            m_needDisposal = true;
        }

        /// <summary>
        /// Adopts an existing handle p and takes ownership, because m_needDisposal is set to true.
        /// Disposing this wrapper therefore disposes p natively. The same handle should not also be
        /// released elsewhere or adopted by a second wrapper, or it would be disposed twice.
        /// </summary>
        public StringBuilder(IntPtr p)
        {
            this.m_pObj = p;
            m_needDisposal = true;
        }

        /// <summary>
        /// Releases the native object once. The flag is cleared and m_pObj is zeroed before the
        /// native call, so any later call finds m_needDisposal false and does nothing. This applies
        /// whether the later call comes from the finalizer or from another path.
        /// </summary>
        protected override void disposeUnmanaged()
        {
            if (m_needDisposal) {
                
                m_needDisposal = false;
                // The handle is detached before the native dispose. After this point, wrappers
                // pass IntPtr.Zero rather than a handle that has already been released.
                IntPtr tmp = m_pObj;
                m_pObj = IntPtr.Zero;
                CkStringBuilderU_DisposeW(tmp);        
            }
        }

        /// <summary>
        /// Finalizer path: it frees the native object only if no earlier call to disposeUnmanaged
        /// has done so.
        /// </summary>
        ~StringBuilder()
        {
            this.disposeUnmanaged();
        }

        /// <summary>
        /// Exposes the raw handle so other wrappers can pass this object into native calls, as
        /// AppendSb and ContentsEqualSb do. The handle stays owned by this instance and reads
        /// IntPtr.Zero after disposal.
        /// </summary>
        public IntPtr getImpl()
        {
            return m_pObj;
        }

        /// <summary>
        /// Reads and writes a native int property directly, with no conversion either way.
        /// </summary>
        public int IntValue {
            get { return CkStringBuilderU_getIntValueW(m_pObj); }
            set { CkStringBuilderU_putIntValueW(m_pObj, value); }
        }

        /// <summary>
        /// The native getter returns an int. Only 0 maps to false; any other value, such as 1 or
        /// -1, maps to true.
        /// </summary>
        public bool IsBase64 {
            get { return CkStringBuilderU_getIsBase64W(m_pObj) == 0 ? false : true; }
        }

        /// <summary>
        /// The setter sends true as 1 and false as 0. The getter uses the same non-zero test as
        /// IsBase64.
        /// </summary>
        public bool LastMethodSuccess {
            get { return CkStringBuilderU_getLastMethodSuccessW(m_pObj) == 0 ? false : true; }
            set { CkStringBuilderU_putLastMethodSuccessW(m_pObj, value == true ? 1 : 0); }
        }

        /// <summary>
        /// Returns the native length unchanged.
        /// </summary>
        public int Length {
            get { return CkStringBuilderU_getLengthW(m_pObj); }
        }

        /// <summary>
        /// Returns true exactly when the native call returns non-zero. Every bool-returning method
        /// in this class uses this same retval != 0 test.
        /// </summary>
        public bool Append(string value)
        {
            int retval = CkStringBuilderU_AppendW(m_pObj, value);
            return (retval != 0);
        }

        /// <summary>
        /// A null binData becomes IntPtr.Zero instead of throwing, which leaves the outcome to the
        /// native call.
        /// </summary>
        public bool AppendBd(BinData binData, string charset, int offset, int numBytes)
        {
            int retval = CkStringBuilderU_AppendBdW(m_pObj, (binData == null ? System.IntPtr.Zero : binData.getImpl()), charset, offset, numBytes);
            return (retval != 0);
        }

        /// <summary>
        /// Bridges a managed array to native code in ordered steps. First it creates a native
        /// byte-data object and fills it from binaryData via ckFromBytes. Then it runs the append,
        /// and only afterwards frees the unmanaged buffer and the byte-data object. Freeing earlier
        /// would release memory before the native call has used it.
        /// </summary>
        public bool AppendEncoded(byte[] binaryData, string encoding)
        {
            IntPtr byteData = newCkByteData();
            IntPtr dataBuf = ckFromBytes(binaryData,byteData);
            int retval = CkStringBuilderU_AppendEncodedW(m_pObj, byteData, encoding);
            // ckFromBytes may return IntPtr.Zero, in which case there is no buffer to free. A
            // non-zero buffer is released with Marshal.FreeHGlobal.
            if (dataBuf != System.IntPtr.Zero) {
                Marshal.FreeHGlobal(dataBuf);
            }
            // The byte-data object is disposed whether or not the append succeeded. retval has
            // already been captured, so the result is unaffected.
            disposeCkByteData(byteData);
            return (retval != 0);
        }

        public bool AppendInt(int value)
        {
            int retval = CkStringBuilderU_AppendIntW(m_pObj, value);
            return (retval != 0);
        }

        /// <summary>
        /// Uses a separate 64-bit entry point, so values beyond int range, such as 5000000000,
        /// reach native code intact.
        /// </summary>
        public bool AppendInt64(long value)
        {
            int retval = CkStringBuilderU_AppendInt64W(m_pObj, value);
            return (retval != 0);
        }

        /// <summary>
        /// crlf is sent as 1 for true and 0 for false. This wrapper adds no line ending itself.
        /// </summary>
        public bool AppendLine(string value, bool crlf)
        {
            int retval = CkStringBuilderU_AppendLineW(m_pObj, value, (crlf == true) ? 1 : 0);
            return (retval != 0);
        }

        /// <summary>
        /// Passes the other builder's handle, with null mapped to IntPtr.Zero. If that builder has
        /// already been disposed, its handle is already IntPtr.Zero and that is what gets sent.
        /// </summary>
        public bool AppendSb(StringBuilder sb)
        {
            int retval = CkStringBuilderU_AppendSbW(m_pObj, (sb == null ? System.IntPtr.Zero : sb.getImpl()));
            return (retval != 0);
        }

        public void Clear()
        {
            CkStringBuilderU_ClearW(m_pObj);
        }

        /// <summary>
        /// caseSensitive true is sent as 1 and false as 0. The same mapping is used for every
        /// caseSensitive parameter in this class.
        /// </summary>
        public bool Contains(string str, bool caseSensitive)
        {
            int retval = CkStringBuilderU_ContainsW(m_pObj, str, (caseSensitive == true) ? 1 : 0);
            return (retval != 0);
        }

        public bool ContainsWord(string word, bool caseSensitive)
        {
            int retval = CkStringBuilderU_ContainsWordW(m_pObj, word, (caseSensitive == true) ? 1 : 0);
            return (retval != 0);
        }

        public bool ContentsEqual(string str, bool caseSensitive)
        {
            int retval = CkStringBuilderU_ContentsEqualW(m_pObj, str, (caseSensitive == true) ? 1 : 0);
            return (retval != 0);
        }

        /// <summary>
        /// Compares against another builder's native handle, with null mapped to IntPtr.Zero as in
        /// AppendSb.
        /// </summary>
        public bool ContentsEqualSb(StringBuilder sb, bool caseSensitive)
        {
            int retval = CkStringBuilderU_ContentsEqualSbW(m_pObj, (sb == null ? System.IntPtr.Zero : sb.getImpl()), (caseSensitive == true) ? 1 : 0);
            return (retval != 0);
        }

        /// <summary>
        /// encoding and charset pass through as strings, with no validation at this level.
        /// </summary>
        public bool Decode(string encoding, string charset)
        {
            int retval = CkStringBuilderU_DecodeW(m_pObj, encoding, charset);
            return (retval != 0);
        }

        /// <summary>
        /// Same argument handling as Decode; the non-zero result becomes the bool.
        /// </summary>
        public bool Encode(string encoding, string charset)
        {
            int retval = CkStringBuilderU_EncodeW(m_pObj, encoding, charset);
            return (retval != 0);
        }

        public bool EndsWith(string substr, bool caseSensitive)
        {
            int retval = CkStringBuilderU_EndsWithW(m_pObj, substr, (caseSensitive == true) ? 1 : 0);
            return (retval != 0);
        }

        public bool EntityDecode()
        {
            int retval = CkStringBuilderU_EntityDecodeW(m_pObj);
            return (retval != 0);
        }

        /// <summary>
        /// Returns whatever string ckFromUni builds from the native pointer. No null or empty check
        /// is made here, and the other string-returning methods follow the same pattern.
        /// </summary>
        public string GetAfterBetween(string searchAfter, string beginMark, string endMark)
        {
            IntPtr ptr = CkStringBuilderU_getAfterBetweenW(m_pObj, searchAfter, beginMark, endMark);
            return ckFromUni(ptr);
        }

        /// <summary>
        /// removeFlag is sent as 1 for true and 0 for false. The returned text is produced the same
        /// way as in GetAfterBetween.
        /// </summary>
        public string GetAfterFinal(string marker, bool removeFlag)
        {
            IntPtr ptr = CkStringBuilderU_getAfterFinalW(m_pObj, marker, (removeFlag == true) ? 1 : 0);
            return ckFromUni(ptr);
        }

        /// <summary>
        /// Reads the whole content through the same pointer-to-string path as the other getters.
        /// </summary>
        public string GetAsString()
        {
            IntPtr ptr = CkStringBuilderU_getAsStringW(m_pObj);
            return ckFromUni(ptr);
        }

        /// <summary>
        /// Same flag mapping as GetAfterFinal: removeFlag true becomes 1.
        /// </summary>
        public string GetBefore(string marker, bool removeFlag)
        {
            IntPtr ptr = CkStringBuilderU_getBeforeW(m_pObj, marker, (removeFlag == true) ? 1 : 0);
            return ckFromUni(ptr);
        }

        public string GetBetween(string beginMark, string endMark)
        {
            IntPtr ptr = CkStringBuilderU_getBetweenW(m_pObj, beginMark, endMark);
            return ckFromUni(ptr);
        }

        /// <summary>
        /// Unlike AppendEncoded, this creates only a byte-data object, which the native call fills.
        /// The native int result is discarded, so the returned array always comes from ckToBytes,
        /// whatever the call reported. The byte-data object is disposed after the array has been
        /// taken from it.
        /// </summary>
        public byte[] GetDecoded(string encoding)
        {
            IntPtr byteData = newCkByteData();
            CkStringBuilderU_GetDecodedW(m_pObj, encoding, byteData);
            byte[] retval = ckToBytes(byteData);
            disposeCkByteData(byteData);
            return retval;
        }

        /// <summary>
        /// encoding and charset pass through unchanged, and the result is converted with ckFromUni.
        /// </summary>
        public string GetEncoded(string encoding, string charset)
        {
            IntPtr ptr = CkStringBuilderU_getEncodedW(m_pObj, encoding, charset);
            return ckFromUni(ptr);
        }

        /// <summary>
        /// Both flags are sent as 1 or 0. index and delimiterChar pass through unchanged, and no
        /// range check is made here.
        /// </summary>
        public string GetNth(int index, string delimiterChar, bool exceptDoubleQuoted, bool exceptEscaped)
        {
            IntPtr ptr = CkStringBuilderU_getNthW(m_pObj, index, delimiterChar, (exceptDoubleQuoted == true) ? 1 : 0, (exceptEscaped == true) ? 1 : 0);
            return ckFromUni(ptr);
        }

        /// <summary>
        /// numLines passes through unchanged; bCrlf true is sent as 1.
        /// </summary>
        public string LastNLines(int numLines, bool bCrlf)
        {
            IntPtr ptr = CkStringBuilderU_lastNLinesW(m_pObj, numLines, (bCrlf == true) ? 1 : 0);
            return ckFromUni(ptr);
        }

        /// <summary>
        /// path and charset are passed as UTF-16 strings, and success is the usual non-zero test.
        /// </summary>
        public bool LoadFile(string path, string charset)
        {
            int retval = CkStringBuilderU_LoadFileW(m_pObj, path, charset);
            return (retval != 0);
        }

        public void Obfuscate()
        {
            CkStringBuilderU_ObfuscateW(m_pObj);
        }

        /// <summary>
        /// Same conversion as Append, applied to the prepend entry point.
        /// </summary>
        public bool Prepend(string value)
        {
            int retval = CkStringBuilderU_PrependW(m_pObj, value);
            return (retval != 0);
        }

        public bool PunyDecode()
        {
            int retval = CkStringBuilderU_PunyDecodeW(m_pObj);
            return (retval != 0);
        }

        public bool PunyEncode()
        {
            int retval = CkStringBuilderU_PunyEncodeW(m_pObj);
            return (retval != 0);
        }

        /// <summary>
        /// marker passes through unchanged; the bool is the non-zero test of the native result.
        /// </summary>
        public bool RemoveAfterFinal(string marker)
        {
            int retval = CkStringBuilderU_RemoveAfterFinalW(m_pObj, marker);
            return (retval != 0);
        }

        public bool RemoveBefore(string marker)
        {
            int retval = CkStringBuilderU_RemoveBeforeW(m_pObj, marker);
            return (retval != 0);
        }

        /// <summary>
        /// Returns the native int unchanged rather than converting it to a bool. ReplaceBetween,
        /// ReplaceI, ReplaceNoCase and ReplaceWord do the same, so callers of these get the raw
        /// native value.
        /// </summary>
        public int Replace(string value, string replacement)
        {
            int retval = CkStringBuilderU_ReplaceW(m_pObj, value, replacement);
            return retval;
        }

        public bool ReplaceAfterFinal(string marker, string replacement)
        {
            int retval = CkStringBuilderU_ReplaceAfterFinalW(m_pObj, marker, replacement);
            return (retval != 0);
        }

        /// <summary>
        /// replaceMarks true is sent as 1 and false as 0; the three strings pass through unchanged.
        /// </summary>
        public bool ReplaceAllBetween(string beginMark, string endMark, string replacement, bool replaceMarks)
        {
            int retval = CkStringBuilderU_ReplaceAllBetweenW(m_pObj, beginMark, endMark, replacement, (replaceMarks == true) ? 1 : 0);
            return (retval != 0);
        }

        /// <summary>
        /// All four strings pass through unchanged, and the native int is returned as is, as in
        /// Replace.
        /// </summary>
        public int ReplaceBetween(string beginMark, string endMark, string value, string replacement)
        {
            int retval = CkStringBuilderU_ReplaceBetweenW(m_pObj, beginMark, endMark, value, replacement);
            return retval;
        }

        /// <summary>
        /// Unlike Replace, this one converts its native result to a bool with the non-zero test.
        /// </summary>
        public bool ReplaceFirst(string value, string replacement)
        {
            int retval = CkStringBuilderU_ReplaceFirstW(m_pObj, value, replacement);
            return (retval != 0);
        }

        /// <summary>
        /// The replacement is an int passed as is, and the native int result is returned without
        /// conversion.
        /// </summary>
        public int ReplaceI(string value, int replacement)
        {
            int retval = CkStringBuilderU_ReplaceIW(m_pObj, value, replacement);
            return retval;
        }

        /// <summary>
        /// Same raw-int return as Replace, through a separate entry point.
        /// </summary>
        public int ReplaceNoCase(string value, string replacement)
        {
            int retval = CkStringBuilderU_ReplaceNoCaseW(m_pObj, value, replacement);
            return retval;
        }

        /// <summary>
        /// Same raw-int return as Replace, through a separate entry point.
        /// </summary>
        public int ReplaceWord(string value, string replacement)
        {
            int retval = CkStringBuilderU_ReplaceWordW(m_pObj, value, replacement);
            return retval;
        }

        /// <summary>
        /// A void call with no result to check, like Clear.
        /// </summary>
        public void SecureClear()
        {
            CkStringBuilderU_SecureClearW(m_pObj);
        }

        /// <summary>
        /// Same flag mapping as GetNth: exceptDoubleQuoted and exceptEscaped are each sent as 1 or
        /// 0. index and value pass through unchanged.
        /// </summary>
        public bool SetNth(int index, string value, string delimiterChar, bool exceptDoubleQuoted, bool exceptEscaped)
        {
            int retval = CkStringBuilderU_SetNthW(m_pObj, index, value, delimiterChar, (exceptDoubleQuoted == true) ? 1 : 0, (exceptEscaped == true) ? 1 : 0);
            return (retval != 0);
        }

        /// <summary>
        /// value passes through unchanged, and success is the non-zero test.
        /// </summary>
        public bool SetString(string value)
        {
            int retval = CkStringBuilderU_SetStringW(m_pObj, value);
            return (retval != 0);
        }

        public bool StartsWith(string substr, bool caseSensitive)
        {
            int retval = CkStringBuilderU_StartsWithW(m_pObj, substr, (caseSensitive == true) ? 1 : 0);
            return (retval != 0);
        }

        /// <summary>
        /// Takes no arguments besides the handle; the bool is the non-zero test of the native
        /// result.
        /// </summary>
        public bool ToCRLF()
        {
            int retval = CkStringBuilderU_ToCRLFW(m_pObj);
            return (retval != 0);
        }

        public bool ToLF()
        {
            int retval = CkStringBuilderU_ToLFW(m_pObj);
            return (retval != 0);
        }

        public bool ToLowercase()
        {
            int retval = CkStringBuilderU_ToLowercaseW(m_pObj);
            return (retval != 0);
        }

        public bool ToUppercase()
        {
            int retval = CkStringBuilderU_ToUppercaseW(m_pObj);
            return (retval != 0);
        }

        public bool Trim()
        {
            int retval = CkStringBuilderU_TrimW(m_pObj);
            return (retval != 0);
        }

        public bool TrimInsideSpaces()
        {
            int retval = CkStringBuilderU_TrimInsideSpacesW(m_pObj);
            return (retval != 0);
        }

        public void Unobfuscate()
        {
            CkStringBuilderU_UnobfuscateW(m_pObj);
        }

        /// <summary>
        /// emitBom true is sent as 1 and false as 0; path and charset pass through unchanged.
        /// </summary>
        public bool WriteFile(string path, string charset, bool emitBom)
        {
            int retval = CkStringBuilderU_WriteFileW(m_pObj, path, charset, (emitBom == true) ? 1 : 0);
            return (retval != 0);
        }

        /// <summary>
        /// Same argument mapping as WriteFile, through a separate entry point.
        /// </summary>
        public bool WriteFileIfModified(string path, string charset, bool emitBom)
        {
            int retval = CkStringBuilderU_WriteFileIfModifiedW(m_pObj, path, charset, (emitBom == true) ? 1 : 0);
            return (retval != 0);
        }
    }

}
