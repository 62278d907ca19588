using System;
using System.Runtime.InteropServices;

namespace Chilkat {
    /// <summary>
    /// Managed wrapper around one native string-builder handle. Every member forwards to the native
    /// library through m_pObj. m_needDisposal makes sure that handle is released at most once,
    /// whether disposal is explicit or comes from the finalizer.
    /// </summary>
    public class StringBuilder : CkObject {
        private bool m_needDisposal;
        private IntPtr m_pObj;

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkStringBuilderU_CreateW();
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkStringBuilderU_DisposeW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkStringBuilderU_getIntValueW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkStringBuilderU_putIntValueW(IntPtr pObj, int newVal);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkStringBuilderU_getIsBase64W(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkStringBuilderU_getLastMethodSuccessW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkStringBuilderU_putLastMethodSuccessW(IntPtr pObj, int newVal);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkStringBuilderU_getLengthW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkStringBuilderU_AppendW(IntPtr pObj, String value);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkStringBuilderU_AppendBdW(IntPtr pObj, IntPtr binData, String charset, int offset, int numBytes);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkStringBuilderU_AppendEncodedW(IntPtr pObj, IntPtr binaryData, String encoding);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkStringBuilderU_AppendIntW(IntPtr pObj, int value);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkStringBuilderU_AppendInt64W(IntPtr pObj, long value);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkStringBuilderU_AppendLineW(IntPtr pObj, String value, int crlf);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkStringBuilderU_AppendSbW(IntPtr pObj, IntPtr sb);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkStringBuilderU_ClearW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkStringBuilderU_ContainsW(IntPtr pObj, String str, int caseSensitive);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkStringBuilderU_ContainsWordW(IntPtr pObj, String word, int caseSensitive);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkStringBuilderU_ContentsEqualW(IntPtr pObj, String str, int caseSensitive);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkStringBuilderU_ContentsEqualSbW(IntPtr pObj, IntPtr sb, int caseSensitive);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkStringBuilderU_DecodeW(IntPtr pObj, String encoding, String charset);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkStringBuilderU_EncodeW(IntPtr pObj, String encoding, String charset);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkStringBuilderU_EndsWithW(IntPtr pObj, String substr, int caseSensitive);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkStringBuilderU_EntityDecodeW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkStringBuilderU_getAfterBetweenW(IntPtr pObj, String searchAfter, String beginMark, String endMark);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkStringBuilderU_getAfterFinalW(IntPtr pObj, String marker, int removeFlag);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkStringBuilderU_getAsStringW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkStringBuilderU_getBeforeW(IntPtr pObj, String marker, int removeFlag);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkStringBuilderU_getBetweenW(IntPtr pObj, String beginMark, String endMark);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkStringBuilderU_GetDecodedW(IntPtr pObj, String encoding, IntPtr pRetVal);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkStringBuilderU_getEncodedW(IntPtr pObj, String encoding, String charset);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkStringBuilderU_getNthW(IntPtr pObj, int index, String delimiterChar, int exceptDoubleQuoted, int exceptEscaped);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkStringBuilderU_lastNLinesW(IntPtr pObj, int numLines, int bCrlf);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkStringBuilderU_LoadFileW(IntPtr pObj, String path, String charset);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkStringBuilderU_ObfuscateW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkStringBuilderU_PrependW(IntPtr pObj, String value);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkStringBuilderU_PunyDecodeW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkStringBuilderU_PunyEncodeW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkStringBuilderU_RemoveAfterFinalW(IntPtr pObj, String marker);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkStringBuilderU_RemoveBeforeW(IntPtr pObj, String marker);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkStringBuilderU_ReplaceW(IntPtr pObj, String value, String replacement);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkStringBuilderU_ReplaceAfterFinalW(IntPtr pObj, String marker, String replacement);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkStringBuilderU_ReplaceAllBetweenW(IntPtr pObj, String beginMark, String endMark, String replacement, int replaceMarks);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkStringBuilderU_ReplaceBetweenW(IntPtr pObj, String beginMark, String endMark, String value, String replacement);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkStringBuilderU_ReplaceFirstW(IntPtr pObj, String value, String replacement);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkStringBuilderU_ReplaceIW(IntPtr pObj, String value, int replacement);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkStringBuilderU_ReplaceNoCaseW(IntPtr pObj, String value, String replacement);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkStringBuilderU_ReplaceWordW(IntPtr pObj, String value, String replacement);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkStringBuilderU_SecureClearW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkStringBuilderU_SetNthW(IntPtr pObj, int index, String value, String delimiterChar, int exceptDoubleQuoted, int exceptEscaped);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkStringBuilderU_SetStringW(IntPtr pObj, String value);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkStringBuilderU_StartsWithW(IntPtr pObj, String substr, int caseSensitive);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkStringBuilderU_ToCRLFW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkStringBuilderU_ToLFW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkStringBuilderU_ToLowercaseW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkStringBuilderU_ToUppercaseW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkStringBuilderU_TrimW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkStringBuilderU_TrimInsideSpacesW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkStringBuilderU_UnobfuscateW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkStringBuilderU_WriteFileW(IntPtr pObj, String path, String charset, int emitBom);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkStringBuilderU_WriteFileIfModifiedW(IntPtr pObj, String path, String charset, int emitBom);

        public StringBuilder()
        {
            m_pObj = CkStringBuilderU_CreateW();
            m_needDisposal = true;
        }

        /// <summary>
        /// Takes ownership of an existing native handle. m_needDisposal is set to true, so this
        /// wrapper releases p when it is disposed or finalized. Code that hands a handle in here
        /// must not release it elsewhere as well, or it would be freed twice.
        /// </summary>
        public StringBuilder(IntPtr p)
        {
            m_pObj = p;
            m_needDisposal = true;
        }

        /// <summary>
        /// The flag is cleared and m_pObj is zeroed before the native dispose call. A second call,
        /// such as the finalizer running after an explicit dispose, then sees the flag false and
        /// does nothing, so the handle is never released twice. After this runs, every member
        /// passes IntPtr.Zero to the native side instead of a dangling handle.
        /// </summary>
        protected override void disposeUnmanaged() {
            if (m_needDisposal) {
                m_needDisposal = false;
                // The handle is copied to a local first so the field can be zeroed before the
                // release happens, not after.
                IntPtr tmp = m_pObj;
                m_pObj = IntPtr.Zero;
                CkStringBuilderU_DisposeW(tmp);
            }
        }

        /// <summary>
        /// Safety net for wrappers that are never disposed explicitly. The flag check in
        /// disposeUnmanaged makes this a no-op once disposal has already happened.
        /// </summary>
        ~StringBuilder()
        {
            disposeUnmanaged();
        }

        /// <summary>
        /// Returns the raw handle without passing ownership. It stays valid only while this wrapper
        /// has not been disposed or finalized, and it reads as IntPtr.Zero once disposal has run.
        /// AppendSb and ContentsEqualSb use it to hand another builder to the native side.
        /// </summary>
        public IntPtr getImpl()
        {
            return m_pObj;
        }

        // [VB.NET] Public Property IntValue As Integer
        public int IntValue
        {
            get { return CkStringBuilderU_getIntValueW(m_pObj); }
            set { CkStringBuilderU_putIntValueW(m_pObj, value); }
        }

        // [VB.NET] Public ReadOnly Property IsBase64 As Boolean
        public bool IsBase64
        {
            get {
                int intVal = CkStringBuilderU_getIsBase64W(m_pObj);
                if (intVal == 0) { return false; }
                return true;
            }
        }

        // [VB.NET] Public Property LastMethodSuccess As Boolean
        public bool LastMethodSuccess
        {
            get {
                int intVal = CkStringBuilderU_getLastMethodSuccessW(m_pObj);
                if (intVal == 0) { return false; }
                return true;
            }
            set {
                CkStringBuilderU_putLastMethodSuccessW(m_pObj, (value) ? 1 : 0);
            }
        }

        // [VB.NET] Public ReadOnly Property Length As Integer
        public int Length
        {
            get { return CkStringBuilderU_getLengthW(m_pObj); }
        }


        // [VB.NET] Public Function Append(ByVal value As String) As Boolean
        public bool Append(String value)
        {
            int retVal = CkStringBuilderU_AppendW(m_pObj, value);
            if (retVal != 0) { return true; }
            return false;
        }

        // [VB.NET] Public Function AppendBd(ByVal binData As Chilkat.BinData, ByVal charset As String, ByVal offset As Integer, ByVal numBytes As Integer) As Boolean
        public bool AppendBd(Chilkat.BinData binData, String charset, int offset, int numBytes)
        {
            // A null BinData is passed as IntPtr.Zero instead of throwing. The native call decides
            // what a zero handle means, and its answer comes back as the boolean result.
            int retVal = CkStringBuilderU_AppendBdW(m_pObj, (binData == null) ? System.IntPtr.Zero : binData.getImpl(), charset, offset, numBytes);
            if (retVal != 0) { return true; }
            return false;
        }

        // [VB.NET] Public Function AppendEncoded(ByVal binaryData() As Byte, ByVal encoding As String) As Boolean
        public bool AppendEncoded(byte[] binaryData, String encoding)
        {

            // The byte array is marshalled into a temporary native byte container for the duration
            // of the call. Any unmanaged block returned by ckFromBytes is freed only after the
            // native call has returned, because the native side reads the bytes during the call.
            // Both the block and the container are released before the result is returned, so
            // nothing from this call outlives it.
            IntPtr inArg0 = newCkByteData();
            IntPtr x0 = ckFromBytes(binaryData, inArg0);
            int retVal = CkStringBuilderU_AppendEncodedW(m_pObj, inArg0, encoding);
            // ckFromBytes may return IntPtr.Zero when it allocated nothing, so the free is guarded
            // to skip that case.
            if (x0 != System.IntPtr.Zero) { System.Runtime.InteropServices.Marshal.FreeHGlobal(x0); }
            disposeCkByteData(inArg0);
            if (retVal != 0) { return true; }
            return false;
        }

        // [VB.NET] Public Function AppendInt(ByVal value As Integer) As Boolean
        public bool AppendInt(int value)
        {
            int retVal = CkStringBuilderU_AppendIntW(m_pObj, value);
            if (retVal != 0) { return true; }
            return false;
        }

        // [VB.NET] Public Function AppendInt64(ByVal value As Long) As Boolean
        public bool AppendInt64(long value)
        {
            int retVal = CkStringBuilderU_AppendInt64W(m_pObj, value);
            if (retVal != 0) { return true; }
            return false;
        }

        // [VB.NET] Public Function AppendLine(ByVal value As String, ByVal crlf As Boolean) As Boolean
        public bool AppendLine(String value, bool crlf)
        {
            int retVal = CkStringBuilderU_AppendLineW(m_pObj, value, (crlf == true) ? 1 : 0);
            if (retVal != 0) { return true; }
            return false;
        }

        // [VB.NET] Public Function AppendSb(ByVal sb As Chilkat.StringBuilder) As Boolean
        public bool AppendSb(Chilkat.StringBuilder sb)
        {
            // A null builder is passed to the native side as IntPtr.Zero instead of raising an
            // exception here.
            int retVal = CkStringBuilderU_AppendSbW(m_pObj, (sb == null) ? System.IntPtr.Zero : sb.getImpl());
            if (retVal != 0) { return true; }
            return false;
        }

        // [VB.NET] Public Sub Clear()
        public void Clear()
        {
            CkStringBuilderU_ClearW(m_pObj);
        }

        // [VB.NET] Public Function Contains(ByVal str As String, ByVal caseSensitive As Boolean) As Boolean
        public bool Contains(String str, bool caseSensitive)
        {
            int retVal = CkStringBuilderU_ContainsW(m_pObj, str, (caseSensitive == true) ? 1 : 0);
            if (retVal != 0) { return true; }
            return false;
        }

        // [VB.NET] Public Function ContainsWord(ByVal word As String, ByVal caseSensitive As Boolean) As Boolean
        public bool ContainsWord(String word, bool caseSensitive)
        {
            int retVal = CkStringBuilderU_ContainsWordW(m_pObj, word, (caseSensitive == true) ? 1 : 0);
            if (retVal != 0) { return true; }
            return false;
        }

        // [VB.NET] Public Function ContentsEqual(ByVal str As String, ByVal caseSensitive As Boolean) As Boolean
        public bool ContentsEqual(String str, bool caseSensitive)
        {
            int retVal = CkStringBuilderU_ContentsEqualW(m_pObj, str, (caseSensitive == true) ? 1 : 0);
            if (retVal != 0) { return true; }
            return false;
        }

        // [VB.NET] Public Function ContentsEqualSb(ByVal sb As Chilkat.StringBuilder, ByVal caseSensitive As Boolean) As Boolean
        public bool ContentsEqualSb(Chilkat.StringBuilder sb, bool caseSensitive)
        {
            // A null builder is sent as IntPtr.Zero, and the comparison result comes back from the
            // native side.
            int retVal = CkStringBuilderU_ContentsEqualSbW(m_pObj, (sb == null) ? System.IntPtr.Zero : sb.getImpl(), (caseSensitive == true) ? 1 : 0);
            if (retVal != 0) { return true; }
            return false;
        }

        // [VB.NET] Public Function Decode(ByVal encoding As String, ByVal charset As String) As Boolean
        public bool Decode(String encoding, String charset)
        {
            int retVal = CkStringBuilderU_DecodeW(m_pObj, encoding, charset);
            if (retVal != 0) { return true; }
            return false;
        }

        // [VB.NET] Public Function Encode(ByVal encoding As String, ByVal charset As String) As Boolean
        public bool Encode(String encoding, String charset)
        {
            int retVal = CkStringBuilderU_EncodeW(m_pObj, encoding, charset);
            if (retVal != 0) { return true; }
            return false;
        }

        // [VB.NET] Public Function EndsWith(ByVal substr As String, ByVal caseSensitive As Boolean) As Boolean
        public bool EndsWith(String substr, bool caseSensitive)
        {
            int retVal = CkStringBuilderU_EndsWithW(m_pObj, substr, (caseSensitive == true) ? 1 : 0);
            if (retVal != 0) { return true; }
            return false;
        }

        // [VB.NET] Public Function EntityDecode() As Boolean
        public bool EntityDecode()
        {
            int retVal = CkStringBuilderU_EntityDecodeW(m_pObj);
            if (retVal != 0) { return true; }
            return false;
        }

        // [VB.NET] Public Function GetAfterBetween(ByVal searchAfter As String, ByVal beginMark As String, ByVal endMark As String) As String
        public string GetAfterBetween(String searchAfter, String beginMark, String endMark)
        {
            // Every string getter in this class receives a native pointer and converts it with
            // ckFromUni. The return value alone does not say whether the operation succeeded. Read
            // LastMethodSuccess right after the call when failure has to be told apart from an
            // empty result.
            IntPtr ptr1 = CkStringBuilderU_getAfterBetweenW(m_pObj, searchAfter, beginMark, endMark);
            return ckFromUni(ptr1);
        }

        // [VB.NET] Public Function GetAfterFinal(ByVal marker As String, ByVal removeFlag As Boolean) As String
        public string GetAfterFinal(String marker, bool removeFlag)
        {
            // When removeFlag is true, the native call is also asked to change the buffer, not
            // just read it. The flag is sent as 1 or 0.
            IntPtr ptr1 = CkStringBuilderU_getAfterFinalW(m_pObj, marker, (removeFlag == true) ? 1 : 0);
            return ckFromUni(ptr1);
        }

        // [VB.NET] Public Function GetAsString() As String
        public string GetAsString()
        {
            IntPtr ptr1 = CkStringBuilderU_getAsStringW(m_pObj);
            return ckFromUni(ptr1);
        }

        // [VB.NET] Public Function GetBefore(ByVal marker As String, ByVal removeFlag As Boolean) As String
        public string GetBefore(String marker, bool removeFlag)
        {
            // removeFlag is forwarded as 1 or 0. When it is true, this getter can change the
            // builder's contents as well as return text.
            IntPtr ptr1 = CkStringBuilderU_getBeforeW(m_pObj, marker, (removeFlag == true) ? 1 : 0);
            return ckFromUni(ptr1);
        }

        // [VB.NET] Public Function GetBetween(ByVal beginMark As String, ByVal endMark As String) As String
        public string GetBetween(String beginMark, String endMark)
        {
            IntPtr ptr1 = CkStringBuilderU_getBetweenW(m_pObj, beginMark, endMark);
            return ckFromUni(ptr1);
        }

        // [VB.NET] Public Function GetDecoded(ByVal encoding As String) As Byte()
        public byte[] GetDecoded(String encoding)
        {
            // The native status code is not checked here. Whatever ends up in the container is
            // copied out and returned, so on failure the caller gets whatever the container holds
            // rather than an exception. Check LastMethodSuccess to tell a failed decode from an
            // empty result.
            IntPtr inArg1 = newCkByteData();
            CkStringBuilderU_GetDecodedW(m_pObj, encoding, inArg1);
            byte[] outArg0 = ckToBytes(inArg1);
            // The temporary container is released only after its contents have been copied into
            // the managed array returned by ckToBytes.
            disposeCkByteData(inArg1);
            return (outArg0);
        }

        // [VB.NET] Public Function GetEncoded(ByVal encoding As String, ByVal charset As String) As String
        public string GetEncoded(String encoding, String charset)
        {
            IntPtr ptr1 = CkStringBuilderU_getEncodedW(m_pObj, encoding, charset);
            return ckFromUni(ptr1);
        }

        // [VB.NET] Public Function GetNth(ByVal index As Integer, ByVal delimiterChar As String, ByVal exceptDoubleQuoted As Boolean, ByVal exceptEscaped As Boolean) As String
        public string GetNth(int index, String delimiterChar, bool exceptDoubleQuoted, bool exceptEscaped)
        {
            IntPtr ptr1 = CkStringBuilderU_getNthW(m_pObj, index, delimiterChar, (exceptDoubleQuoted == true) ? 1 : 0, (exceptEscaped == true) ? 1 : 0);
            return ckFromUni(ptr1);
        }

        // [VB.NET] Public Function LastNLines(ByVal numLines As Integer, ByVal bCrlf As Boolean) As String
        public string LastNLines(int numLines, bool bCrlf)
        {
            IntPtr ptr1 = CkStringBuilderU_lastNLinesW(m_pObj, numLines, (bCrlf == true) ? 1 : 0);
            return ckFromUni(ptr1);
        }

        // [VB.NET] Public Function LoadFile(ByVal path As String, ByVal charset As String) As Boolean
        public bool LoadFile(String path, String charset)
        {
            int retVal = CkStringBuilderU_LoadFileW(m_pObj, path, charset);
            if (retVal != 0) { return true; }
            return false;
        }

        // [VB.NET] Public Sub Obfuscate()
        public void Obfuscate()
        {
            CkStringBuilderU_ObfuscateW(m_pObj);
        }

        // [VB.NET] Public Function Prepend(ByVal value As String) As Boolean
        public bool Prepend(String value)
        {
            int retVal = CkStringBuilderU_PrependW(m_pObj, value);
            if (retVal != 0) { return true; }
            return false;
        }

        // [VB.NET] Public Function PunyDecode() As Boolean
        public bool PunyDecode()
        {
            int retVal = CkStringBuilderU_PunyDecodeW(m_pObj);
            if (retVal != 0) { return true; }
            return false;
        }

        // [VB.NET] Public Function PunyEncode() As Boolean
        public bool PunyEncode()
        {
            int retVal = CkStringBuilderU_PunyEncodeW(m_pObj);
            if (retVal != 0) { return true; }
            return false;
        }

        // [VB.NET] Public Function RemoveAfterFinal(ByVal marker As String) As Boolean
        public bool RemoveAfterFinal(String marker)
        {
            int retVal = CkStringBuilderU_RemoveAfterFinalW(m_pObj, marker);
            if (retVal != 0) { return true; }
            return false;
        }

        // [VB.NET] Public Function RemoveBefore(ByVal marker As String) As Boolean
        public bool RemoveBefore(String marker)
        {
            int retVal = CkStringBuilderU_RemoveBeforeW(m_pObj, marker);
            if (retVal != 0) { return true; }
            return false;
        }

        // [VB.NET] Public Function Replace(ByVal value As String, ByVal replacement As String) As Integer
        public int Replace(String value, String replacement)
        {
            int retVal = CkStringBuilderU_ReplaceW(m_pObj, value, replacement);
            return retVal;
        }

        // [VB.NET] Public Function ReplaceAfterFinal(ByVal marker As String, ByVal replacement As String) As Boolean
        public bool ReplaceAfterFinal(String marker, String replacement)
        {
            int retVal = CkStringBuilderU_ReplaceAfterFinalW(m_pObj, marker, replacement);
            if (retVal != 0) { return true; }
            return false;
        }

        // [VB.NET] Public Function ReplaceAllBetween(ByVal beginMark As String, ByVal endMark As String, ByVal replacement As String, ByVal replaceMarks As Boolean) As Boolean
        public bool ReplaceAllBetween(String beginMark, String endMark, String replacement, bool replaceMarks)
        {
            int retVal = CkStringBuilderU_ReplaceAllBetweenW(m_pObj, beginMark, endMark, replacement, (replaceMarks == true) ? 1 : 0);
            if (retVal != 0) { return true; }
            return false;
        }

        // [VB.NET] Public Function ReplaceBetween(ByVal beginMark As String, ByVal endMark As String, ByVal value As String, ByVal replacement As String) As Integer
        public int ReplaceBetween(String beginMark, String endMark, String value, String replacement)
        {
            int retVal = CkStringBuilderU_ReplaceBetweenW(m_pObj, beginMark, endMark, value, replacement);
            return retVal;
        }

        // [VB.NET] Public Function ReplaceFirst(ByVal value As String, ByVal replacement As String) As Boolean
        public bool ReplaceFirst(String value, String replacement)
        {
            int retVal = CkStringBuilderU_ReplaceFirstW(m_pObj, value, replacement);
            if (retVal != 0) { return true; }
            return false;
        }

        // [VB.NET] Public Function ReplaceI(ByVal value As String, ByVal replacement As Integer) As Integer
        public int ReplaceI(String value, int replacement)
        {
            int retVal = CkStringBuilderU_ReplaceIW(m_pObj, value, replacement);
            return retVal;
        }

        // [VB.NET] Public Function ReplaceNoCase(ByVal value As String, ByVal replacement As String) As Integer
        public int ReplaceNoCase(String value, String replacement)
        {
            int retVal = CkStringBuilderU_ReplaceNoCaseW(m_pObj, value, replacement);
            return retVal;
        }

        // [VB.NET] Public Function ReplaceWord(ByVal value As String, ByVal replacement As String) As Integer
        public int ReplaceWord(String value, String replacement)
        {
            int retVal = CkStringBuilderU_ReplaceWordW(m_pObj, value, replacement);
            return retVal;
        }

        // [VB.NET] Public Sub SecureClear()
        public void SecureClear()
        {
            CkStringBuilderU_SecureClearW(m_pObj);
        }

        // [VB.NET] Public Function SetNth(ByVal index As Integer, ByVal value As String, ByVal delimiterChar As String, ByVal exceptDoubleQuoted As Boolean, ByVal exceptEscaped As Boolean) As Boolean
        public bool SetNth(int index, String value, String delimiterChar, bool exceptDoubleQuoted, bool exceptEscaped)
        {
            int retVal = CkStringBuilderU_SetNthW(m_pObj, index, value, delimiterChar, (exceptDoubleQuoted == true) ? 1 : 0, (exceptEscaped == true) ? 1 : 0);
            if (retVal != 0) { return true; }
            return false;
        }

        // [VB.NET] Public Function SetString(ByVal value As String) As Boolean
        public bool SetString(String value)
        {
            int retVal = CkStringBuilderU_SetStringW(m_pObj, value);
            if (retVal != 0) { return true; }
            return false;
        }

        // [VB.NET] Public Function StartsWith(ByVal substr As String, ByVal caseSensitive As Boolean) As Boolean
        public bool StartsWith(String substr, bool caseSensitive)
        {
            int retVal = CkStringBuilderU_StartsWithW(m_pObj, substr, (caseSensitive == true) ? 1 : 0);
            if (retVal != 0) { return true; }
            return false;
        }

        // [VB.NET] Public Function ToCRLF() As Boolean
        public bool ToCRLF()
        {
            int retVal = CkStringBuilderU_ToCRLFW(m_pObj);
            if (retVal != 0) { return true; }
            return false;
        }

        // [VB.NET] Public Function ToLF() As Boolean
        public bool ToLF()
        {
            int retVal = CkStringBuilderU_ToLFW(m_pObj);
            if (retVal != 0) { return true; }
            return false;
        }

        // [VB.NET] Public Function ToLowercase() As Boolean
        public bool ToLowercase()
        {
            int retVal = CkStringBuilderU_ToLowercaseW(m_pObj);
            if (retVal != 0) { return true; }
            return false;
        }

        // [VB.NET] Public Function ToUppercase() As Boolean
        public bool ToUppercase()
        {
            int retVal = CkStringBuilderU_ToUppercaseW(m_pObj);
            if (retVal != 0) { return true; }
            return false;
        }

        // [VB.NET] Public Function Trim() As Boolean
        public bool Trim()
        {
            int retVal = CkStringBuilderU_TrimW(m_pObj);
            if (retVal != 0) { return true; }
            return false;
        }

        // [VB.NET] Public Function TrimInsideSpaces() As Boolean
        public bool TrimInsideSpaces()
        {
            int retVal = CkStringBuilderU_TrimInsideSpacesW(m_pObj);
            if (retVal != 0) { return true; }
            return false;
        }

        // [VB.NET] Public Sub Unobfuscate()
        public void Unobfuscate()
        {
            CkStringBuilderU_UnobfuscateW(m_pObj);
        }

        // [VB.NET] Public Function WriteFile(ByVal path As String, ByVal charset As String, ByVal emitBom As Boolean) As Boolean
        public bool WriteFile(String path, String charset, bool emitBom)
        {
            int retVal = CkStringBuilderU_WriteFileW(m_pObj, path, charset, (emitBom == true) ? 1 : 0);
            if (retVal != 0) { return true; }
            return false;
        }

        // [VB.NET] Public Function WriteFileIfModified(ByVal path As String, ByVal charset As String, ByVal emitBom As Boolean) As Boolean
        public bool WriteFileIfModified(String path, String charset, bool emitBom)
        {
            int retVal = CkStringBuilderU_WriteFileIfModifiedW(m_pObj, path, charset, (emitBom == true) ? 1 : 0);
            if (retVal != 0) { return true; }
            return false;
        }

    }

}
