/*
 * Debounces typing: each text change restarts a timer, and TextChangedDelayed is raised only once
 * the text has stayed unchanged for Delay milliseconds.
 */
using System;
using System.Windows.Forms;

namespace CSharp_Function_Finder
{
    class DelayedTextBox : TextBox
    {
        public event EventHandler TextChangedDelayed;
        /// <summary>
        /// A Windows Forms timer, so Tick and the delayed event run on the UI thread.
        /// </summary>
        private Timer _timer = new Timer();

        public DelayedTextBox()
            : base()
        {
            _timer.Interval = 400;
            _timer.Tick += new EventHandler(_timer_Tick);
        }

        private void OnTextChangedDelayed()
        {
            if (TextChangedDelayed != null)
                TextChangedDelayed(this, EventArgs.Empty);
        }

        private void _timer_Tick(object sender, EventArgs e)
        {
            _timer.Stop();
            OnTextChangedDelayed();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            // Stopping before starting restarts the countdown. With Delay 400 and keys at 0, 100
            // and 200 ms, the event fires once near 600 ms.
            _timer.Stop();
            _timer.Start();
        }

        protected override void Dispose(bool disposing)
        {
            // The delay timer is stopped and released along with the text box.
            if (disposing)
                _timer.Dispose();
            base.Dispose(disposing);
        }

        [System.ComponentModel.Category("Behavior")]
        [System.ComponentModel.DefaultValue(400)]
        public int Delay
        {
            get { return _timer.Interval; }
            set
            {
                _timer.Interval = value;
            }
        }
    }
}
