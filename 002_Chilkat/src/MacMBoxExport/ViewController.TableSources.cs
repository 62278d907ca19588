/*
 * Handles the list and stop buttons of a multi-tab view controller, releases its designer outlets,
 * and supplies the data sources and delegates behind its tables. Tab1's table reads its rows from
 * Tab1TableDataSource.Tab1TableList, and the remove handlers keep that list index-aligned with
 * inputList. Tab2's outline view shows a Node tree with tri-state checkboxes, where State 1, 2 and
 * 3 mean unchecked, checked and mixed. Clicking a checkbox pushes the new state down to the node's
 * descendants, recomputes its ancestors, then reloads the outline. Tab4's table renders five
 * string columns per row, choosing the value by the column's title.
 */
using System;
using System.IO;
using System.Collections.Generic;
using Foundation;
using AppKit;
using CoreGraphics;
using System.Linq;

using Aspose.Email;
using Aspose.Email.Storage.Pst;
using Aspose.Email.Storage.Mbox;
using Aspose.Email.Mapi;
using Aspose.Email.Storage;
using iText;
using System.Threading.Tasks;
using Aspose.Email.Exchange;
using Aspose.Email.Mime;
using System.Net.Mail;
using Zstandard.Net;
using Aspose.Email.Tools.Search;
using Aspose.Email.Options;
using Aspose.Email.Storage.Mbox.Options;
using Aspose.Words;
using System.Security;

namespace MacMBoxExport
{
    [Register("ViewController")]
    public partial class ViewController : NSViewController
    {
        public delegate void RefreshNode();
        public delegate void UpdateTab4Status();
        /// <summary>
        /// Pid is passed by ref, so a target bound to this delegate can update the caller's counter
        /// directly.
        /// </summary>
        public delegate void getDir(string dir, string root, string superRoot, ref long Pid, Node nn);

        /// <summary>
        /// Empties the Tab1 table and inputList together, so that row i of the table keeps matching
        /// entry i of inputList.
        /// </summary>
        [Action("Tab1RemoveAllClick:")]
        void Tab1RemoveAllClick(NSObject sender)
        {
            try
            {
                Tab1DataSourceObj.Tab1TableList.Clear();
                // Reattaching the data source and a fresh delegate before ReloadData makes the
                // table re-query the emptied list for its row count and cells.
                Tab1Table.DataSource = Tab1DataSourceObj;
                Tab1Table.Delegate = new Tab1TableDelegate(Tab1DataSourceObj);
                Tab1Table.ReloadData();
                inputList.Clear();
            }
            catch (Exception es)
            {
                // The whole exception text, stack trace included, goes both to the error log and
                // into the alert's message.
                string str = string.Format("{0} exception caught", es);
                Log.WriteErrorLog(" " + str + " in VC.Tab1RemoveAllClick func");

                NSAlert alert = new NSAlert()
                {
                    AlertStyle = NSAlertStyle.Warning,
                    MessageText = str,
                    Icon = NSImage.ImageNamed(NSImageName.Caution)
                };
                // RunModal blocks the handler until the user dismisses the warning.
                alert.RunModal();
            }
        }

        /// <summary>
        /// Removes the selected rows from the Tab1 table and the matching entries from inputList.
        /// Both lists must stay the same length and order, or the shared indices below would remove
        /// the wrong items or throw.
        /// </summary>
        [Action("Tab1RemoveClick:")]
        void Tab1RemoveClick(NSObject sender)
        {
            try
            {
                NSIndexSet selectedIndicesObj = Tab1Table.SelectedRows;
                // With nothing selected, the handler warns and returns without touching either
                // list.
                if (selectedIndicesObj.Count == 0)
                {
                    NSAlert alert = new NSAlert()
                    {
                        AlertStyle = NSAlertStyle.Warning,
                        MessageText = "You have not selected any files or folders.",
                        Icon = NSImage.ImageNamed(NSImageName.Caution)
                    };
                    alert.RunModal();
                    return;
                }
                else
                {
                    // NSIndexSet enumerates its indices in ascending order, and every removal
                    // shifts later items down by one, so each index is lowered by the number
                    // already removed. Selecting rows 1, 3 and 4 removes index 1, then 3-1=2
                    // (originally 3), then 4-2=2 (originally 4).
                    int removeNumber = 0;
                    foreach (int i in selectedIndicesObj)
                    {
                        // inputList is trimmed first, so the two lists can fall out of step if
                        // this call throws.
                        inputList.RemoveAt(i - removeNumber);
                        Tab1DataSourceObj.Tab1TableList.RemoveAt(i - removeNumber);
                        removeNumber = removeNumber + 1;
                    }
                    // Rebinding and reloading makes the table drop the removed rows; without
                    // ReloadData it would keep showing its old row count.
                    Tab1Table.DataSource = Tab1DataSourceObj;
                    Tab1Table.Delegate = new Tab1TableDelegate(Tab1DataSourceObj);
                    Tab1Table.ReloadData();
                }
            }
            catch (Exception es)
            {
                string str = string.Format("{0} exception caught", es);
                Log.WriteErrorLog(" " + str + " in VC.Tab1RemoveClick func");

                NSAlert alert = new NSAlert()
                {
                    AlertStyle = NSAlertStyle.Warning,
                    MessageText = str,
                    Icon = NSImage.ImageNamed(NSImageName.Caution)
                };
                alert.RunModal();
            }
        }

