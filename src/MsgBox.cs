using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using CustControls;
using FaceManager;
using ImageButton = doremi.Controls.ImageButton;

namespace brileDex.client.DataRecovery
{
    public enum MsgIcon
    {
        Fiald,
        Success
    }

    public enum MsgButtons
    {
        OK,
        OKCancel
    }

    /// <summary>
    /// The program's message box. Styles: 8 error, 10 information, 12 warning (OK, returns true);
    /// 9 asks Yes/No and 13 asks OK/Cancel (true for Yes or OK). Closing the box answers No or
    /// Cancel. Callable from any thread.
    /// </summary>
    public static class MsgBox
    {
        public static bool Show(string title, string text, int style)
        {
            switch (style)
            {
                case 9:
                    return MsgBoxForm.Ask(title, text, SystemIcons.Question, "Yes", "No") == DialogResult.Yes;
                case 13:
                    return MsgBoxForm.Ask(title, text, SystemIcons.Question, "OK", "Cancel") == DialogResult.OK;
                case 8:
                    MsgBoxForm.Ask(title, text, SystemIcons.Error, "OK");
                    return true;
                case 12:
                    MsgBoxForm.Ask(title, text, SystemIcons.Warning, "OK");
                    return true;
                default:
                    MsgBoxForm.Ask(title, text, SystemIcons.Information, "OK");
                    return true;
            }
        }

        public static bool Show(string title, string text, MsgIcon icon)
        {
            MsgBoxForm.Ask(title, text, icon == MsgIcon.Fiald ? SystemIcons.Error : SystemIcons.Information, "OK");
            return true;
        }

        public static bool Show(string title, string text, MsgButtons buttons)
        {
            if (buttons == MsgButtons.OKCancel)
            {
                return MsgBoxForm.Ask(title, text, SystemIcons.Question, "OK", "Cancel") == DialogResult.OK;
            }
            MsgBoxForm.Ask(title, text, SystemIcons.Information, "OK");
            return true;
        }
    }

    /// <summary>
    /// The Yes / No / Cancel box.
    /// </summary>
    public static class MsgBoxQuXiao
    {
        /// <returns>"Yes", "No" or "Cancel" (also when the box is closed).</returns>
        public static string QuXiaoShow(string title, string text, int style)
        {
            DialogResult result = MsgBoxForm.Ask(title, text, SystemIcons.Question, "Yes", "No", "Cancel");
            return result == DialogResult.Yes ? "Yes" : result == DialogResult.No ? "No" : "Cancel";
        }
    }

    /// <summary>
    /// The skinned dialog behind MsgBox. Its buttons are named "&lt;answer&gt;_Button"
    /// (OK_Button, Yes_Button, No_Button, Cancel_Button).
    /// </summary>
    public class MsgBoxForm : FormBase
    {
        private const int BoxWidth = 400;

        private MsgBoxForm(string title, string text, Icon icon, string[] answers)
        {
            Text = title;
            Font = new Font("Verdana", 9F);
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            TopMost = true;

            Label titleLabel = new Label();
            titleLabel.AutoSize = true;
            titleLabel.BackColor = Color.Transparent;
            titleLabel.ForeColor = Color.White;
            titleLabel.Font = new Font(Font, FontStyle.Bold);
            titleLabel.Location = new Point(12, 9);
            titleLabel.Text = title;

            PictureBox iconBox = new PictureBox();
            iconBox.BackColor = Color.Transparent;
            iconBox.Image = icon.ToBitmap();
            iconBox.Location = new Point(20, 52);
            iconBox.Size = new Size(32, 32);

            // The callers push their text down with leading line breaks and break lines with
            // "\r\n", " \r" or "\r\r"; the box shows the non-empty lines, trimmed.
            string[] lines = text.Split(new[] { "\r\n", "\r", "\n" }, StringSplitOptions.RemoveEmptyEntries);
            string message = "";
            foreach (string line in lines)
            {
                if (line.Trim().Length > 0)
                {
                    message += (message.Length > 0 ? Environment.NewLine : "") + line.Trim();
                }
            }
            Label textLabel = new Label();
            textLabel.BackColor = Color.Transparent;
            textLabel.Location = new Point(68, 48);
            textLabel.Text = message;
            int textWidth = BoxWidth - textLabel.Left - 20;
            Size textSize = TextRenderer.MeasureText(message, Font, new Size(textWidth, 0), TextFormatFlags.WordBreak);
            textLabel.Size = new Size(textWidth, Math.Max(40, textSize.Height + 4));
            textLabel.TextAlign = ContentAlignment.MiddleLeft;

            int buttonTop = Math.Max(textLabel.Bottom, iconBox.Bottom) + 16;
            int left = BoxWidth - 16 - answers.Length * 88 + 8;
            foreach (string answer in answers)
            {
                ImageButton button = new ImageButton();
                button.Name = answer + "_Button";
                button.Text = answer;
                button.ForeColor = Color.White;
                button.BackColor = Color.Transparent;
                button.DialogResult = (DialogResult)Enum.Parse(typeof(DialogResult), answer);
                button.Location = new Point(left, buttonTop);
                button.Size = new Size(80, 28);
                button.Parent = pic_main;
                // Enter answers OK or Yes; Esc answers No or Cancel.
                if (button.DialogResult == DialogResult.OK || button.DialogResult == DialogResult.Yes)
                {
                    AcceptButton = button;
                }
                else
                {
                    CancelButton = button;
                }
                left += 88;
            }
            titleLabel.Parent = pic_main;
            iconBox.Parent = pic_main;
            textLabel.Parent = pic_main;

            ClientSize = new Size(BoxWidth, buttonTop + 28 + 14);
            FaceOption.LoadFaceForFormBase(this);
            // A dialog is not minimized: only the close button is shown.
            btn_min.Visible = false;
        }

        /// <summary>
        /// Shows the box modally on the window thread (a worker thread waits for the answer) and
        /// returns the answer; closing the box returns Cancel.
        /// </summary>
        internal static DialogResult Ask(string title, string text, Icon icon, params string[] answers)
        {
            Func<DialogResult> show = delegate
            {
                using (MsgBoxForm box = new MsgBoxForm(title, text ?? "", icon, answers))
                {
                    return box.ShowDialog();
                }
            };
            Form[] forms = new Form[Application.OpenForms.Count];
            ((ICollection)Application.OpenForms).CopyTo(forms, 0);
            foreach (Form form in forms)
            {
                if (form != null && form.IsHandleCreated && form.InvokeRequired)
                {
                    return (DialogResult)form.Invoke(show);
                }
            }
            return show();
        }
    }
}
