/*
 * Builds the Tab 2 outline tree from the paths in inputList and drives the status labels, tables,
 * progress bar and alerts for the scan and export screens. FillDataforTab2 resets the shared tree
 * and counters and then makes one root node per input. For each directory input it calls
 * InsertData, which recurses through the folders, counts message files and adds child nodes; with
 * FindNode, searchFolder and getSubDirInfo it finds or creates the path of parent nodes for dotted
 * Maildir names such as ".INBOX.Work". Node IDs come from one treeID counter passed by ref through
 * every level, and outline refreshes are queued with BeginInvokeOnMainThread. Once the tree is
 * built, GetSelectedItems flattens qualifying nodes into parallel lists for the export, whose
 * progress the Tab 4 update methods then show.
 */
using System;
using Foundation;
using AppKit;
using System.Collections.Generic;
using System.IO;
using System.Diagnostics;


namespace MacMBoxExport
{
    public partial class ViewController : NSViewController
    {
        /// <summary>
        /// Rebuilds the whole Tab 2 tree from inputList and returns 0 when at least one node was
        /// counted, 2 when the loop counted none (for example an empty inputList or a stop before
        /// the first entry), and 1 when an exception escapes the loop. Entries ending in "_D" are
        /// scanned recursively through InsertData. Any other entry becomes a single leaf node and
        /// its path is not read at all.
        /// </summary>
        public int FillDataforTab2()
        {
            try
            {
                // Clearing the tree and every counter first means a rescan starts from nothing.
                // Without it, nodes and per-folder counts from an earlier scan would stay in the
                // outline and in the lists that GetSelectedItems later appends to.
                nodeTree.NodeList.Clear();
                nodeTree.State = 2;

                TotFilesPerFolderCountList.Clear();
                FailedFilesPerFolderCountList.Clear();
                iTotFoldersCount = 0;
                iCurFoldersCount = 0;
                iTotSelectedFilesCount = 0;
                iCurMsgFilesCount = 0;
                iCurMsgFilesinFolderCount = 0;
                // Root nodes take rootTreeID 101 as their parent ID, and node IDs start at 102.
                // treeID is passed by ref into InsertData, so every node created at any depth
                // takes the next value and IDs stay unique for the whole scan.
                long treeID = 102;
                long rootTreeID = 101;
                String root = "";

                foreach (String srcPath in inputList)
                {
                    // The stop flag is read only between input entries. A stop request made while
                    // InsertData is scanning a large directory therefore takes effect after that
                    // directory's subtree is finished.
                    if (Tab2StopFlag == 1)
                        break;

                    // Directory entries carry a two-character "_D" suffix that is stripped before
                    // use: "/Users/a/Maildir_D" becomes tRoot "/Users/a/Maildir". This path also
                    // becomes root, which every node in the subtree stores.
                    if (srcPath.EndsWith("_D", StringComparison.Ordinal))
                    {
                        int len = srcPath.Length;
                        String tRoot = srcPath.Remove(len - 2);
                        String temRoot = String.Empty;
                        root = tRoot;
                        Node nodeRoot = null;
                        try
                        {
                            nodeRoot = new Node(tRoot, tRoot, root, treeID, rootTreeID, 1, 1, 0, temRoot, tRoot);
                            if (nodeRoot == null)
                            {
                                NSAlert alert = new NSAlert()
                                {
                                    AlertStyle = NSAlertStyle.Critical,
                                    MessageText = "Memory allocation error during dir Tree creation.",
                                    Icon = NSImage.ImageNamed(NSImageName.Caution)
                                };
                                alert.RunModal();
                                Log.WriteErrorLog("FileInfo: " + tRoot + " Memory allocation error in VC.FDFT2.01");
                                continue;
                            }
                            // Parent, State and the folder count are set before the scan, so the
                            // root is counted even when InsertData later finds no files under it.
                            nodeRoot.Parent = nodeTree;
                            nodeRoot.State = 2;
                            treeID++;
                            iTotFoldersCount++;
                        }
                        catch (Exception e)
                        {
                            string txt = String.Format("{0} exception caught", e);
                            Log.WriteErrorLog(" " + txt + " in VC.FDFT2.02");
                            temRoot = tRoot;
                            continue;
                        }
                        int fileCount = 0;
                        try
                        {
                            int inBoxIND = 0;
                            // InsertData fills nodeRoot's NodeList in place and returns the
                            // message count for the root. It catches its own exceptions and
                            // returns 0, so a failing scan usually yields a "(0)" root here rather
                            // than reaching the catch below. The Inbox indicator it writes through
                            // inBoxIND is not used at this level.
                            fileCount = InsertData(tRoot, ref nodeRoot, ref treeID, ref inBoxIND, root);

                        }
                        catch (Exception e)
                        {
                            string txt = String.Format("{0} exception caught", e);
                            Log.WriteErrorLog(" " + txt + " in VC.FDFT2.03");
                            continue;
                        }
                        // The count is put into the label. For example, 5 counted files give
                        // "/Users/a/Maildir (5)", and fileCount keeps the bare number that
                        // GetSelectedItems later checks.
                        temRoot = tRoot + " (" + fileCount.ToString() + ")";
                        nodeRoot.DisplayName = temRoot;
                        nodeRoot.fileCount = fileCount;
                        // A directory root is attached to nodeTree only after its whole subtree is
                        // built, so the refreshes InsertData queues during the scan do not yet
                        // show this root.
                        nodeTree.NodeList.Add(nodeRoot);
                        // The reload runs on the main thread through BeginInvokeOnMainThread, so
                        // the outline view is refreshed there after each root is added.
                        BeginInvokeOnMainThread(() =>
                        {
                            RefreshTab2();
                        });
                    }
                    else
                    {
                        // A non-directory entry becomes one leaf whose path fills every string
                        // argument. It is counted as a folder so that the return value is 0.
                        Node nodeRoot = new Node(srcPath, srcPath, srcPath, treeID, rootTreeID, 2, 3, 1, srcPath, srcPath);

                        if (nodeRoot == null)
                        {
                            NSAlert alert = new NSAlert()
                            {
                                AlertStyle = NSAlertStyle.Critical,
                                MessageText = "Memory allocation error during files Tree creation.",
                                Icon = NSImage.ImageNamed(NSImageName.Caution)
                            };
                            alert.RunModal();
                            Log.WriteErrorLog(" Memory allocation error in VC.FDFT2.04");
                        }
                        else
                        {
                            iTotFoldersCount++;
                            nodeRoot.State = 2;
                            nodeRoot.Parent = nodeTree;
                            nodeTree.NodeList.Add(nodeRoot);
                            BeginInvokeOnMainThread(() =>
                            {
                                RefreshTab2();
                            });
                        }
                    }
                }

                // iTotFoldersCount counts every node created at any depth, not just roots, so any
                // node at all gives success.
                if (iTotFoldersCount > 0)
                    return 0;

                return 2;
            }
            catch (Exception e)
            {
                string txt = String.Format("{0} exception caught", e);
                Log.WriteErrorLog(" " + txt + " in VC.FDFT2.05");
                return 1;
            }
        }