        /// <summary>
        /// Asks the user to confirm, then only sets Tab2StopFlag; this handler does not stop any
        /// running work itself.
        /// </summary>
        [Action("Tab2StopButtonClick:")]
        void Tab2StopButtonClick(NSObject sender)
        {
            NSAlert StopAlert = new NSAlert()
            {
                AlertStyle = NSAlertStyle.Informational,
                InformativeText = "Are you sure, you want to stop ?",
                Icon = NSImage.ImageNamed(NSImageName.Caution),
                MessageText = "Aborted"
            };
            // Buttons are numbered in the order they are added, so "Ok" is the first button and
            // "Cancel" the second.
            StopAlert.AddButton("Ok");
            StopAlert.AddButton("Cancel");

            var number = StopAlert.RunModal();
            // 1000 is AppKit's return code for the first alert button, which here is "Ok". Cancel,
            // or closing the alert any other way, leaves Tab2StopFlag unchanged.
            if (number == 1000)
            {
                Tab2StopFlag = 1;
            }
        }

        /// <summary>
        /// Releases the designer outlets.
        /// </summary>
        void ReleaseDesignerOutlets()
        {
            // Every outlet follows the same pattern: dispose it if it is set, then null the field.
            // Because of the null checks, a second call, or an outlet that was never connected, is
            // skipped without error.
            if (ActLic != null)
            {
                ActLic.Dispose();
                ActLic = null;
            }

            if (BackButton != null)
            {
                BackButton.Dispose();
                BackButton = null;
            }

            if (CheckPST1 != null)
            {
                CheckPST1.Dispose();
                CheckPST1 = null;
            }

            if (CheckPst2 != null)
            {
                CheckPst2.Dispose();
                CheckPst2 = null;
            }

            if (CheckPST3 != null)
            {
                CheckPST3.Dispose();
                CheckPST3 = null;
            }

            if (ComboExportType != null)
            {
                ComboExportType.Dispose();
                ComboExportType = null;
            }

            if (ComboNameCon != null)
            {
                ComboNameCon.Dispose();
                ComboNameCon = null;
            }

            if (DestPathField != null)
            {
                DestPathField.Dispose();
                DestPathField = null;
            }

            if (ExportTypeDesc != null)
            {
                ExportTypeDesc.Dispose();
                ExportTypeDesc = null;
            }

            if (FirstProgressBar != null)
            {
                FirstProgressBar.Dispose();
                FirstProgressBar = null;
            }

            if (NextButton != null)
            {
                NextButton.Dispose();
                NextButton = null;
            }

            if (PopupCellExportType != null)
            {
                PopupCellExportType.Dispose();
                PopupCellExportType = null;
            }

            if (PopupExportType != null)
            {
                PopupExportType.Dispose();
                PopupExportType = null;
            }

            if (PopupNameCon != null)
            {
                PopupNameCon.Dispose();
                PopupNameCon = null;
            }

            if (ProdNameLabelText1 != null)
            {
                ProdNameLabelText1.Dispose();
                ProdNameLabelText1 = null;
            }

            if (ProdNameLabelText2 != null)
            {
                ProdNameLabelText2.Dispose();
                ProdNameLabelText2 = null;
            }

            if (StopButton != null)
            {
                StopButton.Dispose();
                StopButton = null;
            }

            if (Tab1 != null)
            {
                Tab1.Dispose();
                Tab1 = null;
            }

            if (Tab1AddFiles != null)
            {
                Tab1AddFiles.Dispose();
                Tab1AddFiles = null;
            }

            if (Tab1AddFolder != null)
            {
                Tab1AddFolder.Dispose();
                Tab1AddFolder = null;
            }

            if (Tab1BusyCursor != null)
            {
                Tab1BusyCursor.Dispose();
                Tab1BusyCursor = null;
            }

            if (Tab1Remove != null)
            {
                Tab1Remove.Dispose();
                Tab1Remove = null;
            }

            if (Tab1RemoveAll != null)
            {
                Tab1RemoveAll.Dispose();
                Tab1RemoveAll = null;
            }

            if (Tab1Table != null)
            {
                Tab1Table.Dispose();
                Tab1Table = null;
            }

            if (Tab1TableColumn1 != null)
            {
                Tab1TableColumn1.Dispose();
                Tab1TableColumn1 = null;
            }

            if (Tab2 != null)
            {
                Tab2.Dispose();
                Tab2 = null;
            }

            if (Tab2OutlineView != null)
            {
                Tab2OutlineView.Dispose();
                Tab2OutlineView = null;
            }

            if (Tab2StopButton != null)
            {
                Tab2StopButton.Dispose();
                Tab2StopButton = null;
            }

            if (Tab2Table != null)
            {
                Tab2Table.Dispose();
                Tab2Table = null;
            }

            if (Tab2TableColumn1 != null)
            {
                Tab2TableColumn1.Dispose();
                Tab2TableColumn1 = null;
            }

            if (Tab2WaitCursor != null)
            {
                Tab2WaitCursor.Dispose();
                Tab2WaitCursor = null;
            }

            if (Tab2WaitMessage != null)
            {
                Tab2WaitMessage.Dispose();
                Tab2WaitMessage = null;
            }

            if (Tab2WaitMessage2 != null)
            {
                Tab2WaitMessage2.Dispose();
                Tab2WaitMessage2 = null;
            }

            if (Tab3 != null)
            {
                Tab3.Dispose();
                Tab3 = null;
            }

            if (Tab3Box2 != null)
            {
                Tab3Box2.Dispose();
                Tab3Box2 = null;
            }

            if (Tab3Box2DestBrowseButton != null)
            {
                Tab3Box2DestBrowseButton.Dispose();
                Tab3Box2DestBrowseButton = null;
            }

            if (Tab3Box2DestEdit != null)
            {
                Tab3Box2DestEdit.Dispose();
                Tab3Box2DestEdit = null;
            }

            if (Tab3Box2DestText != null)
            {
                Tab3Box2DestText.Dispose();
                Tab3Box2DestText = null;
            }

            if (Tab3Box3 != null)
            {
                Tab3Box3.Dispose();
                Tab3Box3 = null;
            }

            if (Tab3Box3C2 != null)
            {
                Tab3Box3C2.Dispose();
                Tab3Box3C2 = null;
            }

            if (Tab3Box3Text != null)
            {
                Tab3Box3Text.Dispose();
                Tab3Box3Text = null;
            }

            if (Tab3Box4 != null)
            {
                Tab3Box4.Dispose();
                Tab3Box4 = null;
            }

            if (Tab3Box4EditEmail != null)
            {
                Tab3Box4EditEmail.Dispose();
                Tab3Box4EditEmail = null;
            }

            if (Tab3Box4EditHost != null)
            {
                Tab3Box4EditHost.Dispose();
                Tab3Box4EditHost = null;
            }

            if (Tab3Box4EditPassword != null)
            {
                Tab3Box4EditPassword.Dispose();
                Tab3Box4EditPassword = null;
            }

            if (Tab3Box4EditPort != null)
            {
                Tab3Box4EditPort.Dispose();
                Tab3Box4EditPort = null;
            }

            if (Tab3Box4TeaxPass != null)
            {
                Tab3Box4TeaxPass.Dispose();
                Tab3Box4TeaxPass = null;
            }

            if (Tab3Box4Text != null)
            {
                Tab3Box4Text.Dispose();
                Tab3Box4Text = null;
            }

            if (Tab3Box4TextEmail != null)
            {
                Tab3Box4TextEmail.Dispose();
                Tab3Box4TextEmail = null;
            }

            if (Tab3Box4TextHost != null)
            {
                Tab3Box4TextHost.Dispose();
                Tab3Box4TextHost = null;
            }

            if (Tab3Box4TextPort != null)
            {
                Tab3Box4TextPort.Dispose();
                Tab3Box4TextPort = null;
            }

            if (Tab3SingleVCF != null)
            {
                Tab3SingleVCF.Dispose();
                Tab3SingleVCF = null;
            }

            if (Tab3TBHelp != null)
            {
                Tab3TBHelp.Dispose();
                Tab3TBHelp = null;
            }

            if (Tab4 != null)
            {
                Tab4.Dispose();
                Tab4 = null;
            }

            if (Tab4FileCount != null)
            {
                Tab4FileCount.Dispose();
                Tab4FileCount = null;
            }

            if (Tab4FileCountStatusText != null)
            {
                Tab4FileCountStatusText.Dispose();
                Tab4FileCountStatusText = null;
            }

            if (Tab4FolderCountStatusText != null)
            {
                Tab4FolderCountStatusText.Dispose();
                Tab4FolderCountStatusText = null;
            }

            if (Tab4ItemCountStatusText != null)
            {
                Tab4ItemCountStatusText.Dispose();
                Tab4ItemCountStatusText = null;
            }

            if (Tab4ProgressBar != null)
            {
                Tab4ProgressBar.Dispose();
                Tab4ProgressBar = null;
            }

            if (Tab4StatusText != null)
            {
                Tab4StatusText.Dispose();
                Tab4StatusText = null;
            }

            if (Tab4StatusText2 != null)
            {
                Tab4StatusText2.Dispose();
                Tab4StatusText2 = null;
            }

            if (Tab4StatusText3 != null)
            {
                Tab4StatusText3.Dispose();
                Tab4StatusText3 = null;
            }

            if (Tab4Table != null)
            {
                Tab4Table.Dispose();
                Tab4Table = null;
            }

            if (Tab4TableColumn1 != null)
            {
                Tab4TableColumn1.Dispose();
                Tab4TableColumn1 = null;
            }

            if (Tab4TableColumn2 != null)
            {
                Tab4TableColumn2.Dispose();
                Tab4TableColumn2 = null;
            }

            if (Tab4TableColumn3 != null)
            {
                Tab4TableColumn3.Dispose();
                Tab4TableColumn3 = null;
            }

            if (Tab4TableColumn4 != null)
            {
                Tab4TableColumn4.Dispose();
                Tab4TableColumn4 = null;
            }

            if (TabView != null)
            {
                TabView.Dispose();
                TabView = null;
            }

            if (Tab3DefaultFolder != null)
            {
                Tab3DefaultFolder.Dispose();
                Tab3DefaultFolder = null;
            }
        }
    }


