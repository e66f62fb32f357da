/*
 * Lists recovery sources in a tree and starts a native scan on the one the user picks. On Load,
 * the search mode given to the constructor chooses what goes under the root node: iTunes backup
 * devices, partitions of every disk (Deleted), or partitions of disk 0 only (KeepFormat). Clicking
 * a child node stores its Name as diskPartIndex and an int Tag as diskIndex. Search then passes
 * these to the native scan, hides this form and shows a results form that receives both this form
 * and objMainForm. isClickBox is shared by the Close and Home handlers and FormClosing, so the
 * quit prompt shows only for closes those buttons did not start.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using CustControls;
using System.Runtime.InteropServices;
using FaceManager;
using doremi.Controls;
using PublicUntility;
using ffPlayer = PublicUntility.ffPlayer;
using System.Drawing;

namespace brileDex.client.DataRecovery
{
    public partial class ChooseDrive : FormBase
    {
        /// <summary>
        /// -1 means no partition is selected, and Search refuses to start while it is below zero;
        /// clicking the root resets it. In iTunes mode it holds the backup device index instead.
        /// </summary>
        int diskPartIndex = -1;
        /// <summary>
        /// Disk number passed with the partition to the native search start. It comes from the node
        /// Tag only when that Tag is an int, so KeepFormat nodes, whose Tag is a string, leave it
        /// at 0, the disk they were listed from.
        /// </summary>
        int diskIndex = 0;
        public int Extension_Type = -1;

        /// <summary>
        /// Picks both the Load branch and the native scan call in Search. The parameterless
        /// constructor leaves it at the enum's default value.
        /// </summary>
        private SeachMode_Enum SearchType;

        /// <summary>
        /// Assigned by the caller; Home_Button_Click dereferences it without a check, so it must be
        /// set before Home is used.
        /// </summary>
        public MainForm objMainForm;
        /// <summary>
        /// Negated cursor position inside the form at the press; adding it to the screen cursor
        /// gives the new top-left. Pressing at (40,10) and moving the cursor to screen (500,300)
        /// puts the form at (460,290).
        /// </summary>
        private Point mouseOffset;
        private bool isMouseDown;
        /// <summary>
        /// True once the Close or Home button has settled the close, so ChooseDrive_FormClosing
        /// does not prompt.
        /// </summary>
        private bool isClickBox;

        /// <summary>
        /// InitializeComponent must run first because it creates every control that the later calls
        /// touch. The window icon is taken from icon index 0 of the running executable.
        /// </summary>
        public ChooseDrive(SeachMode_Enum searchType)
        {
            InitializeComponent();

            SearchType = searchType;

            FaceOption.LoadFaceForFormBase(this);

            this.SetControlParent();
            base.Icon = System.Drawing.Icon.FromHandle(ParamLists.ExtractIcon(0, Application.ExecutablePath, 0));
        }
        /// <summary>
        /// Unlike the other constructor, this one sets neither SearchType nor the icon.
        /// </summary>
        public ChooseDrive()
        {
            InitializeComponent();

            FaceOption.LoadFaceForFormBase(this);
            SetControlParent();
        }

        /// <summary>
        /// The designer gives these controls transparent backgrounds, and WinForms transparency
        /// shows the parent's background. Reparenting them onto pic_main makes them show its image
        /// rather than the form's.
        /// </summary>
        private void SetControlParent()
        {
            Close_Button.Parent = pic_main;
            Home_Label.Parent = pic_main;
            Home_Button.Parent = pic_main;
            Search_Label.Parent = pic_main;
            Search_Button.Parent = pic_main;
            FilterFile_Label.Parent = pic_main;
            FilterFile_Button.Parent = pic_main;
            Drive_Tree.Parent = pic_main;
            Title_Label.Parent = pic_main;
            CopyRight_Label.Parent = pic_main;
            

        }

        private void ChooseDrive_Load(object sender, EventArgs e)
        {
            int ret = 0;
            System.Text.StringBuilder strDiskInfo = null;
            // The root node has no parent, which is how NodeMouseClick tells it apart and clears
            // the selection.
            System.Windows.Forms.TreeNode mycomputerNode = new TreeNode("My Computer", 0, 0);
            Drive_Tree.Nodes.Add(mycomputerNode);
            mycomputerNode.ImageIndex = 0; 

            if (SearchType == SeachMode_Enum.SearchMode_ITunes)
            {
                FilterFile_Button.Enabled = false;
                int deviceCount = ffPlayer.NativeMethods.doremiSoftITRCBackUpCount();
                StringBuilder backPath = null;

                for (int i = 0; i < deviceCount; i++)
                {
                    strDiskInfo = new StringBuilder();
                    IntPtr intPtrBackUpNode = IntPtr.Zero;
                    // The native call fills a pointer that is then marshalled into a managed
                    // BackupDeviceNode. The return code is not checked; if reading the struct
                    // throws, the empty catch skips just that device and the loop goes on.
                    ret = ffPlayer.NativeMethods.doremiSoftITRCGetBackupDeviceByIndex(i, ref intPtrBackUpNode);

                    try
                    {
                        BackupDeviceNode backNode = (BackupDeviceNode)Marshal.PtrToStructure(intPtrBackUpNode, typeof(BackupDeviceNode));
                        backPath = new StringBuilder();
                        // Every nul character is dropped, not just trailing ones, so the builder
                        // holds only the path characters of the fixed-size array.
                        foreach (char ch in backNode.BackupPathchar)
                        {
                            if (ch != '\0')
                                backPath.Append(ch);
                        }

                        // Label format is Name[ProductType](ProductVersion,SerialNumber).
                        strDiskInfo.Append(backNode.DeviceName);
                        strDiskInfo.Append("[");
                        strDiskInfo.Append(backNode.ProductType);
                        strDiskInfo.Append("]");
                        strDiskInfo.Append("(");
                        strDiskInfo.Append(backNode.ProductVersion);
                        strDiskInfo.Append(",");
                        strDiskInfo.Append(backNode.SerialNumber);
                        strDiskInfo.Append(")");

                        TreeNode subDev = new TreeNode(strDiskInfo.ToString(), 1, 1);
                        // Name is the device index, which NodeMouseClick parses into diskPartIndex
                        // for the scan-by-index call. The Tag holds the path builder, which Search
                        // reads with ToString.
                        subDev.Name = i.ToString();
                        subDev.Tag = backPath;
                        mycomputerNode.Nodes.Add(subDev);
                    }
                    catch
                    { }
                }
            }
            else
            {
                FilterFile_Button.Enabled = true;

                #region handle normal mode
                try
                {
                    // The native search mode is set to the enum's integer value before any disk
                    // enumeration.
                    ret = ffPlayer.NativeMethods.doremisDrcoverySetSeachMode((int)SearchType);
                    int disk_count = 0;
                    int part_count = 0;
                    // Deleted mode walks every disk and every partition on each, so one tree level
                    // mixes partitions from several disks; the Tag keeps them apart.
                    if (SearchType == SeachMode_Enum.SearchMode_Deleted)
                    {
                        disk_count = ffPlayer.NativeMethods.doremisDrcoverySearchDisk();
                        for (int i = 0; i < disk_count; i++)
                        {
                            part_count = ffPlayer.NativeMethods.doremisDrcoveryGetDiskPartCount(i);
                            for (int j = 0; j < part_count; j++)
                            {
                                strDiskInfo = new System.Text.StringBuilder();
                                System.IntPtr intPtrDiskPart = System.IntPtr.Zero;
                                ret = ffPlayer.NativeMethods.doremisDrcoveryGetDiskPartInfo(ref intPtrDiskPart, j, i);
                                Recoverty_Disk_Partition_Info objDiskPart =
                                    (Recoverty_Disk_Partition_Info)Marshal.PtrToStructure(intPtrDiskPart,
                                    typeof(Recoverty_Disk_Partition_Info));
                                // Label format is partName[fsName](info,size), with the size text
                                // built by GetDisksizeString.
                                string sizeTotal = ParamLists.GetDisksizeString((long)objDiskPart.partTotalSize);
                                strDiskInfo.Append(objDiskPart.partName);
                                strDiskInfo.Append("[");
                                strDiskInfo.Append(objDiskPart.fsName);
                                strDiskInfo.Append("]");
                                strDiskInfo.Append("(");
                                strDiskInfo.Append(objDiskPart.info);
                                strDiskInfo.Append(",");
                                strDiskInfo.Append(sizeTotal);
                                strDiskInfo.Append(")");

                                TreeNode subtree = new TreeNode(strDiskInfo.ToString(), 1, 1);
                                // The node Name holds the partition index within its disk.
                                // NodeMouseClick parses it back and Search passes it to the native
                                // search start with the disk index i, which the Tag keeps.
                                subtree.Name = j.ToString();
                                subtree.Tag = i;

                                mycomputerNode.Nodes.Add(subtree);
                            }
                        }
                    }
                    else if (SearchType == SeachMode_Enum.SearchMode_KeepFormat)
                    {

                        // Only partitions of disk 0 are listed in this mode.
                        disk_count = ffPlayer.NativeMethods.doremisDrcoverySearchDisk();
                        part_count = ffPlayer.NativeMethods.doremisDrcoveryGetDiskPartCount(0);
                        for (int i = 0; i < part_count; i++)
                        {
                            strDiskInfo = new System.Text.StringBuilder();
                            System.IntPtr intPtrDiskPart = System.IntPtr.Zero;
                            ret = ffPlayer.NativeMethods.doremisDrcoveryGetDiskPartInfo(ref intPtrDiskPart, i, 0);
                            Recoverty_Disk_Partition_Info objDiskPart =
                                (Recoverty_Disk_Partition_Info)Marshal.PtrToStructure(intPtrDiskPart,
                                typeof(Recoverty_Disk_Partition_Info));
                            string sizeTotal = ParamLists.GetDisksizeString((long)objDiskPart.partTotalSize);
                            // Remove(2) keeps the first two characters of partName. This branch
                            // labels nodes drive[info](fsName,size), with info and fsName swapped
                            // against the Deleted branch. A partName shorter than two characters
                            // throws and ends the listing through the outer catch.
                            strDiskInfo.Append(objDiskPart.partName.Remove(2));
                            strDiskInfo.Append("[");
                            strDiskInfo.Append(objDiskPart.info);
                            strDiskInfo.Append("]");
                            strDiskInfo.Append("(");
                            strDiskInfo.Append(objDiskPart.fsName);
                            strDiskInfo.Append(",");
                            strDiskInfo.Append(sizeTotal);
                            strDiskInfo.Append(")");

                            TreeNode subtree = new TreeNode(strDiskInfo.ToString(), 1, 1);
                            subtree.Name = i.ToString();
                            // A string Tag rather than an int, so NodeMouseClick sets diskIndex to
                            // 0 for these nodes.
                            subtree.Tag = objDiskPart.partName.Remove(2);

                            mycomputerNode.Nodes.Add(subtree);

                        }
                    }
                }
                catch (Exception ex)
                {
                    // An exception stops listing at that point, but nodes already added stay. The
                    // message shows the mode number, the last native return code and the exception
                    // text.
                    MessageBox.Show(((int)SearchType).ToString() + "   " + ret + "  " + ex.ToString());

                }
                #endregion
            }
            // Expands every node so all sources are visible under the root without clicking.
            this.Drive_Tree.ExpandAll();
        }

        /// <summary>
        /// On confirmation the process exits at once, so no further form events run.
        /// </summary>
        private void Close_Button_Click(object sender, EventArgs e)
        {
            if (MsgBox.Show("Warning", "\r\n\r\n\r\n\r\nDo you want to quit the program?", MsgButtons.OKCancel))
            {
                // Marks the close as confirmed so ChooseDrive_FormClosing does not ask a second time.
                isClickBox = true;
                Environment.Exit(0);
            }
        }

        private void Drive_Tree_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Node.Parent == null) //select the root node
            {
                diskPartIndex = -1;
            }
            else
            {
                // Child Names are always loop indices written by Load, so the parse succeeds for
                // every child node.
                diskPartIndex = int.Parse(e.Node.Name);
                diskIndex = e.Node.Tag is int ? (int)e.Node.Tag : 0;

                if (e.Node.Parent != null)
                {
                    e.Node.SelectedImageIndex = 1;
                }
                else
                {
                    e.Node.SelectedImageIndex = 0;
                }
            }
        }

        private void Search_Button_Click(object sender, EventArgs e)
        {
            // Covers both no click yet and a click on the root.
            if (diskPartIndex < 0)
            {
                MsgBox.Show("Information", "\r\n\r\n\r\n\r\nPlease select the hard driver.", MsgButtons.OK);
                return;
            }

            Int32 Ret = -1;
            if (SearchType == SeachMode_Enum.SearchMode_ITunes)
            {
                // A non-zero return means the scan failed, and the form stays open.
                Ret = ffPlayer.NativeMethods.doremiSoftITRCScanBackupDeviceByIndex(diskPartIndex);
                if (Ret != 0)
                {
                    MsgBox.Show("Information", "\r\n\r\n\r\n\r\nfailed to scan.", MsgButtons.OK);
                    return;
                }
                iTunes_Data myITunes = new iTunes_Data();
                myITunes.objForm = this.objMainForm;
                myITunes.objChooseDrive = this;
                // The selected node's Tag is the path builder from Load; ToString yields the
                // backup path for the results form.
                myITunes.BackUpDevicePath = Drive_Tree.SelectedNode.Tag.ToString();
                // Hidden rather than closed, so this instance and its selection remain available
                // to the form that is handed it.
                this.Hide();
                myITunes.Show();
                return;
            }
            else
            {
                // A return of 0 means the search started; any other value shows the failure
                // message.
                Ret = ffPlayer.NativeMethods.doremisDrcoverySearchStart(diskPartIndex, diskIndex);
            }

            if (Ret == 0)
            {
                // The shared finished flag is reset before the results form appears so it does not
                // read a previous search as finished.
                ParamLists.checkSearchFileIsFinished = false;
                MiddleForms.losefileForm = new LoseFileModeForm();
                MiddleForms.losefileForm.diskPartIndex = diskPartIndex;

                MiddleForms.losefileForm.searchType = SearchType;
                String strDiskInfo = Drive_Tree.SelectedNode.Text;
                String strNode;
                // Builds "XX|10|XX" from the node text's first two characters, which Load fills
                // with the start of partName; text starting "AB" gives "AB|10|AB". Text shorter
                // than two characters throws here.
                strNode = strDiskInfo.Substring(0, 2) + "|" + "10" + "|" + strDiskInfo.Substring(0, 2);

                // The node added here becomes the root of the results path tree and is stored as
                // NodePathParent.
                MiddleForms.losefileForm.NodePathParent = MiddleForms.losefileForm.Path_Tree.AddTreeNode(MiddleForms.losefileForm.Path_Tree.Nodes, "", strNode, 0, true);
                MiddleForms.losefileForm.objForm = this.objMainForm;
                MiddleForms.losefileForm.objChooseDrive = this;
                this.Hide();
                MiddleForms.losefileForm.Show();
                return;
            }
            else
            {
                MsgBox.Show("Information", "\r\n\r\n\r\n\r\nfailed to scan.", MsgButtons.OK);
                return;
            }
        }

        /// <summary>
        /// Moves the form only while the left button is held, since the form has no border to drag
        /// by.
        /// </summary>
        private void ChooseDrive_MouseMove(object sender, MouseEventArgs e)
        {
            if (isMouseDown)
            {
                Point mousePos = Control.MousePosition;
                mousePos.Offset(mouseOffset.X, mouseOffset.Y);
                Location = mousePos;
            }
        }

        private void ChooseDrive_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                isMouseDown = false;
            }
        }

        /// <summary>
        /// Only the left button starts a drag, and MouseUp ends it only for the same button.
        /// </summary>
        private void ChooseDrive_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                mouseOffset = new Point(-e.X, -e.Y);
                isMouseDown = true;
            }
        }

        private void Drive_Tree_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            if (e.Node.Level > 1)
            {
                e.DrawDefault = true;
            }
            else
            {
                // Set the color gradient of the treeview colors.
                System.Drawing.Drawing2D.LinearGradientMode gradientMode =
                    System.Drawing.Drawing2D.LinearGradientMode.Vertical;

                // Create a rectangle that represents the node bounds.
                Rectangle rectangle = e.Bounds;

                // Draw a gradient inside the node bounds.
                using (System.Drawing.Drawing2D.LinearGradientBrush gBrush =
                    new System.Drawing.Drawing2D.LinearGradientBrush
                    (rectangle, Color.Black, Color.Blue, gradientMode))
                {
                    if (e.Node.IsExpanded)
                        e.Graphics.DrawImage(Image.FromFile("E:\\3.PNG"), (e.Bounds.Location.X + 5), (e.Bounds.Location.Y + 3));
                    else
                        e.Graphics.DrawImage(Image.FromFile("E:\\2.PNG"), (e.Bounds.Location.X + 5), (e.Bounds.Location.Y + 3));
                }
            }
        }

        /// <summary>
        /// Opens a modal dialog; Load disables this button in iTunes mode.
        /// </summary>
        private void FilterFile_Button_Click(object sender, EventArgs e)
        {
            ChooseFileType choose = new ChooseFileType();
            choose.ShowDialog();
        }

        private void Home_Button_Click(object sender, EventArgs e)
        {
            // Stops any running native search and clears the shared filter selections before
            // returning to the main form.
            ffPlayer.NativeMethods.doremisDrcoverySearchStop();
            ParamLists.DicCheckFilterNode.Clear();

            objMainForm.Show();
            // Set before Close so ChooseDrive_FormClosing skips the quit prompt and only this form
            // closes.
            isClickBox = true;
            // Closes only this form; the main form has already been shown again.
            this.Close();
        }

        /// <summary>
        /// Keeps the selected node highlighted in blue and white after the tree loses focus, when
        /// the default highlight would fade.
        /// </summary>
        private void Drive_Tree_Leave(object sender, EventArgs e)
        {
            // Change the color of the BackColor property when the control 
            // loses focus.

            if (Drive_Tree.SelectedNode != null)
            {
                Drive_Tree.SelectedNode.BackColor = Color.FromArgb(51, 153, 255);
                Drive_Tree.SelectedNode.ForeColor = Color.White;
            }
        }

        /// <summary>
        /// Clears the colours set by Drive_Tree_Leave on the outgoing node before the selection
        /// moves, so only one node keeps the custom highlight.
        /// </summary>
        private void Drive_Tree_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            if (Drive_Tree.SelectedNode != null)
            {
                Drive_Tree.SelectedNode.BackColor = Color.Empty;
                Drive_Tree.SelectedNode.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Catches closes not started by the Close or Home button. OK ends the process, and Cancel
        /// keeps the form open.
        /// </summary>
        private void ChooseDrive_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!isClickBox)
            {
                if (MsgBox.Show("Warning", "\r\n\r\n\r\n\r\nDo you want to quit the program?", MsgButtons.OKCancel))
                {
                    Environment.Exit(0);
                }
                else
                {
                    e.Cancel = true;
                }
            }
        }
    }
}
