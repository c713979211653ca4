using System;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Forms;
using CSharpFunctionFinder.Properties;

namespace CSharpFunctionFinder
{
    /// <summary>
    /// Settings dialog: the folders to scan and the search options.
    /// </summary>
    public partial class SettingsDialog : Form
    {
        #region Properties

        #region Accessors

        #region Read-Only

        /// <summary>
        /// Gets a value indicating whether the functions must be cached again.
        /// </summary>
        /// <value>
        ///   <c>true</c> when OK changed the folders, the filter or the comments option; otherwise, <c>false</c>.
        /// </value>
        public bool NeedsCaching { get; private set; }

        #endregion Read-Only

        #endregion Accessors

        #endregion Properties

        #region Methods

        #region Command Methods

        /// <summary>
        /// Initializes a new instance of the <see cref="SettingsDialog"/> class.
        /// </summary>
        public SettingsDialog()
        {
            InitializeComponent();
            LoadSettings();
        }

        /// <summary>
        /// shows the current settings in the controls
        /// </summary>
        private void LoadSettings()
        {
            txtRepos.Lines = Settings.Default.Repos.Cast<string>().ToArray();
            numUpdateDelay.Value = Settings.Default.UpdateDelay;
            // The list holds the AutoCompleteMode values in their numeric order.
            cboAutoCompleteMode.SelectedIndex = (int)Settings.Default.TextBoxAutoCompleteMode;
            cboFunctionFilter.SelectedIndex = Settings.Default.FunctionFilterIndex;
            numMaxDisplayedResults.Value = Settings.Default.MaxDisplayedResults;
            chkIncludeComments.Checked = Settings.Default.IncudeComments;
        }

        #endregion Command Methods

        #region Event Handling Methods

        /// <summary>
        /// Handles the Click event of the btnOk control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            //blank lines are not folders
            var repos = new StringCollection();

            foreach (string line in txtRepos.Lines)
            {
                if (line.Trim().Length > 0)
                {
                    repos.Add(line.Trim());
                }
            }

            // Only what the scan reads asks for a new scan; the delay and autocomplete mode are
            // applied by the main form.
            NeedsCaching = !repos.Cast<string>().SequenceEqual(Settings.Default.Repos.Cast<string>())
                           || (cboFunctionFilter.SelectedIndex != Settings.Default.FunctionFilterIndex)
                           || (chkIncludeComments.Checked != Settings.Default.IncudeComments);

            Settings.Default.Repos = repos;
            Settings.Default.UpdateDelay = (int)numUpdateDelay.Value;
            Settings.Default.TextBoxAutoCompleteMode = (AutoCompleteMode)cboAutoCompleteMode.SelectedIndex;
            Settings.Default.FunctionFilterIndex = cboFunctionFilter.SelectedIndex;
            Settings.Default.MaxDisplayedResults = (int)numMaxDisplayedResults.Value;
            Settings.Default.IncudeComments = chkIncludeComments.Checked;
        }

        #endregion Event Handling Methods

        #endregion Methods
    }
}
