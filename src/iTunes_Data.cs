/*
 * Builds a borderless window that reads four kinds of backup records from native linked lists and
 * shows them in one tree and four views. Load asks the native layer for the head pointer of each
 * list and adds a tree node only for lists that come back non-empty. Shown then starts three
 * background threads that walk the lists, turning photos into thumbnails and contacts, notes and
 * messages into DataTable rows that are bound to the grids through Invoke. The threads share
 * static progress values in ParamLists, which timer1 copies to the progress bar, and
 * MiddleForms.isFinish, which the image thread sets when it is done and which Home, Back and Close
 * check. Recovery gathers the ticked categories into a dictionary keyed 1 to 4 and hands it to the
 * Recovery dialog.
 */
using doremi.Controls;
using System;
using System.Collections.Generic;
using System.Drawing;
using PublicUntility;
using PublicUntility.ffPlayer;
using System.Threading;
using System.Runtime.InteropServices;
using System.Data;
using System.Windows.Forms;
using TriStateTreeView;
using CustControls;
using System.IO;
using System.Drawing.Imaging;
using FaceManager;

namespace brileDex.client.DataRecovery
{
    public partial class iTunes_Data : FormBase
    {
        /// <summary>
        /// Shown again by Home_Button_Click just before this window is disposed, so it must be
        /// assigned before that button can be pressed.
        /// </summary>
        public MainForm objForm;
        /// <summary>
        /// Shown by Back, minimized along with this form by Min and disposed by Home, so it must be
        /// assigned before any of those buttons is used.
        /// </summary>
        public ChooseDrive objChooseDrive;
        private int ImageVideoCount;
        /// <summary>
        /// Each of these three counts goes up by one for every record its loader adds to a table; a
        /// record whose read throws is not counted.
        /// </summary>
        private int NotesCount;
        private int ABPersonCount;
        private int SMessageCount;
        private int ScrollWidth;
        /// <summary>
        /// Created in Shown and null before then, which is why Stop checks imageThread for null;
        /// Home and Back abort all three threads.
        /// </summary>
        private Thread imageThread;
        private Thread personThread;
        private Thread notesThread;
        /// <summary>
        /// Negative client position of the press, set by MouseDown and added to the screen cursor
        /// in MouseMove so the grabbed point stays under the cursor.
        /// </summary>
        private Point mouseOffset;
        private bool isMouseDown;
        /// <summary>
        /// Set by Home, Back and Close before they dispose the window or exit, so FormClosing skips
        /// its quit prompt for them.
        /// </summary>
        private bool isClickBox;

        /// <summary>
        /// Folder that each backup node's Key is joined to with Path.Combine to find a photo file;
        /// it must be set before Shown starts the image thread.
        /// </summary>
        public string BackUpDevicePath = "";
        IntPtr WindowHandle = IntPtr.Zero;

        #region 全局变量
        /// <summary>
        /// Heads of the native linked lists, filled in Load. The loaders advance them node by node
        /// as they read, so after a full pass each one is zero and the list cannot be walked again
        /// from these fields. After Load, PtrDicmImage is touched only by the image thread,
        /// PtrabPerson and PtrSMessage only by the contacts thread, and PtrNotes only by the notes
        /// thread.
        /// </summary>
        IntPtr PtrDicmImage = IntPtr.Zero;
        IntPtr PtrabPerson = IntPtr.Zero;
        IntPtr PtrNotes = IntPtr.Zero;
        IntPtr PtrSMessage = IntPtr.Zero;
        #endregion
        #region 文件类型统计
        List<DataTable> listDT = new List<DataTable>();
        #endregion
        #region 联系人
        public DataSet dsABPerson = new DataSet();
        /// <summary>
        /// Built here but given its columns only in Load, which runs before Shown starts the
        /// loaders, so no row is created against an empty schema.
        /// </summary>
        private DataTable dtABPerson = new DataTable("ABPerson");
        #endregion
        #region 便签
        public DataSet dsNote = new DataSet();
        private DataTable dtNote = new DataTable("Notes");

        #endregion
        #region 短信
        public DataSet dsSMessage = new DataSet();
        private DataTable dtSMessage = new DataTable("SMessage");
        #endregion
        #region 联系人
        /// <summary>
        /// These column names must match the DataPropertyName of the grid columns set in
        /// InitializeComponent and the keys written in SearchABPerson; a row write by a missing
        /// name throws, and the loader's catch would then skip that record.
        /// </summary>
        private DataColumn colAFirstName = new DataColumn("FirstName", typeof(string));
        private DataColumn colALastName = new DataColumn("LastName", typeof(string));
        private DataColumn colANickName = new DataColumn("NickName", typeof(string));

        private DataColumn colAMobile = new DataColumn("Mobile", typeof(string));
        private DataColumn colAHome = new DataColumn("Home", typeof(string));
        private DataColumn colAWork = new DataColumn("Work", typeof(string));
        private DataColumn colAMain = new DataColumn("Main", typeof(string));
        private DataColumn colAIphone = new DataColumn("Iphone", typeof(string));

        private DataColumn colAOtherMobile = new DataColumn("OtherMobile", typeof(string));
        private DataColumn colAHomePage = new DataColumn("HomePage", typeof(string));

        private DataColumn colAHomeEmail = new DataColumn("HomeEmail", typeof(string));
        private DataColumn colAWorkEmail = new DataColumn("WorkEmail", typeof(string));
        private DataColumn colAOtherEmail = new DataColumn("OtherEmail", typeof(string));

        private DataColumn colABirthday = new DataColumn("BirthDay", typeof(string));
        private DataColumn colAGroup = new DataColumn("Group", typeof(string));
        private DataColumn colANote = new DataColumn("Note", typeof(string));
        private DataColumn colAOrganzation = new DataColumn("Organization", typeof(string));
        private DataColumn colADepartment = new DataColumn("Department", typeof(string));
        #endregion

