using System.ComponentModel;
using System.Linq;
using System.Text;
using CSharpFunctionFinder.Properties;

namespace CSharpFunctionFinder
{
    /// <summary>
    /// manages all controls and functions for finding methods
    /// </summary>
    internal class FunctionManager
    {
        #region Event Signatures

        /// <summary>
        /// Occurs when the background operation has completed, has been canceled, or has raised an exception.
        /// </summary>
        public event RunWorkerCompletedEventHandler RunWorkerCompleted
        {
            add { lock (this) { _worker.RunWorkerCompleted += value; } }
            remove { lock (this) { _worker.RunWorkerCompleted -= value; } }
        }
        
        /// <summary>
        /// Occurs when RunWorkerAsync is called.
        /// </summary>
        public event DoWorkEventHandler DoWork
        {
            add { lock (this) { _worker.DoWork += value; } }
            remove { lock (this) { _worker.DoWork -= value; } }
        }
        
        #endregion Event Signatures
        
        #region Attributes

        #region General

        private readonly FunctionCacherWorker _worker = new FunctionCacherWorker();

        #endregion General

        #endregion Attributes

        #region Properties

        #region Accessors

        #region Read-Write

        /// <summary>
        /// Gets or sets the functions.
        /// </summary>
        /// <value>
        /// The functions.
        /// </value>
        public Function[] Functions { get; set; }

        #endregion Read-Write

        #region Read-Only

        /// <summary>
        /// Gets a value indicating whether this instance has functions.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance has functions; otherwise, <c>false</c>.
        /// </value>
        public bool HasFunctions
        {
            // False both before the first caching finishes and when nothing was found.
            get { return (Functions != null) && (Functions.Length > 0); }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is doing work
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is working; otherwise, <c>false</c>.
        /// </value>
        public bool Working
        {
            get { return _worker.IsBusy; }
        }

        #endregion Read-Only

        #endregion Accessors

        #endregion Properties

        #region Methods

        #region Command Methods

        /// <summary>
        /// Initializes a new instance of the <see cref="FunctionManager"/> class.
        /// </summary>
        public FunctionManager()
        {
            _worker.WorkerSupportsCancellation = true;
            // Registered in the constructor, before any handler the form adds, so Functions is set
            // before those handlers read it. A cancelled or failed run has no result to read.
            _worker.RunWorkerCompleted += (s, e) => Functions = ((e.Error == null) && !e.Cancelled) ? (Function[]) e.Result : null;
        }

        /// <summary>
        /// Starts caching all functions based on SearchPath
        /// </summary>
        public void CacheAll()
        {
            // A second request while caching is running is ignored, not queued.
            if (!_worker.IsBusy)
            {
                _worker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// stops all work
        /// </summary>
        public void StopWorking()
        {
            if (_worker.IsBusy)
            {
                _worker.CancelAsync();
            }
        }
        
        #endregion Command Methods
        
        #region Query Methods
        
		/// <summary>
		/// Gets functions based on search term
		/// </summary>        
		/// <remarks>
		/// The reason these are stored in a string and not attached to a control directly is
		/// because we can pretty this!
		/// </remarks>
		public string FindFunctions(string term, bool excludeEvents, out int results)
		{
			term = term.ToLower(); //don't need case sensetivity
			
			var list = new System.Collections.Generic.List<Function>();
			
			//find all functions that match our search term
			for (int i = 0; i < Functions.Length; i++)
			{
				if (excludeEvents && Functions[i].IsEventHandler)
				{
					continue; //skip events
				}
				
				if (Functions[i].NameLowerCase.Contains(term))
				{
					list.Add(Functions[i]);
				}
			}
			
			//sort by length - we want to be able to easily find shorter function names, 
			//this is a common thing i do in visual studio, search CTRL + T for a method name and i
			//get back a bunch of "meh" results
			list = list.OrderBy(x => x.Name.Length).ThenBy(x => x.Name).ToList();

			//only display so many, because some results will take a LONG time to display (obviously). None the less keep a count...
			var sb = new StringBuilder();
			int count = 0;
			
			for (int i = 0; i < list.Count; i++)
			{
				//add to list
				sb.Append(list[i].Code + "\n\n");
				
				// Counts before checking, so exactly MaxDisplayedResults blocks are shown at most.
				if (++count >= Settings.Default.MaxDisplayedResults)
				{
					break;
				}
			}
			
			results = count;
			return sb.ToString();
		}
        
        #endregion Query Methods
        
        #endregion Methods
    }
}
