/*
 * Helpers for the export screen of the view controller. They reset the UI after a failed run, show
 * modal alerts, open the log and output locations, map numeric export types to labels, toggle busy
 * indicators and the window close button, and reset per-run counters. They also find Thunderbird's
 * Local Folders directory from profiles.ini and create nested folders on an IMAP server through an
 * Aspose ImapClient. The methods read and write shared fields of this partial class, such as
 * iExportType, strProductType, the destination paths and the counter fields. Most of them catch
 * exceptions, log them through Log.WriteErrorLog and return without rethrowing.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Collections.Generic;
using Foundation;
using AppKit;
using CoreGraphics;
using Aspose.Email;
using Aspose.Email.Mapi;
using Aspose.Email.Clients.Imap;
using Aspose.Email.Clients;

namespace MacMBoxExport
{
    public partial class ViewController : NSViewController
    {
        /// <summary>
        /// Puts the finished-with-error UI in its end state: the close button is back, the spinner
        /// is stopped, Back is enabled, Stop becomes a report button and the bar reads 100. It then
        /// shows the abort alert and may open the log and output locations; any exception is logged
        /// under its own tag rather than rethrown.
        /// </summary>
        public void OnExportCompleteInCaseOfError() //Calling from backgroundactions
        {
       
                try
                {
                    ShowXButton();
                    HideFirstProgressBar();

                    BackButton.Enabled = true;                   
                    StopButton.Title = "Show Report";
                    Tab4ProgressBar.DoubleValue = 100;

                    var alert = new NSAlert()
                    {
                        AlertStyle = NSAlertStyle.Informational,
                        InformativeText = "Maildir messages " +
                            "conversion is not complete due to some error. Please check destination folder " + strDestFilePath,
                        Icon = NSImage.ImageNamed(NSImageName.Caution),
                        MessageText = "Aborted"
                    };

                    alert.AddButton("Ok");
                    alert.AddButton("Cancel");
                    // RunModal returns a code per added button in order: 1000 for the first ("Ok")
                    // and 1001 for "Cancel", which is what the check below compares against.
                    var result = alert.RunModal();

                    // The trial notice follows the abort alert whichever button was pressed, so
                    // its result does not affect the log-opening step.
                    if (strProductType == "1")
                    {
                        var alert1 = new NSAlert()
                        {
                            AlertStyle = NSAlertStyle.Informational,
                            InformativeText = "This will convert first 25 " +
                                "items in trial edition. Purchase licensed edition " +
                                "for converting all data.",
                            Icon = NSImage.ImageNamed(NSImageName.Info),
                            MessageText = "Trial version"
                        };
                        alert1.RunModal();
                    }

                    if (result == 1000)
                    {
                        // The log path is built under the user's Desktop; it is opened in its own
                        // try so a missing log file is logged and the output folders are still
                        // opened.
                        string fpath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);

                        fpath += "/TalsaTix/MDConverter/SavingLog.txt";

                        try
                        {
                            Process.Start(fpath);
                        }
                        catch (Exception err)
                        {
                            string str = String.Format("{0} exception caught", err);
                            Log.WriteErrorLog(" " + str + " in VC.OECICOE01");

                        }
                    }
                    // Types 10 and 14 map to IMAP and GMAIL in GetExportTypeString, and for them
                    // no local output location is opened.
                    if ((iExportType != 10) && (iExportType != 14))
                    {
                        Process.Start(strDestFilePathForDisplay);

                        // The Tab 3 path is passed as an argument to the "open" command instead of
                        // being started directly like the display path above.
                        Process.Start("open", strDestFilePathTab3);
                    }


                }
                catch (Exception err)
                {
                    String str = String.Format("{0} exception caught", err);
                    Log.WriteErrorLog(" " + str + " in VC.OECICOE02 func");
                }
        }


        /// <summary>
        /// Maps the export type index used in iExportType to a display label, for example 4 gives
        /// "MBOX" and 14 gives "GMAIL". Any value outside 0 to 14 falls through the switch and
        /// returns a single space, not an empty string.
        /// </summary>
        public string GetExportTypeString(int ExportType)
        {
            string EString = " ";
            switch (ExportType)
            {
                case 0:
                    EString = "PST";
                    break;
                case 1:
                    EString = "MSG";
                    break;
                case 2:
                    EString = "EML";
                    break;
                case 3:
                    EString = "EMLX";
                    break;
                case 4:
                    EString = "MBOX";
                    break;
                case 5:
                    EString = "HTML";
                    break;
                case 6:
                    EString = "MHT";
                    break;
                case 7:
                    EString = "CSV";
                    break;
                case 8:
                    EString = "Thunderbird";
                    break;
                case 9:
                    EString = "PDF";
                    break;
                case 10:
                    EString = "IMAP";
                    break;
                case 11:
                    EString = "DOC";
                    break;
                case 12:
                    EString = "DOCX";
                    break;
                case 13:
                    EString = "TXT";
                    break;
                case 14:
                    EString = "GMAIL";
                    break;


            }
            return EString;
        }



        /// <summary>
        /// Unhides the Tab 2 indicator before starting it, because a hidden indicator would animate
        /// without being seen.
        /// </summary>
        public void Tab2ShowBusyCursor()
        {
            Tab2WaitCursor.Hidden = false;

            Tab2WaitCursor.StartAnimation(this);
        }

        /// <summary>
        /// Only stops the animation and does not set Hidden, unlike HideFirstProgressBar.
        /// </summary>
        public void Tab2StopBusyCursor()
        {
            Tab2WaitCursor.StopAnimation(this);
        }

        /// <summary>
        /// Paired with HideFirstProgressBar, which stops the animation first and then hides the
        /// bar.
        /// </summary>
        public void ShowFirstProgressBar()
        {
                FirstProgressBar.Hidden = false;

                FirstProgressBar.StartAnimation(this);
            
        }

        public void HideFirstProgressBar()
        {
            
                FirstProgressBar.StopAnimation(this);

                FirstProgressBar.Hidden = true;
          }

        /// <summary>
        /// Hides the window's close button while a run is in progress; ShowXButton restores it.
        /// Both need the view to be in a window, since View.Window is dereferenced directly.
        /// </summary>
        public void HideXButton()       
        {
            View.Window.StandardWindowButton(NSWindowButton.CloseButton).Hidden = true;
        }

        public void ShowXButton()
        {
            View.Window.StandardWindowButton(NSWindowButton.CloseButton).Hidden = false;
        }

        /// <summary>
        /// Clears the status lists and zeroes the overall, folder, file and display-index counters
        /// so a new conversion does not add to the totals of the previous one.
        /// </summary>
        public void ThreadInitializaion()
        {
            ExportedStatusList.Clear();
            iTotConvertedMailOverall = 0; iTotMailCountOverall = 0; iCurFoldersCount = 0;
            iCurMsgFilesinFolderCount = 0; iInputListForIndexForDisplay = 0;
            TotConvertedEmailCountList.Clear();
        }



        public void MboxErrorAlert()
        {
            var alert = new NSAlert
            {

                AlertStyle = NSAlertStyle.Warning,
                Icon = NSImage.ImageNamed(NSImageName.Caution),
                MessageText = "Error in creating mbox file."
            };
            alert.RunModal();
        }

        /// <summary>
        /// Returns the Local Folders path of the highest-numbered Thunderbird profile, or an empty
        /// string if the Thunderbird folder or profiles.ini is missing or anything fails. It reads
        /// the file in two passes: the first finds the largest N among [ProfileN] headers, and the
        /// second finds that header and reads its path.
        /// </summary>
        public string GetTBDefaultProfile()
        {
            string strTBFolderPath = "";
            try
            {
                string strTBFolder = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
                strTBFolder += "/Library/Thunderbird";
                if (!Directory.Exists(strTBFolder))
                {
                    return strTBFolderPath;
                }
                string strProfilePath = strTBFolder + "/profiles.ini";
                if (!File.Exists(strProfilePath))
                {
                    return strTBFolderPath;
                }
                else
                {
                    StreamReader sReader = new StreamReader(strProfilePath);
                    if (sReader != null)
                    {
                        string str = "";
                        int iCur = 0, iMax = 0;
                        while ((str = sReader.ReadLine()) != null)
                        {
                            if (str.StartsWith("[Profile", StringComparison.CurrentCultureIgnoreCase))
                            {
                                // Strips the 8 characters of "[Profile" and the closing bracket,
                                // so "[Profile3]" (length 10) gives Substring(8, 1) = "3". A
                                // header whose middle is not a number makes int.Parse throw, and
                                // the outer catch returns an empty string.
                                iCur = int.Parse(str.Substring(8, str.Length - 9));
                                // iMax starts at 0, so with no profile headers the second pass
                                // looks for [Profile0].
                                if (iCur > iMax)
                                    iMax = iCur;
                            }
                        }
                        sReader.Close();
                        // The reader is reopened because the first pass consumed the whole file
                        // and StreamReader cannot rewind by itself.
                        sReader = new StreamReader(strProfilePath);

                        // The closing bracket is part of the search text, so looking for
                        // [Profile1] does not match a [Profile10] line.
                        string strComp = "[Profile" + iMax.ToString() + "]";

                        while ((str = sReader.ReadLine()) != null)
                        {
                            if (str.StartsWith(strComp, StringComparison.CurrentCultureIgnoreCase))
                            {
                                // Assumes the path is the third line after the header and that it
                                // starts with a five-character key such as "Path=". If the file
                                // ends sooner, str is null, Remove throws, and the catch returns
                                // an empty string.
                                str = sReader.ReadLine();
                                str = sReader.ReadLine();
                                str = sReader.ReadLine();
                                strTBFolderPath = str.Remove(0, 5);
                                // The profile path is treated as relative to the Thunderbird
                                // folder: "Path=Profiles/abc.default" gives
                                // ~/Library/Thunderbird/Profiles/abc.default/Mail/Local Folders.
                                strTBFolderPath = strTBFolder + "/" + strTBFolderPath + "/Mail/Local Folders";
                                break;
                            }
                        }
                        sReader.Close();
                    }
                }
                return strTBFolderPath;
            }
            catch (Exception err)
            {
                String str = String.Format("{0} exception caught", err);
                Log.WriteErrorLog(" " + str + " in VC.GTBDP01");
                return strTBFolderPath;
            }
        }



        /// <summary>
        /// These three alerts share the title "Authentication failed" and differ only in their hint
        /// text; each logs under its own tag if showing the alert throws.
        /// </summary>
        public void IMAPLoginAlert()
        {
            try
            {
                var alert = new NSAlert
                {

                    AlertStyle = NSAlertStyle.Warning,
                    Icon = NSImage.ImageNamed(NSImageName.Caution),
                    InformativeText = "Email or password is wrong. Please enter valid Email Address or Password.",
                    MessageText = "Authentication failed"

                };
                alert.RunModal();
            }
            catch (Exception err)
            {
                String str = String.Format("{0} exception caught", err);
                Log.WriteErrorLog(" " + str + " in VC.ILA01");

            }
        }

        public void IMAPTimeOutAlert()
        {
            try
            {
                var alert = new NSAlert
                {

                    AlertStyle = NSAlertStyle.Warning,
                    Icon = NSImage.ImageNamed(NSImageName.Caution),
                    InformativeText = "Please enter valid host address.",
                    MessageText = "Authentication failed"

                };
                alert.RunModal();
            }
            catch (Exception err)
            {
                String str = String.Format("{0} exception caught", err);
                Log.WriteErrorLog(" " + str + " in VC.ITOA01");
            }
        }

        public void IMAPAlert()
        {
            try
            {
                var alert = new NSAlert
                {

                    AlertStyle = NSAlertStyle.Warning,
                    Icon = NSImage.ImageNamed(NSImageName.Caution),
                    InformativeText = "Please check your internet connection or host address.",
                    MessageText = "Authentication failed"

                };
                alert.RunModal();
            }
            catch (Exception err)
            {
                String str = String.Format("{0} exception caught", err);
                Log.WriteErrorLog(" " + str + " in VC.IA01");
            }
        }
        /// <summary>
        /// Lets the user go back while ruling out a second Stop once processing has ended.
        /// </summary>
        public void EnableTab4BackButton()
        {
            BackButton.Enabled = true;
            StopButton.Enabled = false; 
        }

      
        /// <summary>
        /// Creates each level of a '/'-separated path on the server, joining levels with the
        /// server's own delimiter. For "Inbox/Work/Reports" with delimiter "." it checks or creates
        /// "Inbox", then "Inbox.Work", then "Inbox.Work.Reports". It returns 0 and writes the
        /// server-side path back into dir, or returns 1 and leaves dir unchanged.
        /// </summary>
        public int CreateIMAPFolder(ref string dir, Aspose.Email.Clients.Imap.ImapClient imapClient)
        {
            int count = 0;

            string newDir = dir;
            string dirTemp = "";

            try
            {
                // count is both the slash position and the loop sentinel; the last segment, found
                // when no slash remains, is handled in the else branch, which ends the loop with
                // break.
                while (count != -1)
                {
                    count = newDir.IndexOf('/');
                    if (count != -1)
                    {

                        string subDir = newDir.Substring(0, count);
                        // dirTemp accumulates the full server path so far, so every ExistFolder
                        // and CreateFolder call receives the complete path from the root.
                        if (dirTemp.Length > 0)
                            dirTemp += (imapClient.Delimiter + subDir);
                        else
                            dirTemp = subDir;
                        _ = imapClient.CurrentFolder;
                        if (imapClient.ExistFolder(dirTemp) == false)
                        {
                            try
                            {
                                imapClient.CreateFolder(dirTemp);
                            }
                            catch (Exception err)
                            {
                                String str = String.Format("{0} exception caught", err);
                                Log.WriteErrorLog(" " + str + " in VC.CIF01");
                                // If the server rejects a name with a message containing "NAME NOT
                                // ALLOWED", creation is retried once with "1" appended, for
                                // example "Con" becomes "Con1". The suffix stays in dirTemp, so
                                // deeper levels are created under the renamed folder and the
                                // returned dir includes it.
                                if (str.ToUpper().Contains("NAME NOT ALLOWED"))
                                {
                                    try
                                    {
                                        dirTemp += "1";
                                        imapClient.CreateFolder(dirTemp);
                                    }
                                    catch (Exception errtemp)
                                    {
                                        String strtemp = String.Format("{0} exception caught", errtemp);
                                        Log.WriteErrorLog(" " + strtemp + " in VC.CIF0101");

                                        return 1;
                                    }

                                }
                                else
                                {
                                    return 1;
                                }
                            }
                        }
                        // Drops the processed segment and its slash so the next IndexOf finds the
                        // following separator.
                        newDir = newDir.Remove(0, count + 1);
                    }
                    else
                    {
                        if (dirTemp.Length > 0)
                        {
                            // The final segment is joined the same way as the inner ones; after it
                            // is checked or created the loop ends.
                            dirTemp += (imapClient.Delimiter + newDir);
                        }
                        else
                            dirTemp = newDir;
                        if (imapClient.ExistFolder(dirTemp) == false)
                        {
                            try
                            {
                                imapClient.CreateFolder(dirTemp);
                            }
                            catch (Exception err)
                            {
                                String str = String.Format("{0} exception caught", err);
                                Log.WriteErrorLog(" " + str + " in VC.CIF02");
                                if (str.ToUpper().Contains("NAME NOT ALLOWED"))
                                {
                                    try
                                    {
                                        dirTemp += "1";
                                        imapClient.CreateFolder(dirTemp);
                                    }
                                    catch (Exception errtemp)
                                    {
                                        String strtemp = String.Format("{0} exception caught", errtemp);
                                        Log.WriteErrorLog(" " + strtemp + " in VC.CIF0101");

                                        return 1;
                                    }
                                }
                                else
                                    return 1;

                            }
                        }
                        break;
                    }
                }
            }
            catch (Exception err)
            {
                String str = String.Format("{0} exception caught", err);
                Log.WriteErrorLog(" " + str + " in VC.CIF03");
                return 1;
            }
            // dir is updated only on the success path; every failure above returns 1 before
            // reaching this point.
            dir = dirTemp;
            return 0;
        }

    }
}
