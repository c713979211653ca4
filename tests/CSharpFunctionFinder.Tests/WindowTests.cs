/*
 * Drives the program's windows inside RunSta, since WinForms controls and the clipboard need a
 * single-threaded apartment. The windows under test are the main window over a scanned folder, the
 * FunctionTextBox that shows code, and the settings dialog. Each test opens a window, sets
 * controls that Find locates by name, and raises protected event methods by name through Raise. It
 * then waits with PumpUntil until the result shows in the title or code box. Changes land in the
 * shared Settings.Default, which the closing test reloads to check what a new window starts from.
 */
using System.Drawing;
using System.Windows.Forms;
using CSharpFunctionFinder.Properties;
using DevBoxClient.GUI;
using Xunit;
using static CSharpFunctionFinder.Tests.Helpers;

namespace CSharpFunctionFinder.Tests
{
    public class WindowTests
    {
        /// <summary>
        /// StartTwice has an event handler's parameter list, so it drops out when events are
        /// excluded. StartOnce spans lines with the deep indentation that the code box is expected
        /// to take away.
        /// </summary>
        private const string StartTwice = "public void Start(object sender, EventArgs e) { }";
        private const string StartOnce = "public void StartAll()\n        {\n            Run();\n        }";

        /// <summary>
        /// Opens the main window over a folder of three methods and waits for its scan to end.
        /// </summary>
        private static MainForm OpenMainForm(string searchTerm)
        {
            NewRepo("A.cs", Class(StartTwice, StartOnce, "private int Stop(int code) { return code; }"));
            // The saved term is set before the form is built, so the new window searches for it on
            // start.
            Settings.Default.LastSearchTerm = searchTerm;
            var form = new MainForm();
            form.Show();
            // Waiting for the title to contain "Displaying" lets the scan and first search finish
            // before the test reads the window.
            PumpUntil(() => form.Text.Contains("Displaying"));
            return form;
        }

        [Fact]
        public void MainForm_ShowsTheMatchingMethodsOfTheSavedAndTypedTerms()
        {
            RunSta(() =>
            {
                using (MainForm form = OpenMainForm("start"))
                {
                    var codeBox = Find<FunctionTextBox>(form, "codeBox");
                    // "start" matches Start and StartAll but not Stop, so 2 of the 3 methods are
                    // shown.
                    Assert.EndsWith("Displaying 2 out of 3", form.Text);
                    // The handler already sits on one line. StartAll's indents of 8 and 12 spaces
                    // become 0 and 4, and each method is followed by a blank line.
                    Assert.Equal(StartTwice + "\n\npublic void StartAll()\n{\n    Run();\n}\n\n", codeBox.Text);

                    Find<TextBox>(form, "txtSearchTerm").Text = "STOP";
                    // Typing a term starts a new search, and "STOP" matches Stop when case is
                    // ignored.
                    PumpUntil(() => codeBox.Text.StartsWith("private int Stop"));
                    Assert.EndsWith("Displaying 1 out of 3", form.Text);

                    Find<TextBox>(form, "txtSearchTerm").Text = "start";
                    PumpUntil(() => codeBox.Text.Contains("StartAll"));
                    // Checking the box removes the handler with no wait, as the next assert runs
                    // without pumping. The choice is also stored in settings.
                    Find<CheckBox>(form, "chkExcludeEvents").Checked = true;
                    Assert.StartsWith("public void StartAll()", codeBox.Text);
                    Assert.True(Settings.Default.ExcludeEvents);
                }
            });
        }

