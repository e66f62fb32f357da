namespace brileDex.client.DataRecovery
{
    partial class iTunes_Data
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(iTunes_Data));
            doremi.Controls.ImageButton.ImageType imageType1 = new doremi.Controls.ImageButton.ImageType();
            doremi.Controls.ImageButton.ImageType imageType2 = new doremi.Controls.ImageButton.ImageType();
            doremi.Controls.ImageButton.ImageType imageType3 = new doremi.Controls.ImageButton.ImageType();
            doremi.Controls.ImageButton.ImageType imageType4 = new doremi.Controls.ImageButton.ImageType();
            doremi.Controls.ImageButton.ImageType imageType5 = new doremi.Controls.ImageButton.ImageType();
            doremi.Controls.ImageButton.ImageType imageType6 = new doremi.Controls.ImageButton.ImageType();
            this.ShowProgress_Panel = new System.Windows.Forms.Panel();
            this.progressBar1 = new CustControls.ImageProcessBar();
            this.ExportFile_Label = new System.Windows.Forms.Label();
            this.Export_Label = new System.Windows.Forms.Label();
            this.Person_ViewControl = new doremi.Controls.viewControl();
            this.AFirstName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ALastName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ANickName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AMobile = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Home = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Main = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AWork = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Iphone = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OtherMobile = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AHomePage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HomeEmail = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WorkEmail = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OtherEmail = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ADepartment = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AOrganization = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BirthDay = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Group = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Note = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Notes_ViewControl = new doremi.Controls.viewControl();
            this.NoteText = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CreateDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ModifyDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Author = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Title = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DicmImage_PicGroup = new doremi.Controls.PicGroup();
            this.SMessage_ViewControl = new doremi.Controls.viewControl();
            this.FirstName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LastName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Contents = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Date = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Address = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRead = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.Export_Timer = new System.Windows.Forms.Timer(this.components);
            this.Recovery_Label = new System.Windows.Forms.Label();
            this.Back_Label = new System.Windows.Forms.Label();
            this.Home_Label = new System.Windows.Forms.Label();
            this.Min_Button = new doremi.Controls.ImageButton();
            this.Close_Button = new doremi.Controls.ImageButton();
            this.Recovery_Button = new doremi.Controls.ImageButton();
            this.Back_Button = new doremi.Controls.ImageButton();
            this.Home_Button = new doremi.Controls.ImageButton();
            this.ITunes_TreeView = new TriStateTreeView.TriStateTreeViewCtrl();
            this.ShowView_Panel = new System.Windows.Forms.Panel();
            this.ShowData_Panel = new System.Windows.Forms.Panel();
            this.ShowLoading_Panel = new System.Windows.Forms.Panel();
            this.CopyRight_Label = new System.Windows.Forms.Label();
            this.Title_Label = new System.Windows.Forms.Label();
            this.treeNodeCount_Lable = new System.Windows.Forms.Label();
            this.Stop_Button_Label = new System.Windows.Forms.Label();
            this.Stop_Button = new doremi.Controls.ImageButton();
            ((System.ComponentModel.ISupportInitialize)(this.pic_main)).BeginInit();
            this.pic_main.SuspendLayout();
            this.ShowProgress_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Person_ViewControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Notes_ViewControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SMessage_ViewControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Min_Button)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Close_Button)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Recovery_Button)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Back_Button)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Home_Button)).BeginInit();
            this.ShowView_Panel.SuspendLayout();
            this.ShowData_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Stop_Button)).BeginInit();
            this.SuspendLayout();
            // 
            // pic_main
            // 
            this.pic_main.Size = new System.Drawing.Size(84, 82);
            // 
            // ShowProgress_Panel
            // 
            this.ShowProgress_Panel.BackColor = System.Drawing.Color.Transparent;
            this.ShowProgress_Panel.Controls.Add(this.progressBar1);
            this.ShowProgress_Panel.Controls.Add(this.ExportFile_Label);
            this.ShowProgress_Panel.Controls.Add(this.Export_Label);
            this.ShowProgress_Panel.Dock = System.Windows.Forms.DockStyle.Top;
            this.ShowProgress_Panel.Location = new System.Drawing.Point(0, 0);
            this.ShowProgress_Panel.Name = "ShowProgress_Panel";
            this.ShowProgress_Panel.Size = new System.Drawing.Size(839, 78);
            this.ShowProgress_Panel.TabIndex = 2;
            // 
            // progressBar1
            // 
            this.progressBar1.AlwayChangeValue = false;
            this.progressBar1.AlwayShowProgressBtn = false;
            this.progressBar1.BackColor = System.Drawing.Color.Transparent;
            this.progressBar1.CanChangeProgressByMouse = true;
            this.progressBar1.ElementOffset_h = 7;
            this.progressBar1.ForeColor = System.Drawing.Color.Yellow;
            this.progressBar1.ForeImage = null;
            this.progressBar1.IsMouseDown = false;
            this.progressBar1.IsMouseEnter = false;
            this.progressBar1.IsMouseEnterForBtn = false;
            this.progressBar1.Location = new System.Drawing.Point(99, 23);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.ProgressBackImage = null;
            this.progressBar1.ProgressHeight = 0;
            this.progressBar1.ProgressWidth = 567;
            this.progressBar1.ShowProgressBtn = true;
            this.progressBar1.Size = new System.Drawing.Size(581, 14);
            this.progressBar1.TabIndex = 4;
            this.progressBar1.ValueBtnColor = System.Drawing.Color.Transparent;
            this.progressBar1.ValueBtnImages = null;
            // 
            // ExportFile_Label
            // 
            this.ExportFile_Label.AutoSize = true;
            this.ExportFile_Label.Location = new System.Drawing.Point(192, 53);
            this.ExportFile_Label.Name = "ExportFile_Label";
            this.ExportFile_Label.Size = new System.Drawing.Size(41, 12);
            this.ExportFile_Label.TabIndex = 3;
            this.ExportFile_Label.Text = "label2";
            // 
            // Export_Label
            // 
            this.Export_Label.AutoSize = true;
            this.Export_Label.Location = new System.Drawing.Point(139, 53);
            this.Export_Label.Name = "Export_Label";
            this.Export_Label.Size = new System.Drawing.Size(47, 12);
            this.Export_Label.TabIndex = 2;
            this.Export_Label.Text = "Export:";
            // 
            // Person_ViewControl
            // 
            this.Person_ViewControl.AllowUserToAddRows = false;
            this.Person_ViewControl.AllowUserToDeleteRows = false;
            this.Person_ViewControl.AllowUserToOrderColumns = true;
            this.Person_ViewControl.AllowUserToResizeRows = false;
            this.Person_ViewControl.BackgroundColor = System.Drawing.Color.White;
            this.Person_ViewControl.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Person_ViewControl.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.Person_ViewControl.ColumnHeaderColor1 = System.Drawing.Color.White;
            this.Person_ViewControl.ColumnHeaderColor2 = System.Drawing.Color.FromArgb(240, 240, 240);
            this.Person_ViewControl.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.Person_ViewControl.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.AFirstName,
            this.ALastName,
            this.ANickName,
            this.AMobile,
            this.Home,
            this.Main,
            this.AWork,
            this.Iphone,
            this.OtherMobile,
            this.AHomePage,
            this.HomeEmail,
            this.WorkEmail,
            this.OtherEmail,
            this.ADepartment,
            this.AOrganization,
            this.BirthDay,
            this.Group,
            this.Note});
            this.Person_ViewControl.ColunmHeaderheigh = 23;
            this.Person_ViewControl.GridColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.Person_ViewControl.Location = new System.Drawing.Point(528, 158);
            this.Person_ViewControl.MultiSelect = false;
            this.Person_ViewControl.Name = "Person_ViewControl";
            this.Person_ViewControl.PrimaryRowcolor1 = System.Drawing.Color.FromArgb(252, 252, 252);
            this.Person_ViewControl.PrimaryRowcolor2 = System.Drawing.Color.FromArgb(252, 252, 252);
            this.Person_ViewControl.RowHeadersVisible = false;
            this.Person_ViewControl.RowTemplate.Height = 23;
            this.Person_ViewControl.SecondaryLength = 2;
            this.Person_ViewControl.SecondaryRowColor1 = System.Drawing.Color.FromArgb(243, 244, 245);
            this.Person_ViewControl.SecondaryRowColor2 = System.Drawing.Color.FromArgb(243, 244, 245);
            this.Person_ViewControl.SelectedRowColor1 = System.Drawing.Color.FromArgb(51, 153, 255);
            this.Person_ViewControl.SelectedRowColor2 = System.Drawing.Color.FromArgb(51, 153, 255);
            this.Person_ViewControl.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.Person_ViewControl.Size = new System.Drawing.Size(184, 148);
            this.Person_ViewControl.TabIndex = 0;
            this.Person_ViewControl.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.Person_ViewControl_DataBindingComplete);
            // 
            // AFirstName
            // 
            this.AFirstName.DataPropertyName = "FirstName";
            this.AFirstName.HeaderText = "First Name";
            this.AFirstName.Name = "AFirstName";
            this.AFirstName.ReadOnly = true;
            this.AFirstName.Width = 110;
            // 
            // ALastName
            // 
            this.ALastName.DataPropertyName = "LastName";
            this.ALastName.HeaderText = "Last Name";
            this.ALastName.Name = "ALastName";
            this.ALastName.ReadOnly = true;
            // 
            // ANickName
            // 
            this.ANickName.DataPropertyName = "NickName";
            this.ANickName.HeaderText = "Nick Name";
            this.ANickName.Name = "ANickName";
            this.ANickName.ReadOnly = true;
            // 
            // AMobile
            // 
            this.AMobile.DataPropertyName = "Mobile";
            this.AMobile.HeaderText = "Mobile";
            this.AMobile.Name = "AMobile";
            this.AMobile.ReadOnly = true;
            // 
            // Home
            // 
            this.Home.DataPropertyName = "Home";
            this.Home.HeaderText = "Home";
            this.Home.Name = "Home";
            this.Home.ReadOnly = true;
            this.Home.Visible = false;
            // 
            // Main
            // 
            this.Main.DataPropertyName = "Main";
            this.Main.HeaderText = "Main";
            this.Main.Name = "Main";
            this.Main.ReadOnly = true;
            // 
            // AWork
            // 
            this.AWork.DataPropertyName = "Work";
            this.AWork.HeaderText = "Work";
            this.AWork.Name = "AWork";
            this.AWork.ReadOnly = true;
            // 
            // Iphone
            // 
            this.Iphone.DataPropertyName = "Iphone";
            this.Iphone.HeaderText = "Iphone";
            this.Iphone.Name = "Iphone";
            this.Iphone.ReadOnly = true;
            // 
            // OtherMobile
            // 
            this.OtherMobile.DataPropertyName = "OtherMobile";
            this.OtherMobile.HeaderText = "Other Mobile";
            this.OtherMobile.Name = "OtherMobile";
            this.OtherMobile.ReadOnly = true;
            // 
            // AHomePage
            // 
            this.AHomePage.DataPropertyName = "HomePage";
            this.AHomePage.HeaderText = "Home Page";
            this.AHomePage.Name = "AHomePage";
            this.AHomePage.ReadOnly = true;
            // 
            // HomeEmail
            // 
            this.HomeEmail.DataPropertyName = "HomeEmail";
            this.HomeEmail.HeaderText = "Home Email";
            this.HomeEmail.Name = "HomeEmail";
            this.HomeEmail.ReadOnly = true;
            // 
            // WorkEmail
            // 
            this.WorkEmail.DataPropertyName = "WorkEmail";
            this.WorkEmail.HeaderText = "Work Email";
            this.WorkEmail.Name = "WorkEmail";
            this.WorkEmail.ReadOnly = true;
            // 
            // OtherEmail
            // 
            this.OtherEmail.DataPropertyName = "OtherEmail";
            this.OtherEmail.HeaderText = "Other Email";
            this.OtherEmail.Name = "OtherEmail";
            this.OtherEmail.ReadOnly = true;
            this.OtherEmail.Visible = false;
            // 
            // ADepartment
            // 
            this.ADepartment.DataPropertyName = "Department";
            this.ADepartment.HeaderText = "Department";
            this.ADepartment.Name = "ADepartment";
            this.ADepartment.ReadOnly = true;
            // 
            // AOrganization
            // 
            this.AOrganization.DataPropertyName = "Organization";
            this.AOrganization.HeaderText = "Organization";
            this.AOrganization.Name = "AOrganization";
            this.AOrganization.ReadOnly = true;
            // 
            // BirthDay
            // 
            this.BirthDay.DataPropertyName = "BirthDay";
            this.BirthDay.HeaderText = "BirthDay";
            this.BirthDay.Name = "BirthDay";
            this.BirthDay.ReadOnly = true;
            this.BirthDay.Visible = false;
            // 
            // Group
            // 
            this.Group.DataPropertyName = "Group";
            this.Group.HeaderText = "Group";
            this.Group.Name = "Group";
            this.Group.ReadOnly = true;
            this.Group.Visible = false;
            // 
            // Note
            // 
            this.Note.DataPropertyName = "Note";
            this.Note.HeaderText = "Note";
            this.Note.Name = "Note";
            this.Note.ReadOnly = true;
            this.Note.Visible = false;
            // 
            // Notes_ViewControl
            // 
            this.Notes_ViewControl.AllowUserToAddRows = false;
            this.Notes_ViewControl.AllowUserToDeleteRows = false;
            this.Notes_ViewControl.AllowUserToOrderColumns = true;
            this.Notes_ViewControl.AllowUserToResizeRows = false;
            this.Notes_ViewControl.BackgroundColor = System.Drawing.Color.White;
            this.Notes_ViewControl.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Notes_ViewControl.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.Notes_ViewControl.ColumnHeaderColor1 = System.Drawing.Color.White;
            this.Notes_ViewControl.ColumnHeaderColor2 = System.Drawing.Color.FromArgb(212, 208, 200);
            this.Notes_ViewControl.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Notes_ViewControl.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.NoteText,
            this.CreateDate,
            this.ModifyDate,
            this.Author,
            this.Title});
            this.Notes_ViewControl.ColunmHeaderheigh = 20;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.Notes_ViewControl.DefaultCellStyle = dataGridViewCellStyle1;
            this.Notes_ViewControl.GridColor = System.Drawing.Color.White;
            this.Notes_ViewControl.Location = new System.Drawing.Point(108, 178);
            this.Notes_ViewControl.MultiSelect = false;
            this.Notes_ViewControl.Name = "Notes_ViewControl";
            this.Notes_ViewControl.PrimaryRowcolor1 = System.Drawing.Color.FromArgb(252, 252, 252);
            this.Notes_ViewControl.PrimaryRowcolor2 = System.Drawing.Color.FromArgb(252, 252, 252);
            this.Notes_ViewControl.RowHeadersVisible = false;
            this.Notes_ViewControl.RowTemplate.Height = 23;
            this.Notes_ViewControl.SecondaryLength = 2;
            this.Notes_ViewControl.SecondaryRowColor1 = System.Drawing.Color.FromArgb(243, 244, 245);
            this.Notes_ViewControl.SecondaryRowColor2 = System.Drawing.Color.FromArgb(243, 244, 245);
            this.Notes_ViewControl.SelectedRowColor1 = System.Drawing.Color.FromArgb(51, 153, 255);
            this.Notes_ViewControl.SelectedRowColor2 = System.Drawing.Color.FromArgb(51, 153, 255);
            this.Notes_ViewControl.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.Notes_ViewControl.Size = new System.Drawing.Size(301, 128);
            this.Notes_ViewControl.TabIndex = 3;
            this.Notes_ViewControl.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.Notes_ViewControl_DataBindingComplete);
            // 
            // NoteText
            // 
            this.NoteText.DataPropertyName = "Text";
            this.NoteText.HeaderText = "Text";
            this.NoteText.Name = "NoteText";
            this.NoteText.ReadOnly = true;
            this.NoteText.Width = 400;
            // 
            // CreateDate
            // 
            this.CreateDate.DataPropertyName = "CreateDate";
            this.CreateDate.HeaderText = "Create Date";
            this.CreateDate.Name = "CreateDate";
            this.CreateDate.ReadOnly = true;
            this.CreateDate.Width = 150;
            // 
            // ModifyDate
            // 
            this.ModifyDate.DataPropertyName = "ModifyDate";
            this.ModifyDate.HeaderText = "Modify Date";
            this.ModifyDate.Name = "ModifyDate";
            this.ModifyDate.ReadOnly = true;
            this.ModifyDate.Width = 150;
            // 
            // Author
            // 
            this.Author.DataPropertyName = "Author";
            this.Author.HeaderText = "Author";
            this.Author.Name = "Author";
            this.Author.ReadOnly = true;
            this.Author.Visible = false;
            // 
            // Title
            // 
            this.Title.DataPropertyName = "Title";
            this.Title.HeaderText = "Title";
            this.Title.Name = "Title";
            this.Title.ReadOnly = true;
            this.Title.Visible = false;
            // 
            // DicmImage_PicGroup
            // 
            this.DicmImage_PicGroup.AllowDrop = true;
            this.DicmImage_PicGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DicmImage_PicGroup.AutoScroll = true;
            this.DicmImage_PicGroup.BackColor = System.Drawing.Color.White;
            this.DicmImage_PicGroup.HeightGap = 0;
            this.DicmImage_PicGroup.HeightInterval = 0;
            this.DicmImage_PicGroup.ListSubItem = null;
            this.DicmImage_PicGroup.Location = new System.Drawing.Point(523, 12);
            this.DicmImage_PicGroup.Name = "DicmImage_PicGroup";
            this.DicmImage_PicGroup.NextSelectSubItem = null;
            this.DicmImage_PicGroup.Size = new System.Drawing.Size(298, 123);
            this.DicmImage_PicGroup.SubItemCount = 0;
            this.DicmImage_PicGroup.TabIndex = 2;
            this.DicmImage_PicGroup.WithGap = 0;
            this.DicmImage_PicGroup.WithInterval = 0;
            // 
            // SMessage_ViewControl
            // 
            this.SMessage_ViewControl.AllowUserToAddRows = false;
            this.SMessage_ViewControl.AllowUserToDeleteRows = false;
            this.SMessage_ViewControl.AllowUserToOrderColumns = true;
            this.SMessage_ViewControl.AllowUserToResizeRows = false;
            this.SMessage_ViewControl.BackgroundColor = System.Drawing.Color.White;
            this.SMessage_ViewControl.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.SMessage_ViewControl.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.SMessage_ViewControl.ColumnHeaderColor1 = System.Drawing.Color.White;
            this.SMessage_ViewControl.ColumnHeaderColor2 = System.Drawing.Color.FromArgb(240, 240, 240);
            this.SMessage_ViewControl.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.SMessage_ViewControl.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.FirstName,
            this.LastName,
            this.Contents,
            this.Date,
            this.Type,
            this.Address,
            this.colRead});
            this.SMessage_ViewControl.ColunmHeaderheigh = 23;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.SMessage_ViewControl.DefaultCellStyle = dataGridViewCellStyle2;
            this.SMessage_ViewControl.GridColor = System.Drawing.Color.White;
            this.SMessage_ViewControl.Location = new System.Drawing.Point(111, 28);
            this.SMessage_ViewControl.MultiSelect = false;
            this.SMessage_ViewControl.Name = "SMessage_ViewControl";
            this.SMessage_ViewControl.PrimaryRowcolor1 = System.Drawing.Color.FromArgb(252, 252, 252);
            this.SMessage_ViewControl.PrimaryRowcolor2 = System.Drawing.Color.FromArgb(252, 252, 252);
            this.SMessage_ViewControl.RowHeadersVisible = false;
            this.SMessage_ViewControl.RowTemplate.Height = 23;
            this.SMessage_ViewControl.SecondaryLength = 2;
            this.SMessage_ViewControl.SecondaryRowColor1 = System.Drawing.Color.FromArgb(243, 244, 245);
            this.SMessage_ViewControl.SecondaryRowColor2 = System.Drawing.Color.FromArgb(243, 244, 245);
            this.SMessage_ViewControl.SelectedRowColor1 = System.Drawing.Color.FromArgb(51, 153, 255);
            this.SMessage_ViewControl.SelectedRowColor2 = System.Drawing.Color.FromArgb(51, 153, 255);
            this.SMessage_ViewControl.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.SMessage_ViewControl.Size = new System.Drawing.Size(298, 107);
            this.SMessage_ViewControl.TabIndex = 1;
            this.SMessage_ViewControl.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.SMessage_ViewControl_DataBindingComplete);
            // 
            // FirstName
            // 
            this.FirstName.DataPropertyName = "FirstName";
            this.FirstName.HeaderText = "First Name";
            this.FirstName.Name = "FirstName";
            this.FirstName.ReadOnly = true;
            this.FirstName.Width = 110;
            // 
            // LastName
            // 
            this.LastName.DataPropertyName = "LastName";
            this.LastName.HeaderText = "Last Name";
            this.LastName.Name = "LastName";
            this.LastName.ReadOnly = true;
            // 
            // Contents
            // 
            this.Contents.DataPropertyName = "Text";
            this.Contents.HeaderText = "Contents";
            this.Contents.Name = "Contents";
            this.Contents.ReadOnly = true;
            // 
            // Date
            // 
            this.Date.DataPropertyName = "Date";
            this.Date.HeaderText = "Date";
            this.Date.Name = "Date";
            this.Date.ReadOnly = true;
            // 
            // Type
            // 
            this.Type.DataPropertyName = "Flag";
            this.Type.HeaderText = "Type";
            this.Type.Name = "Type";
            this.Type.ReadOnly = true;
            // 
            // Address
            // 
            this.Address.DataPropertyName = "Address";
            this.Address.HeaderText = "Phone";
            this.Address.Name = "Address";
            this.Address.ReadOnly = true;
            // 
            // colRead
            // 
            this.colRead.DataPropertyName = "Read";
            this.colRead.HeaderText = "Read";
            this.colRead.Name = "colRead";
            this.colRead.ReadOnly = true;
            this.colRead.Visible = false;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "mobile-phone-icon.png");
            this.imageList1.Images.SetKeyName(1, "note-icon.png");
            this.imageList1.Images.SetKeyName(2, "report_user.png");
            this.imageList1.Images.SetKeyName(3, "camera-and-image.png");
            // 
            // timer1
            // 
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // Export_Timer
            // 
            this.Export_Timer.Tick += new System.EventHandler(this.Export_Timer_Tick);
            // 
            // Recovery_Label
            // 
            this.Recovery_Label.AutoSize = true;
            this.Recovery_Label.BackColor = System.Drawing.Color.Transparent;
            this.Recovery_Label.ForeColor = System.Drawing.Color.White;
            this.Recovery_Label.Location = new System.Drawing.Point(427, 70);
            this.Recovery_Label.Name = "Recovery_Label";
            this.Recovery_Label.Size = new System.Drawing.Size(53, 12);
            this.Recovery_Label.TabIndex = 29;
            this.Recovery_Label.Text = "Recovery";
            this.Recovery_Label.Click += new System.EventHandler(this.Recovery_Button_Click);
            // 
            // Back_Label
            // 
            this.Back_Label.AutoSize = true;
            this.Back_Label.BackColor = System.Drawing.Color.Transparent;
            this.Back_Label.ForeColor = System.Drawing.Color.White;
            this.Back_Label.Location = new System.Drawing.Point(274, 70);
            this.Back_Label.Name = "Back_Label";
            this.Back_Label.Size = new System.Drawing.Size(29, 12);
            this.Back_Label.TabIndex = 28;
            this.Back_Label.Text = "Back";
            this.Back_Label.Click += new System.EventHandler(this.Back_Button_Click);
            // 
            // Home_Label
            // 
            this.Home_Label.AutoSize = true;
            this.Home_Label.BackColor = System.Drawing.Color.Transparent;
            this.Home_Label.ForeColor = System.Drawing.Color.White;
            this.Home_Label.Location = new System.Drawing.Point(127, 70);
            this.Home_Label.Name = "Home_Label";
            this.Home_Label.Size = new System.Drawing.Size(29, 12);
            this.Home_Label.TabIndex = 27;
            this.Home_Label.Text = "Home";
            this.Home_Label.Click += new System.EventHandler(this.Home_Button_Click);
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
            this.Min_Button.Location = new System.Drawing.Point(785, 12);
            this.Min_Button.Name = "Min_Button";
            this.Min_Button.NormalImage = null;
            this.Min_Button.Size = new System.Drawing.Size(100, 50);
            this.Min_Button.TabIndex = 26;
            this.Min_Button.TabStop = false;
            this.Min_Button.UpImage = null;
            this.Min_Button.Click += new System.EventHandler(this.Min_Button_Click);
            // 
            // Close_Button
            // 
            this.Close_Button.BackColor = System.Drawing.Color.Transparent;
            imageType2.DisableImage = null;
            imageType2.DownImage = null;
            imageType2.HoverImage = null;
            imageType2.NormalImage = null;
            imageType2.UpImage = null;
            this.Close_Button.BackControlImage = imageType2;
            this.Close_Button.ButtonState = null;
            this.Close_Button.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Close_Button.DisabledImage = null;
            this.Close_Button.DownImage = null;
            this.Close_Button.HoverImage = null;
            this.Close_Button.Location = new System.Drawing.Point(891, 12);
            this.Close_Button.Name = "Close_Button";
            this.Close_Button.NormalImage = null;
            this.Close_Button.Size = new System.Drawing.Size(100, 50);
            this.Close_Button.TabIndex = 25;
            this.Close_Button.TabStop = false;
            this.Close_Button.UpImage = null;
            this.Close_Button.Click += new System.EventHandler(this.Close_Button_Click);
            // 
            // Recovery_Button
            // 
            this.Recovery_Button.BackColor = System.Drawing.Color.Transparent;
            imageType3.DisableImage = null;
            imageType3.DownImage = null;
            imageType3.HoverImage = null;
            imageType3.NormalImage = null;
            imageType3.UpImage = null;
            this.Recovery_Button.BackControlImage = imageType3;
            this.Recovery_Button.ButtonState = null;
            this.Recovery_Button.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Recovery_Button.DisabledImage = null;
            this.Recovery_Button.DownImage = null;
            this.Recovery_Button.HoverImage = null;
            this.Recovery_Button.Location = new System.Drawing.Point(394, 12);
            this.Recovery_Button.Name = "Recovery_Button";
            this.Recovery_Button.NormalImage = null;
            this.Recovery_Button.Size = new System.Drawing.Size(100, 50);
            this.Recovery_Button.TabIndex = 24;
            this.Recovery_Button.TabStop = false;
            this.Recovery_Button.UpImage = null;
            this.Recovery_Button.Click += new System.EventHandler(this.Recovery_Button_Click);
            // 
            // Back_Button
            // 
            this.Back_Button.BackColor = System.Drawing.Color.Transparent;
            imageType4.DisableImage = null;
            imageType4.DownImage = null;
            imageType4.HoverImage = null;
            imageType4.NormalImage = null;
            imageType4.UpImage = null;
            this.Back_Button.BackControlImage = imageType4;
            this.Back_Button.ButtonState = null;
            this.Back_Button.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Back_Button.DisabledImage = null;
            this.Back_Button.DownImage = null;
            this.Back_Button.HoverImage = null;
            this.Back_Button.Location = new System.Drawing.Point(247, 12);
            this.Back_Button.Name = "Back_Button";
            this.Back_Button.NormalImage = null;
            this.Back_Button.Size = new System.Drawing.Size(100, 50);
            this.Back_Button.TabIndex = 23;
            this.Back_Button.TabStop = false;
            this.Back_Button.UpImage = null;
            this.Back_Button.Click += new System.EventHandler(this.Back_Button_Click);
            // 
            // Home_Button
            // 
            this.Home_Button.BackColor = System.Drawing.Color.Transparent;
            imageType5.DisableImage = null;
            imageType5.DownImage = null;
            imageType5.HoverImage = null;
            imageType5.NormalImage = null;
            imageType5.UpImage = null;
            this.Home_Button.BackControlImage = imageType5;
            this.Home_Button.ButtonState = null;
            this.Home_Button.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Home_Button.DisabledImage = null;
            this.Home_Button.DownImage = null;
            this.Home_Button.HoverImage = null;
            this.Home_Button.Location = new System.Drawing.Point(113, 12);
            this.Home_Button.Name = "Home_Button";
            this.Home_Button.NormalImage = null;
            this.Home_Button.Size = new System.Drawing.Size(100, 50);
            this.Home_Button.TabIndex = 22;
            this.Home_Button.TabStop = false;
            this.Home_Button.UpImage = null;
            this.Home_Button.Click += new System.EventHandler(this.Home_Button_Click);
            // 
            // ITunes_TreeView
            // 
            this.ITunes_TreeView.CheckBoxes = true;
            this.ITunes_TreeView.ImageIndex = 0;
            this.ITunes_TreeView.ImageList = this.imageList1;
            this.ITunes_TreeView.Location = new System.Drawing.Point(23, 90);
            this.ITunes_TreeView.Name = "ITunes_TreeView";
            this.ITunes_TreeView.SelectedImageIndex = 0;
            this.ITunes_TreeView.Size = new System.Drawing.Size(77, 472);
            this.ITunes_TreeView.TabIndex = 30;
            this.ITunes_TreeView.TreeNodeFileCount = 1;
            this.ITunes_TreeView.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.ITunes_TreeView_BeforeSelect);
            this.ITunes_TreeView.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.ITunes_TreeView_NodeMouseClick);
            this.ITunes_TreeView.Leave += new System.EventHandler(this.ITunes_TreeView_Leave);
            // 
            // ShowView_Panel
            // 
            this.ShowView_Panel.Controls.Add(this.ShowData_Panel);
            this.ShowView_Panel.Controls.Add(this.ShowProgress_Panel);
            this.ShowView_Panel.Location = new System.Drawing.Point(129, 105);
            this.ShowView_Panel.Name = "ShowView_Panel";
            this.ShowView_Panel.Size = new System.Drawing.Size(839, 400);
            this.ShowView_Panel.TabIndex = 31;
            // 
            // ShowData_Panel
            // 
            this.ShowData_Panel.BackColor = System.Drawing.Color.Transparent;
            this.ShowData_Panel.Controls.Add(this.ShowLoading_Panel);
            this.ShowData_Panel.Controls.Add(this.SMessage_ViewControl);
            this.ShowData_Panel.Controls.Add(this.Person_ViewControl);
            this.ShowData_Panel.Controls.Add(this.DicmImage_PicGroup);
            this.ShowData_Panel.Controls.Add(this.Notes_ViewControl);
            this.ShowData_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ShowData_Panel.Location = new System.Drawing.Point(0, 78);
            this.ShowData_Panel.Name = "ShowData_Panel";
            this.ShowData_Panel.Size = new System.Drawing.Size(839, 322);
            this.ShowData_Panel.TabIndex = 3;
            // 
            // ShowLoading_Panel
            // 
            this.ShowLoading_Panel.Location = new System.Drawing.Point(9, 158);
            this.ShowLoading_Panel.Name = "ShowLoading_Panel";
            this.ShowLoading_Panel.Size = new System.Drawing.Size(93, 128);
            this.ShowLoading_Panel.TabIndex = 34;
            this.ShowLoading_Panel.Paint += new System.Windows.Forms.PaintEventHandler(this.ShowLoading_Panel_Paint);
            // 
            // CopyRight_Label
            // 
            this.CopyRight_Label.AutoSize = true;
            this.CopyRight_Label.BackColor = System.Drawing.Color.Transparent;
            this.CopyRight_Label.ForeColor = System.Drawing.Color.White;
            this.CopyRight_Label.Location = new System.Drawing.Point(412, 550);
            this.CopyRight_Label.Name = "CopyRight_Label";
            this.CopyRight_Label.Size = new System.Drawing.Size(0, 12);
            this.CopyRight_Label.TabIndex = 32;
            // 
            // Title_Label
            // 
            this.Title_Label.AutoSize = true;
            this.Title_Label.BackColor = System.Drawing.Color.Transparent;
            this.Title_Label.ForeColor = System.Drawing.Color.Black;
            this.Title_Label.Location = new System.Drawing.Point(616, 61);
            this.Title_Label.Name = "Title_Label";
            this.Title_Label.Size = new System.Drawing.Size(95, 12);
            this.Title_Label.TabIndex = 33;
            this.Title_Label.Text = "iTunes Recovery";
            // 
            // treeNodeCount_Lable
            // 
            this.treeNodeCount_Lable.AutoSize = true;
            this.treeNodeCount_Lable.BackColor = System.Drawing.Color.Transparent;
            this.treeNodeCount_Lable.Location = new System.Drawing.Point(601, 519);
            this.treeNodeCount_Lable.Name = "treeNodeCount_Lable";
            this.treeNodeCount_Lable.Size = new System.Drawing.Size(0, 12);
            this.treeNodeCount_Lable.TabIndex = 62;
            // 
            // Stop_Button_Label
            // 
            this.Stop_Button_Label.AutoSize = true;
            this.Stop_Button_Label.BackColor = System.Drawing.Color.Transparent;
            this.Stop_Button_Label.ForeColor = System.Drawing.Color.White;
            this.Stop_Button_Label.Location = new System.Drawing.Point(529, 70);
            this.Stop_Button_Label.Name = "Stop_Button_Label";
            this.Stop_Button_Label.Size = new System.Drawing.Size(29, 12);
            this.Stop_Button_Label.TabIndex = 64;
            this.Stop_Button_Label.Text = "Stop";
            this.Stop_Button_Label.Click += new System.EventHandler(this.Stop_Button_Click);
            // 
            // Stop_Button
            // 
            this.Stop_Button.BackColor = System.Drawing.Color.Transparent;
            imageType6.DisableImage = null;
            imageType6.DownImage = null;
            imageType6.HoverImage = null;
            imageType6.NormalImage = null;
            imageType6.UpImage = null;
            this.Stop_Button.BackControlImage = imageType6;
            this.Stop_Button.ButtonState = null;
            this.Stop_Button.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Stop_Button.DisabledImage = null;
            this.Stop_Button.DownImage = null;
            this.Stop_Button.HoverImage = null;
            this.Stop_Button.Location = new System.Drawing.Point(513, 12);
            this.Stop_Button.Name = "Stop_Button";
            this.Stop_Button.NormalImage = null;
            this.Stop_Button.Size = new System.Drawing.Size(100, 50);
            this.Stop_Button.TabIndex = 63;
            this.Stop_Button.TabStop = false;
            this.Stop_Button.UpImage = null;
            this.Stop_Button.Click += new System.EventHandler(this.Stop_Button_Click);
            // 
            // iTunes_Data
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1017, 602);
            this.Controls.Add(this.Stop_Button_Label);
            this.Controls.Add(this.Stop_Button);
            this.Controls.Add(this.treeNodeCount_Lable);
            this.Controls.Add(this.Title_Label);
            this.Controls.Add(this.CopyRight_Label);
            this.Controls.Add(this.ITunes_TreeView);
            this.Controls.Add(this.ShowView_Panel);
            this.Controls.Add(this.Recovery_Label);
            this.Controls.Add(this.Back_Label);
            this.Controls.Add(this.Home_Label);
            this.Controls.Add(this.Min_Button);
            this.Controls.Add(this.Close_Button);
            this.Controls.Add(this.Recovery_Button);
            this.Controls.Add(this.Back_Button);
            this.Controls.Add(this.Home_Button);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "iTunes_Data";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.iTunes_Data_FormClosing);
            this.Load += new System.EventHandler(this.iTunes_Data_Load);
            this.Shown += new System.EventHandler(this.iTunes_Data_Shown);
            this.Controls.SetChildIndex(this.pic_main, 0);
            this.Controls.SetChildIndex(this.Home_Button, 0);
            this.Controls.SetChildIndex(this.Back_Button, 0);
            this.Controls.SetChildIndex(this.Recovery_Button, 0);
            this.Controls.SetChildIndex(this.Close_Button, 0);
            this.Controls.SetChildIndex(this.Min_Button, 0);
            this.Controls.SetChildIndex(this.Home_Label, 0);
            this.Controls.SetChildIndex(this.Back_Label, 0);
            this.Controls.SetChildIndex(this.Recovery_Label, 0);
            this.Controls.SetChildIndex(this.ShowView_Panel, 0);
            this.Controls.SetChildIndex(this.ITunes_TreeView, 0);
            this.Controls.SetChildIndex(this.CopyRight_Label, 0);
            this.Controls.SetChildIndex(this.Title_Label, 0);
            this.Controls.SetChildIndex(this.treeNodeCount_Lable, 0);
            this.Controls.SetChildIndex(this.Stop_Button, 0);
            this.Controls.SetChildIndex(this.Stop_Button_Label, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pic_main)).EndInit();
            this.pic_main.ResumeLayout(false);
            this.ShowProgress_Panel.ResumeLayout(false);
            this.ShowProgress_Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Person_ViewControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Notes_ViewControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SMessage_ViewControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Min_Button)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Close_Button)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Recovery_Button)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Back_Button)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Home_Button)).EndInit();
            this.ShowView_Panel.ResumeLayout(false);
            this.ShowData_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Stop_Button)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private doremi.Controls.viewControl Person_ViewControl;
        private doremi.Controls.viewControl SMessage_ViewControl;
        private doremi.Controls.PicGroup DicmImage_PicGroup;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Panel ShowProgress_Panel;
        private System.Windows.Forms.Timer timer1;
        private doremi.Controls.viewControl Notes_ViewControl;
        private System.Windows.Forms.Timer Export_Timer;
        private System.Windows.Forms.Label Export_Label;
        private System.Windows.Forms.Label ExportFile_Label;
        private System.Windows.Forms.Label Recovery_Label;
        private System.Windows.Forms.Label Back_Label;
        private System.Windows.Forms.Label Home_Label;
        private doremi.Controls.ImageButton Min_Button;
        private doremi.Controls.ImageButton Close_Button;
        private doremi.Controls.ImageButton Recovery_Button;
        private doremi.Controls.ImageButton Back_Button;
        private doremi.Controls.ImageButton Home_Button;
        private TriStateTreeView.TriStateTreeViewCtrl ITunes_TreeView;
        private System.Windows.Forms.Panel ShowView_Panel;
        private System.Windows.Forms.Panel ShowData_Panel;
        private System.Windows.Forms.Label CopyRight_Label;
        private System.Windows.Forms.DataGridViewTextBoxColumn NoteText;
        private System.Windows.Forms.DataGridViewTextBoxColumn CreateDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn ModifyDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn Author;
        private System.Windows.Forms.DataGridViewTextBoxColumn Title;
        private System.Windows.Forms.Label Title_Label;
        private System.Windows.Forms.DataGridViewTextBoxColumn AFirstName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ALastName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ANickName;
        private System.Windows.Forms.DataGridViewTextBoxColumn AMobile;
        private System.Windows.Forms.DataGridViewTextBoxColumn Home;
        private System.Windows.Forms.DataGridViewTextBoxColumn Main;
        private System.Windows.Forms.DataGridViewTextBoxColumn AWork;
        private System.Windows.Forms.DataGridViewTextBoxColumn Iphone;
        private System.Windows.Forms.DataGridViewTextBoxColumn OtherMobile;
        private System.Windows.Forms.DataGridViewTextBoxColumn AHomePage;
        private System.Windows.Forms.DataGridViewTextBoxColumn HomeEmail;
        private System.Windows.Forms.DataGridViewTextBoxColumn WorkEmail;
        private System.Windows.Forms.DataGridViewTextBoxColumn OtherEmail;
        private System.Windows.Forms.DataGridViewTextBoxColumn ADepartment;
        private System.Windows.Forms.DataGridViewTextBoxColumn AOrganization;
        private System.Windows.Forms.DataGridViewTextBoxColumn BirthDay;
        private System.Windows.Forms.DataGridViewTextBoxColumn Group;
        private System.Windows.Forms.DataGridViewTextBoxColumn Note;
        private System.Windows.Forms.DataGridViewTextBoxColumn FirstName;
        private System.Windows.Forms.DataGridViewTextBoxColumn LastName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Contents;
        private System.Windows.Forms.DataGridViewTextBoxColumn Date;
        private System.Windows.Forms.DataGridViewTextBoxColumn Type;
        private System.Windows.Forms.DataGridViewTextBoxColumn Address;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRead;
        private System.Windows.Forms.Panel ShowLoading_Panel;
        private System.Windows.Forms.Label treeNodeCount_Lable;
        private CustControls.ImageProcessBar progressBar1;
        private System.Windows.Forms.Label Stop_Button_Label;
        private doremi.Controls.ImageButton Stop_Button;
    }
}
