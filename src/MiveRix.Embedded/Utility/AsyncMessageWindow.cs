/*
 * Subclasses MessageWindow so that every message reaching its window procedure is raised as a
 * MessageReceived event before default handling. WndProc wraps each Message in a
 * MessageReceivedEventArgs, stores it in ReceivedMessage, raises the event and only then passes
 * the message to the base class. Handlers therefore run synchronously inside the window procedure,
 * on the thread that owns the window.
 */
using System;
using Microsoft.WindowsCE.Forms;

namespace MiveRix.Embedded.Utility
{
    internal class AsyncMessageWindow : MessageWindow
    {

        private MessageReceivedEventHandler messageReceivedHandler;

        /// <summary>
        /// The add and remove accessors are synchronized on the instance, so subscribes and
        /// unsubscribes made from several threads do not overwrite each other's updates to the
        /// delegate field.
        /// </summary>
        public event MessageReceivedEventHandler MessageReceived
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                messageReceivedHandler += value;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                messageReceivedHandler -= value;
            }
        }

        private MessageReceivedEventArgs ReceivedMessage;

        internal AsyncMessageWindow()
            : base()
        {
        }

        public class MessageReceivedEventArgs : EventArgs
        {
            private readonly Microsoft.WindowsCE.Forms.Message ReceivedMsg;

            public MessageReceivedEventArgs(ref Microsoft.WindowsCE.Forms.Message ReceivedMsg)
            {
                this.ReceivedMsg = ReceivedMsg;
            }

            public Microsoft.WindowsCE.Forms.Message ReceivedMessage
            {
                get
                {
                    return ReceivedMsg;
                }
            }
        }

        public delegate void MessageReceivedEventHandler(object sender, MessageReceivedEventArgs e);

        protected virtual void OnMessageReceived(MessageReceivedEventArgs e)
        {
            // The delegate is copied to a local first, so a handler removed on another thread
            // after the null check cannot leave a null reference to invoke.
            MessageReceivedEventHandler handler = messageReceivedHandler;
            if (handler != null)
            {
                handler(this, e);
            }
        }
        protected override void WndProc(ref Microsoft.WindowsCE.Forms.Message Message)
        {
            try
            {
                ReceivedMessage = new MessageReceivedEventArgs(ref Message);
                this.OnMessageReceived(ReceivedMessage);
                base.WndProc(ref Message);
            }
            catch (System.Exception)
            {
                throw;
            }
        }
    }
}
