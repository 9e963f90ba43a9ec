namespace CommandLineArgumentParser {
    using System;

    /// <summary>
    /// Base of the marshalers: keeps the default and the parsed value of a flag.
    /// </summary>
    public abstract class BaseMarshaler<T> : IMarshaler {
        private T defaultValue;
        private bool valueByParameter;
        protected T value;
        protected bool isSet;

        protected BaseMarshaler(T defaultValue, bool valueByParameter) {
            this.defaultValue = defaultValue;
            this.valueByParameter = valueByParameter;
        }

        /// <summary>
        /// The parsed value once the flag is set, else the default value.
        /// </summary>
        public T Value {
            get { return this.isSet ? this.value : this.defaultValue; }
        }

        public string DefaultValue {
            get { return Convert.ToString(this.defaultValue); }
        }

        public bool IsSet {
            get { return this.isSet; }
        }

        public bool ValueByParameter {
            get { return this.valueByParameter; }
        }

        public abstract void Parse(string token);
    }
}
