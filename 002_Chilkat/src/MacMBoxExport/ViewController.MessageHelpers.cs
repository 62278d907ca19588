/*
 * These are helper methods on the main window's controller for an app that exports mailbox
 * messages to other formats. They cover: the prompt shown after a failed IMAP save, building one
 * CSV row per message while saving its attachments, and building output file names from a chosen
 * naming convention. They also read and write an encrypted config file and use it to set the
 * product type and the export menu, check input files for gzip or Zstandard compression and mail
 * headers, and stamp a watermark onto PDFs. The methods share state through controller fields:
 * imapClient and IMAPAppendAlertReturnFlag for IMAP retries, blCompress and blZstdCompress for the
 * last checked file, SelectedNamingCon for naming, and strProductType for licensing. The
 * storyboard outlets at the end are the controls these methods show, hide and fill.
 */
using System;
using System.Threading;
using System.Collections.Generic;
using System.Drawing;
using Aspose.Email;
using Aspose.Email.Mapi;
using Aspose.Email.Imap;
using Aspose.Email.Outlook;
using Aspose.Email.Save;
using Aspose.Email.Live.Office365;
using Aspose.Email.Exchange;
using Aspose.Words.Replacing;
using Aspose.Words.Tables;
using Aspose.Email.Outlook.Pst;
using Aspose.Email.Clients.Exchange;
using Aspose.Email.Clients.Imap;
using Aspose.Email.Clients.Pop3;
using Aspose.Email.Clients;
using System.Text;
using System.Linq;
using System.IO;
using Foundation;
using AppKit;
using iText.Kernel.Pdf;
using iText.Kernel.Pdf.Canvas;
using iText.Kernel.Pdf.Extgstate;
using iText.Kernel.Font;
using iText.Layout;
using iText.Layout.Element;
using iText.Layout.Properties;
using Zstandard.Net;

namespace MacMBoxExport
{
	public partial class ViewController : NSViewController
	{
		/// <summary>
		/// Shows a three-button modal after a failed IMAP save and records the choice in
		/// IMAPAppendAlertReturnFlag. 1 means give up on this message (Abort also sets SkipFile),
		/// and 0 means a new client was built so the caller can try again. If building the new
		/// client throws, the inner catch only logs, so the flag keeps whatever value it had before
		/// this call.
		/// </summary>
		public void IMAPAppendAlert(){
			try {
				//Calling System Alerts
				string Text = "Some problem encountered while saving the message, Connection lost. Try Again?";
				NSAlert alert = new NSAlert() {
					AlertStyle = NSAlertStyle.Warning,
					Icon = NSImage.ImageNamed(NSImageName.Caution),
					InformativeText = Text,
					MessageText = "Message Saving failed"
				};
				//Adding Buttons if any 
				alert.AddButton("Abort");
				alert.AddButton("Retry");
				alert.AddButton("Ignore");

				//Run the alert
				nint result = alert.RunModal();
				// RunModal numbers buttons in the order they were added, starting at 1000, so 1000
				// is Abort, 1001 Retry and 1002 Ignore; reordering the AddButton calls changes
				// which branch each button reaches.
				if (result == 1000) {
					//Abort Button Clicked
					this.SkipFile = true;
					IMAPAppendAlertReturnFlag = 1;
				}
				if (result == 1001) {
					//Retry Button Clicked
					imapClient.Dispose();
					int portNum = 993;
					portNum = int.Parse(IMAPPort);
					try {
						// The replacement reuses the stored host, port, address and password, with
						// a 40000 timeout and automatic security negotiation; success is the only
						// path in this branch that sets the flag to 0.
						imapClient = new ImapClient(IMAPHost, portNum, IMAPEmail, IMAPPass);
						imapClient.Timeout = 40000;
						imapClient.SecurityOptions = SecurityOptions.Auto;
						IMAPAppendAlertReturnFlag = 0;
					} catch (Exception ex) {
						string strErrorLog = string.Format("{0} exception caught", ex);
						Log.WriteErrorLog(" " + strErrorLog + " in VC.IAA01");
					}
				}
				if (result == 1002) {
					//Ignore Button Clicked
					IMAPAppendAlertReturnFlag = 1;
				}
			} catch (Exception ex) {
				string strErrorLog = string.Format("{0} exception caught", ex);
				Log.WriteErrorLog(" " + strErrorLog + " in VC.IAA02");
				IMAPAppendAlertReturnFlag = 0;
			}
		}

