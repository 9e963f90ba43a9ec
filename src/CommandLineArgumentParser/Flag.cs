namespace CommandLineArgumentParser {

    /// <summary>
    /// Class representing a Flag object
    /// </summary>
    internal class Flag {
        /// <summary>
        /// Symbol and description are fixed once built; the class has no setters.
        /// </summary>
        private string symbol;
        private string description;

        /// <summary>
        /// Creates a new Flag object
        /// </summary>
        /// <param name="symbol">Symbol used to identify the flag</param>
        /// <param name="description">Description of the flag</param>
        public Flag(string symbol, string description) {
            // No check is made here; FlagComparer calls methods on the symbol, so a null symbol
            // fails there.
            this.symbol = symbol;
            this.description = description;
        }

        /// <summary>
        /// Symbol used to identify the flag
        /// </summary>
        public string Symbol {
            get { return this.symbol; }
        }
        /// <summary>
        /// Description of the flag
        /// </summary>
        public string Description {
            get { return this.description; }
        }
    }
}
