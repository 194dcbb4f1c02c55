/*
 * Turns a FlowDocument into a single FormattedText for measuring or drawing. GetRunsAndParagraphs
 * walks the content once in document order, and both GetText and GetFormattedText consume that
 * same sequence, which keeps character offsets in step. Each Run contributes its text and each
 * Paragraph end contributes one Environment.NewLine. GetFormattedText then applies every Run's
 * font, brush and decoration settings to its own character range on top of the document defaults.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.TextFormatting;

namespace LibCoreUtils.Utils
{
    public static class FlowDocumentExtensions
    {
        private static IEnumerable<TextElement> GetRunsAndParagraphs(this FlowDocument doc)
        {
            TextPointer position = doc.ContentStart;

            // The walk moves from one context position to the next. A position whose next symbol
            // is an ElementEnd sits just inside a closing tag, so Parent is the element being
            // closed, and each Run and Paragraph is yielded after its content. Other element types
            // are skipped.
            while (position != null && position.CompareTo(doc.ContentEnd) <= 0)
            {
                if (position.GetPointerContext(LogicalDirection.Forward) == TextPointerContext.ElementEnd)
                {
                    Run run = position.Parent as Run;

                    if (run != null)
                        yield return run;
                    else
                    {
                        Paragraph paragraph = position.Parent as Paragraph;

                        if (paragraph != null)
                            yield return paragraph;
                    }
                }
                position = position.GetNextContextPosition(LogicalDirection.Forward);
            }
        }

        public static FormattedText GetFormattedText(this FlowDocument doc)
        {
            if (doc == null)
                throw new ArgumentNullException("doc");

            FormattedText formattedText = new FormattedText(doc.GetText(),
                CultureInfo.CurrentCulture, doc.FlowDirection,
                new Typeface(doc.FontFamily, doc.FontStyle, doc.FontWeight, doc.FontStretch),
                doc.FontSize, doc.Foreground);

            // start tracks the offset into the text built by GetText. For paragraphs "ab" and "c",
            // the text is "ab", a newline, "c", a newline, so run "c" gets start 2 plus the
            // newline length, which is 4 on Windows.
            int start = 0;
            foreach (TextElement textElement in doc.GetRunsAndParagraphs())
            {
                Run run = textElement as Run;

                if (run != null)
                {
                    int length = run.Text.Length;

                    formattedText.SetFontFamily(run.FontFamily, start, length);
                    formattedText.SetFontStyle(run.FontStyle, start, length);
                    formattedText.SetFontWeight(run.FontWeight, start, length);
                    formattedText.SetFontSize(run.FontSize, start, length);
                    formattedText.SetForegroundBrush(run.Foreground, start, length);
                    formattedText.SetFontStretch(run.FontStretch, start, length);
                    formattedText.SetTextDecorations(run.TextDecorations, start, length);

                    start += length;
                }
                else
                {
                    start += Environment.NewLine.Length;
                }
            }
            return formattedText;
        }

        private static string GetText(this FlowDocument doc)
        {
            StringBuilder sb = new StringBuilder();

            foreach (var item in doc.GetRunsAndParagraphs())
            {
                Run run = item as Run;

                sb.Append(run == null ? Environment.NewLine : run.Text);
            }

            return sb.ToString();
        }


    }
}
