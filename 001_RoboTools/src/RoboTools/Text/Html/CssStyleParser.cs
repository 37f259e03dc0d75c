/*
 * Reads a font shorthand of the CSS kind out of a string into a Hashtable, one entry per
 * recognised part, each under a key taken from the string table. A single int position, passed by
 * ref through every reader, is the shared cursor: each reader skips whitespace and tries to
 * consume its part. On success it stores a value and leaves the cursor after it; otherwise it
 * stores nothing. ParseFont calls the readers in a fixed order (style, variant, weight, size, an
 * optional '/'-prefixed second length, then family), so each part is only looked for after the
 * ones before it. Keyword parts go through FindKeyword and MatchKeyword, while lengths and colours
 * have their own scanners.
 */
using System.Runtime.CompilerServices;
namespace RoboTools.Text.Html
{
    internal static partial class CssStyleParser
    {
        /// <summary>
        /// Tries each keyword in array order and returns the first one MatchKeyword accepts, with
        /// the cursor moved past it. On no match it returns null, but the cursor may already sit
        /// past leading whitespace, since each attempt skips it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string FindKeyword(string[] keywords, string text, ref int position)
        {
            for (int i = 0; i < keywords.Length; i++)
            {
                if (MatchKeyword(keywords[i], text, ref position))
                {
                    return keywords[i];
                }
            }
            return null;
        }

        /// <summary>
        /// With no match the table is left untouched, so any earlier value stored under that key
        /// survives.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ReadKeyword(string[] keywords, string text, ref int position, System.Collections.Hashtable properties, string key)
        {
            string value = FindKeyword(keywords, text, ref position);
            if (value != null)
            {
                SetTableItem(properties, key, value);
            }
        }

