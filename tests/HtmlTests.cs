using System.Xml;
using RoboTools.Converters;
using Xunit;

namespace RoboTools.Tests
{
    public class HtmlTests
    {
        private const string Head = "<Section xmlns=\"http://schemas.microsoft.com/winfx/2006/xaml/presentation\"><Paragraph>";
        private const string Tail = "</Paragraph></Section>";

        // As HtmlTextBoxProperties calls it: a Section whose first block is a Paragraph.
        [Fact]
        public void HelpTextBecomesOneParagraphOfInlines()
        {
            string xaml = HtmlToXamlConverter.ConvertHtmlToXaml("Pick <b>two</b> nodes,<br>then press <i>Apply</i>.", false);
            Assert.Equal(Head + "<Run Text=\"Pick \"/><Bold><Run Text=\"two\"/></Bold><Run Text=\" nodes,\"/><LineBreak/>"
                + "<Run Text=\"then press \"/><Italic><Run Text=\"Apply\"/></Italic><Run Text=\".\"/>" + Tail, xaml);
        }

        [Fact]
        public void TokenizerRules()
        {
            // Whitespace runs become one space, none at the start; a decimal reference is decoded
            // and a decoded '<' is text, not a tag; comments and unknown tags leave only their text.
            Assert.Equal(Head + "<Run Text=\"A &lt;b&gt; c\"/><Run Text=\"d\"/>" + Tail,
                HtmlToXamlConverter.ConvertHtmlToXaml("  &#65; &#60;b&#62;\r\n  c<!-- note --><span class=\"x\">d</span>", false));
            // Named references are looked up among the string table's names ("S" + index), so
            // none is known: "&amp;" is dropped with its ';'.
            Assert.Equal(Head + "<Run Text=\"Fish chips\"/>" + Tail, HtmlToXamlConverter.ConvertHtmlToXaml("Fish &amp; chips", false));
            // A reference without its ';' at the end of the text, and a comment left open, end
            // the text.
            Assert.Equal(Head + "<Run Text=\"Fish \"/>" + Tail, HtmlToXamlConverter.ConvertHtmlToXaml("Fish &amp", false));
            Assert.Equal(Head + "<Run Text=\"Fish\"/>" + Tail, HtmlToXamlConverter.ConvertHtmlToXaml("Fish<!-- note", false));
        }

        [Fact]
        public void BadlyNestedTagsStillGiveWellFormedXaml()
        {
            // A quoted '>' does not end the tag; an end tag closes the spans opened inside it and
            // unclosed spans are closed at the end.
            string xaml = HtmlToXamlConverter.ConvertHtmlToXaml("<b title=\"a>b\">x<i>y</b>z</i><u/><U>w", true);
            Assert.Equal("<FlowDocument xmlns=\"http://schemas.microsoft.com/winfx/2006/xaml/presentation\"><Paragraph><Bold><Run Text=\"x\"/>"
                + "<Italic><Run Text=\"y\"/></Italic></Bold><Run Text=\"z\"/><Underline><Run Text=\"w\"/></Underline></Paragraph></FlowDocument>", xaml);
            new XmlDocument().LoadXml(xaml);
        }
    }
}