        /// <summary>
        /// Turns file into the '/'-separated segments that follow root. For example, root "/a/b"
        /// and file "/a/b/c/d" give "c/d" and then ["c","d"]. If file is shorter than root plus the
        /// separator, for example file "/a/b" with root "/a/b", Remove throws and the catch returns
        /// null, which callers check for.
        /// </summary>
        public String[] getSubDirInfo(String root, String file)
        {
            try
            {
                int rootLen = root.Length;
                String temp = "";
                // An empty root has no separator to skip, so the whole file path is split. A
                // leading '/' then produces an empty first segment.
                if (rootLen == 0)
                {
                    temp = file.Remove(0, rootLen);
                }
                else
                {
                    temp = file.Remove(0, rootLen + 1);
                }
                String[] subDirInfo = temp.Split(new[] { '/' });
                return subDirInfo;
            }
            catch (Exception e)
            {
                string txt = String.Format("{0} exception caught", e);
                Log.WriteErrorLog(" " + txt + " in VC.DSDI01.01");
                return null;
            }

        }

        /// <summary>
        /// Splits without stripping a prefix. "INBOX/Work" gives ["INBOX","Work"], and a string
        /// with no '/' gives a one-element array.
        /// </summary>
        public String[] getSubDirInfo(String dir)
        {
            try
            {
                String[] subDirInfo = dir.Split(new[] { '/' });
                return subDirInfo;
            }
            catch (Exception e)
            {
                string txt = String.Format("{0} exception caught", e);
                Log.WriteErrorLog(" " + txt + " in VC.GSDI1");
                return null;
            }

        }

