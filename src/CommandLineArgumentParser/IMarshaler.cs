namespace CommandLineArgumentParser {
    /// <summary>
    /// Interface for marshaler to implement.
    /// </summary>
    public interface IMarshaler {

        #region Methods
        /// <summary>
        /// Called to parse a token if it require a parameter.
        /// Throws InvalidParseException if the token cannot be parsed..
        /// </summary>
        /// <param name="token">String representing a token.</param>
        void Parse(string token);
        #endregion

        #region Properties
        /// <summary>
        /// Returns the default value of the flag.
        /// </summary>
        string DefaultValue { get; }

        /// <summary>
        /// Returns whether this flag is set or not.
        /// </summary>
        bool IsSet { get; }

        /// <summary>
        /// Returns true if the flag gets set by using a parameter. Alternatively calling
        /// Parse without a paremeter sets the flag.
        /// </summary>
        bool ValueByParameter { get; }
        #endregion
    }

}
