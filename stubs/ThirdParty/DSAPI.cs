// Stand-in for the DSAPI helper library: the few helpers the program calls — trimming memory, a TextBox
// watermark (cue text), and two form helpers (dragging a form by any point, letting the mouse pass through it).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace DSAPI
{
    public static class 内存资源
    {
        /// <summary>Collects garbage and runs pending finalizers, so released memory goes back.</summary>
        public static void 清理一下()
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
        }
    }

    /// <summary>
    /// TextBox watermark: a grey cue label laid over the box, shown while the box is empty and has no focus.
    /// The box's Text is never touched.
    /// </summary>
    public static class Win7特性
    {
        private sealed class Cue
        {
            public Label Label;
            public EventHandler Update;
        }

        private static readonly Dictionary<TextBox, Cue> Cues = new Dictionary<TextBox, Cue>();

        public static void 设置TextBox控件水印文本(TextBox textBox, string text)
        {
            Cue cue;
            if (!Cues.TryGetValue(textBox, out cue))
            {
                cue = new Cue { Label = new Label { AutoSize = false, BackColor = Color.Transparent, ForeColor = Color.Gray, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft } };
                Label label = cue.Label;
                label.Click += (s, e) => textBox.Focus();
                cue.Update = (s, e) =>
                {
                    label.Font = textBox.Font;
                    label.Visible = textBox.TextLength == 0 && !textBox.Focused;
                };
                textBox.TextChanged += cue.Update;
                textBox.GotFocus += cue.Update;
                textBox.LostFocus += cue.Update;
                textBox.FontChanged += cue.Update;
                textBox.Controls.Add(label);
                Cues[textBox] = cue;
            }
            cue.Label.Text = text;
            cue.Update(textBox, EventArgs.Empty);
        }

        public static void 清除TextBox控件水印文本(TextBox textBox)
        {
            Cue cue;
            if (!Cues.TryGetValue(textBox, out cue))
            {
                return;
            }
            textBox.TextChanged -= cue.Update;
            textBox.GotFocus -= cue.Update;
            textBox.LostFocus -= cue.Update;
            textBox.FontChanged -= cue.Update;
            textBox.Controls.Remove(cue.Label);
            cue.Label.Dispose();
            Cues.Remove(textBox);
        }
    }
}

namespace DSAPI.控件相关
{
    public static class Form窗体
    {
        private sealed class Drag
        {
            public Point Start;
            public bool Down;
            public MouseEventHandler MouseDown;
            public MouseEventHandler MouseMove;
            public MouseEventHandler MouseUp;
        }

        private static readonly Dictionary<Form, Drag> Drags = new Dictionary<Form, Drag>();

        /// <summary>With true the form can be dragged by pressing the left button anywhere on it; false ends that.</summary>
        public static void 窗体支持鼠标拖动(Form form, bool enable)
        {
            Drag drag;
            if (Drags.TryGetValue(form, out drag))
            {
                form.MouseDown -= drag.MouseDown;
                form.MouseMove -= drag.MouseMove;
                form.MouseUp -= drag.MouseUp;
                Drags.Remove(form);
            }
            if (!enable)
            {
                return;
            }
            drag = new Drag();
            drag.MouseDown = (s, e) =>
            {
                if (e.Button == MouseButtons.Left)
                {
                    drag.Down = true;
                    drag.Start = e.Location;
                }
            };
            drag.MouseMove = (s, e) =>
            {
                if (drag.Down)
                {
                    form.Location = new Point(form.Left + e.X - drag.Start.X, form.Top + e.Y - drag.Start.Y);
                }
            };
            drag.MouseUp = (s, e) => drag.Down = false;
            form.MouseDown += drag.MouseDown;
            form.MouseMove += drag.MouseMove;
            form.MouseUp += drag.MouseUp;
            Drags[form] = drag;
        }

        private const int GWL_EXSTYLE = -20;
        private const int WS_EX_TRANSPARENT = 0x20;
        private const int WS_EX_LAYERED = 0x80000;
        private const int ShapeInput = 2;
        private const int ShapeSet = 0;

        [DllImport("user32.dll", EntryPoint = "GetWindowLong")]
        private static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        [DllImport("user32.dll", EntryPoint = "SetWindowLong")]
        private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        [DllImport("libX11.so.6")]
        private static extern IntPtr XOpenDisplay(IntPtr name);

        [DllImport("libX11.so.6")]
        private static extern int XCloseDisplay(IntPtr display);

        [DllImport("libX11.so.6")]
        private static extern int XFlush(IntPtr display);

        [DllImport("libX11.so.6")]
        private static extern int XQueryTree(IntPtr display, IntPtr window, out IntPtr root, out IntPtr parent, out IntPtr children, out int count);

        [DllImport("libX11.so.6")]
        private static extern int XFree(IntPtr data);

        [DllImport("libXext.so.6")]
        private static extern void XShapeCombineRectangles(IntPtr display, IntPtr window, int kind, int x, int y, IntPtr rectangles, int count, int op, int ordering);

        [DllImport("libXext.so.6")]
        private static extern void XShapeCombineMask(IntPtr display, IntPtr window, int kind, int x, int y, IntPtr pixmap, int op);

        /// <summary>
        /// With true mouse input passes through the form to what lies beneath it; false takes input again.
        /// On Windows through the layered/transparent extended style, under X11 by an empty input shape of the
        /// form's top-level window.
        /// </summary>
        public static void 窗体鼠标穿透(Form form, bool enable)
        {
            if (Environment.OSVersion.Platform != PlatformID.Unix)
            {
                int style = GetWindowLong(form.Handle, GWL_EXSTYLE);
                style = enable ? style | WS_EX_TRANSPARENT | WS_EX_LAYERED : style & ~WS_EX_TRANSPARENT;
                SetWindowLong(form.Handle, GWL_EXSTYLE, style);
                return;
            }
            IntPtr display = XOpenDisplay(IntPtr.Zero);
            if (display == IntPtr.Zero)
            {
                return;
            }
            try
            {
                // The form's handle is a child of its top-level X window: shape every window up to the root.
                IntPtr window = form.Handle;
                while (window != IntPtr.Zero)
                {
                    if (enable)
                    {
                        XShapeCombineRectangles(display, window, ShapeInput, 0, 0, IntPtr.Zero, 0, ShapeSet, 0);
                    }
                    else
                    {
                        XShapeCombineMask(display, window, ShapeInput, 0, 0, IntPtr.Zero, ShapeSet);
                    }
                    IntPtr root, parent, children;
                    int count;
                    if (XQueryTree(display, window, out root, out parent, out children, out count) == 0)
                    {
                        break;
                    }
                    if (children != IntPtr.Zero)
                    {
                        XFree(children);
                    }
                    window = parent == root ? IntPtr.Zero : parent;
                }
                XFlush(display);
            }
            finally
            {
                XCloseDisplay(display);
            }
        }
    }
}
