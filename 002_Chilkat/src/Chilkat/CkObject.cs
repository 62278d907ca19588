using System;
using System.Runtime.InteropServices;
namespace Chilkat
{

// CkObject provides some base functionality for sub-classes defined here.
public class CkObject : IDisposable
	{
	public CkObject()
	    {
	    }

	protected virtual void disposeUnmanaged()
	    {		
	    }

	public void Dispose()
	    {
	    // Release native resources first, then tell the collector the finalizer no longer has work
	    // to do.
	    disposeUnmanaged();
	    GC.SuppressFinalize(this);
	    }

	// Wraps the C++ CkByteData.
	// Can be used to pass data around without incurring additional byte copies.
	public nint newCkByteData()
		{
			return CkByteData_CreateA();
		}
	[DllImport ("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
		static extern nint CkByteData_CreateA(
		);


	public void disposeCkByteData(nint hByteData)
		{
			CkByteData_DisposeA(hByteData);
		}
	[DllImport ("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
		static extern void CkByteData_DisposeA(
		nint pObj);


	public byte[] ckToBytes(nint hByteData)
		{
		// A zero handle yields an empty array rather than null, so callers can index the result
		// without a null check.
		if (hByteData == System.IntPtr.Zero) {
		    return new byte[0];
		}

		// Stays null only when the copy below throws, so a non-zero size can still produce a null
		// result.
		byte[] retval = null;

		uint szResult = CkByteData_getSize(hByteData);
		if (szResult > 0)
		    {
		    nint pData = CkByteData_getData(hByteData);
		    try {
			retval = new byte[szResult];
			// The size arrives as uint; the cast to int assumes it stays below int.MaxValue,
			// otherwise Copy throws and the catch leaves null.
			Marshal.Copy(pData,retval,0,(int)szResult);
		    } catch {}
		    }
		else
		    {
		    retval = new byte[0];
		    }

		return retval;
		}
	[DllImport ("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
		static extern uint CkByteData_getSize(
		nint pObj);

	[DllImport ("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
		static extern nint CkByteData_getData(
		nint pObj);

	// Copies the bytes into unmanaged memory and returns a pointer to it.
	// If a CkByteData handle is given, it borrows that memory.
	public nint ckFromBytes(byte[] data, nint hByteData)
		{
		// Null and empty input both give a zero pointer, and nothing is allocated for them.
		if (data == null) {
		    return System.IntPtr.Zero;
		}

		nint retval = System.IntPtr.Zero;
		int szData = data.Length;
		if (szData == 0) {
		    return retval;
		}

		try {
			// This memory is never freed here; the caller owns the returned pointer and must
			// release it with FreeHGlobal once the native side is done with it.
			retval = Marshal.AllocHGlobal(szData);
			Marshal.Copy(data,0,retval,szData);

			if (hByteData != System.IntPtr.Zero) {
			    // The handle only borrows the block, so it must not outlive the pointer returned
			    // below.
			    CkByteData_borrowData(hByteData,retval,(uint)szData);
			}

		} catch {}

		return retval;
		}
	[DllImport ("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
		static extern void CkByteData_borrowData(
		nint pObj,
		nint pBytes,
		uint numBytes);




	// Converts a native UTF-16 string to a managed string.
	public string ckFromUni(nint pUni)
		{
		// A zero pointer maps to null, not to an empty string.
		if (pUni == System.IntPtr.Zero) {
		    return null;
		}

		string retval = Marshal.PtrToStringUni(pUni);

		return retval;
		}
	}
}
