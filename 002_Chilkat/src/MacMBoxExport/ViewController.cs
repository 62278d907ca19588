/*
 * Acts as the main window controller of a macOS mail export tool. It sets up the tab view, the
 * folder tree shown on the second tab, and the export-format and file-naming popups, and it holds
 * the counters, lists and flags that the export steps share. AwakeFromNib builds a root tree node
 * and binds it to the tab 2 table. ViewWillAppear applies licences, reads the product type from a
 * config file under the user's home folder to decide which formats to offer, and then calls
 * initFunc to reset controls and state. A background worker scans input for tab 2 and queues every
 * UI change back onto the main thread, and ViewWillDisappear and ViewWillAppear share the
 * downButton flag so that hiding and reshowing the view does not reset it.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using System.Security.Cryptography;
using Foundation;
using AppKit;
using System.Diagnostics;
using Aspose.Email.Clients.Imap;
using MacMBoxExport.Containers;
using Exception = System.Exception;

namespace MacMBoxExport
{
    [Register("ViewController")]
    public partial class ViewController : NSViewController
    {
        /// <summary>
        /// Table data sources for tabs 1, 2 and 4. The tab 2 source is built in AwakeFromNib around
        /// nodeTree; the tab 1 and tab 4 sources are rebuilt in initFunc each time the view is
        /// initialised.
        /// </summary>
        Tab1TableDataSource Tab1DataSourceObj = null;
        Tab2TableDataSource Tab2DataSourceObj = null;
        Tab4TableDataSource Tab4DataSourceObj = null;

        /// <summary>
        /// inputList is searched by substring in FindFileInInputList, while inputListFin is
        /// searched by exact match in FindFileInInputListFin, so the two lists are not
        /// interchangeable.
        /// </summary>
        public List<string> inputList = new List<string>();
        public List<string> inputListTab2 = new List<string>();
        public List<string> inputListFin = new List<string>();
        public List<string> inputListFinRoot = new List<string>();
        public List<int> InputFlagList = new List<int>();

        private string strDestFilePath;
        /// <summary>
        /// Stop request flag for the export; initFunc sets it back to false.
        /// </summary>
        private bool StopFlag;
        /// <summary>
        /// Progress values for the overall and per-item bars; initFunc resets all four to zero.
        /// </summary>
        private double Progress;
        private double IntermediateProgress;
        private double ProgressValue;
        private double IntermediateProgressValue;
        /// <summary>
        /// Numeric export format code written by GetSelectedExportType. Its default of 0
        /// corresponds to PST, the first popup item.
        /// </summary>
        private int iExportType;
        /// <summary>
        /// Per-folder bookkeeping lists for an export run.
        /// </summary>
        public List<string> sourcePathList = new List<string>();
        public List<string> destPathList = new List<string>();
        public List<int> TotFilesPerFolderCountList = new List<int>();
        public List<int> TotExportedCountList = new List<int>();
        public List<int> FailedFilesPerFolderCountList = new List<int>();
        public List<string> ExportedStatusList = new List<string>();
        public List<int> TotConvertedEmailCountList = new List<int>();

        private int SelectedNamingCon;
        private string strProductType;
        private string strDestFilePathTab3;

        private string strConfigBasePath;
        private string CONFIGFILEPATH;
        private string CONFIGFILENAMEWITHPATH;
        private string strExpString;

        /// <summary>
        /// Tree of folders shown on tab 2. AwakeFromNib or ViewDidLoad creates it, whichever runs
        /// first with it still null.
        /// </summary>
        protected Node nodeTree;
        protected Node nodeTreeRoot;

        private int Tab2StopFlag;

        private string Tab2StatusUpdateStr;

        private int iTotSelectedFilesCount;
        private int iTotFoldersCount;
        private int iCurFoldersCount;
        private int iCurMsgFilesCount;
        private int iCurMsgFilesinFolderCount;
        private int iTotConvertedMailOverall;
        private int iTotMailCountOverall;

        private string Tab4FileStatusUpdateStr;
        private string Tab4FolderStatusUpdateStr;
        private string Tab4FolderCountStatusUpdateStr;
        private string Tab4FilesCountStatusUpdateStr;
        /// <summary>
        /// Set by ViewWillDisappear when the view is hidden without the close button, so that the
        /// next ViewWillAppear skips reinitialisation and clears the flag.
        /// </summary>
        private bool downButton;

        /// <summary>
        /// Becomes 1 when FindThunderbirdPath finds no profiles folder; initFunc resets it to 0.
        /// </summary>
        private int TBInstallFlag;
        private string strDestFilePathForDisplay;
        private int iInputListForIndexForDisplay;
        private int iTotMailConverted;
 
        private bool blCompress;
        private bool blZstdCompress;

        /// <summary>
        /// Gzip component that initFunc creates and unlocks; a failed unlock is only logged.
        /// </summary>
        private Chilkat.Gzip gzip;
        /// <summary>
        /// System temp path, or an empty string if reading it threw.
        /// </summary>
        private string strTempFolder;

        /// <summary>
        /// IMAP connection settings that initFunc clears; it also sets imapClient to null and hides
        /// the IMAP input boxes.
        /// </summary>
        private string IMAPEmail;
        private string IMAPPass;
        private string IMAPHost;
        private string IMAPPort;
        private ImapClient imapClient;
        private int IMAPAppendAlertReturnFlag;

        private bool SkipFile;
        private bool bDefaultFolder;

        #region Constructors

        // Called when created from unmanaged code
        public ViewController (IntPtr handle) : base (handle)
        {
        }

        /// <summary>
        /// Runs once the storyboard objects are connected, so the outlets used here already exist.
        /// </summary>
        public override void AwakeFromNib()
        {
            base.AwakeFromNib();
            try
            {
                NSColor vColor = NSColor.Red;
                // Re-renders the help button's title in red by applying a foreground colour
                // attribute across its full text length.
                NSMutableAttributedString attrTitle = new NSMutableAttributedString(this.Tab3TBHelp.Cell.Title);

                var range = new NSRange(0, this.Tab3TBHelp.Cell.Title.Length);
                attrTitle.AddAttribute(NSStringAttributeKey.ForegroundColor, vColor, range);
                this.Tab3TBHelp.Cell.AttributedTitle = attrTitle;

                // The root node is created only if it does not exist yet, so this and ViewDidLoad
                // together produce a single root. State 2 is set on it the same way in both
                // places.
                if (nodeTree == null)
                {
                    nodeTree = new Node("Root", "Root", "Root", 101, 0, 0, 0, 0, "Root", "Root");
                    nodeTreeRoot = nodeTree;
                    nodeTree.Parent = null;
                    nodeTree.State = 2;
                }

                // The tab 2 table and its delegate share one data source instance that wraps the
                // same root node.
                Tab2DataSourceObj = new Tab2TableDataSource(nodeTree);

                Tab2Table.DataSource = Tab2DataSourceObj;
                Tab2Table.Delegate = new Tab2TableDelegate(Tab2DataSourceObj);
            }
            catch (Exception ex)
            {
                string message = string.Format("{0} exception caught", ex);
                Log.WriteErrorLog(" " + message + " in VC.AwakeFromNib func");
            }
        }

        /// <summary>
        /// Clicking the window's close button terminates the whole process immediately. Any other
        /// way of hiding the view only sets downButton.
        /// </summary>
        public override void ViewWillDisappear()
        {
            if (View.Window.StandardWindowButton(NSWindowButton.CloseButton).State == NSCellStateValue.On)
            {
                Process.GetCurrentProcess().Kill();
            }
            downButton = true;
        }

        /// <summary>
        /// Hashes the bytes with MD5 and writes each byte of the 16-byte digest as two uppercase
        /// hex digits, giving 32 characters. For example, a byte of 0x0A becomes "0A". Returns an
        /// empty string if hashing throws.
        /// </summary>
        public string GetMD5Hash(byte[] byteInput)
        {
            try
            {
                // Create a md5 for the bytes passed
                var md5 = new MD5CryptoServiceProvider();
                byte[] result = md5.ComputeHash(byteInput);

                // Convert the MD5 into a string

                var strBuilder = new StringBuilder();
                for (int i = 0; i < result.Length; i++)
                {
                    strBuilder.Append(result[i].ToString("X2"));
                }
                return strBuilder.ToString();
            }
            catch (Exception ex)
            {
                string message = string.Format("{0} exception caught", ex);
                Log.WriteErrorLog(" " + message + " in VC.GetMD5Hash func");
                return "";
            }
        }

        /// <summary>
        /// Turns each Base64 literal into UTF-8 text, then back into bytes held in a memory stream,
        /// and passes that stream to the email and words library licence objects. Each step has its
        /// own empty catch, so a failure in the first does not prevent the second and nothing is
        /// logged.
        /// </summary>
        private void ReadEncodedLicenceRead()
        {
            try
            {
                byte[] toDecodeBytes = Convert.FromBase64String("ASPOSE_LICENSE_BASE64_PLACEHOLDER");

                string strCBDecoded = Encoding.UTF8.GetString(toDecodeBytes);

                MemoryStream mStrAsposelicEmail = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(strCBDecoded));

                Aspose.Email.License licAspEmail = new Aspose.Email.License();

                licAspEmail.SetLicense(mStrAsposelicEmail);
            }
            catch
            {
            }

            try
            {
                byte[] toDecodeBytesForWords = Convert.FromBase64String("ASPOSE_LICENSE_BASE64_PLACEHOLDER");

                string strCBDecodedForWords = Encoding.UTF8.GetString(toDecodeBytesForWords);

                MemoryStream mStrAsposelicWords = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(strCBDecodedForWords));

                Aspose.Words.License licAspWords = new Aspose.Words.License();

                licAspWords.SetLicense(mStrAsposelicWords);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Licences are applied on every appearance, before the downButton check. Everything after
        /// that check runs only on a first or full showing.
        /// </summary>
        public override void ViewWillAppear()
        {
            base.ViewWillAppear();

            try
            {
                ReadEncodedLicenceRead();

                // A reshow after a non-close hide keeps the current state; the flag is cleared so
                // that the next appearance initialises normally.
                if (downButton)
                {
                    downButton = false;
                    return;
                }

                // '' check the config file
                strConfigBasePath = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
                // Config location is <home>/<PRODUCTNAMEDIR>/<CONFIGFILE>.
                CONFIGFILEPATH = strConfigBasePath + "/" + Constants.PRODUCTNAMEDIR;
                CONFIGFILENAMEWITHPATH = CONFIGFILEPATH + "/" + Constants.CONFIGFILE;

                ProdNameLabelText1.StringValue = Constants.PRODUCTNAMEFORIMAGE1;
                ProdNameLabelText2.StringValue = Constants.PRODUCTNAMEFORIMAGE2;

                // The PType entry picks the edition. "2" offers 9 formats, "3" offers 15, and any
                // other value, including a missing entry, offers the same 15 but keeps the licence
                // activation button visible.
                strProductType = ReadEntryFromConfigFile(Constants.CONFIGFILE, "PType:");
                if (strProductType == "2")
                {
                    this.ActLic.Enabled = false;
                    this.ActLic.Hidden = true;
                    SetWindowTitle(Constants.STANDARD_PRODUCTNAME);

                    this.PopupExportType.RemoveAllItems();
                    this.PopupExportType.AddItem("PST");
                    this.PopupExportType.AddItem("MSG");
                    this.PopupExportType.AddItem("EML");
                    this.PopupExportType.AddItem("EMLX");
                    this.PopupExportType.AddItem("MBOX");
                    this.PopupExportType.AddItem("HTML");
                    this.PopupExportType.AddItem("MHT");
                    this.PopupExportType.AddItem("CSV");
                    this.PopupExportType.AddItem("Thunderbird");
                    // Every branch selects index 0 (PST) so that the description text and
                    // iExportType's default of 0 agree.
                    this.PopupExportType.SelectItem(0);
                    this.ExportTypeDesc.StringValue = "It exports messages as .pst file.";
                }
                else if (strProductType == "3")
                {
                    this.ActLic.Enabled = false;
                    this.ActLic.Hidden = true;
                    SetWindowTitle(Constants.PRO_PRODUCTNAME);

                    this.PopupExportType.RemoveAllItems();
                    this.PopupExportType.AddItem("PST");
                    this.PopupExportType.AddItem("MSG");
                    this.PopupExportType.AddItem("EML");
                    this.PopupExportType.AddItem("EMLX");
                    this.PopupExportType.AddItem("MBOX");
                    this.PopupExportType.AddItem("HTML");
                    this.PopupExportType.AddItem("MHT");
                    this.PopupExportType.AddItem("CSV");
                    this.PopupExportType.AddItem("Thunderbird");
                    this.PopupExportType.AddItem("PDF");
                    this.PopupExportType.AddItem("DOC");
                    this.PopupExportType.AddItem("DOCX");
                    this.PopupExportType.AddItem("TXT");
                    this.PopupExportType.AddItem("IMAP");
                    this.PopupExportType.AddItem("GMAIL");
                    this.PopupExportType.SelectItem(0);
                    this.ExportTypeDesc.StringValue = "It exports messages as .pst file.";
                }
                else
                {
                    this.ActLic.Enabled = true;
                    this.ActLic.Hidden = false;

                    SetWindowTitle(Constants.PRODUCTNAMEDEMO);

                    this.PopupExportType.RemoveAllItems();
                    this.PopupExportType.AddItem("PST");
                    this.PopupExportType.AddItem("MSG");
                    this.PopupExportType.AddItem("EML");
                    this.PopupExportType.AddItem("EMLX");
                    this.PopupExportType.AddItem("MBOX");
                    this.PopupExportType.AddItem("HTML");
                    this.PopupExportType.AddItem("MHT");
                    this.PopupExportType.AddItem("CSV");
                    this.PopupExportType.AddItem("Thunderbird");
                    this.PopupExportType.AddItem("PDF");
                    this.PopupExportType.AddItem("DOC");
                    this.PopupExportType.AddItem("DOCX");
                    this.PopupExportType.AddItem("TXT");
                    this.PopupExportType.AddItem("IMAP");
                    this.PopupExportType.AddItem("GMAIL");
                    this.PopupExportType.SelectItem(0);
                    this.ExportTypeDesc.StringValue = "It exports messages as .pst file.";
                }

                // initFunc runs after the popup has been filled, because it selects item 0 again.
                initFunc();
            }
            catch (Exception ex)
            {
                string message = string.Format("{0} exception caught", ex);
                Log.WriteErrorLog(" " + message + " in VC.ViewWillAppear func");

                // If anything above throws, the activation button is shown so that licensing can
                // still be reached.
                this.ActLic.Enabled = true;
                this.ActLic.Hidden = false;
            }
        }

        /// <summary>
        /// Resets the controls and counters for a fresh run. Each risky part has its own try block,
        /// so one failure, such as the gzip unlock, does not skip the resets that follow.
        /// </summary>
        public void initFunc()
        {
            try
            {
                try
                {
                    gzip = new Chilkat.Gzip();
                    bool success = gzip.UnlockComponent("CHILKAT_UNLOCK_CODE_PLACEHOLDER");
                    if (success == true)
                    {
                        Log.WriteErrorLog("Ch lic success");
                    }
                    else
                    {
                        Log.WriteErrorLog("Ch lic failed");
                    }
                }
                catch (Exception ex)
                {
                    string message = string.Format("{0} exception caught", ex);
                    Log.WriteErrorLog(" " + message + " in VC.initFunc1 func");
                }

                try
                {
                    // Makes sure the output folder under the Desktop exists; an existing folder is
                    // left as it is.
                    string strOutputBasePath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                    strOutputBasePath += "/TalsaTix/MDConverter";
                    if (!System.IO.Directory.Exists(strOutputBasePath))
                    {
                        System.IO.Directory.CreateDirectory(strOutputBasePath);
                    }
                }
                catch (Exception exx)
                {
                    string message = string.Format("{0} exception caught", exx);
                    Log.WriteErrorLog(" " + message + " in VC.initFunc1 func");
                }

                try
                {
                    strTempFolder = System.IO.Path.GetTempPath();
                }
                catch (Exception ee)
                {
                    strTempFolder = "";

                    string message = string.Format("{0} exception caught while fwtching temp folder", ee);
                    Log.WriteErrorLog(" " + message + " in VC.IF.1.1");
                }

                try
                {
                    this.Tab3DefaultFolder.Hidden = true;
                }
                catch (Exception exx)
                {
                    string message = string.Format("{0} exception caught", exx);
                    Log.WriteErrorLog(" " + message + " in VC.IF1.2 func");
                }

                try
                {
                    SkipFile = false;
                    imapClient = null;

                    this.Tab3Box4.Hidden = true;
                    this.Tab3Box4Text.Hidden = true;
                    this.Tab3Box4EditEmail.Hidden = true;
                    this.Tab3Box4EditPassword.Hidden = true;
                    this.Tab3Box4TeaxPass.Hidden = true;
                    this.Tab3Box4TextEmail.Hidden = true;
                    this.Tab3Box4TextHost.Hidden = true;
                    this.Tab3Box4EditHost.Hidden = true;
                    this.Tab3Box4TextPort.Hidden = true;
                    this.Tab3Box4EditPort.Hidden = true;
                    // 993 is the standard port for IMAP over TLS, so it is filled in as the
                    // default even though the field is hidden.
                    this.Tab3Box4EditPort.StringValue = "993";
                    IMAPEmail = "";
                    IMAPPass = "";
                    IMAPHost = "";
                    IMAPPort = "";
                }
                catch (Exception ex)
                {
                    string message = string.Format("{0} exception caught", ex);
                    Log.WriteErrorLog(" " + message + " in VC.IF03");
                }

                BackButton.Enabled = false;
                this.BackButton.Hidden = true;
                this.StopButton.Hidden = true;

                // initializing instances for the specified data sources.
                Tab1DataSourceObj = new Tab1TableDataSource();

                iInputListForIndexForDisplay = 0;

                // Always opens on the first tab.
                NSTabViewItem tabItem = TabView.Items[0];
                TabView.Select(tabItem);

                TBInstallFlag = 0;
                this.Tab3TBHelp.Hidden = true;
                this.Tab3TBHelp.ToolTip = Constants.TAB3_TB_HELP_TEXT;

                strDestFilePathForDisplay = "";
                this.ComboExportType.Hidden = true;
                PopupExportType.SelectItem(0);

                this.ComboNameCon.Hidden = true;
                this.PopupNameCon.RemoveAllItems();
                // Ten naming options; their index is the naming choice, and SelectedNamingCon is
                // reset to 0 to match the first item. The popup stays disabled until enabled
                // elsewhere.
                this.PopupNameCon.AddItem("Subject + Date (dd-mm-yyyy)");
                this.PopupNameCon.AddItem("From + Subject + Date (yyyy-mm-dd)");
                this.PopupNameCon.AddItem("From + Subject + Date (dd-mm-yyyy)");
                this.PopupNameCon.AddItem("Date (dd-mm-yyyy) + From + Subject");
                this.PopupNameCon.AddItem("Date (yyyy-mm-dd hh:mm:ss) + From + Subject");
                this.PopupNameCon.AddItem("Date (yyyy-mm-dd-hhmm)");
                this.PopupNameCon.AddItem("From + Date(yyyy-mm-dd-hhmm)");
                this.PopupNameCon.AddItem("Date (mm-dd-yyyy) + Subject + From");
                this.PopupNameCon.AddItem("Date(yyyy-mm-dd) + From + Subject");
                this.PopupNameCon.AddItem("Auto Increment");
                this.PopupNameCon.SelectItem(0);
                this.PopupNameCon.Enabled = false;

                Tab4DataSourceObj = new Tab4TableDataSource();

                StopFlag = false;
                this.FirstProgressBar.Hidden = true;
                this.Tab2WaitCursor.Hidden = true;
                ProgressValue = 0;
                Progress = 0;

                iExportType = 0;
                SelectedNamingCon = 0;
                IntermediateProgressValue = 0;
                IntermediateProgress = 0;

                // The destination defaults to the Desktop in both the text field and the tab 3
                // path.
                DestPathField.StringValue = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                strDestFilePathTab3 = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);

                strExpString = " ";

                Tab2StopFlag = 0;
                Tab2StatusUpdateStr = "";
                iTotSelectedFilesCount = 0;
                iTotFoldersCount = 0;
                iCurFoldersCount = 0;

                Tab4StatusText.StringValue = "";
                Tab4StatusText2.StringValue = "";
                Tab4FileStatusUpdateStr = "";
                Tab4FolderStatusUpdateStr = "";
                Tab4FolderCountStatusUpdateStr = "";
                Tab4FilesCountStatusUpdateStr = "";

                iTotConvertedMailOverall = 0;

                downButton = false;
            }
            catch (Exception exx)
            {
                string message = string.Format("{0} exception caught", exx);
                Log.WriteErrorLog(" " + message + " in VC.initFunc2 func");
            }
        }

        public override void ViewDidLoad()
        {
            try
            {
                // The synthetic root node is normally created in AwakeFromNib, which runs ahead of
                // ViewDidLoad, so nodeTree is not null when AwakeFromNib passes it to the tab 2
                // data source; it is created here only if it does not exist yet. nodeTreeRoot keeps
                // a reference to this root even if nodeTree is later moved.
                if (nodeTree == null)
                {
                    nodeTree = new Node("Root", "Root", "Root", 101, 0, 0, 0, 0, "Root", "Root");
                    nodeTreeRoot = nodeTree;
                    nodeTree.Parent = null;
                    nodeTree.State = 2;
                }

                base.ViewDidLoad();
            }
            catch (Exception ex)
            {
                string message = string.Format("{0} exception caught", ex);
                Log.WriteErrorLog(" " + message + " in VC.ViewDidLoad func");
            }
        }

        /// <summary>
        /// Sets the title of the window hosting this view; any exception is logged and the title is
        /// left unchanged.
        /// </summary>
        public void SetWindowTitle(string strTitle)
        {
            try
            {
                View.Window.Title = strTitle; 
            }
            catch (Exception ex)
            {
                string message = string.Format("{0} exception caught", ex);
                Log.WriteErrorLog(" " + message + " in VC.SetWindowTitle func");
            }
        }

        /// <summary>
        /// Returns the Thunderbird profiles folder under the user's Library if it exists. Otherwise
        /// it returns "Not Found" and sets TBInstallFlag to 1. The first assignment is replaced in
        /// both branches.
        /// </summary>
        public string FindThunderbirdPath()
        {
            string strTBPath = "Not Fpund";
            string strTBPathBase = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
            strTBPathBase += "/Library/Thunderbird/Profiles";
            if (Directory.Exists(strTBPathBase))
            {
                strTBPath = strTBPathBase;
            }
            else
            {
                strTBPath = "Not Found";
                TBInstallFlag = 1;
            }

            return strTBPath;
        }

        /// <summary>
        /// Pass-through to the base property with no extra view update.
        /// </summary>
        public override NSObject RepresentedObject
        {
            get
            {
                return base.RepresentedObject;
            }
            set
            {
                base.RepresentedObject = value;
                // Update the view, if already loaded.
            }
        }

        #endregion Constructors

        #region Custom Methods

        /// <summary>
        /// Uses a substring test, so "a.eml" matches an entry "/x/data.eml". An empty list returns
        /// false. A null fileName makes Contains throw, which is caught and also returns false.
        /// </summary>
        public bool FindFileInInputList(string fileName)
        {
            try
            {
                bool retVal = true;
                if (inputList.Count == 0)
                {
                    retVal = false;
                }

                if(inputList.Find(x => x.Contains(fileName)) == null)
                {
                    retVal = false;
                }

                return retVal;
            }
            catch (Exception ex)
            {
                string message = string.Format("{0} exception caught", ex);
                Log.WriteErrorLog(" " + message + " in VC.FindFileInInputList func");
                return false;
            }
        }

        /// <summary>
        /// Exact, case-sensitive comparison of the whole path. It returns false for an empty list
        /// or when no entry is equal.
        /// </summary>
        public bool FindFileInInputListFin(string fileName)
        {
            try
            {
                bool retVal = true;
                if (inputListFin.Count == 0)
                {
                    retVal = false;
                }

                if (inputListFin.Find(x => x == fileName) == null)
                {
                    retVal = false;
                }

                return retVal;
            }
            catch (Exception ex)
            {
                string message = string.Format("{0} exception caught", ex);
                Log.WriteErrorLog(" " + message + " in VC.FindFileInInputListFin func");
                return false;
            }
        }

        /// <summary>
        /// Modal alerts that block until dismissed; they are queued onto the main thread by the
        /// background scan.
        /// </summary>
        public void ShowAlert()
        {
            (new NSAlert() { AlertStyle = NSAlertStyle.Critical, Icon = NSImage.ImageNamed(NSImageName.Caution), MessageText = "Ctitical error in initializing page 2 data." }).RunModal();
        }

        public void ShowAlertNoValidInput()
        {
            (new NSAlert() { AlertStyle = NSAlertStyle.Critical, Icon = NSImage.ImageNamed(NSImageName.Caution), MessageText = "No valid eml file found.", }).RunModal();
        }

        /// <summary>
        /// Runs on the background worker thread, so every UI call is queued with
        /// BeginInvokeOnMainThread. The queued calls run in order: alert or enable Next, then stop
        /// the cursor, then update the status.
        /// </summary>
        private void bkThreadTab1Next_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // FillDataforTab2 returns 1 for an initialisation error and 2 when no valid eml
                // input was found; any other value counts as success. Only success enables the
                // Next button.
                int returnVal = FillDataforTab2();
                if (returnVal == 1)
                {
                    BeginInvokeOnMainThread(() => { ShowAlert(); });
                    BeginInvokeOnMainThread(() => { Tab2StopBusyCursor(); });
                    BeginInvokeOnMainThread(() => { Tab2UIStatusUpdatePostOLMScan(); });
                }
                else if (returnVal == 2)
                {
                    BeginInvokeOnMainThread(() => { ShowAlertNoValidInput(); });
                    BeginInvokeOnMainThread(() => { Tab2StopBusyCursor(); });
                    BeginInvokeOnMainThread(() => { Tab2UIStatusUpdatePostOLMScan(); });
                }
                else
                {
                    BeginInvokeOnMainThread(() => { Tab2StopBusyCursor(); });
                    BeginInvokeOnMainThread(() => { EnableNextButton(); });
                    BeginInvokeOnMainThread(() => { Tab2UIStatusUpdatePostOLMScan(); });
                }
            }
            catch (Exception ex)
            {
                // On an exception the busy cursor is still stopped and the status updated, so the
                // UI does not stay busy, but Next stays disabled.
                BeginInvokeOnMainThread(() => { Tab2StopBusyCursor(); });
                BeginInvokeOnMainThread(() => { Tab2UIStatusUpdatePostOLMScan(); });

                string message = string.Format("{0} exception caught", ex);
                Log.WriteErrorLog(" " + message + " in VC.bkThreadTab1Next_DoWork func");
            }
        }

        public void EnableNextButton()
        {
            try
            {
                this.NextButton.Enabled = true;
            }
            catch (Exception ex)
            {
                string message = string.Format("{0} exception caught", ex);
                Log.WriteErrorLog(" " + message + " in VC.EnableNextButton func");
            }
        }

        /// <summary>
        /// Maps the selected popup title to iExportType. The codes do not follow popup order: IMAP
        /// is 10 while DOC, DOCX and TXT are 11 to 13, even though they appear before IMAP in the
        /// popup. A title not listed leaves iExportType unchanged. An item must be selected,
        /// because SelectedItem is read without a null check.
        /// </summary>
        public void GetSelectedExportType()
        {
            string exportTypeStr = PopupExportType.SelectedItem.Title;

            switch (exportTypeStr)
            {
                case "PST":
                    {
                        iExportType = 0;
                        break;
                    }
                case "MSG":
                    {
                        iExportType = 1;
                        break;
                    }
                case "EML":
                    {
                        iExportType = 2;
                        break;
                    }
                case "EMLX":
                    {
                        iExportType = 3;
                        break;
                    }
                case "MBOX":
                    {
                        iExportType = 4;
                        break;
                    }
                case "HTML":
                    {
                        iExportType = 5;
                        break;
                    }
                case "MHT":
                    {
                        iExportType = 6;
                        break;
                    }
                case "CSV":
                    {
                        iExportType = 7;
                        break;
                    }
                case "Thunderbird":
                    {
                        iExportType = 8;
                        break;
                    }
                case "PDF":
                    {
                        iExportType = 9;
                        break;
                    }
                case "IMAP":
                   {
                       iExportType = 10;
                       break;
                   }
                case "DOC":
                    {
                        iExportType = 11;
                        break;
                    }
                case "DOCX":
                    {
                        iExportType = 12;
                        break;
                    }
                case "TXT":
                    {
                        iExportType = 13;
                        break;
                    }
                case "GMAIL":
                    {
                        iExportType = 14;
                        break;
                    }
            }
        }

        #endregion
    }
}
