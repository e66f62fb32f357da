/*
 * A borderless About dialog that moves its labels and close button onto pic_main and fills in the
 * build and version text from ParamLists. Its link labels open the product and support pages in
 * Internet Explorer. Dragging with the left mouse button moves the window. A close that does not
 * come from the close button turns into a prompt to quit the whole program. A small serializable
 * class pairs a DataSet with a text string.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using FaceManager;

using PublicUntility;
using CustControls;
using UserSettingInfoManager;

namespace brileDex.client.DataRecovery
{
    public class About : FormBase
    {
        /// <summary>
        /// Holds the negated click point inside the form, so adding it to the screen cursor
        /// position gives the form's new top-left corner.
        /// </summary>
        private Point mouseOffset;		//记录鼠标指针位置
        private bool isMouseDown = false;	//鼠标是否按下
        /// <summary>
        /// Set only by Close_Button_Click, so About_FormClosing can tell a close-button close from
        /// any other close.
        /// </summary>
        private bool isClickBox = false;	//是否点击关闭按钮
        private System.ComponentModel.IContainer components = null;
        private doremi.Controls.ImageButton Close_Button;
        private System.Windows.Forms.Label Title_Label;
        private System.Windows.Forms.Label Notes_Label;
        private System.Windows.Forms.Label Verson_Label;
        private System.Windows.Forms.Label BuildDate_Label;
        private System.Windows.Forms.LinkLabel HomePage_LinkLabel;
        private System.Windows.Forms.LinkLabel Support_LinkLabel;

        public About()
        {
            InitializeComponent();
            FaceManager.FaceOption.LoadFaceForFormBase(this);
            // Must run after InitializeComponent, since it moves the controls that method creates;
            // with pic_main as parent, their Transparent backgrounds show pic_main instead of the
            // form.
            SetControlParent();
            //窗体Icon
            this.Icon = Icon.FromHandle(PublicUntility.ParamLists.ExtractIcon(0, (Application.ExecutablePath), 0)); 

            // These values replace the designer placeholder texts at runtime.
            this.BuildDate_Label.Text = "Build " + PublicUntility.ParamLists.CreateTime;
            this.BuildDate_Label.Font = new Font("Verdana", 12);
            this.Verson_Label.Text = "Version " + PublicUntility.ParamLists.LocalVersion;
            this.Verson_Label.Font = new Font("Verdana", 12);
        }
        private void SetControlParent()
        {
            this.Close_Button.Parent = this.pic_main; 
            this.BuildDate_Label.Parent = this.pic_main;
            this.Verson_Label.Parent = this.pic_main;
            this.HomePage_LinkLabel.Parent = this.pic_main;
            this.Support_LinkLabel.Parent = this.pic_main;
            this.Title_Label.Parent = this.pic_main;
            this.Notes_Label.Parent = this.pic_main;
        }
        private void About_Load(object sender, EventArgs e)
        {
        }
        
        //访问support网站
        private void SupportUrl_Click(object sender, EventArgs e)
        {
            try
            {
                // Any exception from starting the browser is caught here and shown through MsgBox,
                // so it does not reach the caller.
                Process.Start("Iexplore.exe", PublicUntility.ParamLists.objProduct.Support_URL);

            }
            catch
            {
                MsgBox.Show("Error", "\r\n\r\n\r\nErrors occured when creates new email." + Environment.NewLine + " \rNo email client was detected in your PC.", 8);
            }
        }

        //访问Homepage网站
        private void HomePageUrl_Click(object sender, EventArgs e)
        {
            // A non-empty LinkID is appended as a fragment: a page "P" with LinkID "abc" opens
            // "P#from=abc".
            if (ProjectInfoManager.ReleaseInfo.LinkID != "")
            {
                Process.Start("Iexplore.exe", PublicUntility.ParamLists.objProduct.Product_Page + "#from=" + ProjectInfoManager.ReleaseInfo.LinkID); 
            }
            else
            {
                Process.Start("Iexplore.exe", PublicUntility.ParamLists.objProduct.Product_Page);
            }        
        }
        #region 窗体设置
        //窗体事件,鼠标移动
        private void About_MouseMove(object sender, MouseEventArgs e)
        {
            if (isMouseDown)
            {
                // Example: pressed at (30,10) inside the form gives an offset of (-30,-10); with
                // the cursor at screen point (530,410), Location becomes (500,400).
                Point point = Control.MousePosition;
                point.Offset(mouseOffset.X, mouseOffset.Y);
                Location = point;
            }
        }
        //鼠标弹起
        private void About_MouseUp(object sender, MouseEventArgs e)
        {
            // Only a left-button release ends the drag, matching About_MouseDown.
            if (e.Button == MouseButtons.Left)
            {
                isMouseDown = false;
            }
        }
        //鼠标按下
        private void About_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // e.X and e.Y are relative to the form's client area because this handler is
                // attached to the form.
                mouseOffset = new Point(-e.X, -e.Y);
                isMouseDown = true;
            }
        }
        //关闭窗口
        private void Close_Button_Click(object sender, EventArgs e)
        {
            this.isClickBox = true;
            this.Close();
        }
        //关闭窗口时，问客户是否退出
        private void About_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!this.isClickBox)
            {
                // True ends the entire process through Environment.Exit rather than only this
                // form; false cancels the close and keeps the dialog open.
                if (MsgBox.Show("Warning", "\r\n\r\n\r\n" + "\r\n" + "Do you want to quit the program?", 9) == true)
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
            doremi.Controls.ImageButton.ImageType imageType1 = new doremi.Controls.ImageButton.ImageType();
            this.Close_Button = new doremi.Controls.ImageButton();
            this.Title_Label = new System.Windows.Forms.Label();
            this.Notes_Label = new System.Windows.Forms.Label();
            this.Verson_Label = new System.Windows.Forms.Label();
            this.BuildDate_Label = new System.Windows.Forms.Label();
            this.HomePage_LinkLabel = new System.Windows.Forms.LinkLabel();
            this.Support_LinkLabel = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pic_main)).BeginInit();
            this.pic_main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Close_Button)).BeginInit();
            this.SuspendLayout();
            // 
            // pic_main
            // 
            this.pic_main.Size = new System.Drawing.Size(38, 85);
            // 
            // Close_Button
            // 
            this.Close_Button.BackColor = System.Drawing.Color.Transparent;
            imageType1.DisableImage = null;
            imageType1.DownImage = null;
            imageType1.HoverImage = null;
            imageType1.NormalImage = null;
            imageType1.UpImage = null;
            this.Close_Button.BackControlImage = imageType1;
            this.Close_Button.ButtonState = null;
            this.Close_Button.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Close_Button.DisabledImage = null;
            this.Close_Button.DownImage = null;
            this.Close_Button.HoverImage = null;
            this.Close_Button.Location = new System.Drawing.Point(413, 2);
            this.Close_Button.Name = "Close_Button";
            this.Close_Button.NormalImage = null;
            this.Close_Button.Size = new System.Drawing.Size(47, 35);
            this.Close_Button.TabIndex = 121;
            this.Close_Button.TabStop = false;
            this.Close_Button.UpImage = null;
            this.Close_Button.Click += new System.EventHandler(this.Close_Button_Click);
            // 
            // Title_Label
            // 
            this.Title_Label.AutoSize = true;
            this.Title_Label.BackColor = System.Drawing.Color.Transparent;
            this.Title_Label.Location = new System.Drawing.Point(334, 228);
            this.Title_Label.Name = "Title_Label";
            this.Title_Label.Size = new System.Drawing.Size(35, 12);
            this.Title_Label.TabIndex = 129;
            this.Title_Label.Text = "About";
            // 
            // Notes_Label
            // 
            this.Notes_Label.AutoSize = true;
            this.Notes_Label.BackColor = System.Drawing.Color.Transparent;
            this.Notes_Label.ForeColor = System.Drawing.Color.White;
            this.Notes_Label.Location = new System.Drawing.Point(80, 193);
            this.Notes_Label.Name = "Notes_Label";
            this.Notes_Label.Size = new System.Drawing.Size(203, 12);
            this.Notes_Label.TabIndex = 128;
            this.Notes_Label.Text = "Developed by Sample Software Corporation";
            // 
            // Verson_Label
            // 
            this.Verson_Label.AutoSize = true;
            this.Verson_Label.BackColor = System.Drawing.Color.Transparent;
            this.Verson_Label.Location = new System.Drawing.Point(195, 62);
            this.Verson_Label.Name = "Verson_Label";
            this.Verson_Label.Size = new System.Drawing.Size(77, 12);
            this.Verson_Label.TabIndex = 127;
            this.Verson_Label.Text = "Verson 1.0.1";
            // 
            // BuildDate_Label
            // 
            this.BuildDate_Label.AutoSize = true;
            this.BuildDate_Label.BackColor = System.Drawing.Color.Transparent;
            this.BuildDate_Label.Location = new System.Drawing.Point(62, 62);
            this.BuildDate_Label.Name = "BuildDate_Label";
            this.BuildDate_Label.Size = new System.Drawing.Size(83, 12);
            this.BuildDate_Label.TabIndex = 126;
            this.BuildDate_Label.Text = "Data Recovery";
            // 
            // HomePage_LinkLabel
            // 
            this.HomePage_LinkLabel.AutoSize = true;
            this.HomePage_LinkLabel.BackColor = System.Drawing.Color.Transparent;
            this.HomePage_LinkLabel.LinkColor = System.Drawing.Color.Blue;
            this.HomePage_LinkLabel.Location = new System.Drawing.Point(137, 118);
            this.HomePage_LinkLabel.Name = "HomePage_LinkLabel";
            this.HomePage_LinkLabel.Size = new System.Drawing.Size(233, 12);
            this.HomePage_LinkLabel.TabIndex = 125;
            this.HomePage_LinkLabel.TabStop = true;
            this.HomePage_LinkLabel.Text = "http://www.vendor.example/data-recovery/";
            this.HomePage_LinkLabel.Click += new System.EventHandler(this.HomePageUrl_Click);
            // 
            // Support_LinkLabel
            // 
            this.Support_LinkLabel.AutoSize = true;
            this.Support_LinkLabel.BackColor = System.Drawing.Color.Transparent;
            this.Support_LinkLabel.LinkColor = System.Drawing.Color.Blue;
            this.Support_LinkLabel.Location = new System.Drawing.Point(137, 159);
            this.Support_LinkLabel.Name = "Support_LinkLabel";
            this.Support_LinkLabel.Size = new System.Drawing.Size(197, 12);
            this.Support_LinkLabel.TabIndex = 124;
            this.Support_LinkLabel.TabStop = true;
            this.Support_LinkLabel.Text = "http://www.vendor.example/support/";
            this.Support_LinkLabel.Click += new System.EventHandler(this.SupportUrl_Click);
            // 
            // About
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(472, 302);
            this.Controls.Add(this.Close_Button);
            this.Controls.Add(this.Title_Label);
            this.Controls.Add(this.Notes_Label);
            this.Controls.Add(this.Verson_Label);
            this.Controls.Add(this.BuildDate_Label);
            this.Controls.Add(this.HomePage_LinkLabel);
            this.Controls.Add(this.Support_LinkLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "About";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "About";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.About_FormClosing);
            this.Load += new System.EventHandler(this.About_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.About_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.About_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.About_MouseUp);
            this.Controls.SetChildIndex(this.pic_main, 0);
            this.Controls.SetChildIndex(this.Support_LinkLabel, 0);
            this.Controls.SetChildIndex(this.HomePage_LinkLabel, 0);
            this.Controls.SetChildIndex(this.BuildDate_Label, 0);
            this.Controls.SetChildIndex(this.Verson_Label, 0);
            this.Controls.SetChildIndex(this.Notes_Label, 0);
            this.Controls.SetChildIndex(this.Title_Label, 0);
            this.Controls.SetChildIndex(this.Close_Button, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pic_main)).EndInit();
            this.pic_main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Close_Button)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    /// <summary>
    /// Marked Serializable so instances can pass through runtime serialization; FirstNodeText
    /// starts as an empty string rather than null.
    /// </summary>
    [Serializable()]
    public class SerializationDataItem
    {
        public DataSet dsSerializableData;
        public string FirstNodeText = "";
    }
}