        #region 便签
        private DataColumn colNTitle = new DataColumn("Title", typeof(string));
        private DataColumn colNText = new DataColumn("Text", typeof(string));
        private DataColumn colNCreateDate = new DataColumn("CreateDate", typeof(string));
        private DataColumn colNModifydate = new DataColumn("ModifyDate", typeof(string));
        private DataColumn colNAuthor = new DataColumn("Author", typeof(string));
        #endregion
        #region 短信
        /// <summary>
        /// Messages reuse the names FirstName, LastName and Text, but as separate DataColumn
        /// objects, because one DataColumn can belong to only one table.
        /// </summary>
        private DataColumn colSFirstName = new DataColumn("FirstName", typeof(string));
        private DataColumn colSLastName = new DataColumn("LastName", typeof(string));
        private DataColumn colSAddress = new DataColumn("Address", typeof(string));
        private DataColumn colSDATE = new DataColumn("Date", typeof(string));
        private DataColumn colSText = new DataColumn("Text", typeof(string));
        private DataColumn colSFlags = new DataColumn("Flag", typeof(string));
        private DataColumn colSRead = new DataColumn("Read", typeof(string));
        #endregion


        #region 构造函数
        public iTunes_Data()
        {
            // Must run first, because SetControlParent and the face loading work on the controls
            // it creates.
            InitializeComponent();
            FaceOption.LoadFaceForFormBase(this);
            SetControlParent();
            this.Icon = Icon.FromHandle(ParamLists.ExtractIcon(0, Application.ExecutablePath, 0));
        }
        #endregion
        #region 设置Parent
        /// <summary>
        /// Reparents the controls that the designer placed on the form. The buttons, labels, tree
        /// and view panel move onto pic_main, and the grids, progress bar and captions move into
        /// the panels that hold them. A control with a Transparent back color paints its parent's
        /// background, so this decides what shows behind the transparent buttons and labels.
        /// </summary>
        private void SetControlParent()
        {
            Home_Button.Parent = pic_main;
            Home_Label.Parent = pic_main;
            Back_Button.Parent = pic_main;
            Back_Label.Parent = pic_main;
            Recovery_Button.Parent = pic_main;
            Recovery_Label.Parent = pic_main;
            Stop_Button.Parent = pic_main;
            Stop_Button_Label.Parent = pic_main;
            Min_Button.Parent = pic_main;
            Close_Button.Parent = pic_main;
            ShowView_Panel.Parent = pic_main;
            ITunes_TreeView.Parent = pic_main;
            CopyRight_Label.Parent = pic_main;
            Title_Label.Parent = pic_main;
            treeNodeCount_Lable.Parent = pic_main;
            ShowLoading_Panel.Parent = ShowData_Panel;
            treeNodeCount_Lable.Parent = pic_main;
            ShowProgress_Panel.Parent = ShowView_Panel;
            ShowData_Panel.Parent = ShowView_Panel;
            progressBar1.Parent = ShowProgress_Panel;
            Export_Label.Parent = ShowProgress_Panel;
            ExportFile_Label.Parent = ShowProgress_Panel;
            Person_ViewControl.Parent = ShowData_Panel;
            DicmImage_PicGroup.Parent = ShowData_Panel;
            Notes_ViewControl.Parent = ShowData_Panel;
            SMessage_ViewControl.Parent = ShowData_Panel;
        }
        #endregion
        #region 加载列信息
        /// <summary>
        /// Adds the columns to the three tables, then asks the native layer for each list head and
        /// adds a tree node for each list that is non-empty. Nodes are added in the order photos,
        /// contacts, notes, messages, so Nodes[0] is always the first category that has data, which
        /// Shown and DefaultVideoImageClick rely on.
        /// </summary>
        private void iTunes_Data_Load(object sender, EventArgs e)
        {
            #region 联系人
            dtABPerson.Columns.Add(colAFirstName);
            dtABPerson.Columns.Add(colALastName);
            dtABPerson.Columns.Add(colANickName);

            dtABPerson.Columns.Add(colAMobile);
            dtABPerson.Columns.Add(colAHome);
            dtABPerson.Columns.Add(colAMain);
            dtABPerson.Columns.Add(colAWork);
            dtABPerson.Columns.Add(colAIphone);

            dtABPerson.Columns.Add(colAOtherMobile);
            dtABPerson.Columns.Add(colAHomePage);

            dtABPerson.Columns.Add(colAHomeEmail);
            dtABPerson.Columns.Add(colAWorkEmail);
            dtABPerson.Columns.Add(colAOtherEmail);

            dtABPerson.Columns.Add(colAOrganzation);
            dtABPerson.Columns.Add(colADepartment);

            dtABPerson.Columns.Add(colABirthday);

            dtABPerson.Columns.Add(colANote);
            dtABPerson.Columns.Add(colAGroup);

            #endregion

            #region 便签
            dtNote.Columns.Add(colNText);
            dtNote.Columns.Add(colNCreateDate);
            dtNote.Columns.Add(colNModifydate);
            dtNote.Columns.Add(colNAuthor);
            dtNote.Columns.Add(colNTitle);
            #endregion

            #region 短信
            dtSMessage.Columns.Add(colSFirstName);
            dtSMessage.Columns.Add(colSLastName);
            dtSMessage.Columns.Add(colSAddress);
            dtSMessage.Columns.Add(colSDATE);
            dtSMessage.Columns.Add(colSText);
            dtSMessage.Columns.Add(colSFlags);
            dtSMessage.Columns.Add(colSRead);
            #endregion
            ToolTip toolTip = new ToolTip();
            toolTip.AutoPopDelay = 5000;
            toolTip.InitialDelay = 500;
            toolTip.ReshowDelay = 200;
            toolTip.ShowAlways = true;
            IntPtr imageTotal = IntPtr.Zero;
            // Fills PtrDicmImage with the first photo record and imageTotal with the photo total;
            // the code treats a zero head as an empty list and adds no node for it.
            NativeMethods.doremiSoftITRCGetDICMImage(ref PtrDicmImage, ref imageTotal);
            if (PtrDicmImage != IntPtr.Zero)
            {
                // Later code finds categories by node Text ("Photo&Video", "Contacts", "Notes",
                // "Messages") and by Tag "4", "3", "2" and "1". The image index passed here, 3
                // down to 0, equals Tag minus one, which NodeMouseClick sets as
                // SelectedImageIndex, so these calls and those checks must be changed together.
                ITunes_TreeView.AddTreeNode(ITunes_TreeView.Nodes, "", "Photo&Video|4|4", 3, true);
            }
            NativeMethods.doremiSoftITRCGetPerson(ref PtrabPerson);
            if (PtrabPerson != IntPtr.Zero)
            {
                ITunes_TreeView.AddTreeNode(ITunes_TreeView.Nodes, "", "Contacts|3|3", 2, true);
            }

            NativeMethods.doremiSoftITRCGetNotes(ref PtrNotes);
            if (PtrNotes != IntPtr.Zero)
            {
                ITunes_TreeView.AddTreeNode(ITunes_TreeView.Nodes, "", "Notes|2|2", 1, true);
            }
            // Messages are read by the contacts thread after every contact, so the Messages node
            // can appear well before its rows are bound.
            NativeMethods.doremiSoftITRCGetSMS(ref PtrSMessage);
            if (PtrSMessage != IntPtr.Zero)
            {
                ITunes_TreeView.AddTreeNode(ITunes_TreeView.Nodes, "", "Messages|1|1", 0, true);
            }
            // The image call returns the item total through the pointer-sized imageTotal rather than a
            // list, and that total becomes the bar maximum that RecoveryCount counts up to.
            progressBar1.MaxValue = imageTotal.ToInt32();

        }
        #endregion
        #region 生成ThumbNail JPG文件
        /// <param name="OriginImage">原图Image对像</param> 
        /// <param name="DestWidth">缩略图宽度</param> 
        /// <param name="DestHeight">缩略图高度</param> 
        /// <param name="isTile">生成的缩略图是否平铺原图</param> 
        /// <returns>缩略图Image对像</returns> 
        public Bitmap MakeThumbnail(Image OriginImage, int DestWidth, int DestHeight, bool isTile = false)
        {
            // Without isTile, the size is scaled down to fit inside DestWidth by DestHeight while
            // keeping the aspect ratio, first by width and then by height, with integer division
            // rounding down; a smaller image keeps its own size. For 400 by 300 into 110 by 73,
            // width becomes 110 and height 300*110/400 = 82, then height becomes 73 and width
            // 110*73/82 = 97, giving 97 by 73. With isTile, the result is exactly DestWidth by
            // DestHeight and the shape may stretch.
            int originWidth = OriginImage.Width;
            int originHeight = OriginImage.Height;
            int newWidth = originWidth;
            int newHeight = originHeight;
            if (!isTile)
            {
                if (newWidth > DestWidth)
                {
                    newHeight = newHeight * DestWidth / newWidth;
                    newWidth = DestWidth;
                }
                if (newHeight > DestHeight)
                {
                    newWidth = newWidth * DestHeight / newHeight;
                    newHeight = DestHeight;
                }
            }
            else
            {
                newWidth = DestWidth;
                newHeight = DestHeight;
            }
            try
            {
                // GetThumbnailImage requires an abort callback, and ThumbnailCallback always
                // returns false. On any other failure the error is shown in a message box and null
                // is returned, so callers get a null bitmap instead of an exception.
                return (Bitmap)OriginImage.GetThumbnailImage(newWidth, newHeight, new Image.GetThumbnailImageAbort(ThumbnailCallback), IntPtr.Zero);
            }
            // Stop, Home and Back end the photo loader with Thread.Abort, which is not shown here.
            catch (Exception e) when (!(e is ThreadAbortException))
            {
                MessageBox.Show(e.ToString());
                return null;
            }
        }
        private bool ThumbnailCallback()
        {
            return false;
        }
        #endregion
        #region 界面完全显示后开始扫描数据
        private void iTunes_Data_Shown(object sender, EventArgs e)
        {
            ShowLoading_Panel.Refresh();
            DicmImage_PicGroup.SubItemCount = 4;
            WindowHandle = this.Handle;
            // Cleared here and set again only when the image thread ends or Stop is pressed, so it
            // tracks the photo load alone; contacts, notes and messages may still be loading while
            // it is true.
            MiddleForms.isFinish = false;

            // Three STA threads run side by side. Each one owns its own list pointers and table,
            // and the grids and progress panel are updated through Invoke.
            imageThread = new Thread(new ParameterizedThreadStart(SearchImageVideo));
            imageThread.SetApartmentState(ApartmentState.STA);
            imageThread.Name = "SearchImageVideo";
            imageThread.Start();


            personThread = new Thread(new ParameterizedThreadStart(SearchABPerson));
            personThread.SetApartmentState(ApartmentState.STA);
            personThread.Name = "SearchABPerson";
            personThread.Start();


            notesThread = new Thread(new ParameterizedThreadStart(SearchNotes));
            notesThread.SetApartmentState(ApartmentState.STA);
            notesThread.Name = "SearchNotes";
            notesThread.Start();

            // Every 500 ms copies ParamLists.ExportFileName and RecoveryCount to the progress
            // label and bar; the image thread stops it when its pass ends.
            timer1.Start();
            if (ITunes_TreeView.Nodes.Count > 0)
            {
                // Photos are not selected here, because DefaultVideoImageClick selects that node
                // once the first thumbnail is in place. Any other first node is clicked right
                // away, and since the loaders bind the grids, the row count shown then covers only
                // the rows bound so far.
                if (ITunes_TreeView.Nodes[0].Text == "Photo&Video")
                {
                    return;
                }
                if (ITunes_TreeView.Nodes[0].Text == "Contacts")
                {
                    TreeNodeMouseClickEventArgs e1 = new TreeNodeMouseClickEventArgs(ITunes_TreeView.Nodes[0], MouseButtons.Left, 1, 0, 0);
                    ITunes_TreeView_NodeMouseClick(null, e1);
                    return;
                }
                if (ITunes_TreeView.Nodes[0].Text == "Notes")
                {
                    TreeNodeMouseClickEventArgs e1 = new TreeNodeMouseClickEventArgs(ITunes_TreeView.Nodes[0], MouseButtons.Left, 1, 0, 0);
                    ITunes_TreeView_NodeMouseClick(null, e1);
                    return;
                }
                if (ITunes_TreeView.Nodes[0].Text == "Messages")
                {
                    TreeNodeMouseClickEventArgs e1 = new TreeNodeMouseClickEventArgs(ITunes_TreeView.Nodes[0], MouseButtons.Left, 1, 0, 0);
                    ITunes_TreeView_NodeMouseClick(null, e1);
                    return;
                }
            }

        }
        #endregion

