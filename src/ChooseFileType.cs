using System;
using System.Drawing;
using System.Windows.Forms;
using CustControls;
using FaceManager;
using PublicUntility;
using TriStateTreeView;

namespace brileDex.client.DataRecovery
{
    /// <summary>
    /// The file-type filter: the engine's file groups with their extensions. OK keeps the choice
    /// for the next scan in ParamLists; Cancel or close keeps the one before.
    /// </summary>
    public class ChooseFileType : FormBase
    {
        /// <summary>
        /// The extensions the filter offers; the engine says which group each is in.
        /// </summary>
        private static readonly string[] Extensions =
        {
            "exe", "dll", "bin", "dat", "db", "ini", "tmp",
            "eml", "emlx", "msg", "mbox", "pst", "ost", "dbx",
            "mp4", "m4v", "avi", "mkv", "mov", "wmv", "flv", "mpg", "mpeg", "3gp", "webm", "rm", "rmvb", "vob", "ts",
            "jpg", "jpeg", "png", "gif", "bmp", "tif", "tiff", "ico", "webp", "psd", "heic", "svg", "cr2", "nef", "raw",
            "mp3", "wav", "wma", "aac", "flac", "ogg", "m4a", "amr", "mid", "midi", "ape", "aiff",
            "txt", "log", "csv", "md", "rtf", "doc", "docx", "xls", "xlsx", "ppt", "pptx", "pdf", "odt", "ods", "odp", "wps", "xml", "htm", "html", "mht",
            "zip", "rar", "7z", "gz", "tgz", "tar", "bz2", "xz", "cab", "iso", "arj"
        };

        private TriStateTreeViewCtrl FileType_Tree;
        private doremi.Controls.ImageButton OK_Button;
        private doremi.Controls.ImageButton Cancel_Button;
        private Label Title_Label;

        public ChooseFileType()
        {
            InitializeComponent();
            FaceOption.LoadFaceForFormBase(this);
            this.Icon = Icon.FromHandle(ParamLists.ExtractIcon(0, Application.ExecutablePath, 0));
            LoadFileTypes();
        }

        /// <summary>
        /// One node a group and one a extension under it, checked as the last OK left them, or
        /// all checked when nothing was chosen.
        /// </summary>
        private void LoadFileTypes()
        {
            // Seven group nodes, indexed by the engine's group number 0..6 in the order
            // GetFileGroupByFileType names them. A group number outside 0..6 for an extension
            // would throw IndexOutOfRangeException below.
            TreeNode[] groups = new TreeNode[7];
            for (int group = 0; group < groups.Length; group++)
            {
                groups[group] = FileType_Tree.AddTreeNode(FileType_Tree.Nodes, "", ParamLists.GetFileGroupByFileType(group) + "|" + group + "|" + group, 0, true);
            }
            foreach (string extension in Extensions)
            {
                bool isChecked;
                // An extension the last OK did not record, or any extension before the first OK,
                // starts checked.
                if (!ParamLists.DicCheckFilterNode.TryGetValue(extension, out isChecked))
                {
                    isChecked = true;
                }
                // The engine, not this list, decides which group node each extension goes under.
                TreeNode parent = groups[PublicUntility.ffPlayer.NativeMethods.doremisDrcoveryGetFileGrounpType(extension)];
                TreeNode node = FileType_Tree.AddTreeNode(parent.Nodes, "", extension + "|" + extension + "|" + extension, 0, isChecked);
                // The tri-state box is set as well, so it shows the same state as the Checked flag
                // passed in.
                FileType_Tree.SetTreeNodeCheckBoxChecked(node, isChecked ? CheckBoxState.Checked : CheckBoxState.UnChecked);
            }
        }

        private void OK_Button_Click(object sender, EventArgs e)
        {
            // This starts true and any unchecked extension turns it false, so true means every
            // offered extension is checked.
            ParamLists.isSeacrchAllFileType = true;
            // Both tables are emptied first, so the new choice replaces the earlier one instead of
            // merging with it.
            ParamLists.DicCheckFilterFileExtension.Clear();
            ParamLists.DicCheckFilterNode.Clear();
            foreach (TreeNode group in FileType_Tree.Nodes)
            {
                foreach (TreeNode node in group.Nodes)
                {
                    // Only the extension nodes, the second level, are recorded. LoadFileTypes
                    // looks them up by this Name when the dialog reopens.
                    ParamLists.DicCheckFilterNode[node.Name] = node.Checked;
                    if (node.Checked)
                    {
                        // Keys run 1, 2, 3… in tree order. For example, three checked extensions
                        // get keys 1, 2 and 3.
                        ParamLists.DicCheckFilterFileExtension.Add(ParamLists.DicCheckFilterFileExtension.Count + 1, node.Name);
                    }
                    else
                    {
                        ParamLists.isSeacrchAllFileType = false;
                    }
                }
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void Cancel_Button_Click(object sender, EventArgs e)
        {
            // ParamLists is left untouched, so the previous filter stays in force.
            this.Close();
        }

        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.pic_main)).BeginInit();
            this.pic_main.SuspendLayout();
            this.SuspendLayout();
            this.Title_Label = new Label();
            this.Title_Label.AutoSize = true;
            this.Title_Label.BackColor = Color.Transparent;
            this.Title_Label.Location = new Point(12, 9);
            this.Title_Label.Text = "Choose File Type";
            this.Title_Label.Parent = this.pic_main;
            this.FileType_Tree = new TriStateTreeViewCtrl();
            this.FileType_Tree.CheckBoxes = true;
            this.FileType_Tree.Location = new Point(20, 45);
            this.FileType_Tree.Name = "FileType_Tree";
            this.FileType_Tree.Size = new Size(320, 340);
            this.FileType_Tree.Parent = this.pic_main;
            this.OK_Button = MainForm.CreateButton(this, "OK_Button", "OK", new Rectangle(150, 400, 90, 28), this.OK_Button_Click);
            this.Cancel_Button = MainForm.CreateButton(this, "Cancel_Button", "Cancel", new Rectangle(250, 400, 90, 28), this.Cancel_Button_Click);
            this.ClientSize = new Size(360, 440);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "ChooseFileType";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Choose File Type";
            ((System.ComponentModel.ISupportInitialize)(this.pic_main)).EndInit();
            this.pic_main.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