    /// <summary>
    /// One row of the Tab1 table. Its Title is the text shown in the cell and its tooltip. Title
    /// defaults to an empty string rather than null when the parameterless constructor is used.
    /// </summary>
    public class Tab1Table
    {
        public Tab1Table()
        {

        }

        public Tab1Table(string title)
        {
            Title = title;
        }

        public string Title { get; set; } = "";
    }

    /// <summary>
    /// Supplies the Tab1 table's row count from Tab1TableList. The delegate reads cell contents
    /// from the same list, so the two must share one instance.
    /// </summary>
    public class Tab1TableDataSource : NSTableViewDataSource
    {
        /// <summary>
        /// The list is public and is edited directly by the controller's handlers. The table only
        /// sees those edits after ReloadData.
        /// </summary>
        public List<Tab1Table> Tab1TableList = new List<Tab1Table>();
        public Tab1TableDataSource()
        {

        }
        public override nint GetRowCount(NSTableView tableView)
        {
            return Tab1TableList.Count;
        }
    }

    /// <summary>
    /// Builds the Tab1 table's cells as plain, read-only text fields that truncate at the tail.
    /// </summary>
    public class Tab1TableDelegate : NSTableViewDelegate
    {
        private const string CellIdentifier = "ProdCell";
        /// <summary>
        /// The delegate takes its cell text from this data source. With the parameterless
        /// constructor it stays null, and GetViewForItem would then throw for the "Files/ Folders"
        /// column.
        /// </summary>
        private Tab1TableDataSource DataSource;

