/*
 * Base form for dialogs. It uses a light-blue background and centers over its parent, and unless
 * PlainWindow is true it ignores the system close command, so the title bar and Alt+F4 cannot
 * close it. The end flag is false after load and true once closing starts. A one-shot timer moves
 * focus to focusedField shortly after the form starts.
 */
using System;
using System.Windows.Forms;

namespace servis.controls
{
    public partial class myForm : Form
    {
        public bool end;
        bool zwykleOkno;

        /// <summary>
        /// Any assignment switches to a fixed single border with only the close box, even false;
        /// the close block in WndProc is lifted only by true.
        /// </summary>
        public bool PlainWindow
        {
            get { return zwykleOkno; }
            set
            {
                zwykleOkno = value;
                MaximizeBox = MinimizeBox = false;
                ControlBox = true;
                FormBorderStyle = FormBorderStyle.FixedSingle;
            }
        }

        public Control focusedField;

        public myForm()
        {
            InitializeComponent();
            StartPosition = FormStartPosition.CenterParent;
            BackColor = System.Drawing.Color.FromArgb(194, 217, 240);

        }

        /// <summary>
        /// This overload does not set the light-blue background that the default constructor
        /// applies.
        /// </summary>
        public myForm(System.ComponentModel.IContainer container)
        {
            container.Add(this);
            InitializeComponent();
        }

        
        protected override void WndProc(ref System.Windows.Forms.Message message)
        {
            if (!zwykleOkno)
            {
                const int WM_SYSCOMMAND = 0x0112;

                switch (message.Msg)
                {
                    case WM_SYSCOMMAND:
                        // Windows uses the low four bits of wParam internally, so they are masked
                        // off before the comparison with SC_CLOSE (0xF060).
                        int command = message.WParam.ToInt32() & 0xfff0;
                        if (command == 0xF060) return; //zamkniecie przyciskiem
                        break;
                    default:
                        break;
                }
            }
            base.WndProc(ref message);
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            base.OnClosing(e);
            // Set even when a handler cancelled the close, because e.Cancel is not checked.
            end = true;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            end = false;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Disabled on its first tick so focus moves only once, after the default 100 ms
            // interval.
            timer1.Enabled = false;
            if (focusedField != null) focusedField.Focus();
        }
    }
}
