/*
 * A borderless license-registration dialog. Register trims the entered code, MD5-hashes it to
 * lowercase hex, and passes it with the email and the product's MD5 names to
 * NativeMethods.checkRegCode. A result of 0 sets the status to Success, writes the email and hash
 * to the current user's registry, and hands control back to a main form. Order Later and the close
 * button set the status to Later. Both paths use isLoad and objMainForm to choose between
 * refreshing an existing MainForm and creating a new one. The three mouse handlers share
 * mouseOffset and isMouseDown to let the user drag the window.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PublicUntility;
using System.Diagnostics;


using UserSettingInfoManager;

using PublicUntility.RegistInfo;
using System.Security.Cryptography;
using System.Web.Security;

namespace brileDex.client.DataRecovery
{
    public partial class Regist : CustControls.FormBase
    {
        #region 构造方法
        /// <summary>
        /// InitializeComponent must run first, because the skin loader and SetControlParent both
        /// use the controls it creates.
        /// </summary>
        public Regist()
        {
            InitializeComponent();
            FaceManager.FaceOption.LoadFaceForFormBase(this);
            SetControlParent();
            this.Icon = Icon.FromHandle(ParamLists.ExtractIcon(0, Application.ExecutablePath, 0));

        }
        #endregion

        #region Const
        const string Reg_LicenseCodeKey = "License";
        const string Reg_RegisterNameKey = "regname";
        const string Reg_ProductRootKey = @"\Software";
        const string Buy_InstallName_Key_Str = "InstallName";
        const string Buy_Regedit_KeyName = "reg";
        const string Buy_Setting_KeyName = "setting";
        #endregion

        #region Filed
        /// <summary>
        /// When isLoad is true, both exit paths close the dialog and refresh objMainForm's title.
        /// When it is false, a null objMainForm makes them create and show a new MainForm.
        /// </summary>
        public MainForm objMainForm = null;
        public bool isLoad = false;
        #endregion
        #region Function
        /// <summary>
        /// Moves every dialog control onto pic_main so they draw over it. Each Location set in the
        /// designer now counts from pic_main's client area, not the form's.
        /// </summary>
        private void SetControlParent()
        {
            this.First_Label.Parent = pic_main;
            this.Second_Label.Parent = pic_main;
            this.Three_Label.Parent = pic_main;
            this.Four_Label.Parent = pic_main;
            this.Five_Label.Parent = pic_main;
            this.LicenseCode_Label.Parent = pic_main;
            this.LicenseCode_TextBox.Parent = pic_main;
            this.LicenseEMail_Label.Parent = pic_main;
            this.LicenseEmail_TextBox.Parent = pic_main;
            this.BuyNow_Button.Parent = pic_main;
            this.Register_Button.Parent = pic_main;
            this.OrderLater_Button.Parent = pic_main;
            this.Close_Button.Parent = pic_main;
            this.Title_Label.Parent = pic_main;
        }
        #endregion


        private void Regist_Load(object sender, EventArgs e)
        {
        }

        #region 窗体拖动处理


        private Point mouseOffset;//鼠标的偏移量
        private bool isMouseDown = false;//标记是否被按下
        /// <summary>
        /// 鼠标移动事件处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Regist_MouseMove(object sender, MouseEventArgs e)
        {
            if (isMouseDown)
            {
                Point mousePos = Control.MousePosition;
                // e.X and e.Y in MouseDown are relative to the form, so adding their negatives
                // keeps the grabbed point under the cursor. Example: a press at (30,10) with the
                // cursor later at screen (530,310) gives Location (500,300).
                mousePos.Offset(this.mouseOffset.X, this.mouseOffset.Y);
                Location = mousePos;
            }
        }

        private void Regist_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Only a left-button release ends the drag, matching the left-only check that
                // starts it.
                isMouseDown = false;
            }
        }

        private void Regist_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                mouseOffset = new Point(-e.X, -e.Y);
                isMouseDown = true;
            }
        }

        #endregion

        #region 控件事件

        private void ExitBtn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void OrderLater_Button_Click(object sender, EventArgs e)
        {
            // The status is set before any window change, so the main form's title refresh sees
            // Later.
            ParamLists.IsRegist = (int)RegistStatus.Later;

            if (!isLoad)
            {
                if (objMainForm != null)
                {
                    this.Close();
                    objMainForm.UpdateTitleMiddle();
                    objMainForm.Show();
                }
                else
                {
                    // The dialog is hidden rather than closed, so this instance stays alive while
                    // the new MainForm is shown.
                    this.Hide();
                    MainForm mainForm = new MainForm();
                    mainForm.UpdateTitleMiddle();
                    mainForm.Show();
                }
            }
            else
            {
                this.Close();
                objMainForm.UpdateTitleMiddle();
            }
        }
        /// <summary>
        /// 购买
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BuyNow_Button_Click(object sender, EventArgs e)
        {
            // 打开IE购买页面
            Process.Start("Iexplore.exe", BuyInfo.getBuyNowUrl(ParamLists.objProduct.isRenow));
        }

        private void Register_Button_Click(object sender, EventArgs e)
        {
            // The email is checked before the code, so when both are empty only the email prompt
            // appears.
            if ((String.IsNullOrEmpty(LicenseEmail_TextBox.Text) || String.IsNullOrEmpty(LicenseCode_TextBox.Text)))
            {
                if ((String.IsNullOrEmpty(LicenseEmail_TextBox.Text)))
                {
                    MsgBox.Show("Error", "\r\n\r\n\r\n\r\nEnter your License Email.", MsgIcon.Fiald);
                   
                    return;
                }
                else if ((String.IsNullOrEmpty(LicenseCode_TextBox.Text)))
                {

                   MsgBox.Show("Error", "\r\n\r\n\r\n\r\nEnter your License code.", MsgIcon.Fiald);
                
                    return;
                }
            }
            string strLicCus = LicenseEmail_TextBox.Text.Trim();
            // The stored and checked value is the lowercase hex MD5 of the trimmed code, not the
            // code as typed.
            String strLicCode = FormsAuthentication.HashPasswordForStoringInConfigFile(LicenseCode_TextBox.Text.Trim(), "MD5").ToLower();   //对LicenseCode加密
            //
            RegistrationInfo regInfo = new RegistrationInfo();


            // 注册验证

            regInfo.companyName = ParamLists.objProduct.RegistCompanyMD5;
            regInfo.productName = ParamLists.objProduct.RegistProductNameMD5;

            regInfo.userName = strLicCus;
            regInfo.md5LicenseCode = strLicCode;

            // regInfo is passed by ref to the native checker. This method treats only 0 as valid,
            // and any other value takes the failure branch.
            int checkValue = NativeMethods.checkRegCode(ref regInfo);




            if (checkValue == 0)
            {

                ParamLists.IsRegist = (int)RegistStatus.Success;

                // The email and hashed code are saved under ParamLists.KeyPath in the current
                // user's hive, after the status is set to Success.
                RegistryKeys regKeys = new RegistryKeys("CURRENT_USER");
                regKeys.CreateRegKey(ParamLists.KeyPath);
                regKeys.SetRegVal(ParamLists.KeyPath, ParamLists.KeyName_Regname, strLicCus);
                regKeys.SetRegVal(ParamLists.KeyPath, ParamLists.KeyName_License, strLicCode);
                // 成功
                MsgBox.Show("Information", "\r\n\r\n\r\n\r\nRegister successfully!", MsgIcon.Success);
                if (!isLoad)
                {
                    if (objMainForm != null)
                    {
                        objMainForm.UpdateTitleMiddle();
                        this.Close();
                    }
                    else
                    {
                        this.Hide();
                        // The new form is stored in objMainForm, so this dialog's reference points
                        // at the window it just opened. That window's title is set directly here
                        // rather than through UpdateTitleMiddle.
                        objMainForm = new MainForm();

                        objMainForm.Title_Label.Text = ParamLists.objProduct.Company_Name + " " + ParamLists.objProduct.Product_Name;

                        objMainForm.Show();
                    }
                }
                else
                {
                    this.Close();
                    objMainForm.UpdateTitleMiddle();
                }




            }
            else
            {
                // On failure the status falls back to Later and the dialog stays open, so the user
                // can correct the entries and retry.
                ParamLists.IsRegist = (int)RegistStatus.Later;


                MsgBox.Show("Error", "\r\n\r\n\r\n\r\nRegister failure!", MsgIcon.Fiald);
            }
        }

        private void Close_Button_Click(object sender, EventArgs e)
        {
            // The close button behaves exactly like Order Later. The handler ignores both of its
            // arguments, so passing null for them is harmless.
            OrderLater_Button_Click(null, null);
        }


        #endregion

    }

}
