/*
 * Scans each .cs file under the saved repository folders on a background worker and collects the
 * methods it finds. OnDoWork raises DoWork, then StartWorking reads the files into three text
 * chunks, queues one thread-pool item per chunk and blocks until all three signal. Each item finds
 * method headers with the shared regex, extends each one to its closing brace and adds it to the
 * shared _functions list under a lock, subject to the duplicate filter. OnRunWorkerCompleted hands
 * the list out as the result array and empties it for the next run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace CSharp_Function_Finder
{
    class FunctionCacherWorker : BackgroundWorker
    {
        private Regex _regex;
        private string[] _content;
        /// <summary>
        /// One event per chunk index. ProcessContent sets its own event, and WaitAll releases only
        /// when all three are set.
        /// </summary>
        private ManualResetEvent[] _resetEvents = new ManualResetEvent[3] { new ManualResetEvent(false),
                                                                           new ManualResetEvent(false),
                                                                           new ManualResetEvent(false)};

        /// <summary>
        /// Shared by the three chunk threads, so during a scan it is read and written only inside
        /// lock (_functions).
        /// </summary>
        private List<Function> _functions = new List<Function>();

        protected override void OnDoWork(DoWorkEventArgs e)
        {
            base.OnDoWork(e);

            _regex = new Regex(RegexResources.CSharpFunction, RegexResources.Options);
            StartWorking();
            // A run stopped by StopWorking is reported as cancelled, not as complete results.
            e.Cancel = CancellationPending;
        }

        private void StartWorking()
        {
            SetFilesContent();

            // Events are reset before queuing so that signals left from an earlier run cannot
            // release WaitAll early.
            _resetEvents[0].Reset();
            _resetEvents[1].Reset();
            _resetEvents[2].Reset();

            ThreadPool.QueueUserWorkItem(ProcessContent, 0);
            ThreadPool.QueueUserWorkItem(ProcessContent, 1);
            ThreadPool.QueueUserWorkItem(ProcessContent, 2);

            // Blocks the worker thread, not the UI, so OnDoWork returns only after all chunks are
            // parsed.
            WaitHandle.WaitAll(_resetEvents);
        }

        private void ProcessContent(object obj)
        {
            int i = (int)obj;
            // SetFilesContent returns early on a folder error, leaving _content null; each chunk
            // still signals so WaitAll can finish.
            if (_content == null)
            {
                _resetEvents[i].Set();
                return;
            }

            MatchCollection matches = _regex.Matches(_content[i]);
            for (int j = 0; j < matches.Count; j++)
            {
                bool hitFirstBrace = false;
                int bracketsHit = 0;

                // Walks from the header start to the first '{' and on until the depth returns to
                // zero. A '}' seen before the first '{' is ignored.
                for (int b = matches[j].Index; b < _content[i].Length; b++)
                {
                    if (_content[i][b].Equals('{'))
                    {
                        hitFirstBrace = true;
                        bracketsHit++;
                    }
                    else if (_content[i][b].Equals('}') && hitFirstBrace)
                        bracketsHit--;

                    if (bracketsHit.Equals(0) && hitFirstBrace)
                    {
                        // Takes the header through its closing brace inclusive. For example, a
                        // header at 100 with its matching brace at 250 gives 151 characters.
                        string match = _content[i].Substring(matches[j].Index, (b - matches[j].Index) + 1);

                        string name = matches[j].Groups["Name"].Value;
                        string parameters = matches[j].Groups["Params"].Value;

                        lock (_functions)
                        {
                            bool duplicateFound = false;
                            // Filter 1 rejects a repeated name, 2 rejects repeated code, and 3
                            // rejects a repeated name plus parameters. Any other value keeps every
                            // match. All comparisons ignore case.
                            if (Properties.Settings.Default.FunctionFilterIndex.Equals(1))
                                duplicateFound = FunctionNameExists(name);
                            else if (Properties.Settings.Default.FunctionFilterIndex.Equals(2))
                                duplicateFound = FunctionCodeExists(match.TrimStart());
                            else if (Properties.Settings.Default.FunctionFilterIndex.Equals(3))
                                duplicateFound = FunctionNameAndParamsExists(name, parameters);

                            if (!duplicateFound)
                            {
                                Function f = new Function(match.TrimStart(), name, parameters);
                                _functions.Add(f);
                            }
                        }
                        // Only the first balanced block per header is used. A header with no '{'
                        // before the end of its chunk adds nothing.
                        break;
                    }
                }
            }
            _resetEvents[i].Set();
        }

        private void SetFilesContent()
        {

            List<string> files = new List<string>();
            foreach (string path in Properties.Settings.Default.Repos)
            {
                try
                {
                    // A folder that fails here abandons the whole scan: _content becomes null and
                    // ProcessContent adds nothing.
                    string[] foundFiles = Directory.GetFiles(path, "*.cs", SearchOption.AllDirectories);
                    files.AddRange(foundFiles);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, Application.ProductName, 
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    _content = null;
                    return;
                }
            }

            StringBuilder p1 = new StringBuilder();
            StringBuilder p2 = new StringBuilder();
            StringBuilder p3 = new StringBuilder();
            // Reading stops once cancellation is requested, but the chunks built so far are still
            // parsed.
            for (int i = 0; i < files.Count && !CancellationPending; i++)
            {
                // Designer, generated, assembly-info and suppression files are skipped by their
                // path.
                if (Regex.IsMatch(files[i], RegexResources.FileExclude, RegexResources.Options))
                    continue;

                string content;
                try
                {
                    content = File.ReadAllText(files[i]);
                }
                catch (Exception ex)
                {
                    // A file that cannot be read is reported and skipped; the others are still scanned.
                    MessageBox.Show(ex.Message, Application.ProductName,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    continue;
                }
                // Files go to chunks by index. With 10 files, 10/3 is 3, so indices 0-2 fill p1,
                // 3-5 fill p2 and 6-9 fill p3. Whole files are appended, so one file's text never
                // spans two chunks.
                if (i < files.Count / 3)
                    p1.Append(content);
                else if (i < (files.Count / 3) * 2)
                    p2.Append(content);
                else
                    p3.Append(content);
            }

            _content = new string[3] { p1.ToString(), p2.ToString(), p3.ToString() };
        }

        private bool FunctionCodeExists(string code)
        {
            for (int i = 0; i < _functions.Count; i++)
            {
                if (_functions[i].Code.Equals(code, StringComparison.OrdinalIgnoreCase))
                    return true;
            }
            return false;
        }

        private bool FunctionNameExists(string name)
        {
            for (int i = 0; i < _functions.Count; i++)
            {
                if (_functions[i].Name.Equals(name, StringComparison.OrdinalIgnoreCase))
                    return true;
            }
            return false;
        }

        private bool FunctionNameAndParamsExists(string name, string parameters)
        {
            for (int i = 0; i < _functions.Count; i++)
            {
                if (_functions[i].Name.Equals(name, StringComparison.OrdinalIgnoreCase)
                    && _functions[i].Parameters.Equals(parameters, StringComparison.OrdinalIgnoreCase))
                        return true;
            }
            return false;
        }

        protected override void OnRunWorkerCompleted(RunWorkerCompletedEventArgs e)
        {
            // Replaces the args so Result carries the collected functions while keeping the
            // original error and cancel state. Clearing afterwards lets the next run start empty.
            e = new RunWorkerCompletedEventArgs(_functions.ToArray(), e.Error, e.Cancelled);
            _functions.Clear();
            base.OnRunWorkerCompleted(e);
        }
    }
}
