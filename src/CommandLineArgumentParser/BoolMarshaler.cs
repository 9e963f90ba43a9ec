namespace CommandLineArgumentParser {
    
    /// <summary>
    /// BoolMarshaler is used when a bool needs to be set.
    /// </summary>
    public class BoolMarshaler : BaseMarshaler<bool> {

        #region Constructors
        /// <summary>
        /// Creates a new BoolMarshaler with a defaultValue.
        /// </summary>
        public BoolMarshaler(bool defaultValue)
            : base(defaultValue, false) {
        }

        /// <summary>
        /// Creates a new BoolMarshaler using the default format.
        /// </summary>
        public BoolMarshaler(string format)
            : this(bool.Parse(format)) {
        }

        #endregion

        #region Public Methods
        /// <summary>
        /// Parses a token. Throws InvalidParseException if parsing is not possible.
        /// </summary>
        public override void Parse(string token) {
            // The token's content is ignored: any non-null token sets the flag to true, even
            // "false".
            if (token != null) {
                this.isSet = true;
                this.value = true;
            } else {
                // Only a null token fails, and it resets isSet before throwing.
                this.isSet = false;
                throw new InvalidParseException<bool>(token);
            }
        }
        #endregion

    }

}
