/*
 * Shared patterns for finding method headers and skipping generated files.
 */
using System.Text.RegularExpressions;

namespace CSharp_Function_Finder
{
    static class RegexResources
    {
        /// <summary>
        /// Multiline makes ^ match at the start of each line, so headers are found anywhere in the
        /// concatenated text. IgnoreCase also lets the upper-case name class accept lowercase
        /// letters.
        /// </summary>
        public static readonly RegexOptions Options = RegexOptions.Multiline
                                                    | RegexOptions.Compiled
                                                    | RegexOptions.IgnoreCase;

        /// <summary>
        /// Captures the method name as group Name and the parameter text as group Params. The
        /// lookahead stops before ')' without consuming it.
        /// </summary>
        public static readonly string CSharpFunction = @"^([ \t\x0B\f/\-*\x22'(]*[AaBbCcDdEeFfGgHhIiJjKkLlMmNnOoPpQqRrSsTtUuVvWwXxYyZz0-9_$]+[ \t]+)(?<Name>[A-Z_$0-9]+)\([ \t]*(?<Params>[AaBbCcDdEeFfGgHhIiJjKkLlMmNnOoPpQqRrSsTtUuVvWwXxYyZz<>.?_$][AaBbCcDdEeFfGgHhIiJjKkLlMmNnOoPpQqRrSsTtUuVvWwXxYyZz0-9_$.]+[ \t]+[AaBbCcDdEeFfGgHhIiJjKkLlMmNnOoPpQqRrSsTtUuVvWwXxYyZz<>.?_$][AaBbCcDdEeFfGgHhIiJjKkLlMmNnOoPpQqRrSsTtUuVvWwXxYyZz0-9_$.]+(,[ \t\x0B\f]*[AaBbCcDdEeFfGgHhIiJjKkLlMmNnOoPpQqRrSsTtUuVvWwXxYyZz<>.?_$][AaBbCcDdEeFfGgHhIiJjKkLlMmNnOoPpQqRrSsTtUuVvWwXxYyZz0-9_$.]+[ \t\x0B\f]*[AaBbCcDdEeFfGgHhIiJjKkLlMmNnOoPpQqRrSsTtUuVvWwXxYyZz<>.?_$][AaBbCcDdEeFfGgHhIiJjKkLlMmNnOoPpQqRrSsTtUuVvWwXxYyZz0-9_$.]+)*)?(?=[)])";

        public static readonly string FileExclude = @"(globalsuppressions|\.designer|assemblyinfo|\.generated)+";
    }
}
