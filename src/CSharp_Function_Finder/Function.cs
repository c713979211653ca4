/*
 * Holds one extracted method's source text, name and parameter list, and builds the name list used
 * for search-box suggestions.
 */
using System;
using System.Windows.Forms;

namespace CSharp_Function_Finder
{
    public class Function
    {
        public string Parameters { get; private set; }
        public string Code { get; private set; }
        public string Name { get; private set; }
        /// <summary>
        /// Computed once, so searches can compare a lowercased term without lowering every name on
        /// each keystroke.
        /// </summary>
        public string NameLowerCase { get; private set; }

        public bool IsEventHandler
        {
            get
            {
                // The trailing space means "object sender, EventArgs e" and "MouseEventArgs e"
                // both count.
                return Parameters.Contains("EventArgs ");
            }
        }

        public Function(string code, string name, string parameters)
        {
            Parameters = parameters;
            Code = code;
            Name = name;
            NameLowerCase = name.ToLower();
        }

        public static AutoCompleteStringCollection GetFunctionNames(Function[] funcs)
        {
            // The saved ExcludeEvents setting, not a parameter, decides whether handlers are left
            // out, so callers must store it first.
            AutoCompleteStringCollection coll = new AutoCompleteStringCollection();

            foreach (Function f in funcs)
            {
                //exclude event handlers
                if (Properties.Settings.Default.ExcludeEvents && f.IsEventHandler)
                    continue;

                coll.Add(f.Name);
            }

            return coll;
        }
    }
}
