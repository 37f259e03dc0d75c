namespace HMGPDNEDBMFHEINJKEFGFDBBPEEJFFBAIPFO
{
    /// <summary>
    /// The kind of the token HtmlTokenizer last read (its TokenType).
    /// </summary>
    internal enum FGFNBLJGJJMFCBJDKGOHJDIHEPBBJLBFGLIC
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