		//Fn to save emails data in .csv file
		public string GetCSVStringFromEmail (MapiMessage mapiMessageObj, MailMessage mailMessageObj, string strFolderPath){
			// Builds one CSV row from mapiMessageObj and, as a side effect, saves each named
			// attachment into strFolderPath. Each field has its own try, so a null or failing
			// property writes an empty quoted field and later columns stay aligned. The row ends
			// with a trailing comma and no newline. If the outer try fails, the partly built row
			// is returned as it stands.
			string strCSVString = string.Empty;

			try {
				// _quote is the double-quote delimiter and _comma is the field
				// separator. Every field is written as "value", so each row ends with a trailing
				// comma.
				char _quote = '"';
				char _comma = ',';
				try {
					//Get Email received time
					DateTime dtRcvdTime = mapiMessageObj.DeliveryTime;
					// DateTime.ToString() with no format uses the current culture, so this
					// column's layout follows the machine's locale settings.
					strCSVString += _quote.ToString () + dtRcvdTime.ToString () + _quote.ToString () + _comma.ToString ();
				} catch {
					strCSVString += _quote.ToString () + _quote.ToString () + _comma.ToString ();
				}
				//Get Subject
				try {
					// Double quotes are removed rather than escaped, because the value is simply
					// wrapped in quotes; commas can stay since they sit inside the quotes. A null
					// Subject throws here and falls to the empty field.
					strCSVString += _quote.ToString () + mapiMessageObj.Subject.Replace ("\"", "") + _quote.ToString () + _comma.ToString ();
				} catch {
					strCSVString += _quote.ToString () + _quote.ToString () + _comma.ToString ();
				}
				//Get Email body
				try {
					string strBody = mapiMessageObj.Body;
					strBody = strBody.Replace ("\"", "");
					// Caps the body at 32500 characters, so a 40000-character body keeps only its
					// first 32500.
					if (strBody.Length > 32500) {
						strBody = strBody.Remove (32500);
					}
					strCSVString += _quote.ToString () + strBody + _quote.ToString () + _comma.ToString ();
				} catch {
					strCSVString += _quote.ToString () + _quote.ToString () + _comma.ToString ();
				}
				//Get Sender email address
				try {
					string strSender = mapiMessageObj.SenderEmailAddress;
					strSender = strSender.Replace ("\"", "");
					strSender = strSender.Replace (",", ";");
					strCSVString += _quote.ToString () + strSender + _quote.ToString () + _comma.ToString ();
				} catch {
					strCSVString += _quote.ToString () + _quote.ToString () + _comma.ToString ();
				}
				//Get Reciever's email address
				try {
					string strReceiver = mapiMessageObj.DisplayTo;
					strReceiver = strReceiver.Replace ("\"", "");
					strReceiver = strReceiver.Replace (",", ";");
					strCSVString += _quote.ToString () + strReceiver + _quote.ToString () + _comma.ToString ();
				} catch {
					strCSVString += _quote.ToString () + _quote.ToString () + _comma.ToString ();
				}
				//Get Reciever's cc address
				try {
					string strCc = mapiMessageObj.DisplayCc;
					strCc = strCc.Replace ("\"", "");
					strCc = strCc.Replace (",", ";");
					strCSVString += _quote.ToString () + strCc + _quote.ToString () + _comma.ToString ();
				} catch {
					strCSVString += _quote.ToString () + _quote.ToString () + _comma.ToString ();
				}

				//Get Attachment details
				string strAttachmentName = string.Empty;
				try {
					//Save Attachment
					foreach (MapiAttachment attachment in mapiMessageObj.Attachments) {
						string itemName = string.Empty;
						if (attachment.LongFileName != null) {
							itemName = attachment.LongFileName;
						} else if (attachment.DisplayName != null) {
							itemName = attachment.DisplayName;
						} else if (attachment.FileName != null) {
							itemName = attachment.FileName;
						}
						if (itemName.Length > 0) {
							// The CSV list keeps the raw name while the saved file uses the
							// sanitized one; for "b:c.txt" the column gets "b:c.txt; " and the
							// file is written as strFolderPath/b_c.txt.
							strAttachmentName += itemName;
							strAttachmentName += "; ";
							try {
								itemName.Trim ();
								itemName = itemName.Replace (':', '_');
								itemName = itemName.Replace ('*', '_');
								itemName = itemName.Replace ('?', '_');
								itemName = itemName.Replace ('>', '_');
								itemName = itemName.Replace ('<', '_');
								itemName = itemName.Replace ('|', '_');
								itemName = itemName.Replace ('\"', '_');
								itemName = itemName.Replace ('\\', '_');
								itemName = itemName.Replace ('/', '_');
								itemName = itemName.Replace ('\t', '_');
								itemName = itemName.Replace ('\n', '_');
								string itemNameWithPath = strFolderPath + "/" + itemName;
								// A failed save is logged and the loop moves on; the name has
								// already been added to the list, so it still appears in the row.
								attachment.Save (itemNameWithPath);
							} catch (Exception ex) {
								string strErrorLog = string.Format("{0} exception caught", ex);
								Log.WriteErrorLog(" " + strErrorLog + " in ThreadRunFunc60 func");
							}
						}
					}
					strCSVString += _quote.ToString () + strAttachmentName + _quote.ToString () + _comma.ToString ();
				} catch (Exception ex) {
					strCSVString += _quote.ToString () + _quote.ToString () + _comma.ToString ();
					string strErrorLog = string.Format("{0} exception caught", ex);
					Log.WriteErrorLog(" " + strErrorLog + " in ThreadRunFunc61 func");
				}

				//Save Attachment Path
				try {
					// The path column is added only when at least one attachment name was
					// collected, so rows with attachments have one more field than rows without.
					if (strAttachmentName.Length > 0) {
						strCSVString += _quote.ToString () + strFolderPath + _quote.ToString () + _comma.ToString ();
					}
				} catch (Exception ex) {
					string strErrorLog = string.Format("{0} exception caught", ex);
					Log.WriteErrorLog(" " + strErrorLog + " in ThreadRunFunc62 func");
				}
			} catch (Exception ex) {
				string strErrorLog = string.Format("{0} exception caught", ex);
				Log.WriteErrorLog(" " + strErrorLog + " in ThreadRunFunc63 func");
			}
			return strCSVString;
		}