        public Tab1TableDelegate()
        {

        }

        public Tab1TableDelegate(Tab1TableDataSource datasource)
        {
            DataSource = datasource;
        }

        public override bool ShouldSelectRow(NSTableView tableView, nint row)
        {
            return true;
        }

        /// <summary>
        /// The table asks for a view for each visible cell. MakeView returns a recycled field with
        /// the "ProdCell" identifier when one is free; otherwise a new field is configured and
        /// tagged with that identifier so it can be reused later.
        /// </summary>
        public override NSView GetViewForItem(NSTableView tableView, NSTableColumn tableColumn, nint row)
        {
            NSTextField view = (NSTextField)tableView.MakeView(CellIdentifier, this);
            if (view == null)
            {
                view = new NSTextField();
                view.Identifier = CellIdentifier;
                view.BackgroundColor = NSColor.Clear;
                view.Bordered = false;
                view.Selectable = false;
                view.Editable = false;
                view.Cell.LineBreakMode = NSLineBreakMode.TruncatingTail;
            }
            // Only a column titled exactly "Files/ Folders" gets text. For any other title, the
            // field is returned without its value being set.
            if (tableColumn.Title == "Files/ Folders")
            {
                // row comes from GetRowCount and must be below Tab1TableList.Count; the cast to
                // int is safe for any realistic list size.
                view.StringValue = DataSource.Tab1TableList[(int)row].Title;
                view.ToolTip = DataSource.Tab1TableList[(int)row].Title;
            }
            return view;
        }
    }

