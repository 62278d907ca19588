/*
 * Handles the buttons and the export-type popup of a four-tab wizard. Tab 1 collects files and
 * folders, tab 2 shows a tree of scanned items to pick from, tab 3 sets the export type and either
 * a destination folder or account details, and tab 4 shows export progress. NextButtonClick and
 * BackButtonClick act according to the selected tab, and each sets the Back, Next and Stop buttons
 * for the new step. Scanning and exporting run on BackgroundWorker instances whose DoWork handlers
 * are other members of this class. Those handlers share fields with the code here, such as
 * inputList, inputListFin, strDestFilePathTab3, strDestFilePath, iExportType, TBInstallFlag and
 * StopFlag. Errors are logged with a tag naming the method and block, and most are also shown in a
 * warning alert.
 */
using System;
using AppKit;
using Foundation;

using System.Diagnostics;

using Aspose.Email;
using Aspose.Email.Clients.Pop3;
using Aspose.Email.Clients.Imap;
using Aspose.Email.Clients.Exchange.WebService;
using Aspose.Email.Clients;
using System.Linq;


namespace MacMBoxExport
{
    public partial class ViewController : NSViewController
    {
        #region[Button's functions]

        [Action("AboutUsButtonClick:")]
        void AboutUsButtonClick (Foundation.NSObject sender)
        {
         
        }

        /// <summary>
        /// Steps the wizard back one tab from tab 2, 3 or 4; on tab 1 nothing happens. Each tab is
        /// tested in its own try block, so a failure is logged with a tag suffix naming that block,
        /// and each block ends the handler once it has switched tabs.
        /// </summary>
        [Action("BackButtonClick:")]
        void BackButtonClick (Foundation.NSObject sender)
        {
            try
            {
                if (TabView.Selected == Tab2)
                {
                    // While Tab2StopButton is enabled, Back on tab 2 does nothing at all: no tab
                    // switch and no button changes.
                    if (Tab2StopButton.Enabled == true)
                    {
                        return;
                    }
                    // Item(0) is the first tab; items are addressed by position, so the tab order
                    // in the view must match these indexes.
                    NSTabViewItem tab = TabView.Item(0);
                    TabView.Select(tab);
                    
                    BackButton.Enabled = false;
                    BackButton.Hidden = true;
                    StopButton.Hidden = true;
                    NextButton.Enabled = true;
                    NextButton.Hidden = false;
                    NextButton.Title = "Next";
                    // Returning to tab 1 re-enables the tab 2 stop control, clears Tab2StopFlag
                    // and empties the tree, so tab 2 only shows what the scan started by the next
                    // Next from tab 1 produces.
                    Tab2StopButton.Enabled = true;
                    Tab2StopFlag = 0;

                    this.nodeTree.NodeList.Clear();
                    this.Tab2OutlineView.ReloadData();
                    
                    return;
                }
            }
            catch (Exception ex)
            {
                // Formatting the exception object embeds its full ToString text, stack trace
                // included, in both the log line and the alert.
                var msge = String.Format("{0} exception caught", ex);
                // The 01, 02 and 03 suffixes in the log tags tell which tab block failed.
                Log.WriteErrorLog(" " + msge.ToString() + " in VC.BackButtonClick01 func");

                NSAlert Alert = new NSAlert
                {
                    AlertStyle = NSAlertStyle.Warning,
                    Icon = NSImage.ImageNamed(NSImageName.Caution),
                    MessageText = msge.ToString(),
                };

                Alert.RunModal();
                return;
            }

            try
            {
                if (TabView.Selected == Tab3)
                {
                    // Item(1) is tab 2. Its tree is not cleared on this path, so the earlier
                    // selection is still shown.
                    NSTabViewItem tab = TabView.Item(1);
                    TabView.Select(tab);

                    BackButton.Enabled = true;
                    BackButton.Hidden = false;
                    StopButton.Hidden = true;
                    NextButton.Enabled = true;
                    NextButton.Hidden = false;
                    NextButton.Title = "Next";
                    return;
                }
            }
            catch (Exception ex)
            {
                var msge = String.Format("{0} exception caught", ex);
                Log.WriteErrorLog(" " + msge.ToString() + " in VC.BackButtonClick02 func");

                NSAlert Alert = new NSAlert
                {
                    AlertStyle = NSAlertStyle.Warning,
                    Icon = NSImage.ImageNamed(NSImageName.Caution),
                    MessageText = msge.ToString(),
                };

                Alert.RunModal();
                return;
            }

            try
            {
                if (TabView.Selected == Tab4)
                {
                    NSTabViewItem tab = TabView.Item(2);
                    TabView.Select(tab);

                    // Going back from tab 4 lands on tab 3, whose Next starts the export, hence
                    // the Export title. StopButton gets its Stop title back so StopButtonClick
                    // asks for confirmation again on the next run.
                    NextButton.Title = "Export";
                    BackButton.Enabled = true;
                    BackButton.Hidden = false;
                    StopButton.Hidden = true;
                    StopButton.Title = "Stop";
                    NextButton.Enabled = true;
                    NextButton.Hidden = false;
                }
            }
            catch (Exception ex)
            {
                var msge = String.Format("{0} exception caught", ex);
                Log.WriteErrorLog(" " + msge.ToString() + " in VC.BackButtonClick03 func");

                NSAlert Alert = new NSAlert
                {
                    AlertStyle = NSAlertStyle.Warning,
                    Icon = NSImage.ImageNamed(NSImageName.Caution),
                    MessageText = msge.ToString(),
                };

                Alert.RunModal();
            }
        }

