/*
 * Supplies the characters and codes that SequenceParser and PwdGenerator use to read a pattern:
 * the two markers around a sequence, the separators inside it, the type codes c, r and w, and the
 * a, n and an lists that r refers to.
 */
namespace PasswordGenerator.Core
{
    /// <summary>
    /// The pattern language: "[type:count/list]" sequences, such as "[r:8/an]" or "[w:2/horse,staple]".
    /// </summary>
    public class PatternSyntax : IPatternSyntax
    {
        private const string Alpha = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ";
        private const string Numeric = "0123456789";

        /// <summary>
        /// Each read of a char-list property builds a new array, so a caller that changes one
        /// leaves the lists unchanged.
        /// </summary>
        public char[] AlphaCharList => Alpha.ToCharArray();
        public string AlphaCode => "a";
        public char[] AlphaNumericCharList => (Alpha + Numeric).ToCharArray();
        public string AlphaNumericCode => "an";
        public string CharListTypeCode => "c";
        public char MinMaxSeparator => '-';
        public char NrOfToListSeparator => '/';
        public char[] NumericCharList => Numeric.ToCharArray();
        public string NumericCode => "n";
        public string RandomTypeCode => "r";
        public char[] SequenceMarkers => new[] { '[', ']' };
        public char TypeCodeSeparator => ':';
        public char WordListSeparator => ',';
        public string WordListTypeCode => "w";
    }
}