		//GET THE SAVING NAME
		// Type of conventions: 1.Subject_recvdate(dd-MM-yyyy) ; 2.From_Subject_recvdate(yyyy-MM-dd) ; 3.From_Subject_recvdate(dd-MM-yyyy) ; 4.recvdate(dd-MM-yyyy)_From_Subject
		public string GetSavingName (MapiMessage mapiMessage, MailMessage mailMessages, int iFileNo) {
			// Builds a file name without extension from subject, sender and delivery time
			// according to SelectedNamingCon, which is handled for values 0 to 9; any other value
			// returns an empty string. Date and time parts are not zero-padded. For a message
			// delivered 5 March 2021 at 09:07:03 with subject "Re: Plan", convention 0 gives "Re_
			// Plan_5-3-2021" and convention 5 gives "2021-3-5-97", because hour and minute are
			// joined with no separator.
			string strSavingName = string.Empty;
			string strSubject = string.Empty;
			string strSender = string.Empty;
			string strDay = string.Empty;
			string strMonth = string.Empty;
			string strYear = string.Empty;
			string strHr = string.Empty;
			string strMin = string.Empty;
			string strSec = string.Empty;

			//Get Subject of the email
			try {
				// If Subject is null, ToString throws, the catch logs it and strSubject stays
				// empty; the name is still built from the remaining parts.
				if (mailMessages.Subject.ToString().Length > 0) {
					strSubject = mailMessages.Subject.ToString ();
					strSubject.Trim ();
					// Each listed character, plus tab and newline, becomes '_'; '/' in particular
					// would otherwise turn part of the name into a folder path.
					strSubject = strSubject.Replace (':', '_');
					strSubject = strSubject.Replace ('*', '_');
					strSubject = strSubject.Replace ('?', '_');
					strSubject = strSubject.Replace ('>', '_');
					strSubject = strSubject.Replace ('<', '_');
					strSubject = strSubject.Replace ('|', '_');
					strSubject = strSubject.Replace ('\"', '_');
					strSubject = strSubject.Replace ('\\', '_');
					strSubject = strSubject.Replace ('/', '_');
					strSubject = strSubject.Replace ('\t', '_');
					strSubject = strSubject.Replace ('\n', '_');
				} 
			} catch (Exception ex) {
				string strErrorLog = string.Format("{0} exception caught", ex);
				Log.WriteErrorLog(" " + strErrorLog + " in GetSavingName01 func");
			}

			//Get Sender email address
			try {
				if (mailMessages.From.ToString().Length > 0) {
					// Whatever From.ToString() yields is sanitized like the subject, so any angle
					// brackets, quotes or colons in it turn into '_'.
					strSender = mailMessages.From.ToString ();
					strSender.Trim ();
					strSender = strSender.Replace (':', '_');
					strSender = strSender.Replace ('*', '_');
					strSender = strSender.Replace ('?', '_');
					strSender = strSender.Replace ('>', '_');
					strSender = strSender.Replace ('<', '_');
					strSender = strSender.Replace ('|', '_');
					strSender = strSender.Replace ('\"', '_');
					strSender = strSender.Replace ('\\', '_');
					strSender = strSender.Replace ('/', '_');
					strSender = strSender.Replace ('\t', '_');
					strSender = strSender.Replace ('\n', '_');
				} 
			} catch (Exception ex) {
				string strErrorLog = string.Format("{0} exception caught", ex);
				Log.WriteErrorLog(" " + strErrorLog + " in GetSavingName02 func");
			}

			//Get Email Date and Time
			try {
				// DeliveryTime is tried first. If reading it throws, the catch falls back to
				// mailMessages.Date, and an exception there is not caught and leaves
				// GetSavingName.
				strDay = mapiMessage.DeliveryTime.Day.ToString ();
				strMonth = mapiMessage.DeliveryTime.Month.ToString ();
				strYear = mapiMessage.DeliveryTime.Year.ToString ();
				strHr = mapiMessage.DeliveryTime.Hour.ToString ();
				strMin = mapiMessage.DeliveryTime.Minute.ToString ();
				strSec = mapiMessage.DeliveryTime.Second.ToString ();
			} catch (Exception ex) {
				string strErrorLog = string.Format("{0} exception caught", ex);
				strDay = mailMessages.Date.Day.ToString ();
				strMonth = mailMessages.Date.Month.ToString ();
				strYear = mailMessages.Date.Year.ToString ();
				strHr = mailMessages.Date.Hour.ToString ();
				strMin = mailMessages.Date.Minute.ToString ();
				strSec = mailMessages.Date.Second.ToString ();
				Log.WriteErrorLog(" " + strErrorLog + " in GetSavingName03 func");
			}

			// Conventions 0–3 and 7–8 differ only in part order and date order; for example,
			// convention 1 with the sample above gives "sender_Re_ Plan_2021-3-5".
			if (this.SelectedNamingCon == 0) {
				strSavingName = strSubject + "_" + strDay + "-" + strMonth + "-" + strYear;
			} else if (this.SelectedNamingCon == 1) {
				strSavingName = strSender + "_" + strSubject + "_" + strYear + "-" + strMonth + "-" + strDay;
			} else if (this.SelectedNamingCon == 2) {
				strSavingName = strSender + "_" + strSubject + "_" + strDay + "-" + strMonth + "-" + strYear;
			} else if (this.SelectedNamingCon == 3) {
				strSavingName = strDay + "-" + strMonth + "-" + strYear + "_" + strSender + "_" + strSubject;
			} else if (this.SelectedNamingCon == 4) {
				// Convention 4 puts a space before the time and underscores inside it, e.g.
				// "2021-3-5 9_7_3_sender_Re_ Plan".
				strSavingName = strYear + "-" + strMonth + "-" + strDay + " " + strHr + "_" + strMin + "_" + strSec + "_" + strSender + "_" + strSubject;
			} else if (this.SelectedNamingCon == 5) {
				strSavingName = strYear + "-" + strMonth + "-" + strDay + "-" + strHr + strMin;
			} else if (this.SelectedNamingCon == 6) {
				strSavingName = strSender + "_" + strYear + "-" + strMonth + "-" + strDay + "-" + strHr + strMin;
			} else if (this.SelectedNamingCon == 7) {
				strSavingName = strMonth + "-" + strDay + "-" + strYear + "_" + strSubject + "_" + strSender;
			} else if (this.SelectedNamingCon == 8) {
				strSavingName = strYear + "-" + strMonth + "-" + strDay + "_" + strSender + "_" + strSubject;
			} else if (this.SelectedNamingCon == 9) {
				// Convention 9 ignores the message and uses only iFileNo, so 17 gives "17" and
				// equal numbers give equal names.
				strSavingName = iFileNo.ToString ();
			}
			return strSavingName;
		}
			
