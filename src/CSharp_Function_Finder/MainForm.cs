/*
 * Main window: a search box and a read-only code view driven by a FunctionManager. The constructor
 * loads saved settings, which starts the first scan. When a scan completes, the form refreshes
 * suggestions and reruns the search. Typing triggers Search only after the box's delay, and Search
 * writes the matching code into the view and the counts into the title. On closing, the scan is
 * cancelled and the font, last term and window size are saved.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevBoxClient.GUI;

namespace CSharp_Function_Finder
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Set first thing in OnClosing so that worker events arriving during shutdown leave the
        /// form alone.
        /// </summary>
        private bool _closing = false;
        /// <summary>
        /// Number of blocks shown by the last search. _funcCount holds the cache size from the last
        /// completed scan that found functions.
        /// </summary>
        private int _result = 0;
        private int _funcCount = 0;
        private FunctionManager _funcManager = new FunctionManager();

        public MainForm()
        {
            InitializeComponent();

            LoadSettingsAndDefaults();
            SetFuncManEvents();
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            _closing = true;
            _funcManager.StopWorking();

            Properties.Settings.Default.CodeBoxFont = codeBox.Font;
            Properties.Settings.Default.LastSearchTerm = txtSearchTerm.Text;
            // When the window is maximized or minimized, Size is not the normal size, so
            // RestoreBounds supplies it.
            Properties.Settings.Default.FormSize = (this.WindowState == FormWindowState.Normal) ? this.Size : this.RestoreBounds.Size;
            Properties.Settings.Default.Save();

            base.OnClosing(e);
        }

        private void btnSettings_Click(object sender, EventArgs e)
        {
            using (SettingsDialog settings = new SettingsDialog())
            {
                if (settings.ShowDialog() == DialogResult.OK)
                {
                    txtSearchTerm.Delay = Properties.Settings.Default.UpdateDelay;
                    txtSearchTerm.AutoCompleteMode = Properties.Settings.Default.TextBoxAutoCompleteMode;

                    // Caching runs in the background, so the suggestion refresh here still uses
                    // the previous cache. The completion handler refreshes the suggestions again.
                    if (settings.NeedsCaching)
                    {
                        _funcManager.CacheAll();
                        UpdateAutoCompleteSource();
                    }
                }
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void txtSearchTerm_TextChangedDelayed(object sender, EventArgs e)
        {
            Search();
        }

        private void chkExcludeEvents_CheckedChanged(object sender, EventArgs e)
        {
            // Stored before refreshing suggestions because GetFunctionNames reads this setting,
            // not the check box.
            Properties.Settings.Default.ExcludeEvents = chkExcludeEvents.Checked;
            UpdateAutoCompleteSource();
            Search();
        }

        private void codeBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.Oemplus)
            {
                float currentSize = codeBox.Font.Size;
                currentSize++;
                Font oldFont = codeBox.Font;
                // The old font is disposed only after the view holds the new one. Each key press
                // changes the size by one point.
                codeBox.Font = new Font(codeBox.Font.FontFamily, currentSize, codeBox.Font.Style);
                oldFont.Dispose();
            }
            else if (e.Control && e.KeyCode == Keys.OemMinus)
            {
                // Shrinking stops once the size is below 6 points: 6 goes to 5, and further
                // presses then do nothing.
                if (codeBox.Font.Size < 6) return;

                float currentSize = codeBox.Font.Size;
                currentSize--;
                Font oldFont = codeBox.Font;
                codeBox.Font = new Font(codeBox.Font.FontFamily, currentSize, codeBox.Font.Style);
                oldFont.Dispose();
            }
        }
        
        // Procedures //

        private void SetResultsText()
        {
            MethodInvoker m = delegate()
            {
                Text = string.Format("{0} - Displaying {1} out of {2}", Application.ProductName, _result, _funcCount);
            };

            // Invoke lets this run from any thread. Before the handle exists, the title update is
            // skipped.
            if (this.IsHandleCreated)
                this.Invoke(m);
        }

        private void Search()
        {
            // A blank term or an empty cache clears the view and zeroes the shown count.
            if (_funcManager.HasFunctions && txtSearchTerm.Text.Trim().Length > 0)
            {
                codeBox.Text = _funcManager.FindFunctions(txtSearchTerm.Text, chkExcludeEvents.Checked, out _result);
                codeBox.FormatLines();
            }
            else
            {
                _result = 0;
                codeBox.Text = string.Empty;
            }

            SetResultsText();
        }

        private void UpdateAutoCompleteSource()
        {
            if (_funcManager.HasFunctions)
            {
                txtSearchTerm.AutoCompleteCustomSource = Function.GetFunctionNames(_funcManager.Functions);
            }
        }

        private void SetFuncManEvents()
        {
            _funcManager.DoWork += new DoWorkEventHandler((object o, DoWorkEventArgs s) =>
            {
                // This handler runs on the worker thread, so the title change is marshalled
                // through Invoke.
                if (_closing) return;

                MethodInvoker m = delegate()
                {
                    Text = Application.ProductName + " - Working...";
                };

                if (this.IsHandleCreated)
                    this.Invoke(m);
            });

            _funcManager.RunWorkerCompleted += new RunWorkerCompletedEventHandler((object o, RunWorkerCompletedEventArgs s) =>
            {
                if (_closing) return;

                // A scan that found nothing leaves the previous total in _funcCount.
                if (_funcManager.HasFunctions)
                {
                    _funcCount = _funcManager.Functions.Length;
                }
                UpdateAutoCompleteSource();
                Search();
                SetResultsText();
            });
        }

        private void LoadSettingsAndDefaults()
        {
            codeBox.Font = Properties.Settings.Default.CodeBoxFont;
            chkExcludeEvents.Checked = Properties.Settings.Default.ExcludeEvents;

            txtSearchTerm.AutoCompleteMode = Properties.Settings.Default.TextBoxAutoCompleteMode;
            txtSearchTerm.Delay = Properties.Settings.Default.UpdateDelay;
            txtSearchTerm.Text = Properties.Settings.Default.LastSearchTerm;

            if (Properties.Settings.Default.Repos == null)
            {
                Properties.Settings.Default.Repos = new System.Collections.Specialized.StringCollection();
            }

            if (Properties.Settings.Default.Repos.Count == 0)
            {
                // With no saved folders, a default projects folder is added when one exists. An
                // empty path means none was found.
                string path = Misc.GetProjectsPath();
                if (path.Length > 0)
                {
                    Properties.Settings.Default.Repos.Add(path);
                }
            }

            // Started after Repos is settled, since the scan reads it.
            _funcManager.CacheAll();

            // Size.Empty means no size has been saved yet, so the designer size stays.
            if (Properties.Settings.Default.FormSize != Size.Empty)
            {
                this.Size = Properties.Settings.Default.FormSize;
            }
        }
    }
}