        /// <summary>
        /// Scans srcPath one level deep, adds a node for each ordinary subfolder under nodeRoot,
        /// and recurses into it, returning the count to show for srcPath. Files in "cur", "new" and
        /// "tmp" are counted but get no nodes. Dotted Maildir folder names are turned into nested
        /// nodes. When srcPath's last segment is "Maildir", the Inbox handling at the end decides
        /// the count, and inBoxIND is set to 1 where an Inbox node exists or is created. treeID is
        /// shared by ref across all levels.
        /// </summary>
        public int InsertData(String srcPath, ref Node nodeRoot, ref long treeID, ref int inBoxIND, String root)
        {
            int finalFileCount = 0;
            try
            {
                int cmdDirCount = 0, fileCountInbox = 0, fileCountInbox2 = 0, emailsInboxCount = 0, prevSentOrGarFlag = 0;

                Node nodeInbox = null;
                Node maildirNode = null;

                int fileCount = 0;
                String pstNameDisp = String.Empty;
                try
                {
                    // pstNameDisp is srcPath's last segment, or stays empty when the path has no
                    // '/'. All the Maildir-specific branches below compare it exactly and
                    // case-sensitively with "Maildir".
                    int index = srcPath.LastIndexOf('/');
                    if (index != -1)
                    {
                        pstNameDisp = srcPath.Substring(index + 1);
                    }
                }
                catch (Exception e)
                {
                    string txt = String.Format("{0} exception caught", e);
                    Log.WriteErrorLog(" " + txt + " in VC.ID01");
                }
                // The node passed in for a "Maildir" directory becomes the parent for a
                // synthesized Inbox. Otherwise maildirNode is set later from the first leaf's
                // parent.
                if (pstNameDisp == "Maildir")
                {
                    maildirNode = nodeRoot;
                }



                String[] folders;
                // Only top-level files that pass CheckSignature are counted in emailsInboxCount. A
                // file whose check throws is logged and treated as not valid, so it is not
                // counted.
                folders = System.IO.Directory.GetFiles(srcPath, "*.*", SearchOption.TopDirectoryOnly);
                foreach (String dir in folders)
                {
                    bool isValidMail = false;
                    try { isValidMail = CheckSignature(dir); }
                    catch (Exception e)
                    {
                        string txt = String.Format("{0} exception caught", e);
                        Log.WriteErrorLog(" " + txt + " in VC.ID02");
                    }
                    if (isValidMail)
                    {
                        emailsInboxCount++;
                    }
                }

                folders = System.IO.Directory.GetDirectories(srcPath, "*.*", SearchOption.TopDirectoryOnly);
                foreach (String dir in folders)
                {
                    // The path goes through a shared field rather than the closure. The queued
                    // update reads the field when it runs on the main thread, so it shows
                    // whichever directory was stored last by then.
                    Tab2StatusUpdateStr = dir;
                    BeginInvokeOnMainThread(() =>
                    {
                        Tab2ScanInProgressStatusUpdate();
                    });
                    string temDir = string.Empty;
                    try
                    {
                        int index = dir.LastIndexOf('/');
                        if (index != -1)
                        {
                            temDir = dir.Substring(index + 1);
                        }
                    }
                    catch (Exception e)
                    {
                        string txt = String.Format("{0} exception caught", e);
                        Log.WriteErrorLog(" " + txt + " in VC.ID03");
                    }
                    string[] files = null;
                    // Standard Maildir subfolders, matched case-insensitively, add their own files
                    // and the files of each immediate subfolder to fileCount, and to
                    // fileCountInbox when the parent is "Maildir". Deeper levels are not read. A
                    // failing subfolder is logged and skipped, but a failure listing "cur" itself
                    // escapes to the outer catch.
                    if (string.Equals(temDir, "cur", StringComparison.OrdinalIgnoreCase))
                    {
                        files = System.IO.Directory.GetFiles(dir, "*.*", SearchOption.TopDirectoryOnly);
                        fileCount += files.Length;
                        if (pstNameDisp == "Maildir")
                        {
                            fileCountInbox += files.Length;
                        }
                        String[] subDir2s = System.IO.Directory.GetDirectories(dir, "*.*", SearchOption.TopDirectoryOnly);
                        for (int i = 0; i < subDir2s.Length; i++)
                        {
                            try
                            {
                                files = System.IO.Directory.GetFiles(subDir2s[i], "*.*", SearchOption.TopDirectoryOnly);
                                fileCount += files.Length;
                                if (pstNameDisp == "Maildir")
                                {
                                    fileCountInbox += files.Length;
                                }
                            }
                            catch (Exception e)
                            {
                                string txt = String.Format("{0} exception caught", e);
                                Log.WriteErrorLog(" " + txt + " in VC.ID04");
                            }
                        }
                    }
                    else if (string.Equals(temDir, "new", StringComparison.OrdinalIgnoreCase))
                    {
                        files = System.IO.Directory.GetFiles(dir, "*.*", SearchOption.TopDirectoryOnly);
                        fileCount += files.Length;
                        if (pstNameDisp == "Maildir")
                        {
                            fileCountInbox += files.Length;
                        }
                        String[] subDir2s = System.IO.Directory.GetDirectories(dir, "*.*", SearchOption.TopDirectoryOnly);
                        for (int i = 0; i < subDir2s.Length; i++)
                        {
                            try
                            {
                                files = System.IO.Directory.GetFiles(subDir2s[i], "*.*", SearchOption.TopDirectoryOnly);
                                fileCount += files.Length;
                                if (pstNameDisp == "Maildir")
                                {
                                    fileCountInbox += files.Length;
                                }
                            }
                            catch (Exception e)
                            {
                                string txt = String.Format("{0} exception caught", e);
                                Log.WriteErrorLog(" " + txt + " in VC.ID05");
                            }

                        }
                    }
                    else if (string.Equals(temDir, "tmp", StringComparison.OrdinalIgnoreCase))
                    {
                        files = System.IO.Directory.GetFiles(dir, "*.*", SearchOption.TopDirectoryOnly);
                        fileCount += files.Length;
                        if (pstNameDisp == "Maildir")
                        {
                            fileCountInbox += files.Length;
                        }
                        String[] subDir2s = System.IO.Directory.GetDirectories(dir, "*.*", SearchOption.TopDirectoryOnly);
                        for (int i = 0; i < subDir2s.Length; i++)
                        {
                            try
                            {
                                files = System.IO.Directory.GetFiles(subDir2s[i], "*.*", SearchOption.TopDirectoryOnly);
                                fileCount += files.Length;
                                if (pstNameDisp == "Maildir")
                                {
                                    fileCountInbox += files.Length;
                                }
                            }
                            catch (Exception e)
                            {
                                string txt = String.Format("{0} exception caught", e);
                                Log.WriteErrorLog(" " + txt + " in VC.ID06");
                            }
                        }
                    }
                    else
                    {
                        // FindNode searches from the tree top for dir's segments after srcPath,
                        // excluding the last. For an immediate subfolder such as
                        // "/m/Maildir/.Sent" under "/m/Maildir", that leaves only ".Sent", so
                        // FindNode returns 0 and the else-branch loop breaks on its first element.
                        // In that case nodeL stays nodeRoot and no node is created here.
                        int foundLevel = 0;
                        Node temnode = nodeTree;
                        int found = FindNode(ref temnode, srcPath, dir, ref foundLevel);
                        Node nodeL = nodeRoot;
                        Node nodeLTem = nodeRoot;
                        Node nodeL2 = nodeRoot;
                        String[] subDirInfo = getSubDirInfo(srcPath, dir);
                        if (subDirInfo != null)
                        {
                            int length = subDirInfo.Length;
                            // temID is the parent ID for the first node created below, and treeID
                            // is advanced even when this step creates no node, so IDs may skip
                            // values.
                            long temID = treeID;
                            treeID++;
                            if (found == 1)
                            {
                                nodeL = temnode;
                                nodeLTem = temnode;
                                // When a prefix of the path was found at depth foundLevel, only
                                // the missing middle segments are created, each chained under the
                                // previous one. The last segment is left for the leaf node added
                                // later.
                                for (int i = foundLevel; i < subDirInfo.Length - 1; i++)
                                {
                                    nodeLTem = new Node(subDirInfo[i], dir, root, treeID, temID, 1, 5, 0, subDirInfo[i], "");
                                    if (nodeLTem == null)
                                    {
                                        NSAlert alert = new NSAlert()
                                        {
                                            AlertStyle = NSAlertStyle.Critical,
                                            MessageText = "Memory allocation error during dir2 Tree creation.",
                                            Icon = NSImage.ImageNamed(NSImageName.Caution)
                                        };
                                        alert.RunModal();
                                        Log.WriteErrorLog("FileInfo1: " + srcPath + "FileInfo2: " + dir + " Memory allocation error in VC.FDFT2.02");
                                        continue;
                                    }
                                    nodeLTem.State = 2;
                                    nodeLTem.Parent = nodeL;
                                    nodeL.NodeList.Add(nodeLTem);
                                    temID = treeID;
                                    treeID++;
                                    nodeL = nodeLTem;
                                    iTotFoldersCount++;
                                }
                            }
                            else
                            {
                                // Without a match, nodes are chained from nodeRoot for each
                                // segment until one equals the folder's own name. Because that
                                // comparison checks every segment, a middle segment with the same
                                // name as the leaf also ends the loop there.
                                nodeL = nodeL2;
                                foreach (String dir1 in subDirInfo)
                                {
                                    if (dir1 == temDir)
                                    {
                                        break;
                                    }
                                    nodeLTem = new Node(dir1, dir1, root, treeID, temID, 1, 5, 0, dir1, "");
                                    if (nodeLTem == null)
                                    {
                                        NSAlert alert = new NSAlert()
                                        {
                                            AlertStyle = NSAlertStyle.Critical,
                                            MessageText = "Memory allocation error during dir3 Tree creation.",
                                            Icon = NSImage.ImageNamed(NSImageName.Caution)
                                        };
                                        alert.RunModal();
                                        Log.WriteErrorLog("FileInfo1: " + srcPath + "FileInfo2: " + dir + " Memory allocation error in VC.FDFT2.03");
                                        continue;
                                    }
                                    nodeLTem.State = 2;
                                    nodeLTem.Parent = nodeL;
                                    nodeL.NodeList.Add(nodeLTem);
                                    temID = treeID;
                                    treeID++;
                                    nodeL = nodeLTem;
                                    iTotFoldersCount++;
                                }
                            }
                            // Inside a "Maildir" directory, ".inbox" or ".inbox.*" folders mark
                            // that an Inbox folder exists (cmdDirCount). ".sent*" or ".drafts*"
                            // folders mark that an Inbox node must be synthesized if none exists.
                            // Both tests only look at prefixes, so ".sentmail" also sets the flag.
                            if (pstNameDisp == "Maildir")
                            {
                                if (temDir.ToLower().IndexOf(".inbox", StringComparison.OrdinalIgnoreCase) == 0)
                                {
                                    if (temDir.ToLower() == ".inbox")
                                    {
                                        cmdDirCount = 1;
                                    }
                                    else if (temDir.ToLower().IndexOf(".inbox.", StringComparison.OrdinalIgnoreCase) == 0)
                                    {
                                        cmdDirCount = 1;
                                    }
                                }
                                if ((temDir.ToLower().IndexOf(".sent", StringComparison.OrdinalIgnoreCase) == 0) || (temDir.ToLower().IndexOf(".drafts", StringComparison.OrdinalIgnoreCase) == 0))
                                {
                                    prevSentOrGarFlag = 1;
                                }
                            }

                            String displayName = temDir;
                            // A dotted Maildir name loses its leading dot and its remaining dots
                            // become levels: ".INBOX.Work" becomes "INBOX/Work". A name without a
                            // leading dot, such as "Archive", is used unchanged.
                            if ((temDir.IndexOf('.') == 0) && (dir.Length > 1))
                            {
                                displayName = temDir.Substring(1);
                                displayName = displayName.Replace('.', '/');
                            }

                            // temDir1 is the leaf segment of displayName: "Work" for "INBOX/Work",
                            // or the whole name when it has no '/'.
                            String temDir1 = displayName;
                            int temIndex = -1;
                            temIndex = displayName.LastIndexOf("/", StringComparison.OrdinalIgnoreCase);
                            if (temIndex != -1)
                                temDir1 = displayName.Substring(temIndex + 1);

                            int foundLevel2 = 0;
                            Node temnode2 = nodeL;
                            // With an empty root, FindNode splits displayName itself and looks for
                            // its leading segments anywhere under nodeL, including nodeL. This
                            // lets ".INBOX.Work" reuse an "INBOX" node already made for ".INBOX".
                            int found2 = FindNode(ref temnode2, "", displayName, ref foundLevel2);
                            Node nodeL2_1 = nodeL;
                            Node nodeL2_1Tem = nodeL;
                            Node nodeL2_2 = nodeL;// for Garbage TreeItem
                            String[] subDirInfo2 = getSubDirInfo("", displayName);
                            if (subDirInfo2 != null)
                            {
                                int length2 = subDirInfo.Length;
                                temID = treeID;
                                treeID++;
                                // nodeSaveName starts from srcPath and gains one "/segment" for
                                // each level above the leaf, so ".INBOX.Work" under "/m/Maildir"
                                // ends as "/m/Maildir/INBOX/Work".
                                String nodeSaveName = srcPath;
                                if (found2 == 1)
                                {
                                    // The segments matched by FindNode are not recreated but still
                                    // belong in the save name, so they are appended first.
                                    for (int i = 0; i < foundLevel2; i++)
                                    {
                                        nodeSaveName += "/" + subDirInfo2[i];
                                    }
                                    nodeL2_2 = temnode2; // for display Garbage TreeItem
                                    nodeL2_1 = temnode2;
                                    for (int i = foundLevel2; i < subDirInfo2.Length - 1; i++)
                                    {
                                        String subDirDisplayName = subDirInfo2[i];
                                        int originalFileCount1 = 0;
                                        int displayIndex1 = 3; // folders
                                        String origPath1 = dir;

                                        // A middle "inbox" level gets the Inbox display index 2, a
                                        // label built from the cur/new/tmp files counted so far in
                                        // this loop, and the parent directory as its path. For
                                        // example, dir "/m/Maildir/.INBOX.Work" gives origPath1
                                        // "/m/Maildir".
                                        if (subDirInfo2[i].ToLower() == "inbox")  // check previous loop file count, make it Inbox folder
                                        {
                                            subDirDisplayName = "Inbox (" + fileCount.ToString() + ")";
                                            originalFileCount1 = fileCount;
                                            displayIndex1 = 2;
                                            temIndex = dir.LastIndexOf("/", StringComparison.OrdinalIgnoreCase);
                                            if (temIndex != -1)
                                            {
                                                origPath1 = dir.Remove(temIndex);
                                            }
                                        }
                                        nodeSaveName += "/" + subDirInfo2[i];

                                        nodeL2_1Tem = new Node(subDirInfo2[i], origPath1, root, treeID, temID, 1, displayIndex1, originalFileCount1, subDirDisplayName, nodeSaveName);
                                        if (nodeL2_1Tem == null)
                                        {
                                            NSAlert alert = new NSAlert()
                                            {
                                                AlertStyle = NSAlertStyle.Critical,
                                                MessageText = "Memory allocation error during dir2 Tree creation.",
                                                Icon = NSImage.ImageNamed(NSImageName.Caution)
                                            };
                                            alert.RunModal();
                                            Log.WriteErrorLog("FileInfo1: " + dir + "FileInfo2: " + displayName + " Memory allocation error in VC.FDFT2.02");
                                            continue;
                                        }
                                        nodeL2_1Tem.State = 2;
                                        nodeL2_1Tem.Parent = nodeL2_1;
                                        nodeL2_1.NodeList.Add(nodeL2_1Tem);
                                        if (subDirInfo2[i].ToLower() == "inbox")  // for Inbox
                                        {
                                            nodeInbox = nodeL2_1Tem;
                                        }
                                        temID = treeID;
                                        treeID++;
                                        nodeL2_1 = nodeL2_1Tem;
                                        iTotFoldersCount++;
                                    }
                                }
                                else
                                {
                                    nodeL2_1 = nodeL2_2;
                                    // The not-found path starts again from nodeL and creates every
                                    // level of displayName until the leaf name. It applies the
                                    // same Inbox rules as the branch above.
                                    foreach (String dir1 in subDirInfo2)
                                    {
                                        if (dir1 == temDir1)
                                        {
                                            break;
                                        }
                                        String subDirDisplayName = dir1;
                                        int originalFileCount1 = 0;
                                        int displayIndex1 = 3;
                                        String origPath1 = dir;

                                        if (dir1.ToLower() == "inbox")  // check previous loop file count, make it Inbox folder
                                        {
                                            subDirDisplayName = "Inbox (" + fileCount.ToString() + ")";
                                            originalFileCount1 = fileCount;

                                            displayIndex1 = 2;
                                            temIndex = dir.LastIndexOf("/", StringComparison.OrdinalIgnoreCase);
                                            if (temIndex != -1)
                                            {
                                                origPath1 = dir.Remove(temIndex);
                                            }
                                        }
                                        nodeSaveName += "/" + dir1;
                                        nodeL2_1Tem = new Node(dir1, origPath1, root, treeID, temID, 1, displayIndex1, originalFileCount1, subDirDisplayName, nodeSaveName);
                                        if (nodeL2_1Tem == null)
                                        {
                                            NSAlert alert = new NSAlert()
                                            {
                                                AlertStyle = NSAlertStyle.Critical,
                                                MessageText = "Memory allocation error during dir3 Tree creation.",
                                                Icon = NSImage.ImageNamed(NSImageName.Caution)
                                            };
                                            alert.RunModal();
                                            Log.WriteErrorLog("FileInfo1: " + srcPath + "FileInfo2: " + dir + " Memory allocation error in VC.FDFT2.03");
                                            continue;
                                        }
                                        nodeL2_1Tem.State = 2;
                                        nodeL2_1Tem.Parent = nodeL2_1;
                                        nodeL2_1.NodeList.Add(nodeL2_1Tem);
                                        if (dir1.ToLower() == "inbox")  // for Inbox
                                        {
                                            nodeInbox = nodeL2_1Tem;
                                        }
                                        temID = treeID;
                                        treeID++;
                                        nodeL2_1 = nodeL2_1Tem;
                                        iTotFoldersCount++;
                                    }
                                }
                                // The leaf node for the folder itself gets display index 3, or 2
                                // when it is the "inbox" leaf of a "Maildir" directory. In that
                                // case its path is the parent directory, as for the middle Inbox
                                // levels.
                                nodeSaveName += "/" + temDir1;
                                int displayIndex = 3;
                                String origPath = dir;
                                if (pstNameDisp == "Maildir")
                                {
                                    if (temDir1.ToLower() == "inbox")
                                    {
                                        displayIndex = 2;
                                        temIndex = dir.LastIndexOf("/", StringComparison.OrdinalIgnoreCase);
                                        if (temIndex != -1)
                                        {
                                            origPath = dir.Remove(temIndex);
                                        }
                                    }
                                    else
                                    {
                                        displayIndex = 3;
                                    }
                                }
                                else
                                {
                                    displayIndex = 3;
                                }
                                nodeL2_2 = new Node(temDir1, origPath, root, treeID, temID, 1, displayIndex, 0, temDir1, nodeSaveName);
                                if (nodeL2_2 == null)
                                {
                                    NSAlert alert = new NSAlert()
                                    {
                                        AlertStyle = NSAlertStyle.Critical,
                                        MessageText = "Memory allocation error during dir4 Tree creation.",
                                        Icon = NSImage.ImageNamed(NSImageName.Caution)
                                    };
                                    alert.RunModal();
                                    Log.WriteErrorLog(" Memory allocation error in VC.FDFT2.05");
                                    continue;
                                }
                                nodeL2_2.State = 2;
                                nodeL2_2.Parent = nodeL2_1;
                                iTotFoldersCount++;
                                nodeL2_1.NodeList.Add(nodeL2_2);
                                // maildirNode keeps the Maildir root when there is one, so a
                                // synthesized Inbox attaches under that root; otherwise it takes
                                // the parent of the first leaf added.
                                if (maildirNode == null)
                                    maildirNode = nodeL2_1;
                                // The leaf is visible in the outline only if its root is already
                                // attached to nodeTree. Roots are attached after their scan, so
                                // this refresh mostly affects earlier roots.
                                BeginInvokeOnMainThread(() =>
                                {
                                    RefreshTab2();
                                });

                                int sent_Drafts_IND = 0;
                                // The recursion fills the leaf's subtree and returns its count,
                                // which gives labels such as "Work (7)". The nested call's Inbox
                                // indicator arrives in sent_Drafts_IND.
                                int fileCountSub = InsertData(dir, ref nodeL2_2, ref treeID, ref sent_Drafts_IND, root);
                                string displayNameOfRoot = temDir1 + " (" + fileCountSub.ToString() + ")";
                                nodeL2_2.DisplayName = displayNameOfRoot;
                                nodeL2_2.fileCount = fileCountSub;
                                // Remembering an "inbox" leaf and its count lets the final block
                                // put the cur/new/tmp files of this Maildir into that node's
                                // count.
                                if (temDir1.ToLower() == "inbox")  // update Inbox (0) folder counts with original
                                {
                                    nodeInbox = nodeL2_2;
                                    fileCountInbox2 = fileCountSub;
                                }

                                // For a subfolder named exactly "Maildir", FileIndex 4 is set on
                                // the new node when its scan reported an Inbox. Otherwise
                                // FileIndex 3 is set on nodeL, the node the chain started from.
                                if (temDir1 == "Maildir")  // for Root display index purpose
                                {
                                    if (sent_Drafts_IND == 1)
                                    {
                                        nodeL2_2.FileIndex = 4;
                                    }
                                    else
                                    {
                                        nodeL.FileIndex = 3;
                                    }
                                }
                                // One increment for each folder leaf added at any depth.
                                iTotSelectedFilesCount++;
                            }
                        }
                    }
                }
                // Example: a Maildir with 3 files in cur, 2 in new and a ".Sent" folder but no
                // ".INBOX" gets a synthesized "Inbox (5)" node and returns only emailsInboxCount.
                // Without ".Sent" or ".Drafts", the 5 files are added to the Maildir's own count
                // instead. With an ".INBOX" folder, that folder's node takes them.
                if (pstNameDisp == "Maildir")
                {
                    if (cmdDirCount == 0)
                    {
                        if (prevSentOrGarFlag == 1)
                        {
                            inBoxIND = 1;
                            String txtNew = "Inbox (" + fileCountInbox.ToString() + ")";
                            // The synthesized node takes treeID + 1 as its ID and treeID as its
                            // parent ID, but treeID is not advanced, and its save path is srcPath
                            // + "/Inbox".
                            Node nodeNew = new Node("Inbox", srcPath, root, treeID + 1, treeID, 1, 2, fileCountInbox, txtNew, srcPath + "/Inbox");
                            if (nodeNew == null)
                            {
                                NSAlert alert = new NSAlert()
                                {
                                    AlertStyle = NSAlertStyle.Critical,
                                    MessageText = "Memory allocation error during dir4 Tree creation.",
                                    Icon = NSImage.ImageNamed(NSImageName.Caution)
                                };
                                alert.RunModal();
                                Log.WriteErrorLog(" Memory allocation error in VC.FDFT2.05");
                                return emailsInboxCount;
                            }
                            nodeNew.State = 2;
                            nodeNew.Parent = maildirNode;
                            iTotFoldersCount++;
                            maildirNode.NodeList.Add(nodeNew);
                            // The cur/new/tmp files now belong to the Inbox node, so the Maildir's
                            // own count is only the signature-checked top-level files.
                            finalFileCount = emailsInboxCount;
                        }
                        else
                        {
                            inBoxIND = 0;
                            // With no Inbox node, the Maildir's count includes the valid top-level
                            // files plus all cur/new/tmp files, which are not added as nodes.
                            finalFileCount = emailsInboxCount + fileCount;
                        }
                    }
                    else
                    {
                        inBoxIND = 1;
                        // The label shows only this Maildir's cur/new/tmp count, while fileCount
                        // also adds the Inbox leaf's own scanned count. For example, 5 and 2 give
                        // the label "Inbox (5)" with a fileCount of 7.
                        nodeInbox.DisplayName = "Inbox (" + fileCountInbox.ToString() + ")";
                        nodeInbox.fileCount = fileCountInbox + fileCountInbox2;
                        nodeInbox.FileIndex = 2;
                        finalFileCount = emailsInboxCount;
                    }
                }
                else
                {
                    inBoxIND = 0;
                    finalFileCount = emailsInboxCount + fileCount;
                }
            }
            catch (Exception e)
            {
                // Nodes attached before the failure stay in the tree, but the caller receives 0
                // and shows that as the count.
                string txt = String.Format("{0} exception caught", e);
                Log.WriteErrorLog(" " + txt + " in VC.ID011");
                finalFileCount = 0;
            }

            return finalFileCount;
        }

