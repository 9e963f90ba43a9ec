namespace CommandLineArgumentParser {

    /// <summary>
    /// Collector for int arguments.
    /// </summary>
    public class IntCollector : BaseCollector<int> {

        /// <summary>
        /// Parses the argument to an integer.
        /// </summary>
        /// <returns>argument string parsed to an integer</returns>
        public override int Parse(string argument) {
            // A non-numeric or out-of-range argument throws the int.Parse exception rather than
            // InvalidParseException.
            return int.Parse(argument);
        }
    }
}
