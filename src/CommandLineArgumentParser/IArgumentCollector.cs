namespace CommandLineArgumentParser {

    /// <summary>
    /// Used to collect arguments. Allowes Lists as command line arguments.
    /// If argument lists are created arguments will invoke the Add method every time they 
    /// try to set the argument. Create your own IArgumentCollector implementation if you want 
    /// to use this technique. The collector itself is responsible for parsing the given string
    /// and storing the resulting value.
    /// </summary>
    public interface IArgumentCollector {
        /// <summary>
        /// Adds a string to this collector. The collector itself is responsible for
        /// parsing the value and transforming it to an actual value.
        /// </summary>
        void Add(string argument);
    }
}