        /// <summary>
        /// Sets the final Tab 2 message from the stop flag and disables the stop button, so
        /// scanning cannot be stopped again after it ends.
        /// </summary>
        public void Tab2UIStatusUpdatePostOLMScan()
        {
            try
            {
                if (Tab2StopFlag == 1)
                {
                    Tab2WaitMessage2.StringValue = "Maildir messages scanning is aborted";
                }
                else
                {
                    Tab2WaitMessage2.StringValue = "Maildir messages scanning is complete";
                }
                Tab2StopButton.Enabled = false;
            }
            catch (Exception e)
            {
                string txt = String.Format("{0} exception caught", e);
                Log.WriteErrorLog(" " + txt + " in VC.Tab2UIStatusUpdatePostOLMScan func");
            }
        }

        /// <summary>
        /// Copies the shared Tab2StatusUpdateStr into the label. It is queued on the main thread by
        /// InsertData, so it shows whatever path is stored when it runs.
        /// </summary>
        public void Tab2ScanInProgressStatusUpdate()
        {
            try
            {
                Tab2WaitMessage.StringValue = Tab2StatusUpdateStr;
            }
            catch (Exception e)
            {
                string txt = String.Format("{0} exception caught", e);
                Log.WriteErrorLog(" " + txt + " in VC.T2SIPSU01");
            }
        }