        [Action("BrowseButtonClick:")]
        void BrowseButtonClick (Foundation.NSObject sender)
        {
            try
            {
                // The panel lets the user pick exactly one folder and no files.
                NSOpenPanel Pan = NSOpenPanel.OpenPanel;
                Pan.CanChooseFiles = false;
                Pan.AllowsMultipleSelection = false;
                Pan.CanChooseDirectories = true;

                // 1 is the OK response of the panel; on Cancel both the field and
                // strDestFilePathTab3 keep their current value.
                if (Pan.RunModal() == 1)
                {
                    // With multiple selection off, the first path is the only one chosen.
                    string[] files = Pan.Urls.Select(n => n. Path).ToArray();
                    DestPathField.StringValue = files[0];
                    // DestPathField only displays the path; strDestFilePathTab3 is the value
                    // NextButtonClick builds the export folder from, so the two are set together.
                    strDestFilePathTab3 = files[0];
                }
            }
            catch (Exception ex)
            {
                var msge = String.Format("{0} exception caught", ex);
                Log.WriteErrorLog(" " + msge.ToString() + " in BrowseButtonClick func");
                NSAlert Alert = new NSAlert
                {
                    AlertStyle = NSAlertStyle.Warning,
                    MessageText = "Error003: Error occured during destination folder selection. " + msge.ToString() + " Desktop has been set as a destination folder.",
                    Icon = NSImage.ImageNamed(NSImageName.Caution),

                };
                // After the alert, both the field and the stored path fall back to the Desktop
                // folder, as the message tells the user.
                Alert.RunModal();
                DestPathField.StringValue = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                strDestFilePathTab3 = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            }

        }


        /// <summary>
        /// Passes Constants.BUYURL to Process.Start; a failure is only logged, and the user sees no
        /// alert.
        /// </summary>
        [Action("BuyButtonClick:")]
        void BuyButtonClick (Foundation.NSObject sender)
        {
            try
            {
                Process.Start(Constants.BUYURL);
            }
            catch (Exception ex)
            {
                var msge = String.Format("{0} exception caught", ex);
                Log.WriteErrorLog(" " + msge.ToString() + " in VC.BuyBottonClick func");
            }
        }

        /// <summary>
        /// Opens Constants.HELPURL the same way as the buy link, logging failures without an alert.
        /// </summary>
        [Action("HelpButtonClick:")]
        void HelpButtonClick (Foundation.NSObject sender)
        {

            try
            {
                Process.Start(Constants.HELPURL);

            }
            catch (Exception ex)
            {
                var msge = String.Format("{0} exception caught", ex);
                Log.WriteErrorLog(" " + msge.ToString() + " in VC.HelpButtonClick func");
            }
        }