		//Config File Functions
		public void CreateConfigFile (string strFileName) {
			// Creates CONFIGFILEPATH if needed, then writes strFileName there with
			// FileMode.Create, which truncates any existing file. The file is left with one
			// encrypted header line built from Constants.PRODUCTNAMEDIR. Entries added later go in
			// as further encrypted lines, one per line.
			FileStream fileStreamObj;
			StreamWriter sWriterObj;
			string InputVal;
			try {
				if (!System.IO.Directory.Exists (CONFIGFILEPATH)) {
					System.IO.Directory.CreateDirectory (CONFIGFILEPATH);
				}
				fileStreamObj = new FileStream (CONFIGFILEPATH + "/" + strFileName, FileMode.Create, FileAccess.ReadWrite);
				sWriterObj = new StreamWriter (fileStreamObj);
				InputVal = Security.Encrypt (Constants.PRODUCTNAMEDIR + " config File", Constants.SECURITY_KEY);
				sWriterObj.WriteLine (InputVal);
				// Closing the writer flushes the encrypted line to the stream before the stream
				// itself is closed.
				sWriterObj.Close ();
				fileStreamObj.Close ();
			} catch (Exception ex) {
				string strErrorLog = string.Format("{0} exception caught", ex);
				Log.WriteErrorLog(" " + strErrorLog + " in CreateConfigFile func");
			}
		}

		public void AddEntryInToConfigFile (string strData) {
			// Appends one encrypted line per call to CONFIGFILENAMEWITHPATH. FileMode.Append
			// creates the file if it is missing but not its folder, so a missing folder ends in
			// the logged exception. The readers find entries by substring search on the decrypted
			// line, e.g. an entry "PType:2".
			FileStream fileStreamObj;
			StreamWriter sWriterObj;
			string InputVal;
			try {
				fileStreamObj = new FileStream (CONFIGFILENAMEWITHPATH, FileMode.Append, FileAccess.Write);
				sWriterObj = new StreamWriter (fileStreamObj);
				InputVal = Security.Encrypt (strData, Constants.SECURITY_KEY);
				sWriterObj.WriteLine (InputVal);
				sWriterObj.Close ();
				fileStreamObj.Close ();
			} catch (Exception ex) {
				string strErrorLog = string.Format("{0} exception caught", ex);
				Log.WriteErrorLog(" " + strErrorLog + " in AddEntryInToConfigFile func");
			}
		}

		public string ReadEntryFromConfigFile (string strFileName, string strDataToRead) {
			// Returns "1" when the file is missing, or when reading or decrypting throws (after a
			// modal error alert). Returns "" when no line contains the key. Otherwise returns the
			// first matching line minus its first strDataToRead.Length characters, so "PType:2"
			// with key "PType:" gives "2". The key is therefore expected at the start of the line,
			// and a stored value of "1" looks the same as the missing-file result.
			string OutputVal = "";
			string strPath = CONFIGFILEPATH + "/" + strFileName;
			try {
				if (!File.Exists (strPath)) {
					return "1";
				}
				string InputVal;
				FileStream fileStreamObj = new FileStream (strPath, FileMode.Open, FileAccess.Read);
				StreamReader sReaderObj = new StreamReader (fileStreamObj);
				// Each line is decrypted on its own, so every entry must be a single encrypted
				// line; the first line containing the key wins.
				while ((InputVal = sReaderObj.ReadLine()) != null){
					//decrypt the line
					string strConfigLine = Security.Decrypt (InputVal, Constants.ENC_DEC_KEY);
					if (strConfigLine.Contains (strDataToRead)) {
						OutputVal = strConfigLine.Substring (strDataToRead.Length);
						break;
					}
				}
			} catch (Exception ex) {
				string strErrorLog = string.Format("{0} exception caught", ex);
				Log.WriteErrorLog(" " + strErrorLog + " in RConfig");
				NSAlert alert = new NSAlert() {
					AlertStyle = (NSAlertStyle)0,
					MessageText = "ErrorCode008: Error in reading product config file. ",
					Icon = NSImage.ImageNamed(NSImageName.Caution)
				};
				alert.RunModal();
				OutputVal = "1";
			}
			return OutputVal;
		}