    /// <summary>
    /// Feeds the Tab2 outline view from a single root Node. A null item means the outline's top
    /// level, which always has exactly one child: the root node held in tdsNode.
    /// </summary>
    public class Tab2TableDataSource : NSOutlineViewDataSource
    {
        /// <summary>
        /// The root passed to the constructor. With the parameterless constructor it stays null,
        /// and every top-level query would then fail inside its try block.
        /// </summary>
        protected Node tdsNode;

        public Tab2TableDataSource() { }

        public Tab2TableDataSource(Node tmpNode)
        {
            tdsNode = tmpNode;
        }

        public override nint GetChildrenCount(NSOutlineView outlineView, NSObject item)
        {
            try
            {
                // The top level always reports one row, the root, even when the root has no
                // children.
                if (item == null)
                {
                    return 1;
                }

                Node node = item as Node;
                if (node != null)
                {
                    // The children shown under a node come from NodeList, and GetChild indexes the
                    // same list, so both must agree.
                    return node.NodeList.Count;
                }
                // Items that are not Node instances get no children.
                return 0;
            }
            catch (Exception es)
            {
                string str = string.Format("{0} exception caught", es);
                Log.WriteErrorLog(" " + str + " in T2TDS.GetChildrenCount");
            }
            return 0;
        }

        /// <summary>
        /// A node shows a disclosure triangle only when HasChildren is true. A null item asks about
        /// the root, which is answered from tdsNode.
        /// </summary>
        public override bool ItemExpandable(NSOutlineView outlineView, NSObject item)
        {
            try
            {
                if (item != null)
                {
                    Node node = item as Node;
                    if (node != null)
                    {
                        return node.HasChildren;
                    }
                    return false;
                }
                return tdsNode.HasChildren;
            }
            catch (Exception es)
            {
                string str = string.Format("{0} exception caught", es);
                Log.WriteErrorLog(" " + str + " in T2TDS.ItemExpandable");
                return false;
            }
        }

        /// <summary>
        /// Returns the node's Name. The cells built by Tab2TableDelegate.GetView display
        /// DisplayName instead.
        /// </summary>
        public override NSObject GetObjectValue(NSOutlineView outlineView, NSTableColumn tableColumn, NSObject item)
        {
            try
            {
                if (item == null)
                {
                    return new NSString(tdsNode.Name);
                }

                Node node = item as Node;
                if (node != null)
                {
                    return new NSString(node.Name);
                }
                return new NSString();
            }
            catch (Exception es)
            {
                string str = string.Format("{0} exception caught", es);
                Log.WriteErrorLog(" " + str + " in T2TDS.GetObjectValue");
            }

            // Reached only after an exception; it falls back to the root's name, and throws again
            // if tdsNode is null.
            return new NSString(tdsNode.Name);
        }

        /// <summary>
        /// A null item asks for the top level's only child, the root. Otherwise childIndex selects
        /// from the item's NodeList.
        /// </summary>
        public override NSObject GetChild(NSOutlineView outlineView, nint childIndex, NSObject item)
        {
            try
            {
                if (item == null)
                {
                    return tdsNode;
                }
                // If item is not a Node, the 'as' cast yields null and the dereference throws. The
                // catch then logs it and returns the root instead.
                return (item as Node).NodeList[(int)childIndex];
            }
            catch (Exception es)
            {
                string str = string.Format("{0} exception caught", es);
                Log.WriteErrorLog(" " + str + " in T2TDS.GetChild");
            }
            return tdsNode;
        }
    }

    /// <summary>
    /// Builds Tab2's checkbox, icon and label cells and keeps the tree's check states consistent.
    /// The constructor that takes a data source ignores it.
    /// </summary>
    public class Tab2TableDelegate : NSOutlineViewDelegate
    {
        public Tab2TableDelegate() { }

        public Tab2TableDelegate(Tab2TableDataSource datasource) { }

        /// <summary>
        /// Recomputes State on node and then on each ancestor in turn, stopping once Parent is
        /// null. A node whose leaf children all equal state takes that state; otherwise it becomes
        /// 3 (mixed). For example, with state 2, a parent whose children are [2, 1] becomes 3, and
        /// its own parent is then judged from its children, including that 3.
        /// </summary>
        public void ShowAllParent(Node node, int state)
        {
            try
            {
                if (node == null)
                {
                    return;
                }
                if (node != null)
                {
                    // CheckChildCheckBoxState returns 0 when all children match state, or when the
                    // node has no children.
                    if (CheckChildCheckBoxState(node, state) == 0)
                    {
                        node.State = state;
                    }
                    else
                    {
                        node.State = 3;
                    }
                    // The root, whose Parent is null, gets one more pass: if every leaf child is 1
                    // (unchecked), it is set to 1 even when state was something else. If children
                    // are 1 and 3, x is 1 and the root keeps the mixed value set above.
                    if (node.Parent == null && node.HasChildren)
                    {
                        int x = 0;
                        foreach (Node y in node.leaf)
                        {
                            if (y.State != 1)
                            {
                                x++;
                            }
                        }
                        if (x == 0)
                        {
                            node.State = 1;
                        }
                    }
                    // Recursion climbs one level per call, so its depth equals the node's distance
                    // from the root.
                    ShowAllParent(node.Parent, state);
                }
            }
            catch (Exception es)
            {
                string str = string.Format("{0} exception caught", es);
                Log.WriteErrorLog(" " + str + " in T2TD.ShowAllParent");
            }
        }