        /// <summary>
        /// Advances the wizard from tab 1, 2 or 3. The blocks are tested in tab order, so each must
        /// return after selecting the next tab; without that, moving from tab 1 to tab 2 would at
        /// once run the tab 2 block as well.
        /// </summary>
        [Action("NextButtonClick:")]
        void NextButtonClick (Foundation.NSObject sender)
        {
            try
            {
                if (TabView.Selected == Tab1)
                {
                    // Tab1TableList holds one row per added file or folder; with no rows there is
                    // nothing to scan, so the user stays on tab 1.
                    if (Tab1DataSourceObj.Tab1TableList.Count == 0)
                    {
                        NSAlert Alert = new NSAlert
                        {
                            AlertStyle = NSAlertStyle.Warning,
                            MessageText = "You have not selected any files or folders.",
                            Icon = NSImage.ImageNamed(NSImageName.Caution),
                        };

                        Alert.RunModal();
                        return;
                    }

                    // This handler leaves Next disabled on tab 2; only the catch below re-enables
                    // it, if starting the scan fails.
                    NextButton.Enabled = false;
                    Tab2WaitCursor.Hidden = false;

                    this.Tab2ShowBusyCursor();

                    NSTabViewItem tab = TabView.Item(1);
                    TabView.Select(tab);
                    BackButton.Enabled = true;
                    BackButton.Hidden = false;
                    StopButton.Enabled = true;
                    StopButton.Hidden = true;
                    NextButton.Enabled = false;
                    NextButton.Hidden = false;
                    NextButton.Title = "Next";

                    // The first label gets a fixed progress text and the second is set to a single
                    // space instead of an empty string.
                    this.Tab2WaitMessage2.StringValue = "Maildir messages scanning is in progress";
                    this.Tab2WaitMessage.StringValue = " ";

                    // The scan runs in bkThreadTab1Next_DoWork on a BackgroundWorker so this
                    // handler returns at once; no completion or progress handler is attached here.
                    System.ComponentModel.BackgroundWorker bkThreadTab1Next = new System.ComponentModel.BackgroundWorker();
                    bkThreadTab1Next.DoWork += new System.ComponentModel.DoWorkEventHandler(bkThreadTab1Next_DoWork);

                    bkThreadTab1Next.RunWorkerAsync();
                    return;
                }
            }
            catch (Exception ex)
            {
                // If anything fails before the worker starts, the busy cursor stops and Next is
                // re-enabled so the user can try again.
                Tab2StopBusyCursor();
                NextButton.Enabled = true;
                var msge = String.Format("{0} exception caught", ex);
                Log.WriteErrorLog(" " + msge.ToString() + " in VC.NextButtonClick01 func");

                NSAlert Alert = new NSAlert
                {
                    AlertStyle = NSAlertStyle.Warning,
                    Icon = NSImage.ImageNamed(NSImageName.Caution),
                    MessageText = msge.ToString(),
                };

                Alert.RunModal();
                return;
            }

            try
            {
                if (TabView.Selected == Tab2)
                {
                    // The three lists are cleared before GetSelectedItems walks nodeTree, so
                    // repeated Back and Next cycles do not pile up earlier selections. The
                    // emptiness check reads inputListFin as GetSelectedItems leaves it.
                    this.inputListFin.Clear();
                    this.inputListFinRoot.Clear();
                    this.TotFilesPerFolderCountList.Clear();

                    GetSelectedItems(nodeTree);
                    if (this.inputListFin.Count <= 0)
                    {

                        NSAlert Alert = new NSAlert
                        {
                            AlertStyle = NSAlertStyle.Warning,
                            Icon = NSImage.ImageNamed(NSImageName.Caution),
                            MessageText = "You have not selected any files or folders.",
                        };

                        Alert.RunModal();
                        return;

                    }

                    NSTabViewItem tab = TabView.Item(2);
                    TabView.Select(tab);
                    BackButton.Enabled = true;
                    BackButton.Hidden = false;
                    StopButton.Hidden = true;
                    NextButton.Enabled = true;
                    NextButton.Hidden = false;
                    // On tab 3 the Next button starts the export, so it is retitled Export.
                    NextButton.Title = "Export";

                    return;



                }
            }
            catch (Exception ex)
            {
                var msge = String.Format("{0} exception caught", ex);
                Log.WriteErrorLog(" " + msge.ToString() + " in VC.NextButtonClick02 func");
                NSAlert Alert = new NSAlert
                {
                    AlertStyle = NSAlertStyle.Warning,
                    Icon = NSImage.ImageNamed(NSImageName.Caution),
                    MessageText = msge.ToString(),
                };

                Alert.RunModal();
                return;
            }

            try
            {
                if (TabView.Selected == Tab3)
                {
                    #region[Export type checking]

                    // The tab 4 result table is emptied and rebound before validation, so even a
                    // Next that stops at a validation alert leaves it cleared.
                    Tab4DataSourceObj.Tab4TableList.Clear();
                    this.Tab4Table.DataSource = Tab4DataSourceObj;
                    this.Tab4Table.Delegate = new MacMBoxExport.Tab4TableDelegate(Tab4DataSourceObj);
                    this.Tab4Table.ReloadData();

                    // Only 10 and 14 read the account fields; every other value needs a
                    // destination path instead.
                    if (iExportType == 10 || iExportType == 14)
                    {
                        if (iExportType == 10)
                        {
                            // For 10 the email, password, host and port must all be non-empty,
                            // checked in that order. The first empty one shows its alert and stops
                            // the handler on tab 3.
                            if (Tab3Box4EditEmail.StringValue.Length == 0)
                            {
                                NSAlert Alert = new NSAlert
                                {
                                    AlertStyle = NSAlertStyle.Warning,
                                    MessageText = "You have not entered IMAP email address.",
                                    Icon = NSImage.ImageNamed(NSImageName.Caution),
                                };

                                Alert.RunModal();
                                return;
                            }
                            if (Tab3Box4EditPassword.StringValue.Length == 0)
                            {
                                NSAlert Alert = new NSAlert
                                {
                                    AlertStyle = NSAlertStyle.Warning,
                                    MessageText = "You have not entered IMAP password.",
                                    Icon = NSImage.ImageNamed(NSImageName.Caution),
                                };

                                Alert.RunModal();
                                return;
                            }
                            if (Tab3Box4EditHost.StringValue.Length == 0)
                            {
                                NSAlert Alert = new NSAlert
                                {
                                    AlertStyle = NSAlertStyle.Warning,
                                    MessageText = "You have not entered IMAP host.",
                                    Icon = NSImage.ImageNamed(NSImageName.Caution),
                                };

                                Alert.RunModal();
                                return;
                            }
                            if (Tab3Box4EditPort.StringValue.Length == 0)
                            {
                                NSAlert Alert = new NSAlert
                                {
                                    AlertStyle = NSAlertStyle.Warning,
                                    MessageText = "You have not entered IMAP port.",
                                    Icon = NSImage.ImageNamed(NSImageName.Caution),
                                };

                                Alert.RunModal();
                                return;

                            }
                        }
                        if (iExportType == 14)
                        {
                            // For 14 only email and password are asked for; host and port come
                            // from Constants.GMAIL_HOST and Constants.IMAP_PORT.
                            if (Tab3Box4EditEmail.StringValue.Length == 0)
                            {
                                NSAlert Alert = new NSAlert
                                {
                                    AlertStyle = NSAlertStyle.Warning,
                                    MessageText = "You have not entered Gmail id.",
                                    Icon = NSImage.ImageNamed(NSImageName.Caution),
                                };

                                Alert.RunModal();
                                return;
                            }

                            if (Tab3Box4EditPassword.StringValue.Length == 0)
                            {
                                NSAlert Alert = new NSAlert
                                {
                                    AlertStyle = NSAlertStyle.Warning,
                                    MessageText = "You have not entered Gmail password.",
                                    Icon = NSImage.ImageNamed(NSImageName.Caution),
                                };

                                Alert.RunModal();
                                return;
                            }

                            IMAPHost = Constants.GMAIL_HOST;
                            IMAPPort = Constants.IMAP_PORT;
                        }

                        // The checks above test the raw text length, while the stored values are
                        // trimmed, so a field holding only spaces passes its check and is stored
                        // as an empty string.
                        IMAPEmail = Tab3Box4EditEmail.StringValue.Trim();
                        IMAPPass = Tab3Box4EditPassword.StringValue.Trim();
                        if (iExportType == 10)
                        {
                            IMAPHost = Tab3Box4EditHost.StringValue.Trim();
                            IMAPPort = Tab3Box4EditPort.StringValue.Trim();
                        }



                    }
                    else
                    {
                        // Disk-based types need only non-empty destination text; whether the path
                        // exists is not checked here.
                        if (DestPathField.StringValue.Length == 0)
                        {
                            NSAlert Alert = new NSAlert
                            {
                                AlertStyle = NSAlertStyle.Warning,
                                MessageText = "You have not selected destination path.",
                                Icon = NSImage.ImageNamed(NSImageName.Caution),
                            };

                            Alert.RunModal();
                            return;
                        }
                    }


                    #endregion






                    // Item(3) is tab 4, where progress is shown.
                    NSTabViewItem tab = TabView.Item(3);
                    TabView.Select(tab);

                    FirstProgressBar.Hidden = false;
                    FirstProgressBar.StartAnimation(this);

                    // During the export Back is visible but disabled, Next is hidden, and Stop is
                    // the only active control.
                    BackButton.Enabled = false;
                    BackButton.Hidden = false;
                    StopButton.Hidden = false;
                    StopButton.Enabled = true;
                    NextButton.Enabled = false;
                    NextButton.Hidden = true;
                    this.Tab4ProgressBar.DoubleValue = 0;
                    this.Tab4FileCount.DoubleValue = 0;
                    this.Tab4StatusText.StringValue = "";
                    Progress = 0;
                    IntermediateProgress = 0;
                    // Integer division gives each selected item's share of 100. For example, 3
                    // items give 33 and more than 100 items give 0. If inputListFin were empty,
                    // the division would throw and the catch below would restore the buttons.
                    this.ProgressValue = 100 / this.inputListFin.Count;
                    GetSelectedExportType();
                    // SelectedNamingCon keeps the popup's index, so its meaning follows the item
                    // order of PopupNameCon.
                    SelectedNamingCon = (int)PopupNameCon.IndexOfSelectedItem;
                    // StopFlag is cleared before the worker starts, so a stop confirmed during an
                    // earlier run does not end this one at once.
                    this.StopFlag = false;
                    DateTime varDatetime = System.DateTime.Now;

                    // currentDatetime is the sixteenth string returned by
                    // DateTime.GetDateTimeFormats for the current culture. It names both the
                    // export folder and the marker file, so its characters must be usable in a
                    // path.
                    string currentDatetime = varDatetime.GetDateTimeFormats()[15];
                    // bDefaultFolder mirrors the Tab3DefaultFolder checkbox; any state other than
                    // Off, including Mixed, counts as on.
                    if (Tab3DefaultFolder.State == NSCellStateValue.Off)
                    {
                        this.bDefaultFolder = false;
                    }
                    else
                    {
                        this.bDefaultFolder = true;
                    }
                    // For 8 with TBInstallFlag set, a timestamped folder is made under the chosen
                    // destination, and the export path points at a .sbd folder inside it. With the
                    // flag clear, the chosen path is used as it is. Example: destination /dest and
                    // timestamp T give /dest/TalsaTix_T/T.sbd, and Directory.CreateDirectory
                    // builds both levels.
                    if (iExportType == 8)
                    {
                        if (TBInstallFlag == 1)
                        {
                            this.strDestFilePath = this.strDestFilePathTab3 + "/TalsaTix_" + currentDatetime;
                            this.strDestFilePathForDisplay = this.strDestFilePath;
                            this.strDestFilePath += "/" + currentDatetime + ".sbd";
                            System.IO.Directory.CreateDirectory(this.strDestFilePath);
                        }
                        else
                        {
                            this.strDestFilePath = this.strDestFilePathTab3;
                        }
                    }
                    else
                    {
                        // 10 and 14 send to an account, so strDestFilePath keeps whatever value it
                        // had. Every other type gets a new TalsaTix_ folder named by the
                        // timestamp.
                        if (iExportType != 10 && iExportType != 14)
                        {
                            this.strDestFilePath = this.strDestFilePathTab3 + "/TalsaTix_" + currentDatetime;
                            System.IO.Directory.CreateDirectory(this.strDestFilePath);
                        }
                    }

                    try
                    {
                        // In the 8-with-flag case, an empty file named by the timestamp is created
                        // beside the .sbd folder, for example /dest/TalsaTix_T/T. Close releases
                        // the stream that File.Create returns.
                        if (iExportType == 8 && TBInstallFlag == 1 && System.IO.Directory.Exists(this.strDestFilePath))
                        {
                            System.IO.File.Create(this.strDestFilePathForDisplay + "/" + currentDatetime).Close();
                        }
                    }
                    catch (Exception exx)
                    {
                        var msge = String.Format("{0} exception caught", exx);

                        Log.WriteErrorLog(" " + msge + " in VC.NBC10");
                        // If creating the marker fails, the export path falls back to the
                        // destination chosen on tab 3, dropping the .sbd folder.
                        this.strDestFilePath = this.strDestFilePathTab3;
                    }

                    this.HideXButton();
                    // The display path is set to the final export path here, replacing the value
                    // from the type 8 branch, which serves only the marker file above.
                    strDestFilePathForDisplay = this.strDestFilePath;
                    System.ComponentModel.BackgroundWorker bkThreadTab4Next = new System.ComponentModel.BackgroundWorker();
                    bkThreadTab4Next.DoWork += new System.ComponentModel.DoWorkEventHandler(bkThreadTab4Next_DoWork);
                    // The export runs in bkThreadTab4Next_DoWork on a BackgroundWorker, and this
                    // handler returns at once.
                    bkThreadTab4Next.RunWorkerAsync();
                }
            }
            catch (Exception ex)
            {
                // A failure while starting the export hides the progress bar again and lets the
                // user go back.
                HideFirstProgressBar();
                BackButton.Enabled = true;
                StopButton.Hidden = true;
                var msge = String.Format("{0} exception caught", ex);
                Log.WriteErrorLog(" " + msge.ToString() + " in VC.NextButtonClick04 func");
                NSAlert Alert = new NSAlert
                {
                    AlertStyle = NSAlertStyle.Warning,
                    Icon = NSImage.ImageNamed(NSImageName.Caution),
                    MessageText = msge.ToString(),
                };

                Alert.RunModal();
            }
        }

