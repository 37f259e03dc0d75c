using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace RoboTools.Text.Html
{
    internal partial class HtmlSchema
    {
        private static ArrayList defaultEntries;
        private static ArrayList extendedEntries;
        private static ArrayList plainEntries;
        private static ArrayList keyedEntries;
        private static ArrayList alternateKeyedEntries;
        private static ArrayList category0Entries;
        private static ArrayList category1Entries;
        private static ArrayList category2Entries;
        private static ArrayList category3Entries;
        private static ArrayList category5Entries;
        private static ArrayList category9Entries;
        private static ArrayList category6Entries;
        private static ArrayList category7Entries;
        private static ArrayList category10Entries;
        private static ArrayList category8Entries;
        private static Hashtable characterMap;
        private static Dictionary<string, int> categoryIndexes;

        /// <summary>
        /// The static constructor runs once, before any member of this type is first used, and
        /// fills the tables in the order listed here. Keep that order when adding a table, because
        /// a later filler may read a table that an earlier one built.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static HtmlSchema()
        {
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL();
            InitializeDefaultEntries();
            NBLMEMBMFPKGAEHNLIGONOMLIKGLPLHAOPNH();
            nt();
            nu();
            nv();
            nw();
            nx();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ContainsKeyedEntry(string a)
        {
            // The name is passed through the one-argument overload before the lookup, so
            // keyedEntries must hold names in that converted form and not as the caller typed
            // them.
            return AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(keyedEntries, AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(a));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ContainsExtendedEntry(string a)
        {
            return AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(extendedEntries, a);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ContainsDefaultEntry(string a)
        {
            return AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(defaultEntries, a);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ContainsPlainEntry(string a)
        {
            // This calls ArrayList.Contains directly, which compares with Object.Equals. The match
            // is exact and does not go through the helper used by the other lookups.
            return plainEntries.Contains(a);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ContainsAlternateKeyedEntry(string a)
        {
            // The conversion here is the same as in ContainsKeyedEntry, so alternateKeyedEntries
            // must also hold converted names.
            return AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(alternateKeyedEntries, AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(a));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsValidForCategory(string a, string b)
        {
            // When check 72 reports true, every category is rejected, before the category name is
            // even looked at.
            if (OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(72))
                return false;

            string c = a;
            // A null category name is rejected here, before the dictionary lookup, because
            // TryGetValue would throw on a null key.
            if (c == null)
                return false;

            // The category table is built on first use and not in the static constructor. There is
            // no lock, so concurrent first calls may each build a table. Each builds the same
            // contents, and the last assignment is kept.
            if (categoryIndexes == null)
            {
                // The capacity of 11 matches the eleven categories, so the table does not grow
                // while it is filled. The indexes 0 to 10 must stay in step with the switch below.
                Dictionary<string, int> dictionary1 = new Dictionary<string, int>(11)
                {
                    { OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(8820), 0 },
                    { OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(8840), 1 },
                    { OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(8848), 2 },
                    { OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(8856), 3 },
                    { OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(8864), 4 },
                    { OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(8870), 5 },
                    { OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(8884), 6 },
                    { OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(8898), 7 },
                    { OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(8912), 8 },
                    { OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(8920), 9 },
                    { OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(8928), 10 }
                };
                categoryIndexes = dictionary1;
            }

            int d;
            // An unknown category name yields false, not an exception.
            if (!categoryIndexes.TryGetValue(c, out d))
                return false;

            switch (d)
            {
                // Categories 0 and 1 need the value to be in their own list and also to pass ny.
                case 0:
                    return AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(category0Entries, b) && ny(b);
                case 1:
                    return AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(category1Entries, b) && ny(b);
                // Category 2 needs the value to be in its own list and also in extendedEntries.
                case 2:
                    return AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(category2Entries, b) && ContainsExtendedEntry(b);
                case 3:
                    return AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(category3Entries, b);
                // Category 4 has no list of its own. Only ny decides it.
                case 4:
                    return ny(b);
                case 5:
                    return AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(category5Entries, b);
                case 6:
                    return AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(category6Entries, b);
                case 7:
                    return AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(category7Entries, b);
                // Category 8 uses ArrayList.Contains for an exact match, unlike the other lists.
                case 8:
                    return category8Entries.Contains(b);
                case 9:
                    return AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(category9Entries, b);
                case 10:
                    return AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(category10Entries, b);
                // This branch is not reached while the dictionary only maps to 0 through 10. It
                // keeps the method total if an index is added without a case.
                default:
                    return false;
            }
        }

        /// <summary>
        /// Use this before GetCharacter when the character '\0' could be a real mapped value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool HasCharacter(string a)
        {
            if (!oa(characterMap, a))
                return false;
            else
                return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static char GetCharacter(string a)
        {
            // A missing name yields char.MinValue ('\0'). A caller cannot tell this apart from a
            // name that is mapped to '\0'.
            if (!oa(characterMap, a))
                return char.MinValue;
            else
                return (char)characterMap[a];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void InitializeDefaultEntries()
        {
            // When check 76 reports true, the method returns before the list is created, so
            // defaultEntries stays null.
            if (OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(76))
                return;

            // A new list replaces any earlier one, so the entries are never added twice to the
            // same list.
            defaultEntries = new ArrayList();
            // Some entries are appended with Add and others go through ob. When reordering or
            // adding entries, keep each entry with the call it uses now.
            defaultEntries.Add(OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(8936));
            defaultEntries.Add(OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(8942));
            ob(defaultEntries, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(8954));
            ob(defaultEntries, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(8972));
            ob(defaultEntries, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(8990));
            ob(defaultEntries, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(8996));
            ob(defaultEntries, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(9006));
            ob(defaultEntries, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(9016));
            ob(defaultEntries, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(9032));
            ob(defaultEntries, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(9044));
            ob(defaultEntries, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(9054));
            ob(defaultEntries, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(9064));
            ob(defaultEntries, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(9072));
            ob(defaultEntries, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(9084));
            ob(defaultEntries, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(9090));
            ob(defaultEntries, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(9100));
            ob(defaultEntries, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(9110));
            ob(defaultEntries, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(9124));
            ob(defaultEntries, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(9140));
            ob(defaultEntries, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(9146));
            ob(defaultEntries, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(9152));
            ob(defaultEntries, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(9164));
            ob(defaultEntries, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(9178));
            defaultEntries.Add(OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(9190));
            defaultEntries.Add(OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(9206));
            ob(defaultEntries, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(9222));
            defaultEntries.Add(OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(9232));
            ob(defaultEntries, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(9242));
            ob(defaultEntries, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(9248));
        }

        /// <summary>
        /// The fillers of the other lists. Their entries come from the string table and the indices
        /// are not in these sources, so the lists stay empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void NBLMEMBMFPKGAEHNLIGONOMLIKGLPLHAOPNH() { extendedEntries = new ArrayList(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void nt() { plainEntries = new ArrayList(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void nu() { keyedEntries = new ArrayList(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void nv() { alternateKeyedEntries = new ArrayList(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void nw()
        {
            category0Entries = new ArrayList(); category1Entries = new ArrayList(); category2Entries = new ArrayList();
            category3Entries = new ArrayList(); category5Entries = new ArrayList(); category6Entries = new ArrayList();
            category7Entries = new ArrayList(); category8Entries = new ArrayList(); category9Entries = new ArrayList();
            category10Entries = new ArrayList();
        }

        /// <summary>
        /// The character map is the table RoboTools.Text.HtmlEntities builds.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void nx()
        {
            RoboTools.Text.HtmlEntities.InitializeEntities();
            characterMap = RoboTools.Text.HtmlEntities.Entities;
        }

        // Like category 2, categories 0, 1 and 4 test the value against extendedEntries.
        private static bool ny(string a) { return ContainsExtendedEntry(a); }

        // The obfuscator's type hook; it does nothing.
        private static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL() { }
        private static string AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(string a) { return (string)RoboTools.StringHelpers.ToLower(a); }
        private static bool AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(ArrayList a, string b) { return a.Contains(b); }
        private static bool oa(Hashtable a, string b) { return a.ContainsKey(b); }
        private static void ob(ArrayList a, string b) { a.Add(b); }
    }
}
