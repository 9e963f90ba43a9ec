namespace CommandLineArgumentParser {
    using System.Collections.Generic;

    /// <summary>
    /// Base of the collectors: keeps every argument added, parsed to T.
    /// </summary>
    public abstract class BaseCollector<T> : IArgumentCollector {
        private List<T> values = new List<T>();

        public List<T> Values {
            get { return this.values; }
        }

        public void Add(string argument) {
            this.values.Add(this.Parse(argument));
        }

        public abstract T Parse(string argument);
    }
}