        /// <summary>
        /// Returns 1 as soon as one leaf child's State differs from state, and 0 when all match or
        /// the node has no children. An exception also yields 0, which the caller reads as "all
        /// match".
        /// </summary>
        public int CheckChildCheckBoxState(Node node, int state)
        {
            try
            {
                int trueValue = 0;
                if (node.HasChildren)
                {
                    foreach (Node x in node.leaf)
                    {
                        if (state != x.State)
                        {
                            trueValue = 1;
                            break;
                        }
                    }
                }
                return trueValue;
            }
            catch (Exception es)
            {
                string str = string.Format("{0} exception caught", es);
                Log.WriteErrorLog(" " + str + " in T2TD.CheckChildCheckBoxState");
            }
            return 0;
        }

        /// <summary>
        /// Sets every descendant reachable through leaf to state, depth first. The node passed in
        /// is not changed; the click handler has already set it.
        /// </summary>
        public void ShowAllNodes(Node node, int state)
        {
            try
            {
                if (node.HasChildren)
                {
                    foreach (Node x in node.leaf)
                    {
                        x.State = state;
                        ShowAllNodes(x, state);
                    }
                }
            }
            catch (Exception es)
            {
                string str = string.Format("{0} exception caught", es);
                Log.WriteErrorLog(" " + str + " in T2TD.ShowAllNodes");
            }
        }

