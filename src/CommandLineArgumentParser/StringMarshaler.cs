namespace CommandLineArgumentParser {

    /// <summary>
    /// StringMarshaler is used if a string needs to be set.
    /// </summary>
    public class StringMarshaler : BaseMarshaler<string> {

        /// <summary>
        /// Creates a new StringMarshaler using the defaultValue.
        /// </summary>
        public StringMarshaler(string defaultValue) : base(defaultValue, true){
        }

        /// <summary>
        /// Parses the string.
        /// </summary>
        public override void Parse(string token){
            // Any token is accepted, including null and empty, and always marks the flag as set.
            this.isSet = true;
            this.value = token;
        }
    }
}
