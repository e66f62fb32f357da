using System;
using System.Drawing;
using System.Windows.Forms;

namespace CustControls
{
    /// <summary>
    /// The skinned window every form derives from. pic_main fills the client area and shows the
    /// skin (FaceManager.FaceOption); the forms move their controls onto it. btn_min and btn_close
    /// sit at its top right.
    /// </summary>
    public class FormBase : Form
    {
        public PictureBox pic_main;
        public PictureBox btn_min;
        public PictureBox btn_close;

        public FormBase()
        {
            pic_main = new PictureBox();
            pic_main.Name = "pic_main";
            pic_main.Dock = DockStyle.Fill;
            pic_main.TabStop = false;

            btn_min = CreateBaseButton("btn_min");
            btn_min.Click += delegate { WindowState = FormWindowState.Minimized; };
            btn_close = CreateBaseButton("btn_close");
            btn_close.Click += delegate { Close(); };

            pic_main.Controls.Add(btn_min);
            pic_main.Controls.Add(btn_close);
            pic_main.ControlAdded += pic_main_ControlAdded;
            pic_main.Resize += delegate { PlaceBaseButtons(); };

            // pic_main covers the form, so its mouse events are passed on as the form's own
            // (the forms drag themselves in their MouseDown/MouseMove/MouseUp handlers).
            pic_main.MouseDown += (s, e) => OnMouseDown(e);
            pic_main.MouseMove += (s, e) => OnMouseMove(e);
            pic_main.MouseUp += (s, e) => OnMouseUp(e);

            Controls.Add(pic_main);
        }

        private PictureBox CreateBaseButton(string name)
        {
            PictureBox button = new PictureBox();
            button.Name = name;
            button.BackColor = Color.Transparent;
            button.Cursor = Cursors.Hand;
            button.SizeMode = PictureBoxSizeMode.StretchImage;
            button.TabStop = false;
            button.Size = new Size(28, 22);
            button.SizeChanged += delegate { PlaceBaseButtons(); };
            return button;
        }

        /// <summary>
        /// Keeps btn_close in the top right corner of pic_main and btn_min left of it.
        /// </summary>
        private void PlaceBaseButtons()
        {
            btn_close.Location = new Point(pic_main.Width - btn_close.Width - 4, 5);
            btn_min.Location = new Point(btn_close.Left - btn_min.Width, 5);
        }

        /// <summary>
        /// A control a form moves onto pic_main goes above the base buttons, so where a form's own
        /// close or minimize button overlaps them, the form's button gets the click.
        /// </summary>
        private void pic_main_ControlAdded(object sender, ControlEventArgs e)
        {
            if (e.Control != btn_min && e.Control != btn_close)
            {
                btn_min.SendToBack();
                btn_close.SendToBack();
            }
        }
    }
}