        /// <summary>
        /// Rearranges tab 3 for the chosen export type. Every control is first put back to the
        /// file-destination layout; then IMAP and GMAIL swap the destination boxes for the account
        /// fields, with GMAIL hiding host and port. Every choice also replaces the destination, so
        /// a folder picked with Browse before changing the type is lost.
        /// </summary>
        [Action("PopupExportTypeClick:")]
        void PopupExportTypeClick (Foundation.NSObject sender)
        {
            try
            {
                Tab3Box2.Hidden = false;
                Tab3Box2DestText.Hidden = false;
                Tab3Box2DestEdit.Hidden = false;
                Tab3Box2DestBrowseButton.Hidden = false;
                Tab3Box3.Hidden = false;
                Tab3Box3C2.Hidden = false;
                Tab3Box3Text.Hidden = false;
                Tab3Box4.Hidden = true;
                Tab3Box4EditEmail.Hidden = true;
                Tab3Box4EditPassword.Hidden = true;
                Tab3Box4TeaxPass.Hidden = true;
                Tab3Box4TextEmail.Hidden = true;
                Tab3Box4Text.Hidden = true;
                Tab3Box4TextHost.Hidden = true;
                Tab3Box4EditHost.Hidden = true;
                Tab3Box4TextPort.Hidden = true;
                Tab3Box4EditPort.Hidden = true;
                Tab3DefaultFolder.Hidden = true;
                // PopupNameCon is disabled for these four types and enabled for the other file
                // types; IMAP and GMAIL leave it as the previous choice set it.
                if (PopupExportType.SelectedItem.Title == "PST"
                    || PopupExportType.SelectedItem.Title == "CSV"
                    || PopupExportType.SelectedItem.Title == "MBOX"
                    || PopupExportType.SelectedItem.Title == "Thunderbird")
                {
                    PopupNameCon.Enabled = false;
                }
                else if (PopupExportType.SelectedItem.Title == "IMAP")
                {
                    Tab3Box2.Hidden = true;
                    Tab3Box2DestText.Hidden = true;
                    Tab3Box2DestEdit.Hidden = true;
                    Tab3Box2DestBrowseButton.Hidden = true;
                    Tab3Box3.Hidden = true;
                    Tab3Box3C2.Hidden = true;
                    Tab3Box3Text.Hidden = true;
                    Tab3Box4.Hidden = false;
                    Tab3Box4Text.Hidden = false;
                    Tab3Box4Text.StringValue = "Enter IMAP details";
                    Tab3Box4EditEmail.Hidden = false;
                    Tab3Box4EditPassword.Hidden = false;
                    Tab3Box4TeaxPass.Hidden = false;
                    Tab3Box4TextEmail.Hidden = false;
                    Tab3Box4TextHost.Hidden = false;
                    Tab3Box4EditHost.Hidden = false;
                    Tab3Box4TextPort.Hidden = false;
                    Tab3Box4EditPort.Hidden = false;
                    Tab3DefaultFolder.Hidden = false;
                }
                else if (PopupExportType.SelectedItem.Title == "GMAIL")
                {
                    Tab3Box2.Hidden = true;
                    Tab3Box2DestText.Hidden = true;
                    Tab3Box2DestEdit.Hidden = true;
                    Tab3Box2DestBrowseButton.Hidden = true;
                    Tab3Box3.Hidden = true;
                    Tab3Box3C2.Hidden = true;
                    Tab3Box3Text.Hidden = true;
                    Tab3Box4.Hidden = false;
                    Tab3Box4Text.Hidden = false;
                    Tab3Box4Text.StringValue = "Enter GMAIL details";
                    Tab3Box4EditEmail.Hidden = false;
                    Tab3Box4EditPassword.Hidden = false;
                    Tab3Box4TeaxPass.Hidden = false;
                    Tab3Box4TextEmail.Hidden = false;
                    Tab3Box4TextHost.Hidden = true;
                    Tab3Box4EditHost.Hidden = true;
                    Tab3Box4TextPort.Hidden = true;
                    Tab3Box4EditPort.Hidden = true;
                    Tab3DefaultFolder.Hidden = false;
                }
                else
                {
                    PopupNameCon.Enabled = true;
                }

                // A title without a case leaves the previous description in place.
                switch (PopupExportType.SelectedItem.Title)
                {
                    case "PST":
                        ExportTypeDesc.StringValue = "It exports messages as .pst file.";
                        break;
                    case "EML":
                        ExportTypeDesc.StringValue = "It exports messages as .eml file.";
                        break;
                    case "EMLX":
                        ExportTypeDesc.StringValue = "It exports messages as .emlx file.";
                        break;
                    case "MSG":
                        ExportTypeDesc.StringValue = "It exports messages as .msg file.";
                        break;
                    case "MBOX":
                        ExportTypeDesc.StringValue = "It exports messages as .mbox file.";
                        break;
                    case "HTML":
                        ExportTypeDesc.StringValue = "It exports messages as .html file.";
                        break;
                    case "MHT":
                        ExportTypeDesc.StringValue = "It exports messages as .mht file.";
                        break;
                    case "CSV":
                        ExportTypeDesc.StringValue = "It exports messages as .csv file.";
                        break;
                    case "PDF":
                        ExportTypeDesc.StringValue = "It exports messages as .pdf file.";
                        break;
                    case "DOC":
                        ExportTypeDesc.StringValue = "It exports messages as .doc file.";
                        break;
                    case "DOCX":
                        ExportTypeDesc.StringValue = "It exports messages as .docx file.";
                        break;
                    case "TXT":
                        ExportTypeDesc.StringValue = "It exports messages as .txt file.";
                        break;
                    case "Thunderbird":
                        ExportTypeDesc.StringValue = "It exports messages to thunderbird mail account.";
                        break;
                    case "IMAP":
                        ExportTypeDesc.StringValue = "It exports messages to IMAP mail account.";
                        break;
                    case "GMAIL":
                        ExportTypeDesc.StringValue = "It exports messages to Gmail account.";
                        break;
                }

               
                if (PopupExportType.SelectedItem.Title == "Thunderbird")
                {
                    // FindThunderbirdPath reports failure with the string "Not Found" rather than
                    // null; a found path becomes the destination.
                    string strTB = FindThunderbirdPath();
                    if (strTB != "Not Found")
                    {
                        strDestFilePathTab3 = strTB;
                        DestPathField.StringValue = strTB;
                        Tab3TBHelp.Hidden = true;
                    }
                    else
                    {
                        // Without a found path, TBInstallFlag becomes 1, which makes
                        // NextButtonClick build a timestamped .sbd folder under the destination.
                        // Only the field is cleared, not strDestFilePathTab3, so the
                        // empty-destination check on Next makes the user browse first.
                        TBInstallFlag = 1;
                        DestPathField.StringValue = "";
                        Tab3TBHelp.Hidden = false;
                        NSAlert Alert = new NSAlert
                        {
                            AlertStyle = NSAlertStyle.Warning,
                            MessageText = Constants.TAB3_TB_HELP_TEXT,
                            Icon = NSImage.ImageNamed(NSImageName.Caution),
                        };

                        Alert.RunModal();
                    }
                }
                else
                {
                    Tab3TBHelp.Hidden = true;
                    // Every type other than Thunderbird resets the destination to the Desktop
                    // folder.
                    strDestFilePathTab3 = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                    DestPathField.StringValue = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                }
            }
            catch (Exception ex)
            {
                // Failures here are only logged, with no alert, and the controls keep whatever
                // state they reached before the exception.
                var msge = String.Format("{0} exception caught", ex);
                Log.WriteErrorLog(" " + msge.ToString() + " in PopupExportTypeClick func");

            }

        }