		public int CheckProductType () {
			// Returns 3 when the config file is missing (after an alert and showing the activation
			// button), 1 or 2 from the first "PType:" line holding that value, 0 when no such line
			// holds 1 or 2, and 1 if anything throws. A "PType:" line with another value is passed
			// over and the search continues.
			int ptType = 0 ;
			try {
				ptType = 0;//Product Type initialized
				//check for the cfg file, if found read the content and check for the productTpe line...
				if (!(File.Exists (CONFIGFILENAMEWITHPATH))) {
					//1.cfg file not found
					//	ASK TO ACTIVATE
					NSAlert alert = new NSAlert() {
						AlertStyle = (NSAlertStyle)0,
						MessageText = "Product config file is missing. You have to re-activate your product.",
						Icon = NSImage.ImageNamed(NSImageName.Caution)
					};
					alert.RunModal();
					this.ActLic.Hidden = false;
					this.ActLic.Enabled = true;
					return 3;
				} else {
					//cnfg file found and now traverse through the content to find out the matching product Type
					FileStream fileStreamObj = new FileStream (CONFIGFILENAMEWITHPATH, FileMode.Open, FileAccess.Read);
					StreamReader sReaderObj = new StreamReader (fileStreamObj);
					string InputVal;
					while ((InputVal = sReaderObj.ReadLine ()) != null) {
						//read each line of the cfg file and check for
						string strConfigLine = Security.Decrypt (InputVal, Constants.SECURITY_KEY);
						if (strConfigLine.Contains ("PType:")) {
							//if product type is found. get the value for the pt
							string subsPT = strConfigLine.Substring (6);
							if(subsPT == "1"){
								ptType = 1;
								break;
							} else if(subsPT == "2"){
								ptType = 2;
								break;
							}
						}
					}
					return ptType;
				}
			} catch (Exception ex) {
				string strErrorLog = string.Format("{0} exception caught", ex);
				Log.WriteErrorLog(" " + strErrorLog + " in CheckProductType func");
				return 1;
			}
		}

		// Overriding Prepare for segue function...It is called all the time when any segue is called. So need to check which segue it is.
		public override void PrepareForSegue(NSStoryboardSegue segue, NSObject sender)
		{
			// The base class runs first for every segue; only the license and about dialogs get
			// extra wiring here.
			base.PrepareForSegue(segue, sender);
			string identifier = segue.Identifier;
			switch (identifier)
			{
			case "LicModalSegue":
				//Notify hide activate button event method on load
				ActivateLicDlg actLicDlg = (ActivateLicDlg)segue.DestinationController;
				// Runs when the license dialog raises HideActButton: it re-reads the product type
				// and reconfigures the window. "2" is standard, "3" is pro, and anything else,
				// including the "1" returned for a missing or unreadable config, shows the demo
				// title and the activation button again.
				actLicDlg.HideActButton += (object s, EventArgs e) => {
					//Hide Act License Button
					this.ActLic.Hidden = true;
					//Get Product type
					strProductType = ReadEntryFromConfigFile(Constants.CONFIGFILE,"PType:");
					if(strProductType == "2"){
						//Standard Product
						//Set Product Name text at bottom right to Standard
						this.ActLic.Enabled = false;
						this.ActLic.Hidden = true;
						SetWindowTitle(Constants.STANDARD_PRODUCTNAME);

						//ChangeTo Standard Version Drop Down Export Options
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
						this.PopupExportType.SelectItem(0);
						this.ExportTypeDesc.StringValue = "It exports messages as .pst file.";
					} else if(strProductType == "3"){
						//Pro Product
						//Set Product Name text at bottom right to Pro
						this.ActLic.Enabled = false;
						this.ActLic.Hidden = true;
						SetWindowTitle(Constants.PRO_PRODUCTNAME);
					}else{
						//Show Activate Button
						this.ActLic.Enabled = true;
						this.ActLic.Hidden = false;
						//Set Product Name text at bottom right to Demo
						SetWindowTitle(Constants.PRODUCTNAMEDEMO);
					}
				};
				//Notify parent View Controller that the Destination is Here
				actLicDlg.Presentor = (ViewController)this;
				break;
			case "AbtModalSegue":
				//Notify parent View Controller that the Destination is Here
				var dlgvc1 = (AboutUsDlg)segue.DestinationController;
				// The about dialog only gets a back-reference to this controller.
				dlgvc1.Presentor = this;
				break;
			// Any other identifier leaves the method; base.PrepareForSegue has already run for it
			// above.
			default: // unknown segue - pass to BaseClase
				return;
			};
		}

