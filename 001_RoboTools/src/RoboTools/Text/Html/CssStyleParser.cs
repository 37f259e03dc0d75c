using System.Runtime.CompilerServices;
namespace RoboTools.Text.Html
{
    internal static partial class CssStyleParser
    {
        /// <summary>
        /// Returns the first keyword, in array order, that the matcher accepts at the position.
        /// Where keywords overlap, earlier entries win, so the order of each table matters. Returns
        /// null when none match.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string FindKeyword(string[] keywords, string text, ref int position)
        {
            for (int i = 0; i < keywords.Length; i++)
            {
                if (FMEKDMFIAOMOMAGINOBNMBILEHCIOJCMEKFO(keywords[i], text, ref position))
                {
                    return keywords[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Stores the matched keyword under the key. On no match the table is left unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ReadKeyword(string[] keywords, string text, ref int position, System.Collections.Hashtable properties, string key)
        {
            string value = FindKeyword(keywords, text, ref position);
            if (value != null)
            {
                AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)properties, (object)key, (object)value);
            }
        }

        /// <summary>
        /// Reads an optional '-', then digits and dots, then a unit. Returns null when no digit
        /// follows, but the position is not restored, so any skipped whitespace and '-' stay
        /// consumed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string ParseLength(string text, ref int position, bool nonNegative)
        {
            MFGEBBGJFPIPCGADEEEMAILGIOCDEPPIOJCG(text, ref position);
            int start = position;
            if (position < AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)text) && AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)text, position) == '-')
            {
                position++;
            }
            if (position >= AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)text))
            {
                return null;
            }
            if (!mr(text[position]))
            {
                return null;
            }
            // Dots are not counted, so a run like "1.2.3" is taken as one number.
            while (position < AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)text)
                && (mr(AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)text, position)) || AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)text, position) == '.'))
            {
                position++;
            }
            string number = (string)AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)text, start, position - start);
            string unit = FindKeyword(BONFPHKBHNLABECMFILNINJEDFKIEBBOMKII, text, ref position);
            // When no unit keyword follows, a fixed default unit is used instead.
            if (unit == null)
            {
                unit = OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(2412);
            }
            // When nonNegative is set, a negative length yields a fixed replacement string rather
            // than null, so the caller still stores a value.
            if (nonNegative && AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)text, start) == '-')
            {
                return OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(2420);
            }
            return (string)AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)number, (object)unit);
        }

        /// <summary>
        /// Stores the parsed length under the key only when ParseLength returns a value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ReadLength(string text, ref int position, System.Collections.Hashtable properties, string key, bool nonNegative)
        {
            string value = ParseLength(text, ref position, nonNegative);
            if (value != null)
            {
                AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)properties, (object)key, (object)value);
            }
        }

        /// <summary>
        /// Accepts '#' with hex digits, a three-character function prefix, or a colour word.
        /// Returns null when none of these start at the position.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string ParseColor(string text, ref int position)
        {
            MFGEBBGJFPIPCGADEEEMAILGIOCDEPPIOJCG(text, ref position);
            if (position >= AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)text))
            {
                return null;
            }
            int start = position;
            char current = AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)text, position);
            if (current == '#')
            {
                position++;
                while (position < AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)text))
                {
                    char digit = ms(AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)text, position));
                    // Only uppercase A to F is tested, after the character has passed through ms.
                    bool isDecimal = '0' <= digit && digit <= '9';
                    bool isHexLetter = 'A' <= digit && digit <= 'F';
                    if (!isDecimal && !isHexLetter)
                    {
                        break;
                    }
                    position++;
                }
                // A bare '#' with no digits is rejected. The digit count is not limited otherwise,
                // so "#12" and "#1234567" are both returned.
                if (position <= start + 1)
                {
                    return null;
                }
                return (string)AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)text, start, position - start);
            }
            if (position + 3 <= AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)text) && mu(mo(AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)text, position, 3)), (object)OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(2426)))
            {
                // The function form is skipped up to and including ')', or to the end if there is
                // none. A fixed value is returned, not the text that was read.
                while (position < AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)text) && AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)text, position) != ')')
                {
                    position++;
                }
                if (position < AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)text))
                {
                    position++;
                }
                return OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(2436);
            }
            if (!char.IsLetter(current))
            {
                return null;
            }
            // Colour words from the first table are returned as written. A word from the second
            // table is mapped to one fixed value.
            string color = FindKeyword(CMAEGALCAGJOHMBODADGCCIHBLACDAHKJFIA, text, ref position);
            if (color != null)
            {
                return color;
            }
            if (FindKeyword(FCJCBHCABEPAIDAAHHPCIEPFFOFPCKOPNJHP, text, ref position) == null)
            {
                return null;
            }
            return OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(2448);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ReadColor(string text, ref int position, System.Collections.Hashtable properties, string key)
        {
            string value = ParseColor(text, ref position);
            if (value != null)
            {
                AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)properties, (object)key, (object)value);
            }
        }

        /// <summary>
        /// Reads the parts of a shorthand font value in a fixed order, all sharing one position:
        /// style, variant, weight, size, an optional "/line-height", then the family list. Each
        /// reader stores nothing when its part is absent, so omitted leading parts are skipped.
        /// Reordering these calls changes which words each reader sees.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ParseFont(string text, System.Collections.Hashtable properties)
        {
            int position = 0;
            ReadFontStyle(text, ref position, properties);
            ReadFontVariant(text, ref position, properties);
            ReadFontWeight(text, ref position, properties);
            ReadLength(text, ref position, properties, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(2462), true);
            MFGEBBGJFPIPCGADEEEMAILGIOCDEPPIOJCG(text, ref position);
            // A line height is read only directly after a '/' that follows the size.
            if (position < text.Length && AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)text, position) == '/')
            {
                position++;
                ReadLength(text, ref position, properties, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(2484), true);
            }
            ReadFontFamily(text, ref position, properties);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ReadFontStyle(string text, ref int position, System.Collections.Hashtable properties)
        {
            ReadKeyword(LICPBHCKLIKNKPABLCGHEGMAFAKPALNFMBGP, text, ref position, properties, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(2510));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ReadFontVariant(string text, ref int position, System.Collections.Hashtable properties)
        {
            ReadKeyword(DGBLHHBIDEDMKLNMNCEGHENBKBHDOGJAFNKG, text, ref position, properties, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(2534));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ReadFontWeight(string text, ref int position, System.Collections.Hashtable properties)
        {
            ReadKeyword(NBJIIMMOLHBEHHBNDKFELIPBNDOHHHKFKEBL, text, ref position, properties, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(2562));
        }

        /// <summary>
        /// Walks the whole comma-separated family list so the position ends past it, but stores
        /// only the first family found.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ReadFontFamily(string text, ref int position, System.Collections.Hashtable properties)
        {
            string family = null;
            while (position < AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)text))
            {
                string name = FindKeyword(HAEKMKJHGDIBKCAOEALLBMOEFBOIFLKFOBIH, text, ref position);
                if (name == null && position < AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)text))
                {
                    char quote = AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)text, position);
                    if (quote == '"' || quote == '\'')
                    {
                        position++;
                        int quotedStart = position;
                        while (position < AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)text) && AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)text, position) != quote)
                        {
                            position++;
                        }
                        // Quoted names are always rewrapped in double quotes, whatever quote
                        // opened them. An unterminated quote takes the rest of the text.
                        name = (string)mt((object)'"', AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)text, quotedStart, position - quotedStart), (object)'"');
                        // The closing quote is passed over too.
                        if (position < AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)text))
                        {
                            position++;
                        }
                    }
                }
                if (name == null)
                {
                    int start = position;
                    while (position < AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)text)
                        && AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)text, position) != ','
                        && AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)text, position) != ';')
                    {
                        position++;
                    }
                    // Unquoted names run up to the next ',' or ';'. A name that is empty after mp
                    // is treated as no name.
                    if (position > start)
                    {
                        name = (string)mp(AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)text, start, position - start));
                        if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)name) == 0)
                        {
                            name = null;
                        }
                    }
                }
                MFGEBBGJFPIPCGADEEEMAILGIOCDEPPIOJCG(text, ref position);
                if (position < AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)text) && AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)text, position) == ',')
                {
                    position++;
                }
                // Stopping when no name was read also ends the loop when nothing more can be
                // consumed.
                if (name == null)
                {
                    break;
                }
                if (family == null && AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)name) > 0)
                {
                    // Removes one character from each end of a quoted name, so "Arial" becomes
                    // Arial before it is stored.
                    if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)name, 0) == '"' || AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)name, 0) == '\'')
                    {
                        name = (string)AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)name, 1, AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)name) - 2);
                    }
                    family = name;
                }
            }
            if (family != null)
            {
                AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)properties, (object)OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(2588), (object)family);
            }
        }

        /// <summary>
        /// The keyword tables the readers search. Their words come from the string table and the
        /// indices are not in these sources, so the tables stay empty and no keyword matches.
        /// </summary>
        private static readonly string[] BONFPHKBHNLABECMFILNINJEDFKIEBBOMKII = { }, CMAEGALCAGJOHMBODADGCCIHBLACDAHKJFIA = { }, FCJCBHCABEPAIDAAHHPCIEPFFOFPCKOPNJHP = { },
            LICPBHCKLIKNKPABLCGHEGMAFAKPALNFMBGP = { }, DGBLHHBIDEDMKLNMNCEGHENBKBHDOGJAFNKG = { }, NBJIIMMOLHBEHHBNDKFELIPBNDOHHHKFKEBL = { }, HAEKMKJHGDIBKCAOEALLBMOEFBOIFLKFOBIH = { },
            GCALIJKOKPDMOFCPDDJLHJIAKIHGOCFCBEAM = { }, NLNOOOAIHHGFNOBLJGDDAPPEKBFGNNGLBBJL = { }, PDKEHILFCGCAEEBEDCPNLCJHINKNALNFDAKC = { }, AJGOGEPGAKGMAHJKLGPKAIOOCOIDCFEAPDLC = { },
            PHGKIANDNOEIJPPLEOCIHHMGIAKOGPPLAHIC = { }, PDHHOBDKFBCFFLCKMCAIJHOOAABMJEOKJCKD = { }, FAJALFKGIMJLJCKNCIKKJEHGPHKMKDJKLEFA = { }, NMLMCCEHMLCGMJBENIPJKDOJBDGGBBHGPAOI = { },
            JLIKDBNBCHHDKIINPDLCFIADOGDJHEPEMKPK = { };

        /// <summary>
        /// Skips whitespace from the position on.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void MFGEBBGJFPIPCGADEEEMAILGIOCDEPPIOJCG(string text, ref int position)
        {
            while (position < AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)text) && RoboTools.StringHelpers.IsWhiteSpace(AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)text, position)))
            {
                position++;
            }
        }

        /// <summary>
        /// The matcher: after whitespace, accepts the keyword when it stands at the position as a
        /// whole word (no letter or digit follows) and moves past it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool FMEKDMFIAOMOMAGINOBNMBILEHCIOJCMEKFO(string keyword, string text, ref int position)
        {
            MFGEBBGJFPIPCGADEEEMAILGIOCDEPPIOJCG(text, ref position);
            int end = position + AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)keyword);
            if (end > AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)text) || !mu(AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)text, position, end - position), (object)keyword))
            {
                return false;
            }
            if (end < AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)text) && RoboTools.StringHelpers.IsLetterOrDigit(AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)text, end)))
            {
                return false;
            }
            position = end;
            return true;
        }

        // The string helpers called by these names stand in RoboTools.StringHelpers.
        private static int AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object a) { return RoboTools.StringHelpers.GetLength(a); }
        private static char AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object a, int b) { return RoboTools.StringHelpers.CharAt(a, b); }
        private static object AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object a, int b, int c) { return RoboTools.StringHelpers.Substring(a, b, c); }
        private static object AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object a, object b) { return RoboTools.StringHelpers.Concat(a, b); }
        private static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object a, object b, object c) { RoboTools.StringHelpers.SetTableItem(a, b, c); }
        private static bool mr(char a) { return RoboTools.StringHelpers.IsDigit(a); }
        private static char ms(char a) { return RoboTools.StringHelpers.ToUpper(a); }
        private static object mo(object a) { return RoboTools.StringHelpers.ToLower(a); }
        private static bool mu(object a, object b) { return RoboTools.StringHelpers.AreEqual(a, b); }
        private static object mt(object a, object b, object c) { return RoboTools.StringHelpers.Concat3(a, b, c); }
        private static object mp(object a) { return RoboTools.StringHelpers.Trim(a); }
    }
}