        [Fact]
        public void CodeBox_DoubleClickCopiesTheWholeMethodAndFormatLinesReindents()
        {
            RunSta(() =>
            {
                using (var form = new Form())
                {
                    var box = new FunctionTextBox();
                    form.Controls.Add(box);
                    form.Show();
                    box.Text = "public int A()\n        {\n            return 1;\n        }\n\nprivate void B() { }";
                    // Every line of A after the first loses 8 spaces, so the braces move to column
                    // 0 and return to 4. B is unchanged, and the caret ends at 0.
                    box.FormatLines();
                    Assert.Equal("public int A()\n{\n    return 1;\n}\n\nprivate void B() { }", box.Text);
                    Assert.Equal(0, box.SelectionStart);

                    box.SelectionStart = box.Text.IndexOf("return");
                    // A double click inside A selects from its header to its closing brace,
                    // without the blank line after it, and copies that text to the clipboard.
                    Raise(box, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
                    Assert.Equal("public int A()\n{\n    return 1;\n}", box.SelectedText);
                    Assert.Equal(box.SelectedText, Clipboard.GetText());

                    // Outside every method nothing is selected.
                    box.Select(box.Text.IndexOf("\n\n") + 1, 0);
                    // The caret here sits on the empty line between A and B.
                    Raise(box, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
                    Assert.Equal(0, box.SelectionLength);

                    // A '}' before the method's first '{' does not end it.
                    box.Text = "private void Close(char c = '}') { Write(c); }";
                    box.SelectionStart = box.Text.IndexOf("Write");
                    Raise(box, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
                    Assert.Equal(box.Text, box.SelectedText);
                }
            });
        }

        [Fact]
        public void CodeBox_CtrlPlusAndMinusZoomByOnePointDownToFive()
        {
            RunSta(() =>
            {
                using (MainForm form = OpenMainForm(""))
                {
                    var codeBox = Find<FunctionTextBox>(form, "codeBox");
                    // Starting at 6 points, one Ctrl+Plus gives 7. Three Ctrl+Minus presses then
                    // give 6, then 5, then stay at 5.
                    codeBox.Font = new Font(codeBox.Font.FontFamily, 6F);

                    Raise(codeBox, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.Oemplus));
                    Assert.Equal(7F, codeBox.Font.Size);
                    for (int i = 0; i < 3; i++)
                    {
                        Raise(codeBox, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.OemMinus));
                    }
                    Assert.Equal(5F, codeBox.Font.Size);
                }
            });
        }

        [Fact]
        public void MainForm_ClosingSavesFontTermAndSizeForTheNextStart()
        {
            RunSta(() =>
            {
                using (MainForm form = OpenMainForm("stop"))
                {
                    var codeBox = Find<FunctionTextBox>(form, "codeBox");
                    codeBox.Font = new Font(codeBox.Font.FontFamily, 9F);
                    Find<TextBox>(form, "txtSearchTerm").Text = "startall";
                    form.Size = new Size(640, 420);
                    // Closing the window is expected to save the font size, the search term and
                    // the window size.
                    form.Close();
                }

                // Reload reads the stored values back, so the second window sees what closing
                // saved, not values only held in memory.
                Settings.Default.Reload();
                using (var form = new MainForm())
                {
                    // The second form is never shown, so these values must already be applied when
                    // it is built.
                    Assert.Equal(9F, Find<FunctionTextBox>(form, "codeBox").Font.Size);
                    Assert.Equal("startall", Find<TextBox>(form, "txtSearchTerm").Text);
                    Assert.Equal(new Size(640, 420), form.Size);
                }
            });
        }

        [Fact]
        public void SettingsDialog_OkStoresTheValuesAndCancelStoresNothing()
        {
            RunSta(() =>
            {
                string repo = NewRepo();
                SettingsDialog dialog = ShowSettings("btnOk", d =>
                {
                    // Blank and whitespace-only lines are dropped, leaving the two paths in the
                    // order typed.
                    Find<TextBox>(d, "txtRepos").Text = repo + "\r\n\r\n  \r\n/tmp/other";
                    Find<NumericUpDown>(d, "numUpdateDelay").Value = 50;
                    // Index 2 of the mode list is expected to store AutoCompleteMode.Append.
                    Find<ComboBox>(d, "cboAutoCompleteMode").SelectedIndex = 2;
                    Find<NumericUpDown>(d, "numMaxDisplayedResults").Value = 7;
                });
                Assert.True(dialog.NeedsCaching);
                Assert.Equal(new[] { repo, "/tmp/other" }, System.Linq.Enumerable.Cast<string>(Settings.Default.Repos));
                Assert.Equal(50, Settings.Default.UpdateDelay);
                Assert.Equal(AutoCompleteMode.Append, Settings.Default.TextBoxAutoCompleteMode);
                Assert.Equal(7, Settings.Default.MaxDisplayedResults);

                // The delay alone asks for no new scan; the filter and comments option do.
                Assert.False(ShowSettings("btnOk", d => Find<NumericUpDown>(d, "numUpdateDelay").Value = 60).NeedsCaching);
                Assert.True(ShowSettings("btnOk", d => Find<ComboBox>(d, "cboFunctionFilter").SelectedIndex = 3).NeedsCaching);
                Assert.True(ShowSettings("btnOk", d => Find<CheckBox>(d, "chkIncludeComments").Checked = true).NeedsCaching);
                // The last two OK clicks also stored the filter index and the comments option.
                Assert.Equal(3, Settings.Default.FunctionFilterIndex);
                Assert.True(Settings.Default.IncudeComments);

                // Cancel must leave the two repos and the delay of 60 from the earlier OK click.
                ShowSettings("btnCancel", d =>
                {
                    Find<TextBox>(d, "txtRepos").Text = "/elsewhere";
                    Find<NumericUpDown>(d, "numUpdateDelay").Value = 999;
                });
                Assert.Equal(2, Settings.Default.Repos.Count);
                Assert.Equal(60, Settings.Default.UpdateDelay);
            });
        }

        /// <summary>
        /// Shows the settings dialog as the main window does, sets its controls, then clicks the button.
        /// </summary>
        private static SettingsDialog ShowSettings(string button, System.Action<SettingsDialog> setValues)
        {
            using (var dialog = new SettingsDialog())
            {
                // Values are set and the button is clicked from Shown, because ShowDialog blocks
                // until the dialog closes.
                dialog.Shown += (s, e) =>
                {
                    setValues(dialog);
                    Find<Button>(dialog, button).PerformClick();
                };
                // OK and Cancel must each end the dialog with their own result.
                Assert.Equal(button == "btnOk" ? DialogResult.OK : DialogResult.Cancel, dialog.ShowDialog());
                return dialog;
            }
        }
    }
}
