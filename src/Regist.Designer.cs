namespace brileDex.client.DataRecovery
{
    partial class Regist
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            doremi.Controls.ImageButton.ImageType buyNowImageType = new doremi.Controls.ImageButton.ImageType();
            doremi.Controls.ImageButton.ImageType orderLaterImageType = new doremi.Controls.ImageButton.ImageType();
            doremi.Controls.ImageButton.ImageType registerImageType = new doremi.Controls.ImageButton.ImageType();
            doremi.Controls.ImageButton.ImageType closeImageType = new doremi.Controls.ImageButton.ImageType();
            this.Title_Label = new System.Windows.Forms.Label();
            this.Three_Label = new System.Windows.Forms.Label();
            this.Second_Label = new System.Windows.Forms.Label();
            this.First_Label = new System.Windows.Forms.Label();
            this.Four_Label = new System.Windows.Forms.Label();
            this.Five_Label = new System.Windows.Forms.Label();
            this.LicenseEMail_Label = new System.Windows.Forms.Label();
            this.LicenseEmail_TextBox = new System.Windows.Forms.TextBox();
            this.LicenseCode_Label = new System.Windows.Forms.Label();
            this.LicenseCode_TextBox = new System.Windows.Forms.TextBox();
            this.BuyNow_Button = new doremi.Controls.ImageButton();
            this.OrderLater_Button = new doremi.Controls.ImageButton();
            this.Register_Button = new doremi.Controls.ImageButton();
            this.Close_Button = new doremi.Controls.ImageButton();
            ((System.ComponentModel.ISupportInitialize)(this.pic_main)).BeginInit();
            this.pic_main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BuyNow_Button)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OrderLater_Button)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Register_Button)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Close_Button)).BeginInit();
            this.SuspendLayout();
            // 
            // pic_main
            // 
            this.pic_main.Size = new System.Drawing.Size(109, 47);
            // 
            // btn_min
            // 
            this.btn_min.Size = new System.Drawing.Size(11, 17);
            // 
            // btn_close
            // 
            this.btn_close.Size = new System.Drawing.Size(49, 17);
            // 
            // Title_Label
            // 
            this.Title_Label.AutoSize = true;
            this.Title_Label.BackColor = System.Drawing.Color.Transparent;
            this.Title_Label.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Title_Label.Location = new System.Drawing.Point(145, 8);
            this.Title_Label.Name = "Title_Label";
            this.Title_Label.Size = new System.Drawing.Size(59, 14);
            this.Title_Label.TabIndex = 17;
            this.Title_Label.Text = "Register";
            // 
            // Three_Label
            // 
            this.Three_Label.AutoSize = true;
            this.Three_Label.BackColor = System.Drawing.Color.Transparent;
            this.Three_Label.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Three_Label.Location = new System.Drawing.Point(23, 124);
            this.Three_Label.Name = "Three_Label";
            this.Three_Label.Size = new System.Drawing.Size(259, 14);
            this.Three_Label.TabIndex = 20;
            this.Three_Label.Text = "button to purchase a license key online.";
            // 
            // Second_Label
            // 
            this.Second_Label.AutoSize = true;
            this.Second_Label.BackColor = System.Drawing.Color.Transparent;
            this.Second_Label.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Second_Label.Location = new System.Drawing.Point(23, 100);
            this.Second_Label.Name = "Second_Label";
            this.Second_Label.Size = new System.Drawing.Size(434, 14);
            this.Second_Label.TabIndex = 19;
            this.Second_Label.Text = "full version. If you do not have a license key, please click \"Buy Now\"";
            // 
            // First_Label
            // 
            this.First_Label.AutoSize = true;
            this.First_Label.BackColor = System.Drawing.Color.Transparent;
            this.First_Label.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.First_Label.Location = new System.Drawing.Point(23, 72);
            this.First_Label.Name = "First_Label";
            this.First_Label.Size = new System.Drawing.Size(418, 14);
            this.First_Label.TabIndex = 18;
            this.First_Label.Text = "If you want to recovery data to you hard disk, you should pay for";
            // 
            // Four_Label
            // 
            this.Four_Label.AutoSize = true;
            this.Four_Label.BackColor = System.Drawing.Color.Transparent;
            this.Four_Label.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Four_Label.Location = new System.Drawing.Point(24, 207);
            this.Four_Label.Name = "Four_Label";
            this.Four_Label.Size = new System.Drawing.Size(434, 14);
            this.Four_Label.TabIndex = 22;
            this.Four_Label.Text = "If you do have license key, enter it into text box and click \"Register\"";
            // 
            // Five_Label
            // 
            this.Five_Label.AutoSize = true;
            this.Five_Label.BackColor = System.Drawing.Color.Transparent;
            this.Five_Label.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Five_Label.Location = new System.Drawing.Point(26, 231);
            this.Five_Label.Name = "Five_Label";
            this.Five_Label.Size = new System.Drawing.Size(123, 14);
            this.Five_Label.TabIndex = 23;
            this.Five_Label.Text = "button to register.";
            // 
            // LicenseEMail_Label
            // 
            this.LicenseEMail_Label.AutoSize = true;
            this.LicenseEMail_Label.BackColor = System.Drawing.Color.Transparent;
            this.LicenseEMail_Label.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LicenseEMail_Label.Location = new System.Drawing.Point(26, 288);
            this.LicenseEMail_Label.Name = "LicenseEMail_Label";
            this.LicenseEMail_Label.Size = new System.Drawing.Size(96, 14);
            this.LicenseEMail_Label.TabIndex = 24;
            this.LicenseEMail_Label.Text = "License Email:";
            // 
            // LicenseEmail_TextBox
            // 
            this.LicenseEmail_TextBox.Location = new System.Drawing.Point(144, 285);
            this.LicenseEmail_TextBox.Name = "LicenseEmail_TextBox";
            this.LicenseEmail_TextBox.Size = new System.Drawing.Size(287, 21);
            this.LicenseEmail_TextBox.TabIndex = 25;
            // 
            // LicenseCode_Label
            // 
            this.LicenseCode_Label.AutoSize = true;
            this.LicenseCode_Label.BackColor = System.Drawing.Color.Transparent;
            this.LicenseCode_Label.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LicenseCode_Label.Location = new System.Drawing.Point(26, 327);
            this.LicenseCode_Label.Name = "LicenseCode_Label";
            this.LicenseCode_Label.Size = new System.Drawing.Size(96, 14);
            this.LicenseCode_Label.TabIndex = 26;
            this.LicenseCode_Label.Text = "License Code:";
            // 
            // LicenseCode_TextBox
            // 
            this.LicenseCode_TextBox.Location = new System.Drawing.Point(144, 324);
            this.LicenseCode_TextBox.Name = "LicenseCode_TextBox";
            this.LicenseCode_TextBox.Size = new System.Drawing.Size(287, 21);
            this.LicenseCode_TextBox.TabIndex = 27;
            // 
            // BuyNow_Button
            // 
            this.BuyNow_Button.BackColor = System.Drawing.Color.Transparent;
            buyNowImageType.DisableImage = null;
            buyNowImageType.DownImage = null;
            buyNowImageType.HoverImage = null;
            buyNowImageType.NormalImage = null;
            buyNowImageType.UpImage = null;
            this.BuyNow_Button.BackControlImage = buyNowImageType;
            this.BuyNow_Button.ButtonState = null;
            this.BuyNow_Button.DialogResult = System.Windows.Forms.DialogResult.None;
            this.BuyNow_Button.DisabledImage = null;
            this.BuyNow_Button.DownImage = null;
            this.BuyNow_Button.HoverImage = null;
            this.BuyNow_Button.Location = new System.Drawing.Point(79, 152);
            this.BuyNow_Button.Name = "BuyNow_Button";
            this.BuyNow_Button.NormalImage = null;
            this.BuyNow_Button.Size = new System.Drawing.Size(101, 40);
            this.BuyNow_Button.TabIndex = 30;
            this.BuyNow_Button.TabStop = false;
            this.BuyNow_Button.UpImage = null;
            this.BuyNow_Button.Click += new System.EventHandler(this.BuyNow_Button_Click);
            // 
            // OrderLater_Button
            // 
            this.OrderLater_Button.BackColor = System.Drawing.Color.Transparent;
            orderLaterImageType.DisableImage = null;
            orderLaterImageType.DownImage = null;
            orderLaterImageType.HoverImage = null;
            orderLaterImageType.NormalImage = null;
            orderLaterImageType.UpImage = null;
            this.OrderLater_Button.BackControlImage = orderLaterImageType;
            this.OrderLater_Button.ButtonState = null;
            this.OrderLater_Button.DialogResult = System.Windows.Forms.DialogResult.None;
            this.OrderLater_Button.DisabledImage = null;
            this.OrderLater_Button.DownImage = null;
            this.OrderLater_Button.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OrderLater_Button.ForeColor = System.Drawing.Color.White;
            this.OrderLater_Button.HoverImage = null;
            this.OrderLater_Button.Location = new System.Drawing.Point(25, 355);
            this.OrderLater_Button.Name = "OrderLater_Button";
            this.OrderLater_Button.NormalImage = null;
            this.OrderLater_Button.Size = new System.Drawing.Size(100, 51);
            this.OrderLater_Button.TabIndex = 31;
            this.OrderLater_Button.TabStop = false;
            this.OrderLater_Button.Text = " Orderlater";
            this.OrderLater_Button.UpImage = null;
            this.OrderLater_Button.Click += new System.EventHandler(this.OrderLater_Button_Click);
            // 
            // Register_Button
            // 
            this.Register_Button.BackColor = System.Drawing.Color.Transparent;
            registerImageType.DisableImage = null;
            registerImageType.DownImage = null;
            registerImageType.HoverImage = null;
            registerImageType.NormalImage = null;
            registerImageType.UpImage = null;
            this.Register_Button.BackControlImage = registerImageType;
            this.Register_Button.ButtonState = null;
            this.Register_Button.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Register_Button.DisabledImage = null;
            this.Register_Button.DownImage = null;
            this.Register_Button.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Register_Button.ForeColor = System.Drawing.Color.White;
            this.Register_Button.HoverImage = null;
            this.Register_Button.Location = new System.Drawing.Point(147, 355);
            this.Register_Button.Name = "Register_Button";
            this.Register_Button.NormalImage = null;
            this.Register_Button.Size = new System.Drawing.Size(100, 51);
            this.Register_Button.TabIndex = 32;
            this.Register_Button.TabStop = false;
            this.Register_Button.Text = "Register";
            this.Register_Button.UpImage = null;
            this.Register_Button.Click += new System.EventHandler(this.Register_Button_Click);
            // 
            // Close_Button
            // 
            this.Close_Button.BackColor = System.Drawing.Color.Transparent;
            closeImageType.DisableImage = null;
            closeImageType.DownImage = null;
            closeImageType.HoverImage = null;
            closeImageType.NormalImage = null;
            closeImageType.UpImage = null;
            this.Close_Button.BackControlImage = closeImageType;
            this.Close_Button.ButtonState = null;
            this.Close_Button.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Close_Button.DisabledImage = null;
            this.Close_Button.DownImage = null;
            this.Close_Button.HoverImage = null;
            this.Close_Button.Location = new System.Drawing.Point(432, 0);
            this.Close_Button.Name = "Close_Button";
            this.Close_Button.NormalImage = null;
            this.Close_Button.Size = new System.Drawing.Size(29, 24);
            this.Close_Button.TabIndex = 33;
            this.Close_Button.TabStop = false;
            this.Close_Button.UpImage = null;
            this.Close_Button.Click += new System.EventHandler(this.Close_Button_Click);
            // 
            // Regist
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(476, 477);
            this.Controls.Add(this.Close_Button);
            this.Controls.Add(this.Register_Button);
            this.Controls.Add(this.OrderLater_Button);
            this.Controls.Add(this.BuyNow_Button);
            this.Controls.Add(this.LicenseCode_TextBox);
            this.Controls.Add(this.LicenseCode_Label);
            this.Controls.Add(this.LicenseEmail_TextBox);
            this.Controls.Add(this.LicenseEMail_Label);
            this.Controls.Add(this.Five_Label);
            this.Controls.Add(this.Four_Label);
            this.Controls.Add(this.Three_Label);
            this.Controls.Add(this.Second_Label);
            this.Controls.Add(this.First_Label);
            this.Controls.Add(this.Title_Label);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Regist";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Regist";
            this.Load += new System.EventHandler(this.Regist_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Regist_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Regist_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Regist_MouseUp);
            this.Controls.SetChildIndex(this.Title_Label, 0);
            this.Controls.SetChildIndex(this.pic_main, 0);
            this.Controls.SetChildIndex(this.First_Label, 0);
            this.Controls.SetChildIndex(this.Second_Label, 0);
            this.Controls.SetChildIndex(this.Three_Label, 0);
            this.Controls.SetChildIndex(this.Four_Label, 0);
            this.Controls.SetChildIndex(this.Five_Label, 0);
            this.Controls.SetChildIndex(this.LicenseEMail_Label, 0);
            this.Controls.SetChildIndex(this.LicenseEmail_TextBox, 0);
            this.Controls.SetChildIndex(this.LicenseCode_Label, 0);
            this.Controls.SetChildIndex(this.LicenseCode_TextBox, 0);
            this.Controls.SetChildIndex(this.BuyNow_Button, 0);
            this.Controls.SetChildIndex(this.OrderLater_Button, 0);
            this.Controls.SetChildIndex(this.Register_Button, 0);
            this.Controls.SetChildIndex(this.Close_Button, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pic_main)).EndInit();
            this.pic_main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BuyNow_Button)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OrderLater_Button)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Register_Button)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Close_Button)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label Title_Label;
        private System.Windows.Forms.Label Three_Label;
        private System.Windows.Forms.Label Second_Label;
        private System.Windows.Forms.Label First_Label;
        private System.Windows.Forms.Label Four_Label;
        private System.Windows.Forms.Label Five_Label;
        private System.Windows.Forms.Label LicenseEMail_Label;
        private System.Windows.Forms.TextBox LicenseEmail_TextBox;
        private System.Windows.Forms.Label LicenseCode_Label;
        private System.Windows.Forms.TextBox LicenseCode_TextBox;
        private doremi.Controls.ImageButton BuyNow_Button;
        private doremi.Controls.ImageButton OrderLater_Button;
        private doremi.Controls.ImageButton Register_Button;
        private doremi.Controls.ImageButton Close_Button;
    }
}
