namespace RoboTools.Text.Html
{
    /// <summary>
    /// The kind of the token HtmlTokenizer last read (its TokenType).
    /// </summary>
    internal enum HtmlTokenType
    {
        EndOfInput,
        Text,
        Comment,
        StartTag,
        EndTag,
        Name,
        Assign,
        Value,
        TagEnd,
        EmptyTagEnd
    }
}