		//Checks the file signature, uncompresses it if needed and looks for email headers
		bool CheckSignature (string fileName) {
			//check for the cache file first, if .cache found then skip
			if(fileName.LastIndexOf(".cache",StringComparison.OrdinalIgnoreCase)!=-1){return false;}
			// strFile is the path the header scan reads; it switches to the temp file only when
			// gzip decompression succeeds. The method returns false for names containing ".cache"
			// and when the scan throws; in every branch of the scan that completes, retGetWinVal
			// is set to true.
			string strFile = fileName;
			try {
				// These flags are controller fields, reset on each call so they describe only the
				// current file.
				blCompress = false;
				blZstdCompress = false;

				//Reading using C#
				byte[] bt = null;
				FileStream fsStream = new FileStream (fileName, FileMode.Open, FileAccess.Read);
				BinaryReader brReader = new BinaryReader (fsStream);
				FileInfo f = new FileInfo (fileName);
				long l = f.Length;
				if ((l) >= 5) {
					// Files under 5 bytes skip the signature check. For 5–9 byte files
					// ReadBytes(10) returns fewer bytes, but at least indexes 0–2 exist. 1F 8B 08
					// is the gzip header with the deflate method.
					bt = brReader.ReadBytes (10);//read the file content till the 10th byte
					//now check for the gzip or zstd signature

					if ((bt[0] == 0x1F) && (bt[1] == 0x8B) && (bt[2] == 0x08))
					{
						//blCompress is for GZIP Format
						blCompress = true;
					}
					// 28 B5 2F are the first three bytes of the Zstandard frame magic number.
					if ((bt[0] == 0x28) && (bt[1] == 0xB5) && (bt[2] == 0x2F))
					{
						//blZstdCompress is for Zstandard(ZSTD) Format
						blZstdCompress = true;
					}
				}
				brReader.Close ();
				fsStream.Close ();
				if (blCompress) {
					//If its a gzip file
					//perform the gzip uncompress
					string strTempToBeDeleted = strTempFolder;
					// Both decompressors write to the same fixed name under strTempFolder, so only
					// one file is handled at a time; any earlier copy is deleted first.
					strTempToBeDeleted += "TempEmlNew";
					//deleting old Temp,because Chilkat won't overwrite if already exist!
					if (File.Exists (strTempToBeDeleted)) {
						File.Delete (strTempToBeDeleted);
					}
					//update the file name with the uncompressed file
					try {
						// On failure strFile keeps the original path, so the header scan below
						// reads the still-compressed bytes.
						if (gzip.UncompressFile (fileName, strTempToBeDeleted)) {
							strFile = strTempToBeDeleted;
							Log.WriteErrorLog ("ChilkatUncompress success for file :" + fileName);
							Log.WriteErrorLog ("Temp Folder:" + strTempToBeDeleted);
						} else {
							Log.WriteErrorLog ("ChilkatUncompress failed for file :" + fileName);
							Log.WriteErrorLog ("Temp Folder:" + strTempToBeDeleted);
						}
					} catch (Exception ex) {
						string strErrorLog = string.Format("{0} exception caught", ex);
						Log.WriteErrorLog(" " + strErrorLog + " in VC.CS01");
					}
				} else if (blZstdCompress) {
					//If its a Zstandard(ZSTD) file
					//perform the zstd uncompress
					string strTempToBeDeleted = strTempFolder;
					strTempToBeDeleted += "TempEmlNew";
					//deleting old Temp
					if (File.Exists (strTempToBeDeleted)) {
						File.Delete (strTempToBeDeleted);
					}
					// The whole compressed file is read into memory and fully decompressed into a
					// second buffer before being written out, so memory use is roughly compressed
					// plus uncompressed size.
					using (ZstandardStream outSSWStream = new ZstandardStream (new MemoryStream (File.ReadAllBytes (fileName)),System.IO.Compression.CompressionMode.Decompress)) {
						using (MemoryStream outMemoryStream = new MemoryStream ()) {
							outSSWStream.CopyTo (outMemoryStream);
							byte [] arrUncompressed = outMemoryStream.ToArray ();
							File.WriteAllBytes (strTempToBeDeleted, arrUncompressed);
						}
					}
				}
			} catch (Exception ex) {
				string strErrorLog = string.Format("{0} exception caught", ex);
				Log.WriteErrorLog(" " + strErrorLog + " in VC.CS02");
			}

			bool retGetWinVal = false;
			/*
				now look for the email headers in the file.
			*/

			//using C#
			try {
				byte[] bt = null;
				// Reads at most 3000 bytes, decodes them as UTF-8 and searches case-insensitively
				// for "From:" and then "Return-Path:"; a 1200-byte file is read whole.
				FileStream fsStream = new FileStream (strFile, FileMode.Open, FileAccess.Read);
				BinaryReader brReader = new BinaryReader (fsStream);
				FileInfo f = new FileInfo (strFile);
				long l = f.Length;
				//check the first 3000 bytes for the headers
				if (l > 3000) {
					bt = brReader.ReadBytes (3000);
					string strBT = Encoding.UTF8.GetString (bt);
					if ((strBT.IndexOf("From:", 0, StringComparison.OrdinalIgnoreCase) == -1)) {
						//if from not found check for return path
						if ((strBT.IndexOf("Return-Path:", 0, StringComparison.OrdinalIgnoreCase) == -1)) {
							//it could be 'Delivered-to'
							if (blZstdCompress) {
								retGetWinVal = true;
							} else {
								retGetWinVal = true;
							}
						} else {
							retGetWinVal = true;
						}
					} else {
						retGetWinVal = true;
					}
				//If Less than 3000
				} else {
					// The cast to int is safe here because this branch only runs for lengths up to
					// 3000.
					bt = brReader.ReadBytes ((int)l);
					string strBT = Encoding.UTF8.GetString (bt);
					if ((strBT.IndexOf("From:", 0, StringComparison.OrdinalIgnoreCase) == -1)) {
						//if from not found check for return path
						if ((strBT.IndexOf("Return-Path:", 0, StringComparison.OrdinalIgnoreCase) == -1)) {
							//it could be 'Delivered-to'
							retGetWinVal = true;
						} else {
							retGetWinVal = true;
						}
					} else {
						retGetWinVal = true;
					}
				}
				brReader.Close ();
				fsStream.Close ();
			} catch (Exception ex) {
				string strErrorLog = string.Format("{0} exception caught", ex);
				Log.WriteErrorLog(" " + strErrorLog + " in VC.CS03");
			}
			return (retGetWinVal);
		}
		//Function to insert watermark into pdf
		protected void WaterMarkPdf(string strFile){
			// Writes a watermarked copy beside strFile and then swaps it in. strFile must end in a
			// four-character extension such as ".pdf": "Mail/report.pdf" gives the copy
			// "Mail/report1.pdf". Every page gets the same red 30-point Helvetica text at half
			// opacity, centred horizontally at the fixed point (297, 450) with its top edge there,
			// so the position does not follow page size.
			string dest = strFile.Remove(strFile.Length - 4);
			dest += "1.pdf";
			// Opening a reader and a writer together copies every page into dest with the changes
			// made below; strFile is only read.
			PdfDocument pdfDoc = new PdfDocument(new PdfReader(strFile), new PdfWriter(dest));
			//Initialize PDF canvas
			PdfCanvas canvas = new PdfCanvas(pdfDoc.GetFirstPage().NewContentStreamBefore(), new PdfResources(), pdfDoc);
			//Get number of pages in the document
			int n = pdfDoc.GetNumberOfPages();
			//Create the font for the watermark
			PdfFont font = PdfFontFactory.CreateFont(iText.IO.Font.FontProgramFactory.CreateFont("Helvetica"));

			for (int i = 1; i <= n; i++) {
				//Get the page canvas.
				PdfCanvas custom_canvas = new PdfCanvas(pdfDoc.GetPage(i));
				custom_canvas.SetFillColor(iText.Kernel.Colors.ColorConstants.RED);
				Paragraph p = new Paragraph ("www.vendor.example")
					.SetFont(font)
					.SetFontSize(30);
				// Add watermark text as per Page(Reframe page co-ordinates)
				custom_canvas.SaveState();
				//If we want the translucent text
				PdfExtGState gs1 = new PdfExtGState ();
				// SaveState before and RestoreState after keep the half opacity to this one text
				// drawing on each page.
				gs1.SetFillOpacity (0.5f);
				custom_canvas.SetExtGState (gs1);
				// The layout Canvas spans the document's default page size; the final 0 is the
				// rotation angle in radians, so the text runs horizontally.
				new Canvas (custom_canvas, pdfDoc, pdfDoc.GetDefaultPageSize())
					.ShowTextAligned(p, 297, 450, 1, TextAlignment.CENTER, VerticalAlignment.TOP, 0);
				custom_canvas.RestoreState();
			}

			// Close writes dest to disk and releases the reader on strFile, which has to happen
			// before the delete and move below.
			pdfDoc.Close();

			// The original is deleted and the watermarked copy takes over its path.
			System.IO.File.Delete(strFile);
			System.IO.File.Move(dest, strFile);
			System.IO.File.Delete(dest);

		}

