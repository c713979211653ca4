/*
 * Code view that shows search results and lets a double-click copy a whole method.
 * GetFunctionRanges reruns the method-header regex over the displayed text and pairs each header
 * with its balanced braces. OnMouseDoubleClick selects the range that contains the caret and
 * places it on the clipboard. FormatLines re-indents the text after it is replaced.
 */
using FastColoredTextBoxNS;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CSharpFunctionFinder;

namespace DevBoxClient.GUI
{
    public class FunctionTextBox : FastColoredTextBox
    {
        public FunctionTextBox() : base()
        {
            Color TransparentBlue = Color.FromArgb(50, 51, 153, 255);
            // Matching brackets are highlighted with a semi-transparent blue fill.
            base.BracketsStyle = new MarkerStyle(new SolidBrush(TransparentBlue));
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            TextRange[] ranges = GetFunctionRanges();

            foreach (TextRange r in ranges)
            {
                // The ranges come back in reverse match order, so a later-starting range, such as
                // one nested inside another, is tested first.
                if (r.Contains(SelectionStart))
                {
                    SelectionStart = r.Start;
                    SelectionLength = r.Length;

                    Clipboard.SetText(SelectedText);
                    Refresh();
                    break;
                }
            }
        }

        private struct TextRange
        {
            public int _start;
            public int _length;

            public TextRange(int start, int length)
            {
                _start = start;
                _length = length;
            }

            public bool Contains(int pos)
            {
                // Both ends are excluded: a range starting at 10 with length 5 contains positions
                // 11 through 14 only.
                return (pos > _start && pos < _start + Length);
            }

            public int Start
            {
                get { return _start; }
            }

            public int Length
            {
                get { return _length; }
            }
        }

        private TextRange[] GetFunctionRanges()
        {
            string data = Text;
            MatchCollection matches = Regex.Matches(data, RegexResources.CSharpFunction,
                RegexResources.Options);

            // A stack is used, so ToArray returns the ranges with the last one found first.
            Stack<TextRange> tokens = new Stack<TextRange>();

            for (int i = 0; i < matches.Count; i++)
            {
                bool hitFirstBrace = false;
                int bracketsHit = 0;

                // Same brace-depth scan as the cache worker: it runs from the header to the brace
                // that brings the depth back to zero.
                for (int j = matches[i].Index; j < data.Length; j++)
                {
                    if (data[j].Equals('{'))
                    {
                        hitFirstBrace = true;
                        bracketsHit++;
                    }
                    else if (data[j].Equals('}') && hitFirstBrace)
                        bracketsHit--;

                    if (bracketsHit.Equals(0) && hitFirstBrace)
                    {
                        TextRange block = new TextRange(matches[i].Index, (j - matches[i].Index) + 1);
                        tokens.Push(block);
                        break;
                    }
                }
            }

            return tokens.ToArray();
        }

        public void FormatLines()
        {
            this.SelectAll();
            this.DoAutoIndent();
            // Collapses the selection to the start so the whole text is not left highlighted.
            this.Selection = new Range(this, Place.Empty, Place.Empty);
            this.Range.SetFoldingMarkers(string.Empty, string.Empty);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScrollMinSize = new System.Drawing.Size(29, 18);
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Name = "CodeBox";
            this.Size = new System.Drawing.Size(502, 430);
            this.ResumeLayout(false);
        }
    }
}
