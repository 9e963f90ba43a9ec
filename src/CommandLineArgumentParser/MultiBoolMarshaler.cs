/*
 * Collects a list of booleans for a flag that takes a parameter. Each Parse call converts one
 * token with bool.Parse and appends it, and the string constructor splits a default format on the
 * multi-item separator.
 */
namespace CommandLineArgumentParser {
    using System;
    using System.Collections.Generic;

    internal class MultiBoolMarshaler : BaseMarshaler<List<bool>> {
        public MultiBoolMarshaler(List<bool> defaultValue) : base(defaultValue, true) {
            // Parsed values go into a fresh empty list, not into the default list.
            this.value = new List<bool>();
        }

        public MultiBoolMarshaler(string format) : this(ParseFormat(format)) { }

        private static List<bool> ParseFormat(string format) {
            try {
                List<bool> retVal = new List<bool>();

                foreach(var item in format.Split(FlagSymbolFormat.Default.MultiItemSeparator)) {
                    retVal.Add(bool.Parse(item));
                }

                return retVal;
            }
            catch(Exception) {
                throw new InvalidParseException<bool>(format);
            }
        }

        public override void Parse(string token) {
            try {
                this.value.Add(bool.Parse(token));
                this.isSet = true;
            }
            catch(Exception) {
                // A bad token clears IsSet even when earlier tokens were already added.
                this.isSet = false;
                throw new InvalidParseException<List<bool>>(token);
            }
        }
    }
}