        /// <summary>
        /// Reads an optional '-', then a run of digits and dots, then an optional unit keyword, and
        /// returns the number text joined with the unit. It returns null when no digit follows the
        /// sign, and the cursor stays past the whitespace and sign it has already read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string ParseLength(string text, ref int position, bool nonNegative)
        {
            SkipWhiteSpace(text, ref position);
            int start = position;
            if (position < GetLength(text) && CharAt(text, position) == '-')
            {
                position++;
            }
            if (position >= GetLength(text))
            {
                return null;
            }
            if (!IsDigit(text[position]))
            {
                return null;
            }
            // Dots are accepted within the run, so "12.5em" yields the number text "12.5" and
            // leaves the cursor on 'e'.
            while (position < GetLength(text)
                && (IsDigit(CharAt(text, position)) || CharAt(text, position) == '.'))
            {
                position++;
            }
            string number = (string)Substring(text, start, position - start);
            string unit = FindKeyword(LengthUnits, text, ref position);
            // When no unit keyword matches, a fixed unit string from the table is appended, so a
            // bare "12" becomes "12" followed by that string.
            if (unit == null)
            {
                unit = Obfuscator.StringTable.GetString(2412);
            }
            // The sign test comes after the number and unit are consumed, so a rejected negative
            // still moves the cursor past them. The caller then gets a fixed table string instead
            // of null, and ReadLength stores it like any other value.
            if (nonNegative && CharAt(text, start) == '-')
            {
                return Obfuscator.StringTable.GetString(2420);
            }
            return (string)Concat(number, unit);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ReadLength(string text, ref int position, System.Collections.Hashtable properties, string key, bool nonNegative)
        {
            // Only a null result, meaning no digits were found, keeps the key from being set.
            string value = ParseLength(text, ref position, nonNegative);
            if (value != null)
            {
                SetTableItem(properties, key, value);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string ParseColor(string text, ref int position)
        {
            SkipWhiteSpace(text, ref position);
            if (position >= GetLength(text))
            {
                return null;
            }
            int start = position;
            char current = CharAt(text, position);
            if (current == '#')
            {
                position++;
                // Hex digits are tested after ToUpper, but the returned slice keeps its original
                // case, so "#1a2B" comes back as "#1a2B".
                while (position < GetLength(text))
                {
                    char digit = ToUpper(CharAt(text, position));
                    // Only uppercase A to F is tested, after the character has passed through ToUpper.
                    bool isDecimal = '0' <= digit && digit <= '9';
                    bool isHexLetter = 'A' <= digit && digit <= 'F';
                    if (!isDecimal && !isHexLetter)
                    {
                        break;
                    }
                    position++;
                }
                // A lone '#' gives null, with the cursor already moved past it.
                if (position <= start + 1)
                {
                    return null;
                }
                return (string)Substring(text, start, position - start);
            }
            // The prefix is lower-cased before the comparison, so letter case does not matter.
            // Everything up to and including ')' is skipped and replaced by one fixed table
            // string, so the arguments are not kept. If there is no ')', the cursor ends at the
            // end of the text.
            if (position + 3 <= GetLength(text) && AreEqual(ToLower(Substring(text, position, 3)), Obfuscator.StringTable.GetString(2426)))
            {
                while (position < GetLength(text) && CharAt(text, position) != ')')
                {
                    position++;
                }
                if (position < GetLength(text))
                {
                    position++;
                }
                return Obfuscator.StringTable.GetString(2436);
            }
            // A colour name has to start with a letter; any other character is rejected here
            // without being consumed.
            if (!char.IsLetter(current))
            {
                return null;
            }
            string color = FindKeyword(ColorNames, text, ref position);
            if (color != null)
            {
                return color;
            }
            // Names in the second table are consumed, but each of them maps to the same fixed
            // table string.
            if (FindKeyword(ReplacedColorNames, text, ref position) == null)
            {
                return null;
            }
            return Obfuscator.StringTable.GetString(2448);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ReadColor(string text, ref int position, System.Collections.Hashtable properties, string key)
        {
            string value = ParseColor(text, ref position);
            if (value != null)
            {
                SetTableItem(properties, key, value);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ParseFont(string text, System.Collections.Hashtable properties)
        {
            // Every part is optional. A reader that finds nothing leaves the cursor for the next
            // one, so the call order decides what each position may hold, and both lengths are
            // read as non-negative.
            int position = 0;
            ReadFontStyle(text, ref position, properties);
            ReadFontVariant(text, ref position, properties);
            ReadFontWeight(text, ref position, properties);
            ReadLength(text, ref position, properties, Obfuscator.StringTable.GetString(2462), true);
            SkipWhiteSpace(text, ref position);
            // The second length is only read after a '/', which is consumed first. Without it, the
            // family reader starts right after the size.
            if (position < text.Length && CharAt(text, position) == '/')
            {
                position++;
                ReadLength(text, ref position, properties, Obfuscator.StringTable.GetString(2484), true);
            }
            ReadFontFamily(text, ref position, properties);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ReadFontStyle(string text, ref int position, System.Collections.Hashtable properties)
        {
            // Style, variant and weight are each a ReadKeyword call with their own table and key.
            ReadKeyword(FontStyles, text, ref position, properties, Obfuscator.StringTable.GetString(2510));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ReadFontVariant(string text, ref int position, System.Collections.Hashtable properties)
        {
            ReadKeyword(FontVariants, text, ref position, properties, Obfuscator.StringTable.GetString(2534));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ReadFontWeight(string text, ref int position, System.Collections.Hashtable properties)
        {
            ReadKeyword(FontWeights, text, ref position, properties, Obfuscator.StringTable.GetString(2562));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ReadFontFamily(string text, ref int position, System.Collections.Hashtable properties)
        {
            string family = null;
            while (position < GetLength(text))
            {
                string name = FindKeyword(FontFamilies, text, ref position);
                if (name == null && position < GetLength(text))
                {
                    char quote = CharAt(text, position);
                    if (quote == '"' || quote == '\'')
                    {
                        position++;
                        int quotedStart = position;
                        while (position < GetLength(text) && CharAt(text, position) != quote)
                        {
                            position++;
                        }
                        // Quoted names are rewrapped in double quotes whichever quote opened them,
                        // so 'Arial' becomes "Arial". An unclosed quote runs to the end of the
                        // text.
                        name = (string)Concat3('"', Substring(text, quotedStart, position - quotedStart), '"');
                        // The closing quote is passed over too.
                        if (position < GetLength(text))
                        {
                            position++;
                        }
                    }
                }
                if (name == null)
                {
                    int start = position;
                    while (position < GetLength(text)
                        && CharAt(text, position) != ','
                        && CharAt(text, position) != ';')
                    {
                        position++;
                    }
                    // Unquoted names run up to the next ',' or ';'. A name that is empty after Trim
                    // is treated as no name.
                    if (position > start)
                    {
                        name = (string)Trim(Substring(text, start, position - start));
                        if (GetLength(name) == 0)
                        {
                            name = null;
                        }
                    }
                }
                // A comma after the entry is consumed even when no name was found, before the loop
                // decides whether to stop.
                SkipWhiteSpace(text, ref position);
                if (position < GetLength(text) && CharAt(text, position) == ',')
                {
                    position++;
                }
                // No name here means the cursor sat on ';', at the end of the text, or on an empty
                // entry such as ", ", so reading stops.
                if (name == null)
                {
                    break;
                }
                // For "'Times New', serif" the first pass yields "Times New" in double quotes,
                // which is stripped to Times New and stored. Then "serif" is read and ignored.
                if (family == null && GetLength(name) > 0)
                {
                    if (CharAt(name, 0) == '"' || CharAt(name, 0) == '\'')
                    {
                        name = (string)Substring(name, 1, GetLength(name) - 2);
                    }
                    family = name;
                }
            }
            if (family != null)
            {
                SetTableItem(properties, Obfuscator.StringTable.GetString(2588), family);
            }
        }

        /// <summary>
        /// The keyword tables the readers search. They are empty, so no keyword matches.
        /// </summary>
        private static readonly string[] LengthUnits = { }, ColorNames = { }, ReplacedColorNames = { },
            FontStyles = { }, FontVariants = { }, FontWeights = { }, FontFamilies = { },
            FirstTokens = { }, SecondTokens = { }, FlagNames = { }, FirstGroupKeywords = { },
            SecondGroupKeywords = { }, ThirdGroupKeywords = { }, FourthGroupKeywords = { }, FifthGroupKeywords = { },
            ListTokens = { };

        /// <summary>
        /// Skips whitespace from the position on.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void SkipWhiteSpace(string text, ref int position)
        {
            // The loop stops at the end of the text, so a position that is already at or past the
            // end is left as it is.
            while (position < GetLength(text) && RoboTools.StringHelpers.IsWhiteSpace(CharAt(text, position)))
            {
                position++;
            }
        }

        /// <summary>
        /// The matcher: after whitespace, accepts the keyword when it stands at the position as a
        /// whole word (no letter or digit follows) and moves past it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool MatchKeyword(string keyword, string text, ref int position)
        {
            // Whitespace is skipped even when the match then fails, which is why a failed
            // FindKeyword can still move the cursor.
            SkipWhiteSpace(text, ref position);
            int end = position + GetLength(keyword);
            // The keyword must fit before the end of the text, and the slice of the same length
            // must equal it as a whole.
            if (end > GetLength(text) || !AreEqual(Substring(text, position, end - position), keyword))
            {
                return false;
            }
            // A following letter or digit rejects the match, so a keyword that only begins a
            // longer word, such as "bold" inside "bolder", does not match.
            if (end < GetLength(text) && RoboTools.StringHelpers.IsLetterOrDigit(CharAt(text, end)))
            {
                return false;
            }
            position = end;
            return true;
        }

        // These forward to RoboTools.StringHelpers.
        private static int GetLength(object text) { return RoboTools.StringHelpers.GetLength(text); }
        private static char CharAt(object text, int index) { return RoboTools.StringHelpers.CharAt(text, index); }
        private static object Substring(object text, int start, int length) { return RoboTools.StringHelpers.Substring(text, start, length); }
        private static object Concat(object first, object second) { return RoboTools.StringHelpers.Concat(first, second); }
        private static void SetTableItem(object table, object key, object value) { RoboTools.StringHelpers.SetTableItem(table, key, value); }
        private static bool IsDigit(char c) { return RoboTools.StringHelpers.IsDigit(c); }
        private static char ToUpper(char c) { return RoboTools.StringHelpers.ToUpper(c); }
        private static object ToLower(object text) { return RoboTools.StringHelpers.ToLower(text); }
        private static bool AreEqual(object first, object second) { return RoboTools.StringHelpers.AreEqual(first, second); }
        private static object Concat3(object first, object second, object third) { return RoboTools.StringHelpers.Concat3(first, second, third); }
        private static object Trim(object text) { return RoboTools.StringHelpers.Trim(text); }
    }
}
