using System.Text.RegularExpressions;

namespace CSharpFunctionFinder
{
    /// <summary>
    /// regex related strings and options
    /// </summary>
    internal static class RegexResources
    {
        #region Properties

        #region Accessors

        #region Read-Only

        /// <summary>
        /// gets the RegEx string for a C# method
        /// </summary>
        public static string CSharpFunction
        {
            get
            {
				//This finds a method who's modifier is private, protected, public, or internal. I kept it simple so
				//as to not miss methods with bad spacing, and to work with open and closed braces on the beginning line.
				string ret = @"(private|protected|public|internal) (?# Required modifiers)
                [^\;(\n]+\s(?<Name>[^\(\n]+?)         (?# Function Name)
                \((?<Params>[^\)]*)\)                 (?# Parameters and containg braces)
                [^};""]\s*\{                          (?# Cetain chars cannot trail params, and must be followed by a open brace)";

                if (Properties.Settings.Default.IncudeComments)
                {
                    // Prepended lazy group pulls the /// lines above a method into the match, so
                    // they appear in the shown code.
                    ret = ret.Insert(0, @"(^\s*?///.+?$\n)*?\s*");
                }

                return ret;
            }
        }

        /// <summary>
        /// Gets the regex to use to exclude files
        /// </summary>
        public static string FileExclude
        {
            get
            {
                // Used with IgnoreCase, so file names match in any casing.
                return @"((designer|assemblyinfo|program)\.cs$)|(temporarygeneratedfile)";
            }
        }

        /// <summary>
        /// Gets the options C# method search.
        /// </summary>
        public static RegexOptions Options
        {
            // ExplicitCapture keeps only the named groups; Multiline lets ^ and $ in the comment
            // prefix match per line.
            get { return RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.ExplicitCapture | RegexOptions.Compiled | RegexOptions.IgnorePatternWhitespace; }
        }

        #endregion Read-Only

        #endregion Accessors

        #endregion Properties
    }
}
