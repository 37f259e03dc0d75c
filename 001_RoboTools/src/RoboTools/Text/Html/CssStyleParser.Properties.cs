/*
 * Reads keyword-based style values out of a text string into a Hashtable, using key names that
 * come from StringTable lookups. Most readers pass a cursor by ref into the shared FindKeyword or
 * ReadKeyword helpers with a keyword list. Each reader resumes where the previous one stopped.
 * Results are written into the caller's Hashtable, and a later write to the same key replaces the
 * earlier value.
 */
using System.Collections;
using System.Runtime.CompilerServices;
using StringTable = Obfuscator.StringTable;

#nullable disable
namespace RoboTools.Text.Html
{
  internal static partial class CssStyleParser
  {
    /// <summary>
    /// Scans the whole text from index 0, trying the first-token reader and then the second-token
    /// reader at each step. A match is stored under that reader's key, and the loop ends once
    /// neither reader returns a value.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void ParseFields(string text, Hashtable values)
    {
      int startIndex = 0;
      while (startIndex < text.Length)
      {
        // Order matters because the first-token list is tried first at every position, so it wins
        // when both lists could match there.
        string firstToken = CssStyleParser.ReadFirstToken(text, ref startIndex);
        if (firstToken != null)
        {
          // Assigning through the Hashtable indexer replaces any earlier entry, so if a kind of
          // token appears twice, the last one is kept.
          values[StringTable.GetString(2614)] = firstToken;
          continue;
        }
        string secondToken = CssStyleParser.ReadSecondToken(text, ref startIndex);
        if (secondToken != null)
        {
          values[StringTable.GetString(2648)] = secondToken;
          continue;
        }
        string thirdToken = CssStyleParser.ReadThirdToken(text, ref startIndex);
        if (thirdToken == null)
          break;
        values[StringTable.GetString(2690)] = thirdToken;
      }
    }

    /// <summary>
    /// Thin wrapper that sends the shared cursor into FindKeyword with the FirstTokens list;
    /// ReadSecondToken does the same with SecondTokens.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static string ReadFirstToken(string text, ref int position)
    {
      return CssStyleParser.FindKeyword(CssStyleParser.FirstTokens, text, ref position);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static string ReadSecondToken(string text, ref int position)
    {
      return CssStyleParser.FindKeyword(CssStyleParser.SecondTokens, text, ref position);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static string ReadThirdToken(string text, ref int position)
    {
      return null;
    }

    /// <summary>
    /// Gives every flag name a default value first, then overwrites the entry for each flag name
    /// found in the text.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void ParseNames(string text, ref int position, Hashtable values)
    {
      // Starts at index 1, so FlagNames[0] gets no default entry.
      for (int index = 1; index < CssStyleParser.FlagNames.Length; ++index)
        values[StringTable.GetString(2726) + CssStyleParser.FlagNames[index]] = StringTable.GetString(2762);
      while (position < text.Length)
      {
        string name = CssStyleParser.FindKeyword(CssStyleParser.FlagNames, text, ref position);
        // A miss or the stop keyword ends reading, and the stop keyword itself is never stored.
        if (name == null || name == StringTable.GetString(2776))
          break;
        values[StringTable.GetString(2788) + name] = StringTable.GetString(2824);
      }
    }

    /// <summary>
    /// Each ParseXGroup method hands its own keyword list and its own result key to ReadKeyword,
    /// using the same cursor.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void ParseFirstGroup(string text, ref int position, Hashtable values)
    {
      CssStyleParser.ReadKeyword(CssStyleParser.FirstGroupKeywords, text, ref position, values, StringTable.GetString(2836));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void ParseSecondGroup(string text, ref int position, Hashtable values)
    {
      CssStyleParser.ReadKeyword(CssStyleParser.SecondGroupKeywords, text, ref position, values, StringTable.GetString(2868));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void ParseThirdGroup(string text, ref int position, Hashtable values)
    {
      CssStyleParser.ReadKeyword(CssStyleParser.ThirdGroupKeywords, text, ref position, values, StringTable.GetString(2892));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void ParseFourthGroup(string text, ref int position, Hashtable values)
    {
      CssStyleParser.ReadKeyword(CssStyleParser.FourthGroupKeywords, text, ref position, values, StringTable.GetString(2924));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void ParseFifthGroup(string text, ref int position, Hashtable values)
    {
      CssStyleParser.ReadKeyword(CssStyleParser.FifthGroupKeywords, text, ref position, values, StringTable.GetString(2938));
    }

    /// <summary>
    /// Chooses the parser by tag. Color parsing is used when tag equals firstTag, a list keyword
    /// when it equals secondTag, and otherwise ParseLength with true.
    /// </summary>
    private static string ReadValueFor(string text, ref int position, string tag, string firstTag, string secondTag)
    {
      if (tag == firstTag)
        return CssStyleParser.ParseColor(text, ref position);
      if (tag == secondTag)
        return CssStyleParser.ReadListToken(text, ref position);
      return CssStyleParser.ParseLength(text, ref position, true);
    }

    /// <summary>
    /// Reads up to four values for one tag, in the manner of a shorthand. The first value is stored
    /// under four tag-prefixed keys, the second under two more, and the third and fourth under one
    /// key each. Reading stops at the first null, and the method returns false only when not even
    /// the first value could be read.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static bool TryReadTaggedValue(string text, ref int position, Hashtable values, string tag)
    {
      string value = CssStyleParser.ReadValueFor(text, ref position, tag, StringTable.GetString(2952), StringTable.GetString(2980));
      if (value == null)
        return false;
      values[tag + StringTable.GetString(3008)] = value;
      values[tag + StringTable.GetString(3020)] = value;
      values[tag + StringTable.GetString(3038)] = value;
      values[tag + StringTable.GetString(3054)] = value;
      // Each later call passes a different tag pair, so the parser chosen for a given tag can
      // change from one position in the sequence to the next.
      value = CssStyleParser.ReadValueFor(text, ref position, tag, StringTable.GetString(3068), StringTable.GetString(3096));
      if (value == null)
        return true;
      values[tag + StringTable.GetString(3124)] = value;
      values[tag + StringTable.GetString(3140)] = value;
      value = CssStyleParser.ReadValueFor(text, ref position, tag, StringTable.GetString(3154), StringTable.GetString(3182));
      if (value == null)
        return true;
      values[tag + StringTable.GetString(3210)] = value;
      value = CssStyleParser.ReadValueFor(text, ref position, tag, StringTable.GetString(3228), StringTable.GetString(3256));
      if (value == null)
        return true;
      values[tag + StringTable.GetString(3284)] = value;
      return true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void ParseTaggedValues(string text, ref int position, Hashtable values)
    {
      // Because of short-circuit evaluation, the second tag is tried only when the first fails,
      // and the third only when both fail. The loop repeats until all three fail at the current
      // position.
      while (CssStyleParser.TryReadTaggedValue(text, ref position, values, StringTable.GetString(3298))
        || CssStyleParser.TryReadTaggedValue(text, ref position, values, StringTable.GetString(3326))
        || CssStyleParser.TryReadTaggedValue(text, ref position, values, StringTable.GetString(3354)))
      {
      }
    }

    /// <summary>
    /// Used by ReadValueFor to read a value from the ListTokens keywords.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static string ReadListToken(string text, ref int position)
    {
      return CssStyleParser.FindKeyword(CssStyleParser.ListTokens, text, ref position);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void IgnoreSection(string text, ref int position, Hashtable values)
    {
    }
  }
}