        /// <summary>
        /// Asks for confirmation while the title is Stop. With the title Show Report, it opens the
        /// saving log instead; any other title does nothing.
        /// </summary>
        [Action("StopButtonClick:")]
        void StopButtonClick (Foundation.NSObject sender)
        {
            try
            {
                if (StopButton.Title == "Stop")
                {
                    NSAlert Alert = new NSAlert
                    {
                        AlertStyle = NSAlertStyle.Informational,
                        InformativeText = "Are you sure, you want to stop ?",
                        Icon = NSImage.ImageNamed(NSImageName.Caution),
                        MessageText = "Aborted",
                    };
                    Alert.AddButton("Ok");
                    Alert.AddButton("Cancel");

                    // 1000 is the return code of the first added button, Ok. StopFlag is only set
                    // here; this handler does not wait for the export to end.
                    if (Alert.RunModal() == 1000)
                    {
                        StopFlag = true;
                    }
                }
                else if (StopButton.Title == "Show Report")
                {
                    // The report path is fixed under the Desktop folder and does not depend on the
                    // chosen destination.
                    Process.Start(Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + "/TalsaTix/MDConverter/SavingLog.txt");
                }

            }
            catch (Exception ex)
            {
                var msge = String.Format("{0} exception caught", ex);
                Log.WriteErrorLog(" " + msge.ToString() + " in VC.T4StopButtonClick func");

            }
        }

