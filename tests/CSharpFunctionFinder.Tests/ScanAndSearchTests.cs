/*
 * Tests the scanner that pulls methods out of the .cs files under a folder and the search that
 * picks among the found methods by name. Each scan test builds a fresh folder with NewRepo and
 * sets options on the shared Settings.Default. It then calls Scan and checks the Function objects
 * that come back. The search tests skip the disk and give a FunctionManager a fixed array. They
 * call Settings.Default.Reset first, so options left by other tests do not change their results.
 */
using System.IO;
using System.Linq;
using System.Threading;
using CSharpFunctionFinder.Properties;
using Xunit;
using static CSharpFunctionFinder.Tests.Helpers;

namespace CSharpFunctionFinder.Tests
{
    public class ScanAndSearchTests
    {
        [Fact]
        public void Scan_FindsMethodsInAllFoldersAndSkipsGeneratedFiles()
        {
            // Five files in three folders, and only Alpha, Beta, Gamma and Close may come out. The
            // Designer file, the file under Properties and the Main method in Program.cs are each
            // expected to be left out of the scan.
            NewRepo("A.cs", Class("public void Alpha(int a)\n        {\n            if (a > 0) { a--; }\n        }", "private int Beta() { return 1; }"),
                    "Sub/B.cs", Class("internal static string Gamma(string s) { return s; }", "private void Close(char c = '}') { Write(c); }"),
                    "Form.Designer.cs", Class("private void InitializeComponent() { }"),
                    "Properties/AssemblyInfo.cs", Class("public void Info() { }"),
                    "Program.cs", Class("public static void Main() { }"));

            Function[] found = Scan();

            // Names are sorted before comparing, so the test passes whatever order the files are
            // read in.
            Assert.Equal(new[] { "Alpha", "Beta", "Close", "Gamma" }, found.Select(f => f.Name).OrderBy(n => n));
            Function alpha = found.Single(f => f.Name == "Alpha");
            // Parameters holds the text between the parentheses, without the parentheses
            // themselves.
            Assert.Equal("int a", alpha.Parameters);
            Assert.StartsWith("public void Alpha(int a)", alpha.Code);
            // The code runs past the inner if block's own braces to the brace that balances the
            // method's first '{'.
            Assert.EndsWith("a--; }\n        }", alpha.Code);
            // A '}' before the method's first '{' does not end it.
            Assert.Equal("private void Close(char c = '}') { Write(c); }", found.Single(f => f.Name == "Close").Code);
        }

        [Fact]
        public void Scan_SkipsAFileThatCannotBeReadAndAStoppedRunLeavesNoFunctions()
        {
            string root = NewRepo("A.cs", Class("public void Alpha() { }"), "B.cs", Class("public void Beta() { }"));

            // Opening B.cs with FileShare.None keeps the scanner from reading it while this block
            // lasts.
            using (new FileStream(Path.Combine(root, "B.cs"), FileMode.Open, FileAccess.Read, FileShare.None))
            {
                bool reported = false;
                // The unreadable file is reported in a message box that blocks the scan until
                // closed. A second thread closes it and records whether one appeared.
                var closer = new Thread(() => reported = CloseMessageBox());
                closer.Start();
                Function[] found = Scan();
                // Joining before the asserts makes sure reported has been written.
                closer.Join();

                Assert.True(reported);
                Assert.Equal("Alpha", found.Single().Name);
            }

            // A stopped scan is expected to give null, not an array.
            Assert.Null(Scan(stop: true));
        }

        /// <summary>
        /// The four methods are: A and B identical, C differing from A only in name case and body,
        /// and D differing in parameter type. Index 0 keeps all 4. Index 1 keeps 1, since all share
        /// a name when case is ignored. Index 2 keeps 3, dropping B's exact copy of A. Index 3
        /// keeps 2, one per name and parameter list when case is ignored.
        /// </summary>
        [Theory]
        [InlineData(0, 4)]
        [InlineData(1, 1)]
        [InlineData(2, 3)]
        [InlineData(3, 2)]
        public void Scan_FunctionFilterIndexDropsRepeats(int filterIndex, int expected)
        {
            NewRepo("A.cs", Class("public void Run(int a) { a++; }"),
                    "B.cs", Class("public void Run(int a) { a++; }"),
                    "C.cs", Class("public void RUN(int a) { a--; }"),
                    "D.cs", Class("public void Run(string s) { s = null; }"));
            Settings.Default.FunctionFilterIndex = filterIndex;

            Assert.Equal(expected, Scan().Length);
        }

        [Fact]
        public void Scan_IncudeCommentsBringsDocCommentsIntoTheCode()
        {
            NewRepo("A.cs", Class("/// <summary>\n        /// Runs it.\n        /// </summary>\n        public void Run() { }"));

            // With the option off, the three doc comment lines are not part of Code.
            Assert.Equal("public void Run() { }", Scan().Single().Code);

            Settings.Default.IncudeComments = true;
            // The same file is scanned again with the option on. Name stays Run while Code now
            // starts at the first /// line.
            Function run = Scan().Single();

            Assert.Equal("Run", run.Name);
            Assert.StartsWith("/// <summary>", run.Code);
            Assert.EndsWith("/// </summary>\n        public void Run() { }", run.Code);
        }

        [Fact]
        public void FindFunctions_IgnoresCaseShowsShortestFirstAndStopsAtTheMaximum()
        {
            Settings.Default.Reset();
            Settings.Default.MaxDisplayedResults = 2;
            var manager = new FunctionManager
            {
                Functions = new[]
                {
                    new Function("void LoadAll() { }", "LoadAll", ""),
                    new Function("void Save() { }", "Save", ""),
                    new Function("void reload() { }", "reload", ""),
                    new Function("void LOAD() { }", "LOAD", "")
                }
            };

            int results;
            // Three of the four names contain "load" when case is ignored. Shortest first gives
            // LOAD, then reload, then LoadAll, and the maximum of 2 cuts LoadAll. Each code is
            // followed by a blank line.
            string text = manager.FindFunctions("Load", false, out results);

            Assert.Equal(2, results);
            Assert.Equal("void LOAD() { }\n\nvoid reload() { }\n\n", text);
        }

        [Fact]
        public void EventHandlers_AreLeftOutOfSearchAndNamesWhenAsked()
        {
            Settings.Default.Reset();
            // OnClick has a handler's parameter list of an object and a MouseEventArgs. Click2
            // takes a single EventArgs2 and is expected to count as an ordinary method.
            var handler = new Function("void OnClick(object s, MouseEventArgs e) { }", "OnClick", "object s, MouseEventArgs e");
            var method = new Function("void Click2(EventArgs2 e) { }", "Click2", "EventArgs2 e");
            var manager = new FunctionManager { Functions = new[] { handler, method } };
            int results;

            Assert.Contains("OnClick", manager.FindFunctions("click", false, out results));
            // Passing true leaves handlers out of the search, so only Click2 matches "click".
            Assert.Equal("void Click2(EventArgs2 e) { }\n\n", manager.FindFunctions("click", true, out results));

            // GetFunctionNames takes no such argument and follows ExcludeEvents in settings
            // instead, so after Reset both names are listed.
            Assert.Equal(2, Function.GetFunctionNames(manager.Functions).Count);
            Settings.Default.ExcludeEvents = true;
            Assert.Equal(new[] { "Click2" }, Function.GetFunctionNames(manager.Functions).Cast<string>());
        }
    }
}
