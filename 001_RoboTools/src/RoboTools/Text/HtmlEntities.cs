/*
 * Fills a static name-to-character Hashtable, pulling each key string by integer index from
 * StringPool and pairing it with one char literal. InitializeEntities must run before Entities is
 * read, because the field is assigned only inside that method. The method first asks
 * StringPool.Check(100) and stops early when it returns false, so the table may never be built.
 * Entries go in through two routes: AddEntity, which throws on a repeated key, and the Hashtable
 * indexer, which overwrites one. StringPool passes each index to StringTable.GetString and GetFlag
 * and returns their results unchanged.
 */
using System.Collections;
using System.Runtime.CompilerServices;
using Protection;

namespace RoboTools.Text
{
    internal partial class HtmlEntities
    {
        /// <summary>
        /// Entity name to character; the HTML tokenizer's character map.
        /// </summary>
        internal static Hashtable Entities;

        // Hashtable.Add throws on a name already present, unlike the indexer lines below.
        private static void AddEntity(Hashtable table, string name, char value) { table.Add(name, value); }

        /// <summary>
        /// The attribute stops the JIT from inlining this method into its callers, so it always
        /// runs as its own call frame. Every lookup string is fetched from StringPool while the
        /// method runs, and none are held as literals in the method body.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeEntities()
        {
            // This gate runs before any assignment. When Check(100) returns false, the method
            // returns with Entities untouched: on a first call that leaves it null, and on a later
            // call it keeps whatever table an earlier call built. Callers that read Entities need
            // to allow for a null field.
            if (!StringPool.Check(100))
            {
                return;
            }

            // A new table is published to the static field before any entry is added. Readers on
            // other threads can therefore see it while it is partly filled. If a duplicate key
            // makes AddEntity throw partway through, Entities stays pointing at that partial
            // table. Calling the method again swaps in a fresh table, and code holding the old
            // reference keeps the old one.
            Entities = new Hashtable();
            // Hashtable compares keys with string Equals and GetHashCode, which are ordinal and
            // case-sensitive. Two names that differ only by letter case are separate keys. Each
            // char value is boxed on insert, so a reader must unbox it, for example with
            // (char)Entities[name], and a missing name returns null rather than throwing.
            AddEntity(Entities, StringPool.Get(10620), 'Á');
            AddEntity(Entities, StringPool.Get(10636), 'á');
            AddEntity(Entities, StringPool.Get(10652), 'Â');
            AddEntity(Entities, StringPool.Get(10666), 'â');
            AddEntity(Entities, StringPool.Get(10680), '´');
            AddEntity(Entities, StringPool.Get(10694), 'Æ');
            AddEntity(Entities, StringPool.Get(10708), 'æ');
            AddEntity(Entities, StringPool.Get(10722), 'À');
            AddEntity(Entities, StringPool.Get(10738), 'à');
            AddEntity(Entities, StringPool.Get(10754), 'ℵ');
            AddEntity(Entities, StringPool.Get(10772), '\u0391');
            AddEntity(Entities, StringPool.Get(10786), 'α');
            AddEntity(Entities, StringPool.Get(10800), '&');
            AddEntity(Entities, StringPool.Get(10810), '∧');
            AddEntity(Entities, StringPool.Get(10820), '∠');
            AddEntity(Entities, StringPool.Get(10830), 'Å');
            AddEntity(Entities, StringPool.Get(10844), 'å');
            AddEntity(Entities, StringPool.Get(10858), '≈');
            AddEntity(Entities, StringPool.Get(10872), 'Ã');
            // The indexer adds the pair when the key is absent and silently replaces the earlier
            // value when it is present. A repeated key on a line like this never aborts the
            // method, whereas the same repeat through AddEntity would throw ArgumentException and
            // leave the remaining lines unrun.
            Entities[StringPool.Get(10888)] = 'ã';
            AddEntity(Entities, StringPool.Get(10904), 'Ä');
            Entities[StringPool.Get(10916)] = 'ä';
            AddEntity(Entities, StringPool.Get(10928), '„');
            AddEntity(Entities, StringPool.Get(10942), '\u0392');
            AddEntity(Entities, StringPool.Get(10954), 'β');
            AddEntity(Entities, StringPool.Get(10966), '¦');
            AddEntity(Entities, StringPool.Get(10982), '•');
            AddEntity(Entities, StringPool.Get(10994), '∩');
            AddEntity(Entities, StringPool.Get(11004), 'Ç');
            AddEntity(Entities, StringPool.Get(11020), 'ç');
            AddEntity(Entities, StringPool.Get(11036), '¢');
            AddEntity(Entities, StringPool.Get(11048), '\u03A7');
            AddEntity(Entities, StringPool.Get(11058), 'χ');
            AddEntity(Entities, StringPool.Get(11068), 'ˆ');
            AddEntity(Entities, StringPool.Get(11080), '♣');
            AddEntity(Entities, StringPool.Get(11094), '≅');
            AddEntity(Entities, StringPool.Get(11106), '©');
            AddEntity(Entities, StringPool.Get(11118), '↵');
            AddEntity(Entities, StringPool.Get(11132), '∪');
            AddEntity(Entities, StringPool.Get(11142), '¤');
            AddEntity(Entities, StringPool.Get(11158), '†');
            AddEntity(Entities, StringPool.Get(11174), '‡');
            AddEntity(Entities, StringPool.Get(11190), '↓');
            AddEntity(Entities, StringPool.Get(11202), '⇓');
            AddEntity(Entities, StringPool.Get(11214), '°');
            AddEntity(Entities, StringPool.Get(11224), 'Δ');
            AddEntity(Entities, StringPool.Get(11238), 'δ');
            AddEntity(Entities, StringPool.Get(11252), '♦');
            // Indexer assignments are mixed in among the AddEntity calls. Whether a line throws or
            // overwrites on a repeated key depends on which of the two forms that line uses, not
            // on where it sits in the list.
            Entities[StringPool.Get(11266)] = '÷';
            Entities[StringPool.Get(11282)] = 'É';
            AddEntity(Entities, StringPool.Get(11298), 'é');
            AddEntity(Entities, StringPool.Get(11314), 'Ê');
            AddEntity(Entities, StringPool.Get(11328), 'ê');
            AddEntity(Entities, StringPool.Get(11342), 'È');
            Entities[StringPool.Get(11358)] = 'è';
            AddEntity(Entities, StringPool.Get(11374), '∅');
            // U+2003 and the next line's U+2002 are space characters wider than a normal space.
            // The escapes make them visible in source, where a literal would look like blank
            // space.
            AddEntity(Entities, StringPool.Get(11388), '\u2003');
            AddEntity(Entities, StringPool.Get(11400), '\u2002');
            AddEntity(Entities, StringPool.Get(11412), '\u0395');
            Entities[StringPool.Get(11430)] = 'ε';
            AddEntity(Entities, StringPool.Get(11448), '≡');
            AddEntity(Entities, StringPool.Get(11462), '\u0397');
            AddEntity(Entities, StringPool.Get(11472), 'η');
            AddEntity(Entities, StringPool.Get(11482), 'Ð');
            AddEntity(Entities, StringPool.Get(11492), 'ð');
            AddEntity(Entities, StringPool.Get(11502), 'Ë');
            AddEntity(Entities, StringPool.Get(11514), 'ë');
            AddEntity(Entities, StringPool.Get(11526), '€');
            Entities[StringPool.Get(11538)] = '∃';
            Entities[StringPool.Get(11552)] = 'ƒ';
            AddEntity(Entities, StringPool.Get(11564), '∀');
            AddEntity(Entities, StringPool.Get(11580), '½');
            AddEntity(Entities, StringPool.Get(11596), '¼');
            AddEntity(Entities, StringPool.Get(11612), '¾');
            // Like every value here, this is a single UTF-16 char. Each entry therefore maps to
            // exactly one code unit, and nothing outside the Basic Multilingual Plane can appear
            // as a value.
            AddEntity(Entities, StringPool.Get(11628), '⁄');
            AddEntity(Entities, StringPool.Get(11642), 'Γ');
            AddEntity(Entities, StringPool.Get(11656), 'γ');
            AddEntity(Entities, StringPool.Get(11670), '≥');
            AddEntity(Entities, StringPool.Get(11678), '>');
            AddEntity(Entities, StringPool.Get(11686), '↔');
            AddEntity(Entities, StringPool.Get(11698), '⇔');
            AddEntity(Entities, StringPool.Get(11710), '♥');
            Entities[StringPool.Get(11726)] = '…';
            AddEntity(Entities, StringPool.Get(11742), 'Í');
            AddEntity(Entities, StringPool.Get(11758), 'í');
            AddEntity(Entities, StringPool.Get(11774), 'Î');
            AddEntity(Entities, StringPool.Get(11788), 'î');
            AddEntity(Entities, StringPool.Get(11802), '¡');
            Entities[StringPool.Get(11816)] = 'Ì';
            Entities[StringPool.Get(11832)] = 'ì';
            AddEntity(Entities, StringPool.Get(11848), 'ℑ');
            AddEntity(Entities, StringPool.Get(11862), '∞');
            AddEntity(Entities, StringPool.Get(11876), '∫');
            AddEntity(Entities, StringPool.Get(11886), '\u0399');
            AddEntity(Entities, StringPool.Get(11898), 'ι');
            AddEntity(Entities, StringPool.Get(11910), '¿');
            AddEntity(Entities, StringPool.Get(11926), '∈');
            AddEntity(Entities, StringPool.Get(11938), 'Ï');
            AddEntity(Entities, StringPool.Get(11950), 'ï');
            AddEntity(Entities, StringPool.Get(11962), '\u039A');
            AddEntity(Entities, StringPool.Get(11976), 'κ');
            AddEntity(Entities, StringPool.Get(11990), 'Λ');
            Entities[StringPool.Get(12006)] = 'λ';
            AddEntity(Entities, StringPool.Get(12022), '〈');
            AddEntity(Entities, StringPool.Get(12034), '«');
            AddEntity(Entities, StringPool.Get(12048), '←');
            AddEntity(Entities, StringPool.Get(12060), '⇐');
            AddEntity(Entities, StringPool.Get(12072), '⌈');
            AddEntity(Entities, StringPool.Get(12086), '“');
            AddEntity(Entities, StringPool.Get(12100), '≤');
            AddEntity(Entities, StringPool.Get(12108), '⌊');
            AddEntity(Entities, StringPool.Get(12124), '∗');
            AddEntity(Entities, StringPool.Get(12140), '◊');
            // U+200E is the left-to-right mark and has no visible glyph. The escape form is what
            // keeps it readable and editable in the source.
            AddEntity(Entities, StringPool.Get(12150), '\u200E');
            AddEntity(Entities, StringPool.Get(12160), '‹');
            AddEntity(Entities, StringPool.Get(12176), '‘');
            AddEntity(Entities, StringPool.Get(12190), '<');
            AddEntity(Entities, StringPool.Get(12198), '¯');
            AddEntity(Entities, StringPool.Get(12210), '—');
            // U+00B5 is the micro sign. The entries at the indexer line and the one just below it
            // map to U+039C and U+03BC, which are the Greek capital and small mu. Those are
            // distinct code points, so the table holds both the micro sign and the small mu as
            // separate values.
            AddEntity(Entities, StringPool.Get(12224), '\u00B5');
            AddEntity(Entities, StringPool.Get(12238), '·');
            AddEntity(Entities, StringPool.Get(12254), '−');
            Entities[StringPool.Get(12268)] = '\u039C';
            AddEntity(Entities, StringPool.Get(12276), '\u03BC');
            AddEntity(Entities, StringPool.Get(12284), '∇');
            // U+00A0 is the no-break space. As a literal it would be indistinguishable from an
            // ordinary space, so the escape guards against it being retyped as U+0020 during an
            // edit.
            AddEntity(Entities, StringPool.Get(12298), '\u00A0');
            Entities[StringPool.Get(12310)] = '–';
            AddEntity(Entities, StringPool.Get(12324), '≠');
            AddEntity(Entities, StringPool.Get(12332), '∋');
            AddEntity(Entities, StringPool.Get(12340), '¬');
            AddEntity(Entities, StringPool.Get(12350), '∉');
            AddEntity(Entities, StringPool.Get(12364), '⊄');
            AddEntity(Entities, StringPool.Get(12376), 'Ñ');
            Entities[StringPool.Get(12392)] = 'ñ';
            Entities[StringPool.Get(12408)] = '\u039D';
            AddEntity(Entities, StringPool.Get(12416), 'ν');
            AddEntity(Entities, StringPool.Get(12424), 'Ó');
            AddEntity(Entities, StringPool.Get(12440), 'ô');
            AddEntity(Entities, StringPool.Get(12454), 'Œ');
            AddEntity(Entities, StringPool.Get(12468), 'œ');
            AddEntity(Entities, StringPool.Get(12482), 'Ò');
            AddEntity(Entities, StringPool.Get(12498), 'ò');
            AddEntity(Entities, StringPool.Get(12514), '‾');
            AddEntity(Entities, StringPool.Get(12528), 'Ω');
            AddEntity(Entities, StringPool.Get(12542), 'ω');
            AddEntity(Entities, StringPool.Get(12556), '\u039F');
            AddEntity(Entities, StringPool.Get(12574), '\u03BF');
            Entities[StringPool.Get(12592)] = '⊕';
            AddEntity(Entities, StringPool.Get(12606), '∨');
            AddEntity(Entities, StringPool.Get(12614), 'ª');
            Entities[StringPool.Get(12626)] = 'º';
            AddEntity(Entities, StringPool.Get(12638), 'Ø');
            AddEntity(Entities, StringPool.Get(12654), 'ø');
            AddEntity(Entities, StringPool.Get(12670), 'Õ');
            AddEntity(Entities, StringPool.Get(12686), 'õ');
            AddEntity(Entities, StringPool.Get(12702), '⊗');
            AddEntity(Entities, StringPool.Get(12718), 'Ö');
            AddEntity(Entities, StringPool.Get(12730), 'ö');
            AddEntity(Entities, StringPool.Get(12742), '¶');
            AddEntity(Entities, StringPool.Get(12754), '∂');
            AddEntity(Entities, StringPool.Get(12766), '‰');
            AddEntity(Entities, StringPool.Get(12782), '⊥');
            AddEntity(Entities, StringPool.Get(12794), 'Φ');
            AddEntity(Entities, StringPool.Get(12804), 'φ');
            AddEntity(Entities, StringPool.Get(12814), 'π');
            AddEntity(Entities, StringPool.Get(12822), 'ϖ');
            Entities[StringPool.Get(12832)] = '±';
            AddEntity(Entities, StringPool.Get(12848), '£');
            AddEntity(Entities, StringPool.Get(12862), '′');
            AddEntity(Entities, StringPool.Get(12876), '″');
            AddEntity(Entities, StringPool.Get(12890), '∏');
            AddEntity(Entities, StringPool.Get(12902), '∝');
            AddEntity(Entities, StringPool.Get(12914), 'Ψ');
            AddEntity(Entities, StringPool.Get(12924), 'ψ');
            // A double quote inside single quotes needs no escaping in a C# char literal, so this
            // stores the plain '"' character.
            AddEntity(Entities, StringPool.Get(12934), '"');
            Entities[StringPool.Get(12946)] = '√';
            AddEntity(Entities, StringPool.Get(12960), '〉');
            AddEntity(Entities, StringPool.Get(12972), '»');
            AddEntity(Entities, StringPool.Get(12986), '→');
            AddEntity(Entities, StringPool.Get(12998), '⇒');
            AddEntity(Entities, StringPool.Get(13010), '⌉');
            AddEntity(Entities, StringPool.Get(13024), '”');
            AddEntity(Entities, StringPool.Get(13038), 'ℜ');
            AddEntity(Entities, StringPool.Get(13050), '®');
            Entities[StringPool.Get(13060)] = '⌋';
            AddEntity(Entities, StringPool.Get(13076), '\u03A1');
            AddEntity(Entities, StringPool.Get(13086), 'ρ');
            // U+200F is the right-to-left mark, the counterpart of the invisible left-to-right
            // mark set earlier.
            AddEntity(Entities, StringPool.Get(13096), '\u200F');
            AddEntity(Entities, StringPool.Get(13106), '›');
            AddEntity(Entities, StringPool.Get(13122), '’');
            Entities[StringPool.Get(13136)] = '‚';
            AddEntity(Entities, StringPool.Get(13150), 'Š');
            AddEntity(Entities, StringPool.Get(13166), 'š');
            AddEntity(Entities, StringPool.Get(13182), '⋅');
            AddEntity(Entities, StringPool.Get(13194), '§');
            // U+00AD is the soft hyphen. It is normally invisible unless text breaks at that
            // point, which is why it is written as an escape.
            AddEntity(Entities, StringPool.Get(13206), '\u00AD');
            AddEntity(Entities, StringPool.Get(13216), 'Σ');
            AddEntity(Entities, StringPool.Get(13230), 'σ');
            AddEntity(Entities, StringPool.Get(13244), 'ς');
            AddEntity(Entities, StringPool.Get(13260), '∼');
            AddEntity(Entities, StringPool.Get(13270), '♠');
            AddEntity(Entities, StringPool.Get(13286), '⊂');
            Entities[StringPool.Get(13296)] = '⊆';
            AddEntity(Entities, StringPool.Get(13308), '∑');
            Entities[StringPool.Get(13318)] = '⊃';
            Entities[StringPool.Get(13328)] = '¹';
            AddEntity(Entities, StringPool.Get(13340), '²');
            AddEntity(Entities, StringPool.Get(13352), '³');
            AddEntity(Entities, StringPool.Get(13364), '⊇');
            Entities[StringPool.Get(13376)] = 'ß';
            AddEntity(Entities, StringPool.Get(13390), '\u03A4');
            AddEntity(Entities, StringPool.Get(13400), 'τ');
            AddEntity(Entities, StringPool.Get(13410), '∴');
            AddEntity(Entities, StringPool.Get(13426), 'Θ');
            Entities[StringPool.Get(13440)] = 'θ';
            AddEntity(Entities, StringPool.Get(13454), 'ϑ');
            // U+2009 is the thin space, another whitespace value that only the escape makes
            // visible in source.
            AddEntity(Entities, StringPool.Get(13474), '\u2009');
            AddEntity(Entities, StringPool.Get(13490), 'Þ');
            AddEntity(Entities, StringPool.Get(13504), 'þ');
            Entities[StringPool.Get(13518)] = '˜';
            AddEntity(Entities, StringPool.Get(13532), '×');
            AddEntity(Entities, StringPool.Get(13546), '™');
            AddEntity(Entities, StringPool.Get(13560), 'Ú');
            AddEntity(Entities, StringPool.Get(13576), 'ú');
            AddEntity(Entities, StringPool.Get(13592), '↑');
            Entities[StringPool.Get(13604)] = '⇑';
            AddEntity(Entities, StringPool.Get(13616), 'Û');
            AddEntity(Entities, StringPool.Get(13630), 'û');
            AddEntity(Entities, StringPool.Get(13644), 'Ù');
            AddEntity(Entities, StringPool.Get(13660), 'ù');
            AddEntity(Entities, StringPool.Get(13676), '¨');
            AddEntity(Entities, StringPool.Get(13686), 'ϒ');
            AddEntity(Entities, StringPool.Get(13700), '\u03A5');
            Entities[StringPool.Get(13718)] = 'υ';
            AddEntity(Entities, StringPool.Get(13736), 'Ü');
            AddEntity(Entities, StringPool.Get(13748), 'ü');
            Entities[StringPool.Get(13760)] = '℘';
            AddEntity(Entities, StringPool.Get(13776), 'Ξ');
            AddEntity(Entities, StringPool.Get(13784), 'ξ');
            AddEntity(Entities, StringPool.Get(13792), 'Ý');
            AddEntity(Entities, StringPool.Get(13808), 'ý');
            AddEntity(Entities, StringPool.Get(13824), '¥');
            AddEntity(Entities, StringPool.Get(13834), 'Ÿ');
            AddEntity(Entities, StringPool.Get(13846), 'ÿ');
            Entities[StringPool.Get(13858)] = '\u0396';
            AddEntity(Entities, StringPool.Get(13870), 'ζ');
            AddEntity(Entities, StringPool.Get(13882), '\u200D');
            // This is the last entry, and the table is complete only after this line runs. U+200C
            // and U+200D on the line above are the zero-width non-joiner and zero-width joiner,
            // both without a visible glyph. Any new pair added through AddEntity must use a key
            // not already present, or the method throws at that line.
            AddEntity(Entities, StringPool.Get(13892), '\u200C');
        }
    }
}

namespace Protection
{
    /// <summary>
    /// The obfuscator's string table under this name: forwards to it.
    /// </summary>
    internal static class StringPool
    {
        /// <summary>
        /// The index goes unchanged to StringTable.GetString, and its result comes back unchanged.
        /// Every key in the entity table depends on this lookup returning a distinct string for
        /// each index passed from InitializeEntities.
        /// </summary>
        internal static string Get(int index) { return Obfuscator.StringTable.GetString(index); }
        /// <summary>
        /// Returns StringTable.GetFlag for the given index unchanged. InitializeEntities calls it
        /// with 100, and a false result skips building the whole entity table.
        /// </summary>
        internal static bool Check(int index) { return Obfuscator.StringTable.GetFlag(index); }
    }
}