        /// <summary>
        /// 线程查找的,只是为了界面的美观  
        /// </summary>
        /// <param name="o"></param>
        private void SearchImageVideo(Object o)
        {
            // Reset so the bar counts photos from zero; the same static counter is reused later by
            // the export code.
            ParamLists.RecoveryCount = 0;
            bool firstPass = true;
            string path = "";
            string imgName = "";
            // firstPass starts true, so the progress panel is shown and the loop runs once even
            // when the head pointer is zero.
            if (PtrDicmImage != IntPtr.Zero || firstPass)
            {
                SetPanelVisable(ShowProgress_Panel, true, true);
                while (PtrDicmImage != IntPtr.Zero || firstPass)
                {
                    try
                    {
                        DicmImageList dicmImageList = (DicmImageList)Marshal.PtrToStructure(PtrDicmImage, typeof(DicmImageList));
                        // The next pointer is taken before the image file is opened, so a file
                        // that fails to load or thumbnail lands in the catch with the list already
                        // moved on, and the loop goes to the next node. On an empty list the first
                        // PtrToStructure on a zero pointer throws, the catch clears firstPass, and the
                        // loop ends after that one pass.
                        PtrDicmImage = dicmImageList.NextDicmImageList;
                        BackupFileNode backupFileNode = (BackupFileNode)Marshal.PtrToStructure(dicmImageList.PtrBackupFileNode, typeof(BackupFileNode));
                        path = Path.Combine(BackUpDevicePath, backupFileNode.Key);
                        // Keeps the text after the last '/': "a/b/c.jpg" gives "c.jpg", and a name
                        // with no '/' is kept whole because LastIndexOf returns -1.
                        imgName = backupFileNode.Name.Substring(backupFileNode.Name.LastIndexOf("/") + 1, backupFileNode.Name.Length - backupFileNode.Name.LastIndexOf("/") - 1);

                        PicGroupItem picItem;
                        // Only the thumbnail outlives this block, so the full-size image and its
                        // file are released before the next node is read.
                        using (Image sourceImage = Image.FromFile(path))
                        {
                            picItem = new PicGroupItem(0, MakeThumbnail(sourceImage, 110, 73), 135, 108, path, imgName, true, false);
                        }
                        DicmImage_PicGroup.AddSubItem(picItem);
                        DicmImage_PicGroup.NextSelectSubItem = picItem;
                        // These are the values timer1 shows. The count rises only for photos that
                        // loaded, so the bar can stop short of the total set in Load.
                        ParamLists.RecoveryCount++;
                        ParamLists.ExportFileName = imgName;
                        // The Photo&Video view is selected only after the first photo loads, so
                        // the user sees thumbnails as soon as one exists.
                        if (ParamLists.RecoveryCount <= 1)
                        {
                            DefaultVideoImageClick();
                        }
                    }
                    catch
                    {
                        firstPass = false;
                        continue;
                    }



                    firstPass = false;
                }

            }
            // Reached after the full pass. SetPanelVisable hides the panel and re-enables Home,
            // Back and Recovery, and isFinish lets Close and the Home and Back buttons go ahead
            // without asking.
            timer1.Stop();
            SetPanelVisable(ShowProgress_Panel, false, true);
            MiddleForms.isFinish = true;
        }