        /// <summary>
        /// Opens Constants.SUPPORTURL through Process.Start; failures are only logged.
        /// </summary>
        [Action("SuportBottonClick:")]
        void SuportBottonClick (Foundation.NSObject sender)
        {
            try
            {
                Process.Start(Constants.SUPPORTURL);

            }
            catch (Exception ex)
            {
                var msge = String.Format("{0} exception caught", ex);
                Log.WriteErrorLog(" " + msge.ToString() + " in VC.SuportBottonClick func");
            }

        }

        /// <summary>
        /// Adds the files picked in a multi-select panel to both inputList and the tab 1 table.
        /// FindFileInInputList skips paths already listed, so adding the same file twice gives one
        /// row.
        /// </summary>
        [Action("Tab1AddFilesClick:")]
        void Tab1AddFilesClick (Foundation.NSObject sender)
        {
            try
            {
                NSOpenPanel Pan = NSOpenPanel.OpenPanel;
                Pan.CanChooseFiles = true;
                Pan.AllowsMultipleSelection = true;
                Pan.CanChooseDirectories = false;

                if (Pan.RunModal() == 1)
                {
                    var files = Pan.Urls;
                    int FileValidationflg = 0;
                    foreach (var i in files)
                    {
                        var filename = i.Path;

                        if (this.FindFileInInputList(filename) == false)
                        {
                            this.inputList.Add(filename);
                            Tab1DataSourceObj.Tab1TableList.Add(new Tab1Table(filename));
                        }
                    }
                    if (FileValidationflg == 1)
                    {
                        NSAlert Alert = new NSAlert
                        {
                            AlertStyle = NSAlertStyle.Warning,
                            Icon = NSImage.ImageNamed(NSImageName.Caution),
                            MessageText = "Please add valid eml/emlx file.",
                        };
                        Alert.RunModal();
                    }
                    // The table is rebound and reloaded after each add so the new rows appear.
                    this.Tab1Table.DataSource = Tab1DataSourceObj;
                    this.Tab1Table.Delegate = new MacMBoxExport.Tab1TableDelegate(Tab1DataSourceObj);
                    this.Tab1Table.ReloadData();
                }


            }
            catch (NullReferenceException Ex)
            {
                // C# requires NullReferenceException and ArgumentNullException to be caught before
                // Exception, since a general catch ahead of them would not compile. All three
                // handle the error alike, differing only in the tag suffix.
                var msge = String.Format("{0} exception caught", Ex);
                Log.WriteErrorLog(" " + msge.ToString() + " in VC.Tab1AddFilesClick01 func");
                NSAlert Alert = new NSAlert
                {
                    AlertStyle = NSAlertStyle.Warning,
                    Icon = NSImage.ImageNamed(NSImageName.Caution),
                    MessageText = msge.ToString(),
                };

                Alert.RunModal();
            }
            catch(ArgumentNullException Ex)
            {
                var msge = String.Format("{0} exception caught", Ex);
                Log.WriteErrorLog(" " + msge.ToString() + " in VC.Tab1AddFilesClick02 func");
                NSAlert Alert = new NSAlert
                {
                    AlertStyle = NSAlertStyle.Warning,
                    Icon = NSImage.ImageNamed(NSImageName.Caution),
                    MessageText = msge.ToString(),
                };

                Alert.RunModal();
            }
            catch (Exception Ex)
            {
                var msge = String.Format("{0} exception caught", Ex);
                Log.WriteErrorLog(" " + msge.ToString() + " in VC.Tab1AddFilesClick03 func");
                NSAlert Alert = new NSAlert
                {
                    AlertStyle = NSAlertStyle.Warning,
                    Icon = NSImage.ImageNamed(NSImageName.Caution),
                    MessageText = msge.ToString(),
                };

                Alert.RunModal();
            }
        }



