using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using CSharpFunctionFinder.Properties;
using System.IO;
using Settings = CSharpFunctionFinder.Properties.Settings;

namespace CSharpFunctionFinder
{
    /// <summary>
    /// Reads cs files from the projects folder, parses functions, etc.
    /// </summary>
    internal class FunctionCacherWorker : BackgroundWorker
    {
        #region Methods

        #region Command Methods

        public FunctionCacherWorker()
        {
            // One event per content slice; their count must stay equal to the three work items and
            // three string builders.
            _resetEvents[0] = new ManualResetEvent(false);
            _resetEvents[1] = new ManualResetEvent(false);
            _resetEvents[2] = new ManualResetEvent(false);
        }

        protected override void OnDoWork(DoWorkEventArgs e)
        {
            base.OnDoWork(e);

            _regex = new Regex(RegexResources.CSharpFunction, RegexResources.Options);

            StartWorking();

            // A run stopped by StopWorking is reported as cancelled, not as complete results.
            e.Cancel = CancellationPending;
        }

        /// <summary>
        /// Start reading files read after calling this
        /// </summary>
        void StartWorking()
        {
            SetFilesContent();
            _resetEvents[0].Reset();
            _resetEvents[1].Reset();
            _resetEvents[2].Reset();
            // Each work item owns one of the three content slices and one reset event; the index
            // passed must match both.
            ThreadPool.QueueUserWorkItem(ProcessContent, 0);
            ThreadPool.QueueUserWorkItem(ProcessContent, 1);
            ThreadPool.QueueUserWorkItem(ProcessContent, 2);
            // Blocks the worker thread until all three slices have signalled, so results are
            // complete before the completed event reads them.
            WaitHandle.WaitAll(_resetEvents);

        }

        /// <summary>
        /// goes thru the regex matches and parses info into a Function struct
        /// </summary>
        private void ProcessContent(object obj)
        {
            int which = (int)obj;

            // SetFilesContent returns early on a folder error, leaving this null; each item still
            // signals so WaitAll cannot hang.
            if (_content == null)
            {
                _resetEvents[which].Set();
                return;
            }

            //find all functions in the content
            MatchCollection matches = _regex.Matches(_content[which]);

            for (int i = 0; i < matches.Count; i++)
            {
                bool foundOpening = false;
                int openingCount = 0;

                // Scans from the match start counting braces from the first '{' on; the method ends
                // where the count first returns to zero.
                for (int x = matches[i].Index; x < _content[which].Length; x++)
                {
                    //find the closing brace, i kept the parser simple by using a question mark in the middle of the regex.
                    //the question mark makes the rgx read until it finds the closing brace, but we're damn sure to have an opening
                    //brace by that point :)

                    if (_content[which][x] == '{')
                    {
                        foundOpening = true;
                        openingCount++;
                    }
                    else if ((_content[which][x] == '}') && foundOpening)
                    {
                        openingCount--;
                    }

                    if ((openingCount == 0) && foundOpening)
                    {
                        //If we are here then we have a full method
                        string code = _content[which].Substring(matches[i].Index, x - matches[i].Index + 1);

                        string name = matches[i].Groups["Name"].Value;
                        string parms = matches[i].Groups["Params"].Value;

                        //see if we should even take it, taking everything might be slow
                        bool exists = false;

                        // The three threads share the list, so the duplicate check and the add
                        // must happen under one lock.
                        lock (_functions)
                        {
                            // 0 or any other index keeps every match; 1 name, 2 code, 3 name plus
                            // parameters, all compared ignoring case.
                            switch (Settings.Default.FunctionFilterIndex)
                            {
                                case 1:
                                    exists = FunctionNameExists(name);
                                    break;

                                case 2:
                                    exists = FunctionCodeExists(code.TrimStart());
                                    break;

                                case 3:
                                    exists = FunctionNameAndParamsExists(name, parms);
                                    break;
                            }

                            if (exists)
                            {
                                // Leaves the brace scan only; the outer loop moves on to the next
                                // match.
                                break;
                            }

                            Function func = new Function(code.TrimStart(), name, parms);

                            _functions.Add(func);
                        }
                        break;
                    }
                }
            }

            _resetEvents[which].Set();

        }

        void SetFilesContent()
        {
            List<string> files = new List<string>();
            foreach (string item in Settings.Default.Repos)
            {
                try
                {
                    string[] repoFiles = Directory.GetFiles(item, "*.cs", SearchOption.AllDirectories);
                    files.AddRange(repoFiles);
                }
                catch (System.Exception e)
                {
                    System.Windows.Forms.MessageBox.Show(e.Message, System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    _content = null;
                    return;
                }
            }

            StringBuilder sb1 = new StringBuilder();
            StringBuilder sb2 = new StringBuilder();
            StringBuilder sb3 = new StringBuilder();

            for (int i = 0; (i < files.Count) && !CancellationPending; i++)
            {
                // Designer, AssemblyInfo, Program and generated files are skipped before reading.
                if (Regex.IsMatch(files[i], RegexResources.FileExclude, RegexResources.Options))
                {
                    //Files will still have name..no need to write placeholders
                    continue;
                }

                string content;

                try
                {
                    content = File.ReadAllText(files[i]);
                }
                catch (System.Exception e)
                {
                    // A file that cannot be read is reported and skipped; the others are still scanned.
                    System.Windows.Forms.MessageBox.Show(e.Message, System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    continue;
                }

                //for multi-threading
                if (i < (files.Count/3))
                {
                    sb1.Append(content);
                }
                else if(i < ((files.Count/3)*2))
                {
                    sb2.Append(content);
                }
                else
                {
                    sb3.Append(content);
                }
            }

            _content = new[] { sb1.ToString(), sb2.ToString(), sb3.ToString() };
        }

        /// <summary>
        /// Given function code, see if it already exists
        /// </summary>
        /// <param name="code">The code.</param>
        /// <returns></returns>
        bool FunctionCodeExists(string code)
        {
            for (int i = 0; i < _functions.Count; i++)
            {
                if (_functions[i].Code.Equals(code, System.StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Given a function name see if it already exists
        /// </summary>
        /// <param name="name">The name.</param>
        /// <returns></returns>
        bool FunctionNameExists(string name)
        {
            for (int i = 0; i < _functions.Count; i++)
            {
                if (_functions[i].Name.Equals(name, System.StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// given a function name and params, see if they exists in combo
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="parameters">The parameters.</param>
        /// <returns></returns>
        bool FunctionNameAndParamsExists(string name, string parameters)
        {
            for (int i = 0; i < _functions.Count; i++)
            {
                if (_functions[i].Name.Equals(name, System.StringComparison.OrdinalIgnoreCase) && _functions[i].Parameters.Equals(parameters, System.StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }

            return false;
        }

        #endregion Command Methods

        #region Event Handling Methods

        protected override void OnRunWorkerCompleted(RunWorkerCompletedEventArgs e)
        {
            // Result is replaced with the gathered functions; the list is then cleared so a later
            // run starts empty.
            e = new RunWorkerCompletedEventArgs(_functions.ToArray(), e.Error, e.Cancelled);
            //set result
            _functions.Clear();

            base.OnRunWorkerCompleted(e);
        }

        #endregion Event Handling Methods

        #endregion Methods

        #region Attributes
        readonly ManualResetEvent[] _resetEvents = new ManualResetEvent[3];
        readonly List<Function> _functions = new List<Function>();
        Regex _regex;
        private string[] _content;

        #endregion Attributes
    }
}
