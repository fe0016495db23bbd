// Stand-in for the Compact Framework's Microsoft.WindowsCE.Forms.MessageWindow and Message (no
// registry serves that assembly). The window lives in the coredll stand-in's window table, and what
// is sent to it arrives in WndProc.
using System;
using System.Runtime.InteropServices;

namespace Microsoft.WindowsCE.Forms
{
    public struct Message
    {
        internal Message(int Msg, IntPtr WParam, IntPtr LParam)
        {
            this.Msg = Msg;
            this.WParam = WParam;
            this.LParam = LParam;
        }

        public int Msg { get; }
        public IntPtr WParam { get; }
        public IntPtr LParam { get; }
    }

    public class MessageWindow : IDisposable
    {
        private const int GWL_WNDPROC = -4;

        private delegate IntPtr WindowProcedure(IntPtr hWnd, int Msg, IntPtr WParam, IntPtr LParam);

        // Kept in a field so the callback the native window holds is not collected.
        private readonly WindowProcedure m_Procedure;

        [DllImport("coredll.dll", EntryPoint = "CreateWindowExW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CreateWindowEx(int ExStyle, string ClassName, string WindowName, int Style,
            int X, int Y, int Width, int Height, IntPtr Parent, IntPtr Menu, IntPtr Instance, IntPtr Param);

        [DllImport("coredll.dll", EntryPoint = "SetWindowLongW")]
        private static extern IntPtr SetWindowLong(IntPtr hWnd, int Index, WindowProcedure NewLong);

        [DllImport("coredll.dll", EntryPoint = "DestroyWindow")]
        private static extern bool DestroyWindow(IntPtr hWnd);

        public MessageWindow()
        {
            m_Procedure = Receive;
            Hwnd = CreateWindowEx(0, "MessageWindow", "", 0, 0, 0, 0, 0, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero);
            SetWindowLong(Hwnd, GWL_WNDPROC, m_Procedure);
        }

        public IntPtr Hwnd { get; private set; }

        /// <summary>
        /// Default processing: a message window has nothing to draw or answer.
        /// </summary>
        protected virtual void WndProc(ref Message m)
        {
        }

        private IntPtr Receive(IntPtr hWnd, int Msg, IntPtr WParam, IntPtr LParam)
        {
            Message m = new Message(Msg, WParam, LParam);
            WndProc(ref m);
            return IntPtr.Zero;
        }

        public void Dispose()
        {
            DestroyWindow(Hwnd);
            Hwnd = IntPtr.Zero;
        }
    }
}
