namespace CommandLineArgumentParser {
    using System;

    /// <summary>
    /// Gets thrown when a flag type was already registered with settings and is 
    /// tried to be registered again
    /// </summary>
    public class FlagTypeAlreadyRegisteredException : BaseCLAParserException {

        /// <summary>
        /// The message uses only the type's short name, so two types with equal names in different
        /// namespaces give the same text.
        /// </summary>
        public FlagTypeAlreadyRegisteredException(Type flagType)
            : base("The flag type " + flagType.Name + " is already registered.") {
        }
    }
}
