/*
 * Builds the start window in code: a title label and four skinned buttons, all placed on the
 * skin's pic_main surface. Three of the buttons hide this window and open ChooseDrive with a
 * search mode, handing it this window through objMainForm. About opens modally. Closing asks for
 * confirmation, then either ends the whole process or cancels the close.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CustControls;
using FaceManager;
using PublicUntility;
using PublicUntility.RegistInfo;

namespace brileDex.client.DataRecovery
{
    /// <summary>
    /// The main window: one button for each search mode, and About.
    /// </summary>
    public class MainForm : FormBase
    {
        public Label Title_Label;
        private doremi.Controls.ImageButton Deleted_Button;
        private doremi.Controls.ImageButton Format_Button;
        private doremi.Controls.ImageButton ITunes_Button;
        private doremi.Controls.ImageButton About_Button;

        public MainForm()
        {
            InitializeComponent();
            FaceOption.LoadFaceForFormBase(this);
            this.Icon = Icon.FromHandle(ParamLists.ExtractIcon(0, Application.ExecutablePath, 0));
        }

        /// <summary>
        /// The title shows whether the program is registered.
        /// </summary>
        public void UpdateTitleMiddle()
        {
            // Any IsRegist value other than Success adds the suffix, including the Later value
            // that Program.CreateStartForm sets when the licence check fails.
            Title_Label.Text = ParamLists.objProduct.Company_Name + " " + ParamLists.objProduct.Product_Name
                + (ParamLists.IsRegist == (int)RegistStatus.Success ? "" : " (Unregistered)");
        }

        private void OpenChooseDrive(SeachMode_Enum searchType)
        {
            ChooseDrive chooseDrive = new ChooseDrive(searchType);
            chooseDrive.objMainForm = this;
            // Hidden rather than closed, so MainForm_FormClosing's quit prompt is not raised and
            // the window stays reachable through objMainForm.
            this.Hide();
            chooseDrive.Show();
        }

        private void Deleted_Button_Click(object sender, EventArgs e)
        {
            OpenChooseDrive(SeachMode_Enum.SearchMode_Deleted);
        }

        private void Format_Button_Click(object sender, EventArgs e)
        {
            OpenChooseDrive(SeachMode_Enum.SearchMode_KeepFormat);
        }

        private void ITunes_Button_Click(object sender, EventArgs e)
        {
            OpenChooseDrive(SeachMode_Enum.SearchMode_ITunes);
        }

        private void About_Button_Click(object sender, EventArgs e)
        {
            new About().ShowDialog();
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Style 9 is the Yes/No question. Environment.Exit ends the process outright instead
            // of closing the open windows one by one.
            if (MsgBox.Show("Warning", "\r\n\r\n\r\n\r\nDo you want to quit the program?", 9))
            {
                Environment.Exit(0);
            }
            else
            {
                // No, or closing the box (which MsgBox counts as No), keeps the window open.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// A text button on a window's skin, for the windows built here.
        /// </summary>
        internal static doremi.Controls.ImageButton CreateButton(FormBase form, string name, string text, Rectangle bounds, EventHandler click)
        {
            // The button is parented to the form's pic_main, the same surface the title label
            // uses. The transparent back colour lets that surface show through.
            doremi.Controls.ImageButton button = new doremi.Controls.ImageButton();
            button.BackColor = Color.Transparent;
            button.ForeColor = Color.White;
            button.Bounds = bounds;
            button.Name = name;
            button.Text = text;
            button.Click += click;
            button.Parent = form.pic_main;
            return button;
        }

        /// <summary>
        /// pic_main and the form suspend layout while the controls are added and resume it once at
        /// the end. The buttons are 300 by 45 pixels, stacked 60 pixels apart from top 80.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.pic_main)).BeginInit();
            this.pic_main.SuspendLayout();
            this.SuspendLayout();
            this.Title_Label = new Label();
            this.Title_Label.AutoSize = true;
            this.Title_Label.BackColor = Color.Transparent;
            this.Title_Label.Location = new Point(12, 9);
            this.Title_Label.Name = "Title_Label";
            this.Title_Label.Parent = this.pic_main;
            this.Deleted_Button = CreateButton(this, "Deleted_Button", "Deleted File Recovery", new Rectangle(150, 80, 300, 45), this.Deleted_Button_Click);
            this.Format_Button = CreateButton(this, "Format_Button", "Format Recovery", new Rectangle(150, 140, 300, 45), this.Format_Button_Click);
            this.ITunes_Button = CreateButton(this, "ITunes_Button", "Phone Backup Recovery", new Rectangle(150, 200, 300, 45), this.ITunes_Button_Click);
            this.About_Button = CreateButton(this, "About_Button", "About", new Rectangle(150, 260, 300, 45), this.About_Button_Click);
            this.ClientSize = new Size(600, 360);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "MainForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Data Recovery";
            this.FormClosing += new FormClosingEventHandler(this.MainForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.pic_main)).EndInit();
            this.pic_main.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
