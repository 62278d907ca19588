using System;
using System.Runtime.InteropServices;

namespace Chilkat {

	/// <summary>
	/// An implementation of RSS version 2.0.
	/// </summary>
	public class Rss : CkObject {
		/// <summary>
		/// Every import below uses CharSet.Unicode, so string arguments are marshalled as UTF-16.
		/// Returned strings come back as IntPtr and are converted by ckFromUni.
		/// </summary>
		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern IntPtr CkRssU_Create2W(int bCallbackOwned);

		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern void CkRssU_setupReturnedObjCb(IntPtr pObj);

		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern void CkRssU_DisposeW(IntPtr pObj);

		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern IntPtr CkRssU_debugLogFilePathW(IntPtr objHandle);

		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern void CkRssU_putDebugLogFilePathW(IntPtr objHandle, string newVal);

		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern IntPtr CkRssU_lastErrorHtmlW(IntPtr objHandle);

		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern IntPtr CkRssU_lastErrorTextW(IntPtr objHandle);

		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern IntPtr CkRssU_lastErrorXmlW(IntPtr objHandle);

		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern int CkRssU_getLastMethodSuccessW(IntPtr objHandle);

		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern void CkRssU_putLastMethodSuccessW(IntPtr objHandle, int newVal);

		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern int CkRssU_getNumChannelsW(IntPtr objHandle);

		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern int CkRssU_getNumItemsW(IntPtr objHandle);

		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern int CkRssU_getVerboseLoggingW(IntPtr objHandle);

		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern void CkRssU_putVerboseLoggingW(IntPtr objHandle, int newVal);

		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern IntPtr CkRssU_versionW(IntPtr objHandle);

		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern IntPtr CkRssU_AddNewChannelW(IntPtr objHandle);

		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern IntPtr CkRssU_AddNewImageW(IntPtr objHandle);

		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern IntPtr CkRssU_AddNewItemW(IntPtr objHandle);

		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern int CkRssU_DownloadRssW(IntPtr objHandle, string url);

		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern IntPtr CkRssU_DownloadRssAsyncW(IntPtr objHandle, string url);

		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern IntPtr CkRssU_getAttrW(IntPtr objHandle, string tag, string attrName);

		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern IntPtr CkRssU_GetChannelW(IntPtr objHandle, int index);

		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern int CkRssU_GetCountW(IntPtr objHandle, string tag);

		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern IntPtr CkRssU_getDateStrW(IntPtr objHandle, string tag);

		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern IntPtr CkRssU_GetImageW(IntPtr objHandle);

		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern int CkRssU_GetIntW(IntPtr objHandle, string tag);

		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern IntPtr CkRssU_GetItemW(IntPtr objHandle, int index);

		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern IntPtr CkRssU_getStringW(IntPtr objHandle, string tag);

		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern int CkRssU_LoadRssFileW(IntPtr objHandle, string filePath);

		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern int CkRssU_LoadRssStringW(IntPtr objHandle, string rssString);

		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern int CkRssU_LoadTaskCallerW(IntPtr objHandle, IntPtr task);

		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern IntPtr CkRssU_mGetAttrW(IntPtr objHandle, string tag, int index, string attrName);

		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern IntPtr CkRssU_mGetStringW(IntPtr objHandle, string tag, int index);

		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern int CkRssU_MSetAttrW(IntPtr objHandle, string tag, int idx, string attrName, string value);

		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern int CkRssU_MSetStringW(IntPtr objHandle, string tag, int idx, string value);

		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern void CkRssU_NewRssW(IntPtr objHandle);

		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern void CkRssU_RemoveW(IntPtr objHandle, string tag);

		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern int CkRssU_SaveLastErrorW(IntPtr objHandle, string path);

		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern void CkRssU_SetAttrW(IntPtr objHandle, string tag, string attrName, string value);

		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern void CkRssU_SetDateNowW(IntPtr objHandle, string tag);

		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern void CkRssU_SetDateStrW(IntPtr objHandle, string tag, string dateTimeStr);

		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern void CkRssU_SetIntW(IntPtr objHandle, string tag, int value);

		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern void CkRssU_SetStringW(IntPtr objHandle, string tag, string value);