		/// <summary>
		/// Outlets are connected from the storyboard when the view loads. In the methods above,
		/// ActLic is the activation button shown or hidden by CheckProductType and the license
		/// handler.
		/// </summary>
		[Outlet]
		AppKit.NSButton ActLic { get; set; }

		[Outlet]
		AppKit.NSButton BackButton { get; set; }

		[Outlet]
		AppKit.NSButton CheckPST1 { get; set; }

		[Outlet]
		AppKit.NSButton CheckPst2 { get; set; }

		[Outlet]
		AppKit.NSPopUpButton CheckPST3 { get; set; }

		[Outlet]
		AppKit.NSComboBox ComboExportType { get; set; }

		[Outlet]
		AppKit.NSComboBox ComboNameCon { get; set; }

		[Outlet]
		AppKit.NSTextField DestPathField { get; set; }

		/// <summary>
		/// Text under the export menu; the license handler sets it to the PST description when it
		/// rebuilds the menu.
		/// </summary>
		[Outlet]
		AppKit.NSTextField ExportTypeDesc { get; set; }

		[Outlet]
		AppKit.NSProgressIndicator FirstProgressBar { get; set; }

		[Outlet]
		AppKit.NSButton NextButton { get; set; }

		[Outlet]
		AppKit.NSPopUpButtonCell PopupCellExportType { get; set; }

		/// <summary>
		/// The export-format menu that the license handler empties and refills for the standard
		/// product type.
		/// </summary>
		[Outlet]
		AppKit.NSPopUpButton PopupExportType { get; set; }

		[Outlet]
		AppKit.NSPopUpButton PopupNameCon { get; set; }