        /// <summary>   
        /// 默认显示第一个Video 还是 Image  
        /// </summary>  
        private void DefaultVideoImageClick()
        {
            // Called from the image thread; it re-enters itself on the UI thread through Invoke,
            // which waits until the click has been handled.
            if (this.InvokeRequired)
            {
                this.Invoke((Action)DefaultVideoImageClick);
                return;
            }
            // Nodes[0] exists here, because this runs only after a photo loaded, which needs the
            // non-empty photo list that also made Load add the first node.
            if (ITunes_TreeView.Nodes[0].Text == "Photo&Video")
            {
                TreeNodeMouseClickEventArgs e = new TreeNodeMouseClickEventArgs(ITunes_TreeView.Nodes[0], MouseButtons.Left, 1, 0, 0);
                ITunes_TreeView_NodeMouseClick(null, e);
            }
        }
        /// <summary>
        /// 搜索相关联系人
        /// </summary>
        /// <param name="o"></param>
        private void SearchABPerson(Object o)
        {
            // Contacts are read in full before messages, because each message looks up its
            // sender's name in dtABPerson.
            bool firstPass = true;
            while (PtrabPerson != IntPtr.Zero || firstPass)
            {
                try
                {
                    ABPerson abPerson = (ABPerson)Marshal.PtrToStructure(PtrabPerson, typeof(ABPerson));
                    // The list moves on before the fields are read, so a contact whose read throws
                    // is skipped and the loop goes to the next one.
                    PtrabPerson = abPerson.NextPerson;
                    DataRow dr = dtABPerson.NewRow();
                    dr["FirstName"] = ParamLists.GetStringByIntPtr(abPerson.PersonFirstName);
                    dr["LastName"] = ParamLists.GetStringByIntPtr(abPerson.PersonLastName);
                    dr["NickName"] = ParamLists.GetStringByIntPtr(abPerson.PersonNickName);
                    // Dashes and spaces are removed from Mobile so it can be compared with message
                    // addresses below; the other numbers keep their formatting.
                    dr["Mobile"] = ParamLists.GetStringByIntPtr(abPerson.PersonMobile).Replace("-", "").Replace(" ", "").Trim();
                    dr["Home"] = ParamLists.GetStringByIntPtr(abPerson.PersonHome);
                    dr["Main"] = ParamLists.GetStringByIntPtr(abPerson.PersonMain);
                    dr["Work"] = ParamLists.GetStringByIntPtr(abPerson.PersonWork);
                    dr["Iphone"] = ParamLists.GetStringByIntPtr(abPerson.PersonIphone);
                    dr["OtherMobile"] = ParamLists.GetStringByIntPtr(abPerson.PersonOhterMobile);
                    dr["HomePage"] = ParamLists.GetStringByIntPtr(abPerson.PersonHomePage);
                    dr["HomeEmail"] = ParamLists.GetStringByIntPtr(abPerson.PersonHomeEmail);
                    dr["WorkEmail"] = ParamLists.GetStringByIntPtr(abPerson.PersonWorkEmail);
                    dr["OtherEmail"] = ParamLists.GetStringByIntPtr(abPerson.PersonOtherEmail);
                    dr["BirthDay"] = ParamLists.GetStringByIntPtr(abPerson.PersonBirthDay);
                    dr["Group"] = ParamLists.GetStringByIntPtr(abPerson.PersonGroup);
                    dr["Note"] = ParamLists.GetStringByIntPtr(abPerson.PersonNote);
                    dr["Organization"] = ParamLists.GetStringByIntPtr(abPerson.PersonOrganzation);
                    dr["Department"] = ParamLists.GetStringByIntPtr(abPerson.PersonDepartment);
                    dtABPerson.Rows.Add(dr);
                    ABPersonCount++;
                }
                catch
                {
                    firstPass = false;
                    continue;
                }
                firstPass = false;
            }
            // Bound before messages are read, so contacts appear without waiting for the message
            // list.
            ShowViewControl(Person_ViewControl, dtABPerson);
            firstPass = true;
            string boxNumber = "";
            while (PtrSMessage != IntPtr.Zero || firstPass)
            {
                try
                {
                    SMessage pSMessage = (SMessage)Marshal.PtrToStructure(PtrSMessage, typeof(SMessage));
                    PtrSMessage = pSMessage.NextSmessage;
                    DataRow dr = dtSMessage.NewRow();
                    boxNumber = ParamLists.GetStringByIntPtr(pSMessage.Address);
                    // The lookup puts the literal "+86" in front of each stored Mobile and
                    // compares the result with the address stripped of dashes and spaces, so
                    // Mobile "12345" matches "+86 123-45". A miss writes empty names and the scan
                    // goes on, and the first match breaks out. With no contacts the loop never
                    // runs and both name cells stay DBNull.
                    for (int i = 0; i < dtABPerson.Rows.Count; i++)
                    {
                        if ("+86" + dtABPerson.Rows[i]["Mobile"].ToString() == boxNumber.Replace("-", "").Replace(" ", ""))
                        {
                            dr["FirstName"] = dtABPerson.Rows[i]["FirstName"];
                            dr["LastName"] = dtABPerson.Rows[i]["LastName"];
                            break;
                        }
                        else
                        {
                            dr["FirstName"] = "";
                            dr["LastName"] = "";
                        }

                    }


                    // The address is stored as read, with its original dashes and spaces.
                    dr["Address"] = boxNumber;
                    dr["Date"] = ParamLists.returnfllYearMonthDay(ParamLists.GetStringByIntPtr(pSMessage.Date));
                    dr["Text"] = ParamLists.GetStringByIntPtr(pSMessage.Text);
                    // A flag of "2" shows as Received; any other value, empty included, shows as
                    // Send.
                    dr["Flag"] = ParamLists.GetStringByIntPtr(pSMessage.SMessageFlags) == "2" ? "Received" : "Send";
                    dtSMessage.Rows.Add(dr);
                    SMessageCount++;
                }
                catch
                {
                    firstPass = false;
                    continue;
                }
                firstPass = false;
            }
            ShowViewControl(SMessage_ViewControl, dtSMessage);
        }
        /// <summary>
        /// 搜索便签
        /// </summary>
        /// <param name="o"></param>
        private void SearchNotes(Object o)
        {
            // Same walk as the other loaders: read a node, advance the pointer, fill a row, and
            // skip the node on any exception.
            bool firstPass = true;
            while (PtrNotes != IntPtr.Zero || firstPass)
            {
                try
                {
                    Notes pNotes = (Notes)Marshal.PtrToStructure(PtrNotes, typeof(Notes));
                    PtrNotes = pNotes.NextNotes;
                    DataRow dr = dtNote.NewRow();
                    dr["Title"] = ParamLists.GetStringByIntPtr(pNotes.Title);
                    dr["Text"] = ParamLists.GetStringByIntPtr(pNotes.Text);
                    dr["CreateDate"] = ParamLists.returnfllYearMonthDay(ParamLists.GetStringByIntPtr(pNotes.Createdate));
                    dr["ModifyDate"] = ParamLists.returnfllYearMonthDay(ParamLists.GetStringByIntPtr(pNotes.Modifdate));
                    dr["Author"] = ParamLists.GetStringByIntPtr(pNotes.Author);
                    dtNote.Rows.Add(dr);
                    NotesCount++;
                }
                catch
                {
                    firstPass = false;
                    continue;
                }
                firstPass = false;
            }
            ShowViewControl(Notes_ViewControl, dtNote);
        }
        /// <summary>
        /// 提供跨线程委托调用
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="dt"></param>
        private void ShowViewControl(viewControl grid, DataTable dt)
        {
            //判断是否是创建线程，这段代码是固定的
            if (this.InvokeRequired)
            {
                // Invoke blocks the loader until DataSource is set on the UI thread. Setting it
                // raises DataBindingComplete, which stripes the rows.
                this.Invoke(new Action<viewControl, DataTable>(ShowViewControl), grid, dt);
            }
            else
            {
                //执行的任务
                grid.DataSource = dt;
            }
        }

