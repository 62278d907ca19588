using System;
using System.IO;
using System.ComponentModel;

using Foundation;
using AppKit;

using Aspose.Email;
using Aspose.Email.Mapi;
using Aspose.Email.Storage.Pst;
using Aspose.Email.Storage.Mbox;
using Aspose.Email.Clients;
using Aspose.Email.Clients.Imap;

using iText.Kernel.Pdf;
using iText.Kernel.Pdf.Filespec;


namespace MacMBoxExport
{
    public partial class ViewController : NSViewController
    {
        #region Threads

        // BackGround Thread for File Conversion
        #region Thread01
        private void bkThreadTab4Next_DoWork(object sender, DoWorkEventArgs eArgs)
        {
            // Writes the start banner with the current local time. It has its own try so that a
            // failure to write the log is itself logged and does not stop the export from
            // starting.
            try
            {
                Log.WriteLog("\n\n");
                Log.WriteLog("----------------------------------------------");
                Log.WriteLog("Start Date & Time : " + System.DateTime.Now.ToString());
                Log.WriteLog("----------------------------------------------");
                Log.WriteLog("\n");
            }
            catch (Exception ex)
            {
                // Every catch in this method formats the exception the same way: {0} receives the
                // whole exception object, so the log entry carries its type, message and stack
                // trace, followed by a fixed tag such as VC.Thread01 that identifies which catch
                // produced the entry.
                string strvExcep = (string.Format("{0} exception caught", ex));
                Log.WriteErrorLog(" " + strvExcep + " in VC.Thread01");
            }

            // Start conversion

            PersonalStorage tempPstObj = null;
            // Everything from setup to the final UI notification sits in this one try. An
            // exception that escapes the inner handlers ends the run through
            // OnExportCompleteInCaseOfError, and the finally at the end disposes the PST store
            // whichever way the method leaves.
            try
            {
                // GetExportTypeString turns the iExportType field into the text written to the
                // log; the same field is compared against ExportType members throughout the method
                // to choose every format-specific branch.
                string strExportType = GetExportTypeString(iExportType);
                Log.WriteLog("Saving Type : " + strExportType);
                Log.WriteLog("\n");
                // The timestamp is taken once so every name built from it during this run carries
                // the same text.
                DateTime convDateTime = DateTime.Now;

                // GetDateTimeFormats returns every standard format of the timestamp for the
                // current culture. Entry 15 of that array is used below as the common name stem
                // for the PST file, the THUNDERBIRD folder pair and the IMAP and GMAIL root
                // folders, so its exact text depends on the culture the process runs under.
                string[] dateAndTime = convDateTime.GetDateTimeFormats();
                
                
                // ThreadInitializaion runs once, after the export type is logged and before any
                // destination is prepared or any input is read.
                ThreadInitializaion();

                // pstFolderInfoBase stays on the PST root for the whole run, while pstFolderInfo
                // is the folder messages are currently added to; it is reset to the root at the
                // start of each input and then moved down the input's folder path.
                FolderInfo pstFolderInfoBase = null;
                FolderInfo pstFolderInfo = null;
                // tempSavePath holds the THUNDERBIRD .sbd directory once it is built and stays
                // empty for every other export type.
                string tempSavePath = "";
                // tb_mboxStoreWriter and its stream receive the messages of single-file inputs in
                // a THUNDERBIRD export. They are opened once during setup and closed only after
                // the whole input loop has finished.
                MboxrdStorageWriter tb_mboxStoreWriter = null;
                FileStream tb_mboxStoreFile = null;


                
                // PST exports create one new store per run. The loop inserts a counter before the
                // extension until the name is free: if the plain stem-based name exists it tries
                // the name with _1, then _2, and so on, so an earlier export file is never
                // overwritten.
                if (iExportType==(int)ExportType.PST)
                {
                    string documentName = dateAndTime[15];
                    string tempPSTPath = strDestFilePath + "/" + documentName + "_TalsaTix.pst";
                    int file_NameCount = 1;
                    while (File.Exists(tempPSTPath))
                    {
                        tempPSTPath = strDestFilePath + "/" + documentName + "_TalsaTix_" + file_NameCount.ToString() + ".pst";
                        file_NameCount++;
                    }
                    try
                    {
                        // Creates the store in Unicode PST format and points both folder
                        // references at its root, so an input that maps to no folder path adds its
                        // messages directly to the root.
                        tempPstObj= PersonalStorage.Create(tempPSTPath, FileFormatVersion.Unicode);
                        pstFolderInfoBase = tempPstObj.RootFolder;
                        pstFolderInfo = pstFolderInfoBase;

                        // The store's display name is set to the same stem-based text used for the
                        // file name, without the .pst extension.
                        tempPstObj.Store.ChangeDisplayName(documentName+"_TalsaTix");
                    }
                    catch (Exception ex)
                    {
                        string strvExcep = (string.Format("{0} exception caught", ex));
                        Log.WriteErrorLog(" " + strvExcep + " in VC.Thread02");
                        // If the store cannot be created, the export is abandoned before any input
                        // is read. The error completion handler is queued to the UI thread and the
                        // return skips the loop, while the finally still disposes tempPstObj when
                        // Create succeeded and only the display-name step failed.
                        BeginInvokeOnMainThread(
                                () =>
                                {
                                    OnExportCompleteInCaseOfError();
                                }
                            );
                        return;
                    }

                }
                
                // returnFlags becomes 1 when no THUNDERBIRD profile location is found; the
                // per-input folder mapping then builds its .sbd tree under strDestFilePath instead
                // of tempSavePath.
                int returnFlags = 0;

                // mboxStoreWriter and mboxStoreFile are the per-input mbox output for MBOX exports
                // and for folder inputs of THUNDERBIRD exports. Each input opens its own pair, and
                // the end of each pass of the input loop closes and clears them.
                MboxrdStorageWriter mboxStoreWriter = null;
                FileStream mboxStoreFile = null;

                if (iExportType == (int)ExportType.THUNDERBIRD)
                {
                    // Both FindThunderbirdPath and GetTBDefaultProfile must return a non-empty
                    // string; if either is empty, returnFlags is set to 1 and the export continues
                    // with the strDestFilePath already chosen.
                    if (FindThunderbirdPath().Length > 0)
                    {
                        tempSavePath = GetTBDefaultProfile();
                        if (tempSavePath.Length <= 0)
                        {
                            returnFlags = 1;
                        }
                        else
                        {
                            string documentName = dateAndTime[15];
                            string tbprofilepath = tempSavePath;
                            // Inside the profile folder the code creates a pair that shares one
                            // name: a directory with a .sbd extension and a file without
                            // extension. With profile P and name X, built from a fixed prefix and
                            // the stem, the pair is P/X.sbd and P/X, and all per-folder output is
                            // nested under P/X.sbd.
                            tempSavePath = tempSavePath + "/TalsaTix_" + documentName + ".sbd";
                            
                            // Both the displayed destination and strDestFilePath are redirected to
                            // the .sbd directory, so later path building and the destination line
                            // of the final log use it instead of the folder chosen in the UI.
                            strDestFilePathForDisplay = tempSavePath;

                            strDestFilePath = tempSavePath;
                            
                            try
                            {
                                // A failure to create the directory is only logged; the
                                // Directory.Exists check that follows decides whether the
                                // root-level mbox file is opened at all.
                                Directory.CreateDirectory(tempSavePath);
                            }
                            catch (Exception ex)
                            {
                                string strvExcep = (string.Format("{0} exception caught", ex));
                                Log.WriteErrorLog(" " + strvExcep + " in VC.Thread03");
                            }
                            if (Directory.Exists(tempSavePath))
                            {

                                try
                                {
                                    // The root-level mbox file sits beside the .sbd directory in
                                    // the profile folder, not inside it.
                                    string tempSaveFilePath = tbprofilepath + "/TalsaTix_" + documentName;

                                    try
                                    {
                                        // FileMode.Create truncates an existing file of the same
                                        // name, so the root-level mbox starts empty each run. If
                                        // opening fails, the mbox alert is shown but setup
                                        // continues and tb_mboxStoreWriter can stay null; later
                                        // writes for single-file inputs then throw and are logged
                                        // one message at a time.
                                        tb_mboxStoreFile = new FileStream(tempSaveFilePath, FileMode.Create, FileAccess.Write);
                                        tb_mboxStoreWriter = new MboxrdStorageWriter(tb_mboxStoreFile, false);
                                    }
                                    catch (Exception ex)
                                    {
                                        string strvExcep = (string.Format("{0} exception caught", ex));
                                        Log.WriteErrorLog(" " + strvExcep + " in VC.Thread04");
                                        if (tb_mboxStoreWriter != null)
                                        {
                                            tb_mboxStoreWriter.Dispose();
                                        }
                                        BeginInvokeOnMainThread(
                                                () =>
                                                {
                                                    MboxErrorAlert();
                                                }
                                            );
                                    }

                                }
                                catch (Exception ex)
                                {
                                    string strvExcep = (string.Format("{0} exception caught", ex));
                                    Log.WriteErrorLog(" " + strvExcep + " in VC.Thread05");
                                }


                            }


                        }


                    }
                    else
                    {
                        returnFlags = 1;

                    }
                }

                // Remote exports connect once before the input loop, and only when there is at
                // least one input; with an empty inputListFin no client is created in this block.
                if (iExportType == (int)ExportType.IMAP || iExportType == (int)ExportType.GMAIL)
                {
                    try // imap client
                    {

                        if (inputListFin.Count > 0)
                        {
                            int uport = 993;
                            // The port text from the UI replaces the default of 993. Int32.Parse
                            // throws on text that is not a number; that exception skips the inner
                            // handlers, lands in the outer catch of this block and is reported
                            // like any other connection error.
                            uport = Int32.Parse(IMAPPort);
                            try
                            {
                                // The client is built from the host, port, account and password
                                // fields, and SecurityOptions.Auto is set only after construction
                                // succeeds.
                                imapClient = new ImapClient(IMAPHost, uport, IMAPEmail, IMAPPass);
                                imapClient.SecurityOptions = SecurityOptions.Auto;
                            }
                            catch (Exception ex)
                            {


                                string strException = (string.Format("{0} exception caught", ex));
                                Log.WriteErrorLog(" " + strException + " in VC.Thread0201");

                                // Connection errors are classified by searching the formatted
                                // exception text, ignoring case: "Invalid Credentials" or "NO
                                // LOGIN failed" shows the login alert, "TimeoutException" shows
                                // the timeout alert, and anything else shows the generic IMAP
                                // alert. Because the text includes the exception's type name, a
                                // TimeoutException is matched by its type even when its message
                                // does not mention a timeout.
                                if (strException.IndexOf("Invalid Credentials", System.StringComparison.CurrentCultureIgnoreCase) != -1)
                                {
                                    BeginInvokeOnMainThread(
                                            () =>
                                            {
                                                IMAPLoginAlert();
                                            }
                                        );

                                }
                                else if (strException.IndexOf("TimeoutException", System.StringComparison.CurrentCultureIgnoreCase) != -1)
                                {
                                    BeginInvokeOnMainThread(
                                            () =>
                                            {
                                                IMAPTimeOutAlert();
                                            }
                                        );

                                }
                                else if (strException.IndexOf("NO LOGIN failed", System.StringComparison.CurrentCultureIgnoreCase) != -1)
                                {
                                    BeginInvokeOnMainThread(
                                             () =>
                                             {
                                                 IMAPLoginAlert();
                                             }
                                         );

                                }
                                else
                                {
                                    BeginInvokeOnMainThread(
                                            () =>
                                            {
                                                IMAPAlert();
                                            }
                                        );

                                }
                                // After the alert, four separate queued calls return the UI to the
                                // previous step: hide the progress bar, show the close button,
                                // enable Back and then run the Back handler with a null sender.
                                // They run asynchronously on the UI thread while this method
                                // returns without calling either completion handler.
                                BeginInvokeOnMainThread(
                                     () =>
                                     {
                                         HideFirstProgressBar();
                                     }
                                 );
                                BeginInvokeOnMainThread(
                                     () =>
                                     {
                                         ShowXButton();
                                     }
                                 );
                                BeginInvokeOnMainThread(
                                     () =>
                                     {
                                         EnableTab4BackButton();
                                     }
                                );
                                BeginInvokeOnMainThread(
                                     () =>
                                     {
                                         BackButtonClick(null);
                                     }
                                );

                                return;
                            }
                            
                            try
                            {
                                // The AccessToken value is discarded; an exception from reading it
                                // is only logged and does not stop the export.
                                _ = imapClient.AccessToken;
                            }
                            catch (Exception ex)
                            {
                                string strvExcep = (string.Format("{0} exception caught", ex));
                                Log.WriteErrorLog(" " + strvExcep + " in VC.Thread020101");
                            }

                            try
                            {
                                // CurrentConnection is read as a probe of the new client. If the
                                // read throws, the export is abandoned with the same UI reset as a
                                // failed login, but no alert is shown to explain it.
                                _ = imapClient.CurrentConnection;
                            }
                            catch (Exception ex)
                            {
                                string strvExcep = (string.Format("{0} exception caught", ex));
                                Log.WriteErrorLog(" " + strvExcep + " in VC.Thread020102");
                                BeginInvokeOnMainThread(
                                     () =>
                                     {
                                         HideFirstProgressBar();
                                     }
                                 );
                                BeginInvokeOnMainThread(
                                     () =>
                                     {
                                         ShowXButton();
                                     }
                                 );
                                BeginInvokeOnMainThread(
                                     () =>
                                     {
                                         EnableTab4BackButton();
                                     }
                                );
                                BeginInvokeOnMainThread(
                                     () =>
                                     {
                                         BackButtonClick(null);
                                     }
                                );


                                return;
                            }

                            // A null client gets the same logging and UI reset before the method
                            // returns, so the loop never starts without a client object for a
                            // non-empty input list.
                            if (imapClient == null)
                            {
                                Log.WriteErrorLog("imapclient is null in VC.Thread0203");
                                BeginInvokeOnMainThread(
                                     () =>
                                     {
                                         HideFirstProgressBar();
                                     }
                                 );
                                BeginInvokeOnMainThread(
                                     () =>
                                     {
                                         ShowXButton();
                                     }
                                 );
                                BeginInvokeOnMainThread(
                                     () =>
                                     {
                                         EnableTab4BackButton();
                                     }
                                );
                                BeginInvokeOnMainThread(
                                     () =>
                                     {
                                         BackButtonClick(null);
                                     }
                                );


                                return;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        string strvExcep = (string.Format("{0} exception caught", ex));
                        Log.WriteErrorLog(" " + strvExcep + " in VC.Thread0204");

                        if (strvExcep.IndexOf("Invalid Credentials", System.StringComparison.CurrentCultureIgnoreCase) != -1)
                        {
                            BeginInvokeOnMainThread(
                                  () =>
                                  {
                                      IMAPLoginAlert();
                                  }
                               );
                        }
                        else if (strvExcep.IndexOf("TimeoutException", System.StringComparison.CurrentCultureIgnoreCase) != -1)
                        {
                            BeginInvokeOnMainThread(
                                  () =>
                                  {
                                      IMAPTimeOutAlert();
                                  }
                               );

                        }
                        else if (strvExcep.IndexOf("NO LOGIN failed", System.StringComparison.CurrentCultureIgnoreCase) != -1)
                        {
                            BeginInvokeOnMainThread(
                                  () =>
                                  {
                                      IMAPLoginAlert();
                                  }
                               );

                        }
                        else
                        {
                            BeginInvokeOnMainThread(
                                  () =>
                                  {
                                      IMAPAlert();
                                  }
                               );

                        }

                        BeginInvokeOnMainThread(
                                 () =>
                                 {
                                     HideFirstProgressBar();
                                 }
                            );
                        BeginInvokeOnMainThread(
                                 () =>
                                 {
                                     ShowXButton();
                                 }
                            );
                        BeginInvokeOnMainThread(
                                 () =>
                                 {
                                     EnableTab4BackButton();
                                 }
                            );
                        BeginInvokeOnMainThread(
                                 () =>
                                 {
                                     BackButtonClick(null);
                                 }
                            );

                        return;
                    }

                    // The stem is read again here for the remote root folder name; it comes from
                    // the same timestamp array as the PST and THUNDERBIRD names.
                    string documentName = dateAndTime[15];

                    // Without bDefaultFolder, every remote input is placed under one new root
                    // folder built from the fixed prefix and the stem. From here on,
                    // strDestFilePath holds a server folder name rather than a local path.
                    if (!bDefaultFolder)
                    {
                        strDestFilePath = "TalsaTix_"+documentName;
                        if (iExportType == (int)ExportType.IMAP)
                        {
                            try
                            {
                                // When the server's hierarchy delimiter is ".", the stem-based
                                // name is replaced by "MU" or the first free "MU<n>": if MU and
                                // MU1 already exist, the name becomes MU2. The counter gives up
                                // once it passes 1000 and keeps the last candidate, MU1000, even
                                // if that folder exists.
                                if (imapClient.Delimiter=="." )
                                {
                                    strDestFilePath = "MU";

                                    int tempFolder_NameCount = 1;
                                    while (imapClient.ExistFolder(strDestFilePath))
                                    {
                                        if (tempFolder_NameCount > 1000)
                                        {
                                            break;
                                        }
                                        strDestFilePath = "MU" + tempFolder_NameCount.ToString();
                                        tempFolder_NameCount++;
                                    }


                                }
                                                                
                            }
                            catch (Exception ex)
                            {
                                string strvExcep = (string.Format("{0} exception caught", ex));
                                Log.WriteErrorLog(" " + strvExcep + " in VC.Thread020401");
                            }
                            try
                            {
                                // CreateIMAPFolder can rewrite the name through its ref parameter.
                                // A return value of 1 triggers one more attempt with the name
                                // prefixed by "INBOX."; any other return value is accepted without
                                // a further check.
                                if (CreateIMAPFolder(ref strDestFilePath, imapClient) == 1)
                                {
                                    strDestFilePath = "INBOX." +strDestFilePath ;
                                    CreateIMAPFolder(ref strDestFilePath, imapClient);
                                }
                            }
                            catch (Exception ex)
                            {
                                string strvExcep = (string.Format("{0} exception caught", ex));
                                Log.WriteErrorLog(" " + strvExcep + " in VC.Thread0204012");
                            }
                        }
                        else
                        {
                            // For GMAIL the root folder is created with the stem-based name as it
                            // is, without delimiter handling and without the INBOX fallback used
                            // for IMAP.
                            CreateIMAPFolder(ref strDestFilePath, imapClient);
                        }
                        
                    }

                }

                // iInputFlags is the shared index into inputListFin, InputFlagList,
                // inputListFinRoot, destPathList and the per-input count and status lists. Every
                // path that abandons an input and continues with the next one advances it first,
                // and the end of a normal pass advances it once.
                int iInputFlags = 0;

                // Setup is finished at this point, so the first progress bar is hidden before
                // per-input progress starts.
                BeginInvokeOnMainThread(
                          () =>
                          {
                              HideFirstProgressBar();
                          }
                      );

                // IntermediateProgress and iCurMsgFilesCount accumulate across all inputs of the
                // run and are reset only here.
                IntermediateProgress = 0;
                iCurMsgFilesCount = 0;
                // IMAP and GMAIL branches overwrite strDestFilePath with each input's server
                // folder name. Keeping the value from setup lets every pass start again from the
                // run's root instead of nesting under the previous input's folder.
                string strDestFilePath_First=strDestFilePath;
                

                foreach (string input_row in inputListFin)
                {
                    // StopFlag is checked before each input. Once it is set, the remaining inputs
                    // get no status entries, and the summary and the last processed input are
                    // marked as aborted.
                    if (StopFlag)
                        break;

                    strDestFilePath = strDestFilePath_First;
                    
                    string strCsvAttachmentDir = string.Empty;
                    string strCsvFileName = string.Empty;

                    // The display counters are refreshed before the input's status entry is added,
                    // so the UI updates queued below show the new input.
                    iInputListForIndexForDisplay++;
                    Tab4FolderCountStatusUpdateStr = iCurFoldersCount.ToString() + "/" + iTotFoldersCount.ToString();
                    Tab4FilesCountStatusUpdateStr = iCurMsgFilesinFolderCount.ToString();

                    // Each input adds its own entries at position iInputFlags in
                    // ExportedStatusList and TotConvertedEmailCountList, starting as "in progress"
                    // with zero converted messages; later code changes those entries through the
                    // same index.
                    ExportedStatusList.Insert(iInputFlags, "in progress"); // initial status = "In Progress"
                    // iTotMailConverted counts conversions for this input only. It is reset here,
                    // so the 25-message limit applied when strProductType is "1" counts per input,
                    // not per run.
                    iTotMailConverted = 0;
                    TotConvertedEmailCountList.Insert(iInputFlags, iTotMailConverted);

                    // The two UI refreshes are queued on the main thread; the try only catches
                    // failures to queue them, not failures inside the handlers.
                    try
                    {
                        BeginInvokeOnMainThread(
                                () =>
                                {
                                    Tab4FolderStatusUpdate();
                                }
                         );


                        BeginInvokeOnMainThread(
                                 () =>
                                 {
                                     UpdateExportStatus();
                                 }
                           );
                    }
                    catch (Exception ex)
                    {
                        string strvExcep = (string.Format("{0} exception caught", ex));
                        Log.WriteErrorLog(" " + strvExcep + " in VC.Thread06");
                    }

                    if (iExportType == (int)ExportType.PST)
                    {
                        // Every input resolves its PST folder path starting from the store root,
                        // so paths from different inputs do not nest inside each other.
                        pstFolderInfo = pstFolderInfoBase;
                    }

                    // Substring(0, 1) throws on an empty input string; nothing catches that before
                    // the outer handler, which ends the whole export.
                    char firstChar = input_row.Substring(0, 1)[0];

                    // InputFlagList tells how each input was selected. EmlType.File inputs are
                    // single message files handled by the else branch below; every other value is
                    // a folder whose files are collected here.
                    int emlType = InputFlagList[iInputFlags];

                    string pathFolderWrite = "";

                    string project_path = input_row;

                    string[] eachFileSource = null;
                    int folderNameIndex = -1;
                    if (emlType != (int)EmlType.File)
                    {
                        try
                        {

                            string strxCopyPath = "";

                            // The parent of the input's root folder is cut from the destination
                            // path to get the relative path kept in the output. With root
                            // "/Users/a/Mail/Inbox", the parent is "/Users/a/Mail" (13
                            // characters), so "/Users/a/Mail/Inbox/Sub" becomes "Inbox/Sub" after
                            // removing 14 characters, the extra one being the slash.
                            folderNameIndex = inputListFinRoot[iInputFlags].LastIndexOf("/", StringComparison.CurrentCultureIgnoreCase);
                            if (folderNameIndex != -1)
                            {
                                strxCopyPath = inputListFinRoot[iInputFlags].Remove(folderNameIndex);

                            }


                            // If the root path has no slash, strxCopyPath stays empty and
                            // Remove(0, 1) drops just the first character of the destination path.
                            pathFolderWrite = destPathList[iInputFlags].Remove(0, strxCopyPath.Length + 1);

                            // Read Outlook mac source

                            if (InputFlagList[iInputFlags] == (int)EmlType.MacOutlookIdentityFolder)
                            {

                                // file_NameCount tracks how many names eachFileSource already
                                // holds so each later subfolder list can be appended after them.
                                int file_NameCount = 0;
                                if (Directory.Exists(project_path + "/cur"))
                                {
                                    // For this type only the cur, new and tmp subfolders are read,
                                    // each recursively; files sitting directly in project_path are
                                    // not included. If none of the three folders exists,
                                    // eachFileSource stays null.
                                    eachFileSource = Directory.GetFiles(project_path + "/cur", "*.*", SearchOption.AllDirectories);
                                    file_NameCount = eachFileSource.Length;
                                }
                                if (Directory.Exists(project_path + "/new"))
                                {
                                    if (file_NameCount > 0)
                                    {
                                        string[] tmpSrcNew = Directory.GetFiles(project_path + "/new", "*.*", SearchOption.AllDirectories);
                                        if (tmpSrcNew.Length > 0)
                                        {
                                            // Array.Resize grows the array and Array.Copy places
                                            // the new names after the existing ones. With 3 files
                                            // in cur and 2 in new, the array ends with 5 names,
                                            // the cur files first.
                                            Array.Resize(ref eachFileSource, file_NameCount + tmpSrcNew.Length);
                                            Array.Copy(tmpSrcNew, 0, eachFileSource, file_NameCount, tmpSrcNew.Length);
                                        }
                                        file_NameCount = eachFileSource.Length;
                                    }
                                    else
                                    {
                                        // When cur produced nothing, the list from new becomes the
                                        // array instead of being appended to it.
                                        eachFileSource = Directory.GetFiles(project_path + "/new", "*.*", SearchOption.AllDirectories);
                                        file_NameCount = eachFileSource.Length;
                                    }
                                }
                                if (Directory.Exists(project_path + "/tmp"))
                                {
                                    // The tmp files are appended the same way; file_NameCount is
                                    // not updated afterwards because no later step reads it.
                                    if (file_NameCount > 0)
                                    {
                                        string[] tmpSrcNew = Directory.GetFiles(project_path + "/tmp", "*.*", SearchOption.AllDirectories);
                                        if (tmpSrcNew.Length > 0)
                                        {
                                            Array.Resize(ref eachFileSource, file_NameCount + tmpSrcNew.Length);
                                            Array.Copy(tmpSrcNew, 0, eachFileSource, file_NameCount, tmpSrcNew.Length);
                                        }
                                    }
                                    else
                                    {
                                        eachFileSource = Directory.GetFiles(project_path + "/tmp", "*.*", SearchOption.AllDirectories);
                                        file_NameCount = eachFileSource.Length;
                                    }
                                }

                            }
                            else if (InputFlagList[iInputFlags] == (int)EmlType.MacOutlookFolder || InputFlagList[iInputFlags] == (int)EmlType.Folder)
                            {
                                // Plain folders start with their own top-level files and then
                                // append everything found recursively under cur, new and tmp.
                                // file_NameCount is refreshed after each step so the next append
                                // starts at the current end of the array.
                                eachFileSource = Directory.GetFiles(project_path, "*.*", SearchOption.TopDirectoryOnly);
                                int file_NameCount = eachFileSource.Length;

                                if (Directory.Exists(project_path + "/cur"))
                                {
                                    string[] tmpSrcNew = Directory.GetFiles(project_path + "/cur", "*.*", SearchOption.AllDirectories);
                                    if (tmpSrcNew.Length > 0)
                                    {
                                        Array.Resize(ref eachFileSource, file_NameCount + tmpSrcNew.Length);
                                        Array.Copy(tmpSrcNew, 0, eachFileSource, file_NameCount, tmpSrcNew.Length);
                                    }
                                }
                                file_NameCount = eachFileSource.Length;
                                if (Directory.Exists(project_path + "/new"))
                                {
                                    string[] tmpSrcNew = Directory.GetFiles(project_path + "/new", "*.*", SearchOption.AllDirectories);
                                    if (tmpSrcNew.Length > 0)
                                    {
                                        Array.Resize(ref eachFileSource, file_NameCount + tmpSrcNew.Length);
                                        Array.Copy(tmpSrcNew, 0, eachFileSource, file_NameCount, tmpSrcNew.Length);
                                    }
                                }
                                file_NameCount = eachFileSource.Length;
                                if (Directory.Exists(project_path + "/tmp"))
                                {
                                    string[] tmpSrcNew = Directory.GetFiles(project_path + "/tmp", "*.*", SearchOption.AllDirectories);
                                    if (tmpSrcNew.Length > 0)
                                    {
                                        Array.Resize(ref eachFileSource, file_NameCount + tmpSrcNew.Length);
                                        Array.Copy(tmpSrcNew, 0, eachFileSource, file_NameCount, tmpSrcNew.Length);
                                    }
                                }
                            }
                            else if (InputFlagList[iInputFlags] == (int)EmlType.GmailFolder)
                            {
                                // Folders of type GmailFolder contribute only the files directly
                                // inside them, with no subfolders.
                                eachFileSource = Directory.GetFiles(project_path, "*.*", SearchOption.TopDirectoryOnly);
                            }

                        }
                        catch (Exception ex)
                        {
                            // A failure while computing the relative path or listing files skips
                            // the whole input after advancing the shared index.
                            string strvExcep = (string.Format("{0} exception caught", ex));
                            Log.WriteErrorLog(" " + strvExcep + " in VC.Thread07");
                            iInputFlags++;
                            continue;
                        }



                        // folderPath is a working copy of the relative path that loses one leading
                        // segment per pass, while pathFolderWrite keeps the full relative path for
                        // the later branches.
                        int folderindex = 0;
                        string folderPath = pathFolderWrite;
                        if (iExportType == (int)ExportType.PST)
                        {
                            try
                            {
                                // The loop moves down one segment per pass. For "Inbox/Work/2020"
                                // it opens or adds Inbox under the current folder, then Work, and
                                // the final segment 2020 is handled by the else branch, leaving
                                // pstFolderInfo on the deepest folder.
                                while (folderindex != -1)
                                {
                                    folderindex = folderPath.IndexOf('/');
                                    if (folderindex != -1)
                                    {
                                        string tempFolderExtracted = folderPath.Substring(0, folderindex);
                                        // A null result from GetSubFolder means no matching folder
                                        // under the current one, so AddSubFolder creates it;
                                        // either way the pointer moves down one level.
                                        FolderInfo pstSubfolder1 = pstFolderInfo.GetSubFolder(tempFolderExtracted, true);
                                        if (pstSubfolder1 == null)
                                        {
                                            pstFolderInfo = pstFolderInfo.AddSubFolder(tempFolderExtracted);
                                        }
                                        else
                                        {
                                            pstFolderInfo = pstSubfolder1;
                                        }
                                        // Removing the segment together with its slash leaves the
                                        // rest of the path for the next pass: "Inbox/Work/2020"
                                        // becomes "Work/2020".
                                        folderPath = folderPath.Remove(0, folderindex + 1);
                                    }
                                    else
                                    {

                                        FolderInfo pstSubfolder1 = pstFolderInfo.GetSubFolder(folderPath, true);
                                        if (pstSubfolder1 == null)
                                        {
                                            pstFolderInfo = pstFolderInfo.AddSubFolder(folderPath);
                                        }
                                        else
                                        {

                                            pstFolderInfo = pstSubfolder1;
                                        }

                                        // The last segment has no slash after it, so the loop ends
                                        // here instead of through the while condition.
                                        break;
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // If any PST folder cannot be found or created, the input is
                                // skipped after advancing the shared index.
                                string strvExcep = (string.Format("{0} exception caught", ex));
                                Log.WriteErrorLog(" " + strvExcep + " in VC.Thread08");
                                iInputFlags++;
                                continue;
                            }

                        }

                        if (iExportType != (int)ExportType.PST)
                        {
                            string tempFolderPath = "";

                            // THUNDERBIRD folder inputs mirror the relative path as nested .sbd
                            // directories. Without a profile (returnFlags equal to 1) the tree
                            // starts at strDestFilePath; otherwise it starts at the .sbd directory
                            // built during setup.
                            if (iExportType == (int)ExportType.THUNDERBIRD)
                            {
                                try
                                {
                                    if (returnFlags == 1)
                                    {
                                        tempFolderPath = strDestFilePath;
                                    }
                                    else
                                    {
                                        tempFolderPath = tempSavePath;
                                    }
                                    
                                    string tb_MboxloopFilePath = "";
                                    // Each element of the array returned by getSubDirInfo is
                                    // treated as one nesting level; a null array creates no
                                    // folders and opens no writer for this input.
                                    string[] tmpArray = getSubDirInfo(pathFolderWrite);
                                    if (tmpArray != null)
                                    {
                                        for (int i = 0; i < tmpArray.Length; i++)
                                        {
                                            string EachDirectory = tmpArray[i];
                                            // Each level keeps its parent path before descending.
                                            // With base B and levels Inbox and Sub, the loop makes
                                            // B/Inbox.sbd with the file B/Inbox beside it, then
                                            // B/Inbox.sbd/Sub.sbd with the file B/Inbox.sbd/Sub,
                                            // which is the one that receives the messages.
                                            tb_MboxloopFilePath = tempFolderPath;
                                            tempFolderPath = tempFolderPath + "/" + EachDirectory + ".sbd";

                                            if (!Directory.Exists(tempFolderPath))
                                            {
                                                Directory.CreateDirectory(tempFolderPath);
                                            }

                                            if (Directory.Exists(tempFolderPath))
                                            {

                                                try
                                                {
                                                    string tb_MboxloopFile = tb_MboxloopFilePath + "/" + EachDirectory;

                                                    // Only a missing file is created. The last level
                                                    // opens a new mbox writer on it, while earlier
                                                    // levels get an empty file so every .sbd directory
                                                    // has a matching file. If the last level's file
                                                    // already exists, no writer is opened for this
                                                    // input.
                                                    if (!File.Exists(tb_MboxloopFile))
                                                    {
                                                        if (i == tmpArray.Length - 1)
                                                        {
                                                            try
                                                            {

                                                                mboxStoreFile = new FileStream(tb_MboxloopFile, FileMode.Create, FileAccess.Write);
                                                                mboxStoreWriter = new MboxrdStorageWriter(mboxStoreFile, false);
                                                            }
                                                            catch (Exception ex)
                                                            {
                                                                // A failure to open the last level's mbox is logged
                                                                // and reported with the mbox alert.
                                                                string strvExcep = (string.Format("{0} exception caught", ex));
                                                                Log.WriteErrorLog(" " + strvExcep + " in VC.Thread09");
                                                                if (mboxStoreWriter != null)
                                                                {
                                                                    mboxStoreWriter.Dispose();
                                                                }
                                                                BeginInvokeOnMainThread(
                                                                     () =>
                                                                     {
                                                                         MboxErrorAlert();
                                                                     }
                                                                 );
                                                                iInputFlags++;
                                                                continue;
                                                            }

                                                        }
                                                        else
                                                        {
                                                            File.Create(tb_MboxloopFile).Close();
                                                        }

                                                    }

                                                }
                                                catch (Exception ex)
                                                {
                                                    string strvExcep = (string.Format("{0} exception caught", ex));
                                                    Log.WriteErrorLog(" " + strvExcep + " in VC.Thread10");
                                                    iInputFlags++;
                                                }

                                            }
                                        }
                                    }

                                }
                                catch (Exception ex)
                                {
                                    // Any other failure while building the THUNDERBIRD tree skips
                                    // the input after advancing the shared index.
                                    string strvExcep = (string.Format("{0} exception caught", ex));
                                    Log.WriteErrorLog(" " + strvExcep + " in VC.Thread11");
                                    iInputFlags++;
                                    continue;
                                }
                            }
                            else if (iExportType == (int)ExportType.IMAP)
                            {
                                // With bDefaultFolder, each IMAP input keeps its own relative path
                                // as the server folder name instead of going under a run root.
                                if (bDefaultFolder)
                                {
                                    string tempFolderDefault = string.Empty;
                                    tempFolderPath = pathFolderWrite;
                                    if (imapClient.Delimiter == ".")
                                    {
                                        // With a "." delimiter, dots already in the local path
                                        // become "-" first, so they cannot be read as hierarchy
                                        // breaks once "/" is turned into "." below.
                                        tempFolderPath = tempFolderPath.Replace(".", "-");
                                    }
                                    if ((imapClient.Delimiter != "/"))
                                    {
                                        // The switch picks a replacement for delimiter characters
                                        // that already appear in folder names: "_" for most
                                        // punctuation, "." when the delimiter itself is "_". A
                                        // delimiter not listed leaves tempFolderDefault empty, so
                                        // its occurrences are simply removed from the name.
                                        switch (imapClient.Delimiter)
                                        {
                                            case "`":
                                            case "~":
                                            case "!":
                                            case "@":
                                            case "#":
                                            case "$":
                                            case "%":
                                            case "^":
                                            case "&":
                                            case "(":
                                            case ")":
                                            case "-":
                                                {
                                                    tempFolderDefault = "_";
                                                }
                                                break;
                                            case "_":
                                                {
                                                    tempFolderDefault = ".";
                                                }
                                                break;
                                            case "+":
                                            case "=":
                                            case "[":
                                            case "{":
                                            case "}":
                                            case "]":
                                            case "'":
                                            case ";":
                                            case ".":
                                            case ",":
                                                {
                                                    tempFolderDefault = "_";
                                                }
                                                break;

                                        }

                                        // Order matters here: delimiter characters already in
                                        // names are replaced before "/" is turned into the
                                        // delimiter, otherwise the new separators would be
                                        // replaced too. With delimiter "_", "Inbox/my_mail"
                                        // becomes "Inbox/my.mail" and then "Inbox_my.mail".
                                        tempFolderPath = tempFolderPath.Replace(imapClient.Delimiter, tempFolderDefault);

                                        tempFolderPath = tempFolderPath.Replace("/", imapClient.Delimiter);
                                    }

                                    // The name is saved before creation because CreateIMAPFolder
                                    // can rewrite it, and the INBOX fallback below needs the name
                                    // without the "[IMAP]/" prefix.
                                    string tempfolderNameSave = tempFolderPath;

                                    CreateIMAPFolder(ref tempFolderPath, imapClient);

                                    // If the folder still does not exist after creation, the name
                                    // is retried under the literal "[IMAP]/" prefix, and if that
                                    // attempt returns 1, under "INBOX." followed by the saved
                                    // name.
                                    if (!imapClient.ExistFolder(tempFolderPath))
                                    {
                                        // In case of INBOX.dsd1 and Inbox.project03 case
                                        tempFolderPath = "[IMAP]/" + tempFolderPath;
                                        if (CreateIMAPFolder(ref tempFolderPath, imapClient) == 1)
                                        {
                                            tempFolderPath = "INBOX." + tempfolderNameSave;
                                            CreateIMAPFolder(ref tempFolderPath, imapClient);
                                        }
                                    }
                                }

                                else
                                {
                                    string tempFolderDefault = string.Empty;
                                    // Without bDefaultFolder, the input's path is joined under the
                                    // run root; dots are changed to "-" only in the root name,
                                    // before the relative path is appended, and the delimiter
                                    // mapping below then applies to the whole joined name.
                                    tempFolderPath = strDestFilePath;
                                    if (imapClient.Delimiter == ".")
                                    {
                                        tempFolderPath = tempFolderPath.Replace(".", "-");
                                    }
                                    tempFolderPath = tempFolderPath + "/" + pathFolderWrite;

                                    if ((imapClient.Delimiter != "/"))
                                    {
                                        switch (imapClient.Delimiter)
                                        {
                                            case "`":
                                            case "~":
                                            case "!":
                                            case "@":
                                            case "#":
                                            case "$":
                                            case "%":
                                            case "^":
                                            case "&":
                                            case "(":
                                            case ")":
                                            case "-":
                                                {
                                                    tempFolderDefault = "_";
                                                }
                                                break;
                                            case "_":
                                                {
                                                    tempFolderDefault = ".";
                                                }
                                                break;
                                            case "+":
                                            case "=":
                                            case "[":
                                            case "{":
                                            case "}":
                                            case "]":
                                            case "'":
                                            case ";":
                                            case ".":
                                            case ",":
                                                {
                                                    tempFolderDefault = "_";
                                                }
                                                break;

                                        }


                                        tempFolderPath = tempFolderPath.Replace(imapClient.Delimiter, tempFolderDefault);

                                        tempFolderPath = tempFolderPath.Replace("/", imapClient.Delimiter);
                                    }

                                    // Unlike the default-folder case, there is no existence check
                                    // and no "[IMAP]/" attempt; only a return value of 1 triggers
                                    // the "INBOX." retry.
                                    string tempfolderNameSave = tempFolderPath;
                                    if (CreateIMAPFolder(ref tempFolderPath, imapClient) == 1)
                                    {
                                        tempFolderPath = "INBOX." + tempfolderNameSave;
                                        CreateIMAPFolder(ref tempFolderPath, imapClient);
                                    }

                                }
                                // strDestFilePath now names the server folder that AppendMessages
                                // uses for this input; the next pass restores the run root from
                                // strDestFilePath_First.
                                strDestFilePath = tempFolderPath;
                            }
                            else if (iExportType == (int)ExportType.GMAIL)
                            {

                                // GMAIL uses "/" as it is, with no delimiter mapping. With
                                // bDefaultFolder the input's path is created directly, and if it
                                // still does not exist afterwards it is created again under the
                                // literal "[Gmail]/" prefix.
                                if (bDefaultFolder)
                                {
                                    tempFolderPath = pathFolderWrite;
                                    CreateIMAPFolder(ref tempFolderPath, imapClient);
                                    if (!imapClient.ExistFolder(tempFolderPath))
                                    {
                                        // in case of [Gmail]
                                        tempFolderPath = "[Gmail]/" + tempFolderPath;
                                        CreateIMAPFolder(ref tempFolderPath, imapClient);
                                    }

                                }
                                else
                                {
                                    // Without bDefaultFolder, the input's path is created under
                                    // the run root made during setup.
                                    tempFolderPath = strDestFilePath;
                                    tempFolderPath = tempFolderPath + "/" + pathFolderWrite;
                                    CreateIMAPFolder(ref tempFolderPath, imapClient);
                                }
                                strDestFilePath = tempFolderPath;
                            }
                            else
                            {
                                // All file-based formats mirror the relative path on disk;
                                // Directory.CreateDirectory creates every missing level at once
                                // and succeeds without change when the folder already exists.
                                tempFolderPath = strDestFilePath;
                                tempFolderPath = tempFolderPath + "/" + pathFolderWrite;
                                try
                                {
                                    Directory.CreateDirectory(tempFolderPath);
                                }
                                catch (Exception ex)
                                {
                                    string strvExcep = (string.Format("{0} exception caught", ex));
                                    Log.WriteErrorLog(" " + strvExcep + " in VC.Thread012");
                                }
                            }



                        }

                        // MBOX folder inputs write one mbox per folder inside the mirrored folder,
                        // named after the last path segment: "Inbox/Sub" gives
                        // <dest>/Inbox/Sub/Sub.mbox and "Inbox" gives <dest>/Inbox/Inbox.mbox.
                        if (iExportType == (int)ExportType.MBOX)
                        {
                            string tempMBOXFileName = string.Empty;
                            try
                            {
                                // A trailing slash is dropped first so the last segment is not
                                // empty. An empty relative path makes Substring throw, and the
                                // catch below then uses a fixed file name.
                                if (pathFolderWrite.Substring(pathFolderWrite.Length - 1, 1) == "/")
                                {
                                    pathFolderWrite = pathFolderWrite.Remove(pathFolderWrite.Length - 1, 1);
                                }
                                folderNameIndex = pathFolderWrite.LastIndexOf("/", StringComparison.CurrentCulture);
                                if (folderNameIndex != -1)
                                {

                                    string tempsubFolder = pathFolderWrite.Substring(folderNameIndex + 1, pathFolderWrite.Length - folderNameIndex - 1);
                                    tempMBOXFileName = strDestFilePath + "/" + pathFolderWrite + "/" + tempsubFolder + ".mbox";
                                }
                                else
                                {
                                    tempMBOXFileName = strDestFilePath + "/" + pathFolderWrite + "/" + pathFolderWrite + ".mbox";

                                }
                            }
                            catch (Exception ex)
                            {
                                string strvExcep = (string.Format("{0} exception caught", ex));
                                Log.WriteErrorLog(" " + strvExcep + " in VC.Thread13");
                                // Fallback name used whenever the segment-based name cannot be
                                // built.
                                tempMBOXFileName = strDestFilePath + "/" + pathFolderWrite + "/TalsaTix.mbox";

                            }
                            // The mbox file is opened only when the folder has at least one
                            // message file counted in TotFilesPerFolderCountList, so empty folders
                            // leave no empty mbox behind.
                            if (TotFilesPerFolderCountList[iInputFlags] > 0)
                            {

                                try
                                {
                                    int file_NameCount = 0;
                                    // Paths longer than 250 characters are cut to their first 250
                                    // characters and given a new extension; if that name exists,
                                    // _0, _1 and so on are inserted until it is free. A
                                    // 300-character path becomes 250 characters plus ".mbox", 255
                                    // in all.
                                    if (tempMBOXFileName.Length > 250)
                                    {
                                        string tempMBoxFileName1 = "";
                                        tempMBoxFileName1 = tempMBOXFileName.Remove(250);
                                        tempMBOXFileName = tempMBoxFileName1;
                                        tempMBOXFileName = tempMBOXFileName + ".mbox";

                                        file_NameCount = 0;
                                        while (File.Exists(tempMBOXFileName))
                                        {
                                            tempMBOXFileName = tempMBoxFileName1 + "_" + file_NameCount.ToString() + ".mbox";
                                            file_NameCount++;
                                        }
                                    }


                                    // Creating and deleting an empty file tests that the path can
                                    // be written; a failure is only logged, and the real open
                                    // below then fails on its own and skips the input.
                                    File.Create(tempMBOXFileName).Close();
                                    if (File.Exists(tempMBOXFileName))
                                    {
                                        File.Delete(tempMBOXFileName);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    string strvExcep = (string.Format("{0} exception caught", ex));
                                    Log.WriteErrorLog(" " + strvExcep + " in VC.Thread14");
                                }

                                try
                                {
                                    // FileMode.Create truncates an existing mbox of the same name.
                                    // If opening fails, the mbox alert is shown and the input is
                                    // skipped after advancing the shared index.
                                    mboxStoreFile = new FileStream(tempMBOXFileName, FileMode.Create, FileAccess.Write);
                                    mboxStoreWriter = new MboxrdStorageWriter(mboxStoreFile, false);
                                }
                                catch (Exception ex)
                                {
                                    string strvExcep = (string.Format("{0} exception caught", ex));
                                    Log.WriteErrorLog(" " + strvExcep + " in VC.Thread15");
                                    if (mboxStoreWriter != null)
                                    {
                                        mboxStoreWriter.Dispose();
                                    }
                                    BeginInvokeOnMainThread(
                                         () =>
                                         {
                                             MboxErrorAlert();
                                         }
                                     );
                                    iInputFlags++;
                                    continue;
                                }
                            }
                        }
                        // CSV folder inputs get one CSV per folder, named after the last path
                        // segment like the MBOX file, plus an Attachments subfolder next to it.
                        if (iExportType == (int)ExportType.CSV)
                        {
                            try
                            {
                                if (pathFolderWrite.Substring(pathFolderWrite.Length - 1, 1) == "/")
                                {
                                    pathFolderWrite = pathFolderWrite.Remove(pathFolderWrite.Length - 1, 1);
                                }
                                folderNameIndex = pathFolderWrite.LastIndexOf("/", StringComparison.CurrentCulture);
                                if (folderNameIndex != -1)
                                {

                                    string tempsubFolder = pathFolderWrite.Substring(folderNameIndex + 1, pathFolderWrite.Length - folderNameIndex - 1);
                                    strCsvFileName = strDestFilePath + "/" + pathFolderWrite + "/" + tempsubFolder + ".csv";

                                }
                                else
                                {
                                    strCsvFileName = strDestFilePath + "/" + pathFolderWrite + "/" + pathFolderWrite + ".csv";

                                }

                                try
                                {
                                    // If the Attachments folder cannot be created, attachment
                                    // output falls back to the mirrored folder itself.
                                    strCsvAttachmentDir = strDestFilePath + "/" + pathFolderWrite + "/Attachments";
                                    Directory.CreateDirectory(strCsvAttachmentDir);
                                }
                                catch (Exception ex)
                                {
                                    string strvExcep = (string.Format("{0} exception caught", ex));
                                    Log.WriteErrorLog(" " + strvExcep + " in VC.Thread16");
                                    strCsvAttachmentDir = strDestFilePath + "/" + pathFolderWrite;
                                }
                            }
                            catch (Exception ex)
                            {
                                string strvExcep = (string.Format("{0} exception caught", ex));
                                Log.WriteErrorLog(" " + strvExcep + " in VC.Thread17");
                                strCsvAttachmentDir = strDestFilePath + "/" + pathFolderWrite;
                                strCsvFileName = strDestFilePath + "/" + pathFolderWrite + "/TalsaTix.csv";
                            }

                        }

                    }
                    else
                    {
                        // A single-file input becomes a one-element list so the same per-file loop
                        // below processes it.
                        eachFileSource = new string[1];
                        eachFileSource[0] = input_row;

                        string inputListFinFolder = "";

                        pathFolderWrite = ""; // MBOX path for Root

                        // The relative path for a single file is just the name of its parent
                        // directory: "/Users/a/Mail/Inbox/msg.eml" gives "Inbox". A path with
                        // fewer than two slashes leaves it empty.
                        folderNameIndex = input_row.LastIndexOf("/", StringComparison.CurrentCultureIgnoreCase);
                        if (folderNameIndex != -1)
                        {

                            inputListFinFolder = input_row.Remove(folderNameIndex);

                            folderNameIndex = inputListFinFolder.LastIndexOf("/", StringComparison.CurrentCultureIgnoreCase);

                            if (folderNameIndex != -1)
                            {

                                pathFolderWrite = inputListFinFolder.Substring(folderNameIndex + 1, inputListFinFolder.Length - folderNameIndex - 1);
                            }
                        }


                        // For PST, the parent directory name is derived again and the message goes
                        // into a subfolder of the store root with that name, created when it is
                        // missing: "/Users/a/Mail/Inbox/msg.eml" lands in Inbox.
                        if (iExportType == (int)ExportType.PST)
                        {
                            try
                            {

                                folderNameIndex = input_row.LastIndexOf("/", StringComparison.CurrentCulture);
                                if (folderNameIndex != -1)
                                {

                                    pathFolderWrite = input_row.Remove(folderNameIndex);
                                    folderNameIndex = pathFolderWrite.LastIndexOf("/", StringComparison.CurrentCulture);
                                    if (folderNameIndex != -1)
                                    {

                                        pathFolderWrite = pathFolderWrite.Substring(folderNameIndex + 1);
                                    }

                                }
                                folderNameIndex = pathFolderWrite.LastIndexOf("/", StringComparison.CurrentCulture);
                                if (folderNameIndex != -1)
                                {
                                    string tempsubFolder = pathFolderWrite.Remove(folderNameIndex, pathFolderWrite.Length - folderNameIndex);
                                    folderNameIndex = tempsubFolder.LastIndexOf("/", StringComparison.CurrentCulture);
                                    if (folderNameIndex != -1)
                                    {

                                        tempsubFolder = tempsubFolder.Substring(folderNameIndex + 1, tempsubFolder.Length - folderNameIndex - 1);
                                    }


                                    FolderInfo pstSubfolder = pstFolderInfo.GetSubFolder(tempsubFolder, true);
                                    if (pstSubfolder == null)
                                    {
                                        pstFolderInfo = pstFolderInfo.AddSubFolder(tempsubFolder);
                                    }
                                    else
                                    {

                                        pstFolderInfo = pstSubfolder;
                                    }




                                }
                                else
                                {

                                    // The same get-or-add step as for folder inputs, one level
                                    // deep under the root.
                                    FolderInfo pstSubfolder = pstFolderInfo.GetSubFolder(pathFolderWrite, true);
                                    if (pstSubfolder == null)
                                    {
                                        pstFolderInfo = pstFolderInfo.AddSubFolder(pathFolderWrite);
                                    }
                                    else
                                    {

                                        pstFolderInfo = pstSubfolder;
                                    }

                                }



                            }
                            catch (Exception ex)
                            {
                                // A failure to find or create the folder skips this file's input
                                // after advancing the shared index.
                                string strvExcep = (string.Format("{0} exception caught", ex));
                                Log.WriteErrorLog(" " + strvExcep + " in VC.Thread18");

                                iInputFlags++;
                                continue;
                            }

                        }


                        // CSV single-file inputs are written to a CSV in the destination root
                        // unless a subfolder can be derived from the relative path.
                        if (iExportType == (int)ExportType.CSV)
                        {
                            try
                            {

                                folderNameIndex = pathFolderWrite.LastIndexOf("/", StringComparison.CurrentCulture);
                                if (folderNameIndex != -1)
                                {
                                    string tempsubFolder = pathFolderWrite.Remove(folderNameIndex, pathFolderWrite.Length - folderNameIndex);
                                    folderNameIndex = tempsubFolder.LastIndexOf("/", StringComparison.CurrentCulture);
                                    if (folderNameIndex != -1)
                                    {

                                        tempsubFolder = tempsubFolder.Substring(folderNameIndex + 1, tempsubFolder.Length - folderNameIndex - 1);
                                    }
                                    
                                    // When the relative path has a slash, the segment before the
                                    // last slash becomes a folder under the destination holding
                                    // the CSV and its Attachments folder.
                                    strCsvFileName = strDestFilePath + "/" + tempsubFolder + "/TalsaTix.csv";

                                    try 
                                    {
                                        strCsvAttachmentDir = strDestFilePath + "/" + tempsubFolder + "/Attachments";
                                        Directory.CreateDirectory(strCsvAttachmentDir);

                                    }
                                    catch (Exception ex)
                                    {
                                        string strvExcep = (string.Format("{0} exception caught", ex));
                                        Log.WriteErrorLog(" " + strvExcep + " in VC.Thread19");
                                        // If that folder cannot be created, the CSV moves to the
                                        // destination root. When the plain name does not exist
                                        // yet, the loop switches to the first free numbered name
                                        // starting at _1; when it does exist, it is kept and rows
                                        // are appended to it.
                                        strCsvFileName = strDestFilePath + "/TalsaTix.csv";

                                        if (!File.Exists(strCsvFileName))
                                        {
                                            int tempfile_NameCount = 1;
                                            bool blChkFile = true;
                                            while (blChkFile)
                                            {
                                                strCsvFileName = strDestFilePath + "/TalsaTix_" + tempfile_NameCount.ToString() + ".csv";
                                                blChkFile = File.Exists(strCsvFileName);
                                                tempfile_NameCount++;
                                            }
                                        }
                                        strCsvAttachmentDir = strDestFilePath ;


                                    }


                                }
                                else
                                {
                                    // Because the header is written the first time a file is used,
                                    // this rule gives separate files for separate inputs while no
                                    // plain-named file exists: the first single file writes _1,
                                    // the next finds _1 taken and writes _2.
                                    strCsvFileName = strDestFilePath + "/TalsaTix.csv";
                                    strCsvAttachmentDir = strDestFilePath;

                                    if (!File.Exists(strCsvFileName))
                                    {
                                        int tempfile_NameCount = 1;
                                        bool blChkFile = true;
                                        while (blChkFile)
                                        {
                                            strCsvFileName = strDestFilePath + "/TalsaTix_" + tempfile_NameCount.ToString() + ".csv";
                                            blChkFile = File.Exists(strCsvFileName);
                                            tempfile_NameCount++;
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // Any failure here falls back to the destination root with the
                                // same numbering rule.
                                string strvExcep = (string.Format("{0} exception caught", ex));
                                Log.WriteErrorLog(" " + strvExcep + " in VC.Thread20");
                                strCsvFileName = strDestFilePath + "/TalsaTix.csv";
                                strCsvAttachmentDir = strDestFilePath;

                                if (!File.Exists(strCsvFileName))
                                {
                                    int tempfile_NameCount = 1;
                                    bool blChkFile = true;
                                    while (blChkFile)
                                    {
                                        strCsvFileName = strDestFilePath + "/TalsaTix_" + tempfile_NameCount.ToString() + ".csv";
                                        blChkFile = File.Exists(strCsvFileName);
                                        tempfile_NameCount++;
                                    }
                                }
                            }

                        }

                        // MBOX single-file inputs open their writer only when a subfolder can be
                        // derived from the relative path.
                        if (iExportType == (int)ExportType.MBOX)
                        {
                            string tempMBOXFileName = string.Empty;
                            try
                            {

                                folderNameIndex = pathFolderWrite.LastIndexOf("/", StringComparison.CurrentCulture);
                                if (folderNameIndex != -1)
                                {
                                    // The segment before the last slash names a folder under the
                                    // destination that holds the mbox file, which gets a fixed
                                    // name.
                                    string tempsubFolder = pathFolderWrite.Remove(folderNameIndex, pathFolderWrite.Length - folderNameIndex);
                                    folderNameIndex = tempsubFolder.LastIndexOf("/", StringComparison.CurrentCulture);
                                    if (folderNameIndex != -1)
                                    {

                                        tempsubFolder = tempsubFolder.Substring(folderNameIndex + 1, tempsubFolder.Length - folderNameIndex - 1);
                                    }
                                    tempMBOXFileName = strDestFilePath + "/" + tempsubFolder + "/TalsaTix.mbox";

                                    try
                                    {
                                        Directory.CreateDirectory(strDestFilePath + "/" + tempsubFolder);
                                    }
                                    catch (Exception ex)
                                    {
                                        string strvExcep = (string.Format("{0} exception caught", ex));
                                        Log.WriteErrorLog(" " + strvExcep + " in VC.Thread21");
                                        // If the folder cannot be created, the mbox moves to the
                                        // destination root; as with the CSV, a missing plain name
                                        // makes the loop pick the first free numbered name from
                                        // _1.
                                        tempMBOXFileName = strDestFilePath + "/TalsaTix.mbox";

                                        if (!File.Exists(tempMBOXFileName))
                                        {
                                            int tempfile_NameCount = 1;
                                            bool blChkFile = true;
                                            while (blChkFile)
                                            {
                                                tempMBOXFileName = strDestFilePath + "/TalsaTix_" + tempfile_NameCount.ToString() + ".mbox";
                                                blChkFile = File.Exists(tempMBOXFileName);
                                                tempfile_NameCount++;
                                            }
                                        }

                                    }

                                    try
                                    {
                                        // The same 250-character cut and numbering as for folder
                                        // mbox files, followed by the create-and-delete probe.
                                        if (tempMBOXFileName.Length > 250)
                                        {
                                            string tempMBoxFileName1 = "";
                                            tempMBoxFileName1 = tempMBOXFileName.Remove(250);
                                            tempMBOXFileName = tempMBoxFileName1;
                                            tempMBOXFileName = tempMBOXFileName + ".mbox";

                                            int file_NameCount = 0;
                                            while (File.Exists(tempMBOXFileName))
                                            {
                                                tempMBOXFileName = tempMBoxFileName1 + "_" + file_NameCount.ToString() + ".mbox";
                                                file_NameCount++;
                                            }


                                        }
                                        File.Create(tempMBOXFileName).Close();
                                        if (File.Exists(tempMBOXFileName))
                                        {
                                            File.Delete(tempMBOXFileName);
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        string strvExcep = (string.Format("{0} exception caught", ex));
                                        Log.WriteErrorLog(" " + strvExcep + " in VC.Thread22");
                                    }

                                    try
                                    {
                                        // FileMode.Create truncates an existing file. On failure
                                        // the index is advanced, the mbox alert is shown and the
                                        // input is skipped.
                                        mboxStoreFile = new FileStream(tempMBOXFileName, FileMode.Create, FileAccess.Write);
                                        mboxStoreWriter = new MboxrdStorageWriter(mboxStoreFile, false);
                                    }
                                    catch (Exception ex)
                                    {
                                        string strvExcep = (string.Format("{0} exception caught", ex));
                                        Log.WriteErrorLog(" " + strvExcep + " in VC.Thread23");
                                        iInputFlags++;
                                        if (mboxStoreWriter != null)
                                        {
                                            mboxStoreWriter.Dispose();
                                        }
                                        BeginInvokeOnMainThread(
                                             () =>
                                             {
                                                 MboxErrorAlert();
                                             }
                                         );
                                        continue;
                                    }

                                }
                                else
                                {
                                    // When the relative path has no slash, only the CSV name
                                    // fields are set, and no mbox writer is opened for this input.
                                    strCsvFileName = strDestFilePath + "/TalsaTix.csv";
                                    strCsvAttachmentDir = strDestFilePath;
                                }
                            }
                            catch (Exception ex)
                            {
                                string strvExcep = (string.Format("{0} exception caught", ex));
                                Log.WriteErrorLog(" " + strvExcep + " in VC.Thread24");
                                strCsvFileName = strDestFilePath + "/TalsaTix.csv";
                                strCsvAttachmentDir = strDestFilePath;
                            }

                        }
                        // GMAIL single files go to a server folder named after their parent
                        // directory when bDefaultFolder is set, retried under "[Gmail]/" if it
                        // still does not exist after creation.
                        if (iExportType == (int)ExportType.GMAIL)
                        {
                            string tempGMailFileName = "";
                            if (bDefaultFolder)
                            {
                                tempGMailFileName = pathFolderWrite;
                                CreateIMAPFolder(ref tempGMailFileName, imapClient);
                                if (!imapClient.ExistFolder(tempGMailFileName))
                                {
                                    // in case of [Gmail]
                                    tempGMailFileName = "[Gmail]/" + tempGMailFileName;
                                    CreateIMAPFolder(ref tempGMailFileName, imapClient);
                                }


                            }
                            else
                            {
                                // Without bDefaultFolder, the parent directory name goes under a
                                // root built from the fixed prefix and the stem; an empty parent
                                // name uses the root itself.
                                string documentName = dateAndTime[15];
                                if (pathFolderWrite.Length > 0)
                                {
                                    tempGMailFileName = "TalsaTix_" + documentName + "/" + pathFolderWrite;
                                }
                                else
                                {
                                    tempGMailFileName = "TalsaTix_" + documentName ;
                                }
                                
                                
                                CreateIMAPFolder(ref tempGMailFileName, imapClient);
                            }


                            // strDestFilePath now names this input's server folder for the append
                            // step and is reset from strDestFilePath_First on the next pass.
                            strDestFilePath = tempGMailFileName;
                        }

                        if (iExportType == (int)ExportType.IMAP)
                        {
                            string tempIMAPFileName = "";
                            // IMAP single files with bDefaultFolder start from the parent
                            // directory name.
                            if (bDefaultFolder)
                            {
                                tempIMAPFileName = pathFolderWrite;
                                try
                                {
                                    // With a "." delimiter the whole name, not just its dots, is
                                    // replaced by "MU" or the first free "MU<n>", capped after
                                    // 1000 as in setup.
                                    if (imapClient.Delimiter == ".")
                                    {
                                        tempIMAPFileName = "MU";

                                        int tempFolder_NameCount = 1;
                                        while (imapClient.ExistFolder(tempIMAPFileName))
                                        {
                                            if (tempFolder_NameCount > 1000)
                                            {
                                                break;
                                            }
                                            tempIMAPFileName = "MU" + tempFolder_NameCount.ToString();
                                            tempFolder_NameCount++;
                                        }


                                    }
                                    
                                }
                                catch (Exception ex)
                                {
                                    string strvExcep = (string.Format("{0} exception caught", ex));
                                    Log.WriteErrorLog(" " + strvExcep + " in VC.Thread020401");
                                }
                                // The name is kept before creation so the "INBOX." retry can use
                                // it without the "[IMAP]/" prefix.
                                string oldFolderName = tempIMAPFileName;

                                CreateIMAPFolder(ref tempIMAPFileName, imapClient);
                                if (!imapClient.ExistFolder(tempIMAPFileName))
                                {
                                    // In case of INBOX.dsd1 and Inbox.project03 case
                                    tempIMAPFileName = "[IMAP]/" + tempIMAPFileName;
                                    if (CreateIMAPFolder(ref tempIMAPFileName, imapClient) == 1)
                                    {
                                        tempIMAPFileName = "INBOX." + oldFolderName;
                                        CreateIMAPFolder(ref tempIMAPFileName, imapClient);
                                    }
                                }

                            }
                            else
                            {
                                // Without bDefaultFolder, the parent directory name goes under a
                                // root built from the fixed prefix and the stem, or the root alone
                                // when the name is empty.
                                string documentName = dateAndTime[15];
                                if (pathFolderWrite.Length > 0)
                                {
                                    tempIMAPFileName = "TalsaTix_" + documentName + "/" + pathFolderWrite;
                                }
                                else
                                {
                                    tempIMAPFileName = "TalsaTix_" + documentName ;
                                }
                                               
                                
                                try
                                {
                                    // The same "." delimiter rule applies here, so the joined root
                                    // and subfolder name is replaced by an "MU" name as a whole.
                                    if (imapClient.Delimiter == ".")
                                    {
                                        tempIMAPFileName = "MU";

                                        int tempFolder_NameCount = 1;
                                        while (imapClient.ExistFolder(tempIMAPFileName))
                                        {
                                            if (tempFolder_NameCount > 1000)
                                            {
                                                break;
                                            }
                                            tempIMAPFileName = "MU" + tempFolder_NameCount.ToString();
                                            tempFolder_NameCount++;
                                        }


                                    }
                                    
                                }
                                catch (Exception ex)
                                {
                                    string strvExcep = (string.Format("{0} exception caught", ex));
                                    Log.WriteErrorLog(" " + strvExcep + " in VC.Thread020401");
                                }
                                string oldFolderName = tempIMAPFileName;

                                // Creation falls back first to the "[IMAP]/" prefix when the
                                // folder is still missing, then to "INBOX." when that attempt
                                // returns 1.
                                CreateIMAPFolder(ref tempIMAPFileName, imapClient);
                                if (!imapClient.ExistFolder(tempIMAPFileName))
                                {
                                    // In case of INBOX.dsd1 and Inbox.project03 case
                                    tempIMAPFileName = "[IMAP]/" + tempIMAPFileName;
                                    if (CreateIMAPFolder(ref tempIMAPFileName, imapClient) == 1)
                                    {
                                        tempIMAPFileName = "INBOX." + oldFolderName;
                                        CreateIMAPFolder(ref tempIMAPFileName, imapClient);
                                    }
                                }



                            }

                            strDestFilePath = tempIMAPFileName;
                        }
                    }

                    // iCurMsgFilesinFolderCount counts files of this input only; it numbers
                    // fallback file names and feeds the limit check after the loop.
                    iCurMsgFilesinFolderCount = 0;
                    int tempIndex = 0;

                    // The file count is raised to at least 1 before dividing so an input with no
                    // counted files cannot divide by zero.
                    if (TotFilesPerFolderCountList[iInputFlags] <= 0)
                    {
                        tempIndex = 1;
                    }
                    else
                    {
                        tempIndex = TotFilesPerFolderCountList[iInputFlags];
                    }

                    // Each processed file adds this share to the intermediate progress: a
                    // ProgressValue of 100 over 4 files gives 25 per file.
                    IntermediateProgressValue = ProgressValue / tempIndex;
                    // The failed-count entry for this input is added at the same index as the
                    // other per-input lists and starts at zero.
                    FailedFilesPerFolderCountList.Insert(iInputFlags, 0);
                    int failedCounts = 0;

                    // SkipFile is cleared for each input, so a request to skip only affects the
                    // input during which it was set.
                    SkipFile = false;


                    // For MBOX single files with no derived subfolder and for other cases above,
                    // the writer used here can be null; each format block catches its own write
                    // failures.
                    foreach (string eachFileSource1 in eachFileSource)
                    {
                        string unpackEMLTempPath = eachFileSource1;

                        // The compression flags are cleared before each check so a value left from
                        // the previous file cannot redirect this one.
                        blCompress = false;
                        blZstdCompress = false;

                        // Files that fail CheckSignature are not loaded at all, but they still
                        // reach the per-file counters after this block.
                        if (CheckSignature(unpackEMLTempPath))
                        {
                            if (blCompress || blZstdCompress)
                            {
                                // When either flag is set after the check, the message is read
                                // from a fixed file in the temp folder instead of the source path.
                                unpackEMLTempPath = strTempFolder + "TempEmlNew";
                            }

                            // The loop stops on SkipFile, on StopFlag, or when strProductType is
                            // "1" and this input already has 25 conversions; in that last case the
                            // 26th file ends the input before anything is written.
                            if (SkipFile || StopFlag || ((strProductType == "1") && (iTotMailConverted >= 25)))
                            {
                                break;
                            }


                            try
                            {
                                // Zero-length files are counted as failed and skipped without
                                // updating the processed counters. If FileInfo.Length throws, for
                                // example for a missing file, the error is logged and the load
                                // below is attempted anyway.
                                System.IO.FileInfo TempFileInfo = new System.IO.FileInfo(unpackEMLTempPath);
                                if (TempFileInfo.Length <= 0) // 0 kb files
                                {
                                    failedCounts++;
                                    continue;
                                }
                            }
                            catch (Exception ex)
                            {
                                string strvExcep = (string.Format("{0} exception caught", ex));
                                Log.WriteErrorLog(" " + strvExcep + " in VC.Thread25");
                            }


                            // The UI shows the relative folder path for folder inputs and the word
                            // "Root" for single files.
                            if (emlType != (int)EmlType.File)
                            {
                                Tab4FolderStatusUpdateStr = pathFolderWrite;
                            }

                            else
                            {

                                Tab4FolderStatusUpdateStr = "Root";
                            }


                            Tab4FolderCountStatusUpdateStr = iCurFoldersCount.ToString() + "/" + iTotFoldersCount.ToString();
                            Tab4FilesCountStatusUpdateStr = iCurMsgFilesinFolderCount.ToString();
                            try
                            {
                                BeginInvokeOnMainThread(
                                    () =>
                                    {
                                        Tab4FolderStatusUpdate();
                                    }
                                 );
                            }
                            catch (Exception ex)
                            {
                                string strvExcep = (string.Format("{0} exception caught", ex));
                                Log.WriteErrorLog(" " + strvExcep + " in VC.Thread26");
                            }

                            // The status shows the path actually read, which for compressed input
                            // is the temp file rather than the source.
                            Tab4FileStatusUpdateStr = unpackEMLTempPath;
                            BeginInvokeOnMainThread(
                                () =>
                                {
                                    Tab4FileStatusUpdate();
                                }
                            );

                            BeginInvokeOnMainThread(
                                 () =>
                                 {
                                     UpdateExportStatus();
                                 }
                           );

                            // IntermediateProgress grows by the per-file share computed before the
                            // loop and is never reset between inputs.
                            IntermediateProgress = IntermediateProgress + IntermediateProgressValue;

                            BeginInvokeOnMainThread(
                                 () =>
                                 {
                                     UpdateIntermediateProgressBarLevel2();
                                 }
                            );

                            MailMessage tempMessages = null;
                            MapiMessage tempMapiMsg = null;

                            try
                            {
                                // The same message is held twice: as a MailMessage for EML, MSG,
                                // HTML and mbox output and as a Unicode MapiMessage for PST,
                                // naming and header fields.
                                tempMessages = Aspose.Email.MailMessage.Load(unpackEMLTempPath);
                                tempMapiMsg = Aspose.Email.Mapi.MapiMessage.FromMailMessage(tempMessages, Aspose.Email.Mapi.MapiConversionOptions.UnicodeFormat);
                            }
                            catch (Exception ex)
                            {

                                string strvExcep = (string.Format("{0} exception caught", ex));

                                Log.WriteErrorLog(" " + strvExcep + " in VC.Thread27");

                                // On a load failure whatever was created is disposed, the file is
                                // counted as processed and failed, and the loop moves to the next
                                // file.
                                if (tempMapiMsg != null)
                                {
                                    tempMapiMsg.Dispose();
                                }


                                if (tempMessages != null)
                                {
                                    tempMessages.Dispose();
                                }

                                iCurMsgFilesCount++;
                                iCurMsgFilesinFolderCount++;
                                failedCounts++;
                                continue;
                            }



                            if (iExportType == (int)ExportType.PST)
                            {
                                try
                                {
                                    // The message is added to the folder chosen for this input; a
                                    // failure is logged and the message is not counted as
                                    // converted.
                                    pstFolderInfo.AddMessage(tempMapiMsg);
                                    iTotMailConverted++;
                                    TotConvertedEmailCountList[iInputFlags] = iTotMailConverted;
                                }
                                catch (Exception ex)
                                {
                                    string strvExcep = (string.Format("{0} exception caught", ex));
                                    Log.WriteErrorLog(" " + strvExcep + " in VC.Thread28");
                                }

                            }


                            if (iExportType == (int)ExportType.EML || iExportType == (int)ExportType.EMLX)
                            {
                                string tempFileName = string.Empty;
                                string tempMessageFileName = string.Empty;
                            
                                try
                                {

                                    // GetSavingName builds the base file name from both message
                                    // forms and the file counter; if it throws, the counter alone
                                    // is used, so the seventh file is named "7".
                                    tempFileName = GetSavingName(tempMapiMsg, tempMessages, iCurMsgFilesinFolderCount);

                                }
                                catch (Exception ex)
                                {
                                    string strvExcep = (string.Format("{0} exception caught", ex));
                                    Log.WriteErrorLog(" " + strvExcep + " in VC.Thread29");
                                    tempFileName = iCurMsgFilesinFolderCount.ToString();
                                }


                                // Single files are written to the destination root; folder inputs
                                // go into their mirrored folder.
                                if (emlType == (int)EmlType.File)
                                {
                                    tempMessageFileName = strDestFilePath + "/" + tempFileName + ".eml";
                                }
                                else
                                {
                                    tempMessageFileName = strDestFilePath + "/" + pathFolderWrite + "/" + tempFileName + ".eml";

                                }

                                // A name already taken gets the file counter appended once:
                                // "Hello.eml" becomes "Hello_7.eml" for the seventh file.
                                if (File.Exists(tempMessageFileName))
                                {
                                    tempMessageFileName = string.Empty;
                                    if (emlType == (int)EmlType.File)
                                    {
                                        tempMessageFileName = strDestFilePath + "/" + tempFileName + "_" + iCurMsgFilesinFolderCount.ToString() + ".eml";
                                    }
                                    else
                                    {
                                        tempMessageFileName = strDestFilePath + "/" + pathFolderWrite + "/" + tempFileName + "_" + iCurMsgFilesinFolderCount.ToString() + ".eml";
                                    }

                                }


                                try
                                {
                                    int file_NameCount = 0;
                                    // Paths over 250 characters are cut to 250 and given ".eml",
                                    // then _0, _1 and so on are inserted while the name is taken.
                                    if (tempMessageFileName.Length > 250)
                                    {
                                        string tempMessageFileName1 = "";
                                        tempMessageFileName1 = tempMessageFileName.Remove(250);
                                        tempMessageFileName = tempMessageFileName1;
                                        tempMessageFileName = tempMessageFileName + ".eml";


                                        file_NameCount = 0;
                                        while (File.Exists(tempMessageFileName))
                                        {
                                            tempMessageFileName = tempMessageFileName1 + "_" + file_NameCount.ToString() + ".eml";
                                            file_NameCount++;
                                        }
                                    }

                                    // Creating and deleting an empty file tests that the path can
                                    // be written. If the file could not be created, the message
                                    // falls back to the counter as its name in the destination
                                    // root, for example <dest>/7.eml.
                                    File.Create(tempMessageFileName).Close();
                                }
                                catch (Exception ex)
                                {
                                    string strvExcep = (string.Format("{0} exception caught", ex));
                                    Log.WriteErrorLog(" " + strvExcep + " in VC.Thread30");
                                }

                                if (File.Exists(tempMessageFileName))
                                {
                                    try
                                    {
                                        File.Delete(tempMessageFileName);
                                    }
                                    catch (Exception ex)
                                    {
                                        string strvExcep = (string.Format("{0} exception caught", ex));
                                        Log.WriteErrorLog(" " + strvExcep + " in VC.Thread31");
                                        tempMessageFileName = strDestFilePath + "/" + iCurMsgFilesinFolderCount.ToString() + ".eml";
                                    }

                                }
                                else
                                {
                                    tempMessageFileName = strDestFilePath + "/" + iCurMsgFilesinFolderCount.ToString() + ".eml";
                                }

                                // EMLX output only appends "x" to the extension; the content is
                                // still written with the EML save options.
                                if (iExportType == (int)ExportType.EMLX)
                                {
                                    tempMessageFileName = tempMessageFileName + "x";
                                }

                                try
                                {
                                    // Only a successful save counts the message as converted for
                                    // this input.
                                    tempMessages.Save(tempMessageFileName, Aspose.Email.SaveOptions.DefaultEml);
                                    iTotMailConverted++;
                                    TotConvertedEmailCountList[iInputFlags] = iTotMailConverted;
                                }
                                catch (Exception ex)
                                {
                                    string strvExcep = (string.Format("{0} exception caught", ex));
                                    Log.WriteErrorLog(" " + strvExcep + " in ThreadT32");
                                }

                            }


                            if (iExportType == (int)ExportType.MSG)
                            {
                                string tempFileName = string.Empty;
                                string tempMessageFileName = string.Empty;

                                try
                                {

                                    // MSG output uses the same naming, collision, length and probe
                                    // rules as EML, with ".msg" as the extension.
                                    tempFileName = GetSavingName(tempMapiMsg, tempMessages, iCurMsgFilesinFolderCount);

                                }
                                catch (Exception ex)
                                {
                                    string strvExcep = (string.Format("{0} exception caught", ex));
                                    Log.WriteErrorLog(" " + strvExcep + " in VC.Thread33");
                                    tempFileName = iCurMsgFilesinFolderCount.ToString();
                                }


                                if (emlType == (int)EmlType.File)
                                {
                                    tempMessageFileName = strDestFilePath + "/" + tempFileName + ".msg";
                                }
                                else
                                {
                                    tempMessageFileName = strDestFilePath + "/" + pathFolderWrite + "/" + tempFileName + ".msg";

                                }

                                if (File.Exists(tempMessageFileName))
                                {
                                    tempMessageFileName = string.Empty;
                                    if (emlType == (int)EmlType.File)
                                    {
                                        tempMessageFileName = strDestFilePath + "/" + tempFileName + "_" + iCurMsgFilesinFolderCount.ToString() + ".msg";
                                    }
                                    else
                                    {
                                        tempMessageFileName = strDestFilePath + "/" + pathFolderWrite + "/" + tempFileName + "_" + iCurMsgFilesinFolderCount.ToString() + ".msg";
                                    }

                                }


                                try
                                {
                                    int file_NameCount = 0;
                                    if (tempMessageFileName.Length > 250)
                                    {
                                        string tempMessageFileName1 = "";
                                        tempMessageFileName1 = tempMessageFileName.Remove(250);
                                        tempMessageFileName = tempMessageFileName1;
                                        tempMessageFileName = tempMessageFileName + ".msg";


                                        file_NameCount = 0;
                                        while (File.Exists(tempMessageFileName))
                                        {
                                            tempMessageFileName = tempMessageFileName1 + "_" + file_NameCount.ToString() + ".msg";
                                            file_NameCount++;
                                        }
                                    }

                                    File.Create(tempMessageFileName).Close();
                                }
                                catch (Exception ex)
                                {
                                    string strvExcep = (string.Format("{0} exception caught", ex));
                                    Log.WriteErrorLog(" " + strvExcep + " in VC.Thread34");
                                }

                                if (File.Exists(tempMessageFileName))
                                {
                                    try
                                    {
                                        File.Delete(tempMessageFileName);
                                    }
                                    catch (Exception ex)
                                    {
                                        string strvExcep = (string.Format("{0} exception caught", ex));
                                        Log.WriteErrorLog(" " + strvExcep + " in VC.Thread35");
                                        tempMessageFileName = strDestFilePath + "/" + iCurMsgFilesinFolderCount.ToString() + ".msg";
                                    }

                                }
                                else
                                {
                                    tempMessageFileName = strDestFilePath + "/" + iCurMsgFilesinFolderCount.ToString() + ".msg";
                                }


                                try
                                {

                                    // The message is saved as a Unicode Outlook message with
                                    // PreserveOriginalDates set, so the original dates are kept in
                                    // the .msg file.
                                    Aspose.Email.MsgSaveOptions tempsaveOptions = new Aspose.Email.MsgSaveOptions(Aspose.Email.MailMessageSaveType.OutlookMessageFormatUnicode);
                                    tempsaveOptions.PreserveOriginalDates = true;
                                    tempMessages.Save(tempMessageFileName, tempsaveOptions);
                                    iTotMailConverted++;
                                    TotConvertedEmailCountList[iInputFlags] = iTotMailConverted;
                                }
                                catch (Exception ex)
                                {
                                    string strvExcep = (string.Format("{0} exception caught", ex));
                                    Log.WriteErrorLog(" " + strvExcep + " in VC.Thread36");
                                }


                            }



                            if (iExportType == (int)ExportType.HTML || iExportType == (int)ExportType.MHTML)
                            {
                                // MHTML output uses the same naming rules with ".mht" and saves
                                // the message with the body encoding set to UTF-8.
                                if (iExportType == (int)ExportType.MHTML)
                                {
                                    string tempFileName = string.Empty;
                                    string tempMessageFileName = string.Empty;
                                    try
                                    {

                                        tempFileName = GetSavingName(tempMapiMsg, tempMessages, iCurMsgFilesinFolderCount);

                                    }
                                    catch (Exception ex)
                                    {
                                        string strvExcep = (string.Format("{0} exception caught", ex));
                                        Log.WriteErrorLog(" " + strvExcep + " in VC.Thread37");
                                        tempFileName = iCurMsgFilesinFolderCount.ToString();
                                    }


                                    if (emlType == (int)EmlType.File)
                                    {
                                        tempMessageFileName = strDestFilePath + "/" + tempFileName + ".mht";
                                    }

                                    else
                                    {
                                        tempMessageFileName = strDestFilePath + "/" + pathFolderWrite + "/" + tempFileName + ".mht";
                                    }

                                    if (File.Exists(tempMessageFileName))
                                    {
                                        tempMessageFileName = string.Empty;
                                        if (emlType == (int)EmlType.File)
                                        {
                                            tempMessageFileName = strDestFilePath + "/" + tempFileName + "_" + iCurMsgFilesinFolderCount.ToString() + ".mht";
                                        }
                                        else
                                        {
                                            tempMessageFileName = strDestFilePath + "/" + pathFolderWrite + "/" + tempFileName + "_" + iCurMsgFilesinFolderCount.ToString() + ".mht";
                                        }

                                    }


                                    try
                                    {
                                        int file_NameCount = 0;
                                        if (tempMessageFileName.Length > 250)
                                        {
                                            string tempMessageFileName1 = "";
                                            tempMessageFileName1 = tempMessageFileName.Remove(250);
                                            tempMessageFileName = tempMessageFileName1;
                                            tempMessageFileName = tempMessageFileName1 + ".mht";

                                            file_NameCount = 0;

                                            while (File.Exists(tempMessageFileName))
                                            {
                                                tempMessageFileName = tempMessageFileName1 + "_" + file_NameCount.ToString() + ".mht";
                                                file_NameCount++;
                                            }
                                        }


                                        File.Create(tempMessageFileName).Close();
                                    }
                                    catch (Exception ex)
                                    {
                                        string strvExcep = (string.Format("{0} exception caught", ex));
                                        Log.WriteErrorLog(" " + strvExcep + " VC.Thread38");
                                    }

                                    if (File.Exists(tempMessageFileName))
                                    {
                                        try
                                        {
                                            File.Delete(tempMessageFileName);

                                        }
                                        catch (Exception ex)
                                        {
                                            string strvExcep = (string.Format("{0} exception caught", ex));
                                            Log.WriteErrorLog(" " + strvExcep + " in VC.Thread39");
                                            tempMessageFileName = strDestFilePath + "/" + iCurMsgFilesinFolderCount.ToString() + ".mht";
                                        }

                                    }
                                    else
                                    {
                                        tempMessageFileName = strDestFilePath + "/" + iCurMsgFilesinFolderCount.ToString() + ".mht";
                                    }


                                    

                                    try
                                    {
                                        tempMessages.BodyEncoding = System.Text.Encoding.UTF8;
                                        tempMessages.Save(tempMessageFileName, Aspose.Email.SaveOptions.DefaultMhtml);
                                        iTotMailConverted++;
                                        TotConvertedEmailCountList[iInputFlags] = iTotMailConverted;
                                    }
                                    catch (Exception ex)
                                    {
                                        string strvExcep = (string.Format("{0} exception caught", ex));
                                        Log.WriteErrorLog(" " + strvExcep + " in VCThread40");

                                    }

                                }
                                else
                                {
                                    // HTML output saves the message as HTML first and then
                                    // rewrites the same file with a header block and the
                                    // attachment names in front of the saved content.
                                    try
                                    {
                                        string tempFileName = string.Empty;
                                        string tempMessageFileName = string.Empty;


                                        string tempStrForSavingImage = string.Empty;


                                        try
                                        {

                                            tempFileName = GetSavingName(tempMapiMsg, tempMessages, iCurMsgFilesinFolderCount);

                                        }
                                        catch (Exception ex)
                                        {
                                            string strvExcep = (string.Format("{0} exception caught", ex));
                                            Log.WriteErrorLog(" " + strvExcep + " in VC.Thread41");
                                            tempFileName = iCurMsgFilesinFolderCount.ToString();
                                        }

                                        tempStrForSavingImage = strDestFilePath;

                                        if (emlType == (int)EmlType.File)
                                        {
                                            tempMessageFileName = strDestFilePath + "/" + tempFileName + ".html";
                                        }

                                        else
                                        {
                                            tempMessageFileName = strDestFilePath + "/" + pathFolderWrite + "/" + tempFileName + ".html";
                                            // For folder inputs the attachments go next to the
                                            // HTML files in the mirrored folder rather than in the
                                            // destination root.
                                            tempStrForSavingImage = tempStrForSavingImage + "/" + pathFolderWrite;
                                        }


                                        try
                                        {
                                            // Attachments go into an Attachments subfolder when
                                            // the target folder exists; otherwise, or if that
                                            // subfolder cannot be created, they go directly into
                                            // the destination root.
                                            if (Directory.Exists(tempStrForSavingImage))
                                            {
                                                tempStrForSavingImage = tempStrForSavingImage + "/Attachments";
                                            
                                                try
                                                {
                                                    Directory.CreateDirectory(tempStrForSavingImage);
                                                }
                                                catch (Exception ex)
                                                {
                                                    string strvExcep = (string.Format("{0} exception caught", ex));
                                                    Log.WriteErrorLog(" " + strvExcep + " in VC.Thread42");
                                                    tempStrForSavingImage = strDestFilePath;
                                                }
                                            }
                                            else
                                            {
                                                tempStrForSavingImage = strDestFilePath;
                                            }


                                        }
                                        catch (Exception ex)
                                        {
                                            string strvExcep = (string.Format("{0} exception caught", ex));
                                            Log.WriteErrorLog(" " + strvExcep + " in VC.Thread43");
                                            tempStrForSavingImage = strDestFilePath;
                                        }



                                        // Collision, 250-character and probe rules match the EML
                                        // block, with ".html" as the extension and the
                                        // counter-named fallback in the destination root.
                                        if (File.Exists(tempMessageFileName))
                                        {
                                            tempMessageFileName = string.Empty;
                                            if (emlType == (int)EmlType.File)
                                            {
                                                tempMessageFileName = strDestFilePath + "/" + tempFileName + "_" + iCurMsgFilesinFolderCount.ToString() + ".html";
                                            }
                                            else
                                            {
                                                tempMessageFileName = strDestFilePath + "/" + pathFolderWrite + "/" + tempFileName + "_" + iCurMsgFilesinFolderCount.ToString() + ".html";
                                            }

                                        }


                                        try
                                        {
                                            int file_NameCount = 0;
                                            if (tempMessageFileName.Length > 250)
                                            {
                                                string tempMessageFileName1 = "";
                                                tempMessageFileName1 = tempMessageFileName.Remove(250);
                                                tempMessageFileName = tempMessageFileName1;
                                                tempMessageFileName = tempMessageFileName + ".html";

                                                file_NameCount = 0;
                                                while (File.Exists(tempMessageFileName))
                                                {
                                                    tempMessageFileName = tempMessageFileName1 + "_" + file_NameCount.ToString() + ".html";
                                                    file_NameCount++;
                                                }

                                            }

                                            File.Create(tempMessageFileName).Close();
                                        }
                                        catch (Exception ex)
                                        {
                                            string strvExcep = (string.Format("{0} exception caught", ex));
                                            Log.WriteErrorLog(" " + strvExcep + " in VC.Thread44");
                                        }
                                        if (File.Exists(tempMessageFileName))
                                        {
                                            try
                                            {
                                                File.Delete(tempMessageFileName);
                                            }
                                            catch (Exception ex)
                                            {
                                                string strvExcep = (string.Format("{0} exception caught", ex));
                                                Log.WriteErrorLog(" " + strvExcep + " in VC.Thread45");
                                                tempMessageFileName = strDestFilePath + "/" + iCurMsgFilesinFolderCount.ToString() + ".html";
                                            }

                                        }
                                        else
                                        {
                                            tempMessageFileName = strDestFilePath + "/" + iCurMsgFilesinFolderCount.ToString() + ".html";
                                        }

                                        string tempFileForImages = tempMessageFileName;


                                        try
                                        {
                                            // The body encoding is set to UTF-8 before saving,
                                            // matching the utf-8 charset declared in the wrapper
                                            // and the UTF-8 decoding of the file below.
                                            tempMessages.BodyEncoding = System.Text.Encoding.UTF8;
                                            tempMessages.Save(tempFileForImages, Aspose.Email.SaveOptions.DefaultHtml);
                                            iTotMailConverted++;
                                            TotConvertedEmailCountList[iInputFlags] = iTotMailConverted;

                                        }
                                        catch (Exception ex)
                                        {
                                            string strvExcep = (string.Format("{0} exception caught", ex));
                                            Log.WriteErrorLog(" " + strvExcep + " in VC.Thread46 func");
                                        }

                                        // The saved HTML is read back whole; if the save above
                                        // failed and no file exists, this read throws and the
                                        // outer catch of this block skips the header rewrite.
                                        Byte[] tempByteFile = System.IO.File.ReadAllBytes(tempFileForImages);
                                        MapiMessage tempMapiMsg1 = null;
                                        try
                                        {
                                            // A second MapiMessage is made from the same
                                            // MailMessage and used only for the attachment list.
                                            tempMapiMsg1 = Aspose.Email.Mapi.MapiMessage.FromMailMessage(tempMessages, Aspose.Email.Mapi.MapiConversionOptions.UnicodeFormat);
                                        }
                                        catch (Exception ex)
                                        {
                                            string strvExcep = (string.Format("{0} exception caught", ex));
                                            Log.WriteErrorLog(" " + strvExcep + " in VC.Thread47");
                                        }

                                        string tempdeliveryTime = string.Empty;
                                        try
                                        {
                                            tempdeliveryTime = tempMessages.Date.ToString();
                                        }
                                        catch (Exception ex)
                                        {
                                            string strvExcep = (string.Format("{0} exception caught", ex));
                                            Log.WriteErrorLog(" " + strvExcep + " in VC.Thread48");
                                        }

                                        string tempCC = string.Empty;
                                        try
                                        {
                                            if (tempMessages.CC.Count > 0)
                                            {
                                                tempCC = tempMessages.CC.ToString();
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            string strvExcep = (string.Format("{0} exception caught", ex));
                                            Log.WriteErrorLog(" " + strvExcep + " in VC.Thread49");
                                        }

                                        string tempAttachment = string.Empty;

                                        try
                                        {
                                            // A failure while saving any attachment stops the
                                            // remaining attachments of this message, but the
                                            // header block is still built.
                                            foreach (Aspose.Email.Mapi.MapiAttachment tempMapi1 in tempMapiMsg1.Attachments)
                                            {
                                                string tempAttach = string.Empty;
                                                // The attachment name is taken from the first
                                                // non-null of LongFileName, DisplayName and
                                                // FileName; when all are null it stays empty and is
                                                // left out of the list.
                                                if (tempMapi1.LongFileName != null)
                                                {
                                                    tempAttach = tempMapi1.LongFileName;
                                                }
                                                else if (tempMapi1.DisplayName != null)
                                                {
                                                    tempAttach = tempMapi1.DisplayName;
                                                }
                                                else if (tempMapi1.FileName != null)
                                                {
                                                    tempAttach = tempMapi1.FileName;
                                                }

                                                // Names are joined with a trailing ";" after each
                                                // one, so two attachments give "a.pdf;b.png;".
                                                if (tempAttach.Length > 0)
                                                {

                                                    tempAttachment = tempAttachment + tempAttach;
                                                    tempAttachment = tempAttachment + ";";

                                                }

                                                tempAttach.Trim();
                                                // Characters that cannot appear in file names on
                                                // common platforms, plus tab and newline, become
                                                // "_": "Q1: plan?.pdf" is saved as "Q1_ plan_.pdf".
                                                // The listed names above keep their original
                                                // characters.
                                                tempAttach = tempAttach.Replace(':', '_');
                                                tempAttach = tempAttach.Replace('*', '_');
                                                tempAttach = tempAttach.Replace('?', '_');
                                                tempAttach = tempAttach.Replace('>', '_');
                                                tempAttach = tempAttach.Replace('<', '_');
                                                tempAttach = tempAttach.Replace('|', '_');
                                                tempAttach = tempAttach.Replace('"', '_');
                                                tempAttach = tempAttach.Replace('\\', '_');
                                                tempAttach = tempAttach.Replace('/', '_');
                                                tempAttach = tempAttach.Replace('\t', '_');
                                                tempAttach = tempAttach.Replace('\n', '_');

                                                // The attachment is saved under its cleaned name in
                                                // the chosen folder; this block does not number
                                                // names that already exist.
                                                string tempFilePath = tempStrForSavingImage + "/" + tempAttach;

                                                tempMapi1.Save(tempFilePath);

                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            string strvExcep = (string.Format("{0} exception caught", ex));
                                            Log.WriteErrorLog(" " + strvExcep + " in VC.Thread50");
                                        }

                                        string tempString2 = string.Empty;

                                        string charSet = string.Empty;
                                        try
                                        {
                                            // The charset is fixed to utf-8, matching the UTF-8
                                            // bytes written back to the file.
                                            charSet = "utf-8";
                                        }
                                        catch (Exception ex)
                                        {
                                            string strvExcep = (string.Format("{0} exception caught", ex));
                                            Log.WriteErrorLog(" " + strvExcep + " in VC.Thread51");
                                        }

                                        tempString2 = "<html><head><meta http-equiv=\"Content-Type\" content=\"text/html; charset=" + charSet + "\"></head><body>";

                                        try
                                        {
                                            // The date comes from the MAPI delivery time, and from
                                            // the MailMessage date only when that text is empty.
                                            if (tempMapiMsg.DeliveryTime.ToString().Length > 0)
                                            {
                                                tempString2 = tempString2 + "<b>Date : " + tempMapiMsg.DeliveryTime.ToString() + "</b><br />";
                                            }
                                            else if (tempMessages.Date.ToString().Length > 0)
                                            {
                                                tempString2 = tempString2 + "<b>Date : " + tempMessages.Date.ToString() + "</b><br />";
                                            }

                                        }
                                        catch (Exception ex)
                                        {
                                            string strvExcep = (string.Format("{0} exception caught", ex));
                                            Log.WriteErrorLog(" " + strvExcep + " in VC.Thread52");
                                        }

                                        try
                                        {
                                            if (tempMessages.From.ToString().Length > 0)
                                            {
                                                string tempStringFrom = tempMessages.From.ToString();
                                                tempStringFrom = tempStringFrom.Replace("<", "");
                                                tempStringFrom = tempStringFrom.Replace(">", "");
                                                tempString2 = tempString2 + "<b>From : " + tempStringFrom + "</b><br />";
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            string strvExcep = (string.Format("{0} exception caught", ex));
                                            Log.WriteErrorLog(" " + strvExcep + " in VC.Thread53");
                                        }

                                        try
                                        {
                                            if (tempMessages.To.ToString().Length > 0)
                                            {
                                                string tempStringTo = tempMessages.To.ToString();
                                                tempStringTo = tempStringTo.Replace("<", "");
                                                tempStringTo = tempStringTo.Replace(">", "");
                                                tempString2 = tempString2 + "<b>To : " + tempStringTo + "</b><br />";
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            string strvExcep = (string.Format("{0} exception caught", ex));
                                            Log.WriteErrorLog(" " + strvExcep + " in VC.Thread54");
                                        }

                                        try
                                        {
                                            // Cc and Bcc lines are added only when the lists have
                                            // entries; each header line is in its own try so one
                                            // failing field does not drop the others.
                                            if (tempMessages.CC.Count > 0)
                                            {
                                                string tempStringCC = tempMessages.CC.ToString();
                                                tempStringCC = tempStringCC.Replace("<", "");
                                                tempStringCC = tempStringCC.Replace(">", "");
                                                tempString2 = tempString2 + "<b>Cc : " + tempStringCC + "</b><br />";
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            string strvExcep = (string.Format("{0} exception caught", ex));
                                            Log.WriteErrorLog(" " + strvExcep + " in VC.Thread55");
                                        }

                                        try
                                        {
                                            if (tempMessages.Bcc.Count > 0)
                                            {
                                                string tempStringBCC = tempMessages.Bcc.ToString();
                                                tempStringBCC = tempStringBCC.Replace("<", "");
                                                tempStringBCC = tempStringBCC.Replace(">", "");
                                                tempString2 = tempString2 + "<b>BCc : " + tempStringBCC + "</b><br />";
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            string strvExcep = (string.Format("{0} exception caught", ex));
                                            Log.WriteErrorLog(" " + strvExcep + " in VC.Thread56");
                                        }

                                        try
                                        {
                                            // The subject is shown as it is in the header block;
                                            // the cleaned copy built after it is not used for any
                                            // file name here.
                                            if (tempMessages.Subject.ToString().Length > 0)
                                            {

                                                tempString2 = tempString2 + "<b>Subject : " + tempMessages.Subject.ToString() + "</b><br />";

                                                string tempsub1 = tempMessages.Subject.ToString();

                                                tempsub1.Trim();
                                                tempsub1 = tempsub1.Replace(':', '_');
                                                tempsub1 = tempsub1.Replace('*', '_');
                                                tempsub1 = tempsub1.Replace('?', '_');
                                                tempsub1 = tempsub1.Replace('>', '_');
                                                tempsub1 = tempsub1.Replace('<', '_');
                                                tempsub1 = tempsub1.Replace('|', '_');
                                                tempsub1 = tempsub1.Replace('"', '_');
                                                tempsub1 = tempsub1.Replace('\\', '_');
                                                tempsub1 = tempsub1.Replace('/', '_');
                                                tempsub1 = tempsub1.Replace('\t', '_');
                                                tempsub1 = tempsub1.Replace('\n', '_');

                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            string strvExcep = (string.Format("{0} exception caught", ex));
                                            Log.WriteErrorLog(" " + strvExcep + " in VC.Thread57");
                                        }


                                        if (tempAttachment.Length > 0)
                                        {
                                            tempString2 = tempString2 + "<b>Attachment : " + tempAttachment.ToString() + "</b><br />";
                                        }

                                        // The header block ends with a line break, after which the
                                        // complete HTML saved by Aspose is placed inside the new
                                        // body.
                                        tempString2 += "\r\n";



                                        tempString2 += System.Text.Encoding.UTF8.GetString(tempByteFile);

                                        tempString2 += "</body></html>";


                                        // The wrapped page replaces the saved file, encoded as
                                        // UTF-8.
                                        System.IO.File.WriteAllBytes(tempFileForImages, System.Text.Encoding.UTF8.GetBytes(tempString2));

                                    }
                                    catch (Exception ex)
                                    {
                                        string strvExcep = (string.Format("{0} exception caught", ex));
                                        Log.WriteErrorLog(" " + strvExcep + " in VC.Thread58");
                                    }

                                }
                            }


                            // CSV rows are appended to the file chosen for this input, with one
                            // header line written the first time the file is used.
                            if (iExportType == (int)ExportType.CSV)
                            {
                                try
                                {
                                    if (!File.Exists(strCsvFileName))
                                    {
                                        string strCsvHeader = "\"Date\",\"Subject\",\"Body\",\"From:\",\"To:\",\"CC:\",\"Attachments:\",\"Attachments Path:\"";
                                        // The header is written with Encoding.UTF8, which puts a
                                        // byte-order mark at the start of the file, and has no
                                        // trailing newline because each row below starts with its
                                        // own.
                                        File.WriteAllText(strCsvFileName, strCsvHeader, System.Text.Encoding.UTF8);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    string strvExcep = (string.Format("{0} exception caught", ex));
                                    Log.WriteErrorLog(" " + strvExcep + " in VC.Thread59");
                                }

                                string strCsvRow = string.Empty;
                                try
                                {
                                    // GetCSVStringFromEmail receives the attachment folder chosen
                                    // for this input. If it throws, both message objects are
                                    // disposed, the file is counted as processed and failed, and
                                    // the loop moves on.
                                    strCsvRow = GetCSVStringFromEmail(tempMapiMsg, tempMessages, strCsvAttachmentDir);
                                }
                                catch (Exception ex)
                                {
                                    string strvExcep = (string.Format("{0} exception caught", ex));
                                    Log.WriteErrorLog(" " + strvExcep + " in VC.Thread60");

                                    if (tempMapiMsg != null)
                                    {
                                        tempMapiMsg.Dispose();
                                    }

                                    if (tempMessages != null)
                                    {
                                        tempMessages.Dispose();
                                    }

                                    iCurMsgFilesCount++;
                                    failedCounts++;
                                    iCurMsgFilesinFolderCount++;
                                    continue;
                                }

                                try
                                {
                                    // Each row is preceded by "\n", so the file never ends with an
                                    // empty line; a write failure is logged and the message is not
                                    // counted.
                                    File.AppendAllText(strCsvFileName, "\n");
                                    File.AppendAllText(strCsvFileName, strCsvRow);
                                    iTotMailConverted++;
                                    TotConvertedEmailCountList[iInputFlags] = iTotMailConverted;
                                }
                                catch (Exception ex)
                                {
                                    string strvExcep = (string.Format("{0} exception caught", ex));
                                    Log.WriteErrorLog(" " + strvExcep + " in VC.Thread61");
                                }
                            }


                            if (iExportType == (int)ExportType.PDF)
                            {
                                // PDF output stages attachments in a private folder under the temp
                                // directory, built with a trailing slash so the name joins
                                // correctly.
                                string strPdfTempFolder = strTempFolder;
                                if (strPdfTempFolder.Substring(strPdfTempFolder.Length - 1, 1) != "/")
                                {
                                    strPdfTempFolder = strPdfTempFolder + "/";
                                }

                                string strTempHtmlFile = string.Empty;

                                try
                                {
                                    // The staging folder is created when missing and emptied when
                                    // present, so only the current message's attachments are
                                    // embedded in its PDF.
                                    strPdfTempFolder = strPdfTempFolder + "TalsaTix/Pdf";
                                    if (!Directory.Exists(strPdfTempFolder))
                                    {
                                        Directory.CreateDirectory(strPdfTempFolder);
                                    }
                                    else
                                    {
                                        foreach (string tempOldFile in Directory.EnumerateFiles(strPdfTempFolder, "*.*", SearchOption.TopDirectoryOnly))
                                        {
                                            File.Delete(tempOldFile);
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    string strvExcep = (string.Format("{0} exception caught", ex));
                                    Log.WriteErrorLog(" " + strvExcep + " in VC.Thread62");
                                }

                                try
                                {
                                    string tempFileName = string.Empty;
                                    string tempMessageFileName = string.Empty;

                                    try
                                    {

                                        // The intermediate HTML uses the same naming and collision
                                        // rules as the HTML export and is written next to where
                                        // the PDF will go.
                                        tempFileName = GetSavingName(tempMapiMsg, tempMessages, iCurMsgFilesinFolderCount);

                                    }
                                    catch (Exception ex)
                                    {
                                        string strvExcep = (string.Format("{0} exception caught", ex));
                                        Log.WriteErrorLog(" " + strvExcep + " in VC.Thread63");
                                        tempFileName = iCurMsgFilesinFolderCount.ToString();
                                    }

                                    if (emlType == (int)EmlType.File)
                                    {
                                        tempMessageFileName = strDestFilePath + "/" + tempFileName + ".html";
                                    }
                                    else
                                    {
                                        tempMessageFileName = strDestFilePath + "/" + pathFolderWrite + "/" + tempFileName + ".html";
                                    }

                                    if (File.Exists(tempMessageFileName))
                                    {
                                        tempMessageFileName = string.Empty;
                                        if (emlType == (int)EmlType.File)
                                        {
                                            tempMessageFileName = strDestFilePath + "/" + tempFileName + "_" + iCurMsgFilesinFolderCount.ToString() + ".html";
                                        }
                                        else
                                        {
                                            tempMessageFileName = strDestFilePath + "/" + pathFolderWrite + "/" + tempFileName + "_" + iCurMsgFilesinFolderCount.ToString() + ".html";
                                        }

                                    }

                                    try
                                    {
                                        if (tempMessageFileName.Length > 250)
                                        {
                                            string tempMessageFileName1 = "";
                                            tempMessageFileName1 = tempMessageFileName.Remove(250);
                                            tempMessageFileName = tempMessageFileName1;
                                            tempMessageFileName = tempMessageFileName + ".html";

                                            int file_NameCount = 0;
                                            while (File.Exists(tempMessageFileName))
                                            {
                                                tempMessageFileName = tempMessageFileName1 + "_" + file_NameCount.ToString() + ".html";
                                                file_NameCount++;
                                            }
                                        }

                                        File.Create(tempMessageFileName).Close();
                                    }
                                    catch (Exception ex)
                                    {
                                        string strvExcep = (string.Format("{0} exception caught", ex));
                                        Log.WriteErrorLog(" " + strvExcep + " in VC.Thread64");
                                    }
                                    if (File.Exists(tempMessageFileName))
                                    {
                                        File.Delete(tempMessageFileName);
                                    }
                                    else
                                    {
                                        // If the probe file could not be created, the HTML falls
                                        // back to the base name in the destination root, not to
                                        // the counter used by other formats.
                                        tempMessageFileName = strDestFilePath + "/" + tempFileName.ToString() + ".html";
                                    }

                                    string tempFileForImages = tempMessageFileName;

                                    try
                                    {
                                        tempMessages.BodyEncoding = System.Text.Encoding.UTF8;
                                        tempMessages.Save(tempFileForImages, Aspose.Email.SaveOptions.DefaultHtml);
                                    }
                                    catch (Exception ex)
                                    {
                                        string strvExcep = (string.Format("{0} exception caught", ex));
                                        Log.WriteErrorLog(" " + strvExcep + " in VC.Thread65");
                                    }

                                    // The HTML saved by Aspose is read back whole; if it does not
                                    // exist, the outer catch of this block skips the message's
                                    // PDF.
                                    Byte[] tempByteFile = System.IO.File.ReadAllBytes(tempFileForImages);
                                    MapiMessage tempMapiMsg1 = null;
                                    try
                                    {
                                        tempMapiMsg1 = Aspose.Email.Mapi.MapiMessage.FromMailMessage(tempMessages, Aspose.Email.Mapi.MapiConversionOptions.UnicodeFormat);
                                    }
                                    catch (Exception ex)
                                    {
                                        string strvExcep = (string.Format("{0} exception caught", ex));
                                        Log.WriteErrorLog(" " + strvExcep + " in VC.Thread66");
                                    }

                                    try
                                    {
                                        // Reading the delivery time and CC list here only checks
                                        // that they can be read; the values are discarded and the
                                        // header block below reads them again.
                                        _ = tempMapiMsg.DeliveryTime.ToString();
                                    }
                                    catch (Exception ex)
                                    {
                                        _ = tempMessages.Date.ToString();
                                        string strvExcep = (string.Format("{0} exception caught", ex));
                                        Log.WriteErrorLog(" " + strvExcep + " in VC.Thread67");
                                    }

                                    try
                                    {
                                        if (tempMessages.CC.Count > 0)
                                        {
                                            _ = tempMessages.CC.ToString();
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        string strvExcep = (string.Format("{0} exception caught", ex));
                                        Log.WriteErrorLog(" " + strvExcep + " in VC.Thread68");
                                    }

                                    string tempAttachment = string.Empty;

                                    // Attachments are named as in the HTML export and saved into
                                    // the staging folder; this loop has no try of its own, so a
                                    // failing save ends this message's PDF through the outer
                                    // catch.
                                    foreach (Aspose.Email.Mapi.MapiAttachment tempMapi1 in tempMapiMsg1.Attachments)
                                    {
                                        string tempAttach = string.Empty;
                                        if (tempMapi1.LongFileName != null)
                                        {
                                            tempAttach = tempMapi1.LongFileName;
                                        }
                                        else if (tempMapi1.DisplayName != null)
                                        {
                                            tempAttach = tempMapi1.DisplayName;
                                        }
                                        else if (tempMapi1.FileName != null)
                                        {
                                            tempAttach = tempMapi1.FileName;
                                        }

                                        if (tempAttach.Length > 0)
                                        {

                                            tempAttachment = tempAttachment + tempAttach;
                                            tempAttachment = tempAttachment + ";";

                                        }

                                        tempAttach.Trim();
                                        tempAttach = tempAttach.Replace(':', '_');
                                        tempAttach = tempAttach.Replace('*', '_');
                                        tempAttach = tempAttach.Replace('?', '_');
                                        tempAttach = tempAttach.Replace('>', '_');
                                        tempAttach = tempAttach.Replace('<', '_');
                                        tempAttach = tempAttach.Replace('|', '_');
                                        tempAttach = tempAttach.Replace('"', '_');
                                        tempAttach = tempAttach.Replace('\\', '_');
                                        tempAttach = tempAttach.Replace('/', '_');
                                        tempAttach = tempAttach.Replace('\t', '_');
                                        tempAttach = tempAttach.Replace('\n', '_');

                                        string tempFilePath = strPdfTempFolder + "/" + tempAttach;

                                        tempMapi1.Save(tempFilePath);

                                    }

                                    string tempString2 = string.Empty;

                                    string charSet = string.Empty;
                                    try
                                    {
                                        charSet = "utf-8";
                                    }
                                    catch (Exception ex)
                                    {
                                        string strvExcep = (string.Format("{0} exception caught", ex));
                                        Log.WriteErrorLog(" " + strvExcep + " in VC.Thread69");
                                    }

                                    // The wrapped page built here has the same header block as the
                                    // HTML export: Date, From, To, Cc, Bcc, Subject and the
                                    // attachment list, followed by the saved HTML.
                                    tempString2 = "<html><head><meta http-equiv=\"Content-Type\" content=\"text/html; charset=" + charSet + "\"></head><body>";

                                    try
                                    {
                                        if (tempMapiMsg.DeliveryTime.ToString().Length > 0)
                                        {
                                            tempString2 = tempString2 + "<b>Date : " + tempMapiMsg.DeliveryTime.ToString() + "</b><br />";
                                        }
                                        else if (tempMessages.Date.ToString().Length > 0)
                                        {
                                            tempString2 = tempString2 + "<b>Date : " + tempMessages.Date.ToString() + "</b><br />";
                                        }

                                    }
                                    catch (Exception ex)
                                    {
                                        string strvExcep = (string.Format("{0} exception caught", ex));
                                        Log.WriteErrorLog(" " + strvExcep + " in VC.Thread70");
                                    }

                                    try
                                    {
                                        if (tempMessages.From.ToString().Length > 0)
                                        {
                                            string tempStringFrom = tempMessages.From.ToString();
                                            tempStringFrom = tempStringFrom.Replace("<", "");
                                            tempStringFrom = tempStringFrom.Replace(">", "");
                                            tempString2 = tempString2 + "<b>From : " + tempStringFrom + "</b><br />";
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        string strvExcep = (string.Format("{0} exception caught", ex));
                                        Log.WriteErrorLog(" " + strvExcep + " in VC.Thread71");
                                    }

                                    try
                                    {
                                        if (tempMessages.To.ToString().Length > 0)
                                        {
                                            string tempStringTo = tempMessages.To.ToString();
                                            tempStringTo = tempStringTo.Replace("<", "");
                                            tempStringTo = tempStringTo.Replace(">", "");
                                            tempString2 = tempString2 + "<b>To : " + tempStringTo + "</b><br />";
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        string strvExcep = (string.Format("{0} exception caught", ex));
                                        Log.WriteErrorLog(" " + strvExcep + " in VC.Thread72");
                                    }

                                    try
                                    {
                                        if (tempMessages.CC.Count > 0)
                                        {
                                            string tempStringCC = tempMessages.CC.ToString();
                                            tempStringCC = tempStringCC.Replace("<", "");
                                            tempStringCC = tempStringCC.Replace(">", "");
                                            tempString2 = tempString2 + "<b>Cc : " + tempStringCC + "</b><br />";
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        string strvExcep = (string.Format("{0} exception caught", ex));
                                        Log.WriteErrorLog(" " + strvExcep + " in VC.Thread73");
                                    }

                                    try
                                    {
                                        if (tempMessages.Bcc.Count > 0)
                                        {
                                            string tempStringBCC = tempMessages.Bcc.ToString();
                                            tempStringBCC = tempStringBCC.Replace("<", "");
                                            tempStringBCC = tempStringBCC.Replace(">", "");
                                            tempString2 = tempString2 + "<b>BCc : " + tempStringBCC + "</b><br />";
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        string strvExcep = (string.Format("{0} exception caught", ex));
                                        Log.WriteErrorLog(" " + strvExcep + " in VC.Thread74");
                                    }

                                    try
                                    {
                                        if (tempMessages.Subject.ToString().Length > 0)
                                        {

                                            tempString2 = tempString2 + "<b>Subject : " + tempMessages.Subject.ToString() + "</b><br />";

                                            string tempsub1 = tempMessages.Subject.ToString();
                                            tempsub1.Trim();
                                            tempsub1 = tempsub1.Replace(':', '_');
                                            tempsub1 = tempsub1.Replace('*', '_');
                                            tempsub1 = tempsub1.Replace('?', '_');
                                            tempsub1 = tempsub1.Replace('>', '_');
                                            tempsub1 = tempsub1.Replace('<', '_');
                                            tempsub1 = tempsub1.Replace('|', '_');
                                            tempsub1 = tempsub1.Replace('"', '_');
                                            tempsub1 = tempsub1.Replace('\\', '_');
                                            tempsub1 = tempsub1.Replace('/', '_');
                                            tempsub1 = tempsub1.Replace('\t', '_');
                                            tempsub1 = tempsub1.Replace('\n', '_');

                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        string strvExcep = (string.Format("{0} exception caught", ex));
                                        Log.WriteErrorLog(" " + strvExcep + " in VC.Thread75");
                                    }

                                    if (tempAttachment.Length > 0)
                                    {
                                        tempString2 = tempString2 + "<b>Attachment : " + tempAttachment.ToString() + "</b><br />";
                                    }

                                    tempString2 += "\r\n";

                                    tempString2 += System.Text.Encoding.UTF8.GetString(tempByteFile);

                                    tempString2 += "</body></html>";


                                    // The wrapped HTML replaces the intermediate file, which is
                                    // deleted again once the PDF is written.
                                    System.IO.File.WriteAllBytes(tempFileForImages, System.Text.Encoding.UTF8.GetBytes(tempString2));

                                    // The PDF name follows the HTML name rules: base name, then
                                    // the file counter on collision, then the 250-character cut
                                    // and numbering.
                                    string tempPdfFileName = "";
                                    if (emlType == (int)EmlType.File)
                                    {
                                        tempPdfFileName = strDestFilePath + "/" + tempFileName + ".pdf";
                                    }
                                    else
                                    {
                                        tempPdfFileName = strDestFilePath + "/" + pathFolderWrite + "/" + tempFileName + ".pdf";
                                    }

                                    if (File.Exists(tempPdfFileName))
                                    {
                                        tempPdfFileName = string.Empty;
                                        if (emlType == (int)EmlType.File)
                                        {
                                            tempPdfFileName = strDestFilePath + "/" + tempFileName + "_" + iCurMsgFilesinFolderCount.ToString() + ".pdf";
                                        }
                                        else
                                        {
                                            tempPdfFileName = strDestFilePath + "/" + pathFolderWrite + "/" + tempFileName + "_" + iCurMsgFilesinFolderCount.ToString() + ".pdf";
                                        }
                                    }

                                    try
                                    {
                                        if (tempPdfFileName.Length > 250)
                                        {
                                            string tempPdfFileName1 = "";
                                            tempPdfFileName1 = tempPdfFileName.Remove(250);
                                            tempPdfFileName = tempPdfFileName1;
                                            tempPdfFileName = tempPdfFileName + ".pdf";

                                            int file_NameCount = 0;
                                            while (File.Exists(tempPdfFileName))
                                            {
                                                tempPdfFileName = tempPdfFileName1 + "_" + file_NameCount.ToString() + ".pdf";
                                                file_NameCount++;
                                            }
                                        }

                                        File.Create(tempPdfFileName).Close();
                                    }
                                    catch (Exception ex)
                                    {
                                        string strvExcep = (string.Format("{0} exception caught", ex));
                                        Log.WriteErrorLog(" " + strvExcep + " in VC.Thread76");
                                    }
                                    if (File.Exists(tempPdfFileName))
                                    {
                                        File.Delete(tempPdfFileName);
                                    }
                                    else
                                    {
                                        // If the probe could not create the PDF path, the PDF
                                        // falls back to the counter as its name in the destination
                                        // root.
                                        tempPdfFileName = strDestFilePath + "/" + iCurMsgFilesinFolderCount.ToString() + ".pdf";
                                    }

                                    try
                                    {
                                        // The HTML is loaded into Aspose.Words from memory with
                                        // UTF-8 encoding and saved as PDF; a failure is only
                                        // logged.
                                        var tempMemory = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(tempString2));
                                        StreamWriter Writer = new StreamWriter(tempMemory);
                                        Writer.Write(tempString2);
                                        Writer.Flush();
                                        Aspose.Words.LoadOptions tempSomeOptions = new Aspose.Words.LoadOptions();
                                        tempSomeOptions.Encoding = System.Text.Encoding.UTF8;
                                        Aspose.Words.Document iconverter = new Aspose.Words.Document(tempMemory, tempSomeOptions);
                                        iconverter.Save(tempPdfFileName, Aspose.Words.SaveFormat.Pdf);
                                    }
                                    catch (Exception ex)
                                    {
                                        string strvExcep = (string.Format("{0} exception caught", ex));
                                        Log.WriteErrorLog(" " + strvExcep + " in VC.Th77");
                                    }

                                    // The copy with attachments is written under a temporary name:
                                    // "Hello.pdf" loses its last four characters and becomes
                                    // "Hello1.pdf".
                                    string tempPdfWithAttachments = tempPdfFileName.Remove(tempPdfFileName.Length - 4);
                                    tempPdfWithAttachments = tempPdfWithAttachments + "1.pdf";

                                    try
                                    {
                                        if (tempAttachment.Length > 0)
                                        {
                                            // Attachments are embedded only when at least one name
                                            // was listed; the PDF is reopened for reading and
                                            // written as a new PDF 2.0 file.
                                            PdfReader pdfReader = new PdfReader(tempPdfFileName);
                                            PdfWriter pdfWriter = new PdfWriter(tempPdfWithAttachments, new WriterProperties().SetPdfVersion(PdfVersion.PDF_2_0));
                                            PdfDocument pdfDocument = new PdfDocument(pdfReader, pdfWriter);
                                            new iText.Layout.Document(pdfDocument);

                                            // Every file in the staging folder is embedded as a
                                            // file attachment under its own name, with
                                            // description, MIME type and relationship left null.
                                            foreach (string tempAttachFile in Directory.EnumerateFiles(strPdfTempFolder, "*.*", SearchOption.TopDirectoryOnly))
                                            {
                                                System.IO.FileInfo tempAttachInfo = new System.IO.FileInfo(tempAttachFile);
                                                byte[] tempAttachBytes = File.ReadAllBytes(tempAttachFile);
                                                PdfFileSpec tempFileSpec = PdfFileSpec.CreateEmbeddedFileSpec(pdfDocument, tempAttachBytes, (string)null, tempAttachInfo.Name, (PdfName)null, (PdfDictionary)null, (PdfName)null);
                                                pdfDocument.AddFileAttachment(tempAttachInfo.Name, tempFileSpec);
                                            }

                                            // Closing the document finishes the new file; the
                                            // original is then deleted and the new file moved to
                                            // the original name, so "Hello1.pdf" ends as
                                            // "Hello.pdf".
                                            pdfDocument.Close();

                                            if (File.Exists(tempPdfFileName))
                                            {
                                                File.Delete(tempPdfFileName);
                                            }
                                            File.Move(tempPdfWithAttachments, tempPdfFileName);
                                            if (File.Exists(tempPdfWithAttachments))
                                            {
                                                File.Delete(tempPdfWithAttachments);
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        string strvExcep = (string.Format("{0} exception caught", ex));
                                        Log.WriteErrorLog(" " + strvExcep + " in VC.Th78");
                                    }

                                    // The message is counted as converted once this point is
                                    // reached, even if the Words or attachment step only logged an
                                    // error.
                                    iTotMailConverted++;
                                    TotConvertedEmailCountList[iInputFlags] = iTotMailConverted;

                                    // When strProductType is "1", WaterMarkPdf is applied to the
                                    // finished PDF; a failure there is logged and the PDF is kept.
                                    if (strProductType == "1")
                                    {
                                        try
                                        {
                                            WaterMarkPdf(tempPdfFileName);
                                        }
                                        catch (Exception ex)
                                        {
                                            string strvExcep = (string.Format("{0} exception caught", ex));
                                            Log.WriteErrorLog(" " + strvExcep + " in VC.Th79");
                                        }
                                    }

                                    // The intermediate HTML is removed, and its path is kept so
                                    // the catch below can remove it too.
                                    if (File.Exists(tempFileForImages))
                                    {
                                        File.Delete(tempFileForImages);
                                    }
                                    strTempHtmlFile = tempFileForImages;

                                    // The staging folder is emptied after each message so the next
                                    // PDF does not pick up these attachments.
                                    if (Directory.Exists(strPdfTempFolder))
                                    {
                                        foreach (string tempOldFile in Directory.EnumerateFiles(strPdfTempFolder, "*.*", SearchOption.TopDirectoryOnly))
                                        {
                                            File.Delete(tempOldFile);
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    string strvExcep = (string.Format("{0} exception caught", ex));
                                    Log.WriteErrorLog(" " + strvExcep + " in VC.Thread80");
                                    // On failure the intermediate HTML is removed if its path was
                                    // recorded.
                                    if (File.Exists(strTempHtmlFile))
                                    {
                                        File.Delete(strTempHtmlFile);
                                    }
                                }
                            }


                            if (iExportType == (int)ExportType.MBOX)
                            {
                                try
                                {
                                    // The message is appended to the mbox opened for this input.
                                    // On failure the writer is disposed and stays disposed for the
                                    // remaining files of this input, whose writes then fail and
                                    // are logged.
                                    mboxStoreWriter.WriteMessage(tempMessages);
                                    iTotMailConverted++;
                                    TotConvertedEmailCountList[iInputFlags] = iTotMailConverted;
                                }
                                catch (Exception ex)
                                {
                                    string strvExcep = (string.Format("{0} exception caught", ex));
                                    Log.WriteErrorLog(" " + strvExcep + " in VC.Thread81");
                                    if (mboxStoreWriter != null)
                                    {
                                        mboxStoreWriter.Dispose();
                                    }
                                }
                            }


                            if (iExportType == (int)ExportType.THUNDERBIRD)
                            {
                                // Folder inputs write to the per-folder mbox opened while building
                                // the .sbd tree; single files write to the root-level mbox opened
                                // during setup.
                                if (emlType != (int)EmlType.File)
                                {
                                    try
                                    {
                                        mboxStoreWriter.WriteMessage(tempMessages);
                                        iTotMailConverted++;
                                        TotConvertedEmailCountList[iInputFlags] = iTotMailConverted;
                                    }
                                    catch (Exception ex)
                                    {
                                        string strvExcep = (string.Format("{0} exception caught", ex));
                                        Log.WriteErrorLog(" " + strvExcep + " in VC.Thread82");
                                        if (mboxStoreWriter != null)
                                        {
                                            mboxStoreWriter.Dispose();
                                        }
                                    }
                                }
                                else
                                {
                                    try
                                    {
                                        tb_mboxStoreWriter.WriteMessage(tempMessages);
                                        iTotMailConverted++;
                                        TotConvertedEmailCountList[iInputFlags] = iTotMailConverted;
                                    }
                                    catch (Exception ex)
                                    {
                                        string strvExcep = (string.Format("{0} exception caught", ex));
                                        Log.WriteErrorLog(" " + strvExcep + " in VC.Thread83");
                                        if (tb_mboxStoreWriter != null)
                                        {
                                            tb_mboxStoreWriter.Dispose();
                                        }
                                    }
                                }
                            }


                            if (iExportType == (int)ExportType.IMAP || iExportType == (int)ExportType.GMAIL)
                            {
                                try
                                {
                                    try
                                    {
                                        bool blUploadIMAP = false;
                                        try
                                        {
                                            // The message is serialized to EML in memory only to
                                            // measure its size.
                                            System.IO.MemoryStream TempEMLMemStr = new System.IO.MemoryStream();
                                            tempMessages.Save(TempEMLMemStr, Aspose.Email.SaveOptions.DefaultEml);
                                            // Messages whose serialized size is 26214400 bytes or
                                            // more are not appended and not counted; the loop
                                            // below then ends on its first pass without a local
                                            // copy.
                                            if (TempEMLMemStr.Length < 26214400)
                                            {
                                                blUploadIMAP = true;
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            string strvExcep = (string.Format("{0} exception caught", ex));
                                            Log.WriteErrorLog(" " + strvExcep + " in VC.Thread180");
                                        }

                                        // tCounter counts append passes and AppendCounter counts
                                        // failed appends that led to the retry alert. A message
                                        // gets at most two append attempts: success breaks out at
                                        // once, a failure shows the alert, and if the answer is
                                        // not 1 the second attempt runs; after a second failure
                                        // and another answer other than 1, the next pass saves the
                                        // message locally instead.
                                        int AppendCounter = 0;
                                        int tCounter = 0;
                                        while (true)
                                        {
                                            if (tCounter >= 2)
                                            {
                                                // The local copy goes under the Desktop folder, in a
                                                // fixed folder, then Constants.PRODUCTNAMEDIR, then
                                                // strDestFilePath.
                                                string strManualUploadFolder = System.Environment.GetFolderPath(Environment.SpecialFolder.Desktop);

                                                // strDestFilePath holds this input's server folder
                                                // name, so with a "." delimiter "MU.Inbox" becomes
                                                // one local folder of that name while a "/"
                                                // delimiter gives nested folders.
                                                strManualUploadFolder = strManualUploadFolder + "/TalsaTix/" + Constants.PRODUCTNAMEDIR + "/" + strDestFilePath;
                                                if (!Directory.Exists(strManualUploadFolder))
                                                {
                                                    Directory.CreateDirectory(strManualUploadFolder);
                                                }

                                                // The file is named after the cleaned subject with
                                                // ".eml", and a counter from _1 is inserted while
                                                // the name is taken: "Report.eml", then
                                                // "Report_1.eml".
                                                string subjectFileName = GetSubjectFileName(tempMessages.Subject);

                                                string email_name = strManualUploadFolder + "/" + subjectFileName + ".eml";

                                                int file_NameCount = 1;

                                                while (File.Exists(email_name))
                                                {
                                                    email_name = strManualUploadFolder + "/" + subjectFileName + "_" + file_NameCount.ToString() + ".eml";
                                                    file_NameCount++;
                                                }

                                                tempMessages.Save(email_name, Aspose.Email.SaveOptions.DefaultEml);
                                                break;

                                            }
                                            tCounter++;

                                            try
                                            {
                                                if (blUploadIMAP)
                                                {


                                                    // The message is appended to this input's server
                                                    // folder and counted as converted; when the size
                                                    // check failed, nothing is appended and the loop
                                                    // ends.
                                                    imapClient.AppendMessages(strDestFilePath, tempMessages);

                                                    iTotMailConverted++;
                                                    TotConvertedEmailCountList[iInputFlags] = iTotMailConverted;

                                                }

                                                break;
                                            }
                                            catch (Exception ex)
                                            {
                                                string strvExcep = (string.Format("{0} exception caught", ex));
                                                Log.WriteErrorLog(" " + strvExcep + " in VC.Thread181");

                                                // A third failed append would go straight to the
                                                // local copy without another alert.
                                                if (AppendCounter >= 2)
                                                {

                                                    string strManualUploadFolder = System.Environment.GetFolderPath(Environment.SpecialFolder.Desktop);

                                                    strManualUploadFolder = strManualUploadFolder + "/TalsaTix/" + Constants.PRODUCTNAMEDIR + "/" + strDestFilePath;
                                                    if (!Directory.Exists(strManualUploadFolder))
                                                    {
                                                        Directory.CreateDirectory(strManualUploadFolder);
                                                    }

                                                    string subjectFileName = GetSubjectFileName(tempMessages.Subject);

                                                    string email_name = strManualUploadFolder + "/" + subjectFileName + ".eml";

                                                    int file_NameCount = 1;

                                                    while (File.Exists(email_name))
                                                    {
                                                        email_name = strManualUploadFolder + "/" + subjectFileName + "_" + file_NameCount.ToString() + ".eml";
                                                        file_NameCount++;
                                                    }

                                                    tempMessages.Save(email_name, Aspose.Email.SaveOptions.DefaultEml);


                                                    break;
                                                }
                                                AppendCounter++;
                                                // The flag is set to 2 before the alert is queued,
                                                // then the worker blocks, checking every 500 ms,
                                                // until the value no longer equals 2. A value of 1
                                                // gives up on this message without a local copy; any
                                                // other value retries the append.
                                                IMAPAppendAlertReturnFlag = 2;
                                                BeginInvokeOnMainThread(
                                                                () =>
                                                                {
                                                                    IMAPAppendAlert();
                                                                }
                                                                );

                                                while (true)
                                                {
                                                    if (IMAPAppendAlertReturnFlag != 2)
                                                    {
                                                        break;
                                                    }
                                                    System.Threading.Thread.Sleep(500);

                                                }

                                                if (IMAPAppendAlertReturnFlag == 1)
                                                {

                                                    break;

                                                }

                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        string strvExcep = (string.Format("{0} exception caught", ex));
                                        Log.WriteErrorLog(" " + strvExcep + " in VC.Thread182");
                                    }
                                
                                }
                                catch (Exception ex)
                                {

                                    string strvExcep = (string.Format("{0} exception caught", ex));

                                    Log.WriteErrorLog(" " + strvExcep + " in VC.Thread193");
                                }

                            }



                            if (iExportType == (int)ExportType.DOC)
                            {
                                // DOC output builds the same wrapped HTML as the HTML export and
                                // converts it with Aspose.Words; the intermediate HTML is removed
                                // afterwards.
                                string strTempHtmlFile = string.Empty;

                                try
                                {
                                    string tempFileName = string.Empty;
                                    string tempMessageFileName = string.Empty;


                                    // Attachments default to the destination root and move to the
                                    // mirrored folder's Attachments subfolder for folder inputs
                                    // when that folder exists.
                                    string tempStrForSavingImage = strDestFilePath;

                                    try
                                    {

                                        tempFileName = GetSavingName(tempMapiMsg, tempMessages, iCurMsgFilesinFolderCount);

                                    }
                                    catch (Exception ex)
                                    {
                                        string strvExcep = (string.Format("{0} exception caught", ex));
                                        Log.WriteErrorLog(" " + strvExcep + " in VC.Thread194");
                                        tempFileName = iCurMsgFilesinFolderCount.ToString();
                                    }

                                    if (emlType == (int)EmlType.File)
                                    {
                                        tempMessageFileName = strDestFilePath + "/" + tempFileName + ".html";
                                    }

                                    else
                                    {
                                        tempMessageFileName = strDestFilePath + "/" + pathFolderWrite + "/" + tempFileName + ".html";
                                        tempStrForSavingImage = strDestFilePath + "/" + pathFolderWrite;
                                    }


                                    if (File.Exists(tempMessageFileName))
                                    {
                                        tempMessageFileName = string.Empty;
                                        if (emlType == (int)EmlType.File)
                                        {
                                            tempMessageFileName = strDestFilePath + "/" + tempFileName + "_" + iCurMsgFilesinFolderCount.ToString() + ".html";
                                        }
                                        else
                                        {
                                            tempMessageFileName = strDestFilePath + "/" + pathFolderWrite + "/" + tempFileName + "_" + iCurMsgFilesinFolderCount.ToString() + ".html";
                                        }

                                    }


                                    try
                                    {
                                        if (Directory.Exists(tempStrForSavingImage))
                                        {
                                            tempStrForSavingImage = tempStrForSavingImage + "/Attachments";

                                            try
                                            {
                                                Directory.CreateDirectory(tempStrForSavingImage);
                                            }
                                            catch (Exception ex)
                                            {
                                                string strvExcep = (string.Format("{0} exception caught", ex));
                                                Log.WriteErrorLog(" " + strvExcep + " in VC.Thread195");
                                                tempStrForSavingImage = strDestFilePath;

                                            }
                                        }
                                        else
                                        {
                                            tempStrForSavingImage = strDestFilePath;
                                        }


                                    }
                                    catch (Exception ex)
                                    {
                                        string strvExcep = (string.Format("{0} exception caught", ex));
                                        Log.WriteErrorLog(" " + strvExcep + " in VC.Thread196");
                                        tempStrForSavingImage = strDestFilePath;
                                    }


                                    try
                                    {
                                        int file_NameCount = 0;
                                        if (tempMessageFileName.Length > 250)
                                        {
                                            string tempMessageFileName1 = "";
                                            tempMessageFileName1 = tempMessageFileName.Remove(250);
                                            tempMessageFileName = tempMessageFileName1;
                                            tempMessageFileName = tempMessageFileName + ".html";
                                            file_NameCount = 0;
                                            while (File.Exists(tempMessageFileName))
                                            {
                                                tempMessageFileName = tempMessageFileName1 + "_" + file_NameCount.ToString() + ".html";
                                                file_NameCount++;
                                            }
                                        }


                                        // The same probe as the other formats; if the intermediate
                                        // path cannot be created, the HTML falls back to the base
                                        // name in the destination root.
                                        File.Create(tempMessageFileName).Close();
                                    }
                                    catch (Exception ex)
                                    {
                                        string strvExcep = (string.Format("{0} exception caught", ex));
                                        Log.WriteErrorLog(" " + strvExcep + " in VC.Thread197");
                                    }
                                    if (File.Exists(tempMessageFileName))
                                    {
                                        File.Delete(tempMessageFileName);
                                    }
                                    else
                                    {
                                        tempMessageFileName = strDestFilePath + "/" + tempFileName.ToString() + ".html";
                                    }

                                    string tempFileForImages = tempMessageFileName;

                                    try
                                    {
                                        tempMessages.BodyEncoding = System.Text.Encoding.UTF8;
                                        tempMessages.Save(tempFileForImages, Aspose.Email.SaveOptions.DefaultHtml);
                                    }
                                    catch (Exception ex)
                                    {
                                        string strvExcep = (string.Format("{0} exception caught", ex));
                                        Log.WriteErrorLog(" " + strvExcep + " in VC.Thread198");
                                    }

                                    int Position = tempFileForImages.Length;
                                    string tempfile1 = "";

                                    try
                                    {
                                        // The DOC name is the HTML name with its last four
                                        // characters replaced: "Hello.html" becomes "Hello." and
                                        // then "Hello.doc".
                                        tempfile1 = tempFileForImages.Substring(0, Position - 4);
                                        tempfile1 = tempfile1 + "doc";
                                        // A name longer than 250 characters is rebuilt from the
                                        // first 250 characters of the HTML path plus ".doc", with
                                        // _0, _1 and so on inserted while the name is taken.
                                        if (tempfile1.Length > 250)
                                        {
                                            string tempMessageFileName1 = "";
                                            tempMessageFileName1 = tempFileForImages.Remove(250);
                                            tempfile1 = tempMessageFileName1;
                                            tempfile1 = tempfile1 + ".doc";

                                            int file_NameCount = 0;
                                            while (File.Exists(tempfile1))
                                            {
                                                tempfile1 = tempMessageFileName1 + "_" + file_NameCount.ToString() + ".doc";
                                                file_NameCount++;
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        string strvExcep = (string.Format("{0} exception caught", ex));
                                        Log.WriteErrorLog(" " + strvExcep + " in VC.Thread199");
                                    }

                                    // The saved HTML is read back whole before the header block is
                                    // built around it; if it is missing, the outer catch ends this
                                    // message's DOC.
                                    Byte[] tempByteFile = System.IO.File.ReadAllBytes(tempFileForImages);
                                    MapiMessage tempMapiMsg1 = null;
                                    try
                                    {
                                        tempMapiMsg1 = Aspose.Email.Mapi.MapiMessage.FromMailMessage(tempMessages, Aspose.Email.Mapi.MapiConversionOptions.UnicodeFormat);
                                    }
                                    catch (Exception ex)
                                    {
                                        string strvExcep = (string.Format("{0} exception caught", ex));
                                        Log.WriteErrorLog(" " + strvExcep + " in VC.Thread200");
                                    }

                                    string tempdeliveryTime = string.Empty;
                                    try
                                    {
                                        _ = tempMapiMsg.DeliveryTime.ToString();
                                    }
                                    catch (Exception ex)
                                    {
                                        _ = tempMessages.Date.ToString();
                                        string strvExcep = (string.Format("{0} exception caught", ex));
                                        Log.WriteErrorLog(" " + strvExcep + " in VC.Thread201");
                                    }

                                    string tempCC = string.Empty;
                                    try
                                    {
                                        if (tempMessages.CC.Count > 0)
                                        {
                                            _ = tempMessages.CC.ToString();
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        string strvExcep = (string.Format("{0} exception caught", ex));
                                        Log.WriteErrorLog(" " + strvExcep + " in VC.Thread202");
                                    }

                                    string tempAttachment = string.Empty;

                                    // Attachment names are chosen and cleaned as in the HTML
                                    // export, but this loop has no try of its own, so a failing
                                    // save ends this message's DOC through the outer catch.
                                    foreach (Aspose.Email.Mapi.MapiAttachment tempMapi1 in tempMapiMsg1.Attachments)
                                    {
                                        string tempAttach = string.Empty;
                                        if (tempMapi1.LongFileName != null)
                                        {
                                            tempAttach = tempMapi1.LongFileName;
                                        }
                                        else if (tempMapi1.DisplayName != null)
                                        {
                                            tempAttach = tempMapi1.DisplayName;
                                        }
                                        else if (tempMapi1.FileName != null)
                                        {
                                            tempAttach = tempMapi1.FileName;
                                        }

                                        if (tempAttach.Length > 0)
                                        {

                                            tempAttachment = tempAttachment + tempAttach;
                                            tempAttachment = tempAttachment + ";";

                                        }

                                        tempAttach.Trim();
                                        tempAttach = tempAttach.Replace(':', '_');
                                        tempAttach = tempAttach.Replace('*', '_');
                                        tempAttach = tempAttach.Replace('?', '_');
                                        tempAttach = tempAttach.Replace('>', '_');
                                        tempAttach = tempAttach.Replace('<', '_');
                                        tempAttach = tempAttach.Replace('|', '_');
                                        tempAttach = tempAttach.Replace('"', '_');
                                        tempAttach = tempAttach.Replace('\\', '_');
                                        tempAttach = tempAttach.Replace('/', '_');
                                        tempAttach = tempAttach.Replace('\t', '_');
                                        tempAttach = tempAttach.Replace('\n', '_');

                                        string tempFilePath = tempStrForSavingImage + "/" + tempAttach;

                                        string tempFilePath1 = tempFilePath;
                                        int file_NameCount = 1;
                                        // Existing attachment names are numbered from the original
                                        // name each time: if "a.pdf" exists the next is "a_1.pdf",
                                        // then "a_2.pdf", never "a_1_1.pdf", because tempFilePath1
                                        // keeps the first candidate.
                                        while (File.Exists(tempFilePath))
                                        {
                                            System.IO.FileInfo tempTextFilePath = new System.IO.FileInfo(tempFilePath1);
                                            _ = tempTextFilePath.DirectoryName;
                                            string tempTextFl = tempTextFilePath.Name;
                                            string tempTextFLExt = tempTextFilePath.Extension;
                                            string tempTextFileWtExt = tempTextFl.Remove(tempTextFl.Length - tempTextFLExt.Length, tempTextFLExt.Length);
                                            tempFilePath = tempStrForSavingImage + "/" + tempTextFileWtExt + "_" + file_NameCount + tempTextFLExt;
                                            file_NameCount++;
                                        }

                                        tempMapi1.Save(tempFilePath);

                                    }

                                    string tempString2 = string.Empty;

                                    string charSet = string.Empty;
                                    try
                                    {

                                        charSet = "utf-8";
                                    }
                                    catch (Exception ex)
                                    {
                                        string strvExcep = (string.Format("{0} exception caught", ex));
                                        Log.WriteErrorLog(" " + strvExcep + " in VC.Thread203");
                                    }

                                    // The header block and wrapper match the HTML export: a utf-8
                                    // meta tag, bold Date, From, To, Cc, Bcc, Subject and
                                    // attachment lines, then the saved HTML.
                                    tempString2 = "<html><head><meta http-equiv=\"Content-Type\" content=\"text/html; charset=" + charSet + "\"></head><body>";

                                    try
                                    {
                                        if (tempMapiMsg.DeliveryTime.ToString().Length > 0)
                                        {
                                            tempString2 = tempString2 + "<b>Date : " + tempMapiMsg.DeliveryTime.ToString() + "</b><br />";
                                        }
                                        else if (tempMessages.Date.ToString().Length > 0)
                                        {
                                            tempString2 = tempString2 + "<b>Date : " + tempMessages.Date.ToString() + "</b><br />";
                                        }

                                    }
                                    catch (Exception ex)
                                    {
                                        string strvExcep = (string.Format("{0} exception caught", ex));
                                        Log.WriteErrorLog(" " + strvExcep + " in VC.Thread204");
                                    }

                                    try
                                    {
                                        if (tempMessages.From.ToString().Length > 0)
                                        {
                                            string tempStringFrom = tempMessages.From.ToString();
                                            tempStringFrom = tempStringFrom.Replace("<", "");
                                            tempStringFrom = tempStringFrom.Replace(">", "");
                                            tempString2 = tempString2 + "<b>From : " + tempStringFrom + "</b><br />";
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        string strvExcep = (string.Format("{0} exception caught", ex));
                                        Log.WriteErrorLog(" " + strvExcep + " in VC.Thread205");
                                    }

                                    try
                                    {
                                        if (tempMessages.To.ToString().Length > 0)
                                        {
                                            string tempStringTo = tempMessages.To.ToString();
                                            tempStringTo = tempStringTo.Replace("<", "");
                                            tempStringTo = tempStringTo.Replace(">", "");
                                            tempString2 = tempString2 + "<b>To : " + tempStringTo + "</b><br />";
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        string strvExcep = (string.Format("{0} exception caught", ex));
                                        Log.WriteErrorLog(" " + strvExcep + " in VC.Thread206");
                                    }

                                    try
                                    {
                                        if (tempMessages.CC.Count > 0)
                                        {
                                            string tempStringCC = tempMessages.CC.ToString();
                                            tempStringCC = tempStringCC.Replace("<", "");
                                            tempStringCC = tempStringCC.Replace(">", "");
                                            tempString2 = tempString2 + "<b>Cc : " + tempStringCC + "</b><br />";
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        string strvExcep = (string.Format("{0} exception caught", ex));
                                        Log.WriteErrorLog(" " + strvExcep + " in VC.Thread207");
                                    }

                                    try
                                    {
                                        if (tempMessages.Bcc.Count > 0)
                                        {
                                            string tempStringBCC = tempMessages.Bcc.ToString();
                                            tempStringBCC = tempStringBCC.Replace("<", "");
                                            tempStringBCC = tempStringBCC.Replace(">", "");
                                            tempString2 = tempString2 + "<b>BCc : " + tempStringBCC + "</b><br />";
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        string strvExcep = (string.Format("{0} exception caught", ex));
                                        Log.WriteErrorLog(" " + strvExcep + " in VC.Thread208");
                                    }

                                    try
                                    {
                                        if (tempMessages.Subject.ToString().Length > 0)
                                        {

                                            tempString2 = tempString2 + "<b>Subject : " + tempMessages.Subject.ToString() + "</b><br />";

                                            string tempsub1 = tempMessages.Subject.ToString();
                                            tempsub1.Trim();
                                            tempsub1 = tempsub1.Replace(':', '_');
                                            tempsub1 = tempsub1.Replace('*', '_');
                                            tempsub1 = tempsub1.Replace('?', '_');
                                            tempsub1 = tempsub1.Replace('>', '_');
                                            tempsub1 = tempsub1.Replace('<', '_');
                                            tempsub1 = tempsub1.Replace('|', '_');
                                            tempsub1 = tempsub1.Replace('"', '_');
                                            tempsub1 = tempsub1.Replace('\\', '_');
                                            tempsub1 = tempsub1.Replace('/', '_');
                                            tempsub1 = tempsub1.Replace('\t', '_');
                                            tempsub1 = tempsub1.Replace('\n', '_');

                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        string strvExcep = (string.Format("{0} exception caught", ex));
                                        Log.WriteErrorLog(" " + strvExcep + " in VC.Thread209");
                                    }

                                    if (tempAttachment.Length > 0)
                                    {
                                        tempString2 = tempString2 + "<b>Attachment : " + tempAttachment.ToString() + "</b><br />";
                                    }

                                    tempString2 += "\r\n";

                                    tempString2 += System.Text.Encoding.UTF8.GetString(tempByteFile);

                                    tempString2 += "</body></html>";


                                    // The wrapped page replaces the intermediate HTML so the saved
                                    // file matches what is converted.
                                    System.IO.File.WriteAllBytes(tempFileForImages, System.Text.Encoding.UTF8.GetBytes(tempString2));

                                    // Before writing, a taken DOC name gets a counter from _1 in
                                    // front of the extension: "Hello.doc" becomes "Hello_1.doc",
                                    // then "Hello_2.doc".
                                    string tempFileStr1 = tempfile1.Substring(0, tempfile1.Length - 4);
                                    int file_Name_Count1 = 1;
                                    while (File.Exists(tempfile1))
                                    {
                                        tempfile1 = tempFileStr1 + "_" + file_Name_Count1.ToString() + ".doc";
                                        file_Name_Count1++;
                                    }

                                    try
                                    {
                                        // Aspose.Words loads the wrapped HTML from memory with
                                        // UTF-8 and saves it in the DOC format; a failure is only
                                        // logged.
                                        var tempMemory = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(tempString2));
                                        StreamWriter Writer = new StreamWriter(tempMemory);
                                        Writer.Write(tempString2);
                                        Writer.Flush();
                                        Aspose.Words.LoadOptions tempSomeOptions = new Aspose.Words.LoadOptions();
                                        tempSomeOptions.Encoding = System.Text.Encoding.UTF8;
                                        Aspose.Words.Document iconverter = new Aspose.Words.Document(tempMemory, tempSomeOptions);
                                        iconverter.Save(tempfile1, Aspose.Words.SaveFormat.Doc);
                                    }
                                    catch (Exception ex)
                                    {
                                        string strvExcep = (string.Format("{0} exception caught", ex));
                                        Log.WriteErrorLog(" " + strvExcep + " in VC.Th210");
                                    }

                                    // The message is counted as converted after the Words step
                                    // even if that step only logged an error, and the intermediate
                                    // HTML is then deleted.
                                    iTotMailConverted++;
                                    TotConvertedEmailCountList[iInputFlags] = iTotMailConverted;
                                    if (File.Exists(tempFileForImages))
                                    {
                                        File.Delete(tempFileForImages);
                                    }
                                    strTempHtmlFile = tempFileForImages;

                                }
                                catch (Exception ex)
                                {
                                    string strvExcep = (string.Format("{0} exception caught", ex));
                                    Log.WriteErrorLog(" " + strvExcep + " in VC.Thread211");
                                    // On failure the intermediate HTML is removed if its path was
                                    // recorded before the failure.
                                    if (File.Exists(strTempHtmlFile))
                                    {
                                        File.Delete(strTempHtmlFile);
                                    }
                                }

                            }

                            if (iExportType == (int)ExportType.DOCX)
                            {
                                // DOCX output follows the DOC steps exactly, with ".docx" names
                                // and the DOCX save format.
                                string strTempHtmlFile = string.Empty;

                                try
                                {
                                    string tempFileName = string.Empty;
                                    string tempMessageFileName = string.Empty;


                                    string tempStrForSavingImage = strDestFilePath;


                                    try
                                    {

                                        tempFileName = GetSavingName(tempMapiMsg, tempMessages, iCurMsgFilesinFolderCount);

                                    }
                                    catch (Exception ex)
                                    {
                                        string strvExcep = (string.Format("{0} exception caught", ex));
                                        Log.WriteErrorLog(" " + strvExcep + " in VC.Thread19401");
                                        tempFileName = iCurMsgFilesinFolderCount.ToString();
                                    }

                                    if (emlType == (int)EmlType.File)
                                    {
                                        tempMessageFileName = strDestFilePath + "/" + tempFileName + ".html";
                                    }

                                    else
                                    {
                                        tempMessageFileName = strDestFilePath + "/" + pathFolderWrite + "/" + tempFileName + ".html";
                                        tempStrForSavingImage = strDestFilePath + "/" + pathFolderWrite;
                                    }


                                    if (File.Exists(tempMessageFileName))
                                    {
                                        tempMessageFileName = string.Empty;
                                        if (emlType == (int)EmlType.File)
                                        {
                                            tempMessageFileName = strDestFilePath + "/" + tempFileName + "_" + iCurMsgFilesinFolderCount.ToString() + ".html";
                                        }
                                        else
                                        {
                                            tempMessageFileName = strDestFilePath + "/" + pathFolderWrite + "/" + tempFileName + "_" + iCurMsgFilesinFolderCount.ToString() + ".html";
                                        }

                                    }


                                    try
                                    {
                                        if (Directory.Exists(tempStrForSavingImage))
                                        {
                                            tempStrForSavingImage = tempStrForSavingImage + "/Attachments";
                                        
                                            try
                                            {
                                                Directory.CreateDirectory(tempStrForSavingImage);
                                            }
                                            catch (Exception ex)
                                            {
                                                string strvExcep = (string.Format("{0} exception caught", ex));
                                                Log.WriteErrorLog(" " + strvExcep + " in VC.Thread19501");
                                                tempStrForSavingImage = strDestFilePath;

                                            }
                                        }
                                        else
                                        {
                                            tempStrForSavingImage = strDestFilePath;
                                        }


                                    }
                                    catch (Exception ex)
                                    {
                                        string strvExcep = (string.Format("{0} exception caught", ex));
                                        Log.WriteErrorLog(" " + strvExcep + " in VC.Thread19601");
                                        tempStrForSavingImage = strDestFilePath;
                                    }


                                    try
                                    {
                                        int file_NameCount = 0;
                                        if (tempMessageFileName.Length > 250)
                                        {
                                            string tempMessageFileName1 = "";
                                            tempMessageFileName1 = tempMessageFileName.Remove(250);
                                            tempMessageFileName = tempMessageFileName1;
                                            tempMessageFileName = tempMessageFileName + ".html";
                                            file_NameCount = 0;
                                            while (File.Exists(tempMessageFileName))
                                            {
                                                tempMessageFileName = tempMessageFileName1 + "_" + file_NameCount.ToString() + ".html";
                                                file_NameCount++;
                                            }
                                        }


                                        File.Create(tempMessageFileName).Close();
                                    }
                                    catch (Exception ex)
                                    {
                                        string strvExcep = (string.Format("{0} exception caught", ex));
                                        Log.WriteErrorLog(" " + strvExcep + " in VC.Thread19701");
                                    }
                                    if (File.Exists(tempMessageFileName))
                                    {
                                        File.Delete(tempMessageFileName);
                                    }
                                    else
                                    {
                                        tempMessageFileName = strDestFilePath + "/" + tempFileName.ToString() + ".html";
                                    }

                                    string tempFileForImages = tempMessageFileName;

                                    try
                                    {
                                        tempMessages.BodyEncoding = System.Text.Encoding.UTF8;
                                        tempMessages.Save(tempFileForImages, Aspose.Email.SaveOptions.DefaultHtml);
                                    }
                                    catch (Exception ex)
                                    {
                                        string strvExcep = (string.Format("{0} exception caught", ex));
                                        Log.WriteErrorLog(" " + strvExcep + " in VC.Thread19801");
                                    }

                                    int Position = tempFileForImages.Length;
                                    string tempfile1 = "";
                                    try
                                    {
                                        // "Hello.html" loses "html" and gains "docx", giving
                                        // "Hello.docx"; over-long names are rebuilt from 250
                                        // characters of the HTML path as for DOC.
                                        tempfile1 = tempFileForImages.Substring(0, Position - 4);
                                        tempfile1 = tempfile1 + "docx";
                                        if (tempfile1.Length > 250)
                                        {
                                            string tempMessageFileName1 = "";
                                            tempMessageFileName1 = tempFileForImages.Remove(250);
                                            tempfile1 = tempMessageFileName1;
                                            tempfile1 = tempfile1 + ".docx";
                                            int file_NameCount = 0;
                                            while (File.Exists(tempfile1))
                                            {
                                                tempfile1 = tempMessageFileName1 + "_" + file_NameCount.ToString() + ".docx";
                                                file_NameCount++;
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        string strvExcep = (string.Format("{0} exception caught", ex));
                                        Log.WriteErrorLog(" " + strvExcep + " in VC.Thread19901");
                                    }

                                    Byte[] tempByteFile = System.IO.File.ReadAllBytes(tempFileForImages);
                                    MapiMessage tempMapiMsg1 = null;
                                    try
                                    {
                                        tempMapiMsg1 = Aspose.Email.Mapi.MapiMessage.FromMailMessage(tempMessages, Aspose.Email.Mapi.MapiConversionOptions.UnicodeFormat);
                                    }
                                    catch (Exception ex)
                                    {
                                        string strvExcep = (string.Format("{0} exception caught", ex));
                                        Log.WriteErrorLog(" " + strvExcep + " in VC.Thread20001");
                                    }

                                    string tempdeliveryTime = string.Empty;
                                    try
                                    {
                                        _ = tempMapiMsg.DeliveryTime.ToString();
                                    }
                                    catch (Exception ex)
                                    {
                                        _ = tempMessages.Date.ToString();
                                        string strvExcep = (string.Format("{0} exception caught", ex));
                                        Log.WriteErrorLog(" " + strvExcep + " in VC.Thread20101");
                                    }

                                    string tempCC = string.Empty;
                                    try
                                    {
                                        if (tempMessages.CC.Count > 0)
                                        {
                                            _ = tempMessages.CC.ToString();
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        string strvExcep = (string.Format("{0} exception caught", ex));
                                        Log.WriteErrorLog(" " + strvExcep + " in VC.Thread20201");
                                    }

                                    string tempAttachment = string.Empty;

                                    // Attachments are saved with the same cleaning and numbering
                                    // as the DOC export; an unhandled save failure ends this
                                    // message's DOCX through the outer catch.
                                    foreach (Aspose.Email.Mapi.MapiAttachment tempMapi1 in tempMapiMsg1.Attachments)
                                    {
                                        string tempAttach = string.Empty;
                                        if (tempMapi1.LongFileName != null)
                                        {
                                            tempAttach = tempMapi1.LongFileName;
                                        }
                                        else if (tempMapi1.DisplayName != null)
                                        {
                                            tempAttach = tempMapi1.DisplayName;
                                        }
                                        else if (tempMapi1.FileName != null)
                                        {
                                            tempAttach = tempMapi1.FileName;
                                        }

                                        if (tempAttach.Length > 0)
                                        {

                                            tempAttachment = tempAttachment + tempAttach;
                                            tempAttachment = tempAttachment + ";";

                                        }

                                        tempAttach.Trim();
                                        tempAttach = tempAttach.Replace(':', '_');
                                        tempAttach = tempAttach.Replace('*', '_');
                                        tempAttach = tempAttach.Replace('?', '_');
                                        tempAttach = tempAttach.Replace('>', '_');
                                        tempAttach = tempAttach.Replace('<', '_');
                                        tempAttach = tempAttach.Replace('|', '_');
                                        tempAttach = tempAttach.Replace('"', '_');
                                        tempAttach = tempAttach.Replace('\\', '_');
                                        tempAttach = tempAttach.Replace('/', '_');
                                        tempAttach = tempAttach.Replace('\t', '_');
                                        tempAttach = tempAttach.Replace('\n', '_');

                                        string tempFilePath = tempStrForSavingImage + "/" + tempAttach;

                                        string tempFilePath1 = tempFilePath;
                                        int file_NameCount = 1;
                                        while (File.Exists(tempFilePath))
                                        {
                                            System.IO.FileInfo tempTextFilePath = new System.IO.FileInfo(tempFilePath1);
                                            _ = tempTextFilePath.DirectoryName;
                                            string tempTextFl = tempTextFilePath.Name;
                                            string tempTextFLExt = tempTextFilePath.Extension;
                                            string tempTextFileWtExt = tempTextFl.Remove(tempTextFl.Length - tempTextFLExt.Length, tempTextFLExt.Length);
                                            tempFilePath = tempStrForSavingImage + "/" + tempTextFileWtExt + "_" + file_NameCount + tempTextFLExt;
                                            file_NameCount++;
                                        }

                                        tempMapi1.Save(tempFilePath);



                                    }

                                    string tempString2 = string.Empty;

                                    string charSet = string.Empty;
                                    try
                                    {
                                        charSet = "utf-8";
                                    }
                                    catch (Exception ex)
                                    {
                                        string strvExcep = (string.Format("{0} exception caught", ex));
                                        Log.WriteErrorLog(" " + strvExcep + " in VC.Thread20301");
                                    }

                                    tempString2 = "<html><head><meta http-equiv=\"Content-Type\" content=\"text/html; charset=" + charSet + "\"></head><body>";

                                    try
                                    {
                                        if (tempMapiMsg.DeliveryTime.ToString().Length > 0)
                                        {
                                            tempString2 = tempString2 + "<b>Date : " + tempMapiMsg.DeliveryTime.ToString() + "</b><br />";
                                        }
                                        else if (tempMessages.Date.ToString().Length > 0)
                                        {
                                            tempString2 = tempString2 + "<b>Date : " + tempMessages.Date.ToString() + "</b><br />";
                                        }

                                    }
                                    catch (Exception ex)
                                    {
                                        string strvExcep = (string.Format("{0} exception caught", ex));
                                        Log.WriteErrorLog(" " + strvExcep + " in VC.Thread20401");
                                    }

                                    try
                                    {
                                        if (tempMessages.From.ToString().Length > 0)
                                        {
                                            string tempStringFrom = tempMessages.From.ToString();
                                            tempStringFrom = tempStringFrom.Replace("<", "");
                                            tempStringFrom = tempStringFrom.Replace(">", "");
                                            tempString2 = tempString2 + "<b>From : " + tempStringFrom + "</b><br />";
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        string strvExcep = (string.Format("{0} exception caught", ex));
                                        Log.WriteErrorLog(" " + strvExcep + " in VC.Thread20501");
                                    }

                                    try
                                    {
                                        if (tempMessages.To.ToString().Length > 0)
                                        {
                                            string tempStringTo = tempMessages.To.ToString();
                                            tempStringTo = tempStringTo.Replace("<", "");
                                            tempStringTo = tempStringTo.Replace(">", "");
                                            tempString2 = tempString2 + "<b>To : " + tempStringTo + "</b><br />";
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        string strvExcep = (string.Format("{0} exception caught", ex));
                                        Log.WriteErrorLog(" " + strvExcep + " in VC.Thread206");
                                    }

                                    try
                                    {
                                        if (tempMessages.CC.Count > 0)
                                        {
                                            string tempStringCC = tempMessages.CC.ToString();
                                            tempStringCC = tempStringCC.Replace("<", "");
                                            tempStringCC = tempStringCC.Replace(">", "");
                                            tempString2 = tempString2 + "<b>Cc : " + tempStringCC + "</b><br />";
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        string strvExcep = (string.Format("{0} exception caught", ex));
                                        Log.WriteErrorLog(" " + strvExcep + " in VC.Thread20701");
                                    }

                                    try
                                    {
                                        if (tempMessages.Bcc.Count > 0)
                                        {
                                            string tempStringBCC = tempMessages.Bcc.ToString();
                                            tempStringBCC = tempStringBCC.Replace("<", "");
                                            tempStringBCC = tempStringBCC.Replace(">", "");
                                            tempString2 = tempString2 + "<b>BCc : " + tempStringBCC + "</b><br />";
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        string strvExcep = (string.Format("{0} exception caught", ex));
                                        Log.WriteErrorLog(" " + strvExcep + " in VC.Thread20801");
                                    }

                                    try
                                    {
                                        if (tempMessages.Subject.ToString().Length > 0)
                                        {

                                            tempString2 = tempString2 + "<b>Subject : " + tempMessages.Subject.ToString() + "</b><br />";

                                            string tempsub1 = tempMessages.Subject.ToString();

                                            tempsub1.Trim();
                                            tempsub1 = tempsub1.Replace(':', '_');
                                            tempsub1 = tempsub1.Replace('*', '_');
                                            tempsub1 = tempsub1.Replace('?', '_');
                                            tempsub1 = tempsub1.Replace('>', '_');
                                            tempsub1 = tempsub1.Replace('<', '_');
                                            tempsub1 = tempsub1.Replace('|', '_');
                                            tempsub1 = tempsub1.Replace('"', '_');
                                            tempsub1 = tempsub1.Replace('\\', '_');
                                            tempsub1 = tempsub1.Replace('/', '_');
                                            tempsub1 = tempsub1.Replace('\t', '_');
                                            tempsub1 = tempsub1.Replace('\n', '_');

                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        string strvExcep = (string.Format("{0} exception caught", ex));
                                        Log.WriteErrorLog(" " + strvExcep + " in VC.Thread20901");
                                    }
                                    if (tempAttachment.Length > 0)
                                    {
                                        tempString2 = tempString2 + "<b>Attachment : " + tempAttachment.ToString() + "</b><br />";
                                    }

                                    tempString2 += "\r\n";

                                    tempString2 += System.Text.Encoding.UTF8.GetString(tempByteFile);

                                    tempString2 += "</body></html>";

                                    System.IO.File.WriteAllBytes(tempFileForImages, System.Text.Encoding.UTF8.GetBytes(tempString2));

                                    // The extension ".docx" is five characters, so five are
                                    // removed before the counter is inserted: "Hello.docx" becomes
                                    // "Hello_1.docx".
                                    string tempFileStr = tempfile1.Substring(0, tempfile1.Length - 5);
                                    int file_Name_Count = 1;
                                    while (File.Exists(tempfile1))
                                    {
                                        tempfile1 = tempFileStr + "_" + file_Name_Count.ToString() + ".docx";
                                        file_Name_Count++;
                                    }

                                    try
                                    {
                                        var tempMemory = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(tempString2));
                                        StreamWriter Writer = new StreamWriter(tempMemory);
                                        Writer.Write(tempString2);
                                        Writer.Flush();
                                        Aspose.Words.LoadOptions tempSomeOptions = new Aspose.Words.LoadOptions();
                                        tempSomeOptions.Encoding = System.Text.Encoding.UTF8;
                                        Aspose.Words.Document iconverter = new Aspose.Words.Document(tempMemory, tempSomeOptions);
                                        // Aspose.Words saves the wrapped HTML in the DOCX format;
                                        // a failure is only logged and the message is still
                                        // counted below.
                                        iconverter.Save(tempfile1, Aspose.Words.SaveFormat.Docx);
                                    }
                                    catch (Exception ex)
                                    {
                                        string strvExcep = (string.Format("{0} exception caught", ex));
                                        Log.WriteErrorLog(" " + strvExcep + " in VC.Th21001");
                                    }
                                    iTotMailConverted++;
                                    TotConvertedEmailCountList[iInputFlags] = iTotMailConverted;
                                    if (File.Exists(tempFileForImages))
                                    {
                                        File.Delete(tempFileForImages);
                                    }
                                    strTempHtmlFile = tempFileForImages;
                                }
                                catch (Exception ex)
                                {
                                    string strvExcep = (string.Format("{0} exception caught", ex));
                                    Log.WriteErrorLog(" " + strvExcep + " in VC.Thread21101");
                                    if (File.Exists(strTempHtmlFile))
                                    {
                                        File.Delete(strTempHtmlFile);
                                    }

                                }
                            }

                            if (iExportType == (int)ExportType.TEXT)
                            {
                                // Text output follows the DOC steps with ".txt" names, so the
                                // plain text includes the header block and attachment list built
                                // as HTML.
                                string strTempHtmlFile = string.Empty;

                                try
                                {
                                    string tempFileName = string.Empty;
                                    string tempMessageFileName = string.Empty;


                                    string tempStrForSavingImage = strDestFilePath;


                                    try
                                    {

                                        tempFileName = GetSavingName(tempMapiMsg, tempMessages, iCurMsgFilesinFolderCount);

                                    }
                                    catch (Exception ex)
                                    {
                                        string strvExcep = (string.Format("{0} exception caught", ex));
                                        Log.WriteErrorLog(" " + strvExcep + " in VC.Thread19402");
                                        tempFileName = iCurMsgFilesinFolderCount.ToString();
                                    }

                                    if (emlType == (int)EmlType.File)
                                    {
                                        tempMessageFileName = strDestFilePath + "/" + tempFileName + ".html";
                                    }

                                    else
                                    {
                                        tempMessageFileName = strDestFilePath + "/" + pathFolderWrite + "/" + tempFileName + ".html";
                                        tempStrForSavingImage = strDestFilePath + "/" + pathFolderWrite;
                                    }


                                    if (File.Exists(tempMessageFileName))
                                    {
                                        tempMessageFileName = string.Empty;
                                        if (emlType == (int)EmlType.File)
                                        {
                                            tempMessageFileName = strDestFilePath + "/" + tempFileName + "_" + iCurMsgFilesinFolderCount.ToString() + ".html";
                                        }
                                        else
                                        {
                                            tempMessageFileName = strDestFilePath + "/" + pathFolderWrite + "/" + tempFileName + "_" + iCurMsgFilesinFolderCount.ToString() + ".html";
                                        }

                                    }


                                    try
                                    {
                                        if (Directory.Exists(tempStrForSavingImage))
                                        {
                                            tempStrForSavingImage = tempStrForSavingImage + "/Attachments";

                                            try
                                            {
                                                Directory.CreateDirectory(tempStrForSavingImage);
                                            }
                                            catch (Exception ex)
                                            {
                                                string strvExcep = (string.Format("{0} exception caught", ex));
                                                Log.WriteErrorLog(" " + strvExcep + " in VC.Thread19502");
                                                tempStrForSavingImage = strDestFilePath;

                                            }
                                        }
                                        else
                                        {
                                            tempStrForSavingImage = strDestFilePath;
                                        }


                                    }
                                    catch (Exception ex)
                                    {
                                        string strvExcep = (string.Format("{0} exception caught", ex));
                                        Log.WriteErrorLog(" " + strvExcep + " in VC.Thread19602");
                                        tempStrForSavingImage = strDestFilePath;
                                    }


                                    try
                                    {
                                        int file_NameCount = 0;
                                        if (tempMessageFileName.Length > 250)
                                        {
                                            string tempMessageFileName1 = "";
                                            tempMessageFileName1 = tempMessageFileName.Remove(250);
                                            tempMessageFileName = tempMessageFileName1;
                                            tempMessageFileName = tempMessageFileName + ".html";
                                            file_NameCount = 0;
                                            while (File.Exists(tempMessageFileName))
                                            {
                                                tempMessageFileName = tempMessageFileName1 + "_" + file_NameCount.ToString() + ".html";
                                                file_NameCount++;
                                            }
                                        }


                                        File.Create(tempMessageFileName).Close();
                                    }
                                    catch (Exception ex)
                                    {
                                        string strvExcep = (string.Format("{0} exception caught", ex));
                                        Log.WriteErrorLog(" " + strvExcep + " in VC.Thread19702");
                                    }
                                    if (File.Exists(tempMessageFileName))
                                    {
                                        File.Delete(tempMessageFileName);
                                    }
                                    else
                                    {
                                        tempMessageFileName = strDestFilePath + "/" + tempFileName.ToString() + ".html";
                                    }

                                    string tempFileForImages = tempMessageFileName;

                                    try
                                    {
                                        tempMessages.BodyEncoding = System.Text.Encoding.UTF8;
                                        tempMessages.Save(tempFileForImages, Aspose.Email.SaveOptions.DefaultHtml);
                                    }
                                    catch (Exception ex)
                                    {
                                        string strvExcep = (string.Format("{0} exception caught", ex));
                                        Log.WriteErrorLog(" " + strvExcep + " in VC.Thread19802");
                                    }

                                    int Position = tempFileForImages.Length;
                                    string tempfile1 = "";
                                    try
                                    {
                                        // "Hello.html" loses "html" and gains "txt", giving
                                        // "Hello.txt"; over-long names are rebuilt from 250
                                        // characters of the HTML path.
                                        tempfile1 = tempFileForImages.Substring(0, Position - 4);
                                        tempfile1 = tempfile1 + "txt";
                                        if (tempfile1.Length > 250)
                                        {
                                            string tempMessageFileName1 = "";
                                            tempMessageFileName1 = tempFileForImages.Remove(250);
                                            tempfile1 = tempMessageFileName1;
                                            tempfile1 = tempfile1 + ".txt";
                                            int file_NameCount = 0;
                                            while (File.Exists(tempfile1))
                                            {
                                                tempfile1 = tempMessageFileName1 + "_" + file_NameCount.ToString() + ".txt";
                                                file_NameCount++;
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        string strvExcep = (string.Format("{0} exception caught", ex));
                                        Log.WriteErrorLog(" " + strvExcep + " in VC.Thread19902");
                                    }

                                    Byte[] tempByteFile = System.IO.File.ReadAllBytes(tempFileForImages);
                                    MapiMessage tempMapiMsg1 = null;
                                    try
                                    {
                                        tempMapiMsg1 = Aspose.Email.Mapi.MapiMessage.FromMailMessage(tempMessages, Aspose.Email.Mapi.MapiConversionOptions.UnicodeFormat);
                                    }
                                    catch (Exception ex)
                                    {
                                        string strvExcep = (string.Format("{0} exception caught", ex));
                                        Log.WriteErrorLog(" " + strvExcep + " in VC.Thread20002");
                                    }

                                    string tempdeliveryTime = string.Empty;
                                    try
                                    {
                                        _ = tempMapiMsg.DeliveryTime.ToString();
                                    }
                                    catch (Exception ex)
                                    {
                                        _ = tempMessages.Date.ToString();
                                        string strvExcep = (string.Format("{0} exception caught", ex));
                                        Log.WriteErrorLog(" " + strvExcep + " in VC.Thread20102");
                                    }

                                    string tempCC = string.Empty;
                                    try
                                    {
                                        if (tempMessages.CC.Count > 0)
                                        {
                                            _ = tempMessages.CC.ToString();
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        string strvExcep = (string.Format("{0} exception caught", ex));
                                        Log.WriteErrorLog(" " + strvExcep + " in VC.Thread20202");
                                    }

                                    string tempAttachment = string.Empty;

                                    // Attachments are saved beside the text files in the
                                    // Attachments folder with the same cleaning and numbering as
                                    // DOC and DOCX.
                                    foreach (Aspose.Email.Mapi.MapiAttachment tempMapi1 in tempMapiMsg1.Attachments)
                                    {
                                        string tempAttach = string.Empty;
                                        if (tempMapi1.LongFileName != null)
                                        {
                                            tempAttach = tempMapi1.LongFileName;
                                        }
                                        else if (tempMapi1.DisplayName != null)
                                        {
                                            tempAttach = tempMapi1.DisplayName;
                                        }
                                        else if (tempMapi1.FileName != null)
                                        {
                                            tempAttach = tempMapi1.FileName;
                                        }

                                        if (tempAttach.Length > 0)
                                        {

                                            tempAttachment = tempAttachment + tempAttach;
                                            tempAttachment = tempAttachment + ";";

                                        }

                                        tempAttach.Trim();
                                        tempAttach = tempAttach.Replace(':', '_');
                                        tempAttach = tempAttach.Replace('*', '_');
                                        tempAttach = tempAttach.Replace('?', '_');
                                        tempAttach = tempAttach.Replace('>', '_');
                                        tempAttach = tempAttach.Replace('<', '_');
                                        tempAttach = tempAttach.Replace('|', '_');
                                        tempAttach = tempAttach.Replace('"', '_');
                                        tempAttach = tempAttach.Replace('\\', '_');
                                        tempAttach = tempAttach.Replace('/', '_');
                                        tempAttach = tempAttach.Replace('\t', '_');
                                        tempAttach = tempAttach.Replace('\n', '_');

                                        string tempFilePath = tempStrForSavingImage + "/" + tempAttach;

                                        string tempFilePath1 = tempFilePath;
                                        int file_NameCount = 1;
                                        while (File.Exists(tempFilePath))
                                        {
                                            System.IO.FileInfo tempTextFilePath = new System.IO.FileInfo(tempFilePath1);
                                            _ = tempTextFilePath.DirectoryName;
                                            string tempTextFl = tempTextFilePath.Name;
                                            string tempTextFLExt = tempTextFilePath.Extension;
                                            string tempTextFileWtExt = tempTextFl.Remove(tempTextFl.Length - tempTextFLExt.Length, tempTextFLExt.Length);
                                            tempFilePath = tempStrForSavingImage + "/" + tempTextFileWtExt + "_" + file_NameCount + tempTextFLExt;
                                            file_NameCount++;
                                        }

                                        tempMapi1.Save(tempFilePath);

                                    }

                                    string tempString2 = string.Empty;

                                    string charSet = string.Empty;
                                    try
                                    {
                                        charSet = "utf-8";
                                    }
                                    catch (Exception ex)
                                    {
                                        string strvExcep = (string.Format("{0} exception caught", ex));
                                        Log.WriteErrorLog(" " + strvExcep + " in VC.Thread20302");
                                    }

                                    tempString2 = "<html><head><meta http-equiv=\"Content-Type\" content=\"text/html; charset=" + charSet + "\"></head><body>";

                                    try
                                    {
                                        if (tempMapiMsg.DeliveryTime.ToString().Length > 0)
                                        {
                                            tempString2 = tempString2 + "<b>Date : " + tempMapiMsg.DeliveryTime.ToString() + "</b><br />";
                                        }
                                        else if (tempMessages.Date.ToString().Length > 0)
                                        {
                                            tempString2 = tempString2 + "<b>Date : " + tempMessages.Date.ToString() + "</b><br />";
                                        }

                                    }
                                    catch (Exception ex)
                                    {
                                        string strvExcep = (string.Format("{0} exception caught", ex));
                                        Log.WriteErrorLog(" " + strvExcep + " in VC.Thread20402");
                                    }

                                    try
                                    {
                                        if (tempMessages.From.ToString().Length > 0)
                                        {
                                            string tempStringFrom = tempMessages.From.ToString();
                                            tempStringFrom = tempStringFrom.Replace("<", "");
                                            tempStringFrom = tempStringFrom.Replace(">", "");
                                            tempString2 = tempString2 + "<b>From : " + tempStringFrom + "</b><br />";
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        string strvExcep = (string.Format("{0} exception caught", ex));
                                        Log.WriteErrorLog(" " + strvExcep + " in VC.Thread205");
                                    }

                                    try
                                    {
                                        if (tempMessages.To.ToString().Length > 0)
                                        {
                                            string tempStringTo = tempMessages.To.ToString();
                                            tempStringTo = tempStringTo.Replace("<", "");
                                            tempStringTo = tempStringTo.Replace(">", "");
                                            tempString2 = tempString2 + "<b>To : " + tempStringTo + "</b><br />";
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        string strvExcep = (string.Format("{0} exception caught", ex));
                                        Log.WriteErrorLog(" " + strvExcep + " in VC.Thread20602");
                                    }

                                    try
                                    {
                                        if (tempMessages.CC.Count > 0)
                                        {
                                            string tempStringCC = tempMessages.CC.ToString();
                                            tempStringCC = tempStringCC.Replace("<", "");
                                            tempStringCC = tempStringCC.Replace(">", "");
                                            tempString2 = tempString2 + "<b>Cc : " + tempStringCC + "</b><br />";
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        string strvExcep = (string.Format("{0} exception caught", ex));
                                        Log.WriteErrorLog(" " + strvExcep + " in VC.Thread20702");
                                    }

                                    try
                                    {
                                        if (tempMessages.Bcc.Count > 0)
                                        {
                                            string tempStringBCC = tempMessages.Bcc.ToString();
                                            tempStringBCC = tempStringBCC.Replace("<", "");
                                            tempStringBCC = tempStringBCC.Replace(">", "");
                                            tempString2 = tempString2 + "<b>BCc : " + tempStringBCC + "</b><br />";
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        string strvExcep = (string.Format("{0} exception caught", ex));
                                        Log.WriteErrorLog(" " + strvExcep + " in VC.Thread20802");
                                    }

                                    try
                                    {
                                        if (tempMessages.Subject.ToString().Length > 0)
                                        {

                                            tempString2 = tempString2 + "<b>Subject : " + tempMessages.Subject.ToString() + "</b><br />";

                                            string tempsub1 = tempMessages.Subject.ToString();

                                            tempsub1.Trim();
                                            tempsub1 = tempsub1.Replace(':', '_');
                                            tempsub1 = tempsub1.Replace('*', '_');
                                            tempsub1 = tempsub1.Replace('?', '_');
                                            tempsub1 = tempsub1.Replace('>', '_');
                                            tempsub1 = tempsub1.Replace('<', '_');
                                            tempsub1 = tempsub1.Replace('|', '_');
                                            tempsub1 = tempsub1.Replace('"', '_');
                                            tempsub1 = tempsub1.Replace('\\', '_');
                                            tempsub1 = tempsub1.Replace('/', '_');
                                            tempsub1 = tempsub1.Replace('\t', '_');
                                            tempsub1 = tempsub1.Replace('\n', '_');

                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        string strvExcep = (string.Format("{0} exception caught", ex));
                                        Log.WriteErrorLog(" " + strvExcep + " in VC.Thread20902");
                                    }
                                    if (tempAttachment.Length > 0)
                                    {
                                        tempString2 = tempString2 + "<b>Attachment : " + tempAttachment.ToString() + "</b><br />";
                                    }

                                    tempString2 += "\r\n";

                                    tempString2 += System.Text.Encoding.UTF8.GetString(tempByteFile);

                                    tempString2 += "</body></html>";

                                    System.IO.File.WriteAllBytes(tempFileForImages, System.Text.Encoding.UTF8.GetBytes(tempString2));

                                    // The four-character ".txt" extension is removed before the
                                    // counter is inserted: "Hello.txt" becomes "Hello_1.txt".
                                    string tempFileStr = tempfile1.Substring(0, tempfile1.Length - 4);
                                    int file_Name_Count = 1;
                                    while (File.Exists(tempfile1))
                                    {
                                        tempfile1 = tempFileStr + "_" + file_Name_Count.ToString() + ".txt";
                                        file_Name_Count++;
                                    }

                                    try
                                    {
                                        var tempMemory = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(tempString2));
                                        StreamWriter Writer = new StreamWriter(tempMemory);
                                        Writer.Write(tempString2);
                                        Writer.Flush();
                                        Aspose.Words.LoadOptions tempSomeOptions = new Aspose.Words.LoadOptions();
                                        tempSomeOptions.Encoding = System.Text.Encoding.UTF8;
                                        Aspose.Words.Document iconverter = new Aspose.Words.Document(tempMemory, tempSomeOptions);
                                        // Aspose.Words saves the wrapped HTML as plain text, so
                                        // the header block becomes text lines ahead of the message
                                        // body.
                                        iconverter.Save(tempfile1, Aspose.Words.SaveFormat.Text);
                                    }
                                    catch (Exception ex)
                                    {
                                        string strvExcep = (string.Format("{0} exception caught", ex));
                                        Log.WriteErrorLog(" " + strvExcep + " in VC.Th21002");
                                    }
                                    iTotMailConverted++;
                                    TotConvertedEmailCountList[iInputFlags] = iTotMailConverted;
                                    if (File.Exists(tempFileForImages))
                                    {
                                        File.Delete(tempFileForImages);
                                    }
                                    strTempHtmlFile = tempFileForImages;
                                }
                                catch (Exception ex)
                                {
                                    string strvExcep = (string.Format("{0} exception caught", ex));
                                    Log.WriteErrorLog(" " + strvExcep + " in VC.Thread211");
                                    if (File.Exists(strTempHtmlFile))
                                    {
                                        File.Delete(strTempHtmlFile);
                                    }

                                }
                            }

                            // Both message objects are disposed after every format block has run,
                            // before the next file is loaded.
                            if (tempMapiMsg != null)
                            {
                                tempMapiMsg.Dispose();
                            }

                            if (tempMessages != null)
                            {
                                tempMessages.Dispose();
                            }
                        }


                        // Files that reach this point are counted as processed, whether they were
                        // converted, rejected by CheckSignature or failed inside a format block.
                        iCurMsgFilesCount++;
                        iCurMsgFilesinFolderCount++;
                        failedCounts++;
                    }

                    // After the files, the shortfall between counted and converted messages
                    // becomes the input's failed count: 10 files with 8 converted gives 2.
                    if (TotFilesPerFolderCountList[iInputFlags] > TotConvertedEmailCountList[iInputFlags])
                    {
                        if (strProductType == "1")
                        {
                            // When strProductType is "1" and the input has more than 25 files, the
                            // shortfall is recorded only if fewer than 25 files were processed; an
                            // input of 40 that stopped at the limit after 25 conversions keeps a
                            // failed count of 0.
                            if (TotFilesPerFolderCountList[iInputFlags] > 25)
                            {
                                if (iCurMsgFilesinFolderCount < 25)
                                {
                                    FailedFilesPerFolderCountList[iInputFlags] = TotFilesPerFolderCountList[iInputFlags] - TotConvertedEmailCountList[iInputFlags];
                                }
                            }
                            else
                            {
                                FailedFilesPerFolderCountList[iInputFlags] = TotFilesPerFolderCountList[iInputFlags] - TotConvertedEmailCountList[iInputFlags];
                            }

                        }
                        else
                        {
                            FailedFilesPerFolderCountList[iInputFlags] = TotFilesPerFolderCountList[iInputFlags] - TotConvertedEmailCountList[iInputFlags];
                        }
                    }

                    // Run totals add this input's converted and counted messages for the summary.
                    iTotConvertedMailOverall = iTotConvertedMailOverall + TotConvertedEmailCountList[iInputFlags];
                    iTotMailCountOverall = iTotMailCountOverall + TotFilesPerFolderCountList[iInputFlags];

                    // The status becomes "aborted" when StopFlag is set by the end of the input,
                    // otherwise "Complete".
                    if (StopFlag)
                    {
                        ExportedStatusList[iInputFlags] = "aborted";
                    }
                    else
                    {
                        ExportedStatusList[iInputFlags] = "Complete";
                    }

                    if (emlType != (int)EmlType.File)
                    {
                        // The logged path drops the first character of the input string, the same
                        // character read into firstChar at the start of the pass.
                        Log.WriteLog("Folder: " + inputListFin[iInputFlags].Remove(0, 1));
                        Log.WriteLog("Total Messages Count: " + TotFilesPerFolderCountList[iInputFlags]);
                        Log.WriteLog("Converted Messages Count: " + TotConvertedEmailCountList[iInputFlags]);
                        Log.WriteLog("Failed Messages Count: " + FailedFilesPerFolderCountList[iInputFlags]);
                        Log.WriteLog("\n");
                    }

                    else
                    {
                        Log.WriteLog("File: " + inputListFin[iInputFlags].Remove(0, 1));
                        // A single file is reported as failed whenever its counted messages exceed
                        // the converted ones.
                        if (TotFilesPerFolderCountList[iInputFlags] > TotConvertedEmailCountList[iInputFlags])
                        {
                            Log.WriteLog("Conversion Status: Failed");
                        }
                        else
                        {
                            Log.WriteLog("Conversion Status: Success");
                        }
                        Log.WriteLog("\n");

                    }

                    // The shared index moves to the next input; only folder inputs advance the
                    // folder counter shown as current/total.
                    iInputFlags++;
                    if (emlType != (int)EmlType.File)
                    {
                        iCurFoldersCount++;
                    }

                    // The per-input mbox stream is closed and the writer disposed, and both are
                    // cleared so the next input opens its own pair.
                    if (iExportType == (int)ExportType.MBOX || iExportType == (int)ExportType.THUNDERBIRD)
                    {
                        try
                        {
                            if (mboxStoreFile != null)
                            {
                                mboxStoreFile.Close();
                                mboxStoreFile = null;
                            }

                            if (mboxStoreWriter != null)
                            {
                                mboxStoreWriter.Dispose();
                                mboxStoreWriter = null;
                            }

                        }
                        catch (Exception ex)
                        {
                            string strvExcep = (string.Format("{0} exception caught", ex));
                            Log.WriteErrorLog(" " + strvExcep + " in VC.Thread86");

                            if (mboxStoreWriter != null)
                            {
                                mboxStoreWriter.Dispose();
                            }
                        }
                    }


                }

                // After the loop any MBOX writer still set is closed the same way.
                if (iExportType == (int)ExportType.MBOX)
                {
                    try
                    {
                        if (mboxStoreFile != null)
                        {
                            mboxStoreFile.Close();
                            mboxStoreFile = null;
                        }

                        if (mboxStoreWriter != null)
                        {
                            mboxStoreWriter.Dispose();
                            mboxStoreWriter = null;
                        }

                    }
                    catch (Exception ex)
                    {
                        string strvExcep = (string.Format("{0} exception caught", ex));
                        Log.WriteErrorLog(" " + strvExcep + " in VC.Thread87");

                        if (mboxStoreWriter != null)
                        {
                            mboxStoreWriter.Dispose();
                        }
                    }
                }

                // The root-level mbox used for single files is closed only here, after all inputs
                // have been written.
                if (iExportType == (int)ExportType.THUNDERBIRD)
                {
                    try
                    {
                        if (tb_mboxStoreFile != null)
                        {
                            tb_mboxStoreFile.Close();
                            tb_mboxStoreFile = null;
                        }

                        if (tb_mboxStoreWriter != null)
                        {
                            tb_mboxStoreWriter.Dispose();
                            tb_mboxStoreWriter = null;
                        }

                    }
                    catch (Exception ex)
                    {
                        string strvExcep = (string.Format("{0} exception caught", ex));
                        Log.WriteErrorLog(" " + strvExcep + " in VC.Thread88");

                        if (mboxStoreWriter != null)
                        {
                            mboxStoreWriter.Dispose();
                        }
                    }

                }

                // Disposing the store releases the PST file; clearing the reference stops the
                // finally from disposing it again.
                if (tempPstObj != null)
                {
                    tempPstObj.Dispose();
                    tempPstObj = null;
                }

                // The summary lists the final destination, folder and file counts and the
                // converted total over all counted messages.
                Log.WriteLog("Destination Path :" + strDestFilePath);
                Log.WriteLog("\n");
                Log.WriteLog("Total Folders Processed :" + iCurFoldersCount.ToString() + "/" + iTotFoldersCount.ToString());
                Log.WriteLog("Total Files Processed :" + iCurMsgFilesCount.ToString() + "/" + iCurMsgFilesCount.ToString());
                Log.WriteLog("Total Messages Converted : " + iTotConvertedMailOverall.ToString() + "/" + iTotMailCountOverall.ToString());
                Log.WriteLog("\n");

                // The final line of the summary reports an aborted run when StopFlag was set,
                // otherwise a completed one.
                if (StopFlag)
                {
                    Log.WriteLog("Conversion aborted.");
                }
                else
                {

                    Log.WriteLog("Conversion completed successfully");
                }
                Log.WriteLog("----------------------------------------------");

                // The last UI refresh and the completion call are queued in this order, so the
                // status shows final counts before OnExportComplete runs.
                Tab4FolderCountStatusUpdateStr = iCurFoldersCount.ToString() + "/" + iTotFoldersCount.ToString();
                Tab4FilesCountStatusUpdateStr = iCurMsgFilesinFolderCount.ToString();
                BeginInvokeOnMainThread(
                        () =>
                        {
                            Tab4FolderStatusUpdate();
                        }
                     );

                BeginInvokeOnMainThread(
                         () =>
                         {
                             UpdateExportStatus();
                         }
                   );

                BeginInvokeOnMainThread(
                         () =>
                         {
                             OnExportComplete();
                         }
                   );
            }
            catch (Exception ex)
            {
                // Any exception that escaped the inner handlers ends the run through the error
                // completion handler.
                string strvExcep = (string.Format("{0} exception caught", ex));
                Log.WriteErrorLog(" " + strvExcep + " in VC.Thread88");
                BeginInvokeOnMainThread(
                        () =>
                        {
                            OnExportCompleteInCaseOfError();
                        }
                    );
            }
            finally
            {
                // Disposes the store on every exit path, including the early return after a failed
                // PST setup.
                if (tempPstObj != null)
                {
                    tempPstObj.Dispose();
                }
            }

        }

        /// <summary>
        /// Returns an empty string for a null or empty subject. Otherwise every character .NET
        /// reports as invalid in file names on the current platform becomes "_", then "/" and "\"
        /// as well, so "Re: a/b\c" ends as "Re: a_b_c" even on platforms that allow the backslash.
        /// </summary>
        private static string GetSubjectFileName(string subject)
        {
            if (string.IsNullOrEmpty(subject))
            {
                return string.Empty;
            }
            foreach (char invalidChar in Path.GetInvalidFileNameChars())
            {
                subject = subject.Replace(invalidChar, '_');
            }
            return subject.Replace('/', '_').Replace('\\', '_');
        }
        #endregion  Thread01

        #endregion Threads
    }
}
