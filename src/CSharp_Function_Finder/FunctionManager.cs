/*
 * Owns the function cache and searches it. CacheAll starts the background scan when none is
 * running, StopWorking asks it to cancel, and the completion handler set in the constructor stores
 * the result in Functions. FindFunctions then filters the cached entries by name and returns their
 * code as one text block. DoWork and RunWorkerCompleted let the form attach handlers to the worker
 * directly.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;

namespace CSharp_Function_Finder
{
    class FunctionManager
    {
        /// <summary>
        /// Null until a scan completes successfully, and set back to null by a cancelled or failed
        /// run.
        /// </summary>
        public Function[] Functions { get; set; }
        private FunctionCacherWorker _worker = new FunctionCacherWorker();

        public FunctionManager()
        {
            _worker.WorkerSupportsCancellation = true;
            _worker.RunWorkerCompleted += (object o, RunWorkerCompletedEventArgs e) =>
            {
                // Subscribed in the constructor, before any outside handler, so Functions is
                // already set when later handlers run. A cancelled or failed run has no result.
                Functions = (e.Error == null && !e.Cancelled) ? (Function[])e.Result : null;
            };
        }

        public void CacheAll()
        {
            // A call made while a scan is running is ignored, not queued.
            if (!_worker.IsBusy)
                _worker.RunWorkerAsync();
        }

        public void StopWorking()
        {
            if (_worker.IsBusy)
                _worker.CancelAsync();
        }

        public string FindFunctions(string term, bool excludeEvents, out int results)
        {
            term = term.ToLower();
            List<Function> matches = new List<Function>();

            for (int i = 0; i < Functions.Length; i++)
            {
                //exclude event handlers
                if (excludeEvents && Functions[i].IsEventHandler)
                    continue;

                // Both sides are lowercase, so this is a case-insensitive substring match.
                if (Functions[i].NameLowerCase.Contains(term))
                    matches.Add(Functions[i]);
            }

            // Shorter names come first, then alphabetical order. For the term "load", Load (4)
            // precedes LoadAll (7), which precedes LoadFile (8).
            matches = matches.OrderBy(x => x.Name.Length).
                ThenBy(x => x.Name).ToList();

            StringBuilder builder = new StringBuilder();
            int resultsCount = 0;
            for (int i = 0; i < matches.Count; i++)
            {
                builder.Append(matches[i].Code + "\n\n");
                // Output stops at MaxDisplayedResults blocks. The results value reports how many
                // were written, not how many matched.
                if (++resultsCount >= Properties.Settings.Default.MaxDisplayedResults)
                    break;
            }

            results = resultsCount;
            return builder.ToString();
        }

        public bool HasFunctions
        {
            get
            {
                return Functions != null && Functions.Length > 0;
            }
        }

        public bool Working
        {
            get
            {
                return _worker.IsBusy;
            }
        }

        public event DoWorkEventHandler DoWork
        {
            add
            {
                // Subscriptions go straight to the inner worker, so handlers receive the worker as
                // sender.
                lock (this)
                {
                    _worker.DoWork += value;
                }
            }
            remove
            {
                lock (this)
                {
                    _worker.DoWork -= value;
                }
            }
        }

        public event RunWorkerCompletedEventHandler RunWorkerCompleted
        {
            add
            {
                lock (this)
                {
                    _worker.RunWorkerCompleted += value;
                }
            }
            remove
            {
                lock (this)
                {
                    _worker.RunWorkerCompleted -= value;
                }
            }
        }
    }
}
