// Stand-in for the FastColoredTextBox control (package FCTB), which is not served here. It is a
// plain multi-line TextBox with only the members CSharp Function Finder uses: it draws no syntax
// colouring, no bracket markers and does no folding. DoAutoIndent re-indents by brace depth.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FastColoredTextBoxNS
{
    /// <summary>
    /// Languages the box could colour; the stand-in colours none.
    /// </summary>
    public enum Language
    {
        CSharp
    }

    /// <summary>
    /// A position in the text: zero-based line and character within that line.
    /// </summary>
    public struct Place
    {
        public static readonly Place Empty = new Place(0, 0);

        public readonly int Line;
        public readonly int Char;

        public Place(int line, int ch)
        {
            Line = line;
            Char = ch;
        }
    }

    /// <summary>
    /// Style that marks text with a brush; the stand-in keeps it but draws nothing.
    /// </summary>
    public class MarkerStyle
    {
        public MarkerStyle(Brush backgroundBrush)
        {
            BackgroundBrush = backgroundBrush;
        }

        public Brush BackgroundBrush { get; private set; }
    }

    /// <summary>
    /// A span of text between two places.
    /// </summary>
    public class Range
    {
        public Range(FastColoredTextBox textBox, Place start, Place end)
        {
            TextBox = textBox;
            Start = start;
            End = end;
        }

        public FastColoredTextBox TextBox { get; private set; }
        public Place Start { get; private set; }
        public Place End { get; private set; }

        /// <summary>
        /// Folding is not done by the stand-in, so there are no markers to set.
        /// </summary>
        public void SetFoldingMarkers(string startFoldingPattern, string finishFoldingPattern)
        {
        }
    }

    /// <summary>
    /// Multi-line text box with the FastColoredTextBox members the program sets.
    /// </summary>
    public class FastColoredTextBox : TextBox
    {
        public FastColoredTextBox()
        {
            Multiline = true;
            WordWrap = false;
            ScrollBars = ScrollBars.Both;
        }

        public MarkerStyle BracketsStyle { get; set; }
        public Size AutoScrollMinSize { get; set; }
        public Brush BackBrush { get; set; }
        public Color DisabledColor { get; set; }
        public bool HighlightFoldingIndicator { get; set; }
        public Color IndentBackColor { get; set; }
        public Language Language { get; set; }
        public char LeftBracket { get; set; }
        public char RightBracket { get; set; }
        public int LeftPadding { get; set; }
        public Padding Paddings { get; set; }
        public Color SelectionColor { get; set; }
        public Color ServiceLinesColor { get; set; }
        public bool ShowLineNumbers { get; set; }

        /// <summary>
        /// Gets the range of the whole text.
        /// </summary>
        public Range Range
        {
            get { return new Range(this, Place.Empty, PlaceOf(Text.Length)); }
        }

        /// <summary>
        /// Gets or sets the selected range; setting it moves the caret there and scrolls it into view.
        /// </summary>
        public Range Selection
        {
            get { return new Range(this, PlaceOf(SelectionStart), PlaceOf(SelectionStart + SelectionLength)); }
            set
            {
                int start = IndexOf(value.Start);
                Select(start, Math.Max(0, IndexOf(value.End) - start));
                ScrollToCaret();
            }
        }

        /// <summary>
        /// Re-indents the selected lines by brace depth, four spaces a level; a line that starts
        /// with a closing brace stands one level out. Blank lines are left as they are.
        /// </summary>
        public void DoAutoIndent()
        {
            int firstLine = PlaceOf(SelectionStart).Line;
            int lastLine = PlaceOf(SelectionStart + SelectionLength).Line;
            string[] lines = Text.Split('\n');
            int depth = 0;

            for (int i = 0; i < lines.Length; i++)
            {
                string body = lines[i].TrimStart(' ', '\t');
                int lineDepth = body.StartsWith("}") ? depth - 1 : depth;

                if (i >= firstLine && i <= lastLine && body.Trim().Length > 0)
                {
                    lines[i] = new string(' ', 4 * Math.Max(0, lineDepth)) + body;
                }

                foreach (char c in body)
                {
                    if (c == '{')
                    {
                        depth++;
                    }
                    else if (c == '}')
                    {
                        depth = Math.Max(0, depth - 1);
                    }
                }
            }

            Text = string.Join("\n", lines);
        }

        private Place PlaceOf(int index)
        {
            string text = Text;
            index = Math.Min(index, text.Length);
            int lineStart = index > 0 ? text.LastIndexOf('\n', index - 1) + 1 : 0;
            int line = 0;

            for (int i = 0; i < lineStart; i++)
            {
                if (text[i] == '\n')
                {
                    line++;
                }
            }

            return new Place(line, index - lineStart);
        }

        private int IndexOf(Place place)
        {
            string text = Text;
            int index = 0;

            for (int line = 0; line < place.Line; line++)
            {
                int next = text.IndexOf('\n', index);

                if (next < 0)
                {
                    return text.Length;
                }

                index = next + 1;
            }

            return Math.Min(index + place.Char, text.Length);
        }
    }
}