		[DllImport(ChilkatConst.DllPath, CharSet=CharSet.Unicode)]
		private static extern IntPtr CkRssU_toXmlStringW(IntPtr objHandle);

		// CkRssU_setFn* methods take a delegate as the 2nd argument..
		//
		[ DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode) ]
		private static extern void CkRssU_setFnAbortCheckW(IntPtr objHandle, AbortCheck callback);

		[ DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode) ]
		private static extern void CkRssU_setFnPercentDoneW(IntPtr objHandle, PercentDone callback);

		[ DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode) ]
		private static extern void CkRssU_setFnProgressInfoW(IntPtr objHandle, ProgressInfo callback);

		[ DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode) ]
		private static extern void CkRssU_setFnTaskIdCompletedW(IntPtr objHandle, TaskIdCompleted callback);

		[ DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode) ]
		private static extern void CkRssU_setFnTextDataW(IntPtr objHandle, TextData callback);


		/// <summary>
		/// Native peer handle. It is set once by a constructor and zeroed only in disposeUnmanaged.
		/// </summary>
		IntPtr m_pObj;
		/// <summary>
		/// True while this wrapper still owns a live native object that it must free.
		/// </summary>
		private bool m_needDisposal = false;
		private AbortCheck m_abortCheckCb;
		private PercentDone m_percentDoneCb;
		private ProgressInfo m_progressInfoCb;
		private TaskIdCompleted m_taskIdCompletedCb;
		private TextData m_textDataCb;

		public Rss()
		{
			// The constructor passes 1 for bCallbackOwned, while handles wrapped by Rss(IntPtr)
			// are set up through CkRssU_setupReturnedObjCb instead.
			m_pObj = CkRssU_Create2W(1);
			m_needDisposal = true;
		}

		/// <summary>
		/// Wraps a handle that a native call returned, such as a channel, item or image. This
		/// instance takes ownership, so disposing it or finalizing it calls CkRssU_DisposeW on that
		/// handle. Do not wrap the same handle twice, or it will be disposed twice.
		/// </summary>
		public Rss(IntPtr p)
		{
		    m_pObj = p;
		    m_needDisposal = true;
			CkRssU_setupReturnedObjCb(m_pObj);
		}

		// In cases where this object is Disposed or finalized but the native peer object still exists,
		// delete it.
		protected override void disposeUnmanaged()
		{
			// The flag is cleared and m_pObj is zeroed before the native dispose runs. An explicit
			// Dispose followed by the finalizer therefore frees the native object only once. After
			// this point every wrapper method passes IntPtr.Zero to the native side.
			if (m_needDisposal)
			{
				m_needDisposal = false;
				IntPtr impl = m_pObj;
				m_pObj = IntPtr.Zero;
				CkRssU_DisposeW(impl);
			}
		}

		/// <summary>
		/// Safety net for when Dispose is never called. It goes through the same guarded path, so
		/// it does nothing if disposal already happened.
		/// </summary>
		~Rss()
		{
			disposeUnmanaged();
		}

		/// <summary>
		/// Returns the raw native handle without transferring ownership. It is IntPtr.Zero once
		/// this object has been disposed, and it must not be used after that.
		/// </summary>
		public IntPtr getImpl()
		{
			return m_pObj;
		}

		// Setup a callback function.
		public delegate void AbortCheck([MarshalAs(UnmanagedType.Bool)] out bool abort);
		/// <summary>
		/// Only a function pointer for the delegate reaches native code, so this class keeps the
		/// delegate in a field to keep it alive while the native side may call it.
		/// </summary>
		public void setAbortCheckCb(AbortCheck callbackObj)
		{
			m_abortCheckCb = callbackObj;
			CkRssU_setFnAbortCheckW(m_pObj,callbackObj);
		}

		// Setup a callback function.
		public delegate void PercentDone([MarshalAs(UnmanagedType.I4)] int pctDone, [MarshalAs(UnmanagedType.Bool)] out bool abort);
		/// <summary>
		/// pctDone arrives as a 32-bit int, and abort is returned through the out bool.
		/// </summary>
		public void setPercentDoneCb(PercentDone callbackObj)
		{
			m_percentDoneCb = callbackObj;
			CkRssU_setFnPercentDoneW(m_pObj,callbackObj);
		}

		// Setup a callback function.
		public delegate void ProgressInfo([MarshalAs(UnmanagedType.LPWStr)] string name, [MarshalAs(UnmanagedType.LPWStr)] string value);
		/// <summary>
		/// name and value are marshalled as UTF-16 strings.
		/// </summary>
		public void setProgressInfoCb(ProgressInfo callbackObj)
		{
			m_progressInfoCb = callbackObj;
			CkRssU_setFnProgressInfoW(m_pObj,callbackObj);
		}

		// Setup a callback function.
		public delegate void TaskIdCompleted(int taskId);
		/// <summary>
		/// The delegate receives the native task id as an int.
		/// </summary>
		public void setTaskIdCompletedCb(TaskIdCompleted callbackObj)
		{
			m_taskIdCompletedCb = callbackObj;
			CkRssU_setFnTaskIdCompletedW(m_pObj,callbackObj);
		}

		// Setup a callback function.
		public delegate void TextData([MarshalAs(UnmanagedType.LPWStr)] string data);
		/// <summary>
		/// data is marshalled as a UTF-16 string.
		/// </summary>
		public void setTextDataCb(TextData callbackObj)
		{
			m_textDataCb = callbackObj;
			CkRssU_setFnTextDataW(m_pObj,callbackObj);
		}

		/// <summary>
		/// The path of the debug log file.
		/// </summary>
		public string DebugLogFilePath {
			get { return ckFromUni(CkRssU_debugLogFilePathW(m_pObj)); }
			set { CkRssU_putDebugLogFilePathW(m_pObj,value); }
		}

		/// <summary>
		/// Provides detailed information about the last method call if it failed.
		/// </summary>
		public string LastErrorHtml {
			get { return ckFromUni(CkRssU_lastErrorHtmlW(m_pObj)); }
		}

		/// <summary>
		/// Provides detailed information about the last method call if it failed.
		/// </summary>
		public string LastErrorText {
			get { return ckFromUni(CkRssU_lastErrorTextW(m_pObj)); }
		}

		/// <summary>
		/// Provides detailed information about the last method call if it failed.
		/// </summary>
		public string LastErrorXml {
			get { return ckFromUni(CkRssU_lastErrorXmlW(m_pObj)); }
		}

		/// <summary>
		/// Indicates whether the last method call succeeded.
		/// </summary>
		public bool LastMethodSuccess {
			// The native side stores this as an int, and any nonzero value reads back as true.
			get { return (CkRssU_getLastMethodSuccessW(m_pObj) != 0); }
			// true is sent as 1 and false as 0.
			set { CkRssU_putLastMethodSuccessW(m_pObj,value ? 1 : 0); }
		}

		/// <summary>
		/// The number of channels.
		/// </summary>
		public int NumChannels {
			get { return CkRssU_getNumChannelsW(m_pObj); }
		}

		/// <summary>
		/// The number of items.
		/// </summary>
		public int NumItems {
			get { return CkRssU_getNumItemsW(m_pObj); }
		}

		/// <summary>
		/// Enables verbose logging.
		/// </summary>
		public bool VerboseLogging {
			// Any nonzero native value reads back as true.
			get { return (CkRssU_getVerboseLoggingW(m_pObj) != 0); }
			// true is sent as 1 and false as 0.
			set { CkRssU_putVerboseLoggingW(m_pObj,value ? 1 : 0); }
		}

		/// <summary>
		/// Version of the component.
		/// </summary>
		public string Version {
			get { return ckFromUni(CkRssU_versionW(m_pObj)); }
		}

		/// <summary>
		/// Creates a new channel object and appends it to the list of channels in this RSS object.
		/// </summary>
		public Rss AddNewChannel()
		{
			IntPtr tmp = CkRssU_AddNewChannelW(m_pObj);
			// A zero handle from the native side becomes null instead of a wrapper around
			// IntPtr.Zero. Callers must check the result for null.
			if (tmp == IntPtr.Zero) {
				return null;
			}
			// The new Rss owns the returned handle and frees it on its own disposal, independently
			// of this object.
			return new Rss(tmp);
		}

		/// <summary>
		/// Adds image information to the RSS element.
		/// </summary>
		public Rss AddNewImage()
		{
			IntPtr tmp = CkRssU_AddNewImageW(m_pObj);
			// A zero handle becomes null, and a non-zero one is owned by the new wrapper.
			if (tmp == IntPtr.Zero) {
				return null;
			}
			return new Rss(tmp);
		}

		/// <summary>
		/// Adds a new item to the RSS container.
		/// </summary>
		public Rss AddNewItem()
		{
			IntPtr tmp = CkRssU_AddNewItemW(m_pObj);
			// A zero handle becomes null, and a non-zero one is owned by the new wrapper.
			if (tmp == IntPtr.Zero) {
				return null;
			}
			return new Rss(tmp);
		}

		/// <summary>
		/// Downloads and loads an RSS feed from the specified URL.
		/// </summary>
		public bool DownloadRss(string url)
		{
			int retval = CkRssU_DownloadRssW(m_pObj,url);

			// The native side returns an int status, and only 0 maps to false.
			return (retval == 0) ? false : true;
		}

		/// <summary>
		/// Creates an asynchronous task to call the DownloadRss method with the
		/// arguments provided. (See DownloadRss for complete details.)
		/// </summary>
		public Task DownloadRssAsync(string url)
		{
			// The native call starts no work visible here; it only returns a task handle.
			IntPtr tmp = CkRssU_DownloadRssAsyncW(m_pObj,url);
			// A zero handle yields null rather than a Task, so callers must check for null before
			// using the result.
			if (tmp == IntPtr.Zero) {
				return null;
			}
			return new Task(tmp);
		}

		/// <summary>
		/// Returns an attribute of a tag in the RSS.
		/// </summary>
		public string GetAttr(string tag, string attrName)
		{
			IntPtr tmp = CkRssU_getAttrW(m_pObj,tag,attrName);
			return ckFromUni(tmp);
		}

		/// <summary>
		/// Gets the nth channel. An index of 0 is the first channel.
		/// </summary>
		public Rss GetChannel(int index)
		{
			IntPtr tmp = CkRssU_GetChannelW(m_pObj,index);
			// A zero handle becomes null, for example when the index yields no channel. A non-zero
			// handle is owned by the returned wrapper.
			if (tmp == IntPtr.Zero) {
				return null;
			}
			return new Rss(tmp);
		}

		/// <summary>
		/// Returns the count for an RSS tag.
		/// </summary>
		public int GetCount(string tag)
		{
			int retval = CkRssU_GetCountW(m_pObj,tag);

			return retval;
		}

		/// <summary>
		/// Gets a date/time string of an RSS tag.
		/// </summary>
		public string GetDateStr(string tag)
		{
			IntPtr tmp = CkRssU_getDateStrW(m_pObj,tag);
			return ckFromUni(tmp);
		}

		/// <summary>
		/// Returns the image element, if it exists.
		/// </summary>
		public Rss GetImage()
		{
			IntPtr tmp = CkRssU_GetImageW(m_pObj);
			// Returns null when the native call gives a zero handle, for example when there is no
			// image element.
			if (tmp == IntPtr.Zero) {
				return null;
			}
			return new Rss(tmp);
		}

		/// <summary>
		/// Gets an int value of an RSS tag.
		/// </summary>
		public int GetInt(string tag)
		{
			// The native int is returned unchanged. Nothing here distinguishes a missing tag from
			// a stored value.
			int retval = CkRssU_GetIntW(m_pObj,tag);

			return retval;
		}

		/// <summary>
		/// Gets the nth item.
		/// </summary>
		public Rss GetItem(int index)
		{
			IntPtr tmp = CkRssU_GetItemW(m_pObj,index);
			// A zero handle becomes null, and a non-zero one is owned by the returned wrapper.
			if (tmp == IntPtr.Zero) {
				return null;
			}
			return new Rss(tmp);
		}

		/// <summary>
		/// Returns the string value of an RSS tag.
		/// </summary>
		public string GetString(string tag)
		{
			IntPtr tmp = CkRssU_getStringW(m_pObj,tag);
			return ckFromUni(tmp);
		}

		/// <summary>
		/// Load an RSS file.
		/// </summary>
		public bool LoadRssFile(string filePath)
		{
			int retval = CkRssU_LoadRssFileW(m_pObj,filePath);

			// Only a native status of 0 maps to false.
			return (retval == 0) ? false : true;
		}

		/// <summary>
		/// Load an RSS from an in-memory string.
		/// </summary>
		public bool LoadRssString(string rssString)
		{
			int retval = CkRssU_LoadRssStringW(m_pObj,rssString);

			// Only a native status of 0 maps to false.
			return (retval == 0) ? false : true;
		}

		/// <summary>
		/// Load the results of an async call into the RSS object.
		/// </summary>
		public bool LoadTaskCaller(Task task)
		{
			// A null task is passed as IntPtr.Zero, not dereferenced, so the native side decides
			// what that means. The task keeps ownership of its own handle.
			int retval = CkRssU_LoadTaskCallerW(m_pObj,(task == null) ? IntPtr.Zero : task.getImpl());

			// Only a native status of 0 maps to false.
			return (retval == 0) ? false : true;
		}

		/// <summary>
		/// Returns an attribute (attrName) of the element at the specified index
		/// at the specified tag. Indexing is 0 based.
		/// </summary>
		public string MGetAttr(string tag, int index, string attrName)
		{
			IntPtr tmp = CkRssU_mGetAttrW(m_pObj,tag,index,attrName);
			return ckFromUni(tmp);
		}

		/// <summary>
		/// Returns the string value of the element at the specified tag and index.
		/// The index is zero based.
		/// </summary>
		public string MGetString(string tag, int index)
		{
			IntPtr tmp = CkRssU_mGetStringW(m_pObj,tag,index);
			return ckFromUni(tmp);
		}

		/// <summary>
		/// Sets an attribute (attrName) of the element at the specified index (idx)
		/// at the specified tag. Indexing is 0 based.
		/// </summary>
		public bool MSetAttr(string tag, int idx, string attrName, string value)
		{
			int retval = CkRssU_MSetAttrW(m_pObj,tag,idx,attrName,value);

			// Only a native status of 0 maps to false.
			return (retval == 0) ? false : true;
		}

		/// <summary>
		/// Sets the string value of the element at the specified tag and index (idx).
		/// Indexing is 0 based.
		/// </summary>
		public bool MSetString(string tag, int idx, string value)
		{
			int retval = CkRssU_MSetStringW(m_pObj,tag,idx,value);

			// Only a native status of 0 maps to false.
			return (retval == 0) ? false : true;
		}

		/// <summary>
		/// Starts a new RSS document.
		/// </summary>
		public void NewRss()
		{
			CkRssU_NewRssW(m_pObj);
		}

		/// <summary>
		/// Removes an RSS tag.
		/// </summary>
		public void Remove(string tag)
		{
			// The native call returns nothing, so a missing tag cannot be detected from this
			// method.
			CkRssU_RemoveW(m_pObj,tag);

		}

		/// <summary>
		/// Writes the last-error information to a file. Returns true on success.
		/// </summary>
		public bool SaveLastError(string path)
		{
			int retval = CkRssU_SaveLastErrorW(m_pObj,path);

			// Only a native status of 0 maps to false.
			return (retval == 0) ? false : true;
		}

		/// <summary>
		/// Sets an attribute value of an RSS tag.
		/// </summary>
		public void SetAttr(string tag, string attrName, string value)
		{
			// Returns nothing, so success can only be checked afterwards, for example by reading
			// the value back with GetAttr.
			CkRssU_SetAttrW(m_pObj,tag,attrName,value);

		}

		/// <summary>
		/// Sets the current date/time in an RSS tag.
		/// </summary>
		public void SetDateNow(string tag)
		{
			CkRssU_SetDateNowW(m_pObj,tag);

		}

		/// <summary>
		/// Sets a date/time string in an RSS tag.
		/// </summary>
		public void SetDateStr(string tag, string dateTimeStr)
		{
			// dateTimeStr is passed through as UTF-16 text, and any format checking happens on the
			// native side.
			CkRssU_SetDateStrW(m_pObj,tag,dateTimeStr);

		}

		/// <summary>
		/// Sets an int value in an RSS tag.
		/// </summary>
		public void SetInt(string tag, int value)
		{
			CkRssU_SetIntW(m_pObj,tag,value);

		}

		/// <summary>
		/// Sets a string value in an RSS tag.
		/// </summary>
		public void SetString(string tag, string value)
		{
			CkRssU_SetStringW(m_pObj,tag,value);

		}

		/// <summary>
		/// Returns the RSS as an XML formatted string.
		/// </summary>
		public string ToXmlString()
		{
			IntPtr tmp = CkRssU_toXmlStringW(m_pObj);
			return ckFromUni(tmp);
		}

	}

}