        /// <summary>
        /// Builds a new cell for each call instead of reusing one. It lays out a checkbox at x=5,
        /// an icon at x=22 and a label at x=42 that is 800 points wide, each 16 points tall.
        /// </summary>
        public override NSView GetView(NSOutlineView outlineView, NSTableColumn tableColumn, NSObject item)
        {
            Node NodeObj;
            try
            {
                // The hard cast throws for non-Node items. The outer catch logs that case.
                NodeObj = (Node)item;

                // setup a new view to hold the checkbox and a label
                NSTableCellView view = new NSTableCellView();
                view.TextField = new NSTextField(new CGRect(42, 0, 800, 16));
                view.AddSubview(view.TextField);

                view.TextField.BackgroundColor = NSColor.Clear;
                view.TextField.Bordered = false;
                view.TextField.Editable = false;
                view.TextField.Selectable = false;
                view.TextField.StringValue = NodeObj.DisplayName;
                view.TextField.ToolTip = NodeObj.DisplayName;

                NSButton checkbox = new NSButton(new CGRect(5, 0, 16, 16));
                view.AddSubview(checkbox);
                checkbox.SetButtonType(NSButtonType.Switch);
                // Mixed state is allowed so the checkbox can show partial selection.
                // GetNodeObjState maps State 3 to Mixed.
                checkbox.AllowsMixedState = true;
                checkbox.State = GetNodeObjState(NodeObj);

                //Call execution on Check event
                try
                {
                    // The handler captures NodeObj and outlineView, so each cell toggles its own
                    // node. It works from the node's stored State, not from the button's new
                    // state.
                    checkbox.Activated += (sender, e) =>
                    {
                        NSButton senderObj = (NSButton)sender;
                        //Execute for 'Select all' checbox
                        int CheckboxState = 0;
                        // The root and child branches make the same changes: 1 becomes 2, 2
                        // becomes 1, and any other value, including mixed 3, becomes 1. Clicking a
                        // mixed node therefore unchecks it and all its descendants.
                        if (NodeObj.Parent == null)
                        {
                            if (NodeObj.State == 1)
                            {
                                NodeObj.State = 2;
                                CheckboxState = 2;
                            }
                            else if (NodeObj.State == 2)
                            {
                                NodeObj.State = 1;
                                CheckboxState = 1;
                            }
                            else
                            {
                                NodeObj.State = 1;
                                CheckboxState = 1;
                            }
                        }
                        //Execute for child node Checbox
                        else
                        {
                            if (NodeObj.State == 1)
                            {
                                NodeObj.State = 2;
                                CheckboxState = 2;
                            }
                            else if (NodeObj.State == 2)
                            {
                                if (NodeObj.HasChildren)
                                {
                                    NodeObj.State = 1;
                                    CheckboxState = 1;
                                }
                                else
                                {
                                    NodeObj.State = 1;
                                    CheckboxState = 1;
                                }
                            }
                            else
                            {
                                NodeObj.State = 1;
                                CheckboxState = 1;
                            }
                        }
                        // Order matters. Descendants are set first, so that ShowAllParent,
                        // starting at the parent, judges each ancestor from children that already
                        // hold the new state.
                        ShowAllNodes(NodeObj, CheckboxState);
                        ShowAllParent(NodeObj.Parent, CheckboxState);
                        // Reloading rebuilds every visible cell through GetView, which reads the
                        // updated State values back into the checkboxes.
                        outlineView.ReloadData();
                    };
                }
                catch (Exception es)
                {
                    string str = string.Format("{0} exception caught", es);
                    Log.WriteErrorLog(" " + str + " in T2TD.GetView1");
                }


                view.ImageView = new NSImageView(new CGRect(22, 0, 16, 16));
                view.AddSubview(view.ImageView);
                // Every row gets the folder icon by default. In a column titled "Maildir files and
                // folders", the first matching substring of the node's lowercased, trimmed Name
                // picks a different icon. For example, "Sent Items" gets Sent.png, and "Inbox
                // Contacts" gets Contact.png because the contacts test runs first.
                string imgName = "Folder.png";

                if (tableColumn.Title == "Maildir files and folders")
                {
                    if (NodeObj.Name.ToLower().Trim().Contains("address book") || NodeObj.Name.ToLower().Trim().Contains("contacts") || NodeObj.Name.ToLower().Trim().Contains("blacklist") || NodeObj.Name.ToLower().Trim().Contains("whitelist") || NodeObj.Name.ToLower().Trim().Contains("kontakte") || NodeObj.Name.ToLower().Trim().Contains("adressbuch"))
                    {
                        imgName = "Contact.png";
                    }
                    else if (NodeObj.Name.ToLower().Trim().Contains("calendar") || NodeObj.Name.ToLower().Trim().Contains("kalender"))
                    {
                        imgName = "Calender.png";
                    }
                    else if (NodeObj.Name.ToLower().Trim().Contains("deleted items"))
                    {
                        imgName = "Deleted.png";
                    }
                    else if (NodeObj.Name.ToLower().Trim().Contains("drafts"))
                    {
                        imgName = "Draft.png";
                    }
                    else if (NodeObj.Name.ToLower().Trim().Contains("inbox"))
                    {
                        imgName = "Inbox.png";
                    }
                    else if (NodeObj.Name.ToLower().Trim().Contains("sent items"))
                    {
                        imgName = "Sent.png";
                    }
                    else if (NodeObj.Name.ToLower().Trim().Contains("notes"))
                    {
                        imgName = "Notes.png";
                    }
                    else if (NodeObj.Name.ToLower().Trim().Contains("tasks"))
                    {
                        imgName = "Task.png";
                    }
                    // The image is only set inside this branch, so cells in any other column have
                    // an empty icon.
                    view.ImageView.Image = NSImage.ImageNamed(imgName);
                    view.TextField.StringValue = NodeObj.DisplayName;
                    view.TextField.ToolTip = NodeObj.DisplayName;
                }
                return view;
            }
            catch (Exception es)
            {
                string str = string.Format("{0} exception caught", es);
                Log.WriteErrorLog(" " + str + " in T2TD.GetView2");
            }

            return new NSOutlineView();
        }

        /// <summary>
        /// Maps an AppKit checkbox state to this tree's State numbering. On (1) becomes 2, Off (0)
        /// becomes 1, Mixed (-1) becomes 3, and anything else becomes 1. This is the reverse of
        /// GetNodeObjState.
        /// </summary>
        private int GetCheckboxState(NSButton checkbox)
        {
            try
            {
                var state = checkbox.State;
                switch ((int)state)
                {
                    case 1:
                        return 2;
                    case 0:
                        return 1;
                    case -1:
                        return 3;
                    default:
                        return 1;
                }
            }
            catch (Exception es)
            {
                string str = string.Format("{0} exception caught", es);
                Log.WriteErrorLog(" " + str + " in T2TD.GetCheckboxState");
            }
            return 1;
        }

        /// <summary>
        /// Maps a node's State to a checkbox state: 2 to On, 3 to Mixed, and 1 or any unknown value
        /// to Off.
        /// </summary>
        private NSCellStateValue GetNodeObjState(Node NodeObj)
        {
            try
            {
                switch (NodeObj.State)
                {
                    case 2:
                        return NSCellStateValue.On;
                    case 1:
                        return NSCellStateValue.Off;
                    case 3:
                        return NSCellStateValue.Mixed;
                    default:
                        return NSCellStateValue.Off;
                }
            }
            catch (Exception es)
            {
                string str = string.Format("{0} exception caught", es);
                Log.WriteErrorLog(" " + str + " in T2TD.GetNodeObjState");
            }
            return NSCellStateValue.Off;
        }

