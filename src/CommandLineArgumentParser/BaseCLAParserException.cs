namespace CommandLineArgumentParser {
    using System;

    /// <summary>
    /// Base of the exceptions the parser throws for a wrong command line.
    /// </summary>
    public class BaseCLAParserException : Exception {

        public BaseCLAParserException(string message) : base(message) {
        }
    }
}
