using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace CSharpFunctionFinder
{
    /// <summary>
    /// Represents a windows textbox that does not call onchanged until the user has stopped typing
    /// </summary>
    internal class DelayedTextBox : TextBox
    {
        #region Interface

        #region Command Methods

        /// <summary>
        /// flags the event that the user is finished typing
        /// </summary>
        private void OnTextChangedDelayed()
        {
            // Copying is skipped when no handler is attached; raised from the timer tick, so
            // handlers run on the UI thread.
            if (TextChangedDelayed != null)
            {
                TextChangedDelayed(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Stops and releases the delay timer along with the text box.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _timer.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion Command Methods

        #endregion Interface

        #region Event Handlers

        #region Form Event Handlers

        #region Control Event Handlers

        private void _timer_Tick(object sender, EventArgs e)
        {
            // Stop first so one pause in typing raises the event only once, not again every
            // interval.
            _timer.Stop();
            OnTextChangedDelayed();
        }

        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.Control.TextChanged"/> event.
        /// </summary>
        /// <param name="e">An <see cref="T:System.EventArgs"/> that contains the event data.</param>
        protected override void OnTextChanged(EventArgs e)
        {
            // Each keystroke restarts the countdown, so the delayed event fires only after Delay
            // milliseconds with no further change.
            base.OnTextChanged(e);

            //stop the timer
            _timer.Stop();

            //restart it - will tick when user is finished typing
            _timer.Start();
        }

        #endregion Control Event Handlers

        #endregion Form Event Handlers

        #endregion Event Handlers

        #region Attributes

        #region Constructor

        /// <summary>
        /// Interval starts at the 400 ms default; the designer or settings may overwrite it through
        /// Delay.
        /// </summary>
        public DelayedTextBox()
        {
            _timer.Interval = DefaultDelay;
            _timer.Tick += _timer_Tick;
        }

        #endregion Constructor

        #region Events

        /// <summary>
        /// Set off when the user is finsihed typing
        /// </summary>
        public event EventHandler TextChangedDelayed;

        #endregion Events

        #region General

        private const int DefaultDelay = 400;

        private readonly Timer _timer = new Timer();

        #endregion General

        #endregion Attributes

        #region Properties

        #region Accessors

        #region Design

        /// <summary>
        /// Gets or sets time in milliseconds of delay before raising the <see cref="DelayedTextBox.TextChangedDelayed"/> event
        /// </summary>
        /// <value>
        /// The delay.
        /// </value>
        [DefaultValue(DefaultDelay), Category("Behavior")]
        public int Delay
        {
            // Delay is stored directly on the timer, so a change takes effect on the next restart.
            get { return _timer.Interval; }
            set { _timer.Interval = value; }
        }

        #endregion Design

        #endregion Accessors

        #endregion Properties
    }
}