        /// <summary>
        /// Adds folders the same way as files, but stores each in inputList with the suffix _D
        /// while the table shows the plain path. The duplicate check uses the suffixed form, so the
        /// same folder added twice gives one row.
        /// </summary>
        [Action("Tab1AddFolderClick:")]
        void Tab1AddFolderClick (Foundation.NSObject sender)
        {
            try
            {
                NSOpenPanel Pan = NSOpenPanel.OpenPanel;
                Pan.CanChooseFiles = false;
                Pan.AllowsMultipleSelection = true;
                Pan.CanChooseDirectories = true;
                if (Pan.RunModal() == 1)
                {
                    foreach (var i in Pan.Urls)
                    {
                        var filename = i.Path;
                        var temp = filename;
                        // Example: /data/mail is stored in inputList as /data/mail_D, and the
                        // table row shows /data/mail.
                        filename = filename + "_D";

                        if (this.FindFileInInputList(filename) == false)
                        {

                            this.inputList.Add(filename);
                            Tab1DataSourceObj.Tab1TableList.Add(new Tab1Table(temp));
                        }
                    }
                    // The table is rebound and reloaded even when every picked folder was already
                    // listed.
                    this.Tab1Table.DataSource = Tab1DataSourceObj;
                    this.Tab1Table.Delegate = new MacMBoxExport.Tab1TableDelegate(Tab1DataSourceObj);
                    this.Tab1Table.ReloadData();
                }

            }
            catch (NullReferenceException Ex)
            {
                // Same handling as in Tab1AddFilesClick; the tag suffix names the catch that
                // fired.
                var msge = String.Format("{0} exception caught", Ex);
                Log.WriteErrorLog(" " + msge.ToString() + " in VC.Tab1AddFolderClick01 func");
                NSAlert Alert = new NSAlert
                {
                    AlertStyle = NSAlertStyle.Warning,
                    MessageText = msge.ToString(),
                    Icon = NSImage.ImageNamed(NSImageName.Caution),
                };

                Alert.RunModal();
            }
            catch (ArgumentNullException Ex)
            {
                var msge = String.Format("{0} exception caught", Ex);
                Log.WriteErrorLog(" " + msge.ToString() + " in VC.Tab1AddFolderClick02 func");
                NSAlert Alert = new NSAlert
                {
                    AlertStyle = NSAlertStyle.Warning,
                    MessageText = msge.ToString(),
                    Icon = NSImage.ImageNamed(NSImageName.Caution),
                };

                Alert.RunModal();
            }
            catch (Exception Ex)
            {
                var msge = String.Format("{0} exception caught", Ex);
                Log.WriteErrorLog(" " + msge.ToString() + " in VC.Tab1AddFolderClick03 func");
                NSAlert Alert = new NSAlert
                {
                    AlertStyle = NSAlertStyle.Warning,
                    MessageText = msge.ToString(),
                    Icon = NSImage.ImageNamed(NSImageName.Caution),
                };

                Alert.RunModal();
            }

        }
        #endregion

       
    }
}
