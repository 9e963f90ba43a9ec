namespace CommandLineArgumentParser {
    using System;

    /// <summary>
    /// Gets thrown if no valid marshaler is registered for an argument
    /// </summary>
    public class NoValidMarshalerRegisteredException : BaseCLAParserException {
        /// <summary>
        /// Reports the short type name of the argument for which no marshaler matched.
        /// </summary>
        public NoValidMarshalerRegisteredException(Type argumentType)
            : base("No Marshaler registered for argument type " + argumentType.Name) {
        }
    }
}
