/*
 * Runs a recovery scan and lists what it finds. On Shown a background thread, SearchFile, polls
 * the native scan engine and copies each found item into the shared dictionary
 * PublicUntility.ParamLists.DicfileItem1 under a lock. A UI timer picked by searchType takes new
 * entries in batches, builds the file-type tree (and the path tree in base mode) and adds one row
 * per item to the table behind the grid. itemInfoIndex, the last key loaded, tells the worker when
 * loading may finish. GetFileFinished stops the timers and sets checkSearchFileIsFinished, which
 * most handlers test first.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Linq;
using TriStateTreeView;
using doremi.Controls;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using CustControls;
namespace brileDex.client.DataRecovery
{
    /// <summary>
    /// Scan results window. Load builds only the table for the current searchType, so
    /// dtRAWModeFileInfo stays null in base mode and dtBaseModeFileInfo stays null in RAW mode. The
    /// grid, loader timer and row builder used elsewhere follow the same choice, so code for one
    /// mode relies on that mode's table only.
    /// </summary>
    public class LoseFileModeForm : FormBase
    {
        #region variable
        /// <summary>
        /// Status images for base-mode rows, loaded in Load only when searchType is BaseMode.
        /// GetGridViewDataSourceByBaseMode stores btCanReCovery when recoveryProportion is 100,
        /// btUnrecovery when it is 0 and btMayBeReCovery for any other value, each with the
        /// matching Good, Bad or Poor status text.
        /// </summary>
        private Bitmap btUnrecovery;
        private Bitmap btCanReCovery;
        private Bitmap btMayBeReCovery;
        /// <summary>
        /// Next native index that SearchFile asks the engine for. Native indices start at 1, and
        /// this advances once per item read, whether or not a filtered scan keeps the item, so
        /// after items 1 to 80 have been read it holds 81.
        /// </summary>
        private int fileCount = 1;
        /// <summary>
        /// In a filtered scan, the native index of the item under each DicfileItem1 key.
        /// </summary>
        private Dictionary<int, int> DicEngineIndex = new Dictionary<int, int>();
        /// <summary>
        /// These three flags record that the "Invalid Path" node and its "Missing Path" and
        /// "Incomplete Path" children have been queued. Once a flag is set, LoadTreeNode looks the
        /// node up by Name in Path_Tree instead of queuing another. Nothing in this form resets
        /// them.
        /// </summary>
        private bool isCreateLoseFolder = false;
        private bool isCreateLoseFolderChild = false;
        private bool isCreateLoseFolderChildPath = false;
        /// <summary>
        /// Scratch list filled by GetTreeByParentTree. LoadTreeNode reads FindNode[0] as the node
        /// that new path nodes hang under, so the list is refilled before each read.
        /// </summary>
        private List<TreeNode> FindNode = new List<TreeNode>();
        /// <summary>
        /// Nodes waiting to be added, keyed by the collection each one goes into. Both dictionaries
        /// are cleared before each item and flushed by AddTreeNodeByFile after it. Because they are
        /// keyed by collection, they hold at most one pending node per target collection, and
        /// Dictionary.Add throws if a second node for the same collection is queued.
        /// </summary>
        private Dictionary<TreeNodeCollection, TreeNode> fileTypeNodes = new Dictionary<TreeNodeCollection, TreeNode>();
        private Dictionary<TreeNodeCollection, TreeNode> filePathNodes = new Dictionary<TreeNodeCollection, TreeNode>();
        /// <summary>
        /// Public and set by the caller. LoseFileMode_Shown passes it as the start argument of the
        /// search thread.
        /// </summary>
        public int diskPartIndex = 0;
        /// <summary>
        /// Key of the last DicfileItem1 entry loaded into the trees and the table. Keys start at 1,
        /// so 0 means nothing has been loaded yet. Only the UI-thread loaders write it. The worker
        /// thread reads it in its finish test, and ShowTopPanelInfo_Tick reads it for the final
        /// progress.
        /// </summary>
        private int itemInfoIndex = 0;

        /// <summary>
        /// Running total of file_Size over every loaded entry; GetFileFinished shows it in
        /// Total_Label.
        /// </summary>
        private ulong itemInfoSize = 0;
        /// <summary>
        /// Set by the worker when the scan is over but the loader still trails behind. The next
        /// BaseMode_Tick or RawMode_Tick then calls the balance method, which loads the rest in one
        /// call and finishes, instead of loading another batch.
        /// </summary>
        private bool isSearchFinish = false;
        /// <summary>
        /// Milliseconds the scan has run, shown as Time Spent.
        /// </summary>
        private int SpendTime = 0;

        private DataTable dtBaseModeFileInfo;
        private DataTable dtRAWModeFileInfo;   //原始模式下一个数据源
        private DataTable dtTempRawMode;
        /// <summary>
        /// Keeps SearchFile's polling loop running. The worker clears it itself once the scan is
        /// over and loading is near enough to the end, which ends the thread.
        /// </summary>
        private bool CanLoop = true;
        private TreeNode NodeFileTypeParent;
        /// <summary>
        /// Public root for the path tree's folder nodes, set by the caller.
        /// GetTreeByParentTree(null) returns it, so LoadTreeNode attaches every valid path under
        /// it.
        /// </summary>
        public TreeNode NodePathParent;
        /// <summary>
        /// Public. Chooses base or RAW mode and must be set before Load, which builds the table for
        /// that mode, and before Shown, which starts the matching loader timer.
        /// </summary>
        public PublicUntility.SeachMode_Enum searchType;
        /// <summary>
        /// Text of the path node last used as the list filter. Path_Tree_NodeMouseClick returns
        /// early when a clicked node has the same Text. FileType_Button_Click clears it, so going
        /// back to the path tree filters again.
        /// </summary>
        private string SelectNodeText = "";
        /// <summary>
        /// Maps a file-type node Name, the same value rows store in FILEFILTER, to the rows filed
        /// under that node, in both modes. FileType_Tree_CheckBoxStateChanged finds rows here
        /// instead of querying the table. It is created in Load.
        /// </summary>
        private Dictionary<string, List<DataRow>> listSource;
        /// <summary>
        /// Grid row index of the last preview. View_CellClick returns at once when the same row is
        /// clicked again. The list handlers set it back to -1 after refiltering, so the first click
        /// on a new list always previews.
        /// </summary>
        private int rowIndex = -1;
        /// <summary>
        /// Drag state for the borderless form. mouseOffset is minus the cursor position inside the
        /// form at mouse-down, and isMouseDown stays true while the left button is held.
        /// </summary>
        private Point mouseOffset;
        private bool isMouseDown;
        /// <summary>
        /// Group name of the item being processed. SetFileTypeTreeNode sets it, and
        /// GetGridViewDataSourceByRawMode writes it to FILEPARENTTYPENAME.
        /// </summary>
        private string ParentNodeName = "";
        private bool isUnlistedExtension = true;
        /// <summary>
        /// Stream behind the last image preview. View_CellClick disposes the previous stream before
        /// making the next, so only one is open at a time.
        /// </summary>
        private MemoryStream ms;
        /// <summary>
        /// Direction for the next click on the File Size header; false sorts ascending. It flips
        /// after each size sort and is reset by a click on any other header.
        /// </summary>
        private bool sortDescending = false;
        /// <summary>
        /// Name of the file-type node, extension or page, that the current item is filed under.
        /// SetFileTypeTreeNode sets it. The row builders store it in FILEFILTER and use it as the
        /// listSource key, so SetFileTypeTreeNode has to run before the row builder for the same
        /// item.
        /// </summary>
        private string PubNodeTag = "";
        /// <summary>
        /// True when this form closes itself on purpose. LoseFileModeForm_FormClosing asks whether
        /// to quit the program only when this is false.
        /// </summary>
        private bool isClickBox = false;
        #endregion
       
        /// <summary>
        /// Set by the caller. Home shows objForm and disposes objChooseDrive, Back shows
        /// objChooseDrive again, and minimising also minimises objChooseDrive.
        /// </summary>
        public MainForm objForm;
        public ChooseDrive objChooseDrive;
        /// <summary>
        /// Row being filled by whichever row builder ran last; each builder call replaces it with a
        /// new row from its own table.
        /// </summary>
        private DataRow rowFileInfo; 
        #region Init
        /// <summary>
        /// 初始化窗体实例，加载主题，设置图标
        /// </summary>
        public LoseFileModeForm()
        {
            // The order matters: InitializeComponent creates the controls that the theme loader,
            // SetControlParent and the icon line then work on.
            InitializeComponent();
            FaceManager.FaceOption.LoadFaceForFormBase(this);
            SetControlParent();
            // Builds the window icon from the handle that PublicUntility.ParamLists.ExtractIcon
            // returns for the running executable's path with index 0.
            Icon = System.Drawing.Icon.FromHandle(PublicUntility.ParamLists.ExtractIcon(0, Application.ExecutablePath, 0));//设置图标
            Show_FileInfo_Panel.SetDoubleBuffered(true);//防止闪烁
        }
        /// <summary>
        /// Reparents the toolbar, trees, labels and panels. A WinForms control with a Transparent
        /// BackColor paints its parent's background, so controls moved onto pic_main show its
        /// picture rather than the form behind it. The nested assignments build the panel hierarchy
        /// used by the preview and details layouts.
        /// </summary>
        private void SetControlParent()
        {
            Title_Label.Parent = pic_main;
            Home_Button.Parent = pic_main;
            Home_Label.Parent = pic_main;
            Back_Button.Parent = pic_main;
            Back_Label.Parent = pic_main;
            Savecan_Label.Parent = pic_main;
            SaveScan_Button.Parent = pic_main;
            Recovery_Button.Parent = pic_main;
            Recovery_Label.Parent = pic_main;
            Stop_Button.Parent = pic_main;
            Stop_Label.Parent = pic_main;
            Pause_Button.Parent = pic_main;
            Pause_Label.Parent = pic_main;
            Resume_Button.Parent = pic_main;
            Resume_Label.Parent = pic_main;
            FileType_Button.Parent = pic_main;
            Path_Button.Parent = pic_main;
            FileType_Tree.Parent = pic_main;
            Path_Tree.Parent = pic_main;
            Total_Label.Parent = pic_main;
            treeNodeCount_Lable.Parent = pic_main;
            Close_Button.Parent = pic_main;
            ShowFileDetails_Button.Parent = pic_main;
            ShowFilePreview_Button.Parent = pic_main;
            CopyRight_Label.Parent = pic_main;
            Show_Panel.Parent = pic_main;
            Show_Top_Panel.Parent = Show_Panel;
            Show_FileInfo_Panel.Parent = Show_Panel;
            this.panel_progress.Parent = Show_Top_Panel;
            ShowPreview_Panel.Parent = Show_Top_Panel;
                progressBar1.Parent = panel_progress;
                FilesFind_Label.Parent = panel_progress;
                File_label.Parent = panel_progress;
                spent_Label.Parent = panel_progress;
                time_Spent_Label.Parent = panel_progress;
                Second_Label.Parent = panel_progress;
                Seconds_Left_Label.Parent = panel_progress;
                progress_Label.Parent =panel_progress;
            richTextBox1.Parent = ShowPreview_Panel;
            ShowPic_Panel.Parent = ShowPreview_Panel;
                ShowPicture_panel.Parent = ShowPreview_Panel;
                ShowPic_PicBox.Parent = ShowPicture_panel;
                ShowError_Label.Parent = ShowPic_Panel;
            BaseMode_View.Parent = Show_FileInfo_Panel;
            RAWMode_View.Parent = Show_FileInfo_Panel;
            ShowSoft_PicBox.Parent = Show_FileInfo_Panel;
        }
        #endregion
        #region  Form Method
        /// <summary>
        /// 窗体加载：根据搜索模式创建缓存数据表，设置树和列表视图的显示状态
        /// 默认显示文件类型树和预览面板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LoseFileMode_Load(object sender, EventArgs e)
        {
            // Opens the root node when the caller has already put one into the path tree.
            if (Path_Tree.Nodes.Count > 0)
            {
                Path_Tree.Nodes[0].Expand();
            }
        
               
            // Built here rather than at declaration, so each load starts with no rows filed under
            // any node.
            listSource = new Dictionary<string, List<DataRow>>();
            #region   创建缓存数据表
            if (searchType == PublicUntility.SeachMode_Enum.BaseMode)
            {
                // Base-mode schema, one row per found file. It holds display text (FILESIZE,
                // CREATETIME, STATUS), numbers for sorting and preview (FILEFACTSIZE,
                // FILEVISSIZE), the flattened folder key FILESVISPATH, the node filter FILEFILTER,
                // and the two checkbox flags FILEISPATH and FILEISFILETYPE.
                btUnrecovery = brileDex.client.DataRecovery.Properties.Resources.UnRecovery;
                btCanReCovery = brileDex.client.DataRecovery.Properties.Resources.CanRecovery;
                btMayBeReCovery = brileDex.client.DataRecovery.Properties.Resources.MaybeRecovery;
                DataColumn FILEINDEX = new DataColumn("FILEINDEX", typeof(ulong));
                DataColumn FILESNAME = new DataColumn("FILESNAME", System.Type.GetType("System.String"));
                DataColumn FILEVISSIZE = new DataColumn("FILEVISSIZE", typeof(long));
                DataColumn FILESPATH = new DataColumn("FILESPATH", System.Type.GetType("System.String"));
                DataColumn FILESIZE = new DataColumn("FILESIZE", System.Type.GetType("System.String"));
                DataColumn CREATETIME = new DataColumn("CREATETIME", System.Type.GetType("System.String"));
                DataColumn MODIFIEDTIME = new DataColumn("MODIFIEDTIME", System.Type.GetType("System.String"));
                DataColumn STATUS = new DataColumn("STATUS", System.Type.GetType("System.String"));
                DataColumn FILESVISPATH = new DataColumn("FILESVISPATH", System.Type.GetType("System.String"));
                DataColumn FILEEXTENSION = new DataColumn("FILEEXTENSION", typeof(String));
                DataColumn FILEEXTENSIONID = new DataColumn("FILEEXTENSIONID", typeof(int));
                DataColumn FILEPARENTEXTENSIONID = new DataColumn("FILEPARENTEXTENSIONID", typeof(int));
                DataColumn FILENODEID = new DataColumn("FILENODEID", typeof(long));
                DataColumn FILEFACTSIZE = new DataColumn("FILEFACTSIZE", typeof(long));
                DataColumn FILEIMAGE = new DataColumn("FILEIMAGE", typeof(System.Drawing.Bitmap));
                DataColumn FILEFILTER = new DataColumn("FILEFILTER", typeof(string));
                DataColumn FILEISPATH = new DataColumn("FILEISPATH", typeof(bool));
                DataColumn FILEISFILETYPE = new DataColumn("FILEISFILETYPE", typeof(bool));
                dtBaseModeFileInfo = new DataTable("BaseModeFiles");
                dtBaseModeFileInfo.Columns.Add(FILEIMAGE);
                dtBaseModeFileInfo.Columns.Add(FILESNAME);
                dtBaseModeFileInfo.Columns.Add(FILESIZE);
                dtBaseModeFileInfo.Columns.Add(FILESPATH);
                dtBaseModeFileInfo.Columns.Add(CREATETIME);
                dtBaseModeFileInfo.Columns.Add(MODIFIEDTIME);
                dtBaseModeFileInfo.Columns.Add(STATUS);
                dtBaseModeFileInfo.Columns.Add(FILESVISPATH);
                dtBaseModeFileInfo.Columns.Add(FILEEXTENSION);
                dtBaseModeFileInfo.Columns.Add(FILEVISSIZE);
                dtBaseModeFileInfo.Columns.Add(FILEEXTENSIONID);
                dtBaseModeFileInfo.Columns.Add(FILEINDEX);
                dtBaseModeFileInfo.Columns.Add(FILEPARENTEXTENSIONID);
                dtBaseModeFileInfo.Columns.Add(FILEFACTSIZE);
                dtBaseModeFileInfo.Columns.Add(FILEFILTER);
                dtBaseModeFileInfo.Columns.Add(FILEISFILETYPE);
                dtBaseModeFileInfo.Columns.Add(FILEISPATH);
                // FILEINDEX, the native item index, is the primary key. Rows.Find on it lets the
                // row builder skip an item that is already listed, and lets the checkbox handler
                // reach a row directly.
                dtBaseModeFileInfo.PrimaryKey = new DataColumn[] { dtBaseModeFileInfo.Columns["FILEINDEX"] };
                // In base mode the path tree and its tab button are shown. RAW mode hides them
                // because RAW rows have no path columns.
                Path_Tree.Visible = true;//基本模式默认显示路径树视图
                Path_Button.Visible = true;
                BaseMode_View.Visible = true;//基本模式下默认显示BaseModeGridView视图
                RAWMode_View.Visible = false;
            }
            else if (searchType == PublicUntility.SeachMode_Enum.RAWMode)
            {
                // RAW-mode schema: a CHECK flag for recovery, the name, the display size
                // FILEDISSIZE and numeric size FILEVISSIZE, the extension and group name, and the
                // node filter FILEFILTER. FILEPARENTEXTENSIONID is a string column here but an int
                // column in base mode.
                DataColumn FILEINDEX = new DataColumn("FILEINDEX", typeof(ulong));
                DataColumn CHECK = new DataColumn("CHECK", System.Type.GetType("System.Boolean"));
                DataColumn FILESNAME = new DataColumn("FILESNAME", System.Type.GetType("System.String"));
                DataColumn FILEDISSIZE = new DataColumn("FILEDISSIZE", typeof(String));
                DataColumn FILEVISSIZE = new DataColumn("FILEVISSIZE", typeof(Int64));
                DataColumn FILETYPEID = new DataColumn("FILETYPEID", typeof(long));
                DataColumn FILETYPENAME = new DataColumn("FILETYPENAME", typeof(string));
                DataColumn FILEPARENTTYPENAME = new DataColumn("FILEPARENTTYPENAME", typeof(string));
                DataColumn FILEPARENTEXTENSIONID = new DataColumn("FILEPARENTEXTENSIONID", typeof(string));
                DataColumn FILEFILTER = new DataColumn("FILEFILTER", typeof(string));
                dtRAWModeFileInfo = new DataTable("RAWModeFiles");
                dtRAWModeFileInfo.Columns.Add(CHECK);
                dtRAWModeFileInfo.Columns.Add(FILEINDEX);
                dtRAWModeFileInfo.Columns.Add(FILESNAME);
                dtRAWModeFileInfo.Columns.Add(FILEDISSIZE);
                dtRAWModeFileInfo.Columns.Add(FILEVISSIZE);
                dtRAWModeFileInfo.Columns.Add(FILETYPEID);
                dtRAWModeFileInfo.Columns.Add(FILETYPENAME);
                dtRAWModeFileInfo.Columns.Add(FILEPARENTTYPENAME);
                dtRAWModeFileInfo.Columns.Add(FILEFILTER);
                dtRAWModeFileInfo.Columns.Add(FILEPARENTEXTENSIONID);

                // Clone copies the columns before the primary key is set, so dtTempRawMode has no
                // key.
                dtTempRawMode = dtRAWModeFileInfo.Clone();
                dtRAWModeFileInfo.PrimaryKey = new DataColumn[] { dtRAWModeFileInfo.Columns["FILEINDEX"] };
                Path_Tree.Visible = false;//RAW模式不显示路径树视图
                Path_Button.Visible = false;//RAW模式下不显示路径树与文件类型树切换按钮
                RAWMode_View.Visible = true;//RAW模式下默认显示RawModeGridView视图
                BaseMode_View.Visible = false;
            }
            // Shows the progress panel for the scan; GetFileFinished hides it again.
            panel_progress.Visible = true;
            Filter_Panel.Visible = false;
            Path_Tree.ExpandAll();
            #endregion
           
            // Calling the handlers directly with null arguments sets the start state. The
            // file-type tab opens with an empty list because no node is selected yet, and the
            // preview layout sets its column widths and button images.
            FileType_Button_Click(null,null);
            ShowFilePreview_Button_Click(null, null);
            // A new scan starts unsaved, so Home, Back and Close will offer to save it.
            PublicUntility.ParamLists.isSaveScan = false;
            Filter_TextBox.AutoSize = false;
            Filter_TextBox.Height = 100;//设置文本框高度
        }
        private void LoseFileMode_Shown(object sender, EventArgs e)
        {
            // Aborts any search thread left from an earlier form before starting a new one,
            // because the thread is kept in a shared field.
            if (PublicUntility.ParamLists.threadUse != null)
            {
                PublicUntility.ParamLists.threadUse.Abort();
            }
            // Extension numbering starts over, as in a fresh run; ExtensionType was cleared when the
            // last scan was left.
            PublicUntility.ParamLists.ExtensionCount = 0;
            // The thread runs SearchFile with diskPartIndex as its argument. It is kept in
            // ParamLists.threadUse so that Home and RawMode_Tick can abort it.
            PublicUntility.ParamLists.threadUse = new Thread(new ParameterizedThreadStart(this.SearchFile));
            PublicUntility.ParamLists.threadUse.SetApartmentState(ApartmentState.STA);
            PublicUntility.ParamLists.threadUse.Name = "SearchFile";//线程名
            PublicUntility.ParamLists.threadUse.Start(diskPartIndex);
            // ShowTopPanelInfo_Tick updates progress every 250 ms from the start. Only the loader
            // timer for the current mode is started below, and MemoryTrim_Tick runs every 5
            // seconds.
            ShowTopPanelInfo_Tick.Start();
            if (searchType == PublicUntility.SeachMode_Enum.BaseMode)
            {
                this.BaseMode_Tick.Enabled = true;//右树列表绑定数据
                this.BaseMode_Tick.Start();
                // Column 0 holds the checkbox and stays read-only for the whole scan;
                // GetFileFinished makes it editable.
                BaseMode_View.Columns[0].ReadOnly = true;
            }
            else if (searchType == PublicUntility.SeachMode_Enum.RAWMode)
            {
                RAWMode_View.Columns[0].ReadOnly = true;
                this.RawMode_Tick.Enabled = true;//RAW模式列表绑定数据
                this.RawMode_Tick.Start();
            }
            MemoryTrim_Tick.Start();
        }
        private void LoseFileModeForm_MouseMove(object sender, MouseEventArgs e)
        {
            if (isMouseDown)
            {
                // Moves the form so the point grabbed at mouse-down stays under the cursor.
                // Grabbing at (30, 10) inside the form and moving the cursor to screen point (500,
                // 300) puts the form at (470, 290).
                Point mousePos = Control.MousePosition;
                mousePos.Offset(mouseOffset.X, mouseOffset.Y);
                Location = mousePos;
            }
        }
        private void LoseFileModeForm_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left) isMouseDown = false;
        }
        private void LoseFileModeForm_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                mouseOffset = new Point(-e.X, -e.Y);
                isMouseDown = true;
            }
        }

        #endregion
        #region Button Method
        /// <summary>
        /// 点击主页按钮，提示保存扫描结果，关闭恢复扫描线程
        /// 清空类型匹配缓存字典集合数据
        /// 退出窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Home_Button_Click(object sender, EventArgs e)
        {
            // Leaving during the scan is refused; the user must stop the scan and wait for
            // GetFileFinished.
            if (!PublicUntility.ParamLists.checkSearchFileIsFinished)
            {
                MsgBox.Show("Error", "\r\n\r\n\r\nThe file is under searching," + Environment.NewLine + "\rplease stop the searching first.", 8);
                return;
            }
            //扫描没有保存，并且不是在保存扫描中点击返回按钮，会弹出一个提示，让客户选择是否要保存扫描
            if (!PublicUntility.ParamLists.isSaveScan)
            {
                // SaveScan(-1) pauses the engine and asks. Yes with a file chosen, or No, closes
                // this form with isClickBox set. Yes followed by cancelling the file dialog
                // resumes the engine. In every case the steps below still run.
                SaveScan(-1);
            }
            // Aborts the search thread if it is still set, stops the engine and clears the shared
            // filter and extension caches, so the next scan starts from empty ones.
            if (PublicUntility.ParamLists.threadUse != null)
            {
                PublicUntility.ParamLists.threadUse.Abort();
            }
            PublicUntility.ffPlayer.NativeMethods.doremisDrcoverySearchStop();   //停止
            PublicUntility.ParamLists.DicCheckFilterNode.Clear();
            PublicUntility.ParamLists.ExtensionType.Clear();
            isClickBox = true;
            // Shows the main form, then disposes the drive chooser and this form.
            objForm.Show();
            objChooseDrive.Dispose();
            Dispose();
        }
        /// <summary>
        /// 点击返回按钮，关闭恢复扫描，判断是否需要保存扫描
        /// 清空类型匹配缓存字典集合数据
        /// 销毁扫描窗体，重新回到选择存储页面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param> 
        private void Back_Button_Click(object sender, EventArgs e)
        {
            // Same guard as Home: refused until the scan has finished.
            if (!PublicUntility.ParamLists.checkSearchFileIsFinished)
            {
                MsgBox.Show("Error", "\r\n\r\n\r\nThe file is under searching," + Environment.NewLine + "\rplease stop the searching first.", 8);
                return;
            }
            // Set before SaveScan, so any Close that SaveScan triggers skips the quit prompt in
            // FormClosing.
            isClickBox = true;
            //扫描没有保存，并且不是在保存扫描中点击返回按钮，会弹出一个提示，让客户选择是否要保存扫描
            if (!PublicUntility.ParamLists.isSaveScan)
            {
                // Same save prompt as Home; the steps below run whatever the answer.
                SaveScan(-1);
            }
            PublicUntility.ffPlayer.NativeMethods.doremisDrcoverySearchStop();   //停止
            PublicUntility.ParamLists.ExtensionType.Clear();
            // Disposes the form instance held in MiddleForms.losefileForm, then shows the drive
            // chooser again for a new choice.
            MiddleForms.losefileForm.Dispose();
            objChooseDrive.Show();

        }
        private void SetDataViewCellBackColor(viewControl view)
        {
          
        }
        /// <summary>
        /// 点击保存扫描按钮，没保存则打开选择路径窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param> 
        private void SaveScan_Button_Click(object sender, EventArgs e)
        {
            // Both guards return early. Saving needs a finished scan, and a scan that is already
            // saved is not saved twice.
            if (!PublicUntility.ParamLists.checkSearchFileIsFinished)
            {
                MsgBox.Show("Error", "\r\n\r\n\r\nThe file is under searching," + Environment.NewLine + " \rplease stop the searching first.", 8);
                return;
            }
            if (PublicUntility.ParamLists.isSaveScan)
            {
                MsgBox.Show("Error", "\r\n\r\n\r\nThe scanned contents have already been saved." + Environment.NewLine + "\rNo need to save again.", 8);
                return;
            }
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.DefaultExt = "DataRecoveryProj";
            dlg.Filter = "Project File(*.DataRecoveryProj)|*.DataRecoveryProj";
            dlg.FileName = "Untitled";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // The save runs on its own STA thread so the UI keeps pumping messages while the
                // engine writes the project file. InvokeSaveProject reports the result itself.
                Thread saveThread = new Thread(new ParameterizedThreadStart(InvokeSaveProject));
                saveThread.Name = "InvokeSave";
                saveThread.SetApartmentState(ApartmentState.STA);
                saveThread.Start(dlg.FileName);
            }
        }
        /// <summary>
        /// 开启线程调用保存方法
        /// </summary>
        /// <param name="FilePath"></param>
        private void InvokeSaveProject(object FilePath)
        {
            // Clears the shared extension list before the engine writes the project file.
            PublicUntility.ParamLists.ExtensionType.Clear();
            int result = PublicUntility.ffPlayer.NativeMethods.doremisDrcoverySaveProject(FilePath.ToString());
            // A save result of 0 is reported as success and marks the scan saved; any other value
            // is reported as failure, and Save Scan may try again.
            if (result == 0)
            {
                PublicUntility.ParamLists.isSaveScan = true;
                MsgBox.Show("Information", "\r\n\r\n\r\n\r\nSave successfully.", 10);
            }
            else
            {
                MsgBox.Show("Warning", "\r\n\r\n\r\n\r\nSave failed, please try again.", 12);
            }
        }
        /// <summary>
        /// 暂停扫描并提示是否保存扫描结果，保存后按类型关闭窗体或提示保存成功
        /// </summary>
        /// <param name="type">为-1时保存或放弃保存后关闭窗体</param>
        private void SaveScan(int type)
        {
            // The engine stays paused while the question is open. This method resumes it only when
            // the user answers Yes and then cancels the file dialog.
            PublicUntility.ffPlayer.NativeMethods.doremisDrcoverySearchPause();
            string answer = MsgBoxQuXiao.QuXiaoShow("Warning", "\r\n\r\n\r\nDo you want to save the scanning" + Environment.NewLine + " results for recovery later?", 9);
            if (answer == "Yes")
            {
                SaveFileDialog dlg = new SaveFileDialog();//保存文件
                dlg.DefaultExt = "DataRecoveryProj";
                dlg.Filter = "Project File(*.DataRecoveryProj)|*.DataRecoveryProj";
                dlg.FileName = "Untitled";
                // Stops the engine before saving, then marks the scan as saved.
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    PublicUntility.ffPlayer.NativeMethods.doremisDrcoverySearchStop();
                    PublicUntility.ffPlayer.NativeMethods.doremisDrcoverySaveProject(dlg.FileName);
                    PublicUntility.ParamLists.isSaveScan = true;
                    //判断是关闭窗体还是保存扫描
                    if (type == -1)
                    {
                        isClickBox = true;
                        this.Close();
                    }
                    else
                    {
                        MsgBox.Show("Information", "\r\n\r\n\r\n\r\nSave successfully.", 10);
                    }
                }
                else
                {
                    PublicUntility.ffPlayer.NativeMethods.doremisDrcoverySearchResume();//没保存重新之前恢复扫描
                }
            }
            else if (answer == "No")
            {
                // On No, the leave path closes the form without saving; any other type does
                // nothing further.
                if (type == -1)
                {
                    isClickBox = true;
                    this.Close();
                }
            }
        }
        /// <summary>
        /// 点击最小化按钮，主窗体扫描窗体一起最小化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Min_Button_Click(object sender, EventArgs e)
        {
            // Minimises this form and the drive chooser together.
            this.WindowState = FormWindowState.Minimized;
            objChooseDrive.WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// 点击暂停按钮，取消显示定时器和行集线程
        /// 终止扫描线程，按钮UI相应变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Pause_Button_Click(object sender, EventArgs e)
        {
            // Disabling the timers stops progress updates, loading and memory trimming while
            // paused. The loaders keep their place in itemInfoIndex, so after Resume they carry on
            // from the next key.
            ShowTopPanelInfo_Tick.Enabled = false;
            BaseMode_Tick.Enabled = false;
            MemoryTrim_Tick.Enabled = false;
            RawMode_Tick.Enabled = false;
            PublicUntility.ffPlayer.NativeMethods.doremisDrcoverySearchPause();
            // Swaps Pause for Resume, so only one of the two is shown at a time.
            Resume_Button.Visible = true;
            Resume_Label.Visible = true;
            Resume_Label.Enabled = true;
            Resume_Button.Enabled = true;
            Pause_Button.Visible = false;
            Pause_Label.Visible = false;

        }
        /// <summary>
        /// 点击继续扫描，相关线程继续运行
        /// 恢复按钮UI相应变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Resume_Button_Click(object sender, EventArgs e)
        {
            // Resumes the engine first, then swaps the buttons back and re-enables the timers that
            // Pause stopped, taking only the loader for the current mode.
            PublicUntility.ffPlayer.NativeMethods.doremisDrcoverySearchResume();
            Pause_Button.Visible = true;
            Pause_Label.Visible = true;
            Pause_Label.Enabled = true;
            Pause_Button.Enabled = true;
            Resume_Button.Visible = false;
            Resume_Label.Visible = false;
            ShowTopPanelInfo_Tick.Enabled = true;
            if (searchType == PublicUntility.SeachMode_Enum.BaseMode)
            {
                BaseMode_Tick.Enabled = true;
            }
            else
            {
                RawMode_Tick.Enabled = true;
            }
            MemoryTrim_Tick.Enabled = true;
        }
        private void Min_Button_Resize(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// 点击停止扫描按钮，停止调用搜索；已找到的文件加载后显示完成扫描
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnStop_Click(object sender, EventArgs e)
        {
            PublicUntility.ffPlayer.NativeMethods.doremisDrcoverySearchStop();   //停止
            // The worker reads what was found so far, and the loader timer, restarted in case
            // Pause stopped it, lists it and finishes the scan.
            if (searchType == PublicUntility.SeachMode_Enum.BaseMode)
            {
                BaseMode_Tick.Enabled = true;
            }
            else
            {
                RawMode_Tick.Enabled = true;
            }
        }
        /// <summary>
        /// 点击右上角关闭按钮，判断是否需要保存扫描，有保存则执行关闭操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closing during the scan is refused with the same message as Home and Back, so the
            // steps below run only after the scan has finished.
            if (!PublicUntility.ParamLists.checkSearchFileIsFinished)
            {
                MsgBox.Show("Error", "\r\n\r\n\r\nThe file is under searching," + Environment.NewLine + "\rplease stop the searching first.", 8);
                return;
            }
            if (!PublicUntility.ParamLists.checkSearchFileIsFinished)
            {
                PublicUntility.ffPlayer.NativeMethods.doremisDrcoverySearchPause();
            }
            //扫描没有保存，并且不是在保存扫描中点击返回按钮，会弹出一个提示，让客户选择是否要保存扫描
            if (!PublicUntility.ParamLists.isSaveScan)
            {
                // The dialog returns "Yes", "No" or something else. Any other answer, such as
                // cancelling, keeps the program open.
                String answer = MsgBoxQuXiao.QuXiaoShow("Warning", "\r\n\r\n\r\nDo you want to save the scanning results " + Environment.NewLine + "\rfor recovery later?", 7);
                if (answer == "Yes")
                {
                    SaveFileDialog dlg = new SaveFileDialog();//保存文件
                    dlg.DefaultExt = "DataRecoveryProj";
                    dlg.Filter = "Project File(*.DataRecoveryProj)|*.DataRecoveryProj";
                    dlg.FileName = "Untitled";
                    // When the user picks a file, the engine is uninitialised and the project
                    // saved. A result of 0 ends the process; any other result shows an error and
                    // leaves the program running.
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        //关闭预览文件
                        PublicUntility.ffPlayer.NativeMethods.doremisDrcoveryUnInit();
                        // Keeps the chosen file name in the shared parameters.
                        PublicUntility.ParamLists.ProjectFilePath = dlg.FileName;
                        int result = PublicUntility.ffPlayer.NativeMethods.doremisDrcoverySaveProject(dlg.FileName);
                        if (result == 0)
                        {
                            isClickBox = true;
                            Environment.Exit(0);
                        }
                        else
                        {
                            MsgBox.Show("Error", "\r\n\r\n\r\n\r\nFailed save scan, please try again.", 8);
                        }
                    }
                    else
                    {
                        PublicUntility.ffPlayer.NativeMethods.doremisDrcoverySearchResume();//没保存重新之前恢复扫描
                    }
                }
                else if (answer == "No")
                {
                    // Environment.Exit ends the process at once. isClickBox is set before each
                    // exit, as on every path where this form closes itself.
                    isClickBox = true;
                    Environment.Exit(0);
                }
                else
                {
                    if (!PublicUntility.ParamLists.checkSearchFileIsFinished)//如果文件还没扫描完，点击执行暂停，并点击no或关闭按钮取消
                    {
                        PublicUntility.ffPlayer.NativeMethods.doremisDrcoverySearchResume();
                    }
                    return;
                }
            }
            else
            {
                // A scan that is already saved exits without asking.
                isClickBox = true;
                Environment.Exit(0);
            }
        }
        /// <summary>
        /// 判断是否已经扫描完成,是则恢复文件，不是则提示先停止搜索
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Recovery_Button_Click(object sender, EventArgs e)
        {
            // Recovery needs a finished scan.
            if (!PublicUntility.ParamLists.checkSearchFileIsFinished)
            {
                MsgBox.Show("Error", "\r\n\r\n\r\nThe file is under searching," + Environment.NewLine + "\rplease stop the searching first.", 8);
                return;
            }

            // When IsRegist is 1, the registration dialog opens first. The second test reads the
            // value again after the dialog, so recovery goes on only if the dialog changed it.
            if (PublicUntility.ParamLists.IsRegist == 1)
            {
                Regist objRegist = new Regist();
                objRegist.isLoad = true;
                objRegist.objMainForm = objForm;
                objRegist.ShowDialog();                             
            }
            if (PublicUntility.ParamLists.IsRegist == 1)
            {
                return;
            }

            // The user picks a target folder; the check below compares its drive with the scanned
            // one.
            FolderBrowserDialog browseFolder = new FolderBrowserDialog();
            browseFolder.ShowNewFolderButton = true;
            if (browseFolder.ShowDialog() == DialogResult.OK)
            {  
                // Remove(2) keeps the first two characters of the chosen path, so "D:\Restore"
                // gives "D:", which is compared with the path tree root's text. On a match the
                // warning is shown, and recovery carries on only when MsgBox.Show returns true.
                if(MiddleForms.losefileForm.Path_Tree.Nodes[0].Text== browseFolder.SelectedPath.Remove(2))
                {
                    if (!MsgBox.Show("Question", "\r\n\r\nThe saving path cannot be the same as the " + Environment.NewLine + "\roriginal one. Please change the saving path " + Environment.NewLine + "\ror use a removable storage device to save " + Environment.NewLine + "\rthe recovered data.", 13))
                    {
                        return;
                    }
                }
                // Rows to recover are those whose flag is true. In base mode that is FILEISPATH
                // when the path tree is shown and FILEISFILETYPE when the type tree is; in RAW
                // mode it is CHECK. The two base-mode flags are set separately, so the visible
                // tree decides which selection counts.
                DataRow[] rows = null;
                if (searchType == PublicUntility.SeachMode_Enum.BaseMode)
                {
                    if (Path_Tree.Visible)
                    {
                        rows = dtBaseModeFileInfo.Select("FILEISPATH = '" + Boolean.TrueString + "'");
                    }
                    else
                    {
                        rows = dtBaseModeFileInfo.Select("FILEISFILETYPE = '" + Boolean.TrueString + "'");

                    }
                }
                else
                {
                    rows = dtRAWModeFileInfo.Select("CHECK = '" + Boolean.TrueString + "'");
                }
                // With no row selected, the Recovery dialog is not opened.
                if (rows.Length > 0)
                {
                    PublicUntility.ParamLists.ExtensionType.Clear();
                    // Clears the shared extension list and hands the selected rows and the mode to
                    // a modal Recovery dialog for the chosen folder.
                    Recovery recovery = new Recovery(0, browseFolder.SelectedPath);
                    recovery.rows = rows;
                    recovery.searchMode = searchType;
                    recovery.ShowDialog();
                }
                else
                {
                    MsgBox.Show("Error", "\r\n\r\n\r\n\r\nplease select the file needed to recovery!", 8);
                }
            }
        }
        /// <summary>
        /// 点击预览按钮，显示预览面板，按行数调整列宽，切换按钮图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ShowFilePreview_Button_Click(object sender, EventArgs e)
        {
            // Preview layout: the top panel, holding progress or preview, sits above the list.
            Show_FileInfo_Panel.Visible = true;
            Show_Top_Panel.Visible = true;
            viewControl GridView = RAWMode_View.Visible ? RAWMode_View : BaseMode_View;
            // Sets the size or date column to 141 instead of 158 once the row count passes 11 with
            // the top panel shown, or passes 20 in the details view. The node click handlers use
            // the same two limits. RAW mode sizes RawFileDisSize and base mode sizes CREATETIME.
            if (GridView.Rows.Count > 11)
            {
                if (GridView.Name == "RAWMode_View")
                {
                    RAWMode_View.Columns["RawFileDisSize"].Width = 141;
                }
                else
                {
                    BaseMode_View.Columns["CREATETIME"].Width = 141;
                }
            }
            else
            {
                if (GridView.Name == "RAWMode_View")
                {
                    RAWMode_View.Columns["RawFileDisSize"].Width = 158;
                }
                else
                {
                    BaseMode_View.Columns["CREATETIME"].Width = 158;
                }
            }
            // The active view's button gets its pressed image for every state and the other button
            // its normal set; ShowFileDetails_Button_Click does the reverse.
            ShowFilePreview_Button.ButtonBackground.Default = brileDex.client.DataRecovery.Properties.Resources.preview_3;
            ShowFilePreview_Button.ButtonBackground.MouseEnter = brileDex.client.DataRecovery.Properties.Resources.preview_3;
            ShowFilePreview_Button.ButtonBackground.MouseDown = brileDex.client.DataRecovery.Properties.Resources.preview_3;
            ShowFilePreview_Button.ButtonBackground.Selected = brileDex.client.DataRecovery.Properties.Resources.preview_3;
            ShowFilePreview_Button.ButtonBackground.Disabled = brileDex.client.DataRecovery.Properties.Resources.preview_4;
            ShowFileDetails_Button.ButtonBackground.Default = brileDex.client.DataRecovery.Properties.Resources.details_1;
            ShowFileDetails_Button.ButtonBackground.MouseEnter = brileDex.client.DataRecovery.Properties.Resources.details_2;
            ShowFileDetails_Button.ButtonBackground.MouseDown = brileDex.client.DataRecovery.Properties.Resources.details_3;
            ShowFileDetails_Button.ButtonBackground.Selected = brileDex.client.DataRecovery.Properties.Resources.details_2;
            ShowFileDetails_Button.ButtonBackground.Disabled = brileDex.client.DataRecovery.Properties.Resources.details_4;

        }
        /// <summary>
        /// 点击详情按钮，隐藏预览面板，只显示文件列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ShowFileDetails_Button_Click(object sender, EventArgs e)
        {
            // Details layout: hiding the top panel lets the list take its space.
            Show_FileInfo_Panel.Visible = true;
            Show_Top_Panel.Visible = false;
            viewControl GridView = RAWMode_View.Visible ? RAWMode_View : BaseMode_View;
            if (GridView.Rows.Count > 20)
            {
                if (GridView.Name == "RAWMode_View")
                {
                    RAWMode_View.Columns["RawFileDisSize"].Width = 141;
                }
                else
                {
                    BaseMode_View.Columns["CREATETIME"].Width = 141;
                }
            }
            else
            {
                if (GridView.Name == "RAWMode_View")
                {
                    RAWMode_View.Columns["RawFileDisSize"].Width = 158;
                }
                else
                {
                    BaseMode_View.Columns["CREATETIME"].Width = 158;
                }
            }
            ShowFileDetails_Button.ButtonBackground.Default = brileDex.client.DataRecovery.Properties.Resources.details_3;
            ShowFileDetails_Button.ButtonBackground.MouseEnter = brileDex.client.DataRecovery.Properties.Resources.details_3;
            ShowFileDetails_Button.ButtonBackground.MouseDown = brileDex.client.DataRecovery.Properties.Resources.details_3;
            ShowFileDetails_Button.ButtonBackground.Selected = brileDex.client.DataRecovery.Properties.Resources.details_3;
            ShowFileDetails_Button.ButtonBackground.Disabled = brileDex.client.DataRecovery.Properties.Resources.preview_4;
            ShowFilePreview_Button.ButtonBackground.Default = brileDex.client.DataRecovery.Properties.Resources.preview_1;
            ShowFilePreview_Button.ButtonBackground.MouseEnter = brileDex.client.DataRecovery.Properties.Resources.preview_2;
            ShowFilePreview_Button.ButtonBackground.MouseDown = brileDex.client.DataRecovery.Properties.Resources.preview_3;
            ShowFilePreview_Button.ButtonBackground.Selected = brileDex.client.DataRecovery.Properties.Resources.preview_2;
            ShowFilePreview_Button.ButtonBackground.Disabled = brileDex.client.DataRecovery.Properties.Resources.preview_4;
        }
        /// <summary>
        /// 点击文件类型按钮，显示左侧文件类型视图，重置右侧选中的文件路径节点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FileType_Button_Click(object sender, EventArgs e)
        {
            // Switches to the type tree and clears SelectNodeText, so a later return to the path
            // tree filters again.
            Path_Tree.Visible = false;
            FileType_Tree.Visible = true;
            SelectNodeText = "";

            // With a node selected, replays a left click on it so the list shows that node's files
            // again; otherwise shows an empty list.
            if (FileType_Tree.SelectedNode != null)
            {
                TreeNodeMouseClickEventArgs NodeEvent = new TreeNodeMouseClickEventArgs(FileType_Tree.SelectedNode, MouseButtons.Left, 1, 0, 0);
                FileType_Tree_NodeMouseClick(null, NodeEvent);

            }
            else
            {
                DataTable dt = BaseMode_View.Visible ? dtBaseModeFileInfo : dtRAWModeFileInfo;
                // "1 > 1" is never true, so the view has no rows. The filter stays on the table's
                // DefaultView until the next node click replaces it.
                dt.DefaultView.RowFilter = "1 > 1";

                if (BaseMode_View.Visible)
                {
                    BaseMode_View.DataSource = dt.DefaultView;
                }
                else
                {
                    RAWMode_View.DataSource = dt;
                }
            }
            // While the scan runs, both base-mode checkbox columns and the RAW one stay read-only,
            // and the type flag column is shown.
            if (!PublicUntility.ParamLists.checkSearchFileIsFinished)
            {
                BaseMode_View.Columns["colIsFileType"].Visible = true;
                BaseMode_View.Columns["colIsPath"].Visible = false;
                BaseMode_View.Columns["colIsPath"].ReadOnly = true;
                BaseMode_View.Columns["colIsFileType"].ReadOnly = true;
                RAWMode_View.Columns["RawFileCheck"].ReadOnly = true;
            }
            // Selected-state images for the active tab button and the normal set for the other;
            // Invalidate repaints both.
            FileType_Button.ButtonBackground.Default = brileDex.client.DataRecovery.Properties.Resources.two_c;
            FileType_Button.ButtonBackground.MouseEnter = brileDex.client.DataRecovery.Properties.Resources.two_c;
            FileType_Button.ButtonBackground.Selected = brileDex.client.DataRecovery.Properties.Resources.two_c;
            FileType_Button.ButtonBackground.MouseDown = brileDex.client.DataRecovery.Properties.Resources.two_c;
            FileType_Button.ButtonBackground.Disabled = brileDex.client.DataRecovery.Properties.Resources.two_c;
            Path_Button.ButtonBackground.Default = brileDex.client.DataRecovery.Properties.Resources.one_a;
            Path_Button.ButtonBackground.MouseEnter = brileDex.client.DataRecovery.Properties.Resources.one_b;
            Path_Button.ButtonBackground.MouseDown = brileDex.client.DataRecovery.Properties.Resources.one_c;
            Path_Button.ButtonBackground.Selected = brileDex.client.DataRecovery.Properties.Resources.one_b;
            Path_Button.ButtonBackground.Disabled = brileDex.client.DataRecovery.Properties.Resources.one_d;
            Path_Button.Invalidate();
            FileType_Button.Invalidate();
        }
        /// <summary>
        /// 类型树绑定数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FileType_Tree_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Selects the node here because the tab buttons also call this handler directly with a
            // made-up click.
            FileType_Tree.SelectedNode = e.Node;
            // The table filtered follows the visible grid, and under this tree base mode always
            // shows the type flag column.
            DataTable dt = BaseMode_View.Visible ? dtBaseModeFileInfo : dtRAWModeFileInfo;
            BaseMode_View.Columns["colIsFileType"].Visible = true;
            BaseMode_View.Columns["colIsPath"].Visible = false;

            // Only a leaf filters the list. A group node, or an extension node with page nodes
            // below it, shows an empty list.
            if (e.Node.Nodes.Count > 0)
            {
                if (e.Node.Parent != null)
                {
                    // imageList2 holds group images at 0 to 6 and their second-level forms at 7 to
                    // 13. A group node's Tag is its group index, so a child of group 3 uses image
                    // 10 and the group itself uses 3.
                    e.Node.SelectedImageIndex = Convert.ToInt32(e.Node.Parent.Tag.ToString()) + 7;
                }
                else
                {
                    e.Node.SelectedImageIndex = Convert.ToInt32(e.Node.Tag.ToString());
                }
                dt.DefaultView.RowFilter = "1 > 1";

                if (BaseMode_View.Visible)
                {
                    BaseMode_View.DataSource = dt.DefaultView;
                }
                else
                {
                    RAWMode_View.DataSource = dt.DefaultView;
                }
                return;
            }
            else
            {
                // Any exception from parsing a Tag or binding the view is swallowed; rowIndex is
                // still reset afterwards.
                try
                {
                    if (e.Node.Parent != null)
                    {
                        // A page node, three levels deep, copies its extension node's image; an
                        // extension node uses its group's Tag plus 7; a group node uses its own
                        // Tag.
                        if (e.Node.Parent.Parent != null)
                        {
                            e.Node.SelectedImageIndex = e.Node.Parent.ImageIndex;
                        }
                        else
                        {
                            e.Node.SelectedImageIndex = int.Parse(e.Node.Parent.Tag.ToString()) + 7;
                        }
                    }
                    else
                    {
                        e.Node.ImageIndex = int.Parse(e.Node.Tag.ToString());
                    }
                    // A leaf's Name equals the PubNodeTag stored in FILEFILTER by the rows filed
                    // under it, so the filter picks exactly those rows. A leaf named "12-01" lists
                    // the rows filed under that tag.
                    dt.DefaultView.RowFilter = "FILEFILTER = '" + e.Node.Name + "'";
                    // Shows the grid for the current mode, binds the filtered view and sizes the
                    // date or size column with the same 11-row and 20-row limits as the view
                    // buttons.
                    if (searchType == PublicUntility.SeachMode_Enum.BaseMode)
                    {
                        BaseMode_View.Visible = true;
                        RAWMode_View.Visible = false;
                        BaseMode_View.DataSource = dt.DefaultView;
                        BaseMode_View.Columns["colIsFileType"].Visible = true;
                        BaseMode_View.Columns["colIsPath"].Visible = false;
                        if (Show_Top_Panel.Visible)
                        {
                            if (BaseMode_View.Rows.Count > 11)
                            {
                                BaseMode_View.Columns["CREATETIME"].Width = 141;
                            }
                            else
                            {
                                BaseMode_View.Columns["CREATETIME"].Width = 158;
                            }
                        }
                        else
                        {
                            if (BaseMode_View.Rows.Count > 20)
                            {
                                BaseMode_View.Columns["CREATETIME"].Width = 141;
                            }
                            else
                            {
                                BaseMode_View.Columns["CREATETIME"].Width = 158;
                            }
                        }
                        // The count is the number of rows shown after the filter.
                        treeNodeCount_Lable.Text = BaseMode_View.Rows.Count + " file(s) of total are in the current node.";
                    }
                    else
                    {
                        BaseMode_View.Visible = false;
                        RAWMode_View.Visible = true;
                        RAWMode_View.DataSource = dt.DefaultView;
                        if (Show_Top_Panel.Visible)
                        {
                            if (RAWMode_View.Rows.Count > 11)
                            {
                                RAWMode_View.Columns["RawFileDisSize"].Width = 141;
                            }
                            else
                            {
                                RAWMode_View.Columns["RawFileDisSize"].Width = 158;
                            }
                        }
                        else
                        {
                            if (RAWMode_View.Rows.Count > 20)
                            {
                                RAWMode_View.Columns["RawFileDisSize"].Width = 141;
                            }
                            else
                            {
                                RAWMode_View.Columns["RawFileDisSize"].Width = 158;
                            }
                        }
                        treeNodeCount_Lable.Text = RAWMode_View.Rows.Count + " file(s) of total are in the current node.";
                    }
                }
                catch
                {

                }
            }
            // Reset so the first row click after a new filter previews.
            rowIndex = -1;
        }

        /// <summary>
        /// Lets the tree act on clicks only after the scan has finished; IsCanClick is false while
        /// the scan runs.
        /// </summary>
        private void FileType_Tree_myClick(New_EventArgs e)
        {
            if (!PublicUntility.ParamLists.checkSearchFileIsFinished)
            {
                e.IsCanClick = false;
            }
            else
            {
                e.IsCanClick = true;
            }
        }
        /// <summary>
        /// Custom drawing for a selected node: a white fill, then a dark blue box with the text in
        /// white. Other nodes use default drawing.
        /// </summary>
        private void FileType_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            e.Graphics.FillRectangle(Brushes.White, e.Node.Bounds);
            if (e.State == TreeNodeStates.Selected)
            {
                e.Graphics.FillRectangle(Brushes.DarkBlue, new Rectangle(e.Node.Bounds.Left, e.Node.Bounds.Top, e.Node.Bounds.Width, e.Node.Bounds.Height));
                e.Graphics.DrawString(e.Node.Text, FileType_Tree.Font,
                    Brushes.White, Rectangle.Inflate(e.Bounds, 2, 0));
            }
            else
            {
                e.DrawDefault = true;
            }
        }
        /// <summary>
        /// 点击文件路径按钮，显示左侧文件路径视图，重置右侧选中的文件类型节点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Path_Button_Click(object sender, EventArgs e)
        {
            // Shows the path tree and replays a click on its selected node, or empties the base
            // list when no node is selected. In RAW mode nothing is rebound.
            FileType_Tree.Visible = false;
            Path_Tree.Visible = true;
            if (Path_Tree.SelectedNode != null)
            {
                TreeNodeMouseClickEventArgs NodeEvent = new TreeNodeMouseClickEventArgs(Path_Tree.SelectedNode, MouseButtons.Left, 1, 0, 0);
                Path_Tree_NodeMouseClick(null, NodeEvent);
            }
            else
            {
                DataTable dt = BaseMode_View.Visible ? dtBaseModeFileInfo : dtRAWModeFileInfo;
                dt.DefaultView.RowFilter = "1 > 1";

                if (BaseMode_View.Visible)
                {
                    BaseMode_View.DataSource = dt.DefaultView;
                }
            }
            // The path flag column replaces the type flag column, except during the scan, when the
            // lines below switch back to the type flag and keep both columns read-only.
            BaseMode_View.Columns["colIsPath"].Visible = true;
            BaseMode_View.Columns["colIsFileType"].Visible = false;
            if (!PublicUntility.ParamLists.checkSearchFileIsFinished)
            {
                BaseMode_View.Columns["colIsFileType"].Visible = true;
                BaseMode_View.Columns["colIsPath"].Visible = false;
                BaseMode_View.Columns["colIsPath"].ReadOnly = true;
                BaseMode_View.Columns["colIsFileType"].ReadOnly = true;
                RAWMode_View.Columns["RawFileCheck"].ReadOnly = true;


            }
            Path_Button.ButtonBackground.Default = brileDex.client.DataRecovery.Properties.Resources.two_c;
            Path_Button.ButtonBackground.MouseEnter = brileDex.client.DataRecovery.Properties.Resources.two_c;
            Path_Button.ButtonBackground.MouseDown = brileDex.client.DataRecovery.Properties.Resources.two_c;
            Path_Button.ButtonBackground.Selected = brileDex.client.DataRecovery.Properties.Resources.two_c;
            Path_Button.ButtonBackground.Disabled = brileDex.client.DataRecovery.Properties.Resources.two_c;
            FileType_Button.ButtonBackground.Default = brileDex.client.DataRecovery.Properties.Resources.one_a;
            FileType_Button.ButtonBackground.MouseEnter = brileDex.client.DataRecovery.Properties.Resources.one_b;
            FileType_Button.ButtonBackground.MouseDown = brileDex.client.DataRecovery.Properties.Resources.one_c;
            FileType_Button.ButtonBackground.Selected = brileDex.client.DataRecovery.Properties.Resources.one_b;
            FileType_Button.ButtonBackground.Disabled = brileDex.client.DataRecovery.Properties.Resources.one_d;
            Path_Button.Invalidate();
            FileType_Button.Invalidate();
        }
        /// <summary>
        /// 路径树复选框选中状态发生改变，更新该路径下所有文件的选中状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Path_Tree_CheckBoxStateChanged(object sender, CheckBoxStateChangedEventArgs e)
        {
            // Uses disk image 0 for the root and folder image 1 for other nodes, from imageList1.
            if (e.Node.Parent != null)
            {
                e.Node.SelectedImageIndex = 1;
            }
            else
            {
                e.Node.SelectedImageIndex = 0;
            }
            // During the scan, a checkbox change only sets the image.
            if (!PublicUntility.ParamLists.checkSearchFileIsFinished)
            {
                return;
            }
            if (e.State == CheckBoxState.Indeterminate)
            {
                //这个判断表示用户不是通过点击选中的节点.
                return;
            }
            else
            {
                // LIKE with a trailing \% marks every row whose path lies in this node's folder,
                // which takes in every subfolder of the node as well, but not a sibling folder
                // whose name only starts with this one's ("C:\doc\" leaves "C:\docs\" alone).
                string NodeFullPath = e.Node.Name.Replace("'", "''");
                DataRow[] rows = dtBaseModeFileInfo.Select("FILESPATH  like '" + NodeFullPath + "\\%'");
                foreach (DataRow row in rows)
                {
                    // FILEISPATH of each matched row takes the node's new check state;
                    // FILEISFILETYPE is left alone.
                    row["FILEISPATH"] = e.Node.Checked;
                }
                // Then sets the node's tri-state box to match, and rebinds the grid to show the
                // change.
                Path_Tree.SetNodeState(e.Node, e.Node.Checked ? CheckBoxState.Checked : CheckBoxState.UnChecked);
                BaseMode_View.DataSource = dtBaseModeFileInfo.DefaultView;
            }
        }
        /// <summary>
        /// 点击路径节点，按路径筛选右侧文件列表并调整列宽
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Path_Tree_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Same disk or folder image rule as the checkbox handler.
            if (e.Node.Parent != null)
            {
                e.Node.SelectedImageIndex = 1;
            }
            else
            {
                e.Node.SelectedImageIndex = 0;
            }

            // Clicking a node whose Text is the one already shown does nothing more.
            if (SelectNodeText == e.Node.Text)
            {
                return;
            }
            else
            {
                SelectNodeText = e.Node.Text;
            }
            if (e.Node.Name != null)
            {
                BaseMode_View.Columns["colIsFileType"].Visible = false;
                BaseMode_View.Columns["colIsPath"].Visible = true;
                // Flattens the node's Name the same way the row builder flattened FILESVISPATH, so
                // "D:\My Docs" becomes "DMyDocs". Single quotes are doubled to keep the filter
                // string valid. The test is equality, not LIKE, so only files directly in this
                // folder are listed.
                string fullPath = e.Node.Name.Replace(":", "").Replace("\\", "").Replace(" ", "").Replace("'", "''");
                DataTable dt = dtBaseModeFileInfo;

                dt.DefaultView.RowFilter = "";
                dt.DefaultView.RowFilter = "FILESVISPATH = '" + fullPath + "'";
                BaseMode_View.DataSource = dt.DefaultView;
                if (Show_Top_Panel.Visible)
                {
                    if (BaseMode_View.Rows.Count > 11)
                    {
                        BaseMode_View.Columns["CREATETIME"].Width = 141;
                    }
                    else
                    {
                        BaseMode_View.Columns["CREATETIME"].Width = 158;
                    }
                }
                else
                {
                    if (BaseMode_View.Rows.Count > 20)
                    {
                        BaseMode_View.Columns["CREATETIME"].Width = 141;
                    }
                    else
                    {
                        BaseMode_View.Columns["CREATETIME"].Width = 158;
                    }
                }
                // Count of the rows shown after the filter.
                treeNodeCount_Lable.Text = BaseMode_View.Rows.Count + " files of total are in the current node.";
                SetDataViewCellBackColor(BaseMode_View);

                dt.Dispose();
            }
            Path_Tree.SelectedNode = e.Node;

            rowIndex = -1;
        }
        private void Path_Tree_myClick(New_EventArgs e)
        {
            if (!PublicUntility.ParamLists.checkSearchFileIsFinished)
            {
                e.IsCanClick = false;
            }
            else
            {
                e.IsCanClick = true;
            }
        }
        /// <summary>
        /// After the tree loses focus, the selected node keeps a blue highlight with white text, so
        /// the user still sees which node the list shows.
        /// </summary>
        private void Tree_Leave(object sender, EventArgs e)
        {
            TriStateTreeViewCtrl tree = sender as TriStateTreeViewCtrl;

            if (tree != null && tree.SelectedNode != null)
            {
                tree.SelectedNode.BackColor = Color.FromArgb(51, 153, 255);
                tree.SelectedNode.ForeColor = Color.White;
            }
        }
        /// <summary>
        /// Clears the old node's highlight before the selection moves, so only the new node carries
        /// it at the next Leave.
        /// </summary>
        private void Tree_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            TriStateTreeViewCtrl tree = sender as TriStateTreeViewCtrl;

            if (tree != null && tree.SelectedNode != null)
            {
                tree.SelectedNode.BackColor = Color.Empty;
                tree.SelectedNode.ForeColor = Color.Black;
            }
        }
        /// <summary>
        /// 判断是否是点击文件类型
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FileType_Tree_Click(object sender, EventArgs e)
        {
            TreeNode clickNode = new TreeNode();
            if (clickNode != null)
            {
                if (!PublicUntility.ParamLists.checkSearchFileIsFinished)
                {
                    return;
                }
                DataRow[] rows = dtBaseModeFileInfo.Select("FILEEXTENSIONID  = '" + int.Parse(FileType_Tree.SelectedNode.Tag.ToString()) + "'");
                if (FileType_Tree.SelectedNode.Parent == null)
                {
                    if (searchType == PublicUntility.SeachMode_Enum.BaseMode)
                    {
                        #region
                        foreach (TreeNode childNode in FileType_Tree.SelectedNode.Nodes)
                        {
                            DataRow[] row = dtBaseModeFileInfo.Select("FILEEXTENSIONID  = '" + int.Parse(childNode.Tag.ToString()) + "'");
                            foreach (DataRow r in row)
                            {
                                if (int.Parse(r["FILEEXTENSIONID"].ToString()) == int.Parse(clickNode.Tag.ToString()))
                                {
                                    r["FILEISFILETYPE"] = FileType_Tree.SelectedNode.Checked;
                                }
                            }
                        }
                        #endregion
                    }
                    else
                    {
                        #region
                        foreach (TreeNode childNode in FileType_Tree.SelectedNode.Nodes)
                        {
                            DataRow[] row = dtBaseModeFileInfo.Select("FILEEXTENSIONID  = '" + int.Parse(childNode.Tag.ToString()) + "'");
                            foreach (DataRow r in row)
                            {
                                if (int.Parse(r["FILEEXTENSIONID"].ToString()) == int.Parse(clickNode.Tag.ToString()))
                                {
                                    r["CHECK"] = FileType_Tree.SelectedNode.Checked;
                                }
                            }
                        }
                        #endregion
                    }
                }
                else
                {
                    if (searchType == PublicUntility.SeachMode_Enum.BaseMode)
                    {
                        foreach (DataRow r in rows)
                        {
                            if (int.Parse(r["FILEEXTENSIONID"].ToString()) == int.Parse(FileType_Tree.SelectedNode.Tag.ToString()))
                            {
                                r["FILEISFILETYPE"] = FileType_Tree.SelectedNode.Checked;
                            }
                        }
                    }
                    else
                    {
                        foreach (DataRow r in rows)
                        {
                            if (int.Parse(r["FILEEXTENSIONID"].ToString()) == int.Parse(FileType_Tree.SelectedNode.Tag.ToString()))
                            {
                                r["CHECK"] = FileType_Tree.SelectedNode.Checked;
                            }
                        }
                    }
                }
            }
            else //判断是否是点击报含子类型的树节点
            {
                if (FileType_Tree.SelectedNode.Parent != null)
                {
                    FileType_Tree.SelectedNode.SelectedImageIndex = 1;
                }
                else
                {
                    FileType_Tree.SelectedNode.SelectedImageIndex = 0;
                }
                if (SelectNodeText == FileType_Tree.SelectedNode.Text)
                {
                    return;
                }
                else
                {
                    SelectNodeText = FileType_Tree.SelectedNode.Text;
                }
                if (FileType_Tree.SelectedNode.Name != null)
                {
                    string fullPath = FileType_Tree.SelectedNode.Name.Replace(":", "").Replace("\\", "").Replace(" ", "").Replace("'", "''");
                    DataTable dt = dtBaseModeFileInfo;
                    dt.DefaultView.RowFilter = "";
                    dt.DefaultView.RowFilter = "FILESVISPATH = '" + fullPath + "'";

                    BaseMode_View.DataSource = dt.DefaultView;
                    if (BaseMode_View.Rows.Count > 11)
                    {
                        BaseMode_View.Columns["FILESNAME"].Width = 263;
                    }
                    else
                    {
                        BaseMode_View.Columns["FILESNAME"].Width = 280;
                    }
                    treeNodeCount_Lable.Text = BaseMode_View.Rows.Count + " files of total are in the current node.";
                    SetDataViewCellBackColor(BaseMode_View);
                }
            }
        }
        /// <summary>
        /// Copies a type-tree checkbox change onto the rows filed under the node and its
        /// descendants: FILEISFILETYPE in base mode, CHECK in RAW mode. Rows are found through
        /// listSource by node Name and then by primary key, so only rows already loaded are
        /// touched.
        /// </summary>
        private void FileType_Tree_CheckBoxStateChanged(object sender, CheckBoxStateChangedEventArgs e)
        {
            // Ignored during the scan.
            if (!PublicUntility.ParamLists.checkSearchFileIsFinished)
            {
                return;
            }
            if (e.State == CheckBoxState.Indeterminate)
            {
                //这个判断表示用户不是通过点击选中的节点.
                return;
            }
            else
            {
                // Same image rule as the node click: a child uses its parent's Tag plus 7, and a
                // group uses its own Tag.
                if (e.Node.Parent != null)
                {
                    e.Node.SelectedImageIndex = Convert.ToInt32(e.Node.Parent.Tag.ToString()) + 7;
                }
                else
                {
                    e.Node.SelectedImageIndex = Convert.ToInt32(e.Node.Tag.ToString());
                }
                DataRow row = null;
                if (searchType == PublicUntility.SeachMode_Enum.BaseMode)
                {
                    // For a group node, walks its extension nodes and, one level further, their
                    // page nodes. It sets the rows under each, then sets each descendant's box and
                    // the group's own.
                    if (e.Node.Nodes.Count > 0)
                    {
                        foreach (TreeNode node in e.Node.Nodes)
                        {
                            if (node.Nodes.Count > 0)
                            {
                                foreach (TreeNode pageNode in node.Nodes)
                                {
                                    // A page node's Name is the Tag plus a page number, and page 1
                                    // shares its Name with its extension node, so rows filed
                                    // before paging began are reached through page 1.
                                    if (listSource.ContainsKey(pageNode.Name))
                                    {
                                        foreach (DataRow listedRow in listSource[pageNode.Name])
                                        {
                                            row = dtBaseModeFileInfo.Rows.Find(listedRow["FILEINDEX"].ToString());
                                            row["FILEISFILETYPE"] = e.Node.Checked;
                                        }
                                    }
                                    FileType_Tree.SetNodeState(pageNode, e.Node.Checked ? CheckBoxState.Checked : CheckBoxState.UnChecked);
                                }
                            }
                            else if (listSource.ContainsKey(node.Name))
                            {
                                foreach (DataRow listedRow in listSource[node.Name])
                                {
                                    row = dtBaseModeFileInfo.Rows.Find(listedRow["FILEINDEX"].ToString());
                                    row["FILEISFILETYPE"] = e.Node.Checked;
                                }
                            }
                            FileType_Tree.SetNodeState(node, e.Node.Checked ? CheckBoxState.Checked : CheckBoxState.UnChecked);
                        }
                        FileType_Tree.SetNodeState(e.Node, e.Node.Checked ? CheckBoxState.Checked : CheckBoxState.UnChecked);
                    }
                    else
                    {
                        // For a leaf, sets its rows, then SetParentandBrotherNodeState brings the
                        // ancestors into line.
                        if (listSource.ContainsKey(e.Node.Name))
                        {
                            foreach (DataRow listedRow in listSource[e.Node.Name])
                            {
                                row = dtBaseModeFileInfo.Rows.Find(listedRow["FILEINDEX"].ToString());
                                row["FILEISFILETYPE"] = e.Node.Checked;
                            }

                        }

                        SetParentandBrotherNodeState(e.Node);
                        FileType_Tree.SetNodeState(e.Node, e.Node.Checked ? CheckBoxState.Checked : CheckBoxState.UnChecked);
                        FileType_Tree.SetTreeNodeState(e.Node, e.Node.Checked ? CheckBoxState.Checked : CheckBoxState.UnChecked);
                    }
                    // Rebinds the full DefaultView. Its current RowFilter is kept, so the list
                    // still shows the selected node's files.
                    BaseMode_View.DataSource = dtBaseModeFileInfo.DefaultView;
                }
                else
                {
                    // RAW mode does the same with CHECK. A group's extension node that has pages
                    // is handled through its pages only, by the continue.
                    if (e.Node.Nodes.Count > 0)
                    {
                        foreach (TreeNode node in e.Node.Nodes)
                        {
                            if (node.Nodes.Count > 0)
                            {
                                foreach (TreeNode pageNode in node.Nodes)
                                {
                                    if (listSource.ContainsKey(pageNode.Name))
                                    {
                                        foreach (DataRow listedRow in listSource[pageNode.Name])
                                        {
                                            row = dtRAWModeFileInfo.Rows.Find(listedRow["FILEINDEX"].ToString());
                                            row["CHECK"] = e.Node.Checked;
                                        }
                                    }

                                    FileType_Tree.SetNodeState(pageNode, e.Node.Checked ? CheckBoxState.Checked : CheckBoxState.UnChecked);

                                }
                                continue;
                            }
                            if (listSource.ContainsKey(node.Name))
                            {
                                foreach (DataRow listedRow in listSource[node.Name])
                                {
                                    row = dtRAWModeFileInfo.Rows.Find(listedRow["FILEINDEX"].ToString());
                                    row["CHECK"] = e.Node.Checked;
                                }
                            }
                        }
                        FileType_Tree.SetNodeState(e.Node, e.Node.Checked ? CheckBoxState.Checked : CheckBoxState.UnChecked);
                    }
                    else
                    {
                        if (listSource.ContainsKey(e.Node.Name))
                        {
                            foreach (DataRow listedRow in listSource[e.Node.Name])
                            {
                                row = dtRAWModeFileInfo.Rows.Find(listedRow["FILEINDEX"].ToString());
                                row["CHECK"] = e.Node.Checked;
                            }
                        }
                        FileType_Tree.SetNodeState(e.Node, e.Node.Checked ? CheckBoxState.Checked : CheckBoxState.UnChecked);
                        FileType_Tree.SetTreeNodeState(e.Node, e.Node.Checked ? CheckBoxState.Checked : CheckBoxState.UnChecked);
                        SetParentandBrotherNodeState(e.Node);

                    }


                    RAWMode_View.DataSource = dtRAWModeFileInfo.DefaultView;
                }


            }
        }

        /// <summary>
        /// Sets the parent's box from its children. If every sibling matches this node, the parent
        /// takes this node's state; any mismatch makes it Indeterminate, so a group with 2 of its 3
        /// extension nodes checked becomes Indeterminate. Only a parent with a single child passes
        /// the change further up, by recursion.
        /// </summary>
        private void SetParentandBrotherNodeState(TreeNode node)
        {
            if (node.Parent != null)
            {
                if (node.Parent.Nodes.Count == 1)
                {
                    FileType_Tree.SetNodeState(node.Parent, node.Checked ? CheckBoxState.Checked : CheckBoxState.UnChecked);
                    SetParentandBrotherNodeState(node.Parent);
                    return;
                }
                else
                {
                    // differentCount counts siblings whose Checked differs from this node's; the
                    // node itself always counts as matching.
                    int differentCount = 0;
                    foreach (TreeNode childNode in node.Parent.Nodes)
                    {
                        if (childNode.Checked != node.Checked)
                        {
                            differentCount++;
                        }
                    }
                    if (differentCount == node.Parent.Nodes.Count || differentCount == 0)
                    {
                        FileType_Tree.SetNodeState(node.Parent, node.Checked ? CheckBoxState.Checked : CheckBoxState.UnChecked);
                    }
                    else
                    {
                        FileType_Tree.SetNodeState(node.Parent, CheckBoxState.Indeterminate);
                    }
                }

            }
        }
        private void ShowTopPanelInfo_Tick_Tick(object sender, EventArgs e)
        {
            //取得扫描进度条的值
            PublicUntility.ParamLists.progressValue = (int)PublicUntility.ffPlayer.NativeMethods.doremisDrcoveryGetProgressValue();
            //取得预计剩余扫描时间
            if (searchType == PublicUntility.SeachMode_Enum.BaseMode)
            {
                // In base mode the remaining time is divided by the engine's VIDEO_TIME_BASE
                // constant before formatting; in RAW mode it is formatted as read.
                PublicUntility.ParamLists.Second_Left = PublicUntility.ParamLists.returnFullTimes(
                    (int)(PublicUntility.ffPlayer.NativeMethods.doremisDrcoveryGetRemainingTime() / PublicUntility.ffPlayer.NativeConstants.VIDEO_TIME_BASE));
            }
            else if (searchType == PublicUntility.SeachMode_Enum.RAWMode)
            {
                PublicUntility.ParamLists.Second_Left = PublicUntility.ParamLists.returnFullTimes(
                    (int)PublicUntility.ffPlayer.NativeMethods.doremisDrcoveryGetRemainingTime());
            }
            // Each tick adds its interval, so the time holds while Pause has the timer stopped.
            SpendTime += ShowTopPanelInfo_Tick.Interval;
            // returnFullTimes receives whole seconds, the accumulated milliseconds divided by
            // 1000.
            PublicUntility.ParamLists.time_spent = PublicUntility.ParamLists.returnFullTimes(SpendTime / 1000);

            // Status 2 is the state that SearchFile also treats as the end of the scan. From then
            // on the bar shows loading progress, itemInfoIndex over the dictionary size, held at
            // 99 until that share reaches 0.99. For example, 500 of 1000 loaded shows 99, 995 of
            // 1000 shows 99 (99.5 truncated), and 1000 of 1000 shows 100.
            if (PublicUntility.ffPlayer.NativeMethods.doremisDrcoveryGetStatus() == 2)
            {
                if ((itemInfoIndex / Convert.ToDouble(PublicUntility.ParamLists.DicfileItem1.Count)) < 0.99)
                {
                    this.progressBar1.Value = 99;
                }
                else
                {
                    this.progressBar1.Value = (int)((itemInfoIndex / Convert.ToDouble(PublicUntility.ParamLists.DicfileItem1.Count)) * 100);
                }
            }
            else
            {
                // During the scan the engine's value is scaled by 0.99 and truncated, so 80 shows
                // as 79 and 100 as 99.
                this.progressBar1.Value = (int)(PublicUntility.ParamLists.progressValue * 0.99);
            }
            progress_Label.Text = progressBar1.Value + " %";
            Seconds_Left_Label.Text = PublicUntility.ParamLists.Second_Left;
            time_Spent_Label.Text = PublicUntility.ParamLists.time_spent;
        }
        /// <summary>
        ///  定时把扫描到的文件信息加载到树和列表中
        /// </summary>
        private void BaseMode_Tick_Tick(object sender, EventArgs e)
        {
            try
            {
                // Disabled while a batch loads, so no other tick of this timer runs in the middle
                // of it. It is re-enabled after the batch or in the catch; after the finish branch
                // it stays off unless that call throws.
                BaseMode_Tick.Enabled = false;
                if (!isSearchFinish)
                {
                    Dictionary<int, PublicUntility.Recovery_FileItemInfo> foundItems = PublicUntility.ParamLists.DicfileItem1;
                    // The worker adds to the dictionary under the same lock.
                    lock (foundItems)
                    {
                        this.LoadBaseModeItemInfo(foundItems);   //性能差的主要代码
                    }
                    BaseMode_Tick.Enabled = true;
                }
                else
                {
                    // The scan is over, so this loads every remaining entry and finishes in one
                    // call.
                    BalanceItemInfo(itemInfoIndex);
                }
            }
            catch//如果报错向下轮询显示数据
            {
                // After a failed batch the timer is re-enabled, so the next tick carries on from
                // itemInfoIndex.
                BaseMode_Tick.Enabled = true;
            }
        }
        private void RawMode_Tick_Tick(object sender, EventArgs e)
        {
            try
            {
                // Same pattern as BaseMode_Tick_Tick, for RAW mode.
                RawMode_Tick.Enabled = false;
                if (!isSearchFinish)
                {
                    Dictionary<int, PublicUntility.Recovery_FileItemInfo> foundItems = PublicUntility.ParamLists.DicfileItem1;
                    lock (foundItems)
                    {
                        this.LoadRawModeItemInfo(foundItems);
                    }
                    RawMode_Tick.Enabled = true;
                }
                else
                {
                    BalanceItemInfoByRawMode(itemInfoIndex);
                }
            }
            catch
            {
                // Any exception while loading RAW entries ends the scan display. Memory is
                // collected, the other timers are stopped, the search thread is aborted,
                // RawMode_Tick is stopped and the bar is set to 100. The UI thread then sleeps for
                // one second.
                GC.Collect();
                BaseMode_Tick.Enabled = false;
                MemoryTrim_Tick.Enabled = false;
                ShowTopPanelInfo_Tick.Enabled = false;
                if (PublicUntility.ParamLists.threadUse != null)
                {
                    PublicUntility.ParamLists.threadUse.Abort();
                }
                RawMode_Tick.Enabled = false;
                progressBar1.Value = 100;
                Thread.Sleep(1000);
            }
        }
        private void MemoryTrim_Tick_Tick(object sender, EventArgs e)
        {
            //定时回收内存，不然内存占用过大
            GC.Collect();//启用系统回收机制
            // Waits for finalizers so the objects they release can be collected.
            GC.WaitForPendingFinalizers();//挂起当前线程，直到处理终结器队列的线程清空该队列为止
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                // On NT-family Windows, a working set size of -1, -1 asks the system to trim this
                // process's working set.
                PublicUntility.ffPlayer.NativeMethods.SetProcessWorkingSetSize(Process.GetCurrentProcess().Handle, -1, -1);
            }
        }
        /// <summary>
        /// 绑定预览内容，支持文本和图片类型
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void View_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks in column 0, the checkbox, or at a lower index do not preview.
            if (e.ColumnIndex <= 0)
            {
                return;
            }
            if (e.ColumnIndex > 0)
            {
                // Repeat clicks on the row already previewed are skipped.
                if (rowIndex == e.RowIndex)
                {
                    return;
                }
                else
                {
                    rowIndex = e.RowIndex;
                }
                viewControl view = null;
                ulong fileIndex = 0;
                ulong FileSize = 0;
                int ParentNodeExtensionID = 0;
                // Reads the native index, byte size and group id of the selected row from the
                // visible grid. The RAW grid uses differently named columns bound to the same
                // data.
                if (BaseMode_View.Visible)
                {
                    if (BaseMode_View.SelectedRows.Count <= 0)
                    {
                        return;
                    }
                    view = BaseMode_View;
                    // FILEINDEX holds the native index of the row's item, passed to the native read.
                    fileIndex = ulong.Parse(view.SelectedRows[0].Cells["FILEINDEX"].Value.ToString());
                    FileSize = ulong.Parse(view.SelectedRows[0].Cells["FILEVISSIZE"].Value.ToString());
                    ParentNodeExtensionID = int.Parse(view.SelectedRows[0].Cells["FILEPARENTEXTENSIONID"].Value.ToString());
                }
                else
                {
                    if (RAWMode_View.SelectedRows.Count <= 0)
                    {
                        return;
                    }
                    view = RAWMode_View;
                    fileIndex = ulong.Parse(view.SelectedRows[0].Cells["RawFileIndex"].Value.ToString());
                    FileSize = ulong.Parse(view.SelectedRows[0].Cells["RAWFILEVISSIZE"].Value.ToString());
                    ParentNodeExtensionID = int.Parse(view.SelectedRows[0].Cells["RAWFILEParentExtensionID"].Value.ToString());
                }
                // 20 * 1024 * 1024 is 20971520 bytes. Larger files are not read, and a message is
                // shown instead.
                if (FileSize > 20 * 1024 * 1024)
                {//大于20MB，则提示文件太大，不给预览
                    ShowPic_Panel.Visible = true;
                    richTextBox1.Visible = false;
                    ShowPicture_panel.Visible = false;
                    ShowPic_Panel.Dock = DockStyle.Fill;
                    ShowError_Label.Text = "The previewed file cannot exceed 20M.";
                    if (PublicUntility.ParamLists.checkSearchFileIsFinished)
                    {
                        ShowError_Label.Location = new Point((ShowPic_Panel.Width - ShowError_Label.Width) / 2, 40);
                    }
                    else
                    {
                        ShowError_Label.Location = new Point((ShowPic_Panel.Width - ShowError_Label.Width) / 2, 51);
                    }
                    return;
                }
                IntPtr pbuff = IntPtr.Zero;
                // Group id 5 gets a text preview and group 3 an image preview; any other id shows
                // a message without reading the file.
                if (ParentNodeExtensionID == 5)//对文本或html的预览
                {
                    // The buffer is exactly FileSize bytes. The native call fills it with the
                    // item's data, the bytes are copied into managed memory, and the buffer is
                    // freed at once.
                    pbuff = Marshal.AllocHGlobal(Convert.ToInt32(FileSize));//根据不同文件类型申请不同大小缓存
                    PublicUntility.ffPlayer.NativeMethods.doremisDrcoverySaveItemBuffer(fileIndex, pbuff, (int)FileSize, 0);
                    byte[] bytePic = new byte[FileSize];
                    Marshal.Copy(pbuff, bytePic, 0, bytePic.Length);
                    Marshal.FreeHGlobal(pbuff);

                    using (MemoryStream ss = new MemoryStream())
                    {
                        // Decodes the bytes as UTF-8 and re-encodes them as ISO-8859-1, which
                        // turns every character outside Latin-1, including the U+FFFD produced for
                        // invalid UTF-8, into '?' (63). checkBytes rejects any 63 or 0 byte. So
                        // "héllo" is shown, but Chinese text, binary data or a file containing a
                        // literal '?' gets the no-preview message.
                        string text = Encoding.UTF8.GetString(bytePic, 0, bytePic.Length);
                        byte[] data = System.Text.Encoding.GetEncoding("iso8859-1").GetBytes(text);
                        ss.Flush();
                        if (checkBytes(data) == 1)
                        {
                            richTextBox1.Visible = true;
                            ShowPic_Panel.Visible = false;
                            ShowPicture_panel.Visible = false;
                            richTextBox1.Dock = DockStyle.Fill;
                            richTextBox1.Text = "";
                            richTextBox1.Text = text;
                        }
                        else
                        {
                            ShowPic_Panel.Visible = true;
                            richTextBox1.Visible = false;
                            ShowPicture_panel.Visible = false;
                            ShowPic_Panel.Dock = DockStyle.Fill;
                            ShowError_Label.Text = "No preview available for this type of file.";
                            if (PublicUntility.ParamLists.checkSearchFileIsFinished)
                            {
                                ShowError_Label.Location = new Point((ShowPic_Panel.Width - ShowError_Label.Width) / 2, 90);
                            }
                            else
                            {
                                ShowError_Label.Location = new Point((ShowPic_Panel.Width - ShowError_Label.Width) / 2, 51);
                            }
                        }
                    }

                }
                else if (ParentNodeExtensionID == 3)
                {
                    pbuff = Marshal.AllocHGlobal(Convert.ToInt32(FileSize));//根据不同文件类型申请不同大小缓存
                    PublicUntility.ffPlayer.NativeMethods.doremisDrcoverySaveItemBuffer(fileIndex, pbuff, (int)FileSize, 0);
                    byte[] bytePic = new byte[FileSize];
                    Marshal.Copy(pbuff, bytePic, 0, bytePic.Length);
                    Marshal.FreeHGlobal(pbuff);
                    // Keeps the stream in the ms field instead of closing it, because a GDI+
                    // Bitmap made from a stream needs that stream to stay open. The previous
                    // stream is disposed here.
                    if (ms != null)
                    {
                        ms.Dispose();
                    }
                    ms = new MemoryStream(bytePic, true);
                    try
                    {
                        Image image = null;
                        ShowPic_PicBox.BackgroundImage = null;
                        ShowPicture_panel.HorizontalScroll.Value = 0;
                        // The picture panel is 126 pixels high while the progress panel still
                        // takes room, and 197 after the scan, once that panel is hidden.
                        if (PublicUntility.ParamLists.checkSearchFileIsFinished == false)
                        {
                            ShowPicture_panel.Height = 126;
                        }
                        else
                        {
                            ShowPicture_panel.Height = 197;
                        }
                        byte[] imageBytes = null;
                        MemoryStream pngStream = new MemoryStream();
                        // Decodes the bytes once, saves them as PNG into a second stream and loads
                        // the shown Image from that, so it does not depend on ms. A format that
                        // Bitmap cannot read throws here and lands in the catch.
                        Bitmap picture = new Bitmap(ms);
                        picture.Save(pngStream, System.Drawing.Imaging.ImageFormat.Png);
                        imageBytes = pngStream.ToArray();
                        picture.Dispose();
                        pngStream.Close();

                        MemoryStream imageStream = new MemoryStream(imageBytes);
                        image = System.Drawing.Image.FromStream(imageStream);
                        ShowPicture_panel.Visible = true;
                        richTextBox1.Visible = false;
                        ShowPic_Panel.Visible = false;
                        ShowPicture_panel.Dock = DockStyle.Fill;
                        int posY = 0;
                        // Centres the picture vertically only when it is shorter than the panel; a
                        // panel of 197 and an image of 100 give y 48, and taller images start at
                        // 0. The x position is (panel width - image width) / 2, which goes
                        // negative for images wider than the panel.
                        if (ShowPicture_panel.Height <= image.Height)
                        {
                            posY = 0;
                        }
                        else
                            posY = (ShowPicture_panel.Height - image.Height) / 2;
                        ShowPic_PicBox.Location = new Point((ShowPicture_panel.Width - image.Width) / 2, posY);
                        ShowPic_PicBox.Width = image.Width;
                        ShowPic_PicBox.Height = image.Height;
                        if (BaseMode_View.HorizontalScrollingOffset > 0)
                        {
                            BaseMode_View.HorizontalScrollingOffset = 0;
                        }

                        ShowPic_PicBox.Image = image;
                    }
                    catch
                    {
                        // On failure the stream is disposed and the message is centred in its
                        // panel.
                        ms.Dispose();
                        ShowPic_Panel.Visible = true;
                        richTextBox1.Visible = false;
                        ShowPicture_panel.Visible = false;
                        ShowPic_Panel.Dock = DockStyle.Fill;
                        ShowError_Label.Text = "No preview available for this type of file.";
                        ShowError_Label.Location = new Point((ShowError_Label.Parent.Width - ShowError_Label.Width) / 2, (ShowError_Label.Parent.Height - ShowError_Label.Height) / 2);

                    }
                }
                else
                {
                    ShowPic_Panel.Visible = true;
                    richTextBox1.Visible = false;
                    ShowPicture_panel.Visible = false;
                    ShowPic_Panel.Dock = DockStyle.Fill;
                    ShowError_Label.Text = "This type of file connot Preview.";
                    ShowError_Label.Location = new Point((ShowError_Label.Parent.Width - ShowError_Label.Width) / 2, (ShowError_Label.Parent.Height - ShowError_Label.Height) / 2);
                }
            }
        }

        /// <summary>
        /// A click on the File Size header reapplies the current node's filter and sorts by FILEFACTSIZE,
        /// ascending first and alternating on each later click. A click on any other header hides
        /// the arrow and makes the next size sort start ascending again.
        /// </summary>
        private void BaseMode_View_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Only the File Size header sorts. Its column holds formatted text, so the sort uses
            // the numeric FILEFACTSIZE instead.
            if (e.ColumnIndex == BaseMode_View.Columns["FILESIZE"].Index)
            {
                DataTable dt = dtBaseModeFileInfo;
                if (dt != null && dt.Rows.Count > 0)
                {
                    // Reapplies the selected node's filter from whichever tree is visible. With no
                    // node selected nothing is sorted, and sortDescending is left as it is.
                    if (Path_Tree.Visible)
                    {
                        if (Path_Tree.SelectedNode != null)
                        {
                            string fullPath = Path_Tree.SelectedNode.Name.Replace(":", "").Replace("\\", "").Replace(" ", "").Replace("'", "''");
                            dt.DefaultView.RowFilter = "";
                            dt.DefaultView.RowFilter = "FILESVISPATH = '" + fullPath + "'";
                        }
                        else
                        {
                            return;
                        }
                    }
                    else
                    {
                        if (FileType_Tree.SelectedNode != null)
                        {
                            dt.DefaultView.RowFilter = "";
                            dt.DefaultView.RowFilter = "FILEFILTER = '" + FileType_Tree.SelectedNode.Name + "'";
                        }
                        else
                        {
                            return;
                        }
                    }

                    ShowSoft_PicBox.Visible = true;
                    // Places the small arrow image at a fixed point over the File Size header and
                    // brings it in front of the grid.
                    ShowSoft_PicBox.Location = new Point(406, 9);
                    ShowSoft_PicBox.Size = new Size(9, 5);
                    DataView dv = dt.DefaultView;
                    string sortOrder = "";
                    if (sortDescending)
                    {
                        sortOrder = "FILEFACTSIZE DESC";
                        ShowSoft_PicBox.Image = brileDex.client.DataRecovery.Properties.Resources.Downsoft;
                    }
                    else
                    {
                        sortOrder = "FILEFACTSIZE ASC";
                        ShowSoft_PicBox.Image = brileDex.client.DataRecovery.Properties.Resources.Upsoft;
                    }
                    ShowSoft_PicBox.BringToFront();//放置最前面置顶
                    dv.Sort = sortOrder;
                    // Rebinds the sorted view to the grid for the current mode.
                    if (searchType == PublicUntility.SeachMode_Enum.BaseMode)
                    {
                        BaseMode_View.DataSource = dv;
                    }
                    else
                    {
                        RAWMode_View.DataSource = dv;
                    }
                    sortDescending = !sortDescending;
                }
            }
            else
            {
                sortDescending = false;
                ShowSoft_PicBox.Visible = false;
            }
        }
       
        /// <summary>
        /// Runs when the current cell's value is edited. EndEdit commits the new value to the bound
        /// row at once, so the tree box can be brought into line without waiting for the cell to
        /// lose focus.
        /// </summary>
        private void View_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (!PublicUntility.ParamLists.checkSearchFileIsFinished)
            {
                return;
            }
            DataGridView dgView = sender as DataGridView;
            dgView.EndEdit();
            bool check = false;
            // check is the clicked row's new flag, read from the column shown for the visible
            // tree.
            if (searchType == PublicUntility.SeachMode_Enum.BaseMode)
            {
                if (Path_Tree.Visible)
                {
                    check = bool.Parse(dgView.CurrentRow.Cells["colIsPath"].Value.ToString());
                }
                else
                {
                    check = bool.Parse(dgView.CurrentRow.Cells["colIsFileType"].Value.ToString());
                }
            }
            else
            {
                check = bool.Parse(dgView.CurrentRow.Cells[0].Value.ToString());
            }
            // With only one row listed, the node's box follows that row.
            if (dgView.Rows.Count == 1)
            {
                if (FileType_Tree.Visible)
                {
                    FileType_Tree.SelectedNode.Checked = !check;
                    FileType_Tree.SetNodeState(FileType_Tree.SelectedNode, check ? CheckBoxState.Checked : CheckBoxState.UnChecked);
                    FileType_Tree.SetTreeNodeCheckBoxChecked(FileType_Tree.SelectedNode, check ? CheckBoxState.Checked : CheckBoxState.UnChecked);
                    return;
                }
                else
                {
                    Path_Tree.SetNodeState(Path_Tree.SelectedNode, check ? CheckBoxState.UnChecked : CheckBoxState.Checked);
                    Path_Tree.SelectedNode.Checked = !check;
                    Path_Tree.SetTreeNodeCheckBoxChecked(Path_Tree.SelectedNode, check ? CheckBoxState.Checked : CheckBoxState.UnChecked);
                    return;
                }
            }

            // Otherwise counts the flagged rows among those shown. All flagged checks the node,
            // none flagged unchecks it, and anything in between makes it Indeterminate; 4 of 10
            // flagged gives Indeterminate.
            int checkedCount = 0;

            if (Path_Tree.Visible)
            {
                foreach (DataGridViewRow row in dgView.Rows)
                {
                    if (bool.Parse(row.Cells["colIsPath"].Value.ToString()))
                    {
                        checkedCount++;
                    }
                }
            }
            else
            {
                if (searchType == PublicUntility.SeachMode_Enum.BaseMode)
                {
                    foreach (DataGridViewRow row in dgView.Rows)
                    {
                        if (bool.Parse(row.Cells["colIsFileType"].Value.ToString()))
                        {
                            checkedCount++;
                        }
                    }
                }
                else
                {
                    foreach (DataGridViewRow row in dgView.Rows)
                    {
                        if (bool.Parse(row.Cells["RawFileCheck"].Value.ToString()))
                        {
                            checkedCount++;
                        }
                    }
                }

            }

            if (checkedCount == dgView.Rows.Count)
            {
                if (FileType_Tree.Visible)
                {
                    FileType_Tree.SelectedNode.Checked = !check;
                    FileType_Tree.SetTreeNodeCheckBoxChecked(FileType_Tree.SelectedNode, CheckBoxState.Checked);
                    return;
                }
                else
                {
                    Path_Tree.SelectedNode.Checked = !check;
                    Path_Tree.SetTreeNodeCheckBoxChecked(Path_Tree.SelectedNode, CheckBoxState.Checked);
                    return;
                }
            }
            else if (checkedCount == 0)
            {
                if (FileType_Tree.Visible)
                {
                    FileType_Tree.SelectedNode.Checked = !check;
                    FileType_Tree.SetTreeNodeCheckBoxChecked(FileType_Tree.SelectedNode, CheckBoxState.UnChecked);
                    return;
                }
                else
                {
                    Path_Tree.SelectedNode.Checked = !check;
                    Path_Tree.SetTreeNodeCheckBoxChecked(Path_Tree.SelectedNode, CheckBoxState.UnChecked);
                    return;
                }
            }
            else
            {
                if (Path_Tree.Visible)
                {
                    Path_Tree.SetNodeState(Path_Tree.SelectedNode, CheckBoxState.Indeterminate);
                    Path_Tree.SetTreeNodeCheckBoxChecked(Path_Tree.SelectedNode, CheckBoxState.Indeterminate);
                    return;
                }
                else
                {
                    FileType_Tree.SetNodeState(FileType_Tree.SelectedNode, CheckBoxState.Indeterminate);
                    FileType_Tree.SetTreeNodeCheckBoxChecked(FileType_Tree.SelectedNode, CheckBoxState.Indeterminate);
                    return;
                }
            }

        }

        /// <summary>
        /// Returns 1 for a non-empty array with no 63 ('?') and no 0 byte, and -1 otherwise,
        /// including for an empty array.
        /// </summary>
        private int checkBytes(byte[] bytes)
        {
            if (bytes.Length > 0)
            {
                for (int i = 0; i < bytes.Length; i++)
                {
                    byte b = bytes[i];
                    if (b == 63 || b == 0)
                    {
                        return -1;
                    }
                }
                return 1;
            }
            return -1;
        }

        #endregion
        #region Function Method
        /// <summary> 
        /// 后台线程读取扫描到的文件信息放入缓存字典，直到扫描结束
        /// </summary>
        private void SearchFile(object o)
        {
            // lastSearchCount is the native count seen on the previous pass.
            ulong lastSearchCount = 0;
            // Runs on the search thread until CanLoop is cleared. The counters and the shared
            // dictionary are reset first; the loader timers fetch the DicfileItem1 field on every
            // tick, so ticks after the reset see the new dictionary.
            ulong RecoveryFileCount = 1;
            PublicUntility.ParamLists.totalSize = 0;     //文件总大小初始化
            PublicUntility.ParamLists.FileCount = 1;
            fileCount = 1;
            PublicUntility.ParamLists.DicfileItem1 = new Dictionary<int, PublicUntility.Recovery_FileItemInfo>();
            PublicUntility.Recovery_FileItemInfo itemInfo = new PublicUntility.Recovery_FileItemInfo();
            IntPtr pbuf = IntPtr.Zero;
            while (CanLoop)
            {
                // The status is read before the count, so once it says the scan is over the count
                // read after it holds every item.
                bool isSearchOver = PublicUntility.ffPlayer.NativeMethods.doremisDrcoveryGetStatus() == 2;
                RecoveryFileCount = PublicUntility.ffPlayer.NativeMethods.doremisDrcoveryCurrentSearchCount();
                // On a pass where the count has not risen, nothing is read.
                if (RecoveryFileCount > lastSearchCount)
                {
                    // Entries are read only on passes where the native count has risen, from
                    // fileCount up to the count. For example, counts of 50 and then 80 on two
                    // passes read indices 1 to 50 and then 51 to 80.
                    while (fileCount <= (int)RecoveryFileCount)
                    {
                        pbuf = IntPtr.Zero;
                        //传入索引和索引信息指针，将结果放入指针所指向的地址
                        PublicUntility.ffPlayer.NativeMethods.doremisDrcoveryGetSearchIndexdata(ref pbuf, (ulong)fileCount);
                        // Marshal.PtrToStructure copies the native record into a managed struct,
                        // so itemInfo does not depend on pbuf afterwards.
                        itemInfo = (PublicUntility.Recovery_FileItemInfo)Marshal.PtrToStructure(pbuf, typeof(PublicUntility.Recovery_FileItemInfo));
                        // In all-types mode the dictionary key is the native index itself. In
                        // filtered mode only extensions found among the values of
                        // DicCheckFilterFileExtension are kept, keyed by FileCount 1, 2, 3 and so
                        // on, and DicEngineIndex maps each key to its native index.
                        if (PublicUntility.ParamLists.isSeacrchAllFileType)//如果是已找到的所有文件
                        {
                            PublicUntility.ffPlayer.NativeMethods.doremisDrcoveryGetFileGrounpType(itemInfo.extension);
                            lock (PublicUntility.ParamLists.DicfileItem1)
                            {
                                PublicUntility.ParamLists.DicfileItem1.Add(fileCount, itemInfo);
                            }
                            fileCount++;
                            // In all-types mode FileCount follows fileCount, so FileCount - 1 is
                            // the number of items read.
                            PublicUntility.ParamLists.FileCount = fileCount;
                        }
                        else   //如果是部分文件
                        {
                            if (PublicUntility.ParamLists.DicCheckFilterFileExtension.ContainsValue(itemInfo.extension))
                            {
                                PublicUntility.ffPlayer.NativeMethods.doremisDrcoveryGetFileGrounpType(itemInfo.extension);
                                lock (PublicUntility.ParamLists.DicfileItem1)
                                {
                                    DicEngineIndex[PublicUntility.ParamLists.FileCount] = fileCount;
                                    PublicUntility.ParamLists.DicfileItem1.Add(PublicUntility.ParamLists.FileCount, itemInfo);
                                }
                                PublicUntility.ParamLists.FileCount++;
                            }
                            fileCount++;
                        }

                    }
                }
                // The thread ends once the scan is over and the loader is within 1000 entries of
                // the end. With 5000 entries and itemInfoIndex 4200 it sets isSearchFinish, and
                // the next loader tick calls the balance method for the last 800; at 3000 it keeps
                // polling until the batches catch up. With fewer than 1000 entries, any index
                // passes.
                if (isSearchOver && itemInfoIndex >= PublicUntility.ParamLists.DicfileItem1.Count - 1000)
                {
                    // If every entry is already loaded, GetFileFinished is called directly from
                    // this thread and passes itself to the UI thread.
                    if (itemInfoIndex >= PublicUntility.ParamLists.DicfileItem1.Count)
                    {
                        this.GetFileFinished();
                    }
                    else
                    {
                        isSearchFinish = true;
                    }
                    this.CanLoop = false;
                }
                if (!PublicUntility.ParamLists.checkSearchFileIsFinished)
                {
                    Thread.Sleep(10);
                }
                // Remembers this pass's count, so the next pass reads only when the engine reports
                // more items.
                lastSearchCount = RecoveryFileCount;
            }
        }

        /// <summary>
        /// Loads dictionary entries into the trees and the table on the UI thread, starting from
        /// the key after itemInfoIndex. Keys start at 1, so with itemInfoIndex 0 the first key read
        /// is 1. In filtered mode every key up to Count loads in one call.
        /// </summary>
        private void LoadBaseModeItemInfo(object DicItemInfo)
        {
            // The caller holds the lock on this dictionary for the whole call.
            Dictionary<int, PublicUntility.Recovery_FileItemInfo> DicFileItemInfo = (Dictionary<int, PublicUntility.Recovery_FileItemInfo>)DicItemInfo;
            int i = itemInfoIndex;
            if (!PublicUntility.ParamLists.isSeacrchAllFileType)
            {
                // Filtered scans load every new entry in one call.
                while (i < DicFileItemInfo.Count)
                {
                    itemInfoIndex = i = i + 1;
                    itemInfoSize += DicFileItemInfo[i].file_Size;
                    int parentTypeIndex = PublicUntility.ffPlayer.NativeMethods.doremisDrcoveryGetFileGrounpType(DicFileItemInfo[i].extension);
                    // The order for each entry is fixed. Clear the pending node lists, let
                    // SetFileTypeTreeNode queue type nodes and set PubNodeTag, let LoadTreeNode
                    // queue path nodes and add the row under that tag, then flush the queued nodes
                    // into the trees.
                    fileTypeNodes.Clear();
                    filePathNodes.Clear();
                    SetFileTypeTreeNode(parentTypeIndex, DicFileItemInfo[i].extension.ToLower());
                    LoadTreeNode(DicFileItemInfo[i], i, parentTypeIndex);
                    AddTreeNodeByFile();
                }
                // File_label shows how many entries are loaded.
                File_label.Text = itemInfoIndex.ToString();
            }
            else
            {
                // All-types scans load 417 entries per call, and only while more than 417 remain
                // beyond itemInfoIndex. With 1000 entries, calls load keys 1 to 417, then 418 to
                // 834, then nothing; the last 166 wait for BalanceItemInfo.
                if (i < PublicUntility.ParamLists.DicfileItem1.Count && DicFileItemInfo.Count > 417
                    && i + 417 < PublicUntility.ParamLists.DicfileItem1.Count)
                {
                    BaseMode_Tick.Enabled = true;
                    try
                    {
                        // Exceptions inside the batch are swallowed. itemInfoIndex already points
                        // at the entry that failed, so the next call starts after it.
                        for (int j = 0; j < 417; j++)
                        {
                            itemInfoIndex = i = i + 1;
                            itemInfoSize += DicFileItemInfo[i].file_Size;
                            int parentTypeIndex = PublicUntility.ffPlayer.NativeMethods.doremisDrcoveryGetFileGrounpType(DicFileItemInfo[i].extension);
                            fileTypeNodes.Clear();
                            filePathNodes.Clear();
                            SetFileTypeTreeNode(parentTypeIndex, DicFileItemInfo[i].extension.ToLower());
                            LoadTreeNode(DicFileItemInfo[i], i, parentTypeIndex);
                            AddTreeNodeByFile();
                        }
                        File_label.Text = itemInfoIndex.ToString();
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }
        /// <summary>
        /// RAW counterpart of LoadBaseModeItemInfo. It builds no path tree, adds rows to
        /// dtRAWModeFileInfo, and uses all-types batches of 426 entries under the same rule that
        /// more than a batch must remain.
        /// </summary>
        private void LoadRawModeItemInfo(object DicItemInfo)
        {
            Dictionary<int, PublicUntility.Recovery_FileItemInfo> DicFileItemInfo = (Dictionary<int, PublicUntility.Recovery_FileItemInfo>)DicItemInfo;
            int i = itemInfoIndex;
            if (!PublicUntility.ParamLists.isSeacrchAllFileType)
            {
                while (i < DicFileItemInfo.Count)
                {
                    itemInfoIndex = i = i + 1;
                    itemInfoSize += DicFileItemInfo[i].file_Size;

                    int parentTypeIndex = PublicUntility.ffPlayer.NativeMethods.doremisDrcoveryGetFileGrounpType(DicFileItemInfo[i].extension);
                    fileTypeNodes.Clear();
                    filePathNodes.Clear();
                    SetFileTypeTreeNode(parentTypeIndex, DicFileItemInfo[i].extension.ToLower());
                    GetGridViewDataSourceByRawMode(DicFileItemInfo[i], i, PubNodeTag, parentTypeIndex);
                    AddTreeNodeByFile();
                }
                File_label.Text = itemInfoIndex.ToString();
            }
            else
            {
                if (i < PublicUntility.ParamLists.DicfileItem1.Count && DicFileItemInfo.Count > 426
                    && i + 426 < PublicUntility.ParamLists.DicfileItem1.Count)
                {
                     for (int j = 0; j < 426; j++)
                    {
                        itemInfoIndex = i = i + 1;
                        itemInfoSize += DicFileItemInfo[i].file_Size;

                        int parentTypeIndex = PublicUntility.ffPlayer.NativeMethods.doremisDrcoveryGetFileGrounpType(DicFileItemInfo[i].extension);
                        fileTypeNodes.Clear();
                        filePathNodes.Clear();
                        SetFileTypeTreeNode(parentTypeIndex, DicFileItemInfo[i].extension.ToLower());
                        GetGridViewDataSourceByRawMode(DicFileItemInfo[i], i, PubNodeTag, parentTypeIndex);

                        AddTreeNodeByFile();
                    }
                }
            }
            File_label.Text = itemInfoIndex.ToString();
        }
        /// <summary>
        /// 扫描结束后将剩余的文件信息添加到树和列表中，然后完成搜索
        /// </summary>
        /// <param name="o"></param>
        private void BalanceItemInfo(object o)
        {
            // Starts after itemInfoIndex, the last key already loaded, and loads up to the last
            // key; keys start at 1.
            int i = (int)o;
            while (i < PublicUntility.ParamLists.DicfileItem1.Count)
            {
                itemInfoIndex = i = i + 1;
                itemInfoSize += PublicUntility.ParamLists.DicfileItem1[i].file_Size;
                int parentTypeIndex = PublicUntility.ffPlayer.NativeMethods.doremisDrcoveryGetFileGrounpType(PublicUntility.ParamLists.DicfileItem1[i].extension);
                fileTypeNodes.Clear();
                filePathNodes.Clear();
                SetFileTypeTreeNode(parentTypeIndex, PublicUntility.ParamLists.DicfileItem1[i].extension.ToLower());
                LoadTreeNode(PublicUntility.ParamLists.DicfileItem1[i], i, parentTypeIndex);
                AddTreeNodeByFile();
            }
            GetFileFinished();

        }
        /// <summary>
        /// RAW counterpart of BalanceItemInfo: loads the rest of the entries into the RAW table,
        /// then finishes.
        /// </summary>
        private void BalanceItemInfoByRawMode(object o)
        {
            int i = (int)o;
            while (i < PublicUntility.ParamLists.DicfileItem1.Count)
            {
                itemInfoIndex = i = i + 1;
                itemInfoSize += PublicUntility.ParamLists.DicfileItem1[i].file_Size;
                int parentTypeIndex = PublicUntility.ffPlayer.NativeMethods.doremisDrcoveryGetFileGrounpType(PublicUntility.ParamLists.DicfileItem1[i].extension);
                fileTypeNodes.Clear();
                filePathNodes.Clear();
                SetFileTypeTreeNode(parentTypeIndex, PublicUntility.ParamLists.DicfileItem1[i].extension.ToLower());
                GetGridViewDataSourceByRawMode(PublicUntility.ParamLists.DicfileItem1[i], i, PubNodeTag, parentTypeIndex);
                AddTreeNodeByFile();
            }
            this.GetFileFinished();

        }

        /// <summary>
        /// 添加报失树节点
        /// </summary>
        /// <param name="fileItemInfo"></param>
        /// <param name="Index"></param>
        /// <param name="fileParentExtensionId"></param>
        private void LoadTreeNode(PublicUntility.Recovery_FileItemInfo fileItemInfo, int Index, int fileParentExtensionId)
        {
            #region
            // Files the row under one of three path kinds. An empty fullpath goes under Invalid
            // Path\Missing Path (row type 1). A path whose first segment is neither the root's
            // text nor its first letter goes under Invalid Path\Incomplete Path, with its folders
            // rebuilt below (type 2). Any other path has its folders built under the root (type
            // 3). With root "D:", both "D:\a\b\f.txt" and "D\a\f.txt" are type 3, and "C:\x\f.txt"
            // is type 2.
            if (fileItemInfo.fullpath == "")
            {
                TreeNode parentNode = null, parentFirstNode = null;
                if (!isCreateLoseFolder)
                {
                    GetTreeByParentTree(null);
                    parentNode = new TreeNode();
                    // The Name is the root text plus "\Invalid Path", the key that the lookups in
                    // the else branches use once AddTreeNodeByFile has added the node to the tree.
                    parentNode.Name = FindNode[0].Text + "\\Invalid Path";
                    parentNode.Text = "Invalid Path";
                    parentNode.Tag = "";
                    filePathNodes.Add(FindNode[0].Nodes, parentNode);
                    isCreateLoseFolder = true;
                }
                else
                {
                    parentNode = MiddleForms.losefileForm.Path_Tree.Nodes[0].Nodes[MiddleForms.losefileForm.Path_Tree.Nodes[0].Text + "\\Invalid Path"];
                }
                if (!isCreateLoseFolderChild)
                {
                    parentFirstNode = new TreeNode();
                    parentFirstNode.Name = parentNode.Name + "\\Missing Path";
                    parentFirstNode.Text = "Missing Path";
                    parentFirstNode.Tag = "";
                    filePathNodes.Add(parentNode.Nodes, parentFirstNode);
                    isCreateLoseFolderChild = true;
                }
                else
                {
                    parentFirstNode = MiddleForms.losefileForm.Path_Tree.Nodes[0].Nodes[MiddleForms.losefileForm.Path_Tree.Nodes[0].Text + "\\Invalid Path"].Nodes[parentNode.Name + "\\Incomplete Path"];
                }
                GetGridViewDataSourceByBaseMode(fileItemInfo, 1, Index, PubNodeTag, fileParentExtensionId);
                return;
            }
            else
            {
                // Splitting on backslash turns "D:\a\b\f.txt" into D:, a, b and f.txt; the last
                // segment is the file name and never becomes a node.
                string[] RealNodeText = fileItemInfo.fullpath.Split('\\');
                if (RealNodeText[0] != Path_Tree.Nodes[0].Text &&
                    RealNodeText[0] != Path_Tree.Nodes[0].Text.Substring(0, 1))
                {
                    TreeNode parentNode = null, parentFirstNode = null;
                    if (!isCreateLoseFolder)
                    {
                        GetTreeByParentTree(null);
                        parentNode = new TreeNode();
                        parentNode.Name = FindNode[0].Text + "\\Invalid Path";
                        parentNode.Text = "Invalid Path";
                        parentNode.Tag = "";
                        filePathNodes.Add(FindNode[0].Nodes, parentNode);
                        isCreateLoseFolder = true;
                    }
                    else
                    {
                        parentNode = MiddleForms.losefileForm.Path_Tree.Nodes[0].Nodes[MiddleForms.losefileForm.Path_Tree.Nodes[0].Text + "\\Invalid Path"];
                    }
                    if (!isCreateLoseFolderChildPath)
                    {
                        parentFirstNode = new TreeNode();
                        parentFirstNode.Name = parentNode.Name + "\\Incomplete Path";
                        parentFirstNode.Text = "Incomplete Path";
                        parentFirstNode.Tag = "";
                        filePathNodes.Add(parentNode.Nodes, parentFirstNode);
                        isCreateLoseFolderChildPath = true;
                    }
                    else
                    {
                        parentFirstNode = MiddleForms.losefileForm.Path_Tree.Nodes[0].Nodes[MiddleForms.losefileForm.Path_Tree.Nodes[0].Text + "\\Invalid Path"].Nodes[parentNode.Name + "\\Incomplete Path"];
                    }
                    // Builds the full path, first segment included, under Incomplete Path.
                    GetNodeIncomplete(parentFirstNode, RealNodeText, 0);
                    GetGridViewDataSourceByBaseMode(fileItemInfo, 2, Index, PubNodeTag, fileParentExtensionId);
                    return;
                }
                else
                {
                    GetTreeByParentTree(null);
                    // Starts at segment 1, because segment 0 is the drive that the root already
                    // stands for.
                    GetNodeIncomplete(FindNode[0], RealNodeText, 1);
                    GetGridViewDataSourceByBaseMode(fileItemInfo, 3, Index, PubNodeTag, fileParentExtensionId);
                    return;
                }
            }
            #endregion
        }

        /// <summary>
        /// 文件和目录搜索结束，更新文件和目录信息
        /// </summary>
        private void GetFileFinished()
        {
            // Stops all four timers. When called from the worker thread it then reruns itself on
            // the UI thread through Invoke, which stops them again there before updating the
            // controls.
            ShowTopPanelInfo_Tick.Stop();
            BaseMode_Tick.Stop();
            MemoryTrim_Tick.Stop();
            RawMode_Tick.Stop();
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(this.GetFileFinished));
            }
            else
            {
                // FileCount starts at 1 and ends one past the number of items read, so FileCount -
                // 1 is the count shown; three items leave it at 4.
                Total_Label.Text = "File(s) Found:" + PublicUntility.ParamLists.GetFileSizeString((long)itemInfoSize) + " in " + (PublicUntility.ParamLists.FileCount - 1).ToString() + " file(s)";
                panel_progress.Visible = false;
                ShowPic_Panel.BackgroundImage = null;
                ShowPic_Panel.BackgroundImage = brileDex.client.DataRecovery.Properties.Resources.find_moren;
                ShowError_Label.Location = new Point((ShowError_Label.Parent.Width - ShowError_Label.Width) / 2, (ShowError_Label.Parent.Height - ShowError_Label.Height) / 2);
                // Re-enables the leave, save and recovery controls and turns off Stop, Pause and
                // Resume, since the scan cannot be continued.
                Home_Label.Enabled = Home_Button.Enabled = true;
                Back_Label.Enabled = Back_Button.Enabled = true;
                Savecan_Label.Enabled = SaveScan_Button.Enabled = true;
                Recovery_Label.Enabled = Recovery_Button.Enabled = true;
                Stop_Label.Enabled = Stop_Button.Enabled = false;
                Pause_Label.Enabled = Pause_Button.Enabled = false;
                Resume_Label.Enabled = Resume_Button.Enabled = false;
                // Makes the checkbox columns of the visible grid editable, so selecting files for
                // recovery starts only now.
                if (RAWMode_View.Visible)
                {
                    RAWMode_View.Columns["RawFileCheck"].ReadOnly = false;
                }
                else
                {
                    BaseMode_View.Columns["colIsPath"].ReadOnly = false;
                    BaseMode_View.Columns["colIsFileType"].ReadOnly = false;
                }
                // Set last. Most handlers read this flag before allowing leaving, saving, recovery
                // and checkbox changes.
                PublicUntility.ParamLists.checkSearchFileIsFinished = true;
            }

        }
        /// <summary>
        /// 添加报失树节点
        /// </summary>
        /// <param name="parentNode"></param>
        /// <param name="nodeText"></param>
        /// <param name="index"></param>
        private void GetNodeIncomplete(TreeNode parentNode, string[] nodeText, int index)
        {
            // Walks or builds the path-tree folders for nodeText from segment index onward,
            // stopping before the last segment, which is the file name. An existing child with the
            // same Text is reused; otherwise a new node is queued and the walk continues under it.
            // For "D:\a\b\f.txt" under a root with no children, starting at index 1 queues a and
            // then b.
            if (index >= nodeText.Length - 1)
            {
                return;
            }
            else
            {
                bool isNewFolder = true;
                for (int i = 0; i < parentNode.Nodes.Count; i++)
                {
                    // An empty segment, such as one produced by a doubled backslash, matches no
                    // child.
                    if (nodeText[index] != "")
                    {
                        if (parentNode.Nodes[i] != null)
                        {
                            if (nodeText[index] == parentNode.Nodes[i].Text)
                            {
                                isNewFolder = false;
                                index++;
                                GetNodeIncomplete(parentNode.Nodes[i], nodeText, index);
                                break;
                            }
                        }
                    }

                }
                if (isNewFolder)
                {
                    TreeNode node = new TreeNode();
                    node.Text = nodeText[index];
                    // The Name is the parent's Name plus the segment, so it forms the full folder
                    // path, such as "D:\a\b", that the path handlers flatten for FILESVISPATH
                    // filters and use in LIKE selections.
                    node.Name = parentNode.Name + "\\" + nodeText[index];
                    // The Tag is the parent's Tag with "10" appended, so it grows by two
                    // characters per level.
                    node.Tag = parentNode.Tag.ToString() + "10";
                    filePathNodes.Add(parentNode.Nodes, node);
                    index++;
                    GetNodeIncomplete(node, nodeText, index);
                }
            }
        }
        /// <summary>
        /// Builds one base-mode row for an item. Type is the path kind chosen by LoadTreeNode,
        /// fileIndex is the dictionary key, and NodeTag is PubNodeTag, the type-tree node the row
        /// is filed under.
        /// </summary>
        private void GetGridViewDataSourceByBaseMode(PublicUntility.Recovery_FileItemInfo itemInfo, int Type, int fileIndex, string NodeTag, int fileParentExtensionId)
        {
            rowFileInfo = dtBaseModeFileInfo.NewRow();
            rowFileInfo["FILESNAME"] = itemInfo.filename;
            // recoveryProportion 100 gives Good, 0 gives Bad and any other value gives Poor, each
            // with its status image.
            if (itemInfo.recoveryProportion == 100)
            {
                rowFileInfo["FILEIMAGE"] = btCanReCovery;
                rowFileInfo["STATUS"] = "Good";
            }
            else if (itemInfo.recoveryProportion == 0)
            {
                rowFileInfo["STATUS"] = "Bad";
                rowFileInfo["FILEIMAGE"] = btUnrecovery;
            }
            else
            {
                rowFileInfo["STATUS"] = "Poor";
                rowFileInfo["FILEIMAGE"] = btMayBeReCovery;
            }
            switch (Type)
            {
                case 1:
                    rowFileInfo["FILESPATH"] = MiddleForms.losefileForm.Path_Tree.Nodes[0].Text + "\\Invalid Path\\Missing Path\\";
                    // FILESVISPATH is the path with ':', spaces and backslashes removed, the same
                    // flattening the path-tree handlers apply to node Names before filtering. With
                    // root text "D:", this case stores FILESPATH "D:\Invalid Path\Missing Path\"
                    // and FILESVISPATH "DInvalidPathMissingPath".
                    rowFileInfo["FILESVISPATH"] = (MiddleForms.losefileForm.Path_Tree.Nodes[0].Text.Replace(":", "") + "\\Invalid Path\\Missing Path").Replace(" ", "").Replace("\\", "");
                    break;
                case 2:
                    rowFileInfo["FILESVISPATH"] = (MiddleForms.losefileForm.Path_Tree.Nodes[0].Text.Replace(":", "") + "\\Invalid Path\\Incomplete Path\\" + itemInfo.fullpath).Replace(":", "").Replace(" ", "").Replace("\\", "");
                    rowFileInfo["FILESPATH"] = MiddleForms.losefileForm.Path_Tree.Nodes[0].Text + "\\Invalid Path\\Incomplete Path\\" + itemInfo.fullpath;
                    break;
                case 3:
                    if (itemInfo.fullpath.Length > 0)
                    {
                        rowFileInfo["FILESVISPATH"] = itemInfo.fullpath.Replace(":", "").Replace(" ", "").Replace("\\", "");
                        rowFileInfo["FILESPATH"] = itemInfo.fullpath;
                    }
                    break;
                default:
                    break;
            }
            // FILESIZE is display text. FILEFACTSIZE keeps the number that the size sort in
            // BaseMode_View_ColumnHeaderMouseClick orders by.
            rowFileInfo["FILESIZE"] = PublicUntility.ParamLists.GetDisksizeString((long)itemInfo.file_Size);
            rowFileInfo["FILEFACTSIZE"] = itemInfo.file_Size;
            rowFileInfo["CREATETIME"] = PublicUntility.ParamLists.returnfllYearMonthDay(itemInfo.createtime.ToString());
            rowFileInfo["MODIFIEDTIME"] = PublicUntility.ParamLists.returnfllYearMonthDay(itemInfo.modifytime.ToString());

            // In a filtered scan the dictionary key is turned into the native index through
            // DicEngineIndex before the duplicate check, so FILEINDEX always holds the native
            // index. An index already in the table returns here and the row is dropped.
            if (!PublicUntility.ParamLists.isSeacrchAllFileType)
            {
                fileIndex = DicEngineIndex[fileIndex];
            }
            if (dtBaseModeFileInfo.Rows.Find(fileIndex) != null)
            {
                return;
            }
            rowFileInfo["FILEINDEX"] = fileIndex;
            rowFileInfo["FILEVISSIZE"] = itemInfo.file_Size;

            // Adds the row to the list kept for NodeTag, creating the list for a new tag; the
            // Remove and Add put the same list back under the same key.
            if (listSource.ContainsKey(NodeTag))
            {
                List<DataRow> listModel = listSource[NodeTag];
                listModel.Add(rowFileInfo);
                listSource.Remove(NodeTag);
                listSource.Add(NodeTag, listModel);
            }
            else
            {
                List<DataRow> listModel = new List<DataRow>();
                listModel.Add(rowFileInfo);
                listSource.Remove(NodeTag);
                listSource.Add(NodeTag, listModel);
            }
            rowFileInfo["FILEFILTER"] = NodeTag;
            rowFileInfo["FILEPARENTEXTENSIONID"] = fileParentExtensionId;
            // Both recovery flags start true, so every found file is selected for recovery until
            // it is unchecked.
            rowFileInfo["FILEISPATH"] = true;
            rowFileInfo["FILEISFILETYPE"] = true;
            // The extension is stored in lower case.
            string extension = itemInfo.extension.ToLower();
            rowFileInfo["FILEEXTENSION"] = extension;
            //isCheck为真说明扩展名集合中无此类型
            //isCheck为假则说明有，循环判断是否有相同后缀
            isUnlistedExtension = true;
            // FILEEXTENSIONID comes from ExtensionType. An extension already listed reuses its
            // key; otherwise it is added there and the row takes the key it was added under.
            foreach (int key in PublicUntility.ParamLists.ExtensionType.Keys)
            {
                if (PublicUntility.ParamLists.ExtensionType[key] == extension)
                {
                    rowFileInfo["FILEEXTENSIONID"] = key;
                    isUnlistedExtension = false;
                    dtBaseModeFileInfo.Rows.Add(rowFileInfo);
                    break;
                }
            }
            // For an unlisted extension the key is 1 when the list is empty, otherwise one more
            // than the last key, and the row takes that key. ExtensionCount becomes the list size
            // plus one, so listing "gif" after 2 entries gives key 3 and ExtensionCount 4.
            if (isUnlistedExtension)
            {
                if (PublicUntility.ParamLists.ExtensionType.Keys.Count == 0)
                {
                    PublicUntility.ParamLists.ExtensionType.Add(1, itemInfo.extension);
                }
                else
                {
                    PublicUntility.ParamLists.ExtensionType.Add(PublicUntility.ParamLists.ExtensionType.Keys.Last() + 1, itemInfo.extension);
                }
                PublicUntility.ParamLists.ExtensionCount = PublicUntility.ParamLists.ExtensionType.Count + 1;
                rowFileInfo["FILEEXTENSIONID"] = PublicUntility.ParamLists.ExtensionType.Keys.Last();
                dtBaseModeFileInfo.Rows.Add(rowFileInfo);
            }
        }
        /// <summary>
        /// RAW row builder. It uses the same key translation and duplicate check as base mode, and
        /// marks the new row CHECK true, so every found file starts selected.
        /// </summary>
        private void GetGridViewDataSourceByRawMode(PublicUntility.Recovery_FileItemInfo itemInfo, int fileIndex, string NodeTag, int ParentNodeExtensionID)
        {
            if (!PublicUntility.ParamLists.isSeacrchAllFileType)
            {
                fileIndex = DicEngineIndex[fileIndex];
            }
            rowFileInfo = dtRAWModeFileInfo.NewRow();
            rowFileInfo["CHECK"] = true;
            if (dtRAWModeFileInfo.Rows.Find(fileIndex) != null)
            {
                return;
            }
            rowFileInfo["FILEINDEX"] = fileIndex;
            rowFileInfo["FILESNAME"] = itemInfo.filename;
            string extension = itemInfo.extension.ToLower();
            rowFileInfo["FILETYPENAME"] = extension;
            // Group name from the last SetFileTypeTreeNode call.
            rowFileInfo["FILEPARENTTYPENAME"] = ParentNodeName;
            if (listSource.ContainsKey(NodeTag))
            {
                List<DataRow> listModel = listSource[NodeTag];
                listModel.Add(rowFileInfo);
                listSource.Remove(NodeTag);
                listSource.Add(NodeTag, listModel);
            }
            else
            {
                List<DataRow> listModel = new List<DataRow>();
                listModel.Add(rowFileInfo);
                listSource.Remove(NodeTag);
                listSource.Add(NodeTag, listModel);
            }
            rowFileInfo["FILEFILTER"] = NodeTag;
            // FILEVISSIZE keeps the byte size that the preview reads; FILEDISSIZE is its display
            // text.
            rowFileInfo["FILEVISSIZE"] = (Int64)itemInfo.file_Size;
            rowFileInfo["FILEDISSIZE"] = PublicUntility.ParamLists.GetDisksizeString((long)itemInfo.file_Size);
            rowFileInfo["FILEPARENTEXTENSIONID"] = ParentNodeExtensionID;
            dtRAWModeFileInfo.Rows.Add(rowFileInfo);
        }
        /// <summary>
        /// 缓存字典文件类型集合，添加常规文件类型，节点，额外类型独一无二添加到父节点，根据父类型索引对应相应的节点
        /// </summary>
        /// <param name="parentType"></param>
        /// <param name="extension"></param>
        private void SetFileTypeTreeNode(int parentType, string extension)
        {
            // Queues the type-tree nodes for one extension and sets PubNodeTag to the node the
            // file is filed under. A group node per parentType has Tag parentType and Name Tag
            // plus "-"; an extension node under it has its Tag from GetNodeTag and Name Tag plus
            // "-01". DicSameTreeNodeCount counts files per extension node and drives paging. The
            // search covers only nodes already in FileType_Tree, so it depends on
            // AddTreeNodeByFile running after each item.
            try
            {
                string targetText = PublicUntility.ParamLists.GetFileGroupByFileType(parentType);//根据父类型取得文件类别名称
                string tag = parentType.ToString();//父类型索引
                // An unknown group shows a message and returns without changing PubNodeTag.
                if (targetText == "")
                {
                    MsgBox.Show("Information", "\r\n\r\n\r\n\r\nGet Type Error.", 8);
                    return;
                }
                // Empty tree: the first item creates its group node and extension node, with a
                // count of 1.
                if (MiddleForms.losefileForm.FileType_Tree.Nodes.Count == 0)//如果类型树没有节点
                {
                    //最外边文件类型节点
                    TreeNode parentNode = new TreeNode(targetText);//根据父类型创建类型父节点
                    parentNode.Tag = parentType.ToString();//父节点索引为对应的父类型索引
                    parentNode.Text = targetText;//节点文本索引为父类型
                    parentNode.Name = parentNode.Tag + "-";//节点编号文本为1的节点名为类型索引加横线
                    ParentNodeName = targetText;//父类型名为文本名
                    PubNodeTag = parentNode.Name;
                    fileTypeNodes.Add(MiddleForms.losefileForm.FileType_Tree.Nodes, parentNode);

                    //里面文件扩展名节点
                    TreeNode node = new TreeNode(extension);//创建扩展名节点
                    node.Tag = GetNodeTag(node);//节点标签为扩展名全文件类型集合值
                    node.Text = extension;//节点文本索引为扩展名
                    node.Name = node.Tag + "-01";//节点编号文本为1的节点名为类型索引加0一和横线
                    PubNodeTag = node.Name;
                    fileTypeNodes.Add(parentNode.Nodes, node);
                    PublicUntility.ParamLists.DicSameTreeNodeCount.Add(node, 1);
                }
                else
                {
                    bool isNewExtension = true;//表示这个扩展名没有在树上是新类型
                    int j;
                    for (j = 0; j < MiddleForms.losefileForm.FileType_Tree.Nodes.Count; j++)
                    {
                        // Finds the group node whose Tag is this parentType, then the extension
                        // node with the same Text under it.
                        if (FileType_Tree.Nodes[j].Tag.ToString() == tag)//如果树上类型存在，找出匹配的父类型节点
                        {
                            ParentNodeName = PublicUntility.ParamLists.GetFileGroupByFileType(parentType);
                            NodeFileTypeParent = MiddleForms.losefileForm.FileType_Tree.Nodes[j];
                            for (int i = 0; i < NodeFileTypeParent.Nodes.Count; i++)//循环遍历已存在的所有子节点
                            {
                                if (NodeFileTypeParent.Nodes[i].Text == extension)//如果子节点的文本和要比较的扩展名是一样，
                                {//表示已和扩展名在树上存在
                                    isNewExtension = false;//如果树上已存在，表示这个扩展名不是新类型
                                    // Counts this file against its extension node; the first file
                                    // was counted when the node was made.
                                    if (PublicUntility.ParamLists.DicSameTreeNodeCount.ContainsKey(NodeFileTypeParent.Nodes[i]))
                                    {
                                        PublicUntility.ParamLists.DicSameTreeNodeCount[NodeFileTypeParent.Nodes[i]] =
                                            PublicUntility.ParamLists.DicSameTreeNodeCount[NodeFileTypeParent.Nodes[i]] + 1;
                                    }
                                    else //当存在相同后缀的时候对类型:后缀进行计数
                                    {
                                        PublicUntility.ParamLists.DicSameTreeNodeCount.Add(NodeFileTypeParent.Nodes[i], 1);
                                    }
                                    //计数不超过每页节点数时
                                    if (PublicUntility.ParamLists.DicSameTreeNodeCount[NodeFileTypeParent.Nodes[i]] <=
                                        PublicUntility.ParamLists.NodeCount)
                                    {
                                        // Paging inside one extension node, taking NodeCount as
                                        // 100 for the numbers. When the counter reaches 100, a page
                                        // node "1 - 100" named Tag-01 is added. That is the name
                                        // the extension node already has, so rows filed earlier
                                        // under Tag-01 show on page 1. Any other count up to 100
                                        // files the row under Tag-01.
                                        if (PublicUntility.ParamLists.DicSameTreeNodeCount[NodeFileTypeParent.Nodes[i]] ==
                                            PublicUntility.ParamLists.NodeCount) //计数等于每页节点数时创建第一个分支
                                        {
                                            TreeNode parentNode = new TreeNode("1 - " + PublicUntility.ParamLists.NodeCount);
                                            parentNode.Tag = NodeFileTypeParent.Nodes[i].Tag;
                                            parentNode.Name = NodeFileTypeParent.Nodes[i].Tag + "-01";
                                            fileTypeNodes.Add(NodeFileTypeParent.Nodes[i].Nodes, parentNode);
                                            NodeFileTypeParent.Name = NodeFileTypeParent.Nodes[i].Tag + "-";
                                            PubNodeTag = parentNode.Name;
                                            break;
                                        }
                                        else
                                        {
                                            PubNodeTag = NodeFileTypeParent.Nodes[i].Tag + "-01";
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        // Past NodeCount the page is (count - 1) / NodeCount + 1,
                                        // padded to two digits below 10. With NodeCount 100, count
                                        // 250 gives page 3 and tag Tag-03. Count 301 starts a page,
                                        // so a node "301 - 400" named Tag-04 is added and this file
                                        // goes on it. Count 1250 gives page 13 and Tag-13. A page
                                        // node is created only by the first file of its page, and
                                        // that file is filed under the new node.
                                        int page = (PublicUntility.ParamLists.DicSameTreeNodeCount[NodeFileTypeParent.Nodes[i]] - 1) / PublicUntility.ParamLists.NodeCount + 1;
                                        if ((PublicUntility.ParamLists.DicSameTreeNodeCount[NodeFileTypeParent.Nodes[i]] - 1) % PublicUntility.ParamLists.NodeCount == 0)
                                        {
                                            TreeNode parentNode = new TreeNode((page - 1) * PublicUntility.ParamLists.NodeCount + 1 + " - " +
                                                (page * PublicUntility.ParamLists.NodeCount).ToString());
                                            parentNode.Tag = NodeFileTypeParent.Nodes[i].Tag;
                                            parentNode.Name = NodeFileTypeParent.Nodes[i].Tag + "-" + (page < 10 ? "0" + page : page.ToString());
                                            PubNodeTag = parentNode.Name;
                                            fileTypeNodes.Add(NodeFileTypeParent.Nodes[i].Nodes, parentNode);
                                            break;
                                        }
                                        else
                                        {
                                            PubNodeTag = NodeFileTypeParent.Nodes[i].Tag + "-" + (page < 10 ? "0" + page : page.ToString());
                                            break;
                                        }
                                    }
                                }
                            }
                            // Either the extension node was found, or a new one is queued under
                            // the existing group with a count of 1; both end the group search.
                            if (!isNewExtension)//如果不是新类型表示已存在，跳过剩余循环
                            {
                                break;
                            }
                            else//类型树有相应的父类型，且父类型下无此扩展类型，创建新扩展类型
                            {
                                TreeNode node = new TreeNode(extension);//根据过滤出的文件实例化一个扩展名节点
                                node.Tag = GetNodeTag(node);//节点标签为扩展名全文件类型集合值
                                node.Text = extension;//节点文本索引为扩展名
                                node.Name = node.Tag + "-01";//节点编号文本为1的节点名为类型索引加0一和横线
                                PubNodeTag = node.Name;
                                fileTypeNodes.Add(NodeFileTypeParent.Nodes, node);
                                PublicUntility.ParamLists.DicSameTreeNodeCount.Add(node, 1);
                                isNewExtension = false;
                                break;
                            }
                        }
                    }
                    // No group node exists for this parentType yet, so a new group node and
                    // extension node are queued.
                    if (isNewExtension)//如果树上没有该父类型，则创建新父节点及其子节点
                    {
                        TreeNode parentNode = new TreeNode(targetText);//根据父类型实例化一个父类型节点
                        parentNode.Tag = parentType.ToString();//父节点索引为对应的父类型索引
                        parentNode.Text = targetText;//节点文本索引为父类型
                        parentNode.Name = parentNode.Tag + "-";//节点编号文本为1的节点名为类型索引加横线
                        ParentNodeName = targetText;
                        fileTypeNodes.Add(MiddleForms.losefileForm.FileType_Tree.Nodes, parentNode);

                        TreeNode node = new TreeNode(extension);//根据过滤出的文件实例化一个扩展名节点
                        node.Tag = GetNodeTag(node);//节点标签为扩展名全文件类型集合值
                        node.Text = extension;//节点文本索引为扩展名
                        node.Name = node.Tag + "-01";//节点编号文本为1的节点名为类型索引加0一和横线
                        PubNodeTag = node.Name;
                        fileTypeNodes.Add(parentNode.Nodes, node);
                        PublicUntility.ParamLists.DicSameTreeNodeCount.Add(node, 1);
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 取得路径树的查找节点：为空时取路径树根节点，无子节点时取自身，否则取所有子节点
        /// </summary>
        /// <param name="Parent"></param>
        private void GetTreeByParentTree(TreeNode Parent)
        {
            // Fills FindNode with the path root for null, with the node itself when it has no
            // children, and otherwise with its children. LoadTreeNode passes only null.
            FindNode.Clear();
            if (Parent == null)
            {
                FindNode.Add(MiddleForms.losefileForm.NodePathParent);
                return;
            }
            if (Parent.Nodes.Count <= 0)
            {
                FindNode.Add(Parent);
                return;
            }
            for (int i = 0; i < Parent.Nodes.Count; i++)
            {
                FindNode.Add(Parent.Nodes[i]);
            }
        }
        /// <summary>
        /// 把缓存的类型节点和路径节点添加到树上，并设置节点图标
        /// </summary>
        private void AddTreeNodeByFile()
        {
            // Adds every queued node to its collection and sets its image. A group node uses its
            // Tag (0 to 6), an extension node uses its group's Tag plus 7, and a page node uses
            // its extension node's image.
            foreach (TreeNodeCollection typeNodes in fileTypeNodes.Keys)
            {
                FileType_Tree.AddTreeNode(typeNodes, fileTypeNodes[typeNodes], true);
                if (fileTypeNodes[typeNodes].Parent != null)
                {
                    if (fileTypeNodes[typeNodes].Parent.Parent != null)
                    {
                        fileTypeNodes[typeNodes].ImageIndex = fileTypeNodes[typeNodes].Parent.ImageIndex;
                    }
                    else
                    {
                        fileTypeNodes[typeNodes].ImageIndex = int.Parse(fileTypeNodes[typeNodes].Parent.Tag.ToString()) + 7;
                    }
                }
                else
                {
                    fileTypeNodes[typeNodes].ImageIndex = int.Parse(fileTypeNodes[typeNodes].Tag.ToString());
                }
            }
            // Path nodes all use folder image 1.
            foreach (TreeNodeCollection pathNodes in filePathNodes.Keys)
            {
                Path_Tree.AddTreeNode(pathNodes, filePathNodes[pathNodes], true);
                filePathNodes[pathNodes].ImageIndex = 1;
            }
        }
        /// <summary>
        /// 从类型树各节点后缀标签判断是否存在同名,存在则返回该tag,不存在则为这个后缀生成独立的tag
        /// </summary>
        /// <param name="Node"></param>
        /// <returns></returns>
        private int GetNodeTag(TreeNode Node)
        {

            // Returns the ExtensionType key when the node's extension is listed. Otherwise it
            // increments ExtensionCount and returns the new value without listing the extension.
            // For the first extension of a scan ExtensionCount is 0, reset in Shown, so its node
            // gets Tag 1 and Name "1-01".
            int extensionKey = -1;
            string extension = Node.Text.ToLower();
            foreach (int i in PublicUntility.ParamLists.ExtensionType.Keys)
            {
                if (PublicUntility.ParamLists.ExtensionType[i] == extension)
                {
                    extensionKey = i;
                    break;
                }
            }
            if (extensionKey == -1)
            {
                PublicUntility.ParamLists.ExtensionCount = PublicUntility.ParamLists.ExtensionCount + 1;
                return PublicUntility.ParamLists.ExtensionCount;
            }
            else
            {
                return extensionKey;
            }

        }
        /// <summary>
        /// Asks before quitting when the form is closed by anything other than its own code. Yes
        /// ends the whole process, and No cancels the close.
        /// </summary>
        private void LoseFileModeForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!isClickBox)
            {
                if (MsgBox.Show("Warning", "\r\n\r\n\r\n\r\nDo you want to quit the program?", 9))
                {
                    Environment.Exit(0);
                }
                else
                {
                    e.Cancel = true;
                }
            }
        }
        #endregion
        #region Designer
        /// <summary>
        /// Container that owns the timers, image lists and tool tip; Dispose releases them with it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Ticks every 250 ms, and each tick adds that interval to SpendTime.
        /// </summary>
        private System.Windows.Forms.Timer ShowTopPanelInfo_Tick;
        /// <summary>
        /// Path-tree images: index 0 is the disk for the root, 1 the folder.
        /// </summary>
        private System.Windows.Forms.ImageList imageList1;
        /// <summary>
        /// Type-tree images: 0 to 6 for group nodes and 7 to 13 for nodes one level down, so a
        /// group's children use its Tag plus 7.
        /// </summary>
        private System.Windows.Forms.ImageList imageList2;
        /// <summary>
        /// Ticks every 5000 ms.
        /// </summary>
        private System.Windows.Forms.Timer MemoryTrim_Tick;
        private System.Windows.Forms.Label Resume_Label;
        private System.Windows.Forms.Label Pause_Label;
        private System.Windows.Forms.Label Stop_Label;
        private System.Windows.Forms.Label Recovery_Label;
        private System.Windows.Forms.Label Savecan_Label;
        private doremi.Controls.ImageButton Resume_Button;
        private doremi.Controls.ImageButton Pause_Button;
        private doremi.Controls.ImageButton Stop_Button;
        private doremi.Controls.ImageButton Recovery_Button;
        private doremi.Controls.ImageButton SaveScan_Button;
        private System.Windows.Forms.Label Back_Label;
        private System.Windows.Forms.Label Home_Label;
        private doremi.Controls.ImageButton Back_Button;
        private doremi.Controls.ImageButton Home_Button;
        private System.Windows.Forms.Panel panel_progress;
        private System.Windows.Forms.Label FilesFind_Label;
        /// <summary>
        /// Public. Shows itemInfoIndex, the number of entries loaded.
        /// </summary>
        public System.Windows.Forms.Label File_label;
        public System.Windows.Forms.Label Seconds_Left_Label;
        public System.Windows.Forms.Label time_Spent_Label;
        public System.Windows.Forms.Label progress_Label;
        private System.Windows.Forms.Label spent_Label;
        private System.Windows.Forms.Label Second_Label;
        private System.Windows.Forms.Label CopyRight_Label;
        private System.Windows.Forms.Label Title_Label;
        private System.Windows.Forms.Label treeNodeCount_Lable;
        private System.Windows.Forms.Label Total_Label;
        private doremi.Controls.ImageButton Close_Button;
        /// <summary>
        /// Created hidden and kept hidden by Load.
        /// </summary>
        private System.Windows.Forms.Panel Filter_Panel;
        private System.Windows.Forms.Button button2;
        private CustControls.ImageButton btn_Filter;
        private System.Windows.Forms.TextBox Filter_TextBox;
        private System.Windows.Forms.Panel Show_Panel;
        private System.Windows.Forms.Panel Show_FileInfo_Panel;
        /// <summary>
        /// Columns bind by DataPropertyName to dtBaseModeFileInfo. colIsFileType and colIsPath are
        /// two checkboxes over the separate flags FILEISFILETYPE and FILEISPATH, shown one at a
        /// time by the tree tabs.
        /// </summary>
        private doremi.Controls.viewControl BaseMode_View;
        private System.Windows.Forms.Panel Show_Top_Panel;
        private System.Windows.Forms.RichTextBox richTextBox1;
        /// <summary>
        /// Public. The caller fills its root, and LoadTreeNode looks up the Invalid Path nodes
        /// through Path_Tree.Nodes[0].
        /// </summary>
        public TriStateTreeViewCtrl Path_Tree;
        private System.Windows.Forms.Panel ShowPreview_Panel;
        private System.Windows.Forms.Panel ShowPic_Panel;
        private doremi.Controls.ImageButton Min_Button;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label ShowError_Label;
        private CustControls.ImageButton FileType_Button;
        private CustControls.ImageButton Path_Button;
        private CustControls.ImageButton ShowFilePreview_Button;
        private CustControls.ImageButton ShowFileDetails_Button;
        private System.Windows.Forms.Panel ShowPicture_panel;
        private System.Windows.Forms.PictureBox ShowPic_PicBox;
        /// <summary>
        /// Public. ShowTopPanelInfo_Tick sets its Value between 0 and 100.
        /// </summary>
        public CustControls.ImageProcessBar progressBar1;
        public TriStateTreeViewCtrl FileType_Tree;
        /// <summary>
        /// Binds the RAW table. RawFileCheck edits CHECK, and the hidden RawFileIndex,
        /// RAWFILEVISSIZE and RAWFILEParentExtensionID columns carry the native index, byte size
        /// and group id that the preview reads.
        /// </summary>
        private doremi.Controls.viewControl RAWMode_View;
        /// <summary>
        /// Both loader timers tick every 1000 ms; only the one for searchType is started.
        /// </summary>
        private System.Windows.Forms.Timer RawMode_Tick;
        private System.Windows.Forms.Timer BaseMode_Tick;
        private System.Windows.Forms.DataGridViewCheckBoxColumn RawFileCheck;
        private System.Windows.Forms.DataGridViewTextBoxColumn RawFileName;
        private System.Windows.Forms.DataGridViewTextBoxColumn RawFileDisSize;
        private System.Windows.Forms.DataGridViewTextBoxColumn RawFileFilter;
        private System.Windows.Forms.DataGridViewTextBoxColumn RawFileTypeId;
        private System.Windows.Forms.DataGridViewTextBoxColumn RawFileTypeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn RawFileParentTypeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn RAWFILEVISSIZE;
        private System.Windows.Forms.DataGridViewTextBoxColumn RAWFILEParentExtensionID;
        private System.Windows.Forms.DataGridViewTextBoxColumn RawFileIndex;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colIsFileType;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colIsPath;
        private System.Windows.Forms.DataGridViewImageColumn colFileImage;
        private System.Windows.Forms.DataGridViewTextBoxColumn FILESNAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn FILESIZE;
        private System.Windows.Forms.DataGridViewTextBoxColumn CREATETIME;
        private System.Windows.Forms.DataGridViewTextBoxColumn MODIFIEDTIME;
        private System.Windows.Forms.DataGridViewTextBoxColumn STATUS;
        private System.Windows.Forms.DataGridViewTextBoxColumn FILEPATH;
        private System.Windows.Forms.DataGridViewTextBoxColumn FILEEXTENSION;
        private System.Windows.Forms.DataGridViewTextBoxColumn FILEEXTENSIONID;
        private System.Windows.Forms.DataGridViewTextBoxColumn FILESVISPATH;
        private System.Windows.Forms.DataGridViewTextBoxColumn FILEVISSIZE;
        private System.Windows.Forms.DataGridViewTextBoxColumn FILEINDEX;
        private System.Windows.Forms.DataGridViewTextBoxColumn FILEPARENTEXTENSIONID;
        /// <summary>
        /// Hidden numeric size used by the File Size sort.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn FileFactSize;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBaseFileFilter;
        /// <summary>
        /// Arrow showing the current direction of the size sort.
        /// </summary>
        private System.Windows.Forms.PictureBox ShowSoft_PicBox;

        /// <summary>
        /// Disposes the components container, and with it the timers and image lists, before the
        /// base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places the controls and subscribes the event handlers. Each caption label
        /// shares its button's handler, so clicking the "Pause" text acts like the Pause button.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoseFileModeForm));
            doremi.Controls.ImageButton.ImageType imageType1 = new doremi.Controls.ImageButton.ImageType();
            doremi.Controls.ImageButton.ImageType imageType2 = new doremi.Controls.ImageButton.ImageType();
            doremi.Controls.ImageButton.ImageType imageType3 = new doremi.Controls.ImageButton.ImageType();
            doremi.Controls.ImageButton.ImageType imageType4 = new doremi.Controls.ImageButton.ImageType();
            doremi.Controls.ImageButton.ImageType imageType5 = new doremi.Controls.ImageButton.ImageType();
            doremi.Controls.ImageButton.ImageType imageType6 = new doremi.Controls.ImageButton.ImageType();
            doremi.Controls.ImageButton.ImageType imageType7 = new doremi.Controls.ImageButton.ImageType();
            doremi.Controls.ImageButton.ImageType imageType8 = new doremi.Controls.ImageButton.ImageType();
            doremi.Controls.ImageButton.ImageType imageType9 = new doremi.Controls.ImageButton.ImageType();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.ShowTopPanelInfo_Tick = new System.Windows.Forms.Timer(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.MemoryTrim_Tick = new System.Windows.Forms.Timer(this.components);
            this.Resume_Label = new System.Windows.Forms.Label();
            this.Pause_Label = new System.Windows.Forms.Label();
            this.Stop_Label = new System.Windows.Forms.Label();
            this.Recovery_Label = new System.Windows.Forms.Label();
            this.Savecan_Label = new System.Windows.Forms.Label();
            this.Back_Label = new System.Windows.Forms.Label();
            this.Home_Label = new System.Windows.Forms.Label();
            this.panel_progress = new System.Windows.Forms.Panel();
            this.progressBar1 = new CustControls.ImageProcessBar();
            this.FilesFind_Label = new System.Windows.Forms.Label();
            this.File_label = new System.Windows.Forms.Label();
            this.Seconds_Left_Label = new System.Windows.Forms.Label();
            this.time_Spent_Label = new System.Windows.Forms.Label();
            this.progress_Label = new System.Windows.Forms.Label();
            this.spent_Label = new System.Windows.Forms.Label();
            this.Second_Label = new System.Windows.Forms.Label();
            this.CopyRight_Label = new System.Windows.Forms.Label();
            this.Title_Label = new System.Windows.Forms.Label();
            this.treeNodeCount_Lable = new System.Windows.Forms.Label();
            this.Total_Label = new System.Windows.Forms.Label();
            this.Filter_Panel = new System.Windows.Forms.Panel();
            this.button2 = new System.Windows.Forms.Button();
            this.btn_Filter = new CustControls.ImageButton();
            this.Filter_TextBox = new System.Windows.Forms.TextBox();
            this.Show_Panel = new System.Windows.Forms.Panel();
            this.Show_FileInfo_Panel = new System.Windows.Forms.Panel();
            this.RAWMode_View = new doremi.Controls.viewControl();
            this.RawFileCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.RawFileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RawFileDisSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RawFileFilter = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RawFileTypeId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RawFileTypeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RawFileParentTypeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RAWFILEVISSIZE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RAWFILEParentExtensionID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RawFileIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BaseMode_View = new doremi.Controls.viewControl();
            this.colIsFileType = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colIsPath = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colFileImage = new System.Windows.Forms.DataGridViewImageColumn();
            this.FILESNAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FILESIZE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CREATETIME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MODIFIEDTIME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.STATUS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FILEPATH = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FILEEXTENSION = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FILEEXTENSIONID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FILESVISPATH = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FILEVISSIZE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FILEINDEX = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FILEPARENTEXTENSIONID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FileFactSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBaseFileFilter = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Show_Top_Panel = new System.Windows.Forms.Panel();
            this.ShowPreview_Panel = new System.Windows.Forms.Panel();
            this.ShowPicture_panel = new System.Windows.Forms.Panel();
            this.ShowPic_PicBox = new System.Windows.Forms.PictureBox();
            this.ShowPic_Panel = new System.Windows.Forms.Panel();
            this.ShowError_Label = new System.Windows.Forms.Label();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.ShowFilePreview_Button = new CustControls.ImageButton();
            this.ShowFileDetails_Button = new CustControls.ImageButton();
            this.FileType_Button = new CustControls.ImageButton();
            this.Path_Button = new CustControls.ImageButton();
            this.Min_Button = new doremi.Controls.ImageButton();
            this.Path_Tree = new TriStateTreeViewCtrl();
            this.Resume_Button = new doremi.Controls.ImageButton();
            this.Pause_Button = new doremi.Controls.ImageButton();
            this.Stop_Button = new doremi.Controls.ImageButton();
            this.Recovery_Button = new doremi.Controls.ImageButton();
            this.SaveScan_Button = new doremi.Controls.ImageButton();
            this.Back_Button = new doremi.Controls.ImageButton();
            this.Home_Button = new doremi.Controls.ImageButton();
            this.Close_Button = new doremi.Controls.ImageButton();
            this.FileType_Tree = new TriStateTreeViewCtrl();
            this.RawMode_Tick = new System.Windows.Forms.Timer(this.components);
            this.BaseMode_Tick = new System.Windows.Forms.Timer(this.components);
            this.ShowSoft_PicBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pic_main)).BeginInit();
            this.pic_main.SuspendLayout();
            this.panel_progress.SuspendLayout();
            this.Filter_Panel.SuspendLayout();
            this.Show_Panel.SuspendLayout();
            this.Show_FileInfo_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RAWMode_View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BaseMode_View)).BeginInit();
            this.Show_Top_Panel.SuspendLayout();
            this.ShowPreview_Panel.SuspendLayout();
            this.ShowPicture_panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ShowPic_PicBox)).BeginInit();
            this.ShowPic_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Min_Button)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Resume_Button)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pause_Button)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Stop_Button)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Recovery_Button)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SaveScan_Button)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Back_Button)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Home_Button)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Close_Button)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ShowSoft_PicBox)).BeginInit();
            this.SuspendLayout();
            // 
            // pic_main
            // 
            this.pic_main.BackColor = System.Drawing.Color.Transparent;
            this.pic_main.Size = new System.Drawing.Size(33, 83);
            // 
            // btn_min
            // 
            this.btn_min.Size = new System.Drawing.Size(117, 38);
            // 
            // btn_close
            // 
            this.btn_close.Size = new System.Drawing.Size(117, 38);
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "other.png");
            this.imageList2.Images.SetKeyName(1, "email.png");
            this.imageList2.Images.SetKeyName(2, "video.png");
            this.imageList2.Images.SetKeyName(3, "png.png");
            this.imageList2.Images.SetKeyName(4, "audio.png");
            this.imageList2.Images.SetKeyName(5, "document.png");
            this.imageList2.Images.SetKeyName(6, "archive.png");
            this.imageList2.Images.SetKeyName(7, "Other_Next.png");
            this.imageList2.Images.SetKeyName(8, "Email_Next.png");
            this.imageList2.Images.SetKeyName(9, "Video_Next.png");
            this.imageList2.Images.SetKeyName(10, "Image_Next.png");
            this.imageList2.Images.SetKeyName(11, "Audio_Next.png");
            this.imageList2.Images.SetKeyName(12, "Document_Next.png");
            this.imageList2.Images.SetKeyName(13, "Archive_Next.png");
            // 
            // ShowTopPanelInfo_Tick
            // 
            this.ShowTopPanelInfo_Tick.Interval = 250;
            this.ShowTopPanelInfo_Tick.Tick += new System.EventHandler(this.ShowTopPanelInfo_Tick_Tick);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "DiskPic.png");
            this.imageList1.Images.SetKeyName(1, "FolderPic.png");
            // 
            // MemoryTrim_Tick
            // 
            this.MemoryTrim_Tick.Interval = 5000;
            this.MemoryTrim_Tick.Tick += new System.EventHandler(this.MemoryTrim_Tick_Tick);
            // 
            // Resume_Label
            // 
            this.Resume_Label.AutoSize = true;
            this.Resume_Label.BackColor = System.Drawing.Color.Transparent;
            this.Resume_Label.ForeColor = System.Drawing.Color.White;
            this.Resume_Label.Location = new System.Drawing.Point(726, 90);
            this.Resume_Label.Name = "Resume_Label";
            this.Resume_Label.Size = new System.Drawing.Size(46, 13);
            this.Resume_Label.TabIndex = 77;
            this.Resume_Label.Text = "Resume";
            this.Resume_Label.Click += new System.EventHandler(this.Resume_Button_Click);
            // 
            // Pause_Label
            // 
            this.Pause_Label.AutoSize = true;
            this.Pause_Label.BackColor = System.Drawing.Color.Transparent;
            this.Pause_Label.ForeColor = System.Drawing.Color.White;
            this.Pause_Label.Location = new System.Drawing.Point(615, 90);
            this.Pause_Label.Name = "Pause_Label";
            this.Pause_Label.Size = new System.Drawing.Size(37, 13);
            this.Pause_Label.TabIndex = 76;
            this.Pause_Label.Text = "Pause";
            this.Pause_Label.Click += new System.EventHandler(this.Pause_Button_Click);
            // 
            // Stop_Label
            // 
            this.Stop_Label.AutoSize = true;
            this.Stop_Label.BackColor = System.Drawing.Color.Transparent;
            this.Stop_Label.ForeColor = System.Drawing.Color.White;
            this.Stop_Label.Location = new System.Drawing.Point(504, 90);
            this.Stop_Label.Name = "Stop_Label";
            this.Stop_Label.Size = new System.Drawing.Size(29, 13);
            this.Stop_Label.TabIndex = 75;
            this.Stop_Label.Text = "Stop";
            this.Stop_Label.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // Recovery_Label
            // 
            this.Recovery_Label.AutoSize = true;
            this.Recovery_Label.BackColor = System.Drawing.Color.Transparent;
            this.Recovery_Label.ForeColor = System.Drawing.Color.White;
            this.Recovery_Label.Location = new System.Drawing.Point(402, 90);
            this.Recovery_Label.Name = "Recovery_Label";
            this.Recovery_Label.Size = new System.Drawing.Size(53, 13);
            this.Recovery_Label.TabIndex = 72;
            this.Recovery_Label.Text = "Recovery";
            this.Recovery_Label.Click += new System.EventHandler(this.Recovery_Button_Click);
            // 
            // Savecan_Label
            // 
            this.Savecan_Label.AutoSize = true;
            this.Savecan_Label.BackColor = System.Drawing.Color.Transparent;
            this.Savecan_Label.ForeColor = System.Drawing.Color.White;
            this.Savecan_Label.Location = new System.Drawing.Point(285, 90);
            this.Savecan_Label.Name = "Savecan_Label";
            this.Savecan_Label.Size = new System.Drawing.Size(60, 13);
            this.Savecan_Label.TabIndex = 74;
            this.Savecan_Label.Text = "Save Scan";
            this.Savecan_Label.Click += new System.EventHandler(this.SaveScan_Button_Click);
            // 
            // Back_Label
            // 
            this.Back_Label.AutoSize = true;
            this.Back_Label.BackColor = System.Drawing.Color.Transparent;
            this.Back_Label.ForeColor = System.Drawing.Color.White;
            this.Back_Label.Location = new System.Drawing.Point(167, 90);
            this.Back_Label.Name = "Back_Label";
            this.Back_Label.Size = new System.Drawing.Size(32, 13);
            this.Back_Label.TabIndex = 73;
            this.Back_Label.Text = "Back";
            this.Back_Label.Click += new System.EventHandler(this.Back_Button_Click);
            // 
            // Home_Label
            // 
            this.Home_Label.AutoSize = true;
            this.Home_Label.BackColor = System.Drawing.Color.Transparent;
            this.Home_Label.ForeColor = System.Drawing.Color.White;
            this.Home_Label.Location = new System.Drawing.Point(58, 90);
            this.Home_Label.Name = "Home_Label";
            this.Home_Label.Size = new System.Drawing.Size(35, 13);
            this.Home_Label.TabIndex = 71;
            this.Home_Label.Text = "Home";
            this.Home_Label.Click += new System.EventHandler(this.Home_Button_Click);
            // 
            // panel_progress
            // 
            this.panel_progress.BackColor = System.Drawing.Color.Transparent;
            this.panel_progress.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel_progress.Controls.Add(this.progressBar1);
            this.panel_progress.Controls.Add(this.FilesFind_Label);
            this.panel_progress.Controls.Add(this.File_label);
            this.panel_progress.Controls.Add(this.Seconds_Left_Label);
            this.panel_progress.Controls.Add(this.time_Spent_Label);
            this.panel_progress.Controls.Add(this.progress_Label);
            this.panel_progress.Controls.Add(this.spent_Label);
            this.panel_progress.Controls.Add(this.Second_Label);
            this.panel_progress.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_progress.Location = new System.Drawing.Point(0, 0);
            this.panel_progress.Name = "panel_progress";
            this.panel_progress.Size = new System.Drawing.Size(633, 102);
            this.panel_progress.TabIndex = 58;
            // 
            // progressBar1
            // 
            this.progressBar1.AlwayChangeValue = false;
            this.progressBar1.AlwayShowProgressBtn = false;
            this.progressBar1.BackColor = System.Drawing.Color.Transparent;
            this.progressBar1.CanChangeProgressByMouse = true;
            this.progressBar1.ElementOffset_h = 6;
            this.progressBar1.ForeColor = System.Drawing.Color.Yellow;
            this.progressBar1.ForeImage = null;
            this.progressBar1.IsMouseDown = false;
            this.progressBar1.IsMouseEnter = false;
            this.progressBar1.IsMouseEnterForBtn = false;
            this.progressBar1.Location = new System.Drawing.Point(55, 16);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.ProgressBackImage = null;
            this.progressBar1.ProgressHeight = 0;
            this.progressBar1.ProgressWidth = 275;
            this.progressBar1.ShowProgressBtn = true;
            this.progressBar1.Size = new System.Drawing.Size(287, 13);
            this.progressBar1.TabIndex = 13;
            this.progressBar1.ValueBtnColor = System.Drawing.Color.Transparent;
            this.progressBar1.ValueBtnImages = null;
            // 
            // FilesFind_Label
            // 
            this.FilesFind_Label.AutoSize = true;
            this.FilesFind_Label.BackColor = System.Drawing.Color.Transparent;
            this.FilesFind_Label.Location = new System.Drawing.Point(4, 51);
            this.FilesFind_Label.Name = "FilesFind_Label";
            this.FilesFind_Label.Size = new System.Drawing.Size(54, 13);
            this.FilesFind_Label.TabIndex = 6;
            this.FilesFind_Label.Text = "Files Find:";
            // 
            // File_label
            // 
            this.File_label.AutoSize = true;
            this.File_label.BackColor = System.Drawing.Color.Transparent;
            this.File_label.Location = new System.Drawing.Point(81, 51);
            this.File_label.Name = "File_label";
            this.File_label.Size = new System.Drawing.Size(13, 13);
            this.File_label.TabIndex = 7;
            this.File_label.Text = "0";
            // 
            // Seconds_Left_Label
            // 
            this.Seconds_Left_Label.AutoSize = true;
            this.Seconds_Left_Label.BackColor = System.Drawing.Color.Transparent;
            this.Seconds_Left_Label.Location = new System.Drawing.Point(349, 52);
            this.Seconds_Left_Label.Name = "Seconds_Left_Label";
            this.Seconds_Left_Label.Size = new System.Drawing.Size(49, 13);
            this.Seconds_Left_Label.TabIndex = 12;
            this.Seconds_Left_Label.Text = "00:12:13";
            // 
            // time_Spent_Label
            // 
            this.time_Spent_Label.AutoSize = true;
            this.time_Spent_Label.BackColor = System.Drawing.Color.Transparent;
            this.time_Spent_Label.Location = new System.Drawing.Point(261, 51);
            this.time_Spent_Label.Name = "time_Spent_Label";
            this.time_Spent_Label.Size = new System.Drawing.Size(35, 13);
            this.time_Spent_Label.TabIndex = 10;
            this.time_Spent_Label.Text = "label2";
            // 
            // progress_Label
            // 
            this.progress_Label.AutoSize = true;
            this.progress_Label.BackColor = System.Drawing.Color.Transparent;
            this.progress_Label.Location = new System.Drawing.Point(519, 16);
            this.progress_Label.Name = "progress_Label";
            this.progress_Label.Size = new System.Drawing.Size(0, 13);
            this.progress_Label.TabIndex = 5;
            // 
            // spent_Label
            // 
            this.spent_Label.AutoSize = true;
            this.spent_Label.BackColor = System.Drawing.Color.Transparent;
            this.spent_Label.Location = new System.Drawing.Point(184, 51);
            this.spent_Label.Name = "spent_Label";
            this.spent_Label.Size = new System.Drawing.Size(64, 13);
            this.spent_Label.TabIndex = 9;
            this.spent_Label.Text = "Time Spent:";
            // 
            // Second_Label
            // 
            this.Second_Label.AutoSize = true;
            this.Second_Label.BackColor = System.Drawing.Color.Transparent;
            this.Second_Label.Location = new System.Drawing.Point(407, 51);
            this.Second_Label.Name = "Second_Label";
            this.Second_Label.Size = new System.Drawing.Size(73, 13);
            this.Second_Label.TabIndex = 11;
            this.Second_Label.Text = "Seconds Left:";
            // 
            // CopyRight_Label
            // 
            this.CopyRight_Label.AutoSize = true;
            this.CopyRight_Label.BackColor = System.Drawing.Color.Transparent;
            this.CopyRight_Label.ForeColor = System.Drawing.Color.White;
            this.CopyRight_Label.Location = new System.Drawing.Point(449, 636);
            this.CopyRight_Label.Name = "CopyRight_Label";
            this.CopyRight_Label.Size = new System.Drawing.Size(0, 13);
            this.CopyRight_Label.TabIndex = 80;
            // 
            // Title_Label
            // 
            this.Title_Label.AutoSize = true;
            this.Title_Label.BackColor = System.Drawing.Color.Transparent;
            this.Title_Label.Location = new System.Drawing.Point(353, 137);
            this.Title_Label.Name = "Title_Label";
            this.Title_Label.Size = new System.Drawing.Size(72, 13);
            this.Title_Label.TabIndex = 79;
            this.Title_Label.Text = "File Recovery";
            // 
            // treeNodeCount_Lable
            // 
            this.treeNodeCount_Lable.AutoSize = true;
            this.treeNodeCount_Lable.BackColor = System.Drawing.Color.Transparent;
            this.treeNodeCount_Lable.Location = new System.Drawing.Point(352, 636);
            this.treeNodeCount_Lable.Name = "treeNodeCount_Lable";
            this.treeNodeCount_Lable.Size = new System.Drawing.Size(0, 13);
            this.treeNodeCount_Lable.TabIndex = 61;
            // 
            // Total_Label
            // 
            this.Total_Label.AutoSize = true;
            this.Total_Label.BackColor = System.Drawing.Color.Transparent;
            this.Total_Label.Location = new System.Drawing.Point(25, 636);
            this.Total_Label.Name = "Total_Label";
            this.Total_Label.Size = new System.Drawing.Size(0, 13);
            this.Total_Label.TabIndex = 60;
            // 
            // Filter_Panel
            // 
            this.Filter_Panel.Controls.Add(this.button2);
            this.Filter_Panel.Controls.Add(this.btn_Filter);
            this.Filter_Panel.Controls.Add(this.Filter_TextBox);
            this.Filter_Panel.Location = new System.Drawing.Point(300, 294);
            this.Filter_Panel.Name = "Filter_Panel";
            this.Filter_Panel.Size = new System.Drawing.Size(26, 24);
            this.Filter_Panel.TabIndex = 59;
            this.Filter_Panel.Visible = false;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(536, 20);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 36);
            this.button2.TabIndex = 15;
            this.button2.Text = "过滤功能待定";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // btn_Filter
            // 
            this.btn_Filter.BackColor = System.Drawing.Color.LightPink;
            this.btn_Filter.Location = new System.Drawing.Point(484, 20);
            this.btn_Filter.Name = "btn_Filter";
            this.btn_Filter.Size = new System.Drawing.Size(45, 36);
            this.btn_Filter.TabIndex = 14;
            // 
            // Filter_TextBox
            // 
            this.Filter_TextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Filter_TextBox.Location = new System.Drawing.Point(12, 34);
            this.Filter_TextBox.Name = "Filter_TextBox";
            this.Filter_TextBox.Size = new System.Drawing.Size(455, 13);
            this.Filter_TextBox.TabIndex = 13;
            // 
            // Show_Panel
            // 
            this.Show_Panel.Controls.Add(this.Show_FileInfo_Panel);
            this.Show_Panel.Controls.Add(this.Show_Top_Panel);
            this.Show_Panel.Location = new System.Drawing.Point(349, 216);
            this.Show_Panel.Name = "Show_Panel";
            this.Show_Panel.Size = new System.Drawing.Size(633, 408);
            this.Show_Panel.TabIndex = 57;
            // 
            // Show_FileInfo_Panel
            // 
            this.Show_FileInfo_Panel.Controls.Add(this.RAWMode_View);
            this.Show_FileInfo_Panel.Controls.Add(this.BaseMode_View);
            this.Show_FileInfo_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Show_FileInfo_Panel.Location = new System.Drawing.Point(0, 155);
            this.Show_FileInfo_Panel.Name = "Show_FileInfo_Panel";
            this.Show_FileInfo_Panel.Size = new System.Drawing.Size(633, 253);
            this.Show_FileInfo_Panel.TabIndex = 1;
            // 
            // RAWMode_View
            // 
            this.RAWMode_View.AllowUserToAddRows = false;
            this.RAWMode_View.AllowUserToDeleteRows = false;
            this.RAWMode_View.AllowUserToOrderColumns = true;
            this.RAWMode_View.AllowUserToResizeRows = false;
            this.RAWMode_View.BackgroundColor = System.Drawing.Color.White;
            this.RAWMode_View.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.RAWMode_View.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.RAWMode_View.ColumnHeaderColor1 = System.Drawing.Color.White;
            this.RAWMode_View.ColumnHeaderColor2 = System.Drawing.Color.FromArgb(240, 240, 240);
            this.RAWMode_View.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.RAWMode_View.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.RawFileCheck,
            this.RawFileName,
            this.RawFileDisSize,
            this.RawFileFilter,
            this.RawFileTypeId,
            this.RawFileTypeName,
            this.RawFileParentTypeName,
            this.RAWFILEVISSIZE,
            this.RAWFILEParentExtensionID,
            this.RawFileIndex});
            this.RAWMode_View.ColunmHeaderheigh = 23;
            this.RAWMode_View.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RAWMode_View.GridColor = System.Drawing.Color.White;
            this.RAWMode_View.Location = new System.Drawing.Point(0, 0);
            this.RAWMode_View.MultiSelect = false;
            this.RAWMode_View.Name = "RAWMode_View";
            this.RAWMode_View.PrimaryRowcolor1 = System.Drawing.Color.FromArgb(252, 252, 252);
            this.RAWMode_View.PrimaryRowcolor2 = System.Drawing.Color.FromArgb(252, 252, 252);
            this.RAWMode_View.RowHeadersVisible = false;
            this.RAWMode_View.RowTemplate.Height = 23;
            this.RAWMode_View.SecondaryLength = 2;
            this.RAWMode_View.SecondaryRowColor1 = System.Drawing.Color.FromArgb(243, 244, 245);
            this.RAWMode_View.SecondaryRowColor2 = System.Drawing.Color.FromArgb(243, 244, 245);
            this.RAWMode_View.SelectedRowColor1 = System.Drawing.Color.FromArgb(51, 153, 255);
            this.RAWMode_View.SelectedRowColor2 = System.Drawing.Color.FromArgb(51, 153, 255);
            this.RAWMode_View.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.RAWMode_View.Size = new System.Drawing.Size(633, 253);
            this.RAWMode_View.TabIndex = 17;
            this.RAWMode_View.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.View_CellClick);
            this.RAWMode_View.CurrentCellDirtyStateChanged += new System.EventHandler(this.View_CurrentCellDirtyStateChanged);
            // 
            // RawFileCheck
            // 
            this.RawFileCheck.DataPropertyName = "CHECK";
            this.RawFileCheck.FalseValue = "False";
            this.RawFileCheck.Frozen = true;
            this.RawFileCheck.HeaderText = "";
            this.RawFileCheck.Name = "RawFileCheck";
            this.RawFileCheck.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.RawFileCheck.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.RawFileCheck.TrueValue = "True";
            this.RawFileCheck.Width = 20;
            // 
            // RawFileName
            // 
            this.RawFileName.DataPropertyName = "FILESNAME";
            this.RawFileName.HeaderText = "File Name";
            this.RawFileName.Name = "RawFileName";
            this.RawFileName.ReadOnly = true;
            this.RawFileName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.RawFileName.Width = 400;
            // 
            // RawFileDisSize
            // 
            this.RawFileDisSize.DataPropertyName = "FILEDISSIZE";
            this.RawFileDisSize.HeaderText = "File Size";
            this.RawFileDisSize.Name = "RawFileDisSize";
            this.RawFileDisSize.ReadOnly = true;
            this.RawFileDisSize.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.RawFileDisSize.Width = 157;
            // 
            // RawFileFilter
            // 
            this.RawFileFilter.DataPropertyName = "FILEFILTER";
            this.RawFileFilter.HeaderText = "";
            this.RawFileFilter.Name = "RawFileFilter";
            this.RawFileFilter.ReadOnly = true;
            this.RawFileFilter.Visible = false;
            // 
            // RawFileTypeId
            // 
            this.RawFileTypeId.DataPropertyName = "FILETYPEID";
            this.RawFileTypeId.HeaderText = "";
            this.RawFileTypeId.Name = "RawFileTypeId";
            this.RawFileTypeId.ReadOnly = true;
            this.RawFileTypeId.Visible = false;
            // 
            // RawFileTypeName
            // 
            this.RawFileTypeName.DataPropertyName = "FILETYPENAME";
            this.RawFileTypeName.HeaderText = "";
            this.RawFileTypeName.Name = "RawFileTypeName";
            this.RawFileTypeName.ReadOnly = true;
            this.RawFileTypeName.Visible = false;
            // 
            // RawFileParentTypeName
            // 
            this.RawFileParentTypeName.DataPropertyName = "FILEPARENTTYPENAME";
            this.RawFileParentTypeName.HeaderText = "";
            this.RawFileParentTypeName.Name = "RawFileParentTypeName";
            this.RawFileParentTypeName.Visible = false;
            // 
            // RAWFILEVISSIZE
            // 
            this.RAWFILEVISSIZE.DataPropertyName = "FILEVISSIZE";
            this.RAWFILEVISSIZE.HeaderText = "";
            this.RAWFILEVISSIZE.Name = "RAWFILEVISSIZE";
            this.RAWFILEVISSIZE.Visible = false;
            // 
            // RAWFILEParentExtensionID
            // 
            this.RAWFILEParentExtensionID.DataPropertyName = "FILEPARENTEXTENSIONID";
            this.RAWFILEParentExtensionID.HeaderText = "";
            this.RAWFILEParentExtensionID.Name = "RAWFILEParentExtensionID";
            this.RAWFILEParentExtensionID.Visible = false;
            // 
            // RawFileIndex
            // 
            this.RawFileIndex.DataPropertyName = "FILEINDEX";
            this.RawFileIndex.HeaderText = "";
            this.RawFileIndex.Name = "RawFileIndex";
            this.RawFileIndex.Visible = false;
            // 
            // BaseMode_View
            // 
            this.BaseMode_View.AllowUserToAddRows = false;
            this.BaseMode_View.AllowUserToDeleteRows = false;
            this.BaseMode_View.AllowUserToResizeColumns = false;
            this.BaseMode_View.AllowUserToResizeRows = false;
            this.BaseMode_View.BackgroundColor = System.Drawing.Color.White;
            this.BaseMode_View.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.BaseMode_View.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.BaseMode_View.ColumnHeaderColor1 = System.Drawing.Color.White;
            this.BaseMode_View.ColumnHeaderColor2 = System.Drawing.Color.FromArgb(240, 240, 240);
            this.BaseMode_View.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.BaseMode_View.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIsFileType,
            this.colIsPath,
            this.colFileImage,
            this.FILESNAME,
            this.FILESIZE,
            this.CREATETIME,
            this.MODIFIEDTIME,
            this.STATUS,
            this.FILEPATH,
            this.FILEEXTENSION,
            this.FILEEXTENSIONID,
            this.FILESVISPATH,
            this.FILEVISSIZE,
            this.FILEINDEX,
            this.FILEPARENTEXTENSIONID,
            this.FileFactSize,
            this.colBaseFileFilter});
            this.BaseMode_View.ColunmHeaderheigh = 23;
            this.BaseMode_View.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BaseMode_View.GridColor = System.Drawing.Color.White;
            this.BaseMode_View.Location = new System.Drawing.Point(0, 0);
            this.BaseMode_View.MultiSelect = false;
            this.BaseMode_View.Name = "BaseMode_View";
            this.BaseMode_View.PrimaryRowcolor1 = System.Drawing.Color.FromArgb(252, 252, 252);
            this.BaseMode_View.PrimaryRowcolor2 = System.Drawing.Color.FromArgb(252, 252, 252);
            this.BaseMode_View.RowHeadersVisible = false;
            this.BaseMode_View.RowTemplate.Height = 23;
            this.BaseMode_View.SecondaryLength = 2;
            this.BaseMode_View.SecondaryRowColor1 = System.Drawing.Color.FromArgb(243, 244, 245);
            this.BaseMode_View.SecondaryRowColor2 = System.Drawing.Color.FromArgb(243, 244, 245);
            this.BaseMode_View.SelectedRowColor1 = System.Drawing.Color.FromArgb(51, 153, 255);
            this.BaseMode_View.SelectedRowColor2 = System.Drawing.Color.FromArgb(51, 153, 255);
            this.BaseMode_View.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.BaseMode_View.Size = new System.Drawing.Size(633, 253);
            this.BaseMode_View.TabIndex = 16;
            this.BaseMode_View.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.View_CellClick);
            this.BaseMode_View.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.BaseMode_View_ColumnHeaderMouseClick);
            this.BaseMode_View.CurrentCellDirtyStateChanged += new System.EventHandler(this.View_CurrentCellDirtyStateChanged);
            // 
            // colIsFileType
            // 
            this.colIsFileType.DataPropertyName = "FILEISFILETYPE";
            this.colIsFileType.FalseValue = "False";
            this.colIsFileType.HeaderText = "";
            this.colIsFileType.Name = "colIsFileType";
            this.colIsFileType.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colIsFileType.TrueValue = "True";
            this.colIsFileType.Width = 20;
            // 
            // colIsPath
            // 
            this.colIsPath.DataPropertyName = "FILEISPATH";
            this.colIsPath.FalseValue = "False";
            this.colIsPath.HeaderText = "";
            this.colIsPath.Name = "colIsPath";
            this.colIsPath.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colIsPath.TrueValue = "True";
            this.colIsPath.Visible = false;
            this.colIsPath.Width = 20;
            // 
            // colFileImage
            // 
            this.colFileImage.DataPropertyName = "FILEIMAGE";
            this.colFileImage.HeaderText = "";
            this.colFileImage.Name = "colFileImage";
            this.colFileImage.ReadOnly = true;
            this.colFileImage.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colFileImage.Width = 20;
            // 
            // FILESNAME
            // 
            this.FILESNAME.DataPropertyName = "FILESNAME";
            this.FILESNAME.HeaderText = "File Name";
            this.FILESNAME.Name = "FILESNAME";
            this.FILESNAME.ReadOnly = true;
            this.FILESNAME.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.FILESNAME.Width = 280;
            // 
            // FILESIZE
            // 
            this.FILESIZE.DataPropertyName = "FILESIZE";
            this.FILESIZE.HeaderText = "File Size";
            this.FILESIZE.Name = "FILESIZE";
            this.FILESIZE.ReadOnly = true;
            this.FILESIZE.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // CREATETIME
            // 
            this.CREATETIME.DataPropertyName = "CREATETIME";
            this.CREATETIME.HeaderText = "Create Time";
            this.CREATETIME.Name = "CREATETIME";
            this.CREATETIME.ReadOnly = true;
            this.CREATETIME.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.CREATETIME.Width = 158;
            // 
            // MODIFIEDTIME
            // 
            this.MODIFIEDTIME.DataPropertyName = "MODIFIEDTIME";
            this.MODIFIEDTIME.HeaderText = "Modified Time";
            this.MODIFIEDTIME.Name = "MODIFIEDTIME";
            this.MODIFIEDTIME.ReadOnly = true;
            this.MODIFIEDTIME.Visible = false;
            // 
            // STATUS
            // 
            this.STATUS.DataPropertyName = "STATUS";
            this.STATUS.HeaderText = "Status";
            this.STATUS.Name = "STATUS";
            this.STATUS.ReadOnly = true;
            this.STATUS.Visible = false;
            this.STATUS.Width = 60;
            // 
            // FILEPATH
            // 
            this.FILEPATH.DataPropertyName = "FILESPATH";
            this.FILEPATH.HeaderText = "File Path";
            this.FILEPATH.Name = "FILEPATH";
            this.FILEPATH.ReadOnly = true;
            this.FILEPATH.Visible = false;
            this.FILEPATH.Width = 103;
            // 
            // FILEEXTENSION
            // 
            this.FILEEXTENSION.DataPropertyName = "FILEEXTENSION";
            this.FILEEXTENSION.HeaderText = "";
            this.FILEEXTENSION.Name = "FILEEXTENSION";
            this.FILEEXTENSION.ReadOnly = true;
            this.FILEEXTENSION.Visible = false;
            // 
            // FILEEXTENSIONID
            // 
            this.FILEEXTENSIONID.DataPropertyName = "FILEEXTENSIONID";
            this.FILEEXTENSIONID.HeaderText = "";
            this.FILEEXTENSIONID.Name = "FILEEXTENSIONID";
            this.FILEEXTENSIONID.ReadOnly = true;
            this.FILEEXTENSIONID.Visible = false;
            // 
            // FILESVISPATH
            // 
            this.FILESVISPATH.DataPropertyName = "FILESVISPATH";
            this.FILESVISPATH.HeaderText = "";
            this.FILESVISPATH.Name = "FILESVISPATH";
            this.FILESVISPATH.ReadOnly = true;
            this.FILESVISPATH.Visible = false;
            // 
            // FILEVISSIZE
            // 
            this.FILEVISSIZE.DataPropertyName = "FILEVISSIZE";
            this.FILEVISSIZE.HeaderText = "";
            this.FILEVISSIZE.Name = "FILEVISSIZE";
            this.FILEVISSIZE.ReadOnly = true;
            this.FILEVISSIZE.Visible = false;
            // 
            // FILEINDEX
            // 
            this.FILEINDEX.DataPropertyName = "FILEINDEX";
            this.FILEINDEX.HeaderText = "";
            this.FILEINDEX.Name = "FILEINDEX";
            this.FILEINDEX.Visible = false;
            // 
            // FILEPARENTEXTENSIONID
            // 
            this.FILEPARENTEXTENSIONID.DataPropertyName = "FILEPARENTEXTENSIONID";
            this.FILEPARENTEXTENSIONID.HeaderText = "";
            this.FILEPARENTEXTENSIONID.Name = "FILEPARENTEXTENSIONID";
            this.FILEPARENTEXTENSIONID.ReadOnly = true;
            this.FILEPARENTEXTENSIONID.Visible = false;
            // 
            // FileFactSize
            // 
            this.FileFactSize.DataPropertyName = "FILEFACTSIZE";
            this.FileFactSize.HeaderText = "";
            this.FileFactSize.Name = "FileFactSize";
            this.FileFactSize.ReadOnly = true;
            this.FileFactSize.Visible = false;
            // 
            // colBaseFileFilter
            // 
            this.colBaseFileFilter.DataPropertyName = "FILEFILTER";
            this.colBaseFileFilter.HeaderText = "";
            this.colBaseFileFilter.Name = "colBaseFileFilter";
            this.colBaseFileFilter.Visible = false;
            // 
            // Show_Top_Panel
            // 
            this.Show_Top_Panel.Controls.Add(this.ShowPreview_Panel);
            this.Show_Top_Panel.Controls.Add(this.panel_progress);
            this.Show_Top_Panel.Dock = System.Windows.Forms.DockStyle.Top;
            this.Show_Top_Panel.Location = new System.Drawing.Point(0, 0);
            this.Show_Top_Panel.Name = "Show_Top_Panel";
            this.Show_Top_Panel.Size = new System.Drawing.Size(633, 155);
            this.Show_Top_Panel.TabIndex = 0;
            // 
            // ShowPreview_Panel
            // 
            this.ShowPreview_Panel.Controls.Add(this.ShowPicture_panel);
            this.ShowPreview_Panel.Controls.Add(this.ShowPic_Panel);
            this.ShowPreview_Panel.Controls.Add(this.richTextBox1);
            this.ShowPreview_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ShowPreview_Panel.Location = new System.Drawing.Point(0, 102);
            this.ShowPreview_Panel.Name = "ShowPreview_Panel";
            this.ShowPreview_Panel.Size = new System.Drawing.Size(633, 53);
            this.ShowPreview_Panel.TabIndex = 0;
            // 
            // ShowPicture_panel
            // 
            this.ShowPicture_panel.AutoScroll = true;
            this.ShowPicture_panel.BackColor = System.Drawing.Color.FromArgb(229, 226, 226);
            this.ShowPicture_panel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ShowPicture_panel.Controls.Add(this.ShowPic_PicBox);
            this.ShowPicture_panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ShowPicture_panel.Location = new System.Drawing.Point(157, 0);
            this.ShowPicture_panel.Name = "ShowPicture_panel";
            this.ShowPicture_panel.Size = new System.Drawing.Size(267, 53);
            this.ShowPicture_panel.TabIndex = 4;
            // 
            // ShowPic_PicBox
            // 
            this.ShowPic_PicBox.BackColor = System.Drawing.Color.Black;
            this.ShowPic_PicBox.Location = new System.Drawing.Point(6, 18);
            this.ShowPic_PicBox.Name = "ShowPic_PicBox";
            this.ShowPic_PicBox.Size = new System.Drawing.Size(267, 53);
            this.ShowPic_PicBox.TabIndex = 5;
            this.ShowPic_PicBox.TabStop = false;
            // 
            // ShowPic_Panel
            // 
            this.ShowPic_Panel.Controls.Add(this.ShowError_Label);
            this.ShowPic_Panel.Dock = System.Windows.Forms.DockStyle.Right;
            this.ShowPic_Panel.Location = new System.Drawing.Point(424, 0);
            this.ShowPic_Panel.Name = "ShowPic_Panel";
            this.ShowPic_Panel.Size = new System.Drawing.Size(209, 53);
            this.ShowPic_Panel.TabIndex = 3;
            // 
            // ShowError_Label
            // 
            this.ShowError_Label.AutoSize = true;
            this.ShowError_Label.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.ShowError_Label.Location = new System.Drawing.Point(27, 18);
            this.ShowError_Label.Name = "ShowError_Label";
            this.ShowError_Label.Size = new System.Drawing.Size(264, 26);
            this.ShowError_Label.TabIndex = 0;
            this.ShowError_Label.Text = "Select a folder on the left and click the file in the list to \r\npreview.";
            // 
            // richTextBox1
            // 
            this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.richTextBox1.Location = new System.Drawing.Point(0, 0);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(157, 53);
            this.richTextBox1.TabIndex = 2;
            this.richTextBox1.Text = "";
            // 
            // ShowFilePreview_Button
            // 
            this.ShowFilePreview_Button.BackColor = System.Drawing.Color.Transparent;
            this.ShowFilePreview_Button.Location = new System.Drawing.Point(700, 155);
            this.ShowFilePreview_Button.Name = "ShowFilePreview_Button";
            this.ShowFilePreview_Button.Size = new System.Drawing.Size(117, 38);
            this.ShowFilePreview_Button.TabIndex = 84;
            this.toolTip1.SetToolTip(this.ShowFilePreview_Button, "Show preview model");
            this.ShowFilePreview_Button.Click += new System.EventHandler(this.ShowFilePreview_Button_Click);
            // 
            // ShowFileDetails_Button
            // 
            this.ShowFileDetails_Button.BackColor = System.Drawing.Color.Transparent;
            this.ShowFileDetails_Button.Location = new System.Drawing.Point(824, 155);
            this.ShowFileDetails_Button.Name = "ShowFileDetails_Button";
            this.ShowFileDetails_Button.Size = new System.Drawing.Size(117, 38);
            this.ShowFileDetails_Button.TabIndex = 85;
            this.toolTip1.SetToolTip(this.ShowFileDetails_Button, "Show list model");
            this.ShowFileDetails_Button.Click += new System.EventHandler(this.ShowFileDetails_Button_Click);
            // 
            // FileType_Button
            // 
            this.FileType_Button.BackColor = System.Drawing.Color.LightPink;
            this.FileType_Button.Location = new System.Drawing.Point(39, 166);
            this.FileType_Button.Name = "FileType_Button";
            this.FileType_Button.Size = new System.Drawing.Size(98, 54);
            this.FileType_Button.TabIndex = 82;
            this.FileType_Button.Click += new System.EventHandler(this.FileType_Button_Click);
            // 
            // Path_Button
            // 
            this.Path_Button.BackColor = System.Drawing.Color.LightPink;
            this.Path_Button.Location = new System.Drawing.Point(144, 166);
            this.Path_Button.Name = "Path_Button";
            this.Path_Button.Size = new System.Drawing.Size(117, 54);
            this.Path_Button.TabIndex = 83;
            this.Path_Button.Click += new System.EventHandler(this.Path_Button_Click);
            // 
            // Min_Button
            // 
            this.Min_Button.BackColor = System.Drawing.Color.Transparent;
            imageType1.DisableImage = null;
            imageType1.DownImage = null;
            imageType1.HoverImage = null;
            imageType1.NormalImage = null;
            imageType1.UpImage = null;
            this.Min_Button.BackControlImage = imageType1;
            this.Min_Button.ButtonState = null;
            this.Min_Button.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Min_Button.DisabledImage = null;
            this.Min_Button.DownImage = null;
            this.Min_Button.HoverImage = null;
            this.Min_Button.Location = new System.Drawing.Point(914, 13);
            this.Min_Button.Name = "Min_Button";
            this.Min_Button.NormalImage = null;
            this.Min_Button.Size = new System.Drawing.Size(31, 27);
            this.Min_Button.TabIndex = 81;
            this.Min_Button.TabStop = false;
            this.Min_Button.UpImage = null;
            this.Min_Button.Click += new System.EventHandler(this.Min_Button_Click);
            this.Min_Button.Resize += new System.EventHandler(this.Min_Button_Resize);
            // 
            // Path_Tree
            // 
            this.Path_Tree.CheckBoxes = true;
            this.Path_Tree.ImageIndex = 0;
            this.Path_Tree.ImageList = this.imageList1;
            this.Path_Tree.Location = new System.Drawing.Point(122, 237);
            this.Path_Tree.Name = "Path_Tree";
            this.Path_Tree.SelectedImageIndex = 0;
            this.Path_Tree.Size = new System.Drawing.Size(175, 366);
            this.Path_Tree.TabIndex = 0;
            this.Path_Tree.TreeNodeFileCount = 1;
            this.Path_Tree.CheckBoxStateChanged += new System.EventHandler<CheckBoxStateChangedEventArgs>(this.Path_Tree_CheckBoxStateChanged);
            this.Path_Tree.myClick += new TriStateTreeView.TriStateTreeView.NewClick(this.Path_Tree_myClick);
            this.Path_Tree.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.Tree_BeforeSelect);
            this.Path_Tree.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.Path_Tree_NodeMouseClick);
            this.Path_Tree.Leave += new System.EventHandler(this.Tree_Leave);
            // 
            // Resume_Button
            // 
            this.Resume_Button.BackColor = System.Drawing.Color.Transparent;
            imageType2.DisableImage = null;
            imageType2.DownImage = null;
            imageType2.HoverImage = null;
            imageType2.NormalImage = null;
            imageType2.UpImage = null;
            this.Resume_Button.BackControlImage = imageType2;
            this.Resume_Button.ButtonState = null;
            this.Resume_Button.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Resume_Button.DisabledImage = null;
            this.Resume_Button.DownImage = null;
            this.Resume_Button.HoverImage = null;
            this.Resume_Button.Location = new System.Drawing.Point(698, 25);
            this.Resume_Button.Name = "Resume_Button";
            this.Resume_Button.NormalImage = null;
            this.Resume_Button.Size = new System.Drawing.Size(100, 54);
            this.Resume_Button.TabIndex = 70;
            this.Resume_Button.TabStop = false;
            this.Resume_Button.UpImage = null;
            this.Resume_Button.Click += new System.EventHandler(this.Resume_Button_Click);
            // 
            // Pause_Button
            // 
            this.Pause_Button.BackColor = System.Drawing.Color.Transparent;
            imageType3.DisableImage = null;
            imageType3.DownImage = null;
            imageType3.HoverImage = null;
            imageType3.NormalImage = null;
            imageType3.UpImage = null;
            this.Pause_Button.BackControlImage = imageType3;
            this.Pause_Button.ButtonState = null;
            this.Pause_Button.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Pause_Button.DisabledImage = null;
            this.Pause_Button.DownImage = null;
            this.Pause_Button.HoverImage = null;
            this.Pause_Button.Location = new System.Drawing.Point(591, 25);
            this.Pause_Button.Name = "Pause_Button";
            this.Pause_Button.NormalImage = null;
            this.Pause_Button.Size = new System.Drawing.Size(100, 54);
            this.Pause_Button.TabIndex = 69;
            this.Pause_Button.TabStop = false;
            this.Pause_Button.UpImage = null;
            this.Pause_Button.Click += new System.EventHandler(this.Pause_Button_Click);
            // 
            // Stop_Button
            // 
            this.Stop_Button.BackColor = System.Drawing.Color.Transparent;
            imageType4.DisableImage = null;
            imageType4.DownImage = null;
            imageType4.HoverImage = null;
            imageType4.NormalImage = null;
            imageType4.UpImage = null;
            this.Stop_Button.BackControlImage = imageType4;
            this.Stop_Button.ButtonState = null;
            this.Stop_Button.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Stop_Button.DisabledImage = null;
            this.Stop_Button.DownImage = null;
            this.Stop_Button.HoverImage = null;
            this.Stop_Button.Location = new System.Drawing.Point(485, 25);
            this.Stop_Button.Name = "Stop_Button";
            this.Stop_Button.NormalImage = null;
            this.Stop_Button.Size = new System.Drawing.Size(100, 54);
            this.Stop_Button.TabIndex = 68;
            this.Stop_Button.TabStop = false;
            this.Stop_Button.UpImage = null;
            this.Stop_Button.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // Recovery_Button
            // 
            this.Recovery_Button.BackColor = System.Drawing.Color.Transparent;
            imageType5.DisableImage = null;
            imageType5.DownImage = null;
            imageType5.HoverImage = null;
            imageType5.NormalImage = null;
            imageType5.UpImage = null;
            this.Recovery_Button.BackControlImage = imageType5;
            this.Recovery_Button.ButtonState = null;
            this.Recovery_Button.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Recovery_Button.DisabledImage = null;
            this.Recovery_Button.DownImage = null;
            this.Recovery_Button.HoverImage = null;
            this.Recovery_Button.Location = new System.Drawing.Point(368, 25);
            this.Recovery_Button.Name = "Recovery_Button";
            this.Recovery_Button.NormalImage = null;
            this.Recovery_Button.Size = new System.Drawing.Size(100, 54);
            this.Recovery_Button.TabIndex = 65;
            this.Recovery_Button.TabStop = false;
            this.Recovery_Button.UpImage = null;
            this.Recovery_Button.Click += new System.EventHandler(this.Recovery_Button_Click);
            // 
            // SaveScan_Button
            // 
            this.SaveScan_Button.BackColor = System.Drawing.Color.Transparent;
            imageType6.DisableImage = null;
            imageType6.DownImage = null;
            imageType6.HoverImage = null;
            imageType6.NormalImage = null;
            imageType6.UpImage = null;
            this.SaveScan_Button.BackControlImage = imageType6;
            this.SaveScan_Button.ButtonState = null;
            this.SaveScan_Button.DialogResult = System.Windows.Forms.DialogResult.None;
            this.SaveScan_Button.DisabledImage = null;
            this.SaveScan_Button.DownImage = null;
            this.SaveScan_Button.HoverImage = null;
            this.SaveScan_Button.Location = new System.Drawing.Point(262, 25);
            this.SaveScan_Button.Name = "SaveScan_Button";
            this.SaveScan_Button.NormalImage = null;
            this.SaveScan_Button.Size = new System.Drawing.Size(100, 54);
            this.SaveScan_Button.TabIndex = 64;
            this.SaveScan_Button.TabStop = false;
            this.SaveScan_Button.UpImage = null;
            this.SaveScan_Button.Click += new System.EventHandler(this.SaveScan_Button_Click);
            // 
            // Back_Button
            // 
            this.Back_Button.BackColor = System.Drawing.Color.Transparent;
            imageType7.DisableImage = null;
            imageType7.DownImage = null;
            imageType7.HoverImage = null;
            imageType7.NormalImage = null;
            imageType7.UpImage = null;
            this.Back_Button.BackControlImage = imageType7;
            this.Back_Button.ButtonState = null;
            this.Back_Button.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Back_Button.DisabledImage = null;
            this.Back_Button.DownImage = null;
            this.Back_Button.HoverImage = null;
            this.Back_Button.Location = new System.Drawing.Point(155, 25);
            this.Back_Button.Name = "Back_Button";
            this.Back_Button.NormalImage = null;
            this.Back_Button.Size = new System.Drawing.Size(100, 54);
            this.Back_Button.TabIndex = 63;
            this.Back_Button.TabStop = false;
            this.Back_Button.UpImage = null;
            this.Back_Button.Click += new System.EventHandler(this.Back_Button_Click);
            // 
            // Home_Button
            // 
            this.Home_Button.BackColor = System.Drawing.Color.Transparent;
            imageType8.DisableImage = null;
            imageType8.DownImage = null;
            imageType8.HoverImage = null;
            imageType8.NormalImage = null;
            imageType8.UpImage = null;
            this.Home_Button.BackControlImage = imageType8;
            this.Home_Button.ButtonState = null;
            this.Home_Button.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Home_Button.DisabledImage = null;
            this.Home_Button.DownImage = null;
            this.Home_Button.HoverImage = null;
            this.Home_Button.Location = new System.Drawing.Point(39, 29);
            this.Home_Button.Name = "Home_Button";
            this.Home_Button.NormalImage = null;
            this.Home_Button.Size = new System.Drawing.Size(100, 54);
            this.Home_Button.TabIndex = 62;
            this.Home_Button.TabStop = false;
            this.Home_Button.UpImage = null;
            this.Home_Button.Click += new System.EventHandler(this.Home_Button_Click);
            // 
            // Close_Button
            // 
            this.Close_Button.BackColor = System.Drawing.Color.Transparent;
            imageType9.DisableImage = null;
            imageType9.DownImage = null;
            imageType9.HoverImage = null;
            imageType9.NormalImage = null;
            imageType9.UpImage = null;
            this.Close_Button.BackControlImage = imageType9;
            this.Close_Button.ButtonState = null;
            this.Close_Button.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Close_Button.DisabledImage = null;
            this.Close_Button.DownImage = null;
            this.Close_Button.HoverImage = null;
            this.Close_Button.Location = new System.Drawing.Point(951, 13);
            this.Close_Button.Name = "Close_Button";
            this.Close_Button.NormalImage = null;
            this.Close_Button.Size = new System.Drawing.Size(31, 27);
            this.Close_Button.TabIndex = 78;
            this.Close_Button.TabStop = false;
            this.Close_Button.UpImage = null;
            this.Close_Button.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FileType_Tree
            // 
            this.FileType_Tree.CheckBoxes = true;
            this.FileType_Tree.ImageIndex = 0;
            this.FileType_Tree.ImageList = this.imageList2;
            this.FileType_Tree.Location = new System.Drawing.Point(21, 237);
            this.FileType_Tree.Name = "FileType_Tree";
            this.FileType_Tree.SelectedImageIndex = 0;
            this.FileType_Tree.Size = new System.Drawing.Size(175, 366);
            this.FileType_Tree.TabIndex = 86;
            this.FileType_Tree.TreeNodeFileCount = 1;
            this.FileType_Tree.CheckBoxStateChanged += new System.EventHandler<CheckBoxStateChangedEventArgs>(this.FileType_Tree_CheckBoxStateChanged);
            this.FileType_Tree.myClick += new TriStateTreeView.TriStateTreeView.NewClick(this.FileType_Tree_myClick);
            this.FileType_Tree.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.Tree_BeforeSelect);
            this.FileType_Tree.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.FileType_Tree_NodeMouseClick);
            this.FileType_Tree.Leave += new System.EventHandler(this.Tree_Leave);
            // 
            // RawMode_Tick
            // 
            this.RawMode_Tick.Interval = 1000;
            this.RawMode_Tick.Tick += new System.EventHandler(this.RawMode_Tick_Tick);
            // 
            // BaseMode_Tick
            // 
            this.BaseMode_Tick.Interval = 1000;
            this.BaseMode_Tick.Tick += new System.EventHandler(this.BaseMode_Tick_Tick);
            // 
            // ShowSoft_PicBox
            // 
            this.ShowSoft_PicBox.BackColor = System.Drawing.Color.Transparent;
            this.ShowSoft_PicBox.Location = new System.Drawing.Point(535, 178);
            this.ShowSoft_PicBox.Name = "ShowSoft_PicBox";
            this.ShowSoft_PicBox.Size = new System.Drawing.Size(16, 14);
            this.ShowSoft_PicBox.TabIndex = 87;
            this.ShowSoft_PicBox.TabStop = false;
            // 
            // LoseFileModeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1003, 661);
            this.Controls.Add(this.ShowSoft_PicBox);
            this.Controls.Add(this.FileType_Tree);
            this.Controls.Add(this.ShowFileDetails_Button);
            this.Controls.Add(this.ShowFilePreview_Button);
            this.Controls.Add(this.Path_Button);
            this.Controls.Add(this.FileType_Button);
            this.Controls.Add(this.Min_Button);
            this.Controls.Add(this.Path_Tree);
            this.Controls.Add(this.Resume_Label);
            this.Controls.Add(this.Pause_Label);
            this.Controls.Add(this.Stop_Label);
            this.Controls.Add(this.Recovery_Label);
            this.Controls.Add(this.Savecan_Label);
            this.Controls.Add(this.Resume_Button);
            this.Controls.Add(this.Pause_Button);
            this.Controls.Add(this.Stop_Button);
            this.Controls.Add(this.Recovery_Button);
            this.Controls.Add(this.SaveScan_Button);
            this.Controls.Add(this.Back_Label);
            this.Controls.Add(this.Home_Label);
            this.Controls.Add(this.Back_Button);
            this.Controls.Add(this.Home_Button);
            this.Controls.Add(this.CopyRight_Label);
            this.Controls.Add(this.Title_Label);
            this.Controls.Add(this.treeNodeCount_Lable);
            this.Controls.Add(this.Total_Label);
            this.Controls.Add(this.Close_Button);
            this.Controls.Add(this.Filter_Panel);
            this.Controls.Add(this.Show_Panel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "LoseFileModeForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "6";
            this.Text = "File Recovery";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LoseFileModeForm_FormClosing);
            this.Load += new System.EventHandler(this.LoseFileMode_Load);
            this.Shown += new System.EventHandler(this.LoseFileMode_Shown);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LoseFileModeForm_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LoseFileModeForm_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LoseFileModeForm_MouseUp);
            this.Controls.SetChildIndex(this.Show_Panel, 0);
            this.Controls.SetChildIndex(this.Filter_Panel, 0);
            this.Controls.SetChildIndex(this.Close_Button, 0);
            this.Controls.SetChildIndex(this.Total_Label, 0);
            this.Controls.SetChildIndex(this.treeNodeCount_Lable, 0);
            this.Controls.SetChildIndex(this.Title_Label, 0);
            this.Controls.SetChildIndex(this.CopyRight_Label, 0);
            this.Controls.SetChildIndex(this.Home_Button, 0);
            this.Controls.SetChildIndex(this.Back_Button, 0);
            this.Controls.SetChildIndex(this.Home_Label, 0);
            this.Controls.SetChildIndex(this.Back_Label, 0);
            this.Controls.SetChildIndex(this.SaveScan_Button, 0);
            this.Controls.SetChildIndex(this.Recovery_Button, 0);
            this.Controls.SetChildIndex(this.Stop_Button, 0);
            this.Controls.SetChildIndex(this.Pause_Button, 0);
            this.Controls.SetChildIndex(this.Resume_Button, 0);
            this.Controls.SetChildIndex(this.Savecan_Label, 0);
            this.Controls.SetChildIndex(this.Recovery_Label, 0);
            this.Controls.SetChildIndex(this.Stop_Label, 0);
            this.Controls.SetChildIndex(this.Pause_Label, 0);
            this.Controls.SetChildIndex(this.Resume_Label, 0);
            this.Controls.SetChildIndex(this.pic_main, 0);
            this.Controls.SetChildIndex(this.Path_Tree, 0);
            this.Controls.SetChildIndex(this.Min_Button, 0);
            this.Controls.SetChildIndex(this.FileType_Button, 0);
            this.Controls.SetChildIndex(this.Path_Button, 0);
            this.Controls.SetChildIndex(this.ShowFilePreview_Button, 0);
            this.Controls.SetChildIndex(this.ShowFileDetails_Button, 0);
            this.Controls.SetChildIndex(this.FileType_Tree, 0);
            this.Controls.SetChildIndex(this.ShowSoft_PicBox, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pic_main)).EndInit();
            this.pic_main.ResumeLayout(false);
            this.panel_progress.ResumeLayout(false);
            this.panel_progress.PerformLayout();
            this.Filter_Panel.ResumeLayout(false);
            this.Filter_Panel.PerformLayout();
            this.Show_Panel.ResumeLayout(false);
            this.Show_FileInfo_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.RAWMode_View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BaseMode_View)).EndInit();
            this.Show_Top_Panel.ResumeLayout(false);
            this.ShowPreview_Panel.ResumeLayout(false);
            this.ShowPicture_panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ShowPic_PicBox)).EndInit();
            this.ShowPic_Panel.ResumeLayout(false);
            this.ShowPic_Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Min_Button)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Resume_Button)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pause_Button)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Stop_Button)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Recovery_Button)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SaveScan_Button)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Back_Button)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Home_Button)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Close_Button)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ShowSoft_PicBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
