/*
 * Splits an HTML string into tokens. It reads one character at a time and keeps one character of
 * lookahead. Advance moves the cursor and decodes a character reference into one character. It
 * sets isEntity so that a decoded '<', '>' or quote is never read as markup. ReadContent reads
 * text, tag openers, comments and skipped sections. ReadTagContent reads names and tag ends inside
 * a tag, and ReadAssign and ReadAttributeValue read attribute parts. Each read clears the shared
 * buffer, sets tokenType and leaves the cursor on the first character it did not use. Value and
 * TokenType then report that token.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;

namespace RoboTools.Text.Html
{
    internal partial class HtmlTokenizer
    {
        /// <summary>
        /// Source of characters; Read returns -1 once the text is used up.
        /// </summary>
        private StringReader reader;
        /// <summary>
        /// Code of the character at the cursor, or -1 at end of input, which IsEof tests. After a
        /// decoded reference it holds the reference's value.
        /// </summary>
        private int currentCode;
        private char current;
        private int nextCode;
        private char next;
        /// <summary>
        /// The character the cursor left last. SkipSpace and ReadComment use it with current and
        /// next to match three-character ends such as "]]&gt;" and "--&gt;".
        /// </summary>
        private char previous;
        /// <summary>
        /// Collapses runs of whitespace in text to one space. It starts true, so whitespace at the
        /// very start of the input is dropped.
        /// </summary>
        private bool lastWasSpace;
        /// <summary>
        /// True only while current came from a character reference. The markup checks test it so
        /// that "&amp;lt;" is plain text rather than a tag start.
        /// </summary>
        private bool isEntity;
        /// <summary>
        /// Text of the current token, shared by every read method and cleared at the start of most
        /// of them.
        /// </summary>
        private StringBuilder buffer;
        private HtmlTokenType tokenType;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal HtmlTokenizer(string text)
        {
            InitializeRuntime();
            PrepareInstance(this);
            reader = new StringReader(text);
            // Zero rather than -1, so the Advance at the end of the constructor does not throw.
            currentCode = 0;
            current = ' ';
            // The first character goes into the lookahead; the Advance below moves it into
            // current.
            nextCode = Read(reader);
            next = (char)nextCode;
            previous = ' ';
            lastWasSpace = true;
            buffer = new StringBuilder(100);
            tokenType = HtmlTokenType.Text;
            // For empty text, currentCode becomes -1 here, so the first ReadContent reports
            // EndOfInput.
            Advance();
        }

        internal HtmlTokenType TokenType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return tokenType; }
        }

        /// <summary>
        /// Builds a new string from the buffer on each call.
        /// </summary>
        internal string Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return buffer.ToString(); }
        }

        private char Current
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return current; }
        }

        private bool IsEof
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return currentCode == -1; }
        }

        /// <summary>
        /// A '&lt;' starts a tag only when '/' or a name-start character follows it. For example,
        /// in "a &lt; b" the '&lt;' stays text.
        /// </summary>
        private bool IsTagStart
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return current == '<' && (next == '/' || IsNameStart(next)) && !isEntity; }
        }

        private bool IsTagEnd
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (current == '>' || (current == '/' && next == '>')) && !isEntity; }
        }

        /// <summary>
        /// Matches "&lt;!", which opens a comment, a CDATA section or a declaration such as a
        /// doctype.
        /// </summary>
        private bool IsDeclarationStart
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return current == '<' && next == '!' && !IsEntity; }
        }

        private bool IsEntity
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return isEntity; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ReadContent()
        {
            if (!Obfuscator.StringTable.GetFlag(52))
            {
                return;
            }

            SetLength(buffer, 0);
            if (IsEof)
            {
                tokenType = HtmlTokenType.EndOfInput;
                return;
            }

            // Only '<' is used up here, and also '/' for an end tag. The tag name is left for
            // ReadTagContent.
            if (IsTagStart)
            {
                Advance();
                if (Current == '/')
                {
                    AppendText(buffer, Obfuscator.StringTable.GetString(8688));
                    tokenType = HtmlTokenType.EndTag;
                    Advance();
                    lastWasSpace = false;
                }
                else
                {
                    tokenType = HtmlTokenType.StartTag;
                    AppendText(buffer, Obfuscator.StringTable.GetString(8696));
                    // After a start tag, whitespace that opens the next text is dropped unless a
                    // "/>" read in between clears this flag. After an end tag that whitespace
                    // becomes one space.
                    lastWasSpace = true;
                }
                return;
            }

            // After this Advance, current is '!' and next is the character after it. For example
            // "<!--" gives '-' and leads to ReadComment.
            if (IsDeclarationStart)
            {
                Advance();
                if (next == '[')
                {
                    SkipCData();
                }
                else if (next == '-')
                {
                    ReadComment();
                }
                else
                {
                    SkipDeclaration();
                }
                return;
            }

            // Text runs until a tag or declaration start or the end of input. A '<' that starts
            // neither, such as in "1 < 2", stays in the text.
            tokenType = HtmlTokenType.Text;
            while (!IsTagStart && !IsEof && !IsDeclarationStart)
            {
                // A "<?...?>" section inside text is skipped without ending the token, so the text
                // on both sides joins into one Text value.
                if (Current == '<' && !IsEntity && next == '?')
                {
                    SkipProcessingInstruction();
                    continue;
                }

                // Every character up to and including space, control characters among them, counts
                // as whitespace. For example "a \n\t b" becomes "a b".
                if (Current <= ' ')
                {
                    if (!lastWasSpace)
                    {
                        buffer.Append(' ');
                    }
                    lastWasSpace = true;
                }
                else
                {
                    AppendChar(buffer, Current);
                    lastWasSpace = false;
                }
                Advance();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ReadTagContent()
        {
            if (!Obfuscator.StringTable.GetFlag(56))
            {
                return;
            }

            SetLength(buffer, 0);
            if (IsEof)
            {
                tokenType = HtmlTokenType.EndOfInput;
                return;
            }

            // Sets the token type according to what follows the skipped space. '>' gives TagEnd,
            // "/>" gives EmptyTagEnd and a name-start character gives a Name. Any other single
            // character becomes a one-character Value and is used up.
            SkipSpace();
            // A '>' decoded from "&gt;" does not end the tag.
            if (Current == '>' && !IsEntity)
            {
                tokenType = HtmlTokenType.TagEnd;
                buffer.Append('>');
                Advance();
                return;
            }

            if (Current == '/' && next == '>')
            {
                tokenType = HtmlTokenType.EmptyTagEnd;
                AppendText(buffer, Obfuscator.StringTable.GetString(8702));
                Advance();
                Advance();
                lastWasSpace = false;
                return;
            }

            if (IsNameStart(Current))
            {
                tokenType = HtmlTokenType.Name;
                // Reads a whole name. For example, at "href=..." it gives Name "href" and stops at
                // '='.
                while (IsNameChar(Current))
                {
                    if (IsEof)
                    {
                        return;
                    }
                    AppendChar(buffer, Current);
                    Advance();
                }
                return;
            }

            // This catches characters such as '=' or a stray quote. Taking one each call means the
            // cursor always moves forward.
            tokenType = HtmlTokenType.Value;
            AppendChar(buffer, Current);
            Advance();
        }

        /// <summary>
        /// The token is always Assign with value "=". The '=' is used up only when it is really
        /// there after the spaces.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ReadAssign()
        {
            buffer.Length = 0;
            AppendChar(buffer, '=');
            tokenType = HtmlTokenType.Assign;
            SkipSpace();
            if (Current == '=')
            {
                Advance();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ReadAttributeValue()
        {
            if (Obfuscator.StringTable.GetFlag(60))
            {
                return;
            }

            SetLength(buffer, 0);
            SkipSpace();
            tokenType = HtmlTokenType.Value;

            // A quoted value runs to the matching quote. For example 'a "b"' gives a "b". If the
            // quote is never closed, the value runs to the end of input.
            if ((Current == '\'' || Current == '"') && !IsEntity)
            {
                char quote = Current;
                Advance();
                // A quote produced by a character reference does not close the value, so &quot;
                // can appear inside a "..." value.
                while (Current != quote || IsEntity)
                {
                    if (IsEof)
                    {
                        break;
                    }
                    AppendChar(buffer, Current);
                    Advance();
                }
                if (Current == quote)
                {
                    Advance();
                }
                return;
            }

            // An unquoted value stops at whitespace, '>' or the end of input.
            while (!IsEof && !IsWhiteSpace(Current) && Current != '>')
            {
                AppendChar(buffer, Current);
                Advance();
            }
        }

        /// <summary>
        /// Moves next into current and reads a new lookahead. When the new current is '&amp;', it
        /// tries to read a reference, which may use up several more lookahead characters.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Advance()
        {
            if (!Obfuscator.StringTable.GetFlag(64))
            {
                return;
            }

            // Moving past the end is an error; the loops test IsEof before they call Advance.
            if (currentCode == -1)
            {
                throw new InvalidOperationException(Obfuscator.StringTable.GetString(8710));
            }

            previous = current;
            current = next;
            currentCode = nextCode;
            isEntity = false;
            ReadNext();
            if (current != '&')
            {
                return;
            }

            // For example "&#65;": current is '&' and next is '#'. The loop reads "65", next is
            // ';', and current becomes 'A'.
            if (next == '#')
            {
                int value = 0;
                ReadNext();
                // Only decimal references are read, up to 7 digits. For example "&#65;" yields 'A'
                // with currentCode 65. Larger values are truncated when cast to char.
                for (int count = 0; count < 7 && IsDigit(next); count++)
                {
                    value = 10 * value + (nextCode - 48);
                    ReadNext();
                }

                // Without a closing ';', the '&', the '#' and the digits are dropped. Current
                // becomes the character after them, so "&#65x" moves straight to 'x'.
                if (next == ';')
                {
                    ReadNext();
                    currentCode = value;
                    current = (char)currentCode;
                    isEntity = true;
                }
                else
                {
                    current = next;
                    currentCode = nextCode;
                    ReadNext();
                    isEntity = false;
                }
                return;
            }

            // A '&' followed by neither '#' nor a letter stays a plain '&', as in "a & b".
            if (!IsLetter(next))
            {
                return;
            }

            string name = "";
            // Named references are read up to 10 letters or digits. For example "&amp;" reads the
            // name "amp" and then checks it against the known names.
            for (int count = 0; count < 10 && (IsLetter(next) || IsDigit(next)); count++)
            {
                name = (string)Concat(name, next);
                ReadNext();
            }

            // As with numeric references, an unclosed name is dropped. For example "&amp x" moves
            // to the space.
            if (next != ';')
            {
                current = next;
                currentCode = nextCode;
                ReadNext();
                isEntity = false;
                return;
            }

            ReadNext();
            // A name closed by ';' but not known, such as "&foo;x", is dropped along with its ';',
            // and current becomes 'x'.
            if (IsKnownEntity(name))
            {
                current = DecodeEntity(name);
                currentCode = current;
                isEntity = true;
            }
            else
            {
                current = next;
                currentCode = nextCode;
                ReadNext();
                isEntity = false;
            }
        }

        /// <summary>
        /// Reads one more character into the lookahead, but only until the end has been seen. After
        /// that every call leaves next and nextCode unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ReadNext()
        {
            if (nextCode == -1)
            {
                return;
            }

            nextCode = Read(reader);
            next = (char)nextCode;
        }

        /// <summary>
        /// Skips whitespace. A "&lt;?" or "&lt;!" section met along the way is passed over as if it
        /// were whitespace. A '[' after '!' is scanned up to "]]&gt;", and anything else up to the
        /// next '&gt;'.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SkipSpace()
        {
            while (true)
            {
                if (current == '<' && (next == '?' || next == '!'))
                {
                    Advance();
                    if (next == '[')
                    {
                        while (!IsEof && !(previous == ']' && current == ']' && next == '>'))
                        {
                            Advance();
                        }
                    }
                    else
                    {
                        while (!IsEof && current != '>')
                        {
                            Advance();
                        }
                    }

                    if (current == '>')
                    {
                        Advance();
                    }
                }

                if (!IsWhiteSpace(Current))
                {
                    return;
                }
                Advance();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IsNameStart(char c)
        {
            return c == '_' || IsLetter(c);
        }

        /// <summary>
        /// IsCombiningChar and IsExtender return false for every input. Names are therefore made of
        /// letters, digits, '_', '.', '-' and ':'.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IsNameChar(char c)
        {
            return IsNameStart(c) || c == '.' || c == '-' || c == ':' || IsDigit(c) || IsCombiningChar(c) || IsExtender(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IsCombiningChar(char c)
        {
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IsExtender(char c)
        {
            return false;
        }

        /// <summary>
        /// Entered with current '!' and next '['; the two Advances pass "![". The section up to
        /// "]&gt;" is skipped, both closing characters are used up, and an empty Text token is
        /// produced, so CDATA content is not kept.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SkipCData()
        {
            tokenType = HtmlTokenType.Text;
            SetLength(buffer, 0);
            Advance();
            Advance();
            while (current != ']' || next != '>')
            {
                if (IsEof)
                {
                    return;
                }
                Advance();
            }

            if (IsEof)
            {
                return;
            }
            Advance();
            Advance();
        }

        /// <summary>
        /// Entered with current '!'; the three Advances pass "!--". The text is copied until
        /// "--&gt;" or "!&gt;", or until the end of input. For example "&lt;!--a--b--&gt;" gives
        /// the Comment "a--b", and "&lt;!--a!&gt;" gives "a".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ReadComment()
        {
            if (!Obfuscator.StringTable.GetFlag(68))
            {
                return;
            }

            tokenType = HtmlTokenType.Comment;
            SetLength(buffer, 0);
            Advance();
            Advance();
            Advance();
            while (true)
            {
                if (!IsEof && !(current == '-' && next == '-') && !(current == '!' && next == '>'))
                {
                    AppendChar(buffer, Current);
                    Advance();
                    continue;
                }

                // Input that ends inside the comment ends it there.
                if (IsEof)
                {
                    break;
                }

                // Moving on puts the first of the two characters in previous, so the whole ending
                // can be tested.
                Advance();
                if (previous == '-' && current == '-' && next == '>')
                {
                    Advance();
                    break;
                }

                if (previous == '!' && current == '>')
                {
                    break;
                }

                // The pair did not end the comment, so its first character is kept and the scan
                // goes on from the second.
                AppendChar(buffer, previous);
            }

            if (current == '>')
            {
                Advance();
            }
        }

        /// <summary>
        /// Skips a declaration such as "&lt;!DOCTYPE html&gt;" up to the first '&gt;' not produced
        /// by a reference. The result is an empty Text token.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SkipDeclaration()
        {
            tokenType = HtmlTokenType.Text;
            SetLength(buffer, 0);
            Advance();
            while ((current != '>' || isEntity) && !IsEof)
            {
                Advance();
            }

            if (!IsEof)
            {
                Advance();
            }
        }

        /// <summary>
        /// Entered at '&lt;' with next '?'; the two Advances pass "&lt;?". The scan stops at
        /// "?&gt;" or "/&gt;" and uses up both characters. At end of input it stops where it is.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SkipProcessingInstruction()
        {
            Advance();
            Advance();
            while (!((current == '?' || current == '/') && next == '>'))
            {
                if (IsEof)
                {
                    return;
                }
                Advance();
            }

            if (IsEof)
            {
                return;
            }
            Advance();
            Advance();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeRuntime()
        {
            RuntimeHooks.RuntimeSetup.Initialize();
        }

        /// <summary>
        /// Returns the next character code, or -1 at the end, which the tokenizer uses as its end
        /// marker.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int Read(object textReader)
        {
            return ((TextReader)textReader).Read();
        }

        // The obfuscator's per-instance hook; it does nothing.
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PrepareInstance(object instance)
        {
        }

        internal static bool AlwaysTrue()
        {
            return true;
        }

        internal static bool AlwaysFalse()
        {
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLength(object builder, int length)
        {
            ((StringBuilder)builder).Length = length;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object AppendText(object builder, object text)
        {
            return ((StringBuilder)builder).Append((string)text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object AppendChar(object builder, char c)
        {
            return ((StringBuilder)builder).Append(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsWhiteSpace(char c)
        {
            return char.IsWhiteSpace(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsDigit(char c)
        {
            return char.IsDigit(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsLetter(char c)
        {
            return char.IsLetter(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object Concat(object first, object second)
        {
            // With a boxed char as the second argument, this gives the name with that character
            // appended, as Advance needs when it builds a reference name.
            return string.Concat(first, second);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsKnownEntity(object name)
        {
            // Advance calls DecodeEntity only after this returns true for the same name.
            return HtmlSchema.HasCharacter((string)name);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static char DecodeEntity(object name)
        {
            return HtmlSchema.GetCharacter((string)name);
        }
    }
}
