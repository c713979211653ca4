using System.Windows.Forms;
using CSharpFunctionFinder.Properties;

namespace CSharpFunctionFinder
{
    /// <summary>
    /// Represents a C# method
    /// </summary>
    public class Function
    {
        #region Properties

        #region Accessors

        #region Read-Only

        /// <summary>
        /// Gets the parameters.
        /// </summary>
        /// <value>
        /// The parameters.
        /// </value>
        public string Parameters { get; private set; }

        /// <summary>
        /// Gets the code for the function.
        /// </summary>
        /// <value>
        /// The code.
        /// </value>
        public string Code { get; private set; }

        /// <summary>
        /// Gets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public string Name { get; private set; }

        /// <summary>
        /// Gets the name in lower case.
        /// </summary>
        /// <value>
        /// The name of the lower case.
        /// </value>
        public string NameLowerCase { get; private set; }

        /// <summary>
        /// Gets a value indicating whether this instance is an event handler
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is event handler; otherwise, <c>false</c>.
        /// </value>
        public bool IsEventHandler
        {
            get
            {
                // Matches any parameter type ending in EventArgs followed by a space, such as
                // "MouseEventArgs e", so subclasses count as handlers too.
                return Parameters.Contains("EventArgs "); //include space so we dont match a e's name "e2" or something
            }
        }

        #endregion Read-Only

        #endregion Accessors

        #endregion Properties

        #region Methods

        #region Command Methods

        /// <summary>
        /// Initializes a new instance of the <see cref="Function"/> class.
        /// </summary>
        /// <param name="code">The code.</param>
        /// <param name="name">The name.</param>
        /// <param name="parameters">The parameters.</param>
        public Function(string code, string name, string parameters)
        {
            // Name must not be null, because the lower-case copy is made here once so searches
            // need not lower it per keystroke.
            Parameters = parameters;
            Code = code;
            Name = name;
            NameLowerCase = name.ToLower();
        }

        #endregion Command Methods

        #region Query Methods

        /// <summary>
        /// Gets the names of all of the functions in an array
        /// </summary>
        /// <param name="funcs">The funcs.</param>
        /// <returns></returns>
        public static AutoCompleteStringCollection GetFunctionNames(Function[] funcs)
        {
            // The ExcludeEvents setting is read at call time, so callers must rebuild this list
            // after the checkbox changes it.
            AutoCompleteStringCollection ret = new AutoCompleteStringCollection();

            foreach (Function f in funcs)
            {
                if (Settings.Default.ExcludeEvents && f.IsEventHandler)
                {
                    continue; //skip events!
                }

                ret.Add(f.Name);
            }

            return ret;
        }

        #endregion Query Methods

        #endregion Methods
    }
}
