/*
 * Base class that gives native wrappers the dispose pattern and marshalling helpers. Dispose calls
 * the overridable disposeUnmanaged, then removes the object from the finalization queue. ckToBytes
 * copies a native byte buffer into a managed array. ckFromBytes copies a managed array into newly
 * allocated unmanaged memory and can pass that memory to a byte-data handle, and ckFromUni reads a
 * UTF-16 string from a pointer.
 */
namespace Chilkat {
	using System;
	using System.Runtime.InteropServices;

	public class CkObject : IDisposable
	{
		public CkObject() { }

		// Provided for proper dispose pattern.
		protected virtual void disposeUnmanaged() { }

		public void Dispose() {
			disposeUnmanaged();
			// This object will be cleaned up by the Dispose method.
			// Therefore, you should call GC.SuppressFinalize to
			// take this object off the finalization queue
			// and prevent finalization code for this object
			// from executing a second time.
			GC.SuppressFinalize(this);
		}


		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Ansi)]
		private static extern IntPtr CkByteData_CreateA();

		public IntPtr newCkByteData() {
			return CkByteData_CreateA();
		}

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Ansi)]
		private static extern void CkByteData_DisposeA(IntPtr pObj);

		public void disposeCkByteData(IntPtr hByteData) {
			CkByteData_DisposeA(hByteData);
		}

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Ansi)]
		private static extern uint CkByteData_getSize(IntPtr pObj);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Ansi)]
		private static extern IntPtr CkByteData_getData(IntPtr pObj);

		public byte[] ckToBytes(IntPtr hByteData) {
		// A zero handle gives an empty array rather than null, as does a buffer whose reported
		// size is 0.
		if (hByteData == IntPtr.Zero) return new byte[0];
		byte[] bytes = null;
		uint numBytes = CkByteData_getSize(hByteData);
		if (numBytes > 0) {
			IntPtr pData = CkByteData_getData(hByteData);
			try {
				bytes = new byte[numBytes];
				Marshal.Copy(pData,bytes,0,(int)numBytes);
			}
			catch (System.Exception) {
			}
		}
		else {
			bytes = new byte[0];
		}
		return bytes;
		}

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Ansi)]
		private static extern void CkByteData_borrowData(IntPtr pObj, IntPtr pBytes, uint numBytes);

		/// <summary>
		/// Returns the unmanaged buffer it allocated and never frees it itself. Null or empty data
		/// returns IntPtr.Zero with no allocation, and a zero hByteData only skips the borrowData
		/// step.
		/// </summary>
		public IntPtr ckFromBytes(byte[] data, IntPtr hByteData) {
		if (data == null) return IntPtr.Zero;
		IntPtr hData = IntPtr.Zero;
		int numBytes = data.Length;
		if (numBytes == 0) return hData;
		try {
			hData = Marshal.AllocHGlobal(numBytes);
			Marshal.Copy(data,0,hData,numBytes);
			if (hByteData != IntPtr.Zero)
				CkByteData_borrowData(hByteData,hData,(uint)numBytes);
		}
		catch (System.Exception) {}
		return hData;
		}

		public string ckFromUni(IntPtr pUni) {
			if (pUni == IntPtr.Zero) return null;
			return Marshal.PtrToStringUni(pUni);
		}
	}

}