        /// <summary>
        /// Moves the form with the cursor while the left button is held. A press at client (30, 10)
        /// gives the offset (-30, -10), so a cursor at screen (500, 300) puts the form at (470,
        /// 290).
        /// </summary>
        private void iTunes_Data_MouseMove(object sender, MouseEventArgs e)
        {
            if (isMouseDown)
            {
                Point mousePos = Control.MousePosition;
                mousePos.Offset(mouseOffset.X, mouseOffset.Y);
                Location = mousePos;
            }
        }

        private void iTunes_Data_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                isMouseDown = false;
            }
        }

        private void iTunes_Data_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                mouseOffset = new Point(-e.X, -e.Y);
                isMouseDown = true;
            }
        }
        /// <summary>
        /// Runs on the UI thread and reads the static progress values that the worker writes; the
        /// bar's maximum is the photo total set in Load.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            ExportFile_Label.Text = ParamLists.ExportFileName;
            progressBar1.Value = ParamLists.RecoveryCount;
        }

        /// <summary>
        /// Asks for confirmation only while photos are still loading; once isFinish is true, it
        /// leaves at once.
        /// </summary>
        private void Home_Button_Click(object sender, EventArgs e)
        {
            if (!MiddleForms.isFinish)
            {
                if (MsgBoxQuXiao.QuXiaoShow("Information", "Searching files,do you want to close this window?", 9) != "Yes")
                {
                    return;
                }
            }
            // The loaders are ended first, so none of them reaches this form once it is disposed.
            imageThread.Abort();
            personThread.Abort();
            notesThread.Abort();
            isClickBox = true;
            objForm.Show();
            Dispose();
            objChooseDrive.Dispose();
        }

        /// <summary>
        /// Same steps as Home, but it returns to the drive chooser, which is shown and kept alive
        /// instead of being disposed.
        /// </summary>
        private void Back_Button_Click(object sender, EventArgs e)
        {
            if (!MiddleForms.isFinish)
            {
                if (MsgBoxQuXiao.QuXiaoShow("Information", "Searching files,do you want to close this window?", 9) != "Yes")
                {
                    return;
                }
            }
            imageThread.Abort();
            personThread.Abort();
            notesThread.Abort();
            objChooseDrive.Show();
            isClickBox = true;
            Dispose();
        }

        /// <summary>
        /// isLoading picks the caption: true shows "Load:" and false shows "Export:".
        /// Only hiding the panel changes the buttons. Showing it leaves them as they are.
        /// </summary>
        private void SetPanelVisable(System.Windows.Forms.Panel panel, bool visible, bool isLoading)
        {
            //判断是否是创建线程，这段代码是固定的
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<System.Windows.Forms.Panel, bool, bool>(SetPanelVisable), panel, visible, isLoading);
            }
            else
            {
                panel.Visible = visible;
                if (isLoading)
                {
                    Export_Label.Text = "Load:";
                }
                else
                {
                    Export_Label.Text = "Export:";
                }
                if (!visible)
                {
                    Home_Label.Enabled = Home_Button.Enabled = true;
                    Back_Button.Enabled = Back_Label.Enabled = true;
                    Recovery_Label.Enabled = Recovery_Button.Enabled = true;
                    Stop_Button_Label.Enabled = Stop_Button.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Whatever the value of enable, the UI-thread branch also stops timer1 and sets
        /// ParamLists.isSaveScan to true.
        /// </summary>
        private void SetTreeViewEnable(TreeView tree, bool enable)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<TreeView, bool>(SetTreeViewEnable), tree, enable);
            }
            else
            {
                tree.Enabled = enable;
                timer1.Stop();
                ParamLists.isSaveScan = true;
            }
        }
        /// <summary>
        /// 点击恢复文件触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Recovery_Button_Click(object sender, EventArgs e)
        {
            // The registration dialog may change ParamLists.IsRegist, so the value is checked
            // again after the dialog closes; if it is still 1, the method ends before anything is
            // gathered.
            if (ParamLists.IsRegist == 1)
            {
                Regist frmRegist = new Regist();
                frmRegist.isLoad = true;
                frmRegist.objMainForm = objForm;
                frmRegist.ShowDialog();
            }
            if (ParamLists.IsRegist == 1)
            {
                return;
            }

            // Keys are the node tags as integers, 1 to 4, mapped to a table or to the photo list.
            // Load adds each tag once, so Add never meets a duplicate key.
            Dictionary<int, object> dicITunesData = new Dictionary<int, object>();
            // Progress total for the Recovery dialog: 10 for each table and one for each photo, so
            // Messages plus 25 photos gives 35.
            int fileTotalCount = 0;
            // Only top-level nodes are checked, and their Checked state comes from the tree's
            // check boxes.
            for (int i = 0; i < ITunes_TreeView.Nodes.Count; i++)
            {
                if (ITunes_TreeView.Nodes[i].Checked)
                {
                    switch (ITunes_TreeView.Nodes[i].Tag.ToString())
                    {
                        case "1":
                            dicITunesData.Add(int.Parse(ITunes_TreeView.Nodes[i].Tag.ToString()), dtSMessage);
                            fileTotalCount += 10;
                            break;
                        case "2":
                            dicITunesData.Add(int.Parse(ITunes_TreeView.Nodes[i].Tag.ToString()), dtNote);
                            fileTotalCount += 10;
                            break;
                        case "3":
                            dicITunesData.Add(int.Parse(ITunes_TreeView.Nodes[i].Tag.ToString()), dtABPerson);
                            fileTotalCount += 10;
                            break;
                        case "4":
                            dicITunesData.Add(int.Parse(ITunes_TreeView.Nodes[i].Tag.ToString()), DicmImage_PicGroup.ListSubItem);
                            fileTotalCount += DicmImage_PicGroup.ListSubItem.Count;
                            break;
                    }
                }
            }
            // With nothing ticked, an error is shown and no folder is asked for.
            if (dicITunesData.Count <= 0)
            {
                MsgBox.Show("Error", "\r\n\r\n\r\nPlease tick the check box to choose the file" + System.Environment.NewLine + " \rtypes to recover.", 8);
                return;
            }
            FolderBrowserDialog fd = new FolderBrowserDialog();
            if (fd.ShowDialog() == DialogResult.OK)
            {
                // Reset because the photo loader counted on the same static counter.
                ParamLists.RecoveryCount = 0;
                ParamLists.RecoveryPath = fd.SelectedPath;
                Recovery frmD_Recovery = new Recovery(1, ParamLists.RecoveryPath);
                frmD_Recovery.DataList = dicITunesData;
                frmD_Recovery.fileTotalCount = fileTotalCount;
                frmD_Recovery.ShowDialog();
            }

        }

        #region 恢复文件到指定目录
        /// <summary>
        /// Writes each category in key order 1 to 4, so messages, notes, contacts and then photos,
        /// whatever order the dictionary was filled in. Each table adds 10 to RecoveryCount and
        /// each saved photo adds 1, the same weights Recovery_Button_Click uses for fileTotalCount.
        /// </summary>
        private void RecoveryITunesData(Object ITunesData)
        {
            ParamLists.RecoveryCount = 0;
            Dictionary<int, object> dicData = (Dictionary<int, object>)ITunesData;
            string savePath = ParamLists.RecoveryPath;
            for (int i = 1; i < 5; i++)
            {
                if (dicData.ContainsKey(i))
                {
                    switch (i)
                    {
                        case 1:
                            // Each table goes to a fixed file name in the chosen folder, so
                            // exporting twice to one folder targets the same paths.
                            savePath = ParamLists.RecoveryPath + "\\Message.txt";
                            ParamLists.ExportFileName = "Message.txt";
                            ParamLists.DataTableToTextByMessage((DataTable)dicData[i], savePath);
                            ParamLists.RecoveryCount += 10;
                            break;
                        case 2:
                            savePath = ParamLists.RecoveryPath + "\\Notes.txt";
                            ParamLists.ExportFileName = "Notes.txt";
                            ParamLists.DataTableToTextByNotes((DataTable)dicData[i], savePath);
                            ParamLists.RecoveryCount += 10;
                            break;
                        case 3:
                            savePath = ParamLists.RecoveryPath + "\\Contents.vcf";
                            ParamLists.ExportFileName = "Contents.vcf";
                            ParamLists.DataTableToVCF((DataTable)dicData[i], savePath);
                            ParamLists.RecoveryCount += 10;
                            break;
                        case 4:
                            // Photos go into a "Recovery Image" subfolder, created on first use,
                            // each saved under the display name it got while loading.
                            if (!Directory.Exists(ParamLists.RecoveryPath + "\\Recovery Image"))
                            {
                                Directory.CreateDirectory(ParamLists.RecoveryPath + "\\Recovery Image");
                            }
                            List<PicGroupItem> listImage = (List<PicGroupItem>)dicData[i];
                            for (int j = 0; j < listImage.Count; j++)
                            {
                                try
                                {
                                    PicGroupItem picItem = listImage[j];
                                    // Image.FromFile keeps the source file open until Dispose, which
                                    // the using block runs even when the save fails.
                                    using (Image sourceImage = Image.FromFile(picItem.FilePath))
                                    {
                                        sourceImage.Save(ParamLists.RecoveryPath + "\\Recovery Image\\" + picItem.ImageName);
                                        ParamLists.RecoveryCount++;
                                        ParamLists.ExportFileName = picItem.ImageName;
                                    }
                                }
                                catch
                                {
                                    // A photo that fails to open or save is skipped and not
                                    // counted, so the count can end below the total.
                                    continue;
                                }
                            }

                            break;
                    }
                }
            }
            // Hides the panel with the "Export:" caption and re-enables the buttons, then
            // re-enables the tree, which also stops timer1.
            SetPanelVisable(ShowProgress_Panel, false, false);
            SetTreeViewEnable(ITunes_TreeView, true);

        }
        #endregion
        /// <summary>
        /// Shows the view for the clicked category and hides the other three. Shown and
        /// DefaultVideoImageClick also call it directly with a built event, and then sender is
        /// null.
        /// </summary>
        private void ITunes_TreeView_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Tag minus one makes the node's own icon its selected icon: tag "4" gives index 3,
            // the same index Load gave that node.
            e.Node.SelectedImageIndex = Convert.ToInt32(e.Node.Tag.ToString()) - 1;
            ITunes_TreeView.SelectedNode = e.Node;
            switch (e.Node.Tag.ToString())
            {
                #region Message
                case "1":
                    SMessage_ViewControl.Visible = true;
                    Person_ViewControl.Visible = false;
                    Notes_ViewControl.Visible = false;
                    DicmImage_PicGroup.Visible = false;
                    SMessage_ViewControl.Focus();
                    SMessage_ViewControl.Dock = DockStyle.Fill;
                    // The row count is read at click time, so it covers only the rows bound by
                    // then.
                    treeNodeCount_Lable.Text = SMessage_ViewControl.Rows.Count + " files of total are in the current node.";
                    break;
                #endregion
                #region Notes
                case "2":
                    Notes_ViewControl.Visible = true;
                    SMessage_ViewControl.Visible = false;
                    Person_ViewControl.Visible = false;
                    DicmImage_PicGroup.Visible = false;
                    Notes_ViewControl.Focus();
                    Notes_ViewControl.Dock = DockStyle.Fill;
                    treeNodeCount_Lable.Text = Notes_ViewControl.Rows.Count + " files of total are in the current node.";
                    break;
                #endregion
                #region Contacts
                case "3":
                    Person_ViewControl.Visible = true;
                    Notes_ViewControl.Visible = false;
                    SMessage_ViewControl.Visible = false;
                    DicmImage_PicGroup.Visible = false;
                    Person_ViewControl.Focus();
                    Person_ViewControl.Dock = DockStyle.Fill;
                    treeNodeCount_Lable.Text = Person_ViewControl.Rows.Count + " files of total are in the current node.";
                    break;
                #endregion
                #region Dicm Image
                case "4":
                    DicmImage_PicGroup.Visible = true;
                    Notes_ViewControl.Visible = false;
                    SMessage_ViewControl.Visible = false;
                    Person_ViewControl.Visible = false;
                    // Taken off first, so repeated clicks leave one handler and a notch scrolls once.
                    this.ITunes_TreeView.MouseWheel -= new MouseEventHandler(DicmImage_MouseWheel);
                    this.ITunes_TreeView.MouseWheel += new MouseEventHandler(DicmImage_MouseWheel);
                    if (DicmImage_PicGroup != null)
                    {
                        // With no photos the view is shown but not docked, and the count label
                        // keeps its previous text.
                        if (DicmImage_PicGroup.ListSubItem.Count > 0)
                        {
                            DicmImage_PicGroup.NextSelectSubItem = DicmImage_PicGroup.ListSubItem[0];
                            DicmImage_PicGroup.ListSubItem[0].Focus();
                            // Scrolls back to the top and marks the first thumbnail as pressed, so
                            // the view opens on the first photo.
                            DicmImage_PicGroup.VerticalScroll.Value = 0;
                            DicmImage_PicGroup.Focus();
                            DicmImage_PicGroup.ListSubItem[0].IsMouseDown = true;
                            DicmImage_PicGroup.Dock = DockStyle.Fill;
                            treeNodeCount_Lable.Text = DicmImage_PicGroup.ListSubItem.Count + " files of total are in the current node.";
                        }
                    }
                    break;
                    #endregion
            }
        }
        /// <summary>
        /// Mirrors timer1_Tick, copying the shared export name and count to the label and bar.
        /// </summary>
        private void Export_Timer_Tick(object sender, EventArgs e)
        {
            ExportFile_Label.Text = ParamLists.ExportFileName;
            progressBar1.Value = ParamLists.RecoveryCount;
        }

        /// <summary>
        /// Paints even rows 252,252,252 and odd rows 243,244,245, the same two colors as the
        /// designer's primary and secondary row colors; it runs after every DataSource change.
        /// </summary>
        private void SMessage_ViewControl_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            for (int i = 0; i < SMessage_ViewControl.Rows.Count; i++)
            {
                if (i % 2 == 0)
                {
                    SMessage_ViewControl.Rows[i].DefaultCellStyle.BackColor = Color.FromArgb(252, 252, 252);
                }
                else
                {
                    SMessage_ViewControl.Rows[i].DefaultCellStyle.BackColor = Color.FromArgb(243, 244, 245);
                }
            }
        }

        /// <summary>
        /// Same striping for the notes grid.
        /// </summary>
        private void Notes_ViewControl_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            for (int i = 0; i < Notes_ViewControl.Rows.Count; i++)
            {
                if (i % 2 == 0)
                {
                    Notes_ViewControl.Rows[i].DefaultCellStyle.BackColor = Color.FromArgb(252, 252, 252);
                }
                else
                {
                    Notes_ViewControl.Rows[i].DefaultCellStyle.BackColor = Color.FromArgb(243, 244, 245);
                }
            }
        }

        /// <summary>
        /// Same striping for the contacts grid.
        /// </summary>
        private void Person_ViewControl_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            for (int i = 0; i < Person_ViewControl.Rows.Count; i++)
            {
                if (i % 2 == 0)
                {
                    Person_ViewControl.Rows[i].DefaultCellStyle.BackColor = Color.FromArgb(252, 252, 252);
                }
                else
                {
                    Person_ViewControl.Rows[i].DefaultCellStyle.BackColor = Color.FromArgb(243, 244, 245);
                }
            }
        }

        /// <summary>
        /// Minimizes the drive chooser along with this form.
        /// </summary>
        private void Min_Button_Click(object sender, EventArgs e)
        {
            objChooseDrive.WindowState = FormWindowState.Minimized;
            this.WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// Refuses while photos are loading, so the user has to press Stop first. Once isFinish is
        /// true, a confirmed quit ends the whole process with exit code 0.
        /// </summary>
        private void Close_Button_Click(object sender, EventArgs e)
        {
            if (!MiddleForms.isFinish)
            {
                MsgBox.Show("Error", "\r\n\r\n\r\nThe file is under searching," + System.Environment.NewLine + " \rplease stop the searching first.", 8);
                return;
            }
            if (MsgBox.Show("Warning", "\r\n\r\n\r\n\r\nDo you want to quit the program?", 9))
            {
                isClickBox = true;
                Environment.Exit(0);
            }
        }

        private void DicmImage_MouseWheel(object sender, MouseEventArgs e)
        {
            // Wheel positions arrive in the tree's client coordinates. They are raised to at least
            // 228 and 115, shifted by the form's screen position, and the photo view scrolls only
            // if that point lies in its visible area. Setting AutoScrollPosition to the current
            // value minus Delta scrolls up on a positive delta, so a value of 300 with Delta 120
            // gives 180.
            Point mAbsLocation = new Point(e.X < 228 ? 228 : e.X, e.Y < 115 ? 115 : e.Y);
            mAbsLocation.Offset(this.Location.X, this.Location.Y);
            if (DicmImage_PicGroup.RectangleToScreen(DicmImage_PicGroup.DisplayRectangle).Contains(mAbsLocation))
            {
                DicmImage_PicGroup.AutoScrollPosition = new Point(0, DicmImage_PicGroup.VerticalScroll.Value - e.Delta);
            }
        }

        /// <summary>
        /// A TreeView hides its selection highlight by default when it loses focus, so the selected
        /// node is painted blue with white text by hand.
        /// </summary>
        private void ITunes_TreeView_Leave(object sender, EventArgs e)
        {
            if (ITunes_TreeView.SelectedNode != null)
            {
                ITunes_TreeView.SelectedNode.BackColor = Color.FromArgb(51, 153, 255);
                ITunes_TreeView.SelectedNode.ForeColor = Color.White;
            }
        }

        /// <summary>
        /// Clears the hand-painted colors from the old node before the selection moves, so only one
        /// node stays highlighted.
        /// </summary>
        private void ITunes_TreeView_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            if (ITunes_TreeView.SelectedNode != null)
            {
                ITunes_TreeView.SelectedNode.BackColor = Color.Empty;
                ITunes_TreeView.SelectedNode.ForeColor = Color.Black;
            }
        }

        private void ShowLoading_Panel_Paint(object sender, PaintEventArgs e)
        {

        }

        private void Stop_Button_Click(object sender, EventArgs e)
        {
            if (imageThread != null)
            {
                // Only the image thread is ended. The contacts, messages and notes threads keep
                // loading.
                imageThread.Abort();
                // Hiding the panel re-enables Home, Back and Recovery and disables Stop, and
                // isFinish lets Close and the Home and Back buttons go ahead without asking.
                timer1.Stop();
                SetPanelVisable(ShowProgress_Panel, false, true);
                MiddleForms.isFinish = true;
            }
        }
        private delegate void ReadDelegate();

        /// <summary>
        /// Only closes that do not come from the buttons reach the prompt, such as Alt+F4. Yes ends
        /// the process, and No cancels the close so the window stays open.
        /// </summary>
        private void iTunes_Data_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!isClickBox)
            {
                if (MsgBox.Show("Warning", "\r\n\r\n\r\n\r\nDo you want to quit the program?", 9))
                {
                    System.Environment.Exit(0);
                }
                else
                {
                    e.Cancel = true;
                }
            }
        }
    }
}
