/*
 * A base WinForms user control that passes two notifications on to subscribers: a drag-completed
 * event, forwarded from whatever code calls BC_tgrDragDone, and a close event, raised when the
 * form hosting the control starts closing. Subscribers attach through custom event accessors that
 * update the private delegate fields with a compare-and-swap loop. The close hookup is made in
 * OnLoad, so the control must already sit on a form when it loads.
 */
namespace sureRECSetting
{
    using System;
    using System.Threading;
    using System.Windows.Forms;

    public class BaseSettingCtrl : UserControl
    {
        /// <summary>
        /// Backing delegate for m_onDragDoneEvent; it is null while there are no subscribers.
        /// </summary>
        private BC_onDragDone dragDoneHandler;
        private BC_onClose closeHandler;
        public string m_identifier = "";

        public event BC_onDragDone m_onDragDoneEvent
        {
            add
            {
                BC_onDragDone oldHandler;
                BC_onDragDone currentHandler = this.dragDoneHandler;
                do
                {
                    oldHandler = currentHandler;
                    BC_onDragDone newHandler = (BC_onDragDone) Delegate.Combine(oldHandler, value);
                    // CompareExchange stores the combined delegate only if the field still holds
                    // the value that was read. If another thread changed the field in between, the
                    // call returns that newer value and the loop retries with it, so no
                    // subscription is lost.
                    currentHandler = Interlocked.CompareExchange<BC_onDragDone>(ref this.dragDoneHandler, newHandler, oldHandler);
                }
                while (currentHandler != oldHandler);
            }
            remove
            {
                BC_onDragDone oldHandler;
                BC_onDragDone currentHandler = this.dragDoneHandler;
                do
                {
                    oldHandler = currentHandler;
                    // Delegate.Remove returns null once the last handler is gone, which clears the
                    // field.
                    BC_onDragDone newHandler = (BC_onDragDone) Delegate.Remove(oldHandler, value);
                    currentHandler = Interlocked.CompareExchange<BC_onDragDone>(ref this.dragDoneHandler, newHandler, oldHandler);
                }
                while (currentHandler != oldHandler);
            }
        }

        public event BC_onClose m_onCloseEvent
        {
            add
            {
                BC_onClose oldHandler;
                BC_onClose currentHandler = this.closeHandler;
                do
                {
                    oldHandler = currentHandler;
                    BC_onClose newHandler = (BC_onClose) Delegate.Combine(oldHandler, value);
                    currentHandler = Interlocked.CompareExchange<BC_onClose>(ref this.closeHandler, newHandler, oldHandler);
                }
                while (currentHandler != oldHandler);
            }
            remove
            {
                BC_onClose oldHandler;
                BC_onClose currentHandler = this.closeHandler;
                do
                {
                    oldHandler = currentHandler;
                    BC_onClose newHandler = (BC_onClose) Delegate.Remove(oldHandler, value);
                    currentHandler = Interlocked.CompareExchange<BC_onClose>(ref this.closeHandler, newHandler, oldHandler);
                }
                while (currentHandler != oldHandler);
            }
        }

        /// <summary>
        /// Public so other code can route a drag-drop to subscribers, passing sender and args
        /// through unchanged. Nothing happens when there are no subscribers.
        /// </summary>
        public void BC_tgrDragDone(object sender, DragEventArgs e)
        {
            if (this.dragDoneHandler != null)
            {
                this.dragDoneHandler(sender, e);
            }
        }

        private void ParentForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.closeHandler != null)
            {
                // The control itself is passed as sender, not the closing form.
                this.closeHandler(this);
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            // If the control is not yet inside a form at load, no close notification is wired.
            if (base.ParentForm != null)
            {
                base.ParentForm.FormClosing += new FormClosingEventHandler(this.ParentForm_FormClosing);
            }
            base.OnLoad(e);
        }

        public delegate void BC_onClose(object sender);

        public delegate void BC_onDragDone(object sender, DragEventArgs e);
    }
}
