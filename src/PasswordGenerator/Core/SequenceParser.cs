/*
 * Turns the text of one bracketed sequence into a Sequence with items and a count range, and
 * throws FormatException for text outside the syntax.
 */
namespace PasswordGenerator.Core
{
    using System;
    using System.Linq;

    /// <summary>
    /// Parses the text between a pattern's sequence markers, such as "c:1-3/!#$%", into a Sequence.
    /// </summary>
    public class SequenceParser : IParser<string, Sequence>
    {
        private IPatternSyntax syntax;

        public SequenceParser(IPatternSyntax syntax)
        {
            this.syntax = syntax;
        }

        public Sequence Parse(string segmentPattern)
        {
            // Tracing "c:1-3/!#$%": type is "c" and "1-3/!#$%", list is "1-3" and "!#$%", and
            // count is "1" and "3". Splitting at most in two lets a list contain ':' and '/'.
            string[] type = segmentPattern.Split(this.syntax.TypeCodeSeparator, 2);
            string[] list = type[type.Length - 1].Split(this.syntax.NrOfToListSeparator, 2);
            string[] count = list[0].Split(this.syntax.MinMaxSeparator);
            string code = list.Length < 2 ? "" : list[1];
            // c uses the list's characters as they are, and r names one of the a, n or an lists. w
            // leaves chars null, so the list is split into words at ','.
            char[] chars = type[0] == this.syntax.CharListTypeCode ? code.ToCharArray()
                : type[0] != this.syntax.RandomTypeCode ? null
                : code == this.syntax.AlphaCode ? this.syntax.AlphaCharList
                : code == this.syntax.NumericCode ? this.syntax.NumericCharList
                : code == this.syntax.AlphaNumericCode ? this.syntax.AlphaNumericCharList : null;
            int min, max;
            // A single count such as "8" gives min = max = 8, because count[0] and the last count
            // are the same string.
            if (type.Length < 2 || code == "" || (chars == null && type[0] != this.syntax.WordListTypeCode) || count.Length > 2
                || !int.TryParse(count[0], out min) || !int.TryParse(count[count.Length - 1], out max) || min > max)
            {
                throw new FormatException("The sequence " + segmentPattern + " breaks the pattern syntax.");
            }
            return new Sequence(chars == null ? code.Split(this.syntax.WordListSeparator) : chars.Select(c => c.ToString()).ToArray(), min, max);
        }
    }
}
