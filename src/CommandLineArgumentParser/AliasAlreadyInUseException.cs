namespace CommandLineArgumentParser {
    using System;

    /// <summary>
    /// Is thrown when a Flag Alias is register twice to different flags.
    /// </summary>
    public class AliasAlreadyInUseException : Exception {

        /// <summary>
        /// Creates a new AliasAlreadyInUseException
        /// </summary>
        /// <param name="alias">Alias which caused the exception</param>
        public AliasAlreadyInUseException(string alias) : base(alias + " is already in use for another flag symbol.") { }
    }
}