        /// <summary>
        /// Copies the three shared Tab 4 folder, folder-count and file-count strings into their
        /// labels.
        /// </summary>
        public void Tab4FolderStatusUpdate()
        {
            try
            {
                Tab4StatusText2.StringValue = Tab4FolderStatusUpdateStr;
                Tab4FolderCountStatusText.StringValue = Tab4FolderCountStatusUpdateStr;
                Tab4FileCountStatusText.StringValue = Tab4FilesCountStatusUpdateStr;
            }
            catch (Exception e)
            {
                string txt = String.Format("{0} exception caught", e);
                Log.WriteErrorLog(" " + txt + " in VC.T4FoSU01");
            }
        }

        /// <summary>
        /// Copies the shared Tab 4 file status string into its label.
        /// </summary>
        public void Tab4FileStatusUpdate()
        {
            try
            {
                Tab4StatusText.StringValue = Tab4FileStatusUpdateStr;
            }
            catch (Exception e)
            {
                string txt = String.Format("{0} exception caught", e);
                Log.WriteErrorLog(" " + txt + " in VC.T4FiSU01");
            }
        }

        /// <summary>
        /// Reloads the outline and expands the top node and its direct children only. The false
        /// flag stops the expansion from going deeper, so lower folders stay collapsed.
        /// </summary>
        public void RefreshTab2()
        {
            try
            {
                Tab2OutlineView.ReloadData();
                Tab2OutlineView.ExpandItem(nodeTree, false);
                if (nodeTree.HasChildren)
                {
                    foreach (Node node in nodeTree.leaf)
                    {
                        Tab2OutlineView.ExpandItem(node, false);
                    }
                }
            }
            catch (Exception e)
            {
                string txt = String.Format("{0} exception caught", e);
                Log.WriteErrorLog(" " + txt + " in VC.RefreshTab2 func");
            }
        }

