using System.Collections.Generic;
using System.Security;
using System.Text;
using RoboTools.Text.Html;
using TokenType = RoboTools.Text.Html.HtmlTokenType;

namespace RoboTools.Converters
{
    /// <summary>
    /// Turns an HTML text into XAML: one Section (a FlowDocument when asked) holding one Paragraph,
    /// the shape HtmlTextBoxProperties reads. The text is read by HtmlTokenizer; b/strong, i/em and u
    /// become Bold, Italic and Underline, br a LineBreak; other tags keep only their text.
    /// </summary>
    internal static class HtmlToXamlConverter
    {
        private static readonly Dictionary<string, string> Spans = new Dictionary<string, string>
        {
            { "b", "Bold" }, { "strong", "Bold" }, { "i", "Italic" }, { "em", "Italic" }, { "u", "Underline" }
        };

        internal static string ConvertHtmlToXaml(string htmlString, bool asFlowDocument)
        {
            string root = asFlowDocument ? "FlowDocument" : "Section";
            StringBuilder xaml = new StringBuilder("<" + root + " xmlns=\"http://schemas.microsoft.com/winfx/2006/xaml/presentation\"><Paragraph>");
            Stack<string> open = new Stack<string>();
            HtmlTokenizer tokenizer = new HtmlTokenizer(htmlString ?? "");
            for (tokenizer.ReadContent(); tokenizer.TokenType != TokenType.EndOfInput; tokenizer.ReadContent())
            {
                if (tokenizer.TokenType == TokenType.Text && tokenizer.Value.Length > 0)
                {
                    xaml.Append("<Run Text=\"").Append(SecurityElement.Escape(tokenizer.Value)).Append("\"/>");
                }
                if (tokenizer.TokenType != TokenType.StartTag && tokenizer.TokenType != TokenType.EndTag)
                {
                    continue;
                }
                bool endTag = tokenizer.TokenType == TokenType.EndTag;
                tokenizer.ReadTagContent();
                string name = tokenizer.TokenType == TokenType.Name ? tokenizer.Value.ToLowerInvariant() : "";
                if (name.Length > 0)
                {
                    tokenizer.ReadTagContent();
                }
                bool emptyTag = ReadToTagEnd(tokenizer);
                string span;
                if (name == "br" && !endTag)
                {
                    xaml.Append("<LineBreak/>");
                }
                else if (Spans.TryGetValue(name, out span) && !emptyTag)
                {
                    if (!endTag)
                    {
                        open.Push(span);
                        xaml.Append("<").Append(span).Append(">");
                    }
                    // An end tag closes the spans opened inside its own, so the XAML stays nested;
                    // one with no open span is dropped.
                    while (endTag && open.Contains(span))
                    {
                        string closed = open.Pop();
                        xaml.Append("</").Append(closed).Append(">");
                        if (closed == span) break;
                    }
                }
            }
            while (open.Count > 0)
            {
                xaml.Append("</").Append(open.Pop()).Append(">");
            }
            return xaml.Append("</Paragraph></").Append(root).Append(">").ToString();
        }

        /// <summary>
        /// Reads the tag up to its end, dropping the attributes. True when the tag ends with "/>".
        /// </summary>
        private static bool ReadToTagEnd(HtmlTokenizer tokenizer)
        {
            while (tokenizer.TokenType != TokenType.TagEnd && tokenizer.TokenType != TokenType.EndOfInput)
            {
                if (tokenizer.TokenType == TokenType.EmptyTagEnd)
                {
                    return true;
                }
                if (tokenizer.TokenType == TokenType.Name)
                {
                    tokenizer.ReadAssign();
                    tokenizer.ReadAttributeValue();
                }
                tokenizer.ReadTagContent();
            }
            return false;
        }
    }
}