        /// <summary>
        /// Appends one line to DirInfo.txt on the user's Desktop. Append mode creates the file if
        /// it is missing. The file is opened and closed on every call. Any exception is swallowed
        /// and reported only as a false return value.
        /// </summary>
        public bool WriteLog(string strMessage)
        {
            try
            {
                FileStream objFilestream = new FileStream(Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + "/DirInfo.txt", FileMode.Append, FileAccess.Write);
                StreamWriter objStreamWriter = new StreamWriter(objFilestream);
                objStreamWriter.WriteLine(strMessage);
                // Closing the writer flushes the line. A failure before this point leaves the
                // stream open until it is finalized.
                objStreamWriter.Close();
                objFilestream.Close();
                return true;
            }
            catch
            {
                return false;
            }
        }
    }

    /// <summary>
    /// One row of the Tab4 table, holding five display strings. Tab4TableDelegate shows them under
    /// the "Files/ Folders", "Total Counts", "Converted Counts", "Failed Counts" and "Status"
    /// columns, in that order.
    /// </summary>
    public class Tab4Table
    {
        public Tab4Table()
        {

        }

        public Tab4Table(string FirstColumn, string SecondColumn, string ThirdColumn, string ForthColumn, string FifthColumn)
        {
            this.FirstColumn = FirstColumn;
            this.SecondColumn = SecondColumn;
            this.ThirdColumn = ThirdColumn;
            this.ForthColumn = ForthColumn;
            this.FifthColumn = FifthColumn;
        }

        public string FirstColumn { get; set; } = "";
        public string SecondColumn { get; set; } = "";
        public string ThirdColumn { get; set; } = "";
        public string ForthColumn { get; set; } = "";
        public string FifthColumn { get; set; } = "";
    }

    /// <summary>
    /// Supplies the Tab4 table's row count from Tab4TableList. The delegate must be given this same
    /// instance so that its row indices stay in range.
    /// </summary>
    public class Tab4TableDataSource : NSTableViewDataSource
    {
        public List<Tab4Table> Tab4TableList = new List<Tab4Table>();

        public Tab4TableDataSource()
        {

        }
        public override nint GetRowCount(NSTableView tableView)
        {
            return Tab4TableList.Count;
        }
    }

    /// <summary>
    /// Builds the Tab4 table's read-only text cells. Like Tab1's delegate, it recycles views
    /// through the "ProdCell" identifier.
    /// </summary>
    public class Tab4TableDelegate : NSTableViewDelegate
    {
        private const string CellIdentifier = "ProdCell";
        private Tab4TableDataSource DataSource;

        public Tab4TableDelegate()
        {

        }

        public Tab4TableDelegate(Tab4TableDataSource datasource)
        {
            DataSource = datasource;
        }

        public override bool ShouldSelectRow(NSTableView tableView, nint row)
        {
            return true;
        }

        public override NSView GetViewForItem(NSTableView tableView, NSTableColumn tableColumn, nint row)
        {
            // This pattern allows you to reuse existing views when they are no-longer in use.
            // If the returned view is null, you instance up a new view
            // If a non-null view is returned, you modify it enough to reflect the new data
            NSTextField view = (NSTextField)tableView.MakeView(CellIdentifier, this);
            if (view == null)
            {
                view = new NSTextField();
                view.Identifier = CellIdentifier;
                view.BackgroundColor = NSColor.Clear;
                view.Bordered = false;
                view.Selectable = false;
                view.Editable = false;
                view.Cell.LineBreakMode = NSLineBreakMode.TruncatingTail;
            }

            // Setup view based on the column selected
            switch (tableColumn.Title)
            {
                case "Files/ Folders":
                    view.StringValue = DataSource.Tab4TableList[(int)row].FirstColumn;
                    // Only the first column gets a tooltip, so long file or folder paths cut off
                    // by tail truncation can still be read in full.
                    view.ToolTip = DataSource.Tab4TableList[(int)row].FirstColumn;
                    break;
                case "Total Counts":
                    view.StringValue = DataSource.Tab4TableList[(int)row].SecondColumn;
                    break;
                case "Converted Counts":
                    view.StringValue = DataSource.Tab4TableList[(int)row].ThirdColumn;
                    break;
                case "Failed Counts":
                    view.StringValue = DataSource.Tab4TableList[(int)row].ForthColumn;
                    break;
                case "Status":
                    view.StringValue = DataSource.Tab4TableList[(int)row].FifthColumn;
                    break;
            }
            return view;
        }
    }
}
