/*
 * Names the parts of a password pattern syntax: type codes for random, character-list and
 * word-list segments, the alpha, numeric and alphanumeric codes with their characters, and the
 * separators and sequence markers.
 */
namespace PasswordGenerator.Core
{
    public interface IPatternSyntax
    {
        char[] AlphaCharList { get; }
        string AlphaCode { get; }
        char[] AlphaNumericCharList { get; }
        string AlphaNumericCode { get; }
        string CharListTypeCode { get; }
        char MinMaxSeparator { get; }
        char NrOfToListSeparator { get; }
        char[] NumericCharList { get; }
        string NumericCode { get; }
        string RandomTypeCode { get; }
        char[] SequenceMarkers { get; }
        char TypeCodeSeparator { get; }
        char WordListSeparator { get; }
        string WordListTypeCode { get; }
    }
}