		[Outlet]
		AppKit.NSTextField ProdNameLabelText1 { get; set; }

		[Outlet]
		AppKit.NSTextField ProdNameLabelText2 { get; set; }

		[Outlet]
		AppKit.NSButton StopButton { get; set; }

		[Outlet]
		AppKit.NSTabViewItem Tab1 { get; set; }

		[Outlet]
		AppKit.NSButton Tab1AddFiles { get; set; }

		[Outlet]
		AppKit.NSButton Tab1AddFolder { get; set; }

		[Outlet]
		AppKit.NSProgressIndicator Tab1BusyCursor { get; set; }

		[Outlet]
		AppKit.NSButton Tab1Remove { get; set; }

		[Outlet]
		AppKit.NSButton Tab1RemoveAll { get; set; }

		[Outlet]
		AppKit.NSTableView Tab1Table { get; set; }

		[Outlet]
		AppKit.NSTableColumn Tab1TableColumn1 { get; set; }

		[Outlet]
		AppKit.NSTabViewItem Tab2 { get; set; }

		[Outlet]
		AppKit.NSOutlineView Tab2OutlineView { get; set; }

		[Outlet]
		AppKit.NSButton Tab2StopButton { get; set; }

		[Outlet]
		AppKit.NSOutlineView Tab2Table { get; set; }

		[Outlet]
		AppKit.NSTableColumn Tab2TableColumn1 { get; set; }

		[Outlet]
		AppKit.NSProgressIndicator Tab2WaitCursor { get; set; }

		[Outlet]
		AppKit.NSTextField Tab2WaitMessage { get; set; }

		[Outlet]
		AppKit.NSTextField Tab2WaitMessage2 { get; set; }

		[Outlet]
		AppKit.NSTabViewItem Tab3 { get; set; }

		[Outlet]
		AppKit.NSBox Tab3Box2 { get; set; }

		[Outlet]
		AppKit.NSButton Tab3Box2DestBrowseButton { get; set; }

		[Outlet]
		AppKit.NSTextField Tab3Box2DestEdit { get; set; }

		[Outlet]
		AppKit.NSTextField Tab3Box2DestText { get; set; }

		[Outlet]
		AppKit.NSBox Tab3Box3 { get; set; }

		[Outlet]
		AppKit.NSPopUpButton Tab3Box3C2 { get; set; }

		[Outlet]
		AppKit.NSTextField Tab3Box3Text { get; set; }

		[Outlet]
		AppKit.NSBox Tab3Box4 { get; set; }

		[Outlet]
		AppKit.NSTextField Tab3Box4EditEmail { get; set; }

		[Outlet]
		AppKit.NSTextField Tab3Box4EditHost { get; set; }

		/// <summary>
		/// A secure text field masks what is typed, which suits the IMAP password entered next to
		/// the host, port and address fields.
		/// </summary>
		[Outlet]
		AppKit.NSSecureTextField Tab3Box4EditPassword { get; set; }

		[Outlet]
		AppKit.NSTextField Tab3Box4EditPort { get; set; }

		[Outlet]
		AppKit.NSTextField Tab3Box4TeaxPass { get; set; }

		[Outlet]
		AppKit.NSTextField Tab3Box4Text { get; set; }

		[Outlet]
		AppKit.NSTextField Tab3Box4TextEmail { get; set; }

		[Outlet]
		AppKit.NSTextField Tab3Box4TextHost { get; set; }

		[Outlet]
		AppKit.NSTextField Tab3Box4TextPort { get; set; }

		[Outlet]
		AppKit.NSButton Tab3DefaultFolder { get; set; }

		[Outlet]
		AppKit.NSButton Tab3SingleVCF { get; set; }

		[Outlet]
		AppKit.NSButton Tab3TBHelp { get; set; }

		[Outlet]
		AppKit.NSTabViewItem Tab4 { get; set; }

		[Outlet]
		AppKit.NSTextField Tab4FileCount { get; set; }

		[Outlet]
		AppKit.NSTextField Tab4FileCountStatusText { get; set; }

		[Outlet]
		AppKit.NSTextField Tab4FolderCountStatusText { get; set; }

		[Outlet]
		AppKit.NSTextField Tab4ItemCountStatusText { get; set; }

		[Outlet]
		AppKit.NSProgressIndicator Tab4ProgressBar { get; set; }

		[Outlet]
		AppKit.NSTextField Tab4StatusText { get; set; }

		[Outlet]
		AppKit.NSTextField Tab4StatusText2 { get; set; }

		[Outlet]
		AppKit.NSTextField Tab4StatusText3 { get; set; }

		[Outlet]
		AppKit.NSTableView Tab4Table { get; set; }

		[Outlet]
		AppKit.NSTableColumn Tab4TableColumn1 { get; set; }

		[Outlet]
		AppKit.NSTableColumn Tab4TableColumn2 { get; set; }

		[Outlet]
		AppKit.NSTableColumn Tab4TableColumn3 { get; set; }

		[Outlet]
		AppKit.NSTableColumn Tab4TableColumn4 { get; set; }

		/// <summary>
		/// The tab view holding Tab1 to Tab4; the outlets above prefixed with a tab name are the
		/// controls on that tab.
		/// </summary>
		[Outlet]
		AppKit.NSTabView TabView { get; set; }
	}
}
