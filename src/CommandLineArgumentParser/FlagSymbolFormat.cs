namespace CommandLineArgumentParser {

    /// <summary>
    /// How flags are written: the prefix, the symbol, the token separator and the token.
    /// </summary>
    public class FlagSymbolFormat {
        /// <summary>
        /// Flags written as "-symbol:token", several items of a token joined by ','.
        /// </summary>
        public static readonly FlagSymbolFormat Default = new FlagSymbolFormat { Prefix = "-", TokenSeparator = ":", MultiItemSeparator = ',' };

        public string Prefix { get; private set; }
        public string TokenSeparator { get; private set; }
        public char MultiItemSeparator { get; private set; }
    }
}
