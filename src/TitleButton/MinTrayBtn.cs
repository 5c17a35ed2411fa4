using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace TitleButton {

    /// <summary>
    /// A small "to tray" button in a form's title bar, left of the close box. It listens to the
    /// form's window messages through a NativeWindow on the form's handle, draws itself when the
    /// caption is painted and raises MinTrayBtnClicked when it is clicked with the left button.
    /// Drawing needs user32; where there is none it draws nothing, but clicks still arrive.
    /// </summary>
    public class MinTrayBtn : NativeWindow {
        private const int WM_NCPAINT = 0x0085;
        private const int WM_NCACTIVATE = 0x0086;
        private const int WM_NCLBUTTONDOWN = 0x00A1;

        private Form parent;

        public event MinTrayBtnClickedEventHandler MinTrayBtnClicked;

        [DllImport("user32.dll")]
        private static extern IntPtr GetWindowDC(IntPtr hWnd);
        [DllImport("user32.dll")]
        private static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);

        public MinTrayBtn(Form form) {
            parent = form;
            parent.HandleCreated += new EventHandler(this.Parent_HandleCreated);
            parent.HandleDestroyed += new EventHandler(this.Parent_HandleDestroyed);
            if (parent.IsHandleCreated)
                AssignHandle(parent.Handle);
        }

        private void Parent_HandleCreated(object sender, EventArgs e) {
            AssignHandle(parent.Handle);
        }

        private void Parent_HandleDestroyed(object sender, EventArgs e) {
            ReleaseHandle();
        }

        /// <summary>
        /// The button's place on the screen: in the caption bar, one caption button's width left
        /// of the close box.
        /// </summary>
        private Rectangle ButtonRect() {
            Size btn = SystemInformation.CaptionButtonSize;
            Size frame = SystemInformation.FrameBorderSize;
            return new Rectangle(parent.Right - frame.Width - 2 * btn.Width - 2, parent.Top + frame.Height + 2,
                btn.Width - 2, btn.Height - 4);
        }

        protected override void WndProc(ref Message m) {
            if (m.Msg == WM_NCLBUTTONDOWN) {
                int lParam = m.LParam.ToInt32();
                Point p = new Point((short)(lParam & 0xFFFF), (short)(lParam >> 16));
                if (ButtonRect().Contains(p)) {
                    if (MinTrayBtnClicked != null)
                        MinTrayBtnClicked(this, EventArgs.Empty);
                    return;
                }
            }
            base.WndProc(ref m);
            if (m.Msg == WM_NCPAINT || m.Msg == WM_NCACTIVATE)
                DrawButton();
        }

        private void DrawButton() {
            try {
                IntPtr dc = GetWindowDC(Handle);
                Rectangle r = ButtonRect();
                r.Offset(-parent.Left, -parent.Top);
                using (Graphics g = Graphics.FromHdc(dc)) {
                    ControlPaint.DrawButton(g, r, ButtonState.Normal);
                    g.FillRectangle(SystemBrushes.ControlText, r.Left + 3, r.Bottom - 5, r.Width - 6, 2);
                }
                ReleaseDC(Handle, dc);
            }
            catch (TypeLoadException) {
                // No user32 here (DllNotFoundException or EntryPointNotFoundException): nothing is drawn.
            }
        }
    }
}
