/*
 * Answers name lookups against static string lists and a name-to-character table. The static
 * constructor assigns every list and the table once, in a fixed order, before any member of the
 * class can be used. Keyed and alternate-keyed lookups lower-case the name first, while the other
 * list lookups match the name exactly as given, case-sensitively, through ArrayList.Contains.
 * IsValidForCategory turns a category name into an index from 0 to 10 and tests the value against
 * that index's list, and for some indexes also against extendedEntries. HasCharacter and
 * GetCharacter read the table that HtmlEntities builds.
 */
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace RoboTools.Text.Html
{
    internal partial class HtmlSchema
    {
        /// <summary>
        /// Only InitializeDefaultEntries puts names here, and ContainsDefaultEntry searches it by
        /// exact, case-sensitive match.
        /// </summary>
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
        /// <summary>
        /// Holds the same Hashtable object as HtmlEntities.Entities, because only the reference is
        /// assigned. GetCharacter unboxes its values as char, so each value it reads must be a
        /// boxed char or the cast throws InvalidCastException.
        /// </summary>
        private static Hashtable characterMap;
        /// <summary>
        /// Built on the first IsValidForCategory call rather than in the static constructor. Its
        /// keys use the default string comparer, so category names must match exactly, case
        /// included.
        /// </summary>
        private static Dictionary<string, int> categoryIndexes;

        /// <summary>
        /// The runtime runs this before the first access to any static member. If any step throws,
        /// the type fails to initialize, and every later use raises TypeInitializationException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static HtmlSchema()
        {
            PrepareType();
            InitializeDefaultEntries();
            InitializeExtendedEntries();
            InitializePlainEntries();
            InitializeKeyedEntries();
            InitializeAlternateKeyedEntries();
            InitializeCategoryEntries();
            InitializeCharacterMap();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ContainsKeyedEntry(string name)
        {
            // The name is lower-cased before the lookup, so keyedEntries must hold lower-case
            // names and not names as the caller typed them.
            return ListContains(keyedEntries, ToLower(name));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ContainsExtendedEntry(string name)
        {
            return ListContains(extendedEntries, name);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ContainsDefaultEntry(string name)
        {
            return ListContains(defaultEntries, name);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ContainsPlainEntry(string name)
        {
            // This calls ArrayList.Contains directly, which compares with Object.Equals, as
            // ListContains does for the other lookups.
            return plainEntries.Contains(name);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ContainsAlternateKeyedEntry(string name)
        {
            // The name is lower-cased here as in ContainsKeyedEntry, so alternateKeyedEntries
            // must also hold lower-case names.
            return ListContains(alternateKeyedEntries, ToLower(name));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsValidForCategory(string category, string value)
        {
            // When GetFlag(72) is true, every category is rejected before either argument is
            // looked at.
            if (Obfuscator.StringTable.GetFlag(72))
                return false;

            // This check must come first, because Dictionary.TryGetValue throws
            // ArgumentNullException on a null key.
            if (category == null)
                return false;

            if (categoryIndexes == null)
            {
                // The capacity of 11 matches the eleven names, which map to the indexes 0 through
                // 10 in order.
                categoryIndexes = new Dictionary<string, int>(11)
                {
                    { Obfuscator.StringTable.GetString(8820), 0 },
                    { Obfuscator.StringTable.GetString(8840), 1 },
                    { Obfuscator.StringTable.GetString(8848), 2 },
                    { Obfuscator.StringTable.GetString(8856), 3 },
                    { Obfuscator.StringTable.GetString(8864), 4 },
                    { Obfuscator.StringTable.GetString(8870), 5 },
                    { Obfuscator.StringTable.GetString(8884), 6 },
                    { Obfuscator.StringTable.GetString(8898), 7 },
                    { Obfuscator.StringTable.GetString(8912), 8 },
                    { Obfuscator.StringTable.GetString(8920), 9 },
                    { Obfuscator.StringTable.GetString(8928), 10 }
                };
            }

            int index;
            // A category name that is not in the dictionary yields false and not an exception.
            if (!categoryIndexes.TryGetValue(category, out index))
                return false;

            switch (index)
            {
                // Categories 0 and 1 need the value to be in their own list and also to pass IsExtendedEntry.
                case 0:
                    // Because && short-circuits, IsExtendedEntry only runs when the value is
                    // already in category0Entries. Both tests must pass for a true result.
                    return ListContains(category0Entries, value) && IsExtendedEntry(value);
                case 1:
                    return ListContains(category1Entries, value) && IsExtendedEntry(value);
                case 2:
                    return ListContains(category2Entries, value) && ContainsExtendedEntry(value);
                case 3:
                    return ListContains(category3Entries, value);
                // Category 4 has no list of its own. Only IsExtendedEntry decides it.
                case 4:
                    return IsExtendedEntry(value);
                case 5:
                    return ListContains(category5Entries, value);
                case 6:
                    return ListContains(category6Entries, value);
                case 7:
                    return ListContains(category7Entries, value);
                // Category 8 calls ArrayList.Contains directly, the same test as ListContains.
                case 8:
                    return category8Entries.Contains(value);
                case 9:
                    return ListContains(category9Entries, value);
                case 10:
                    return ListContains(category10Entries, value);
                // This is reached only if categoryIndexes maps a name to a number outside 0 to 10.
                default:
                    return false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool HasCharacter(string name)
        {
            // Matching uses the Hashtable's key comparer. A null name makes Hashtable.ContainsKey
            // throw ArgumentNullException.
            if (!TableContains(characterMap, name))
                return false;
            else
                return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static char GetCharacter(string name)
        {
            // An unknown name returns char.MinValue ('\0'). A caller cannot tell a missing name
            // from one mapped to '\0' unless it calls HasCharacter first.
            if (!TableContains(characterMap, name))
                return char.MinValue;
            else
                return (char)characterMap[name];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void InitializeDefaultEntries()
        {
            // When GetFlag(76) is true, the method returns before the list is created.
            if (Obfuscator.StringTable.GetFlag(76))
                return;

            // ArrayList keeps duplicates and insertion order. Order does not change any Contains
            // result, but every list lookup is a linear scan.
            defaultEntries = new ArrayList();
            // Some entries are appended with Add and others go through AddEntry. When reordering or
            // adding entries, keep each entry with the call it uses now.
            defaultEntries.Add(Obfuscator.StringTable.GetString(8936));
            defaultEntries.Add(Obfuscator.StringTable.GetString(8942));
            AddEntry(defaultEntries, Obfuscator.StringTable.GetString(8954));
            AddEntry(defaultEntries, Obfuscator.StringTable.GetString(8972));
            AddEntry(defaultEntries, Obfuscator.StringTable.GetString(8990));
            AddEntry(defaultEntries, Obfuscator.StringTable.GetString(8996));
            AddEntry(defaultEntries, Obfuscator.StringTable.GetString(9006));
            AddEntry(defaultEntries, Obfuscator.StringTable.GetString(9016));
            AddEntry(defaultEntries, Obfuscator.StringTable.GetString(9032));
            AddEntry(defaultEntries, Obfuscator.StringTable.GetString(9044));
            AddEntry(defaultEntries, Obfuscator.StringTable.GetString(9054));
            AddEntry(defaultEntries, Obfuscator.StringTable.GetString(9064));
            AddEntry(defaultEntries, Obfuscator.StringTable.GetString(9072));
            AddEntry(defaultEntries, Obfuscator.StringTable.GetString(9084));
            AddEntry(defaultEntries, Obfuscator.StringTable.GetString(9090));
            AddEntry(defaultEntries, Obfuscator.StringTable.GetString(9100));
            AddEntry(defaultEntries, Obfuscator.StringTable.GetString(9110));
            AddEntry(defaultEntries, Obfuscator.StringTable.GetString(9124));
            AddEntry(defaultEntries, Obfuscator.StringTable.GetString(9140));
            AddEntry(defaultEntries, Obfuscator.StringTable.GetString(9146));
            AddEntry(defaultEntries, Obfuscator.StringTable.GetString(9152));
            AddEntry(defaultEntries, Obfuscator.StringTable.GetString(9164));
            AddEntry(defaultEntries, Obfuscator.StringTable.GetString(9178));
            defaultEntries.Add(Obfuscator.StringTable.GetString(9190));
            defaultEntries.Add(Obfuscator.StringTable.GetString(9206));
            AddEntry(defaultEntries, Obfuscator.StringTable.GetString(9222));
            defaultEntries.Add(Obfuscator.StringTable.GetString(9232));
            AddEntry(defaultEntries, Obfuscator.StringTable.GetString(9242));
            AddEntry(defaultEntries, Obfuscator.StringTable.GetString(9248));
        }

        /// <summary>
        /// The fillers of the other lists; they leave the lists empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void InitializeExtendedEntries() { extendedEntries = new ArrayList(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void InitializePlainEntries() { plainEntries = new ArrayList(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void InitializeKeyedEntries() { keyedEntries = new ArrayList(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void InitializeAlternateKeyedEntries() { alternateKeyedEntries = new ArrayList(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void InitializeCategoryEntries()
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
        private static void InitializeCharacterMap()
        {
            // The call comes before Entities is read, so the reference taken is the table this
            // call builds.
            RoboTools.Text.HtmlEntities.InitializeEntities();
            characterMap = RoboTools.Text.HtmlEntities.Entities;
        }

        // Like category 2, categories 0, 1 and 4 test the value against extendedEntries.
        private static bool IsExtendedEntry(string value) { return ContainsExtendedEntry(value); }

        // The obfuscator's type hook; it does nothing.
        private static void PrepareType() { }
        /// <summary>
        /// The result is cast to string, so a result that is not a string would throw
        /// InvalidCastException.
        /// </summary>
        private static string ToLower(string text) { return (string)RoboTools.StringHelpers.ToLower(text); }
        /// <summary>
        /// ArrayList.Contains compares each element with Equals, which for strings is ordinal and
        /// case-sensitive. A null value matches a null element.
        /// </summary>
        private static bool ListContains(ArrayList list, string value) { return list.Contains(value); }
        /// <summary>
        /// Hashtable.ContainsKey throws ArgumentNullException when the key is null.
        /// </summary>
        private static bool TableContains(Hashtable table, string key) { return table.ContainsKey(key); }
        /// <summary>
        /// Appends to the end of the list, exactly as list.Add does, so entries added through it
        /// and through Add land in the same sequence.
        /// </summary>
        private static void AddEntry(ArrayList list, string value) { list.Add(value); }
    }
}
