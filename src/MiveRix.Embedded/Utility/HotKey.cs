using System.Collections.Generic;

namespace MiveRix.Embedded.Utility {

    #region Declarations required by both C# and NS Code

    /// <summary>
    /// Registers hot keys and raises an event for them.
    /// </summary>
    public class HotKey {
        #region event handling

        private const int WM_HOTKEY = 0x0312;
        private AsyncMessageWindow m_Window;
        private readonly List<int> m_Registered = new List<int>();

        /// <exclude/>
        public HotKey() { m_Window = new AsyncMessageWindow(); m_Window.MessageReceived += Window_MessageReceived; }

        /// <summary>
        /// Whether a hot key went down or came up.
        /// </summary>
        public enum HotKeyStates { KeyDown, KeyUp }

        /// <summary>
        /// Get-only. The value comes from the same HotKeyStates type exposed on HotKeyEventArgs, so
        /// polling this property and handling the event read the same kind of state.
        /// </summary>
        public HotKeyStates LastHotKeyState { get; private set; }

        /// <summary>
        /// Raises the HotKeyEvent.
        /// </summary>
        /// <exclude/>
        protected virtual void OnHotKeyEvent(HotKeyEventArgs e) { if (HotKeyEvent != null) HotKeyEvent(this, e); }

        /// <exclude/>
        public delegate void HotKeyEventHandler(object sender, HotKeyEventArgs e);

        /// <summary>
        /// Raised for a registered hot key.
        /// </summary>
        public event HotKeyEventHandler HotKeyEvent;

        // A WM_HOTKEY carries MOD_KEYUP in its modifiers when the key came up.
        private void Window_MessageReceived(object sender, AsyncMessageWindow.MessageReceivedEventArgs e) {
            if (e.ReceivedMessage.Msg != WM_HOTKEY) return;
            LastHotKeyState = (((int)e.ReceivedMessage.LParam & (int)WinAPI.KeyModifiers.KeyUp) != 0) ? HotKeyStates.KeyUp : HotKeyStates.KeyDown;
            OnHotKeyEvent(new HotKeyEventArgs(LastHotKeyState));
        }
        #endregion

        /// <summary>
        /// Private system resources are freed.
        /// </summary>
        /// <exclude/>
        public void Dispose() { Dispose(true); }

        /// <summary>
        /// Private system resources are freed.
        /// </summary>
        /// <exclude/>
        protected virtual void Dispose(bool disposing) {
            if (!disposing || m_Window == null) return;
            foreach (int id in m_Registered.ToArray()) RegisterHotKey(id, false);
            m_Window.Dispose();
            m_Window = null;
        }

        /// <summary>
        /// Registers (true) or unregisters (false) the key HotkeyId; a registered key is reported both
        /// when it goes down and when it comes up.
        /// </summary>
        /// <exclude/>
        public void RegisterHotKey(int HotkeyId, bool RegisterAsHotkey) {
            if (RegisterAsHotkey) {
                WinAPI.sysRegisterHotKey(m_Window.Hwnd, (WinAPI.HotKeyId)HotkeyId, WinAPI.KeyModifiers.KeyUp, HotkeyId);
                m_Registered.Add(HotkeyId);
            } else {
                WinAPI.sysUnregisterHotKey(m_Window.Hwnd, (WinAPI.HotKeyId)HotkeyId);
                m_Registered.Remove(HotkeyId);
            }
        }

        /// <summary>
        /// Provides various information for HotKeyEvent.
        /// </summary>
        public class HotKeyEventArgs : System.EventArgs {
            /// <exclude/>
            public HotKeyEventArgs() {}

            internal HotKeyEventArgs(HotKeyStates HotKeyState) { this.HotKeyState = HotKeyState; }

            /// <summary>
            /// Whether the hot key went down or came up.
            /// </summary>
            public HotKeyStates HotKeyState { get; }
        }
    }
    #endregion
}
