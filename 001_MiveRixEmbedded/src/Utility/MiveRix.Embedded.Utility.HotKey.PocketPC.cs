namespace MiveRix.Embedded.Utility {

    #region Declarations required by both C# and NS Code

    /// <summary>
    /// Registers hot keys and raises an event for them.
    /// </summary>
    public class HotKey {
        #region event handling

        /// <exclude/>
        public HotKey() {}

        /// <summary>
        /// Get-only. The value comes from the same HotKeyState type exposed on HotKeyEventArgs, so
        /// polling this property and handling the event read the same kind of state.
        /// </summary>
        public HotKeyState LastHotKeyState { get; }

        /// <summary>
        /// Raises the HotKeyEvent.
        /// </summary>
        /// <exclude/>
        protected virtual void OnHotKeyEvent(HotKeyEventArgs e) {}

        /// <exclude/>
        public delegate void HotKeyEventHandler(object sender, HotKeyEventArgs e);

        /// <summary>
        /// Raised for a registered hot key.
        /// </summary>
        public event HotKeyEventHandler HotKeyEvent {
            // The handler is not stored, so subscribing does not by itself connect RegisterHotKey
            // to any callback in this class.
            add { } 
            // Removing a handler is a no-op and is safe to repeat.
            remove { }
        }
        #endregion

        /// <summary>
        /// Private system resources are freed.
        /// </summary>
        /// <exclude/>
        public void Dispose() {}

        /// <summary>
        /// Private system resources are freed.
        /// </summary>
        /// <exclude/>
        protected virtual void Dispose(bool disposing) {}

        /// <exclude/>
        public void RegisterHotKey(int HotkeyId, bool RegisterAsHotkey) {}

        /// <summary>
        /// Provides various information for HotKeyEvent.
        /// </summary>
        public class HotKeyEventArgs : System.EventArgs {
            /// <exclude/>
            public HotKeyEventArgs() {}

            /// <summary>
            /// Get-only with no setter, so the state can only be set from inside the class that
            /// builds the arguments.
            /// </summary>
            public HotKeyState HotKeyState { get; }
        }
    }
    #endregion
}
