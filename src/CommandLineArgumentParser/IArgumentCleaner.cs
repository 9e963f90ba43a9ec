namespace CommandLineArgumentParser {
    using System.Collections.Generic;

    /// <summary>
    /// Used to clean arguments
    /// </summary>
    public interface IArgumentCleaner {
        /// <summary>
        /// Tells the Cleaner which symbols he is going to work with.
        /// </summary>
        void SetSymbols(IEnumerable<string> symbols);

        /// <summary>
        /// Extracts the symbol of an argument string. The symbol always
        /// has to be in front of the token.
        /// </summary>
        /// <returns>The extracted symbol</returns>
        string ExtractSymbol(string arg);

        /// <summary>
        /// Extracts the token of an argument string. The symbol always
        /// has to be in front of the token.
        /// </summary>
        /// <returns>The extracted token</returns>
        string ExtractToken(string arg, string symbol);

        /// <summary>
        /// Returns whether the argument starts with a symbol or not.
        /// </summary>
        bool IsCleanSymbol(string arg);
    }
}
