/*
 * Ties each symbol and alias to a flag, and each flag to the object that parses its values, then
 * walks an argument array once and hands each token to that object. A handler is either an
 * IMarshaler, built by reflection from the marshaler type registered for the flag's type, or an
 * IArgumentCollector the caller supplies. Types must be registered, and flags and aliases added,
 * before Parse runs; GetValue and IsSet are read afterwards through the symbol table.
 */
namespace CommandLineArgumentParser {
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Parses command line arguments into the flags and collectors added to it.
    /// </summary>
    public class CLAParser {
        private IArgumentCleaner cleaner;
        /// <summary>
        /// Maps a flag type to its marshaler type. The constructor fills in bool, string and
        /// List&lt;bool&gt;, so registering any of these again throws.
        /// </summary>
        private Dictionary<Type, Type> marshalerTypes = new Dictionary<Type, Type>();
        /// <summary>
        /// Each symbol and alias, with its flag.
        /// </summary>
        private Dictionary<string, Flag> symbols = new Dictionary<string, Flag>();
        /// <summary>
        /// The IMarshaler or IArgumentCollector of each flag.
        /// </summary>
        private Dictionary<Flag, object> flags = new Dictionary<Flag, object>(new FlagComparer());

        public CLAParser(IArgumentCleaner cleaner) {
            this.cleaner = cleaner;
            this.RegisterFlagType(typeof(bool), typeof(BoolMarshaler));
            this.RegisterFlagType(typeof(string), typeof(StringMarshaler));
            this.RegisterFlagType(typeof(List<bool>), typeof(MultiBoolMarshaler));
        }

        /// <summary>
        /// A line a flag: its symbols with the prefix, and its description.
        /// </summary>
        public string Help {
            get {
                // One line per flag, such as "-help, -h\tprints this help": each symbol whose
                // entry is that flag, with the default format's prefix, joined by commas.
                return string.Join(Environment.NewLine, this.flags.Keys.Select(flag => string.Join(", ", this.symbols
                    .Where(symbol => symbol.Value == flag).Select(symbol => FlagSymbolFormat.Default.Prefix + symbol.Key)) + "\t" + flag.Description));
            }
        }

        public void RegisterFlagType(Type flagType, Type marshalerType) {
            if (this.marshalerTypes.ContainsKey(flagType)) {
                throw new FlagTypeAlreadyRegisteredException(flagType);
            }
            this.marshalerTypes.Add(flagType, marshalerType);
        }

        /// <summary>
        /// Adds a flag, parsed by the marshaler registered for its type, made with the default value.
        /// </summary>
        public void AddFlag(string symbol, string description, Type flagType, string defaultValue) {
            if (!this.marshalerTypes.ContainsKey(flagType)) {
                throw new NoValidMarshalerRegisteredException(flagType);
            }
            // The marshaler type needs a public constructor that takes one string, and that
            // constructor receives defaultValue as given.
            this.Add(symbol, description, this.marshalerTypes[flagType].GetConstructor(new[] { typeof(string) }).Invoke(new object[] { defaultValue }));
        }

        public void AddCollector(string symbol, string description, IArgumentCollector collector) {
            this.Add(symbol, description, collector);
        }

        public void AddAlias(string symbol, string alias) {
            this.AddSymbol(alias, this.symbols[symbol]);
        }

        public void Parse(string[] args) {
            // The symbols are passed again on every call, so aliases added since the last Parse
            // are matched too.
            this.cleaner.SetSymbols(this.symbols.Keys);
            for (int i = 0; i < args.Length; i++) {
                string symbol = this.cleaner.ExtractSymbol(args[i]);
                if (symbol == null) {
                    throw new BaseCLAParserException(args[i] + " names no flag.");
                }
                object handler = this.flags[this.symbols[symbol]];
                IMarshaler marshaler = handler as IMarshaler;
                string token = this.cleaner.ExtractToken(args[i], symbol);
                if ((marshaler == null || marshaler.ValueByParameter) && this.cleaner.IsCleanSymbol(args[i]) && i + 1 < args.Length) {
                    token = args[++i];
                }
                if (marshaler == null) {
                    ((IArgumentCollector)handler).Add(token);
                } else {
                    marshaler.Parse(token);
                }
            }
        }

        public T GetValue<T>(string symbolOrAlias) {
            // A wrong T, or the symbol of a collector, fails the cast with InvalidCastException,
            // and an unknown symbol throws KeyNotFoundException.
            return ((BaseMarshaler<T>)this.flags[this.symbols[symbolOrAlias]]).Value;
        }

        public bool IsSet(string symbolOrAlias) {
            return ((IMarshaler)this.flags[this.symbols[symbolOrAlias]]).IsSet;
        }

        private void Add(string symbol, string description, object marshalerOrCollector) {
            Flag flag = new Flag(symbol, description);
            // The symbol is checked before anything is stored, so a clash leaves both tables
            // unchanged.
            this.AddSymbol(symbol, flag);
            this.flags.Add(flag, marshalerOrCollector);
        }

        /// <summary>
        /// Throws AliasAlreadyInUseException if FlagComparer counts the symbol equal to one of another flag.
        /// </summary>
        private void AddSymbol(string symbol, Flag flag) {
            // Throwaway Flags are compared so that the flags dictionary's FlagComparer decides
            // which symbols clash; entries whose flag is the one being extended are skipped.
            if (this.symbols.Any(known => known.Value != flag && this.flags.Comparer.Equals(new Flag(known.Key, null), new Flag(symbol, null)))) {
                throw new AliasAlreadyInUseException(symbol);
            }
            this.symbols[symbol] = flag;
        }
    }
}