        /// <summary>
        /// Walks down through the children of every node that has a Parent and children. The top
        /// node is passed through only when its Parent is set. No other work is done on the nodes
        /// visited.
        /// </summary>
        public void ShowAllNodes(Node node)
        {
            try
            {
                if (node.HasChildren)
                {
                    if (node.Parent != null)
                    {
                        foreach (Node n in node.leaf)
                        {
                            ShowAllNodes(n);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                string txt = String.Format("{0} exception caught", e);
                Log.WriteErrorLog(" " + txt + " in VC.ShowAllNodes func");
            }
        }

        /// <summary>
        /// Splits folder after root and, for every segment but the last, searches from the current
        /// node for a node with that name, continuing from each match. It returns 1 with node set
        /// to the deepest match and foundLevel set to the number of segments matched in sequence,
        /// or 0 when the first segment is not found. For example, for "INBOX/Work" with an "INBOX"
        /// node under node, it returns 1 with foundLevel 1.
        /// </summary>
        public int FindNode(ref Node node, string root, string folder, ref int foundLevel)
        {
            try
            {
                String found = "";
                if (root.Length == 0)
                {
                    found = folder.Remove(0, root.Length);
                }
                else
                {
                    found = folder.Remove(0, root.Length + 1);
                }

                String[] subDirInfo = found.Split(new[] { '/' });

                int length = subDirInfo.Length;

                int foundLevelTem = 0;

                foundLevel = 0;
                Node nodeTem = null;

                // The last segment is the folder itself and is never searched for. A one-segment
                // path therefore always yields 0.
                for (int i = 0; i < length - 1; i++)
                {
                    foundLevelTem = 0;
                    node = searchFolder(node, subDirInfo[i], ref foundLevelTem);
                    if (node == null)
                    {
                        foundLevelTem = 0;
                        break;
                    }
                    nodeTem = node;
                    foundLevel++;
                }
                // When a later segment is not found, node is null by this point, so it is reset to
                // the last match. The caller then creates only the remaining levels.
                if (foundLevel > 0)
                {
                    node = nodeTem;
                    return 1;
                }
                else
                    return 0;
            }
            catch (Exception e)
            {
                string txt = String.Format("{0} exception caught", e);
                Log.WriteErrorLog(" " + txt + " in VC.FindNode func");
                return 0;
            }
        }

        /// <summary>
        /// Searches node and its descendants depth-first in list order and returns the first node
        /// whose Name equals folder exactly (case-sensitive). The found flag is only set, never
        /// cleared, so callers must pass it as 0 or an earlier hit ends the search at once.
        /// </summary>
        public Node searchFolder(Node node, string folder, ref int found)
        {
            try
            {
                if (node == null)
                {
                    return null;
                }
                if (node.Name == folder)
                {
                    found = 1;
                    return node;
                }
                if (node.HasChildren)
                {
                    foreach (Node n in node.leaf)
                    {
                        // A child's subtree is searched completely before the next child, and the
                        // first hit is returned through every level of the recursion.
                        Node node1 = searchFolder(n, folder, ref found);
                        if (found == 1)
                            return node1;
                    }
                }
                return null;
            }
            catch (Exception e)
            {
                string txt = String.Format("{0} exception caught", e);
                Log.WriteErrorLog(" " + txt + " in VC.searchFolder func");
                return null;
            }
        }

        /// <summary>
        /// Walks the tree from node and appends each qualifying node to the export lists in
        /// depth-first order. A qualifying node has State 2 or 3, FileIndex from 1 to 4 and a
        /// positive fileCount. For itemFlag 1 or 2, sourcePathList, destPathList, inputListFinRoot,
        /// TotFilesPerFolderCountList and InputFlagList each gain one entry together, so their
        /// indexes stay aligned.
        /// </summary>
        public void GetSelectedItems(Node node)
        {
            try
            {
                // A node named "Root" adds nothing, but execution falls through to the loop at the
                // end, so its children are still visited.
                if (node.Name == "Root")
                {
                    if (node.State == 2)
                    {
                        if (node.HasChildren == false)
                        {
                        }
                    }
                }
                else
                {
                    if (node.HasChildren)
                    {
                        if (node.State == 2 || node.State == 3)
                        {

                            // A node with children is checked the same way as a leaf and is then
                            // recursed into, so both a parent and its children can be queued.
                            if (node.FileIndex > 0 && node.FileIndex < 5 && node.fileCount > 0)
                            {
                                // inputListFin gains the path before itemFlag is checked, so a
                                // node with another itemFlag value makes it longer than the other
                                // lists.
                                inputListFin.Add(node.FullName);
                                if (node.itemFlag == 1)
                                {
                                    TotFilesPerFolderCountList.Add(node.fileCount);
                                    InputFlagList.Add(node.FileIndex);
                                    sourcePathList.Add(node.FullName);
                                    destPathList.Add(node.SavingName);
                                    inputListFinRoot.Add(node.root);
                                }
                                if (node.itemFlag == 2)
                                {
                                    // An itemFlag 2 entry is recorded as one file with flag 0,
                                    // whatever its fileCount and FileIndex.
                                    TotFilesPerFolderCountList.Add(1);
                                    InputFlagList.Add(0);
                                    sourcePathList.Add(node.FullName);
                                    destPathList.Add(node.SavingName);
                                    inputListFinRoot.Add(node.root);
                                }
                            }
                        }
                    }
                    else
                    {
                        if (node.State == 2 || node.State == 3)
                        {
                            if (node.FileIndex > 0 && node.FileIndex < 5 && node.fileCount > 0)
                            {
                                inputListFin.Add(node.FullName);
                                if (node.itemFlag == 1)
                                {
                                    TotFilesPerFolderCountList.Add(node.fileCount);
                                    InputFlagList.Add(node.FileIndex);
                                    sourcePathList.Add(node.FullName);
                                    destPathList.Add(node.SavingName);
                                    inputListFinRoot.Add(node.root);
                                }
                                if (node.itemFlag == 2)
                                {
                                    TotFilesPerFolderCountList.Add(1);
                                    InputFlagList.Add(0);
                                    sourcePathList.Add(node.FullName);
                                    destPathList.Add(node.SavingName);
                                    inputListFinRoot.Add(node.root);
                                }
                            }
                        }
                        // Leaves stop here. Only the Root node and nodes with children reach the
                        // loop below.
                        return;
                    }
                }
                foreach (Node n in node.leaf)
                {
                    GetSelectedItems(n);
                }
            }
            catch (Exception e)
            {
                string txt = String.Format("{0} exception caught", e);
                Log.WriteErrorLog(" " + txt + " in VC.GetSelectedItems func");
            }
        }

        /// <summary>
        /// Rebuilds the Tab 4 table from the parallel export lists and scrolls to the last row
        /// shown. Any exception, such as an out-of-range index, is logged and leaves the table as
        /// it was before the reload.
        /// </summary>
        public void UpdateExportStatus()
        {
            try
            {
                Tab4DataSourceObj.Tab4TableList.Clear();
                // Before any conversion count exists, one row is shown for the first entry with
                // "0" converted and "0" failed. This needs inputListFin,
                // TotFilesPerFolderCountList and ExportedStatusList to have at least one entry
                // each.
                if (TotConvertedEmailCountList.Count == 0)
                {
                    // Remove(0, 1) drops the first character of the path: "/Users/a/Maildir/Sent"
                    // is shown as "Users/a/Maildir/Sent".
                    Tab4DataSourceObj.Tab4TableList.Add(new Tab4Table(inputListFin[0].Remove(0, 1), TotFilesPerFolderCountList[0].ToString(), "0", "0", ExportedStatusList[0]));
                }
                else
                {
                    for (int i = 0; i < iInputListForIndexForDisplay; i++)
                    {
                        // A row is added only when all five lists reach index i, so a list that
                        // lags behind shortens the table instead of throwing.
                        if (inputListFin.Count >= i + 1 && TotFilesPerFolderCountList.Count >= i + 1 && TotConvertedEmailCountList.Count >= i + 1 && FailedFilesPerFolderCountList.Count >= i + 1 && ExportedStatusList.Count >= i + 1)
                            Tab4DataSourceObj.Tab4TableList.Add(new Tab4Table(inputListFin[i].Remove(0, 1), TotFilesPerFolderCountList[i].ToString(), TotConvertedEmailCountList[i].ToString(), FailedFilesPerFolderCountList[i].ToString(), ExportedStatusList[i]));
                    }
                }
                // The data source and a new delegate are assigned on every call before reloading.
                Tab4Table.DataSource = Tab4DataSourceObj;
                Tab4Table.Delegate = new Tab4TableDelegate(Tab4DataSourceObj);
                Tab4Table.ReloadData();
                // With iInputListForIndexForDisplay at 0, this scrolls to row -1.
                Tab4Table.ScrollRowToVisible(iInputListForIndexForDisplay - 1);
                Tab4FileCount.DoubleValue = iCurMsgFilesCount;
            }
            catch (Exception e)
            {
                string txt = String.Format("{0} exception caught", e);
                Log.WriteErrorLog(" " + txt + " in UpdateExportStatus func");
            }
        }

        /// <summary>
        /// Adds ProgressValue to the running total on every call. For example, 40 plus 12.5 shows
        /// 52.5, so the bar reflects how many steps have been reported so far.
        /// </summary>
        public void UpdateProgressBar()
        {
            try
            {
                Progress = Progress + ProgressValue;
                Tab4ProgressBar.DoubleValue = Progress;
            }
            catch (Exception e)
            {
                string txt = String.Format("{0} exception caught", e);
                Log.WriteErrorLog(" " + txt + " in UpdateProgressBar func");
            }
        }

        /// <summary>
        /// Sets the bar to IntermediateProgress as an absolute value without changing Progress, so
        /// the next UpdateProgressBar continues from the running total.
        /// </summary>
        public void UpdateIntermediateProgressBar()
        {
            try
            {
                Tab4ProgressBar.DoubleValue = IntermediateProgress;
            }
            catch (Exception e)
            {
                string txt = String.Format("{0} exception caught", e);
                Log.WriteErrorLog(" " + txt + " in UpdateIntermediateProgressBar func");
            }
        }

        /// <summary>
        /// Does the same as UpdateIntermediateProgressBar and logs under the same name.
        /// </summary>
        public void UpdateIntermediateProgressBarLevel2()
        {
            try
            {
                Tab4ProgressBar.DoubleValue = IntermediateProgress;
            }
            catch (Exception e)
            {
                string txt = String.Format("{0} exception caught", e);
                Log.WriteErrorLog(" " + txt + " in UpdateIntermediateProgressBar func");
            }
        }

        /// <summary>
        /// Shows the shared strExpString in a modal critical alert. This method has no exception
        /// handling, and as an AppKit modal alert it must run on the main thread.
        /// </summary>
        public void OnExceptionRaisedInThread()
        {
            NSAlert alert = new NSAlert()
            {
                AlertStyle = NSAlertStyle.Critical,
                MessageText = strExpString,
                Icon = NSImage.ImageNamed(NSImageName.Caution)
            };
            alert.RunModal();
        }

        /// <summary>
        /// Resets the Tab 4 controls, sets the bar to 100 and shows an aborted or completed alert
        /// depending on StopFlag. It may then open the saving log and the destination.
        /// </summary>
        public void OnExportComplete()
        {
            try
            {
                ShowXButton();
                HideFirstProgressBar();
                BackButton.Enabled = true;
                StopButton.Title = "Show Report";
                Tab4ProgressBar.DoubleValue = 100;
                NSAlert alert;
                if (StopFlag)
                {
                    alert = new NSAlert()
                    {
                        AlertStyle = NSAlertStyle.Informational,
                        MessageText = "Conversion Aborted",
                        InformativeText = "Maildir messages conversion aborted. Please check destination folder " + strDestFilePath,
                        Icon = NSImage.ImageNamed(NSImageName.Caution)
                    };
                }
                else
                {
                    alert = new NSAlert()
                    {
                        AlertStyle = NSAlertStyle.Informational,
                        MessageText = "Conversion Complete",
                        InformativeText = "Maildir messages conversion completed successfully. Please check destination folder " + strDestFilePath,
                        Icon = NSImage.ImageNamed(NSImageName.Mail)
                    };
                }
                alert.AddButton("Ok");
                alert.AddButton("Cancel");

                // NSAlert returns 1000 for the first added button, so choosing "Ok" opens the log
                // below and "Cancel" returns 1001.
                nint confirm = alert.RunModal();
                // The trial notice is shown after the first alert, whichever button was chosen.
                if (strProductType == "1")
                {
                    NSAlert alerttrial = new NSAlert()
                    {
                        AlertStyle = NSAlertStyle.Informational,
                        MessageText = "Trial version",
                        InformativeText = "This will convert first 25 items in trial edition. Purchase licensed edition for converting all data.",
                        Icon = NSImage.ImageNamed(NSImageName.Mail)
                    };
                    alerttrial.RunModal();
                }
                if (confirm == 1000)
                {
                    // The log path is fixed under the user's Desktop folder. If Process.Start
                    // fails, for example because the file does not exist, the failure is logged
                    // and the method continues.
                    String root = Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
                    root = root + "/TalsaTix/MDConverter/SavingLog.txt";
                    try
                    {
                        Process.Start(root);
                    }
                    catch (Exception e)
                    {
                        string txt = String.Format("{0} exception caught", e);

                        Log.WriteErrorLog(" " + txt + " in VC.OEC01");
                    }
                }
                
                // The destination folder is opened for every export type except 10 and 14,
                // whichever button was chosen. A failure here goes to the outer catch.
                if (iExportType != 10 && iExportType != 14)
                    Process.Start(strDestFilePathForDisplay);
            }
            catch (Exception e)
            {
                string txt = String.Format("{0} exception caught", e);
                Log.WriteErrorLog(" " + txt + " in VC.OEC02");
            }
        }
    }
}
