namespace CommandLineArgumentParser {
    /// <summary>
    /// Thrown if no valid conversion can be found for an argument
    /// </summary>
    public class InvalidParseException<T> : BaseCLAParserException {

        /// <summary>
        /// The message names the raw token and the target type, so T must be the type being parsed
        /// into.
        /// </summary>
        public InvalidParseException(string tokenValue)
            : base("Cannot parse " + tokenValue + " to type " + typeof(T).ToString()) {
        }
    }
}
