/*
 * Splits one command-line argument into a known symbol and its token for CLAParser. CLAParser
 * calls SetSymbols with all its symbols and aliases before parsing, then calls ExtractSymbol,
 * ExtractToken and IsCleanSymbol for each argument. Matching is by prefix, so "-uhttp" gives the
 * symbol "u" and the token "http".
 */
namespace CommandLineArgumentParser {
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Cleans arguments written in a FlagSymbolFormat.
    /// </summary>
    public class ArgumentCleaner : IArgumentCleaner {
        private FlagSymbolFormat format;
        private List<string> symbols = new List<string>();

        public ArgumentCleaner(FlagSymbolFormat format) {
            this.format = format;
        }

        public void SetSymbols(IEnumerable<string> symbols) {
            this.symbols = symbols.ToList();
        }

        /// <summary>
        /// Returns the longest known symbol after the prefix, or null if there is none.
        /// </summary>
        public string ExtractSymbol(string arg) {
            // Several symbols can match: "-pattern:x" starts with both "-p" and "-pattern", and
            // the longer, "pattern", wins.
            return this.symbols.Where(symbol => arg.StartsWith(this.format.Prefix + symbol))
                .OrderByDescending(symbol => symbol.Length).FirstOrDefault();
        }

        public string ExtractToken(string arg, string symbol) {
            string token = arg.Substring(this.format.Prefix.Length + symbol.Length);
            // Only one separator is removed: "-bits:false" gives "false", and "-bits" gives an
            // empty token.
            return token.StartsWith(this.format.TokenSeparator) ? token.Substring(this.format.TokenSeparator.Length) : token;
        }

        public bool IsCleanSymbol(string arg) {
            return this.symbols.Any(symbol => arg == this.format.Prefix + symbol);
        }
    }
}
